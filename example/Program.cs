/*
 * Works in turn through customer kinds, messages, a stored attachment, a saved and printed bill
 * template and an incoming-call event, printing each result with Show. A WinForms timer closes
 * each open modal form every 300 ms and records its type. Main never calls Application.Run, so the
 * timer ticks only while a modal dialog such as the preview pumps messages. The HHmmss tag makes
 * the names and ids differ from run to run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxICCLib;
using DataUsing;
using Print;

// Calls one job of each part through its real classes, against the SQL Server stand-in that
// Config.ini points at, and prints what comes back. Run by `bash run.sh example`.
static class Program
{
    static void Show(string part, object value) => Console.WriteLine(part + ": " + value);

    /// <summary>
    /// Loads the whole reader into a table, disposing the reader, and joins the values of one
    /// column with commas.
    /// </summary>
    static string Rows(SqlDataReader dr, string col)
    {
        DataTable t = new DataTable();
        using (dr) t.Load(dr);
        return string.Join(", ", t.Rows.Cast<DataRow>().Select(r => r[col]));
    }

    [STAThread]
    static void Main()
    {
        string tag = DateTime.Now.ToString("HHmmss");
        // The windows' message boxes and the preview are answered as a user would, with OK.
        string answered = "";
        Timer answer = new Timer { Interval = 300 };
        answer.Tick += (s, e) =>
        {
            // ToList takes a copy first, since closing a form changes OpenForms while it is being
            // walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                answered += "[" + f.GetType().Name + "]";
                f.Close();
            }
        };
        answer.Start();

        DbManageSql.customerKind_add("个人" + tag, "GR");
        DbManageSql.customerKind_add("企业" + tag, "QY");
        Show("DataUsing customer kinds", Rows(DbManageSql.customerkind_select(), "customerkind"));

        string msgid = "msg" + tag;
        MessageCtrl.DbManageSql.message_add(msgid, "还款提醒", "业务", "请于5日前还款", "admin", DateTime.Now.ToString(), "0", "0", "", msgid, "tb_borrowkaihu");
        MessageCtrl.DbManageSql.messagejshlist_add(msgid, "张三", "总公司", "0");
        Show("MessageCtrl message", Rows(MessageCtrl.DbManageSql.message_select_bymsgid(msgid), "content")
            + " -> " + Rows(MessageCtrl.DbManageSql.messagejshlist_select_bymsgid(msgid), "jieshouren"));

        string file = Path.Combine(Path.GetTempPath(), "example" + tag + ".txt");
        File.WriteAllText(file, "附件内容 " + tag);
        int id = DbManageSql.zhishifilelist_add(Path.GetFileName(file), Path.GetFileName(file), ".txt", "");
        DbManageFile files = new DbManageFile();
        // The new row's id from the insert is spliced into both statements, so the file goes into
        // that row and is read back from it.
        files.SaveFileToDB(SqlDbType.Image, "update tb_zhishifilelist set zhshfile=@zhshfile where id=" + id, "@zhshfile", file);
        string back = files.ReadFileFromDB("select zhshfile from tb_zhishifilelist where id=" + id,
            "select zhshfilename from tb_zhishifilelist where id=" + id, "zhshfile", "zhshfilename", "Example");
        Show("DbManageFile read back", File.ReadAllText(back));

        ContriveForm design = new ContriveForm();
        Bitmap scan = new Bitmap(600, 300);
        using (Graphics g = Graphics.FromImage(scan)) g.Clear(Color.White);
        design.panBottom.BackgroundImage = scan;
        design.Model.Controls.Add(new TextBox { Name = "收款人", Location = new Point(100, 50), Tag = 1 });
        string template = Path.Combine(Application.StartupPath, "printData", "example票据");
        new Save().SaveCf(design, template, 20, 10, 1);
        ModelForm bill = new ModelForm();
        bill.htvalue["收款人"] = "李四";
        bill.Import(template);
        // The form must be shown, because Button.PerformClick raises Click only when the button
        // can be selected.
        bill.Show();
        ((Button)bill.Controls.Find("printView", true)[0]).PerformClick();
        Show("Print bill 收款人", bill.Model.Controls["收款人"].Text + ", windows answered: " + answered);
        bill.Close();

        using (AxICC icc = new AxICC())
        {
            icc.OnIncoming += (s, e) => Show("AxICCLib incoming call", e.sPhone + " " + e.sRunningNumber);
            // Raises OnIncoming through the multicaster, so the handler above runs with these
            // numbers without a real call.
            new AxICCEventMulticaster(icc).OnIncoming("13900000000", "R" + tag);
        }
    }
}
