// Part of the stand-in for the CAD host's API: the chamfer of a contour point.
namespace Tekla.Structures.Model
{
    public class Chamfer
    {
        public enum ChamferTypeEnum { CHAMFER_NONE, CHAMFER_LINE, CHAMFER_ROUNDING, CHAMFER_ARC, CHAMFER_ARC_POINT, CHAMFER_SQUARE, CHAMFER_SQUARE_PARALLEL, CHAMFER_LINE_AND_ARC }

        public double X;
        public double Y;
        public double DZ1;
        public double DZ2;
        public ChamferTypeEnum Type = ChamferTypeEnum.CHAMFER_NONE;

        public Chamfer() { }

        public Chamfer(double x, double y, ChamferTypeEnum type)
        {
            X = x;
            Y = y;
            Type = type;
        }
    }
}
