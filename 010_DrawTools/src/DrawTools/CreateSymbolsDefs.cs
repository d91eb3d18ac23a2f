/*
 * Holds the symbol-creation tool's persisted options in a single shared instance and moves them to
 * and from a Settings file. ReadFromFile can first let the base class locate the settings file. It
 * then reads the scalar options with fallback values. Finally it either loads three indexed string
 * lists or resets each list to one default entry. SaveToFile writes the scalars and every list
 * element, each element under its list's key prefix plus its index, and then saves the file.
 * Callers share the public list fields through GetInstance, so one caller's edits are seen by all.
 */
using pelnovel;
using DrawTools.Core;
using System.Collections.Generic;
using Tekla.Structures;


namespace DrawTools
{
    public class CreateSymbolsDefs : DrawingDefinerDefBase
	{
        //================================================
        // Interface
		
        public static CreateSymbolsDefs GetInstance()
		{
			// The first call creates the instance and later calls return that same object, so
			// every caller reads and edits the same fields and lists.
			if (instance == null)
			{
                instance  = new CreateSymbolsDefs();
				
			}
			return instance;
		}
        //---------------------------------
        // Accessing Settings
        override public Settings  Settings
        {
            get
            {
                // Created on first access from a looked-up file name. Assigning SettingName (base
                // class) replaces it through the inherited setter, and this getter then returns
                // the replacement.
                if (this.settings == null)
                {
					this.settings = new Settings(EmbeddedStringTable.LookupString(36641));
                }
                return (this.settings);
            }
        }

        public string NameOfFrontView
        {
            get { return this.nameOfFrontView; }
            set { this.nameOfFrontView = value; }
        }

        public string ProgramName
        {
            get { return this.programName; }
            // Assignments are discarded, so the value SaveToFile writes is always the one from the
            // field initializer.
            set { }
        }

        public string VersionNumber
        {
            get { return this.versionNumber; }
            set { }
        }

        public bool UseSelectionfilterInsteadOfName
        {
            get { return this.useSelectionfilterInsteadOfName; }
            set { this.useSelectionfilterInsteadOfName = value; }
        }

        public int SymbolSize
        {
            get { return this.symbolSize; }
            set { this.symbolSize = value; }
        }
        //===========================================================
        // 
        //===========================================================
        public bool SaveToFile()
        {



            // Open comes before the writes and Save after them. The file written is whatever
            // Settings.FileName holds now, which HandleSettingFile may have redirected during an
            // earlier ReadFromFile.
            this.Settings.Open();



            this.Settings.Write(EmbeddedStringTable.LookupString(36544),              this.programName);
            this.Settings.Write(EmbeddedStringTable.LookupString(36604),              this.versionNumber);
            this.Settings.Write(EmbeddedStringTable.LookupString(36596),              this.nameOfFrontView);
            this.Settings.Write(EmbeddedStringTable.LookupString(36580), this.useSelectionfilterInsteadOfName);
            this.Settings.Write(EmbeddedStringTable.LookupString(36484),              this.symbolSize);

            

            string oneDimStr;

            int index;

            // Element i of a list goes under the list's prefix plus i, formatted with a looked-up
            // format string, for i from 0 to numDimRefs-1 (100 by default). The Count check skips
            // indexes past the end: a 3-entry list writes keys for 0, 1 and 2, and the other 97
            // passes write nothing.
            for(index=0 ; index<this.numDimRefs; index++)
            {
                if (this.lstEmbedName.Count > index)
                {
                    oneDimStr     = this.embedNameStr + index.ToString(EmbeddedStringTable.LookupString(36642));
                    this.Settings.Write( oneDimStr , this.lstEmbedName[index]);
                }
            }
            for(index = 0 ; index<this.numDimRefs; index++)
            {
                if (this.lstSymbolCastSide.Count > index)
                {
                    oneDimStr     = this.symbolCastSideStr + index.ToString(EmbeddedStringTable.LookupString(36642));
                    this.Settings.Write( oneDimStr , this.lstSymbolCastSide[index]);
                }
            }

            for(index = 0 ; index<this.numDimRefs; index++)
            {
                if (this.lstSymbolMoldSide.Count > index)
                {
                    oneDimStr     = this.symbolMoldSideStr + index.ToString(EmbeddedStringTable.LookupString(36642));
                    this.Settings.Write( oneDimStr , this.lstSymbolMoldSide[index]);
                }
            }

            this.Settings.Save();

            return (true);
        }
        //-------------------------------------------------------
		//-------------------------------------------------------
		public override bool  ReadFromFile(bool handleFile)
		{

            bool settingFileFound = false;

            // With false, no search is done and settingFileFound stays false, so the lists below
            // are reset to defaults. WriteDefaultConfigurationFile relies on this.
            if (handleFile)
            {
                settingFileFound = this.HandleSettingFile();
            }

			this.Settings.Open();

            // Each Read's second argument is the fallback value. symbolSize falls back to 6 and
            // the selection-filter flag to false.
            this.nameOfFrontView                 = this.Settings.Read(EmbeddedStringTable.LookupString(36596) , EmbeddedStringTable.LookupString(36531));


            this.useSelectionfilterInsteadOfName = this.Settings.Read(EmbeddedStringTable.LookupString(36580), false);

            this.symbolSize                      = this.Settings.Read(EmbeddedStringTable.LookupString(36484),  6);

            // The lists are loaded only when a settings file was found. A list can come back empty
            // if none of its numbered keys are present.
            if (settingFileFound)
            {
                this.GetDimList(this.embedNameStr,      ref this.lstEmbedName);
                this.GetDimList(this.symbolCastSideStr, ref this.lstSymbolCastSide);
                this.GetDimList(this.symbolMoldSideStr, ref this.lstSymbolMoldSide);
            }
            else
            {
                // Each list is cleared before its default is added, so repeated calls never
                // accumulate entries.
                this.lstEmbedName.Clear();
                this.lstSymbolCastSide.Clear();
                this.lstSymbolMoldSide.Clear();

                this.lstEmbedName.Add(EmbeddedStringTable.LookupString(36524));
                this.lstSymbolCastSide.Add(EmbeddedStringTable.LookupString(36446));
                this.lstSymbolMoldSide.Add(EmbeddedStringTable.LookupString(36426));

            }


            // Tells the caller whether a settings file was located, not whether any values were
            // actually read.
            return (settingFileFound);
		}
		//================================================
		// Data
		//================================================
		#region Data

        public List<string>     lstEmbedName                  = new List<string>();
        /// <summary>
        /// Key prefix for lstEmbedName entries. SaveToFile and GetDimList build keys from the same
        /// prefix, so saved and loaded keys match.
        /// </summary>
        protected string        embedNameStr                  = EmbeddedStringTable.LookupString(36468);

        public List<string>     lstSymbolCastSide             = new List<string>();
        /// <summary>
        /// Key prefix for lstSymbolCastSide entries.
        /// </summary>
        protected string        symbolCastSideStr             = EmbeddedStringTable.LookupString(36451);

        public List<string>     lstSymbolMoldSide             = new List<string>();
        /// <summary>
        /// Key prefix for lstSymbolMoldSide entries.
        /// </summary>
        protected string        symbolMoldSideStr             = EmbeddedStringTable.LookupString(36368);


        
        //-------------------------
        protected static CreateSymbolsDefs   instance;

        /// <summary>
        /// programName and versionNumber are only written by SaveToFile; ReadFromFile never reads
        /// them back.
        /// </summary>
        protected string                     programName       = EmbeddedStringTable.LookupString(36422);
        protected string                     versionNumber     = EmbeddedStringTable.LookupString(36464);


        /// <summary>
        /// These keep the C# defaults (null, false, 0) until ReadFromFile assigns them.
        /// </summary>
        protected string                     nameOfFrontView;
        protected bool                       useSelectionfilterInsteadOfName;
        protected int                        symbolSize;

        //===========================================================
        // 
        //===========================================================
		#endregion
	}
}
