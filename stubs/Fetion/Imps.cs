// Stand-in for the Imps types of the Fetion SDK that SMS names: the user status passed with
// SDK_UserSatusChange (Imps.Client.Core) and the main presence (Imps.Common).
namespace Imps.Client.Core
{
    public enum UserAccountStatus
    {
        None,
        Initialized,
        Loginning,
        Logon,
        Logouting,
        Logoff,
        OfflineLogon,
        StandBy,
        WaitReconnect,
        Disconnected
    }

    public class UserSatusChangedEventArgs : System.EventArgs
    {
        public readonly UserAccountStatus NewStatus;

        public UserSatusChangedEventArgs(UserAccountStatus newStatus)
        {
            NewStatus = newStatus;
        }
    }
}

namespace Imps.Common
{
    public enum MainPresence
    {
        FriendStateONLINE
    }
}
