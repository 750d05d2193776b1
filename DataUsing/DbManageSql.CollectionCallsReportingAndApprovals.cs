/*
 * Static data-access helpers that each build one SQL statement as text and run it through a new
 * DbObjectSql. Most methods pair an array of placeholder tokens with an array of values of the
 * same length and order. They replace each token in the SQL template in turn, doubling any single
 * quotes in the value first. Methods whose arrays are empty send their template unchanged. Reads
 * return a SqlDataReader or a DataSet, and writes return the int from ExcuteSuccess or IndertData.
 * The methods share no state, so they can be called in any order; lookups and deletes filter on
 * keys such as bsid, bsstopid, djid, jgid, spid, markname or a numeric id.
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
        #region 电催清收处理
        
        /// <summary>
        /// 查询电催清收处理
        /// </summary>
        public static DataSet dcqscl_select()
        {
            // Both arrays are empty, so the substitution loop below runs zero times and the query
            // is sent exactly as written. The aliases give the DataSet columns display headers,
            // and order by id desc puts the highest id first.
            string[] oldValue ={ };
            string[] newValue = { };
            string sqlStr = "select id as 编号,cstypename as 分类名称 from tb_dcqscl" +
            " order by id desc";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i]);
            }
            // Each call constructs its own DbObjectSql instance instead of reusing one, and every
            // method in this file follows the same pattern.
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteDataSet(sqlStr);

        }

        /// <summary>
        /// Reader form of the same table: it returns every column, with no aliases and no ordering.
        /// The SqlDataReader it hands back stays open until the caller closes it.
        /// </summary>
        public static SqlDataReader dcqscl_select_dr()
        {
            // Empty arrays again, so the loop is skipped and the query text is sent unchanged.
            string[] oldValue ={ };
            string[] newValue = { };
            string sqlStr = "select * from tb_dcqscl ";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i]);
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(sqlStr);

        }
        #endregion

        #region 报送、清算状况以及相关经办人相关附件信息

        /// <summary>
        /// 录入报送、止付拆分信息
        /// </summary>
        public static int bsjieqing_add(
          string bsid, string bsstopid, string kehuid, string kehuname, string xmzongjie, string stopfilename
            , string remark, string stoptime, string stopman, string jbbumen, string jbcom
            , string bstable, string isgetscan, string isjy, string isgh, string isjxdk, string state, string pinzhong, string cjren
            )
        {

            // Token i in this array is replaced by value i in newValue, and the loop counts
            // newValue.Length. The two arrays must therefore stay the same length and in the same
            // order. Adding a column means editing both lists and the template.
            string[] oldValue ={ "@bsid",
                                  "@bsstopid",
                                  "@kehuid",
                                  "@kehuname",
                                  "@xmzongjie",
                                  "@stopfilename",
                                  "@remark",
                                  "@stoptime",
                                  "@stopman",
                                  "@jbbumen",
                                  "@jbcom",
                                  "@bstable",
                                  "@isgetscan",
                                   "@isjy",
                                  "@isgh","@isjxdk","@state","@pinzhong","@cjren"
                              };
            // Calling ToString() on a null string argument throws NullReferenceException while
            // this array is built. Every parameter must be non-null (pass an empty string
            // instead), and a null stops the call before any SQL runs.
            string[] newValue ={
                                
                               bsid.ToString(),
                               bsstopid.ToString(),
                               kehuid.ToString(),
                               kehuname.ToString(),
                               xmzongjie.ToString(),
                               stopfilename.ToString(),
                               remark.ToString(),
                               stoptime.ToString(),
                               stopman.ToString(),
                               jbbumen.ToString(),
                               jbcom.ToString(),
                               bstable.ToString(),
                               isgetscan.ToString(),
                                isjy.ToString(),
                               isgh.ToString(),
                               isjxdk.ToString(),
                               state.ToString(),
                               pinzhong.ToString(),
                               cjren.ToString(),
                            };
            // The pinzhong argument is written into the ywpinzhong column. Every value, including
            // the is* flags and state, sits inside single quotes as a string literal.
            string format = "insert into tb_bsjieqing(bsid,bsstopid,kehuid,kehuname,xmzongjie,stopfilename,remark,stoptime,stopman,jbbumen,jbcom,bstable,isgetscan,isjy,isgh,isjxdk,state,ywpinzhong,cjren) values('@bsid','@bsstopid','@kehuid','@kehuname','@xmzongjie','@stopfilename','@remark','@stoptime','@stopman','@jbbumen','@jbcom','@bstable','@isgetscan','@isjy','@isgh','@isjxdk','@state','@pinzhong','@cjren')";
            for (int i = 0; i < newValue.Length; i++)
            {
                // Each value has its single quotes doubled before substitution, e.g. it's becomes
                // it''s, so the literal closes at the intended quote. Tokens are replaced one
                // after another, so a value that itself contains a later token such as @remark is
                // rewritten by that later pass.
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            // Returns whatever ExcuteSuccess reports for the insert; its meaning is defined by
            // DbObjectSql.
            return DbObject.ExcuteSuccess(format);

        }

        /// <summary>
        /// 修改报送、止付单填写的所有信息
        /// </summary>
        public static int bsjieqing_update(
         string bsstopid, string kehuid, string kehuname, string xmzongjie, string stopfilename
           , string remark, string stoptime, string stopman, string jbbumen, string jbcom
           , string bstable, string isgetscan, string isjy, string isgh, string isjxdk, string state, string pinzhong, string cjren
            )
        {

            // bsid has no token here. The update finds rows by bsstopid and never changes bsid, so
            // the split stays attached to its original submission.
            string[] oldValue ={
                                  "@bsstopid",
                                  "@kehuid",
                                  "@kehuname",
                                  "@xmzongjie",
                                  "@stopfilename",
                                  "@remark",
                                  "@stoptime",
                                  "@stopman",
                                  "@jbbumen",
                                  "@jbcom",
                                  "@bstable",
                                  "@isgetscan",
                                   "@isjy",
                                  "@isgh","@isjxdk","@state","@pinzhong","@cjren"
                              };
            string[] newValue ={
                                
                               bsstopid.ToString(),
                               kehuid.ToString(),
                               kehuname.ToString(),
                               xmzongjie.ToString(),
                               stopfilename.ToString(),
                               remark.ToString(),
                               stoptime.ToString(),
                               stopman.ToString(),
                               jbbumen.ToString(),
                               jbcom.ToString(),
                               bstable.ToString(),
                               isgetscan.ToString(),
                                isjy.ToString(),
                               isgh.ToString(),
                               isjxdk.ToString(),
                               state.ToString(),
                               pinzhong.ToString(),
                               cjren.ToString(),
                            };
            // Every column except id, bsid and bsstopid is overwritten, so callers must pass the
            // full current values, not only the changed ones. If several rows share the bsstopid,
            // all of them are updated.
            string format = "update tb_bsjieqing set kehuid = '@kehuid',kehuname = '@kehuname',xmzongjie = '@xmzongjie',stopfilename = '@stopfilename',remark = '@remark',stoptime = '@stoptime',stopman = '@stopman',jbbumen = '@jbbumen',jbcom = '@jbcom',bstable = '@bstable',isgetscan = '@isgetscan',isjy = '@isjy',isgh = '@isgh',isjxdk = '@isjxdk',state = '@state',ywpinzhong ='@pinzhong',cjren = '@cjren' where bsstopid = '@bsstopid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);

        }

        /// <summary>
        /// 按报送id查询报送、止付拆分信息是否存在
        /// </summary>
        /// <param name="bsid">报送id</param>
        public static SqlDataReader bsjieqing_select_bybsid(string bsid)
        {
            string[] oldValue ={ "@bsid" };
            string[] newValue ={ bsid.ToString() };

            // The explicit column list fixes the reader's ordinals: id is 0, bsid 1, bsstopid 2,
            // state 17, ywpinzhong 18 and cjren 19. Code reading by position depends on this
            // order.
            string format = @"select id,bsid,bsstopid,kehuid,kehuname,xmzongjie,stopfilename,remark,stoptime,stopman,jbbumen,jbcom,bstable,isgetscan,isjy,isgh,isjxdk,state,ywpinzhong,cjren from tb_bsjieqing where bsid='@bsid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                // With one token and one value, the loop runs once and performs the same
                // quote-doubling substitution as the writes.
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);
        }

        /// <summary>
        /// 按报送id删除报送、止付拆分信息
        /// </summary>
        /// <param name="bsid">报送id</param>
        public static int bsjieqing_delete_bsid(string bsid)
        {
            string[] oldValue ={
                                  "@bsid"
                              };
            string[] newValue ={ bsid.ToString() };

            // Removes every tb_bsjieqing row carrying this bsid, not just one.
            string format = @"delete from tb_bsjieqing where bsid='@bsid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }

        /// <summary>
        /// 按报送id查询报送、止付进度日志是否存在
        /// </summary>
        /// <param name="djid">报送id</param>
        public static SqlDataReader bsstopscane_select_bydjid(string djid)
        {
            string[] oldValue ={ "@djid" };
            string[] newValue ={ djid.ToString() };

            // Reads the progress-log rows for one djid. The list leaves out the stopfile column
            // that bsstopscane_add and bsstopscane_update write, so that content is not fetched
            // here.
            string format = @"select id,stopid,djid,stopfilename,remark from tb_bsstopscane where djid='@djid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);


        }

        /// <summary>
        /// 录入报送、止付进度日志信息
        /// </summary>
        public static int bsstopscane_add(string stopid, string djid, string stopfilename, string stopefile, string remark)
        {

            // The token @stopefile is spelled differently from the stopfile column it fills. A
            // token only has to match the template text exactly, and matching is case-sensitive.
            string[] oldValue ={
                                  "@stopid",
                                  "@djid",
                                  "@stopfilename",
                                  "@stopefile",
                                  "@remark"
                                 
                              };
            string[] newValue ={
                               stopid.ToString(),
                               djid.ToString(),
                               stopfilename.ToString(),
                               stopefile.ToString(),
                               remark.ToString()
                            
                            };
            // Inserts five quoted values. stopid is the key that bsstopscane_update later matches
            // on, and djid is the key used by the select and the bulk delete.
            string format = "insert into tb_bsstopscane(stopid,djid,stopfilename,stopfile,remark) values('@stopid','@djid','@stopfilename','@stopefile','@remark')";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);


        }

        /// <summary>
        /// 修改报送、止付进度日志信息
        /// </summary>
        public static int bsstopscane_update(string stopid, string djid, string stopfilename, string stopefile, string remark)
        {

            string[] oldValue ={
                                  "@stopid",
                                  "@djid",
                                  "@stopfilename",
                                  "@stopefile",
                                  "@remark"
                                 
                              };
            string[] newValue ={
                               stopid.ToString(),
                               djid.ToString(),
                               stopfilename.ToString(),
                               stopefile.ToString(),
                               remark.ToString()
                            
                            };
            // Finds rows by stopid; djid, stopfilename, stopfile and remark are all replaced, so
            // an unchanged field must still be passed in.
            string format = "update tb_bsstopscane set djid = '@djid',stopfilename = '@stopfilename',stopfile = '@stopefile',remark = '@remark' where stopid = '@stopid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);


        }

        /// <summary>
        /// 删除报送、止付拆分信息
        /// </summary>
        public static int bsstopscane_delete(int id)
        {
            string[] oldValue ={
                                  "@id"
                              };
            // id comes from int.ToString(), so it holds only digits and an optional minus sign,
            // and the quote doubling changes nothing.
            string[] newValue ={ id.ToString() };

            // Removes one log row by its numeric id. The id text is quoted in this template,
            // unlike the unquoted id=@id in the attachment and seal-usage deletes.
            string format = @"delete from tb_bsstopscane where id='@id'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }


        /// <summary>
        /// 删除报送、止付进度信息
        /// </summary>
        public static int bsstopscane_delete_bydjid(string djid)
        {
            string[] oldValue ={
                                  "@djid"
                              };
            string[] newValue ={ djid.ToString() };

            // Clears every progress-log row for one djid in a single statement.
            string format = @"delete from tb_bsstopscane where djid='@djid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }
        #endregion

        #region 报送、止付日志
        /// <summary>
        /// 录入报送、止付日志
        /// </summary>
        public static int bsstop_add(string djid, string bsstopid, string kehuid, string kehuname, string xmzongjie, string stopfilename,
            string remark, string stoptime, string stopman, string jbbumen, string jbcom, string bstable)
        {

            // Twelve tokens pair with twelve values. bsstop_update finds rows by bsstopid, while
            // bsstop_delete and bsstop_select_bybsid filter on djid, so both keys are stored here.
            string[] oldValue ={
                                  "@djid",
                                  "@bsstopid",
                                  "@kehuid",
                                  "@kehuname",
                                  "@xmzongjie",
                                  "@stopfilename",
                                  "@remark",
                                  "@stoptime",
                                  "@stopman",
                                  "@jbbumen",
                                  "@jbcom",
                                  "@bstable"
                              };
            string[] newValue ={
                               djid.ToString(),
                               bsstopid.ToString(),
                               kehuid.ToString(),
                               kehuname.ToString(),
                               xmzongjie.ToString(),
                               stopfilename.ToString(),
                               remark.ToString(),
                               stoptime.ToString(),
                               stopman.ToString(),
                               jbbumen.ToString(),
                               jbcom.ToString(),
                               bstable.ToString()
                            };
            // All twelve values, including stoptime, go in as quoted text; the date string is
            // passed through as given.
            string format = "insert into tb_bsstop(djid,bsstopid,kehuid,kehuname,xmzongjie,stopfilename,remark,stoptime,stopman,jbbumen,jbcom,bstable) values('@djid','@bsstopid','@kehuid','@kehuname','@xmzongjie','@stopfilename','@remark','@stoptime','@stopman','@jbbumen','@jbcom','@bstable')";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }

        /// <summary>
        /// 修改报送、止付日志
        /// </summary>
        public static int bsstop_update(string bsstopid, string kehuid, string kehuname,
            string xmzongjie, string stopfilename,
            string remark, string stoptime, string stopman, string jbbumen, string jbcom, string bstable)
        {

            string[] oldValue ={
                                  "@bsstopid",
                                  "@kehuid",
                                  "@kehuname",
                                  "@xmzongjie",
                                  "@stopfilename",
                                  "@remark",
                                  "@stoptime",
                                  "@stopman",
                                  "@jbbumen",
                                  "@jbcom",
                                  "@bstable"
                              };
            string[] newValue ={
                               bsstopid.ToString(),
                               kehuid.ToString(),
                               kehuname.ToString(),
                               xmzongjie.ToString(),
                               stopfilename.ToString(),
                               remark.ToString(),
                               stoptime.ToString(),
                               stopman.ToString(),
                               jbbumen.ToString(),
                               jbcom.ToString(),
                               bstable.ToString()
                            };
            // Overwrites every listed column except djid and bsstopid for all rows matching
            // bsstopid.
            string format = "update tb_bsstop set kehuid = '@kehuid',kehuname = '@kehuname',xmzongjie = '@xmzongjie',stopfilename = '@stopfilename',remark = '@remark',stoptime = '@stoptime',stopman = '@stopman',jbbumen = '@jbbumen',jbcom = '@jbcom',bstable = '@bstable' where bsstopid = '@bsstopid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }

        /// <summary>
        /// 删除报送、止付日志
        /// </summary>
        public static int bsstop_delete(string djid)
        {
            string[] oldValue ={
                                  "@djid"
                              };
            string[] newValue ={ djid.ToString() };

            // Deletes by djid rather than bsstopid, so every log row for that djid is removed
            // together.
            string format = @"delete from tb_bsstop where djid='@djid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }

        /// <summary>
        /// 按id查询报送、止付日志
        /// </summary>
        /// <param name="djid">id</param>
        public static SqlDataReader bsstop_select_bybsid(string djid)
        {
            string[] oldValue ={ "@djid" };
            string[] newValue ={ djid.ToString() };

            // Despite bsid in the method name, this filters on djid. It returns all columns, so
            // the reader's column order follows the table definition.
            string format = @"select * from tb_bsstop where djid='@djid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);
        }
        #endregion
        

        #region 填写数据前先取view_Bussiness2里的客户ID
        /// <summary>
        /// 取view的借款客户编号
        /// </summary>
        public static SqlDataReader select_byviewbsid(string djid)
        {
            string[] oldValue ={ "@djid" };
            string[] newValue ={ djid.ToString() };

            // Returns the single 借款客户编号 column for view rows whose 流水号 equals djid. An unmatched
            // djid yields a reader with no rows.
            string format = @"select 借款客户编号 from view_bussiness2 where 流水号='@djid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);
        }
        #endregion

        #region 报送止付管护附件信息
        /////查询报送止们管护附加信息
        public static SqlDataReader bsjianguanfjlist_select_byid(int id)
        {
            string[] oldValue ={ "@id" };
            string[] newValue ={ id.ToString() };

            // The int id is substituted without quotes. Because it is pure digits, the template
            // stays a valid numeric comparison.
            string format = @"select id,jgid,fjname,remark from tb_bsjianguanfjlist where id=@id";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);
        }

        ////按监管字段查询附件信息
        public static SqlDataReader bsjianguanfjlist_select_bydjid(string jgid)
        {
            string[] oldValue ={ "@jgid" };
            string[] newValue ={ jgid.ToString() };

            // Lists the attachments for one jgid as id, jgid, fjname and remark. The fjfile column
            // written by bsjianguanfjlist_add is not selected.
            string format = @"select id,jgid,fjname,remark from tb_bsjianguanfjlist where jgid='@jgid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);
        }

        ///删除监管字段附件情况（根据监管单号）
        public static int bsjianguanfjlist_delete(string jgid)
        {
            string[] oldValue ={
                                  "@jgid" };
            string[] newValue ={ jgid.ToString() };

            // Deletes every attachment row sharing this jgid; bsjianguanfjlist_delete2 removes a
            // single row by id instead.
            string format = @"delete from tb_bsjianguanfjlist where jgid='@jgid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }

        /// <summary>
        /// 删除监管字段附件情况（根据监管单id）
        /// </summary>
        public static int bsjianguanfjlist_delete2(int id)
        {
            string[] oldValue ={
                                  "@id" };
            string[] newValue ={ id.ToString() };

            // Deletes exactly the attachment whose id matches, with the number placed unquoted.
            string format = @"delete from tb_bsjianguanfjlist where id=@id";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }

        //根据专户监管单增加附件信息
        public static int bsjianguanfjlist_add(string jgid, string fjname, string fjfile, string remark)
        {
            string[] oldValue ={ "@jgid", "@fjname", "@fjfile", "@remark" };
            string[] newValue ={ jgid.ToString(), fjname.ToString(), fjfile.ToString(), remark.ToString() };

            // Four quoted values fill the named columns. The result comes from IndertData rather
            // than ExcuteSuccess, so IndertData defines the meaning of the returned int.
            string format = @"insert into tb_bsjianguanfjlist(jgid,fjname,fjfile,remark) values('@jgid','@fjname','@fjfile','@remark')";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.IndertData(format);
        }
        #endregion

        #region 日常审批
      

        public static SqlDataReader tb_richangshenpi_select(string spid)
        {
            string[] oldValue ={ "@spid" };
            string[] newValue ={ spid.ToString() };

            // Returns every column of the approval rows with this spid, in the table's own column
            // order.
            string sqlStr = @"select * from tb_richangshenpi where spid='@spid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(sqlStr);
        }

       
        /// <summary>
        /// 录入日常审批信息
        /// </summary>
        public static int tb_richangshenpi_add(string spid, string sptheme, string spcontent, string sptjren, DateTime sptjtime, string spremark, string state
            , string jbdepartment, string jbcompany, double djmoney, double endDjmoney, double beglilv, double endlilv, double begData, double endData
            , string customerdiqu)
        {
            // jbdepartment comes before jbcompany here, the reverse of tb_richangshenpi_update.
            // Each token list only has to line up with its own newValue array.
            string[] oldValue ={  "@spid", "@sptheme", "@spcontent", "@sptjren", "@sptjtime", "@spremark", "@state", "@jbdepartment", 
                              "@jbcompany", "@djmoney","@endDjmoney", "@beglilv", "@endlilv", "@begData", "@endData", "@customerdiqu"
                              };
            // Doubles use InvariantCulture, so the decimal separator is always a point: 1234.5
            // stays 1234.5 even under a culture that writes 1234,5. sptjtime.ToString() has no
            // culture argument and follows the current culture's date format.
            string[] newValue ={
                               spid.ToString(), sptheme.ToString(), spcontent.ToString(), sptjren.ToString(), sptjtime.ToString(),
                               spremark.ToString(), state.ToString(), jbdepartment.ToString(), jbcompany.ToString(), 
                               djmoney.ToString(CultureInfo.InvariantCulture), endDjmoney.ToString(CultureInfo.InvariantCulture), beglilv.ToString(CultureInfo.InvariantCulture), endlilv.ToString(CultureInfo.InvariantCulture), begData.ToString(CultureInfo.InvariantCulture), endData.ToString(CultureInfo.InvariantCulture), customerdiqu.ToString()
                              };
            // The insert has no column list, so the sixteen quoted values fill the table's columns
            // by position. The token order here has to match the column order in the table.
            string sqlStr = @"insert into tb_richangshenpi values('@spid','@sptheme','@spcontent','@sptjren','@sptjtime','@spremark','@state', '@jbdepartment','@jbcompany', '@djmoney', '@endDjmoney', '@beglilv', '@endlilv', '@begData', '@endData', '@customerdiqu')";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(sqlStr);

        }
        /// <summary>
        /// 修改日常审批信息
        /// </summary>
        public static int tb_richangshenpi_update(string spid, string sptheme, string spcontent, string sptjren, DateTime sptjtime, string spremark, string state
            , string jbcompany, string jbdepartment, double djmoney, double endDjmoney, double beglilv, double endlilv, double begData, double endData
             , string customerdiqu)
        {

            // The parameter list and both arrays put jbcompany before jbdepartment, the reverse of
            // tb_richangshenpi_add. Callers must pass these two arguments in this method's order.
            string[] oldValue ={  "@spid", "@sptheme", "@spcontent", "@sptjren", "@sptjtime", "@spremark", "@state", "@jbcompany", 
                              "@jbdepartment", "@djmoney","@endDjmoney", "@beglilv", "@endlilv", "@begData", "@endData", "@customerdiqu"
                              };
            string[] newValue ={
                               spid.ToString(), sptheme.ToString(), spcontent.ToString(), sptjren.ToString(), sptjtime.ToString(),
                               spremark.ToString(), state.ToString(), jbcompany.ToString(), jbdepartment.ToString(), 
                               djmoney.ToString(CultureInfo.InvariantCulture), endDjmoney.ToString(CultureInfo.InvariantCulture), beglilv.ToString(CultureInfo.InvariantCulture), endlilv.ToString(CultureInfo.InvariantCulture), begData.ToString(CultureInfo.InvariantCulture), endData.ToString(CultureInfo.InvariantCulture), customerdiqu.ToString()
                              };
            // Every field except spid is rewritten for the row matched by spid. Numbers go in as
            // quoted invariant-culture text, and the date as current-culture text.
            string sqlStr = @"update tb_richangshenpi set sptheme = '@sptheme',spcontent = '@spcontent',sptjren = '@sptjren',sptjtime = '@sptjtime',spremark = '@spremark',state = '@state',jbcompany='@jbcompany', jbdepartment='@jbdepartment',djmoney='@djmoney', endDjmoney='@endDjmoney', beglilv='@beglilv', endlilv='@endlilv', begData='@begData', endData='@endData', customerdiqu='@customerdiqu' where spid = '@spid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(sqlStr);
        }


        public static int tb_richangshenpi_delete(string dchid)
        {
            string[] oldValue = { "@dchid" };
            string[] newValue = { dchid.ToString() };

            // The dchid argument is compared with the spid column, so it deletes every approval
            // with that spid.
            string sqlStr = @"delete from tb_richangshenpi where spid='@dchid'";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(sqlStr);
        }

        #endregion

        #region 电子印章
        //录入数据----------------------------------------------------------
        public static int htmark_add(string markname, string markfilename, string emark, string remark, string maker, string maketime)
        {

            // emark has a token here but none in htmark_update, so it is written only when the
            // seal row is first inserted.
            string[] oldValue ={ "@markname", "@markfilename", "@emark", "@remark", "@maker", "@maketime" };
            string[] newValue ={
                               markname.ToString(), markfilename.ToString(), emark.ToString(), remark.ToString(),maker.ToString(),maketime.ToString()
                              };
            string sqlStr = @"insert into tb_htmark(markname,markfilename,emark,remark,maker,maketime) values('@markname','@markfilename','@emark','@remark','@maker','@maketime')";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            // The insert result comes from IndertData, like bsjianguanfjlist_add.
            return DbObject.IndertData(sqlStr);

        }

        //修改数据---------------------------------------------------------
        public static int htmark_update(string markname, string markfilename,  string remark, string maker, string maketime)
        {

            string[] oldValue ={"@markname", "@markfilename",   "@remark", "@maker", "@maketime"};
            string[] newValue ={
                                markname.ToString(), markfilename.ToString(),  remark.ToString(),maker.ToString(),maketime.ToString()
                              };
            // markname is the lookup key and is never changed. markfilename, remark, maker and
            // maketime are replaced, and emark keeps its stored value.
            string sqlStr = @"update tb_htmark set markfilename='@markfilename',remark='@remark',maker='@maker',maketime='@maketime' where markname='@markname'";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(sqlStr);

        }


        public static int htmark_delete(string markname)
        {
            string[] oldValue ={
                                  "@markname"
                              };
            string[] newValue ={ markname.ToString() };

            // Deletes every seal row whose markname matches, since the name, not the id, is the
            // key here.
            string format = @"delete from tb_htmark where markname='@markname'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }


        //查询数据-----------------------------------------------------------
        public static SqlDataReader htmark_select_byname(string markname)
        {
            string[] oldValue ={ "@markname" };
            string[] newValue ={ markname.ToString() };

            // Returns all columns for rows with this markname. An unknown name gives an empty
            // reader.
            string format = @"select * from tb_htmark where markname='@markname'";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteReader(format);

        }

        /// <summary>
        /// 按编号降序查询
        /// </summary>
        public static DataSet htmark_select_ds()
        {
            string[] oldValue ={ };
            string[] newValue ={};
            // Empty arrays again, so the loop is skipped. Rows come back with the highest id
            // first, with two display-aliased columns.
            string format = @"select markname as 印章名称,remark as 备注 from tb_htmark order by id desc";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i]);
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteDataSet(format);
        }

        //录入印章使用记录-----------------------------------
        public static int htmarkuse_add(string markname, string markuser, string markusetime, string djid, string htid)
        {

            string[] oldValue ={ "@markname", "@markuser", "@markusetime", "@djid", "@htid" };
            string[] newValue ={ markname.ToString(), markuser.ToString(), markusetime.ToString(), djid.ToString(), htid.ToString() };

            // Records one use of a seal, linking markname to djid and htid. All five values,
            // including markusetime, are stored as quoted text.
            string format = @"insert into tb_htmarkuse(markname,markuser,markusetime,djid,htid) values('@markname','@markuser','@markusetime','@djid','@htid')";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);


        }

        /// <summary>
        /// 删除电子印章使用记录
        /// </summary>
        public static int htmarkuse_delete(int id)
        {
            string[] oldValue ={
                                  "@id"
                              };
            string[] newValue ={ id.ToString() };

            // Deletes one usage row by its unquoted numeric id.
            string format = @"delete from tb_htmarkuse where id=@id";
            for (int i = 0; i < newValue.Length; i++)
            {
                format = format.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            return DbObject.ExcuteSuccess(format);
        }
        #endregion
        #region 自信评级
        public static int zixinlev1_add(string lev1name, double maxfzh1, string lev1kind)
        {
            string[] oldValue = {"@lev1name",
                                  "@maxfzh1","@lev1kind"};
            string[] newValue ={
                                  lev1name.ToString(),maxfzh1.ToString(CultureInfo.InvariantCulture),lev1kind.ToString()
                              };
            // maxfzh1 is placed without quotes as an invariant-culture number, e.g. 0.75 becomes
            // maxfzh1 0.75 in the values list. lev1name and lev1kind stay quoted strings.
            string sqlStr = @"insert into tb_zixinlev1(lev1name,maxfzh1,lev1kind) values('@lev1name',@maxfzh1,'@lev1kind')";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            // Returns the int from IndertData for the new level row.
            return DbObject.IndertData(sqlStr);

        }
        public static int zixinlev1_update(int id,string lev1name, double maxfzh1, string lev1kind)
        {
            string[] oldValue = {"@id",
                                    "@lev1name",
                                  "@maxfzh1","@lev1kind"};
            string[] newValue ={
                                 id.ToString(),
                                  lev1name.ToString(),maxfzh1.ToString(CultureInfo.InvariantCulture),lev1kind.ToString()
                              };
            // id is substituted first and left unquoted. The row with that id gets lev1name,
            // maxfzh1 and lev1kind overwritten together.
            string sqlStr = @"update tb_zixinlev1 set lev1name='@lev1name',maxfzh1=@maxfzh1,lev1kind='@lev1kind' where id=@id";
            for (int i = 0; i < newValue.Length; i++)
            {
                sqlStr = sqlStr.Replace(oldValue[i], newValue[i].Replace("'", "''"));
            }
            DbObjectSql DbObject = new DbObjectSql();
            // Returns whatever ExcuteSuccess reports for the update.
            return DbObject.ExcuteSuccess(sqlStr);

        }
        #endregion
    }
}
