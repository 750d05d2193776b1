/*
 * Reads settings from two INI files in the program's startup folder, Config.ini and Canshu.ini,
 * and turns them into typed values such as block sizes, flags, size limits and names. Each getter
 * first checks that its file exists; if it does not, the value comes from an empty buffer rather
 * than from the default passed to the reader. Numeric getters fall back to a built-in default on
 * blank, non-positive or unparsable text, and flag getters compare the lowered text with "true".
 * IsMaxFileWay combines the ServerIP entry, an optional file size and the MaxFileWay flag from
 * Canshu.ini.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace CommFunctions
{
    /// <summary>
    /// 定义通用公用变量和方法
    /// </summary>
    public class CommDefine
    {

        /// <summary>
        /// Both paths are public static and not readonly, so every later read uses whatever value
        /// they hold at that moment.
        /// </summary>
        public static string INIFILEPATH = Application.StartupPath + "\\"+"Config.ini";
        public static string CANSHUINIFILEPATH = Application.StartupPath + "\\" + "Canshu.ini";
        /// <summary>
        /// 获取EXE名
        /// </summary>
        /// <returns></returns>
        public static string GetExEName()
        {
            StringBuilder sb = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                // Section and key share the same name here and in every other read in this class.
                // If Config.ini is missing this call is skipped, so the method returns an empty
                // string, not the default text.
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
            int wfileblock = 1024 * 100;
            StringBuilder sb = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("WFileBlock", "WFileBlock", "102400", sb, sb.Capacity, INIFILEPATH);
            }
            string strwfileblock = sb.ToString();
            // Blank text keeps 102400. Zero or negative values also keep 102400. Text that is not
            // a number makes Convert.ToInt32 throw, and the empty catch keeps 102400. For example,
            // "204800" gives 204800.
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
            int rfileblock = 1024 * 100;
            StringBuilder sb = new StringBuilder(50);
            if (File.Exists(INIFILEPATH) == true)
            {
                OperatorIniFile.GetPrivateProfileString("RFileBlock", "RFileBlock", "102400", sb, sb.Capacity, INIFILEPATH);
            }
            string strrfileblock = sb.ToString();
            // Same fallback rules as GetWFileBlock, applied to the RFileBlock entry.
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
            // If Config.ini is missing, iip is empty. Because it has no ".", it counts as a local
            // address below.
            string iip = sb1.ToString().Trim();

            if (iip.Contains(","))
            {
                int d = iip.LastIndexOf(",");
                string d1 = iip.Substring(0, d);
                iip = d1;
            }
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

            // The MaxFileWay flag overrides the address test, so the result can only be switched
            // to true here, never back to false.
            if (GetMaxFileWay() == true)  //最大块方式
            {
                b = true;
            }

            return b;

        }

        /// <summary>
        /// Works like the parameterless overload, except that a local address returns true only
        /// when the given file is larger than 5 MB.
        /// </summary>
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
            if (iip.Contains("192.168") == true
                || iip.Contains("127.0.0.1") == true
                || iip.Contains("local") == true
                || iip.Contains(".") == false)
            {
                // The file is measured only in the local branch. FileInfo.Length throws if the
                // file does not exist.
                FileInfo fi = new FileInfo(strFilePath);
                // 1024 * 1024 * 5 = 5242880 bytes. A file of exactly that size still counts as
                // small.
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
            if (File.Exists(CANSHUINIFILEPATH) == true)
            {
                // The "true" default applies only when Canshu.ini exists. If the file is missing,
                // the buffer stays empty and the method returns false.
                OperatorIniFile.GetPrivateProfileString("MaxFileWay", "MaxFileWay", "true", sb, sb.Capacity, CANSHUINIFILEPATH);
            }
            string strwfileblock = sb.ToString().Trim();

            if (strwfileblock.ToLower() == "true")
            {
                b = true;
            }

            return b;


        }

        /// <summary>
        /// 读取INI中的一个值，文件不存在时返回空
        /// </summary>
        internal static string GetIniValue(string strKey, string strDefault, string strFile)
        {
            // The value is read into a 255-character buffer and trimmed before it is returned. The
            // default is used only when the file exists.
            StringBuilder sb = new StringBuilder(255);
            if (File.Exists(strFile) == true)
            {
                OperatorIniFile.GetPrivateProfileString(strKey, strKey, strDefault, sb, sb.Capacity, strFile);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// 是否记录操作日志
        /// </summary>
        public static bool GetWriteOptionLog()
        {
            // The comparison is case-insensitive, so "True" or "TRUE" also turn logging on. Any
            // other text, including an empty value, means false.
            return GetIniValue("WriteOptionLog", "false", INIFILEPATH).ToLower() == "true";
        }

        /// <summary>
        /// 是否记录字段修改日志
        /// </summary>
        public static bool GetUpdateOptionLog()
        {
            return GetIniValue("UpdateOptionLog", "false", INIFILEPATH).ToLower() == "true";
        }

        /// <summary>
        /// 是否通过FTP上传下载文件
        /// </summary>
        public static bool GetFtpWay()
        {
            return GetIniValue("FtpWay", "false", INIFILEPATH).ToLower() == "true";
        }

        /// <summary>
        /// 上传文件的最大字节数，默认50MB
        /// </summary>
        public static int GetMaxFileSize()
        {
            // Read from Canshu.ini through GetIniInt, even though the three flags above come from
            // Config.ini.
            return GetIniInt("MaxFileSize", 1024 * 1024 * 50);
        }

        /// <summary>
        /// 图片大于此字节数时压缩，默认500000
        /// </summary>
        public static int StartImageCompressSize()
        {
            return GetIniInt("StartImageCompressSize", 500000);
        }

        /// <summary>
        /// 无法压缩的图片不大于此字节数时原样上传，默认1MB
        /// </summary>
        public static int ImageErrorCopySize()
        {
            return GetIniInt("ImageErrorCopySize", 1024 * 1024);
        }

        /// <summary>
        /// 是否压缩图片
        /// </summary>
        public static bool ImageCompress()
        {
            // If Canshu.ini is missing, the empty result means false, even though the default is
            // "true".
            return GetIniValue("ImageCompress", "true", CANSHUINIFILEPATH).ToLower() == "true";
        }

        /// <summary>
        /// 是否是图片文件（按扩展名）
        /// </summary>
        public static bool isImageFile(string strFilePath)
        {
            // Only the extension is checked, without regard to case. A path with no extension
            // gives an empty string and returns false.
            string ext = Path.GetExtension(strFilePath).ToLower();
            return ext == ".jpg" || ext == ".jpeg" || ext == ".bmp" || ext == ".png" || ext == ".gif" || ext == ".tif" || ext == ".tiff";
        }

        /// <summary>
        /// 当前登录用户的姓名
        /// </summary>
        public static string GetUserXM()
        {
            return GetIniValue("UserXM", "", INIFILEPATH);
        }

        /// <summary>
        /// 贷款调查的审批步骤名
        /// </summary>
        public static string daikuandiaocha
        {
            // The value is read from disk on every get; nothing is cached.
            get { return GetIniValue("daikuandiaocha", "贷款调查", CANSHUINIFILEPATH); }
        }

        /// <summary>
        /// 贷款服务费的名称
        /// </summary>
        public static string Getdkfuwufei()
        {
            return GetIniValue("dkfuwufei", "贷款服务费", CANSHUINIFILEPATH);
        }

        /// <summary>
        /// 账户管理费的名称
        /// </summary>
        public static string Getdkzhanghuguanlif()
        {
            return GetIniValue("dkzhanghuguanlif", "账户管理费", CANSHUINIFILEPATH);
        }

        //Canshu.ini中的正整数，空、0、负数或不是数字时用默认值
        private static int GetIniInt(string strKey, int intDefault)
        {
            int value = intDefault;
            try
            {
                // The default is passed as text so that a missing key yields the same number. If
                // the file is missing, the empty string keeps intDefault.
                string str = GetIniValue(strKey, intDefault.ToString(), CANSHUINIFILEPATH);
                // The empty-string test short-circuits before parsing. "0" or "-5" keep the
                // default, and "abc" throws and is caught, which also keeps the default.
                if (str != "" && Convert.ToInt32(str) > 0)
                {
                    value = Convert.ToInt32(str);
                }
            }
            catch
            {
            }
            return value;
        }
    }
}
