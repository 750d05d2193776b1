/*
 * Decrypts config-file secrets: the Base64 text is decoded, run through a DES decryptor with the
 * fixed key and IV, and the plain bytes are read as UTF-8; text that is not Base64 throws
 * FormatException.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace KeyAndReg
{
    /// <summary>
    /// 配置文件中的密文：DES(CBC, PKCS7)加密后Base64编码
    /// </summary>
    public class Encrypt
    {
        private static readonly byte[] DesKey = Encoding.ASCII.GetBytes("DbCfgKey");
        private static readonly byte[] DesIV = Encoding.ASCII.GetBytes("DbCfgIV8");

        /// <summary>
        /// 解密Base64编码的DES密文
        /// </summary>
        public static string DesBase64Decrypt(string strText)
        {
            byte[] bytes = Convert.FromBase64String(strText);
            using (DES des = DES.Create())
            using (MemoryStream ms = new MemoryStream())
            {
                // The CryptoStream must be disposed before ms is read, because disposing writes
                // out the last block and strips the padding.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(DesKey, DesIV), CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
