/*
 * Builds and runs SQL text for the loan-extension repayment plan, ID rule, dropdown option,
 * customer contact, related-enterprise and collection-type tables. Each method pairs a placeholder
 * array with a value array of the same length by index. It replaces each placeholder in a SQL
 * template with its value, doubling any single quotes, and passes the finished string to a new
 * DbObjectSql instance. Writes return the int from ExcuteSuccess or IndertData. Reads return an
 * open SqlDataReader or a DataSet. Only idruleset_select_foruse runs more than one query: it
 * checks for matching rows before choosing the query whose reader it returns.
 */
using System.Globalization;
using System;
using DataAccess;

namespace DataUsing
{
    /// <summary>
    /// 处理存储过程的类
    /// </summary>
    public partial class DbManageSql
    {
        /// <summary>
        /// 添加续贷   2013-01-09
        /// </summary>
        /// <param name="xudaiid">续贷编号</param>
        /// <param name="htid">合同编号</param>
        /// <param name="backlixi">应还利息</param>
        /// <param name="backbenjin">应还本金</param>
        /// <param name="hejibenxi">续贷本金和利息</param>
        /// <param name="backdate">还款日</param>
        /// <param name="remark">备注</param>
        /// <param name="isback">是否已经还款</param>
        public static int xudaibackplan_add(string xudaiid, string htid, int qihao, double backlixi, double backbenjin,
            double hejibenxi, string backdate, string remark, string isback, double backdkfwf,double backdkzhglf)
        {
            // The placeholder list and the value list below are matched by position, so an entry
            // added to one must be added to the other at the same index. qihao is an int and goes
            // into the template without quotes.
            string[] pl ={ "@xudaiid", "@htid", "@qihao","@backlixi", "@backbenjin", "@hejibenxi", "@backdate", "@remark", "@isback", "@backdkfwf", "@backdkzhglf" };

            // Doubles are formatted with the invariant culture so the decimal separator is always
            // a period. Under a culture that writes 1234.5 as "1234,5", the comma would split one
            // value into two items of the values list. String arguments pass through ToString
            // unchanged.
            string[] vl ={ xudaiid.ToString(), htid.ToString(),qihao.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), 
                               hejibenxi.ToString(CultureInfo.InvariantCulture), backdate.ToString(), remark.ToString(),isback.ToString(),backdkfwf.ToString(CultureInfo.InvariantCulture),
                           backdkzhglf.ToString(CultureInfo.InvariantCulture)};

            // @backlixi appears twice, so the same interest value fills both backlixi and
            // backyslixi, and backsylixi is fixed at 0. Text columns are wrapped in single quotes
            // in the template; numeric columns are not.
            string sql = "insert into tb_xudaibackplan(xudaiid,htid,qihao,backlixi,backyslixi,backsylixi,backbenjin,hejibenxi,backdate,remark,isback,backdkfwf,backdkzhglf) values('@xudaiid','@htid',@qihao,@backlixi,@backlixi,0,@backbenjin,@hejibenxi,'@backdate','@remark','@isback',@backdkfwf,@backdkzhglf)";
            // None of these placeholders is a prefix of another, so the order of replacement does
            // not change the result.
            for (int i = 0; i < vl.Length; i++)
            {
                // String.Replace swaps every occurrence, which is how both @backlixi slots are
                // filled in one pass. Doubling each single quote keeps a value such as O'Neil
                // inside its quoted literal as O''Neil.
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            // The method returns whatever ExcuteSuccess returns for the insert and adds no checks
            // of its own.
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 添加续贷计划  2013-03-04 免会员
        /// </summary>
        /// <param name="htid">合同编号</param>
        /// <param name="qihao">期号</param>
        /// <param name="backlixi">结息利息</param>
        /// <param name="backbenjin">结息本金</param>
        /// <param name="hejibenxi">和计本息</param>
        /// <param name="backdate">还款日</param>
        /// <param name="remark">备注</param>
        /// <param name="isback">是否还款</param>
        /// <param name="jixibenjin">计息资金</param>
        /// <param name="yearlilv">年利率</param>
        /// <param name="jixidays">计息天数</param>
        public static int xudaibackplan_add2(string htid, int qihao, double backlixi, double backbenjin,
            double hejibenxi, string backdate, string remark, string isback, double jixibenjin, double yearlilv, double jixidays)
        {
            // Unlike xudaibackplan_add, no xudaiid is written here. The last three placeholders
            // carry the interest base, the annual rate and the day count.
            string[] pl ={"@htid", "@qihao", "@backlixi", "@backbenjin",
                          "@hejibenxi", "@backdate", "@remark", "@isback", "@jixibenjin", "@yearlilv", "@jixidays" };

            string[] vl ={ htid.ToString(), qihao.ToString(), backlixi.ToString(CultureInfo.InvariantCulture), backbenjin.ToString(CultureInfo.InvariantCulture), 
                               hejibenxi.ToString(CultureInfo.InvariantCulture), backdate.ToString(), remark.ToString(),isback.ToString(),
                               jixibenjin.ToString(CultureInfo.InvariantCulture),yearlilv.ToString(CultureInfo.InvariantCulture),jixidays.ToString(CultureInfo.InvariantCulture)};

            // jixibenjin, yearlilv and jixidays sit inside quotes, so they are sent as string
            // literals holding the invariant-culture number, for example '0.085' for a rate of
            // 0.085. backyslixi again receives the backlixi value and backsylixi receives 0.
            string sql = "insert into tb_xudaibackplan(htid,qihao,backlixi,backyslixi,backsylixi,backbenjin,hejibenxi,backdate,remark,isback,jixibenjin,yearlilv,jixidays) values('@htid',@qihao,@backlixi,@backlixi,0,@backbenjin,@hejibenxi,'@backdate','@remark','@isback','@jixibenjin','@yearlilv','@jixidays')";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }



        /// <summary>
        /// 获取某个合同的续贷计划   2013-02-20
        /// </summary>
        /// <param name="htid">合同编号</param>
        /// <returns>SqlDataReader</returns>
        public static System.Data.SqlClient.SqlDataReader tb_xudaibackplan_select_dr(string xudaiid, string htid)
        {
            // Both filters must match. The xudaiid argument narrows the contract's plan rows to
            // those of one extension.
            string[] pl = { "@xudaiid", "@htid" };
            string[] vl = { xudaiid.ToString(), htid.ToString() };

            string sql = "select * from tb_xudaibackplan where xudaiid = '@xudaiid' and htid='@htid'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            // The reader is returned open; reading and closing it are left to the caller.
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 删除续贷   2013-01-10
        /// </summary>
        /// <param name="xudaiid">续贷id</param>
        public static int xudai_delete_byid(string xudaiid)
        {
            string[] pl ={ "@xudaiid"};

            string[] vl ={ xudaiid.ToString()};
            // Removes the tb_xudai rows whose xdid equals the given id. Plan rows in
            // tb_xudaibackplan are removed separately, by xudai_delete_byidandhtid.
            string sql = "delete from tb_xudai where xdid='@xudaiid'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 删除续贷计划表  2013-02-20
        /// </summary>
        /// <param name="xudaiid">续贷id</param>
        public static int xudai_delete_byidandhtid(string xudaiid)
        {
            string[] pl ={ "@xudaiid" };

            string[] vl ={ xudaiid.ToString() };
            // Only xudaiid is used as the filter, so every plan row of that extension is removed
            // whatever its htid.
            string sql = "delete from tb_xudaibackplan where xudaiid='@xudaiid'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// Clears the principal of one period of a contract's repayment plan and takes that amount
        /// out of the period's total.
        /// </summary>
        public static int borrowbackplan_updatebenjin(string htid,int qihao)
        {
            string[] pl ={ "@htid", "@qihao"};

            string[] vl ={ htid.ToString(),qihao.ToString()};

            // In SQL Server each right-hand side of a SET clause reads the row as it was before
            // the update, so hejibenxi is reduced by the old principal. A row with hejibenxi 1500
            // and backbenjin 1000 ends with backbenjin 0 and hejibenxi 500. A second call on the
            // same row changes nothing, because the principal is already 0.
            string sql = "update tb_borrowbackplan set backbenjin = 0,hejibenxi=hejibenxi - backbenjin where htid='@htid' and qihao = @qihao";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 根据续贷明细表获取 续贷信息
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader tb_xudai_byid2(string xdid)
        {
            string[] pl ={ "@id" };

            string[] vl ={ xdid.ToString() };

            // Looks up tb_xudai by its xdid column. The placeholder is named @id rather than after
            // the parameter, but it is paired with xdid by position.
            string sql = "select * from tb_xudai where xdid='@id' ";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 附加规则表，添加一个附加规则  2012-03-04
        /// </summary>
        public static int idruleset_add(string idexpression, string kind, string usekind, string setmen, string settime)
        {
            // Five placeholders for the five text arguments, all without shared prefixes.
            string[] pl = { "@idexpression", "@kind", "@usekind", "@setmen", "@settime" };

            string[] vl = { idexpression.ToString(), kind.ToString(), usekind.ToString(), setmen.ToString(), settime.ToString() };

            // All five values go in as quoted text, including settime, so the caller must supply
            // it in a form the column accepts.
            string sql = "insert into tb_idruleset(idexpression,kind,usekind,setmen,settime) values('@idexpression','@kind','@usekind','@setmen','@settime')";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            // Uses IndertData rather than ExcuteSuccess, so the returned int is whatever that
            // method yields for an insert.
            return dbs.IndertData(sql);
        }



        /// <summary>
        /// 根据ID 更新一个 附加规则
        /// </summary>
        public static int idruleset_update(int id, string idexpression, string kind, string usekind, string setmen, string settime)
        {
            // The expression placeholder is "@2idexpression" because "@id" is replaced first. With
            // a plain "@idexpression", replacing "@id" with 7 would turn it into "7expression",
            // and the expression value would never be substituted.
            string[] pl ={ "@id", "@2idexpression", "@kind", "@usekind", "@setmen", "@settime" };

            string[] vl = { id.ToString(), idexpression.ToString(), kind.ToString(), usekind.ToString(), setmen.ToString(), settime.ToString() };

            // id comes from an int and is therefore left unquoted; every other column is set as
            // quoted text.
            string sql = "update tb_idruleset set idexpression='@2idexpression',kind='@kind',usekind='@usekind',setmen='@setmen',settime='@settime' where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 根据id 删除 一个 附加规则表
        /// </summary>
        public static int idruleset_delete(int id)
        {
            string[] pl = { "@id" };

            string[] vl = { id.ToString() };

            // id is an int, so it is unquoted and quote doubling leaves it unchanged.
            string sql = "delete from tb_idruleset where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 根据ID 来 查询 
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader idruleset_select_byid(int id)
        {
            string[] pl = { "@id" };

            string[] vl = { id.ToString() };

            // Returns all columns of the rule with this id as an open reader.
            string sql = "select * from tb_idruleset where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }


        /// <summary>
        /// 根据业务类型 来 查询
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader idruleset_select_bykind(string kind)
        {
            string[] pl = { "@kind" };

            string[] vl = { kind.ToString() };

            // kind is compared as quoted text; every rule of that business kind is returned,
            // whatever its usekind.
            string sql = "select * from tb_idruleset where kind='@kind'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 根据业务类型和使用类型 查询
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader idruleset_select_bykind_usekind(string kind, string usekind)
        {
            string[] pl = { "@kind", "@usekind" };

            string[] vl = { kind.ToString(), usekind.ToString() };

            // Both kind and usekind must match exactly. There is no fallback here, unlike
            // idruleset_select_foruse.
            string sql = "select * from tb_idruleset where kind='@kind' and usekind='@usekind'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 根据业务类型和使用类型 查询 使用时，如果 根据两个字段查不到值的话，就根据业务类型和 所有使用范围内查询
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader idruleset_select_foruse(string kind, string usekind,string allvalue)
        {
            string[] pl ={ "@kind", "@usekind" };

            string[] vl ={ kind.ToString(), usekind.ToString() };

            // The first attempt asks for rules of this kind restricted to the requested usekind.
            string sql = "select * from tb_idruleset where kind='@kind' and usekind='@usekind'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            System.Data.SqlClient.SqlDataReader dr = null;
            System.Data.SqlClient.SqlDataReader dr2 = null;
            DbObjectSql dbs = new DbObjectSql();
            // This first reader is used only to learn whether any row matches kind and usekind.
            dr = dbs.ExcuteReader(sql);
            bool b = false;
            // b becomes true when the first row is read. Any further rows are read and discarded;
            // no row data is kept.
            while (dr.Read())
            {
                b = true;
            }
            // The first reader is closed before the same DbObjectSql instance issues the second
            // query.
            dr.Close();

            // Fallback: when no rule exists for the requested usekind, the rules of the same kind
            // stored under the usekind given by allvalue are returned instead. Example: kind
            // "loan" with usekind "branchA" has no row and allvalue is "all", so the query becomes
            // kind='loan' and usekind='all'.
            if (!b)
            {

                // The fallback SQL is built by concatenation but applies the same quote doubling
                // to both values. A null allvalue becomes an empty string, so the query then
                // matches rows whose usekind is ''.
                sql = "select * from tb_idruleset where kind='" + kind.Replace("'", "''") + "' and usekind='" + (allvalue ?? "").Replace("'", "''") + "'";
                dr2 = dbs.ExcuteReader(sql);

            }
            else
            {
                // When a match exists, the same SQL runs again because the first reader has been
                // consumed and closed. The caller therefore gets a fresh reader positioned before
                // the first row.
                dr2 = dbs.ExcuteReader(sql);
            }

            // The returned reader is left open for the caller to read and close.
            return dr2;
        }

        /// <summary>
        /// 下拉框选项值添加
        /// </summary>
        /// <param name="formname">窗体名称</param>
        /// <param name="comboboxname">下拉框名称</param>
        /// <param name="itemvalue">选项值</param>
        /// <param name="addmen">添加人</param>
        /// <param name="addtime">添加时间</param>
        public static int selectitemset_add(string formname, string comboboxname, string itemname,string itemvalue, string addmen, string addtime)
        {
            string[] pl ={ "@formname", "@comboboxname","@itemname", "@itemvalue", "@addmen", "@addtime" };

            string[] vl = { formname.ToString(), comboboxname.ToString(), itemname.ToString(), itemvalue.ToString(), addmen.ToString(), addtime.ToString() };

            // All six values are stored as quoted text, and addtime is whatever string the caller
            // passes.
            string sql = "insert into tb_selectitemset(formname,comboboxname,itemname,itemvalue,addmen,addtime) values('@formname','@comboboxname','@itemname','@itemvalue','@addmen','@addtime')";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 按照id 删除一个 选项值
        /// </summary>
        public static int selectitemset_delete(int id)
        {
            string[] pl ={ "@id" };

            string[] vl = { id.ToString() };

            // Deletes by the int id, which goes into the SQL unquoted.
            string sql = "delete from tb_selectitemset where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 按照选项名称 查询 选项值
        /// </summary>
        public static System.Data.DataSet selectitemset_select(string itemname)
        {
            string[] pl = { "@itemname" };

            string[] vl = { itemname.ToString() };

            // The column aliases in this select become the DataTable column names the caller sees.
            // Rows are ordered by itemvalue.
            string sql = "select id as 编号,itemvalue as 选项值,addmen as 添加人,addtime as 添加时间 from tb_selectitemset where itemname='@itemname' order by itemvalue";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteDataSet(sql);
        }





        public static System.Data.DataSet selectitemset_select_byitemname(string itemname)
        {
            string[] pl = { "@itemname" };

            string[] vl = { itemname.ToString() };

            // distinct collapses repeated values, so each option value appears once even if it was
            // added for several forms or comboboxes.
            string sql = "select distinct itemvalue as 选项值 from tb_selectitemset where itemname='@itemname' order by itemvalue";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteDataSet(sql);
        }
        /// <summary>
        /// 按照窗体名称和控件名称 查询 选项值 用SqlDataReader
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader selectitemset_select_dr(string formname, string comboboxname)
        {
            string[] pl = { "@formname", "@comboboxname" };

            string[] vl = { formname.ToString(), comboboxname.ToString() };

            // Filters on form and combobox name rather than itemname. Only the itemvalue column is
            // returned, with duplicates removed.
            string sql = "select distinct itemvalue from tb_selectitemset where formname='@formname' and comboboxname='@comboboxname' order by itemvalue";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        public static System.Data.SqlClient.SqlDataReader selectitemset_select_dr_byitemname(string itemname)
        {
            string[] pl = { "@itemname" };

            string[] vl = { itemname.ToString() };

            // Runs the same query as selectitemset_select_byitemname, but returns a reader with
            // the raw column name itemvalue instead of a DataSet.
            string sql = "select distinct itemvalue from tb_selectitemset where itemname='@itemname' order by itemvalue";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 按照 名称和值 查询
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader selectitemset_select_byitemvalue(string itemname, string itemvalue)
        {
            string[] pl = { "@itemname", "@itemvalue" };

            string[] vl = { itemname.ToString(), itemvalue.ToString() };

            // Matches on both the option name and the value and returns all columns of the
            // matching rows.
            string sql = "select * from tb_selectitemset where itemname='@itemname' and itemvalue='@itemvalue'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }



        /// <summary>
        /// 根据客户id查询  2012-03-29
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader cslinkmenlist_select_byid2(string customerid)
        {
            string[] pl = { "@customerid" };
            string[] vl = { customerid.ToString() };

            // customerid is compared as quoted text. All contacts of the customer are returned,
            // and since there is no ORDER BY their order is not fixed.
            string sql = "select * from tb_cslinkmenlist where customerid='@customerid' ";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }



        /// <summary>
        /// 根据ID 查询
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader cslinkmenlist_select_byid(int id)
        {
            string[] pl = { "@id" };
            string[] vl = { id.ToString() };

            // Returns the single contact row with this int id, if any.
            string sql = "select * from tb_cslinkmenlist where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 添加一个关联人  2012-02-07
        /// </summary>
        public static int cslinkmenlist_add(string customerid, string xm, string tel, string address, string postid, string email, string kind)
        {
            string[] pl ={ "@customerid", "@xm", "@tel", "@address", "@postid", "@email", "@kind" };
            string[] vl ={ customerid.ToString(), xm.ToString(), tel.ToString(), address.ToString(), postid.ToString(), email.ToString(), kind.ToString() };

            // Only the seven basic contact fields are written; the extra columns filled by
            // cslinkmenlist_add2 are not set here.
            string sql = "insert into tb_cslinkmenlist(customerid,xm,tel,address,postid,email,kind) values('@customerid','@xm','@tel','@address','@postid','@email','@kind')";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 关联人管理   2013-02-13
        /// </summary>
        public static int cslinkmenlist_add2(string customerid, string xm, string csid, string sex, string borthdate, string zhjid, string tel, string address, string postid, string email, string workunion, string worktell, string kind, string guanxi, string remark)
        {
            // Fifteen placeholders are paired by position with the fifteen values below.
            // "@customerid" and "@csid" share only the "@c" start, and no placeholder is a prefix
            // of another, so replacement order does not matter.
            string[] pl ={ "@customerid", "@xm", "@csid", "@sex", "@borthdate", "@zhjid", "@tel", "@address", "@postid", "@email", "@workunion", "@worktell", "@kind", "@guanxi", "@remark" };

            string[] vl ={ customerid.ToString(), xm.ToString(), csid.ToString(), sex.ToString(), borthdate.ToString(), zhjid.ToString(), tel.ToString(), address.ToString(), postid.ToString(), email.ToString(), workunion.ToString(), worktell.ToString(), kind.ToString(), guanxi.ToString(), remark.ToString() };

            // Every field, including borthdate, is inserted as quoted text.
            string sql = "insert into tb_cslinkmenlist(customerid,xm,csid,sex,borthdate,zhjid,tel,address,postid,email,workunion,worktell,kind,guanxi,remark)" +
                " values('@customerid', '@xm','@csid', '@sex', '@borthdate','@zhjid', '@tel', '@address', '@postid', '@email', '@workunion', '@worktell', '@kind', " +
                "'@guanxi',  '@remark')";

            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 修改一个关联人  2012-02-07
        /// </summary>
        public static int cslinkmenlist_update(int id, string xm, string tel, string address, string postid, string email, string kind)
        {
            string[] pl ={ "@id", "@xm", "@tel", "@address", "@postid", "@email", "@kind" };
            string[] vl ={ id.ToString(), xm.ToString(), tel.ToString(), address.ToString(), postid.ToString(), email.ToString(), kind.ToString() };

            // The id, from an int, is the only unquoted value. customerid is not touched, so the
            // contact stays with its customer.
            string sql = "update tb_cslinkmenlist set xm='@xm',tel='@tel',address='@address',postid='@postid',email='@email',kind='@kind' where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 更新关联人信息  2013-02-21
        /// </summary>
        public static int cslinkmenlist_update2(string customerid, string xm, string csid, string sex, string borthdate, string zhjid, string tel, string address, string postid, string email, string workunion, string worktell, string kind, string guanxi, string remark)
        {
            string[] pl ={ "@customerid", "@xm", "@csid", "@sex", "@borthdate", "@zhjid", "@tel", "@address", "@postid", "@email", "@workunion", "@worktell", "@kind", "@guanxi", "@remark" };
            string[] vl = { customerid.ToString(), xm.ToString(), csid.ToString(), sex.ToString(), borthdate.ToString(), zhjid.ToString(), tel.ToString(), address.ToString(), postid.ToString(), email.ToString(), workunion.ToString(), worktell.ToString(), kind.ToString(), guanxi.ToString(), remark.ToString() };

            // The row is found by customerid rather than by id, so every contact row of that
            // customer receives the same fourteen values.
            string sql = "update tb_cslinkmenlist set xm='@xm',csid='@csid',sex='@sex',borthdate='@borthdate',zhjid='@zhjid',tel='@tel',address='@address',postid='@postid',email='@email',workunion='@workunion',worktell='@worktell',kind='@kind',guanxi='@guanxi',remark='@remark' where customerid='@customerid'";
            
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }





        /// <summary>
        /// 删除某个客户的所有联系人   2012-02-08
        /// </summary>
        /// <param name="customerid">客户ID</param>
        public static int cslinkmenlist_delete_bycsid(string customerid)
        {
            string[] pl ={ "@customerid" };
            string[] vl ={ customerid.ToString() };

            // Removes all contacts of the customer in one statement.
            string sql = "delete from tb_cslinkmenlist where customerid='@customerid'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 查询某个客户的所有关联人   2012-02-08
        /// </summary>
        /// <param name="customerid">客户ID</param>
        public static System.Data.DataSet cslinkmenlist_select_bycsid(string customerid)
        {
            string[] pl = { "@customerid" };
            string[] vl = { customerid.ToString() };

            // Rows come newest first by id. The aliases become the DataTable column names, while
            // id keeps its raw name so a caller can still find the key.
            string sql = "select id,xm as 姓名,tel as 电话,address as 地址,postid as 邮编,email as 电子邮箱,kind as 类别 from tb_cslinkmenlist where customerid='@customerid' order by id desc";

            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteDataSet(sql);
        }



        /// <summary>
        /// 删除一个关联人  2012-02-09
        /// </summary>
        /// <param name="id">int id</param>
        public static int cslinkmenlist_delete(int id)
        {
            string[] pl = { "@id" };
            string[] vl = { id.ToString() };

            // Deletes one contact by its int id, leaving the customer's other contacts in place.
            string sql = "delete from tb_cslinkmenlist where id=@id";


            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 查询某个客户的所有关联人   2012-02-09
        /// </summary>
        /// <param name="customerid">客户ID</param>
        public static System.Data.SqlClient.SqlDataReader cslinkmenlist_select_bycsid3(string customerid)
        {
            string[] pl = { "@customerid" };
            string[] vl = { customerid.ToString() };

            // Returns the same rows and order as cslinkmenlist_select_bycsid, but with raw column
            // names and as a reader.
            string sql = "select id,xm,tel,address,postid,email,kind from tb_cslinkmenlist where customerid ='@customerid' order by id desc";

            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }


        /// <summary>
        /// 主要用于 投资协议书打印查询 担保银行信息  2012-10-16
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader cslinkmenlist_selectall(string customerid)
        {
            string[] pl = { "@customerid" };
            string[] vl = { customerid.ToString() };

            // The argument is matched against bxcomname in tb_bxcom, not against a customer id.
            // The query returns the xm of contacts stored under every bxcomid that has that name.
            string sql = "select xm from tb_cslinkmenlist where customerid in(select bxcomid from tb_bxcom where bxcomname = '@customerid')";

            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        public static System.Data.SqlClient.SqlDataReader RelatedEnterprise_select_bycsid(string customerid)
        {
            string[] pl = { "@customerid" };
            string[] vl = { customerid.ToString() };

            // Returns every related-enterprise row of the customer as an open reader.
            string sql = "select * from tb_customerRelatedEnterprise where customerid='@customerid'";

            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }


        /// <summary>
        /// 删除客户关联企业信息  2013-02-13
        /// </summary>
        public static int RelatedEnterprise_delete_bycsid(string customerid)
        {
            string[] pl = { "@customerid" };
            string[] vl = { customerid.ToString() };

            // Clears every related-enterprise row of the customer in one statement.
            string sql = "delete from tb_customerRelatedEnterprise where customerid='@customerid'";

            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }



        public static int RelatedEnterprise_add(string customerid,string REcustomerid,string enterprisename,string linkname,string tel,string address,string relation,string remark)
        {
            string[] pl = { "@customerid", "@REcustomerid","@enterprisename", "@linkname", "@tel", "@address", "@relation", "@remark" };
            string[] vl = { customerid.ToString(),REcustomerid.ToString(), enterprisename.ToString(), linkname.ToString(), tel.ToString(), address.ToString(), relation.ToString(), remark.ToString() };

            // Eight quoted text values. "@REcustomerid" contains "customerid" but not
            // "@customerid", so replacing "@customerid" first does not alter the other
            // placeholder.
            string sql = "insert into tb_customerRelatedEnterprise(customerid,REcustomerid,enterprisename,linkname,tel,address,relation,remark) values('@customerid', '@REcustomerid', '@enterprisename', '@linkname', '@tel', '@address', '@relation', '@remark')";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 根据客户编号查询    2012-02-11
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader customerxingzhi_select_view_customer(string cutomerid)
        {
            string[] pl = { "@cutomerid" };
            string[] vl = { cutomerid.ToString() };

            // The view column is named 客户编号. The placeholder keeps the spelling cutomerid, which
            // still pairs correctly because both arrays use it.
            string sql = "select * from view_customer where 客户编号='@cutomerid'";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteReader(sql);
        }

        /// <summary>
        /// 添加催收处理   2013-02-24
        /// </summary>
        public static int dcqscl_add(string cstypename)
        {
            string[] pl = { "@cstypename"};

            string[] vl = { cstypename.ToString() };

            // Only the collection type name is written; any other columns of tb_dcqscl are not set
            // here.
            string sql = "insert into tb_dcqscl(cstypename) values('@cstypename')";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 催收类型删除  2013-02-24
        /// </summary>
        public static int dcqscl_delete(int id)
        {
            string[] pl = { "@id" };

            string[] vl = { id.ToString() };

            // Deletes one collection type by its int id, which goes into the SQL unquoted.
            string sql = "delete from tb_dcqscl where id=@id";
            for (int i = 0; i < vl.Length; i++)
            {
                sql = sql.Replace(pl[i], vl[i].Replace("'", "''"));
            }

            DbObjectSql dbs = new DbObjectSql();
            return dbs.ExcuteSuccess(sql);
        }
    }
}
