/*
 * Builds SQL text for several tables and runs it: file attachments, fee installments, client
 * update versions, server time, saved websites, SMS messages, SMS templates, auto-send settings,
 * the SMS account, and charge records. Each method pairs a placeholder array with a value array by
 * index and takes a SQL template. A loop replaces each placeholder with its value in array order,
 * and most methods double single quotes first. A fresh DataAccess.DbObjectSql then runs the text
 * through IndertData, ExcuteSuccess, ExcuteDataSet or ExcuteReader. No state is shared between
 * calls.
 */
using System.Globalization;
using System;
using KeyAndReg;

namespace DataUsing
{
    public partial class DbManageSql
    {
        #region 资料管理

        /// <summary>
        /// 资料文件操作员(添加)
        /// </summary>
        /// <param name="csziliaolistid"></param>
        /// <param name="filename"></param>
        /// <param name="scanefile"></param>
        /// <returns></returns>
        public static int csziliaolistfile_add(int csziliaolistid, string filename, string scanefile)
        {
            // The two arrays pair by index: sqlfieldstr[i] is swapped for sqlvaluestr[i]. Both
            // arrays must keep the same length and order when a column is added or removed.
            string[] sqlfieldstr = { "@csziliaolistid", "@filename", "@scanefile" };
            // A null filename or scanefile throws NullReferenceException at ToString, before any
            // SQL is built. An empty string gives an empty quoted literal.
            string[] sqlvaluestr = { csziliaolistid.ToString(), filename.ToString(), scanefile.ToString() };
            // csziliaolistid goes in unquoted because it is a number. The two file fields are
            // already wrapped in quotes in the template, so the caller passes bare text.
            string sqlstr = @"insert into tb_csziliaolistfile(csziliaolistid,filename,scanefile) values(@csziliaolistid,'@filename','@scanefile')";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                // string.Replace rewrites every occurrence of the placeholder, and each single
                // quote in the value is doubled so it stays inside its literal. For example, the
                // filename O'Neil.pdf ends up as 'O''Neil.pdf' in the statement.
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            // The int returned is whatever DbObjectSql.IndertData yields for this insert; the
            // method passes it through without checking it.
            return dbSql.IndertData(sqlstr);
        }
        #endregion

        #region 费用管理
        /// <summary>
        /// 清除数据
        /// </summary>
        /// <param name="htid"></param>
        /// <returns></returns>
        public static int delete_sxf(string htid, int type)
        {
            string[] sqlfieldstr = { "@htid", "@type" };
            string[] sqlvaluestr = { htid.ToString(), type.ToString() };
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            // Removes every row whose jfhtid and jftype both match, so all periods of that
            // contract and type go in one statement. If no row matches, nothing is removed.
            string sqlstr = @"delete from tb_feiyongprice where jfhtid = '@htid' and jftype = @type";


            // The loop runs twice: "@htid" is filled first, then "@type". Neither placeholder is a
            // prefix of the other, so the order does not change the result.
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            // The int comes straight from DbObjectSql.ExcuteSuccess.
            return dbsql.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 增加费用记录
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <param name="backdate"></param>
        /// <param name="price"></param>
        /// <param name="remark"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int Add_sxf(string htid, int qihao, DateTime backdate, double price, string remark, int type)
        {
            string[] sqlfieldstr = { "@htid", "@qihao", "@backdate", "@price", "@remark", "@type" };
            // price uses InvariantCulture so its decimal separator is always a dot. For example,
            // 1234.5 stays 1234.5 rather than 1234,5, which would split the VALUES list in two.
            // backdate.ToString() takes no culture, so its text follows the current thread culture
            // and is left for the server to parse inside quotes.
            string[] sqlvaluestr = { htid.ToString(), qihao.ToString(), backdate.ToString(), price.ToString(CultureInfo.InvariantCulture), remark.ToString(), type.ToString() };
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            // Each call inserts one installment row. qihao, price and type go in unquoted as
            // numbers, while the contract id, date and remark are quoted. Nothing here looks for
            // an existing row with the same jfhtid, jfqihao and jftype.
            string sqlstr =
@"insert into tb_feiyongprice(jfhtid,jfqihao,jfdate,jfprice,jfremark,jftype) values('@htid',@qihao,'@backdate',@price,'@remark',@type)";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                // Quote doubling mainly matters for remark, which is free text. The int and double
                // values never contain a quote.
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            return dbsql.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// Returns the installments of one contract and type as a DataSet. The columns are renamed
        /// with display aliases (period, repayment date, returned amount, remark, returned or not).
        /// No order by is given, so row order is left to the server.
        /// </summary>
        public static System.Data.DataSet tb_jiaofei_select(string htid, int type)
        {
            string[] sqlfieldstr = { "@htid", "@type" };
            string[] sqlvaluestr = { htid.ToString(), type.ToString() };
            // isback is read here under its alias; update_isback is the method in this group that
            // writes it.
            string sqlstr = @"select jfqihao as 期号,jfdate as 还款日期,jfprice as 归还金额,jfremark as 备注,isback as 是否归还 from tb_feiyongprice where jfhtid='@htid' and jftype = @type";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteDataSet(sqlstr);
        }


        /// <summary>
        /// Uses the same filter as tb_jiaofei_select but returns every column through a
        /// SqlDataReader, ordered by jfqihao so periods come out ascending. The caller reads the
        /// reader and closes it.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader tb_feiyong_select(string htid, int type)
        {
            string[] sqlfieldstr = { "@htid", "@type" };
            string[] sqlvaluestr = { htid.ToString(), type.ToString() };
            string sqlstr = @"select * from tb_feiyongprice where jfhtid='@htid' and jftype = @type order by jfqihao";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteReader(sqlstr);
        }
        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="htid"></param>
        /// <param name="qihao"></param>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int update_isback(string htid, int qihao, int type, string name)
        {
            string[] sqlfieldstr = { "@htid", "@qihao", "@type", "@name" };
            string[] sqlvaluestr = { htid.ToString(), qihao.ToString(), type.ToString(), name.ToString() };
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            // One installment is picked by contract id, period number and type together, and its
            // isback column is set to the name text in quotes. If no row matches, nothing changes.
            // If several rows share those three values, all of them are updated.
            string sqlstr = @"update tb_feiyongprice set isback = '@name' where jfhtid = '@htid' and jfqihao = @qihao and jftype = @type";


            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            return dbsql.ExcuteSuccess(sqlstr);
        }
        #endregion

        #region 版本更新

        /// <summary>
        /// 版本更新(添加)
        /// </summary>
        /// <param name="curversion"></param>
        /// <param name="filename"></param>
        /// <param name="filesize"></param>
        /// <param name="updatefile"></param>
        /// <param name="updatets"></param>
        /// <param name="isnew"></param>
        /// <returns></returns>
        public static int update_add(string curversion, string filename, string filesize, string updatefile, string updatets,int isnew)
        {
            // "@updatefile" and "@updatets" share the start "@update", but neither is a whole
            // prefix of the other. Their replacement order therefore does not affect the result.
            string[] sqlfieldstr = { "@curversion", "@filename", "@filesize", "@updatefile", "@updatets","@isnew" };
            string[] sqlvaluestr = { curversion.ToString(), filename.ToString(), filesize.ToString(), updatefile.ToString(), updatets.ToString(), isnew.ToString() };
            // isnew is the only unquoted value. updateversion_select_new and
            // updateversion_select_newid filter on isnew=1, so the flag passed here decides
            // whether they see this row. filesize is stored as quoted text even though it names a
            // size.
            string sqlstr = @"insert into tb_update(curversion,filename,filesize,updatefile,updatets,isnew) values('@curversion','@filename','@filesize','@updatefile','@updatets',@isnew)";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.IndertData(sqlstr);
        }

        /// <summary>
        /// 版本更新(更新)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="curversion"></param>
        /// <param name="filename"></param>
        /// <param name="filesize"></param>
        /// <param name="updatets"></param>
        /// <param name="isnew"></param>
        /// <returns></returns>
        public static int update_update(int id, string curversion, string filename, string filesize, string updatets,int isnew)
        {
            // Six placeholders pair with six values. "@id" is replaced first, and no other
            // placeholder here begins with "@id".
            string[] sqlfieldstr = { "@id", "@curversion", "@filename", "@filesize", "@updatets","@isnew" };
            string[] sqlvaluestr = { id.ToString(), curversion.ToString(), filename.ToString(), filesize.ToString(), updatets.ToString(),isnew.ToString() };
            // The row is chosen by id. updatefile is not in the SET list, so it keeps the value
            // written by update_add. An id that matches no row changes nothing.
            string sqlstr = @"update tb_update set curversion='@curversion',filename='@filename',filesize='@filesize',updatets='@updatets',isnew=@isnew where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 版本更新(删除)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int update_delete(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // id is an int, so its text holds only digits and an optional minus sign. That is why
            // this loop skips the quote doubling.
            string sqlstr = @"delete from tb_update where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }

        public static int update_delete_all()
        {
            // With empty arrays the loop below never runs and the fixed SQL is sent unchanged. The
            // other parameterless methods in this file use the same pattern.
            string[] sqlfieldstr = { };
            string[] sqlvaluestr = { };
            // Has no WHERE clause, so every row of tb_update is removed, including those flagged
            // isnew=1.
            string sqlstr = @"delete from tb_update";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 版本更新(根据版本号和文件名查询)
        /// </summary>
        /// <param name="curversion"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader updateversion_select_byvername(string curversion, string filename)
        {
            string[] sqlfieldstr = { "@curversion", "@filename" };
            string[] sqlvaluestr = { curversion.ToString(), filename.ToString() };
            // Matches on version and file name together. The reader may hold zero, one or several
            // rows, because nothing here enforces uniqueness.
            string sqlstr = @"select * from tb_update where curversion='@curversion' and filename='@filename'";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteReader(sqlstr);
        }

        /// <summary>
        /// 版本更新(查询最新版本SqlDataReader)
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader updateversion_select_new()
        {
            string[] sqlfieldstr = { };
            string[] sqlvaluestr = { };
            // Returns every row flagged isnew=1. There can be more than one if update_add or
            // update_update set the flag on several rows, since nothing here clears the old ones.
            string sqlstr = @"select id,curversion,filename,updatets from tb_update where isnew=1";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteReader(sqlstr);
        }

        public static System.Data.SqlClient.SqlDataReader updateversion_select_newid()
        {
            string[] sqlfieldstr = { };
            string[] sqlvaluestr = { };
            // Applies the same isnew=1 filter as updateversion_select_new but returns only the id
            // column.
            string sqlstr = @"select id from tb_update where isnew=1";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteReader(sqlstr);
        }
        #endregion

        #region 查询服务器的时间
        /// <summary>
        /// 查询服务器的时间
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader GetServerTimes()
        {
            string[] sqlfieldstr = { };
            string[] sqlvaluestr = { };
            // Reads the view view_GetserverTimes. Its columns are defined in the database, and the
            // caller reads them from the returned reader.
            string sqlstr = @"select * from view_GetserverTimes";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteReader(sqlstr);
        }
        #endregion

        #region 常用网站信息添加
        /// <summary>
        /// 常用网站信息添加
        /// </summary>
        /// <returns></returns>
        public static int tb_websiteinfo_Add(string type, string name, string address, string remark,string jbren,string jbtime)
        {
            string[] sqlfieldstr = { "@type", "@name", "@address", "@remark","@jbren","@jbtime" };
            // Six values pair with six placeholders. "@type", "@name" and the others have no
            // shared prefixes, so their order is free.
            string[] sqlvaluestr = { type.ToString(), name.ToString(), address.ToString(), remark.ToString(),jbren.ToString(),jbtime.ToString() };
            // All six values, jbtime included, are stored as quoted text. jbtime is a string the
            // caller formats, so the server parses whatever text it receives.
            string sqlstr = @"insert into tb_websiteinfo(websitetype,websitename,websiteaddress,websiteremark,jbren,jbtime) values('@type','@name','@address','@remark','@jbren','@jbtime')";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }
        #endregion

        #region 常用网站信息更新
        /// <summary>
        /// 常用网站信息更新
        /// </summary>
        /// <returns></returns>
        public static int tb_websiteinfo_update(string id,string type, string name, string address, string remark)
        {
            string[] sqlfieldstr = {"@id", "@type", "@name", "@address", "@remark" };
            // id is taken as a string and gets the same quote doubling as the text fields.
            string[] sqlvaluestr = {id.ToString(),type.ToString(), name.ToString(), address.ToString(), remark.ToString() };
            // The row is matched with id compared to a quoted literal. jbren and jbtime are not in
            // the SET list, so they keep the values from tb_websiteinfo_Add.
            string sqlstr = @"update tb_websiteinfo set websitetype = '@type',websitename = '@name',websiteaddress = '@address',websiteremark = '@remark' where id = '@id'";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }
        #endregion

        #region 常用网站信息删除
        /// <summary>
        /// 常用网站信息删除
        /// </summary>
        /// <returns></returns>
        public static int tb_websiteinfo_delete(string id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // Deletes by the quoted id text. An id that matches no row deletes nothing.
            string sqlstr = @"delete from tb_websiteinfo where id='@id'";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }
        #endregion

        #region 短信管理
        /// <summary>
        /// 短信管理(短信表添加数据)
        /// </summary>
        /// <returns></returns>
        public static int gmsmessage_add(string menid, string menkind, string menxm, string phonenum, string content, string fasongtime, string fasongren, string infoid, string tablename, string msgkind,string fsbumen,string fscompany)
        {
            // Twelve placeholders pair with twelve values by index. None is a prefix of another,
            // so replacement order does not affect the result.
            string[] sqlfieldstr = { "@menid", "@menkind", "@menxm", "@phonenum", "@content", "@fasongtime", "@fasongren", "@infoid", "@tablename", "@msgkind", "@fsbumen", "@fscompany" };
            string[] sqlvaluestr = { menid.ToString(), menkind.ToString(), menxm.ToString(), phonenum.ToString(), content.ToString(), fasongtime.ToString(), fasongren.ToString(), infoid.ToString(), tablename.ToString(), msgkind.ToString(), fsbumen.ToString(), fscompany.ToString() };
            // Every column, including ids such as menid and infoid and the time fasongtime, is
            // written as quoted text. Each call adds one message row.
            string sqlstr = @"insert into tb_gmsmessage(menid,menkind,menxm,phonenum,content,fasongtime,fasongren,infoid,tablename,msgkind,fsbumen,fscompany) values('@menid','@menkind','@menxm','@phonenum','@content','@fasongtime','@fasongren','@infoid','@tablename','@msgkind','@fsbumen','@fscompany')";

            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }

            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 短信管理(短信表删除数据)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int gmsmessage_delete(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // id is an int, so it is placed unquoted without quote doubling.
            string sqlstr = @"delete from tb_gmsmessage where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 短信管理(根据ID读取)
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader gmsmessage_select_byid(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // Returns all columns of the message with this id through a reader, which is empty if
            // the id is absent.
            string sqlstr = @"select * from tb_gmsmessage where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteReader(sqlstr);
        }



        /// <summary>
        /// 短信管理(短信模板表增加数据)
        /// </summary>
        /// <returns></returns>
        public static int gmsmessagemb_add(string messagembinfo, string messagembkind)
        {
            string[] sqlfieldstr = { "@messagembinfo", "@messagembkind" };
            string[] sqlvaluestr = { messagembinfo.ToString(), messagembkind.ToString() };
            // Both template fields are quoted text. The insert goes through IndertData, as
            // csziliaolistfile_add and update_add do, while gmsmessage_add uses ExcuteSuccess.
            string sqlstr = @"insert into tb_gmsmessagemb(messagembinfo,messagembkind) values('@messagembinfo','@messagembkind')";

            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }

            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.IndertData(sqlstr);
        }

        /// <summary>
        /// 短信管理(短信模板表更新数据)
        /// </summary>
        /// <returns></returns>
        public static int gmsmessagemb_update(int id, string messagembinfo, string messagembkind)
        {
            string[] sqlfieldstr = { "@id", "@messagembinfo", "@messagembkind" };
            string[] sqlvaluestr = { id.ToString(), messagembinfo.ToString(), messagembkind.ToString() };
            // Overwrites both template fields of the row whose id matches. An unknown id changes
            // nothing.
            string sqlstr = @"update tb_gmsmessagemb set messagembinfo='@messagembinfo',messagembkind='@messagembkind' where id=@id";

            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }

            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 短信管理(短信模板表删除数据)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int gmsmessagemb_delete(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // Deleting a template does not touch tb_gmsautosendset rows whose mbid refers to it,
            // because this statement only removes from tb_gmsmessagemb.
            string sqlstr = @"delete from tb_gmsmessagemb where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 短信管理(短信模板表根据ID读取)
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader gmsmessagemb_select_byid(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // Returns the single template row by id, or an empty reader.
            string sqlstr = @"select * from tb_gmsmessagemb where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteReader(sqlstr);
        }



        /// <summary>
        /// 短信管理(自动发送设置表添加数据)
        /// </summary>
        /// <param name="mbid"></param>
        /// <param name="sendkind"></param>
        /// <param name="sendarea"></param>
        /// <param name="usekind"></param>
        /// <param name="mysendtsspan"></param>
        /// <param name="lastsendts"></param>
        /// <param name="autosendway"></param>
        /// <param name="autosend"></param>
        /// <returns></returns>
        public static int gmsautosendset_add(int mbid, string sendkind, string sendarea, string usekind, int mysendtsspan, string lastsendts, string autosendway,int autosend,string sendtype)
        {
            // "@autosend" is a prefix of "@autosendway", so "@autosendway" must stay ahead of it
            // in this array. If the two were swapped with autosend = 1, the "@autosend" pass would
            // turn '@autosendway' into '1way' and the real send way would be lost.
            string[] sqlfieldstr = { "@mbid", "@sendkind", "@sendarea", "@usekind", "@mysendtsspan", "@lastsendts", "@autosendway","@autosend","@sendtype" };
            string[] sqlvaluestr = { mbid.ToString(), sendkind.ToString(), sendarea.ToString(), usekind.ToString(), mysendtsspan.ToString(), lastsendts.ToString(), autosendway.ToString(),autosend.ToString(),sendtype.ToString() };
            // mbid, mysendtsspan and autosend go in unquoted as numbers, while sendtype and
            // lastsendts are quoted text.
            string sqlstr = @"insert into tb_gmsautosendset(mbid,sendkind,sendarea,usekind,mysendtsspan,lastsendts,autosendway,autosend,sendtype) values(@mbid,'@sendkind','@sendarea','@usekind',@mysendtsspan,'@lastsendts','@autosendway',@autosend,'@sendtype')";

            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }

            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.IndertData(sqlstr);
        }
        /// <summary>
        /// 短信管理(自动发送设置表更新数据)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="mbid"></param>
        /// <param name="sendkind"></param>
        /// <param name="sendarea"></param>
        /// <param name="usekind"></param>
        /// <param name="mysendtsspan"></param>
        /// <param name="lastsendts"></param>
        /// <param name="autosendway"></param>
        /// <param name="autosend"></param>
        /// <returns></returns>
        public static int gmsautosendset_update(int id, int mbid, string sendkind, string sendarea, string usekind, int mysendtsspan, string lastsendts, string autosendway,int autosend,string sendtype)
        {
            // The same ordering rule applies here: "@autosendway" must be replaced before
            // "@autosend". "@id" comes first and prefixes no other placeholder.
            string[] sqlfieldstr = { "@id", "@mbid", "@sendkind", "@sendarea", "@usekind", "@mysendtsspan", "@lastsendts", "@autosendway", "@autosend", "@sendtype" };
            string[] sqlvaluestr = { id.ToString(), mbid.ToString(), sendkind.ToString(), sendarea.ToString(), usekind.ToString(), mysendtsspan.ToString(), lastsendts.ToString(), autosendway.ToString(), autosend.ToString(), sendtype.ToString() };
            // Rewrites every setting column of the row with this id. mbid is stored as given and
            // is not checked against tb_gmsmessagemb.
            string sqlstr = @"update tb_gmsautosendset set mbid=@mbid,sendkind='@sendkind',sendarea='@sendarea',usekind='@usekind',mysendtsspan=@mysendtsspan,lastsendts='@lastsendts',autosendway='@autosendway',autosend=@autosend,sendtype = '@sendtype' where id=@id";

            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }

            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 短信管理(自动发送设置表删除数据)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int gmsautosendset_delete(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // Removes one setting row by its numeric id.
            string sqlstr = @"delete from tb_gmsautosendset where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 短信管理(自动发送设置表根据ID读取)
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader gmsautosendset_select_byid(int id)
        {
            string[] sqlfieldstr = { "@id" };
            string[] sqlvaluestr = { id.ToString() };
            // Returns every column of the setting with this id, or an empty reader.
            string sqlstr = @"select * from tb_gmsautosendset where id=@id";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteReader(sqlstr);
        }



        /// <summary>
        /// 短信管理(保存公共信息更新帐户和密码)
        /// </summary>
        /// <param name="gmsuid"></param>
        /// <param name="gmspwd"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static int gmsset_update_zhh(string gmsuid, string gmspwd, string kind,string isdefault)
        {
            string[] sqlfieldstr = { "@gmsuid", "@gmspwd", "@kind", "@isdefault" };
            string[] sqlvaluestr = { gmsuid.ToString(), gmspwd.ToString(), kind.ToString(), isdefault.ToString() };
            // Has no WHERE clause, so every row of tb_gmsset receives the same account, password,
            // kind and isdefault. isdefault is stored as quoted text.
            string sqlstr = @"update tb_gmsset set gmsuid='@gmsuid',gmspwd='@gmspwd',kind='@kind',isdefault='@isdefault'";

            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }

            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteSuccess(sqlstr);
        }
        /// <summary>
        /// 获取短信设置
        /// </summary>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader gmsset_select_dr()
        {
            string[] sqlfieldstr = { };
            string[] sqlvaluestr = { };

            // Returns every row of tb_gmsset. After gmsset_update_zhh all of them carry identical
            // account fields.
            string sqlstr = @"select * from tb_gmsset";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i]);
            }
            DataAccess.DbObjectSql dbsql = new DataAccess.DbObjectSql();
            return dbsql.ExcuteReader(sqlstr);
        }

        #endregion

        #region 自由收费（1表示保证金，2服务费，3其他费用）

        /// <summary>
        /// 借款单（原）
        /// </summary>
        /// <param name="kind">单据类型</param>
        /// <param name="danjuid">单据ID</param>
        /// <param name="cashid">单据号</param>
        /// <param name="djid">借条编号</param>
        /// <param name="customerid">客户ID</param>
        /// <param name="customername">客户名称</param>
        /// <param name="customerkind">客户类型</param>
        /// <param name="rjmoney">日缴费额</param>
        /// <param name="daoqits">到期时间</param>
        /// <param name="jbprintts">经办打印时间</param>
        /// <param name="jbren">经办人</param>
        /// <param name="jbrenbumen">经办人部门</param>
        /// <param name="jbrenreamrk">经办备注信息</param>
        /// <param name="shfmoney">实缴费总额</param>
        /// <param name="shkprintts">实缴款打印时间</param>
        /// <param name="shoukren">收款人</param>
        /// <param name="shoukrenbumen">收款人部门</param>
        /// <param name="fpcode">发票号</param>
        /// <param name="fpid">发票代码</param>
        /// <param name="shoukremark">收款单位备注信息</param>
        /// <param name="basicmoney">基础费</param>
        /// <param name="feilv">费率(%)</param>
        /// <param name="yhmoney">优惠值</param>
        /// <param name="paidway">支付方式:1现金2银行账户</param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int Free_jiaofei_add(string kind, string danjuid, string cashid, string djid, string customerid, string customername, string customerkind, double rjmoney, string daoqits, string jbprintts, string jbren, string jbrenbumen, string jbrenreamrk, double shfmoney, string shkprintts, string shoukren, string shoukrenbumen, string fpcode, string fpid, string shoukremark, double basicmoney, double feilv, double yhmoney,string paidway, string huming, string khbank, string bankid, int type,string jbcompany,string sourcecompany,string sourceperson)
        {
            // Four placeholders carry a "@2" prefix. "@jbren" is replaced earlier in this loop, so
            // a placeholder written "@jbrenbumen" would lose its first six characters and become
            // the jbren value followed by "bumen". The same holds for "@shoukren" and
            // "@shoukrenbumen". The "@2" prefix keeps each placeholder from matching an earlier
            // one.
            string[] sqlfieldstr = { "@kind", "@danjuid", "@cashid", "@djid", "@customerid", "@customername", "@customerkind", "@rjmoney", "@daoqits", "@jbprintts", "@jbren", "@2jbrenbumen", "@2jbrenreamrk", "@shfmoney", "@shkprintts", "@shoukren", "@2shoukrenbumen", "@fpcode", "@fpid", "@2shoukremark", "@basicmoney", "@feilv", "@yhmoney", "@paidway", "@huming", "@khbank", "@bankid", "@type", "@jbcompany", "@sourcecompany", "@sourceperson" };
            // The 31 values must mirror the 31 placeholders position by position. The five double
            // amounts use InvariantCulture so each is written with a dot, for example 0.05 for
            // feilv. type fills the jiaofeitype column.
            string[] sqlvaluestr = { kind.ToString(), danjuid.ToString(), cashid.ToString(), djid.ToString(), customerid.ToString(), customername.ToString(), customerkind.ToString(), rjmoney.ToString(CultureInfo.InvariantCulture), daoqits.ToString(), jbprintts.ToString(), jbren.ToString(), jbrenbumen.ToString(), jbrenreamrk.ToString(), shfmoney.ToString(CultureInfo.InvariantCulture), shkprintts.ToString(), shoukren.ToString(), shoukrenbumen.ToString(), fpcode.ToString(), fpid.ToString(), shoukremark.ToString(), basicmoney.ToString(CultureInfo.InvariantCulture), feilv.ToString(CultureInfo.InvariantCulture), yhmoney.ToString(CultureInfo.InvariantCulture), paidway.ToString(), huming.ToString(), khbank.ToString(), bankid.ToString(), type.ToString(), jbcompany.ToString(), sourcecompany.ToString(), sourceperson.ToString() };
            // The amounts and type are unquoted numbers, and everything else is quoted text,
            // paidway included. Each call inserts one tb_jiaofei row.
            string sqlstr = @"insert into tb_jiaofei(kind,danjuid,cashid,djid,customerid,customername,customerkind,rjmoney,daoqits,jbprintts,jbren,jbrenbumen,jbrenreamrk,shfmoney,shkprintts,shoukren,shoukrenbumen,fpcode,fpid,shoukremark, basicmoney, feilv, yhmoney,paidway,huming,khbank,bankid,jiaofeitype,jbcompany,sourcecompany,sourceperson) values('@kind','@danjuid','@cashid','@djid','@customerid','@customername','@customerkind',@rjmoney,'@daoqits','@jbprintts','@jbren','@2jbrenbumen','@2jbrenreamrk',@shfmoney,'@shkprintts','@shoukren','@2shoukrenbumen','@fpcode','@fpid','@2shoukremark',@basicmoney, @feilv, @yhmoney, '@paidway', '@huming', '@khbank', '@bankid',@type,'@jbcompany','@sourcecompany','@sourceperson')";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                // Doubling quotes here covers free-text fields such as customername, the remarks,
                // huming and khbank.
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            return dbSql.ExcuteSuccess(sqlstr);
        }

        /// <summary>
        /// 借款单
        /// </summary>
        /// <param name="kind">单据类型</param>
        /// <param name="danjuid">单据ID</param>
        /// <param name="cashid">单据号</param>
        /// <param name="djid">借条编号</param>
        /// <param name="customerid">客户ID</param>
        /// <param name="customername">客户名称</param>
        /// <param name="customerkind">客户类型</param>
        /// <param name="rjmoney">日缴费额</param>
        /// <param name="daoqits">到期时间</param>
        /// <param name="jbprintts">经办打印时间</param>
        /// <param name="jbren">经办人</param>
        /// <param name="jbrenbumen">经办人部门</param>
        /// <param name="jbrenreamrk">经办备注信息</param>
        /// <param name="basicmoney">基础费</param>
        /// <param name="feilv">费率(%)</param>
        /// <returns></returns>
        public static int Free_jiaofei_add2(string kind, string danjuid, string cashid, string djid, string customerid, string customername, string customerkind, double rjmoney, string daoqits, string jbprintts, string jbren, string jbrenbumen, string jbrenreamrk, double basicmoney, double feilv, string jbcompany,int qihao,int hejinum,string sourcecompany,string sourceperson)
        {
            // Department and remark use "@jbdepartment" and "@remark", so neither begins with
            // "@jbren", which is replaced just before them. The 20 placeholders line up with the
            // 20 values.
            string[] sqlfieldstr = { "@kind", "@danjuid", "@cashid", "@djid", "@customerid", "@customername", "@customerkind", "@rjmoney", "@daoqits", "@jbprintts", "@jbren", "@jbdepartment", "@remark", "@basicmoney", "@feilv", "@jbcompany", "@qihao", "@hejinum", "@sourcecompany", "@sourceperson" };
            // rjmoney, basicmoney and feilv use InvariantCulture, while qihao and hejinum are ints
            // written with plain ToString.
            string[] sqlvaluestr = { kind.ToString(), danjuid.ToString(), cashid.ToString(), djid.ToString(), customerid.ToString(), customername.ToString(), customerkind.ToString(), rjmoney.ToString(CultureInfo.InvariantCulture), daoqits.ToString(), jbprintts.ToString(), jbren.ToString(), jbrenbumen.ToString(), jbrenreamrk.ToString(), basicmoney.ToString(CultureInfo.InvariantCulture), feilv.ToString(CultureInfo.InvariantCulture), jbcompany.ToString(), qihao.ToString(), hejinum.ToString(), sourcecompany.ToString(),sourceperson.ToString() };
            // Writes only some tb_jiaofei columns. Payment fields such as shfmoney, shoukren,
            // fpcode, paidway and jiaofeitype are not listed, so the table supplies them for
            // omitted columns. qihao and hejinum are written here but not by Free_jiaofei_add.
            string sqlstr = @"insert into tb_jiaofei(kind,danjuid,cashid,djid,customerid,customername,customerkind,rjmoney,daoqits,jbprintts,jbren,jbrenbumen,jbrenreamrk,basicmoney, feilv,jbcompany,qihao,hejinum,sourcecompany,sourceperson) values('@kind','@danjuid','@cashid','@djid','@customerid','@customername','@customerkind',@rjmoney,'@daoqits','@jbprintts','@jbren','@jbdepartment','@remark',@basicmoney,@feilv,'@jbcompany',@qihao,@hejinum,'@sourcecompany','@sourceperson')";
            for (int i = 0; i < sqlvaluestr.Length; i++)
            {
                sqlstr = sqlstr.Replace(sqlfieldstr[i], sqlvaluestr[i].Replace("'", "''"));
            }
            DataAccess.DbObjectSql dbSql = new DataAccess.DbObjectSql();
            // The int comes straight from ExcuteSuccess, as in Free_jiaofei_add.
            return dbSql.ExcuteSuccess(sqlstr);
        }
        #endregion
    }
}
