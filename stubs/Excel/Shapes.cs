// Part of the stand-in for the spreadsheet program's interop: the pictures placed on a worksheet.
using System.IO;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shapes
    {
        private readonly IXLWorksheet sheet;

        internal Shapes(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public int Count
        {
            get { return sheet.Pictures.Count; }
        }

        /// <summary>Places a copy of the picture file at (Left, Top), sized Width x Height, all in points
        /// (a point is 4/3 of a pixel); the file is read now, so it may be changed or deleted afterwards.</summary>
        public void AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            var stream = new MemoryStream(File.ReadAllBytes(Filename));
            IXLPicture picture = sheet.AddPicture(stream);
            picture.MoveTo((int)(Left * 4 / 3), (int)(Top * 4 / 3));
            picture.WithSize((int)(Width * 4 / 3), (int)(Height * 4 / 3));
        }
    }
}
