/*
 * Static data-access helpers that build SQL text and hand it to a new DbObjectSql on every call.
 * They cover unfiltered deletes that empty whole business tables, a filtered delete on
 * tb_recordpay, queries over the pending-task view and the task history, and insert, update,
 * print, select and delete operations on tb_htlist. Values reach the SQL by plain string
 * replacement: each method pairs a fields array of @-placeholders with a values array and swaps
 * them in one by one, running EscapeQuotes on most string values first. Methods that run several
 * statements issue them one after another and add up the integers ExcuteSuccess returns, so the
 * result is a sum rather than a per-table figure. No method shares state with another, and none
 * wraps its statements in a transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataAccess;

namespace DataUsing
{
    public partial class DbManageSql
    {
        #region 清除涉及单项业务的所有数据
        /// <summary>
        /// Deletes every row of tb_lenddengji together with the tb_bsstop and tb_bsjianguan rows
        /// whose djid matches a lendhtid there, and returns the sum of both ExcuteSuccess results.
        /// </summary>
        public static int clear_lenddengji()
        {
            // Both child deletes sit in one batch and must run before sql2, because their
            // subqueries read lendhtid from tb_lenddengji; once that table is empty the subqueries
            // return nothing and the linked child rows would stay behind.
            string sql1 = "delete from tb_bsstop where djid in (select lendhtid from tb_lenddengji) delete from tb_bsjianguan where djid in (select lendhtid from tb_lenddengji)";
            string sql2 = "delete from tb_lenddengji";
     
            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            // No transaction groups the two calls, so if the second one throws, the deletions
            // already made by the first remain in place.
            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);

           
            return result;
        }
        /// <summary>
        /// Same two-step pattern as clear_lenddengji, keyed on borrowhtid from tb_borrowkaihu.
        /// </summary>
        public static int clear_borrowkaihu()
        {
            // Has to run first for the same reason: the subqueries need the tb_borrowkaihu rows to
            // still exist.
            string sql1 = "delete from tb_bsstop where djid in (select borrowhtid from tb_borrowkaihu) delete from tb_bsjianguan where djid in (select borrowhtid from tb_borrowkaihu)";
            string sql2 = "delete from tb_borrowkaihu";

            DbObjectSql dbsql = new DbObjectSql();

            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }
        /// <summary>
        /// Empties tb_zhiyawuinfo with one unfiltered delete; the result is the single
        /// ExcuteSuccess value.
        /// </summary>
        public static int clear_zhiyawuinfo()
        {
            string sql1 = "delete from tb_zhiyawuinfo";         

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        /// <summary>
        /// Empties tb_diyawuinfo; no related table is touched.
        /// </summary>
        public static int clear_diyawuinfo()
        {
            string sql1 = "delete from tb_diyawuinfo";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }

        /// <summary>
        /// Clears contracts: the tb_htjjscanelist rows tied to a tb_htlist htid go first, then
        /// every tb_htlist row.
        /// </summary>
        public static int clear_htlist()
        {
            string sql1 = "delete from tb_htjjscanelist where htjjid in (select htid from tb_htlist)";//先删除从表数据
            string sql2 = "delete from tb_htlist";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }//合同表
        /// <summary>
        /// Empties tb_ziliaoset with a single unfiltered delete.
        /// </summary>
        public static int clear_ziliaoset()
        {
            string sql1 = "delete from tb_ziliaoset";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }

        public static int clear_xinybzh()
        {
            string sql1 = "delete from tb_xinybzh";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        /// <summary>
        /// Deletes all of tb_xinymoban and tb_xinymobaninfo; neither statement filters, so the
        /// order of the two calls does not change which rows are removed.
        /// </summary>
        public static int clear_xinymoban()
        {
            string sql1 = "delete from tb_xinymoban";
            string sql2 = "delete from tb_xinymobaninfo";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            return result;
        }

        /// <summary>
        /// Empties tb_xinyjieguo and then tb_xinyjieguolist, both without a filter, and sums the
        /// two results.
        /// </summary>
        public static int clear_xinyjieguo()
        {
            string sql1 = "delete from tb_xinyjieguo";
            string sql2 = "delete from tb_xinyjieguolist";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            return result;
        }
        //审核信息《
        public static int clear_danbaoinfo()
        {
            // Empties tb_danbaoinfo.
            string sql1 = "delete from tb_danbaoinfo";         

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        //》
        //审批信息《
        public static int clear_jiejulist()
        {
            // This filter matches htjjid against jiejueid, so it removes only the tb_htjjscanelist
            // rows belonging to tb_jiejulist entries and leaves the rows tied to tb_htlist for
            // clear_htlist.
            string sql1 = "delete from tb_htjjscanelist where htjjid in (select jiejueid from tb_jiejulist)";//先删除从表数据
            string sql2 = "delete from tb_jiejulist";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }
        //》
        //延期归还《
        public static int clear_borrowbackyanqi()
        {
            // Both statements are unfiltered, so the main table and its list table are emptied in
            // full.
            string sql1 = "delete from tb_borrowbackyanqi";
            string sql2 = "delete from tb_borrowbackyanqilist";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }
        /// <summary>
        /// Empties tb_borrowbackplan.
        /// </summary>
        public static int clear_borrowbackplan()
        {
            string sql1 = "delete from tb_borrowbackplan";          
            
            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);           

            return result;
        }
        /// <summary>
        /// Empties tb_borrowhuishou.
        /// </summary>
        public static int clear_borrowhuishou()
        {
            string sql1 = "delete from tb_borrowhuishou";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        /// <summary>
        /// Empties tb_borrowyanqi.
        /// </summary>
        public static int clear_borrowyanqi()
        {
            string sql1 = "delete from tb_borrowyanqi";           

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        //》
        //复核信息《
        public static int clear_fuhe()
        {
            // Empties tb_borrowhshbank, tb_borrowhshbanknet and tb_borrowhshcash in that order and
            // returns the sum of the three results.
            string sql1 = "delete from tb_borrowhshbank";
            string sql2 = "delete from tb_borrowhshbanknet";
            string sql3 = "delete from tb_borrowhshcash";  

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            result += dbsql.ExcuteSuccess(sql3);

            return result;
        }
        //》
        //缴费信息《 
        public static int clear_jiaofei()
        {
            // Empties tb_jiaofei.
            string sql1 = "delete from tb_jiaofei";            

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        //》
        //放款信息《 
        public static int clear_fangkuanlist()
        {
            // Empties tb_fangkuanlist.
            string sql1 = "delete from tb_fangkuanlist";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);

            return result;
        }
        //》
        //任务《 
        public static int clear_task()
        {
            // Clears workflow data by emptying wf_xm, wf_task and wf_taskhistory, which leaves the
            // history queries further down with no rows to join.
            string sql1 = "delete from wf_xm";
            string sql2 = "delete from wf_task";
            string sql3 = "delete from wf_taskhistory";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            result += dbsql.ExcuteSuccess(sql3);

            return result;
        }
        //》
        //消息《 
        public static int clear_message()
        {
            // Empties tb_message, tb_messagejshlist and tb_appendentlist in that order and sums
            // the results.
            string sql1 = "delete from tb_message";
            string sql2 = "delete from tb_messagejshlist";
            string sql3 = "delete from tb_appendentlist";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            result += dbsql.ExcuteSuccess(sql3);
          

            return result;
        }
        //》
        //客户回访《 
        public static int clear_customerdch()
        {
            // Empties tb_customerdch, tb_customerdchfjlist and tb_customerdchimage in that order
            // and sums the results.
            string sql1 = "delete from tb_customerdch";
            string sql2 = "delete from tb_customerdchfjlist";
            string sql3 = "delete from tb_customerdchimage";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            result += dbsql.ExcuteSuccess(sql3);

            return result;
        }
        //》
        //职责维护《 
        public static int clear_bumenduty()
        {
            // Empties tb_bumenduty.
            string sql1 = "delete from tb_bumenduty";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            return result;
        }
        //》
        //积分等级《 
        public static int clear_jfdjsz()
        {
            // Empties tb_grade and then tb_integral and returns the sum of both results.
            string sql1 = "delete from tb_grade";
            string sql2 = "delete from tb_integral"; 

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            result += dbsql.ExcuteSuccess(sql2);
            return result;
        }
        //》
        //礼品管理《 
        public static int clear_lpgl()
        {
            // Empties tb_gift.
            string sql1 = "delete from tb_gift";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            return result;
        }
        //》
        //礼品等级《 
        public static int clear_lpdjsz()
        {
            // Empties tb_giftset.
            string sql1 = "delete from tb_giftset";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            return result;
        }
        //》
        //礼品领取《 
        public static int clear_lplqjl()
        {
            // Empties tb_provide.
            string sql1 = "delete from tb_provide";

            DbObjectSql dbsql = new DbObjectSql();
            int result = 0;

            result += dbsql.ExcuteSuccess(sql1);
            return result;
        }//》
        #endregion
        public static int comzhtao_delete_all()//删除机构账套
        {
            string[] fields = new string[] { };
            string[] values = new string[] { };

            // Keeps only the rows whose comkind is '总公司'; rows with a NULL comkind also survive,
            // because != compared with NULL does not evaluate to true under standard SQL null
            // handling.
            string sql13 = "delete from tb_comzhtao where comkind !='总公司' ";

            // fields and values are empty, so this loop never runs and sql13 is sent exactly as
            // written; the same holds for every method below that declares empty arrays.
            for (int i = 0; i < values.Length; i++)
            {
                sql13 = sql13.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql13);
        }

        /// <summary>
        /// Clears tb_accountbank and then, conditionally, tb_accounttongji.
        /// </summary>
        public static int deleteAccount_number_all()//删除账户信息
        {
            string[] fields = new string[] { };
            string[] values = new string[] { };

            string sql = "delete from tb_accountbank";
            string sql1 = "delete from tb_accounttongji ";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
                sql1 = sql1.Replace(fields[i], values[i]);
            }

            DbObjectSql dbsql = new DbObjectSql();
            int result = dbsql.ExcuteSuccess(sql);

            // tb_accounttongji is cleared only when the first call returns a positive value; a
            // zero or negative result skips the second delete and is returned unchanged.
            if (result > 0)
            {
                result += dbsql.ExcuteSuccess(sql1);
            }

            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal: O'Neil becomes
        /// O''Neil, which SQL Server reads back as O'Neil. It changes nothing else in the text, and
        /// a null value throws NullReferenceException.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value.Replace("'", "''");
        }

        #region 费用相关

        /// <summary>
        /// Deletes every tb_recordpay row whose zhrOrzhchkind equals type exactly; a null type
        /// throws at type.ToString() before any SQL runs.
        /// </summary>
        public static int del_expend_all(string type)
        {
            string[] fields = new string[] { "@type" };
            string[] values = new string[] { EscapeQuotes(type.ToString()) };
            DbObjectSql dbsql = new DbObjectSql();
            // The placeholder sits inside quotes, so the escaped value becomes a string literal:
            // type A yields where zhrOrzhchkind='A'.
            string sql = "delete from  tb_recordpay  where zhrOrzhchkind='@type'";
            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            return dbsql.ExcuteSuccess(sql);

        }
        #endregion

        /// <summary>
        /// Empties tb_customer, tb_customerlink and tb_customerlinkcline in that order and sums the
        /// three results.
        /// </summary>
        public static int customer_delete_all()//删除客户的所有机构相关信息
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };


            string sql = "delete from tb_customer ";

            string sql1 = "delete from tb_customerlink ";

            string sql2 = "delete from tb_customerlinkcline ";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
                sql1 = sql1.Replace(fields[i], values[i]);
                sql2 = sql2.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();

            int result = dbsql.ExcuteSuccess(sql);

            result += dbsql.ExcuteSuccess(sql1);

            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }

        /// <summary>
        /// Empties tb_xudai and then tb_xudaibackplan; the total is the sum of both results.
        /// </summary>
        public static int xudai_delete_byid_all() //所有的续贷有关删除
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };

            string sql1 = "delete from tb_xudai";

            string sql2 = "delete from tb_xudaibackplan ";

            for (int i = 0; i < values.Length; i++)
            {
                sql1 = sql1.Replace(fields[i], values[i]);
            }

            DbObjectSql dbsql = new DbObjectSql();
            int result = dbsql.ExcuteSuccess(sql1);

            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }

        /// <summary>
        /// Empties tb_daikuandaichang with one unfiltered delete.
        /// </summary>
        public static int tb_daikuandaichang_delete_all()//删除 tb_daikuandaichang
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };

            string sql = "delete from tb_daikuandaichang ";


            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Empties tb_daikuanzhuichang with one unfiltered delete.
        /// </summary>
        public static int tb_daikuanzhuichang_delete_all()//删除 tb_daikuanzhuichang
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };

            string sql = "delete from tb_daikuanzhuichang ";


            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Empties tb_bsjianguancsh with one unfiltered delete.
        /// </summary>
        public static int tb_bsjianguancsh_delete_all()//电话回访删除
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };


            string sql = "delete from tb_bsjianguancsh ";

           

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
              
            }
            DbObjectSql dbsql = new DbObjectSql();

            int result = dbsql.ExcuteSuccess(sql);

           

            return result;
        }

        /// <summary>
        /// Empties tb_bsjianguan and then tb_bsjianguanfjlist. clear_lenddengji and
        /// clear_borrowkaihu remove only the tb_bsjianguan rows linked to their own tables, whereas
        /// this removes all of them.
        /// </summary>
        public static int bsjianguan_delete_all()//贷后管理删除
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };


            string sql = "delete from tb_bsjianguan ";

            string sql2 =  "delete from tb_bsjianguanfjlist";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
                sql2 = sql2.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();

            int result = dbsql.ExcuteSuccess(sql);

            result += dbsql.ExcuteSuccess(sql2);

            return result;
        }
        #region 任务工单
        /// <summary>
        /// Returns pending tasks from view_tasktome_no with the newest 申请时间 first, leaving out any
        /// task whose 审批流程 contains 事后监管.
        /// </summary>
        public static DataSet task_no_select_all(string topsql)//所有待办任务
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };


            // topsql is spliced in as given between select and the column list, so the caller sets
            // the row limit: top 20 produces select top 20 view_tasktome_no.*, and an empty string
            // returns every matching row.
            string sql = "select " + topsql + " view_tasktome_no.* from view_tasktome_no where 审批流程 not like '%事后监管%' order by 申请时间 desc";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);

            }

            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteDataSet(sql);

        }
        /// <summary>
        /// Same query as task_no_select_all, narrowed to tasks whose 审批人公司名称 equals comname.
        /// </summary>
        public static DataSet task_no_select_all_bycomname(string comname, string topsql)//公司所有待办任务
        {
            string[] fields = new string[] { "@comname" };

            string[] values = new string[] { EscapeQuotes(comname.ToString()) };


            // comname is quote-escaped and wrapped in quotes; a null comname throws in ToString
            // before the query is built.
            string sql = "select " + topsql + " view_tasktome_no.* from view_tasktome_no where 审批流程 not like '%事后监管%' and 审批人公司名称='@comname' order by 申请时间 desc";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }

            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteDataSet(sql);

        }
        /// <summary>
        /// Returns, as one DataSet ordered newest first, the pending tasks one person may act on
        /// within one company, plus the tasks of projects whose state is 退回.
        /// </summary>
        public static DataSet task_no_select_byStepmenid(string stepmenid, string xm, string comname, string topsql)//根据环节，姓名，公司查询任务
        {
            string[] fields = new string[] { "@stepmenid", "@xm", "@comname" };

            // stepmenid is not quote-escaped because it is placed after in without quotes, so the
            // caller must pass a ready SQL list such as ('A','B'); xm and comname are escaped and
            // then quoted.
            string[] values = new string[] { stepmenid.ToString(), EscapeQuotes(xm.ToString()), EscapeQuotes(comname.ToString()) };

            // The first branch keeps tasks assigned to a role in the list or directly to xm, then
            // drops any the person already handled at that step. It builds a key from xm, project
            // id, task id and step number (person X, project P1, task T1, step 2 gives XP1T12) and
            // excludes the task when the same key appears in the joined history. Tasks without a
            // history row (domenxm null) are kept. The second branch adds 退回 projects regardless
            // of history, and distinct collapses rows that both branches return.
            string sql = "select distinct " + topsql + " * from (select view_tasktome_no.* from view_tasktome_no left join wf_taskhistory on view_tasktome_no.项目编号=wf_taskhistory.xmid and view_tasktome_no.审批顺序=wf_taskhistory.stepxh where 审批流程 not like '%事后监管%' and (审批角色 in @stepmenid or 审批角色='@xm') and 审批人公司名称='@comname' and (domenxm is null or ('@xm'+项目编号+任务编号+Convert(varchar(10),审批顺序) not in (select domenxm+xmid+taskid+Convert(varchar(10),wf_workflow.stepxh) as domenxm2 from view_tasktome_no inner join wf_taskhistory on view_tasktome_no.项目编号=wf_taskhistory.xmid and view_tasktome_no.任务编号=wf_taskhistory.taskid and view_tasktome_no.审批顺序=wf_taskhistory.stepxh left join wf_workflow on wf_workflow.workflowname= view_tasktome_no.审批流程 and wf_workflow.stepxh=view_tasktome_no.审批顺序 where 审批流程 not like '%事后监管%' and (审批角色 in @stepmenid or 审批角色='@xm') and 审批人公司名称='@comname'))) union all  select view_tasktome_no.* from view_tasktome_no INNER join wf_taskhistory on view_tasktome_no.项目编号=wf_taskhistory.xmid and view_tasktome_no.审批顺序=wf_taskhistory.stepxh INNER join wf_xm on wf_taskhistory.xmid=wf_xm.xmid where 审批流程 not like '%事后监管%' and (审批角色 in @stepmenid or 审批角色='@xm') and 审批人公司名称='@comname' and wf_xm.xmstate='退回') as tempx  order by 申请时间 desc";

            // Each placeholder is replaced everywhere it occurs, so the copies of @stepmenid, @xm
            // and @comname in both branches and in the subquery all get the same values; topsql
            // follows distinct, so top 10 limits the rows after deduplication.
            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }


            DbObjectSql dbsql = new DbObjectSql();


            return dbsql.ExcuteDataSet(sql);
        }
        /// <summary>
        /// Moves one wf_taskhistory row to a new step number by matching taskid, xmid and the
        /// current stepxh and setting stepxh to newstepxh.
        /// </summary>
        public static int taskhistory_update_stepxh(string taskid, string xmid, int stepxh, string stepmenid, string newstepxh)//根据 taskid,xmid 修改顺序号
        {
            string[] fields = new string[] { "@taskid", "@xmid", "@stepxh", "@stepmenid", "@newstepxh" };

            string[] values = new string[] { EscapeQuotes(taskid.ToString()), EscapeQuotes(xmid.ToString()), stepxh.ToString(), stepmenid.ToString(), EscapeQuotes(newstepxh.ToString()) };



            // @stepxh is left unquoted because stepxh is an int, while @newstepxh is written as a
            // quoted string that SQL Server converts to the column type. Replacing @stepxh cannot
            // disturb @newstepxh, since that placeholder does not contain the text @stepxh.
            string sql1 = "update wf_taskhistory set stepxh = '@newstepxh' where taskid='@taskid' and xmid='@xmid' and stepxh=@stepxh ";


            for (int i = 0; i < values.Length; i++)
            {
                sql1 = sql1.Replace(fields[i], values[i]);

            }
            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteSuccess(sql1);
        }

        #endregion
        //审核信息《
        #region 合同表相关操作

        public static int htlist_add(string djid, string htid, string htname,string comformren,string comformtime,string htfile,string htfilename, string httype,string htmaker,string htmaketime,string remark,string htstate)
        {

            // The file-name placeholder is @2htfilename, not @htfilename, because @htfile is
            // replaced earlier in the loop and is a prefix of @htfilename: with the plain name,
            // htfile a.doc would turn @htfilename into a.docname and the real file name would
            // never be inserted.
            string[] fields = new string[] { "@djid","@htid", "@htname", "@comformren", "@comformtime", "@htfile", "@2htfilename",  "@httype", "@htmaker", "@htmaketime","@remark","@htstate" };

            string[] values = new string[] { EscapeQuotes(djid.ToString()), EscapeQuotes(htid.ToString()), EscapeQuotes(htname.ToString()), EscapeQuotes(comformren.ToString()), EscapeQuotes(comformtime.ToString()), EscapeQuotes(htfile.ToString()), EscapeQuotes(htfilename.ToString()), EscapeQuotes(httype.ToString()), EscapeQuotes(htmaker.ToString()),   EscapeQuotes(htmaketime.ToString()), EscapeQuotes(remark.ToString()), EscapeQuotes(htstate.ToString()) };

            // Every value goes in as a quoted string literal, so columns of other types depend on
            // SQL Server converting the text implicitly.
            string sql = "insert into tb_htlist(djid,htid,htname,comformren,comformtime, htfile,htfilename,httype,htmaker,htmaketime,remark,htstate) values('@djid','@htid','@htname','@comformren','@comformtime','@htfile','@2htfilename','@httype', '@htmaker','@htmaketime','@remark','@htstate')";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }

            DbObjectSql dbsql = new DbObjectSql();
            // The return value is whatever IndertData gives for the insert.
            return dbsql.IndertData(sql);
        }
        /// <summary>
        /// Updates one tb_htlist row located by its numeric id; unlike htlist_add it leaves htfile
        /// untouched and can overwrite djid and htid.
        /// </summary>
        public static int htlist_update_byid(int id, string djid, string htid, string htname, string comformren, string comformtime, string htfilename, string httype, string htmaker, string htmaketime, string remark, string htstate)
        {

            // @id is replaced first, but it is not a prefix of @djid or @htid (after the @ those
            // continue with d and h, not id), so the later placeholders remain intact.
            string[] fields = new string[] { "@id", "@djid" ,"@htid", "@htname", "@comformren", "@comformtime", "@2htfilename", "@httype", "@htmaker", "@htmaketime", "@remark", "@htstate" };

            string[] values = new string[] { id.ToString(), EscapeQuotes(djid.ToString()), EscapeQuotes(htid.ToString()), EscapeQuotes(htname.ToString()), EscapeQuotes(comformren.ToString()), EscapeQuotes(comformtime.ToString()), EscapeQuotes(htfilename.ToString()), EscapeQuotes(httype.ToString()), EscapeQuotes(htmaker.ToString()),  EscapeQuotes(htmaketime.ToString()), EscapeQuotes(remark.ToString()), EscapeQuotes(htstate.ToString()) };

            // id is an int and goes in unquoted, so where id=@id becomes, for example, where
            // id=42.
            string sql = "update tb_htlist set djid='@djid',htid='@htid',htname='@htname',comformren='@comformren',comformtime='@comformtime', htfilename='@2htfilename',httype='@httype',htmaker='@htmaker',htmaketime='@htmaketime',remark='@remark',htstate='@htstate' where id=@id";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Updates the contract matched by both htid and djid, including the seal and signature
        /// columns; djid and htid appear only in the where clause, so they pick the row but are
        /// never changed.
        /// </summary>
        public static int htlist_update(string djid, string htid, string htname, string comformren, string comformtime, string htfilename, string httype, string htmaker, string htmaketime, string remark, string htmarkren, string htmarktime, string markname, string signer, string signtime, string htstate)
        {

            string[] fields = new string[] { "@djid" ,"@htid", "@htname", "@comformren", "@comformtime", "@htfilename", "@httype", "@htmaker", "@htmaketime", "@remark", 
                "@htmarkren","@htmarktime","@markname","@signer","@signtime","@htstate" };

            string[] values = new string[] { (djid.ToString()), htid.ToString(), htname.ToString(), comformren.ToString(), comformtime.ToString(), htfilename.ToString(), httype.ToString(), htmaker.ToString(), htmaketime.ToString(), remark.ToString(),htmarkren.ToString(), 
                htmarktime.ToString(),markname.ToString(),signer.ToString(),signtime.ToString(),
                htstate.ToString() };
            // Escaping runs in a single pass over the array instead of around each value, with the
            // same effect: every value has its single quotes doubled before substitution.
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = EscapeQuotes(values[i]);
            }

            // No placeholder among these fields is a prefix of another, so the plain @htfilename
            // name works here without the @2 form used above.
            string sql = "update tb_htlist set htname='@htname',comformren='@comformren',comformtime='@comformtime',htfilename='@htfilename',httype='@httype',htmaker='@htmaker',htmaketime='@htmaketime',remark='@remark',htmarkren='@htmarkren',htmarktime='@htmarktime',markname='@markname',signer='@signer',signtime='@signtime',htstate='@htstate' where htid='@htid' and djid='@djid'";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Records who printed the contract and when, on the rows matching both djid and htid; no
        /// other column changes.
        /// </summary>
        public static int htlist_print(string djid, string htid, string printren, string printtime)
        {

            string[] fields = new string[] { "@djid","@htid", "@printren", "@printtime" };

            string[] values = new string[] { EscapeQuotes(djid.ToString()), EscapeQuotes(htid.ToString()), EscapeQuotes(printren.ToString()), EscapeQuotes(printtime.ToString()) };

            string sql = "update tb_htlist set printren='@printren',printtime='@printtime' where djid='@djid' and htid='@htid'";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Returns the contracts of one business record under Chinese column headings, highest id
        /// first; id and htfile are not returned, and callers read columns by these aliases.
        /// </summary>
        public static DataSet htlist_select_djid(string djid)//注意返回的字段
        {

            string[] fields = new string[] { "@djid" };

            string[] values = new string[] { EscapeQuotes(djid.ToString()) };

            string sql = "select djid as 业务流水号,htid as 合同编号,htname as 合同名称,comformren as 合同审核人,comformtime as 审核时间,printren as 合同打印人,printtime as 打印时间,htfilename as 文件名,httype as 合同类别,htstate as 合同状态,htmaker as 合同制作人,htmaketime as 制作时间,remark as 备注,htmarkren as 合同签章人,htmarktime as 签章时间,markname as 印章名称,signer as 合同签字人,signtime as 签字时间 from tb_htlist  where djid= '@djid' order by id desc";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(sql);
        }
        /// <summary>
        /// htid is matched against infoid, the business serial number from wf_xm, and like is used
        /// without added wildcards, so it behaves as an equality test unless the value itself
        /// contains % or _.
        /// </summary>
        public static DataSet shhlist_select_byhtid(string htid)
        {

            string[] fields = new string[] { "@htid" };

            string[] values = new string[] { EscapeQuotes(htid.ToString()) };

            // The inner union merges finished steps from wf_taskhistory with open ones from
            // wf_task. Open rows get a one-space dotime, result 待处理 and remark 无, and their
            // handler is the xm of a tb_userinfo user in the same company whose powers or xm
            // equals the step, or the step value itself when no user matches. Through the left
            // join, an open task matched by several users appears once per user.
            string sql = @"select id as 编号,taskid as 任务编号,xmid as 项目编号,infoid as 业务流水号,借款客户,出借客户,workflowname as 处理流程,stepaction as 处理活动,stepxh as 处理顺序,stepmenid as 处理环节,domenxm as 处理人,dotime as 处理时间,result as 处理结果,remark as 处理意见,comname as 审批人公司,steparea as 申请人公司 from (
select wf_taskhistory.id as id,wf_taskhistory.taskid as taskid,wf_xm.xmid as xmid,wf_xm.infoid as infoid,workflowname,stepaction,stepxh,stepmenid,domenxm,dotime,result,remark,wf_taskhistory.comname,wf_xm.comname as steparea,jkcsname as 借款客户,dkcsname as 出借客户 from wf_taskhistory,wf_xm where wf_taskhistory.xmid=wf_xm.xmid 
union all
select wf_task.id as id,wf_task.taskid as taskid,wf_task.xmid as xmid,wf_xm.infoid as infoid,workflowname,stepaction,stepxh,stepmenid,isnull(xm,stepmenid) as domenxm,' ' as dotime,'待处理' as result,'无' as remark,wf_task.comname,wf_xm.comname as steparea,jkcsname as 借款客户,dkcsname as 出借客户 from wf_task inner join wf_xm on wf_task.xmid=wf_xm.xmid left join tb_userinfo on wf_task.comname=tb_userinfo.combyuser and (wf_task.stepmenid=tb_userinfo.powers or wf_task.stepmenid=tb_userinfo.xm)
) as tempx where tempx.infoid like '@htid' order by dotime";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(sql);
        }
        /// <summary>
        /// Returns only completed history steps, with no wf_task rows, for one infoid as a reader
        /// with the latest dotime first; the caller owns the reader and must close it.
        /// </summary>
        public static SqlDataReader shhlist_select_byhtid_dr(string infoid)
        {

            string[] fields = new string[] { "@infoid" };

            string[] values = new string[] { EscapeQuotes(infoid.ToString()) };

            string sql = "select id as 编号,taskid as 任务编号,xmid as 项目编号,infoid as 业务流水号,借款客户,出借客户,workflowname as 处理流程,stepaction as 处理活动,stepxh as 处理顺序,stepmenid as 处理环节,domenxm as 处理人,dotime as 处理时间,result as 处理结果,remark as 处理意见,comname as 审批人公司,steparea as 申请人公司 from (select wf_taskhistory.id as id,wf_taskhistory.taskid as taskid,wf_xm.xmid as xmid,wf_xm.infoid as infoid,workflowname,stepaction,stepxh,stepmenid,domenxm,dotime,result,remark,wf_taskhistory.comname,wf_xm.comname as steparea,jkcsname as 借款客户,dkcsname as 出借客户 from wf_taskhistory,wf_xm where wf_taskhistory.xmid=wf_xm.xmid) as tempx where tempx.infoid='@infoid' order by dotime desc ";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }

            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteReader(sql);

        }
        /// <summary>
        /// Counts the wf_taskhistory rows joined to wf_xm for one infoid, the same rows
        /// shhlist_select_byhtid_dr reads, and returns the number ReadRowCount yields for that
        /// query.
        /// </summary>
        public static int shhlist_select_count(string infoid)
        {
            string[] fields = new string[] { "@infoid" };

            string[] values = new string[] { EscapeQuotes(infoid.ToString()) };

            string sql = "select count(id) from (select wf_taskhistory.id as id,wf_taskhistory.taskid as taskid,wf_xm.xmid as xmid,wf_xm.infoid as infoid,workflowname,stepaction,stepxh,stepmenid,domenxm,dotime,result,remark,wf_taskhistory.comname,wf_xm.comname as steparea,jkcsname as 借款客户,dkcsname as 出借客户 from wf_taskhistory,wf_xm where wf_taskhistory.xmid=wf_xm.xmid) as tempx where tempx.infoid='@infoid' ";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }

            int row_count = 0;
            DbObjectSql dbsql = new DbObjectSql();
            row_count = dbsql.ReadRowCount(sql);
            return row_count;
        }
        /// <summary>
        /// Returns all raw tb_htlist columns for one djid as an unordered reader; the caller must
        /// close it.
        /// </summary>
        public static SqlDataReader htlist_select_djid_dr(string djid)//注意返回的字段
        {

            string[] fields = new string[] { "@djid" };

            string[] values = new string[] { EscapeQuotes(djid.ToString()) };

            string sql = "select * from tb_htlist where djid='@djid'";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }
            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteReader(sql);
        }


        /// <summary>
        /// Deletes one contract row by id, with the int placed in the SQL unquoted.
        /// </summary>
        public static int htlist_delete_byid(int id)//根据id删除记录
        {

            string[] fields = new string[] { "@id" };

            string[] values = new string[] { (id.ToString()) };

            string sql = "delete from tb_htlist where id=@id";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);

            }

            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteSuccess(sql);
        }
        /// <summary>
        /// Deletes every tb_htlist row carrying this htid.
        /// </summary>
        public static int htlist_delete_byhtid(string htid)//根据htid删除记录
        {

            string[] fields = new string[] { "@htid" };

            string[] values = new string[] { EscapeQuotes(htid.ToString()) };

            string sql = "delete from tb_htlist where htid='@htid'";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);

            }

            DbObjectSql dbsql = new DbObjectSql();

            return dbsql.ExcuteSuccess(sql);
        }

        /// <summary>
        /// Returns the tb_htmobanmark rows except those whose tb names one of the four listed
        /// tables; rows with a NULL tb are excluded as well, since &lt;&gt; against NULL is not
        /// true.
        /// </summary>
        public static DataSet htmobanmark_select_dr2()
        {
            string[] fields = new string[] { };

            string[] values = new string[] { };

            string sql = "select * from tb_htmobanmark where tb <> 'tb_customerinfocom_danbao' and tb <> 'tb_customerinfo_danbao' and tb <> 'tb_zhiyawuinfo' and tb <> 'tb_diyawuinfo'";

            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace(fields[i], values[i]);
            }

            DbObjectSql dbsql = new DbObjectSql();
            return dbsql.ExcuteDataSet(sql);
        }//《新的打印标识
        #endregion

    }
}
