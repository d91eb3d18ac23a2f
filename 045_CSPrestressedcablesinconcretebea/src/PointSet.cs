/*
 * Keeps an ordered list of 2D points, numbering each one as it is added. From a given list
 * position, it searches forward for the first point lying on the same horizontal or the same
 * vertical line and further along it.
 */
using Tekla.Structures.Geometry3d;
using System;
using System.Collections.Generic;

internal class PointSet
{
    /// <summary>
    /// Starts at 1 and only grows, so each point's Index equals its list position plus one.
    /// </summary>
    private int nextIndex;

    private List<Config.PointRecord> points;

    public PointSet()
    {
        points = new List<Config.PointRecord>();
        nextIndex = 1;
    }

    public void AddPoint(double x, double y)
    {
        Config.PointRecord point = new Config.PointRecord() { X = x, Y = y, Index = nextIndex };

        points.Add(point);

        nextIndex++;
    }

    public bool FindNextByX(int start, ref double x, ref double y, ref int index)
    {
        if (start < points.Count)
        {
            for (int p = start; p < points.Count; p++)
            {
                // Since Index is position plus one, the Index test passes for every p from start
                // on, and the real filter is same Y and larger X. Example: for points (0,0),
                // (5,0), (2,3) and start 0, the result is (5,0) with index 2. The first match in
                // list order wins, not the nearest, and on false the ref values stay untouched.
                if (points[p].Index > start && points[p].Y == points[start].Y && points[p].X > points[start].X)
                {
                    x = points[p].X; y = points[p].Y; index = points[p].Index;
                    return true;
                }
            }
        }
        return false;
    }

    public bool FindNextByY(int start, ref double x, ref double y, ref int index)
    {
        if (start < points.Count)
        {
            for (int p = start; p < points.Count; p++)
            {
                if (points[p].Index > start && points[p].X == points[start].X && points[p].Y > points[start].Y)
                {
                    x = points[p].X; y = points[p].Y; index = points[p].Index;
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckBounds(double xMin, double yMin, ref double x, ref double y)
    {
        bool bFlag = false;
        return bFlag;
    }
}
