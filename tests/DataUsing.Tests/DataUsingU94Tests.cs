/*
 * Runs the static data-access methods of DbManageSql, aliased S, against a live database, with one
 * xUnit fact per business area. Each fact tags every key, name or prefix it writes with the
 * per-instance value t, so its own rows can be told apart from rows already in shared tables. Rows
 * are seeded either through S's add methods or through raw SQL on the DbObjectSql field. The facts
 * then assert three things: the affected-row counts or new ids the methods return, what the select
 * methods hand back through Col (readers) or Rows (datasets), and what the delete methods remove.
 * No fact depends on another, but several share tables, so each filters or matches by t before
 * asserting counts or order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using DataAccess;
using Xunit;
using S = DataUsing.DbManageSql;

/// <summary>
/// xUnit builds a new instance of this class for every fact, so each test gets its own t and its
/// own DbObjectSql.
/// </summary>
public class DataUsingU94Tests
{
    /// <summary>
    /// The first eight hex digits of a GUID, for example "3f9a1c0e". They are appended or prefixed
    /// to every value a test writes. Hex digits contain no LIKE wildcards or quotes, so the prefix
    /// searches and string-built SQL below match only this test's rows.
    /// </summary>
    private readonly string t = Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// Used only for setup inserts, row counts and table-existence checks that bypass S, so those
    /// checks do not rely on the methods under test.
    /// </summary>
    private readonly DbObjectSql db = new DbObjectSql();

    /// <summary>
    /// Reads column c from every row, in the order the query returns them, and converts each value
    /// with ToString. A database null becomes an empty string, which is why some assertions expect
    /// "". The using block disposes the reader once the loop ends, so callers pass a fresh reader
    /// straight from S and cannot read it again.
    /// </summary>
    private static List<string> Col(SqlDataReader r, string c)
    {
        var l = new List<string>();
        using (r) while (r.Read()) l.Add(r[c].ToString());
        return l;
    }

    /// <summary>
    /// Takes the rows of the first table only. A dataset with no tables would throw here rather
    /// than yield an empty collection.
    /// </summary>
    private static DataRowCollection Rows(DataSet ds) => ds.Tables[0].Rows;

    /// <summary>
    /// Adds a customer keyed by id. Every customer made here shares the name "客户"+t and the mobile
    /// "m"+t, while the card number is built as "card"+id. U111 relies on the shared mobile to find
    /// two customers, and U125 relies on the shared name when it reads it back through a join. The
    /// return value increases from one call to the next, which U111 checks.
    /// </summary>
    private int Customer(string id) => S.customer_add(id, "客户" + t, "身份证", "card" + id, "m" + t, "010", "保护", "张三", "个人", "", "", "k@qq.com", "10001", "", "北京", "地址", "100000",
        "来源", "高", "直销", "金融", "贷款", 10000, "描述", "", "", "f.doc", "张三", "张三", "部门", "公司", "2026-01-01", "2026-01-01", "未联系", "2026-01-01", "初访");

    [Fact]
    public void U94_RecoveryAndCompensationCleanup()
    {
        // Two rows with the same dcid make the next delete report 2, showing that it removes every
        // match and not just the first.
        db.ExcuteSuccess("insert into tb_daikuanzhuichang(dcid) values('" + t + "')");
        db.ExcuteSuccess("insert into tb_daikuanzhuichang(dcid) values('" + t + "')");
        db.ExcuteSuccess("insert into tb_daikuandaichang(dcid) values('" + t + "')");
        db.ExcuteSuccess("insert into tb_daikuandaichang(dcid) values('" + t + "b')");
        Assert.Equal(2, S.tb_daikuanzhuichang_delete_dcid(t));
        Assert.Equal(1, S.tb_daikuandaichang_delete(t));
        Assert.Equal(1, db.ReadRowCount("select count(*) from tb_daikuandaichang where dcid='" + t + "b'"));
    }

    [Fact]
    public void U95_SupervisionCollection()
    {
        // Two rows share key t and differ only in the integer argument, 1 or 2. The update, list
        // and delete calls below must touch only the row for 1.
        foreach (int q in new[] { 1, 2 })
            Assert.Equal(1, S.tb_bsjianguancsh_add(t, q, "c" + t, "客户", "情况", "低", "电话", "结果", "3年", "", "", "张三", "2026-01-01", "部门", "公司", "tb_borrowkaihu", "通知单", "个人", "贷款"));
        Assert.Equal(1, S.tb_bsjianguancsh_update(t, 1, "情况2", "高", "上门", "结果2", "2年", "胜诉", "备注", "2026-02-01", "通知单2", "企业", "担保"));
        DataRow row = Rows(S.tb_bsjianguancsh_list(t, 1))[0];
        Assert.Equal("高", row["催收难度"]);
        // The row id is carried as a string and passed to the differently named
        // tb_bsjianguanchs_select, which exposes the updated way in its cshway column.
        string id = row["id"].ToString();
        Assert.Equal(new[] { "上门" }, Col(S.tb_bsjianguanchs_select(id), "cshway"));
        Assert.Equal(1, S.tb_bsjianguancsh_delete(id));
        Assert.Equal(0, Rows(S.tb_bsjianguancsh_list(t, 1)).Count);
        // The row added with 2 is still listed after the delete by id, so that delete touched one
        // row only.
        Assert.Equal(1, Rows(S.tb_bsjianguancsh_list(t, 2)).Count);
    }

    [Fact]
    public void U96_StopPaymentControl()
    {
        // Each pass creates a stop record, a release record and a scan for key t+k. Later steps
        // change the "a" set and check that they act on it alone.
        foreach (string k in new[] { "a", "b" })
        {
            Assert.Equal(1, S.bsstop_add(t + k, "s" + t + k, "c1", "客户", "总结", "f.doc", "", "2026-01-01", "张三", "部门", "公司", "tb_borrowkaihu"));
            Assert.Equal(1, S.bsjieqing_add(t + k, "s" + t + k, "c1", "客户", "总结", "f.doc", "", "2026-01-01", "张三", "部门", "公司", "tb_borrowkaihu", "是", "否", "否", "否", "管控", "贷款", "李四"));
            // The second argument, t+k, is the key that bsstopscane_select_bydjid and
            // bsstopscane_delete_bydjid use later. The first is the scan's own number, used by
            // update.
            Assert.Equal(1, S.bsstopscane_add("p" + t + k, t + k, "scan.jpg", "", ""));
        }
        Assert.Equal(1, S.bsstop_update("s" + t + "a", "c2", "客户2", "总结2", "g.doc", "", "2026-02-01", "王五", "部门", "公司", "tb_lenddengji"));
        Assert.Equal(new[] { "c2" }, Col(S.bsstop_select_bybsid(t + "a"), "kehuid"));
        Assert.Equal(1, S.bsjieqing_update("s" + t + "a", "c2", "客户2", "总结2", "g.doc", "", "2026-02-01", "王五", "部门", "公司", "tb_lenddengji", "是", "是", "是", "否", "解除", "贷款", "李四"));
        Assert.Equal(new[] { "解除" }, Col(S.bsjieqing_select_bybsid(t + "a"), "state"));
        Assert.Equal(1, S.bsstopscane_update("p" + t + "a", t + "a", "scan2.jpg", "", "备注"));
        Assert.Equal(new[] { "scan2.jpg" }, Col(S.bsstopscane_select_bydjid(t + "a"), "stopfilename"));
        db.ExcuteSuccess("insert into tb_borrowkaihu(borrowhtid,csjieruid) values('" + t + "a','j" + t + "')");
        Assert.Equal(new[] { "j" + t }, Col(S.select_byviewbsid(t + "a"), "借款客户编号"));
        Assert.Equal(1, S.bsstopscane_delete_bydjid(t + "a"));
        Assert.Equal(1, S.bsstopscane_delete(int.Parse(Col(S.bsstopscane_select_bydjid(t + "b"), "id")[0])));
        Assert.Empty(Col(S.bsstopscane_select_bydjid(t + "b"), "id"));
        Assert.Equal(1, S.bsjieqing_delete_bsid(t + "a"));
        Assert.Equal(1, S.bsstop_delete(t + "a"));
        Assert.True(S.bsjieqing_delete_all() >= 1);
        Assert.True(S.bsstop_delete_all() >= 1);
        Assert.Equal(0, db.ReadRowCount("select count(*) from tb_bsstop"));
    }

    [Fact]
    public void U97_SupervisionAttachments()
    {
        int a = S.bsjianguanfjlist_add(t, "a.doc", "", "");
        int b = S.bsjianguanfjlist_add(t, "b.doc", "", "");
        Assert.True(a > 0 && b > a);
        Assert.Equal(new[] { "a.doc", "b.doc" }, Col(S.bsjianguanfjlist_select_bydjid(t), "fjname"));
        Assert.Equal(new[] { "b.doc" }, Col(S.bsjianguanfjlist_select_byid(b), "fjname"));
        Assert.Equal(1, S.bsjianguanfjlist_delete2(a));
        Assert.Equal(1, S.bsjianguanfjlist_delete(t));
    }

    [Fact]
    public void U98_PickLists()
    {
        // Each tuple binds one pick list's add, dataset select, reader select and delete-by-id
        // methods as delegates, plus the reader column holding the name. The same checks then run
        // against all three lists.
        var lists = new (Func<string, int> add, Func<DataSet> ds, Func<SqlDataReader> dr, Func<int, int> del, string col)[]
        {
            (S.bstype_add, S.bstype_select, S.bstype_select_dr, S.bstype_delete, "bsname"),
            (S.csguilei_add, S.csguilei_select, S.csguilei_select_dr, S.csguilei_delete, "cstypename"),
            (S.dcqscl_add, S.dcqscl_select, S.dcqscl_select_dr, S.dcqscl_delete, "cstypename"),
        };
        foreach (var l in lists)
        {
            Assert.Equal(1, l.add(t + "a"));
            Assert.Equal(1, l.add(t + "b"));
            // The dataset lists t+"b" first even though it was inserted second, so the newest row
            // comes first. Its second column holds the name and its "编号" column the id used for
            // the delete.
            DataRow top = Rows(l.ds())[0];
            Assert.Equal(t + "b", top[1]);
            Assert.Equal(1, l.del(Convert.ToInt32(top["编号"])));
            Assert.Equal(new[] { t + "a" }, Col(l.dr(), l.col).Where(v => v.StartsWith(t)));
        }
        Assert.Equal(1, S.selectitemset_add("f" + t, "cbo", "i" + t, "b", "张三", "2026-01-01"));
        Assert.Equal(1, S.selectitemset_add("f" + t, "cbo", "i" + t, "a", "张三", "2026-01-01"));
        // Values "b" and then "a" are added under one item name. Every read returns "a" before
        // "b", so these selects order by value rather than by insertion.
        Assert.Equal("a", Rows(S.selectitemset_select("i" + t))[0]["选项值"]);
        Assert.Equal(2, Rows(S.selectitemset_select_byitemname("i" + t)).Count);
        Assert.Equal(new[] { "a", "b" }, Col(S.selectitemset_select_dr("f" + t, "cbo"), "itemvalue"));
        Assert.Equal(new[] { "a", "b" }, Col(S.selectitemset_select_dr_byitemname("i" + t), "itemvalue"));
        // Single() makes the test fail if looking up by item name and value does not find exactly
        // one row.
        int id = int.Parse(Col(S.selectitemset_select_byitemvalue("i" + t, "b"), "id").Single());
        Assert.Equal(1, S.selectitemset_delete(id));
    }

    [Fact]
    public void U99_WealthProducts()
    {
        Assert.Equal(1, S.tb_licaicp_add("n" + t + "b", "产品" + t, 4.5, "r1", "年", 12));
        Assert.Equal(1, S.tb_licaicp_add("n" + t + "a", "产品" + t + "2", 5, "r1", "年", 6));
        Assert.Equal(new[] { "产品" + t + "2" }, Col(S.tb_licaicp_select_bynum("n" + t + "a"), "licaicp"));
        Assert.Equal(new[] { "4.5" }, Col(S.tb_licaicp_select_cp("产品" + t), "licairate"));
        Assert.Equal(2, Col(S.tb_licaicp_select_dr(), "licainum").Count(v => v.StartsWith("n" + t)));
        var mine = Rows(S.tb_licaicp_select()).Cast<DataRow>().Where(r => r["理财产品编号"].ToString().StartsWith("n" + t)).ToList();
        // Within this test's prefix, the dataset lists number "a" before "b" although "b" was
        // inserted first, so it is ordered by product number.
        Assert.Equal(new[] { "n" + t + "a", "n" + t + "b" }, mine.Select(r => r["理财产品编号"].ToString()));
        // Each product is deleted by the integer id in the "编号" column. This leaves none of the
        // test's products behind.
        foreach (DataRow r in mine) Assert.Equal(1, S.tb_licaicp_delete(Convert.ToInt32(r["编号"])));
    }

    [Fact]
    public void U100_CompanyNotices()
    {
        Assert.Equal(1, S.notice_add(t, "标题", "内容", "公司", "部门", "张三", "2026-01-01", "2026-12-31"));
        Assert.Equal(1, S.notice_add(t + "b", "标题", "内容", "公司", "部门", "张三", "2026-01-01", "2026-12-31"));
        Assert.Equal(1, S.notice_update(t, "新标题", "内容", "公司", "部门", "张三", "2026-01-02", "2026-12-31"));
        Assert.Equal(new[] { "新标题" }, Col(S.notice_select_bynoticeid(t), "title"));
        Assert.Equal(1, S.notice_read(t, "李四"));
        // noticefilelist_add returns the new file id. The next line requires the second id to be
        // larger.
        int f = S.noticefilelist_add(t, "a.doc", "");
        Assert.True(S.noticefilelist_add(t, "b.doc", "") > f);
        Assert.Equal(new[] { "a.doc", "b.doc" }, Col(S.noticefilelist_select_bynoticeid(t), "noticefilename"));
        Assert.Equal(1, S.noticefilelist_delete(f));
        Assert.Equal(2, S.notice_delete(t));
        Assert.Single(Col(S.notice_select_bynoticeid(t + "b"), "title"));
    }

    [Fact]
    public void U101_UserLookup()
    {
        db.ExcuteSuccess("insert into tb_userinfo(userid,xm) values('u" + t + "','b" + t + "')");
        db.ExcuteSuccess("insert into tb_userinfo(userid,xm) values('u" + t + "2','a" + t + "')");
        Assert.Equal(new[] { "b" + t }, Col(S.UserInfo_menselect_all("u" + t), "xm"));
        // Among this test's users, user_select_all returns "a"+t before "b"+t even though "b"+t
        // was inserted first, so it sorts by that column.
        Assert.Equal(new[] { "a" + t, "b" + t }, Col(S.user_select_all(), "xm").Where(x => x.EndsWith(t)));
        Assert.Equal(2, Col(S.UserInfo_select(), "userid").Count(x => x.StartsWith("u" + t)));
        // An unknown user id gives an empty reader rather than an error.
        Assert.Empty(Col(S.UserInfo_menselect_all("x" + t), "xm"));
    }

    [Fact]
    public void U102_KnowledgeBase()
    {
        Assert.Equal(1, S.zhishiku_add(t, "大类", "k" + t, "内容", "张三", "2026-01-01", "全部"));
        Assert.Equal(1, S.zhishiku_add(t + "b", "大类", "k" + t, "内容", "张三", "2026-01-01", "全部"));
        // After this update the two entries carry different minkind values, k+t and k+t+"2".
        // select_minkind must return each once; the test sorts them itself because it does not
        // rely on the order of that query.
        Assert.Equal(1, S.zhishiku_update(t, "大类", "k" + t + "2", "内容2", "张三", "2026-01-02", "全部"));
        Assert.Equal(new[] { "k" + t, "k" + t + "2" }, Col(S.zhishiku_select_minkind(), "minkind").Where(x => x.Contains(t)).OrderBy(x => x));
        Assert.Equal(new[] { "内容2" }, Col(S.zhishiku_select_byzhishiid(t), "content"));
        int f = S.zhishifilelist_add(t, "a.doc", "doc", "");
        Assert.True(S.zhishifilelist_add(t, "b.doc", "doc", "") > f);
        Assert.Equal(new[] { "a.doc", "b.doc" }, Col(S.zhishifilelist_select_byzhishiid(t), "zhshfilename"));
        Assert.Equal(1, S.zhishifilelist_delete(f));
        Assert.Equal(2, S.zhishiku_delete(t));
    }

    [Fact]
    public void U103_Memo()
    {
        Assert.Equal(1, S.beiwanglu_add(t, "k" + t, "事项", "2026-01-01", "张三", "2026-01-01", "业务", 0));
        Assert.Equal(1, S.beiwanglu_add(t + "b", "k" + t, "事项", "2026-01-01", "张三", "2026-01-01", "业务", 0));
        Assert.Equal(1, S.beiwanglu_update(t, "k" + t, "事项2", "2026-01-02", "李四", "2026-01-02", "业务"));
        // Both memos share kind k+t, yet beiwanglu_select_kind yields it once, so that query
        // returns distinct kinds.
        Assert.Equal(new[] { "k" + t }, Col(S.beiwanglu_select_kind(), "kind").Where(x => x.Contains(t)));
        Assert.Equal(new[] { "事项2" }, Col(S.beiwanglu_select_bybeiwid(t), "workinfo"));
        Assert.Equal(1, S.beiwanglu_delete(t));
        Assert.Empty(Col(S.beiwanglu_select_bybeiwid(t), "workinfo"));
    }

    [Fact]
    public void U104_WorkLog()
    {
        // worklog_add returns the new row's id, which the update, select and delete calls below
        // take as their key.
        int a = S.worklog_add("2026-01-01", "周四", "09:00", "10:00", "值班", "拜访", t, "张三", "2026-01-01", "部门", "公司", "否", "未完成", "张三", "2026-01-01");
        int b = S.worklog_add("2026-01-02", "周五", "09:00", "10:00", "值班", "拜访", t, "张三", "2026-01-02", "部门", "公司", "否", "未完成", "张三", "2026-01-02");
        Assert.True(a > 0 && b > a);
        Assert.Equal(1, S.worklog_update(a, "2026-01-01", "周四", "09:00", "11:00", "值班", "拜访", t, "张三", "2026-01-01", "部门", "公司", "是", "完成", "张三", "2026-01-03"));
        Assert.Equal(new[] { "完成" }, Col(S.worklog_select_byid(a), "state"));
        Assert.Equal(1, S.worklog_delete_byid(a));
        Assert.Empty(Col(S.worklog_select_byid(a), "state"));
        // Log b still reads its original state, so the update and delete on log a touched no other
        // row.
        Assert.Equal(new[] { "未完成" }, Col(S.worklog_select_byid(b), "state"));
    }

    [Fact]
    public void U105_SettlementScans()
    {
        int a = S.jiesuanscane_add(t, 1, "a.jpg", "");
        Assert.True(S.jiesuanscane_add(t, 2, "b.jpg", "") > a);
        // Scans come back ordered by the integer period passed at add, 1 then 2.
        Assert.Equal(new[] { "1", "2" }, Col(S.jiesuan_selectscane(t), "qihao"));
        // jiesuanscane_byid deletes by id: after it returns 1, only the second scan's file
        // remains.
        Assert.Equal(1, S.jiesuanscane_byid(a));
        Assert.Equal(new[] { "b.jpg" }, Col(S.jiesuan_selectscane(t), "filename"));
    }

    [Fact]
    public void U106_CashierReceiptsAndPayments()
    {
        var day = new DateTime(2026, 3, 5, 2, 30, 0);
        Assert.Equal(1, S.incom_add("i" + t, day, "单位", "100.5", "", "张三", "HK1", "张三", "部门", "公司", "2026-03-05"));
        Assert.Equal(1, S.incom_add("i" + t + "b", day, "单位", "10", "", "张三", "HK2", "张三", "部门", "公司", "2026-03-05"));
        Assert.Equal(1, S.incom_update("i" + t, day.AddDays(1), "单位2", "200", "", "张三", "HK1", "李四", "部门", "公司"));
        Assert.Equal(new[] { "2026-03-06" }, Col(S.incom_select_bynumber("i" + t), "incomedatetime"));
        Assert.Equal(1, S.del_income("i" + t));
        // A null number matches no income row, so the delete reports 0 instead of throwing.
        Assert.Equal(0, S.del_income(null));
        Assert.Equal(1, S.account_add("acc" + t, "账户", "银行" + t, "6222", "支行", 0, ""));
        Assert.Equal(1, S.expend_add("p" + t, day, "单位", "50", "", "张三", "FK1", "张三", "部门", "公司", "2026-03-05", "", "k" + t, "未付", "客户A"));
        Assert.Equal(1, S.expend_add("p" + t + "b", day, "单位B", "60", "", "张三", "FK2", "张三", "部门", "公司", "2026-03-05", "", "k" + t, "未付", "客户B"));
        Assert.Equal(1, S.expend_update("p" + t, day, "单位", "55", "", "张三", "FK1", "张三", "部门", "公司", "acc" + t, "k" + t, "已付", "客户A"));
        Assert.Equal(new[] { "银行" + t }, Col(S.expend_select_bynumber("p" + t), "accountbank"));
        // Expend "p"+t+"b" never gets an account, so the joined bank column reads as an empty
        // string.
        Assert.Equal(new[] { "" }, Col(S.expend_select_bynumber("p" + t + "b"), "accountbank"));
        // Both expend rows share key "k"+t. The recordpay selects return one value per row, and
        // the test sorts them because their order is not asserted.
        Assert.Equal(new[] { "FK1", "FK2" }, Col(S.recordpay_select_subnumber("k" + t), "subnumber").OrderBy(x => x));
        Assert.Equal(new[] { "单位", "单位B" }, Col(S.recordpay_select_payunit("k" + t), "payunit").OrderBy(x => x));
        Assert.Equal(new[] { "客户A", "客户B" }, Col(S.recordpay_select_customername("k" + t), "customername").OrderBy(x => x));
        Assert.Equal(1, S.del_expend("p" + t));
    }

    [Fact]
    public void U107_DataScopePermissions()
    {
        Assert.Equal(1, S.powerbumenset_add("r" + t, "模块", "部门A"));
        Assert.Equal(1, S.powerbumenset_add("r" + t + "b", "模块", "部门B"));
        Assert.Equal(1, S.powercomset_add("r" + t, "公司A"));
        Assert.Equal(1, S.powercomset_add("r" + t + "b", "公司B"));
        // Each role reads back only its own department or company, so these selects match the role
        // exactly.
        Assert.Equal(new[] { "部门A" }, Col(S.powerbumenset_select_dr("r" + t), "bumen"));
        Assert.Equal(new[] { "公司B" }, Col(S.powercomset_select_dr("r" + t + "b"), "comname"));
        // The role list is passed as raw SQL-list text, parentheses included, not as separate
        // values.
        string list = "(r" + t + ",'r" + t + "b')";
        Assert.Equal(new[] { "部门A", "部门B" }, Col(S.powerbumenset_select_get(list, "模块"), "bumen").OrderBy(x => x));
        Assert.Equal(new[] { "公司A", "公司B" }, Col(S.powercomset_select_dr_bypoerlist(list), "comname").OrderBy(x => x));
        // A blank list yields an empty reader rather than an error.
        Assert.Empty(Col(S.powercomset_select_dr_bypoerlist(" "), "comname"));
        Assert.Equal(1, S.powerbumenset_delete("r" + t));
        Assert.Equal(1, S.powercomset_delete("r" + t));
    }

    [Fact]
    public void U108_LoanExtensionAndPlans()
    {
        // The thread's culture is saved so the finally block can restore it. Leaving the de-DE
        // culture set would change number formatting for any later test run on the same thread.
        CultureInfo own = Thread.CurrentThread.CurrentCulture;
        // Amounts and rates reach the SQL text the same under a culture with a decimal comma.
        Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        try
        {
            // Only "rt"+t exists in tb_rateset. The two records added next differ only in their id
            // and in the rate id they carry, one valid and one "none".
            db.ExcuteSuccess("insert into tb_rateset(rateid) values('rt" + t + "')");
            Assert.Equal(1, S.tb_xudai_add("x" + t, "h" + t, "zq", 1000, 800, "j1", "借款人", "c1", "出借人", "2026-01-01", "2026-01-02", "2026-06-30", 180, 0.06, "年", "rt" + t, "按月", "张三", "部门", "公司", "办理中", "", 20));
            Assert.Equal(1, S.tb_xudai_add("x" + t + "b", "h" + t, "zq", 1000, 800, "j1", "借款人", "c1", "出借人", "2026-01-01", "2026-01-02", "2026-06-30", 180, 0.06, "年", "none", "按月", "张三", "部门", "公司", "办理中", "", 20));
            Assert.Equal(1, S.tb_xudai_update("x" + t, "h" + t, "zq2", "2026-07-31", 210, 0.07, "年", "rt" + t, "按季", "完成", ""));
            Assert.Equal(new[] { "zq2" }, Col(S.tb_xudai_byid("x" + t), "zqhtid"));
            // Col turns the stored rate into text using the current culture, and double.Parse
            // reads it back with the same culture. Under de-DE both use a decimal comma, so 0.07
            // round-trips.
            Assert.Equal(new[] { 0.07 }, Col(S.tb_xudai_byid("x" + t), "rate").Select(double.Parse));
            // tb_xudai_byid finds nothing for the record whose rate id has no tb_rateset row,
            // while tb_xudai_byid2 still returns it. So only byid depends on a matching rate row.
            Assert.Empty(Col(S.tb_xudai_byid("x" + t + "b"), "zqhtid"));
            Assert.Equal(new[] { "zq" }, Col(S.tb_xudai_byid2("x" + t + "b"), "zqhtid"));
            Assert.Equal(1, S.xudaibackplan_add("x" + t, "h" + t, 1, 30, 500, 530, "2026-02-01", "", "否", 1, 2));
            Assert.Equal(1, S.xudaibackplan_add("x" + t, "h" + t, 2, 30, 500, 530, "2026-03-01", "", "否", 1, 2));
            // This plan row is added through add2 with the contract id only.
            // tb_xudaibackplan_select_dr, which asks for both ids, therefore returns periods 1 and
            // 2 and not period 3.
            Assert.Equal(1, S.xudaibackplan_add2("h" + t, 3, 10, 0, 10, "2026-04-01", "", "否", 1000, 0.06, 30));
            Assert.Equal(new[] { "1", "2" }, Col(S.tb_xudaibackplan_select_dr("x" + t, "h" + t), "qihao"));
            Assert.Equal(2, S.xudai_delete_byidandhtid("x" + t));
            Assert.Equal(1, S.xudaibackplan_delete("h" + t));
            Assert.Equal(1, S.xudai_delete_byid("x" + t));
            // The seeded row has principal 500 and a total of 530. After
            // borrowbackplan_updatebenjin for period 1, the total reads 30, which is 530 minus
            // 500.
            db.ExcuteSuccess("insert into tb_borrowbackplan(htid,qihao,backbenjin,hejibenxi) values('h" + t + "',1,500,530)");
            Assert.Equal(1, S.borrowbackplan_updatebenjin("h" + t, 1));
            Assert.Equal(new[] { "30" }, Col(db.ExcuteReader("select hejibenxi from tb_borrowbackplan where htid='h" + t + "'"), "hejibenxi"));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = own;
        }
    }

    [Fact]
    public void U109_NumberingRules()
    {
        // Rule ids rise with each add. The first rule serves use kind "合同" and the second the
        // catch-all kind "全部".
        int a = S.idruleset_add("HT{yyyy}", "k" + t, "合同", "张三", "2026-01-01");
        Assert.True(S.idruleset_add("ALL{n}", "k" + t, "全部", "张三", "2026-01-01") > a);
        Assert.Equal(1, S.idruleset_update(a, "HT{yyyyMM}", "k" + t, "合同", "李四", "2026-02-01"));
        Assert.Equal(new[] { "HT{yyyyMM}" }, Col(S.idruleset_select_byid(a), "idexpression"));
        Assert.Equal(2, Col(S.idruleset_select_bykind("k" + t), "id").Count);
        Assert.Equal(new[] { "HT{yyyyMM}" }, Col(S.idruleset_select_bykind_usekind("k" + t, "合同"), "idexpression"));
        // When a rule exists for the requested use kind, idruleset_select_foruse returns that
        // rule.
        Assert.Equal(new[] { "HT{yyyyMM}" }, Col(S.idruleset_select_foruse("k" + t, "合同", "全部"), "idexpression"));
        // No rule exists for "借款", so the same query falls back to the rule registered under the
        // catch-all kind passed as its third argument.
        Assert.Equal(new[] { "ALL{n}" }, Col(S.idruleset_select_foruse("k" + t, "借款", "全部"), "idexpression"));
        Assert.Equal(1, S.idruleset_delete(a));
    }

    [Fact]
    public void U110_RelatedPersonsAndEnterprises()
    {
        S.bxcom_add("bx" + t, "机构" + t, "", "银行", "", "", "", "", "", "", "", "", "张三", "2026-01-01", "公司", "部门");
        // This contact is stored under the institution id "bx"+t, while the contacts from add2
        // below are stored under "c"+t. Each pair of calls then works on its own row.
        Assert.Equal(1, S.cslinkmenlist_add("bx" + t, "联系人A", "010", "地址", "100000", "a@b.cn", "担保银行"));
        Assert.Equal(1, S.cslinkmenlist_add2("c" + t, "关联人", "c9", "男", "1980-01-01", "110", "138", "地址", "100000", "", "单位", "", "关联人", "朋友", ""));
        Assert.Equal(1, S.cslinkmenlist_update2("c" + t, "关联人2", "c9", "男", "1980-01-01", "110", "139", "地址", "100000", "", "单位", "", "关联人", "同事", ""));
        Assert.Equal(new[] { "关联人2" }, Col(S.cslinkmenlist_select_byid2("c" + t), "xm"));
        Assert.Equal(new[] { "联系人A" }, Col(S.cslinkmenlist_selectall("机构" + t), "xm"));
        // Single() requires exactly one contact under "bx"+t. Its parsed id drives the update,
        // select and delete by id that follow.
        int id = int.Parse(Col(S.cslinkmenlist_select_bycsid3("bx" + t), "id").Single());
        Assert.Equal(1, S.cslinkmenlist_update(id, "联系人B", "010", "地址", "100000", "", "担保银行"));
        Assert.Equal("联系人B", Rows(S.cslinkmenlist_select_bycsid("bx" + t))[0]["姓名"]);
        Assert.Equal(new[] { "联系人B" }, Col(S.cslinkmenlist_select_byid(id), "xm"));
        Assert.Equal(1, S.cslinkmenlist_delete(id));
        // By now only the add2 contact remains under "c"+t, so deleting by that key reports 1.
        Assert.Equal(1, S.cslinkmenlist_delete_bycsid("c" + t));
        Assert.Equal(1, S.RelatedEnterprise_add("c" + t, "e1", "企业A", "张三", "010", "地址", "控股", ""));
        Assert.Equal(1, S.RelatedEnterprise_add("c" + t, "e2", "企业B", "李四", "010", "地址", "参股", ""));
        // Both related enterprises share one customer id and are returned in the order they were
        // added.
        Assert.Equal(new[] { "企业A", "企业B" }, Col(S.RelatedEnterprise_select_bycsid("c" + t), "enterprisename"));
        Assert.Equal(2, S.RelatedEnterprise_delete_bycsid("c" + t));
    }

    [Fact]
    public void U111_CustomerMasterFile()
    {
        int a = Customer("c" + t);
        Assert.True(Customer("c" + t + "b") > a);
        // The update changes the name and the card number from the helper's "card"+"c"+t to
        // "card"+t. The customer "c"+t+"b" keeps the shared mobile and its old values.
        Assert.Equal(1, S.customer_update("c" + t, "新客户" + t, "身份证", "card" + t, "m" + t, "010", "保护", "张三", "个人", "", "", "z@msn.cn", "", "msn号", "北京", "地址", "100000",
            "来源", "高", "直销", "金融", "贷款", 20000, "描述", "", "f.doc", "张三", "张三", "部门", "公司", "2026-01-02"));
        Assert.Equal(1, S.customer_update_basicdate("c" + t, "2026-02-01"));
        Assert.Equal(1, S.customer_update_bsprocess("c" + t, "签约"));
        Assert.Equal(1, S.customer_update_linkstate("c" + t, "已联系"));
        Assert.Equal(1, S.customer_update_lastvsdate("c" + t, "2026-02-02"));
        Assert.Equal(1, S.customer_update_protecttype("c" + t, "公开"));
        // The lookup uses the updated name, so these queries see the new name together with the
        // separately updated process and protect type.
        Assert.Equal(new[] { "签约" }, Col(S.customer_select_byname_mtel("新客户" + t, "m" + t), "bsprocess"));
        Assert.Equal(new[] { "公开" }, Col(S.customer_select_byname("新客户" + t), "protecttype"));
        // Both customers still share mobile "m"+t, so two ids come back.
        Assert.Equal(2, Col(S.customer_select_bymobytel("m" + t), "customerid").Count);
        // Only the updated customer has card number "card"+t, so the search returns "c"+t alone.
        Assert.Equal(new[] { "c" + t }, Col(S.customer_select_bymobytelandnumber("card" + t), "customerid"));
        Assert.Equal(new[] { "2026-02-01" }, Col(S.customer_select_bycustomerid("c" + t), "basicdate"));
        // The first customer shows the updated email while the second still shows the one set in
        // the helper, proving the update was limited to one customer id.
        Assert.Equal("z@msn.cn k@qq.com", Col(S.customer_select_bycustomerid("c" + t), "email")[0] + " " + Col(S.customer_select_bycustomerid("c" + t + "b"), "email")[0]);
        // A tb_customerinfo row with the same customer id feeds the view that
        // customerxingzhi_select_view_customer reads through the "客户性质" column.
        db.ExcuteSuccess("insert into tb_customerinfo(customerid,xingzhi) values('c" + t + "','自然人')");
        Assert.Equal(new[] { "自然人" }, Col(S.customerxingzhi_select_view_customer("c" + t), "客户性质"));
        Assert.Equal(1, S.customer_delete("c" + t));
        Assert.Empty(Col(S.customer_select_bycustomerid("c" + t), "customerid"));
    }

    [Fact]
    public void U112_CustomerCreditLines()
    {
        Assert.Equal(1, S.customershxlist_add("c" + t, "个人", 10000, "张三", "2026-01-01", 5000, "银行", "2026-01-01", "2027-01-01"));
        Assert.Equal(1, S.customershxlist_add("c" + t, "个人", 20000, "张三", "2026-02-01", 5000, "银行", "2026-02-01", "2027-02-01"));
        int id = int.Parse(Col(db.ExcuteReader("select id from tb_customershxlist where customerid='c" + t + "'"), "id").Last());
        Assert.Equal(1, S.customershxlist_delete(id));
        Assert.Equal(1, S.customershxlist_delete_bycsid("c" + t));
    }

    [Fact]
    public void U113_CustomerSharing()
    {
        Assert.Equal(1, S.customShareMan_add("c" + t, "客户经理", "张三"));
        Assert.Equal(1, S.customShareMan_add("c" + t, "部门经理", "李四"));
        // Sharing rows for one customer come back in the order they were added.
        Assert.Equal(new[] { "张三", "李四" }, Col(S.customeShareMan_select_bycsid("c" + t), "sharename"));
        // tb_customerShareMan2 is seeded directly. customeShareMan_select_bycsid2 must match both
        // the customer id and the contract id, returning one row for "h1" and none for "h2".
        db.ExcuteSuccess("insert into tb_customerShareMan2(customerid,htid) values('c" + t + "','h1')");
        Assert.Single(Col(S.customeShareMan_select_bycsid2("c" + t, "h1"), "customerid"));
        Assert.Empty(Col(S.customeShareMan_select_bycsid2("c" + t, "h2"), "customerid"));
        Assert.Equal(2, S.customeShareMan_delete_bycsid("c" + t));
    }

    [Fact]
    public void U114_PartnerInstitutions()
    {
        int a = S.bxcom_add("b" + t, "机构" + t, "简介", "银行", "张三", "138", "010", "", "", "", "地址", "", "张三", "2026-01-01", "公司", "部门");
        Assert.True(S.bxcom_add("b" + t + "2", "机构" + t, "简介", "保险", "李四", "139", "010", "", "", "", "地址", "", "张三", "2026-01-01", "公司", "部门") > a);
        Assert.Equal(2, Col(S.bxcom_select_byname("机构" + t), "bxcomid").Count);
        Assert.Single(Col(S.bxcom_select_bycomname(), "bxcomname").Where(x => x == "机构" + t));
        Assert.Equal(1, S.bxcom_update("b" + t, "新机构" + t, "简介", "银行", "王五", "138", "010", "", "", "", "地址", "", "张三", "2026-01-02", "公司", "部门"));
        Assert.Equal(new[] { "新机构" + t }, Col(S.bxcom_select_bycomid("b" + t), "bxcomname"));
        Assert.Equal(new[] { "王五" }, Col(S.bxcom_select_byid("b" + t), "linkmen"));
        Assert.Equal(1, S.bxcom_delete("b" + t));
    }

    [Fact]
    public void U115_TaskAcceptance()
    {
        Assert.Equal(1, S.tb_yewushouli_add("j1", "k" + t, "流程A", "张三", "2026-01-01"));
        Assert.Equal(1, S.tb_yewushouli_add("j2", "k" + t, "流程B", "李四", "2026-01-01"));
        Assert.Equal(new[] { "张三" }, Col(S.tb_yewushouli_select("k" + t, "流程A"), "takeperson"));
        // After this update, the takeperson column of process "流程A" reads as an empty string even
        // though a person was passed in. Process "流程B" under the same key keeps its original
        // value.
        Assert.Equal(1, S.tb_yewushouli_update("k" + t, "流程A", "王五", "2026-01-02"));
        Assert.Equal(new[] { "" }, Col(S.tb_yewushouli_select("k" + t, "流程A"), "takeperson"));
        Assert.Equal(new[] { "李四" }, Col(S.tb_yewushouli_select("k" + t, "流程B"), "takeperson"));
    }

    [Fact]
    public void U116_ProjectDocuments()
    {
        Assert.Equal(1, S.xmfilelist_add("bs" + t, "f" + t, "合同", "a.doc", "张三", "2026-01-01", "1.0", "", "否", "", ""));
        Assert.Equal(1, S.xmfilelist_add("bs" + t, "f" + t + "b", "合同", "b.doc", "张三", "2026-01-01", "1.0", "", "否", "", ""));
        Assert.Equal(1, S.xmfilelist_qianfa("f" + t, "2026-02-01", "李四", "是"));
        Assert.Equal(1, S.xmfilelist_update("f" + t, "协议", "c.doc", "王五", "2026-01-02", "2.0", "备注"));
        Assert.Equal(new[] { "是" }, Col(S.xmfilelist_select_byfileid("f" + t), "isqf"));
        DataRowCollection rows = Rows(S.xmfilelist_select_djid("bs" + t));
        Assert.Equal(new[] { "f" + t + "b", "f" + t }, rows.Cast<DataRow>().Select(r => r["文档编号"].ToString()));
        Assert.Equal("c.doc", rows[1]["文档名称"]);
        Assert.Equal(1, S.xmfilelist_delete_byfileid("f" + t));
    }

    [Fact]
    public void U117_DailyApprovals()
    {
        var now = new DateTime(2026, 1, 2, 3, 4, 5);
        Assert.Equal(1, S.tb_richangshenpi_add("sp" + t, "主题", "内容", "张三", now, "", "待审", "部门", "公司", 1000, 2000, 0.05, 0.08, 1, 12, "北京"));
        Assert.Equal(1, S.tb_richangshenpi_add("sp" + t + "b", "主题", "内容", "张三", now, "", "待审", "部门", "公司", 1000, 2000, 0.05, 0.08, 1, 12, "北京"));
        Assert.Equal(1, S.tb_richangshenpi_update("sp" + t, "主题2", "内容2", "张三", now, "同意", "通过", "公司", "部门", 1500, 2000, 0.05, 0.08, 1, 12, "上海"));
        Assert.Equal(new[] { "通过" }, Col(S.tb_richangshenpi_select("sp" + t), "state"));
        Assert.Equal(new[] { "1500" }, Col(S.tb_richangshenpi_select("sp" + t), "djmoney"));
        Assert.Equal(1, S.tb_richangshenpi_delete("sp" + t));
        Assert.Single(Col(S.tb_richangshenpi_select("sp" + t + "b"), "state"));
    }

    [Fact]
    public void U118_ElectronicSeals()
    {
        // htmark_add returns increasing ids. The later update and delete address the seal by name,
        // not by id.
        int a = S.htmark_add("m" + t, "a.png", "", "", "张三", "2026-01-01");
        Assert.True(S.htmark_add("m" + t + "b", "b.png", "", "", "张三", "2026-01-01") > a);
        Assert.Equal(1, S.htmark_update("m" + t, "c.png", "备注", "李四", "2026-02-01"));
        Assert.Equal(new[] { "c.png" }, Col(S.htmark_select_byname("m" + t), "markfilename"));
        // Take(2) assumes the two seals just added are the newest in the table. The dataset lists
        // them newest first.
        Assert.Equal(new object[] { "m" + t + "b", "m" + t }, Rows(S.htmark_select_ds()).Cast<DataRow>().Take(2).Select(r => r["印章名称"]));
        Assert.Equal(1, S.htmarkuse_add("m" + t, "王五", "2026-03-01", "dj", "ht"));
        Assert.Equal(1, S.htmarkuse_add("m" + t, "赵六", "2026-03-02", "dj", "ht"));
        // Both usage rows share the seal name. The last id returned by the raw select is deleted,
        // leaving the other usage row.
        Assert.Equal(1, S.htmarkuse_delete(int.Parse(Col(db.ExcuteReader("select id from tb_htmarkuse where markname='m" + t + "'"), "id").Last())));
        Assert.Equal(1, S.htmark_delete("m" + t));
    }

    [Fact]
    public void U119_CreditRatingModel()
    {
        int l1 = S.zixinlev1_add("一级" + t, 40, "定量");
        int l1b = S.zixinlev1_add("一级" + t + "b", 60, "定性");
        Assert.Equal(1, S.zixinlev1_update(l1, "一级" + t, 50, "定量"));
        Assert.Equal(new[] { "50" }, Col(S.zixinlev1_select_bylev1name("一级" + t), "maxfzh1"));
        Assert.Equal(new[] { "定性" }, Col(S.zixinlev1_select_byid(l1b), "lev1kind"));
        int l2 = S.zixinlev2_add(l1, "二级a", "定量", 20, "", "", "", "", 1);
        int l2b = S.zixinlev2_add(l1, "二级b", "定量", 20, "", "", "", "", 2);
        Assert.Equal(1, S.zixinlev2_update(l2b, "二级b", "定量", 30, "", "", "", "", 3));
        // The second-level showorder values are 1 and 3 after the update. The showorder query
        // returns a single value, 3, the largest for this first level.
        Assert.Equal(new[] { "3" }, Col(S.zixinlev2_showorder_select_bylev1id(l1), "showorder"));
        Assert.Equal(new[] { "二级a", "二级b" }, Col(S.zixinlev2_select_bylev1id(l1), "lev2name"));
        Assert.Equal(new[] { "30" }, Col(S.zixinlev2_select_byid(l2b), "maxfzh2"));
        int i1 = S.zixinlevitem_add(l2, "良", 8, "80", "否", "60", "是");
        int i2 = S.zixinlevitem_add(l2, "优", 6, "100", "是", "80", "是");
        Assert.Equal(1, S.zixinlevitem_update(i2, "优", 10, "100", "是", "80", "是"));
        // After the update, item "优" scores 10 and "良" scores 8. The query returns "优" first, so
        // it orders by that score descending.
        Assert.Equal(new[] { "优", "良" }, Col(S.zixinlevitem_select_bylev2id2(l2), "itemname"));
        Assert.Equal(2, Col(S.zixinlevitem_select_bylev2id(l2), "id").Count);
        Assert.Equal(new[] { "10" }, Col(S.zixinlevitem_select_byid(i2), "fzh"));
        Assert.Equal(1, S.zixinlevitem_delete(i1));
        Assert.Equal(1, S.zixinlevitem_delete_bylev2id(l2));
        Assert.Equal(1, S.zixinlev2_delete(l2));
        Assert.Equal(1, S.zixinlev2_delete_bylev1id(l1));
        string mb = "模板" + t;
        Assert.True(S.zixinmb_add(mb, "", 0.6, 0.4) > 0);
        Assert.Equal(1, S.zixinmb_update(mb, "备注", 0.7, 0.3));
        Assert.Equal(new[] { "0.7" }, Col(S.zixinmb_select_bymbname(mb), "dxperct"));
        Assert.Contains(mb, Col(S.zixinmb_select_mbname(), "zixinmbname"));
        int lv = S.zixinmblevset_add(mb, "AAA", 100000, "", 100, "是", 90, "是", "");
        S.zixinmblevset_add(mb, "AA", 50000, "", 90, "否", 80, "是", "");
        Assert.Equal(new[] { "AAA", "AA" }, Col(S.zixinmblevset_select_bymbname(mb), "lavelname"));
        Assert.Equal(1, S.zixinmblevset_delete(lv));
        Assert.Equal(1, S.zixinmblevset_delete_bymbname(mb));
        // With no template entries yet the showorder query returns "0" rather than no row. After
        // entries with orders 1 and 2 are added, it returns "2", the largest.
        Assert.Equal(new[] { "0" }, Col(S.zixinmbinfo_showorder_select_byzixinmbname(mb), "showorder"));
        int m1 = S.zixinmbinfo_add(mb, l1, 1);
        S.zixinmbinfo_add(mb, l1b, 2);
        Assert.Equal(new[] { "2" }, Col(S.zixinmbinfo_showorder_select_byzixinmbname(mb), "showorder"));
        // Only l1 has kind "定量", so filtering the template's first-level entries by that kind
        // returns its name alone.
        Assert.Equal(new[] { "一级" + t }, Col(S.zixinmbinfo_lev1_select_bymbname(mb, "定量"), "lev1name"));
        Assert.Equal(new[] { l1.ToString() }, Col(S.zixinmbinfo_select_byid(m1), "lev1id"));
        Assert.Equal(2, Col(S.zixinmbinfo_select_bymbname(mb), "id").Count);
        Assert.Equal(1, S.zixinmbinfo_delete(m1));
        Assert.Equal(1, S.zixinmbinfo_delete_bymbname(mb));
        Assert.Equal(1, S.zixinmb_delete(mb));
        Assert.Equal(1, S.zixinlev1_delete(l1));
    }

    [Fact]
    public void U120_CreditRatingResults()
    {
        int l1 = S.zixinlev1_add("一级" + t, 50, "定量");
        int l2 = S.zixinlev2_add(l1, "二级" + t, "定量", 20, "", "", "", "", 1);
        int it = S.zixinlevitem_add(l2, "优", 10, "", "", "", "");
        S.zixinmbinfo_add("模板" + t, l1, 1);
        // Both results belong to customer "c"+t. The first has an empty business id and the second
        // already holds "bs0".
        Assert.True(S.zixinresult_add("z" + t, "评估", "模板" + t, "", "c" + t, 80, 50, 30, 85, "AA", 50000, "", "", "张三", "经理", "2026-01-01", "", "部门", "公司") > 0);
        Assert.True(S.zixinresult_add("z" + t + "b", "评估", "模板" + t, "bs0", "c" + t, 80, 50, 30, 85, "AA", 50000, "", "", "张三", "经理", "2026-01-01", "", "部门", "公司") > 0);
        Assert.Equal(1, S.zixinresult_update("z" + t, "评估", "模板" + t, "", "c" + t, 90, 55, 35, 92, "AAA", 80000, "", "", "张三", "经理", "2026-01-02", "", "部门", "公司"));
        Assert.Equal(new[] { "AAA" }, Col(S.zixinresult_select_byzixinid("z" + t), "lavelname"));
        Assert.True(S.zixinresultlev1list_add("z" + t, l1, 45) > 0);
        Assert.Equal(new[] { "45" }, Col(S.zixinresultlev1list_lev1_select_bymbname("z" + t, "定量"), "fzh1"));
        int r2 = S.zixinresultlev2list_add("z" + t, l2, it, 18, 1);
        Assert.Equal(new[] { "二级" + t }, Col(S.zixinresultlev2list_select_byzixinid("z" + t, l1), "lev2name"));
        Assert.Equal(new[] { "优" }, Col(S.zixinresultlev2list_select_byid(r2), "itemname"));
        Assert.Equal(1, S.tb_zixinresult_update_djid("bs" + t, "c" + t));
        Assert.Equal(new[] { "bs" + t }, Col(S.zixinresult_select_byzixinid("z" + t), "bsid"));
        Assert.Equal(1, S.zixinresultlev1list_delete_byzixinid("z" + t));
        Assert.Equal(1, S.zixinresultlev2list_delete_byzixinid("z" + t));
        Assert.Equal(1, S.zixinresult_delete("z" + t));
    }

    [Fact]
    public void U121_WorkflowTimeLimits()
    {
        Assert.Equal(1, S.workflownameshx_add("流程" + t, 3));
        Assert.Equal(1, S.workflownameshx_add("流程" + t + "b", 5));
        // Looking up "流程"+t does not return the similar "流程"+t+"b", so the name must match
        // exactly. The single id found is then deleted.
        Assert.Equal(new[] { "3" }, Col(S.workflownameshx_select_byworkflowname("流程" + t), "shixiao"));
        int id = int.Parse(Col(S.workflownameshx_select_byworkflowname("流程" + t), "id").Single());
        Assert.Equal(1, S.workflownameshx_delete(id));
        Assert.Empty(Col(S.workflownameshx_select_byworkflowname("流程" + t), "id"));
    }

    [Fact]
    public void U122_AccountingSubjects()
    {
        Assert.True(S.subject1_add("1" + t, "资产") > 0);
        Assert.True(S.subject1_add("2" + t, "负债") > 0);
        // Filtered to this test's suffix, level-one numbers come back ascending.
        Assert.Equal(new[] { "1" + t, "2" + t }, Col(S.subject1_select_dr(), "sub1num").Where(x => x.EndsWith(t)));
        S.subject2_add("11" + t, "现金", "1" + t);
        S.subject2_add("12" + t, "银行存款", "1" + t);
        Assert.Equal(new[] { "现金", "银行存款" }, Col(S.subject2_select_bysub1num("1" + t), "sub2name"));
        S.subject3_add("111" + t, "库存现金", "11" + t, "1" + t);
        S.subject3_add("112" + t, "备用金", "11" + t, "1" + t);
        Assert.Equal(new[] { "111" + t, "112" + t }, Col(S.subject3_select_bysub2num("11" + t, "1" + t), "sub3num"));
        Assert.Equal(1, S.subject3_delete("111" + t, "11" + t, "1" + t));
        Assert.Equal(1, S.subject2_delete("11" + t, "1" + t));
        Assert.Equal(1, S.subject1_delete("2" + t));
    }

    [Fact]
    public void U123_StatementTemplates()
    {
        // The table name contains "]" so that creating it, checking for it and dropping it are all
        // exercised with a name that needs bracket escaping.
        string k = "k" + t, tb = "cash]" + t;
        int c1 = S.cashtbcol_add(k, "收入" + t, "数值", 18, "张三", "2026-01-01");
        int c2 = S.cashtbcol_add(k, "支出", "数值", 18, "张三", "2026-01-01");
        Assert.Equal(1, S.cashtbcol_update(c2, k, "成本", "数值", 20, "李四", "2026-02-01"));
        Assert.Equal(new[] { "成本" }, Col(S.cashtbcol_select_byitemid(c2), "itemname"));
        // cashtbcol_select_byitemname returns the integer item id as text, so it is compared with
        // c1.ToString().
        Assert.Equal(new[] { c1.ToString() }, Col(S.cashtbcol_select_byitemname("收入" + t), "itemid"));
        Assert.Equal(2, Col(S.cashtbcol_select_bycashtbkind(k), "itemid").Count);
        Assert.Equal(new[] { c2.ToString() }, Col(S.cashtbcol_select_by_cashtbkind_itemname(k, "成本"), "itemid"));
        int mb = S.cashtbmb_add(k, "模板", tb, "张三", "2026-01-01", "工业", "制造", "小型");
        Assert.True(S.cashtbmb_add(k, "模板2", tb + "2", "张三", "2026-01-01", "工业", "制造", "小型") > mb);
        Assert.Equal(1, S.cashtbmb_update(mb, "李四", "2026-02-01", "商业", "零售", "中型"));
        Assert.Equal(new[] { "商业" }, Col(S.cashtbmb_select_bytbmbid(mb), "hangye1"));
        Assert.Equal(new[] { mb.ToString() }, Col(S.cashtbmb_select_bycashtbkind_tbmbname(k, "模板"), "mytbmbid"));
        Assert.Equal(2, Col(S.cashtbmb_select_bycashtbkind_dr(k), "tbmbname").Count);
        // cashtbmb_select_name lists the table names stored with the templates, including the one
        // containing "]".
        Assert.Contains(tb, Col(S.cashtbmb_select_name(), "tbname"));
        int h = S.cashtbmbcolheader_add(mb, "收入" + t, "数值", "0");
        S.cashtbmbcolheader_add(mb, "费用", "数值", "0");
        // Headers exist for "收入"+t and "费用", but only "收入"+t is also a column item. The info query
        // returns just c1's id, so it pairs headers with column items by name.
        Assert.Equal(new[] { c1.ToString() }, Col(S.cashtbmbinfo_select_bytbmbid(mb), "itemid"));
        Assert.Equal(new[] { "收入" + t }, Col(S.cashtbmbcolheader_select_byid(h), "itemname"));
        Assert.Equal(2, Col(S.cashtbmbcolheader_select_by_mytbmbid(mb), "id").Count);
        Assert.Single(Col(S.cashtbmbcolheader_select_by_mytbmbid_itemname(mb, "费用"), "id"));
        Assert.Equal(1, S.cashtbmbcolheader_delete(mb, "费用"));
        int rh = S.cashtbmbrowheader_add(mb, c1, c2, 1.5);
        Assert.Equal(1, S.cashtbmbrowheader_update(rh, c2, c1, 2.5));
        // The updated default value reads back as "2.5".
        Assert.Equal(new[] { "2.5" }, Col(S.cashtbmbrowheader_select_byid(rh), "otheritemdeftvalue"));
        Assert.Equal(1, S.cashtbmbrowheader_delete(rh));
        int w = S.cashtbcacway_add(mb, "a+b", "计算");
        S.cashtbcacway_add(mb, "a-b", "计算");
        Assert.Equal(1, S.cashtbcacway_update(w, "a*b", "取值"));
        Assert.Equal(new[] { "a*b" }, Col(S.cashtbcacway_select_bywayid(w), "cacway"));
        Assert.Equal(2, Col(S.cashtbcacway_select_bytbmbid(mb), "wayid").Count);
        Assert.Equal(1, S.cashtbcacway_delete_bywayid(w));
        int ru = S.cashtbrule_add(mb, "select 1", 2, ">", 0, "好");
        S.cashtbrule_add(mb, "select 2", 1, "<", 0, "差");
        Assert.Equal(1, S.cashtbrule_update(ru, mb, "select 3", 3, ">=", 1, "优"));
        // After the update the two rules carry the numbers 1 and 3. They are returned in that
        // ascending order, so "差" comes before "优".
        Assert.Equal(new[] { "差", "优" }, Col(S.cashtbrule_select_bytbmbid(mb), "result"));
        Assert.Equal(new[] { ">=" }, Col(S.cashtbrule_select_byruleid(ru), "rules"));
        Assert.Equal(1, S.cashtbrule_delete_byruleid(ru));
        int z = S.cashtbzhbset_add(mb, "流动比率", "a/b", "", "2", "1", "0.5");
        S.cashtbzhbset_add(mb, "速动比率", "c/b", "", "1", "0.8", "0.5");
        Assert.Equal(new[] { "流动比率" }, Col(S.cashtbzhbset_select_byid(z), "cashzhbname"));
        Assert.Equal(2, Col(S.cashtbzhbset_select_bytbmbid(mb), "id").Count);
        Assert.Equal(1, S.cashtbzhbset_delete_byid(z));
        Assert.Equal(1, S.cashtbzhbset_delete_bytbmbid(mb));
        // Inside square brackets, SQL Server escapes "]" by doubling it. The table must exist for
        // cashtbmb_delete to be seen dropping it.
        db.ExcuteSuccess("create table [" + tb.Replace("]", "]]") + "] (id int)");
        Assert.True(db.CheckExistsTable(tb));
        Assert.Equal(3, S.cashtbmb_delete(mb, tb));
        Assert.False(db.CheckExistsTable(tb));
        Assert.Empty(Col(S.cashtbmbcolheader_select_by_mytbmbid(mb), "id"));
        Assert.Equal(0, S.cashtbcacway_delete_bytbmbid(mb) + S.cashtbrule_delete_bytbmbid(mb));
        Assert.Equal(1, S.cashtbcol_delete(c1));
    }

    [Fact]
    public void U124_StatementInstances()
    {
        int z1 = S.cashtbzhblist_add("ct" + t, "流动比率", 1.5, "", "2", "1", "0.5");
        Assert.True(S.cashtbzhblist_add("ct" + t, "速动比率", 0.8, "", "1", "0.8", "0.5") > z1);
        // The update is keyed by instance id plus indicator name and changes only "流动比率". The
        // values are read back as text such as "1.8".
        Assert.Equal(1, S.cashtbzhblist_update(1.8, "ct" + t, "流动比率"));
        Assert.Equal(new[] { "1.8" }, Col(S.cashtbzhblist_select_bycashtbidAndzhbname("ct" + t, "流动比率"), "zhbvalue"));
        Assert.Equal(new[] { "流动比率", "速动比率" }, Col(S.cashtbzhblist_select_bycashtbid("ct" + t), "cashzhbname"));
        Assert.Equal(new[] { "1.8" }, Col(S.cashtbzhblist_select_byid(z1), "zhbvalue"));
        Assert.Equal(1, S.cashtbzhblist_delete_byid(z1));
        Assert.Equal(1, S.cashtbzhblist_delete_bycashtbid("ct" + t));
        string k = "k" + t;
        int b1 = S.cashtbbasicinfo_add("ct" + t, k, 1, "模板", "tb", "表" + t, "元", "万元", "2025", "2025-01-01", "2025-12-31", "2026-01-01", 100, "良", "", "张三", "经理", "2026-01-01", "公司", "部门", "", "c" + t, "客户", "", "贷前");
        // The second instance already carries business id "bs0". As in U120, only the first
        // instance gets "bs"+t from tb_cashtbbasicinfo_update_djid.
        int b2 = S.cashtbbasicinfo_add("ct" + t + "b", k, 1, "模板", "tb", "表" + t + "b", "元", "万元", "2025", "2025-01-01", "2025-12-31", "2026-01-01", 100, "良", "", "张三", "经理", "2026-01-01", "公司", "部门", "bs0", "c" + t, "客户", "", "贷前");
        Assert.True(b2 > b1);
        Assert.Equal(1, S.cashtbbasicinfo_update("ct" + t, k, "表" + t, "元", "万元", "2025", "2025-01-01", "2025-12-31", "2026-01-02", 200, "优", "", "张三", "经理", "2026-01-02", "公司", "部门"));
        Assert.Equal(1, S.tb_cashtbbasicinfo_update_djid("bs" + t, "c" + t));
        Assert.Equal(new[] { "bs" + t }, Col(S.cashtbbasicinfo_select_byid(b1), "业务流水号"));
        Assert.Equal(new[] { "200" }, Col(S.cashtbbasicinfo_select_bymytbname(k, "表" + t), "totalvalue"));
        Assert.Equal(1, S.cashtbbasicinfo_delete_byid(b1));
        Assert.Equal(1, S.cashtbbasicinfo_delete_bymytbname(k, "表" + t + "b"));
    }

    [Fact]
    public void U125_CustomerFollowUps()
    {
        Customer("c" + t);
        int q = S.customerlinkcline_add("c" + t, "1", "2026-01-01", 7, "电话", "是", "");
        int q2 = S.customerlinkcline_add("c" + t, "2", "2026-01-08", 7, "电话", "是", "");
        Assert.Equal(1, S.customerlinkcline_update(q, "2026-01-02", 10, "上门", "否", "备注"));
        // The update changes other fields, but basicdate keeps the value given when the entry was
        // added.
        Assert.Equal(new[] { "2026-01-01" }, Col(S.customerlinkcline_select_byquxianid(q), "basicdate"));
        // customerlink_clind_select picks a plan entry by customer and by the sequence value given
        // at add, here 2 for q2.
        Assert.Equal(new[] { q2.ToString() }, Col(S.customerlink_clind_select("c" + t, 2), "quxianid"));
        Assert.Equal(2, Col(S.customerlinkcline_select_bycustomerid("c" + t), "quxianid").Count);
        // Before any link exists the sequence query returns "0". After links with sequence 1 and 2
        // it returns "2", the largest.
        Assert.Equal(new[] { "0" }, Col(S.customerlink_xh_select_bycustomerid("c" + t), "xh"));
        int l = S.customerlink_add("c" + t, 1, "2026-01-03", "电话", "公司", "张三", "138", "内容", "结果", "是", "", "", "李四", "部门", "公司", "2026-01-03", q);
        Assert.True(S.customerlink_add("c" + t, 2, "2026-01-09", "电话", "公司", "张三", "138", "内容", "结果", "是", "", "", "李四", "部门", "公司", "2026-01-09", q2) > l);
        Assert.Equal(1, S.customerlink_update(l, "2026-01-04", "上门", "公司", "张三", "139", "内容", "结果2", "是", "", "李四", "部门", "公司", "2026-01-04", q));
        Assert.Equal(new[] { "客户" + t }, Col(S.customerlink_select_byid(l), "customername"));
        Assert.Equal(new[] { "2" }, Col(S.customerlink_xh_select_bycustomerid("c" + t), "xh"));
        Assert.Equal(1, S.customerlink_delete(l));
        Assert.Equal(1, S.customerlinkcline_delete(q));
        int s1 = S.customerlinkclineset_add("7", 7, "电话", "是", "");
        int s2 = S.customerlinkclineset_add("8", 14, "上门", "否", "");
        Assert.Equal(1, S.customerlinkclineset_update(s1, 5, "短信", "是", "备注"));
        Assert.Equal(new[] { "短信" }, Col(S.customerlinkclineset_select_byid(s1), "linktype"));
        Assert.Contains(s2.ToString(), Col(S.customerlinkclineset_select_bybfnum("8"), "id"));
        Assert.Contains(s1.ToString(), Col(S.customerlinkclineset_select_dr(), "id"));
        Assert.Equal(1, S.customerlinkclineset_delete(s1));
        Assert.Equal(1, S.customerlinkclineset_delete(s2));
        // Unlike U111, where no follow-ups existed and the customer delete reported 1, this delete
        // reports 3 affected rows while one plan entry and one link for "c"+t still exist.
        Assert.Equal(3, S.customer_delete("c" + t));
    }

    [Fact]
    public void U126_LoanLenderList()
    {
        Assert.Equal(1, S.tb_borrowkaihucjrlist_add("m" + t, "c1", "出借人A", 10000, "个人", "银行", "户主", "6222", "张三", "委托"));
        Assert.Equal(1, S.tb_borrowkaihucjrlist_add("m" + t, "c2", "出借人B", 5000, "企业", "银行", "户主", "6223", "张三", "委托"));
        Assert.Equal(new[] { "c1", "c2" }, Col(S.tb_borrowkaihucjrlist_select("m" + t), "customerid"));
        Assert.Equal(2, S.tb_borrowkaihucjrlist_delete("m" + t));
    }

    [Fact]
    public void U127_BankAccounts()
    {
        Assert.Equal(1, S.account_add("a" + t, "账户A", "银行" + t, "id" + t, "支行A", 1000, ""));
        Assert.Equal(1, S.account_add("a" + t + "b", "账户B", "银行" + t, "id" + t + "b", "支行B", 0, ""));
        Assert.Equal(new[] { "账户A" }, Col(S.selectAccount_number("a" + t), "accountname"));
        Assert.Equal(2, Col(S.selectAccountbankname_number(), "accountbank").Count(x => x == "银行" + t));
        // Both accounts share one bank, so the branch query returns both branches.
        Assert.Equal(new[] { "支行A", "支行B" }, Col(S.select_bankaddress_number("银行" + t), "accountbankAddress"));
        Assert.Equal(new[] { "支行A" }, Col(S.select_Name_number("id" + t, "银行" + t), "accountbankAddress"));
        // Passing the same account number as both of the first two arguments returns no rows.
        Assert.Empty(Col(S.select_Name_number2("id" + t, "id" + t, "银行" + t), "accountbankAddress"));
        Assert.Equal(1, S.updateAccount_number("a" + t, "账户A2", "银行" + t, "id" + t, "支行C", 2000, "备注"));
        Assert.Equal(1, S.accounttongji_add("n" + t, "a" + t, "转入", 500, DateTime.Now));
        Assert.Equal(1, S.accounttongji_add("n" + t + "b", "a" + t + "b", "转出", 300, DateTime.Now));
        Assert.Equal(new[] { "500" }, Col(S.selectaccounttongji_number("a" + t), "accountprice"));
        Assert.Equal(0, S.deleteAccount_number("x" + t));
        Assert.Equal(2, S.deleteAccount_number("a" + t));
        Assert.Single(Col(S.selectaccounttongji_number("a" + t + "b"), "accountprice"));
    }

    [Fact]
    public void U128_CommissionRules()
    {
        int a = S.bsticheng_add("贷款" + t, "部门", "公司", "经理", 1.5, "100", "50", 0.5, "80", 0.2, "30");
        // Two rules share the product name and differ by role. The later add returns a larger id.
        Assert.True(S.bsticheng_add("贷款" + t, "部门", "公司", "专员", 1, "100", "50", 0.5, "80", 0.2, "30") > a);
        Assert.Equal(1, S.bsticheng_update(a, "贷款" + t, "部门", "公司", "经理", 2.5, "100", "50", 0.5, "80", 0.2, "60"));
        Assert.Equal(new[] { "2.5" }, Col(S.bsticheng_select_byid(a), "bspencent"));
        DataSet ds = S.bsticheng_select();
        Assert.Equal(2, Rows(ds).Cast<DataRow>().Count(r => r["业务品种"].ToString() == "贷款" + t));
        // The dataset exposes its columns under display names, including this one with square
        // brackets and a percent sign in it.
        Assert.Contains("业务提成比例[﹪/元]", ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(1, S.bsticheng_delete(a));
    }

    [Fact]
    public void U129_PostPrintScans()
    {
        int a = S.customerdchimage_add("i" + t, "tb_customerinfo", "folder", "a.jpg", "");
        Assert.True(S.customerdchimage_add("i" + t, "tb_customerinfo", "folder", "b.jpg", "") > a);
        // Scans are stored per info id and table name, and are listed in the order they were
        // added.
        Assert.Equal(new[] { "a.jpg", "b.jpg" }, Col(S.customerdchimage_select_byinfoid_tbname("i" + t, "tb_customerinfo"), "imagename"));
        Assert.Equal(1, S.customerdchimage_delete_byid(a));
        Assert.Equal(1, S.customerdchimage_delete_byinfoid("i" + t, "tb_customerinfo"));
    }

    [Fact]
    public void U130_CustomerReturnVisits()
    {
        // The visit-count query returns "0" when a customer has no visits. Once visits numbered 1
        // and 2 exist it returns "2", the largest.
        Assert.Equal(new[] { "0" }, Col(S.customerhfnum_select_bycsid("c" + t), "hfnum"));
        int a = S.customerhf_add("c" + t, "客户", "个人", "张三", "138", "回访", "电话", 1, "", "李四", "2026-01-01", "部门", "公司");
        Assert.True(S.customerhf_add("c" + t, "客户", "个人", "张三", "138", "回访", "电话", 2, "", "李四", "2026-02-01", "部门", "公司") > a);
        Assert.Equal(1, S.customerhf_update(a, "张三", "139", "回访2", "上门", "备注", "李四", "2026-01-02", "部门", "公司"));
        Assert.Equal(1, S.customerhf_dp(a, "经理", "好", "2026-01-03"));
        Assert.Equal(new[] { "好" }, Col(S.customerhf_select_byid(a), "dpcontent"));
        Assert.Equal(new[] { "139" }, Col(S.customerhf_select_byid(a), "huifangerlink"));
        Assert.Equal(new[] { "2" }, Col(S.customerhfnum_select_bycsid("c" + t), "hfnum"));
        Assert.Equal(1, S.customerhf_delete_byid(a));
    }

    [Fact]
    public void U131_ContractPrintRequests()
    {
        Assert.Equal(1, S.tb_printhetongsq_add("p" + t, "c1", "客户", "h" + t, "打印", "", "张三", "部门", "公司", "2026-01-01", "待审"));
        Assert.Equal(1, S.tb_printhetongsq_add("p" + t + "b", "c1", "客户", "h" + t, "打印", "", "张三", "部门", "公司", "2026-01-02", "审核通过"));
        Assert.Equal(new[] { "p" + t + "b" }, Col(S.tb_printhetongsq_select_byhtid("h" + t), "printid"));
        Assert.Equal(1, S.tb_printhetongsq_update("p" + t, "重打", "备注", "审核通过"));
        Assert.Equal(new[] { "p" + t + "b", "p" + t }, Col(S.tb_printhetongsq_select_byhtid("h" + t), "printid"));
        // Each call to updateprintnum raises the print count by one, so two calls leave it reading
        // "2".
        Assert.Equal(1, S.tb_printhetongsq_updateprintnum("p" + t));
        Assert.Equal(1, S.tb_printhetongsq_updateprintnum("p" + t));
        Assert.Equal(new[] { "2" }, Col(S.tb_printhetongsq_select_byid("p" + t), "printnum"));
    }

    [Fact]
    public void U132_CustomForms()
    {
        // tb is the form's table name and show its display name. Items and templates are looked up
        // by either one below.
        string tb = "tb" + t, show = "表" + t;
        int i1 = S.mytableitem_add(tb, show, "姓名" + t, "文本", 50, "文本", "", 0, "手输", "", "是", "", "张三", "2026-01-01");
        int i2 = S.mytableitem_add(tb, show, "年龄", "数值", 4, "整数", "", 0, "手输", "", "否", "", "张三", "2026-01-01");
        Assert.Equal(1, S.mytableitem_update(i2, "数值", 8, "整数", "", 1, "手输", "", "否", "18", "李四", "2026-02-01"));
        Assert.Equal(new[] { "18" }, Col(S.mytableitem_select_byitemid(i2), "deftvalue"));
        Assert.Equal(new[] { i1.ToString() }, Col(S.mytableitem_select_byitemname("姓名" + t), "itemid"));
        Assert.Equal(new[] { i2.ToString() }, Col(S.mytableitem_select_by_tbnameshow_itemname(show, "年龄"), "itemid"));
        Assert.Contains(show, Col(S.mytablembitem_select_type(), "tbnameshow"));
        int v = S.mytableitemselectvalue_add(i1, "张");
        S.mytableitemselectvalue_add(i1, "李");
        Assert.Equal(new[] { "张", "李" }, Col(S.mytableitemselectvalue_select_byitemid(i1), "itemselect"));
        Assert.Equal(1, S.mytableitemselectvalue_delete_byid(v));
        Assert.Equal(1, S.mytableitemselectvalue_delete_byitemid(i1));
        int mb = S.mytablemb_add(tb, show, "定义" + t, "类" + t, "张三", "2026-01-01");
        Assert.True(S.mytablemb_add(tb, show, "定义" + t, "类" + t + "b", "张三", "2026-01-01") > mb);
        Assert.Equal(1, S.mytablemb_update(mb, tb, show, "定义" + t, "类" + t, "李四", "2026-02-01"));
        Assert.Equal(new[] { "李四" }, Col(S.mytablemb_select_bytbmbid(mb), "maker"));
        Assert.Equal(new[] { mb.ToString() }, Col(S.mytablemb_select_bytbnamedefine("定义" + t, "类" + t), "mytbmbid"));
        Assert.Equal(2, Col(S.mytablemb_select_bytbnamedefine_dr("定义" + t), "tbkind").Count);
        Assert.Contains(mb.ToString(), Col(S.mytablemb_select_bytbnamedefine_dr2(), "mytbmbid"));
        Assert.Equal(new[] { mb.ToString() }, Col(S.mytablemb_select_tbkind_dr("类" + t), "mytbmbid"));
        int e1 = S.mytablembitem_add(mb, i1, "列表", 2);
        S.mytablembitem_add(mb, i2, "列表", 1);
        Assert.Equal(new[] { "年龄", "姓名" + t }, Col(S.mytablembinfo_select_bytbmbid(mb), "itemname"));
        Assert.Equal(new[] { "姓名" + t, "年龄" }, Col(S.mytablembitem_select_by_mytbmbid_showkind2(mb, "列表"), "itemname"));
        Assert.Equal(2, Col(S.mytablembitem_select_by_mytbmbid_showkind(mb, "列表"), "id").Count);
        Assert.Equal(new[] { i1.ToString() }, Col(S.mytablembitem_select_byid(e1), "itemid"));
        Assert.Equal(1, S.mytablembitem_delete(e1));
        // e1 was already deleted, so removing by template and show kind deletes only the remaining
        // item link.
        Assert.Equal(1, S.mytablembitem_delete_by_mytbmbid_showkind(mb, "列表"));
        int r = S.mytablerule_add(mb, 2, ">", 1, "好");
        S.mytablerule_add(mb, 1, "<", 0, "差");
        Assert.Equal(1, S.mytablerule_update(r, mb, 3, ">=", 2, "优"));
        // As in U123, the rules carry the numbers 1 and 3 after the update and are returned in
        // that ascending order.
        Assert.Equal(new[] { "差", "优" }, Col(S.mytablerule_select_bytbmbid(mb), "result"));
        Assert.Equal(new[] { ">=" }, Col(S.mytablerule_select_byruleid(r), "rules"));
        Assert.Equal(1, S.mytablerule_delete_byruleid(r));
        // The defaults row is seeded directly because there is no add method for it here. The
        // select must find exactly that one row.
        db.ExcuteSuccess("insert into tb_mytableitemdefault(tbname) values('" + tb + "')");
        Assert.Single(Col(S.mytableitemdefault_select_bytbname(tb), "tbname"));
        Assert.True(S.mytableitemimagevalue_add("m" + t, show, "folder", "a.jpg", "") > 0);
        Assert.True(S.mytableitemimagevalue_add("m" + t, show, "folder", "b.jpg", "") > 0);
        Assert.Equal(new[] { "a.jpg", "b.jpg" }, Col(S.mytableitemimagevalue_select_bymytbinfoid_tbnameshow("m" + t, show), "imagename"));
        Assert.Equal(2, S.mytableitemimagevalue_delete_bymytbinfoid("m" + t, show));
        // Deleting the template reports 2 affected rows. The second template, with kind "类"+t+"b",
        // was never deleted by id.
        Assert.Equal(2, S.mytablemb_delete(mb));
        Assert.Equal(1, S.mytableitem_delete(i1));
    }

    [Fact]
    public void U133_DataDictionary()
    {
        Assert.Equal(1, S.datadictionary_add("tb" + t, "名称", "name"));
        Assert.Equal(1, S.datadictionary_add("tb" + t, "金额", "money"));
        Assert.Equal(new[] { "名称" }, Col(S.datadictionary_select_dr("tb" + t, "name"), "dataname"));
        // Deleting by table and field removes only the "name" entry; the "money" entry for the
        // same table remains.
        Assert.Equal(1, S.datadictionary_del("tb" + t, "name"));
        Assert.Empty(Col(S.datadictionary_select_dr("tb" + t, "name"), "dataname"));
        Assert.Single(Col(S.datadictionary_select_dr("tb" + t, "money"), "dataname"));
    }

    [Fact]
    public void U134_QueryTemplateColumnSets()
    {
        // Each delegate returns a query template's column set. The loop requires an empty first
        // table with more than five columns, so these queries supply column layouts rather than
        // data.
        var sets = new Func<DataSet>[] { S.htmobanmark_select_zrr, S.htmobanmark_select_qyfr, S.htmobanmark_select_qyfrgd, S.htmobanmark_select_dyw,
            S.htmobanmark_select_zyw, S.htmobanmark_select_dbr, S.htmobanmark_select_dk, S.htmobanmark_select_lc };
        foreach (var f in sets)
        {
            DataTable table = f().Tables[0];
            Assert.Empty(table.Rows);
            Assert.True(table.Columns.Count > 5);
        }
        // Besides the generic check, the first set must include the "证件号码" column.
        Assert.Contains("证件号码", S.htmobanmark_select_zrr().Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
    }

    [Fact]
    public void U135_DataHandOver()
    {
        string o = "o" + t, n = "n" + t;
        // One row per table is owned by operator o, plus a second tb_laifangdj row. Each
        // datamove_update kind below then reports how many of its own rows were handed to n.
        db.ExcuteSuccess("insert into tb_borrowkaihu(borrowhtid,caozuoren) values('" + t + "','" + o + "')");
        db.ExcuteSuccess("insert into tb_lenddengji(lendhtid,caozuoren) values('" + t + "','" + o + "')");
        db.ExcuteSuccess("insert into tb_customerinfo(customerid,caozuoyuan) values('" + t + "','" + o + "')");
        db.ExcuteSuccess("insert into tb_customerinfocom(comcustomerid,caozuoyuan) values('" + t + "','" + o + "')");
        db.ExcuteSuccess("insert into tb_laifangdj(lfdjid,cusmanager) values('" + t + "','" + o + "')");
        db.ExcuteSuccess("insert into tb_laifangdj(lfdjid,cusmanager) values('" + t + "b','" + o + "')");
        // A kind the method does not handle changes nothing and reports 0.
        Assert.Equal(0, S.datamove_update(o, n, "other"));
        Assert.Equal(2, S.datamove_update(o, n, "cslaifang"));
        Assert.Equal(1, S.datamove_update(o, n, "lend"));
        Assert.Equal(2, S.datamove_update(o, n, "cskehu"));
        Assert.Equal(1, S.datamove_update(o, n, "borrow"));
        Assert.Equal(1, db.ReadRowCount("select count(*) from tb_customerinfocom where caozuoyuan='" + n + "'"));
    }

    [Fact]
    public void U136_WealthCustomerPassword()
    {
        Assert.Equal(1, S.tb_lccspwd_add("c" + t, "pw1"));
        Assert.Equal(1, S.tb_lccspwd_add("c" + t + "b", "pw1"));
        // The new password contains a single quote, so the update and the lookup must both carry
        // it through the SQL intact.
        Assert.Equal(1, S.tb_lccspwd_pwdupdate("c" + t, "pw'2"));
        Assert.Single(Col(S.tb_lccspwd_select_byuseridpwd("c" + t, "pw'2"), "customerid"));
        Assert.Empty(Col(S.tb_lccspwd_select_byuseridpwd("c" + t, "pw1"), "customerid"));
        Assert.Equal(new[] { "pw1" }, Col(S.tb_lccspwd_select_byuserid("c" + t + "b"), "lcpwd"));
    }

    [Fact]
    public void U137_CustomerMonitoring()
    {
        // The first call's result is ignored because it depends on whether the table already
        // existed. Once it does, the next call must return 1.
        S.CheckJiankong();
        Assert.True(db.CheckExistsTable("tb_customerjiankong"));
        Assert.Equal(1, S.CheckJiankong());
        int a = S.customerjiankong_add("c" + t, "客户", "张三", "公司", "2026-01-01 10:00:00");
        Assert.True(a > 0 && S.customerjiankong_add("c" + t + "b", "客户", "张三", "公司", "2026-01-02") > a);
        // The prefix search "c"+t% counts both rows, since the second id only adds "b".
        Assert.Equal(2, db.ReadRowCount("select count(*) from tb_customerjiankong where customerid like 'c" + t + "%'"));
    }

    [Fact]
    public void U138_MailSettings()
    {
        // A settings row is inserted only when none exists, so the update below always has at
        // least one row to change.
        if (Col(S.tb_mailset_select_dr(), "id").Count == 0) Assert.Equal(1, S.tb_mailset_insert("smtp.a.cn", "a", "p"));
        // The update takes no id and may change several rows, hence at least 1. The password
        // contains a single quote so quoting is exercised.
        Assert.True(S.tb_mailset_update("smtp." + t + ".cn", "u" + t, "p'w") >= 1);
        // Distinct() collapses all settings rows to one username, proving the update reached every
        // row.
        Assert.Equal(new[] { "u" + t }, Col(S.tb_mailset_select_dr(), "mailusername").Distinct());
    }
}
