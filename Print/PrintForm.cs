/*
 * Prints or previews the controls of the template form bf at positions scaled to the bill's real
 * size. Making the form visible starts the job through the overridden SetVisibleCore, which never
 * calls the base, so bf must be set first. Each run builds a new PrintDocument whose page handler
 * draws every control except date pickers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Print
{
    /// <summary>
    /// 打印、打印预览：把模板上各组件的内容按票据实际尺寸(厘米)打在票据上。
    /// 置Visible为true时执行；窗体本身从不显示，所以每次点击都执行。
    /// </summary>
    public class PrintForm : Form
    {
        /// <summary>"Print"打印，"View"打印预览</summary>
        public string optation = "";
        /// <summary>要打印的模板窗体</summary>
        public BaseForm bf = null;
        private PrintPreviewDialog ppd = new PrintPreviewDialog();

        public PrintForm()
        {
            ShowInTaskbar = false;
        }

        protected override void SetVisibleCore(bool value)
        {
            if (!value)
                return;
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = bf.Text;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            // Any optation other than "Print", including the empty default, opens the preview.
            if (optation == "Print")
                pd.Print();
            else
            {
                ppd.Document = pd;
                ppd.ShowDialog();
            }
        }

        /// <summary>
        /// 背景图片的宽、高对应票据实际宽、高(厘米)，左偏移BillP(厘米)；没有尺寸时按屏幕大小。
        /// 以磅(1/72英寸)为单位绘制，字体大小也是磅。银行记录表单填了总行数、当前行数时下移到该行。
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Image img = bf.panBottom.BackgroundImage;
            // cm is points per centimetre, about 28.35; the default scales turn 96-dpi pixels into
            // points. A bill 20 cm wide over a 600-pixel image gives an sx of about 0.945.
            float cm = 72 / 2.54f, sx = 72f / 96, sy = 72f / 96;
            if (img != null && bf.BillW > 0 && bf.BillH > 0)
            {
                sx = (float)(bf.BillW * cm / img.Width);
                sy = (float)(bf.BillH * cm / img.Height);
            }
            e.Graphics.PageUnit = GraphicsUnit.Point;
            BankRecordForm br = bf as BankRecordForm;
            // Moves the text down one row height for each earlier row: BillH 10, 5 rows and row 3
            // give 2*10/5 = 4 cm, about 113 points; text that is not a number in range gives no
            // shift.
            float down = br != null && int.TryParse(br.textBox1.Text, out int all) && int.TryParse(br.textBox2.Text, out int row) && row >= 1 && row <= all ? (float)((row - 1) * bf.BillH / all * cm) : 0;
            foreach (Control c in bf.Model.Controls)
            {
                if (c is DateTimePicker)
                    continue;
                string text = c.Text;
                if (c is CheckBox)
                    text = ((CheckBox)c).Checked ? "√" : "";
                float x = (float)(bf.BillP * cm) + (bf.Model.Left + c.Left) * sx;
                float y = (bf.Model.Top + c.Top) * sy + down;
                using (Brush b = new SolidBrush(c.ForeColor))
                    e.Graphics.DrawString(text, c.Font, b, x, y);
            }
        }
    }
}
