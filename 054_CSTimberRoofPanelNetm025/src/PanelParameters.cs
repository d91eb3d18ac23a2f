/*
 * Turns the stored plugin attributes into typed settings with fallbacks, and resolves the picked
 * inputs into one contour plate and two points. The constructor copies StructuresData, maps its
 * integer codes to the nested enums, and then runs CheckAndSetAttributes, which replaces every
 * value the plugin reports as unset. Initialize must be called afterwards with the input list.
 * Every entry except the last two must name a contour plate, the first of these becomes
 * SelectedPlate, and the last two become StartPoint and EndPoint. IsValid starts true and is
 * cleared by any failure, so callers should check it before they read the plate or the points.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using System.Windows.Forms;
using CS_Timber_Roof_Panel_Net_m025;



    class PanelParameters
    {
        /// <summary>
        /// Stored by Initialize, but the loop there reads its argument directly.
        /// </summary>
        private List<PluginBase.InputDefinition> inputDefinitions;
        /// <summary>
        /// Used here only for its IsDefaultValue checks.
        /// </summary>
        private CSTimberRoofPanelNetm025Plugin plugin;

        #region Floor Properties
        public double ElemStartSize
        {
            get { return this.elemStartSize; }
            protected set { this.elemStartSize = value; }
        }
        double elemStartSize;

        /// <summary>
        /// Nullable so that an unset count can be kept as null once CheckAndSetAttributes has run;
        /// the other three counts work the same way.
        /// </summary>
        public int? ElemStartCount
        {
            get { return this.elemStartCount; }
            protected set { this.elemStartCount = value; }
        }
        Nullable<int> elemStartCount;

        public double ElemStartAfSize
        {
            get { return this.elemStartAfSize; }
            protected set { this.elemStartAfSize = value; }
        }
        double elemStartAfSize;

        public int? ElemStartAfCount
        {
            get { return this.elemStartAfCount; }
            protected set { this.elemStartAfCount = value; }
        }
        Nullable<int> elemStartAfCount;

        public double ElemEndAfSize
        {
            get { return this.elemEndAfSize; }
            protected set { this.elemEndAfSize = value; }
        }
        double elemEndAfSize;

        public int? ElemEndAfCount
        {
            get { return this.elemEndAfCount; }
            protected set { this.elemEndAfCount = value; }
        }
        Nullable<int> elemEndAfCount;

        public double ElemEndSize
        {
            get { return this.elemEndSize; }
            protected set { this.elemEndSize = value; }
        }
        double elemEndSize;

        public int? ElemEndCount 
        {
            get { return this.elemEndCount; }
            protected set { this.elemEndCount = value; }
        }
        Nullable<int> elemEndCount;

        public double StartOffset
        {
            get { return this.startOffset; }
            protected set { this.startOffset = value; }
        }
        double startOffset;

        public double EndOffset
        {
            get { return this.endOffset; }
            protected set { this.endOffset = value; }
        }
        double endOffset;

        public double ElemOffset
        {
            get { return this.elemOffset; }
            protected set { this.elemOffset = value; }
        }
        double elemOffset;

        public RepresentationType2 RepresentationType
        {
            get { return this.representationType; }
            protected set { this.representationType = value; }
        }
        RepresentationType2 representationType;

        public OffsetMode2 OffsetMode
        {
            get { return this.offsetMode; }
            protected set { this.offsetMode = value; }
        }
        OffsetMode2 offsetMode;

        /// <summary>
        /// Fixed numbers returned on every call; none of these three is read from the stored
        /// attributes.
        /// </summary>
        public static int ContourPlateClass
        {
            get { return 90000059; }
        }

        public static int PanelClass
        {
            get { return 90000063; }
        }

        public static int ConnectionClass
        {
            get { return 90000098; }
        }

		#endregion

		#region Panel Line

        public bool UseDefaultLayout 
        {
            get { return this.useDefaultLayout; }
            protected set { this.useDefaultLayout = value; }
        }
        bool useDefaultLayout;

        public string ConfigurationFile 
        {
            get { return this.configurationFile; }
            protected set { this.configurationFile = value; }
        }
        string configurationFile;

		public double PLWidth
        {
            get { return this.plWidth; }
            protected set { this.plWidth = value; }
        }
        double plWidth;

        public string PLPrefix 
        {
            get { return this.plPrefix; }
            protected set { this.plPrefix = value; }
        }
        string plPrefix;

        public int PLStartNumber 
        {
            get { return this.plStartNumber; }
            protected set { this.plStartNumber = value; }
        }
        int plStartNumber;

		public string PLMaterial 
        {
            get { return this.plMaterial; }
            protected set { this.plMaterial = value; }
        }
        string plMaterial;

		public string PLName 
        {
            get { return this.plName; }
            protected set { this.plName = value; }
        }
        string plName;

        public int PLClass 
        {
            get { return this.plClass; }
            protected set { this.plClass = value; }
        }
        int plClass;

        public int PLEndClass 
        {
            get { return this.plEndClass; }
            protected set { this.plEndClass = value; }
        }
        int plEndClass;

		public int PLRestClass 
        {
            get { return this.plRestClass; }
            protected set { this.plRestClass = value; }
        }
        int plRestClass;

		public string PLComment 
        {
            get { return this.plComment; }
            protected set { this.plComment = value; }
        }
        string plComment;

		public string PLEndComment 
        {
            get { return this.plEndComment; }
            protected set { this.plEndComment = value; }
        }
        string plEndComment;

		public string PLRestComment 
        {
            get { return this.plRestComment; }
            protected set { this.plRestComment = value; }
        }
        string plRestComment;

		public string PLRestName 
        {
            get { return this.plRestName; }
            protected set { this.plRestName = value; }
        }
        string plRestName;

		public string PLEndName 
        {
            get { return this.plEndName; }
            protected set { this.plEndName = value; }
        }
        string plEndName;

        public double PLDepthValue 
        {
            get { return this.plDepthValue; }
            protected set { this.plDepthValue = value; }
        }
        double plDepthValue;

        public JoinType2 JoinType 
        {
            get { return this.joinType; }
            protected set { this.joinType = value; }
        }
        JoinType2 joinType;


        #endregion

        /// <summary>
        /// Where the depth is measured from; worked out from PLDepth after OffsetMode is set,
        /// because code 3 reuses OffsetMode.
        /// </summary>
        public OffsetMode2 DepthMode 
        {
            get { return this.depthMode; }
            protected set { this.depthMode = value; }
        }
        OffsetMode2 depthMode;

        #region Model

        //The Tekla model.
        public Model ModelInstance 
        {
            get { return this.model; }
            protected set { this.model = value; }
        }
        Model model;

        public ContourPlate SelectedPlate 
        {
            get { return this.selectedPlate; }
            protected set { this.selectedPlate = value; }
        }
        ContourPlate selectedPlate;

        public Point StartPoint 
        {
            get { return this.startPoint; }
            protected set { this.startPoint = value; }
        }
        Point startPoint;

        public Point EndPoint 
        {
            get { return this.endPoint; }
            protected set { this.endPoint = value; }
        }
        Point endPoint;
		
		/// <summary>
		/// True after construction; only Initialize sets it to false.
		/// </summary>
		public bool IsValid 
        {
            get { return this.isValid; }
            protected set { this.isValid = value; }
        }
        bool isValid;
		#endregion

		#region Constructor
		/// <summary>
		/// The order matters: OffsetMode must be set before the PLDepth switch reads it, and
		/// CheckAndSetAttributes runs last so it sees every copied value.
		/// </summary>
		public PanelParameters(CSTimberRoofPanelNetm025Plugin mod, StructuresData data)
		{
			IsValid = true;
			plugin = mod;
			ModelInstance = new Model();
			SelectedPlate = null;
			StartPoint = null;
			EndPoint = null;

            //Floor
			ElemStartSize = data.ElemStartSize;
			ElemStartCount = data.ElemStartCount;
			ElemStartAfSize = data.ElemStartAfSize;
			ElemStartAfCount = data.ElemStartAfCount;
			ElemEndAfSize = data.ElemEndAfSize;
			ElemEndAfCount = data.ElemEndAfCount;
			ElemEndSize = data.ElemEndSize;
			ElemEndCount = data.ElemEndCount;
			StartOffset = data.StartOffset;
			EndOffset = data.EndOffset;
			ElemOffset = data.ElemOffset;

            // Stored codes are not the enum values: code 1 maps to Shaded (3) and code 2 to
            // Outline (1), so the two sides must not be cast into each other.
            if (data.TypeOfRepre == 0)
            {
                RepresentationType = RepresentationType2.Standard;
            }

            else if (data.TypeOfRepre == 1)
            {
                RepresentationType = RepresentationType2.Shaded;
            }

            else if (data.TypeOfRepre == 2)
            {
                RepresentationType = RepresentationType2.Outline;
            }
                
            else
            {
                RepresentationType = RepresentationType2.Hidden;
            }
				
			// Here too the code differs from the enum value: code 1 maps to Center (0), and 0
			// falls through to Start.
			if (data.Offset == 1)
            {
                OffsetMode = OffsetMode2.Center;
            }

			else if (data.Offset == 2)
            {
                OffsetMode = OffsetMode2.End;
            }

			else 
            {
                OffsetMode = OffsetMode2.Start;
            }

            // For joins the code equals the enum value, and any number outside 1 and 2 gives None.
            if (data.PLJoin == 1)
            {
                JoinType = JoinType2.Butt;
            }

			else if (data.PLJoin == 2)
            {
                JoinType = JoinType2.Overlap;
            }

			else
            {
                JoinType = JoinType2.None;
            }
			
			//Panel
			UseDefaultLayout = data.UseM059 == 1;
			ConfigurationFile = data.ConfigurationFile;
			PLWidth = data.PLWidth;
			PLPrefix = data.PLPrefix;
			PLStartNumber = data.PLStartNumber;
			PLMaterial = data.PLMaterial;
			PLName = data.PLName;
			PLClass = data.PLClass;
			PLEndClass = data.PLEndClass;
			PLRestClass = data.PLRestClass;
			PLComment = data.PLComment;
			PLEndComment = data.PLEndComment;
			PLRestComment = data.PLRestComment;
			PLRestName = data.PLRestName;
			PLEndName = data.PLEndName;
            PLDepthValue = data.PLDepthValue;

            // Center is the starting value, so a PLDepth outside 1 to 3 leaves it unchanged.
            DepthMode = OffsetMode2.Center;
			switch (data.PLDepth)
			{
				case 1:     DepthMode = OffsetMode2.Start;
                    break;

				case 2:		DepthMode = OffsetMode2.End;
                    break;

				case 3:		DepthMode = OffsetMode; 
                    break;
			}
			
			//For the sake of backward compatibility
			this.CheckAndSetAttributes();
		}

		/// <summary>
		/// Each check asks the plugin whether an attribute still holds its unset marker and then
		/// writes a fallback in its place. Values that were set are kept, apart from the width,
		/// which is always rounded.
		/// </summary>
		private void CheckAndSetAttributes()
		{
			#region Const Floor and Panel

            if (plugin.IsDefaultValue(ElemStartSize))
            {
                ElemStartSize = 0.0;
            }

            // Value can be read safely, because the constructor always assigns an int; after this
            // step the count may be null.
            if (plugin.IsDefaultValue(ElemStartCount.Value))
            {
                ElemStartCount = null;
            }

            if (plugin.IsDefaultValue(ElemStartAfSize))
            {
                ElemStartAfSize = 0.0;
            }

            if (plugin.IsDefaultValue(ElemStartAfCount.Value))
            {
                ElemStartAfCount = null;
            }

            if (plugin.IsDefaultValue(ElemEndAfSize))
            {
                ElemEndAfSize = 0.0;
            }

            if (plugin.IsDefaultValue(ElemEndAfCount.Value))
            {
                ElemEndAfCount = null;
            }
            
            if (plugin.IsDefaultValue(ElemEndSize))
            {
                ElemEndSize = 0.0;
            }

            if (plugin.IsDefaultValue(ElemEndCount.Value))
            {
                ElemEndCount = null;
            }

            // If both offsets are unset, both become 0; if only one is unset, it copies the other,
            // so an unset StartOffset with EndOffset 50 leaves both at 50.
            if (plugin.IsDefaultValue(StartOffset) && plugin.IsDefaultValue(EndOffset))
            {
                StartOffset = 0.0;
                EndOffset = 0.0;
            }

            else if (plugin.IsDefaultValue(StartOffset))
            {
                StartOffset = EndOffset;
            }

            else if (plugin.IsDefaultValue(EndOffset))
            {
                EndOffset = StartOffset;
            }
				

            if (plugin.IsDefaultValue(ElemOffset))
            {
                ElemOffset = 0.0;
            }

            // An unset width, or one that pelnovel.Compare.LE reports as at most 0, becomes 10.
            if (plugin.IsDefaultValue(PLWidth) || pelnovel.Compare.LE(PLWidth, 0.0))
            {
                PLWidth = 10.0;
            }

			// Math.Round rounds halves to the even number by default, so 12.6 becomes 13 and 12.5
			// becomes 12.
			PLWidth = Math.Round(PLWidth);

            if (plugin.IsDefaultValue(PLPrefix))
            {
                PLPrefix = "";
            }

            if (plugin.IsDefaultValue(PLStartNumber))
            {
                PLStartNumber = 0;
            }

            if (plugin.IsDefaultValue(PLMaterial))
            {
                PLMaterial = "C16";
            }

            if (plugin.IsDefaultValue(PLName))
            {
                PLName = "MB";
            }

            if (plugin.IsDefaultValue(PLRestName))
            {
                PLRestName = "MB";
            }

            if (plugin.IsDefaultValue(PLEndName))
            {
                PLEndName = "MB";
            }

            // Unset or non-positive class numbers fall back to 1, and the end and rest classes
            // below work the same way.
            if (plugin.IsDefaultValue(PLClass) || PLClass <= 0)
            {
                PLClass = 1;
            }

            if (plugin.IsDefaultValue(PLEndComment))
            {
                PLEndComment = "";
            }

            if (plugin.IsDefaultValue(PLEndClass) || PLEndClass <= 0)
            {
                PLEndClass = 1;
            }

            if (plugin.IsDefaultValue(PLRestComment))
            {
                PLRestComment = "";
            }

            if (plugin.IsDefaultValue(PLComment))
            {
                PLComment = "";
            }

            if (plugin.IsDefaultValue(PLRestClass) || PLRestClass <= 0)
            {
                PLRestClass = 1; ;
            }

            // An empty string is handled like an unset one, so both end up with the file name
            // Panel_Line.xml.
            if (plugin.IsDefaultValue(ConfigurationFile) || ConfigurationFile == "")
            {
                ConfigurationFile = "Panel_Line.xml";
            }

            if (plugin.IsDefaultValue(PLDepthValue))
            {
                PLDepthValue = 0.0;
            }
		
			#endregion
		}

		#endregion

		#region Methods

		/// <summary>
		/// Expects the plate identifiers first and the two picked points as the last two entries. A
		/// null or empty list, an object that is not a contour plate, or any exception leaves
		/// IsValid false.
		/// </summary>
		public void Initialize(List<PluginBase.InputDefinition> a)
		{
			try
			{
				inputDefinitions = a;
				
				if(inputDefinitions != null && inputDefinitions.Count != 0)
				{
					// Stops two entries before the end. With only one or two entries the loop does
					// not run, SelectedPlate stays null, and the check further down marks the
					// input invalid.
					for(int i = 0 ; i < a.Count - 2 ; i++)
					{
						// If no object is returned, GetType throws, and the catch below turns that
						// into IsValid = false.
						ModelObject modelObject = this.ModelInstance.SelectModelObject(a[i].GetInput() as Tekla.Structures.Identifier);

						// The check asks for the exact type, so an object of a type derived from
						// ContourPlate is rejected as well.
						if (modelObject.GetType() != typeof(ContourPlate))
						{
							IsValid = false;

							return;
						}
						
						// Only the first plate is kept; later entries are checked for their type
						// and then ignored.
						if (null == SelectedPlate)
						{
							SelectedPlate = modelObject as ContourPlate;
						}
					}

                    if (SelectedPlate != null)
                    {
                        // c points at the second-to-last entry, which is read as the start point,
                        // while the last entry is read as the end point.
                        int c = a.Count - 2;

                        // Builds new Point objects from the picked points, so later changes to
                        // StartPoint or EndPoint do not touch the input objects.
                        StartPoint = new Point(a[c].GetInput() as Point);

                        EndPoint = new Point(a[c + 1].GetInput() as Point);
                    }
				}
				else
				{
					IsValid = false;
				}
				
				// Catches the case where the list was not empty but held no plate entries.
				if(null == SelectedPlate)
				{
					IsValid = false;
				}
			}
			catch
			{
				// Any exception is swallowed here, so callers only learn of a failure through
				// IsValid.
				IsValid = false;
			}
		}

		#endregion

		/// <summary>
		/// The alias names share values with the four base names, so HangingCut equals Outline (1),
		/// LeftCut equals Standard (0), and RightCut and Plates both equal Shaded (3).
		/// </summary>
		public enum RepresentationType2
		{
			Standard = 0,
			Outline = 1,
			Hidden = 2,
			Shaded = 3,
			// The names the layout and the plate builder read: outline lines, the polygon component, plates.
			HangingCut = Outline, LeftCut = Standard, RightCut = Shaded, Plates = Shaded
		}

		/// <summary>
		/// Top has the same value as Start (1) and Bottom the same as End (2), so a comparison
		/// against either name matches.
		/// </summary>
		public enum OffsetMode2
		{
			Center = 0,
			Start = 1,
			End = 2,
			// The names the plate builder reads: the top or the bottom of the plate.
			Top = Start, Bottom = End
		}

		/// <summary>
		/// Weld has the same value as Butt (1) and Assembly the same as Overlap (2), so the
		/// constructor's PLJoin mapping also gives these names.
		/// </summary>
		public enum JoinType2
		{
			None = 0,
			Butt = 1,
			Overlap = 2,
			// The names the plate builder reads: a butt weld to the plate, or into its assembly.
			Weld = Butt, Assembly = Overlap
		}
	}
