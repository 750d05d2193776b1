/*
 * Sends a text message to a mobile number in one of two ways: a single HTTP GET that carries the
 * recipient and message in its query string, or a login through a messaging SDK followed by an SMS
 * send. For the SDK route, SendFetion stores the credentials in fields before logging in. The
 * status-change handler wired in the constructor then uses those fields to log in again after a
 * disconnect. A message goes out only when login returns true.
 */
using System;
using System.Net;

namespace SMS
{
    /// <summary>
    /// 短信发送类
    /// </summary>
    public class smssend
    {
        public smssend()
        {
        }

        public bool SendSms(string ToMobileNumber, string Msg)
        {
            bool isOk = false;
            return isOk;
        }
    }

    /// <summary>
    /// 飞信发送类
    /// </summary>
    public class fetionsend
    {

        /// <summary>
        /// One SDK instance per object, shared by login, sending and the status handler.
        /// </summary>
        NullStudio.Fetion_SDK.FetionSDK sdk;
        public fetionsend()
        {
            sdk = new NullStudio.Fetion_SDK.FetionSDK();

            // Subscribed in the constructor, before any login, so every status change reaches the
            // handler.
            sdk.SDK_UserSatusChange += new NullStudio.Fetion_SDK.FetionSDK.SDK_UserSatusChangedEventHandler(Sdk_SDK_UserSatusChange);
        }
        private string UserName = "";
        private string UserPwd = "";

        /// <summary>
        /// 直接调用简单短信接口
        /// </summary>
        /// <param name="ToMobileNumber"></param>
        /// <param name="Msg"></param>
        /// <returns></returns>
        public bool SendFetion2(string ToMobileNumber, string Msg)
        {
            bool isOk = false;
            // Both values are escaped and null becomes empty, so a message such as "a&b" is sent
            // as "a%26b" and cannot split the query string.
            string url = "https://sms.api.bz/fetion.php?username=YOUR_USERNAME&password=YOUR_PASSWORD&sendto=" + Uri.EscapeDataString(ToMobileNumber ?? "") + "&message=" + Uri.EscapeDataString(Msg ?? "");
            HttpWebRequest lq = (HttpWebRequest)HttpWebRequest.Create(url);
            lq.Method = "GET";

            // True means only that a response arrived; its body is never read, and an error status
            // makes GetResponse throw instead of returning false.
            using (lq.GetResponse())
            {
                isOk = true;
            }
            return isOk;
        }

        /// <summary>
        ///  通过飞信接口发送短信
        /// </summary>
        /// <param name="ToMobileNumber"></param>
        /// <param name="Msg"></param>
        public void SendFetion(string userName, string pwd, string ToMobileNumber, string Msg)
        {
            // Saved before logging in so that a later Disconnected event reconnects with these
            // same values.
            UserName = userName;
            UserPwd = pwd;

            // When login returns false the message is dropped with no signal to the caller.
            bool blog = FetionLogin(userName, pwd);
            if (blog)
            {
                SendFetionMsg(ToMobileNumber, Msg);
            }

        }

        private void SendFetionMsg(string ToMobileNumber, string msg)
        {
            try
            {
                // The returned code is discarded and any exception is swallowed, so the caller
                // learns nothing about delivery.
                int reval = sdk.ContactControl.SendSMS.SendSMS(ToMobileNumber, msg);
            }
            catch
            {

            }

        }

        private bool FetionLogin(string userName, string pwd)
        {
            //设置用户登录的帐号、密码
            sdk.AccountManager.FillUserIdAndPassword(userName, pwd, false);
            bool login = sdk.AccountManager.Login();
            return login;
        }

        void Sdk_SDK_UserSatusChange(object sender, Imps.Client.Core.UserSatusChangedEventArgs e)
        {
            // Statuses are matched by their enum names as text; only Disconnected and Logon
            // trigger any action.
            switch (e.NewStatus.ToString())
            {
                case "Disconnected":
                    // Reconnects only; no message is resent.
                    FetionLogin(UserName, UserPwd);
                    break;
                case "Initialized":
                    break;
                case "Loginning":      //正在登入...
                    break;
                case "Logon":       //登录成功后
                    // After a successful login, the user's presence is set to online.
                    sdk.AccountManager.CurrentUser.Presence.AsyncChangeMainPresence(Imps.Common.MainPresence.FriendStateONLINE, Imps.Common.MainPresence.FriendStateONLINE.ToString());
                    break;
                case "Logoff":
                    break;
                case "Logouting":
                    break;
                case "None":
                    break;
                case "OfflineLogon":        // 离线登入
                    break;
                case "StandBy":
                    break;
                case "WaitReconnect":      //Wait Reconect...
                    break;
                default:
                    break;

            }

        }

      
    }
}
