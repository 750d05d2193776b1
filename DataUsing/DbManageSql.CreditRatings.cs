/*
 * Builds and runs SQL text for credit-rating data: customer survey attachments and survey lists,
 * scoring standards in tb_xinybzh, rating templates with their level thresholds, grade rows and
 * template items, rating results with their item lists, and a group scoring table. Most methods
 * fill a SQL template by replacing each name in paraname with the matching entry of fieldsvalues,
 * doubling single quotes in text values. Each call then hands the finished text to its own new
 * DbObjectSql, so no state is shared between calls. Writes return the int from ExcuteSuccess;
 * lookups return a SqlDataReader or a DataSet. Tables are linked only by key values such as
 * xinymbid and xinyongid, and no method deletes across tables, so a caller removing a parent
 * clears its child rows with separate calls.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using System.Globalization;
using DataAccess;

namespace DataUsing
{
    public partial class DbManageSql
    {
        //附件清单
        public static SqlDataReader customerdchfjlist_select_byid(string dchid)
        {
            // paraname and fieldsvalues are parallel arrays: entry i of one is replaced by entry i
            // of the other, so both must keep the same length and order.
            string[] paraname = new string[] { "@dchid" };
            // Calling ToString on a null string throws NullReferenceException here, so a null id
            // fails before any SQL is built or run.
            string[] fieldsvalues = new string[] { dchid.ToString() };
            // The placeholder sits inside single quotes, so the value becomes a SQL string literal
            // once it is substituted in.
            string sql = "select id,dchid,fjname,remark from tb_customerdchfjlist where dchid='@dchid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                // Doubling quotes keeps a value inside its literal: for example, a dchid of O'1
                // becomes O''1, which SQL Server reads back as O'1.
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            // The reader is returned unread, so the caller steps through the attachment rows and
            // closes the reader.
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// Despite the name, the filter is on dchid, so one call removes every attachment row of
        /// that survey, not one row by its own id.
        /// </summary>
        public static int customerdchfjlist_delete_byid2(string strid)
        {
            string[] paraname = new string[] { "@strid" };
            string[] fieldsvalues = new string[] { strid.ToString() };
            string sql = "delete from tb_customerdchfjlist where dchid='@strid'";

            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }

        //客户限信调查表单
        public static DataSet customer_diaocha(string customerid)
        {

            string[] paraname = new string[] { "@customerid" };
            string[] fieldsvalues = new string[] { customerid.ToString() };
            // The join on customerid drops surveys whose customer is missing from view_customer,
            // and order by dchtime desc puts the newest survey first.
            string sql = "select dchid as 调查编号,djid as 业务登记号,customerid as 客户编号,客户名称,mudi as 调查目的,yijian as 调查意见,dchren as 调查人,dchtime as 调查时间 from tb_customerdch,view_customer where tb_customerdch.customerid=view_customer.客户编号 and customerid = '@customerid' order by dchtime desc ";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteDataSet(sql);
        }

        //信用板正函
        public static int xinybzh_add(string kind, string zhbname, string bzhname, double fzh)
        {
            string[] paraname = new string[] { "@kind", "@zhbname", "@bzhname", "@fzh" };
            // InvariantCulture keeps a dot as the decimal separator: 2.5 is written as 2.5 even
            // under a culture that would print 2,5, which would add an extra value to the insert
            // list.
            string[] fieldsvalues = new string[] { kind.ToString(), zhbname.ToString(), bzhname.ToString(), fzh.ToString(CultureInfo.InvariantCulture) };
            // fzh has no quotes around its placeholder, so it goes in as a number while the three
            // text fields go in as string literals.
            string sql = "insert into tb_xinybzh(kind,zhbname, bzhname,fzh) values('@kind','@zhbname', '@bzhname',@fzh)";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// The id is an int, so its text holds only digits and possibly a minus sign; that is why
        /// this loop does no quote doubling.
        /// </summary>
        public static int xinybzh_delete(int id)
        {
            string[] paraname = new string[] { "@id" };
            string[] fieldsvalues = new string[] { id.ToString() };
            // The unquoted @id makes the comparison numeric.
            string sql = "delete from tb_xinybzh where id = @id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Rewrites every column of the row matched by its numeric id; all five values are needed
        /// even when only one changes.
        /// </summary>
        public static int xinybzh_update(int id, string kind, string zhbname, string bzhname, double fzh)
        {
            string[] paraname = new string[] { "@id", "@kind", "@zhbname", "@bzhname", "@fzh" };
            string[] fieldsvalues = new string[] { id.ToString(), kind.ToString(), zhbname.ToString(), bzhname.ToString(), fzh.ToString(CultureInfo.InvariantCulture) };
            // Replacing @id first does not touch the other placeholders, because none of them
            // contains the text @id.
            string sql = "update tb_xinybzh set kind='@kind', zhbname='@zhbname', bzhname='@bzhname',fzh=@fzh where id=@id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Returns the whole row or rows for one numeric id with select *, so the caller reads
        /// columns by the table's own names.
        /// </summary>
        public static SqlDataReader xinybzh_select_dr(int id)
        {
            string[] paraname = new string[] { "@id" };
            string[] fieldsvalues = new string[] { id.ToString() };
            string sql = "select * from tb_xinybzh where id=@id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// The three xinybzh_select_ lookups narrow step by step: this one gives the distinct
        /// zhbname values of a kind, the next the bzhname values under a kind and zhbname, and the
        /// last the full rows under all three.
        /// </summary>
        public static SqlDataReader xinybzh_select_zhbname(string kind)
        {
            string[] paraname = new string[] { "@kind" };
            string[] fieldsvalues = new string[] { kind.ToString() };
            string sql = "select distinct zhbname from tb_xinybzh where kind='@kind'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// distinct removes repeated bzhname values when several rows share the same kind, zhbname
        /// and bzhname.
        /// </summary>
        public static SqlDataReader xinybzh_select_bzhname(string kind, string zhbname)
        {
            string[] paraname = new string[] { "@kind", "@zhbname" };
            string[] fieldsvalues = new string[] { kind.ToString(), zhbname.ToString() };
            string sql = "select distinct bzhname from tb_xinybzh where kind='@kind' and zhbname='@zhbname'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// Returns full rows, including fzh, for the matched kind, zhbname and bzhname; the
        /// trailing comma in the paraname initializer is allowed by C# and adds no entry.
        /// </summary>
        public static SqlDataReader xinybzh_select_fzh(string kind, string zhbname, string bzhname)
        {
            string[] paraname = new string[] { "@kind", "@zhbname", "@bzhname", };
            string[] fieldsvalues = new string[] { kind.ToString(), zhbname.ToString(), bzhname.ToString() };
            string sql = "select * from tb_xinybzh where kind='@kind' and zhbname='@zhbname' and bzhname='@bzhname'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }

        //信用模板表
        public static int xinymoban_add(string kind, string xinymbid, string xinymbname, double lavelA, double lavelAA, double lavelAAA, double lavelAAAA, double lavelAAAAA, string remark)
        {
            // The digit prefixes keep each placeholder unique: without them @lavel_A would also
            // match inside @lavel_AA and @lavel_AAA, and the first replacement would corrupt the
            // later ones.
            string[] paraname = new string[] { "@kind", "@xinymbid", "@xinymbname", "@1lavel_A", "@2lavel_AA", "@3lavel_AAA", "@4lavel_AAAA", "@5lavel_AAAAA", "@remark" };
            string[] fieldsvalues = new string[] { kind.ToString(), xinymbid.ToString(), xinymbname.ToString(), lavelA.ToString(CultureInfo.InvariantCulture), lavelAA.ToString(CultureInfo.InvariantCulture), lavelAAA.ToString(CultureInfo.InvariantCulture), lavelAAAA.ToString(CultureInfo.InvariantCulture), lavelAAAAA.ToString(CultureInfo.InvariantCulture), remark.ToString() };
            string sql = "insert into tb_xinymoban(kind,xinymbid, xinymbname,lavel_A,lavel_AA,lavel_AAA,lavel_AAAA,lavel_AAAAA,remark) values('@kind','@xinymbid','@xinymbname',@1lavel_A,@2lavel_AA,@3lavel_AAA,@4lavel_AAAA,@5lavel_AAAAA,'@remark')";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Matches the row by xinymbid and never changes that column; the id passed in only selects
        /// which template is rewritten.
        /// </summary>
        public static int xinymoban_update(string kind, string xinymbid, string xinymbname, double lavelA, double lavelAA, double lavelAAA, double lavelAAAA, double lavelAAAAA, string remark)
        {
            string[] paraname = new string[] { "@kind", "@xinymbid", "@xinymbname", "@1lavel_A", "@2lavel_AA", "@3lavel_AAA", "@4lavel_AAAA", "@5lavel_AAAAA", "@remark" };
            string[] fieldsvalues = new string[] { kind.ToString(), xinymbid.ToString(), xinymbname.ToString(), lavelA.ToString(CultureInfo.InvariantCulture), lavelAA.ToString(CultureInfo.InvariantCulture), lavelAAA.ToString(CultureInfo.InvariantCulture), lavelAAAA.ToString(CultureInfo.InvariantCulture), lavelAAAAA.ToString(CultureInfo.InvariantCulture), remark.ToString() };
            string sql = "update tb_xinymoban set kind='@kind',xinymbname='@xinymbname', lavel_A=@1lavel_A,lavel_AA=@2lavel_AA,lavel_AAA=@3lavel_AAA,lavel_AAAA=@4lavel_AAAA,lavel_AAAAA=@5lavel_AAAAA,remark='@remark' where xinymbid='@xinymbid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Removes only the tb_xinymoban row; grade rows in tb_dengji and items in tb_xinymobaninfo
        /// for the same xinymbid remain until dengji_delete and xinymobaninfo_delete_bymbid run.
        /// </summary>
        public static int xinymoban_delete(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            string sql = "delete from tb_xinymoban where xinymbid='@xinymbid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Looks up the template header for one xinymbid; the caller reads the row and closes the
        /// reader.
        /// </summary>
        public static SqlDataReader xinymoban_select_dr(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            string sql = "select * from tb_xinymoban where xinymbid='@xinymbid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }

        //登记标准表
        public static SqlDataReader dengji_select_dr(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            // The template id fills the mobanid column here, so xinymbid and mobanid hold the same
            // key values.
            string sql = "select * from tb_dengji where mobanid='@xinymbid' order by dengjvalue desc";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// Runs the same query as dengji_select_dr but fills a DataSet, which the caller can use
        /// after the call returns.
        /// </summary>
        public static DataSet dengji_select_dr2(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            string sql = "select * from tb_dengji where mobanid='@xinymbid' order by dengjvalue desc";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteDataSet(sql);
        }
        /// <summary>
        /// The parameters arrive as (dengjname, mobanid) but are listed as mobanid then dengjname;
        /// the two arrays stay aligned with each other, so the order of the arguments does not
        /// matter.
        /// </summary>
        public static SqlDataReader dengjiname_select_dr(string dengjname, string mobanid)
        {
            string[] paraname = new string[] { "@mobanid", "@dengjname" };
            string[] fieldsvalues = new string[] { mobanid.ToString(), dengjname.ToString() };
            string sql = "select * from tb_dengji where mobanid = '@mobanid' and dengjname='@dengjname'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// Inserts one grade row for a template: its name, its point value and a remark.
        /// </summary>
        public static int dengji_add(string mobanid, string name, double point, string remark)
        {
            string[] paraname = new string[] { "@mobanid", "@name", "@point", "@remark" };
            string[] fieldsvalues = new string[] { mobanid.ToString(), name.ToString(), point.ToString(CultureInfo.InvariantCulture), remark.ToString() };
            // With no column list, the four values are matched by position, so they must follow
            // the column order of tb_dengji.
            string sql = "insert into tb_dengji values ('@mobanid','@name',@point,'@remark')";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Clears every grade row of one template at once, matched on mobanid.
        /// </summary>
        public static int dengji_delete(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            string sql = "delete from tb_dengji where mobanid='@xinymbid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }


        //信用模板细项表
        public static int xinymobaninfo_add(string xinymbid, string zhbname, string bzhname, double fzh)
        {
            string[] paraname = new string[] { "@xinymbid", "@zhbname", "@bzhname", "@fzh" };
            string[] fieldsvalues = new string[] { xinymbid.ToString(), zhbname.ToString(), bzhname.ToString(), fzh.ToString(CultureInfo.InvariantCulture) };
            string sql = "insert into tb_xinymobaninfo(xinymbid,zhbname, bzhname,fzh) values('@xinymbid','@zhbname', '@bzhname',@fzh)";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Removes a single item by its numeric id, leaving the template's other items in place.
        /// </summary>
        public static int xinymobaninfo_delete_byid(int id)
        {
            string[] paraname = new string[] { "@id" };
            string[] fieldsvalues = new string[] { id.ToString() };
            string sql = "delete from tb_xinymobaninfo where id = @id";

            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Removes every item of one template, as opposed to xinymobaninfo_delete_byid, which
        /// removes a single item.
        /// </summary>
        public static int xinymobaninfo_delete_bymbid(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            string sql = "delete from tb_xinymobaninfo where xinymbid= '@xinymbid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Rewrites all fields of one item found by its numeric id, including xinymbid, so the same
        /// call can also move an item to another template.
        /// </summary>
        public static int xinymobaninfo_update(int id, string xinymbid, string zhbname, string bzhname, double fzh)
        {
            string[] paraname = new string[] { "@id", "@xinymbid", "@zhbname", "@bzhname", "@fzh" };
            string[] fieldsvalues = new string[] { id.ToString(), xinymbid.ToString(), zhbname.ToString(), bzhname.ToString(), fzh.ToString(CultureInfo.InvariantCulture) };
            string sql = "update tb_xinymobaninfo set xinymbid='@xinymbid', zhbname='@zhbname', bzhname='@bzhname',fzh=@fzh where id=@id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Returns all item rows of one template for the caller to read through.
        /// </summary>
        public static SqlDataReader xinymobaninfo_select_dr(string xinymbid)
        {
            string[] paraname = new string[] { "@xinymbid" };
            string[] fieldsvalues = new string[] { xinymbid.ToString() };
            string sql = "select * from tb_xinymobaninfo where xinymbid='@xinymbid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// Fetches one item by its numeric id; the quote doubling is left out because the value is
        /// an int.
        /// </summary>
        public static SqlDataReader xinymobaninfo_select_byid(int id)
        {
            string[] paraname = new string[] { "@id" };
            string[] fieldsvalues = new string[] { id.ToString() };
            string sql = "select * from tb_xinymobaninfo where id=@id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }


        //信用结果表
        public static int xinyjieguo_add(string kind, string xinymbid, string xinyongid, string djid, string customerid, double ftotal, string dengji, string pdren, string pdtime, string remark, string jbbumen, string jbcom)
        {
            string[] paraname = new string[] { "@kind", "@xinymbid", "@xinyongid", "@djid", "@customerid", "@ftotal", "@dengji", "@pdren", "@pdtime", "@remark", "@jbbumen", "@jbcom" };
            // pdtime is passed as text and goes into a quoted literal, so the SQL Server column
            // type decides how that text is read.
            string[] fieldsvalues = new string[] { kind.ToString(), xinymbid.ToString(), xinyongid.ToString(), djid.ToString(), customerid.ToString(), ftotal.ToString(CultureInfo.InvariantCulture), dengji.ToString(), pdren.ToString(), pdtime.ToString(), remark.ToString(), jbbumen.ToString(), jbcom.ToString() };
            // Only ftotal is unquoted, so it is stored as a number and written with a dot decimal
            // through InvariantCulture.
            string sql = "insert into tb_xinyjieguo(kind,xinymbid, xinyongid,djid,customerid,ftotal,dengji,pdren,pdtime,remark,jbbumen,jbcom) values('@kind','@xinymbid', '@xinyongid','@djid','@customerid',@ftotal,'@dengji','@pdren','@pdtime','@remark','@jbbumen','@jbcom')";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Overwrites every field of the result matched by xinyongid; xinyongid is passed but
        /// appears only in the where clause, so it is never changed.
        /// </summary>
        public static int xinyjieguo_update(string kind, string xinymbid, string xinyongid, string djid, string customerid, double ftotal, string dengji, string pdren, string pdtime, string remark, string jbbumen, string jbcom)
        {
            string[] paraname = new string[] { "@kind", "@xinymbid", "@xinyongid", "@djid", "@customerid", "@ftotal", "@dengji", "@pdren", "@pdtime", "@remark", "@jbbumen", "@jbcom" };
            string[] fieldsvalues = new string[] { kind.ToString(), xinymbid.ToString(), xinyongid.ToString(), djid.ToString(), customerid.ToString(), ftotal.ToString(CultureInfo.InvariantCulture), dengji.ToString(), pdren.ToString(), pdtime.ToString(), remark.ToString(), jbbumen.ToString(), jbcom.ToString() };
            string sql = "update tb_xinyjieguo set kind='@kind', xinymbid='@xinymbid',djid='@djid',customerid='@customerid',ftotal=@ftotal,dengji='@dengji',pdren='@pdren',pdtime='@pdtime',remark='@remark',jbbumen = '@jbbumen',jbcom = '@jbcom' where xinyongid='@xinyongid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Sets djid on every result of the customer, not just one, because the filter is
        /// customerid alone.
        /// </summary>
        public static int xinyjieguo_update_djid(string djid, string customerid)
        {
            string[] paraname = new string[] { "@djid", "@customerid" };
            string[] fieldsvalues = new string[] { djid.ToString(), customerid.ToString() };
            string sql = "update tb_xinyjieguo set djid ='@djid' where customerid='@customerid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Removes only the result header; its item rows in tb_xinyjieguolist stay until
        /// xinyjieguolist_delete runs with the same xinyongid.
        /// </summary>
        public static int xinyjieguo_delete(string xinyongid)
        {
            string[] paraname = new string[] { "@xinyongid" };
            string[] fieldsvalues = new string[] { xinyongid.ToString() };
            string sql = "delete from tb_xinyjieguo where xinyongid = '@xinyongid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Fetches the result header for one xinyongid.
        /// </summary>
        public static SqlDataReader xinyjieguo_select_dr(string xinyongid)
        {
            string[] paraname = new string[] { "@xinyongid" };
            string[] fieldsvalues = new string[] { xinyongid.ToString() };
            string sql = "select * from tb_xinyjieguo where xinyongid = '@xinyongid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        //信用结果细表
        public static int xinyjieguolist_add(string xinyongid, string xinymbitemid)
        {
            string[] paraname = new string[] { "@xinyongid", "@xinymbitemid" };
            string[] fieldsvalues = new string[] { xinyongid.ToString(), xinymbitemid.ToString() };
            string sql = "insert into tb_xinyjieguolist(xinyongid,xinymbitemid) values('@xinyongid','@xinymbitemid')";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Clears every item link of one result, for example before new links are added for that
        /// result or when the result is deleted.
        /// </summary>
        public static int xinyjieguolist_delete(string xinyongid)
        {
            string[] paraname = new string[] { "@xinyongid" };
            string[] fieldsvalues = new string[] { xinyongid.ToString() };
            string sql = "delete from tb_xinyjieguolist where xinyongid='@xinyongid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Despite the name, the filter is on xinyongid, so it returns all item links of one
        /// result.
        /// </summary>
        public static SqlDataReader xinyjieguolist_select_byid(string xinyongid)
        {
            string[] paraname = new string[] { "@xinyongid" };
            string[] fieldsvalues = new string[] { xinyongid.ToString() };
            string sql = "select * from tb_xinyjieguolist where xinyongid='@xinyongid'";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }


        //信用考量体系判定表
        public static DataSet customer_xinyongpd(string customerid)
        {
            string[] paraname = new string[] { "@customerid" };
            string[] fieldsvalues = new string[] { customerid.ToString() };
            // Only rows whose kind is the literal '信用评定' are listed, so results saved with any
            // other kind by xinyjieguo_add are left out.
            string sql = "select xinyongid as 评定编号,xinymbid as 评定模板编号,djid as 业务登记号,customerid as 客户编号,客户名称,ftotal as 评分合计,dengji as 评定等级,pdren as 评定人,pdtime as 评定时间,remark as 备注 from tb_xinyjieguo,view_customer where tb_xinyjieguo.customerid=view_customer.客户编号 and tb_xinyjieguo.kind='信用评定' and customerid = '@customerid' order by pdtime desc ";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i].Replace("'", "''"));
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteDataSet(sql);
        }

        //专项信用评定集团计分标准
        public static int jkxinyset_add(double lavel_A, double lavel_B, double lavel_C, double lavel_D)
        {
            // All four values are doubles joined straight into the text; InvariantCulture keeps
            // the dot decimal so each stays one item in the values list.
            string sql = "insert into tb_jkxinyset(lavel_A,lavel_AA, lavel_AAA,lavel_FX) values(" + lavel_A.ToString(CultureInfo.InvariantCulture) + ", " + lavel_B.ToString(CultureInfo.InvariantCulture) + "," + lavel_C.ToString(CultureInfo.InvariantCulture) + "," + lavel_D.ToString(CultureInfo.InvariantCulture) + ")";
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Deletes one group-score row by numeric id.
        /// </summary>
        public static int jkxinyset_delete(int id)
        {
            string[] paraname = new string[] { "@id" };
            string[] fieldsvalues = new string[] { id.ToString() };
            string sql = "delete from tb_jkxinyset where id = @id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Uses the same parameter-to-column mapping as jkxinyset_add, with the int id joined in as
        /// digits for the where clause.
        /// </summary>
        public static int jkxinyset_update(int id, double lavel_A, double lavel_B, double lavel_C, double lavel_D)
        {
            string sql = "update tb_jkxinyset set lavel_A=" + lavel_A.ToString(CultureInfo.InvariantCulture) + ", lavel_AA=" + lavel_B.ToString(CultureInfo.InvariantCulture) + ", lavel_AAA=" + lavel_C.ToString(CultureInfo.InvariantCulture) + ",lavel_FX=" + lavel_D.ToString(CultureInfo.InvariantCulture) + " where id=" + id;
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteSuccess(sql);
        }
        /// <summary>
        /// The parameter arrays are empty, so the loop body never runs and the SQL is sent
        /// unchanged.
        /// </summary>
        public static DataSet jkxinyset_select()
        {
            string[] paraname = new string[] { };
            string[] fieldsvalues = new string[] { };
            // The aliases show lavel_A to lavel_FX as the A to D scoring columns, and order by id
            // desc lists the most recently numbered rows first.
            string sql = "select id as 编号, lavel_A as A级计分标准, lavel_AA as B级计分标准,lavel_AAA as C级计分标准, lavel_FX as D级计分标准 from tb_jkxinyset order by id desc";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteDataSet(sql);
        }
        /// <summary>
        /// Fetches one group-score row by numeric id.
        /// </summary>
        public static SqlDataReader jkxinyset_select_dr(int id)
        {
            string[] paraname = new string[] { "@id" };
            string[] fieldsvalues = new string[] { id.ToString() };
            string sql = "select * from tb_jkxinyset where id=@id";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
        /// <summary>
        /// The overload with no id returns at most one row, for callers that need a single scoring
        /// row.
        /// </summary>
        public static SqlDataReader jkxinyset_select_dr()
        {
            string[] paraname = new string[] { };
            string[] fieldsvalues = new string[] { };
            // top 1 with no order by lets the server pick which row comes back when the table
            // holds several.
            string sql = "select top 1* from tb_jkxinyset";
            for (int i = 0; i < fieldsvalues.Length; i++)
            {
                sql = sql.Replace(paraname[i], fieldsvalues[i]);
            }
            DbObjectSql doj = new DbObjectSql();
            return doj.ExcuteReader(sql);
        }
    }
}
