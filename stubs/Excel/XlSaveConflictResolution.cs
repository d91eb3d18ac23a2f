// Part of the stand-in for the spreadsheet program's interop: whose changes win when a shared workbook is saved.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveConflictResolution
    {
        xlLocalSessionChanges,
    }
}
