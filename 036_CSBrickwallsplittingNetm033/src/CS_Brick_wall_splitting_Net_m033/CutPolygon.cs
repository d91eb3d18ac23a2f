/*
 * Splits a 2D outline, Shape, into pieces at its cut lines, leaving a play gap at each cut, and
 * removes openings from the pieces. FindPiecesPolygons runs three steps in a fixed order. First,
 * Shape is sliced into X strips at the vertical cuts that run past it at both ends. Next, each
 * strip is sliced into Y bands at the horizontal cuts picked by the sensitivity setting, and the
 * bands are kept in openingPolygons. Last, a band around every vertical cut and any crossing
 * opening are subtracted from those pieces, giving PiecesPolygons. Shape, cutList, allCutList and
 * Openings must be filled before that call, and the pelnovel helpers do the polygon operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace CS_Brick_wall_splitting_Net_m033
{
    public class CutPolygon
    {
        /// <summary>
        /// Y-band pieces made by FindPiecesHorizontalForVerticalPolygons.
        /// FindPiecesVerticalPolygons starts from a copy of this list, so the banding step must run
        /// before it.
        /// </summary>
        private List<Polygon> openingPolygons;
        /// <summary>
        /// Cuts that drive the splitting. Those reporting IsVertical cut strips and pieces, and
        /// those reporting IsHorizontal cut strips into bands.
        /// </summary>
        public List<CutLine> cutList;
        /// <summary>
        /// Horizontal cuts used for every strip when the sensitivity is THROUGH_ALL, instead of
        /// only the cuts found near the strip.
        /// </summary>
        public List<CutLine> allCutList;
        /// <summary>
        /// Outline being split. Its bounding box sets the outer strip limits, and IsInsideHole
        /// tests cut ends against it.
        /// </summary>
        private Polygon shape;
        /// <summary>
        /// Holes lying inside Shape. SelectHolesForPolygon fills it, FindPiecesVerticalPolygons
        /// adds holes found wholly inside a finished piece, and it is the starting hole list of
        /// that step.
        /// </summary>
        private List<Polygon> openings;
        /// <summary>
        /// Final pieces, replaced on each FindPiecesPolygons call.
        /// </summary>
        private List<Polygon> piecesPolygons;
        /// <summary>
        /// X strips of Shape made by FindPiecesHorizontalPolygons, which clears the list first. The
        /// Y-band step reads it.
        /// </summary>
        private List<Polygon> piecesHorizontalForVerticalPolygons;
        private List<Polygon> piecesHorizontalPolygons;
        private string name;

        public Polygon Shape { get { return shape; } set { shape = value; } }
        public List<Polygon> Openings { get { return openings; } private set { openings = value; } }
        public List<Polygon> PiecesPolygons { get { return piecesPolygons; } private set { piecesPolygons = value; } }
        private List<Polygon> PiecesHorizontalForVerticalPolygons { get { return piecesHorizontalForVerticalPolygons; } set { piecesHorizontalForVerticalPolygons = value; } }
        public List<Polygon> PiecesHorizontalPolygons { get { return piecesHorizontalPolygons; } set { piecesHorizontalPolygons = value; } }
        /// <summary>
        /// Prefix of the name drawn by CutShapeCreatePolygons. Callers can only set it.
        /// </summary>
        public string Name { private get { return name; } set { name = value; } }

        /// <summary>
        /// The main class keeping the properties of the cut polygon.
        /// </summary>
        public CutPolygon()
        {
            // Every list starts empty rather than null, so the Find and Select methods can add to
            // them without checks.
            Shape = new Polygon();
            Openings = new List<Polygon>();
            cutList = new List<CutLine>();
            allCutList = new List<CutLine>();
            PiecesHorizontalForVerticalPolygons = new List<Polygon>();
            PiecesHorizontalPolygons = new List<Polygon>();
            PiecesPolygons = new List<Polygon>();

            openingPolygons = new List<Polygon>();
        }

        /// <summary>
        /// Replaces the contents of selectedCuts with the cuts that touch shape. A cut is taken if
        /// the straight segment from its first to its last point crosses any edge of shape, or if
        /// either end point lies inside shape. A null shape leaves selectedCuts unchanged. Example:
        /// for a 0..1000 square, a cut from (500,200) to (500,800) crosses no edge, but both ends
        /// are inside, so the second test selects it.
        /// </summary>
        public void SelectCutsForPolygon(Polygon shape, List<CutLine> cuts, ref List<CutLine> selectedCuts, bool removeFromList, bool clearCuts)
        {
            if (shape != null)
            {
                // Edges of the closed shape outline, including the edge from the last point back
                // to the first.
                List<LineSegment> LineSegmentList = Tools.GetLineSegmentsFromPolygon(shape);

                selectedCuts.Clear();

                foreach (CutLine _cut in cuts)
                {
                    // First try to figure out if this polygon has any point inside this polygon
                    // Polygons in Polygons selection

                    bool found = false;

                    // Only the end points are used, so a bent cut is tested as its straight chord
                    // and its middle points are ignored.
                    LineSegment cutLine = new LineSegment(_cut.CutLinePoints[0], _cut.CutLinePoints[_cut.CutLinePoints.Count - 1]);

                    // Linesegment sizes are not getting considered in this comparison. And open lines are not allowed.
                    foreach (LineSegment temp in LineSegmentList)
                    {
                        List<Point> p = new List<Point>();

                        pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(temp, cutLine, ref p);

                        if( p.Count > 0 )
                        {
                            // A cut crossing several edges is found once per edge, and the
                            // Contains check keeps it in the list only once.
                            if( !selectedCuts.Contains( _cut ) )
                            { 
                                selectedCuts.Add(_cut);
                            }
                        }
                    }

                    // The inside test runs for every cut. Contains stops a cut already added by
                    // the edge test from appearing twice.
                    if (!found)
                    {
                        Point p1 = _cut.CutLinePoints[0];
                        Point p2 = _cut.CutLinePoints[_cut.CutLinePoints.Count - 1];

                        if ( pelnovel.Geo.IsPointInsidePolygon2D(shape, p1)
                            || pelnovel.Geo.IsPointInsidePolygon2D(shape, p2))
                        {
                            if (!selectedCuts.Contains(_cut))
                            {
                                selectedCuts.Add(_cut);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends to selectedPolygons each polygon that the opening crosses (collide) or that
        /// holds the opening wholly inside it; every other comparison result is skipped. The list
        /// is not cleared first, so results add to what the caller passed in, and a null opening
        /// adds nothing.
        /// </summary>
        public void SelectPolygonForOpeningCut(List<Polygon> _polygons, Polygon _opening, ref List<Polygon> selectedPolygons)
        {
            if (_opening != null)
            {
                foreach (Polygon p in _polygons)
                {

                    pelnovel.PolygonOperation pOpe = new pelnovel.PolygonOperation();

                    pelnovel.PolygonOperation.ComparePolygonTypeEnum cmpras = pOpe.CsCmpTwoPolygons(p, _opening);

                    switch (cmpras)
                    {
                        case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2:
                        case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1:

                            selectedPolygons.Add(p);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same test as SelectCutsForPolygon with the roles swapped. It clears selectedPolygons,
        /// then keeps each polygon whose edges cross the segment from StartPoint to EndPoint of the
        /// cut, or that contains either of those points. A null or invalid cut skips everything,
        /// even the clear. FindPiecesVerticalPolygons uses it to find the current pieces a vertical
        /// cut passes through.
        /// </summary>
        public void SelectPolygonsForCut(List<Polygon> _polygons, CutLine _cut, ref List<Polygon> selectedPolygons, bool removeFromList, bool clearCuts)
        {
            if (_cut != null && _cut.IsValid())
            {
                LineSegment CutLine = new LineSegment(_cut.StartPoint, _cut.EndPoint);
                selectedPolygons.Clear();

                foreach (Polygon p in _polygons)
                {
                    List<LineSegment> LineSegmentList = Tools.GetLineSegmentsFromPolygon(p);

                    // First try to figure out if this polygon has any point inside this polygon
                    // Polygons in Polygons selection
                    bool found = false;
                    // Linesegment sizes are not getting considered in this comparison. And open lines are not allowed.
                    foreach (LineSegment temp in LineSegmentList)
                    {
                        List<Point> p_points = new List<Point>();

                        pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(temp, CutLine, ref p_points);

                        if (p_points.Count > 0)
                        {
                            if (!selectedPolygons.Contains(p))
                            {
                                selectedPolygons.Add(p);
                            }
                        }

                    }

                    // Catches a polygon that fully contains a short cut, because then no edge is
                    // crossed.
                    if (!found)
                    {
                        Point p1 = _cut.StartPoint;
                        Point p2 = _cut.EndPoint;

                        if (pelnovel.Geo.IsPointInsidePolygon2D(p, p1)
                            || pelnovel.Geo.IsPointInsidePolygon2D(p, p2))
                        {
                            if (!selectedPolygons.Contains(p))
                            {
                                selectedPolygons.Add(p);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a cut line in two dimensions based on the area box and the cut.
        /// </summary>
        /// <param name="area"></param>
        /// <param name="cut"></param>
        /// <returns></returns>
        private CutLine CutlinePolygon3Dto2D(Polygon area, CutLine cut)
        {
            // Builds a new cut with the same Shape whose points are the crossings of the cut
            // polyline with the edges of area, ordered by the cut's segments. Within one segment,
            // points follow the order of area's edges rather than the direction of the cut.
            // Example: a straight two-point cut passing through a rectangle yields its two
            // boundary crossings, listed in the rectangle's edge order.
            CutLine _cellCut2D = new CutLine(cut.Shape);


            List<LineSegment> areaLineSegments = new List<LineSegment>();
            for (int i = 0; i < area.Points.Count; i++)
            {
                // pI2 is the index of the next point on the polygon. 
                int pI2 = (i + 1) % area.Points.Count;

                LineSegment lineSegment = new LineSegment(area.Points[i] as Point, area.Points[pI2] as Point);

                areaLineSegments.Add(lineSegment);
            }

            List<LineSegment> cutLineSegments = new List<LineSegment>();
            // The polyline is open: i stops one before the last point, so the modulo never wraps
            // and no closing segment from the last point to the first is made.
            for (int i = 0; i < cut.CutLinePoints.Count - 1; i++)
            {
                int pI2 = (i + 1) % cut.CutLinePoints.Count;
                LineSegment lineSegment = new LineSegment(cut.CutLinePoints[i], cut.CutLinePoints[pI2]);

                cutLineSegments.Add(lineSegment);
            }


            for (int j = 0; j < cutLineSegments.Count; j++)
            {
                List<Point> intersectPoints = Compare2Lines(area, cutLineSegments[j]);

                foreach (Point p in intersectPoints)
                {
                    _cellCut2D.AddCutPoint(p);
                }
            }

            return _cellCut2D;
        }

        /// <summary>
        /// Compares if the polygons intersects with the line.  
        /// </summary>
        /// <param name="area"></param>
        /// <param name="ln"></param>
        /// <returns></returns>
        private List<Point> Compare2Lines(Polygon area, LineSegment ln)
        {
            // Returns the points where ln meets the closed outline of area, walking every edge
            // including the one from the last point back to the first. If the intersection reports
            // several points for one edge, only the first is kept. A point already found on an
            // earlier edge, such as a crossing at a shared corner, is not added again, by Point
            // equality.
            List<Point> intersectPoints = new List<Point>();


            List<LineSegment> areaLineSegments = new List<LineSegment>();
            for (int i = 0; i < area.Points.Count; i++)
            {
                // pI is the index of the next point on the polygon. 
                int pI = (i + 1) % area.Points.Count;

                LineSegment lineSegment = new LineSegment(area.Points[i] as Point, area.Points[pI] as Point);

                areaLineSegments.Add(lineSegment);
            }

            for (int i = 0; i < areaLineSegments.Count; i++)
            {

                List<Point> intersectPointsTry = new List<Point>();

                LineSegment area2Dline = areaLineSegments[i];

                // Line / Line intersection.
                pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(area2Dline, ln, ref intersectPointsTry);

                // If no intersects was found it will return 0 in the list
                if (intersectPointsTry.Count > 0 && !intersectPoints.Contains(intersectPointsTry[0]))
                {
                    intersectPoints.Add(intersectPointsTry[0]);
                }
            }
            
            return intersectPoints;
        }

        /// <summary>
        /// Appends to Openings each candidate hole that lies wholly inside shape. Holes that only
        /// cross the outline are not taken. There is no duplicate check, so passing the same hole
        /// again adds it again.
        /// </summary>
        public void SelectHolesForPolygon(Polygon shape, ref List<Polygon> holePolygons)
        {
            if (shape != null)
            {
                foreach (Polygon p in holePolygons)
                {
                    pelnovel.PolygonOperation pOpe = new pelnovel.PolygonOperation();
                    pelnovel.PolygonOperation.ComparePolygonTypeEnum cmpras = pOpe.CsCmpTwoPolygons(shape, p);
                    if (cmpras == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1)
                    {
                        Openings.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Hands Shape and each cut in cutList to CutShapeCreatePolygons, whose visible effect is
        /// drawing the extended cut. Its results are not collected, so the returned list is the one
        /// created here, with nothing added.
        /// </summary>
        public List<Polygon> CutShapeToPieces()
        {
            List<Polygon> polygons = new List<Polygon>();

            foreach (CutLine cut in cutList)
            {
                // make the cut to the polygon and recieve all the sub polygons...
                CutShapeCreatePolygons(Shape, cut);

            }
            return polygons;
        }

        private List<Polygon> CutShapeCreatePolygons(Polygon polygon, CutLine cut)
        {
            List<Polygon> subPolygons = new List<Polygon>();

            Polygon corePolygon = polygon;

            if (corePolygon != null && cut != null)
            {
                // A margin of 100 is passed to GetExtendedMarginsCutLine, and the drawn name is
                // Name followed by _Split_-.
                double planeGap = 100;  // For making the extendedcut there should be more extended planes on the side

                CutLine extendedCut = cut.GetExtendedMarginsCutLine(planeGap);

                extendedCut.DrawCut(Name + "_Split_" + "-");
            }

            return subPolygons;
        }

        /// <summary>
        /// Offsets a new polygon holding the same points by one distance at every vertex, with one
        /// entry in extending per point. The result is read back from temp2D, so the outcome
        /// depends on PolygonOffset changing temp2D itself. The two false flags are passed through
        /// unchanged.
        /// </summary>
        public Polygon ExtendPolygon2D(Polygon polygon, double extend)
        {
            Polygon temp2D = new Polygon();

            foreach (Point p in polygon.Points)
            {
                temp2D.Points.Add(p);
            }

            List<double> extending = new List<double>();

            foreach (Point p in temp2D.Points)
            {
                extending.Add(extend);
            }

            pelnovel.PolygonOperation.PolygonOffset(temp2D, extending, false, false);

            return temp2D;
        }

        /// <summary>
        /// The vertical play settings size the gaps of the X strips in the first step and the bands
        /// removed at vertical cuts in the last step. The horizontal play settings size the gaps
        /// between Y bands.
        /// </summary>
        public void FindPiecesPolygons(HorizontalCuttingSensitivityTypes horizontalCutSensitivity, 
            PlayTypes horizontalPlayTypes, double horizontalPlayValue,
            PlayTypes verticalPlayTypes, double verticalPlayValue)
        {
            FindPiecesHorizontalPolygons(verticalPlayTypes, verticalPlayValue);

            // Start by building connectection to the pieces for making the horizontal cuts...
            List<Polygon> tempPolygonPieces = new List<Polygon>();
            // GetVerticalLines returns the cuts whose IsHorizontal is true, so these are the cuts
            // that split each strip in Y.
            FindPiecesHorizontalForVerticalPolygons(PiecesHorizontalForVerticalPolygons, GetVerticalLines(cutList), horizontalCutSensitivity, horizontalPlayTypes, horizontalPlayValue, ref tempPolygonPieces);

            // Make the final cuts. Create the pieces

            List<Polygon> finalPolygons = new List<Polygon>();
            FindPiecesVerticalPolygons(verticalPlayTypes, verticalPlayValue, horizontalPlayTypes, horizontalPlayValue, ref finalPolygons);

            // Clear followed by AddRange replaces the earlier result, so repeated calls do not
            // stack pieces in PiecesPolygons.
            PiecesPolygons.Clear();
            PiecesPolygons.AddRange(finalPolygons);
        }

        /// <summary>
        /// Returns true when the cut reaches beyond Shape at both ends. Each end point is pushed
        /// 0.26 further outward along the cut direction, with GetNormal giving the unit direction,
        /// and both pushed points must then be outside Shape. Example: a cut from (1000,0) to
        /// (1000,2400) on a shape spanning Y 0..2400 tests (1000,-0.26) and (1000,2400.26). Both
        /// are outside, so it returns true.
        /// </summary>
        private bool IsInsideHole(CutLine cut)
        {
            bool result = false;

            Point p1 = cut.CutLinePoints[ 0];
            Point p2 = cut.CutLinePoints[cut.CutLinePoints.Count-1];

            Point temp = p2 - p1;

            Vector v = new Vector(temp);

            // The small outward step means an end point lying exactly on Shape's outline is tested
            // just beyond it.
            Vector v2 = v.GetNormal() * 0.26;

            p1 = p1 - (Point)v2;
            p2 = p2 + (Point)v2;


            if (!pelnovel.Geo.IsPointInsidePolygon2D(Shape, p1) &&
                !pelnovel.Geo.IsPointInsidePolygon2D(Shape, p2))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Keeps the cuts that report IsVertical, in their input order. With the flag set, a
        /// vertical cut is kept only when IsInsideHole is true, that is when it runs out past Shape
        /// at both ends. The strip step passes true, so only through cuts slice Shape, while
        /// FindPiecesVerticalPolygons passes false and takes every vertical cut.
        /// </summary>
        private List<CutLine> GetVerticalCutList(List<CutLine> cuts, bool removeCutsInsideHole)
        {

            List<CutLine> tempCutList = new List<CutLine>();

            foreach (CutLine cut in cuts)
            {
                if(cut.IsVertical())
                {
                    if (removeCutsInsideHole)
                    {
                        if (!IsInsideHole(cut))
                            continue;
                    }

                    tempCutList.Add(cut);
                }
            }

            return tempCutList;
        }

        /// <summary>
        /// Density of each cut, index-aligned with the list passed in.
        /// </summary>
        private List<double> GetVerticalCutsDensity(List<CutLine> cuts)
        {
            List<double> d = new List<double>();

            foreach (CutLine cut in cuts)
            {
                double density = cut.Density;
                d.Add(density);
            }

            return d;
        }

        /// <summary>
        /// StartPoint X of each cut, in the order given. The caller sorts the cuts first with the
        /// X-direction comparer, and its strip loop treats these values as rising left to right.
        /// </summary>
        private List<double> GetVerticalCutStartX(List<CutLine> verticalCuts)
        {
            List<double> temp = new List<double>();

            foreach (CutLine cut in verticalCuts)
            {
                double result = cut.StartPoint.X;

                temp.Add(result);
            }

            return temp;
        }
        /// <summary>
        /// Split pieces into the horizontal regions Receiving X-positions and align horizontally for the next step in the process... 
        /// </summary>
        /// <param name="horizontalPolygons"></param>
        /// <param name="verticalCuts"></param>
        /// <param name="tempPolygonPieces"></param>
        private void FindPiecesHorizontalForVerticalPolygons(List<Polygon> horizontalPolygons, List<CutLine> verticalCuts, HorizontalCuttingSensitivityTypes horizontalCutSensitivity,
            PlayTypes horizontalPlayTypes, double horizontalPlayValue, ref List<Polygon> tempPolygonPieces)
        {
            // For every strip, chooses the horizontal cuts that split it and stores the resulting
            // bands in both tempPolygonPieces and openingPolygons. A strip that yields no bands
            // adds nothing, so it is absent from openingPolygons and thus from the final pieces.
            // The verticalCuts parameter receives the IsHorizontal cuts from GetVerticalLines.
            foreach (Polygon p in horizontalPolygons)
            {
                // ....Make the link inside the polygon area. Sensitivity. 
                List<CutLine> linkLines;

                // THROUGH_ALL skips the box search. Every horizontal cut in allCutList splits
                // every strip, and cuts that miss the strip still add band boundaries at their Y.
                if (horizontalCutSensitivity == HorizontalCuttingSensitivityTypes.THROUGH_ALL)
                {
                    linkLines = GetVerticalLines(allCutList);

                    List<Polygon> tempPieces = new List<Polygon>();

                    FindPiecesWithinPiecesHorizontal(p, linkLines, ref tempPieces, horizontalPlayTypes, horizontalPlayValue);

                    if (tempPieces.Count > 0)
                    {
                        tempPolygonPieces.AddRange(tempPieces);
                        tempPolygonPieces.Remove(p);
                        openingPolygons.AddRange(tempPieces);
                    }
                    continue;
                }
                else
                {
                    linkLines = new List<CutLine>();
                }
                // The other sensitivities first keep the cuts that touch the strip's bounding box,
                // and SortInLinks then filters them further.
                AABB newBoundingBox = Tools.GetPolygonBoundingBox(p);

                FindVerticalCutsWithinPolygonBox(verticalCuts, newBoundingBox, ref linkLines);

                List<CutLine> selectedLinkLines = new List<CutLine>();
                SortInLinks(newBoundingBox, horizontalCutSensitivity, linkLines, ref selectedLinkLines);

                List<Polygon> tempPieces2 = new List<Polygon>();

                FindPiecesWithinPiecesHorizontal(p, selectedLinkLines, ref tempPieces2, horizontalPlayTypes, horizontalPlayValue);

                if (tempPieces2.Count > 0)
                {
                    tempPolygonPieces.AddRange(tempPieces2);

                    tempPolygonPieces.Remove(p);

                    openingPolygons.AddRange(tempPieces2);
                }
            }
        }

        /// <summary>
        /// Appends to linkLines each cut whose chord, from its first to its last point, crosses an
        /// edge of the box rectangle or has an end point inside it. Cuts with fewer than two points
        /// are skipped. The test uses the box, not the strip polygon itself, so a cut near a
        /// notched strip can still be taken.
        /// </summary>
        private void FindVerticalCutsWithinPolygonBox(List<CutLine> verticalCuts, AABB BB_piece, ref List<CutLine> linkLines)
        {
            Polygon squarePolygon = Tools.GetPolygonFromArea2D(BB_piece);

            List<LineSegment> squareLineSegments = Tools.GetLineSegmentsFromPolygon(squarePolygon);

            foreach (CutLine verticalCut in verticalCuts)
            {
                bool found = false;

                if (verticalCut.CutLinePoints.Count < 2)
                    continue;

                LineSegment cutLineSegment = new LineSegment(verticalCut.CutLinePoints[0], verticalCut.CutLinePoints[verticalCut.CutLinePoints.Count - 1]);

                bool intersected = false;

                // Check if the cut intersects the box
                foreach (LineSegment squareLineSegment in squareLineSegments)
                {
                    // Once one box edge reports an intersection, the remaining edges are not
                    // intersected.
                    if (!intersected)
                    {
                        List<Point> intPoints = new List<Point>();
                        pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(squareLineSegment, cutLineSegment, ref intPoints);

                        if (intPoints.Count > 0)
                        {
                            found = true;
                            intersected = true;
                        }
                    }
                }

                // Otherwise check if the cut lies inside the box
                if (!intersected)
                {
                    if (pelnovel.Geo.IsPointInsidePolygon2D(squarePolygon, verticalCut.CutLinePoints[0]) ||
                        pelnovel.Geo.IsPointInsidePolygon2D(squarePolygon, verticalCut.CutLinePoints[verticalCut.CutLinePoints.Count - 1]))
                    {
                        found = true;
                    }
                }

                if (found)
                {
                    linkLines.Add(verticalCut);
                }
            }
        }

        /// <summary>
        /// Collects every point where lineSegment meets the closed outline of polygon and drops
        /// repeats by Point equality. Unlike Compare2Lines, it keeps all points reported for an
        /// edge.
        /// </summary>
        private List<Point> FindIntersectPoints(Polygon polygon, LineSegment lineSegment)
        {
            List<Point> result = new List<Point>();

            List<LineSegment> polygonLineSegments = Tools.GetLineSegmentsFromPolygon(polygon);

            foreach (LineSegment polyLineSegment in polygonLineSegments)
            {
                List<Point> intPoints = new List<Point>();
                pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(polyLineSegment, lineSegment, ref intPoints);

                foreach (Point p in intPoints)
                {
                    if (result.Contains(p))
                        continue;

                    result.Add(p);
                }
            }

            return result;
        }

        /// <summary>
        /// Select the cut lines inside area..
        /// </summary>
        /// <param name="AABB_shape"></param>
        /// <param name="horizontalCutSensitivity"></param>
        /// <param name="cuts"></param>
        /// <param name="selectedLinks"></param>
        private void SortInLinks(AABB AABB_shape, HorizontalCuttingSensitivityTypes horizontalCutSensitivity, List<CutLine> cuts, ref List<CutLine> selectedLinks)
        {
            // THROUGH_ALL and THROUGH_INVOLVED take every candidate cut. ONLY_LINKEDLINE keeps a
            // cut only if IsInsideHole holds, or if its start X is at or left of the box and its
            // end X at or right of it, so it spans the whole box width. Any other value selects
            // nothing. Example: for a box with X 0..1000, a cut from X -50 to 1200 is kept, while
            // a cut from X 200 to 1200 needs IsInsideHole.
            bool useAllIntersectsOrOnlyLinked = false;

            if (horizontalCutSensitivity == HorizontalCuttingSensitivityTypes.THROUGH_ALL)
                useAllIntersectsOrOnlyLinked = true;

            if (horizontalCutSensitivity == HorizontalCuttingSensitivityTypes.THROUGH_INVOLVED || useAllIntersectsOrOnlyLinked)
            {
                selectedLinks.AddRange(cuts);
            }
            else if (horizontalCutSensitivity == HorizontalCuttingSensitivityTypes.ONLY_LINKEDLINE)
            {
                foreach (CutLine cut in cuts)
                {
                    if (IsInsideHole(cut) || (pelnovel.Compare.LE(cut.StartPoint.X, AABB_shape.MinPoint.X) && pelnovel.Compare.GE(cut.EndPoint.X, AABB_shape.MaxPoint.X)))
                    {
                        selectedLinks.Add(cut);
                    }
                }
            }
        }

        private void FindPiecesWithinPiecesHorizontal(Polygon p, List<CutLine> cutLines, ref List<Polygon> result, PlayTypes horizontalPlayTypes, double horizontalPlayValue)
        {
            // Slices polygon p into bands along Y at the given cuts and appends the pieces to
            // result. Boundaries are the first-point Y of each cut, bracketed by p's box grown by
            // 101. Each inner boundary is pulled back by half the play on both sides. Example: p
            // spans Y 0..2400 with cuts at 800 and 1600 and VALUE play 10. Boundaries -101, 800,
            // 1600, 2501 give bands -101..795, 805..1595 and 1605..2501.
            IComparer<CutLine> lineSorter = new CutLineVectorComparer( new Vector( 0, 1, 0));

            // This list must be sorted.
            cutLines.Sort( lineSorter );
            
            // Returns each cut's first-point Y, sorted ascending. The densities below stay in
            // comparer order, so they pair with the right Y only if the comparer orders the cuts
            // by that same Y.
            List<double> cutLineXPos = GetCutLinesStartX(cutLines);
            
            List<double> cutLineDensity = GetVerticalCutsDensity(cutLines);

            double distance = 101;
            // Growing p's box by 101 lets the outer bands reach past p, so the intersection keeps
            // p's full extent at its top and bottom.
            AABB bb = Tools.GetPolygonBoundingBox(p);

            bb.MinPoint.X = bb.MinPoint.X - distance;
            bb.MaxPoint.X = bb.MaxPoint.X + distance;

            bb.MinPoint.Y = bb.MinPoint.Y - distance;
            bb.MaxPoint.Y = bb.MaxPoint.Y + distance;

            // The grown box edges become the outer boundaries, and their zero density entries keep
            // the two lists the same length.
            cutLineXPos.Insert(0, bb.MinPoint.Y);
            cutLineXPos.Add(bb.MaxPoint.Y);

            cutLineDensity.Insert(0, 0);
            cutLineDensity.Add(0);

            char offset = 'A';

            for (int i = 0; i < cutLineXPos.Count - 1; i++)
            {
                double MinY = cutLineXPos[i];
                double MaxY = cutLineXPos[i + 1];

                // Only inner boundaries get the play, and the outer box edges stay put. Inside the
                // loop only the i > 0 part can fail.
                if (i > 0 && i < cutLineXPos.Count - 1)
                {
                    MinY = cutLineXPos[i] + GetPlayValue(horizontalPlayTypes, horizontalPlayValue, cutLineDensity[i]) / 2;
                }

                // The upper boundary is inner unless it is the last entry.
                if ((i + 1) > 0 && (i + 1) < (cutLineXPos.Count - 1))
                {
                    MaxY = cutLineXPos[i + 1] - GetPlayValue(horizontalPlayTypes, horizontalPlayValue, cutLineDensity[i + 1]) / 2;
                }

                // Clips the grown box to the band in Y, keeping the full box width.
                AABB temp_bb = DrawVerticalLine(MinY, MaxY, bb);

                // Names encode band and piece. Band i gets i dashes plus a letter counting up from
                // A, and its pieces are numbered from 1. For example, the second piece of the
                // third band is drawn as Split_--C_2_.
                string mark = new string(offset, 1);

                string tmpName = "";

                for (int o = 0; o < i; o++)
                {
                    tmpName += "-";
                }

                tmpName += mark;

                Polygon HCellPolygon = Tools.GetPolygonFromArea2D(temp_bb);

                if (HCellPolygon != null)
                {
                    pelnovel.PolygonOperation innerPolyOp = new pelnovel.PolygonOperation();

                    // The intersection can give several outlines when p is not convex. Only the
                    // outlines are kept, and any inner holes of the result are dropped.
                    List<pelnovel.PolygonOperation.PolygonWithHoles> temp_pwh = innerPolyOp.PolygonOperations(p, HCellPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);

                    char num = '1';

                    foreach (pelnovel.PolygonOperation.PolygonWithHoles ty in temp_pwh)
                    {
                        if (ty.contourPolygon.Points.Count > 0)
                        {
                            string tmpName2 = new string(num, 1);
                            Tools.DrawPolygon(ty.contourPolygon, "Split_" + tmpName + "_" + tmpName2 + "_");
                            
                            result.Add(ty.contourPolygon);

                            num++;
                        }
                    }
                }

                offset++;
            }
        }

        /// <summary>
        /// Slices Shape into X strips at the through-going vertical cuts and stores their outlines
        /// in PiecesHorizontalForVerticalPolygons. Boundaries are the start X of each cut,
        /// bracketed by Shape's box grown by 100, and each inner boundary gives up half the play on
        /// each side. Example: Shape X 0..3000 with one cut at X 1000 and VALUE play 20 gives
        /// strips -100..990 and 1010..3100. With METER the play here is 0, so the strips meet at
        /// the cut.
        /// </summary>
        private void FindPiecesHorizontalPolygons(PlayTypes direction, double piecesPlayValue)
        {
            PiecesHorizontalForVerticalPolygons.Clear();

            // Passing true keeps only vertical cuts passing beyond Shape at both ends. Shorter
            // vertical cuts are applied later in FindPiecesVerticalPolygons.
            List<CutLine> cLines = GetVerticalCutList(cutList, true);

            IComparer<CutLine> cutlineSorter = new CutLineVectorComparer( new Vector( 1, 0, 0));
            cLines.Sort(cutlineSorter);

            List<double> cutLineXPos = GetVerticalCutStartX(cLines);

            List<double> cutLineDensity = GetVerticalCutsDensity(cLines);

            double distance = 100;
            AABB bb = Tools.GetPolygonBoundingBox(Shape);
            bb.MinPoint.X = bb.MinPoint.X - distance;
            bb.MaxPoint.X = bb.MaxPoint.X + distance;

            bb.MinPoint.Y = bb.MinPoint.Y - distance;
            bb.MaxPoint.Y = bb.MaxPoint.Y + distance;

            cutLineXPos.Insert(0, bb.MinPoint.X);
            cutLineXPos.Add(bb.MaxPoint.X);

            cutLineDensity.Insert(0, 0);
            cutLineDensity.Add(0);

            for (int i = 0; i < cutLineXPos.Count - 1; i++)
            {
                double MinX = cutLineXPos[i];
                double MaxX = cutLineXPos[i + 1];

                if (i > 0 && i < cutLineXPos.Count - 1)
                {
                    MinX = cutLineXPos[i] + GetPlayValue(direction, piecesPlayValue, cutLineDensity[i]) / 2;
                }

                if ((i + 1) > 0 && (i + 1) < (cutLineXPos.Count - 1))
                {
                    MaxX = cutLineXPos[i + 1] - GetPlayValue(direction, piecesPlayValue, cutLineDensity[i + 1]) / 2;
                }
        
                // Clips the grown box to the strip in X over the full grown height.
                AABB bb2 = GetHorizontalBoundingBox(MinX, MaxX, bb);

                Polygon bp2 = Tools.GetPolygonFromArea2D(bb2);

                if (bp2 != null)
                {
                    pelnovel.PolygonOperation pOp = new pelnovel.PolygonOperation();

                    // Only outlines are stored, not holes that the intersection reports inside a
                    // strip. The openings come back in the last step through Openings.
                    List<pelnovel.PolygonOperation.PolygonWithHoles> listTemp3 = pOp.PolygonOperations(Shape, bp2, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);

                    foreach (pelnovel.PolygonOperation.PolygonWithHoles ty in listTemp3)
                    {
                        if (ty.contourPolygon.Points.Count > 0)
                        {
                            PiecesHorizontalForVerticalPolygons.Add(ty.contourPolygon);
                        } 
                    }
                }
            }
        }

        /// <summary>
        /// Starts from the Y bands in openingPolygons. For each vertical cut in turn, it removes
        /// the cut's band from every current piece the cut touches and replaces that piece with
        /// what remains, and holes left enclosed join the hole list, which starts as Openings.
        /// Every hole is then applied: a piece the hole crosses is replaced by their difference,
        /// while a hole wholly inside a piece is recorded in Openings instead. The result replaces
        /// finalPolygons.
        /// </summary>
        private void FindPiecesVerticalPolygons(PlayTypes verticalPlayTypes, double verticalPlayValue, PlayTypes horizontalPlayTypes, double horizontalPlayValue, ref List<Polygon> finalPolygons)
        {
            List<CutLine> verticalCuts = GetVerticalCutList(cutList, false);

            List<Polygon> pieces = new List<Polygon>();
            pieces.AddRange(openingPolygons);

            List<Polygon> holes = new List<Polygon>();
            holes.AddRange(Openings);

            foreach (CutLine cut in verticalCuts)
            {
                List<Polygon> selectedPolygons = new List<Polygon>();
                // Pieces made by earlier cuts are already in the list, so a later cut can split
                // them again.
                SelectPolygonsForCut(pieces, cut, ref selectedPolygons, false, false);

                foreach (Polygon selected in selectedPolygons)
                {
                    List<Polygon> cutPieces = new List<Polygon>();
                    List<Polygon> cutHoles = new List<Polygon>();

                    CutPolygonWithCutLine(selected, cut, verticalPlayTypes, verticalPlayValue, ref cutPieces, ref cutHoles);

                    // If the difference yields no outline, the selected piece is not removed and
                    // stays as it was.
                    if (cutPieces.Count > 0)
                    {
                        foreach (Polygon piece in cutPieces)
                        {
                            pieces.Add(piece);
                        }

                        pieces.Remove(selected);
                    }

                    if (cutHoles.Count > 0)
                    {
                        foreach (Polygon hole in cutHoles)
                        {
                            holes.Add(hole);
                        }
                    }
                }
            }

            List<Polygon> result = new List<Polygon>();
            result.AddRange(pieces);

            foreach (Polygon hole in holes)
            {
                List<Polygon> touchedPolygons = new List<Polygon>();
                // Returns the pieces the hole crosses or lies inside. The comparison is repeated
                // below to choose between cutting and recording.
                SelectPolygonForOpeningCut(result, hole, ref touchedPolygons);

                foreach (Polygon touched in touchedPolygons)
                {
                    pelnovel.PolygonOperation pOpe = new pelnovel.PolygonOperation();
                    pelnovel.PolygonOperation.ComparePolygonTypeEnum cmpras = pOpe.CsCmpTwoPolygons(touched, hole);

                    if (cmpras == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                    {
                        List<Polygon> remaining = new List<Polygon>();
                        CutOpeningFromPolygon(touched, hole, ref remaining);

                        // If the difference leaves nothing, the crossed piece is kept unchanged.
                        if (remaining.Count > 0)
                        {
                            foreach (Polygon piece in remaining)
                            {
                                result.Add(piece);
                            }

                            result.Remove(touched);
                        }
                    }
                    else if (cmpras == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 && !Openings.Contains(hole))
                    {
                        // A hole fully inside a piece stays an opening of that piece instead of
                        // being subtracted, and the Contains check keeps it from being listed
                        // twice.
                        Openings.Add(hole);
                    }
                }
            }

            finalPolygons.Clear();
            finalPolygons.AddRange(result);
        }

        /// <summary>
        /// Appends to pieces the outlines of polygon minus opening, but only when the two cross.
        /// Any other comparison result adds nothing, and inner holes of the difference are not
        /// returned.
        /// </summary>
        private void CutOpeningFromPolygon(Polygon polygon, Polygon opening, ref List<Polygon> pieces)
        {
            if (polygon != null && opening != null)
            {
                pelnovel.PolygonOperation pOpe = new pelnovel.PolygonOperation();
                pelnovel.PolygonOperation.ComparePolygonTypeEnum cmpras = pOpe.CsCmpTwoPolygons(polygon, opening);

                if (cmpras == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                {
                    List<pelnovel.PolygonOperation.PolygonWithHoles> difference = pOpe.PolygonOperations(polygon, opening, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);

                    foreach (pelnovel.PolygonOperation.PolygonWithHoles pwh in difference)
                    {
                        Polygon contour = pwh.contourPolygon;

                        if (contour != null)
                        {
                            pieces.Add(contour);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the cut for its density polygon, sized by the value from GetCutPlayValue, draws it,
        /// and subtracts it from polygon. Each outline of the difference goes to pieces, and each
        /// enclosed inner outline goes to holes. Because GetCutPlayValue gives 0.26 under METER, a
        /// band is still removed at every vertical cut when the strip gaps are 0.
        /// </summary>
        private void CutPolygonWithCutLine(Polygon polygon, CutLine cut, PlayTypes playTypes, double playValue, ref List<Polygon> pieces, ref List<Polygon> holes)
        {
            if (polygon != null && cut != null)
            {
                Polygon densityPolygon = cut.GetCutDensityPolygonByValue(GetCutPlayValue(playTypes, playValue, cut.Density));

                if (densityPolygon != null)
                {
                    Tools.DrawPolygon(densityPolygon, "");

                    pelnovel.PolygonOperation pOpe = new pelnovel.PolygonOperation();
                    List<pelnovel.PolygonOperation.PolygonWithHoles> difference = pOpe.PolygonOperations(polygon, densityPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);

                    foreach (pelnovel.PolygonOperation.PolygonWithHoles pwh in difference)
                    {
                        if (pwh.contourPolygon != null)
                        {
                            pieces.Add(pwh.contourPolygon);
                        }

                        foreach (Polygon inner in pwh.innerPolygons)
                        {
                            holes.Add(inner);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the Y of each cut's first point and sorts the values ascending, so their order no
        /// longer follows the cut list.
        /// </summary>
        private List<double> GetCutLinesStartX(List<CutLine> cutLines)
        {
            List<double> cutLineYPos = new List<double>();

            foreach (CutLine cut in cutLines)
            {
                cutLineYPos.Add(cut.CutLinePoints[0].Y);
            }

            cutLineYPos.Sort();

            return cutLineYPos;
        }

        /// <summary>
        /// Play for the band subtracted at a vertical cut. METER gives a fixed 0.26, VALUE the
        /// value passed in, and any other type the cut's own density.
        /// </summary>
        private double GetCutPlayValue(PlayTypes direction, double piecesPlayValue, double density)
        {
            switch (direction)
            {
                case PlayTypes.METER:
                    return 0.26;
                case PlayTypes.VALUE:
                    return piecesPlayValue;
            }


            return density;
        }

        /// <summary>
        /// Play for placing strip and band boundaries. It works like GetCutPlayValue except that
        /// METER gives 0, so neighbouring strips and bands then touch at the cut line.
        /// </summary>
        private double GetPlayValue(PlayTypes direction, double piecesPlayValue, double density)
        {
            switch (direction)
            {
                case PlayTypes.METER:
                    return 0;
                case PlayTypes.VALUE:
                    return piecesPlayValue;
            }


            return density;
        }

        /// <summary>
        /// Clips BoundingBox to the Y range minY..maxY, keeping its X and Z extent. The cases are
        /// checked in order: box already inside the range (returned as the same object), range cuts
        /// the box top, range lies within the box, range cuts the box bottom. Returns null when
        /// they do not overlap. Example: box Y -101..2501 with range 805..1595 reaches the third
        /// case and yields Y 805..1595.
        /// </summary>
        private AABB DrawVerticalLine(double minY, double maxY, AABB BoundingBox)
        {
            AABB result = null;

            Point p1 = null;
            Point p2 = null;

            if (BoundingBox.MinPoint.Y >= minY && BoundingBox.MaxPoint.Y < maxY)
            {
                result = BoundingBox;
            }
            else if (BoundingBox.MinPoint.Y >= minY && BoundingBox.MinPoint.Y < (maxY))
            {
                p1 = BoundingBox.MinPoint;
                p2 = new Point(BoundingBox.MaxPoint.X, maxY, BoundingBox.MaxPoint.Z);

                result = new AABB(p1, p2);
            }
            else if (pelnovel.Compare.LE(BoundingBox.MinPoint.Y, minY) && pelnovel.Compare.GE(BoundingBox.MaxPoint.Y, maxY))
            {
                p1 = new Point(BoundingBox.MinPoint.X, minY, BoundingBox.MinPoint.Z);
                p2 = new Point(BoundingBox.MaxPoint.X, maxY, BoundingBox.MaxPoint.Z);

                result = new AABB(p1, p2);
            }
            else if (BoundingBox.MaxPoint.Y >= minY && BoundingBox.MaxPoint.Y < maxY)
            {
                p1 = new Point(BoundingBox.MinPoint.X, minY, BoundingBox.MinPoint.Z);
                p2 = new Point(BoundingBox.MaxPoint);

                result = new AABB(p1, p2);
            }

            return result;
        }

        /// <summary>
        /// Same four-case clipping as DrawVerticalLine, but along X, keeping the box's Y and Z
        /// extent, and null when the strip misses the box. Example: box X -100..3100 with strip
        /// -100..990 takes the second case and yields X -100..990.
        /// </summary>
        private AABB GetHorizontalBoundingBox(double minX, double maxX, AABB BoundingBox)
        {
            AABB result = null;

            Point p1 = null;
            Point p2 = null;

            if (BoundingBox.MinPoint.X >= minX && BoundingBox.MaxPoint.X < maxX)
            {
                result = BoundingBox;
            }
            else if (BoundingBox.MinPoint.X >= minX && BoundingBox.MinPoint.X < (maxX))
            {
                p1 = BoundingBox.MinPoint;
                p2 = new Point(maxX, BoundingBox.MaxPoint.Y, BoundingBox.MaxPoint.Z);

                result = new AABB(p1, p2);
            }
            else if (pelnovel.Compare.LE(BoundingBox.MinPoint.X, minX) && pelnovel.Compare.GE(BoundingBox.MaxPoint.X, maxX))
            {
                p1 = new Point(minX, BoundingBox.MinPoint.Y, BoundingBox.MinPoint.Z);
                p2 = new Point(maxX, BoundingBox.MaxPoint.Y, BoundingBox.MaxPoint.Z);

                result = new AABB(p1, p2);
            }
            else if (BoundingBox.MaxPoint.X >= minX && BoundingBox.MaxPoint.X < maxX)
            {
                p1 = new Point(minX, BoundingBox.MinPoint.Y, BoundingBox.MinPoint.Z);
                p2 = new Point(BoundingBox.MaxPoint);

                result = new AABB(p1, p2);
            }

            return result;
        }

        /// <summary>
        /// Keeps the cuts whose IsHorizontal is true, in input order. These are the cuts that split
        /// strips into Y bands.
        /// </summary>
        private List<CutLine> GetVerticalLines(List<CutLine> cuts)
        {
            List<CutLine> result = new List<CutLine>();

            foreach( CutLine cut in cuts )
            {
                if (cut.IsHorizontal())
                {
                    result.Add(cut);
                }
            }

            return result;
        }

        /// <summary>
        /// Same Y clipping as DrawVerticalLine, case for case.
        /// </summary>
        private AABB SquareFromCut(double minY, double maxY, AABB BoundingBox)
        {
            AABB result = null;

            Point p1 = null;
            Point p2 = null;

            if (BoundingBox.MinPoint.Y >= minY && BoundingBox.MaxPoint.Y < maxY)
            {
                result = BoundingBox;
            }
            else if (BoundingBox.MinPoint.Y >= minY && BoundingBox.MinPoint.Y < (maxY))
            {
                p1 = BoundingBox.MinPoint;
                p2 = new Point(BoundingBox.MaxPoint.X, maxY, BoundingBox.MaxPoint.Z);

                result = new AABB(p1, p2);
            }
            else if (pelnovel.Compare.LE(BoundingBox.MinPoint.Y, minY) && pelnovel.Compare.GE(BoundingBox.MaxPoint.Y, maxY))
            {
                p1 = new Point(BoundingBox.MinPoint.X, minY, BoundingBox.MinPoint.Z);
                p2 = new Point(BoundingBox.MaxPoint.X, maxY, BoundingBox.MaxPoint.Z);

                result = new AABB(p1, p2);
            }
            else if (BoundingBox.MaxPoint.Y >= minY && BoundingBox.MaxPoint.Y < maxY)
            {
                p1 = new Point(BoundingBox.MinPoint.X, minY, BoundingBox.MinPoint.Z);
                p2 = new Point(BoundingBox.MaxPoint);

                result = new AABB(p1, p2);
            }

            return result;
        }

        /// <summary>
        /// Among the candidate points whose IsInLine result, tested against the last two points of
        /// cellPolygon, equals closestToCellShape, picks the one nearest the last point of
        /// cellPolygon. Returns null when cellPolygon has fewer than two points or no candidate
        /// passes. On a tie the earlier candidate wins, because the comparison is strict.
        /// </summary>
        private Point SortVerticalLinkLine(List<Point> squarePolygonPoints, Polygon cellPolygon, bool closestToCellShape)
        {
            Point selectedIntersectPoint = null;

            if (cellPolygon.Points.Count >= 2)
            {
                double leastDistanceFromPointToCutLine = double.MaxValue;

                foreach (Point p in squarePolygonPoints)
                {
                    if (IsInLine(cellPolygon.Points[cellPolygon.Points.Count - 2] as Point, cellPolygon.Points[cellPolygon.Points.Count - 1] as Point, p) == closestToCellShape)
                    {
                        Point startPoint = cellPolygon.Points[cellPolygon.Points.Count - 1] as Point;
                        double distance = Distance.PointToPoint(startPoint, p);


                        if (distance < leastDistanceFromPointToCutLine)
                        {
                            leastDistanceFromPointToCutLine = distance;
                            selectedIntersectPoint = p;
                        }
                    }
                }
            }

            return selectedIntersectPoint;
        }

        /// <summary>
        /// Compares the direction p1 to p2 with the direction p2 to p3 and returns true when the
        /// angle between them, in degrees, is under 180. An angle between two vectors normally lies
        /// within 0..180, so false comes only when p3 turns exactly back along p1 to p2.
        /// </summary>
        private bool IsInLine(Point p1, Point p2, Point p3)
        {
            Vector v1 = new Vector(p2 - p1);
            Vector v2 = new Vector(p3 - p2);

            return ((v1.GetAngleBetween(v2) * pelnovel.Constants.RAD_TO_DEG) < 180.0);
        }

        public void TestDraw()
        {
        }
    }
}
