/*
 * Runs the dialog that creates new components on the designer's Model panel through cf. Each
 * create button requires a name, builds controls with cf.getControl, sets Tag to the save flag and
 * adds them to cf.Model. When cbFL is checked, it builds a second copy with prefix "S" and Tag 0.
 * The field f carries that prefix into the helpers CreateDate and NewControl, so each handler sets
 * it before calling them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Print
{
    public class NewControlForm : Form
    {
        private RadioButton rbTxt;
        private RadioButton rbCk;
        private Label lblMM;
        private PictureBox pb1;
        private Button btnCancel;
        private GroupBox groupBX;
        private Label lblZJ;
        public Button btnPT;
        private TextBox txtName;
        private CheckBox cbSave;
        private CheckBox cbFL;
        private GroupBox groupPT;
        private CheckBox cbGG;
        private GroupBox groupDate;
        private RadioButton radioD;
        private RadioButton radioDL;
        private Button btnJE;
        public Button btnDate;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewControlForm));
            this.rbTxt = new System.Windows.Forms.RadioButton();
            this.rbCk = new System.Windows.Forms.RadioButton();
            this.lblMM = new System.Windows.Forms.Label();
            this.pb1 = new System.Windows.Forms.PictureBox();
            this.btnPT = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBX = new System.Windows.Forms.GroupBox();
            this.cbSave = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cbFL = new System.Windows.Forms.CheckBox();
            this.lblZJ = new System.Windows.Forms.Label();
            this.groupPT = new System.Windows.Forms.GroupBox();
            this.btnJE = new System.Windows.Forms.Button();
            this.cbGG = new System.Windows.Forms.CheckBox();
            this.groupDate = new System.Windows.Forms.GroupBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.radioD = new System.Windows.Forms.RadioButton();
            this.radioDL = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
            this.groupBX.SuspendLayout();
            this.groupPT.SuspendLayout();
            this.groupDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbTxt
            // 
            this.rbTxt.AutoSize = true;
            this.rbTxt.Checked = true;
            this.rbTxt.Location = new System.Drawing.Point(8, 20);
            this.rbTxt.Name = "rbTxt";
            this.rbTxt.Size = new System.Drawing.Size(59, 16);
            this.rbTxt.TabIndex = 1;
            this.rbTxt.TabStop = true;
            this.rbTxt.Text = "输入框";
            this.rbTxt.UseVisualStyleBackColor = true;
            // 
            // rbCk
            // 
            this.rbCk.AutoSize = true;
            this.rbCk.Location = new System.Drawing.Point(86, 19);
            this.rbCk.Name = "rbCk";
            this.rbCk.Size = new System.Drawing.Size(59, 16);
            this.rbCk.TabIndex = 2;
            this.rbCk.Text = "勾选框";
            this.rbCk.UseVisualStyleBackColor = true;
            // 
            // lblMM
            // 
            this.lblMM.AutoSize = true;
            this.lblMM.Location = new System.Drawing.Point(6, 43);
            this.lblMM.Name = "lblMM";
            this.lblMM.Size = new System.Drawing.Size(317, 24);
            this.lblMM.TabIndex = 7;
            this.lblMM.Text = "为组件命名，请给组件一个合适的名称，方便程序采集数据\r\n例图:给此图创建的输入框建议命名为-收款人\r\n";
            // 
            // pb1
            // 
            this.pb1.Image = ((System.Drawing.Image)(resources.GetObject("pb1.Image")));
            this.pb1.Location = new System.Drawing.Point(8, 70);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(187, 34);
            this.pb1.TabIndex = 8;
            this.pb1.TabStop = false;
            // 
            // btnPT
            // 
            this.btnPT.Location = new System.Drawing.Point(8, 52);
            this.btnPT.Name = "btnPT";
            this.btnPT.Size = new System.Drawing.Size(95, 23);
            this.btnPT.TabIndex = 10;
            this.btnPT.Text = "创建普通组件";
            this.btnPT.UseVisualStyleBackColor = true;
            this.btnPT.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(226, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBX
            // 
            this.groupBX.Controls.Add(this.cbSave);
            this.groupBX.Controls.Add(this.pb1);
            this.groupBX.Controls.Add(this.lblMM);
            this.groupBX.Controls.Add(this.txtName);
            this.groupBX.Controls.Add(this.cbFL);
            this.groupBX.Controls.Add(this.lblZJ);
            this.groupBX.Location = new System.Drawing.Point(12,12);
            this.groupBX.Name = "groupBX";
            this.groupBX.Size = new System.Drawing.Size(328, 149);
            this.groupBX.TabIndex = 13;
            this.groupBX.TabStop = false;
            this.groupBX.Text = "必选项";
            // 
            // cbSave
            // 
            this.cbSave.AutoSize = true;
            this.cbSave.Location = new System.Drawing.Point(176, 20);
            this.cbSave.Name = "cbSave";
            this.cbSave.Size = new System.Drawing.Size(72, 16);
            this.cbSave.TabIndex = 1;
            this.cbSave.Text = "是否保存";
            this.cbSave.UseVisualStyleBackColor = true;
            this.cbSave.CheckedChanged += new System.EventHandler(this.cbSave_CheckedChanged);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(50, 112);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 21);
            this.txtName.TabIndex = 19;
            // 
            // cbFL
            // 
            this.cbFL.AutoSize = true;
            this.cbFL.Location = new System.Drawing.Point(31, 20);
            this.cbFL.Name = "cbFL";
            this.cbFL.Size = new System.Drawing.Size(72, 16);
            this.cbFL.TabIndex = 0;
            this.cbFL.Text = "有无附联";
            this.cbFL.UseVisualStyleBackColor = true;
            // 
            // lblZJ
            // 
            this.lblZJ.AutoSize = true;
            this.lblZJ.Location = new System.Drawing.Point(6, 115);
            this.lblZJ.Name = "lblZJ";
            this.lblZJ.Size = new System.Drawing.Size(41, 12);
            this.lblZJ.TabIndex = 18;
            this.lblZJ.Text = "组件名";
            // 
            // groupPT
            // 
            this.groupPT.Controls.Add(this.btnJE);
            this.groupPT.Controls.Add(this.cbGG);
            this.groupPT.Controls.Add(this.rbCk);
            this.groupPT.Controls.Add(this.rbTxt);
            this.groupPT.Controls.Add(this.btnPT);
            this.groupPT.Location = new System.Drawing.Point(12, 167);
            this.groupPT.Name = "groupPT";
            this.groupPT.Size = new System.Drawing.Size(328, 83);
            this.groupPT.TabIndex = 14;
            this.groupPT.TabStop = false;
            this.groupPT.Text = "普通组件";
            // 
            // btnJE
            // 
            this.btnJE.Location = new System.Drawing.Point(202, 52);
            this.btnJE.Name = "btnJE";
            this.btnJE.Size = new System.Drawing.Size(87, 23);
            this.btnJE.TabIndex = 12;
            this.btnJE.Text = "创建金额组件";
            this.btnJE.UseVisualStyleBackColor = true;
            this.btnJE.Click += new System.EventHandler(this.btnJE_Click);
            // 
            // cbGG
            // 
            this.cbGG.AutoSize = true;
            this.cbGG.Location = new System.Drawing.Point(202, 19);
            this.cbGG.Name = "cbGG";
            this.cbGG.Size = new System.Drawing.Size(120, 16);
            this.cbGG.TabIndex = 3;
            this.cbGG.Text = "按当前选中宽、高";
            this.cbGG.UseVisualStyleBackColor = true;
            // 
            // groupDate
            // 
            this.groupDate.Controls.Add(this.btnDate);
            this.groupDate.Controls.Add(this.radioD);
            this.groupDate.Controls.Add(this.radioDL);
            this.groupDate.Location = new System.Drawing.Point(12, 256);
            this.groupDate.Name = "groupDate";
            this.groupDate.Size = new System.Drawing.Size(328, 77);
            this.groupDate.TabIndex = 15;
            this.groupDate.TabStop = false;
            this.groupDate.Text = "日期组件集";
            // 
            // btnDate
            // 
            this.btnDate.Location = new System.Drawing.Point(8, 48);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(95, 23);
            this.btnDate.TabIndex = 11;
            this.btnDate.Text = "创建日期组件";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // radioD
            // 
            this.radioD.AutoSize = true;
            this.radioD.Location = new System.Drawing.Point(176, 20);
            this.radioD.Name = "radioD";
            this.radioD.Size = new System.Drawing.Size(71, 16);
            this.radioD.TabIndex = 3;
            this.radioD.Text = "单列日期";
            this.radioD.UseVisualStyleBackColor = true;
            // 
            // radioDL
            // 
            this.radioDL.AutoSize = true;
            this.radioDL.Checked = true;
            this.radioDL.Location = new System.Drawing.Point(6, 20);
            this.radioDL.Name = "radioDL";
            this.radioDL.Size = new System.Drawing.Size(71, 16);
            this.radioDL.TabIndex = 2;
            this.radioDL.TabStop = true;
            this.radioDL.Text = "多列日期";
            this.radioDL.UseVisualStyleBackColor = true;
            // 
            // NewControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 373);
            this.Controls.Add(this.groupDate);
            this.Controls.Add(this.groupPT);
            this.Controls.Add(this.groupBX);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "NewControlForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加组件";
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.groupBX.ResumeLayout(false);
            this.groupBX.PerformLayout();
            this.groupPT.ResumeLayout(false);
            this.groupPT.PerformLayout();
            this.groupDate.ResumeLayout(false);
            this.groupDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Must be assigned before any create button is clicked; all creation goes through its
        /// getControl and Model.
        /// </summary>
        public ContriveForm cf=null;
        /// <summary>
        /// "" while building the main component and "S" for the attached copy. It is prepended to
        /// names and to most default texts.
        /// </summary>
        string f = "";
        /// <summary>
        /// Mirrors cbSave as 1 or 0. Only the main control of each button gets it; attached copies
        /// and date text boxes always get 0.
        /// </summary>
        int isok = 0;
        public NewControlForm()
        {
            InitializeComponent();
        }

        #region 创建组件

        /// <summary>
        /// The DateTimePicker is created once, for the main component only; with cbFL the attached
        /// copy gets only its date text boxes.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {//创建日期组件
            if (txtName.Text == "") {
                MessageBox.Show("请为组件命名", "提示");
                return;
            }
            f = "";//主组件

            Control c = cf.getControl("DateTimePicker", txtName.Text);
            c.Tag = isok;
            cf.Model.Controls.Add(c);
            CreateDate();//创建日期组件
            if (cbFL.Checked) {//创建附联组件
                f = "S";
                CreateDate();
            }
            this.Close();
        }
        /// <summary>
        /// Example: name "开票" with f "S" in multi-column mode gives three 40 px boxes named "S开票年",
        /// "S开票月" and "S开票日", with texts "S年", "S月" and "S日". Single mode gives one box named
        /// f+name+"年月日" with text "日期".
        /// </summary>
        private void CreateDate()
        {//创建日期组件
            char[] str = new char[3] { '年', '月', '日' };
            Control ct = null;
            if (radioDL.Checked) {//多列日期组件
                for (int i = 0; i < str.Length; i++) {//构建3个textbox
                    ct = cf.getControl("TextBox", f + txtName.Text + str[i]);
                    ct.Width = 40;
                    ct.Tag = 0;
                    ct.Text = f + str[i];
                    cf.Model.Controls.Add(ct);
                }
            }
            else { //单列日期组件
                ct = cf.getControl("TextBox", f + txtName.Text + "年月日");
                ct.Text = "日期";
                ct.Tag = 0;
                cf.Model.Controls.Add(ct);
            }
        }

        /// <summary>
        /// Names carry "$" after the prefix while the text does not. For example, "总价" gives "$总价"
        /// for the main box and "S$总价" for the attached one, showing "总价" and "S总价".
        /// </summary>
        private void btnJE_Click(object sender, EventArgs e)
        {//创建金额组件
            if (txtName.Text == "") {
                MessageBox.Show("请为组件命名", "提示");
                return;
            }
            f = "";//主组件
            Control c = cf.getControl("TextBox", f + "$" + txtName.Text);
            c.Tag = isok;
            c.Text = f + txtName.Text;
            cf.Model.Controls.Add(c);
            if (cbFL.Checked) {//创建附联组件
                f = "S";
                c = cf.getControl("TextBox", f + "$" + txtName.Text);
                c.Tag = 0;
                c.Text = f + txtName.Text;
                cf.Model.Controls.Add(c);
            }
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {//创建普通组件
            if (txtName.Text == "") {
                MessageBox.Show("请为组件命名", "提示");
                return;
            }
            f = "";//主组件
            NewControl(isok);
            if (cbFL.Checked) {//创建附联组件
                f = "S";
                NewControl(0);
            }
            this.Close();
        }

        /// <summary>
        /// The parameter shadows the isok field. rbTxt and rbCk share a group and rbTxt starts
        /// checked, so one branch runs. cbGG copies the size of the control selected in the
        /// designer, so a selection must exist first.
        /// </summary>
        private void NewControl(int isok)
        {
            Control c = null;
            if (rbCk.Checked) {
                c = cf.getControl("CheckBox", f + txtName.Text);
            }
            if (rbTxt.Checked) {
                c = cf.getControl("TextBox", f + txtName.Text);
                c.Text = f + txtName.Text;
            }
            if (cbGG.Checked) {
                c.Width = cf.cl.Width;
                c.Height = cf.cl.Height;
            }
            c.Tag = isok;
            cf.Model.Controls.Add(c);
        }
        #endregion

        /// <summary>
        /// Sets isok to 1 when checked and 0 when cleared.
        /// </summary>
        private void cbSave_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
                isok = 1;
            else
                isok = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
