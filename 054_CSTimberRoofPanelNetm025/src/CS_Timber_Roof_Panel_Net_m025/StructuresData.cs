/*
 * Holds the plugin's stored attribute values, each public field bound by its StructuresField
 * attribute to the attribute of that name, which the plugin framework fills before the plugin
 * runs. PanelParameters copies these fields into typed properties, turns the integer codes
 * TypeOfRepre, Offset, PLJoin, UseM059 and PLDepth into enum or bool values, and swaps any value
 * the plugin reports as unset for a fallback.
 */
using Tekla.Structures.Plugins;

namespace CS_Timber_Roof_Panel_Net_m025
{
	public class StructuresData
	{
		#region Floor
		[StructuresField("ElemStartSize")]
		public double ElemStartSize;

        [StructuresField("ElemStartCount")]
		public int ElemStartCount;
			
        [StructuresField("ElemStartAfSize")]
		public double ElemStartAfSize;

        [StructuresField("ElemStartAfCount")]
		public int ElemStartAfCount;

		[StructuresField("ElemEndAfSize")]
		public double ElemEndAfSize;

        [StructuresField("ElemEndAfCount")]
		public int ElemEndAfCount;

        [StructuresField("ElemEndSize")]
		public double ElemEndSize;

        [StructuresField("ElemEndCount")]
		public int ElemEndCount;

        [StructuresField("StartOffset")]
        public double StartOffset;

        [StructuresField("EndOffset")]
        public double EndOffset;

        [StructuresField("ElemOffset")]
        public double ElemOffset;

        /// <summary>
        /// Read as a code, not as an enum value: 0 gives Standard, 1 Shaded, 2 Outline, and any
        /// other number Hidden.
        /// </summary>
        [StructuresField("TypeOfRepre")]
		public int TypeOfRepre;

		/// <summary>
		/// Code for OffsetMode: 1 gives Center, 2 End, and any other number, 0 included, gives
		/// Start.
		/// </summary>
		[StructuresField("Offset")]
		public int Offset;

        /// <summary>
        /// Only the exact value 1 turns UseDefaultLayout on.
        /// </summary>
        [StructuresField("UseM059")]
		public int UseM059;

		[StructuresField("ConfigurationFile")]
		public string ConfigurationFile;

        [StructuresField("PLWidth")]
        public double PLWidth;

        [StructuresField("PLPrefix")]
        public string PLPrefix;

        [StructuresField("PLStartNumber")]
        public int PLStartNumber;

        [StructuresField("PLMaterial")]
        public string PLMaterial;

        [StructuresField("PLName")]
		public string PLName;

        [StructuresField("PLClass")]
		public int PLClass;

        [StructuresField("PLComment")]
        public string PLComment;

        [StructuresField("PLEndComment")]
        public string PLEndComment;
			
        [StructuresField("PLEndClass")]
        public int PLEndClass;

        [StructuresField("PLRestComment")]
        public string PLRestComment;

        [StructuresField("PLRestClass")]
        public int PLRestClass;

        /// <summary>
        /// Code for JoinType: 1 gives Butt, 2 Overlap, and any other number None.
        /// </summary>
        [StructuresField("PLJoin")]
        public int PLJoin;

        [StructuresField("PLRestName")]
        public string PLRestName;

        [StructuresField("PLEndName")]
        public string PLEndName;

        /// <summary>
        /// Code for DepthMode: 1 gives Start, 2 End, 3 copies the mode chosen by Offset, and any
        /// other number leaves Center.
        /// </summary>
        [StructuresField("PLDepth")]
		public int PLDepth;

        [StructuresField("PLDepthValue")]
        public double PLDepthValue;

        #endregion


    }
}
