/*
 * Builds SQL text for lookup tables (tb_customerkind, tb_paidway, tb_bankname, tb_yongtu,
 * tb_bumenduty, tb_cstype), for user rows in tb_userinfo and for the role tables they join to,
 * then has DbObjectSql run it. Every method is static and, apart from the pass-through ones,
 * follows one pattern. Each value has its single quotes doubled and is substituted into a template
 * through parallel find and replace arrays in index order, and a new DbObjectSql instance executes
 * the result. Write methods return the int from ExcuteSuccess, list methods return a DataSet from
 * ExcuteDataSet, and lookups return a SqlDataReader from ExcuteReader. No state is kept between
 * calls; the last two methods rename the same old and new biaoshi values in user powers and in the
 * role tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataAccess;
using System.Windows.Forms;
namespace DataUsing
{
    public partial class DbManageSql
    {
        #region //测试程序专用代码，请勿更改
        /// <summary>
        /// Inserts one row into tb_test holding the given text. Doubling single quotes keeps the
        /// value inside the quoted literal, e.g. it's becomes it''s and the SQL reads
        /// values('it''s'). A null argument throws at ToString before any SQL is built.
        /// </summary>
        public static int test(string test)
        {
            // find and replace are parallel arrays: find[i] is swapped for replace[i], so both
            // must keep the same length and order when a placeholder is added.
            string[] find = new string[1] { "@test" };
            string[] replace = new string[1] { test.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_test(strtest) values('@test')";
            // Each pair is applied to the whole string with String.Replace, so every occurrence of
            // a placeholder is filled. Text inserted by an earlier pair is searched again by later
            // pairs, so a value must not itself contain a later placeholder.
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            // The int from ExcuteSuccess is passed back to the caller unchanged; nothing here
            // inspects it.
            return excute.ExcuteSuccess(strSQL);
        }
        #endregion

        #region //升级类，请勿更改
        /// <summary>
        /// Returns every row of tb_update. With empty find and replace arrays the loop runs zero
        /// times and the SQL is sent exactly as written.
        /// </summary>
        public static SqlDataReader update_select_dr()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            string strSQL = "select * from tb_update";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            // The caller gets an open SqlDataReader and has to close or dispose it after reading.
            // Each call builds its own DbObjectSql, so readers from separate calls do not share an
            // instance.
            return excute.ExcuteReader(strSQL);
        }
        #endregion
        //*****以上为测试代码

        //********************-------------------以下数据库操作-----------*****/
        public static DataSet SearchData(string strSQL)
        {
            // Runs caller-built SQL as given, with no quote doubling or placeholder step, so any
            // values inside strSQL must already be escaped by the caller.
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        //******下面查询合同模板所属类型的记录
        public static SqlDataReader htmobanmark_select_dr_bytb2(string htmark, string tb)
        {
            // Reader overload. tb must match the column exactly, while htmark only has to appear
            // somewhere in the htmark column.
            string[] find = new string[] { "@htmark", "@tb" };
            string[] replace = new string[] { htmark.ToString().Replace("'", "''"), tb.ToString().Replace("'", "''") };
            // LIKE '%@htmark%' is a contains test: htmark 'loan' matches 'car loan A'. Quote
            // doubling does not touch % or _, so those characters in htmark keep their LIKE
            // wildcard meaning. An empty htmark turns the pattern into '%%' and matches every row
            // for that tb.
            string strSQL = "select * from tb_htmobanmark where tb='@tb' and htmark like '%@htmark%'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //******此方法是显示选择的类型时，显示该类型种类
        public static DataSet htmobanmark_select_dr_bytb2(string tb)
        {
            // DataSet overload with the same name. It uses the same table and exact tb filter but
            // no htmark test, so it returns every row of that type. The parameter list alone picks
            // this overload over the reader one.
            string[] find = new string[] { "@tb" };
            string[] replace = new string[] { tb.ToString().Replace("'", "''") };
            string strSQL = "select * from tb_htmobanmark where tb='@tb'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        /// <summary>
        /// Reader counterpart of SearchData. The SQL text is executed unchanged.
        /// </summary>
        public static SqlDataReader SearchDataReader(string strSQL)
        {
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        /// <summary>
        /// Returns all tb_customerkind rows with their stored column names, unlike
        /// customerkind_select_ds, which renames them.
        /// </summary>
        public static SqlDataReader customerkind_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            string strSQL = "select * from tb_customerkind";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        public static DataSet customerkind_select_ds()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // The Chinese aliases become the DataSet's column names for display. order by id desc
            // lists the highest id first.
            string strSQL = "select id as 编号,customerkind as 客户类型,customeridpre as 客户编号前缀 from tb_customerkind order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        /// <summary>
        /// Adds a customer kind and its id prefix. id is not in the column list, so it is not set
        /// here. Both values are quote-doubled and placed inside quoted literals.
        /// </summary>
        public static int customerKind_add(string customerkind, string customeridpre)
        {
            string[] find = new string[] { "@customerkind", "@customeridpre" };
            string[] replace = new string[] { customerkind.ToString().Replace("'", "''"), customeridpre.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_customerkind(customerkind,customeridpre) values('@customerkind','@customeridpre')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Rewrites both text columns of one row chosen by id. If no row has that id, the update
        /// changes nothing.
        /// </summary>
        public static int customerKind_update(int id, string customerkind, string customeridpre)
        {
            string[] find = new string[] { "@id", "@customerkind", "@customeridpre" };
            // id is rendered with int.ToString and needs no quote doubling, because an int can
            // only produce digits and a minus sign.
            string[] replace = new string[] { id.ToString(), customerkind.ToString().Replace("'", "''"), customeridpre.ToString().Replace("'", "''") };
            // @id sits outside quotes because id is numeric. With id 5 the SQL ends in where id=5.
            string strSQL = "update tb_customerkind set customerkind='@customerkind',customeridpre='@customeridpre' where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes by numeric id. With id 12 the SQL becomes delete from tb_customerkind where
        /// id=12.
        /// </summary>
        public static int customerkind_delete(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "delete from tb_customerkind where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Looks up view_customer by its 客户编号 column. csid is compared as a quoted string, so it
        /// must equal the stored text exactly.
        /// </summary>
        public static SqlDataReader CustomerInfo_select_byId(string csid)
        {
            string[] find = new string[] { "@csid" };
            string[] replace = new string[] { csid.ToString().Replace("'", "''") };
            string strSQL = "select * from view_customer where 客户编号='@csid'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }

        /// <summary>
        /// Reader with the tb_customerkind row for this id. The result is empty when the id is
        /// absent.
        /// </summary>
        public static SqlDataReader customerkind_select_byid(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "select * from tb_customerkind where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        /// <summary>
        /// Exact-match lookup by kind name, for example to test whether a name already exists
        /// before customerKind_add. The match is whole-value, not a pattern.
        /// </summary>
        public static SqlDataReader customerkind_select_bycustomerkind(string customerkind)
        {
            string[] find = new string[] { "@customerkind" };
            string[] replace = new string[] { customerkind.ToString().Replace("'", "''") };
            string strSQL = "select * from tb_customerkind where customerkind='@customerkind'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }

        //支付方式介绍
        public static int paidway_add(string paidway)
        {
            // Adds one payment method to tb_paidway. The value is quote-doubled and placed inside
            // the quoted literal.
            string[] find = new string[] { "@paidway" };
            string[] replace = new string[] { paidway.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_paidway(paidway) values('@paidway')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static int paidway_update(int id, string paidway)
        {
            string[] find = new string[] { "@id", "@paidway" };
            string[] replace = new string[] { id.ToString(), paidway.ToString().Replace("'", "''") };
            // Only the paidway text changes. id selects the row and is inserted unquoted as
            // digits.
            string strSQL = "update tb_paidway set paidway='@paidway' where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes one tb_paidway row by numeric id. A missing id deletes nothing.
        /// </summary>
        public static int paidway_delete(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "delete from tb_paidway where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static DataSet paidway_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // DataSet with display aliases, highest id first.
            string strSQL = "select id as 编号,paidway as 支付方式 from tb_paidway order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        /// <summary>
        /// Reader over all tb_paidway rows with their stored column names and no ordering clause,
        /// so row order is not fixed by this SQL.
        /// </summary>
        public static SqlDataReader paidway_select_dr()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            string strSQL = "select * from tb_paidway ";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //*************银行名称
        public static int bankname_add(string bankname)
        {
            // Adds a bank name.
            string[] find = new string[] { "@bankname" };
            string[] replace = new string[] { bankname.ToString().Replace("'", "''") };
            // The insert has no column list, so the single value must line up with the table's one
            // writable column. A change to tb_bankname's columns changes what this statement
            // needs.
            string strSQL = "insert into tb_bankname values('@bankname')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes a bank name by numeric id.
        /// </summary>
        public static int bankname_delete(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "delete from tb_bankname where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static DataSet bankname_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // DataSet with display aliases, highest id first.
            string strSQL = "select id as 编号,bankname as 银行名称 from tb_bankname order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        /// <summary>
        /// Reader with rows whose bankname equals the argument exactly. The trailing space in the
        /// SQL text does not affect the match.
        /// </summary>
        public static SqlDataReader bankname_select_dr(string bankname)
        {
            string[] find = new string[] { "@bankname" };
            string[] replace = new string[] { bankname.ToString().Replace("'", "''") };
            string strSQL = "select * from tb_bankname where bankname = '@bankname' ";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        public static SqlDataReader bankname_select_all()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // Returns only the bankname column, with no ordering.
            string strSQL = "select bankname from tb_bankname ";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //银行信息介绍   结束
        //借款用途介绍
        public static int yongtu_add(string yongtu)
        {
            // Adds one tb_yongtu value with its quotes doubled.
            string[] find = new string[] { "@yongtu" };
            string[] replace = new string[] { yongtu.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_yongtu(yongtu) values('@yongtu')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes one tb_yongtu row by numeric id.
        /// </summary>
        public static int yongtu_delete(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "delete from tb_yongtu where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static DataSet yongtu_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // DataSet with display aliases, highest id first.
            string strSQL = "select id as 编号,yongtu as 借款用途 from tb_yongtu order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        public static SqlDataReader yongtu_select_dr()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // Reader over all tb_yongtu rows with their stored column names.
            string strSQL = "select * from tb_yongtu ";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //部门职务介绍
        public static int bumenduty_add(string bumen, string duty)
        {
            // Adds one department and duty pair. Both values are quote-doubled before
            // substitution.
            string[] find = new string[] { "@bumen", "@duty" };
            string[] replace = new string[] { bumen.ToString().Replace("'", "''"), duty.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_bumenduty(bumen,duty) values('@bumen','@duty')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes one department and duty row by numeric id.
        /// </summary>
        public static int bumenduty_delete(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "delete from tb_bumenduty where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static DataSet bumenduty_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // DataSet with department and duty aliased for display, highest id first.
            string strSQL = "select id as 编号,bumen as 部门,duty as 职务 from tb_bumenduty order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        public static SqlDataReader bumenduty_select_bybumen(string bumen)
        {
            string[] find = new string[] { "@bumen" };
            string[] replace = new string[] { bumen.ToString().Replace("'", "''") };
            // Returns every duty row of one department, matched exactly on bumen.
            string strSQL = "select * from tb_bumenduty where bumen='@bumen'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        /// <summary>
        /// Returns each department name once because of distinct. There is no order by, so the
        /// order is not fixed by this SQL.
        /// </summary>
        public static SqlDataReader bumenduty_select_bumen()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            string strSQL = "select distinct bumen from tb_bumenduty";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        /// <summary>
        /// Reader with rows matching both bumen and duty exactly, for example to check whether a
        /// pair already exists.
        /// </summary>
        public static SqlDataReader bumenduty_select_bybumenduty(string bumen, string duty)
        {
            string[] find = new string[] { "@bumen", "@duty" };
            string[] replace = new string[] { bumen.ToString().Replace("'", "''"), duty.ToString().Replace("'", "''") };
            string strSQL = "select * from tb_bumenduty where bumen='@bumen' and duty='@duty'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        public static SqlDataReader bumenduty_select_all()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // Reader over all department and duty rows, highest id first.
            string strSQL = "select * from tb_bumenduty order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }

        public static SqlDataReader bumenduty_select_all2()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // Same distinct department list as bumenduty_select_bumen, but sorted by bumen.
            string strSQL = "select distinct bumen from tb_bumenduty order by bumen";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //客户类型介绍
        public static int cstype_add(string cstype)
        {
            // Adds one customer category to tb_cstype.
            string[] find = new string[] { "@cstype" };
            string[] replace = new string[] { cstype.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_cstype(cstype) values('@cstype')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes one tb_cstype row by numeric id.
        /// </summary>
        public static int cstype_delete(int id)
        {
            string[] find = new string[] { "@id" };
            string[] replace = new string[] { id.ToString() };
            string strSQL = "delete from tb_cstype where id=@id";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static DataSet cstype_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // DataSet with display aliases, highest id first.
            string strSQL = "select id as 编号,cstype as 客户类别 from tb_cstype order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        public static SqlDataReader cstype_select_dr()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // Reader over all tb_cstype rows with their stored column names.
            string strSQL = "select * from tb_cstype ";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //用户信息介绍
        public static int usersinfo_add(string userid, string pwd, string powers, string xm, string birthday, string cardid, string address, string linktel, string mobytel, string email, string compay, string state, string sex)
        {
            // The 13 placeholders pair by index with the 13 arguments. compay fills @compy, which
            // goes into Combyuser, and state fills @userstate, which goes into Userstate. The
            // placeholder names do not all match the parameter names.
            string[] find = new string[13] { "@userid", "@pwd", "@powers", "@xm", "@birthday", "@cardid", "@address", "@linktel", "@mobytel", "@email", "@compy", "@userstate", "@sex" };
            // Calling ToString on a null string throws NullReferenceException, so all 13 arguments
            // must be non-null, though they may be empty.
            string[] replace = new string[13] { userid.ToString().Replace("'", "''"), pwd.ToString().Replace("'", "''"), powers.ToString().Replace("'", "''"), xm.ToString().Replace("'", "''"), birthday.ToString().Replace("'", "''"), cardid.ToString().Replace("'", "''"), address.ToString().Replace("'", "''"), linktel.ToString().Replace("'", "''"), mobytel.ToString().Replace("'", "''"), email.ToString().Replace("'", "''"), compay.ToString().Replace("'", "''"), state.ToString().Replace("'", "''"), sex.ToString().Replace("'", "''") };
            string strSQL = "insert into tb_userinfo(userid, pwd, powers, xm,birthday,cardid, address, linktel, mobytel, email,Combyuser,Userstate,sex) values('@userid', '@pwd', '@powers', '@xm','@birthday','@cardid', '@address', '@linktel', '@mobytel', '@email','@compy','@userstate','@sex')";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// userid appears only in the where clause, so it picks the row and is never changed. pwd
        /// is not written here; usersinfo_pwdupdate is the method that sets it.
        /// </summary>
        public static int usersinfo_update(string userid, string powers, string xm, string birthday, string cardid, string address, string linktel, string mobytel, string email, string compay, string userstate, string sex)
        {
            string[] find = new string[] { "@userid", "@powers", "@xm", "@birthday", "@cardid", "@address", "@linktel", "@mobytel", "@email", "@compay", "@userstate", "@sex" };
            string[] replace = new string[] { userid.ToString().Replace("'", "''"), powers.ToString().Replace("'", "''"), xm.ToString().Replace("'", "''"), birthday.ToString().Replace("'", "''"), cardid.ToString().Replace("'", "''"), address.ToString().Replace("'", "''"), linktel.ToString().Replace("'", "''"), mobytel.ToString().Replace("'", "''"), email.ToString().Replace("'", "''"), compay.ToString().Replace("'", "''"), userstate.ToString().Replace("'", "''"), sex.ToString().Replace("'", "''") };
            // An unknown userid matches no row and nothing is updated. Every other listed column
            // is overwritten, including with empty strings.
            string strSQL = "update tb_userinfo set powers='@powers',xm='@xm',cardid='@cardid',address='@address',linktel='@linktel',mobytel='@mobytel',email='@email',Combyuser = '@compay',Userstate='@userstate',sex = '@sex',birthday = '@birthday' where userid='@userid'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Sets only pwd for the row whose userid matches exactly. Both values are quote-doubled.
        /// </summary>
        public static int usersinfo_pwdupdate(string userid, string pwd)
        {
            string[] find = new string[] { "@userid", "@pwd" };
            string[] replace = new string[] { userid.ToString().Replace("'", "''"), pwd.ToString().Replace("'", "''") };
            string strSQL = "update tb_userinfo set pwd='@pwd' where userid='@userid'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        /// <summary>
        /// Deletes the user row by userid. The match is exact text, since userid is quoted.
        /// </summary>
        public static int usersinfo_delete(string userid)
        {
            string[] find = new string[] { "@userid" };
            string[] replace = new string[] { userid.ToString().Replace("'", "''") };
            string strSQL = "delete from tb_userinfo where userid='@userid'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);
        }
        public static DataSet usersinfo_select()
        {
            string[] find = new string[] { };
            string[] replace = new string[] { };
            // All users, with the listed columns renamed for display and highest id first. Columns
            // not listed, such as pwd, are left out.
            string strSQL = "select userid as 用户名,xm as 姓名,cardid as 身份证号,powers as 系统角色,linktel as 联系电话,mobytel as 手机,email as 电子信箱,address as 联系地址,Combyuser as 所属公司,Userstate as 状态 from tb_userinfo order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        public static DataSet usersinfo_select(string companyname)
        {
            string[] find = new string[] { "@companyname" };
            string[] replace = new string[] { companyname.ToString().Replace("'", "''") };
            // Same column set as the parameterless overload, limited to users whose combyuser
            // equals companyname exactly.
            string strSQL = "select userid as 用户名,xm as 姓名,cardid as 身份证号,powers as 系统角色,linktel as 联系电话,mobytel as 手机,email as 电子信箱,address as 联系地址,Combyuser as 所属公司,Userstate as 状态 from tb_userinfo where combyuser = '@companyname' order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }
        public static DataSet usersinfo_selectbystepmenid(string stepmenid)
        {
            string[] find = new string[] { "@stepmenid" };
            string[] replace = new string[] { stepmenid.ToString().Replace("'", "''") };
            // stepmenid is compared with the user's powers column, the same column that the joins
            // below match against stepmenid.
            string strSQL = "select userid as 用户名,xm as 姓名,cardid as 身份证号,powers as 系统角色,linktel as 联系电话,mobytel as 手机,email as 电子信箱,address as 联系地址,Combyuser as 所属公司,Userstate as 状态 from tb_userinfo where powers='@stepmenid' order by id desc";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteDataSet(strSQL);
        }

        public static SqlDataReader user_select()
        {
            // No values go into this SQL, so the find and replace step is left out.
            string strSQL = "select * from tb_userinfo";
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        public static SqlDataReader user_select2(string compayname)
        {
            // A null compayname becomes an empty string before quote doubling. It then matches
            // rows whose combyuser is empty instead of throwing.
            string strSQL = "select * from tb_userinfo where combyuser = '" + (compayname ?? string.Empty).Replace("'", "''") + "'";
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        public static SqlDataReader usersinfo_select_bypowermodule(string modulename, string companyname)
        {
            string[] find = new string[] { "@modulename", "@companyname" };
            string[] replace = new string[] { modulename.ToString().Replace("'", "''"), companyname.ToString().Replace("'", "''") };
            // Joins each user to tb_userpowermodule rows whose stepmenid equals the user's powers
            // value. It keeps users who have the given modulename and belong to the given company.
            // distinct collapses a user matched by several module rows into one row.
            string strSQL = "select distinct tb_userinfo.* from tb_userinfo,tb_userpowermodule where tb_userinfo.powers=tb_userpowermodule.stepmenid and modulename='@modulename' and combyuser='@companyname'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }

        public static SqlDataReader usersinfo_select_byuserid(string userid)
        {
            string[] find = new string[] { "@userid" };
            string[] replace = new string[] { userid.ToString().Replace("'", "''") };
            // A left join keeps the user row even when no tb_userpower row has that stepmenid, and
            // the tb_userpower columns then come back null. Both tables' columns are returned.
            string strSQL = "select * from tb_userinfo left join tb_userpower on tb_userinfo.powers=tb_userpower.stepmenid where userid='@userid'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        public static SqlDataReader usersinfo_select_byxm(string xm)
        {
            string[] find = new string[] { "@xm" };
            string[] replace = new string[] { xm.ToString().Replace("'", "''") };
            // Looks up users by xm. Several users can share one xm, so the reader may return more
            // than one row.
            string strSQL = "select * from tb_userinfo left join tb_userpower on tb_userinfo.powers=tb_userpower.stepmenid where xm='@xm'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteReader(strSQL);
        }
        //用户信息结束
        public static int updateUserCompany(string companyname, string newcompanyname, string oldbiaoshi, string newbiaoshi)
        {
            // Moves every user of companyname to newcompanyname and rewrites oldbiaoshi to
            // newbiaoshi inside their powers. Only newcompanyname falls back to an empty string
            // when null; the other three arguments throw at ToString.
            string[] find = new string[] { "@companyname", "@newcompanyname", "@oldbs", "@newbs" };
            string[] replace = new string[] { companyname.ToString().Replace("'", "''"), (newcompanyname ?? string.Empty).Replace("'", "''"), oldbiaoshi.ToString().Replace("'", "''"), newbiaoshi.ToString().Replace("'", "''") };
            // replace() here is the SQL Server string function, run on each row in the database.
            // Each occurrence of oldbiaoshi in powers is swapped, e.g. powers 'clerkA', old 'A',
            // new 'B' gives 'clerkB'.
            string strSQL = "update tb_userinfo set combyuser = '@newcompanyname',powers = replace(powers,'@oldbs','@newbs') where combyuser = '@companyname'";
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            return excute.ExcuteSuccess(strSQL);

        }
        /// <summary>
        /// Renames oldbiaoshi to newbiaoshi in tb_userpower and tb_userpowermodule.
        /// updateUserCompany applies the same replace to tb_userinfo.powers, and the queries above
        /// join powers to stepmenid.
        /// </summary>
        public static int updatebiaoshi(string oldbiaoshi, string newbiaoshi)
        {

            string[] find = new string[] { "@oldbs", "@newbs" };
            string[] replace = new string[] { oldbiaoshi.ToString().Replace("'", "''"), newbiaoshi.ToString().Replace("'", "''") };
            // like '%@oldbs' keeps only stepmenid values that end with oldbiaoshi. replace() then
            // swaps each occurrence of it in those values, e.g. 'clerkA' with old 'A' and new 'B'
            // becomes 'clerkB'.
            string strSQL = "update tb_userpower set stepmenid = replace(stepmenid,'@oldbs','@newbs') where stepmenid like '%@oldbs'";
            // Uses the same filter on tb_userpowermodule. modulename is rewritten in the same
            // rows, but only rows whose stepmenid matched are touched.
            string strSQL2 = "update tb_userpowermodule set stepmenid = replace(stepmenid,'@oldbs','@newbs'),modulename = replace(modulename,'@oldbs','@newbs') where stepmenid like '%@oldbs'";
            // One loop fills both templates with the same pairs, @oldbs before @newbs. Each step
            // updates strSQL and strSQL2 together, so they stay in step.
            for (int i = 0; i < replace.Length; i++)
            {
                strSQL = strSQL.Replace(find[i], replace[i]);
                strSQL2 = strSQL2.Replace(find[i], replace[i]);
            }
            DbObjectSql excute = new DbObjectSql();
            // The tb_userpower statement runs first and the tb_userpowermodule one second, on the
            // same DbObjectSql instance, as two separate ExcuteSuccess calls.
            int x = excute.ExcuteSuccess(strSQL);
            x += excute.ExcuteSuccess(strSQL2);
            // The value returned is the sum of the two ExcuteSuccess results, so a caller cannot
            // tell which statement contributed what.
            return x;
        }
    }
}
