// Stand-in for Microsoft.Office.Interop.Word (no Office here): keeps the path of each opened or
// added document and whether the application was made visible, so a caller's use can be seen.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public static List<Application> Started = new List<Application>();
        public Documents Documents = new Documents();
        public bool Visible;

        public Application()
        {
            Started.Add(this);
        }
    }

    public class Documents : List<Document>
    {
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document document = new Document { FullName = (string)Template };
            base.Add(document);
            return document;
        }

        /// <summary>
        /// Open ignores every argument but FileName and loads no file, unlike Word, which opens the
        /// document at that path.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Document document = new Document { FullName = (string)FileName };
            base.Add(document);
            return document;
        }
    }

    public class Document
    {
        public string FullName;
        public bool Active;

        public void Activate()
        {
            Active = true;
        }
    }
}
