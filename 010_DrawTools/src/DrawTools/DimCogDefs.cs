/*
 * Keeps the centre-of-gravity dimensioning settings in one shared instance and stores them in an
 * ini file under Settings. CogDimensionDrawer reads them on each run. NameOfTopView picks the view
 * to work in, SymbolOfCOG and SymbolHeight shape the symbol, and the distance and label offsets
 * are scaled by the view scale. DrawDimLineToCOG decides whether a dimension line is added.
 * ReadFromFile falls back to defaults for missing keys, and SaveToFile writes every field back.
 */
using Tekla.Structures.Model;
using pelnovel.Exceptions;
using DrawTools.Core;
using static DrawTools.Core.Constants;
using Microsoft.Win32;


namespace DrawTools
{
	public class DimCogDefs:DrawingDefinerDefBase 
	{

		#region Singleton Implementation
		// All callers share the same instance of the defs object.
		
		static private DimCogDefs instance=null;
		
		/// <summary>
		/// Try to avoid this if possible
		/// </summary>
		/// <returns>Instance of the defs object</returns>
		static public DimCogDefs GetInstance()
		{
			// Created lazily once; all callers share it, including the drawer's defs property,
			// which calls this on every access.
			if( instance == null ) instance = new DimCogDefs();
			return instance;
		}
		#endregion
		
		private string programName=@"DR001";
		private string versionNumber=@"TS20.0";

		protected string nameOfTopView;
		protected string symbolOfCOG;
		protected int symbolHeight;
		protected double distanceDimLineSymbol;
		protected double labelInsertionDeltaX;
		protected double labelInsertionDeltaY;
		protected bool drawDimLineToCOG;


        public override pelnovel.Settings Settings {
			get {
				if (settings == null)
					this.settings = new pelnovel.Settings( "Settings\\DimCOG.ini");
				return this.settings;
			}
		}

		#region Property definitions
		public string NameOfTopView
		{
			get {return nameOfTopView;}
			set {nameOfTopView=value;}
		}
		public string SymbolOfCOG
		{
			get {return symbolOfCOG;}
			set {symbolOfCOG=value;}
		}
		public int SymbolHeight
		{
			get {return symbolHeight;}
			set {symbolHeight=value;}
		}
		public double DistanceDimLineSymbol
		{
			get {return distanceDimLineSymbol;}
			set {distanceDimLineSymbol=value;}
		}
		public double LabelInsertionDeltaX
		{
			get {return labelInsertionDeltaX;}
			set {labelInsertionDeltaX=value;}
		}
		public double LabelInsertionDeltaY
		{
			get {return labelInsertionDeltaY;}
			set { labelInsertionDeltaY = value; }
		}
		public bool DrawDimLineToCOG
		{
			get {return drawDimLineToCOG;}
			set {drawDimLineToCOG=value;}
		}

		public string ProgramName
		{
			get {return programName;}
			set {}
		}
		public string VersionNumber
		{
			get {return versionNumber;}
			set {}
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
			Settings.Write("NameOfTopView",nameOfTopView);
			Settings.Write("SymbolOfCOG",symbolOfCOG);
			Settings.Write("SymbolHeight",symbolHeight);
			Settings.Write("DistanceDimLineSymbol",distanceDimLineSymbol);
			Settings.Write("LabelInsertionDeltaX",labelInsertionDeltaX);
			Settings.Write("LabelInsertionDeltaY",labelInsertionDeltaY);
			Settings.Write("DrawDimLineToCOG",drawDimLineToCOG);
			// End of settings

			Settings.Save();
			return true;
		}

		public override bool ReadFromFile(bool handleFile)
		{
			if (handleFile)
			{
				this.HandleSettingFile();
			}
			Settings.Open();
					
			// Add/Change read settings here.
			nameOfTopView=Settings.Read("NameOfTopView",@"Assembly_A"); 
			// The drawer splits this on '@'. With the default, the text before it goes to
			// SymbolInfo and 15 is parsed as the integer passed with it. A value with no '@', or
			// with no number after it, makes the drawing step fail with a logged exception.
			symbolOfCOG=Settings.Read("SymbolOfCOG",@"BB3@15"); 
			symbolHeight=Settings.Read("SymbolHeight",10);
			// The drawer multiplies this by the view scale, so 10 at scale 20 gives a dimension
			// line length of 200.
			distanceDimLineSymbol=Settings.Read("DistanceDimLineSymbol",10);
			// Both deltas are multiplied by the view scale and measured from the symbol: X is
			// added and Y subtracted. So 8.5 at scale 20 puts the label 170 below the symbol.
			labelInsertionDeltaX=Settings.Read("LabelInsertionDeltaX",0.05);
			labelInsertionDeltaY=Settings.Read("LabelInsertionDeltaY",8.5);
			drawDimLineToCOG=Settings.Read("DrawDimLineToCOG",false); 

			return true;
		}
	}
}
