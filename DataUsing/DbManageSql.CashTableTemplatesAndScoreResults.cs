/*
 * Static helpers on the partial DbManageSql class that build SQL text and run it through a new
 * DbObjectSql. They cover score results, a workflow lookup table, a three-level subject code
 * table, and cash-table column, template and column-header tables. Most methods follow one
 * pattern: parallel holder and replacement arrays, a query string holding the holder tokens, and a
 * loop that swaps each token for its value before a single call to IndertData, ExcuteSuccess or
 * ExcuteReader. No state is kept between calls. Results are passed back as they come, except in
 * cashtbmb_delete, which adds six of them together.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using CommFunctions;
using GMS;
namespace DataUsing
{
    public partial class DbManageSql
    {
        //========= Start DbManage For TB_ZIXINRESULTLEV1LIST ====================
        /// <summary>
        /// 向表tb_zixinresultlev1list添加记录,记录列名与类型如下：
        /// 自信id(zixinid),VARCHAR(20),一级要素id(lev1id),INT,该一级要素得分(fzh1),NUMERIC(18, 3)
        /// </summary>
        /// <returns>0表示成功</returns> 
        public static int zixinresultlev1list_add(string zixinid,int lev1id,double fzh1)
        {

            // Tokens and values are paired by index, so holder and replacement must keep the same
            // length and order. The loop counts replacement.Length and reads holder[i], so a
            // shorter holder array throws IndexOutOfRangeException.
            String[] holder = { "@zixinid", "@lev1id", "@fzh1" };
            // fzh1 is formatted with the invariant culture so its decimal separator is always a
            // dot. Under a culture such as de-DE, 12.5 would become "12,5", and that comma would
            // split the values list into four entries for three columns. Calling ToString on a
            // null zixinid throws NullReferenceException before any SQL is built.
            String[] replacement = { zixinid.ToString(), lev1id.ToString(), fzh1.ToString(CultureInfo.InvariantCulture) };
            // zixinid sits inside single quotes because it goes into a text literal; lev1id and
            // fzh1 are written bare as numeric literals.
            String query = "insert into tb_zixinresultlev1list(zixinid,lev1id,fzh1) values('@zixinid',@lev1id,@fzh1)";

            // Each pass replaces every occurrence of one token. Single quotes in the value are
            // doubled first, so a value ab'c ends up as 'ab''c' inside the literal. Passes run in
            // array order, and each later pass also scans text put in by earlier passes.
            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            // The result of IndertData is handed back unchanged; this method adds no checking of
            // its own.
            return dbObject.IndertData(query);
        }
        /// <summary>
        /// 删除表tb_zixinresultlev1list中自信id(zixinid)为zixinid的记录
        /// </summary>
        /// <param name="zixinid">自信id,VARCHAR(20)</param>
        /// <returns>0表示成功</returns>
        public static int zixinresultlev1list_delete_byzixinid(string zixinid)
        {

            String[] holder = { "@zixinid" };
            String[] replacement = { zixinid.ToString() };
            // Every level-one score row carrying this zixinid is removed; if no row matches, the
            // statement still runs and deletes nothing.
            String query = "delete from tb_zixinresultlev1list where zixinid='@zixinid'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);
        }
        /// <summary>
        /// 列记录
        /// </summary>
        public static SqlDataReader zixinresultlev1list_lev1_select_bymbname(string zixinid,string kind)
        {
            String[] holder = {"@zixinid","@kind"};
            String[] replacement = { zixinid.ToString(), kind.ToString()};
            // Four tables are joined through WHERE conditions. Template info joins to result by
            // template name, template info to score rows by lev1id, result to score rows by
            // zixinid, and score rows to tb_zixinlev1 by id. The kind filter is applied to
            // tb_zixinlev1.lev1kind. distinct drops rows identical in all five selected columns,
            // and rows come back in the template's showorder.
            String query = "select distinct tb_zixinresultlev1list.lev1id as lev1id,lev1name,maxfzh1,fzh1,tb_zixinmbinfo.showorder from tb_zixinmbinfo,tb_zixinresult,tb_zixinresultlev1list,tb_zixinlev1 where " +
                " tb_zixinmbinfo.zixinmbname=tb_zixinresult.zixinmbname and tb_zixinmbinfo.lev1id=tb_zixinresultlev1list.lev1id and tb_zixinresult.zixinid=tb_zixinresultlev1list.zixinid " +
                "and tb_zixinresultlev1list.lev1id=tb_zixinlev1.id and tb_zixinresultlev1list.zixinid='@zixinid' and tb_zixinlev1.lev1kind='@kind'" +
                " order by tb_zixinmbinfo.showorder asc ";
            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            // The SqlDataReader comes back open. The caller reads it and must close or dispose it,
            // since a reader keeps its connection busy until then.
            return dbObject.ExcuteReader(query);
        }


        /// <summary>
        /// 列记录-自信id
        /// </summary>
        public static SqlDataReader zixinresultlev2list_select_byzixinid(string zixinid,int lev1id)
        {
            String[] holder = {"@zixinid","@lev1id" };
            String[] replacement = { zixinid.ToString(), lev1id.ToString() };
            // The lev1id filter is applied to tb_zixinlev2, so only rows whose level-two element
            // belongs to that level-one element are returned for the given zixinid.
            String query = "select tb_zixinresultlev2list.id as id,lev2id,lev2name,maxfzh2 from tb_zixinresultlev2list,tb_zixinlev2 where " +
                 "tb_zixinresultlev2list.lev2id=tb_zixinlev2.id and tb_zixinlev2.lev1id=@lev1id and zixinid='@zixinid' order by showorder asc ";
            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 列记录-通过ID
        /// </summary>
        public static SqlDataReader zixinresultlev2list_select_byid(int id)
        {
            // id is an int, so its text holds no quotes; this loop substitutes it without the
            // quote-doubling step used for string values.
            String[] holder = {"@id"};
            String[] replacement = { id.ToString()};
            // Each score row is paired with its item through levitemid. As an inner join, it
            // leaves out any row whose levitemid has no match in tb_zixinlevitem.
            String query = "select levitemid,itemname,fzh,fzh2,dlcacresult from tb_zixinresultlev2list,tb_zixinlevitem where " +
                " tb_zixinresultlev2list.levitemid=tb_zixinlevitem.id and tb_zixinresultlev2list.id=@id";
            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }
        //========= End DbManage For TB_ZIXINRESULTLEV1LIST =====================

        //========= Start DbManage For TB_ZIXINRESULTLEV2LIST ====================
        /// <summary>
        /// 向表tb_zixinresultlev2list添加记录,记录列名与类型如下：
        /// 自信id(zixinid),VARCHAR(20),二级要素id(lev2id),INT,该二级要素细分项目id(levitemid),INT,该细分要素项目得分(fzh2),NUMERIC(18, 3)
        /// </summary>
        /// <returns>0表示成功</returns>
        public static int zixinresultlev2list_add(string zixinid,int lev2id,int levitemid,double fzh2,double dlcacresult)
        {
            String[] holder = { "@zixinid", "@lev2id", "@levitemid", "@fzh2", "@dlcacresult" };
            // Both doubles use the invariant culture, so dlcacresult 0.25 always becomes "0.25".
            // This keeps the comma-separated values list at exactly five entries whatever the
            // thread culture is.
            String[] replacement = { zixinid.ToString(), lev2id.ToString(), levitemid.ToString(), fzh2.ToString(CultureInfo.InvariantCulture), dlcacresult.ToString(CultureInfo.InvariantCulture) };
            // Only zixinid is quoted; the two ids and both scores are numeric literals.
            String query = "insert into tb_zixinresultlev2list(zixinid,lev2id,levitemid,fzh2,dlcacresult) values('@zixinid',@lev2id,@levitemid,@fzh2,@dlcacresult)";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }
        /// <summary>
        /// 删除表tb_zixinresultlev2list中自信id(zixinid)为zixinid的记录
        /// </summary>
        /// <param name="zixinid">自信id,VARCHAR(20)</param> 
        /// <returns>0表示成功</returns>
        public static int zixinresultlev2list_delete_byzixinid(string zixinid)
        {
            String[] holder = { "@zixinid" };
            String[] replacement = { zixinid.ToString() };
            // Clears all level-two score rows for one zixinid. Together with
            // zixinresultlev1list_delete_byzixinid, this removes both levels of scores stored for
            // that id.
            String query = "delete from tb_zixinresultlev2list where zixinid='@zixinid'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);
        }


        //========= End DbManage For TB_ZIXINRESULTLEV2LIST =====================



        //================Strat DbWork function For TB_ZIXINRESULT====================
        /// <summary>
        /// 将表tb_zixinresult中客户id（csid）为客户id(customerid)且业务单id(bsid）为''的所有记录中业务单id设为djid
        /// </summary>
        /// <returns>0表示成功</returns> 
        public static int tb_zixinresult_update_djid(string djid,string customerid)
        {
            String[] holder = {"@djid","@customerid"};
            String[] replacement = {djid.ToString(),customerid.ToString() };
            // Only this customer's rows whose bsid is exactly the empty string get djid. Rows
            // where bsid is NULL do not satisfy bsid = '' in SQL and keep their value. Rows that
            // already hold a business id are not touched.
            String query = "update tb_zixinresult set bsid ='@djid' where csid='@customerid' and bsid = ''";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            // The ExcuteSuccess result is returned as is; a customer with no empty-bsid rows still
            // reaches this call.
            return dbObject.ExcuteSuccess(query);
        }
        //================End DbWork function For TB_ZIXINRESULT======================





        //=====Start DbManage For WF_WORKFLOWNAMESHX

        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader workflownameshx_select_byworkflowname(string workflowname)
        {

            String[] holder = {"@workflowname" };
            String[] replacement = {workflowname.ToString() };
            // select * returns every column of all rows whose workflowname equals the argument.
            String query = "select * from wf_workflownameshx where workflowname='@workflowname'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        public static int workflownameshx_add(string workflowname, int shixiao)
        {

            String[] holder = { "@workflowname", "@shixiao" };
            String[] replacement = { workflowname.ToString(),shixiao.ToString() };
            // shixiao is an int written unquoted; workflowname is quoted because it goes into a
            // text literal.
            String query = "insert into wf_workflownameshx(workflowname,shixiao) values('@workflowname',@shixiao)";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public static int workflownameshx_delete(int id)
        {

            String[] holder = { "@id" };
            String[] replacement = { id.ToString() };
            // The row is chosen by its numeric id, so the value is written bare.
            String query = "delete from wf_workflownameshx where id=@id";

            for (int i = 0; i < replacement.Length; i++)
            {
                // No quote doubling here, because the only value is the text of an int.
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);
        }
        //=====End  DbManage For WF_WORKFLOWNAMESHX


        //=====Start DbManage For tb_subject1
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns>1表示添加成功</returns>
        public static int subject1_add(string sub1num, string sub1name)
        {

            String[] holder = { "@sub1num", "@sub1name" };
            String[] replacement = { sub1num.ToString(), sub1name.ToString() };
            // Both codes are strings placed in quotes, so a code such as 001 reaches the SQL as
            // '001' rather than being parsed as a number here.
            String query = "insert into tb_subject1(sub1num,sub1name) values('@sub1num','@sub1name')";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns>1表示删除成功</returns>
        public static int subject1_delete(string sub1num)
        {

            String[] holder = { "@sub1num"};
            String[] replacement = { sub1num.ToString()};
            // Deletion is keyed on sub1num alone; rows in tb_subject2 or tb_subject3 that name
            // this code are not touched by this statement.
            String query = "delete from tb_subject1 where sub1num='@sub1num'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            // ph holds the ExcuteSuccess result, returned unchanged.
            int ph = dbObject.ExcuteSuccess(query);
            return ph;

        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader subject1_select_dr()
        {

            // Empty holder and replacement arrays make the loop run zero times, so the query is
            // sent exactly as written.
            String[] holder = { };
            String[] replacement = { };
            // Every level-one row, sorted by sub1num ascending.
            String query = "select * from tb_subject1 order by sub1num asc";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }
        //=====End DbManage For tb_subject1

        //=====Start DbManage For tb_subject2
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns>1表示添加成功</returns>
        public static int subject2_add(string sub2num, string sub2name,string sub1num)
        {

            String[] holder = { "@sub2num", "@sub2name","@sub1num" };
            String[] replacement = { sub2num.ToString(), sub2name.ToString(),sub1num.ToString() };
            // A level-two row stores its parent code sub1num beside its own code; this method does
            // not look up the parent in tb_subject1.
            String query = "insert into tb_subject2(sub2num,sub2name,sub1num) values('@sub2num','@sub2name','@sub1num')";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns>1表示删除成功</returns>
        public static int subject2_delete(string sub2num,string sub1num)
        {

            String[] holder = { "@sub2num", "@sub1num" };
            String[] replacement = { sub2num.ToString(), sub1num.ToString() };
            // Both codes must match, so a row with the same sub2num under a different sub1num
            // stays in place.
            String query = "delete from tb_subject2 where sub2num='@sub2num' and sub1num='@sub1num'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            int ph = dbObject.ExcuteSuccess(query);
            return ph;

        }

        /// <summary>
        /// 按父编码查询记录
        /// </summary>
        public static SqlDataReader subject2_select_bysub1num(string sub1num)
        {

            String[] holder = { "@sub1num" };
            String[] replacement = { sub1num.ToString() };
            // Returns the level-two children of one level-one code, sorted by their own code.
            String query = "select * from tb_subject2 where sub1num='@sub1num' order by sub2num asc";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }


        //=====Start DbManage For tb_subject3
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns>1表示添加成功</returns>
        public static int subject3_add(string sub3num, string sub3name, string sub2num, string sub1num)
        {

            String[] holder = { "@sub3num", "@sub3name", "@sub2num", "@sub1num" };
            String[] replacement = { sub3num.ToString(), sub3name.ToString(), sub2num.ToString(), sub1num.ToString() };
            // A level-three row records its full path of parent codes, sub2num and sub1num, next
            // to its own code and name.
            String query = "insert into tb_subject3(sub3num,sub3name,sub2num,sub1num) values('@sub3num','@sub3name','@sub2num','@sub1num')";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns>1表示删除成功</returns>
        public static int subject3_delete(string sub3num, string sub2num,string sub1num)
        {

            String[] holder = { "@sub3num", "@sub2num", "@sub1num" };
            String[] replacement = { sub3num.ToString(), sub2num.ToString(), sub1num.ToString() };
            // All three codes must match, the same key set that subject3_add writes.
            String query = "delete from tb_subject3 where sub3num='@sub3num' and sub2num='@sub2num' and sub1num='@sub1num'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            int ph = dbObject.ExcuteSuccess(query);
            return ph;

        }


        /// <summary>
        /// 按父编码查询记录
        /// </summary>
        public static SqlDataReader subject3_select_bysub2num(string sub2num,string sub1num)
        {

            String[] holder = { "@sub2num","@sub1num" };
            String[] replacement = { sub2num.ToString() ,sub1num.ToString()};
            // Filters on both parent codes, the same pair subject2_delete uses to pick one
            // level-two row, and sorts the children by sub3num.
            String query = "select * from tb_subject3 where sub2num='@sub2num' and sub1num='@sub1num' order by sub3num asc";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        //=====Start DbManage For tb_cashtbcol
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns>只有1表示添加成功</returns>
        public static int cashtbcol_add(string cashtbkind,string itemname,string  itemtype,int  itemlenth,string   mader,string   madetime)
        {

            String[] holder = { "@cashtbkind", "@itemname", "@itemtype", "@itemlenth", "@mader", "@madetime" };
            // itemlenth is the only int and goes in unquoted. madetime is taken as a string and
            // stored as the caller's text, with no date parsing here.
            String[] replacement = { cashtbkind.ToString(), itemname.ToString(), itemtype.ToString(), itemlenth.ToString(), mader.ToString(), madetime.ToString() };
            String query = "insert into tb_cashtbcol(cashtbkind,itemname,itemtype,itemlenth,mader,madetime) values('@cashtbkind','@itemname','@itemtype',@itemlenth,'@mader','@madetime')";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <returns>只有1表示修改成功</returns>
        public static int cashtbcol_update(int itemid,string cashtbkind, string itemname, string itemtype, int itemlenth, string mader, string madetime)
        {

            String[] holder = { "@itemid","@cashtbkind", "@itemname", "@itemtype", "@itemlenth", "@mader", "@madetime" };
            String[] replacement = { itemid.ToString(),cashtbkind.ToString(), itemname.ToString(), itemtype.ToString(), itemlenth.ToString(), mader.ToString(), madetime.ToString() };
            // All six data columns of the row with this itemid are overwritten. A caller changing
            // one field must therefore pass the current values for the rest.
            String query = "update tb_cashtbcol set cashtbkind='@cashtbkind',itemname='@itemname',itemtype='@itemtype',itemlenth=@itemlenth,mader='@mader',madetime='@madetime' where itemid=@itemid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);
        }

        /// <summary>
        /// 删除记录 
        /// </summary>
        /// <returns>1表示删除成功</returns>
        public static int cashtbcol_delete(int itemid)
        {

            String[] holder = { "@itemid" };
            String[] replacement = { itemid.ToString() };
            // Removes the column definition by its numeric key; header rows in
            // tb_cashtbmbcolheader that use the same itemname are not touched here.
            String query = "delete from tb_cashtbcol where itemid=@itemid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            int ph = dbObject.ExcuteSuccess(query);
            return ph;

        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbcol_select_byitemid(int itemid)
        {

            String[] holder = { "@itemid" };
            String[] replacement = { itemid.ToString() };
            // Looks up one column definition by its numeric key.
            String query = "select * from tb_cashtbcol where itemid=@itemid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 根据表体字段名查询记录
        /// </summary>
        public static SqlDataReader cashtbcol_select_byitemname(string  itemname)
        {

            String[] holder = { "@itemname" };
            String[] replacement = { itemname.ToString() };
            // Matches itemname exactly, regardless of cashtbkind, so every kind holding that name
            // contributes rows.
            String query = "select * from tb_cashtbcol where itemname='@itemname'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 根据表类别查询记录
        /// </summary>
        public static SqlDataReader cashtbcol_select_bycashtbkind(string cashtbkind)
        {

            String[] holder = { "@cashtbkind" };
            String[] replacement = { cashtbkind.ToString() };
            // Returns every column definition of one table kind, with no ORDER BY.
            String query = "select * from tb_cashtbcol where cashtbkind='@cashtbkind'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 根据表类别和表体字段名查询记录
        /// </summary>
        public static SqlDataReader cashtbcol_select_by_cashtbkind_itemname(string cashtbkind,string itemname)
        {

            String[] holder = { "@cashtbkind", "@itemname" };
            String[] replacement = { cashtbkind.ToString(), itemname.ToString() };
            // Narrows the lookup to one kind and one item name together.
            String query = "select * from tb_cashtbcol where cashtbkind='@cashtbkind' and itemname='@itemname'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        //=====End DbManage For tb_cashtbcol


        //=====Start DbManage For tb_cashtbmb
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns>只有1表示添加成功</returns>
        public static int cashtbmb_add(string cashtbkind,string tbmbname,string tbname,string maker,string maketime,string hangye1,string hangye2,string comguimo)
        {

            String[] holder = { "@cashtbkind","@tbmbname", "@tbname", "@maker", "@maketime", "@hangye1", "@hangye2","@comguimo" };
            // All eight values are strings, each quoted with single quotes doubled; maketime is
            // stored as the caller's text.
            String[] replacement = { cashtbkind.ToString(), tbmbname.ToString(), tbname.ToString(), maker.ToString(), maketime.ToString(), hangye1.ToString(), hangye2.ToString(), comguimo.ToString() };
            String query = "insert into tb_cashtbmb(cashtbkind,tbmbname,tbname,maker,maketime,hangye1,hangye2,comguimo) values('@cashtbkind','@tbmbname','@tbname','@maker','@maketime','@hangye1','@hangye2','@comguimo')";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <returns>只有1表示修改成功</returns>
        public static int cashtbmb_update(int mytbmbid,string maker, string maketime, string hangye1, string hangye2, string comguimo)
        {

            String[] holder = { "@mytbmbid", "@maker",  "@maketime", "@hangye1", "@hangye2", "@comguimo" };
            String[] replacement = { mytbmbid.ToString(), maker.ToString(), maketime.ToString(), hangye1.ToString(), hangye2.ToString(), comguimo.ToString() };
            // Only maker, maketime, hangye1, hangye2 and comguimo change. cashtbkind, tbmbname and
            // tbname are not in the SET list, so a template keeps the kind, name and table name it
            // was created with.
            String query = "update tb_cashtbmb set maker='@maker',maketime='@maketime',hangye1='@hangye1',hangye2='@hangye2',comguimo='@comguimo' where mytbmbid=@mytbmbid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);
        }

        /// <summary>
        /// 删除记录 
        /// </summary>
        /// <returns>1表示删除成功</returns>
        public static int cashtbmb_delete(int mytbmbid ,string tbname)
        {

            // tbname sits in the replacement array, but among the strings run through the loop
            // only query4 contains @tbname; query5 builds the table name directly.
            String[] holder = { "@mytbmbid","@tbname" };
            String[] replacement = { mytbmbid.ToString(), tbname.ToString() };
            // Six statements clear one template. The first four remove its row and its
            // calculation-way, rule and column-header rows, all keyed by mytbmbid. The fifth
            // removes basic-info rows keyed by table name, and the last drops the table itself.
            String query = "delete from tb_cashtbmb where mytbmbid=@mytbmbid";
            String query1 = "delete from tb_cashtbcacway where mytbmbid=@mytbmbid";
            String query2 = "delete from tb_cashtbrule where mytbmbid=@mytbmbid";
            String query3 = "delete from tb_cashtbmbcolheader where mytbmbid=@mytbmbid";
            String query4 = "delete from tb_cashtbbasicinfo where tbname='@tbname'";
            // 删除财务拆表模板时根据表名同时删除对应的数据表
            String query5 = "drop table [" + tbname.Replace("]", "]]") + "]";
            for (int i = 0; i < replacement.Length; i++)
            {
                // For the four mytbmbid queries the @tbname pass changes nothing, since they hold
                // no such token; the int value needs no quote doubling.
                query = query.Replace(holder[i], replacement[i]);
                query1 = query1.Replace(holder[i], replacement[i]);
                query2 = query2.Replace(holder[i], replacement[i]);
                query3 = query3.Replace(holder[i], replacement[i]);
                // query4 puts tbname inside a text literal, so only it gets single quotes doubled.
                query4 = query4.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            // One DbObjectSql runs all six statements one after another; no transaction is begun
            // in this method.
            DbObjectSql dbObject = new DbObjectSql();
            // Each ExcuteSuccess result is added into ph, so the caller gets one total and cannot
            // tell from it which statement produced which part.
            int ph = dbObject.ExcuteSuccess(query);
            ph += dbObject.ExcuteSuccess(query1);
            ph += dbObject.ExcuteSuccess(query2);
            ph += dbObject.ExcuteSuccess(query3);
            ph += dbObject.ExcuteSuccess(query4);
            ph += dbObject.ExcuteSuccess(query5);
            return ph;

        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmb_select_bytbmbid(int mytbmbid)
        {

            String[] holder = { "@mytbmbid" };
            String[] replacement = { mytbmbid.ToString() };
            // Returns the template row with this key.
            String query = "select * from tb_cashtbmb where mytbmbid=@mytbmbid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        //////查询名称
        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmb_select_name()
        {

            String[] holder = { };
            String[] replacement = { };
            // Every template row and column, unfiltered; with no ORDER BY the row order is not
            // defined.
            String query = "select * from tb_cashtbmb";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }
        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmb_select_bycashtbkind_tbmbname(string cashtbkind,string tbmbname)
        {

            String[] holder = { "@cashtbkind" ,"@tbmbname"};
            String[] replacement = { cashtbkind.ToString(),tbmbname.ToString() };
            // Matches on kind and template name together.
            String query = "select * from tb_cashtbmb where cashtbkind='@cashtbkind' and tbmbname='@tbmbname'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmb_select_bycashtbkind_dr(string cashtbkind)
        {

            String[] holder = { "@cashtbkind" };
            String[] replacement = { cashtbkind.ToString() };
            // distinct lists each template name of this kind once, even when several template rows
            // share it.
            String query = "select distinct tbmbname from tb_cashtbmb where cashtbkind='@cashtbkind'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }
        //=====Start DbManage For tb_cashtbmbinfo
        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmbinfo_select_bytbmbid(int mytbmbid)
        {

            String[] holder = { "@mytbmbid" };
            String[] replacement = { mytbmbid.ToString() };
            // Joins the template to its headers by mytbmbid, and each header to column definitions
            // by itemname only. Because cashtbkind is not part of that join, a header whose
            // itemname appears under several kinds yields one row per matching definition. The
            // header row's id is returned as id, followed by all tb_cashtbcol columns.
            String query = "select tb_cashtbmbcolheader.id as id,tb_cashtbmb.cashtbkind as cashtbkind,tb_cashtbmb.tbmbname as tbmbname,tb_cashtbmb.tbname as tbname,tb_cashtbcol.* from tb_cashtbmb,tb_cashtbmbcolheader,tb_cashtbcol where tb_cashtbmb.mytbmbid=tb_cashtbmbcolheader.mytbmbid and tb_cashtbmbcolheader.itemname=tb_cashtbcol.itemname and tb_cashtbmbcolheader.mytbmbid=@mytbmbid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }



        //=====End DbManage For tb_cashtbmbinfo
        //=====Start DbManage For tb_cashtbmbheader
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns>只有1表示添加成功</returns>
        public static int cashtbmbcolheader_add(int mytbmbid, string itemname,string datatype, string datadftvalue)
        {

            String[] holder = { "@mytbmbid", "@itemname", "@datatype", "@datadftvalue" };
            String[] replacement = { mytbmbid.ToString(), itemname.ToString(), datatype.ToString(), datadftvalue.ToString() };
            // mytbmbid is unquoted; the other three are quoted. datadftvalue is therefore always
            // written as a text literal, whatever datatype says.
            String query = "insert into tb_cashtbmbcolheader(mytbmbid,itemname,datatype,datadftvalue) values(@mytbmbid,'@itemname','@datatype','@datadftvalue')";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.IndertData(query);
        }



        /// <summary>
        /// 删除记录 
        /// </summary>
        /// <returns>1表示删除成功</returns>
        public static int cashtbmbcolheader_delete(int mytbmbid, string itemname)
        {

            String[] holder = { "@mytbmbid", "@itemname" };
            String[] replacement = { mytbmbid.ToString(), itemname.ToString() };
            // Removes the header rows of one template that carry this item name; headers with the
            // same name in other templates remain.
            String query = "delete from tb_cashtbmbcolheader where mytbmbid=@mytbmbid and itemname='@itemname'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteSuccess(query);

        }


        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmbcolheader_select_byid(int id)
        {

            String[] holder = { "@id" };
            String[] replacement = { id.ToString() };
            // id is the header row's own key, the value cashtbmbinfo_select_bytbmbid returns under
            // the name id.
            String query = "select * from tb_cashtbmbcolheader where id=@id";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmbcolheader_select_by_mytbmbid(int mytbmbid)
        {

            String[] holder = { "@mytbmbid" };
            String[] replacement = { mytbmbid.ToString() };
            // Returns all header rows of one template, with no ORDER BY.
            String query = "select * from tb_cashtbmbcolheader where mytbmbid=@mytbmbid";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i]);
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }


        /// <summary>
        /// 查询记录
        /// </summary>
        public static SqlDataReader cashtbmbcolheader_select_by_mytbmbid_itemname(int mytbmbid, string itemname)
        {

            String[] holder = { "@mytbmbid","@itemname" };
            String[] replacement = { mytbmbid.ToString(), itemname.ToString() };
            // Finds the header for one item in one template; an empty reader means that template
            // has no such header.
            String query = "select * from tb_cashtbmbcolheader where mytbmbid=@mytbmbid and itemname='@itemname'";

            for (int i = 0; i < replacement.Length; i++)
            {
                query = query.Replace(holder[i], replacement[i].Replace("'", "''"));
            }
            DbObjectSql dbObject = new DbObjectSql();
            return dbObject.ExcuteReader(query);
        }
        //=====End DbManage For tb_cashtbmbheader

    }
}
