/*
 * Cuts a rectangular opening through a slab where a pipe crosses a plane of constant Y, and can
 * trim the pipe back to a second, parallel plane. The pipe's exit position picks one of four
 * parameter sets from pluginData. The pipe is then intersected with the plane, first as a finite
 * segment and, if that misses, as an unbounded line. The crossing point, the slab solid and the
 * pipe's bottom level define a cutting beam, which is applied to the slab with
 * pelnovel.Model.PartCut. The pipe is trimmed only when the segment itself meets the plane and an
 * extension is set.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using TSMUI = Tekla.Structures.Model.UI;
using Model = Tekla.Structures.Model;
using Operation = Tekla.Structures.Model.Operations.Operation;

namespace TelnoVan
{
	// ReSharper disable once InconsistentNaming
	public partial class CsNetM063TubesInFloorSlabs : PluginBase
	{
		/// <summary>
		/// Both parts are passed by ref, but only the pipe's end points are ever changed. A
		/// slabExit value matching none of the four branches keeps the start-exit defaults.
		/// </summary>
		private void CutPipeThroughSlab(ref Model.Part slab, ref Model.Beam pipe, Point referencePoint, CsNetM063TubesInFloorSlabs.pipeSlabExit slabExit)
		{
			// These defaults are the start-exit set, so the first branch below assigns the same
			// values again.
			double offsetFromTop = pluginData.Vertical1;
			double offsetFromBottom = pluginData.Vertical2;
			double minDistance = pluginData.d_min;
			double extension = pluginData.ExtensionDistance;
			double widthLeft = pluginData.WidthLeft;
			double widthRight = pluginData.WidthRight;
			double height = pluginData.Height1;
			if (slabExit == CsNetM063TubesInFloorSlabs.pipeSlabExit.start)
			{
				offsetFromTop = pluginData.Vertical1;
				offsetFromBottom = pluginData.Vertical2;
				minDistance = pluginData.d_min;
				extension = pluginData.ExtensionDistance;
				widthLeft = pluginData.WidthLeft;
				widthRight = pluginData.WidthRight;
				height = pluginData.Height1;
			}
			else if (slabExit == CsNetM063TubesInFloorSlabs.pipeSlabExit.inside)
			{
				offsetFromTop = pluginData.Vertical1In;
				offsetFromBottom = pluginData.Vertical2In;
				minDistance = pluginData.d_minIn;
				extension = pluginData.ExtensionDistanceIn;
				widthLeft = pluginData.WidthLeftIn;
				widthRight = pluginData.WidthRightIn;
				height = pluginData.Height1In;
			}
			else if (slabExit == CsNetM063TubesInFloorSlabs.pipeSlabExit.outside)
			{
				offsetFromTop = pluginData.v1Out;
				offsetFromBottom = pluginData.v2Out;
				minDistance = pluginData.d_minOut;
				extension = pluginData.d_extOut;
				widthLeft = pluginData.wlOut;
				widthRight = pluginData.wrOut;
				height = pluginData.h1Out;
			}
			else if (slabExit == CsNetM063TubesInFloorSlabs.pipeSlabExit.end)
			{
				offsetFromTop = pluginData.v1End;
				offsetFromBottom = pluginData.v2End;
				minDistance = pluginData.d_minEnd;
				extension = pluginData.d_extEnd;
				widthLeft = pluginData.wlEnd;
				widthRight = pluginData.wrEnd;
				height = pluginData.h1End;
			}
			slab.Select();
			pipe.Select();
			// The plane's spanning vectors lie along X and Z, so it holds every point whose Y is
			// referencePoint.Y + height; for example, a reference Y of 500 and a height of 120 put
			// it at Y 620.
			var cutLevelPoint = new Point(referencePoint.X, referencePoint.Y + height, referencePoint.Z);
			var cutPlane = new GeometricPlane(cutLevelPoint, new Vector(1000.0, 0.0, 0.0),
				new Vector(0.0, 0.0, 1000.0));
			var pipeSegment = new LineSegment(pipe.StartPoint, pipe.EndPoint);
			
			// Returns null when the finite pipe segment does not reach the plane.
			Point intersection = Intersection.LineSegmentToPlane(pipeSegment, cutPlane);
			if (intersection == null)
			{
				// The unbounded pipe line still gives a crossing for a pipe that stops short of
				// the plane; this branch never trims the pipe.
				Line pipeLine = new Line(pipe.StartPoint, pipe.EndPoint);
				intersection = Intersection.LineToPlane(pipeLine, cutPlane);
				if (intersection != null)
				{
					Model.Solid slabSolid = slab.GetSolid();
					// The corners bound the opening: X runs from intersection.X - widthLeft to
					// intersection.X + widthRight, and Y runs from the slab's minimum Y up by
					// height.
					Point cornerLeft = new Point(intersection.X - widthLeft, slabSolid.MinimumPoint.Y + height, intersection.Z);
					Point cornerRight = new Point(intersection.X + widthRight, slabSolid.MinimumPoint.Y, referencePoint.Z);
					Point pipeStartBottom = new Point();
					Point pipeEndBottom = new Point();
					Model.Solid pipeSolid = pipe.GetSolid();
					CoordinateSystem pipeSystem = pipe.GetCoordinateSystem();
					Vector pipeDirection = new Vector(pipe.EndPoint - pipe.StartPoint);
					Vector upDirection =
						new Vector(new Point(pipeSystem.Origin.X, pipeSystem.Origin.Y,
							pipeSystem.Origin.Z + 10.0) - pipeSystem.Origin);
					// The up vector is pure +Z, so the normal is horizontal and perpendicular to
					// the pipe.
					Vector planeNormal = upDirection.Cross(pipeDirection);
					_setPlane.Begin(pipeSystem.Origin, pipeDirection, planeNormal);
					pipe.Select();
					// The solid is read again after Begin, so the bottom level comes from this
					// solid and not from the one read before.
					pipeSolid = pipe.GetSolid();
					// Both bottom points keep the pipe's end X and Y but take the lowest Z of its
					// solid, which gives a line along the underside.
					pipeStartBottom = new Point(pipe.StartPoint.X, pipe.StartPoint.Y, pipeSolid.MinimumPoint.Z);
					pipeEndBottom = new Point(pipe.EndPoint.X, pipe.EndPoint.Y, pipeSolid.MinimumPoint.Z);
					_setPlane.AddPoints(pipeStartBottom);
					_setPlane.AddPoints(pipeEndBottom);
					_setPlane.End();
					pipe.Select();
					var sidePoint = new Point(pipeStartBottom.X + 100.0, pipeStartBottom.Y, pipeStartBottom.Z);
					// The side point only fixes the second direction, so the plane contains the
					// underside line and the X axis.
					var bottomPlane = new GeometricPlane(pipeStartBottom, new Vector(pipeEndBottom - pipeStartBottom),
						new Vector(sidePoint - pipeStartBottom));
					var currentPipeSolid = pipe.GetSolid();
					// This vertical line at X 0, Y 0 runs from 1 above the solid's top to 1 below
					// its bottom. Its hit on the bottom plane gives the level used with
					// minDistance.
					var verticalLine = new Line(new Point(0.0, 0.0, currentPipeSolid.MaximumPoint.Z + 1.0),
						new Point(0.0, 0.0, currentPipeSolid.MinimumPoint.Z - 1.0));
					var bottomPoint = new Point();
					bottomPoint = Intersection.LineToPlane(verticalLine, bottomPlane);
					var pipeBottomLevel = bottomPoint.Z;
					var cutStart = new Point();
					var cutEnd = new Point();
					// The cut starts at the slab top, over the centre of the corners. With
					// intersection X 1000, widthLeft 150 and widthRight 200, X is 1025; Y is the
					// slab's minimum Y plus height/2.
					cutStart = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, slabSolid.MaximumPoint.Z);
					// DEF means a value is not given. Precedence is top offset, then bottom
					// offset, then minDistance. For example, a slab top of 300 and offsetFromTop
					// 50 end the cut at Z 250.
					if (offsetFromTop != pelnovel.Constants.DEF)
					{
						cutEnd = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, slabSolid.MaximumPoint.Z - offsetFromTop);
					}
					else if (offsetFromTop == pelnovel.Constants.DEF && offsetFromBottom != pelnovel.Constants.DEF)
					{
						cutEnd = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, slabSolid.MinimumPoint.Z + offsetFromBottom);
					}
					else if (offsetFromTop == pelnovel.Constants.DEF && offsetFromBottom == pelnovel.Constants.DEF &&
					         minDistance != pelnovel.Constants.DEF)
					{
						// The cut ends minDistance below the pipe bottom; a bottom level of 180
						// and minDistance 30 give Z 150.
						cutEnd = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, pipeBottomLevel - minDistance);
					}
					Model.Beam cutBeam = new Model.Beam(cutStart, cutEnd);
					// Absolute values keep signed widths additive: widthLeft -150 and widthRight
					// 200 give 350.
					double cutWidth = Math.Abs(widthRight) + Math.Abs(widthLeft);
					// The profile is the width, the looked-up text and the height, each truncated
					// to an int. For example, 350.0 and 120.7 give "350", the text, then "120".
					cutBeam.Profile.ProfileString = ((int) cutWidth).ToString() + StringResolver.LookupString(4676) + ((int) height).ToString();
					// Centring on both axes keeps the cross-section around the start-end line
					// through the corners' midpoint.
					cutBeam.Position.Plane = Model.Position.PlaneEnum.MIDDLE;
					cutBeam.Position.Depth = Model.Position.DepthEnum.MIDDLE;
					pelnovel.Model.PartCut(slab, cutBeam);
				}
			}
			else
			{
				// This repeats the fallback construction, but here the crossing lies on the finite
				// pipe segment.
				Model.Solid slabSolid = slab.GetSolid();
				Point cornerRight = new Point(intersection.X + widthRight, slabSolid.MinimumPoint.Y, referencePoint.Z);
				Point cornerLeft = new Point(intersection.X - widthLeft, slabSolid.MinimumPoint.Y + height, intersection.Z);
				Point pipeStartBottom = new Point();
				Point pipeEndBottom = new Point();
				Model.Solid pipeSolid = pipe.GetSolid();
				CoordinateSystem pipeSystem = pipe.GetCoordinateSystem();
				Vector pipeDirection = new Vector(pipe.EndPoint - pipe.StartPoint);
				Vector upDirection =
					new Vector(new Point(pipeSystem.Origin.X, pipeSystem.Origin.Y, pipeSystem.Origin.Z + 10.0) -
					           pipeSystem.Origin);
				Vector planeNormal = upDirection.Cross(pipeDirection);
				_setPlane.Begin(pipeSystem.Origin, pipeDirection, planeNormal);
				pipe.Select();
				pipeSolid = pipe.GetSolid();
				pipeStartBottom = new Point(pipe.StartPoint.X, pipe.StartPoint.Y, pipeSolid.MinimumPoint.Z);
				pipeEndBottom = new Point(pipe.EndPoint.X, pipe.EndPoint.Y, pipeSolid.MinimumPoint.Z);
				_setPlane.AddPoints(pipeStartBottom);
				_setPlane.AddPoints(pipeEndBottom);
				_setPlane.End();
				pipe.Select();
				var sidePoint = new Point(pipeStartBottom.X + 100.0, pipeStartBottom.Y, pipeStartBottom.Z);
				var bottomPlane = new GeometricPlane(pipeStartBottom, new Vector(pipeEndBottom - pipeStartBottom),
					new Vector(sidePoint - pipeStartBottom));
				var currentPipeSolid = pipe.GetSolid();
				var verticalLine = new Line(new Point(0.0, 0.0, currentPipeSolid.MaximumPoint.Z + 1.0),
					new Point(0.0, 0.0, currentPipeSolid.MinimumPoint.Z - 1.0));
				var bottomPoint = new Point();
				bottomPoint = Intersection.LineToPlane(verticalLine, bottomPlane);
				var pipeBottomLevel = bottomPoint.Z;
				var cutStart = new Point();
				var cutEnd = new Point();
				cutStart = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, slabSolid.MaximumPoint.Z);
				if (offsetFromTop != pelnovel.Constants.DEF)
				{
					cutEnd = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, slabSolid.MaximumPoint.Z - offsetFromTop);
				}
				else if (offsetFromTop == pelnovel.Constants.DEF && offsetFromBottom != pelnovel.Constants.DEF)
				{
					cutEnd = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, slabSolid.MinimumPoint.Z + offsetFromBottom);
				}
				else if (offsetFromTop == pelnovel.Constants.DEF && offsetFromBottom == pelnovel.Constants.DEF &&
				         minDistance != pelnovel.Constants.DEF)
				{
					cutEnd = new Point((cornerLeft.X + cornerRight.X)/2.0, (cornerLeft.Y + cornerRight.Y)/2.0, pipeBottomLevel - minDistance);
				}
				Model.Beam cutBeam = new Model.Beam(cutStart, cutEnd);
				double cutWidth = Math.Abs(widthRight) + Math.Abs(widthLeft);
				cutBeam.Profile.ProfileString = ((int) cutWidth).ToString() + StringResolver.LookupString(4676) + ((int) height).ToString();
				cutBeam.Position.Plane = Model.Position.PlaneEnum.MIDDLE;
				cutBeam.Position.Depth = Model.Position.DepthEnum.MIDDLE;
				pelnovel.Model.PartCut(slab, cutBeam);
				if (extension != pelnovel.Constants.DEF)
				{
					// The extension plane is parallel to the cut plane, extension lower in Y; an
					// intersection Y of 620 and an extension of 80 place it at Y 540.
					var extensionPoint = new Point(intersection.X, intersection.Y - extension, intersection.Z);
					var extensionPlane = new GeometricPlane(extensionPoint, new Vector(1000.0, 0.0, 0.0),
						new Vector(0.0, 0.0, 1000.0));
					var pipeLine = new Line(pipe.StartPoint, pipe.EndPoint);
					var newPipeEnd = Intersection.LineToPlane(pipeLine, extensionPlane);
					if (newPipeEnd != null)
					{
						// Whichever end is nearer referencePoint moves onto the extension plane.
						// Modify writes the change to the model. Equal distances leave the pipe
						// unchanged.
						if (Distance.PointToPoint(pipe.EndPoint, referencePoint) >
						    Distance.PointToPoint(pipe.StartPoint, referencePoint))
						{
							pipe.StartPoint = newPipeEnd;
							pipe.Modify();
						}
						else if (Distance.PointToPoint(pipe.EndPoint, referencePoint) <
						         Distance.PointToPoint(pipe.StartPoint, referencePoint))
						{
							pipe.EndPoint = newPipeEnd;
							pipe.Modify();
						}
					}
				}
			}
		}
	}
}
