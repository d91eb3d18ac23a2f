// Part of the stand-in for the spreadsheet program's interop: a workbook's built-in document properties.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class DocumentProperties
    {
        private readonly XLWorkbook book;
        private readonly Dictionary<string, object> others = new Dictionary<string, object>();

        internal DocumentProperties(XLWorkbook book)
        {
            this.book = book;
        }

        /// <summary>Title, Author and Creation Date are the workbook's own; other names are kept with it.</summary>
        public object this[object Index]
        {
            get
            {
                switch (Convert.ToString(Index))
                {
                    case "Title": return book.Properties.Title;
                    case "Author": return book.Properties.Author;
                    case "Creation Date": return book.Properties.Created;
                }
                object value;
                return others.TryGetValue(Convert.ToString(Index), out value) ? value : null;
            }
            set
            {
                switch (Convert.ToString(Index))
                {
                    case "Title": book.Properties.Title = Convert.ToString(value); break;
                    case "Author": book.Properties.Author = Convert.ToString(value); break;
                    case "Creation Date": book.Properties.Created = Convert.ToDateTime(value); break;
                    default: others[Convert.ToString(Index)] = value; break;
                }
            }
        }
    }
}
