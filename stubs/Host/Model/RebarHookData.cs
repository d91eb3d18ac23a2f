// Part of the stand-in for the CAD host's API: the hook at one end of a bar (its shape, angle,
// length and bending radius).
namespace Tekla.Structures.Model
{
    public class RebarHookData
    {
        public enum RebarHookShapeEnum
        {
            NO_HOOK,
            HOOK_90_DEGREES,
            HOOK_135_DEGREES,
            HOOK_180_DEGREES,
            CUSTOM_HOOK,
        }

        public RebarHookShapeEnum Shape = RebarHookShapeEnum.NO_HOOK;

        public double Angle;

        public double Length;

        public double Radius;
    }
}
