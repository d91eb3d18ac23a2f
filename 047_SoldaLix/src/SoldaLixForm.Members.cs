namespace SoldaLix
{
    using System;
    using System.Globalization;
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog.UIControls;

    /// <summary>
    /// The dialog's half that the other halves rest on: the constructor,
    /// the controls the Designer half creates, the mark item caches and the handlers it wires.
    /// </summary>
    public partial class SoldaLixForm : Tekla.Structures.Dialog.PluginFormBase
    {
        /// <summary>The mark item sequences (mark 1, 2, 3) as last saved, in step with their text boxes.</summary>
        public static string mark1Items;
        public static string mark2Items;
        public static string mark3Items;

        /// <summary>Splits the mark item sequences; the same separator as RGMarking's.</summary>
        private string[] separator = new string[] { DefaultStrings.GetString(14322) };

        /// <summary>True while one of the lists holds the pull-out element (there can be one only).</summary>
        private bool insertPullout;

        /// <summary>The marking settings the line, colour and symbol fields set.</summary>
        private RGMarking marking = new RGMarking();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyButtons;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage secondTab;
        private System.Windows.Forms.ComboBox lineCombo;
        private System.Windows.Forms.CheckBox lineCheckBox;
        private System.Windows.Forms.Label lineLabel;
        private System.Windows.Forms.TextBox spacingBox;
        private System.Windows.Forms.CheckBox spacingCheckBox;
        private System.Windows.Forms.Label spacingLabel;
        private System.Windows.Forms.CheckBox symbolCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox symbolCombo;
        private System.Windows.Forms.ImageList symbolImages;
        private System.Windows.Forms.TextBox mark2TextBox;
        private System.Windows.Forms.TextBox mark3TextBox;
        private System.Windows.Forms.CheckBox mark2CheckBox;
        private System.Windows.Forms.CheckBox mark3CheckBox;
        private System.Windows.Forms.Label mark2Label;
        private System.Windows.Forms.Label mark3Label;
        private System.Windows.Forms.TextBox mark2SuffixBox;
        private System.Windows.Forms.TextBox mark3SuffixBox;
        private System.Windows.Forms.CheckBox mark2OptionCheckBox;
        private System.Windows.Forms.CheckBox mark3OptionCheckBox;
        private System.Windows.Forms.Label mark2OptionLabel;
        private System.Windows.Forms.Label mark3OptionLabel;
        private System.Windows.Forms.TextBox mark2PrefixBox;
        private System.Windows.Forms.TextBox mark3PrefixBox;
        private System.Windows.Forms.CheckBox mark2ValueCheckBox;
        private System.Windows.Forms.CheckBox mark3ValueCheckBox;
        private System.Windows.Forms.Label mark2ValueLabel;
        private System.Windows.Forms.Label mark3ValueLabel;
        private System.Windows.Forms.TextBox mark2ValueBox;
        private System.Windows.Forms.TextBox mark3ValueBox;
        private System.Windows.Forms.CheckBox mark2RotateCheckBox;
        private System.Windows.Forms.CheckBox mark3RotateCheckBox;
        private System.Windows.Forms.Label mark2RotateLabel;
        private System.Windows.Forms.Label mark3RotateLabel;
        private System.Windows.Forms.TextBox mark2ExtraBox;
        private System.Windows.Forms.CheckBox mark2ExtraCheckBox;
        private System.Windows.Forms.Label mark2ExtraLabel;
        private System.Windows.Forms.TextBox mark3ExtraBox;
        private System.Windows.Forms.TextBox mark3SuffixExtraBox;
        private System.Windows.Forms.CheckBox mark3ExtraCheckBox;
        private System.Windows.Forms.CheckBox mark3SuffixCheckBox;
        private System.Windows.Forms.Label mark2ItemsLabel;
        private System.Windows.Forms.Label mark3ItemsLabel;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox cb2Combo;
        private System.Windows.Forms.ImageList cb2Images;
        private System.Windows.Forms.CheckBox cb2EnableCheckBox;
        private System.Windows.Forms.CheckBox cb1EnableCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox cb1Combo;
        private System.Windows.Forms.ImageList cb1Images;
        private System.Windows.Forms.TabPage lineTab;
        private System.Windows.Forms.PictureBox mark3PictureBox;
        private System.Windows.Forms.TextBox mark3ExtraValueBox;
        private System.Windows.Forms.CheckBox mark3ExtraValueCheckBox;
        private System.Windows.Forms.ComboBox lineNameComboBox;
        private System.Windows.Forms.Label mark3ColorLabel;
        private System.Windows.Forms.ComboBox mark1SpacingCombo;
        private System.Windows.Forms.Label mark1SpacingLabel;
        private System.Windows.Forms.ComboBox mark2Combo3;
        private System.Windows.Forms.Label mark2SpacingLabel;
        private System.Windows.Forms.ComboBox mark2Combo2;
        private System.Windows.Forms.Label mark3SpacingLabel;
        private System.Windows.Forms.ComboBox mark1Combo3;
        private System.Windows.Forms.Label mark2ColorLabel;
        private System.Windows.Forms.ComboBox mark1ColorCombo;
        private System.Windows.Forms.Label mark1ColorLabel;
        private System.Windows.Forms.ComboBox mark2SymbolCombo;
        private System.Windows.Forms.Label mark2SymbolLabel;
        private System.Windows.Forms.ComboBox mark2Combo1;
        private System.Windows.Forms.Label mark3SymbolLabel;
        private System.Windows.Forms.ComboBox mark1Combo1;
        private System.Windows.Forms.Label mark1SymbolLabel;
        private System.Windows.Forms.ComboBox mark3SuffixComboBox;
        private System.Windows.Forms.CheckBox mark1SeparatorCheckBox;
        private System.Windows.Forms.CheckBox mark1LeadCheckBox;
        private System.Windows.Forms.ComboBox mark1LeadCombo;
        private System.Windows.Forms.CheckBox mark3RotateOptionCheckBox;
        private System.Windows.Forms.TextBox lineNameTextBox;
        private System.Windows.Forms.CheckBox mark3LeadCheckBox;
        private System.Windows.Forms.ComboBox mark2LeadCombo;
        private System.Windows.Forms.Label mark2LeadLabel;
        private System.Windows.Forms.Button mark2ClearButton;
        private System.Windows.Forms.Button mark3ClearButton;
        private System.Windows.Forms.ComboBox mark2SuffixCombo;
        private System.Windows.Forms.CheckBox mark2SuffixCheckBox;
        private System.Windows.Forms.Button mark1MoveUpButton;
        private System.Windows.Forms.Button pulloutButton;
        private System.Windows.Forms.ListBox lengthListBox;
        private System.Windows.Forms.ListBox mark3ItemsBox;
        private System.Windows.Forms.ComboBox mark2PrefixCombo;
        private System.Windows.Forms.CheckBox mark2SeparatorCheckBox;
        private System.Windows.Forms.CheckBox mark3SeparatorCheckBox;
        private System.Windows.Forms.ComboBox mark3PrefixCombo;
        private System.Windows.Forms.CheckBox mark1ExtraCheckBox;
        private System.Windows.Forms.CheckBox mark1SuffixCheckBox;
        private System.Windows.Forms.ComboBox mark1SuffixCombo;
        private System.Windows.Forms.TextBox mark1SuffixBox;
        private System.Windows.Forms.Label mark1SuffixLabel;
        private System.Windows.Forms.Button mark3MoveUpButton;
        private System.Windows.Forms.Button mark3MoveDownButton;
        private System.Windows.Forms.ComboBox mark1PrefixCombo;
        private System.Windows.Forms.CheckBox mark1PrefixCheckBox;
        private System.Windows.Forms.Button mark2MoveUpButton;
        private System.Windows.Forms.Button mark2MoveDownButton;
        private System.Windows.Forms.ListBox mark2List;
        private System.Windows.Forms.ListBox mark2ItemsBox;
        private System.Windows.Forms.CheckBox mark1RotateCheckBox;
        private System.Windows.Forms.ComboBox mark1Combo;
        private System.Windows.Forms.CheckBox mark1OptionCheckBox;
        private System.Windows.Forms.CheckBox mark1ValueCheckBox;
        private System.Windows.Forms.ComboBox mark3Combo;
        private System.Windows.Forms.Label mark1ValueLabel;
        private System.Windows.Forms.Label mark1ExtraLabel;
        private System.Windows.Forms.Label mark1RotateLabel;
        private System.Windows.Forms.CheckBox prefixCheckBox;
        private System.Windows.Forms.ComboBox mark2Combo;
        private System.Windows.Forms.TextBox mark1Text;
        private System.Windows.Forms.Label prefixLabel;
        private System.Windows.Forms.Button mark1AddButton;
        private System.Windows.Forms.Button mark1RemoveButton;
        private System.Windows.Forms.Button mark2AddButton;
        private System.Windows.Forms.Button mark2RemoveButton;
        private System.Windows.Forms.ListBox mark1List;
        private System.Windows.Forms.ListBox mark1ItemsList;
        private System.Windows.Forms.Label availableItemsLabel;
        private System.Windows.Forms.Label selectedItemsLabel;
        private System.Windows.Forms.Label mark1ItemsLabel;
        private System.Windows.Forms.Label mark2ListLabel;
        private System.Windows.Forms.Label mark3ListLabel;
        private System.Windows.Forms.Label mark1TextLabel;
        private System.Windows.Forms.ComboBox mark1TextCombo;
        private System.Windows.Forms.CheckBox mark1TextCheckBox;
        private System.Windows.Forms.TabPage basicTab;
        private System.Windows.Forms.CheckBox numberSymbolOptionCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox lineType2ImageListComboBox;
        private System.Windows.Forms.ImageList lineColorImages;
        private System.Windows.Forms.CheckBox numberSymbolSecondOptionCheckBox;
        private System.Windows.Forms.ComboBox lineColor2ComboBox;
        private System.Windows.Forms.Label mark3ExtraLabel;
        private System.Windows.Forms.CheckBox mark3SizeOptionCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox mark1SizeImageCombo;
        private System.Windows.Forms.CheckBox mark1SizeImageCheckBox;
        private System.Windows.Forms.ComboBox mark2SizeCombo;
        private System.Windows.Forms.CheckBox mark2SizeImageCheckBox;
        private System.Windows.Forms.CheckBox mark3SizeImageCheckBox;
        private System.Windows.Forms.CheckBox mark1ExtraOptionCheckBox;
        private System.Windows.Forms.TextBox mark1ExtraBox;
        private System.Windows.Forms.ComboBox mark1ExtraCombo;
        private System.Windows.Forms.ComboBox indexSymbolColor2ComboBox;
        private System.Windows.Forms.ComboBox numberSymbolAttributes2ComboBox;
        private System.Windows.Forms.CheckBox numberSymbolCheckBox2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox numberSymbolImageCombo;
        private System.Windows.Forms.ImageList numberSymbolImages;
        private System.Windows.Forms.PictureBox numberSymbolPictureBox;
        private System.Windows.Forms.TextBox lineLengthSmall2TextBox;
        private System.Windows.Forms.TextBox lineLengthBig2TextBox;
        private System.Windows.Forms.CheckBox mark1SizeCheckBox;
        private System.Windows.Forms.CheckBox mark2SizeOptionCheckBox;
        private System.Windows.Forms.TextBox lineLengthSmallTextBox;
        private System.Windows.Forms.TextBox lineLengthBigTextBox;
        private System.Windows.Forms.CheckBox mark2SizeCheckBox;
        private System.Windows.Forms.CheckBox mark3SizeCheckBox;
        private System.Windows.Forms.CheckBox lineOptionCheckBox2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox lineTypeSecondCombo;
        private System.Windows.Forms.ImageList lineTypeSecondImages;
        private System.Windows.Forms.PictureBox linePictureBox;
        private System.Windows.Forms.CheckBox lineSecondCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox lineColorSecondCombo;
        private System.Windows.Forms.CheckBox lineSecondOptionCheckBox;
        private System.Windows.Forms.ComboBox mark1SizeCombo;
        private System.Windows.Forms.TextBox symbolTextBox;
        private System.Windows.Forms.CheckBox symbolOptionCheckBox;
        private System.Windows.Forms.Label symbolOptionLabel;
        private System.Windows.Forms.CheckBox symbolSecondCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox symbolSecondCombo;
        private System.Windows.Forms.ImageList symbolSecondImages;
        private System.Windows.Forms.CheckBox lineOptionCheckBox;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox lineTypeCombo;
        private System.Windows.Forms.Label lineColorLabel;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.CheckBox numberSymbolCheckBox;
        private System.Windows.Forms.CheckBox indexSymbolCheckBox;
        private System.Windows.Forms.CheckBox symbolColorCheckBox;
        private System.Windows.Forms.CheckBox nameSymbolCheckBox;
        private System.Windows.Forms.TextBox symbolHeightBox;
        private System.Windows.Forms.Label symbolHeightLabel;
        private System.Windows.Forms.Label nameSymbolLabel;
        private System.Windows.Forms.ComboBox nameSymbolCombo;
        private System.Windows.Forms.Label numberSymbolLabel;
        private System.Windows.Forms.Label indexSymbolColorLabel;
        private System.Windows.Forms.ComboBox indexSymbolColorCombo;
        private System.Windows.Forms.ComboBox numberSymbolCombo;
        private System.Windows.Forms.ComboBox lineColorCombo;
        private System.Windows.Forms.Label symbolAttributesLabel;
        private System.Windows.Forms.TabPage symbolTab;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label versionInfoLabel;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.ImageList lineTypeImages;
        private System.Windows.Forms.TableLayoutPanel buttonLayoutPanel;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Timer refreshTimer;

        public SoldaLixForm()
        {
            InitializeComponent();
        }

        /// <summary>The sequence without empty entries (an unset sequence is empty).</summary>
        private string CleanMarkItems(string items)
        {
            if (items == null)
            {
                return "";
            }
            return string.Join(this.separator[0], items.Split(this.separator, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>Shows or hides the three option drop-downs (and their labels) of mark 1, 2 or 3.</summary>
        private void SetSymbolGroupVisible(int markNumber, bool visible)
        {
            Control[] group;
            switch (markNumber)
            {
                case 1:
                    group = new Control[] { mark1Combo1, mark1SymbolLabel, mark1ColorCombo, mark1ColorLabel, mark1Combo3, mark2ColorLabel };
                    break;
                case 2:
                    group = new Control[] { mark2Combo1, mark3SymbolLabel, mark2Combo2, mark3SpacingLabel, mark2Combo3, mark2SpacingLabel };
                    break;
                case 3:
                    group = new Control[] { mark2SymbolCombo, mark2SymbolLabel, mark1SpacingCombo, mark1SpacingLabel, lineNameComboBox, mark3ColorLabel };
                    break;
                default:
                    return;
            }
            foreach (Control control in group)
            {
                control.Visible = visible;
            }
        }

        /// <summary>Draws a colour drop-down entry as a swatch of its colour.</summary>
        private void DrawColorItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Constants.m_SymbolColorComboboxColorNames.Length)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromName(Constants.m_SymbolColorComboboxColorNames[e.Index])))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                }
            }
            e.DrawFocusRectangle();
        }

        private void ApplyAndClose(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        private void ApplyClick(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void ModifyClick(object sender, EventArgs e)
        {
            this.Modify();
        }

        private void GetClick(object sender, EventArgs e)
        {
            this.Get();
        }

        private void ToggleSelectionClick(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        private void CloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Localizes the texts and fills the lists the Designer leaves empty: the mark items of the
        /// three item lists, the colours, the symbol files and the symbol numbers.
        /// </summary>
        private void LoadLocalization(object sender, EventArgs e)
        {
            this.Localization.Localize(this);
            foreach (ListBox itemList in new ListBox[] { mark1ItemsList, mark2ItemsBox, mark3ItemsBox })
            {
                itemList.Items.Clear();
                foreach (string item in Constants.ListBoxItems)
                {
                    itemList.Items.Add(LocalizeForm.Localization.GetText(item));
                }
            }
            foreach (ComboBox colorCombo in new ComboBox[] { lineColorCombo, lineColor2ComboBox, indexSymbolColorCombo, indexSymbolColor2ComboBox, mark1SizeCombo, mark2SizeCombo })
            {
                int selected = colorCombo.SelectedIndex;
                colorCombo.DrawMode = DrawMode.OwnerDrawFixed;
                colorCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                colorCombo.Items.Clear();
                colorCombo.Items.AddRange(Constants.m_SymbolColorComboboxColorNames);
                colorCombo.SelectedIndex = selected < colorCombo.Items.Count ? selected : -1;
            }
            foreach (ComboBox fileCombo in new ComboBox[] { nameSymbolCombo, mark1ExtraCombo })
            {
                fileCombo.Items.Clear();
                fileCombo.Items.AddRange(Tekla.Structures.Drawing.SymbolLibrary.GetSymbolLibraries(true).ToArray());
            }
            foreach (ComboBox numberCombo in new ComboBox[] { numberSymbolCombo, numberSymbolAttributes2ComboBox })
            {
                numberCombo.Items.Clear();
                for (int i = 0; i < 100; i++)
                {
                    numberCombo.Items.Add(i.ToString());
                }
            }
            this.SetSymbolGroupVisible(1, false);
            this.SetSymbolGroupVisible(2, false);
            this.SetSymbolGroupVisible(3, false);
            this.Cb1Changed(this, EventArgs.Empty);
        }

        /// <summary>A tab key typed in the dialog turns to the next page.</summary>
        private void OnTabKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t' && this.tabControl.TabCount > 0)
            {
                this.tabControl.SelectedIndex = (this.tabControl.SelectedIndex + 1) % this.tabControl.TabCount;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The layout picture chosen: the second picture list shows the leader variants of that
        /// layout (none for layouts 1 and 5).
        /// </summary>
        private void Cb1Changed(object sender, EventArgs e)
        {
            this.marking.indexCB1 = this.cb1Combo.SelectedIndex;
            this.cb2Combo.ImageList = this.CreateImageList(this.cb2Images, this.cb1Combo.SelectedIndex);
            this.cb2Combo.Enabled = this.cb2Images.Images.Count > 0;
        }

        private void Cb2Changed(object sender, EventArgs e)
        {
            this.marking.indexCB2 = this.cb2Combo.SelectedIndex;
        }

        private void Mark1TextChanged(object sender, EventArgs e)
        {
            this.marking.mark1TextAttributes = this.mark1TextCombo.Text;
        }

        private void LineColorChanged(object sender, EventArgs e)
        {
            this.marking.lineColor = this.lineColorCombo.SelectedIndex;
        }

        private void LineTypeChanged(object sender, EventArgs e)
        {
            this.marking.lineType = this.lineTypeCombo.SelectedIndex;
        }

        private void DrawLineColorItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void DrawSymbolColorItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void IndexSymbolColorChanged(object sender, EventArgs e)
        {
            this.marking.indexSymbolColor = this.indexSymbolColorCombo.SelectedIndex;
        }

        private void NameSymbolChanged(object sender, EventArgs e)
        {
            this.marking.nameSymbolAttributes = this.nameSymbolCombo.Text;
        }

        private void NumberSymbolChanged(object sender, EventArgs e)
        {
            this.marking.numberSymbolAttributes = this.numberSymbolCombo.SelectedIndex;
        }

        /// <summary>Same parsing as the second symbol's height, with a default of 4 when the text does not parse.</summary>
        private void SymbolHeightChanged(object sender, EventArgs e)
        {
            String text = this.symbolHeightBox.Text.Replace(',', '.');

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.marking.symbolHeight) == false)
            {
                this.marking.symbolHeight = 4;
            }
        }
    }
}
