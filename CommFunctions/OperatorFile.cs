/*
 * Appends each message as one UTF-8 line to Log.txt in the program's startup folder, creating the
 * file when needed; any exception while writing is swallowed, so a failed write is simply lost.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CommFunctions
{
    /// <summary>
    /// 写日志文件：每条追加一行到程序目录下的Log.txt
    /// </summary>
    public class OperatorFile
    {
        public static string LOGFILEPATH = Path.Combine(Application.StartupPath, "Log.txt");

        public void WriteLogFile(string strLog)
        {
            try
            {
                File.AppendAllText(LOGFILEPATH, strLog + Environment.NewLine, Encoding.UTF8);
            }
            catch
            {
            }
        }
    }
}
