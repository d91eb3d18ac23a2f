// Part of the stand-in for the CAD host's API: the OK/Apply/Modify/Get/On-Off/Cancel button bar of
// a dialog. Each button raises its event; the form's handlers do the work.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class OkApplyModifyGetOnOffCancel : UserControl
    {
        public event EventHandler OkClicked;
        public event EventHandler ApplyClicked;
        public event EventHandler ModifyClicked;
        public event EventHandler GetClicked;
        public event EventHandler OnOffClicked;
        public event EventHandler CancelClicked;

        public OkApplyModifyGetOnOffCancel()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            layout.Controls.Add(NewButton("okButton", "OK", () => OkClicked));
            layout.Controls.Add(NewButton("applyButton", "Apply", () => ApplyClicked));
            layout.Controls.Add(NewButton("modifyButton", "Modify", () => ModifyClicked));
            layout.Controls.Add(NewButton("getButton", "Get", () => GetClicked));
            layout.Controls.Add(NewButton("onOffButton", "On/Off", () => OnOffClicked));
            layout.Controls.Add(NewButton("cancelButton", "Cancel", () => CancelClicked));
            Controls.Add(layout);
            Height = 34;
            MinimumSize = new Size(0, 34);
        }

        private Button NewButton(string name, string text, Func<EventHandler> handler)
        {
            var button = new Button { Name = name, Text = text, Width = 64 };
            button.Click += (sender, e) => handler()?.Invoke(this, e);
            return button;
        }
    }
}
