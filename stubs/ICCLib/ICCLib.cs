// Stand-in for the type library of the ICC telephony ActiveX control (ICCLib): the _DICC control
// interface and the _DICCEvents event interface, with only the members AxICCLib uses. No control
// is behind them here: Mono's AxHost cannot create an ActiveX control.
namespace ICCLib
{
    public interface _DICC
    {
        short ICC_Register(string sUserid, string sPassword);

        short ICC_Callout(string sPhone);

        short ICC_Answer();

        short ICC_Hangup();

        short ICC_Init();
    }

    public interface _DICCEvents
    {
        void OnMessage(string sMessage);

        void OnIncoming(string sPhone, string sRunningNumber);

        void OnHangup(string sCaller, string sCallee, short nHangup, System.DateTime tBegin, System.DateTime tEnd);

        void OnProcess(string sEvent);

        void OnCallout(string sPhone, string sRunningNumber);
    }
}
