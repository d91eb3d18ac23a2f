// Part of the stand-in for the spreadsheet program's interop: how a saved workbook is shared.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange,
    }
}
