/*
 * Stores the dialog controls for one or two line settings and writes them to a settings file. The
 * static constructor sets the file names. save builds text from resource strings and from the
 * numeric codes of the first RadioS, plus the second RadioS when the mode check box is checked. It
 * writes that text to a file named by the instance string followed by the intermediate file name,
 * and deleteSnapshot removes the same file. RadioS turns combo box selections into the numeric
 * codes that save writes.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;


class UdaKeys
{
    /// <summary>
    /// These three names are assigned only in the static constructor, which runs before any
    /// instance or static member is used.
    /// </summary>
    public static readonly string settingFileName;
    public static readonly string settingInterFileName;
    public static readonly string settingsTextTag;

    public RadioS firstRadio;
    public RadioS secondRadio;
    /// <summary>
    /// emptyRadio wraps null controls, and save reads only firstRadio and secondRadio.
    /// </summary>
    public RadioS emptyRadio;
    public CheckBox modeCheckBox;

    public UdaKeys(RadioS firstRadio, RadioS secondRadio, CheckBox modeCheckBox)
    {
        this.firstRadio = firstRadio;
        this.secondRadio = secondRadio;
        this.emptyRadio = RadioS.createEmpty();
        this.modeCheckBox = modeCheckBox;
    }

    public void save(string instance)
    {
        // The path is plain concatenation, so the instance string must already end with a
        // directory separator, or the file name is appended directly to its last segment.
        string path = instance + settingInterFileName;
        StringBuilder text = new StringBuilder();
        // The text has this order: a header, one of two mode markers, a separator, the first
        // pair's horizontal and vertical codes on separate lines, and a closing string; a second
        // block follows only in the checked mode, and a trailer ends the text.
        text.Append(ResourceLoader.LookupString(30003));
        if (modeCheckBox.Checked)
        {
            text.Append(ResourceLoader.LookupString(29873));
        }
        else
        {
            text.Append(ResourceLoader.LookupString(20607));
        }
        text.Append(ResourceLoader.LookupString(29903));
        text.AppendLine(firstRadio.getHorizPlane().ToString());
        text.AppendLine(firstRadio.getVerticalPlane().ToString());
        text.Append(ResourceLoader.LookupString(29530));
        // The second RadioS is written only when the check box is checked, so in unchecked mode
        // the file holds one block and secondRadio's controls are never read.
        if (modeCheckBox.Checked)
        {
            text.Append(ResourceLoader.LookupString(28734));
            text.AppendLine(secondRadio.getHorizPlane().ToString());
            text.AppendLine(secondRadio.getVerticalPlane().ToString());
            text.Append(ResourceLoader.LookupString(29530));
        }
        text.Append(ResourceLoader.LookupString(28787));
        // StreamWriter(path) creates the file or overwrites an existing one, and disposing it at
        // the end of using flushes the text to disk.
        using (StreamWriter sw = new StreamWriter(path))
        {
            sw.Write(text);
        }
    }

    public void deleteSnapshot(string instance)
    {
        string path = instance + settingInterFileName;
        // The existence check makes deleting a missing snapshot a no-op instead of an error.
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    static UdaKeys()
    {
        // settingFileName must be set before settingInterFileName, because the intermediate name
        // is built by appending ".Intermediate" to it.
        settingFileName = "ML_015_Actualization_Parts.Settings";
        settingInterFileName = settingFileName + ".Intermediate";
        settingsTextTag = ResourceLoader.LookupString(32452);
    }

    // Radio List definition
    //----------------------
    //Available setting modes for LINE
    public class RadioS
    {
        public Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox1;
        public System.Windows.Forms.ComboBox comboBox1;
        public RadioS(Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox1, System.Windows.Forms.ComboBox comboBox1)
        {
            this.imageListComboBox1 = imageListComboBox1;
            this.comboBox1 = comboBox1;
        }
        // HORIZONTAL PLANE
        public int getHorizPlane()
        {
            // Indices 0–7 map to themselves, 8–14 to 58–64 (index plus 50), and 15–18 to -2 to -5;
            // for example, index 10 gives 60 and index 16 gives -3.
            int i;
            if (this.imageListComboBox1.SelectedIndex == 0)
            {
                i = 0;
            }
            else if (this.imageListComboBox1.SelectedIndex == 1)
            {
                i = 1;
            }
            else if (this.imageListComboBox1.SelectedIndex == 2)
            {
                i = 2;
            }
            else if (this.imageListComboBox1.SelectedIndex == 3)
            {
                i = 3;
            }
            else if (this.imageListComboBox1.SelectedIndex == 4)
            {
                i = 4;
            }
            else if (this.imageListComboBox1.SelectedIndex == 5)
            {
                i = 5;
            }
            else if (this.imageListComboBox1.SelectedIndex == 6)
            {
                i = 6;
            }
            else if (this.imageListComboBox1.SelectedIndex == 7)
            {
                i = 7;
            }
            else if (this.imageListComboBox1.SelectedIndex == 8)
            {
                i = 58;
            }
            else if (this.imageListComboBox1.SelectedIndex == 9)
            {
                i = 59;
            }
            else if (this.imageListComboBox1.SelectedIndex == 10)
            {
                i = 60;
            }
            else if (this.imageListComboBox1.SelectedIndex == 11)
            {
                i = 61;
            }
            else if (this.imageListComboBox1.SelectedIndex == 12)
            {
                i = 62;
            }
            else if (this.imageListComboBox1.SelectedIndex == 13)
            {
                i = 63;
            }
            else if (this.imageListComboBox1.SelectedIndex == 14)
            {
                i = 64;
            }
            else if (this.imageListComboBox1.SelectedIndex == 15)
            {
                i = -2;
            }
            else if (this.imageListComboBox1.SelectedIndex == 16)
            {
                i = -3;
            }
            else if (this.imageListComboBox1.SelectedIndex == 17)
            {
                i = -4;
            }
            else if (this.imageListComboBox1.SelectedIndex == 18)
            {
                i = -5;
            }
            else
            {
                // Any other index, including -1 when nothing is selected, gives 0, the same code
                // as index 0.
                i = 0;
            }
            return i;
        }
        // Vertical Plane
        public int getVerticalPlane()
        {
            // The codes fall as the index rises: 0 gives 10, 1 gives 5, 2 gives 3, and 3 gives 1.
            int i;
            if (this.comboBox1.SelectedIndex == 0)
            {
                i = 10;
            }
            else if (this.comboBox1.SelectedIndex == 1)
            {
                i = 5;
            }
            else if (this.comboBox1.SelectedIndex == 2)
            {
                i = 3;
            }
            else if (this.comboBox1.SelectedIndex == 3)
            {
                i = 1;
            }
            else if (this.comboBox1.SelectedIndex == 4)
            {
                // Index 4, no selection (-1) and any larger index all give 0.
                i = 0;
            }
            else
            {
                i = 0;
            }
            return i;
        }

        /// <summary>
        /// The empty instance has null controls, so calling its getters would dereference null.
        /// </summary>
        public static RadioS createEmpty()
        {
            RadioS empty = new RadioS(null, null);
            return empty;
        }
    }
}
