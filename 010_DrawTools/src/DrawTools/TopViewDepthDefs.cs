using pelnovel;

namespace DrawTools
{
    /// <summary>
    /// Singleton class for settings information!
    /// </summary>
    public class TopViewDepthDefs : DrawingDefinerDefBase
    {
        //Attributes
        private string programName = "CS Top-View Depth Definer (DR001 TS20.0)";
        private string versionNumber = "VERSION: 1.4.3";
        // Attributes of this class
        private static TopViewDepthDefs instance = null;
        private int topViewDepthValue;
        private string nameOfTopView;
        private bool hideParts;
        private bool setTopViewDepthUp;
        private int depthUpValue;

        /// <summary>
        /// returns the instance of this class
        /// </summary>
        public static TopViewDepthDefs GetInstance()
        {
            if (instance == null)
            {
                instance = new TopViewDepthDefs();
            }

            return instance;
        }

        /// <summary>
        /// Virtual property returning the associated Settings-Class
        /// </summary>
        public override Settings Settings
        {
            get
            {
                if (settings == null) settings = new Settings(EmbeddedStringTable.LookupString(44608));
                return settings;
            }
        }

        /// <summary>
        /// Gets/sets the top view depth
        /// </summary>
        public int TopViewDepthValue
        {
            get { return topViewDepthValue; }
            set { topViewDepthValue = value; }
        }

        /// <summary>
        /// Gets/sets the name of the top view
        /// </summary>
        public string NameOfTopView
        {
            get { return nameOfTopView; }
            set { nameOfTopView = value; }
        }

        /// <summary>
        /// Gets/sets if parts sre to be hidden
        /// </summary>
        public bool HideParts
        {
            get { return hideParts; }
            set { hideParts = value; }
        }

        /// <summary>
        /// Gets/sets if top view depth is to be set up
        /// </summary>
        public bool SetTopViewDepthUp
        {
            get { return setTopViewDepthUp; }
            set { setTopViewDepthUp = value; }
        }

        /// <summary>
        /// Gets/sets the depth up value
        /// </summary>
        public int DepthUpValue
        {
            get { return depthUpValue; }
            set { depthUpValue = value; }
        }


        /// <summary>
        /// Gets/sets the ProgramName
        /// </summary>
        public string ProgramName
        {
            get { return programName; }
            set { }
        }

        /// <summary>
        /// Gets/sets the VersionNumber
        /// </summary>
        public string VersionNumber
        {
            get { return versionNumber; }
            set { }
        }

        /// <summary>
        /// Saving all attribute data to the settings file!
        /// </summary>
        public bool SaveToFile()
        {
            Settings.Open();
            Settings.Write(EmbeddedStringTable.LookupString(36544), programName);
            Settings.Write("VERSION", versionNumber);
            //----------------------------------------------------------------------------------

            Settings.Write("TopViewDepthValue", topViewDepthValue);
            Settings.Write("NameOfTopView", nameOfTopView);
            Settings.Write("HideParts", hideParts);
            Settings.Write("SetTopViewDepthUp", setTopViewDepthUp);
            Settings.Write("DepthUpValue", depthUpValue);

            Settings.Save();
            return true;
        }

        /// <summary>
        /// Reading all attribute data from the settings file!
        /// </summary>
        public override bool ReadFromFile(bool handleFile)
        {
            if (handleFile)
            {
                HandleSettingFile();
            }
            Settings.Open();

            //----------------------------------------------------------------------------------
            topViewDepthValue = Settings.Read("TopViewDepthValue", 400);
            nameOfTopView = Settings.Read("NameOfTopView", "Attributesview NamedView3");
            hideParts = Settings.Read("HideParts", true);
            setTopViewDepthUp = Settings.Read("SetTopViewDepthUp", false);
            // The upper depth of 1000 is applied only when SetTopViewDepthUp is true.
            depthUpValue = Settings.Read("DepthUpValue", 1000);

            return true;
        }
    } // End of Class TopViewDepthDefs
} // End of Namespace DrawTools 
