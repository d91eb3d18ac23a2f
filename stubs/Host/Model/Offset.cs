// Part of the stand-in for the CAD host's API: the offset of a beam end from its picked point.
namespace Tekla.Structures.Model
{
    public class Offset
    {
        public double Dx;
        public double Dy;
        public double Dz;
    }
}
