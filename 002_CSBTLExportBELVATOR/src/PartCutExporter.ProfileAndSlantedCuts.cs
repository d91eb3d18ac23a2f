/*
 * Turns Tekla part geometry and cutting-part geometry into BTL processings for the part being
 * exported. It builds three kinds: a profile cut, plain or double cuts made from a cutting part's
 * faces, and longitudinal cuts made from coplanar polygons. The profile cut takes its dimensions
 * from the profile string or from a section through the solid. Each method registers points or
 * polygons with a pelnovel.SetPlane and pairs each Begin, which takes a coordinate system, with an
 * End. The two cut exporters write the shared planeSide field, append to partItem, name each
 * processing with the running processingCount, log it, raise exportedCount and add the offset
 * field to the exported orientation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Model;
using CS_BTL_Export__BELVATOR_;


partial class PartCutExporter
	{
		/// <summary>
		/// Computes two dimensions and a middle X and passes them to AddCutProcessing, together
		/// with a start at the local origin and an end at the raw solid's maximum X. For profile
		/// strings containing '*' the dimensions come from the string. Otherwise they come from a
		/// line through the solid at X = 0.26 running along Y. Any value that is never set reaches
		/// AddCutProcessing as 0.0.
		/// </summary>
		private void ExportPartProfile(Part beam, pelnovel.SetPlane overSetPlane, Point minRef, Point minVec, Solid cutSolid, bool isFrontOrBack)
		{
			double dimensionX = 0.0;
			double dimensionY = 0.0;
			double middleX = 0.0;
			Point startPoint = new Point();
			Point endPoint = new Point();
			// The two points are registered before Begin and filled in afterwards, and these same
			// objects are later handed to AddCutProcessing.
			overSetPlane.AddPoints(new Point[] { startPoint, endPoint });
			overSetPlane.Begin(beam.GetCoordinateSystem());
			Solid partSolid = beam.GetSolid(Solid.SolidCreationTypeEnum.RAW);
			startPoint.X = 0.0;
			startPoint.Y = 0.0;
			startPoint.Z = 0.0;
			endPoint.X = partSolid.MaximumPoint.X;
			endPoint.Y = 0.0;
			endPoint.Z = 0.0;
			// A line at local X = 0.26 spanning Y from +50000 to -50000 crosses the whole section
			// near the start; its result is only used when the profile string has no '*'.
			Point upperPoint = new Point(0.26, 50000.0, 0.0);
			Point lowerPoint = new Point(0.26, -50000.0, 0.0);
			ArrayList input = partSolid.Intersect(upperPoint, lowerPoint);
			if (beam.Profile.ProfileString.Contains('*'))
			{
				// For '*' profiles the solid is cut by the local XY plane through the origin, and
				// only the first returned loop of points is used.
				input = partSolid.Intersect(new Point(), new Point(100.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
				ArrayList points = input[0] as ArrayList;
				List<List<Point>> polygons = new List<List<Point>>();
				// Pairs each point with the next remaining point of exactly equal X (Equals, no
				// tolerance) and drops a point that has no partner, so polygons holds vertical
				// point pairs; loop points with X 0, 0, 10, 10, 20, 20 give three pairs.
				while (points.Count > 0)
				{
					Point firstPoint = points[0] as Point;
					points.RemoveAt(0);
					Point pairPoint = null;
					for (int index = 0; index < points.Count; index++)
					{
						if (firstPoint.X.Equals((points[index] as Point).X))
						{
							pairPoint = points[index] as Point;
							points.RemoveAt(index);
							break;
						}
					}
					if (pairPoint != null)
					{
						polygons.Add(new List<Point> { firstPoint, pairPoint });
					}
				}
				// middleX is set only when there are exactly three pairs, and it becomes the
				// median of their X values: X values 20, 0, 10 sort to 0, 10, 20 and give 10. Any
				// other count leaves middleX at 0.0.
				if (polygons.Count == 3)
				{
					double[] values = new double[] { polygons[0][0].X, polygons[1][0].X, polygons[2][0].X };
					bool sorted;
					int lastIndex = 3;
					// This is a bubble sort of three values. Passes run with lastIndex = 2 and then 1.
					// The loop also repeats while a pass still swapped.
					do
					{
						sorted = true;
						lastIndex--;
						for (int index = 1; index <= lastIndex; index++)
						{
							if (pelnovel.Compare.LT(values[index], values[index - 1]))
							{
								double temp = values[index];
								values[index] = values[index - 1];
								values[index - 1] = temp;
								sorted = false;
							}
						}
					}
					while (!sorted || lastIndex > 1);
					middleX = values[1];
				}
				ParametricProfileItem parametricProfileItem = new ParametricProfileItem();
				string dimensionsText = "";
				// Removes letters but keeps digits, dots, '*' and other symbols, so a string such
				// as "AB200*100*30*40" becomes "200*100*30*40".
				foreach (char character in beam.Profile.ProfileString)
				{
					if (!char.IsLetter(character))
					{
						dimensionsText = dimensionsText + character;
					}
				}
				string[] dimensionFields = dimensionsText.Split(new char[1]
				{
					'*'
				});
				// Exactly four fields are required. The second field becomes dimensionX and the
				// first becomes dimensionY, so the example above gives dimensionX 100 and
				// dimensionY 200. A field that fails to parse yields 0.0, and any other field
				// count leaves both dimensions at 0.0.
				if (dimensionFields.Length == 4)
				{
					double.TryParse(dimensionFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dimensionX);
					double.TryParse(dimensionFields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out dimensionY);
				}
			}
			else
			{
				if (input != null && input.Count > 0)
				{
					// After duplicates are removed, exactly two crossing points are needed, and
					// the distance between them sets both dimensions: points at Y = -60 and +60
					// give 120 for each. Any other count leaves both at 0.0.
					RemoveDuplicatePoints(ref input);
					if (input.Count == 2)
					{
						Point minimum = input[0] as Point;
						Point maximum = input[1] as Point;
						dimensionX = Distance.PointToPoint(minimum, maximum);
						dimensionY = dimensionX;
					}
				}
			}
			// The plane is ended before AddCutProcessing runs, while startPoint and endPoint keep
			// the values set above.
			overSetPlane.End();
			AddCutProcessing(startPoint, endPoint, ref overSetPlane, cutSolid, minRef, minVec, dimensionX, dimensionY, middleX, beam.Identifier);
		}

		/// <summary>
		/// Turns the face polygons of a cutting part into either plain cut processings or one
		/// double-cut processing. isFrontOrBack selects a local plane that contains Z (true) or Y
		/// (false).
		/// </summary>
		private void ExportCutPolygons(Position.RotationEnum endRotation, pelnovel.SetPlane planeSnd, Part partToMake, Part cutPart, bool isFrontOrBack, double cutOffset, Solid cutSolid, Solid partSolid, Point minimumCutpoint, Point maximumCutpoint)
		{
			List<Polygon> polygons = new List<Polygon>();
			Point axis;
			// The working plane's second axis is local Z for front or back cuts and local Y
			// otherwise; its first axis is X in both cases.
			if (isFrontOrBack)
			{
				axis = new Point(0.0, 0.0, 100.0);
			}
			else
			{
				axis = new Point(0.0, 100.0, 0.0);
			}
			planeSnd.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(axis)));
			// The cut solid's face polygons are narrowed to those that GetPolygonsInsideFaces
			// keeps for cutPart, and only those are exported below.
			List<Polygon> facePolygons = GetPolygonsFromFaces(cutSolid.GetFaceEnumerator());
			polygons = GetPolygonsInsideFaces(cutPart, facePolygons);
			// Plain-cut mode needs two things: the cutting part's name must equal the Cut
			// processing type's string value, compared after ToUpper, and the exportCut option
			// must be on. Otherwise the double-cut branch is tried, and if that does not apply
			// either, nothing is exported.
			if (cutPart.Name.ToUpper() == StringEnum.GetStringValue(ExportConstants.BTLProcessingsTypes.Cut).ToUpper() && dialogData.exportCut)
			{
				foreach (Polygon polygon in polygons)
				{
					pelnovel.UI.DrawPlane();
					ArrayList polygonPoints = polygon.Points;
					planeSnd.AddArrayList(polygonPoints);
					planeSnd.Begin(partToMake.GetCoordinateSystem());
					// Only four-point polygons are exported. Copies of points 0, 1 and 3, a corner
					// and the two vertices next to it, are passed together with the side that
					// GetPartOrder reports.
					if (polygonPoints != null && polygonPoints.Count == 4)
					{
						int side = GetPartOrder(cutPart, partToMake);
						AddReferencePlaneProcessings(new Point(polygonPoints[0] as Point), new Point(polygonPoints[1] as Point), new Point(polygonPoints[3] as Point), partToMake, side, cutOffset, isFrontOrBack, cutPart.Identifier, minimumCutpoint, maximumCutpoint);
					}
					planeSnd.End();
				}
			}
			else if (dialogData.exportDoubleCut && polygons.Count == 2)
			{
				// A double cut needs exactly two polygons and the exportDoubleCut option. Points
				// 1, 0 and 2 of each polygon give a plane that cuts the exported part's solid. The
				// first loop of each section, trimmed to the cutting part's X extent, later
				// replaces the face polygons.
				ArrayList ridgePoints = new ArrayList();
				Point firstCorner = null;
				Point secondCorner = null;
				Point thirdCorner = null;
				int partOrder = GetPartOrder(cutPart, partToMake);
				ArrayList firstSection = partSolid.Intersect(polygons[0].Points[1] as Point, polygons[0].Points[0] as Point, polygons[0].Points[2] as Point);
				ArrayList secondSection = partSolid.Intersect(polygons[1].Points[1] as Point, polygons[1].Points[0] as Point, polygons[1].Points[2] as Point);
				Solid solid = cutPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
				Point cutMaximum = solid.MaximumPoint;
				Point cutMinimum = solid.MinimumPoint;
				Polygon polygon1 = new Polygon();
				Polygon polygon2 = new Polygon();
				CutLinesFromPolygon firstLines = new CutLinesFromPolygon(polygons[0]);
				CutLinesFromPolygon secondLines = new CutLinesFromPolygon(polygons[1]);
				// Crossing the two top lines and the two bottom lines finds where the two faces
				// meet. A null segment means no crossing was found.
				LineSegment topIntersection = Intersection.LineToLine(new Line(firstLines.topLine.Point1, firstLines.topLine.Point2), new Line(secondLines.topLine.Point1, secondLines.topLine.Point2));
				LineSegment bottomIntersection = Intersection.LineToLine(new Line(firstLines.bottomLine.Point1, firstLines.bottomLine.Point2), new Line(secondLines.bottomLine.Point1, secondLines.bottomLine.Point2));
				Polygon[] polygonArray1 = new Polygon[2]
				{
					polygons[0],
					polygons[1]
				};
				planeSnd.AddPolygons(polygonArray1);
				// If either crossing is missing, the top and bottom lines are rebuilt while the
				// plane is begun in a local XZ coordinate system. Both crossings are then computed
				// again below in every case.
				if (topIntersection == null || bottomIntersection == null)
				{
					planeSnd.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
					firstLines = new CutLinesFromPolygon(polygons[0]);
					secondLines = new CutLinesFromPolygon(polygons[1]);
					planeSnd.End();
				}
				topIntersection = Intersection.LineToLine(new Line(firstLines.topLine.Point1, firstLines.topLine.Point2), new Line(secondLines.topLine.Point1, secondLines.topLine.Point2));
				bottomIntersection = Intersection.LineToLine(new Line(firstLines.bottomLine.Point1, firstLines.bottomLine.Point2), new Line(secondLines.bottomLine.Point1, secondLines.bottomLine.Point2));
				// Trims each section to the cutting part's NORMAL solid X range; these points, not
				// the face polygons, are what the side test and SelectCornerPoints use.
				foreach (Point point in firstSection[0] as ArrayList)
				{
					// Only crossing points inside the cutting part's X extent are kept, comparing
					// with pelnovel tolerance.
					if (pelnovel.Compare.GE(point.X, cutMinimum.X) && pelnovel.Compare.LE(point.X, cutMaximum.X))
						polygon1.Points.Add(point);
				}
				foreach (Point point in secondSection[0] as ArrayList)
				{
					if (pelnovel.Compare.GE(point.X, cutMinimum.X) && pelnovel.Compare.LE(point.X, cutMaximum.X))
						polygon2.Points.Add(point);
				}
				polygons.Clear();
				polygons.Add(polygon1);
				polygons.Add(polygon2);
				// The ridge runs from the top crossing's Point1 to the bottom crossing's Point2.
				// Without both crossings, ridgePoints stays empty and this branch exports nothing.
				if (topIntersection != null && bottomIntersection != null)
				{
					ridgePoints.Add(topIntersection.Point1);
					ridgePoints.Add(bottomIntersection.Point2);
				}
				if (ridgePoints.Count == 2)
				{
					// The double cut is written only when all trimmed points lie on the side of
					// the ridge X that matches the part order: below it for order 2, above it for
					// order 1. Otherwise the else branch exports both faces as plain cuts.
					if (partOrder == 2 && AreAllPointsBelowX(polygons, (ridgePoints[0] as Point).X) || partOrder == 1 && AreAllPointsAboveX(polygons, (ridgePoints[0] as Point).X))
					{
						// Orders the ridge so that its first point has the lower Y, using pelnovel
						// tolerance.
						if (pelnovel.Compare.GT((ridgePoints[0] as Point).Y, (ridgePoints[1] as Point).Y))
						{
							object firstRidgePoint = ridgePoints[0];
							ridgePoints[0] = ridgePoints[1];
							ridgePoints[1] = firstRidgePoint;
						}
						ExportConstants.cutDirection sideAndFaceBeam = GetCutDirectionFromLine(ridgePoints);
						Point cornerPoint = null;
						Polygon[] polygonArray2 = new Polygon[2]
						{
							polygons[0],
							polygons[1]
						};
						planeSnd.AddPolygons(polygonArray2);
						planeSnd.AddArrayList(ridgePoints);
						// planeSide depends on the ridge direction and the part order. A
						// horizontal ridge gives 4 for order 2 and 2 otherwise; any other
						// direction gives 3 for order 2 and 1 otherwise.
						if (sideAndFaceBeam == ExportConstants.cutDirection.HORIZONTAL)
						{
							planeSnd.Begin(new CoordinateSystem(new Point(), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 0.0, 100.0)));
							if (partOrder == 2)
							{
								planeSide = 4;
							}
							else
							{
								planeSide = 2;
							}
						}
						else
						{
							planeSnd.Begin(new CoordinateSystem());
							if (partOrder == 2)
							{
								planeSide = 3;
							}
							else
							{
								planeSide = 1;
							}
						}
						// SelectCornerPoints fills the four corners by reference. If any corner
						// stays null, no processing is added, but the plane is still ended.
						SelectCornerPoints(ref firstCorner, ref cornerPoint, ref secondCorner, ref thirdCorner, polygons[0], polygons[1], ridgePoints);
						if (secondCorner != null && thirdCorner != null && firstCorner != null && cornerPoint != null)
						{
							new GeometricPlane(firstCorner, new Vector(secondCorner - firstCorner), new Vector(thirdCorner - firstCorner));
							Vector XDirectionVector = new Vector(100.0, 0.0, 0.0);
							Vector partSideVector = new Vector(secondCorner - firstCorner);
							Vector XDirectionVector2 = new Vector(thirdCorner - firstCorner);
							Vector cutOtherSideVector = new Vector(-100.0, 0.0, 0.0);
							double orientation = firstCorner.X;
							double depth = 0.0;
							Point highPoint;
							Point lowPoint;
							// Because the ridge was ordered by Y above, this test cannot hold, so
							// highPoint is always ridgePoints[1].
							if (pelnovel.Compare.GT((ridgePoints[0] as Point).Y, (ridgePoints[1] as Point).Y))
							{
								highPoint = ridgePoints[0] as Point;
								lowPoint = ridgePoints[1] as Point;
							}
							else
							{
								highPoint = ridgePoints[1] as Point;
								lowPoint = ridgePoints[0] as Point;
							}
							double x_ref_pos = cornerPoint.X;
							double z1 = firstCorner.Z;
							double Z1 = cutSolid.MaximumPoint.Z;
							double z2 = cutSolid.MinimumPoint.Z;
							// Makes Z1 the larger of the cut solid's Z bounds; depth is then
							// measured from Z1 to firstCorner's Z.
							if (pelnovel.Compare.GT(z2, Z1))
							{
								double temp = Z1;
								Z1 = z2;
								z2 = temp;
							}
							Vector partBaseVector = new Vector(100.0, 0.0, 100.0);
							Vector cutSideVector = new Vector(100.0, 0.0, -100.0);
							double P3 = 0.0;
							// For part order 1, the reference X directions are mirrored,
							// secondCorner and thirdCorner swap roles, and P3 becomes 1. For any
							// other order, P3 stays 0 and offset is added to the orientation
							// instead.
							if (partOrder == 1)
							{
								cutOtherSideVector.X = 100.0;
								XDirectionVector.X = -100.0;
								partSideVector = new Vector(thirdCorner - firstCorner);
								XDirectionVector2 = new Vector(secondCorner - firstCorner);
								P3 = 1.0;
							}
							else
							{
								orientation += offset;
							}
							// Each of the four angles is a GetAngleBetween result converted to
							// degrees. Two of them measure the ridge direction, from its high
							// point to its low point, against a normal returned by
							// pelnovel.Geo.GetNormalVectorInPlane.
							double cS1S1F = GeometryExtensions.ToDegrees(cutOtherSideVector.GetAngleBetween(partSideVector));
							double cS1S1angleString = GeometryExtensions.ToDegrees(new Vector(lowPoint - highPoint).GetAngleBetween(new Vector(pelnovel.Geo.GetNormalVectorInPlane(partSideVector, partBaseVector))));
							double cS1S2angleXF = GeometryExtensions.ToDegrees(XDirectionVector.GetAngleBetween(XDirectionVector2));
							double cS1S2F = GeometryExtensions.ToDegrees(new Vector(lowPoint - highPoint).GetAngleBetween(new Vector(pelnovel.Geo.GetNormalVectorInPlane(XDirectionVector2, cutSideVector))));
							depth = Math.Abs(Z1 - z1);
							// The processing name joins the part order, a localized separator and
							// planeSide, followed at the Processing call by another localized text
							// and the current processingCount.
							string processingKey = partOrder.ToString() + LocalizedStrings.GetString(25119) + planeSide.ToString();
							ReferencePlane referencePlane = new ReferencePlane(0.0, 0.0, 0.0, 100.0, 0.0, 0.0, 0.0, 100.0, 0.0);
							// The ten parameters go in a fixed order. Four of them share one
							// localized name and differ only by position: x_ref_pos, the Z span
							// from firstCorner to thirdCorner, 0.0 and P3.
							ProcessingParameter[] parameters = new ProcessingParameter[10];
							parameters[0] = new ProcessingParameter(LocalizedStrings.GetString(24935), orientation);
							parameters[1] = new ProcessingParameter(LocalizedStrings.GetString(25194), x_ref_pos);
							parameters[2] = new ProcessingParameter(LocalizedStrings.GetString(24931), depth);
							parameters[3] = new ProcessingParameter(LocalizedStrings.GetString(25194), Math.Abs(thirdCorner.Z - firstCorner.Z));
							parameters[4] = new ProcessingParameter(LocalizedStrings.GetString(25194), 0.0);
							parameters[5] = new ProcessingParameter(LocalizedStrings.GetString(24911), cS1S2angleXF);
							parameters[6] = new ProcessingParameter(LocalizedStrings.GetString(24947), cS1S1angleString);
							parameters[7] = new ProcessingParameter(LocalizedStrings.GetString(24951), cS1S1F);
							parameters[8] = new ProcessingParameter(LocalizedStrings.GetString(24907), cS1S2F);
							parameters[9] = new ProcessingParameter(LocalizedStrings.GetString(25194), P3);
							partItem.AddProcessing(new Processing(processingKey + LocalizedStrings.GetString(25113) + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.DoubleCut, planeSide, referencePlane, processingCount, parameters));
							processingCount++;
							LogEvent(ExportConstants.eventTypes.INFO, cutPart.Identifier.ID.ToString(), mainForm.Localization.GetText(LocalizedStrings.GetString(25189)), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
							exportedCount++;
						}
						planeSnd.End();
					}
					else
					{
						// Faces on the wrong side of the ridge fall back to two plain cuts built
						// from points 0, 1 and 3 of each trimmed section polygon.
						LogEvent(ExportConstants.eventTypes.INFO, cutPart.Identifier.ID.ToString(), mainForm.Localization.GetText(LocalizedStrings.GetString(25162)), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
						AddReferencePlaneProcessings(polygons[0].Points[0] as Point, polygons[0].Points[1] as Point, polygons[0].Points[3] as Point, partToMake, GetPartOrder(cutPart, partToMake), cutOffset, isFrontOrBack, cutPart.Identifier, minimumCutpoint, maximumCutpoint);
						AddReferencePlaneProcessings(polygons[1].Points[0] as Point, polygons[1].Points[1] as Point, polygons[1].Points[3] as Point, partToMake, GetPartOrder(cutPart, partToMake), cutOffset, isFrontOrBack, cutPart.Identifier, minimumCutpoint, maximumCutpoint);
						exportedCount--;
					}
				}
			}
			planeSnd.End();
		}

		/// <summary>
		/// Exports one longitudinal cut per coplanar polygon found among the plus-Y, minus-Y and
		/// zero-Y lists. The first three points of each polygon give a plane that cuts the cutting
		/// part's solid. From that section the method picks a reference point, a second low-X point
		/// and a far point, then derives orientation, depth, angle and lengths from them. A polygon
		/// whose section lacks any of these three points adds nothing.
		/// </summary>
		private void ExportSlantedCuts(Part beam, Part cutPart, Solid cutPartSolid, Point minRef, Point maxRef, List<Polygon> polygonPlusYnot, List<Polygon> polygonMinusY, List<Polygon> polygonZeroY)
		{
			List<Polygon> polygonList = new List<Polygon>();
			FindCoplanarPolygons(polygonPlusYnot, polygonMinusY, polygonZeroY, ref polygonList);
			foreach (Polygon polygon in polygonList)
			{
				double lowestX = double.MaxValue;
				double referenceY = double.MinValue;
				int lowestIndex = -1;
				List<Point> remainingPoints = new List<Point>();
				List<Point> lowestXPoints = new List<Point>();
				Point farPoint = null;
				Point point2 = null;
				Point minimumCutpoint = null;
				List<Point> facePoints = GetFirstThreePoints(polygon);
				ArrayList section = cutPartSolid.Intersect(facePoints[0], facePoints[1], facePoints[2]);
				double maxCornerX;
				double minCornerX;
				// The X range of face points 1 and 2 bounds the section. Section points outside it
				// are clamped onto its ends by changing the Point objects themselves; with a range
				// of 100 to 400, a point at X 420 moves to 400.
				if (pelnovel.Compare.GT(facePoints[2].X, facePoints[1].X))
				{
					maxCornerX = facePoints[2].X;
					minCornerX = facePoints[1].X;
				}
				else
				{
					maxCornerX = facePoints[1].X;
					minCornerX = facePoints[2].X;
				}
				if (section != null && section.Count > 0)
				{
					foreach (Point point in section[0] as ArrayList)
					{
						if (pelnovel.Compare.GT(point.X, maxCornerX))
							point.X = maxCornerX;
						else if (pelnovel.Compare.LT(point.X, minCornerX))
							point.X = minCornerX;
					}
					if (section != null && (section[0] as ArrayList).Count > 0)
					{
						foreach (Point point in section[0] as ArrayList)
							remainingPoints.Add(point);
						// Two passes move the two lowest-X points into lowestXPoints. The rest stay
						// in remainingPoints.
						for (int pass = 0; pass < 2; pass++)
						{
							// Only a strictly lower X, within tolerance, replaces the current
							// pick, so ties keep the earlier point. With fewer than two section
							// points, lowestXPoints holds only what exists.
							lowestIndex = -1;
							lowestX = double.MaxValue;
							int index2 = 0;
							while (index2 < remainingPoints.Count)
							{
								if (pelnovel.Compare.LT(remainingPoints[index2].X, lowestX))
								{
									lowestIndex = index2;
									lowestX = remainingPoints[index2].X;
								}
								++index2;
							}
							if (lowestIndex != -1)
							{
								lowestXPoints.Add(remainingPoints[lowestIndex]);
								remainingPoints.RemoveAt(lowestIndex);
							}
						}
						int referenceIndex = -1;
						// planeSide starts as 1 (side1). It becomes 3 when both the beam solid's
						// minimum and maximum Y are at least the cutting part's minimum Y. The
						// test does not use the loop point, so the only condition the loop adds is
						// that lowestXPoints is non-empty.
						ExportConstants.cutSide cutSide = ExportConstants.cutSide.side1;
						planeSide = 1;
						Solid solid = cutPart.GetSolid();
						foreach (Point point in lowestXPoints)
						{
							if (pelnovel.Compare.GE(beam.GetSolid().MaximumPoint.Y, solid.MinimumPoint.Y) && pelnovel.Compare.GE(beam.GetSolid().MinimumPoint.Y, solid.MinimumPoint.Y))
							{
								cutSide = ExportConstants.cutSide.side3;
								planeSide = 3;
								break;
							}
						}
						// On side3 the reference point is the low-X point with the greater Y; on
						// side1 it is the one with the smaller Y. The other low-X point becomes
						// point2.
						if (cutSide == ExportConstants.cutSide.side3)
						{
							int index4 = 0;
							while (index4 < lowestXPoints.Count)
							{
								if (pelnovel.Compare.GT(lowestXPoints[index4].Y, referenceY))
								{
									referenceIndex = index4;
									referenceY = lowestXPoints[index4].Y;
								}
								++index4;
							}
						}
						else
						{
							referenceY = double.MaxValue;
							int index4 = 0;
							while (index4 < lowestXPoints.Count)
							{
								if (pelnovel.Compare.LT(lowestXPoints[index4].Y, referenceY))
								{
									referenceIndex = index4;
									referenceY = lowestXPoints[index4].Y;
								}
								++index4;
							}
						}
						if (referenceIndex != -1)
						{
							minimumCutpoint = lowestXPoints[referenceIndex];
							lowestXPoints.RemoveAt(referenceIndex);
							if (lowestXPoints.Count > 0)
								point2 = lowestXPoints[0];
						}
						int farIndex = -1;
						double highestX = double.MinValue;
						int index6 = 0;
						// The far end of the cut is the highest-X point left in remainingPoints.
						while (index6 < remainingPoints.Count)
						{
							if (pelnovel.Compare.GT(remainingPoints[index6].X, highestX))
							{
								farIndex = index6;
								highestX = remainingPoints[index6].X;
							}
							++index6;
						}
						if (farIndex != -1)
							farPoint = remainingPoints[farIndex];
						// All three points are required; without them this polygon adds no
						// processing.
						if (minimumCutpoint != null && point2 != null && farPoint != null)
						{
							double P3 = 1.0;
							Vector partSideVector;
							// P3 records whether point2 lies above the reference point in Z. It
							// gives the angle between the Z axis and the reference-to-point2
							// direction a sign, so that angle ranges from -180 to 180 degrees.
							if (pelnovel.Compare.GT(point2.Z, minimumCutpoint.Z))
							{
								partSideVector = new Vector(0.0, 0.0, 100.0);
							}
							else
							{
								partSideVector = new Vector(0.0, 0.0, -100.0);
								P3 = -1.0;
							}
							Vector XDirectionVector = new Vector(point2 - minimumCutpoint);
							int Ids1 = 4;
							double orientation = minimumCutpoint.X;
							double depth = 0.0;
							double angleRadians = P3 * partSideVector.GetAngleBetween(XDirectionVector);
							double xS1XF = 0.0;
							// The length to the far point is measured from the reference X before
							// offset is added below.
							double cutOtherPieceDim = farPoint.X - orientation;
							// Depth is measured from minRef's Z on side3 and from maxRef's Z on
							// side1. xS1XF is the Y gap between the two low-X points in both
							// cases.
							if (cutSide == ExportConstants.cutSide.side3)
							{
								depth = Math.Abs(minRef.Z - minimumCutpoint.Z);
								xS1XF = Math.Abs(minimumCutpoint.Y - point2.Y);
							}
							else
							{
								depth = Math.Abs(maxRef.Z - minimumCutpoint.Z);
								xS1XF = Math.Abs(minimumCutpoint.Y - point2.Y);
							}
							double angle = angleRadians * (180.0 / Math.PI);
							// An angle above 90 is folded back by 180 and switches Ids1 to 3, so
							// 120 becomes -60. Side1 then swaps Ids1 between 3 and 4 and flips the
							// sign. For example, 120 on side1 ends as 60 with Ids1 4, and -30 on
							// side1 ends as 30 with Ids1 3.
							if (pelnovel.Compare.GT(angle, 90.0))
							{
								angle -= 180.0;
								Ids1 = 3;
							}
							if (cutSide == ExportConstants.cutSide.side1)
							{
								if (Ids1 == 3)
									Ids1 = 4;
								else
									Ids1 = 3;
								angle *= -1.0;
							}
							orientation += offset;
							// The name joins Ids1, a localized separator and planeSide, followed
							// at the Processing call by another localized text and the current
							// processingCount.
							string dbbEndXS3 = Ids1.ToString() + LocalizedStrings.GetString(25272) + planeSide.ToString();
							ReferencePlane planeCoords = new ReferencePlane(0.0, 0.0, 0.0, 100.0, 0.0, 0.0, 0.0, 100.0, 0.0);
							ProcessingParameter[] parameters = new ProcessingParameter[5];
							parameters[0] = new ProcessingParameter(LocalizedStrings.GetString(24935), orientation);
							parameters[1] = new ProcessingParameter(LocalizedStrings.GetString(24931), depth);
							parameters[2] = new ProcessingParameter(LocalizedStrings.GetString(24947), angle);
							parameters[3] = new ProcessingParameter(LocalizedStrings.GetString(24899), xS1XF);
							parameters[4] = new ProcessingParameter(LocalizedStrings.GetString(24927), cutOtherPieceDim);
							partItem.AddProcessing(new Processing(dbbEndXS3 + LocalizedStrings.GetString(25266) + processingCount.ToString(), ExportConstants.BTLProcessingsTypes.LongitudinalCut, planeSide, planeCoords, processingCount, parameters));
							processingCount++;
							LogEvent(ExportConstants.eventTypes.INFO, beam.Identifier.ID.ToString(), mainForm.Localization.GetText(LocalizedStrings.GetString(25217)), string.Empty, partItem.exportedPart.Identifier.ID.ToString(), partItem.exportedPart.Name, partItem.exportedPart.Profile.ProfileString);
							exportedCount++;
						}
					}
				}
			}
		}
	}
