/*
 * Builds in code a fixed-layout notice saying an image file is too large, cannot be compressed and
 * so cannot be uploaded. The name and path controls are public and start empty, for the caller to
 * fill in. Under ShowDialog, the button's DialogResult closes the form as OK, and AcceptButton
 * lets Enter do the same.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataUsing
{
    /// <summary>
    /// 提示无法上传的图片文件：显示文件名和路径
    /// </summary>
    public class frmMessage : Form
    {
        public Label label4_filename = new Label();
        public LinkLabel linkLabel1_filepath = new LinkLabel();

        public frmMessage()
        {
            Label label1 = new Label();
            label1.Text = "图片文件太大且无法压缩，不能上传：";
            label1.SetBounds(12, 12, 360, 20);
            label4_filename.SetBounds(12, 40, 360, 20);
            linkLabel1_filepath.SetBounds(12, 68, 360, 20);
            Button button1 = new Button();
            button1.Text = "确定";
            button1.DialogResult = DialogResult.OK;
            button1.SetBounds(150, 100, 80, 26);
            Controls.AddRange(new Control[] { label1, label4_filename, linkLabel1_filepath, button1 });
            AcceptButton = button1;
            Text = "提示";
            ClientSize = new Size(384, 140);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
