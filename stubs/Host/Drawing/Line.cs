// Part of the stand-in for the CAD host's API: a straight line drawn in a view (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class Line : DrawingObject
    {
        public class LineAttributes
        {
            public LineTypeAttributes Line { get; set; } = new LineTypeAttributes();
        }

        private Line()
        {
        }

        public Line(ViewBase view, Point startPoint, Point endPoint, LineAttributes attributes) : base(view)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
            Attributes = attributes ?? new LineAttributes();
        }

        public Point StartPoint { get; set; } = new Point();

        public Point EndPoint { get; set; } = new Point();

        public LineAttributes Attributes { get; set; } = new LineAttributes();
    }
}
