using pelnovel;

namespace DrawTools
{
    /// <summary>
    /// Singleton class for the settings of the concrete view dimensioning tool 1 (tool
    /// DimConcreteView); the file holds the program name and version.
    /// </summary>
    public class DimConcreteView1Defs : DrawingDefinerDefBase
    {
        private string programName = "CS Concrete View 1 Dimensioner (DR001 TS20.0)";
        private string versionNumber = "VERSION: 1.4.3";
        private static DimConcreteView1Defs instance = null;

        public static DimConcreteView1Defs GetInstance()
        {
            if (instance == null)
            {
                instance = new DimConcreteView1Defs();
            }

            return instance;
        }

        public override Settings Settings
        {
            get
            {
                if (settings == null) settings = new Settings(EmbeddedStringTable.LookupString(36838));
                return settings;
            }
        }

        public bool SaveToFile()
        {
            Settings.Open();
            Settings.Write(EmbeddedStringTable.LookupString(36544), programName);
            Settings.Write("VERSION", versionNumber);
            Settings.Save();
            return true;
        }

        public override bool ReadFromFile(bool handleFile)
        {
            bool found = false;
            if (handleFile)
            {
                found = HandleSettingFile();
            }
            Settings.Open();
            return found;
        }
    } // End of Class DimConcreteView1Defs
} // End of Namespace DrawTools
