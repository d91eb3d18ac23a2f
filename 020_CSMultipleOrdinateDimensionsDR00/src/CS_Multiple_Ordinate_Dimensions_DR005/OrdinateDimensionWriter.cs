using System;
using System.Globalization;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Line = Tekla.Structures.Drawing.Line;

namespace CS_Multiple_Ordinate_Dimensions_DR005
{
    /// <summary>
    /// Writes an ordinate dimension for every picked point of one view, measured from the dialog's
    /// origin along its rotated axes. Each dimension is a leader from the point, a shelf line at
    /// its end and a text with the point's X and Y ordinates:
    ///   leader: from the point along the rotated Y axis, dimLineOffset long;
    ///   shelf: along the rotated X axis, xPointOffset to the left and yPointOffset to the right;
    ///   text: at the shelf's left end, right end or middle (text placement 0, 1, 2), textOffset
    ///         above it, turned by the rotation, in the chosen text style;
    ///   point type 0 marks the point with a cross centred on it, 1 with a corner at its lower left.
    /// Offsets are paper lengths, so they are multiplied by the view scale as OrdinateDrawer does.
    /// The settings come in as the dialog's texts; a text that does not read as a number counts as 0.
    /// </summary>
    internal class OrdinateDimensionWriter
    {
        private const double MarkSize = 1.5;

        public string rotation;
        public string xOrigin;
        public string yOrigin;
        public string yPointOffset;
        public string dimLineOffset;
        public string xPointOffset;
        public string textOffset;
        public string textStyle;
        public int selectedPointTypeCmbIndx;
        public int selectedTextPlacementCmbInx;

        private View view;
        private PointList points;
        private CultureInfo culture = new CultureInfo("en-US");

        public void SetView(View view)
        {
            this.view = view;
        }

        public void SetPoints(PointList points)
        {
            this.points = points;
        }

        /// <summary>Inserts the dimensions into the view and saves the drawing; nothing without a view or points.</summary>
        public void CreateDimensions()
        {
            if (this.view == null || this.points == null || this.points.Count == 0)
            {
                return;
            }

            double scale = this.view.Attributes.Scale;
            double angle = this.Number(this.rotation);
            // The origin fields show the current length unit; the view works in millimetres.
            Tekla.Structures.Datatype.Distance.UnitType unit = Tekla.Structures.Datatype.Distance.CurrentUnitType;
            Point origin = new Point(new Tekla.Structures.Datatype.Distance(this.Number(this.xOrigin), unit).Millimeters,
                                     new Tekla.Structures.Datatype.Distance(this.Number(this.yOrigin), unit).Millimeters, 0);
            Vector xAxis = new Vector(Math.Cos(angle * pelnovel.Constants.DEG_TO_RAD), Math.Sin(angle * pelnovel.Constants.DEG_TO_RAD), 0);
            Vector yAxis = new Vector(-xAxis.Y, xAxis.X, 0);

            foreach (Point point in this.points)
            {
                Vector fromOrigin = new Vector(point - origin);
                string label = this.Format(fromOrigin.Dot(xAxis), unit) + "; " + this.Format(fromOrigin.Dot(yAxis), unit);

                Point shelfPoint = point + (Point)(yAxis * (this.Number(this.dimLineOffset) * scale));
                Point shelfStart = shelfPoint - (Point)(xAxis * (this.Number(this.xPointOffset) * scale));
                Point shelfEnd = shelfPoint + (Point)(xAxis * (this.Number(this.yPointOffset) * scale));
                this.InsertLine(point, shelfPoint);
                this.InsertLine(shelfStart, shelfEnd);
                this.InsertMark(point, xAxis, yAxis, MarkSize * scale);

                Point textPoint = shelfPoint;
                if (this.selectedTextPlacementCmbInx == 0)
                {
                    textPoint = shelfStart;
                }
                else if (this.selectedTextPlacementCmbInx == 1)
                {
                    textPoint = shelfEnd;
                }
                textPoint = textPoint + (Point)(yAxis * (this.Number(this.textOffset) * scale));

                Text.TextAttributes textAttributes = string.IsNullOrEmpty(this.textStyle) ? new Text.TextAttributes() : new Text.TextAttributes(this.textStyle);
                textAttributes.Angle = angle;
                textAttributes.Frame.Type = FrameTypes.None;
                textAttributes.ArrowHead.ArrowPosition = ArrowheadPositions.None;
                textAttributes.PlacingAttributes.IsFixed = true;
                textAttributes.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();
                new Text(this.view, textPoint, label, textAttributes).Insert();
            }

            Tekla.Structures.Drawing.Drawing drawing = this.view.GetDrawing();
            if (drawing != null)
            {
                drawing.CommitChanges();
            }
        }

        /// <summary>Point type 0: a cross centred on the point; 1: a corner with the point at its lower left.</summary>
        private void InsertMark(Point point, Vector xAxis, Vector yAxis, double size)
        {
            if (this.selectedPointTypeCmbIndx == 1)
            {
                this.InsertLine(point, point + (Point)(xAxis * size));
                this.InsertLine(point, point + (Point)(yAxis * size));
            }
            else
            {
                this.InsertLine(point - (Point)(xAxis * size), point + (Point)(xAxis * size));
                this.InsertLine(point - (Point)(yAxis * size), point + (Point)(yAxis * size));
            }
        }

        /// <summary>Lines of no length are left out.</summary>
        private void InsertLine(Point start, Point end)
        {
            if (Distance.PointToPoint(start, end) > pelnovel.Constants.CS_EPSILON)
            {
                new Line(this.view, start, end, new Line.LineAttributes()).Insert();
            }
        }

        private double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, this.culture, out value) ? value : 0.0;
        }

        /// <summary>A length in millimetres shown in the unit, to two decimals at most.</summary>
        private string Format(double millimeters, Tekla.Structures.Datatype.Distance.UnitType unit)
        {
            double value = new Tekla.Structures.Datatype.Distance(millimeters, Tekla.Structures.Datatype.Distance.UnitType.Millimeter).ConvertTo(unit);
            return (Math.Round(value, 2) + 0.0).ToString("0.##", this.culture);
        }
    }
}
