/*
 * Provides static data-access helpers on DbManageSql for customer records, customer contact logs,
 * follow-up reminders and their preset types, loan registration lists, bank accounts with their
 * statistics rows, and commission settings. Every method builds one SQL text by replacing @-named
 * placeholders with its argument values through string replacement, doubling single quotes in most
 * of them, and then passes the text to a new DbObjectSql instance. Queries return the
 * SqlDataReader from ExcuteReader. Inserts go through IndertData or ExcuteSuccess, and updates and
 * deletes go through ExcuteSuccess, each returning that call's int. The methods share no state,
 * and only deleteAccount_number issues two statements, the second depending on the first one's
 * result.
 */
using System;
using System.Windows.Forms;

using DataAccess;
using System.Data.SqlClient;
using System.Globalization;
using CommFunctions;

namespace DataUsing
{
    public partial class DbManageSql
    {
        #region 客户档案——————有关客户的增删改查
        /// <summary>
        /// 根据姓名和手机查询
        /// </summary>
        /// <param name="customername"></param>
        /// <param name="mobytel"></param>
        /// <returns></returns>
        public static SqlDataReader customer_select_byname_mtel(string customername, string mobytel)
        {
            // The two arrays are parallel: the placeholder at index i in strParamName is replaced
            // by the value at index i in strParamContent, so both arrays must keep the same length
            // and order whenever a parameter is added.
            string[] strParamName = new string[] { "@customername", "@mobytel" };
            // Calling ToString on a string argument returns the same text, but it throws
            // NullReferenceException for a null argument, so callers must pass non-null values;
            // empty strings simply produce an empty literal such as ''.
            string[] strParamContent = new string[] { customername.ToString(), mobytel.ToString() };
            // The placeholders sit inside single quotes, so each substituted value becomes a SQL
            // string literal; a row comes back only when both the name and the mobile number match
            // exactly.
            string Sql = "select * from tb_customer where customername='@customername' and mobytel='@mobytel'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                // Each pass replaces every occurrence of one placeholder and doubles any single
                // quote in its value, so a value ab'c lands in the text as 'ab''c', which SQL
                // Server reads back as ab'c.
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            // A fresh DbObjectSql is created for this one call, and the reader it returns is
            // handed straight back; nothing in this method reads from it or closes it.
            DbObjectSql ObjcustomerSql = new DbObjectSql();
            return ObjcustomerSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 按姓名查询客户档案
        /// </summary>
        /// <param name="customername"></param>
        /// <returns></returns>
        public static SqlDataReader customer_select_byname(string customername)
        {
            string[] strParamName = new string[] { "@customername" };
            string[] strParamContent = new string[] { customername.ToString() };
            // Only customername is matched, so every customer sharing that exact name is returned
            // as a separate row.
            string Sql = "select * from tb_customer where customername='@customername' ";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjcustomerSql = new DbObjectSql();
            return ObjcustomerSql.ExcuteReader(Sql);
        }
         /// <summary>
        /// 按手机查询客户档案
        /// </summary>
        /// <param name="mobytel"></param>
        /// <returns></returns>
        public static SqlDataReader customer_select_bymobytel(string mobytel)
        {
            string[] strParamName = new string[] { "@mobytel" };
            string[] strParamContent = new string[] { mobytel.ToString() };
            // Only mobytel is matched, so customers recorded with the same mobile number all come
            // back.
            string Sql = "select * from tb_customer where mobytel='@mobytel'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjcustomerSql = new DbObjectSql();
            return ObjcustomerSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 按身份证号码查询客户档案
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static SqlDataReader customer_select_bymobytelandnumber(string number)
        {
            // Only the cardid column is filtered here; no mobile number takes part, whatever the
            // method name suggests.
            string[] strParamName = new string[] { "@number" };
            string[] strParamContent = new string[] { number.ToString() };
            string Sql = "select * from tb_customer where cardid='@number'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjcustomerSql = new DbObjectSql();
            return ObjcustomerSql.ExcuteReader(Sql);
        }
         /// <summary>
        /// 按客户编号查询客户信息
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public static SqlDataReader customer_select_bycustomerid(string customerid)
        {
            string[] strParamName = new string[] { "@customerid" };
            string[] strParamContent = new string[] { customerid.ToString() };
            // customerid is compared as a quoted string, so the value must match the stored text
            // exactly, including any leading zeros.
            string Sql = "select * from tb_customer where customerid='@customerid'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjcustomerSql = new DbObjectSql();
            return ObjcustomerSql.ExcuteReader(Sql);
        }

        #endregion


        #region 客户联系情况——————
        /// <summary>
        /// 增客户联系情况——————
        /// </summary>
        public static int customerlink_add(string customerid, int xh, string bftime, string bfway, string bfplace, string bfren, string bfrentell, string bfcontent, string bfresult, string hezuo, string fj, string fjname, string addmen, string jbbumen, string jbcom, string addtime, int quxianid)
        {
            // The placeholders "@2bfrentell" and "@2fjname" differ from their column names because
            // Replace matches prefixes. If the placeholder were "@bfrentell", the earlier "@bfren"
            // pass would rewrite its first six characters, so a visitor value x would leave
            // "xtell" in the text. "@fj" would damage "@fjname" in the same way.
            string[] strParamName = new string[] { "@customerid", "@xh", "@bftime", "@bfway", "@bfplace", "@bfren", "@2bfrentell", "@bfcontent", "@bfresult", "@hezuo", "@fj", "@2fjname", "@addmen", "@jbbumen", "@jbcom", "@addtime", "@quxianid" };
            // xh and quxianid are ints, so their text holds only digits and an optional minus
            // sign. The quote doubling in the loop leaves them unchanged.
            string[] strParamContent = new string[] { customerid.ToString(), xh.ToString(), bftime.ToString(), bfway.ToString(), bfplace.ToString(), bfren.ToString(), bfrentell.ToString(), bfcontent.ToString(), bfresult.ToString(), hezuo.ToString(), fj.ToString(), fjname.ToString(), addmen.ToString(), jbbumen.ToString(), jbcom.ToString(), addtime.ToString(), quxianid.ToString() };
            // Only @xh and @quxianid are left unquoted, so they go in as numeric literals. Every
            // other value, including bftime and addtime, is written as a quoted string.
            string Sql = "insert into tb_customerlink(customerid,xh,bftime,bfway,bfplace,bfren,bfrentell,bfcontent,bfresult,hezuo,fj,fjname,addmen,jbbumen,jbcom,addtime,quxianid) values('@customerid',@xh,'@bftime','@bfway','@bfplace','@bfren','@2bfrentell','@bfcontent','@bfresult','@hezuo','@fj','@2fjname','@addmen','@jbbumen','@jbcom','@addtime',@quxianid)";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            // Returns the int produced by IndertData for this insert.
            return PrimaryXYSql.IndertData(Sql);
        }
        /// <summary>
        /// 修改客户联系情况——————
        /// </summary>
        public static int customerlink_update(int id, string bftime, string bfway, string bfplace, string bfren, string bfrentell, string bfcontent, string bfresult, string hezuo, string fjname, string addmen, string jbbumen, string jbcom, string addtime,int quxianid)
        {
            // "@2bfrentell" again keeps the phone placeholder from being partly consumed by the
            // earlier "@bfren" pass. "@fjname" needs no prefix here because this list holds no
            // "@fj" entry.
            string[] strParamName = new string[] { "@id", "@bftime", "@bfway", "@bfplace", "@bfren", "@2bfrentell", "@bfcontent", "@bfresult", "@hezuo", "@fjname", "@addmen", "@jbbumen", "@jbcom", "@addtime", "@quxianid" };
            string[] strParamContent = new string[] { id.ToString(), bftime.ToString(), bfway.ToString(), bfplace.ToString(), bfren.ToString(), bfrentell.ToString(), bfcontent.ToString(), bfresult.ToString(), hezuo.ToString(), fjname.ToString(), addmen.ToString(), jbbumen.ToString(), jbcom.ToString(), addtime.ToString(), quxianid.ToString() };
            // Only the row with the matching id changes. customerid, xh and fj are not in the set
            // list, so those columns of an existing contact record are not changed by this update.
            string Sql = "update tb_customerlink set bftime='@bftime',bfway='@bfway',bfplace='@bfplace',bfren='@bfren',bfrentell='@2bfrentell',bfcontent='@bfcontent',bfresult='@bfresult',hezuo='@hezuo',fjname='@fjname',addmen='@addmen',jbbumen='@jbbumen',jbcom='@jbcom',addtime='@addtime',quxianid=@quxianid where id=@id";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            // Returns the int from ExcuteSuccess for the update.
            return PrimaryXYSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 删客户联系情况
        /// </summary>
        public static int customerlink_delete(int id)
        {
            string[] strParamName = new string[] { "@id" };
            string[] strParamContent = new string[] { id.ToString() };
            // id is written unquoted as a numeric literal.
            string Sql = "delete from tb_customerlink where id=@id";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
               // The value comes from int.ToString, which holds no quotes, so no doubling is
               // applied in this loop.
               Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 根据ID查询记录数据
        /// </summary>
        public static SqlDataReader customerlink_select_byid(int id)
        {
            string[] strParamName = new string[] { "@id" };
            string[] strParamContent = new string[] { id.ToString() };
            // The join is written in the where clause, so a contact row whose customerid has no
            // tb_customer row is not returned. When the row is found, customername is added to all
            // of the contact's columns.
            string Sql = "select tb_customerlink.*,customername from tb_customerlink,tb_customer where tb_customerlink.customerid=tb_customer.customerid and tb_customerlink.id=@id";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 查询某客户的跟井记录的序号
        /// </summary>
        public static SqlDataReader customerlink_xh_select_bycustomerid(string customerid)
        {
            string[] strParamName = new string[] { "@customerid"};
            string[] strParamContent = new string[] { customerid.ToString()};
            // Because the aggregate has no group by, exactly one row comes back. It holds the
            // customer's highest xh, or 0 when the customer has no contact rows yet, since max
            // over no rows yields NULL and isnull turns that into 0.
            string Sql = "select isnull(max(xh),0) as xh from tb_customerlink where customerid='@customerid'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        #endregion

        #region 跟进提醒——————
        /// <summary>
        /// 查询某客户某跟进动态的提醒记录
        /// </summary>
        public static SqlDataReader customerlink_clind_select(string customerid,int bfnum)
        {
            string[] strParamName = new string[] { "@customerid", "@bfnum" };
            string[] strParamContent = new string[] { customerid.ToString(), bfnum.ToString() };
            // bfnum is an int here and is written unquoted, while customerlinkcline_add takes
            // bfnum as a string and writes it quoted.
            string Sql = "select * from tb_customerlinkcline where customerid='@customerid' and bfnum=@bfnum";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 增跟进提醒——————
        /// </summary>
        public static int customerlinkcline_add(string customerid, string bfnum, string bftime, int days, string linktype, string ispub, string remark)
        {
            string[] strParamName = new string[] { "@customerid", "@bfnum", "@bftime", "@days", "@linktype", "@ispub", "@remark" };
            string[] strParamContent = new string[] { customerid.ToString(), bfnum.ToString(), bftime.ToString(), days.ToString(), linktype.ToString(), ispub.ToString(), remark.ToString()};
            // days is the only unquoted value; all other columns, including bfnum and bftime, are
            // written as quoted strings.
            string Sql = "insert into tb_customerlinkcline(customerid,bfnum,bftime,days,linktype,ispub,remark) values('@customerid','@bfnum','@bftime',@days,'@linktype','@ispub','@remark')";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            // Returns the int produced by IndertData for the reminder insert.
            return PrimaryXYSql.IndertData(Sql);
        }
        /// <summary>
        /// 修改跟进提醒——————
        /// </summary>
        public static int customerlinkcline_update(int quxianid, string bftime, int days, string linktype, string ispub, string remark)
        {
            string[] strParamName = new string[] { "@quxianid", "@bftime", "@days", "@linktype", "@ispub", "@remark" };
            string[] strParamContent = new string[] { quxianid.ToString(), bftime.ToString(), days.ToString(), linktype.ToString(), ispub.ToString(), remark.ToString() };
            // The row is chosen by quxianid rather than by an id column. customerid and bfnum are
            // not in the set list, so a reminder stays attached to the same customer and follow-up
            // number.
            string Sql = "update tb_customerlinkcline set bftime='@bftime',days=@days,linktype='@linktype',ispub='@ispub',remark='@remark' where quxianid=@quxianid";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 删跟进提醒
        /// </summary>
        public static int customerlinkcline_delete(int quxianid)
        {
            string[] strParamName = new string[] { "@quxianid" };
            string[] strParamContent = new string[] { quxianid.ToString() };
            // quxianid is unquoted, so every reminder row holding that number is removed.
            string Sql = "delete from tb_customerlinkcline where quxianid=@quxianid";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
               // No quote doubling is applied because the int text contains no quotes.
               Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 根据quxianid查询提醒记录数据
        /// </summary>
        public static SqlDataReader customerlinkcline_select_byquxianid(int quxianid)
        {
            string[] strParamName = new string[] { "@quxianid" };
            string[] strParamContent = new string[] { quxianid.ToString() };
            // The left join keeps reminder rows whose customerid has no customer, with basicdate
            // left null. distinct collapses any identical result rows the join repeats.
            string Sql = "select distinct tb_customerlinkcline.*,basicdate from tb_customerlinkcline left join tb_customer on tb_customerlinkcline.customerid=tb_customer.customerid where quxianid=@quxianid";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// Returns every reminder row stored for one customer id, across all follow-up numbers, as
        /// a reader.
        /// </summary>
        public static SqlDataReader customerlinkcline_select_bycustomerid(string customerid)
        {
            string[] strParamName = new string[] { "@customerid" };
            string[] strParamContent = new string[] { customerid.ToString() };
            string Sql = "select * from tb_customerlinkcline where customerid='@customerid'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 提醒设置——
        /// </summary>
        public static int customerlinkclineset_add(string bfnum,  int days, string linktype, string ispub, string remark)
        {
            string[] strParamName = new string[] { "@bfnum", "@days", "@linktype", "@ispub", "@remark" };
            string[] strParamContent = new string[] { bfnum.ToString(), days.ToString(), linktype.ToString(), ispub.ToString(), remark.ToString() };
            // The preset table has no customerid column; each row records a follow-up number with
            // its days, type, publicity flag and remark. days is the only unquoted value.
            string Sql = "insert into tb_customerlinkclineset(bfnum,days,linktype,ispub,remark) values('@bfnum',@days,'@linktype','@ispub','@remark')";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.IndertData(Sql);
        }
        /// <summary>
        /// 提醒设置修改——
        /// </summary>
        public static int customerlinkclineset_update(int id, int days, string linktype, string ispub, string remark)
        {
            string[] strParamName = new string[] { "@id", "@days", "@linktype", "@ispub", "@remark" };
            string[] strParamContent = new string[] { id.ToString(), days.ToString(), linktype.ToString(), ispub.ToString(), remark.ToString() };
            // bfnum is not in the set list, so a preset keeps its follow-up number and only days,
            // linktype, ispub and remark change.
            string Sql = "update tb_customerlinkclineset set days=@days,linktype='@linktype',ispub='@ispub',remark='@remark' where id=@id";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 提醒设置删除
        /// </summary>
        public static int customerlinkclineset_delete(int id)
        {
            string[] strParamName = new string[] { "@id" };
            string[] strParamContent = new string[] { id.ToString() };
            // Deletes the preset row by its numeric id.
            string Sql = "delete from tb_customerlinkclineset where id=@id";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 根据id查询提醒记录数据
        /// </summary>
        public static SqlDataReader customerlinkclineset_select_byid(int id)
        {
            string[] strParamName = new string[] { "@id" };
            string[] strParamContent = new string[] { id.ToString() };
            // Returns the preset row with that id; the id goes in unquoted and without quote
            // doubling.
            string Sql = "select * from tb_customerlinkclineset where id=@id";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 根据跟进动态，查询类型
        /// </summary>
        public static SqlDataReader customerlinkclineset_select_bybfnum(string bfnum)
        {
            string[] strParamName = new string[] {"@bfnum" };
            string[] strParamContent = new string[] { bfnum.ToString() };
            // bfnum is quoted here, matching how customerlinkclineset_add writes it.
            string Sql = "select * from tb_customerlinkclineset where bfnum='@bfnum'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
         /// <summary>
        /// 显示所有跟进类型
        /// </summary>
        public static SqlDataReader customerlinkclineset_select_dr()
        {
            // Both arrays are empty, so the loop body never runs and the text is sent unchanged.
            string[] strParamName = new string[] { };
            string[] strParamContent = new string[] { };
            // Returns every preset row with no filter or ordering.
            string Sql = "select * from tb_customerlinkclineset";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql PrimaryXYSql = new DbObjectSql();
            return PrimaryXYSql.ExcuteReader(Sql);
        }
        #endregion

        #region 公共方法 
        /// <summary>
        /// 删除贷款登记录中没有的记录
        /// </summary>
        /// <param name="borrwomaihtid"></param>
        /// <returns></returns>
        public static int tb_borrowkaihucjrlist_delete(string borrwomaihtid)
        {
            // The placeholder spelling only has to match between this array and the SQL text; the
            // column it fills is borrowmainhtid.
            string[] strParamName = new string[] { "@borrwomaihtid" };
            string[] strParamContent = new string[] { borrwomaihtid.ToString() };
            // Removes every registration row for the given contract id, however many there are.
            string Sql = "delete from tb_borrowkaihucjrlist where borrowmainhtid='@borrwomaihtid'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 添加信息到贷款登记表
        /// </summary>
        /// <returns></returns>
        public static int tb_borrowkaihucjrlist_add(string borrowmainhtid, string customerid, string customername, double djmoney, string xingzhi, string bankname, string bankhuzhuxm, string bankaccount, string csmanager, string dktype)
        {
            // Ten placeholders line up with ten values; djmoney is the only non-string argument.
            string[] strParamName = new string[] { "@borrowmainhtid", "@customerid", "@customername", "@djmoney", "@xingzhi", "@bankname", "@bankhuzhuxm", "@bankaccount", "@csmanager", "@dktype" };
            string[] strParamContent = new string[] { borrowmainhtid.ToString(), customerid.ToString(), customername.ToString(), djmoney.ToString(CultureInfo.InvariantCulture), xingzhi.ToString(), bankname.ToString(), bankhuzhuxm.ToString(), bankaccount.ToString(), csmanager.ToString(), dktype.ToString() };
            // djmoney is written unquoted as a number, using double.ToString in the invariant
            // culture.
            string Sql = "insert into tb_borrowkaihucjrlist(borrowmainhtid,customerid,customername,djmoney,xingzhi,bankname,bankhuzhuxm,bankaccount,csmanager,dktype) values('@borrowmainhtid','@customerid','@customername',@djmoney,'@xingzhi','@bankname','@bankhuzhuxm','@bankaccount','@csmanager','@dktype')";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            // This insert returns the int from ExcuteSuccess rather than from IndertData.
            return ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 查询贷款登记表的信息
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static SqlDataReader tb_borrowkaihucjrlist_select(string htid)
        {
            string[] strParamName = new string[] { "@htid" };
            string[] strParamContent = new string[] { htid.ToString() };
            // Returns all registration rows for one contract id.
            string Sql = "select * from tb_borrowkaihucjrlist where borrowmainhtid='@htid'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        #endregion

        #region 银行账户
        /// <summary>
        /// 添加银行账户信息
        /// </summary>
        /// <param name="number">账户编号</param>
        /// <param name="name">账户名</param>
        /// <param name="bank">银行</param>
        /// <param name="bankID">银行账户</param>
        /// <param name="bankaddress">开户行</param>
        /// <param name="price">期初金额</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public static int account_add(string number, string name, string bank, string bankID, string bankaddress, double price, string remark)
        {
            // Replace is case-sensitive, so "@ID" matches only the uppercase placeholder in the
            // text. "@address" and "@ID" are shorter than their argument names; they only need to
            // match the SQL text.
            string[] strParamName = new string[] { "@number", "@name", "@bank", "@ID", "@address", "@price", "@remark" };
            string[] strParamContent = new string[] { number.ToString(), name.ToString(), bank.ToString(), bankID.ToString(), bankaddress.ToString(), price.ToString(CultureInfo.InvariantCulture), remark.ToString() };
            // The insert has no column list, so the seven values must follow the table's own
            // column order exactly. price is the only unquoted value.
            string Sql = "insert into tb_accountbank values('@number','@name','@bank','@ID','@address',@price,'@remark')";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                // price is formatted in the invariant culture, so 1500.75 always becomes 1500.75
                // in the text. A culture that writes 1500,75 would otherwise add an extra value to
                // the list.
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 根据账户编号查询账户数据
        /// </summary>
        public static SqlDataReader selectAccount_number(string number)
        {
            string[] strParamName = new string[] { "@number" };
            string[] strParamContent = new string[] { number.ToString() };
            // Returns the account row or rows whose number matches the quoted value.
            string Sql = "select * from tb_accountbank where number = '@number'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 查询银行账户所有银行名称
        /// </summary>
        public static SqlDataReader selectAccountbankname_number()
        {
            // strParamName holds one entry but strParamContent is empty. The loop is bounded by
            // the content length, so it runs zero times.
            string[] strParamName = new string[] { "@number" };
            string[] strParamContent = new string[] {};
            // Returns only the accountbank column, one row per account, so a bank name shared by
            // several accounts appears more than once.
            string Sql = "select accountbank from tb_accountbank";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i]);
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// Returns the branch address of every account recorded under the given bank name.
        /// </summary>
        public static SqlDataReader select_bankaddress_number(string bankname)
        {
            string[] strParamName = new string[] { "@bankname" };
            string[] strParamContent = new string[] { bankname.ToString() };
            string Sql = "select accountbankAddress from tb_accountbank where accountbank = '@bankname'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// Returns the branch address for accounts matching both the account ID and the bank name.
        /// Any row returned shows that this ID is already recorded under that bank.
        /// </summary>
        public static SqlDataReader select_Name_number(string id,string bankname)
        {
            string[] strParamName = new string[] { "@id", "@bankname" };
            string[] strParamContent = new string[] { id.ToString(),bankname.ToString() };
            string Sql = "select accountbankAddress from tb_accountbank where accountbankID = '@id' and accountbank = '@bankname'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// Runs the same lookup as select_Name_number but never returns a row whose accountbankID
        /// equals oldid. When id equals oldid the two conditions contradict, so nothing comes back.
        /// </summary>
        public static SqlDataReader select_Name_number2(string id,string oldid,string bankname)
        {
            // "@id" is replaced first, and it is not a prefix of "@oldid", so that placeholder
            // survives intact for its own pass.
            string[] strParamName = new string[] { "@id", "@oldid","@bankname" };
            string[] strParamContent = new string[] { id.ToString(), oldid.ToString(), bankname.ToString() };
            string Sql = "select accountbankAddress from tb_accountbank where accountbankID = '@id' and accountbankID != '@oldid' and accountbank = '@bankname'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 根据账户编号删除账户数据
        /// </summary>
        public static int deleteAccount_number(string number)
        {
            string[] strParamName = new string[] { "@number" };
            string[] strParamContent = new string[] { number.ToString() };
            string Sql = "delete from tb_accountbank where number = '@number'";
            // The same account number also removes the account's statistics rows, which reference
            // it through the banknumber column.
            string Sql2 = "delete from tb_accounttongji where banknumber = '@number'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                // Both statements are filled in the same pass, so each receives the identical
                // quote-doubled value.
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
                Sql2 = Sql2.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            // The statistics delete runs only when the account delete returns a positive value,
            // and the two results are added. For example, 1 and 3 give 4; a first result of 0 is
            // returned as is and leaves the statistics untouched.
            int a = ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql);
            if(a>0)
                a += ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql2);
            return a;
        }
        /// <summary>
        /// 修改银行账户信息
        /// </summary>
        /// <param name="number">账户编号</param>
        /// <param name="name">账户名</param>
        /// <param name="bank">银行</param>
        /// <param name="bankID">银行账户</param>
        /// <param name="bankaddress">开户行</param>
        /// <param name="price">期初金额</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public static int updateAccount_number(string number, string name, string bank, string bankID, string bankaddress, double price, string remark)
        {
            string[] strParamName = new string[] { "@number", "@name", "@bank", "@ID", "@address", "@price", "@remark" };
            string[] strParamContent = new string[] { number.ToString(), name.ToString(), bank.ToString(), bankID.ToString(), bankaddress.ToString(), price.ToString(CultureInfo.InvariantCulture), remark.ToString() };
            // number serves only as the key in the where clause and is never changed.
            // accountinitialprice is written unquoted from the invariant-culture price.
            string Sql = "update tb_accountbank set accountname = '@name',accountbank = '@bank',accountbankID = '@ID',accountbankAddress = '@address',accountinitialprice = @price,remark = '@remark' " +
                " where number = '@number'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            // Returns the int from ExcuteSuccess for the account update.
            return ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql);
        }
        /// <summary>
        /// 根据账户编号获取相关账户统计数据
        /// </summary>
        public static SqlDataReader selectaccounttongji_number(string number)
        {
            string[] strParamName = new string[] { "@number" };
            string[] strParamContent = new string[] { number.ToString() };
            // Returns every statistics row linked to the account number through banknumber.
            string Sql = "select * from tb_accounttongji where banknumber = '@number'";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            return ObjtbborrowkaihucjrlistSql.ExcuteReader(Sql);
        }
        /// <summary>
        /// 添加账户统计数据
        /// </summary>
        public static int accounttongji_add(string number, string banknumber, string type, double price, DateTime time)
        {
            string[] strParamName = new string[] { "@number", "@banknumber", "@type", "@price", "@time" };
            // price uses the invariant culture, but time.ToString() uses the current thread
            // culture's default date format, so the date text written depends on that culture.
            string[] strParamContent = new string[] { number.ToString(), banknumber.ToString(), type.ToString(), price.ToString(CultureInfo.InvariantCulture), time.ToString() };
            // Only accountprice is unquoted; managetime is written as the quoted date text built
            // above.
            string Sql = "insert into tb_accounttongji(number,banknumber,accounttype,accountprice,managetime) values('@number','@banknumber','@type',@price,'@time')";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            // Returns the int from ExcuteSuccess for the statistics insert.
            return ObjtbborrowkaihucjrlistSql.ExcuteSuccess(Sql);
        }
        #endregion

        #region 业绩提成
        /// <summary>
        /// 添加业绩提成状态
        /// </summary>
        public static int bsticheng_add(string bstype, string bumen, string comname, string menrole, double bspencent, string bsbasic, string kkbasic, double kkpencent, string tqbasic, double tqpencent,string tcqixian)
        {
            // bspencent, kkpencent and tqpencent are doubles formatted in the invariant culture,
            // so a rate of 0.05 is always written as 0.05 with a dot.
            string[] strParamName = new string[] { "@bstype", "@bumen", "@comname", "@menrole", "@bspencent", "@bsbasic", "@kkbasic", "@kkpencent", "@tqbasic", "@tqpencent", "@tcqixian" };
            string[] strParamContent = new string[] { bstype.ToString(), bumen.ToString(), comname.ToString(), menrole.ToString(), bspencent.ToString(CultureInfo.InvariantCulture), bsbasic.ToString(), kkbasic.ToString(), kkpencent.ToString(CultureInfo.InvariantCulture), tqbasic.ToString(), tqpencent.ToString(CultureInfo.InvariantCulture), tcqixian.ToString() };
            // The three percentage columns are unquoted numeric literals; the basis fields,
            // tcqixian and the other text values are quoted.
            string Sql = "insert into tb_bsticheng(bstype,bumen,comname,menrole,bspencent,bsbasic,kkbasic,kkpencent,tqbasic,tqpencent,tcqixian) values('@bstype','@bumen','@comname','@menrole',@bspencent,'@bsbasic','@kkbasic',@kkpencent,'@tqbasic',@tqpencent,'@tcqixian')";
            for (int i = 0; i < strParamContent.Length; ++i)
            {
                // The quote doubling leaves the invariant-culture numbers unchanged, since they
                // contain no quotes.
                Sql = Sql.Replace(strParamName[i], strParamContent[i].Replace("'", "''"));
            }
            DbObjectSql ObjtbborrowkaihucjrlistSql = new DbObjectSql();
            // Returns the int produced by IndertData for the commission insert.
            return ObjtbborrowkaihucjrlistSql.IndertData(Sql);
        }
        #endregion
    }
}
