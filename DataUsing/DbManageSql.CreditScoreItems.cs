/*
 * Static methods that read and write a three-level scoring hierarchy, scoring templates and stored
 * results. The tables are tb_zixinlev1; tb_zixinlev2, linked by lev1id; tb_zixinlevitem, linked by
 * lev2id; tb_zixinmb, tb_zixinmblevset and tb_zixinmbinfo, keyed by zixinmbname; and
 * tb_zixinresult. Each method pairs placeholder names with values rendered as text and swaps each
 * value into a SQL string by plain text replacement, doubling single quotes wherever the SQL text
 * places the value inside a quoted literal. It then sends the finished text through a new
 * DataAccess.DbObjectSql: inserts go to IndertData, updates and deletes to ExcuteSuccess, and
 * reads come back as a SqlDataReader from ExcuteReader. The methods share no state, and only the
 * two cascading second-level deletes depend on statement order.
 */
using System.Globalization;
using System;
namespace DataUsing
{
    public partial class DbManageSql
    {
        #region  自信比评分项目一级指标 评分项目指标表-tb_ZixinLev1
        /// <summary>
        /// 自信比评分项目一级指标 删除
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static int zixinlev1_delete(int id)
        {
            // Removes only the tb_zixinlev1 row; tb_zixinlev2 and tb_zixinlevitem rows carrying
            // this id as lev1id are left alone here, and zixinlev2_delete_bylev1id is the method
            // that clears them by lev1id.
            string[] pName = { "@id" };
            // An int renders as digits with an optional leading minus sign, so no quote doubling
            // is done and the value goes into the SQL unquoted; for id 7 the text becomes delete
            // from tb_zixinlev1 where id=7.
            string[] pValue = { id.ToString() };
            string sqlText = "delete from tb_zixinlev1 where id=@id";
            // Placeholders are replaced in array order and string.Replace swaps every occurrence,
            // so pName and pValue must stay the same length and aligned index by index.
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The int that ExcuteSuccess returns is passed back to the caller unchanged.
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评分项目一级指标 读取by一级指标名称
        /// </summary>
        /// <param name="lev1name">Table:Field(lev1name) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlev1_select_bylev1name(string lev1name)
        {
            // The placeholder is used once, inside quotes, in the statement below.
            string[] pName = { "@lev1name" };
            // Calling ToString on a null lev1name throws NullReferenceException before any SQL is
            // built, so callers must pass a non-null string.
            string[] pValue = { lev1name.ToString() };
            // The placeholder sits inside single quotes, so the substituted value becomes a SQL
            // string literal rather than bare SQL.
            string sqlText = "select * from tb_zixinlev1 where lev1name='@lev1name'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Doubling each single quote keeps the value inside its literal: a name A'B turns
                // the clause into where lev1name='A''B'. Every row whose lev1name equals the value
                // is returned.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The open reader is handed to the caller, which reads the rows and closes it when
            // done.
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评分项目一级指标 读取by自增ID
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlev1_select_byid(int id)
        {
            // Same single-placeholder pattern as zixinlev1_delete, used here for a read.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // Returns every column of the row with this id; an id with no row gives a reader that
            // yields no rows.
            string sqlText = "select * from tb_zixinlev1 where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The reader goes back to the caller unread.
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评估模板指标 排序号读取by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmbinfo_showorder_select_byzixinmbname(string zixinmbname)
        {
            // Reads from tb_zixinmbinfo, not tb_zixinlev1, filtering by template name.
            string[] pName = { "@zixinmbname" };
            // A null template name throws NullReferenceException on ToString.
            string[] pValue = { zixinmbname.ToString() };
            // isnull(max(showorder),0) always yields exactly one row with a column named
            // showorder. It holds the largest showorder among the template's tb_zixinmbinfo rows,
            // or 0 when the template has none; rows with showorder 1, 2 and 5 give 5.
            string sqlText = "select isnull(max(showorder),0) as showorder from tb_zixinmbinfo where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // The name lands inside a quoted literal, so its quotes are doubled before
                // substitution.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion

        #region  自信比评分项目二级指标 评分项目指标表-tb_ZixinLev2
        /// <summary>
        /// 自信比评分项目二级指标 增加
        /// </summary>
        /// <param name="lev1id">Table:Field(lev1id) DataType:int</param>
        /// <param name="lev2name">Table:Field(lev2name) DataType:nvcarchar(50)</param>
        /// <param name="kind">Table:Field(kind) DataType:nvcarchar(2)</param>
        /// <param name="maxfzh2">Table:Field(maxfzh2) DataType:float</param>
        /// <param name="cacway">Table:Field(cacway) DataType:nvcarchar(2)</param>
        /// <param name="cacdatasouce">Table:Field(cacdatasouce) DataType:nvcarchar(200)</param>
        /// <param name="cacremark">Table:Field(cacremark) DataType:nvcarchar(200)</param>
        /// <param name="cashtbname">Table:Field(cashtbname) DataType:nvcarchar(50)</param>
        /// <param name="showorder">Table:Field(showorder) DataType:int</param>
        /// <returns></returns>
        public static int zixinlev2_add(int lev1id, string lev2name, string kind, double maxfzh2, string cacway, 
			string cacdatasouce, string cacremark, string cashtbname, int showorder)
        {
            // The nine names line up position by position with the nine values below. Because
            // replacement is purely textual and runs in array order, a placeholder whose text
            // begins another placeholder's text would have to come after it.
            string[] pName = { "@lev1id", "@lev2name", "@kind", "@maxfzh2", "@cacway", "@cacdatasouce", "@cacremark", "@cashtbname", "@showorder" };
			// maxfzh2 uses the invariant culture so a decimal point is written: 2.5 stays 2.5 even
			// where the current culture would print 2,5, which would split the number inside the
			// comma-separated values list. Every string parameter must be non-null because
			// ToString on null throws.
			string[] pValue = { lev1id.ToString(), lev2name.ToString(), kind.ToString(), maxfzh2.ToString(CultureInfo.InvariantCulture), cacway.ToString(), cacdatasouce.ToString(), cacremark.ToString(), cashtbname.ToString(), showorder.ToString() };
            // Numeric placeholders sit bare and string placeholders sit inside single quotes. No
            // id column is written by this insert; lev1id ties the new row to its first-level row.
            string sqlText = "insert into tb_zixinlev2(lev1id,lev2name,kind,maxfzh2,cacway,cacdatasouce,cacremark,cashtbname,showorder) values(@lev1id,'@lev2name','@kind',@maxfzh2,'@cacway','@cacdatasouce','@cacremark','@cashtbname',@showorder)";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Quote doubling runs on every value, including the numeric ones, where it changes
                // nothing because their text has no quotes.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // IndertData receives the finished insert text, and its int result is returned
            // unchanged.
            return dbOperat.IndertData(sqlText);
        }
        /// <summary>
        /// 自信比评分项目二级指标 修改
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <param name="lev2name">Table:Field(lev2name) DataType:nvcarchar(50)</param>
        /// <param name="kind">Table:Field(kind) DataType:nvcarchar(2)</param>
        /// <param name="maxfzh2">Table:Field(maxfzh2) DataType:float</param>
        /// <param name="cacway">Table:Field(cacway) DataType:nvcarchar(2)</param>
        /// <param name="cacdatasouce">Table:Field(cacdatasouce) DataType:nvcarchar(200)</param>
        /// <param name="cacremark">Table:Field(cacremark) DataType:nvcarchar(200)</param>
        /// <param name="cashtbname">Table:Field(cashtbname) DataType:nvcarchar(50)</param>
        /// <param name="showorder">Table:Field(showorder) DataType:int</param>
        /// <returns></returns>
		public static int zixinlev2_update(int id, string lev2name, string kind, double maxfzh2, string cacway, 
			string cacdatasouce, string cacremark, string cashtbname, int showorder)
        {
            // id appears only in the where clause below; lev1id is not among the set columns, so
            // an update never moves a second-level row to another first-level row.
            string[] pName = { "@id", "@lev2name", "@kind", "@maxfzh2", "@cacway", "@cacdatasouce", "@cacremark", "@cashtbname", "@showorder" };
			// maxfzh2 is formatted with the invariant culture, as in zixinlev2_add; string
			// parameters must be non-null.
			string[] pValue = { id.ToString(), lev2name.ToString(), kind.ToString(), maxfzh2.ToString(CultureInfo.InvariantCulture), cacway.ToString(), cacdatasouce.ToString(), cacremark.ToString(), cashtbname.ToString(), showorder.ToString() };
            // Every listed column is overwritten, so a caller changing one field must still pass
            // the current values of all the others.
            string sqlText = "update tb_zixinlev2 set lev2name='@lev2name',kind='@kind',maxfzh2=@maxfzh2,cacway='@cacway',cacdatasouce='@cacdatasouce',cacremark='@cacremark',cashtbname='@cashtbname',showorder=@showorder where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Each value is quote-doubled before it replaces its placeholder.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The result of ExcuteSuccess is returned as is.
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评分项目二级指标 删除
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static int zixinlev2_delete(int id)
        {
            // The same id fills both statements below.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // Items whose lev2id points at this second-level row are deleted first, so no item is
            // left referring to a removed id.
            string sqlText = "delete from tb_zixinlevitem where lev2id=@id";
            // The second-level row itself is deleted by its own id.
            string sqlText2 = "delete from tb_zixinlev2 where id=@id";
            // One loop substitutes the id into both statement texts.
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
                sqlText2 = sqlText2.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The item delete runs first, then the row delete, as two separate calls on the same
            // DbObjectSql.
            int success = dbOperat.ExcuteSuccess(sqlText);
            // The return is the sum of both ExcuteSuccess results, so the caller sees one combined
            // number, not the outcome of each statement separately.
            success += dbOperat.ExcuteSuccess(sqlText2);
            return success;
        }
        /// <summary>
        /// 自信比评分项目二级指标 删除by一级指标ID
        /// </summary>
        /// <param name="lev1id">Table:Field(lev1id) DataType:int</param>
        /// <returns></returns>
        public static int zixinlev2_delete_bylev1id(int lev1id)
        {
            // A single placeholder is shared by both statements.
            string[] pName = { "@lev1id" };
            string[] pValue = { lev1id.ToString() };
            // The subquery finds the second-level ids under this lev1id and deletes their items.
            // It must run before sqlText2: once those tb_zixinlev2 rows are gone, the subquery
            // would find no ids and the items would remain.
            string sqlText = "delete from tb_zixinlevitem where lev2id in (select id from tb_zixinlev2 where lev1id=@lev1id)";
            // Then every second-level row with this lev1id is removed; the tb_zixinlev1 row itself
            // is left for zixinlev1_delete.
            string sqlText2 = "delete from tb_zixinlev2 where lev1id=@lev1id";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Both statements receive the same lev1id text.
                sqlText = sqlText.Replace(pName[i], pValue[i]);
                sqlText2 = sqlText2.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // Order matters here, for the subquery reason given on the first statement.
            int success = dbOperat.ExcuteSuccess(sqlText);
            // The two results are added into one return value.
            success += dbOperat.ExcuteSuccess(sqlText2);
            return success;
        }
        /// <summary>
        /// 自信比评分项目二级指标 读取by自增ID
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlev2_select_byid(int id)
        {
            // Single id lookup in tb_zixinlev2, same pattern as the other byid reads.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // An id with no row yields an empty reader rather than an error from this method.
            string sqlText = "select * from tb_zixinlev2 where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评分项目二级指标  排序号读取by一级指标ID
        /// </summary>
        /// <param name="lev1id">Table:Field(lev1id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlev2_showorder_select_bylev1id(int lev1id)
        {
            // The lev1id is an int, so it goes into the SQL unquoted.
            string[] pName = { "@lev1id" };
            string[] pValue = { lev1id.ToString() };
            // Always one row, with a column named showorder: the highest showorder among the
            // second-level rows of this lev1id, or 0 when it has none, for example 0 for a
            // first-level row with no children yet.
            string sqlText = "select isnull(max(showorder),0) as showorder from tb_zixinlev2 where lev1id=@lev1id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评分项目二级指标 读取by一级指标ID
        /// </summary>
        /// <param name="lev1id">Table:Field(lev1id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlev2_select_bylev1id(int lev1id)
        {
            // Lists the second-level rows of one first-level row.
            string[] pName = { "@lev1id" };
            string[] pValue = { lev1id.ToString() };
            // Rows come back in ascending showorder. Rows with equal showorder have no guaranteed
            // relative order in SQL.
            string sqlText = "select * from tb_zixinlev2 where lev1id=@lev1id order by showorder asc ";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion

        #region  自信比评分项目三级指标 评分项目指标表-tb_ZixinLevItem
        /// <summary>
        /// 自信比评分项目三级指标 增加
        /// </summary>
        /// <param name="lev2id">Table:Field(lev2id) DataType:int</param>
        /// <param name="itemname">Table:Field(itemname) DataType:nvcarchar(50)</param>
        /// <param name="fzh">Table:Field(fzh) DataType:float</param>
        /// <param name="topvalue">Table:Field(topvalue) DataType:nvcarchar(50)</param>
        /// <param name="ishavetop">Table:Field(ishavetop) DataType:nvcarchar(2)</param>
        /// <param name="lowvalue">Table:Field(lowvalue) DataType:nvcarchar(50)</param>
        /// <param name="ishavelow">Table:Field(ishavelow) DataType:nvcarchar(2)</param>
        /// <returns></returns>
		public static int zixinlevitem_add(int lev2id, string itemname, double fzh, string topvalue, string ishavetop, 
			string lowvalue, string ishavelow)
        {
            // Seven names aligned with seven values, replaced in array order.
            string[] pName = { "@lev2id", "@itemname", "@fzh", "@topvalue", "@ishavetop", "@lowvalue", "@ishavelow" };
			// fzh goes through the invariant culture for the same decimal-point reason as in
			// zixinlev2_add. topvalue and lowvalue are already strings here and are stored as
			// quoted text, not numbers.
			string[] pValue = { lev2id.ToString(), itemname.ToString(), fzh.ToString(CultureInfo.InvariantCulture), topvalue.ToString(), ishavetop.ToString(), lowvalue.ToString(), ishavelow.ToString() };
            // No id column is written; lev2id links the item to its second-level row, and only
            // lev2id and fzh are placed bare.
            string sqlText = "insert into tb_zixinlevitem(lev2id,itemname,fzh,topvalue,ishavetop,lowvalue,ishavelow) values(@lev2id,'@itemname',@fzh,'@topvalue','@ishavetop','@lowvalue','@ishavelow')";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Quotes in itemname, topvalue, lowvalue and the two flag strings are doubled, so
                // a value like A'B is stored as A'B.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The IndertData result is returned unchanged.
            return dbOperat.IndertData(sqlText);
        }
        /// <summary>
        /// 自信比评分项目三级指标 修改
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <param name="itemname">Table:Field(itemname) DataType:nvcarchar(50)</param>
        /// <param name="fzh">Table:Field(fzh) DataType:float</param>
        /// <param name="topvalue">Table:Field(topvalue) DataType:nvcarchar(50)</param>
        /// <param name="ishavetop">Table:Field(ishavetop) DataType:nvcarchar(2)</param>
        /// <param name="lowvalue">Table:Field(lowvalue) DataType:nvcarchar(50)</param>
        /// <param name="ishavelow">Table:Field(ishavelow) DataType:nvcarchar(2)</param>
        /// <returns></returns>
		public static int zixinlevitem_update(int id, string itemname, double fzh, string topvalue, string ishavetop, 
			string lowvalue, string ishavelow)
        {
            // id is matched in the where clause only; lev2id is not among the set columns, so an
            // item stays under its second-level row.
            string[] pName = { "@id", "@itemname", "@fzh", "@topvalue", "@ishavetop", "@lowvalue", "@ishavelow" };
			// fzh is formatted with the invariant culture; all string parameters must be non-null.
			string[] pValue = { id.ToString(), itemname.ToString(), fzh.ToString(CultureInfo.InvariantCulture), topvalue.ToString(), ishavetop.ToString(), lowvalue.ToString(), ishavelow.ToString() };
            // All six data columns are overwritten together, so unchanged fields must be passed
            // with their current values.
            string sqlText = "update tb_zixinlevitem set itemname='@itemname',fzh=@fzh,topvalue='@topvalue',ishavetop='@ishavetop',lowvalue='@lowvalue',ishavelow='@ishavelow' where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Each value is quote-doubled before substitution.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评分项目三级指标 删除
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static int zixinlevitem_delete(int id)
        {
            // Deletes a single item by its id.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // Other items under the same second-level row are not affected.
            string sqlText = "delete from tb_zixinlevitem where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评分项目三级指标 删除by二级指标ID
        /// </summary>
        /// <param name="lev2id">Table:Field(lev2id) DataType:int</param>
        /// <returns></returns>
        public static int zixinlevitem_delete_bylev2id(int lev2id)
        {
            // Int placeholder, substituted without quoting.
            string[] pName = { "@lev2id" };
            string[] pValue = { lev2id.ToString() };
            // Runs the same item delete as the first statement of zixinlev2_delete but leaves the
            // tb_zixinlev2 row in place.
            string sqlText = "delete from tb_zixinlevitem where lev2id=@lev2id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评分项目三级指标 读取by自增ID
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlevitem_select_byid(int id)
        {
            // Single-row read from tb_zixinlevitem by id.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // A missing id gives a reader with no rows.
            string sqlText = "select * from tb_zixinlevitem where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评分项目三级指标 读取by二级指标ID
        /// </summary>
        /// <param name="lev2id">Table:Field(lev2id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlevitem_select_bylev2id(int lev2id)
        {
            // Lists the items of one second-level row.
            string[] pName = { "@lev2id" };
            string[] pValue = { lev2id.ToString() };
            // There is no order by clause, so row order is whatever the database returns;
            // zixinlevitem_select_bylev2id2 is the variant that sorts.
            string sqlText = "select * from tb_zixinlevitem where lev2id=@lev2id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评分项目三级指标 读取by二级指标ID
        /// </summary>
        /// <param name="lev2id">Table:Field(lev2id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinlevitem_select_bylev2id2(int lev2id)
        {
            // Same filter as zixinlevitem_select_bylev2id.
            string[] pName = { "@lev2id" };
            string[] pValue = { lev2id.ToString() };
            // Items come back sorted by fzh from highest to lowest, for example fzh values 10, 6
            // and 3 in that order.
            string sqlText = "select * from tb_zixinlevitem where lev2id=@lev2id order by fzh desc ";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion

        #region  自信比评估模板 评分模板设置表-tb_ZixinMb
        /// <summary>
        /// 自信比评估模板 增加
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <param name="remark">Table:Field(remark) DataType:nvcarchar(200)</param>
        /// <param name="dxperct">Table:Field(dxperct) DataType:float</param>
        /// <param name="dlperct">Table:Field(dlperct) DataType:float</param>
        /// <returns></returns>
        public static int zixinmb_add(string zixinmbname, string remark, double dxperct, double dlperct)
        {
            // Four names aligned with four values.
            string[] pName = { "@zixinmbname", "@remark", "@dxperct", "@dlperct" };
			// Both percentages use the invariant culture, so 0.6 is written as 0.6 inside the
			// values list; the two strings must be non-null.
			string[] pValue = { zixinmbname.ToString(), remark.ToString(), dxperct.ToString(CultureInfo.InvariantCulture), dlperct.ToString(CultureInfo.InvariantCulture) };
            // No id column is written; the update, delete and select methods below find template
            // rows by zixinmbname.
            string sqlText = "insert into tb_zixinmb(zixinmbname,remark,dxperct,dlperct) values('@zixinmbname','@remark',@dxperct,@dlperct)";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Quotes in the name and remark are doubled before substitution.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.IndertData(sqlText);
        }
        /// <summary>
        /// 自信比评估模板 修改
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <param name="remark">Table:Field(remark) DataType:nvcarchar(200)</param>
        /// <param name="dxperct">Table:Field(dxperct) DataType:float</param>
        /// <param name="dlperct">Table:Field(dlperct) DataType:float</param>
        /// <returns></returns>
		public static int zixinmb_update(string zixinmbname, string remark, double dxperct, double dlperct)
        {
            // Same names and values as zixinmb_add; zixinmbname is used only to find rows.
            string[] pName = { "@zixinmbname", "@remark", "@dxperct", "@dlperct" };
			string[] pValue = { zixinmbname.ToString(), remark.ToString(), dxperct.ToString(CultureInfo.InvariantCulture), dlperct.ToString(CultureInfo.InvariantCulture) };
            // The name appears only in the where clause, so it is never changed, and every row
            // with that name receives the new remark and percentages.
            string sqlText = "update tb_zixinmb set remark='@remark',dxperct=@dxperct,dlperct=@dlperct where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Quote doubling applies to the name in the where clause too, so a name containing
                // a quote still matches its stored row.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估模板 删除
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static int zixinmb_delete(string zixinmbname)
        {
            // Deletes template rows by name.
            string[] pName = { "@zixinmbname" };
            string[] pValue = { zixinmbname.ToString() };
            // Only tb_zixinmb rows go; zixinmblevset_delete_bymbname and
            // zixinmbinfo_delete_bymbname are the methods that clear the same name from the other
            // two template tables.
            string sqlText = "delete from tb_zixinmb where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // The name is quote-doubled because it sits inside a literal.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估模板 读取by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmb_select_bymbname(string zixinmbname)
        {
            // Reads template rows by name.
            string[] pName = { "@zixinmbname" };
            string[] pValue = { zixinmbname.ToString() };
            // Every column of each row with this name is returned.
            string sqlText = "select * from tb_zixinmb where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Quotes in the name are doubled so it stays inside its literal.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评估模板  读取模板名称
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmb_select_mbname()
        {
            // Both arrays are empty, so the loop below runs zero times and the SQL text is sent
            // exactly as written.
            string[] pName = {  };
            string[] pValue = {  };
            // Returns every template row, sorted by name ascending.
            string sqlText = "select * from tb_zixinmb order by zixinmbname asc ";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion

        #region  自信比评估模板形象标识级别设置 评分模板设置表-tb_ZixinMbLevSet
        /// <summary>
        /// 自信比评估模板形象标识级别设置 增加
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <param name="lavelname">Table:Field(lavelname) DataType:nvcarchar(50)</param>
        /// <param name="shouxinsum">Table:Field(shouxinsum) DataType:float</param>
        /// <param name="remark">Table:Field(remark) DataType:nvcarchar(200)</param>
        /// <param name="topvalue">Table:Field(topvalue) DataType:float</param>
        /// <param name="ishavetop">Table:Field(ishavetop) DataType:nvcarchar(2)</param>
        /// <param name="lowvalue">Table:Field(lowvalue) DataType:float</param>
        /// <param name="ishavelow">Table:Field(ishavelow) DataType:nvcarchar(2)</param>
        /// <param name="fxjianyi">Table:Field(fxjianyi) DataType:nvcarchar(200)</param>
        /// <returns></returns>
		public static int zixinmblevset_add(string zixinmbname, string lavelname, double shouxinsum, string remark, double topvalue, 
			string ishavetop, double lowvalue, string ishavelow, string fxjianyi)
        {
            // Nine names aligned with nine values; they are replaced in array order.
            string[] pName = { "@zixinmbname", "@lavelname", "@shouxinsum", "@remark", "@topvalue", "@ishavetop", "@lowvalue", "@ishavelow", "@fxjianyi" };
			// Here topvalue and lowvalue are doubles, unlike in tb_zixinlevitem. They go into the
			// SQL unquoted after invariant formatting, as does shouxinsum, so topvalue 80.5 is
			// written as 80.5.
			string[] pValue = { zixinmbname.ToString(), lavelname.ToString(), shouxinsum.ToString(CultureInfo.InvariantCulture), remark.ToString(), topvalue.ToString(CultureInfo.InvariantCulture), ishavetop.ToString(), lowvalue.ToString(CultureInfo.InvariantCulture), ishavelow.ToString(), fxjianyi.ToString() };
            // Three numeric placeholders are bare and six text placeholders are quoted; the column
            // list and the values list must stay in the same order.
            string sqlText = "insert into tb_zixinmblevset(zixinmbname,lavelname,shouxinsum,remark,topvalue,ishavetop,lowvalue,ishavelow,fxjianyi) values('@zixinmbname','@lavelname',@shouxinsum,'@remark',@topvalue,'@ishavetop',@lowvalue,'@ishavelow','@fxjianyi')";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Quotes in the text values are doubled before substitution.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.IndertData(sqlText);
        }
        /// <summary>
        /// 自信比评估模板形象标识级别设置 删除
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static int zixinmblevset_delete(int id)
        {
            // Deletes one level setting by id.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // The id is an int, so it is not quoted.
            string sqlText = "delete from tb_zixinmblevset where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估模板形象标识级别设置 删除by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static int zixinmblevset_delete_bymbname(string zixinmbname)
        {
            // Deletes level settings by template name.
            string[] pName = { "@zixinmbname" };
            string[] pValue = { zixinmbname.ToString() };
            // Removes every level setting for the template name in one statement.
            string sqlText = "delete from tb_zixinmblevset where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // The name is quote-doubled before it is placed in the literal.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估模板形象标识级别设置 读取by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmblevset_select_bymbname(string zixinmbname)
        {
            // Reads the level settings of one template.
            string[] pName = { "@zixinmbname" };
            string[] pValue = { zixinmbname.ToString() };
            // No order by clause, so callers that need ordered levels must sort the rows
            // themselves.
            string sqlText = "select * from tb_zixinmblevset where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion

        #region  自信比评估模板构成维度设置 评分模板设置表-tb_ZixinMbInfo
        /// <summary>
        /// 自信比评估模板构成维度设置 增加
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <param name="lev1id">Table:Field(lev1id) DataType:int</param>
        /// <param name="showorder">Table:Field(showorder) DataType:int</param>
        /// <returns></returns>
		public static int zixinmbinfo_add(string zixinmbname, int lev1id, int showorder)
        {
            // Three names aligned with three values.
            string[] pName = { "@zixinmbname", "@lev1id", "@showorder" };
			// Only zixinmbname can contain quotes; lev1id and showorder are ints placed bare.
			string[] pValue = { zixinmbname.ToString(), lev1id.ToString(), showorder.ToString() };
            // Links a template name to a first-level id at a display position;
            // zixinmbinfo_showorder_select_byzixinmbname reports the largest showorder already
            // stored for the same name.
            string sqlText = "insert into tb_zixinmbinfo(zixinmbname,lev1id,showorder) values('@zixinmbname',@lev1id,@showorder)";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.IndertData(sqlText);
        }
        /// <summary>
        /// 自信比评估模板构成维度设置 删除
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static int zixinmbinfo_delete(int id)
        {
            // Deletes one membership row by id.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // The tb_zixinlev1 row it points at is not touched.
            string sqlText = "delete from tb_zixinmbinfo where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估模板构成维度设置 删除by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static int zixinmbinfo_delete_bymbname(string zixinmbname)
        {
            // Deletes membership rows by template name.
            string[] pName = { "@zixinmbname" };
            string[] pValue = { zixinmbname.ToString() };
            // Deletes every membership row of the template in one statement.
            string sqlText = "delete from tb_zixinmbinfo where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估模板构成维度设置 读取by自增ID
        /// </summary>
        /// <param name="id">Table:Field(id) DataType:int</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmbinfo_select_byid(int id)
        {
            // Reads one membership row by id.
            string[] pName = { "@id" };
            string[] pValue = { id.ToString() };
            // A missing id yields a reader with no rows.
            string sqlText = "select * from tb_zixinmbinfo where id=@id";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i]);
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评估模板构成维度设置 读取by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmbinfo_select_bymbname(string zixinmbname)
        {
            // Reads the membership rows of one template.
            string[] pName = { "@zixinmbname" };
            string[] pValue = { zixinmbname.ToString() };
            // No order by clause here; zixinmbinfo_lev1_select_bymbname returns rows ordered by
            // showorder.
            string sqlText = "select * from tb_zixinmbinfo where zixinmbname='@zixinmbname'";
            for (int i = 0; i < pValue.Length; i++)
            {
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        /// <summary>
        /// 自信比评估模板构成维度设置 读取by模板名称
        /// </summary>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinmbinfo_lev1_select_bymbname(string zixinmbname,string kind)
        {
            // Two placeholders: the template name and a value matched against
            // tb_zixinlev1.lev1kind.
            string[] pName = { "@zixinmbname", "@kind" };
            // Both strings must be non-null, since ToString is called on each.
            string[] pValue = { zixinmbname.ToString(), kind.ToString() };
            // Joins each membership row to its tb_zixinlev1 row through lev1id = id. It keeps the
            // rows for this template whose lev1kind equals kind and returns only lev1id, lev1name
            // and maxfzh1, in ascending showorder.
            string sqlText = "select lev1id,lev1name,maxfzh1 from tb_zixinmbinfo,tb_zixinlev1 where tb_zixinmbinfo.lev1id"
                +"=tb_zixinlev1.id and zixinmbname='@zixinmbname' and tb_zixinlev1.lev1kind='@kind' order by showorder asc ";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Both values end up inside quoted literals, so both have their quotes doubled;
                // kind A'B becomes lev1kind='A''B'.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion

        #region  自信比评估结果反馈 评估结果反馈表-tb_ZixinResult
        /// <summary>
        /// 自信比评估结果反馈 增加
        /// </summary>
        /// <param name="zixinid">Table:Field(zixinid) DataType:nvcarchar(50)</param>
        /// <param name="zixinname">Table:Field(zixinname) DataType:nvcarchar(50)</param>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <param name="bsid">Table:Field(bsid) DataType:nvcarchar(50)</param>
        /// <param name="csid">Table:Field(csid) DataType:nvcarchar(50)</param>
        /// <param name="zixinfzh">Table:Field(zixinfzh) DataType:float</param>
        /// <param name="dxfzh">Table:Field(dxfzh) DataType:float</param>
        /// <param name="dlfzh">Table:Field(dlfzh) DataType:float</param>
        /// <param name="zixindfen">Table:Field(zixindfen) DataType:float</param>
        /// <param name="lavelname">Table:Field(lavelname) DataType:nvcarchar(50)</param>
        /// <param name="shouxinsum">Table:Field(shouxinsum) DataType:float</param>
        /// <param name="fxjianyi">Table:Field(fxjianyi) DataType:nvcarchar(200)</param>
        /// <param name="fxremark">Table:Field(fxremark) DataType:nvcarchar(200)</param>
        /// <param name="pdren">Table:Field(pdren) DataType:nvcarchar(50)</param>
        /// <param name="xmrole">Table:Field(xmrole) DataType:nvcarchar(50)</param>
        /// <param name="pdtime">Table:Field(pdtime) DataType:nvcarchar(20)</param>
        /// <param name="remark">Table:Field(remark) DataType:nvcarchar(200)</param>
        /// <param name="jbbumen">Table:Field(jbbumen) DataType:nvcarchar(50)</param>
        /// <param name="jbcom">Table:Field(jbcom) DataType:nvcarchar(50)</param>
        /// <returns></returns>
		public static int zixinresult_add(string zixinid, string zixinname, string zixinmbname, string bsid, string csid, 
			double zixinfzh, double dxfzh, double dlfzh, double zixindfen, string lavelname, 
			double shouxinsum, string fxjianyi, string fxremark, string pdren, string xmrole, 
			string pdtime, string remark, string jbbumen, string jbcom)
        {
            // Nineteen names aligned with nineteen values. zixinid is a string key and goes into a
            // quoted literal like the other text values.
            string[] pName = { "@zixinid", "@zixinname", "@zixinmbname", "@bsid", "@csid", "@zixinfzh", "@dxfzh", "@dlfzh", "@zixindfen", "@lavelname", "@shouxinsum", "@fxjianyi", "@fxremark", "@pdren", "@xmrole", "@pdtime", "@remark", "@jbbumen", "@jbcom" };
			// The five doubles (zixinfzh, dxfzh, dlfzh, zixindfen, shouxinsum) use the invariant
			// culture. Every other value is a string that must be non-null, and pdtime is stored
			// as given text, not as a date.
			string[] pValue = { zixinid.ToString(), zixinname.ToString(), zixinmbname.ToString(), bsid.ToString(), csid.ToString(), zixinfzh.ToString(CultureInfo.InvariantCulture), dxfzh.ToString(CultureInfo.InvariantCulture), dlfzh.ToString(CultureInfo.InvariantCulture), zixindfen.ToString(CultureInfo.InvariantCulture), lavelname.ToString(), shouxinsum.ToString(CultureInfo.InvariantCulture), fxjianyi.ToString(), fxremark.ToString(), pdren.ToString(), xmrole.ToString(), pdtime.ToString(), remark.ToString(), jbbumen.ToString(), jbcom.ToString() };
            // Five numeric placeholders are bare and fourteen text placeholders are quoted; the
            // column list and the values list must keep the same order.
            string sqlText = "insert into tb_zixinresult(zixinid,zixinname,zixinmbname,bsid,csid,zixinfzh,dxfzh,dlfzh,zixindfen,lavelname,shouxinsum,fxjianyi,fxremark,pdren,xmrole,pdtime,remark,jbbumen,jbcom) values('@zixinid','@zixinname','@zixinmbname','@bsid','@csid',@zixinfzh,@dxfzh,@dlfzh,@zixindfen,'@lavelname',@shouxinsum,'@fxjianyi','@fxremark','@pdren','@xmrole','@pdtime','@remark','@jbbumen','@jbcom')";
            for (int i = 0; i < pValue.Length; i++)
            {
                // Replacement is textual and runs in array order. The text @remark does not occur
                // inside @fxremark, since the character before remark there is x, not @, so
                // replacing both names leaves each in its own place.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.IndertData(sqlText);
        }
        /// <summary>
        /// 自信比评估结果反馈 修改
        /// </summary>
        /// <param name="zixinid">Table:Field(zixinid) DataType:nvcarchar(50)</param>
        /// <param name="zixinname">Table:Field(zixinname) DataType:nvcarchar(50)</param>
        /// <param name="zixinmbname">Table:Field(zixinmbname) DataType:nvcarchar(50)</param>
        /// <param name="bsid">Table:Field(bsid) DataType:nvcarchar(50)</param>
        /// <param name="csid">Table:Field(csid) DataType:nvcarchar(50)</param>
        /// <param name="zixinfzh">Table:Field(zixinfzh) DataType:float</param>
        /// <param name="dxfzh">Table:Field(dxfzh) DataType:float</param>
        /// <param name="dlfzh">Table:Field(dlfzh) DataType:float</param>
        /// <param name="zixindfen">Table:Field(zixindfen) DataType:float</param>
        /// <param name="lavelname">Table:Field(lavelname) DataType:nvcarchar(50)</param>
        /// <param name="shouxinsum">Table:Field(shouxinsum) DataType:float</param>
        /// <param name="fxjianyi">Table:Field(fxjianyi) DataType:nvcarchar(200)</param>
        /// <param name="fxremark">Table:Field(fxremark) DataType:nvcarchar(200)</param>
        /// <param name="pdren">Table:Field(pdren) DataType:nvcarchar(50)</param>
        /// <param name="xmrole">Table:Field(xmrole) DataType:nvcarchar(50)</param>
        /// <param name="pdtime">Table:Field(pdtime) DataType:nvcarchar(20)</param>
        /// <param name="remark">Table:Field(remark) DataType:nvcarchar(200)</param>
        /// <param name="jbbumen">Table:Field(jbbumen) DataType:nvcarchar(50)</param>
        /// <param name="jbcom">Table:Field(jbcom) DataType:nvcarchar(50)</param>
        /// <returns></returns>
		public static int zixinresult_update(string zixinid, string zixinname, string zixinmbname, string bsid, string csid, 
			double zixinfzh, double dxfzh, double dlfzh, double zixindfen, string lavelname, 
			double shouxinsum, string fxjianyi, string fxremark, string pdren, string xmrole, 
			string pdtime, string remark, string jbbumen, string jbcom)
        {
            // Same nineteen names as zixinresult_add.
            string[] pName = { "@zixinid", "@zixinname", "@zixinmbname", "@bsid", "@csid", "@zixinfzh", "@dxfzh", "@dlfzh", "@zixindfen", "@lavelname", "@shouxinsum", "@fxjianyi", "@fxremark", "@pdren", "@xmrole", "@pdtime", "@remark", "@jbbumen", "@jbcom" };
			// Doubles use the invariant culture; string parameters must be non-null.
			string[] pValue = { zixinid.ToString(), zixinname.ToString(), zixinmbname.ToString(), bsid.ToString(), csid.ToString(), zixinfzh.ToString(CultureInfo.InvariantCulture), dxfzh.ToString(CultureInfo.InvariantCulture), dlfzh.ToString(CultureInfo.InvariantCulture), zixindfen.ToString(CultureInfo.InvariantCulture), lavelname.ToString(), shouxinsum.ToString(CultureInfo.InvariantCulture), fxjianyi.ToString(), fxremark.ToString(), pdren.ToString(), xmrole.ToString(), pdtime.ToString(), remark.ToString(), jbbumen.ToString(), jbcom.ToString() };
            // zixinid appears only in the where clause, so the key is never changed, and every row
            // with that zixinid has all eighteen other columns overwritten.
            string sqlText = "update tb_zixinresult set zixinname='@zixinname',zixinmbname='@zixinmbname',bsid='@bsid',csid='@csid',zixinfzh=@zixinfzh,dxfzh=@dxfzh,dlfzh=@dlfzh,zixindfen=@zixindfen,lavelname='@lavelname',shouxinsum=@shouxinsum,fxjianyi='@fxjianyi',fxremark='@fxremark',pdren='@pdren',xmrole='@xmrole',pdtime='@pdtime',remark='@remark',jbbumen='@jbbumen',jbcom='@jbcom' where zixinid='@zixinid'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // All values are quote-doubled, including zixinid in the where clause.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The ExcuteSuccess result is returned unchanged.
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估结果反馈 删除
        /// </summary>
        /// <param name="zixinid">Table:Field(zixinid) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static int zixinresult_delete(string zixinid)
        {
            // Deletes results by zixinid.
            string[] pName = { "@zixinid" };
            string[] pValue = { zixinid.ToString() };
            // Every result row with this zixinid is removed.
            string sqlText = "delete from tb_zixinresult where zixinid='@zixinid'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // zixinid is quote-doubled since it sits inside a literal.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            return dbOperat.ExcuteSuccess(sqlText);
        }
        /// <summary>
        /// 自信比评估结果反馈 读取by自信ID
        /// </summary>
        /// <param name="zixinid">Table:Field(zixinid) DataType:nvcarchar(50)</param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader zixinresult_select_byzixinid(string zixinid)
        {
            // Reads results by zixinid.
            string[] pName = { "@zixinid" };
            string[] pValue = { zixinid.ToString() };
            // Returns all columns of the result rows with this zixinid.
            string sqlText = "select * from tb_zixinresult where zixinid='@zixinid'";
            for (int i = 0; i < pValue.Length; i++)
            {
                // The key is quote-doubled before substitution.
                sqlText = sqlText.Replace(pName[i], pValue[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbOperat = new DataAccess.DbObjectSql();
            // The reader is returned to the caller, which reads it and closes it.
            return dbOperat.ExcuteReader(sqlText);
        }
        #endregion
    }
}
