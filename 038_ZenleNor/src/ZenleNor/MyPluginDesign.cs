/*
 * Defines the settings and entry points of a Tekla Structures model plugin. The plugin framework
 * fills PluginData from the attribute values named in each StructuresField tag and passes it to
 * the TeklaModelPlugin constructor. DefineInput asks the user for one point, and the framework
 * later hands that input list to Run. Run first asks the shared pelnovel.Security instance for
 * permission. Only when permission is granted does it give the point and the stored PluginData to
 * HiBeamConverter.ProcessBeams.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Plugins;


namespace ZenleNor
{
    /// <summary>
    /// Each public field is bound to the attribute named in its StructuresField tag, so renaming a
    /// tag string breaks the link to saved or dialog values while renaming the field does not.
    /// </summary>
    public class PluginData
    {
        #region Fields
		
		[StructuresField("PartFilter")]
		public int partFilter;
		
		[StructuresField("HIProfiles")]
		public int HIProfiles;
		
		[StructuresField("HProfiles")]
		public int HProfiles;
				
		[StructuresField("TLUMCProfiles")]
		public int TLUMCProfiles;
		
		[StructuresField("Position")]
		public int position;
		
		[StructuresField("PlatePrefix")]
		public string platePrefix;
		
		[StructuresField("OffsetX")]
		public double offsetX;
		
		[StructuresField("OffsetY")]
		public double offsetY;
		
		[StructuresField("OffsetZ")]
		public double offsetZ;

		[StructuresField("DistanceOffset")]
		public double distanceOffset;
		
		[StructuresField("CopyHoles")]
		public int copyHoles;
		
		[StructuresField("Name")]
		public string name;
		
		[StructuresField("Material")]
		public string material;
		
		[StructuresField("Class")]
		public string classString;
		
		[StructuresField("PartPref")]
		public string partPref;
		
		[StructuresField("PartStNum")]
		public int partStNum;
		
		[StructuresField("AssemblyPref")]
		public string assemblyPref;
		
		[StructuresField("AssemblyStNum")]
		public int assemblyStNum;
		
		/// <summary>
		/// From SizeAb to PrefixBel the fields come in pairs with the same kind of value, one
		/// tagged Ab and one tagged Bel.
		/// </summary>
		[StructuresField("SizeAb")]
		public double sizeAbove;
		
		[StructuresField("SizeBel")]
		public double sizeBelow;
		
		[StructuresField("TypeAb")]
		public int typeAb;
		
		[StructuresField("TypeBel")]
		public int typeBel;
		
		[StructuresField("AngleAb")]
		public double angleAb;

		[StructuresField("AngleBel")]
		public double angleBel;

		[StructuresField("ContourAb")]
		public int contourAb;
		
		[StructuresField("ContourBel")]
		public int contourBel;
		
		[StructuresField("FinishAb")]
		public int finishAb;
		
		[StructuresField("FinishBel")]
		public int finishBel;
		
		[StructuresField("LengthAb")]
		public double lengthAb;
		
		[StructuresField("LengthBel")]
		public double lengthBel;
		
		[StructuresField("PitchAb")]
		public double pitchAb;

		[StructuresField("PitchBel")]
		public double pitchBel;
		
		[StructuresField("PrefixAb")]
		public string prefixAb;
		
		[StructuresField("PrefixBel")]
		public string prefixBel;
		
		[StructuresField("Around")]
		public int around;
		
		[StructuresField("Shop")]
		public int shop;
		
		[StructuresField("RootFace")]
		public double rootFace;
		
		[StructuresField("Stitch")]
		public int stitch;
		
		[StructuresField("RefText")]
		public string refText;
		
        [StructuresField("EffThroat")]
		public double effThroat;
		
        [StructuresField("RootOpen")]
		public double rootOpen;	
				
		[StructuresField("ProfileUDA")]
		public string profileUDA;
		
		[StructuresField("PartPosUDA")]
		public string partPosUDA;
		
		[StructuresField("AsmPosUDA")]
		public string asmPosUDA;
		
		/// <summary>
		/// Par1UDA through Par10UDA are ten string slots of the same shape.
		/// </summary>
		[StructuresField("Par1UDA")]
		public string par1UDA;
		
		[StructuresField("Par2UDA")]
		public string par2UDA;
		
		[StructuresField("Par3UDA")]
		public string par3UDA;
		
		[StructuresField("Par4UDA")]
		public string par4UDA;
		
		[StructuresField("Par5UDA")]
		public string par5UDA;
		
		[StructuresField("Par6UDA")]
		public string par6UDA;
		
		[StructuresField("Par7UDA")]
		public string par7UDA;
		
		[StructuresField("Par8UDA")]
		public string par8UDA;
		
		[StructuresField("Par9UDA")]
		public string par9UDA;
		
		[StructuresField("Par10UDA")]
		public string par10UDA;
		
		[StructuresField("Direction")]
		public int direction;
		
		[StructuresField("CreateAsm")]
		public int createAsm;
		
        [StructuresField("Configuration")]
		public string configuration;
		
		#endregion
	}

    /// <summary>
    /// PluginUserInterface names the form class the framework opens for this plugin, and Plugin
    /// gives the name it is registered under.
    /// </summary>
    [PluginUserInterface("ZenleNor.MainForm")]
    [Plugin("ZenleNor")]
    public class TeklaModelPlugin : PluginBase
    {
        private Model model;
        private PluginData data;

        private Model Model
        {
            get { return model; }
            set { model = value; }
        }

        private PluginData Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// The framework supplies data already filled from the attributes, and the instance keeps
        /// it for Run.
        /// </summary>
        public TeklaModelPlugin(PluginData data)
        {
            Model = new Model();
            Data = data;
        }

        /// <summary>
        /// Returns a list holding exactly one input, the picked point, which is what Run reads back
        /// as Input[0].
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> inputList = new List<InputDefinition>();
            Picker picker = new Picker();
            // The prompt text comes from StringResources.so and is shown in the picker while the
            // user picks.
            Point pickedPoint = picker.PickPoint(StringResources.so(28898));
            inputList.Add(new InputDefinition(pickedPoint));
            return inputList;
        }

        public override bool Run(List<InputDefinition> Input)
        {
            // GetInstance returns a shared object, so the program name and version must be
            // assigned before ObtainPermission is called for the check to use them.
            pelnovel.Security security = pelnovel.Security.GetInstance();
            security.SecretProgramNameString = StringResources.so(28916);
            security.SecretVersionNumberString = StringResources.so(28072);
            bool permitted = security.ObtainPermission();

            if (permitted)
            {
                try
                {
                    // The guard prevents indexing an empty or missing input list.
                    if (Input != null && Input.Count > 0)
                    {
                        // With the as operator, point is null when the stored input is not a
                        // Point, and that null is passed on to the converter unchanged.
                        Point point = Input[0].GetInput() as Point;
                        HiBeamConverter converter = new HiBeamConverter(data, point);
                        converter.ProcessBeams();
                    }
                }
                catch (Exception)
                {
                }
            }

            return true;
        }
    }
}
