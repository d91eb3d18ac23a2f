/*
 * Shared data types and geometry, file and colour helpers for the rebar marking code.
 * CalculateRebarAngle turns the BottomLine segment into an angle in OffsetValue, and
 * SetRebarDirection turns the longest segment of the current reinforcement into a unit vector in
 * baseDirection. GetRebarVisibleIndices picks which bars of a group are shown, while
 * GetRebarPointGroups, FindLongestSegmentIndex and OffsetRebarPoints extract bar polylines and
 * build a shifted copy of one of them. CreateModelAttributesFile and RestoreModelAttributesFile
 * must be called as a pair, in that order, because the IsDialogOpen flag set by the first tells
 * the second whether to delete the file or restore its backup.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

using TeklaReinforcement = Tekla.Structures.Model.Reinforcement;
using Tekla.Structures.Drawing;
using pelnovel;
using Model = Tekla.Structures.Model.Model;
using System.Windows.Forms;
using PointG = Tekla.Structures.Geometry3d.Point;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using TeklaReinforcementBase = Tekla.Structures.Drawing.ReinforcementBase;

namespace SoldaLix
{
    public partial class RGMarking
    {
        /// <summary>
        /// Pairs a drawing reinforcement group with its model rebar group, so drawing attributes
        /// such as visibility and model data such as the bar count and geometry travel together.
        /// </summary>
        public struct rebGroup
        {
            public Tekla.Structures.Drawing.ReinforcementGroup reinforcementGroup;
            public Tekla.Structures.Model.RebarGroup rebarGroup;
        }
        /// <summary>
        /// Pairs a drawing single reinforcement with its model single rebar in the same way as
        /// rebGroup.
        /// </summary>
        public struct rebSingle
        {
            public Tekla.Structures.Drawing.ReinforcementSingle reinforcementSingle;
            public Tekla.Structures.Model.SingleRebar singleRebar;
        }

        /// <summary>
        /// Symbol properties.
        /// </summary>
        public struct symbolProperties
        {
            /// <summary>
            /// Length of the line of the symbol.
            /// </summary>
            public double length;

            /// <summary>
            /// Length of the line in the leader line. Distance between leader line end point and symbol line point.
            /// </summary>
            public double position;

        }

        /// <summary>
        /// Text properties.
        /// </summary>
        public struct textProperties {

            /// <summary>
            /// Text.
            /// </summary>
            public string text;

            /// <summary>
            /// Length of the line in the leader line. Distance between leader line end point and text start point.
            /// </summary>
            public double position;

            /// <summary>
            /// Text vector.
            /// </summary>
            public Tekla.Structures.Geometry3d.Vector vector;

        }
        
        /// <summary>
        /// Line of arrow and its properties, including optional symbol.
        /// </summary>
        public struct lineAndSymbol
        {            
            /// <summary>
            /// Startpoint of the line.
            /// </summary>
            public Tekla.Structures.Geometry3d.Point point;
            
            /// <summary>
            /// Linesegment in the line.
            /// </summary>
            public Tekla.Structures.Geometry3d.LineSegment lineSeg;
   
            /// <summary>
            /// Line is visible at mark.
            /// </summary>
            public bool visible;

            /// <summary>
            /// Symbol is drawn.
            /// </summary>
            public bool drawSymbol;

        }        

        //Datastructure for rebar info, including rebar geometry, rebar text and custom position
        public struct CustomRebarInfo {
            /// <summary>
            /// Polyline points of one bar, in the same shape as one inner list returned by
            /// GetRebarPointGroups.
            /// </summary>
            public List<Point> rebarGeometry;
            public string rebarText;
            public Point customPosition;
        }

        /// <summary>
        /// Calculates the angle of the bottom line in degrees.
        /// </summary>
        private void CalculateRebarAngle()
        {
            // Only X and Y decide the branches below, and each horizontal or vertical case returns
            // early with a fixed angle.
            PointG pointStart = BottomLine.StartPoint;
            PointG pointEnd = BottomLine.EndPoint;

            // Corner of the right triangle below pointEnd on the start's Y level, so its distance
            // to pointEnd is the rise of the segment.
            PointG pointSecondary = new PointG(pointEnd.X, pointStart.Y, 0);

            bool compare = Compare.NE(pointEnd.Y, pointStart.Y);

            if (compare)
            {
                if (Compare.NE(pointEnd.X, pointStart.X))
                {
                    // Rise over segment length gives an angle between 0 and 90 degrees; for start
                    // (0,0) and end (1,1), asin(1/√2) gives 45.
                    OffsetValue = Math.Asin(Distance.PointToPoint(pointEnd, pointSecondary) / Distance.PointToPoint(pointStart, pointEnd));
                    OffsetValue = OffsetValue * 180 / Math.PI;
                }
                else
                {
                    OffsetValue = 90;
                    return;
                }
            }
            else
            {
                OffsetValue = 0;
                return;
            }

            // Folds the slope into the direction of travel: start (1,0) and end (0,1) give 45 and
            // then 315, and start (1,1) and end (0,0) give 315 and then -315 after the next step.
            if (Compare.GT(pointStart.X, pointEnd.X))
            {
                OffsetValue = 360 - OffsetValue;
            }

            if (Compare.GT(pointStart.Y, pointEnd.Y))
            {
                OffsetValue = OffsetValue * -1;
            }
        }

        /// <summary>
        /// Sets baseDirection to a unit vector in the XY plane along the longest segment of the
        /// first geometry of reinforcement. It leaves baseDirection untouched when
        /// GetLongestSegmentIndex returns a negative index.
        /// </summary>
        private void SetRebarDirection()
        {
            double angle = 0;

            reinforcement.Select();

            ArrayList rebarGeometries = reinforcement.GetRebarGeometries(false);

            // Segment position and position+1 are read from the first geometry only, so the index
            // is expected to belong to that geometry.
            int position = GetLongestSegmentIndex(reinforcement);
            if (position < 0)
            {
                return;
            }

            RebarGeometry rebGeom = rebarGeometries[0] as RebarGeometry;
            Point pointStart = rebGeom.Shape.Points[position] as Point;
            Point pointEnd = rebGeom.Shape.Points[position+1] as Point;

            // Flattens both points onto Z = 0; these are the point objects from the geometry's
            // shape, so they are changed in that list as well.
            pointStart.Z = 0;
            pointEnd.Z = 0;

            double distMesrement = Distance.PointToPoint(pointStart, pointEnd);

            if (Geo.CompareTwoPoints3D(pointStart, pointEnd))
            {
                pointEnd = (pointStart + baseDirection * 100);
                distMesrement = 100;
            }

            bool compare = Compare.NE(pointStart.Y, pointEnd.Y);

            if (compare)
            {
                if (Compare.NE(pointStart.X, pointEnd.X))
                {
                    // Same angle folding as CalculateRebarAngle, but the rise is taken as the
                    // absolute Y difference.
                    angle = Math.Asin(Math.Abs(pointEnd.Y - pointStart.Y) / distMesrement);
                    angle = angle * 180 / Math.PI;

                    if (Compare.GT(pointStart.X, pointEnd.X))
                    {
                        angle = 360 - angle;
                    }

                    if (Compare.GT(pointStart.Y, pointEnd.Y))
                    {
                        angle = angle * -1;
                    }
                }
                else
                {
                    angle = 90;
                }
            }
            else
            {
                angle = 0;
            }

            // Rotating (1,0,0) by the angle gives (cos, sin, 0), and its X part is always cos of
            // the base 0 to 90 degree angle, so it is never negative. Start (0,1) to end (1,0)
            // gives -45 and (0.707,-0.707), and start (1,1) to end (0,0) gives -315 and
            // (0.707,0.707). The result is thus the segment's line with X pointing forward, and a
            // vertical segment gives (0,1).
            double angleRad = angle * Math.PI / 180;                
            Point referenceVector = new PointG(1, 0, 0);

            if (angle != 0)
            {                                                            
                baseDirection.X = referenceVector.X * Math.Cos(angleRad) - referenceVector.Y * Math.Sin(angleRad);                    
                baseDirection.Y = referenceVector.X * Math.Sin(angleRad) + referenceVector.Y * Math.Cos(angleRad);                    
                baseDirection.Z = 0;
            }
            else
            {
                baseDirection = new Vector(1, 0, 0);                    
            }
        }

        /// <summary>
        /// Treats the line as the segment from Origin to Origin + Direction and tests a point on
        /// that line. With origin (0,0) and direction (10,0), the point (4,0) lies 4 and 6 from the
        /// ends, both within 10, so it returns true. The point (12,0) lies 12 from the origin and
        /// returns false.
        /// </summary>
        private bool IsPointWithinLineExtent(Point point, Line line)
        {
            bool rv = false;

            double distance = Distance.PointToPoint(line.Origin, line.Origin + (Point)line.Direction);
            double dist1 = Distance.PointToPoint(point, line.Origin);
            double dist2 = Distance.PointToPoint(point, line.Origin + (Point)line.Direction);

            // Both checks are inclusive, so the segment's own end points count as within it.
            if (Compare.LE(dist1, distance))
            {
                if (Compare.LE(dist2, distance))
                    rv = true;
            }

            return rv;
        }

        /// <summary>
        /// Returns the perpendicular distance from point to the infinite line, and onLine reports
        /// whether the foot of that perpendicular falls between Origin and Origin + Direction.
        /// </summary>
        public double GetDistancePointFromLine(Point point, Line line, ref bool onLine)
        {
            PointG pointOnLine = Projection.PointToLine(point, line);

            onLine = IsPointWithinLineExtent(pointOnLine, line);

            return Geo.GetDistanceBeetveenTwoPoints3D(pointOnLine, point);            
        }

        /// <summary>
        /// Maps the drawing group's visibility setting to zero-based bar indices.
        /// alternativeVisibility mirrors the single-bar and middle choices from the other end of
        /// the group. Visibility values not handled below give an empty list.
        /// </summary>
        private List<int> GetRebarVisibleIndices(RebarGroup rebarGroup, Tekla.Structures.Drawing.ReinforcementGroup reinforcementGroup, bool alternativeVisibility) {

            List<int> visiblePositions = new List<int>();

            rebarGroup.Select();

            // Holds the index of the last bar, not the bar count.
            int numberOfRebars = rebarGroup.GetNumberOfRebars() - 1;
            int barIndex;

            switch (reinforcementGroup.Attributes.ReinforcementVisibility) {

                // Loops up to the last index inclusive, so every bar is listed.
                case TeklaReinforcementBase.ReinforcementVisibilityTypes.All:

                    for (barIndex = 0; barIndex < numberOfRebars + 1; barIndex++) {
                        visiblePositions.Add(barIndex);
                    }
                    break;

                default:
                   if (reinforcementGroup.Attributes.ReinforcementVisibility == TeklaReinforcementBase.ReinforcementVisibilityTypes.First) {

                        if (!alternativeVisibility) {
                            visiblePositions.Add(0);
                        } else {
                            visiblePositions.Add(numberOfRebars);
                        }
                        break;

                    }
                    if (reinforcementGroup.Attributes.ReinforcementVisibility == TeklaReinforcementBase.ReinforcementVisibilityTypes.Last) {

                        if (!alternativeVisibility) {
                            visiblePositions.Add(numberOfRebars);
                        } else {
                            visiblePositions.Add(0);
                        }
                        break;
                    
                    }
                    // FirstAndLast ignores alternativeVisibility; a group of one bar gives index 0
                    // twice.
                    if (reinforcementGroup.Attributes.ReinforcementVisibility == TeklaReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast) {

                        visiblePositions.Add(0);
                        visiblePositions.Add(numberOfRebars);
                        break;
                    
                    }
                    int middleIndex;
                    if (reinforcementGroup.Attributes.ReinforcementVisibility == TeklaReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle) {

                        // Truncates to roughly a third of the way in: with 11 bars the last index
                        // is 10, giving bar 3, or bar 7 when mirrored.
                        middleIndex = (int)(numberOfRebars * 0.35);

                        if (alternativeVisibility) {
                            middleIndex = numberOfRebars - middleIndex;
                        }

                        visiblePositions.Add(middleIndex);
                        break;

                    }
                    // Any remaining visibility type that is not TwoInTheMiddle leaves the list
                    // empty.
                    if (reinforcementGroup.Attributes.ReinforcementVisibility != TeklaReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle) {
                        break;
                    }

                    // With last index 10 this gives bars 3 and 4.
                    int pairIndex = (int)(numberOfRebars * 0.35);

                    if (!alternativeVisibility) {                            
                        visiblePositions.Add(pairIndex);
                        visiblePositions.Add(pairIndex+1);
                        break;
                    }

                    // Mirrored pair ends at the mirrored index, so last index 10 gives bars 6 and
                    // 7.
                    pairIndex = numberOfRebars - pairIndex;

                    visiblePositions.Add(pairIndex-1);
                    visiblePositions.Add(pairIndex);

                   break;
            }
            
            return visiblePositions;
        }

        /// <summary>
        /// Returns one point list per rebar geometry, with the flag passed straight to
        /// GetRebarGeometries. Geometries with no points are dropped, so list positions can differ
        /// from geometry positions.
        /// </summary>
        private List<List<Point>> GetRebarPointGroups(Tekla.Structures.Model.Reinforcement rebar, bool alternativeVisibility) {

            List<List<Point>> singleRebar = new List<List<Point>>();
            ArrayList Rgeneric = rebar.GetRebarGeometries(alternativeVisibility);            
            
            for (int i = 0; i < Rgeneric.Count; i++)
            {
                ArrayList points = (Rgeneric[i] as RebarGeometry).Shape.Points;
                List<Point> point = new List<Point>();

                for (int j = 0; j < points.Count; j++)
                {                                                            
                    point.Add((Point)points[j]);
                }
                
                if (point.Count > 0)
                {
                    singleRebar.Add(point);
                }
            }

            return singleRebar;
        }

        /// <summary>
        /// Builds a translated copy of the longest bar between startRebar and rebarToShift and
        /// leaves allPoints unchanged. The shift length is rebarToShift's scaled distance from the
        /// reference line minus the moved bar's own distance, applied along point→point2 or its XY
        /// perpendicular.
        /// </summary>
        private List<Point> OffsetRebarPoints(List<List<Point>> allPoints, int startRebar, int rebarToShift, double diameter, Point point, Point point2, bool alternativeVisibility) {

            Point startPoint = allPoints[startRebar][0];
            Point endPoint = allPoints[startRebar][allPoints[startRebar].Count - 1];
            Point secondRefernecePoint;
            // When the start bar's first and last points coincide, the line would have no
            // direction, so the second-to-last point is used instead.
            if (startPoint.Equals(endPoint) && allPoints[0].Count > 2) {
                
                secondRefernecePoint = allPoints[startRebar][allPoints[startRebar].Count - 2];
           
            }
            else { 

                secondRefernecePoint = endPoint;

            }

            Line refrenceLine = new Line(startPoint, secondRefernecePoint);

            Point startPoint2 = new Point(allPoints[rebarToShift][0]);
            double startPointDistance = Distance.PointToLine(startPoint2, refrenceLine);

            // Only bars before rebarToShift are searched; if rebarToShift is not after startRebar,
            // startRebar itself is moved.
            int rebarLineToMove = FindLongestSegmentIndex(allPoints, startRebar, rebarToShift);
            double diameteredStartPointDistance = Distance.PointToLine(allPoints[rebarLineToMove][0], refrenceLine);

            // diameter scales the distance: 100 scaled by 1.5 is 150, and a moved bar already 40
            // away is shifted by 110.
            double diameteredDistance = startPointDistance * diameter;
            double distanceBetwween = diameteredDistance - diameteredStartPointDistance;

            Line direction = new Line(point, point2);

            Vector vector;
            // The alternative rotates the direction by 90 degrees in the XY plane, from (x,y,z) to
            // (-y,x,z).
            if (alternativeVisibility)
            {
                vector = new Vector(-direction.Direction.Y, direction.Direction.X, direction.Direction.Z);
            }
            else
            {
                vector = direction.Direction;
            }                                                            

            // Gives the offset vector the shift length, so each point moves by exactly that
            // distance.
            vector.Normalize(distanceBetwween);

            // Points are copied before Translate so the input lists keep their coordinates.
            var newPoints = new List<Point>();
            for (int j = 0; j < allPoints[rebarLineToMove].Count; j++)
            {                
                Point p = new Point(allPoints[rebarLineToMove][j].X, allPoints[rebarLineToMove][j].Y, allPoints[rebarLineToMove][j].Z);
                p.Translate(vector.X, vector.Y, vector.Z);

                newPoints.Add(p);
            }

            return newPoints;
        }

        /// <summary>
        /// Compares bars by the straight distance from their first to their last point, over
        /// indices startRebar up to but not including rebarToShift. The strict comparison keeps the
        /// earliest bar on ties, and an empty range returns startRebar.
        /// </summary>
        private int FindLongestSegmentIndex(List<List<Point>> allPoints, int startRebar, int rebarToShift)
        {
            double longestDistance = double.MinValue;
            int longestLine = startRebar;

            for (int i = startRebar; i < rebarToShift; i++)
            {
                double distance = Distance.PointToPoint(allPoints[i][0], allPoints[i][allPoints[i].Count - 1]);

                if (distance > longestDistance)
                {
                    longestLine = i;
                    longestDistance = distance;
                }
            }

            return longestLine;
        }

        /// <summary>
        /// Returns the candidate nearest to point in 2D, skipping candidates at zero distance
        /// unless no other is found. It returns null if any argument is null or points is empty.
        /// direction is only checked for null.
        /// </summary>
        private static Point FindNearestPoint(Point point, Vector direction, ArrayList points)
        {
            Point nearestPoint = null;
            Point samePoint = null;

            if (point != null && direction != null && points != null)
            {
                double minDistance = double.MaxValue;
                double maxDistance = double.MinValue;

                foreach (Point candidate in points)
                {
                    double distance = Geo.GetDistanceBeetveenTwoPoints2D(point, candidate);

                    // Strict less-than keeps the first of equally near candidates.
                    if (distance > 0)
                    {
                        if (distance < minDistance)
                        {
                            minDistance = distance;
                            nearestPoint = candidate;
                        }
                    }
                    else if (distance > maxDistance)
                    {
                        maxDistance = distance;
                        samePoint = candidate;
                    }
                }

                // Falls back to a coincident candidate only when every candidate sat at zero
                // distance.
                if (nearestPoint == null)
                {
                    nearestPoint = samePoint;
                }
            }

            return nearestPoint;
        }

        /// <summary>
        /// Flattens both endpoints onto Z = 0, which changes the caller's point objects. It then
        /// returns whichever endpoint is nearer the reference point and sets direction to run from
        /// it toward the other endpoint; a tie picks startPoint.
        /// </summary>
        private Point GetNearestEndpointAndDirection(Point startPoint, Point endPoint, Point referencePoint, ref Vector direction)
        {
            Point nearestPoint;

            startPoint.Z = 0;
            endPoint.Z = 0;

            double distanceToStart = Distance.PointToPoint(referencePoint, startPoint);
            double distanceToEnd = Distance.PointToPoint(referencePoint, endPoint);

            if (Compare.LE(distanceToStart, distanceToEnd))
            {
                nearestPoint = startPoint;
                direction = new Vector(endPoint - startPoint);
            }
            else
            {
                nearestPoint = endPoint;
                direction = new Vector(startPoint - endPoint);
            }

            return nearestPoint;
        }

        /// <summary>
        /// Looks up the colour name shown at the combobox index and returns the DrawingColors value
        /// with that name. Enum.GetNames and Enum.GetValues list members in the same order, so the
        /// found name position also indexes the value array.
        /// </summary>
        public DrawingColors GetTeklaColourByComboboxIndex(int colourComboboxSelectedIndex)
        {
            DrawingColors color = DrawingColors.Black;
            Array colourValues = Enum.GetValues(typeof(DrawingColors));

            string[] colourNames = Enum.GetNames(typeof(DrawingColors));

            int index = Array.FindIndex<string>(colourNames, a => a.Equals(Constants.m_SymbolColorComboboxColorNames[colourComboboxSelectedIndex]));
            
            if (Enum.IsDefined(typeof(DrawingColors), (DrawingColors)colourValues.GetValue(index)))
            {
                color = (DrawingColors)colourValues.GetValue(index);
            }
            
            return color;
        }

        /// <summary>
        /// Writes the same three lines into the model attributes file and returns false if any step
        /// throws. If the file already existed, it is first copied to a backup name and
        /// IsDialogOpen is set false. If it did not exist, IsDialogOpen is set true, so
        /// RestoreModelAttributesFile knows to delete it rather than restore it.
        /// </summary>
        private bool CreateModelAttributesFile()
        {
            bool retVal = true;

            StreamWriter streamWriter = null;
            string path = GetPathToModelAttributesDirectory();

            try
            {
                FileInfo fileInfo = new FileInfo(path + DefaultStrings.GetString(11995));
                
                // The backup copy overwrites any earlier backup, and it must be made before
                // CreateText truncates the original.
                if (fileInfo.Exists)
                {
                    fileInfo.CopyTo(path + DefaultStrings.GetString(11982), true);

                    streamWriter = fileInfo.CreateText();
                    streamWriter.WriteLine(DefaultStrings.GetString(11956));
                    streamWriter.WriteLine(DefaultStrings.GetString(11925));
                    streamWriter.WriteLine(DefaultStrings.GetString(10613));

                    IsDialogOpen = false;
                }
                else
                {
                    streamWriter = fileInfo.CreateText();
                    streamWriter.WriteLine(DefaultStrings.GetString(11956));
                    streamWriter.WriteLine(DefaultStrings.GetString(11925));
                    streamWriter.WriteLine(DefaultStrings.GetString(10613));

                    IsDialogOpen = true;
                }                                
            }
            catch
            {
                retVal = false;
            }
            finally
            {
                // Runs on success and failure, so the writer is closed even when a write throws.
                if (streamWriter != null)
                {
                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Undoes CreateModelAttributesFile using the IsDialogOpen value it set. A created file is
        /// deleted, or a backed-up file is copied back and the backup removed. Any exception is
        /// swallowed, so a failed restore is silent.
        /// </summary>
        private void RestoreModelAttributesFile()
        {
            string path = GetPathToModelAttributesDirectory(); 

            try
            {
                if (IsDialogOpen)
                {
                    File.Delete(path + DefaultStrings.GetString(11995));
                }
                else if (!IsDialogOpen)
                {
                    // Without a backup nothing is restored and the current file stays as written.
                    FileInfo fileInfo = new FileInfo(path + DefaultStrings.GetString(11982));
                    if (fileInfo.Exists)
                    {
                        fileInfo.CopyTo(path + DefaultStrings.GetString(11995), true);
                        fileInfo.Delete();
                    }   
                }            
            }
            catch (Exception)
            {

            }
        }

        #region

        /// <summary>
        /// Appends a fixed subfolder string to the open model's path; if reading the model info
        /// throws, the result is an empty string.
        /// </summary>
        public string GetPathToModelAttributesDirectory()
        {
            string path = "";
            try
            {
                ModelInfo modelInfo = model.GetInfo();
                path = modelInfo.ModelPath + DefaultStrings.GetString(10576);
            }
            catch (Exception)
            {
                // With an empty path, callers end up with a bare file name, which FileInfo and
                // File resolve against the process's current directory.
                path = "";
            }
            return path;
        }
        
        /// <summary>
        /// Inserts three beams from the origin along the default coordinate system's X, Y and Z
        /// axes, with lengths 4000, 2000 and 1200, then commits them.
        /// </summary>
        private void CreateSampleBeams() {

            CoordinateSystem coordinateSystem = new CoordinateSystem();

            // X cross Y gives the third axis, so the third beam is perpendicular to the other two.
            Vector vector = coordinateSystem.AxisX.Cross(coordinateSystem.AxisY);

            coordinateSystem.AxisX.Normalize(4000);
            coordinateSystem.AxisY.Normalize(2000);
            vector.Normalize(1200);

            Model model = new Model();

            Point point1 = new PointG(coordinateSystem.Origin + coordinateSystem.AxisX);
            Point point2 = new PointG(coordinateSystem.Origin + coordinateSystem.AxisY);
            Point point3 = new PointG(coordinateSystem.Origin + vector);

            // All three beams share profile, material and the user property value 1, and they
            // differ only in class and end point.
            Beam beam1 = new Beam(coordinateSystem.Origin, point1);
            beam1.Profile.ProfileString = DefaultStrings.GetString(10563);
            beam1.Material.MaterialString = DefaultStrings.GetString(10559);
            beam1.Class = DefaultStrings.GetString(10552);
            beam1.SetUserProperty(DefaultStrings.GetString(10549), 1);
            beam1.Insert();

            Beam beam2 = new Beam(coordinateSystem.Origin, point2);
            beam2.Profile.ProfileString = DefaultStrings.GetString(10563);
            beam2.Material.MaterialString = DefaultStrings.GetString(10559);
            beam2.Class = DefaultStrings.GetString(10536);
            beam2.SetUserProperty(DefaultStrings.GetString(10549), 1);
            beam2.Insert();

            Beam beam3 = new Beam(coordinateSystem.Origin, point3);
            beam3.Profile.ProfileString = DefaultStrings.GetString(10563);
            beam3.Material.MaterialString = DefaultStrings.GetString(10559);
            beam3.Class = DefaultStrings.GetString(10533);
            beam3.SetUserProperty(DefaultStrings.GetString(10549), 1);
            beam3.Insert();

            // Inserted beams are sent to the model only by this single commit after all three
            // inserts.
            model.CommitChanges();
        }
        #endregion
    }
}
