// Part of the stand-in for the CAD host's API: a weld between two parts.
namespace Tekla.Structures.Model
{
    public class Weld : BaseWeld
    {
        public enum WeldPositionEnum
        {
            WELD_POSITION_PLUS_X,
            WELD_POSITION_MINUS_X,
            WELD_POSITION_PLUS_Y,
            WELD_POSITION_MINUS_Y,
            WELD_POSITION_PLUS_Z,
            WELD_POSITION_MINUS_Z,
        }

        public WeldPositionEnum Position;
    }
}
