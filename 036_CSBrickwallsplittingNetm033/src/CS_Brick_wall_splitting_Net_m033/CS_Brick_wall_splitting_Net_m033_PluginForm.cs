/*
 * Declares four option enumerations, each with NONE as its first and default member.
 */
using System.Windows.Forms;
using System.Resources;
using pelnovel;
using Tekla.Structures.Datatype;

namespace CS_Brick_wall_splitting_Net_m033
{
public enum PlayTypes {
    /// <summary>
    /// METER is given ZERO's value (1), so the two compare equal and cannot be told apart.
    /// </summary>
    NONE, ZERO, VALUE, PROFILE, METER = ZERO
}
public enum WallsCreateAs
{
    NONE,POLYGON_PLATE,BEAM_PROFILE
}
public enum PointDistanceType {
    NONE , FROM_CENTERLINE , FROM_REFERENCE_POINTS
}
public enum HorizontalCuttingSensitivityTypes {

    NONE, THROUGH_ALL, THROUGH_INVOLVED, ONLY_LINKEDLINE
}
}
