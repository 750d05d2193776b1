/*
 * Wraps SQL Server access for one configured database: the constructor reads connection settings
 * from an INI file, passes most of them through Encrypt.DesBase64Decrypt and builds a connection
 * string, and each public method then opens its own connection from it. ExcuteSuccess and
 * IndertData run caller-supplied SQL text, then look for delete, update or insert keywords in the
 * lowercased statement to write an audit row into tb_loginoprations. ExcuteDataSet and
 * ExcuteReader run queries without that logging. Errors are written to the console rather than
 * thrown, so callers get 0, an empty DataSet or null instead of an exception.
 */
using System;
using System.Data.SqlClient;
using KeyAndReg;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace Update
{
    public class DbObjectSql
    {
        /// <summary>
        /// Write-only; the constructor sets it from the UserId key, and it is the login id stored
        /// with every audit row.
        /// </summary>
        public string LoginUserid { set { loginuserid = value; } }

        /// <summary>
        /// Stays empty when the INI file is missing, so audit rows then carry an empty login id.
        /// </summary>
        private string loginuserid = "";

        //获取配置文件
        private StringBuilder ServerIP = new StringBuilder(50);
        /// <summary>
        /// Each builder's Capacity is passed as the buffer size when reading its INI key, so a
        /// value is limited to the 50-character buffer.
        /// </summary>
        private StringBuilder uid = new StringBuilder(50);
        private StringBuilder pwd = new StringBuilder(50);
        private StringBuilder database = new StringBuilder(50);
        private StringBuilder Timeout = new StringBuilder(50);
        private StringBuilder UserId = new StringBuilder(50);
        /// <summary>
        /// Both sqlcon and sqlcmd are replaced by every public call, so they only ever describe the
        /// most recent call on this instance.
        /// </summary>
        private SqlConnection sqlcon;
        private SqlCommand sqlcmd;
        /// <summary>
        /// Assigned only in the constructor; it stays null when the INI file does not exist, and
        /// opening a connection later then fails.
        /// </summary>
        public readonly string strcon;

        public DbObjectSql()
        {
            // Each key is read from a section of the same name, with the given default used when
            // the key is absent.
            if (System.IO.File.Exists(CommDefine.INIFILEPATH))
            {
                OperatorIniFile.GetPrivateProfileString("UserId", "UserId", "admin", UserId, UserId.Capacity, CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("ServerIP", "ServerIP", "(local)", ServerIP, ServerIP.Capacity, CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("uid", "uid", "dbuser", uid, uid.Capacity, CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("pwd", "pwd", "dbuser", pwd, pwd.Capacity, CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("database", "database", "danbaodata_new71", database, database.Capacity, CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("Timeout", "Timeout", "60000", Timeout, Timeout.Capacity, CommDefine.INIFILEPATH);
                // Server, user, password and database are decrypted before use, but Timeout is
                // inserted as read and becomes ConnectionTimeout, in seconds; the default 60000
                // gives 60000.
                strcon = "data source=" + Encrypt.DesBase64Decrypt(ServerIP.ToString()) + ";uid=" + Encrypt.DesBase64Decrypt(uid.ToString()) + ";pwd='" + Encrypt.DesBase64Decrypt(pwd.ToString()) + "';database=" + Encrypt.DesBase64Decrypt(database.ToString()) + ";Connection Timeout=" + Timeout.ToString();
                LoginUserid = UserId.ToString();
            }
            else
            {
                Console.WriteLine("系统错误：读取配置文件失败，配置文件不存在！");
            }
        }
        /// <summary>
        /// 由字符串返回数据库连接对象
        /// </summary>
        /// <returns></returns>
        public SqlConnection CreateConnection()
        {
            // A new, unopened connection per call; the caller owns opening and disposing it.
            return new SqlConnection(strcon);
        }

        /// <summary>
        /// 设置日志记录参数
        /// </summary>
        private void SetLogParameters(string oprtype, string sqlname, string sqlvalue)
        {
            // The log insert reuses the caller's command object, so the four placeholders are
            // bound fresh on it before execution.
            sqlcmd.Parameters.Clear();
            sqlcmd.Parameters.AddWithValue("@loginid", loginuserid);
            sqlcmd.Parameters.AddWithValue("@opratetype", oprtype);
            sqlcmd.Parameters.AddWithValue("@optbname", sqlname);
            sqlcmd.Parameters.AddWithValue("@oprations", sqlvalue);
        }

        /// <summary>
        /// 增删改除
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public int ExcuteSuccess(string strSQL)
        {
            // Returns the affected-row count from the main statement, or 0 when it throws; a
            // failure in the audit step does not change it.
            int tep = 0;
            try
            {
                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandText = strSQL;
                sqlcmd.Connection = sqlcon;
                // A configured Timeout of 60 yields a 50-second command timeout; the Timeout value
                // must be at least 10 for this to be valid.
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                tep = sqlcmd.ExecuteNonQuery();
                // Lowercased only after execution, so the database gets the original text while
                // keyword matching and the logged values are lowercase.
                strSQL = strSQL.ToLower();
                //入口
                //添加日志记录
                try
                {
                    string oprtype = "";
                    string sqlname = "";
                    string sqlvalue = "";
                    int biao;
                    string fuzifuchuan;
                    int shu;
                    string shuzifuchuan;

                    //插入处理
                    if (strSQL.Contains("delete") && strSQL.Contains("from") && strSQL.Contains("where"))
                    {
                        // For "delete from tb_a where id='5'" the table is " tb_a " (the untrimmed
                        // text between from and where) and the value is " id=5", the text after
                        // where with quotes removed.
                        oprtype = "删除";
                        biao = strSQL.IndexOf("from") + 4;
                        fuzifuchuan = strSQL.Substring(biao);
                        shu = fuzifuchuan.IndexOf("where");
                        sqlname = fuzifuchuan.Substring(0, shu);
                        shu = strSQL.IndexOf("where") + 5;
                        sqlvalue = strSQL.Substring(shu);
                        sqlvalue = sqlvalue.Replace("'", "");
                        shuzifuchuan = "insert into tb_loginoprations(loginid,opratetype,optbname,oprations) values(@loginid,@opratetype,@optbname,@oprations)";
                        // The audit row is inserted on the same still-open connection and command
                        // as the main statement.
                        sqlcmd.CommandText = shuzifuchuan;
                        SetLogParameters(oprtype, sqlname, sqlvalue);
                        sqlcmd.ExecuteNonQuery();
                    }
                    else if (strSQL.Contains("update") && strSQL.Contains("set") && strSQL.Contains("where"))
                    {
                        // For "update tb_a set x=1 where id=2" the table is the text between
                        // update and set, " tb_a ", and the value is " id=2".
                        oprtype = "修改";
                        biao = strSQL.IndexOf("update") + 6;
                        fuzifuchuan = strSQL.Substring(biao);
                        shu = fuzifuchuan.IndexOf("set");
                        sqlname = fuzifuchuan.Substring(0, shu);
                        // Updates and inserts on tb_logininfo are not logged; deletes from it are.
                        if (sqlname.Trim() != "tb_logininfo")
                        {
                            shu = strSQL.IndexOf("where") + 5;
                            sqlvalue = strSQL.Substring(shu);
                            sqlvalue = sqlvalue.Replace("'", "");
                            shuzifuchuan = "insert into tb_loginoprations(loginid,opratetype,optbname,oprations) values(@loginid,@opratetype,@optbname,@oprations)";
                            sqlcmd.CommandText = shuzifuchuan;
                            SetLogParameters(oprtype, sqlname, sqlvalue);
                            sqlcmd.ExecuteNonQuery();
                        }
                    }
                    else if (strSQL.Contains("insert") && strSQL.Contains("into") && strSQL.Contains("values"))
                    {
                        // For "insert into tb_a(n,m) values('bob',3)" the table is " tb_a" and
                        // only the first value is logged: the text after "values(" up to the first
                        // comma, "bob" once quotes are removed.
                        oprtype = "添加";
                        biao = strSQL.IndexOf("into") + 4;
                        fuzifuchuan = strSQL.Substring(biao);
                        shu = fuzifuchuan.IndexOf("(");
                        sqlname = fuzifuchuan.Substring(0, shu);
                        if (sqlname.Trim() != "tb_logininfo")
                        {
                            biao = strSQL.IndexOf("values(") + 7;
                            fuzifuchuan = strSQL.Substring(biao);
                            if (fuzifuchuan.Contains(","))
                            {
                                shu = fuzifuchuan.IndexOf(",");
                            }
                            else
                            {
                                // With a single value and no comma, the value ends at the closing
                                // parenthesis.
                                shu = fuzifuchuan.IndexOf(")");
                            }
                            sqlvalue = fuzifuchuan.Substring(0, shu);
                            sqlvalue = sqlvalue.Replace("'", "");
                            shuzifuchuan = "insert into tb_loginoprations(loginid,opratetype,optbname,oprations) values(@loginid,@opratetype,@optbname,@oprations)";
                            sqlcmd.CommandText = shuzifuchuan;
                            SetLogParameters(oprtype, sqlname, sqlvalue);
                            sqlcmd.ExecuteNonQuery();
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception Ex)
            {
                // Execution errors are only printed; the method still returns tep, which is 0 if
                // ExecuteNonQuery did not complete.
                Console.WriteLine(Ex.Message);
            }
            finally
            {
                // Runs even on failure, so the connection is released whether or not the statement
                // or its logging succeeded.
                sqlcon.Close();
                sqlcon.Dispose();
            }
            return tep;

        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public int IndertData(string strSQL)
        {
            // Returns the identity generated by the insert, or 0 on any failure.
            int tep = 0;
            try
            {
                // The appended SELECT runs in the same batch, so its single row reports the
                // identity value produced by the caller's insert.
                strSQL += " select @@IDENTITY AS 'newid' ";
                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandText = strSQL;
                sqlcmd.Connection = sqlcon;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                dr.Read();
                // If the insert produced no identity, newid is DBNull, Convert.ToInt32 throws, and
                // the outer catch leaves tep at 0.
                tep = Convert.ToInt32(dr["newid"]);
                // The reader must be closed before the same connection runs the audit insert,
                // since the connection is still occupied while the reader is open.
                dr.Close();
                // From here on the audit logic matches ExcuteSuccess, applied to the statement
                // including the appended SELECT.
                strSQL = strSQL.ToLower();
                //入口
                //添加日志记录
                try
                {
                    string oprtype = "";
                    string sqlname = "";
                    string sqlvalue = "";
                    int biao;
                    string fuzifuchuan;
                    int shu;
                    string shuzifuchuan;

                    //插入处理
                    if (strSQL.Contains("delete") && strSQL.Contains("from") && strSQL.Contains("where"))
                    {
                        oprtype = "删除";
                        biao = strSQL.IndexOf("from") + 4;
                        fuzifuchuan = strSQL.Substring(biao);
                        shu = fuzifuchuan.IndexOf("where");
                        sqlname = fuzifuchuan.Substring(0, shu);
                        shu = strSQL.IndexOf("where") + 5;
                        sqlvalue = strSQL.Substring(shu);
                        sqlvalue = sqlvalue.Replace("'", "");
                        shuzifuchuan = "insert into tb_loginoprations(loginid,opratetype,optbname,oprations) values(@loginid,@opratetype,@optbname,@oprations)";
                        sqlcmd.CommandText = shuzifuchuan;
                        SetLogParameters(oprtype, sqlname, sqlvalue);
                        sqlcmd.ExecuteNonQuery();
                    }
                    else if (strSQL.Contains("update") && strSQL.Contains("set") && strSQL.Contains("where"))
                    {
                        oprtype = "修改";
                        biao = strSQL.IndexOf("update") + 6;
                        fuzifuchuan = strSQL.Substring(biao);
                        shu = fuzifuchuan.IndexOf("set");
                        sqlname = fuzifuchuan.Substring(0, shu);
                        if (sqlname.Trim() != "tb_logininfo")
                        {
                            shu = strSQL.IndexOf("where") + 5;
                            sqlvalue = strSQL.Substring(shu);
                            sqlvalue = sqlvalue.Replace("'", "");
                            shuzifuchuan = "insert into tb_loginoprations(loginid,opratetype,optbname,oprations) values(@loginid,@opratetype,@optbname,@oprations)";
                            sqlcmd.CommandText = shuzifuchuan;
                            SetLogParameters(oprtype, sqlname, sqlvalue);
                            sqlcmd.ExecuteNonQuery();
                        }
                    }
                    else if (strSQL.Contains("insert") && strSQL.Contains("into") && strSQL.Contains("values"))
                    {
                        oprtype = "添加";
                        biao = strSQL.IndexOf("into") + 4;
                        fuzifuchuan = strSQL.Substring(biao);
                        shu = fuzifuchuan.IndexOf("(");
                        sqlname = fuzifuchuan.Substring(0, shu);
                        if (sqlname.Trim() != "tb_logininfo")
                        {
                            biao = strSQL.IndexOf("values(") + 7;
                            fuzifuchuan = strSQL.Substring(biao);
                            if (fuzifuchuan.Contains(","))
                            {
                                shu = fuzifuchuan.IndexOf(",");
                            }
                            else
                            {
                                shu = fuzifuchuan.IndexOf(")");
                            }
                            sqlvalue = fuzifuchuan.Substring(0, shu);
                            sqlvalue = sqlvalue.Replace("'", "");
                            shuzifuchuan = "insert into tb_loginoprations(loginid,opratetype,optbname,oprations) values(@loginid,@opratetype,@optbname,@oprations)";
                            sqlcmd.CommandText = shuzifuchuan;
                            SetLogParameters(oprtype, sqlname, sqlvalue);
                            sqlcmd.ExecuteNonQuery();
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
            }
            finally
            {
                sqlcon.Close();
                sqlcon.Dispose();
            }
            return tep;
        }
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet ExcuteDataSet(string strSQL)
        {
            // Created before the try, so a failed query returns an empty DataSet rather than null.
            DataSet ds = new DataSet();
            try
            {
                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                SqlDataAdapter dap = new SqlDataAdapter();
                sqlcmd.Connection = sqlcon;
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandText = strSQL;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                dap.SelectCommand = sqlcmd;
                // Fill adds one DataTable per result set the statement returns.
                dap.Fill(ds);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
            }
            finally
            {
                // The DataSet keeps its data after the connection is closed.
                sqlcon.Close();
                sqlcon.Dispose();
            }
            return ds;
        }

        /// <summary>
        /// 执行SQL语句，返回SqlDataReader
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public SqlDataReader ExcuteReader(string strSQL)
        {
            // Null is returned when opening or executing fails, so callers must check before
            // reading.
            SqlDataReader sqlreader = null;
            try
            {
                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandText = strSQL;
                sqlcmd.Connection = sqlcon;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                // No finally here: closing the connection would make the reader unusable, so
                // CloseConnection hands that duty to whoever closes the returned reader.
                sqlreader = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
            }

            return sqlreader;
        }

    }
}
