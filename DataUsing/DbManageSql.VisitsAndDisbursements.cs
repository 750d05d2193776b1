/*
 * Static data-access helpers for a visit-registration and loan-disbursement workflow. They record
 * and query visitor registrations, disbursement slips and their printed receipts, the
 * disbursement-condition text, three kinds of disbursement record (bank transfer, online-banking
 * transfer and cash) and use-of-funds monitoring entries. Every method follows the same path: it
 * writes SQL text containing @name placeholders, lists the placeholders in an id array and their
 * values in a val array at the same positions, replaces each placeholder in turn and passes the
 * finished text to a new DbObjectSql. Text values have each single quote doubled before
 * substitution, and doubles are formatted with the invariant culture. No state is shared between
 * calls; writes go through ExcuteSuccess or IndertData, and reads return a SqlDataReader or, for
 * the visit list, a DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using DataAccess;
using Microsoft.Win32;
using CommFunctions;
using System.Security.Cryptography;

namespace DataUsing
{
    //以下是GMS
    public partial class DbManageSql
    {

        #region   tb_laifangdj  来访登记
        /// <summary>
        /// 添加tb_laifangdj数据表
        /// </summary>
        /// <param name="lfdjid">来访登记号</param>
        /// <param name="xm">姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="cardname">证件名称</param>
        /// <param name="cardid">证件号</param>
        /// <param name="zhiye">职业</param>
        /// <param name="yuanyin">来访原因</param>
        /// <param name="tujing">来访途径</param>
        /// <param name="djmoney">登记金额</param>
        /// <param name="customername">客户姓名</param>
        /// <param name="customerkind">客户类型</param>
        /// <param name="xingzhi">性质</param>
        /// <param name="lfdate">来访日期</param>
        /// <param name="lastlfdate">上次来访日期</param>
        /// <param name="workplace">工作单位</param>
        /// <param name="address">地址</param>
        /// <param name="linktel">联系电话</param>
        /// <param name="email">邮箱</param>
        /// <param name="cusmanager">客户经理</param>
        /// <param name="jbren">经办人</param>
        /// <param name="jbdepartment">经办部门</param>
        /// <param name="jbcompany">经办分行</param>
        /// <param name="remark">备注</param>
        /// <param name="bkind">销管类型</param>
        /// <param name="state">状态</param>
        /// <param name="djgrade">登记等级</param>
        /// <param name="bstype">风控类型</param>
        /// <param name="customerguilei">客户类别</param>
        /// <param name="shouliren">受理人</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int laifangdj_add(string lfdjid, string xm, string sex, string cardname, string cardid, string zhiye, string yuanyin, string tujing, double djmoney, string customername, string customerkind, string xingzhi, string lfdate, string lastlfdate, string workplace, string address, string linktel, string email, string cusmanager, string jbren, string jbdepartment, string jbcompany, string remark, string bkind,string state,string djgrade ,string bstype,string customerguilei,string shouliren)
        {
            // Placeholder names, position for position with val below. The loop runs to val.Length
            // and reads id[i], so a new column must be appended to both arrays at the same index.
            // If val is longer, id[i] runs past the end and throws; if id is longer, its last
            // placeholders stay literally in the SQL.
            string[] id ={"@lfdjid","@xm","@sex","@cardname","@cardid","@zhiye","@yuanyin","@tujing","@djmoney","@customername",
                          "@customerkind","@xingzhi","@lfdate","@lastlfdate","@workplace","@address","@linktel","@email","@cusmanager","@jbren","@jbdepartment",
                          "@jbcompany","@remark","@bkind","@state","@djgrade","@bstype","@customerguilei","@shouliren"};
            // Calling ToString on a string returns it unchanged but throws NullReferenceException
            // when the argument is null, so every text parameter must be non-null, for example an
            // empty string. djmoney uses the invariant culture so the decimal separator is always
            // a dot: 1500.5 becomes 1500.5 even where the machine culture would write 1500,5,
            // which in the values list would read as two separate values.
            string[] val ={lfdjid.ToString(),xm.ToString(),sex.ToString(),cardname.ToString(),cardid.ToString(),zhiye.ToString(),yuanyin.ToString(),tujing.ToString(),

                         djmoney.ToString(CultureInfo.InvariantCulture),customername.ToString(),customerkind.ToString(), xingzhi.ToString(), lfdate.ToString(), lastlfdate.ToString(), workplace.ToString(),
                          address.ToString(), linktel.ToString(), email.ToString(),cusmanager.ToString(), jbren.ToString(),jbdepartment.ToString(),jbcompany.ToString(),
                          remark.ToString(),bkind.ToString(),state.ToString(),djgrade.ToString() ,bstype.ToString() ,customerguilei.ToString() ,shouliren.ToString()};

            // tujing is stored in the column laiftujing. @djmoney is the only placeholder without
            // quotes, so it lands as a numeric literal while every other value sits inside single
            // quotes. The column list, this placeholder order and the id array are matched only by
            // name, not by position.
            string query = "insert into tb_laifangdj(lfdjid,xm,sex,cardname,cardid,zhiye,yuanyin,laiftujing,djmoney,customername,customerkind,xingzhi,lfdate,lastlfdate,workplace,address,linktel,email,cusmanager,jbren,jbdepartment,jbcompany,remark,bkind,state,djgrade,bstype,customerguilei,shouliren) "+
                           "values('@lfdjid','@xm','@sex','@cardname','@cardid','@zhiye','@yuanyin','@tujing',@djmoney,'@customername','@customerkind','@xingzhi','@lfdate',"+
            "'@lastlfdate','@workplace','@address','@linktel','@email','@cusmanager','@jbren','@jbdepartment','@jbcompany','@remark','@bkind','@state','@djgrade','@bstype','@customerguilei','@shouliren')";

            // Replacement is plain text, covers every occurrence and runs in id order. No name
            // here occurs inside another; for example @lfdate is not inside @lastlfdate, because
            // there the @ is followed by "last". So one replacement never cuts into a later
            // placeholder.
            for (int i = 0; i < val.Length; i++)
            {
                // Doubling quotes turns it's into it''s, which SQL Server reads back inside the
                // surrounding quotes as the original it's.
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            // A fresh DbObjectSql is made per call, and the int from ExcuteSuccess is returned
            // unchanged; this method adds no check of its own.
            return dos.ExcuteSuccess(query);
        }
        
        
        /// <summary>
        /// 更新tb_laifangdj数据表
        /// </summary>
        /// <param name="lfdjid">登记号</param>
        /// <param name="xm">姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="cardname">证件名称</param>
        /// <param name="cardid">证件号</param>
        /// <param name="zhiye">职业</param>
        /// <param name="yuanyin">来访原因</param>
        /// <param name="tujing">来访途径</param>
        /// <param name="djmoney">登记金额</param>
        /// <param name="customername">客户姓名</param>
        /// <param name="customerkind">客户类型</param>
        /// <param name="xingzhi">客户性质</param>
        /// <param name="lfdate">来访日期</param>
        /// <param name="lastlfdate">上次来访日期</param>
        /// <param name="workplace">工作单位</param>
        /// <param name="address">地址</param>
        /// <param name="linktel">联系电话</param>
        /// <param name="email">邮箱</param>
        /// <param name="cusmanager">客户经理</param>
        /// <param name="jbren">经办人</param>
        /// <param name="remark">备注</param>
        /// <param name="bkind">业务类型</param>
        /// <param name="state">状态</param>
        /// <param name="djgrade">登记等级</param>
        /// <param name="bstype">风控类型</param>
        /// <param name="customerguilei">客户类别</param>
        /// <param name="shouliren">受理人</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int laifangdj_update(string lfdjid, string xm, string sex, string cardname, string cardid, string zhiye, string yuanyin, string tujing, double djmoney, string customername, string customerkind, string xingzhi, string lfdate, string lastlfdate, string workplace, string address, string linktel, string email, string cusmanager, string jbren,  string remark,string bkind,string state,string djgrade ,string bstype ,string customerguilei, string shouliren)
        {
            // Same scheme as the insert but without @jbdepartment and @jbcompany. Those two
            // columns keep their stored values, and lfdjid is used only in the where clause to
            // pick the row, never written.
            string[] id ={"@lfdjid","@xm","@sex","@cardname","@cardid","@zhiye","@yuanyin","@tujing","@djmoney","@customername",
                          "@customerkind","@xingzhi","@lfdate","@lastlfdate","@workplace","@address","@linktel","@email","@cusmanager","@jbren",
                          "@remark","@bkind","@state","@djgrade","@bstype","@customerguilei","@shouliren"};
            // Values must follow the id order above, with remark directly after jbren because the
            // two handling-unit fields are absent here.
            string[] val ={lfdjid.ToString(),xm.ToString(),sex.ToString(),cardname.ToString(),cardid.ToString(),zhiye.ToString(),yuanyin.ToString(),tujing.ToString(),
                           djmoney.ToString(CultureInfo.InvariantCulture),customername.ToString(),customerkind.ToString(), xingzhi.ToString(), lfdate.ToString(), lastlfdate.ToString(), workplace.ToString(),
                           address.ToString(), linktel.ToString(), email.ToString(),cusmanager.ToString(),jbren.ToString(),remark.ToString(),bkind.ToString(),state.ToString(),
                           djgrade.ToString(),bstype.ToString(),customerguilei.ToString(),shouliren.ToString()};

            // If no row has the given lfdjid, the statement changes nothing rather than failing.
            // djmoney again goes in unquoted as a number, and tujing again maps to laiftujing.
            string query = "update tb_laifangdj set xm='@xm',sex='@sex',cardname='@cardname',cardid='@cardid',zhiye='@zhiye',yuanyin='@yuanyin',laiftujing = '@tujing',djmoney=@djmoney,customername='@customername',customerkind="+
                           "'@customerkind',xingzhi='@xingzhi',lfdate='@lfdate',lastlfdate='@lastlfdate',workplace='@workplace',address='@address',linktel='@linktel',email='@email',cusmanager='@cusmanager',jbren='@jbren'," +
                           "remark='@remark',bkind='@bkind',state='@state',djgrade = '@djgrade',bstype = '@bstype',customerguilei='@customerguilei',shouliren='@shouliren' where lfdjid='@lfdjid'";


            for (int i = 0; i < val.Length; i++)
            {
                // @lfdjid occurs once here, inside the where clause; every other name is in the
                // set list.
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query);
 
        }

        /// <summary>
        /// 删除tb_laifangdj数据表
        /// </summary>
        /// <param name="lfdjid">来访登记号</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int laifangdj_delete(string lfdjid)
        {
            // Single-placeholder form of the same pattern; a null lfdjid throws at ToString before
            // any SQL is built.
            string[] id ={"@lfdjid"};
            string[] val ={lfdjid.ToString()};

            // Removes only rows of tb_laifangdj with this lfdjid. Rows in tb_cslaifangdj that the
            // select methods join on the same lfdjid are not touched by this statement.
            string query = "delete from tb_laifangdj where lfdjid = '@lfdjid'";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query);
        }


        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="lfdjid">来访登记号</param>
        /// <param name="state">状态</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int laifangdj_update_state(string lfdjid, string state)
        {
            // Changes only the state column of one registration; every other column keeps its
            // stored value.
            string[] id ={ "@lfdjid", "@state" };
            string[] val ={lfdjid.ToString(), state.ToString() };

            // With an lfdjid that matches no row, nothing is updated and no error comes from the
            // SQL itself.
            string query = "update tb_laifangdj set state='@state' where lfdjid = '@lfdjid'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query); 
        }

        /// <summary>
        /// 查询tb_laifangdj数据表
        /// </summary>
        /// <returns>返回制定数据表各记录</returns>
        public static DataSet laifangdj_select()
        {
            // Both arrays are empty, so the loop below runs zero times and the query is sent
            // exactly as written.
            string[] id ={ };
            string[] val ={ };

            // The left join keeps registrations that have no tb_cslaifangdj row. distinct drops
            // rows that are identical in every selected column, which the join can produce when
            // several tb_cslaifangdj rows share one lfdjid. The aliases give the result columns
            // Chinese display headers, and rows are ordered by lfdate descending.
            string query = "select distinct tb_laifangdj.lfdjid as 来访登记号,bkind as 业务类型,state as 受理状态,customerid as 客户编号,customername as 客户名称,customerkind as 客户类型,"+
                            "xingzhi as 客户性质,yuanyin as 来访原因,djmoney as 登记金额,lfdate as 来访日期,"+
                            "lastlfdate as 上次来访日期, xm as 来访人姓名, sex as 来访人性别,cardname as 证件名称,cardid as 证件号码,linktel as 联系电话,zhiye as 职业,workplace as 来访人工作单位,"+
                            "address as 来访人地址,cusmanager as 客户经理,jbren as 经办人,remark as 备注 from tb_laifangdj left join tb_cslaifangdj on tb_laifangdj.lfdjid=tb_cslaifangdj.lfdjid order by lfdate desc";
                           


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i]);
            }
            DbObjectSql dos = new DbObjectSql();
            // ExcuteDataSet returns the whole list as a DataSet, a disconnected copy of the rows,
            // instead of a reader.
            return dos.ExcuteDataSet(query);
        }


        /// <summary>
        /// 查询tb_laifangdj数据表
        /// </summary>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader laifangdj_select_dr(string lfdjid)
        {
            // Fetches one registration together with its tb_cslaifangdj data, if any.
            string[] id ={"@lfdjid"};
            string[] val ={lfdjid.ToString()};

            // select * over the join returns every column of both tables, so lfdjid appears twice.
            // A registration without a tb_cslaifangdj row still comes back, with that table's
            // columns null. A wrong lfdjid gives a reader with no rows.
            string query = "select * from tb_laifangdj left join tb_cslaifangdj on tb_laifangdj.lfdjid=tb_cslaifangdj.lfdjid where tb_laifangdj.lfdjid='@lfdjid'";
                           


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            // The reader comes from ExcuteReader and is handed to the caller, who reads it and
            // disposes it.
            return dos.ExcuteReader(query);
        }

        /// <summary>
        /// 依据姓名及信贷员查询有无相同记录
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="jbren">经办人</param>
        /// <returns>返回sqldatareader</returns>
        public static SqlDataReader laifangdj_select_byname(string name, string jbren)
        {
            // Used to check for an existing registration with the same visitor name under the same
            // handler.
            string[] id ={ "@name" , "@jbren"};
            string[] val ={ name.ToString(), jbren.ToString() };

            // Both conditions must match exactly, so the same name under another jbren is not
            // found. The caller tells whether a match exists by whether the reader yields a row.
            string query = "select * from tb_laifangdj where xm = '@name' and jbren = '@jbren'";
            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);

        }

        /// <summary>
        /// 依据证件号码查询
        /// </summary>
        /// <param name="cardid">证件号</param>
        /// <returns>返回sqldatareader</returns>
        public static SqlDataReader laifangdj_select_bycardid(string cardid)
        {
            // Looks registrations up by identity document number.
            string[] id ={"@cardid"};
            string[] val ={cardid.ToString()};

            // Several registrations can share one cardid, so the reader may yield several rows,
            // each joined with its tb_cslaifangdj data when present.
            string query = "select * from tb_laifangdj left join tb_cslaifangdj on tb_laifangdj.lfdjid=tb_cslaifangdj.lfdjid where tb_laifangdj.cardid = '@cardid'";
                

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }
        #endregion

        #region   tb_fangkuanlist 放款单
        
        /// <summary>
        /// 添加tb_fangkuanlist数据表
        /// </summary>
        /// <param name="fangkuanid">放款号</param>
        /// <param name="djid">登记号</param>
        /// <param name="printtime">打印时间</param>
        /// <param name="printmen">打印人员</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int fangkuanlist_add(string fangkuanid, string djid, string printtime, string printmen)
        {
            // Records the first print of a disbursement slip for a registration.
            string[] id ={"@fangkuanid","@djid","@printtime","@printmen"};
            string[] val ={fangkuanid.ToString(),djid.ToString(),printtime.ToString(),printmen.ToString()};

            // printtime is stored in quotes exactly as passed, so its text format is whatever the
            // caller supplies. The receipt columns cormtime and cormmen are not set here;
            // fangkuanlist_update sets them.
            string query = "insert into tb_fangkuanlist(fangkuanid,djid,printtime,printmen) values('@fangkuanid','@djid','@printtime','@printmen')";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query);
        }

        /// <summary>
        /// 更新tb_fangkuanlist数据表
        /// </summary>
        /// <param name="fangkuanid">放款号</param>
        /// <param name="cormtime">回执打印时间</param>
        /// <param name="cormmen">回执打印人</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int fangkuanlist_update(string fangkuanid, string cormtime, string cormmen)
        {
            // Records the receipt print for an existing slip.
            string[] id ={"@fangkuanid","@cormtime","@cormmen"};
            string[] val ={fangkuanid.ToString(),cormtime.ToString(),cormmen.ToString()};

            // Only cormtime and cormmen change for the slip matched by fangkuanid; printtime and
            // printmen keep their inserted values.
            string query = "update tb_fangkuanlist set cormtime='@cormtime',cormmen='@cormmen' where fangkuanid='@fangkuanid'";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query);
        }

        /// <summary>
        /// 查询tb_fangkuanlist数据表
        /// </summary>
        /// <param name="fangkuanid">放款号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader fangkuanlist_select_byid(string fangkuanid)
        {
            // Reads one slip by its own number; an unknown number gives an empty reader.
            string[] id ={"@fangkuanid"};
            string[] val ={fangkuanid.ToString()};

            string query = "select * from tb_fangkuanlist where fangkuanid='@fangkuanid'";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }

        /// <summary>
        /// 查询tb_fangkuanlist数据表
        /// </summary>
        /// <param name="djid">登记号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader fangkuanlist_select_bydjid(string djid)
        {
            // Reads slips by registration number instead of slip number.
            string[] id ={"@djid"};
            string[] val ={djid.ToString()};

            // One registration can have several slips, so this may yield several rows.
            string query = "select * from tb_fangkuanlist where djid='@djid'";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }

        #endregion

        #region  tb_fangkuanremark 放款条件备注
        /// <summary>
        /// 更新tb_fangkuanremark数据表
        /// </summary>
        /// <param name="startstr">起始内容</param>
        /// <param name="remark">备注</param>
        /// <param name="endstr">结尾内容</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int fangkuanremark_update(string startstr, string remark, string endstr)
        {
            // Writes the start text, remark and end text of the disbursement conditions.
            string[] id ={ "@startstr" , "@remark" ,"@endstr"};
            string[] val ={ startstr.ToString(), remark.ToString(), endstr.ToString() };

            // The statement has no where clause, so every row of tb_fangkuanremark gets the same
            // startstr, remark and endstr. To change a single row chosen by its start text, use
            // fangkuanremark_update2.
            string query = "update tb_fangkuanremark set startstr='@startstr',remark='@remark',endstr='@endstr'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query);
 
        }

        /// <summary>
        /// 更新tb_fangkuanremark数据表
        /// </summary>
        /// <param name="startstr">起始内容</param>
        /// <param name="remark">备注</param>
        /// <param name="endstr">结尾内容</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int fangkuanremark_update2(string startstr, string remark, string endstr)
        {
            // Same three parameters as fangkuanremark_update, but here startstr selects the row
            // instead of being written.
            string[] id ={ "@startstr", "@remark", "@endstr" };
            string[] val ={ startstr.ToString(), remark.ToString(), endstr.ToString() };

            // startstr appears only in the where clause and is never written, so rows are told
            // apart by their start text. If no row has that start text, nothing changes.
            string query = "update tb_fangkuanremark set remark='@remark',endstr='@endstr' where startstr='@startstr'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteSuccess(query);

        }

        /// <summary>
        /// 查询tb_fangkuanremark数据表
        /// </summary>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader fangkuanremark_select_dr()
        {
            // The parameterless overload reads every row; the arrays are empty, so the loop does
            // nothing.
            string[] id ={};
            string[] val ={};

            string query = "select * from tb_fangkuanremark";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i]);
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }

        /// <summary>
        /// 查询tb_fangkuanremark数据表
        /// </summary>
        /// <param name="startstr">起始内容</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader fangkuanremark_select_dr(string startstr)
        {
            string[] id ={ "@startstr" };
            string[] val ={ startstr.ToString() };

            // Returns only the rows whose startstr equals the argument exactly, quotes doubled as
            // elsewhere.
            string query = "select * from tb_fangkuanremark where startstr = '@startstr'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }


        #endregion

        #region   tb_borrowhshbank 放款方式 公司转银行
        /// <summary>
        /// 添加tb_borrowhshbank数据表
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="lshid">流水号</param>
        /// <param name="kind">业务类别</param>
        /// <param name="bankname">开户银行</param>
        /// <param name="zhhname">账户名</param>
        /// <param name="zhhid">账号</param>
        /// <param name="happendate">发生日期</param>
        /// <param name="moneytype">币种</param>
        /// <param name="moneysum">金额</param>
        /// <param name="rate">汇率</param>
        /// <param name="scanefilepath">单据扫面</param>
        /// <param name="remark">备注</param>
        /// <param name="domen">操作人员</param>
        /// <param name="dotime">操作日期</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int borrowhshbank_add(string htid, string lshid, string kind, string bankname, string zhhname, string zhhid, string happendate, string moneytype, double moneysum, double rate, string scanefilepath, string remark, string domen, string dotime)
        {
            // @moneytype is replaced before @moneysum and neither name contains the other, so the
            // order causes no overlap. @rate does not occur inside any other name either.
            string[] id ={"@htid","@lshid","@kind","@bankname","@zhhname","@zhhid","@happendate","@moneytype","@moneysum","@rate","@scanefilepath","@remark","@domen","@dotime"};
            // moneysum and rate both use the invariant culture and are placed unquoted. For
            // example, 20000 and 6.85 appear as 20000 and 6.85 in the values list, whatever the
            // machine culture.
            string[] val ={htid.ToString(),lshid.ToString(),kind.ToString(),bankname.ToString(),zhhname.ToString(),zhhid.ToString(),happendate.ToString(),moneytype.ToString(),

                         moneysum.ToString(CultureInfo.InvariantCulture),rate.ToString(CultureInfo.InvariantCulture),scanefilepath.ToString(),remark.ToString(),domen.ToString(),dotime.ToString() };

            string query = "insert into tb_borrowhshbank(htid,lshid,kind,bankname,zhhname,zhhid,happendate,moneytype,moneysum,rate,scanefilepath,remark,domen,dotime) "+
                           "values('@htid','@lshid','@kind','@bankname','@zhhname','@zhhid','@happendate','@moneytype',@moneysum,@rate,'@scanefilepath','@remark','@domen','@dotime')";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            // Inserts into the disbursement tables go through IndertData instead of ExcuteSuccess;
            // its int result is returned as is.
            return dos.IndertData(query);
        }


        /// <summary>
        /// 查询tb_borrowhshbank数据表
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader borrowhshbank_select_byid(int id)
        {
            // The array is named id1 because the parameter already holds the name id.
            string[] id1 ={"@id"};
            // id is an int, so its text is only digits with an optional minus sign. That is why it
            // is placed unquoted and the loop skips the quote doubling.
            string[] val ={id.ToString()};

            string query = "select * from tb_borrowhshbank where id=@id";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id1[i], val[i]);
            }
            DbObjectSql dos = new DbObjectSql();
            // A nonexistent id gives a reader with no rows.
            return dos.ExcuteReader(query);
        }
        #endregion

        #region   tb_borrowhshbanknet 放款方式 公司转银行
        /// <summary>
        /// 添加tb_borrowhshbanknet数据表
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="lshid">流水号</param>
        /// <param name="banknetid">网银转账号</param>
        /// <param name="fkzhhid">付款账户号</param>
        /// <param name="fkmoney">付款金额</param>
        /// <param name="moneytype">币种</param>
        /// <param name="shkzhhid">收款账户号</param>
        /// <param name="shkzhhname">收款账户名</param>
        /// <param name="fkytu">付款用途</param>
        /// <param name="happendate">发生日期</param>
        /// <param name="scanefilepath">单据扫面</param>
        /// <param name="remark">备注</param>
        /// <param name="domen">操作人员</param>
        /// <param name="dotime">操作日期</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int borrowhshbanknet_add(string htid, string lshid, string banknetid, string fkzhhid, double fkmoney, string moneytype, string shkzhhid, string shkzhhname, string fkytu, string happendate, string scanefilepath, string remark, string domen, string dotime)
        {
            // @fkmoney is the only unquoted placeholder. It does not occur inside @moneytype or
            // any other name, so replacing it first leaves the rest intact.
            string[] id ={ "@htid", "@lshid", "@banknetid", "@fkzhhid", "@fkmoney", "@moneytype", "@shkzhhid", "@shkzhhname", "@fkytu", "@happendate", "@scanefilepath", "@remark", "@domen", "@dotime" };
            // lshid is the only value taken without ToString. A null lshid therefore reaches the
            // loop as null and throws there on Replace, the same NullReferenceException the
            // ToString calls give for the other parameters.
            string[] val ={ htid.ToString() ,lshid,banknetid.ToString(),fkzhhid.ToString(),fkmoney.ToString(CultureInfo.InvariantCulture),moneytype.ToString(),shkzhhid.ToString(),shkzhhname.ToString(),

                         fkytu.ToString(),happendate.ToString(),scanefilepath.ToString(),remark.ToString(),domen.ToString(),dotime.ToString() };

            // Column order, placeholder order and id order match here, but they are still paired
            // by name, so reordering one alone is harmless.
            string query = "insert into tb_borrowhshbanknet(htid,lshid,banknetid,fkzhhid,fkmoney,moneytype,shkzhhid,shkzhhname,fkytu,happendate,scanefilepath,remark,domen,dotime) "+
                           "values('@htid','@lshid','@banknetid','@fkzhhid',@fkmoney,'@moneytype','@shkzhhid','@shkzhhname','@fkytu','@happendate','@scanefilepath','@remark','@domen','@dotime')";
                      
            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.IndertData(query);
        }

        /// <summary>
        /// 查询tb_borrowhshbanknet数据表
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader borrowhshbanknet_select_byid(int id)
        {
            // Same int-id lookup as borrowhshbank_select_byid, against tb_borrowhshbanknet.
            string[] id1 ={"@id"};
            string[] val ={id.ToString()};

            string query = "select * from tb_borrowhshbanknet where id=@id";

            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id1[i], val[i]);
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }
        #endregion

        #region   tb_borrowhshcash 贷放款现金(自定义)日志
        /// <summary>
        /// 添加tb_borrowhshcash数据表
        /// </summary>
        /// <param name="htid">合同号</param>
        /// <param name="lshid">流水号</param>
        /// <param name="money">金额</param>
        /// <param name="moneytype">币种</param>
        /// <param name="fkrenname">付款人或单位</param>
        /// <param name="shkrenname">收款人或单位</param>
        /// <param name="happendate">发生日期</param>
        /// <param name="scanefilepath">单据扫面</param>
        /// <param name="remark">备注</param>
        /// <param name="domen">操作人员</param>
        /// <param name="dotime">操作日期</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int borrowhshcash_add(string htid, string lshid, double money, string moneytype, string fkrenname, string shkrenname, string happendate, string scanefilepath, string remark, string domen, string dotime)
        {
            // The currency placeholder is spelled @2moneytype because @money is replaced first and
            // would otherwise match the start of @moneytype. An amount of 100 would turn
            // '@moneytype' into '100type'. The id array and the values clause must keep the same
            // spelling.
            string[] id ={ "@htid", "@lshid", "@money", "@2moneytype", "@fkrenname", "@shkrenname", "@happendate", "@scanefilepath", "@remark", "@domen", "@dotime" };
            // money uses the invariant culture and goes in unquoted, after @htid and @lshid in the
            // replacement order.
            string[] val ={ htid.ToString(), lshid.ToString(), money.ToString(CultureInfo.InvariantCulture), moneytype.ToString() ,fkrenname.ToString(),
                          shkrenname.ToString(),happendate.ToString(),scanefilepath.ToString(),remark.ToString(),domen.ToString(),dotime.ToString() };
                        
            string query = "insert into tb_borrowhshcash(htid,lshid,money,moneytype,fkrenname,shkrenname,happendate,scanefilepath,remark,domen,dotime) "+
                           "values('@htid','@lshid',@money,'@2moneytype','@fkrenname','@shkrenname','@happendate','@scanefilepath','@remark','@domen','@dotime')";
            
            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.IndertData(query);
        }
        /// <summary>
        /// 查询tb_borrowhshcash数据表
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader borrowhshcash_select_byid(int id)
        {
            // Same int-id lookup pattern as the other disbursement tables, here against
            // tb_borrowhshcash.
            string[] id1 ={"@id"};
            string[] val ={id.ToString()};

            string query = "select * from tb_borrowhshcash where id=@id";
            
            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id1[i], val[i]);
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }
        #endregion


        #region   tb_bsjianguan  用途监管
        /// <summary>
        /// 添加tb_bsjianguan数据表
        /// </summary>
        /// <param name="bsjgid">用途监管号</param>
        /// <param name="djid">登记号</param>
        /// <param name="jgkind">监管方式</param>
        /// <param name="csname">触发事件</param>
        /// <param name="yongtu">明确用途</param>
        /// <param name="shjyongtu">受托支付用途</param>
        /// <param name="xh">序号</param>
        /// <param name="warmkind">预警种类</param>
        /// <param name="bzhyxx">保障获益信息</param>
        /// <param name="xzhlsh">新增链上户流水</param>
        /// <param name="jkjt">禁控进程</param>
        /// <param name="iswf">走访情况</param>
        /// <param name="shchjy">生产和销售链的交易</param>
        /// <param name="bdzhbd">本地支行报道</param>
        /// <param name="other">其他</param>
        /// <param name="jgyj">结果评价</param>
        /// <param name="jgreamrk">截图</param>
        /// <param name="jgtime">监管时间</param>
        /// <param name="jgren">监管人</param>
        /// <param name="addxmrole">是否新增只读角色</param>
        /// <param name="tbtime">提报时间</param>
        /// <param name="state">监管状态</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int bsjianguan_add(string bsjgid, string djid, string jgkind, string csname, string yongtu, string shjyongtu, int xh, string warmkind, string bzhyxx, string xzhlsh, string jkjt, string iswf, string shchjy,
                                         string bdzhbd, string other, string jgyj, string jgreamrk,string jgtime,string jgren, string addxmrole,string tbtime,string state,string pinzhong,
                                         string customerid,string cjren)
        {

            // Names that look alike never contain one another. @yongtu is not inside @shjyongtu
            // because no @ comes before its "yongtu", and @jgren is not inside @jgreamrk, so
            // in-order replacement leaves each name whole.
            string[] id ={"@bsjgid","@djid","@jgkind","@csname","@yongtu","@shjyongtu","@xh","@warmkind","@bzhyxx","@xzhlsh","@jkjt","@iswf","@shchjy","@bdzhbd","@other","@jgyj","@jgreamrk",
                          "@jgtime","@jgren","@addxmrole","@tbtime","@state","@pinzhong","@customerid","@cjren"};
            // Values follow the same 25 positions as id. pinzhong is written to the column
            // ywpinzhong.
            string[] val ={bsjgid.ToString(),djid.ToString(),jgkind.ToString(),csname.ToString(),yongtu.ToString(),shjyongtu.ToString(),xh.ToString(),warmkind.ToString(),bzhyxx.ToString(),xzhlsh.ToString(),jkjt.ToString(),iswf.ToString(),shchjy.ToString(),bdzhbd.ToString(),other.ToString(),jgyj.ToString(),jgreamrk.ToString(),
                          jgtime.ToString(), jgren.ToString(),addxmrole.ToString(),tbtime.ToString(),state.ToString(),pinzhong.ToString(),customerid.ToString(),cjren.ToString()};

            // xh is an int, but its placeholder is quoted in this insert, so it goes in as a
            // string literal such as '3'.
            string query = "insert into tb_bsjianguan(bsjgid,djid,jgkind,csname,yongtu,shjyongtu,xh,warmkind,bzhyxx,xzhlsh,jkjt,iswf,shchjy,bdzhbd,other,jgyj,jgreamrk,jgtime,jgren,addxmrole,tbtime,state,ywpinzhong,customerid,cjren) "+
                           "values('@bsjgid','@djid','@jgkind','@csname','@yongtu','@shjyongtu','@xh','@warmkind','@bzhyxx','@xzhlsh','@jkjt','@iswf','@shchjy','@bdzhbd','@other','@jgyj','@jgreamrk','@jgtime',"+
                           "'@jgren','@addxmrole','@tbtime','@state','@pinzhong','@customerid','@cjren')";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            // As with the disbursement logs, the insert goes through IndertData and its result is
            // returned unchanged.
            return dos.IndertData(query);
 
        }

        /// <summary>
        /// 更新tb_bsjianguan数据表
        /// </summary>
        /// <param name="bsjgid">用途监管号</param>
        /// <param name="djid">登记号</param>
        /// <param name="jgkind">监管方式</param>
        /// <param name="csname">触发事件</param>
        /// <param name="yongtu">明确用途</param>
        /// <param name="shjyongtu">受托支付用途</param>
        /// <param name="xh">序号</param>
        /// <param name="warmkind">预警种类</param>
        /// <param name="bzhyxx">保障获益信息</param>
        /// <param name="xzhlsh">新增链上户流水</param>
        /// <param name="jkjt">禁控进程</param>
        /// <param name="iswf">走访情况</param>
        /// <param name="shchjy">生产和销售链的交易</param>
        /// <param name="bdzhbd">本地支行报道</param>
        /// <param name="other">其他</param>
        /// <param name="jgyj">结果评价</param>
        /// <param name="jgreamrk">截图</param>
        /// <param name="jgtime">监管时间</param>
        /// <param name="jgren">监管人</param>
        /// <param name="addxmrole">是否新增只读角色</param>
        /// <param name="tbtime">提报时间</param>
        /// <param name="state">监管状态</param>
        /// <returns>返回int型值，成功返回1</returns>
        public static int bsjianguan_update(string bsjgid, string djid, string jgkind, string csname, string yongtu, string shjyongtu, int xh, string warmkind, string bzhyxx, string xzhlsh, string jkjt, string iswf, string shchjy,
                                         string bdzhbd, string other, string jgyj, string jgreamrk,string jgtime,string jgren, string addxmrole,string tbtime,string state,string pinzhong,
                                         string customerid,string cjren)
        {
            // bsjgid and djid are in both arrays, but the statement uses bsjgid only in the where
            // clause and never writes djid. Replacing @djid finds no occurrence, so a monitoring
            // entry keeps its registration through this method.
            string[] id ={"@bsjgid","@djid","@jgkind","@csname","@yongtu","@shjyongtu","@xh","@warmkind","@bzhyxx","@xzhlsh","@jkjt","@iswf","@shchjy","@bdzhbd","@other","@jgyj","@jgreamrk",
                          "@jgtime","@jgren","@addxmrole","@tbtime","@state","@pinzhong","@customerid","@cjren"};
            string[] val ={bsjgid.ToString(),djid.ToString(),jgkind.ToString(),csname.ToString(),yongtu.ToString(),shjyongtu.ToString(),xh.ToString(),warmkind.ToString(),bzhyxx.ToString(),xzhlsh.ToString(),jkjt.ToString(),iswf.ToString(),shchjy.ToString(),bdzhbd.ToString(),other.ToString(),jgyj.ToString(),jgreamrk.ToString(),
                          jgtime.ToString(), jgren.ToString(),addxmrole.ToString(),tbtime.ToString(),state.ToString(),pinzhong.ToString(),customerid.ToString(),cjren.ToString()};

            // Here xh is unquoted (xh=@xh), so it goes in as a number literal. ywpinzhong,
            // customerid and cjren are overwritten along with the other fields.
            string query = "update tb_bsjianguan set jgkind='@jgkind',csname='@csname',yongtu='@yongtu',shjyongtu='@shjyongtu',xh=@xh,warmkind='@warmkind',bzhyxx='@bzhyxx',xzhlsh='@xzhlsh',jkjt='@jkjt',iswf='@iswf',shchjy='@shchjy',bdzhbd='@bdzhbd',other='@other',jgyj='@jgyj',jgreamrk='@jgreamrk',jgtime='@jgtime',"+
                           "jgren='@jgren',addxmrole='@addxmrole',tbtime='@tbtime',state='@state',ywpinzhong = '@pinzhong',customerid = '@customerid',cjren = '@cjren' where bsjgid='@bsjgid'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            // An unknown bsjgid updates no row; the int from ExcuteSuccess is passed back as is.
            return dos.ExcuteSuccess(query);
 
        }

        /// <summary>
        /// 查询tb_bsjianguan数据表
        /// </summary>
        /// <param name="djid">登记号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader bsjianguan_select_bydjid(string djid)
        {
            string[] id ={"@djid"};
            string[] val ={djid.ToString()};

            // Each registration may have several monitoring entries, so the reader can yield many
            // rows; bsjianguan_selectcount_djid gives only their number.
            string query = "select * from tb_bsjianguan where djid='@djid'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }

        /// <summary>
        /// 查询tb_bsjianguan数据表
        /// </summary>
        /// <param name="djid">登记号</param>
        /// <returns>返回制定数据表各记录</returns>
        public static SqlDataReader bsjianguan_selectcount_djid(string djid)
        {
            string[] id ={"@djid"};
            string[] val ={djid.ToString()};

            // count(*) always returns exactly one row, aliased 监管, holding 0 when the registration
            // has no entries. The caller reads that row once and takes the column.
            string query = "select count(*) as 监管 from tb_bsjianguan where djid='@djid'";


            for (int i = 0; i < val.Length; i++)
            {
                query = query.Replace(id[i], val[i].Replace("'", "''"));
            }
            DbObjectSql dos = new DbObjectSql();
            return dos.ExcuteReader(query);
        }
        #endregion
   }

}
