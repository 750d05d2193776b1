/*
 * Static data-access methods read and write approval workflow steps (wf_workflow), projects
 * (wf_xm), tasks (wf_task) and task history (wf_taskhistory), and bulk-clear setup and customer
 * tables. Nearly every method builds its SQL as text: it writes @-named placeholders into a
 * template, then replaces them in array order with the argument values. Values that sit inside
 * quotes mostly have each single quote doubled first. Each method then makes its own DbObjectSql
 * and runs the text with ExcuteSuccess for writes, ExcuteReader for forward-only rows, or
 * ExcuteDataSet for grid-ready results, so no state is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataAccess;
using CommFunctions;
using System.Windows.Forms;
namespace DataUsing
{
    public partial class DbManageSql
    {
        /// <summary>
        /// Rewrites every editable column of one workflow step, found by id; workflowname is left
        /// unchanged, and the four-argument overload below sets it. A null string argument throws
        /// NullReferenceException at its ToString call before any SQL is built.
        /// </summary>
        public static int workflow_update(int id,int stepxh,string stepmenid,string comname,string stepaction,string steparea,string bstype,string steprule,string stepisnext,string flowway,
            int shixiao,string isstop,string glpage,string glform,string isconfirm)
        {
            // The two arrays are matched by position, so a new column needs its placeholder and
            // its value added at the same index in both arrays.
            string[] strFields = { "@id", "@stepxh","@stepmenid","@comname","@stepaction","@steparea","@bstype","@steprule","@stepisnext","@flowway","@shixiao","@isstop","@glpage",
                                  "@glform","@isconfirm"};
            string[] strValues = { id.ToString(), stepxh.ToString(),stepmenid.ToString(),comname.ToString(),stepaction.ToString(),steparea.ToString(),bstype.ToString(),steprule.ToString(),
                                 stepisnext.ToString(),flowway.ToString(),shixiao.ToString(),isstop.ToString(),glpage.ToString(),glform.ToString(),isconfirm.ToString()};
            // stepxh, shixiao and id are written without quotes because they come from ints, while
            // every string placeholder sits inside quotes so the substituted text becomes a string
            // literal.
            string strSql = "update wf_workflow set stepxh = @stepxh,stepmenid = '@stepmenid',comname = '@comname',stepaction = '@stepaction',steparea = '@steparea',"
                            + "bstype = '@bstype',steprule = '@steprule',stepisnext = '@stepisnext',flowway = '@flowway',shixiao = @shixiao,isstop = '@isstop',glpage='@glpage',glform='@glform',isconfirm='@isconfirm'"
                            + " where id = @id";
            // String.Replace changes every occurrence, in array order, so a placeholder that was a
            // prefix of a later one (say @step before @stepxh) would damage it; none of the names
            // here is a prefix of another.
            for (int i = 0; i < strValues.Length; i++)
            {
                // Doubling quotes keeps a value inside its literal: steparea a'b becomes steparea
                // = 'a''b'. Int values never contain a quote, so the doubling leaves them
                // unchanged.
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            // The int from ExcuteSuccess is passed back unchanged, and callers decide success from
            // it.
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Returns the workflow steps that match all six fields exactly. Nothing here closes the
        /// returned reader, so the caller owns it and must close it.
        /// </summary>
        public static SqlDataReader workflow_select_by(string workflowname, int stepxh, string stepmenid, string comname,string steparea,string bstype)
        {
            string[] strFields = { "@workflowname", "@stepxh", "@stepmenid", "@comname","@steparea","@bstype" };
            string[] strValues = { workflowname.ToString(), stepxh.ToString(), stepmenid.ToString(), comname.ToString(), steparea.ToString(), bstype.ToString() };
            // stepxh is compared as a number and the other five fields as quoted strings, so an
            // empty string argument matches only rows whose column is exactly empty, not rows
            // whose column is NULL.
            string strSql = "select * from wf_workflow where workflowname='@workflowname' and "
                            + " stepxh=@stepxh and "
                            + " stepmenid='@stepmenid' and comname = '@comname' and steparea = '@steparea' and bstype = '@bstype'";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        //判断的时候一定要加ID不等于@ID的which
        public static SqlDataReader workflow_select_by2(int id, string workflowname, int stepxh, string stepmenid, string comname, string steparea, string bstype)
        {
            // @id comes first in the arrays, but no other placeholder starts with it, so replacing
            // it first leaves the rest intact.
            string[] strFields = {"@id", "@workflowname", "@stepxh", "@stepmenid", "@comname","@steparea","@bstype" };
            string[] strValues = { id.ToString(), workflowname.ToString(), stepxh.ToString(), stepmenid.ToString(), comname.ToString(), steparea.ToString(), bstype.ToString() };
            // The extra id != @id clause leaves out the row with the given id, so when a step that
            // is already saved is checked, only other rows with the same six values come back.
            string strSql = "select * from wf_workflow where workflowname='@workflowname' and "
                            + " stepxh=@stepxh and "
                            + " stepmenid='@stepmenid' and comname = '@comname' and steparea = '@steparea' and bstype = '@bstype' and id != @id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// int.ToString gives only digits and an optional minus sign, so this method and the other
        /// id-based deletes below substitute without doubling quotes.
        /// </summary>
        public static int workflow_delete(int id)
        {
            string[] strFields = { "@id" };
            string[] strValues = { id.ToString() };
            string strSql = "delete from wf_workflow where id = @id";
            for (int i = 0; i < strValues.Length; i++)
            {
                // The result is delete from wf_workflow where id = 7 for id 7; an id that matches
                // no row still runs without error.
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// A narrower overload that changes only the flow name, order number and role of one step,
        /// leaving the step's other columns as they are.
        /// </summary>
        public static int workflow_update(int id, string workflowname, int stepxh, string stepmenid)
        {
            string[] strFields ={"@id", "@workflowname","@stepxh", "@stepmenid"};
            string[] strValues ={id.ToString(), workflowname.ToString(),stepxh.ToString(),stepmenid.ToString()};
            string strSql ="update wf_workflow set workflowname='@workflowname',stepxh=@stepxh, stepmenid='@stepmenid' where id=@id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Returns every workflow step for display, with Chinese column aliases, ordered by flow
        /// name and then step order. The comname argument is compared with the steparea column, not
        /// the comname column.
        /// </summary>
        public static DataSet workflow_select(string comname)
        {
            string[] strFields ={};
            string[] strValues ={};
            string strSql ="";
            // A null comname is not equal to "", so it takes this branch, and the ?? turns it into
            // an empty string, giving steparea = ''.
            if (comname != "")
            {
            // The alias 处理时效[天] is quoted because its square brackets would otherwise be read as
            // an identifier delimiter.
            strSql = "select id as 编号,workflowname as 审批流程, stepxh as 审批顺序,stepaction as 审批活动,stepmenid as 审批角色,shixiao as '处理时效[天]',comname as 审批公司,steparea as 适用范围,bstype as 业务品种,steprule as 审批规则,stepisnext as 审批未通过是否往下流转,flowway as 流转方式,isstop as 该步骤审批结束后是否结束审批"
                            + " from wf_workflow where 1=1 and steparea = '" + (comname ?? "").Replace("'", "''") + "' order by workflowname,stepxh asc";
            }
            else
            {
             // With an empty comname, no filter is applied and every step in every flow is
             // returned.
             strSql = "select id as 编号,workflowname as 审批流程, stepxh as 审批顺序,stepaction as 审批活动,stepmenid as 审批角色,shixiao as '处理时效[天]',comname as 审批公司,steparea as 适用范围,bstype as 业务品种,steprule as 审批规则,stepisnext as 审批未通过是否往下流转,flowway as 流转方式,isstop as 该步骤审批结束后是否结束审批"
                             +" from wf_workflow order by workflowname,stepxh asc";
            }
            // Both arrays are empty, so this loop never runs and the query executes exactly as
            // built above; the same holds for the other methods with empty arrays.
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Returns the steps of one flow in step order for display, filtered on steparea by comname
        /// when comname is not empty.
        /// </summary>
        public static DataSet workflow_select_byworkflowname(string workflowname, string comname)
        {
            string[] strFields = { "@workflowname" };
            string[] strValues = { workflowname.ToString() };
            string strSql = "";
            // comname is quoted and added to the text directly, while workflowname goes through
            // the placeholder loop below; both paths double single quotes.
            if (comname != "")
            {
            strSql = "select id as 编号,workflowname as 审批流程, stepxh as 审批顺序,stepaction as 审批活动,stepmenid as 审批角色,shixiao as '处理时效[天]',comname as 审批公司,steparea as 适用范围,bstype as 业务品种,steprule as 审批规则,stepisnext as 审批未通过是否往下流转,flowway as 流转方式,isstop as 该步骤审批结束后是否结束审批"
                            + " from wf_workflow where workflowname='@workflowname' and steparea = '" + (comname ?? "").Replace("'", "''") + "' order by stepxh asc ";
            }
            else
            {
           strSql = "select id as 编号,workflowname as 审批流程, stepxh as 审批顺序,stepaction as 审批活动,stepmenid as 审批角色,shixiao as '处理时效[天]',comname as 审批公司,steparea as 适用范围,bstype as 业务品种,steprule as 审批规则,stepisnext as 审批未通过是否往下流转,flowway as 流转方式,isstop as 该步骤审批结束后是否结束审批"
                            + " from wf_workflow where workflowname='@workflowname' order by stepxh asc ";
            }
            // Only @workflowname is replaced here, because the comname value is already part of
            // the text.
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Returns every column of every step in one named flow, in whatever order the database
        /// gives, with no ORDER BY.
        /// </summary>
        public static SqlDataReader workflow_select_workflowname(string workflowname)
        {
            string[] strFields = { "@workflowname" };
            string[] strValues = { workflowname.ToString() };
            string strSql = "select * from wf_workflow where workflowname = '@workflowname'";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// Reads the whole wf_workflow table, unfiltered and unordered; the caller must close the
        /// reader.
        /// </summary>
        public static SqlDataReader workflow_select_dr()
        {
            string[] strFields = { };
            string[] strValues = { };
            string strSql = "select * from wf_workflow";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// Returns the step with the given id, or a reader with no rows if none exists.
        /// </summary>
        public static SqlDataReader workflow_select_byid(int id)
        {
            string[] strFields = { "@id" };
            string[] strValues = { id.ToString() };
            string strSql = "select * from wf_workflow where id = @id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// userpowermodule
        /// </summary>
        public static SqlDataReader userpowermodule_select_bypowerlist(string powerlist)
        {
            // The value comes from InList, and the template writes in @powerlist with no
            // parentheses, so the statement parses only if InList's result supplies the full
            // parenthesised list.
            string[] strFields = { "@powerlist" };
            // This result is substituted without doubling quotes, so any quoting inside the list
            // has to come from InList itself.
            string[] strValues = { InList(powerlist) };
            // distinct returns each module name once even when several of the listed roles grant
            // it.
            string strSql = "select distinct modulename from tb_userpowermodule where stepmenid in @powerlist ";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// 即addxm
        /// </summary>
        public static int xm_add(string xmid, string workflowname, string applyerxm, string applytime, string xmstate, string infoid,string tablename)
        {
            // Inserts one project row. All seven columns are written as quoted strings, applytime
            // included, so the database converts the text if that column has a date type.
            string[] strFields ={"@xmid","@workflowname","@applyerxm", "@applytime","@xmstate","@infoid","@tablename"};
            string[] strValues ={xmid.ToString(), workflowname.ToString(),applyerxm.ToString(),applytime.ToString(),xmstate.ToString(),infoid.ToString(),tablename.ToString()};
            string strSql ="insert into wf_xm(xmid,workflowname,applyerxm,applytime,xmstate,infoid,tablename) values('@xmid','@workflowname','@applyerxm','@applytime','@xmstate','@infoid','@tablename')";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes one project by its numeric id. Task rows that refer to the project are not
        /// touched.
        /// </summary>
        public static int xm_delete(int id)
        {
            string[] strFields = { "@id" };
            string[] strValues = { id.ToString() };
            string strSql = "delete from wf_xm where id = @id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// Deletes every project row whose infoid equals the argument, which can be more than one
        /// row.
        /// </summary>
        public static int xm_delete2(string infoid)
        {
            string[] strFields = { "@infoid" };
            string[] strValues = { infoid.ToString() };
            string strSql = "delete from wf_xm where infoid = '@infoid'";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }
        /// <summary>
        /// Rewrites every column of one project found by numeric id; the string fields are quoted
        /// and have their quotes doubled.
        /// </summary>
        public static int xm_update(int id, string xmid, string workflowname, string applyerxm, string applytime, string xmstate, string infoid,string tablename)
        {
            string[] strFields ={"@id","@xmid", "@workflowname", "@applyerxm", "@applytime","@xmstate","@infoid","@tablename"};
            string[] strValues ={ id.ToString(),xmid.ToString(), workflowname.ToString(),applyerxm.ToString(),applytime.ToString(),xmstate.ToString(),infoid.ToString(),tablename.ToString()};
            string strSql ="update wf_xm set xmid='@xmid',workflowname='@workflowname',applyerxm='@applyerxm',applytime='@applytime',xmstate='@xmstate',infoid='@infoid',tablename='@tablename' where id=@id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Lists all projects, newest id first, with display aliases for a grid.
        /// </summary>
        public static DataSet xm_select()
        {
            string[] strFields ={};
            string[] strValues ={};
            string strSql ="select id as 编号,xmid as 项目ID,workflowname as 审批流程名称, applyerxm as 申请人姓名, applytime as 申请时间,xmstate as 状态,infoid as '项目所关联的信息/表单编号',tablename as 项目所关联的数据库表 from wf_xm order by id desc";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Reads every wf_xm row through a reader that the caller must close.
        /// </summary>
        public static SqlDataReader xm_select_dr()
        {
            string[] strFields = { };
            string[] strValues = { };
            string strSql = "select * from wf_xm";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// Inserts one task; stepxh goes in unquoted as a number and the four string fields are
        /// quoted.
        /// </summary>
        public static int task_add(string taskid, string xmid,int stepxh, string stepmenid, string taskstate)
        {
            string[] strFields ={"@taskid","@xmid","@stepxh", "@stepmenid","@taskstate"};
            string[] strValues ={taskid.ToString(), xmid.ToString(), stepxh.ToString(), stepmenid.ToString(), taskstate.ToString()};
            // The id column is not in the insert list, so its value must come from the database.
            string strSql = "insert into wf_task(taskid,xmid,stepxh,stepmenid,taskstate) values('@taskid','@xmid',@stepxh,'@stepmenid','@taskstate')";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes one task by numeric id and returns the ExcuteSuccess result.
        /// </summary>
        public static int task_delete(int id)
        {
            string[] strFields ={"@id"};
            string[] strValues ={id.ToString()};
            string strSql ="delete from wf_task where id = @id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Rewrites all fields of one task found by numeric id.
        /// </summary>
        public static int task_update(int id, string taskid, string xmid, int stepxh, string stepmenid, string taskstate)
        {
            string[] strFields ={"@id", "@taskid","@xmid", "@stepxh","@stepmenid","@taskstate"};
            string[] strValues ={id.ToString(), taskid.ToString(),xmid.ToString(),stepxh.ToString(),stepmenid.ToString(),taskstate.ToString()};
            string strSql ="update wf_task set taskid='@taskid',xmid='@xmid',stepxh=@stepxh,stepmenid='@stepmenid',taskstate='@taskstate' where id=@id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Lists all tasks, newest id first, with display aliases.
        /// </summary>
        public static DataSet task_select()
        {
            string[] strFields ={};
            string[] strValues ={};
            string strSql ="select id as 编号,taskid as 任务ID,xmid as 项目ID, stepxh as 当前处理的审批顺序, stepmenid as 当前处理的系统角色名称,taskstate as 状态 from wf_task order by id desc";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Despite the method's name, the only argument is a role: it returns the tasks for that
        /// stepmenid whose taskstate is the fixed value 待检出, newest first.
        /// </summary>
        public static DataSet task_select_bystate(string stepmenid)
        {
            string[] strFields = { "@stepmenid"};
            string[] strValues = { stepmenid.ToString() };
            string strSql = "select id as 编号,taskid as 任务ID,xmid as 项目ID, stepxh as 当前处理的审批顺序, stepmenid as 当前处理的系统角色名称,taskstate as 状态 from wf_task where taskstate='待检出' and stepmenid='@stepmenid' order by id desc";
            for (int i = 0; i < strValues.Length; i++)
            {
                // Unlike most methods here, this substitution does not double single quotes in the
                // value.
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Reads the whole wf_task table; the caller closes the reader.
        /// </summary>
        public static SqlDataReader task_select_dr()
        {
            string[] strFields = { };
            string[] strValues = { };
            string strSql = "select * from wf_task";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// Appends a history row; the role is stored in the powers column, which plays the part
        /// stepmenid plays in wf_task.
        /// </summary>
        public static int taskhistory_add(string taskid, string xmid, int stepxh, string powers, string taskstate)
        {
            string[] strFields ={"@taskid", "@xmid","@stepxh","@powers","@taskstate"};
            string[] strValues ={ taskid.ToString(),xmid.ToString(),stepxh.ToString(),powers.ToString(),taskstate.ToString()};
            string strSql ="insert into wf_taskhistory(taskid,xmid,stepxh,powers,taskstate) values('@taskid','@xmid',@stepxh,'@powers','@taskstate')";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes one history row by numeric id.
        /// </summary>
        public static int taskhistory_delete(int id)
        {
            string[] strFields ={"@id"};
            string[] strValues ={id.ToString()};
            string strSql ="delete from wf_taskhistory where id = @id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Rewrites all fields of one history row found by numeric id.
        /// </summary>
        public static int taskhistory_update(int id, string taskid, string xmid, int stepxh, string powers, string taskstate)
        {
            string[] strFields ={"@id","@taskid", "@xmid", "@stepxh", "@powers","@taskstate"};
            string[] strValues ={id.ToString(), taskid.ToString(), xmid.ToString(), stepxh.ToString(), powers.ToString(), taskstate.ToString()};
            string strSql ="update wf_taskhistory set taskid='@taskid',xmid='@xmid',stepxh=@stepxh,powers='@powers',taskstate='@taskstate' where id=@id";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Lists all history rows, newest first; powers is shown under the same role alias that the
        /// task list uses for stepmenid.
        /// </summary>
        public static DataSet taskhistory_select()
        {
            string[] strFields ={};
            string[] strValues ={};
            string strSql ="select id as 编号,taskid as 任务ID,xmid as 项目ID, stepxh as 当前处理的审批顺序, powers as 当前处理的系统角色名称,taskstate as 状态 from wf_taskhistory order by id desc";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Returns the history rows whose powers value equals the argument exactly, newest first.
        /// </summary>
        public static DataSet taskhistory_select_bypowers(string powers)
        {
            string[] strFields = { "@powers" };
            string[] strValues = { powers.ToString() };
            string strSql = "select id as 编号,taskid as 任务ID,xmid as 项目ID, stepxh as 当前处理的审批顺序,"
                            + " powers as 当前处理的系统角色名称,taskstate as 状态 from wf_taskhistory where powers='@powers' order by id desc";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Reads the whole wf_taskhistory table; the caller closes the reader.
        /// </summary>
        public static SqlDataReader taskhistory_select_dr()
        {
            string[] strFields = { };
            string[] strValues = { };
            string strSql = "select * from wf_taskhistory";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i]);
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteReader(strSql);
        }

        /// <summary>
        /// Deletes projects by the string xmid rather than the numeric id; rows in wf_task with
        /// that xmid stay, and wf_task_deletebyxmid removes them.
        /// </summary>
        public static int wf_xm_deletebyxmid(string xmnum)
        {
            string[] strFields = { "@xmnum" };
            string[] strValues = { xmnum.ToString() };
            string strSql = "delete from wf_xm where xmid = '@xmnum'";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Deletes every task row of one project, matched on the string xmid.
        /// </summary>
        public static int wf_task_deletebyxmid(string xmnum)
        {
            string[] strFields = { "@xmnum" };
            string[] strValues = { xmnum.ToString() };
            string strSql = "delete from wf_task where xmid = '@xmnum'";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Moves a task to another role by overwriting stepmenid. The where clause needs both
        /// taskid and xmid to match, so a taskid paired with the wrong project changes no row.
        /// </summary>
        public static int wf_task_updatejianguanren(string taskid, string xmid, string newstepid)
        {
            string[] strFields = { "@taskid", "@xmid", "@newstepid" };
            string[] strValues = { taskid.ToString(), xmid.ToString(), newstepid.ToString() };
            string strSql = "update wf_task set stepmenid = '@newstepid' where taskid = '@taskid' and xmid = '@xmid'";
            for (int i = 0; i < strValues.Length; i++)
            {
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteSuccess(strSql);
        }

        /// <summary>
        /// Returns the handling record for one business record: history rows joined to their
        /// project on xmid and ordered by handling time.
        /// </summary>
        public static DataSet shhlist_select_byhtid_WF(string htid, string workflowname)
        {
            string[] strFields = { "@htid", "@workflowname" };
            string[] strValues = { htid.ToString(), workflowname.ToString() };
            // Inside the derived table, wf_xm.comname is renamed steparea so it does not clash
            // with wf_taskhistory.comname. The LIKE '%@htid%' test is a substring match, so htid
            // 12 also matches an infoid such as A123.
            string strSql = "select infoid as 业务流水号,domenxm as 处理人,dotime as 处理时间,result as 处理结果,remark as 处理意见,workflowname as 处理流程,stepaction as 处理活动,stepxh as 处理顺序,stepmenid as 处理环节,comname as 审批人公司,steparea as 申请人公司"
                            + "  from (select wf_taskhistory.id as id,wf_taskhistory.taskid as taskid,wf_xm.xmid as xmid,wf_xm.infoid as infoid,workflowname,stepaction,stepxh,stepmenid,domenxm,dotime,result,remark,wf_taskhistory.comname,wf_xm.comname as steparea "
                            + "from wf_taskhistory,wf_xm "
                            +"where wf_taskhistory.xmid=wf_xm.xmid) as tempx where tempx.infoid like '%@htid%' and workflowname='@workflowname' order by dotime";
            for (int i = 0; i < strValues.Length; i++)
            {
                // Both values are quote-doubled, including htid, which lands inside the LIKE
                // pattern.
                strSql = strSql.Replace(strFields[i], strValues[i].Replace("'", "''"));
            }
            DbObjectSql dbsqlobj = new DbObjectSql();
            return dbsqlobj.ExcuteDataSet(strSql);
        }

        /// <summary>
        /// Deletes every user except the one whose userid is admin, and returns the ExcuteSuccess
        /// result.
        /// </summary>
        public static int clear_userinfo()
        {
            string strsql_userinfo = "delete from tb_userinfo where userid<>'admin'";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_userinfo);
            return num;
        }

        /// <summary>
        /// Keeps only the role rows whose stepmenid begins with 系统管理员 and deletes all the others.
        /// </summary>
        public static int clear_userpower()
        {
            // The subquery reads the same table it deletes from, and the kept rows are exactly
            // those the subquery selects, so the administrator roles survive.
            string strsql_userpower = "delete from tb_userpower where stepmenid not in (select stepmenid from tb_userpower where stepmenid like '系统管理员%')";
            DbObjectSql dbObject = new DbObjectSql();            
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_userpower);
            return num;
        }

        /// <summary>
        /// Removes module grants for every role that is not an administrator role, as defined in
        /// tb_userpower.
        /// </summary>
        public static int clear_userpowermodule()
        {
            // The subquery reads tb_userpower, and clear_userpower keeps exactly these rows, so
            // running this before or after clear_userpower deletes the same module rows.
            string strsql_userpawermodule = "delete from tb_userpowermodule where stepmenid not in(select stepmenid from tb_userpower where stepmenid like '系统管理员%')";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_userpawermodule);
            return num;
        }

        /// <summary>
        /// Empties wf_workflow entirely, with no row kept.
        /// </summary>
        public static int clear_workflow()
        {
            string strsql_workflow = "delete from wf_workflow";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_workflow);
            return num;
        }





        /// <summary>
        /// Empties both login tables one after the other through the same DbObjectSql and returns
        /// the sum of the two ExcuteSuccess results.
        /// </summary>
        public static int clear_logininfo()
        {
            string strsql_logininfo = "delete from tb_logininfo";
            string strsql_loginoprations = "delete from tb_loginoprations";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            // If the first delete throws, the second never runs, so the two tables are cleared
            // independently and not as one unit.
            num += dbObject.ExcuteSuccess(strsql_logininfo);
            num += dbObject.ExcuteSuccess(strsql_loginoprations);
            return num;
        }

        /// <summary>
        /// Empties six customer-related tables in a fixed order and returns the sum of their six
        /// ExcuteSuccess results.
        /// </summary>
        public static int clear_customerinfo()
        {
            string strsql_customerinfo = "delete from tb_customerinfo";
            string strsql_customerinfocom = "delete from tb_customerinfocom";
            string strsql_cslaifangdj = "delete from tb_cslaifangdj";
            string strsql_cskspipei = "delete from tb_cskspipei";
            string strsql_customerbankid = "delete from tb_customerbankid";
            string strsql_csziliaolist="delete from tb_csziliaolist";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            // The deletes are separate statements, so a failure partway through leaves the tables
            // before it already emptied.
            num += dbObject.ExcuteSuccess(strsql_customerinfo);
            num += dbObject.ExcuteSuccess(strsql_customerinfocom);
            num += dbObject.ExcuteSuccess(strsql_cslaifangdj);
            num += dbObject.ExcuteSuccess(strsql_cskspipei);
            num += dbObject.ExcuteSuccess(strsql_customerbankid);
            num += dbObject.ExcuteSuccess(strsql_csziliaolist);
            return num;
        }


        /// <summary>
        /// Empties tb_customerkind and returns the ExcuteSuccess result; like the single-table
        /// clear methods below, it filters nothing.
        /// </summary>
        public static int clear_customerkind()
        {
            string strsql_customerkind = "delete from tb_customerkind";            
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_customerkind);
            return num;
        }

        /// <summary>
        /// Empties tb_laifangdj in a single delete.
        /// </summary>
        public static int clear_laifangdj()
        {
            string strsql_laifangdj = "delete from tb_laifangdj";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_laifangdj);
            return num;
        }


        /// <summary>
        /// Empties tb_paidway in a single delete.
        /// </summary>
        public static int clear_paidway()
        {
            string strsql_paidway = "delete from tb_paidway";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_paidway);
            return num;
        }


        /// <summary>
        /// Empties tb_yongtu in a single delete.
        /// </summary>
        public static int clear_yongtu()
        {
            string strsql_yongtu = "delete from tb_yongtu";

            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_yongtu);
            return num;
        }

        /// <summary>
        /// Empties tb_dchmudi in a single delete.
        /// </summary>
        public static int clear_dchmudi()
        {
            string strsql_dchmudi = "delete from tb_dchmudi";

            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_dchmudi);
            return num;
        }

        /// <summary>
        /// Empties tb_cstype in a single delete.
        /// </summary>
        public static int clear_cstype()
        {
            string strsql_cstype = "delete from tb_cstype";

            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_cstype);
            return num;
        }


        /// <summary>
        /// Empties tb_rateset in a single delete.
        /// </summary>
        public static int clear_rateset()
        {
            string strsql_rateset = "delete from tb_rateset";

            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_rateset);
            return num;
        }

        /// <summary>
        /// Empties tb_kemukind in a single delete.
        /// </summary>
        public static int clear_kemukind()
        {
            string strsql_kemukind = "delete from tb_kemukind";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_kemukind);
            return num;
        }

        /// <summary>
        /// Empties tb_htmoban in a single delete and returns the ExcuteSuccess result.
        /// </summary>
        public static int clear_htmoban()
        {
            string strsql_htmoban = "delete from tb_htmoban";
            DbObjectSql dbObject = new DbObjectSql();
            int num = 0;
            num += dbObject.ExcuteSuccess(strsql_htmoban);
            return num;
        }
    }
}
