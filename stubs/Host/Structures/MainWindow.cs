// Part of the stand-in for the CAD host's API: the host's main window, a plain owner window.
using System;
using System.Windows.Forms;

namespace Tekla.Structures
{
    public class MainWindow : IWin32Window, IMainWindow
    {
        private Form window;

        /// <summary>
        /// The handle of a plain hidden window made on first use: Windows Forms under Mono needs a
        /// real window behind an owner (Form.Show(owner) and MessageBox.Show(owner, ..) fail on a zero handle).
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (window == null) window = new Form { ShowInTaskbar = false, Text = "Host" };
                return window.Handle;
            }
        }

        /// <summary>Brings the host window to the front: there is none, so nothing happens.</summary>
        public void Activate()
        {
        }
    }
}
