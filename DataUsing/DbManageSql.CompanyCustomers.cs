/*
 * Builds SQL text for customer records and runs it. The tables involved are tb_customerinfo,
 * tb_customerinfocom, tb_cscomgudong and tb_customerunion, plus the view view_bussinessrecord.
 * Every method has the same shape: it pairs an array of placeholder names with an array of
 * argument values, substitutes each value into a command template by plain text replacement with
 * single quotes doubled, and hands the finished text to a new DataAccess.DbObjectSql. Queries come
 * back as a SqlDataReader from ExcuteReader or a DataSet from ExcuteDataSet, while inserts,
 * updates and deletes return the int from ExcuteSuccess. No fields are declared here, so the
 * methods share no state and need no call order.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// Looks up customer names in tb_customerinfo whose mobytel equals phoneid exactly. The
        /// template filters on mobytel alone, so the reader lists every customer holding that
        /// mobile number whatever comcustomerid is passed.
        /// </summary>
        public static SqlDataReader CustomerInfophone_select_byIdandphoneid(string comcustomerid, string phoneid)
        {
             // argName and argVal are matched by index. The loop runs over argVal.Length, so the
             // two arrays must keep the same length and order, and argName must never be shorter
             // or indexing throws.
             string[] argName ={ "@comcustomerid", "@phoneid" };
            // Calling ToString on a null string throws NullReferenceException right here, so both
            // arguments must be non-null before any SQL is built.
            string[] argVal ={ comcustomerid.ToString(), phoneid.ToString()};
            string cmdText = "select customername from tb_customerinfo where mobytel = '@phoneid'";
            // Each pass replaces every occurrence of one placeholder with its value after doubling
            // single quotes, so the value stays inside its '...' literal: phoneid O'Neil becomes
            // 'O''Neil' and SQL Server reads it back as O'Neil. String.Replace is ordinal and
            // case-sensitive, so a token in the template must match the argName spelling exactly
            // or it is left as literal text.
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            // A new DbObjectSql is made per call. The returned SqlDataReader is live, so the
            // caller owns it and should close it once the names are read.
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }
        public static SqlDataReader CustomerInfophone_select_byIdandphoneid_update(string comcustomerid, string phoneid, string oldphonenum)
        {
             string[] argName ={ "@comcustomerid", "@phoneid", "@oldphonenum" };
            string[] argVal ={ comcustomerid.ToString(), phoneid.ToString(), oldphonenum};
            string cmdText = "select customername from tb_customerinfo where mobytel = '@phoneid' and customerid != '@comcustomerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }
        /// <summary>
        /// Counterpart of the first lookup that matches linktel instead of mobytel, returning the
        /// name of every tb_customerinfo row whose linktel equals phoneid.
        /// </summary>
        public static SqlDataReader CustomerInfotelophone_select(string comcustomerid, string phoneid)
        {
             string[] argName ={ "@comcustomerid", "@phoneid" };
            string[] argVal ={ comcustomerid.ToString(), phoneid.ToString()};
            string cmdText = "select customername from tb_customerinfo where linktel = '@phoneid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }
        /// <summary>
        /// linktel counterpart of the edit check: it matches linktel to phoneid while excluding the
        /// row whose customerid equals comcustomerid, so an empty reader means no other customer
        /// shares that number.
        /// </summary>
        public static SqlDataReader CustomerInfotelephone_select2(string comcustomerid, string phoneid, string oldphonenum)
        {
             string[] argName ={ "@comcustomerid", "@phoneid", "@oldphonenum" };
            string[] argVal ={ comcustomerid.ToString(), phoneid.ToString(), oldphonenum};
            string cmdText = "select customername from tb_customerinfo where linktel = '@phoneid' and customerid != '@comcustomerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }
        
        /// <summary>
        /// Returns a DataSet of whole view_bussinessrecord rows in which the customer appears in
        /// any of the three id columns 出借客户编号, 借款客户编号 or 担保客户编号.
        /// </summary>
        public static System.Data.DataSet CustomerInfo_select2(string customerid)
        {
             string[] argName ={ "@customerid"};
            string[] argVal ={ customerid.ToString()};
            // The single @customerid token appears three times. Replace substitutes every
            // occurrence in one pass, so one argument fills all three comparisons.
            string cmdText = "select * from view_bussinessrecord where (出借客户编号= '@customerid' Or 借款客户编号= '@customerid' OR 担保客户编号= '@customerid') ";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteDataSet(cmdText);
        }
        /// <summary>
        /// Narrower form of CustomerInfo_select2. It matches only 出借客户编号 and 借款客户编号, leaving out
        /// 担保客户编号, and returns six columns, aliasing 借款总额 and 借款日期 so that the DataSet columns read
        /// 业务金额 and 开始日期.
        /// </summary>
        public static System.Data.DataSet CustomerInfo_select3(string customerid)
        {
            string[] argName ={ "@customerid" };
            string[] argVal ={ customerid.ToString() };
            string cmdText = "select 类别,出借客户,借款客户,借款总额 as 业务金额,借款日期 as 开始日期,截止日期 as 截止日期 from view_bussinessrecord where (出借客户编号= '@customerid' Or 借款客户编号= '@customerid') ";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteDataSet(cmdText);
        }
        /// <summary>
        /// Writes sjckdate on the tb_customerinfo row keyed by customerid. The date arrives as a
        /// string and is sent inside quotes exactly as given, so the caller controls its format.
        /// comcustomerinfo_updatesjckdate does the same on tb_customerinfocom.
        /// </summary>
        public static int customerinfo_updatesjckdate(string customerid, string sjckdate)
        {
             string[] argName ={ "@customerid", "@sjckdate" };
            string[] argVal ={ customerid.ToString(), sjckdate.ToString()};
            string cmdText = "update tb_customerinfo set sjckdate='@sjckdate' where customerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// Sets custgrade on tb_customerinfo. comCustomerInfo_updatecustgrade does the same on
        /// tb_customerinfocom, so the caller picks the method whose table holds the customer.
        /// </summary>
        public static int CustomerInfo_updatecustgrade(string customerid, string custgrade)
        {
            string[] argName ={ "@customerid", "@custgrade" };
            string[] argVal ={ customerid.ToString(), custgrade.ToString() };
            string cmdText = "update tb_customerinfo set custgrade='@custgrade' where customerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// Unlike its neighbours this is an instance member, so callers need a DbManageSql object.
        /// It sets IsNotzxchx on the tb_customerinfocom row whose comcustomerid equals customerid,
        /// and matches nothing in tb_customerinfo.
        /// </summary>
        public int comCustomerInfo_updateIsNotzxchx(string customerid, string IsNotzxchx)
        {
            string[] argName ={ "@customerid", "@IsNotzxchx"};
            string[] argVal ={ customerid.ToString(), IsNotzxchx.ToString()};
            string cmdText = "update tb_customerinfocom set IsNotzxchx='@IsNotzxchx' where comcustomerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }
        /// <summary>
        /// “添加 CustomerInfoCom 中的一条记录”<br />
        /// 参数：comcustomerid,kind,comname,comdaima,renhdaima,zhucezb,shishouzb,zhuceid,zhizhaoid,startdate,enddate,basickhh,khhid,dkcardid,comtel,comchzh,shuikind,shuihao,comtype,yyfanwei,workplace,frenxm,sex,duty,cardid,mobytel,linktel,linkaddress,caozuoyuan,remark,zhchscanepath,gdjyscanepath,dshjyscanepath,lfdjid,xingzhi,jddate,state,djmoney,zhidingren,custgrade,bstype,jbren,jbdepartment,jbcompany,protecttype<br />
        /// </summary>
        /// <param name="comcustomerid">用户编号</param>
        /// <returns>受影响的行数,大于0成功，等于-1失败信息</returns>
        public static int CustomerInfoCom_add(string comcustomerid, string kind, string comname, string comdaima, string renhdaima, double zhucezb, double shishouzb, string zhuceid, string zhizhaoid, string startdate, string enddate, string basickhh, string khhid, string dkcardid, string comtel, string comchzh, string shuikind, string shuihao, string comtype, string yyfanwei, string workplace, string frenxm, string sex, string duty, string cardid, string mobytel, string linktel, string linkaddress, string caozuoyuan, string remark, string zhchscanepath, string gdjyscanepath, string dshjyscanepath, string lfdjid, string xingzhi, string jddate, string state, double djmoney, string zhidingren, string custgrade, string bstype, string jbren, string jbdepartment, string jbcompany, string protecttype,double endDjmoney,string beglilv,string dkqixian,string danbaoKind,string caiwuzhk,string zixinzhk,string customerdiqu,string sourcecompany,string sourceperson,string cstype,string subcstype,string comguimo)
        {
            // When a field is added, its name and value must go at the same index in both arrays,
            // and its token must be placed in the template. Each token is replaced wherever it
            // appears, so the array order does not have to follow the column order.
            string[] argName ={ "@comcustomerid", "@kind", "@comname", "@comdaima", "@renhdaima", "@zhucezb", "@shishouzb", "@zhuceid", "@zhizhaoid", "@startdate", "@enddate", "@basickhh", "@khhid", "@dkcardid", "@comtel", "@comchzh", "@shuikind", "@shuihao", "@comtype", "@yyfanwei", "@workplace", "@frenxm", "@sex", "@duty", "@cardid", "@mobytel", "@linktel", "@linkaddress", "@caozuoyuan", "@remark","@zhchscanepath","@gdjyscanepath","@dshjyscanepath","@lfdjid","@xingzhi","@jddate","@state","@djmoney","@zhidingren","@custgrade","@bstype","@jbren","@jbdepartment","@jbcompany","@protecttype" ,"@endDjmoney","@beglilv","@dkqixian","@danbaoKind","@caiwuzhk","@zixinzhk","@customerdiqu","@sourcecompany","@sourceperson","@cstype","@subcstype","@comguimo"};
            // Each double passes through ToString(CultureInfo.InvariantCulture) so its decimal
            // separator is always a dot. For example, 1234.5 stays 1234.5 even on a machine whose
            // culture writes 1234,5, and an unquoted comma in a VALUES list would be read as two
            // values.
            string[] argVal ={ comcustomerid.ToString(), kind.ToString(), comname.ToString(), comdaima.ToString(), renhdaima.ToString(), zhucezb.ToString(CultureInfo.InvariantCulture), shishouzb.ToString(CultureInfo.InvariantCulture), zhuceid.ToString(), zhizhaoid.ToString(), startdate.ToString(), enddate.ToString(), basickhh.ToString(), khhid.ToString(), dkcardid.ToString(), comtel.ToString(), comchzh.ToString(), shuikind.ToString(), shuihao.ToString(), comtype.ToString(), yyfanwei.ToString(), workplace.ToString(), frenxm.ToString(), sex.ToString(), duty.ToString(), cardid.ToString(), mobytel.ToString(), linktel.ToString(), linkaddress.ToString(), caozuoyuan.ToString(), remark.ToString(),zhchscanepath.ToString(),gdjyscanepath.ToString(),dshjyscanepath.ToString(),lfdjid.ToString(),xingzhi.ToString(),jddate.ToString(),state.ToString(),djmoney.ToString(CultureInfo.InvariantCulture),zhidingren.ToString(),custgrade.ToString(),bstype.ToString(),jbren.ToString(),jbdepartment.ToString(),jbcompany.ToString(),protecttype.ToString(),endDjmoney.ToString(CultureInfo.InvariantCulture),beglilv.ToString(),dkqixian.ToString(),danbaoKind.ToString(),caiwuzhk.ToString(),zixinzhk.ToString(),customerdiqu.ToString(),sourcecompany.ToString(),sourceperson.ToString(),cstype.ToString(),subcstype.ToString(),comguimo.ToString()};
            // zhucezb, shishouzb and djmoney go in unquoted as numeric literals, while endDjmoney
            // and the text fields sit inside quotes. The column list and the VALUES list must keep
            // the same order position by position.
            string cmdText = "insert into tb_customerinfocom(comcustomerid,kind,comname,comdaima,renhdaima,zhucezb,shishouzb,zhuceid,zhizhaoid,startdate,enddate,basickhh,khhid,dkcardid,comtel,comchzh,shuikind,shuihao,comtype,yyfanwei,workplace,frenxm,sex,duty,cardid,mobytel,linktel,linkaddress,caozuoyuan,remark,zhchscanepath,gdjyscanepath,dshjyscanepath,lfdjid,xingzhi,jddate,state,djmoney,zhidingren,custgrade,bstype,jbren,jbdepartment,jbcompany,protecttype,endDjmoney,beglilv,dkqixian,danbaoKind,caiwuzhk,zixinzhk,customerdiqu,sourcecompany,sourceperson,cstype,subcstype,comguimo) values('@comcustomerid','@kind','@comname','@comdaima','@renhdaima',@zhucezb,@shishouzb,'@zhuceid','@zhizhaoid','@startdate','@enddate','@basickhh','@khhid','@dkcardid','@comtel','@comchzh','@shuikind','@shuihao','@comtype','@yyfanwei','@workplace','@frenxm','@sex','@duty','@cardid','@mobytel','@linktel','@linkaddress','@caozuoyuan','@remark','@zhchscanepath','@gdjyscanepath','@dshjyscanepath','@lfdjid','@xingzhi','@jddate','@state',@djmoney,'@zhidingren','@custgrade','@bstype','@jbren','@jbdepartment','@jbcompany','@protecttype','@endDjmoney','@beglilv','@dkqixian','@danbaoKind','@caiwuzhk','@zixinzhk','@customerdiqu','@sourcecompany','@sourceperson','@cstype','@subcstype','@comguimo')";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// “根据 用户编号,更新记录 CustomerInfoCom 中的一条记录”<br />
        /// 参数：comcustomerid,kind,comname,comdaima,renhdaima,zhucezb,shishouzb,zhuceid,zhizhaoid,startdate,enddate,basickhh,khhid,dkcardid,comtel,comchzh,shuikind,shuihao,comtype,yyfanwei,workplace,frenxm,sex,duty,cardid,mobytel,linktel,linkaddress,caozuoyuan,remark,lfdjid,xingzhi,jddate,state,djmoney,zhidingren,custgrade,bstype,jbren,jbdepartment,jbcompany,protecttype<br />
        /// </summary>
        /// <param name="comcustomerid">用户编号</param>
        /// <returns>受影响的行数,大于0成功，等于-1失败信息</returns>
        public static int CustomerInfoCom_update(string comcustomerid, string kind, string comname, string comdaima, string renhdaima, double zhucezb, double shishouzb, string zhuceid, string zhizhaoid, string startdate, string enddate, string basickhh, string khhid, string dkcardid, string comtel, string comchzh, string shuikind, string shuihao, string comtype, string yyfanwei, string workplace, string frenxm, string sex, string duty, string cardid, string mobytel, string linktel, string linkaddress, string caozuoyuan, string remark, string zhchscanepath,string gdjyscanepath,string dshjyscanepath,string lfdjid, string xingzhi, string jddate, string state, double djmoney, string zhidingren, string custgrade, string bstype, string jbren, string jbdepartment, string jbcompany, string protecttype,double endDjmoney,string beglilv,string dkqixian,string danbaoKind,string caiwuzhk,string zixinzhk,string customerdiqu,string sourcecompany,string sourceperson,double shxmoney,string cstype,string subcstype,string comguimo)
        {
            // Takes the same fields as CustomerInfoCom_add plus shxmoney, which the insert does
            // not write. Every listed column is overwritten, so callers must pass the current
            // values of fields they do not mean to change.
            string[] argName ={ "@comcustomerid", "@kind", "@comname", "@comdaima", "@renhdaima", "@zhucezb", "@shishouzb", "@zhuceid", "@zhizhaoid", "@startdate", "@enddate", "@basickhh", "@khhid", "@dkcardid", "@comtel", "@comchzh", "@shuikind", "@shuihao", "@comtype", "@yyfanwei", "@workplace", "@frenxm", "@sex", "@duty", "@cardid", "@mobytel", "@linktel", "@linkaddress", "@caozuoyuan", "@remark","@zhchscanepath","@gdjyscanepath","@dshjyscanepath","@lfdjid","@xingzhi","@jddate","@state","@djmoney","@zhidingren","@custgrade","@bstype","@jbren","@jbdepartment","@jbcompany","@protecttype","@endDjmoney","@beglilv","@dkqixian","@danbaoKind","@caiwuzhk","@zixinzhk","@customerdiqu","@sourcecompany","@sourceperson","@shxmoney","@cstype","@subcstype","@comguimo" };
            string[] argVal ={ comcustomerid.ToString(), kind.ToString(), comname.ToString(), comdaima.ToString(), renhdaima.ToString(), zhucezb.ToString(CultureInfo.InvariantCulture), shishouzb.ToString(CultureInfo.InvariantCulture), zhuceid.ToString(), zhizhaoid.ToString(), startdate.ToString(), enddate.ToString(), basickhh.ToString(), khhid.ToString(), dkcardid.ToString(), comtel.ToString(), comchzh.ToString(), shuikind.ToString(), shuihao.ToString(), comtype.ToString(), yyfanwei.ToString(), workplace.ToString(), frenxm.ToString(), sex.ToString(), duty.ToString(), cardid.ToString(), mobytel.ToString(), linktel.ToString(), linkaddress.ToString(), caozuoyuan.ToString(), remark.ToString(),zhchscanepath.ToString(),gdjyscanepath.ToString(),dshjyscanepath.ToString(),lfdjid.ToString(),xingzhi.ToString(),jddate.ToString(),state.ToString(),djmoney.ToString(CultureInfo.InvariantCulture),zhidingren.ToString(),custgrade.ToString(),bstype.ToString(),jbren.ToString(),jbdepartment.ToString(),jbcompany.ToString(),protecttype.ToString(),endDjmoney.ToString(CultureInfo.InvariantCulture),beglilv.ToString(),dkqixian.ToString(),danbaoKind.ToString(),caiwuzhk.ToString(),zixinzhk.ToString(),customerdiqu.ToString(),sourcecompany.ToString(),sourceperson.ToString(),shxmoney.ToString(CultureInfo.InvariantCulture),cstype.ToString(),subcstype.ToString(),comguimo.ToString()};
            // comcustomerid appears only in the WHERE clause, so the key itself cannot be changed
            // here, and if no row has that id nothing is updated.
            string cmdText = "update tb_customerinfocom set kind='@kind',comname='@comname',comdaima='@comdaima',renhdaima='@renhdaima',zhucezb=@zhucezb,shishouzb=@shishouzb,zhuceid='@zhuceid',zhizhaoid='@zhizhaoid',startdate='@startdate',enddate='@enddate',basickhh='@basickhh',khhid='@khhid',dkcardid='@dkcardid',comtel='@comtel',comchzh='@comchzh',shuikind='@shuikind',shuihao='@shuihao',comtype='@comtype',yyfanwei='@yyfanwei',workplace='@workplace',frenxm='@frenxm',sex='@sex',duty='@duty',cardid='@cardid',mobytel='@mobytel',linktel='@linktel',linkaddress='@linkaddress',caozuoyuan='@caozuoyuan',remark='@remark',zhchscanepath='@zhchscanepath',gdjyscanepath='@gdjyscanepath',dshjyscanepath='@dshjyscanepath',lfdjid='@lfdjid',xingzhi='@xingzhi',jddate = '@jddate',state = '@state',djmoney = @djmoney,zhidingren = '@zhidingren',custgrade = '@custgrade',bstype = '@bstype',jbren = '@jbren',jbdepartment = '@jbdepartment',jbcompany = '@jbcompany',protecttype = '@protecttype',endDjmoney='@endDjmoney',beglilv='@beglilv',dkqixian='@dkqixian',danbaoKind='@danbaoKind',caiwuzhk='@caiwuzhk',zixinzhk='@zixinzhk',customerdiqu='@customerdiqu',sourcecompany = '@sourcecompany',sourceperson = '@sourceperson',shxmoney = '@shxmoney',cstype = '@cstype',subcstype = '@subcstype',comguimo = '@comguimo' where comcustomerid='@comcustomerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }
        /// <summary>
        /// “根据 客户编号,删除一条记录 CustomerInfoCom 中的一条记录”<br />
        /// delete from tb_customerinfocom where comcustomerid='@comcustomerid'<br />
        /// 参数：comcustomerid<br />
        /// </summary>
        /// <param name="comcustomerid">客户编号</param>
        /// <returns>受影响的行数,大于0成功，等于-1失败信息</returns>
        public static int CustomerInfoCom_delete(string comcustomerid)
        {
            string[] argName ={ "@comcustomerid" };
            string[] argVal ={ comcustomerid.ToString() };
            // Removes every tb_customerinfocom row with this comcustomerid. Shareholder rows in
            // tb_cscomgudong for the same customer are left in place unless cscomgudong_delete is
            // also called.
            string cmdText = "delete from tb_customerinfocom where comcustomerid='@comcustomerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// “根据 客户编号,查询相应的用户信息 CustomerInfoCom 中的一条记录”<br />
        /// select * from tb_customerinfocom where comcustomerid='@comcustomerid'<br />
        /// 参数：comcustomerid<br />
        /// </summary>
        /// <param name="comcustomerid">客户编号</param>
        /// <returns>返回SqlDataReader对象</returns>
        public static SqlDataReader CustomerInfoCom_select_byCustomerId(string comcustomerid)
        {
            string[] argName ={ "@comcustomerid" };
            string[] argVal ={ comcustomerid.ToString() };
            // select * returns every column of the matching rows, so code that reads the reader by
            // column position depends on the table's column order.
            string cmdText = "select * from tb_customerinfocom where comcustomerid='@comcustomerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }

        /// <summary>
        /// “添加 CsComGuDong 中的一条记录”<br />
        /// 参数：customerid,gudongname,zhjname,zhjid,address,chuzicash,gufen,chuziway,remark
        /// </summary>
        /// <param name="customerid">用户编号</param>
        /// <returns>受影响的行数,大于0成功，等于-1失败信息</returns>
        public static int cscomgudong_add(string customerid, string gudongname, string zhjname, string zhjid, string address, double chuzicash,double gufen,string chuziway,string remark)
        {
            // Adds one tb_cscomgudong row linked to the company through customerid. chuzicash and
            // gufen are unquoted numbers in the invariant format, so a share of 0.25 is sent as
            // 0.25.
            string[] argName ={ "@customerid", "@gudongname", "@zhjname", "@zhjid", "@address", "@chuzicash","@gufen","@chuziway","@remark" };
            string[] argVal ={ customerid.ToString(), gudongname.ToString(), zhjname.ToString(), zhjid.ToString(), address.ToString(), chuzicash.ToString(CultureInfo.InvariantCulture),gufen.ToString(CultureInfo.InvariantCulture),chuziway.ToString(),remark.ToString() };
            string cmdText = "insert into tb_cscomgudong(customerid,gudongname,zhjname,zhjid,address,chuzicash,gufen,chuziway,remark) values('@customerid','@gudongname','@zhjname','@zhjid','@address',@chuzicash,@gufen,'@chuziway','@remark')";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// “根据 客户编号,删除一条记录 CsComGuDong 中的一条记录”<br />
        /// delete from tb_cscomgudong where customerid='@customerid'<br />
        /// 参数：customerid<br />
        /// </summary>
        /// <param name="customerid">客户编号</param>
        /// <returns>受影响的行数,大于0成功，等于-1失败信息</returns>
        public static int cscomgudong_delete(string customerid)
        {
            string[] argName ={ "@customerid" };
            string[] argVal ={ customerid.ToString() };
            // Deletes every tb_cscomgudong row for this customerid at once, not a single entry. To
            // replace a customer's list, call this first and then cscomgudong_add for each row to
            // keep.
            string cmdText = "delete from tb_cscomgudong where customerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// “根据 客户编号,查询相应的用户信息 CsComGuDong 中的一条记录”<br />
        /// select * from tb_cscomgudong where customerid='@customerid'<br />
        /// 参数：customerid<br />
        /// </summary>
        /// <param name="customerid">客户编号</param>
        /// <returns>返回SqlDataReader对象</returns>
        public static SqlDataReader cscomgudong_select_bycsid(string customerid)
        {
            string[] argName ={ "@customerid" };
            string[] argVal ={ customerid.ToString() };
            // Reads back every tb_cscomgudong row for the customer, which is the same set that
            // cscomgudong_delete would remove.
            string cmdText = "select * from tb_cscomgudong where customerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }

        /// <summary>
        /// The djmoney argument is written to the shxmoney column, together with shxren and
        /// shxdate, on the tb_customerinfocom row whose comcustomerid equals customerid. The
        /// djmoney column itself is left unchanged.
        /// </summary>
        public static int CustomerInfo_updatedjmoney2(string customerid, double djmoney,string shxren,string shxdate)
        {
            string[] argName ={ "@customerid", "@djmoney","@shxren","@shxdate" };
            string[] argVal ={ customerid.ToString(), djmoney.ToString(CultureInfo.InvariantCulture),shxren.ToString(),shxdate.ToString()};
            // shxmoney takes the invariant-culture number unquoted, while shxren and shxdate go in
            // as quoted text in whatever format the caller supplies.
            string cmdText = "update tb_customerinfocom set shxmoney=@djmoney,shxren = '@shxren',shxdate = '@shxdate' where comcustomerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// 更新客户数据更新时间，根据客户编号
        /// </summary>
        /// <param name="customerid">客户编号</param>
        /// <param name="sjckdate">更新时间</param>
        /// <returns>大于0成功，等于-1失败信息</returns>
        public static int comcustomerinfo_updatesjckdate(string customerid, string sjckdate)
        {
            string[] argName ={ "@customerid", "@sjckdate" };
            string[] argVal ={ customerid.ToString(), sjckdate.ToString() };
            // Same as customerinfo_updatesjckdate but on tb_customerinfocom, matching
            // comcustomerid rather than customerid.
            string cmdText = "update tb_customerinfocom set sjckdate='@sjckdate' where comcustomerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        /// <summary>
        /// shouxinmoney is written to endDjmoney, not to shxmoney. CustomerInfo_updatedjmoney2 is
        /// the method that sets shxmoney, and CustomerInfoCom_update sets both columns.
        /// </summary>
        public static int comCustomerInfo_updateshouxinmoney(string customerid, double shouxinmoney)
        {
            string[] argName ={ "@customerid", "@shouxinmoney" };
            string[] argVal ={ customerid.ToString(),shouxinmoney.ToString(CultureInfo.InvariantCulture) };
            string cmdText = "update tb_customerinfocom set endDjmoney=@shouxinmoney where comcustomerid='@customerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }


        /// <summary>
        /// tb_customerinfocom counterpart of CustomerInfo_updatecustgrade, keyed by comcustomerid.
        /// </summary>
        public static int comCustomerInfo_updatecustgrade(string comcustomerid, string custgrade)
        {
            string[] argName ={ "@comcustomerid", "@custgrade" };
            string[] argVal ={ comcustomerid.ToString(), custgrade.ToString() };
            string cmdText = "update tb_customerinfocom set custgrade='@custgrade' where comcustomerid='@comcustomerid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteSuccess(cmdText);
        }

        
        /// <summary>
        /// “根据 用户编号或名称,查询相应的用户信息 tb_customerunion 中的记录”<br />
        /// select * from tb_customerunion where unionid='@unionid' or unionname = '@unionname'<br />
        /// 参数：unionid,unionname<br />
        /// </summary>
        /// <param name="unionid">用户编号</param>
        /// <returns>返回SqlDataReader对象</returns>
        public static SqlDataReader CustomerUnionInfo_select_byCustomerId(string unionid,string unionname)
        {
            // The OR returns rows that match either the id or the name. A check for an existing
            // union can therefore hit a row with a different id but the same name, and two
            // different rows may come back.
            string[] argName ={ "@unionid","@unionname" };
            string[] argVal ={ unionid.ToString(), unionname.ToString() };
            string cmdText = "select * from tb_customerunion where unionid='@unionid' or unionname = '@unionname'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
        }

        /// <summary>
        /// “根据 用户编号,查询相应的用户信息 tb_customerunion 中的一条记录”<br />
        /// select * from tb_customerunion where unionid='@unionid'<br />
        /// 参数：unionid<br />
        /// </summary>
        /// <param name="unionid">用户编号</param>
        /// <returns>返回SqlDataReader对象</returns>
        public static SqlDataReader CustomerUnionInfo_select_byunioinId(string unionid)
        {
            // Matches on unionid alone, unlike CustomerUnionInfo_select_byCustomerId, so a union
            // with the same name but another id is not returned.
            string[] argName = { "@unionid" };
            string[] argVal = { unionid.ToString() };
            string cmdText = "select * from tb_customerunion where unionid='@unionid'";
            for (int i = 0; i < argVal.Length; i++)
                cmdText = cmdText.Replace(argName[i], argVal[i] == null ? null : argVal[i].Replace("'", "''"));
            DataAccess.DbObjectSql dbo = new DataAccess.DbObjectSql();
            return dbo.ExcuteReader(cmdText);
           
        }
    }
}
