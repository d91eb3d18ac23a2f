// Part of the stand-in for the CAD host's API: a drawing view, stored as a <view> element of its
// drawing (Name, Origin on the sheet, Attributes.Scale); the objects in it keep view coordinates.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class View : ViewBase
    {
        public class ViewAttributes
        {
            public double Scale { get; set; } = 1.0;
        }

        public View()
        {
        }

        public string Name { get; set; } = string.Empty;

        /// <summary>The view's place on the sheet.</summary>
        public Point Origin { get; set; } = new Point();

        public ViewAttributes Attributes { get; set; } = new ViewAttributes();

        /// <summary>The view's coordinate system in the model (global coordinates): the objects in the view are
        /// placed in it; stored as "DisplayCoordinateSystem.Origin", ".AxisX" and ".AxisY".</summary>
        public CoordinateSystem DisplayCoordinateSystem { get; set; } = new CoordinateSystem();

        /// <summary>The view's own coordinate system in the model (global coordinates); stored as
        /// "ViewCoordinateSystem.Origin", ".AxisX" and ".AxisY".</summary>
        public CoordinateSystem ViewCoordinateSystem { get; set; } = new CoordinateSystem();

        /// <summary>The box of the model the view shows, in the view's coordinate system; stored as
        /// "RestrictionBox.MinPoint" and "RestrictionBox.MaxPoint".</summary>
        public AABB RestrictionBox { get; set; } = new AABB();
    }
}
