/*
 * Shows a code derived from the volume serial number of the drive the application starts from, and
 * returns whatever the user confirms. The Copy button calls GetVolumeInformation, computes two
 * numbers from the serial and writes them, with localized labels, into an editable multiline text
 * box. OK stores that box's current contents in SerialNumber. The Localization setter translates
 * the label arrays, and GermanUmlaut may swap in a fallback. AppStrings, in the same file, holds
 * shared enums, help file names and UDA names that its static constructor fills once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Tekla.Structures.Dialog;

namespace pelnovel
{
    public class SerialNumberDialog : Form
    {
        /// <summary>
        /// Stays empty until OK is clicked; InitializeProperties resets it to empty.
        /// </summary>
        private string SN;
        private Localization localization;

        /// <summary>
        /// In each array, slot 0 is both the shown text and the localization key, and slot 1 is the
        /// fallback GermanUmlaut copies in. For nr the fallback is a different message, so a
        /// rejected translation shows the no-serial text instead of the label.
        /// </summary>
        private string[] nr = new string[] { "Volume Serial Number:", "No Serial Number: This PC cannot be identified." };
        private string[] cancel = new string[] { "Abbrechen", "Cancel" };
        private string[] ok = new string[] { "OK", "OK" };
        private string[] copy = new string[] { "Kopieren", "Copy" };

        public SerialNumberDialog()
        {
            InitializeComponent();
            InitializeProperties(); // Set the form properties to their initial state
            this.TopMost = true;
        }

        private void OKButton_Click(Object sender, EventArgs e)
        {
            SN = textBoxSerialNumber.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The setter discards its value, so SN changes only through OK or InitializeProperties.
        /// </summary>
        public string SerialNumber { get { return SN; } set { } }

        /// <summary>
        /// The button captions are assigned even when value is null; in that case the untranslated
        /// slot 0 texts are used. Slot 0 is overwritten with the translation, so assigning a
        /// localization twice looks up already translated text.
        /// </summary>
        public Localization Localization
        {
            set
            {
                localization = value;
                if (localization != null)
                {
                    nr[0] = localization.GetText(nr[0]);
                    // Bypass problem with non-displaying German Umlaut
                    GermanUmlaut(nr);
                    cancel[0] = localization.GetText(cancel[0]);
                    GermanUmlaut(cancel);
                    ok[0] = localization.GetText(ok[0]);
                    GermanUmlaut(ok);
                    copy[0] = localization.GetText(copy[0]);
                    GermanUmlaut(copy);
                }
                buttonOK.Text = ok[0]; ;
                buttonCopy.Text = copy[0]; ;
            }
        }

        public void InitializeProperties()
        {
            SN = string.Empty;
        }

        /// <summary>
        /// Slot 0 is replaced by slot 1 when it is five characters or shorter, or when it begins
        /// with "??? {". So "OK" (two characters) always becomes ok[1], while "Kopieren" (eight) is
        /// kept unless it starts with that marker. The length check must come first, because
        /// Substring(0, 5) throws on shorter strings.
        /// </summary>
        private void GermanUmlaut(string[] germantext)
        {
            int start = germantext[0].Length;
            if (start <= 5)
            {
                germantext[0] = germantext[1];
                return;
            }
            string GermanCheck = germantext[0].Substring(0, 5); // Prüfe ob das Kennewort ein nicht darstellbares Zeichen enthält.
            if (GermanCheck == "??? {")
            {
                germantext[0] = germantext[1]; // Wenn das Kennewort grundsätzliche Fehler hat, wird das alte geschrieben
                return;
            }
        }

        private void buttonCopy_Click(Object sender, EventArgs e)
        {
            string serial = string.Empty;
            // The root of the startup folder supplies the drive letter, and only its first
            // character is kept. It is rebuilt as letter plus ":\" because GetVolumeInformation
            // expects a root path ending in a backslash.
            DirectoryInfo drive_root = new DirectoryInfo(Application.StartupPath);
            string drive = drive_root.Root.ToString();

            char c = drive[0];
            string strDrive = c + @":\";

            //Obtain the volume information of the application's drive
            uint serialNum = 0;
            uint maxCompLen = 0;
            StringBuilder VolLabel = new StringBuilder(256); // Label
            uint VolFlags = 0;
            StringBuilder FSName = new StringBuilder(256); // File System Name
            // The call's return value is not checked. The catch handles only exceptions raised by
            // the call itself, such as a failure to load the entry point; it reports the message
            // and continues with serial 0.
            try
            {
                GetVolumeInformation(strDrive, VolLabel, (uint)VolLabel.Capacity, ref serialNum,
                   ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity);
            }

            catch (Exception ex)
            {
                serialNum = 0;
                MessageBox.Show(ex.Message);
            }

            uint P = serialNum;
            // Processing the last four digits
            uint Q = P - 1964;
            // The last four decimal digits of Q are multiplied by 7. For example, serial 123456789
            // gives Q = 123454825, whose last four digits "4825" give R = 33775. Q needs at least
            // four decimal digits, or Substring throws.
            int R = int.Parse(Q.ToString().Substring(Q.ToString().Length - 4, 4)) * 7;
            int S = R;

            // The text is built as the label, two cached separators around Q and S, then a line
            // break and the cancel text.
            serial = nr[0] + EmbeddedPayloadLoader.LookupCachedString(21559) + Q.ToString() + EmbeddedPayloadLoader.LookupCachedString(21475) + S.ToString() + System.Environment.NewLine + cancel[0];

            textBoxSerialNumber.Text = serial;
            // Update repaints the box immediately instead of waiting for the next paint message.
            textBoxSerialNumber.Update();
        }

        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            //Cancel code---nothing to do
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

        /// <summary>
        /// Win32 volume query. The two StringBuilder buffers receive the label and file system
        /// name, and their Capacity is passed as the buffer size.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer,
           UInt32 VolumeNameSize, ref UInt32 VolumeSerialNumber, ref UInt32 MaximumComponentLength,
           ref UInt32 FileSystemFlags, StringBuilder FileSystemNameBuffer, UInt32 FileSystemNameSize);

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.buttonCopy = new Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 125);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 45);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // textBoxSerialNumber
            //
            this.textBoxSerialNumber.Location = new System.Drawing.Point(12, 12);
            this.textBoxSerialNumber.Multiline = true;
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(270, 100);
            this.textBoxSerialNumber.TabIndex = 2;
            // 
            // buttonCopy
            //
            this.buttonCopy.Location = new System.Drawing.Point(192, 125);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(90, 45);
            this.buttonCopy.TabIndex = 3;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            //------------------------
            //Dialog
            //------------------------
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 182);
            this.Controls.Add(buttonCopy);
            this.Controls.Add(textBoxSerialNumber);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Volume Serial Number";
            this.Text = "Volume Serial Number";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button buttonOK;
        private TextBox textBoxSerialNumber;
        private Button buttonCopy;
        private IContainer components = null;
    }
}

/// <summary>
/// Constants
/// </summary>
internal class AppStrings
{
    /// <summary>
    /// Several enums below define aliases that share a value, such as None = NoAction. A switch
    /// cannot list both names of a pair, and ToString returns only one of them.
    /// </summary>
    public enum ObjectPropertyToSet
    {
        NoAction = 0,
        Uda = 1,
        Name=2,
        Class=3,
        Material=4,
        Profile = 5,
        Phase = 6,
        None = NoAction
    }
    public enum UdaType
    {
        String = 0,
        Integer = 1,
        Float = 2,
        Option = 3
    };
    public enum RebarAction
    {
        NoAction = 0,
        CleanUp,
        MakeEqualToText,
        MakeEqualToDiameter,
        AddPhaseNumber,
        AddPhaseName,
        AddModelOrganiserStorey,
        AddPourPhase,
        AddRebarUDA
    };
    public enum PrefixAction
    {
        NoAction = 0,
        ReplaceWithPhase,
        AddPhase,
        AddText,
        MakeEqualToText,
        CleanUp,
        AddPhaseMainPart
    };
    public enum StartNumberAction
    {
        NoAction = 0,
        AddValue,
        MakeEqualTo
    };
    public enum PositionType
    {
        Nothing = 0,
        PartPosition,
        AssemblyPosition
    };
    public enum WeldPropertyToSet
    {
        NoAction = 0,
        Uda,
        Prefix,
        ReferenceText,
        None = NoAction
    };
    public enum RebarsAction
    {
        Keep = 0,
        CleanUp,
    };
    public enum ListOrder
    {
        SelectedParts = 0,
        AllParts,
        SelectedReinforcements,
        /// <summary>
        /// SelectedObjects and AllObjects are the same values as SelectedParts and AllParts, so
        /// callers can treat parts and objects as one choice.
        /// </summary>
        SelectedObjects = SelectedParts,
        AllObjects = AllParts
    };
    public enum ConfirmChoice
    {
        No = 0,
        Yes,
        /// <summary>
        /// MainPart equals No and SecondaryPart equals Yes, so a main-part answer compares equal to
        /// a "no" answer.
        /// </summary>
        MainPart = No,
        SecondaryPart = Yes
    };
    public enum RangeMode
    {
        All = 0,
        Range,
        Renumber = Range
    };
    public enum ProgressStage
    {
        PartPosition = 0,
        PartPrefix,
        PartStartNumber,
        AssemblyPosition,
        AssemblyPrefix,
        AssemblyStartNumber
    };

    public const string LogoFileName = "cs_rentalin_logo.bmp";
    public const string HelpFileName = "ALDETRO.chm";
    public const string DrawRebarHelpPath = "DR002%20-%20Draw%20Rebar%20Symbols/DR002%20-%20Draw%20Rebar%20Symbols.htm";
    public const string NumberingHelpPath = "RENTEREN%20-%20Write%20Numbering%20Results%20Into%20UDA/RENTEREN%20-%20Write%20Numbering%20Results%20Into%20UDA.htm";
    /// <summary>
    /// Name of the product
    /// </summary>
    public static string ProductName;
    /// <summary>
    /// Names of the UDAs
    /// </summary>
    public static string NumberingUdaName;
    public static string PhaseUdaName;
    public static string PrefixUdaName;
    public static string ReferenceTextUdaName;
    public static string ClassUdaName;
    public static string MaterialUdaName;
    public static string ProfileUdaName;
    public static string PhaseNameUdaName;
    public static string StartNumberUdaName;
    public static String[] PrefixUdaNames;
    public static String[] AllUdaNames;

    /// <summary>
    /// The static constructor runs once, before any static member of AppStrings is first used, and
    /// fills every name from the cached string table. The first entry of PrefixUdaNames is also the
    /// first entry of AllUdaNames.
    /// </summary>
    static AppStrings()
    {
        ProductName = EmbeddedPayloadLoader.LookupCachedString(20948);
        NumberingUdaName = EmbeddedPayloadLoader.LookupCachedString(20869);
        PhaseUdaName = EmbeddedPayloadLoader.LookupCachedString(20923);
        PrefixUdaName = EmbeddedPayloadLoader.LookupCachedString(20804);
        ReferenceTextUdaName = EmbeddedPayloadLoader.LookupCachedString(20844);
        ClassUdaName = EmbeddedPayloadLoader.LookupCachedString(20780);
        MaterialUdaName = EmbeddedPayloadLoader.LookupCachedString(20717);
        ProfileUdaName = EmbeddedPayloadLoader.LookupCachedString(20614);
        PhaseNameUdaName = EmbeddedPayloadLoader.LookupCachedString(20661);
        StartNumberUdaName = EmbeddedPayloadLoader.LookupCachedString(20589);

        PrefixUdaNames = new String[]
        {
            EmbeddedPayloadLoader.LookupCachedString(20483),
            EmbeddedPayloadLoader.LookupCachedString(20510),
            EmbeddedPayloadLoader.LookupCachedString(20504),
            EmbeddedPayloadLoader.LookupCachedString(20498)
        };
        AllUdaNames = new String[]{
            EmbeddedPayloadLoader.LookupCachedString(20483),
            EmbeddedPayloadLoader.LookupCachedString(20524),
            EmbeddedPayloadLoader.LookupCachedString(21475),
            EmbeddedPayloadLoader.LookupCachedString(20522),
            EmbeddedPayloadLoader.LookupCachedString(20520),
            EmbeddedPayloadLoader.LookupCachedString(20518),
            EmbeddedPayloadLoader.LookupCachedString(20516),
            EmbeddedPayloadLoader.LookupCachedString(20514),
            EmbeddedPayloadLoader.LookupCachedString(20512),
            EmbeddedPayloadLoader.LookupCachedString(20542),
            EmbeddedPayloadLoader.LookupCachedString(21436),
            EmbeddedPayloadLoader.LookupCachedString(20540),
            EmbeddedPayloadLoader.LookupCachedString(20538)};
    }
}
