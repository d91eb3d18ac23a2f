// Part of the stand-in for the spreadsheet program's interop: one edge of a block of cells; giving it
// a colour draws it as a thin line.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Border
    {
        private readonly IXLRange range;
        private readonly XlBordersIndex edge;

        internal Border(IXLRange range, XlBordersIndex edge)
        {
            this.range = range;
            this.edge = edge;
        }

        /// <summary>A known colour, a drawing colour or an RGB number (red in the low byte).</summary>
        public object Color
        {
            set
            {
                XLColor color;
                if (value is System.Drawing.KnownColor) color = XLColor.FromColor(System.Drawing.Color.FromKnownColor((System.Drawing.KnownColor)value));
                else if (value is System.Drawing.Color) color = XLColor.FromColor((System.Drawing.Color)value);
                else
                {
                    int rgb = Convert.ToInt32(value);
                    color = XLColor.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
                }
                IXLBorder border = range.Style.Border;
                switch (edge)
                {
                    case XlBordersIndex.xlEdgeLeft:
                        border.LeftBorder = XLBorderStyleValues.Thin;
                        border.LeftBorderColor = color;
                        break;
                    case XlBordersIndex.xlEdgeTop:
                        border.TopBorder = XLBorderStyleValues.Thin;
                        border.TopBorderColor = color;
                        break;
                    case XlBordersIndex.xlEdgeBottom:
                        border.BottomBorder = XLBorderStyleValues.Thin;
                        border.BottomBorderColor = color;
                        break;
                    default:
                        border.RightBorder = XLBorderStyleValues.Thin;
                        border.RightBorderColor = color;
                        break;
                }
            }
        }
    }
}
