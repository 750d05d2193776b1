// Stand-in for Microsoft.Office.Interop.Excel (no Excel here): an application with workbooks of
// one sheet each; the sheet keeps its cells, and SaveAs writes them, one line per row and the
// cells tab-separated, to the path given, so an export can be read back.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass
    {
        public Workbooks Workbooks = new Workbooks();
        public bool Visible;

        public ApplicationClass Application
        {
            get { return this; }
        }

        public object ActiveSheet
        {
            get { return Workbooks.Count == 0 ? null : Workbooks[Workbooks.Count - 1].ActiveSheet; }
        }

        public Range Cells
        {
            get { return ((Worksheet)ActiveSheet).Cells; }
        }

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Workbooks : List<Workbook>
    {
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook();
            base.Add(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        public Worksheet ActiveSheet = new Worksheet { Name = "Sheet1" };
    }

    public class Worksheet
    {
        public string Name;
        public Range Cells = new Range();

        /// <summary>
        /// SaveAs ignores every argument but Filename and writes the cells as tab-separated text
        /// lines, unlike Excel, which saves in the FileFormat given.
        /// </summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            int rows = Cells.Values.Keys.Select(k => k.Key).DefaultIfEmpty(0).Max();
            int columns = Cells.Values.Keys.Select(k => k.Value).DefaultIfEmpty(0).Max();
            List<string> lines = new List<string>();
            for (int r = 1; r <= rows; r++)
            {
                lines.Add(string.Join("\t", Enumerable.Range(1, columns).Select(c => System.Convert.ToString(Cells[r, c]))));
            }
            File.WriteAllLines(Filename, lines);
        }
    }

    public class Range
    {
        public Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();

        /// <summary>
        /// Cells[row, column] gets and sets the stored value itself here, whereas in Excel it gives
        /// a Range.
        /// </summary>
        public object this[int row, int column]
        {
            get
            {
                object value;
                return Values.TryGetValue(new KeyValuePair<int, int>(row, column), out value) ? value : null;
            }
            set { Values[new KeyValuePair<int, int>(row, column)] = value; }
        }
    }
}
