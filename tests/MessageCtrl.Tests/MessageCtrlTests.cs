/*
 * Exercises the message, system notice, reminder setting and Excel export helpers against the
 * shared test database and temporary files. Each database test makes its own keys with NewId,
 * writes through DbManageSql or DbObjectSql, and reads the rows back, with Rows turning each
 * returned reader into a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using MessageCtrl;
using Xunit;

public class MessageCtrlTests
{
    /// <summary>
    /// Appends the first 12 hex digits of a new GUID to the prefix, so each run writes under fresh
    /// ids that rows left by earlier runs cannot match.
    /// </summary>
    private static string NewId(string job)
    {
        return job + Guid.NewGuid().ToString("N").Substring(0, 12);
    }

    private static DataTable Rows(SqlDataReader dr)
    {
        DataTable t = new DataTable();
        using (dr) t.Load(dr);
        return t;
    }

    [Fact]
    public void M1_MessageWithRecipientsAttachmentAndReadFlags()
    {
        string id = NewId("M1");
        Assert.Equal(1, DbManageSql.message_add(id, "还款提醒", "业务", "请于5日前还款 'A'", "admin", "2026-05-01 10:00:00", "1", "0", "13800000000", id, "tb_borrowkaihu"));
        Assert.Equal(1, DbManageSql.messagejshlist_add(id, "张三", "总公司", "0"));
        Assert.Equal(1, DbManageSql.messagejshlist_add(id, "李四", "分公司", "0"));
        Assert.Equal(1, DbManageSql.appendentlist_add(id, "合同.doc", "d:\\files\\合同.doc"));
        DataTable msg = Rows(DbManageSql.message_select_bymsgid(id));
        Assert.Equal("请于5日前还款 'A'", msg.Rows[0]["content"]);
        Assert.Equal("tb_borrowkaihu", msg.Rows[0]["tablename"]);
        Assert.Equal("d:\\files\\合同.doc", Rows(DbManageSql.appendentlist_select_bymsgid(id)).Rows[0]["appendentpath"]);

        // The recipient is matched on both name and company, so the wrong company updates no row
        // and returns 0, while the right one updates exactly one.
        Assert.Equal(0, DbManageSql.message_read(id, "张三", "分公司", "1"));
        Assert.Equal(1, DbManageSql.message_read(id, "张三", "总公司", "1"));
        // message_read_1 marks the other recipient by name, message id and table name instead, and
        // the check below expects both read flags at 1.
        Assert.Equal(1, DbManageSql.message_read_1("李四", id, "tb_borrowkaihu"));
        DataTable jsh = Rows(DbManageSql.messagejshlist_select_bymsgid(id));
        // An ordinal sort of the joined name and flag strings keeps the check independent of the
        // order the recipient rows come back in.
        Assert.Equal(new[] { "张三1", "李四1" }, jsh.Rows.Cast<DataRow>().Select(r => r["jieshouren"] + "" + r["readflag"]).OrderBy(x => x, StringComparer.Ordinal));

        // The count 4 is every row removed: one message, two recipients and one attachment, 1 + 2
        // + 1.
        Assert.Equal(4, DbManageSql.message_delete(id));
        Assert.Equal(0, Rows(DbManageSql.message_select_bymsgid(id)).Rows.Count);
        Assert.Equal(0, Rows(DbManageSql.messagejshlist_select_bymsgid(id)).Rows.Count);
    }

    [Fact]
    public void M2_SysManageCreatedThenUpsertedByManId()
    {
        string a = NewId("M2"), b = NewId("M2");
        DataTable dt = new DataTable();
        foreach (string c in new[] { "ManId", "Mantitle", "Mandate", "Enddate", "ManValue", "ManLink", "level", "Remark" })
            dt.Columns.Add(c);
        dt.Rows.Add(a, "系统升级", "2026-05-01", "2026-05-31", "今晚升级", "http://127.0.0.1/a", "1", "");
        dt.Rows.Add(b, "放假通知", "2026-05-01", "2026-05-05", "五一放假", "", "2", "");
        Assert.True(DbManageSql.CheckSysManage(dt));
        // The first row is dropped from the table and the second is changed; the query below still
        // finds both ids, so the second call updates by ManId and does not delete rows missing
        // from the table.
        dt.Rows.RemoveAt(0);
        dt.Rows[0]["ManValue"] = "五一放假五天";
        Assert.True(DbManageSql.CheckSysManage(dt));
        // Descending ManValue order fixes which row comes first, so the second row read is the
        // updated notice whose end date is checked.
        DataTable t = DbManageSql.SearchData("select ManId, ManValue, Enddate from tb_sysManage where ManId in ('" + a + "','" + b + "') order by ManValue desc").Tables[0];
        Assert.Equal(new[] { a + "今晚升级", b + "五一放假五天" }, t.Rows.Cast<DataRow>().Select(r => r["ManId"] + "" + r["ManValue"]));
        Assert.Equal(new DateTime(2026, 5, 5), Convert.ToDateTime(t.Rows[1]["Enddate"]));

        Assert.Equal(1, DbManageSql.sysmanagejshlist_add(a, "张三", "总公司", "0"));
        Assert.Equal("张三", DbManageSql.SearchData("select jieshouren from tb_sysManagejshlist where ManId='" + a + "'").Tables[0].Rows[0][0]);

        // Without the Remark column the same table no longer passes.
        dt.Columns.Remove("Remark");
        Assert.False(DbManageSql.CheckSysManage(dt));
    }

    [Fact]
    public void M3_ReminderSettingsRoleModulesAndQuery()
    {
        // Relies on the reminder settings table holding exactly one seeded row with these values.
        DataTable w = Rows(DbManageSql.warmparaset_select_dr());
        Assert.Equal(1, w.Rows.Count);
        Assert.Equal(true, w.Rows[0]["csbirthwarm"]);
        Assert.Equal(false, w.Rows[0]["bftx"]);
        Assert.Equal(30, w.Rows[0]["jianguanwarmdays2"]);

        string role = NewId("M3");
        new DbObjectSql().ExcuteSuccess("insert into tb_userpowermodule(stepmenid,modulename) values('" + role + "','客户管理')");
        Assert.Equal("客户管理", Rows(DbManageSql.userpowermodule_select_bypowers(role)).Rows[0]["modulename"]);
        Assert.Equal(1, DbManageSql.SearchData("select count(*) from tb_userpowermodule where stepmenid='" + role + "'").Tables[0].Rows[0][0]);
    }

    [Fact]
    public void M4_ExportDataSetTableAndGridReadBack()
    {
        string path = Path.Combine(Path.GetTempPath(), "m4_" + Guid.NewGuid().ToString("N") + ".xls");
        DataTable dt = new DataTable();
        dt.Columns.Add("xm");
        dt.Columns.Add("money", typeof(decimal));
        dt.Rows.Add("张三", 1200.5m);
        dt.Rows.Add("李四", 30m);
        DataSet ds = new DataSet();
        ds.Tables.Add(dt);
        OperatorExcelFile excel = new OperatorExcelFile();
        excel.WriteExcelNormal(path, "导出", false, new string[] { "姓名", "金额" }, ds);
        // The writer produces tab-separated text lines despite the .xls name, header first, with
        // 1200.5m and 30m written without trailing zeros.
        Assert.Equal(new[] { "姓名\t金额", "张三\t1200.5", "李四\t30" }, File.ReadAllLines(path));
        // An empty clone with one header yields only the header line and replaces the earlier
        // content.
        excel.WriteExcelNormal(path, "导出", true, new string[] { "姓名" }, dt.Clone());
        Assert.Equal(new[] { "姓名" }, File.ReadAllLines(path));

        DataGridView grid = new DataGridView();
        grid.Columns.Add("xm", "姓名");
        grid.Columns.Add("id", "编号");
        grid.Columns.Add("cardid", "证件号码");
        grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "ok", HeaderText = "已审" });
        grid.Columns["id"].Visible = false;
        grid.Rows.Add("张三", "1", "0110101", true);
        grid.Rows.Add("李四", "2", "0220202", false);
        grid.Rows.Add(null, "3", null, false);
        excel.WriteExcelNormal(path, "客户", false, grid);
        // The hidden id column is skipped, each cardid cell gets a leading apostrophe even when
        // empty, a checked box becomes √, an unchecked one nothing, and null cells become empty
        // fields.
        Assert.Equal(new[] { "姓名\t证件号码\t已审", "张三\t'0110101\t√", "李四\t'0220202\t", "\t'\t" }, File.ReadAllLines(path));
        File.Delete(path);

        // TestWriteExcel writes to a fixed path under c:, so that directory is created first.
        Directory.CreateDirectory("c:");
        excel.TestWriteExcel();
        Assert.Equal(new[] { "abc" }, File.ReadAllLines("c:\\Test.xls"));
    }
}
