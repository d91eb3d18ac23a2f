using System.Collections.Generic;
using pelnovel;

namespace DrawTools
{
    /// <summary>
    /// Singleton class for the drawing wizard settings: the drawing names and the file paths
    /// configured for them (one ';'-separated entry each, same index).
    /// </summary>
    public class WizardDefs : DrawingDefinerDefBase
    {
        private string programName = "CS Drawing Wizard (DR001 TS20.0)";
        private string versionNumber = "VERSION: 1.4.3";
        private static WizardDefs instance = null;
        public List<string> lstNameOfDrawing = new List<string>();
        public List<string> lstConfiguration = new List<string>();

        public static WizardDefs GetInstance()
        {
            if (instance == null)
            {
                instance = new WizardDefs();
            }

            return instance;
        }

        public override Settings Settings
        {
            get
            {
                if (settings == null) settings = new Settings(EmbeddedStringTable.LookupString(36631));
                return settings;
            }
        }

        public string ProgramName
        {
            get { return programName; }
        }

        public bool SaveToFile()
        {
            Settings.Open();
            Settings.Write(EmbeddedStringTable.LookupString(36544), programName);
            Settings.Write("VERSION", versionNumber);
            for (int i = 0; i < lstNameOfDrawing.Count; i++)
            {
                Settings.Write("NameOfDrawing" + i.ToString(EmbeddedStringTable.LookupString(36642)), lstNameOfDrawing[i]);
                Settings.Write("Configuration" + i.ToString(EmbeddedStringTable.LookupString(36642)), i < lstConfiguration.Count ? lstConfiguration[i] : string.Empty);
            }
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
            lstNameOfDrawing.Clear();
            lstConfiguration.Clear();
            GetDimList("NameOfDrawing", ref lstNameOfDrawing);
            GetDimList("Configuration", ref lstConfiguration);
            return found;
        }
    } // End of Class WizardDefs
} // End of Namespace DrawTools
