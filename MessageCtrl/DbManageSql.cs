/*
 * Static data access for a messaging feature on SQL Server. It adds, reads, marks and deletes
 * messages together with their receiver lists and attachments. It also looks up user power modules
 * and warning settings, and creates or updates system-management notices. Each method but
 * SearchData builds its SQL as text, swapping every placeholder in tb for the matching value in
 * cv, and passes most values through EscapeSql so they sit inside single-quoted literals. It then
 * hands the statement to a new DbObjectSql. Readers go back open to the caller and writes return
 * the int from ExcuteSuccess; no state is shared between calls.
 */
using System;
using DataAccess;
using System.Data.SqlClient;
using System.Data;

namespace MessageCtrl
{
    public class DbManageSql
    {
        public DbManageSql()
        { }
        /// <summary>
        /// Doubles every single quote so a value stays inside the quoted literal it is placed in,
        /// e.g. O'Neil becomes O''Neil and the SQL reads 'O''Neil'; null is passed back unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Runs caller-supplied SQL exactly as given, with no placeholder substitution or escaping,
        /// and returns the DataSet that DbObjectSql fills.
        /// </summary>
        public static DataSet SearchData(string strSQL)
        {
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteDataSet(strSQL);
        }
        /// <summary>
        /// Calling ToString on each argument means a null argument throws NullReferenceException
        /// before any SQL is built; this holds for every method here that fills cv. The returned
        /// SqlDataReader belongs to the caller, who should close it.
        /// </summary>
        public static SqlDataReader userpowermodule_select_bypowers(string stepmenid)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@stepmenid" };
            cv = new string[] { stepmenid.ToString() };
            // The placeholder sits inside quotes in the template, so the escaped value becomes a
            // string literal; with stepmenid 7 the statement ends in stepmenid='7'.
            string theSql = "select * from tb_userpowermodule where stepmenid='@stepmenid'";
            // tb and cv are parallel arrays: every occurrence of the placeholder at index i is
            // replaced by the escaped value at the same index.
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteReader(theSql);
        }
        /// <summary>
        /// Both arrays are empty, so the loop never runs and the fixed query returns at most one
        /// row of tb_warmparaset.
        /// </summary>
        public static SqlDataReader warmparaset_select_dr()
        {
            string[] tb;
            string[] cv;
            tb = new string[] { };
            cv = new string[] { };
            string theSql = "select top 1 * from tb_warmparaset ";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], cv[i]);
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteReader(theSql);
        }

        //信息分发
        public static int message_add(string msgid, string title, string msgkind, string content, string fasongren, string fasongtime, string isappendent, string isfxsend, string mobyephone, string infoid, string tablename)
        {
            string[] tb;
            string[] cv;
            // Placeholders are replaced in array order, and no name here is a prefix of another
            // (for instance @msgid versus @msgkind), so one replacement never cuts into a
            // different placeholder.
            tb = new string[] { "@msgid", "@title", "@msgkind", "@content", "@fasongren", "@fasongtime", "@isappendent", "@isfxsend", "@mobyephone", "@infoid", "@tablename" };
            cv = new string[] { msgid.ToString(), title.ToString(), msgkind.ToString(), content.ToString(), fasongren.ToString(), fasongtime.ToString(), isappendent.ToString(), isfxsend.ToString(), mobyephone.ToString(), infoid.ToString(), tablename.ToString() };
            string theSql = "insert into tb_message(msgid,title,msgkind,content,fasongren,fasongtime,isappendent,isfxsend,mobyephone,infoid,tablename) values('@msgid','@title','@msgkind','@content','@fasongren','@fasongtime','@isappendent','@isfxsend','@mobyephone','@infoid','@tablename')";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteSuccess(theSql);
        }
        //删除
        public static int message_delete(string msgid)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid" };
            cv = new string[] { msgid.ToString() };
            // The three deletes share the same msgid value, so the message row, its receiver rows
            // and its attachment rows are removed by one call.
            string theSql = "delete from tb_message where msgid = '@msgid'";
            string theSql1 = "delete from tb_messagejshlist where msgid = '@msgid'";
            string theSql2 = "delete from tb_appendentlist where msgid = '@msgid'";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
                theSql1 = theSql1.Replace(tb[i], EscapeSql(cv[i]));
                theSql2 = theSql2.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            int cou = 0;
            // The statements run one after another as separate calls in this order, and cou is the
            // sum of the three values ExcuteSuccess returns.
            cou += myDb.ExcuteSuccess(theSql);
            cou += myDb.ExcuteSuccess(theSql1);
            cou += myDb.ExcuteSuccess(theSql2);
            return cou;
        }
        //根据ID查找信息
        public static SqlDataReader message_select_bymsgid(string msgid)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid" };
            cv = new string[] { msgid.ToString() };
            string theSql = "select * from tb_message where msgid = '@msgid'";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteReader(theSql);
        }
        //更新信息接收人
        public static int messagejshlist_add(string msgid, string jieshouren, string comname, string readflag)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid", "@jieshouren", "@comname", "@readflag" };
            cv = new string[] { msgid.ToString(), jieshouren.ToString(), comname.ToString(), readflag.ToString() };
            // Adds one receiver row per call; nothing checks for an existing row with the same
            // msgid and jieshouren, so repeated calls insert duplicates.
            string theSql = "insert into tb_messagejshlist(msgid,jieshouren,comname,readflag) values('@msgid','@jieshouren','@comname','@readflag')";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteSuccess(theSql);
        }
        //更新系统管理信息
        public static int sysmanagejshlist_add(string msgid, string jieshouren, string comname, string readflag)
        {
            string[] tb;
            string[] cv;
            // The msgid argument is written to the manid column of tb_sysManagejshlist through the
            // @manid placeholder.
            tb = new string[] { "@manid", "@jieshouren", "@comname", "@readflag" };
            cv = new string[] { msgid.ToString(), jieshouren.ToString(), comname.ToString(), readflag.ToString() };
            string theSql = "insert into tb_sysManagejshlist(manid,jieshouren,comname,readflag) values('@manid','@jieshouren','@comname','@readflag')";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteSuccess(theSql);
        }
        //标志信息已读
        public static int message_read(string msgid, string jieshouren, string comname, string readflag)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid", "@jieshouren", "@comname", "@readflag" };
            cv = new string[] { msgid.ToString(), jieshouren.ToString(), comname.ToString(), readflag.ToString() };
            // Matches on msgid, jieshouren and comname together, so only that receiver's rows for
            // that message get the new readflag; with no match the update changes nothing.
            string theSql = "update tb_messagejshlist set readflag='@readflag' where msgid='@msgid' and jieshouren='@jieshouren' and comname='@comname'";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteSuccess(theSql);
        }
        //根据方案ID还有方案的表名标志已读
        public static int message_read_1(string jieshouren,string infoid, string tablename)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@jieshouren", "@infoid", "@tablename" };
            cv = new string[] { jieshouren.ToString(), infoid.ToString(), tablename.ToString()};
            // The subquery collects every message tied to the given infoid and tablename, and
            // readflag becomes '1' on all of this receiver's rows for those messages, whatever
            // comname they carry.
            string theSql = "update tb_messagejshlist set readflag='1' where msgid in (select msgid from tb_message where infoid = '@infoid' and tablename = '@tablename') and jieshouren = '@jieshouren'";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteSuccess(theSql);
        }
        /// <summary>
        /// Returns one row per receiver recorded for the message by messagejshlist_add; the caller
        /// should close the reader.
        /// </summary>
        public static SqlDataReader messagejshlist_select_bymsgid(string msgid)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid" };
            cv = new string[] { msgid.ToString() };
            string theSql = "select * from tb_messagejshlist where msgid = '@msgid'";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteReader(theSql);
        }

        //更新附件
        public static int appendentlist_add(string msgid, string appendentname, string appendentpath)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid", "@appendentname", "@appendentpath" };
            cv = new string[] { msgid.ToString(), appendentname.ToString(), appendentpath.ToString() };
            // Stores only the attachment name and path as text; no file is read or copied here.
            string theSql = "insert into tb_appendentlist(msgid,appendentname,appendentpath) values('@msgid','@appendentname','@appendentpath')";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteSuccess(theSql);
        }
        public static SqlDataReader appendentlist_select_bymsgid(string msgid)
        {
            string[] tb;
            string[] cv;
            tb = new string[] { "@msgid" };
            cv = new string[] { msgid.ToString() };
            string theSql = "select * from tb_appendentlist where msgid = '@msgid'";
            for (int i = 0; i < cv.Length; i++)
            {
                theSql = theSql.Replace(tb[i], EscapeSql(cv[i]));
            }
            DbObjectSql myDb = new DbObjectSql();
            return myDb.ExcuteReader(theSql);
        }
        /// <summary>
        /// Returns false if any step throws, including a null dt or a missing column, and true
        /// otherwise; nothing here rolls back rows already written before the exception.
        /// </summary>
        public static bool CheckSysManage(DataTable dt)
        {
            string strSql = "";

            try
            {
                DbObjectSql myDb = new DbObjectSql();
                // sysobjects lists the current database's objects by name, so a zero count means
                // tb_sysManage does not exist yet.
                strSql = "select count(1) from sysobjects where name = 'tb_sysManage'";
                if (myDb.ReadRowCount(strSql) == 0)
                {
                    // The object_id checks drop any existing copy first, so the batch also
                    // succeeds when tb_sysManagejshlist is left over without tb_sysManage.
                    strSql = @"if object_id('tb_sysManage') is not null drop table tb_sysManage
                            CREATE TABLE [dbo].[tb_sysManage](
                        	[id] [int] IDENTITY(1,1) NOT NULL,
                        	[ManId] [varchar](50) NULL,
                        	[Mantitle] [varchar](50) NULL,
                        	[ManValue] [varchar](500) NULL,
                        	[ManLink] [varchar](500) NULL,
                        	[Mandate] [datetime] NULL,
                        	[Enddate] [datetime] NULL,
                        	[level] [varchar](10) NULL,   
                        	[Remark] [varchar](50) NULL
                            ) ON [PRIMARY]
                                if object_id('tb_sysManagejshlist') is not null drop table tb_sysManagejshlist
                             CREATE TABLE [dbo].[tb_sysManagejshlist](
                            	[id] [int] IDENTITY(1,1) NOT NULL,
                            	[ManId] [varchar](50) NULL,
                            	[jieshouren] [varchar](50) NULL,
                            	[comname] [varchar](50) NULL,
                            	[readflag] [varchar](50) NULL 
                            ) ON [PRIMARY]
                            ";
                    myDb.ExcuteSuccess(strSql);
                }

                // Each row is inserted or updated by ManId, with a count query choosing between
                // the two, so dt must carry the ManId, Mantitle, Mandate, Enddate, ManValue,
                // ManLink, level and Remark columns.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string ManId = EscapeSql(dt.Rows[i]["ManId"].ToString());
                    
                    strSql = "select count(ManId) from tb_sysManage where ManId='" + ManId + "'" ;

                    int Count = myDb.ReadRowCount(strSql);

                    if (Count == 0)
                    {
                        // Dates go in as their ToString text, so SQL Server must be able to parse
                        // that text as datetime; a DBNull value becomes an empty string rather
                        // than NULL.
                        strSql = "insert into tb_sysManage (ManId,[Mantitle],[Mandate],[Enddate],[ManValue],[ManLink],[level],[Remark]) values ('" + ManId + "', '" + EscapeSql(dt.Rows[i]["Mantitle"].ToString()) + "', '" + EscapeSql(dt.Rows[i]["Mandate"].ToString()) + "', '" + EscapeSql(dt.Rows[i]["Enddate"].ToString()) + "', '" + EscapeSql(dt.Rows[i]["ManValue"].ToString()) + "', '" + EscapeSql(dt.Rows[i]["ManLink"].ToString()) + "', '" + EscapeSql(dt.Rows[i]["level"].ToString()) + "', '" + EscapeSql(dt.Rows[i]["Remark"].ToString()) + "')";

                        myDb.ExcuteSuccess(strSql);
                    }
                    else
                    {
                        // Every column except ManId is overwritten, and if several rows already
                        // share this ManId all of them are updated.
                        strSql = "update tb_sysManage set [Mantitle]= '" + EscapeSql(dt.Rows[i]["Mantitle"].ToString()) + "',[Mandate]='" + EscapeSql(dt.Rows[i]["Mandate"].ToString()) + "',[Enddate]='" + EscapeSql(dt.Rows[i]["Enddate"].ToString()) + "',[ManValue]='" + EscapeSql(dt.Rows[i]["ManValue"].ToString()) + "',[ManLink]='" + EscapeSql(dt.Rows[i]["ManLink"].ToString()) + "',[level]='" + EscapeSql(dt.Rows[i]["level"].ToString()) + "',[Remark]='" + EscapeSql(dt.Rows[i]["Remark"].ToString()) + "' where ManId='" + ManId + "'";

                        myDb.ExcuteSuccess(strSql);
                    }
                }
            }
            catch
            {
                // Any exception, whether from SQL or from reading dt, ends the loop early and is
                // reported only as false.
                return false;
            }            

            return true;
        }
    }
}
