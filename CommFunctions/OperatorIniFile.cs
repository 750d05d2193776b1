using System.Web;
using System.Text;
using System.Net.Mail;
using System.Runtime.InteropServices;

namespace CommFunctions
{
    /// <summary>
    /// Wrappers over the kernel32 INI-file functions. A bare file name without a path resolves to
    /// the Windows directory. The StringBuilder capacity, or the length of the byte array that
    /// GetPrivateProfileSection fills with its NUL-separated entries, must be at least nSize.
    /// </summary>
    public class OperatorIniFile
    {
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileInt(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);
        [DllImport("kernel32")]
        public static extern bool GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);
        [DllImport("kernel32")]
        public static extern bool GetPrivateProfileSection(string lpAppName, byte[] lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileSection(string lpAppName, string lpString, string lpFileName);
        public OperatorIniFile()
        { }
    }
}
