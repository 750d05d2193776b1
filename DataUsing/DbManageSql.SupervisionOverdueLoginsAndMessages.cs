/*
 * Static data-access helpers for supervision records and stop notices, overdue-rent rows, login
 * and operation logs, and message reminders with their recipients and attachments. Each method
 * writes SQL with @-named placeholders and fills each placeholder with its argument's text,
 * doubling any single quote. It then creates a new DbObjectSql and sends the text through
 * ExcuteReader, ExcuteSuccess or ExcuteDataSet. Apart from the database, no state is shared
 * between calls. In the reminder group, messagejshlist_add calls GetMessageContentById and
 * SendGMSMessage, and SendGMSMessage uses GetUserPhonenumByUserXM to get a number before it logs a
 * successful send through gmsmessage_add.
 */
using DataAccess;
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace DataUsing
{
    public partial class DbManageSql
    {
        #region 保全监管

        /// <summary>
        /// Returns a reader over the tb_bsjianguan rows whose bsjgid equals the argument. The
        /// placeholder sits inside quotes, so the value is compared as text, and a quote inside it
        /// is doubled by the Replace loop, for example O'B becomes O''B.
        /// </summary>
        public static SqlDataReader bsjianguan_select_byid(string bsjgid)
        {
            string[] s_tag = new string[] { "@bsjgid" };
            string[] s_value = new string[] { bsjgid.ToString() };
            string sql = "select * from tb_bsjianguan where bsjgid='@bsjgid'";
            // Each tag is replaced by its value in array order, and s_tag[i] and s_value[i] must
            // stay paired by index. A new parameter has to be added to both arrays at the same
            // position.
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        /// <summary>
        /// Picks only the most recent supervision row for a djid: ordering by jgtime descending
        /// with top 1 keeps the latest entry. The reader has no rows when the djid has none.
        /// </summary>
        public static SqlDataReader getbsjianguannewdate_bydjid(string djid)
        {
            string[] s_tag = new string[] { "@djid" };
            string[] s_value = new string[] { djid.ToString() };
            string sql = "select top 1 * from tb_bsjianguan where djid='@djid' order by jgtime desc";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        /// <summary>
        /// Deletes the supervision row by bsjgid, then its attachment rows in tb_bsjianguanfjlist,
        /// which hold the same id in jgid. The two statements go through separate ExcuteSuccess
        /// calls, not one transaction, and the method returns the sum of both results.
        /// </summary>
        public static int bsjianguan_delete_byid(string jgid)
        {
            string[] s_tag = new string[] { "@jgid" };
            string[] s_value = new string[] { jgid.ToString() };
            string sql = "delete from tb_bsjianguan where bsjgid= '@jgid'";
            // Both templates use the same @jgid tag, so the single loop below fills both of them
            // in one pass.
            string sql_fj = "delete from tb_bsjianguanfjlist where jgid= '@jgid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                sql_fj = sql_fj.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            int result = dbObject.ExcuteSuccess(sql);
            result += dbObject.ExcuteSuccess(sql_fj);
            return result;
        }

        /// <summary>
        /// Inserts one stop-notice row for a djid. Every value, stoptime included, is written
        /// inside quotes as text, so the caller decides how dates are formatted.
        /// </summary>
        public static int bsstop_add(string djid, string bsstopid, string stopmen, string stoptime,
            string stopcontent, string stopremark, string stopstate)
        {
            string[] s_tag = new string[] { "@djid", "@bsstopid", "@stopmen", "@stoptime",
                "@stopcontent", "@stopremark", "@stopstate" };
            string[] s_value = new string[] { djid.ToString(), bsstopid.ToString(), stopmen.ToString(), stoptime.ToString(),
                stopcontent.ToString(), stopremark.ToString(), stopstate.ToString() };
            string sql = "insert into tb_bsstop(djid,bsstopid,stopmen,stoptime,stopcontent,stopremark,stopstate) values('@djid','@bsstopid','@stopmen','@stoptime','@stopcontent','@stopremark','@stopstate')";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Writes the argument into borrowstate, not into the state column. update_state3 is the
        /// method that changes state, and only to a fixed value.
        /// </summary>
        public static int update_state2(string borrowhtid, string state)
        {
            string[] s_tag = new string[] { "@borrowhtid", "@state" };
            string[] s_value = new string[] { borrowhtid.ToString(), state.ToString() };
            string sql = "update tb_borrowkaihu set borrowstate='@state' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Updates the five stop fields of the row matched by bsstopid. djid is not part of the
        /// update, so a notice keeps the record it was added under.
        /// </summary>
        public static int bsstop_update(string bsstopid, string stopmen, string stoptime,
             string stopcontent, string stopremark, string stopstate)
        {
            string[] s_tag = new string[] { "@bsstopid", "@stopmen", "@stoptime",
                "@stopcontent", "@stopremark", "@stopstate" };
            string[] s_value = new string[] {bsstopid.ToString(), stopmen.ToString(), stoptime.ToString(),
                stopcontent.ToString(), stopremark.ToString(), stopstate.ToString() };
            string sql = "update tb_bsstop set stopmen = '@stopmen',stoptime = '@stoptime',stopcontent = '@stopcontent',stopremark = '@stopremark',stopstate = '@stopstate' where bsstopid = '@bsstopid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Writes the fixed value '保存' into tb_borrowkaihu.state for the given borrowhtid. Unlike
        /// update_state2, it takes no state argument and leaves borrowstate as it is.
        /// </summary>
        public static int update_state3(string borrowhtid)
        {
            string[] s_tag = new string[] { "@borrowhtid"};
            string[] s_value = new string[] { borrowhtid.ToString()};
            string sql = "update tb_borrowkaihu set state='保存' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Returns every stop-notice row for a djid. A djid may have several, and the query sets no
        /// order.
        /// </summary>
        public static SqlDataReader bsstop_select_bydjid(string djid)
        {
            string[] s_tag = new string[] { "@djid"};
            string[] s_value = new string[] { djid.ToString()};
            string sql = "select * from tb_bsstop where djid='@djid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }
        #endregion
        #region 逾期租金

        //添加逾期租金列表记录并删除此期逾期租金信息，然后添加新的逾期租金信息
        public static int borrowbackyanqi_add(string htid,int qihao,string backdate,string yanqidate,double backlixi,
            double backbenjin,double hejibenxi,double yqbacklixi,double yqbackbenjin,double yqhejibenxi,
            string jbren,string remark,string jbtime)
        {
            // qihao is an int and the doubles are formatted with the invariant culture, so their
            // placeholders stay unquoted in the SQL and always use '.' as the decimal separator.
            // For example, 1234.5 becomes "1234.5" even where the current culture would write
            // "1234,5", which would split the values list at the comma.
            string[] s_tag = new string[] { "@htid","@qihao","@backdate","@yanqidate","@backlixi","@backbenjin",
                "@hejibenxi","@yqbacklixi","@yqbackbenjin","@yqhejibenxi","@jbren","@remark","@jbtime"};
            string[] s_value = new string[] {htid.ToString(),qihao.ToString(),backdate.ToString(),yanqidate.ToString(),
            backlixi.ToString(CultureInfo.InvariantCulture),backbenjin.ToString(CultureInfo.InvariantCulture),hejibenxi.ToString(CultureInfo.InvariantCulture),yqbacklixi.ToString(CultureInfo.InvariantCulture),yqbackbenjin.ToString(CultureInfo.InvariantCulture),
            yqhejibenxi.ToString(CultureInfo.InvariantCulture),jbren.ToString(),remark.ToString(),jbtime.ToString()};
            // The first statement copies the current row for this contract and period into
            // tb_borrowbackyanqilist as a history entry. The insert...select names no target
            // columns, so tb_borrowbackyanqilist must have the same columns in the same order as
            // the select list.
            string sql = "insert into tb_borrowbackyanqilist select htid,qihao,backdate,yanqidate,backlixi,backbenjin,hejibenxi,yqbacklixi,yqbackbenjin,yqhejibenxi,jbren,remark,jbtime from tb_borrowbackyanqi where htid='@htid' and qihao=@qihao";
            // The old row is deleted and the new one inserted, so after the batch exactly one row
            // per htid and qihao holds the latest figures. If no prior row existed, the archive
            // step copies nothing and the insert still adds the row.
            string sql2 = "delete from tb_borrowbackyanqi where htid='@htid' and qihao=@qihao";
            string sql3 = "insert into tb_borrowbackyanqi(htid,qihao,backdate,yanqidate,backlixi,backbenjin,hejibenxi,yqbacklixi,yqbackbenjin,yqhejibenxi,jbren,remark,jbtime) values('@htid',@qihao,'@backdate','@yanqidate',@backlixi,@backbenjin,@hejibenxi,@yqbacklixi,@yqbackbenjin,@yqhejibenxi,'@jbren','@remark','@jbtime')";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                sql2 = sql2.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                sql3 = sql3.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            int result = 0;
            // The three statements run as one batch inside a single transaction. If a later one
            // fails, the earlier ones are rolled back.
            DbObjectSql dbObject = new DbObjectSql();
            // All three statements and the transaction control travel as one text in a single
            // ExcuteSuccess call. The method therefore returns that one call's result, not a
            // per-statement total.
            result += dbObject.ExcuteSuccess("set xact_abort on; begin tran; " + sql + "; " + sql2 + "; " + sql3 + "; commit tran;");
            return result;
        }
        //删除逾期租金信息
        public static int borrowbackyanqi_delete(string htid,int qihao)
        {
            // Removes only the current overdue row for one contract period. History copies already
            // placed in tb_borrowbackyanqilist stay untouched.
            string[] s_tag = new string[] { "@htid","@qihao"};
            string[] s_value = new string[] {htid.ToString(),qihao.ToString()};
            string sql = "delete from tb_borrowbackyanqi where htid='@htid' and qihao=@qihao";

            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            int result = 0;
            DbObjectSql dbObject = new DbObjectSql();
            result = dbObject.ExcuteSuccess(sql);
            return result;
        }
        /// <summary>
        /// Returns a reader over the overdue row for htid and period qihao. qihao goes into the SQL
        /// as an unquoted integer.
        /// </summary>
        public static SqlDataReader borrowbackyanqi_select_byid(string htid,int qihao)
        {
            string[] s_tag = new string[] {"@htid","@qihao"};
            string[] s_value = new string[] {htid.ToString(),qihao.ToString()};
            string sql = "select * from tb_borrowbackyanqi where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }
        //修改逾期租金信息
        public static int borrowbackyanqi_update(string htid, int qihao, string yanqidate, double yqbacklixi,
            double yqbackbenjin, double yqhejibenxi, string remark)
        {
            // Changes only the overdue date, the overdue interest, principal and total, and the
            // remark. backdate and the original amounts keep the values written by
            // borrowbackyanqi_add, and unlike that method this one archives no history row first.
            string[] s_tag = new string[] { "@htid","@qihao","@yanqidate","@yqbacklixi","@yqbackbenjin","@yqhejibenxi","@remark"};
            string[] s_value = new string[] {htid.ToString(),qihao.ToString(),yanqidate.ToString(),
            yqbacklixi.ToString(CultureInfo.InvariantCulture),yqbackbenjin.ToString(CultureInfo.InvariantCulture),yqhejibenxi.ToString(CultureInfo.InvariantCulture),remark.ToString()};
            string sql = "update tb_borrowbackyanqi set yanqidate='@yanqidate',yqbacklixi=@yqbacklixi,yqbackbenjin=@yqbackbenjin,yqhejibenxi=@yqhejibenxi,remark='@remark' where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }


        #endregion
        #region 系统管理

        #region 登录相关
        /// <summary>
        /// Records one login. logininfo_update later finds this row again by the same userid and
        /// logintime pair, so the logintime text passed here matters.
        /// </summary>
        public static int logininfo_add(string userid, string logintime, string ip, string mac, string state, string companyname)
        {
            string[] s_tag = new string[] { "@userid", "@logintime", "@ip", "@mac", "@state", "@companyname" };
            string[] s_value = new string[] { userid.ToString(), logintime.ToString(), ip.ToString(), mac.ToString(), state.ToString(), companyname.ToString() };
            string sql = "insert into tb_logininfo (userid,logintime,ip,mac,state,companyname) values('@userid','@logintime','@ip','@mac','@state','@companyname')";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }
        public static int logininfo_update(string userid, string logintime, string exittime, string state)
        {
            string[] s_tag = new string[] { "@userid", "@logintime", "@exittime", "@state" };
            string[] s_value = new string[] { userid.ToString(), logintime.ToString(), exittime.ToString(), state.ToString() };
            // The row is matched on the exact logintime value. The caller must pass the same value
            // used in logininfo_add, or no row is updated.
            string sql = "update tb_logininfo set exittime='@exittime',state='@state' where userid='@userid' and logintime='@logintime'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        public static SqlDataReader logininfo_select_byuserid(string userid)
        {
            string[] s_tag = new string[] { "@userid" };
            string[] s_value = new string[] { userid.ToString() };
            // Counts this user's sessions that started today and are still marked '在线'.
            // Style 23 turns both sides into yyyy-mm-dd, so the time of day is ignored.
            string sql = "select count(id) as onlinecount from tb_logininfo where convert(varchar(100),logintime,23) = convert(varchar(100),getdate(),23) and state = '在线' and userid = '@userid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            // count always yields exactly one row, so the reader holds a single onlinecount value,
            // which is 0 when the user has no matching session today.
            return dbObject.ExcuteReader(sql);
        }
        #endregion

        #region 登录操作

        /// <summary>
        /// Adds one operation entry linked to a login. loginid is an int and is written into the
        /// SQL without quotes.
        /// </summary>
        public static int loginoprations_add(int loginid, string oprations, string oprationtime)
        {
            string[] s_tag = new string[] { "@loginid", "@oprations", "@oprationtime" };
            string[] s_value = new string[] { loginid.ToString(), oprations.ToString(), oprationtime.ToString() };
            string sql = "insert into tb_loginoprations(loginid,oprations,oprationtime) values(@loginid,'@oprations','@oprationtime')";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        public static int loginoprations_delete(int id)
        {
            string[] s_tag = new string[] { "@id" };
            string[] s_value = new string[] { id.ToString() };
            // id is an int, so its text holds only digits and possibly a minus sign; that is why
            // this loop doubles no quotes.
            string sql = "delete from tb_loginoprations where id = @id";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// The where clause matches on loginid alone, so every operation row of that login gets the
        /// same oprations and oprationtime.
        /// </summary>
        public static int loginoprations_update(int loginid, string oprations, string oprationtime)
        {
            string[] s_tag = new string[] { "@loginid", "@oprations", "@oprationtime" };
            string[] s_value = new string[] { loginid.ToString(), oprations.ToString(), oprationtime.ToString() };
            string sql = "update tb_loginoprations set oprations='@oprations', oprationtime='@oprationtime' where loginid=@loginid";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Returns a reader over the single operation row with this integer id, or no rows if the
        /// id is absent.
        /// </summary>
        public static SqlDataReader loginoprations_select_dr(int id)
        {
            string[] s_tag = new string[] { "@id" };
            string[] s_value = new string[] { id.ToString() };
            string sql = "select * from tb_loginoprations where id=@id";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        /// <summary>
        /// The tag arrays are empty, so the loop body never runs and the query is sent as written.
        /// The Chinese aliases become the DataTable column names, and rows come newest id first.
        /// </summary>
        public static DataSet loginoprations_select()
        {
            string[] s_tag = new string[] { };
            string[] s_value = new string[] { };
            string sql = "select id as 编号, loginid as 登录编号,oprations as 操作记录,oprationtime as 操作时间 from tb_loginoprations order by id desc";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteDataSet(sql);
        }

        #endregion

        #region 登录信息浏览

        /// <summary>
        /// Has the same shape as loginoprations_select: all login rows, newest id first, with
        /// Chinese aliases as the column names of the returned DataSet.
        /// </summary>
        public static DataSet logininfo_select()
        {
            string[] s_tag = new string[] { };
            string[] s_value = new string[] { };
            string sql = "select id as 编号, userid as 用户名, logintime as 登录时间,exittime as 退出时间,ip as IP地址,mac as 网卡地址,state as 状态 from tb_logininfo order by id desc";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteDataSet(sql);
        }
        /// <summary>
        /// 分公司登录信息浏览带条件
        /// </summary>
        public static DataSet logininfo_select(string companyname)
        {
            // Limits the listing to rows whose companyname equals the argument, which is the value
            // stored by logininfo_add.
            string[] s_tag = new string[] { "@companyname" };
            string[] s_value = new string[] { companyname.ToString() };
            string sql = "select id as 编号, userid as 用户名, logintime as 登录时间,exittime as 退出时间,ip as IP地址,mac as 网卡地址,state as 状态 from tb_logininfo where companyname = '@companyname' order by id desc";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteDataSet(sql);
        }
        public static DataSet operatoronline_select_bystate(string state)
        {
            string[] s_tag = new string[] { "@state" };
            string[] s_value = new string[] { state.ToString() };
            // Joins users to their logins to add the name (xm). Only logins whose date part is
            // today and whose state equals the argument are listed, so a user who logged in
            // several times today appears once per login row.
            string sql = "select tb_userinfo.userid as '用户名',xm as '姓名',logintime as '登录时间',ip as 'IP' from tb_userinfo,tb_logininfo where tb_userinfo.userid=tb_logininfo.userid and convert(varchar(100),logintime,23) = convert(varchar(100),getdate(),23) and state='@state' ";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteDataSet(sql);
        }

        #endregion

        #region 在线情况

        /// <summary>
        /// Returns all login rows of a user in a given state across all dates, unlike
        /// logininfo_select_byuserid, which counts only today's '在线' rows.
        /// </summary>
        public static SqlDataReader logininfostate_select_byuserid(string userid, string state)
        {
            string[] s_tag = new string[] { "@userid", "@state" };
            string[] s_value = new string[] { userid.ToString(), state.ToString() };
            string sql = "select * from tb_logininfo where userid='@userid' and state='@state'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        public static int logininfo_updateState(string userid, string state)
        {
            string[] s_tag = new string[] { "@userid", "@state" };
            string[] s_value = new string[] { userid.ToString(), state.ToString() };
            // Closes every open session of the user at once. All rows with a null exittime get the
            // new state and the server's current time from getdate(). Rows that already have an
            // exittime keep it.
            string sql = "update tb_logininfo set state='@state',exittime=getdate() where userid='@userid' and exittime is null";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        #endregion

        #region 业务提醒

        public static int message_add(string msgid, string title, string msgkind, string content, string fasongren,
            string fasongtime, string isappendent, string isfxsend, string mobyephone, string infoid, string tablename, string hetongid,
            string backdate, double lixi, double benjin)
        {
            // The tag order differs from the column order, with @lixi and @benjin before
            // @backdate. This works because each tag is replaced by name. lixi and benjin go into
            // backlixi and backbenjin unquoted, in invariant format.
            string[] s_tag = new string[] { "@msgid", "@title", "@msgkind", "@content", "@fasongren", "@fasongtime",
                "@isappendent", "@isfxsend", "@mobyephone", "@infoid", "@tablename","@hetongid","@lixi","@benjin","@backdate" };
            string[] s_value = new string[] { msgid.ToString(), title.ToString(), msgkind.ToString(), content.ToString(), fasongren.ToString(), fasongtime.ToString(),
                isappendent.ToString(), isfxsend.ToString(), mobyephone.ToString(), infoid.ToString(), tablename.ToString(),hetongid.ToString(),lixi.ToString(CultureInfo.InvariantCulture),benjin.ToString(CultureInfo.InvariantCulture),backdate.ToString() };
            string sql = "insert into tb_message(msgid,title,msgkind,content,fasongren,fasongtime,isappendent,isfxsend,mobyephone,infoid,tablename,hetongid,backlixi,backbenjin,backdate) values('@msgid','@title','@msgkind','@content','@fasongren','@fasongtime','@isappendent','@isfxsend','@mobyephone','@infoid','@tablename','@hetongid',@lixi,@benjin,'@backdate')";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Removes a message together with its recipient rows and attachment records. Each table
        /// gets its own statement and ExcuteSuccess call, not wrapped in a transaction, and the
        /// method returns the sum of the three results.
        /// </summary>
        public static int message_delete(string msgid)
        {
            string[] s_tag = new string[] { "@msgid" };
            string[] s_value = new string[] { msgid.ToString() };
            string sql = "delete from tb_message where msgid = '@msgid'";
            string sql2 = "delete from tb_messagejshlist where msgid = '@msgid'";
            string sql3 = "delete from tb_appendentlist where msgid = '@msgid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                sql2 = sql2.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                sql3 = sql3.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            int result = 0;
            result += dbObject.ExcuteSuccess(sql);
            result += dbObject.ExcuteSuccess(sql2);
            result += dbObject.ExcuteSuccess(sql3);
            return result;
        }

        /// <summary>
        /// Deletes by title instead of msgid, so every message with that title, and the recipient
        /// rows carrying that title, are removed together. tb_appendentlist is not touched here.
        /// </summary>
        public static int message_delete_title(string title)
        {
            string[] s_tag = new string[] { "@title" };
            string[] s_value = new string[] { title.ToString() };
            string sql = "delete from tb_message where title = '@title'";
            string sql2 = "delete from tb_messagejshlist where title = '@title'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                sql2 = sql2.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            int result = 0;
            result += dbObject.ExcuteSuccess(sql);
            result += dbObject.ExcuteSuccess(sql2);
            return result;
        }

        public static SqlDataReader message_select_bymsgid(string msgid)
        {
            string[] s_tag = new string[] { "@msgid" };
            string[] s_value = new string[] { msgid.ToString() };
            // Returns a reader over the tb_message row or rows with this msgid.
            string sql = "select * from tb_message where msgid = '@msgid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        /// <summary>
        /// Returns 0 without touching the database when the recipient name is blank or just ";".
        /// Otherwise it inserts the recipient row, optionally sends a GMS text, and appends the
        /// name to the message's jshrenlist.
        /// </summary>
        public static int messagejshlist_add(string msgid, string jieshouren, string compayname, string readflag, string title,
            bool NeedSendGMSMessage, string bumen, string company)
        {
            //添加接收人员之前判断此人名字是否为空
            if (!(jieshouren.Trim() == "" || jieshouren.Trim() == ";"))
            {
                //插入任务记录表
                string[] s_tag = new string[] { "@msgid", "@jieshouren", "@compayname", "@readflag", "@title" };
                string[] s_value = new string[] { msgid.ToString(), jieshouren.ToString(), compayname.ToString(), readflag.ToString(), title.ToString() };
                string sql = "insert into tb_messagejshlist(msgid,jieshouren,comname,readflag,title) values('@msgid','@jieshouren','@compayname','@readflag','@title')";
                for (int i = 0; i < s_value.Length; i++)
                {
                    sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
                }
                DbObjectSql dbObject = new DbObjectSql();
                int result = dbObject.ExcuteSuccess(sql);
                //如果发送GMS消息
                if (NeedSendGMSMessage)
                {

                    // The text is read back from tb_message, so the message must have been added
                    // before its recipients for the GMS content to be non-empty.
                    string content = GetMessageContentById(msgid);
                    SendGMSMessage(jieshouren, content, bumen, company);
                }
                //增加接收人员到接收列表中
                string sql2 = "update tb_message set jshrenlist=isnull(jshrenlist,'')+'" + jieshouren.Replace("'", "''") + "'+';' from tb_message where msgid='" + msgid.Replace("'", "''") + "'";
                // result is reassigned here, so the value returned is that of the jshrenlist
                // update, not that of the recipient insert.
                result = dbObject.ExcuteSuccess(sql2);
                return result;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the content column for a msgid, treating a null msgid as an empty one. If several
        /// rows match, the last one read wins. No match, or any exception inside the try, returns
        /// "".
        /// </summary>
        public static string GetMessageContentById(string msgid)
        {
            string result = "";
            try
            {
                DbObjectSql dbObject = new DbObjectSql();
                string sqlString = "select * from tb_message where msgid ='" + (msgid ?? "").Replace("'", "''") + "'";
                System.Data.SqlClient.SqlDataReader dr = dbObject.ExcuteReader(sqlString);
                while (dr.Read())
                {
                    result = dr["content"].ToString();
                }

                dr.Close();
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Finds the phone number from the person's name and sends only when the number is
        /// non-blank. Without a number it returns false and sends nothing.
        /// </summary>
        public static bool SendGMSMessage(string userxm, string content, string bumen, string company)
        {
            bool result = false;
            GMS.GMSCenter g1 = new GMS.GMSCenter();
            string phonenum = GetUserPhonenumByUserXM(userxm);
            if (phonenum.Trim() != "")
            {
                result = g1.SendGMS(phonenum, g1.GetUid(), g1.GetPwd(), content);
                // Only a successful send is written to tb_gmsmessage; failed attempts leave no
                // log row.
                if (result)
                {
                    // The log row records the recipient name and number, the content, the local
                    // time as text, and the sender name from CommDefine.GetUserXM(). It is tagged
                    // with tb_userinfo and 业务提醒.
                    int i = gmsmessage_add(userxm, "系统用户", userxm, phonenum, content,
                        System.DateTime.Now.ToString(), CommFunctions.CommDefine.GetUserXM(),
                        userxm, "tb_userinfo", "业务提醒", bumen, company);
                }
            }
            return result;
        }
        /// <summary>
        /// Looks the user up by xm rather than by userid. If several users share the name, the last
        /// row read supplies the number. No match or an exception gives "", which SendGMSMessage
        /// treats as having no number.
        /// </summary>
        public static string GetUserPhonenumByUserXM(string userxm)
        {
            string result = "";
            try
            {
                DbObjectSql dbObject = new DbObjectSql();
                string sqlString = "select * from tb_userinfo where xm='" + (userxm ?? "").Replace("'", "''") + "'";
                System.Data.SqlClient.SqlDataReader dr = dbObject.ExcuteReader(sqlString);
                while (dr.Read())
                {
                    result = dr["mobytel"].ToString();
                }

                dr.Close();
            }
            catch
            {
            }
            return result;
        }

        public static int message_read(string msgid, string jieshouren, string compayname, string readflag)
        {
            string[] s_tag = new string[] { "@msgid", "@jieshouren", "@readflag" };
            string[] s_value = new string[] { msgid.ToString(), jieshouren.ToString(), readflag.ToString() };
            // Sets readflag for one recipient of one message, matching both msgid and the
            // recipient name as stored by messagejshlist_add.
            string sql = "update tb_messagejshlist set readflag='@readflag' where msgid = '@msgid' and jieshouren = '@jieshouren'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Returns a reader over every recipient row of a message, one row per messagejshlist_add
        /// call that got past its blank-name check.
        /// </summary>
        public static SqlDataReader messagejshlist_select_bymsgid(string msgid)
        {
            string[] s_tag = new string[] { "@msgid" };
            string[] s_value = new string[] { msgid.ToString() };
            string sql = "select * from tb_messagejshlist where msgid = '@msgid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        /// <summary>
        /// Records one attachment for a message. message_delete removes these rows by the same
        /// msgid.
        /// </summary>
        public static int appendentlist_add(string msgid, string appendentname, string appendentpath)
        {
            string[] s_tag = new string[] { "@msgid", "@appendentname", "@appendentpath" };
            string[] s_value = new string[] { msgid.ToString(), appendentname.ToString(), appendentpath.ToString() };
            string sql = "insert into tb_appendentlist(msgid,appendentname,appendentpath) values('@msgid','@appendentname','@appendentpath')";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Returns a reader over the attachment rows of a message. Several rows may exist for one
        /// msgid, and no order is set.
        /// </summary>
        public static SqlDataReader appendentlist_select_bymsgid(string msgid)
        {
            string[] s_tag = new string[] { "@msgid" };
            string[] s_value = new string[] { msgid.ToString() };
            string sql = "select * from tb_appendentlist where msgid = '@msgid'";
            for (int i = 0; i < s_value.Length; i++)
            {
                sql = sql.Replace(s_tag[i], s_value[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(sql);
        }

        #endregion

        #endregion
    }
}
