/*
 * Captures a template's layout in a serializable object and writes it to a file with
 * BinaryFormatter. SaveCf walks the child controls of the form's Model panel and appends each
 * one's type name, name, size, location, font, color and Tag to parallel lists, one entry per
 * control. It then adds the bottom panel's background image, the Model panel's size and location
 * and the three bill values, and serializes itself. Because SaveCf appends, each save should use a
 * new instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace Print
{
    /// <summary>保存窗体样式</summary>
    [Serializable]
    public class Save
    {
        /// <summary>
        /// Parallel lists, one entry per control of Model in collection order, so index i in each
        /// list describes the same control.
        /// </summary>
        public List<string> clType = new List<string>();
        public List<Size> clSize = new List<Size>();
        public List<Point> clPoint = new List<Point>();
        public List<string> clName = new List<string>();
        public List<Font> clFont = new List<Font>();
        public List<Color> clColor = new List<Color>();
        /// <summary>
        /// Background image of panBottom, serialized with the rest.
        /// </summary>
        public Image img = null;

        public Size ModelSize;
        public Point ModelPoint;
        /// <summary>
        /// The w, h and p arguments of SaveCf, documented there as paper width, height and offset.
        /// </summary>
        public double BillWidth = 0;
        public double BillHeight = 0;
        public double BillPianyi = 0;

        
        /// <summary>
        /// Each control's Tag converted to int: a null Tag gives 0, while a Tag that cannot be
        /// converted throws before the try in SaveCf, so that exception reaches the caller.
        /// </summary>
        public List<int> IsSave = new List<int>();


        /// <summary>
        /// 保存表单样式
        /// </summary>
        /// <param name="cf">模板窗体</param>
        /// <param name="url">文件存放路径</param>
        /// <param name="w">纸张宽</param>
        /// <param name="h">纸张高</param>
        /// <param name="p">偏移</param>
        public void SaveCf(BaseForm cf,string url, double w, double h, double p)
        {
            //保存模板中的元素的状态"
            Control.ControlCollection cs = cf.Model.Controls;
            for (int i = 0; i < cs.Count; i++)
            {
                clPoint.Add(cs[i].Location);
                Type t = cs[i].GetType();
                clType.Add(t.Name);
                clName.Add(cs[i].Name);
                clSize.Add(cs[i].Size);
                clFont.Add(cs[i].Font);
                clColor.Add(cs[i].ForeColor);               
                IsSave.Add(Convert.ToInt32(cs[i].Tag));
             
            }
            img = cf.panBottom.BackgroundImage;
            ModelSize = cf.Model.Size;
            ModelPoint = cf.Model.Location;
            BillWidth = w;
            BillHeight = h;
            BillPianyi = p;
            //保存模板"            
            try
            {
                // Errors while writing, e.g. an unwritable path or a member that cannot be
                // serialized, are shown in a message instead of being thrown.
                save(this, url);
                MessageBox.Show("保存成功！", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存数据时出错了，错误：" + ex.Message, "提示");
            }
          
        }

        public static void save(object obj, string add)
        {
            // FileMode.Create replaces any existing file at that path.
            FileStream fs = new FileStream(add, FileMode.Create);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf
            = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The whole object graph of obj is written, so every field's type must be
            // serializable.
            bf.Serialize(fs, obj);
            fs.Close();
        }
    }
}
