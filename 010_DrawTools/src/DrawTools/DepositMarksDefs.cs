/*
 * Holds the deposit-mark settings in one shared instance and moves them to and from an ini file
 * under Settings. ReadFromFile fills each field from its key or a built-in default, optionally
 * calling HandleSettingFile first. SaveToFile writes the program name, the version and every field
 * back, so a save after a read also stores the defaults for any key that was absent. Callers
 * change values through the properties between those two calls.
 */
using Tekla.Structures.Model;
using pelnovel.Exceptions;
using DrawTools.Core;
using static DrawTools.Core.Constants;
using Microsoft.Win32;


namespace DrawTools
{
	public class DepositMarksDefs:DrawingDefinerDefBase 
	{

		
		#region Singleton Implementation
		// All callers share the same instance of the defs object.
		
		static private DepositMarksDefs instance=null;
		
		/// <summary>
		/// Try to avoid this if possible
		/// </summary>
		/// <returns>Instance of the defs object</returns>
		static public DepositMarksDefs GetInstance()
		{
			// Created lazily on the first request; every later call returns that same object, so a
			// setting changed by one caller is seen by all.
			if( instance == null ) instance = new DepositMarksDefs();
			return instance;
		}
		#endregion		
		
		private string programName=@"DR001";
		private string versionNumber=@"TS20.0";

		protected string nameOfView;
		protected double offsetRange;
		protected int markBorderDistance;
		protected double pairMarkEmbedDistanceTolerance;
		protected string attributeSettingLabel;
		protected bool deleteMarks;


		


		/// <summary>
		/// The path is relative, and the Settings object is built once and then reused by both
		/// reading and saving.
		/// </summary>
		public override pelnovel.Settings Settings {
			get {
				if (settings == null)
					this.settings = new pelnovel.Settings( "Settings\\DepositMarks.ini");
				return this.settings;
			}
		}

		#region Property definitions
		public string ProgramName
		{
			get {return programName;}
			// The setter discards its value, so the name written to the file is always the field's
			// initial one; VersionNumber behaves the same way.
			set {}
		}
		public string VersionNumber
		{
			get {return versionNumber;}
			set {}
		}

		public string NameOfView
		{
			get {return nameOfView;}
			set {nameOfView=value;}
		}
		public double OffsetRange
		{
			get {return offsetRange;}
			set {offsetRange=value;}
		}
		public int MarkBorderDistance
		{
			get {return markBorderDistance;}
			set {markBorderDistance=value;}
		}
		public double PairMarkEmbedDistanceTolerance
		{
			get {return pairMarkEmbedDistanceTolerance;}
			set {pairMarkEmbedDistanceTolerance=value;}
		}
		
		public string AttributeSettingLabel
		{
			get {return attributeSettingLabel;}
			set {attributeSettingLabel=value;}
		}
		public bool DeleteMarks
		{
			get {return deleteMarks;}
			set {deleteMarks=value;}
		}
		#endregion



		//--***********************--//
		//--**** Class methods ****--//
		//--***********************--//

		
		
		public bool SaveToFile()
		{
			Settings.Open();

			Settings.Write(pelnovel.Programs.AppsConstants.PROGRAM_NAME, programName);
			Settings.Write(pelnovel.Programs.AppsConstants.PROGRAM_VERSION, versionNumber);

			// Add And Change here the properties so it gets stored in the ini file
			Settings.Write("NameOfView", nameOfView);
			Settings.Write("OffsetRange", offsetRange);
			Settings.Write("MarkBorderDistance", markBorderDistance);
			Settings.Write("PairMarkEmbedDistanceTolerance", pairMarkEmbedDistanceTolerance);
			Settings.Write("AttributeSettingLabel",attributeSettingLabel);
			Settings.Write("DeleteMarks", deleteMarks);
			// End of settings

			Settings.Save();
			return true;
		}

		public override bool ReadFromFile(bool handleFile)
		{
			if (handleFile)
			{
				// Done before Open so that whatever HandleSettingFile does to the file is in place
				// when the keys are read.
				this.HandleSettingFile();
			}
			Settings.Open();
					
			// Add/Change read settings here.
			nameOfView= Settings.Read("NameOfView", "Assembly_C");
			offsetRange=Settings.Read("OffsetRange", 200);
			markBorderDistance=Settings.Read("MarkBorderDistance", 100);
			pairMarkEmbedDistanceTolerance=Settings.Read("PairMarkEmbedDistanceTolerance", 200);
			attributeSettingLabel=Settings.Read("AttributeSettingLabel", "");
			deleteMarks=Settings.Read("DeleteMarks",false);

			return true;
		}

      
	}
}
