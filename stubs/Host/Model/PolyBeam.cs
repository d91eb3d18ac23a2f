// Part of the stand-in for the CAD host's API: a beam along a polyline of contour points.
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class PolyBeam : Part
    {
        public enum PolyBeamTypeEnum { BEAM, COLUMN }

        public Contour Contour = new Contour();
        public PolyBeamTypeEnum Type = PolyBeamTypeEnum.BEAM;

        public PolyBeam() { }

        public PolyBeam(PolyBeamTypeEnum type)
        {
            Type = type;
        }

        public bool AddContourPoint(ContourPoint point)
        {
            Contour.AddContourPoint(point);
            return true;
        }

        internal override IList<Point> DefiningPoints
        {
            get { return Contour.ContourPoints.Cast<Point>().ToList(); }
        }

        /// <summary>A box per segment.</summary>
        internal override List<Tekla.Structures.Solid.Face> GlobalFaces()
        {
            IList<Point> points = DefiningPoints;
            var faces = new List<Tekla.Structures.Solid.Face>();
            for (int i = 1; i < points.Count; i++) faces.AddRange(BeamBox(points[i - 1], points[i], new Offset(), new Offset()));
            return faces;
        }

        /// <summary>The coordinate system of the first segment.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            IList<Point> points = DefiningPoints;
            return points.Count < 2 ? new CoordinateSystem() : Beam.AxisSystemInPlane(points[0], points[1]);
        }
    }
}
