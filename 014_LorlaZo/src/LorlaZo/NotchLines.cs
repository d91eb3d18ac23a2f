/*
 * Sorts a copy of notch points with the X_Up sorter, then splits them into edge points, whose Z
 * equals minPoint.Z or maxPoint.Z, and inside points, with neither min nor max Z. When exactly one
 * edge point and two inside points result, it adds a second edge point at the first edge point's Y
 * and Z. Callers read edgePoints and insidePoints after construction.
 */
using System;
using Tekla.Structures.Geometry3d;
using Tekla;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using System.Collections.Generic;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.Operations;
using pelnovel;
using pelnovel.Eng;
using assemblyInfo;
using addLib;
using Tekla.Structures.Dialog;
using System.Windows;
using System.Windows.Forms;

namespace LorlaZo
{
    public class NotchLines
    {
        List<Point> edgePointList;
        List<Point> insidePointList;
        public List<Point> edgePoints { get { return edgePointList; } protected set { edgePointList = value; } }
        public List<Point> insidePoints { get { return insidePointList; } protected set { insidePointList = value; } }
        public NotchLines(List<Point> notchPoints, Point minPoint, Point maxPoint)
        {
            // Copying first keeps the sort from reordering the caller's list.
            var notchList = new List < Point >();
            notchList.AddRange(notchPoints);
            notchList.Sort(new PointSorter(ExportConstants.sortType.X_Up));
            edgePoints = new List<Point>();
            insidePoints = new List<Point>();
            foreach( var cache1 in notchList)
            {
                // Points at maxPoint.Z or at minPoint.Z both go to edgePoints.
                if (Compare.NE(cache1.Z,maxPoint.Z))
                    {
                    if (Compare.NE(cache1.Z,minPoint.Z))
                        insidePoints.Add(cache1);
                    else edgePoints.Add(cache1);
                }
                else edgePoints.Add(cache1);
            }

            // if there is only 1 edge point and 2 inside points, this is the edge of the notch, need add one point to get right angle.
            if (edgePoints.Count == 1 && insidePoints.Count == 2)
            {
                // Example: edge X=100 and inside X=20 and 60 gives (20, edgeY, edgeZ) at the
                // front; edge X=10 gives (60, edgeY, edgeZ) at the end.
                if (Compare.GE(edgePoints[0].X, insidePoints[0].X) && Compare.GE(edgePoints[0].X, insidePoints[1].X))
                    edgePoints.Insert(0, new Point(insidePoints[0].X, edgePoints[0].Y, edgePoints[0].Z));
                else edgePoints.Add(new Point(insidePoints[1].X, edgePoints[0].Y, edgePoints[0].Z));
            }

            return;
        }

    }
}
