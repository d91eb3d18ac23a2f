/*
 * Declares the DL_ option sets for dimension lines: where a line is placed, its usage, the
 * material category, how points are aligned, how discontinuities are grouped, and the placing
 * vector direction.
 */
namespace DrawTools.Core
{
    public enum DL_PosOfDimline
    {
        TOP,
        BOTTOM,
        LEFT,
        RIGHT,
        CUSTOM_X,
        CUSTOM_Y,
    }

    public enum DL_UsageType
    {
        EMBED,
        CONTOUR_BASE,
        CONTOUR_SKEW,
    }

    public enum DL_Material
    {
        STEEL,
        STEEL_GROUP,

        CONCRETE,
        CONCRETE_GROUP,

        OTHER,
        OTHER_GROUP,

        DISCONTINUITIES,

        TOTALS,
        /// <summary>
        /// Has nine separate opening members with consecutive values: TOTALS is 7, so OPENING_1 is
        /// 8 and OPENING_9 is 16.
        /// </summary>
        OPENING_1,
        OPENING_2,
        OPENING_3,
        OPENING_4,
        OPENING_5,
        OPENING_6,
        OPENING_7,
        OPENING_8,
        OPENING_9,
    }

    public enum DL_PointsAlignment
    {
        NONE,
        BY_FIRST_POINT,
        BY_ALL_POINTS,
    }

    public enum DL_PlacingDiscontinues
    {
        ALL_TOGETHER,
        CONTOUR_AND_HOLES,
        CONTOUR_AND_EACH_HOLE,
    }

	public enum DL_PlacingVectorType
	{
		/// <summary>
		/// NONE is 0, so it is the default for an unset field of this type.
		/// </summary>
		NONE,
		HORIZONTAL,
		VERTICAL,
		SKEWED,
	}
}
