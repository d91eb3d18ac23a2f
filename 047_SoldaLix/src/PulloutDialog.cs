/*
 * Provides a fixed-size modal dialog that edits a set of mark-placement settings and converts them
 * to and from one semicolon-separated string. The constructor localizes the visible texts and then
 * applies defaults through LoadAttributes. A caller can then push a stored string in with SetText
 * and read the edited state back with GetText, which writes fields in the same order SetText reads
 * them. Radio-button change handlers keep each coordinate text box enabled only while the mode
 * that uses it is selected.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace SoldaLix
{
    public class PulloutDialog : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Each control's current designer text is passed to the localizer as the lookup key, so
        /// InitializeComponent must run before these lines.
        /// </summary>
        public PulloutDialog(SoldaLixForm parent)
        {
            InitializeComponent();

            //Sets the correct localized text to the form title, each of the labels and other controls
            //The LocalizeForm class is like the .Net Framework Localization, but adapted to the Plugin approach.
            Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(Text);
            okButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(okButton.Text);
            cancelButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(cancelButton.Text);
            pulloutText.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(pulloutText.Text);
            stlabel.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(stlabel.Text);

            //Set the default values
            LoadAttributes();
        }

        //Event handler for clicking the Ok button
        void okButton_Click(object sender, EventArgs e)
        {
            //Specifies that the user has pressed Ok and the dialog is closing
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Serializes the dialog into a leading separator followed by nine fields: mode (0 upper, 1
        /// y-axis, 2 x-axis), y value, x value, pullout index, position index, then four 0/1 flags.
        /// Dots become commas before validation, and a value that does not parse under the current
        /// culture is written as "0.0". Example: the defaults give ";0;0,0;0,0;1;0;1;1;0;0" when
        /// "0,0" parses.
        /// </summary>
        public string GetText()
        {
            int markxy;
            string markx, multxt, multxt2;
            markx = markPositionxValue.Text.Replace('.', ',');
            if (markPositionUpper.Checked)
            {
                markxy = 0;
                multxt2 = markPositionyValue.Text.Replace('.', ',');
            }
            else if (markPositionyLower.Checked)
            {
                markxy = 1;
                multxt2 = markPositionyValue.Text.Replace('.', ',');
            }
            else
            {
                // In x-axis mode the y value is read from the second y box, not the first.
                markxy = 2;
                multxt2 = markPositionyValue2.Text.Replace('.', ',');
            }
            // The parsed number is discarded; TryParse only decides whether the text is kept.
            double dbl_number = 0;
            if (!double.TryParse(multxt2, out dbl_number))
            {
                multxt2 = "0.0";
            }
            if (!double.TryParse(markx, out dbl_number))
            {
                markx = "0.0";
            }
            multxt = "";
            multxt = multxt + ";" + markxy + ";" + multxt2 + ";" + markx;
            multxt = multxt + ";" + pulloutMarkPosition.SelectedIndex;
            multxt = multxt + ";" + markPosition.SelectedIndex;
            if (markConnectionLeaderLine.Checked)
                multxt = multxt + ";" + "1";
            else
                multxt = multxt + ";" + "0";
            if (markLeaderLine.Checked)
                multxt = multxt + ";" + "1";
            else
                multxt = multxt + ";" + "0";
            if (markAlignDistance.Checked)
            {
                multxt = multxt + ";" + "1";
            }
            else
            {
                multxt = multxt + ";" + "0";
            }
            if (markAlignDistance2.Checked)
            {
                multxt = multxt + ";" + "1";
            }
            else
            {
                multxt = multxt + ";" + "0";
            }
            return multxt;
        }

        /// <summary>
        /// Reads the format GetText writes: the first character is dropped, then fields 0 to 8 are
        /// taken by position. An empty string or fewer than nine fields throws. Field 1 fills both
        /// y boxes, and commas are turned back into dots for display.
        /// </summary>
        public void SetText(string text)
        {
            string edatas = text.Substring(1);
            string alltext = edatas;
            string[] alltextsplit = alltext.Split(';');
            string multxt;
            int multxti;
            bool multxtboolean = true;
            int ix;
            // Upper is the fallback mode. Checking it unchecks the other radio buttons, so their
            // handlers disable the value boxes before field 0 may select and re-enable another
            // mode.
            markPositionUpper.Checked = true;
            for (ix = 0; ix < 9; ix++)
            {
                if ((ix == 1) || (ix == 2))
                {
                    multxt = alltextsplit[ix].Replace(',', '.');
                    if (ix == 1)
                    {
                        markPositionyValue.Text = multxt;
                        markPositionyValue2.Text = multxt;
                    }
                    else
                        markPositionxValue.Text = multxt;
                }
                else if (int.TryParse(alltextsplit[ix], out multxti))
                {

                    // Flag fields 5 to 8 count as true for any integer other than zero, so "2"
                    // also checks the box.
                    if (ix > 4)
                    {
                        multxtboolean = true;
                        if (multxti == 0)
                            multxtboolean = false;
                    }
                    switch (ix)
                    {
                        case 0:
                            if (multxti == 1)
                                markPositionyLower.Checked = true;
                            else if (multxti == 2)
                                markPositionxLower.Checked = true;
                            break;
                        case 3:
                            // Indexes outside 0 to 2 are ignored, matching the three entries each
                            // combo box holds.
                            if ((multxti < 3) && (multxti > -1))
                                pulloutMarkPosition.SelectedIndex = multxti;
                            break;
                        case 4:
                            if (multxti < 3)
                                if (multxti > -1)
                                    markPosition.SelectedIndex = multxti;
                            break;
                        case 5:
                            markConnectionLeaderLine.Checked = multxtboolean;
                            break;
                        case 6:
                            markLeaderLine.Checked = multxtboolean;
                            break;
                        case 7:
                            markAlignDistance.Checked = multxtboolean;
                            break;
                        case 8:
                            markAlignDistance2.Checked = multxtboolean;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the defaults: upper mode with every value box disabled, pullout index 1,
        /// position index 0, both leader-line flags on and both align flags off.
        /// </summary>
        public void LoadAttributes()
        {
            markPositionUpper.Checked = true;
            markPositionyValue.Text = "0.0";
            markPositionyValue.Enabled = false;
            markPositionyValue2.Text = "0.0";
            markPositionyValue2.Enabled = false;
            markPositionxValue.Text = "0.0";
            markPositionxValue.Enabled = false;
            pulloutMarkPosition.SelectedIndex = 1;
            markPosition.SelectedIndex = 0;
            markConnectionLeaderLine.Checked = true;
            markLeaderLine.Checked = true;
            markAlignDistance.Checked = false;
            markAlignDistance2.Checked = false;

        }

        /// <summary>
        /// CheckedChanged fires on the radio button being cleared as well as the one being checked,
        /// so the box is disabled again when another mode is chosen.
        /// </summary>
        void markPositionyLower_CheckedChanged(object sender, EventArgs e)
        {
            markPositionyValue.Enabled = markPositionyLower.Checked;
        }

        /// <summary>
        /// x-axis mode uses two boxes, the second y value and the x value, and both follow this
        /// button.
        /// </summary>
        void markPositionxLower_CheckedChanged(object sender, EventArgs e)
        {
            markPositionyValue2.Enabled = markPositionxLower.Checked;
            markPositionxValue.Enabled = markPositionxLower.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. okButton is given DialogResult.Cancel here, and okButton_Click sets
        /// the form's DialogResult to OK when it is clicked. The three imageList keys give
        /// markPosition its three choices.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( PulloutDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.pulloutText = new System.Windows.Forms.Label();
            this.stlabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.markPositionxValue = new System.Windows.Forms.TextBox();
            this.markPositionyValue2 = new System.Windows.Forms.TextBox();
            this.markPositionyValue = new System.Windows.Forms.TextBox();
            this.markPositionxLower = new System.Windows.Forms.RadioButton();
            this.markPositionyLower = new System.Windows.Forms.RadioButton();
            this.markPositionUpper = new System.Windows.Forms.RadioButton();
            this.markAlignDistance2 = new System.Windows.Forms.CheckBox();
            this.markAlignDistance = new System.Windows.Forms.CheckBox();
            this.markLeaderLine = new System.Windows.Forms.CheckBox();
            this.markConnectionLeaderLine = new System.Windows.Forms.CheckBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.markPosition = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.pulloutMarkPosition = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.structuresExtender.SetAttributeName(this.okButton, null);
            this.structuresExtender.SetAttributeTypeName(this.okButton, null);
            this.structuresExtender.SetBindPropertyName(this.okButton, null);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(3, 110);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(92, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Kolme&koon";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.structuresExtender.SetAttributeName(this.cancelButton, null);
            this.structuresExtender.SetAttributeTypeName(this.cancelButton, null);
            this.structuresExtender.SetBindPropertyName(this.cancelButton, null);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(127, 110);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(92, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "&Peruuta";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // pulloutText
            // 
            this.structuresExtender.SetAttributeName(this.pulloutText, null);
            this.structuresExtender.SetAttributeTypeName(this.pulloutText, null);
            this.pulloutText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.pulloutText, null);
            this.pulloutText.Location = new System.Drawing.Point(3, 140);
            this.pulloutText.Name = "pulloutText";
            this.pulloutText.Size = new System.Drawing.Size(69, 13);
            this.pulloutText.TabIndex = 62;
            this.pulloutText.Text = "Irrotusmerkit";
            // 
            // stlabel
            // 
            this.structuresExtender.SetAttributeName(this.stlabel, null);
            this.structuresExtender.SetAttributeTypeName(this.stlabel, null);
            this.stlabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.stlabel, null);
            this.stlabel.Location = new System.Drawing.Point(3, 164);
            this.stlabel.Name = "stlabel";
            this.stlabel.Size = new System.Drawing.Size(83, 13);
            this.stlabel.TabIndex = 76;
            this.stlabel.Text = "Paalunhakutieto:";
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.markPositionxValue);
            this.groupBox1.Controls.Add(this.markPositionyValue2);
            this.groupBox1.Controls.Add(this.markPositionyValue);
            this.groupBox1.Controls.Add(this.markPositionxLower);
            this.groupBox1.Controls.Add(this.markPositionyLower);
            this.groupBox1.Controls.Add(this.markPositionUpper);
            this.groupBox1.Location = new System.Drawing.Point(1, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(237, 120);
            this.groupBox1.TabIndex = 77;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Merkin sijainti";
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(110, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "y:";
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(110, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "x:";
            // 
            // markPositionxValue
            // 
            this.structuresExtender.SetAttributeName(this.markPositionxValue, null);
            this.structuresExtender.SetAttributeTypeName(this.markPositionxValue, null);
            this.structuresExtender.SetBindPropertyName(this.markPositionxValue, null);
            this.markPositionxValue.Location = new System.Drawing.Point(130, 89);
            this.markPositionxValue.Name = "markPositionxValue";
            this.markPositionxValue.Size = new System.Drawing.Size(100, 20);
            this.markPositionxValue.TabIndex = 5;
            // 
            // markPositionyValue2
            // 
            this.structuresExtender.SetAttributeName(this.markPositionyValue2, null);
            this.structuresExtender.SetAttributeTypeName(this.markPositionyValue2, null);
            this.structuresExtender.SetBindPropertyName(this.markPositionyValue2, null);
            this.markPositionyValue2.Location = new System.Drawing.Point(130, 64);
            this.markPositionyValue2.Name = "markPositionyValue2";
            this.markPositionyValue2.Size = new System.Drawing.Size(100, 20);
            this.markPositionyValue2.TabIndex = 4;
            // 
            // markPositionyValue
            // 
            this.structuresExtender.SetAttributeName(this.markPositionyValue, null);
            this.structuresExtender.SetAttributeTypeName(this.markPositionyValue, "String");
            this.structuresExtender.SetBindPropertyName(this.markPositionyValue, null);
            this.markPositionyValue.Location = new System.Drawing.Point(130, 39);
            this.markPositionyValue.Name = "markPositionyValue";
            this.markPositionyValue.Size = new System.Drawing.Size(100, 20);
            this.markPositionyValue.TabIndex = 3;
            // 
            // markPositionxLower
            // 
            this.structuresExtender.SetAttributeName(this.markPositionxLower, null);
            this.structuresExtender.SetAttributeTypeName(this.markPositionxLower, null);
            this.markPositionxLower.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markPositionxLower, null);
            this.markPositionxLower.Location = new System.Drawing.Point(3, 67);
            this.markPositionxLower.Name = "markPositionxLower";
            this.markPositionxLower.Size = new System.Drawing.Size(106, 17);
            this.markPositionxLower.TabIndex = 2;
            this.markPositionxLower.TabStop = true;
            this.markPositionxLower.Text = "Arvo x-akselilla";
            this.markPositionxLower.UseVisualStyleBackColor = true;
            this.markPositionxLower.CheckedChanged += new System.EventHandler(this.markPositionxLower_CheckedChanged);
            // 
            // markPositionyLower
            // 
            this.structuresExtender.SetAttributeName(this.markPositionyLower, null);
            this.structuresExtender.SetAttributeTypeName(this.markPositionyLower, null);
            this.markPositionyLower.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markPositionyLower, null);
            this.markPositionyLower.Location = new System.Drawing.Point(3, 43);
            this.markPositionyLower.Name = "markPositionyLower";
            this.markPositionyLower.Size = new System.Drawing.Size(100, 17);
            this.markPositionyLower.TabIndex = 1;
            this.markPositionyLower.TabStop = true;
            this.markPositionyLower.Text = "Arvo y-akselilla";
            this.markPositionyLower.UseVisualStyleBackColor = true;
            this.markPositionyLower.CheckedChanged += new System.EventHandler(this.markPositionyLower_CheckedChanged);
            // 
            // markPositionUpper
            // 
            this.structuresExtender.SetAttributeName(this.markPositionUpper, null);
            this.structuresExtender.SetAttributeTypeName(this.markPositionUpper, null);
            this.markPositionUpper.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markPositionUpper, null);
            this.markPositionUpper.Checked = true;
            this.markPositionUpper.Location = new System.Drawing.Point(3, 19);
            this.markPositionUpper.Name = "markPositionUpper";
            this.markPositionUpper.Size = new System.Drawing.Size(69, 17);
            this.markPositionUpper.TabIndex = 0;
            this.markPositionUpper.TabStop = true;
            this.markPositionUpper.Text = "Yliviivalla";
            this.markPositionUpper.UseVisualStyleBackColor = true;
            // 
            // markAlignDistance2
            // 
            this.structuresExtender.SetAttributeName(this.markAlignDistance2, null);
            this.structuresExtender.SetAttributeTypeName(this.markAlignDistance2, null);
            this.markAlignDistance2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markAlignDistance2, null);
            this.markAlignDistance2.Location = new System.Drawing.Point(3, 86);
            this.markAlignDistance2.Name = "markAlignDistance2";
            this.markAlignDistance2.Size = new System.Drawing.Size(119, 17);
            this.markAlignDistance2.TabIndex = 6;
            this.markAlignDistance2.Text = "Tasaa etäisyydet x";
            this.markAlignDistance2.UseVisualStyleBackColor = true;
            // 
            // markAlignDistance
            // 
            this.structuresExtender.SetAttributeName(this.markAlignDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.markAlignDistance, null);
            this.markAlignDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markAlignDistance, null);
            this.markAlignDistance.Location = new System.Drawing.Point(3, 63);
            this.markAlignDistance.Name = "markAlignDistance";
            this.markAlignDistance.Size = new System.Drawing.Size(121, 17);
            this.markAlignDistance.TabIndex = 5;
            this.markAlignDistance.Text = "Tasaa etäisyydet y";
            this.markAlignDistance.UseVisualStyleBackColor = true;
            // 
            // markLeaderLine
            // 
            this.structuresExtender.SetAttributeName(this.markLeaderLine, null);
            this.structuresExtender.SetAttributeTypeName(this.markLeaderLine, null);
            this.markLeaderLine.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markLeaderLine, null);
            this.markLeaderLine.Checked = true;
            this.markLeaderLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.markLeaderLine.Location = new System.Drawing.Point(3, 40);
            this.markLeaderLine.Name = "markLeaderLine";
            this.markLeaderLine.Size = new System.Drawing.Size(110, 17);
            this.markLeaderLine.TabIndex = 4;
            this.markLeaderLine.Text = "Ruodonkeskilinja";
            this.markLeaderLine.UseVisualStyleBackColor = true;
            // 
            // markConnectionLeaderLine
            // 
            this.structuresExtender.SetAttributeName(this.markConnectionLeaderLine, null);
            this.structuresExtender.SetAttributeTypeName(this.markConnectionLeaderLine, null);
            this.markConnectionLeaderLine.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markConnectionLeaderLine, null);
            this.markConnectionLeaderLine.Checked = true;
            this.markConnectionLeaderLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.markConnectionLeaderLine.Location = new System.Drawing.Point(3, 17);
            this.markConnectionLeaderLine.Name = "markConnectionLeaderLine";
            this.markConnectionLeaderLine.Size = new System.Drawing.Size(102, 17);
            this.markConnectionLeaderLine.TabIndex = 3;
            this.markConnectionLeaderLine.Text = "Tukimerkintä";
            this.markConnectionLeaderLine.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Left");
            this.imageList.Images.SetKeyName(1, "Center");
            this.imageList.Images.SetKeyName(2, "Right");
            // 
            // markPosition
            // 
            this.structuresExtender.SetAttributeName(this.markPosition, null);
            this.structuresExtender.SetAttributeTypeName(this.markPosition, null);
            this.markPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.markPosition.BackColor = System.Drawing.Color.Transparent;
            this.markPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.markPosition, null);
            this.markPosition.DefaultValue = "";
            this.markPosition.HoverColor = System.Drawing.Color.DodgerBlue;
            this.markPosition.ImageList = this.imageList;
            this.markPosition.Location = new System.Drawing.Point(130, 158);
            this.markPosition.MaximumSize = new System.Drawing.Size(100, 21);
            this.markPosition.MinimumSize = new System.Drawing.Size(100, 21);
            this.markPosition.Name = "markPosition";
            this.markPosition.SelectedIndex = 0;
            this.markPosition.SelectedItem = ((object)(resources.GetObject("markPosition.SelectedItem")));
            this.markPosition.Size = new System.Drawing.Size(100, 21);
            this.markPosition.TabIndex = 79;
            this.markPosition.ToolTipText = "";
            // 
            // pulloutMarkPosition
            // 
            this.structuresExtender.SetAttributeName(this.pulloutMarkPosition, null);
            this.structuresExtender.SetAttributeTypeName(this.pulloutMarkPosition, null);
            this.structuresExtender.SetBindPropertyName(this.pulloutMarkPosition, null);
            this.pulloutMarkPosition.FormattingEnabled = true;
            this.pulloutMarkPosition.Items.AddRange(new object[] {
            "Alinleikaus",
            "Päälleleikaus",
            "Tuntemattomat"});
            this.pulloutMarkPosition.Location = new System.Drawing.Point(130, 134);
            this.pulloutMarkPosition.Name = "pulloutMarkPosition";
            this.pulloutMarkPosition.Size = new System.Drawing.Size(102, 21);
            this.pulloutMarkPosition.TabIndex = 80;
            // 
            // groupBox2
            // 
            this.structuresExtender.SetAttributeName(this.groupBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox2, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.markAlignDistance2);
            this.groupBox2.Controls.Add(this.markAlignDistance);
            this.groupBox2.Controls.Add(this.cancelButton);
            this.groupBox2.Controls.Add(this.markLeaderLine);
            this.groupBox2.Controls.Add(this.okButton);
            this.groupBox2.Controls.Add(this.markConnectionLeaderLine);
            this.groupBox2.Location = new System.Drawing.Point(1, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 141);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // PulloutDialog
            // 
            this.AcceptButton = this.okButton;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(235, 322);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pulloutMarkPosition);
            this.Controls.Add(this.markPosition);
            this.Controls.Add(this.pulloutText);
            this.Controls.Add(this.stlabel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PulloutDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Irrotusmerkit";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Holds non-control components such as imageList, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label pulloutText;
        private System.Windows.Forms.Label stlabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox markPositionxValue;
        private System.Windows.Forms.TextBox markPositionyValue2;
        private System.Windows.Forms.TextBox markPositionyValue;
        private System.Windows.Forms.RadioButton markPositionxLower;
        private System.Windows.Forms.RadioButton markPositionyLower;
        private System.Windows.Forms.RadioButton markPositionUpper;
        private System.Windows.Forms.CheckBox markAlignDistance2;
        private System.Windows.Forms.CheckBox markAlignDistance;
        private System.Windows.Forms.CheckBox markLeaderLine;
        private System.Windows.Forms.CheckBox markConnectionLeaderLine;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Image combo whose three entries come from imageList; its selected index is field 4 of
        /// the string.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox markPosition;
        /// <summary>
        /// Three-item combo whose selected index is field 3 of the string.
        /// </summary>
        private System.Windows.Forms.ComboBox pulloutMarkPosition;
        private System.Windows.Forms.GroupBox groupBox2;

    }
}
