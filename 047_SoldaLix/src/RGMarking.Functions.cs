/*
 * Places reinforcement marks and their leader lines in a Tekla drawing view. ComputeMarkExtent
 * measures a pullout mark by inserting a temporary mark, reading its bounding box and deleting it
 * again. ParsePulloutSettings fills the shared pulloutElement field from a ';'-separated settings
 * string. AddRebarMarks finds where each rebar segment meets the cut-off line through
 * FindSegmentIntersection, then turns every hit into a lineAndSymbol through BuildLeaderLine and
 * appends it to LineSymbolList. These methods share class state such as baseDirection, Points,
 * lineList, rebarGroup, the indexCB61/indexCB62 settings and the leader line lengths.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;

using pelnovel;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Part = Tekla.Structures.Model.Part;
using Position = Tekla.Structures.Model.Position;
using View = Tekla.Structures.Drawing.View;
using ModelObject = Tekla.Structures.Drawing.ModelObject;

namespace SoldaLix
{
	public partial class RGMarking
	{
		#region FUNCTIONS
		/// <summary>
		/// Returns the length of the mark's extent measured along a direction at Angle degrees from
		/// the x-axis. A mark holding only pulloutElement is inserted at the origin, its
		/// object-aligned box is read, and the mark is deleted again before returning.
		/// </summary>
		double ComputeMarkExtent(ModelObject modelObject, ReinforcementPulloutElement pulloutElement, double Angle)
		{
			double totalPulloutLength = 0;

			Mark.MarkAttributes attributes = new Mark.MarkAttributes(modelObject);
			Mark modelMark = new Mark(modelObject);
			modelMark.InsertionPoint = new Point(0, 0, 0);

			// The content is cleared so that only the pullout element is measured, not the mark's
			// usual content.
			ContainerElement contentContainer = attributes.Content;
			contentContainer.Clear();
			attributes.Content.Add(pulloutElement);

			// Fixed point placing with no frame keeps the measured box to the pullout content
			// itself.
			attributes.PlacingAttributes.IsFixed = true;
			attributes.PreferredPlacing = new PointPlacingType();
			attributes.Frame.Type = FrameTypes.None;
			modelMark.Attributes = attributes;
			// The mark is inserted so its bounding box can be read. It is removed again further
			// down.
			modelMark.Insert();

			double modelMarkPropertyAlignedWidth = modelMark.GetObjectAlignedBoundingBox().Width; // x-axis
			double modelMarkPropertyAlignedHeight = modelMark.GetObjectAlignedBoundingBox().Height; // y-axis
			double triangleEdgeY = 0;
			double triangleEdgeX = 0;

			// Folds the angle into 0..90. For example, -30 becomes 30, and 120 becomes 180 - 120 =
			// 60. Values from 90 up to 180 reflect about 90 rather than keeping their offset.
			Angle = Math.Abs(Angle) % 180;
			if (Angle > 90)
			{
				Angle = 180 - Angle;
			}

			// These are exact comparisons, so angles only close to 0 or 90 go through the
			// trigonometric branches.
			if (Angle == 0)
			{
				totalPulloutLength = modelMarkPropertyAlignedWidth;
			}
			else if (Angle == 90)
			{
				totalPulloutLength = modelMarkPropertyAlignedHeight;
			}
			else if (Compare.GT(modelMarkPropertyAlignedHeight, modelMarkPropertyAlignedWidth))
			{
				totalPulloutLength = modelMarkPropertyAlignedWidth / Math.Cos(Angle * Math.PI / 180);
				triangleEdgeY = Math.Sqrt(totalPulloutLength * totalPulloutLength - modelMarkPropertyAlignedWidth * modelMarkPropertyAlignedWidth);
				triangleEdgeX = modelMarkPropertyAlignedHeight - triangleEdgeY;
				totalPulloutLength += Math.Cos(Angle * Math.PI / 180) * triangleEdgeX;
			}
			else
			{
				// Example with width 20, height 10 and 45 degrees: 10 / sin45 = 14.142, the y edge
				// is 10, the x edge is 20 - 10 = 10, and the result is again 21.213.
				totalPulloutLength = modelMarkPropertyAlignedHeight / Math.Sin(Angle * Math.PI / 180);
				triangleEdgeY = Math.Sqrt(totalPulloutLength * totalPulloutLength - modelMarkPropertyAlignedHeight * modelMarkPropertyAlignedHeight);
				triangleEdgeX = modelMarkPropertyAlignedWidth - triangleEdgeY;

				totalPulloutLength += Math.Cos(Angle * Math.PI / 180) * triangleEdgeX;
			}
			// Deleting the temporary mark keeps it out of the drawing. The returned length uses
			// the units of the bounding box.
			modelMark.Delete();

			return totalPulloutLength;
		}

		/// <summary>
		/// Replaces the shared pulloutElement with a new one built from the settings string. Field
		/// 0 is the scaling mode, fields 1 and 2 are the X and Y scales, field 3 is the rotation
		/// axis, field 4 is the end symbol, and fields 5 to 8 are on/off flags. Field 0 must be
		/// handled before fields 1 and 2, because the scales are only stored once automatic scaling
		/// has been turned off.
		/// </summary>
		void ParsePulloutSettings(string input)
		{
			pulloutElement = new ReinforcementPulloutElement();

			string[] strArray;
			char[] delimiterChars = { ';' };
			// The first character of the string is not a field and is skipped. Fields are
			// separated by ';', as PulloutDialog.GetText writes them. The string must yield at
			// least 9 fields, or indexing strArray throws.
			input = input.Substring(1); //cutoff first char

			strArray = input.Split(delimiterChars);
			bool entryOK = true;
			double result = 0;
			bool gotPulloutScaleY = false;

			// Automatic scaling stays on unless field 0 is 1 or 2. While it is on, the scale
			// fields are ignored.
			pulloutElement.AutomaticScaling = true;

			pulloutElement.ScaleX = result;
			pulloutElement.ScaleX = result;

			for (int j = 0; j < 9; j++)
			{
				// Fields 1 and 2 are parsed as invariant doubles and never fall through to the
				// integer handling. For example, "1,5" becomes 1.5 and is stored in ScaleX when
				// field 0 was 1 or 2. ScaleY is only stored when field 0 was 2.
				if (j == 1 || j == 2)
				{
					// A comma decimal separator is turned into a point before parsing.
					strArray[j] = strArray[j].Replace(',', '.');
					if (double.TryParse(strArray[j], NumberStyles.Float, CultureInfo.InvariantCulture, out result) && !pulloutElement.AutomaticScaling)
					{
						if (j == 1)
						{
							pulloutElement.ScaleX = result;
							continue;
						}
						if (gotPulloutScaleY)
						{
							pulloutElement.ScaleY = result;
							continue;
						}
					}
					continue;
				}

				int value;
				// A field that is not an integer is skipped, and the matching property keeps the
				// value the new element already has.
				if (!int.TryParse(strArray[j], out value))
				{
					continue;
				}

				// For the flag fields 5 to 8, entryOK is worked out again for each field: 0 gives
				// false and any other integer gives true.
				if (j > 4)
				{
					entryOK = true;
					if (value == 0)
					{
						entryOK = false;
					}
				}

				switch (j)
				{
					case 0:
						// Any value of field 0 other than 1 or 2 leaves automatic scaling on.
						if (value == 1 || value == 2)
						{
							pulloutElement.AutomaticScaling = false;
							if (value == 2)
							{
								gotPulloutScaleY = true;
							}
						}
						continue;
					case 3:
						//{RotationAxis = 0}		X axis - Default
						if (value == 0)
						{
							pulloutElement.RotationAxis = ReinforcementPulloutElement.Rotation.X;
							continue;
						}
						//{ RotationAxis = 1}		Y axis
						if (value == 1)
						{
							pulloutElement.RotationAxis = ReinforcementPulloutElement.Rotation.Y;
							continue;
						}
						//{ RotationAxis = 2}		Z axis
						pulloutElement.RotationAxis = ReinforcementPulloutElement.Rotation.Z;
						continue;

					// The code maps 0 to Square, 1 to Arrow and any other integer to Dot.
					case 4:
						//{EndSymbol = 1}			Square - Default
						if (value == 0)
						{
							pulloutElement.EndSymbolType = ReinforcementPulloutElement.EndSymbols.Square;
							continue;
						}
						//{ EndSymbol = 2}	 		Arrow 
						if (value == 1)
						{
							pulloutElement.EndSymbolType = ReinforcementPulloutElement.EndSymbols.Arrow;
							continue;
						}
						//{ EndSymbol = 3}			Dot
						pulloutElement.EndSymbolType = ReinforcementPulloutElement.EndSymbols.Dot;
						continue;

					case 5:
						pulloutElement.Dimensioning = entryOK;
						continue;
					case 6:
						pulloutElement.Exaggeration = entryOK;
						continue;
					case 7:
						pulloutElement.BendingRadius = entryOK;
						continue;
					case 8:
						pulloutElement.BendingAngle = entryOK;
						continue;
					default:
						continue;
				}
			}
		}

		/// <summary>
		/// Compares the distances of the two points from the global origin, using Compare's
		/// tolerance: -1 tests smaller, 0 tests equal and 1 tests greater. Any other whatToDo
		/// returns false. Points at the same radius count as equal; for example (3,4,0) is at 5 and
		/// (0,0,6) is at 6, so -1 gives true.
		/// </summary>
		bool ComparePointDistance(Point point1, Point point2, int whatToDo)
		{
			bool visionPoint1 = false;
			{
				//imagine Origin starts in 0|0|0 in global plane.
				Point basicPoint = new Point(0, 0, 0);
				double distancePoint1 = Distance.PointToPoint(point1, basicPoint);
				double distancePoint2 = Distance.PointToPoint(point2, basicPoint);

				//Check what point has the closest distance from Origin (basicPoint)
				switch (whatToDo)
				{
					case -1: // pt1 is smaller than pt2 return true
						{
							if (Compare.LT(distancePoint1, distancePoint2))
							{
								visionPoint1 = true;
							}

						}
						break;
					case 0: // pt1 equal pt2 return true
						{
							if (Compare.EQ(distancePoint1, distancePoint2))
							{
								visionPoint1 = true;
							}
						}
						break;
					case 1: // pt1 is bigger than pt2 return true
						{
							if (Compare.GT(distancePoint1, distancePoint2))
							{
								visionPoint1 = true;
							}
						}
						break;
					default:
						break;
				}
			}
			return visionPoint1;
		}

		/// <summary>
		/// Projects p2 onto the line from p0 to p1. The foot point is returned only when it falls
		/// strictly inside the segment, or for any position when icorrectRotation is true. Null is
		/// returned when p0 equals p1 or when the foot point is outside the segment. For example,
		/// with p0 (0,0,0), p1 (10,0,0) and p2 (4,3,0) the result is (4,0,0), while p2 (12,3,0)
		/// gives null unless the flag is set.
		/// </summary>
		Point ProjectOntoLine(Point p0, Point p1, Point p2, bool icorrectRotation)
		{
			Point intersection = null;

			if (!Point.AreEqual(p0, p1))
			{
				Vector v = new Vector(p1 - p0); //x=p1.X-p0.X, y=p1.Y-p0.Y, z=p1.Z-p0.Z
				v.Normalize();

				double projection = v.Dot(new Vector(p2 - p0));
				double distance = Distance.PointToPoint(p0, p1);

				if ((Compare.GT(distance, projection) && Compare.GT(projection, 0)) || icorrectRotation)
				{
					intersection = new Point(p0 + v * projection);
				}
			}
			return intersection;
		}

		/// <summary>
		/// Intersects the segment from points[index] to points[index+1] with the line through
		/// cutOffPoint along direction, so index+1 must be a valid index. usedPoints is kept across
		/// calls, and a segment whose two end points, Z included, were both seen before returns
		/// null, so a segment is only marked once. segmentDirection is returned through ref, and
		/// the baseDirection field may be updated as well.
		/// </summary>
		Point FindSegmentIntersection(ArrayList points, int index, Point cutOffPoint, ref List<Point> usedPoints, Vector direction, Vector forcedDirection, Point Point3, ref Vector segmentDirection)
		{
			Point result = null;
			bool newSegment = false;

			if (!ContainsPoint(points[index] as Point, usedPoints, true))
			{
				usedPoints.Add(points[index] as Point);
				newSegment = true;
			}
			if (!ContainsPoint(points[index + 1] as Point, usedPoints, true))
			{
				usedPoints.Add(points[index + 1] as Point);
				newSegment = true;
			}

			if (newSegment)
			{
				// make vector between two linestart
				segmentDirection = new Vector((points[index + 1] as Point) - (points[index] as Point));
				// With no forced direction, or a zero one, the segment's own direction is used and
				// also stored in baseDirection. A forced direction replaces the segment direction
				// and leaves baseDirection as it was.
				if (forcedDirection == null || Point.AreEqual(forcedDirection, new Vector(0, 0, 0)))
				{
					baseDirection = new Vector(segmentDirection);
				}
				else
				{
					segmentDirection = new Vector(forcedDirection);
				}

				Point hitPoint = null;
				LineSegment lineSegment = Intersection.LineToLine(new Line(points[index] as Point, segmentDirection), new Line(cutOffPoint, direction));

				// Of the two points returned by LineToLine, Point1 is used unless its Z is nonzero
				// and a Point2 exists.
				if (lineSegment != null)
				{
					if (Compare.NZ(lineSegment.Point1.Z) && lineSegment.Point2 != null)
					{
						hitPoint = new Point(lineSegment.Point2);
					}
					else
					{
						hitPoint = new Point(lineSegment.Point1);
					}
				}
				else // mark is covered by rebar in front
				{
					// When no intersection is found, a direction is taken from the rebarGroup
					// field. index is passed by ref, so the start point used for the second
					// attempt can change.
					segmentDirection = FindSegmentDirection(rebarGroup, ref index);
					if (segmentDirection != null)
					{
						baseDirection = new Vector(segmentDirection);
						lineSegment = Intersection.LineToLine(new Line(points[index] as Point, segmentDirection), new Line(cutOffPoint, direction));

						if (lineSegment != null)
						{
							if (Compare.NZ(lineSegment.Point1.Z) && lineSegment.Point2 != null)
							{
								hitPoint = new Point(lineSegment.Point2);
							}
							else
							{
								hitPoint = new Point(lineSegment.Point1);
							}
						}
					}
				}
				// result stays null for an already used segment or when both attempts fail.
				if (hitPoint != null)
				{
					result = hitPoint;
				}
			}

			return result;
		}

		/// <summary>
		/// Builds the leader line and symbol flag for one mark point, using either the visible or
		/// the hidden settings and lengths. point is the same Point object as point1, so setting
		/// its Z to 0 also flattens the caller's point. lineSeg stays null for settings values
		/// outside 1 to 6, and for 3 and 4 when the part's solid is not hit.
		/// </summary>
		lineAndSymbol BuildLeaderLine(Point point1, ReinforcementBase reinforcementBase, bool visible, Solid solidFather, Point point2, Vector pt)
		{
			lineAndSymbol new_lineAndSymbol = new lineAndSymbol();

			int markSign = 1; // -1 or 1
			Point intersection = new Point();
			Point imaginePt1 = point1;

			new_lineAndSymbol.point = imaginePt1;
			new_lineAndSymbol.point.Z = 0;

			new_lineAndSymbol.visible = visible;
			new_lineAndSymbol.lineSeg = null;

			int whichSettings;
			double bigLineLength;
			double smallLineLength;

			if (visible)
			{
				whichSettings = indexCB61;
				bigLineLength = lineLengthBig;
				smallLineLength = lineLengthSmall;
			}
			else // hidden
			{
				whichSettings = indexCB62;
				bigLineLength = lineLengthBig2;
				smallLineLength = lineLengthSmall2;
			}


			// When pt has no XY length, the direction is taken from point1 towards point2. It is
			// then flattened and normalized, so all offsets below lie in the XY plane.
			if (Geo.CompareTwoPoints2D(new Vector(pt), new Point(0, 0, 0)))
			{
				pt = new Vector(point2 - point1);

			}

			pt.Z = 0;
			pt.Normalize();

			#region Write settings in DataBase line

			// The symbol is drawn for setting 2, 4 and any value of 6 or above. For example, 4
			// gives true, while 3 and 1 give false.
			if (whichSettings >= 2 && whichSettings != 3 && whichSettings != 5)
			{
				new_lineAndSymbol.drawSymbol = true;
			}
			else
			{
				new_lineAndSymbol.drawSymbol = false;
			}

			// A segment 20000 long, centred on the mark point along pt, is intersected with the
			// father part's solid. The nearest hit becomes the start of the leader, pulled back by
			// the big length.
			if (whichSettings == 3 || whichSettings == 4) // out to the back
			{
				double maxValue = 10000;
				ArrayList intersectionList = solidFather.Intersect(new LineSegment(new Point(imaginePt1 - pt * maxValue), new Point(imaginePt1 + pt * maxValue)));
				if (intersectionList != null && intersectionList.Count > 0)
				{
					intersection = FindNearestPoint(imaginePt1, pt, intersectionList);

					if (intersection != null)
					{
						intersection.Z = 0;
						// markSign makes the line pass the mark point by the small length on the
						// side away from the start. For example, with pt along +x, the mark at 0,
						// a hit at 50, big 10 and small 5, the start is at 40, the sign is 1 and
						// the end is at -5. A hit at -50 gives a start at -60, a sign of -1 and an
						// end at 5.
						markSign = GetSideOfPoint(new Point(intersection - pt * bigLineLength), imaginePt1, new Point(imaginePt1 - pt * smallLineLength));
						new_lineAndSymbol.lineSeg = new LineSegment(new Point(intersection - pt * bigLineLength), new Point(imaginePt1 - pt * smallLineLength * markSign));
					}
				}
			}
			// Snap-border settings need no solid. The line runs from big length ahead of the mark
			// to small length behind it.
			if (whichSettings == 1 || whichSettings == 2) // snap border
			{
				new_lineAndSymbol.lineSeg = new LineSegment(new Point(imaginePt1 + pt * bigLineLength), new Point(imaginePt1 - pt * smallLineLength));

			}

			// Works like the back settings, but starts the leader from point2, the segment end
			// point chosen by the caller, instead of from a solid hit.
			if (whichSettings == 5 || whichSettings == 6) //"MarkAtCutOff", CornerMark
			{
				markSign = GetSideOfPoint(new Point(point2 - pt * bigLineLength), imaginePt1, new Point(imaginePt1 - pt * smallLineLength));
				new_lineAndSymbol.lineSeg = new LineSegment(new Point(point2 - pt * bigLineLength), new Point(imaginePt1 - pt * smallLineLength * markSign));
			}
			#endregion

			return new_lineAndSymbol;
		}

		/// <summary>
		/// Intersects the infinite line through the drawing line's end points with a plane through
		/// point1. The plane's normal is viewDirection, or, when direction is true, viewDirection
		/// turned a quarter in XY: (1,0,0) becomes (0,-1,0), and (0,1,0) becomes (-1,0,0).
		/// </summary>
		Point IntersectLineWithPlane(Point point1, Vector viewDirection, Tekla.Structures.Drawing.Line line, bool direction)
		{
			Point intersection = new Point();

			//intersection form : define a plane and find the intersection with a line:
			Point startPoint = line.StartPoint;
			startPoint.Z = 0;

			Point endPoint = line.EndPoint;
			endPoint.Z = 0;

			if (direction)
			{
				if (Compare.NZ(viewDirection.X))
				{
					viewDirection = new Vector(viewDirection.Y, (-1) * viewDirection.X, viewDirection.Z);
				}
				else
				{
					viewDirection = new Vector((-1) * viewDirection.Y, viewDirection.X, viewDirection.Z);
				}
			}

			GeometricPlane plane = new GeometricPlane(point1, viewDirection);

			intersection = Intersection.LineToPlane(new Line(line.StartPoint, line.EndPoint), plane);

			return intersection;
		}

		/// <summary>
		/// Looks for point1 in the list using Compare's tolerance on X and Y, and on Z only when
		/// compareZ is true. A null list gives false.
		/// </summary>
		bool ContainsPoint(Point point1, List<Point> list, bool compareZ)
		{
			bool result = false;

			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					if (Compare.EQ(list[i].X, point1.X) && Compare.EQ(list[i].Y, point1.Y) && (!compareZ || Compare.EQ(list[i].Z, point1.Z)))
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Checks the point against the shared Points list, ignoring Z.
		/// </summary>
		bool ContainsExcludedPoint(Point point1)
		{
			return ContainsPoint(point1, Points, false);
		}

		/// <summary>
		/// Compares the line in 2D with each lineList entry, taken as the segment from Origin to
		/// Origin + Direction, so an entry's Direction must span the whole segment.
		/// </summary>
		bool ContainsLine(Tekla.Structures.Drawing.Line line)
		{
			bool result = false;

			LineSegment lineSegment = new LineSegment(line.StartPoint, line.EndPoint);

			if (lineList != null)
			{
				for (int i = 0; i < lineList.Count; i++)
				{
					if (Geo.CompareTwoLinesSegment2D(lineSegment, new LineSegment(lineList[i].Origin, lineList[i].Origin + lineList[i].Direction)))
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Counts two lines as parallel when their unit directions are equal or opposite within
		/// Point.AreEqual's tolerance. For example, (0,0)-(5,0) and (10,1)-(2,1) give (1,0,0) and
		/// (-1,0,0), so the result is true.
		/// </summary>
		bool AreLinesParallel(Tekla.Structures.Drawing.Line line, Tekla.Structures.Drawing.Line line2)
		{
			bool result = false;

			Vector pt = new Vector(line.EndPoint - line.StartPoint);
			pt.Normalize();

			Vector pt2 = new Vector(line2.EndPoint - line2.StartPoint);
			pt2.Normalize();

			if (Point.AreEqual(pt, pt2))
			{
				result = true;
			}
			else
			{
				if (Point.AreEqual(pt * (-1), pt2))
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Projects pt2 onto the direction from pt0 to pt1. The result is 1 when pt2 lies at or
		/// beyond pt1's distance, and -1 otherwise. For example, with pt0 at 0, pt1 at 10 and pt2
		/// at 12 along x, the projection is 12 ≥ 10, which gives 1.
		/// </summary>
		int GetSideOfPoint(Point pt0, Point pt1, Point pt2)
		{
			int result = -1;

			Vector Vector = new Vector(pt1 - pt0); //x=pt1.X-pt0.X, y=pt1.Y-pt0.Y, z=pt1.Z-pt0.Z
			Vector.Normalize();

			double d = Distance.PointToPoint(pt0, pt1);

			double projection2 = Vector.Dot(new Vector(pt2 - pt0));

			if (Compare.GE(projection2, d))
			{
				return 1; //"more point 2 away from start"
			}

			return result;
		}
		#endregion


		#region OTHER METHODS
		/// <summary>
		/// Collects the cut-off intersection points of every bar, then appends leader lines for
		/// them to LineSymbolList. The visibility rules depend on whether the reinforcement is a
		/// group with customized visibility or a single rebar.
		/// </summary>
		void AddRebarMarks(Tekla.Structures.Model.Reinforcement reinforcement, Vector viewDirection, Point cutOffPoint, Point linePoint, Vector forcedDirection, Point Point3, ReinforcementBase reinforcementBase)
		{
			List<Point> markPoints = new List<Point>();
			List<Point> endPoints = new List<Point>();
			Vector segmentDirection = new Vector();
			Vector shift = new Vector();

			viewDirection.Normalize();
			// Direction and cut-off point are flattened to XY unless they lie purely along Z. The
			// direction is normalized before Z is dropped.
			if (Compare.NZ(viewDirection.X) || Compare.NZ(viewDirection.Y))
			{
				viewDirection.Z = 0;
			}
			if (Compare.NZ(cutOffPoint.X) || Compare.NZ(cutOffPoint.Y))
			{
				cutOffPoint.Z = 0;
			}
			// Select loads the reinforcement's current model data before its geometries are read.
			reinforcement.Select();
			ArrayList rebarGeometries = reinforcement.GetRebarGeometries(false);

			// A negative index means no nearest segment was found, and every consecutive pair of
			// points in each bar is tried instead.
			int nearestSegment = FindNearestSegmentToLine(reinforcement, linePoint, cutOffPoint);
			List<Point> usedPoints = new List<Point>();

			foreach (RebarGeometry rebarGeometry in rebarGeometries)
			{
				if (rebarGeometry != null)
				{
					ArrayList points = rebarGeometry.Shape.Points;
					if (nearestSegment >= 0)
					{
						Point snapPoint = FindSegmentIntersection(points, nearestSegment, cutOffPoint, ref usedPoints, viewDirection, forcedDirection, Point3, ref segmentDirection);
						if (snapPoint != null)
						{
							markPoints.Add(snapPoint);
							// shift is passed by ref, so after the loop it holds the value from
							// the last hit, and every leader line built below shares it.
							endPoints.Add(GetNearestEndpointAndDirection(points[nearestSegment] as Point, points[nearestSegment + 1] as Point, snapPoint, ref shift));
						}
					}
					else
					{
						for (int i = 0; i < points.Count; i++)
						{
							if (i + 1 < points.Count)
							{
								Point snapPoint = FindSegmentIntersection(points, i, cutOffPoint, ref usedPoints, viewDirection, forcedDirection, Point3, ref segmentDirection);
								if (snapPoint != null)
								{
									markPoints.Add(snapPoint);
									endPoints.Add(GetNearestEndpointAndDirection(points[i] as Point, points[i + 1] as Point, snapPoint, ref shift));
								}
							}
						}
					}
				}
			}

			ReinforcementGroup reinforcementGroup = null;
			RebarGroup modelRebarGroup = null;
			SingleRebar singleRebar = null;
			Solid solidFather = null;

			// Any reinforcement that is not a RebarGroup is handled as a SingleRebar. Its father
			// part's solid is used for the back settings in BuildLeaderLine.
			if (reinforcement is RebarGroup)
			{
				modelRebarGroup = reinforcement as RebarGroup;
				solidFather = (modelRebarGroup.Father as Part).GetSolid();
				reinforcementGroup = reinforcementBase as ReinforcementGroup;
			}
			else
			{
				singleRebar = reinforcement as SingleRebar;
				solidFather = (singleRebar.Father as Part).GetSolid();
			}

			if (modelRebarGroup != null)
			{
				if (reinforcementGroup.Attributes.ReinforcementVisibility != ReinforcementBase.ReinforcementVisibilityTypes.Customized)
				{
					bool hiddenRebarsVisible = false;
					List<int> visibleCustomPositionNumber = GetRebarVisibleIndices(modelRebarGroup, reinforcementGroup, hiddenRebarsVisible);

					if (visibleCustomPositionNumber != null && visibleCustomPositionNumber.Count > 0)
					{
						for (int j = 0; j < markPoints.Count; j++)
						{
							// With indexCB62 equal to 8, hidden marks are left out. For example,
							// with visible indices {0,2} and three mark points, setting 8 gives
							// leaders for 0 and 2 only, while any other setting gives all three,
							// with 1 using the hidden settings.
							if (visibleCustomPositionNumber.Contains(j) || indexCB62 != 8)
							{
								LineSymbolList.Add(BuildLeaderLine(markPoints[j], reinforcementBase, visibleCustomPositionNumber.Contains(j), solidFather, endPoints[j], shift));
							}
						}
					}
				}
				else
				{
					// For customized visibility, all ordinary marks are drawn as hidden, unless
					// indexCB62 is 8, in which case none are drawn.
					if (indexCB62 != 8)
					{
						for (int j = 0; j < markPoints.Count; j++)
						{
							LineSymbolList.Add(BuildLeaderLine(markPoints[j], reinforcementBase, false, solidFather, endPoints[j], shift));
						}
					}

					List<List<Point>> pointLists = GetRebarPointGroups(reinforcement, false);

					// For customized visibility, one extra visible mark is built from the offset
					// custom-position bars. It is the last entry in markPoints and endPoints. The
					// fallback path reads offsetPoints[1], so it needs at least two points.
					List<Point> offsetPoints = OffsetRebarPoints(pointLists, 0, reinforcement.GetNumberOfRebars() - 1, reinforcementGroup
						.ReinforcementCustomPosition, modelRebarGroup.StartPoint, modelRebarGroup.EndPoint, false);
					// The offset line uses the segmentDirection left by the last
					// FindSegmentIntersection call. It starts at the nearest segment's point when
					// that index exists, and otherwise at the first point.
					if (offsetPoints.Count > 0)
					{
						Point intersection = new Point();
						LineSegment lineSegment;
						if (nearestSegment >= 0 && offsetPoints.Count > nearestSegment)
						{
							lineSegment = Intersection.LineToLine(new Line(offsetPoints[nearestSegment], segmentDirection),
								new Line(cutOffPoint, viewDirection));
						}
						else
						{
							lineSegment = Intersection.LineToLine(new Line(offsetPoints[0], segmentDirection), new
								Line(cutOffPoint, viewDirection));
						}

						if (lineSegment != null)
						{
							if (Compare.NZ(lineSegment.Point1.Z) && lineSegment.Point2 != null)
							{
								intersection = new Point(lineSegment.Point2);
							}
							else
							{
								intersection = new Point(lineSegment.Point1);
							}
							markPoints.Add(intersection);
							if (nearestSegment >= 0 && offsetPoints.Count > nearestSegment + 1)
							{
								endPoints.Add(GetNearestEndpointAndDirection(offsetPoints[nearestSegment], offsetPoints[nearestSegment + 1], intersection, ref shift));
							}
							else
							{
								endPoints.Add(GetNearestEndpointAndDirection(offsetPoints[0], offsetPoints[1], intersection, ref shift));
							}
							// The newest end point is the one just added for this extra mark.
							LineSymbolList.Add(BuildLeaderLine(intersection, reinforcementBase, true, solidFather, endPoints[endPoints.Count - 1], shift));
						}
					}
				}
			}

			// A single rebar gets one visible leader, built from its first mark point only.
			if (singleRebar != null && markPoints.Count > 0)
			{
				LineSymbolList.Add(BuildLeaderLine(markPoints[0], reinforcementBase, true, solidFather, endPoints[0], shift));
			}
		}
		#endregion
	}
}
