// Stand-in for the GMS SMS gateway client (GMS.GMSCenter): SendGMS appends each message to an
// outbox file beside the program instead of sending it; user and password come from Config.ini.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommFunctions;

namespace GMS
{
    public class GMSCenter
    {
        public static string OUTBOXPATH = Path.Combine(Application.StartupPath, "gms_outbox.txt");

        public string GetUid()
        {
            return Get("GMSUid");
        }

        public string GetPwd()
        {
            return Get("GMSPwd");
        }

        private static string Get(string key)
        {
            StringBuilder sb = new StringBuilder(255);
            OperatorIniFile.GetPrivateProfileString(key, key, "", sb, sb.Capacity, CommDefine.INIFILEPATH);
            return sb.ToString();
        }

        public bool SendGMS(string phone, string uid, string pwd, string content)
        {
            if (phone.Trim() == "" || uid == "") return false;
            File.AppendAllText(OUTBOXPATH, phone + "\t" + content + Environment.NewLine, Encoding.UTF8);
            return true;
        }
    }
}
