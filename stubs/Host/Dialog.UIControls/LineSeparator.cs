// Part of the stand-in for the CAD host's API: a dialog's separator line (a plain etched line control).
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class LineSeparator : Label
    {
        public LineSeparator()
        {
            AutoSize = false;
            Height = 2;
            BorderStyle = BorderStyle.Fixed3D;
        }
    }
}
