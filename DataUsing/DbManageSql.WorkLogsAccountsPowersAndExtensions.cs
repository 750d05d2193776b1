/*
 * Builds and runs SQL for the work-log table, tb_jiesuanscane, tb_csguilei, income and payment
 * records, the tb_powerbumenset and tb_powercomset permission tables, and tb_xudai with
 * tb_xudaibackplan. Almost every method fills an SQL template by swapping named placeholders such
 * as @workdate for values. Two parallel arrays drive the swap, and single quotes are doubled in
 * values that sit inside quotes. The finished text goes to a fresh DataAccess.DbObjectSql: writes
 * return the int from IndertData or ExcuteSuccess, and reads return a SqlDataReader or a DataSet.
 * The methods share no state and need no call order, and the two list-based permission queries
 * pass their stepmenid list through InList.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
namespace DataUsing
{
    public partial class DbManageSql
    {
        //工作日志
        public static int worklog_add(string workdate,string weekday,string starttime,string endtime,string dutykind,string workkind,string workcontent,string creater,string createdate,string createbumen,string createcom,string isover,string state,string domen,string updatetime)
        {
            // Names and values are matched by index, so both arrays must keep the same order. The
            // loop runs over ps_vl, so an extra name in ps_fd would stay in the SQL unreplaced,
            // while an extra value would throw an IndexOutOfRangeException.
            string[] ps_fd = { "@workdate", "@weekday", "@starttime", "@endtime", "@dutykind", "@workkind", "@workcontent", "@creater", "@createdate", "@createbumen", "@createcom","@isover","@state","@domen","@updatetime"};
            // Every argument is converted with ToString, so a null string argument throws a
            // NullReferenceException here, before the ?? "" guard in the loop is ever reached.
            string[] ps_vl = { workdate.ToString(), weekday.ToString(), starttime.ToString(), endtime.ToString(), dutykind.ToString(), workkind.ToString(), workcontent.ToString(),creater.ToString(),createdate.ToString(),createbumen.ToString(),createcom.ToString(),isover.ToString(),state.ToString(),domen.ToString(),updatetime.ToString()};
            // Every placeholder sits inside single quotes, so each column receives a string
            // literal whatever its database type. That is why every value must be quote-escaped in
            // the loop below.
            string sql = "insert into tb_worklog(workdate,weekday,starttime,endtime,dutykind,workkind,workcontent,creater,createdate,createbumen,createcom,isover,state,domen,updatetime) values('@workdate','@weekday','@starttime','@endtime','@dutykind','@workkind','@workcontent','@creater','@createdate','@createbumen','@createcom','@isover','@state','@domen','@updatetime')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                // Replace swaps every occurrence of the placeholder. Doubling each ' keeps a value
                // such as it's inside one literal, 'it''s', instead of closing the quote early. No
                // placeholder here is a prefix of another (for example @creater and @createdate);
                // a shorter one replaced first would otherwise cut into the longer.
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            // A new DbObjectSql is created on every call, so no connection or command object is
            // shared between methods in this class.
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.IndertData(sql);
        }
        //工作日志修改
        public static int worklog_update(int id,string workdate, string weekday, string starttime, string endtime, string dutykind, string workkind, string workcontent, string creater, string createdate, string createbumen, string createcom,string isover, string state, string domen, string updatetime)
        {
            // @id is replaced first. No other placeholder or other text in the template contains
            // @id, so this cannot disturb the later replacements.
            string[] ps_fd = {"@id","@workdate", "@weekday", "@starttime", "@endtime", "@dutykind", "@workkind", "@workcontent", "@creater", "@createdate", "@createbumen", "@createcom","@isover","@state", "@domen", "@updatetime" };
            string[] ps_vl = {id.ToString(), workdate.ToString(), weekday.ToString(), starttime.ToString(), endtime.ToString(), dutykind.ToString(), workkind.ToString(), workcontent.ToString(), creater.ToString(), createdate.ToString(), createbumen.ToString(), createcom.ToString(), isover.ToString(),state.ToString(), domen.ToString(), updatetime.ToString() };
            // Every column is overwritten, including creater and createdate, so a caller must pass
            // the stored values for any field it means to keep. Only id is left unquoted, because
            // it is an int.
            string sql = "update tb_worklog set workdate='@workdate',weekday='@weekday',starttime='@starttime',endtime='@endtime',dutykind='@dutykind',workkind='@workkind',workcontent='@workcontent',creater='@creater',createdate='@createdate',createbumen='@createbumen',createcom='@createcom',isover='@isover',state='@state',domen='@domen',updatetime='@updatetime' where id=@id";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            // The result comes from ExcuteSuccess, the call also used by the deletes and by most
            // inserts below.
            return db.ExcuteSuccess(sql);
        }
        //工作日志查询
        public static SqlDataReader worklog_select_byid(int id)
        {
            string[] ps_fd = { "@id"};
            string[] ps_vl = { id.ToString()};
            // id is an int, so its text holds no quote and is placed bare without escaping. For
            // example, id 42 yields where id=42.
            string sql = "select * from tb_worklog where id=@id";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], ps_vl[i]);
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            // The SqlDataReader goes back to the caller, who is responsible for reading and
            // closing it; every reader-returning method in this class hands over its reader this
            // way.
            return db.ExcuteReader(sql);
        }
        //工作日志删除
        public static int worklog_delete_byid(int id)
        {
            string[] ps_fd = { "@id" };
            string[] ps_vl = { id.ToString() };
            // As in worklog_select_byid, the int id is substituted unquoted. An id with no
            // matching row deletes nothing.
            string sql = "delete from tb_worklog where id=@id";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], ps_vl[i]);
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }

        //用于新增结算扫描件
        public static int jiesuanscane_add(string htid, int qihao,string filename, string remark)
        {
            // htid, filename and remark call ToString, so any of them being null throws before the
            // SQL is built.
            string[] ps_fd = { "@htid","@qihao", "@filename", "@remark" };
            string[] ps_vl = { htid.ToString(), qihao.ToString(), filename.ToString(), remark.ToString() };
            // htid is quoted as a string while @qihao is bare because qihao is an int. For
            // example, htid A1 and qihao 3 give values('A1',3,...).
            string sql = "insert into tb_jiesuanscane(htid,qihao,filename,remark) values('@htid',@qihao,'@filename','@remark')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.IndertData(sql);
        }
        //用于查询结算扫描件
        public static SqlDataReader jiesuan_selectscane(string htid)
        {
            string[] ps_fd = { "@htid" };
            string[] ps_vl = { htid.ToString()};
            // htid is compared as a string literal and there is no order by, so every scan row for
            // that htid comes back in whatever order the database returns.
            string sql = "select * from tb_jiesuanscane where htid='@htid' ";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        //用于删除结算扫描件
        public static int jiesuanscane_byid(int id)
        {
            string[] ps_fd = { "@id" };
            string[] ps_vl = { id.ToString() };
            // Deletes a single scan row by its numeric id, unlike jiesuan_selectscane, which
            // selects by htid.
            string sql = "delete from tb_jiesuanscane where id=@id";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], ps_vl[i]);
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //增加客户规类名
        //添加客户规类名
        public static int csguilei_add(string cstypename)
        {
            string[] ps_fd = { "@cstypename" };
            string[] ps_vl = { cstypename.ToString() };
            string sql = "insert into tb_csguilei(cstypename) values('@cstypename')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            // This insert runs through ExcuteSuccess like the updates and deletes, whereas
            // worklog_add and jiesuanscane_add use IndertData. The meaning of the returned int
            // therefore depends on which call a method uses.
            return db.ExcuteSuccess(sql);
        }
        //删除客户规类名
        public static int csguilei_delete(int id)
        {
            string[] ps_fd = { "@id" };
            string[] ps_vl = { id.ToString() };
            string sql = "delete from tb_csguilei where id=@id";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], ps_vl[i]);
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //记录客户规类名
        public static DataSet csguilei_select()
        {
            string[] ps_fd = { };
            string[] ps_vl = { };
            // Both arrays are empty, so the loop body never runs and the SQL is sent as written.
            // The aliases 编号 and 分类名称 become the DataSet's column names, with the highest id
            // first.
            string sql = "select id as 编号,cstypename as 分类名称 from tb_csguilei order by id desc";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], ps_vl[i]);
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteDataSet(sql);
        }
        //读取客户规类名
        public static SqlDataReader csguilei_select_dr()
        {
            string[] ps_fd = { };
            string[] ps_vl = { };
            // Unlike csguilei_select, this returns the raw columns without aliases or ordering,
            // and through a reader rather than a DataSet.
            string sql = "select * from tb_csguilei ";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], ps_vl[i]);
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// 增加回款单记录
        /// </summary>
        /// <param name="number"></param>
        /// <param name="incomedatetime"></param>
        /// <param name="payunit"></param>
        /// <param name="totalprice"></param>
        /// <param name="remark"></param>
        /// <param name="operat"></param>
        /// <param name="subdetailnumber"></param>
        /// <param name="jbren"></param>
        /// <param name="jbbumen"></param>
        /// <param name="jbcom"></param>
        /// <returns></returns>
        public static int incom_add(string number, DateTime incomedatetime, string payunit, string totalprice, string remark, string operat, string subdetailnumber,string jbren, string jbbumen, string jbcom,string jbtime)
        {
            // Unlike worklog_add, most strings go in without ToString, so a null number, payunit,
            // remark, operat and so on becomes an empty literal through the ?? "" in the loop.
            // totalprice and jbtime still call ToString and throw on null.
            string[] ps_fd = { "@number", "@incomedatetime", "@payunit", "@totalprice", "@remark", "@operat", "@subdetailnumber", "@jbren", "@jbbumen", "@jbcom", "@jbtime" };
            // incomedatetime is formatted as yyyy-MM-dd, so only the date part reaches the SQL and
            // the time of day is dropped.
            string[] ps_vl = { number, incomedatetime.ToString("yyyy-MM-dd"), payunit, totalprice.ToString(), remark, operat, subdetailnumber, jbren, jbbumen, jbcom,jbtime.ToString() };
            // The SQL column names differ from the placeholders: @operat fills operator and
            // @subdetailnumber fills subnumber.
            string sql = "insert into tb_recordincome(number,incomedatetime,payunit,totalprice,remark,operator,subnumber,jbren,jbbumen,jbcom,jbtime) values('@number','@incomedatetime','@payunit','@totalprice','@remark','@operat','@subdetailnumber','@jbren','@jbbumen','@jbcom','@jbtime')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 修改回款单记录
        /// </summary>
        /// <param name="number"></param>
        /// <param name="incomedatetime"></param>
        /// <param name="payunit"></param>
        /// <param name="totalprice"></param>
        /// <param name="remark"></param>
        /// <param name="operat"></param>
        /// <param name="subdetailnumber"></param>
        /// <param name="jbren"></param>
        /// <param name="jbbumen"></param>
        /// <param name="jbcom"></param>
        /// <returns></returns>
        public static int incom_update(string number, DateTime incomedatetime, string payunit, string totalprice, string remark, string operat, string subdetailnumber, string jbren, string jbbumen, string jbcom)
        {
            string[] ps_fd = { "@number", "@incomedatetime", "@payunit", "@totalprice", "@remark", "@operat", "@subdetailnumber", "@jbren", "@jbbumen", "@jbcom" };
            string[] ps_vl = { number, incomedatetime.ToString("yyyy-MM-dd"), payunit, totalprice.ToString(), remark, operat, subdetailnumber, jbren, jbbumen, jbcom };
            // There is no jbtime parameter, so the update leaves jbtime as inserted. number
            // appears only in the where clause, so the record's number itself cannot be changed
            // here.
            string sql = "update tb_recordincome set incomedatetime='@incomedatetime',payunit='@payunit',totalprice='@totalprice',remark='@remark',operator='@operat',subnumber='@subdetailnumber',jbren='@jbren',jbbumen='@jbbumen',jbcom='@jbcom' where number='@number'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 读取回款单记录
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static SqlDataReader incom_select_bynumber(string number)
        {
            string[] ps_fd = { "@number" };
            string[] ps_vl = { number.ToString() };
            // number is quoted and escaped, so it is matched as text against the number column.
            string sql = "select * from tb_recordincome where number='@number'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// 增加付款单记录
        /// </summary>
        /// <param name="number"></param>
        /// <param name="incomedatetime"></param>
        /// <param name="payunit"></param>
        /// <param name="totalprice"></param>
        /// <param name="remark"></param>
        /// <param name="operat"></param>
        /// <param name="subdetailnumber"></param>
        /// <param name="jbren"></param>
        /// <param name="jbbumen"></param>
        /// <param name="jbcom"></param>
        /// <returns></returns>
        public static int expend_add(string number, DateTime incomedatetime, string payunit, string totalprice, string remark, string operat, string subdetailnumber, string jbren ,string jbbumen, string jbcom, string jbtime, string banknumber, string zhrOrzhchkind,string state,string customername)
        {
            string[] ps_fd = { "@number", "@incomedatetime", "@payunit", "@totalprice", "@remark", "@operat", "@subdetailnumber", "@jbren", "@jbbumen", "@jbcom", "@jbtime", "@banknumber","@zhrOrzhchkind", "@state", "@customername" };
            // banknumber, zhrOrzhchkind, state and customername call ToString and throw on null.
            // By contrast, number, payunit, remark and the other bare strings become empty
            // literals.
            string[] ps_vl = { number, incomedatetime.ToString("yyyy-MM-dd"), payunit, totalprice.ToString(), remark, operat, subdetailnumber, jbren, jbbumen, jbcom,  jbtime.ToString(), banknumber.ToString(), zhrOrzhchkind.ToString(),state.ToString(),customername.ToString() };
            // The income parameter names are reused for tb_recordpay: @number fills paynumber and
            // @incomedatetime fills paydatetime.
            string sql = "insert into tb_recordpay(paynumber,paydatetime,payunit,totalprice,remark,operator,subnumber, jbren, jbbumen, jbcom,jbtime,banknumber,zhrOrzhchkind,state,customername) values('@number','@incomedatetime','@payunit','@totalprice','@remark','@operat','@subdetailnumber','@jbren','@jbbumen','@jbcom','@jbtime','@banknumber','@zhrOrzhchkind','@state','@customername')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 修改付款单记录
        /// </summary>
        /// <param name="number"></param>
        /// <param name="incomedatetime"></param>
        /// <param name="payunit"></param>
        /// <param name="totalprice"></param>
        /// <param name="remark"></param>
        /// <param name="operat"></param>
        /// <param name="subdetailnumber"></param>
        /// <param name="jbren"></param>
        /// <param name="jbbumen"></param>
        /// <param name="jbcom"></param>
        /// <param name="banknumber"></param>
        /// <param name="zhrOrzhchkind"></param>
        /// <param name="state"></param>
        /// <param name="customername"></param>
        /// <returns></returns>
        public static int expend_update(string number, DateTime incomedatetime, string payunit, string totalprice, string remark, string operat, string subdetailnumber, string jbren, string jbbumen, string jbcom ,string banknumber ,string zhrOrzhchkind,string state,string customername)
        {
            string[] ps_fd = { "@number", "@incomedatetime", "@payunit", "@totalprice", "@remark", "@operat", "@subdetailnumber", "@jbren", "@jbbumen", "@jbcom" ,"@banknumber", "@zhrOrzhchkind", "@state", "@customername" };
            // jbbumen is passed without ToString and becomes an empty literal on null. jbren and
            // jbcom call ToString and throw instead.
            string[] ps_vl = { number, incomedatetime.ToString("yyyy-MM-dd"), payunit, totalprice.ToString(), remark, operat, subdetailnumber, jbren.ToString(), jbbumen,jbcom.ToString(),banknumber.ToString(), zhrOrzhchkind.ToString(), state.ToString(),customername.ToString() };
            // Rows are matched by paynumber. jbtime is not in the set list, so it keeps its
            // inserted value.
            string sql = "update tb_recordpay set paydatetime='@incomedatetime',payunit='@payunit',totalprice='@totalprice',remark='@remark',operator='@operat',subnumber='@subdetailnumber', jbren='@jbren', jbbumen='@jbbumen', jbcom='@jbcom',banknumber='@banknumber',zhrOrzhchkind='@zhrOrzhchkind',state = '@state',customername = '@customername' where paynumber='@number'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 读取付款单记录
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static SqlDataReader expend_select_bynumber(string number)
        {
            string[] ps_fd = { "@number" };
            string[] ps_vl = { number.ToString() };
            // The left join keeps the payment row even when banknumber has no match in
            // tb_accountbank; the bank columns then come back as NULL.
            string sql = "select * from tb_recordpay left join tb_accountbank on(banknumber=tb_accountbank.number) where paynumber='@number'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// 删除回款单记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int del_income(string id)
        {
            string[] ps_fd = new string[] { };
            string[] ps_vl = new string[] { };
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            // The id is concatenated directly rather than through placeholders, with ' doubled and
            // null turned into an empty string, so no exception is thrown. It is matched against
            // the text column number, not a numeric id.
            string sql = "delete from  tb_recordincome  where number='" + (id ?? "").Replace("'", "''") + "'";
            return db.ExcuteSuccess(sql); ;
        }

        /// <summary>
        /// 删除付款单记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int del_expend(string id)
        {
            string[] ps_fd = new string[] { };
            string[] ps_vl = new string[] { };
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            // Uses the same direct concatenation as del_income, but matches
            // tb_recordpay.paynumber.
            string sql = "delete from  tb_recordpay  where paynumber='" + (id ?? "").Replace("'", "''") + "'";
            return db.ExcuteSuccess(sql); 
        }
        //读取某一类的子单号  供出纳自动生成单据编号 查询用
        public static SqlDataReader recordpay_select_subnumber(string fktype)
        {
            string[] ps_fd = { "@fktype" };
            string[] ps_vl = { fktype.ToString() };
            // distinct collapses repeated subnumber values, so each appears once for the given
            // zhrorzhchkind value.
            string sql = "select distinct subnumber from tb_recordpay where zhrorzhchkind = '@fktype'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        //读取某一类的单位  供出纳查询
        public static SqlDataReader recordpay_select_payunit(string fktype)
        {
            string[] ps_fd = { "@fktype" };
            string[] ps_vl = { fktype.ToString() };
            // Returns each payunit used in tb_recordpay for that zhrorzhchkind value, once only.
            string sql = "select distinct payunit from tb_recordpay where zhrorzhchkind = '@fktype'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        //读取某一类的交款人  供出纳查询
        public static SqlDataReader recordpay_select_customername(string fktype)
        {
            string[] ps_fd = { "@fktype" };
            string[] ps_vl = { fktype.ToString() };
            // Returns each customername stored for that zhrorzhchkind value, once only, with no
            // ordering.
            string sql = "select distinct customername from tb_recordpay where zhrorzhchkind = '@fktype'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// 读取部门权限记录
        /// </summary>
        /// <param name="stepmenid"></param>
        /// <returns></returns>
        public static SqlDataReader powerbumenset_select_dr(string stepmenid)
        {
            string[] ps_fd = { "@stepmenid" };
            string[] ps_vl = { stepmenid.ToString() };
            // Returns every department row for one stepmenid. The company rows for the same
            // stepmenid are in tb_powercomset and are read by powercomset_select_dr.
            string sql = "select * from tb_powerbumenset where stepmenid='@stepmenid'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        //权限公司
        public static SqlDataReader powercomset_select_dr(string stepmenid)
        {
            string[] ps_fd = { "@stepmenid" };
            string[] ps_vl = { stepmenid.ToString() };
            string sql = "select * from tb_powercomset where stepmenid='@stepmenid'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// 删除部门权限记录
        /// </summary>
        /// <param name="stepmenid"></param>
        /// <returns></returns>
        public static int powerbumenset_delete(string stepmenid)
        {
            string[] ps_fd = { "@stepmenid" };
            string[] ps_vl = { stepmenid.ToString() };
            // Removes all department rows for the stepmenid in one statement, across every
            // modulename, not just one module.
            string sql = "delete from tb_powerbumenset where stepmenid='@stepmenid'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 增加部门权限记录
        /// </summary>
        /// <param name="stepmenid"></param>
        /// <param name="modulename"></param>
        /// <param name="bumen"></param>
        /// <returns></returns>
        public static int powerbumenset_add(string stepmenid, string modulename, string bumen)
        {
            string[] ps_fd = { "@stepmenid", "@modulename", "@bumen" };
            string[] ps_vl = { stepmenid.ToString(), modulename.ToString(), bumen.ToString() };
            // Each call adds one row of stepmenid, modulename and bumen. No duplicate check is
            // made here, so repeated calls with the same values insert repeated rows unless the
            // table itself rejects them.
            string sql = "insert into tb_powerbumenset(stepmenid,modulename,bumen) values('@stepmenid','@modulename','@bumen')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //删除公司
        public static int powercomset_delete(string stepmenid)
        {
            string[] ps_fd = { "@stepmenid" };
            string[] ps_vl = { stepmenid.ToString() };
            // Clears every company row for the stepmenid at once.
            string sql = "delete from tb_powercomset where stepmenid='@stepmenid'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);


        }
        //增加公司
        public static int powercomset_add(string stepmenid, string comname)
        {
            string[] ps_fd = { "@stepmenid", "@comname" };
            string[] ps_vl = {  stepmenid.ToString(), comname.ToString() };
            // Adds one company name for a stepmenid. As with powerbumenset_add, no duplicate check
            // is made.
            string sql = "insert into tb_powercomset(stepmenid,comname) values('@stepmenid','@comname')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Collects the distinct bumen values granted, for one module, to any stepmenid in
        /// poerlist.
        /// </summary>
        public static SqlDataReader powerbumenset_select_get(string poerlist, string modulename)
        {
            string[] ps_fd = { "@poerlist", "@modulename" };
            string[] ps_vl = { poerlist.ToString(), modulename.ToString() };
            // @poerlist is left unquoted in the template because InList returns a complete
            // parenthesised list of quoted items.
            string sql = "select distinct bumen from tb_powerbumenset where stepmenid in @poerlist and modulename='@modulename'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                // Index 0 is @poerlist and goes through InList; every other value gets the usual
                // quote doubling, so the list placeholder must stay first in ps_fd. For example,
                // poerlist (3,5) with modulename x gives stepmenid in ('3','5') and
                // modulename='x'.
                sql = sql.Replace(ps_fd[i], i == 0 ? InList(ps_vl[i]) : (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        //权限公司
        public static SqlDataReader powercomset_select_dr_bypoerlist(string poerlist)
        {
            string[] ps_fd = { "@poerlist"};
            string[] ps_vl = { poerlist.ToString() };
            string sql = "select distinct comname from tb_powercomset where stepmenid in @poerlist";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                // The only value is the stepmenid list, so InList is applied directly, without the
                // index test used in powerbumenset_select_get.
                sql = sql.Replace(ps_fd[i], InList(ps_vl[i]));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        //将 (a,b) 或 ('a','b') 形式的列表重新生成为带引号的列表
        private static string InList(string list)
        {
            // A null list is treated as empty, and outer whitespace is trimmed before the
            // parentheses are checked.
            string s = (list ?? "").Trim();
            // Parentheses are removed only when both ends have them. Input (a keeps its
            // parenthesis, and the result is ('(a').
            if (s.StartsWith("(") && s.EndsWith(")")) s = s.Substring(1, s.Length - 2);
            // Splitting on every comma also splits a comma inside a quoted item. For example,
            // 'a,b' becomes two items, 'a and b', with their stray quotes kept and later doubled.
            var items = s.Split(',').Select(v => v.Trim())
                .Select(v => v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'") : v);
            // Each item is quoted and its ' doubled again, so unquoting then requoting
            // round-trips: (a, 'b''c') yields ('a','b''c'). An empty or null list yields (''), so
            // the IN clause still parses.
            return "(" + string.Join(",", items.Select(v => "'" + v.Replace("'", "''") + "'")) + ")";
        }
        /// <summary>
        /// 记录续贷
        /// </summary>
        /// <returns></returns>
        public static int tb_xudai_add(string xdid,string htid, string zqhtid, double benjin ,double havebenjin ,string jiekuanrenid ,string jiekuanrenname ,string chujierenid ,string chujierenname ,string oldendtime ,string begintime,string newendtime, int xudaidaynum, double rate,string ratetype ,string rateid, string fuxitype,string jbren, string jbbumen, string jbcom,string state, string remark,int fuxiday )
        {
            // The rate placeholder is @rates rather than @rate, so it is not a prefix of @ratetype
            // or @rateid. With plain Replace, a prefix placeholder would rewrite the start of
            // those longer ones.
            string[] ps_fd = { "@xdid","@htid", "@zqhtid", "@benjin", "@havebenjin", "@jiekuanrenid", "@jiekuanrenname", "@chujierenid", "@chujierenname", "@oldendtime", "@begintime", "@newendtime", "@xudaidaynum" ,"@rates","@ratetype","@rateid", "@fuxitype","@jbren", "@jbbumen", "@jbcom","@state", "@remark", "@fuxiday" };
            // Doubles pass through ToString with the invariant culture before being placed unquoted
            // in the SQL.
            string[] ps_vl = {xdid.ToString(),htid.ToString(), zqhtid.ToString(), benjin.ToString(CultureInfo.InvariantCulture), havebenjin.ToString(CultureInfo.InvariantCulture), jiekuanrenid.ToString(), jiekuanrenname.ToString(), chujierenid.ToString(), chujierenname.ToString(), oldendtime.ToString(), begintime.ToString(), newendtime.ToString(), xudaidaynum.ToString(),rate.ToString(CultureInfo.InvariantCulture),ratetype.ToString(),rateid.ToString(), fuxitype.ToString(),jbren.ToString(), jbbumen.ToString(), jbcom.ToString(),state.ToString(), remark.ToString(),fuxiday.ToString() };
            // benjin, havebenjin, xudaidaynum and @rates sit bare in the SQL. This is why the
            // doubles need a '.' separator: in a culture writing 1,5, the comma would split one
            // value into two and break the column count. @jbcom fills the column jbcompany.
            string sql = "insert into tb_xudai(xdid,htid,zqhtid,benjin,havebenjin,jiekuanrenid,jiekuanrenname,chujierenid,chujierenname,oldendtime,begintime,newendtime,xudaidaynum,rate,ratetype,rateid,fuxitype,jbren,jbbumen,jbcompany,state,remark,fuxiday) values('@xdid','@htid','@zqhtid',@benjin,@havebenjin,'@jiekuanrenid','@jiekuanrenname','@chujierenid','@chujierenname','@oldendtime','@begintime','@newendtime',@xudaidaynum,@rates,'@ratetype','@rateid','@fuxitype','@jbren','@jbbumen','@jbcom','@state','@remark','@fuxiday')";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Changes only the terms and state of one row. benjin, havebenjin, the jiekuanren and
        /// chujieren fields and begintime are left as inserted.
        /// </summary>
        public static int tb_xudai_update(string xdid, string htid, string zqhtid,  string newendtime, int xudaidaynum, double rate, string ratetype, string rateid, string fuxitype, string state, string remark)
        {
            string[] ps_fd = { "@xdid", "@htid", "@zqhtid",  "@newendtime", "@xudaidaynum", "@rates", "@ratetype", "@rateid", "@fuxitype", "@state", "@remark" };
            string[] ps_vl = { xdid.ToString(), htid.ToString(), zqhtid.ToString(), newendtime.ToString(), xudaidaynum.ToString(), rate.ToString(CultureInfo.InvariantCulture), ratetype.ToString(), rateid.ToString(), fuxitype.ToString(), state.ToString(), remark.ToString() };
            // htid and xdid are used only in the where clause, so together they identify the row.
            // If no row has that pair, nothing changes.
            string sql = "update tb_xudai set zqhtid = '@zqhtid', newendtime = '@newendtime',xudaidaynum = @xudaidaynum,rate = @rates,ratetype = '@ratetype',rateid = '@rateid',fuxitype = '@fuxitype',state = '@state',remark = '@remark' where htid = '@htid' and xdid = '@xdid'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //根据编号读取续贷记录
        public static SqlDataReader tb_xudai_byid(string xdid)
        {
            // The placeholder is named @id, but it carries the xdid value, which the where clause
            // matches against the xdid column.
            string[] ps_fd = { "@id" };
            string[] ps_vl = { xdid.ToString() };
            // Because of the inner join, a tb_xudai row whose rateid has no tb_rateset row is not
            // returned at all. The reader carries the columns of both tables.
            string sql = "select * from tb_xudai inner join tb_rateset on tb_xudai.rateid = tb_rateset.rateid where xdid='@id' ";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// Deletes every tb_xudaibackplan row for the htid in one statement. The htid is quoted and
        /// escaped like the other text keys.
        /// </summary>
        public static int xudaibackplan_delete(string htid)
        {
            string[] ps_fd = { "@htid"};
            string[] ps_vl = { htid.ToString()};
            string sql = "delete from tb_xudaibackplan where htid='@htid'";
            for (int i = 0; i < ps_vl.Length; i++)
            {
                sql = sql.Replace(ps_fd[i], (ps_vl[i] ?? "").Replace("'", "''"));
            }
            DataAccess.DbObjectSql db = new DataAccess.DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
    }
}
