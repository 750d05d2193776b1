/*
 * UI tests for a bill-printing program, run on the WinForms message loop. They design and save a
 * template in ContriveForm, reopen it in ModelForm and BankRecordForm with host values, and check
 * how amounts and dates are written in capitals. They also print to a PDF printer and read back
 * word positions, then save and query filled-in records through DataDispose. Any click that opens
 * a modal window is wrapped in Answer, whose timer closes those windows and collects the texts of
 * the message boxes. One saved template is cached in a static field and shared by P2–P5;
 * PrintTestsZhCN runs every test again under another culture.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Print;
using Xunit;

public class PrintTests
{
    /// <summary>
    /// Background images are written here; templates are read from printData under it and record
    /// themes from Data under it.
    /// </summary>
    static readonly string Dir = Application.StartupPath;
    /// <summary>
    /// Captured once at type initialisation, before any constructor changes the culture, so each
    /// PrintTests instance gets the machine culture back even after a zh-CN test ran on the same
    /// thread.
    /// </summary>
    static readonly CultureInfo Own = CultureInfo.CurrentCulture;
    /// <summary>
    /// Path of the template saved by Template on first use; being static, it is shared by both test
    /// classes and every test in the process.
    /// </summary>
    static string template;

    /// <summary>The machine's own regional settings; PrintTestsZhCN runs every test again under zh-CN.</summary>
    public PrintTests() => Thread.CurrentThread.CurrentCulture = Own;

    /// <summary>
    /// Searches all nested controls and takes the first match; a missing name throws
    /// IndexOutOfRangeException and a wrong type throws InvalidCastException, so the test fails
    /// right there.
    /// </summary>
    static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

    static void Click(Control root, string name) => Find<Button>(root, name).PerformClick();

    /// <summary>Runs act while a timer answers the modal windows it opens, as a user would: a message
    /// box with Yes/OK, a file dialog with the given file, any other with OK after look(form).
    /// Returns the texts of the message boxes.</summary>
    static List<string> Answer(Action act, string file = null, Action<Form> look = null)
    {
        // The message texts in the order the boxes appeared; seen holds the time each file dialog
        // was first noticed.
        List<string> said = new List<string>();
        Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        // A WinForms timer ticks on the UI thread, so it still fires while act is blocked inside
        // the modal loop of a dialog it opened.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // Snapshot with ToList, because closing a form changes OpenForms while it is being
            // enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                // A form counts as a message box when it has a private instance field named
                // msgbox_text; its text is recorded and it is closed with Yes, which P1 relies on
                // for both a question and a plain notice.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    said.Add((string)text.GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                }
                else if (file != null)
                {
                    // Mono's file dialog makes thumbnails of the images it lists on a thread that
                    // deadlocks with a close while it runs: give it a second first.
                    if (!seen.ContainsKey(f))
                        seen[f] = DateTime.Now;
                    // A file dialog first seen less than a second ago is skipped on this tick and
                    // handled on a later one.
                    if (DateTime.Now - seen[f] < TimeSpan.FromSeconds(1))
                        continue;
                    // The path goes into the first drop-down-style combo box and Open is clicked;
                    // if the dialog lacks these controls, First throws inside the tick.
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                else
                {
                    // look runs before DialogResult closes the form, so it can still read the
                    // form's contents, as P4 does with the preview's document.
                    look?.Invoke(f);
                    f.DialogResult = DialogResult.OK;
                }
            }
        };
        // The timer runs only during act; a window opened after act returns is not answered.
        t.Start();
        act();
        t.Stop();
        t.Dispose();
        return said;
    }

    /// <summary>添加组件 in the designer: name, save flag, 附联, kind, then one of the create buttons.</summary>
    static void Add(ContriveForm cf, string name, string button, bool save = false, bool copy = false, bool single = false, bool tick = false)
    {
        // Last picks the NewControlForm that btnAdd just opened. The flags are set before the
        // create button is clicked: btnPT makes plain or tick fields, btnJE amounts and btnDate
        // dates.
        Click(cf, "btnAdd");
        NewControlForm nc = Application.OpenForms.OfType<NewControlForm>().Last();
        Find<TextBox>(nc, "txtName").Text = name;
        Find<CheckBox>(nc, "cbSave").Checked = save;
        Find<CheckBox>(nc, "cbFL").Checked = copy;
        Find<RadioButton>(nc, "radioD").Checked = single;
        Find<RadioButton>(nc, "rbCk").Checked = tick;
        Click(nc, button);
    }

    /// <summary>
    /// A white image with a blue frame inset 5 px; a 600x300 image gets its frame from (5,5) to
    /// (595,295).
    /// </summary>
    static Bitmap Background(int w, int h)
    {
        Bitmap bg = new Bitmap(w, h);
        using (Graphics g = Graphics.FromImage(bg))
        {
            g.Clear(Color.White);
            g.DrawRectangle(Pens.Blue, 5, 5, w - 10, h - 10);
        }
        return bg;
    }

    /// <summary>The bill designed in P1: payee, invoice date, a tick, amount with its copy and digit cells,
    /// a multi-column and a single-column date, on a 600x300 scan of a 20 x 10 cm bill, 1 cm offset.</summary>
    static ContriveForm Design(string name)
    {
        // Written again on every call, replacing any earlier file.
        string bg = Path.Combine(Dir, "p1bg.bmp");
        Background(600, 300).Save(bg, ImageFormat.Bmp);
        ContriveForm cf = new ContriveForm { ObjfrmName = name };
        cf.Show();
        // A 600x300 image is accepted without any message; P1 shows that a 100x100 one is refused.
        Assert.Empty(Answer(() => Click(cf, "btnSetBg"), bg));
        Assert.NotNull(cf.panBottom.BackgroundImage);
        Add(cf, "收款人", "btnPT", save: true);
        Add(cf, "开票日期", "btnPT", save: true);
        Add(cf, "同意", "btnPT", tick: true);
        Add(cf, "金额", "btnJE", save: true, copy: true);
        foreach (string cell in new[] { "分", "角", "元", "十", "百", "千", "万" })
            Add(cf, cell, "btnPT");
        Add(cf, "出票日期", "btnDate", save: true);
        Add(cf, "到期日期", "btnDate", single: true);
        // Places controls on a grid of 4 columns, 140 px apart across and 60 px down: the sixth
        // control (x = 5) goes to (20 + 1*140, 20 + 1*60) = (160, 80).
        int x = 0;
        foreach (Control c in cf.Model.Controls)
        {
            c.Location = new Point(20 + (x % 4) * 140, 20 + (x / 4) * 60);
            x++;
        }
        // Moved off the grid to the spot that P2 and P4 check.
        cf.Model.Controls["收款人"].Location = new Point(100, 50);
        // Bill width and height in cm, then the offset of 1 cm.
        Find<TextBox>(cf, "txtWidth").Text = "20";
        Find<TextBox>(cf, "txtHeight").Text = "10";
        Find<TextBox>(cf, "textBox1").Text = "1";
        return cf;
    }

    static string Template()
    {
        // Only the first call designs and saves; the Ticks suffix keeps the name unique across
        // runs.
        if (template == null)
        {
            string name = "P票据" + DateTime.Now.Ticks;
            ContriveForm cf = Design(name);
            // Last, because saving may first ask a question before it reports success, as P1
            // shows.
            Assert.Equal("保存成功！", Answer(() => Click(cf, "btnSave")).Last());
            cf.Close();
            // Saving writes the file under printData with the template's name, as P1 checks.
            template = Path.Combine(Dir, "printData", name);
        }
        return template;
    }

    [Fact]
    public void P1_DesignTemplate()
    {
        string name = "P1票据" + DateTime.Now.Ticks;
        ContriveForm cf = Design(name);
        Assert.Equal(new Size(600, 300), cf.panBottom.BackgroundImage.Size);
        // The generated companions show in the order: an amount with its copy flag gives $ and S$
        // controls, a multi-column date gives 年, 月 and 日 parts, and a single-column date gives one
        // 年月日 part.
        string[] names = cf.Model.Controls.Cast<Control>().Select(c => c.Name).ToArray();
        Assert.Equal(new[] { "收款人", "开票日期", "同意", "$金额", "S$金额", "分", "角", "元", "十", "百", "千", "万",
            "出票日期", "出票日期年", "出票日期月", "出票日期日", "到期日期", "到期日期年月日" }, names);
        Assert.Equal(1, cf.Model.Controls["$金额"].Tag);
        Assert.Equal(0, cf.Model.Controls["S$金额"].Tag);
        Assert.IsType<CheckBox>(cf.Model.Controls["同意"]);
        Assert.IsType<DateTimePicker>(cf.Model.Controls["出票日期"]);

        Find<TextBox>(cf, "txtName").Text = "付款人";
        // Updating with no control selected only reports an error.
        Assert.Equal(new[] { "请先选中要修改的组件" }, Answer(() => Click(cf, "btnUpdate")));
        Control payee = cf.Model.Controls["收款人"];
        // DoEvents lets the focus handler run, which loads the selected control's name into
        // txtName.
        payee.Focus();
        Application.DoEvents();
        Assert.Equal("收款人", Find<TextBox>(cf, "txtName").Text);
        // Each arrow button moves the selection by 1 px: (100, 50) becomes (101, 51).
        Click(cf, "btnRight");
        Click(cf, "btnBottom");
        Assert.Equal(new Point(101, 51), payee.Location);
        // The font dialog is answered with OK through Answer's last branch, and the colour stays
        // black.
        Answer(() => Click(cf, "btnFont"));
        Assert.Equal(Color.Black, payee.ForeColor);
        Find<TextBox>(cf, "txtName").Text = "付款人";
        Assert.Equal(new[] { "修改成功" }, Answer(() => Click(cf, "btnUpdate")));
        Assert.Equal("付款人", payee.Name);
        // btnDel is clicked outside Answer, so it must not open any modal window.
        cf.Model.Controls["到期日期年月日"].Focus();
        Application.DoEvents();
        Click(cf, "btnDel");
        Assert.Null(cf.Model.Controls["到期日期年月日"]);

        // Saving first asks to confirm the size, then reports success.
        Assert.Equal(new[] { "请一定要确保尺寸的正确,要继续吗？", "保存成功！" }, Answer(() => Click(cf, "btnSave")));
        Assert.True(File.Exists(Path.Combine(Dir, "printData", name)));

        // An image that is too small is refused, and the 600 px background stays.
        string small = Path.Combine(Dir, "p1small.bmp");
        Background(100, 100).Save(small, ImageFormat.Bmp);
        Assert.Equal(new[] { "你选择的图片太小了,这样会导致无法编辑。" }, Answer(() => Click(cf, "btnSetBg"), small));
        Assert.Equal(600, cf.panBottom.BackgroundImage.Width);
        cf.Close();
    }

    /// <summary>The host's way in: values by field name, then Import of a saved template.</summary>
    static T Open<T>(params string[] values) where T : BaseForm, new()
    {
        // htvalue is filled before Import so the loaded fields pick the values up. The 出票日期
        // default comes first so that values can override it. values alternates field name and
        // value; an odd count throws.
        T f = new T();
        f.htvalue["出票日期"] = "2024-03-08";
        for (int i = 0; i < values.Length; i += 2)
            f.htvalue[values[i]] = values[i + 1];
        string path = Template();
        Assert.Empty(Answer(() => f.Import(path)));
        // DoEvents lets the load and show handlers finish before the caller asserts.
        f.Show();
        Application.DoEvents();
        return f;
    }

    static void Type(BaseForm f, string field, string text)
    {
        // Focus, text, then focus moves to 收款人, so the field's leave handling (capitals, digit
        // cells) runs; DoEvents delivers those focus messages.
        Control c = f.Model.Controls[field];
        c.Focus();
        c.Text = text;
        f.Model.Controls["收款人"].Focus();
        Application.DoEvents();
    }

    /// <summary>
    /// Digit cells from 万 down to 分; "1234.56" gives "￥" in 万 followed by 1, 2, 3, 4, 5, 6, so
    /// "￥123456".
    /// </summary>
    static string Cells(BaseForm f) => string.Concat(new[] { "万", "千", "百", "十", "元", "角", "分" }.Select(n => f.Model.Controls[n].Text));

    static string Parts(BaseForm f, string date) => string.Join(" ", new[] { "年", "月", "日" }.Select(p => f.Model.Controls[date + p].Text));

    [Fact]
    public void P2_OpenTemplateFilledWithHostValues()
    {
        // 开票日期 arrives as a date-time string and is shown as yyyy-MM-dd; 元 and 角 take raw digits.
        ModelForm m = Open<ModelForm>("收款人", "张三", "开票日期", "2024/1/15 10:30:00", "元", "8", "角", "5");
        // The form's title is the template's file name.
        Assert.Equal(Path.GetFileName(Template()), m.Text);
        Assert.Equal("张三", m.Model.Controls["收款人"].Text);
        Assert.Equal("2024-01-15", m.Model.Controls["开票日期"].Text);
        Assert.Equal(new DateTime(2024, 3, 8), ((DateTimePicker)m.Model.Controls["出票日期"]).Value.Date);
        // A date without a host value shows today.
        Assert.Equal(DateTime.Today, ((DateTimePicker)m.Model.Controls["到期日期"]).Value.Date);
        // Until it is converted, the single-column part shows its own name.
        Assert.Equal("到期日期年月日", m.Model.Controls["到期日期年月日"].Text);
        Assert.Equal("85", m.Model.Controls["元"].Text + m.Model.Controls["角"].Text);
        Assert.Equal(new Point(100, 50), m.Model.Controls["收款人"].Location);
        Assert.Equal(new[] { 20.0, 10.0, 1.0 }, new[] { m.BillW, m.BillH, m.BillP });
        Assert.Equal(new Size(600, 300), m.panBottom.BackgroundImage.Size);
        Assert.True(((TextBox)m.Model.Controls["S$金额"]).ReadOnly);
        m.Close();

        BankRecordForm b = Open<BankRecordForm>("收款人", "李四");
        Assert.Equal("李四", b.Model.Controls["收款人"].Text);
        // The 18 controls of the shared template: Design's list in P1, with nothing deleted.
        Assert.Equal(18, b.Model.Controls.Count);
        // Pointing url at a new file makes btnSave write there.
        b.url = Path.Combine(Dir, "printData", "P2银行记录");
        Assert.Equal(new[] { "保存成功！" }, Answer(() => Click(b, "btnSave")));
        Assert.True(File.Exists(b.url));
        // A failed Import reports one message and leaves no controls.
        List<string> said = Answer(() => b.Import(Path.Combine(Dir, "printData", "没有这个模板")));
        Assert.StartsWith("打开文件失败,原因:", said.Single());
        Assert.Equal(0, b.Model.Controls.Count);
        b.Close();
    }

    [Fact]
    public void P3_AmountsAndDatesInCapitals()
    {
        ModelForm m = Open<ModelForm>();
        Type(m, "$金额", "1234.56");
        Assert.Equal("壹仟贰佰叁拾肆元伍角陆分", m.Model.Controls["$金额"].Text);
        Assert.Equal("￥1234.56", m.Model.Controls["S$金额"].Text);
        Assert.Equal("￥123456", Cells(m));
        // Index 3 switches to the pound prefix: 英镑 in the capitals and GBP in the cells.
        Find<ComboBox>(m, "cboType").SelectedIndex = 3;
        Assert.Equal("英镑壹仟贰佰叁拾肆元伍角陆分", m.Model.Controls["$金额"].Text);
        Assert.Equal("GBP123456", Cells(m));
        // A zero 角 is written as 零 before 伍分; of the seven cells, "GBP" plus 1, 0, 0, 5 fill the
        // filled ones.
        Type(m, "$金额", "10.05");
        Assert.Equal("英镑壹拾元零伍分", m.Model.Controls["$金额"].Text);
        Assert.Equal("GBP1005", Cells(m));
        // An amount that is too large is refused with a message and stays as typed.
        Assert.Equal(new[] { "金额过大" }, Answer(() => Type(m, "$金额", "1234567890.12")));
        Assert.Equal("1234567890.12", m.Model.Controls["$金额"].Text);

        ((DateTimePicker)m.Model.Controls["出票日期"]).Value = new DateTime(2024, 1, 15);
        // The multi-column parts show plain digits until btnOK converts the date chosen in cbDate.
        Assert.Equal("2024 1 15", Parts(m, "出票日期"));
        Find<ComboBox>(m, "cbDate").SelectedItem = "出票日期";
        Click(m, "btnOK");
        Assert.Equal("贰零贰肆 零壹 壹拾伍", Parts(m, "出票日期"));
        Find<ComboBox>(m, "cbDate").SelectedItem = "到期日期";
        Click(m, "btnOK");
        // The expected value comes from GreatChar.getDateEnd, because it depends on today's date.
        Assert.Equal(GreatChar.getDateEnd(DateTime.Today.ToString()), m.Model.Controls["到期日期年月日"].Text);
        ((DateTimePicker)m.Model.Controls["到期日期"]).Value = new DateTime(2024, 10, 20);
        // The selection is still 到期日期, so btnOK converts the new value.
        Click(m, "btnOK");
        Assert.Equal("贰零贰肆年零壹拾月零贰拾日", m.Model.Controls["到期日期年月日"].Text);
        m.Close();

        // A second template with another amount checks that a currency change rewrites every
        // amount, not just 金额.
        string name = "P3票据" + DateTime.Now.Ticks;
        ContriveForm cf = Design(name);
        Add(cf, "费用", "btnJE", save: true);
        Assert.Equal("保存成功！", Answer(() => Click(cf, "btnSave")).Last());
        cf.Close();
        m = new ModelForm();
        Assert.Empty(Answer(() => m.Import(Path.Combine(Dir, "printData", name))));
        m.Show();
        Type(m, "$金额", "12");
        Type(m, "$费用", "3");
        Find<ComboBox>(m, "cboType").SelectedIndex = 3;
        Assert.Equal("英镑" + GreatChar.getMoney("12"), m.Model.Controls["$金额"].Text);
        Assert.Equal("英镑" + GreatChar.getMoney("3"), m.Model.Controls["$费用"].Text);
        m.Close();

        // BankRecordForm fills capitals, cells and date parts the same way ModelForm does.
        BankRecordForm b = Open<BankRecordForm>();
        Type(b, "$金额", "1234.56");
        Assert.Equal("壹仟贰佰叁拾肆元伍角陆分", b.Model.Controls["$金额"].Text);
        Assert.Equal("￥123456", Cells(b));
        ((DateTimePicker)b.Model.Controls["出票日期"]).Value = new DateTime(2024, 1, 15);
        Assert.Equal("2024 1 15", Parts(b, "出票日期"));
        b.Close();
    }

    [Fact]
    public void P4_PreviewAndPrintAtTheBillSize()
    {
        ModelForm m = Open<ModelForm>("收款人", "张三");
        Type(m, "$金额", "1234.56");
        ((CheckBox)m.Model.Controls["同意"]).Checked = true;
        // Each of the three previews is rendered into a PreviewPrintController; dark pixels are
        // counted on every second pixel in both directions.
        List<string> docs = new List<string>();
        int dark = 0;
        for (int i = 0; i < 3; i++)
            Answer(() => Click(m, "printView"), look: f =>
            {
                PrintDocument d = ((PrintPreviewDialog)f).Document;
                docs.Add(d.DocumentName);
                PreviewPrintController pc = new PreviewPrintController();
                d.PrintController = pc;
                d.Print();
                Bitmap page = (Bitmap)pc.GetPreviewPageInfo().Single().Image;
                for (int y = 0; y < page.Height; y += 2)
                    for (int x = 0; x < page.Width; x += 2)
                        dark += page.GetPixel(x, y).GetBrightness() < 0.5 ? 1 : 0;
            });
        // The document name equals the form's title, and no PrintForm is left open.
        Assert.Equal(new[] { m.Text, m.Text, m.Text }, docs);
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is PrintForm);
        Assert.True(dark > 100);

        // Printed on CUPS' PDF printer: 收款人 at (100, 50) on Model (10, 10) of a 600 px wide scan
        // of a 20 x 10 cm bill, 1 cm offset: x = (1 + 110 * 20 / 600) cm, y = 60 * 10 / 300 cm.
        string text = Printed(m);
        // cm to points is 72/2.54: 4.667 cm is about 132.3 pt and 2 cm about 56.7 pt, with
        // tolerance only upward.
        Assert.InRange(At(text, "张三")[0], 4.667 * 72 / 2.54, 4.667 * 72 / 2.54 + 2);
        Assert.InRange(At(text, "张三")[1], 2 * 72 / 2.54, 2 * 72 / 2.54 + 4);
        Assert.Contains("壹仟贰佰叁拾肆元伍角陆分", text);
        // The checked tick box prints as a √ word.
        Assert.Contains(">√<", text);
        m.Close();

        // Row 3 of a bank record page of 4 rows: (3 - 1) * 10 / 4 cm lower.
        BankRecordForm b = Open<BankRecordForm>("收款人", "李四");
        b.textBox1.Text = "4";
        b.textBox2.Text = "3";
        text = Printed(b);
        Assert.InRange(At(text, "李四")[0], 4.667 * 72 / 2.54, 4.667 * 72 / 2.54 + 2);
        // 2 cm + (3 - 1) * 10 / 4 cm = 7 cm, about 198.4 pt.
        Assert.InRange(At(text, "李四")[1], 7 * 72 / 2.54, 7 * 72 / 2.54 + 4);
        b.Close();
    }

    /// <summary>打印 on CUPS' PDF printer: the printed words with their boxes in points (pdftotext -bbox).</summary>
    static string Printed(BaseForm f)
    {
        // Files already in $HOME/PDF are excluded, so the first new file is this print job.
        string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        Directory.CreateDirectory(pdfs);
        string[] before = Directory.GetFiles(pdfs);
        Click(f, "btnPrint");
        string text = "";
        // Polls up to 100 times at 300 ms, about 30 s, until pdftotext's output has a closing page
        // tag; returns "" if no file appears.
        for (int i = 0; i < 100 && !text.Contains("</page>"); i++)
        {
            Thread.Sleep(300);
            string pdf = Directory.GetFiles(pdfs).Except(before).FirstOrDefault();
            if (pdf != null)
                text = Run("pdftotext", "-bbox \"" + pdf + "\" -");
        }
        return text;
    }

    static double[] At(string text, string word)
    {
        // Takes the first word box whose text is word and returns its xMin and yMin; with no
        // match, double.Parse throws.
        Match m = Regex.Match(text, "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\"[^>]*>" + word + "<");
        return new[] { 1, 2 }.Select(g => double.Parse(m.Groups[g].Value, CultureInfo.InvariantCulture)).ToArray();
    }

    [Fact]
    public void P5_KeepFilledInRecords()
    {
        // Two records are saved under the shared template's theme.
        foreach (string[] r in new[] { new[] { "张三", "2024-01-15", "100" }, new[] { "李四", "2024-02-20", "200.5" } })
        {
            ModelForm m = Open<ModelForm>("收款人", r[0], "开票日期", r[1]);
            Type(m, "$金额", r[2]);
            Assert.Equal(new[] { "保存成功，要查看请到数据管理" }, Answer(() => Click(m, "btnSaveData")));
            m.Close();
        }
        string theme = Path.GetFileName(Template());
        Assert.Contains(theme, DataDispose.getNames());
        DataDispose.Exchange(theme);
        // The titles use the field names without the $ prefix; the amount is stored with ￥.
        Assert.Equal(new[] { "收款人", "开票日期", "金额", "出票日期" }, DataDispose.getTitle());
        Dictionary<int, Dictionary<string, string>> all = DataDispose.getContent();
        // 出票日期 is stored in the current culture's short date form, so the expected text is built
        // the same way and differs under zh-CN.
        string issued = new DateTime(2024, 3, 8).ToShortDateString();
        Assert.Equal("张三 2024-01-15 ￥100 " + issued, string.Join(" ", all[1].Values));
        Assert.Equal("李四 2024-02-20 ￥200.5 " + issued, string.Join(" ", all[2].Values));

        // Records are keyed from 1; only the 2024-01-15 record falls in January.
        Dictionary<int, Dictionary<string, string>> jan = DataDispose.SearchDate("2024-01-01", "2024-01-31", "开票日期");
        Assert.Equal(new[] { 1 }, jan.Keys);
        Assert.Equal(new[] { 2 }, DataDispose.SearchDefine("收款人", "李四", null).Keys);
        // Passing an earlier result narrows the search to it, and 李四 is not among the January
        // records.
        Assert.Empty(DataDispose.SearchDefine("收款人", "李四", jan));
        Assert.Equal(new[] { "没有此主题，请确认输入正确主题" }, Answer(() => Assert.Null(DataDispose.SearchDefine("付款人", "李四", null))));

        // Exchange reloads the theme so getContent shows the deletion.
        Assert.Equal(new[] { "删除成功" }, Answer(() => DataDispose.Del(2)));
        DataDispose.Exchange(theme);
        Assert.Equal(new[] { 1 }, DataDispose.getContent().Keys);
        DataDispose.DataExport();
        // The export writes 流水号 in column 1 with the record's key and the field titles after it,
        // and leaves Excel visible.
        Excel.Application ex = Excel.Application.Started.Last();
        Assert.True(ex.Visible);
        Assert.Equal(new object[] { "流水号", "收款人", "金额", 1, "张三", "￥100" },
            new object[] { ex.Cells[1, 1], ex.Cells[1, 2], ex.Cells[1, 4], ex.Cells[2, 1], ex.Cells[2, 2], ex.Cells[2, 4] });
        Assert.Equal(new[] { "删除成功" }, Answer(() => DataDispose.Del(1)));
        DataDispose.Exchange(theme);
        Assert.Empty(DataDispose.getContent());
        // After Del(0), the theme is no longer listed.
        Answer(() => DataDispose.Del(0));
        Assert.DoesNotContain(theme, DataDispose.getNames());

        // A theme file that cannot be read is not saved over.
        string file = Path.Combine(Dir, "Data", theme);
        DataDispose.Exchange("其他");
        File.WriteAllText(file, "旧记录");
        ModelForm bad = Open<ModelForm>("收款人", "王五");
        Assert.StartsWith("打开文件失败", Answer(() => Click(bad, "btnSaveData"))[0]);
        bad.Close();
        DataDispose.getNames();
        Assert.Equal("旧记录", File.ReadAllText(file));
        File.Delete(file);
    }

    static string Run(string exe, string args)
    {
        // Starts the program directly, without a shell, and returns its standard output once it
        // exits.
        Process p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        string o = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return o;
    }
}

/// <summary>The Print tests again under stock Chinese regional settings (short date yyyy/M/d).</summary>
public class PrintTestsZhCN : PrintTests
{
    /// <summary>
    /// Runs after the base constructor has set the machine culture, so zh-CN applies to every
    /// inherited test.
    /// </summary>
    public PrintTestsZhCN() => Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
}
