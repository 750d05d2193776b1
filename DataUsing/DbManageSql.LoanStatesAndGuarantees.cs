/*
 * Builds and runs SQL text for loan records in tb_borrowkaihu and tb_lenddengji, guarantor records
 * in tb_danbaoinfo and collateral records in tb_diyawuinfo, plus totals and lookups over related
 * views. Each method pairs a template containing @-named placeholders with a words array of
 * placeholder names and a target array of values, matched by index. A loop then replaces each
 * placeholder with its value, doubling single quotes on the way. The two parameterless queries use
 * empty arrays, so their loop does nothing. The finished text goes to a new DbObjectSql: reads
 * through ExcuteReader or ExcuteDataSet, and writes through ExcuteSuccess, whose int result is
 * returned as is. Nothing is shared between calls, because each method creates its own
 * DbObjectSql.
 */
namespace DataUsing
{
    using DataAccess;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;

    public partial class DbManageSql
    {
        /// <summary>
        /// Sums 借款总额 in view_bussiness2 for one 出借客户编号 and one 类别, limited to 借款日期 between
        /// begintime and endtime. BETWEEN includes both ends. The reader holds one row with column
        /// totalbenjin. When no row matches, SUM yields NULL, so that value is DBNull rather than
        /// 0.
        /// </summary>
        public static SqlDataReader GetCustomerTotalBenJin(string customerid, string type, string begintime, string endtime)
        {
            string[] words = new string[] { "@customerid", "@type", "@begintime", "@endtime" };
            // A null argument throws NullReferenceException at its ToString call, before any SQL
            // is built or sent.
            string[] target = new string[] { customerid.ToString(), type.ToString(), begintime.ToString(), endtime.ToString() };
            string strSql = "select sum(借款总额) as totalbenjin from view_bussiness2 where 类别= '@type' and 出借客户编号 = '@customerid' and 借款日期 between '@begintime' and  '@endtime' ";
            for (int i = 0; i < target.Length; i++)
            {
                // String.Replace swaps every occurrence of the placeholder. Each ' in the value
                // becomes '', which SQL Server reads as one quote inside the quoted literal. For
                // example, a type of O'Neil ends up in the query as 'O''Neil'.
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Returns every column of view_borrowkaihu for the row or rows whose borrowhtid equals
        /// htid. The reader is empty when the id is unknown.
        /// </summary>
        public static SqlDataReader GetBorrowby_view_borrowkaihu(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select * from view_borrowkaihu where borrowhtid='@htid' ";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Records an extension in tb_borrowkaihu. The current end date is kept in oldendtime, the
        /// new date goes into both enddate and jixienddate, and iszhanqi is set to '是'.
        /// </summary>
        public static int borrowkaihu_updateendtime(string borrowhtid, string oldendtime, string newendtime)
        {
            string[] words = new string[] { "@borrowhtid", "@oldendtime", "@newendtime" };
            string[] target = new string[] { borrowhtid.ToString(), oldendtime.ToString(), newendtime.ToString() };
            // @newendtime appears twice, and Replace fills both occurrences. So with newendtime
            // 2030-01-31, enddate and jixienddate both receive '2030-01-31'.
            string strSql = "update tb_borrowkaihu set enddate='@newendtime',jixienddate = '@newendtime',oldendtime = '@oldendtime',iszhanqi = '是' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Overwrites borrowstate with whatever text is passed. It does not check the current state
        /// or any repayment plan, unlike updateborrowstateisyijie.
        /// </summary>
        public static int borrowkaihu_updatestate(string borrowhtid, string borrowstate)
        {
            string[] words = new string[] { "@borrowhtid", "@borrowstate" };
            string[] target = new string[] { borrowhtid.ToString(), borrowstate.ToString() };
            string strSql = "update tb_borrowkaihu set borrowstate='@borrowstate' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Sets borrowhavesum to exactly endsum, replacing the stored amount. Use
        /// borrowkai_updatehavesumAdd to accumulate instead.
        /// </summary>
        public static int borrowkai_updatehavesum(string borrowhtid, double endsum)
        {
            string[] words = new string[] { "@borrowhtid", "@endsum" };
            // InvariantCulture keeps '.' as the decimal separator. Under a culture that writes
            // 250,5, the unquoted numeric literal would otherwise split at the comma.
            string[] target = new string[] { borrowhtid.ToString(), endsum.ToString(CultureInfo.InvariantCulture) };
            // @endsum sits outside quotes, so the value reaches the server as a numeric literal
            // rather than as text.
            string strSql = "update tb_borrowkaihu set borrowhavesum= @endsum where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Adds endsum to the stored borrowhavesum in a single UPDATE. For example, 1000 plus 250.5
        /// gives 1250.5. Calling it twice with the same amount adds the amount twice, and a
        /// negative endsum subtracts.
        /// </summary>
        public static int borrowkai_updatehavesumAdd(string borrowhtid, double endsum)
        {
            string[] words = new string[] { "@borrowhtid", "@endsum" };
            string[] target = new string[] { borrowhtid.ToString(), endsum.ToString(CultureInfo.InvariantCulture) };
            string strSql = "update tb_borrowkaihu set borrowhavesum= borrowhavesum + @endsum where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        public static int borrowkaihuaddremark1(string borrowhtid, string remark)
        {
            string[] words = new string[] { "@borrowhtid", "@remark" };
            string[] target = new string[] { borrowhtid.ToString(), remark.ToString() };
            string strSql = "update tb_borrowkaihu set remark1='@remark' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Returns all columns of view_bussiness2 where 流水号 equals htid.
        /// </summary>
        public static SqlDataReader Getjkrandcjrname(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select * from view_bussiness2 where 流水号='@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Returns a row only when the loan's borrowstate is already '已结'. For any other state, or
        /// an unknown id, the reader has no rows, so testing for rows answers whether the loan is
        /// settled.
        /// </summary>
        public static SqlDataReader thisisstate_select(string borrowhtid)
        {
            string[] words = new string[] { "@borrowhtid" };
            string[] target = new string[] { borrowhtid.ToString() };
            string strSql = "select borrowstate from tb_borrowkaihu where borrowhtid='@borrowhtid' and borrowstate = '已结'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Puts the loan back to '登记' whatever its current state is. It does not check whether the
        /// loan was settled.
        /// </summary>
        public static int thisisstate_update(string borrowhtid)
        {
            string[] words = new string[] { "@borrowhtid" };
            string[] target = new string[] { borrowhtid.ToString() };
            string strSql = "update tb_borrowkaihu set borrowstate='登记' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Same settled check as thisisstate_select, but on tb_lenddengji. It matches lendhtid
        /// against lendid and tests lendstate.
        /// </summary>
        public static SqlDataReader thisisstate_select2(string lendid)
        {
            string[] words = new string[] { "@lendid" };
            string[] target = new string[] { lendid.ToString() };
            string strSql = "select lendstate from tb_lenddengji where lendhtid='@lendid' and lendstate = '已结'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Resets lendstate to '登记' for the matching lendhtid, with no condition on its current
        /// value.
        /// </summary>
        public static int thisisstate_update2(string lendid)
        {
            string[] words = new string[] { "@lendid" };
            string[] target = new string[] { lendid.ToString() };
            string strSql = "update tb_lenddengji set lendstate='登记' where lendhtid='@lendid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Marks a borrow or lend record as '已结', but only when no repayment-plan row for that id
        /// is still open. strtype selects which table is updated.
        /// </summary>
        public static int updateborrowstateisyijie(string strtype, string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            // The comparison is exact and case-sensitive. If strtype is neither "Borrow" nor
            // "Lend", strSql stays empty, Replace leaves it empty, and that empty text is what
            // reaches ExcuteSuccess.
            string strSql = "";
            if (strtype == "Borrow")
            {
                // The NOT IN subquery lists each htid that has at least one tb_borrowbackplan row
                // with isback='否'. For example, a loan with plan rows '是' and '否' is left
                // unchanged. One whose plan rows are all '是', or that has none, becomes '已结'. The
                // borrowstate !='已结' guard means a repeated call touches no row that is already
                // settled.
                strSql = "update tb_borrowkaihu set borrowstate='已结' where borrowhtid='@htid' and borrowstate !='已结' and borrowhtid not in (select htid from tb_borrowbackplan,tb_borrowkaihu where tb_borrowkaihu.borrowhtid=tb_borrowbackplan.htid and isback='否') ";
            }
            else if (strtype == "Lend")
            {
                // The lend side checks the same tb_borrowbackplan table, joined on lendhtid
                // instead of borrowhtid.
                strSql = "update tb_lenddengji set lendstate='已结' where lendhtid='@htid' and lendstate!='已结' and lendhtid not in (select htid from tb_borrowbackplan,tb_lenddengji where tb_lenddengji.lendhtid=tb_borrowbackplan.htid and isback='否') ";
            }
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Stores shenpido on the loan. Some text may first be removed from it, as the next step
        /// shows.
        /// </summary>
        public static int daikuanshenpido_update(string borrowhtid, string shenpido)
        {
            // The A角 and B角 markers are stripped only when shenpido contains
            // CommFunctions.CommDefine.daikuandiaocha. If shenpido is that value followed by A角,
            // only that value is stored. All other text is stored unchanged.
            if (shenpido.Contains(CommFunctions.CommDefine.daikuandiaocha))
            {
                shenpido = shenpido.Replace("A角", "");
                shenpido = shenpido.Replace("B角", "");
            }
            string[] words = new string[] { "@borrowhtid", "@shenpido" };
            string[] target = new string[] { borrowhtid.ToString(), shenpido.ToString() };
            string strSql = "update tb_borrowkaihu set shenpido='@shenpido' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Totals borrowsum over loans with the given csjieruid, borrowstate '登记' and state '审核通过'.
        /// The result is DBNull when nothing matches.
        /// </summary>
        public static SqlDataReader borrowkaihu_select_totalbenjin(string cjcustomerid)
        {
            string[] words = new string[] { "@cjcustomerid" };
            string[] target = new string[] { cjcustomerid.ToString() };
            string strSql = "select sum(borrowsum) as totalbenjin from tb_borrowkaihu where csjieruid='@cjcustomerid' and borrowstate = '登记' and state = '审核通过'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Totals borrowsum for one borrowmainhtid and counts '提交待审核' as well as '審核通过' rows. So
        /// 3000 approved plus 2000 submitted gives 5000, where an approved-only filter would give
        /// 3000.
        /// </summary>
        public static SqlDataReader borrowkaihu_selecttotalmoneybymainid(string borrowmainhtid)
        {
            string[] words = new string[] { "@borrowmainhtid" };
            string[] target = new string[] { borrowmainhtid.ToString() };
            string strSql = "select sum(borrowsum) as totalbenjin from tb_borrowkaihu where borrowmainhtid='@borrowmainhtid' and borrowstate = '登记' and (state = '审核通过' or state = '提交待审核') ";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Same filter as borrowkaihu_selecttotalmoneybymainid, but over every main id at once.
        /// With empty arrays the loop body never runs, so the query text is used exactly as
        /// written.
        /// </summary>
        public static SqlDataReader borrowkaihu_selecttotalmoneybymainid2()
        {
            string[] words = new string[0];
            string[] target = new string[0];
            string strSql = "select sum(borrowsum) as totalbenjin from tb_borrowkaihu where borrowstate = '登记' and state = '审核通过'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        public static SqlDataReader borrowkaihu_selectbymainid(string borrowmainhtid)
        {
            string[] words = new string[] { "@borrowmainhtid" };
            string[] target = new string[] { borrowmainhtid.ToString() };
            string strSql = "select * from tb_borrowkaihu where borrowmainhtid='@borrowmainhtid' ";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Lists each distinct pair of borrowmainhtid and borrowmainsum. A main id stored with two
        /// different borrowmainsum values appears once per value.
        /// </summary>
        public static SqlDataReader borrowkaihu_selectbymainid2()
        {
            string[] words = new string[0];
            string[] target = new string[0];
            string strSql = "select distinct borrowmainhtid,borrowmainsum from tb_borrowkaihu ";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Joins tb_borrowkaihu to view_customer on csjiechuid = 客户编号 for one borrowmainhtid. The
        /// inner join drops loans whose csjiechuid has no customer row, and it yields one row per
        /// matching loan.
        /// </summary>
        public static SqlDataReader selectchujierenbymainhtid(string borrowmainhtid)
        {
            string[] words = new string[] { "@borrowmainhtid" };
            string[] target = new string[] { borrowmainhtid.ToString() };
            string strSql = "select 客户名称,性别,证件号码,地址,borrowmainhtid from tb_borrowkaihu inner join view_customer on csjiechuid = 客户编号 where borrowmainhtid = '@borrowmainhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Writes userlsroles onto the loan as given, replacing the previous value.
        /// </summary>
        public static int borrowkaihu_update_userlsroles(string borrowhtid, string userlsroles)
        {
            string[] words = new string[] { "@borrowhtid", "@userlsroles" };
            string[] target = new string[] { borrowhtid.ToString(), userlsroles.ToString() };
            string strSql = "update tb_borrowkaihu set userlsroles='@userlsroles' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Inserts one guarantor row. The same htid can receive any number of rows, and this method
        /// does not check for an existing htid and danbaocustomerid pair.
        /// </summary>
        public static int danbaoinfo_add(string htid, string customerid, string customername, string danbaocustomerid, string danbaocustomername, string danbaorenxingzhi, string danbaozeren, double danbaoprice, string dbstartdate, string dbenddate, string remark, string jbren, string jbdepartment, string jbtime, string jbcom)
        {
            // words and target must stay aligned by position. For example, the placeholder
            // @danbaocustomerxingzhi takes its value from the danbaorenxingzhi parameter because
            // both sit at index 5. Adding a column needs matching entries in both arrays and in
            // the template.
            string[] words = new string[] { "@htid", "@customerid", "@customername", "@danbaocustomerid", "@danbaocustomername", "@danbaocustomerxingzhi", "@danbaozeren", "@danbaoprice", "@dbstartdate", "@dbenddate", "@remark", "@jbren", "@jbdepartment", "@jbtime", "@jbcom" };
            string[] target = new string[] { htid.ToString(), customerid.ToString(), customername.ToString(), danbaocustomerid.ToString(), danbaocustomername.ToString(), danbaorenxingzhi.ToString(), danbaozeren.ToString(), danbaoprice.ToString(CultureInfo.InvariantCulture), dbstartdate.ToString(), dbenddate.ToString(), remark.ToString(), jbren.ToString(), jbdepartment.ToString(), jbtime.ToString(), jbcom.ToString() };
            // danbaoprice fills the danbaomoney column as an unquoted number. Every other value is
            // inserted as a quoted literal.
            string strSql = "insert into tb_danbaoinfo(htid,customerid,customername,danbaocustomerid,danbaocustomername,danbaocustomerxingzhi,danbaozeren,danbaomoney,dbstartdate,dbenddate,remark,jbren,jbdepartment,jbtime,jbcom) values('@htid','@customerid','@customername','@danbaocustomerid','@danbaocustomername','@danbaocustomerxingzhi','@danbaozeren',@danbaoprice,'@dbstartdate','@dbenddate','@remark','@jbren','@jbdepartment','@jbtime','@jbcom')";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Rows are located by htid together with danbaocustomerid, so those two values identify
        /// the guarantor and are never changed here. customerid, customername and the jb* columns
        /// also keep their inserted values.
        /// </summary>
        public static int danbaoinfo_update(string htid, string danbaocustomerid, string danbaocustomername, string danbaorenxingzhi, string danbaozeren, double danbaoprice, string dbstartdate, string dbenddate, string remark)
        {
            string[] words = new string[] { "@htid", "@danbaocustomerid", "@danbaocustomername", "@danbaocustomerxingzhi", "@danbaozeren", "@danbaoprice", "@dbstartdate", "@dbenddate", "@remark" };
            string[] target = new string[] { htid.ToString(), danbaocustomerid.ToString(), danbaocustomername.ToString(), danbaorenxingzhi.ToString(), danbaozeren.ToString(), danbaoprice.ToString(CultureInfo.InvariantCulture), dbstartdate.ToString(), dbenddate.ToString(), remark.ToString() };
            string strSql = "update tb_danbaoinfo set danbaocustomername = '@danbaocustomername',danbaocustomerxingzhi = '@danbaocustomerxingzhi',danbaozeren = '@danbaozeren',danbaomoney = @danbaoprice,dbstartdate = '@dbstartdate',dbenddate = '@dbenddate',remark = '@remark' where htid = '@htid' and danbaocustomerid = '@danbaocustomerid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Removes every guarantor row of the htid. danbaoinfo_delete_byhtidanddbrid removes a
        /// single guarantor instead.
        /// </summary>
        public static int danbaoinfo_delete(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "delete from tb_danbaoinfo where htid='@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// The WHERE join acts as an inner join, so a guarantor whose danbaocustomerid has no 客户编号
        /// in view_customer is left out. SELECT * returns the columns of both sources.
        /// </summary>
        public static DataSet danbaoinfo_select_byhtid_ds(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select * from tb_danbaoinfo,view_customer where htid='@htid' and tb_danbaoinfo.danbaocustomerid=view_customer.客户编号";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Returns the guarantor rows of htid under display aliases such as 担保人名称 and 担保金额. There
        /// is no join, so every row appears, and jbcom is not included.
        /// </summary>
        public static DataSet danbaoinfo_select_byhtid(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select customerid as 客户编号,customername as 客户名称,danbaocustomerid as 担保人编号,danbaocustomername as 担保人名称,danbaocustomerxingzhi as 担保人性质,danbaozeren 担保责任,danbaomoney as 担保金额,dbstartdate as 担保开始时间,dbenddate as 担保截止时间,remark as 备注,jbren as 经办人,jbdepartment as 经办部门,jbtime as 经办时间 from tb_danbaoinfo where htid='@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Returns three columns per guarantor: danbaocustomerid plus 客户名称 and 客户性质 from
        /// view_customer. Guarantors without a customer match are dropped, as in
        /// danbaoinfo_select_byhtid_ds.
        /// </summary>
        public static DataSet danbaoinfo_select_by_htid(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select danbaocustomerid,客户名称,客户性质 from tb_danbaoinfo,view_customer where htid='@htid' and tb_danbaoinfo.danbaocustomerid=view_customer.客户编号";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Reader form of the guarantor lookup by htid, with no join and all tb_danbaoinfo columns.
        /// </summary>
        public static SqlDataReader danbaoinfo_select_byhtid2(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select * from tb_danbaoinfo where htid='@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Returns the row for one guarantor on one htid. The reader is empty when that pair is
        /// absent, which lets a caller check for an existing pair before inserting.
        /// </summary>
        public static SqlDataReader danbaoren_selectbyhtidanddbcustid(string htid, string danbaocustomerid)
        {
            string[] words = new string[] { "@htid", "@danbaocustomerid" };
            string[] target = new string[] { htid.ToString(), danbaocustomerid.ToString() };
            string strSql = "select * from tb_danbaoinfo where htid = '@htid' and danbaocustomerid = '@danbaocustomerid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Deletes only the row matching both htid and danbaocustomerid. Other guarantors of the
        /// same htid remain.
        /// </summary>
        public static int danbaoinfo_delete_byhtidanddbrid(string htid, string danbaocustomerid)
        {
            string[] words = new string[] { "@htid", "@danbaocustomerid" };
            string[] target = new string[] { htid.ToString(), danbaocustomerid.ToString() };
            string strSql = "delete from tb_danbaoinfo where htid='@htid' and danbaocustomerid = '@danbaocustomerid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Reads view_danbaoinfo, filtering on its 业务编号 column rather than on htid.
        /// </summary>
        public static DataSet danbaoren_select(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select * from view_danbaoinfo where 业务编号 = '@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Returns the collateral row for one htid and diyawuid pair, or an empty reader when the
        /// pair is absent.
        /// </summary>
        public static SqlDataReader diyawuinfo_select_byhtidanddywid(string htid, string diyawuid)
        {
            string[] words = new string[] { "@htid", "@diyawuid" };
            string[] target = new string[] { htid.ToString(), diyawuid.ToString() };
            string strSql = "select * from tb_diyawuinfo where htid = '@htid' and diyawuid='@diyawuid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(strSql);
        }

        /// <summary>
        /// Inserts one collateral row. num, jiazhi and isdiyajine go in as unquoted numbers, and
        /// the doubles are formatted with InvariantCulture. All other values are quoted text.
        /// </summary>
        public static int diyawuinfo_add(string htid, string customerid, string customername, string diyawuid, string diyawuname, string guige, string zhengshuid, int num, string address, double jiazhi, double isdiyajine, string diyawustate, string remark, string jbren, string jbdepartment, string jbtime, string tudizheng, string tudixinzhi, string jbcom)
        {
            string[] words = new string[] { "@htid", "@customerid", "@customername", "@diyawuid", "@diyawuname", "@guige", "@zhengshuid", "@num", "@address", "@jiazhi", "@isdiyajine", "@diyawustate", "@remark", "@jbren", "@jbdepartment", "@jbtime", "@tudizheng", "@tudixinzhi", "@jbcom" };
            string[] target = new string[] { htid.ToString(), customerid.ToString(), customername.ToString(), diyawuid.ToString(), diyawuname.ToString(), guige.ToString(), zhengshuid.ToString(), num.ToString(), address.ToString(), jiazhi.ToString(CultureInfo.InvariantCulture), isdiyajine.ToString(CultureInfo.InvariantCulture), diyawustate.ToString(), remark.ToString(), jbren.ToString(), jbdepartment.ToString(), jbtime.ToString(), tudizheng.ToString(), tudixinzhi.ToString(), jbcom.ToString() };
            string strSql = "insert into tb_diyawuinfo(htid,customerid,customername,diyawuid,diyawuname,guige,zhengshuid,num,address,jiazhi,isdiyajine,diyawustate,remark,jbren,jbdepartment,jbtime,tudizheng,tudixinzhi,jbcom) values('@htid','@customerid','@customername','@diyawuid','@diyawuname','@guige','@zhengshuid',@num,'@address',@jiazhi,@isdiyajine,'@diyawustate','@remark','@jbren','@jbdepartment','@jbtime','@tudizheng','@tudixinzhi','@jbcom')";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        public static int diyawuinfo_update(string htid, string diyawuid, string diyawuname, string guige, string zhengshuid, int num, string address, double jiazhi, double isdiyajine, string diyawustate, string remark, string tudizheng, string tudixinzhi)
        {
            string[] words = new string[] { "@htid", "@diyawuid", "@diyawuname", "@guige", "@zhengshuid", "@num", "@address", "@jiazhi", "@isdiyajine", "@diyawustate", "@remark", "@tudizheng", "@tudixinzhi" };
            string[] target = new string[] { htid.ToString(), diyawuid.ToString(), diyawuname.ToString(), guige.ToString(), zhengshuid.ToString(), num.ToString(), address.ToString(), jiazhi.ToString(CultureInfo.InvariantCulture), isdiyajine.ToString(CultureInfo.InvariantCulture), diyawustate.ToString(), remark.ToString(), tudizheng.ToString(), tudixinzhi.ToString() };
            // Unlike the insert, @num, @jiazhi and @isdiyajine are wrapped in quotes here. They
            // therefore reach the server as text literals, for example '1500.75', and the server
            // converts them to the column types. Rows are matched by htid together with diyawuid,
            // and neither value is changed.
            string strSql = "update tb_diyawuinfo set diyawuname = '@diyawuname',guige = '@guige',zhengshuid = '@zhengshuid',num = '@num',address = '@address',jiazhi = '@jiazhi',isdiyajine = '@isdiyajine',diyawustate = '@diyawustate',remark = '@remark',tudizheng = '@tudizheng',tudixinzhi = '@tudixinzhi' where htid = '@htid' and diyawuid = '@diyawuid' ";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes every collateral row of the htid in one statement.
        /// </summary>
        public static int diyawuinfo_delete(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "delete from tb_diyawuinfo where htid='@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Returns the collateral rows of htid under display aliases such as 抵押财产名称 and 土地性质. jbcom
        /// is not included.
        /// </summary>
        public static DataSet diyawuinfo_select_byhtid_ds(string htid)
        {
            string[] words = new string[] { "@htid" };
            string[] target = new string[] { htid.ToString() };
            string strSql = "select customerid as 客户编号,customername as 客户名称,diyawuid as 抵押物编号,diyawuname as 抵押财产名称,guige as 规格,zhengshuid as 证书编号,num as 数量,address as 所在地址,jiazhi as 抵押财产价值,isdiyajine as 一抵加二抵总额,diyawustate as 抵押物状态,remark as 备注,jbren as 经办人,jbdepartment as 经办部门,jbtime as 经办时间,tudizheng as 土地证编号,tudixinzhi as 土地性质 from tb_diyawuinfo where htid='@htid'";
            for (int i = 0; i < target.Length; i++)
            {
                strSql = strSql.Replace(words[i], target[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(strSql);
        }
    }
}
