/*
 * Measures the segments of a rebar's first geometry and places a mark point relative to them.
 * FindNearestSegmentIndex, FindNearestSegmentToLine and FindSegmentDirection each pick a segment
 * index from the shape points. ComputeSegmentLengths writes the per-segment length string into the
 * rebarString field and the total into the rebarLength field. A length becomes text either through
 * ToString or, for a unit index from GetUnitIndex, through FormatDimensionText.
 * FormatDimensionText creates a temporary straight dimension in the view field, reads back its
 * value and removes it, and FormatFeetInches then rewrites feet-and-inches text as inches.
 * findPoint3 combines the nearest segment with the indexCB1, a1prop and a2prop fields to compute a
 * mark point, and sets the shared PulloutIndex and baseDirection fields as side effects.
 */
using System;
using System.Collections;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Distance = Tekla.Structures.Geometry3d.Distance;
using T3D = Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;
using View = Tekla.Structures.Drawing.View;

namespace SoldaLix
{
    public partial class RGMarking
    {
        /// <summary>
        /// Returns the unit direction of the longest segment, other than the one at segmentIndex,
        /// that is neither parallel nor antiparallel to that segment, and writes that segment's
        /// index back through segmentIndex. If no such segment exists, or the first geometry is not
        /// a RebarGeometry, it returns null and segmentIndex keeps its value. Example: for points
        /// (0,0,0), (1000,0,0), (1000,600,0), (0,600,0) and segmentIndex 0, segment 2 runs
        /// antiparallel to segment 0 and is skipped, so the result is (0,1,0) and segmentIndex
        /// becomes 1.
        /// </summary>
        T3D.Vector FindSegmentDirection(Reinforcement rebar, ref int segmentIndex)
        {
            var maxLength = -1.0;
            var longestIndex = segmentIndex;
            rebar.Select();
            ArrayList geometries = rebar.GetRebarGeometries(false);
            T3D.Vector direction = null;
            // Only the first geometry in the list is examined, and an empty list makes this index
            // access throw.
            RebarGeometry geometry = geometries[0] as RebarGeometry;
            if (geometry != null)
            {
                ArrayList points = geometry.Shape.Points;
                // The reference direction comes from points segmentIndex and segmentIndex+1, so
                // segmentIndex must be below the point count minus one.
                T3D.Vector baseVector = new T3D.Vector((points[segmentIndex + 1] as T3D.Point) - (points[segmentIndex] as T3D.Point));
                baseVector.Normalize();
                for (int i = 0; i < points.Count; i++)
                {
                    if (i + 1 < points.Count && pelnovel.Compare.NE(i, segmentIndex))
                    {
                        var p1 = new Point(points[i] as T3D.Point);
                        var p2 = new Point(points[i + 1] as T3D.Point);
                        var length = Distance.PointToPoint(p1, p2);
                        var vec = new Vector(p2 - p1);
                        vec.Normalize();
                        // Because maxLength starts at -1, the first qualifying segment wins even
                        // when it is short. The length test runs before the parallel test, so a
                        // longer parallel segment never displaces an accepted one.
                        if (pelnovel.Compare.GT(length, maxLength))
                        {
                            // Point.AreEqual is applied to the unit vectors, so segments pointing
                            // the same way or the opposite way as the reference segment are both
                            // rejected.
                            if (!Point.AreEqual(baseVector, vec) && !Point.AreEqual(baseVector, vec * -1))
                            {
                                maxLength = length;
                                direction = new T3D.Vector(vec);
                                longestIndex = i;
                            }
                        }
                    }
                }
            }
            segmentIndex = longestIndex;
            return direction;
        }

        /// <summary>
        /// Returns the index of the segment whose line lies closest in plan to point, measured
        /// after Z is dropped from the point and from both segment ends. Segments with no extent in
        /// X and Y are skipped, and index 0 is returned when none qualifies. A null point is
        /// treated as the origin, and the Z of a non-null caller's point is set to 0 as a side
        /// effect. Because the comparison is less-or-equal, a tie goes to the later segment.
        /// </summary>
        int FindNearestSegmentIndex(Reinforcement rebar, Point point)
        {
            int nearestIndex = 0;
            // Starting value that the first measured distance at or below it replaces.
            var minDistance = 2.147483647e9;
            if (point == null)
            {
                point = new T3D.Point(0, 0, 0);
            }
            point.Z = 0;
            rebar.Select();
            ArrayList geometries = rebar.GetRebarGeometries(false);
            RebarGeometry geometry = geometries[0] as RebarGeometry;
            if (geometry != null)
            {
                ArrayList points = geometry.Shape.Points;
                for (int i = 0; i < points.Count; i++)
                {
                    if (i + 1 < points.Count)
                    {
                        var p1 = new Point(points[i] as T3D.Point);
                        var p2 = new Point(points[i + 1] as T3D.Point);
                        // Skips segments that run only along Z, which would collapse to a single
                        // point once flattened.
                        if (pelnovel.Compare.NE(p1.Y, p2.Y) || pelnovel.Compare.NE(p1.X, p2.X))
                        {
                            p1.Z = 0;
                            p2.Z = 0;
                            var distance = pelnovel.Geo.GetDistancePointFromLine(point, new T3D.Line(p1, p2));
                            if (pelnovel.Compare.LE(distance, minDistance))
                            {
                                minDistance = distance;
                                nearestIndex = i;
                            }
                        }
                    }
                }
            }

            return nearestIndex;
        }

        /// <summary>
        /// Works like FindNearestSegmentIndex, with three differences: it ignores segments that
        /// AreLinesParallel reports as parallel to the drawing line from startPoint to endPoint, it
        /// measures from startPoint only, and it keeps the first of equally near segments. Segments
        /// with plan extent are preferred. Segments running only along Z are tracked separately and
        /// are used only when no other segment qualified. The caller's startPoint gets Z = 0, and
        /// index 0 is returned if nothing qualifies.
        /// </summary>
        int FindNearestSegmentToLine(Reinforcement rebar, Point startPoint, Point endPoint)
        {
            int nearestIndex = 0;
            var verticalIndex = 0;
            var minDistance = 2.147483647e9;
            var minVerticalDistance = 2.147483647e9;
            if (startPoint == null)
            {
                startPoint = new T3D.Point(0, 0, 0);
            }
            startPoint.Z = 0;
            rebar.Select();
            ArrayList geometries = rebar.GetRebarGeometries(false);
            RebarGeometry geometry = geometries[0] as RebarGeometry;
            if (geometry != null)
            {
                ArrayList points = geometry.Shape.Points;
                for (int i = 0; i < points.Count; i++)
                {
                    if (i + 1 < points.Count)
                    {
                        var p1 = new Point(points[i] as T3D.Point);
                        var p2 = new Point(points[i + 1] as T3D.Point);
                        // Both drawing lines are created in the view field so that
                        // AreLinesParallel can compare them.
                        var markLine = new TSD.Line(view, startPoint, endPoint);
                        var segmentLine = new TSD.Line(view, p1, p2);
                        var parallel = AreLinesParallel(markLine, segmentLine);
                        if (!parallel)
                        {
                            if (pelnovel.Compare.NE(p1.Y, p2.Y) || pelnovel.Compare.NE(p1.X, p2.X))
                            {
                                p1.Z = 0;
                                p2.Z = 0;
                                var distance = pelnovel.Geo.GetDistancePointFromLine(startPoint, new T3D.Line(p1, p2));
                                if (pelnovel.Compare.LT(distance, minDistance))
                                {
                                    minDistance = distance;
                                    nearestIndex = i;
                                }
                            }
                            else
                            {
                                // Vertical segments are measured without flattening, since in plan
                                // they would be a single point.
                                var distance = pelnovel.Geo.GetDistancePointFromLine(startPoint, new T3D.Line(p1, p2));
                                if (pelnovel.Compare.LT(distance, minVerticalDistance))
                                {
                                    minVerticalDistance = distance;
                                    verticalIndex = i;
                                }
                            }
                        }
                    }
                }
            }
            // If minDistance still holds its starting value, no segment with plan extent was
            // found, so the nearest vertical segment is used instead.
            if (pelnovel.Compare.EQ(minDistance, 2.147483647e9))
            {
                nearestIndex = verticalIndex;
            }
            return nearestIndex;
        }

        /// <summary>
        /// Passing unitIndex -1 selects plain ToString output, and the call also refreshes
        /// rebarLength and rebarString as a side effect.
        /// </summary>
        int GetLongestSegmentIndex(Reinforcement rebar) => ComputeSegmentLengths(rebar, -1, 0, 0);

        /// <summary>
        /// Walks the shape points of the first geometry and sums the 3D segment lengths. It joins
        /// each segment's length text with the separator from DefaultStrings id 12012, then stores
        /// that string in rebarString and the total text in rebarLength. It returns the index of
        /// the segment with the greatest plan length, or -1 when there are fewer than two points or
        /// no RebarGeometry. Example with unitIndex -1 and points (0,0,0), (1000,0,0),
        /// (1000,500,0): rebarString holds 1000, the separator and 500, rebarLength holds 1500, and
        /// the result is 0.
        /// </summary>
        int ComputeSegmentLengths(Reinforcement rebar, int unitIndex, int formatIndex, int precisionIndex)
        {
            var segments = "";
            var totalLength = 0.0;
            var longestIndex = -1;
            var maxLength = -1.0;
            rebar.Select();
            ArrayList geometries = rebar.GetRebarGeometries(false);
            var text = "";
            RebarGeometry geometry = geometries[0] as RebarGeometry;
            if (geometry != null)
            {
                ArrayList points = geometry.Shape.Points;
                for (int i = 0; i < points.Count; i++)
                {
                    if (i + 1 < points.Count)
                    {
                        if (i > 0) segments += DefaultStrings.GetString(12012);
                        Point p1 = new Point(points[i] as T3D.Point);
                        Point p2 = new Point(points[i + 1] as T3D.Point);
                        var length = Distance.PointToPoint(p1, p2);
                        // A segment is flattened only when both ends share the same absolute Z,
                        // and then its plan length is compared; otherwise the full 3D length is
                        // used. Example: (0,0,100) to (300,0,-100) is 360.6 long but counts as
                        // 300.
                        if (pelnovel.Compare.EQ(Math.Abs(p1.Z), Math.Abs(p2.Z)))
                        {
                            p1.Z = 0;
                            p2.Z = 0;
                        }
                        var planLength = Distance.PointToPoint(p1, p2);
                        // Coincident end points are excluded, so a zero-length segment never beats
                        // the starting value of -1.
                        if (pelnovel.Compare.GT(planLength, maxLength) && !Point.AreEqual(p1, p2))
                        {
                            maxLength = planLength;
                            longestIndex = i;
                        }
                        totalLength += length;
                        if (unitIndex != -1)
                        {
                            text = FormatDimensionText(length, formatIndex, precisionIndex, unitIndex);
                        }
                        else
                        {
                            text = length.ToString();
                        }
                        segments += text;
                    }
                    else
                    {
                        // The last point has no following segment, so this pass produces the total
                        // text instead of a segment length.
                        if (unitIndex != -1)
                        {
                            // totalLength is passed by ref to GetUserProperty for the property
                            // named by DefaultStrings id 12010, so the formatted total uses what
                            // that call leaves in it rather than only the summed lengths; plain
                            // output keeps the sum.
                            rebar.GetUserProperty(DefaultStrings.GetString(12010), ref totalLength);
                            text = FormatDimensionText(totalLength, formatIndex, precisionIndex, unitIndex);
                        }
                        else
                        {
                            text = totalLength.ToString();
                        }
                    }
                }
            }

            // When no geometry is found, both fields become empty strings.
            rebarLength = text;
            rebarString = segments;
            return longestIndex;
        }

        /// <summary>
        /// Turns a length into drawing-formatted text. It maps the three indices to Tekla dimension
        /// format, precision and unit enums, creates a straight dimension set in the view field
        /// from (0,0,0) to (value,0,0), and reads back the unformatted string of the first
        /// StraightDimension in that set. Indices outside the switch cases keep NoDecimals,
        /// OnePerOne and Automatic. The temporary dimension set and dimension are deleted before
        /// returning.
        /// </summary>
        string FormatDimensionText(double value, int formatIndex, int precisionIndex, int unitIndex)
        {
            string text = string.Empty;
            bool isNegative = false;
            TSD.StraightDimension dimension = null;
            var valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.NoDecimals;
            var precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerOne;
            var units = TSD.DimensionSetBaseAttributes.DimensionValueUnits.Automatic;
            switch (formatIndex)
            {
                case 1:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.OneOptionalDecimal;
                    break;
                case 2:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.OneDecimal;
                    break;
                case 3:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.TwoOptionalDecimals;
                    break;
                case 4:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.TwoDecimals;
                    break;
                case 5:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.ThreeOptionalDecimals;
                    break;
                case 6:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.ThreeDecimals;
                    break;
                case 7:
                    valueFormat = TSD.DimensionSetBaseAttributes.DimensionValueFormats.Fractions;
                    break;
                default:
                    break;
            }
            switch (precisionIndex)
            {
                case 1:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerTwo;
                    break;
                case 2:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerThree;
                    break;
                case 3:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerFour;
                    break;
                case 4:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerEight;
                    break;
                case 5:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerSixteen;
                    break;
                case 6:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerThirtyTwo;
                    break;
                case 7:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerTen;
                    break;
                case 8:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerHundred;
                    break;
                case 9:
                    precision = TSD.DimensionSetBaseAttributes.DimensionValuePrecisions.OnePerThousand;
                    break;
                default:
                    break;
            }
            // Unit indices 4 and 5 both format as inches. They differ only in the post-processing
            // below: 5 is rewritten by FormatFeetInches, while 4 sometimes has the string with
            // DefaultStrings id 11999 appended.
            switch (unitIndex)
            {
                case 1:
                    units = TSD.DimensionSetBaseAttributes.DimensionValueUnits.Millimeter;
                    break;
                case 2:
                    units = TSD.DimensionSetBaseAttributes.DimensionValueUnits.Centimeter;
                    break;
                case 3:
                    units = TSD.DimensionSetBaseAttributes.DimensionValueUnits.Meter;
                    break;
                case 4:
                    units = TSD.DimensionSetBaseAttributes.DimensionValueUnits.Inch;
                    break;
                case 5:
                    units = TSD.DimensionSetBaseAttributes.DimensionValueUnits.Inch;
                    break;
                default:
                    break;
            }
            var formatAttributes = new TSD.DimensionSetBaseAttributes.DimensionFormatAttributes(precision, valueFormat, units);
            TSD.ModelObject attributeOwner = null;
            var attributes = new TSD.StraightDimensionSet.StraightDimensionSetAttributes(attributeOwner);
            attributes.Format = formatAttributes;
            var handler = new StraightDimensionSetHandler();
            var pointList = new PointList();
            pointList.Add(new Point(0, 0, 0));
            pointList.Add(new Point(value, 0, 0));
            // The dimension lies along X with a zero distance and a Y up vector; only its value
            // text is used.
            var dimensionSet = handler.CreateDimensionSet(view, pointList, new T3D.Vector(0, 1, 0), 0, attributes);
            // Recorded so that the string with DefaultStrings id 12003 can be prefixed to the text
            // below.
            if (value < 0)
            {
                isNegative = true;
            }
            DrawingObjectEnumerator dimensionObjects = dimensionSet?.GetObjects();
            var searching = true;
            // Stops at the first StraightDimension in the set. A null set leaves dimension null
            // and the text empty.
            while (dimensionObjects != null && dimensionObjects.MoveNext() && searching != false)
            {
                if (dimensionObjects.Current is TSD.StraightDimension)
                {
                    dimension = dimensionObjects.Current as TSD.StraightDimension;
                    searching = false;
                }
            }
            var dimensionValue = dimension?.Value;
            text = dimensionValue != null ? dimensionValue.GetUnformattedString() : string.Empty;
            // Text longer than four characters keeps everything between its first two and last two
            // characters; for example, a seven-character string keeps characters 2 to 4. Shorter
            // or empty text, including the case of no dimension, becomes the string with
            // DefaultStrings id 12001 and gets no sign prefix.
            if (text.Length > 4)
            {
                text = text.Substring(2, text.Length - 4);
                if (isNegative)
                {
                    text = DefaultStrings.GetString(12003) + text;
                }
            }
            else
            {
                text = DefaultStrings.GetString(12001);
            }

            // Unit index 5 is what GetUnitIndex returns for an inch model unit.
            if (unitIndex == 5)
            {
                text = FormatFeetInches(text);
            }

            // Example: text 12 gains the suffix, text 5' does not, and 5'-3 does because of its
            // dash.
            if (unitIndex == 4)
            {
                if (!text.Contains('"'))
                {
                    if (text.Contains('-') || text.Contains('\\') || !text.Contains('\''))
                    {
                        text += DefaultStrings.GetString(11999);
                    }
                }
            }

            // Removes the temporary objects created above from the drawing.
            dimensionSet?.Delete();
            if (dimension != null)
            {
                dimension.Delete();
            }
            return text;
        }

        /// <summary>
        /// Rewrites a feet-and-inches string as whole inches. The text is split at backslashes, and
        /// only the first piece is converted. When that piece starts with an integer followed by a
        /// single quote, the feet are multiplied by 12 and the integer after the first dash, up to
        /// any comma, is added; anything after the comma is kept after the string with
        /// DefaultStrings id 11997. The pieces are rejoined with the string with id 14055, and the
        /// string with id 11999 is appended if no double quote remains. Empty input returns an
        /// empty string.
        /// </summary>
        string FormatFeetInches(string text)
        {
            string result = "";
            int inches = 0;
            int extraInches = 0;
            char inchMark = '\"';
            var footMark = '\'';
            if (text != "")
            {
                string[] parts = text.Split('\\');
                string firstPart = parts[0];
                string[] feetParts = firstPart.Split('\'');
                // Example: 5'-3" gives 60 from the feet plus 3 after the dash, once its trailing
                // quote is removed, so the first piece becomes 63. For 5' alone, nothing follows a
                // dash, so the piece becomes 60.
                if (int.TryParse(feetParts[0], out inches) && parts[0].Contains(footMark))
                {
                    inches = inches * 12;
                    if (feetParts.Length > 1)
                    {
                        if (feetParts[1].Contains('-'))
                        {
                            var inchPart = feetParts[1];
                            var dashIndex = inchPart.IndexOf('-');
                            result = feetParts[1].Substring(dashIndex + 1, feetParts[1].Length - (dashIndex + 1));
                        }
                    }
                    if (feetParts.Length == 1)
                    {
                        result = feetParts[0];
                    }
                    // Only the final character is removed, which assumes the double quote ends the
                    // inch part.
                    if (result.Contains(inchMark))
                    {
                        var resultLength = result.Length;
                        result = result.Substring(0, resultLength - 1);
                    }
                    string[] fractionParts = result.Split(',');
                    if (int.TryParse(fractionParts[0], out extraInches))
                    {
                        inches += extraInches;
                    }
                    if (fractionParts.Length > 1)
                    {
                        result = inches.ToString() + DefaultStrings.GetString(11997) + fractionParts[1];
                    }
                    else
                    {
                        result = inches.ToString();
                    }
                }
                // Text with no single quote is kept as it is for the first piece.
                if (feetParts.Length == 1 && !parts[0].Contains(footMark))
                {
                    result = feetParts[0];
                }
                parts[0] = result;
                result = string.Join(DefaultStrings.GetString(14055), parts);
                if (!result.Contains('\"'))
                {
                    result += DefaultStrings.GetString(11999);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the current model distance unit to the unitIndex values FormatDimensionText
        /// accepts: millimeter 1, centimeter 2, meter 3, foot 4, inch 5. Any other unit gives 0,
        /// which FormatDimensionText treats as Automatic; because 0 is not -1,
        /// ComputeSegmentLengths still formats it through a dimension.
        /// </summary>
        int GetUnitIndex()
        {
            var index = 0;
            switch (Tekla.Structures.Datatype.Distance.CurrentUnitType)
            {
                case Tekla.Structures.Datatype.Distance.UnitType.Millimeter:
                    index = 1;
                    break;
                case Tekla.Structures.Datatype.Distance.UnitType.Centimeter:
                    index = 2;
                    break;
                case Tekla.Structures.Datatype.Distance.UnitType.Meter:
                    index = 3;
                    break;
                case Tekla.Structures.Datatype.Distance.UnitType.Foot:
                    index = 4;
                    break;
                case Tekla.Structures.Datatype.Distance.UnitType.Inch:
                    index = 5;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Computes a mark point from point1, point2 and the rebar segment nearest to point1, and
        /// stores that segment's index in PulloutIndex. The segment direction is reduced to a plan
        /// direction with a perpendicular normal. For indexCB1 values 0, 1, 4 and 5, it intersects
        /// the line through point2 along that direction with the line through point1 along the
        /// normal and returns early; mode 4 can also tilt the two legs by a1prop and a2prop. Other
        /// modes use the line from point2 through pt instead. Every path that finds a geometry sets
        /// baseDirection to a unit vector, and markPoint stays at the origin if no branch assigns
        /// it.
        /// </summary>
        public T3D.Point findPoint3(T3D.Point point1, T3D.Point point2, Reinforcement rebar, T3D.Point pt, T3D.Point pt3)
        {
            ArrayList geometries = rebar.GetRebarGeometries(false);
            RebarGeometry geometry = geometries[0] as RebarGeometry;
            T3D.Point markPoint = new T3D.Point();
            if (geometry != null)
            {
                ArrayList points = geometry.Shape.Points;
                // When point1 is not null, FindNearestSegmentIndex sets point1.Z to 0, so the
                // intersections below use point1 in the Z = 0 plane.
                var segmentIndex = FindNearestSegmentIndex(rebar, point1);
                PulloutIndex = segmentIndex;
                var direction = new T3D.Vector((points[segmentIndex + 1] as T3D.Point) - (points[segmentIndex] as T3D.Point));
                // A segment running only along Z gives no plan direction. For a two-point bar
                // whose geometry list has a second entry, the plan offset from this bar's point to
                // the matching point of the next bar is turned 90 degrees and scaled to length
                // 1000. Example: an offset of (0,200,0) gives (200,0,0), which becomes (1000,0,0).
                if (pelnovel.Compare.ZR(direction.X) && pelnovel.Compare.ZR(direction.Y))
                {
                    if (geometries.Count > 1 && points.Count == 2)
                    {
                        var nextGeometry = geometries[1] as RebarGeometry;
                        var nextPoints = nextGeometry.Shape.Points;
                        var p3 = points[segmentIndex] as T3D.Point;
                        var p4 = nextPoints[segmentIndex] as T3D.Point;
                        var scale = 1000.0;
                        var offset = new T3D.Vector(p4 - p3);
                        offset.Z = 0;
                        direction = new T3D.Vector(offset.Y, -1 * (offset.X), 0);
                        direction.Normalize();
                        direction *= scale;
                    }
                }
                T3D.Vector normal = null;
                // The normal is the plan perpendicular (Y, -X, 0), and Z is dropped from the
                // direction. If the direction still runs purely along Z, its components are
                // swapped instead, so (0,0,d) gives the normal (-d,0,0).
                if (pelnovel.Compare.NZ(direction.X) || pelnovel.Compare.NZ(direction.Y))
                {
                    normal = new T3D.Vector(direction.Y, -1 * direction.X, 0);
                    direction.Z = 0;
                }
                else
                {
                    normal = new T3D.Vector(-direction.Z, direction.Y, direction.X);
                }
                if (indexCB1 == 0 || indexCB1 == 4 || indexCB1 == 1 || indexCB1 == 5)
                {
                    // Intersection.LineToLine returns the shortest segment between the two lines,
                    // with Point1 on the first line, so markPoint lies on the line through point2
                    // along the segment. Example: direction (1,0,0), point1 (500,200,0) and point2
                    // (100,800,0) give the normal (0,-1,0) and markPoint (500,800,0).
                    var intersection = Intersection.LineToLine(new T3D.Line(point2, direction), new T3D.Line(point1, normal));
                    if (intersection != null)
                    {
                        markPoint = new T3D.Point(intersection.Point1);
                    }
                    else
                    {
                        // A null result means the lines were parallel. The X axis of the rebar's
                        // coordinate system then supplies the direction, and the roles of the two
                        // lines are swapped.
                        direction = rebar.GetCoordinateSystem().AxisX;
                        normal = new T3D.Vector(direction.Y, -1 * direction.X, direction.Z);
                        if (pelnovel.Compare.NZ(direction.X) || pelnovel.Compare.NZ(direction.Y))
                        {
                            direction.Z = 0;
                        }
                        else
                        {
                            normal = new T3D.Vector(direction.Z, direction.Y, direction.X);
                        }
                        intersection = Intersection.LineToLine(new T3D.Line(point2, normal), new T3D.Line(point1, direction));
                        if (intersection != null)
                        {
                            markPoint = new T3D.Point(intersection.Point1);
                        }
                    }

                    // If the mark point falls on point2, there is no leg to measure, so the
                    // segment direction is used, flipped to point the same way as point1 to
                    // point2. Otherwise baseDirection runs from the mark point to point2; in the
                    // example above it becomes (-1,0,0).
                    if (Point.AreEqual(point2, markPoint))
                    {
                        baseDirection = direction;
                        var directionDot = baseDirection.Dot(new T3D.Vector(point2 - point1));
                        if (pelnovel.Compare.LE(directionDot, 0))
                        {
                            baseDirection *= -1;
                        }
                    }
                    else
                    {
                        baseDirection = new T3D.Vector(point2 - markPoint);
                    }
                    baseDirection.Normalize();
                    if (indexCB1 == 4)
                    {
                        // Each angle, in degrees, tilts one leg of the mark. a2prop shifts p10
                        // along vec11 by the point1 leg length times tan(a2prop), and a1prop does
                        // the same for the point2 leg through p11; the crossing of the two tilted
                        // legs becomes the new mark point. Reset values are written back into the
                        // a1prop and a2prop fields. Example, continuing from above with a2prop 30
                        // and a1prop 0: offset2 = 600 × 0.577 ≈ 346, so p10 ≈ (154,800,0) and the
                        // mark point moves there.
                        if (Math.Abs(a1prop) > 0 || Math.Abs(a2prop) > 0)
                        {
                            var p10 = new T3D.Point(markPoint);
                            var p11 = new T3D.Point(markPoint);
                            var vec10 = new T3D.Vector(point1 - markPoint);
                            vec10.Normalize();
                            var vec11 = new T3D.Vector(point2 - markPoint);
                            vec11.Normalize();
                            if (Math.Abs(a2prop) > 0)
                            {
                                // An a2prop of 80 degrees or more is reset to 0, which leaves p10
                                // at the mark point and so removes that tilt.
                                if (pelnovel.Compare.GE(Math.Abs(a2prop), 80))
                                {
                                    a2prop = 0;
                                }
                                var angle2 = a2prop * Math.PI / 180;
                                var offset2 = Distance.PointToPoint(point1, markPoint) * Math.Tan(angle2);
                                p10 = markPoint + (T3D.Point)(vec11 * offset2);
                            }
                            if (Math.Abs(a1prop) > 0)
                            {
                                // Angles of 80 degrees or more are replaced with 30 degrees.
                                if (pelnovel.Compare.GE(Math.Abs(a1prop), 80))
                                {
                                    a1prop = 30;
                                }
                                var angle1 = a1prop * Math.PI / 180;
                                var offset1 = Distance.PointToPoint(point2, markPoint) * Math.Tan(angle1);
                                p11 = markPoint + (T3D.Point)(vec10 * offset1);
                            }
                            var angledIntersection = Intersection.LineToLine(new T3D.Line(point2, p11), new T3D.Line(point1, p10));
                            if (angledIntersection != null)
                            {
                                markPoint = new T3D.Point(angledIntersection.Point1);
                            }
                        }
                    }
                    // baseDirection was set before the angle adjustment, so it does not follow the
                    // moved mark point.
                    return markPoint;
                }
                // The remaining modes aim from point2 through pt; when pt is null, the mark point
                // stays at the origin.
                if (pt != null)
                {
                    var intersection = Intersection.LineToLine(new T3D.Line(point2, pt), new T3D.Line(point1, normal));
                    if (intersection != null)
                    {
                        markPoint = new T3D.Point(intersection.Point1);
                    }
                    else
                    {
                        // When the lines are parallel, modes 2 and 3 fall back to a copy of pt3,
                        // and any other mode keeps the origin.
                        if (indexCB1 == 3)
                        {
                            markPoint = new T3D.Point(pt3);
                        }
                        if (indexCB1 == 2)
                        {
                            markPoint = new T3D.Point(pt3);
                        }
                    }
                }
                // On this path baseDirection is the segment direction oriented along point1 to
                // point2, not the leg from the mark point toward point2.
                baseDirection = direction;
                var baseDot = baseDirection.Dot(new T3D.Vector(point2 - point1));
                if (pelnovel.Compare.LE(baseDot, 0))
                {
                    baseDirection *= -1;
                }
                baseDirection.Normalize();
            }
            return markPoint;
        }
    }
}
