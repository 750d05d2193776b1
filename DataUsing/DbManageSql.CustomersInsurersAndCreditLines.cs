/*
 * Assembles literal SQL text for customer rows and the related tables tb_customershxlist,
 * tb_customerShareMan, tb_customerShareMan2, tb_userinfo, tb_bxcom, tb_yewushouli and
 * tb_xmfilelist. Each statement is run through a new DbObjectSql created inside the call. Each
 * method pairs a placeholder-name array with a value array of the same length. It turns every
 * argument into text, doubles its single quotes and splices it into a template, where text slots
 * sit inside quotes and numeric slots stand bare. customer_add and customer_update do the splice
 * in one regex pass; the other methods loop Replace over the pairs in array order. No state is
 * kept between calls, so the methods can be called in any order.
 */
namespace DataUsing
{
    using DataAccess;
    using System;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public partial class DbManageSql
    {
        /// <summary>
        /// Inserts one tb_customer row from 36 arguments. Every string argument must be non-null,
        /// because ToString() is called on each one. The name array and the value array must stay
        /// aligned index by index, and the VALUES list must follow the order of the column list.
        /// The method returns whatever DbObjectSql.IndertData reports for the insert.
        /// </summary>
        public static int customer_add(string customerid, string customername, string cardkind, string cardid, string mobytel, string linktel, string protecttype, string sharemen, string xingzhi, string fax, string website, string email, string qq, string msn, string area, string address, string postid, string laiyuan, string zhongyaodu, string xiaoshoufsh, string hangye, string bskind, double needmoney, string description, string remark, string fj, string fjname, string csmanager, string caozuoren, string jbbumen, string jbcom, string writetime, string basicdate, string linkstate, string lastvsdate, string bsprocess)
        {
            // Placeholder names are looked up by Array.IndexOf. The template writes the fjname
            // slot as @2fjname, so that exact token must stay here at the same index as fjname's
            // value. Every @word the regex finds in the template has to appear in this array;
            // otherwise IndexOf returns -1 and indexing the value array throws
            // IndexOutOfRangeException.
            string[] strArray = new string[] { "@customerid", "@customername", "@cardkind", "@cardid", "@mobytel", "@linktel", "@protecttype", "@sharemen", "@xingzhi", "@fax", "@website", "@email", "@qq", "@msn", "@area", "@address", "@postid", "@laiyuan", "@zhongyaodu", "@xiaoshoufsh", "@hangye", "@bskind", "@needmoney", "@description", "@remark", "@fj", "@2fjname", "@csmanager", "@caozuoren", "@jbbumen",
                "@jbcom", "@writetime", "@basicdate", "@linkstate", "@lastvsdate", "@bsprocess"
             };
            // needmoney is formatted with the invariant culture, so its decimal point is always
            // '.'. For example, 1234.5 becomes 1234.5 rather than 1234,5 under a comma-decimal
            // culture. This matters because the value is spliced unquoted, where a comma would
            // split it into two VALUES items.
            string[] strArray2 = new string[] { customerid.ToString(), customername.ToString(), cardkind.ToString(), cardid.ToString(), mobytel.ToString(), linktel.ToString(), protecttype.ToString(), sharemen.ToString(), xingzhi.ToString(), fax.ToString(), website.ToString(), email.ToString(), qq.ToString(), msn.ToString(), area.ToString(), address.ToString(), postid.ToString(), laiyuan.ToString(), zhongyaodu.ToString(), xiaoshoufsh.ToString(),
                hangye.ToString(), bskind.ToString(), needmoney.ToString(CultureInfo.InvariantCulture), description.ToString(), remark.ToString(), fj.ToString(), fjname.ToString(), csmanager.ToString(), caozuoren.ToString(), jbbumen.ToString(), jbcom.ToString(), writetime.ToString(), basicdate.ToString(), linkstate.ToString(), lastvsdate.ToString(), bsprocess.ToString()
             };
            // Text placeholders sit inside single quotes and become string literals, while
            // @needmoney is left bare so it lands as a numeric literal.
            string str = "insert into tb_customer(customerid,customername,cardkind,cardid,mobytel,linktel,protecttype,sharemen,xingzhi,fax,website,email,qq,msn,area,address,postid,laiyuan,zhongyaodu,xiaoshoufsh,hangye,bskind,needmoney,description,remark,fj,fjname,csmanager,caozuoren,jbbumen,jbcom,writetime,basicdate,linkstate,lastvsdate,bsprocess) values('@customerid','@customername','@cardkind','@cardid','@mobytel','@linktel','@protecttype','@sharemen','@xingzhi','@fax','@website','@email','@qq','@msn','@area','@address','@postid','@laiyuan','@zhongyaodu','@xiaoshoufsh','@hangye','@bskind',@needmoney,'@description','@remark','@fj','@2fjname','@csmanager','@caozuoren','@jbbumen','@jbcom','@writetime','@basicdate','@linkstate','@lastvsdate','@bsprocess')";
            // One regex pass replaces each @word token with its value, with quotes doubled: it's
            // becomes it''s, which SQL Server reads back as it's. Substituted text is not
            // rescanned, so a value that itself contains something like @remark stays literal.
            // Because \w+ always takes the whole word, a token is never cut short by a shorter
            // name that happens to be its prefix.
            str = Regex.Replace(str, @"@\w+", m => strArray2[Array.IndexOf(strArray, m.Value)].Replace("'", "''"));
            DbObjectSql sql = new DbObjectSql();
            return sql.IndertData(str);
        }

        /// <summary>
        /// Removes a customer from tb_customer, tb_customerlink and tb_customerlinkcline, in that
        /// order, using one statement per table.
        /// </summary>
        public static int customer_delete(string customerid)
        {
            string[] strArray = new string[] { "@customerid" };
            string[] strArray2 = new string[] { customerid.ToString() };
            string str = "delete from tb_customer where customerid='@customerid'";
            string str2 = "delete from tb_customerlink where customerid='@customerid'";
            string str3 = "delete from tb_customerlinkcline where customerid='@customerid'";
            // There is only one placeholder, so the loop runs once and fills all three statements
            // with the same escaped customerid.
            int index = 0;
            while (index < strArray2.Length)
            {
                str = str.Replace(strArray[index], strArray2[index].Replace("'", "''"));
                str2 = str2.Replace(strArray[index], strArray2[index].Replace("'", "''"));
                str3 = str3.Replace(strArray[index], strArray2[index].Replace("'", "''"));
                index++;
            }
            DbObjectSql sql = new DbObjectSql();
            // The three ExcuteSuccess results are simply added together, so each delete runs
            // regardless of what the previous one returned, and the caller receives their sum.
            int num2 = sql.ExcuteSuccess(str);
            num2 += sql.ExcuteSuccess(str2);
            return (num2 + sql.ExcuteSuccess(str3));
        }

        /// <summary>
        /// Overwrites 30 tb_customer columns for the row matching customerid, with customerid used
        /// only in the WHERE clause. The fj column is not set here. basicdate, linkstate,
        /// lastvsdate, bsprocess and protecttype each also have their own single-field update
        /// below.
        /// </summary>
        public static int customer_update(string customerid, string customername, string cardkind, string cardid, string mobytel, string linktel, string protecttype, string sharemen, string xingzhi, string fax, string website, string email, string qq, string msn, string area, string address, string postid, string laiyuan, string zhongyaodu, string xiaoshoufsh, string hangye, string bskind, double needmoney, string description, string remark, string fjname, string csmanager, string caozuoren, string jbbumen, string jbcom, string writetime)
        {
            string[] strArray = new string[] { "@customerid", "@customername", "@cardkind", "@cardid", "@mobytel", "@linktel", "@protecttype", "@sharemen", "@xingzhi", "@fax", "@website", "@email", "@qq", "@msn", "@area", "@address", "@postid", "@laiyuan", "@zhongyaodu", "@xiaoshoufsh", "@hangye", "@bskind", "@needmoney", "@description", "@remark", "@fjname", "@csmanager", "@caozuoren", "@jbbumen", "@jbcom", "@writetime"
             };
            // needmoney again uses the invariant culture, because it goes into the SET list
            // unquoted.
            string[] strArray2 = new string[] { customerid.ToString(), customername.ToString(), cardkind.ToString(), cardid.ToString(), mobytel.ToString(), linktel.ToString(), protecttype.ToString(), sharemen.ToString(), xingzhi.ToString(), fax.ToString(), website.ToString(), email.ToString(), qq.ToString(), msn.ToString(), area.ToString(), address.ToString(), postid.ToString(), laiyuan.ToString(), zhongyaodu.ToString(), xiaoshoufsh.ToString(), hangye.ToString(), bskind.ToString(), needmoney.ToString(CultureInfo.InvariantCulture), description.ToString(), remark.ToString(), fjname.ToString(), csmanager.ToString(), caozuoren.ToString(), jbbumen.ToString(), jbcom.ToString(), writetime.ToString() };
            string str = "update tb_customer set customername='@customername',cardkind='@cardkind',cardid='@cardid',mobytel='@mobytel',linktel='@linktel',protecttype='@protecttype',sharemen='@sharemen',xingzhi='@xingzhi',fax='@fax',website='@website',email='@email',qq='@qq',msn='@msn',area='@area',address='@address',postid='@postid',laiyuan='@laiyuan',zhongyaodu='@zhongyaodu',xiaoshoufsh='@xiaoshoufsh',hangye='@hangye',bskind='@bskind',needmoney=@needmoney,description='@description',remark='@remark',fjname='@fjname',csmanager='@csmanager',caozuoren='@caozuoren',jbbumen='@jbbumen',jbcom='@jbcom',writetime='@writetime' where customerid='@customerid'";
            // Uses the same single-pass regex splice as customer_add, so every @word in the
            // template must be listed in strArray. The method returns ExcuteSuccess's result.
            str = Regex.Replace(str, @"@\w+", m => strArray2[Array.IndexOf(strArray, m.Value)].Replace("'", "''"));
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Sets only basicdate for one customer; both values are quoted text, so no number
        /// formatting is involved.
        /// </summary>
        public static int customer_update_basicdate(string customerid, string basicdate)
        {
            string[] strArray = new string[] { "@customerid", "@basicdate" };
            string[] strArray2 = new string[] { customerid.ToString(), basicdate.ToString() };
            string str = "update tb_customer set basicdate='@basicdate' where customerid='@customerid'";
            // Replaces @customerid and then @basicdate on the growing string; neither name is a
            // prefix of the other.
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Sets only bsprocess for one customer, following the same two-placeholder pattern as
        /// customer_update_basicdate.
        /// </summary>
        public static int customer_update_bsprocess(string customerid, string bsprocess)
        {
            string[] strArray = new string[] { "@customerid", "@bsprocess" };
            string[] strArray2 = new string[] { customerid.ToString(), bsprocess.ToString() };
            string str = "update tb_customer set bsprocess='@bsprocess' where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Sets only linkstate for one customer and leaves every other column as it is.
        /// </summary>
        public static int customer_update_linkstate(string customerid, string linkstate)
        {
            string[] strArray = new string[] { "@customerid", "@linkstate" };
            string[] strArray2 = new string[] { customerid.ToString(), linkstate.ToString() };
            string str = "update tb_customer set linkstate='@linkstate' where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Sets only lastvsdate for one customer; the value is stored as the quoted text the caller
        /// passes.
        /// </summary>
        public static int customer_update_lastvsdate(string customerid, string lastvsdate)
        {
            string[] strArray = new string[] { "@customerid", "@lastvsdate" };
            string[] strArray2 = new string[] { customerid.ToString(), lastvsdate.ToString() };
            string str = "update tb_customer set lastvsdate='@lastvsdate' where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Sets only protecttype for one customer, which customer_update also writes along with its
        /// other columns.
        /// </summary>
        public static int customer_update_protecttype(string customerid, string protecttype)
        {
            string[] strArray = new string[] { "@customerid", "@protecttype" };
            string[] strArray2 = new string[] { customerid.ToString(), protecttype.ToString() };
            string str = "update tb_customer set protecttype='@protecttype' where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Appends one tb_customershxlist row for a customer. shxmoney and bankshxm are doubles
        /// written unquoted with the invariant culture, so 50000.75 stays 50000.75 whatever the
        /// thread culture is.
        /// </summary>
        public static int customershxlist_add(string customerid, string customerxzh, double shxmoney, string shxren, string shxdate, double bankshxm, string shxbank, string bankshxdate, string reshxtime)
        {
            string[] strArray = new string[] { "@customerid", "@customerxzh", "@shxmoney", "@shxren", "@shxdate", "@bankshxm", "@shxbank", "@bankshxdate", "@reshxtime" };
            string[] strArray2 = new string[] { customerid.ToString(), customerxzh.ToString(), shxmoney.ToString(CultureInfo.InvariantCulture), shxren.ToString(), shxdate.ToString(), bankshxm.ToString(CultureInfo.InvariantCulture), shxbank.ToString(), bankshxdate.ToString(), reshxtime.ToString() };
            string str = "insert into tb_customershxlist(customerid,customerxzh,shxmoney,shxren,shxdate,bankshxm,shxbank,bankshxdate,reshxtime) values('@customerid','@customerxzh',@shxmoney,'@shxren','@shxdate',@bankshxm,'@shxbank','@bankshxdate','@reshxtime')";
            // The placeholder names here share no prefixes, so replacing them one after another in
            // array order fills each slot once.
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Deletes one row by its numeric id. The id is an int whose text is only digits and an
        /// optional minus sign, so it is spliced bare with no quote doubling.
        /// </summary>
        public static int customershxlist_delete(int id)
        {
            string[] strArray = new string[] { "@id" };
            string[] strArray2 = new string[] { id.ToString() };
            string str = "delete from tb_customershxlist where id=@id";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Deletes every tb_customershxlist row belonging to the customer, whereas
        /// customershxlist_delete targets a single id.
        /// </summary>
        public static int customershxlist_delete_bycsid(string customerid)
        {
            string[] strArray = new string[] { "@customerid" };
            string[] strArray2 = new string[] { customerid.ToString() };
            string str = "delete from tb_customershxlist where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Adds one sharing row that links a customer to a systemrole and a sharename. No lookup is
        /// made first, so repeated calls each issue their own insert.
        /// </summary>
        public static int customShareMan_add(string customerid, string systemrole, string sharename)
        {
            string[] strArray = new string[] { "@customerid", "@systemrole", "@sharename" };
            string[] strArray2 = new string[] { customerid.ToString(), systemrole.ToString(), sharename.ToString() };
            string str = "insert into tb_customerShareMan(customerid,systemrole,sharename) values('@customerid', '@systemrole', '@sharename')";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Clears every tb_customerShareMan row for the customer.
        /// </summary>
        public static int customeShareMan_delete_bycsid(string customerid)
        {
            string[] strArray = new string[] { "@customerid" };
            string[] strArray2 = new string[] { customerid.ToString() };
            string str = "delete from tb_customerShareMan where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Returns a reader over all tb_customerShareMan columns for the customer, handed back
        /// exactly as ExcuteReader produced it.
        /// </summary>
        public static SqlDataReader customeShareMan_select_bycsid(string customerid)
        {
            string[] strArray = new string[] { "@customerid" };
            string[] strArray2 = new string[] { customerid.ToString() };
            string str = "select * from tb_customerShareMan where customerid='@customerid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Reads tb_customerShareMan2 instead, and a row comes back only when both customerid and
        /// htid match.
        /// </summary>
        public static SqlDataReader customeShareMan_select_bycsid2(string customerid, string htid)
        {
            string[] strArray = new string[] { "@customerid", "@htid" };
            string[] strArray2 = new string[] { customerid.ToString(), htid.ToString() };
            string str = "select * from tb_customerShareMan2 where customerid='@customerid' and htid = '@htid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Reads the tb_userinfo rows for one userid; the trailing space in the template does not
        /// change the query.
        /// </summary>
        public static SqlDataReader UserInfo_menselect_all(string userid)
        {
            string[] strArray = new string[] { "@userid" };
            string[] strArray2 = new string[] { userid.ToString() };
            string str = "select * from tb_userinfo where userid='@userid' ";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Reads every tb_userinfo row. Both arrays are empty, so the loop body never runs and the
        /// SQL goes out unchanged.
        /// </summary>
        public static SqlDataReader UserInfo_select()
        {
            string[] strArray = new string[0];
            string[] strArray2 = new string[0];
            string str = "select * from tb_userinfo";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Inserts one tb_bxcom row from 16 quoted text fields. Like customer_add, it goes through
        /// IndertData rather than ExcuteSuccess.
        /// </summary>
        public static int bxcom_add(string bxcomid, string bxcomname, string comjianjie, string bxtype, string linkmen, string linkmov, string linktel, string qq, string email, string fax, string address, string remark, string jbren, string jbtime, string jbcom, string jbbumen)
        {
            string[] strArray = new string[] { "@bxcomid", "@bxcomname", "@comjianjie", "@bxtype", "@linkmen", "@linkmov", "@linktel", "@qq", "@email", "@fax", "@address", "@remark", "@jbren", "@jbtime", "@jbcom", "@jbbumen" };
            string[] strArray2 = new string[] { bxcomid.ToString(), bxcomname.ToString(), comjianjie.ToString(), bxtype.ToString(), linkmen.ToString(), linkmov.ToString(), linktel.ToString(), qq.ToString(), email.ToString(), fax.ToString(), address.ToString(), remark.ToString(), jbren.ToString(), jbtime.ToString(), jbcom.ToString(), jbbumen.ToString() };
            string str = "insert into tb_bxcom(bxcomid,bxcomname,comjianjie,bxtype,linkmen,linkmov,linktel,qq,email,fax,address,remark,jbren,jbtime,jbcom,jbbumen) values('@bxcomid','@bxcomname','@comjianjie','@bxtype','@linkmen','@linkmov','@linktel','@qq','@email','@fax','@address','@remark','@jbren','@jbtime','@jbcom','@jbbumen')";
            // The names share no prefixes (for example, @linkmen, @linkmov and @linktel differ
            // after @link), so replacing them in array order hits each slot exactly once.
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.IndertData(str);
        }

        /// <summary>
        /// Deletes by matching bxcomid against the parameter called id, with the value quoted as
        /// text.
        /// </summary>
        public static int bxcom_delete(string id)
        {
            string[] strArray = new string[] { "@id" };
            string[] strArray2 = new string[] { id.ToString() };
            string str = "delete from tb_bxcom where bxcomid='@id'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Returns every tb_bxcom column for the company whose bxcomid matches.
        /// </summary>
        public static SqlDataReader bxcom_select_bycomid(string bxcomid)
        {
            string[] strArray = new string[] { "@bxcomid" };
            string[] strArray2 = new string[] { bxcomid.ToString() };
            string str = "select * from tb_bxcom where bxcomid='@bxcomid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Lists each distinct bxcomname once; for example, names A, A and B yield A and B. The
        /// method takes no arguments, so the loop never runs.
        /// </summary>
        public static SqlDataReader bxcom_select_bycomname()
        {
            string[] strArray = new string[0];
            string[] strArray2 = new string[0];
            string str = "select distinct bxcomname from tb_bxcom";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Builds the same query on bxcomid as bxcom_select_bycomid; the two methods differ only in
        /// their placeholder name.
        /// </summary>
        public static SqlDataReader bxcom_select_byid(string id)
        {
            string[] strArray = new string[] { "@id" };
            string[] strArray2 = new string[] { id.ToString() };
            string str = "select * from tb_bxcom where bxcomid='@id'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Matches on the exact bxcomname text, so several rows sharing that name all come back.
        /// </summary>
        public static SqlDataReader bxcom_select_byname(string bxcomname)
        {
            string[] strArray = new string[] { "@bxcomname" };
            string[] strArray2 = new string[] { bxcomname.ToString() };
            string str = "select * from tb_bxcom where bxcomname='@bxcomname'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Rewrites every tb_bxcom column except bxcomid for the row whose bxcomid matches; the key
        /// itself appears only in the WHERE clause.
        /// </summary>
        public static int bxcom_update(string bxcomid, string bxcomname, string comjianjie, string bxtype, string linkmen, string linkmov, string linktel, string qq, string email, string fax, string address, string remark, string jbren, string jbtime, string jbcom, string jbbumen)
        {
            string[] strArray = new string[] { "@bxcomid", "@bxcomname", "@comjianjie", "@bxtype", "@linkmen", "@linkmov", "@linktel", "@qq", "@email", "@fax", "@address", "@remark", "@jbren", "@jbtime", "@jbcom", "@jbbumen" };
            string[] strArray2 = new string[] { bxcomid.ToString(), bxcomname.ToString(), comjianjie.ToString(), bxtype.ToString(), linkmen.ToString(), linkmov.ToString(), linktel.ToString(), qq.ToString(), email.ToString(), fax.ToString(), address.ToString(), remark.ToString(), jbren.ToString(), jbtime.ToString(), jbcom.ToString(), jbbumen.ToString() };
            string str = "update tb_bxcom set bxcomname='@bxcomname',comjianjie='@comjianjie',bxtype='@bxtype',linkmen='@linkmen',linkmov='@linkmov',linktel='@linktel',qq='@qq',email='@email',fax='@fax',address='@address',remark='@remark',jbren='@jbren',jbtime='@jbtime',jbcom='@jbcom',jbbumen='@jbbumen' where bxcomid = '@bxcomid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Inserts one tb_yewushouli row that stores jstaskid, taskid, workflowname, takeperson and
        /// taketime as given.
        /// </summary>
        public static int tb_yewushouli_add(string jstaskid, string taskid, string workflowname, string takeperson, string taketime)
        {
            string[] strArray = new string[] { "@jstaskid", "@taskid", "@workflowname", "@takeperson", "@taketime" };
            string[] strArray2 = new string[] { jstaskid.ToString(), taskid.ToString(), workflowname.ToString(), takeperson.ToString(), taketime.ToString() };
            string str = "insert into tb_yewushouli(jstaskid,taskid,workflowname,takeperson,taketime) values('@jstaskid', '@taskid', '@workflowname','@takeperson','@taketime')";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Finds the tb_yewushouli rows for one taskid within one workflowname.
        /// tb_yewushouli_update uses the same pair to locate its rows.
        /// </summary>
        public static SqlDataReader tb_yewushouli_select(string taskid, string workflowname)
        {
            string[] strArray = new string[] { "@taskid", "@workflowname" };
            string[] strArray2 = new string[] { taskid.ToString(), workflowname.ToString() };
            string str = "select * from tb_yewushouli where taskid='@taskid' and workflowname = '@workflowname'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(str);
        }

        /// <summary>
        /// Sets takeperson and taketime to empty strings for the matching taskid and workflowname
        /// pair, leaving the row itself in place.
        /// </summary>
        public static int tb_yewushouli_update(string taskid, string workflowname, string username, string jbtime)
        {
            string[] strArray = new string[] { "@taskid", "@workflowname" };
            string[] strArray2 = new string[] { taskid.ToString(), workflowname.ToString() };
            string str = "update tb_yewushouli set takeperson = '',taketime = '' where taskid='@taskid' and workflowname = '@workflowname'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Inserts one tb_xmfilelist row under bsid, including isqf, cormmen and cormtime exactly
        /// as given. xmfilelist_qianfa can later overwrite those three fields.
        /// </summary>
        public static int xmfilelist_add(string bsid, string fileid, string filekind, string filename, string author, string creatime, string version, string remark, string isqf, string cormmen, string cormtime)
        {
            string[] strArray = new string[] { "@bsid", "@fileid", "@filekind", "@filename", "@author", "@creatime", "@version", "@remark", "@isqf", "@cormmen", "@cormtime" };
            string[] strArray2 = new string[] { bsid.ToString(), fileid.ToString(), filekind.ToString(), filename.ToString(), author.ToString(), creatime.ToString(), version.ToString(), remark.ToString(), isqf.ToString(), cormmen.ToString(), cormtime.ToString() };
            string str = "insert into tb_xmfilelist(bsid,fileid,filekind,filename,author,creatime,version,remark,isqf,cormmen,cormtime) values('@bsid', '@fileid', '@filekind', '@filename', '@author', '@creatime', '@version', '@remark', '@isqf', '@cormmen', '@cormtime')";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Updates only isqf, cormmen and cormtime for the row with the given fileid, leaving the
        /// descriptive fields as they were.
        /// </summary>
        public static int xmfilelist_qianfa(string fileid, string cormtime, string cormmen, string isqf)
        {
            string[] strArray = new string[] { "@fileid", "@cormtime", "@cormmen", "@isqf" };
            string[] strArray2 = new string[] { fileid.ToString(), cormtime.ToString(), cormmen.ToString(), isqf.ToString() };
            string str = "update tb_xmfilelist set cormtime = '@cormtime',cormmen = '@cormmen',isqf = '@isqf' where fileid = '@fileid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }

        /// <summary>
        /// Updates the descriptive columns of the row matched by fileid, but leaves bsid, isqf,
        /// cormmen and cormtime unchanged. The two update methods therefore never write each
        /// other's fields.
        /// </summary>
        public static int xmfilelist_update(string fileid, string filekind, string filename, string author, string creatime, string version, string remark)
        {
            string[] strArray = new string[] { "@fileid", "@filekind", "@filename", "@author", "@creatime", "@version", "@remark" };
            string[] strArray2 = new string[] { fileid.ToString(), filekind.ToString(), filename.ToString(), author.ToString(), creatime.ToString(), version.ToString(), remark.ToString() };
            string str = "update tb_xmfilelist set filekind = '@filekind',filename = '@filename',author = '@author',creatime = '@creatime',version = '@version',remark = '@remark' where fileid = '@fileid'";
            for (int i = 0; i < strArray2.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(str);
        }
    }
}
