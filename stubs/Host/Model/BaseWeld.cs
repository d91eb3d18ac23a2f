// Part of the stand-in for the CAD host's API: the base of welds (the two welded objects and the weld marks above and below the line).
namespace Tekla.Structures.Model
{
    public abstract class BaseWeld : ModelObject
    {
        public enum WeldTypeEnum
        {
            WELD_TYPE_NONE,
            WELD_TYPE_FILLET,
            WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT,
            WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT,
            WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE,
            WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE,
            WELD_TYPE_U_GROOVE_SINGLE_U_BUTT,
            WELD_TYPE_J_GROOVE_J_BUTT,
            WELD_TYPE_FLARE_V_GROOVE,
            WELD_TYPE_FLARE_BEVEL_GROOVE,
            WELD_TYPE_EDGE_FLANGE,
            WELD_TYPE_CORNER_FLANGE,
            WELD_TYPE_PLUG,
            WELD_TYPE_BEVEL_BACKING,
            WELD_TYPE_SPOT,
            WELD_TYPE_SEAM,
            WELD_TYPE_SLOT,
            WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET,
            WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET,
            WELD_TYPE_MELT_THROUGH,
            WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT,
            WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            WELD_TYPE_EDGE,
            WELD_TYPE_ISO_SURFACING,
            WELD_TYPE_FOLD,
            WELD_TYPE_INCLINED,
        }

        public enum WeldContourEnum { WELD_CONTOUR_NONE }

        public enum WeldFinishEnum { WELD_FINISH_NONE }

        public enum WeldNDTInspectionEnum { NO_VALUE, NDT_AND_INSPECTION, INPORCESS_INSPECTION, INPROCESS_AND_NDT, NDT_INSPECTION, UNDEFINED }

        public enum WeldIntermittentTypeEnum { CONTINUOUS, CHAIN_INTERMITTENT, STAGGERED_INTERMITTENT }

        public ModelObject MainObject;
        public ModelObject SecondaryObject;
        public WeldTypeEnum TypeAbove;
        public WeldTypeEnum TypeBelow;
        public double SizeAbove;
        public double SizeBelow;
        public double AngleAbove;
        public double AngleBelow;
        public double LengthAbove;
        public double LengthBelow;
        public double PitchAbove;
        public double PitchBelow;
        public WeldContourEnum ContourAbove;
        public WeldContourEnum ContourBelow;
        public WeldFinishEnum FinishAbove;
        public WeldFinishEnum FinishBelow;
        public double EffectiveThroatAbove;
        public double EffectiveThroatBelow;
        public double RootFaceAbove;
        public double RootFaceBelow;
        public double RootOpeningAbove;
        public double RootOpeningBelow;
        public string ReferenceText = string.Empty;
        public bool AroundWeld;
        public bool ShopWeld = true;
        public string PrefixAboveLine = string.Empty;
        public string PrefixBelowLine = string.Empty;
        public WeldIntermittentTypeEnum IntermittentType;
        public bool ConnectAssemblies;
        public int WeldNumber;
        public WeldNDTInspectionEnum NDTInspection;
        public enum WeldElectrodeClassificationEnum { WELD_ELECTRODE_CLASSIFICATION_NONE }
        public enum WeldProcessTypeEnum { WELD_PROCESS_NONE }
        public WeldElectrodeClassificationEnum ElectrodeClassification;
        public double ElectrodeCoefficient;
        public double ElectrodeStrength;
        public WeldProcessTypeEnum ProcessType;
        public string WeldNumberPrefix = string.Empty;
    }
}
