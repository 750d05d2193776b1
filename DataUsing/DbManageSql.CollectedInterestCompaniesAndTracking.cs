/*
 * Builds and runs SQL text against tables for loan repayment plans, pending disbursements,
 * collected interest, the company ledger, ID cards, follow-ups and attachments. Each method is a
 * static wrapper that returns a number, a data reader or a data set. Every method follows one
 * pattern: parallel arrays of tokens and values, a SQL template with the tokens in place, a loop
 * that substitutes each value with single quotes doubled, then a new DbObjectSql that executes the
 * finished string. No state is kept between calls, and only borrowbackplan_update5_dqhbfx runs two
 * statements, in a fixed order.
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
        #region  通过当前历史id 和合同id 删除 tb_shouhuibenxi  表中的 借款付款流水号
        /// <summary>
        /// 通过当前历史id 和合同id 删除 tb_shouhuibenxi  表中的 借款付款流水号
        /// </summary>
        //需要删除的原因 在修改借款付款表中的还款本息时，如果修改了付款数，对原来生成的收款年息也需要相应更改．
        public static int tb_shouhuibenxi_delete_bylshid(string mainid, string htid)
        {
            // Tokens and values are paired by index, so both arrays must keep the same length and
            // order. Calling ToString on a null argument throws before any SQL is built.
            string[] patternList = new string[] { "@mainid", "@htid" };
            string[] replacementList = new string[] { mainid.ToString(), htid.ToString() };
            // Removes every row that matches both mainid and htid, not just one, so all rows tied
            // to that history record and contract go in a single statement.
            string cmdText = "delete from tb_shouhuibenxi where mainid='@mainid' and htid = '@htid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                // Doubling each single quote keeps the value inside its quoted literal, so a'b
                // becomes a''b. Values are substituted in array order, so a later token that
                // appears inside an earlier value is also replaced.
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }

            // A new DbObjectSql is created on each call and nothing is held afterwards. The method
            // returns whatever ExcuteSuccess reports.
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 通过当前流水id 删除  tb_shouhuibenxi 表相应的一行.
        /// <summary>
        /// Deletes by lshid alone. The id parameter holds the row's lshid, and every row that
        /// shares that value is removed.
        /// </summary>
        public static int tb_shouhuibenxi_delete_byid(string id)
        {
            string[] patternList = new string[] { "@id" };
            string[] replacementList = new string[] { id.ToString() };
            string cmdText = "delete from tb_shouhuibenxi where lshid='@id'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion


        #region 按照corp系统传输来的数据 ，删除  tb_shouhuibenxi 表的全部数据.
        /// <summary>
        /// Clears every row of tb_shouhuibenxi with no filter. It takes no arguments, so any call
        /// empties the table.
        /// </summary>
        public static int tb_shouhuibenxi_delete_bysystem()
        {
            string cmdText = "delete from tb_shouhuibenxi";
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 通过lshid 查询 tb_daifangkuanbenxi
        /// <summary>
        /// The left join on djid returns each tb_daifangkuanbenxi row even when there is no
        /// matching contract, and in that case the extra hetong column is NULL. The caller owns the
        /// returned reader and has to close it.
        /// </summary>
        public static SqlDataReader tb_daifangkuanbenxi_bylshid(string lshid)
        {
            string[] patternList = new string[] { "@lshid" };
            string[] replacementList = new string[] { lshid.ToString() };
            string cmdText = "select tb_daifangkuanbenxi.*,tb_htlist.htid as hetong from tb_daifangkuanbenxi left join tb_htlist on(tb_daifangkuanbenxi.htid = tb_htlist.djid)  where lshid = '@lshid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region 通过lshid修改代放款表中相应的值

        /// <summary>
        /// Marks a pending disbursement row as received by setting Isreceive to 1. It also writes
        /// the paid principal and interest, the remark, the operator and the current time. The row
        /// is matched on mainid, hetongid and lshid together.
        /// </summary>
        public static int tb_daifangkuanbenxi_update_bylshid(string mainid, string hetongid, string lshid, double benjin, double lixi, string remark, string person)
        {
            string[] patternList = new string[] { "@mainid", "@hetongid", "@lshid", "@benjin", "@lixi", "@remark", "@person" };
            // The amounts use the invariant culture so the decimal separator is always a dot.
            // Under a culture that uses decimal commas, 1234.5 would be written 1234,5 and break
            // the unquoted numeric values in SET.
            string[] replacementList = new string[] { mainid.ToString(), hetongid.ToString(), lshid.ToString(), benjin.ToString(CultureInfo.InvariantCulture), lixi.ToString(CultureInfo.InvariantCulture), remark.ToString(), person.ToString() };
            // The operator time is DateTime.Now formatted with the current culture and placed in
            // quotes, so the database has to parse that culture's date format.
            string cmdText = "update tb_daifangkuanbenxi set fkbenjin=@benjin,fklixi=@lixi,Isreceive = 1,remark='@remark',operator='@person',operatortime='" + DateTime.Now.ToString() + "'"
                + " where mainid = '@mainid' and hetongid = '@hetongid' and lshid = '@lshid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }

        #endregion

        #region 往 代放款表 添加一行序列
        /// <summary>
        /// Inserts one pending disbursement row with both received amounts at zero, the received
        /// flag at zero and empty strings in the three trailing columns.
        /// </summary>
        public static int tb_daifangkuanbenxi_add_bylshid(string mainid, string htid, string lshid, string hetongid, string customername, double initialbenjin, double initiallixi, string shoukuanyongtu, string operatorperson)
        {
            string[] patternList = new string[] { "@mainid", "@htid", "@lshid", "@hetongid", "@customername", "@benjin", "@lixi", "@skytu", "@person" };
            string[] replacementList = new string[] { mainid.ToString(), htid.ToString(), lshid.ToString(), hetongid.ToString(), customername.ToString(), initialbenjin.ToString(CultureInfo.InvariantCulture), initiallixi.ToString(CultureInfo.InvariantCulture), shoukuanyongtu.ToString(), operatorperson.ToString() };
            // The insert has no column list, so its 16 values must match the table's column order
            // exactly. Adding or reordering a column in tb_daifangkuanbenxi changes what this
            // statement writes, or makes it fail.
            string cmdText = "insert into tb_daifangkuanbenxi values('@mainid','@htid','@lshid','@hetongid','@customername',@benjin,@lixi,0,0,'@skytu','@person','" + DateTime.Now.ToString() + "',0,'','','')";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region  通过当前历史id 和合同id 删除代放款表的  删除代放款表中的流水号
        /// <summary>
        /// 通过当前历史id 和合同id 删除代放款表的  删除代放款表中的流水号
        /// </summary>
        /// <param name="mainid">历史id</param>
        /// <param name="htid">合同id</param>
        public static int tb_daifangkuanbenxi_delete_bylshid(string mainid, string htid)
        {
            // Uses the same token and value pairing as the other delete helpers. The filter column
            // here is htid, while the update method filters on hetongid.
            string[] patternList = new string[] { "@mainid", "@htid" };
            string[] replacementList = new string[] { mainid.ToString(), htid.ToString() };
            // Every row that matches both ids is removed, so one call can delete several pending
            // disbursement rows.
            string cmdText = "delete from tb_daifangkuanbenxi where mainid='@mainid' and htid = '@htid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }

            DbObjectSql sql = new DbObjectSql();

            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 通过当前流水id 删除代放款表 相应的一行.

        /// <summary>
        /// 通过当前流水id 删除代放款表 相应的一行.
        /// </summary>
        /// <param name="id">流水id</param>
        /// <returns></returns>
        public static int tb_daifangkuanbenxi_delete_byid(string id)
        {
            string[] patternList = new string[] { "@id" };
            string[] replacementList = new string[] { id.ToString() };
            // The single argument is the row's Lshid, and every row that shares that Lshid is
            // removed.
            string cmdText = "delete from tb_daifangkuanbenxi where Lshid='@id'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }

            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 按照corp系统传输来的数据 删除代放款表的全部数据.

        /// <summary>
        /// 删除代放款表的全部数据.
        /// </summary>
        /// <returns></returns>
        public static int tb_daifangkuanbenxi_delete_bysystem()
        {
            // With no filter, each call removes every row of tb_daifangkuanbenxi. It takes no
            // arguments and has no substitution step.
            string cmdText = "delete from tb_daifangkuanbenxi ";
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion


        #region 添加公司台帐金额
        /// <summary>
        /// Inserts one company ledger row through an explicit list of 16 columns, so the table's
        /// column order does not matter here, unlike the positional insert for pending
        /// disbursements. Every value is stored as a quoted string.
        /// </summary>
        public static int comzhtao_add(string comname, string comkind, string combiaoshi, string address, string comlinktel, string comfax, string stempid, string website, string fzrxm, string fzrduty, string fzrworkid, string fzrcardid, string fzrlinktel, string fzremail, string remark, string jkurl)
        {
            // The token list and the value list both hold 16 entries in the same order. A new
            // field has to be added to the token array, the value array, the column list and the
            // values list in the SQL.
            string[] patternList = new string[] { "@comname", "@comkind", "@combiaoshi", "@address", "@comlinktel", "@comfax", "@stempid", "@website", "@fzrxm", "@fzrduty", "@fzrworkid", "@fzrcardid", "@fzrlinktel", "@fzremail", "@remark", "@jkurl" };
            string[] replacementList = new string[] { comname.ToString(), comkind.ToString(), combiaoshi.ToString(), address.ToString(), comlinktel.ToString(), comfax.ToString(), stempid.ToString(), website.ToString(), fzrxm.ToString(), fzrduty.ToString(), fzrworkid.ToString(), fzrcardid.ToString(), fzrlinktel.ToString(), fzremail.ToString(), remark.ToString(), jkurl.ToString() };
            string cmdText = "insert into tb_comzhtao(comname,comkind,combiaoshi,address,comlinktel,comfax,stempid,website,fzrxm,fzrduty,fzrworkid,fzrcardid,fzrlinktel,fzremail,remark,jkurl) values('@comname','@comkind','@combiaoshi','@address','@comlinktel','@comfax','@stempid','@website','@fzrxm','@fzrduty','@fzrworkid','@fzrcardid','@fzrlinktel','@fzremail','@remark','@jkurl')";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion
        #region 修改公司台账额
        /// <summary>
        /// Rewrites every stored field of the company rows whose current name equals name, with
        /// comname supplying the new name. Passing the same value for both keeps the name and
        /// updates only the other fields.
        /// </summary>
        public static int comzhtao_update(string name, string comname, string comkind, string combiaoshi, string address, string comlinktel, string comfax, string stempid, string website, string fzrxm, string fzrduty, string fzrworkid, string fzrcardid, string fzrlinktel, string fzremail, string remark, string jkurl)
        {
            // No other token contains the text @name, so substituting the key first leaves the
            // @comname placeholders untouched.
            string[] patternList = new string[] { "@name", "@comname", "@comkind", "@combiaoshi", "@address", "@comlinktel", "@comfax", "@stempid", "@website", "@fzrxm", "@fzrduty", "@fzrworkid", "@fzrcardid", "@fzrlinktel", "@fzremail", "@remark", "@jkurl" };
            string[] replacementList = new string[] { name.ToString(), comname.ToString(), comkind.ToString(), combiaoshi.ToString(), address.ToString(), comlinktel.ToString(), comfax.ToString(), stempid.ToString(), website.ToString(), fzrxm.ToString(), fzrduty.ToString(), fzrworkid.ToString(), fzrcardid.ToString(), fzrlinktel.ToString(), fzremail.ToString(), remark.ToString(), jkurl.ToString() };
            // The WHERE clause matches on the old name, so every row that shares it is updated.
            // comzhtao_select_bycomname checks whether the new name is already used by another
            // row.
            string cmdText = "update tb_comzhtao set comname = '@comname',comkind='@comkind',combiaoshi = '@combiaoshi',address='@address',comlinktel='@comlinktel',comfax='@comfax',stempid='@stempid',website='@website',fzrxm='@fzrxm',fzrduty='@fzrduty',fzrworkid='@fzrworkid',fzrcardid='@fzrcardid',fzrlinktel='@fzrlinktel',fzremail='@fzremail',remark='@remark',jkurl = '@jkurl' where comname='@name'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 删除公司台账额

        /// <summary>
        /// Deletes by company name, which removes every row with exactly that name.
        /// </summary>
        public static int comzhtao_delete(string comname)
        {
            string[] patternList = new string[] { "@comname" };
            string[] replacementList = new string[] { comname.ToString() };
            string cmdText = "delete from tb_comzhtao where comname='@comname'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 查询公司台账额
        /// <summary>
        /// Both arrays are empty, so the loop never runs and the SQL executes exactly as written.
        /// </summary>
        public static DataSet comzhtao_select()
        {
            string[] patternList = new string[] { };
            string[] replacementList = new string[] { };
            // Columns are renamed to Chinese headings, so code that reads this data set by column
            // name must use those headings. The jkurl column is left out, and rows come back
            // highest id first.
            string cmdText = "select comname as 公司名称,comkind as 公司类型,combiaoshi as 公司标识,address as 公司地址,comlinktel as 公司电话,comfax as 传真,stempid as 邮编,website as 网址,fzrxm as 负责人姓名,fzrduty as 职务,fzrworkid as 员工编号,fzrcardid as 身份证号,fzrlinktel as 联系电话,fzremail as 电子邮箱,remark as 备注 from tb_comzhtao order by id desc";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteDataSet(cmdText);
        }
        #endregion

        #region 按公司名称查询公司台帐
        /// <summary>
        /// Returns all columns of every row whose name equals comname exactly. An empty reader
        /// means no company has that name.
        /// </summary>
        public static SqlDataReader comzhtao_select_byname(string comname)
        {
            string[] patternList = new string[] { "@comname" };
            string[] replacementList = new string[] { comname.ToString() };
            string cmdText = "select * from tb_comzhtao where comname='@comname'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region 按公司类型查询公司台帐
        /// <summary>
        /// Works like the name lookup but filters on comkind, so it can return many rows.
        /// </summary>
        public static SqlDataReader comzhtao_select_bykind(string comkind)
        {
            string[] patternList = new string[] { "@comkind" };
            string[] replacementList = new string[] { comkind.ToString() };
            string cmdText = "select * from tb_comzhtao where comkind='@comkind'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region 按公司名称查询公司台帐，以验证公司名称重复
        /// <summary>
        /// Returns rows whose name is newname but not name, which shows whether renaming name to
        /// newname would clash with another company. Renaming A to B finds any row named B. If
        /// newname equals name, the two conditions contradict and the reader is always empty, so
        /// keeping the current name never counts as a duplicate.
        /// </summary>
        public static SqlDataReader comzhtao_select_bycomname(string name,string newname)
        {
            string[] patternList = new string[] { "@name","@newname" };
            string[] replacementList = new string[] { name.ToString(),newname.ToString() };
            string cmdText = "select * from tb_comzhtao where comname='@newname' and comname != '@name'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region 按公司标识查询公司台帐，以验证公司标识重复
        /// <summary>
        /// Makes the same check as the name version for combiaoshi. A row comes back only when
        /// another company already uses newbs, and passing oldbs equal to newbs returns nothing.
        /// </summary>
        public static SqlDataReader combiaoshi_select_bybiaoshi(string oldbs,string newbs)
        {
            string[] patternList = new string[] { "@oldbs","@newbs" };
            string[] replacementList = new string[] { oldbs.ToString(),newbs.ToString() };
            string cmdText = "select * from tb_comzhtao where combiaoshi='@newbs' and combiaoshi != '@oldbs'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion
        #region 新增公司标识不重复验证
        /// <summary>
        /// A new company has no old value to exclude, so any row with combiaoshi equal to newbs
        /// means the value is already in use.
        /// </summary>
        public static SqlDataReader Addcombiaoshi_select_bybiaoshi(string newbs)
        {
            string[] patternList = new string[] { "@newbs" };
            string[] replacementList = new string[] { newbs.ToString() };
            string cmdText = "select * from tb_comzhtao where combiaoshi='@newbs'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region 按条件验证公司台账额
        /// <summary>
        /// str is appended after "where 1=1 " with no substitution or quote doubling, so callers
        /// pass extra conditions that begin with "and", such as "and comkind='x'". An empty str
        /// returns every row.
        /// </summary>
        public static SqlDataReader comzhtao_select_dr(string str)
        {
            string[] patternList = new string[] { };
            string[] replacementList = new string[] { };
            string cmdText = "select * from tb_comzhtao where 1=1 " + str;
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region  查询 身份证信息
        /// <summary>
        /// Looks up ID-card rows by IDCardNo and returns all columns, including photo, through a
        /// reader that the caller must close.
        /// </summary>
        public static SqlDataReader csidcardinfo_select_bycardid(string customercardid)
        {
            string[] patternList = new string[] { "@customercardid" };
            string[] replacementList = new string[] { customercardid.ToString() };
            string cmdText = "select * from tb_csidcardinfo where IDCardNo = '@customercardid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region  修改 身份证信息
        /// <summary>
        /// IDCardNo appears in both SET and WHERE with the same value, so this method cannot change
        /// the card number it uses to find the row. The photo column is left untouched.
        /// </summary>
        public static int csidcardinfo_update(string xm, string sex, string IDCardNo, string Born, string fzhjg, string minzu, string address,string zhjyxqi)
        {
            string[] patternList = new string[] { "@xm", "@sex", "@IDCardNo", "@Born", "@fzhjg", "@minzu", "@address","@zhjyxqi" };
            string[] replacementList = new string[] { xm.ToString(), sex.ToString(), IDCardNo.ToString(), Born.ToString(), fzhjg.ToString(), minzu.ToString(), address.ToString(),zhjyxqi.ToString() };
            string cmdText = "update tb_csidcardinfo set xm='@xm',sex='@sex',IDCardNo='@IDCardNo',Born='@Born',fzhjg='@fzhjg',minzu='@minzu',address='@address',zhjyxqi='@zhjyxqi' where IDCardNo='@IDCardNo'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region  添加 身份证信息
        /// <summary>
        /// The photo is stored as a quoted string with its quotes doubled, so the caller must pass
        /// it in text form. The statement runs through IndertData rather than ExcuteSuccess, and
        /// that result is returned as given.
        /// </summary>
        public static int csidcardinfo_add(string xm, string sex, string IDCardNo, string Born, string fzhjg, string minzu, string address,string zhjyxqi,string photo)
        {
            string[] patternList = new string[] { "@xm", "@sex", "@IDCardNo", "@Born", "@fzhjg", "@minzu", "@address","@zhjyxqi","@photo" };
            string[] replacementList = new string[] { xm.ToString(), sex.ToString(), IDCardNo.ToString(), Born.ToString(), fzhjg.ToString(), minzu.ToString(), address.ToString(),zhjyxqi.ToString(),photo.ToString() };
            string cmdText = "insert into tb_csidcardinfo(xm,sex,IDCardNo,Born,fzhjg,minzu,address,zhjyxqi,photo) values('@xm','@sex','@IDCardNo','@Born','@fzhjg','@minzu','@address','@zhjyxqi','@photo')";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.IndertData(cmdText);
        }
        #endregion

        #region 添加业务跟踪
        /// <summary>
        /// The type argument is an int and goes unquoted into gztype. Every other field, including
        /// both time values, is stored as a quoted string exactly as the caller formatted it.
        /// </summary>
        public static int yewugenzong_add(string gzid, string djid, string customername, string customerphone, string callphonetime, string gzcontent, string gzren, string gztime,int type)
        {
            string[] patternList = new string[] { "@gzid", "@djid", "@customername", "@customerphone", "@callphonetime", "@gzcontent", "@gzren", "@gztime", "@type" };
            string[] replacementList = new string[] { gzid.ToString(), djid.ToString(), customername.ToString(), customerphone.ToString(), callphonetime.ToString(), gzcontent.ToString(), gzren.ToString(), gztime.ToString(),type.ToString() };
            string cmdText = "insert into tb_yewugenzong(gzid,djid,customername,customerphone,callphonetime,gzcontent,gzren,gztime,gztype) values('@gzid','@djid','@customername','@customerphone','@callphonetime','@gzcontent','@gzren','@gztime',@type)";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 修改业务跟踪
        /// <summary>
        /// Updates the follow-up row found by gzid, writing gzmudi to the genzongmudi column.
        /// callphonetime and gztype keep their stored values.
        /// </summary>
        public static int yewugenzong_update(string gzid, string djid, string customername, string customerphone, string gzmudi, string gzcontent, string gzren, string gztime)
        {
            string[] patternList = new string[] { "@gzid", "@djid", "@customername", "@customerphone", "@gzmudi", "@gzcontent", "@gzren", "@gztime" };
            string[] replacementList = new string[] { gzid.ToString(), djid.ToString(), customername.ToString(), customerphone.ToString(), gzmudi.ToString(), gzcontent.ToString(), gzren.ToString(), gztime.ToString() };
            string cmdText = "update tb_yewugenzong set djid='@djid',customername='@customername',gzren='@gzren',gztime='@gztime',customerphone='@customerphone',genzongmudi='@gzmudi',gzcontent='@gzcontent' where gzid='@gzid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 删除业务跟踪
        /// <summary>
        /// The dchid parameter holds a gzid, and every follow-up row with that gzid is deleted.
        /// </summary>
        public static int yewugenzong_delete(string dchid)
        {
            string[] patternList = new string[] { "@dchid" };
            string[] replacementList = new string[] { dchid.ToString() };
            string cmdText = "delete from tb_yewugenzong where gzid='@dchid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region  通过gzid查询相关信息
        /// <summary>
        /// Runs the same query as yewugenzong_select_byid below. A change to one should be made to
        /// the other, so callers of either name get the same rows.
        /// </summary>
        public static SqlDataReader yewgenzong_select_byid(string dchid)
        {
            string[] patternList = new string[] { "@dchid" };
            string[] replacementList = new string[] { dchid.ToString() };
            string cmdText = "select * from tb_yewugenzong where gzid='@dchid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region  通过gzid查询相关信息
        /// <summary>
        /// Returns every column of the follow-up rows whose gzid matches, the same result as
        /// yewgenzong_select_byid above.
        /// </summary>
        public static SqlDataReader yewugenzong_select_byid(string dchid)
        {
            string[] patternList = new string[] { "@dchid" };
            string[] replacementList = new string[] { dchid.ToString() };
            string cmdText = "select * from tb_yewugenzong where gzid='@dchid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region  通过合同id 查询有几期还款数据
        /// <summary>
        /// MAX yields exactly one row. When the contract has no plan rows, that qihao is NULL, so
        /// readers must check for DBNull before converting it to a number.
        /// </summary>
        public static SqlDataReader borrowbackplan_selec_Max_qihao(string htid)
        {
            string[] patternList = new string[] { "@htid" };
            string[] replacementList = new string[] { htid.ToString() };
            string cmdText = "select max(qihao) as qihao from tb_borrowbackplan where htid = '@htid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

        #region 修改 5   通过 htid 和 qihao修改还款计划表    本金和利息都不为零
        /// <summary>
        /// Adds the given principal and interest to one plan period and sets its repayment date,
        /// then recalculates the period total in a second statement.
        /// </summary>
        public static int borrowbackplan_update5_dqhbfx(string htid, int qihao, string dt, double benjin, double lixi)
        {
            string[] patternList = new string[] { "@htid", "@qihao", "@dt", "@benjin", "@lixi" };
            string[] replacementList = new string[] { htid.ToString(), qihao.ToString(), dt.ToString(), benjin.ToString(CultureInfo.InvariantCulture), lixi.ToString(CultureInfo.InvariantCulture) };
            // Amounts are added to the stored values, not written over them. For example, backlixi
            // 100 and backbenjin 1000 plus lixi 50 and benjin 200 give 150 and 1200.
            string cmdText = "update tb_borrowbackplan set backlixi = backlixi+@lixi,backbenjin = backbenjin + @benjin,backdate = '@dt' where htid='@htid' and qihao=@qihao";
            // This statement must run after the first because it reads the columns the first one
            // changed. With the example values above, hejibenxi becomes 1350.
            string cmdText1 = "update tb_borrowbackplan set hejibenxi = backlixi+backbenjin where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < replacementList.Length; i++)
            {
                // Both templates are filled in the same pass because they share the @htid and
                // @qihao tokens.
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
                cmdText1 = cmdText1.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            int num = sql.ExcuteSuccess(cmdText);
            // The returned number adds the results of both statements, so it is not the result of
            // a single update.
            num += sql.ExcuteSuccess(cmdText1);
            return num;
        }
        #endregion

        #region 修改 lenddengji  通过lendhtid更新还款日期
        /// <summary>
        /// Writes the same date to both enddate and jixienddate on every loan registration row with
        /// this lendhtid.
        /// </summary>
        public static int lenddengji_update_enddatetime(string lendid, string dt)
        {
            string[] patternList = new string[] { "@lendid", "@dt" };
            string[] replacementList = new string[] { lendid.ToString(), dt.ToString() };
            string cmdText = "update tb_lenddengji set enddate='@dt',jixienddate='@dt' where lendhtid='@lendid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 修改 lenddengji  通过lendhtid更新总本金
        /// <summary>
        /// Increases lendsum by partbenjin rather than replacing it, so a negative amount lowers
        /// it. The amount sits inside quotes, so SQL Server converts the text to lendsum's numeric
        /// type before adding. For example, lendsum 5000 with partbenjin 1500.5 becomes 6500.5.
        /// </summary>
        public static int lenddengji_update_totalbenjin(string lendid, double partbenjin)
        {
            string[] patternList = new string[] { "@lendid", "@benjin" };
            string[] replacementList = new string[] { lendid.ToString(), partbenjin.ToString(CultureInfo.InvariantCulture) };
            string cmdText = "update tb_lenddengji set lendsum = lendsum + '@benjin' where lendhtid='@lendid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 通过 borrowhtid 修改开户单保中的结息时间
        /// <summary>
        /// Makes the same date update as lenddengji_update_enddatetime, but on tb_borrowkaihu rows
        /// matched by borrowhtid.
        /// </summary>
        public static int borrowkaihudanbao_update_datetime(string borrowhtid, string dt)
        {
            string[] patternList = new string[] { "@borrowhtid", "@dt" };
            string[] replacementList = new string[] { borrowhtid.ToString(), dt.ToString() };
            string cmdText = "update tb_borrowkaihu set enddate='@dt',jixienddate = '@dt' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 通过 borrowhtid 修改开户单保中的总本金
        /// <summary>
        /// Adds partbenjin to borrowsum the same way lenddengji_update_totalbenjin adds to lendsum.
        /// For example, borrowsum 8000 with partbenjin -2000 gives 6000.
        /// </summary>
        public static int borrowkaihudanbao_update_totalbenjin(string borrowhtid, double partbenjin)
        {
            string[] patternList = new string[] { "@borrowhtid", "@benjin" };
            string[] replacementList = new string[] { borrowhtid.ToString(), partbenjin.ToString(CultureInfo.InvariantCulture) };
            string cmdText = "update tb_borrowkaihu set borrowsum = borrowsum + '@benjin' where borrowhtid='@borrowhtid'";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 修改 3  通过 htid 和 qihao修改还款计划表
        /// <summary>
        /// Clears a period's principal and takes it out of the total in one statement. SQL Server
        /// evaluates every SET expression against the row as it was before the update, so hejibenxi
        /// subtracts the old backbenjin. For example, backbenjin 1000 and hejibenxi 1150 become 0
        /// and 150.
        /// </summary>
        public static int borrowbackplan_update3(string htid, int qihao)
        {
            string[] patternList = new string[] { "@htid", "@qihao" };
            string[] replacementList = new string[] { htid.ToString(), qihao.ToString() };
            string cmdText = "update tb_borrowbackplan set backbenjin = 0,hejibenxi = hejibenxi - backbenjin where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 修改 5  通过 htid 和 qihao修改还款计划表
        /// <summary>
        /// Adds addbenjin to both the principal and the total of one period, keeping hejibenxi
        /// equal to the sum of its parts. For example, backbenjin 1000 and hejibenxi 1150 with
        /// addbenjin 500 become 1500 and 1650.
        /// </summary>
        public static int borrowbackplan_update5(string htid, int qihao, double addbenjin)
        {
            string[] patternList = new string[] { "@htid", "@qihao", "@addbenjin" };
            string[] replacementList = new string[] { htid.ToString(), qihao.ToString(), addbenjin.ToString(CultureInfo.InvariantCulture) };
            string cmdText = "update tb_borrowbackplan set backbenjin = backbenjin + @addbenjin,hejibenxi = hejibenxi + @addbenjin where htid='@htid' and qihao=@qihao";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 修改 4  通过 htid 和 qihao修改还款计划表
        /// <summary>
        /// Moves the row numbered qihao+1 down to qihao and gives it the date dt. For qihao 3, the
        /// row for period 4 becomes period 3.
        /// </summary>
        public static int borrowbackplan_update4(string htid, int qihao, DateTime dt)
        {
            string[] patternList = new string[] { "@htid", "@qihao", "@dt" };
            // dt is formatted with the current culture before it is quoted into backdate, so the
            // database has to accept that date format.
            string[] replacementList = new string[] { htid.ToString(), qihao.ToString(), dt.ToString() };
            // Nothing here checks whether period qihao already exists, so running this while that
            // row is present leaves two rows with the same period number for the contract.
            string cmdText = "update tb_borrowbackplan set qihao =@qihao,backdate = '@dt' where htid='@htid' and qihao=@qihao+1";

            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i].Replace("'", "''"));
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 按主键id删除 客户材料清单附件表
        /// <summary>
        /// The int is substituted without quotes or quote doubling, because its text form holds
        /// only digits and possibly a minus sign.
        /// </summary>
        public static int csziliaolistfile_delete(int id)
        {
            string[] patternList = new string[] { "@id" };
            string[] replacementList = new string[] { id.ToString() };
            string cmdText = "delete from tb_csziliaolistfile where id = @id";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteSuccess(cmdText);
        }
        #endregion

        #region 按材料清单id查询 客户材料清单附件表

        /// <summary>
        /// The id parameter is matched against csziliaolistid, so this returns every attachment row
        /// of one material list, each with its own id and filename.
        /// </summary>
        public static SqlDataReader select_csziliaolistfile_byid(int id)
        {
            string[] patternList = new string[] { "@id" };
            string[] replacementList = new string[] { id.ToString() };
            string cmdText = "select id,csziliaolistid,filename from tb_csziliaolistfile where csziliaolistid = @id";
            for (int i = 0; i < replacementList.Length; i++)
            {
                cmdText = cmdText.Replace(patternList[i], replacementList[i]);
            }
            DbObjectSql sql = new DbObjectSql();
            return sql.ExcuteReader(cmdText);
        }
        #endregion

    }
}
