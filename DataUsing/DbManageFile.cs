/*
 * Moves file contents between local disk, an optional FTP store and a SQL Server binary column,
 * and opens the results in Word or through the shell. SaveFileToDB takes a parameterised update
 * statement and derives the table name, the where clause and a matching delete from its text. It
 * then tries FTP first when enabled, optionally re-saves large images into an ImageCompress
 * folder, and writes either through DbManageFileMax or as a single parameter; failed stores
 * outside its exception handler delete the matched row. The ReadFileFromDB overloads do the
 * reverse into a folder guarded by CombineInFolder, and OpenWordFile and OpenWordFile2 call the
 * five-argument overload and then hand the file to Word. Methods that touch the database each open
 * their own connection, and the class keeps no fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Reflection;
using DataAccess;
using Word = Microsoft.Office.Interop.Word;  //微软的Word
using System.Diagnostics;  
using System.Drawing;

namespace DataUsing
{
    /// <summary>
    /// Holds no fields, so every call is independent; the methods still need a WinForms context
    /// because they show message boxes, a wait form and progress dialogs.
    /// </summary>
    public class DbManageFile
    {
        public DbManageFile()
        {
        }

        /// <summary>
        /// 把文件名拼接到文件夹下，文件名不能指向文件夹之外
        /// </summary>
        private static string CombineInFolder(string strFolder, string strFileName)
        {
            // The trailing separator is trimmed and added back once so the prefix test matches
            // whole folder names: for folder C:\App\Files the prefix is C:\App\Files\, so
            // C:\App\Files2\a.doc does not pass.
            string strFullFolder = Path.GetFullPath(strFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            // The name is joined with a backslash and resolved below; for name ..\x.doc under
            // C:\App\Files the resolved path is C:\App\x.doc, which fails the prefix test, while
            // a.doc gives C:\App\Files\a.doc and passes.
            string strFile = strFolder + "\\" + strFileName;
            string strFullFile = Path.GetFullPath(strFile);
            // The comparison ignores case, so a difference in drive-letter or folder casing
            // between the two resolved paths does not reject a valid name.
            if (!strFullFile.StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase))
            {
                // Thrown to the caller; every ReadFileFromDB overload catches it and returns its
                // result path, which is still empty at that point.
                throw new IOException("文件名无效：" + strFileName);
            }
            // Returns the joined string, not the resolved full path, so a relative folder stays
            // relative in the result.
            return strFile;
        }

        /// <summary>
        /// Runs on finalization and forces a full garbage collection; the class has no fields of
        /// its own to release.
        /// </summary>
        ~DbManageFile()
        {
            GC.Collect();

        }

        /// <summary>
        /// 保存本地文件（生成一条SQL语句，通过参数去保存文件）,通过FTP上传，图片压缩
        /// </summary>
        /// <param name="DataType">数据类型</param>
        /// <param name="strSQL">带参数的文件更新语句</param>
        /// <param name="strFileKeyParam">写文件的字段名（需要在update语句中）</param>
        /// <param name="filepath">本地文件，带路径的文件名</param>
        /// <returns>0表示更新失败，否则成功（>0)</returns>
        public int SaveFileToDB(SqlDbType DataType, string strSQL, string strFileKeyParam, string filepath)
        {
            //**20131207 因时间会拉长图片上传，所以增加等待界面
            CommFunctions.frmWaiting frmWaitShow = new CommFunctions.frmWaiting();
            // The wait form is shown before any work and is closed on every exit: the missing-file
            // return, the image-failure return and the normal end, which the exception handler
            // also falls through to.
            frmWaitShow.Show();

            // Stays 0 unless a store step succeeds; the FTP and large-file paths set it to 1, and
            // the parameter path sets it to the affected row count.
            int intResult = 0;

            // Splits at the last '=' so only the keyword part is lowercased and the key value
            // keeps its case: UPDATE Doc SET content=@content WHERE id='A5' becomes update doc set
            // content=@content where id='A5'. A statement with no '=' makes Substring throw here,
            // before the try, so the exception reaches the caller.
            string strSQL0 = strSQL.Substring(0, strSQL.LastIndexOf("="));
            string strSQL1 = strSQL.Substring(strSQL.LastIndexOf("="));
            // The lowercased text replaces strSQL, so it is also what the parameter path executes
            // and what the error log records.
            strSQL = strSQL0.ToLower() + strSQL1;

            // Everything from the last 'where' on, e.g. where id='A5'; it is reused in the delete,
            // in the large-file statements and for the FTP id.
            string table_name1 = strSQL.Substring(strSQL.LastIndexOf("where"));//条件，比如where line_id='1'
            // The table name is the text between the first 'update' and the first 'set' after it,
            // spaces included: for the example it is ' doc '. It is trimmed only where it becomes
            // an FTP folder name.
            int int_idx = strSQL.IndexOf("update") + 6;
            string strSQL2 = strSQL.Substring(int_idx);
            int int_idx2 = strSQL2.IndexOf("set");
            string strTableName = strSQL2.Substring(0, int_idx2);
            // Column name without the @, used when building the large-file statements.
            string strFileKeyName = strFileKeyParam.Replace("@", "");
            // Delete for the same where clause, e.g. delete from  doc  where id='A5'; it runs
            // whenever the file could not be stored, so a failed store also removes the matched
            // row.
            string strSQL3 = "delete from " + strTableName + " " + table_name1;//生成SQLServer删除语句 

            DbObjectSql dbControl = new DbObjectSql();

            try
            {
                // A missing local file counts as failure: the user is told, the matched row is
                // deleted and 0 is returned without trying FTP or the database.
                if (File.Exists(filepath) == false)
                {
                    MessageBox.Show("无法读取本地文件！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                    frmWaitShow.Close();
                    return intResult;
                }

                //是否启动FTP
                bool isFtp = CommFunctions.CommDefine.GetFtpWay();
                //ftp上传
                if (isFtp == true)
                {
                    //表id
                    string table_id = table_name1.Replace("where", "").Split('=')[1].Trim();

                    // table_id is the second piece of the where clause split on '=', trimmed, with
                    // quotes kept: where id='A5' gives 'A5'. The file is uploaded into the FTP
                    // folder named by the trimmed table name, with that id.
                    CommFunctions.FTPClient ftpobj = new CommFunctions.FTPClient();

                    // A successful FTP upload is the whole store: the database column is not
                    // written and the method returns 1.
                    bool result = ftpobj.Upload(filepath, strTableName.Trim() + "/", table_id);
                    //上传成功
                    if (result == true)
                    {
                        intResult = 1;
                    }
                    else
                    {
                        #region 图片压缩
                        // Reached only when the FTP upload failed. The outer catch of this block
                        // swallows any error, including a failed copy, in which case the original
                        // file is stored unchanged.
                        try
                        {
                            //验证图片
                            bool isImgFile = CommFunctions.CommDefine.isImageFile(filepath);
                            if (isImgFile)
                            {
                                // Compression needs both a file size strictly above this threshold
                                // and compression switched on; a file exactly at the threshold is
                                // stored as it is.
                                int imgSize = CommFunctions.CommDefine.StartImageCompressSize();
                                int errorSize = CommFunctions.CommDefine.ImageErrorCopySize();
                                bool isImgCompress = CommFunctions.CommDefine.ImageCompress();
                                bool bolImgCompress = false;
                                System.IO.FileInfo fihImgmeInfo = new FileInfo(filepath);
                                long longosFileSize = fihImgmeInfo.Length;
                                if ((longosFileSize > imgSize) && isImgCompress)
                                {
                                    bolImgCompress = true;
                                }

                                if (bolImgCompress)
                                {
                                    string srcImgfilePath = filepath;
                                    CommFunctions.UpDownloadFile upDwonobj = new CommFunctions.UpDownloadFile();
                                    string fileName = upDwonobj.GetFileName(srcImgfilePath);
                                    // The output folder is ImageCompress under the startup folder,
                                    // created on first use, and the output keeps the source file
                                    // name.
                                    string strImgcompressFileFolder = Path.Combine(Application.StartupPath, "ImageCompress");
                                    if (!Directory.Exists(strImgcompressFileFolder))
                                    {
                                        Directory.CreateDirectory(strImgcompressFileFolder);
                                    }

                                    string destFilepath = Path.Combine(strImgcompressFileFolder, fileName);

                                    Bitmap bitImage = null;
                                    Graphics gphImage = null;
                                    try
                                    {
                                        // The source is decoded into a bitmap, drawn onto itself
                                        // at its own resolution and saved under the new path; the
                                        // source file itself is not written.
                                        bitImage = new Bitmap(srcImgfilePath, false);
                                        gphImage = Graphics.FromImage(bitImage);
                                        float horizontalResolution = bitImage.HorizontalResolution;
                                        float verticalResolution = bitImage.VerticalResolution;
                                        bitImage.SetResolution(horizontalResolution, verticalResolution);
                                        gphImage.DrawImage(bitImage, 0, 0);
                                        bitImage.Save(destFilepath);
                                        // Disposing here releases the lock a bitmap loaded from a
                                        // path keeps on its source file.
                                        gphImage.Dispose();
                                        bitImage.Dispose();
                                        gphImage = null;
                                        bitImage = null;
                                        GC.Collect();
                                        // filepath switches to the copy only if the save produced
                                        // a file; everything after this block reads from filepath.
                                        if (File.Exists(destFilepath))
                                        {
                                            filepath = destFilepath;
                                        }


                                    }
                                    catch
                                    {
                                        // Decoding or saving failed: release whatever was created
                                        // before deciding how to go on.
                                        if (bitImage != null)
                                        {
                                            bitImage.Dispose();
                                            bitImage = null;
                                        }
                                        if (gphImage != null)
                                        {
                                            gphImage.Dispose();
                                            gphImage = null;
                                        }
                                        // Images at or below the error-copy size are copied
                                        // unchanged into the compress folder and stored from
                                        // there; larger ones end the save.
                                        if (longosFileSize <= errorSize)
                                        {
                                            File.Copy(srcImgfilePath, destFilepath, true);
                                            if (File.Exists(destFilepath))
                                            {
                                                filepath = destFilepath;
                                            }
                                        }
                                        else
                                        {
                                            // Ends the save: close the wait form, show the modal
                                            // dialog with the file name and source path, delete
                                            // the matched row and return 0, skipping the normal
                                            // close at the end.
                                            frmWaitShow.Close();
                                            frmMessage FrmErrorMessage = new frmMessage();
                                            FrmErrorMessage.label4_filename.Text = fileName;
                                            FrmErrorMessage.linkLabel1_filepath.Text = srcImgfilePath;
                                            FrmErrorMessage.ShowDialog();
                                            int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                                            return intResult;
                                        }
                                    }
                                }

                            }
                        }
                        catch
                        { }
                        #endregion

                        // Files that IsMaxFileWay selects go through DbManageFileMax, which
                        // receives an update setting the column to the empty binary 0x and a
                        // select of its textptr into @content; for the example these read update
                        // doc  set content=0x where id='A5' and select @content=textptr(content)
                        // from  doc  where id='A5'.
                        bool isMaxFile = CommFunctions.CommDefine.IsMaxFileWay(filepath);
                        if (isMaxFile == true)
                        {
                            DbManageFileMax fileMax = new DbManageFileMax();
                            string strInsert_Sql = " update " + strTableName + " set " + strFileKeyName + "=0x " + table_name1; //新增记录sql
                            string strUpdate_Sql = " select @content=textptr(" + strFileKeyName + ") from " + strTableName + " " + table_name1;
                            string strLocalFilePath = filepath; //本地文件路径
                            bool isShowUpDownDialog = true;//是否显示动画，true是显示，false是不显示
                            string taskTitle = "文件上传";//任务标题
                            string taskIconPath = Application.StartupPath + "\\Form.ico";//ico图片
                            // The icon is loaded from Form.ico in the startup folder; if that file
                            // is missing the constructor throws and the outer handler logs it and
                            // returns 0 without running the delete.
                            Icon taskIcon = new Icon(taskIconPath);
                            string taskContent = "文件上传中...";//显示的内容
                            bool bolResult = fileMax.WriteFileToDB(strInsert_Sql, strUpdate_Sql, strTableName, strFileKeyName,
                                                             strLocalFilePath, isShowUpDownDialog, taskTitle, taskIcon, taskContent);
                            // Only a true result from the large-file writer counts as success;
                            // false deletes the matched row.
                            if (bolResult == true)
                            {
                                intResult = 1;
                            }
                            else
                            {
                                intResult = 0;
                                int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                            }

                        }
                        else
                        {
                            // Other files are read whole into memory and bound as one parameter of
                            // the caller's update statement.
                            FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                            byte[] bfile = new byte[fs.Length];
                            fs.Read(bfile, 0, (int)fs.Length);
                            fs.Close();

                            SqlConnection DBConnOnline = dbControl.CreateConnection();
                            DBConnOnline.Open();

                            SqlCommand objCommand = new SqlCommand();
                            objCommand.CommandType = CommandType.Text;
                            objCommand.CommandText = strSQL;
                            objCommand.Connection = DBConnOnline;
                            // If ConnectionTimeout is under 10 the value is negative, SqlCommand
                            // rejects it with an exception, and the outer handler logs it.
                            objCommand.CommandTimeout = DBConnOnline.ConnectionTimeout - 10;//一定要减10 防止窗体超时的两个小时后超时。

                            // The parameter is named by strFileKeyParam, which must match the
                            // placeholder in the update; its size is the byte count and its value
                            // is the whole array.
                            SqlParameter objParam = new SqlParameter(strFileKeyParam, DataType, bfile.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, bfile);
                            objCommand.Parameters.Add(objParam);

                            // The affected row count; 0 means the where clause matched nothing,
                            // which also runs the delete.
                            intResult = objCommand.ExecuteNonQuery();

                            DBConnOnline.Close();
                            DBConnOnline.Dispose();
                            if (intResult <= 0)
                            {
                                int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                            }
                        }
                    }
                }
                else
                {
                    #region 图片压缩
                    // Same compression steps as in the FTP-failure branch, reached directly when
                    // FTP is off.
                    try
                    {
                        //验证图片
                        bool isImgFile = CommFunctions.CommDefine.isImageFile(filepath);
                        if (isImgFile)
                        {
                            int imgSize = CommFunctions.CommDefine.StartImageCompressSize();
                            int errorSize = CommFunctions.CommDefine.ImageErrorCopySize();
                            bool isImgCompress = CommFunctions.CommDefine.ImageCompress();
                            bool bolImgCompress = false;
                            System.IO.FileInfo fihImgmeInfo = new FileInfo(filepath);
                            long longosFileSize = fihImgmeInfo.Length;
                            if ((longosFileSize > imgSize) && isImgCompress)
                            {
                                bolImgCompress = true;
                            }

                            if (bolImgCompress)
                            {
                                string srcImgfilePath = filepath;
                                CommFunctions.UpDownloadFile upDwonobj = new CommFunctions.UpDownloadFile();
                                string fileName = upDwonobj.GetFileName(srcImgfilePath);
                                string strImgcompressFileFolder = Path.Combine(Application.StartupPath, "ImageCompress");
                                if (!Directory.Exists(strImgcompressFileFolder))
                                {
                                    Directory.CreateDirectory(strImgcompressFileFolder);
                                }

                                string destFilepath = Path.Combine(strImgcompressFileFolder, fileName);

                                Bitmap bitImage = null;
                                Graphics gphImage = null;
                                try
                                {
                                    bitImage = new Bitmap(srcImgfilePath, false);
                                    gphImage = Graphics.FromImage(bitImage);
                                    float horizontalResolution = bitImage.HorizontalResolution;
                                    float verticalResolution = bitImage.VerticalResolution;
                                    bitImage.SetResolution(horizontalResolution, verticalResolution);
                                    gphImage.DrawImage(bitImage, 0, 0);
                                    bitImage.Save(destFilepath);
                                    gphImage.Dispose();
                                    bitImage.Dispose();
                                    gphImage = null;
                                    bitImage = null;
                                    GC.Collect();
                                    if (File.Exists(destFilepath))
                                    {
                                        filepath = destFilepath;
                                    }


                                }
                                catch
                                {
                                    if (bitImage != null)
                                    {
                                        bitImage.Dispose();
                                        bitImage = null;
                                    }
                                    if (gphImage != null)
                                    {
                                        gphImage.Dispose();
                                        gphImage = null;
                                    }
                                    if (longosFileSize <= errorSize)
                                    {
                                        File.Copy(srcImgfilePath, destFilepath, true);
                                        if (File.Exists(destFilepath))
                                        {
                                            filepath = destFilepath;
                                        }
                                    }
                                    else
                                    {
                                        frmWaitShow.Close();
                                        frmMessage FrmErrorMessage = new frmMessage();
                                        FrmErrorMessage.label4_filename.Text = fileName;
                                        FrmErrorMessage.linkLabel1_filepath.Text = srcImgfilePath;
                                        FrmErrorMessage.ShowDialog();
                                        int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                                        return intResult;
                                    }

                                }
                            }

                        }
                    }
                    catch
                    { }

                    #endregion

                    // Same large-file and parameter paths as above; with FTP off nothing is
                    // written outside the database.
                    bool isMaxFile = CommFunctions.CommDefine.IsMaxFileWay(filepath);
                    if (isMaxFile == true)
                    {
                        DbManageFileMax fileMax = new DbManageFileMax();
                        string strInsert_Sql = " update " + strTableName + " set " + strFileKeyName + "=0x " + table_name1; //新增记录sql
                        string strUpdate_Sql = " select @content=textptr(" + strFileKeyName + ") from " + strTableName + " " + table_name1;
                        string strLocalFilePath = filepath; //本地文件路径
                        bool isShowUpDownDialog = true;//是否显示动画，true是显示，false是不显示
                        string taskTitle = "文件上传";//任务标题
                        string taskIconPath = Application.StartupPath + "\\Form.ico";//ico图片
                        Icon taskIcon = new Icon(taskIconPath);
                        string taskContent = "文件上传中...";//显示的内容
                        bool bolResult = fileMax.WriteFileToDB(strInsert_Sql, strUpdate_Sql, strTableName, strFileKeyName,
                                                         strLocalFilePath, isShowUpDownDialog, taskTitle, taskIcon, taskContent);
                        if (bolResult == true)
                        {
                            intResult = 1;
                        }
                        else
                        {
                            intResult = 0;
                            int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                        }

                    }
                    else
                    {
                        // Whole file in memory, bound as the caller's parameter exactly as in the
                        // FTP-failure branch.
                        FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                        byte[] bfile = new byte[fs.Length];
                        fs.Read(bfile, 0, (int)fs.Length);
                        fs.Close();

                        SqlConnection DBConnOnline = dbControl.CreateConnection();
                        DBConnOnline.Open();

                        SqlCommand objCommand = new SqlCommand();
                        objCommand.CommandType = CommandType.Text;
                        objCommand.CommandText = strSQL;
                        objCommand.Connection = DBConnOnline;
                        objCommand.CommandTimeout = DBConnOnline.ConnectionTimeout - 10;//一定要减10 防止窗体超时的两个小时后超时。

                        SqlParameter objParam = new SqlParameter(strFileKeyParam, DataType, bfile.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, bfile);
                        objCommand.Parameters.Add(objParam);

                        // Row count from the update; 0 or less runs the delete below.
                        intResult = objCommand.ExecuteNonQuery();

                        DBConnOnline.Close();
                        DBConnOnline.Dispose();
                        if (intResult <= 0)
                        {
                            int deleteCount = dbControl.ExcuteSuccess(strSQL3);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception lands here: the message and the lowercased SQL are appended to the
                // log file, no delete runs, and intResult keeps the value it had reached.
                CommFunctions.OperatorFile operatorFile = new CommFunctions.OperatorFile();
                operatorFile.WriteLogFile("时间:" + CommFunctions.MyTimer.GetSystemDateTimeNow() + ",DbManageFile.SaveFileToDB.异常：" + ex.Message + ", SQL语句：" + strSQL);
            }

            //**20131207  关闭等待界面
            frmWaitShow.Close();
            // 0 for failure, 1 for FTP or large-file success, otherwise the row count from the
            // update.
            return intResult;

        }

        /// <summary>
        /// 保存二进制类型，如图片，文件等
        /// </summary>
        /// <param name="strSQL">带参数的文件更新语句</param>
        /// <param name="strFileKeyParam">写文件的字段名（需要在update语句中）</param>
        /// <param name="bfile">二进制文件</param>
        /// <returns>0表示更新失败，否则成功（>0)</returns>
        public int SaveBinaryToDB(SqlDbType DataType, string strSQL, string strFileKeyParam, byte[] bfile)
        {
            // Same parameter path as SaveFileToDB for bytes already in memory, with no FTP,
            // compression or delete on failure; any exception, including a null array, is
            // swallowed and gives 0.
            int intResult = 0;
            try
            {
                DbObjectSql dbControl = new DbObjectSql();

                SqlConnection DBConnOnline = dbControl.CreateConnection();
                DBConnOnline.Open();

                SqlCommand objCommand = new SqlCommand();
                objCommand.CommandType = CommandType.Text;
                objCommand.CommandText = strSQL;
                objCommand.Connection = DBConnOnline;
                objCommand.CommandTimeout = DBConnOnline.ConnectionTimeout - 10;//一定要减10 防止窗体超时的两个小时后超时。

                SqlParameter objParam = new SqlParameter(strFileKeyParam, DataType, bfile.Length, ParameterDirection.Input, false, 0, 0, null, DataRowVersion.Current, bfile);
                objCommand.Parameters.Add(objParam);

                // The row count from the update is the return value.
                intResult = objCommand.ExecuteNonQuery();

                DBConnOnline.Close();
                DBConnOnline.Dispose();
            }
            catch { }
            return intResult;
        }


        /// <summary>
        /// 从FTP上下载数据保存到本地
        /// </summary>
        /// <param name="SQLFile">读业务SQL语句文件</param>
        /// <param name="SQLFileName">读附件名称SQL语句文件</param>
        /// <param name="strFileKey">需要保存的文件字段名称</param>
        /// <param name="strFileNameKey">需要保存的附件名称字段</param>
        /// <param name="strFileFolder">文件保存到指定的文件夹</param>
        /// <returns>返回本地文件，没有为空串</returns>
        public string ReadFileFromDB(string SQLFile, string SQLFileName, string strFileKey, string strFileNameKey, string strFileFolder)
        {
            // Stays empty until the target path is known; an exception before that returns an
            // empty string, afterwards the path is returned even if nothing was written to it.
            string strtempfile = "";
            SqlDataReader objReader = null;
            SqlDataReader objReader2 = null;
            try
            {
                DbObjectSql dbControl = new DbObjectSql();
                string strFileName = "";
                SqlConnection DBConnOnline = dbControl.CreateConnection();
                DBConnOnline.Open();

                SqlCommand objCommand = new SqlCommand();
                objCommand.CommandType = CommandType.Text;
                objCommand.CommandText = SQLFileName;
                objCommand.Connection = DBConnOnline;
                objCommand.CommandTimeout = DBConnOnline.ConnectionTimeout - 10;//一定要减10 防止窗体超时的两个小时后超时。

                objReader = objCommand.ExecuteReader();
                // If the name query returns several rows the last one wins; no rows or a blank
                // value fall back to tempfile.
                while (objReader.Read())
                {
                    strFileName = objReader[strFileNameKey].ToString();
                }
                objReader.Close();
                objReader.Dispose();

                if (strFileName.Trim() == "")
                {
                    strFileName = "tempfile";
                }

                if (strFileFolder != "")
                {
                    // strFileFolder is taken relative to the startup folder and created if absent;
                    // an empty value puts the file directly in the startup folder.
                    string strTempFolder = Application.StartupPath + "\\" + strFileFolder;

                    if (!Directory.Exists(strTempFolder))
                    {
                        Directory.CreateDirectory(strTempFolder);
                    }
                    // CombineInFolder throws for names that resolve outside the folder, which ends
                    // the method with an empty result.
                    strtempfile = CombineInFolder(strTempFolder, strFileName);
                }
                else
                {
                    strtempfile = CombineInFolder(Application.StartupPath, strFileName);
                }

                // An earlier copy is removed first, so a failed read leaves no file at the
                // returned path.
                if (File.Exists(strtempfile)) { File.Delete(strtempfile); }



                //是否启动FTP
                bool isFtp = CommFunctions.CommDefine.GetFtpWay();
                //ftp下载
                if (isFtp == true)
                {

                    // The select is parsed as in SaveFileToDB: keyword part lowercased, where
                    // clause from the last 'where', table name between the first 'from' and the
                    // first 'where'. select content from Doc where id='A5' gives table ' doc '
                    // and, for file name report.docx, remote path doc/'A5'-report.docx.
                    string sqltext = SQLFile;
                    //表名
                    string table_name1 = SQLFile.Substring(0, SQLFile.LastIndexOf("="));
                    string table_name2 = SQLFile.Substring(SQLFile.LastIndexOf("="));
                    SQLFile = table_name1.ToLower() + table_name2;

                    string table_name = SQLFile.Substring(SQLFile.LastIndexOf("where"));
                    int idx = SQLFile.IndexOf("from") + 4;
                    string strSQL1 = SQLFile.Substring(idx);
                    int idx2 = strSQL1.IndexOf("where");
                    string tablename_by_line = strSQL1.Substring(0, idx2);

                    string table_id = table_name.Replace("where", "").Split('=')[1].Trim();
                    CommFunctions.FTPClient ftpobj = new CommFunctions.FTPClient();

                    string strDownloadMessage = "";
                    // The connection opened for the name query stays open during the download and
                    // is closed in either branch below.
                    bool result = ftpobj.Download(strtempfile, tablename_by_line.Trim() + "/" + table_id + "-" + strFileName, out strDownloadMessage);
                    //ftp内没有该文件
                    if (result == false)
                    {
                        // Not found on FTP: read from the database instead, either through
                        // DbManageFileMax, which gets the select as passed in plus a datalength
                        // query and a textptr query, or by reading the column directly.
                        bool isMaxFile = CommFunctions.CommDefine.IsMaxFileWay();
                        if (isMaxFile == true)
                        {
                            DBConnOnline.Close();//先关闭连接
                            DBConnOnline.Dispose();
                            DbManageFileMax fileMax = new DbManageFileMax();
                            string key_name = strFileKey;
                            string strLength_Sql = "select isnull(datalength(" + key_name + "),0) from " + tablename_by_line + " " + table_name;//查询数据长度 
                            string strFileRead_Sql = "select @content=textptr(" + key_name + ") from " + tablename_by_line + " " + table_name;//查询图像数据的指针 
                            string strLocalFilePath = strtempfile; //本地文件路径
                            bool isShowUpDownDialog = true;//是否显示动画，true是显示，false是不显示
                            string taskTitle = "文件读取";
                            string taskIconPath = Application.StartupPath + "\\Form.ico";//ico图片
                            Icon taskIcon = new Icon(taskIconPath);
                            string taskContent = "文件读取中...";//显示的内容
                            // A false result only shows a message; the path is still returned and
                            // the FTP upload below is still attempted.
                            bool isSuccess = fileMax.ReadFileFromDB(sqltext, strLength_Sql, strFileRead_Sql, tablename_by_line, key_name,
                                                   strLocalFilePath, isShowUpDownDialog, taskTitle, taskIcon, taskContent);
                            if (!isSuccess)
                            {
                                MessageBox.Show("文件读取失败！");
                            }
                        }
                        else
                        {
                            // Only the first row and column 0 are read. If the select returns no
                            // row, GetBytes throws, the handler swallows it and the returned path
                            // names no file.
                            objCommand.CommandText = SQLFile;
                            objReader2 = objCommand.ExecuteReader();
                            objReader2.Read();

                            // GetBytes with a null buffer returns the field length, which sizes
                            // the array for the second call that copies the bytes.
                            byte[] ftpbfile = new byte[Convert.ToInt32(objReader2.GetBytes(0, 0, null, 0, Int32.MaxValue))];
                            objReader2.GetBytes(0, 0, ftpbfile, 0, ftpbfile.Length);

                            objReader2.Close();
                            objReader2.Dispose();

                            DBConnOnline.Close();//先关闭连接
                            DBConnOnline.Dispose();//内存不足异常补丁


                            // FileMode.Create creates the file or truncates an existing one.
                            using (FileStream fsd1 = new FileStream(strtempfile, FileMode.Create))
                            {
                                fsd1.Write(ftpbfile, 0, ftpbfile.Length);
                            }
                        }

                        // The file just read from the database is uploaded to FTP under the same
                        // table folder and id; the result is not checked and does not change the
                        // return value.
                        bool isUpload = ftpobj.Upload(strtempfile, tablename_by_line.Trim() + "/", table_id);
                    }
                    else
                    {
                        // Download succeeded, so only the connection needs closing.
                        DBConnOnline.Close();
                        DBConnOnline.Dispose();
                    }


                }
                else
                {
                    // With FTP off the same two database read paths run with no FTP step; the
                    // statement parsing serves only the large-file reader.
                    bool isMaxFile = CommFunctions.CommDefine.IsMaxFileWay();
                    if (isMaxFile == true)
                    {
                        DBConnOnline.Close();//先关闭连接
                        DBConnOnline.Dispose();
                        DbManageFileMax fileMax = new DbManageFileMax();
                        string sqltext = SQLFile;
                        //表名
                        string table_name1 = SQLFile.Substring(0, SQLFile.LastIndexOf("="));
                        string table_name2 = SQLFile.Substring(SQLFile.LastIndexOf("="));
                        SQLFile = table_name1.ToLower() + table_name2;

                        string table_name = SQLFile.Substring(SQLFile.LastIndexOf("where"));
                        int idx = SQLFile.IndexOf("from") + 4;
                        string strSQL1 = SQLFile.Substring(idx);
                        int idx2 = strSQL1.IndexOf("where");
                        string tablename_by_line = strSQL1.Substring(0, idx2);
                        string key_name = strFileKey;
                        string strLength_Sql = "select isnull(datalength(" + key_name + "),0) from " + tablename_by_line + " " + table_name;//查询数据长度 
                        string strFileRead_Sql = "select @content=textptr(" + key_name + ") from " + tablename_by_line + " " + table_name;//查询图像数据的指针 
                        string strLocalFilePath = strtempfile; //本地文件路径
                        bool isShowUpDownDialog = true;//是否显示动画，true是显示，false是不显示
                        string taskTitle = "文件读取";
                        string taskIconPath = Application.StartupPath + "\\Form.ico";//ico图片
                        Icon taskIcon = new Icon(taskIconPath);
                        string taskContent = "文件读取中...";//显示的内容
                        bool isSuccess = fileMax.ReadFileFromDB(sqltext, strLength_Sql, strFileRead_Sql, tablename_by_line, key_name,
                                               strLocalFilePath, isShowUpDownDialog, taskTitle, taskIcon, taskContent);
                        if (!isSuccess)
                        {
                            MessageBox.Show("文件读取失败！");
                        }
                    }
                    else
                    {
                        objCommand.CommandText = SQLFile;
                        objReader2 = objCommand.ExecuteReader();
                        objReader2.Read();

                        byte[] ftpbfile = new byte[Convert.ToInt32(objReader2.GetBytes(0, 0, null, 0, Int32.MaxValue))];
                        objReader2.GetBytes(0, 0, ftpbfile, 0, ftpbfile.Length);

                        objReader2.Close();
                        objReader2.Dispose();


                        DBConnOnline.Close();//先关闭连接
                        DBConnOnline.Dispose();

                        using (FileStream fsd1 = new FileStream(strtempfile, FileMode.Create))
                        {
                            fsd1.Write(ftpbfile, 0, ftpbfile.Length);
                        }
                    }

                }
            }
            catch { }
            return strtempfile;
        }


        /// <summary>
        /// 从数据库里读出文件保存到本地
        /// </summary>
        /// <param name="SQLFile">读业务SQL语句文件</param>
        /// <param name="SQLFileName">读附件名称SQL语句文件</param>
        /// <param name="strFileKey">需要保存的文件字段名称</param>
        /// <param name="strFileNameKey">需要保存的附件名称字段</param>
        /// <param name="strFileFolder">文件保存到指定的文件夹</param>
        /// <param name="AutoCreateFolder">是否自动创建目录，是取系统目录，否取传参目录全名</param>
        /// <returns>返回本地文件，没有为空串</returns>
        public string ReadFileFromDB(string SQLFile, string SQLFileName, string strFileKey, string strFileNameKey, string strFileFolder, bool AutoCreateFolder)
        {
            // Same flow as the five-argument overload, without FTP and with a choice of folder
            // base.
            string strtempfile = "";
            SqlDataReader objReader = null;
            SqlDataReader objReader2 = null;
            try
            {
                DbObjectSql dbControl = new DbObjectSql();
                string strFileName = "";
                SqlConnection DBConnOnline = dbControl.CreateConnection();
                DBConnOnline.Open();

                SqlCommand objCommand = new SqlCommand();
                objCommand.CommandType = CommandType.Text;
                objCommand.CommandText = SQLFileName;
                objCommand.Connection = DBConnOnline;
                objCommand.CommandTimeout = DBConnOnline.ConnectionTimeout - 10;//一定要减10 防止窗体超时的两个小时后超时。

                objReader = objCommand.ExecuteReader();
                while (objReader.Read())
                {
                    strFileName = objReader[strFileNameKey].ToString();
                }
                objReader.Close();
                objReader.Dispose();

                if (strFileName.Trim() == "")
                {
                    strFileName = "tempfile";
                }

                if (strFileFolder != "")
                {
                    string strTempFolder = "";
                    // True treats strFileFolder as relative to the startup folder; false uses it
                    // as given, resolved against the current directory if it is not rooted. Either
                    // way the folder is created when missing.
                    if (AutoCreateFolder)
                    {
                        strTempFolder = Application.StartupPath + "\\" + strFileFolder;
                    }
                    else
                    {
                        strTempFolder = strFileFolder;
                    }

                    if (!Directory.Exists(strTempFolder))
                    {
                        Directory.CreateDirectory(strTempFolder);
                    }
                    strtempfile = CombineInFolder(strTempFolder, strFileName);
                }
                else
                {
                    strtempfile = CombineInFolder(Application.StartupPath, strFileName);
                }

                if (File.Exists(strtempfile)) { File.Delete(strtempfile); }



                // Reads only from the database; this overload has no FTP lookup or upload.
                bool isMaxFile = CommFunctions.CommDefine.IsMaxFileWay();
                if (isMaxFile == true)
                {
                    DBConnOnline.Close();//先关闭连接
                    DBConnOnline.Dispose();
                    DbManageFileMax fileMax = new DbManageFileMax();
                    string sqltext = SQLFile;
                    //表名
                    string table_name1 = SQLFile.Substring(0, SQLFile.LastIndexOf("="));
                    string table_name2 = SQLFile.Substring(SQLFile.LastIndexOf("="));
                    SQLFile = table_name1.ToLower() + table_name2;

                    string table_name = SQLFile.Substring(SQLFile.LastIndexOf("where"));
                    int idx = SQLFile.IndexOf("from") + 4;
                    string strSQL1 = SQLFile.Substring(idx);
                    int idx2 = strSQL1.IndexOf("where");
                    string tablename_by_line = strSQL1.Substring(0, idx2);
                    string key_name = strFileKey;
                    string strLength_Sql = "select isnull(datalength(" + key_name + "),0) from " + tablename_by_line + " " + table_name;//查询数据长度 
                    string strFileRead_Sql = "select @content=textptr(" + key_name + ") from " + tablename_by_line + " " + table_name;//查询图像数据的指针 
                    string strLocalFilePath = strtempfile; //本地文件路径
                    bool isShowUpDownDialog = true;//是否显示动画，true是显示，false是不显示
                    string taskTitle = "文件读取";
                    string taskIconPath = Application.StartupPath + "\\Form.ico";//ico图片
                    Icon taskIcon = new Icon(taskIconPath);
                    string taskContent = "文件读取中...";//显示的内容
                    bool isSuccess = fileMax.ReadFileFromDB(sqltext, strLength_Sql, strFileRead_Sql, tablename_by_line, key_name,
                                           strLocalFilePath, isShowUpDownDialog, taskTitle, taskIcon, taskContent);
                    if (!isSuccess)
                    {
                        MessageBox.Show("文件读取失败！");
                    }
                }
                else
                {
                    // Column 0 of the first row is read; a missing row makes GetBytes throw and
                    // the path is returned with no file behind it.
                    objCommand.CommandText = SQLFile;
                    objReader2 = objCommand.ExecuteReader();
                    objReader2.Read();

                    byte[] ftpbfile = new byte[Convert.ToInt32(objReader2.GetBytes(0, 0, null, 0, Int32.MaxValue))];
                    objReader2.GetBytes(0, 0, ftpbfile, 0, ftpbfile.Length);

                    objReader2.Close();
                    objReader2.Dispose();


                    DBConnOnline.Close();//先关闭连接
                    DBConnOnline.Dispose();

                    using (FileStream fsd1 = new FileStream(strtempfile, FileMode.Create))
                    {
                        fsd1.Write(ftpbfile, 0, ftpbfile.Length);
                    }
                }

            }
            catch { }
            return strtempfile;
        }






        /// <summary>
        /// 从数据库里读出二进制数据保存到本地
        /// </summary>
        /// <param name="SQLFile">读业务SQL语句文件</param>
        /// <param name="strFileKey">需要保存的文件字段名称</param>
        /// <param name="strFileName">保存到本地的文件名</param>
        /// <param name="strFileFolder">文件保存到指定的文件夹</param>
        /// <returns>如果读取失败返回空串</returns>
        public string ReadFileFromDB(string SQLFile, string strFileKey, string strFileName, string strFileFolder)
        {
            // The caller supplies the local file name, so there is no name query; a name resolving
            // outside the folder makes CombineInFolder throw and the method returns an empty
            // string.
            string strtempfile = "";
            SqlDataReader objReader = null;
            try
            {
                DbObjectSql dbControl = new DbObjectSql();
                SqlConnection DBConnOnline = dbControl.CreateConnection();
                DBConnOnline.Open();

                SqlCommand objCommand = new SqlCommand();
                objCommand.CommandType = CommandType.Text;
                // CommandText is set only in the direct-read branch; the large-file branch closes
                // this connection without running a command on it.
                objCommand.Connection = DBConnOnline;
                objCommand.CommandTimeout = DBConnOnline.ConnectionTimeout - 10;//一定要减10 防止窗体超时的两个小时后超时。


                if (strFileFolder != "")
                {
                    string strTempFolder = Application.StartupPath + "\\" + strFileFolder;

                    if (!Directory.Exists(strTempFolder))
                    {
                        Directory.CreateDirectory(strTempFolder);
                    }
                    strtempfile = CombineInFolder(strTempFolder, strFileName);
                }
                else
                {
                    strtempfile = CombineInFolder(Application.StartupPath, strFileName);
                }

                if (File.Exists(strtempfile)) { File.Delete(strtempfile); }

                // Same two read paths as the other overloads, without FTP.
                bool isMaxFile = CommFunctions.CommDefine.IsMaxFileWay();
                if (isMaxFile == true)
                {
                    DBConnOnline.Close();//先关闭连接
                    DBConnOnline.Dispose();
                    DbManageFileMax fileMax = new DbManageFileMax();
                    string sqltext = SQLFile;
                    //表名
                    string table_name1 = SQLFile.Substring(0, SQLFile.LastIndexOf("="));
                    string table_name2 = SQLFile.Substring(SQLFile.LastIndexOf("="));
                    SQLFile = table_name1.ToLower() + table_name2;

                    string table_name = SQLFile.Substring(SQLFile.LastIndexOf("where"));
                    int idx = SQLFile.IndexOf("from") + 4;
                    string strSQL1 = SQLFile.Substring(idx);
                    int idx2 = strSQL1.IndexOf("where");
                    string tablename_by_line = strSQL1.Substring(0, idx2);
                    string key_name = strFileKey;
                    string strLength_Sql = "select isnull(datalength(" + key_name + "),0) from " + tablename_by_line + " " + table_name;//查询数据长度 
                    string strFileRead_Sql = "select @content=textptr(" + key_name + ") from " + tablename_by_line + " " + table_name;//查询图像数据的指针 
                    string strLocalFilePath = strtempfile; //本地文件路径
                    bool isShowUpDownDialog = true;//是否显示动画，true是显示，false是不显示
                    string taskTitle = "文件读取";
                    string taskIconPath = Application.StartupPath + "\\Form.ico";//ico图片
                    Icon taskIcon = new Icon(taskIconPath);
                    string taskContent = "文件读取中...";//显示的内容
                    bool isSuccess = fileMax.ReadFileFromDB(sqltext, strLength_Sql, strFileRead_Sql, tablename_by_line, key_name,
                                           strLocalFilePath, isShowUpDownDialog, taskTitle, taskIcon, taskContent);
                    if (!isSuccess)
                    {
                        MessageBox.Show("文件读取失败！");
                    }
                }
                else
                {
                    objCommand.CommandText = SQLFile;
                    objReader = objCommand.ExecuteReader();
                    objReader.Read();

                    // The null-buffer GetBytes call returns the field length; the second call
                    // fills the array sized from it.
                    byte[] ftpbfile = new byte[Convert.ToInt32(objReader.GetBytes(0, 0, null, 0, Int32.MaxValue))];
                    objReader.GetBytes(0, 0, ftpbfile, 0, ftpbfile.Length);

                    objReader.Close();
                    objReader.Dispose();

                    DBConnOnline.Close();//先关闭连接
                    DBConnOnline.Dispose();

                    using (FileStream fsd1 = new FileStream(strtempfile, FileMode.Create))
                    {
                        fsd1.Write(ftpbfile, 0, ftpbfile.Length);
                    }
                }

            }
            catch { }
            // The path is returned once it is set, whether or not a file was written.
            return strtempfile;
        }




        /// <summary>
        /// 读出文件并保存到本地再用Word打开
        /// </summary>
        /// <param name="SQLFile">读业务SQL语句文件</param>
        /// <param name="SQLFileName">读附件名称SQL语句文件</param>
        /// <param name="strFileKey">需要保存的文件字段名称</param>
        /// <param name="strFileNameKey">需要保存的附件名称字段</param>
        /// <param name="strFileFolder">文件保存到指定的文件夹</param>
        public void OpenWordFile(string SQLFile, string SQLFileName, string strFileKey, string strFileNameKey, string strFileFolder)
        {
            try
            {
                // Uses the five-argument read, so FTP is tried first when enabled; an empty result
                // or missing file shows the error box instead.
                string strtempfile = ReadFileFromDB(SQLFile, SQLFileName, strFileKey, strFileNameKey, strFileFolder);
                if (File.Exists(strtempfile))
                {
                    object filePath = strtempfile;
                    object Nothing = Missing.Value;

                    // Each call starts a separate Word instance and leaves it running and visible;
                    // any COM error is swallowed.
                    Word.Application app = new Word.Application();
                    // Documents.Add uses the file as a template, so Word shows a new unsaved
                    // document based on it rather than the file itself; OpenWordFile2 opens the
                    // file directly.
                    Word.Document document = app.Documents.Add(ref filePath, ref Nothing, ref Nothing, ref Nothing);
                    app.Visible = true;
                    document.Activate();

                }
                else
                {
                    MessageBox.Show("读取文件失败！",
                                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch { }
        }

        /// <summary>
        /// 读出文件并保存到本地再用Word打开
        /// </summary>
        /// <param name="SQLFile">读业务SQL语句文件</param>
        /// <param name="SQLFileName">读附件名称SQL语句文件</param>
        /// <param name="strFileKey">需要保存的文件字段名称</param>
        /// <param name="strFileNameKey">需要保存的附件名称字段</param>
        /// <param name="strFileFolder">文件保存到指定的文件夹</param>
        public void OpenWordFile2(string SQLFile, string SQLFileName, string strFileKey, string strFileNameKey, string strFileFolder)
        {
            try
            {
                string strtempfile = ReadFileFromDB(SQLFile, SQLFileName, strFileKey, strFileNameKey, strFileFolder);
                if (File.Exists(strtempfile))
                {
                    object filePath = strtempfile;
                    object Nothing = Missing.Value;

                    Word.Application app = new Word.Application();
                    // Documents.Open with every optional argument missing opens the saved file
                    // itself, so saving in Word writes to that local copy, not to the database.
                    Word.Document document = app.Documents.Open(ref filePath, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                                                ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                                                ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                                                ref Nothing);
                    app.Visible = true;
                    document.Activate();

                }
                else
                {
                    MessageBox.Show("读取文件失败！",
                                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch { }
        }

        /// <summary>
        /// 用Word打开本地文件
        /// </summary>
        /// <param name="filepath">本地文件，带路径的文件名</param>
        public void OpenWordFile3(string filepath)
        {
            try
            {
                // Opens an existing local file directly with no database read; a missing path
                // shows the error box.
                if (File.Exists(filepath))
                {
                    object filePath = filepath;
                    object Nothing = Missing.Value;

                    Word.Application app = new Word.Application();
                    Word.Document document = app.Documents.Open(ref filePath, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                                                ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                                                ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                                                ref Nothing);
                    app.Visible = true;
                    document.Activate();

                }
                else
                {
                    MessageBox.Show("读取文件失败！",
                                "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch { }
        }

        /// <summary>
        /// 打开图片文件
        /// </summary>
        /// <param name="filepath">图片文件，带路径的文件名</param>
        public void OpenPicture(string filepath)
        {
            // A missing file does nothing and shows no message, unlike the Word methods; with no
            // try block here, a failure to start the program reaches the caller.
            if (File.Exists(filepath))
            {
                Process proc = new Process();
                string targetDir = filepath;
                // With UseShellExecute the file itself is the target, so the shell starts the
                // program associated with its extension and passes it the Arguments string.
                proc.StartInfo.FileName = targetDir;
                proc.StartInfo.Arguments = @"rundll32.exe C:\WINDOWS\system32\shimgvw.dll,ImageView_Fullscreen";
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; //**20120619**控制台窗口隐藏
                proc.Start();
                // Close releases this object's handle to the process without ending the started
                // program.
                proc.Close();
            }

        }


    }
}
