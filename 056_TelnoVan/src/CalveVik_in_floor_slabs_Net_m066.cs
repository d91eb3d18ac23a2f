/*
 * Plain data holders for a Tekla Structures plugin. StructuresData carries the values bound to the
 * plugin's dialog attributes. Pipes, its nested Intersection, LevelChange and Connections group a
 * Beam or Part with the slabs and parts it is paired with. None of these classes computes
 * anything; callers fill the public fields and lists, and the untyped ArrayLists must be cast back
 * to their element types when read.
 */
using System.Collections;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using System.Collections.Generic;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Plugins;
using ST = Tekla.Structures.Model.ModelObjectEnumerator;

namespace TelnoVan
{
	/// <summary>
	/// Each public field is bound through StructuresField to the attribute name given in the
	/// attribute string, not to the C# field name. For example, the "wl" attribute lands in
	/// WidthLeft, so renaming a field is harmless but changing an attribute string breaks the link
	/// to stored values.
	/// </summary>
	public class StructuresData
    {
        [StructuresField("classListPipe")]
        public string classListPipe;

        [StructuresField("nameListPipe")]
        public string nameListPipe;

        [StructuresField("slabClassList")]
        public string slabClassList;

        [StructuresField("slabNameList")]
        public string slabNameList;

        [StructuresField("slabMaterial")]
        public string slabMaterial;

        [StructuresField("topLevelLimit")]
        public double topLevelLimit;

        [StructuresField("bottomLevelLimit")]
        public double bottomLevelLimit;

        [StructuresField("positionNumber")]
        public double positionNumber;

        /// <summary>
        /// The int fields are read and written as plain integers here; no range is enforced in this
        /// class.
        /// </summary>
        [StructuresField("positionPlaneCB")]
        public int positionPlaneCB;

        [StructuresField("startCBup")]
        public int startCBup;

        [StructuresField("e_start")]
        public double e_start;

        [StructuresField("rValue")]
        public double rValue;

        [StructuresField("endCBup")]
        public int endCBup;

        [StructuresField("e_end")]
        public double e_end;

        [StructuresField("sCBdownTop")]
        public double sCBdownTop;

        [StructuresField("sCBdownMid")]
        public double sCBdownMid;

        [StructuresField("sCBdownDown")]
        public double sCBdownDown;

        [StructuresField("startCBdown")]
        public int startCBdown;

        [StructuresField("eCBdownTop")]
        public double eCBdownTop;

        [StructuresField("eCBdownMid")]
        public double eCBdownMid;

        [StructuresField("eCBdownDown")]
        public double eCBdownDown;

        [StructuresField("endCBdown")]
        public int endCBdown;

        /// <summary>
        /// This and the following fields keep short attribute keys ("wl", "wr", "d_ext", "v1",
        /// "v2", "h1") while the C# names are spelled out, so the key, not the member name, is what
        /// must match the dialog.
        /// </summary>
        [StructuresField("wl")]
        public double WidthLeft;

        [StructuresField("wr")]
        public double WidthRight;

        [StructuresField("d_ext")]
        public double ExtensionDistance;

        [StructuresField("v1")]
        public double Vertical1;

        [StructuresField("v2")]
        public double Vertical2;

        [StructuresField("h1")]
        public double Height1;

        [StructuresField("d_min")]
        public double d_min;

        [StructuresField("levelCB1")]
        public double levelCB1;

        [StructuresField("j_slopesCB1")]
        public int j_slopesCB1;

        [StructuresField("off_st")]
        public double off_st;

        [StructuresField("off_end")]
        public double off_end;

        [StructuresField("ldl")]
        public string LeftDimensionLine;

        [StructuresField("rdl")]
        public string RightDimensionLine;

        [StructuresField("j_slopesCB2")]
        public int j_slopesCB2;

        [StructuresField("curvesPicCB")]
        public int curvesPicCB;

        [StructuresField("curvesValue")]
        public double curvesValue;

        [StructuresField("curvesNameCpp")]
        public string curvesNameCpp;

        [StructuresField("curvesConf")]
        public string curvesConf;

        [StructuresField("curvesCB")]
        public int curvesCB;

        [StructuresField("curvesBrowse")]
        public string curvesBrowse;
        
        [StructuresField("splicesPicCB")]
        public int splicesPicCB;

        [StructuresField("splicesValue")]
        public double splicesValue;

        [StructuresField("splicesNameCpp")]
        public string splicesNameCpp;

        [StructuresField("splicesConf")]
        public string splicesConf;

        [StructuresField("splicesCB")]
        public int splicesCB;

        [StructuresField("splicesBrowse")]
        public string splicesBrowse;

        [StructuresField("resultTubesToSlabs")]
        public int resultTubesToSlabs;

        [StructuresField("resultClass")]
        public string resultClass;

        /// <summary>
        /// From here the same set of measures repeats under keys with an End, In or Out suffix. The
        /// End group also carries rValueEnd, while the In and Out groups have no r value.
        /// </summary>
        [StructuresField("rValueEnd")]
        public double rValueEnd;

        [StructuresField("d_extEnd")]
        public double d_extEnd;

        [StructuresField("v1End")]
        public double v1End;

        [StructuresField("v2End")]
        public double v2End;

        [StructuresField("wlEnd")]
        public double wlEnd;

        [StructuresField("wrEnd")]
        public double wrEnd;

        [StructuresField("h1End")]
        public double h1End;

        [StructuresField("d_minEnd")]
        public double d_minEnd;

        [StructuresField("d_extIn")]
        public double ExtensionDistanceIn;

        [StructuresField("v1In")]
        public double Vertical1In;

        [StructuresField("v2In")]
        public double Vertical2In;

        [StructuresField("wlIn")]
        public double WidthLeftIn;

        [StructuresField("wrIn")]
        public double WidthRightIn;

        [StructuresField("h1In")]
        public double Height1In;

        [StructuresField("d_minIn")]
        public double d_minIn;

        [StructuresField("d_extOut")]
        public double d_extOut;

        [StructuresField("v1Out")]
        public double v1Out;

        [StructuresField("v2Out")]
		public double v2Out;

        [StructuresField("wlOut")]
        public double wlOut;

        [StructuresField("wrOut")]
        public double wrOut;

        [StructuresField("h1Out")]
        public double h1Out;

        [StructuresField("d_minOut")]
        public double d_minOut;
    }

	/// <summary>
	/// Holds one pipe Beam together with the results gathered for it. Its lists are created empty
	/// by the constructor, so callers can add to them without a null check.
	/// </summary>
	public class Pipes 
	{
		public Beam pipe;
		public double thickness;
		/// <summary>
		/// Stored as given by the constructor; this class never reads or changes it.
		/// </summary>
		public bool reverse;
		/// <summary>
		/// Untyped ArrayLists accept any object, so the element type is set only by what callers
		/// add and must match what they cast to on reading.
		/// </summary>
		public ArrayList slabs;
		public ArrayList cuttedPipes;
		public ArrayList cutOutBox;

		/// <summary>
		/// Records one cut pipe against one slab. It holds the collision data, exits and border
		/// points gathered for that pairing.
		/// </summary>
		public class Intersection
		{
			public Beam cuttedPipe;
			public ArrayList collision;
			public List<CsNetM063TubesInFloorSlabs.pipeSlabExit> slabsExits;
			public Part slab;
			public ArrayList partBorderPoints;

			/// <summary>
			/// The three collections start empty, but cuttedPipe and slab are left null until a
			/// caller assigns them.
			/// </summary>
			public Intersection()
			{
				collision = new ArrayList();
				partBorderPoints = new ArrayList();
				slabsExits = new List<CsNetM063TubesInFloorSlabs.pipeSlabExit>();
			}
		}

		/// <summary>
		/// thickness is not set here and stays 0 until assigned.
		/// </summary>
		public Pipes(Beam pipe, bool reverse)
		{
			this.pipe = pipe;
			this.reverse = reverse;
			this.slabs = new ArrayList();
			this.cuttedPipes = new ArrayList();
			this.cutOutBox = new ArrayList();
		}
	}

	/// <summary>
	/// Stores a cut pipe and its slab with per-step added lengths and a running total.
	/// </summary>
	public class LevelChange
	{
		public Part cuttedPipe;
		public ArrayList collision;
		public Part slab;
		public bool reverse;
		public double thickness;
		public List<double> addedLength;
		public double addedLengthTotal;

		/// <summary>
		/// addedLengthTotal starts at 0 and is not recomputed from addedLength in this class, so
		/// whoever appends to the list must also update the total.
		/// </summary>
		public LevelChange()
		{
			collision = new ArrayList();
			addedLength = new List<double>();
			addedLengthTotal = 0;
		}
	}

	/// <summary>
	/// Pairs one slab with the list of parts gathered for it. slab stays null until assigned, and
	/// the list starts empty.
	/// </summary>
	public class Connections
	{
		public ArrayList partsForConnection; //Tekla.Structures.Model.Part
		public Part slab;

		public Connections()
		{
			partsForConnection = new ArrayList();
		}
	}
}
