/*
 * Holds the settings of the curved radial dimension tool as one shared instance. They cover the
 * front view name, reversed point order, reference line counts, offsets, the dimension attribute
 * file, and seven parallel lists of per-secondary-profile overrides. ReadFromFile fills the values
 * from the settings file with fixed defaults, and SaveToFile writes them back, storing list
 * entries under a prefix plus a two-digit index. The lists are matched by position: the drawer
 * takes the index of a matching name in lstNameSecondaryProfile and reads every other list at that
 * index.
 */
using System.Collections.Generic;

namespace DrawTools
{
    /// <summary>
    /// Klasse für Settingsdatei
    /// </summary>
    public class CurvedDimlinesDefs : DrawingDefinerDefBase
    {
        /// <summary>
        /// Readonly - Programname along with private variable
        /// </summary>
        private string               programName_     = "DR001_TS20.0_Crossection_Drawing_Definer";
        /// <summary>
        /// The empty setter discards any assigned value, so the property keeps its initial string.
        /// </summary>
        public string                ProgramName      { get => programName_; set { } }
        /// <summary>
        /// Readonly - VersionNumber along with private variable
        /// </summary>
        private string               versionNumber_   = "v1.0.1.0_TS20.0";
        public string                VersionNumber    { get => versionNumber_; set { } }

        /// <summary>
        /// Selbstinstaz der Klasse
        /// Prinzip des Singleton-Musters
        /// </summary>
        private static CurvedDimlinesDefs instance_;

        /// <summary>
        /// Prinzip des Singleton-Musters (Lazy Instantiation)
        /// </summary>
        /// <returns></returns>
        public static CurvedDimlinesDefs GetInstance()
        {
            // Created on the first call and reused afterwards, so changes made by one caller are
            // seen by every other caller.
            if (instance_ == null)
            {
                instance_ = new CurvedDimlinesDefs();
            }
            return instance_;
        }

        /// <summary>
        /// Handle to the settings file of the program
        /// </summary>
        public override pelnovel.Settings Settings
        {
            get
            {
                // Created on first access with the name "Programdata" and stored in the base class
                // field.
                if (settings == null)
                    settings = new pelnovel.Settings("Programdata");

                return (pelnovel.Settings)settings;
            }
        }

        /// <summary>
        /// Variable für Bemaßungssetzung auf Testmodus
        /// </summary>
        private bool testMode_ = false;
        /// <summary>
        /// Not read or written by ReadFromFile or SaveToFile, so it stays false unless code sets
        /// it. When true, the drawer adds point labels.
        /// </summary>
        public bool TestMode
        {
            get
            {
                return testMode_;
            }
            set
            {
                testMode_ = value;
            }
        }

        private string  nameOfFrontView_;
        /// <summary>
        /// Passed by the drawer to HandleThisView to choose which views are processed.
        /// </summary>
        public string   NameOfFrontView
        {
            get
            {
                return nameOfFrontView_;
            }
            set
            {
                nameOfFrontView_ = value;
            }
        }

        //Vertical distance from the dimension line of the reference to the contour
        private double startDistanceVerticalDimensionLineLeft_;
        /// <summary>
        /// For the main part this is the first left-side offset. The drawer negates it to get the
        /// first right-side offset.
        /// </summary>
        public  double StartDistanceVerticalDimensionLineLeft
        {
            get
            {
                return startDistanceVerticalDimensionLineLeft_;
            }
            set
            {
                startDistanceVerticalDimensionLineLeft_ = value;
            }
        }

        //distance between the dimensions
        private double stepDistanceHorizontalDimensionLine_;
        /// <summary>
        /// Added to the left offset and subtracted from the right offset after each dimension.
        /// </summary>
        public  double StepDistanceHorizontalDimensionLine
        {
            get
            {
                return stepDistanceHorizontalDimensionLine_;
            }
            set
            {
                stepDistanceHorizontalDimensionLine_ = value;
            }
        }

        //Settings for the radial dimension
        private string dimLineSetting_;
        /// <summary>
        /// An empty string makes the drawer use built-in default attributes instead of loading an
        /// attribute file.
        /// </summary>
        public string DimLineSetting
        {
            get
            {
                return dimLineSetting_;
            }
            set
            {
                dimLineSetting_ = value;
            }
        }

        // External Curve
        private int numberReferenceLineOuter_;
        /// <summary>
        /// Number of copies of the outer point set that are drawn. Each copy becomes one dimension
        /// at the next offset, and 0 draws none.
        /// </summary>
        public int NumberReferenceLineOuter
        {
            get
            {
                return numberReferenceLineOuter_;
            }
            set
            {
                numberReferenceLineOuter_ = value;
            }
        }

        // Center Curve
        private int numberReferenceLineCenter_;
        public int NumberReferenceLineCenter
        {
            get
            {
                return numberReferenceLineCenter_;
            }
            set
            {
                numberReferenceLineCenter_ = value;
            }
        }

        // Internal Curve
        private int numberReferenceLineInner_;
        public int NumberReferenceLineInner
        {
            get
            {
                return numberReferenceLineInner_;
            }
            set
            {
                numberReferenceLineInner_ = value;
            }
        }

        // Reversed point order in the section view
        private bool reversedSectionview_;
        /// <summary>
        /// When true, the drawer passes the curve points as 2,1,0 and the reference points as 4,3.
        /// </summary>
        public bool ReversedSectionview
        {
            get
            {
                return reversedSectionview_;
            }
            set
            {
                reversedSectionview_ = value;
            }
        }



        /// <summary> 
        /// //Settingsdatei schreiben
        /// </summary>
        /// <returns>erfolg</returns>
        public bool SaveToFile()
        {
            // The file is opened before the writes and saved at the end. The method returns true
            // in every path that completes.
            Settings.Open();

            //Einstellung vom Programmname in Settings schreiben
            Settings.Write("ProgrammName", programName_);

            //Einstellung von der Programmversion in Settings schreiben
            Settings.Write("ProgrammVersion", versionNumber_);

            //Einstellung von der Vorderansicht in Settings schreiben
            Settings.Write("NameOfFrontView", nameOfFrontView_);

            // Einstellungen für die Bemaßung schreiben
            Settings.Write("ReversedSectionview", reversedSectionview_);
            Settings.Write("NumberReferenceLineOuter", numberReferenceLineOuter_);
            Settings.Write("NumberReferenceLineCenter", numberReferenceLineCenter_);
            Settings.Write("NumberReferenceLineInner", numberReferenceLineInner_);

            // Key names must match those in ReadFromFile, or stored values are not found and
            // defaults are used instead.
            Settings.Write("EinstellungBemassungLinie", dimLineSetting_);
            Settings.Write("StartDistanceVerticalDimensionLineLeft", startDistanceVerticalDimensionLineLeft_);
            Settings.Write("StepDistanceHorizontalDimensionLine", stepDistanceHorizontalDimensionLine_);

            string SettingsMedium = "";

            // Writes at most numDimRefs entries per list and stops earlier at the list's end.
            // Index 3 of the outer counts is stored as "numberReferenceLineOuter_03".
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstNameSecondaryProfile.Count > i)
                {
                    SettingsMedium = lstSecProfileAtt + i.ToString("00");

                    Settings.Write(SettingsMedium, lstNameSecondaryProfile[i]);
                }
            }
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstNumberReferenceLineOuter.Count > i)
                {
                    SettingsMedium = lstNumRefLinOutAtt + i.ToString("00");
                    Settings.Write(SettingsMedium, lstNumberReferenceLineOuter[i]);
                }
            }
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstNumberReferenceLineCenter.Count > i)
                {
                    SettingsMedium = lstNumRefLinCenterAtt + i.ToString("00");
                    Settings.Write(SettingsMedium, lstNumberReferenceLineCenter[i]);
                }
            }
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstNumberReferenceLineInner.Count > i)
                {
                    SettingsMedium = lstNumRefLinInnerAtt + i.ToString("00");
                    Settings.Write(SettingsMedium, lstNumberReferenceLineInner[i]);
                }
            }
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstDimLineSetting.Count > i)
                {
                    SettingsMedium = lstDimLineSettingAtt + i.ToString("00");
                    Settings.Write(SettingsMedium, lstDimLineSetting[i]);
                }
            }
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstStartDistanceVerticalDimensionLineLeft.Count > i)
                {
                    SettingsMedium = lstStartDistVertDimLineLeftAtt + i.ToString("00");
                    Settings.Write(SettingsMedium, lstStartDistanceVerticalDimensionLineLeft[i]);
                }
            }
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstStepDistanceHorizontalDimensionLine.Count > i)
                {
                    SettingsMedium = lstStepDistHoriDimLineAtt + i.ToString("00");
                    Settings.Write(SettingsMedium, lstStepDistanceHorizontalDimensionLine[i]);
                }
            }

            //Setting in Datei speichern
            Settings.Save();

            return true;
        }

        public override bool ReadFromFile(bool handleFile)
        {
            bool anyStored = false;
            if (handleFile)
            {
                // The result of HandleSettingFile decides whether the lists are read from stored
                // keys or reset to one default entry.
                anyStored = HandleSettingFile();
            }

            //Einstellung ggfs. aus Datei lesen
            Settings.Open();

            // The default front view name comes from the string table.
            nameOfFrontView_ = Settings.Read("NameOfFrontView", EmbeddedStringTable.LookupString(36134));
            reversedSectionview_ = Settings.Read("ReversedSectionview", false);
            // Defaults apply where a key is missing: offset 16, step 10, two outer lines, two
            // inner lines and no center line.
            startDistanceVerticalDimensionLineLeft_ = Settings.Read("StartDistanceVerticalDimensionLineLeft", 16);
            stepDistanceHorizontalDimensionLine_ = Settings.Read("StepDistanceHorizontalDimensionLine", 10);
            dimLineSetting_ = Settings.Read("EinstellungBemassungLinie", "DR001_Balusterstutze_Endbemassung_HULeft_V2.cdl");
            numberReferenceLineOuter_ = Settings.Read("NumberReferenceLineOuter", 2);
            numberReferenceLineCenter_ = Settings.Read("NumberReferenceLineCenter", 0);
            numberReferenceLineInner_ = Settings.Read("NumberReferenceLineInner", 2);

            if (anyStored)
            {
                // Each call fills its list from the keys carrying the given prefix.
                GetDimList(lstSecProfileAtt, ref lstNameSecondaryProfile);
                GetDimList(lstNumRefLinOutAtt, ref lstNumberReferenceLineOuter);
                GetDimList(lstNumRefLinCenterAtt, ref lstNumberReferenceLineCenter);
                GetDimList(lstNumRefLinInnerAtt, ref lstNumberReferenceLineInner);
                GetDimList(lstDimLineSettingAtt, ref lstDimLineSetting);
                GetDimList(lstStartDistVertDimLineLeftAtt, ref lstStartDistanceVerticalDimensionLineLeft);
                GetDimList(lstStepDistHoriDimLineAtt, ref lstStepDistanceHorizontalDimensionLine);
            }
            else
            {
                // Without stored entries, every list is reset to one entry for "Block_750mm": one
                // outer line, one inner line, no center line, no attribute file, offset 16 and
                // step 10. Clearing first keeps the seven lists the same length.
                lstNameSecondaryProfile.Clear();
                lstNumberReferenceLineOuter.Clear();
                lstNumberReferenceLineInner.Clear();
                lstNumberReferenceLineCenter.Clear();
                lstDimLineSetting.Clear();
                lstStartDistanceVerticalDimensionLineLeft.Clear();
                lstStepDistanceHorizontalDimensionLine.Clear();

                lstNameSecondaryProfile.Add("Block_750mm");
                lstNumberReferenceLineOuter.Add(1);
                lstNumberReferenceLineCenter.Add(0);
                lstNumberReferenceLineInner.Add(1);
                lstDimLineSetting.Add("");
                lstStartDistanceVerticalDimensionLineLeft.Add(16);
                lstStepDistanceHorizontalDimensionLine.Add(10);
            }

            // Returns true regardless of what was found in the file.
            return true;
        }

        // Constant for dynamic naming of the dimensionset

        public List<string> lstNameSecondaryProfile = new List<string>();
        /// <summary>
        /// Each list pairs with a key prefix, to which SaveToFile appends a two-digit index.
        /// </summary>
        const  string                lstSecProfileAtt = "NameSecondaryProfile_";

        public List<int>             lstNumberReferenceLineOuter = new List<int>();
        const  string                lstNumRefLinOutAtt = "numberReferenceLineOuter_";

        public List <int>            lstNumberReferenceLineCenter = new List<int>();
        const  string                lstNumRefLinCenterAtt = "numberReferenceLineCenter_";

        public List <int>            lstNumberReferenceLineInner = new List<int>();
        const  string                lstNumRefLinInnerAtt = "numberReferenceLineInner_";

        public List <string>         lstDimLineSetting = new List<string>();
        const  string                lstDimLineSettingAtt = "EinstellungBemassungLinie_";

        public List<double> lstStartDistanceVerticalDimensionLineLeft = new List<double>();
        /// <summary>
        /// The prefix differs from the list name. Renaming it would stop existing files from being
        /// read back.
        /// </summary>
        const string lstStartDistVertDimLineLeftAtt = "listStartDistanceVerticalDimensionLineLeft_";

        public List<double> lstStepDistanceHorizontalDimensionLine = new List<double>();
        const string lstStepDistHoriDimLineAtt = "lstStepDistanceHorizontalDimensionLine_";

    }
}
