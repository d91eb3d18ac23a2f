// Part of the stand-in for the CAD host's API: a section mark in a view: the cut line between its
// two points (view coordinates) and the mark's name.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class SectionMark : DrawingObject
    {
        public class SectionMarkAttributes
        {
            public string MarkName { get; set; } = string.Empty;
        }

        private SectionMark()
        {
        }

        public SectionMark(ViewBase view, Point leftPoint, Point rightPoint) : base(view)
        {
            LeftPoint = new Point(leftPoint);
            RightPoint = new Point(rightPoint);
        }

        public Point LeftPoint { get; set; } = new Point();

        public Point RightPoint { get; set; } = new Point();

        public SectionMarkAttributes Attributes { get; set; } = new SectionMarkAttributes();
    }
}
