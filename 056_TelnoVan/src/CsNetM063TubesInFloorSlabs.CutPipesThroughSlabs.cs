/*
 * Splits each pipe beam into the pieces that lie inside its floor slabs and inserts each piece as
 * a new beam. For every pipe, a horizontal scan segment is built from the pipe's coordinate system
 * and set to one height taken from the first slab of the first pipe. Each of that pipe's slabs is
 * then intersected with the segment and with a lengthened copy. RemoveDuplicatePoints and
 * JoinIntersectionPoints reduce the hits to the slab's outer crossings, and the number of hits
 * left decides which piece is cut. New pieces go into each pipe's cuttedPipes list, and the height
 * used is returned through scanLevel.
 */
#region References

using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

#endregion

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        #region Methods
        /// <summary>
        /// Each item's cuttedPipes list is filled. scanLevel receives the level of the last slab
        /// processed and is left unchanged when no pipe has a slab. If pipes is non-empty, pipes[0]
        /// must have at least one slab, because the level is read from it.
        /// </summary>
        private void CutPipesThroughSlabs(ref List<Pipes> pipes, ref double scanLevel)
        {
            string resultClass;
            double level;
            // Def is given EmptyPlaceholder and 0.0 as the fallbacks for the result class and the
            // offset before the settings are read.
            pelnovel.Input.Def(ref pluginData.resultClass, EmptyPlaceholder);
            resultClass = pluginData.resultClass;
            // level is set only by the switch below. A planePosition other than 0, 1 or 2
            // therefore leaves 0 for the first pipe and the previous pipe's level after that.
            level = 0;
            int planePosition = pluginData.positionPlaneCB;
            double positionOffset;
            pelnovel.Input.Def(ref pluginData.positionNumber, 0.0);
            positionOffset = pluginData.positionNumber;
            foreach (Pipes pipeItem in pipes)
            {
                Beam pipe = pipeItem.pipe;
                pipe.Select();

                CoordinateSystem coordinateSystem = pipe.GetCoordinateSystem();
                Point startPoint = new Point();
                Point endPoint = new Point();
                // This first work plane session, built on the pipe's own axes, receives the two
                // scan points and is closed at once.
                _setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
                pipe.Select();
                coordinateSystem = pipe.GetCoordinateSystem();
                startPoint = coordinateSystem.Origin;
                // Only X moves: for origin (10,20,30) and AxisX (0.6,0.8,0) the end point is
                // (10.6,20,30).
                endPoint = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
                _setPlane.AddPoints(new Point[] { startPoint });
                _setPlane.AddPoints(new Point[] { endPoint });
                _setPlane.End();
                pipe.Select();
                Vector direction = new Vector(endPoint - startPoint);
                // Z is cleared so the plane's first axis is horizontal; the second vector is the
                // first turned 90 degrees about Z.
                direction.Z = 0;
                // This Begin is matched by the End after the slab loop, so the plane stays open
                // while all slabs are cut.
                _setPlane.Begin(startPoint, direction, new Vector(-direction.Y, direction.X, direction.Z));
                pipe.Select();
                Beam scanBeam = new Beam(new Point(startPoint), new Point(endPoint));
                // Every pipe takes its level from the first slab of the first pipe, not from its
                // own slabs, so all scan segments share one height.
                Pipes firstPipe = pipes[0];
                Part firstSlab = firstPipe.slabs[0] as Part;
                firstSlab.Select();
                Solid firstSlabSolid = firstSlab.GetSolid();
                // For a slab solid spanning Z 0 to 200 with offset 50, case 0 gives 100 + 50 =
                // 150, case 1 gives 200 − 50 − 0.26 = 149.74, and case 2 gives 0 + 50 + 0.26 =
                // 50.26.
                switch (planePosition)
                {
                    case 0:
                        level = ((firstSlabSolid.MaximumPoint.Z + firstSlabSolid.MinimumPoint.Z) / 2) + positionOffset;
                        break;
                    case 1:
                        level = firstSlabSolid.MaximumPoint.Z - positionOffset - 0.26;
                        break;
                    case 2:
                        level = firstSlabSolid.MinimumPoint.Z + positionOffset + 0.26;
                        break;
                }
                // scanBeam is never inserted; it carries the pipe's part data so every cut piece
                // can copy that data from it.
                pelnovel.Model.CopyPartData(scanBeam, pipe);
                for (int slabIndex = 0; slabIndex < pipeItem.slabs.Count; slabIndex++)
                {
                    Part slab = pipeItem.slabs[slabIndex] as Part;
                    Solid slabSolid = slab.GetSolid();
                    ArrayList intersections = new ArrayList();
                    ArrayList extendedIntersections = new ArrayList();
                    // ExtendSegment receives the slab's bounding-box diagonal. The hits of the
                    // extended copy serve as the reference for which scan hits are outer faces.
                    double slabDiagonal = Tekla.Structures.Geometry3d.Distance.PointToPoint(slabSolid.MinimumPoint, slabSolid.MaximumPoint);
                    // Both end heights are overwritten on every slab, so the segment always lies
                    // at level before intersecting.
                    scanBeam.StartPoint.Z = level;
                    scanBeam.EndPoint.Z = level;
                    Point extendedStart = new Point(scanBeam.StartPoint);
                    Point extendedEnd = new Point(scanBeam.EndPoint);
                    ExtendSegment(ref extendedStart, ref extendedEnd, slabDiagonal);
                    scanLevel = level;
                    intersections = slabSolid.Intersect(scanBeam.StartPoint, scanBeam.EndPoint);
                    extendedIntersections = slabSolid.Intersect(extendedStart, extendedEnd);
                    // Joining reads the first and last entries of both lists, so it runs only when
                    // both are non-empty; otherwise the raw hits go straight to the count checks.
                    if (intersections.Count != 0 && extendedIntersections.Count != 0)
                    {
                        RemoveDuplicatePoints(ref intersections);
                        RemoveDuplicatePoints(ref extendedIntersections);
                        // Both lists are sorted with the same comparer and reversed, so their
                        // first and last entries can be matched end to end.
                        IComparer comparer = new myReverserClass();
                        intersections.Sort(comparer);
                        extendedIntersections.Sort(comparer);
                        intersections.Reverse();
                        extendedIntersections.Reverse();
                        JoinIntersectionPoints(ref intersections, extendedIntersections);
                    }
                    // Two hits mean the segment crosses two outer faces; the piece between them is
                    // inserted.
                    if (intersections.Count == 2)
                    {
                        Beam cutPipe = new Beam(intersections[0] as Point, intersections[1] as Point);
                        // Pieces no longer than 0.26 are dropped; JoinIntersectionPoints uses the
                        // same value as its matching tolerance.
                        if (Tekla.Structures.Geometry3d.Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) > 0.26)
                        {
                            pelnovel.Model.CopyPartData(cutPipe, scanBeam);
                            if (resultClass != "") cutPipe.Class = resultClass;
                            int cutFlag = 1;
                            if (!pipeItem.cuttedPipes.Contains(cutPipe)) pipeItem.cuttedPipes.Add(cutPipe);
                            cutPipe.Position.Plane = Position.PlaneEnum.MIDDLE;
                            cutPipe.Position.Depth = Position.DepthEnum.MIDDLE;
                            cutPipe.Insert();
                            // The user property is written after Insert so the part exists in the
                            // model; its key comes from StringResolver and its value is 1.
                            cutPipe.SetUserProperty(StringResolver.LookupString(7634), cutFlag);
                        }
                    }
                    else if (intersections.Count == 1)
                    {
                        // One hit means one end lies inside the slab. A vertical probe from 2000
                        // below to 2000 above each end finds which. Example: segment X 50 to 500,
                        // slab X 0 to 300, hit at 300. The probe at X 50 crosses the slab twice,
                        // so piece 50–300 is inserted; the probe at X 500 misses.
                        ArrayList verticalHits = new ArrayList();
                        verticalHits = slabSolid.Intersect((new Point(scanBeam.StartPoint.X, scanBeam.StartPoint.Y, scanBeam.StartPoint.Z - 2000)), (new Point(scanBeam.StartPoint.X, scanBeam.StartPoint.Y, scanBeam.StartPoint.Z + 2000)));
                        if (verticalHits.Count >= 2)
                        {
                            Beam cutPipe = new Beam(scanBeam.StartPoint, intersections[0] as Point);
                            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) > 0.26)
                            {
                                pelnovel.Model.CopyPartData(cutPipe, scanBeam);
                                if (resultClass != "") cutPipe.Class = resultClass;
                                int cutFlag = 1;
                                if (!pipeItem.cuttedPipes.Contains(cutPipe)) pipeItem.cuttedPipes.Add(cutPipe);
                                cutPipe.Position.Plane = Position.PlaneEnum.MIDDLE;
                                cutPipe.Position.Depth = Position.DepthEnum.MIDDLE;
                                cutPipe.Insert();
                                cutPipe.SetUserProperty(StringResolver.LookupString(7634), cutFlag);
                            }
                        }
                        // The end point is probed too, so one hit can yield a piece from each
                        // side.
                        verticalHits = slabSolid.Intersect((new Point(scanBeam.EndPoint.X, scanBeam.EndPoint.Y, scanBeam.EndPoint.Z - 2000)), (new Point(scanBeam.EndPoint.X, scanBeam.EndPoint.Y, scanBeam.EndPoint.Z + 2000)));
                        if (verticalHits.Count >= 2)
                        {
                            Beam cutPipe = new Beam(intersections[0] as Point, scanBeam.EndPoint);
                            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) > 0.26)
                            {
                                pelnovel.Model.CopyPartData(cutPipe, scanBeam);
                                if (resultClass != "") cutPipe.Class = resultClass;
                                int cutFlag = 1;
                                if (!pipeItem.cuttedPipes.Contains(cutPipe)) pipeItem.cuttedPipes.Add(cutPipe);
                                cutPipe.Position.Plane = Position.PlaneEnum.MIDDLE;
                                cutPipe.Position.Depth = Position.DepthEnum.MIDDLE;
                                cutPipe.Insert();
                                cutPipe.SetUserProperty(StringResolver.LookupString(7634), cutFlag);
                            }
                        }
                    }
                    else if (intersections.Count == 0)
                    {
                        // With no hits, the segment is either wholly inside or wholly outside the
                        // slab. It is inserted whole only when the probes at both ends cross the
                        // slab.
                        ArrayList endHits = new ArrayList();
                        ArrayList startHits = slabSolid.Intersect((new Point(scanBeam.StartPoint.X, scanBeam.StartPoint.Y, scanBeam.StartPoint.Z - 2000)), (new Point(scanBeam.StartPoint.X, scanBeam.StartPoint.Y, scanBeam.StartPoint.Z + 2000)));
                        endHits = slabSolid.Intersect((new Point(scanBeam.EndPoint.X, scanBeam.EndPoint.Y, scanBeam.EndPoint.Z - 2000)), (new Point(scanBeam.EndPoint.X, scanBeam.EndPoint.Y, scanBeam.EndPoint.Z + 2000)));
                        if (startHits.Count >= 2 && endHits.Count >= 2)
                        {
                            Beam cutPipe = new Beam(scanBeam.StartPoint, scanBeam.EndPoint);
                            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) > 0.26)
                            {
                                pelnovel.Model.CopyPartData(cutPipe, scanBeam);
                                if (resultClass != "") cutPipe.Class = resultClass;
                                int cutFlag = 1;
                                if (!pipeItem.cuttedPipes.Contains(cutPipe)) pipeItem.cuttedPipes.Add(cutPipe);
                                cutPipe.Position.Plane = Position.PlaneEnum.MIDDLE;
                                cutPipe.Position.Depth = Position.DepthEnum.MIDDLE;
                                cutPipe.Insert();
                                cutPipe.SetUserProperty(StringResolver.LookupString(7634), cutFlag);
                            }
                        }
                    }
                }
                // Closes the work plane opened before the slab loop; each pipe opens and closes
                // its own.
                _setPlane.End();
            }
        }

        /// <summary>
        /// Keeps only those end hits of the scan segment that lie within 0.26 of the first or last
        /// hit of the extended segment. Only points[0] and the last point are examined, so the
        /// result has zero, one or two points. Both lists must be non-empty. Scan hits {300} with
        /// extended hits {0, 300} give {300}.
        /// </summary>
        private void JoinIntersectionPoints(ref ArrayList points, ArrayList extendedPoints)
        {
            ArrayList result = new ArrayList();
            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(points[0] as Point, extendedPoints[0] as Point) < 0.26)
            {
                result.Add(points[0] as Point);
            }
            else if (Tekla.Structures.Geometry3d.Distance.PointToPoint(points[0] as Point, extendedPoints[extendedPoints.Count - 1] as Point) < 0.26)
            {
                result.Add(points[0] as Point);
            }
            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(points[points.Count - 1] as Point, extendedPoints[0] as Point) < 0.26)
            {
                // In a one-point list, the first and last entries are the same object; Contains
                // stops it from being added twice.
                if (!result.Contains(points[points.Count - 1] as Point)) result.Add(points[points.Count - 1] as Point);
            }
            else if (Tekla.Structures.Geometry3d.Distance.PointToPoint(points[points.Count - 1] as Point, extendedPoints[extendedPoints.Count - 1] as Point) < 0.26)
            {
                if (!result.Contains(points[points.Count - 1] as Point)) result.Add(points[points.Count - 1] as Point);
            }
            // The caller's list is cleared and refilled rather than replaced.
            points.Clear();
            points.AddRange(result);
        }

        /// <summary>
        /// Keeps the first occurrence of each point and drops later ones closer than 0.01 to any
        /// kept point, preserving order. Every point is compared with every kept point. An empty
        /// list stays empty. Points at X 0, 0.005 and 100 leave 0 and 100.
        /// </summary>
        private void RemoveDuplicatePoints(ref ArrayList points)
        {
            ArrayList uniquePoints = new ArrayList();
            if (points.Count > 0)
            {
                uniquePoints.Add(points[0] as Point);
            }

            // The loop starts at index 0 although the first point is already seeded; that point
            // matches itself at distance 0 and is not added again.
            for (int pointIndex = 0; pointIndex < points.Count; pointIndex++)
            {
                bool isNew = true;
                Point point = points[pointIndex] as Point;
                for (int uniqueIndex = 0; uniqueIndex < uniquePoints.Count; uniqueIndex++)
                {
                    Point uniquePoint = uniquePoints[uniqueIndex] as Point;
                    if (Tekla.Structures.Geometry3d.Distance.PointToPoint(point, uniquePoint) < 0.01)
                    {
                        isNew = false;
                    }
                }

                if (isNew) uniquePoints.Add(point);
            }
            points.Clear();
            points.AddRange(uniquePoints);
        }
        #endregion
    }
}
