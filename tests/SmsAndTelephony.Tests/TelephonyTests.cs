/*
 * Checks the AxICC wrapper without a live ActiveX control: its call methods must throw
 * InvalidActiveXStateException, and events fed through an AxICCEventMulticaster built on it must
 * reach handlers added to AxICC with the AxICC as sender and each argument intact.
 */
using System;
using System.Windows.Forms;
using AxICCLib;
using Xunit;

public class TelephonyTests
{
    // The AxICC is never shown: under Mono no ActiveX control is created behind it.
    [Fact]
    public void T1_IccCallsBeforeTheControlExistsThrow()
    {
        using (AxICC icc = new AxICC())
        {
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => icc.ICC_Init());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => icc.ICC_Register("u1", "p1"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => icc.ICC_Callout("13900000005"));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => icc.ICC_Answer());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => icc.ICC_Hangup());
        }
    }

    [Fact]
    public void T2_EventsReachTheirHandlersWithTheirArguments()
    {
        using (AxICC icc = new AxICC())
        {
            string got = "";
            object from = null;
            icc.OnMessage += (s, e) => { from = s; got += "M:" + e.sMessage + ";"; };
            icc.OnIncoming += (s, e) => got += "I:" + e.sPhone + "," + e.sRunningNumber + ";";
            icc.OnHangup += (s, e) => got += "H:" + e.sCaller + "," + e.sCallee + "," + e.nHangup + "," + (e.tEnd - e.tBegin).TotalSeconds + ";";
            icc.OnProcess += (s, e) => got += "P:" + e.sEvent + ";";
            icc.OnCallout += (s, e) => got += "C:" + e.sPhone + "," + e.sRunningNumber + ";";
            // The multicaster takes the place of the control's event sink, so calling its methods
            // directly raises the AxICC events.
            AxICCEventMulticaster sink = new AxICCEventMulticaster(icc);
            DateTime t = new DateTime(2026, 1, 2, 9, 0, 0);
            sink.OnMessage("ready");
            sink.OnIncoming("13900000006", "R6");
            // The hangup handler prints the span between end and begin in seconds, so begin plus
            // 42 seconds shows up as 42 in the expected string.
            sink.OnHangup("13900000006", "8001", 3, t, t.AddSeconds(42));
            sink.OnProcess("ring");
            sink.OnCallout("13900000007", "R7");
            Assert.Same(icc, from);
            Assert.Equal("M:ready;I:13900000006,R6;H:13900000006,8001,3,42;P:ring;C:13900000007,R7;", got);
        }
    }
}
