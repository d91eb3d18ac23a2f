using Tekla.Structures.Geometry3d;

namespace CS_BTL_Export__BELVATOR_
{
    /// <summary>
    /// A BTL reference plane: its origin (OX, OY, OZ) and its X and Y directions (XX.., YX..), as the
    /// part and processing lines write them.
    /// </summary>
    public class ReferencePlane
    {
        public double OX, OY, OZ;
        public double XX, XY, XZ;
        public double YX, YY, YZ;

        public ReferencePlane(double ox, double oy, double oz, double xx, double xy, double xz, double yx, double yy, double yz)
        {
            OX = ox; OY = oy; OZ = oz;
            XX = xx; XY = xy; XZ = xz;
            YX = yx; YY = yy; YZ = yz;
        }

        public ReferencePlane(Point origin, Point xVector, Point yVector)
            : this(origin.X, origin.Y, origin.Z, xVector.X, xVector.Y, xVector.Z, yVector.X, yVector.Y, yVector.Z)
        {
        }
    }
}
