// Part of the stand-in for the CAD host's API: a symbol (number SymbolInfo.SymbolIndex of the symbol
// file SymbolInfo.SymbolFile) placed in a view (view coordinates).
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class Symbol : DrawingObject
    {
        public class SymbolAttributes
        {
            /// <summary>Symbol height on the paper.</summary>
            public double Height { get; set; } = 2.5;

            public DrawingColors Color { get; set; } = DrawingColors.Black;

            public PreferredSymbolPlacingTypes PreferredPlacing { get; set; } = PreferredSymbolPlacingTypes.PointPlacingType();

            public Frame Frame { get; set; } = new Frame();

            /// <summary>Angle of the symbol in degrees.</summary>
            public double Angle { get; set; }
        }

        private Symbol()
        {
        }

        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo, SymbolAttributes attributes) : base(view)
        {
            InsertionPoint = new Point(insertionPoint);
            SymbolInfo = symbolInfo ?? new SymbolInfo();
            Attributes = attributes ?? new SymbolAttributes();
        }

        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo) : this(view, insertionPoint, symbolInfo, null)
        {
        }

        public Point InsertionPoint { get; set; } = new Point();

        public SymbolInfo SymbolInfo { get; set; } = new SymbolInfo();

        public SymbolAttributes Attributes { get; set; } = new SymbolAttributes();

        /// <summary>The placing given to the symbol, or null; written with the symbol but not read back (any placing type).</summary>
        public PlacingBase Placing { get; set; }

        /// <summary>The box around the symbol (view coordinates): a square its height wide, times the view's scale, centred on its insertion point.</summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            View view = ParentView as View;
            double size = Attributes.Height * (view == null ? 1.0 : view.Attributes.Scale);
            return RectangleBoundingBox.Around(InsertionPoint, size, size, 0.0);
        }

        /// <summary>The box along the symbol: the same square, by its size.</summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            RectangleBoundingBox box = GetAxisAlignedBoundingBox();
            return new RectangleBoundingBox(box.Width, box.Height);
        }
    }
}
