/*
 * Keeps form entries for one named theme at a time in a shared static table that maps serial
 * numbers to field-name/value pairs, and persists each theme as a binary file in a Data folder
 * beside the executable. SaveData and Exchange switch themes by first calling save() for the
 * current URL and then Load for the new path, so the static fields datas and URL always describe
 * the open theme. getTitle, getContent, the two search methods and DataExport all read that same
 * table. save() writes through Save.save only when a theme path is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace Print
{
    /// <summary>
    ///在保存中所要用到的数据的处理类，主要是保存时存到哪个文件能完成数据检索功能。
    /// 1、保存数据到数据类
    /// 2、判断ListView上的没一行是否存在
    /// 3、移除数据并保存
    /// 4、读取数据
    /// </summary>
    public static class DataDispose
    {
        /// <summary>
        /// Outer key is a serial number starting at 1; inner map is field name to stored text. It
        /// stays null until SaveData or a successful Load sets it.
        /// </summary>
        static Dictionary<int, Dictionary<string, string>> datas=null;
        //得到当前应用程序位置
        static string url = Application.ExecutablePath;
        //当前主题名
        public static string URL = "";

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="cons"></param>
        /// <param name="title"></param>
        /// <param name="money"></param>
        public static void SaveData(Dictionary<string, Control> cons,string title,string money)
        {
            //通过改变位置来实现不同的主题
            int weizhi = url.LastIndexOf(Path.DirectorySeparatorChar);
            // Example: with the executable in dir\print.exe and title "A", the path becomes
            // dir\Data\A, which is compared with URL below.
            title = url.Substring(0, weizhi) + "\\Data\\" + title;
            //如果URL与保存的不同则，存入原来的填充新的
            if (DataDispose.URL != title)
            {
                // The old theme must be flushed before datas is reset, or its unsaved records
                // would be lost.
                save();
                // Reset so that, if the new theme has no file yet, a fresh table is created below
                // instead of appending to the old theme's records.
                datas = null;
                DataDispose.URL = title;
                Load(title);
            }
            Dictionary<string, string> xinxi = new Dictionary<string, string>();
            foreach (string key in cons.Keys)
            {
                // Only controls whose Tag converts to 1 are recorded; a null Tag converts to 0 and
                // is skipped.
                if (Convert.ToInt32(cons[key].Tag) == 1)
                {
                    // Exact type-name match, so a CheckBox subclass falls through to the Text
                    // branch.
                    if (cons[key].GetType().Name == "CheckBox")
                    {
                        if (((CheckBox)cons[key]).Checked)
                            xinxi.Add(key, "是");
                        else
                            xinxi.Add(key, "否");

                    }
                    else
                    {
                        // A "$" prefix marks the amount field: "$总额" is stored as "总额" with the
                        // money argument instead of the control's text.
                        if (key.Substring(0, 1) == "$")
                        {
                            xinxi.Add(key.Substring(1), money);
                        }
                        else
                            xinxi.Add(key, cons[key].Text);
                    }
                }
            }
            if (datas == null)
                datas = new Dictionary<int, Dictionary<string, string>>();
            if (datas.Count > 0)
            {
                // The next serial is the largest key plus one, so keys {1, 2, 5} give 6; freed
                // lower numbers are not reused.
                weizhi = datas.Keys.Max();
                weizhi++;
                datas.Add(weizhi, xinxi);
            }
            else
            {
                datas.Add(1, xinxi);
            }
        }
        /// <summary>
        //在ListView意外初始化时判断题型里面是否存在数字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        static bool isNum(string num)
        {
            try
            {
                Convert.ToInt32(num);
                return true;
            }
            catch {
                return false;
            }
        }
        public static void Exchange(string FileName)
        {
            // datas is not reset here, so Load replaces it only when the target file exists.
            save();
            int weizhi = url.LastIndexOf(Path.DirectorySeparatorChar);
            URL = url.Substring(0, weizhi)+"\\Data\\"+FileName;
            Load(URL);
        }
        /// <summary>
        /// 获取Data文件夹下的文件，也就是主题名称。
        /// </summary>
        /// <returns></returns>
        public static string[] getNames()
        {
            save();
            int weizhi = url.LastIndexOf(Path.DirectorySeparatorChar);
            string dir = url.Substring(0, weizhi) + "\\Data";
            // Only file names in Data are theme names; the save() above makes sure the current
            // theme's file is on disk before listing.
            string[] names = Directory.GetFiles(dir);
            for (int i = 0; i < names.Length;i++ )
            {
                weizhi = names[i].LastIndexOf(Path.DirectorySeparatorChar);
                names[i] = names[i].Substring(weizhi + 1);
            }
            return names;
        }
        /// <summary>
        /// 得到所有的列标题
        /// </summary>
        /// <returns></returns>
        public static List<string> getTitle()
        {
            List<string> titles = new List<string>();
            if (datas.Count > 0)
            {
                // Column titles come from the first record only, which assumes every record has
                // the same fields in the same order.
                foreach (string title in datas.Values.First().Keys)
                {

                    titles.Add(title);
                }
            }
            return titles;
        }
        /// <summary>
        /// 返回内容
        /// </summary>
        /// <returns></returns>
       public static Dictionary<int, Dictionary<string, string>> getContent()
       {
           return datas;
       }

       public static void Del(int key)
        {
            // Key 0 means the whole theme: its file is deleted and the table cleared. Any other
            // key removes one record, which reaches disk at the next save().
            if (key == 0)
            {
                File.Delete(URL);
                datas.Clear();
                MessageBox.Show("删除成功", "提示");
            }
            if (datas.ContainsKey(key))
            {
                datas.Remove(key);
                MessageBox.Show("删除成功", "提示");
            }
        }
        public static void DataExport()
        {
            Excel.Application ex = new Excel.ApplicationClass();
            if (ex == null)
            {
                MessageBox.Show("没找到Excel，请确认本机已经安装Excel", "提示");
                return;
            }
            ex.Application.Workbooks.Add(true);
            List<string> fieldName = getTitle();
            ex.Cells[1, 1] = "流水号";
            for (int i = 0; i < fieldName.Count; i++)
            {
                ex.Cells[1, i + 2] = fieldName[i];
            }
            //获取每一个结点
            int next;
            // Each record goes to sheet row serial+1 below the header row, so gaps in serial
            // numbers leave blank rows. The serial is in column 1 and values follow from column 2
            // in the inner map's order.
            foreach (int num in datas.Keys)
            {
                int i = num;
                next=1;
                ex.Cells[i + 1, next] = i;
                next++;
                //添加子项
                foreach (string txt in datas[i].Values)
                {
                    ex.Cells[i + 1, next] = txt;
                    next++;
                }
            }
            ex.Visible = true;
        }
        //读取数据到Datas
        public static void Load(string url)
        {
            try
            {
                if (File.Exists(url))
                {
                    using (FileStream file = new FileStream(url, FileMode.Open))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        // Replaces the whole table with the file's contents.
                        datas = (Dictionary<int, Dictionary<string, string>>)bf.Deserialize(file);
                    }
                }
            }
            catch (Exception e)
            {
                // No theme is open now, so save() cannot write over the file that failed to load.
                URL = "";
                MessageBox.Show("打开文件失败,原因:" + e.Message, "提示");
            }
        }
        public static Dictionary<int, Dictionary<string, string>> SearchDate(string begin, string end,string type)
        {
            Dictionary<int, Dictionary<string, string>> searchData = new Dictionary<int, Dictionary<string, string>>();
            try
            {
                // Dates become integers by dropping the dashes, so "12-3-4" turns into 1234 and
                // the range check is plain integer comparison.
                int Tbegin = getDate(begin);
                int Tend = getDate(end);
                int num;
                foreach (int key in datas.Keys)
                {
                    // A record without the field, or with an unparsable value, throws and makes
                    // the whole search return null.
                    num=getDate(datas[key][type]);
                    if (num >= Tbegin && num <= Tend)
                    {
                        searchData.Add(key, datas[key]);
                    }
                }
            }
            catch {
                return null;
            }
            return searchData;
        }
        public static Dictionary<int, Dictionary<string, string>> SearchDefine(string define, string name, Dictionary<int, Dictionary<string, string>> cont)
        {
            Dictionary<int, Dictionary<string, string>> searchData = new Dictionary<int, Dictionary<string, string>>();
            try
            {
                // The field name is checked against the first record only.
                if (datas.Values.First().ContainsKey(define))
                {
                    int num;
                    string content;
                    // With no prior result, every record is searched. Otherwise only keys of cont
                    // are checked, which lets a SearchDate result be narrowed further. Matches are
                    // copied from datas.
                    if (cont == null)
                    {
                        foreach (int key in datas.Keys)
                        {
                            num = key;
                            content = datas[num][define];
                            if (content == name)
                            {
                                searchData.Add(num, datas[num]);
                            }
                        }
                    }
                    else
                    {
                        foreach (int key in cont.Keys)
                        {
                            num = key;
                            content = cont[num][define];
                            if (content == name)
                            {
                                searchData.Add(num, datas[num]);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("没有此主题，请确认输入正确主题", "提示");
                    return null;
                }
            }
            catch
            {
                return null;
            }
            return searchData;
        }
        private static int getDate(string num)
        {
            string[] p = num.Split('-');
            string n = "";
            for (int i = 0; i < p.Length; i++)
            {
                n += p[i];
            }
            // Throws on non-digits or overflow; both search methods catch this and return null.
            return Convert.ToInt32(n);
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public static void save()
        {
            try
            {
                // Writing when a file already exists lets an emptied table overwrite the old
                // contents. Nothing is written for an empty table that has no file, so no empty
                // theme files appear.
                if (URL != "" && (datas.Count > 0 || File.Exists(URL)))
                {
                    Save.save(datas, URL);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("保存数据时出错了，错误："+ex.Message,"提示");
            }
        }
    }
  
}
