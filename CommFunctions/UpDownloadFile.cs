/*
 * Returns the text after the last '\' or '/'; with neither, LastIndexOfAny gives -1 and the whole
 * string comes back.
 */
namespace CommFunctions
{
    /// <summary>
    /// 上传下载文件的辅助方法
    /// </summary>
    public class UpDownloadFile
    {
        //取带路径文件名中的文件名，'\'和'/'都当作分隔符
        public string GetFileName(string strFilePath)
        {
            return strFilePath.Substring(strFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
    }
}
