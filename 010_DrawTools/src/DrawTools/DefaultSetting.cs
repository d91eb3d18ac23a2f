using System;
using System.Windows.Forms;
using System.Drawing;
using DrawTools.Core;

namespace DrawTools
{
    public class DefaultSetting
    {
        #region Fields

        private const string constWindowStateNormal = "Normal";
        private const string constWindowStateMaximized = "Maximized";
        private const string constStringPartDelimiter = "|";

        private static DefaultSetting _instance;

        private pelnovel.Settings _settings;
        private int _whichDrawings;
        private string _options;
        private string _visibleTools;
        private string _windowGeometryString;
        private bool _contextMenuFileFullPath;

        private string _internalProgramCodeName = "cs_DrawDefiner";
        private string _programIdentifierNumber_1 = "DR001";
        private string _programIdentifierNumber_2 = "TS";
        private string _programName = "ZALVETIA Drawing Definer";
        private string _versionNumber = "v1.0.0";

        public DefaultSetting()
        {
            /* do nothing */
        }

        #endregion Fields

        #region Methods

        /// <summary>
        /// Provides access to only instance.
        /// </summary>
        public static DefaultSetting GetInstance()
        {
            // A single shared instance holds the settings in memory between saving and loading. It
            // is created on first request.
            if (_instance == null)
            {
                _instance = new DefaultSetting();
            }
            return _instance;
        }

        #endregion Methods

        #region Properties

        public pelnovel.Settings Settings
        {
            get
            {
                if (_settings == null)
                {
                    // The file is created lazily from DefSettingFilename, so the name is fixed at
                    // first access. Setting SettingFilename afterwards changes it on this same
                    // object.
                    _settings = new pelnovel.Settings(DefSettingFilename);
                }

                return _settings;
            }
        }
        public string ProgramName
        {
            get { return _programName; }
            set { }
        }
        public string VersionNumber
        {
            get { return _versionNumber; }
            set { }
        }
        public string InternalProgramCodeName
        {
            get { return _programIdentifierNumber_2; }
            set { }
        }
        public string ProgramIdentifierNumber
        {
            get
            {
                string temp = _programIdentifierNumber_1 + "_";

                // The suffix comes from the running Tekla Structures version, so this value can
                // differ between installations.
                temp += pelnovel.Constants.GetTSVersion();

                return temp;
            }
            set { }
        }
        public string DefSettingFilename
        {
            get
            {
                string tempString = string.Empty;

                // The name has the form cs_DrawDefiner_DR001_<TS version>.xml, which gives each
                // Tekla Structures version its own settings file.
                tempString += _internalProgramCodeName + "_" + ProgramIdentifierNumber + ".xml";

                return tempString;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets the Index of configuration of which drawings must be listed
        /// </summary>
        public int WhichDrawings
        {
            get
            {
                return _whichDrawings;
            }
            set
            {
                _whichDrawings = value;
            }
        }

        /// <summary>
        /// Gets or sets the Options Enum, to be saved/read from xml Settings file
        /// </summary>
        public string Options
        {
            get
            {
                return _options;
            }
            set
            {
                _options = value;
            }
        }

        /// <summary>
        /// Gets or sets the "window geometry" string value, to be saved/read from Settings file
        /// </summary>
        public string WindowGeometry
        {
            get { return _windowGeometryString; }
            set { _windowGeometryString = value; }
        }

        public string SettingFilename
        {
            get { return Settings.FileName; }
            set { Settings.FileName = value; }
        }

        public bool ContextMenuFileFullPath
        {
            get { return _contextMenuFileFullPath; }
            set { _contextMenuFileFullPath = value; }
        }

        /// <summary>
        /// Gets or sets the Enum-Sorted string of the PropertyGrids, to be saved/read from xml Settings file
        /// </summary>
        public string VisibleTools
        {
            get
            {
                return _visibleTools;
            }
            set
            {
            }
        }
        #endregion Properties

        #region Save / read default settings from file

        public bool SaveToFile()
        {
            try
            {
                // The key names here must match the ones used in ReadFromFile. "WindowsGeometry"
                // and "ContextMenuNameFullPath" differ from the property names.
                Settings.Open();

                Settings.Write("ProgramName", _programName);
                Settings.Write("VersionNumber", _versionNumber);
                Settings.Write("WhichDrawings", _whichDrawings);
                Settings.Write("Options", _options);
                Settings.Write("WindowsGeometry", _windowGeometryString);
                Settings.Write("ContextMenuNameFullPath", _contextMenuFileFullPath);
                Settings.Write("VisibleTools", _visibleTools);

                // A failure to open or save is swallowed, and the method returns true either way.
                // Callers cannot tell whether the file was written.
                Settings.Save();
            }
            catch
            {
                // do nothing
            }

            // anyway, program continues
            return true;
        }

        public bool ReadFromFile()
        {
            try
            {
                // If an exception is thrown anywhere below, the remaining fields keep their
                // earlier values and the method still returns true.
                Settings.Open();

                // If the key is absent, 2 is the default drawing filter.
                _whichDrawings = Settings.Read("WhichDrawings", 2);

                string tempDefaultString = string.Empty;
                // The default is 14 false flags, one per option. A stored string that is shorter
                // is padded up to 14 below. A longer one is kept as it is.
                for (int i = 0; i < 14; i++)
                {
                    tempDefaultString += Constants.C_DEFAULT_OPTION_FALSE;
                }

                _options = Settings.Read("Options", tempDefaultString);

                // sometimes (but rarely) due to some major issues, default settings are treated
                // as not saved, although they exist. So this expands, on reading, the default strings
                // to correct opions format...

                if (_options.Length < tempDefaultString.Length)
                {
                    // For example, a stored value of 10 characters gets 4 false flags appended, so
                    // indexes 10 to 13 read as off.
                    for (int i = 0, tempInt = System.Math.Abs(tempDefaultString.Length - _options.Length); i < tempInt; i++)
                    {
                        _options += Constants.C_DEFAULT_OPTION_FALSE;
                    }
                }

                _windowGeometryString = Settings.Read("WindowsGeometry", "");

                _contextMenuFileFullPath = Settings.Read("ContextMenuNameFullPath", false);

                tempDefaultString = string.Empty;
                // The visible tools default to 14 true flags, so a missing or short value shows
                // the tools that are not listed.
                for (int i = 0; i < 14; i++)
                {
                    tempDefaultString += Constants.C_DEFAULT_OPTION_TRUE;
                }

                _visibleTools = Settings.Read("VisibleTools", tempDefaultString);

                // sometimes (but rarely) due to some major issues, default settings are treated
                // as not saved, although they exist. So this expands, on reading, the default strings
                // to correct opions format...

                if (_visibleTools.Length < tempDefaultString.Length)
                {
                    for (int i = 0, tempInt = System.Math.Abs(tempDefaultString.Length - _visibleTools.Length); i < tempInt; i++)
                    {
                        _visibleTools += Constants.C_DEFAULT_OPTION_TRUE;
                    }
                }
            }
            catch
            {
                // do nothing
            }

            // anyway, program continues
            return true;
        }

        /// <summary>
        /// Applies the stored window geometry string to the form.
        /// </summary>
        /// <param name="formIn"></param>
        public void GeometryFromString(Form formIn)
        {
            // With no saved geometry the form keeps its designer start position and size.
            if (string.IsNullOrEmpty(_windowGeometryString))
            {
                return;
            }

            // else..
            string[] valuesFromString = _windowGeometryString.Split('|'); // returns x=0, y=1, Width=2, Height=3, WindowState=4, LastUpdateX=5, LastUpdateY=6

            // The stored string splits into eight parts:
            // x|y|width|height|state|centreX|centreY|screens. The screen part holds no '|', so it
            // stays whole. If the string has fewer parts, or a number part does not parse, this
            // method throws, because nothing here catches the exception.
            switch (valuesFromString[4])
            {
                case constWindowStateNormal:

                    // at this point the four variables do not hold the new state of the window geometry.
                    Point location = new Point(int.Parse(valuesFromString[0]), int.Parse(valuesFromString[1]));
                    Size size = new Size(int.Parse(valuesFromString[2]), int.Parse(valuesFromString[3]));

                    // Program preffers to revert whole sistem of screens
                    if (ScreensGeometryToString() == valuesFromString[7])
                    {
                        formIn.Location = location;
                        formIn.Size = size;

                        // Sets the position of the Form to be set manually. This requires the value of Location to be not null.
                        formIn.StartPosition = FormStartPosition.Manual;

                        // Normal
                        formIn.WindowState = FormWindowState.Normal;
                    }
                    break;

                case constWindowStateMaximized:

                    // Upasne pozicije su zbog pamcenja maximized vrednosti
                    // Position of the Form, when it was previously closed like maximized, need to be saved here in order to be opened maximized.
                    formIn.Location = new Point(int.Parse(valuesFromString[5]), int.Parse(valuesFromString[6]));
                    // Sets the position of the Form to be set manually. This requires the value of Location to be not null.
                    formIn.StartPosition = FormStartPosition.Manual;
                    formIn.WindowState = FormWindowState.Maximized;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the window geometry string of the form.
        /// </summary>
        /// <param name="mainForm"></param>
        public string GeometryToString(System.Windows.Forms.Form mainForm)
        {
            // The array holds the seven values with delimiters at the odd indexes, so
            // string.Concat yields one '|'-separated line.
            string[] tempString = new string[15];

            tempString[0] = mainForm.Location.X.ToString();
            tempString[1] = constStringPartDelimiter;
            tempString[2] = mainForm.Location.Y.ToString();
            tempString[3] = constStringPartDelimiter;
            tempString[4] = mainForm.Size.Width.ToString();
            tempString[5] = constStringPartDelimiter;
            tempString[6] = mainForm.Size.Height.ToString();
            tempString[7] = constStringPartDelimiter;
            tempString[8] = mainForm.WindowState.ToString();
            tempString[9] = constStringPartDelimiter;
            // The centre is the location plus half the size, using integer division. For example,
            // X=100 and Width=801 give 100+400=500. GeometryFromString reads this value back as
            // the location for a maximized window.
            tempString[10] = (mainForm.Location.X + (mainForm.Size.Width / 2)).ToString();
            tempString[11] = constStringPartDelimiter;
            tempString[12] = (mainForm.Location.Y + (mainForm.Size.Height / 2)).ToString();
            tempString[13] = constStringPartDelimiter;
            // This must stay the last part, at index 7 after the split. GeometryFromString
            // compares it with the live screen layout.
            tempString[14] = ScreensGeometryToString();

            return string.Concat(tempString);
        }
        public string ScreensGeometryToString()
        {
            string tempString = "";

            // Program preffers to revert whole sistem of screens
            foreach (Screen whichScreen in Screen.AllScreens)
            {
                // Each Rectangle is appended in its ToString form, such as
                // "{X=0,Y=0,Width=1920,Height=1040}". The result depends on both the order of the
                // screens and the taskbar area.
                tempString = string.Concat(tempString, whichScreen.WorkingArea);
            }

            return tempString;
        }
        #endregion Save / read default settings from file
    }
}
