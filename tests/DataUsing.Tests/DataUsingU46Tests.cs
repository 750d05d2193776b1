/*
 * Integration tests for the static data-access wrappers in DbManageSql, run against a live SQL
 * Server database. Each test seeds rows tagged with the per-instance string t or number n, either
 * through the wrappers or through raw SQL sent with Exec. It then calls the add, update, select
 * and delete wrappers and checks affected-row counts, and reads values back with the DbRows
 * helpers One, Col and Vals. The private helpers Sql, Val and Id query tables directly, so the
 * tests can check stored state without going through the wrappers. The reset tests empty whole
 * tables, so their checks use lower bounds or filter on the run tag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using Xunit;
using static DbRows;
using static DataUsing.DbManageSql;

public class DataUsingU46Tests
{
    /// <summary>
    /// Eight hex characters from a fresh GUID, appended to every key and name a test writes. xUnit
    /// builds a new class instance for each test method, so each test gets its own tag and its rows
    /// do not collide with leftover data or other tests.
    /// </summary>
    private readonly string t = Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// Random number used where a column or argument needs an integer tag. Random.Next excludes its
    /// upper bound, so the value is always six digits, from 100000 to 999998.
    /// </summary>
    private readonly int n = new Random().Next(100000, 999999);
    /// <summary>
    /// Static, so it is computed once when the type initialises; every test that passes today sends
    /// the same text in yyyy-MM-dd form.
    /// </summary>
    private static readonly string today = DateTime.Today.ToString("yyyy-MM-dd");

    /// <summary>
    /// Opens a reader for ad-hoc SQL through DbObjectSql, so checks can bypass the wrappers under
    /// test.
    /// </summary>
    private static SqlDataReader Sql(string sql) => new DbObjectSql().ExcuteReader(sql);

    /// <summary>
    /// Reads column "v" of the query result, so every query passed in must alias the value it wants
    /// as v.
    /// </summary>
    private static string Val(string sql) => One(Sql(sql), "v");

    /// <summary>
    /// Takes the highest id among rows matching the condition, which is the most recently inserted
    /// one. The query needs at least one match for int.Parse to get a number.
    /// </summary>
    private static int Id(string table, string where) => int.Parse(Val("select max(id) as v from " + table + " where " + where));

    [Fact]
    public void U46_DataItemSettingLookup()
    {
        // Two rows share the kind and nature and differ only by document name. Getting num 2 back
        // shows the lookup matches on all three arguments rather than returning the first row of
        // the kind.
        Exec("insert into tb_ziliaoset(cskind,csxingzhi,ziliaoname,num) values('" + t + "','个人','身份证',1)");
        Exec("insert into tb_ziliaoset(cskind,csxingzhi,ziliaoname,num) values('" + t + "','个人','户口本',2)");
        Assert.Equal("2", One(Dchziliaoset_select_bycskindxingzhiname_dr(t, "个人", "户口本"), "num"));
    }

    [Fact]
    public void U47_SurveyPurposes()
    {
        dchmudi_add(t + "a");
        // This value ends in a single quote, so it checks that a quote inside the value survives
        // the insert and is stored unchanged, as the next assertion reads it back.
        dchmudi_add(t + "b'");
        string f = "调查目的 like '" + t + "%'";
        // The expected order puts the later insert first, so the listing is expected to return the
        // newest rows first.
        Assert.Equal(new[] { t + "b'", t + "a" }, Col(dchmudi_select(), "调查目的", f));
        // Index 0 is the quoted entry because of the newest-first order. Deleting it by number
        // must affect exactly one row.
        Assert.Equal(1, dchmudi_delete(int.Parse(Col(dchmudi_select(), "编号", f)[0])));
        // The reader variant exposes the raw column name mudi instead of the display caption, and
        // only the unquoted entry remains.
        Assert.Equal(new[] { t + "a" }, Col(dchmudi_select_dr(), "mudi", "mudi like '" + t + "%'"));
    }

    [Fact]
    public void U48_SystemRoles()
    {
        userpower_add(t + "a", "部" + t, "经理");
        userpower_add(t + "b", "部" + t, "职员");
        Assert.Equal("职员", One(userpower_select_byname(t + "b"), "duty"));
        // Both roles were added under the same department, so filtering by that department's
        // caption must yield two ids.
        string[] ids = Col(userpower_select2(), "编号", "对应部门='部" + t + "'");
        Assert.Equal(2, ids.Length);
        Assert.Equal(1, userpower_delete(int.Parse(ids[0])));
        // The first role is removed by number and the second by role name, each affecting one row,
        // so no role of the department remains.
        Assert.Equal(1, userpower_delete_bystepmenid(t + "a"));
        Assert.Empty(Col(userpower_select_dr(), "id", "bumen='部" + t + "'"));
    }

    [Fact]
    public void U49_UsersByRoleAndSettingRoles()
    {
        // Branch-type company whose name is used as the combyuser of the first user below. The
        // remaining fields are left blank.
        comzhtao_add("公司" + t, "分公司", t, "", "", "", "", "", "", "", "", "", "", "", "", "");
        // The powers column holds several role names joined by ';'. This user holds R1 and R2 and
        // belongs to the seeded company.
        Exec("insert into tb_userinfo(userid,xm,powers,combyuser) values('" + t + "1','甲" + t + "','R1" + t + ";R2" + t + "','公司" + t + "')");
        // The second user holds only R2 and belongs to a company with no row in tb_comzhtao.
        Exec("insert into tb_userinfo(userid,xm,powers,combyuser) values('" + t + "2','乙" + t + "','R2" + t + "','别处" + t + "')");
        // Only one of the two users is expected in this listing, the one whose company exists, and
        // that row reports the company's type.
        Assert.Equal(new[] { "分公司" }, Col(userpower_select(), "公司类型", "用户名 like '" + t + "%'"));
        // With the branch kind the search stays within the named company, so only the first user
        // matches role R2.
        Assert.Equal(new[] { t + "1" }, Col(usersinfo_selectbystepmenid_like("R2" + t, "公司" + t, "分公司", ""), "用户名"));
        // With the head-office kind the company limit is expected to drop, so both holders of R2
        // are returned.
        Assert.Equal(2, Col(usersinfo_selectbystepmenid_like("R2" + t, "公司" + t, "总公司", ""), "用户名").Length);
        Assert.Equal(2, Col(usersinfo_selectby_stepmenid_like("R2" + t), "userid").Length);
        Assert.Equal(new[] { t + "1" }, Col(usersinfo_selectby_stepmenid_comname_like("R2" + t, "公司" + t), "userid"));
        // Registers role R1 under the test department, so the department search below can map the
        // department to users who hold R1.
        userpower_add("R1" + t, "部" + t, "");
        // An empty role with a department filter is expected to find users whose powers include a
        // role of that department, which is only the first user so far.
        Assert.Equal(new[] { t + "1" }, Col(usersinfo_selectby_stepmenid_bumen_like("", "部" + t), "userid"));
        // Updates powers by the user's display name, not by userid. One row is affected.
        Assert.Equal(1, usersinfo_update_pows("乙" + t, "R1" + t));
        // After the update both users hold R1, so the department search now returns two.
        Assert.Equal(2, Col(usersinfo_selectby_stepmenid_bumen_like("R1" + t, "部" + t), "userid").Length);
        Assert.Empty(Col(usersinfo_selectby_stepmenid_like("无" + t), "userid"));
    }

    [Fact]
    public void U50_ContractTemplatesKindsAndChangeFlags()
    {
        string k = "借款" + t;
        // htmoban_add is expected to return the new row's id, which later steps use for update,
        // lookup and delete.
        int a = htmoban_add(k, "合同A" + t, "a.doc", "备注");
        int b = htmoban_add(k, "合同B" + t, "b.doc", "");
        Assert.Equal(1, htmoban_update(b, k, "合同B" + t, "b2.doc", "改"));
        Assert.Equal("b2.doc", One(htmoban_select_dr(b.ToString()), "htfilepath"));
        Assert.Equal(a.ToString(), One(htmoban_select_dr_byname("合同A" + t), "id"));
        // Remarks come back newest first: the updated second template, then the first.
        Assert.Equal(new[] { "改", "备注" }, Col(htmoban_select(k), "备注"));
        // An empty kind lists all templates, so the Col filter on the 类别 column narrows it to this
        // run's kind.
        Assert.Equal(2, Col(htmoban_select(""), "编号", "类别='" + k + "'").Length);
        Assert.Equal(2, Col(htmoban_select_borrow(k), "编号").Length);
        // The second argument names an id to leave out, so only template a is left.
        Assert.Equal(new[] { a.ToString() }, Col(htmoban_select_borrow(k, b.ToString()), "编号"));
        Assert.Equal(new[] { b.ToString(), a.ToString() }, Col(htmoban_select_lend(k), "编号"));
        // The caller quotes the excluded id itself, which suggests the wrapper splices this
        // argument into SQL as a list.
        Assert.Equal(new[] { b.ToString() }, Col(htmoban_select_lend(k, "'" + a + "'"), "编号"));
        Assert.Equal(2, Col(htmoban_select_dr(), "id", "kind='" + k + "'").Length);
        Assert.Equal(1, htmoban_delete(a));
        Exec("insert into tb_htmobanmark(tb,htmark) values('x" + t + "','甲')");
        Exec("insert into tb_htmobanmark(tb,htmark) values('y" + t + "','乙')");
        Assert.Equal(2, Col(htmobanmark_select_dr(), "htmark", "tb like '%" + t + "'").Length);
        // Passing two table names returns the marks of both tables; the single-name call below
        // returns only one.
        Assert.Equal(2, Col(htmobanmark_select_dr_bytb("x" + t, "y" + t), "htmark").Length);
        Assert.Equal("乙", One(htmobanmark_select_dr_bytb("y" + t), "htmark"));
        htmobanupdate_add(t);
        htmobanupdate_add(t + "b");
        Assert.Equal(t, One(htmobanupdate_select_dr(t), "updateuserid"));
        // Deletes every update record, not just this run's, so the count is only bounded below by
        // the two rows just added.
        Assert.True(htmobanupdate_delete() >= 2);
        Assert.Empty(Col(htmobanupdate_select_dr(t + "b"), "id"));
    }

    [Fact]
    public void U51_RoleModules()
    {
        userpowermodule_add(t + "r", "客户管理");
        userpowermodule_add(t + "s", "合同管理");
        // Single() also checks that exactly one module row exists for this role name.
        string id = Col(userpowermodule_select(), "编号", "角色名称='" + t + "s'").Single();
        Assert.Equal(1, userpowermodule_update(int.Parse(id), t + "s", "合同管理;贷款管理"));
        // Updates the module list by role name rather than by id. The third argument is a company
        // value not checked here.
        Assert.Equal(1, userpowermodule_updatebypowers(t + "r", "客户管理;报表", "公司"));
        Assert.Equal("客户管理;报表", One(userpowermodule_select_bypowers(t + "r"), "modulename"));
        Assert.Equal(1, userpowermodule_delete(t + "r"));
        // After the first role is deleted only the second role's row is left, carrying the list
        // written by the id-based update.
        Assert.Equal(new[] { "合同管理;贷款管理" }, Col(userpowermodule_select_dr(), "modulename", "stepmenid like '" + t + "%'"));
    }

    [Fact]
    public void U52_ApprovalFlowSteps()
    {
        string w = "流程" + t;
        // Step 1 of the flow, with a 3-day time limit and branch A. The long list of positional
        // arguments must match the wrapper's parameter order.
        workflow_add(w, 1, "经理", "总公司", "初审", "分公司A", "借款", "一人通过", "否", "顺序", 3, "否", "", "", "否");
        // Step 2 of the same flow, with a 2-day limit, also in branch A for now.
        workflow_add(w, 2, "总经理", "总公司", "终审", "分公司A", "借款", "一人通过", "否", "顺序", 2, "是", "", "", "否");
        // Indexing ids[0] and ids[1] as steps 1 and 2 relies on the listing returning steps in
        // step order; the order of the time limits checked below confirms it.
        string[] ids = Col(workflow_select_byworkflowname(w, ""), "编号");
        int id1 = int.Parse(ids[0]), id2 = int.Parse(ids[1]);
        Assert.Equal(id1.ToString(), One(workflow_select_by(w, 1, "经理", "总公司", "分公司A", "借款"), "id"));
        // by2 repeats the key lookup but skips id1. No other row shares step 1's values, so the
        // result is empty.
        Assert.Empty(Col(workflow_select_by2(id1, w, 1, "经理", "总公司", "分公司A", "借款"), "id"));
        // Full update of step 2: it moves to branch B, gets a different role and a 5-day limit.
        Assert.Equal(1, workflow_update(id2, 2, "董事长", "总公司", "终审", "分公司B", "借款", "一人通过", "否", "顺序", 5, "是", "p", "f", "是"));
        Assert.Equal(new[] { "董事长" }, Col(workflow_select("分公司B"), "审批角色", "审批流程='" + w + "'"));
        // An empty branch lists every step. The limits read back as 3 (step 1, unchanged) and 5
        // (step 2, updated).
        Assert.Equal(new[] { "3", "5" }, Col(workflow_select(""), "处理时效[天]", "审批流程='" + w + "'"));
        Assert.Equal(new[] { "经理" }, Col(workflow_select_byworkflowname(w, "分公司A"), "审批角色"));
        // This short overload rewrites only the step number and role of an existing step, here
        // moving step 1 to number 3.
        Assert.Equal(1, workflow_update(id1, w, 3, "主管"));
        Assert.Equal("3", One(workflow_select_byid(id1), "stepxh"));
        Assert.Equal(2, Col(workflow_select_workflowname(w), "id").Length);
        Assert.Equal(1, workflow_delete(id1));
        Assert.Equal(new[] { "董事长" }, Col(workflow_select_dr(), "stepmenid", "workflowname='" + w + "'"));
    }

    [Fact]
    public void U53_ModulesOfRoleList()
    {
        userpowermodule_add(t + "a", "客户管理");
        userpowermodule_add(t + "b", "客户管理");
        userpowermodule_add(t + "c", "合同管理");
        // The caller builds the parenthesised, quoted list of role names. Two roles share the same
        // module, yet one row is expected, so the result is treated as distinct values.
        Assert.Equal(new[] { "客户管理" }, Col(userpowermodule_select_bypowerlist("('" + t + "a','" + t + "b')"), "modulename"));
    }

    [Fact]
    public void U54_ProjectsTasksAndTaskHistory()
    {
        // The last argument names the business table the project refers to. The first two projects
        // use different tables so the delete variants below can target each one.
        Assert.Equal(1, xm_add(t, "流程", "张三", today, "审批中", "DJ" + t, "tb_borrowkaihu"));
        xm_add(t + "b", "流程", "李四", today, "审批中", "DJ" + t + "b", "tb_lenddengji");
        xm_add(t + "c", "流程", "李四", today, "审批中", "DJ" + t + "c", "tb_lenddengji");
        // Single() also checks that this run created exactly one project with this id.
        int id = int.Parse(Col(xm_select(), "编号", "项目ID='" + t + "'").Single());
        Assert.Equal(1, xm_update(id, t, "流程", "张三", today, "通过", "DJ" + t, "tb_borrowkaihu"));
        Assert.Equal("通过", Col(xm_select_dr(), "xmstate", "xmid='" + t + "'").Single());
        task_add("T" + t, t, 1, "经理", "待检出");
        task_add("U" + t, t, 2, "总经理", "待检出");
        // Filtering by role returns only the task whose handler role is that one, not the step-2
        // task.
        Assert.Equal(new[] { "T" + t }, Col(task_select_bystate("经理"), "任务ID", "项目ID='" + t + "'"));
        int tid = int.Parse(Col(task_select(), "编号", "任务ID='U" + t + "'").Single());
        Assert.Equal(1, task_update(tid, "U" + t, t, 2, "董事长", "待检出"));
        // Rewrites the handler of task T to the supervisor role, as the listing below shows.
        Assert.Equal(1, wf_task_updatejianguanren("T" + t, t, "监管员"));
        // The expected order is task T (step 1) before task U (step 2).
        Assert.Equal(new[] { "监管员", "董事长" }, Col(task_select_dr(), "stepmenid", "xmid='" + t + "'"));
        taskhistory_add("T" + t, t, 1, "经理" + t, "已处理");
        taskhistory_add("U" + t, t, 2, "经理" + t, "已处理");
        // Both history rows carry the same role, so index 0 is whichever the listing returns
        // first. The later checks do not depend on which one it is.
        int hid = int.Parse(Col(taskhistory_select_bypowers("经理" + t), "编号")[0]);
        Assert.Equal(1, taskhistory_update(hid, "U" + t, t, 2, "总经理" + t, "退回"));
        // The updated row is found by its new role, showing both the role and the state were
        // rewritten.
        Assert.Equal(new[] { "退回" }, Col(taskhistory_select(), "状态", "当前处理的系统角色名称='总经理" + t + "'"));
        Assert.Equal(1, taskhistory_delete(hid));
        // Deleting one of the two history rows leaves exactly one for the project.
        Assert.Single(Col(taskhistory_select_dr(), "id", "xmid='" + t + "'"));
        Assert.Equal(1, task_delete(tid));
        // After task U was deleted by id, only task T is left for the project, so the delete by
        // project affects one row.
        Assert.Equal(1, wf_task_deletebyxmid(t));
        Assert.Equal(1, wf_xm_deletebyxmid(t + "c"));
        // Deletes project b by its document id, not by project id or row number.
        Assert.Equal(1, xm_delete2("DJ" + t + "b"));
        Assert.Equal(1, xm_delete(id));
    }

    [Fact]
    public void U55_ApprovalHistoryOfABusiness()
    {
        // Both projects below point at this same business document, which the history lookups key
        // on.
        string i = "DJ" + t;
        xm_add(t, "借款审批" + t, "张三", today, "审批中", i, "tb_borrowkaihu");
        xm_add(t + "b", "放款审批" + t, "张三", today, "审批中", i + "b", "tb_borrowkaihu");
        // Fills in company and customer names directly, since xm_add takes no such arguments. The
        // later listing reports the borrower name from here.
        Exec("update wf_xm set comname='分公司',jkcsname='借" + t + "',dkcsname='贷" + t + "' where xmid like '" + t + "%'");
        taskhistory_add("T" + t, t, 1, "经理", "已处理");
        taskhistory_add("U" + t, t, 2, "总经理", "已处理");
        // History for the second project, left without action, handler or result, so it can be
        // told apart from the first project's rows.
        taskhistory_add("W" + t, t + "b", 1, "出纳", "已处理");
        // stepmenid=powers copies each row's role into the step-role column. Only the first
        // project's two history rows are filled in.
        Exec("update wf_taskhistory set stepaction='审批',stepmenid=powers,domenxm='王五',dotime='2024-01-01',result='通过',remark='同意',comname='总公司' where xmid='" + t + "'");
        // The second step gets a later time than the first.
        Exec("update wf_taskhistory set dotime='2024-01-02' where stepxh=2 and xmid='" + t + "'");
        // A user holding the role of the pending step 3 task, in that task's company. The combined
        // listing is expected to show this user's name as handler of the pending item.
        Exec("insert into tb_userinfo(userid,xm,powers,combyuser) values('" + t + "','赵六" + t + "','董事" + t + "','总公司" + t + "')");
        task_add("V" + t, t, 3, "董事" + t, "待检出");
        Exec("update wf_task set stepaction='终审',comname='总公司" + t + "' where xmid='" + t + "'");
        // The WF variant also filters by workflow name, so only the first project's two processed
        // steps appear, in step order.
        Assert.Equal(new[] { "经理", "总经理" }, Col(shhlist_select_byhtid_WF(i, "借款审批" + t), "处理环节"));
        DataSet all = shhlist_select_byhtid(i);
        // The pending item comes first with the handler taken from the user table, then the two
        // processed steps with the handler filled in above.
        Assert.Equal(new[] { "赵六" + t, "王五", "王五" }, Col(all, "处理人"));
        Assert.Equal(new[] { "待处理", "通过", "通过" }, Col(all, "处理结果"));
        // Both rows carry the borrower name set on the project rows.
        Assert.Equal(new[] { "借" + t, "借" + t }, Col(shhlist_select_byhtid_dr(i), "借款客户"));
        // The count matches the two processed steps of the first project.
        Assert.Equal(2, shhlist_select_count(i));
    }

    [Fact]
    public void U56_ResetDictionariesAndUsers()
    {
        Exec("insert into tb_userinfo(userid,xm) values('" + t + "','甲')");
        Exec("insert into tb_userinfo(userid,xm) values('admin','管理员')");
        userpower_add("系统管理员" + t, "", "");
        userpower_add(t, "", "");
        userpowermodule_add("系统管理员" + t, "全部");
        userpowermodule_add(t, "客户");
        dchmudi_add(t);
        htmoban_add(t, t, "", "");
        // Sum of affected rows across every reset call. Tables may hold rows from other tests, so
        // only a lower bound is checked.
        int sum = clear_userinfo() + clear_userpower() + clear_userpowermodule() + clear_workflow() + clear_logininfo() + clear_customerinfo()
            + clear_customerkind() + clear_laifangdj() + clear_paidway() + clear_yongtu() + clear_dchmudi() + clear_cstype() + clear_rateset()
            + clear_kemukind() + clear_htmoban();
        Assert.True(sum >= 6);
        // Every user except admin is expected to be removed.
        Assert.Equal("0", Val("select count(*) as v from tb_userinfo where userid<>'admin'"));
        Assert.NotEqual("0", Val("select count(*) as v from tb_userinfo where userid='admin'"));
        // Both roles end with the tag, but only one survives, namely the role whose name begins
        // with the system-administrator prefix.
        Assert.Equal("1", Val("select count(*) as v from tb_userpower where stepmenid like '%" + t + "'"));
        // Likewise only that role's module row, with the full-access value, is kept.
        Assert.Equal("全部", Val("select modulename as v from tb_userpowermodule where stepmenid like '%" + t + "'"));
        // Survey purposes and contract templates are emptied completely.
        Assert.Equal("0", Val("select (select count(*) from tb_dchmudi)+(select count(*) from tb_htmoban) as v"));
    }

    [Fact]
    public void U57_ResetBusinessTables()
    {
        Exec("insert into tb_jiaofei(danjuid) values('" + t + "')");
        Exec("insert into tb_comzhtao(comname,comkind) values('总" + t + "','总公司')");
        Exec("insert into tb_comzhtao(comname,comkind) values('分" + t + "','分公司')");
        Exec("insert into tb_recordpay(paynumber,zhrOrzhchkind) values('" + t + "','a" + t + "')");
        Exec("insert into tb_recordpay(paynumber,zhrOrzhchkind) values('" + t + "','b" + t + "')");
        xm_add(t, "", "", "", "", "", "");
        message_add(t, "", "", "", "", "", "", "", "", "", "", "", "", 0, 0);
        // Two inserts sent as one batch: a lend contract L and a borrow contract B for the stop
        // and supervision rows below.
        Exec("insert into tb_lenddengji(lendhtid) values('L" + t + "') insert into tb_borrowkaihu(borrowhtid) values('B" + t + "')");
        htlist_add("", "H" + t, "", "", "", "", "", "", "", "", "", "");
        jiejulist_add("", "J" + t, "", "", "", "", "");
        // L and B match the contracts just inserted, while X matches no contract and should
        // outlive the resets.
        foreach (string d in new[] { "L", "B", "X" })
        {
            bsstop_add(d + t, "", "", "", "", "", "");
            Exec("insert into tb_bsjianguan(djid) values('" + d + t + "')");
        }
        // H and J match the contract-list and release-list rows added above, and X again matches
        // nothing.
        foreach (string d in new[] { "H", "J", "X" }) htjjscane_add(d + t, "", "", "");
        int sum = clear_lenddengji() + clear_borrowkaihu() + clear_zhiyawuinfo() + clear_diyawuinfo() + clear_htlist() + clear_ziliaoset()
            + clear_xinybzh() + clear_xinymoban() + clear_xinyjieguo() + clear_danbaoinfo() + clear_jiejulist() + clear_borrowbackyanqi()
            + clear_borrowbackplan() + clear_borrowhuishou() + clear_borrowyanqi() + clear_fuhe() + clear_jiaofei() + clear_fangkuanlist()
            + clear_task() + clear_message() + clear_customerdch() + clear_bumenduty() + clear_jfdjsz() + clear_lpgl() + clear_lpdjsz()
            + clear_lplqjl() + comzhtao_delete_all() + deleteAccount_number_all() + del_expend_all("a" + t) + customer_delete_all()
            + xudai_delete_byid_all() + tb_daikuandaichang_delete_all() + tb_daikuanzhuichang_delete_all() + tb_bsjianguancsh_delete_all();
        Assert.True(sum >= 5);
        string f = " like '%" + t + "'";
        // The expected result is the X row in each of the three tables, with the L, B, H and J
        // rows gone. The union of three selects aliases its first column as v for Col.
        Assert.Equal(new[] { "X" + t, "X" + t, "X" + t }, Col(Sql("select djid as v from tb_bsstop where djid" + f + " union all select djid from tb_bsjianguan where djid" + f + " union all select htjjid from tb_htjjscanelist where htjjid" + f), "v"));
        // Removes the supervision row that the earlier resets left behind.
        Assert.True(bsjianguan_delete_all() >= 1);
        Assert.Equal("0", Val("select (select count(*) from tb_jiaofei)+(select count(*) from wf_xm)+(select count(*) from tb_message) as v"));
        // comzhtao_delete_all is expected to remove the branch but keep the head-office company.
        Assert.Equal(new[] { "总" + t }, Col(comzhtao_select(), "公司名称", "公司名称 like '%" + t + "'"));
        // del_expend_all removes only the pay record of the given kind, so the other record with
        // the same number is kept.
        Assert.Equal("b" + t, Val("select zhrOrzhchkind as v from tb_recordpay where paynumber='" + t + "'"));
    }

    [Fact]
    public void U58_ToDoTaskLists()
    {
        string c = "公司" + t, r = "经理" + t;
        workflow_add("流程" + t, 1, r, c, "初审", "", "", "", "", "", 1, "", "", "", "");
        // The first project has an ordinary workflow name.
        xm_add(t, "流程" + t, "张三", "2030-01-01", "审批中", "DJ" + t, "");
        // This project's name starts with a prefix that the to-do listings leave out, as the first
        // assertion shows.
        xm_add(t + "b", "事后监管" + t, "张三", "2030-01-02", "审批中", "DJ" + t, "");
        task_add("T" + t, t, 1, r, "待检出");
        task_add("U" + t, t + "b", 1, r, "待检出");
        // The to-do listings filter by company, so both tasks get the test company here.
        Exec("update wf_task set comname='" + c + "' where xmid like '" + t + "%'");
        // An empty second-argument string means no row limit; only task T appears, because the
        // other project is left out.
        Assert.Equal(new[] { "T" + t }, Col(task_no_select_all(""), "任务编号", "项目编号 like '" + t + "%'"));
        // The argument is placed into the query as a row limit, so "top 1" gives exactly one row.
        Assert.Single(task_no_select_all("top 1").Tables[0].Rows);
        Assert.Equal(new[] { "T" + t }, Col(task_no_select_all_bycomname(c, ""), "任务编号"));
        // Arguments are a parenthesised quoted role list, the current user's name, the company and
        // a row limit.
        Assert.Equal(new[] { "T" + t }, Col(task_no_select_byStepmenid("('" + r + "')", "李四", c, ""), "任务编号"));
        taskhistory_add("T" + t, t, 1, r, "已处理");
        Exec("update wf_taskhistory set domenxm='李四' where xmid='" + t + "'");
        // Once history shows this user processed the task, it drops out of the user's to-do list.
        Assert.Empty(task_no_select_byStepmenid("('" + r + "')", "李四", c, "").Tables[0].Rows);
        Exec("update wf_xm set xmstate='退回' where xmid='" + t + "'");
        // A returned project reappears in the list even though the user already handled it.
        Assert.Equal(new[] { "T" + t }, Col(task_no_select_byStepmenid("('" + r + "')", "李四", c, "top 5"), "任务编号"));
        // The step number is passed as text; the history row is found by task, project, step and
        // role.
        Assert.Equal(1, taskhistory_update_stepxh("T" + t, t, 1, r, "3"));
        Assert.Equal("3", Col(taskhistory_select_dr(), "stepxh", "xmid='" + t + "'").Single());
    }

    [Fact]
    public void U59_ContractRecords()
    {
        string d = "DJ" + t;
        // htlist_add returns the new row's id, used by the by-id update and delete below.
        int a = htlist_add(d, "HA" + t, "借款合同", "审核人", today, "", "a.doc", "借款", "制作人", today, "", "制作");
        int b = htlist_add(d, "HB" + t, "担保合同", "审核人", today, "", "b.doc", "担保", "制作人", today, "", "制作");
        Assert.Equal(1, htlist_update_byid(b, d, "HB" + t, "担保合同2", "审核人", today, "b2.doc", "担保", "制作人", today, "改", "审核"));
        // Updates by document and contract id rather than row id. The blank arguments stand for
        // fields not exercised here.
        Assert.Equal(1, htlist_update(d, "HA" + t, "借款合同", "审核人", today, "a.doc", "借款", "制作人", today, "", "", "", "", "", "", "审核"));
        Assert.Equal(1, htlist_print(d, "HA" + t, "打印人", today));
        Assert.Equal(1, htlist_update_mark(d, "HA" + t, "签章人", today, "公章", "签章"));
        Assert.Equal(1, htlist_update_sign(d, "HA" + t, "签字人", today, "签字"));
        DataSet ds = htlist_select_djid(d);
        // Rows are expected newest first, and the by-id update renamed the second contract.
        Assert.Equal(new[] { "担保合同2", "借款合同" }, Col(ds, "合同名称"));
        // Each later action overwrites the status column: the first contract ends with the state
        // from the signing call.
        Assert.Equal(new[] { "审核", "签字" }, Col(ds, "合同状态"));
        // The second contract was never printed or sealed, so both fields read back empty and join
        // to "|".
        Assert.Equal(new[] { "|", "打印人|公章" }, ds.Tables[0].Rows.Cast<DataRow>().Select(x => x["合同打印人"] + "|" + x["印章名称"]));
        Assert.Equal(2, Col(htlist_select_djid_dr(d), "id").Length);
        Assert.Equal(1, htlist_delete_byid(a));
        // The second contract is deleted by contract id instead of row id, leaving none for the
        // document.
        Assert.Equal(1, htlist_delete_byhtid("HB" + t));
        Assert.Empty(Col(htlist_select_djid_dr(d), "id"));
    }

    [Fact]
    public void U60_PrintMarkList()
    {
        // Marks tied to these two table names are expected to be left out of the dr2 listing.
        Exec("insert into tb_htmobanmark(tb,htmark) values('tb_customerinfo_danbao','" + t + "a')");
        Exec("insert into tb_htmobanmark(tb,htmark) values('tb_zhiyawuinfo','" + t + "c')");
        Exec("insert into tb_htmobanmark(tb,htmark) values('tb_" + t + "','" + t + "b')");
        // Only the mark for the generated table name remains among this run's marks.
        Assert.Equal(new[] { t + "b" }, Col(htmobanmark_select_dr2(), "htmark", "htmark like '" + t + "%'"));
    }

    [Fact]
    public void U61_ReleaseRecordsAndBusinessLookup()
    {
        // Borrow contracts with known sums, so the business lookup below can report an amount.
        Exec("insert into tb_borrowkaihu(borrowhtid,borrowsum,state) values('A" + t + "',1000,'审核通过')");
        Exec("insert into tb_borrowkaihu(borrowhtid,borrowsum,state) values('B" + t + "',2000,'审核通过')");
        Assert.Equal(1, jiejulist_add("A" + t, "JA" + t, today, "监督", "经理", "复核", "操作员"));
        jiejulist_add("B" + t, "JB" + t, today, "监督", "经理", "复核", "操作员");
        Assert.Equal(1, jiejulist_update("A" + t, "JA" + t, today, "监督2", "经理2", "复核2", "操作员2"));
        Assert.Equal("监督2", One(jieju_select_bydjid("A" + t), "jiandu"));
        // The second variant returns the release number for the given contract.
        Assert.Equal("JB" + t, One(jieju_select_bydjid2("B" + t), "jiejueid"));
        // The business lookup exposes the contract's borrow sum under a display caption.
        Assert.Equal("2000", One(bussiness_select_bydjid("B" + t), "借款总额"));
        Assert.Equal(1, jieju_delete_bydjid("A" + t));
        Assert.Empty(Col(jieju_select_bydjid("A" + t), "jiejueid"));
    }

    [Fact]
    public void U62_ReleaseScanAttachments()
    {
        int a = htjjscane_add(t, "合同", "f1", "a.jpg");
        int b = htjjscane_add(t, "解聚", "f2", "b.jpg");
        // Attachments come back in insertion order.
        Assert.Equal(new[] { "a.jpg", "b.jpg" }, Col(htjjscane_select_byhtjjid(t), "scanefilename"));
        Assert.Equal(1, htjjscane_deletebyid(a));
        Assert.Equal(b.ToString(), One(htjjscane_select_jjid(t), "id"));
        // Deleting by release id removes the one remaining attachment.
        Assert.Equal(1, htjjscane_delete(t));
    }

    [Fact]
    public void U63_AgreedPayments()
    {
        string d = "DJ" + t;
        // Payment A is due in the past and B far in the future. The overdue total below tells them
        // apart by due date.
        Assert.Equal(1, jiaofei_add("服务费", "A" + t, "", d, "C" + t, "客户", 100, "2020-01-01", today, "经办", "部门", "", 0, "", "", "", "", "", "", 1, 2));
        jiaofei_add("服务费", "B" + t, "", d, "C" + t, "客户", 200, "2099-01-01", today, "经办", "部门", "", 0, "", "", "", "", "", "", 2, 2);
        Assert.Equal(new[] { "A" + t, "B" + t }, Col(jiaofei_select_bydjid(d, "服务费"), "danjuid"));
        // The total of all payments for the document is 100 + 200 = 300.
        Assert.Equal("300", One(jiaofei_select_bydjid_hjrjprice(d, "服务费"), "rjmoney"));
        // Only A is overdue, so the overdue total is 100.
        Assert.Equal("100", One(jiaofei_select_bydjid_yqrjprice(d, "服务费"), "rjmoney"));
        // Records receipt on A, setting cash id X and a received amount of 80, so the received
        // total reads 80.
        Assert.Equal(1, jiaofei_update("服务费", "A" + t, "X" + t, d, "C" + t, "客户", 100, today, "经办", "部门", "", 80, today, "收款人", "财务", "", "", ""));
        Assert.Equal("80", One(jiaofei_select_bydjid_yhrjprice(d, "服务费"), "yhmoney"));
        Assert.Equal("A" + t, One(jiaofei_select_by_cashid_djid("X" + t, d), "danjuid"));
        Assert.Equal(1, jiaofei_updatecsid("X" + t, d, "D" + t));
        Assert.Equal("D" + t, One(jiaofei_select_bycashid("X" + t), "customerid"));
        // Changes the customer on every payment of the document, so both rows are affected.
        Assert.Equal(2, jiaofei_updatecsid2(d, "E" + t, "新客户"));
        Assert.Equal(1, jiaofei_updatecsid3(d, "A" + t));
        // After updatecsid3 the cash id reads back empty while the new customer name is kept.
        Assert.Equal("|新客户", Vals(jiaofei_select_bydanjuid("A" + t), "cashid,customername"));
        Assert.Equal(1, jiaofei_delete2(d, "B" + t));
        Assert.Equal(1, jiaofei_delete("A" + t));
    }

    [Fact]
    public void U64_SystemInfo()
    {
        Exec("insert into tb_systeminfo default values");
        Exec("insert into tb_systeminfo default values");
        string last = Val("select max(id) as v from tb_systeminfo");
        // systeminfo_select is expected to return the newest row, the one with the highest id.
        Assert.Equal(last, One(systeminfo_select(), "id"));
        Assert.True(Col(systeminfo_select_dr(), "id").Length >= 2);
    }

    [Fact]
    public void U65_PostLoanSurveysAndAttachments()
    {
        Exec("insert into tb_customerinfo(customerid,customername) values('C" + t + "','客户" + t + "')");
        Assert.Equal(1, customerdch_add("A" + t, "", "C" + t, "贷后", "内容", "意见", "调查人", "2024-01-01", "部门", "公司", "现场"));
        customerdch_add("B" + t, "", "C" + t, "贷前", "内容", "意见", "调查人", "2024-02-01", "部门", "公司", "现场");
        Assert.Equal(1, customerdch_update("A" + t, "", "C" + t, "贷后", "新内容", "新意见", "调查人", "2024-01-01", "部门", "公司", "电话"));
        // Gives every survey of the customer the same document id, so both rows are affected.
        Assert.Equal(2, customerdch_update_djid("DJ" + t, "C" + t));
        Assert.Equal("新内容|DJ" + t, Vals(customerdch_select_byid("A" + t), "content,djid"));
        // Surveys are listed with the later survey date first.
        Assert.Equal(new[] { "B" + t, "A" + t }, Col(customer_diaocha("C" + t), "调查编号", "客户名称='客户" + t + "'"));
        // Returns the new attachment id, used for the delete by id below.
        int f1 = customerdchfjlist_add("A" + t, "f1.doc", "p1", "");
        customerdchfjlist_add("A" + t, "f2.doc", "p2", "");
        customerdchfjlist_add("B" + t, "f3.doc", "p3", "");
        Assert.Equal(new[] { "f1.doc", "f2.doc" }, Col(customerdchfjlist_select_byid("A" + t), "fjname"));
        Assert.Equal(1, customerdchfjlist_delete_byid(f1));
        // After one of survey A's two attachments is deleted by id, the delete by survey removes
        // the other.
        Assert.Equal(1, customerdchfjlist_delete_byid2("A" + t));
        Assert.Equal(1, customerdchfjlist_delete("B" + t));
        Assert.Equal(1, customerdch_delete("B" + t));
    }

    [Fact]
    public void U66_CreditCriteria()
    {
        Assert.Equal(1, xinybzh_add(t, "财务", "资产", 5));
        xinybzh_add(t, "财务", "负债", 10);
        // Both criteria share one category, so the category listing has a single row.
        Assert.Equal(new[] { "财务" }, Col(xinybzh_select_zhbname(t), "zhbname"));
        Assert.Equal(new[] { "资产", "负债" }, Col(xinybzh_select_bzhname(t, "财务"), "bzhname"));
        int id = int.Parse(One(xinybzh_select_fzh(t, "财务", "负债"), "id"));
        Assert.Equal(1, xinybzh_update(id, t, "财务", "负债", 12.5));
        // The double 12.5 is expected to read back as the text "12.5".
        Assert.Equal("12.5", One(xinybzh_select_dr(id), "fzh"));
        Assert.Equal(1, xinybzh_delete(id));
    }

    [Fact]
    public void U67_CreditTemplatesGradesAndItems()
    {
        string m = "M" + t;
        Assert.Equal(1, xinymoban_add("个人", m, "模板", 60, 70, 80, 90, 95, ""));
        xinymoban_add("个人", m + "b", "模板b", 60, 70, 80, 90, 95, "");
        Assert.Equal(1, xinymoban_update("企业", m, "模板2", 61, 71, 81, 91, 96, "改"));
        // lavel_AAAAA holds the last of the five thresholds, 96 after the update.
        Assert.Equal("模板2|96", Vals(xinymoban_select_dr(m), "xinymbname,lavel_AAAAA"));
        Assert.Equal(1, dengji_add(m, "B", 60, ""));
        dengji_add(m, "A", 90, "优");
        // Grades are listed by name, A before B.
        Assert.Equal(new[] { "A", "B" }, Col(dengji_select_dr(m), "dengjname"));
        // The second listing orders by value, highest first: 90, then 60.
        Assert.Equal(new[] { "90", "60" }, Col(dengji_select_dr2(m), "dengjvalue"));
        Assert.Equal("优", One(dengjiname_select_dr("A", m), "remark"));
        // Deleting by template removes both grades.
        Assert.Equal(2, dengji_delete(m));
        xinymobaninfo_add(m, "财务", "资产", 5);
        xinymobaninfo_add(m, "财务", "负债", 6);
        // Index 0 is whichever item the listing returns first. Both items belong to this template
        // and are deleted below.
        int id = int.Parse(Col(xinymobaninfo_select_dr(m), "id")[0]);
        Assert.Equal(1, xinymobaninfo_update(id, m, "财务", "现金", 7));
        Assert.Equal("现金", One(xinymobaninfo_select_byid(id), "bzhname"));
        Assert.Equal(1, xinymobaninfo_delete_byid(id));
        Assert.Equal(1, xinymobaninfo_delete_bymbid(m));
        Assert.Equal(1, xinymoban_delete(m + "b"));
    }

    [Fact]
    public void U68_CreditRatingResults()
    {
        Exec("insert into tb_customerinfo(customerid,customername) values('C" + t + "','客户" + t + "')");
        // Two results for the same customer with different rating kinds.
        Assert.Equal(1, xinyjieguo_add("信用评定", "M", "X" + t, "", "C" + t, 85, "A", "评定人", "2024-01-01", "", "部门", "公司"));
        xinyjieguo_add("专项评定", "M", "Y" + t, "", "C" + t, 70, "B", "评定人", "2024-01-02", "", "部门", "公司");
        Assert.Equal(1, xinyjieguo_update("信用评定", "M", "X" + t, "", "C" + t, 90, "AA", "评定人", "2024-01-01", "复评", "部门", "公司"));
        // The customer rating view shows only the first kind's result, with the grade written by
        // the update.
        Assert.Equal(new[] { "AA" }, Col(customer_xinyongpd("C" + t), "评定等级", "客户名称='客户" + t + "'"));
        // Assigns the document id to every result of the customer, so both rows are affected.
        Assert.Equal(2, xinyjieguo_update_djid("DJ" + t, "C" + t));
        Assert.Equal("DJ" + t, One(xinyjieguo_select_dr("X" + t), "djid"));
        Assert.Equal(1, xinyjieguolist_add("X" + t, "1"));
        xinyjieguolist_add("X" + t, "2");
        Assert.Equal(new[] { "1", "2" }, Col(xinyjieguolist_select_byid("X" + t), "xinymbitemid"));
        // Deleting by result id removes both item rows.
        Assert.Equal(2, xinyjieguolist_delete("X" + t));
        Assert.Equal(1, xinyjieguo_delete("Y" + t));
    }

    [Fact]
    public void U69_GroupCreditThresholds()
    {
        // The random number is the A-level score, giving this run's row a distinct value to find
        // it by.
        Assert.Equal(1, jkxinyset_add(n, 80, 60, 40));
        jkxinyset_add(n + 1, 81, 61, 41);
        // The filter compares the score as a number, so n is not quoted.
        int id = int.Parse(Col(jkxinyset_select(), "编号", "A级计分标准=" + n).Single());
        Assert.Equal(1, jkxinyset_update(id, n, 85, 65, 45));
        // lavel_AA is the second score passed to the update, 85.
        Assert.Equal("85", One(jkxinyset_select_dr(id), "lavel_AA"));
        Assert.NotEmpty(Col(jkxinyset_select_dr(), "id"));
        Assert.Equal(1, jkxinyset_delete(id));
    }

    [Fact]
    public void U70_VisitRegistration()
    {
        // The 29 positional arguments must line up with the wrapper's parameters. Only the
        // channel, amount, state and customer fields are read back.
        Assert.Equal(1, laifangdj_add("A" + t, "甲" + t, "男", "身份证", "IA" + t, "", "借款", "介绍", 1000, "甲", "个人", "自然人", "2024-01-01", "", "", "", "", "", "经理", "J" + t, "部门", "公司", "", "借款", "登记", "", "", "", ""));
        laifangdj_add("B" + t, "乙" + t, "女", "身份证", "IB" + t, "", "借款", "介绍", 2000, "乙", "个人", "自然人", "2024-02-01", "", "", "", "", "", "经理", "J" + t, "部门", "公司", "", "借款", "登记", "", "", "", "");
        // Changes record A's channel and amount, 1500, which the card-id lookup confirms.
        Assert.Equal(1, laifangdj_update("A" + t, "甲" + t, "男", "身份证", "IA" + t, "", "借款", "网络", 1500, "甲", "个人", "自然人", "2024-01-01", "", "", "", "", "", "经理", "J" + t, "改", "借款", "登记", "", "", "", ""));
        Assert.Equal(1, laifangdj_update_state("B" + t, "已受理"));
        // Links customer C to visit A; the listing shows this as A's customer number.
        cslaifangdj_add("C" + t, "A" + t);
        DataSet all = laifangdj_select();
        string f = "来访登记号 like '%" + t + "'";
        // The listing returns the later visit first.
        Assert.Equal(new[] { "B" + t, "A" + t }, Col(all, "来访登记号", f));
        // Zips state and customer per row: B is accepted but has no customer, while A keeps the
        // initial state and has customer C.
        Assert.Equal(new[] { "已受理|", "登记|C" + t }, Col(all, "受理状态", f).Zip(Col(all, "客户编号", f), (x, y) => x + "|" + y));
        Assert.Equal("网络|C" + t, Vals(laifangdj_select_dr("A" + t), "laiftujing,customerid"));
        // Looked up by visitor name together with the J tag passed at registration.
        Assert.Equal("B" + t, One(laifangdj_select_byname("乙" + t, "J" + t), "lfdjid"));
        Assert.Equal("1500", One(laifangdj_select_bycardid("IA" + t), "djmoney"));
        Assert.Equal(1, laifangdj_delete("A" + t));
    }

    [Fact]
    public void U71_ReleaseSlipsAndConditionRemarks()
    {
        Assert.Equal(1, fangkuanlist_add("A" + t, "DJ" + t, today, "打印人"));
        fangkuanlist_add("B" + t, "DJ" + t, today, "打印人");
        Assert.Equal(1, fangkuanlist_update("A" + t, today, "确认人"));
        Assert.Equal("确认人", One(fangkuanlist_select_byid("A" + t), "cormmen"));
        Assert.Equal(2, Col(fangkuanlist_select_bydjid("DJ" + t), "id").Length);
        // The update is expected to affect at least one row. The check below requires every remark
        // row to carry this start text afterwards, not just rows matching a key.
        Assert.True(fangkuanremark_update(t, "条件", "结束") >= 1);
        Assert.Equal(t, Col(fangkuanremark_select_dr(), "startstr").Distinct().Single());
        Assert.True(fangkuanremark_update2(t, "条件2", "结束2") >= 1);
        // update2 with the same start text changes the remark, which the keyed select reads back.
        Assert.Equal("条件2", Col(fangkuanremark_select_dr(t), "remark").Distinct().Single());
    }

    [Fact]
    public void U72_DisbursementWays()
    {
        int a = borrowhshbank_add("H" + t, "L", "转账", "工行", "户名", "1", today, "人民币", 1000, 0.5, "", "", "经办", today);
        int b = borrowhshbank_add("H" + t, "L", "转账", "建行", "户名", "2", today, "人民币", 2000, 0.5, "", "", "经办", today);
        Assert.Equal("建行|2000", Vals(borrowhshbank_select_byid(b), "bankname,moneysum"));
        // Each add returns the new row's id, and later inserts get larger ids.
        Assert.True(b > a);
        int c = borrowhshbanknet_add("H" + t, "L", "网银", "1", 300, "人民币", "2", "收款人", "借款", today, "", "", "经办", today);
        Assert.Equal("300", One(borrowhshbanknet_select_byid(c), "fkmoney"));
        int d = borrowhshcash_add("H" + t, "L", 400, "人民币", "付款人", "收款人", today, "", "", "经办", today);
        Assert.Equal("400|收款人", Vals(borrowhshcash_select_byid(d), "money,shkrenname"));
    }

    [Fact]
    public void U73_FundSupervisionAndStops()
    {
        string d = "H" + t;
        Exec("insert into tb_borrowkaihu(borrowhtid,borrowstate,state) values('" + d + "','正常','审核通过')");
        // bsjianguan_add returns a positive value on success.
        Assert.True(bsjianguan_add("A" + t, d, "用途", "客户", "经营", "经营", 1, "", "", "", "", "", "", "", "", "正常", "", "2024-01-01", "监管人", "", today, "", "贷款", "C", "") > 0);
        bsjianguan_add("B" + t, d, "用途", "客户", "经营", "经营", 2, "", "", "", "", "", "", "", "", "正常", "", "2024-02-01", "监管人", "", today, "", "贷款", "C", "");
        Assert.Equal(1, bsjianguan_update("A" + t, d, "用途", "客户", "经营", "消费", 1, "", "", "", "", "", "", "", "", "异常", "", "2024-01-01", "监管人", "", today, "", "贷款", "C", ""));
        Assert.Equal(2, Col(bsjianguan_select_bydjid(d), "bsjgid").Length);
        // The count query reports the number of supervision rows for the contract in a column
        // captioned 监管.
        Assert.Equal("2", One(bsjianguan_selectcount_djid(d), "监管"));
        Assert.Equal("消费|贷款", Vals(bsjianguan_select_byid("A" + t), "shjyongtu,ywpinzhong"));
        // B has the later supervision date, so it is the newest record for the contract.
        Assert.Equal("B" + t, One(getbsjianguannewdate_bydjid(d), "bsjgid"));
        Exec("insert into tb_bsjianguanfjlist(jgid,fjname) values('A" + t + "','a.jpg')");
        // Deleting by supervision id also removes its attachment, so two rows are affected.
        Assert.Equal(2, bsjianguan_delete_byid("A" + t));
        Assert.Equal(1, bsstop_add(d, "S" + t, "甲", today, "原因", "", "停止"));
        Assert.Equal(1, bsstop_update("S" + t, "乙", today, "原因2", "备注", "恢复"));
        Assert.Equal("乙|恢复", Vals(bsstop_select_bydjid(d), "stopmen,stopstate"));
        // update_state2 sets the contract's borrow state, and update_state3 resets its approval
        // state, to the values read back below.
        Assert.Equal(1, update_state2(d, "终止"));
        Assert.Equal(1, update_state3(d));
        Assert.Equal("终止|保存", Vals(Sql("select * from tb_borrowkaihu where borrowhtid='" + d + "'"), "borrowstate,state"));
    }

    [Fact]
    public void U74_OverdueInstalments()
    {
        string h = "H" + t;
        // Overdue record for period 1 of the contract.
        Assert.Equal(1, borrowbackyanqi_add(h, 1, "2024-01-01", "2024-02-01", 10, 100, 110, 1, 2, 3, "经办", "", today));
        borrowbackyanqi_add(h, 2, "2024-02-01", "2024-03-01", 10, 100, 110, 1, 2, 3, "经办", "", today);
        // Re-adding an overdue period that already exists returns 3. The checks below show the
        // earlier overdue date moved to the history list table and the new date stored in the main
        // table.
        Assert.Equal(3, borrowbackyanqi_add(h, 1, "2024-01-01", "2024-02-10", 10, 100, 110, 4, 5, 9, "经办", "", today));
        Assert.Equal("2024-02-01", Val("select yanqidate as v from tb_borrowbackyanqilist where htid='" + h + "'"));
        // A NaN amount makes the call return 0, and the main table keeps the date from the
        // previous successful call.
        Assert.Equal(0, borrowbackyanqi_add(h, 1, "2024-01-01", "2024-03-01", double.NaN, 100, 110, 4, 5, 9, "经办", "", today));
        Assert.Equal("2024-02-10", Val("select yanqidate as v from tb_borrowbackyanqi where htid='" + h + "' and qihao=1"));
        Assert.Equal(1, borrowbackyanqi_update(h, 1, "2024-02-20", 6, 7, 13, "改"));
        // The update rewrites the overdue date, total and remark of period 1.
        Assert.Equal("2024-02-20|13|改", Vals(borrowbackyanqi_select_byid(h, 1), "yanqidate,yqhejibenxi,remark"));
        Assert.Equal(1, borrowbackyanqi_delete(h, 1));
        // Deleting period 1 leaves period 2.
        Assert.Single(Col(borrowbackyanqi_select_byid(h, 2), "id"));
    }

    [Fact]
    public void U75_LoginSessionsOnlineUsersAndOperationLog()
    {
        // now uses the current culture's default DateTime format. The same text goes into both
        // login and operation rows.
        string now = DateTime.Now.ToString(), c = "公司" + t;
        Exec("insert into tb_userinfo(userid,xm) values('A" + t + "','甲" + t + "')");
        Exec("insert into tb_userinfo(userid,xm) values('B" + t + "','乙" + t + "')");
        Assert.Equal(1, logininfo_add("A" + t, now, "1.1.1.1", "mac", "在线", c));
        logininfo_add("B" + t, now, "1.1.1.2", "mac", "在线", c);
        // onlinecount reports one online session for user B.
        Assert.Equal("1", One(logininfo_select_byuserid("B" + t), "onlinecount"));
        Assert.Equal(1, logininfo_update("A" + t, now, now, "离线"));
        // Reverse is applied, so the listing itself is expected to return the online row before
        // the offline one.
        Assert.Equal(new[] { "离线", "在线" }, Col(logininfo_select(c), "状态").Reverse());
        Assert.Equal(2, Col(logininfo_select(), "编号", "用户名 like '%" + t + "'").Length);
        // Only user B is still online, and the view shows the user's name from tb_userinfo.
        Assert.Equal(new[] { "乙" + t }, Col(operatoronline_select_bystate("在线"), "姓名", "姓名 like '%" + t + "'"));
        Assert.Single(Col(logininfostate_select_byuserid("B" + t, "在线"), "id"));
        Assert.Equal(1, logininfo_updateState("B" + t, "离线"));
        // Setting the same state again affects no row, so the update only touches rows whose state
        // differs.
        Assert.Equal(0, logininfo_updateState("B" + t, "离线"));
        Assert.Equal(1, loginoprations_add(n, "登录", now));
        loginoprations_add(n, "查询", now);
        // Both operation rows share login id n, so the update by login id affects two.
        Assert.Equal(2, loginoprations_update(n, "修改", now));
        string id = Col(loginoprations_select(), "编号", "登录编号='" + n + "'")[0];
        Assert.Equal("修改", One(loginoprations_select_dr(int.Parse(id)), "oprations"));
        Assert.Equal(1, loginoprations_delete(int.Parse(id)));
    }

    [Fact]
    public void U76_BusinessMessages()
    {
        // The last two numbers are the message's amounts; backbenjin reads back as 100.
        Assert.Equal(1, message_add(t, "标题" + t, "提醒", "内容" + t, "发送人", today, "是", "否", "", "DJ", "tb_borrowkaihu", "HT", today, 10, 100));
        message_add(t + "b", "标题b" + t, "提醒", "内容", "发送人", today, "否", "否", "", "DJ", "", "", today, 0, 0);
        Assert.Equal(1, messagejshlist_add(t, "张三", "总公司", "未读", "标题" + t, false, "", ""));
        messagejshlist_add(t, "李四", "分公司", "未读", "标题" + t, false, "", "");
        // A recipient name of ";" is rejected and no row is inserted.
        Assert.Equal(0, messagejshlist_add(t, ";", "公司", "未读", "标题" + t, false, "", ""));
        // The recipient names accumulate on the message, each followed by ';'. Vals joins columns
        // with '|' and rows with ';'.
        Assert.Equal("张三;李四;|100", Vals(message_select_bymsgid(t), "jshrenlist,backbenjin"));
        Assert.Equal("内容" + t, GetMessageContentById(t));
        Assert.Equal(1, message_read(t, "张三", "总公司", "已读"));
        // Only the first recipient's read flag changed.
        Assert.Equal("总公司|已读;分公司|未读", Vals(messagejshlist_select_bymsgid(t), "comname,readflag"));
        Assert.Equal(1, appendentlist_add(t, "a.doc", "p1"));
        appendentlist_add(t, "b.doc", "p2");
        Assert.Equal(new[] { "a.doc", "b.doc" }, Col(appendentlist_select_bymsgid(t), "appendentname"));
        Assert.Equal(1, message_delete_title("标题b" + t));
        // 5 = the message row + 2 recipient rows + 2 attachment rows, all removed by message id.
        Assert.Equal(5, message_delete(t));
    }

    [Fact]
    public void U77_SmsToAUser()
    {
        // The phone number is built from the random number, so the outbox check can find this
        // run's line.
        Exec("insert into tb_userinfo(userid,xm,mobytel) values('A" + t + "','甲" + t + "','139" + n + "')");
        Exec("insert into tb_userinfo(userid,xm,mobytel) values('B" + t + "','乙" + t + "','')");
        Assert.Equal("139" + n, GetUserPhonenumByUserXM("甲" + t));
        // Sending to a user with a phone number succeeds; the next line expects the number and
        // text, separated by a tab, in the outbox file in the application folder.
        Assert.True(SendGMSMessage("甲" + t, "到期" + t, "部门", "公司"));
        Assert.Contains("139" + n + "\t到期" + t, File.ReadAllText(Path.Combine(Application.StartupPath, "gms_outbox.txt")));
        // The send is also logged in tb_gmsmessage with the business-reminder kind.
        Assert.Equal("139" + n, Val("select phonenum as v from tb_gmsmessage where menxm='甲" + t + "' and msgkind='业务提醒'"));
        // A user with an empty phone number makes the send fail, and no log row is written.
        Assert.False(SendGMSMessage("乙" + t, "到期", "部门", "公司"));
        Assert.Equal("0", Val("select count(*) as v from tb_gmsmessage where menxm='乙" + t + "'"));
    }

    [Fact]
    public void U78_RepaymentsDueToday()
    {
        Exec("insert into tb_customerinfo(customerid,customername) values('C" + t + "','出借" + t + "')");
        Exec("insert into tb_customerinfo(customerid,customername) values('D" + t + "','借款" + t + "')");
        Exec("insert into tb_lenddengji(lendhtid,csjiechuid,csjieruid,lendstate,state) values('L" + t + "','C" + t + "','D" + t + "','正常','审核通过')");
        Exec("insert into tb_borrowkaihu(borrowhtid,csjiechuid,csjieruid,borrowstate,state) values('B" + t + "','C" + t + "','D" + t + "','正常','审核通过')");
        // Period 1 of the lend contract is due today and unpaid, with amount 110.
        Exec("insert into tb_borrowbackplan(htid,qihao,backdate,hejibenxi,isback) values('L" + t + "',1,'" + today + "',110,'否')");
        // Period 2 is due far in the future and should not be listed.
        Exec("insert into tb_borrowbackplan(htid,qihao,backdate,hejibenxi,isback) values('L" + t + "',2,'2099-01-01',120,'否')");
        // The borrow contract's period 1 is due today with amount 220.
        Exec("insert into tb_borrowbackplan(htid,qihao,backdate,hejibenxi,isback) values('B" + t + "',1,'" + today + "',220,'否')");
        DataTable d = GetUserInfoSendNote("借出", "借款").Tables[0];
        // Each row is reduced to category, customer and amount. Borrow rows take the borrower
        // column and lend rows the lender column, and ordinal sorting makes the comparison
        // independent of row order.
        Assert.Equal(new[] { "借出|出借" + t + "|110", "借款|借款" + t + "|220" }, d.Select("流水号 like '%" + t + "'").Select(x => x["类别"] + "|" + x[x["类别"].ToString() == "借款" ? "借款客户" : "出借客户"] + "|" + Str(x["金额"])).OrderBy(x => x, StringComparer.Ordinal));
    }

    [Fact]
    public void U79_ServiceIncome()
    {
        string m = "M" + t, h = "H" + t;
        // Links document h to a contract number, which the income lookup reports as hetong.
        Exec("insert into tb_htlist(djid,htid) values('" + h + "','HT" + t + "')");
        Assert.Equal(1, tb_shouyiprice_add_bylshid(m, h, "A" + t, "", "客户", 1000, "收益", "经办", 1));
        Assert.Equal(1, tb_shouyiprice_add_bylshid2(m, h, "B" + t, "HT", "客户", 500, 0, "服务费", today, "经办", 2, "", "操作", 0.05));
        Assert.Equal("HT" + t, One(tb_shouyiprice_bylshid("A" + t), "hetong"));
        Assert.Equal(1, tb_shouyiprice_update_bylshid(m, h, "HT", "A" + t, 800, "已收", "经办", 0.1));
        // Lowers the initial price by the given amount: 1000 - 100 = 900.
        Assert.Equal(1, tb_shouyiprice_update_byprice(m, h, "A" + t, 100));
        // 800 and the receive flag 1 come from the earlier update_bylshid call.
        Assert.Equal("900|800|1", Vals(tb_shouyiprice_selectid(m, h, "A" + t), "initialprice,shouyiprice,isreceive"));
        Assert.Equal(1, tb_shouyiprice_updatetotalprice(m, h, "B" + t, 600));
        Assert.Equal(new[] { "600" }, Col(tb_shouyiprice_byfwwupricelist(h), "应激金额"));
        // Rows are deleted by serial and type; the second row was added with type 2 and the first
        // with type 1.
        Assert.Equal(1, tb_shouyiprice_delete_byid("B" + t, "2"));
        Assert.Equal(1, tb_shouyiprice_delete_bylshid(m, h, "1"));
        // The row is added with type n, so the delete by type removes exactly this row.
        tb_shouyiprice_add_bylshid(m, h, "C" + t, "", "客户", 1, "", "", n);
        Assert.Equal(1, tb_shouyiprice_delete_bytype(n.ToString()));
    }

    [Fact]
    public void U80_PrincipalAndInterestLedgers()
    {
        string m = "M" + t, h = "H" + t;
        Exec("insert into tb_htlist(djid,htid) values('" + h + "','HT" + t + "')");
        Assert.Equal(1, tb_fucunkuanrenbenxi_add_bylshid(m, h, "A" + t, "", "客户", 1000, "附存", "经办"));
        Assert.Equal(1, tb_fucunkuanrenbenxi_add_bylshid2(m, h, "B" + t, "HT", "客户", 1000, 300, "附存", today, "经办", "", "操作"));
        Assert.Equal(1, tb_fucunkuanrenbenxi_update_bylshid(m, h, "HT", "A" + t, 200, "付", "经办"));
        // Lowers the initial principal by 100, so 1000 becomes 900, while the principal paid stays
        // at 200 from the previous update.
        Assert.Equal(1, tb_fucunkuanrenbenxi_update_bylshid2(m, h, "A" + t, 100));
        Assert.Equal("900|200|HT" + t, Vals(tb_fucunkuanrenbenxi_bylshid("A" + t), "initialbenjin,fkbenjin,hetong"));
        Assert.Equal(1, tb_fucunkuanrenbenxi_delete_byid("B" + t));
        Assert.Equal(1, tb_fucunkuanrenbenxi_delete_bylshid(m, h));
        Assert.Equal(1, tb_daishoubenxi_add_bylshid(m, h, "A" + t, "", "客户", 1000, "代收", "经办"));
        Assert.Equal(1, tb_daishoubenxi_add_bylshid2(m, h, "B" + t, "HT", "客户", 1000, 300, "代收", today, "经办", "", "操作"));
        Assert.Equal(1, tb_daishoubenxi_update_bylshid(m, h, "HT", "A" + t, 200, "收", "经办"));
        // Same pattern for the collected ledger: 1000 - 100 = 900 initial, 200 collected.
        Assert.Equal(1, tb_daishoubenxi_update_bylshid2(m, h, "A" + t, 100));
        Assert.Equal("900|200", Vals(tb_daishoubenxi_bylshid("A" + t), "initialbenjin,skbenjin"));
        Assert.Equal(1, tb_daishoubenxi_delete_byid("B" + t));
        Assert.Equal(1, tb_daishoubenxi_delete_bylshid(m, h));
        Assert.Equal(1, tb_shouhuibenxi_add_bylshid(m, h, "A" + t, "HT", "客户", 1000, 50, "收回", "经办"));
        tb_shouhuibenxi_add_bylshid(m, h, "B" + t, "HT", "客户", 1000, 50, "收回", "经办");
        // The shouhui and daifangkuan updates take no h argument and match on m and serial.
        Assert.Equal(1, tb_shouhuibenxi_update_bylshid(m, "HT", "A" + t, 1000, 50, "收", "经办"));
        Assert.Equal("1000|50|1", Vals(tb_shouhuibenxi_bylshid("A" + t), "skbenjin,sklixi,isreceive"));
        Assert.Equal(1, tb_shouhuibenxi_delete_byid("B" + t));
        Assert.Equal(1, tb_shouhuibenxi_delete_bylshid(m, h));
        Assert.Equal(1, tb_daifangkuanbenxi_add_bylshid(m, h, "A" + t, "HT", "客户", 1000, 50, "代放", "经办"));
        tb_daifangkuanbenxi_add_bylshid(m, h, "B" + t, "HT", "客户", 1000, 50, "代放", "经办");
        Assert.Equal(1, tb_daifangkuanbenxi_update_bylshid(m, "HT", "A" + t, 600, 30, "放", "经办"));
        Assert.Equal("600|30|HT" + t, Vals(tb_daifangkuanbenxi_bylshid("A" + t), "fkbenjin,fklixi,hetong"));
        Assert.Equal(1, tb_daifangkuanbenxi_delete_byid("B" + t));
        Assert.Equal(1, tb_daifangkuanbenxi_delete_bylshid(m, h));
        // Rows with blank fields; the delete_bysystem calls below are expected to remove them.
        tb_fucunkuanrenbenxi_add_bylshid(m, h, "C" + t, "", "", 1, "", "");
        tb_daishoubenxi_add_bylshid(m, h, "C" + t, "", "", 1, "", "");
        tb_shouhuibenxi_add_bylshid(m, h, "C" + t, "", "", 1, 1, "", "");
        tb_daifangkuanbenxi_add_bylshid(m, h, "C" + t, "", "", 1, 1, "", "");
        // Each of the four ledgers is expected to drop at least the row just added, so the sum is
        // at least 4.
        Assert.True(tb_fucunkuanrenbenxi_delete_bysystem() + tb_daishoubenxi_delete_bysystem() + tb_shouhuibenxi_delete_bysystem() + tb_daifangkuanbenxi_delete_bysystem() >= 4);
        Assert.Empty(Col(tb_daifangkuanbenxi_bylshid("C" + t), "id"));
    }

    [Fact]
    public void U81_CompanyMasterData()
    {
        Assert.Equal(1, comzhtao_add("A" + t, "分公司", "BA" + t, "地址", "", "", "", "", "负责人", "", "", "", "", "", "", ""));
        comzhtao_add("B" + t, "分公司", "BB" + t, "地址", "", "", "", "", "负责人", "", "", "", "", "", "", "");
        // Renames company A to C, changes its address and sets the URL that select_byname reads
        // back as jkurl.
        Assert.Equal(1, comzhtao_update("A" + t, "C" + t, "分公司", "BA" + t, "新地址", "", "", "", "", "负责人", "", "", "", "", "", "", "url"));
        Assert.Equal(new[] { "新地址" }, Col(comzhtao_select(), "公司地址", "公司名称='C" + t + "'"));
        Assert.Equal("url", One(comzhtao_select_byname("C" + t), "jkurl"));
        Assert.Equal(2, Col(comzhtao_select_bykind("分公司"), "comname", "comname like '%" + t + "'").Length);
        // With two different names the lookup returns the company named second; when both names
        // are the same it returns nothing.
        Assert.Equal("B" + t, One(comzhtao_select_bycomname("C" + t, "B" + t), "comname"));
        Assert.Empty(Col(comzhtao_select_bycomname("C" + t, "C" + t), "comname"));
        // The marker lookup follows the same pattern: the first marker's company is left out and
        // the second one's returned.
        Assert.Equal("B" + t, One(combiaoshi_select_bybiaoshi("BA" + t, "BB" + t), "comname"));
        Assert.Equal("C" + t, One(Addcombiaoshi_select_bybiaoshi("BA" + t), "comname"));
        // The caller passes a SQL condition starting with " and ", which the wrapper appends to
        // its query.
        Assert.Equal("BB" + t, One(comzhtao_select_dr(" and comname='B" + t + "'"), "combiaoshi"));
        Assert.Equal(1, comzhtao_delete("B" + t));
    }

    [Fact]
    public void U82_IdCardReaderData()
    {
        // csidcardinfo_add returns a positive value on success.
        Assert.True(csidcardinfo_add("甲", "男", "A" + t, "1990-01-01", "公安局", "汉", "地址", "2030", "p") > 0);
        csidcardinfo_add("乙", "女", "B" + t, "1991-01-01", "公安局", "汉", "地址", "2030", "p");
        // The update keys on the card id, the third argument, and changes name and ethnicity among
        // other fields.
        Assert.Equal(1, csidcardinfo_update("甲2", "男", "A" + t, "1990-01-02", "公安局", "回", "新地址", "2040"));
        Assert.Equal("甲2|回", Vals(csidcardinfo_select_bycardid("A" + t), "xm,minzu"));
    }

    [Fact]
    public void U83_BusinessFollowUps()
    {
        Assert.Equal(1, yewugenzong_add("A" + t, "DJ", "客户", "139", today, "内容", "跟踪人", today, 1));
        yewugenzong_add("B" + t, "DJ", "客户", "139", today, "内容", "跟踪人", today, 2);
        Assert.Equal(1, yewugenzong_update("A" + t, "DJ2", "客户2", "138", "催收", "新内容", "跟踪人2", "2024-01-02"));
        // Read back through yewgenzong_select_byid, spelled differently from the select_byid
        // wrapper used next.
        Assert.Equal("DJ2|客户2|138|催收|跟踪人2|2024-01-02", Vals(yewgenzong_select_byid("A" + t), "djid,customername,customerphone,genzongmudi,gzren,gztime"));
        // The last add argument is stored as gztype.
        Assert.Equal("2", One(yewugenzong_select_byid("B" + t), "gztype"));
        Assert.Equal(1, yewugenzong_delete("A" + t));
    }

    [Fact]
    public void U84_PlanEndDateAndPrincipalAdjustments()
    {
        string h = "H" + t;
        Exec("insert into tb_borrowbackplan(htid,qihao,backdate,backbenjin,backlixi,hejibenxi) values('" + h + "',1,'2024-01-01',100,10,110)");
        Exec("insert into tb_borrowbackplan(htid,qihao,backdate,backbenjin,backlixi,hejibenxi) values('" + h + "',2,'2024-02-01',100,10,110)");
        // The highest period number in the contract's plan is 2.
        Assert.Equal("2", One(borrowbackplan_selec_Max_qihao(h), "qihao"));
        // The update affects two plan rows.
        Assert.Equal(2, borrowbackplan_update5_dqhbfx(h, 1, "2024-01-15", 50, 5));
        Assert.Equal(1, borrowbackplan_update3(h, 1));
        Assert.Equal(1, borrowbackplan_update5(h, 2, 30));
        // Period 2's principal rises by the 30 passed to update5: 100 + 30 = 130, and with
        // interest 10 the total is 140.
        Assert.Equal("0|15|2024-01-15;130|140|2024-02-01", Vals(Sql("select * from tb_borrowbackplan where htid='" + h + "' order by qihao"), "backbenjin,hejibenxi,backdate"));
        // After this call the plan ends at period 1, so later periods are gone.
        Assert.Equal(1, borrowbackplan_update4(h, 1, new DateTime(2024, 3, 1)));
        Assert.Equal("1", Val("select max(qihao) as v from tb_borrowbackplan where htid='" + h + "'"));
        Exec("insert into tb_lenddengji(lendhtid,lendsum) values('L" + t + "',1000)");
        Exec("insert into tb_borrowkaihu(borrowhtid,borrowsum) values('B" + t + "',2000)");
        Assert.Equal(1, lenddengji_update_enddatetime("L" + t, "2025-12-31"));
        Assert.Equal(1, lenddengji_update_totalbenjin("L" + t, 500));
        Assert.Equal(1, borrowkaihudanbao_update_datetime("B" + t, "2026-12-31"));
        Assert.Equal(1, borrowkaihudanbao_update_totalbenjin("B" + t, 250.5));
        // The total principal grows by the amount passed: 1000 + 500 = 1500.
        Assert.Equal("2025-12-31|1500", Vals(Sql("select * from tb_lenddengji where lendhtid='L" + t + "'"), "jixienddate,lendsum"));
        // The same holds for the borrow contract: 2000 + 250.5 = 2250.5.
        Assert.Equal("2026-12-31|2250.5", Vals(Sql("select * from tb_borrowkaihu where borrowhtid='B" + t + "'"), "enddate,borrowsum"));
    }

    [Fact]
    public void U85_CustomerDocumentAttachments()
    {
        // The random number is the customer-document key and the return value is the new file
        // row's id.
        int a = csziliaolistfile_add(n, "a.jpg", "f");
        int b = csziliaolistfile_add(n, "b.jpg", "f");
        Assert.Equal(new[] { "a.jpg", "b.jpg" }, Col(select_csziliaolistfile_byid(n), "filename"));
        Assert.Equal(1, csziliaolistfile_delete(a));
        // Only b's row remains for the key.
        Assert.Equal(b.ToString(), One(select_csziliaolistfile_byid(n), "id"));
    }

    [Fact]
    public void U86_FeeSchedule()
    {
        string h = "H" + t;
        // Arguments are contract, period, due date, amount, a blank field and a fee type. The
        // third row reuses period 1 under type 2.
        Assert.Equal(1, Add_sxf(h, 1, new DateTime(2024, 1, 1), 100, "", 1));
        Add_sxf(h, 2, new DateTime(2024, 2, 1), 200, "", 1);
        Add_sxf(h, 1, new DateTime(2024, 1, 1), 50, "", 2);
        // Type 1 lists both of its periods with their amounts under a display caption.
        Assert.Equal(new[] { "100", "200" }, Col(tb_jiaofei_select(h, 1), "归还金额"));
        // Marks period 2 of type 1 as repaid; period 1 keeps an empty flag.
        Assert.Equal(1, update_isback(h, 2, 1, "是"));
        Assert.Equal(new[] { "", "是" }, Col(tb_feiyong_select(h, 1), "isback"));
        // Deleting type 1 removes both of its rows, leaving only the type-2 fee.
        Assert.Equal(2, delete_sxf(h, 1));
        Assert.Equal(new[] { "50" }, Col(tb_feiyong_select(h, 2), "jfprice"));
    }

    [Fact]
    public void U87_ClientVersionUpdates()
    {
        // The last argument is a flag, 1 for a and 0 for b. The update below sets b's flag to 1.
        int a = update_add("V" + t, "a.dll", "10", "", today, 1);
        int b = update_add("V" + t, "b.dll", "20", "", today, 0);
        Assert.Equal(1, update_update(b, "V" + t, "b.dll", "21", today, 1));
        Assert.Equal(b.ToString(), One(updateversion_select_byvername("V" + t, "b.dll"), "id"));
        Assert.Equal(new[] { "a.dll", "b.dll" }, Col(updateversion_select_new(), "filename", "curversion='V" + t + "'"));
        // Contains is used because the newest-id listing may also hold rows from other runs.
        Assert.Contains(a.ToString(), Col(updateversion_select_newid(), "id"));
        Assert.Equal(1, update_delete(a));
        // update_delete_all empties the table, so the newest-id listing is empty afterwards.
        Assert.True(update_delete_all() >= 1);
        Assert.Empty(Col(updateversion_select_newid(), "id"));
    }

    [Fact]
    public void U88_ServerTime()
    {
        // The first cell of the first row holds the server time, parsed with the current culture.
        DateTime server = DateTime.Parse(Tab(GetServerTimes()).Rows[0][0].ToString());
        // Allows two minutes of drift between the server clock and the local clock.
        Assert.True(Math.Abs((server - DateTime.Now).TotalMinutes) < 2);
    }

    [Fact]
    public void U89_FavouriteWebsites()
    {
        Assert.Equal(1, tb_websiteinfo_Add("银行", "A" + t, "http://a", "", "经办", today));
        tb_websiteinfo_Add("银行", "B" + t, "http://b", "", "经办", today);
        // The row id is found by raw query and passed as text, as the update and delete wrappers
        // take it.
        string id = Id("tb_websiteinfo", "websitename='A" + t + "'").ToString();
        Assert.Equal(1, tb_websiteinfo_update(id, "政府", "A" + t, "http://a2", "改"));
        Assert.Equal("http://a2", Val("select websiteaddress as v from tb_websiteinfo where id=" + id));
        Assert.Equal(1, tb_websiteinfo_delete(id));
        Assert.Equal("B" + t, Val("select websitename as v from tb_websiteinfo where websitename like '%" + t + "'"));
    }

    [Fact]
    public void U90_SmsLogTemplatesAutoSendAndAccount()
    {
        Assert.Equal(1, gmsmessage_add("A" + t, "客户", "甲", "139", "内容", today, "发送人", "DJ", "tb", "提醒", "部门", "公司"));
        gmsmessage_add("B" + t, "客户", "乙", "138", "内容", today, "发送人", "DJ", "tb", "提醒", "部门", "公司");
        // The message row id is read with the Id helper, since gmsmessage_add returns only an
        // affected count.
        int id = Id("tb_gmsmessage", "menid='A" + t + "'");
        Assert.Equal("139", One(gmsmessage_select_byid(id), "phonenum"));
        Assert.Equal(1, gmsmessage_delete(id));
        // Template adds return new ids, which the update, select and delete calls use.
        int a = gmsmessagemb_add("模板" + t, "提醒");
        int b = gmsmessagemb_add("模板2" + t, "生日");
        Assert.Equal(1, gmsmessagemb_update(a, "新模板" + t, "提醒"));
        Assert.Equal("新模板" + t, One(gmsmessagemb_select_byid(a), "messagembinfo"));
        Assert.Equal(1, gmsmessagemb_delete(b));
        // Auto-send settings refer to template a by id.
        int s = gmsautosendset_add(a, "到期", "全部", "客户", 3, today, "自动", 1, "短信");
        Assert.Equal(1, gmsautosendset_update(s, a, "到期", "全部", "客户", 5, today, "自动", 0, "短信"));
        Assert.Equal("5|0", Vals(gmsautosendset_select_byid(s), "mysendtsspan,autosend"));
        Assert.Equal(1, gmsautosendset_delete(s));
        // Updates the SMS account settings; the check below requires every settings row to carry
        // the new user id.
        Assert.True(gmsset_update_zhh("u" + t, "p", "GMS", "是") >= 1);
        Assert.Equal("u" + t, Col(gmsset_select_dr(), "gmsuid").Distinct().Single());
    }

    [Fact]
    public void U91_FreeCharges()
    {
        string c = "C" + t, h = "H" + t, k = "保证金";
        // Deposit payment A with cash id X and an amount received of 1000. The long list of
        // positional arguments must match the wrapper's order.
        Assert.Equal(1, Free_jiaofei_add(k, "A" + t, "X" + t, "", c, "客户", "个人", 1000, today, today, "经办", "部门", "", 1000, today, "收款人", "财务", "", "", "", 10000, 0.1, 0, "现金", "", "", "", 1, "公司", "", ""));
        Assert.Equal(1, Free_jiaofei_add2(k, "B" + t, "", "", c, "客户", "个人", 500, today, today, "经办", "部门", "", 5000, 0.1, "公司", 1, 2, "", ""));
        // Sorted before comparing, since the listing order is not being tested.
        Assert.Equal(new[] { "A" + t, "B" + t }, Col(jiaofei_select_customerid(c, k), "danjuid").OrderBy(x => x));
        Assert.Equal(2, Col(jiaofei_select_bybzj(c, k), "danjuid").Length);
        // Assigns contract h to both of the customer's deposit rows.
        Assert.Equal(2, Free_jiaofei_updatehtid(c, h));
        Assert.Equal("B" + t, One(jiaofei_select_customerid2(c, k, h), "danjuid"));
        // Partial refund of 300 on cash X.
        Assert.Equal(1, Free_jiaofei_back("X" + t, "部分退费", 300, "退费人", "部门", today, "申请"));
        Assert.Equal("B" + t, One(jiaofei_select_customerid3(c, k, h), "danjuid"));
        Assert.Equal(1, Free_jiaofei_back2("X" + t, "全部退费", 100, "退费人", "部门", today, "申请"));
        Assert.Equal(1, Free_jiaofei_back_state("X" + t, "已退"));
        // Received drops from 1000 to 700 after the first refund (1000 - 300), and the requested
        // refund total is 300 + 100 = 400.
        Assert.Equal("700|400|已退", Vals(jiaofei_select_cashid("X" + t), "shfmoney,applybackmoney,backstate"));
        // Revokes the refund on cash X.
        Assert.Equal(1, Free_jiaofei_chexiaoback("X" + t));
        Assert.Equal("1100", One(jiaofei_select_byhtid(h), "baozj"));
        Assert.Equal(1, Free_jiaofei_update("B" + t, "Y" + t, h, 500, 500, today, "收款人", "财务", "", "", "", 5000, 0.1, 0, "转账", "户名", "工行", "6222", 1, "公司"));
        Assert.Equal("Y" + t, One(jiaofei_select_danjuid("B" + t), "cashid"));
        Assert.Equal("转账", One(jiaofei_select_byfreedanjuid("B" + t), "paidway"));
        Assert.Equal(2, Col(jiaofei_select_byother(h, k), "id").Length);
        Assert.Equal(new[] { "1100", "500" }, Col(jiaofei_info_byhtid(h), "实收金额[元]"));
        Assert.Equal(1, Free_jiaofei_updatestate("A" + t, "完成"));
        // Revoking the payment by cash id Y sets B's received amount to 0.
        Assert.Equal(1, Free_jiaofei_cxjiaofei("Y" + t));
        Assert.Equal("0", One(jiaofei_select_danjuid("B" + t), "shfmoney"));
        Assert.Equal(1, jiaofei_delete_free("X" + t));
        Assert.Equal(1, jiaofei_delete_free_bydanjuid("B" + t));
    }

    [Fact]
    public void U92_PaymentCheckSwitches()
    {
        Exec("insert into tb_jiaofeicheck(workflowname,stepaction,workflowtype,ischeck) values('W" + t + "','初审','T" + t + "',0)");
        Exec("insert into tb_jiaofeicheck(workflowname,stepaction,workflowtype,ischeck) values('W" + t + "','终审','T" + t + "',0)");
        int id = Id("tb_jiaofeicheck", "stepaction='初审' and workflowname='W" + t + "'");
        // Switches the first step's check flag on, selected by row id.
        Assert.Equal(1, tb_jiaofeicheck_update("W" + t, "初审", "T" + t, 1, id));
        // Rows come back in insertion order, with only the first step's flag on.
        Assert.Equal(new[] { "1", "0" }, Col(tb_jiaofeicheck_workflowtype("T" + t), "ischeck"));
        Assert.Equal(id.ToString(), One(tb_jiaofeicheck_bynameandstepaction("W" + t, "初审"), "id"));
        // The second step's flag is still 0, so the lookup by name and step finds nothing; this
        // lookup is expected to return only switched-on steps.
        Assert.Empty(Col(tb_jiaofeicheck_bynameandstepaction("W" + t, "终审"), "id"));
    }

    [Fact]
    public void U93_CompensationAndRecovery()
    {
        Assert.Equal(1, tb_daikuandaichang_add("A" + t, "H", 1, 10, 100, 110, "2024-01-01", "否", today, "操作", "", "是", "代偿", "", "C", "客户", "部门", "公司", "tb_borrowkaihu"));
        tb_daikuandaichang_add("B" + t, "H", 2, 10, 100, 110, "2024-02-01", "否", today, "操作", "", "是", "代偿", "", "C", "客户", "部门", "公司", "tb_borrowkaihu");
        Assert.Equal(1, tb_daikuandaichang_update("A" + t, 20, 200, 220, "2024-01-01", today, "操作", "改"));
        // Records a partial recovery of 5 principal, 50 interest and 55 in total against
        // compensation A.
        Assert.Equal(1, tb_daikuandaichang_zhuichang("A" + t, 5, 50, 55, today, "追偿人", "", "部分", "部门", "公司", "通知单"));
        Assert.Equal("220|55|部分", Vals(tb_daikuandaichang_id("A" + t), "dchheji,backdchheji,isback"));
        Assert.Equal(1, tb_danbaobszhchlist_add("A" + t, 5, 50, 55, today, "追偿人", "", "部门", "公司", "通知单", today));
        tb_danbaobszhchlist_add("A" + t, 1, 10, 11, today, "追偿人", "", "部门", "公司", "通知单", today);
        // The update keys on compensation id, so both recovery rows are rewritten.
        Assert.Equal(2, tb_danbaobszhchlist_update("A" + t, 2, 20, 22, today, "追偿人2", "改", "部门2", "公司2", "通知单2", "2024-01-02"));
        Assert.Equal("追偿人2|部门2|公司2|2024-01-02;追偿人2|部门2|公司2|2024-01-02", Vals(Sql("select * from tb_daikuanzhuichang where dcid='A" + t + "'"), "caozuoren,zhchjbbumen,zhchjbcom,ts"));
        DataSet list = tb_daikuanzhuichang_list("A" + t);
        Assert.Equal(new[] { "22", "22" }, Col(list, "归还代偿合计"));
        // The row id is passed as the text read from the listing.
        Assert.Equal(1, tb_daikuanzhuichang_delete(Col(list, "id")[0]));
        Assert.Single(Col(tb_daikuanzhuichang_list("A" + t), "id"));
    }
}
