// Stand-in for the Excel type library's interop (namespace Excel) that Print's DataDispose.DataExport
// drives: the same plain application as the Microsoft.Office.Interop.Excel stand-in (workbooks whose
// sheet keeps its cells), and each one started is kept in Started so an export can be read back.
using System.Collections.Generic;

namespace Excel
{
    public class Application : Microsoft.Office.Interop.Excel.ApplicationClass
    {
        public static List<Application> Started = new List<Application>();

        public Application()
        {
            Started.Add(this);
        }
    }

    public class ApplicationClass : Application
    {
    }
}
