/*
 * Stores typed values in the appSettings section of a config file, shows a topmost message dialog
 * with a "do not show again" checkbox, and sets the thread culture or reads Tekla advanced
 * options. Settings must be opened before use: until Open has loaded a configuration, writes are
 * dropped and reads return their defaults. Doubles are written with a '.' separator even under a
 * comma-decimal culture, and are mapped back on read. Changes reach disk only when Save is called.
 * The dialog shows its captions in English until the Localization setter runs, which may swap them
 * for translated or fallback text.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using Tekla.Structures.Dialog;

using Tekla.Structures.Model;
using MathTS = Tekla.Structures.Geometry3d;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using TeklaStruct = Tekla.Structures;


namespace pelnovel
{
    //Reading from File (USER.CONFIG)
    public class Settings
    {
        /// <summary>
        /// Stays null until Open succeeds. While it is null, setValue ignores writes and getValue
        /// returns the caller's default.
        /// </summary>
        private Configuration configuration;
        private string fileName = "";
        /// <summary>
        /// Fixed when the object is built, from the culture current at that moment. A later culture
        /// change, such as from Misc.SetCultureInfo, is not picked up.
        /// </summary>
        bool switchDecimal = false;

        public Settings()
        {
            initialize();
        }

        public Settings(String file)
        {
            fileName = file;
            initialize();
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public void Open()
        {
            try
            {
                var configFileMap = new ExeConfigurationFileMap();
                configFileMap.ExeConfigFilename = fileName;
                // ConfigurationUserLevel.None opens the mapped file itself as the executable
                // configuration.
                configuration = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
            }
            catch (Exception)
            {
                try
                {
                    //Error reading the User.config file, propably the file is damaged
                    //Engine is trying to Save back the file
                    if (File.Exists(fileName))
                    {
                        // After the delete, the retry finds no file. So if that retry throws too,
                        // the File.Exists check fails and the recursion ends instead of looping.
                        File.Delete(fileName);
                        Open();
                    }
                }
                catch
                {
                }
            }
        }

        public void Save()
        {
            if (configuration != null)
            {
                try
                {
                    configuration.Save();
                }
                catch
                {
                    // Reopening reloads the file, so the values set before the failure are set again
                    // before the retried save. An exception from this second save reaches the caller.
                    KeyValueConfigurationCollection pending = configuration.AppSettings.Settings;
                    Open();
                    foreach (string key in pending.AllKeys)
                        setValue(key, pending[key].Value);
                    configuration.Save();
                }
            }
        }

        public void Write(string name, Double value)
        {
            // On a comma culture, 2.5 formats as "2,5" and is stored as "2.5".
            setValue(name, convert(value));
        }

        public void Write(string name, int value)
        {
            setValue(name, Convert.ToString(value));
        }

        public void Write(string name, string value)
        {
            setValue(name, value);
        }

        public void Write(string name, bool value)
        {
            setValue(name, Convert.ToString(value));
        }

        public Double Read(string name, Double defaultValue)
        {
            // The default goes through the same string conversion as a stored value. A stored text
            // that Double.Parse rejects throws instead of falling back to the default.
            return convert(getValue(name, convert(defaultValue)));
        }

        public int Read(string name, int defaultValue)
        {
            // Int32.Parse runs on the stored text under the current culture. Non-integer text
            // throws; it does not fall back to defaultValue.
            return Int32.Parse(getValue(name, Convert.ToString(defaultValue)));
        }

        public string Read(string name, string defaultValue)
        {
            return getValue(name, defaultValue);
        }

        public bool Read(string name, bool defaultValue)
        {
            // Boolean.Parse accepts "True" or "False" in any letter case, which matches what
            // Write(bool) stores through Convert.ToString.
            return Boolean.Parse(getValue(name, Convert.ToString(defaultValue)));
        }

        private void setValue(string key, string value)
        {
            if (configuration != null)
            {
                // The indexer yields null for a missing key. The first write adds the key and
                // later writes overwrite it, so keys are never duplicated.
                var element = configuration.AppSettings.Settings[key];
                if (element != null)
                    element.Value = value;
                else
                    configuration.AppSettings.Settings.Add(key, value);
            }
        }

        private string getValue(string key, string defaultValue)
        {
            if (configuration != null)
            {
                var element = configuration.AppSettings.Settings[key];
                if (element != null)
                    return element.Value;
            }
            return defaultValue;
        }

        private void initialize()
        {
            // 0.1 formats as "0" followed by the decimal separator, so s[1] is that separator.
            // Only a comma sets the flag.
            string s = Convert.ToString(0.1);
            switch (s[1])
            {
                case ',':
                    switchDecimal = true;
                    break;
            }
        }

        private string convert(double d)
        {
            // ToString uses the current culture, so the separator here matches the one initialize
            // detected.
            string tmp = d.ToString();
            if (switchDecimal)
            {
                tmp = tmp.Replace(',', '.');
            }
            return tmp;
        }

        private Double convert(string s)
        {
            if (switchDecimal)
            {
                // The reverse mapping: "2.5" becomes "2,5" so that Double.Parse reads it under the
                // comma culture.
                s = s.Replace('.', ',');
            }
            return Double.Parse(s);
        }
    }
    
    //Messages, warnings and errors
    public class MessageBoxDialog : System.Windows.Forms.Form
    {
        private string checkboxKey;
        Localization localization;
        /// <summary>
        /// In each array, element 0 is the caption shown and element 1 is the fallback that
        /// truncate copies in.
        /// </summary>
        String[] strMessageLngs, strCheckLngs;  //Array of strings from Localization text file 

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.CheckBox chbox;
        private System.Windows.Forms.Label tbType;
        private Label lbLine;

        public MessageBoxDialog()
        {
            strMessageLngs = new String[] { "Close", "Zavrit" };
            strCheckLngs = new String[] { "Do not show it again", "Neukazovat znovu" };

            InitializeComponent();
            InitializeProperties();
            //Default
            btnClose.Text = strMessageLngs[0];
            chbox.Text = strCheckLngs[0];
            this.TopMost = true;
        }
        /// <summary>
        /// Close the warning dialog and return the value
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // OK is what ShowDialog returns to the caller. CheckShow can then be read for the
            // checkbox state.
            DialogResult = DialogResult.OK;
            Close();
        }
        public string EmailText
        {
            set { lbLine.Text = value; }
            get { return lbLine.Text; }
        }

        /// <summary>
        /// The text of the warning or error
        /// </summary>
        public string MessageText
        {
            set { lblWarning.Text = value; }
            get { return lblWarning.Text; }
        }

        /// <summary>
        /// The type of warning or error
        /// </summary>
        public string TypeOfWarning
        {
            set { tbType.Text = value; }
            get { return tbType.Text; }
        }

        /// <summary>
        /// Sets the language for the messages localization file
        /// </summary>
        public Localization Localization
        {
            set
            {
                localization = value;
                //Language dependent  
                if (localization != null)
                {
                    // The lookup key is the current English caption, so the translation replaces
                    // element 0 in place.
                    strMessageLngs[0] = localization.GetText(strMessageLngs[0]);  //using Localization from file MessageBoxLng.txt
                    strCheckLngs[0] = localization.GetText(strCheckLngs[0]);
                }
                //Trim string to be compatible with localization file and explorer
                truncate(strMessageLngs);
                truncate(strCheckLngs);
                chbox.Text = strCheckLngs[0];
                btnClose.Text = strMessageLngs[0];
            }
        }

        /// <summary>
        /// Only meaningful after the user has closed the dialog. It is never set in code, so it
        /// starts unchecked.
        /// </summary>
        public bool CheckShow
        {
            get { return chbox.Checked; }
        }

        public void InitializeProperties()
        {
            checkboxKey = string.Empty;
        }

        private void truncate(string[] str)
        {
            // Element 0 is replaced by element 1 when its text is five characters or fewer, or
            // when its first five characters equal Constants.DotConstant. Otherwise it stays. For
            // example, "Close" is exactly five characters, so without a longer lookup result the
            // button shows "Zavrit". "Do not show it again" is kept.
            int getLength = str[0].Length;
            if (getLength > 5)
            {
                string subLine = str[0].Substring(0, 5);
                if (subLine == Constants.DotConstant)
                {
                    str[0] = str[1];
                    return;
                }
            }
            else
            {
                str[0] = str[1];
            }
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released explicitly; the child controls are handled
            // by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.chbox = new System.Windows.Forms.CheckBox();
            this.tbType = new System.Windows.Forms.Label();
            this.lbLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 113);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(12, 25);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(0, 13);
            this.lblWarning.TabIndex = 4;
            // 
            // chbox
            // 
            this.chbox.AutoSize = true;
            this.chbox.Location = new System.Drawing.Point(12, 90);
            this.chbox.Name = "chbox";
            this.chbox.Size = new System.Drawing.Size(15, 14);
            this.chbox.TabIndex = 5;
            this.chbox.UseVisualStyleBackColor = true;
            // 
            // tbType
            // 
            this.tbType.AutoSize = true;
            this.tbType.Location = new System.Drawing.Point(108, 120);
            this.tbType.Name = "tbType";
            this.tbType.Size = new System.Drawing.Size(82, 13);
            this.tbType.TabIndex = 6;
            this.tbType.Text = "Type of Warning";
            this.tbType.Visible = false;
            // 
            // lbLine
            // 
            this.lbLine.AutoSize = true;
            this.lbLine.Location = new System.Drawing.Point(12, 48);
            this.lbLine.Name = "lbLine";
            this.lbLine.Size = new System.Drawing.Size(0, 13);
            this.lbLine.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.lbLine);
            this.Controls.Add(this.tbType);
            this.Controls.Add(this.chbox);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    //Computer-related settings
    public class Misc
    {
        /// <summary>
        /// Culture.CZECH maps to cs-CZ and any other value maps to en-US. Passing false for
        /// useUserOverride ignores the user's regional overrides. Only CurrentCulture changes, not
        /// CurrentUICulture. The method always returns 1.
        /// </summary>
        public static int SetCultureInfo(Constants.Culture culture)
        {
            CultureInfo cultureinfo; string value;
            switch (culture)
            {
                case Constants.Culture.CZECH:
                    value = "cs-CZ";
                    break;
                default:
                    value = "en-US";
                    break;
            }
            cultureinfo = new CultureInfo(value, false);
            Thread.CurrentThread.CurrentCulture = cultureinfo;
            return 1;
        }

        //Get Tekla Advanced Options
        public static void GetTeklaAdvancedOption(string variable, ref string variableValue)
        {
            // Passes straight through to the Tekla settings API, with the result coming back
            // through the ref parameter.
            TeklaStructuresSettings.GetAdvancedOption(variable, ref variableValue); 
        }
    }
}
