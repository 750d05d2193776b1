/*
 * Builds SQL text and runs it for customer document-list rows (tb_csziliaolist and its file rows)
 * and for registration rows in tb_borrowkaihu, along with their linked tables and views. Methods
 * that take arguments write their statement with @name placeholders. Each placeholder, in
 * sArrParameter order, is then replaced with the text at the same index of sArrObject, and string
 * values have single quotes doubled first. The finished text goes to a new DbObjectSql, and the
 * int, SqlDataReader or DataSet it gives back is returned to the caller as is. The column
 * borrowhavesum acts as a running balance: borrowkaihu_add sets it to borrowsum,
 * borrowkaihu_update raises it by addsum and borrowkaihudanbao_updateborrowhavesum lowers it by
 * price.
 */
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using DataAccess;
using System;
using System.Windows.Forms;
namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// Removes every tb_csziliaolistfile row with the given csziliaolistid and returns the int
        /// from ExcuteSuccess. The matching tb_csziliaolist row is left in place and is removed
        /// separately, by id, through csziliaolist_delete_byid.
        /// </summary>
        public static int csziliaolistfile_delete2(int csziliaolistid)
        {
            string[] sArrParameter = new string[]{"@csziliaolistid"
};
            string[] sArrObject = new string[]{csziliaolistid.ToString()
};
            string strSql = "";
            strSql = "delete from tb_csziliaolistfile where csziliaolistid=@csziliaolistid";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                // An int's ToString holds only digits and a minus sign, so no quote doubling is
                // needed and the value goes into the SQL unquoted.
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes every list row whose customerid and ziliaoname both match, so duplicate names
        /// for one customer are removed together. A null argument throws at its ToString call
        /// before any SQL runs.
        /// </summary>
        public static int csziliaolist_delete2(string customerid, string ziliaoname)
        {
            string[] sArrParameter = new string[]{"@customerid","@ziliaoname"
};
            string[] sArrObject = new string[]{customerid.ToString(),ziliaoname.ToString()
};
            string strSql = "";
            strSql = "delete from tb_csziliaolist where customerid='@customerid' and ziliaoname='@ziliaoname'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                // Doubling each single quote keeps a value inside its quoted literal: the value
                // ab'c ends up in the SQL as 'ab''c'.
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes the single list row with this id. Its file rows are removed by
        /// csziliaolistfile_delete2, which matches on csziliaolistid.
        /// </summary>
        public static int csziliaolist_delete_byid(int id)
        {
            string[] sArrParameter = new string[]{"@id"
};
            string[] sArrObject = new string[]{id.ToString()
};
            string strSql = "";
            strSql = "delete from tb_csziliaolist where id=@id";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Reads the document-list rows of one customer with the nine listed columns in that order,
        /// so callers reading by ordinal depend on this column order.
        /// </summary>
        public static SqlDataReader csziliaolist_select_bycsid(string customerid)
        {
            string[] sArrParameter = new string[]{"@customerid"
};
            string[] sArrObject = new string[]{customerid.ToString()
};
            string strSql = "";
            strSql = "select id,customerid,ziliaoname,num,pagenum,remark,caozuoyuan,qshtime,wenjgid from tb_csziliaolist where customerid='@customerid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Looks up one list row by id. The int goes in without quote doubling because its text
        /// cannot contain a quote.
        /// </summary>
        public static SqlDataReader csziliaolist_select_bycsid2(int id)
        {
            string[] sArrParameter = new string[]{"@id"
};
            string[] sArrObject = new string[]{id.ToString()
};
            string strSql = "";
            strSql = "select id,customerid,ziliaoname,num,pagenum,remark,caozuoyuan,qshtime,wenjgid from tb_csziliaolist where id='@id'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Inserts one tb_borrowkaihu row built from the arguments. sArrParameter and sArrObject
        /// are matched by index, so adding a column means adding its placeholder and its value at
        /// the same position in both arrays and naming it in the SQL.
        /// </summary>
        public static int borrowkaihu_add(int kemuid, string borrowhtid, string rateid, string csjiechuid, string csjieruid, string borrowdate, string enddate, double borrowsum, int totalmonths, int totaldays, string borrowytu, string paidway, string bankzhhjk, string banknamejk, string bankaccountnamejk, string bankzhhchj, string backway, string jixistartedate, string jixienddate, string danbao, string kaihudate, string remark, string borrowstate, string fivefx, string fourfx, string caozuoren, string state, string csjiechulfdjid, string csjierulfdjid, int fuxiday, string remark1, string remark2, string bstype, string fuzhuren, string jbren, string jbcompany, string jbdepartment, string csjkxingzhi, string borrowmainhtid, double borrowmainsum, string dkqixian, string sourcecompany, string sourceperson, string dbqk, string yewutype, string yewuoneortwo, string weituodiyaren, string weituojiekuanren, string dktype, string banknamechj, string bankaccountnamechj, string bankciytjk, string bankzhihangjk)
        {
            // Replacement is plain text in this array order, so no placeholder may be the start of
            // a longer one. remark1 and remark2 use @Bremark1 and @Bremark2 because @remark,
            // replaced earlier, would otherwise also match inside @remark1 and leave a stray 1
            // behind.
            string[] sArrParameter = new string[]{"@kemuid","@borrowhtid","@rateid","@csjiechuid","@csjieruid","@borrowdate","@enddate","@borrowsum","@totalmonths","@totaldays","@borrowytu","@paidway","@bankzhhjk","@banknamejk","@bankaccountnamejk","@bankzhhchj","@backway","@jixistartedate","@jixienddate","@danbao","@kaihudate","@remark","@borrowstate","@fivefx","@fourfx","@caozuoren","@state","@csjiechulfdjid","@csjierulfdjid","@fuxiday","@Bremark1","@Bremark2","@bstype","@fuzhuren","@jbren","@jbcompany","@jbdepartment","@csjkxingzhi","@borrowmainhtid","@borrowmainsum","@dkqixian","@sourcecompany","@sourceperson","@dbqk","@yewutype","@yewuoneortwo","@weituodiyaren","@weituojiekuanren","@dktype", "@banknamechj","@bankaccountnamechj","@bankcityjk","@bankzhihangjk"
};
            // A null string argument throws NullReferenceException at its ToString call, so blank
            // fields must be passed as empty strings. The argument bankciytjk feeds the
            // placeholder @bankcityjk.
            string[] sArrObject = new string[]{kemuid.ToString(),borrowhtid.ToString(),rateid.ToString(),csjiechuid.ToString(),csjieruid.ToString(),borrowdate.ToString(),enddate.ToString(),borrowsum.ToString(CultureInfo.InvariantCulture),totalmonths.ToString(),totaldays.ToString(),borrowytu.ToString(),paidway.ToString(),bankzhhjk.ToString(),banknamejk.ToString(),bankaccountnamejk.ToString(),bankzhhchj.ToString(),backway.ToString(),jixistartedate.ToString(),jixienddate.ToString(),danbao.ToString(),kaihudate.ToString(),remark.ToString(),borrowstate.ToString(),fivefx.ToString(),fourfx.ToString(),caozuoren.ToString(),state.ToString(),csjiechulfdjid.ToString(),csjierulfdjid.ToString(),fuxiday.ToString(),remark1.ToString(),remark2.ToString(),bstype.ToString(),fuzhuren.ToString(),jbren.ToString(),jbcompany.ToString(),jbdepartment.ToString(),csjkxingzhi.ToString(),borrowmainhtid.ToString(),borrowmainsum.ToString(CultureInfo.InvariantCulture),dkqixian.ToString(),sourcecompany.ToString(),sourceperson.ToString(),dbqk.ToString(),yewutype.ToString(),yewuoneortwo.ToString(),weituodiyaren.ToString(),weituojiekuanren.ToString(),dktype.ToString(),banknamechj.ToString(),bankaccountnamechj.ToString(),bankciytjk.ToString(),bankzhihangjk.ToString()
};
            string strSql = "";
            // Numeric placeholders are left unquoted, so their values must be valid SQL numbers;
            // the doubles are written with the invariant culture.
            strSql = "insert into tb_borrowkaihu(kemuid,borrowhtid,rateid,csjiechuid,csjieruid,borrowdate,enddate,borrowsum,borrowhavesum,totalmonths,totaldays,borrowytu,paidway,bankzhhjk,banknamejk,bankaccountnamejk,bankzhhchj,backway,jixistartedate,jixienddate,danbao,kaihudate,remark,borrowstate,fivefx,fourfx,caozuoren,state,csjiechulfdjid,csjierulfdjid,fuxiday,remark1,remark2,bstype,fuzhuren,jbren,jbcompany,jbdepartment,csjkxingzhi,borrowmainhtid,borrowmainsum,dkqixian,sourcecompany,sourceperson,danbaoqk,yewutype,yewuoneortwo,weituodiyaren,weituojiekuanren,dktype,banknamechj, bankaccountnamechj,bankcityjk,bankzhihangjk) values(@kemuid,'@borrowhtid','@rateid','@csjiechuid','@csjieruid','@borrowdate','@enddate',@borrowsum,@borrowsum,@totalmonths,@totaldays,'@borrowytu','@paidway','@bankzhhjk','@banknamejk','@bankaccountnamejk','@bankzhhchj','@backway','@jixistartedate','@jixienddate','@danbao','@kaihudate','@remark','@borrowstate','@fivefx','@fourfx','@caozuoren','@state','@csjiechulfdjid','@csjierulfdjid',@fuxiday,'@Bremark1','@Bremark2','@bstype','@fuzhuren','@jbren','@jbcompany','@jbdepartment','@csjkxingzhi','@borrowmainhtid',@borrowmainsum,'@dkqixian','@sourcecompany','@sourceperson','@dbqk','@yewutype','@yewuoneortwo','@weituodiyaren','@weituojiekuanren','@dktype','@banknamechj','@bankaccountnamechj','@bankcityjk','@bankzhihangjk')";
            // @borrowsum appears twice in the SQL and Replace rewrites every occurrence, so
            // borrowhavesum starts equal to borrowsum: a borrowsum of 5000.5 writes 5000.5 to both
            // columns.
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Rewrites the listed columns of the row whose borrowhtid matches. borrowhtid only selects
        /// the row and is not changed. borrowhavesum is not overwritten but raised by addsum, so
        /// the balance tracked since borrowkaihu_add is kept.
        /// </summary>
        public static int borrowkaihu_update(int kemuid, string borrowhtid, string rateid, string csjiechuid, string csjieruid, string borrowdate, string enddate, double borrowsum, double addsum, int totalmonths, int totaldays, string borrowytu, string paidway, string bankzhhjk, string banknamejk, string bankaccountnamejk, string bankzhhchj, string backway, string jixistartedate, string jixienddate, string danbao, string remark, string borrowstate, string fivefx, string fourfx, string caozuoren, string state, string csjiechulfdjid, string csjierulfdjid, int fuxiday, string remark1, string remark2, string bstype, string fuzhuren, string jbren, string jbcompany, string jbdepartment, string csjkxingzhi, string kaihudate, string borrowmainhtid, double borrowmainsum, string dkqixian, string sourcecompany, string sourceperson, string dbqk, string yewutype, string weituodiyaren, string weituojiekuanren, string dktype, string banknamechj, string bankaccountnamechj, string bankciytjk, string bankzhihangjk)
        {
            string[] sArrParameter = new string[]{"@kemuid","@borrowhtid","@rateid","@csjiechuid","@csjieruid","@borrowdate","@enddate","@borrowsum","@addsum","@totalmonths","@totaldays","@borrowytu","@paidway","@bankzhhjk","@banknamejk","@bankaccountnamejk","@bankzhhchj","@backway","@jixistartedate","@jixienddate","@danbao","@remark","@borrowstate","@fivefx","@fourfx","@caozuoren","@state","@csjiechulfdjid","@csjierulfdjid","@fuxiday","@Bremark1","@Bremark2","@bstype","@fuzhuren","@jbren","@jbcompany","@jbdepartment","@csjkxingzhi","@kaihudate","@borrowmainhtid","@borrowmainsum","@dkqixian","@sourcecompany","@sourceperson","@dbqk","@yewutype","@weituodiyaren","@weituojiekuanren","@dktype", "@banknamechj","@bankaccountnamechj","@bankcityjk","@bankzhihangjk"
};
            // addsum is added rather than assigned: with borrowhavesum at 5000, an addsum of
            // 1200.5 leaves 6200.5, and an addsum of 0 leaves it unchanged.
            string[] sArrObject = new string[]{kemuid.ToString(),borrowhtid.ToString(),rateid.ToString(),csjiechuid.ToString(),csjieruid.ToString(),borrowdate.ToString(),enddate.ToString(),borrowsum.ToString(CultureInfo.InvariantCulture),addsum.ToString(CultureInfo.InvariantCulture),totalmonths.ToString(),totaldays.ToString(),borrowytu.ToString(),paidway.ToString(),bankzhhjk.ToString(),banknamejk.ToString(),bankaccountnamejk.ToString(),bankzhhchj.ToString(),backway.ToString(),jixistartedate.ToString(),jixienddate.ToString(),danbao.ToString(),remark.ToString(),borrowstate.ToString(),fivefx.ToString(),fourfx.ToString(),caozuoren.ToString(),state.ToString(),csjiechulfdjid.ToString(),csjierulfdjid.ToString(),fuxiday.ToString(),remark1.ToString(),remark2.ToString(),bstype.ToString(),fuzhuren.ToString(),jbren.ToString(),jbcompany.ToString(),jbdepartment.ToString(),csjkxingzhi.ToString(),kaihudate.ToString(),borrowmainhtid.ToString(),borrowmainsum.ToString(CultureInfo.InvariantCulture),dkqixian.ToString(),sourcecompany.ToString(),sourceperson.ToString(),dbqk.ToString(),yewutype.ToString(),weituodiyaren.ToString(),weituojiekuanren.ToString(),dktype.ToString(),banknamechj.ToString(),bankaccountnamechj.ToString(),bankciytjk.ToString(),bankzhihangjk.ToString()
};
            string strSql = "";
            // danbaoqk takes its value from the @dbqk placeholder.
            strSql = "update tb_borrowkaihu set kemuid=@kemuid,rateid='@rateid',csjiechuid='@csjiechuid',csjieruid='@csjieruid',borrowdate='@borrowdate',enddate='@enddate',borrowsum=@borrowsum,borrowhavesum=borrowhavesum + @addsum,totalmonths=@totalmonths,totaldays = @totaldays,borrowytu='@borrowytu',paidway='@paidway',bankzhhjk='@bankzhhjk',banknamejk = '@banknamejk',bankaccountnamejk = '@bankaccountnamejk',bankzhhchj='@bankzhhchj',backway='@backway',jixistartedate='@jixistartedate',jixienddate='@jixienddate',danbao='@danbao',remark='@remark',borrowstate='@borrowstate',fivefx='@fivefx',fourfx='@fourfx',caozuoren='@caozuoren',state='@state',csjiechulfdjid='@csjiechulfdjid',csjierulfdjid='@csjierulfdjid',fuxiday = @fuxiday,remark1='@Bremark1',remark2='@Bremark2',bstype = '@bstype',fuzhuren = '@fuzhuren',jbren = '@jbren',jbcompany = '@jbcompany',jbdepartment = '@jbdepartment',csjkxingzhi = '@csjkxingzhi',kaihudate = '@kaihudate',borrowmainhtid = '@borrowmainhtid',borrowmainsum = @borrowmainsum,dkqixian = '@dkqixian',sourcecompany = '@sourcecompany',sourceperson = '@sourceperson',danbaoqk = '@dbqk',yewutype = '@yewutype',weituodiyaren = '@weituodiyaren',weituojiekuanren = '@weituojiekuanren',dktype = '@dktype',banknamechj = '@banknamechj',bankaccountnamechj = '@bankaccountnamechj',bankcityjk = '@bankcityjk',bankzhihangjk = '@bankzhihangjk' where borrowhtid='@borrowhtid'";
            // If no row has this borrowhtid, the UPDATE matches nothing without raising an SQL
            // error; what ExcuteSuccess then returns is up to that method.
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Changes only rateid, enddate, backway, jixienddate and fuxiday of the row with this
        /// borrowhtid. borrowsum and borrowhavesum stay as they are.
        /// </summary>
        public static int borrowkaihu_update2(string borrowhtid, string rateid, string enddate, string backway, string jixienddate, int fuxiday)
        {
            string[] sArrParameter = new string[]{"@borrowhtid","@rateid","@enddate","@backway","@jixienddate","@fuxiday"
};
            string[] sArrObject = new string[]{borrowhtid.ToString(),rateid.ToString(),enddate.ToString(),backway.ToString(),jixienddate.ToString(),fuxiday.ToString()
};
            string strSql = "";
            // fuxiday is an int and goes in unquoted; the other values are quoted text literals.
            strSql = "update tb_borrowkaihu set rateid='@rateid',enddate='@enddate',backway='@backway',jixienddate='@jixienddate',fuxiday = @fuxiday where borrowhtid='@borrowhtid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Overwrites only the danbao column of one row. borrowkaihu_add and borrowkaihu_update
        /// also set this column among all the others.
        /// </summary>
        public static int borrowkaihudanbao_update(string borrowhtid, string danbao)
        {
            string[] sArrParameter = new string[]{"@borrowhtid","@danbao"
};
            string[] sArrObject = new string[]{borrowhtid.ToString(),danbao.ToString()
};
            string strSql = "";
            strSql = "update tb_borrowkaihu set danbao='@danbao' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Lowers borrowhavesum by price inside one statement, so the subtraction uses the value
        /// stored at that moment rather than one read earlier: from 6200.5, a price of 200 leaves
        /// 6000.5, and a negative price raises the balance.
        /// </summary>
        public static int borrowkaihudanbao_updateborrowhavesum(string borrowhtid, double price)
        {
            string[] sArrParameter = new string[]{"@borrowhtid","@price"
};
            // Invariant formatting writes 200.5 with a dot, so the number stays a single SQL
            // literal even under cultures that use a decimal comma.
            string[] sArrObject = new string[]{borrowhtid.ToString(),price.ToString(CultureInfo.InvariantCulture)
};
            string strSql = "";
            strSql = "update tb_borrowkaihu set borrowhavesum=borrowhavesum - @price where borrowhtid='@borrowhtid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Removes one registration and the rows tied to it across thirteen tables, each matched on
        /// its own column. tb_borrowkaihucjrlist rows are matched by borrowmainhtid, so every row
        /// under that main id goes, not only the rows of this borrowhtid.
        /// </summary>
        public static int borrowkaihu_delete(string borrowhtid, string borrowmainhtid)
        {
            string[] sArrParameter = new string[]{"@borrowhtid"
};
            // Quote doubling is done once here, before the loop, because the loop substitutes this
            // already escaped value into all thirteen statements.
            string[] sArrObject = new string[]{borrowhtid.ToString().Replace("'", "''")
};
            string strSql1 = "";
            string strSql2 = "";
            string strSql3 = "";
            string strSql4 = "";
            string strSql5 = "";
            string strSql6 = "";
            string strSql7 = "";
            string strSql8 = "";
            string strSql9 = "";
            string strSql10 = "";
            string strSql11 = "";
            string strSql12 = "";
            string strSql13 = "";
            strSql1 = "delete from tb_danbaoinfo where htid='@borrowhtid'";
            strSql2 = "delete from tb_diyawuinfo where htid='@borrowhtid'";
            strSql3 = "delete from tb_zhiyawuinfo where htid='@borrowhtid'";
            strSql4 = "delete from tb_borrowbackplan where htid='@borrowhtid'";
            // borrowmainhtid is concatenated directly rather than going through the placeholder
            // loop. A null becomes an empty literal, while a null borrowhtid throws at its
            // ToString above.
            strSql5 = "delete from tb_borrowkaihucjrlist where borrowmainhtid='" + (borrowmainhtid ?? "").Replace("'", "''") + "'";
            strSql6 = "delete from tb_borrowhuishou where htid='@borrowhtid'";
            strSql7 = "delete from tb_borrowkaihu where borrowhtid='@borrowhtid'";
            strSql8 = "delete from tb_shouhuibenxi where htid='@borrowhtid'";
            strSql9 = "delete from tb_fucunkuanrenbenxi where htid = '@borrowhtid'";
            strSql10 = "delete from tb_shouyiprice where htid = '@borrowhtid'";
            strSql11 = "delete from tb_jiaofei where djid='@borrowhtid'";
            strSql12 = "delete from tb_feiyongprice where jfhtid='@borrowhtid'";
            strSql13 = "delete from wf_xm where infoid='@borrowhtid'";
            // sArrObject has one entry, so the loop makes one pass that fills @borrowhtid in each
            // statement. The text written for strSql5 holds no placeholder of its own.
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql1 = strSql1.Replace(sArrParameter[i], sArrObject[i]);
                strSql2 = strSql2.Replace(sArrParameter[i], sArrObject[i]);
                strSql3 = strSql3.Replace(sArrParameter[i], sArrObject[i]);
                strSql4 = strSql4.Replace(sArrParameter[i], sArrObject[i]);
                strSql5 = strSql5.Replace(sArrParameter[i], sArrObject[i]);
                strSql6 = strSql6.Replace(sArrParameter[i], sArrObject[i]);
                strSql7 = strSql7.Replace(sArrParameter[i], sArrObject[i]);
                strSql8 = strSql8.Replace(sArrParameter[i], sArrObject[i]);
                strSql9 = strSql9.Replace(sArrParameter[i], sArrObject[i]);
                strSql10 = strSql10.Replace(sArrParameter[i], sArrObject[i]);
                strSql11 = strSql11.Replace(sArrParameter[i], sArrObject[i]);
                strSql12 = strSql12.Replace(sArrParameter[i], sArrObject[i]);
                strSql13 = strSql13.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            // The statements run one after another in the listed order on the same DbObjectSql,
            // with tb_borrowkaihu seventh. The result is the sum of all thirteen ExcuteSuccess
            // values, so it does not show which statement produced what.
            int result = 0;
            result += db.ExcuteSuccess(strSql1);
            result += db.ExcuteSuccess(strSql2);
            result += db.ExcuteSuccess(strSql3);
            result += db.ExcuteSuccess(strSql4);
            result += db.ExcuteSuccess(strSql5);
            result += db.ExcuteSuccess(strSql6);
            result += db.ExcuteSuccess(strSql7);
            result += db.ExcuteSuccess(strSql8);
            result += db.ExcuteSuccess(strSql9);
            result += db.ExcuteSuccess(strSql10);
            result += db.ExcuteSuccess(strSql11);
            result += db.ExcuteSuccess(strSql12);
            result += db.ExcuteSuccess(strSql13);
            return result;
        }

        /// <summary>
        /// Returns every column of the row with this borrowhtid as a reader; an unknown id gives a
        /// reader with no rows.
        /// </summary>
        public static SqlDataReader borrowkaihu_select_byborrowhtid(string borrowhtid)
        {
            string[] sArrParameter = new string[]{"@borrowhtid"
};
            string[] sArrObject = new string[]{borrowhtid.ToString()
};
            string strSql = "";
            strSql = "select * from tb_borrowkaihu where borrowhtid='@borrowhtid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Filters by borrowmainhtid and orders by id, so rows come back in insertion order. The
        /// caller owns the returned reader and must close it.
        /// </summary>
        public static SqlDataReader borrowkaihu_select_bymainid(string borrowmainid)
        {
            string[] sArrParameter = new string[]{"@borrowmainid"
};
            string[] sArrObject = new string[]{borrowmainid.ToString()
};
            string strSql = "";
            // Only borrowmainsum is read. borrowkaihu_select_bycustomerid uses the same filter and
            // the same ordering, so the nth row of each reader belongs to the same tb_borrowkaihu
            // row, provided the table does not change between the two calls.
            strSql = "select borrowmainsum from tb_borrowkaihu where borrowmainhtid='@borrowmainid' order by id";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Despite the name, this filters on borrowmainhtid, not on a customer column.
        /// </summary>
        public static SqlDataReader borrowkaihu_select_bycustomerid(string mainid)
        {
            string[] sArrParameter = new string[]{"@mainid"
};
            string[] sArrObject = new string[]{mainid.ToString()
};
            string strSql = "";
            // Selects only csjieruid, one row per registration under the main id, in id order.
            strSql = "select csjieruid from tb_borrowkaihu where borrowmainhtid='@mainid' order by id ";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Loads every tb_borrowkaihu row into a DataSet with columns renamed by the Chinese
        /// aliases. Code reading these columns by name must use the aliases, not the table's column
        /// names.
        /// </summary>
        public static DataSet borrowkaihu_select()
        {
            // Both arrays are empty, so the replacement loop below does nothing and the query text
            // runs as written.
            string[] sArrParameter = new string[]{
};
            string[] sArrObject = new string[]{
};
            string strSql = "";
            strSql = @"select kemuid as 科目编号,borrowhtid as 登记流水号,rateid as 利率编号,csjiechuid as 出借客户编号,csjieruid as 借款客户编号,borrowdate as 借款日期,enddate as 截止日期,borrowsum as 借款总额,borrowytu as 借款用途,paidway as 付款方式,backway as 还款方式,kaihudate as 登记日期,remark as 备注,borrowstate as 借款状态,fivefx as 五级风险,fourfx as 四级风险,caozuoren as 操作员,state as 状态 from tb_borrowkaihu";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Lists rows whose state equals the quoted literal and whose borrowhtid has no djid in
        /// tb_htlist, so a row drops out of this list once a tb_htlist row with its id exists.
        /// </summary>
        public static DataSet borrowkaihu_select_noht()
        {
            string[] sArrParameter = new string[]{
};
            string[] sArrObject = new string[]{
};
            string strSql = "";
            strSql = @"select borrowhtid as 登记流水号,csjiechuid as 出借客户编号,csjieruid as 借款客户编号,borrowmouthrate as 借款月利率,yuqimouthrate as 逾期月利率,borrowdate as 借款日期,enddate as 截止日期,borrowsum as 借款总额,borrowytu as 借款用途,paidway as 付款方式,backway as 还款方式,kaihudate as 登记日期,remark as 备注,borrowstate as 借款状态,fivefx as 五级风险,fourfx as 四级风险,caozuoren as 操作员,state as 状态 from tb_borrowkaihu where state='审核通过' and borrowhtid not in (select djid from tb_htlist)";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Joins the row with its rate settings, both customer views, and tb_htlist and
        /// tb_jiejulist. These are LEFT joins, so a missing partner gives NULL columns instead of
        /// dropping the row, and several tb_htlist or tb_jiejulist matches for one id repeat it
        /// once per match.
        /// </summary>
        public static SqlDataReader borrowkaihu_select_byborrowhtidjs(string borrowhtid)
        {
            string[] sArrParameter = new string[]{"@borrowhtid"
};
            string[] sArrObject = new string[]{borrowhtid.ToString()
};
            string strSql = "";
            // With select *, column names shared by the joined tables, such as rateid and djid,
            // appear more than once in the result.
            strSql = @"select * from tb_borrowkaihu left join tb_rateset on(tb_borrowkaihu.rateid = tb_rateset.rateid) left join view_csborrowjiechu on(tb_borrowkaihu.csjiechuid=view_csborrowjiechu.出借客户编号) left join view_csborrowjieru on (tb_borrowkaihu.csjieruid=view_csborrowjieru.借款客户编号) left join tb_htlist on tb_borrowkaihu.borrowhtid=tb_htlist.djid left join tb_jiejulist on tb_borrowkaihu.borrowhtid=tb_jiejulist.djid where borrowhtid='@borrowhtid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Returns rows under one borrowmainhtid whose state or borrowstate equals its literal;
        /// either condition alone is enough. borrowmainhtid comes back under the name borrowmainid.
        /// </summary>
        public static DataSet borrowkaihu_select_byborrowmainid(string borrowmainid)
        {
            string[] sArrParameter = new string[]{"@borrowmainid"
};
            string[] sArrObject = new string[]{borrowmainid.ToString()
};
            string strSql = "";
            strSql = @"select borrowmainhtid as borrowmainid,borrowsum,borrowmainsum,state,borrowstate from tb_borrowkaihu where borrowmainhtid = '@borrowmainid' and (state = '审核通过' or borrowstate = '已结')";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Sets only fivefx and fourfx for the row with this borrowhtid.
        /// </summary>
        public static int borrowkaihufenxian_update(string borrowhtid, string fivefx, string fourfx)
        {
            string[] sArrParameter = new string[]{"@borrowhtid","@fivefx","@fourfx"
};
            string[] sArrObject = new string[]{borrowhtid.ToString(),fivefx.ToString(),fourfx.ToString()
};
            string strSql = "";
            strSql = "update tb_borrowkaihu set fivefx='@fivefx',fourfx='@fourfx' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Same view lookup as GetBorrowmanager, but limited to rows whose approval-status column
        /// holds the given literal, so a record without that status gives an empty reader.
        /// </summary>
        public static SqlDataReader borrowkaihu_select_tongguo(string htid)
        {
            string[] sArrParameter = new string[]{"@htid"
};
            string[] sArrObject = new string[]{htid.ToString()
};
            string strSql = "";
            strSql = "select * from view_bussiness where 流水号='@htid' and 审批状态 ='审核通过'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Reads all columns of view_bussiness for one serial number, whatever its approval status.
        /// </summary>
        public static SqlDataReader GetBorrowmanager(string htid)
        {
            string[] sArrParameter = new string[]{"@htid"
};
            string[] sArrObject = new string[]{htid.ToString()
};
            string strSql = "";
            strSql = "select * from view_bussiness where 流水号='@htid'";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Sums the amount column of view_bussiness over a comma-separated list of serial numbers,
        /// counting only rows of one category and one status. SQL SUM over no matching rows returns
        /// one row whose totalmoney is NULL, not zero.
        /// </summary>
        public static SqlDataReader GetTotalMoney(string htid)
        {
            string[] sArrParameter = new string[]{"@htid"
};
            // QuoteInList already returns quoted, escaped literals, so the loop below inserts its
            // result without a second round of quote doubling.
            string[] sArrObject = new string[]{QuoteInList(htid.ToString())
};
            string strSql = "";
            // The placeholder sits unquoted inside IN (...) because each item arrives quoted: the
            // input A1, B2 becomes IN ('A1','B2').
            strSql = "select sum(借款总额) as totalmoney from view_bussiness where 类别 = '资金托管' and 业务状态 ='登记' and 流水号 in (@htid)";
            for (int i = 0; i < sArrObject.Length; i++)
            {
                strSql = strSql.Replace(sArrParameter[i], sArrObject[i]);
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// Splits list on commas outside single quotes and requotes each item. Outside quotes,
        /// whitespace is dropped and a quote opens a quoted run; inside a run, two quotes stand for
        /// one and a lone quote closes it. Trace: A1, 'B,2', 'C''D' gives the items A1, B,2 and
        /// C'D, returned as 'A1','B,2','C''D'.
        /// </summary>
        private static string QuoteInList(string list)
        {
            System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
            System.Text.StringBuilder current = new System.Text.StringBuilder();
            // inQuote carries from one character to the next. An unclosed quote leaves it true, so
            // everything up to the end, commas included, joins the current item.
            bool inQuote = false;
            for (int i = 0; i < list.Length; i++)
            {
                char c = list[i];
                if (inQuote)
                {
                    if (c == '\'')
                    {
                        // A doubled quote inside a run is an escaped quote: one is appended and
                        // the second is skipped so it is not read as the closing quote.
                        if (i + 1 < list.Length && list[i + 1] == '\'')
                        {
                            current.Append('\'');
                            i++;
                        }
                        else
                        {
                            inQuote = false;
                        }
                    }
                    else
                    {
                        current.Append(c);
                    }
                }
                else if (c == '\'')
                {
                    // The opening quote itself is not kept. A quote may also occur mid-token, so
                    // ab'c'd gives the single item abcd.
                    inQuote = true;
                }
                else if (c == ',')
                {
                    // A comma ends the current item; two commas in a row give an empty item, so
                    // A,,B returns 'A','','B'.
                    items.Add(current.ToString());
                    current.Clear();
                }
                else if (!char.IsWhiteSpace(c))
                {
                    // Whitespace outside quotes is skipped even inside a token, so A 1 becomes A1.
                    current.Append(c);
                }
            }
            // The last item has no comma after it, so it is added here. An empty input therefore
            // gives one empty item and returns two quote characters.
            items.Add(current.ToString());
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(',');
                }
                // Each item is wrapped in quotes with its quotes doubled again, reversing the
                // unescaping done above; items are joined by commas with no spaces.
                result.Append('\'').Append(items[i].Replace("'", "''")).Append('\'');
            }
            return result.ToString();
        }
    }
}
