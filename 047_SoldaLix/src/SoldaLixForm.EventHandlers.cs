/*
 * Handles the events of a plugin dialog form. Most handlers copy a combo box's selected index, or
 * a number parsed from a text box, into fields of the shared marking object, so that object tracks
 * the controls as they change. The number parsers read a dot as the decimal separator and fall
 * back to fixed defaults. All owner-draw events go to DrawColorItem. A key-press filter limits
 * what can be typed, and FormatNumberRanges rewrites a text box's list of numbers as runs of equal
 * values built from localized string pieces.
 */
using System;
using System.Globalization;
using Tekla.Structures.Dialog;
using System.Windows.Forms;
using Tekla.Structures.Model.UI;
using TSD = Tekla.Structures.Dialog;
using Tekla.Structures.Model;

using Tekla.Structures.Drawing;
using Tekla.Structures;
using pelnovel;
using cs_type_lib;
using System.Collections.Generic;
using System.Windows.Forms.ComponentModel;

namespace SoldaLix
{
    public partial class SoldaLixForm : PluginFormBase
    {
        /// <summary>
        /// Acts only on non-empty text. It passes the text box, the selected indexes of the length
        /// list and the name combo, and the constant 3 twice to SetItemComboValue.
        /// </summary>
        private void OnLineNameChanged(object sender, EventArgs e)
        {
            string text = this.lineNameTextBox.Text;

            if (text != null)
            {
                if (this.lineNameTextBox.Text.Length > 0)
                {
                    this.SetItemComboValue(this.lineNameTextBox, this.lengthListBox.SelectedIndex, 3, this.lineNameComboBox.SelectedIndex, 3);
                }
            }
        }

        private void OnSmallLineColorChanged(object sender, EventArgs e)
        {
            // Stores the raw SelectedIndex, so -1 is stored while nothing is selected. The other
            // index handlers below do the same.
            this.marking.smallLineColor = this.mark1SizeCombo.SelectedIndex;
        }

        private void OnDrawLineColorItem(object sender, DrawItemEventArgs e)
        {
            // All owner-draw handlers share DrawColorItem, so each of these combo boxes is painted
            // the same way.
            DrawColorItem(e);
        }

        private void OnSmallLineTypeChanged(object sender, EventArgs e)
        {
            marking.smallLineType = lineColorSecondCombo.SelectedIndex;
        }

        /// <summary>
        /// A comma is replaced by a dot before parsing, so the text is read with a dot as the
        /// decimal separator whatever the culture. On failure TryParse writes zero into the
        /// field, which is then overwritten with the default of 10.
        /// </summary>
        private void OnLineLengthBigChanged(object sender, EventArgs e)
        {
            String text = this.lineLengthBigTextBox.Text.Replace(',', '.');

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.marking.lineLengthBig) == false)
            {
                this.marking.lineLengthBig = 10;
            }
        }

        private void OnLineLengthSmallChanged(object sender, EventArgs e)
        {
            // Same pattern as the big length but with a default of 5. For example, "2,5" becomes
            // "2.5" and is stored as 2.5, while "1.234,5" becomes "1.234.5", fails to parse and
            // stores 5.
            String text = this.lineLengthSmallTextBox.Text.Replace(',', '.');

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.marking.lineLengthSmall) == false)
            {
                this.marking.lineLengthSmall = 5;
            }
        }

        private void OnLineLengthBig2Changed(object sender, EventArgs e)
        {
            String text = this.lineLengthBig2TextBox.Text.Replace(',', '.');

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.marking.lineLengthBig2) == false)
            {
                this.marking.lineLengthBig2 = 10;
            }
        }

        private void OnLineLengthSmall2Changed(object sender, EventArgs e)
        {
            String text = this.lineLengthSmall2TextBox.Text.Replace(',', '.');

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.marking.lineLengthSmall2) == false)
            {
                this.marking.lineLengthSmall2 = 5;
            }
        }

        private void OnDrawLineTypeItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void OnDrawSymbolColorItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void OnSmallLineColor2Changed(object sender, EventArgs e)
        {
            marking.smallLineColor2 = mark2SizeCombo.SelectedIndex;
        }

        private void OnIndexSymbolColor2Changed(object sender, EventArgs e)
        {
            marking.indexSymbolColor2 = indexSymbolColor2ComboBox.SelectedIndex;
        }

        private void OnNameSymbolAttributes2Changed(object sender, EventArgs e)
        {
            // Unlike the neighbouring handlers, this stores the combo's Text rather than its
            // index, so a typed value is kept as written.
            marking.nameSymbolAttributes2 = mark1ExtraCombo.Text;
        }

        private void OnNumberSymbolAttributes2Changed(object sender, EventArgs e)
        {
            marking.numberSymbolAttributes2 = numberSymbolAttributes2ComboBox.SelectedIndex;
        }

        private void OnSymbolHeight2Changed(object sender, EventArgs e)
        {
            // Reads from mark1ExtraBox and uses a default of 4 when the text cannot be parsed.
            String text = this.mark1ExtraBox.Text.Replace(',', '.');

            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.marking.symbolHeight2) == false)
            {
                this.marking.symbolHeight2 = 4;
            }
        }

        private void OnSmallLineType2Changed(object sender, EventArgs e)
        {
            marking.smallLineType2 = mark1SizeImageCombo.SelectedIndex;
        }

        private void OnDrawSymbolTypeItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void OnLineColor2Changed(object sender, EventArgs e)
        {
            this.marking.lineColor2 = this.lineColor2ComboBox.SelectedIndex;
        }

        private void OnLineType2Changed(object sender, EventArgs e)
        {
            this.marking.lineType2 = this.lineType2ImageListComboBox.SelectedIndex;
        }

        private void OnPulloutListSelected(object sender, EventArgs e)
        {
            var selection = this.mark3ItemsBox.SelectedIndex;
            int default2 = 20;

            // Any index other than 20 enables the button. At index 20 the button is disabled only
            // when insertPullout is set; otherwise it is left as it was.
            if (selection != default2)
            {
                this.pulloutButton.Enabled = true;
            }
            else if (this.insertPullout)
            {
                this.pulloutButton.Enabled = false;
            }
        }

        private void OnKeyPressFilter(object sender, KeyPressEventArgs e)
        {
            // This filter blocks letters, symbols such as '+', whitespace other than a plain space
            // (for example a tab), and punctuation other than '*'. The punctuation rule also
            // blocks '-', ',' and '.'. Digits, space, '*' and control keys such as backspace still
            // get through.
            bool isLetter = char.IsLetter(e.KeyChar);
            bool isSymbol = char.IsSymbol(e.KeyChar);
            bool isOtherWhiteSpace = char.IsWhiteSpace(e.KeyChar) && e.KeyChar != ' ';
            bool isOtherPunctuation = char.IsPunctuation(e.KeyChar) && e.KeyChar != '*';

            if (isLetter || isSymbol || isOtherWhiteSpace || isOtherPunctuation)
            {
                e.Handled = true;
            }
        }

        private void FormatNumberRanges(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception leaves the text box unchanged, because its text is only written
                // after the whole result has been built.
                String a1 = ((TextBox)sender).Text;
                bool isNotEmpty = a1 != "";

                if (isNotEmpty)
                {
                    string range = ((TextBox)sender).Text;
                    List<double> data = new List<double>();
                    Input.ParseFloatList(range, ref data);
                    List<int> hlp1 = new List<int>();
                    double helper11;
                    double helper12;
                    // Math.Round with no mode rounds half to even, so 2.5 becomes 2 and 3.5
                    // becomes 4. A value outside the int range makes Convert.ToInt32 throw, and
                    // the empty catch swallows it.
                    for (int i = 0; i < data.Count; i++)
                    {
                        helper11 = data[i];
                        helper12 = System.Math.Round(helper11, 0);
                        hlp1.Add(System.Convert.ToInt32(helper12));
                    }
                    string content = "";
                    // int.MinValue marks that no run has started yet, and count holds the length
                    // of the current run.
                    int number = int.MinValue;
                    int count = 1;
                    // Only adjacent equal values merge into one run, so 3,5,3 produces three
                    // separate entries.
                    for (int k = 0; k < hlp1.Count; k++)
                    {
                        var hlp1d = hlp1[k];

                        if (hlp1d == number)
                        {
                            count++;
                        }
                        else if (number != int.MinValue)
                        {
                            // For input 3,3,5, the change to 5 writes "2", string 14057, "3" and
                            // string 14055, then starts a new run at 5.
                            if (count > 1)
                            {
                                content += count + DefaultStrings.GetString(14057) + number + DefaultStrings.GetString(14055);
                            }
                            else
                            {
                                content += number + DefaultStrings.GetString(14055);
                            }
                            number = hlp1d;
                            count = 1;
                        }
                        else
                        {
                            number = hlp1d;
                            count = 1;
                        }
                    }
                    // Writes out the last run. Every entry, the last included, ends with string
                    // 14055. If no values come back, number stays int.MinValue and the box is set
                    // to an empty string.
                    if (number != int.MinValue)
                    {
                        if (count > 1)
                        {
                            content += count + DefaultStrings.GetString(14057) + number + DefaultStrings.GetString(14055);
                        }
                        else
                        {
                            content += number + DefaultStrings.GetString(14055);
                        }
                    }

                    ((TextBox)sender).Text = content;
                }
            }
            catch
            { }
        }

        private void OnUnusedEvent(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components, when there are any, before the base form
            // disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
