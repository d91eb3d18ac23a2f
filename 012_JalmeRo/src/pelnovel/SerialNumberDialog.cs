/*
 * Shows a dialog that builds a code from the serial number of the volume holding the application
 * and places it in an editable text box. Extract runs ComputeButton_Click. Exit runs
 * OKButton_Click, which copies the text box into SerialNumber before closing. Localization
 * translates the captions with the same short-text fallback as MessageBoxDialog.
 */
using pelnovel;

namespace pelnovel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    public class SerialNumberDialog : Form
    {
        private string serialNumber;
        private Localization localization;
        /// <summary>
        /// Caption pairs: index 0 is displayed, and index 1 is the fallback used when index 0 is
        /// five characters or shorter, e.g. "No." gives way to "Nein.".
        /// </summary>
        private string[] noText = { "No.", "Nein."};
        private string[] closeText = { "Schließen","Close"};
        private string[] exitText = { "Ausgang", "Exit" };
        private string[] extractText = { "Ausziehen", "Extract" };
        private IContainer components = null;
        private Button button1;
        private TextBox textBox1;
        private Button buttonExtract;
        /// <summary>
        /// Win32 call used here to fill VolumeSerialNumber for a root path such as "C:\".
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, UInt32 VolumeNameSize, ref UInt32 VolumeSerialNumber, ref UInt32 MaximumComponentLength, ref UInt32 FileSystemFlags, StringBuilder FileSystemNameBuffer, UInt32 nFileSystemNameSize);
        public SerialNumberDialog()
        {
            InitializeComponent();
            InitializeProperties();
            TopMost = true;
        }

        /// <summary>
        /// Copies the text box, edited or not, into serialNumber before closing. SerialNumber
        /// therefore stays empty until Exit is pressed.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.serialNumber = this.textBox1.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Properties

        public String SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
            }
        }

        /// <summary>
        /// Nothing is translated when the value is null. The buttons then show the index-0 texts,
        /// e.g. "Ausgang", replacing the designer's "Exit".
        /// </summary>
        public Localization Localization
        {
            set
            {
                localization = value;
                if (localization != null)
                {
                    this.noText[0] = localization.GetText(this.noText[0]);
                    ChangeTextIfNecesary(this.noText);
                    this.closeText[0] = localization.GetText(this.closeText[0]);
                    ChangeTextIfNecesary(this.closeText);
                    this.exitText[0] = localization.GetText(this.exitText[0]);
                    ChangeTextIfNecesary(this.exitText);
                    this.extractText[0] = localization.GetText(this.extractText[0]);
                    ChangeTextIfNecesary(this.extractText);

                }
                this.button1.Text = this.exitText[0];
                this.buttonExtract.Text = this.extractText[0];
            }
        }

        

        public void InitializeProperties()
        {
            this.serialNumber = "";
        }

        #endregion

        #region Helpers

        private void ChangeTextIfNecesary(string[] a)
        {
            int strLength = a[0].Length;
            if (strLength <= 5)
            {
                a[0] = a[1];
                return;
            }
            string substringChars = a[0].Substring(0, 5);
            if (substringChars == "<n.i.>")
            {
                a[0] = a[1];
            }
        }


        #endregion

        #region Events
        /// <summary>
        /// Derives the code in four steps: take the drive letter of the application's startup
        /// folder, read that volume's serial number from Windows, subtract 1964, and multiply the
        /// last four decimal digits of the difference by 7.
        /// </summary>
        private void ComputeButton_Click(object sender, EventArgs e)
        {
            string serialString = "";
            DirectoryInfo projectDir = new DirectoryInfo(Application.StartupPath);
            // The root of a path such as C:\Program Files is C:\, whose first character is the
            // drive letter. That letter is then joined again with ":\" for the API.
            String driveChar = projectDir.Root.ToString();

            char driveLetter = driveChar[0];
            string drive = driveLetter.ToString();

            uint serialNum = 0;
            uint maxCompLen = 0;
            StringBuilder VolLabel = new StringBuilder(256);
            UInt32 VolFlags = new UInt32();
            StringBuilder FSName = new StringBuilder(256);
            drive = drive + @":\";

            try
            {
                long result = GetVolumeInformation(drive, VolLabel, (UInt32)VolLabel.Capacity, ref serialNum, ref maxCompLen, ref VolFlags, FSName, (UInt32)FSName.Capacity);
            }
            catch (Exception error)
            {
                // An exception from the call, such as a missing entry point, leaves the serial at
                // 0. The message is shown to the user, and the computation continues.
                serialNum = 0;
                MessageBox.Show(error.Message);
            }

            uint serialNumKeep = serialNum;
            // This is uint arithmetic, so a serial below 1964 wraps around in an unchecked
            // context, e.g. 0 gives 4294965332. Example: 123456 minus 1964 is 121492, and its last
            // four digits, 1492, times 7 give 10444.
            uint serialNumberSubtracted = serialNumKeep - 1964;
            // Substring needs the difference to have at least four decimal digits. int.Parse drops
            // the leading zeros of a tail such as "0042".
            string lastFourDigits = serialNumberSubtracted.ToString().Substring(serialNumberSubtracted.ToString().Length - 4, 4);
            int lastFourNumber = int.Parse(lastFourDigits);

            int result2 = lastFourNumber * 7;


            // The text is noText[0], ".", the difference, " / ", the product, then closeText[0] on
            // a new line, e.g. "No..121492 / 10444" before localization.
            serialString = this.noText[0] + "." + serialNumberSubtracted.ToString() + " / " + result2.ToString() + Environment.NewLine + this.closeText[0];

            this.textBox1.Text = serialString;
            // Update repaints the box at once instead of waiting for the next paint message.
            this.textBox1.Update();
        }

        private void extractButton_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Windows Form Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonExtract = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 125);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 45);
            this.button1.TabIndex = 0;
            this.button1.Text = "Exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(270, 100);
            this.textBox1.TabIndex = 2;
            // 
            // buttonExtract
            // 
            this.buttonExtract.Location = new System.Drawing.Point(192, 125);
            this.buttonExtract.Name = "buttonExtract";
            this.buttonExtract.Size = new System.Drawing.Size(90, 45);
            this.buttonExtract.TabIndex = 3;
            this.buttonExtract.Text = "Extract";
            this.buttonExtract.UseVisualStyleBackColor = true;
            this.buttonExtract.Click += new System.EventHandler(this.ComputeButton_Click);
            // 
            // SerialNumberDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 182);
            this.Controls.Add(this.buttonExtract);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SerialNumberDialog";
            this.Text = "SerialNumberDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
