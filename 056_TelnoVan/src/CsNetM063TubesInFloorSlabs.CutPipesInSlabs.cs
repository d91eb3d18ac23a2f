/*
 * Finds where pipe parts pass through slab parts and records, for each crossing, four border
 * points of the strip of slab the pipe covers. ClearCutOutBoxes empties each pipe's crossing list
 * and then calls CollectIntersections to fill it again. CutPipesInSlabs then works through every
 * pipe and every recorded crossing. It moves the pipe's ends onto a height chosen from the plug-in
 * settings and intersects the slab solid with two lines drawn close to the pipe's path. Points and
 * slabs are added to _setPlane and removed from it again, with each Begin matched by an End.
 */
namespace TelnoVan
{
	public partial class CsNetM063TubesInFloorSlabs : Tekla.Structures.Plugins.PluginBase
	{
		void GetOrderedEndPoints(Tekla.Structures.Model.Part part, ref Tekla.Structures.Geometry3d.Point startPoint, ref Tekla.Structures.Geometry3d.Point endPoint, bool reversed, ref Tekla.Structures.Geometry3d.Point firstPoint, ref Tekla.Structures.Geometry3d.Point secondPoint)
		{
			// Contour points are read only when this test passes; otherwise the part is cast to
			// Beam and its start and end points are used.
			System.Boolean isPolyBeam = part.ToString() == StringResolver.LookupString(5578);
			if (isPolyBeam)
			{
				Tekla.Structures.Model.PolyBeam polyBeam = part as Tekla.Structures.Model.PolyBeam;
				_ = polyBeam.Select();
				System.Collections.ArrayList cp_array = polyBeam.Contour.ContourPoints;
				Tekla.Structures.Model.ContourPoint cp0 = cp_array[0] as Tekla.Structures.Model.ContourPoint;
				Tekla.Structures.Model.ContourPoint cp1 = cp_array[1] as Tekla.Structures.Model.ContourPoint;
				Tekla.Structures.Model.ContourPoint cp2 = cp_array[2] as Tekla.Structures.Model.ContourPoint;
				// If points 0 and 1 share X and Y, the run from point 1 to point 2 is used. If
				// points 1 and 2 share X and Y, the run from point 0 to point 1 is used. When both
				// tests hold, the second one wins. When neither holds, startPoint and endPoint
				// keep the values the caller passed in. The contour needs at least three points.
				if (pelnovel.Compare.EQ(cp0.X, cp1.X) && pelnovel.Compare.EQ(cp0.Y, cp1.Y))
				{ startPoint = new Tekla.Structures.Geometry3d.Point(cp1.X, cp1.Y, cp1.Z); endPoint = new Tekla.Structures.Geometry3d.Point(cp2.X, cp2.Y, cp2.Z); }
				if (pelnovel.Compare.EQ(cp1.X, cp2.X) && pelnovel.Compare.EQ(cp1.Y, cp2.Y))
				{ endPoint = new Tekla.Structures.Geometry3d.Point(cp1.X, cp1.Y, cp1.Z); startPoint = new Tekla.Structures.Geometry3d.Point(cp0.X, cp0.Y, cp0.Z); }
			}
			else
			{
				Tekla.Structures.Model.Beam beam = part as Tekla.Structures.Model.Beam;
				_ = beam.Select();
				startPoint = beam.StartPoint;
				endPoint = beam.EndPoint;
			}
			// A true reversed makes firstPoint the start point; false makes firstPoint the end
			// point.
			if (reversed) { firstPoint = startPoint; secondPoint = endPoint; } else { firstPoint = endPoint; secondPoint = startPoint; }
		}
		void ClearCutOutBoxes(ref System.Collections.Generic.List<Pipes> pipes)
		{
			for (System.Int32 i = 0; i < pipes.Count; i++)
			{
				Pipes pipeItem = pipes[i];
				// Old crossings are cleared before CollectIntersections runs, so earlier runs
				// leave none behind.
				pipeItem.cutOutBox.Clear();
			}
			CollectIntersections(ref pipes);
		}
		void CutPipesInSlabs(ref System.Collections.Generic.List<Pipes> pipes)
		{
			for (System.Int32 i = 0; i < pipes.Count; i++)
			{
				Pipes item = pipes[i];
				_ = item.pipe.Select();
				// fp and ep are copies, so the later Z changes and ExtendSegment calls never touch
				// the pipe's own points.
				Tekla.Structures.Geometry3d.Point fp = new Tekla.Structures.Geometry3d.Point(item.pipe.StartPoint);
				Tekla.Structures.Geometry3d.Point ep = new Tekla.Structures.Geometry3d.Point(item.pipe.EndPoint);
				_setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[] { fp });
				_setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[] { ep });
				for (System.Int32 boxIndex = 0; boxIndex < item.cutOutBox.Count; boxIndex++)
				{
					Pipes.Intersection intersection = item.cutOutBox[boxIndex] as Pipes.Intersection;
					Tekla.Structures.Model.Part Slab = intersection.slab;
					_ = Slab.Select();
					Tekla.Structures.Geometry3d.CoordinateSystem Cs = Slab.GetCoordinateSystem();
					_setPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { Slab });
					_setPlane.Begin(Cs.Origin, new Tekla.Structures.Geometry3d.Vector(1000.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1000.0, 0.0));
					Tekla.Structures.Model.Solid solid = Slab.GetSolid();
					// The diagonal of the slab's bounding box is used as the extension length.
					System.Double extension = Tekla.Structures.Geometry3d.Distance.PointToPoint(solid.MinimumPoint, solid.MaximumPoint);
					System.Double planeZ = 0.0;
					System.Int32 planePosition = pluginData.positionPlaneCB;
					_ = pelnovel.Input.Def(ref pluginData.positionNumber, 0.0);
					System.Double n = pluginData.positionNumber;
					// With min Z 0, max Z 200 and n 20: case 0 gives 120 (middle plus n), case 1
					// gives 180 (top minus n), case 2 gives 20 (bottom plus n). Any other value
					// leaves planeZ at 0.
					switch (planePosition)
					{
						case 0: { planeZ = (solid.MaximumPoint.Z + solid.MinimumPoint.Z) / 2.0 + n; break; }
						case 1: { planeZ = solid.MaximumPoint.Z - n; break; }
						case 2: { planeZ = solid.MinimumPoint.Z + n; break; }
					}
					Tekla.Structures.Geometry3d.Point fP = new Tekla.Structures.Geometry3d.Point(fp);
					Tekla.Structures.Geometry3d.Point eP = new Tekla.Structures.Geometry3d.Point(ep);
					ExtendSegment(ref fP, ref eP, extension);
					fP.Z = planeZ; eP.Z = planeZ;
					Tekla.Structures.Geometry3d.CoordinateSystem cs = intersection.cuttedPipe.GetCoordinateSystem();
					// Y crossed with X points opposite the normal of the pipe's XY plane. cd keeps
					// the pipe's X axis and uses that vector as its Y axis.
					Tekla.Structures.Geometry3d.Vector axY = cs.AxisY.Cross(cs.AxisX);
					Tekla.Structures.Geometry3d.CoordinateSystem cd = new Tekla.Structures.Geometry3d.CoordinateSystem(cs.Origin, cs.AxisX, axY);
					_setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[] { fP });
					_setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[] { eP });
					_setPlane.Begin(cd.Origin, cd.AxisX, cd.AxisY);
					_ = Slab.Select();
					// The solid is fetched again because the plane was changed by Begin.
					solid = Slab.GetSolid();
					// The two intersection lines run 5 above and 5 below the pipe line in Y, so
					// they are 10 apart.
					System.Double cr = 5.0;
					Tekla.Structures.Geometry3d.Point PointTop = new Tekla.Structures.Geometry3d.Point(fP.X, fP.Y + cr, fP.Z);
					Tekla.Structures.Geometry3d.Point PointTopEnd = new Tekla.Structures.Geometry3d.Point(eP.X, eP.Y + cr, eP.Z);
					Tekla.Structures.Geometry3d.Point fPS = new Tekla.Structures.Geometry3d.Point(fP.X, fP.Y - cr, fP.Z);
					Tekla.Structures.Geometry3d.Point ePS = new Tekla.Structures.Geometry3d.Point(eP.X, eP.Y - cr, eP.Z);
					System.Collections.ArrayList tp = solid.Intersect(PointTop, PointTopEnd);
					System.Collections.ArrayList bp = solid.Intersect(fPS, ePS);
					RemoveDuplicatePoints(ref tp); RemoveDuplicatePoints(ref bp);
					System.Collections.IComparer ri = new CsNetM063TubesInFloorSlabs.myReverserClass();
					tp.Sort(ri);
					bp.Sort(ri);
					System.Collections.ArrayList borderPoints = new System.Collections.ArrayList();
					// tp and bp must each hold at least one point, or indexing throws. The points
					// are taken in the order top-first, bottom-first, bottom-last, top-last.
					_ = borderPoints.Add(tp[0]); _ = borderPoints.Add(bp[0]); _ = borderPoints.Add(bp[bp.Count - 1]); _ = borderPoints.Add(tp[tp.Count - 1]);
					intersection.partBorderPoints.AddRange(borderPoints);
					foreach (Tekla.Structures.Geometry3d.Point pp in borderPoints) { _setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[] { pp }); }
					// This End and the one below match the two Begin calls.
					_setPlane.End();
					_setPlane.RemovePoints(new Tekla.Structures.Geometry3d.Point[] { fP });
					_setPlane.RemovePoints(new Tekla.Structures.Geometry3d.Point[] { eP });
					_setPlane.End();
					_setPlane.RemoveModelObjects(new Tekla.Structures.Model.ModelObject[] { Slab });
				}
				// The pipe's own end points are removed only after all its crossings are done.
				_setPlane.RemovePoints(new Tekla.Structures.Geometry3d.Point[] { fp });
				_setPlane.RemovePoints(new Tekla.Structures.Geometry3d.Point[] { ep });
			}
		}
	}
}
