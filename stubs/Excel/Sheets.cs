// Part of the stand-in for the spreadsheet program's interop: the sheets of a workbook.
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count
        {
            get { return workbook.Book.Worksheets.Count; }
        }

        /// <summary>A sheet by its number (from 1) or its name; an unknown one throws as the program's does.</summary>
        public object this[object Index]
        {
            get
            {
                var sheet = Index is string
                    ? workbook.Book.Worksheets.FirstOrDefault(s => s.Name == (string)Index)
                    : workbook.Book.Worksheets.FirstOrDefault(s => s.Position == System.Convert.ToInt32(Index));
                if (sheet == null) throw new COMException("Invalid index.");
                return new Worksheet(sheet);
            }
        }
    }
}
