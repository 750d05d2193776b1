using System;
using System.IO;
using System.Net;

namespace CommFunctions
{
    /// <summary>
    /// FTP上传下载，服务器、用户、密码读自Config.ini的FtpServer、FtpUser、FtpPwd
    /// </summary>
    public class FTPClient
    {
        private string ftpServer;
        private string ftpUser;
        private string ftpPwd;

        public FTPClient()
        {
            ftpServer = CommDefine.GetIniValue("FtpServer", "127.0.0.1", CommDefine.INIFILEPATH);
            ftpUser = CommDefine.GetIniValue("FtpUser", "anonymous", CommDefine.INIFILEPATH);
            ftpPwd = CommDefine.GetIniValue("FtpPwd", "", CommDefine.INIFILEPATH);
        }

        private FtpWebRequest CreateRequest(string strPath, string strMethod)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + ftpServer + "/" + strPath);
            request.Method = strMethod;
            request.Credentials = new NetworkCredential(ftpUser, ftpPwd);
            request.UseBinary = true;
            request.UsePassive = true;
            request.KeepAlive = false;
            return request;
        }

        /// <summary>
        /// 上传本地文件到文件夹strFolder，保存为"id-文件名"
        /// </summary>
        public bool Upload(string strLocalFile, string strFolder, string strId)
        {
            try
            {
                try
                {
                    CreateRequest(strFolder, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close();
                }
                catch (WebException)
                {
                    //文件夹已存在
                }
                string strFileName = new UpDownloadFile().GetFileName(strLocalFile);
                // strFolder is joined with no separator, so it must end with '/' for the file to
                // land inside it: docs/, 7 and a.txt give docs/7-a.txt.
                FtpWebRequest request = CreateRequest(strFolder + strId + "-" + strFileName, WebRequestMethods.Ftp.UploadFile);
                byte[] bytes = File.ReadAllBytes(strLocalFile);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                // Reading the server's answer after the data stream has closed is what ends the
                // transfer.
                request.GetResponse().Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 下载FTP上的文件strRemoteFile到本地strLocalFile
        /// </summary>
        public bool Download(string strLocalFile, string strRemoteFile, out string strMessage)
        {
            strMessage = "";
            try
            {
                using (WebResponse response = CreateRequest(strRemoteFile, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream fs = File.Create(strLocalFile))
                {
                    stream.CopyTo(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (File.Exists(strLocalFile)) { File.Delete(strLocalFile); }
                strMessage = ex.Message;
                return false;
            }
        }
    }
}
