// Part of the stand-in for the spreadsheet program's interop: the program itself (no window is shown).
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; } = true;

        public Workbooks Workbooks { get; private set; }

        /// <summary>The front sheet of the workbook added or opened last; null with none.</summary>
        public object ActiveSheet
        {
            get { return Workbooks.Active == null ? null : Workbooks.Active.ActiveSheet; }
        }

        /// <summary>Nothing runs behind the stand-in, so there is nothing to end.</summary>
        public void Quit()
        {
        }
    }
}
