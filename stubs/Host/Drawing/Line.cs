// Part of the stand-in for the CAD host's API: a straight line drawn in a view (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class Line : DrawingObject
    {
        public class LineAttributes
        {
            /// <summary>The file extension of line settings files.</summary>
            internal const string FileExtension = "tplLineAttributes";

            public LineTypeAttributes Line { get; set; } = new LineTypeAttributes();

            public ArrowheadAttributes Arrowhead { get; set; } = new ArrowheadAttributes();

            /// <summary>Reads the attributes of the settings file "&lt;name&gt;.tplLineAttributes"; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, FileExtension);
            }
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

        public Line(ViewBase view, Point startPoint, Point endPoint) : this(view, startPoint, endPoint, null)
        {
        }

        public Point StartPoint { get; set; } = new Point();

        public Point EndPoint { get; set; } = new Point();

        public LineAttributes Attributes { get; set; } = new LineAttributes();
    }
}
