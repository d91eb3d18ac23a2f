internal partial class CutGeometryHelper
{
	/// <summary>
	/// Builds the cut plane for part and hands it back only through setPlane, since nothing is
	/// returned. The four axis points and the three plane points are both passed to it. The plane
	/// always passes through the midpoint of startPoint and endPoint on one global axis. Which axis
	/// is chosen depends on how the part's axes lie after Begin, and on whether firstPoint and
	/// secondPoint fall inside the start-end span.
	/// </summary>
	private void AddCutPlane(Tekla.Structures.Model.Part part, Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, Tekla.Structures.Geometry3d.Point firstPoint, Tekla.Structures.Geometry3d.Point secondPoint, ref pelnovel.SetPlane setPlane)
	{
		Tekla.Structures.Geometry3d.Point pointX = new Tekla.Structures.Geometry3d.Point(100.0, 0.0, 0.0);
		Tekla.Structures.Geometry3d.Point pointY = new Tekla.Structures.Geometry3d.Point(0.0, 100.0, 0.0);
		Tekla.Structures.Geometry3d.Point pointZ = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 100.0);
		Tekla.Structures.Geometry3d.Point origin = new Tekla.Structures.Geometry3d.Point();
		// The axis tips and origin are registered before Begin, and every angle test below reads
		// them afterwards, so the branch chosen depends on what Begin does with the registered
		// points under the part's coordinate system.
		setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[]
		{
			origin,
			pointX,
			pointY,
			pointZ
		});
		setPlane.Begin(part.GetCoordinateSystem());
		Tekla.Structures.Geometry3d.Point planePoint1;
		Tekla.Structures.Geometry3d.Point planePoint2;
		Tekla.Structures.Geometry3d.Point planePoint3;
		double max;
		double min;
		// The first test asks whether the part's X axis lies within 45 degrees of global X in
		// either direction; the accepted ranges 0-45, 135-225 and 315-360 are the bands around 0
		// and 180 degrees.
		double angle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointX - origin), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0));
		// min and max span the start and end Y values; the other branches reassign them for Z or X
		// before use.
		if (pelnovel.Compare.GT(startPoint.Y, endPoint.Y))
		{
			max = startPoint.Y;
			min = endPoint.Y;
		}
		else
		{
			max = endPoint.Y;
			min = startPoint.Y;
		}
		if (IsInRange(0.0, 45.0, angle, true, true) || IsInRange(135.0, 225.0, angle, true, true) || IsInRange(315.0, 360.0, angle, true, true))
		{
			angle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointZ - origin), new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0));
			double secondAngle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointY - origin), new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0));
			// Here, if the part's Z or Y axis is parallel to global Y (signed angle 0, 180 or 360)
			// and at least one of firstPoint and secondPoint has a Y outside the start-end Y span,
			// the plane is horizontal at mid Z. Otherwise it is a plane of constant Y at mid Y.
			if ((pelnovel.Compare.ZR(angle) || pelnovel.Compare.EQ(angle, 180.0) || pelnovel.Compare.EQ(angle, 360.0) || pelnovel.Compare.ZR(secondAngle) || pelnovel.Compare.EQ(secondAngle, 180.0) || pelnovel.Compare.EQ(secondAngle, 360.0)) && (!IsInRange(min, max, firstPoint.Y, true, true) || !IsInRange(min, max, secondPoint.Y, true, true)))
			{
				// Example: start Z 0 and end Z 200 give level 100, so the three points span the
				// plane Z = 100.
				double level = (startPoint.Z + endPoint.Z) / 2.0;
				planePoint1 = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, level);
				planePoint2 = new Tekla.Structures.Geometry3d.Point(100.0, 0.0, level);
				planePoint3 = new Tekla.Structures.Geometry3d.Point(0.0, 100.0, level);
			}
			else
			{
				double level = (startPoint.Y + endPoint.Y) / 2.0;
				planePoint1 = new Tekla.Structures.Geometry3d.Point(0.0, level, 0.0);
				planePoint2 = new Tekla.Structures.Geometry3d.Point(100.0, level, 0.0);
				planePoint3 = new Tekla.Structures.Geometry3d.Point(0.0, level, 100.0);
			}
		}
		else
		{
			// The part's X is not near global X, so it is tested against global Y. If that holds,
			// the same alignment test is repeated against Z, with the span taken from start and
			// end Z.
			angle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointX - origin), new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0));
			if (IsInRange(0.0, 45.0, angle, true, true) || IsInRange(135.0, 225.0, angle, true, true) || IsInRange(315.0, 360.0, angle, true, true))
			{
				angle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointZ - origin), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0));
				double secondAngle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointY - origin), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0));
				if (pelnovel.Compare.GT(startPoint.Z, endPoint.Z))
				{
					max = startPoint.Z;
					min = endPoint.Z;
				}
				else
				{
					max = endPoint.Z;
					min = startPoint.Z;
				}
				// An aligned axis plus a point outside the Z span gives a plane of constant X at
				// mid X; otherwise the plane is horizontal at mid Z.
				if ((pelnovel.Compare.ZR(angle) || pelnovel.Compare.EQ(angle, 180.0) || pelnovel.Compare.EQ(angle, 360.0) || pelnovel.Compare.ZR(secondAngle) || pelnovel.Compare.EQ(secondAngle, 180.0) || pelnovel.Compare.EQ(secondAngle, 360.0)) && (!IsInRange(min, max, firstPoint.Z, true, true) || !IsInRange(min, max, secondPoint.Z, true, true)))
				{
					double level = (startPoint.X + endPoint.X) / 2.0;
					planePoint1 = new Tekla.Structures.Geometry3d.Point(level, 0.0, 0.0);
					planePoint2 = new Tekla.Structures.Geometry3d.Point(level, 100.0, 0.0);
					planePoint3 = new Tekla.Structures.Geometry3d.Point(level, 0.0, 100.0);
				}
				else
				{
					double level = (startPoint.Z + endPoint.Z) / 2.0;
					planePoint1 = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, level);
					planePoint2 = new Tekla.Structures.Geometry3d.Point(0.0, 100.0, level);
					planePoint3 = new Tekla.Structures.Geometry3d.Point(100.0, 0.0, level);
				}
			}
			else
			{
				// Remaining case: the alignment test uses global X and the span uses the X values
				// of start and end.
				angle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointZ - origin), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0));
				double secondAngle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(pointY - origin), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0));
				if (pelnovel.Compare.GT(startPoint.X, endPoint.X))
				{
					max = startPoint.X;
					min = endPoint.X;
				}
				else
				{
					max = endPoint.X;
					min = startPoint.X;
				}
				// This condition is the negation of the pattern used above: no axis aligned, or
				// both points inside the X span. So here the constant-X plane is the default, and
				// the constant-Y plane is taken only when an axis is aligned and a point lies
				// outside the span.
				if ((!pelnovel.Compare.ZR(angle) && !pelnovel.Compare.EQ(angle, 180.0) && !pelnovel.Compare.EQ(angle, 360.0) && !pelnovel.Compare.ZR(secondAngle) && !pelnovel.Compare.EQ(secondAngle, 180.0) && !pelnovel.Compare.EQ(secondAngle, 360.0)) || (IsInRange(min, max, firstPoint.X, true, true) && IsInRange(min, max, secondPoint.X, true, true)))
				{
					double level = (startPoint.X + endPoint.X) / 2.0;
					planePoint1 = new Tekla.Structures.Geometry3d.Point(level, 0.0, 0.0);
					planePoint2 = new Tekla.Structures.Geometry3d.Point(level, 0.0, 100.0);
					planePoint3 = new Tekla.Structures.Geometry3d.Point(level, 100.0, 0.0);
				}
				else
				{
					double level = (startPoint.Y + endPoint.Y) / 2.0;
					planePoint1 = new Tekla.Structures.Geometry3d.Point(0.0, level, 0.0);
					planePoint2 = new Tekla.Structures.Geometry3d.Point(0.0, level, 100.0);
					planePoint3 = new Tekla.Structures.Geometry3d.Point(100.0, level, 0.0);
				}
			}
		}
		// The plane points are passed to setPlane before End closes the pair opened with the
		// part's coordinate system.
		setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[]
		{
			planePoint1,
			planePoint2,
			planePoint3
		});
		setPlane.End();
	}
	/// <summary>
	/// Writes into the existing target object instead of replacing it, so every list or variable
	/// holding that same Point instance sees the new coordinates.
	/// </summary>
	private void CopyPoint(ref Tekla.Structures.Geometry3d.Point target, Tekla.Structures.Geometry3d.Point source)
	{
		target.X = source.X;
		target.Y = source.Y;
		target.Z = source.Z;
	}
	/// <summary>
	/// When Compare.GT does not report first as greater, including equal values, second is returned
	/// as max and first as min.
	/// </summary>
	private void OrderValues(double first, double second, out double max, out double min)
	{
		if (pelnovel.Compare.GT(first, second))
		{
			max = first;
			min = second;
		}
		else
		{
			max = second;
			min = first;
		}
	}
	/// <summary>
	/// Looks the profile up first in the library catalog by its full string, then as a parametric
	/// profile by its leading prefix. When both lookups fail, the result stays the zero value of
	/// the enum.
	/// </summary>
	private Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum GetProfileItemType(Tekla.Structures.Model.Part part)
	{
		Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum result = 0;
		string prefix = "";
		string profileString = part.Profile.ProfileString;
		// The prefix is every character before the first digit, e.g. "HEA300" gives "HEA". A
		// string without digits yields the whole string, and an empty one yields an empty prefix.
		foreach (char c in profileString)
		{
			if (char.IsDigit(c))
			{
				break;
			}
			prefix += c;
		}
		Tekla.Structures.Catalogs.LibraryProfileItem libraryProfileItem = new Tekla.Structures.Catalogs.LibraryProfileItem();
		if (libraryProfileItem.Select(part.Profile.ProfileString))
		{
			result = libraryProfileItem.ProfileItemType;
		}
		else
		{
			Tekla.Structures.Catalogs.ParametricProfileItem parametricProfileItem = new Tekla.Structures.Catalogs.ParametricProfileItem();
			parametricProfileItem.ProfilePrefix = prefix;
			if (parametricProfileItem.Select())
			{
				result = parametricProfileItem.ProfileItemType;
			}
		}
		return result;
	}
	/// <summary>
	/// Returns a new list of the same Point instances with as many entries as points. It starts at
	/// the index of extremePoints.primary and steps by the index distance to
	/// extremePoints.secondary, wrapping around the end of the list.
	/// </summary>
	private System.Collections.ArrayList OrderPointsByCycle(System.Collections.ArrayList points)
	{
		System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
		ExtremePoints extremePoints = new ExtremePoints();
		foreach (Tekla.Structures.Geometry3d.Point point in points)
		{
			extremePoints.RecordMaxYWithTies(point);
		}
		int index = points.IndexOf(extremePoints.primary);
		int index2 = points.IndexOf(extremePoints.secondary);
		// Example with four points: primary at 1 and secondary at 2 give step 1 and order 1, 2, 3,
		// 0; secondary at 0 gives step -1 and order 1, 0, 3, 2. Each point appears exactly once
		// only when the step is 1 or -1.
		int step = index2 - index;
		arrayList.Add(points[index]);
		int current = index;
		for (int i = 0; i < points.Count - 1; i++)
		{
			// Both indexes lie inside the list, so the step is smaller than Count in size, and a
			// single wrap by Count keeps current inside the list.
			current += step;
			if (current >= points.Count)
			{
				current -= points.Count;
			}
			else if (current < 0)
			{
				current += points.Count;
			}
			arrayList.Add(points[current]);
		}
		return arrayList;
	}
	/// <summary>
	/// Shallow copy: the new list holds the same Point instances, so a change made through
	/// CopyPoint shows in both lists; only adding or removing entries is independent.
	/// </summary>
	private System.Collections.ArrayList CopyPoints(System.Collections.ArrayList points)
	{
		System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
		foreach (Tekla.Structures.Geometry3d.Point point in points)
		{
			arrayList.Add(point);
		}
		return arrayList;
	}
	/// <summary>
	/// Intersects the bounded segment with the plane through planeOrigin spanned by axisX and
	/// axisY. When the library returns null, the result is startPoint itself, so a caller cannot
	/// tell a miss from a hit at the start point.
	/// </summary>
	private Tekla.Structures.Geometry3d.Point IntersectSegmentWithPlane(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, Tekla.Structures.Geometry3d.Point planeOrigin, Tekla.Structures.Geometry3d.Vector axisX, Tekla.Structures.Geometry3d.Vector axisY)
	{
		Tekla.Structures.Geometry3d.LineSegment lineSegment = new Tekla.Structures.Geometry3d.LineSegment(startPoint, endPoint);
		Tekla.Structures.Geometry3d.GeometricPlane geometricPlane = new Tekla.Structures.Geometry3d.GeometricPlane(planeOrigin, axisX, axisY);
		Tekla.Structures.Geometry3d.Point point = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(lineSegment, geometricPlane);
		Tekla.Structures.Geometry3d.Point result;
		if (point != null)
		{
			result = point;
		}
		else
		{
			result = startPoint;
		}
		return result;
	}
	/// <summary>
	/// Works like the segment version but on the unbounded line through both points, so the result
	/// may lie beyond either point; on null it also falls back to startPoint.
	/// </summary>
	private Tekla.Structures.Geometry3d.Point IntersectLineWithPlane(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, Tekla.Structures.Geometry3d.Point planeOrigin, Tekla.Structures.Geometry3d.Vector axisX, Tekla.Structures.Geometry3d.Vector axisY)
	{
		Tekla.Structures.Geometry3d.Line line = new Tekla.Structures.Geometry3d.Line(startPoint, endPoint);
		Tekla.Structures.Geometry3d.GeometricPlane geometricPlane = new Tekla.Structures.Geometry3d.GeometricPlane(planeOrigin, axisX, axisY);
		Tekla.Structures.Geometry3d.Point point = Tekla.Structures.Geometry3d.Intersection.LineToPlane(line, geometricPlane);
		Tekla.Structures.Geometry3d.Point result;
		if (point != null)
		{
			result = point;
		}
		else
		{
			result = startPoint;
		}
		return result;
	}
	/// <summary>
	/// Emits one drilling processing for the hole from startPoint to endPoint through the box
	/// spanned by firstCorner and secondCorner. It then advances processingIndex and completedCount
	/// and logs an INFO line for identifier. It also sets the cutSide field as a side effect.
	/// </summary>
	private void WriteCut(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, ref pelnovel.SetPlane setPlane, Tekla.Structures.Model.Solid solid, Tekla.Structures.Geometry3d.Point firstCorner, Tekla.Structures.Geometry3d.Point secondCorner, double countersinkDiameter, double drillDiameter, double countersinkDepth, Tekla.Structures.Identifier identifier)
	{
		this.GetCutDirection(startPoint, firstCorner, secondCorner);
		double maxX;
		double minX;
		// The corners may come in any order, so each axis is sorted into a min and a max to form
		// the box used by the face tests below.
		if (pelnovel.Compare.GT(firstCorner.X, secondCorner.X))
		{
			maxX = firstCorner.X;
			minX = secondCorner.X;
		}
		else
		{
			maxX = secondCorner.X;
			minX = firstCorner.X;
		}
		double maxY;
		double minY;
		if (pelnovel.Compare.GT(firstCorner.Y, secondCorner.Y))
		{
			maxY = firstCorner.Y;
			minY = secondCorner.Y;
		}
		else
		{
			maxY = secondCorner.Y;
			minY = firstCorner.Y;
		}
		double maxZ;
		double minZ;
		if (pelnovel.Compare.GT(firstCorner.Z, secondCorner.Z))
		{
			maxZ = firstCorner.Z;
			minZ = secondCorner.Z;
		}
		else
		{
			maxZ = secondCorner.Z;
			minZ = firstCorner.Z;
		}
		// Axes are tested in the order X, Y, Z. On the first axis where endPoint is on or beyond a
		// box face while startPoint lies strictly between that axis's faces, both points go
		// through SwapPointCoordinates; at most one of the three tests fires.
		if ((pelnovel.Compare.GE(endPoint.X, maxX) || pelnovel.Compare.LE(endPoint.X, minX)) && pelnovel.Compare.LT(startPoint.X, maxX) && pelnovel.Compare.GT(startPoint.X, minX))
		{
			this.SwapPointCoordinates(ref startPoint, ref endPoint);
		}
		else if ((pelnovel.Compare.GE(endPoint.Y, maxY) || pelnovel.Compare.LE(endPoint.Y, minY)) && pelnovel.Compare.LT(startPoint.Y, maxY) && pelnovel.Compare.GT(startPoint.Y, minY))
		{
			this.SwapPointCoordinates(ref startPoint, ref endPoint);
		}
		else if ((pelnovel.Compare.GE(endPoint.Z, maxZ) || pelnovel.Compare.LE(endPoint.Z, minZ)) && pelnovel.Compare.LT(startPoint.Z, maxZ) && pelnovel.Compare.GT(startPoint.Z, minZ))
		{
			this.SwapPointCoordinates(ref startPoint, ref endPoint);
		}
		int processingGroup = 3;
		double positionX = 0.0;
		double reserved = 0.0;
		double rightAngle = 90.0;
		double halfAngle = 45.0;
		double length = 0.0;
		double width = drillDiameter;
		double bevel = 0.0;
		double lengthMeasure = 0.0;
		double angle = 0.0;
		double crossMeasure1 = 0.0;
		double crossMeasure2 = 0.0;
		Tekla.Structures.Geometry3d.Vector sideAxis;
		// The face is picked from startPoint: on or above maxY is side 2, on or below minY is side
		// 4, then on or below minZ is side 3, and anything else is side 1. Y faces are tested
		// first, so a start past both a Y and a Z face counts as a Y side.
		if (pelnovel.Compare.GE(startPoint.Y, maxY))
		{
			this.cutSide = 2;
			sideAxis = new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0);
		}
		else if (pelnovel.Compare.LE(startPoint.Y, minY))
		{
			this.cutSide = 4;
			sideAxis = new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0);
		}
		else if (pelnovel.Compare.LE(startPoint.Z, minZ))
		{
			this.cutSide = 3;
			sideAxis = new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, -100.0);
		}
		else
		{
			this.cutSide = 1;
			sideAxis = new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0);
		}
		setPlane.Begin(new Tekla.Structures.Geometry3d.CoordinateSystem(new Tekla.Structures.Geometry3d.Point(), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), sideAxis));
		// angle is the signed angle from -Y to the hole direction flattened to startPoint's
		// height; it is then negated when the hole runs toward +X.
		angle = GetSignedAngle(new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0), new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(endPoint.X, endPoint.Y, startPoint.Z) - startPoint));
		Tekla.Structures.Geometry3d.Point projectedPoint = new Tekla.Structures.Geometry3d.Point(startPoint.X, endPoint.Y, endPoint.Z);
		if (pelnovel.Compare.GT(endPoint.X, startPoint.X))
		{
			angle *= -1.0;
		}
		Tekla.Structures.Geometry3d.Vector vector;
		// When the flattened direction is at least 45 degrees off -Y, the bevel is measured in the
		// XZ plane against its X component. Otherwise the bevel is the unsigned angle between -Y
		// and the direction projected onto the YZ plane. Example: start (0,0,0) and end
		// (0,-100,100) lie along -Y when flattened, giving a bevel of 45, kept positive because
		// the end is higher.
		if (pelnovel.Compare.GE(System.Math.Abs(angle), 45.0))
		{
			projectedPoint = new Tekla.Structures.Geometry3d.Point(endPoint.X, startPoint.Y, endPoint.Z);
			vector = new Tekla.Structures.Geometry3d.Vector(projectedPoint - startPoint);
			bevel = DoubleExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(vector.X, 0.0, 0.0).GetAngleBetween(vector));
		}
		else
		{
			bevel = DoubleExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0).GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(projectedPoint - startPoint)));
		}
		if (pelnovel.Compare.GT(startPoint.Z, endPoint.Z))
		{
			bevel *= -1.0;
		}
		positionX = startPoint.X;
		// length, the straight distance between the possibly swapped points, is written as
		// HoleDepth; width is the drill diameter.
		length = Tekla.Structures.Geometry3d.Distance.PointToPoint(startPoint, endPoint);
		double lowerZ;
		double upperZ;
		// lowerZ and upperY come out equal to minZ and maxY from the box computed above.
		if (pelnovel.Compare.GT(firstCorner.Z, secondCorner.Z))
		{
			lowerZ = secondCorner.Z;
			upperZ = firstCorner.Z;
		}
		else
		{
			lowerZ = firstCorner.Z;
			upperZ = secondCorner.Z;
		}
		double upperY;
		if (pelnovel.Compare.GT(firstCorner.Y, secondCorner.Y))
		{
			upperY = firstCorner.Y;
		}
		else
		{
			upperY = secondCorner.Y;
		}
		lengthMeasure = positionX;
		// crossMeasure1 is the unsigned distance from the bottom face to startPoint's height.
		// crossMeasure2 is the signed distance from startPoint's Y to the top Y face, e.g. top 150
		// and start 100 give 50.
		crossMeasure1 = System.Math.Abs(lowerZ - startPoint.Z);
		crossMeasure2 = upperY - startPoint.Y;
		// crossMeasure1 becomes negative only for a steep hole (angle of at least 45 in size) that
		// rises toward its end. It must also start on side 2 at or below the top face, or on side
		// 4 at or below the bottom face.
		if (((this.cutSide == 2 && pelnovel.Compare.LE(startPoint.Z, upperZ) && pelnovel.Compare.GT(endPoint.Z, startPoint.Z)) || (this.cutSide == 4 && pelnovel.Compare.LE(startPoint.Z, lowerZ) && pelnovel.Compare.GT(endPoint.Z, startPoint.Z))) && pelnovel.Compare.GE(System.Math.Abs(angle), 45.0))
		{
			crossMeasure1 *= -1.0;
		}
		setPlane.End();
		// The name joins the group number 3, the side and the current processingIndex with two
		// looked-up separators.
		string prefix = processingGroup.ToString() + ResourceBootstrap.LookupString(27211) + this.cutSide.ToString();
		string name = prefix + ResourceBootstrap.LookupString(27217) + this.processingIndex.ToString();
		// The parameter array is positional, with fourteen entries in a fixed order. The Unused
		// slots carry zeros, the fixed 90 and 45, and the reserved value.
		this.processingWriter.AddProcessing(new Processing(name, (RenraRio.ExportConstants.SC1ProcessingsTypes)1, this.cutSide, this.processingIndex, new ProcessingParameter[]
		{
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Unused, 0.0),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Unused, 0.0),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.LengthMeasure, lengthMeasure),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.CrossMeasure1, crossMeasure1),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Unused, reserved),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.CrossMeasure2, crossMeasure2),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Unused, rightAngle),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Unused, halfAngle),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Bevel, bevel),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.Angle, angle),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.HoleDepth, length),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.DrillDiameter, width),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.CountersinkDepth, countersinkDepth),
			new ProcessingParameter(RenraRio.ExportConstants.SC1ParametersTypes.CountersinkDiam, countersinkDiameter)
		}));
		// processingIndex rises only after the name and the processing have used it, so each
		// processing gets its own index.
		this.processingIndex++;
		this.AddLogEntry(new ReportLine(identifier.ID.ToString(), this.mainForm.Localization.GetText(ResourceBootstrap.LookupString(27227)), RenraRio.ExportConstants.eventType.INFO), false);
		this.completedCount++;
	}
	/// <summary>
	/// Fills the ref values for one cut. By default it uses reference 3, with angles from
	/// coordinateSystem. It switches to reference 4, recomputing on an XZ plane, when the first
	/// pass gives a near-flat inclination or both points lie strictly between lowerPoint.Y and
	/// upperPoint.Y. If the inclination is still near-flat after that, a last fallback uses depth
	/// 100 and width 10. side changes only in that fallback, and only to 4.
	/// </summary>
	private void ComputeCutGeometry(pelnovel.SetPlane setPlane, Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem, Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, ref int side, ref int reference, ref double reserved, ref double positionX, ref double positionZ, ref double positionY, ref double depth, ref double width, ref double rotation, ref double inclination, ref double length, ref double angleY, ref double angleZ, Tekla.Structures.Geometry3d.Point lowerPoint, Tekla.Structures.Geometry3d.Point upperPoint)
	{
		Tekla.Structures.Geometry3d.Point projectedPoint = new Tekla.Structures.Geometry3d.Point();
		Tekla.Structures.Geometry3d.Vector projectedVector = new Tekla.Structures.Geometry3d.Vector();
		reference = 3;
		this.ComputeCutAngles(setPlane, coordinateSystem, ref positionX, ref positionZ, ref positionY, ref inclination, ref length, ref angleY, ref angleZ, ref projectedPoint, ref projectedVector, startPoint, endPoint, upperPoint, lowerPoint);
		// An inclination below 1 or above 179 degrees means the hole direction lies almost flat in
		// the plane Y = startPoint.Y.
		if (pelnovel.Compare.LT(inclination, 1.0) || pelnovel.Compare.GT(inclination, 179.0) || (pelnovel.Compare.LT(startPoint.Y, upperPoint.Y) && pelnovel.Compare.GT(startPoint.Y, lowerPoint.Y) && pelnovel.Compare.LT(endPoint.Y, upperPoint.Y) && pelnovel.Compare.GT(endPoint.Y, lowerPoint.Y)))
		{
			reference = 4;
			setPlane.Begin(new Tekla.Structures.Geometry3d.Point(), new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 100.0));
			// ComputeCutAngles opens and closes its own Begin/End pair inside the outer pair begun
			// just above. The second coordinate system has its origin at upperPoint's Y and
			// lowerPoint's Z.
			this.ComputeCutAngles(setPlane, new Tekla.Structures.Geometry3d.CoordinateSystem
			{
				Origin = new Tekla.Structures.Geometry3d.Point(0.0, upperPoint.Y, lowerPoint.Z),
				AxisX = new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0),
				AxisY = new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0)
			}, ref positionX, ref positionZ, ref positionY, ref inclination, ref length, ref angleY, ref angleZ, ref projectedPoint, ref projectedVector, startPoint, endPoint, upperPoint, lowerPoint);
			// ComputeCutRotation may negate depth in place and is called once on each path, so
			// depth's sign flips at most once; in the fallback below, depth is then overwritten
			// with 100.
			rotation = this.ComputeCutRotation(startPoint, endPoint, lowerPoint, projectedVector, ref depth);
			setPlane.End();
			if (pelnovel.Compare.LT(inclination, 1.0) || pelnovel.Compare.GT(inclination, 179.0))
			{
				depth = 100.0;
				reference = 3;
				setPlane.Begin(coordinateSystem);
				positionX = startPoint.X;
				positionZ = -startPoint.Z;
				// The position is taken directly from startPoint, with Z negated as in
				// ComputeCutAngles and Y shifted by 10.
				positionY = startPoint.Y + 10.0;
				setPlane.End();
				if (pelnovel.Compare.LT(startPoint.X, upperPoint.X))
				{
					side = 4;
				}
				width = 10.0;
				// The fallback measures rotation in the YZ plane against -Y and takes length along
				// X, since a near-flat inclination leaves the direction with almost no Y
				// component.
				projectedPoint = new Tekla.Structures.Geometry3d.Point(startPoint.X, endPoint.Y, endPoint.Z);
				projectedVector = new Tekla.Structures.Geometry3d.Vector(projectedPoint - startPoint);
				rotation = GetSignedAngle(projectedVector, new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0));
				inclination = DoubleExtensions.ToDegrees(projectedVector.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(endPoint - startPoint)));
				length = System.Math.Abs(endPoint.X - startPoint.X);
			}
		}
		else
		{
			rotation = this.ComputeCutRotation(startPoint, endPoint, lowerPoint, projectedVector, ref depth);
		}
		// These signs apply after every path. angleZ turns negative when the hole runs toward +X,
		// and angleY when it rises in Z, because ComputeCutAngles returns both unsigned.
		if (pelnovel.Compare.GT(endPoint.X, startPoint.X))
		{
			angleZ *= -1.0;
		}
		if (pelnovel.Compare.GT(endPoint.Z, startPoint.Z))
		{
			angleY *= -1.0;
		}
	}
	/// <summary>
	/// Measures the direction from startPoint to endPoint. inclination is its angle out of the
	/// plane Y = startPoint.Y, angleY the angle between -Y and its YZ projection, and angleZ the
	/// angle between -Y and its XY projection. All three come from GetAngleBetween converted to
	/// degrees, so none carries a sign. Example: start (0,0,0) and end (0,-100,100) give
	/// inclination 45, angleY 45, angleZ 0 and length 100.
	/// </summary>
	private void ComputeCutAngles(pelnovel.SetPlane setPlane, Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem, ref double positionX, ref double positionZ, ref double positionY, ref double inclination, ref double length, ref double angleY, ref double angleZ, ref Tekla.Structures.Geometry3d.Point projectedPoint, ref Tekla.Structures.Geometry3d.Vector projectedVector, Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, Tekla.Structures.Geometry3d.Point upperPoint, Tekla.Structures.Geometry3d.Point lowerPoint)
	{
		// The positions are read between Begin and End on coordinateSystem and only stored at the
		// end of the method; positionZ is the negated Z of startPoint.
		setPlane.Begin(coordinateSystem);
		double x = startPoint.X;
		double z = -startPoint.Z;
		positionY = startPoint.Y;
		setPlane.End();
		// length is the Y travel, or the X travel when Y does not change; e.g. a move of 50 along
		// X and 30 up with no Y change gives 50.
		length = System.Math.Abs(endPoint.Y - startPoint.Y);
		if (pelnovel.Compare.ZR(length))
		{
			length = System.Math.Abs(endPoint.X - startPoint.X);
		}
		projectedPoint = new Tekla.Structures.Geometry3d.Point(endPoint.X, startPoint.Y, endPoint.Z);
		projectedVector = new Tekla.Structures.Geometry3d.Vector(projectedPoint - startPoint);
		inclination = DoubleExtensions.ToDegrees(projectedVector.GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(endPoint - startPoint)));
		angleY = DoubleExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0).GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(startPoint.X, endPoint.Y, endPoint.Z) - startPoint)));
		angleZ = DoubleExtensions.ToDegrees(new Tekla.Structures.Geometry3d.Vector(0.0, -100.0, 0.0).GetAngleBetween(new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(endPoint.X, endPoint.Y, startPoint.Z) - startPoint)));
		positionX = x;
		positionZ = z;
	}
	/// <summary>
	/// Returns the signed angle between direction and global X. When startPoint is at or below
	/// lowerPoint's Y, or below endPoint's Y, the argument order is reversed and depth is negated
	/// in place; otherwise depth keeps its sign.
	/// </summary>
	private double ComputeCutRotation(Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, Tekla.Structures.Geometry3d.Point lowerPoint, Tekla.Structures.Geometry3d.Vector direction, ref double depth)
	{
		double result = 0.0;
		Tekla.Structures.Geometry3d.Vector vector = new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0);
		if (pelnovel.Compare.LE(startPoint.Y, lowerPoint.Y) || pelnovel.Compare.LT(startPoint.Y, endPoint.Y))
		{
			depth *= -1.0;
			result = GetSignedAngle(direction, vector);
		}
		else
		{
			result = GetSignedAngle(vector, direction);
		}
		return result;
	}
}
