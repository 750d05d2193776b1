using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Update
{
    /// <summary>
    /// 定义通用公用变量和方法
    /// </summary>
    public class CommDefine
    {

        public static string INIFILEPATH = Application.StartupPath + "\\"+"Config.ini";
        public static string CANSHUINIFILEPATH = Application.StartupPath + "\\" + "Canshu.ini";
        /// <summary>
        /// 获取EXE名
        /// </summary>
        /// <returns></returns>
        public static string GetExEName()
        {
            // At most 49 characters are read, limited by the capacity of 50. If Config.ini is
            // missing, this returns an empty string, not the default name.
            StringBuilder sb = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("ExEName", "ExEName", "示例程序", sb, sb.Capacity, INIFILEPATH);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取写文件的块大小
        /// </summary>
        /// <returns></returns>
        public static int GetWFileBlock()
        {
            // The 102400 fallback (100 KB) is kept when the file is missing, the value is blank,
            // zero or negative, or it fails to parse.
            int wfileblock = 1024 * 100;
            StringBuilder sb = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("WFileBlock", "WFileBlock", "102400", sb, sb.Capacity, INIFILEPATH);
            }
            string strwfileblock = sb.ToString();
            try
            {
                if (strwfileblock.Trim() != "")
                {
                    if (Convert.ToInt32(strwfileblock.Trim()) > 0)
                    {
                        wfileblock = Convert.ToInt32(strwfileblock.Trim());
                    }
                }
            }
            catch
            {
            }
            return wfileblock;
        }
        /// <summary>
        /// 获取读文件的块大小
        /// </summary>
        /// <returns></returns>
        public static int GetRFileBlock()
        {
            // Same rules as GetWFileBlock: a missing file, blank, non-positive or unparsable value
            // leaves 102400.
            int rfileblock = 1024 * 100;
            StringBuilder sb = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("RFileBlock", "RFileBlock", "102400", sb, sb.Capacity, INIFILEPATH);
            }
            string strrfileblock = sb.ToString();
            try
            {
                if (strrfileblock.Trim() != "")
                {
                    if (Convert.ToInt32(strrfileblock.Trim()) > 0)
                    {
                        rfileblock = Convert.ToInt32(strrfileblock.Trim());
                    }
                }
            }
            catch
            {
            }
            return rfileblock;
        }

        /// <summary>
        /// 判断无论是局域还是广域网都执行一个文件的方式
        /// </summary>
        /// <returns></returns>
        public static bool IsMaxFileWay()
        {
            bool b = false;
            StringBuilder sb1 = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("ServerIP", "ServerIP", "ServerIP", sb1, sb1.Capacity, INIFILEPATH);
            }
            string iip = sb1.ToString().Trim();

            if (iip.Contains(","))
            {
                int d = iip.LastIndexOf(",");
                string d1 = iip.Substring(0, d);
                iip = d1;
            }
            // These are substring tests. A value with no dot, including the empty result when
            // Config.ini is missing, counts as local.
            if (iip.Contains("192.168") == true
                || iip.Contains("127.0.0.1") == true
                || iip.Contains("local") == true
                || iip.Contains(".") == false)
            {
                b = false;
            }
            else
            {
                b = true;
            }

            // The Canshu.ini flag overrides the network test, so it can only switch big-block mode
            // on.
            if (GetMaxFileWay() == true)  //最大块方式
            {
                b = true;
            }

            return b;

        }

        public static bool IsMaxFileWay(string strFilePath)
        {
            bool b = false;
            StringBuilder sb1 = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("ServerIP", "ServerIP", "ServerIP", sb1, sb1.Capacity, INIFILEPATH);
            }
            string iip = sb1.ToString().Trim();
            iip = sb1.ToString().Trim();
            if (iip.Contains(","))
            {
                int d = iip.LastIndexOf(",");
                string d1 = iip.Substring(0, d);
                iip = d1;
            }
            // On the local network, big-block mode applies only to files over 5 MB (5242880
            // bytes). FileInfo.Length throws if strFilePath does not exist.
            if (iip.Contains("192.168") == true
                || iip.Contains("127.0.0.1") == true
                || iip.Contains("local") == true
                || iip.Contains(".") == false)
            {
                FileInfo fi = new FileInfo(strFilePath);
                if (fi.Length > 1024 * 1024 * 5)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            else
            {
                b = true;
            }


            if (GetMaxFileWay() == true)  //最大块方式
            {
                b = true;
            }
            return b;

        }

        /// <summary>
        /// 判断是否是最大块的方式
        /// </summary>
        /// <returns></returns>
        public static bool GetMaxFileWay()
        {
            bool b = false;
            StringBuilder sb = new StringBuilder(50);
            // The "true" default only applies when Canshu.ini exists but lacks the key. A missing
            // file leaves sb empty, so this returns false.
            if (File.Exists(CANSHUINIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("MaxFileWay", "MaxFileWay", "true", sb, sb.Capacity, CANSHUINIFILEPATH);
            }
            string strwfileblock = sb.ToString().Trim();

            if (strwfileblock.ToLower() == "true")
            {
                b = true;
            }

            return b;


        }
    }
}
