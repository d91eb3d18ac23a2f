// Part of the stand-in for the CAD host's API: the base of bar groups, holding their spacing and
// exclusion choices.
namespace Tekla.Structures.Model
{
    public abstract class BaseRebarGroup : Reinforcement
    {
        public string Size = string.Empty;

        public enum RebarGroupSpacingTypeEnum
        {
            SPACING_TYPE_UNDEFINED,
            SPACING_TYPE_EXACT_SPACINGS,
            SPACING_TYPE_EXACT_NUMBER,
            SPACING_TYPE_TARGET_SPACE,
            SPACING_TYPE_EXACT_SPACE_FLEX_AT_START,
            SPACING_TYPE_EXACT_SPACE_FLEX_AT_END,
            SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH,
            SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE,
        }

        public enum ExcludeTypeEnum
        {
            EXCLUDE_TYPE_NONE,
            EXCLUDE_TYPE_FIRST,
            EXCLUDE_TYPE_LAST,
            EXCLUDE_TYPE_BOTH,
        }
    }
}
