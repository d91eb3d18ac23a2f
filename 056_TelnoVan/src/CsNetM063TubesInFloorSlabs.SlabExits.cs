/*
 * For each pipe's slab intersections, cuts the pipe where it leaves the slab's outline, skipping
 * any collision whose exit kind has a zero plugin value. Control runs CutPipes, then
 * ProcessSlabCollisions, FindBeamExit, ComputeExitPoint and finally CutPipeThroughSlab. _setPlane
 * is shared state: every Begin is paired with an End, and the plane opened by ComputeExitPoint is
 * nested inside the one opened for the collision point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using Matrix = Tekla.Structures.Geometry3d.Matrix;
using Point = Tekla.Structures.Geometry3d.Point;

using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using NetEnumerator = System.Collections.IEnumerator;

using pelnovel;
using pelnovel.Utility;
using pelnovel.User_Interface;

using T3D = Tekla.Structures.Geometry3d;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        #region Connections

        /// <summary>
        /// sld is passed by ref, but its entries are processed in place and the list itself is
        /// never replaced here.
        /// </summary>
        private void CutPipes(ref List<Pipes> sld, double odTube, List<Point> plusX, List<Point> plusZ, List<Point> plusY, List<Point> minusY)
        {
            for (int i = 0; i < sld.Count; i++)
            {
                Pipes mPipe = sld[i];
                for (int k = 0; k < mPipe.cutOutBox.Count; k++)
                {
                    // Each cutOutBox entry is cast to Pipes.Intersection with as, so it holds one
                    // slab and its collision points for this pipe.
                    Pipes.Intersection intersection = mPipe.cutOutBox[k] as Pipes.Intersection;
                    ProcessSlabCollisions(ref intersection, odTube, plusX, plusZ, plusY, minusY);
                }
            }
        }

        private void ProcessSlabCollisions(ref Pipes.Intersection intersection, double odTube, List<Point> plusX, List<Point> plusZ, List<Point> plusY, List<Point> minusY)
        {
            Part slab = intersection.slab;

            CoordinateSystem slabCoordinate = slab.GetCoordinateSystem();

            for (int l = 0; l < intersection.collision.Count; l++)
            {
                Point collsionPoints = intersection.collision[l] as Tekla.Structures.Geometry3d.Point;

                // slabsExits is read by the same index as collision, so it must have at least as
                // many entries as collision.
                pipeSlabExit exit = intersection.slabsExits[l];
                bool cutEnabled = true;
                // Each exit kind maps to one plugin value: start to Vertical1, end to v1End,
                // inside to Vertical1In and outside to v1Out. A value of exactly 0 turns the cut
                // off for that collision only.
                double d_ext1 = pluginData.Vertical1, d_ext2 = pluginData.v1End, d_ext3 = pluginData.Vertical1In, d_ext4 = pluginData.v1Out;

                if ((exit == pipeSlabExit.start) && d_ext1 == 0)
                    cutEnabled = false;
                else if ((exit == pipeSlabExit.end) && d_ext2 == 0)
                    cutEnabled = false;
                else if ((exit == pipeSlabExit.inside) && d_ext3 == 0)
                    cutEnabled = false;
                else if ((exit == pipeSlabExit.outside) && d_ext4 == 0)
                    cutEnabled = false;

                if (cutEnabled)
                {
                    {
                        // Puts the plane's origin at the collision point with axes parallel to the
                        // global X and Y. Pipe coordinates read later are therefore relative to
                        // this point.
                        _setPlane.Begin(collsionPoints, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
                        {
                            FindBeamExit(collsionPoints, slab, ref intersection.cuttedPipe, slabCoordinate.AxisX, slabCoordinate.AxisY, odTube, intersection.partBorderPoints, exit);
                        }
                        _setPlane.End();
                    }
                }
            }
        }

        #endregion
        #region Cuts

        private void FindBeamExit(Point collisionPoint, Part slab, ref Beam pipe, Vector xprime, Vector yprime, double odTube, ArrayList pointList, pipeSlabExit exit)
        {
            slab.Select();
            pipe.Select();

            Solid solid = slab.GetSolid();
            // Normalize(3) scales the direction to length 3. The segment from +vector to -vector
            // is therefore 6 units long and centred on the plane origin, which is the collision
            // point.
            Vector vector = new Vector( pipe.EndPoint - pipe.StartPoint );
            vector.Normalize(3);
            var pc1 = new Point(vector.X, vector.Y, vector.Z);
            var pc2 = new Point(-vector.X, -vector.Y, -vector.Z);
            var llPipe = new LineSegment(pc1, pc2);

            ArrayList cA = pointList;
            int cC = cA.Count;

            for (int i = 0; i < cC; i++)
            {
                // With i = cC - 1, (i + 1) % cC is 0, so the last outline point pairs with the
                // first and closes the outline. An empty pointList runs no loop and makes no cut.
                Point createPlanePoint = cA[i % cC] as Point;
                Point vectorPoint = cA[(i + 1) % cC] as Point;

                Point section1 = new Point(vectorPoint.X, vectorPoint.Y, solid.MinimumPoint.Z);
                Point section2 = new Point(vectorPoint.X, vectorPoint.Y, solid.MinimumPoint.Z);
                Point section3 = new Point(createPlanePoint.X, createPlanePoint.Y, solid.MinimumPoint.Z);
                Point section4 = new Point(vectorPoint.X, vectorPoint.Y, solid.MaximumPoint.Z);

                Vector vectorSec1 = new Vector( section3 - section2 );
                Vector vectorSec2 = new Vector( section4 - section2 );

                // The plane passes vertically through the edge between the two outline points. It
                // spans the solid's minimum to maximum Z and is infinite in extent.
                var sectionPlane = new GeometricPlane(section1, vectorSec1, vectorSec2);
                var exitPoint = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(llPipe, sectionPlane);

                if (exitPoint != null)
                {
                    ComputeExitPoint(ref pipe, ref slab, vectorPoint, createPlanePoint, collisionPoint, exitPoint, odTube, exit);
                    // Only the first edge whose plane crosses the short segment is cut. Later
                    // edges are not tested.
                    break;
                }
            }
        }

        private void ComputeExitPoint(ref Beam pipe, ref Part slab, Point pPlane, Point lPlane, Point slabPoint, Point projPoint, double odTube, pipeSlabExit exit)
        {
            Vector plane = new Vector((lPlane - pPlane));
            Point notchPoint = new Point();

            pipe.Select();

            // distLeft measures from the pipe end point and distRight from the start point.
            double distLeft = T3D.Distance.PointToPoint(pipe.EndPoint, projPoint);
            double distRight = T3D.Distance.PointToPoint(pipe.StartPoint, projPoint);

            // Example: with the start at (0,0,0), the end at (5000,0,0) and projPoint at
            // (1000,0,0), 4000 > 1000, so the end point is used. Either way the notch takes the
            // far end's X and Y, lowered to pPlane's Z.
            if (distLeft > distRight)
            {
                notchPoint.X = pipe.EndPoint.X;
                notchPoint.Y = pipe.EndPoint.Y;
                notchPoint.Z = pPlane.Z;
            }
            else
            {
                // When both distances are equal, neither branch runs and notchPoint keeps the
                // coordinates given by new Point().
                if (T3D.Distance.PointToPoint(pipe.EndPoint, projPoint) < T3D.Distance.PointToPoint(pipe.StartPoint, projPoint))
                {
                    notchPoint.X = pipe.StartPoint.X;
                    notchPoint.Y = pipe.StartPoint.Y;
                    notchPoint.Z = pPlane.Z;
                }
            }

            Vector notch1 = new Vector(notchPoint - pPlane);

            // The cutting plane sits at the exit point. Its X axis runs along the slab edge and
            // its Y axis points toward the farther pipe end.
            _setPlane.Begin(projPoint, plane, notch1);
            {
                CutPipeThroughSlab(ref slab, ref pipe, projPoint, exit);  //cut
            }
            _setPlane.End();
        }

        #endregion
    }
}
