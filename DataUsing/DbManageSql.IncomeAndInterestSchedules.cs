/*
 * Builds SQL text and runs it for a due-today reminder query and for four record tables:
 * tb_shouyiprice, tb_fucunkuanrenbenxi, tb_daishoubenxi and tb_shouhuibenxi. Each method that
 * takes arguments writes a statement containing quoted @name markers. It then swaps each marker
 * for its argument, with single quotes doubled, and passes the finished string to a new
 * DbObjectSql. The result comes back as a DataSet, a SqlDataReader or the int from ExcuteSuccess.
 * No state is kept between calls. Amounts use the invariant culture, timestamps come from
 * DateTime.Now in the current culture, and inserts list values by position, so they depend on each
 * table's column order.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using DataAccess;
using CommFunctions;

namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// 借出逾期到期提醒
        /// </summary>
        public static DataSet GetUserInfoSendNote(string lend, string borrow)
        {
            // Markers in s1 pair with values in s2 by index. '@lend' and '@borrow' appear only as
            // the quoted label at the start of each SELECT, so the caller's two strings become the
            // 类别 column that tells the lending half from the borrowing half.
            string[] s1 ={ "@lend", "@borrow" };
            string[] s2 ={ lend.ToString(), borrow.ToString() };
            // The first half reads lending registrations from view_lenddengji. It joins the lender
            // and borrower views by customer number and tb_borrowbackplan by contract id. The left
            // joins keep a registration without customer matches, but a registration with no plan
            // row is still dropped, because the isback test on a NULL value fails.
            string sql = "SELECT '@lend' AS 类别, lendhtid AS 流水号, 出借客户, 借款客户, 出借客户编号,借款客户编号,hejibenxi as 金额 FROM view_lenddengji left join view_lendcsjiechu on(view_lenddengji.csjiechuid = view_lendcsjiechu.出借客户编号) left join view_lendcsjieru on(view_lenddengji.csjieruid = view_lendcsjieru.借款客户编号) left join tb_borrowbackplan on(view_lenddengji.lendhtid = tb_borrowbackplan.htid) WHERE ";
            // A row qualifies only if it is approved, neither settled nor terminated, and its plan
            // entry is unpaid. The plan's backdate must also fall on today: DATEDIFF in days is 0
            // when both dates share a calendar day, e.g. backdate today at 09:00 gives 0,
            // yesterday gives 1.
            sql += " (view_lenddengji.lendstate <> '已结') AND (view_lenddengji.state = '审核通过') AND (tb_borrowbackplan.isback = '否') AND (view_lenddengji.lendstate <> '终止') AND (DATEDIFF(d, tb_borrowbackplan.backdate, GETDATE()) = 0)";
            // The second half applies the same shape to the borrowing-side views. UNION removes
            // rows that are identical across both halves, label included, so rows with different
            // labels never merge.
            sql += " UNION SELECT '@borrow' AS 类别, borrowhtid AS 流水号, 出借客户, 借款客户, 出借客户编号,借款客户编号,hejibenxi as 金额 FROM view_borrowkaihu left join view_csborrowjiechu on(view_borrowkaihu.csjiechuid = view_csborrowjiechu.出借客户编号) left join view_csborrowjieru on(view_borrowkaihu.csjieruid = view_csborrowjieru.借款客户编号) left join tb_borrowbackplan on(view_borrowkaihu.borrowhtid = tb_borrowbackplan.htid) WHERE  ";
            sql += " (view_borrowkaihu.borrowstate <> '已结') AND (view_borrowkaihu.state = '审核通过') AND (tb_borrowbackplan.isback = '否') AND (view_borrowkaihu.borrowstate <> '终止') AND (DATEDIFF(d, tb_borrowbackplan.backdate, GETDATE()) = 0)";
            // Replacement runs in array order over the whole text. Each value has every ' doubled
            // so it stays inside its quoted SQL literal, e.g. ab'c becomes ab''c.
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            // A new DbObjectSql is made on every call, and ExcuteDataSet receives the finished SQL
            // text.
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(sql);
        }
        /// <summary>
        /// tb_shouyiprice服务收益
        /// </summary>

        public static SqlDataReader tb_shouyiprice_bylshid(string lshid)
        {
            // Reads tb_shouyiprice rows by lshid. The left join on htid = djid brings in the
            // tb_htlist htid as hetong, which stays null when no tb_htlist row matches.
            string[] s1 ={ "@lshid" };
            string[] s2 ={ lshid.ToString() };
            string sql = "select tb_shouyiprice.*,tb_htlist.htid as hetong from tb_shouyiprice left join tb_htlist on(tb_shouyiprice.htid = tb_htlist.djid) where lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            // The reader is returned exactly as ExcuteReader produces it; the caller reads the
            // rows from it.
            return db.ExcuteReader(sql);
        }
        //银行存款收益添加
        public static int tb_shouyiprice_add_bylshid(string mainid, string htid, string lshid, string hetongid, string customername, double initialprice, string shoukuanyongtu, string operatorperson, int type)
        {
            // Marker names differ from parameter names in places: shoukuanyongtu fills @skytu and
            // operatorperson fills @operator.
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@initialprice", "@skytu", "@operator", "@type" };

            // Doubles go through ToString(CultureInfo.InvariantCulture) so the decimal separator
            // is always a dot. For example, 1234.5 stays 1234.5 rather than 1234,5 under a
            // comma-decimal culture, which the SQL would read as two separate values.
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialprice.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), operatorperson.ToString(), type.ToString() };

            // Sixteen positional values must follow tb_shouyiprice's column order. @initialprice
            // and @type are unquoted numbers, and the amount after @initialprice is fixed at 0.
            // The current time fills the ninth slot, the twelfth value is 0 where the second add
            // form writes 1, and the last four are empty strings.
            string sql = "insert into tb_shouyiprice values('@mainid','@htid','@lshid','@hetongid','@customername',@initialprice,0,'@skytu','" + DateTime.Now.ToString() + "','@operator',@type,0,'','','','')";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            // The int is handed straight back from ExcuteSuccess.
            return db.ExcuteSuccess(sql);
        }
        //服务费列表添加
        public static int tb_shouyiprice_add_bylshid2(string mainid, string htid, string lshid, string hetongid, string customername, double initialprice, double shouhuiprice, string shoukuanyongtu, string jbtime, string operatorperson, int type, string remark, string caozuoren, double rate)
        {
            // A fuller insert into the same table. It carries a received amount (shouhuiprice), a
            // caller-supplied jbtime, a remark, caozuoren and rate. The current time goes in the
            // fifteenth slot instead of the ninth.
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@initialprice", "@shouhuiprice", "@skytu", "@jbtime", "@operator", "@type", "@remark", "@caozuoren", "@rate" };

            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialprice.ToString(CultureInfo.InvariantCulture), shouhuiprice.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), jbtime.ToString(), operatorperson.ToString(), type.ToString(), remark.ToString(), caozuoren.ToString(), rate.ToString(CultureInfo.InvariantCulture) };

            // Still sixteen positional values. jbtime is inserted as a quoted string exactly as
            // the caller gives it, and rate goes in last as an unquoted number.
            string sql = "insert into tb_shouyiprice values('@mainid','@htid','@lshid','@hetongid','@customername',@initialprice,@shouhuiprice,'@skytu','@jbtime','@operator',@type,1,'@remark','@caozuoren','" + DateTime.Now.ToString() + "',@rate)";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //银行存款收益删除
        public static int tb_shouyiprice_delete_bylshid(string mainid, string htid, string type)
        {
            // Deletes every tb_shouyiprice row that matches mainid, htid and sktype. type arrives
            // as a string and is compared inside quotes, while the add methods write it as an
            // unquoted int.
            string[] s1 ={ "@mainid", "@htid", "@type" };
            string[] s2 ={ mainid.ToString(), htid.ToString(),type.ToString() };
            string sql = "delete from tb_shouyiprice where mainid = '@mainid' and htid = '@htid' and sktype = '@type'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //服务费列表删除
        public static int tb_shouyiprice_delete_byid(string id, string type)
        {
            // Despite the parameter name id, the match is on lshid together with sktype, so
            // several rows sharing both values go in one call.
            string[] s1 ={ "@id","@type" };
            string[] s2 ={ id.ToString(),type.ToString() };
            string sql = "delete from tb_shouyiprice where lshid='@id' and sktype = '@type'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //银行存款收益修改
       public static int tb_shouyiprice_update_bylshid(string mainid, string htid, string hetongid, string lshid, double price, string remark, string operatorperson,double rate)
        {
            // Marks an income row as received. It sets hetongid, the received amount shouyiprice,
            // Isreceive = 1, remark, operator, a fresh operatordatetime and rate on rows keyed by
            // mainid, htid and lshid.
            string[] s1 ={ "@mainid", "@htid", "@hetongid", "@lshid", "@price", "@remark", "@operator","@rate" };

            string[] s2 ={ mainid.ToString(), htid.ToString(), hetongid.ToString(), lshid.ToString(), price.ToString(CultureInfo.InvariantCulture), remark.ToString(), operatorperson.ToString(), rate.ToString(CultureInfo.InvariantCulture) };

            string sql = "update tb_shouyiprice set hetongid = '@hetongid',shouyiprice = @price,Isreceive = 1,remark= '@remark',operator='@operator',operatordatetime = '" + DateTime.Now.ToString() + "' ,rate = @rate  where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        //服务费列表修改
        public static int tb_shouyiprice_update_byprice(string mainid, string htid, string lshid, double price)
        {
            // Lowers initialprice in place rather than overwriting it. With initialprice 1000 and
            // price 300, the matched rows end at 700. A negative price raises the value instead,
            // and each repeated call subtracts again.
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@price" };

            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), price.ToString(CultureInfo.InvariantCulture) };

            string sql = "update tb_shouyiprice set initialprice= initialprice - @price where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Removes every tb_shouyiprice row of one sktype, across all mainid and htid values.
        /// </summary>
        public static int tb_shouyiprice_delete_bytype(string type)
        {
            string[] s1 ={ "@type"};
            string[] s2 ={ type.ToString() };
            string sql = "delete from tb_shouyiprice where sktype = '@type'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Lists sktype 2 rows for one htid. The Chinese aliases become the DataTable column names,
        /// while isreceive keeps its own name.
        /// </summary>
        public static DataSet tb_shouyiprice_byfwwupricelist(string htid)
        {
            string[] s1 ={ "@htid"};
            string[] s2 ={htid.ToString() };
            string sql = "select mainid as 主业务流水号,htid as 登记编号,lshid as 激费流水号,hetongid as 合同编号,customername as 客户名称,initialprice as 应激金额,shouyiprice as 认激金额,skdate as 经办日期,skperson as 经办人,remark 备注,operator as 操作人,operatordatetime as 操作时间,isreceive from tb_shouyiprice where sktype=2 and htid = '@htid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(sql);
        }
        /// <summary>
        /// Overwrites initialprice with price on the matched rows, whereas
        /// tb_shouyiprice_update_byprice subtracts from it; e.g. initialprice 1000 with price 300
        /// becomes 300 here, not 700.
        /// </summary>
        public static int tb_shouyiprice_updatetotalprice(string mainid, string htid, string lshid, double price)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@price" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(),price.ToString(CultureInfo.InvariantCulture) };
            string sql = "update tb_shouyiprice set initialprice= @price where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Fetches whole tb_shouyiprice rows keyed by mainid, htid and lshid. The loop runs over
        /// the three values in s2, so only the first three markers in s1 are replaced.
        /// </summary>
        public static SqlDataReader tb_shouyiprice_selectid(string mainid, string htid, string lshid)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@price" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString()};
            string sql = "select * from tb_shouyiprice where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// tb_fucunkuanrenbenxi附存款人本息
        /// </summary>

        public static SqlDataReader tb_fucunkuanrenbenxi_bylshid(string lshid)
        {
            // The same lookup as tb_shouyiprice_bylshid, but over tb_fucunkuanrenbenxi, again
            // pulling the tb_htlist htid in as hetong.
            string[] s1 ={ "@lshid"}; 
            string[] s2 ={ lshid.ToString()};
            string sql = "select tb_fucunkuanrenbenxi.*,tb_htlist.htid as hetong from tb_fucunkuanrenbenxi left join tb_htlist on(tb_fucunkuanrenbenxi.htid = tb_htlist.djid) where lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// Records received principal. It sets hetongid, fkbenjin, Isreceive = 1, remark, operator
        /// and operatortime on rows keyed by mainid, htid and lshid. The time column here is
        /// operatortime, not operatordatetime as in tb_shouyiprice.
        /// </summary>
        public static int tb_fucunkuanrenbenxi_update_bylshid(string mainid, string htid, string hetongid, string lshid, double benjin, string remark, string operatorperson)
        {
            string[] s1 = { "@mainid", "@htid", "@hetongid", "@lshid", "@benjin","@remark","@person" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), hetongid.ToString(), lshid.ToString(),benjin.ToString(CultureInfo.InvariantCulture),remark.ToString(),operatorperson.ToString()};

            string sql = "update tb_fucunkuanrenbenxi set hetongid='@hetongid',fkbenjin = @benjin,Isreceive = 1,remark='@remark',operator='@person',operatortime='" + DateTime.Now.ToString() + "' where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";  
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Subtracts benjin from initialbenjin on the matched rows, e.g. 5000 minus 1200 leaves
        /// 3800. Repeated calls keep subtracting.
        /// </summary>
        public static int tb_fucunkuanrenbenxi_update_bylshid2(string mainid, string htid, string lshid,double benjin)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@benjin"  };
            string[] s2 ={ mainid.ToString(),  htid.ToString(), lshid.ToString(),benjin.ToString(CultureInfo.InvariantCulture)  };
            string sql = "update tb_fucunkuanrenbenxi set initialbenjin = initialbenjin - @benjin where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        public static int tb_fucunkuanrenbenxi_add_bylshid(string mainid, string htid, string lshid, string hetongid, string customername, double initialprice, string shoukuanyongtu, string operatorperson)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@benjin", "@skytu", "@operator" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialprice.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), operatorperson.ToString() };
            string sql = "insert into tb_fucunkuanrenbenxi values('@mainid','@htid','@lshid','@hetongid','@customername','@benjin',0,'@skytu','" + DateTime.Now.ToString() + "','@operator',0,'','','') ";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// The completed form. It writes the partial principal partbenjin unquoted, the caller's
        /// fkdate as quoted text, flag 1, remark and caozuoren, and puts the current time last.
        /// </summary>
        public static int tb_fucunkuanrenbenxi_add_bylshid2(string mainid, string htid, string lshid, string hetongid, string customername, double initialprice, double partbenjin, string shoukuanyongtu,string fkdate, string operatorperson,string remark,string caozuoren)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@benjin","@partbj", "@skytu","@fkdate", "@operator","@remark","@caozuoren" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialprice.ToString(CultureInfo.InvariantCulture), partbenjin.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), fkdate.ToString(), operatorperson.ToString(), remark.ToString(), caozuoren.ToString() };
            string sql = "insert into tb_fucunkuanrenbenxi values('@mainid','@htid','@lshid','@hetongid','@customername','@benjin',@partbj,'@skytu','@fkdate','@operator',1,'@remark','@caozuoren','" + DateTime.Now.ToString() + "') ";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Deletes every row for a mainid and htid pair, whatever its lshid.
        /// </summary>
        public static int tb_fucunkuanrenbenxi_delete_bylshid(string mainid, string htid)
        {
            string[] s1 ={ "@mainid", "@htid" };
            string[] s2 ={ mainid.ToString(), htid.ToString() };
            string sql = "delete from tb_fucunkuanrenbenxi where mainid='@mainid' and htid='@htid' ";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Matches on Lshid alone, so the call removes every row with that value.
        /// </summary>
        public static int tb_fucunkuanrenbenxi_delete_byid(string id)
        {
            string[] s1 ={ "@id" };
            string[] s2 ={ id.ToString() };
            string sql = "delete from tb_fucunkuanrenbenxi where Lshid='@id' ";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Has no WHERE clause, so it empties tb_fucunkuanrenbenxi completely. It takes no
        /// arguments, so nothing is substituted.
        /// </summary>
        public static int tb_fucunkuanrenbenxi_delete_bysystem()
        {
            string sql = "delete from tb_fucunkuanrenbenxi ";
            
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }

        /// <summary>
        /// tb_daishoubenxi代收本息
        /// </summary>

        public static SqlDataReader tb_daishoubenxi_bylshid(string lshid)
        {
            // A lookup by lshid over tb_daishoubenxi, with the same tb_htlist join supplying
            // hetong.
            string[] s1 ={ "@lshid" };
            string[] s2 ={ lshid.ToString() };
            string sql = "select tb_daishoubenxi.*,tb_htlist.htid as hetong from tb_daishoubenxi left join tb_htlist on(tb_daishoubenxi.htid = tb_htlist.djid) where lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// Removes every tb_daishoubenxi row for the mainid and htid pair.
        /// </summary>
        public static int tb_daishoubenxi_delete_bylshid(string mainid, string htid)
        {
            string[] s1 ={ "@mainid", "@htid" };
            string[] s2 ={ mainid.ToString(), htid.ToString() };
            string sql = "delete from tb_daishoubenxi where mainid='@mainid' and htid = '@htid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Removes the rows whose Lshid equals id.
        /// </summary>
        public static int tb_daishoubenxi_delete_byid(string id)
        {
            string[] s1 ={ "@id" };
            string[] s2 ={ id.ToString() };
            string sql = "delete from tb_daishoubenxi where Lshid='@id'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Mirrors tb_fucunkuanrenbenxi_add_bylshid: fourteen positional values, a quoted amount, 0
        /// for the second amount and for the flag, and three empty strings at the end.
        /// </summary>
        public static int tb_daishoubenxi_add_bylshid(string mainid, string htid, string lshid, string hetongid, string customername, double initialprice, string shoukuanyongtu, string operatorperson)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@benjin", "@skytu", "@operator" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialprice.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), operatorperson.ToString() };
            string sql = "insert into tb_daishoubenxi values('@mainid','@htid','@lshid','@hetongid','@customername','@benjin',0,'@skytu','" + DateTime.Now.ToString() + "','@operator',0,'','','')";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Mirrors tb_fucunkuanrenbenxi_add_bylshid2, with the caller's skdate in the date slot and
        /// the current time in the last position.
        /// </summary>
        public static int tb_daishoubenxi_add_bylshid2(string mainid, string htid, string lshid, string hetongid, string customername, double initialprice, double partbenjin, string shoukuanyongtu, string skdate, string operatorperson, string remark, string caozuoren)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@benjin", "@partbj","@skytu","@skdate", "@operator","@remark","@caozuoren"};
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialprice.ToString(CultureInfo.InvariantCulture), partbenjin.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), skdate.ToString(), operatorperson.ToString(), remark.ToString(), caozuoren.ToString() };
            string sql = "insert into tb_daishoubenxi values('@mainid','@htid','@lshid','@hetongid','@customername','@benjin',@partbj,'@skytu','@skdate','@operator',1,'@remark','@caozuoren','" + DateTime.Now.ToString() + "')";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Sets hetongid, skbenjin, Isreceive = 1, remark, operator and operatortime on rows
        /// matched by mainid, htid and lshid.
        /// </summary>
        public static int tb_daishoubenxi_update_bylshid(string mainid, string htid, string hetongid, string lshid, double benjin, string remark, string person)
        {
            string[] s1 = { "@mainid", "@htid", "@hetongid", "@lshid", "@benjin","@remark","@person"};
            string[] s2 ={ mainid.ToString(), htid.ToString(), hetongid.ToString(), lshid.ToString(),benjin.ToString(CultureInfo.InvariantCulture),remark.ToString(),person.ToString() };
            string sql = "update tb_daishoubenxi set hetongid = '@hetongid', skbenjin = @benjin,Isreceive = 1,remark='@remark',operator = '@person',operatortime='" + DateTime.Now.ToString() + "' where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Subtracts benjin from initialbenjin, the same arithmetic as the tb_fucunkuanrenbenxi
        /// version.
        /// </summary>
        public static int tb_daishoubenxi_update_bylshid2(string mainid, string htid, string lshid, double benjin)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@benjin" };
            string[] s2 ={ mainid.ToString(),  htid.ToString(), lshid.ToString(),benjin.ToString(CultureInfo.InvariantCulture) };
            string sql = "update tb_daishoubenxi set initialbenjin = initialbenjin - @benjin where mainid = '@mainid' and htid = '@htid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }


       
        /// <summary>
        /// Deletes all tb_daishoubenxi rows unconditionally.
        /// </summary>
        public static int tb_daishoubenxi_delete_bysystem()
        {
            string sql = "delete from tb_daishoubenxi";

            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }

        /// <summary>
        /// tb_shouhuibenxi收回本息
        /// </summary>

        public static SqlDataReader tb_shouhuibenxi_bylshid(string lshid)
        {
            // A lookup by lshid over tb_shouhuibenxi, with hetong taken from tb_htlist.
            string[] s1 ={ "@lshid" };
            string[] s2 ={ lshid.ToString() };
            string sql = "select tb_shouhuibenxi.*,tb_htlist.htid as hetong from tb_shouhuibenxi left join tb_htlist on(tb_shouhuibenxi.htid = tb_htlist.djid) where lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(sql);
        }
        /// <summary>
        /// Sixteen positional values: principal and interest as unquoted numbers, then two zeros,
        /// purpose, operator and the current time. A 0 and three empty strings fill the rest.
        /// </summary>
        public static int tb_shouhuibenxi_add_bylshid(string mainid, string htid, string lshid, string hetongid, string customername, double initialbenjin, double initiallixi, string shoukuanyongtu, string operatorperson)
        {
            string[] s1 ={ "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@benjin", "@lixi", "@skytu", "@person" };
            string[] s2 ={ mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialbenjin.ToString(CultureInfo.InvariantCulture), initiallixi.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), operatorperson.ToString() };
            string sql = "insert into tb_shouhuibenxi values('@mainid','@htid','@lshid','@hetongid','@customername',@benjin,@lixi,0,0,'@skytu','@person','" + DateTime.Now.ToString() + "',0,'','','')";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Unlike the other update methods, this one matches rows on mainid, hetongid and lshid
        /// rather than htid. It writes skbenjin and sklixi, sets Isreceive = 1, and stamps operator
        /// and operatortime.
        /// </summary>
        public static int tb_shouhuibenxi_update_bylshid(string mainid, string hetongid, string lshid, double benjin, double lixi, string remark, string person)
        {
            string[] s1 ={ "@mainid", "@hetongid", "@lshid", "@benjin", "@lixi", "@remark", "@person" };
            string[] s2 ={ mainid.ToString(), hetongid.ToString(), lshid.ToString(), benjin.ToString(CultureInfo.InvariantCulture), lixi.ToString(CultureInfo.InvariantCulture), remark.ToString(), person.ToString() };
            // hetongid appears only in the WHERE clause, so this method never changes it.
            string sql = "update tb_shouhuibenxi set skbenjin=@benjin,sklixi=@lixi,Isreceive = 1,remark='@remark',operator='@person',operatortime='" + DateTime.Now.ToString() + "' where mainid = '@mainid' and hetongid = '@hetongid' and lshid = '@lshid'";
            for (int i = 0; i < s2.Length; i++)
            {
                sql = sql.Replace(s1[i], s2[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(sql);
        }
    }
}
