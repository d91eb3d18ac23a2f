// Part of the stand-in for the spreadsheet program's interop: one workbook, kept in a ClosedXML workbook.
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal readonly XLWorkbook Book;
        private string path;

        internal Workbook(XLWorkbook book, string path)
        {
            Book = book;
            this.path = path;
            Sheets = new Sheets(this);
            BuiltinDocumentProperties = new DocumentProperties(book);
        }

        public Sheets Sheets { get; private set; }

        public Sheets Worksheets
        {
            get { return Sheets; }
        }

        /// <summary>The sheet shown first (the first sheet: the stand-in shows none).</summary>
        public object ActiveSheet
        {
            get { return Sheets[1]; }
        }

        /// <summary>The document properties by name ("Title", "Author", "Creation Date", ...).</summary>
        public DocumentProperties BuiltinDocumentProperties { get; private set; }

        /// <summary>Writes the workbook as an xlsx package to the file, whatever its extension; the other options are not used.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            path = (string)Filename;
            using (var stream = new MemoryStream())
            {
                Book.SaveAs(stream);
                File.WriteAllBytes(path, stream.ToArray());
            }
        }

        /// <summary>Closes the workbook; with SaveChanges true it is written back to its file first.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges && path != null)
                SaveAs(Filename is string ? Filename : path, null, null, null, null, null, XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
            Book.Dispose();
        }
    }
}
