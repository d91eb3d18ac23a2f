/*
 * Registers a plugin with Tekla Structures, naming the form type that edits it, and declares
 * PluginData, whose fields are bound to stored attribute names. The plugin asks for no input
 * objects. Run reports success without creating or changing anything. PluginData holds three
 * groups of name, class, profile, material, length, numbering, comment and filter settings, then
 * several general options and fifteen UDA slots.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;





namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>
    /// The PluginUserInterface string must match the form's full namespace and class name exactly.
    /// Otherwise the host cannot find the dialog for this plugin.
    /// </summary>
    [Plugin("CS_Investigating_cuts_and_niches_m034")]
    [PluginUserInterface("CS_Investigating_cuts_and_niches_m034.CSInvestigatingcutsandnichesm034Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.INDEPENDENT)]
    public class CSInvestigatingcutsandnichesm034Plugin : PluginBase
    {
        public CSInvestigatingcutsandnichesm034Plugin()
		{
			
		}

        /// <summary>
        /// An empty list means the user is asked to pick nothing when the plugin is inserted.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            return new List<InputDefinition>();

            
        }

        /// <summary>
        /// Returning true tells the host the run succeeded. The input is not read and no model
        /// objects are made here.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            return true;
        }
    }

    /// <summary>
    /// StructuresField binds each public field to the quoted attribute name. The key is that quoted
    /// string, not the field name. Renaming a field keeps stored values, but changing a key breaks
    /// the link with values already saved and with the dialog that uses that key.
    /// </summary>
    public class PluginData
    {
        [StructuresField("cName")]
        public string cName;
        [StructuresField("cClass")]
        public string cClass;
        [StructuresField("cProfile")]
        public string cProfile;
        [StructuresField("cMaterial")]
        public string cMaterial;
        /// <summary>
        /// Lengths are kept as strings, so any code that uses them as numbers has to parse them.
        /// </summary>
        [StructuresField("ChamferLength")]
        public string chamferLength;
        [StructuresField("cPrefix")]
        public string cPrefix;
        [StructuresField("cStartNumber")]
        public string cStartNumber;
        [StructuresField("cAPrefix")]
        public string cAPrefix;
        [StructuresField("cAStartNumber")]
        public string cAStartNumber;
        [StructuresField("cComment")]
        public string cComment;
        /// <summary>
        /// The key "CFilter" differs in case from the field cFilter. The quoted key is what counts.
        /// </summary>
        [StructuresField("CFilter")]
        public int cFilter;

        [StructuresField("nName")]
        public string nName;
        [StructuresField("nClass")]
        public string nClass;
        [StructuresField("nProfile")]
        public string nProfile;
        [StructuresField("nMaterial")]
        public string nMaterial;
        [StructuresField("NotchLength")]
        public string notchLength;
        [StructuresField("nPrefix")]
        public string nPrefix;
        [StructuresField("nStartNumber")]
        public string nStartNumber;
        [StructuresField("nAPrefix")]
        public string nAPrefix;
        [StructuresField("nAStartNumber")]
        public string nAStartNumber;
        [StructuresField("nComment")]
        public string nComment;
        [StructuresField("NFilter")]
        public int nFilter;

        /// <summary>
        /// This group's keys start with "Nar" and use "NarStartNum" and "NarAStartNum". Code that
        /// builds keys by pattern from the c and n groups would not match them.
        /// </summary>
        [StructuresField("NarName")]
        public string narName;
        [StructuresField("NarClass")]
        public string narClass;
        [StructuresField("NarProfile")]
        public string narProfile;
        [StructuresField("NarMaterial")]
        public string narMaterial;
        [StructuresField("NarLength")]
        public string narLength;
        [StructuresField("NarPrefix")]
        public string narPrefix;
        [StructuresField("NarStartNum")]
        public string narStartNum;
        [StructuresField("NarAPrefix")]
        public string narAPrefix;
        [StructuresField("NarAStartNum")]
        public string narAStartNum;
        [StructuresField("NarComment")]
        public string narComment;
        [StructuresField("NarFilter")]
        public int narFilter;

        /// <summary>
        /// These options are stored as integers, unlike most of the text settings above.
        /// </summary>
        [StructuresField("PartAdd")]
        public int partAdd;
        [StructuresField("exportFrom")]
        public int exportFrom;

        [StructuresField("DelSmallParts")]
        public int delSmallParts;

        /// <summary>
        /// The four UDA names here are plain strings, separate from the numbered slots below.
        /// </summary>
        [StructuresField("IdUDA")]
        public string idUDA;
        [StructuresField("HeightUDA")]
        public string heightUDA;
        [StructuresField("WidthUDA")]
        public string widthUDA;
        [StructuresField("LengthUDA")]
        public string lengthUDA;

        [StructuresField("ChamfDimens")]
        public int chamfDimens;

        /// <summary>
        /// Slots 1 to 15 each have four fields with the same suffixes: Name, Type (int), Value
        /// (string) and Part (int). Value is stored as text whatever Type holds.
        /// </summary>
        [StructuresField("UDA1Name")]
        public string UDA1Name;
        [StructuresField("UDA1Type")]
        public int UDA1Type;
        [StructuresField("UDA1Value")]
        public string UDA1Value;
        [StructuresField("UDA1Part")]
        public int UDA1Part;

        [StructuresField("UDA2Name")]
        public string UDA2Name;
        [StructuresField("UDA2Type")]
        public int UDA2Type;
        [StructuresField("UDA2Value")]
        public string UDA2Value;
        [StructuresField("UDA2Part")]
        public int UDA2Part;

        [StructuresField("UDA3Name")]
        public string UDA3Name;
        [StructuresField("UDA3Type")]
        public int UDA3Type;
        [StructuresField("UDA3Value")]
        public string UDA3Value;
        [StructuresField("UDA3Part")]
        public int UDA3Part;

        [StructuresField("UDA4Name")]
        public string UDA4Name;
        [StructuresField("UDA4Type")]
        public int UDA4Type;
        [StructuresField("UDA4Value")]
        public string UDA4Value;
        [StructuresField("UDA4Part")]
        public int UDA4Part;

        [StructuresField("UDA5Name")]
        public string UDA5Name;
        [StructuresField("UDA5Type")]
        public int UDA5Type;
        [StructuresField("UDA5Value")]
        public string UDA5Value;
        [StructuresField("UDA5Part")]
        public int UDA5Part;

        [StructuresField("UDA6Name")]
        public string UDA6Name;
        [StructuresField("UDA6Type")]
        public int UDA6Type;
        [StructuresField("UDA6Value")]
        public string UDA6Value;
        [StructuresField("UDA6Part")]
        public int UDA6Part;

        [StructuresField("UDA7Name")]
        public string UDA7Name;
        [StructuresField("UDA7Type")]
        public int UDA7Type;
        [StructuresField("UDA7Value")]
        public string UDA7Value;
        [StructuresField("UDA7Part")]
        public int UDA7Part;

        [StructuresField("UDA8Name")]
        public string UDA8Name;
        [StructuresField("UDA8Type")]
        public int UDA8Type;
        [StructuresField("UDA8Value")]
        public string UDA8Value;
        [StructuresField("UDA8Part")]
        public int UDA8Part;

        [StructuresField("UDA9Name")]
        public string UDA9Name;
        [StructuresField("UDA9Type")]
        public int UDA9Type;
        [StructuresField("UDA9Value")]
        public string UDA9Value;
        [StructuresField("UDA9Part")]
        public int UDA9Part;

        [StructuresField("UDA10Name")]
        public string UDA10Name;
        [StructuresField("UDA10Type")]
        public int UDA10Type;
        [StructuresField("UDA10Value")]
        public string UDA10Value;
        [StructuresField("UDA10Part")]
        public int UDA10Part;

        [StructuresField("UDA11Name")]
        public string UDA11Name;
        [StructuresField("UDA11Type")]
        public int UDA11Type;
        [StructuresField("UDA11Value")]
        public string UDA11Value;
        [StructuresField("UDA11Part")]
        public int UDA11Part;

        [StructuresField("UDA12Name")]
        public string UDA12Name;
        [StructuresField("UDA12Type")]
        public int UDA12Type;
        [StructuresField("UDA12Value")]
        public string UDA12Value;
        [StructuresField("UDA12Part")]
        public int UDA12Part;

        [StructuresField("UDA13Name")]
        public string UDA13Name;
        [StructuresField("UDA13Type")]
        public int UDA13Type;
        [StructuresField("UDA13Value")]
        public string UDA13Value;
        [StructuresField("UDA13Part")]
        public int UDA13Part;

        [StructuresField("UDA14Name")]
        public string UDA14Name;
        [StructuresField("UDA14Type")]
        public int UDA14Type;
        [StructuresField("UDA14Value")]
        public string UDA14Value;
        [StructuresField("UDA14Part")]
        public int UDA14Part;

        [StructuresField("UDA15Name")]
        public string UDA15Name;
        [StructuresField("UDA15Type")]
        public int UDA15Type;
        [StructuresField("UDA15Value")]
        public string UDA15Value;
        /// <summary>
        /// This is the last slot. A sixteenth slot would need four new fields with keys following
        /// the same UDA16 pattern.
        /// </summary>
        [StructuresField("UDA15Part")]
        public int UDA15Part;
    }

    
}
