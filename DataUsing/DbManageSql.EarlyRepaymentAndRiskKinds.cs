/*
 * Records, reverses and totals repayments on borrow and lend contracts, settles one repayment-plan
 * period automatically, and stores risk-class thresholds. Each method fills SQL templates with
 * argument text passed through EscapeSqlValue, runs the statements in sequence through a new
 * DataAccess.DbObjectSql, and adds up the int results. A strtype argument decides whether the
 * header state change goes to tb_borrowkaihu or to tb_lenddengji. Repayment rows in
 * tb_borrowhuishou and plan rows in tb_borrowbackplan serve both kinds and are linked by htid. The
 * add methods set the header to '已结' and isback to '是', and the cancel methods put back '登记' and
 * '否'.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
namespace DataUsing
{
    public partial class DbManageSql
    {

        /// <summary>
        /// 还款操作
        /// </summary>
        /// <param name="strtype">区分是借款还款还是放款回收</param>
        /// <param name="htid">登记流水号</param>
        /// <param name="paidway">支付方式</param>
        /// <param name="guihaibenjin">归还本金</param>
        /// <param name="guihailixi">归还利息</param>
        /// <param name="hejibenxi">合计本息</param>
        /// <param name="borrowlixi">约定并应收利息</param>
        /// <param name="yuqilixi">逾期利息</param>
        /// <param name="fulilixi">复利利息</param>
        /// <param name="guihaidate">还款日期</param>
        /// <param name="caozuoren">操作人</param>
        /// <param name="remark">备注</param>
        /// <returns>Int</returns>
        public static int borrowhuishou(string strtype, string htid, string paidway, double guihaibenjin, double guihailixi, double hejibenxi, double borrowlixi, double yuqilixi, double fulilixi, string guihaidate, string caozuoren, string remark)
        {
            // Placeholder i receives value i. The @guihai names differ after @guihai and none is a
            // prefix of another, so replacing in array order fills each slot once.
            string[] variables={"@htid","@paidway","@guihaibenjin","@guihailixi","@hejibenxi","@borrowlixi","@yuqilixi","@fulilixi","@guihaidate","@caozuoren","@remark"};
            // The five amounts use the invariant culture because they go into the VALUES list
            // unquoted: 1500.5 stays 1500.5, whereas a comma decimal would split one value into
            // two.
            string[] values = {htid.ToString(),
                               paidway.ToString(),
                               guihaibenjin.ToString(CultureInfo.InvariantCulture),
                               guihailixi.ToString(CultureInfo.InvariantCulture),
                               hejibenxi.ToString(CultureInfo.InvariantCulture),
                               borrowlixi.ToString(CultureInfo.InvariantCulture),
                               yuqilixi.ToString(CultureInfo.InvariantCulture),
                               fulilixi.ToString(CultureInfo.InvariantCulture),
                               guihaidate.ToString(),
                               caozuoren.ToString(),
                               remark.ToString()};
             string strsqlInsert = "insert into tb_borrowhuishou(htid,paidway,guihaibenjin,guihailixi,hejibenxi,borrowlixi,yuqilixi,fulilixi,guihaidate,caozuoren,remark) values('@htid','@paidway',@guihaibenjin,@guihailixi,@hejibenxi,@borrowlixi,@yuqilixi,@fulilixi,'@guihaidate','@caozuoren','@remark')";
             string strsqlUpdate = "";     
               // strtype must be exactly "borrow" or "lend" in lower case, because == is
               // case-sensitive. For any other value strsqlUpdate stays empty, and that empty
               // string is still passed to ExcuteSuccess after the insert.
               if (strtype == "borrow")//放款借款管理
               {
                   strsqlUpdate = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid'";
               }
               else if (strtype == "lend")
               {
                   strsqlUpdate= "update tb_lenddengji set lendstate='已结' where lendhtid='@htid'";
               }
            // Both templates go through the same loop; names that do not occur in the update,
            // which is everything except @htid, simply find no match there.
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
                strsqlUpdate = strsqlUpdate.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            int result=0;
            // The repayment insert runs before the header is marked settled, and both results are
            // added into the return value.
            result = result + dbHelper.ExcuteSuccess(strsqlInsert);
            result = result + dbHelper.ExcuteSuccess(strsqlUpdate);
            return result;
        }
        
        /// <summary>
        /// 还款取消操作
        /// </summary>
        /// <param name="strtype">区分是借款还款还是放款回收</param>
        /// <param name="id">还款编号</param>
        /// <param name="htid">登记流水号</param>
        /// <returns>Int</returns>
        public static int borrowhuishou_cancle(string strtype,int id,string htid)
        {
            string[] variables = { "@id", "@htid" };
            string[] values = { id.ToString(), htid.ToString() };
            // Acts on the whole contract: every plan period of htid returns to isback '否', every
            // tb_borrowhuishou row with that htid is deleted, and the header state goes back to
            // '登记'.
            string strsqlUpdate = "update tb_borrowbackplan set isback='否' where htid='@htid'";
            string strsqlDelete = "delete from tb_borrowhuishou where htid='@htid'";
            string strsqlUpdate2 = "";

            // Lower-case "borrow" or "lend" is required again; any other strtype leaves
            // strsqlUpdate2 empty.
            if (strtype == "borrow")//放款借款管理
            {
                strsqlUpdate2 = "update tb_borrowkaihu set borrowstate='登记' where borrowhtid='@htid'";
            }
            else if (strtype == "lend")
            {
                strsqlUpdate2 = "update tb_lenddengji set lendstate='登记' where lendhtid='@htid'";
            }
            for (int i = 0; i < values.Length; i++)
            {
                strsqlUpdate = strsqlUpdate.Replace(variables[i], EscapeSqlValue(values[i]));
                strsqlDelete = strsqlDelete.Replace(variables[i], EscapeSqlValue(values[i]));
                strsqlUpdate2 = strsqlUpdate2.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            int result = 0;
            // The statements run in the order plan reset, repayment delete, header reset, and
            // their three results are summed.
            result = result + dbHelper.ExcuteSuccess(strsqlUpdate);
            result = result + dbHelper.ExcuteSuccess(strsqlDelete);
            result = result + dbHelper.ExcuteSuccess(strsqlUpdate2);
            return result;
        }
        
        /// <summary>
        /// 还款删除操作
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <returns>int</returns>
         public static int borrowhuishou_delete(string htid)
        {
            string[] variables = { "@htid" };
            string[] values = { htid.ToString() };
            // Deletes every repayment row of htid. Unlike borrowhuishou_cancle, it leaves
            // tb_borrowbackplan and the header state untouched.
            string strsqlDelete = "delete from tb_borrowhuishou where htid='@htid'";

             for (int i = 0; i < values.Length; i++)
            {
                strsqlDelete = strsqlDelete.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteSuccess(strsqlDelete);
        }
        
        /// <summary>
        /// 还款记录查询
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="backkind">还款类型</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader borrowhuishou_select_dr(string htid,string backkind)
        {
            string[] variables = { "@htid","@backkind" };
            string[] values = { htid.ToString(),backkind.ToString() };
            // Columns come back under the Chinese aliases, so callers that read by name must use
            // those aliases. A row must match both htid and backkind.
            string strsqlInsert = "select  id as 编号,htid as 登记流水号,paidway as 支付方式,guihaibenjin as 归还本金,guihailixi as 归还利息,hejibenxi as 合计本息,borrowlixi as 借款利息,yuqilixi as 逾期利息,fulilixi as 复利利息,guihaidate as 还款日期,caozuoren as 操作员,remark as 备注 from tb_borrowhuishou where htid='@htid' and backkind='@backkind'";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 根据流水号查询还款记录
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader borrowhuishou_select_drbyhtid(string htid)
        {
            string[] variables = { "@htid" };
            string[] values = { htid.ToString() };
            string strsqlInsert = "select * from tb_borrowhuishou where htid='@htid'";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 根据流水号和期号查询还款记录
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader borrowhuishou_select_drbyhtidqihao(string htid, int qihao)
        {
            string[] variables = { "@htid", "@qihao" };
            string[] values = { htid.ToString(), qihao.ToString() };
            // qihao is an int spliced bare, and EscapeSqlValue leaves its digits unchanged.
            string strsqlInsert = "select * from tb_borrowhuishou where htid='@htid' and qihao=@qihao ";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 根据流水号和期号查询最大还款日期
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader borrowhuishou_select_maxdate(string htid,int qihao)
        {
            string[] variables = { "@htid", "@qihao" };
            string[] values = { htid.ToString(), qihao.ToString() };
            // max() without GROUP BY always yields exactly one row, and guihaidate is NULL in it
            // when no repayment matches the htid and qihao.
            string strsqlInsert = "select max(guihaidate) as guihaidate from tb_borrowhuishou where htid='@htid' and qihao=@qihao ";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 根据流水号按还款日期倒序查询还款记录
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader borrowhuishou_select_maxdate2(string htid)
        {
            string[] variables = { "@htid"};
            string[] values = { htid.ToString() };
            // Rows come back ordered by guihaidate with the highest value first.
            string strsqlInsert = "select * from tb_borrowhuishou where htid='@htid' order by guihaidate desc ";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 根据登记ID查询业务信息
        /// </summary>
        /// <param name="djid">登记ID</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader busstate_select_drbydjid(string djid)
        {
            string[] variables = { "@djid" };
            string[] values = { djid.ToString() };
            // view_bussiness is filtered on its column 流水号, so the view must expose a column with
            // exactly that name.
            string strsqlInsert = "select * from view_bussiness where 流水号='@djid'";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 修改放款借款回收状态
        /// </summary>
        /// <param name="strtype">区分是借款还款还是放款回收</param>
        /// <param name="djid">登记ID</param>
        /// <param name="state">登记状态</param>
        /// <returns>int</returns>
         public static int bussate_update(string strtype,string djid,string state)
         {
             string[] variables = { "@djid","@state" };
             string[] values = { djid.ToString(),state.ToString() };
             string strsql = "";
             // This method expects capitalized "Borrow" or "Lend", unlike borrowhuishou; any other
             // value leaves strsql empty. The state is written exactly as passed, for example '已结'
             // or '登记'.
             if (strtype == "Borrow")//放款借款管理
             {
                 strsql = "update tb_borrowkaihu set borrowstate='@state' where borrowhtid='@djid'";
             }
             else if (strtype == "Lend")
             {
                 strsql = "update tb_lenddengji set lendstate='@state' where lendhtid='@djid'";
             }
         
             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             int result = 0;
             result = result + dbHelper.ExcuteSuccess(strsql);
             return result;
         }
        
        /// <summary>
        /// 修改借款或者还款计划的状态
        /// </summary>
        /// <param name="strtype">区分是借款还款还是放款回收</param>
        /// <param name="htid">登记流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns>int</returns>
         public static int borrowOrLend_update_state(string strtype, string htid, int qihao)
         {
             // Both statements share @htid; only the plan update also uses @qihao.
             string[] variables = { "@htid", "@qihao" };
             string[] values = { htid.ToString(), qihao.ToString() };
             string strsql = "";
             if (strtype == "Borrow")//放款借款管理
             {
                 strsql = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid'";
             }
             else if (strtype == "Lend")
             {
                 strsql = "update tb_lenddengji set lendstate='已结' where lendhtid='@htid'";
             }
             // Flags period qihao and every later period as repaid; for example, qihao 4 on a
             // 6-period plan flags periods 4, 5 and 6 as '是'. Earlier periods are left as they
             // are.
             string strsql2 = "update tb_borrowbackplan set isback = '是' where htid='@htid' and qihao >= @qihao";
             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
                 strsql2 = strsql2.Replace(variables[i], EscapeSqlValue(values[i]));   
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             // The header update runs first and the plan update second, and their results are
             // summed.
             int result= dbHelper.ExcuteSuccess(strsql);
             result = result + dbHelper.ExcuteSuccess(strsql2);
             //更新主表的状态
             return result;
         }
        
        /// <summary>
        /// 修改借款或者还款计划的状态
        /// </summary>
        /// <param name="strtype">区分是借款还款还是放款回收</param>
        /// <param name="htid">登记流水号</param>
         public static int borrowOrLend_update_state(string strtype, string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             string strsql = "";
             // Performs the same capitalized-strtype header settlement as the overload above, but
             // without touching tb_borrowbackplan.
             if (strtype == "Borrow")//放款借款管理
             {
                 strsql = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid'";
             }
             else if (strtype == "Lend")
             {
                 strsql = "update tb_lenddengji set lendstate='已结' where lendhtid='@htid'";
             }
             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));

             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             //更新主表的状态
             return  dbHelper.ExcuteSuccess(strsql);
         }
        
        /// <summary>
        /// 计算合计本息
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns>int</returns>
         public static int borrowhuishou_by_hitdqihao(string htid, int qihao)
         {
             string[] variables = { "@htid", "@qihao" };
             string[] values = { htid.ToString(), qihao.ToString() };
             // Recomputes hejibenxi inside the database from the stored columns of one period. For
             // example, guihaibenjin 1000, borrowlixi 50 and yuqilixi 5 give 1055; fulilixi is not
             // part of the sum.
             string strsql = "update tb_borrowhuishou set hejibenxi=guihaibenjin+borrowlixi+yuqilixi where htid='@htid' and qihao = @qihao ";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
              return dbHelper.ExcuteSuccess(strsql);
         }
        
        /// <summary>
        /// 查询实际发生借款利息总和
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_select_totallixi_idqihao(string htid)
         {
             string[] variables = { "@htid"};
             string[] values = { htid.ToString()};
             // Sums borrowyslixi over every period except period 1 (qihao != 1).
             string strsql = "select sum(borrowyslixi) as lixi from tb_borrowhuishou where htid='@htid' and qihao != 1";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
        /// <summary>
        /// 查询已还的本金
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectghbenjin(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             // Sums over all periods of the contract. Like every sum in these queries, it comes
             // back as NULL when htid has no repayment rows, so readers must check for DBNull.
             string strsql = "select sum(guihaibenjin) as benjin from tb_borrowhuishou where htid = '@htid'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
        /// <summary>
        /// 合计归还利息利息
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectghlixi(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             // Totals the borrowlixi column, not guihailixi, across all repayment rows of the
             // contract.
             string strsql = "select sum(borrowlixi) as totallixi from tb_borrowhuishou where htid = '@htid'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
         /// <summary>
         /// 查询已还贷款罚息
         /// </summary>
         /// <param name="htid">登记流水号</param>
         /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectdkfwf(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             // Totals guihuandkfwf over the contract and returns it under the alias dkfwfei.
             string strsql = "select sum(guihuandkfwf) as dkfwfei from tb_borrowhuishou where htid = '@htid'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
         /// <summary>
         /// 查询已还手续费
         /// </summary>
         /// <param name="htid">登记流水号</param>
         /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectdkzhglf(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             // Totals guihuanzhglf over the contract and returns it under the alias dkzhglfei.
             string strsql = "select sum(guihuanzhglf) as dkzhglfei from tb_borrowhuishou where htid = '@htid'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
         /// <summary>
         /// 查询已还违约金
         /// </summary>
         /// <param name="htid">登记流水号</param>
         /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectwyjin(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             // The total returned as wyjin is taken from the yuqilixi column.
             string strsql = "select sum(yuqilixi) as wyjin from tb_borrowhuishou where htid = '@htid'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
         /// <summary>
         /// 查询已还罚息
         /// </summary>
         /// <param name="htid">登记流水号</param>
         /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectfaxi(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             // Totals faxi over the contract. daikuanautojs_byhtid always writes 0 into faxi for
             // the rows it creates.
             string strsql = "select sum(faxi) as faxi from tb_borrowhuishou where htid = '@htid'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
        /// <summary>
        /// 查询已还的本金
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_selectghbenjin2(string htid, int qihao)
         {
             string[] variables = { "@htid", "@qihao" };
             string[] values = { htid.ToString(), qihao.ToString() };
             // Returns the same principal total as borrowhuishou_selectghbenjin, but limited to
             // one period.
             string strsql = "select sum(guihaibenjin) as benjin from tb_borrowhuishou where htid = '@htid' and qihao = '@qihao'";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
        
        /// <summary>
        /// 修改操作
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="lsid">流水号</param>
        /// <param name="remark">备注</param>
        /// <returns>int</returns>
         public static int borrowhuishou_update_byhtid(string htid, string lsid, string remark)
         {
             string[] variables = { "@htid", "@lsid", "@remark" };
             string[] values = { htid.ToString(), lsid.ToString(), remark.ToString() };
             // Finds the row by htid together with lshid and changes only remark. Rows created by
             // daikuanautojs_byhtid carry an lshid of the form htid_qihao.
             string strsqlInsert = "update tb_borrowhuishou set remark = '@remark' where htid='@htid' and lshid = '@lsid'";
             for (int i = 0; i < values.Length; i++)
             {
                 strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteSuccess(strsqlInsert);
         }
        
        /// <summary>
        /// 查询已还利息
        /// </summary>
        /// <param name="htid">登记流水号</param>
        /// <param name="qihao">期号</param>
        /// <returns>SqlDataReader</returns>
         public static SqlDataReader borrowhuishou_ghlixi_byqihao(string htid, int qihao)
         {
             string[] variables = { "@htid", "@qihao" };
             string[] values = { htid.ToString(), qihao.ToString() };
             // This per-period form of borrowhuishou_selectghlixi totals borrowlixi for one htid
             // and qihao.
             string strsql = "select sum(borrowlixi) as totallixi from tb_borrowhuishou where htid = '@htid' and qihao = @qihao";

             for (int i = 0; i < values.Length; i++)
             {
                 strsql = strsql.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsql);
         }
     
        /// <summary>
        /// 总报表自动结算
        /// </summary>
        /// <param name="bsid">贷款流水号</param>
        /// <param name="qihao">期号</param>
        /// <param name="backdate">归还日期</param>
        /// <param name="caozuoren">劳资operID</param>
        /// <param name="remark">备注</param>
        /// <param name="backkind">还款类型</param>
        /// <param name="backxzh">还款形式ID</param>
        /// <param name="paidway">支付方式ID</param>
        /// <param name="khjli">客户经理</param>
        /// <param name="othersum">合计归还其他金额</param>
        /// <param name="guihaibenjin">合计归还本金</param>
        /// <param name="strtype">区分申请和放款</param>
        /// <returns>int</returns>
         public static int daikuanautojs_byhtid(string bsid, int qihao, string backdate, string caozuoren,string remark, string backkind, string backxzh,string paidway, string khjli, double othersum, double guihaibenjin, string strtype)
         {
             // Holds the sum of the four statement results, and keeps whatever total had been
             // reached if a later statement throws.
             int result = 0;

             try
             {
                 string[] variables = new string[] { };
                 string[] values = new string[] { };
                 
                 // Copies the unpaid plan row for this period into tb_borrowhuishou with one
                 // INSERT ... SELECT. lshid is htid, then '_', then qihao, so htid B001 with
                 // period 3 gives B001_3. backbenjin, backlixi, backdkfwf and backdkzhglf come
                 // from the plan; yuqilixi, suodeshui and faxi are written as 0; the caller's text
                 // fields become escaped literals. If the period is already flagged '是', the
                 // SELECT finds nothing and no row is copied.
                 string sqlstr="insert into tb_borrowhuishou(lshid,htid,qihao,guihaibenjin,hejibenxi,borrowlixi,yuqilixi,guihaidate,caozuoren,remark,backkind,suodeshui,backxzh,paidway,jiandu,khjli,fuhe,strqihao,guihuandkfwf,guihuanzhglf,faxi) select htid+'_'+convert(varchar(50),qihao) as lshid,htid,qihao,backbenjin as guihaibenjin,hejibenxi,backlixi as borrowlixi,0 as yuqilixi,'"+EscapeSqlValue(backdate)
                               +"' as guihaidate,'"+EscapeSqlValue(caozuoren)+"' as caozuoren,'"+EscapeSqlValue(remark)+"' as remark,'"+EscapeSqlValue(backkind)+"' as backkind,0 as suodeshui,'"+EscapeSqlValue(backxzh)+"' as backxzh,'"+EscapeSqlValue(paidway)+"' as paidway,'' as jiandu,'"+EscapeSqlValue(khjli)
                               +"' as khjli,'' as fuhe,'"+qihao+"' as strqihao,backdkfwf,backdkzhglf,0 as faxi from tb_borrowbackplan where isback='否' and htid='"+EscapeSqlValue(bsid)+"' and qihao="+qihao;

                 // Must run after the INSERT ... SELECT, which picks only rows still flagged '否'.
                 // Run first, it would leave nothing to copy.
                 string upstr="update tb_borrowbackplan set isback='是' where htid='"+EscapeSqlValue(bsid)+"' and qihao="+qihao;
                 string updatemainstr="";

                 if (strtype == "Borrow")//放款借款管理
                 {
                     // Settles the header only when the contract has plan rows and none of them is
                     // still '否', and at the same time resets borrowhavesum to 0. It runs last, so
                     // the period just flagged already counts as repaid.
                     updatemainstr = "update tb_borrowkaihu set borrowstate='已结',borrowhavesum=0 where borrowhtid not in (select htid from tb_borrowbackplan,tb_borrowkaihu where tb_borrowkaihu.borrowhtid=tb_borrowbackplan.htid and isback='否') and borrowhtid in (select htid from tb_borrowbackplan,tb_borrowkaihu where tb_borrowkaihu.borrowhtid=tb_borrowbackplan.htid) and borrowhtid='"+EscapeSqlValue(bsid)+"'";
                 }
                 else if (strtype == "Lend")
                 {
                     updatemainstr = "update tb_lenddengji set lendstate='已结',lendhavesum=0 where lendhtid not in (select htid from tb_borrowbackplan,tb_lenddengji where tb_lenddengji.lendhtid=tb_borrowbackplan.htid and isback='否') and lendhtid in (select htid from tb_borrowbackplan,tb_lenddengji where tb_lenddengji.lendhtid=tb_borrowbackplan.htid) and lendhtid='" + EscapeSqlValue(bsid)+ "'";
                 }

                 string upsumstr = "";

                 // Only an exact "Borrow" updates tb_borrowkaihu here. Every other strtype, not
                 // just "Lend", takes the tb_lenddengji branch, whereas updatemainstr above stays
                 // empty for values other than "Borrow" and "Lend".
                 if (strtype == "Borrow")
                 {
                     // Lowers the outstanding sum by the period's backbenjin divided by 10000; for
                     // example, backbenjin 50000 reduces borrowhavesum by 5.
                     upsumstr = "update tb_borrowkaihu set borrowhavesum=borrowhavesum-(backbenjin/10000) from tb_borrowkaihu,tb_borrowbackplan where tb_borrowkaihu.borrowhtid=tb_borrowbackplan.htid and borrowhtid='" + EscapeSqlValue(bsid)+ "' and qihao=" + qihao;
                 }
                 else
                 {
                    upsumstr = "update tb_lenddengji set lendhavesum=lendhavesum-(backbenjin/10000) from tb_lenddengji,tb_borrowbackplan where tb_lenddengji.lendhtid=tb_borrowbackplan.htid and lendhtid='" + EscapeSqlValue(bsid)+ "' and qihao=" + qihao;
                 }
                     
                 DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
                 // The execution order is copy, flag, reduce the outstanding sum, then settle the
                 // header, and each step relies on the ones before it.
                 result = result + dbHelper.ExcuteSuccess(sqlstr);
                 result = result + dbHelper.ExcuteSuccess(upstr);
                 result = result + dbHelper.ExcuteSuccess(upsumstr);
                 result = result + dbHelper.ExcuteSuccess(updatemainstr);
             }
             catch (Exception ex)
             {
                 // Any exception is reported in a message box and not rethrown, so the caller only
                 // sees the partial result reached so far.
                 MessageBox.Show("批量结算失败！数据操作异常：" + ex.Message);
             }

             return result;
         }

         #region   提前还款操作
        /// <summary>
        /// 提前还款操作
        /// </summary>
        /// <param name="strtype">区分是借款还款还是放款回收</param>
        /// <param name="htid">登记流水号</param>
        /// <param name="paidway">支付方式</param>
        /// <param name="guihaibenjin">归还本金</param>
        /// <param name="guihailixi">归还利息</param>
        /// <param name="hejibenxi">合计本息</param>
        /// <param name="tqhkdate">提前还款日期</param>
        /// <param name="caozuoren">操作人</param>
        /// <param name="remark">备注</param>
        /// <returns>Int</returns>
         public static int tiqianhaikuan_add(string strtype, string htid, string paidway, double guihaibenjin, double guihailixi, double hejibenxi, string tqhkdate, string caozuoren, string remark)
         {
             string[] variables = { "@htid", "@paidway", "@guihaibenjin", "@guihailixi", "@hejibenxi", "@tqhkdate", "@caozuoren", "@remark" };
             // The three amounts are formatted with the invariant culture because they are spliced
             // into the VALUES list unquoted.
             string[] values = { htid.ToString(),
                               paidway.ToString(),
                               guihaibenjin.ToString(CultureInfo.InvariantCulture),
                               guihailixi.ToString(CultureInfo.InvariantCulture),
                               hejibenxi.ToString(CultureInfo.InvariantCulture),
                               tqhkdate.ToString(),
                               caozuoren.ToString(),
                               remark.ToString()};
             string strsqlInsert = "insert into tb_tiqianhaikuan(htid,paidway,guihaibenjin,guihailixi,hejibenxi,tqhkdate,caozuoren,remark) values('@htid','@paidway',@guihaibenjin,@guihailixi,@hejibenxi,'@tqhkdate','@caozuoren','@remark')";
             // An early repayment closes the whole contract, so every plan period of htid is
             // flagged '是', not just the current one.
             string strsqlUpdate2 = "update tb_borrowbackplan set isback='是' where htid='@htid'";
             string strsqlUpdate = "";
             // Lower-case "borrow" or "lend" is required here; any other value leaves strsqlUpdate
             // empty.
             if (strtype == "borrow")//放款借款管理
             {
                 strsqlUpdate = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid'";
             }
             else if (strtype == "lend")
             {
                 strsqlUpdate = "update tb_lenddengji set lendstate='已结' where lendhtid='@htid'";
             }
             for (int i = 0; i < values.Length; i++)
             {
                 strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
                 strsqlUpdate2 = strsqlUpdate2.Replace(variables[i], EscapeSqlValue(values[i]));
                 strsqlUpdate = strsqlUpdate.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             int result=0;
             // The statements run as insert, then plan flag, then header settlement, and the three
             // results are summed.
             result = result + dbHelper.ExcuteSuccess(strsqlInsert);
             result = result + dbHelper.ExcuteSuccess(strsqlUpdate2);
             result = result + dbHelper.ExcuteSuccess(strsqlUpdate);
             return result;
         }

        /// <summary>
         /// 提前还款取消操作
         /// </summary>
         /// <param name="strtype">区分是借款还款还是放款回收</param>
         /// <param name="id">还款编号</param>
         /// <param name="htid">登记流水号</param>
         /// <returns>Int</returns>
         public static int tiqianhaikuan_cancle(string strtype, int id, string htid)
         {
             string[] variables = { "@id", "@htid" };
             string[] values = { id.ToString(), htid.ToString() };
             // Reverses tiqianhaikuan_add by deleting every tb_tiqianhaikuan row of htid.
             string strsqlDelete = "delete from tb_tiqianhaikuan where htid='@htid'";
             // Every plan period of htid returns to '否', including any period that was settled
             // through ordinary repayment.
             string strsqlUpdate3 = "update tb_borrowbackplan set isback='否' where htid='@htid'";
             string strsqlUpdate = "";
             // The header goes back to '登记' for lower-case "borrow" or "lend"; any other value
             // leaves strsqlUpdate empty.
             if (strtype == "borrow")//放款借款管理
             {
                 strsqlUpdate = "update tb_borrowkaihu set borrowstate='登记' where borrowhtid='@htid'";
             }
             else if (strtype == "lend")
             {
                 strsqlUpdate = "update tb_lenddengji set lendstate='登记' where lendhtid='@htid'";
             }
             for (int i = 0; i < values.Length; i++)
             {
                 strsqlDelete = strsqlDelete.Replace(variables[i], EscapeSqlValue(values[i]));
                 strsqlUpdate3 = strsqlUpdate3.Replace(variables[i], EscapeSqlValue(values[i]));
                 strsqlUpdate = strsqlUpdate.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             int result=0;
             result = result + dbHelper.ExcuteSuccess(strsqlDelete);
             result = result + dbHelper.ExcuteSuccess(strsqlUpdate3);
             result = result + dbHelper.ExcuteSuccess(strsqlUpdate);
             return result;
         }
         
         /// <summary>
         /// 提前还款记录查询
         /// </summary>
         /// <param name="htid">登记流水号</param>
         /// <returns>SqlDataReader</returns>
         public static SqlDataReader tiqianhaikuan_select_dr(string htid)
         {
             string[] variables = { "@htid" };
             string[] values = { htid.ToString() };
             string strsqlInsert = "select id as 编号,htid as 登记流水号,paidway as 支付方式,guihaibenjin as 归还本金,guihailixi as 归还利息,hejibenxi as 合计本息,tqhkdate as 还款日期,caozuoren as 操作员,remark as 备注 from tb_tiqianhaikuan where htid='@htid'";
             for (int i = 0; i < values.Length; i++)
             {
                 strsqlInsert = strsqlInsert.Replace(variables[i], EscapeSqlValue(values[i]));
             }
             DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
             return dbHelper.ExcuteReader(strsqlInsert);
         }
         #endregion 

         #region 风险分类标准
         /// <summary>
         /// 风险分类查询
         /// </summary>
         /// <returns>SqlDataReader</returns>
        public static SqlDataReader riskkind_select()
        {
            string[] variables = new string[] { };
            string[] values = new string[] { };
            // Takes the row with the highest id, so after riskkind_add the most recently inserted
            // thresholds are the ones read. The arrays are empty, so the loop is skipped.
            string strsqlInsert = "select top 1 * from tb_riskkind order by id desc";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], values[i]);
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteReader(strsqlInsert);
        }
        
        /// <summary>
        /// 分类插入
        /// </summary>
        /// <param name="fivekindguanzhu">五级关注</param>
        /// <param name="fivekindciji">五级次级</param>
        /// <param name="fivekindkeyi">五级可疑</param>
        /// <param name="fivekindsunshi">五级损失</param>
        /// <param name="fourkindyuqi">四级逾期</param>
        /// <param name="fourkinddaizhi">四级呆滞</param>
        /// <param name="fourkinddaizh">四级呆账</param>
        /// <param name="fourkindhuaizh">四级坏账</param>
        /// <returns>int</returns>
        public static int riskkind_add(int fivekindguanzhu,int fivekindciji, int fivekindkeyi, int fivekindsunshi,
                                    int fourkindyuqi, int fourkinddaizhi, int fourkinddaizh, int fourkindhuaizh)
        {
            // The names @fourkinddaizhi and @fourkinddaizh overlap, so the longer one must stay
            // ahead of the shorter one in this array. With daizhi 3 and daizh 7, replacing
            // @fourkinddaizhi first gives 3 and then 7. In the reverse order, @fourkinddaizh would
            // also hit the start of @fourkinddaizhi and leave 7i.
            string[] variables = { "@fivekindguanzhu", "@fivekindciji", "@fivekindkeyi", "@fivekindsunshi", "@fourkindyuqi", "@fourkinddaizhi", "@fourkinddaizh", "@fourkindhuaizh" };
            string[] values = { fivekindguanzhu.ToString(),fivekindciji.ToString(),fivekindkeyi.ToString(),fivekindsunshi.ToString(),
                               fourkindyuqi.ToString(),fourkinddaizhi.ToString(),fourkinddaizh.ToString(),fourkindhuaizh.ToString()};
            // All eight values are ints spliced unquoted, so no escaping is applied.
            string strsqlInsert = "insert into tb_riskkind(fivekindguanzhu,fivekindciji,fivekindkeyi,fivekindsunshi,fourkindyuqi,fourkinddaizhi,fourkinddaizh,fourkindhuaizh) values(@fivekindguanzhu,@fivekindciji,@fivekindkeyi,@fivekindsunshi,@fourkindyuqi,@fourkinddaizhi,@fourkinddaizh,@fourkindhuaizh)";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], values[i]);
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteSuccess(strsqlInsert);
        }
        /// <summary>
        /// 分类型更新
        /// </summary>
        /// <param name="fivekindguanzhu">五级关注</param>
        /// <param name="fivekindciji">五级次级</param>
        /// <param name="fivekindkeyi">五级可疑</param>
        /// <param name="fivekindsunshi">五级损失</param>
        /// <param name="fourkindyuqi">四级逾期</param>
        /// <param name="fourkinddaizhi">四级呆滞</param>
        /// <param name="fourkinddaizh">四级呆账</param>
        /// <param name="fourkindhuaizh">四级坏账</param>
        /// <returns>int</returns>
        public static int riskkind_update(int fivekindguanzhu, int fivekindciji, int fivekindkeyi, int fivekindsunshi,
                                    int fourkindyuqi, int fourkinddaizhi, int fourkinddaizh, int fourkindhuaizh)
        {
            // The same ordering rule applies: @fourkinddaizhi must be replaced before
            // @fourkinddaizh.
            string[] variables = { "@fivekindguanzhu", "@fivekindciji", "@fivekindkeyi", "@fivekindsunshi", "@fourkindyuqi", "@fourkinddaizhi", "@fourkinddaizh", "@fourkindhuaizh" };
            string[] values = { fivekindguanzhu.ToString(),fivekindciji.ToString(),fivekindkeyi.ToString(),fivekindsunshi.ToString(),
                               fourkindyuqi.ToString(),fourkinddaizhi.ToString(),fourkinddaizh.ToString(),fourkindhuaizh.ToString()};
            // There is no WHERE clause, so every tb_riskkind row receives the same eight values,
            // including the row that riskkind_select reads.
            string strsqlInsert = "update tb_riskkind set fivekindguanzhu=@fivekindguanzhu,fivekindciji=@fivekindciji,fivekindkeyi=@fivekindkeyi, fivekindsunshi=@fivekindsunshi,fourkindyuqi=@fourkindyuqi,fourkinddaizhi=@fourkinddaizhi,fourkinddaizh=@fourkinddaizh,fourkindhuaizh=@fourkindhuaizh ";
            for (int i = 0; i < values.Length; i++)
            {
                strsqlInsert = strsqlInsert.Replace(variables[i], values[i]);
            }
            DataAccess.DbObjectSql dbHelper = new DataAccess.DbObjectSql();
            return dbHelper.ExcuteSuccess(strsqlInsert);
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>string</returns>
        private static string EscapeSqlValue(string value)
        {
            // A null value passes through unchanged. Otherwise each single quote is doubled, so
            // a'b becomes a''b, which keeps the value inside the surrounding quotes of the
            // templates.
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }
    }
}
