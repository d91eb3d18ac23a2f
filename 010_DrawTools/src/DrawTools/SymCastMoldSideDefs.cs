using pelnovel;

namespace DrawTools
{
    /// <summary>
    /// Singleton class for settings information!
    /// </summary>
    public class SymCastMoldSideDefs : DrawingDefinerDefBase
    {
        //Attributes
        private string programName = "CS Castside-Moldside Symbol Definer (DR001 TS20.0)";
        /// <summary>
        /// The version string is written to the settings file on every save, so a change here shows
        /// in the next saved file.
        /// </summary>
        private string versionNumber = "VERSION: 1.4.2";
        // Attributes of this class
        private static SymCastMoldSideDefs instance = null;
        private string nameOfTopView;
        private bool drawSymbolOnCastside;
        private string symbolOfCastside;
        private int symbolOfCastsideHeight;
        private bool drawSymbolOnMoldside;
        private string symbolOfMoldside;
        private int symbolOfMoldsideHeight;
        private int borderDistanceOnCastSide;
        private int borderDistanceOnMoldSide;

        /// <summary>
        /// returns the instance of this class
        /// </summary>
        public static SymCastMoldSideDefs GetInstance()
        {
            // The instance is created lazily and without locking, so it relies on being reached
            // from one thread only.
            if (instance == null)
            {
                instance = new SymCastMoldSideDefs();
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
                // The settings object is created on first use, so the file name is fixed by the
                // first read of this property.
                if (settings == null) settings = new Settings(EmbeddedStringTable.LookupString(43769));
                return settings;
            }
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
        /// Gets/sets if symbols are to be drawn on castside
        /// </summary>
        public bool DrawSymbolOnCastside
        {
            get { return drawSymbolOnCastside; }
            set { drawSymbolOnCastside = value; }
        }

        /// <summary>
        /// Gets/sets the symbol to be placed on castside
        /// </summary>
        public string SymbolOfCastside
        {
            get { return symbolOfCastside; }
            set { symbolOfCastside = value; }
        }

        /// <summary>
        /// Gets/sets the symbol height to be placed on castside
        /// </summary>
        public int SymbolOfCastsideHeight
        {
            get { return symbolOfCastsideHeight; }
            set { symbolOfCastsideHeight = value; }
        }

        /// <summary>
        /// Gets/sets if symbols are to be drawn on moldside
        /// </summary>
        public bool DrawSymbolOnMoldside
        {
            get { return drawSymbolOnMoldside; }
            set { drawSymbolOnMoldside = value; }
        }

        /// <summary>
        /// Gets/sets the symbol to be placed on moldside
        /// </summary>
        public string SymbolOfMoldside
        {
            get { return symbolOfMoldside; }
            set { symbolOfMoldside = value; }
        }

        /// <summary>
        /// Gets/sets the symbol height to be placed on moldside
        /// </summary>
        public int SymbolOfMoldsideHeight
        {
            get { return symbolOfMoldsideHeight; }
            set { symbolOfMoldsideHeight = value; }
        }

        /// <summary>
        /// Gets/sets the border distance on moldside
        /// </summary>
        public int BorderDistanceOnMoldSide
        {
            get { return borderDistanceOnMoldSide; }
            set { borderDistanceOnMoldSide = value; }
        }

        /// <summary>
        /// Gets/sets the border distance on castside
        /// </summary>
        public int BorderDistanceOnCastSide
        {
            get { return borderDistanceOnCastSide; }
            set { borderDistanceOnCastSide = value; }
        }


        /// <summary>
        /// Gets/sets the ProgramName
        /// </summary>
        public string ProgramName
        {
            get { return programName; }
            // The setter ignores the value, so the program name always stays the one set in the
            // field.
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
            // The file is opened before writing and saved after all keys are written, so every key
            // of one save lands in the same file.
            Settings.Open();
            Settings.Write(EmbeddedStringTable.LookupString(36544), programName);
            Settings.Write("VERSION", versionNumber);

            //----------------------------------------------------------------------------------
            Settings.Write("NameOfTopView", nameOfTopView);
            // The key names here must match the names used in ReadFromFile, or saved values are
            // lost on the next read.
            Settings.Write("DrawSymbolOnCastside", drawSymbolOnCastside);
            Settings.Write("SymbolOfCastside", symbolOfCastside);
            Settings.Write("SymbolOfCastsideHeight", symbolOfCastsideHeight);
            Settings.Write("BorderDistanceOnCastSide", borderDistanceOnCastSide);
            Settings.Write("DrawSymbolOnMoldside", drawSymbolOnMoldside);
            Settings.Write("SymbolOfMoldside", symbolOfMoldside);
            Settings.Write("SymbolOfMoldsideHeight", symbolOfMoldsideHeight);
            Settings.Write("BorderDistanceOnMoldSide", borderDistanceOnMoldSide);

            Settings.Save();
            return true;
        }

        /// <summary>
        /// Reading all attribute data from the settings file!
        /// </summary>
        public override bool ReadFromFile(bool handleFile)
        {
            // The setting file is prepared before it is opened, so reading sees the file chosen
            // there.
            if (handleFile)
            {
                HandleSettingFile();
            }
            Settings.Open();
            //----------------------------------------------------------------------------------
            nameOfTopView = Settings.Read("NameOfTopView", "Contactview NamedView4");
            drawSymbolOnCastside = Settings.Read("DrawSymbolOnCastside", true);
            symbolOfCastside = Settings.Read("SymbolOfCastside", "CastsideSymbol");
            // Symbol height defaults differ per side, 9 on castside and 10 on moldside.
            symbolOfCastsideHeight = Settings.Read("SymbolOfCastsideHeight", 9);
            borderDistanceOnCastSide = Settings.Read("BorderDistanceOnCastSide", 50);
            // Only the castside symbol is drawn by default; the moldside needs to be enabled in
            // the file.
            drawSymbolOnMoldside = Settings.Read("DrawSymbolOnMoldside", false);
            symbolOfMoldside = Settings.Read("SymbolOfMoldside", "MoldsideSymbol");
            symbolOfMoldsideHeight = Settings.Read("SymbolOfMoldsideHeight", 10);
            borderDistanceOnMoldSide = Settings.Read("BorderDistanceOnMoldSide", 50);

            return true;
        }
    } // End of Class SymCastMoldSideDefs
} // End of Namespace DrawTools
