using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using Tekla.Structures.Geometry3d;

/// <summary>
/// The wall's section at its two cover planes (index 0 the front plane, 1 the back plane): the
/// outlines of the cuts there and the outline of the wall itself. It is built in the main face's
/// work plane, where the horizontal bars run along Y and the vertical bars along X; its points
/// are carried into each face's plane by AddToPlane.
/// </summary>
internal class CutPlaneSet : List<Tuple<List<CutPlaneSet.CutPolygon>, List<Point>>>
{
    /// <summary>How a cut stands in the way of the bars of one direction.</summary>
    public enum CutMode
    {
        /// <summary>An opening inside the wall: the bars are interrupted by it.</summary>
        Interrupt,
        /// <summary>The cut reaches the side where the bars start: bars start at it as at the wall's start.</summary>
        StartOnly,
        /// <summary>The cut reaches the side where the bars end: bars end at it as at the wall's end.</summary>
        EndOnly,
        /// <summary>The cut runs across the whole wall.</summary>
        Through
    }

    public CutPlaneSet(List<Point> frontOutline, List<Point> backOutline, List<List<Point>> frontCuts, List<List<Point>> backCuts, WallRebarInput input)
    {
        Add(Tuple.Create(frontCuts.Select(cut => new CutPolygon(cut, frontOutline, input)).ToList(), frontOutline));
        Add(Tuple.Create(backCuts.Select(cut => new CutPolygon(cut, backOutline, input)).ToList(), backOutline));
    }

    /// <summary>Registers every outline point with the plane, so they move with it.</summary>
    public void AddToPlane(SetPlane plane)
    {
        foreach (Tuple<List<CutPolygon>, List<Point>> side in this)
        {
            plane.AddPoints(side.Item2.ToArray());
            foreach (CutPolygon cut in side.Item1)
                plane.AddPoints(cut.ToArray());
        }
    }

    /// <summary>
    /// One cut's outline with how it meets the bars of each direction, and its own copies of the
    /// bar end settings beside it (windows) and at the wall's ends (limits), whose counts the
    /// builder uses up.
    /// </summary>
    public class CutPolygon : List<Point>
    {
        public CutMode HorizontalMode;
        public CutMode VerticalMode;
        /// <summary>The cut reaches across the whole wall between the horizontal bars' first and last bar.</summary>
        public bool HorizontalBothEnds;
        public bool VerticalBothEnds;
        public RebarWindowSettings HorizontalStart;
        public RebarWindowSettings HorizontalEnd;
        public RebarWindowSettings VerticalStart;
        public RebarWindowSettings VerticalEnd;
        public RebarWindowSettings HorizontalStartLimit;
        public RebarWindowSettings HorizontalEndLimit;
        public RebarWindowSettings VerticalStartLimit;
        public RebarWindowSettings VerticalEndLimit;

        public CutPolygon(List<Point> points, List<Point> outline, WallRebarInput input) : base(points)
        {
            double minX = outline.Min(p => p.X), maxX = outline.Max(p => p.X);
            double minY = outline.Min(p => p.Y), maxY = outline.Max(p => p.Y);
            bool atMinX = Compare.LE(this.Min(p => p.X), minX), atMaxX = Compare.GE(this.Max(p => p.X), maxX);
            bool atMinY = Compare.LE(this.Min(p => p.Y), minY), atMaxY = Compare.GE(this.Max(p => p.Y), maxY);
            HorizontalMode = Mode(atMinY, atMaxY);
            VerticalMode = Mode(atMinX, atMaxX);
            HorizontalBothEnds = atMinX && atMaxX;
            VerticalBothEnds = atMinY && atMaxY;
            HorizontalStart = input.HorizontalWindow.Copy();
            HorizontalEnd = input.HorizontalWindow.Copy();
            VerticalStart = input.VerticalWindow.Copy();
            VerticalEnd = input.VerticalWindow.Copy();
            HorizontalStartLimit = input.HorizontalWall.Copy();
            HorizontalEndLimit = input.HorizontalWall.Copy();
            VerticalStartLimit = input.VerticalWall.Copy();
            VerticalEndLimit = input.VerticalWall.Copy();
        }

        private static CutMode Mode(bool atStart, bool atEnd)
        {
            if (atStart && atEnd)
                return CutMode.Through;
            if (atStart)
                return CutMode.StartOnly;
            if (atEnd)
                return CutMode.EndOnly;
            return CutMode.Interrupt;
        }
    }
}
