/*
 * Reads and writes the user table and the customer tables through DbObjectSql. Each method builds
 * its SQL the same way: a names array and a values array matched by index, a template with those
 * names inside literals, a loop that swaps each name for its value with single quotes doubled, and
 * one call that runs the finished text. Selects return a SqlDataReader or a DataSet. Inserts,
 * updates and deletes return the int from ExcuteSuccess. No state is shared between calls, since
 * each call creates its own DbObjectSql.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

using DataAccess;
using CommFunctions;

namespace DataUsing
{
    /// <summary>
    /// 数据管理
    /// </summary>
    public partial class DbManageSql
    {
        #region 用户表增删改查

        /// <summary>
        /// 按用户名和密码查找
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader usersinfo_select_byuseridpwd(string userid, string pwd,string compayname)
        {

            // pem_names and pem_values are paired by index and the loop runs to pem_values.Length,
            // so the two arrays must keep the same order and length. A null argument throws
            // NullReferenceException at ToString before any SQL is built.
            string[] pem_names = { "@userid", "@pwd", "@compayname" };
            string[] pem_values = { userid.ToString(), pwd.ToString(), compayname.ToString() };
            // Each placeholder sits inside single quotes, so the substituted value reaches SQL
            // Server as a string literal. The company is compared against the Combyuser column.
            string sql = "select * from tb_userinfo where userid='@userid' and pwd='@pwd' and Combyuser = '@compayname'";
            // Replacement runs in array order, and each pass rescans the whole string, including
            // values put in by earlier passes, so inserted text that contains a later placeholder
            // name is replaced as well.
            for (int i = 0; i < pem_values.Length; i++)
            {
                // String.Replace swaps every occurrence of the name. The value first has each '
                // doubled, so O'Neil is written as 'O''Neil', which SQL Server reads back as the
                // single word O'Neil.
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            // The reader comes straight from ExcuteReader over the finished SQL text and is
            // returned to the caller unchanged.
            return dbobj.ExcuteReader(sql);
        }
        /// <summary>
        /// 按用户名和密码查找
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader usersinfo_select_byuseridpwd(string userid, string pwd)
        {

            // Same lookup as the three-argument overload, but without the company filter, so a
            // user id and password pair stored under several Combyuser values yields one row for
            // each.
            string[] pem_names = { "@userid", "@pwd" };
            string[] pem_values = { userid.ToString(), pwd.ToString() };
            string sql = "select * from tb_userinfo where userid='@userid' and pwd='@pwd'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 按用户名查到相关公司
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader usersinfo_selectcomname_byuserid(string userid)
        {

            string[] pem_names = { "@userid" };
            string[] pem_values = { userid.ToString() };
            // Returns every row for the user id. When one user id appears under several companies,
            // each company comes back as its own row, and that is how the related companies are
            // listed.
            string sql = "select * from tb_userinfo where userid='@userid' ";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 按用户名和公司查找
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader usersinfo_select_byuseridcom(string userid, string compay)
        {

            string[] pem_names = { "@userid", "@compay" };
            string[] pem_values = { userid.ToString(), compay.ToString() };
            // Matches on user id and the combyuser company column together, so at most the rows of
            // that user inside one company come back.
            string sql = "select * from tb_userinfo where userid='@userid' and combyuser='@compay'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 按用户名和email
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader usersinfo_select_byuseridemail(string userid, string email)
        {

            string[] pem_names = { "@userid", "@email" };
            string[] pem_values = { userid.ToString(), email.ToString() };
            // Both values are compared exactly as given, so an email differing only in spacing
            // does not match. Whether case matters depends on the column collation.
            string sql = "select * from tb_userinfo where userid='@userid' and email='@email'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }



        public static System.Data.SqlClient.SqlDataReader usersinfo_selectbumen_byxm(string xm)
        {
            string[] pem_names = { "@xm" };
            string[] pem_values = { xm.ToString() };
            // The left join keeps users whose powers value has no matching stepmenid in
            // tb_userpower; their tb_userpower columns come back as NULL. The filter is on the xm
            // column.
            string sql = "select * from tb_userinfo left join tb_userpower on tb_userinfo.powers=tb_userpower.stepmenid where xm='@xm'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 跟据模块查人
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader usersinfo_select_bypowermodule2(string modulename)
        {
            string[] pem_names = { "@modulename" };
            string[] pem_values = { modulename.ToString() };
            // The join links tb_userinfo.powers to tb_userpowermodule.stepmenid. DISTINCT over
            // tb_userinfo.* collapses the duplicate user rows that appear when several module rows
            // share that stepmenid and module name.
            string sql = "select distinct tb_userinfo.* from tb_userinfo,tb_userpowermodule where tb_userinfo.powers=tb_userpowermodule.stepmenid and modulename='@modulename'";

            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }



        public static System.Data.SqlClient.SqlDataReader usersinfo_menselect(string stepmenid, string comname)
        {
            string[] pem_names = { "@stepmenid", "@comname" };
            string[] pem_values = { stepmenid.ToString(), comname.ToString() };
            // LIKE with % on both sides is a substring test on powers. For example, stepmenid 3
            // matches powers values 3, 13 and 23. Only quotes are escaped, so a % or _ inside the
            // value acts as a wildcard.
            string sql = "select * from tb_userinfo where powers like '%@stepmenid%' and combyuser='@comname' ";
            // Appended before the replacement loop. It holds no placeholder, so the loop leaves it
            // as it is.
            sql += " order by xm";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        public static System.Data.SqlClient.SqlDataReader usersinfo_menselect_all(string stepmenid)
        {
            string[] pem_names = { "@stepmenid" };
            string[] pem_values = { stepmenid.ToString() };
            // Same substring match on powers as usersinfo_menselect, across all companies, sorted
            // by xm.
            string sql = "select * from tb_userinfo where powers like '%@stepmenid%' ";
            sql += " order by xm";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        #endregion
        

        /// <summary>
        /// 更换征信查询的状态
        /// </summary>
        public int CustomerInfo_updateIsNotzxchx(string customerid,string IsNotzxchx)
        {
            // Unlike the rest of the file this method is an instance method, so a caller needs a
            // DbManageSql object to use it.
            string[] pem_names = { "@customerid", "@IsNotzxchx" };
            string[] pem_values = { customerid.ToString(), IsNotzxchx.ToString() };
            // The new flag is written as a quoted string into IsNotzxchx for every row carrying
            // this customerid.
            string sql = "update tb_customerinfo set IsNotzxchx='@IsNotzxchx' where customerid='@customerid'";

            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(sql);
        }

        #region 客户基本信息
        /// <summary>
        /// 增加客户基本信息
        /// </summary>
        public static int CustomerInfo_add(string customerid, string customername, string kind, string sex,
            string cardname, string cardid, string linktel, string mobytel, string email, string address, string marrystate,
            string pname, string pcardid, string marryid, string mfzhjg, string mfzhdate, string homeid, string huzhuxm,
            string hfzhjg, string hfzhdate, string remark, string caozuoyuan, string lfdjid, double djmoney,
            string jdtime, string state, string shouxinren, string isshouxin, string zhidingren, string pmobilephone, string custgrade, string bstype, string jbren, string jbcompany, string jbdepartment, string birthday, string peiousex, string protecttype, double endDjmoney,
            string beglilv, string dkqixian, string danbaoKind, string caiwuzhk, string zixinzhk,string customerdiqu,string nation,string sourcecompany,string sourceperson,string isNongli,string cstype)
        {
            // Each name here must sit at the same index as its value in pem_values below. Adding
            // or moving a field means editing both arrays, the column list and the VALUES list
            // together.
            string[] pem_names = { "@customerid", "@customername", "@kind", "@sex",
                                    "@cardname", "@cardid", "@linktel", "@mobytel", "@email", "@address", "@marrystate",
                                    "@pname", "@pcardid", "@marryid", "@mfzhjg", "@mfzhdate", "@homeid", "@huzhuxm",
                                    "@hfzhjg", "@hfzhdate", "@remark", "@caozuoyuan", "@lfdjid", "@djmoney",
                                    "@jdtime", "@state", "@shouxinren", "@isshouxin", "@zhidingren", "@pmobilephone", "@custgrade", "@bstype", "@jbren", "@jbcompany", "@jbdepartment", "@birthday", "@peiousex", "@protecttype", "@endDjmoney",
                                    "@beglilv", "@dkqixian", "@danbaoKind", "@caiwuzhk", "@zixinzhk", "@customerdiqu", "@nation", "@sourcecompany", "@sourceperson", "@isNongli", "@cstype"
                             };
            // The two double arguments use InvariantCulture, so 12.5 is always written as 12.5.
            // Under a culture with a comma decimal separator the default would give 12,5, which
            // would split into two entries of the VALUES list.
            string[] pem_values = { customerid.ToString(), customername.ToString(), kind.ToString(), sex.ToString()
                                    ,cardname.ToString(), cardid.ToString(), linktel.ToString(), mobytel.ToString(),email.ToString(),address.ToString(),marrystate.ToString()
                                    ,pname.ToString(),pcardid.ToString(),marryid.ToString(),mfzhjg.ToString(),mfzhdate.ToString(),homeid.ToString(),huzhuxm.ToString()
                                    ,hfzhjg.ToString(),hfzhdate.ToString(),remark.ToString(), caozuoyuan.ToString(),lfdjid.ToString(),djmoney.ToString(CultureInfo.InvariantCulture)
                                    ,jdtime.ToString(),state.ToString(),shouxinren.ToString(),isshouxin.ToString(), zhidingren.ToString(), pmobilephone.ToString(), custgrade.ToString(), bstype.ToString(), jbren.ToString(), jbcompany.ToString(), jbdepartment.ToString(), birthday.ToString(), peiousex.ToString(), protecttype.ToString(),endDjmoney.ToString(CultureInfo.InvariantCulture) 
                                    ,beglilv.ToString(),dkqixian.ToString(),danbaoKind.ToString(),caiwuzhk.ToString(),zixinzhk.ToString(),customerdiqu.ToString(),nation.ToString(),sourcecompany.ToString(),sourceperson.ToString(),isNongli.ToString(),cstype.ToString()
                                };
            // INSERT matches columns to values by position, so the column list and the VALUES list
            // must stay in the same order. The parameter jdtime fills column jddate and isshouxin
            // fills isjudgeshouxin. @djmoney is an unquoted numeric literal, while @endDjmoney is
            // quoted and left to SQL Server to convert.
            string sql = "insert into tb_customerinfo(customerid,customername,kind,sex,cardname,cardid,linktel," +
                        "mobytel,email,address,marrystate,pname,pcardid,marryid,mfzhjg,mfzhdate,homeid,huzhuxm," +
                        "hfzhjg,hfzhdate,remark,caozuoyuan,lfdjid,djmoney,jddate,state,shouxinren,isjudgeshouxin,zhidingren,pmobilephone,custgrade,bstype,jbren,jbcompany,jbdepartment,birthday,peiousex,protecttype,endDjmoney," +
                         "beglilv,dkqixian,danbaoKind,caiwuzhk,zixinzhk,customerdiqu,nation,sourcecompany,sourceperson,isNongli,cstype) values('@customerid'," +
                        "'@customername','@kind','@sex','@cardname','@cardid','@linktel','@mobytel','@email'," +
                        "'@address','@marrystate','@pname','@pcardid','@marryid','@mfzhjg','@mfzhdate','@homeid','@huzhuxm'," +
                        "'@hfzhjg','@hfzhdate','@remark','@caozuoyuan','@lfdjid',@djmoney,'@jdtime','@state','@shouxinren','@isshouxin','@zhidingren','@pmobilephone','@custgrade','@bstype','@jbren','@jbcompany','@jbdepartment','@birthday','@peiousex','@protecttype','@endDjmoney'," +
                         "'@beglilv','@dkqixian','@danbaoKind','@caiwuzhk','@zixinzhk','@customerdiqu','@nation','@sourcecompany','@sourceperson','@isNongli','@cstype')";
            for (int i = 0; i < pem_values.Length; i++)
            {
                // Every placeholder appears once in the template, so each pass replaces exactly
                // one quoted slot.
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值，修改客户名称,客户性质,性别,证件名称,证件号码,身份证号,手机,住址,类型
        /// </summary>
        public static int CustomerInfo_update(string customerid, string customername, string kind, string sex,
            string cardname, string cardid, string linktel, string mobytel, string email, string address, string marrystate,
            string pname, string pcardid, string marryid, string mfzhjg, string mfzhdate, string homeid, string huzhuxm,
            string hfzhjg, string hfzhdate, string remark, string caozuoyuan, string lfdjid, double djmoney,
            string state, string shouxinren, string isshouxin, string zhidingren, string pmobilephone, string custgrade, string bstype, string jbren, string jbcompany, string jbdepartment, string birthday, string peiousex, string protecttype, double endDjmoney,
            string beglilv, string dkqixian, string danbaoKind, string caiwuzhk, string zixinzhk, string customerdiqu, string nation, string sourcecompany, string sourceperson,double shxmoney,string isNongli,string jddate,string cstype)
        {
            // Compared with CustomerInfo_add, this list drops jdtime and adds shxmoney and jddate.
            // customerid is used only in the WHERE clause, so the key itself is never changed.
            string[] pem_names = { "@customerid", "@customername", "@kind", "@sex",
                                    "@cardname", "@cardid", "@linktel", "@mobytel", "@email", "@address", "@marrystate",
                                    "@pname", "@pcardid", "@marryid", "@mfzhjg", "@mfzhdate", "@homeid", "@huzhuxm",
                                    "@hfzhjg", "@hfzhdate", "@remark", "@caozuoyuan", "@lfdjid", "@djmoney", 
                                    "@state", "@shouxinren", "@isshouxin", "@zhidingren", "@pmobilephone", "@custgrade", "@bstype", "@jbren", "@jbcompany", "@jbdepartment", "@birthday", "@peiousex", "@protecttype", "@endDjmoney",
                                    "@beglilv", "@dkqixian", "@danbaoKind", "@caiwuzhk", "@zixinzhk", "@customerdiqu", "@nation", "@sourcecompany", "@sourceperson", "@shxmoney", "@isNongli", "@jddate", "@cstype"
                                 };
            // shxmoney is a double like djmoney and endDjmoney, so it is also formatted with
            // InvariantCulture.
            string[] pem_values = { customerid.ToString(), customername.ToString(), kind.ToString(), sex.ToString()
                                    ,cardname.ToString(), cardid.ToString(), linktel.ToString(), mobytel.ToString(),email.ToString(),address.ToString(),marrystate.ToString()
                                    ,pname.ToString(),pcardid.ToString(),marryid.ToString(),mfzhjg.ToString(),mfzhdate.ToString(),homeid.ToString(),huzhuxm.ToString()
                                    ,hfzhjg.ToString(),hfzhdate.ToString(),remark.ToString(), caozuoyuan.ToString(),lfdjid.ToString(),djmoney.ToString(CultureInfo.InvariantCulture)
                                    ,state.ToString(),shouxinren.ToString(),isshouxin.ToString(), zhidingren.ToString(), pmobilephone.ToString(), custgrade.ToString(), bstype.ToString(), jbren.ToString(), jbcompany.ToString(), jbdepartment.ToString(), birthday.ToString(), peiousex.ToString(), protecttype.ToString(),endDjmoney.ToString(CultureInfo.InvariantCulture) 
                                    ,beglilv.ToString(),dkqixian.ToString(),danbaoKind.ToString(),caiwuzhk.ToString(),zixinzhk.ToString(),customerdiqu.ToString(),nation.ToString(),sourcecompany.ToString(),sourceperson.ToString(),shxmoney.ToString(CultureInfo.InvariantCulture),isNongli.ToString(),jddate.ToString(),cstype.ToString()
                                };
            // djmoney is written unquoted, while endDjmoney and shxmoney are written quoted and
            // converted by the server. The statement overwrites every listed column, so callers
            // must pass the current value of any field they do not mean to change.
            string sql = "update tb_customerinfo set customername='@customername',kind='@kind',sex='@sex',"
                + "cardname='@cardname',cardid='@cardid',linktel='@linktel',mobytel='@mobytel'"
                + ",email='@email',address='@address',marrystate='@marrystate',pname='@pname',"
                + "pcardid='@pcardid',marryid='@marryid',mfzhjg='@mfzhjg',mfzhdate='@mfzhdate',homeid='@homeid',"
                + "huzhuxm='@huzhuxm',hfzhjg='@hfzhjg',hfzhdate='@hfzhdate',remark='@remark',"
                + "caozuoyuan='@caozuoyuan',lfdjid='@lfdjid',djmoney=@djmoney,"
                + "state='@state',shouxinren='@shouxinren',isjudgeshouxin = '@isshouxin',zhidingren = '@zhidingren',pmobilephone = '@pmobilephone',custgrade = '@custgrade',bstype = '@bstype',"
                + "jbren = '@jbren',jbcompany = '@jbcompany',jbdepartment = '@jbdepartment',birthday = '@birthday',peiousex = '@peiousex',protecttype = '@protecttype',"
                + "endDjmoney='@endDjmoney',beglilv='@beglilv',dkqixian='@dkqixian',danbaoKind='@danbaoKind',"
                + "caiwuzhk='@caiwuzhk',zixinzhk='@zixinzhk',customerdiqu='@customerdiqu',nation = '@nation',sourcecompany= '@sourcecompany'"
                + ",sourceperson = '@sourceperson',shxmoney = '@shxmoney',isNongli='@isNongli',jddate = '@jddate',cstype = '@cstype' where customerid='@customerid'";

            // Each pass finds its own name only. Names such as @cardid and @pcardid never clash,
            // because @pcardid does not contain the text @cardid.
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值,删除客户信息
        /// </summary>
        public static int CustomerInfo_delete(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // Deletes every tb_customerinfo row with this customerid and checks nothing else. The
            // CheckIsCustomerIdIsHave... queries at the end of the file look up related business
            // and guarantee rows separately.
            string sql = "delete from tb_customerinfo where customerid='@customerid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值,查出指定单位
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader CustomerInfo_select_byCustomerId(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // Reads the raw table row, while view_customer_select_byCustomerId below reads the
            // same customer through the view.
            string sql = "select * from tb_customerinfo where customerid='@customerid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值,查出指定单位
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader view_customer_select_byCustomerId(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // The view exposes its key under the column name 客户编号, so the filter uses that name
            // instead of customerid.
            string sql = "select * from view_customer where 客户编号='@customerid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }


        /// <summary>
        /// 查询客户的所有信息
        /// </summary>
        public static System.Data.DataSet CustomerInfo_select()
        {
            // Both arrays are empty, so the loop body never runs and the fixed SQL is sent as
            // written.
            string[] pem_names = { };
            string[] pem_values = { };
            // The aliases give the DataSet its display column headers. ORDER BY id DESC puts the
            // highest id first.
            string sql = "select customerid as 客户编号,customername as 客户名称,kind as 客户类型,xingzhi as 客户性质,lfdjid as 最近来访登记编号,djmoney as '最近来访登记资金【万元】',sex as 性别,cardname as 证件名称,cardid as 证件号码,linktel as 电话,mobytel as 手机,email,address as 住址,marrystate as 婚姻状况," +
                         "pname as 配偶姓名,pcardid as 身份证号,marryid as 结婚证号,homeid as 户口本号,huzhuxm as 户主姓名,remark as 备注,caozuoyuan as 操作员 from tb_customerinfo order by id desc";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i]);
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值,查出指定单位
        /// </summary>
        public static System.Data.DataSet CustomerInfo_select_bykind(string kind)
        {
            string[] pem_names = { "@kind" };
            string[] pem_values = { kind.ToString() };
            // Same column list and ordering as CustomerInfo_select, limited to rows whose kind
            // equals the given value.
            string sql = "select customerid as 客户编号,customername as 客户名称,kind as 客户类型,xingzhi as 客户性质,lfdjid as 最近来访登记编号,djmoney as '最近来访登记资金【万元】',sex as 性别,cardname as 证件名称,cardid as 证件号码,linktel as 电话,mobytel as 手机,email,address as 住址,marrystate as 婚姻状况," +
                         "pname as 配偶姓名,pcardid as 身份证号,marryid as 结婚证号,homeid as 户口本号,huzhuxm as 户主姓名,remark as 备注,caozuoyuan as 操作员 from tb_customerinfo where kind='@kind' order by id desc";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值,查出指定单位
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader CustomerInfo_select_byName(string csname)
        {
            string[] pem_names = { "@csname" };
            string[] pem_values = { csname.ToString() };
            // An exact match on the view's 客户名称 column. Every row with that name is returned, so a
            // caller may get more than one customer.
            string sql = "select * from view_customer where 客户名称='@csname'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 按表中相同的类型与表值,查出指定单位
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader CustomerInfo_select_byCardId(string cardid)
        {
            string[] pem_names = { "@cardid" };
            string[] pem_values = { cardid.ToString() };
            // An exact match on cardid in tb_customerinfo, returning every row that carries that
            // card number.
            string sql = "select * from tb_customerinfo where cardid='@cardid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 按照执照编号查询
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader CustomerComInfo_select_byZhizhaoid(string zhizhaoid)
        {
            string[] pem_names = { "@zhizhaoid" };
            string[] pem_values = { zhizhaoid.ToString() };
            // Queries tb_customerinfocom, a different table from tb_customerinfo, keyed here by
            // zhizhaoid.
            string sql = "select * from tb_customerinfocom where zhizhaoid='@zhizhaoid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        /// <summary>
        /// 确定时候更新客户限额
        /// </summary>
        public static int CustomerInfo_updatedjmoney(string customerid, double djmoney,string shxren,string shxdate)
        {
            string[] pem_names = { "@customerid", "@djmoney", "@shxren", "@shxdate" };
            string[] pem_values = { customerid.ToString(), djmoney.ToString(CultureInfo.InvariantCulture), shxren.ToString(), shxdate.ToString() };
            // The djmoney parameter is written to column shxmoney, not djmoney, as an unquoted
            // number. shxren and shxdate go in as quoted strings, and the server converts the date
            // text.
            string sql = "update tb_customerinfo set shxmoney=@djmoney,shxren = '@shxren',shxdate = '@shxdate' where customerid='@customerid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 更新压缩最高授信融资额度
        /// </summary>
        public static int CustomerInfo_updateshouxinmoney(string customerid, double shouxinmoney)
        {
            string[] pem_names = { "@customerid", "@shouxinmoney" };
            string[] pem_values = { customerid.ToString(), shouxinmoney.ToString(CultureInfo.InvariantCulture) };
            // shouxinmoney is written into the endDjmoney column as an unquoted InvariantCulture
            // number, for example 300 or 12.5.
            string sql = "update tb_customerinfo set endDjmoney=@shouxinmoney where customerid='@customerid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteSuccess(sql);
        }

        /// <summary>
        /// 客户的累积投资额
        /// </summary>
        public static System.Data.DataSet GetCustomerLJTGMoney(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // SUM returns one row even when nothing matches, and in that case leijisum is NULL, so
            // callers see DBNull. Rows whose lendstate is NULL fail the != test and are left out.
            string sql = "select sum(lendsum) as leijisum from tb_lenddengji where csjiechuid = '@customerid' and state = '审核通过' and lendstate != '已结'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 客户的历史投资额
        /// </summary>
        public static System.Data.DataSet GetCustomerDQTGMoney(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // Unlike GetCustomerLJTGMoney, this has no approval-state filter. Any settled row for
            // the customer counts, whatever its state.
            string sql = "select sum(lendsum) as leijisum from tb_lenddengji where csjiechuid = '@customerid' and lendstate = '已结'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 客户正在放贷的
        /// </summary>
        public static System.Data.DataSet GetCustomerDQFDMoney(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // Sums the csjiechuid side of tb_borrowkaihu for approved rows not yet settled. A NULL
            // borrowstate is excluded by !=, and no match gives a DBNull sum.
            string sql = "select sum(borrowsum) as borrowhavesum from tb_borrowkaihu where csjiechuid = '@customerid' and state = '审核通过' and borrowstate !='已结'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 客户正在贷款的
        /// </summary>
        public static System.Data.DataSet GetCustomerDQDKMoney(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // Uses the csjieruid side and counts only borrowstate equal to 登记. Approved rows in
            // any other unsettled state are not included.
            string sql = "select sum(borrowsum) as borrowhavesum from tb_borrowkaihu where csjieruid = '@customerid' and state = '审核通过' and borrowstate = '登记'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 客户已经结贷的
        /// </summary>
        public static System.Data.DataSet GetCustomerYJDKMoney(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // The csjieruid side again, counting settled rows regardless of approval state. No
            // match yields a DBNull sum.
            string sql = "select sum(borrowsum) as borrowhavesum from tb_borrowkaihu where csjieruid = '@customerid' and borrowstate = '已结'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteDataSet(sql);
        }

        /// <summary>
        /// 验证是否客户有业务信息
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader CheckIsCustomerIdIsHaveBusiness(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // @customerid appears twice, and Replace fills both. A row matches when the customer
            // is on either the lending or the borrowing side of view_bussiness2.
            string sql = "select * from view_bussiness2 where 出借客户编号='@customerid' or 借款客户编号='@customerid'";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }


        /// <summary>
        /// 验证是否客户是不是担保人
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader CheckIsCustomerIdIsHavedanbao(string customerid)
        {
            string[] pem_names = { "@customerid" };
            string[] pem_values = { customerid.ToString() };
            // Any row returned means the customer is recorded as a guarantor in tb_danbaoinfo. The
            // caller decides by whether the reader has rows.
            string sql = "select * from tb_danbaoinfo where danbaocustomerid='@customerid' ";
            for (int i = 0; i < pem_values.Length; i++)
            {
                sql = sql.Replace(pem_names[i], pem_values[i].Replace("'", "''"));
            }
            DbObjectSql dbobj = new DbObjectSql();
            return dbobj.ExcuteReader(sql);
        }

        #endregion
    }
}
