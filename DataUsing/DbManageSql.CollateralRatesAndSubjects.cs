/*
 * Builds SQL text for collateral and pledged-item records, rate settings, subject-kind settings
 * and planned repayment rows, then runs it through DbObjectSql, all as static members of the
 * partial DbManageSql class. Most methods follow one pattern: an array of placeholder names is
 * paired by index with an array of argument values. Each value has its single quotes doubled and
 * replaces its placeholder in a fixed SQL string with string.Replace, in array order. The finished
 * text goes to a new DbObjectSql. Queries return the SqlDataReader or DataSet it produces, and
 * inserts, updates and deletes return the int from ExcuteSuccess.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using Microsoft.Office.Interop.Word;
using DataAccess;
using CommFunctions;
using KeyAndReg;
using GMS;

namespace DataUsing
{/// <summary>
    /// 用于存储与数据得操作
    /// </summary>
    public partial class DbManageSql
    {
       #region 房产抵押相关
        /// <summary>
        /// 根据条件查询借款编号查询对应的抵押物信息
        /// </summary>
        public static SqlDataReader diyawuinfo_select_byhtid(string htid)
        {
            // Each placeholder in param lines up by index with its value in paramvalue. The loop
            // walks paramvalue.Length and reads param at the same index, so both arrays must keep
            // the same length and order. Calling ToString on a null htid throws
            // NullReferenceException before any SQL is built.
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            // The placeholder sits inside single quotes, so the value becomes a string literal in
            // the text. No SqlParameter is involved; the SQL string itself is edited.
            string strsql = "select * from tb_diyawuinfo where htid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                // Doubling single quotes keeps a value inside its literal: an id of A'1 becomes
                // A''1, which SQL Server reads back as A'1. Replace swaps every occurrence of the
                // placeholder, so a placeholder written twice gets the same value both times.
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            // A new DbObjectSql is created on every call, and nothing in these methods is kept
            // between calls.
            DbObjectSql dbobj = new DbObjectSql();
            // Matches on htid only, so the reader can yield zero, one or many collateral rows for
            // one loan id.
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 根据抵押物编号查询是否有对应的抵押物信息
        /// </summary>
        public static SqlDataReader diyawuinfo_select_byhtid2(string htid)
        {
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            // Despite the parameter name, the value is compared with diyawuid, not htid. Whether
            // the reader has any row tells if that collateral id exists in any loan.
            string strsql = "select * from tb_diyawuinfo where diyawuid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 根据条件查询借款编号查询有无新抵押物以及新抵押物编号不等于原来抵押物编号的记录
        /// </summary>
        public static SqlDataReader diyawuinfo_select_byhtid3(string newdiyawuid, string olddiyawuid)
        {
            string[] param = { "@newdiyawuid", "@olddiyawuid" };
            string[] paramvalue = { newdiyawuid.ToString(), olddiyawuid.ToString() };

            // A row comes back only when it has the new id and that id differs from the old one.
            // With new D2 and old D1, any existing D2 rows are returned, so the new id is already
            // used. With new D1 and old D1, both conditions cannot hold at once, so keeping the
            // same id never returns a row.
            string strsql = "select * from tb_diyawuinfo where diyawuid='@newdiyawuid' and diyawuid != '@olddiyawuid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 根据条件查询借款编号、抵押物编号，删除对应的抵押物信息
        /// </summary>
        public static int diyawuinfo_delete_bydiyawuid(string htid, string diyawuid)
        {
            string[] param = { "@htid", "@diyawuid" };
            string[] paramvalue = { htid.ToString(), diyawuid.ToString() };

            // Both conditions must match, so a collateral id recorded under a different loan id is
            // left in place.
            string strsql = "delete from tb_diyawuinfo where htid='@htid' and diyawuid = '@diyawuid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 查询某借款编号得抵押物信息
        /// </summary>
        public static System.Data.DataSet diyawuinfo_select(string htid)
        {
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            string strsql = "select * from tb_diyawuinfo where htid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            // Same filter as diyawuinfo_select_byhtid, but the rows are loaded into a DataSet
            // through ExcuteDataSet instead of being read through a SqlDataReader.
            return dbobj.ExcuteDataSet(strsql);
           
        }
       #endregion

        #region 质押物

        /// <summary>
        /// 根据条件查询借款编号、质押物编号查询对应的质押物信息
        /// </summary>
        public static SqlDataReader zhiyawuinfo_select_byhtidandzywid(string htid, string zhiyawuid)
        {
            string[] param = { "@htid", "@zhiyawuid" };
            string[] paramvalue = { htid.ToString(), zhiyawuid.ToString() };

            // Requires both htid and zhiyawuid to match, unlike zhiyawuinfo_select_byhtid2, which
            // looks at zhiyawuid alone across all loans.
            string strsql = "select * from tb_zhiyawuinfo where htid = '@htid' and zhiyawuid='@zhiyawuid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 增加新的质押物信息
        /// </summary>
        public static int zhiyawuinfo_add(string htid,string customerid,string customername, string zhiyawuid, string zhiyawuname,string zhiyawukind,double zhiyawupg,double zhiyawuchj,string zhiyawustate,string remark,
            string jbren,string jbdepartment,string jbtime,string jbcom)
        {
            string[] param = { "@htid", "@customerid", "@customername", "@zhiyawuid", "@zhiyawuname", "@zhiyawukind", "@zhiyawupg", "@zhiyawuchj", "@zhiyawustate", "@remark", "@jbren", "@jbdepartment", "@jbtime", "@jbcom" };
            // Both double amounts are formatted with InvariantCulture, so the decimal separator is
            // always a dot. For example, 1234.5 stays 1234.5 even where the current culture would
            // write 1234,5, which inside the VALUES list would read as two values. A null string
            // argument throws NullReferenceException at its ToString call.
            string[] paramvalue = { htid.ToString(),customerid.ToString(),customername.ToString(), zhiyawuid.ToString(), zhiyawuname.ToString(), zhiyawukind.ToString(), zhiyawupg.ToString(CultureInfo.InvariantCulture), zhiyawuchj.ToString(CultureInfo.InvariantCulture), zhiyawustate.ToString(), remark.ToString(),
                                      jbren.ToString(),jbdepartment.ToString(),jbtime.ToString(),jbcom.ToString()};

            // Text columns are wrapped in quotes, while @zhiyawupg and @zhiyawuchj stay bare, so
            // the formatted doubles go in as numeric literals.
            string strsql = "insert into tb_zhiyawuinfo(htid,customerid,customername,zhiyawuid,zhiyawuname,zhiyawukind,zhiyawupg,zhiyawuchj,zhiyawustate,remark,jbren,jbdepartment,jbtime,jbcom) values('@htid','@customerid','@customername','@zhiyawuid','@zhiyawuname','@zhiyawukind',@zhiyawupg,@zhiyawuchj,'@zhiyawustate','@remark','@jbren','@jbdepartment','@jbtime','@jbcom')";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 修改新的质押物基本信息
        /// </summary>
        public static int zhiyawuinfo_update(string htid, string zhiyawuid, string oldzhiyawuid,string zhiyawuname, string zhiyawukind, double zhiyawupg, double zhiyawuchj, string zhiyawustate, string remark)
        {
            string[] param = { "@htid", "@zhiyawuid", "@oldzhiyawuid", "@zhiyawuname", "@zhiyawukind", "@zhiyawupg", "@zhiyawuchj", "@zhiyawustate", "@remark" };
            string[] paramvalue = { htid.ToString(),  zhiyawuid.ToString(),oldzhiyawuid.ToString(),zhiyawuname.ToString(), zhiyawukind.ToString(), zhiyawupg.ToString(CultureInfo.InvariantCulture), zhiyawuchj.ToString(CultureInfo.InvariantCulture), zhiyawustate.ToString(), remark.ToString()};

            // The WHERE clause uses @oldzhiyawuid, so the id itself can change: the row found by
            // the old id receives the new zhiyawuid. The text @oldzhiyawuid does not contain
            // @zhiyawuid, so replacing @zhiyawuid first leaves the old-id placeholder intact.
            // zhiyawuinfo_select_byhtid3 reports whether the new id is already taken.
            string strsql = "update tb_zhiyawuinfo set zhiyawuid = '@zhiyawuid', zhiyawuname = '@zhiyawuname',zhiyawukind = '@zhiyawukind',zhiyawupg = '@zhiyawupg',zhiyawuchj = '@zhiyawuchj',zhiyawustate = '@zhiyawustate',remark = '@remark' where htid = '@htid' and zhiyawuid = '@oldzhiyawuid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 根据条件查询借款编号删除对应的质押物信息
        /// </summary>
        public static int zhiyawuinfo_delete(string htid)
        {
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            // Removes every pledged-item row of the loan id, however many there are;
            // zhiyawuinfo_delete_byzhiyawuid removes a single item.
            string strsql = "delete from tb_zhiyawuinfo where htid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 查询某借款编号得质押物信息
        /// </summary>
        public static System.Data.DataSet zhiyawuinfo_select_byhtid_ds(string htid)
        {
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            // The aliases give the DataSet Chinese column headings for display. htid and jbcom are
            // not among the returned columns.
            string strsql = "select customerid as 客户编号,customername as 客户名称,zhiyawuid as 质押物编号,zhiyawuname as 名称,zhiyawukind as 类别,zhiyawupg as 评估价,zhiyawuchj as 成交价,zhiyawustate as 质押物状态,remark as 备注,jbren as 经办人,jbdepartment as 经办部门,jbtime as 经办时间 from tb_zhiyawuinfo where htid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(strsql);

        }
        /// <summary>
        /// 根据条件查询借款编号查询对应的质押物信息
        /// </summary>
        public static SqlDataReader zhiyawuinfo_select_byhtid(string htid)
        {
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            // Returns the raw tb_zhiyawuinfo columns through a reader, where
            // zhiyawuinfo_select_byhtid_ds returns a chosen, renamed set of columns in a DataSet.
            string strsql = "select * from tb_zhiyawuinfo where htid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }

        /// <summary>
        /// 根据质押物编号查询是否有对应的质押物信息
        /// </summary>
        public static SqlDataReader zhiyawuinfo_select_byhtid2(string htid)
        {
            string[] param = { "@htid" };
            string[] paramvalue = { htid.ToString() };

            // As in diyawuinfo_select_byhtid2, the argument named htid is matched against
            // zhiyawuid.
            string strsql = "select * from tb_zhiyawuinfo where zhiyawuid='@htid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }

        /// <summary>
        /// 根据条件查询借款编号查询有无新质押物以及新质押物编号不等于原来质押物编号的记录
        /// </summary>
        public static SqlDataReader zhiyawuinfo_select_byhtid3(string newzhiyawuid, string oldzhiyawuid)
        {
            string[] param = { "@newzhiyawuid", "@oldzhiyawuid" };
            string[] paramvalue = { newzhiyawuid.ToString(), oldzhiyawuid.ToString() };

            // Same logic as diyawuinfo_select_byhtid3, applied to tb_zhiyawuinfo: a row comes back
            // only when the new id already exists and differs from the old id.
            string strsql = "select * from tb_zhiyawuinfo where zhiyawuid='@newzhiyawuid' and zhiyawuid != '@oldzhiyawuid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 根据条件查询借款编号、质押物编号，删除对应的质押物信息
        /// </summary>
        public static int zhiyawuinfo_delete_byzhiyawuid(string htid, string zhiyawuid)
        {
            string[] param = { "@htid", "@zhiyawuid" };
            string[] paramvalue = { htid.ToString(), zhiyawuid.ToString() };

            // Deletes one pledged item, and only when it belongs to the given loan id.
            string strsql = "delete from tb_zhiyawuinfo where htid='@htid' and zhiyawuid = '@zhiyawuid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        #endregion

        #region 利率设定设置

        /// <summary>
        /// 新增加利率设置
        /// </summary>
        public static int rateset_add(string rateid, string ratename, double rate, double yuqirate, string ratekind, double dbrate, double fwfrate, double dkfwfrate, double dkzhglfrate)
        {
            string[] param = { "@rateid", "@ratename", "@rate", "@yuqirate", "@ratekind", "@dbrate", "@fwfrate", "@dkfwfrate", "@dkzhglfrate" };
            // All five rate amounts are formatted with InvariantCulture, so 0.0435 is written as
            // 0.0435 whatever the machine's culture.
            string[] paramvalue = { rateid.ToString(), ratename.ToString(),rate.ToString(CultureInfo.InvariantCulture),yuqirate.ToString(CultureInfo.InvariantCulture), ratekind.ToString(), dbrate.ToString(CultureInfo.InvariantCulture), fwfrate.ToString(CultureInfo.InvariantCulture), dkfwfrate.ToString(CultureInfo.InvariantCulture), dkzhglfrate.ToString(CultureInfo.InvariantCulture) };

            // Rate values go in as unquoted numeric literals. Some placeholders fill differently
            // named columns: @dbrate fills danbaorate, @fwfrate fuwufeirate, @dkfwfrate dkfuwufei
            // and @dkzhglfrate dkzhguanlfrate.
            string strsql = "insert into tb_rateset(rateid,ratename,rate,yuqirate,ratekind,danbaorate,fuwufeirate,dkfuwufei,dkzhguanlfrate) values('@rateid','@ratename',@rate,@yuqirate,'@ratekind',@dbrate,@fwfrate,@dkfwfrate,@dkzhglfrate)";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                // @rate is a prefix of @rateid, @ratename and @ratekind. Replaced at its turn in
                // the loop, it would hit the still-unreplaced @ratekind: with rate 0.05,
                // '@ratekind' would become '0.05kind'. Skipping it here leaves it for after the
                // loop, when no longer placeholder remains.
                if (!param[i].Equals("@rate"))
                {
                    strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
                }
            }
            // By this point every longer placeholder starting with @rate is gone, so only the rate
            // column's slot is filled. A formatted double contains no quote, so nothing needs
            // doubling.
            strsql = strsql.Replace("@rate", rate.ToString(CultureInfo.InvariantCulture));
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 修改利率设置
        /// </summary>
        public static int rateset_update(string rateid, string ratename, double rate, double yuqirate, string ratekind, double dbrate, double fwfrate, double dkfwfrate, double dkzhglfrate)
        {
            string[] param = { "@rateid", "@ratename", "@rate", "@yuqirate", "@ratekind", "@dbrate", "@fwfrate", "@dkfwfrate", "@dkzhglfrate" };
            string[] paramvalue = { rateid.ToString(), ratename.ToString(), rate.ToString(CultureInfo.InvariantCulture), yuqirate.ToString(CultureInfo.InvariantCulture), ratekind.ToString(), dbrate.ToString(CultureInfo.InvariantCulture), fwfrate.ToString(CultureInfo.InvariantCulture), dkfwfrate.ToString(CultureInfo.InvariantCulture), dkzhglfrate.ToString(CultureInfo.InvariantCulture) };

            // Uses the same substitution order as rateset_add. rateid is matched in the WHERE
            // clause and is not itself changed.
            string strsql = "update tb_rateset set ratename='@ratename',rate=@rate,yuqirate=@yuqirate,ratekind='@ratekind',danbaorate = @dbrate,fuwufeirate=@fwfrate,dkfuwufei = @dkfwfrate,dkzhguanlfrate = @dkzhglfrate where rateid='@rateid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                if (!param[i].Equals("@rate"))
                {
                    strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
                }
            }
            strsql = strsql.Replace("@rate", rate.ToString(CultureInfo.InvariantCulture));
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 删除利率设置信息
        /// </summary>
        public static int rateset_delete(string rateid)
        {
            string[] param = { "@rateid" };
            string[] paramvalue = { rateid.ToString() };

            // This method does not check whether the rate is used. rateset_select_isuse1 and
            // rateset_select_isuse2 report whether the id appears in tb_borrowkaihu or
            // tb_lenddengji.
            string strsql = "delete from tb_rateset  where rateid='@rateid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
      
        /// <summary>
        /// 查询利率设置
        /// </summary>
        public static System.Data.DataSet rateset_select(string jujianname,string danbaoname,string dkfwfname,string dkzhglfname)
        {
            // Both arrays are empty, so the loop below never runs. The only caller values are the
            // four display names spliced directly into the SQL text.
            string[] param = {  };
            string[] paramvalue = { };

            // The four names become quoted column aliases, so the caller chooses the headings of
            // the four rate columns. A null name is turned into an empty string, and any single
            // quote is doubled. Rows come newest first by id.
            string strsql = "select rateid as 利率编号,ratename as 利率名称,rate as 借款利率,ratekind as 利率类别,fuwufeirate as '" + (jujianname ?? "").Replace("'", "''") + "',danbaorate as '" + (danbaoname ?? "").Replace("'", "''") + "',dkfuwufei as '" + (dkfwfname ?? "").Replace("'", "''") + "',dkzhguanlfrate as '" + (dkzhglfname ?? "").Replace("'", "''") + "' from tb_rateset order by id desc";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i]);
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(strsql);
        }
        /// <summary>
        /// 查询利率类别设置for借款登记
        /// </summary>
        public static System.Data.DataSet rateset_select_bytype(string datetype, string jujianname, string danbaoname, string dkfwfname, string dkzhglfname)
        {
            string[] param = { "@datetype" };
            string[] paramvalue = { datetype.ToString() };

            // The placeholder sits between % wildcards in a LIKE pattern, so rates whose name
            // contains the text are returned: an argument of month gives '%month%'. The aliases
            // are supplied by the caller as in rateset_select.
            string strsql = "select rateid as 利率编号,ratename as 利率名称,rate as 借款利率,ratekind as 利率类别,fuwufeirate as '" + (jujianname ?? "").Replace("'", "''") + "',danbaorate as '" + (danbaoname ?? "").Replace("'", "''") + "',dkfuwufei as '" + (dkfwfname ?? "").Replace("'", "''") + "',dkzhguanlfrate as '" + (dkzhglfname ?? "").Replace("'", "''") + "' from tb_rateset where ratename like '%@datetype%' order by id desc"; ;
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(strsql);
        }
        /// <summary>
        /// 根据条件查询利率序号返回实体 
        /// </summary>
        public static SqlDataReader rateset_select_byid(string rateid)
        {
            string[] param = { "@rateid" };
            string[] paramvalue = { rateid.ToString() };

            // Returns whole tb_rateset rows under their stored column names, unlike the aliased
            // DataSet queries.
            string strsql = "select * from tb_rateset where rateid='@rateid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 根据条件查询利率名称返回实体 
        /// </summary>
        public static SqlDataReader rateset_select_byname(string ratename)
        {
            string[] param = { "@ratename" };
            string[] paramvalue = { ratename.ToString() };

            // Exact match on ratename; an empty reader means no rate has that name.
            string strsql = "select * from tb_rateset where ratename='@ratename'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 检查在借款开户时利率是否被使用  
        /// </summary>
        public static SqlDataReader rateset_select_isuse1(string rateid)
        {
            string[] param = { "@rateid" };
            string[] paramvalue = { rateid.ToString() };

            // Only rateid is selected. Any row in the reader means the rate id appears in
            // tb_borrowkaihu, one row per matching record.
            string strsql = "select rateid from tb_borrowkaihu where rateid='@rateid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 检查在借款登记时利率是否被使用  
        /// </summary>
        public static SqlDataReader rateset_select_isuse2(string rateid)
        {
            string[] param = { "@rateid" };
            string[] paramvalue = { rateid.ToString() };

            // Same test as rateset_select_isuse1, made against tb_lenddengji.
            string strsql = "select rateid from tb_lenddengji where rateid='@rateid'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        #endregion

        #region 科目类别设置
        /// <summary>
        /// 新增加科目类别设置
        /// </summary>
        public static int kemukind_add(string kemukind, string borrowkemu, string yuqikemu,string daizhikemu,string daizhkemu,string huaizhkemu)
        {
            string[] param = { "@kemukind", "@borrowkemu", "@yuqikemu", "@daizhikemu", "@daizhkemu", "@huaizhkemu" };
            string[] paramvalue = { kemukind.ToString(), borrowkemu.ToString(), yuqikemu.ToString(), daizhikemu.ToString(), daizhkemu.ToString(), huaizhkemu.ToString() };

            // All six values are stored as quoted text, so no number formatting is involved.
            string strsql = "insert into tb_kemukind(kemukind,borrowkemu,yuqikemu,daizhikemu,daizhkemu,huaizhkemu) values('@kemukind','@borrowkemu','@yuqikemu','@daizhikemu','@daizhkemu','@huaizhkemu')";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 修改科目类别设置
        /// </summary>
        public static int kemukind_update(int id, string kemukind, string borrowkemu, string yuqikemu, string daizhikemu, string daizhkemu, string huaizhkemu)
        {
            string[] param = { "@id", "@kemukind", "@borrowkemu", "@yuqikemu", "@daizhikemu", "@daizhkemu", "@huaizhkemu" };
            string[] paramvalue = { id.ToString(),kemukind.ToString(), borrowkemu.ToString(), yuqikemu.ToString(), daizhikemu.ToString(), daizhkemu.ToString(), huaizhkemu.ToString()};

            // The int id is unquoted in the WHERE clause, and its digits contain no quote for the
            // doubling step to change. No other placeholder contains the text @id, so replacing it
            // first affects only the WHERE clause.
            string strsql = "update tb_kemukind set kemukind='@kemukind',borrowkemu='@borrowkemu',yuqikemu='@yuqikemu',daizhikemu='@daizhikemu',daizhkemu='@daizhkemu',huaizhkemu='@huaizhkemu' where id=@id";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 修改科目类别名称的科目名称
        /// </summary>
        public static int kemukindName_update(string kemukind)
        {
            string[] param = { "@kemukind" };
            string[] paramvalue = { kemukind.ToString() };

            string strsql = "update tb_kemukind set kemukind='@kemukind' where kemukind='@kemukind'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 删除序号为于各科目设置
        /// </summary>
        public static int kemukind_delete(int id)
        {
            string[] param = { "@id" };
            string[] paramvalue = { id.ToString() };

            // Removes one row by its numeric id; kemukindName_delete removes every row that shares
            // a kind name.
            string strsql = "delete from tb_kemukind  where id=@id";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        /// <summary>
        /// 删除科目类别名称的科目名称
        /// </summary>
        public static int kemukindName_delete(string kemukind)
        {
            string[] param = { "@kemukind" };
            string[] paramvalue = { kemukind.ToString() };

            // Every tb_kemukind row with this kind name is deleted, so a kind with several subject
            // rows is cleared in one call.
            string strsql = "delete from tb_kemukind  where kemukind='@kemukind'";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        
        /// <summary>
        /// 返回不同的科目类别名称的实体
        /// </summary>
        public static SqlDataReader kemukindName_select_dr()
        {
            string[] param = { };
            string[] paramvalue = { };

            // distinct returns each kind name once, even when several rows share it.
            string strsql = "select distinct kemukind from tb_kemukind";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i]);
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
        /// <summary>
        /// 查询科目类别设置
        /// </summary>
        public static System.Data.DataSet kemukind_select()
        {
            string[] param = {  };
            string[] paramvalue = { };

            // Rows in which none of borrowkemu, yuqikemu, daizhikemu and daizhkemu holds a
            // non-empty value are left out, so a row holding only a kind name is not listed.
            // huaizhkemu plays no part in that test. Results come newest id first.
            string strsql = "select id as 编号,kemukind as 科目类别名称,borrowkemu as 科目名称,yuqikemu as 逾期科目名称,daizhikemu as 呆滞科目名称,daizhkemu as 呆账科目名称,huaizhkemu as 坏账科目名称 from tb_kemukind  where (borrowkemu<>'' or yuqikemu<>'' or daizhikemu<>'' or daizhkemu<>'') order by id desc";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i]);
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(strsql);
        }
        /// <summary>
        /// 查询某科目类别名称的科目类别设置
        /// </summary>
        public static System.Data.DataSet kemukind_select_bykindName(string kemukind)
        {
            string[] param = { "@kemukind" };
            string[] paramvalue = { kemukind.ToString() };

            // Same filter, aliases and order as kemukind_select, narrowed to one kind name.
            string strsql = "select id as 编号,kemukind as 科目类别名称,borrowkemu as 科目名称,yuqikemu as 逾期科目名称,daizhikemu as 呆滞科目名称,daizhkemu as 呆账科目名称,huaizhkemu as 坏账科目名称  from tb_kemukind where (borrowkemu<>'' or yuqikemu<>'' or daizhikemu<>'' or daizhkemu<>'') and kemukind='@kemukind' order by id desc";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(strsql);
        }
        /// <summary>
        /// 根据条件序号科目设置得相关实体 
        /// </summary>
        public static SqlDataReader kemukind_select_byid(int id)
        {
            string[] param = { "@id" };
            string[] paramvalue = { id.ToString() };

            // id is numeric, so its placeholder is unquoted.
            string strsql = "select * from tb_kemukind where id=@id";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(strsql);
        }
                     
        #endregion

        #region 借款余额表计划还款
        /// <summary>
        /// 保存借款余额表得计划还款
        /// </summary>
        public static int borrowbackplan_add(string htid,int qihao,double backlixi,double backbenjin,double hejibenxi,string backdate,string remark,string isback,double dkfwf,double dkzhglf, double shangqizrlixi)
        {
            // Eleven placeholders feed eighteen columns. Several appear twice in the SQL text, and
            // Replace fills every occurrence.
            string[] param = {"@htid","@qihao","@backlixi","@backbenjin","@hejibenxi","@backdate","@remark","@isback","@dkfwf","@dkzhglf","@shangqizrlixi"};
            string[] paramvalue = { htid.ToString(), qihao.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture), backdate.ToString(), remark.ToString(), isback.ToString(), dkfwf.ToString(CultureInfo.InvariantCulture), dkzhglf.ToString(CultureInfo.InvariantCulture), shangqizrlixi.ToString(CultureInfo.InvariantCulture) };

            // backlixi, dkfwf and dkzhglf each fill two columns and set a third to 0. For example,
            // backlixi 120.5 writes 120.5 to backlixi and backyslixi and 0 to backsylixi.
            // backbenjin fills backbenjin and backysbenjin with no zero column. hejibenxi is
            // stored as passed, not computed from the parts.
            string strsql = "insert into tb_borrowbackplan(htid,qihao,backlixi,backyslixi,backsylixi,backbenjin,backysbenjin,hejibenxi,backdate,remark,isback,backdkfwf,backysdkfwf,backsydkfwf,backdkzhglf,backysdkzhglf,backsydkzhglf,shangqizrlixi) values('@htid',@qihao,@backlixi,@backlixi,0,@backbenjin,@backbenjin,@hejibenxi,'@backdate','@remark','@isback',@dkfwf,@dkfwf,0,@dkzhglf,@dkzhglf,0,@shangqizrlixi)";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }

        /// <summary>
        /// 保存借款余额表得计划还款
        /// </summary>
        public static int borrowbackplan2_add(string htid, int qihao, double backlixi, double backbenjin, double hejibenxi, string backdate, string remark, string isback,
            double jixibenjin, double yearlilv, double jixidays)
        {
            string[] param = { "@htid", "@qihao", "@backlixi", "@backbenjin", "@hejibenxi", "@backdate", "@remark", "@isback", "@jixibenjin", "@yearlilv", "@jixidays" };
            string[] paramvalue = { htid.ToString(), qihao.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture), backdate.ToString(), remark.ToString(), isback.ToString(),
             jixibenjin.ToString(CultureInfo.InvariantCulture), yearlilv.ToString(CultureInfo.InvariantCulture), jixidays.ToString(CultureInfo.InvariantCulture) };

            // Stores jixibenjin, yearlilv and jixidays in place of the fee columns and
            // shangqizrlixi written by borrowbackplan_add, and wraps these three values in quotes.
            // The repeated backlixi and backbenjin columns and the zero backsylixi are the same as
            // in borrowbackplan_add.
            string strsql = "insert into tb_borrowbackplan(htid,qihao,backlixi,backyslixi,backsylixi,backbenjin,backysbenjin,hejibenxi,backdate,remark,isback,jixibenjin,yearlilv,jixidays) values('@htid',@qihao,@backlixi,@backlixi,0,@backbenjin,@backbenjin,@hejibenxi,'@backdate','@remark','@isback', '@jixibenjin', '@yearlilv', '@jixidays')";
            for (int i = 0; i < paramvalue.Length; i++)
            {
                strsql = strsql.Replace(param[i], paramvalue[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(strsql);
        }
        #endregion
    }
}
