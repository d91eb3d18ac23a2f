// Part of the stand-in for the CAD host's API: where a connection's position plane is taken.
namespace Tekla.Structures
{
    public enum PositionTypeEnum
    {
        COLLISION_PLANE,
        BOX_PLANE,
    }
}
