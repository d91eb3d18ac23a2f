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

        internal CoordinateSystem CoordinateSystem { get; }
    }
}
