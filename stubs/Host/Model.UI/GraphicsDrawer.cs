// Part of the stand-in for the CAD host's API: temporary graphics in the model view. There is no
// renderer here: drawing reports success and shows nothing; the line segments and texts drawn are kept, in
// global coordinates, in DrawnLineSegments and DrawnTexts, the one place a run's temporary graphics can be read.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class GraphicsDrawer
    {
        /// <summary>The segments drawn in this process, in global coordinates, oldest first.</summary>
        public static readonly List<LineSegment> DrawnLineSegments = new List<LineSegment>();

        public bool DrawLineSegment(Point point1, Point point2, Color color)
        {
            DrawnLineSegments.Add(new LineSegment(ModelStore.ToGlobal.Transform(point1), ModelStore.ToGlobal.Transform(point2)));
            return true;
        }

        /// <summary>The texts drawn in this process, at their global points, oldest first.</summary>
        public static readonly List<KeyValuePair<Point, string>> DrawnTexts = new List<KeyValuePair<Point, string>>();

        public bool DrawLineSegment(LineSegment lineSegment, Color color)
        {
            return DrawLineSegment(lineSegment.Point1, lineSegment.Point2, color);
        }

        public bool DrawText(Point location, string text, Color color)
        {
            DrawnTexts.Add(new KeyValuePair<Point, string>(ModelStore.ToGlobal.Transform(location), text));
            return true;
        }
    }
}
