/*
 * Builds and runs SQL Server statements for form templates, their item lists and rule sets, item
 * defaults, image values, a data dictionary, empty customer-view schemas, ownership transfer,
 * passwords, a monitoring table and mail settings. Most methods fill a SQL template by replacing
 * named placeholders with argument text, with string arguments first passed through SqlText. Each
 * method then hands the finished string to a new DbObjectSql. Query methods return the
 * SqlDataReader or DataSet that DbObjectSql produces, and write methods return the integer from
 * IndertData or ExcuteSuccess unchanged. No state is kept between calls, but customerjiankong_add
 * can only insert once the table that CheckJiankong creates exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DataAccess;
using System.Windows.Forms;

namespace DataUsing
{
    public partial class DbManageSql
    {

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal: it's becomes
        /// it''s, which SQL Server reads back as it's. A null value is returned as null. Most
        /// callers call ToString() on their string argument first, so there a null argument throws
        /// NullReferenceException before it reaches this method.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region mytable表单模板 

        ////tb_mytablemb操作


        /// <summary>
        /// 根据子表id查询tb_mytablemb
        /// </summary>
        public static SqlDataReader mytablemb_select_tbkind_dr(string tbkind)
        {
            // Names and values are paired by index, and the loop swaps each name in sqlStr for the
            // value at the same position. The same pattern recurs in nearly every method below.
            string[] paranames = { "@tbkind" };
            string[] paravalues = { SqlText(tbkind.ToString()) };
            // The placeholder sits inside quotes in the template, so the substituted text becomes
            // a string literal; tbkind ab gives where tbkind='ab'.
            string sqlStr = "select * from tb_mytablemb where tbkind='@tbkind'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                // String.Replace swaps every occurrence of the placeholder, not only the first
                // one.
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            // A new DbObjectSql is created on every call, and nothing from it is kept after the
            // method returns.
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        ////tb_mytablembitem操作

        /// <summary>
        /// 根据mytbmbid 查询表tb_mytablembitem
        /// </summary>
        public static SqlDataReader mytablembinfo_select_bytbmbid(int mytbmbid)
        {
            string[] paranames = { "@mytbmbid" };
            // An int becomes plain digits, so its placeholder is left unquoted in the template; 12
            // gives tb_mytablembitem.mytbmbid=12.
            string[] paravalues = { mytbmbid.ToString() };
            // Joins template, template-item and item rows on mytbmbid and itemid. The aliased id,
            // itemid and tbnamedefine come before *, so reading those names through the
            // SqlDataReader indexer returns these first columns, even though * repeats same-named
            // columns from the joined tables. Rows are sorted by showorder, and ties are broken by
            // itemid.
            string sqlStr = "select tb_mytablembitem.id as id,tb_mytablembitem.itemid as itemid,tb_mytablemb.tbnamedefine as tbnamedefine,* from tb_mytablemb,tb_mytablembitem,tb_mytableitem where tb_mytablemb.mytbmbid=tb_mytablembitem.mytbmbid and tb_mytablembitem.itemid=tb_mytableitem.itemid and tb_mytablembitem.mytbmbid=@mytbmbid order by showorder,tb_mytablembitem.itemid asc ";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// Inserts one template item with the three ints unquoted and showkind quoted; arguments
        /// (3, 8, a, 1) give values(3,8,'a',1).
        /// </summary>
        public static int mytablembitem_add(int mytbmbid, int itemid, string showkind, int showorder)
        {
            string[] paranames ={ "@mytbmbid", "@itemid", "@showkind", "@showorder"};
            string[] paravalues = { mytbmbid.ToString(), itemid.ToString(), SqlText(showkind.ToString()), showorder.ToString() };
            string sqlStr = "insert into tb_mytablembitem(mytbmbid,itemid,showkind,showorder) values(@mytbmbid,@itemid,'@showkind',@showorder)";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            // The result is whatever IndertData returns for this insert.
            return oSql.IndertData(sqlStr);
        }
        /// <summary>
        /// Removes a single template-item row by its id and returns the integer from ExcuteSuccess.
        /// </summary>
        public static int mytablembitem_delete(int id)
        {
            string[] paranames = { "@id" };
            string[] paravalues = { id.ToString() };
            string sqlStr = "delete from tb_mytablembitem where id=@id";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        /// Clears every item of template mytbmbid that carries the given showkind, in one
        /// statement.
        /// </summary>
        public static int mytablembitem_delete_by_mytbmbid_showkind(int mytbmbid, string showkind)
        {
            string[] paranames ={ "@mytbmbid", "@showkind"};
            string[] paravalues = { mytbmbid.ToString(), SqlText(showkind.ToString())};
            // Template 7 with showkind a'b becomes where mytbmbid=7 and showkind='a''b' after
            // SqlText doubles the quote.
            string sqlStr = "delete from tb_mytablembitem where mytbmbid=@mytbmbid and showkind='@showkind'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }


        /// <summary>
        /// Reads one tb_mytablembitem row by its id.
        /// </summary>
        public static SqlDataReader mytablembitem_select_byid(int id)
        {
            string[] paranames = { "@id"};
            string[] paravalues = { id.ToString()};
            string sqlStr = "select * from tb_mytablembitem where id=@id";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// Returns only the tb_mytablembitem columns for one template and showkind; the method
        /// below adds each item's joined columns.
        /// </summary>
        public static SqlDataReader mytablembitem_select_by_mytbmbid_showkind(int mytbmbid,string showkind)
        {
            string[] paranames ={ "@mytbmbid", "@showkind" };
            string[] paravalues = { mytbmbid.ToString(), SqlText(showkind.ToString()) };
            string sqlStr = "select * from tb_mytablembitem where mytbmbid=@mytbmbid and showkind='@showkind'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        public static SqlDataReader mytablembitem_select_by_mytbmbid_showkind2(int mytbmbid,string showkind)
        {
            string[] paranames ={ "@mytbmbid", "@showkind" };
            string[] paravalues = { mytbmbid.ToString(), SqlText(showkind.ToString()) };
            // Joins tb_mytableitem on itemid, so every returned row also carries that item's own
            // columns, sorted by id ascending.
            string sqlStr = "select * from tb_mytableitem,tb_mytablembitem where tb_mytableitem.itemid = tb_mytablembitem.itemid and mytbmbid=@mytbmbid and showkind='@showkind' order by id asc";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }


        public static SqlDataReader mytablembitem_select_type()
        {
            // Both arrays are empty, so the loop never runs and the query goes out exactly as
            // written.
            string[] paranames ={  };
            string[] paravalues = { };
            // Each distinct tbnameshow value of tb_mytableitem comes back once.
            string sqlStr = "select distinct tbnameshow from tb_mytableitem ";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        ////tb_mytablerule操作

        /// <summary>
        /// 新增一条规则
        /// </summary>
        public static int mytablerule_add(int mytbmbid, int useorder, string rules, double equvalue, string result)
        {
            string[] paranames ={ "@mytbmbid", "@useorder", "@rules", "@equvalue", "@result" };
            // equvalue is formatted with the invariant culture, so the decimal separator is always
            // a dot. 2.5 stays 2.5 rather than 2,5, which would add an extra item to the values
            // list.
            string[] paravalues = { mytbmbid.ToString(), useorder.ToString(), SqlText(rules.ToString()), equvalue.ToString(CultureInfo.InvariantCulture), SqlText(result.ToString()) };
            string sqlStr = "insert into tb_mytablerule(mytbmbid,useorder,rules,equvalue,result) values(@mytbmbid,@useorder,'@rules',@equvalue,'@result')";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.IndertData(sqlStr);
        }
        /// <summary>
        /// Overwrites every column of the rule with this ruleid, including mytbmbid, so the rule
        /// can end up under a different template. If no row has that ruleid, nothing changes.
        /// </summary>
        public static int mytablerule_update(int ruleid, int mytbmbid, int useorder, string rules, double equvalue, string result)
        {
            string[] paranames ={ "@ruleid", "@mytbmbid", "@useorder", "@rules", "@equvalue", "@result" };
            string[] paravalues = { ruleid.ToString(), mytbmbid.ToString(), useorder.ToString(), SqlText(rules.ToString()), equvalue.ToString(CultureInfo.InvariantCulture), SqlText(result.ToString()) };
            // rules and result go into quoted literals, while the three ints and equvalue go in
            // unquoted.
            string sqlStr = "update tb_mytablerule set mytbmbid=@mytbmbid,useorder=@useorder,rules='@rules',equvalue=@equvalue,result='@result' where ruleid=@ruleid";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 根据mytbmbid删除一组规则
        /// </summary>
        public static int mytablerule_delete_bytbmbid(int mytbmbid)
        {
            // Removes a template's whole rule set in one statement, where
            // mytablerule_delete_byruleid removes a single rule.
            string[] paranames = { "@mytbmbid" };
            string[] paravalues = { mytbmbid.ToString() };
            string sqlStr = "delete from tb_mytablerule where mytbmbid=@mytbmbid";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        ///删除一条规则
        /// </summary>
        public static int mytablerule_delete_byruleid(int ruleid)
        {
            // Removes only the rule whose ruleid matches.
            string[] paranames = { "@ruleid" };
            string[] paravalues = { ruleid.ToString() };
            string sqlStr = "delete from tb_mytablerule where ruleid=@ruleid";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 根据mytbmbid查询对应规则集
        /// </summary>
        public static SqlDataReader mytablerule_select_bytbmbid(int mytbmbid)
        {
            string[] paranames = { "@mytbmbid" };
            string[] paravalues = { mytbmbid.ToString() };
            // Rules come back in ascending useorder; useorder values 5, 1 and 2 are returned as 1,
            // 2, 5.
            string sqlStr = "select * from tb_mytablerule where mytbmbid=@mytbmbid order by useorder asc ";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 根据ruleid查询满足条件的结果集
        /// </summary>
        public static SqlDataReader mytablerule_select_byruleid(int ruleid)
        {
            string[] paranames = { "@ruleid" };
            string[] paravalues = { ruleid.ToString() };
            // Returns at most the rows whose ruleid equals the argument, with all columns.
            string sqlStr = "select * from tb_mytablerule where ruleid=@ruleid";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }
        #endregion


        ////tb_mytableitemdefault操作

        public static SqlDataReader mytableitemdefault_select_bytbname(string tbname)
        {
            // tbname is quoted and its quotes are doubled before it is matched against
            // tb_mytableitemimagevalue's sibling table tb_mytableitemdefault.
            string[] paranames = { "@tbname" };
            string[] paravalues = { SqlText(tbname.ToString()) };
            string sqlStr = "select * from tb_mytableitemdefault where tbname='@tbname'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }


        ////tb_mytableitemimagevalue操作
        public static int mytableitemimagevalue_add(string mytbinfoid, string tbnameshow, string imagefolder, string imagename, string eimage)
        {
            // All five arguments are strings, and all five placeholders are quoted, so even
            // mytbinfoid goes in as a quoted literal.
            string[] paranames ={ "@mytbinfoid", "@tbnameshow", "@imagefolder", "@imagename", "@eimage" };
            string[] paravalues = { SqlText(mytbinfoid.ToString()), SqlText(tbnameshow.ToString()), SqlText(imagefolder.ToString()), SqlText(imagename.ToString()), SqlText(eimage.ToString()) };
            string sqlStr = "insert into tb_mytableitemimagevalue(mytbinfoid,tbnameshow,imagefolder,imagename,eimage) values('@mytbinfoid','@tbnameshow','@imagefolder','@imagename','@eimage')";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.IndertData(sqlStr);
        }

        /// <summary>
        /// Deletes only the rows matching both mytbinfoid and tbnameshow; rows with the same
        /// mytbinfoid but another tbnameshow stay.
        /// </summary>
        public static int mytableitemimagevalue_delete_bymytbinfoid(string mytbinfoid, string tbnameshow)
        {
            string[] paranames ={ "@mytbinfoid", "@tbnameshow" };
            string[] paravalues = { SqlText(mytbinfoid.ToString()), SqlText(tbnameshow.ToString()) };
            string sqlStr = "delete from tb_mytableitemimagevalue where mytbinfoid='@mytbinfoid' and tbnameshow='@tbnameshow'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        /// Uses the same two-column filter as the delete above, so both methods address the same
        /// set of rows.
        /// </summary>
        public static SqlDataReader mytableitemimagevalue_select_bymytbinfoid_tbnameshow(string mytbinfoid, string tbnameshow)
        {
            string[] paranames = { "@mytbinfoid", "@tbnameshow" };
            string[] paravalues = { SqlText(mytbinfoid.ToString()), SqlText(tbnameshow.ToString()) };
            string sqlStr = "select * from tb_mytableitemimagevalue where mytbinfoid='@mytbinfoid' and tbnameshow='@tbnameshow'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlStr);
        }

        #region tb_datadictionary
        /// <summary>
        /// Unlike the other inserts in this file, this one returns the ExcuteSuccess result rather
        /// than IndertData's.
        /// </summary>
        public static int datadictionary_add(string tbname, string dataname, string dataziduan)
        {
            string[] paranames ={ "@tbname", "@dataname", "@dataziduan" };
            string[] paravalues = { SqlText(tbname.ToString()), SqlText(dataname.ToString()), SqlText(dataziduan.ToString()) };
            string sqlStr = "insert into tb_datadictionary(tbname,dataname,dataziduan) values('@tbname','@dataname','@dataziduan')";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlStr = sqlStr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlStr);
        }

        public static SqlDataReader datadictionary_select_dr(String tbname, String dataziduan)
        {
            // Concatenates the quoted values directly instead of using the placeholder loop;
            // SqlText still doubles their quotes. A null argument passes through SqlText as null,
            // and C# concatenates null as empty text, giving tbname=''.
            string sqlstr = "select * from tb_datadictionary where tbname='" + SqlText(tbname) + "' and dataziduan='" + SqlText(dataziduan) + "'";
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlstr);
        }

        public static int datadictionary_del(String tbname, String dataziduan)
        {
            // Built the same way as datadictionary_select_dr, so it deletes exactly the rows that
            // method would read.
            string sqlstr = "delete from tb_datadictionary where tbname='" + SqlText(tbname) + "' and dataziduan='" + SqlText(dataziduan) + "'";
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlstr);
        }
        #endregion


        //客户查询模板，查询方案控件
        //自然人使用
        public static DataSet htmobanmark_select_zrr()
        {
            // Both arrays are empty, so the replacement loop is a no-op in this and the six
            // similar methods below.
            string[] paranames = { };
            string[] paravalues = { };
            string sqlstr = "select * from view_customer_p where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            // The DataSet comes back with the view's column layout and zero rows.
            return oSql.ExcuteDataSet(sqlstr);
        }
        //企业法人使用
        public static DataSet htmobanmark_select_qyfr()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_customer_c.
            string sqlstr = "select * from view_customer_c where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }
        //企业法人股东使用
        public static DataSet htmobanmark_select_qyfrgd()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_cscomgudong.
            string sqlstr = "select * from view_cscomgudong where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }
        //抵押物使用
        public static DataSet htmobanmark_select_dyw()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_diyawuinfo.
            string sqlstr = "select * from view_diyawuinfo where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }

        //质押物使用
        public static DataSet htmobanmark_select_zyw()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_zhiyawuinfo.
            string sqlstr = "select * from view_zhiyawuinfo where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }
        //担保人使用
        public static DataSet htmobanmark_select_dbr()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_danbaoinfo.
            string sqlstr = "select * from view_danbaoinfo where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }
        //贷款使用
        public static DataSet htmobanmark_select_dk()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_bussinessdk_t.
            string sqlstr = "select * from view_bussinessdk_t where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }
        //理财使用
        public static DataSet htmobanmark_select_lc()
        {
            string[] paranames = { };
            string[] paravalues = { };
            // Same zero-row schema query, against view_bussinesslc_t.
            string sqlstr = "select * from view_bussinesslc_t where 1!=1 ";//1!=1作用是，无法返回数据，只需要表结构即可
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 数据移交，离职或者转岗后用于接收数据
        /// </summary>
        /// <param name="oldusername">原用户名</param>
        /// <param name="newusername">新用户名</param>
        /// <param name="type">类型</param>
        public static int datamove_update(string oldusername, string newusername, string type)
        {
            string[] paranames = { "@oldusername", "@newusername" };
            // Both names are quoted in every template, so a name such as a'b is doubled to a''b
            // and still matched exactly.
            string[] paravalues = { SqlText(oldusername.ToString()), SqlText(newusername .ToString())};
            // All five statements are built on every call, even though type decides which of them
            // run.
            string sqlstr1 = "update tb_borrowkaihu set caozuoren ='@newusername' where caozuoren='@oldusername'";
            string sqlstr2 = "update tb_lenddengji set caozuoren ='@newusername' where caozuoren='@oldusername'";
            string sqlstr3 = "update tb_customerinfocom set caozuoyuan ='@newusername' where caozuoyuan='@oldusername'";
            string sqlstr4 = "update tb_customerinfo set caozuoyuan ='@newusername' where caozuoyuan='@oldusername'";
            string sqlstr5 = "update tb_laifangdj set cusmanager ='@newusername' where cusmanager='@oldusername'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr1 = sqlstr1.Replace(paranames[i], paravalues[i]);
                sqlstr2 = sqlstr2.Replace(paranames[i], paravalues[i]);
                sqlstr3 = sqlstr3.Replace(paranames[i], paravalues[i]);
                sqlstr4 = sqlstr4.Replace(paranames[i], paravalues[i]);
                sqlstr5 = sqlstr5.Replace(paranames[i], paravalues[i]);
            }
            // One DbObjectSql runs every statement chosen below, in the order of the if blocks.
            DbObjectSql oSql = new DbObjectSql();
            int totalcount = 0;
            // type chooses the tables: cslaifang updates tb_laifangdj, lend updates tb_lenddengji,
            // cskehu updates both customer tables and borrow updates tb_borrowkaihu. Any other
            // value, null included, runs nothing and returns 0. The comparisons are exact and
            // case-sensitive, so Lend matches nothing.
            if (type == "cslaifang")
            {
                // Plain assignment here has the same effect as += because totalcount is still 0 at
                // this point.
                totalcount = oSql.ExcuteSuccess(sqlstr5);
            }
            if (type == "lend")
            {
                totalcount += oSql.ExcuteSuccess(sqlstr2);
            }
            if (type == "cskehu")
            {
                // cskehu is the only type that runs two statements, and it returns their sum;
                // results 3 and 4 give 7.
                totalcount += oSql.ExcuteSuccess(sqlstr3);
                totalcount += oSql.ExcuteSuccess(sqlstr4);
            }
            if (type == "borrow")
            {
                totalcount += oSql.ExcuteSuccess(sqlstr1);
            }
            return totalcount;
        }

        //tb_lccspwd操作
        public static int tb_lccspwd_add(string customerid, string pwd)
        {
            string[] paranames = { "@customerid", "@pwd" };
            string[] paravalues = { SqlText(customerid.ToString()), SqlText(pwd.ToString()) };
            // Stores pwd into lcpwd exactly as given, after quote doubling.
            string sqlstr = "insert into tb_lccspwd(customerid,lcpwd) values ('@customerid','@pwd')";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlstr);
        }

        public static int tb_lccspwd_pwdupdate(string customerid, string pwd)
        {
            string[] paranames = { "@customerid", "@pwd" };
            string[] paravalues = { SqlText(customerid.ToString()), SqlText(pwd.ToString()) };
            // Sets lcpwd on every row with this customerid. A customerid with no row changes
            // nothing, so tb_lccspwd_add has to create the row first.
            string sqlstr = "update tb_lccspwd set lcpwd='@pwd' where customerid='@customerid'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlstr);
        }

        public static SqlDataReader tb_lccspwd_select_byuseridpwd(string customerid, string pwd)
        {
            string[] paranames = { "@customerid", "@pwd" };
            string[] paravalues = { SqlText(customerid.ToString()), SqlText(pwd.ToString()) };
            // A row comes back only when customerid and lcpwd both equal the arguments, so whether
            // the reader yields a row shows whether the pair matches.
            string sqlstr = "select * from tb_lccspwd where customerid='@customerid' and lcpwd='@pwd'";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlstr);
        }

        public static SqlDataReader tb_lccspwd_select_byuserid(string customerid)
        {
            string[] paranames = { "@customerid"};
            string[] paravalues = { SqlText(customerid.ToString()) };
            // Filters on customerid alone, returning the stored row whatever its lcpwd.
            string sqlstr = "select * from tb_lccspwd where customerid='@customerid' ";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlstr);
        }


        //tb_customerjiankong操作
        public static int CheckJiankong()
        {
            string sqlstr = "";
            DbObjectSql oSql = new DbObjectSql();
            // Counts sysobjects entries named tb_customerjiankong; the name alone is matched, with
            // no filter on object type or owner.
            sqlstr = "select count(1) from sysobjects where name = 'tb_customerjiankong'";
            // When ReadRowCount gives 0 the table is created and ExcuteSuccess's result is
            // returned. Otherwise the method returns 1 without another statement.
            if (oSql.ReadRowCount(sqlstr) == 0)
            {
                // id is an identity column starting at 1 and stepping by 1, and every other column
                // allows null. addtime is datetime, so the text customerjiankong_add supplies must
                // convert to a date.
                sqlstr = @"    CREATE TABLE [dbo].[tb_customerjiankong](
                        	[id] [int] IDENTITY(1,1) NOT NULL,
                        	[customerid] [varchar](50) NULL,
                        	[customername] [varchar](500) NULL,
                        	[caozuoren] [varchar](50) NULL,
	                        [comname] [varchar](50) NULL,
	                        [addtime] [datetime] NULL
                            ) ON [PRIMARY]
                                      ";
                return oSql.ExcuteSuccess(sqlstr);
            }
            else
            {
                return 1;
            }

        }

        public static int customerjiankong_add(string customerid, string customername, string caozuoren,string comname,string addtime)
        {
            string[] paranames = { "@customerid", "@customername", "@caozuoren","@comname","@addtime" };
            // Every argument, addtime included, is turned into quoted text.
            string[] paravalues = { SqlText(customerid.ToString()), SqlText(customername.ToString()), SqlText(caozuoren.ToString()), SqlText(comname.ToString()), SqlText(addtime.ToString()) };
            // SQL Server converts the quoted addtime to datetime on insert, and text it cannot
            // parse makes the statement fail.
            string sqlstr = @"insert into tb_customerjiankong(customerid,customername,caozuoren,comname,addtime) values('@customerid','@customername','@caozuoren','@comname','@addtime')";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.IndertData(sqlstr);
        }
        //TB_MAILSET
        public static int tb_mailset_insert(string mailhost, string mailusername, string mailuserpwd)
        {
            string[] paranames = { "@mailhost", "@mailusername", "@mailuserpwd" };
            string[] paravalues = { SqlText(mailhost.ToString()), SqlText(mailusername.ToString()), SqlText(mailuserpwd.ToString()) };

            // Adds a settings row; host, user name and password are stored as given after quote
            // doubling.
            string sqlstr = "INSERT INTO tb_mailset (mailhost,mailusername,mailuserpwd) values ('@mailhost','@mailusername','@mailuserpwd') ";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlstr);
        }

        public static int tb_mailset_update(string mailhost, string mailusername, string mailuserpwd)
        {
            string[] paranames = { "@mailhost", "@mailusername", "@mailuserpwd" };
            string[] paravalues = { SqlText(mailhost.ToString()), SqlText(mailusername.ToString()), SqlText(mailuserpwd.ToString()) };

            // With no where clause, this writes the same host, user name and password into every
            // row of tb_mailset. With no rows it changes nothing, so tb_mailset_insert has to add
            // one first.
            string sqlstr = "update tb_mailset set mailhost='@mailhost',mailusername='@mailusername',mailuserpwd='@mailuserpwd' ";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteSuccess(sqlstr);
        }

        public static SqlDataReader tb_mailset_select_dr()
        {
            string[] paranames = {};
            string[] paravalues = { };

            // Returns every row of tb_mailset unfiltered; the loop below is a no-op because both
            // arrays are empty.
            string sqlstr = "select * from tb_mailset";
            for (int i = 0; i < paravalues.Length; i++)
            {
                sqlstr = sqlstr.Replace(paranames[i], paravalues[i]);
            }
            DbObjectSql oSql = new DbObjectSql();
            return oSql.ExcuteReader(sqlstr);
        }
    }
}
