/*
 * Receives COM events from the ICC control through the _DICCEvents sink interface and hands each
 * one to the owning AxICC wrapper. Each handler packs its COM arguments into the matching
 * event-args object and calls the parent's Raise method for that event. The parent must be
 * supplied at construction, because every handler reaches it. With ClassInterfaceType.None, COM
 * sees only the implemented event interface and no generated class interface.
 */
namespace AxICCLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using ICCLib;
    using System.Runtime.InteropServices.ComTypes;

    /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster"]/*' />
    [ClassInterface(ClassInterfaceType.None)]
    public class AxICCEventMulticaster : _DICCEvents
    {
        /// <summary>
        /// Set only by the constructor; each handler dereferences it, so a null parent makes every
        /// incoming event throw NullReferenceException.
        /// </summary>
        private AxICC parent = null;

        /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster.AxICCEventMulticaster"]/*' />
        public AxICCEventMulticaster(AxICC parent)
        {
            this.parent = parent;
        }

        /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster.OnMessage"]/*' />
        public virtual void OnMessage(string sMessage)
        {
            _DICCEvents_OnMessageEvent e = new _DICCEvents_OnMessageEvent(sMessage);
            // The parent, not this sink, is passed as sender, so .NET subscribers see the wrapper
            // control as the event source.
            parent.RaiseOnOnMessage(parent, e);
        }

        /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster.OnIncoming"]/*' />
        public virtual void OnIncoming(string sPhone, string sRunningNumber)
        {
            _DICCEvents_OnIncomingEvent e = new _DICCEvents_OnIncomingEvent(sPhone, sRunningNumber);
            parent.RaiseOnOnIncoming(parent, e);
        }

        /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster.OnHangup"]/*' />
        public virtual void OnHangup(string sCaller, string sCallee, short nHangup, System.DateTime tBegin, System.DateTime tEnd)
        {
            // The hangup code and both timestamps are passed through unchanged; this handler does
            // no conversion or validation.
            _DICCEvents_OnHangupEvent e = new _DICCEvents_OnHangupEvent(sCaller, sCallee, nHangup, tBegin, tEnd);
            parent.RaiseOnOnHangup(parent, e);
        }

        /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster.OnProcess"]/*' />
        public virtual void OnProcess(string sEvent)
        {
            _DICCEvents_OnProcessEvent e = new _DICCEvents_OnProcessEvent(sEvent);
            parent.RaiseOnOnProcess(parent, e);
        }

        /// <include file='doc\AxICCEventMulticaster.uex' path='docs/doc[@for="AxICCEventMulticaster.OnCallout"]/*' />
        public virtual void OnCallout(string sPhone, string sRunningNumber)
        {
            _DICCEvents_OnCalloutEvent e = new _DICCEvents_OnCalloutEvent(sPhone, sRunningNumber);
            // Same forwarding pattern as OnIncoming, with the phone and running number carried
            // unchanged into the callout event.
            parent.RaiseOnOnCallout(parent, e);
        }
    }
}
