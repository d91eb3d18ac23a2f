using pelnovel;

namespace DrawTools
{
    /// <summary>
    /// Singleton class for the settings of the concrete view dimensioning tool 2 (tool
    /// DimConcreteView2); the file holds the program name and version.
    /// </summary>
    public class DimConcreteView2Defs : DrawingDefinerDefBase
    {
        private string programName = "CS Concrete View 2 Dimensioner (DR001 TS20.0)";
        private string versionNumber = "VERSION: 1.4.3";
        private static DimConcreteView2Defs instance = null;

        public static DimConcreteView2Defs GetInstance()
        {
            if (instance == null)
            {
                instance = new DimConcreteView2Defs();
            }

            return instance;
        }

        public override Settings Settings
        {
            get
            {
                if (settings == null) settings = new Settings(EmbeddedStringTable.LookupString(36758));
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
    } // End of Class DimConcreteView2Defs
} // End of Namespace DrawTools
