// Part of the stand-in for the CAD host's API: the base of marks placed in a view (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public abstract class MarkBase : DrawingObject
    {
        protected MarkBase()
        {
        }

        protected MarkBase(ViewBase view) : base(view)
        {
        }

        public Point InsertionPoint { get; set; } = new Point();

        /// <summary>Moves the mark by the vector (view coordinates); Modify stores it.</summary>
        public bool MoveObjectRelative(Vector translation)
        {
            InsertionPoint = new Point(InsertionPoint.X + translation.X, InsertionPoint.Y + translation.Y, InsertionPoint.Z + translation.Z);
            return true;
        }

        /// <summary>
        /// The box around the mark (view coordinates): the stand-in's plain mark is a square one
        /// default font height wide, times the view's scale, centred on its insertion point.
        /// </summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            View view = ParentView as View;
            double size = new FontAttributes().Height * (view == null ? 1.0 : view.Attributes.Scale);
            return RectangleBoundingBox.Around(InsertionPoint, size, size, 0.0);
        }

        /// <summary>The box along the mark: the same square as the axis-aligned one, by its size.</summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            RectangleBoundingBox box = GetAxisAlignedBoundingBox();
            return new RectangleBoundingBox(box.Width, box.Height);
        }
    }
}
