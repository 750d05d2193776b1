/*
 * Builds and runs SQL text for commission and deduction settings (tb_bsticheng), image records
 * stored after printing (tb_customerdchimage), customer follow-up visits (tb_customerhf), contract
 * print requests (tb_printhetongsq), and user-defined table fields, field choices and table
 * templates. Every public method follows one pattern. It builds a key array of placeholder tokens
 * and a parallel value array, takes SQL text that contains those tokens, replaces each token in
 * array order, and makes one call on a new DbObjectSql instance. Text values pass through
 * EscapeSqlText, which doubles single quotes, before they fill quoted tokens, while integer and
 * double values fill bare tokens as numeric literals. Most inserts go through IndertData, updates
 * and deletes go through ExcuteSuccess, and lookups go through ExcuteReader or ExcuteDataSet, with
 * each result passed straight back. The delete methods for field definitions and templates run
 * several statements in sequence and add up their results.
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
        /// <summary>
        /// 修改业务提成扣款设置信息
        /// </summary>
        public static int bsticheng_update(int id,string bstype,string bumen,string comname,string menrole,double bspencent,string bsbasic,string kkbasic,double kkpencent,string tqbasic,double tqpencent,string tcqixian)
        {
            // Keys and values are parallel arrays: key[i] is replaced by value[i]. Adding a column
            // therefore means adding a token here, a value at the same index below, and the same
            // token in the SQL text.
            string[] key ={"@id","@bstype","@bumen","@comname","@menrole","@bspencent","@bsbasic","@kkbasic","@kkpencent","@tqbasic","@tqpencent","@tcqixian"};
            // Each string argument is read through ToString(), so passing null throws a
            // NullReferenceException here, before any SQL is built. The double values are
            // formatted with the invariant culture.
            string[] value = {id.ToString(),bstype.ToString(),bumen.ToString(),comname.ToString(), menrole.ToString(),bspencent.ToString(CultureInfo.InvariantCulture),bsbasic.ToString(),kkbasic.ToString(),kkpencent.ToString(CultureInfo.InvariantCulture),tqbasic.ToString(),tqpencent.ToString(CultureInfo.InvariantCulture),tcqixian };
            // Text columns use quoted tokens such as '@bstype', while id and the three percentages
            // use bare tokens because their values are numeric literals. A percentage of 12.5 must
            // appear as 12.5; written as 12,5 under a comma-decimal culture, the SQL would not
            // read it as one number.
            string strQuery = "update tb_bsticheng set bstype='@bstype',bumen='@bumen',comname='@comname',menrole='@menrole',bspencent=@bspencent,bsbasic='@bsbasic',kkbasic='@kkbasic',kkpencent=@kkpencent,tqbasic='@tqbasic',tqpencent=@tqpencent,tcqixian = '@tcqixian' where id=@id";
            // Each pass replaces every occurrence of one token in the whole string, so a token
            // used twice in the text would be filled in both places.
            for (int i = 0; i < value.Length; i++)
            { 
                // Values are quote-doubled before insertion. A department name A'B is written as
                // 'A''B', and SQL Server stores A'B.
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            // A new DbObjectSql is created in each call; no instance is shared between the methods
            // in this file.
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 删除业务提成扣款设置信息
        /// </summary>
        public static int bsticheng_delete(int id)
        {
            string[] key ={"@id"};
            string[] value = {id.ToString()};
            // id is an int, so its text holds only digits and an optional minus sign, and it is
            // placed without quotes or escaping.
            string strQuery = "delete from tb_bsticheng where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 展示业务提成扣款设置信息
        /// </summary>
        public static DataSet bsticheng_select()
        {
            // The empty key and value arrays keep the shared pattern. The loop below runs zero
            // times, and the query text is used unchanged.
            string[] key = new string [0];
            string[] value = new string[0];
            // Each column is renamed with a Chinese alias, so the DataSet's column names are those
            // labels rather than the table's column names, and any binding by name must use them.
            // Rows come highest id first.
            string strQuery = "select id as 编号,bstype as 业务品种,bumen as 所属部门,comname as 所属公司,menrole as 项目角色,bsbasic as 提成基数,tcqixian as 提车期限,bspencent as '业务提成比例[﹪/元]',kkbasic as 逾期还款扣款基数,kkpencent as '逾期还款扣款比例[﹪/元]',tqbasic as 提前还款扣款基数,tqpencent as '提前还款扣款比例[﹪/元]' from tb_bsticheng order by id desc";
            for (int i = 0; i < value.Length; i++)
            {
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteDataSet(strQuery);
        }
        /// <summary>
        /// 按ID查找业务提成扣款设置信息
        /// </summary>
        public static SqlDataReader bsticheng_select_byid(int id)
        {
            string[] key = { "@id" };
            string[] value = { id.ToString() };
            // select * hands back every column of rows with this id through the reader produced by
            // ExcuteReader.
            string strQuery = "select * from tb_bsticheng where id=@id";
            for (int i = 0; i < value.Length; i++)
            {
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }

        /// <summary>
        /// 增加打印后电子档图片信息
        /// </summary>
        public static int customerdchimage_add(string infoid, string tbname, string imagefolder, string imagename, string eimage)
        {
            // Keys follow the insert's column list one for one, and all five values go in as
            // quoted text.
            string[] key ={"@infoid","@tbname","@imagefolder","@imagename","@eimage"};
            string[] value = {infoid.ToString(),tbname.ToString(),imagefolder.ToString(),imagename.ToString(),eimage.ToString()};
            // The infoid and tbname pair written here is what customerdchimage_delete_byinfoid and
            // customerdchimage_select_byinfoid_tbname match on.
            string strQuery = "insert into tb_customerdchimage(infoid,tbname,imagefolder,imagename,eimage) values('@infoid','@tbname','@imagefolder','@imagename','@eimage')";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            // Inserts here go through IndertData rather than ExcuteSuccess, and its return value
            // is passed back as is.
            return oRAP.IndertData(strQuery);
        }
        /// <summary>
        /// 按信息ID和表名删除删除打印后电子档图片信息
        /// </summary>
        public static int customerdchimage_delete_byinfoid(string infoid,string tbname)
        {
            string[] key ={"@infoid","@tbname"};
            string[] value = {infoid.ToString(),tbname.ToString()};
            // Both conditions must match, so every image row with this infoid under this tbname is
            // removed in one statement, which may be several rows.
            string strQuery = "delete from tb_customerdchimage where infoid='@infoid' and tbname='@tbname'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 按打印后电子档图片ID删除删除打印后电子档图片信息
        /// </summary>
        public static int customerdchimage_delete_byid(int id)
        {
            string[] key ={"@id"};
            string[] value = { id.ToString() };
            // Deletes by the numeric id column rather than by the infoid and tbname pair; the id
            // goes in unquoted.
            string strQuery = "delete from tb_customerdchimage where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 按信息ID和表名查找打印后电子档图片信息
        /// </summary>
        public static SqlDataReader customerdchimage_select_byinfoid_tbname(string infoid, string tbname)
        {
            string[] key ={"@infoid","@tbname"};
            string[] value = {infoid.ToString(),tbname.ToString()};
            // Returns all image rows for the infoid and tbname pair; the query specifies no order.
            string strQuery = "select * from tb_customerdchimage where infoid='@infoid' and tbname='@tbname'";
            for (int i = 0; i < value.Length; i++)
            {
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }

       
        /// <summary>
        /// 增加客户回访信息
        /// </summary>
        public static int customerhf_add(string csid, string csname, string csxingzhi, string huifanger, string huifangerlink, string hfinfo, string hfway, int hfnum, string remark, string hfren, string hfdate, string jbbumen, string jbcom)
        {
            // The link column's token is @2huifangerlink, not @huifangerlink, because @huifanger
            // is replaced first. With a visitor name Li, a token @huifangerlink would turn into
            // Lilink in the SQL. The leading 2 stops @huifanger from matching inside the link
            // token.
            string[] key ={"@csid","@csname","@csxingzhi","@huifanger","@2huifangerlink","@hfinfo","@hfway","@hfnum","@remark","@hfren","@hfdate","@jbbumen","@jbcom"};
            string[] value = { csid.ToString(),csname.ToString(),csxingzhi.ToString(),huifanger.ToString(),huifangerlink.ToString(),hfinfo.ToString(),hfway.ToString(),hfnum.ToString(),remark.ToString(),hfren.ToString(),hfdate.ToString(),jbbumen.ToString(),jbcom.ToString() };
            // hfnum is the only bare token because it is an int. Every other value, hfdate
            // included, is quoted text, so the stored date format is whatever string the caller
            // passes.
            string strQuery = "insert into tb_customerhf(csid,csname,csxingzhi,huifanger,huifangerlink,hfinfo,hfway,hfnum,remark,hfren,hfdate,jbbumen,jbcom) values('@csid','@csname','@csxingzhi','@huifanger','@2huifangerlink','@hfinfo','@hfway',@hfnum,'@remark','@hfren','@hfdate','@jbbumen','@jbcom')";
            for (int i = 0; i < value.Length; i++)
            { 
                // Quote-doubling also runs over hfnum's digits, where it changes nothing.
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.IndertData(strQuery);
        }
        /// <summary>
        /// 修改客户回访信息信息
        /// </summary>
        public static int customerhf_update(int id, string huifanger, string huifangerlink, string hfinfo, string hfway, string remark, string hfren, string hfdate, string jbbumen, string jbcom)
        {
            // Uses the same @2huifangerlink token as customerhf_add, for the same reason:
            // @huifanger is replaced before it.
            string[] key ={"@id","@huifanger","@2huifangerlink","@hfinfo","@hfway","@remark","@hfren","@hfdate","@jbbumen","@jbcom"};
            string[] value = { id.ToString(),huifanger.ToString(),huifangerlink.ToString(),hfinfo.ToString(),hfway.ToString(),remark.ToString(),hfren.ToString(),hfdate.ToString(),jbbumen.ToString(),jbcom.ToString() };
            // Only the visit details are rewritten. csid, csname, csxingzhi and hfnum keep their
            // inserted values, and the review columns written by customerhf_dp are not touched.
            string strQuery = "update tb_customerhf set huifanger='@huifanger',huifangerlink='@2huifangerlink',hfinfo='@hfinfo',hfway='@hfway',remark='@remark',hfren='@hfren',hfdate='@hfdate',jbbumen='@jbbumen',jbcom='@jbcom' where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }

        /// <summary>
        /// 客户回访效果点评
        /// </summary>
        public static int customerhf_dp(int id, string dpren, string dpcontent, string dptime)
        {
            string[] key ={"@id","@dpren","@dpcontent","@dptime"};
            string[] value = { id.ToString(),dpren.ToString(),dpcontent.ToString(),dptime.ToString() };
            // Writes only the three review columns on an existing visit row and inserts nothing,
            // so an id with no row changes no data.
            string strQuery = "update tb_customerhf set dpren='@dpren',dpcontent='@dpcontent',dptime='@dptime' where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 按ID查找客户回访信息信息
        /// </summary>
        public static SqlDataReader customerhf_select_byid(int id)
        {
            string[] key ={"@id"};
            string[] value = { id.ToString() };
            // The id is an int and goes in unquoted; select * also includes the review columns.
            string strQuery = "select * from tb_customerhf where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 按客户ID查找该客户回访信息中的最大回访次数
        /// </summary>
        public static SqlDataReader customerhfnum_select_bycsid(string csid)
        {
            string[] key ={"@csid"};
            string[] value = { csid.ToString() };
            // isnull(max(hfnum),0) makes the aggregate yield exactly one row even for a customer
            // with no visits, so the caller reads 0 instead of DBNull. For example, visits
            // numbered 1, 2 and 3 give 3.
            string strQuery = "select isnull(max(hfnum),0) as hfnum from tb_customerhf where csid='@csid'";
            for (int i = 0; i < value.Length; i++)
            {
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 删除客户回访信息信息
        /// </summary>
        public static int customerhf_delete_byid(int id)
        {
            string[] key ={"@id"};
            string[] value = { id.ToString() };
            string strQuery = "delete from tb_customerhf where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 增加合同打印请示信息
        /// </summary>
        public static int tb_printhetongsq_add(string printid,string customerid,string customername,string htid,string printreason,string remark,string jbren,string jbbumen,string jbcom,string jbtime,string state)
        {
            // Eleven keys in the same order as the insert's columns; every value, state included,
            // goes in as quoted text.
            string[] key =new string[]{"@printid","@customerid","@customername","@htid","@printreason","@remark","@jbren","@jbbumen","@jbcom","@jbtime","@state"};
            string[] value = new string[] { printid.ToString(), customerid.ToString(), customername.ToString(),htid.ToString(),printreason.ToString(),remark.ToString(),jbren.ToString(),jbbumen.ToString(),jbcom.ToString(),jbtime.ToString(),state.ToString() };
            // printid is a caller-supplied string rather than a generated number. The update,
            // lookup and print-count methods below all find the row by it.
            string strQuery = "insert into tb_printhetongsq(printid, customerid, customername, htid, printreason, remark, jbren, jbbumen, jbcom, jbtime,state) values('@printid', '@customerid', '@customername', '@htid', '@printreason', '@remark', '@jbren', '@jbbumen', '@jbcom', '@jbtime','@state')";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            // This insert is sent through ExcuteSuccess rather than IndertData, which the other
            // inserts here use, so its return value is whatever ExcuteSuccess returns.
            return oRAP.ExcuteSuccess(strQuery);
        }

        /// <summary>
        /// 更改合同打印请示信息
        /// </summary>
        public static int tb_printhetongsq_update(string printid,string printreason,string remark,string state)
        {
            string[] key ={"@printid","@printreason","@remark","@state"};
            string[] value = {printid.ToString(),printreason.ToString(),remark.ToString(),state.ToString()};
            // Only the reason, remark and state can change here; the other columns keep their
            // inserted values.
            string strQuery = "update tb_printhetongsq set printreason = '@printreason',remark='@remark',state = '@state' where printid = '@printid'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }

        /// <summary>
        /// 按请示ID查找合同打印请示信息
        /// </summary>
        public static SqlDataReader tb_printhetongsq_select_byid(string printid)
        {
            string[] key ={"@printid"};
            string[] value = {printid.ToString()};
            string strQuery = "select * from tb_printhetongsq where printid='@printid'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 通过合同ID查询合同打印请示信息
        /// </summary>
        public static SqlDataReader tb_printhetongsq_select_byhtid(string htid)
        {
            string[] key ={"@htid"};
            string[] value = {htid.ToString()};
            // Only rows whose state is exactly the literal '审核通过' are returned, latest jbtime
            // first. A request inserted with any other state string is left out until
            // tb_printhetongsq_update writes this one.
            string strQuery = "select * from tb_printhetongsq where htid='@htid' and state = '审核通过' order by jbtime desc ";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 通过请示ID更新打印份数
        /// </summary>
        public static int tb_printhetongsq_updateprintnum(string printid)
        {
            string[] key ={"@printid"};
            string[] value = {printid.ToString()};
            // The increment happens inside the UPDATE, so the database computes the new count from
            // the stored value in one statement instead of the caller reading it and writing it
            // back.
            string strQuery = "update tb_printhetongsq set printnum=printnum+1 where printid = '@printid'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }

        /// <summary>
        /// 增加自建表字段定义
        /// </summary>
        public static int mytableitem_add(string tbname,string tbnameshow,string itemname,string itemtype,int itemlenth,string inputdatatype,string rightvalue,double powervalue,string getvaluetype,string getvaluerule,string mustwrite,string deftvalue,string mader,string madetime)
        {
            // @2tbnameshow carries the 2 because @tbname is replaced first. A plain @tbnameshow
            // token would become the table name followed by show; a tbname of T1 would leave
            // T1show.
            string[] key ={"@tbname","@2tbnameshow","@itemname","@itemtype","@itemlenth","@inputdatatype","@rightvalue","@powervalue","@getvaluetype","@getvaluerule","@mustwrite","@deftvalue","@mader","@madetime"};
            // powervalue is formatted with the invariant culture so that its bare token gets a dot
            // decimal; itemlenth is an int and also fills a bare token.
            string[] value = { tbname.ToString(),tbnameshow.ToString(),itemname.ToString(),itemtype.ToString(), itemlenth.ToString(),inputdatatype.ToString(),rightvalue.ToString(), powervalue.ToString(CultureInfo.InvariantCulture),getvaluetype.ToString(),getvaluerule.ToString(),mustwrite.ToString(),deftvalue.ToString(),mader.ToString(),madetime.ToString() };
            string strQuery = "insert into tb_mytableitem(tbname,tbnameshow,itemname,itemtype,itemlenth,inputdatatype,rightvalue,powervalue,getvaluetype,getvaluerule,mustwrite,deftvalue,mader,madetime) values('@tbname','@2tbnameshow','@itemname','@itemtype',@itemlenth,'@inputdatatype','@rightvalue',@powervalue,'@getvaluetype','@getvaluerule','@mustwrite','@deftvalue','@mader','@madetime')";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.IndertData(strQuery);
        }
        /// <summary>
        /// 修改自建表字段定义
        /// </summary>
        public static int mytableitem_update(int itemid,string itemtype,int itemlenth,string inputdatatype,string rightvalue,double powervalue,string getvaluetype,string getvaluerule,string mustwrite,string deftvalue,string mader,string madetime)
        {
            // itemid is the row key. tbname, tbnameshow and itemname are not in this list, so an
            // update cannot move a field to another table or rename it.
            string[] key ={"@itemid","@itemtype","@itemlenth","@inputdatatype","@rightvalue","@powervalue","@getvaluetype","@getvaluerule","@mustwrite","@deftvalue","@mader","@madetime"};
            string[] value = { itemid.ToString(),itemtype.ToString(), itemlenth.ToString(),inputdatatype.ToString(),rightvalue.ToString(), powervalue.ToString(CultureInfo.InvariantCulture),getvaluetype.ToString(),getvaluerule.ToString(),mustwrite.ToString(),deftvalue.ToString(),mader.ToString(),madetime.ToString() };
            string strQuery = "update tb_mytableitem set itemtype='@itemtype',itemlenth=@itemlenth,inputdatatype='@inputdatatype',rightvalue='@rightvalue',powervalue=@powervalue,getvaluetype='@getvaluetype',getvaluerule='@getvaluerule',mustwrite='@mustwrite',deftvalue='@deftvalue',mader='@mader',madetime='@madetime' where itemid=@itemid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 删除自建表字段定义
        /// </summary>
        public static int mytableitem_delete(int itemid)
        {
            string[] key ={"@itemid"};
            string[] value = {itemid.ToString()};
            string strQuery = "delete from tb_mytableitem where itemid=@itemid";
            // A second statement clears this field's choices in tb_mytableitemselectvalue; it is
            // the same statement that mytableitemselectvalue_delete_byitemid runs.
            string strQuery2 = "delete from tb_mytableitemselectvalue where itemid=@itemid";
            for (int i = 0; i < value.Length; i++)
            { 
                // Both statements share the one key, so each pass fills the same token in both.
                strQuery = strQuery.Replace(key[i], value[i]);
                strQuery2 = strQuery2.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            // The field definition is deleted first and its choices second, as two separate calls.
            // The value returned is the sum of the two ExcuteSuccess results, not the result of
            // either statement alone.
            int r = oRAP.ExcuteSuccess(strQuery);
            r += oRAP.ExcuteSuccess(strQuery2);
            return r;
        }
        /// <summary>
        /// 按字段项编号查找字段定义
        /// </summary>
        public static SqlDataReader mytableitem_select_byitemid(int itemid)
        {
            string[] key ={"@itemid"};
            string[] value = {itemid.ToString()};
            string strQuery = "select * from tb_mytableitem where itemid=@itemid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 按字段项名查找字段定义
        /// </summary>
        public static SqlDataReader mytableitem_select_byitemname(string itemname)
        {
            string[] key ={"@itemname"};
            string[] value = {itemname.ToString()};
            // Matches on itemname alone, so a name defined in several tables returns one row per
            // definition.
            string strQuery = "select * from tb_mytableitem where itemname='@itemname'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 按表名和字段项名查找字段定义
        /// </summary>
        public static SqlDataReader mytableitem_select_by_tbnameshow_itemname(string tbnameshow, string itemname)
        {
            string[] key ={"@tbnameshow","@itemname"};
            string[] value = {tbnameshow.ToString(),itemname.ToString()};
            // Filters by tbnameshow, not tbname. A plain @tbnameshow token is used here because no
            // @tbname key is in this array, so the prefix clash in mytableitem_add cannot occur.
            string strQuery = "select * from tb_mytableitem where tbnameshow='@tbnameshow' and itemname='@itemname'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }

        /// <summary>
        /// 增加自建表字段中的要选择的内容
        /// </summary>
        public static int mytableitemselectvalue_add(int itemid, string itemselect)
        {
            string[] key ={"@itemid","@itemselect"};
            string[] value = { itemid.ToString(),itemselect.ToString() };
            // itemid is a bare number and itemselect is quoted text. Each call adds one choice, so
            // repeated calls for the same itemid build a list of choices.
            string strQuery = "insert into tb_mytableitemselectvalue(itemid,itemselect) values(@itemid,'@itemselect')";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.IndertData(strQuery);
        }
        /// <summary>
        /// 按编号删除自建表字段中的要选择的内容
        /// </summary>
        public static int mytableitemselectvalue_delete_byid(int id)
        {
            string[] key ={"@id"};
            string[] value = {id.ToString()};
            string strQuery = "delete from tb_mytableitemselectvalue where id=@id";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 按字段项编号删除自建表字段中的要选择的内容
        /// </summary>
        public static int mytableitemselectvalue_delete_byitemid(int itemid)
        {
            string[] key ={"@itemid"};
            string[] value = { itemid.ToString() };
            // Removes every choice of one field at once; mytableitem_delete runs this same
            // statement after deleting the field itself.
            string strQuery = "delete from tb_mytableitemselectvalue where itemid=@itemid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 按字段项编号查找自建表字段中的要选择的内容
        /// </summary>
        public static SqlDataReader mytableitemselectvalue_select_byitemid(int itemid)
        {
            string[] key ={"@itemid"};
            string[] value = {itemid.ToString()};
            // Returns the choices of one field; the query specifies no order.
            string strQuery = "select * from tb_mytableitemselectvalue where itemid=@itemid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }

        /// <summary>
        /// 增加自建表模板
        /// </summary>
        public static int mytablemb_add(string tbname, string tbnameshow, string tbnamedefine, string tbkind, string maker, string maketime)
        {
            // @2tbnameshow and @3tbnamedefine carry digits so that @tbname, replaced first, does
            // not match inside them. Without the digits, a tbname of T1 would leave T1show and
            // T1define in the SQL.
            string[] key ={"@tbname","@2tbnameshow","@3tbnamedefine","@tbkind","@maker","@maketime"};
            string[] value = { tbname.ToString(),tbnameshow.ToString(),tbnamedefine.ToString(),tbkind.ToString(),maker.ToString(),maketime.ToString() };
            string strQuery = "insert into tb_mytablemb(tbname,tbnameshow,tbnamedefine,tbkind,maker,maketime) values('@tbname','@2tbnameshow','@3tbnamedefine','@tbkind','@maker','@maketime')";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.IndertData(strQuery);
        }
        /// <summary>
        /// 修改自建表模板
        /// </summary>
        public static int mytablemb_update(int mytbmbid, string tbname, string tbnameshow, string tbnamedefine, string tbkind, string maker, string maketime)
        {
            string[] key ={"@mytbmbid","@tbname","@2tbnameshow","@3tbnamedefine","@tbkind","@maker","@maketime"};
            string[] value = {mytbmbid.ToString(), tbname.ToString(),tbnameshow.ToString(),tbnamedefine.ToString(),tbkind.ToString(),maker.ToString(),maketime.ToString() };
            // The whole template row is rewritten by mytbmbid, tbname included. Rows in
            // tb_mytablerule and tb_mytablembitem with the same mytbmbid are not changed here.
            string strQuery = "update tb_mytablemb set tbname='@tbname',tbnameshow='@2tbnameshow',tbnamedefine='@3tbnamedefine',tbkind='@tbkind',maker='@maker',maketime='@maketime' where mytbmbid=@mytbmbid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteSuccess(strQuery);
        }
        /// <summary>
        /// 删除自建表模板
        /// </summary>
        public static int mytablemb_delete(int mytbmbid)
        {
            string[] key ={"@mytbmbid"};
            string[] value = {mytbmbid.ToString()};
            string strQuery = "delete from tb_mytablemb where mytbmbid=@mytbmbid";
            // This template's rules and template items are removed along with it, matched by the
            // same mytbmbid.
            string strQuery2 = "delete from tb_mytablerule where mytbmbid=@mytbmbid";
            string strQuery3 = "delete from tb_mytablembitem where mytbmbid=@mytbmbid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
                strQuery2 = strQuery2.Replace(key[i], value[i]);
                strQuery3 = strQuery3.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            // The three deletes run as separate calls in the order template, rules, items. Their
            // ExcuteSuccess results are added together and returned as one number.
            int r = oRAP.ExcuteSuccess(strQuery);
            r += oRAP.ExcuteSuccess(strQuery2);
            r += oRAP.ExcuteSuccess(strQuery3);
            return r;
        }
        /// <summary>
        /// 按表模板编号查找自建表模板
        /// </summary>
        public static SqlDataReader mytablemb_select_bytbmbid(int mytbmbid)
        {
            string[] key ={"@mytbmbid"};
            string[] value = {mytbmbid.ToString()};
            string strQuery = "select * from tb_mytablemb where mytbmbid=@mytbmbid";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 按表模板名和表模板类型查找自建表模板
        /// </summary>
        public static SqlDataReader mytablemb_select_bytbnamedefine(string tbnamedefine, string tbkind)
        {
            string[] key ={"@tbnamedefine","@tbkind"};
            string[] value = {tbnamedefine.ToString(),tbkind.ToString()};
            // Both the template name and its kind must match exactly.
            string strQuery = "select * from tb_mytablemb where tbnamedefine='@tbnamedefine' and tbkind='@tbkind'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 按表模板名查找自建表模板类型
        /// </summary>
        public static SqlDataReader mytablemb_select_bytbnamedefine_dr(string tbnamedefine)
        {
            string[] key ={"@tbnamedefine"};
            string[] value = {tbnamedefine.ToString()};
            // distinct returns each kind once, even when several templates share the name and the
            // kind.
            string strQuery = "select distinct tbkind from tb_mytablemb where tbnamedefine='@tbnamedefine'";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], EscapeSqlText(value[i]));
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }
        /// <summary>
        /// 查找所有自建表模板
        /// </summary>
        public static SqlDataReader mytablemb_select_bytbnamedefine_dr2()
        {
            string[] key = new string[0];
            string[] value = new string[0];
            // Returns every template row; the empty key and value arrays make the loop below a
            // no-op.
            string strQuery = "select * from tb_mytablemb ";
            for (int i = 0; i < value.Length; i++)
            { 
                strQuery = strQuery.Replace(key[i], value[i]);
            }
            DbObjectSql oRAP = new DbObjectSql();
            return oRAP.ExcuteReader(strQuery);
        }

        /// <summary>
        /// 转义拼入SQL文本中的单引号
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            // Doubles each single quote so a value stays inside its quoted token: O'Neil becomes
            // O''Neil, which SQL reads back as O'Neil. A null input returns null rather than
            // throwing; bare numeric tokens gain nothing from this step.
            return text == null ? null : text.Replace("'", "''");
        }
    }
}
