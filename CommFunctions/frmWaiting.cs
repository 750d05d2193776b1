/*
 * Builds in code a fixed-size dialog, centred on screen and kept off the taskbar, filled by one
 * label with a centred please-wait message; showing and closing it around a long task is left to
 * the caller.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommFunctions
{
    /// <summary>
    /// 等待界面：耗时操作期间显示，完成后关闭
    /// </summary>
    public class frmWaiting : Form
    {
        public frmWaiting()
        {
            Label label1 = new Label();
            label1.Text = "正在处理，请稍候...";
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label1);
            Text = "请稍候";
            Size = new Size(260, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
    }
}
