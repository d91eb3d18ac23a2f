// Part of the stand-in for the CAD host's API: a drawing view, stored as a <view> element of its
// drawing (Name, Origin on the sheet, Attributes.Scale); the objects in it keep view coordinates.
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public class View : ViewBase
    {
        public class ViewAttributes
        {
            public double Scale { get; set; } = 1.0;

            public bool FixedViewPlacing { get; set; }

            public bool UndeformedView { get; set; }

            /// <summary>Reads the view settings file "&lt;name&gt;.vi"; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, "vi");
            }
        }

        public View()
        {
        }

        /// <summary>A new view on the sheet (stored by Insert); the coordinate systems are given in the current work plane.</summary>
        public View(ViewBase parent, CoordinateSystem viewCoordinateSystem, CoordinateSystem displayCoordinateSystem, AABB restrictionBox) : base(parent)
        {
            ViewCoordinateSystem = ToGlobal(viewCoordinateSystem);
            DisplayCoordinateSystem = ToGlobal(displayCoordinateSystem);
            RestrictionBox = new AABB(restrictionBox);
        }

        private static CoordinateSystem ToGlobal(CoordinateSystem coordinateSystem)
        {
            Matrix toGlobal = ModelStore.ToGlobal;
            Point origin = toGlobal.Transform(coordinateSystem.Origin);
            return new CoordinateSystem(origin, new Vector(toGlobal.Transform(coordinateSystem.Origin + coordinateSystem.AxisX) - origin),
                new Vector(toGlobal.Transform(coordinateSystem.Origin + coordinateSystem.AxisY) - origin));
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

        /// <summary>Where the view's frame sits relative to its origin (sheet units).</summary>
        public Point FrameOrigin { get; set; } = new Point();

        /// <summary>The width of the view's frame on the sheet; a new width moves the restriction box's right side.</summary>
        [NotStored]
        public double Width
        {
            get { return GetAxisAlignedBoundingBox().Width; }
            set { RestrictionBox.MaxPoint.X = RestrictionBox.MinPoint.X + value * (Attributes.Scale == 0.0 ? 1.0 : Attributes.Scale); }
        }

        /// <summary>The height of the view's frame on the sheet; a new height moves the restriction box's bottom, the top stays.</summary>
        [NotStored]
        public double Height
        {
            get { return GetAxisAlignedBoundingBox().Height; }
            set { RestrictionBox.MinPoint.Y = RestrictionBox.MaxPoint.Y - value * (Attributes.Scale == 0.0 ? 1.0 : Attributes.Scale); }
        }

        /// <summary>The view's frame on the sheet: its restriction box's X and Y extent over its scale, placed at its origin.</summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            double scale = Attributes.Scale == 0.0 ? 1.0 : Attributes.Scale;
            return new RectangleBoundingBox(
                new Point(Origin.X + RestrictionBox.MinPoint.X / scale, Origin.Y + RestrictionBox.MinPoint.Y / scale, 0.0),
                new Point(Origin.X + RestrictionBox.MaxPoint.X / scale, Origin.Y + RestrictionBox.MaxPoint.Y / scale, 0.0));
        }

        /// <summary>
        /// Stores the new view on its sheet. It shows the parts its drawing shows (the model parts of
        /// the Part objects in the drawing's views) whose solids meet its restriction box.
        /// </summary>
        public override bool Insert()
        {
            if (!base.Insert()) return false;
            XElement stored = StoredElement;
            Matrix toView = MatrixFactory.ToCoordinateSystem(ViewCoordinateSystem);
            foreach (string id in DrawingStore.DrawingOf(stored).Descendants(DrawingStore.ObjectElement)
                .Where(e => (string)e.Attribute("type") == "Part").Select(e => (string)e.Attribute("ModelIdentifier.ID")).Distinct().ToList())
            {
                XElement element = ModelStore.Find(ModelStore.ParseInt(id));
                Tekla.Structures.Model.Part part = element == null ? null : ObjectXml.Load(element) as Tekla.Structures.Model.Part;
                var points = part == null ? new System.Collections.Generic.List<Point>()
                    : part.GlobalCopy().GlobalFaces().SelectMany(f => f.Vertices).Select(toView.Transform).ToList();
                if (points.Count == 0) continue;
                AABB box = new AABB(points[0], points[0]);
                foreach (Point point in points) box = box + point;
                if (box.Collide(RestrictionBox))
                    stored.Add(new XElement(DrawingStore.ObjectElement, new XAttribute("type", "Part"), new XAttribute("id", ModelStore.NewId()),
                        new XAttribute("ModelIdentifier.ID", id)));
            }
            return true;
        }
    }
}
