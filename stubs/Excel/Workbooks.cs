// Part of the stand-in for the spreadsheet program's interop: the open workbooks.
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        /// <summary>The workbook added or opened last (the one shown in front).</summary>
        internal Workbook Active;

        /// <summary>Reads the workbook file (an xlsx package, whatever its extension); the options are not used.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            using (FileStream stream = File.OpenRead(Filename))
                return Active = new Workbook(new XLWorkbook(stream), Filename);
        }

        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook Add(object Template)
        {
            var book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return Active = new Workbook(book, null);
        }
    }
}
