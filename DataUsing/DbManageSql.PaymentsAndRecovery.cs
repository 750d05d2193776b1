/*
 * Builds SQL text for payment rows in tb_jiaofei, the check settings in tb_jiaofeicheck, and
 * compensation and recovery rows in tb_daikuandaichang and tb_daikuanzhuichang, then runs it
 * through a fresh DbObjectSql on each call. Every method follows the same path: a token array and
 * a value array are paired by index, each token in a SQL template is replaced with its value after
 * single quotes are doubled, and the final string goes to ExcuteSuccess, ExcuteReader or
 * ExcuteDataSet. No state is held between calls; methods are linked only through the columns they
 * read and write. Payment rows with an empty djid are found by customer and later bound to a
 * contract by Free_jiaofei_updatehtid. The refund methods move amounts between shfmoney and
 * applybackmoney, and Free_jiaofei_chexiaoback moves them back.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using DataAccess;

namespace DataUsing
{
    public partial class DbManageSql
	{
        /// <summary>
        /// 修改缴费
        /// </summary>
        /// <param name="danjuid">凭证号</param>
        /// <param name="cashid">应收编号</param>
        /// <param name="djid">单据ID</param>
        /// <param name="rjmoney">认缴金额</param>
        /// <param name="shfmoney">实缴金额</param>
        /// <param name="shkprintts">缴费时间</param>
        /// <param name="shoukren">收款人</param>
        /// <param name="shoukrenbumen">收款部门</param>
        /// <param name="fpcode">发票代码</param>
        /// <param name="fpid">发票号</param>
        /// <param name="shoukremark">收款备注</param>
        /// <param name="basicmoney">缴费基数</param>
        /// <param name="feilv">费率</param>
        /// <param name="yhmoney">优惠金额</param>
        /// <param name="paidway">付款方式</param>
        /// <param name="huming">户名</param>
        /// <param name="khbank">开户银行</param>
        /// <param name="bankid">帐号</param>
        /// <param name="type">缴费类型</param>
        /// <param name="jbcompany">经办公司</param>
        public static int Free_jiaofei_update(string danjuid, string cashid, string djid, double rjmoney, double shfmoney,
            string shkprintts, string shoukren, string shoukrenbumen, string fpcode, string fpid, string shoukremark,
            double basicmoney, double feilv, double yhmoney, string paidway,
            string huming, string khbank, string bankid, int type, string jbcompany)
        {
            // Tokens are matched by position with the values array below, so both arrays must keep
            // the same order and length. The department token is @shoukbumen, not @shoukrenbumen.
            // Because @shoukren is replaced earlier in the loop, a token that began with @shoukren
            // would have its first part replaced by the payee value.
            string[] parameters = {
                                      "@danjuid"
									  ,"@cashid"
									  ,"@djid"
									  ,"@rjmoney"
									  ,"@shfmoney"
									  ,"@shkprintts"
									  ,"@shoukren"
									  ,"@shoukbumen"
									  ,"@fpcode"
									  ,"@fpid"
									  ,"@shoukremark"
									  ,"@basicmoney"
									  ,"@feilv"
									  ,"@yhmoney"
									  ,"@paidway"
									  ,"@huming"
									  ,"@khbank"
									  ,"@bankid"
                                      ,"@type"
									  ,"@jbcompany"
			};
            // Calling ToString on a null string argument throws NullReferenceException before any
            // SQL is built. The doubles use InvariantCulture so the decimal mark is always a dot,
            // for example 1234.5 becomes "1234.5" rather than "1234,5" under a culture that uses a
            // comma.
            string[] values = {
                                  danjuid.ToString()
								  ,cashid.ToString()
								  ,djid.ToString()
								  ,rjmoney.ToString(CultureInfo.InvariantCulture)
								  ,shfmoney.ToString(CultureInfo.InvariantCulture)
								  ,shkprintts.ToString()
								  ,shoukren.ToString()
								  ,shoukrenbumen.ToString()
								  ,fpcode.ToString()
								  ,fpid.ToString()
								  ,shoukremark.ToString()
								  ,basicmoney.ToString(CultureInfo.InvariantCulture)
								  ,feilv.ToString(CultureInfo.InvariantCulture)
								  ,yhmoney.ToString(CultureInfo.InvariantCulture)
								  ,paidway.ToString()
								  ,huming.ToString()
								  ,khbank.ToString()
								  ,bankid.ToString()
                                  ,type.ToString()
								  ,jbcompany.ToString()
			};
            // Some tokens sit inside quotes and become string literals, such as '@rjmoney'. Others
            // are bare numeric literals, such as @shfmoney, @basicmoney, @feilv and @yhmoney.
            // danjuid appears only in the WHERE clause, so it selects the row and is never
            // changed.
            string strSql = "update tb_jiaofei set cashid = '@cashid',djid = '@djid'";
            // rjmoney is quoted while shfmoney is not, so the database must convert the quoted
            // text for rjmoney, whereas shfmoney is placed as a number.
            strSql += ",rjmoney = '@rjmoney',shfmoney = @shfmoney,shkprintts = '@shkprintts',shoukren = '@shoukren'";
            strSql += ",shoukrenbumen = '@shoukbumen',fpcode = '@fpcode',fpid = '@fpid'";
            strSql += ",shoukremark = '@shoukremark', basicmoney = @basicmoney, feilv = @feilv, yhmoney = @yhmoney";
            strSql += ",paidway = '@paidway',huming = '@huming',khbank = '@khbank',bankid = '@bankid'";
            // The int type argument is written to the column jiaofeitype. The delete and sum
            // methods later in this class filter on jiaofeitype = 1.
            strSql += ",jiaofeitype = '@type'";
            strSql += ",jbcompany = '@jbcompany' where danjuid = '@danjuid'";

            // Replacements run in array order on the growing string. Text already inserted for an
            // earlier token is therefore also searched for every later token.
            for (int i = 0; i < values.Length; i++)
            {
                // String.Replace swaps every occurrence of the token, not just the first. Doubling
                // quotes keeps a value inside its literal: a payee of O'Brien is written as
                // 'O''Brien', which the database reads back as O'Brien.
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            // A new DbObjectSql is created for each call. The int it returns from ExcuteSuccess is
            // passed straight back to the caller.
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// 修改退费信息
        /// </summary>
        public static int Free_jiaofei_back(string cashid, string backkind, double backmoney, string backjbren, string backdepartment, string backtime, string backstate)
        {
            // The seven refund tokens share the @back prefix, but none is a prefix of another, so
            // the order of replacement does not change the result.
            string[] parameters = {
                                      "@cashid"
									  ,"@backkind"
									  ,"@backmoney"
									  ,"@backjbren"
									  ,"@backdepartment"
									  ,"@backtime"
									  ,"@backstate"

			};
            string[] values = {
                                  cashid.ToString()
								  ,backkind.ToString()
								  ,backmoney.ToString(CultureInfo.InvariantCulture)
								  ,backjbren.ToString()
								  ,backdepartment.ToString()
                                   ,backtime.ToString()
								   ,backstate.ToString()
			};
            // The refund is applied as relative arithmetic, and @backmoney appears twice, so one
            // Replace fills both places. Example: with shfmoney 1000 and applybackmoney 0, a
            // refund of 300 leaves 700 and 300; a second refund of 300 leaves 400 and 600. Under
            // SQL arithmetic a NULL in either column makes its result NULL.
            string strSql = @"update tb_jiaofei 
set 
shfmoney = shfmoney - @backmoney
,backkind='@backkind'
,applybackmoney=applybackmoney + @backmoney
,backjbren='@backjbren'
,backdepartment='@backdepartment'
,backtime='@backtime'
,backstate='@backstate'
where cashid='@cashid'";

            // backmoney is placed unquoted and uses InvariantCulture, so a value like 150.75 stays
            // a single numeric literal inside both expressions.
            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
         /// <summary>
         /// Records a refund like Free_jiaofei_back but leaves shfmoney as it is. Only
         /// applybackmoney grows, for example from 0 to 300 while shfmoney stays at 1000.
         /// </summary>
         public static int Free_jiaofei_back2(string cashid, string backkind, double backmoney, string backjbren, string backdepartment, string backtime, string backstate)
        {
            string[] parameters = {
                                      "@cashid"
									  ,"@backkind"
									  ,"@backmoney"
									  ,"@backjbren"
									  ,"@backdepartment"
									  ,"@backtime"
									  ,"@backstate"

			};
            string[] values = {
                                  cashid.ToString()
								  ,backkind.ToString()
								  ,backmoney.ToString(CultureInfo.InvariantCulture)
								  ,backjbren.ToString()
								  ,backdepartment.ToString()
                                   ,backtime.ToString()
								   ,backstate.ToString()
			};
            // The only arithmetic here is the increase of applybackmoney. The other refund columns
            // are overwritten with the new values.
            string strSql = @"update tb_jiaofei 
set 
backkind='@backkind'
,applybackmoney=applybackmoney + @backmoney
,backjbren='@backjbren'
,backdepartment='@backdepartment'
,backtime='@backtime'
,backstate='@backstate'
where cashid='@cashid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Changes only backstate on rows with the given cashid. The amounts and the other refund
        /// fields are left as they are.
        /// </summary>
        public static int Free_jiaofei_back_state(string cashid, string backstate)
        {
            string[] parameters = {
                                      "@cashid"
									  ,"@backstate"

			};
            string[] values = {
                                  cashid.ToString()
								   ,backstate.ToString()
			};
            // Every row whose cashid matches is updated. An empty cashid therefore matches every
            // row whose cashid is also empty.
            string strSql = "update tb_jiaofei set backstate='@backstate' where cashid='@cashid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// 缴费编号查询数据
        /// </summary>
        public static SqlDataReader jiaofei_select_cashid(string cashid)
        {
            // Single-token lookup. The array form is kept so the shared replacement loop can be
            // used unchanged.
            string[] parameters = {
                                      "@cashid"

			};
            string[] values = {
                                  cashid.ToString()
			};
            // Returns all columns of the matching payment rows. The reader is handed to the
            // caller, who reads and disposes it.
            string strSql = "select * from tb_jiaofei where cashid='@cashid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }

        /// <summary>
        /// 凭证号查询数据
        /// </summary>
        public static SqlDataReader jiaofei_select_danjuid(string danjuid)
        {
            string[] parameters = {
                                      "@danjuid"

			};
            string[] values = {
                                  danjuid.ToString()
			};
            // Same query as jiaofei_select_byfreedanjuid, keyed on the voucher number danjuid.
            string strSql = "select * from tb_jiaofei where danjuid='@danjuid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        
        /// <summary>
        /// 通过客户编号查询数据
        /// </summary>
        public static SqlDataReader jiaofei_select_customerid(string customerid,string kind)
        {
            // The customer id and the kind must both match for a row to be returned.
            string[] parameters = {
                                      "@customerid"
                                      ,"@kind"

			};
            string[] values = {
                                  customerid.ToString()
                                  ,kind.ToString()
			};
            // djid = '' limits the result to rows not yet bound to a contract. These are the rows
            // Free_jiaofei_updatehtid later fills in. Results are sorted descending on jbprintts.
            string strSql = "select * from tb_jiaofei where customerid='@customerid' and kind = '@kind' and djid = '' order by jbprintts desc";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        /// <summary>
        /// 缴费--通过客户编号已经匹配htid查询数据
        /// </summary>
        public static SqlDataReader jiaofei_select_customerid2(string customerid, string kind, string htid)
        {
            // Same customer and kind filter as above, but the rows are already bound to the
            // contract htid.
            string[] parameters = {
                                      "@customerid"
									  ,"@kind"
                                        ,"@htid"

			};
            string[] values = {
                                  customerid.ToString()
								  ,kind.ToString()
                                  ,htid.ToString()
			};
            // cashid = '' keeps only bound rows with no payment recorded. Rows reset by
            // Free_jiaofei_cxjiaofei match again because that method clears cashid to ''.
            string strSql = "select * from tb_jiaofei where customerid='@customerid' and kind = '@kind' and djid = '@htid' and cashid = '' ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        public static SqlDataReader jiaofei_select_customerid3(string customerid, string kind, string htid)
        {
            string[] parameters = {
                                      "@customerid"
									  ,"@kind"
                                        ,"@htid"

			};
            string[] values = {
                                  customerid.ToString()
								  ,kind.ToString()
                                  ,htid.ToString()
			};
            // Excludes rows marked with either refund kind, 全部退费 or 部分退费. The explicit "or
            // backkind is null" is needed because a != comparison with NULL is unknown, so rows
            // with no refund kind would otherwise be dropped. Rows set to '无' by
            // Free_jiaofei_chexiaoback or Free_jiaofei_cxjiaofei pass the first test.
            string strSql = "select * from tb_jiaofei where customerid='@customerid' and kind = '@kind' and djid = '@htid'and ((backkind !='全部退费' and backkind !='部分退费') or backkind is null)";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        /// <summary>
        /// 删除自由缴费记录
        /// </summary>
        public static int jiaofei_delete_free(string cashid)
        {
            // Deletes by cashid, but only for rows with jiaofeitype 1.
            string[] parameters = {
                                      "@cashid"

			};
            string[] values = {
                                  cashid.ToString()
			};
            // The jiaofeitype = 1 condition leaves rows of any other type untouched even when
            // their cashid matches.
            string strSql = "delete from tb_jiaofei where cashid='@cashid' and jiaofeitype = 1";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Unlike jiaofei_delete_free, this applies no jiaofeitype filter, so every row carrying
        /// the voucher number is removed.
        /// </summary>
        public static int jiaofei_delete_free_bydanjuid(string danjuid)
        {
            string[] parameters = {
                                      "@danjuid"

			};
            string[] values = {
                                  danjuid.ToString()
			};
            string strSql = "delete from tb_jiaofei where danjuid='@danjuid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// 撤销退费--修改退费金额为0
        /// </summary>
        public static int Free_jiaofei_chexiaoback(string cashid)
        {
            // Reverses a refund: the applied amount goes back into shfmoney and the refund fields
            // are cleared.
            string[] parameters = {
                                      "@cashid"

			};
            string[] values = {
                                  cashid.ToString()
			};
            // Trace: shfmoney 700 and applybackmoney 300, as left by Free_jiaofei_back, become
            // 1000 and 0. backkind becomes '无', so the row passes the refund filter in
            // jiaofei_select_customerid3 again.
            string strSql = "update tb_jiaofei set shfmoney = shfmoney + applybackmoney,backkind='无',applybackmoney=0,backjbren='',backdepartment='',backtime='',backstate='' where cashid='@cashid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// 撤消缴费
        /// </summary>
        public static int Free_jiaofei_cxjiaofei(string cashid)
        {
            // Clears all payment and refund data from the row while keeping the row itself.
            string[] parameters = {
                                      "@cashid"

			};
            string[] values = {
                                  cashid.ToString()
			};
            // cashid is set to '' in the same statement that matched on it. After this runs, the
            // row can no longer be found by its old cashid, but it matches the cashid = '' filter
            // in jiaofei_select_customerid2. rjmoney, basicmoney, feilv, djid and jiaofeitype are
            // not changed.
            string strSql = "update tb_jiaofei set cashid = '',shfmoney = 0,shkprintts = '',shoukren = '',shoukrenbumen = '',fpcode = '',fpid = '',shoukremark = '',qihao = '',hejinum = '',yhmoney = 0,paidway = '',huming = '',khbank = '',bankid = '',backkind='无',applybackmoney=0,backjbren='',backdepartment='',backtime='',backstate='' where cashid='@cashid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        public static SqlDataReader jiaofei_select_byfreedanjuid(string danju)
        {
            string[] parameters = {
                                      "@danju"

			};
            string[] values = {
                                  danju.ToString()
			};
            string strSql = "select * from tb_jiaofei where danjuid='@danju'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        public static SqlDataReader jiaofei_select_byhtid(string htid)
        {
            string[] parameters = {
                                      "@htid"

			};
            string[] values = {
                                  htid.ToString()
			};
            // Sums shfmoney over jiaofeitype 1 rows bound to the contract, returned as the column
            // baozj. SUM over no matching rows still returns one row, with baozj NULL, so the
            // caller must handle DBNull rather than an empty reader.
            string strSql = "select sum(shfmoney) as baozj from tb_jiaofei where djid='@htid' and jiaofeitype = 1";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        
        /// <summary>
        /// Runs the same query as jiaofei_select_customerid: unbound rows for the customer and
        /// kind, newest jbprintts first.
        /// </summary>
        public static SqlDataReader jiaofei_select_bybzj(string customerid, string kind)
        {
            string[] parameters = {
                                      "@customerid"
                                      ,"@kind"

			};
            string[] values = {
                                  customerid.ToString()
                                  ,kind.ToString()
			};
            string strSql = "select * from tb_jiaofei where customerid='@customerid' and kind = '@kind' and djid = '' order by jbprintts desc";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        /// <summary>
        /// Returns every row bound to the contract htid with the given kind, with no filter on
        /// payment or refund state.
        /// </summary>
        public static SqlDataReader jiaofei_select_byother(string htid, string kind)
        {
            string[] parameters = {
                                      "@htid"
                                      ,"@kind"

			};
            string[] values = {
                                  htid.ToString()
                                  ,kind.ToString()
			};
            string strSql = "select * from tb_jiaofei where djid = '@htid' and kind = '@kind'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        /// <summary>
        /// Binds a customer's unbound payment rows to a contract.
        /// </summary>
        public static int Free_jiaofei_updatehtid(string customerid, string htid)
        {
            string[] parameters = {
                                      "@customerid"
                                      ,"@htid"

			};
            string[] values = {
                                  customerid.ToString()
                                  ,htid.ToString()
			};
            // Only rows whose djid is still '' are changed, so rows already bound to any contract
            // keep their contract. A second call with a different htid changes nothing unless new
            // unbound rows exist.
            string strSql = @"update tb_jiaofei 
set 
djid = '@htid' where customerid='@customerid' and djid = ''";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Builds a display DataSet of every payment row for one contract.
        /// </summary>
        public static DataSet jiaofei_info_byhtid(string htid)
        {
            string[] parameters = {
                                      "@htid"

			};
            string[] values = {
                                  htid.ToString()
                                 
			};
            // The columns are renamed to Chinese display headings, and the headings with brackets
            // are written as quoted aliases. "where 1 = 1" lets the djid condition be appended
            // starting with "and". Rows are sorted ascending by danjuid.
            string strSql = @"select  danjuid as 单据流水号,kind as 类别,cashid as 缴费代码
,basicmoney as 缴费基数,feilv as 缴费费率,rjmoney as '认缴金额[元]'
,shfmoney as '实收金额[元]',yhmoney as 优惠额度
,applybackmoney as '退费金额[元]'
,backkind as 退费情况, backstate as 退费状态
        ,shoukren as 收款人,shoukrenbumen as 收款部门
            ,shkprintts as 实际缴费时间,shoukremark as 收款备注,fpcode as 发票代码,fpid as 发票号码
			,backjbren as 退费经办人,backdepartment as 退费经办部门,backtime as 退费经办时间
			,customerkind as 客户类型
			 from tb_jiaofei where 1 = 1 "+

@" and djid = '@htid' " +
            " order by danjuid asc ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Sets the state column on every row with the given voucher number.
        /// </summary>
        public static int Free_jiaofei_updatestate(string danjuid,string state)
        {
            string[] parameters = {
                                      "@danjuid"
                                      ,"@state"

			};
            string[] values = {
                                  danjuid.ToString()
                                  ,state.ToString()
			};
            // The state value is always written as a quoted string, whatever its contents.
            string strSql = @"update tb_jiaofei 
set 
state = '@state' where danjuid='@danjuid' ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// ischeck and id are ints, so they are placed unquoted as numeric literals. The three text
        /// settings are placed in quotes.
        /// </summary>
        public static int tb_jiaofeicheck_update(string workflowname, string stepaction, string workflowtype, int ischeck, int id)
        {
            string[] parameters = {
                                      "@workflowname"
                                      ,"@stepaction"
                                      ,"@workflowtype"
                                      ,"@ischeck"
                                      ,"@id"

			};
            string[] values = {
                                  workflowname.ToString()
                                  ,stepaction.ToString()
                                  ,workflowtype.ToString()
                                  ,ischeck.ToString()
                                  ,id.ToString()
			};
            // The row is chosen by its numeric id. The workflow name, step action, check flag and
            // workflow type are all overwritten together.
            string strSql = @"update tb_jiaofeicheck 
set 
workflowname = '@workflowname',stepaction = '@stepaction',ischeck = @ischeck, workflowtype = '@workflowtype' where id = @id ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Returns every check-setting row for a workflow type, whatever its ischeck value.
        /// </summary>
        public static SqlDataReader tb_jiaofeicheck_workflowtype(string workflowtype)
        {
            string[] parameters = {
                                      "@workflowtype"
								};
            string[] values = {
                                  workflowtype.ToString()
			};
            // The reader is returned open to the caller, who reads and disposes it.
            string strSql = "select * from tb_jiaofeicheck where workflowtype='@workflowtype' ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);

        }

        /// <summary>
        /// Looks up settings by workflow name and step action, but returns only rows whose ischeck
        /// is 1.
        /// </summary>
        public static SqlDataReader tb_jiaofeicheck_bynameandstepaction(string workflowname, string stepaction)
        {
            string[] parameters = {
                                      "@workflowname"
                 ,"@stepaction"
			};
            string[] values = {
                                  workflowname.ToString()
								  ,stepaction.ToString()
			};
            // A row with ischeck 0 is treated as absent, so an empty reader can mean either no row
            // or a disabled row.
            string strSql = "select * from tb_jiaofeicheck where workflowname='@workflowname' and stepaction = '@stepaction' and ischeck = 1";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);

        }
        
        /// <summary>
        /// Inserts one compensation row. Its dcid is the key used by every later update, lookup and
        /// recovery method.
        /// </summary>
        public static int tb_daikuandaichang_add(string dcid, string htid, int qihao, double dchlixi, double dchbenjin, double dchheji, string backdate, string isback, string dcdate, string dchcaozuoren, string dchremark, string isdch, string state, string shhkind, string csid, string csname, string jbbumen, string jbcom, string bstable)
        {
            // There are nineteen tokens in the same order as the values below. None is a prefix of
            // another, so replacement order does not affect the result.
            string[] parameters = {
                                      "@dcid"
                                      ,"@htid"
                                      ,"@qihao"
                                      ,"@dchlixi"
                                      ,"@dchbenjin"
                                      ,"@dchheji"
                                      ,"@backdate"
                                      ,"@isback"
                                      ,"@dcdate"
                                      ,"@dchcaozuoren"
                                      ,"@dchremark"
                                      ,"@isdch"
                                      ,"@state"
                                      ,"@shhkind"
                                      ,"@csid"
                                      ,"@csname"
                                      ,"@jbbumen"
                                      ,"@jbcom"
                                      ,"@bstable"
			};
            // qihao is an int but is placed in quotes in the template. The three amounts are
            // placed unquoted and use InvariantCulture so the decimal mark is a dot.
            string[] values = {
                                  dcid.ToString()
                                  ,htid.ToString()
                                  ,qihao.ToString()
                                  ,dchlixi.ToString(CultureInfo.InvariantCulture)
                                  ,dchbenjin.ToString(CultureInfo.InvariantCulture)
                                  ,dchheji.ToString(CultureInfo.InvariantCulture)
                                  ,backdate.ToString()
                                  ,isback.ToString()
                                  ,dcdate.ToString()
                                  ,dchcaozuoren.ToString()
                                  ,dchremark.ToString()
                                  ,isdch.ToString()
                                  ,state.ToString()
                                  ,shhkind.ToString()
                                  ,csid.ToString()
                                  ,csname.ToString()
                                  ,jbbumen.ToString()
                                  ,jbcom.ToString()
                                  ,bstable.ToString()
			};
            // The @dcdate token fills the column dchdate. Column names and token names differ
            // here, so both lists must be kept aligned by position.
            string strSql = "insert into tb_daikuandaichang(dcid,htid,qihao,dchlixi,dchbenjin,dchheji,backdate,isback,dchdate,dchcaozuoren,dchremark,isdch,state,shhkind,csid,csname,jbbumen,jbcom,bstable) values('@dcid','@htid','@qihao',@dchlixi,@dchbenjin,@dchheji,'@backdate','@isback','@dcdate','@dchcaozuoren','@dchremark','@isdch','@state','@shhkind','@csid','@csname','@jbbumen','@jbcom','@bstable')";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// Changes the amounts, the repayment date, the compensation date, the operator and the
        /// remark of one compensation row. htid, qihao and the status columns are left unchanged.
        /// </summary>
        public static int tb_daikuandaichang_update(string dcid, double dchlixi, double dchbenjin, double dchheji, string backdate, string dcdate, string dchcaozuoren, string dchremark)
        {
            string[] parameters = {
                                      "@dcid"
                                      ,"@dchlixi"
                                      ,"@dchbenjin"
                                      ,"@dchheji"
                                      ,"@backdate"
                                      ,"@dcdate"
                                      ,"@dchcaozuoren"
                                      ,"@dchremark"

			};
            string[] values = {
                                  dcid.ToString()
                                  ,dchlixi.ToString(CultureInfo.InvariantCulture)
                                  ,dchbenjin.ToString(CultureInfo.InvariantCulture)
                                  ,dchheji.ToString(CultureInfo.InvariantCulture)
                                  ,backdate.ToString()
                                  ,dcdate.ToString()
                                  ,dchcaozuoren.ToString()
                                  ,dchremark.ToString()
			};
            // The three amounts are overwritten, not added to, so callers pass the full new
            // figures.
            string strSql = "update tb_daikuandaichang set dchlixi = @dchlixi,dchbenjin = @dchbenjin,dchheji = @dchheji,backdate = '@backdate',dchdate = '@dcdate',dchcaozuoren = '@dchcaozuoren',dchremark = '@dchremark' where dcid = '@dcid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// Fetches a compensation row by its dcid.
        /// </summary>
        public static SqlDataReader tb_daikuandaichang_id(string dcid)
        {
            string[] parameters = {
                                      "@dcid"

			};
            string[] values = {
                                 dcid.ToString()
			};
            // All columns are returned, including the recovery fields written by
            // tb_daikuandaichang_zhuichang.
            string strSql = "select * from tb_daikuandaichang where dcid='@dcid' ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteReader(strSql);
        }
        //追偿
        public static int tb_daikuandaichang_zhuichang(string dcid,double backdchlixi,double backdchbenjin,double backdchheji,string shjbackdate,string caozuoren,string remark,
            string isback,string zhchjbbumen,string zhchjbcom,string zhchpapername)
        {
            // Writes the recovery totals onto the main compensation row. Each recovery entry is
            // stored separately by tb_danbaobszhchlist_add.
            string[] parameters = {
                                      "@dcid"
                                      ,"@backdchlixi"
                                      ,"@backdchbenjin"
                                      ,"@backdchheji"
                                      ,"@shjbackdate"
                                      ,"@caozuoren"
                                      ,"@remark"
                                      ,"@isback"
                                      ,"@zhchjbbumen"
                                      ,"@zhchjbcom"
                                      ,"@zhchpapername"
			};
            string[] values = {
                                 dcid.ToString()
                                 ,backdchlixi.ToString(CultureInfo.InvariantCulture)
                                 ,backdchbenjin.ToString(CultureInfo.InvariantCulture)
                                 ,backdchheji.ToString(CultureInfo.InvariantCulture)
                                 ,shjbackdate.ToString()
                                 ,caozuoren.ToString()
                                 ,remark.ToString()
                                 ,isback.ToString()
                                 ,zhchjbbumen.ToString()
                                 ,zhchjbcom.ToString()
                                 ,zhchpapername.ToString()
			};
            // The back amounts replace the stored values rather than adding to them, so the caller
            // supplies the running totals. isback is overwritten on each call.
            string strSql = "update tb_daikuandaichang set backdchlixi = @backdchlixi,backdchbenjin = @backdchbenjin,backdchheji = @backdchheji,shjbackdate = '@shjbackdate',caozuoren = '@caozuoren',remark = '@remark',isback = '@isback',zhchjbbumen = '@zhchjbbumen',zhchjbcom = '@zhchjbcom',zhchpapername = '@zhchpapername' where dcid = '@dcid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
        
        //追偿明细
        public static int tb_danbaobszhchlist_add(string dcid, double backdchlixi, double backdchbenjin, double backdchheji, 
            string shjbackdate, string caozuoren, string remark, string zhchjbbumen, string zhchjbcom, string zhchpapername,
            string ts)
        {
            // Eleven tokens matched by position with the values below; ts is the last in both
            // arrays.
            string[] parameters = {
                                      "@dcid"
                                      ,"@backdchlixi"
                                      ,"@backdchbenjin"
                                      ,"@backdchheji"
                                      ,"@shjbackdate"
                                      ,"@caozuoren"
                                      ,"@remark"
                                      ,"@zhchjbbumen"
                                      ,"@zhchjbcom"
                                      ,"@zhchpapername"
                                       ,"@ts"
			};
            string[] values = {
                                 dcid.ToString()
                                 ,backdchlixi.ToString(CultureInfo.InvariantCulture)
                                 ,backdchbenjin.ToString(CultureInfo.InvariantCulture)
                                 ,backdchheji.ToString(CultureInfo.InvariantCulture)
                                 ,shjbackdate.ToString()
                                 ,caozuoren.ToString()
                                 ,remark.ToString()
                                 ,zhchjbbumen.ToString()
                                 ,zhchjbcom.ToString()
                                 ,zhchpapername.ToString()
                                  ,ts.ToString()
			};
            // Inserts the detail row into tb_daikuanzhuichang, not into a table named after the
            // method. The dcid links it to the main compensation row.
            string strSql = "insert into tb_daikuanzhuichang(dcid,backdchlixi,backdchbenjin,backdchheji,shjbackdate,caozuoren,remark,zhchjbbumen,zhchjbcom,zhchpapername,ts) values('@dcid',@backdchlixi,@backdchbenjin,@backdchheji,'@shjbackdate','@caozuoren','@remark','@zhchjbbumen','@zhchjbcom','@zhchpapername','@ts')";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// Same fields as tb_danbaobszhchlist_add, written as an update instead of an insert.
        /// </summary>
        public static int tb_danbaobszhchlist_update(string dcid, double backdchlixi, double backdchbenjin, double backdchheji,
            string shjbackdate, string caozuoren, string remark, string zhchjbbumen, string zhchjbcom, string zhchpapername,
            string ts)
        {
            string[] parameters = {
                                      "@dcid"
                                      ,"@backdchlixi"
                                      ,"@backdchbenjin"
                                      ,"@backdchheji"
                                      ,"@shjbackdate"
                                      ,"@caozuoren"
                                      ,"@remark"
                                      ,"@zhchjbbumen"
                                      ,"@zhchjbcom"
                                      ,"@zhchpapername"
                                       ,"@ts"
			};
            string[] values = {
                                 dcid.ToString()
                                 ,backdchlixi.ToString(CultureInfo.InvariantCulture)
                                 ,backdchbenjin.ToString(CultureInfo.InvariantCulture)
                                 ,backdchheji.ToString(CultureInfo.InvariantCulture)
                                 ,shjbackdate.ToString()
                                 ,caozuoren.ToString()
                                 ,remark.ToString()
                                 ,zhchjbbumen.ToString()
                                 ,zhchjbcom.ToString()
                                 ,zhchpapername.ToString()
                                  ,ts.ToString()
			};
            // Matches on dcid rather than on the detail row's id, so every recovery entry for that
            // compensation row receives the same values.
            string strSql = "update tb_daikuanzhuichang set backdchlixi = @backdchlixi,backdchbenjin = @backdchbenjin,backdchheji = @backdchheji,shjbackdate = '@shjbackdate',caozuoren = '@caozuoren',remark = '@remark',zhchjbbumen = '@zhchjbbumen',zhchjbcom = '@zhchjbcom',zhchpapername = '@zhchpapername',ts = '@ts' where dcid = '@dcid'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// Lists the recovery entries for one compensation row as a DataSet.
        /// </summary>
        public static DataSet tb_daikuanzhuichang_list(string dcid)
        {
            string[] parameters = {
                                      "@dcid"

			};
            string[] values = {
                                 dcid.ToString()
			};
            // id is left under its own name while the other columns get Chinese display headings.
            // A caller can read id from a row and pass it to tb_daikuanzhuichang_delete.
            string strSql = @"select id,dcid as 代偿编号,backdchlixi as 归还代偿利息,backdchbenjin as 归还代偿本金,backdchheji as 归还代偿合计,shjbackdate as 追偿实际还款日期
,caozuoren as 追偿操作员,remark as 追偿备注,zhchjbbumen as 追偿经办部门,zhchjbcom as 追偿经办公司,zhchpapername as 追偿通知单 from tb_daikuanzhuichang where dcid='@dcid' ";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Deletes a single recovery entry by id. The totals on the main compensation row are not
        /// changed here.
        /// </summary>
        public static int tb_daikuanzhuichang_delete(string id)
        {
            string[] parameters = {
                                      "@id"

			};
            string[] values = {
                                  id.ToString()
			};
            // The id is placed in quotes, so the database converts the text to the id column's
            // type when comparing.
            string strSql = "delete from tb_daikuanzhuichang where id='@id'";

            for (int i = 0; i < values.Length; i++)
            {
                strSql = strSql.Replace(parameters[i], values[i].Replace("'", "''"));
            }
            DbObjectSql db = new DbObjectSql();
            return db.ExcuteSuccess(strSql);
        }
    }
}
