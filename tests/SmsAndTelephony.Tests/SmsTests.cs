using System.Linq;
using NullStudio.Fetion_SDK;
using SMS;
using Xunit;

public class SmsTests
{
    [Fact]
    public void S3_SendFetionLogsInSendsAndLogsInAgainWhenDisconnected()
    {
        string user = "s3_" + System.Guid.NewGuid().ToString("N");
        fetionsend fs = new fetionsend();
        fs.SendFetion(user, "pwd3", "13900000003", "还款提醒");
        Assert.Equal(new[] { user, "13900000003", "还款提醒" }, FetionSDK.Sent.Last());
        FetionSDK sdk = FetionSDK.Online.Single(s => s.AccountManager.CurrentUser.Id == user);
        Assert.Equal(Imps.Common.MainPresence.FriendStateONLINE, sdk.AccountManager.CurrentUser.Presence.MainPresence);

        FetionSDK.Disconnect();
        Assert.Contains(sdk, FetionSDK.Online);
        Assert.Equal(user, sdk.AccountManager.CurrentUser.Id);
        Assert.Equal(Imps.Common.MainPresence.FriendStateONLINE, sdk.AccountManager.CurrentUser.Presence.MainPresence);
    }

    [Fact]
    public void S3_NoPasswordSendsNothing()
    {
        int sent = FetionSDK.Sent.Count;
        new fetionsend().SendFetion("s3_nopwd", "", "13900000004", "x");
        Assert.Equal(sent, FetionSDK.Sent.Count);
    }
}
