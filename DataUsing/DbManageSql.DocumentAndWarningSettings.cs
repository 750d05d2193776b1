/*
 * Reads and writes the settings tables behind the lending screens: tb_warmingset, tb_suodeshui,
 * two overdue-rate tables, two early-repayment tables, tb_jiaofeiset, and the document-list table
 * tb_ziliaoset. One query also sums backlixi across two joined tables. Every method follows the
 * same pattern. It pairs a placeholder array with a value array, splices each value into a SQL
 * string by plain text replacement in array order, and passes the finished text to a new
 * DbObjectSql. The result of ExcuteReader, ExcuteDataSet or ExcuteSuccess is returned unchanged.
 * No state is shared between calls, and the single-row settings tables are written without a WHERE
 * clause and read back with top 1.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DataAccess;

namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// 利息根据经纪人查询
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader tb_lengdengji_select_totallixi(string csjiechuid)
        {
            // Placeholders and values are parallel arrays: entry i of paramvalue replaces entry i
            // of paramt. The loop runs over paramvalue.Length, so when a parameter is added, both
            // arrays must keep the same length and order.
            string[] paramt ={ "@csjiechuid" };
            // Single quotes are doubled because the value lands inside '...' in the SQL text. For
            // example, ab'c becomes ab''c and the condition reads csjiechuid = 'ab''c'. A null
            // argument throws NullReferenceException on ToString before any SQL is built.
            string[] paramvalue ={ csjiechuid.ToString().Replace("'", "''") };
            // The filters sit in the ON clause of an inner join, which here has the same effect as
            // a WHERE clause. SUM over no matching rows still yields one row, with totallixi NULL,
            // so the reader's value can be DBNull rather than zero.
            string sql = "select sum(backlixi) as totallixi from tb_lenddengji inner join tb_borrowbackplan on lendhtid = htid and lendstate = '登记' and tb_lenddengji.state = '审核通过' and csjiechuid = '@csjiechuid'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                // String.Replace swaps every occurrence of the placeholder text, not only the
                // first. It matches raw characters, so a placeholder that is the start of a longer
                // one would also rewrite the front of the longer one.
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            // A fresh DbObjectSql is created for this call, and the reader it produces is handed
            // straight back to the caller.
            return dbobject.ExcuteReader(sql);
        }
        /// <summary>
        /// 更新预警设置
        /// </summary>
        /// <returns>数据集</returns>
        public static int businessset_update(int jijdaoqiborrow, int jijdaoqilend, string userdanwei, string danweijianch, int jgtixingborrow, int jgtixinglend, int lfuhejixi, int bfuhejixi, int ljgtixing, int bjgtixing, int llixistsw, int blixistsw, int bzxfyzh, int bshhfyzh, int bautocspipei, int lautocspipei, int btqratejsh, int ltqratejsh, int rongzhikhxx, int daikuankhxx, int byqratejs, int ratetype, string oaurl, string companyurl, int baozjsq, int showbzj, int checkshouxin, int checkziliao, string showdingjin, int isshowdingjin, string showshouxin, int isshowshouxin, string showpipei, int isshowpipei, int bbjtqtx, int mobilephone, int telephone, int lfmobilephone, int yearday, int bfuxiri, int bsd, int lfuxiri, int lsd, int xiaoshuWeishu, int ratebyday, double chushizijin, string brrowchjId, int bwd, string LendjkId, int ljd, int bftx, int birthdaytx, int birthdaytxday, int duijiezijin, int chjrenmanger, int shouxinprice, int huifangwarm, int huifangwarmdays, int lcziliaocheck, int customerinfozdy, int dandianlogin, int lcjspwd, int showrzinfo, string emailurl, string bbsurl, string onlineurl)
        {
            // The 66 placeholders are replaced in this order. Two are renamed so that an earlier
            // Replace cannot clip a later one: @Obirthdaytxday stops @birthdaytx, replaced just
            // before it, from matching inside it, and @ahuifangwarm keeps the huifangwarm
            // placeholder from matching the front of @huifangwarmdays. @showdingjin and
            // @isshowdingjin do not collide, because the @ comes before "is".
            string[] paramt ={ "@jijdaoqiborrow", "@jijdaoqilend", "@userdanwei", "@danweijianch", "@jgtixingborrow", "@jgtixinglend", "@lfuhejixi", "@bfuhejixi", "@ljgtixing", "@bjgtixing", "@llixistsw", "@blixistsw", "@bzxfyzh", "@bshhfyzh", "@bautocspipei", "@lautocspipei", "@btqratejsh", "@ltqratejsh", "@rongzhikhxx", "@daikuankhxx", "@byqratejs", "@ratetype", "@oaurl", "@companyurl", "@baozjsq", "@showbzj", "@checkshouxin", "@checkziliao", "@showdingjin", "@isshowdingjin", "@showshouxin", "@isshowshouxin", "@showpipei", "@isshowpipei", "@bbjtqtx", "@mobilephone", "@telephone", "@lfmobilephone", "@yearday", "@bfuxiri", "@bsd", "@lfuxiri", "@lsd", "@xiaoshuWeishu", "@ratebyday", "@chushizijin", "@brrowchjId", "@bwd", "@LendjkId", "@ljd", "@bftx", "@birthdaytx", "@Obirthdaytxday", "@duijiezijin", "@chjrenmanger", "@shouxinprice","@ahuifangwarm","@huifangwarmdays","@lcziliaocheck","@customerinfozdy","@dandianlogin","@lcjspwd","@showrzinfo","@emailurl","@bbsurl","@onlineurl"};
            // Integers use plain ToString(). The double chushizijin uses the invariant culture so
            // its decimal mark is '.': 1500.5 stays 1500.5 rather than 1500,5, which would split
            // into two items of the SET list. Only the string arguments get their quotes doubled,
            // and each of them must be non-null or ToString throws.
            string[] paramvalue ={ jijdaoqiborrow.ToString(), jijdaoqilend.ToString(), userdanwei.ToString().Replace("'", "''"), danweijianch.ToString().Replace("'", "''"), jgtixingborrow.ToString(), jgtixinglend.ToString(), lfuhejixi.ToString(), bfuhejixi.ToString(), ljgtixing.ToString(), bjgtixing.ToString(), llixistsw.ToString(), blixistsw.ToString(), bzxfyzh.ToString(), bshhfyzh.ToString(),bautocspipei.ToString(), lautocspipei.ToString(), btqratejsh.ToString(), ltqratejsh.ToString(), rongzhikhxx.ToString(), daikuankhxx.ToString(), byqratejs.ToString(),ratetype.ToString(),oaurl.ToString().Replace("'", "''"),companyurl.ToString().Replace("'", "''"),baozjsq.ToString(),showbzj.ToString(),checkshouxin.ToString(),checkziliao.ToString(),showdingjin.ToString().Replace("'", "''"), isshowdingjin.ToString(),showshouxin.ToString().Replace("'", "''"),isshowshouxin.ToString(), showpipei.ToString().Replace("'", "''"), isshowpipei.ToString(), bbjtqtx.ToString(), mobilephone.ToString(), telephone.ToString(), lfmobilephone.ToString(),yearday.ToString(),bfuxiri.ToString(),bsd.ToString(),lfuxiri.ToString(),lsd.ToString(),xiaoshuWeishu.ToString(),ratebyday.ToString(),chushizijin.ToString(CultureInfo.InvariantCulture), brrowchjId.ToString().Replace("'", "''"), bwd.ToString(), LendjkId.ToString().Replace("'", "''"), ljd.ToString(), bftx.ToString(), birthdaytx.ToString(), birthdaytxday.ToString(), duijiezijin.ToString(), chjrenmanger.ToString(), shouxinprice.ToString(), huifangwarm.ToString(), huifangwarmdays.ToString(), lcziliaocheck.ToString(), customerinfozdy.ToString(), dandianlogin.ToString(), lcjspwd.ToString(), showrzinfo.ToString(),emailurl.ToString().Replace("'", "''"),bbsurl.ToString().Replace("'", "''"), onlineurl.ToString().Replace("'", "''") };

            // Several parameters feed columns with other names: rongzhikhxx into rongzixs,
            // daikuankhxx into daikuanxs, byqratejs into byuqiyewujs, checkshouxin into
            // shouxincheck, and checkziliao into ziliaocheck. With no WHERE clause, every row of
            // tb_warmingset gets these values. The customerupdate column is not in the list, so
            // this update leaves it as it was.
            string sql = "update tb_warmingset set jijdaoqiborrow=@jijdaoqiborrow,jijdaoqilend=@jijdaoqilend,userdanwei='@userdanwei',danweijianch='@danweijianch',jgtixingborrow=@jgtixingborrow,jgtixinglend=@jgtixinglend,lfuhejixi=@lfuhejixi,bfuhejixi=@bfuhejixi,ljgtixing=@ljgtixing,bjgtixing=@bjgtixing,llixistsw=@llixistsw,blixistsw=@blixistsw,bzxfyzh=@bzxfyzh,bshhfyzh=@bshhfyzh,bautocspipei=@bautocspipei,lautocspipei=@lautocspipei,btqratejsh=@btqratejsh,ltqratejsh=@ltqratejsh,rongzixs = @rongzhikhxx,daikuanxs = @daikuankhxx,byuqiyewujs = @byqratejs,ratetype = @ratetype,oaurl = '@oaurl',companyurl = '@companyurl',baozjsq= @baozjsq,showbzj = @showbzj,shouxincheck = @checkshouxin,ziliaocheck = @checkziliao,showdingjin = '@showdingjin',isshowdingjin = @isshowdingjin,showshouxin = '@showshouxin',isshowshouxin = @isshowshouxin,showpipei = '@showpipei',isshowpipei = '@isshowpipei',bbjtqtx = '@bbjtqtx',mobilephone = @mobilephone,telephone = @telephone,lfmobilephone = @lfmobilephone,yearday = @yearday,bfuxiri = @bfuxiri,bsd = @bsd,lfuxiri = @lfuxiri,lsd = @lsd,xiaoshuWeishu=@xiaoshuWeishu,ratebyday = @ratebyday,chushizijin = @chushizijin,brrowchjId='@brrowchjId',bwd=@bwd,LendjkId='@LendjkId',ljd=@ljd,bftx = @bftx,birthdaytx='@birthdaytx',birthdaytxday='@Obirthdaytxday',duijiezijin = @duijiezijin,chjrenmanger = @chjrenmanger,shouxinprice = @shouxinprice,huifangwarm = @ahuifangwarm,huifangwarmdays = @huifangwarmdays,lcziliaocheck = @lcziliaocheck,customerinfozdy = @customerinfozdy,dandianlogin=@dandianlogin,lcjspwd = @lcjspwd,showrzinfo=@showrzinfo,emailurl='@emailurl',bbsurl='@bbsurl',onlineurl='@onlineurl' ";

            // Replacement runs strictly in array order. A value spliced in early is itself
            // searched by the later Replace calls, so the order of paramt matters beyond the
            // pairing with paramvalue.
            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询预警设置
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader businessset_select_dr()
        {
            // With both arrays empty, the replacement loop runs zero times and the SQL text is
            // sent exactly as written.
            string[] paramt ={ };
            string[] paramvalue ={ };
            // top 1 without ORDER BY returns one unspecified row. Because both tb_warmingset
            // updates write every row alike, the row returned carries the values those updates
            // last wrote.
            string sql = "select top 1 * from tb_warmingset ";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }
        /// <summary>
        /// 修改预警客户编号
        /// </summary>
        /// <returns>数据集</returns>
        public static int businessset_update_customerupdate(string customerupdate)
        {
            // Only the quoted customerupdate value is spliced in, with its single quotes doubled
            // so it stays one SQL string literal.
            string[] paramt ={ "@customerupdate" };
            string[] paramvalue ={ customerupdate.ToString().Replace("'", "''") };
            // Writes only customerupdate, on every row. It and businessset_update touch disjoint
            // columns, so either can run first without overwriting the other's value.
            string sql = "update tb_warmingset set customerupdate='@customerupdate'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 更新借款方所得税
        /// </summary>
        /// <returns>数据集</returns>
        public static int suodeshui_update(double suodeshui)
        {
            // The placeholder @suodeshui is also the column name, but Replace only matches it with
            // the leading @, so the column name in the SET clause is left intact.
            string[] paramt ={ "@suodeshui" };
            // The invariant culture keeps a value such as 0.2 as 0.2 rather than 0,2, so the
            // number stays a single unquoted SQL literal.
            string[] paramvalue ={ suodeshui.ToString(CultureInfo.InvariantCulture) };
            // No WHERE clause: every tb_suodeshui row receives the rate, which is what
            // suodeshui_select_dr's top 1 read relies on.
            string sql = "update tb_suodeshui set suodeshui=@suodeshui";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询借款方所得税
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader suodeshui_select_dr()
        {
            string[] paramt ={ };
            string[] paramvalue ={ };
            // Returns one row of tb_suodeshui with all its columns. The caller reads the rate from
            // the returned reader by column name or position.
            string sql = "select top 1 * from tb_suodeshui ";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }

        /// <summary>
        /// 更新业务委译方委译费
        /// </summary>
        /// <returns>数据集</returns>
        public static int byuqiweiyue_update(double five, double ten, double fifty, double twenty, double twentfive, double thirty, double thirtymore, double dayrate)
        {
            // @2thirtymore exists because @thirty, replaced earlier, would otherwise match the
            // start of @thirtymore. With thirty = 0.3, the text thirtymore=@thirtymore would
            // become thirtymore=0.3more. No earlier placeholder begins with @2, so the renamed one
            // survives until its own turn.
            string[] paramt = { "@five", "@ten", "@fifty", "@twenty", "@twentfive", "@thirty", "@2thirtymore", "@dayrate" };
            // All eight rates use the invariant culture, so each becomes a plain dotted literal
            // between the commas of the SET list.
            string[] paramvalue = { five.ToString(CultureInfo.InvariantCulture), ten.ToString(CultureInfo.InvariantCulture), fifty.ToString(CultureInfo.InvariantCulture), twenty.ToString(CultureInfo.InvariantCulture), twentfive.ToString(CultureInfo.InvariantCulture), thirty.ToString(CultureInfo.InvariantCulture), thirtymore.ToString(CultureInfo.InvariantCulture), dayrate.ToString(CultureInfo.InvariantCulture) };
            // The dayrate argument is stored in the otherrate column. No WHERE clause is present,
            // so every row of tb_byuqiweiyue is set.
            string sql = "update tb_byuqiweiyue set five=@five,ten=@ten,fifty=@fifty,twenty=@twenty,twentfive=@twentfive,thirty=@thirty,thirtymore=@2thirtymore,otherrate=@dayrate";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询业务委译方委译费
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader byuqiweiyue_select_dr()
        {
            string[] paramt ={ };
            string[] paramvalue ={ };
            // Reads the single row written by byuqiweiyue_update, including otherrate, which holds
            // the value passed in as dayrate.
            string sql = "select top 1 * from tb_byuqiweiyue ";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }

        /// <summary>
        /// 更新经纪人委译方委译费
        /// </summary>
        /// <returns>数据集</returns>
        public static int lyuqiweiyue_update(double five, double ten, double fifty, double twenty, double twentfive, double thirty, double thirtymore)
        {
            // Same placeholders as byuqiweiyue_update without dayrate, written to tb_lyuqiweiyue.
            // @2thirtymore again keeps @thirty from matching the front of the longer placeholder.
            string[] paramt = { "@five", "@ten", "@fifty", "@twenty", "@twentfive", "@thirty", "@2thirtymore" };
            string[] paramvalue = { five.ToString(CultureInfo.InvariantCulture), ten.ToString(CultureInfo.InvariantCulture), fifty.ToString(CultureInfo.InvariantCulture), twenty.ToString(CultureInfo.InvariantCulture), twentfive.ToString(CultureInfo.InvariantCulture), thirty.ToString(CultureInfo.InvariantCulture), thirtymore.ToString(CultureInfo.InvariantCulture) };
            // Updates every row of tb_lyuqiweiyue. This table is separate from tb_byuqiweiyue, so
            // the two update methods never affect each other's rates.
            string sql = "update tb_lyuqiweiyue set five=@five,ten=@ten,fifty=@fifty,twenty=@twenty,twentfive=@twentfive,thirty=@thirty,thirtymore=@2thirtymore";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询经纪人委译方委译费
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader lyuqiweiyue_select_dr()
        {
            string[] paramt ={ };
            string[] paramvalue ={ };
            // Reads one row of tb_lyuqiweiyue, the row set kept uniform by lyuqiweiyue_update.
            string sql = "select top 1 * from tb_lyuqiweiyue ";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }
        /// <summary>
        /// 更新业务方提前还款违约金
        /// </summary>
        /// <returns>数据集</returns>
        public static int btiqianweiyue_update(double five, double ten, double twenty, double fifyty, double hun, double fivehun, double tenhun, double twentyhun, double morettyhun)
        {
            // @five, @ten and @twenty are prefixes of fivehun, tenhun and twentyhun, so those
            // three placeholders carry @2. For example, with five = 1.5 a plain @fivehun would
            // become 1.5hun after the first Replace. @hun and @morettyhun need no prefix, because
            // no earlier placeholder matches their start.
            string[] paramt = { "@five", "@ten", "@twenty", "@fifyty", "@hun", "@2fivehun", "@2tenhun", "@2twentyhun", "@morettyhun" };
            // Nine rates, in the same order as paramt, formatted with the invariant culture so
            // each stays one dotted numeric literal.
            string[] paramvalue = { five.ToString(CultureInfo.InvariantCulture), ten.ToString(CultureInfo.InvariantCulture), twenty.ToString(CultureInfo.InvariantCulture), fifyty.ToString(CultureInfo.InvariantCulture), hun.ToString(CultureInfo.InvariantCulture), fivehun.ToString(CultureInfo.InvariantCulture), tenhun.ToString(CultureInfo.InvariantCulture), twentyhun.ToString(CultureInfo.InvariantCulture), morettyhun.ToString(CultureInfo.InvariantCulture) };
            // fifyty and morettyhun are spelled identically as placeholders and as columns, so
            // renaming either column means editing both the placeholder and the SET entry.
            string sql = "update tb_btiqianweiyue set five=@five,ten=@ten,twenty=@twenty,fifyty=@fifyty,hun=@hun,fivehun=@2fivehun,tenhun=@2tenhun,twentyhun=@2twentyhun,morettyhun=@morettyhun";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询业务方提前还款违约金
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader btiqianweiyue_select_dr()
        {
            string[] paramt ={ };
            string[] paramvalue ={ };
            // Returns one row of tb_btiqianweiyue with all nine rate columns.
            string sql = "select top 1 * from tb_btiqianweiyue ";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }
        /// <summary>
        /// 更新经纪人提前还款违约金
        /// </summary>
        /// <returns>数据集</returns>
        public static int ltiqianweiyue_update(double five, double ten, double twenty, double fifyty, double hun, double fivehun, double tenhun, double twentyhun, double morettyhun)
        {
            // Uses the same placeholder set and @2 prefixes as btiqianweiyue_update, but writes
            // tb_ltiqianweiyue, so the two tables hold independent rate sets.
            string[] paramt = { "@five", "@ten", "@twenty", "@fifyty", "@hun", "@2fivehun", "@2tenhun", "@2twentyhun", "@morettyhun" };
            string[] paramvalue = { five.ToString(CultureInfo.InvariantCulture), ten.ToString(CultureInfo.InvariantCulture), twenty.ToString(CultureInfo.InvariantCulture), fifyty.ToString(CultureInfo.InvariantCulture), hun.ToString(CultureInfo.InvariantCulture), fivehun.ToString(CultureInfo.InvariantCulture), tenhun.ToString(CultureInfo.InvariantCulture), twentyhun.ToString(CultureInfo.InvariantCulture), morettyhun.ToString(CultureInfo.InvariantCulture) };
            // No WHERE clause: all rows of tb_ltiqianweiyue receive the nine rates.
            string sql = "update tb_ltiqianweiyue set five=@five,ten=@ten,twenty=@twenty,fifyty=@fifyty,hun=@hun,fivehun=@2fivehun,tenhun=@2tenhun,twentyhun=@2twentyhun,morettyhun=@morettyhun";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询经纪人提前还款违约金
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader ltiqianweiyue_select_dr()
        {
            string[] paramt ={ };
            string[] paramvalue ={ };
            // Returns one row of tb_ltiqianweiyue, the counterpart of btiqianweiyue_select_dr for
            // the second table.
            string sql = "select top 1 * from tb_ltiqianweiyue ";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }
        /// <summary>
        /// 更新交费设置
        /// </summary>
        /// <returns>数据集</returns>
        public static int jiaofeiset_update(string xmname, double jfpercent)
        {
            // Unlike the single-row settings tables, tb_jiaofeiset is addressed by xmname. Only
            // rows whose xmname equals the given text change, and a name with no matching row
            // changes nothing and inserts nothing.
            string[] paramt ={ "@xmname", "@jfpercent" };
            // xmname has its quotes doubled because it sits inside '...' in the WHERE clause.
            // jfpercent becomes an unquoted invariant-culture literal, for example 12.5.
            string[] paramvalue ={ xmname.ToString().Replace("'", "''"), jfpercent.ToString(CultureInfo.InvariantCulture) };
            string sql = "update tb_jiaofeiset set jfpercent=@jfpercent where xmname='@xmname'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 查询交费设置
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader jiaofeiset_select_dr(string xmname)
        {
            string[] paramt ={ "@xmname" };
            string[] paramvalue ={ xmname.ToString().Replace("'", "''") };
            // Returns every column of each row whose xmname matches exactly. Duplicate names give
            // several rows, and an unknown name gives an empty reader.
            string sql = "select * from tb_jiaofeiset where xmname='@xmname'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }

        /// <summary>
        /// 增加客户资料设置
        /// </summary>
        /// <returns></returns>
        public static int ziliaoset_add(string cskind, string csxingzhi, string ziliaoname, int num, string remark,string issign,string bsname)
        {
            // Seven placeholders, none a prefix of another, so replacement order does not alter
            // any of them.
            string[] paramt = { "@cskind", "@csxingzhi", "@ziliaoname", "@num", "@remark", "@issign", "@bsname" };
            // num is the only unquoted value, written as a plain integer. The six string arguments
            // have quotes doubled, and a null among them throws before the insert is built.
            string[] paramvalue = { cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''"), ziliaoname.ToString().Replace("'", "''"), num.ToString(), remark.ToString().Replace("'", "''"), issign.ToString().Replace("'", "''"), bsname.ToString().Replace("'", "''") };
            // id is not in the column list, so its value comes from the table definition.
            // ziliaoset_update and ziliaoset_delete later address the row by that id.
            string sql = "insert into tb_ziliaoset(cskind,csxingzhi,ziliaoname,num,remark,issign,bsname) values('@cskind', '@csxingzhi', '@ziliaoname', @num, '@remark','@issign','@bsname')";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 修改客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static int ziliaoset_update(int id,string ziliaoname, int num,string remark,string issign,string bsname)
        {
            // @id is replaced first, and no later placeholder contains the text @id, so the order
            // does not disturb the other placeholders.
            string[] paramt = { "@id", "@ziliaoname", "@num", "@remark", "@issign", "@bsname" };
            string[] paramvalue = { id.ToString(), ziliaoname.ToString().Replace("'", "''"), num.ToString(), remark.ToString().Replace("'", "''"), issign.ToString().Replace("'", "''"), bsname.ToString().Replace("'", "''") };
            // cskind and csxingzhi are not in the SET list, so a row's type pair stays fixed after
            // insertion. An id with no row updates nothing.
            string sql = "update tb_ziliaoset set ziliaoname = '@ziliaoname',num =@num ,remark ='@remark' ,issign='@issign',bsname = '@bsname' where id = @id";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 删除客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static int ziliaoset_delete(int id)
        {
            string[] paramt ={ "@id" };
            string[] paramvalue ={ id.ToString() };
            // Deletes by numeric id, and an unknown id deletes nothing. Dchziliaoset_delete sends
            // the identical statement against the same table.
            string sql = "delete from tb_ziliaoset where id=@id";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static DataSet ziliaoset_select()
        {
            string[] paramt ={  };
            string[] paramvalue ={  };
            // The aliases are Chinese display headings, so the DataSet's column names are those
            // headings, and callers must look columns up by them, not by the table's names. Rows
            // come highest id first. This list omits issign and bsname.
            string sql = "select id as 编号,cskind as 客户类型,csxingzhi as 客户性质,ziliaoname as 材料名称,num as 份数,remark as 备注 from tb_ziliaoset order by id desc";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteDataSet(sql);
        }
        /// <summary>
        /// 按性质查询客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static DataSet ziliaoset_select_byxingzhi(string csxingzhi)
        {
            string[] paramt ={ "@csxingzhi" };
            string[] paramvalue ={  csxingzhi.ToString().Replace("'", "''")};
            // Filters on csxingzhi alone and adds issign and bsname as two more headed columns,
            // giving eight columns against six from ziliaoset_select.
            string sql = "select id as 编号,cskind as 客户类型,csxingzhi as 客户性质,ziliaoname as 材料名称,num as 份数,remark as 备注,issign as 是否必须签收,bsname as 业务品种 from tb_ziliaoset where csxingzhi='@csxingzhi' order by id desc";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteDataSet(sql);
        }
        /// <summary>
        /// 按客户性质查询客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static DataSet ziliaoset_select_bycskindxingzhi(string cskind, string csxingzhi)
        {
            string[] paramt ={ "@cskind", "@csxingzhi" };
            string[] paramvalue ={ cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''") };
            // Both conditions must match. An empty cskind matches only rows whose cskind is the
            // empty string; it does not act as a wildcard.
            string sql = "select id as 编号,cskind as 客户类型,csxingzhi as 客户性质,ziliaoname as 材料名称,num as 份数,remark as 备注,issign as 是否必须签收,bsname as 业务品种 from tb_ziliaoset where cskind='@cskind' and csxingzhi='@csxingzhi' order by id desc";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 按规定条件查询客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader ziliaoset_select_bycskindxingzhi_dr(string cskind, string csxingzhi)
        {
            string[] paramt ={ "@cskind", "@csxingzhi" };
            string[] paramvalue ={ cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''") };
            // Uses select * so the reader exposes the table's own column names rather than the
            // headed aliases of the DataSet queries.
            string sql = "select * from tb_ziliaoset where cskind='@cskind' and csxingzhi='@csxingzhi'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }

        /// <summary>
        /// 按规定条件查询客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader ziliaoset_select_bycskindxingzhiname_dr(string cskind, string csxingzhi, string ziliaoname)
        {
            string[] paramt ={ "@cskind", "@csxingzhi","@ziliaoname" };
            string[] paramvalue ={ cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''"),ziliaoname.ToString().Replace("'", "''") };
            // Adds an exact ziliaoname match. Neither insert method checks for an existing row, so
            // this reader can return more than one row if the same combination was added twice.
            string sql = "select * from tb_ziliaoset where cskind='@cskind' and csxingzhi='@csxingzhi' and ziliaoname='@ziliaoname'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }

        /// <summary>
        /// 增加材料签收设置
        /// </summary>
        /// <returns></returns>
        public static int Dchziliaoset_add(string cskind, string csxingzhi, string ziliaoname, int num, string remark)
        {
            string[] paramt ={ "@cskind", "@csxingzhi", "@ziliaoname", "@num", "@remark" };
            string[] paramvalue ={ cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''"), ziliaoname.ToString().Replace("'", "''"), num.ToString(), remark.ToString().Replace("'", "''") };
            // Writes to the same tb_ziliaoset table as ziliaoset_add but omits issign and bsname,
            // so those columns take whatever the table definition supplies. These rows also appear
            // in the ziliaoset_ queries.
            string sql = "insert into tb_ziliaoset(cskind,csxingzhi,ziliaoname,num,remark) values('@cskind', '@csxingzhi', '@ziliaoname', @num, '@remark')";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 删除材料签收设置
        /// </summary>
        /// <returns>数据集</returns>
        public static int Dchziliaoset_delete(int id)
        {
            string[] paramt ={ "@id" };
            string[] paramvalue ={ id.ToString() };
            // Same statement and table as ziliaoset_delete, so a row removed here also disappears
            // from every ziliaoset_ query.
            string sql = "delete from tb_ziliaoset where id=@id";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteSuccess(sql);
        }
        /// <summary>
        /// 查询客户资料设置
        /// </summary>
        /// <returns>数据集</returns>
        public static DataSet Dchziliaoset_select()
        {
            string[] paramt ={  };
            string[] paramvalue ={  };
            // Same rows and order as ziliaoset_select, but with different Chinese headings for
            // cskind and csxingzhi. Code reading this DataSet must use these headings, not the
            // ones from ziliaoset_select.
            string sql = "select id as 编号,cskind as 材料签收类型,csxingzhi as 材料归类,ziliaoname as 材料名称,num as 份数,remark as 备注 from tb_ziliaoset order by id desc";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteDataSet(sql);
        }
        /// <summary>
        /// 按性质查询材料签收设置
        /// </summary>
        /// <returns>数据集</returns>
        public static DataSet Dchziliaoset_select_byxingzhi(string csxingzhi)
        {
            string[] paramt ={ "@csxingzhi" };
            string[] paramvalue ={ csxingzhi.ToString().Replace("'", "''") };
            // Six headed columns filtered by csxingzhi. Unlike ziliaoset_select_byxingzhi, it
            // leaves out issign and bsname.
            string sql = "select id as 编号,cskind as 材料签收类型,csxingzhi as 材料归类,ziliaoname as 材料名称,num as 份数,remark as 备注 from tb_ziliaoset where csxingzhi='@csxingzhi' order by id desc";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteDataSet(sql);
        }
        /// <summary>
        /// 按客户性质查询材料签收设置
        /// </summary>
        /// <returns>数据集</returns>
        public static DataSet Dchziliaoset_select_bycskindxingzhi(string cskind, string csxingzhi)
        {
            string[] paramt ={ "@cskind", "@csxingzhi" };
            string[] paramvalue ={ cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''") };
            // Matches both cskind and csxingzhi exactly and returns the six Dch headings, highest
            // id first.
            string sql = "select id as 编号,cskind as 材料签收类型,csxingzhi as 材料归类,ziliaoname as 材料名称,num as 份数,remark as 备注 from tb_ziliaoset where cskind='@cskind' and csxingzhi='@csxingzhi' order by id desc";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 按规定条件查询材料签收设置
        /// </summary>
        /// <returns>数据集</returns>
        public static SqlDataReader Dchziliaoset_select_bycskindxingzhi_dr(string cskind, string csxingzhi)
        {
            string[] paramt ={ "@cskind", "@csxingzhi" };
            string[] paramvalue ={ cskind.ToString().Replace("'", "''"), csxingzhi.ToString().Replace("'", "''") };
            // Identical SQL to ziliaoset_select_bycskindxingzhi_dr, so both readers yield the same
            // rows and raw column names.
            string sql = "select * from tb_ziliaoset where cskind='@cskind' and csxingzhi='@csxingzhi'";

            for (int i = 0; i < paramvalue.Length; i++)
            {
                sql = sql.Replace(paramt[i], paramvalue[i]);
            }
            DbObjectSql dbobject = new DbObjectSql();
            return dbobject.ExcuteReader(sql);
        }
    }
}
