/*
 * A tool strip that, with ClickThrough on, lets the click that activates its window also act on
 * the strip.
 */
using System;

using System.Windows.Forms;

namespace ToolStripExtensions
{
    public class ToolStripEx : ToolStrip
    {
        private bool _clickThrough = false;

        public bool ClickThrough
        {
            get { return _clickThrough; }
            set { _clickThrough = value; }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (_clickThrough)
            {
                const int WM_MOUSEACTIVATE = 0x0021, MA_ACTIVATE = 1, MA_ACTIVATEANDEAT = 2, MA_NOACTIVATE = 3, MA_NOACTIVATEANDEAT = 4;
                if (m.Msg == WM_MOUSEACTIVATE)
                {
                    // After the base answer, activate-and-eat (2) becomes plain activate (1), so
                    // the window activates and keeps the click.
                    if ((int)m.Result == MA_ACTIVATEANDEAT)
                    {
                        m.Result = (IntPtr)MA_ACTIVATE;
                    }
                }
            }
        }
    }
}
