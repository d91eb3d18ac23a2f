/*
 * Collects the beams selected in the Tekla model, orders them into a chain by walking from one end
 * beam to the nearest remaining beam, and builds a point list that runs through them. That list is
 * inserted as one or more PolyBeams, or as a straight Beam when a chunk has only two points. New
 * parts copy their attributes from the starting beam. GetSelectedObjects must run first because it
 * fills SelectedBeams. OrderBeamsAndCreatePolyBeam then reads that list and calls CreatePolyBeams
 * itself. DeleteOriginalBeams and PartAddOriginalBeams work on the same SelectedBeams list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using pelnovel;
using Model = Tekla.Structures.Model.Model; // pelnovel has a Model class too
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector; // the user's selection



namespace CS_Convert_Segments_Into_1_Polybeam
{
    public class Core
    {
        Model m_model;

        /// <summary>
        /// Filled by GetSelectedObjects and read by the ordering, deletion and boolean-add methods.
        /// </summary>
        List<Beam> SelectedBeams;
        List<Beam> OrderedBeams;
        List<Beam> PolybeamBeams;

        /// <summary>
        /// Built by OrderBeamsAndCreatePolyBeam, optionally reversed and simplified, then passed to
        /// CreatePolyBeams.
        /// </summary>
        List<Point> PolybeamPoints;

        /// <summary>
        /// CreationMethod 0 places points at beam joints; any other value places them at beam
        /// centers. SwapPoints 1 reverses the final point order.
        /// </summary>
        int CreationMethod = 0, SwapPoints = 0;
        string NamePostfix = "", NewClass = "";
        bool SimplifyBeam = false;
        /// <summary>
        /// 1 welds consecutive created parts, 2 joins them as a cast unit, and any other value
        /// leaves them unconnected.
        /// </summary>
        int ConnectPolybeam = 0;

        public Core(Model model, int CreationMethod, int DeleteOriginalBeams, string PolybeamName, string PolybeamClass, int SwapPoints, int SimplifyBeam, int ConnectPolybeam)
        {
            m_model = model;
            this.SelectedBeams = new List<Beam>();
            this.OrderedBeams = new List<Beam>();
            this.PolybeamBeams = new List<Beam>();
            this.PolybeamPoints = new List<Point>();
            this.CreationMethod = CreationMethod;
            this.SwapPoints = SwapPoints;
            this.NamePostfix = PolybeamName;
            this.NewClass = PolybeamClass;
            // Any nonzero value turns on removal of collinear middle points.
            this.SimplifyBeam = (SimplifyBeam == 0 ? false : true);
            this.ConnectPolybeam = ConnectPolybeam;
        }


        /// <summary>
        /// True only when both start points coincide and both end points coincide, each compared
        /// with pelnovel.Compare.EQ against zero.
        /// </summary>
        private bool Connected(Beam first, Beam second)
        {
            bool connected = false;
            if (pelnovel.Compare.EQ(Distance.PointToPoint(first.StartPoint, second.StartPoint), 0))
                if (pelnovel.Compare.EQ(Distance.PointToPoint(first.EndPoint, second.EndPoint), 0))
                {
                    connected = true;
                }
            return connected;
        }
        /// <summary>
        /// Midpoint of the two points. It serves both as a joint between two beam ends and as the
        /// center of a single beam.
        /// </summary>
        private Point ConnectPoint(Point a, Point b)
        {
            return new Point(((a.X + b.X) / 2), ((a.Y + b.Y) / 2), ((a.Z + b.Z) / 2));
        }
        /// <summary>
        /// Finds the pair of end points, one from each beam, that lie closest together and returns
        /// their midpoint. Strict comparisons mean ties fall to later branches. For example, ss=5,
        /// se=5, es=10, ee=20 fails the first test and picks start-to-end.
        /// </summary>
        private Point ConnectBeams(Beam first, Beam second)
        {
            double ss = Distance.PointToPoint(first.StartPoint, second.StartPoint),
                   se = Distance.PointToPoint(first.StartPoint, second.EndPoint),
                   es = Distance.PointToPoint(first.EndPoint, second.StartPoint),
                   ee = Distance.PointToPoint(first.EndPoint, second.EndPoint);

            Point ret;

            if (ss < se && ss < es && ss < ee)
            {
                ret = ConnectPoint(first.StartPoint, second.StartPoint);
            }
            else if (se < es && se < ee)
            {
                ret = ConnectPoint(first.StartPoint, second.EndPoint);
            }
            else if (es < ee)
            {
                ret = ConnectPoint(first.EndPoint, second.StartPoint);
            }
            else
            {
                ret = ConnectPoint(first.EndPoint, second.EndPoint);
            }
            return ret;
        }

        /// <summary>
        /// Appends every Beam in the current UI selection and skips other object types. It shows a
        /// localized message and returns false when fewer than two beams were found, since a chain
        /// needs at least two.
        /// </summary>
        public bool GetSelectedObjects()
        {
            bool run = true;
            ModelObjectSelector selector = new ModelObjectSelector();
            ModelObjectEnumerator SelectionOperator = selector.GetSelectedObjects();

            while (SelectionOperator.MoveNext())
                if (SelectionOperator.Current as Beam != null)
                {
                    Beam current = SelectionOperator.Current as Beam;
                    SelectedBeams.Add(current);
                }
            if (SelectedBeams.Count == 0)
            {
                MessageBox.Show(LocalizeForm.Localization.GetText("SelBeamErr"));
                run = false;
            }
            else if (SelectedBeams.Count == 1)
            {
                MessageBox.Show(LocalizeForm.Localization.GetText("OneBeamErr"));
                run = false;
            }
            return run;
        }
        public void OrderBeamsAndCreatePolyBeam()
        {
            int i = 0;
            int j = 0;
            double longestDistance = Double.MinValue;
            int firstEndIndex = j;
            List<Beam> SortedBeams = new List<Beam>();

            for (i = 0, SortedBeams.Clear(); i < SelectedBeams.Count; ++i)
                SortedBeams.Add(SelectedBeams[i]);

            // Scores each beam by the larger of two gaps: from its start to the nearest end point
            // of another beam, and from its end to the nearest end point of another beam. A chain
            // end beam has one free end, so it scores high. For beams A(0–10), B(10–20) and
            // C(20–30) on a line, A scores 10, B scores 0 and C scores 10. Because the comparison
            // is strict, the first of equal scores wins, so A becomes firstEnd.
            for (i = 0; i < SortedBeams.Count; ++i)
            {
                Beam current = SortedBeams[i];
                double currShortestStartPoint = Double.MaxValue, currShortestEndPoint = Double.MaxValue;

                for (j = 0; j < SortedBeams.Count; ++j)
                    if (i != j)
                    {
                        Beam at = SortedBeams[j];
                        double dist11 = Distance.PointToPoint(current.StartPoint, at.StartPoint);
                        double dist12 = Distance.PointToPoint(current.StartPoint, at.EndPoint);
                        double distanceSP = Math.Min(dist11, dist12);
                        if (distanceSP < currShortestStartPoint)
                            currShortestStartPoint = distanceSP;
                    }

                for (j = 0; j < SortedBeams.Count; ++j)
                    if (i != j)
                    {
                        Beam _in = SortedBeams[j];
                        double dist21 = Distance.PointToPoint(current.EndPoint, _in.StartPoint);
                        double dist22 = Distance.PointToPoint(current.EndPoint, _in.EndPoint);
                        double distanceEP = Math.Min(dist21, dist22);
                        if (distanceEP < currShortestEndPoint)
                            currShortestEndPoint = distanceEP;
                    }

                double distance = Math.Max(currShortestEndPoint, currShortestStartPoint);
                if (distance > longestDistance)
                {
                    longestDistance = distance;
                    firstEndIndex = i;
                }
            }
            Beam firstEnd = SortedBeams[firstEndIndex];

            longestDistance = Double.MinValue;
            int secondEndIndex = 0;
            // Repeats the same scoring but skips firstEndIndex, so the other chain end is found.
            // In the example this is C.
            for (i = 0; i < SortedBeams.Count; ++i)
                if (i != firstEndIndex)
                {
                    Beam candidate = SortedBeams[i];
                    double currShortestStartPoint = Double.MaxValue, currShortestEndPoint = Double.MaxValue;

                    for (j = 0; j < SortedBeams.Count; ++j)
                        if (i != j)
                        {
                            Beam at = SortedBeams[j];
                            double dist11 = Distance.PointToPoint(candidate.StartPoint, at.StartPoint);
                            double dist12 = Distance.PointToPoint(candidate.StartPoint, at.EndPoint);
                            double dist1 = Math.Min(dist11, dist12);
                            if (dist1 < currShortestStartPoint)
                                currShortestStartPoint = dist1;
                        }

                    for (j = 0; j < SortedBeams.Count; ++j)
                        if (i != j)
                        {
                            Beam _in = SortedBeams[j];
                            double dist21 = Distance.PointToPoint(candidate.EndPoint, _in.StartPoint);
                            double dist22 = Distance.PointToPoint(candidate.EndPoint, _in.EndPoint);
                            double dist2 = Math.Min(dist21, dist22);
                            if (dist2 < currShortestEndPoint)
                                currShortestEndPoint = dist2;
                        }

                    double distance = Math.Max(currShortestEndPoint, currShortestStartPoint);
                    if (distance > longestDistance)
                    {
                        longestDistance = distance;
                        secondEndIndex = i;
                    }
                }
            Beam secondEnd = SortedBeams[secondEndIndex];

            // Measures only each end beam's StartPoint gap to the nearest other beam. In the
            // example, A.StartPoint is 10 from B while C.StartPoint touches B, so 10 > 0 makes A
            // the start. On equal gaps, secondEnd is chosen.
            double min = Double.MaxValue;
            int index = 0;
            for (j = 0; j < SortedBeams.Count; ++j)
                if (firstEnd != SortedBeams[j])
                {
                    Beam at = SortedBeams[j];
                    double dist = Math.Min(Distance.PointToPoint(firstEnd.StartPoint, at.StartPoint), Distance.PointToPoint(firstEnd.StartPoint, at.EndPoint));
                    if (dist < min)
                    {
                        min = dist;
                        index = j;
                    }
                }
            double firstEndGap = Math.Min(Distance.PointToPoint(firstEnd.StartPoint, SortedBeams[index].StartPoint), Distance.PointToPoint(firstEnd.StartPoint, SortedBeams[index].EndPoint));

            min = Double.MaxValue;
            index = 0;
            for (j = 0; j < SortedBeams.Count; ++j)
                if (secondEnd != SortedBeams[j])
                {
                    Beam at = SortedBeams[j];
                    double dist = Math.Min(Distance.PointToPoint(secondEnd.StartPoint, at.StartPoint), Distance.PointToPoint(secondEnd.StartPoint, at.EndPoint));
                    if (dist < min)
                    {
                        min = dist;
                        index = j;
                    }
                }
            double secondEndGap = Math.Min(Distance.PointToPoint(secondEnd.StartPoint, SortedBeams[index].StartPoint), Distance.PointToPoint(secondEnd.StartPoint, SortedBeams[index].EndPoint));

            Beam start = null;

            if (firstEndGap > secondEndGap)
            {
                start = firstEnd;
            }
            else
            {
                start = secondEnd;
            }

            // The start beam is removed so the walk never matches a beam against itself.
            SortedBeams.Remove(start);
            if (start != null)
            {
                Beam current = start;
                List<Point> points = new List<Point>();
                while (SortedBeams.Count > 0)
                {
                    // Picks the remaining beam whose nearer end point is closest to either end of
                    // current. On equal distances the earlier index is kept.
                    double dist = Double.MaxValue;
                    int nearestIndex = 0;
                    for (j = 0; j < SortedBeams.Count; ++j)
                    {
                        double startGap = Math.Min(Distance.PointToPoint(current.StartPoint, SortedBeams[j].StartPoint), Distance.PointToPoint(current.StartPoint, SortedBeams[j].EndPoint));
                        double endGap = Math.Min(Distance.PointToPoint(current.EndPoint, SortedBeams[j].StartPoint), Distance.PointToPoint(current.EndPoint, SortedBeams[j].EndPoint));
                        if (startGap < dist) { dist = startGap; nearestIndex = j; }
                        if (endGap < dist) { dist = endGap; nearestIndex = j; }
                    }

                    if (CreationMethod == 0)
                    {
                        // Tries the true intersection of the two beam axes first. It is accepted
                        // only when the returned segment has zero length, meaning the lines
                        // actually meet, and the intersection lies within twice the end gap of one
                        // of current's ends. For example, with dist 50 the point must be within
                        // 100. Otherwise the midpoint from ConnectBeams is used.
                        LineSegment intersection = Intersection.LineToLine(new Line(current.StartPoint, current.EndPoint), new Line(SortedBeams[nearestIndex].StartPoint, SortedBeams[nearestIndex].EndPoint));
                        Point joint = null;
                        // Set to true when the intersection point is accepted, which skips the
                        // midpoint fallback.
                        bool goToDefConn = false;

                        if (intersection != null)
                            if (pelnovel.Compare.EQ(Distance.PointToPoint(intersection.Point1, intersection.Point2), 0))
                            {
                                double distanceMultiplyBy2 = dist * 2;
                                double pointDist = Double.MaxValue;
                                pointDist = Math.Min(Distance.PointToPoint(intersection.Point1, current.StartPoint), Distance.PointToPoint(intersection.Point1, current.EndPoint));
                                if (pointDist < distanceMultiplyBy2)
                                {
                                    joint = intersection.Point1;
                                    goToDefConn = true;
                                }
                            }

                        if (!goToDefConn)
                            joint = ConnectBeams(current, SortedBeams[nearestIndex]);

                        points.Add(joint);
                    }
                    else
                    {
                        // Adds the center of each beam as it is visited. On the last step it also
                        // adds the center of the final beam, because the walk stops before
                        // visiting it.
                        points.Add(ConnectPoint(current.StartPoint, current.EndPoint));
                        if (SortedBeams.Count == 1)
                        {
                            points.Add(ConnectPoint(SortedBeams[nearestIndex].StartPoint, SortedBeams[nearestIndex].EndPoint));
                        }
                    }

                    // Only one beam remains, so the polyline is closed off here.
                    if (SortedBeams.Count == 1)
                    {
                        int neighbourIndex = 0;
                        if (CreationMethod == 1)
                            neighbourIndex = 1;

                        // The first polyline point is the end of the start beam that lies farther
                        // from the next interior point, that is, its free end. With centers,
                        // points[0] is the start beam's own center, so points[1] is the neighbour
                        // used.
                        if (Distance.PointToPoint(start.StartPoint, points[neighbourIndex]) < Distance.PointToPoint(start.EndPoint, points[neighbourIndex]))
                            PolybeamPoints.Add(start.EndPoint);
                        else
                            PolybeamPoints.Add(start.StartPoint);

                        for (i = 0; i < points.Count; ++i)
                        {
                            PolybeamPoints.Add(points[i]);
                        }

                        // The last point is likewise the far end of the final beam. With centers,
                        // the last collected point is that beam's own center, so the one before it
                        // is compared instead.
                        neighbourIndex = PolybeamPoints.Count - 1;
                        if (CreationMethod == 1)
                            neighbourIndex = PolybeamPoints.Count - 2;

                        if (Distance.PointToPoint(SortedBeams[0].StartPoint, PolybeamPoints[neighbourIndex]) < Distance.PointToPoint(SortedBeams[0].EndPoint, PolybeamPoints[neighbourIndex]))
                            PolybeamPoints.Add(SortedBeams[0].EndPoint);
                        else
                            PolybeamPoints.Add(SortedBeams[0].StartPoint);
                        // Leaving here skips the advance below. The last beam stays in
                        // SortedBeams, but every point is already collected.
                        break;
                    }
                    // The beam just joined becomes current, and it is removed so it cannot be
                    // chosen again.
                    current = SortedBeams[nearestIndex];
                    SortedBeams.RemoveAt(nearestIndex);
                }

                if (SwapPoints == 1)
                    PolybeamPoints.Reverse();

                if (SimplifyBeam)
                    SimplifyThisBeam(PolybeamPoints);

                CreatePolyBeams(start, PolybeamPoints);
            }
        }

        /// <summary>
        /// True when b lies on the straight segment from a to c, tested by checking that a–c equals
        /// a–b plus b–c under pelnovel.Compare.EQ.
        /// </summary>
        private bool Inbetween(Point a, Point b, Point c)
        {
            return pelnovel.Compare.EQ(Distance.PointToPoint(a, c), Distance.PointToPoint(a, b) + Distance.PointToPoint(b, c));
        }
        /// <summary>
        /// Works in place. After a removal, --i re-tests the same start point against the new next
        /// pair. For (0,0,0),(1,0,0),(2,0,0),(2,1,0), the point (1,0,0) is dropped, then 2.236 ≠ 3
        /// keeps (2,0,0).
        /// </summary>
        private void SimplifyThisBeam(List<Point> pList)
        {
            for (int i = 0; i < pList.Count - 2; ++i)
                if (Inbetween(pList[i], pList[i + 1], pList[i + 2]))
                {
                    pList.RemoveAt(i + 1);
                    --i;
                }
        }

        /// <summary>
        /// Inserts a straight Beam between points[0] and points[1]. A non-empty NewClass or
        /// NamePostfix replaces the original's class or whole name; every other listed attribute is
        /// copied from the original.
        /// </summary>
        private Beam CreateSimplePart(Beam original, List<Point> points)
        {
            Beam ret = new Beam();

            if (NewClass.Length != 0)
                ret.Class = NewClass;
            else
                ret.Class = original.Class;

            if (NamePostfix.Length != 0)
                ret.Name = NamePostfix;
            else
                ret.Name = original.Name;

            ret.AssemblyNumber = original.AssemblyNumber;
            ret.CastUnitType = original.CastUnitType;
            ret.DeformingData = original.DeformingData;
            ret.Finish = original.Finish;
            ret.Material = original.Material;
            ret.PartNumber = original.PartNumber;
            ret.Position = original.Position;
            ret.Profile = original.Profile;
            ret.StartPoint = points[0];
            ret.EndPoint = points[1];
            ret.Insert();

            return ret;
        }

        /// <summary>
        /// Same attribute copying as CreateSimplePart, but every point becomes a contour point of
        /// an inserted PolyBeam.
        /// </summary>
        private PolyBeam CreatePolyPart(Beam original, List<Point> points)
        {
            PolyBeam ret = new PolyBeam();

            if (NewClass.Length != 0)
                ret.Class = NewClass;
            else
                ret.Class = original.Class;

            if (NamePostfix.Length != 0)
                ret.Name = NamePostfix;
            else
                ret.Name = original.Name;

            ret.AssemblyNumber = original.AssemblyNumber;
            ret.CastUnitType = original.CastUnitType;
            ret.DeformingData = original.DeformingData;
            ret.Finish = original.Finish;
            ret.Material = original.Material;
            ret.PartNumber = original.PartNumber;
            ret.Position = original.Position;
            ret.Profile = original.Profile;

            for (int j = 0; j < points.Count; ++j)
            {
                ret.AddContourPoint(new ContourPoint(points[j], null));
            }
            ret.Insert();
            return ret;
        }

        public void CreatePolyBeams(Beam beam, List<Point> points)
        {
            List<Part> Polybeams = new List<Part>();
            List<List<Point>> pntz = new List<List<Point>>();
            List<Point> pnts = new List<Point>();
            // Splits the points into chunks, closing a chunk at each index that is a positive
            // multiple of 98 and starting the next chunk with that same point, so consecutive
            // parts meet. For 150 points, the chunks are indices 0–98 (99 points) and 98–149 (52
            // points).
            for (int j = 0; j < points.Count; j++)
            {
                pnts.Add(points[j]);
                if (j % 98 == 0 && j != 0)
                {
                    pntz.Add(new List<Point>(pnts));
                    pnts.Clear();
                    pnts.Add(points[j]);
                }
            }
            pntz.Add(new List<Point>(pnts));

            for (int j = 0; j < pntz.Count; j++)
            {
                Part PartForDeactivation = null;
                // Chunks with more than two points become PolyBeams, and chunks with exactly two
                // become a straight Beam. A chunk with fewer points creates no part, and its entry
                // in Polybeams stays null.
                if (pntz[j].Count > 2)
                {
                    PartForDeactivation = CreatePolyPart(beam, pntz[j]);
                }
                else if (pntz[j].Count == 2)
                {
                    PartForDeactivation = CreateSimplePart(beam, pntz[j]);
                }
                Polybeams.Add(PartForDeactivation);
            }

            // Connects each created part to the next one in order, according to ConnectPolybeam.
            if (Polybeams.Count > 1)
                for (int j = 0; j < Polybeams.Count - 1; j++)
                {
                    if (ConnectPolybeam == 1)
                    {
                        Weld w = new Weld();
                        pelnovel.Connection.ConnectPartToPart(Polybeams[j], Polybeams[j + 1], pelnovel.Constants.ConnectionType.WELD, w);
                    }
                    else if (ConnectPolybeam == 2)
                    {
                        pelnovel.Connection.ConnectPartToPart(Polybeams[j], Polybeams[j + 1], pelnovel.Constants.ConnectionType.CAST_UNIT, null);
                    }
                }
        }

        /// <summary>
        /// Calls Delete on every beam in SelectedBeams.
        /// </summary>
        public void DeleteOriginalBeams()
        {
            for (int i = 0; i < SelectedBeams.Count; i++)
            {
                bool ret = SelectedBeams[i].Delete();
            }
        }

        /// <summary>
        /// Uses the middle beam, index Count/2, as the father: with 5 beams this is index 2. Every
        /// other selected beam is set to class "98" and inserted as a BOOLEAN_ADD operative part of
        /// the father.
        /// </summary>
        public void PartAddOriginalBeams()
        {
            int sd = SelectedBeams.Count / 2;
            int i = sd;
            for (int j = 0; j < SelectedBeams.Count; ++j)
                if (j != i)
                {
                    SelectedBeams[j].Class = "98";
                    BooleanPart bp = new BooleanPart();
                    bp.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_ADD;
                    bp.Father = SelectedBeams[i];
                    bp.SetOperativePart(SelectedBeams[j]);
                    bp.Insert();
                }
        }
    }
}
