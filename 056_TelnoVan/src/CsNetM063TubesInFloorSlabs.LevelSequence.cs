/*
 * Sets the heights of cut pipe segments in a floor slab so that each group of segments falls along
 * one straight slope between two consecutive levels. BuildCollisionPoints turns each group's
 * collision points into break points: the run's upstream end, midpoints of collision pairs, and
 * the run's downstream end. It then appends to each group's first and last LevelChange the extra
 * run length outside its pipes and hands over to BuildLevelSequence. BuildLevelSequence gets
 * levels from CalculateLevels and brackets them with the start and end levels. AdjustPipeLevels
 * reads those addedLength values and writes new Z values to each pipe.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        /// <summary>
        /// Works group by group: the level drop of a group is spread over the total of its pipe
        /// lengths plus its added lengths, so each pipe drops by its own length times that slope.
        /// The running startLevel carries on from one pipe to the next. Within a group the level
        /// never resets to levels[groupIndex] after the first pipe. Other values of the reference
        /// option keep the baseLevel passed in.
        /// </summary>
        private void AdjustPipeLevels(ref ArrayList levelGroups, List<double> levels, double baseLevel, double endValue)
        {
            // Kept so the caller's work plane can be put back once all pipes are modified.
            Tekla.Structures.Model.TransformationPlane originalPlane = model.GetWorkPlaneHandler()
                .GetCurrentTransformationPlane();
            Tekla.Structures.Model.TransformationPlane globalPlane = new TransformationPlane();
            bool planeSet = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
            var firstGroup = levelGroups[0] as ArrayList;
            LevelChange firstChange = firstGroup[0] as LevelChange;
            Beam firstPipe = firstChange.cuttedPipe as Beam;
            firstPipe.Select();
            Point origin = new Point();
            // A reversed pipe runs from EndPoint toward StartPoint, so its EndPoint is the
            // upstream end where the run begins.
            if (firstChange.reverse)
            {
                origin = firstPipe.EndPoint;
            }
            else
            {
                origin = firstPipe.StartPoint;
            }
            _setPlane.Begin(origin, new Vector(1000.0, 0.0, 0.0), new Vector(0.0, 1000.0, 0.0));
            firstPipe.Select();
            Tekla.Structures.Model.Part slab = firstChange.slab;
            slab.Select();
            Solid slabSolid = slab.GetSolid();
            int referenceOption = pluginData.j_slopesCB1;
            Input.Def(ref pluginData.levelCB1, 0.0);
            double levelOffset = pluginData.levelCB1;
            // Reference height from the slab's bounding Z range: 0 measures down from the top, 1
            // down from mid-depth, and 2 up from the bottom.
            switch (referenceOption)
            {
                case 0:
                    baseLevel = slabSolid.MaximumPoint.Z - levelOffset;
                    break;
                case 1:
                    baseLevel = (slabSolid.MinimumPoint.Z + slabSolid.MaximumPoint.Z) / 2.0 - levelOffset;
                    break;
                case 2:
                    baseLevel = slabSolid.MinimumPoint.Z + levelOffset;
                    break;
            }
            // levels must hold one more entry than levelGroups, since each group reads both
            // levels[groupIndex] and levels[groupIndex + 1].
            for (int groupIndex = 0; groupIndex < levelGroups.Count; groupIndex++)
            {
                double startLevel = levels[groupIndex];
                double endLevel = levels[groupIndex + 1];
                double levelDifference = startLevel - endLevel;
                var group = levelGroups[groupIndex] as ArrayList;
                double totalLength = 0.0;
                for (int lengthIndex = 0; lengthIndex < group.Count; lengthIndex++)
                {
                    var lengthChange = group[lengthIndex] as LevelChange;
                    Beam lengthPipe = lengthChange.cuttedPipe as Beam;
                    totalLength = totalLength + Distance.PointToPoint(lengthPipe.StartPoint, lengthPipe.EndPoint) +
                         lengthChange.addedLengthTotal;
                }
                // Example: levels 100 and 40, pipes of 2000 and 1000, and 500 added at each end
                // give 60 / 4000 = 0.015 per unit length.
                double slope = levelDifference / totalLength;
                for (int changeIndex = 0; changeIndex < group.Count; changeIndex++)
                {
                    double addedDrop = 0.0;
                    var change = group[changeIndex] as LevelChange;
                    // Only the first pipe of a group pays for the run before it. In the example,
                    // 500 * 0.015 = 7.5, so its upstream end sits at 92.5 and its downstream end
                    // at 92.5 - 30 = 62.5.
                    if (changeIndex == 0)
                    {
                        addedDrop = change.addedLength[0] * slope;
                    }
                    Beam pipe = change.cuttedPipe as Beam;
                    pipe.Select();
                    double pipeDrop = Distance.PointToPoint(pipe.StartPoint, pipe.EndPoint) * slope;
                    // The same offset is added to both ends of the pipe, so it shifts the pipe
                    // without changing its slope.
                    double thicknessOffset = GetSlopeOffset(change.thickness);
                    if (change.reverse)
                    {
                        change.cuttedPipe.Select();
                        // An added length under 0.26 counts as no gap. The upstream end then sits
                        // exactly on startLevel, and the running level is not lowered.
                        if ((changeIndex == 0) && (change.addedLength[0] < 0.26))
                        {
                            pipe.EndPoint.Z = baseLevel + thicknessOffset + startLevel;
                        }
                        else
                        {
                            pipe.EndPoint.Z = baseLevel + thicknessOffset + startLevel - addedDrop;
                            startLevel = startLevel - addedDrop;
                        }
                        // The last pipe of the last group is pinned exactly to endLevel. The last
                        // pipe of any other group is pinned only when its trailing added length is
                        // under 0.26. Otherwise it ends at 62.5 - 15 = 47.5 in the example,
                        // leaving 7.5 for the trailing 500.
                        if ((changeIndex == group.Count - 1) && (groupIndex == levelGroups.Count - 1))
                        {
                            pipe.StartPoint.Z = baseLevel + thicknessOffset + endLevel;
                        }
                        else if ((changeIndex == group.Count - 1) && (change.addedLength[change.addedLength.Count - 1] < 0.26))
                        {
                            pipe.StartPoint.Z = baseLevel + thicknessOffset + endLevel;
                        }
                        else
                        {
                            pipe.StartPoint.Z = baseLevel + thicknessOffset + startLevel - pipeDrop;
                        }
                        // Carried into the next pipe so consecutive pipes meet at the same height.
                        startLevel = startLevel - pipeDrop;
                        change.cuttedPipe.Modify();
                    }
                    else
                    {
                        change.cuttedPipe.Select();
                        // Same rules as the reversed branch, with StartPoint as the upstream end.
                        if ((changeIndex == 0) && (change.addedLength[0] < 0.26))
                        {
                            pipe.StartPoint.Z = baseLevel + thicknessOffset + startLevel;
                        }
                        else
                        {
                            pipe.StartPoint.Z = baseLevel + thicknessOffset + startLevel - addedDrop;
                            startLevel = startLevel - addedDrop;
                        }
                        if ((changeIndex == group.Count - 1) && (groupIndex == levelGroups.Count - 1))
                        {
                            pipe.EndPoint.Z = baseLevel + thicknessOffset + endLevel;
                        }
                        else if ((changeIndex == group.Count - 1) && (change.addedLength[change.addedLength.Count - 1] < 0.26))
                        {
                            pipe.EndPoint.Z = baseLevel + thicknessOffset + endLevel;
                        }
                        else
                        {
                            pipe.EndPoint.Z = baseLevel + thicknessOffset + startLevel - pipeDrop;
                        }
                        startLevel = startLevel - pipeDrop;
                        change.cuttedPipe.Modify();
                    }
                }
            }
            // The plane set by _setPlane is ended before the saved plane is restored.
            this._setPlane.End();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalPlane);
        }
        /// <summary>
        /// Collects collision points group by group. It reduces them to one break point per group
        /// boundary plus the run's two ends. From those it records, on each group's first and last
        /// LevelChange, how far the group extends beyond its pipes. addedLength entries are
        /// appended, never reset.
        /// </summary>
        private void BuildCollisionPoints(ref ArrayList levelGroups, double startLevel, List<double> firstValues, double endLevel, List<double> secondValues, ref List<Pipes> pipes,
            Point startPoint, Point endPoint, double offset, ref List<double> resultLevels)
        {
            ArrayList collisionPoints = new ArrayList();
            ArrayList levelPoints = new ArrayList();
            for (int groupIndex = 0; groupIndex < levelGroups.Count; groupIndex++)
            {
                var group = levelGroups[groupIndex] as ArrayList;
                int groupCount = group.Count;
                if (groupCount == 0)
                {
                    continue;
                }
                LevelChange firstChange = group[0] as LevelChange;
                LevelChange lastChange = group[group.Count - 1] as LevelChange;
                // A pair is stored nearest-first, measured from the previous collected point, or
                // from startPoint for the first group. This keeps the list in run order.
                if (firstChange.collision.Count == 2)
                {
                    Point previousPoint = new Point();
                    if (collisionPoints.Count != 0)
                    {
                        previousPoint = collisionPoints[collisionPoints.Count - 1] as Point;
                    }
                    else
                    {
                        previousPoint = startPoint;
                    }
                    double firstDistance = Distance.PointToPoint(previousPoint, firstChange.collision[0] as Point);
                    double secondDistance = Distance.PointToPoint(previousPoint, firstChange.collision[1] as Point);
                    if (firstDistance < secondDistance)
                    {
                        collisionPoints.Add(firstChange.collision[0] as Point);
                        collisionPoints.Add(firstChange.collision[1] as Point);
                    }
                    else
                    {
                        collisionPoints.Add(firstChange.collision[1] as Point);
                        collisionPoints.Add(firstChange.collision[0] as Point);
                    }
                }
                else
                {
                    // Without a pair, all collisions of the first change are taken. Those of the
                    // last change are added only when the group has more than one change, so a
                    // one-change group is not added twice.
                    collisionPoints.AddRange(firstChange.collision);
                    if (groupCount != 1)
                    {
                        collisionPoints.AddRange(lastChange.collision);
                    }
                }
            }
            int firstCollisionCount = 0;
            int firstPairHandled = 0;
            if (pipes.Count != 0)
            {
                Pipes firstPipes = pipes[0];
                Beam firstPipe = firstPipes.cuttedPipes[0] as Beam;
                firstPipe.Select();
                // The first level point is the upstream end of the first pipe of the run.
                if (firstPipes.reverse)
                {
                    levelPoints.Add(firstPipe.EndPoint);
                }
                else
                {
                    levelPoints.Add(firstPipe.StartPoint);
                }
            }
            if (levelGroups.Count != 0)
            {
                var firstGroup = levelGroups[0] as ArrayList;
                LevelChange firstGroupChange = firstGroup[0] as LevelChange;
                firstCollisionCount = firstGroupChange.collision.Count;
            }
            for (int pointIndex = 0; pointIndex < collisionPoints.Count; pointIndex += 2)
            {
                // When the first group starts with a collision pair, its first point becomes a
                // break point on its own, unless it coincides with the run start. The loop then
                // steps one place, so every later midpoint joins the second point of a pair with
                // the first point of the next.
                if ((firstCollisionCount == 2) && (firstPairHandled == 0))
                {
                    if (Distance.PointToPoint(levelPoints[0] as Point, collisionPoints[pointIndex] as Point) != 0.0)
                    {
                        levelPoints.Add(collisionPoints[pointIndex] as Point);
                    }
                    pointIndex++;
                    firstPairHandled = 1;
                }
                // Midpoint of two consecutive collision points, found by scaling their difference
                // to half its length. A single leftover point at the end of the list is taken as
                // it is.
                if (pointIndex + 1 != collisionPoints.Count)
                {
                    Point pairStart = collisionPoints[pointIndex] as Point;
                    Point pairEnd = collisionPoints[pointIndex + 1] as Point;
                    Vector direction = new Vector(pairEnd - pairStart);
                    double halfLength = Distance.PointToPoint(pairStart, pairEnd);
                    halfLength = halfLength / 2.0;
                    direction.Normalize(halfLength);
                    Point midPoint = new Point(pairStart.X + direction.X, pairStart.Y + direction.Y, pairStart.Z + direction.Z);
                    levelPoints.Add(midPoint);
                }
                else
                {
                    levelPoints.Add(collisionPoints[pointIndex] as Point);
                }
            }
            // The downstream end of the last pipe closes the list, unless the last break point
            // already lies on it.
            if (pipes.Count != 0)
            {
                Pipes lastPipes = pipes[pipes.Count - 1];
                Beam lastPipe = lastPipes.cuttedPipes[lastPipes.cuttedPipes.Count - 1] as Beam;
                lastPipe.Select();
                Point lastLevelPoint = levelPoints[levelPoints.Count - 1] as Point;
                if (lastPipes.reverse)
                {
                    if (Distance.PointToPoint(lastLevelPoint, lastPipe.StartPoint) != 0.0)
                    {
                        levelPoints.Add(lastPipe.StartPoint);
                    }
                }
                else
                {
                    if (Distance.PointToPoint(lastLevelPoint, lastPipe.EndPoint) != 0.0)
                    {
                        levelPoints.Add(lastPipe.EndPoint);
                    }
                }
            }
            // Group i spans levelPoints[i] to levelPoints[i + 1]. The gap from the start point to
            // the first pipe's upstream end, and from the last pipe's downstream end to the end
            // point, are added to the group's length. For a one-change group both go onto the same
            // LevelChange, as addedLength[0] and the last entry.
            for (int groupIndex = 0; groupIndex < levelGroups.Count; groupIndex++)
            {
                var group = levelGroups[groupIndex] as ArrayList;
                Point groupStart = levelPoints[groupIndex] as Point;
                Point groupEnd = levelPoints[groupIndex + 1] as Point;
                if (group.Count == 0)
                {
                    continue;
                }
                LevelChange firstChange = group[0] as LevelChange;
                LevelChange lastChange = group[group.Count - 1] as LevelChange;
                Beam firstPipe = firstChange.cuttedPipe as Beam;
                Beam lastPipe = lastChange.cuttedPipe as Beam;
                if (firstChange.reverse)
                {
                    firstChange.addedLengthTotal = firstChange.addedLengthTotal + Distance.PointToPoint(groupStart, firstPipe.EndPoint);
                    firstChange.addedLength.Add(Distance.PointToPoint(groupStart, firstPipe.EndPoint));
                }
                else
                {
                    firstChange.addedLengthTotal = firstChange.addedLengthTotal + Distance.PointToPoint(groupStart, firstPipe.StartPoint);
                    firstChange.addedLength.Add(Distance.PointToPoint(groupStart, firstPipe.StartPoint));
                }
                if (lastChange.reverse)
                {
                    lastChange.addedLengthTotal = lastChange.addedLengthTotal + Distance.PointToPoint(groupEnd, lastPipe.StartPoint);
                    lastChange.addedLength.Add(Distance.PointToPoint(groupEnd, lastPipe.StartPoint));
                }
                else
                {
                    lastChange.addedLengthTotal = lastChange.addedLengthTotal + Distance.PointToPoint(groupEnd, lastPipe.EndPoint);
                    lastChange.addedLength.Add(Distance.PointToPoint(groupEnd, lastPipe.EndPoint));
                }
            }
            BuildLevelSequence(ref levelGroups, ref levelPoints, ref pipes, ref firstValues, ref secondValues, startLevel, endLevel, offset, ref resultLevels);
        }
        /// <summary>
        /// Passes two middle group indices to CalculateLevels, then frames its result with
        /// startLevel at the front and endLevel at the back.
        /// </summary>
        private void BuildLevelSequence(ref ArrayList levelGroups, ref ArrayList levelPoints, ref List<Pipes> pipes, ref List<double> firstValues, ref List<double> secondValues,
            double startLevel, double endLevel, double offset, ref List<double> resultLevels)
        {
            int lastIndex = levelGroups.Count - 1;
            // The two indices straddle the centre. With 4 groups lastIndex is 3, giving firstIndex
            // 2 and secondIndex 1. With 5 groups lastIndex is 4, and both indices are 2.
            int firstIndex = lastIndex / 2;
            int middleIndex = lastIndex / 2;
            if (lastIndex % 2 == 1)
            {
                firstIndex++;
            }
            int secondIndex = middleIndex;
            CalculateLevels(levelGroups, levelPoints, firstValues, secondValues, offset, firstIndex, secondIndex, resultLevels, startLevel, endLevel);
            resultLevels.Insert(0, startLevel);
            resultLevels.Add(endLevel);
        }

    }
}
