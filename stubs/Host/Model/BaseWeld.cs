// Part of the stand-in for the CAD host's API: the base of welds (the two welded objects and the weld marks above and below the line).
namespace Tekla.Structures.Model
{
    public abstract class BaseWeld : ModelObject
    {
        public enum WeldTypeEnum { WELD_TYPE_NONE }

        public enum WeldContourEnum { WELD_CONTOUR_NONE }

        public enum WeldFinishEnum { WELD_FINISH_NONE }

        public enum WeldIntermittentTypeEnum { CONTINUOUS }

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
    }
}
