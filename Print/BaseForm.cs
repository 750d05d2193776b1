/*
 * Runs a print-template designer form: a top menu panel of move, resize and print buttons sits
 * above a panel with a background image, which holds a Model panel of placed fields. Import reads
 * a binary template file through a restricted binder, sizes the window to the template's
 * background image, recreates each field control and fills its text from htvalue. When a field is
 * added to Model, entering it makes it the selected control cl. The arrow buttons and the timer
 * nudge cl one pixel at a time, and the spinners resize it. Print and preview both hand this form
 * to one shared PrintForm.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace Print
{
    public class BaseForm : Form
    {
        /// <summary>
        /// Used by setBgImage to place and size the window in a single call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
        #region 公有变量
        /// <summary>
        /// The currently selected field. It stays null until a control is entered or Model is
        /// clicked, and every move or resize handler checks it first.
        /// </summary>
        public Control cl = null;
        /// <summary>
        /// Bill size and offset values copied from the loaded template by Import.
        /// </summary>
        public double BillW = 0, BillH = 0, BillP = 0;
        /// <summary>
        /// Text of the last direction button pressed. setLocation reads it to choose the axis and
        /// sign of each step.
        /// </summary>
        protected string txt = "";
        public int startY = 0;
        #endregion
        /// <summary>
        /// One PrintForm is reused by both the print and preview buttons, so its optation holds
        /// whichever button was pressed last.
        /// </summary>
        private PrintForm pf = new PrintForm();
        public string name = "";

        /// <summary>
        /// Maps a field name to the value Import shows in that field. Callers fill it before Import
        /// runs.
        /// </summary>
        public Hashtable htvalue = new Hashtable();

        private Label lblHeight;
        private Label lblWidth;
        private Label lblTitle;
        protected Timer MoveTimer;
        protected Panel panMenu;
        protected GroupBox groupFormSet;
        protected NumericUpDown numHeight;
        protected NumericUpDown numWidth;
        protected Button btnUp;
        protected Button btnLeft;
        protected Button btnBottom;
        protected Button btnRight;
        protected GroupBox groupFunction;
        protected Button btnPrint;
        protected OpenFileDialog ofd;
        public Panel panBottom;
        public Panel Model;
        protected Button btnSave;
        protected Button printView;
        private System.ComponentModel.IContainer components = null;

        public BaseForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BaseForm_Load(object sender, EventArgs e)
        {
            // Clicking the empty Model panel selects Model itself, so the spinners then resize the
            // whole template area.
            Model.Click += new EventHandler(Controls_Click);
        }
        /// <summary>
        /// 基窗体的滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BaseForm_Scroll(object sender, ScrollEventArgs e)
        {
            // The form auto-scrolls, and resetting the location after each scroll puts the menu
            // panel back at the visible top-left corner.
            panMenu.Location = new Point(0, 0);
        }
        /// <summary>
        /// Model添加控件ControlAdded事件，在向Model里添加控件时调用，TextBox控件改变原有属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void Model_ControlAdded(Object sender, ControlEventArgs e)
        {
            //若控件类型为TextBox
            Type type = e.Control.GetType();
            // The check compares the exact type name, so a class derived from TextBox is not made
            // multiline. Multiline lets numHeight change a text box's height freely.
            if (type.Name == "TextBox")
            {
                //改变TextBox控件的多行属性
                TextBox txt = (TextBox)e.Control;
                txt.Multiline = true;
            }
            //响应控件的Enter事件
            e.Control.Enter += new EventHandler(Controls_Click);

        }
        /// <summary>
        /// 点击控件后要触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void Controls_Click(object sender, EventArgs e)
        {
            // cl is assigned before the spinners are set because each spinner's ValueChanged
            // handler writes back to cl. The spinners accept widths of 1 to 1500 and heights of 1
            // to 2000.
            cl = (Control)sender;
            numWidth.Value = cl.Width;
            numHeight.Value = cl.Height;
            Console.WriteLine(cl.Name);
        }
        /// <summary>
        /// 单击运动按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_Click(object sender, EventArgs e)
        {
            // A press fires MouseDown, then MouseUp, then Click. A quick click therefore moves the
            // control once here. Holding the button lets the timer step it every 130 ms, and the
            // Click on release adds one more step.
            txt = ((Button)sender).Text;
            if (cl != null)
            {
                setLocation();
            }
        }
        /// <summary>
        /// 单击后定时移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_MouseDown(object sender, MouseEventArgs e)
        {
            txt = ((Button)sender).Text;
            if (cl != null)
            {

                // The timer is enabled only when a control is selected, which keeps cl non-null in
                // MoveTimer_Tick.
                MoveTimer.Enabled = true;
            }
        }
        /// <summary>
        /// 取消定时移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_MouseUp(object sender, MouseEventArgs e)
        {
            MoveTimer.Enabled = false;
        }
        /// <summary>
        /// 定时运动到设置位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MoveTimer_Tick(object sender, EventArgs e)
        {
            setLocation();
        }
        /// <summary>
        /// 用户确认设置控件的位置，获取新的位置，并对控件进行设置
        /// </summary>
        protected void setLocation()
        {
            // Each call moves cl by one pixel. Screen Y grows downward, so the up button decreases
            // Y. Any other text leaves the control where it is.
            switch (txt)
            {
                case "上":
                    cl.Location = new Point(cl.Location.X, cl.Location.Y - 1);
                    break;
                case "下":
                    cl.Location = new Point(cl.Location.X, cl.Location.Y + 1);
                    break;
                case "左":
                    cl.Location = new Point(cl.Location.X - 1, cl.Location.Y);
                    break;
                case "右":
                    cl.Location = new Point(cl.Location.X + 1, cl.Location.Y);
                    break;
            }
        }
        /// <summary>
        /// 点击打印按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // PrintForm receives this form and the mode, then is shown without blocking this one.
            pf.optation = "Print";
            pf.bf = this;
            pf.Visible = true;
        }
        /// <summary>
        /// 改变cl的width
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void numWidth_ValueChanged(object sender, EventArgs e)
        {
            if (cl != null)
                cl.Width = Convert.ToInt32(numWidth.Value);
        }
        /// <summary>
        /// 改变cl的height
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void numHeight_ValueChanged(object sender, EventArgs e)
        {
            if (cl != null)
                cl.Height = Convert.ToInt32(numHeight.Value);
        }
        #region 导入、设置
        /// <summary>
        /// 导入文件
        /// </summary>
        public void Import(string url)
        {
            try
            {
                // Old fields are removed before loading, and setBgImage clears Model again, so
                // controls from an earlier template never remain.
                this.Model.Controls.Clear();
                FileStream file = new FileStream(url, FileMode.Open);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new TemplateBinder();
                Save save = (Save)bf.Deserialize(file);
                file.Close();
                // With a path such as dir\a.mb, LastIndexOf finds the last separator and the title
                // becomes a.mb. With no separator the index is -1, so Substring(0) keeps the whole
                // string.
                int weizhi = url.LastIndexOf(Path.DirectorySeparatorChar);
                this.Text = url.Substring(weizhi + 1);
                //设置背景图片
                setBgImage(save.img);
                BillW = save.BillWidth;
                BillH = save.BillHeight;
                BillP = save.BillPianyi;
                //读取添加控件
                Model.Location = save.ModelPoint;
                Model.Size = save.ModelSize;
                // The template stores parallel lists, and index i in each list describes the same
                // field. TabIndex follows file order, starting at 1.
                for (int i = 0; i < save.clName.Count; i++)
                {
                    Control temp = getControl(save.clType[i], save.clName[i]);

                    temp.Location = new Point(save.clPoint[i].X, save.clPoint[i].Y);
                    temp.Size = save.clSize[i];
                    temp.TabIndex = i + 1;
                    // Tag carries the template's per-field IsSave flag for later code to read.
                    temp.Tag = save.IsSave[i];
                    temp.Font = save.clFont[i];
                    temp.ForeColor = save.clColor[i];
                    if (htvalue.ContainsKey(save.clName[i]))
                    {
                        //如果是定义为时间格式
                        if (temp is DateTimePicker)
                            ((DateTimePicker)temp).Value = Convert.ToDateTime(htvalue[save.clName[i]].ToString());
                        else if (save.clName[i].Contains("日期"))
                        {
                            // Fields whose name contains 日期 show a parsed value reformatted as a
                            // four-digit year, then two-digit month and day.
                            temp.Text = Convert.ToDateTime(htvalue[save.clName[i]].ToString()).ToString("yyyy-MM-dd");
                        }
                        else
                            temp.Text = htvalue[save.clName[i]].ToString();
                    }
                    else if (!(temp is DateTimePicker))
                        temp.Text = save.clName[i];
                    // Adding the control raises Model_ControlAdded, which makes text boxes
                    // multiline and hooks Enter for selection.
                    Model.Controls.Add(temp);
                }
                //加载完成后进行操作
                LoadOver();
            }
            catch(Exception e) {
                // Any failure while opening, reading or building fields ends here, and LoadOver is
                // then skipped.
                MessageBox.Show("打开文件失败,原因:" + e.Message, "提示");
            }
            
        }
        /// <summary>
        /// 加载完成后进行操作
        /// </summary>
        protected virtual void LoadOver()
        {
        }
        /// <summary>
        /// 限制模板文件中可读取的类型
        /// </summary>
        private sealed class TemplateBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // BindToType resolves the assembly-qualified name. A type that cannot be found or
                // is not allowed raises a SerializationException, which ends deserialization and
                // reaches Import's catch.
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (t == null || !Allowed(t))
                    throw new System.Runtime.Serialization.SerializationException("不支持的类型: " + typeName);
                return t;
            }
            private static bool Allowed(Type t)
            {
                // Arrays and List<T> are checked through their element or argument types. string[]
                // passes because string does, while List<object> fails because object is none of
                // the accepted types.
                if (t.IsArray) return Allowed(t.GetElementType());
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                    return t.GetGenericArguments().All(Allowed);
                // Types from the assembly that defines Save, or from the one that defines Image,
                // pass without further checks.
                if (t.Assembly == typeof(Save).Assembly || t.Assembly == typeof(Image).Assembly) return true;
                return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
            }
        }
        /// <summary>
        /// 设置背景图片
        /// </summary>
        /// <param name="img"></param>
        protected void setBgImage(Image img)
        {
            this.Model.Controls.Clear();
            Rectangle rect = SystemInformation.VirtualScreen;

            // The window is at least 720 wide and 150 taller than the image. A 600 by 800 image
            // gives a 720 by 950 window.
            if (img.Width < 720)
                this.Width = 720;
            else
                this.Width = img.Width;
            this.Height = img.Height + 150;
            // An image wider than the virtual screen makes the window 150 narrower than the screen
            // and allows maximizing, and the form's auto-scroll reaches the rest.
            if (img.Width > rect.Width)
            {
                this.Width= rect.Width-150;
                this.MaximizeBox = true;
            }
            MoveWindow(this.Handle, 200, 15, this.Width, img.Height + 150, true);
            //设置面板的背景图片为该图片
            panBottom.Width = img.Width;
            panBottom.Height = img.Height;
            // This uses panMenu's height before it is set to 95 below. With the designer height of
            // 94, panBottom starts at Y 104.
            panBottom.Location = new Point(0, panMenu.Height + 10);
            // Model is inset 10 pixels on each side and transparent, so the background image shows
            // through around and behind the fields.
            Model.Width = img.Width - 20;
            Model.BackColor = Color.Transparent;
            Model.Height = img.Height - 20;
            Model.Location = new Point(10, 10);
            panBottom.BackgroundImage = img;
            panMenu.Height = 95;
        }
        /// <summary>
        /// 获取控件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual Control getControl(string type, string name)
        {
            // CheckBox auto-sizes to its text, and DateTimePicker starts 20 wide until Import
            // applies the saved size. An unlisted type name returns null. Subclasses can override
            // this to add types.
            switch (type)
            {
                case "TextBox":
                    TextBox txt = new TextBox();
                    txt.Name = name;
                    return txt;
                case "CheckBox":
                    CheckBox chk = new CheckBox();
                    chk.UseVisualStyleBackColor = true;
                    chk.AutoSize = true;
                    chk.Name = name;
                    return chk;
                case "DateTimePicker":
                    DateTimePicker dtp = new DateTimePicker();
                    dtp.Width = 20;
                    dtp.Name = name;
                    return dtp;
            }
            return null;
        }
        #endregion
        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            pf.bf = this;
            pf.optation = "View";
            pf.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four direction buttons share the same Click, MouseDown and MouseUp handlers and are
        /// told apart only by their text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panBottom = new System.Windows.Forms.Panel();
            this.Model = new System.Windows.Forms.Panel();
            this.panMenu = new System.Windows.Forms.Panel();
            this.groupFunction = new System.Windows.Forms.GroupBox();
            this.printView = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupFormSet = new System.Windows.Forms.GroupBox();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnBottom = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.MoveTimer = new System.Windows.Forms.Timer(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.panBottom.SuspendLayout();
            this.panMenu.SuspendLayout();
            this.groupFunction.SuspendLayout();
            this.groupFormSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.Model);
            this.panBottom.Location = new System.Drawing.Point(13, 100);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(635, 283);
            this.panBottom.TabIndex = 0;
            // 
            // Model
            // 
            this.Model.BackColor = System.Drawing.Color.Transparent;
            this.Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Model.Location = new System.Drawing.Point(29, 21);
            this.Model.Name = "Model";
            this.Model.Size = new System.Drawing.Size(571, 207);
            this.Model.TabIndex = 0;
            this.Model.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.Model_ControlAdded);
            // 
            // panMenu
            // 
            this.panMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMenu.Controls.Add(this.groupFunction);
            this.panMenu.Controls.Add(this.groupFormSet);
            this.panMenu.Location = new System.Drawing.Point(0, 0);
            this.panMenu.Name = "panMenu";
            this.panMenu.Size = new System.Drawing.Size(655, 94);
            this.panMenu.TabIndex = 1;
            // 
            // groupFunction
            // 
            this.groupFunction.Controls.Add(this.printView);
            this.groupFunction.Controls.Add(this.btnSave);
            this.groupFunction.Controls.Add(this.btnPrint);
            this.groupFunction.Location = new System.Drawing.Point(191, 1);
            this.groupFunction.Name = "groupFunction";
            this.groupFunction.Size = new System.Drawing.Size(249, 84);
            this.groupFunction.TabIndex = 3;
            this.groupFunction.TabStop = false;
            this.groupFunction.Text = "操作";
            // 
            // printView
            // 
            this.printView.Location = new System.Drawing.Point(78, 20);
            this.printView.Name = "printView";
            this.printView.Size = new System.Drawing.Size(75, 23);
            this.printView.TabIndex = 7;
            this.printView.Text = "打印预览";
            this.printView.UseVisualStyleBackColor = true;
            this.printView.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(6, 51);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存模板";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(6, 19);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(66, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupFormSet
            // 
            this.groupFormSet.Controls.Add(this.numHeight);
            this.groupFormSet.Controls.Add(this.numWidth);
            this.groupFormSet.Controls.Add(this.lblHeight);
            this.groupFormSet.Controls.Add(this.lblWidth);
            this.groupFormSet.Controls.Add(this.lblTitle);
            this.groupFormSet.Controls.Add(this.btnUp);
            this.groupFormSet.Controls.Add(this.btnLeft);
            this.groupFormSet.Controls.Add(this.btnBottom);
            this.groupFormSet.Controls.Add(this.btnRight);
            this.groupFormSet.Location = new System.Drawing.Point(3, 1);
            this.groupFormSet.Name = "groupFormSet";
            this.groupFormSet.Size = new System.Drawing.Size(182, 86);
            this.groupFormSet.TabIndex = 2;
            this.groupFormSet.TabStop = false;
            this.groupFormSet.Text = "设计";
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(124, 51);
            this.numHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(46, 21);
            this.numHeight.TabIndex = 3;
            this.numHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(124, 24);
            this.numWidth.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(46, 21);
            this.numWidth.TabIndex = 2;
            this.numWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.ValueChanged += new System.EventHandler(this.numWidth_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(83, 56);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(41, 12);
            this.lblHeight.TabIndex = 7;
            this.lblHeight.Text = "调整高";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(83, 26);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(41, 12);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "调整宽";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(8, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(53, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "位置调整";
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(22, 26);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(22, 22);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "上";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btn_Click);
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(2, 44);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(22, 22);
            this.btnLeft.TabIndex = 4;
            this.btnLeft.Text = "左";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btn_Click);
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnBottom
            // 
            this.btnBottom.Location = new System.Drawing.Point(22, 62);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(22, 22);
            this.btnBottom.TabIndex = 3;
            this.btnBottom.Text = "下";
            this.btnBottom.UseVisualStyleBackColor = true;
            this.btnBottom.Click += new System.EventHandler(this.btn_Click);
            this.btnBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(42, 44);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(22, 22);
            this.btnRight.TabIndex = 2;
            this.btnRight.Text = "右";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btn_Click);
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // MoveTimer
            // 
            this.MoveTimer.Interval = 130;
            this.MoveTimer.Tick += new System.EventHandler(this.MoveTimer_Tick);
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(667, 412);
            this.Controls.Add(this.panMenu);
            this.Controls.Add(this.panBottom);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "BaseForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "父窗体";
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.BaseForm_Scroll);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseForm_FormClosed);
            this.panBottom.ResumeLayout(false);
            this.panMenu.ResumeLayout(false);
            this.groupFunction.ResumeLayout(false);
            this.groupFormSet.ResumeLayout(false);
            this.groupFormSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
