// Part of the stand-in for the CAD host's API: a straight beam or column between two points.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Beam : Part
    {
        public enum BeamTypeEnum { BEAM, PANEL, STRIP_FOOTING, PAD_FOOTING, COLUMN }

        public Point StartPoint = new Point();
        public Point EndPoint = new Point();
        public Offset StartPointOffset = new Offset();
        public Offset EndPointOffset = new Offset();
        public BeamTypeEnum Type = BeamTypeEnum.BEAM;

        public Beam() { }

        public Beam(BeamTypeEnum type)
        {
            Type = type;
        }

        public Beam(Point startPoint, Point endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        internal override IList<Point> DefiningPoints
        {
            get { return new List<Point> { StartPoint, EndPoint }; }
        }

        internal override List<Tekla.Structures.Solid.Face> GlobalFaces()
        {
            return BeamBox(StartPoint, EndPoint, StartPointOffset, EndPointOffset);
        }

        /// <summary>Origin at the start point, X along the beam as long as the beam (the parts read the length from it: 010, 056),
        /// Y up (global Z made square to X; global X for a vertical beam; as its solid is laid, whatever the work plane); as stored, for a beam in the model.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            Beam beam = InCurrentPlane() as Beam ?? this;
            CoordinateSystem axes = AxisSystemInPlane(beam.StartPoint, beam.EndPoint);
            if (Distance.PointToPoint(beam.StartPoint, beam.EndPoint) > 0.0) axes.AxisX = new Vector(beam.EndPoint - beam.StartPoint);
            return axes;
        }

        /// <summary>AxisSystem of two points of the current work plane, its up taken in global coordinates (the axes don't turn with the work plane).</summary>
        internal static CoordinateSystem AxisSystemInPlane(Point start, Point end)
        {
            Matrix toGlobal = ModelStore.ToGlobal, toLocal = ModelStore.ToLocal;
            CoordinateSystem axes = AxisSystem(toGlobal.Transform(start), toGlobal.Transform(end));
            Point origin = toLocal.Transform(axes.Origin);
            return new CoordinateSystem(origin, new Vector(toLocal.Transform(axes.Origin + axes.AxisX) - origin), new Vector(toLocal.Transform(axes.Origin + axes.AxisY) - origin));
        }

        internal static CoordinateSystem AxisSystem(Point start, Point end)
        {
            Vector x = new Vector(end - start);
            if (x.Normalize() == 0.0) x = new Vector(1, 0, 0);
            Vector up = Parallel.VectorToVector(x, new Vector(0, 0, 1)) ? new Vector(1, 0, 0) : new Vector(0, 0, 1);
            Vector y = up - x * Vector.Dot(up, x);
            y.Normalize();
            return new CoordinateSystem(new Point(start), x, y);
        }
    }
}
