/*
 * Reads and rewrites the repayment-plan table tb_borrowbackplan, the repayment record table
 * tb_borrowhuishou and two customer views, keyed by contract id htid and often narrowed to one
 * period number qihao. Every method follows the same path: a placeholder array and a value array
 * matched by index, a SQL template, a loop that textually swaps each placeholder for its value
 * after doubling single quotes, and a new DbObjectSql that runs the finished text. Updates and
 * deletes return the int from ExcuteSuccess; queries return a DataSet or an open SqlDataReader.
 * Some updates send two statements in a fixed order, the second recomputing hejibenxi from columns
 * the first wrote. Paid state is kept in isback as '是' or '否'.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DataAccess;
using CommFunctions;

namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// 修改还款计划[按合同流水号修改利率、本金和]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <param name="guihaibenjin">每期归还本金</param>
        /// <param name="guihailixi">每期归还利息</param>
        /// <param name="hejibenxi">每期本息</param>
        /// <param name="borrowlixi">归还利息</param>
        /// <param name="yuqilixi">逾期利息</param>
        /// <param name="fulilixi">复利息</param>
        /// <param name="jiexikind">计息类型</param>
        /// <param name="calratedate">计息类型日期</param>
        /// <param name="caozuorenrate">产生利率操作员</param>
        /// <returns></returns>
        public static int borrowbackplan_calrate(string htid, double guihaibenjin, double guihailixi, double hejibenxi, double borrowlixi, double yuqilixi, double fulilixi, string jiexikind, string calratedate, string caozuorenrate)
        {
            // promaster and procontent are paired by position, so a new parameter needs an entry
            // at the same index in both arrays and its placeholder text somewhere in the SQL
            // template.
            string[] promaster = { "@htid", "@guihaibenjin", "@guihailixi", "@hejibenxi", "@borrowlixi", "@yuqilixi", "@fulilixi", "@jiexikind", "@calratedate", "@caozuorenrate" };
            // Doubles are formatted with the invariant culture so the decimal separator is always
            // a dot: 1234.5 becomes "1234.5", never "1234,5", which on a comma-decimal machine
            // would split the number into two items in the SQL text.
            string[] procontent = { htid.ToString(), guihaibenjin.ToString(CultureInfo.InvariantCulture), guihailixi.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture), borrowlixi.ToString(CultureInfo.InvariantCulture), yuqilixi.ToString(CultureInfo.InvariantCulture), fulilixi.ToString(CultureInfo.InvariantCulture), jiexikind.ToString(), calratedate.ToString(), caozuorenrate.ToString() };
            // Numeric placeholders stand bare while text ones sit inside single quotes, so '@htid'
            // becomes a quoted literal once filled in. The filter is htid alone, so these amounts
            // and rate fields are written to every period of the contract at once.
            string cmdstr = "update tb_borrowbackplan set guihaibenjin=@guihaibenjin,guihailixi=@guihailixi,hejibenxi=@hejibenxi,borrowlixi=@borrowlixi,yuqilixi=@yuqilixi,fulilixi=@fulilixi,jiexikind='@jiexikind',calratedate='@calratedate',caozuorenrate='@caozuorenrate' where htid='@htid'";

            // The loop runs in array order and replaces every occurrence of each placeholder in
            // the template.
            for (int i = 0; i < procontent.Length; i++)
            {
                // Doubling each single quote keeps a quoted value a single SQL literal: the text
                // a'b is written as 'a''b' instead of closing the string after a.
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            // A new DbObjectSql is created on every call; no DbObjectSql is kept between the
            // methods here.
            DbObjectSql dbobj = new DbObjectSql();
            // The int from ExcuteSuccess is passed back unchanged.
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 按登记流水号删除还款计划
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static int borrowbackplan_delete(string htid)
        {
            string[] promaster = { "@htid" };
            // Calling ToString on a null htid throws NullReferenceException before any SQL is
            // built; the same holds for every string argument in these methods.
            string[] procontent = { htid.ToString() };
            // Removes every period of the contract, paid or unpaid, whereas borrowbackplan_delete2
            // keeps periods marked '是'.
            string cmdstr = "delete from tb_borrowbackplan where htid='@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 还款更新应还数据
        /// </summary>
        /// <param name="htid">登记流水号　</param>
        /// <param name="qihao">期号</param>
        /// <param name="backlixi">归还利息</param>
        /// <param name="backbenjin">归还本金</param>
        /// <param name="hejibenxi">合计本息</param>
        /// <param name="fwfei">服务费</param>
        /// <param name="zhglfei">账户管理费</param>
        /// <returns></returns>
        public static int borrowbackplan_update(string htid, int qihao, double backlixi, double backbenjin, double hejibenxi, double fwfei, double zhglfei)
        {
            string[] promaster = { "@htid", "@qihao", "@backlixi", "@backbenjin", "@hejibenxi", "@fwfei", "@zhglfei" };
            string[] procontent = { htid.ToString(), qihao.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture), fwfei.ToString(CultureInfo.InvariantCulture), zhglfei.ToString(CultureInfo.InvariantCulture) };
            // Overwrites the four paid amounts of one period; the stored total is not written here
            // but derived afterwards by cmdstr2.
            string cmdstr = "update tb_borrowbackplan set backlixi=@backlixi,backbenjin=@backbenjin,backdkfwf = @fwfei,backdkzhglf = @zhglfei where htid='@htid' and qihao=@qihao";
            // Must run after cmdstr so the sum reads the amounts just written: interest 100,
            // principal 500, service fee 20 and account fee 5 give hejibenxi 625.
            string cmdstr2 = "update tb_borrowbackplan set hejibenxi=backlixi + backbenjin+backdkfwf+backdkzhglf where htid='@htid' and qihao=@qihao";
            // Both templates use the same placeholders, so one loop fills both.
            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
                cmdstr2 = cmdstr2.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            int totaljieguo = 0;
            // The two statements run one after another through the same DbObjectSql object.
            totaljieguo = dbobj.ExcuteSuccess(cmdstr);
            // totaljieguo is the sum of the two ExcuteSuccess results, not a single statement's
            // result.
            totaljieguo += dbobj.ExcuteSuccess(cmdstr2);
            return totaljieguo;
        }
        /// <summary>
        /// 还款更新应还数据
        /// </summary>
        /// <param name="htid">登记流水号　</param>
        /// <param name="qihao">期号</param>
        /// <param name="backlixi">归还利息</param>
        /// <param name="backbenjin">归还本金</param>
        /// <param name="hejibenxi">合计本息</param>
        public static int borrowbackplan_update2(string htid, int qihao, double backlixi, double backbenjin, double hejibenxi)
        {
            string[] promaster = { "@htid", "@qihao", "@backlixi", "@backbenjin", "@hejibenxi" };
            string[] procontent = { htid.ToString(), qihao.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture) };
            // Adds to the current amounts instead of replacing them, so two calls with the same
            // values add them twice: backlixi 100 and backbenjin 500 plus 10 and 20 become 110 and
            // 520.
            string cmdstr = "update tb_borrowbackplan set backlixi=backlixi + @backlixi,backbenjin=backbenjin + @backbenjin where htid='@htid' and qihao=@qihao";
            // Recomputes the total from interest and principal only, leaving the two fee columns
            // out; continuing the example, hejibenxi becomes 630.
            string cmdstr2 = "update tb_borrowbackplan set hejibenxi=backlixi + backbenjin where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
                cmdstr2 = cmdstr2.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            int totaljieguo = 0;
            totaljieguo = dbobj.ExcuteSuccess(cmdstr);
            totaljieguo += dbobj.ExcuteSuccess(cmdstr2);
            return totaljieguo;
        }
        /// <summary>
        /// 更新应还利息和还款日期
        /// </summary>
        /// <param name="htid">登记流水号　</param>
        /// <param name="qihao">期号</param>
        /// <param name="lixi">归还利息</param>
        /// <param name="date">还款日期</param>
        public static int borrowbackplan_update1_benjinandlixi(string htid, int qihao, string lixi, string date)
        {
            string[] promaster = { "@htid", "@qihao","@lixi","@date" };
            // lixi and date arrive as strings and go into the SQL as given, without the invariant
            // formatting the double-valued methods apply, so the server converts the text itself.
            string[] procontent = { htid.ToString(), qihao.ToString(),lixi.ToString(),date.ToString() };
            // Sets the interest and the due date of one period; principal, fees and hejibenxi are
            // left as they are.
            string cmdstr = "update tb_borrowbackplan set backlixi='@lixi',backdate = '@date' where htid='@htid' and qihao = @qihao";
          
            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
               
            }

            DbObjectSql dbobj = new DbObjectSql();
            int totaljieguo = 0;
            totaljieguo = dbobj.ExcuteSuccess(cmdstr);
           
            return totaljieguo;
        }
        /// <summary>
        /// [按合同流水号和期号更新期号]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_update_qihao(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // Moves every later period of the contract up by one and leaves period qihao
            // untouched: with qihao 3, periods 4, 5 and 6 become 5, 6 and 7, so number 4 is free
            // afterwards.
            string cmdstr = "update tb_borrowbackplan set qihao=qihao+1 where htid='@htid' and qihao !=@qihao and qihao > @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// [按合同流水号和期号更新状态和审核类型]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_state_update(string htid, int qihao, string state, string shhkind)
        {
            string[] promaster = { "@htid", "@qihao", "@state", "@shhkind" };
            string[] procontent = { htid.ToString(), qihao.ToString(), state.ToString(), shhkind.ToString() };
            // Sets state and shhkind as quoted text on one period; borrowbackplan_isfuhe_drhtid
            // later picks out rows whose state is '待复核'.
            string cmdstr = "update tb_borrowbackplan set state='@state',shhkind='@shhkind' where htid='@htid' and qihao=@qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// [按合同流水号和期号更新应还利息、本金、合计和还款日期]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_reback(string htid, int qihao, string backdate, double backlixi, double backbenjin, double hejibenxi)
        {
            string[] promaster = { "@htid", "@qihao", "@backdate", "@backlixi", "@backbenjin", "@hejibenxi" };
            string[] procontent = { htid.ToString(), qihao.ToString(), backdate.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture) };
            // Writes amounts, total and due date of one period from the arguments; unlike
            // borrowbackplan_update, hejibenxi is taken as given, so the caller has to keep it
            // equal to the parts.
            string cmdstr = "update tb_borrowbackplan set backlixi=@backlixi,backbenjin=@backbenjin,hejibenxi=@hejibenxi,backdate='@backdate' where htid='@htid' and qihao=@qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 按登记流水号查询历史还款情况
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static DataSet borrowback_select(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Reads repayment records from tb_borrowhuishou, not the plan table, with aliases used
            // as display headers; two headers are built from CommDefine at each call and wrapped
            // in quotes, so they follow whatever text those methods return.
            string cmdstr = "select qihao as 期号,htid as 登记流水号,guihaidate as 归还日期,guihaibenjin as 归还本金,borrowlixi as 归还利息,guihuandkfwf as '归还" + CommDefine.Getdkfuwufei() + "',guihuanzhglf as '归还" + CommDefine.Getdkzhanghuguanlif() + "',yuqilixi as 违约金,faxi as 罚息,hejibenxi as 合计,caozuoren as 操作员,remark as 备注,backkind as 还款类型,lshid as 还款流水号 from tb_borrowhuishou where htid='@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(cmdstr);
        }
        /// <summary>
        /// 按登记流水号查询历史还款情况
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static DataSet borrowback_select2(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Same records with payment-style headers and without the fee, penalty-interest and
            // overdue columns.
            string cmdstr = "select qihao as 期号,htid as 登记流水号,guihaidate as 付款日期,guihaibenjin as 付款本金,borrowlixi as 付款利息,hejibenxi as 合计,caozuoren as 操作员,remark as 备注,backkind as 付款类型,lshid as 付款流水号 from tb_borrowhuishou where htid='@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(cmdstr);
        }
        /// <summary>
        /// 按登记流水号查询历史还款情况
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader borrowback_select_dr(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Returns every column unaliased; the caller owns the returned reader and has to read
            // and close it.
            string cmdstr = "select * from tb_borrowhuishou where htid='@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// [按合同流水号查询还款计划]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <returns></returns>
        public static DataSet borrowbackplan_select(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // convert turns the period number into text of up to five characters for display, and
            // 违约金 is a constant 0 column; sorting still uses the numeric qihao, so period 2 comes
            // before period 10.
            string cmdstr = "select convert(varchar(5),qihao) as 期号,htid as 登记流水号,backdate as 还款日期,backbenjin as 归还本金,backlixi as 归还利息,backdkfwf as '" + CommDefine.Getdkfuwufei() +"',backdkzhglf as '" + CommDefine.Getdkzhanghuguanlif() + "',0 as 违约金,hejibenxi as 合计,remark as 备注,isback as 是否归还 from tb_borrowbackplan where htid='@htid' order by qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(cmdstr);
        }
        /// <summary>
        /// [按合同流水号查询还款计划]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <returns></returns>
        public static DataSet borrowbackplan_select2(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Same plan without the two fee columns and the constant penalty column; qihao stays
            // numeric here.
            string cmdstr = "select qihao as 期号,htid as 登记流水号,backdate as 还款日期,backbenjin as 归还本金,backlixi as 归还利息,hejibenxi as 合计,remark as 备注,isback as 是否归还 from tb_borrowbackplan where htid='@htid' order by qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(cmdstr);
        }
        /// <summary>
        /// [按合同流水号查询还款计划]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_select_dr(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Full plan rows in period order, returned as a reader the caller must close.
            string cmdstr = "select * from tb_borrowbackplan where htid='@htid' order by qihao ";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// [按合同流水号查询还款计划dataset]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <returns></returns>
        public static DataSet borrowbackplan_select_dr_dataset(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // No order by clause, so the DataSet rows come in whatever order the server returns
            // them.
            string cmdstr = "select * from tb_borrowbackplan where htid='@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(cmdstr);
        }
        /// <summary>
        /// [按合同流水号查询待复核的还款计划]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_isfuhe_drhtid(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Only periods of the contract whose state is the literal '待复核' are returned.
            string cmdstr = "select * from tb_borrowbackplan where htid='@htid' and state='待复核'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 查询客户逾期合同
        /// </summary>
        /// <param name="jkcsid">借款人编号</param>
        /// <returns></returns>
        public static SqlDataReader customer_yuqi_dr(string jkcsid)
        {
            string[] promaster = { "@jkcsid" };
            string[] procontent = { jkcsid.ToString() };
            // Filters a view by customer number rather than by contract id, so every matching
            // contract of that customer can appear.
            string cmdstr = "select * from view_bussinessyuqi2 where 借款客户编号='@jkcsid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 查询客户当天应还合同
        /// </summary>
        /// <param name="jkcsid">借款人编号</param>
        /// <returns></returns>
        public static SqlDataReader customer_dangtian_dr(string jkcsid)
        {
            string[] promaster = { "@jkcsid" };
            string[] procontent = { jkcsid.ToString() };
            // Same customer filter on the view of contracts due today.
            string cmdstr = "select * from view_bussinessdangtian2 where 借款客户编号='@jkcsid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 联合查询应还表和延期表数据
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_inyanqi_dr(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // The comma join with matching conditions in the where clause is an inner join: a
            // period appears only if tb_borrowbackyanqi has a row with the same htid and qihao.
            // select * returns both tables' columns, so htid and qihao appear twice in each row.
            string cmdstr = "select * from tb_borrowbackplan,tb_borrowbackyanqi where tb_borrowbackplan.htid=tb_borrowbackyanqi.htid and tb_borrowbackplan.qihao=tb_borrowbackyanqi.qihao and tb_borrowbackplan.htid='@htid' and tb_borrowbackplan.qihao=@qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 根据合同号期号修改本金
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <param name="backbenjin"></param>
        /// <returns></returns>
        public static int borrowbackplan_update_backbenjin(string htid, int qihao, double backbenjin)
        {
            string[] promaster = { "@htid", "@qihao", "@backbenjin" };
            string[] procontent = { htid.ToString(), qihao.ToString(), backbenjin.ToString(CultureInfo.InvariantCulture) };
            // Replaces the principal of one period; interest and fees stay as they are.
            string cmdstr = "update tb_borrowbackplan set backbenjin=@backbenjin where htid='@htid' and qihao=@qihao";
            // Runs second so the total uses the new principal; fees are not added, so interest 100
            // and new principal 400 give hejibenxi 500 even when fee columns hold amounts.
            string cmdstr2 = "update tb_borrowbackplan set hejibenxi = backlixi + backbenjin where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
                cmdstr2 = cmdstr2.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            int totaljieguo = 0;
            totaljieguo = dbobj.ExcuteSuccess(cmdstr);
            totaljieguo += dbobj.ExcuteSuccess(cmdstr2);
            return totaljieguo;
        }
        /// <summary>
        /// [按合同总流水和期号查找还款计划明细表]
        /// </summary>
        /// <param name="htid">合同流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_selec_by_htidandqihao(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // At most the rows of one period, or none when the period number does not exist for
            // the contract.
            string cmdstr = "select * from tb_borrowbackplan where htid = '@htid' and qihao = @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 按合同号查询合同总利息
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_sumlixi(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString()};
            // SUM over no matching rows yields NULL, so for an unknown contract the reader still
            // has one row whose lixi is DBNull.
            string cmdstr = "select sum(backlixi) as lixi from tb_borrowbackplan where htid = '@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// [按合同号期号更改是否归还状态为是]
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_isback_stop(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // Marks only the paid flag of one period; amounts and total are left unchanged.
            string cmdstr = "update tb_borrowbackplan set isback='是' where htid='@htid' and qihao=@qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 按合同号删除指定期号之后的还款计划
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_delete_htidandqihao(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // Strictly greater than, so period qihao itself survives; later periods are deleted
            // whether paid or not.
            string cmdstr = "delete from tb_borrowbackplan where htid='@htid' and qihao > @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 按期号选择该期应该还款的日期
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_selectqihao(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // Returns only backdate; the reader is empty when the period does not exist.
            string cmdstr = "select backdate from tb_borrowbackplan where htid='@htid' and qihao = @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 按期号和合同好更改是否归还栏目为否
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <returns></returns>
        public static int borrowbackplan_isNo(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // For period qihao and every later one, copies backyslixi, backysbenjin, backysdkfwf
            // and backysdkzhglf back into the matching back columns and sets isback to '否': with
            // qihao 3 on a six-period plan, periods 3 to 6 are reset while 1 and 2 are kept.
            // hejibenxi is not recomputed by this statement.
            string cmdstr = "update tb_borrowbackplan set backlixi = backyslixi,backbenjin = backysbenjin,backdkfwf = backysdkfwf,backdkzhglf = backysdkzhglf,isback='否' where htid='@htid' and qihao >= @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 删除当前还款登记未复核的数据
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <returns></returns>
        public static int borrowhuishou_delete_byidandqihao(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };
            // Deletes the repayment records of one period from tb_borrowhuishou; the plan rows are
            // not touched.
            string cmdstr = "delete from tb_borrowhuishou where htid = '@htid' and qihao = @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 按合同号查询合同总利息
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static DataSet borrowbackplan_sumlixi_byhtid2(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Same total as borrowbackplan_sumlixi but as a DataSet whose single row holds NULL
            // when nothing matches.
            string cmdstr = "select sum(backlixi) as lixi from tb_borrowbackplan where htid = '@htid'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(cmdstr);
        }
        /// <summary>
        /// 查询客户每月需要归还的金额
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader borrowbackplan_monthlixi(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // The selected columns do not include qihao, so callers rely on row position in period
            // order to know which period a row belongs to.
            string cmdstr = "select backlixi,backbenjin,backdate,backdkfwf,backdkzhglf from tb_borrowbackplan where htid = '@htid' order by qihao ";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// [按登记流水号期号更改是否归还状态为是]
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_isback_stopAll(string htid, string qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            // qihaolist_format rewrites the list as plain integers first; the result holds only
            // digits, minus signs and commas, so quote doubling changes nothing in it.
            string[] procontent = { htid.ToString(), qihaolist_format(qihao) };
            // The placeholder stands bare inside in(), so the input " 1, 2,3" ends up as
            // in(1,2,3).
            string cmdstr = "update tb_borrowbackplan set isback='是' where htid='@htid' and qihao in(@qihao)";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// [按登记流水号期号更改是否归还状态为否]
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="qihao">期号</param>
        /// <returns></returns>
        public static int borrowbackplan_isback_stopAll2(string htid, string qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihaolist_format(qihao) };
            // Sets the listed periods back to '否' without restoring the amounts, unlike
            // borrowbackplan_isNo.
            string cmdstr = "update tb_borrowbackplan set isback='否' where htid='@htid' and qihao in(@qihao)";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 将逗号分隔的期号列表整理为整数列表
        /// </summary>
        /// <param name="qihao">期号列表</param>
        /// <returns></returns>
        private static string qihaolist_format(string qihao)
        {
            // Collects the normalised numbers before joining them with commas.
            List<string> items = new List<string>();
            // Splitting on commas gives one entry per number; a null list throws
            // NullReferenceException here.
            foreach (string item in qihao.Split(','))
            {
                string trimmed = item.Trim();
                // Blank entries from doubled, leading or trailing commas are skipped instead of
                // failing the parse.
                if (trimmed.Length == 0)
                {
                    continue;
                }
                // NumberStyles.Integer allows surrounding whitespace and a leading sign; any other
                // text throws FormatException and values outside the int range throw
                // OverflowException. Reformatting drops signs and zeros that change nothing: "+07"
                // becomes "7".
                items.Add(int.Parse(trimmed, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            // " 3, 4,,5," becomes "3,4,5"; an empty or all-blank list returns an empty string.
            return string.Join(",", items);
        }
        /// <summary>
        /// 选择指定的没归还的期数
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader selectbackplan_byhitdishave(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Unpaid periods of the contract, in no guaranteed order.
            string cmdstr = "select * from tb_borrowbackplan where htid='@htid' and isback = '否'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 统计总利息
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader backplan_selectlixi(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Sums interest over unpaid periods only; when every period is paid the sum is NULL,
            // read as DBNull.
            string cmdstr = "select sum(backlixi) as totallixi from tb_borrowbackplan where htid = '@htid' and isback = '否'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 查询每期利息和本金
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader backplan_selectmqbenxi(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Interest and principal for each period in period order, without the period number
            // itself.
            string cmdstr = "select backlixi,backbenjin from tb_borrowbackplan where htid = '@htid' order by qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 统计地方风险池管理费
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader backplan_selectdkfwfei(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Sums the service fee column over unpaid periods only, NULL when none are left.
            string cmdstr = "select sum(backdkfwf) as dffwfei from tb_borrowbackplan where htid = '@htid' and isback = '否'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 统计担保账户管理费
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader backplan_selectdkzhglfei(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Sums the account management fee column over unpaid periods only, NULL when none are
            // left.
            string cmdstr = "select sum(backdkzhglf) as dkzhglfei from tb_borrowbackplan where htid = '@htid' and isback = '否'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 删除还没还款的计划
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static int borrowbackplan_delete2(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Removes only unpaid periods, so periods marked '是' stay in the plan.
            string cmdstr = "delete from tb_borrowbackplan where htid='@htid' and isback = '否'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 查询已归还的最大期号
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader selectbackplan_Maxqihao(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // MAX over no paid period yields NULL, so the reader has one row with a DBNull qihao
            // rather than no row.
            string cmdstr = "select max(qihao) as qihao from tb_borrowbackplan where htid='@htid' and isback = '是'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 查询已归还的期数
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader selectbackplan_isqihao(string htid)
        {
            string[] promaster = { "@htid" };
            string[] procontent = { htid.ToString() };
            // Full rows of every paid period, in no guaranteed order.
            string cmdstr = "select * from tb_borrowbackplan where htid='@htid' and isback = '是'";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(cmdstr);
        }
        /// <summary>
        /// 删除否期数的
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <returns></returns>
        public static int borrowbackplan_delete3(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };

            // Deletes period qihao only while it is unpaid; a paid period with that number stays.
            string cmdstr = "delete from tb_borrowbackplan where htid='@htid' and isback = '否' and qihao = @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
        /// <summary>
        /// 删除否期数的
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <returns></returns>
        public static int borrowbackplan_delete4(string htid, int qihao)
        {
            string[] promaster = { "@htid", "@qihao" };
            string[] procontent = { htid.ToString(), qihao.ToString() };

            // Deletes period qihao and every later period that is unpaid; paid periods in that
            // range remain, so the plan can keep gaps.
            string cmdstr = "delete from tb_borrowbackplan where htid='@htid' and isback = '否' and qihao >= @qihao";

            for (int i = 0; i < procontent.Length; i++)
            {
                cmdstr = cmdstr.Replace(promaster[i], procontent[i].Replace("'", "''"));
            }

            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(cmdstr);
        }
    }
}
