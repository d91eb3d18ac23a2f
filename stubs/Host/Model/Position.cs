// Part of the stand-in for the CAD host's API: where a part's profile lies about its reference line.
namespace Tekla.Structures.Model
{
    public class Position
    {
        public enum PlaneEnum { MIDDLE, LEFT, RIGHT }

        public enum RotationEnum { FRONT, TOP, BACK, BELOW }

        public enum DepthEnum { MIDDLE, FRONT, BEHIND }

        public PlaneEnum Plane = PlaneEnum.MIDDLE;
        public double PlaneOffset;
        public RotationEnum Rotation = RotationEnum.FRONT;
        public double RotationOffset;
        public DepthEnum Depth = DepthEnum.MIDDLE;
        public double DepthOffset;

        public override string ToString()
        {
            return Plane + " " + PlaneOffset + ", " + Rotation + " " + RotationOffset + ", " + Depth + " " + DepthOffset;
        }
    }
}
