/*
 * Works out height levels for the groups of level changes along floor-slab tubes, and puts each
 * tube's cut segments into connected order. CalculateLevels either merges levels already known
 * from the left and right ends or fills the gap between them in proportion to the cumulative
 * length of the cut segments in each group. SortCuttedPipes and OrderCuttedPipes rebuild the
 * cuttedPipes list of each Pipes entry. The chain starts at the segment nearest the main pipe's
 * start, or its end when reversed, and CollectConnectedPipes follows segments whose ends meet.
 * Lists are changed in place, so callers see the new order and contents.
 */
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        /// <summary>
        /// One level is needed per group except the last, so groups.Count - 1 levels in all. If the
        /// left and right lists already hold that many, they are merged; otherwise the gap between
        /// them is interpolated.
        /// </summary>
        private void CalculateLevels(ArrayList groups, ArrayList pipes, List<double> leftLevels, List<double> rightLevels, double totalLength, int leftCount, int rightCount, List<double> levels, double startLevel, double endLevel)
        {
            if (leftLevels.Count + rightLevels.Count >= groups.Count - 1)
            {
                MergeLevels(leftLevels, rightLevels, rightCount, leftCount, groups, ref levels);
                return;
            }
            InterpolateLevels(groups, pipes, startLevel, ref leftLevels, ref rightLevels, endLevel, totalLength, leftCount, rightCount, ref levels);
        }

        /// <summary>
        /// The result in levels holds the known left levels, then the computed ones, then the known
        /// right levels. Example: groups.Count 6 gives 5 segments with leftHalf 3 and rightHalf 2.
        /// With left [100, 90] and right [50], missingCount is 2, firstGroup 2 and the range runs
        /// from 90 to 50. With three groups of 1000 each in the range, the levels come out as 76.67
        /// and 63.33, giving [100, 90, 76.67, 63.33, 50].
        /// </summary>
        private void InterpolateLevels(ArrayList groups, ArrayList pipes, double startLevel, ref List<double> leftLevels, ref List<double> rightLevels, double endLevel, double totalLength, int leftCount, int rightCount, ref List<double> levels)
        {
            int segmentCount = groups.Count - 1;
            int leftHalf;
            int rightHalf;
            // An odd segment count gives the extra segment to the left half, so 5 splits as 3 and
            // 2.
            if (segmentCount % 2 == 0)
            {
                leftHalf = segmentCount / 2;
                rightHalf = segmentCount / 2;
            }
            else
            {
                leftHalf = segmentCount / 2 + 1;
                rightHalf = segmentCount / 2;
            }
            // This equals the number of segments minus the levels already known on both sides.
            int missingCount = leftHalf - leftLevels.Count + (rightHalf - rightLevels.Count);
            int firstGroup = 0;
            double fromLevel = startLevel;
            double toLevel = endLevel;
            if (leftLevels.Count != 0)
            {
                firstGroup = leftLevels.Count;
                fromLevel = leftLevels[leftLevels.Count - 1];
            }
            if (rightLevels.Count != 0)
            {
                toLevel = rightLevels[0];
            }
            // With no known levels, each group but the last gets a level from its cumulative
            // length over totalLength. Example: start 100, end 40, totalLength 3000 and groups of
            // 1000 give levels 80 and 60.
            if (rightLevels.Count == 0 && leftLevels.Count == 0)
            {
                double length = 0d;
                for (int i = 0; i < groups.Count - 1; i++)
                {
                    ArrayList group = groups[i] as ArrayList;
                    for (int j = 0; j < group.Count; j++)
                    {
                        LevelChange change = group[j] as LevelChange;
                        Beam cutPipe = change.cuttedPipe as Beam;
                        // A group's length is the straight length of each cut segment plus its
                        // addedLengthTotal.
                        length = length + Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) + change.addedLengthTotal;
                    }
                    double level = startLevel + (endLevel - startLevel) * (length / totalLength);
                    levels.Add(level);
                }
                return;
            }
            // The range covers missingCount + 1 groups, one more than the levels to fill, so every
            // fraction stays below 1 and no computed level reaches toLevel itself.
            double rangeLength = 0d;
            double partLength = 0d;
            for (int i = firstGroup; i < firstGroup + missingCount + 1; i++)
            {
                ArrayList group = groups[i] as ArrayList;
                for (int j = 0; j < group.Count; j++)
                {
                    LevelChange change = group[j] as LevelChange;
                    Beam cutPipe = change.cuttedPipe as Beam;
                    rangeLength = rangeLength + Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) + change.addedLengthTotal;
                }
            }
            for (int i = firstGroup; i < firstGroup + missingCount; i++)
            {
                ArrayList group = groups[i] as ArrayList;
                for (int j = 0; j < group.Count; j++)
                {
                    LevelChange change = group[j] as LevelChange;
                    Beam cutPipe = change.cuttedPipe as Beam;
                    partLength = partLength + Distance.PointToPoint(cutPipe.StartPoint, cutPipe.EndPoint) + change.addedLengthTotal;
                }
                double level = fromLevel + (toLevel - fromLevel) * (partLength / rangeLength);
                levels.Add(level);
            }
            // Entries already in levels before the call stay between the left and right parts,
            // because levels is appended to rather than replaced.
            List<double> allLevels = new List<double>();
            allLevels.AddRange(leftLevels);
            allLevels.AddRange(levels);
            allLevels.AddRange(rightLevels);
            levels.Clear();
            levels.AddRange(allLevels);
        }

        /// <summary>
        /// Takes leftCount levels from the left and rightCount from the right. When one side is
        /// short, the other side lends levels from its inner end. Example: left [1, 2, 3, 4], right
        /// [9], leftCount 2 and rightCount 3 take 1 and 2, then 3 and 4 from the left's tail, then
        /// 9, giving [1, 2, 3, 4, 9].
        /// </summary>
        private void MergeLevels(List<double> leftLevels, List<double> rightLevels, int rightCount, int leftCount, ArrayList groups, ref List<double> levels)
        {
            if (leftLevels.Count >= leftCount && rightLevels.Count >= rightCount)
            {
                for (int i = 0; i < leftCount; i++)
                {
                    levels.Add(leftLevels[i]);
                }
                // Only the last rightCount right levels are used, which are the ones nearest the
                // right end.
                for (int i = rightLevels.Count - rightCount; i < rightLevels.Count; i++)
                {
                    levels.Add(rightLevels[i]);
                }
                return;
            }
            // Missing left levels are taken from the front of rightLevels. The right block is then
            // the last rightCount right levels, taken by reversing, reading and reversing back.
            if (leftLevels.Count < leftCount)
            {
                levels.AddRange(leftLevels);
                for (int i = 0; i < leftCount - leftLevels.Count; i++)
                {
                    levels.Add(rightLevels[i]);
                }
                // This reverses the caller's rightLevels list in place, and it is not restored
                // afterwards.
                rightLevels.Reverse();
                List<double> rightPart = new List<double>();
                for (int i = 0; i < rightCount; i++)
                {
                    rightPart.Add(rightLevels[i]);
                }
                rightPart.Reverse();
                levels.AddRange(rightPart);
            }
            if (rightLevels.Count >= rightCount)
            {
                return;
            }
            for (int i = 0; i < leftCount; i++)
            {
                levels.Add(leftLevels[i]);
            }
            List<double> leftPart = new List<double>();
            // This reverses the caller's leftLevels in place. The first entries read are the last
            // left levels, and reversing leftPart puts them back into ascending order.
            leftLevels.Reverse();
            for (int i = 0; i < rightCount - rightLevels.Count; i++)
            {
                leftPart.Add(leftLevels[i]);
            }
            leftPart.Reverse();
            levels.AddRange(leftPart);
            levels.AddRange(rightLevels);
        }

        /// <summary>
        /// Maps the slope option to a vertical shift of half the height. Option 0 gives -height/2
        /// (200 gives -100), option 1 gives 0 and option 2 gives +height/2. Any other option value
        /// also returns 0.
        /// </summary>
        private double GetSlopeOffset(double height)
        {
            double offset = 0d;
            switch (pluginData.j_slopesCB2)
            {
                case 0:
                    offset = -1d * (height / 2d);
                    break;
                case 1:
                    offset = 0d;
                    break;
                case 2:
                    offset = height / 2d;
                    break;
            }
            return offset;
        }

        /// <summary>
        /// Uses exact floating-point comparison. An empty list returns true.
        /// </summary>
        private bool AllValuesEqual(List<double> values, double value)
        {
            bool result = true;
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i] != value)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Sorts each pipe's cuttedPipes in place with myPipeOrder, then reverses the list for
        /// pipes flagged reverse so it runs from the main pipe's end.
        /// </summary>
        private void SortCuttedPipes(ref List<Pipes> pipes)
        {
            for (int i = 0; i < pipes.Count; i++)
            {
                Pipes pipe = pipes[i];
                ArrayList cuttedPipes = pipe.cuttedPipes;
                IComparer comparer = new myPipeOrder();
                cuttedPipes.Sort(comparer);
                if (pipe.reverse)
                {
                    cuttedPipes.Reverse();
                }
            }
        }

        /// <summary>
        /// The reference point is the main pipe's start, or its end when reversed, moved to the
        /// given Z level. Each segment's near end is its StartPoint, or its EndPoint when reversed.
        /// </summary>
        private void OrderCuttedPipes(ref List<Pipes> pipes, double level)
        {
            pelnovel.UI.DrawPlane(StringResolver.LookupString(7629));
            ArrayList ordered = new ArrayList();
            for (int i = 0; i < pipes.Count; i++)
            {
                Pipes pipe = pipes[i];
                Beam mainPipe = pipe.pipe;
                Point startPoint = new Point();
                // The search starts from the first segment's near end; the loop below then lowers
                // it to the smallest distance over all segments.
                double minDistance = 1d;
                Beam cutPipe = new Beam();
                if (pipe.cuttedPipes.Count != 0)
                {
                    cutPipe = pipe.cuttedPipes[0] as Beam;
                }
                if (pipe.reverse)
                {
                    startPoint = new Point(mainPipe.EndPoint);
                    startPoint.Z = level;
                    minDistance = Distance.PointToPoint(startPoint, cutPipe.EndPoint);
                }
                else
                {
                    startPoint = new Point(mainPipe.StartPoint);
                    startPoint.Z = level;
                    minDistance = Distance.PointToPoint(startPoint, cutPipe.StartPoint);
                }
                for (int j = 0; j < pipe.cuttedPipes.Count; j++)
                {
                    cutPipe = pipe.cuttedPipes[j] as Beam;
                    if (pipe.reverse)
                    {
                        if (minDistance > Distance.PointToPoint(startPoint, cutPipe.EndPoint))
                        {
                            minDistance = Distance.PointToPoint(startPoint, cutPipe.EndPoint);
                        }
                    }
                    else if (minDistance > Distance.PointToPoint(startPoint, cutPipe.StartPoint))
                    {
                        minDistance = Distance.PointToPoint(startPoint, cutPipe.StartPoint);
                    }
                }
                for (int j = 0; j < pipe.cuttedPipes.Count; j++)
                {
                    Beam candidate = pipe.cuttedPipes[j] as Beam;
                    Point nearPoint = new Point();
                    Point farPoint = new Point();
                    if (pipe.reverse)
                    {
                        nearPoint = candidate.EndPoint;
                        farPoint = candidate.StartPoint;
                    }
                    else
                    {
                        nearPoint = candidate.StartPoint;
                        farPoint = candidate.EndPoint;
                    }
                    // The first segment whose near end lies within 1 of the minimum distance
                    // starts the chain, and the rest is collected from its far end.
                    if (Distance.PointToPoint(startPoint, nearPoint) < minDistance + 1d)
                    {
                        ordered.Add(candidate);
                        pipe.cuttedPipes.Remove(candidate);
                        CollectConnectedPipes(ref ordered, ref farPoint, ref pipe.cuttedPipes, pipe.reverse);
                        break;
                    }
                }
                // The list is replaced by the chain, so any segment not reached from the start
                // segment drops out of cuttedPipes. A pipe with no segments ends up with an empty
                // list.
                pipe.cuttedPipes.Clear();
                pipe.cuttedPipes.AddRange(ordered);
                ordered.Clear();
            }
        }

        /// <summary>
        /// Takes the first remaining segment whose near end lies within 300 of lastPoint, moves it
        /// from remaining to ordered, and continues from that segment's far end.
        /// </summary>
        private void CollectConnectedPipes(ref ArrayList ordered, ref Point lastPoint, ref ArrayList remaining, bool reverse)
        {
            Point nearPoint = new Point();
            Point farPoint = new Point();
            bool found = false;
            for (int i = 0; i < remaining.Count; i++)
            {
                Beam candidate = remaining[i] as Beam;
                if (reverse)
                {
                    nearPoint = candidate.EndPoint;
                    farPoint = candidate.StartPoint;
                }
                else
                {
                    nearPoint = candidate.StartPoint;
                    farPoint = candidate.EndPoint;
                }
                if (Distance.PointToPoint(lastPoint, nearPoint) < 300d)
                {
                    ordered.Add(candidate);
                    remaining.Remove(candidate);
                    found = true;
                    break;
                }
            }
            if (found && remaining.Count != 0)
            {
                // Recursion goes on from the far end of the segment just taken and stops once no
                // segment joins or no segments remain.
                CollectConnectedPipes(ref ordered, ref farPoint, ref remaining, reverse);
            }
        }

        /// <summary>
        /// Draws the text in red, with RGB 1, 0, 0, at the given point using a new GraphicsDrawer.
        /// </summary>
        private void DrawText(Point point, string text)
        {
            GraphicsDrawer drawer = new GraphicsDrawer();
            Color color = new Color(1d, 0d, 0d);
            drawer.DrawText(point, text, color);
        }
    }
}
