/*
 * Tests two ways of sending an SMS. The first is the Fetion path, checked through the SDK's shared
 * static Sent and Online collections. The second is the HTTP gateway path, which runs against a
 * local proxy that ends TLS itself and records each query. ThroughLocalGateway swaps the
 * process-wide default proxy and certificate callback for the length of one send action, then
 * restores both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using NullStudio.Fetion_SDK;
using SMS;
using Xunit;

public class SmsTests
{
    [Fact]
    public void S3_SendFetionLogsInSendsAndLogsInAgainWhenDisconnected()
    {
        // A unique user id lets Online.Single pick out this test's session, even though the static
        // lists are shared with other tests.
        string user = "s3_" + System.Guid.NewGuid().ToString("N");
        fetionsend fs = new fetionsend();
        fs.SendFetion(user, "pwd3", "13900000003", "还款提醒");
        Assert.Equal(new[] { user, "13900000003", "还款提醒" }, FetionSDK.Sent.Last());
        // Single throws if the user has no session or more than one, so this also asserts that
        // exactly one login happened.
        FetionSDK sdk = FetionSDK.Online.Single(s => s.AccountManager.CurrentUser.Id == user);
        Assert.Equal(Imps.Common.MainPresence.FriendStateONLINE, sdk.AccountManager.CurrentUser.Presence.MainPresence);

        // After the disconnect, the same instance must still be listed, with the same user and
        // ONLINE presence.
        FetionSDK.Disconnect();
        Assert.Contains(sdk, FetionSDK.Online);
        Assert.Equal(user, sdk.AccountManager.CurrentUser.Id);
        Assert.Equal(Imps.Common.MainPresence.FriendStateONLINE, sdk.AccountManager.CurrentUser.Presence.MainPresence);
    }

    [Fact]
    public void S3_NoPasswordSendsNothing()
    {
        // Sent is shared and keeps earlier entries, so the test compares counts instead of
        // expecting an empty list.
        int sent = FetionSDK.Sent.Count;
        new fetionsend().SendFetion("s3_nopwd", "", "13900000004", "x");
        Assert.Equal(sent, FetionSDK.Sent.Count);
    }

    /// <summary>Runs send with the default proxy at a local one that answers CONNECT and ends TLS itself
    /// with a certificate made by openssl, then answers each GET with status; returns the queries seen.</summary>
    static List<string> ThroughLocalGateway(int status, Action send)
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "s4_" + Guid.NewGuid().ToString("N"))).FullName;
        // Makes a one-day self-signed certificate whose CN is the gateway host, then packs it as
        // PKCS#12 with password s4 using SHA1/3DES algorithms.
        Process.Start(new ProcessStartInfo("sh", "-c \"openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=sms.api.bz -days 1 -keyout k.pem -out c.pem"
            + " && openssl pkcs12 -export -inkey k.pem -in c.pem -out c.p12 -passout pass:s4 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1\"")
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
        X509Certificate2 cert = new X509Certificate2(Path.Combine(dir, "c.p12"), "s4");
        List<string> seen = new List<string>();
        // Port 0 lets the OS choose a free port, which is read back when the proxy is set.
        TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        new Thread(() =>
        {
            try
            {
                // The loop only ends when proxy.Stop makes AcceptTcpClient throw, and the catches
                // below absorb that.
                while (true)
                    using (TcpClient c = proxy.AcceptTcpClient())
                    {
                        NetworkStream ns = c.GetStream();
                        // Skips the CONNECT request and its headers, up to the blank line.
                        while (ReadLine(ns) != "") { }
                        byte[] ok = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        ns.Write(ok, 0, ok.Length);
                        using (SslStream tls = new SslStream(ns))
                        {
                            tls.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                            string get = ReadLine(tls);
                            while (ReadLine(tls) != "") { }
                            // Keeps the second token of the GET line, the path with its query,
                            // such as /fetion.php?sendto=...
                            lock (seen) seen.Add(get.Split(' ')[1]);
                            // Content-Length 0 and Connection: close let the client finish without
                            // waiting for a body.
                            byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " S4\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            tls.Write(answer, 0, answer.Length);
                        }
                    }
            }
            catch (SocketException) { }
            catch (InvalidOperationException) { }
        }) { IsBackground = true }.Start();
        IWebProxy oldProxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port);
        // Accepts only the certificate made above, by comparing hex thumbprints.
        ServicePointManager.ServerCertificateValidationCallback = (s, c, chain, e) => c.GetCertHashString() == cert.Thumbprint;
        try { send(); }
        finally
        {
            WebRequest.DefaultWebProxy = oldProxy;
            ServicePointManager.ServerCertificateValidationCallback = null;
            proxy.Stop();
            Directory.Delete(dir, true);
        }
        // Locks because the listener thread may still be adding.
        lock (seen) return seen.ToList();
    }

    static string ReadLine(Stream s)
    {
        List<byte> line = new List<byte>();
        // Reads up to LF or end of stream and drops CR, so a blank CRLF line returns "".
        for (int b = s.ReadByte(); b >= 0 && b != '\n'; b = s.ReadByte())
            if (b != '\r') line.Add((byte)b);
        return System.Text.Encoding.UTF8.GetString(line.ToArray());
    }

    [Fact]
    public void S4_SendFetion2SendsNumberAndMessageToTheGateway()
    {
        fetionsend fs = new fetionsend();
        List<string> seen = ThroughLocalGateway(200, () =>
        {
            // The Chinese text, &, +, = , ? and # only survive the round trip if SendFetion2
            // URL-encodes the message.
            Assert.True(fs.SendFetion2("13900000008", "请于5日前还款 & 核对"));
            Assert.True(fs.SendFetion2("13900000009", "a+b=c?#"));
        });
        Assert.All(seen, q => Assert.StartsWith("/fetion.php?", q));
        var queries = seen.Select(q => HttpUtility.ParseQueryString(q.Split(new[] { '?' }, 2)[1])).ToList();
        Assert.Equal(new[] { "13900000008", "13900000009" }, queries.Select(q => q["sendto"]));
        Assert.Equal(new[] { "请于5日前还款 & 核对", "a+b=c?#" }, queries.Select(q => q["message"]));

        // A 500 answer must surface as a WebException thrown from SendFetion2.
        Assert.Throws<WebException>(() => ThroughLocalGateway(500, () => fs.SendFetion2("13900000010", "x")));
    }
}
