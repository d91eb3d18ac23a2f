/*
 * Holds the input values of a Tekla Structures slab reinforcement plugin as one flat set of public
 * fields, each bound by a StructuresField attribute to the attribute of the same name. The fields
 * cover bar placement for a bottom and a top layer, each split into primary and secondary bars
 * with grade, size, spacing and count, plus hooks, covers, end lengths, bending radii, numbering
 * and class strings. Integers hold option choices, doubles hold distances and tolerances, and
 * strings hold sizes, grades and names.
 */
namespace CS_Slab_Bars_Net_m018
{
    using System.Windows.Forms;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Datatype;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The binding goes by the attribute string, not the field name, so renaming a field is
    /// harmless but changing a string breaks the link with saved or dialog values; every string
    /// here equals its field name.
    /// </summary>
    public class PluginData
    {

        /// <summary>
        /// Integer fields such as this one hold option choices as plain numbers, and nothing in
        /// this class checks their range.
        /// </summary>
        [StructuresField("CuttingBars")]
        public int CuttingBars;

        [StructuresField("SecSpacingType")]
        public int SecSpacingType;

        [StructuresField("PriSpacingType")]
        public int PriSpacingType;

        [StructuresField("TaperedGroup")]
        public int TaperedGroup;

        /// <summary>
        /// Doubles such as this tolerance carry no default value or limit in this class, so any
        /// checking falls to the code that reads them.
        /// </summary>
        [StructuresField("RoundTolerance")]
        public double RoundTolerance;

        [StructuresField("GroupTapered")]
        public int GroupTapered;

        /// <summary>
        /// Overhangs come as four values, a start and an end for both the secondary and the primary
        /// direction, so each direction can extend differently at each end.
        /// </summary>
        [StructuresField("OverhangSecEnd")]
        public double OverhangSecEnd;

        [StructuresField("OverhangSecStart")]
        public double OverhangSecStart;

        [StructuresField("OverhangPrimStart")]
        public double OverhangPrimStart;

        [StructuresField("OverhangPrimEnd")]
        public double OverhangPrimEnd;

        [StructuresField("CoverHole")]
        public double CoverHole;

        [StructuresField("OpenSize")]
        public double OpenSize;

        [StructuresField("MinRebarLength")]
        public double MinRebarLength;

        [StructuresField("TopDistance")]
        public double TopDistance;

        [StructuresField("BottomDistance")]
        public double BottomDistance;

        [StructuresField("TopRebars")]
        public int TopRebars;

        [StructuresField("BottRebars")]
        public int BottRebars;

        [StructuresField("BarTypeBott")]
        public int BarTypeBott;

        [StructuresField("BarTypeTop")]
        public int BarTypeTop;

        [StructuresField("PlaceCentral")]
        public int PlaceCentral;

        [StructuresField("DefineSecBott")]
        public int DefineSecBott;

        /// <summary>
        /// The bottom primary bars are described by grade, size, spacing type, spacing and number;
        /// the bottom secondary group and both top groups repeat this same five-field pattern.
        /// </summary>
        [StructuresField("BottGradePri")]
        public string BottGradePri;

        /// <summary>
        /// Size is kept as text, not as a number, so any conversion to a diameter has to happen
        /// where the value is used.
        /// </summary>
        [StructuresField("BottDiaPri")]
        public string BottDiaPri;

        [StructuresField("SpacTypBotPri")]
        public int SpacTypBotPri;

        /// <summary>
        /// Both a spacing and a bar count are kept for the group, and setting one does not clear or
        /// change the other.
        /// </summary>
        [StructuresField("SpacBarsBottPri")]
        public double SpacBarsBottPri;

        [StructuresField("NumberBarsBottPri")]
        public int NumberBarsBottPri;

        [StructuresField("BottGradeSec")]
        public string BottGradeSec;

        [StructuresField("BottDiaSec")]
        public string BottDiaSec;

        [StructuresField("SpacTypBotSec")]
        public int SpacTypBotSec;

        [StructuresField("SpacBarsBottSec")]
        public double SpacBarsBottSec;

        [StructuresField("NumberBarsBottSec")]
        public int NumberBarsBottSec;

        [StructuresField("DefineSecTop")]
        public int DefineSecTop;

        [StructuresField("TopGradePri")]
        public string TopGradePri;

        [StructuresField("TopDiaPri")]
        public string TopDiaPri;

        [StructuresField("SpacTypTopPri")]
        public int SpacTypTopPri;

        [StructuresField("SpacBarsTopPri")]
        public double SpacBarsTopPri;

        [StructuresField("NumberBarsTopPri")]
        public int NumberBarsTopPri;

        [StructuresField("TopGradeSec")]
        public string TopGradeSec;

        [StructuresField("TopDiaSec")]
        public string TopDiaSec;

        [StructuresField("SpacTypTopSec")]
        public int SpacTypTopSec;

        [StructuresField("SpacBarsTopSec")]
        public double SpacBarsTopSec;

        [StructuresField("NumberBarsTopSec")]
        public int NumberBarsTopSec;

        [StructuresField("TopAsBott")]
        public int TopAsBott;

        [StructuresField("PrimaryBarDir")]
        public int PrimaryBarDir;

        [StructuresField("UpDirection")]
        public int UpDirection;

        [StructuresField("PolygonDefinition")]
        public int PolygonDefinition;

        /// <summary>
        /// Hook choices come as eight fields, one for each combination of left or right end, top or
        /// bottom layer, and primary or secondary bars.
        /// </summary>
        [StructuresField("LeftTopHookPri")]
        public int LeftTopHookPri;

        [StructuresField("LeftBottHookPri")]
        public int LeftBottHookPri;

        [StructuresField("RightTopHookPri")]
        public int RightTopHookPri;

        [StructuresField("RightBottHookPri")]
        public int RightBottHookPri;

        [StructuresField("LeftTopHookSec")]
        public int LeftTopHookSec;

        [StructuresField("LeftBottHookSec")]
        public int LeftBottHookSec;

        [StructuresField("RightTopHookSec")]
        public int RightTopHookSec;

        [StructuresField("RightBottHookSec")]
        public int RightBottHookSec;

        [StructuresField("CoverType")]
        public int CoverType;

        [StructuresField("CoverThickness")]
        public double CoverThickness;

        /// <summary>
        /// Edge distances are given per side, top, right, left and bottom, separately for the
        /// bottom layer here and again for the top layer below.
        /// </summary>
        [StructuresField("TopDisBott")]
        public double TopDisBott;

        [StructuresField("RightDisBott")]
        public double RightDisBott;

        [StructuresField("LeftDisBott")]
        public double LeftDisBott;

        [StructuresField("BottomDisBott")]
        public double BottomDisBott;

        /// <summary>
        /// End lengths and the bending radii that follow use the same left/right, top/bottom,
        /// primary/secondary split as the hook fields, one value per end.
        /// </summary>
        [StructuresField("LeftBottLenPri")]
        public double LeftBottLenPri;

        [StructuresField("RightBottLenPri")]
        public double RightBottLenPri;

        [StructuresField("RightBottLenSec")]
        public double RightBottLenSec;

        [StructuresField("LeftBottLenSec")]
        public double LeftBottLenSec;

        [StructuresField("TopDisTop")]
        public double TopDisTop;

        [StructuresField("RightDisTop")]
        public double RightDisTop;

        [StructuresField("LeftDisTop")]
        public double LeftDisTop;

        [StructuresField("BottomDisTop")]
        public double BottomDisTop;

        [StructuresField("LeftTopLenPri")]
        public double LeftTopLenPri;

        [StructuresField("RightTopLenPri")]
        public double RightTopLenPri;

        [StructuresField("RightTopLenSec")]
        public double RightTopLenSec;

        [StructuresField("LeftTopLenSec")]
        public double LeftTopLenSec;

        [StructuresField("LeftTopRadPri")]
        public double LeftTopRadPri;

        [StructuresField("RightTopRadPri")]
        public double RightTopRadPri;

        [StructuresField("LeftBottRadPri")]
        public double LeftBottRadPri;

        [StructuresField("RightBottRadPri")]
        public double RightBottRadPri;

        [StructuresField("RightBottRadSec")]
        public double RightBottRadSec;

        [StructuresField("LeftBottRadSec")]
        public double LeftBottRadSec;

        [StructuresField("RightTopRadSec")]
        public double RightTopRadSec;

        [StructuresField("LeftTopRadSec")]
        public double LeftTopRadSec;

        /// <summary>
        /// The last sixteen strings give, for each of the four bar groups, a prefix, a start value,
        /// a name and a class, in that order.
        /// </summary>
        [StructuresField("TopPriPrefix")]
        public string TopPriPrefix;

        [StructuresField("TopPriStart")]
        public string TopPriStart;

        [StructuresField("TopPriName")]
        public string TopPriName;

        [StructuresField("TopPriClass")]
        public string TopPriClass;

        [StructuresField("BottPriPrefix")]
        public string BottPriPrefix;

        [StructuresField("BottPriStart")]
        public string BottPriStart;

        [StructuresField("BottPriName")]
        public string BottPriName;

        [StructuresField("BottPriClass")]
        public string BottPriClass;

        [StructuresField("TopSecPrefix")]
        public string TopSecPrefix;

        [StructuresField("TopSecStart")]
        public string TopSecStart;

        [StructuresField("TopSecName")]
        public string TopSecName;

        [StructuresField("TopSecClass")]
        public string TopSecClass;

        [StructuresField("BottSecPrefix")]
        public string BottSecPrefix;

        [StructuresField("BottSecStart")]
        public string BottSecStart;

        [StructuresField("BottSecName")]
        public string BottSecName;

        [StructuresField("BottSecClass")]
        public string BottSecClass;

    }
}
