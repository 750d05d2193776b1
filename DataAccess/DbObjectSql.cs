/*
 * Runs raw SQL text against SQL Server for callers. The constructor builds one connection string
 * from INI settings, and the public methods each open a new connection from it, run the text, and
 * mostly log exceptions to a file rather than throw them. ExcuteSuccess and IndertData also parse
 * the SQL text when the CommDefine option-log settings are on, and write an audit row to
 * tb_loginoprations. For updates, ExcuteSuccess also snapshots the changed columns before and
 * after the statement and writes one tb_dataoptionlog row per changed field, using GetDataName and
 * GetCurChangeNum. The public methods share the sqlcon and sqlcmd fields, which each call
 * reassigns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using CommFunctions;
using KeyAndReg;


//使用时候，引用DataAccess，KeyAndReg，CommFunctions三个DLL
namespace DataAccess
{
    /// <summary>
    /// 数据库访问类，用于和数据库交互。
    /// 注：创建对象时首先读取配置信息。
    /// </summary>
    public class DbObjectSql
    {
        /// <summary>
        /// Written as loginid in tb_loginoprations and as updatemen in tb_dataoptionlog, with null
        /// sent as an empty string. The constructor fills it from the INI UserId key, default
        /// "admin", and callers may overwrite it later through LoginUserid.
        /// </summary>
        private string loginuserid = "";//体检登陆医生ID

        //添加日志表（程序对处理数据库的记录）
        public string LoginUserid
        {
            // There is no getter, so the value can only be read inside this class.
            set
            {
                this.loginuserid = value;
            }
        }

        /// <summary>
        /// Built once in the constructor. It stays null when the INI file is missing, so every
        /// connection created later gets no connection string.
        /// </summary>
        public readonly string strcon;
        /// <summary>
        /// Reassigned by every public query method. CheckExistsTable reassigns only sqlcon and uses
        /// a local command.
        /// </summary>
        private SqlConnection sqlcon;
        private SqlCommand sqlcmd;

        /// <summary>
        /// Output buffers for the INI reads. Each one's Capacity of 50 is passed as the buffer size
        /// for its read.
        /// </summary>
        private StringBuilder ServerIP = new StringBuilder(50);
        private StringBuilder uid = new StringBuilder(50);
        private StringBuilder pwd = new StringBuilder(50);
        private StringBuilder database = new StringBuilder(50);
        private StringBuilder Timeout = new StringBuilder(50);
        private StringBuilder UserId = new StringBuilder(50);
        /// <summary>
        /// Reads six INI values, each with a default used when its key is absent, then combines
        /// five of them into strcon.
        /// </summary>
        public DbObjectSql()
        {
            //判断配置文件是否存在，存在读取操作，不存在则输出错误并且不读取数据库
            if (File.Exists(CommFunctions.CommDefine.INIFILEPATH))
            {
                //读取配置文件
                OperatorIniFile.GetPrivateProfileString("UserId", "UserId", "admin", UserId, UserId.Capacity, CommFunctions.CommDefine.INIFILEPATH);
                //结果中记住，这属于DllImport的用法，GetPrivateProfileString读取INI的1，节
                //2，关键字，3默认参数.4，entry
                //返回值很重要的.5，返回值的大小

                OperatorIniFile.GetPrivateProfileString("ServerIP", "ServerIP", "(local)", ServerIP, ServerIP.Capacity, CommFunctions.CommDefine.INIFILEPATH);
                // Server, uid, pwd and database are stored encrypted and are decrypted with
                // Encrypt.DesBase64Decrypt when strcon is built.
                OperatorIniFile.GetPrivateProfileString("uid", "uid", "dbuser", uid, uid.Capacity, CommFunctions.CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("pwd", "pwd", "dbuser", pwd, pwd.Capacity, CommFunctions.CommDefine.INIFILEPATH);
                OperatorIniFile.GetPrivateProfileString("database", "database", "danbaodata_new71", database, database.Capacity, CommFunctions.CommDefine.INIFILEPATH);
                // Timeout goes into the connection string as read, without decryption, so the INI
                // holds it in plain text. The default of 60000 becomes the Connection Timeout in
                // seconds. The password is wrapped in single quotes in strcon so that it stays one
                // connection-string value.
                OperatorIniFile.GetPrivateProfileString("Timeout", "Timeout", "60000", Timeout, Timeout.Capacity, CommFunctions.CommDefine.INIFILEPATH);

                //读取密文
                strcon = "data source=" + Encrypt.DesBase64Decrypt(ServerIP.ToString()) + ";uid=" + Encrypt.DesBase64Decrypt(uid.ToString()) + ";pwd='" + Encrypt.DesBase64Decrypt(pwd.ToString())
                    + "';database=" + Encrypt.DesBase64Decrypt(database.ToString()) + ";Connection Timeout=" + Timeout.ToString();


                // Assigns the field through the property, so a missing key leaves "admin".
                this.LoginUserid = UserId.ToString();
            }
            else
            {
                // Only a console message is written. Construction still succeeds, and strcon stays
                // null.
                Console.WriteLine("系统错误：读取配置文件失败，配置文件不存在！");
            }
        }

        /// <summary>
        /// Only requests a garbage collection; it closes no connection.
        /// </summary>
        ~DbObjectSql()
        {
            GC.Collect();
        }

        /// <summary>
        /// 创建连接
        /// </summary>
        /// <returns></returns>
        public SqlConnection CreateConnection()
        {
            // Returns a new, unopened connection on each call; the caller opens and disposes it.
            return new SqlConnection(strcon);
        }

        /// <summary>
        /// 返回处理记录，表示更新操作(包括修改，插入，删除)
        /// </summary>
        /// <param name="strSQL">执行命令</param>
        /// <returns>受影响的记录数</returns>
        public int ExcuteSuccess(string strSQL)
        {
            // Stays 0 if anything throws before the main statement runs at the ExecuteNonQuery
            // below.
            int affectedRows = 0;
            try
            {
                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.Connection = sqlcon;
                sqlcmd.CommandType = CommandType.Text;
                // Keeps the command timeout just under the connection timeout: the default of
                // 60000 gives 59990 seconds. Timeout must be at least 10 so this stays
                // non-negative.
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                // selectSql, tbName and num carry data from the audit phase to the after-change
                // comparison. Only the update branch sets selectSql, so only updates get per-field
                // change rows.
                string selectSql = "";
                string tbName = "";
                string num = "";
                // ds holds the values before the statement runs, and ds1 the same query's result
                // after it.
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet();
                // Flag gates the tb_loginoprations rows for updates and inserts. UpdateFlag gates
                // the per-field tb_dataoptionlog rows. Either one starts the SQL parsing below.
                bool Flag = CommDefine.GetWriteOptionLog();
                bool UpdateFlag = CommDefine.GetUpdateOptionLog();
                if (Flag || UpdateFlag)
                {
                    // Lowercased so the keyword searches ignore case, which also makes the parsed
                    // table names and values lowercase. The statement itself still runs from the
                    // original strSQL.
                    string sql = strSQL.ToLower();
                    try
                    {
                        string IntrestInfo = "";
                        string Flag1 = "";
                        string whereTiaojian = "";
                        string num1 = "";
                        // Statements are classified by plain substring tests, checked in order:
                        // delete, then update, then insert. A keyword counts anywhere in the text,
                        // including inside literal values.
                        if (sql.Contains("delete") && sql.Contains("from") && sql.Contains("where"))
                        {
                            #region 删除操作
                            Flag1 = "删除";
                            // Example: "delete from tb_x where id='5'" gives temp1 " tb_x where
                            // id='5'", and its text up to "where" is the table name " tb_x ".
                            int index = sql.IndexOf("from") + 4;
                            string temp1 = sql.Substring(index);
                            int secondIndex = temp1.IndexOf("where");
                            // The table name keeps its surrounding spaces, so it is trimmed
                            // wherever it is compared or stored.
                            tbName = temp1.Substring(0, secondIndex);
                            //添加表，做出处理表
                            if (tbName.Trim() == "tb_logininfo")
                            {

                            }
                            else
                            {
                                // Takes everything after the first "where", here " id='5'".
                                secondIndex = sql.IndexOf("where") + 5;
                                whereTiaojian = sql.Substring(secondIndex);
                                // This copy keeps its quotes so the select below matches the same
                                // rows the delete will remove. Quotes are stripped only from the
                                // logged copy, which becomes "id=5".
                                string whereTiaojian1 = " where " + whereTiaojian;

                                //获取记录数（获取数据库表当前记录集）
                                whereTiaojian = whereTiaojian.Replace("'", "");
                                // Runs before the delete itself, capturing the rows about to be
                                // removed.
                                string sqlStr = "select * from " + tbName + whereTiaojian1;
                                DataSet dataSet = new DataSet();
                                SqlDataAdapter sda = new SqlDataAdapter();
                                sqlcmd.CommandText = sqlStr;
                                sda.SelectCommand = sqlcmd;
                                // Reuses sqlcmd for the select and then for the audit insert, both
                                // on the open connection.
                                sda.Fill(dataSet);

                                //1原始数据
                                for (int j = 0; j < dataSet.Tables[0].Rows.Count; j++)
                                {
                                    // Every column of every row is joined as "column=value" with
                                    // "|" and no row separator. Two rows of one column give
                                    // "id=5|id=6".
                                    for (int i = 0; i < dataSet.Tables[0].Columns.Count; i++)
                                    {
                                        string strcolumname = dataSet.Tables[0].Columns[i].ColumnName;
                                        string strvalue = dataSet.Tables[0].Rows[j][i].ToString();
                                        if (IntrestInfo.Trim() == "")
                                        {
                                            IntrestInfo = strcolumname + "=" + strvalue;
                                        }
                                        else
                                        {
                                            IntrestInfo = IntrestInfo + "|" + strcolumname + "=" + strvalue;
                                        }
                                    }
                                }
                                dataSet.Dispose();
                                // The delete branch has no Flag check, so it writes this row
                                // whenever Flag or UpdateFlag is on.
                                IntrestInfo = "删除之前的内容：" + IntrestInfo;
                                whereTiaojian = whereTiaojian.Trim();
                                num1 = "insert into tb_loginoprations(loginid,opratetype," +
                                "optbname,oprations,opcontent) values" +
                                "(@loginid,@opratetype,@optbname,@oprations,@opcontent)";
                                //构建插入操作的SQL
                                sqlcmd.CommandText = num1;
                                // The audit row stores the operation label, the table, the
                                // quote-stripped where text as oprations, and the captured
                                // content.
                                sqlcmd.Parameters.AddWithValue("@loginid", loginuserid ?? "");
                                sqlcmd.Parameters.AddWithValue("@opratetype", Flag1);
                                sqlcmd.Parameters.AddWithValue("@optbname", tbName.Trim());
                                sqlcmd.Parameters.AddWithValue("@oprations", whereTiaojian.Trim());
                                sqlcmd.Parameters.AddWithValue("@opcontent", IntrestInfo.Trim());
                                //执行插入方法  
                                sqlcmd.ExecuteNonQuery();
                                // Cleared so the next use of sqlcmd does not carry these
                                // parameters.
                                sqlcmd.Parameters.Clear();
                            }
                            #endregion 

                        }
                        else if (sql.Contains("update") && sql.Contains("set") && sql.Contains("where"))
                        {
                            //修改操作
                            #region 修改操作
                            Flag1 = "修改";
                            // Example: "update tb_x set a='1', b='2' where id='7'" yields the
                            // table name " tb_x " from the text between "update" and the first
                            // "set" after it.
                            int index = sql.IndexOf("update") + 6;
                            string temp1 = sql.Substring(index);
                            int secondIndex = temp1.IndexOf("set");
                            tbName = temp1.Substring(0, secondIndex);
                            if (tbName.Trim() == "tb_logininfo")
                            {

                            }
                            else
                            {
                                // The where text is " id='7'". whereTiaojian1 below keeps the
                                // quotes for the select.
                                secondIndex = sql.IndexOf("where") + 5;
                                whereTiaojian = sql.Substring(secondIndex);
                                string whereTiaojian1 = " where " + whereTiaojian;

                                whereTiaojian = whereTiaojian.Replace("'", "");
                                string infoId = whereTiaojian;
                                // The record id is the text after the first "=" of the
                                // quote-stripped where clause: " id=7" gives "7".
                                int ind = infoId.IndexOf("=") + 1;
                                infoId = infoId.Substring(ind);
                                // Uppercased and kept in num. It is the infoid used by
                                // GetCurChangeNum and written to tb_dataoptionlog.
                                num = infoId.ToUpper();
                                string sql1 = "";
                                // Everything before "where", here "update tb_x set a='1', b='2' ".
                                string set1 = sql.Substring(0, sql.IndexOf("where"));
                                // Starts 4 characters past "set", skipping "set" and one following
                                // character, which gives "a='1', b='2' ".
                                string set2 = set1.Substring(set1.IndexOf("set") + 4, set1.Length - set1.IndexOf("set") - 4);
                                // Splitting on commas gives "a='1'" and " b='2' ". Pieces without
                                // "=" are skipped.
                                string[] intrestStr = set2.Split(',');
                                for (int i = 0; i < intrestStr.Length; i++)
                                {
                                    if ((intrestStr[i].Trim() != "") && (intrestStr[i].Trim().Contains("=")))
                                    {
                                            string tempstr = intrestStr[i].Trim();
                                            // Keeps the text before the first "=", so the column
                                            // list built here becomes "a,b".
                                            tempstr = tempstr.Substring(0, tempstr.IndexOf("="));
                                            if (sql1.Trim() == "")
                                            {
                                                sql1 = tempstr;
                                            }
                                            else
                                            {
                                                sql1 = sql1 + "," + tempstr;
                                            }
                                    }
                                }
                                //查询修改的sql
                                selectSql = "select " + sql1 + " from " + tbName + whereTiaojian1;

                                //构建查询的SQL
                                SqlDataAdapter sda1 = new SqlDataAdapter();
                                // Selects only the columns being set, with the original where
                                // clause, before the update runs.
                                sqlcmd.CommandText = selectSql;
                                sda1.SelectCommand = sqlcmd;
                                // Filled whether or not Flag is on, because the UpdateFlag
                                // comparison after the update needs this before-snapshot.
                                sda1.Fill(ds);

                                // The before-values audit row is written only when Flag is on.
                                if (Flag)
                                {
                                    //获取修改之前的值
                                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                                    {
                                        for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                                        {
                                            string strcolumname = ds.Tables[0].Columns[i].ColumnName;
                                            string strvalue = ds.Tables[0].Rows[j][i].ToString();
                                            if (IntrestInfo.Trim() == "")
                                            {
                                                IntrestInfo = strcolumname + "=" + strvalue;
                                            }
                                            else
                                            {
                                                IntrestInfo = IntrestInfo + "|" + strcolumname + "=" + strvalue;
                                            }
                                        }
                                    }
                                    // Example content: "a=1|b=2", prefixed with the before-change
                                    // label.
                                    IntrestInfo = "修改之前的内容：" + IntrestInfo;
                                    whereTiaojian = whereTiaojian.Trim();
                                    num1 = "insert into tb_loginoprations(loginid,opratetype," +
                                    "optbname,oprations,opcontent) values" +
                                    "(@loginid,@opratetype,@optbname,@oprations,@opcontent)";
                                    //构建插入操作的SQL
                                    sqlcmd.CommandText = num1;
                                    // Same audit columns as the delete branch, with the update
                                    // label and the before-values as opcontent.
                                    sqlcmd.Parameters.AddWithValue("@loginid", loginuserid ?? "");
                                    sqlcmd.Parameters.AddWithValue("@opratetype", Flag1);
                                    sqlcmd.Parameters.AddWithValue("@optbname", tbName.Trim());
                                    sqlcmd.Parameters.AddWithValue("@oprations", whereTiaojian.Trim());
                                    sqlcmd.Parameters.AddWithValue("@opcontent", IntrestInfo.Trim());
                                    //执行插入方法  
                                    sqlcmd.ExecuteNonQuery();
                                    // Cleared so the main statement below runs without these
                                    // parameters.
                                    sqlcmd.Parameters.Clear();

                                }
                            }
                            
                            #endregion

                        }
                        else if (sql.Contains("insert") && sql.Contains("into") && sql.Contains("values"))
                        {
                            //插入操作

                            #region 插入
                            Flag1 = "添加";
                            // Inserts are audited only when Flag is on; UpdateFlag alone writes
                            // nothing for them.
                            if (Flag)
                            {
                                // Example: "insert into tb_x(a,b) values('1','2')" gives the text
                                // between "into" and the first "(" as the table name " tb_x".
                                int index = sql.IndexOf("into") + 4;
                                string temp1 = sql.Substring(index);
                                int secondIndex = temp1.IndexOf("(");
                                tbName = temp1.Substring(0, secondIndex);

                                if (tbName.Trim() == "tb_logininfo")
                                {

                                }
                                else
                                {
                                    // Expects "values(" with no space before the parenthesis; the
                                    // value list starts right after it.
                                    index = sql.IndexOf("values(") + 7;
                                    temp1 = sql.Substring(index);
                                    // If no ")" follows, secondIndex keeps the "(" position found
                                    // for the table name.
                                    if (temp1.Contains(")"))
                                    {
                                        secondIndex = temp1.IndexOf(")");
                                    }
                                    // The list up to the first ")" is "'1','2'", which becomes
                                    // "1,2" with quotes removed.
                                    whereTiaojian = temp1.Substring(0, secondIndex);
                                    whereTiaojian = whereTiaojian.Replace("'", "");

                                    num1 = "insert into tb_loginoprations(loginid,opratetype," +
                                    "optbname,oprations,opcontent) values" +
                                    "(@loginid,@opratetype,@optbname,@oprations,@opcontent)";
                                    //构建插入操作的SQL
                                    sqlcmd.CommandText = num1;
                                    sqlcmd.Parameters.AddWithValue("@loginid", loginuserid ?? "");
                                    sqlcmd.Parameters.AddWithValue("@opratetype", Flag1);
                                    sqlcmd.Parameters.AddWithValue("@optbname", tbName.Trim());
                                    sqlcmd.Parameters.AddWithValue("@oprations", whereTiaojian.Trim());
                                    // The same value list is stored as both oprations and
                                    // opcontent.
                                    sqlcmd.Parameters.AddWithValue("@opcontent", whereTiaojian.Trim());
                                    //执行插入方法  
                                    sqlcmd.ExecuteNonQuery();
                                    // Clears the parameters so the main statement is not sent with
                                    // them.
                                    sqlcmd.Parameters.Clear();
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //不属于以上操作
                        }
                        
                    }
                    catch
                    {
                        //大多数情况下意味着此表不需要监控，不是需要监控的表
                    }

                }
                // Clears any parameters left when the audit phase threw after adding them, before
                // the caller's statement reuses sqlcmd.
                sqlcmd.Parameters.Clear();
                sqlcmd.CommandText = strSQL;
                // The caller's statement runs here, after the before-snapshot and audit row, on
                // the same connection with no transaction. Audit rows already written stay even if
                // this statement fails.
                affectedRows = sqlcmd.ExecuteNonQuery();

                //记录修改的内容（比较修改前后的值，判断哪些字段修改了）
                if (UpdateFlag)
                {
                    // Failures in the comparison are only logged and do not change affectedRows.
                    try
                    {
                    //判断之前是否有修改数据成功
                    if ((selectSql.Trim() != "") && (tbName.Trim() != ""))
                    {
                            // Re-runs the same column select to capture the values after the
                            // update.
                            SqlDataAdapter da = new SqlDataAdapter();
                            sqlcmd.CommandText = selectSql;
                            da.SelectCommand = sqlcmd;
                            da.Fill(ds1);

                            // One batch number, max(num)+1 for this table and id, is shared by
                            // every field row this statement writes.
                            int curchangenum = GetCurChangeNum(tbName.Trim(), num);
                            // The timestamp string is taken once, so all rows from this statement
                            // share it.
                            string smTime = GetSystemDateTimeNow();

                            //获取之后的值，判断哪些字段修改了
                            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                            {
                                // Cells are paired by row and column position. If fewer rows now
                                // match the where clause, indexing ds1 throws, and the catch below
                                // logs it.
                                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                                {
                                    string strcolumname = ds.Tables[0].Columns[i].ColumnName;
                                    string strvalue = ds.Tables[0].Rows[j][i].ToString();
                                    string strvaluenow = ds1.Tables[0].Rows[j][i].ToString();
                                    // Values are compared after trimming, so "abc" and "abc "
                                    // count as unchanged.
                                    if (strvaluenow.Trim() != strvalue.Trim())
                                    {
                                        string tbn = tbName.Trim();
                                        string infoCode = num;
                                        string ziduan = strcolumname;
                                        // Only columns with a tb_datadictionary entry for this
                                        // table get a change row; an empty name skips the field.
                                        string dataname = GetDataName(ziduan, tbn);
                                        if (dataname.Trim() != "")
                                        {
                                            string pre = strvalue;
                                            string now = strvaluenow;
                                            string loginUserid = this.loginuserid;
                                            string opTypeFlag = "修改";
                                            // Each row records the table, record id, column, its
                                            // dictionary name, the old and new values, the time,
                                            // the user, the update label and the batch number.
                                            string sqlAdd = "insert into tb_dataoptionlog(tbname,infoid,dataziduan,dataname,datapre,datanew,updatetime,updatemen,optiontype,num) values(@tbname,@infoid,@dataziduan,@dataname,@datapre,@datanew,@updatetime,@updatemen,@optiontype,@num)";


                                            sqlcmd.CommandText = sqlAdd;
                                            sqlcmd.Parameters.AddWithValue("@tbname", tbn);
                                            sqlcmd.Parameters.AddWithValue("@infoid", infoCode ?? "");
                                            sqlcmd.Parameters.AddWithValue("@dataziduan", ziduan);
                                            sqlcmd.Parameters.AddWithValue("@dataname", dataname);
                                            sqlcmd.Parameters.AddWithValue("@datapre", pre);
                                            sqlcmd.Parameters.AddWithValue("@datanew", now);
                                            sqlcmd.Parameters.AddWithValue("@updatetime", smTime);
                                            sqlcmd.Parameters.AddWithValue("@updatemen", loginUserid ?? "");
                                            sqlcmd.Parameters.AddWithValue("@optiontype", opTypeFlag);
                                            sqlcmd.Parameters.AddWithValue("@num", curchangenum);
                                            //执行插入方法  
                                            sqlcmd.ExecuteNonQuery();
                                            // Cleared so the next changed field's insert can add
                                            // its own parameters.
                                            sqlcmd.Parameters.Clear();

                                        }
                                    }
                                }
                            }
                            ds.Dispose();
                            ds1.Dispose();
                        }
                    }
                    catch (Exception esit)
                    {
                        // Comparison errors are logged separately from the outer error log.
                        OperatorFile of = new OperatorFile();
                        of.WriteLogFile("时间:" + System.DateTime.Now.ToString() + ",DbObjectSql.ExcuteSuccess.记录下修改的内容.异常：" + esit.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                OperatorFile cf = new OperatorFile();
                // The error log includes the original SQL text; affectedRows keeps the value it
                // had when the error occurred.
                cf.WriteLogFile("时间:" + System.DateTime.Now.ToString() + ",DbObjectSql.ExcuteSuccess.异常：" + ex.Message + ", SQL语句：" + strSQL);
            }
            finally
            {
                // Runs after success or failure, so each call's connection is closed before
                // returning.
                sqlcon.Close();
                sqlcon.Dispose();
            }
            return affectedRows;
        }





        /// <summary>
        /// 插入数据，并返回该条记录的自动增长键的索引ID
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public int IndertData(string strSQL)
        {
            // Stays 0 when the insert or the identity read fails.
            int ret = 0;
            try
            {
                // Appends a select to the same batch so the new identity comes back with the
                // insert. The appended text is also part of strSQL in the audit parsing and error
                // log below.
                strSQL += " select @@IDENTITY AS 'newid' ";


                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandText = strSQL;
                sqlcmd.Connection = sqlcon;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;


                // The insert returns no rows, so the reader's first result set is the appended
                // select.
                SqlDataReader rs = sqlcmd.ExecuteReader();

                rs.Read();


                // @@IDENTITY is the last identity value generated in this connection's session. If
                // the table has none, the value is DBNull, Convert throws, the catch logs it and
                // ret stays 0 even though the insert ran.
                ret = Convert.ToInt32(rs["newid"]);    // 得到刚插入的记录的自动增长的索引值
                // Closed before sqlcmd is reused on the same connection for the audit insert.
                rs.Close();

                //添加日志表（程序对处理数据库的记录）
                #region 服务器端
                bool Flag = CommDefine.GetWriteOptionLog();
                // Only the Flag setting is checked here; UpdateFlag has no effect in this method.
                if (Flag)
                {
                    // The lowercased text includes the appended identity select.
                    string sql = strSQL.ToLower();
                    try
                    {


                        string IntrestInfo = "";
                        string Flag1 = "";
                        string whereTiaojian = "";
                        string num = "";
                        // The same keyword order as ExcuteSuccess applies. This delete branch has
                        // no tb_logininfo check and writes no opcontent.
                        if (sql.Contains("delete") && sql.Contains("from") && sql.Contains("where"))
                        {
                            //添加删除
                            Flag1 = "删除";
                            int index = sql.IndexOf("from") + 4;
                            string temp1 = sql.Substring(index);
                            int secondIndex = temp1.IndexOf("where");
                            // Here IntrestInfo holds the table name, not row content.
                            IntrestInfo = temp1.Substring(0, secondIndex);

                            #region 获取修改的值
                            secondIndex = sql.IndexOf("where") + 5;
                            whereTiaojian = sql.Substring(secondIndex);
                            // The logged condition is the text after the first "where", with
                            // quotes removed.
                            whereTiaojian = whereTiaojian.Replace("'", "");
                            #endregion

                            //记录删除
                            num = "insert into tb_loginoprations(loginid,opratetype," +
                            "optbname,oprations) values" +
                            "(@loginid,@opratetype,@optbname,@oprations)";
                            //构建插入操作的SQL

                            sqlcmd.CommandText = num;
                            // Parameters are not cleared afterwards; the command is not reused
                            // before the connection closes.
                            sqlcmd.Parameters.AddWithValue("@loginid", loginuserid ?? "");
                            sqlcmd.Parameters.AddWithValue("@opratetype", Flag1);
                            sqlcmd.Parameters.AddWithValue("@optbname", IntrestInfo.Trim());
                            sqlcmd.Parameters.AddWithValue("@oprations", whereTiaojian.Trim());
                            //执行插入方法  
                            sqlcmd.ExecuteNonQuery();


                        }
                        else if (sql.Contains("update") && sql.Contains("set") && sql.Contains("where"))
                        {
                            //修改操做
                            Flag1 = "修改";
                            // Same table-name rule as in ExcuteSuccess: the text between "update"
                            // and the first "set".
                            int index = sql.IndexOf("update") + 6;
                            string temp1 = sql.Substring(index);
                            int secondIndex = temp1.IndexOf("set");
                            IntrestInfo = temp1.Substring(0, secondIndex);


                            // Updates to tb_logininfo are not audited.
                            if (IntrestInfo.Trim() != "tb_logininfo")
                            {
                                #region 获取修改的值
                                secondIndex = sql.IndexOf("where") + 5;
                                whereTiaojian = sql.Substring(secondIndex);
                                whereTiaojian = whereTiaojian.Replace("'", "");
                                #endregion

                                num = "insert into tb_loginoprations(loginid,opratetype," +
                                "optbname,oprations) values" +
                                "(@loginid,@opratetype,@optbname,@oprations)";
                                //构建插入操作的SQL

                                sqlcmd.CommandText = num;
                                sqlcmd.Parameters.AddWithValue("@loginid", loginuserid ?? "");
                                sqlcmd.Parameters.AddWithValue("@opratetype", Flag1);
                                sqlcmd.Parameters.AddWithValue("@optbname", IntrestInfo.Trim());
                                sqlcmd.Parameters.AddWithValue("@oprations", whereTiaojian.Trim());
                                //执行插入方法  
                                sqlcmd.ExecuteNonQuery();
                            }



                        }
                        else if (sql.Contains("insert") && sql.Contains("into") && sql.Contains("values"))
                        {
                            //添加插入
                            Flag1 = "添加";
                            // Same table-name rule as in ExcuteSuccess: the text between "into"
                            // and the first "(".
                            int index = sql.IndexOf("into") + 4;
                            string temp1 = sql.Substring(index);
                            int secondIndex = temp1.IndexOf("(");
                            IntrestInfo = temp1.Substring(0, secondIndex);
                            if (IntrestInfo.Trim() != "tb_logininfo")
                            {
                                #region 获取插入值
                                // Needs "values(" with no space; the value list ends at the first
                                // ")".
                                index = sql.IndexOf("values(") + 7;
                                temp1 = sql.Substring(index);
                                // If no ")" follows, secondIndex keeps the "(" position from the
                                // table-name step.
                                if (temp1.Contains(")"))
                                {
                                    secondIndex = temp1.IndexOf(")");
                                }
                                // Example: "'1','2'" becomes "1,2".
                                whereTiaojian = temp1.Substring(0, secondIndex);
                                whereTiaojian = whereTiaojian.Replace("'", "");
                                #endregion


                                // Only this branch also fills opcontent, with the same value list.
                                num = "insert into tb_loginoprations(loginid,opratetype," +
                                "optbname,oprations,opcontent) values" +
                                "(@loginid,@opratetype,@optbname,@oprations,@opcontent)";
                                //构建插入操作的SQL


                                sqlcmd.CommandText = num;
                                sqlcmd.Parameters.AddWithValue("@loginid", loginuserid ?? "");
                                sqlcmd.Parameters.AddWithValue("@opratetype", Flag1);
                                sqlcmd.Parameters.AddWithValue("@optbname", IntrestInfo.Trim());
                                sqlcmd.Parameters.AddWithValue("@oprations", whereTiaojian.Trim());
                                sqlcmd.Parameters.AddWithValue("@opcontent", whereTiaojian.Trim());
                                //执行插入方法  
                                sqlcmd.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            //不属于以上操作
                        }

                    }
                    catch
                    {
                        //大多数情况下意味着此表不需要监控，不是需要监控的表
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logs the text with the appended identity select.
                OperatorFile cf = new OperatorFile();
                cf.WriteLogFile("时间:" + System.DateTime.Now.ToString() + ",DbObjectSql.IndertData.异常：" + ex.Message + ", SQL语句：" + strSQL);
            }
            finally
            {
                // Closes the connection after success or failure.
                sqlcon.Close();
                sqlcon.Dispose();
            }

            // Returns the new identity, or 0 on failure.
            return ret;

        }
        /// <summary>
        /// 返回DataSet类型数据集
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns></returns>
        public DataSet ExcuteDataSet(string strSQL)
        {
            // On failure the returned DataSet is empty with no tables, so callers must check
            // Tables.Count before reading Tables[0].
            DataSet ds = new DataSet();
            try
            {

                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                SqlDataAdapter da = new SqlDataAdapter();
                sqlcmd.Connection = sqlcon;
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                sqlcmd.CommandText = strSQL;
                da.SelectCommand = sqlcmd;
                // A batch of several selects fills one table per result set.
                da.Fill(ds);

            }
            catch (Exception ex)
            {
                OperatorFile cf = new OperatorFile();
                cf.WriteLogFile("时间:" + System.DateTime.Now.ToString() + ",DbObjectSql.ExcuteDataSet.异常：" + ex.Message + ", SQL语句：" + strSQL);
            }
            finally
            {
                // Fill has already buffered the rows, so closing here leaves the DataSet usable.
                sqlcon.Close();
                sqlcon.Dispose();
            }
            return ds;
        }




        /// <summary>
        /// 返回数据读取器，读取器关闭时连接随之关闭
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns></returns>
        public SqlDataReader ExcuteReader(string strSQL)
        {
            // Returned as null when opening or executing fails.
            SqlDataReader sqlrd = null;
            try
            {

                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                sqlcmd.CommandText = strSQL;
                sqlcmd.Connection = sqlcon;
                // The connection stays open while the caller reads and closes only when the reader
                // is closed, so this method has no finally block.
                sqlrd = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (Exception ex)
            {
                OperatorFile cf = new OperatorFile();
                cf.WriteLogFile("时间:" + System.DateTime.Now.ToString() + ",DbObjectSql.ExcuteReader.异常：" + ex.Message + ", SQL语句：" + strSQL);
            }
            // The caller owns the reader and must close it to release the connection.
            return sqlrd;
        }



        /// <summary>
        /// 得到查询所得的数据行数
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns></returns>
        public int ReadRowCount(string strSQL)
        {
            int ret = 0;
            try
            {
                sqlcon = CreateConnection();
                sqlcon.Open();
                sqlcmd = new SqlCommand();
                sqlcmd.CommandType = CommandType.Text;
                sqlcmd.CommandTimeout = sqlcon.ConnectionTimeout - 10;
                sqlcmd.CommandText = strSQL;
                sqlcmd.Connection = sqlcon;
                // The scalar is the first column of the first row and must be a boxed int, as
                // count(*) returns. No rows yields null, and a bigint such as count_big fails the
                // cast; both are logged and return 0.
                ret = (int)sqlcmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                OperatorFile cf = new OperatorFile();
                cf.WriteLogFile("时间:" + System.DateTime.Now.ToString() + ",DbObjectSql.ReadRowCount.异常：" + ex.Message + ", SQL语句：" + strSQL);
            }
            finally
            {
                sqlcon.Close();
                sqlcon.Dispose();
            }
            // Returns 0 for an error and for a real count of zero alike.
            return ret;

        }



        /// <summary>
        /// 检查表是否存在
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public bool CheckExistsTable(string tablename)
        {
            // Matches any sysobjects row with that name, whatever its object type.
            string sql = "select count(1) from sysobjects where name = @name";
            sqlcon = CreateConnection();
            sqlcon.Open();
            SqlCommand command = new SqlCommand(sql, sqlcon);
            // A null name is sent as DBNull, which matches no row, so the result is false.
            command.Parameters.AddWithValue("@name", (object)tablename ?? DBNull.Value);
            // There is no catch here, so connection or query errors reach the caller.
            int objectCount = Convert.ToInt32(command.ExecuteScalar());
            if (objectCount == 0)
            {
                sqlcon.Close();
                sqlcon.Dispose();
                return false;
            }
            else
            {
                sqlcon.Close();
                sqlcon.Dispose();
                return true;
            }
        }


        #region
        //获取系统时间，不包括时分秒
        private string GetSystemShortDateNow()
        {
            string nowtime;
            // Parts are not zero-padded, so single-digit months and days take one character.
            nowtime = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString();
            return nowtime;
        }
        //获取系统时间、包括时分秒
        private string GetSystemDateTimeNow()
        {
            string nowtime;
            // Not zero-padded either, so 09:05:07 is written as "9:5:7". Used as the updatetime
            // value in tb_dataoptionlog.
            nowtime = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString();
            return nowtime;
        }

        //获取数据名称
        private string GetDataName(string DataZiduan,string TbName)
        {
            string IntrestStr = "";
            try
            {
                // Uses its own connection, separate from sqlcon, which ExcuteSuccess still has
                // open.
                string sql = "select * from tb_datadictionary where tbname=@tbname and dataziduan=@dataziduan";
                SqlDataReader reader = null;
                //创建连接对象
                SqlConnection con = new SqlConnection(strcon);
                //创建命令对象
                SqlCommand cmd = new SqlCommand();
                //打开连接
                con.Open();
                //执行SQL语句
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@tbname", TbName ?? "");
                cmd.Parameters.AddWithValue("@dataziduan", DataZiduan ?? "");
                cmd.Connection = con;
                reader = cmd.ExecuteReader();
                // If several dictionary rows match, the last one read wins.
                while (reader.Read())
                {
                    IntrestStr = reader["dataname"].ToString();
                }
                reader.Close();
                reader.Dispose();
                con.Close();
                con.Dispose();
 
            }
            catch
            {
             
            }
            // An empty string means no entry or an error, and ExcuteSuccess then skips logging
            // that field.
            return IntrestStr;
        }
        //获取数据库当前插入记录标识
        private int GetCurChangeNum(string TbName,string InfoId)
        {
            int num = 0;
            try
            {
                // Uses its own connection and reads the highest batch number logged for this table
                // and record id.
                string sql = "select max(num) as num from tb_dataoptionlog where tbname=@tbname and infoid=@infoid";
                SqlDataReader reader = null;
                //创建连接对象
                SqlConnection con = new SqlConnection(strcon);
                //创建命令对象
                SqlCommand cmd = new SqlCommand();
                //打开连接
                con.Open();
                //执行SQL语句
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@tbname", TbName ?? "");
                cmd.Parameters.AddWithValue("@infoid", InfoId ?? "");
                cmd.Connection = con;
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // max() returns one row holding NULL when nothing matches, so num stays 0.
                    if (reader["num"] != DBNull.Value)
                    {
                        num = Convert.ToInt32(reader["num"]);
                    }
                }
                reader.Close();
                reader.Dispose();
                con.Close();
                con.Dispose();

            }
            catch
            {

            }
            // Example: an existing maximum of 4 gives 5, and no rows or an error give 1.
            num = num + 1;        
            return num;
        }
        #endregion

    }
}
