/*
 * Builds SQL strings for rows in tb_htlist, tb_jiejulist, tb_htjjscanelist, tb_jiaofei,
 * tb_systeminfo, tb_customerdch and tb_customerdchfjlist, and runs them through DbObjectSql. Every
 * method follows the same path. A placeholder array and a value array are paired by position, and
 * each value is put into a SQL template by plain string replacement, with single quotes doubled in
 * text values. A fresh DbObjectSql is created and the finished string is passed to ExcuteSuccess
 * or IndertData, whose int is returned, or to ExcuteReader, whose open SqlDataReader is returned.
 * No state is kept between calls, but tb_jiaofei methods interact: clearing cashid with
 * jiaofei_updatecsid3 puts a row back into the set that jiaofei_select_bydjid_yqrjprice sums.
 */
using System.Data.SqlClient;
using System.Globalization;
using DataAccess;


namespace DataUsing
{
    /// <summary>     
    /// DbManageSql类管理各种数据库的操作       
    /// </summary>   
    public partial class DbManageSql
    {
        #region 合同记录操作
        /// <summary>
        ///  修改流转记录状态
        /// </summary>
        /// <param name="djid">业务流水号</param>
        /// <param name="htid">合同编号</param>
        /// <returns></returns>
        public static int htlist_update_mark(string djid, string htid, string htmarkren, string htmarktime, string markname, string htstate)
        {
            // Placeholders and values are matched by index, so param[i] must name the slot for
            // value[i]; reordering one array without the other writes values into the wrong
            // columns.
            string[] param = { "@djid", "@htid", "@htmarkren", "@htmarktime", "@markname", "@htstate" };
            // Calling ToString on a string returns the same text, but on a null argument it throws
            // NullReferenceException, so a null parameter fails here before any SQL is built or
            // sent.
            string[] value = { djid.ToString(), htid.ToString(), htmarkren.ToString(), htmarktime.ToString(), markname.ToString(), htstate.ToString() };
            // Every placeholder sits inside single quotes, so all six values, htmarktime included,
            // are written as text literals; the where clause needs both htid and djid to match, so
            // only that contract within that flow record is changed.
            string sqlStr = "update tb_htlist set htmarkren='@htmarkren',htmarktime='@htmarktime',markname='@markname',htstate='@htstate' where htid='@htid' and djid='@djid'";

            for (int i = 0; i < value.Length; i++)
            {
                // String.Replace swaps every occurrence of the placeholder; doubling quotes turns
                // a value like O'Neil into O''Neil, which SQL Server reads back as O'Neil inside
                // the surrounding '...' literal.
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            // A new DbObjectSql is created for each call and nothing holds it afterwards, so calls
            // do not share an instance.
            DbObjectSql excuteDb = new DbObjectSql();
            // The int from ExcuteSuccess is passed back to the caller unchanged.
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        /// 修改流转记录状态
        /// </summary>
        /// <param name="djid">业务流水号</param>
        /// <param name="htid">合同编号</param>
        /// <returns></returns>
        public static int htlist_update_sign(string djid, string htid, string signer, string signtime, string htstate)
        {
            string[] param = { "@djid", "@htid", "@signer", "@signtime", "@htstate" };
            string[] value = { djid.ToString(), htid.ToString(), signer.ToString(), signtime.ToString(), htstate.ToString() };
            // Only signer, signtime and htstate are set here; the htmarkren, htmarktime and
            // markname columns written by htlist_update_mark are left as they are, and rows are
            // matched on the same htid and djid pair.
            string sqlStr = "update tb_htlist set signer='@signer',signtime='@signtime',htstate='@htstate' where htid='@htid' and djid='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        #endregion

        #region 解聚及出局记录
        /// <summary>
        /// 增加解聚及出局记录
        /// </summary>
        /// <param name="djid">工作流水号</param>
        /// <param name="jiejueid">解聚申请编号</param>
        /// <param name="chujudate">出局年月日</param>
        /// <param name="jiandu">监督人</param>
        /// <param name="khjli">客户经理</param>
        /// <param name="fuhe">复核</param>
        /// <param name="caozuoyuan">操作员</param>
        /// <returns></returns>
        public static int jiejulist_add(string djid, string jiejueid, string chujudate, string jiandu, string khjli, string fuhe, string caozuoyuan)
        {
            // These seven placeholders share no prefixes, so the replacement order cannot corrupt
            // a longer name.
            string[] param = { "@djid", "@jiejueid", "@chujudate", "@jiandu", "@khjli", "@fuhe", "@caozuoyuan" };
            string[] value = { djid.ToString(), jiejueid.ToString(), chujudate.ToString(), jiandu.ToString(), khjli.ToString(), fuhe.ToString(), caozuoyuan.ToString() };
            // All seven columns are inserted as quoted text, so chujudate reaches the database as
            // a string literal in whatever format the caller supplied.
            string sqlStr = "insert into tb_jiejulist(djid,jiejueid,chujudate,jiandu,khjli,fuhe,caozuoyuan) values('@djid','@jiejueid','@chujudate','@jiandu','@khjli','@fuhe','@caozuoyuan')";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 修改解聚及出局记录
        /// </summary>
        /// <param name="djid">工作流水号</param>
        /// <param name="jiejueid">解聚申请编号</param>
        /// <param name="chujudate">出局年月日</param>
        /// <param name="jiandu">监督人</param>
        /// <param name="khjli">客户经理</param>
        /// <param name="fuhe">复核</param>
        /// <param name="caozuoyuan">操作员</param>
        /// <returns></returns>
        public static int jiejulist_update(string djid, string jiejueid, string chujudate, string jiandu, string khjli, string fuhe, string caozuoyuan)
        {
            string[] param = { "@djid", "@jiejueid", "@chujudate", "@jiandu", "@khjli", "@fuhe", "@caozuoyuan" };
            string[] value = { djid.ToString(), jiejueid.ToString(), chujudate.ToString(), jiandu.ToString(), khjli.ToString(), fuhe.ToString(), caozuoyuan.ToString() };
            // Rows are found by jiejueid alone and djid is neither changed nor used to match;
            // every row with that jiejueid gets the same five column values.
            string sqlStr = "update tb_jiejulist set chujudate='@chujudate',jiandu='@jiandu',khjli='@khjli',fuhe='@fuhe',caozuoyuan='@caozuoyuan' where jiejueid='@jiejueid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 根据djid查询解聚及出局记录
        /// </summary>
        /// <param name="djid">工作流水号</param>
        /// <returns></returns>
        public static SqlDataReader jieju_select_bydjid(string djid)
        {
            string[] param = { "@djid" };
            string[] value = { djid.ToString() };
            // The inner join returns one row per tb_jiejulist record whose djid equals the view's
            // 流水号; a business with no tb_jiejulist record yields an empty reader.
            string sqlStr = "select * from view_bussiness inner join tb_jiejulist on (tb_jiejulist.djid=view_bussiness.流水号) where 流水号='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        /// <summary>
        /// Uses a comma join with the join condition in the where clause, which selects the same
        /// rows as jieju_select_bydjid's inner join.
        /// </summary>
        public static SqlDataReader jieju_select_bydjid2(string djid)
        {
            string[] param = { "@djid" };
            string[] value = { djid.ToString() };
            string sqlStr = "select * from view_bussiness,tb_jiejulist where tb_jiejulist.djid=view_bussiness.流水号 and 流水号='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        /// <summary>
        /// 根据djid查询业务信息
        /// </summary>
        /// <param name="djid">工作流水号</param>
        /// <returns></returns>
        public static SqlDataReader bussiness_select_bydjid(string djid)
        {
            string[] param = { "@djid" };
            string[] value = { djid.ToString() };
            // Reads only the view, so unlike the two jieju selects it returns the business row
            // even when no tb_jiejulist record exists for it.
            string sqlStr = "select * from view_bussiness where 流水号='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        /// <summary>
        ///  根据djid删除解聚及出局记录
        /// </summary>
        /// <param name="djid">工作流水号</param>
        /// <returns></returns>
        public static int jieju_delete_bydjid(string djid)
        {
            string[] param = { "@djid" };
            string[] value = { djid.ToString() };
            // Removes every tb_jiejulist row with this djid, not just one; if none exist, the
            // statement affects zero rows.
            string sqlStr = "delete  from tb_jiejulist where djid='@djid'";

            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        #endregion

        #region 合同解聚附件
        /// <summary>
        /// 查询合同解聚附件
        /// </summary>
        /// <param name="htjjid">解聚编号</param>
        /// <returns></returns>
        public static SqlDataReader htjjscane_select_jjid(string htjjid)
        {
            string[] param = { "@htjjid" };
            string[] value = { htjjid.ToString() };
            // Returns all columns, scanefile included; htjjscane_select_byhtjjid gives the same
            // rows without that column.
            string sqlStr = "select * from tb_htjjscanelist where htjjid='@htjjid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        public static int htjjscane_add(string htjjid, string scanekind, string scanefile, string scanefilename)
        {
            // "@2scanefilename" is used because "@scanefile" is a prefix of "@scanefilename":
            // replacing "@scanefile" with "a.pdf" would have turned the filename slot into
            // "a.pdfname". In "@2scanefilename" the text scanefile follows "2", not "@", so it is
            // not matched.
            string[] param = { "@htjjid", "@scanekind", "@scanefile", "@2scanefilename" };
            string[] value = { htjjid.ToString(), scanekind.ToString(), scanefile.ToString(), scanefilename.ToString() };
            string sqlStr = "insert into tb_htjjscanelist(htjjid,scanekind,scanefile,scanefilename) values('@htjjid','@scanekind','@scanefile','@2scanefilename')";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            // This insert goes through IndertData rather than ExcuteSuccess, so the int returned
            // is whatever IndertData reports.
            return excuteDb.IndertData(sqlStr);
        }


        public static int htjjscane_deletebyid(int id)
        {
            string[] param = { "@id" };
            string[] value = { id.ToString() };
            // id is compared unquoted as a number; int.ToString yields only digits and an optional
            // minus sign, so no quote doubling is applied. For example, id 42 produces "delete
            // from tb_htjjscanelist where id=42".
            string sqlStr = "delete from tb_htjjscanelist where id=@id";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i]);
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        public static int htjjscane_delete(string htjjid)
        {
            string[] param = { "@htjjid" };
            string[] value = { htjjid.ToString() };
            // Removes all attachments for the htjjid at once, while htjjscane_deletebyid removes a
            // single row by id.
            string sqlStr = "delete from tb_htjjscanelist where htjjid='@htjjid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        public static SqlDataReader htjjscane_select_byhtjjid(string htjjid)
        {
            string[] param = { "@htjjid" };
            string[] value = { htjjid.ToString() };
            // Leaves out the scanefile column, so listing attachments does not read their stored
            // content; callers needing it use htjjscane_select_jjid.
            string sqlStr = "select id,htjjid,scanekind,scanefilename from tb_htjjscanelist where htjjid='@htjjid' ";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        #endregion

        #region 约定交付管理
        public static int jiaofei_add(string kind, string danjuid, string cashid, string djid, string customerid, string customername, double rjmoney, string daoqits, string jbprintts, string jbren, string jbrenbumen, string jbrenreamrk, double shfmoney, string shkprintts, string shoukren, string shoukrenbumen, string fpcode, string fpid, string shoukremark,int qihao,int hejinum)
        {
            // The "@2" names exist because "@jbren" is a prefix of "@jbrenbumen" and
            // "@jbrenreamrk", and "@shoukren" is a prefix of "@shoukrenbumen". Without the extra
            // "2", replacing "@jbren" first would leave the name plus a suffix, such as
            // "Lijbrenbumen". Both arrays hold 21 entries and must stay aligned.
            string[] param = { "@kind", "@danjuid", "@cashid", "@djid", "@customerid", "@customername", "@rjmoney", "@daoqits", "@jbprintts", "@jbren", "@2jbrenbumen", "@2jbrenreamrk", "@shfmoney", "@shkprintts", "@shoukren", "@2shoukrenbumen", "@fpcode", "@fpid", "@2shoukremark", "@qihao", "@hejinum" };
            // InvariantCulture always writes a dot as the decimal separator. For example, 1234.5
            // becomes "1234.5" even under a culture that would print "1234,5", whose comma would
            // split the unquoted value into two items of the values list.
            string[] value = { kind.ToString(), danjuid.ToString(), cashid.ToString(), djid.ToString(), customerid.ToString(), customername.ToString(), rjmoney.ToString(CultureInfo.InvariantCulture), daoqits.ToString(), jbprintts.ToString(), jbren.ToString(), jbrenbumen.ToString(), jbrenreamrk.ToString(), shfmoney.ToString(CultureInfo.InvariantCulture), shkprintts.ToString(), shoukren.ToString(), shoukrenbumen.ToString(), fpcode.ToString(), fpid.ToString(), shoukremark.ToString(), qihao.ToString(), hejinum.ToString() };
            // rjmoney, shfmoney, qihao and hejinum are written without quotes as numeric literals,
            // and all other columns are quoted text; daoqits is stored from its string form.
            string sqlStr = "insert into tb_jiaofei(kind,danjuid,cashid,djid,customerid,customername,rjmoney,daoqits,jbprintts,jbren,jbrenbumen,jbrenreamrk,shfmoney,shkprintts,shoukren,shoukrenbumen,fpcode,fpid,shoukremark,qihao,hejinum) values('@kind','@danjuid','@cashid','@djid','@customerid','@customername',@rjmoney,'@daoqits','@jbprintts','@jbren','@2jbrenbumen','@2jbrenreamrk',@shfmoney,'@shkprintts','@shoukren','@2shoukrenbumen','@fpcode','@fpid','@2shoukremark',@qihao,@hejinum)";
            for (int i = 0; i < value.Length; i++)
            {
                // Quote doubling has no effect on the numeric strings, since they contain no
                // single quote.
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        public static int jiaofei_update(string kind, string danjuid, string cashid, string djid, string customerid, string customername, double rjmoney, string jbprintts, string jbren, string jbrenbumen, string jbrenreamrk, double shfmoney, string shkprintts, string shoukren, string shoukrenbumen, string fpcode, string fpid, string shoukremark)
        {
            string[] param = { "@kind", "@danjuid", "@cashid", "@djid", "@customerid", "@customername", "@rjmoney", "@jbprintts", "@jbren", "@2jbrenbumen", "@2jbrenreamrk", "@shfmoney", "@shkprintts", "@shoukren", "@2shoukrenbumen", "@fpcode", "@fpid", "@2shoukremark" };
            string[] value = { kind.ToString(), danjuid.ToString(), cashid.ToString(), djid.ToString(), customerid.ToString(), customername.ToString(), rjmoney.ToString(CultureInfo.InvariantCulture), jbprintts.ToString(), jbren.ToString(), jbrenbumen.ToString(), jbrenreamrk.ToString(), shfmoney.ToString(CultureInfo.InvariantCulture), shkprintts.ToString(), shoukren.ToString(), shoukrenbumen.ToString(), fpcode.ToString(), fpid.ToString(), shoukremark.ToString() };
            // Rows are matched by danjuid only, and kind, daoqits, qihao and hejinum are not in
            // the set list, so this method never changes those columns.
            string sqlStr = "update tb_jiaofei set cashid='@cashid',djid='@djid',customerid='@customerid',customername='@customername',rjmoney=@rjmoney,jbprintts='@jbprintts',jbren='@jbren',jbrenbumen='@2jbrenbumen',jbrenreamrk='@2jbrenreamrk',shfmoney=@shfmoney,shkprintts='@shkprintts',shoukren='@shoukren',shoukrenbumen='@2shoukrenbumen',fpcode='@fpcode',fpid='@fpid',shoukremark='@2shoukremark' where danjuid='@danjuid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        /// 根据单据号删除单据信息
        /// </summary>
        /// <param name="danjuid"></param>
        /// <returns></returns>
        public static int jiaofei_delete(string danjuid)
        {
            string[] param = { "@danjuid" };
            string[] value = { danjuid.ToString() };
            // Deletes every row with this danjuid whatever its djid; jiaofei_delete2 narrows the
            // match to one djid as well.
            string sqlStr = "delete from tb_jiaofei where danjuid='@danjuid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        //根据单据号删除单据信息
        public static int jiaofei_delete2(string djid, string danjuid)
        {
            string[] param = { "@djid", "@danjuid" };
            string[] value = { djid.ToString(), danjuid.ToString() };
            // Both danjuid and djid must match, so a danjuid shared across flow records is removed
            // only under the given djid.
            string sqlStr = "delete from tb_jiaofei where danjuid='@danjuid' and djid = '@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 根据现金缴款编号，现金流水，修改客户编码
        /// </summary>
        /// <param name="cashid"></param>
        /// <param name="djid"></param>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public static int jiaofei_updatecsid(string cashid, string djid, string customerid)
        {
            string[] param = { "@cashid", "@djid", "@customerid" };
            string[] value = { cashid.ToString(), djid.ToString(), customerid.ToString() };
            // Changes customerid only on rows matching both cashid and djid; customername is left
            // unchanged, unlike in jiaofei_updatecsid2.
            string sqlStr = "update tb_jiaofei set customerid='@customerid' where cashid='@cashid' and djid='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        public static int jiaofei_updatecsid2(string djid, string customerid, string customername)
        {
            string[] param = { "@djid", "@customerid", "@customername" };
            string[] value = { djid.ToString(), customerid.ToString(), customername.ToString() };
            // Rewrites customerid and customername on every tb_jiaofei row for the djid, across
            // all kind values.
            string sqlStr = "update tb_jiaofei set customerid='@customerid',customername='@customername' where djid='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        public static int jiaofei_updatecsid3(string djid, string danjuid)
        {
            string[] param = { "@djid", "@danjuid" };
            string[] value = { djid.ToString(), danjuid.ToString() };
            // Sets cashid, fpcode, fpid and shoukremark to empty strings. The fixed '' literals
            // contain no placeholder, so the loop leaves them alone. Afterwards the row no longer
            // matches its old cashid in jiaofei_select_bycashid, and it is again counted by
            // jiaofei_select_bydjid_yqrjprice once its daoqits date is reached.
            string sqlStr = "update tb_jiaofei set cashid='',fpcode = '',fpid = '',shoukremark = '' where danjuid='@danjuid' and djid='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        /// 按现金编号和随机号查询
        /// </summary>
        /// <param name="cashid"></param>
        /// <param name="djid"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_by_cashid_djid(string cashid, string djid)
        {
            string[] param = { "@cashid", "@djid" };
            string[] value = { cashid.ToString(), djid.ToString() };
            // Returns every row matching both cashid and djid; several rows can share one cashid.
            string sqlStr = "select * from tb_jiaofei where cashid='@cashid' and djid='@djid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        /// <summary>
        /// 按借据查询
        /// </summary>
        /// <param name="djid"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_bydjid(string djid, string kind)
        {
            string[] param = { "@djid", "@kind" };
            string[] value = { djid.ToString(), kind.ToString() };
            // Rows are sorted by qihao ascending, so installments come back in period order; rows
            // with the same qihao have no defined order among themselves.
            string sqlStr = "select * from tb_jiaofei where djid='@djid' and kind = '@kind' order by qihao ";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 计算合计本金总额
        /// </summary>
        /// <param name="djid"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_bydjid_hjrjprice(string djid, string kind)
        {
            string[] param = { "@djid", "@kind" };
            string[] value = { djid.ToString(), kind.ToString() };
            // Sums rjmoney over every row of the djid and kind, paid or not. With no matching
            // rows, SQL SUM still returns one row whose rjmoney is NULL, so the reader gives
            // DBNull rather than 0.
            string sqlStr = "select sum(rjmoney) as rjmoney from tb_jiaofei where djid='@djid' and kind = '@kind' ";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 计算已还本金总额
        /// </summary>
        /// <param name="djid"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_bydjid_yhrjprice(string djid, string kind)
        {
            string[] param = { "@djid", "@kind" };
            string[] value = { djid.ToString(), kind.ToString() };
            // Totals shfmoney under the alias yhmoney over all rows of the djid and kind. As with
            // the other sums, no matching rows gives a single NULL value.
            string sqlStr = "select sum(shfmoney) as yhmoney from tb_jiaofei where djid='@djid' and kind = '@kind' ";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 计算总应还本金额
        /// </summary>
        /// <param name="djid"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_bydjid_yqrjprice(string djid, string kind)
        {
            string[] param = { "@djid", "@kind" };
            string[] value = { djid.ToString(), kind.ToString() };
            // Counts only rows whose cashid is empty and whose due date has arrived. DATEDIFF(d,
            // daoqits, getdate()) counts day boundaries from daoqits to now: a daoqits of
            // yesterday gives 1 and today gives 0, so both are included, while tomorrow gives -1
            // and is left out. The sum is NULL when nothing qualifies.
            string sqlStr = "select sum(rjmoney) as rjmoney from tb_jiaofei where djid='@djid' and kind = '@kind' and cashid = '' and  DATEDIFF(d,daoqits,getdate())>=0";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 按单据号查询
        /// </summary>
        /// <param name="danjuid"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_bydanjuid(string danjuid)
        {
            string[] param = { "@danjuid" };
            string[] value = { danjuid.ToString() };
            // danjuid is matched exactly; the reader is returned open, so the caller must read and
            // close it.
            string sqlStr = "select * from tb_jiaofei where danjuid='@danjuid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 按现金编号查询
        /// </summary>
        /// <param name="cashid"></param>
        /// <returns></returns>
        public static SqlDataReader jiaofei_select_bycashid(string cashid)
        {
            string[] param = { "@cashid" };
            string[] value = { cashid.ToString() };
            // Passing an empty cashid matches every row whose cashid is empty, such as rows
            // cleared by jiaofei_updatecsid3, rather than returning nothing.
            string sqlStr = "select * from tb_jiaofei where cashid='@cashid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        #endregion

        #region 系统信息
        /// <summary>
        /// 查询小微企业系统信息
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader systeminfo_select()
        {
            string[] param = { };
            string[] value = { };
            // Returns the row with the largest id; for example, with ids 3, 7 and 9 it returns 9.
            // On an empty table the reader has no rows.
            string sqlStr = "select top 1 * from tb_systeminfo order by id desc";
            // Both arrays are empty, so this loop never runs and the SQL is sent exactly as
            // written.
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i]);
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 查询小微企业系统信息
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader systeminfo_select_dr()
        {
            string[] param = { };
            string[] value = { };
            // Returns every tb_systeminfo row with no order by, so row order is not defined;
            // systeminfo_select picks only the latest by id.
            string sqlStr = "select * from tb_systeminfo";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i]);
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }
        #endregion

        #region 客户贷后调查管理
        /// <summary>
        /// 增加贷后调查资料
        /// </summary>
        /// <param name="djid"></param>
        /// <param name="customerid"></param>
        /// <param name="mudi"></param>
        /// <param name="content"></param>
        /// <param name="yijian"></param>
        /// <param name="dchren"></param>
        /// <param name="dchtime"></param>
        /// <param name="jbcom"></param>
        /// <param name="jbbumen"></param>
        /// <returns></returns>
        public static int customerdch_add(string dchid, string djid, string customerid, string mudi, string content, string yijian, string dchren, string dchtime, string jbbumen, string jbcom,string dcqsclKind)
        {
            // Eleven placeholders paired with eleven values; none is a prefix of another, so the
            // plain replacement order is sufficient.
            string[] param = { "@dchid", "@djid", "@customerid", "@mudi", "@content", "@yijian", "@dchren", "@dchtime", "@jbbumen", "@jbcom", "@dcqsclKind" };
            string[] value = { dchid.ToString(), djid.ToString(), customerid.ToString(), mudi.ToString(), content.ToString(), yijian.ToString(), dchren.ToString(), dchtime.ToString(), jbbumen.ToString(), jbcom.ToString(), dcqsclKind.ToString() };
            // All eleven columns are inserted as quoted text, dchtime included, and dchid is
            // supplied by the caller rather than generated here.
            string sqlStr = "insert into tb_customerdch(dchid,djid,customerid,mudi,content,yijian,dchren,dchtime,jbbumen,jbcom,dcqsclKind) values('@dchid','@djid','@customerid','@mudi','@content','@yijian','@dchren','@dchtime','@jbbumen','@jbcom','@dcqsclKind')";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 修改贷后调查资料
        /// </summary>
        /// <param name="djid"></param>
        /// <param name="customerid"></param>
        /// <param name="mudi"></param>
        /// <param name="content"></param>
        /// <param name="yijian"></param>
        /// <param name="dchren"></param>
        /// <param name="dchtime"></param>
        /// <param name="jbcom"></param>
        /// <param name="jbbumen"></param>
        /// <returns></returns>
        public static int customerdch_update(string dchid, string djid, string customerid, string mudi, string content, string yijian, string dchren, string dchtime, string jbbumen, string jbcom, string dcqsclKind)
        {
            string[] param = { "@dchid", "@djid", "@customerid", "@mudi", "@content", "@yijian", "@dchren", "@dchtime", "@jbbumen", "@jbcom", "@dcqsclKind" };
            string[] value = { dchid.ToString(), djid.ToString(), customerid.ToString(), mudi.ToString(), content.ToString(), yijian.ToString(), dchren.ToString(), dchtime.ToString(), jbbumen.ToString(), jbcom.ToString(),dcqsclKind.ToString() };
            // Rows are found by dchid, and every other column is overwritten, djid included.
            // Passing an empty djid clears the link, which makes the row eligible again for
            // customerdch_update_djid.
            string sqlStr = "update tb_customerdch set djid='@djid',customerid='@customerid',mudi='@mudi',content='@content',yijian='@yijian',dchren='@dchren',dchtime='@dchtime',jbbumen = '@jbbumen',jbcom = '@jbcom',dcqsclKind='@dcqsclKind' where dchid='@dchid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        public static int customerdch_update_djid(string djid, string customerid)
        {
            string[] param = { "@djid", "@customerid" };
            string[] value = { djid.ToString(), customerid.ToString() };
            // Only rows for the customer whose djid is still empty get the new djid. For example,
            // if customer C01 has one row with djid '' and one with djid 'X', only the first is
            // changed, and calling again with another djid leaves both as they are.
            string sqlStr = "update tb_customerdch set djid='@djid' where customerid='@customerid' and djid = ''";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        ///删除贷后调查资料
        /// </summary>
        /// <param name="dchid"></param>
        /// <returns></returns>
        public static int customerdch_delete(string dchid)
        {
            string[] param = { "@dchid" };
            string[] value = { dchid.ToString() };
            // Removes only the tb_customerdch row; attachment rows in tb_customerdchfjlist with
            // the same dchid stay until customerdchfjlist_delete is called.
            string sqlStr = "delete from tb_customerdch where dchid='@dchid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        /// <summary>
        /// 按照id查询贷后调查结果
        /// </summary>
        /// <param name="dchid"></param>
        /// <returns></returns>
        public static SqlDataReader customerdch_select_byid(string dchid)
        {
            string[] param = { "@dchid" };
            string[] value = { dchid.ToString() };
            // Matches dchid exactly and returns all columns of tb_customerdch.
            string sqlStr = "select * from tb_customerdch where dchid='@dchid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteReader(sqlStr);
        }

        /// <summary>
        /// 增加贷后调查附件
        /// </summary>
        /// <param name="dchid"></param>
        /// <param name="fjname"></param>
        /// <param name="fjpath"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public static int customerdchfjlist_add(string dchid, string fjname, string fjpath, string remark)
        {
            string[] param = { "@dchid", "@fjname", "@fjpath", "@remark", "@dcqsclKind" };
            string[] value = { dchid.ToString(), fjname.ToString(), fjpath.ToString(), remark.ToString() };
            // The four attachment fields are inserted as quoted text and linked to their survey by
            // dchid.
            string sqlStr = "insert into tb_customerdchfjlist(dchid,fjname,fjpath,remark) values('@dchid','@fjname','@fjpath','@remark')";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            // Like htjjscane_add, this insert goes through IndertData, and its int is returned as
            // is.
            return excuteDb.IndertData(sqlStr);
        }

        /// <summary>
        /// 按贷后调查编号，删除贷后调查附件
        /// </summary>
        /// <param name="dchid"></param>
        /// <returns></returns>
        public static int customerdchfjlist_delete(string dchid)
        {
            string[] param = { "@dchid" };
            string[] value = { dchid.ToString() };
            // Removes every attachment linked to the dchid, which pairs with customerdch_delete to
            // clear a survey fully.
            string sqlStr = "delete from tb_customerdchfjlist where dchid='@dchid'";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i].Replace("'", "''"));
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }

        /// <summary>
        /// 按id删除贷后调查附件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int customerdchfjlist_delete_byid(int id)
        {
            string[] param = { "@id" };
            string[] value = { id.ToString() };
            // As in htjjscane_deletebyid, the numeric id is placed unquoted and needs no quote
            // doubling; id 15 gives "delete from tb_customerdchfjlist where id=15".
            string sqlStr = "delete from tb_customerdchfjlist where id=@id";
            for (int i = 0; i < value.Length; i++)
            {
                sqlStr = sqlStr.Replace(param[i], value[i]);
            }
            DbObjectSql excuteDb = new DbObjectSql();
            return excuteDb.ExcuteSuccess(sqlStr);
        }
        #endregion
    }
}
