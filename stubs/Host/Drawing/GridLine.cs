// Part of the stand-in for the CAD host's API: a grid line in a view, between its start and end
// points (view coordinates), with its label at the start point.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class GridLine : DrawingObject
    {
        /// <summary>The label at one end of a grid line.</summary>
        public class GridLineLabel
        {
            private readonly Point centre;
            private readonly View view;

            internal GridLineLabel(Point centre, View view)
            {
                this.centre = new Point(centre);
                this.view = view;
            }

            /// <summary>The point of the grid line the label is at (view coordinates).</summary>
            public Point GridPoint
            {
                get { return new Point(centre); }
            }

            /// <summary>The label's box (view coordinates): a square one default font height wide, times the view's scale, centred on the line's end.</summary>
            public RectangleBoundingBox GetAxisAlignedBoundingBox()
            {
                double size = new FontAttributes().Height * (view == null ? 1.0 : view.Attributes.Scale);
                return RectangleBoundingBox.Around(centre, size, size, 0.0);
            }
        }

        private GridLine()
        {
        }

        public Point StartPoint { get; set; } = new Point();

        public Point EndPoint { get; set; } = new Point();

        public GridLineLabel StartLabel
        {
            get { return new GridLineLabel(StartPoint, ParentView as View); }
        }

        public GridLineLabel EndLabel
        {
            get { return new GridLineLabel(EndPoint, ParentView as View); }
        }
    }
}
