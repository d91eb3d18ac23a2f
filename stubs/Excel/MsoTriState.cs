// Part of the stand-in for the spreadsheet program's interop: the office library's three-state flag.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
    }
}
