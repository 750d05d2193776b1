/*
 * Runs name-based field wiring with currency and date conversion on top. getControl registers each
 * created control in cons, LoadOver links "S" mirrors, "$" money fields and date pickers, and the
 * handlers then look fields up by name. A currency chosen in cboType sets the prefix used by
 * mirrors and the digit cells, and rewrites every converted money field from the numeric text kept
 * in amounts. btnOK turns the parts of the picker chosen in cbDate into uppercase text through
 * GreatChar. Removing any control from Model clears cons, so getControl must run again for all
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Print
{
    /// <summary>
    /// 模板基窗体
    /// 函数:Search(string)搜索全部控件;
    /// getControl(string,string)用于创建控件;
    /// </summary>
    public class ModelForm : BaseForm
    {
        /// <summary>
        /// Registry of created controls keyed by Name; every lookup in this class goes through it,
        /// and the first control under a name keeps the slot.
        /// </summary>
        private Dictionary<string, Control> cons = new Dictionary<string, Control>();
        /// <summary>人民币大写数字</summary>
        string[] moneys = new string[] { "分", "角", "元", "十", "百", "千", "万", "十万", "百万", "千万", "亿" };
        /// <summary>
        /// Currency prefixes matched to cboType's items by position: 人民币 ￥, 美元 USD, 日元 JPY, 英镑 GBP,
        /// 港币 HKD.
        /// </summary>
        string[] signs = new string[] { "￥", "USD", "JPY", "GBP", "HKD" };
        /// <summary>
        /// Numeric text of the most recently converted money field, whichever "$" field it was;
        /// Search and btnSaveData_Click use only this one value.
        /// </summary>
        string money;
        /// <summary>
        /// Current currency prefix, set from signs when cboType's selection changes.
        /// </summary>
        string sign = "￥";
        string je = "";
        /// <summary>
        /// Maps each converted "$" field to the numeric text it held, so a currency change can
        /// rebuild its uppercase words after the field itself shows only words.
        /// </summary>
        private Dictionary<string, string> amounts = new Dictionary<string, string>();
        /// <summary>
        /// 文件存放路径
        /// </summary>
        public string url = "";
        private ComboBox cboType;
        private Button btnFont;
        private FontDialog fd;
        private Button btnSaveData;
        private Button btnOK;
        private ComboBox cbDate;
        private Label lblDX;
        private Label lblTS;
        private GroupBox groupDate;
        private GroupBox groupBZ;



        /// <summary>
        /// 构造函数
        /// </summary>
        public ModelForm ()
        {
            InitializeComponent();
            
        }
        
        /// <summary>创建控件</summary>
        public override Control getControl ( string type, string name )
        {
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
            // type must be one of the three strings above; a duplicate name returns the new
            // control but cons keeps the earlier one.
            con.Name = name;
            if ( !cons.ContainsKey( name ) )
                cons.Add( name, con );
            return con;
        }

        /// <summary>加载完成</summary>
        protected override void LoadOver()
        {
            // The date list is rebuilt from scratch so a reload does not list picker names twice.
            cbDate.Items.Clear();
            
            foreach ( string k in cons.Keys )
            {
                // An "S" key is a read-only mirror fed by the field with the same name minus the
                // S; the source gets the TextChanged handler.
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
                if ( cons[k].GetType().Name == "DateTimePicker" ) //如果为DateTimePicker 实现联动
                {
                    DateTimePicker dtp = (DateTimePicker)cons[k];
                    dtp.ValueChanged += new EventHandler( dtp_ValueChanged );
                    // Each picker becomes a choice for btnOK_Click; the selection is reset to the
                    // first entry after every add.
                    cbDate.Items.Add( dtp.Name as object);
                    cbDate.SelectedIndex=0;
                }
            }
            // On first load this moves the index from -1 to 0 and so raises
            // cboType_SelectedIndexChanged, which sets sign to "￥".
            cboType.SelectedIndex = 0;
        }

        void dtp_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            DateTime dt = dtp.Value;
            string name = dtp.Name;
            // Suffixed companion fields are optional; numbers are written unpadded, e.g. day 5 as
            // "5".
            if ( cons.ContainsKey( name + "年" ) )
            {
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
                cons[name + "年月日"].Text = dtp.Text;
            }
        }



        //输入时,发生的事件,::复制内容到生成层
        private void ModelForm_TextChanged(object sender, EventArgs e)
        {
            Control con = (Control)sender;
            string k="S"+con.Name;
            if (con.Name.Length > 1)
            {
                // "$" fields are copied only while numeric and with the current sign, e.g. "234"
                // under 美元 gives "USD234" in the mirror.
                if (con.Name.Substring(0, 1) == "$")
                {
                    if (MoneyValidate(con.Text))
                    {
                        if (cons.ContainsKey(k))
                            cons[k].Text = sign + con.Text;
                    }
                }
                else
                {
                    if (cons.ContainsKey(k))
                        cons[k].Text = con.Text;
                }
            }
            else
            {
                if (cons.ContainsKey(k))
                    cons[k].Text = con.Text;
            }
        }


        //失去焦点
        private void Money_Leave(object sender, EventArgs e)
        {
            Control con = (Control)sender;
            string txt = con.Text;
            // Text that is not a number, including words written back earlier by this handler, is
            // left as is.
            if (!MoneyValidate(txt))
            {
            }
            else
            {
                // Text longer than 12 characters is refused with a message, and neither money nor
                // amounts changes.
                if (txt.Length > 12)
                {
                    MessageBox.Show("金额过大", "提示");
                }
                else
                {
                    money = txt;
                    Search(money);
                    je = GreatChar.getMoney(txt);
                    if (je != "")
                    {
                        // The numeric text is recorded only when conversion gave a result, for
                        // later currency switches.
                        amounts[con.Name] = txt;
                        // Any currency other than 人民币 puts its combo item name before the words,
                        // e.g. "美元" followed by the uppercase text.
                        if (cboType.Text != "人民币")
                            con.Text = cboType.Text + je;
                        else
                            con.Text = je;
                    }
                }
            }
            
        }

        /// <summary>验证数字格式</summary>
        private bool MoneyValidate(string num)
        {
            try
            {
                // Current-culture parse; empty or non-numeric text gives false, a null string
                // converts to 0 and gives true.
                double sj = Convert.ToDouble(num);
                return true;
            }
            catch
            {
                return false;
            }
        }
        

        /// <summary>人民币大写搜索</summary>
        private void Search(string num)
        {
            
            try
            {                
                // Whole fen go from right to left into 分, 角, 元 and up, the sign into the next
                // cell, higher cells emptied; e.g. "234.5" fills 分=0, 角=5, 元=4, 十=3, 百=2, 千=sign.
                // Any exception is absorbed and stops the update.
                if (!cons.ContainsKey(moneys[2]))
                    return;           
       
                string str = Convert.ToInt64(Convert.ToDouble(num) * 100).ToString();
                int n = str.Length - 1;
                int i = 0;
                for (; i < str.Length; i++)
                {
                    cons[moneys[i]].Text = str.Substring(n, 1);
                    n--;
                }
                if (i < moneys.Length)
                    cons[moneys[i]].Text = sign;
                i++;
                for (; i < moneys.Length; i++)
                {
                    cons[moneys[i]].Text = "";
                }
            }
            catch
            { }
        }

        /// <summary>改变币种</summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // sender is cboType, whose text names the currency used below.
                Control c = (Control)sender;

                // An index of -1 throws inside the try when reading signs, so sign and the fields
                // stay as they were.
                if (cboType.SelectedIndex > signs.Length)
                {
                    sign = "";
                }
                else
                {
                    sign = signs[cboType.SelectedIndex];                    
                }
                // The digit cells are rebuilt so the sign cell shows the new prefix; money stays
                // null until a first amount is converted.
                if (money != null)
                    Search(money);
                // Every converted money field is rewritten, not only the one that set money.
                foreach (string k in cons.Keys)
                {
                    if (k.Substring(0, 1) == "$")
                    {
                        // Only money fields that are not empty get the new currency prefix; each
                        // one gets the uppercase text of its own last converted amount.
                        if (cons[k].Text != "" && amounts.ContainsKey(k))
                        {
                            string fje = GreatChar.getMoney(amounts[k]);
                            // Overwritten just after this.
                            cons[k].Text = money.ToString();
                            // Same prefix rule as Money_Leave: 人民币 gets the plain words, other
                            // currencies their name before them.
                            if (c.Text != "人民币")
                            {
                                cons[k].Text = c.Text + fje;
                            }
                            else
                            {
                                cons[k].Text = fje;
                            }
                        }
                    }
                }
            }
            catch 
            { 
            }
        }

        
        /// <summary>日期大写转换</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // cbDate is a drop-down list filled in LoadOver, so its text is either a picker name
            // or empty when there are no pickers.
            if ( cbDate.Text == "" )
                return;
            string name = cbDate.Text;
            // Values come from the picker itself, not from the text already in the fields.
            DateTimePicker dtp = (DateTimePicker)cons[name];
            DateTime dt = dtp.Value;
            if ( cons.ContainsKey( name + "年" ) )
            {
                cons[name + "年"].Text = GreatChar.getDate( dt.Year.ToString(), true );
            }
            if ( cons.ContainsKey( name + "月" ) )
            {
                cons[name + "月"].Text = GreatChar.getDate( dt.Month.ToString(), true );
            }
            if ( cons.ContainsKey( name + "日" ) )
            {
                cons[name + "日"].Text = GreatChar.getDate( dt.Day.ToString(), true );
            }
            if ( cons.ContainsKey( name + "年月日" ) )
            {
                // Like the parts above, this converts from the picker rather than the field's
                // current text.
                cons[name + "年月日"].Text = GreatChar.getDateEnd(dtp.Text);
            }
        }

        //清除表单名称
        private void Model_ControlRemoved(object sender, ControlEventArgs e)
        {
             // Any removal from Model empties cons, after which the handlers find none of the
             // fields until getControl runs again.
             cons.Clear();
        }

        //手动修改表单字体
        private void btnFont_Click(object sender, EventArgs e)
        {
            if (cl == null) { MessageBox.Show("请先选中要修改的组件", "提示"); return; }
            fd.ShowColor = true;
            // The font and fore color are applied to cl only when the dialog returns OK.
            if (fd.ShowDialog() != DialogResult.OK) return;
            cl.Font = fd.Font;
            cl.ForeColor = fd.Color;

        }

        /// <summary>保存模板中需要保存的数据</summary>
        private void btnSaveData_Click(object sender, EventArgs e)
        {

            // Passes the whole control registry, the window title and the sign joined to the last
            // converted amount; before any amount, money is null and only the sign is passed.
            DataDispose.SaveData(cons, this.Text,sign+money);
            MessageBox.Show("保存成功，要查看请到数据管理","提示");
        }

        /// <summary>保存模板样式</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save s = new Save();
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
        /// Designer layout: a font button in groupFormSet; in groupFunction a data-save button, the
        /// date group with cbDate and btnOK, and the currency group with cboType listing five
        /// currencies in the same order as signs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ModelForm ) );
            this.cboType = new System.Windows.Forms.ComboBox();
            this.fd = new System.Windows.Forms.FontDialog();
            this.btnFont = new System.Windows.Forms.Button();
            this.btnSaveData = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTS = new System.Windows.Forms.Label();
            this.lblDX = new System.Windows.Forms.Label();
            this.cbDate = new System.Windows.Forms.ComboBox();
            this.groupDate = new System.Windows.Forms.GroupBox();
            this.groupBZ = new System.Windows.Forms.GroupBox();
            this.panMenu.SuspendLayout();
            this.groupFormSet.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numHeight ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numWidth ) ).BeginInit();
            this.groupFunction.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.groupDate.SuspendLayout();
            this.groupBZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMenu
            // 
            this.panMenu.Size = new System.Drawing.Size( 696, 94 );
            // 
            // groupFormSet
            // 
            this.groupFormSet.Controls.Add( this.btnFont );
            this.groupFormSet.Size = new System.Drawing.Size( 256, 86 );
            this.groupFormSet.Text = "可视化偏移调整";
            this.groupFormSet.Controls.SetChildIndex( this.btnFont, 0 );
            this.groupFormSet.Controls.SetChildIndex( this.btnRight, 0 );
            this.groupFormSet.Controls.SetChildIndex( this.btnBottom, 0 );
            this.groupFormSet.Controls.SetChildIndex( this.btnLeft, 0 );
            this.groupFormSet.Controls.SetChildIndex( this.btnUp, 0 );
            this.groupFormSet.Controls.SetChildIndex( this.numWidth, 0 );
            this.groupFormSet.Controls.SetChildIndex( this.numHeight, 0 );
            // 
            // groupFunction
            // 
            this.groupFunction.Controls.Add( this.groupBZ );
            this.groupFunction.Controls.Add( this.groupDate );
            this.groupFunction.Controls.Add( this.btnSaveData );
            this.groupFunction.Location = new System.Drawing.Point( 265, 3 );
            this.groupFunction.Size = new System.Drawing.Size( 422, 84 );
            this.groupFunction.Controls.SetChildIndex( this.printView, 0 );
            this.groupFunction.Controls.SetChildIndex( this.btnPrint, 0 );
            this.groupFunction.Controls.SetChildIndex( this.btnSave, 0 );
            this.groupFunction.Controls.SetChildIndex( this.btnSaveData, 0 );
            this.groupFunction.Controls.SetChildIndex( this.groupDate, 0 );
            this.groupFunction.Controls.SetChildIndex( this.groupBZ, 0 );
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point( 165, 13 );
            this.btnPrint.Size = new System.Drawing.Size( 72, 23 );
            // 
            // Model
            // 
            this.Model.ControlRemoved += new System.Windows.Forms.ControlEventHandler( this.Model_ControlRemoved );
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point( 21, 13 );
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // printView
            // 
            this.printView.Location = new System.Drawing.Point( 243, 13 );
            // 
            // cboType
            // 
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange( new object[] { "人民币",
            "美元",
            "日元",
            "英镑",
            "港币"} );
            this.cboType.Location = new System.Drawing.Point( 6, 13 );
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size( 112, 20 );
            this.cboType.TabIndex = 9;
            this.cboType.SelectedIndexChanged += new System.EventHandler( this.cboType_SelectedIndexChanged );
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point( 176, 49 );
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size( 66, 23 );
            this.btnFont.TabIndex = 10;
            this.btnFont.Text = "字体设置";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler( this.btnFont_Click );
            // 
            // btnSaveData
            // 
            this.btnSaveData.Location = new System.Drawing.Point( 93, 13 );
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size( 66, 23 );
            this.btnSaveData.TabIndex = 11;
            this.btnSaveData.Text = "保存数据";
            this.btnSaveData.UseVisualStyleBackColor = true;
            this.btnSaveData.Click += new System.EventHandler( this.btnSaveData_Click );
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point( 185, 11 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 51, 23 );
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // lblTS
            // 
            this.lblTS.AutoSize = true;
            this.lblTS.Location = new System.Drawing.Point( 6, 17 );
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size( 17, 12 );
            this.lblTS.TabIndex = 13;
            this.lblTS.Text = "将";
            // 
            // lblDX
            // 
            this.lblDX.AutoSize = true;
            this.lblDX.Location = new System.Drawing.Point( 114, 17 );
            this.lblDX.Name = "lblDX";
            this.lblDX.Size = new System.Drawing.Size( 65, 12 );
            this.lblDX.TabIndex = 14;
            this.lblDX.Text = "转换为大写";
            // 
            // cbDate
            // 
            this.cbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDate.FormattingEnabled = true;
            this.cbDate.Location = new System.Drawing.Point( 29, 14 );
            this.cbDate.Name = "cbDate";
            this.cbDate.Size = new System.Drawing.Size( 79, 20 );
            this.cbDate.TabIndex = 15;
            // 
            // groupDate
            // 
            this.groupDate.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.groupDate.Controls.Add( this.btnOK );
            this.groupDate.Controls.Add( this.lblTS );
            this.groupDate.Controls.Add( this.cbDate );
            this.groupDate.Controls.Add( this.lblDX );
            this.groupDate.Location = new System.Drawing.Point( 21, 42 );
            this.groupDate.Name = "groupDate";
            this.groupDate.Size = new System.Drawing.Size( 250, 37 );
            this.groupDate.TabIndex = 0;
            this.groupDate.TabStop = false;
            this.groupDate.Text = "日期大写";
            // 
            // groupBZ
            // 
            this.groupBZ.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.groupBZ.Controls.Add( this.cboType );
            this.groupBZ.Location = new System.Drawing.Point( 277, 42 );
            this.groupBZ.Name = "groupBZ";
            this.groupBZ.Size = new System.Drawing.Size( 127, 37 );
            this.groupBZ.TabIndex = 0;
            this.groupBZ.TabStop = false;
            this.groupBZ.Text = "币种选择";
            // 
            // ModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.ClientSize = new System.Drawing.Size( 699, 416 );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "ModelForm";
            this.Text = "模板";
            this.panMenu.ResumeLayout( false );
            this.groupFormSet.ResumeLayout( false );
            this.groupFormSet.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numHeight ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numWidth ) ).EndInit();
            this.groupFunction.ResumeLayout( false );
            this.panBottom.ResumeLayout( false );
            this.groupDate.ResumeLayout( false );
            this.groupDate.PerformLayout();
            this.groupBZ.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion
    }
}
