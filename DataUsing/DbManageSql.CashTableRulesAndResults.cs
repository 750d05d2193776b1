/*
 * Stores and reads rows for cost calculation templates and the tables made from them.
 * Template-level rows (header rows, calculation ways, rules and indicator settings) are tied
 * together by the integer mytbmbid. Per-table rows (indicator values and basic info) are tied by
 * the string cashtbid. One group of methods serves the document file list. Every method works the
 * same way: it turns each argument into text, doubles any single quotes, swaps the text into its
 * placeholder in a fixed SQL string, and passes the finished string to a new DbObjectSql. Inserts
 * go to IndertData, updates and deletes to ExcuteSuccess, and lookups to ExcuteReader or, in one
 * case, ExcuteDataSet.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using DataAccess;
using System.Windows.Forms;

namespace DataUsing
{
   public partial class DbManageSql
    {

       //成本计算表表头
       public static int cashtbmbrowheader_add(int mytbmbid, int subitemid, int rowidxitemid, double otheritemdeftvalue)
       {
           // Placeholder names in GJZD pair with values in GJZ by index, so both arrays must keep
           // the same length and order. The loop runs over GJZ.Length, so a name with no value
           // would stay in the SQL text as written.
           string[] GJZD = {"@mytbmbid", "@subitemid", "@rowidxitemid", "@otheritemdeftvalue"};
           // The double is formatted with InvariantCulture so its decimal separator is always a
           // dot. For 12.5 the text is "12.5" even where the current culture would write "12,5",
           // which in the unquoted numeric slot would read as two values.
           string[] GJZ = { mytbmbid.ToString(), subitemid.ToString(), rowidxitemid.ToString(), otheritemdeftvalue.ToString(CultureInfo.InvariantCulture) };
           // Int and double placeholders sit unquoted because they become numeric literals. With
           // mytbmbid 7, subitemid 3, rowidxitemid 2 and 0.25, the finished text ends in
           // values(7,3,2,0.25).
           string psql = "insert into tb_cashtbmbrowheader(mytbmbid,subitemid,rowidxitemid,otheritemdeftvalue) values(@mytbmbid,@subitemid,@rowidxitemid,@otheritemdeftvalue)";
           for (int i = 0; i < GJZ.Length; i++)
           {
               // string.Replace swaps every occurrence of the placeholder, not just the first.
               // Each value first has its single quotes doubled so a quote stays part of the text
               // inside a quoted slot; O'Neil becomes O''Neil. Because this is plain text
               // substitution, no placeholder may be the start of another in the same array. None
               // of the arrays in this class has such a pair.
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           // A new DbObjectSql is created on each call, so no connection or command object is kept
           // between these static methods.
           DbObjectSql sqlmethod = new DbObjectSql();
         
           // The int returned is whatever DbObjectSql.IndertData reports for the insert; this
           // method passes it back unchanged.
           return sqlmethod.IndertData(psql);
       }
       /// <summary>
       /// Overwrites the three value columns of the header row picked by id. mytbmbid is not in the
       /// set list, so the row stays under the template it was added to.
       /// </summary>
       public static int cashtbmbrowheader_update(int id, int subitemid, int rowidxitemid, double otheritemdeftvalue)
       {
          
           string[] GJZD = {"@id", "@subitemid", "@rowidxitemid", "@otheritemdeftvalue"};
           string[] GJZ = { id.ToString(), subitemid.ToString(), rowidxitemid.ToString(), otheritemdeftvalue.ToString(CultureInfo.InvariantCulture) };
           string psql = "update tb_cashtbmbrowheader set subitemid=@subitemid,rowidxitemid=@rowidxitemid,otheritemdeftvalue=@otheritemdeftvalue where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           // Updates and deletes go through ExcuteSuccess, and its int result is handed straight
           // back to the caller.
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static int cashtbmbrowheader_delete(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           // Removes one header row by id; an id with no matching row leaves the table as it was.
           string psql = "delete from tb_cashtbmbrowheader where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// The reader comes straight from DbObjectSql.ExcuteReader. The caller owns it and must read
       /// it and dispose it when done.
       /// </summary>
       public static SqlDataReader cashtbmbrowheader_select_byid(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           string psql = "select * from tb_cashtbmbrowheader where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }

       /// <summary>
       /// mytbmbid stays a bare number while cacway and getvaluetype go into quoted slots. A null
       /// string argument throws NullReferenceException at its ToString call, before any SQL is
       /// built.
       /// </summary>
       public static int cashtbcacway_add(int mytbmbid, string cacway, string getvaluetype)
       {
           string[] GJZD = {"@mytbmbid", "@cacway", "@getvaluetype"};
           string[] GJZ = { mytbmbid.ToString(), cacway.ToString(), getvaluetype.ToString() };
           string psql = "insert into tb_cashtbcacway(mytbmbid,cacway,getvaluetype) values(@mytbmbid,'@cacway','@getvaluetype')";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.IndertData(psql);
       }
       public static int cashtbcacway_update(int wayid, string cacway, string getvaluetype)
       {
           
           string[] GJZD = {"@wayid", "@cacway", "@getvaluetype"};
           string[] GJZ = { wayid.ToString(), cacway.ToString(), getvaluetype.ToString() };
           // Rows in tb_cashtbcacway are keyed by wayid, which is compared as a number. mytbmbid
           // is not in the set list and keeps its stored value.
           string psql = "update tb_cashtbcacway set cacway='@cacway',getvaluetype='@getvaluetype' where wayid=@wayid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// Removes every calculation-way row under one template in a single statement.
       /// </summary>
       public static int cashtbcacway_delete_bytbmbid(int mytbmbid)
       {
          
           string[] GJZD = {"@mytbmbid"};
           string[] GJZ = { mytbmbid.ToString() };
           string psql = "delete from tb_cashtbcacway where mytbmbid=@mytbmbid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// Removes only the single way row with this wayid.
       /// </summary>
       public static int cashtbcacway_delete_bywayid(int wayid)
       {
           
           string[] GJZD = {"@wayid"};
           string[] GJZ = { wayid.ToString() };
           string psql = "delete from tb_cashtbcacway where wayid=@wayid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static SqlDataReader cashtbcacway_select_bytbmbid(int mytbmbid)
       {
           
           string[] GJZD = {"@mytbmbid"};
           string[] GJZ = { mytbmbid.ToString() };
           // There is no order by clause, so the ways of the template come back in whatever order
           // the database yields.
           string psql = "select * from tb_cashtbcacway where mytbmbid=@mytbmbid ";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       public static SqlDataReader cashtbcacway_select_bywayid(int wayid)
       {
           
           string[] GJZD = {"@wayid"};
           string[] GJZ = { wayid.ToString() };
           // Looks up one way by wayid, the same key used by cashtbcacway_update and
           // cashtbcacway_delete_bywayid.
           string psql = "select * from tb_cashtbcacway where wayid=@wayid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }

       //计算规则
       public static int cashtbrule_add(int mytbmbid, string valuesql, int useorder, string rules, double equvalue, string result)
       {
           // Each rule row holds valuesql, its position useorder, the rules text, the number
           // equvalue and a result string. useorder sets the order in which
           // cashtbrule_select_bytbmbid returns the rules of a template.
           string[] GJZD = {"@mytbmbid", "@valuesql", "@useorder", "@rules", "@equvalue", "@result"};
           string[] GJZ = { mytbmbid.ToString(), valuesql.ToString(), useorder.ToString(), rules.ToString(), equvalue.ToString(CultureInfo.InvariantCulture), result.ToString() };
           // valuesql, rules and result go into quoted slots, and the loop doubles their quotes. A
           // valuesql containing b='x' is therefore stored with its quotes exactly as written.
           string psql = "insert into tb_cashtbrule(mytbmbid,valuesql,useorder,rules,equvalue,result) values(@mytbmbid,'@valuesql',@useorder,'@rules',@equvalue,'@result')";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.IndertData(psql);
       }
       public static int cashtbrule_update(int ruleid, int mytbmbid, string valuesql, int useorder, string rules, double equvalue, string result)
       {
           string[] GJZD = {"@ruleid", "@mytbmbid", "@valuesql", "@useorder", "@rules", "@equvalue", "@result"};
           string[] GJZ = { ruleid.ToString(), mytbmbid.ToString(), valuesql.ToString(), useorder.ToString(), rules.ToString(), equvalue.ToString(CultureInfo.InvariantCulture), result.ToString() };
           // Unlike the other updates, this one also rewrites mytbmbid, so passing a different
           // template id moves the rule under that template.
           string psql = "update tb_cashtbrule set mytbmbid=@mytbmbid,valuesql='@valuesql',useorder=@useorder,rules='@rules',equvalue=@equvalue,result='@result' where ruleid=@ruleid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// Clears all rules of a template at once, while cashtbrule_delete_byruleid removes one
       /// rule.
       /// </summary>
       public static int cashtbrule_delete_bytbmbid(int mytbmbid)
       {
           
           string[] GJZD = {"@mytbmbid"};
           string[] GJZ = { mytbmbid.ToString() };
           string psql = "delete from tb_cashtbrule where mytbmbid=@mytbmbid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static int cashtbrule_delete_byruleid(int ruleid)
       {
           
           string[] GJZD = {"@ruleid"};
           string[] GJZ = { ruleid.ToString() };
           string psql = "delete from tb_cashtbrule where ruleid=@ruleid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static SqlDataReader cashtbrule_select_bytbmbid(int mytbmbid)
       {
           
           string[] GJZD = {"@mytbmbid"};
           string[] GJZ = { mytbmbid.ToString() };
           // Rules are sorted by useorder ascending, so values 1, 3, 2 come back as 1, 2, 3. Rows
           // that share a useorder have no fixed order among themselves.
           string psql = "select * from tb_cashtbrule where mytbmbid=@mytbmbid order by useorder asc ";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       public static SqlDataReader cashtbrule_select_byruleid(int ruleid)
       {
           
           string[] GJZD = {"@ruleid"};
           string[] GJZ = { ruleid.ToString() };
           // Looks up one rule by ruleid, the key used by cashtbrule_update and the single-row
           // delete.
           string psql = "select * from tb_cashtbrule where ruleid=@ruleid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }

       //指标设置 
       public static int cashtbzhbset_add(int mytbmbid, string cashzhbname, string zhbcacway, string remark, string goodvalue, string normalvalue, string badvalue)
       {
           string[] GJZD = {"@mytbmbid", "@cashzhbname", "@zhbcacway", "@remark", "@goodvalue", "@normalvalue", "@badvalue"};
           string[] GJZ = { mytbmbid.ToString(), cashzhbname.ToString(), zhbcacway.ToString(), remark.ToString(), goodvalue.ToString(), normalvalue.ToString(), badvalue.ToString() };
           // Only mytbmbid is a numeric literal. cashzhbname, zhbcacway, remark, goodvalue,
           // normalvalue and badvalue are all stored as quoted text.
           string psql = "insert into tb_cashtbzhbset(mytbmbid,cashzhbname,zhbcacway,remark,goodvalue,normalvalue,badvalue) values(@mytbmbid,'@cashzhbname','@zhbcacway','@remark','@goodvalue','@normalvalue','@badvalue')";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.IndertData(psql);
       }
       /// <summary>
       /// Deletes every indicator setting under the template.
       /// </summary>
       public static int cashtbzhbset_delete_bytbmbid(int mytbmbid)
       {
          
           string[] GJZD = {"@mytbmbid"};
           string[] GJZ = { mytbmbid.ToString() };
           string psql = "delete from tb_cashtbzhbset where mytbmbid=@mytbmbid";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// Deletes the single setting with this id.
       /// </summary>
       public static int cashtbzhbset_delete_byid(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           string psql = "delete from tb_cashtbzhbset where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static SqlDataReader cashtbzhbset_select_bytbmbid(int mytbmbid)
       {
           
           string[] GJZD = {"@mytbmbid"};
           string[] GJZ = { mytbmbid.ToString() };
           // Ordering by ascending id means repeated reads return the settings of a template in
           // the same order.
           string psql = "select * from tb_cashtbzhbset where mytbmbid=@mytbmbid order by id asc ";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       public static SqlDataReader cashtbzhbset_select_byid(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           // Returns at most the one setting whose id matches.
           string psql = "select * from tb_cashtbzhbset where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }

       //指标列表
       public static int cashtbzhblist_add(string cashtbid, string cashzhbname, double zhbvalue, string zhbremark, string goodvalue, string normalvalue, string badvalue)
       {

           // cashtbid is a string here and goes into a quoted slot, unlike the integer mytbmbid
           // keys above. zhbvalue is the only unquoted value and is formatted with
           // InvariantCulture.
           string[] GJZD = {"@cashtbid", "@cashzhbname", "@zhbvalue", "@zhbremark", "@goodvalue", "@normalvalue", "@badvalue"};
           string[] GJZ = { cashtbid.ToString(), cashzhbname.ToString(), zhbvalue.ToString(CultureInfo.InvariantCulture), zhbremark.ToString(), goodvalue.ToString(), normalvalue.ToString(), badvalue.ToString() };
           string psql = "insert into tb_cashtbzhblist(cashtbid,cashzhbname,zhbvalue,zhbremark,goodvalue,normalvalue,badvalue) values('@cashtbid','@cashzhbname',@zhbvalue,'@zhbremark','@goodvalue','@normalvalue','@badvalue')";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.IndertData(psql);
       }
       public static int cashtbzhblist_update(double zhbvalue, string cashtbid, string cashzhbname)
       {
          

           string[] GJZD = {"@zhbvalue", "@cashtbid", "@cashzhbname"};
           string[] GJZ = { zhbvalue.ToString(CultureInfo.InvariantCulture), cashtbid.ToString(), cashzhbname.ToString() };
           // The row is found by the pair cashtbid and cashzhbname, not by id. Every row matching
           // both gets the new zhbvalue; if none match, nothing changes.
           string psql = "update tb_cashtbzhblist set zhbvalue=@zhbvalue where cashtbid='@cashtbid' and cashzhbname='@cashzhbname' ";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static int cashtbzhblist_delete_bycashtbid(string cashtbid)
       {
           
           string[] GJZD = {"@cashtbid"};
           string[] GJZ = { cashtbid.ToString() };
           // Removes all indicator rows for one cashtbid, compared as text.
           string psql = "delete from tb_cashtbzhblist where cashtbid='@cashtbid'";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// Removes one indicator row by its integer id.
       /// </summary>
       public static int cashtbzhblist_delete_byid(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           string psql = "delete from tb_cashtbzhblist where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static SqlDataReader cashtbzhblist_select_bycashtbid(string cashtbid)
       {
           
           string[] GJZD = {"@cashtbid"};
           string[] GJZ = { cashtbid.ToString() };
           // Returns the indicator rows of one cashtbid in ascending id order.
           string psql = "select * from tb_cashtbzhblist where cashtbid='@cashtbid' order by id asc ";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       public static SqlDataReader cashtbzhblist_select_byid(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           string psql = "select * from tb_cashtbzhblist where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       public static SqlDataReader cashtbzhblist_select_bycashtbidAndzhbname(string cashtbid, string cashzhbname)
       {
          
           string[] GJZD = {"@cashtbid", "@cashzhbname"};
           string[] GJZ = { cashtbid.ToString(), cashzhbname.ToString() };
           // Uses the same two-key match as cashtbzhblist_update, so callers can read a row before
           // or after changing its value.
           string psql = "select * from tb_cashtbzhblist where cashtbid='@cashtbid' and cashzhbname='@cashzhbname' ";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }

       //成本计算表基本信息
       public static int cashtbbasicinfo_add(string cashtbid, string cashtbkind, int mytbmbid, string tbmbname, string tbname, string mytbname, string danwei, string cacunit, string cashyear, string cashstartdate, string cashenddate, string makedate, double totalvalue, string result, string fxremark, string domen, string addxmrole, string dotime, string jbcom, string jbbumen, string bsid, string csid, string csname, string infoid,string usekind)
       {
           // The 25 names here match 25 values and 25 columns in the insert, all by position. A
           // new column must be added at the same index in all four lists.
           string[] GJZD = {"@cashtbid", "@cashtbkind", "@mytbmbid", "@tbmbname", "@tbname", "@mytbname", "@danwei", "@cacunit", "@cashyear", "@cashstartdate", "@cashenddate", "@makedate", "@totalvalue", "@result", "@fxremark", "@domen", "@addxmrole", "@dotime", "@jbcom", "@jbbumen", "@bsid", "@csid", "@csname", "@infoid","@usekind"};
           string[] GJZ = { cashtbid.ToString(), cashtbkind.ToString(), mytbmbid.ToString(), tbmbname.ToString(), tbname.ToString(), mytbname.ToString(), danwei.ToString(), cacunit.ToString(), cashyear.ToString(), cashstartdate.ToString(), cashenddate.ToString(), makedate.ToString(), totalvalue.ToString(CultureInfo.InvariantCulture), result.ToString(), fxremark.ToString(), domen.ToString(), addxmrole.ToString(), dotime.ToString(), jbcom.ToString(), jbbumen.ToString(), bsid.ToString(), csid.ToString(), csname.ToString(), infoid.ToString(), usekind.ToString() };
           // Columns are matched to values by position, not by name, so bsid fills 业务流水号 and csid
           // fills 客户编号. Only mytbmbid and totalvalue are unquoted. Dates go in as text, exactly
           // as the caller formatted them.
           string psql = "insert into tb_cashtbbasicinfo(cashtbid,cashtbkind,mytbmbid,tbmbname,tbname,mytbname,danwei,cacunit,cashyear,cashstartdate,cashenddate,makedate,totalvalue,result,fxremark,domen,addxmrole,dotime,jbcom,jbbumen,业务流水号,客户编号,csname,infoid,usekind) values('@cashtbid','@cashtbkind',@mytbmbid,'@tbmbname','@tbname','@mytbname','@danwei','@cacunit','@cashyear','@cashstartdate','@cashenddate','@makedate',@totalvalue,'@result','@fxremark','@domen','@addxmrole','@dotime','@jbcom','@jbbumen','@bsid','@csid','@csname','@infoid','@usekind')";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.IndertData(psql);
       }
       public static int cashtbbasicinfo_update(string cashtbid, string cashtbkind, string mytbname, string danwei, string cacunit, string cashyear, string cashstartdate, string cashenddate, string makedate, double totalvalue, string result, string fxremark, string domen, string addxmrole, string dotime, string jbcom, string jbbumen)
       {
          
           string[] GJZD = {"@cashtbid", "@cashtbkind", "@mytbname", "@danwei", "@cacunit", "@cashyear", "@cashstartdate", "@cashenddate", "@makedate", "@totalvalue", "@result", "@fxremark", "@domen", "@addxmrole", "@dotime", "@jbcom", "@jbbumen"};
           string[] GJZ = { cashtbid.ToString(), cashtbkind.ToString(), mytbname.ToString(), danwei.ToString(), cacunit.ToString(), cashyear.ToString(), cashstartdate.ToString(), cashenddate.ToString(), makedate.ToString(), totalvalue.ToString(CultureInfo.InvariantCulture), result.ToString(), fxremark.ToString(), domen.ToString(), addxmrole.ToString(), dotime.ToString(), jbcom.ToString(), jbbumen.ToString() };
           // Rows are matched by cashtbid, and every column in the set list is overwritten.
           // cashtbkind, mytbname, mytbmbid, tbmbname, tbname, 业务流水号, 客户编号, csname, infoid and
           // usekind are not in the set list and keep their stored values.
           string psql = "update tb_cashtbbasicinfo set danwei='@danwei',cacunit='@cacunit',cashyear='@cashyear',cashstartdate='@cashstartdate',cashenddate='@cashenddate',makedate='@makedate',totalvalue=@totalvalue,result='@result',fxremark='@fxremark',domen='@domen',addxmrole='@addxmrole',dotime='@dotime',jbcom='@jbcom',jbbumen='@jbbumen' where cashtbid='@cashtbid'";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }
           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       /// <summary>
       /// Deletes every row with this cashtbkind and mytbname pair; cashtbbasicinfo_delete_byid
       /// removes one row by id.
       /// </summary>
       public static int cashtbbasicinfo_delete_bymytbname(string cashtbkind, string mytbname)
       {
           
           string[] GJZD = {"@cashtbkind", "@mytbname"};
           string[] GJZ = { cashtbkind.ToString(), mytbname.ToString() };
           string psql = "delete from tb_cashtbbasicinfo where cashtbkind='@cashtbkind' and mytbname='@mytbname'";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static int cashtbbasicinfo_delete_byid(int id)
       {
          
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           string psql = "delete from tb_cashtbbasicinfo where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }
       public static SqlDataReader cashtbbasicinfo_select_bymytbname(string cashtbkind, string mytbname)
       {
           
           string[] GJZD = {"@cashtbkind", "@mytbname"};
           string[] GJZ = { cashtbkind.ToString(), mytbname.ToString() };
           // Matches on the same pair as cashtbbasicinfo_delete_bymytbname, so the reader may hold
           // more than one row.
           string psql = "select * from tb_cashtbbasicinfo where cashtbkind='@cashtbkind' and mytbname='@mytbname'";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       public static SqlDataReader cashtbbasicinfo_select_byid(int id)
       {
           
           string[] GJZD = {"@id"};
           string[] GJZ = { id.ToString() };
           // Looks up one basic info row by its integer id.
           string psql = "select * from tb_cashtbbasicinfo where id=@id";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       //对成本计算表表格内容更新流水号和客户编号
       public static int tb_cashtbbasicinfo_update_djid(string djid, string customerid)
       {
          
           string[] GJZD = {"@djid", "@customerid"};
           string[] GJZ = { djid.ToString(), customerid.ToString() };
           // Fills in djid only for rows of this customer whose 业务流水号 is still the empty string,
           // so rows that already hold a number keep it. A row holding NULL in that column is not
           // matched, because = never matches NULL in SQL.
           string psql = "update tb_cashtbbasicinfo set 业务流水号 ='@djid' where 客户编号='@customerid' and 业务流水号 = ''";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }
           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }

       //取下载文档列表信息
       public static SqlDataReader xmfilelist_select_byfileid(string fileid)
       {
         
           string[] GJZD = {"@fileid"};
           string[] GJZ = { fileid.ToString() };
           // tb_xmfilelist rows are matched here on fileid as text.
           string psql = "select * from tb_xmfilelist where fileid='@fileid'";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteReader(psql);
       }
       //根据业务流水号取文档列表信息
       public static System.Data.DataSet xmfilelist_select_djid(string bsid)
       {
           string[] GJZD = {"@bsid"};
           string[] GJZ = { bsid.ToString() };
           // The aliases rename each selected column to a display heading for the returned table.
           // Order by id desc puts the highest id first.
           string psql = "select fileid as 文档编号,filekind as 文档类别,filename as 文档名称,author as 作者,creatime as 创建时间,version as 版本,remark as 备注,isqf as 签发状态,cormmen as 签发人,cormtime as 签发时间 from tb_xmfilelist where bsid= '@bsid' order by id desc";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           // The rows come back as a DataSet rather than a reader, so they are held in memory and
           // the caller has no reader to dispose.
           return sqlmethod.ExcuteDataSet(psql);
       }
       //删除文档信息
       public static int xmfilelist_delete_byfileid(string fileid)
       {
          
           string[] GJZD = {"@fileid"};
           string[] GJZ = { fileid.ToString() };
           // Removes every file list row whose fileid matches the given text.
           string psql = "delete from tb_xmfilelist where fileid='@fileid'";
           for (int i = 0; i < GJZ.Length; i++)
           {
               psql = psql.Replace(GJZD[i], GJZ[i].Replace("'", "''"));
           }

           DbObjectSql sqlmethod = new DbObjectSql();
           return sqlmethod.ExcuteSuccess(psql);
       }

    }
}
