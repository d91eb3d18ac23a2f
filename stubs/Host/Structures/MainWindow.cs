// Part of the stand-in for the CAD host's API: the host's main window, a plain owner window.
using System;
using System.Windows.Forms;

namespace Tekla.Structures
{
    public class MainWindow : IWin32Window, IMainWindow
    {
        /// <summary>No window of the host stands behind it.</summary>
        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        /// <summary>Brings the host window to the front: there is none, so nothing happens.</summary>
        public void Activate()
        {
        }
    }
}
