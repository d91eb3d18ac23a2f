/*
 * Derives the size, weight, origin and angle of a girder from its rebar members. Callers fill type
 * and the five GirderRebarInfo fields, then call SetProperties. SetProperties sums the WEIGHT
 * report property of the bars and measures height, length and width from the bar centre lines by
 * projecting points onto lines. TYPE_A girders are measured from frontRebar and also count
 * frontRebar and bendedRebar2 in the weight; other types are measured from the two straight bars
 * only.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;

namespace QuavaRa
{
    public class GirderInfo : BaseProperties
    {
        /// <summary>
        /// Selects the measuring path in SetProperties; only GirderType.TYPE_A is tested for.
        /// </summary>
        public GirderType type;
        public GirderRebarInfo straightRebar1;
        public GirderRebarInfo straightRebar2;
        public GirderRebarInfo frontRebar;
        public GirderRebarInfo bendedRebar1;
        public GirderRebarInfo bendedRebar2;
        /// <summary>
        /// Angle of the measured bar's first segment against the X axis, as returned by
        /// RebarAnalyzer.GetRebarAngle.
        /// </summary>
        public double angle { set; get; }

        /// <summary>
        /// Each bar used must have at least two Point entries in points. straightRebar1,
        /// straightRebar2 and bendedRebar1 are always read, and frontRebar and bendedRebar2 are
        /// read only for TYPE_A.
        /// </summary>
        public void SetProperties()
        {
            // Resetting weight here keeps a second call to SetProperties from adding the weights
            // twice.
            weight = 0;

            // barWeight is reset before each read, so a missing WEIGHT property adds 0 instead of the
            // previous bar's weight.
            double barWeight = 0;
            straightRebar1.part.GetReportProperty("WEIGHT", ref barWeight);
            weight += barWeight;
            barWeight = 0;
            straightRebar2.part.GetReportProperty("WEIGHT", ref barWeight);
            weight += barWeight;
            barWeight = 0;
            bendedRebar1.part.GetReportProperty("WEIGHT", ref barWeight);
            weight += barWeight;
            if (type == GirderType.TYPE_A)
            {
                barWeight = 0;
                frontRebar.part.GetReportProperty("WEIGHT", ref barWeight);
                weight += barWeight;
                barWeight = 0;
                bendedRebar2.part.GetReportProperty("WEIGHT", ref barWeight);
                weight += barWeight;

                // tmpPoint and tmpPoint2 are the feet of the front bar's start on the two straight
                // bar lines. Projecting once more onto the line joining those feet gives the
                // nearest point on it, so the distance below is the perpendicular gap between the
                // front bar and the line through the straight bars.
                Tekla.Structures.Geometry3d.Point tmpPoint = Tekla.Structures.Geometry3d.Projection.PointToLine(frontRebar.points[0] as Tekla.Structures.Geometry3d.Point,
                    new Tekla.Structures.Geometry3d.Line(straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point, straightRebar1.points[1] as Tekla.Structures.Geometry3d.Point));
                Tekla.Structures.Geometry3d.Point tmpPoint2 = Tekla.Structures.Geometry3d.Projection.PointToLine(frontRebar.points[0] as Tekla.Structures.Geometry3d.Point,
                    new Tekla.Structures.Geometry3d.Line(straightRebar2.points[0] as Tekla.Structures.Geometry3d.Point, straightRebar2.points[1] as Tekla.Structures.Geometry3d.Point));
                Tekla.Structures.Geometry3d.Point tmpPoint3 = Tekla.Structures.Geometry3d.Projection.PointToLine(frontRebar.points[0] as Tekla.Structures.Geometry3d.Point,
                    new Tekla.Structures.Geometry3d.Line(tmpPoint, tmpPoint2));
                // Adding half of each diameter measures from the outsides of the bars rather than
                // their centre lines. Example: gap 150, front diameter 8 and straight diameter 10
                // give height 150 + 4 + 5 = 159.
                height = Tekla.Structures.Geometry3d.Distance.PointToPoint(tmpPoint3, frontRebar.points[0] as Tekla.Structures.Geometry3d.Point) +
                    frontRebar.diameter / 2 + straightRebar1.diameter / 2;
                length = Tekla.Structures.Geometry3d.Distance.PointToPoint(frontRebar.points[0] as Tekla.Structures.Geometry3d.Point, frontRebar.points[1] as Tekla.Structures.Geometry3d.Point);
                // The origin keeps the X and Y of the front bar's start, but takes the lower of
                // that point's Z and the Z of straightRebar1's start.
                if (Compare.LT((frontRebar.points[0] as Tekla.Structures.Geometry3d.Point).Z, (straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point).Z))
                    origin = new Tekla.Structures.Geometry3d.Point(frontRebar.points[0] as Tekla.Structures.Geometry3d.Point);
                else
                {
                    Tekla.Structures.Geometry3d.Point tmpP = (frontRebar.points[0] as Tekla.Structures.Geometry3d.Point);
                    origin = new Tekla.Structures.Geometry3d.Point(tmpP.X, tmpP.Y, (straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point).Z);
                }

                // Width is the centre-to-centre distance between the two straight bars, with no
                // diameter added.
                tmpPoint = Tekla.Structures.Geometry3d.Projection.PointToLine(straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point, new Tekla.Structures.Geometry3d.Line(straightRebar2.points[0] as Tekla.Structures.Geometry3d.Point, straightRebar2.points[1] as Tekla.Structures.Geometry3d.Point));
                width = Tekla.Structures.Geometry3d.Distance.PointToPoint(tmpPoint, straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point);
                angle = RebarAnalyzer.GetRebarAngle(frontRebar.points[0] as Tekla.Structures.Geometry3d.Point, frontRebar.points[1] as Tekla.Structures.Geometry3d.Point, Axis.X_AXIS);
            }
            else
            {
                Tekla.Structures.Geometry3d.Point tmpPoint = Tekla.Structures.Geometry3d.Projection.PointToLine(straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point,
                    new Tekla.Structures.Geometry3d.Line(straightRebar2.points[0] as Tekla.Structures.Geometry3d.Point, straightRebar2.points[1] as Tekla.Structures.Geometry3d.Point));
                // Uses the same outer-edge rule as the TYPE_A height, here measured across the two
                // straight bars.
                height = Tekla.Structures.Geometry3d.Distance.PointToPoint(tmpPoint, straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point) +
                    straightRebar1.diameter / 2 + straightRebar2.diameter / 2;
                length = Tekla.Structures.Geometry3d.Distance.PointToPoint(straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point, straightRebar1.points[1] as Tekla.Structures.Geometry3d.Point);
                // The origin is straightRebar1's start, moved down to the Z of straightRebar2's
                // start when that Z is not higher.
                if (Compare.LT((straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point).Z, (straightRebar2.points[0] as Tekla.Structures.Geometry3d.Point).Z))
                    origin = new Tekla.Structures.Geometry3d.Point(straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point);
                else
                {
                    Tekla.Structures.Geometry3d.Point tmpP = (straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point);
                    origin = new Tekla.Structures.Geometry3d.Point(tmpP.X, tmpP.Y, (straightRebar2.points[0] as Tekla.Structures.Geometry3d.Point).Z);
                }
                angle = RebarAnalyzer.GetRebarAngle(straightRebar1.points[0] as Tekla.Structures.Geometry3d.Point, straightRebar1.points[1] as Tekla.Structures.Geometry3d.Point, Axis.X_AXIS);
            }
        }
    }
}
