/*
 * Loan repayment plans, overdue totals, interest start dates, term extensions and repayment
 * records are read and written here against SQL Server through DbObjectSql. Each query method
 * fills an SQL template by replacing "@name" placeholders, in array order, with argument text.
 * Single quotes in that text are doubled through EscapeSqlLiteral, and the finished string goes to
 * ExcuteReader, ExcuteDataSet or ExcuteSuccess. Readers and data sets go back to the caller
 * unread, and write methods return the sum of their ExcuteSuccess results. Several writes run two
 * or three statements in a fixed order, because a later statement reads rows that an earlier one
 * changes or removes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

using CommFunctions;
using DataAccess;

namespace DataUsing
{
   public partial class DbManageSql
    {
       /// <summary>
       /// 转义SQL字符串中的单引号
       /// </summary>
       private static string EscapeSqlLiteral(string value)
       {
           // Doubling each quote keeps text such as it's inside its quoted literal as it''s. This
           // only matters for placeholders that the templates wrap in single quotes. A null input
           // returns null, and string.Replace removes the placeholder when the replacement is
           // null, so a null value leaves an empty quoted value in the SQL.
           return value == null ? null : value.Replace("'", "''");
       }

        /// <summary>
        /// 回收流程
        /// </summary>
       public static int borrowbackplan_isOK(string htid,int qihao)
       {
           // Labels and values are paired by index, so both arrays must keep the same order and
           // length. The loop walks arlData, so a label array shorter than the data array throws.
           // Every method below relies on this pairing.
           string[] arlLabl = { "@htid", "@qihao" };
           string[] arlData ={ htid.ToString(),qihao.ToString()};
           // SQL Server evaluates every SET expression against the row as it was before the
           // update, so all three right-hand sides use the original numbers. For example,
           // backysbenjin 1000, backbenjin 300 and backlixi 50 leave backbenjin 700, backysbenjin
           // 700, hejibenxi 750 and isback '是'.
           string strSql = "update tb_borrowbackplan set backbenjin = convert(decimal(32,2),backysbenjin)-convert(decimal(32,2),backbenjin),backysbenjin=convert(decimal(32,2),backysbenjin)-convert(decimal(32,2),backbenjin),hejibenxi=convert(decimal(32,2),backysbenjin)-convert(decimal(32,2),backbenjin)+backlixi,isback='是' where htid='@htid' and qihao = @qihao";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteSuccess(strSql);
       }
       /// <summary>
       /// 返回最后一个期次的基本信息
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader borrowbackplan_select_Lastqihao(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString()};
           // Returns every period of the contract, highest qihao first, so the caller's first Read
           // gives the last period; the remaining rows stay in the reader.
           string strSql = "select * from tb_borrowbackplan where htid='@htid' order by qihao desc";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }
       /// <summary>
       /// Sums principal of unpaid ('否') periods whose backdate is at least one whole day before
       /// today, using DATEDIFF in days against GETDATE(). A period due today gives 0 and is not
       /// counted. With no match, SUM yields one row holding NULL. Unlike
       /// borrowbackplan_select_yuqibenjin, it does not consult view_bussiness, so contract status
       /// and approval do not filter it.
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader backplan_selectyuqibenjin(string htid)
       {
           string[] arlLabl ={"@htid" };
           string[] arlData ={ htid.ToString()};
           string strSql = "select sum(backbenjin) as backbenjin from tb_borrowbackplan where htid = '@htid' and isback = '否' and (DATEDIFF(d, backdate, GETDATE()) > 0) ";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);

       }

        /// <summary>
        /// 根据htid查询逾期本金
        /// </summary>
       public static System.Data.SqlClient.SqlDataReader borrowbackplan_select_yuqibenjin(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString() };
           // Uses the same overdue rule as backplan_selectyuqibenjin, but joins view_bussiness on
           // 流水号 = htid. It counts only contracts whose 业务状态 is neither '已结' nor '终止' and whose
           // 审批状态 is '审核通过'. A settled or unapproved contract therefore gives a NULL sum.
           string strSql = "select sum(backbenjin) as backbenjin from view_bussiness,tb_borrowbackplan where view_bussiness.流水号=tb_borrowbackplan.htid And 业务状态<>'已结'  and 业务状态<>'终止' And 审批状态='审核通过' And isback='否' And DATEDIFF(d,backdate,getdate())>0 and 流水号 = '@htid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }

        /// <summary>
        /// 根据htid查询逾期利息
        /// </summary>
       public static System.Data.SqlClient.SqlDataReader borrowbackplan_select_yuqilixi(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString() };
           // Applies the same filters as the overdue principal query to backlixi; two overdue
           // periods with interest 40 and 35 give 75.
           string strSql = "select sum(backlixi) as backlixi from view_bussiness,tb_borrowbackplan where view_bussiness.流水号=tb_borrowbackplan.htid And 业务状态<>'已结'  and 业务状态<>'终止' And 审批状态='审核通过' And isback='否' And DATEDIFF(d,backdate,getdate())>0 and 流水号 = '@htid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }

       /// <summary>
       /// Counts overdue periods under the same filters as the two overdue-sum queries. COUNT
       /// returns 0 rather than NULL when nothing matches, so the reader carries one row with 0 in
       /// that case.
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader borrowbackplan_select_yuqiqishu(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString() };
           string strSql = "select count(qihao) as qishu from view_bussiness,tb_borrowbackplan where view_bussiness.流水号=tb_borrowbackplan.htid And 业务状态<>'已结'  and 业务状态<>'终止' And 审批状态='审核通过' And isback='否' And DATEDIFF(d,backdate,getdate())>0 and 流水号 = '@htid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }

       /// <summary>
       /// Totals hejibenxi over every period of the contract, paid or unpaid, so any rewrite of a
       /// period's hejibenxi by borrowbackplan_isOK or update_firstbackplan shows up here.
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader borrowbackplan_sumhejibenxi(string htid)
       {
           string[] arlLabl ={"@htid" };
           string[] arlData ={ htid.ToString()};
           string strSql = "select sum(hejibenxi) as benxi from tb_borrowbackplan where htid = '@htid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }

       #region 借款计息开始日
       /// <summary>
       /// 修改借款计息开始日
       /// </summary>
       public static int update_jixistartdate_L(string lendhtid, string jixistartedate)
       {
           string[] arlLabl = { "@lendhtid","@jixistartedate" };
           string[] arlData ={ lendhtid.ToString(),jixistartedate.ToString()};
           // The date text goes into a quoted literal unchanged, so the database parses it and the
           // caller must pass a format the column accepts. Every tb_lenddengji row with that
           // lendhtid is updated.
           string strSql = "update tb_lenddengji set jixistartedate='@jixistartedate' where lendhtid='@lendhtid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteSuccess(strSql);
       }

       /// <summary>
       /// 得到计息开始日
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader getjixistartedate_L(string lendhtid)
       {
           string[] arlLabl = { "@lendhtid" };
           string[] arlData = { lendhtid.ToString() };
           // Returns the whole tb_lenddengji row for the contract, not only the start date column.
           string strSql = "select * from tb_lenddengji where lendhtid='@lendhtid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }
       #endregion

       #region 借入计息开始日
       /// <summary>
       /// 修改计息开始日
       /// </summary>
       public static int update_jixistartdate_B(string borrowhtid, string jixistartedate)
       {
           string[] arlLabl = { "@borrowhtid", "@jixistartedate" };
           string[] arlData = { borrowhtid.ToString(), jixistartedate.ToString() };
           // Same as update_jixistartdate_L, but against tb_borrowkaihu keyed by borrowhtid.
           string strSql = "update tb_borrowkaihu set jixistartedate='@jixistartedate' where borrowhtid='@borrowhtid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteSuccess(strSql);
       }
       /// <summary>
       /// 得到计息开始日
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader getjixistartedate_B(string borrowhtid)
       {
       string[] arlLabl = { "@borrowhtid" };
           string[] arlData = { borrowhtid.ToString() };
           string strSql = "select * from tb_borrowkaihu where borrowhtid='@borrowhtid'";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }
       #endregion

       #region 第一期归还计划
       /// <summary>
       /// 修改第一期归还计划
       /// </summary>
       public static int update_firstbackplan(string htid, double backlixi, double hejibenxi)
       {
           string[] arlLabl = { "@htid", "@backlixi", "@hejibenxi" };
           // Doubles are written with the invariant culture so the decimal separator is always
           // '.'. Under a culture that uses a comma, 1234.5 would format as 1234,5, and the
           // unquoted value would no longer read as one number in the SQL.
           string[] arlData = { htid.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture) };
           // Only period 1 changes, and backlixi and hejibenxi are set independently; the
           // statement does not recompute one from the other or touch backbenjin.
           string strSql = "update tb_borrowbackplan set backlixi=@backlixi,hejibenxi=@hejibenxi where htid='@htid' and qihao=1";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteSuccess(strSql);
       }

       /// <summary>
       /// 查询第一期归还计划的信息
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader getfirstback(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString() };
           // Fixed to qihao=1, so this reads the same row that update_firstbackplan writes.
           string strSql = "select * from tb_borrowbackplan where htid='@htid' and qihao=1";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }
       #endregion

       #region 归还计划
       /// <summary>
       /// Reads one plan period by contract and qihao; qihao is inserted unquoted as an integer.
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader getback(string htid,int qihao)
       {
           string[] arlLabl ={ "@htid","@qihao" };
           string[] arlData ={htid.ToString(),qihao.ToString()};
           string strSql = "select * from tb_borrowbackplan where htid='@htid' and qihao=@qihao";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }
       #endregion


       #region 延期操作

       /// <summary>
       /// Reads tb_borrowhuishou, the repayment records inserted by the borrowhuishou_add methods,
       /// for one contract and qihao. Several rows can match, because the partial-repayment inserts
       /// can add more than one record for a period.
       /// </summary>
       public static System.Data.SqlClient.SqlDataReader getbackYQ(string htid, int qihao)
       {
           string[] arlLabl ={ "@htid","@qihao" };
           string[] arlData ={htid.ToString(),qihao.ToString()};
           string strSql = "select * from tb_borrowhuishou where htid='@htid' and qihao=@qihao";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }

       /// <summary>
       /// 根据htid得到最近一条延期信息
       /// </summary>
       public static SqlDataReader borrowyanqi_select_byhtid(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString() };
           // TOP 1 with shqdate descending returns the latest extension request. When two requests
           // share the same shqdate, SQL Server does not fix which one comes first.
           string strSql = "select top 1 * from tb_borrowyanqi where htid='@htid' order by shqdate desc";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           return dbSql.ExcuteReader(strSql);
       }

       /// <summary>
       /// 增加延期
       /// </summary>
       /// <param name="strtype">标识</param>
       /// <param name="htid">合同流水</param>
       /// <param name="shqdate">申请延期时间</param>
       /// <param name="enddate">最后期限</param>
       /// <param name="borrowenddate">修改前的最后期限</param>
       /// <param name="caozuoren">操作人</param>
       /// <param name="remark">备注</param>
       public static int borrowyanqi_add(string strtype, string htid, string shqdate, string enddate, string borrowenddate, string caozuoren, string remark)
       {
           string[] arlLabl = { "@htid", "@shqdate", "@enddate", "@borrowenddate", "@caozuoren", "@remark" };
           // borrowenddate stores the contract's end date before this extension;
           // borrowyanqi_delete reads it back to restore the contract.
           string[] arlData = { htid.ToString(), shqdate.ToString(), enddate.ToString(), borrowenddate.ToString(), caozuoren.ToString(), remark.ToString() };
           string strSql = "insert into tb_borrowyanqi(htid,shqdate,enddate,borrowenddate,caozuoren,remark) values('@htid','@shqdate','@enddate','@borrowenddate','@caozuoren','@remark')";
           string updatestrSql = "";
           // strtype is compared case-sensitively with lowercase "borrow" and "lend", unlike the
           // "Borrow" and "Lend" used by the repayment methods. Any other value leaves
           // updatestrSql empty, so no contract update text is built.
           if (strtype == "borrow")
           {
               updatestrSql = "update tb_borrowkaihu set borrowstate='延期',enddate='@enddate' where borrowhtid='@htid'";
           }
           else if (strtype == "lend")
           {
               updatestrSql = "update tb_lenddengji set lendstate='延期',enddate='@enddate' where lendhtid='@htid'";
           }
           // Both templates are filled in the same pass, so @htid and @enddate in the contract
           // update get the same values as in the extension insert.
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               updatestrSql = updatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           // The result adds both ExcuteSuccess results: the extension record first, then the
           // contract row.
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(updatestrSql);
           return succsessLine;
       }
       /// <summary>
       /// 修改延期
       /// </summary>
       public static int borrowyanqi_update(string strtype, string htid, int id, string shqdate, string enddate, string caozuoren, string remark)
       {
           string[] arlLabl = { "@htid", "@id", "@shqdate", "@enddate", "@caozuoren", "@remark" };
           string[] arlData ={htid.ToString(),id.ToString(), shqdate.ToString(), enddate.ToString(),caozuoren.ToString(), remark.ToString()};
           // The extension row is located by id alone, and htid is used only in the contract
           // update. The contract's enddate takes the new date, while the row's stored
           // borrowenddate keeps the date from before the extension.
           string strSql = "update tb_borrowyanqi set shqdate='@shqdate',enddate='@enddate',caozuoren='@caozuoren',remark='@remark' where id=@id";
           string updatestrSql = "";
           if (strtype == "borrow")
           {
               updatestrSql = "update tb_borrowkaihu set borrowstate='延期',enddate='@enddate' where borrowhtid='@htid'";
           }
           else if (strtype == "lend")
           {
               updatestrSql = "update tb_lenddengji set lendstate='延期',enddate='@enddate' where lendhtid='@htid'";
           }
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               updatestrSql = updatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(updatestrSql);
           return succsessLine;
       }
       /// <summary>
       /// 删除延期
       /// </summary>
       public static int borrowyanqi_delete(string strtype, string htid, int id)
       {
           string[] arlLabl = { "@htid", "@id" };
           string[] arlData ={htid.ToString(),id.ToString()};
           string strSql = "delete from tb_borrowyanqi where id=@id";
           string updatestrSql="";
           if (strtype == "borrow")
           {
               // The subquery finds the extension row with this id whose enddate equals the
               // contract's current enddate, and returns its saved borrowenddate. The contract
               // state returns to '登记'.
               updatestrSql = "update tb_borrowkaihu set borrowstate='登记',enddate=(select borrowenddate from tb_borrowkaihu,tb_borrowyanqi where tb_borrowkaihu.enddate=tb_borrowyanqi.enddate and tb_borrowyanqi.id=@id and borrowhtid='@htid') where borrowhtid='@htid'";
           }
           else if (strtype == "lend")
           {
               updatestrSql = "update tb_lenddengji set lendstate='登记',enddate=(select borrowenddate from tb_lenddengji,tb_borrowyanqi where tb_lenddengji.enddate=tb_borrowyanqi.enddate and tb_borrowyanqi.id=@id and lendhtid='@htid') where lendhtid='@htid'";
           }
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               updatestrSql = updatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           // The contract update runs before the delete because its subquery reads the extension
           // row; deleting first would leave the subquery nothing to read.
           succsessLine = succsessLine + dbSql.ExcuteSuccess(updatestrSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           return succsessLine;
       }
       /// <summary>
       /// 根据htid得到逾期期次信息
       /// </summary>
       public static DataSet borrowyanqi_select(string htid)
       {
           string[] arlLabl = { "@htid" };
           string[] arlData = { htid.ToString() };
           // Lists overdue periods under the same filters as the overdue-sum queries, with Chinese
           // column headings for display. The headings for the two fee columns come from
           // CommDefine at call time and are spliced in as quoted aliases. 逾期天数 counts whole days
           // from backdate to now, so a period due three days earlier shows 3.
           string strSql = "select qihao as 期号,流水号 as 登记流水号,backdate as 应还款日,backlixi as 归还利息,backbenjin as 归还本金,backdkfwf as '"
               + CommDefine.Getdkfuwufei()
               + "',backdkzhglf as '"
               + CommDefine.Getdkzhanghuguanlif()
               + "',hejibenxi as 合计 ,DATEDIFF(d,tb_borrowbackplan.backdate,getdate()) as 逾期天数 from view_bussiness left join tb_borrowbackplan on(view_bussiness.流水号=tb_borrowbackplan.htid) where 业务状态<>'已结' and 业务状态<>'终止' and 审批状态='审核通过' and isback='否' and DATEDIFF(d,backdate,getdate())>0 and 流水号 = '@htid' ";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           // Unlike the reader methods, this loads all rows into a DataSet.
           return dbSql.ExcuteDataSet(strSql);
       }
       #endregion

       #region 归还操作
       /// <summary>
       /// 添加归还  8.19晚添加了备注
       /// </summary>
       public static int borrowhuishou_add(string strtype, string lshid, string htid, int qihao, double guihaibenjin, double hejibenxi, double borrowlixi, double yuqilixi, string guihaidate, string caozuoren, string remark, string backkind, double suodeshui, string backxzh, string paidway, string jiandu, string khjli, string fuhe, string strqihao,string bankremark)
       {
           //这里lshid是登记流水号，qihao是一次登记逐笔还款流水号
           string[] arlLabl ={ "@lshid","@htid", "@qihao","@guihaibenjin","@hejibenxi","@borrowlixi","@yuqilixi","@guihaidate","@caozuoren","@remark","@backkind","@suodeshui","@backxzh","@paidway","@jiandu","@khjli","@fuhe","@bankremark" };
           // bankremark is the only argument passed without ToString, so it alone may be null
           // without an exception; it then becomes an empty quoted value through EscapeSqlLiteral.
           // A null in any other string argument throws from ToString.
           string[] arlData ={lshid.ToString(),htid.ToString(), qihao.ToString(),guihaibenjin.ToString(CultureInfo.InvariantCulture),hejibenxi.ToString(CultureInfo.InvariantCulture),borrowlixi.ToString(CultureInfo.InvariantCulture),yuqilixi.ToString(CultureInfo.InvariantCulture),guihaidate.ToString(),caozuoren.ToString(),remark.ToString(),backkind.ToString(),suodeshui.ToString(CultureInfo.InvariantCulture),backxzh.ToString(),paidway.ToString(),jiandu.ToString(),khjli.ToString(),fuhe.ToString(),bankremark};
           string strSql = "insert into tb_borrowhuishou(lshid,htid,qihao,guihaibenjin,hejibenxi,borrowlixi,yuqilixi,guihaidate,caozuoren,remark,backkind,suodeshui,backxzh,paidway,jiandu,khjli,fuhe,bankremark) values('@lshid','@htid',@qihao,@guihaibenjin,@hejibenxi,@borrowlixi,@yuqilixi,'@guihaidate','@caozuoren','@remark','@backkind',@suodeshui,'@backxzh','@paidway','@jiandu','@khjli','@fuhe','@bankremark')";
           // Marks the repaid period as paid in the plan; qihao here is the plan period number.
           string updatestrSql = "update tb_borrowbackplan set isback='是' where htid='@htid' and qihao=@qihao";
           //若期次全还
           string stateupdatestrSql = "";
           // Here strtype is matched as "Borrow" or "Lend" with capitals. Any other value leaves
           // stateupdatestrSql empty, so no settle text is built.
           if (strtype == "Borrow")
           {
               // The NOT IN subquery lists every borrow contract that still has an unpaid period.
               // The outer filter then sets this contract to '已结' only when it is absent from that
               // list, that is, when all its periods are paid.
               stateupdatestrSql = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid' and borrowhtid not in (select htid from tb_borrowbackplan,tb_borrowkaihu where tb_borrowkaihu.borrowhtid=tb_borrowbackplan.htid and isback='否') ";
           }
           else if (strtype == "Lend")
           {
               stateupdatestrSql = "update tb_lenddengji set lendstate='已结' where lendhtid='@htid'  and lendhtid not in (select htid from tb_borrowbackplan,tb_lenddengji where tb_lenddengji.lendhtid=tb_borrowbackplan.htid and isback='否') ";
           }
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               updatestrSql = updatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               stateupdatestrSql = stateupdatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           // The plan row must be marked paid before the settle statement runs; otherwise the
           // period just paid would still be '否' and keep the contract open. The result sums all
           // three ExcuteSuccess results.
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(updatestrSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(stateupdatestrSql);
           return succsessLine;
       }

       /// <summary>
       /// 添加归还  8.19晚添加了备注
       /// </summary>
       public static int borrowhuishou_add2(string strtype, string lshid, string htid, int qihao, double guihaibenjin, double hejibenxi, double borrowlixi,double borrowyslixi, double yuqilixi, string guihaidate, string caozuoren, string remark, string backkind, double suodeshui, string backxzh, string paidway, string jiandu, string khjli, string fuhe, string strqihao,double fwfei,double zhglfei,double faxi,string bankremark)
       {
           //这里lshid是登记流水号，qihao是一次登记逐笔还款流水号
           string[] arlLabl = { "@lshid", "@htid", "@qihao", "@guihaibenjin", "@hejibenxi", "@borrowlixi","@borrowyslixi", "@yuqilixi", "@guihaidate", "@caozuoren", "@remark", "@backkind", "@suodeshui", "@backxzh", "@paidway", "@jiandu", "@khjli", "@fuhe","@strqihao","@fwfei","@zhglfei","@faxi","@bankremark" };
           string[] arlData = { lshid.ToString(), htid.ToString(), qihao.ToString(), guihaibenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture), borrowlixi.ToString(CultureInfo.InvariantCulture),borrowyslixi.ToString(CultureInfo.InvariantCulture), yuqilixi.ToString(CultureInfo.InvariantCulture), guihaidate.ToString(), caozuoren.ToString(), remark.ToString(), backkind.ToString(), suodeshui.ToString(CultureInfo.InvariantCulture), backxzh.ToString(), paidway.ToString(), jiandu.ToString(), khjli.ToString(), fuhe.ToString(),strqihao.ToString(),fwfei.ToString(CultureInfo.InvariantCulture),zhglfei.ToString(CultureInfo.InvariantCulture),faxi.ToString(CultureInfo.InvariantCulture),bankremark.ToString() };
           // Follows the same steps as borrowhuishou_add, but also stores borrowyslixi, strqihao,
           // faxi and bankremark. fwfei and zhglfei go into the columns guihuandkfwf and
           // guihuanzhglf.
           string strSql = "insert into tb_borrowhuishou(lshid,htid,qihao,guihaibenjin,hejibenxi,borrowlixi,borrowyslixi,yuqilixi,guihaidate,caozuoren,remark,backkind,suodeshui,backxzh,paidway,jiandu,khjli,fuhe,strqihao,guihuandkfwf,guihuanzhglf,faxi,bankremark) values('@lshid','@htid',@qihao,@guihaibenjin,@hejibenxi,@borrowlixi,@borrowyslixi,@yuqilixi,'@guihaidate','@caozuoren','@remark','@backkind',@suodeshui,'@backxzh','@paidway','@jiandu','@khjli','@fuhe','@strqihao',@fwfei,@zhglfei,@faxi,'@bankremark')";
           string updatestrSql = "update tb_borrowbackplan set isback='是' where htid='@htid' and qihao=@qihao";
           //若期次全还
           string stateupdatestrSql = "";
           if (strtype == "Borrow")
           {
               stateupdatestrSql = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid' and borrowhtid not in (select htid from tb_borrowbackplan,tb_borrowkaihu where tb_borrowkaihu.borrowhtid=tb_borrowbackplan.htid and isback='否') ";
           }
           else if (strtype == "Lend")
           {
               stateupdatestrSql = "update tb_lenddengji set lendstate='已结' where lendhtid='@htid'  and lendhtid not in (select htid from tb_borrowbackplan,tb_lenddengji where tb_lenddengji.lendhtid=tb_borrowbackplan.htid and isback='否') ";
           }
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               updatestrSql = updatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
               stateupdatestrSql = stateupdatestrSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           // Uses the same order as borrowhuishou_add: record, then plan period, then contract
           // settlement check.
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(updatestrSql);
           succsessLine = succsessLine + dbSql.ExcuteSuccess(stateupdatestrSql);
           return succsessLine;
       }

       /// <summary>
       /// Only inserts a repayment record and leaves isback and the contract state alone. The
       /// period therefore still counts in the overdue queries, and the contract is not settled by
       /// this call.
       /// </summary>
       public static int borrowhuishou_add_part(string strtype, string lshid, string htid, int qihao, double guihaibenjin, double hejibenxi, double borrowlixi, double yuqilixi, string guihaidate, string caozuoren, string remark, string backkind, double suodeshui, string backxzh, string paidway, string jiandu, string khjli, string fuhe, string strqihao)
       {//是添加归还部分的
           //这里lshid是登记流水号，qihao是一次登记逐笔还款流水号
           string[] arlLabl ={ "@lshid","@htid", "@qihao","@guihaibenjin","@hejibenxi","@borrowlixi","@yuqilixi","@guihaidate","@caozuoren","@remark","@backkind","@suodeshui","@backxzh","@paidway","@jiandu","@khjli","@fuhe","@strqihao" };
           string[] arlData ={lshid.ToString(),htid.ToString(), qihao.ToString(),guihaibenjin.ToString(CultureInfo.InvariantCulture),hejibenxi.ToString(CultureInfo.InvariantCulture),borrowlixi.ToString(CultureInfo.InvariantCulture),yuqilixi.ToString(CultureInfo.InvariantCulture),guihaidate.ToString(),caozuoren.ToString(),remark.ToString(),backkind.ToString(),suodeshui.ToString(CultureInfo.InvariantCulture),backxzh.ToString(),paidway.ToString(),jiandu.ToString(),khjli.ToString(),fuhe.ToString(),strqihao.ToString()};
           string strSql = "insert into tb_borrowhuishou(lshid,htid,qihao,guihaibenjin,hejibenxi,borrowlixi,yuqilixi,guihaidate,caozuoren,remark,backkind,suodeshui,backxzh,paidway,jiandu,khjli,fuhe,strqihao) values('@lshid','@htid',@qihao,@guihaibenjin,@hejibenxi,@borrowlixi,@yuqilixi,'@guihaidate','@caozuoren','@remark','@backkind',@suodeshui,'@backxzh','@paidway','@jiandu','@khjli','@fuhe','@strqihao')";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           return succsessLine;
       }

       /// <summary>
       /// Adds a partial record like borrowhuishou_add_part, with the fee, bankremark and sqzrlixi
       /// columns of borrowhuishou_add2. sqzrlixi is written unquoted in the invariant culture, and
       /// the plan and contract rows are not changed.
       /// </summary>
       public static int borrowhuishou_add_part2(string strtype, string lshid, string htid, int qihao, double guihaibenjin, double hejibenxi, double borrowlixi, double borrowyslixi, double yuqilixi, string guihaidate, string caozuoren, string remark, string backkind, double suodeshui, string backxzh, string paidway, string jiandu, string khjli, string fuhe, string strqihao, double fwfei, double zhglfei, double faxi, string bankremark,double sqzrlixi)
       {//是添加归还部分的
           //这里lshid是登记流水号，qihao是一次登记逐笔还款流水号
           string[] arlLabl = { "@lshid", "@htid", "@qihao", "@guihaibenjin", "@hejibenxi", "@borrowlixi", "@borrowyslixi", "@yuqilixi", "@guihaidate", "@caozuoren", "@remark", "@backkind", "@suodeshui", "@backxzh", "@paidway", "@jiandu", "@khjli", "@fuhe", "@strqihao", "@fwfei", "@zhglfei", "@faxi", "@bankremark","@sqzrlixi" };
           string[] arlData = { lshid.ToString(), htid.ToString(), qihao.ToString(), guihaibenjin.ToString(CultureInfo.InvariantCulture), hejibenxi.ToString(CultureInfo.InvariantCulture), borrowlixi.ToString(CultureInfo.InvariantCulture), borrowyslixi.ToString(CultureInfo.InvariantCulture), yuqilixi.ToString(CultureInfo.InvariantCulture), guihaidate.ToString(), caozuoren.ToString(), remark.ToString(), backkind.ToString(), suodeshui.ToString(CultureInfo.InvariantCulture), backxzh.ToString(), paidway.ToString(), jiandu.ToString(), khjli.ToString(), fuhe.ToString(), strqihao.ToString(), fwfei.ToString(CultureInfo.InvariantCulture), zhglfei.ToString(CultureInfo.InvariantCulture), faxi.ToString(CultureInfo.InvariantCulture), bankremark.ToString(),sqzrlixi.ToString(CultureInfo.InvariantCulture) };
           string strSql = "insert into tb_borrowhuishou(lshid,htid,qihao,guihaibenjin,hejibenxi,borrowlixi,borrowyslixi,yuqilixi,guihaidate,caozuoren,remark,backkind,suodeshui,backxzh,paidway,jiandu,khjli,fuhe,strqihao,guihuandkfwf,guihuanzhglf,faxi,bankremark,sqzrlixi) values('@lshid','@htid',@qihao,@guihaibenjin,@hejibenxi,@borrowlixi,@borrowyslixi,@yuqilixi,'@guihaidate','@caozuoren','@remark','@backkind',@suodeshui,'@backxzh','@paidway','@jiandu','@khjli','@fuhe','@strqihao',@fwfei,@zhglfei,@faxi,'@bankremark',@sqzrlixi)";
           for (int i = 0; i < arlData.Length; i++)
           {
               strSql = strSql.Replace(arlLabl[i], EscapeSqlLiteral(arlData[i]));
           }
           DbObjectSql dbSql = new DbObjectSql();
           int succsessLine = 0;
           succsessLine = succsessLine + dbSql.ExcuteSuccess(strSql);
           return succsessLine;
       }

        #endregion
    }
}
