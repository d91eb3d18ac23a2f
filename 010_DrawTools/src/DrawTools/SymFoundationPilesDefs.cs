/*
 * Holds the foundation-pile symbol settings as one shared object. GetInstance creates it on first
 * use, and every later call returns that same object, so the values ReadFromFile loads are the
 * ones the pile symbol placer sees. ReadFromFile reads the single values and, only when the
 * settings file was handled, the eight parallel key and symbol lists; otherwise it refills the
 * lists with built-in pairs. SaveToFile writes the same values back under numbered keys, so a read
 * followed by a save leaves the file holding every value in use.
 */
using System.Collections.Generic;
using pelnovel;

namespace DrawTools
{
    /// <summary>
    /// Singleton class for settings information!
    /// </summary>
    public class SymFoundationPilesDefs : DrawingDefinerDefBase
    {
        //Attributes
        private string programName = "CS Foundation-Piles Symbol Definer (DR001 TS20.0)";
        private string versionNumber = "VERSION: 1.4.1";

        /// <summary>
        /// Used only when the Settings property first creates its object. That object is cached, so
        /// changing this field later has no effect, while SettingFilename renames the cached
        /// object's file.
        /// </summary>
        public string defSettingFilename = "\\DrawToolsSymFoundationPiles.ini";
        /// <summary>
        /// Parallel to lstSymbols: the symbol for lstProfiles[i] is lstSymbols[i]. The placer finds
        /// i with an exact string IndexOf on the pile's profile string. It uses
        /// SymbolForUndefinedPiles when the profile is absent or lstSymbols has no entry at that
        /// index.
        /// </summary>
        public List<string> lstProfiles = new List<string>();
        /// <summary>
        /// The placer splits each symbol on '@' and converts the second part to an integer mark
        /// index, e.g. "name@3" gives symbol file "name" with index 3. A symbol without '@' only
        /// logs a warning and places nothing.
        /// </summary>
        public List<string> lstSymbols = new List<string>();

        /// <summary>
        /// The cast unit position, design group mark and selection filter lists follow the same
        /// rule: each key list is paired by index with its symbol list, saved under its own two
        /// prefixes and reset together with the others.
        /// </summary>
        public List<string> lstCastUnitPos = new List<string>();
        public List<string> lstCastUnitPosSymbols = new List<string>();

        public List<string> lstDesignGroupMark = new List<string>();
        public List<string> lstDesignGroupMarkSymbols = new List<string>();

        public List<string> lstSelectionFilter = new List<string>();
        public List<string> lstSelectionFilterSymbols = new List<string>();

        /// <summary>
        /// A prefix plus a two-digit index forms a settings key, e.g. prefixProfile with i = 3
        /// gives "Profile_03" and i = 12 gives "Profile_12". The "00" format only pads, so i = 100
        /// would give "Profile_100".
        /// </summary>
        private string prefixProfile = "Profile_";
        private string prefixSymbol = "Symbol_";

        private string prefixCastUnitPos = "CastUnitPos_";
        private string prefixCastUnitPosSymbol = "CastUnitPosSymbol_";

        private string prefixDesignGroupMark = "DesignGroupMark_";
        private string prefixDesignGroupMarkSymbol = "DesignGroupMarkSymbol_";

        private string prefixSelectionFilter = "SelectionFilter_";
        private string prefixSelectionFilterSymbol = "SelectionFilterSymbol_";

        // Attributes of this class
        private static SymFoundationPilesDefs instance = null;
        private string nameOfView;
        private string nameOfFoundationpiles;
        private int methodOfSymbolPlacement;
        private string symbolForUndefinedPiles;

        /// <summary>
        /// returns the instance of this class
        /// </summary>
        public static SymFoundationPilesDefs GetInstance()
        {
            if (instance == null)
            {
                instance = new SymFoundationPilesDefs();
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
                // Created once and then reused by every Open, Read, Write and Save of this
                // instance.
                if (settings == null) settings = new Settings(defSettingFilename);
                return settings;
            }
        }

        /// <summary>
        /// Gets/sets the name of the view
        /// </summary>
        public string NameOfView
        {
            get { return nameOfView; }
            set { nameOfView = value; }
        }

        /// <summary>
        /// Gets/sets the name of the foundation piles
        /// </summary>
        public string NameOfFoundationpiles
        {
            get { return nameOfFoundationpiles; }
            set { nameOfFoundationpiles = value; }
        }

        /// <summary>
        /// Gets/sets the symbol for undefined piles
        /// </summary>
        public string SymbolForUndefinedPiles
        {
            get { return symbolForUndefinedPiles; }
            set { symbolForUndefinedPiles = value; }
        }

        /// <summary>
        /// Gets/sets the method of symbol placement
        /// </summary>
        public int MethodOfSymbolPlacement
        {
            get { return methodOfSymbolPlacement; }
            set { methodOfSymbolPlacement = value; }
        }


        /// <summary>
        /// Gets/sets the programname
        /// </summary>
        public string ProgramName
        {
            get { return programName; }
            // The setter ignores its value, so the program name and version written by SaveToFile
            // stay the ones fixed in the fields.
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
        /// Returns the current AttributesFilename as provided
        /// </summary>
        public string SettingFilename
        {
            // Reads and changes the file name of the cached Settings object. The placer quotes
            // this name in its warning when a symbol cannot be placed.
            get { return Settings.FileName; }
            set { Settings.FileName = value; }
        }


        /// <summary>
        /// Saving all attribute data to the settings file!
        /// </summary>
        public bool SaveToFile()
        {
            // Open comes before any Write, and Save comes after the last one. The two header keys
            // carry the program name and version ahead of the values.
            Settings.Open();
            Settings.Write(EmbeddedStringTable.LookupString(36544), programName);
            Settings.Write("VERSION", versionNumber);

            //----------------------------------------------------------------------------------
            Settings.Write("NameOfTopView", nameOfView);
            // The view name above is stored under NameOfTopView, the key ReadFromFile reads
            // nameOfView from, so the two must change together.
            Settings.Write("MethodOfSymbolPlacement", methodOfSymbolPlacement);
            Settings.Write("NameOfFoundationpiles", nameOfFoundationpiles);
            Settings.Write("SymbolForUndefinedPiles", symbolForUndefinedPiles);


            string strNameOfAttr = "";
            //----
            //Profiles
            for (int i = 0; i < numDimRefs; i++)
            {
                // Only indexes below numDimRefs are written, and a shorter list writes only the
                // keys it has, e.g. three profiles give Profile_00 to Profile_02. Each key list
                // and its symbol list are checked separately, so lists of unequal length save
                // unequal key sets.
                if (lstProfiles.Count > i)
                {
                    strNameOfAttr = prefixProfile + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstProfiles[i]);
                }
                if (lstSymbols.Count > i)
                {
                    strNameOfAttr = prefixSymbol + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstSymbols[i]);
                }
            }
            //----
            //CastUnitpos
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstCastUnitPos.Count > i)
                {
                    strNameOfAttr = prefixCastUnitPos + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstCastUnitPos[i]);
                }
                if (lstCastUnitPosSymbols.Count > i)
                {
                    strNameOfAttr = prefixCastUnitPosSymbol + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstCastUnitPosSymbols[i]);
                }
            }
            //----
            //DesignGroupMarks
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstDesignGroupMark.Count > i)
                {
                    strNameOfAttr = prefixDesignGroupMark + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstDesignGroupMark[i]);
                }
                if (lstDesignGroupMarkSymbols.Count > i)
                {
                    strNameOfAttr = prefixDesignGroupMarkSymbol + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstDesignGroupMarkSymbols[i]);
                }
            }
            //----
            //SelectionFilter
            for (int i = 0; i < numDimRefs; i++)
            {
                if (lstSelectionFilter.Count > i)
                {
                    strNameOfAttr = prefixSelectionFilter + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstSelectionFilter[i]);
                } 
                if (lstSelectionFilterSymbols.Count > i)
                {
                    strNameOfAttr = prefixSelectionFilterSymbol + i.ToString("00");
                    Settings.Write(strNameOfAttr, lstSelectionFilterSymbols[i]);
                }
            }


            Settings.Save();
            return true;
        }


        /// <summary>
        /// Reading all attribute data from the settings file!
        /// </summary>
        public override bool ReadFromFile(bool handleFile)
        {
            // Stays false when handleFile is false, and then the built-in pairs replace whatever
            // lists the file holds.
            bool fileHandled = false;
            if (handleFile)
            {
                fileHandled = HandleSettingFile();
            }
            // The single values below are read on every call, whether or not the file was handled.
            // The second argument of each Read is the default for that key, e.g. 1 for the
            // placement method.
            Settings.Open();
            //----------------------------------------------------------------------------------
            nameOfView = Settings.Read("NameOfTopView", "Attributesview NamedView3");
            methodOfSymbolPlacement = Settings.Read("MethodOfSymbolPlacement", 1);
            // The placer passes this pattern as the only entry of the name collection when it
            // tests whether a beam counts as a pile.
            nameOfFoundationpiles = Settings.Read("NameOfFoundationpiles", "EFS001S*");
            symbolForUndefinedPiles = Settings.Read("SymbolForUndefinedPiles", "INGENERIN_VONNIE");



            // The lists come from the file only here. Their pairing relies on the file holding
            // matching indexes under both prefixes, as SaveToFile writes them.
            if (fileHandled)
            {
                GetDimList(prefixProfile, ref lstProfiles);
                GetDimList(prefixSymbol, ref lstSymbols);
                GetDimList(prefixCastUnitPos, ref lstCastUnitPos);
                GetDimList(prefixCastUnitPosSymbol, ref lstCastUnitPosSymbols);
                GetDimList(prefixDesignGroupMark, ref lstDesignGroupMark);
                GetDimList(prefixDesignGroupMarkSymbol, ref lstDesignGroupMarkSymbols);
                GetDimList(prefixSelectionFilter, ref lstSelectionFilter);
                GetDimList(prefixSelectionFilterSymbol, ref lstSelectionFilterSymbols);
            }
            else
            {
                // Following just to make sure everything is empty
                lstProfiles.Clear();
                lstSymbols.Clear();
                lstCastUnitPos.Clear();
                lstCastUnitPosSymbols.Clear();
                lstDesignGroupMark.Clear();
                lstDesignGroupMarkSymbols.Clear();
                lstSelectionFilter.Clear();
                lstSelectionFilterSymbols.Clear();
                
                // Pairs are added two lines at a time so that each key and its symbol share an
                // index. Adding to one list without the other would shift every later pair.
                lstProfiles.Add("PO-100/20/5*");
                lstSymbols.Add("OMON_TR1");

                lstProfiles.Add("PO-150/20/5*");
                lstSymbols.Add("OMON_TR2");

                lstProfiles.Add("HP 100*");
                lstSymbols.Add("SIGN_L");

                lstProfiles.Add("HP 120*");
                lstSymbols.Add("SIGN_VX");

                lstProfiles.Add("Wppo-100x5-E*");
                lstSymbols.Add("SPT_040");

                lstProfiles.Add("Galfan 100-004-06.00*");
                lstSymbols.Add("SPT_046");

                lstProfiles.Add("Galfan 120 x 004x06.00 GAUTSCHI*");
                lstSymbols.Add("SPT_051");

                lstProfiles.Add("Schwitz 100X5.5-E06*");
                lstSymbols.Add("SIGN_GA");

                lstProfiles.Add("Psi 100X5.5-E06*");
                lstSymbols.Add("SIGN_GA");

                // These pairs come from the embedded string table and take the next indexes, just
                // as the literal pairs do.
                lstProfiles.Add(EmbeddedStringTable.LookupString(44874));
                lstSymbols.Add(EmbeddedStringTable.LookupString(44879));

                lstProfiles.Add(EmbeddedStringTable.LookupString(44914));
                lstSymbols.Add(EmbeddedStringTable.LookupString(44919));

                lstProfiles.Add(EmbeddedStringTable.LookupString(44826));
                lstSymbols.Add(EmbeddedStringTable.LookupString(44831));

                // Cast unit positions and design group marks "1" to "8" map to the same eight
                // symbols in both lists, the eighth taken from the string table.
                lstCastUnitPos.Add("1");
                lstCastUnitPosSymbols.Add("OMON_TR1");
                lstCastUnitPos.Add("2");
                lstCastUnitPosSymbols.Add("OMON_TR2");
                lstCastUnitPos.Add("3");
                lstCastUnitPosSymbols.Add("SIGN_L");
                lstCastUnitPos.Add("4");
                lstCastUnitPosSymbols.Add("SIGN_VX");
                lstCastUnitPos.Add("5");
                lstCastUnitPosSymbols.Add("SPT_046");
                lstCastUnitPos.Add("6");
                lstCastUnitPosSymbols.Add("SPT_040");
                lstCastUnitPos.Add("7");
                lstCastUnitPosSymbols.Add("SPT_051");
                lstCastUnitPos.Add("8");
                lstCastUnitPosSymbols.Add(EmbeddedStringTable.LookupString(44842));

                lstDesignGroupMark.Add("1");
                lstDesignGroupMarkSymbols.Add("OMON_TR1");
                lstDesignGroupMark.Add("2");
                lstDesignGroupMarkSymbols.Add("OMON_TR2");
                lstDesignGroupMark.Add("3");
                lstDesignGroupMarkSymbols.Add("SIGN_L");
                lstDesignGroupMark.Add("4");
                lstDesignGroupMarkSymbols.Add("SIGN_VX");
                lstDesignGroupMark.Add("5");
                lstDesignGroupMarkSymbols.Add("SPT_046");
                lstDesignGroupMark.Add("6");
                lstDesignGroupMarkSymbols.Add("SPT_040");
                lstDesignGroupMark.Add("7");
                lstDesignGroupMarkSymbols.Add("SPT_051");
                lstDesignGroupMark.Add("8");
                lstDesignGroupMarkSymbols.Add(EmbeddedStringTable.LookupString(44842));

                // Only two selection filter pairs are built in, and they repeat the first two
                // profile pairs.
                lstSelectionFilter.Add("PO-100/20/5*");
                lstSelectionFilterSymbols.Add("OMON_TR1");
                lstSelectionFilter.Add("PO-150/20/5*");
                lstSelectionFilterSymbols.Add("OMON_TR2");
            }

            // Tells callers whether the lists came from the file or from the built-in pairs.
            return fileHandled;
        }
    } // End of Class SymFoundationPilesDefs
} // End of Namespace DrawTools 
