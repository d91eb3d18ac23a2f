/*
 * Holds the settings for the absolute dimension aligner in one shared instance: a fixed program
 * name and version code, plus the name of the front view to process. The front view name is read
 * from and written to an XML settings file.
 */
using pelnovel;

namespace DrawTools
{
	public class SetAbsDimDefs : DrawingDefinerDefBase
	{
		/// <summary>
		/// This instance is created on the first GetInstance call and reused after that, so every
		/// caller sees the same values.
		/// </summary>
		private static SetAbsDimDefs _setAbsDimDefs = null;

		#region property

		private string _programName                     = "SetAbsDims";
		private string _versionNumber                   = "DR001";
		private string _nameOfFrontView;

		#endregion

		public static SetAbsDimDefs GetInstance()
		{
			// always make sure it's not null
			if (_setAbsDimDefs == null)
			{ 
				_setAbsDimDefs = new SetAbsDimDefs(); 
			} 
			return _setAbsDimDefs;
		}
		public override Settings Settings
		{ 
			get 
			{
				// The Settings object is created on first access and reused for every later read
				// and write.
				if (this.settings == null)
				{ 
					this.settings = new Settings("Delta_StructuresDefinerSetAbsDimDefs.xml");
				} 
				return this.settings;
			} 
		}
		#region properties

		public string NameOfFrontView
		{
			get
			{
				return this._nameOfFrontView;
			}
			set
			{
				this._nameOfFrontView = value;
			}
		} // property NameOfFrontView
        // ----------------------------------------------
		public string ProgramName
		{
			// The setter ignores its value, so the program name stays fixed.
			set
			{
			}
			get
			{
				return this._programName;
			}
		} // property ProgramName
        // --------------------------------------------
		public string VersionNumber
		{
			set
			{
			}
			get
			{
				return this._versionNumber;
			}
		} // property VersionNumber
		#endregion properties

		#region Methods

		public bool SaveToFile()
		{
			// settings file
			Settings.Open();
			Settings.Write("ProgramName", _programName);

			Settings.Write("VersionNumber", _versionNumber);
			Settings.Write("NameOfFrontView", _nameOfFrontView);
			Settings.Save();
			return true;
		} // SaveToFile

		// --------------------------------------
		public override bool ReadFromFile(bool handleFile)
		{
			if (handleFile==true)
			{
				// Handle the correct openStatus of Settings
				this.HandleSettingFile();
			}

			// The front view name is read with a fallback looked up from the embedded string
			// table.
			Settings.Open();

			// data
			this._nameOfFrontView = Settings.Read("NameOfFrontView", EmbeddedStringTable.LookupString(36531));
			return true;
		} // ReadFromFile

		#endregion
	} // class 
} // namespace
