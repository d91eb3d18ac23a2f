/*
 * Returns the main window of the first running process whose name comes from the string table, as
 * a WinForms owner window so that forms can be parented to it. The process lookup is repeated on
 * every read of Handle, and the handle is zero when no such process is found.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BranoTec
{
    public class TeklaMainWindow : IWin32Window
    {
        private IntPtr mainWindowHandle = IntPtr.Zero;

        public IntPtr Handle
        {
            get
            {
                if (getMainWindow())
                {
                    return this.mainWindowHandle;
                }
                return IntPtr.Zero;
            }
        }

        private bool getMainWindow()
        {
            bool result = false;
            Process[] processesByName = Process.GetProcessesByName(StringTable.aey(44842));
            if (processesByName.Length > 0 && processesByName[0] != null)
            {
                mainWindowHandle = processesByName[0].MainWindowHandle;
                result = true;
            }
            else
            {
                mainWindowHandle = IntPtr.Zero;
            }
            return result;
        }
    }
}
