/*
 * Static helpers build SQL text for customer links (the tb_customerunion header and its
 * tb_customerunionlist detail rows), visit registrations, follow-ups, lender and borrower match
 * requests, customer bank accounts and filed customer documents. Each method pairs an array of
 * @-tokens with an array of argument strings and substitutes them into a SQL template in array
 * order. Before a value is substituted, each single quote in it is doubled, except in the by-id
 * delete and the parameterless lookups, which have no string values. The finished text goes to a
 * fresh DbObjectSql per call, so no state is shared between calls. Writes return the int from
 * ExcuteSuccess, or from IndertData for document records; reads return a SqlDataReader or a
 * DataSet.
 */
using System;
using System.Data;
using DataAccess;
using System.Data.SqlClient;
using System.Globalization;

namespace DataUsing
{
    /// <summary>
    /// 数据库管理类
    /// </summary>
    public partial class DbManageSql
    {
        #region 客户关联 customerunion 客户联动  2014年8月27日

        /// <summary>
        /// Inserts one link header row from 24 values; tb_customerunionlist rows for the same
        /// unionid are added separately through customerunionlist_add.
        /// </summary>
        public static int Customerunion_add(string unionid, string unionname, string uniontype, double unionmoney, string unioncaozuoren, string uniondate, string state, string remark, string isshouxin, string zhidingren, string bstype, string jbren, string jbdepartment, string jbcompany, string protecttype, double endDjmoney
       ,double beglilv, double endlilv, double begData, double endData, string danbaoKind, string caiwuzhk, string zixinzhk
            , string customerdiqu
            )
        {   
            // The token order here must match the value order in pars exactly, because the loop
            // below pairs them by index; a shorter token array throws IndexOutOfRangeException,
            // and a longer one leaves its extra tokens unreplaced in the SQL.
            string[] sqlpars ={ "@unionid", "@unionname", "@uniontype", "@unionmoney", "@unioncaozuoren", "@uniondate", "@state", "@remark", "@isshouxin", "@zhidingren"
                          , "@bstype"
                , "@jbren"
            , "@jbdepartment"
                , "@jbcompany"
                                 , "@protecttype"
                                 ,"@endDjmoney"
                                 ,"@beglilv"
                                 ,"@endlilv"
                                 ,"@begData"
                                 ,"@endData"
                                 ,"@danbaoKind"
                                 ,"@caiwuzhk"
                                 ,"@zixinzhk"
                , "@customerdiqu"
               };
            // Calling ToString on a null string argument throws NullReferenceException here,
            // before any SQL is built. Doubles use the invariant culture so the decimal separator
            // is always a dot: 15000.5 becomes "15000.5" even where the current culture would
            // write "15000,5".
            string[] pars = { unionid.ToString(), unionname.ToString(), uniontype.ToString(), unionmoney.ToString(CultureInfo.InvariantCulture), unioncaozuoren.ToString(), uniondate.ToString(), state.ToString(), remark.ToString(), isshouxin.ToString(), zhidingren.ToString(), bstype.ToString(), jbren.ToString(), jbdepartment.ToString(), jbcompany.ToString(), protecttype.ToString(), endDjmoney.ToString(CultureInfo.InvariantCulture), beglilv.ToString(CultureInfo.InvariantCulture), endlilv.ToString(CultureInfo.InvariantCulture), begData.ToString(CultureInfo.InvariantCulture), endData.ToString(CultureInfo.InvariantCulture), danbaoKind.ToString(), caiwuzhk.ToString(), zixinzhk.ToString(), customerdiqu.ToString() };


            // Several tokens map to differently named columns: uniontype fills kind, unionmoney
            // fills djmoney, unioncaozuoren fills caozuoyuan, uniondate fills jddate and isshouxin
            // fills isjudgeshouxin. Only @unionmoney sits outside quotes, so it is spliced in as a
            // bare numeric literal.
            string strSql = "insert into tb_customerunion(unionid,unionname,kind,djmoney,caozuoyuan,jddate,state,remark,isjudgeshouxin,zhidingren,bstype,jbren,jbdepartment,jbcompany,protecttype,endDjmoney,beglilv,endlilv,begData,endData,danbaoKind,caiwuzhk,zixinzhk,customerdiqu) values('@unionid','@unionname','@uniontype',@unionmoney,'@unioncaozuoren','@uniondate','@state','@remark','@isshouxin','@zhidingren','@bstype','@jbren','@jbdepartment',"
                    + "'@jbcompany',"
                    + "'@protecttype',"
                    + "'@endDjmoney',"
                    + "'@beglilv',"
                    + "'@endlilv',"
                    + "'@begData',"
                    + "'@endData',"
                    + "'@danbaoKind',"
                    + "'@caiwuzhk',"
                    + "'@zixinzhk',"
                    + "'@customerdiqu'"
                    + ")";
            
            // String.Replace swaps every occurrence of a token. No token in this list is the start
            // of another one, so replacing "@unionid" leaves "@unionname" untouched; a new token
            // must keep that property.
            for (int i = 0; i < pars.Length; i++)
            {
                // Doubling single quotes keeps the value inside its SQL string literal. For
                // example, a remark of O'Brien is written into the SQL as 'O''Brien'.
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''")); 
            }
            DbObjectSql dbsql = new DbObjectSql();
            // The int from ExcuteSuccess is passed back to the caller unchanged.
            return dbsql.ExcuteSuccess(strSql);
        }

   
        /// <summary>
        /// Overwrites every column of the header row whose unionid matches, using the same 24
        /// values and column mapping as Customerunion_add; unionid only selects the row and is not
        /// changed.
        /// </summary>
        public static int Customerunion_update(string unionid, string unionname, string uniontype, double unionmoney, string unioncaozuoren, string uniondate, string state, string remark, string isshouxin, string zhidingren, string bstype, string jbren, string jbdepartment, string jbcompany, string protecttype, double endDjmoney
     ,double beglilv, double endlilv, double begData, double endData, string danbaoKind, string caiwuzhk, string zixinzhk
         , string customerdiqu
            )
        {
            // This token list is kept identical to the one in Customerunion_add, so both methods
            // can be called with the same arguments.
            string[] sqlpars ={ "@unionid", "@unionname", "@uniontype", "@unionmoney", "@unioncaozuoren", "@uniondate", "@state", "@remark", "@isshouxin", "@zhidingren"
                          , "@bstype"
                , "@jbren"
            , "@jbdepartment"
                , "@jbcompany"
                                 , "@protecttype"
                                 ,"@endDjmoney"
                                 ,"@beglilv"
                                 ,"@endlilv"
                                 ,"@begData"
                                 ,"@endData"
                                 ,"@danbaoKind"
                                 ,"@caiwuzhk"
                                 ,"@zixinzhk"
                , "@customerdiqu"
               };
            string[] pars = { unionid.ToString(), unionname.ToString(), uniontype.ToString(), unionmoney.ToString(CultureInfo.InvariantCulture), unioncaozuoren.ToString(), uniondate.ToString(), state.ToString(), remark.ToString(), isshouxin.ToString(), zhidingren.ToString(), bstype.ToString(), jbren.ToString(), jbdepartment.ToString(), jbcompany.ToString(), protecttype.ToString(), endDjmoney.ToString(CultureInfo.InvariantCulture), beglilv.ToString(CultureInfo.InvariantCulture), endlilv.ToString(CultureInfo.InvariantCulture), begData.ToString(CultureInfo.InvariantCulture), endData.ToString(CultureInfo.InvariantCulture), danbaoKind.ToString(), caiwuzhk.ToString(), zixinzhk.ToString(), customerdiqu.ToString() };

            // The WHERE clause uses @unionid, which is the first token replaced. If no row has
            // that unionid, the statement changes nothing.
            string strSql = "update tb_customerunion set unionname='@unionname',kind='@uniontype',djmoney=@unionmoney,caozuoyuan='@unioncaozuoren',jddate = '@uniondate',state='@state',remark='@remark',isjudgeshouxin = '@isshouxin',zhidingren = '@zhidingren',"
                + "bstype = '@bstype',jbren = '@jbren',jbdepartment = '@jbdepartment',jbcompany = '@jbcompany',"
                +"protecttype = '@protecttype',"
                +"endDjmoney='@endDjmoney',"
                +"beglilv='@beglilv',"
                +"endlilv='@endlilv',"
                +"begData='@begData',"
                +"endData='@endData',"
                +"danbaoKind='@danbaoKind',"
                +"caiwuzhk='@caiwuzhk',"
                +"zixinzhk='@zixinzhk',"
                +"customerdiqu='@customerdiqu'"
                + " where unionid='@unionid'";

            // The loop runs once per value in pars; sqlpars must have at least as many entries.
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// 客户联动信息删除
        /// </summary>
        public static int unioncustomer_delete(string customerid)
        {
            // The argument is named customerid, but it is matched against the unionid column of
            // both tables.
            string[] sqlpar ={ "@customerid" };
            string[] par = { customerid.ToString() };
            // The header row is deleted first.
            string strsql = "delete from tb_customerunion where unionid='@customerid'";

            // Next, every detail row of the same link is removed, so no list rows are left behind
            // for a deleted header.
            string strsql2 = "delete from tb_customerunionlist where unionid='@customerid'";

            // Each pass fills the same token in both statements, so both deletes always target the
            // same unionid.
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
                strsql2 = strsql2.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            // Both statements run on the same DbObjectSql instance, and their two results are
            // added together. unioncustomer_delete2 and unioncustomer_delete3 each run only one of
            // these deletes.
            int dbsqlist = dbsql.ExcuteSuccess(strsql);
            dbsqlist += dbsql.ExcuteSuccess(strsql2);
            return dbsqlist;


        }


        /// <summary>
        /// 客户联动明细表添加
        /// </summary>
        public static int customerunionlist_add(string unionid, string customerid, string customername, string xingzhi, double moneynum, string remark, string djid)
        {
            // Seven tokens are matched by position to the seven values below. The token @csxingzhi
            // receives the xingzhi argument.
            string[] sqlpars = { "@unionid", "@customerid", "@customername", "@csxingzhi", "@moneynum", "@remark", "@djid" };
            string[] pars = { unionid.ToString(), customerid.ToString(), customername.ToString(), xingzhi.ToString(), moneynum.ToString(CultureInfo.InvariantCulture), remark.ToString(), djid.ToString() };

            // moneynum is spliced in without quotes as a numeric literal formatted with the
            // invariant culture, so 2000.75 is written as 2000.75.
            string strSql = @"insert into tb_customerunionlist(unionid,customerid,customername,csxingzhi,moneynum,remark,djid) values('@unionid','@customerid','@customername','@csxingzhi',@moneynum,'@remark','@djid')";

            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// 自己的信息
        /// </summary>
        public static SqlDataReader unioncustomer_select(string unionid)
        {
            // Returns every detail row of one link. The caller owns the returned reader and must
            // close it.
            string[] sqlpar ={ "@unionid" };
            string[] par = { unionid.ToString() };
            string strsql = "select * from tb_customerunionlist where unionid='@unionid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteReader(strsql);
        }

        /// <summary>
        /// 通过该联动取出其他所属的登记号
        /// </summary>
        public static DataSet unioncustomer_selectdjid_byunionid(string unionid)
        {
            string[] sqlpar ={ "@unionid" };
            string[] par = { unionid.ToString() };
            // Selects only djid, so the returned DataSet has one table with a single column and
            // one row per detail entry of the link.
            string strsql = "select djid from tb_customerunionlist where unionid='@unionid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteDataSet(strsql);
        }

        /// <summary>
        /// 去带登记号的生意 2
        /// </summary>
        public static SqlDataReader unioncustomer_select2(string unionid, string customerid)
        {
            string[] sqlpar ={ "@unionid", "@customerid" };
            string[] par = { unionid.ToString(), customerid.ToString() };
            // Both conditions must match, so the reader holds the detail rows of one customer
            // within one link.
            string strsql = "select * from tb_customerunionlist where unionid = '@unionid' and customerid='@customerid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteReader(strsql);
        }

        /// <summary>
        /// 客户联动金额加入数据库
        /// </summary>
        public static int CustomerUnionInfo_updatedjmoney(string unionid, double djmoney)
        {
            // Two tokens are used here: @djmoney goes in unquoted as an invariant-culture number,
            // and @unionid goes inside quotes.
            string[] sqlpar ={ "@unionid", "@djmoney" };
            string[] par = { unionid.ToString(), djmoney.ToString(CultureInfo.InvariantCulture) };
            // Only djmoney is changed; this is the same column that Customerunion_add fills from
            // unionmoney.
            string strsql = "update tb_customerunion set djmoney=@djmoney where unionid='@unionid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strsql);
        }

        /// <summary>
        /// 客户名称变化删除信息  根据unionid  删除联动明细表
        /// </summary>
        public static int unioncustomer_delete2(string unionid)
        {
            string[] sqlpar ={ "@unionid" };
            string[] par = { unionid.ToString() };
            // Removes only the detail rows and leaves the header row in place, so the link can be
            // refilled through customerunionlist_add.
            string strsql = "delete from tb_customerunionlist where unionid='@unionid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strsql);
        }

        /// <summary>
        /// 客户被债权变化删除该信息  根据该客户id从 从客户联动删除该信息
        /// </summary>
        public static int unioncustomer_delete3(string unionid)
        {
            string[] sqlpar ={ "@unionid" };
            string[] par = { unionid.ToString() };
            // Removes only the header row; any detail rows under the same unionid are left
            // untouched.
            string strsql = "delete from tb_customerunion where unionid='@unionid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strsql);
        }


        /// <summary>
        /// 客户查看该客户的所有关系
        /// </summary>
        public static DataSet CustomerInfo_select(string customername)//该公司的看一下界面
        {
            string[] sqlpar ={ "@customername" };
            string[] par = { customername.ToString() };
            // The one token appears three times, and Replace fills all three. A row matches if the
            // name is the lending, borrowing or guarantee customer in view_bussinessrecord.
            string strsql = "select * from view_bussinessrecord where (出借客户 = '@customername') Or (借款客户 = '@customername') OR (担保客户 = '@customername') ";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteDataSet(strsql);
        }

        /// <summary>
        /// 判断客户联动中是否含有 该登记好
        /// </summary>
        public static SqlDataReader unioncustomer_djidisexit(string djid)
        {
            string[] sqlpar ={ "@djid" };
            string[] par = { djid.ToString() };
            // Looks up detail rows by registration number across all links; the caller can test
            // the reader for rows to see whether djid is already linked.
            string strsql = "select * from tb_customerunionlist where djid='@djid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteReader(strsql);
        }


     







        #endregion

        #region 查看客户添加来访登记来访登记q请求号

        /// <summary>================================================================
        /// 查看客户和来访登记切切单
        /// </summary>
        public static int cslaifangdj_add(string customerid, string lfdjid)
        {
            string[] sqlpars ={ "@customerid", "@lfdjid" };
            string[] pars = { customerid.ToString(), lfdjid.ToString() };
            // Adds one row that links a customer to a visit registration number. Both values are
            // stored as quoted strings.
            string strSql = "insert into tb_cslaifangdj(customerid,lfdjid) values('@customerid','@lfdjid')";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion

        #region 查看客户添加来访登记来访登记q请求号删除

        /// <summary>
        /// 查看客户添加来访登记来访登记q请求号
        /// </summary>
        public static int cslaifangdj_delete_byid(int id)
        {
            string[] sqlpars ={ "@id" };
            string[] pars = { id.ToString() };
            // The id is an int, so its text holds only digits and an optional minus sign and is
            // spliced in unquoted.
            string strSql = "delete from tb_cslaifangdj where id=@id";
            for (int i = 0; i < pars.Length; i++)
            {
                // Quote doubling is skipped here because an int's text never contains a quote.
                strSql = strSql.Replace(sqlpars[i], pars[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }


        /// <summary>
        /// 查看客户添加来访登记来访登记q请求号
        /// </summary>
        public static int cslaifangdj_delete_bycsid(string customerid)
        {
            string[] sqlpars ={ "@customerid" };
            string[] pars = { customerid.ToString() };
            // Deletes every visit link of the customer, not just one.
            string strSql = "delete from tb_cslaifangdj where customerid='@customerid'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }



        /// <summary>
        /// 通过客户编号查来访登记
        /// </summary>
        public static SqlDataReader cslaifangdj_select_bycsid(string customerid)
        {
            string[] sqlpars ={ "@customerid" };
            string[] pars = { customerid.ToString() };
            // Joins each of the customer's visit links to its registration and sorts by lfdate,
            // newest first. select * returns lfdjid from both tables, so the link table's copy is
            // also exposed under the alias cslaifangdjid.
            string strSql = "select *,tb_cslaifangdj.lfdjid as cslaifangdjid from tb_cslaifangdj,tb_laifangdj where tb_cslaifangdj.lfdjid=tb_laifangdj.lfdjid and tb_cslaifangdj.customerid='@customerid' order by lfdate desc";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            // The caller owns the returned reader and must close it.
            return dbsql.ExcuteReader(strSql);
        }
        #endregion

        #region 业务跟踪
        #region 通过登记编号去客户的所有跟踪情况
        /// <summary>
        /// 通过登记编号去该客户的所有跟踪情况
        /// </summary>
        public static DataSet selectgenzong_bylfdjid(string lfdjid)
        {
            string[] sqlpar ={ "@lfdjid" };
            string[] par = { lfdjid.ToString() };
            // Columns come back under Chinese aliases, so the DataSet's column names are these
            // display headers and not the table's own column names.
            string strsql = "select gzid as 跟踪编号,djid as 来访登记号,customername as 客户名称,customerphone as 客户联系电话,callphonetime as 联系时间,gzcontent as 跟踪内容,gzren as 跟踪人,gztime as 操作时间 from tb_yewugenzong where djid = '@lfdjid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteDataSet(strsql);
        }
        #endregion
        #endregion

        #region 来访客户电话号码查询
        /// <summary>
        /// 来访客户电话号码查询不包含客户id
        /// </summary>
        public static SqlDataReader LFCustomerInfophone_select(string comcustomerid,string phoneid)
        {
            string[] sqlpar = { "@comcustomerid","@phoneid" };
            string[] par = { comcustomerid.ToString(),phoneid.ToString() };
            // Returns the xm value of every visit registration whose linktel equals the given
            // phone number.
            string strsql = "select xm from tb_laifangdj where linktel = '@phoneid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strsql);
        }

        /// <summary>
        /// 来访客户电话号码查询包含客户id
        /// </summary>
        public static SqlDataReader LFCustomerInfophone_select2(string comcustomerid, string phoneid)
        {
            string[] sqlpar = { "@comcustomerid", "@phoneid" };
            string[] par = { comcustomerid.ToString(), phoneid.ToString() };
            // Same lookup as LFCustomerInfophone_select, but it leaves out the registration whose
            // lfdjid equals the first argument.
            string strsql = "select xm from tb_laifangdj where linktel = '@phoneid' and lfdjid != '@comcustomerid'";
            for (int i = 0; i < par.Length; i++)
            {
                strsql = strsql.Replace(sqlpar[i], par[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strsql);
        }
        #endregion

        #region 客户申请匹配出资和需求
        #region 客户申请匹配基本类
        /// <summary>
        /// 客户申请匹配
        /// </summary>
        public static int cskspipei_add(string chjcsid, string jkcsid)
        {
            string[] sqlpars ={ "@chjcsid", "@jkcsid" };
            string[] pars = { chjcsid.ToString(), jkcsid.ToString() };
            // Records one pair of lender customer id and borrower customer id. Each call adds a
            // new row; existing rows are not checked.
            string strSql = "insert into tb_cskspipei(chjcsid,jkcsid) values('@chjcsid','@jkcsid')";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion
        #region 客户申请匹配基本类删除

        /// <summary>
        /// 客户申请匹配
        /// </summary>
        public static int cskspipei_delete_bycsid(string chjcsid, string jkcsid)
        {
            string[] sqlpars ={ "@chjcsid", "@jkcsid" };
            string[] pars = { chjcsid.ToString(), jkcsid.ToString() };
            // Both ids must match, so this removes only the rows for that exact lender and
            // borrower pair.
            string strSql = "delete from tb_cskspipei where chjcsid='@chjcsid' and jkcsid='@jkcsid'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion

        #region 客户申请匹配基本类查询

        /// <summary>
        /// 客户申请匹配
        /// </summary>
        public static SqlDataReader cskspipei_select_bychjcsid(string chjcsid)
        {
                string[] sqlpars ={ "@chjcsid" };
                string[] pars = { chjcsid.ToString() };
                // Joins on jkcsid, so the customer columns describe the borrower. Ordering by
                // tb_cskspipei.id descending with top 1 keeps only the most recently added pair
                // for this lender.
                string strSql = "select top 1 * from tb_cskspipei,tb_customerinfo where tb_cskspipei.jkcsid=tb_customerinfo.customerid and chjcsid='@chjcsid' order by tb_cskspipei.id desc";
                for (int i = 0; i < pars.Length; i++)
                {
                    strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
                }
                DbObjectSql dbsql = new DbObjectSql();
                return dbsql.ExcuteReader(strSql);
        }
        #endregion

        #region 取得借款金额客户匹配出资客户基本类查询

        /// <summary>
        /// 客户申请匹配
        /// </summary>
        public static SqlDataReader cskspipei_select_byjkcsid(string jkcsid)
        {
            string[] sqlpars ={ "@jkcsid" };
            string[] pars = { jkcsid.ToString() };
            // Mirror of cskspipei_select_bychjcsid: it joins on chjcsid, so the customer columns
            // describe the lender, again keeping the pair with the highest id.
            string strSql = "select top 1 * from tb_cskspipei,tb_customerinfo where tb_cskspipei.chjcsid=tb_customerinfo.customerid and jkcsid='@jkcsid' order by tb_cskspipei.id desc";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }
        #endregion
        #endregion

        #region 客户银行账户基本添加
        #region 客户银行账户添加
        /// <summary>
        /// 客户银行账户添加
        /// </summary>
        public static int customerbankid_add(string customerid,string huzhuxm,string bankname,string bankid,string bankaddress,string bankcity,string bankzhihang,string remark)
        {
            string[] sqlpars ={ "@customerid", "@huzhuxm", "@bankname", "@bankid", "@bankaddress", "@bankcity", "@bankzhihang","@remark"};
            string[] pars = { customerid.ToString(), huzhuxm.ToString(), bankname.ToString(), bankid.ToString(), bankaddress.ToString(), bankcity.ToString(), bankzhihang.ToString(), remark.ToString()};
            // All eight values are quoted strings; bankid holds the account number compared by the
            // account lookups below.
            string strSql = "insert into tb_customerbankid(customerid,huzhuxm,bankname,bankid,bankaddress,bankcity,bankzhihang,remark) values('@customerid','@huzhuxm','@bankname','@bankid','@bankaddress','@bankcity','@bankzhihang','@remark')";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion

        #region 客户银行账户删除
        /// <summary>
        /// 客户银行账户删除
        /// </summary>
        public static int customerbankid_delete(string customerid)
        {
            string[] sqlpars ={ "@customerid" };
            string[] pars = { customerid.ToString()};
            // Removes all bank accounts of the customer at once.
            string strSql = "delete from tb_customerbankid where customerid='@customerid'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion

        #region 客户银行账户通过客户id查询

        /// <summary>
        /// 客户银行账户通过客户id查询
        /// </summary>
        public static SqlDataReader customerbankid_select_bycsid(string customerid)
        {
            string[] sqlpars ={ "@customerid" };
            string[] pars = { customerid.ToString() };
            // Sorting by id returns the accounts in the order they were added. The caller owns the
            // returned reader.
            string strSql = "select * from tb_customerbankid where customerid='@customerid' order by id";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// 客户银行账户通过客户id查询2
        /// </summary>
        public static DataSet customerbankid_select_bycsid2(string customerid)
        {
            string[] sqlpars ={ "@customerid" };
            string[] pars = { customerid.ToString() };
            // Same query as customerbankid_select_bycsid, but the rows are loaded into a DataSet.
            string strSql = "select * from tb_customerbankid where customerid='@customerid' order by id";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(strSql);
        }
        #endregion

        #region 客户修改视图查询银行信息
        /// <summary>
        /// 查询银行信息表通过银行名称找到银行账户
        /// </summary>
        public static SqlDataReader customerbankid_select_bybankname(string bankname)
        {
            string[] sqlpars ={ "@bankname" };
            string[] pars = { bankname.ToString() };
            // Matches the bank name exactly, across all customers.
            string strSql = "select * from tb_customerbankid where bankname='@bankname'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }


        /// <summary>
        /// 银行名称
        /// </summary>
        public static SqlDataReader customerbankid_select_bankname()
        {
            // Both arrays are empty, so the loop below never runs and the SQL is used as written.
            string[] sqlpars ={ };
            string[] pars = { };
            // Returns each bank name stored in the table once, for all customers together.
            string strSql = "select distinct bankname from tb_customerbankid";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// 银行所在城市
        /// </summary>
        public static SqlDataReader customerbankid_select_bankcity()
        {
            string[] sqlpars ={ };
            string[] pars = { };
            // Returns each bank city stored in the table once; the empty arrays leave the SQL
            // unchanged.
            string strSql = "select distinct bankcity from tb_customerbankid";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// 银行支行
        /// </summary>
        public static SqlDataReader customerbankid_select_bankzhihang()
        {
            string[] sqlpars ={ };
            string[] pars = { };
            // Returns each branch name stored in the table once; the empty arrays leave the SQL
            // unchanged.
            string strSql = "select distinct bankzhihang from tb_customerbankid";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }
        #endregion

        #region 客户银行账户编辑视图查询是否被客户编写过

        #region /客户银行账户查看是否视图内该客户编写过该号码
        /// <summary>
        /// 客户银行账户查看是否视图内该客户编写过该号码
        /// </summary>
        public static SqlDataReader customerbankid_select_bybankidandcsid(string csid, string bankid)
        {
            string[] sqlpars ={ "@csid", "@bankid" };
            string[] pars = { csid.ToString(), bankid.ToString() };
            // A row is returned only when the given customer already has this account number in
            // bankid.
            string strSql = "select * from tb_customerbankid where customerid='@csid' and bankid='@bankid'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }
        #endregion
        #endregion

        #region 客户银行账户查看是否该行是否已被编写
        /// <summary>
        /// 客户银行账户查看是否该行是否已被编写
        /// </summary>
        public static SqlDataReader customerbankid_select_bycsidandbankname(string customerid,int id)
        {
            string[] sqlpars ={ "@customerid", "@id" };
            string[] pars = { customerid.ToString(), id.ToString() };
            // The int id is turned into text and placed inside quotes; the query finds the row
            // with that id only if it belongs to the given customer.
            string strSql = "select * from tb_customerbankid where customerid='@customerid' and id = '@id'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }
        #endregion

        #region 客户银行账户查询银行账号是否已被编辑
        /// <summary>
        /// 客户银行账户查询银行账号是否已被编辑
        /// </summary>
        public static SqlDataReader customerbankid_select_bybankaccount(string customerid,string bankaccount)
        {
            string[] sqlpars ={ "@customerid", "@bankaccount" };
            string[] pars = { customerid.ToString(), bankaccount.ToString() };
            // The bankaccount argument is compared with the bankid column, the same match
            // customerbankid_select_bybankidandcsid makes.
            string strSql = "select * from tb_customerbankid where customerid='@customerid' and bankid = '@bankaccount'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }
        #endregion
        #endregion

        #region 客户资料录入备案
        #region 客户资料录入备案添加
        /// <summary>
        /// 客户资料录入备案添加
        /// </summary>
        public static int csziliaolist_add(string customerid,string ziliaoname,int num,int pagenum,string remark,string caozuoyuan,string qshtime,string scanepath,string wenjgid)
        {
            string[] sqlpars ={ "@customerid", "@ziliaoname", "@num", "@pagenum", "@remark", "@caozuoyuan", "@qshtime", "@scanepath", "@wenjgid" };
            // num and pagenum are ints, so their text contains no quotes to double.
            string[] pars = { customerid.ToString(), ziliaoname.ToString(), num.ToString(), pagenum.ToString(), remark.ToString(), caozuoyuan.ToString(), qshtime.ToString(), scanepath.ToString(), wenjgid.ToString()  };

            // num and pagenum are spliced in without quotes as integer literals; all other values
            // are quoted strings.
            string strSql = "insert into tb_csziliaolist(customerid,ziliaoname,num,pagenum,remark,caozuoyuan,qshtime,scanepath,wenjgid) " +
                "values('@customerid', '@ziliaoname', @num, @pagenum, '@remark', '@caozuoyuan', '@qshtime', '@scanepath', '@wenjgid')";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            // This insert goes through IndertData instead of ExcuteSuccess, and its int result is
            // returned.
            return dbsql.IndertData(strSql);
        }
        #endregion

        #region 客户资料录入备案更改
        /// <summary>
        /// 客户资料录入备案更改
        /// </summary>
        public static int csziliaolist_update(int id,string customerid, string ziliaoname, int num, int pagenum, string remark, string caozuoyuan, string qshtime, string scanepath, string wenjgid)
        {
            string[] sqlpars ={ "@id", "@customerid", "@ziliaoname", "@num", "@pagenum", "@remark", "@caozuoyuan", "@qshtime", "@scanepath", "@wenjgid" };
            // id is passed in first and, like the other values, is substituted in order.
            string[] pars = { id.ToString(), customerid.ToString(), ziliaoname.ToString(), num.ToString(), pagenum.ToString(), remark.ToString(), caozuoyuan.ToString(), qshtime.ToString(), scanepath.ToString(), wenjgid.ToString() };

            // Every column except id is overwritten, including customerid, so a record can be
            // moved to another customer. The row is selected by the unquoted numeric id.
            string strSql = "update tb_csziliaolist set customerid='@customerid',ziliaoname='@ziliaoname',num=@num,pagenum=@pagenum,remark='@remark'," +
                "caozuoyuan='@caozuoyuan',qshtime='@qshtime',scanepath='@scanepath',wenjgid='@wenjgid' where id=@id";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion 

        #region 客户资料录入备案删除
        /// <summary>
        /// 客户资料录入备案删除
        /// </summary>
        public static int csziliaolist_delete(string customerid)
        {
            string[] sqlpars ={ "@customerid" };
            string[] pars = { customerid.ToString() };
            // Deletes every document record of the customer.
            string strSql = "delete from tb_csziliaolist where customerid='@customerid'";
            for (int i = 0; i < pars.Length; i++)
            {
                strSql = strSql.Replace(sqlpars[i], pars[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }
        #endregion
        #endregion

    }
}
