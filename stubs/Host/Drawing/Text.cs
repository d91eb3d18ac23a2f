// Part of the stand-in for the CAD host's API: a text placed in a view (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class Text : DrawingObject
    {
        public class TextAttributes
        {
            public FontAttributes Font { get; set; } = new FontAttributes();

            /// <summary>Angle of the text in degrees.</summary>
            public double Angle { get; set; }

            public Frame Frame { get; set; } = new Frame();

            public ArrowheadAttributes ArrowHead { get; set; } = new ArrowheadAttributes();

            public PlacingAttributes PlacingAttributes { get; set; } = new PlacingAttributes();

            public PreferredTextPlacingTypes PreferredPlacing { get; set; } = PreferredTextPlacingTypes.PointPlacingType();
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

        public string TextString { get; set; } = string.Empty;

        public Point InsertionPoint { get; set; } = new Point();

        public TextAttributes Attributes { get; set; } = new TextAttributes();
    }
}
