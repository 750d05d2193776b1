/*
 * Drives a bill-printing template whose fields are created by name through getControl and then
 * wired together in LoadOver by naming rules. A field named X feeds a read-only mirror named
 * "S"+X. A field whose name starts with "$" turns its number into uppercase money text when focus
 * leaves. A date picker fills companion fields whose names add 年, 月, 日 or 年月日. Every handler finds
 * fields through the cons dictionary, so getControl must run for every field before LoadOver, and
 * removing any control from Model empties it. Amounts are also spread digit by digit into cells
 * keyed by the unit names in moneys, and btnSave writes the layout with BillW, BillH and BillP to
 * url through Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;


namespace Print
{
    /// <summary>银行记录表单</summary>
    public class BankRecordForm : BaseForm
    {
        /// <summary>
        /// Inputs labeled as the bill's real width and height in centimetres; InitializeComponent
        /// places them in groupBox1.
        /// </summary>
        private TextBox txtHeight;
        private TextBox txtWidth;
        private Label lblH;
        private Label lblW;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        
        /// <summary>
        /// Registry of every control made by getControl, keyed by its Name; the first control
        /// registered under a name keeps the slot, and every handler below finds its target fields
        /// here.
        /// </summary>
        private Dictionary<string, Control> cons = new Dictionary<string, Control>();

        /// <summary>人民币大写数字</summary>
        private string[] moneys = new string[] { "分", "角", "元", "十", "百", "千", "万", "十万", "百万", "千万", "亿" };
        private string[] signs = new string[] { "￥", "USD", "JPY", "BPG", "HKD" };
        /// <summary>
        /// Last amount text that passed MoneyValidate and the 12-character limit in Money_Leave,
        /// kept as typed before conversion.
        /// </summary>
        private string money;
        /// <summary>
        /// Currency prefix for mirrored amounts and for the cell above the highest digit in Search;
        /// nothing in this class assigns it another value.
        /// </summary>
        private string sign = "￥";
        /// <summary>
        /// Result of the latest GreatChar.getMoney call; an empty result leaves the field text as
        /// typed.
        /// </summary>
        private string je = "";

        /// <summary>
        /// 文件存放路径
        /// </summary>                                                                                                                    
        public string url = "";
        /// <summary>
        /// Font dialog used by btnFont_Click, which turns on ShowColor before each display so a
        /// color can be picked with the font.
        /// </summary>
        private FontDialog fd;


        /// <summary>
        /// 构造函数
        /// </summary>
        public BankRecordForm ()
        {
            InitializeComponent();         
        }
        
        /// <summary>创建控件</summary>
        public override Control getControl ( string type, string name )
        {
            // type must be one of the three strings below; for any other value con is still null
            // when Name is set.
            Control con = null;
            switch ( type )
            {
                case "TextBox":
                    con = new TextBox(); break;
                case "CheckBox":
                    {
                        CheckBox cb = new CheckBox();
                        cb.UseVisualStyleBackColor = true;
                        cb.AutoSize = true;
                        con = cb;
                    }
                    break;
                case "DateTimePicker":
                    {
                        DateTimePicker dtp = new DateTimePicker();
                        dtp.Width = 20;
                        dtp.Format = DateTimePickerFormat.Short;
                        con = dtp;
                    }
                    break;
                    
            }
            // The name is both the control's Name and its key; a duplicate name still returns the
            // new control, but cons keeps the first one, so the handlers act on that earlier
            // control.
            con.Name = name;
            if ( !cons.ContainsKey( name ) )
                cons.Add( name, con );
            return con;
        }

        /// <summary>加载完成</summary>
        protected override void LoadOver()
        {      
            // Each key is tested on its own, so one control can get several of the wirings below;
            // the first character decides the role, so keys must not be empty.
            foreach ( string k in cons.Keys )
            {
                // An "S" key marks a display mirror fed by the same name without the S, e.g.
                // "S$金额" is fed by "$金额". The source gets the handler so that typing there drives
                // ModelForm_TextChanged, and the mirror is made read-only so it changes only
                // through that copy.
                if ( k.Substring( 0, 1 ) == "S" )
                {
                    string key = k.Substring( 1 );
                    if ( cons.ContainsKey( key ) )
                    {
                        cons[key].TextChanged += new EventHandler( ModelForm_TextChanged );
                    }
                    if ( cons[k].GetType().Name == "TextBox" )
                        ( (TextBox)cons[k] ).ReadOnly = true;
                }
                if ( k.Substring( 0, 1 ) == "$" ) //实现金额大写  如:￥234 => 贰佰叁拾肆
                {
                    cons[k].Leave += new EventHandler( Money_Leave );
                }
                // Pickers are matched by runtime type name, so a subclass of DateTimePicker would
                // not be wired.
                if ( cons[k].GetType().Name == "DateTimePicker" )
                {
                    ( (DateTimePicker)cons[k] ).ValueChanged += new EventHandler( dtp_ValueChanged );
                }
            }
           
        }


        void dtp_ValueChanged(object sender, EventArgs e)
        {
            // Companion fields are found by adding a suffix to the picker's name; each is optional
            // and filled only if such a field exists.
            DateTimePicker dtp = (DateTimePicker)sender;
            DateTime dt = dtp.Value;
            string name = dtp.Name;
            if ( cons.ContainsKey( name + "年" ) )
            {
                // Numbers are written without padding, so month 3 becomes "3", not "03".
                cons[name + "年"].Text = dt.Year.ToString();
            }
            if ( cons.ContainsKey( name + "月" ) )
            {
                cons[name + "月"].Text = dt.Month.ToString();
            }
            if ( cons.ContainsKey( name + "日" ) )
            {
                cons[name + "日"].Text = dt.Day.ToString();
            }
            if( cons.ContainsKey( name + "年月日" ) )
            {
                            // The combined field takes the picker's displayed text, which follows
                            // its Short format.
                            cons[name + "年月日"].Text = dtp.Text;
            }
        }



        //输入时,发生的事件,::复制内容到生成层
        private void ModelForm_TextChanged(object sender, EventArgs e)
        {
           
           
            Control con = (Control)sender;
            string k = "S" + con.Name;
            if ( con.Name.Length > 1 )
            {
                // Example: "$金额" holding "234" writes "￥234" into "S$金额". When Money_Leave later
                // replaces the text with uppercase words, this runs again, and if those words do
                // not parse as a number the mirror keeps "￥234".
                if ( con.Name.Substring( 0, 1 ) == "$" )
                {
                    if ( MoneyValidate( con.Text ) )
                    {
                        if ( cons.ContainsKey( k ) )
                            cons[k].Text = sign + con.Text;
                    }
                }
                else
                {
                    if ( cons.ContainsKey( k ) )
                        cons[k].Text = con.Text;
                }
            }
            else
            {
                // A one-character name, even "$" alone, is copied without validation or prefix.
                if ( cons.ContainsKey( k ) )
                    cons[k].Text = con.Text;
            }
        }


        //失去焦点
        private void Money_Leave(object sender, EventArgs e)
        {
            Control con = (Control)sender;
            string txt = con.Text;
            // Non-numeric text is left untouched, with no message.
            if ( !MoneyValidate( txt ) )
            {
            }
            else
            {
                // The limit counts characters of the typed text, decimal point included:
                // "123456789.12" (12 characters) passes, "1234567890.12" is refused.
                if ( txt.Length > 12 )
                {
                    MessageBox.Show( "金额过大", "提示" );
                }
                else
                {
                    // The digits are spread into the unit cells before the field's own text is
                    // overwritten, because after conversion the text is no longer a number.
                    money = txt;
                    Search( money );
                    je = GreatChar.getMoney( txt );
                    if ( je != "" )
                    {
                        con.Text = je;                       
                    }
                }
            }
            
        }

        /// <summary>验证数字格式</summary>
        private bool MoneyValidate( string num )
        {
            try
            {
                double sj = Convert.ToDouble( num );
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>人民币大写搜索</summary>
        private void Search( string num )
        {
            
            // Any exception, such as a unit cell missing from cons or more digits than the eleven
            // names in moneys, ends the update silently and leaves the cells written so far.
            try
            {                
                // Without a "元" field the template has no digit cells, so nothing is written.
                if ( !cons.ContainsKey( moneys[2] ) )
                    return;               
                // The amount becomes whole fen: "234.5" gives 23450 and then the string "23450";
                // Convert.ToInt64 rounds a fractional product to the nearest integer.
                string str = Convert.ToInt64( Convert.ToDouble( num ) * 100 ).ToString();
                int n = str.Length - 1;
                int i = 0;
                // Digits are taken from the right, so "23450" gives 分=0, 角=5, 元=4, 十=3, 百=2.
                for ( ; i < str.Length; i++ )
                {
                    cons[moneys[i]].Text = str.Substring( n, 1 );
                    n--;
                }
                // The cell just above the highest digit gets the sign, here 千 gets "￥"; i++ skips
                // it, and the higher cells are emptied so digits left from a longer earlier amount
                // disappear.
                if ( i < moneys.Length )
                    cons[moneys[i]].Text = sign;
                i++;
                for ( ; i < moneys.Length; i++ )
                {
                    cons[moneys[i]].Text = "";
                }
            }
            catch
            { }
        }

        //清除表单名称
        private void Model_ControlRemoved(object sender, ControlEventArgs e)
        {
             // Removing any one control from Model empties the whole registry, so getControl must
             // run again for every field before the handlers can find them.
             cons.Clear();
        }

        //手动修改表单字体
        private void btnFont_Click(object sender, EventArgs e)
        {
            if (cl == null) { MessageBox.Show("请先选中要修改的组件", "提示"); return; }
            fd.ShowColor = true;
            // The font and fore color are applied to cl only when the dialog returns OK;
            // cancelling changes nothing.
            if (fd.ShowDialog() != DialogResult.OK) return;
            cl.Font = fd.Font;
            cl.ForeColor = fd.Color;
        }       

        /// <summary>保存模板样式</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A fresh Save per click keeps earlier snapshots out of its lists, since SaveCf
            // appends to them.
            Save s = new Save();
            s.SaveCf(this, url , BillW, BillH, BillP);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: adds groupBox1 with the bill width, height and row-count inputs to
        /// panMenu, moves inherited buttons, hooks Model_ControlRemoved and btnSave_Click, and
        /// loads the preview dialog's icon from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BankRecordForm ) );
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblH = new System.Windows.Forms.Label();
            this.lblW = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fd = new System.Windows.Forms.FontDialog();
            this.pd = new System.Drawing.Printing.PrintDocument();
            this.pd1 = new System.Windows.Forms.PrintDialog();
            this.ppd = new System.Windows.Forms.PrintPreviewDialog();
            this.panMenu.SuspendLayout();
            this.groupFormSet.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numHeight ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numWidth ) ).BeginInit();
            this.groupFunction.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMenu
            // 
            this.panMenu.Controls.Add( this.groupBox1 );
            this.panMenu.Size = new System.Drawing.Size( 635, 93 );
            this.panMenu.Controls.SetChildIndex( this.groupBox1, 0 );
            this.panMenu.Controls.SetChildIndex( this.groupFormSet, 0 );
            this.panMenu.Controls.SetChildIndex( this.groupFunction, 0 );
            // 
            // groupFunction
            // 
            this.groupFunction.Location = new System.Drawing.Point( 462, 4 );
            this.groupFunction.Size = new System.Drawing.Size( 162, 82 );
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point( 90, 49 );
            // 
            // Model
            // 
            this.Model.ControlRemoved += new System.Windows.Forms.ControlEventHandler( this.Model_ControlRemoved );
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point( 6, 15 );
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // printView
            // 
            this.printView.Location = new System.Drawing.Point( 6, 47 );
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point( 101, 45 );
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size( 51, 21 );
            this.txtHeight.TabIndex = 14;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point( 101, 20 );
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size( 51, 21 );
            this.txtWidth.TabIndex = 13;
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.Location = new System.Drawing.Point( 4, 51 );
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size( 95, 12 );
            this.lblH.TabIndex = 12;
            this.lblH.Text = "票据实际高(cm):";
            // 
            // lblW
            // 
            this.lblW.AutoSize = true;
            this.lblW.Location = new System.Drawing.Point( 4, 24 );
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size( 95, 12 );
            this.lblW.TabIndex = 11;
            this.lblW.Text = "票据实际宽(cm):";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point( 208, 18 );
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size( 51, 21 );
            this.textBox1.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 155, 21 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 47, 12 );
            this.label1.TabIndex = 14;
            this.label1.Text = "总行数:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point( 208, 50 );
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size( 51, 21 );
            this.textBox2.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 155, 53 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 59, 12 );
            this.label2.TabIndex = 16;
            this.label2.Text = "当前行数:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.lblH );
            this.groupBox1.Controls.Add( this.textBox2 );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Controls.Add( this.lblW );
            this.groupBox1.Controls.Add( this.textBox1 );
            this.groupBox1.Controls.Add( this.txtHeight );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Controls.Add( this.txtWidth );
            this.groupBox1.Location = new System.Drawing.Point( 191, 3 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 267, 84 );
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "配置";
            // 
            // pd1
            // 
            this.pd1.AllowSomePages = true;
            this.pd1.UseEXDialog = true;
            // 
            // ppd
            // 
            this.ppd.AutoScrollMargin = new System.Drawing.Size( 0, 0 );
            this.ppd.AutoScrollMinSize = new System.Drawing.Size( 0, 0 );
            this.ppd.ClientSize = new System.Drawing.Size( 400, 300 );
            this.ppd.Enabled = true;
            this.ppd.Icon = ( (System.Drawing.Icon)( resources.GetObject( "ppd.Icon" ) ) );
            this.ppd.Name = "ppd";
            this.ppd.UseAntiAlias = true;
            this.ppd.Visible = false;
            // 
            // BankRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.ClientSize = new System.Drawing.Size( 667, 451 );
            this.Name = "BankRecordForm";
            this.Text = "模板";
            this.panMenu.ResumeLayout( false );
            this.groupFormSet.ResumeLayout( false );
            this.groupFormSet.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numHeight ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numWidth ) ).EndInit();
            this.groupFunction.ResumeLayout( false );
            this.panBottom.ResumeLayout( false );
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
        /// <summary>
        /// Print document and dialogs created in InitializeComponent; pd1 is set to allow choosing
        /// a page range.
        /// </summary>
        public PrintDocument pd;
        public PrintDialog pd1;
        private PrintPreviewDialog ppd;
        /// <summary>
        /// Inputs labeled as total rows and current row.
        /// </summary>
        public TextBox textBox1;
        public TextBox textBox2;
       
    }
}
