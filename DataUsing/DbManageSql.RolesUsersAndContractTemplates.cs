/*
 * Static data-access methods for roles, role modules, user-role lookups, contract templates and
 * their type dictionary, template-update markers, survey purposes, one settings lookup and one
 * workflow step insert. Most methods follow one pattern: a SQL template holds placeholder tokens,
 * and each token in parname is replaced, in array order, by the matching parvalue entry. String
 * values pass through EscapeSqlText and sit inside quotes in the template. The SQL is then handed
 * to a fresh DbObjectSql through ExcuteReader, ExcuteDataSet, ExcuteSuccess or IndertData. The
 * role-based user lookups work in two passes: they read every tb_userinfo row, match its
 * ';'-separated powers in memory, then query again by the collected userids. No static field is
 * shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataAccess;

namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// 将逗号分隔的编号列表规范为整数列表
        /// </summary>
        /// <param name="ids">编号列表</param>
        /// <returns></returns>
        private static string NormalizeIdList(string ids)
        {
            // Turns a comma-separated id list into plain integers for an IN clause. Each piece has
            // whitespace trimmed, then single quotes, then whitespace again, and is parsed and
            // printed back. For example " '3', 5 ,'12'" becomes "3,5,12". A null ids throws
            // NullReferenceException at Split.
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                // int.Parse throws FormatException on an empty piece, for instance from a trailing
                // comma in "1,2,", and on any non-numeric piece. It throws OverflowException
                // outside the int range, so a bad list fails before any SQL is built.
                parts[i] = int.Parse(parts[i].Trim().Trim('\'').Trim()).ToString();
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// 查询资料设定
        /// </summary>
        /// <param name="cskind">查询类别</param>
        /// <param name="csxingzhi">查询性质</param>
        /// <param name="ziliaoname">资料名称</param>
        /// <returns></returns>
        public static SqlDataReader Dchziliaoset_select_bycskindxingzhiname_dr(string cskind,string csxingzhi, string ziliaoname)
        {
            // Replacement is by plain substring, so no placeholder name may be a prefix of another
            // in the same array, or the shorter one would eat part of the longer.
            string[] parname={"@cskind","@csxingzhi", "@ziliaoname"};
            // Calling ToString on the string arguments means a null argument throws
            // NullReferenceException here, before the query exists; the same holds in every method
            // below that does this.
            string[] parvalue={cskind.ToString(),csxingzhi.ToString(),ziliaoname.ToString()};
			string sqlstr="select * from tb_ziliaoset where cskind='@cskind' and csxingzhi='@csxingzhi' and ziliaoname='@ziliaoname'";
			for (int i=0;i<parvalue.Length;i++)
			{
				// Each value is escaped and lands between the single quotes written around its
				// placeholder in the template.
				sqlstr = sqlstr.Replace(parname[i],EscapeSqlText(parvalue[i]));
			}
			// A new DbObjectSql is made per call, and the reader is returned still open, so the
			// caller must read and close it.
			DbObjectSql database=new DbObjectSql();
			return database.ExcuteReader(sqlstr);
        }

        #region 调查目的
        /// <summary>
        /// 增加调查目的
        /// </summary>
        /// <param name="mudi">调查目的</param>
        /// <returns></returns>
        public static int dchmudi_add(string mudi)
        {
            // Inserts one survey-purpose row holding only the mudi text; the id column is not
            // supplied here.
            string[] parname = { "@mudi" };
            string[] parvalue = { mudi.ToString() };
            string sqlstr = "insert into tb_dchmudi(mudi) values('@mudi')";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            // The int produced by ExcuteSuccess is passed back unchanged; callers interpret it.
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 删除调查目的
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public static int dchmudi_delete(int id)
        {
            string[] parname = { "@id" };
            string[] parvalue = { id.ToString() };
            // id is an int, so its text is digits with an optional minus sign; it is placed
            // unquoted and not escaped.
            string sqlstr = "delete from tb_dchmudi where id=@id";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);

        }

        /// <summary>
        /// 查询调查目的
        /// </summary>
        /// <returns></returns>
        public static DataSet dchmudi_select()
        {
            // With empty arrays the replacement loop runs zero times and the SQL is used as
            // written; the same holds for each parameterless method below.
            string[] parname = { };
            string[] parvalue = { };
            // The Chinese column aliases become the DataSet column names, so any caller binding by
            // column name depends on them. Rows come newest id first.
            string sqlstr = "select id as 编号,mudi as 调查目的 from tb_dchmudi order by id desc";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询调查目的
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader dchmudi_select_dr()
        {
            string[] parname = { };
            string[] parvalue = { };
            // Unlike the DataSet version, this returns raw column names and no ordering.
            string sqlstr = "select * from tb_dchmudi";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region 系统角色
        /// <summary>
        /// 增加系统角色
        /// </summary>
        /// <param name="stepmenid">角色名</param>
        /// <param name="bumen">角色部门</param>
        /// <param name="duty">角色职务</param>
        /// <returns></returns>
        public static int userpower_add( string stepmenid,string bumen, string duty)
        {
            // Adds a role row with its department and duty; a role name already present is not
            // checked for here.
            string[] parname = { "@stepmenid", "@bumen", "@duty" };
            string[] parvalue = { stepmenid.ToString(),bumen.ToString(), duty.ToString() };
            string sqlstr = "insert into tb_userpower(stepmenid,bumen,duty) values('@stepmenid','@bumen','@duty')";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database=new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 删除系统角色
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public static int userpower_delete(int id)
        {
            string[] parname = { "@id"};
            string[] parvalue = { id.ToString() };
            // Deletes by numeric id; only that one row is affected if id is unique.
            string sqlstr = "delete from tb_userpower where id=@id";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database=new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 根据角色名删除系统角色
        /// </summary>
        /// <param name="stepmenid">角色名</param>
        /// <returns></returns>
        public static int userpower_delete_bystepmenid(string stepmenid)
        {
            string[] parname = { "@stepmenid" };
            string[] parvalue = { stepmenid.ToString()};
            // Removes every tb_userpower row whose name equals stepmenid. User powers strings in
            // tb_userinfo are left as they are.
            string sqlstr = "delete from tb_userpower where stepmenid='@stepmenid'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <returns></returns>
        public static DataSet userpower_select()
        {
            string[] parname = { };
            string[] parvalue = { };
            // The comma join is an inner join, so a user whose combyuser matches no comname in
            // tb_comzhtao is left out of this list.
            string sqlstr = "select userid as 用户名,xm as 姓名,sex as 性别,cardid as 身份证号,birthday as 出生日期,powers as 系统角色,comkind as 公司类型,tb_userinfo.combyuser as 所属公司,linktel as 联系电话,mobytel as 手机,email as 电子信箱,userstate as 状态,tb_userinfo.address as 联系地址 from tb_userinfo,tb_comzhtao where tb_userinfo.combyuser = tb_comzhtao.comname order by tb_userinfo.id desc ";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database=new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询系统角色
        /// </summary>
        /// <returns></returns>
        public static DataSet userpower_select2()
        {
            string[] parname = { };
            string[] parvalue = { };
            // Returns roles with aliased columns for display, newest id first.
            string sqlstr = "select id as 编号,stepmenid as 系统角色,bumen as 对应部门,duty as 对应职务 from tb_userpower order by id desc";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询系统角色
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader userpower_select_dr()
        {
            string[] parname = { };
            string[] parvalue = { };
            // Returns every role row with raw column names in unspecified order.
            string sqlstr = "select * from tb_userpower";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database=new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        /// <summary>
        /// 查询系统角色
        /// </summary>
        /// <param name="stepmenid">角色名</param>
        /// <returns></returns>
        public static SqlDataReader userpower_select_byname(string stepmenid)
        {
            string[] parname = { "@stepmenid" };
            string[] parvalue = { stepmenid.ToString() };
            // Looks a role up by exact name; zero, one or several rows can come back.
            string sqlstr = "select * from tb_userpower where stepmenid='@stepmenid'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        /// <summary>
        /// 根据角色查找用户信息
        /// </summary>
        ///  <param name="stepmenid">角色名</param>
        /// <param name="comname">公司名</param>
        /// <returns></returns>
        public static DataSet usersinfo_selectbystepmenid_like(string stepmenid,string comname,string comkind,string selctcomkind)
        {
            // Finds users holding the role stepmenid, then returns their display rows, optionally
            // limited to one company. Only comname goes through the placeholder loop at the end;
            // stepmenid is used directly in the in-memory match.
            string[] parname = { "@stepmenid", "@comname"};
            string[] parvalue = { stepmenid.ToString(), comname.ToString() };
            SqlDataReader dr=null;
            string users = "";
            DbObjectSql database = new DbObjectSql();
            string sqlstr = "select * from tb_userinfo";
            // The first pass reads every user row, since the role membership is inside the powers
            // text and not in its own column.
            dr = database.ExcuteReader(sqlstr);
            while (dr.Read())
            {
                string comkindn = EscapeSqlText(dr["userid"].ToString());
                string powers = dr["powers"].ToString();
                // powers is split on ';' and each piece is compared to stepmenid with ordinal ==,
                // so the match is case-sensitive and surrounding spaces count.
                string[] powe = powers.Split(';');
                for(int i=0;i<powe.Length;i++)
                {
                    // For example, powers "admin;clerk" with stepmenid "clerk" matches on the
                    // second piece, while "admin; clerk" does not match.
                    if (stepmenid == powe[i])
                    {
                        if (users.Trim() == "")
                        {
                            users = "'" + comkindn + "'";
                        }
                        else
                        {
                            users = users + ",'" + comkindn + "'";
                        }
                        // Leaving the loop after the first hit keeps each userid in the list once.
                        break;
                    }
                }
            }
            // The reader is closed before the same DbObjectSql instance runs the second query.
            dr.Close();
            if (users.Trim() == "")
            {
                // An empty list would make "in ()", which SQL Server rejects, so one quoted
                // literal takes its place.
                users = "'0'";
            }

            // A left join keeps users whose company has no tb_comzhtao row; their comkind comes
            // back NULL.
            string strsql = "select userid as 用户名,xm as 姓名,sex as 性别,cardid as 身份证号,birthday as 出生日期,powers as 系统角色,comkind as 公司类型,tb_userinfo.combyuser as 所属公司,linktel as 联系电话,mobytel as 手机,email as 电子信箱,userstate as 状态,tb_userinfo.address as 联系地址 from tb_userinfo left join tb_comzhtao on tb_userinfo.combyuser=tb_comzhtao.comname where userid in (" + users + ") ";
            // Only a caller whose comkind is exactly "总公司" sees every company; any other value
            // adds a filter on the user's own company.
            if (comkind != "总公司")
            {
                strsql += " and tb_userinfo.combyuser='@comname' ";
            }
            // selctcomkind is appended verbatim after the where conditions and before the order
            // clause, so a non-empty value must be SQL that fits there, for instance starting with
            // "and".
            strsql += selctcomkind;
            strsql += " order by tb_userinfo.id desc";
            // "@stepmenid" no longer occurs in strsql, so its pass changes nothing. "@comname" is
            // present only when the company filter was added.
            for (int i = 0; i < parvalue.Length; i++)
            {
                strsql = strsql.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            return database.ExcuteDataSet(strsql);
        }
        /// <summary>
        /// Same two-pass role match as above, but with no company filter and no aliases, returning
        /// an open reader of full tb_userinfo rows.
        /// </summary>
        public static SqlDataReader usersinfo_selectby_stepmenid_like(string stepmenid)
        {
            SqlDataReader dr = null;
            string users = "";
            
            DbObjectSql database = new DbObjectSql();
            string sqlstr = "select * from tb_userinfo";
            dr = database.ExcuteReader(sqlstr);
            while (dr.Read())
            {
                string comkind = EscapeSqlText(dr["userid"].ToString());
                string powers = dr["powers"].ToString();
                string[] powe = powers.Split(';');
                for (int i = 0; i < powe.Length; i++)
                {
                    if (stepmenid == powe[i])
                    {
                        if (users.Trim() == "")
                        {
                            users = "'" + comkind + "'";
                        }
                        else
                        {
                            users = users + ",'" + comkind + "'";
                        }
                        break;
                    }
                }
            }
            dr.Close();
            if (users.Trim() == "")
            {
                users = "'0'";
            }

            string strsql = "select * from tb_userinfo where userid in (" + users + ") ";
            return database.ExcuteReader(strsql);
        }

        /// <summary>
        /// 根据角色查找用户信息
        /// </summary>
        ///  <param name="stepmenid">角色名</param>
        /// <param name="comname">公司名</param>
        /// <returns></returns>
        public static SqlDataReader usersinfo_selectby_stepmenid_comname_like(string stepmenid, string comname)
        {
            // Same two-pass role match, further limited to users whose combyuser equals comname.
            SqlDataReader dr = null;
            string users = "";

            DbObjectSql database = new DbObjectSql();
            string sqlstr = "select * from tb_userinfo";
            dr = database.ExcuteReader(sqlstr);
            while (dr.Read())
            {
                string comkind = EscapeSqlText(dr["userid"].ToString());
                string powers = dr["powers"].ToString();
                string[] powe = powers.Split(';');
                for (int i = 0; i < powe.Length; i++)
                {
                    if (stepmenid == powe[i])
                    {
                        if (users.Trim() == "")
                        {
                            users = "'" + comkind + "'";
                        }
                        else
                        {
                            users = users + ",'" + comkind + "'";
                        }
                        break;
                    }
                }
            }
            dr.Close();
            if (users.Trim() == "")
            {
                users = "'0'";
            }

            string strsql = "select * from tb_userinfo where userid in (" + users + ") ";
            // The company filter is always added here, unlike the 总公司 branch above.
            strsql += " and combyuser='" + EscapeSqlText(comname) + "' ";
            return database.ExcuteReader(strsql);
        }
        #endregion

        #region 用户信息
        /// <summary>
        /// 修改角色
        /// </summary>
        /// <param name="xm">用户姓名</param>
        /// <param name="powers">角色</param>
        /// <returns></returns>
        public static int usersinfo_update_pows(string xm, string powers)
        {
            // Matches on xm, so every user row with that exact name receives the new powers
            // string.
            string[] parname = { "@xm", "@powers" };
            string[] parvalue = { xm.ToString(), powers.ToString() };
            string sqlstr = "update tb_userinfo set powers='@powers' where xm='@xm'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }
        #endregion

        #region 合同模版
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="kind">合同类别</param>
        ///  <param name="htname">合同名称</param>
        /// <param name="htfilepath">文件路径</param>
        public static int htmoban_add(string kind, string htname,string htfilepath, string remark)
        {
            // Adds a contract template row. The result comes from IndertData rather than
            // ExcuteSuccess and is returned as is.
            string[] parname = { "@kind", "@htname", "@htfilepath", "@remark" };
            string[] parvalue = { kind.ToString(),htname.ToString(), htfilepath.ToString(), remark.ToString() };
            string sqlstr = "insert into tb_htmoban(kind,htname,htfilepath, remark) values('@kind','@htname','@htfilepath', '@remark')";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.IndertData(sqlstr);
        }

        /// <summary>
        /// 删除合同模版
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public static int htmoban_delete(int id)
        {
            string[] parname = { "@id" };
            string[] parvalue = { id.ToString() };
            // Numeric id, unquoted and not escaped, as in the other delete-by-id methods.
            string sqlstr = "delete from tb_htmoban where id = @id";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="htname">合同名称</param>
        /// <param name="htfilepath">文件路径</param>
        /// <returns></returns>
        public static int htmoban_update(int id, string kind, string htname,string htfilepath, string remark)
        {
            // Rewrites every editable field of one template. id also passes through EscapeSqlText
            // but is placed unquoted as a number.
            string[] parname = { "@id", "@kind", "@htname", "@htfilepath", "@remark" };
            string[] parvalue = {id.ToString(), kind.ToString(), htname.ToString(), htfilepath.ToString(), remark.ToString() };
            string sqlstr = "update tb_htmoban set kind='@kind',htname='@htname', htfilepath='@htfilepath', remark='@remark' where id=@id";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// An empty kind lists all templates; any other value lists only that kind. Both are newest
        /// first.
        /// </summary>
        public static DataSet htmoban_select(string kind)
        {
            string sqlstr = "select id as 编号,kind as 类别, htname as 合同名称,remark as 备注 from tb_htmoban order by id desc";
            if (kind != "")
            {
                sqlstr = "select id as 编号,kind as 类别, htname as 合同名称,remark as 备注 from tb_htmoban where kind = '" + EscapeSqlText(kind) + "' order by id desc";
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询外发合同
        /// </summary>
        /// <param name="kind">合同类型</param>
        /// <returns></returns>
        public static DataSet htmoban_select_borrow(string kind)
        {
            string[] parname = { "@kind" };
            string[] parvalue = { kind };
            // id is one of the grouping columns. There is no order by, so row order is left to the
            // server.
            string sqlstr = "select id as 编号,htname as 合同名称,remark as 备注 from tb_htmoban  where kind = '@kind' group by htname,id,remark ";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询外发合同
        /// </summary>
        /// <param name="kind">合同类型</param>
        ///  <param name="id">编号</param>
        /// <returns></returns>
        public static DataSet htmoban_select_borrow(string kind, string id)
        {
            // id is an optional comma-separated list of template ids to exclude; an empty string
            // applies no exclusion.
            string[] parname = { "@kind" };
            string[] parvalue = { kind };
            if (id != "")
            {
                // For example, id "4,'7'" becomes " and id not in(4,7)"; a malformed list throws
                // from NormalizeIdList.
                id = " and id not in(" + NormalizeIdList(id) + ")";
            }
            string sqlstr = "select id as 编号,htname as 合同名称 from tb_htmoban  where kind = '@kind' " + id + " order by id desc";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询外发合同
        /// </summary>
        /// <param name="kind">合同类型</param>
        /// <returns></returns>
        public static DataSet htmoban_select_lend(string kind)
        {
            // Differs from the one-argument borrow query only by ordering newest first instead of
            // grouping.
            string[] parname = { "@kind" };
            string[] parvalue = { kind };
            string sqlstr = "select id as 编号,htname as 合同名称,remark as 备注 from tb_htmoban  where kind = '@kind' order by id desc";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// 查询外发合同
        /// </summary>
        /// <param name="kind">合同类型</param>
        ///  <param name="id">编号</param>
        /// <returns></returns>
        public static DataSet htmoban_select_lend(string kind, string id)
        {
            // Builds the same query as the two-argument borrow method: filter by kind, drop the
            // listed ids, newest first.
            string[] parname = { "@kind" };
            string[] parvalue = { kind };
            if (id != "")
            {
                id = " and id not in(" + NormalizeIdList(id) + ")";
            }
            string sqlstr = "select id as 编号,htname as 合同名称 from tb_htmoban  where kind = '@kind' " + id + " order by id desc";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }
        /// <summary>
        /// Returns every template row with raw columns; the overload taking an id narrows this to
        /// one row.
        /// </summary>
        public static SqlDataReader htmoban_select_dr()
        {
            string[] parname = { };
            string[] parvalue = { };
            string sqlstr = "select * from tb_htmoban";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region 合同类型
        /// <summary>
        /// Returns the whole contract-type dictionary table unfiltered.
        /// </summary>
        public static SqlDataReader htmobanmark_select_dr()
        {
            string[] parname = { };
            string[] parvalue = { };
            string sqlstr = "select * from tb_htmobanmark";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region 合同类型
        /// <summary>
        /// 查询字典
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="tb2"></param>
        /// <returns></returns>
        public static SqlDataReader htmobanmark_select_dr_bytb(string tb, string tb2)
        {
            // The second token is named "@two" rather than a name starting with "@tb", because the
            // "@tb" pass would otherwise rewrite its prefix first.
            string[] parname = { "@tb","@two" };
            string[] parvalue = { tb.ToString(),tb2.ToString() };
            // Rows whose tb equals either value are returned together; passing the same value
            // twice acts like the one-argument overload.
            string sqlstr = "select * from tb_htmobanmark where tb='@tb' or tb = '@two'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        public static SqlDataReader htmobanmark_select_dr_bytb(string tb)
        {
            string[] parname = { "@tb"};
            string[] parvalue = { tb.ToString()};
            // Returns dictionary rows for a single tb value.
            string sqlstr = "select * from tb_htmobanmark where tb='@tb'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region 合同更新
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="updateuserid"></param>
        /// <returns></returns>
        public static int htmobanupdate_add(string updateuserid)
        {
            // Records one user id in tb_htmobanupdate; nothing prevents the same id being stored
            // twice.
            string[] parname = { "@updateuserid" };
            string[] parvalue = { updateuserid.ToString() };
            string sqlstr = "insert into tb_htmobanupdate(updateuserid) values('@updateuserid')";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 删除所有
        /// </summary>
        /// <returns></returns>
        public static int htmobanupdate_delete()
        {
            // Has no where clause, so every update marker for every user is removed.
            string[] parname = { };
            string[] parvalue = { };
            string sqlstr = "delete from tb_htmobanupdate";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="updateuserid"></param>
        /// <returns></returns>
        public static SqlDataReader htmobanupdate_select_dr(string updateuserid)
        {
            string[] parname = { "@updateuserid" };
            string[] parvalue = { updateuserid.ToString() };
            // Returns the marker rows for one user; an empty result means no marker is stored for
            // that id.
            string sqlstr = "select * from tb_htmobanupdate where updateuserid='@updateuserid'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader htmoban_select_dr(string id)
        {
            // The id text is trimmed and parsed first, so " 12 " gives 12. Non-numeric or blank
            // input throws before any query runs.
            string[] parname = { "@id" };
            string[] parvalue = { int.Parse(id.Trim()).ToString() };
            string sqlstr = "select * from tb_htmoban where id=@id";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="htname">合同名称</param>
        /// <returns></returns>
        public static SqlDataReader htmoban_select_dr_byname(string htname)
        {
            string[] parname = { "@htname" };
            string[] parvalue = { htname.ToString()};
            // Exact-name match; several templates sharing a name all come back.
            string sqlstr = "select * from tb_htmoban where htname='@htname'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region 用户功能
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="stepmenid"></param>
        /// <param name="modulename"></param>
        /// <returns></returns>
        public static int userpowermodule_add(string stepmenid, string modulename)
        {
            // Adds a role-to-module row with the module name as given.
            string[] parname = { "@stepmenid", "@modulename" };
            string[] parvalue = { stepmenid.ToString(), modulename.ToString() };
            string sqlstr = "insert into tb_userpowermodule(stepmenid,modulename) values('@stepmenid','@modulename')";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="stepmenid"></param>
        /// <returns></returns>
        public static int userpowermodule_delete(string stepmenid)
        {
            string[] parname = { "@stepmenid" };
            string[] parvalue = { stepmenid.ToString() };
            // Removes every module row belonging to the role.
            string sqlstr = "delete from tb_userpowermodule where stepmenid = '@stepmenid' ";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="stepmenid">角色</param>
        /// <param name="modulename">模块名</param>
        /// <returns></returns>
        public static int userpowermodule_update(int id, string stepmenid, string modulename)
        {
            // Updates one row by numeric id, changing both the role and the module name.
            string[] parname = { "@id", "@stepmenid", "@modulename" };
            string[] parvalue = {id.ToString(), stepmenid.ToString(), modulename.ToString() };
            string sqlstr = "update tb_userpowermodule set stepmenid='@stepmenid',modulename='@modulename' where id=@id";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 根据角色修改模块
        /// </summary>
        /// <param name="stepmenid">角色</param>
        /// <param name="modulename">模块名</param>
        /// <returns></returns>
        public static int userpowermodule_updatebypowers(string stepmenid,string modulename,string comname)
        {
            // Changes the module name on every row of the role. comname takes no part in the SQL
            // built here.
            string[] parname = {"@stepmenid", "@modulename" };
            string[] parvalue = {  stepmenid.ToString(), modulename.ToString() };
            string sqlstr = "update tb_userpowermodule set modulename='@modulename' where stepmenid='@stepmenid'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public static DataSet userpowermodule_select()
        {
            string[] parname = { };
            string[] parvalue = { };
            // Returns role modules with display aliases, newest id first.
            string sqlstr = "select id as 编号,stepmenid as 角色名称, modulename as 模块名 from tb_userpowermodule order by id desc";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database=new DbObjectSql();
            return database.ExcuteDataSet(sqlstr);
        }

        /// <summary>
        /// Returns all role-module rows with raw column names.
        /// </summary>
        public static SqlDataReader userpowermodule_select_dr()
        {
            string[] parname = { };
            string[] parvalue = { };
            string sqlstr = "select * from tb_userpowermodule";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], parvalue[i]);
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="stepmenid">角色名</param>
        /// <returns></returns>
        public static SqlDataReader userpowermodule_select_bypowers(string stepmenid)
        {
            // Returns the module rows of one role by exact name.
            string[] parname = { "@stepmenid" };
            string[] parvalue = { stepmenid.ToString() };
            string sqlstr = "select * from tb_userpowermodule where stepmenid='@stepmenid'";
            for (int i = 0; i < parvalue.Length; i++)
            {
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteReader(sqlstr);
        }
        #endregion

        #region 用户角色
        /// <summary>
        /// 根据角色查找用户信息
        /// </summary>
        ///  <param name="stepmenid">角色名</param>
        /// <param name="bumen">部门</param>
        /// <returns></returns>
        public static SqlDataReader usersinfo_selectby_stepmenid_bumen_like(string stepmenid, string bumen)
        {
            // Finds users whose powers include any role belonging to department bumen, optionally
            // narrowed to the single role stepmenid. The department's roles are read first, then
            // every user's powers is matched against them.
            SqlDataReader dr = null;
            string users = "";
            string stepmenids = "";
            DbObjectSql database = new DbObjectSql();
            // A blank or whitespace-only stepmenid leaves the query at department level, returning
            // every role of that department.
            string sqlstr2 = "select * from tb_userpower where bumen='" + EscapeSqlText(bumen) + "'";
            if (stepmenid.Trim() != "")
            {
                sqlstr2 = sqlstr2 + " and stepmenid='" + EscapeSqlText(stepmenid) + "'";
            }
            dr = database.ExcuteReader(sqlstr2);
            while (dr.Read())
            {
                // Each role name is followed by '|', so the joined text always ends with a
                // separator.
                stepmenids = stepmenids + dr["stepmenid"].ToString() + "|";
            }
            dr.Close();
            // For example roles A and B give "A|B|", which splits into "A", "B" and a trailing
            // empty entry.
            string[] stepmenidarr = stepmenids.Split('|');
            string sqlstr = "select * from tb_userinfo";
            dr = database.ExcuteReader(sqlstr);
            while (dr.Read())
            {
                string comkind = EscapeSqlText(dr["userid"].ToString());
                string powers = dr["powers"].ToString();
                string[] powe = powers.Split(';');
                for (int j = 0; j < powe.Length; j++)
                {
                    for (int i = 0; i < stepmenidarr.Length; i++)
                    {
                        // The blank check keeps the trailing empty entry from matching an empty
                        // powers piece. For example, powers "A;" splits into "A" and an empty
                        // piece.
                        if (stepmenidarr[i] == powe[j] && stepmenidarr[i].Trim() != "")
                        {
                            if (users.Trim() == "")
                            {
                                users = "'" + comkind + "'";
                            }
                            else
                            {
                                users = users + ",'" + comkind + "'";
                            }
                            // This break leaves only the role loop, so a user holding two matching
                            // roles is added twice; a repeated value in IN does not change the
                            // result.
                            break;
                        }
                    }
                }
            }
            dr.Close();
            if (users.Trim() == "")
            {
                // Keeps the IN list non-empty when no user matched.
                users = "'0'";
            }

            string strsql = "select * from tb_userinfo where userid in (" + users + ") ";
            return database.ExcuteReader(strsql);
        }
        #endregion

        #region 流程
        /// <summary>
        /// Inserts one workflow step row with fifteen columns, taking its values from the arguments
        /// in the same order as the column list.
        /// </summary>
        public static int workflow_add(string workflowname, int stepxh, string stepmenid, string comname, string stepaction, string steparea, string bstype, string steprule, string stepisnext, string flowway, int shixiao, string isstop, string glpage, string glform,string isconfirm)
        {
            string[] parname = { "@workflowname", "@stepxh", "@stepmenid", "@comname", "@stepaction", "@steparea", "@bstype", "@steprule", "@stepisnext", "@flowway", "@shixiao", "@isstop", "@glpage", "@glform", "@isconfirm" };
            string[] parvalue = { workflowname.ToString(), stepxh.ToString(), stepmenid.ToString(), comname.ToString(), stepaction.ToString(), steparea.ToString(), bstype.ToString(), steprule.ToString(), stepisnext.ToString(), flowway.ToString(), shixiao.ToString(), isstop.ToString(), glpage.ToString(), glform.ToString(), isconfirm.ToString() };
            // stepxh and shixiao come from ints and sit unquoted in the values list; every other
            // slot is quoted text.
            string sqlstr = "insert into wf_workflow(workflowname,stepxh,stepmenid,comname,stepaction,steparea,bstype,steprule,stepisnext,flowway,shixiao,isstop,glpage,glform,isconfirm) values('@workflowname',@stepxh,'@stepmenid','@comname','@stepaction','@steparea','@bstype','@steprule','@stepisnext','@flowway',@shixiao,'@isstop','@glpage','@glform','@isconfirm')";
            for (int i = 0; i < parvalue.Length; i++)
            {
                // All fifteen values, including the two numbers, go through EscapeSqlText before
                // substitution.
                sqlstr = sqlstr.Replace(parname[i], EscapeSqlText(parvalue[i]));
            }
            DbObjectSql database = new DbObjectSql();
            return database.ExcuteSuccess(sqlstr);
        }
        #endregion
    }
}
