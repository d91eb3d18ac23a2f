// Part of the stand-in for the spreadsheet-XML writer library: the borders of a style.
using System.Collections.Generic;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class WorksheetStyleBorderCollection
    {
        internal readonly List<KeyValuePair<StylePosition, int>> Items = new List<KeyValuePair<StylePosition, int>>();
        internal readonly List<LineStyleOption> Lines = new List<LineStyleOption>();

        public void Add(StylePosition position, LineStyleOption lineStyle, int weight)
        {
            Items.Add(new KeyValuePair<StylePosition, int>(position, weight));
            Lines.Add(lineStyle);
        }
    }
}
