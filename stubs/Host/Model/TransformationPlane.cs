// Part of the stand-in for the CAD host's API: a work plane (a coordinate system the model is seen in).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class TransformationPlane
    {
        public TransformationPlane() : this(new CoordinateSystem()) { }

        public TransformationPlane(CoordinateSystem coordinateSystem)
        {
            CoordinateSystem = coordinateSystem;
        }

        public TransformationPlane(Point origin, Vector axisX, Vector axisY) : this(new CoordinateSystem(origin, axisX, axisY)) { }

        internal CoordinateSystem CoordinateSystem { get; }

        /// <summary>Transforms the plane's coordinates into global ones.</summary>
        public Matrix TransformationMatrixToGlobal
        {
            get { return MatrixFactory.FromCoordinateSystem(CoordinateSystem); }
        }

        /// <summary>Transforms global coordinates into the plane's.</summary>
        public Matrix TransformationMatrixToLocal
        {
            get { return MatrixFactory.ToCoordinateSystem(CoordinateSystem); }
        }
    }
}
