using Microsoft.Office.Interop.Excel;

namespace BranoTec
{
    public partial class Excel
    {
        /// <summary>
        /// Draws a black line along the top or bottom edge of the cells from <paramref name="from"/>
        /// to <paramref name="to"/> (addresses such as "A7" and "E7").
        /// </summary>
        private void drawBoundaryLines(Stage stage, string from, string to)
        {
            xlWorkSheet.Range[from, to].Borders[stage == Stage.Top ? XlBordersIndex.xlEdgeTop : XlBordersIndex.xlEdgeBottom].Color = System.Drawing.KnownColor.Black;
        }
    }
}
