// Part of the stand-in for the spreadsheet program's interop: the worksheet as the front sheet is
// reached (Worksheet implements it); the save options may be left out.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        Range Cells { get; }

        Range Range { get; }

        Range UsedRange { get; }

        Range Columns { get; }

        void SaveAs(string Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
            object CreateBackup = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null);
    }
}
