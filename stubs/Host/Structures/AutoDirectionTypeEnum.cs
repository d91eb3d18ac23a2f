// Part of the stand-in for the CAD host's API: how a connection's up direction is found.
namespace Tekla.Structures
{
    public enum AutoDirectionTypeEnum
    {
        AUTODIR_NA,
        AUTODIR_BASIC,
        AUTODIR_DIAGONAL,
    }
}
