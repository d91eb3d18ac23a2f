// Part of the stand-in for the CAD host's API: a cut of its father part by a plane; stored, not applied to the plain solid.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class CutPlane : ModelObject
    {
        public Plane Plane = new Plane();
        public ModelObject Father;

        /// <summary>The cut plane's plane (origin and axes), as stored, in the current work plane.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            System.Xml.Linq.XElement stored = StoredElement;
            CutPlane current = (stored == null ? null : ObjectXml.Load(stored) as CutPlane) ?? this;
            return new CoordinateSystem(new Point(current.Plane.Origin), new Vector(current.Plane.AxisX), new Vector(current.Plane.AxisY));
        }
    }
}
