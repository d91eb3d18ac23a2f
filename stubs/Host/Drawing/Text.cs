// Part of the stand-in for the CAD host's API: a text placed in a view (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class Text : DrawingObject
    {
        public class TextAttributes
        {
            public TextAttributes()
            {
            }

            /// <summary>The attributes of the text settings file "&lt;name&gt;.tplTextAttributes"; defaults where there is none.</summary>
            public TextAttributes(string attributesFile)
            {
                LoadAttributes(attributesFile);
            }

            public FontAttributes Font { get; set; } = new FontAttributes();

            /// <summary>Angle of the text in degrees.</summary>
            public double Angle { get; set; }

            public Frame Frame { get; set; } = new Frame();

            public ArrowheadAttributes ArrowHead { get; set; } = new ArrowheadAttributes();

            public PlacingAttributes PlacingAttributes { get; set; } = new PlacingAttributes();

            public PreferredTextPlacingTypes PreferredPlacing { get; set; } = PreferredTextPlacingTypes.PointPlacingType();

            /// <summary>Reads the attributes of the settings file "&lt;name&gt;.tplTextAttributes"; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, "tplTextAttributes");
            }
        }

        private Text()
        {
        }

        public Text(ViewBase view, Point insertionPoint, string textString, TextAttributes attributes) : base(view)
        {
            InsertionPoint = new Point(insertionPoint);
            TextString = textString;
            Attributes = attributes ?? new TextAttributes();
        }

        public Text(ViewBase view, Point insertionPoint, string textString) : this(view, insertionPoint, textString, (TextAttributes)null)
        {
        }

        /// <summary>A text placed by the placing (along a line, ...).</summary>
        public Text(ViewBase view, Point insertionPoint, string textString, PlacingBase placing) : this(view, insertionPoint, textString, placing, (TextAttributes)null)
        {
        }

        public Text(ViewBase view, Point insertionPoint, string textString, PlacingBase placing, TextAttributes attributes)
            : this(view, insertionPoint, textString, attributes)
        {
            Placing = placing;
        }

        public string TextString { get; set; } = string.Empty;

        /// <summary>The placing given to the text, or null; written with the text but not read back (any placing type).</summary>
        public PlacingBase Placing { get; set; }

        public Point InsertionPoint { get; set; } = new Point();

        public TextAttributes Attributes { get; set; } = new TextAttributes();

        /// <summary>
        /// The box along the text in view coordinates: the font height high and one font height per
        /// character wide (the stand-in's plain font), times the view's scale.
        /// </summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            View view = ParentView as View;
            double height = Attributes.Font.Height * (view == null ? 1.0 : view.Attributes.Scale);
            return new RectangleBoundingBox((TextString ?? string.Empty).Length * height, height);
        }

        /// <summary>The axis-aligned box around the text (view coordinates): the box along it, centred on its insertion point and turned by its angle.</summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            RectangleBoundingBox along = GetObjectAlignedBoundingBox();
            return RectangleBoundingBox.Around(InsertionPoint, along.Width, along.Height, Attributes.Angle);
        }
    }
}
