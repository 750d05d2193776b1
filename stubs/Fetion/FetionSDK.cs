// Stand-in for the Fetion SDK client (NullStudio.Fetion_SDK.FetionSDK), the sign-in and messaging
// service that SMS drives. No network: a login with a user id and a password goes through
// Loginning to Logon; each SMS sent while logged on is kept in Sent; Disconnect plays the service
// dropping every signed-in client (Online).
using System.Collections.Generic;
using Imps.Client.Core;
using Imps.Common;

namespace NullStudio.Fetion_SDK
{
    public class FetionSDK
    {
        public delegate void SDK_UserSatusChangedEventHandler(object sender, UserSatusChangedEventArgs e);

        public event SDK_UserSatusChangedEventHandler SDK_UserSatusChange;

        /// <summary>Every SMS sent: sender id, mobile number, text.</summary>
        public static readonly List<string[]> Sent = new List<string[]>();

        /// <summary>The clients now logged on.</summary>
        public static readonly List<FetionSDK> Online = new List<FetionSDK>();

        public readonly AccountManager AccountManager;
        public readonly ContactControl ContactControl;
        internal UserAccountStatus Status = UserAccountStatus.Initialized;

        public FetionSDK()
        {
            AccountManager = new AccountManager(this);
            ContactControl = new ContactControl(this);
        }

        public static void Disconnect()
        {
            foreach (FetionSDK sdk in Online.ToArray())
            {
                Online.Remove(sdk);
                sdk.AccountManager.CurrentUser = null;
                sdk.ChangeStatus(UserAccountStatus.Disconnected);
            }
        }

        internal void ChangeStatus(UserAccountStatus status)
        {
            Status = status;
            if (SDK_UserSatusChange != null)
            {
                SDK_UserSatusChange(this, new UserSatusChangedEventArgs(status));
            }
        }
    }

    public class AccountManager
    {
        private readonly FetionSDK sdk;
        private string userId = "", password = "";
        public User CurrentUser;

        internal AccountManager(FetionSDK sdk)
        {
            this.sdk = sdk;
        }

        public void FillUserIdAndPassword(string userId, string password, bool remember)
        {
            this.userId = userId ?? "";
            this.password = password ?? "";
        }

        public bool Login()
        {
            if (userId == "" || password == "")
            {
                return false;
            }
            sdk.ChangeStatus(UserAccountStatus.Loginning);
            CurrentUser = new User(userId);
            if (!FetionSDK.Online.Contains(sdk))
            {
                FetionSDK.Online.Add(sdk);
            }
            sdk.ChangeStatus(UserAccountStatus.Logon);
            return true;
        }
    }

    public class User
    {
        public readonly string Id;
        public readonly Presence Presence = new Presence();

        internal User(string id)
        {
            Id = id;
        }
    }

    public class Presence
    {
        /// <summary>Null until a presence is chosen.</summary>
        public MainPresence? MainPresence;
        public string Description;

        public void AsyncChangeMainPresence(MainPresence presence, string description)
        {
            MainPresence = presence;
            Description = description;
        }
    }

    public class ContactControl
    {
        public readonly SmsSender SendSMS;

        internal ContactControl(FetionSDK sdk)
        {
            SendSMS = new SmsSender(sdk);
        }
    }

    public class SmsSender
    {
        private readonly FetionSDK sdk;

        internal SmsSender(FetionSDK sdk)
        {
            this.sdk = sdk;
        }

        /// <summary>1 when the message is sent, 0 when not logged on.</summary>
        public int SendSMS(string mobileNumber, string msg)
        {
            if (sdk.Status != UserAccountStatus.Logon)
            {
                return 0;
            }
            FetionSDK.Sent.Add(new string[] { sdk.AccountManager.CurrentUser.Id, mobileNumber, msg });
            return 1;
        }
    }
}
