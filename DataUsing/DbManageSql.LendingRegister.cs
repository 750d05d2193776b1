/*
 * Builds and runs SQL text for loan registration rows in tb_lenddengji, and for a few related
 * tables: tb_borrowkaihu, tb_riskkind, and the child tables cleared on delete. Each method uses
 * two arrays: f1 holds placeholder tokens and f2 holds the values, in matching length and order. A
 * loop substitutes each value into a SQL template, and the result goes to a new DbObjectSql. Write
 * methods return the int from ExcuteSuccess, list queries return a DataSet from ExcuteDataSet, and
 * single-record or aggregate lookups return a SqlDataReader from ExcuteReader. No state is shared
 * between calls, and each call creates its own helper.
 */
using System;
using System.Data;
using DataAccess;
using System.Data.SqlClient;
using System.Globalization;


namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// Sets riskupdate on tb_riskkind. The statement has no WHERE clause, so every row of the
        /// table receives the same value.
        /// </summary>
        public static int       riskupdate_update(string riskupdate)
        {
            string[] f1 = new string[1] { "@riskupdate" };
            // Calling ToString on a null string argument throws NullReferenceException here,
            // before any SQL is built. The same happens for the string parameters of the methods
            // below.
            string[] f2 = new string[1] { riskupdate.ToString() };


            string sql = "update tb_riskkind set riskupdate='@riskupdate'";
            for (int i = 0; i < f2.Length; i++)
            {
                // Single quotes in the value are doubled so that it stays inside the quoted SQL
                // literal. For example, a'b becomes a''b.
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }


        public static int lenddengji_add(string lendhtid, string rateid, 
            string csjiechuid, string csjieruid, string lenddate, string enddate, 
            double lendsum, int totalmonths, int totaldays, 
            string yongtu, string paidway, 
            string bankzhhjk, string bankzhhchj, string banknamechj, string bankaccountnamechj, 
            string backway, string jixistartedate, string jixienddate, string danbao, string lendstate, 
            string dengjidate, string remark, string caozuoren, string state, string csjiechulfdjid, string csjierulfdjid, int fuxiday,
            string remark1, string remark2, string bstype, string jbren, string jbbumen, string jbcom, string sourcecompany, string sourceperson,
            string bankcitychj, string bankzhihangchj, string licaicode, string banknamejk, string bankaccountnamejk, string licaitype,
            string paidway2, string paidway3, string paidway4, double dymoney, double dymoney2, double dymoney3, double dymoney4, string paidway5, 
            string paidway6, double dymoney5, double dymoney6, string moneyremark, string bankremark, string fukuandate, string rzcomname,
            string rzcomlaw, string rzcomaddress, string rzcommenoy, string rzcomstart, string rzcomend)
        {
            // f1 and f2 are paired by index, so a new field needs its token and its value at the
            // same position in both arrays. No token contains another as a substring, so an
            // earlier replacement never rewrites part of a later token. For example, @Lremark1
            // does not contain @remark, and @2paidway does not contain @paidway.
            string[] f1 = new string[61] { "@lendhtid", "@rateid", "@csjiechuid", "@csjieruid", "@lenddate", "@enddate", 
            "@lendsum", "@totalmonths", "@totaldays", 
            "@yongtu", "@paidway", "@bankzhhjk", "@bankzhhchj", "@banknamechj", "@bankaccountnamechj", "@backway", "@jixistartedate", "@jixienddate", "@danbao",
            "@lendstate", "@dengjidate", "@remark", "@caozuoren", "@state", "@csjiechulfdjid", "@csjierulfdjid", "@fuxiday",
            "@Lremark1", "@Lremark2", "@bstype", "@jbren", "@jbbumen", "@jbcom", "@sourcecompany", "@sourceperson",
            "@bankcitychj", "@bankzhihangchj","@licaicode","@banknamejk","@bankaccountnamejk","@licaitype",
            "@2paidway" ,"@3paidway" ,"@4paidway" ,"@dymoney" ,"@2dymoney" ,"@3dymoney" ,"@4dymoney","@5paidway",
            "@6paidway" ,"@5dymoney" ,"@6dymoney","@moneyremark","@bankremark","@fukuandate","@rzcomname","@rzcomlaw","@rzcomaddress", 
            "@rzcommenoy", "@rzcomstart", "@rzcomend"};
            // Doubles are formatted with the invariant culture, so the SQL always gets a period as
            // the decimal separator. 1234.5 stays 1234.5 even where the current culture would
            // write 1234,5, which SQL would read as two values.
            string[] f2 = new string[61] {
            lendhtid.ToString() , rateid.ToString() , 
            csjiechuid.ToString() , csjieruid.ToString() , lenddate.ToString() , enddate.ToString() , lendsum.ToString(CultureInfo.InvariantCulture) , totalmonths.ToString() , totaldays.ToString() , 
            yongtu.ToString() , paidway.ToString() , 
            bankzhhjk.ToString() , bankzhhchj.ToString() , banknamechj.ToString() , bankaccountnamechj.ToString() ,
            backway.ToString() , jixistartedate.ToString() , jixienddate.ToString() , danbao.ToString() ,
            lendstate.ToString() , dengjidate.ToString() , remark.ToString() , caozuoren.ToString() , state.ToString() , csjiechulfdjid.ToString() , csjierulfdjid.ToString() , fuxiday.ToString() ,
            remark1.ToString() , remark2.ToString() , bstype.ToString() , jbren.ToString() , jbbumen.ToString() , jbcom.ToString() , sourcecompany.ToString() , sourceperson.ToString() , 
            bankcitychj.ToString(),bankzhihangchj.ToString(),licaicode.ToString(), banknamejk.ToString(), bankaccountnamejk.ToString(), licaitype.ToString(),
            paidway2.ToString(),paidway3.ToString(),paidway4.ToString(), dymoney.ToString(CultureInfo.InvariantCulture),dymoney2.ToString(CultureInfo.InvariantCulture),dymoney3.ToString(CultureInfo.InvariantCulture),dymoney4.ToString(CultureInfo.InvariantCulture),paidway5.ToString(),
            paidway6.ToString(),dymoney5.ToString(CultureInfo.InvariantCulture),dymoney6.ToString(CultureInfo.InvariantCulture),moneyremark.ToString(),bankremark.ToString(),fukuandate.ToString(),
            rzcomname.ToString(),rzcomlaw.ToString(),rzcomaddress.ToString(),rzcommenoy.ToString(),rzcomstart.ToString(),rzcomend.ToString()};
            // Quoted placeholders feed text columns. The unquoted ones (@lendsum, @totalmonths,
            // @totaldays, @fuxiday and the dymoney group) receive the formatted numbers directly.
            // Parameters jbbumen and jbcom are stored in the columns jbdepartment and jbcompany.
            string sql = "insert into tb_lenddengji(lendhtid,rateid,csjiechuid,csjieruid,lenddate,enddate,lendsum,lendhavesum,totalmonths,totaldays,yongtu,paidway,"
            + "bankzhhjk,bankzhhchj,banknamechj,bankaccountnamechj,backway,jixistartedate,jixienddate,danbao,lendstate,dengjidate,remark,caozuoren,state,csjiechulfdjid,csjierulfdjid,fuxiday,remark1,remark2,bstype,jbren,jbdepartment,jbcompany,sourcecompany,sourceperson,bankcitychj,bankzhihangchj,licaicode,banknamejk,bankaccountnamejk,licaitype,paidway2,paidway3,paidway4,dymoney,dymoney2,dymoney3,dymoney4,paidway5,paidway6,dymoney5,dymoney6,moneyremark,bankremark,fukuandate,rzcomname,rzcomlaw,rzcomaddress,rzcommenoy,rzcomstart,rzcomend) "
            + "values('@lendhtid','@rateid','@csjiechuid','@csjieruid','@lenddate','@enddate',@lendsum,@lendsum,@totalmonths,@totaldays,'@yongtu','@paidway','@bankzhhjk','@bankzhhchj','@banknamechj','@bankaccountnamechj','@backway','@jixistartedate','@jixienddate','@danbao',"
            + "'@lendstate','@dengjidate','@remark','@caozuoren','@state','@csjiechulfdjid','@csjierulfdjid',@fuxiday,'@Lremark1','@Lremark2','@bstype','@jbren','@jbbumen','@jbcom','@sourcecompany','@sourceperson','@bankcitychj','@bankzhihangchj','@licaicode','@banknamejk','@bankaccountnamejk','@licaitype','@2paidway','@3paidway','@4paidway',@dymoney,@2dymoney,@3dymoney,@4dymoney,'@5paidway','@6paidway',@5dymoney,@6dymoney,'@moneyremark','@bankremark','@fukuandate',"
                + "'@rzcomname','@rzcomlaw','@rzcomaddress', '@rzcommenoy', '@rzcomstart', '@rzcomend')";

            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            // A new DbObjectSql is created for this one statement, and the method passes on
            // whatever ExcuteSuccess returns.
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Rewrites the registration identified by lendhtid. That key appears only in the WHERE
        /// clause, so the key itself never changes. dengjidate is not in the SET list and keeps its
        /// inserted value. lendsum is overwritten, but lendhavesum is increased by addsum instead
        /// of being replaced.
        /// </summary>
        public static int lenddengji_update(string lendhtid, string rateid, string csjiechuid,
            string csjieruid, string lenddate, string enddate, double lendsum, double addsum, int totalmonths, int totaldays,
            string yongtu, string paidway, string bankzhhjk, string bankzhhchj,
            string banknamechj, string bankaccountnamechj, string backway,
            string jixistartedate, string jixienddate, string danbao,
            string lendstate, string remark, string caozuoren, string state,
            string csjiechulfdjid, string csjierulfdjid,int fuxiday,
            string remark1, string remark2, string bstype, string jbren, string jbbumen, string jbcom, string sourcecompany, string sourceperson,
            string bankcitychj, string bankzhihangchj, string licaicode, string banknamejk, string bankaccountnamejk, string licaitype,
            string paidway2, string paidway3, string paidway4, double dymoney, double dymoney2, double dymoney3, double dymoney4, string paidway5,
            string paidway6, double dymoney5, double dymoney6, string moneyremark, string bankremark, string fukuandate, string rzcomname,
            string rzcomlaw, string rzcomaddress, string rzcommenoy, string rzcomstart, string rzcomend)
        {
            // The token order differs from lenddengji_add: @addsum sits right after @lendsum and
            // there is no @dengjidate. f2 must follow this array, not the insert's.
            string[] f1 = new string[61] {"@lendhtid","@rateid","@csjiechuid",
                "@csjieruid","@lenddate","@enddate","@lendsum","@addsum","@totalmonths","@totaldays",
            "@yongtu","@paidway","@bankzhhjk","@bankzhhchj","@banknamechj","@bankaccountnamechj","@backway",
            "@jixistartedate","@jixienddate","@danbao","@lendstate","@remark",
            "@caozuoren","@state","@csjiechulfdjid","@csjierulfdjid","@fuxiday",
            "@Lremark1","@Lremark2","@bstype","@jbren","@jbbumen","@jbcom","@sourcecompany","@sourceperson",
            "@bankcitychj","@bankzhihangchj","@licaicode","@banknamejk","@bankaccountnamejk","@licaitype",
            "@2paidway","@3paidway","@4paidway","@dymoney","@2dymoney","@3dymoney","@4dymoney","@5paidway","@6paidway",
            "@5dymoney","@6dymoney","@moneyremark","@bankremark","@fukuandate",
            "@rzcomname","@rzcomlaw","@rzcomaddress","@rzcommenoy","@rzcomstart","@rzcomend"};
            string[] f2 = new string[61] { lendhtid.ToString(), rateid.ToString(), csjiechuid.ToString(), csjieruid.ToString(), lenddate.ToString(), enddate.ToString(), lendsum.ToString(CultureInfo.InvariantCulture), addsum.ToString(CultureInfo.InvariantCulture), totalmonths.ToString(), totaldays.ToString(), yongtu.ToString(), paidway.ToString(), bankzhhjk.ToString(), 
            bankzhhchj.ToString(), banknamechj.ToString(), bankaccountnamechj.ToString(), backway.ToString(), 
            jixistartedate.ToString(), jixienddate.ToString(), danbao.ToString(), lendstate.ToString(), remark.ToString(),
            caozuoren.ToString(), state.ToString(), csjiechulfdjid.ToString(), csjierulfdjid.ToString(), fuxiday.ToString(), 
            remark1.ToString(), remark2.ToString(), bstype.ToString(), jbren.ToString(), jbbumen.ToString(), jbcom.ToString() , sourcecompany.ToString() , sourceperson.ToString(),
            bankcitychj.ToString(),bankzhihangchj.ToString(),licaicode.ToString(), banknamejk.ToString(), bankaccountnamejk.ToString(), licaitype.ToString(),
            paidway2.ToString(),paidway3.ToString(),paidway4.ToString(), dymoney.ToString(CultureInfo.InvariantCulture),dymoney2.ToString(CultureInfo.InvariantCulture),dymoney3.ToString(CultureInfo.InvariantCulture),dymoney4.ToString(CultureInfo.InvariantCulture),paidway5.ToString(),paidway6.ToString(),dymoney5.ToString(CultureInfo.InvariantCulture),dymoney6.ToString(CultureInfo.InvariantCulture),moneyremark.ToString(),bankremark.ToString(),fukuandate.ToString() ,
        rzcomname.ToString(),rzcomlaw.ToString(),rzcomaddress.ToString(),rzcommenoy.ToString(),rzcomstart.ToString(),rzcomend.ToString()};


            // Worked example for lendhavesum: a stored 8000 with addsum 2000 becomes 10000. An
            // addsum of 0 leaves it unchanged while the other columns are rewritten. If no row has
            // the given lendhtid, nothing is updated.
            string sql = "update tb_lenddengji set rateid='@rateid',csjiechuid='@csjiechuid',"
                + "csjieruid='@csjieruid',lenddate='@lenddate',enddate='@enddate',lendsum=@lendsum,lendhavesum = lendhavesum + @addsum,totalmonths = @totalmonths,totaldays = @totaldays,"
                + "yongtu='@yongtu',paidway='@paidway',bankzhhjk='@bankzhhjk',bankzhhchj='@bankzhhchj',"
                + "banknamechj = '@banknamechj',bankaccountnamechj = '@bankaccountnamechj',backway='@backway',"
                + "jixistartedate='@jixistartedate',jixienddate='@jixienddate',danbao='@danbao',"
                + "lendstate='@lendstate',remark='@remark',caozuoren='@caozuoren',state='@state',"
                + "csjiechulfdjid='@csjiechulfdjid',csjierulfdjid='@csjierulfdjid',fuxiday = @fuxiday,remark1 = '@Lremark1',remark2 = '@Lremark2',bstype = '@bstype',jbren = '@jbren',jbdepartment = '@jbbumen',jbcompany = '@jbcom',sourcecompany = '@sourcecompany',sourceperson = '@sourceperson',"
                + "bankcitychj = '@bankcitychj',bankzhihangchj= '@bankzhihangchj',licaicode = '@licaicode',banknamejk = '@banknamejk',"
                + "bankaccountnamejk = '@bankaccountnamejk',licaitype = '@licaitype',paidway2 = '@2paidway',paidway3 = '@3paidway',paidway4 = '@4paidway',dymoney = @dymoney,dymoney2 = @2dymoney,dymoney3 = @3dymoney,dymoney4 = @4dymoney,paidway5 = '@5paidway',paidway6 = '@6paidway',dymoney5 = @5dymoney,dymoney6 = @6dymoney,moneyremark = '@moneyremark',bankremark = '@bankremark',fukuandate = '@fukuandate',"
                + "rzcomname='@rzcomname',rzcomlaw='@rzcomlaw', rzcomaddress='@rzcomaddress', rzcommenoy='@rzcommenoy', rzcomstart='@rzcomstart', rzcomend='@rzcomend' where lendhtid='@lendhtid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Subtracts price from leijisum of the matching registration. For example, leijisum 1000
        /// with price 250 becomes 750, and a negative price raises it. Under SQL arithmetic a NULL
        /// leijisum stays NULL.
        /// </summary>
        public static int lenddengji_updateleijisum(string lendid, double price)
        {
            string[] f1 = new string[2] { "@lendid", "@price" };
            string[] f2 = new string[2] { lendid.ToString(), price.ToString(CultureInfo.InvariantCulture) };


            string sql = "update tb_lenddengji set leijisum=leijisum - @price where lendhtid='@lendid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Removes a registration together with rows in eight related tables keyed by htid.
        /// tb_lenddengji itself is deleted sixth, matched on lendhtid.
        /// </summary>
        public static int lenddengji_delete(string lendhtid)
        {
            string[] f1 = new string[1] { "@lendhtid" };
            // Quotes are doubled once here, when f2 is built, so the loop below substitutes
            // without escaping again. Escaping a second time would turn a'b into a''''b and no
            // longer match the stored key.
            string[] f2 = new string[1] { lendhtid.ToString().Replace("'", "''") };

            string sql1 = "delete from tb_danbaoinfo where htid='@lendhtid'";
            string sql2 = "delete from tb_diyawuinfo where htid='@lendhtid'";
            string sql3 = "delete from tb_zhiyawuinfo where htid='@lendhtid'";
            string sql4 = "delete from tb_borrowhuishou where htid='@lendhtid'";
            string sql5 = "delete from tb_borrowbackplan where htid='@lendhtid'";
            string sql6 = "delete from tb_lenddengji where lendhtid='@lendhtid'";
            string sql7 = "delete from tb_daishoubenxi where htid='@lendhtid'";
            string sql8 = "delete from tb_daifangkuanbenxi where htid = '@lendhtid'";
            string sql9 = "delete from tb_shouyiprice where htid = '@lendhtid'";

            // The single token is applied to all nine statements in one pass.
            for (int i = 0; i < f2.Length; i++)
            {
                sql1 = sql1.Replace(f1[i], f2[i]);
                sql2 = sql2.Replace(f1[i], f2[i]);
                sql3 = sql3.Replace(f1[i], f2[i]);
                sql4 = sql4.Replace(f1[i], f2[i]);
                sql5 = sql5.Replace(f1[i], f2[i]);
                sql6 = sql6.Replace(f1[i], f2[i]);
                sql7 = sql7.Replace(f1[i], f2[i]);

                sql8 = sql8.Replace(f1[i], f2[i]);
                sql9 = sql9.Replace(f1[i], f2[i]);
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            // The return value is the sum of the nine ExcuteSuccess results, in the order run
            // below, so it does not show which table each result came from.
            int i1 = 0;
            i1 = i1 + sqlHelper.ExcuteSuccess(sql1);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql2);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql3);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql4);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql5);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql6);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql7);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql8);
            i1 = i1 + sqlHelper.ExcuteSuccess(sql9);
            return i1;
        }
        /// <summary>
        /// Lists every registration, with display headings as column aliases. f1 and f2 are empty,
        /// so the substitution loop runs zero times and the SQL is sent unchanged.
        /// </summary>
        public static System.Data.DataSet lenddengji_select()
        {
            string[] f1 = new string[0] { };
            string[] f2 = new string[0] { };
            string sql = "select lendhtid as 登记流水号,rateid as 利率编号,borrowmouthrate as 借款月利率,csjiechuid as 出借客户编号,csjieruid as 借款客户编号,"
            + "lenddate as 借款日期,enddate as 截止日期,lendsum as 借款总额,paidway as 付款方式,backway as 还款方式,lendstate as 借款状态,"
            + "dengjidate as 登记日期,remark as 备注,caozuoren as 操作员,state as 状态"
            + " from tb_lenddengji";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i]);
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteDataSet(sql);
        }
        /// <summary>
        /// Returns registrations whose state is '审核通过' and whose lendhtid has no matching djid in
        /// tb_htlist. Under SQL semantics, NOT IN yields no rows at all if the subquery returns any
        /// NULL djid.
        /// </summary>
        public static DataSet lenddengji_select_noht()
        {
            string[] f1 = new string[0] { };
            string[] f2 = new string[0] { };
            string sql = "select lendhtid as 登记流水号,csjiechuid as 出借客户编号,csjieruid as 借款客户编号,borrowmouthrate as 借款月利率,"
             + "lenddate as 借款日期,enddate as 截止日期,lendsum as 借款总额,paidway as 付款方式,backway as 还款方式,lendstate as 借款状态,"
            + "dengjidate as 登记日期,remark as 备注,caozuoren as 操作员,state as 状态 from tb_lenddengji"
            + " where state='审核通过' and lendhtid not in (select djid from tb_htlist)";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i]);
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteDataSet(sql);

        }
        /// <summary>
        /// Reads tb_borrowkaihu, not tb_lenddengji. It returns loans whose danbao differs from the
        /// exact literal '|信用担保', leading bar included, and whose state is either '保存' or '审批未通过'.
        /// Rows with a NULL danbao are excluded because &lt;&gt; against NULL is not true.
        /// </summary>
        public static DataSet borrowkaihu_select_nodb()
        {
            string[] f1 = new string[0] { };
            string[] f2 = new string[0] { };
            string sql = "select borrowhtid as 登记流水号,csjiechuid as 出借客户编号,csjieruid as 借款客户编号,danbao as 担保类型,borrowmouthrate as 借款月利率,"
              + "yuqimouthrate as 逾期月利率,borrowdate as 借款日期,enddate as 截止日期,borrowsum as 借款总额,"
            + "borrowytu as 借款用途,paidway as 付款方式,backway as 还款方式,kaihudate as 登记日期,remark as 备注,borrowstate as 借款状态,"
            + "fivefx as 五级风险,fourfx as 四级风险,caozuoren as 操作员,state as 状态"
            + " from tb_borrowkaihu where danbao<>'|信用担保' and (state='保存' or state='审批未通过')";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i]);
            }
            DbObjectSql sqlHelper = new DbObjectSql();

            return sqlHelper.ExcuteDataSet(sql);
        }
        /// <summary>
        /// Fetches all columns of the registration with this lendhtid. The caller receives an open
        /// reader and should dispose it when done.
        /// </summary>
        public static SqlDataReader lenddengji_select_bylendhtid(string lendhtid)
        {
            string[] f1 = new string[1] { "@lendhtid" };
            string[] f2 = new string[1] { lendhtid.ToString() };


            string sql = "select * from tb_lenddengji where lendhtid='@lendhtid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }

        /// <summary>
        /// Performs the same lookup, enriched through left joins to tb_rateset, the two customer
        /// views, tb_htlist and tb_jiejulist. The left joins keep the registration even when a
        /// joined row is missing, and those columns come back NULL. If tb_htlist or tb_jiejulist
        /// holds several rows for one djid, the registration appears once per combination. select *
        /// returns the columns of every joined source, so names such as rateid occur more than
        /// once.
        /// </summary>
        public static SqlDataReader lenddengji_select_bylendhtidjs(string lendhtid)
        {
            string[] f1 = new string[1] { "@lendhtid" };
            string[] f2 = new string[1] { lendhtid.ToString() };


            string sql = "select * from tb_lenddengji left join tb_rateset on(tb_lenddengji.rateid = tb_rateset.rateid) left join view_lendcsjiechu on(tb_lenddengji.csjiechuid=view_lendcsjiechu.出借客户编号) left join view_lendcsjieru on(tb_lenddengji.csjieruid=view_lendcsjieru.借款客户编号) left join tb_htlist on tb_lenddengji.lendhtid=tb_htlist.djid left join tb_jiejulist on tb_lenddengji.lendhtid=tb_jiejulist.djid where lendhtid='@lendhtid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }

        /// <summary>
        /// Returns the registration only when its state is '审核通过'. An existing record in any other
        /// state yields a reader whose Read returns false.
        /// </summary>
        public static SqlDataReader lenddengji_select_tongguo(string htid)
        {
            string[] f1 = new string[1] { "@htid" };
            string[] f2 = new string[1] { htid.ToString() };


            string sql = "select * from tb_lenddengji where lendhtid='@htid' and state ='审核通过'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }
        /// <summary>
        /// Despite the parameter name, the value is written to lendstate, not to the state column
        /// that the approval filters use.
        /// </summary>
        public static int update_lengdengji_state(string lendhtid, string state)
        {
            string[] f1 = new string[2] { "@lendhtid", "@state" };
            string[] f2 = new string[2] { lendhtid.ToString(), state.ToString() };


            string sql = "update tb_lenddengji set lendstate='@state' where lendhtid='@lendhtid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Sets lendhavesum to an absolute value, whereas lenddengji_updatehavesumAdd adds to it.
        /// Passing 0 clears it.
        /// </summary>
        public static int lenddengji_updatehavesum(string lendid, double endsum)
        {
            string[] f1 = new string[2] { "@lendid", "@endsum" };
            string[] f2 = new string[2] { lendid.ToString(), endsum.ToString(CultureInfo.InvariantCulture) };


            string sql = "update tb_lenddengji set lendhavesum= @endsum where lendhtid='@lendid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }


        /// <summary>
        /// Writes upjieyu on the tb_borrowkaihu row whose borrowhtid matches htid. The amount goes
        /// in unquoted as an invariant-culture number.
        /// </summary>
        public static int tb_borrowkaihu_update_upjieyu(string htid, double menoy)
        {
            string[] f1 = new string[2] { "@htid", "@menoy" };
            string[] f2 = new string[2] { htid.ToString(), menoy.ToString(CultureInfo.InvariantCulture) };


            string sql = "update tb_borrowkaihu set upjieyu= @menoy where borrowhtid='@htid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }


        /// <summary>
        /// Adds endsum to the stored lendhavesum. For example, 5000 plus 1200 gives 6200, and a
        /// negative endsum lowers it.
        /// </summary>
        public static int lenddengji_updatehavesumAdd(string lendid, double endsum)
        {
            string[] f1 = new string[2] { "@lendid", "@endsum" };
            string[] f2 = new string[2] { lendid.ToString(), endsum.ToString(CultureInfo.InvariantCulture) };


            string sql = "update tb_lenddengji set lendhavesum= lendhavesum + @endsum where lendhtid='@lendid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Reassigns the borrower id csjieruid on one registration and leaves every other column
        /// unchanged.
        /// </summary>
        public static int lenddengji_update_jiekuanren(string lendid, string csjieruid)
        {
            string[] f1 = new string[2] { "@lendid", "@csjieruid" };
            string[] f2 = new string[2] { lendid.ToString(), csjieruid.ToString() };


            string sql = "update tb_lenddengji set csjieruid= '@csjieruid' where lendhtid='@lendid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Totals lendsum over one lender's registrations that have lendstate '登记' and state
        /// '审核通过'. SUM over no matching rows gives one row whose totalbenjin is NULL, so readers
        /// must check for DBNull before converting.
        /// </summary>
        public static SqlDataReader lenddengji_select_totalbenjin(string cjcustomerid)
        {
            string[] f1 = new string[1] { "@cjcustomerid" };
            string[] f2 = new string[1] { cjcustomerid.ToString() };


            string sql = "select sum(lendsum) as totalbenjin from tb_lenddengji where csjiechuid='@cjcustomerid' and lendstate = '登记' and state = '审核通过'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }

        /// <summary>
        /// Computes the same total over tb_borrowkaihu, using borrowsum and borrowstate. It also
        /// gives a NULL total when nothing matches.
        /// </summary>
        public static SqlDataReader tb_borrowkaihu_select_totalbenjin(string csjiechuid)
        {
            string[] f1 = new string[1] { "@csjiechuid" };
            string[] f2 = new string[1] { csjiechuid.ToString() };


            string sql = "select sum(borrowsum) as totalbenjin from tb_borrowkaihu where csjiechuid='@csjiechuid' and borrowstate = '登记' and state = '审核通过'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }

        /// <summary>
        /// Counts the lender's approved loans whose borrowstate is not '终止'. COUNT returns 0 rather
        /// than NULL when nothing matches. Rows with a NULL borrowstate are not counted because !=
        /// against NULL is not true.
        /// </summary>
        public static SqlDataReader tb_borrowkaihu_select_totalcount(string csjiechuid)
        {
            string[] f1 = new string[1] { "@csjiechuid" };
            string[] f2 = new string[1] { csjiechuid.ToString() };


            string sql = "select count(borrowhtid) as totalcount from tb_borrowkaihu where csjiechuid='@csjiechuid' and borrowstate != '终止' and state = '审核通过'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }

        /// <summary>
        /// tb_lenddengji counterpart of the count above, filtering on lendstate and with the same
        /// zero and NULL behaviour.
        /// </summary>
        public static SqlDataReader tb_lenddengji_select_totalcount(string csjiechuid)
        {
            string[] f1 = new string[1] { "@csjiechuid" };
            string[] f2 = new string[1] { csjiechuid.ToString() };


            string sql = "select count(lendhtid) as totalcount from tb_lenddengji where csjiechuid='@csjiechuid' and lendstate != '终止' and state = '审核通过'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }

        /// <summary>
        /// Sums backlixi over every tb_borrowbackplan row of the lender's qualifying loans. A loan
        /// with three plan rows of 100 each contributes 300. The filters sit in the inner join's ON
        /// clause, which for an inner join selects the same rows as a WHERE clause would. With no
        /// match, totallixi is NULL.
        /// </summary>
        public static SqlDataReader tb_borrowkaihu_select_totallixi(string csjiechuid)
        {
            string[] f1 = new string[1] { "@csjiechuid" };
            string[] f2 = new string[1] { csjiechuid.ToString() };


            string sql = "select sum(backlixi) as totallixi from tb_borrowkaihu inner join tb_borrowbackplan on borrowhtid = htid and borrowstate = '登记' and tb_borrowkaihu.state = '审核通过' and csjiechuid = '@csjiechuid'";
            for (int i = 0; i < f2.Length; i++)
            {
                sql = sql.Replace(f1[i], f2[i].Replace("'", "''"));
            }
            DbObjectSql sqlHelper = new DbObjectSql();
            return sqlHelper.ExcuteReader(sql);
        }
    }

}
