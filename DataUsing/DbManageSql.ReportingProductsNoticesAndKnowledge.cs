/*
 * Static data-access helpers for tables such as tb_bsjianguancsh, tb_licaicp, tb_notice,
 * tb_zhishiku and tb_beiwanglu. Each method builds one SQL text from a template and hands it to a
 * new DbObjectSql. It pairs a placeholder array with a value array by index and swaps every
 * placeholder for its value, doubling single quotes in string values. Writes then go to
 * ExcuteSuccess, or to IndertData for the two attachment inserts. Reads go to ExcuteReader, or to
 * ExcuteDataSet for the aliased grid lists. No state is kept between calls, and the two cascade
 * deletes run the parent delete before the attachment delete and add the two results.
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
        #region tb_daikuanzhuichang

        /// <summary>
        /// Deletes the tb_daikuanzhuichang rows whose dcid matches. Because dcid sits inside quotes
        /// in the template, the quote doubling turns a value like A'1 into the single literal
        /// 'A''1'. A null dcid throws at ToString before any database work starts.
        /// </summary>
        public static int tb_daikuanzhuichang_delete_dcid(string dcid)
        {
            // sourceStr and tranStr are matched by index, and the loop runs over tranStr.Length.
            // Both arrays must therefore keep the same order and the same length.
            string[] sourceStr ={"@dcid"};
            string[] tranStr ={dcid.ToString()};
            string sql ="delete from tb_daikuanzhuichang where dcid='@dcid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                // Replace swaps every occurrence of the placeholder. Doubling each ' in the value
                // keeps the text inside the quotes that already surround the placeholder in the
                // template.
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }


            // A fresh DbObjectSql is made for each call. Nothing from an earlier call is reused.
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);

        }
        #endregion

        #region tb_bsjianguancsh

        /// <summary>
        /// 添加监管催收
        /// </summary>
        public static int tb_bsjianguancsh_add(string htid,int qihao,string csid,string csname,string shminfo,
            string nandu,string cshway,string cshresult,string susongshx,string ssresult,string remark,string cshren,
            string cshdate,string jbbumen,string jbcom,string bstable,string cshpapername,string csKind,string ywKind)
        {
            // There are nineteen placeholders, listed in the same order as the insert's column
            // list. Adding a column means adding a placeholder and a value at the same index in
            // both arrays, and adding the placeholder to the values clause.
            string[] sourceStr ={"@htid","@qihao","@csid","@csname","@shminfo","@nandu","@cshway",
                                    "@cshresult","@susongshx","@ssresult","@remark","@cshren",
                                    "@cshdate","@jbbumen","@jbcom","@bstable","@cshpapername","@csKind","@ywKind"};
            // qihao is an int, so its text holds no quotes. The other eighteen values are strings,
            // and any of them passed as null throws NullReferenceException at ToString.
            string[] tranStr ={ htid.ToString(),qihao.ToString(),csid.ToString(),csname.ToString(),shminfo.ToString(),nandu.ToString(),cshway.ToString(),
                                    cshresult.ToString(),susongshx.ToString(),ssresult.ToString(),remark.ToString(),cshren.ToString(),
                                    cshdate.ToString(), jbbumen.ToString(), jbcom.ToString(), bstable.ToString(), cshpapername.ToString(),
                                    csKind.ToString(),ywKind.ToString() };
            // @qihao is the only unquoted placeholder, so it lands as a bare number. For example,
            // qihao 3 gives values('H1',3,...), while every other value becomes a quoted literal.
            string sql = "insert into tb_bsjianguancsh(htid,qihao,csid,csname,shminfo,nandu,cshway,cshresult,susongshx,ssresult,remark,cshren,cshdate,jbbumen,jbcom,bstable,cshpapername,csKind,ywKind)" +
                         "values('@htid',@qihao,'@csid','@csname','@shminfo','@nandu','@cshway','@cshresult','@susongshx','@ssresult','@remark','@cshren','@cshdate','@jbbumen','@jbcom','@bstable','@cshpapername','@csKind','@ywKind')";
            // Placeholders are replaced in array order. None of these nineteen names is a prefix
            // of another, so one replacement never consumes part of a different placeholder.
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }

            DbObjectSql dbsql = new DbObjectSql();
            // The int from ExcuteSuccess is returned to the caller unchanged.
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 修改监管催收
        /// </summary>
        public static int tb_bsjianguancsh_update(string htid, int qihao, string shminfo, string nandu,
            string cshway, string cshresult, string susongshx, string ssresult, string remark, string cshdate, string cshpapername, string csKind, string ywKind)
        {
            // There are thirteen placeholders, and htid and qihao appear only in the where clause.
            // csid, csname, cshren, jbbumen, jbcom and bstable, set by tb_bsjianguancsh_add, are
            // left as they were.
            string[] sourceStr = {"@htid", "@qihao", "@shminfo", "@nandu","@cshway", 
                                    "@cshresult","@susongshx","@ssresult", "@remark", "@cshdate", "@cshpapername", "@csKind", "@ywKind"};
            string[] tranStr = {htid.ToString(),qihao.ToString(),shminfo.ToString(),nandu.ToString(),cshway.ToString(),
                                    cshresult.ToString(),susongshx.ToString(),ssresult.ToString(),remark.ToString(),cshdate.ToString(),
                                    cshpapername.ToString(),csKind.ToString(),ywKind.ToString()};
            // The where clause matches on the htid and qihao pair, so every row with that pair is
            // overwritten. qihao again goes in unquoted as a number.
            string sql = "update tb_bsjianguancsh set shminfo = '@shminfo',nandu = '@nandu',cshway = '@cshway'," +
                         "cshresult = '@cshresult',susongshx = '@susongshx',ssresult = '@ssresult',remark = '@remark',cshdate = '@cshdate',cshpapername = '@cshpapername',csKind='@csKind',ywKind='@ywKind'" +
                         " where htid = '@htid' and qihao = @qihao ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }

            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 查询单个监管催收记录
        /// </summary>
        public static SqlDataReader tb_bsjianguanchs_select(string htid)
        {
            string[] sourceStr = { "@htid" };
            string[] tranStr = { htid.ToString()};
            string sql = "select * from tb_bsjianguancsh where id='@htid' ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql = new DbObjectSql();
            // The returned SqlDataReader carries every column of the matching rows. The caller
            // should close it once it has read them.
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 查询监管催收
        /// </summary>
        public static DataSet tb_bsjianguancsh_list(string htid, int qihao)
        {
            // htid is quoted and escaped in the filter, while qihao is a bare number. For example,
            // H1 and 2 give where htid='H1' and qihao = 2.
            string[] sourceStr ={"@htid","@qihao"};
            string[] tranStr ={htid.ToString(),qihao.ToString()};
            // Each column except id is renamed with a Chinese alias. The table inside the returned
            // DataSet therefore exposes those aliases as column names, and id keeps its own name
            // so a row can still be located.
            string sql ="select id,htid as 业务流水号,qihao as 期号,csid as 客户编号,csname as 客户名称,nandu as 催收难度,cshway as 催收方式,cshren as 催收人,cshdate as 催收日期," +
                        "susongshx as 诉讼时效,ssresult as 诉讼结果,jbcom as 经办公司,jbbumen as 经办部门 from tb_bsjianguancsh where htid='@htid' and qihao = @qihao";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }

            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 删除监管催收记录
        /// </summary>
        public static int tb_bsjianguancsh_delete(string id)
        {
            // Here id arrives as a string, so it is quoted and its quotes are doubled. The
            // int-based deletes further down compare id as a bare number instead.
            string[] sourceStr ={"@id"};
            string[] tranStr ={id.ToString()};
            string sql ="delete from tb_bsjianguancsh where id='@id'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }


            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);

        }

        #endregion

        #region tb_daikuandaichang
        /// <summary>
        /// Removes tb_daikuandaichang rows by dcid. The SQL is built the same way as in
        /// tb_daikuanzhuichang_delete_dcid, but against this table.
        /// </summary>
        public static int tb_daikuandaichang_delete(string dcid)
        {
            string[] sourceStr ={"@dcid"};
            string[] tranStr ={dcid.ToString()};
            string sql ="delete from tb_daikuandaichang where dcid='@dcid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }


            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);

        }
        #endregion

        #region tb_bsjieqing

        /// <summary>
        /// 删除所有的解除管控记录
        /// </summary>
        /// <returns></returns>
        public static int bsjieqing_delete_all()
        {
            // Both arrays are empty, so the loop body never runs and the fixed text is executed as
            // written.
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            // There is no where clause, so every tb_bsjieqing row is removed.
            string sql = "delete from tb_bsjieqing ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }
        #endregion

        #region tb_bsstop

        /// <summary>
        /// 删除所有的停保管控记录
        /// </summary>
        /// <returns></returns>
        public static int bsstop_delete_all()
        {
            // As with tb_bsjieqing, the empty arrays leave the loop idle and the statement
            // unchanged.
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            // Without a where clause, this clears the whole tb_bsstop table.
            string sql = "delete from tb_bsstop ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }
        #endregion

        #region tb_bstype

        /// <summary>
        /// 增加一个业务大类
        /// </summary>
        public static int bstype_add(string bsname)
        {
            string[] sourceStr ={"@bsname"};
            string[] tranStr ={bsname.ToString()};
            // bsname is quoted and its quotes are doubled. For example, the name A'B becomes
            // values('A''B').
            string sql ="insert into tb_bstype(bsname) values('@bsname')";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 删除一个业务大类
        /// </summary>
        public static int bstype_delete(int id)
        {
            // id is an int, so its text holds only digits and an optional minus sign. That is why
            // the replacement below skips quote doubling and the placeholder stands unquoted.
            string[] sourceStr ={"@id"};
            string[] tranStr ={id.ToString()};
            string sql ="delete from tb_bstype where id=@id";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Lists tb_bstype for display, highest id first. The aliases 编号 and 业务品种 become the
        /// DataSet column names.
        /// </summary>
        public static DataSet bstype_select()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            string sql ="select id as 编号,bsname as 业务品种 from tb_bstype order by id desc";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(sql);
        }

        /// <summary>
        /// Returns every tb_bstype column under its own name, with no order by, through a
        /// SqlDataReader that the caller reads row by row and closes.
        /// </summary>
        public static SqlDataReader bstype_select_dr()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            string sql = "select * from tb_bstype ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }
        #endregion

        #region tb_licaicp

        /// <summary>
        /// 增加一个理财产品
        /// </summary>
        public static int tb_licaicp_add(string licainum, string licaicp, double licairate, string lcrateid, string licairatekind,int licaiqx)
        {
            // Placeholder names differ from column names here: @lcid fills licairateid and @lckind
            // fills licairatekind. They are matched by position in the arrays and in the values
            // list.
            string[] sourceStr ={"@licainum","@licaicp","@licairate","@lcid","@lckind","@licaiqx"};
            // licairate is formatted with the invariant culture, so its decimal separator is a
            // dot. For example, 3.5 stays 3.5; a culture that writes 3,5 would put a comma into
            // the unquoted values list and split the number in two.
            string[] tranStr ={licainum.ToString(),licaicp.ToString(),licairate.ToString(CultureInfo.InvariantCulture),lcrateid.ToString(),licairatekind.ToString(),licaiqx.ToString()};
            // licairate and licaiqx are inserted unquoted as numbers. The other four values are
            // quoted strings.
            string sql ="insert into tb_licaicp(licainum,licaicp,licairate,licairateid,licairatekind,licaiqx) values('@licainum','@licaicp',@licairate,'@lcid','@lckind',@licaiqx)";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 查询理财产品
        /// </summary>
        public static DataSet tb_licaicp_select()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            // The display list is sorted by licainum, and the Chinese aliases become the DataSet
            // column names.
            string sql = "select id as 编号,licainum as 理财产品编号,licaicp as 理财产品,licairate as 理财收益,licaiqx as 理财期限 from tb_licaicp order by licainum ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 删除理财产品
        /// </summary>
        public static int tb_licaicp_delete(int id)
        {
            // id is an int, so its value is substituted without quote doubling and compared
            // unquoted.
            string[] sourceStr ={"@id"};
            string[] tranStr ={id.ToString()};
            string sql ="delete from tb_licaicp where id=@id";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Returns every column of every tb_licaicp row through a SqlDataReader. The caller must
        /// close it after reading.
        /// </summary>
        public static SqlDataReader tb_licaicp_select_dr()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            string sql = "select * from tb_licaicp ";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// Looks up products whose licainum matches exactly. If the reader yields no row, no
        /// product has that number.
        /// </summary>
        public static SqlDataReader tb_licaicp_select_bynum(string licainum)
        {
            string[] sourceStr ={"@licainum"};
            string[] tranStr ={licainum.ToString()};
            string sql ="select * from tb_licaicp where licainum= '@licainum'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }
        /// <summary>
        /// Same lookup as the one by number, but matching the licaicp column exactly, with the
        /// value quoted and escaped.
        /// </summary>
        public static SqlDataReader tb_licaicp_select_cp(string licaicp)
        {
            string[] sourceStr ={"@licaicp"};
            string[] tranStr ={licaicp.ToString()};
            string sql ="select * from tb_licaicp where licaicp= '@licaicp'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        #endregion

        #region tb_notice

        /// <summary>
        /// 新增一条公司公告
        /// </summary>
        public static int notice_add(string noticeid, string title, string content,string pubcom, 
            string pubbumen, string pubren, string pubtime, string endtime)
        {
            // There are eight placeholders, and all eight are quoted in the insert. pubtime and
            // endtime are passed as text, so their format is whatever the caller supplies.
            string[] sourceStr ={"@noticeid","@title","@content","@pubcom","@pubbumen","@pubren","@pubtime","@endtime"};
            string[] tranStr ={noticeid.ToString(),title.ToString(),content.ToString(),pubcom.ToString(),pubbumen.ToString(),pubren.ToString(),pubtime.ToString(),endtime.ToString()};
            string sql ="insert into tb_notice(noticeid,title,content,pubcom,pubbumen,pubren,pubtime,endtime) values('@noticeid','@title','@content','@pubcom','@pubbumen','@pubren','@pubtime','@endtime')";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 查询所有用户
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader user_select_all()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            // Reads every tb_userinfo row sorted by xm, returned as a SqlDataReader the caller
            // must close.
            string sql ="select * from tb_userinfo order by xm";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }




        /// <summary>
        /// 更新一条公司公告
        /// </summary>
        public static int notice_update(string noticeid, string title, string content, string pubcom,
            string pubbumen, string pubren, string pubtime, string endtime)
        {
            // Same eight placeholders as notice_add, in the same order.
            string[] sourceStr ={"@noticeid","@title","@content","@pubcom","@pubbumen","@pubren","@pubtime","@endtime"};
            string[] tranStr ={noticeid.ToString(),title.ToString(),content.ToString(),pubcom.ToString(),pubbumen.ToString(),pubren.ToString(),pubtime.ToString(),endtime.ToString()};
            // noticeid appears only in the where clause, so this update cannot change a notice's
            // id. All seven other columns are overwritten, including ones the caller may have left
            // unchanged.
            string sql ="update tb_notice set title='@title',content='@content',pubcom='@pubcom',pubbumen='@pubbumen',pubren='@pubren',pubtime='@pubtime',endtime='@endtime' where noticeid='@noticeid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);

        }

        /// <summary>
        /// 新增一条公告附件
        /// </summary>
        public static int noticefilelist_add(string noticeid, string noticefilename, string noticefile)
        {
            // noticeid links the attachment row to its tb_notice row. noticefile is inserted as
            // quoted text with its quotes doubled.
            string[] sourceStr ={"@noticeid","@noticefilename","@noticefile"};
            string[] tranStr ={noticeid.ToString(),noticefilename.ToString(),noticefile.ToString()};
            string sql ="insert into tb_noticefilelist(noticeid,noticefilename,noticefile) values('@noticeid','@noticefilename','@noticefile')";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            // Unlike the other inserts, this one goes through IndertData, and its int result is
            // returned directly.
            return dbsql.IndertData(sql);
        }

        /// <summary>
        /// 查询公告附件实体类(不包括内容)
        /// </summary>
        public static SqlDataReader noticefilelist_select_bynoticeid(string noticeid)
        {
            string[] sourceStr ={"@noticeid"};
            string[] tranStr ={noticeid.ToString()};
            // Selects only id, noticeid and noticefilename. The noticefile column is left out, so
            // listing attachments does not read their stored content.
            string sql ="select id,noticeid,noticefilename from tb_noticefilelist where noticeid='@noticeid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 查询公告实体类
        /// </summary>
        public static SqlDataReader notice_select_bynoticeid(string noticeid)
        {
            string[] sourceStr ={"@noticeid"};
            string[] tranStr ={noticeid.ToString()};
            // Returns all columns of the notice with the given noticeid. Attachments are fetched
            // separately with noticefilelist_select_bynoticeid.
            string sql ="select * from tb_notice where noticeid='@noticeid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 记录公告阅读记录
        /// </summary>
        public static int notice_read(string noticeid, string readren)
        {
            string[] sourceStr ={"@noticeid","@readren"};
            string[] tranStr ={noticeid.ToString(),readren.ToString()};
            // Inserts one tb_noticereadmenlist row pairing noticeid with readren. This method does
            // not check for an existing pair first, so each call adds another row.
            string sql ="insert into tb_noticereadmenlist(noticeid,readren) values('@noticeid','@readren')";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }


        /// <summary>
        /// 删除一条公告附件
        /// </summary>
        public static int noticefilelist_delete(int id)
        {
            string[] sourceStr ={"@id"};
            string[] tranStr ={id.ToString()};
            // id is an int, so it is compared unquoted. Only the single attachment with that id is
            // removed.
            string sql ="delete from tb_noticefilelist where id=@id";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 删除一条公告
        /// </summary>
        public static int notice_delete(string noticeid)
        {
            string[] sourceStr ={"@noticeid"};
            string[] tranStr ={noticeid.ToString()};
            string sql ="delete from tb_notice where noticeid='@noticeid'";
            // The attachment delete shares the same @noticeid placeholder and value. That lets the
            // loop fill sql and sql0 in one pass.
            string sql0 ="delete from tb_noticefilelist where noticeid='@noticeid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
                sql0 =sql0.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }

            DbObjectSql dbsql =new DbObjectSql();
            // The tb_notice delete runs first and the tb_noticefilelist delete second, on the same
            // DbObjectSql. The result is the sum of the two ExcuteSuccess values, so the caller
            // cannot tell which statement contributed what.
            return dbsql.ExcuteSuccess(sql) +dbsql.ExcuteSuccess(sql0);
            
        }
        #endregion

        #region tb_zhishiku

        /// <summary>
        /// 查询所有小类名称
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader zhishiku_select_minkind()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            // distinct gives each minkind value once, however many tb_zhishiku rows share it.
            string sql ="select distinct minkind from tb_zhishiku";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 新增一条知识记录
        /// </summary>
        public static int zhishiku_add(string zhishiid, string maxkind, string minkind,
            string content, string addmen, string addtime, string sharemen)
        {
            // zhishiid is also the key that tb_zhishifilelist stores. It links an entry to its
            // attachments and is used by the cascade delete.
            string[] sourceStr ={"@zhishiid","@maxkind","@minkind","@content","@addmen","@addtime","@sharemen"};
            string[] tranStr ={zhishiid.ToString(),maxkind.ToString(),minkind.ToString(),content.ToString(),addmen.ToString(),addtime.ToString(),sharemen.ToString()};
            string sql ="insert into tb_zhishiku(zhishiid,maxkind,minkind,content,addmen,addtime,sharemen) values('@zhishiid','@maxkind','@minkind','@content','@addmen','@addtime','@sharemen')";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 更新一条知识记录
        /// </summary>
        public static int zhishiku_update(string zhishiid, string maxkind, string minkind,
            string content, string addmen, string addtime, string sharemen)
        {
            string[] sourceStr ={"@zhishiid","@maxkind","@minkind","@content","@addmen","@addtime","@sharemen"};
            string[] tranStr ={zhishiid.ToString(),maxkind.ToString(),minkind.ToString(),content.ToString(),addmen.ToString(),addtime.ToString(),sharemen.ToString()};
            // zhishiid appears only in the where clause, so it identifies the entry and is never
            // changed. Every other column is rewritten from the arguments.
            string sql ="update tb_zhishiku set maxkind='@maxkind',minkind='@minkind',content='@content',addmen='@addmen',addtime='@addtime',sharemen='@sharemen' where zhishiid='@zhishiid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 新增一条知识附件
        /// </summary>
        public static int zhishifilelist_add(string zhishiid, string zhshfilename, string zhshfiletype, string zhshfile)
        {
            // @zhshfile is a prefix of @zhshfilename and @zhshfiletype, so those two must stay
            // ahead of it in sourceStr. If it were replaced first, '@zhshfilename' would become
            // the file value followed by "name".
            string[] sourceStr ={"@zhishiid","@zhshfilename","@zhshfiletype","@zhshfile"};
            string[] tranStr ={zhishiid.ToString(),zhshfilename.ToString(),zhshfiletype.ToString(),zhshfile.ToString()};
            string sql ="insert into tb_zhishifilelist(zhishiid,zhshfilename,zhshfiletype,zhshfile) values('@zhishiid','@zhshfilename','@zhshfiletype','@zhshfile')";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            // As with notice attachments, the insert goes through IndertData and its int result is
            // returned unchanged.
            return dbsql.IndertData(sql);
        }

        /// <summary>
        /// 查询知识附件实体类(不包括实际文件)
        /// </summary>
        public static SqlDataReader zhishifilelist_select_byzhishiid(string zhishiid)
        {
            string[] sourceStr ={"@zhishiid"};
            string[] tranStr ={zhishiid.ToString()};
            // The zhshfile column is left out of the select, so listing attachments returns only
            // their id, owner key, name and type.
            string sql ="select id,zhishiid,zhshfilename,zhshfiletype from tb_zhishifilelist where zhishiid='@zhishiid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 查询知识实体类
        /// </summary>
        public static SqlDataReader zhishiku_select_byzhishiid(string zhishiid)
        {
            string[] sourceStr ={"@zhishiid"};
            string[] tranStr ={zhishiid.ToString()};
            // Returns all columns of the matching tb_zhishiku entry. Its attachments come from
            // zhishifilelist_select_byzhishiid.
            string sql ="select * from tb_zhishiku where zhishiid='@zhishiid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }


        /// <summary>
        /// 删除一条知识附件
        /// </summary>
        public static int zhishifilelist_delete(int id)
        {
            string[] sourceStr ={"@id"};
            string[] tranStr ={id.ToString()};
            // The int id is compared unquoted, and only that one attachment row is deleted.
            string sql ="delete from tb_zhishifilelist where id=@id";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 删除一条知识
        /// </summary>
        public static int zhishiku_delete(string zhishiid)
        {
            string[] sourceStr ={"@zhishiid"};
            string[] tranStr ={zhishiid.ToString()};
            string sql ="delete from tb_zhishiku where zhishiid='@zhishiid'";
            // The attachment delete uses the same @zhishiid placeholder as the entry delete, so
            // one loop pass fills both statements.
            string sql0 ="delete from tb_zhishifilelist where zhishiid='@zhishiid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
                sql0 =sql0.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }


            DbObjectSql dbsql =new DbObjectSql();
            // The entry is deleted first and its attachments second. The two ExcuteSuccess results
            // are added together into one int.
            return dbsql.ExcuteSuccess(sql) +dbsql.ExcuteSuccess(sql0);

        }
        #endregion

        #region tb_beiwanglu

        /// <summary>
        /// 查询备忘录大类名称
        /// </summary>
        /// <returns></returns>
        public static SqlDataReader beiwanglu_select_kind()
        {
            string[] sourceStr = new string[] { };
            string[] tranStr = new string[] { };
            // distinct returns each kind value once across all tb_beiwanglu rows.
            string sql = "select distinct kind from tb_beiwanglu";
            for (int i = 0; i < tranStr.Length; i++)
            {
                sql = sql.Replace(sourceStr[i], tranStr[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 查询备忘录实体类
        /// </summary>
        public static SqlDataReader beiwanglu_select_bybeiwid(string beiwid)
        {
            string[] sourceStr ={"@beiwid"};
            string[] tranStr ={beiwid.ToString()};
            // Matches beiwid exactly, with the value quoted and its quotes doubled.
            string sql ="select * from tb_beiwanglu where beiwid='@beiwid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }

        /// <summary>
        /// 插入数据--备忘录
        /// </summary>
        public static int beiwanglu_add(string beiwid, string kind,
            string workinfo, string dodate, string domen, string writetime, string bsinfo, int workid)
        {
            // workid is an int and the only unquoted value. The seven string values are quoted and
            // escaped.
            string[] sourceStr ={"@beiwid","@kind","@workinfo","@dodate","@domen","@writetime","@bsinfo","@workid"};
            string[] tranStr ={beiwid.ToString(),kind.ToString(),workinfo.ToString(),dodate.ToString(),domen.ToString(),writetime.ToString(),bsinfo.ToString(),workid.ToString()};
            string sql ="insert into tb_beiwanglu(beiwid,kind,workinfo,dodate,domen,writetime,bsinfo,workid) values('@beiwid','@kind','@workinfo','@dodate','@domen','@writetime','@bsinfo',@workid)";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 更新数据--备忘录
        /// </summary>
        public static int beiwanglu_update(string beiwid, string kind, string workinfo, string dodate, string domen, string writetime, string bsinfo)
        {
            // There are seven placeholders, and workid is not among them. The workid stored at
            // insert is kept, and beiwid only locates the row.
            string[] sourceStr ={"@beiwid","@kind","@workinfo","@dodate","@domen","@writetime","@bsinfo"};
            string[] tranStr ={beiwid.ToString(),kind.ToString(),workinfo.ToString(),dodate.ToString(),domen.ToString(),writetime.ToString(),bsinfo.ToString()};
            string sql ="update tb_beiwanglu set kind='@kind',workinfo='@workinfo',dodate='@dodate',domen='@domen',writetime='@writetime',bsinfo='@bsinfo' where beiwid='@beiwid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 删除数据--备忘录
        /// </summary>
        public static int beiwanglu_delete(string beiwangid)
        {
            string[] sourceStr ={"@beiwangid"};
            string[] tranStr ={beiwangid.ToString()};
            // The placeholder is named @beiwangid while the column is beiwid. The name only has to
            // match between sourceStr and the template.
            string sql ="delete from tb_beiwanglu where beiwid='@beiwangid'";
            for (int i =0; i < tranStr.Length; i++)
            {
                sql =sql.Replace(sourceStr[i], tranStr[i].Replace("'", "''"));
            }
            DbObjectSql dbsql =new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }

        #endregion
    }

}
