/*
 * Private helpers for a plugin that cuts and joins pipe parts in floor slabs. GetBeamEndPoints
 * reads a part's axis ends, from a Beam's points or from the contour of a PolyBeam.
 * ConnectPipeLevelChanges takes the ordered ends of two level-change pipes and finds where the
 * second pipe's line meets a vertical plane through the first. It then sets a work plane there and
 * fits both pipes in that local system. Both pipes are added to the connection's part list, and
 * the work plane is ended before the parts are read again.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;

namespace TelnoVan
{
	public partial class CsNetM063TubesInFloorSlabs : PluginBase
	{
		#region Private functions

		// Get start and end points of the beam axis, optionally reversed
		private void GetBeamEndPoints(Part part, ref Point pInit, ref Point pEnd, bool reverse)
		{
			// This compares the exact runtime type name, so only a PolyBeam itself takes the
			// contour path, and every other part is cast to Beam.
			if (part.ToString() == "Tekla.Structures.Model.PolyBeam")
			{
				PolyBeam pBeam = part as PolyBeam;
				pBeam.Select();

				// This reads only the first three contour points, so the contour needs at least
				// three of them.
				ArrayList arrayContour = pBeam.Contour.ContourPoints;
				ContourPoint p0 = arrayContour[0] as ContourPoint;
				ContourPoint p1 = arrayContour[1] as ContourPoint;
				ContourPoint p2 = arrayContour[2] as ContourPoint;

				// If p0 and p1 share X and Y, they differ only in height, and the axis is taken as
				// p1 to p2.
				if (pelnovel.Compare.EQ(p0.X, p1.X) && pelnovel.Compare.EQ(p0.Y, p1.Y))
				{
					if (reverse)
					{
						pInit = new Point(p2.X, p2.Y, p2.Z);
						pEnd = new Point(p1.X, p1.Y, p1.Z);
					}
					else
					{
						pInit = new Point(p1.X, p1.Y, p1.Z);
						pEnd = new Point(p2.X, p2.Y, p2.Z);
					}
				}
				// If p1 and p2 share X and Y, the axis is p0 to p1. This check runs after the
				// first one and overwrites it when both match. When neither matches, pInit and
				// pEnd keep the values passed in.
				if (pelnovel.Compare.EQ(p1.X, p2.X) && pelnovel.Compare.EQ(p1.Y, p2.Y))
				{
					if (reverse)
					{
						pInit = new Point(p1.X, p1.Y, p1.Z);
						pEnd = new Point(p0.X, p0.Y, p0.Z);
					}
					else
					{
						pInit = new Point(p0.X, p0.Y, p0.Z);
						pEnd = new Point(p1.X, p1.Y, p1.Z);
					}
				}
			}
			else
			{
				// The as cast gives null for a part that is not a Beam.
				var pBeam = part as Beam;
				if (!reverse)
				{
					pInit = pBeam.StartPoint;
					pEnd = pBeam.EndPoint;
				}
				else
				{
					pInit = pBeam.EndPoint;
					pEnd = pBeam.StartPoint;
				}
			}
		}

		/// <summary>
		/// Copy part data to the first or the second target part, depending on the compared values.
		/// </summary>
		private void CopyPartByComparison(double rValue, double heightFloor, ref Part pipeTube, ref Part cuttingPipe, ref Part mainPipe)
		{
			// A tie goes to cuttingPipe. For example, rValue 3000 and heightFloor 3000 copy the
			// data into cuttingPipe.
			if (rValue >= heightFloor)
			{
				pelnovel.Model.CopyPartData(pipeTube, cuttingPipe);
			}
			else
			{
				pelnovel.Model.CopyPartData(pipeTube, mainPipe);
			}
		}

		/// <summary>
		/// Insert a fitting on the part.
		/// </summary>
		private void InsertFitting(Point origin, Vector v1, Vector v2, Part rePipe)
		{
			var partBoolean = new Fitting();
			partBoolean.Plane = new Tekla.Structures.Model.Plane();
			partBoolean.Plane.Origin = new Point(origin);
			partBoolean.Plane.AxisX = new Vector(v1);
			partBoolean.Plane.AxisY = new Vector(v2);
			partBoolean.Father = rePipe;
			partBoolean.Insert();
		}

		/// <summary>
		/// Insert a cut plane on the part.
		/// </summary>
		private void InsertCutPlane(Point origin, Vector v1, Vector v2, Part rePipe)
		{
			var partBoolean = new CutPlane();
			partBoolean.Plane = new Tekla.Structures.Model.Plane();
			partBoolean.Plane.Origin = new Point(origin);
			partBoolean.Plane.AxisX = new Vector(v1);
			partBoolean.Plane.AxisY = new Vector(v2);
			partBoolean.Father = rePipe;
			partBoolean.Insert();
		}

		/// <summary>
		/// Set connections.
		/// </summary>
		private void ConnectPipeLevelChanges(LevelChange lc1, LevelChange lc2, ref Connections con)
		{
			Point p1Init = new Point(), p1End = new Point();
			Point p2Init = new Point(), p2End = new Point();

			Point tempP0 = new Point(), tempP1 = new Point();
			Point tempP2 = new Point(), tempP3 = new Point();

			GetOrderedEndPoints(lc1.cuttedPipe, ref p1Init, ref p1End, lc1.reverse, ref tempP0, ref tempP1);
			GetOrderedEndPoints(lc2.cuttedPipe, ref p2Init, ref p2End, lc2.reverse, ref tempP2, ref tempP3);

			Part pp = lc1.cuttedPipe;
			Part pp2 = lc2.cuttedPipe;

			// A point 100 above p1Init makes the plane vertical and contains the first pipe's
			// axis, provided that pipe is not vertical.
			Point pLeft = new Point(p1Init.X, p1Init.Y, p1Init.Z + 100);
			Line line = new Line(p2Init, p2End);
			GeometricPlane plane = new GeometricPlane(p1Init, new Vector(p1End - p1Init), new Vector(pLeft - p1Init));

			Point pInt = Intersection.LineToPlane(line, plane);

			// These offsets run 500 along each pipe's direction, and pOr is their midpoint. With
			// directions (1,0,0) and (0,1,0), pOr is pInt plus (250,250,0).
			Vector vec = new Vector(tempP1 - tempP0);
			vec.Normalize(500);
			Point pPart = new Point(pInt.X + vec.X, pInt.Y + vec.Y, pInt.Z + vec.Z);

			vec = new Vector(tempP2 - tempP3);
			vec.Normalize(500);
			Point pPart2 = new Point(pInt.X + vec.X, pInt.Y + vec.Y, pInt.Z + vec.Z);

			Point pOr = new Point((pPart.X + pPart2.X) / 2, (pPart.Y + pPart2.Y) / 2, (pPart.Z + pPart2.Z) / 2);

			Vector vector1 = new Vector(pOr - pInt);
			// vector2 tilts vector1 up by 100, so their cross product is horizontal. With vector1
			// (250,250,0), the cross product is (-25000,25000,0).
			Vector vector2 = new Vector(pOr.X - pInt.X, pOr.Y - pInt.Y,
									    pOr.Z - pInt.Z + 100);
			Vector vector3 = vector2.Cross(vector1);

			// The fitting coordinates below are local to this plane, so both fittings must be
			// inserted before End.
			_setPlane.Begin(pInt, vector1, vector3);

			pp.Select();
			pp2.Select();

			// The fitting planes are spanned by the local X and Z axes. The opposite axis signs
			// give the two fittings opposite orientations.
			InsertFitting(new Point(0, 0, 0), new Vector(-1000, 0, 0), new Vector(0, 0, -1000), pp);
			InsertFitting(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 0, 1000), pp2);

			con.partsForConnection.Add(pp);
			con.partsForConnection.Add(pp2);

			_setPlane.End();

			// Selecting again reads both parts back from the model after the fittings were added.
			pp.Select();
			pp2.Select();
		}

		#endregion
	}
}
