/*
 * Exports tabular data to a new Excel workbook through COM interop. Each WriteExcelNormal overload
 * starts a fresh Excel instance, writes a header row into row 1 and data from row 2 on, renames
 * the active sheet, saves it to the given path, then either shows Excel or quits it. The overloads
 * differ only in their source: the first table of a DataSet or a DataTable with a separate title
 * array, or a DataGridView whose own headers are used. TestWriteExcel runs the same sequence for a
 * single cell. Excel cell indexes are 1-based, which is why the loops shift their indexes when
 * reading the zero-based source.
 */
using System;
using System.Data;
using System.Web;
using System.Net.Mail;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
namespace MessageCtrl
{
    public class OperatorExcelFile
    {
        public OperatorExcelFile()
        {

        }
        /// <summary>
        /// 测试
        /// </summary>
        public void TestWriteExcel()
        {
            Microsoft.Office.Interop.Excel.ApplicationClass  app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            app.Application.Workbooks.Add(true);
            app.Cells[1, 1] = "abc";

            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveSheet;

            sheet.Name = "测试文件";//改变其名称

            sheet.SaveAs("c:\\Test.xls", Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            app.Visible = true;   
        }
        /// <param name="ExcelFilePath">文件保存路径</param>
        /// <param name="SheetName">保存工作名称</param>
        /// <param name="IsOpen">是否打开文件</param>
        /// <param name="ExcelFileTitle">Excel文件标题集集合</param>
        /// <param name="ds"> Excel文件数据集</param>
        public void WriteExcelNormal(string ExcelFilePath, string SheetName, bool IsOpen, string[] ExcelFileTitle, DataSet ds)
        {
            Excel.ApplicationClass excel = new Excel.ApplicationClass();

            excel.Application.Workbooks.Add(true);

            for (int Title = 1; Title <= ExcelFileTitle.Length; Title++)
            {
                excel.Cells[1, Title] = ExcelFileTitle[Title-1];
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Sheet row ROWS shows data row ROWS - 2; with 3 data rows, sheet rows 2 to 4 hold
                // rows 0 to 2. Values are assigned as raw objects, so Excel picks their cell type.
                for (int ROWS = 2; ROWS <= ds.Tables[0].Rows.Count + 1; ROWS++)
                {
                    for (int COLUMNS = 1; COLUMNS <= ds.Tables[0].Columns.Count; COLUMNS++)
                    {
                        excel.Cells[ROWS, COLUMNS] = ds.Tables[0].Rows[ROWS - 2][COLUMNS - 1];
                    }
                }
            }            
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;

            sheet.Name = SheetName;//改变其名称

            // Passing Missing.Value for each optional argument keeps Excel's defaults for format
            // and save options.
            sheet.SaveAs(ExcelFilePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            // When IsOpen is true Excel stays open for the user; otherwise Quit closes the
            // instance after the save.
            if (IsOpen == true)
            {
                excel.Visible = true;
            }
            else
            {
                excel.Quit();
            }
        }
        /// <param name="ExcelFilePath">文件保存路径</param>
        /// <param name="SheetName">工作表名称</param>
        /// <param name="IsOpen">是否打开文档</param>
        /// <param name="dsv">Excel数据集</param>
        public void WriteExcelNormal(string ExcelFilePath, string SheetName, bool IsOpen, DataGridView dsv)
        {
            bool IsHeaderText = false;
            Excel.ApplicationClass excel = new Excel.ApplicationClass();

            excel.Application.Workbooks.Add(true);

            // A grid with no rows produces a saved sheet with no header either.
            if (dsv.RowCount > 0)
            {
                if (IsHeaderText)
                {
                    for (int Title = 1; Title <= dsv.ColumnCount; Title++)
                    {
                        excel.Cells[1, dsv.Columns[Title-1].DisplayIndex + 1] = dsv.Columns[Title - 1].HeaderText.ToString();
                    }
                    if (dsv.RowCount > 1)
                    {
                        for (int ROWS = 2; ROWS <= dsv.RowCount; ROWS++)
                        {
                            for (int COLUMNS = 1; COLUMNS <= dsv.ColumnCount; COLUMNS++)
                            {
                                if (dsv.Rows[ROWS - 2].Cells[COLUMNS - 1].ValueType.Name == "Boolean")
                                {
                                    DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dsv.Rows[ROWS - 2].Cells[COLUMNS - 1];
                                    string excelCheck = (Boolean)check.FormattedValue ? "√" : "";
                                    excel.Cells[ROWS, dsv.Columns[COLUMNS-1].DisplayIndex + 1] = excelCheck;
                                }
                                else
                                {
                                    if (dsv.Columns[COLUMNS - 1].HeaderText.ToString().Contains("证件") || dsv.Columns[COLUMNS - 1].HeaderText.ToString().Contains("身份证") || dsv.Columns[COLUMNS - 1].HeaderText.ToString().Contains("税号") || dsv.Columns[COLUMNS - 1].HeaderText.ToString().Contains("代码"))
                                    {
                                        excel.Cells[ROWS, dsv.Columns[COLUMNS - 1].DisplayIndex + 1] = "'" + dsv.Rows[ROWS - 2].Cells[COLUMNS - 1].Value.ToString();
                                    }
                                    else
                                    {
                                        excel.Cells[ROWS, dsv.Columns[COLUMNS - 1].DisplayIndex + 1] = dsv.Rows[ROWS - 2].Cells[COLUMNS - 1].Value.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // i is the next free sheet column and advances only for visible columns, so
                    // hidden columns leave no gap; with columns A, hidden B and C, headers go to
                    // sheet columns 1 and 2.
                    int i = 1;
                    for (int Title = 0; Title < dsv.ColumnCount; Title++)
                    {
                        if (dsv.Columns[Title].Visible)
                        {
                            excel.Cells[1, i] = dsv.Columns[Title].HeaderText.ToString();
                            i += 1;
                        }
                    }

                    // The loop stops at RowCount, so grid rows 0 to RowCount - 2 are written and
                    // the last grid row is not; with RowCount 4, grid rows 0 to 2 fill sheet rows
                    // 2 to 4, and a one-row grid gives a header only.
                    if (dsv.RowCount > 1)
                    {
                        for (int ROWS = 2; ROWS <= dsv.RowCount; ROWS++)
                        {
                            // i resets for each row so every row starts again at sheet column 1.
                            i = 1;
                            for (int COLUMNS = 0; COLUMNS < dsv.ColumnCount; COLUMNS++)
                            {
                                if (dsv.Columns[COLUMNS].Visible)
                                {
                                    // A cell whose value type is Boolean must be a
                                    // DataGridViewCheckBoxCell, or the cast throws
                                    // InvalidCastException; it is written as a tick mark when
                                    // checked and an empty string when not.
                                    if (dsv.Rows[ROWS - 2].Cells[COLUMNS].ValueType.Name == "Boolean")
                                    {
                                        DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dsv.Rows[ROWS - 2].Cells[COLUMNS];
                                        string excelCheck = (Boolean)check.FormattedValue ? "√" : "";
                                        excel.Cells[ROWS, i] = excelCheck;
                                        i += 1;
                                    }
                                    else
                                    {
                                        // For columns whose header contains any of the four listed
                                        // words, the value gets a leading apostrophe so Excel
                                        // keeps it as text, keeping leading zeros and long digit
                                        // strings that it would otherwise turn into numbers.
                                        if (dsv.Columns[COLUMNS].HeaderText.ToString().Contains("证件") || dsv.Columns[COLUMNS].HeaderText.ToString().Contains("身份证") || dsv.Columns[COLUMNS].HeaderText.ToString().Contains("税号") || dsv.Columns[COLUMNS].HeaderText.ToString().Contains("代码"))
                                        {
                                            excel.Cells[ROWS, i] = "'" + Convert.ToString(dsv.Rows[ROWS - 2].Cells[COLUMNS].Value);
                                        }
                                        else
                                        {
                                            // Convert.ToString turns a null cell value into an
                                            // empty string, so empty cells do not throw here.
                                            excel.Cells[ROWS, i] = Convert.ToString(dsv.Rows[ROWS - 2].Cells[COLUMNS].Value);
                                        }
                                        i += 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;

            sheet.Name = SheetName;//改变其名称

            sheet.SaveAs(ExcelFilePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            if (IsOpen == true)
            {
                excel.Visible = true;
            }
            else
            {
                excel.Quit();
            }
        }
        /// <param name="ExcelFilePath">文件保存路径</param>
        /// <param name="SheetName">保存工作名称</param>
        /// <param name="IsOpen">是否打开文件</param>
        /// <param name="ExcelFileTitle">Excel文件标题集集合</param>
        /// <param name="dt"> Excel文件数据集</param>
        public void WriteExcelNormal(string ExcelFilePath, string SheetName, bool IsOpen, string[] ExcelFileTitle, DataTable dt)
        {
            Excel.ApplicationClass excel = new Excel.ApplicationClass();

            excel.Application.Workbooks.Add(true);

            for (int Title = 1; Title <= ExcelFileTitle.Length; Title++)
            {
                excel.Cells[1, Title] = ExcelFileTitle[Title - 1];
            }
            if (dt.Rows.Count > 0)
            {
                for (int ROWS = 2; ROWS <= dt.Rows.Count + 1; ROWS++)
                {
                    for (int COLUMNS = 1; COLUMNS <= dt.Columns.Count; COLUMNS++)
                    {
                        excel.Cells[ROWS, COLUMNS] = dt.Rows[ROWS - 2][COLUMNS - 1];
                    }
                }
            }
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;

            sheet.Name = SheetName;//改变其名称

            sheet.SaveAs(ExcelFilePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            if (IsOpen == true)
            {
                excel.Visible = true;
            }
            else
            {
                excel.Quit();
            }
        }        
    }
}
