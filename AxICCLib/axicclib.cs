// Imports
using ICCLib;
using System;
using System.Windows.Forms;
using System.Drawing.Design;
namespace AxICCLib
{
    /// <summary>
    /// DesignTimeVisible lets the control show in the Windows Forms designer, and DefaultEvent
    /// makes OnMessage the event the designer wires when the control is double-clicked. The CLSID
    /// here and the one passed to the base constructor are the same GUID.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("OnMessage")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{9acccd47-6bc0-45fd-b6bd-748349671df9}")]
    public class AxICC : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed COM interface of the hosted control. It is null until AttachInterfaces succeeds,
        /// and every ICC_ method checks it before calling through.
        /// </summary>
        private ICCLib._DICC ocx;
        
        /// <summary>
        /// Object handed to the COM connection point as the event sink for the _DICCEvents
        /// interface. It is created in CreateSink with a reference back to this control.
        /// </summary>
        private AxICCEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection to the control's event source, kept so that DetachSink can disconnect it. It
        /// stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        // Event field declarations

        private _DICCEvents_OnMessageEventHandler onMessageHandler;

        /// <summary>
        /// Each handler field holds the combined delegate list for one event. It is null while no
        /// handler is subscribed, which is why each RaiseOn method tests it first.
        /// </summary>
        private _DICCEvents_OnIncomingEventHandler onIncomingHandler;

        private _DICCEvents_OnHangupEventHandler onHangupHandler;

        private _DICCEvents_OnProcessEventHandler onProcessHandler;

        private _DICCEvents_OnCalloutEventHandler onCalloutHandler;

        /// <summary>
        /// AxHost uses this GUID to create the COM control once the window handle is created. Until
        /// then, ocx is null.
        /// </summary>
        public AxICC() : 
                base("9acccd47-6bc0-45fd-b6bd-748349671df9")
        {
        }

        public event _DICCEvents_OnMessageEventHandler OnMessage
        {
            // Synchronized locks on this instance, so concurrent add and remove calls on any of
            // the five events cannot lose a subscription. Delegate.Combine with a null field
            // simply yields the new handler.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onMessageHandler = ((_DICCEvents_OnMessageEventHandler)(System.Delegate.Combine(onMessageHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null when the last handler is removed, which brings the
                // field back to its unsubscribed state.
                onMessageHandler = ((_DICCEvents_OnMessageEventHandler)(System.Delegate.Remove(onMessageHandler, value)));
            }
        }

        public event _DICCEvents_OnIncomingEventHandler OnIncoming
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onIncomingHandler = ((_DICCEvents_OnIncomingEventHandler)(System.Delegate.Combine(onIncomingHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onIncomingHandler = ((_DICCEvents_OnIncomingEventHandler)(System.Delegate.Remove(onIncomingHandler, value)));
            }
        }

        public event _DICCEvents_OnHangupEventHandler OnHangup
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onHangupHandler = ((_DICCEvents_OnHangupEventHandler)(System.Delegate.Combine(onHangupHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onHangupHandler = ((_DICCEvents_OnHangupEventHandler)(System.Delegate.Remove(onHangupHandler, value)));
            }
        }

        public event _DICCEvents_OnProcessEventHandler OnProcess
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onProcessHandler = ((_DICCEvents_OnProcessEventHandler)(System.Delegate.Combine(onProcessHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onProcessHandler = ((_DICCEvents_OnProcessEventHandler)(System.Delegate.Remove(onProcessHandler, value)));
            }
        }

        public event _DICCEvents_OnCalloutEventHandler OnCallout
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onCalloutHandler = ((_DICCEvents_OnCalloutEventHandler)(System.Delegate.Combine(onCalloutHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onCalloutHandler = ((_DICCEvents_OnCalloutEventHandler)(System.Delegate.Remove(onCalloutHandler, value)));
            }
        }
        
        /// <summary>
        /// Forwards the two strings to the COM control and returns its short result unchanged. This
        /// wrapper does not interpret the value.
        /// </summary>
        public virtual short ICC_Register(string sUserid, string sPassword)
        {
            // ocx is null before AxHost has attached the control, or if the cast in
            // AttachInterfaces failed. Calling at that point throws InvalidActiveXStateException,
            // which names the method, instead of a NullReferenceException.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICC_Register", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            short retVal = this.ocx.ICC_Register(sUserid, sPassword);

            return retVal;
        }
        
        /// <summary>
        /// Passes the phone string straight through to the control, the same way as ICC_Register.
        /// Nothing here validates the number.
        /// </summary>
        public virtual short ICC_Callout(string sPhone)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICC_Callout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            short retVal = this.ocx.ICC_Callout(sPhone);

            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments and only forwards the call. The caller must check the returned short.
        /// </summary>
        public virtual short ICC_Answer()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICC_Answer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            short retVal = this.ocx.ICC_Answer();

            return retVal;
        }
        
        /// <summary>
        /// Same guard and pass-through pattern as the other ICC_ methods.
        /// </summary>
        public virtual short ICC_Hangup()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICC_Hangup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            short retVal = this.ocx.ICC_Hangup();

            return retVal;
        }
        
        /// <summary>
        /// Like the others, this only works after AxHost has attached the control, so a form must
        /// have created the control's handle first.
        /// </summary>
        public virtual short ICC_Init()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICC_Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            short retVal = this.ocx.ICC_Init();

            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. It relies on ocx already being set by
        /// AttachInterfaces, since the connection point is looked up on that object.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxICCEventMulticaster(this);
                // Advises the COM event source with the sink for the _DICCEvents interface. If
                // this throws, the exception is discarded, cookie stays null, and no events reach
                // the handlers.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ICCLib._DICCEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this to unhook events. If CreateSink never set cookie, Disconnect throws on
        /// the null reference, and that exception is caught here.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object. A failed cast to _DICC is caught,
                // which leaves ocx null, so later ICC_ calls throw InvalidActiveXStateException.
                this.ocx = ((ICCLib._DICC)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        // Event raising methods

        internal void RaiseOnOnMessage(object sender, _DICCEvents_OnMessageEvent e)
        {
            // The RaiseOn methods are internal, so only code in this assembly can fire the public
            // events. Each one invokes the handler list only when at least one handler is
            // attached.
            if ((this.onMessageHandler != null))
            {
                this.onMessageHandler(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for incoming notifications: the sender and the argument object are passed
        /// to subscribers as is.
        /// </summary>
        internal void RaiseOnOnIncoming(object sender, _DICCEvents_OnIncomingEvent e)
        {
            if ((this.onIncomingHandler != null))
            {
                this.onIncomingHandler(sender, e);
            }
        }

        /// <summary>
        /// Raises OnHangup with the argument object as received. No field is changed on the way.
        /// </summary>
        internal void RaiseOnOnHangup(object sender, _DICCEvents_OnHangupEvent e)
        {
            if ((this.onHangupHandler != null))
            {
                this.onHangupHandler(sender, e);
            }
        }

        /// <summary>
        /// Raises OnProcess only when a handler is present. If there is none, the event is dropped
        /// silently.
        /// </summary>
        internal void RaiseOnOnProcess(object sender, _DICCEvents_OnProcessEvent e)
        {
            if ((this.onProcessHandler != null))
            {
                this.onProcessHandler(sender, e);
            }
        }

        /// <summary>
        /// Raises OnCallout the same way as OnIncoming, with the same two string fields.
        /// </summary>
        internal void RaiseOnOnCallout(object sender, _DICCEvents_OnCalloutEvent e)
        {
            if ((this.onCalloutHandler != null))
            {
                this.onCalloutHandler(sender, e);
            }
        }
    }

    // Event argument classes

    public class _DICCEvents_OnMessageEvent
    {

        /// <summary>
        /// Public mutable field filled once by the constructor. A handler can read it, and it could
        /// also overwrite it before the next handler in the list runs.
        /// </summary>
        public string sMessage;

        public _DICCEvents_OnMessageEvent(string sMessage)
        {
            this.sMessage = sMessage;
        }
    }

    public class _DICCEvents_OnIncomingEvent
    {

        public string sPhone;

        /// <summary>
        /// Both fields are plain public strings that the constructor copies in. A null argument
        /// stays null.
        /// </summary>
        public string sRunningNumber;

        public _DICCEvents_OnIncomingEvent(string sPhone, string sRunningNumber)
        {
            this.sPhone = sPhone;
            this.sRunningNumber = sRunningNumber;
        }
    }

    public class _DICCEvents_OnHangupEvent
    {

        public string sCaller;

        public string sCallee;

        /// <summary>
        /// Holds the short value given to the constructor. The code here gives it no range or
        /// meaning.
        /// </summary>
        public short nHangup;

        /// <summary>
        /// tBegin and tEnd are stored exactly as passed. The constructor does not check that tBegin
        /// comes before tEnd.
        /// </summary>
        public System.DateTime tBegin;

        public System.DateTime tEnd;

        public _DICCEvents_OnHangupEvent(string sCaller, string sCallee, short nHangup, System.DateTime tBegin, System.DateTime tEnd)
        {
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.nHangup = nHangup;
            this.tBegin = tBegin;
            this.tEnd = tEnd;
        }
    }

    public class _DICCEvents_OnProcessEvent
    {

        public string sEvent;

        /// <summary>
        /// Single-field carrier like _DICCEvents_OnMessageEvent, shared by reference with every
        /// handler of OnProcess.
        /// </summary>
        public _DICCEvents_OnProcessEvent(string sEvent)
        {
            this.sEvent = sEvent;
        }
    }

    public class _DICCEvents_OnCalloutEvent
    {

        public string sPhone;

        public string sRunningNumber;

        /// <summary>
        /// Same shape as _DICCEvents_OnIncomingEvent, but the type is distinct, so handlers for the
        /// two events cannot be swapped.
        /// </summary>
        public _DICCEvents_OnCalloutEvent(string sPhone, string sRunningNumber)
        {
            this.sPhone = sPhone;
            this.sRunningNumber = sRunningNumber;
        }
    }

    // Delegate declarations

    public delegate void _DICCEvents_OnMessageEventHandler(object sender, _DICCEvents_OnMessageEvent e);

    /// <summary>
    /// Every delegate takes the sender plus one argument class. None of them derives from
    /// EventArgs, so standard EventHandler&lt;T&gt; signatures do not apply.
    /// </summary>
    public delegate void _DICCEvents_OnIncomingEventHandler(object sender, _DICCEvents_OnIncomingEvent e);

    public delegate void _DICCEvents_OnHangupEventHandler(object sender, _DICCEvents_OnHangupEvent e);

    public delegate void _DICCEvents_OnProcessEventHandler(object sender, _DICCEvents_OnProcessEvent e);

    public delegate void _DICCEvents_OnCalloutEventHandler(object sender, _DICCEvents_OnCalloutEvent e);
}
