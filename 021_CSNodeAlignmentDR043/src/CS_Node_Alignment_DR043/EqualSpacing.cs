/*
 * Shows a small borderless dialog at the mouse cursor where the user types one spacing length.
 * Before showing it, the caller sets AlignmentService and the alignment direction. On load the box
 * is filled with the default offset for that direction, in imperial or metric form as the text
 * module specifies. Keystrokes are filtered, leaving the box reformats the text, and OK or Enter
 * parses it into spacings. After the form closes, the caller reads GetCancel and GetSpacings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog.UIControls;
using System.Globalization;


namespace CS_Node_Alignment_DR043
{
    public class EqualSpacing : Form
    {
        public EqualSpacing()
        {
            InitializeComponent();
            cancelled = false;
        }

        /// <summary>
        /// Holds the result the caller reads through GetSpacings; OK overwrites it only when
        /// parsing succeeds.
        /// </summary>
        private double spacings;
        private string errorMessage;
        /// <summary>
        /// Set only by the Cancel button or Escape, which reaches it through CancelButton, or by
        /// SetCancel; closing through OK leaves it false.
        /// </summary>
        private bool cancelled;

        public bool GetCancel()
        {
            return cancelled;
        }

        public void SetCancel(bool Cancel)
        {
            cancelled = Cancel;
        }

        public double GetSpacings()
        {
            return spacings;
        }

        public void SetSpacings(double Spacings)
        {
            spacings = Spacings;
        }

        private TextModule textModule;

        /// <summary>
        /// Must be assigned before the form loads, because the load, leave and OK handlers all read
        /// its unit setting and the load handler reads its localization.
        /// </summary>
        public TextModule AlignmentService
        {
            get { return textModule; }
            set { textModule = value; }
        }

        /// <summary>
        /// Call before showing the form, since GetDefaultSpacing picks the starting value from this
        /// direction.
        /// </summary>
        public void SetAlignment(TextModule.Alignment al)
        {
            alignment = al;
        }
        /// <summary>
        /// Shared working value for imperial parsing and formatting; each handler overwrites it
        /// before use.
        /// </summary>
        Distance distance;
        /// <summary>
        /// A fixed en-US culture makes '.' the decimal separator whatever the system locale is.
        /// </summary>
        System.Globalization.CultureInfo culture =
        new System.Globalization.CultureInfo("en-US");
        TextModule.Alignment alignment;
        /// <summary>
        /// Horizontal uses Program.OffsetX, Vertical uses Program.OffsetY, and any other direction
        /// gives 0.
        /// </summary>
        private double GetDefaultSpacing()
        {
            double spacing, none = 0;
            switch (alignment)
            {
                case TextModule.Alignment.Horizontal:
                    spacing = Program.OffsetX;
                    break;
                case TextModule.Alignment.Vertical:
                    spacing = Program.OffsetY;
                    break;
                default:
                    spacing = none;
                    break;
            }
            return spacing;
        }

        /// <summary>
        /// Enter submits through OnOkClick. Otherwise only digits typed without Shift, the decimal
        /// point, minus, quote, slash and divide keys, Delete, Backspace, the arrow, Home and End
        /// keys, and Ctrl+Z/X/C/V reach the box; every other key press is suppressed.
        /// </summary>
        private void OnLengthKeyDown(object sender, KeyEventArgs e)
        {
            bool reject = true;
            if (e.KeyCode == Keys.Return)
            {
                OnOkClick(sender, e);
                return;
            }
            if ((((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
              (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) ||
              e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod) &&
              e.Modifiers != Keys.Shift) ||
              (e.KeyCode == Keys.Z && e.Modifiers == Keys.Control) ||
              (e.KeyCode == Keys.X && e.Modifiers == Keys.Control) ||
              (e.KeyCode == Keys.C && e.Modifiers == Keys.Control) ||
              (e.KeyCode == Keys.V && e.Modifiers == Keys.Control) ||
              (e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back) ||
              (e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Right) ||
              (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Left) ||
              (e.KeyCode == Keys.Home) || (e.KeyCode == Keys.End) ||
              (e.KeyCode == Keys.Subtract) || (e.KeyCode == Keys.OemMinus) ||
              (e.KeyCode == Keys.OemQuotes) ||
              (e.KeyCode == Keys.OemQuestion) ||
              (e.KeyCode == Keys.Divide))
            {
                reject = false;
            }
            if (reject)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// On success the form closes with spacings set and cancelled still false; on a parse
        /// failure it stays open with the text selected for retyping.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            try
            {
                if (textModule.UseUSImperialUnitsInInput)
                {
                    distance = Distance.Parse(lengthBox.Text);
                    spacings = distance.Millimeters;
                }
                else
                {
                    // This parse uses en-US, as OnLengthLeave does, so both read the same text
                    // the same way.
                    spacings = double.Parse(lengthBox.Text, culture);
                }
                Close();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                lengthBox.SelectAll();
                lengthBox.Focus();
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            cancelled = true;
            Close();
        }

        /// <summary>
        /// Normalizes the text when focus leaves the box. Metric input is rounded to a whole
        /// number, so "12.6" becomes "13", and imperial input is printed again by Distance. Empty
        /// or unparsable text is replaced by 0, which in imperial mode is then formatted through
        /// Distance as well.
        /// </summary>
        private void OnLengthLeave(object sender, EventArgs e)
        {
            double value = 0;
            bool reset = false;
            lengthBox.Text = lengthBox.Text.Trim();
            if (lengthBox.Text.Length > 0)
            {
                try
                {
                    if (textModule.UseUSImperialUnitsInInput)
                    {
                        distance = Distance.Parse(lengthBox.Text);
                        lengthBox.Text = distance.ToString();
                    }
                    else
                    {
                        value = Convert.ToDouble(lengthBox.Text, culture);
                        lengthBox.Text = value.ToString("f0");
                    }
                }
                catch
                {
                    lengthBox.Text = 0.ToString("f0");
                    reset = true;
                }
            }
            else
            {
                lengthBox.Text = 0.ToString("f0");
                reset = true;
            }
            if (reset)
            {
                if (textModule.UseUSImperialUnitsInInput)
                {
                    distance = Distance.Parse(lengthBox.Text);
                    lengthBox.Text = distance.ToString();
                }
            }
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // The form opens with its top-left corner at the mouse cursor.
            Point position = Control.MousePosition;
            this.Location = position;
            Activate();
            double defaultSpacing = GetDefaultSpacing();
            if (textModule.UseUSImperialUnitsInInput)
            {
                // The default spacing is taken as millimetres, and Distance converts it to the
                // imperial text shown.
                distance.Millimeters = defaultSpacing;
                lengthBox.Text = distance.ToString(culture);
            }
            else
            {
                lengthBox.Text = defaultSpacing.ToString("f0");
            }
            Localize();
        }

        /// <summary>
        /// Replaces the title and button captions with localized text only when a localization
        /// object exists; otherwise the designer captions remain.
        /// </summary>
        private void Localize()
        {
            if (textModule.TSLocalization != null)
            {
                this.Text = textModule.TSLocalization.GetText("#17091");
                okButton.Text = textModule.TSLocalization.GetText("#1023");
                cancelButton.Text = textModule.TSLocalization.GetText("#1024");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private TextBox lengthBox;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            lengthBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            lengthBox.Location = new Point(12, 12);
            lengthBox.MaxLength = 20;
            lengthBox.Name = "Length";
            lengthBox.Size = new Size(104, 20);
            lengthBox.TabIndex = 0;
            lengthBox.KeyDown += new KeyEventHandler(OnLengthKeyDown);
            lengthBox.Leave += new EventHandler(OnLengthLeave);
            okButton.Location = new Point(12, 49);
            okButton.Name = "ok";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.TabStop = false;
            okButton.Text = "&OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OnOkClick);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(93, 49);
            cancelButton.Name = "cancel";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.TabStop = false;
            cancelButton.Text = "&Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(OnCancelClick);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            CancelButton = cancelButton;
            ClientSize = new Size(128, 44);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(lengthBox);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Length";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Length";
            Load += new EventHandler(OnFormLoad);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
