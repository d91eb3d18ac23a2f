// Part of the stand-in for the CAD host's API: a closed polygon drawn in a view (its points in view
// coordinates, stored as <point> children), with its line and hatch.
namespace Tekla.Structures.Drawing
{
    public class Polygon : DrawingObject
    {
        public class PolygonAttributes
        {
            /// <summary>The file extension of polygon settings files.</summary>
            internal const string FileExtension = "tplPolygonAttributes";

            public LineTypeAttributes Line { get; set; } = new LineTypeAttributes();

            public HatchAttributes Hatch { get; set; } = new HatchAttributes();

            /// <summary>Reads the attributes of the settings file "&lt;name&gt;.tplPolygonAttributes"; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, FileExtension);
            }
        }

        private Polygon()
        {
        }

        public Polygon(ViewBase view, PointList points) : base(view)
        {
            Points = points ?? new PointList();
        }

        public PointList Points { get; set; } = new PointList();

        public PolygonAttributes Attributes { get; set; } = new PolygonAttributes();
    }
}
