/*
 * Runs the bill template designer window. Every control added to the Model panel gets selection
 * and drag handlers. Selecting a control copies its name, size and save flag into the toolbar and
 * stores it in cl, which the update, delete and font buttons then act on. The x, y and MouseD
 * fields are shared by the mouse handlers: MouseDown records the grab offset and sets MouseD,
 * MouseMove moves the control only while MouseD is set, and MouseUp clears it. Saving reads the
 * bill width, height and left offset from text boxes and hands them, with this form, to
 * Save.SaveCf.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Print
{
    //组件设计器
    public class ContriveForm : BaseForm
    {
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSetBg;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblW;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.SaveFileDialog saveFD;
        private System.Windows.Forms.CheckBox cbSave;
        private Button btnFont;
        private FontDialog fd;
        private TextBox textBox1;
        private Label label1;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContriveForm));
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSetBg = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblW = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.saveFD = new System.Windows.Forms.SaveFileDialog();
            this.cbSave = new System.Windows.Forms.CheckBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.fd = new System.Windows.Forms.FontDialog();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panMenu.SuspendLayout();
            this.groupFormSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.groupFunction.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMenu
            // 
            this.panMenu.Location = new System.Drawing.Point(1, 2);
            this.panMenu.Size = new System.Drawing.Size(991, 94);
            // 
            // groupFormSet
            // 
            this.groupFormSet.Controls.Add(this.btnFont);
            this.groupFormSet.Controls.Add(this.cbSave);
            this.groupFormSet.Controls.Add(this.btnAdd);
            this.groupFormSet.Controls.Add(this.btnSetBg);
            this.groupFormSet.Controls.Add(this.lblName);
            this.groupFormSet.Controls.Add(this.txtName);
            this.groupFormSet.Controls.Add(this.btnUpdate);
            this.groupFormSet.Controls.Add(this.btnDel);
            this.groupFormSet.Location = new System.Drawing.Point(3, 0);
            this.groupFormSet.Size = new System.Drawing.Size(515, 86);
            this.groupFormSet.Controls.SetChildIndex(this.btnDel, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnUpdate, 0);
            this.groupFormSet.Controls.SetChildIndex(this.txtName, 0);
            this.groupFormSet.Controls.SetChildIndex(this.lblName, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnRight, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnBottom, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnLeft, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnUp, 0);
            this.groupFormSet.Controls.SetChildIndex(this.numWidth, 0);
            this.groupFormSet.Controls.SetChildIndex(this.numHeight, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnSetBg, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnAdd, 0);
            this.groupFormSet.Controls.SetChildIndex(this.cbSave, 0);
            this.groupFormSet.Controls.SetChildIndex(this.btnFont, 0);
            // 
            // groupFunction
            // 
            this.groupFunction.Controls.Add(this.textBox1);
            this.groupFunction.Controls.Add(this.label1);
            this.groupFunction.Controls.Add(this.txtHeight);
            this.groupFunction.Controls.Add(this.txtWidth);
            this.groupFunction.Controls.Add(this.lblH);
            this.groupFunction.Controls.Add(this.lblW);
            this.groupFunction.Location = new System.Drawing.Point(524, 2);
            this.groupFunction.Size = new System.Drawing.Size(304, 84);
            this.groupFunction.Controls.SetChildIndex(this.printView, 0);
            this.groupFunction.Controls.SetChildIndex(this.lblW, 0);
            this.groupFunction.Controls.SetChildIndex(this.btnSave, 0);
            this.groupFunction.Controls.SetChildIndex(this.btnPrint, 0);
            this.groupFunction.Controls.SetChildIndex(this.lblH, 0);
            this.groupFunction.Controls.SetChildIndex(this.txtWidth, 0);
            this.groupFunction.Controls.SetChildIndex(this.txtHeight, 0);
            this.groupFunction.Controls.SetChildIndex(this.label1, 0);
            this.groupFunction.Controls.SetChildIndex(this.textBox1, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(161, 11);
            this.btnPrint.Size = new System.Drawing.Size(74, 23);
            // 
            // panBottom
            // 
            this.panBottom.Location = new System.Drawing.Point(1, 114);
            this.panBottom.Size = new System.Drawing.Size(828, 352);
            // 
            // Model
            // 
            this.Model.Location = new System.Drawing.Point(3, 11);
            this.Model.Size = new System.Drawing.Size(723, 331);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(161, 60);
            this.btnSave.Size = new System.Drawing.Size(74, 23);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // printView
            // 
            this.printView.Location = new System.Drawing.Point(160, 35);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(446, 54);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(59, 23);
            this.btnUpdate.TabIndex = 19;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(219, 56);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(143, 21);
            this.txtName.TabIndex = 18;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(184, 58);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "名称";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(431, 15);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 14;
            this.btnDel.Text = "删除组件";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSetBg
            // 
            this.btnSetBg.Location = new System.Drawing.Point(269, 14);
            this.btnSetBg.Name = "btnSetBg";
            this.btnSetBg.Size = new System.Drawing.Size(75, 23);
            this.btnSetBg.TabIndex = 20;
            this.btnSetBg.Text = "设置背景";
            this.btnSetBg.UseVisualStyleBackColor = true;
            this.btnSetBg.Click += new System.EventHandler(this.btnSetBg_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(350, 14);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "添加组件";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click_1);
            // 
            // lblW
            // 
            this.lblW.AutoSize = true;
            this.lblW.Location = new System.Drawing.Point(6, 17);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(95, 12);
            this.lblW.TabIndex = 7;
            this.lblW.Text = "票据实际宽(cm):";
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.Location = new System.Drawing.Point(6, 40);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(95, 12);
            this.lblH.TabIndex = 8;
            this.lblH.Text = "票据实际高(cm):";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(103, 13);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(51, 21);
            this.txtWidth.TabIndex = 9;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(103, 37);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(51, 21);
            this.txtHeight.TabIndex = 10;
            // 
            // cbSave
            // 
            this.cbSave.AutoSize = true;
            this.cbSave.Location = new System.Drawing.Point(368, 58);
            this.cbSave.Name = "cbSave";
            this.cbSave.Size = new System.Drawing.Size(72, 16);
            this.cbSave.TabIndex = 22;
            this.cbSave.Text = "是否保存";
            this.cbSave.UseVisualStyleBackColor = true;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(197, 13);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(66, 23);
            this.btnFont.TabIndex = 23;
            this.btnFont.Text = "字体设置";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(103, 62);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(51, 21);
            this.textBox1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "票据左偏移(cm):";
            // 
            // ContriveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(830, 467);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ContriveForm";
            this.Text = "设计器";
            this.panMenu.ResumeLayout(false);
            this.groupFormSet.ResumeLayout(false);
            this.groupFormSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.groupFunction.ResumeLayout(false);
            this.groupFunction.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// True from a MouseDown until the next MouseUp on any Model child. One flag serves all
        /// controls, so only the control being pressed moves.
        /// </summary>
        bool MouseD = false;
        #endregion

        public ContriveForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Used as the last segment of the save path in btnSave_Click_1, so it should be set before
        /// saving.
        /// </summary>
        private string frmName;//窗体名称
        public string ObjfrmName {
            get { return frmName; }
            set { frmName = value; }
        }
        /// <summary>
        /// Copies BillH, BillW and BillP into the text boxes, so saving without edits writes the
        /// loaded values back unchanged.
        /// </summary>
        protected override void LoadOver() {
            txtHeight.Text = BillH.ToString();
            txtWidth.Text = BillW.ToString();
            textBox1.Text = BillP.ToString();
        }

        #region 控件操作事件
        /// <summary>
        /// Offset between the cursor's screen position and the control's Location at MouseDown.
        /// Only differences are used, so the grab point stays under the cursor while dragging.
        /// </summary>
        private int x;
        private int y;
        /// <summary>
        /// The type is matched by its exact name, so TextBox subclasses are not made multiline.
        /// Multiline lets a text box's height follow the size fields rather than its font.
        /// </summary>
        public override void Model_ControlAdded(object sender, ControlEventArgs e)
        {
            Type type = e.Control.GetType();
            if (type.Name == "TextBox") {
                TextBox tb = (TextBox)e.Control;
                tb.Multiline = true;
            }
            e.Control.Enter +=new EventHandler(Controls_Click);
            e.Control.MouseDown += new MouseEventHandler(tb_MouseDown);
            e.Control.MouseMove += new MouseEventHandler(tb_MouseMove);
            e.Control.MouseUp += new MouseEventHandler(tb_MouseUp);
        }
        /// <summary>
        /// Selection hangs on Enter (focus), not Click. A Tag of null or 0 converts to 0 and clears
        /// cbSave; only 1 checks it.
        /// </summary>
        public override void Controls_Click(object sender, EventArgs e)
        {
            cl = (Control)sender;
            txtName.Text = cl.Name;
            numWidth.Value = cl.Width;
            numHeight.Value = cl.Height;
            if (Convert.ToInt32(cl.Tag) == 1)
                cbSave.Checked = true;
            else
                cbSave.Checked = false;
        }
        protected void tb_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: cursor at (500,300) and control at (120,80) give x=380, y=220. If the
            // cursor then moves to (510,305), MouseMove places the control at (130,85).
            x = Cursor.Position.X - ((Control)sender).Location.X;
            y = Cursor.Position.Y - ((Control)sender).Location.Y;
            MouseD = true;
        }
        void tb_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseD) ((Control)sender).Location = new Point(Cursor.Position.X-x,Cursor.Position.Y-y);
        }
        void tb_MouseUp(object sender, MouseEventArgs e)
        {
            MouseD = false;
        }
        /// <summary>
        /// Picks an image through ofd and passes it to setBgImage. Any exception, such as an
        /// unreadable or non-image file, ends in the warning box.
        /// </summary>
        private void btnSetBg_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that cancelling the dialog leaves "" and returns, rather than
                // reusing the previous path.
                ofd.FileName = "";
                ofd.ShowDialog();
                string path = ofd.FileName;
                if (path == "")
                {
                    return;
                }
                Image img = Image.FromFile(path);
                // Images under 150 px in either dimension are rejected.
                if (img.Height < 150 || img.Width < 150)
                {
                    MessageBox.Show("你选择的图片太小了,这样会导致无法编辑。", "提示");
                    return;
                }
                setBgImage(img);
            }
            catch
            {
                MessageBox.Show("设置背景错误,请确定文件格式正确.", "警告");
            }

        }

        private void btnAdd_Click_1(object sender, EventArgs e)
        {//新建组件窗口
            // The new window gets this form as cf, so it can add to Model and read cl. It is shown
            // modeless, so the designer stays usable meanwhile.
            NewControlForm f = new NewControlForm();
            f.cf = this;
            f.Show();
        }

        /// <summary>
        /// Checks run in order: name, then selection, then Model. Only the name and the save flag
        /// are written; the size fields are not applied here.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (txtName.Text == "") { MessageBox.Show("名称不能为空", "提示"); return; }
            if (cl == null) { MessageBox.Show("请先选中要修改的组件", "提示"); return; }
            if (cl == Model) { MessageBox.Show("主模板不允许修改", "提示"); return; }
            cl.Name = txtName.Text;
            if (cbSave.Checked) 
                cl.Tag = 1;
            else
                cl.Tag = 0;
            MessageBox.Show("修改成功", "提示");
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (cl == null)
            {
                MessageBox.Show("请先选中要删除的组件", "提示");
                return;
            }
            // Model itself is never removed; any other selected control is taken off Model.
            if (cl == Model) MessageBox.Show("主面板不能删除", "警告");
            else
                Model.Controls.Remove(cl);
        }
        #endregion

        #region 按钮操作事件
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("请一定要确保尺寸的正确,要继续吗？", "注意",
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (r != DialogResult.Yes) return;
            if (txtHeight.Text == "" || txtWidth.Text == "") { MessageBox.Show("请输入票据实际尺寸，可用尺子量后输入。", "提示"); return; }
            double BillW, BillH, BillP;
            try
            {
                BillW = Convert.ToDouble(txtWidth.Text);
                BillH = Convert.ToDouble(txtHeight.Text);
                BillP = Convert.ToDouble(textBox1.Text);
            }
            catch
            {
                MessageBox.Show("宽、高输入有误，请确认全是数字。", "提示"); return;
            }
            string savePath = Application.StartupPath + "\\printData\\" + frmName;//创建路径并保存
            Save s = new Save();
            s.SaveCf(this, savePath, BillW, BillH,BillP);
        }

        private void btnFont_Click(object sender, EventArgs e) {
            if (cl == null) { MessageBox.Show("请先选中要修改的组件", "提示"); return; }
            // ShowColor makes the dialog offer a color, and fd.Color is applied together with the
            // font. Cancelling changes neither.
            fd.ShowColor = true;
            if (fd.ShowDialog() != DialogResult.OK) return;
            cl.Font = fd.Font;
            cl.ForeColor = fd.Color;
        }
        #endregion
    }
}
