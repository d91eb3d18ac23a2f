/*
 * Finds X extents for bricks from lists of row segments and places bricks along a wall part.
 * PlaceBrickRow drives the work: it shifts and clamps each input point into the wall's layout and
 * picks upper or bottom brick settings by comparing Z with baseHeight. It then lets
 * PlaceBrickLower or AdjustTopBrickZ set the brick's ends and hands the result to CreateWallBrick.
 * The row helpers share upperLineRows and BottomSegments, which are lists of rows of LineSegments.
 * Each helper picks a row with FindClosestRow, tests its segments against a plane of constant X
 * through a reference point, and writes only the X of the start and end points. CopyRowsWithOffset
 * builds such rows by swapping Y and Z of source segments.
 */
namespace CS_Bricks_on_wall_Net_m004
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using Point = Tekla.Structures.Geometry3d.Point;
    using pelnovel;

    public partial class Actions : PluginBase
	{
        #region move methods

		/// <summary>
		/// Sets start.X and end.X from the row nearest start.Z - zOffset, leaving Y and Z
		/// unchanged. A segment cut by the plane X = reference.X gives start at the cut and end at
		/// that segment's Point1.X, and a cut within 0.1 of Point1 takes the next segment's span
		/// instead. When the last segment is not cut, it is used whole if reference.X &lt;= limitX;
		/// otherwise a brick of the row's length starts at the nearest Point2 edge. If nothing
		/// matches, start and end keep their values.
		/// </summary>
		void FindEdgeX(bool isUpper, ref Point start, ref Point end, Point reference, double zOffset, BrickAlignment alignment, double limitX){
			List<List<LineSegment>> rows;
			double length;

			if (isUpper) { rows = upperLineRows; length = settings.UpperLength; }
			else {rows = BottomSegments; length = settings.BottomLength;}
			var rowIndex = FindClosestRow(rows, start.Z - zOffset, alignment);
			for (var i = 0; i < rows[rowIndex].Count; i++) {
				var segment = rows[rowIndex][i];
				// Spanned by the Z and Y axes through reference, so this is the plane X =
				// reference.X.
				var plane = new GeometricPlane(reference, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
				var intersection = Intersection.LineSegmentToPlane(segment, plane);
					if (intersection != null) {
						// A cut at least 0.1 from Point1 leaves room for a brick from the cut to
						// Point1; for example, a cut at 730 with Point1.X 900 gives start 730 and
						// end 900.
						if (Compare.GE(Math.Abs(intersection.X - segment.Point1.X), 0.1)) {
							start.X = intersection.X;
							end.X = segment.Point1.X; return;
						}
						if (i < rows[rowIndex].Count - 1) {
							segment = rows[rowIndex][i + 1];
							start.X = segment.Point2.X;
							end.X = segment.Point1.X;
							return;
						}
					} else {
						if (Compare.EQ(segment.Point2.X, reference.X)) {
							start.X = segment.Point2.X;
							end.X = segment.Point1.X;
							return;
						}
						if (i == rows[rowIndex].Count - 1) {
							if (Compare.LE(reference.X, limitX)) {
								segment = rows[rowIndex][i];
								start.X = segment.Point2.X;
								end.X = segment.Point1.X;
								return;
							}
						 // Beyond limitX the start is snapped to 0.1 below the nearest Point2 edge
						 // and gets the full row length; for example, edge 400 and length 215 give
						 // start 399.9 and end 614.9.
						 start.X = reference.X;
						 SnapToNearestEdge(ref start, rows, rowIndex, 2);
						 end.X = start.X + length;
						}
					}
			}
		}

		void Swap(ref double first, ref double second)
		{
			var temp = first; 
			first = second; 
			second = temp;
		}

		/// <summary>
		/// Appends one new row per source row to targetRows, copying every segment's points so the
		/// sources stay untouched. Each copy has Y and Z swapped, turning a segment in XY into one
		/// in XZ, and is then lowered by offset, or by offset / 2 when halfOffset is set. For
		/// example, (100, 50, 0) with offset 20 and halfOffset becomes (100, 0, 50) and then (100,
		/// 0, 40). targetRows is not cleared first.
		/// </summary>
		void CopyRowsWithOffset(List<List<LineSegment>> sourceRows, ref List<List<LineSegment>> targetRows, bool halfOffset, double offset, double spacing){
			for (var rowIndex = 0; rowIndex < sourceRows.Count; rowIndex++) {
				var row = new List<LineSegment>();
				for (var i = 0; i < sourceRows[rowIndex].Count; i++) {
						row.Add(new LineSegment(new Point(sourceRows[rowIndex][i].Point1), new Point(sourceRows[rowIndex][i].Point2)));
						// These ref locals alias the copied point's fields, so Swap changes the
						// copy in place.
						ref var startY = ref row[i].Point1.Y;
						ref var startZ = ref row[i].Point1.Z;
						Swap(ref startY, ref startZ);
                        ref var endY = ref row[i].Point2.Y;
						ref var endZ = ref row[i].Point2.Z;
						Swap(ref endY, ref endZ);

					if (halfOffset) {
						// Point is a reference type, so changing startPoint changes the segment's
						// own endpoint.
						var startPoint = row[i].Point1;
						var newZ = startPoint.Z - offset / 2;
						startPoint.Z = newZ;
						row[i].Point2.Z -= offset / 2;
					}
					else {
						var startPoint = row[i].Point1;
						var newZ = startPoint.Z - offset;
						startPoint.Z = newZ;
						var endPoint = row[i].Point2;
						endPoint.Z -= offset;
					}
				}
				targetRows.Add(row);
			}
		}

		/// <summary>
		/// Works like FindEdgeX but never snaps or uses a brick length. A cut lying above Point2.X
		/// by at least 0.1 gives start at the cut and end at Point2.X, and a closer cut takes the
		/// next segment's span. An uncut segment is used whole if its Point1.X equals reference.X
		/// or lies below it by no more than maxDistance. If none matches, start and end keep their
		/// values.
		/// </summary>
		void FindOpeningEdgeX(bool isUpper, ref Point start, ref Point end, Point reference, double zOffset, BrickAlignment alignment, double maxDistance){
			List<List<LineSegment>> rows;
			if (isUpper) {
				rows = upperLineRows;
			}
			else {
				rows = BottomSegments;
			}

			var rowIndex = FindClosestRow(rows, start.Z - zOffset, alignment);
			for (var i = 0; i < rows[rowIndex].Count; i++) {
				var segment = rows[rowIndex][i];
				var plane = new GeometricPlane(reference, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
				var intersection = Intersection.LineSegmentToPlane(segment, plane);
				if (intersection != null) {
						// Only a cut lying above Point2.X counts; a cut at or below it skips this
						// segment.
						if (Compare.LT(segment.Point2.X, intersection.X)){
                            if (Compare.GE(Math.Abs(intersection.X - segment.Point2.X), 0.1)){
								start.X = intersection.X;
								end.X = segment.Point2.X; return;
							}
							if (i < rows[rowIndex].Count - 1) {
								segment = rows[rowIndex][i + 1];
								start.X = segment.Point1.X;
								end.X = segment.Point2.X;
								return;
							}
						}
				}
				else {
					if (Compare.EQ(segment.Point1.X, reference.X)) {
						start.X = segment.Point1.X;
						end.X = segment.Point2.X;
						return;
					}
					if (Compare.LT(segment.Point1.X, reference.X)){
						// For example, reference.X 1000, Point1.X 950 and maxDistance 60 give a
						// gap of 50, which is in range, so the segment from 950 to Point2.X is
						// taken.
						if (Compare.LE(Math.Abs(reference.X - segment.Point1.X), maxDistance)) {
							start.X = segment.Point1.X;
							end.X = segment.Point2.X;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes start.X and end.X from the row nearest start.Z - zOffset through
		/// TryGetRowSegment. If no segment matches, reference.X is snapped to 0.1 below the nearest
		/// Point1 edge and the search runs once more. The snap edits the reference object passed
		/// in, so the caller sees its X moved. If the second search also fails, start and end stay
		/// as they were.
		/// </summary>
		void ClipRowIntersection(bool isUpper, ref Point start, ref Point end, Point reference, double zOffset, BrickAlignment alignment)
		{
			if (isUpper) {
				var rows = upperLineRows;
				var rowIndex = FindClosestRow(rows, start.Z - zOffset, alignment);
				var found = TryGetRowSegment(ref start, ref end, reference, rows, rowIndex);

				if (found == false) {
					SnapToNearestEdge(ref reference, rows, rowIndex, 1);
					found = TryGetRowSegment(ref start, ref end, reference, rows, rowIndex);
				}
			}
			else {
				var rows = BottomSegments;
				var rowIndex = FindClosestRow(rows, start.Z - zOffset, alignment);
				var found = TryGetRowSegment(ref start, ref end, reference, rows, rowIndex);

				if (found == false) {
					SnapToNearestEdge(ref reference, rows, rowIndex, 1);
					found = TryGetRowSegment(ref start, ref end, reference, rows, rowIndex);
				}
			}
		}

		/// <summary>
		/// Moves point.X to 0.1 below the segment endpoint nearest by X in the given row: Point1
		/// when edge is 1, Point2 for any other value. Ties keep the first segment found, and an
		/// empty row leaves the point unchanged. For example, Point1 edges at 500 and 260 with
		/// point.X 300 give distances 200 and 40, so point.X becomes 259.9.
		/// </summary>
		void SnapToNearestEdge(ref Point point, List<List<LineSegment>> rows, int rowIndex, int edge)
		{
			var closestIndex = -1;
			var minDistance = double.MaxValue;

			for (var i = 0; i < rows[rowIndex].Count; i++) {
				double distance;
				if (edge == 1) {
					distance = Math.Abs(rows[rowIndex][i].Point1.X - point.X);
				}
				else {
					distance = Math.Abs(rows[rowIndex][i].Point2.X - point.X);
				}
				if (Compare.LT(distance, minDistance))
				{
					minDistance = distance;
					closestIndex = i;
				}
			}

			if (closestIndex > -1) {
				if (edge == 1) {
					point.X = rows[rowIndex][closestIndex].Point1.X - 0.1;
				}
				else {
					point.X = rows[rowIndex][closestIndex].Point2.X - 0.1;
				}
			}
		}

		/// <summary>
		/// Returns true after copying a whole segment's Point1.X and Point2.X into start and end,
		/// and writes only X. A segment counts when the plane X = reference.X cuts it above
		/// Point2.X by at least 0.1, or when it is not cut and its Point1.X equals reference.X. A
		/// cut closer than 0.1 takes the next segment instead. Unlike FindOpeningEdgeX, the cut
		/// itself never becomes an end.
		/// </summary>
		bool TryGetRowSegment(ref Point start, ref Point end, Point reference, List<List<LineSegment>> rows, int rowIndex){
			var found = false;
			for (var i = 0; i < rows[rowIndex].Count; i++) {
				var segment = rows[rowIndex][i];
				var plane = new GeometricPlane(reference, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
				Point intersection = Intersection.LineSegmentToPlane(segment, plane);
				if (intersection != null) {
					if (Compare.LT(segment.Point2.X, intersection.X)) {
						if (Compare.GE(Math.Abs(intersection.X - segment.Point2.X), 0.1)) {
							start.X = segment.Point1.X;
							end.X = segment.Point2.X;
							found = true;
							break;
						}
						if (i < rows[rowIndex].Count - 1) {
							segment = rows[rowIndex][i + 1];
							start.X = segment.Point1.X;
							end.X = segment.Point2.X;
							found = true;
							break;
						}
					}
				}
				else {
					if (Compare.EQ(segment.Point1.X, reference.X)) {
						start.X = segment.Point1.X;
						end.X = segment.Point2.X;
						found = true;
						break;
					}
				}
			}
			return found;
		}
        #endregion

		/// <summary>
		/// Reports whether any of four lines crosses the part. Each line runs along Y from 1 past
		/// the solid's maximum Y to 1 past its minimum Y, at the X and Z of start, of end, and of
		/// both shifted in Z. The shift is +offset, or -offset when depth is BEHIND; for example,
		/// offset 65 with BEHIND probes start.Z - 65. The first line with a hit returns true.
		/// </summary>
		bool HasSolidIntersection(Point start, Point end, Position.DepthEnum depth, Part part, double offset)
		{
			var solid = part.GetSolid();
			var zOffset = offset;
			if (depth == Position.DepthEnum.BEHIND) {
				zOffset *= -1;
			}
			var intersector = new pelnovel.Intersect.LineSolidIntersect(model);
			var count = intersector.LineIntersect(part, new Point(start.X, solid.MaximumPoint.Y + 1.0, start.Z), new Point(start.X, solid.MinimumPoint.Y - 1.0, start.Z)).Count;
			if (count > 0) {
				return true;
			}
			count = intersector.LineIntersect(part, new Point(end.X, solid.MaximumPoint.Y + 1.0, end.Z), new Point(end.X, solid.MinimumPoint.Y - 1.0, end.Z)).Count;
			if (count > 0) {
				return true;
			}
			count = intersector.LineIntersect(part, new Point(start.X, solid.MaximumPoint.Y + 1.0, start.Z + zOffset), new Point(start.X, solid.MinimumPoint.Y - 1.0, start.Z + zOffset)).Count;
			if (count > 0) {
				return true;
			}
			count = intersector.LineIntersect(part, new Point(end.X, solid.MaximumPoint.Y + 1.0, end.Z + zOffset), new Point(end.X, solid.MinimumPoint.Y - 1.0, end.Z + zOffset)).Count;
			if (count > 0) {
				return true;
			}
			return false;
		}

        /// <summary>
        /// Places one brick per point, and shifts and clamps the points in place, so the caller's
        /// ArrayList entries change. offsetX is zero on a first call; when a row is continued it
        /// carries endPoint.X - rowPoint.X from the brick placed before.
        /// </summary>
        void PlaceBrickRow(ArrayList points, Part part, bool isLower, bool continueRow, double offsetX = 0.0)
		{
                var solid = part.GetSolid();
                var wallSolid = solid;
				var baseZ = baseHeight;
				foreach (Point point in points) {
					var original = new Point();
					CopyPoint(point, ref original);
                    double mortarWidth;
                    double brickLength;
                    var isUpper = true;
					// Points below baseHeight belong to the bottom courses and use the second
					// mortar width and the bottom brick length.
					if (Compare.LT(point.Z, baseZ)) {
						isUpper = false;
						mortarWidth = settings.MortarWidth2;
						brickLength = settings.BottomLength;
					}
					else {
						mortarWidth = settings.MortarWidth1;
						brickLength = settings.UpperLength;
					}
					if (Compare.NZ(offsetX)) {
						if (Compare.ZR(offsetX)) {
							offsetX += 0.1;
						}
						// A continued row starts one mortar joint past the previous brick; for
						// example, offsetX 215 with mortarWidth 10 moves X by 225.
						point.X += offsetX + mortarWidth;
					}
					if (Compare.GT(point.Z, layout.TopLimit)) {
						point.Z = layout.TopLimit;
					}
					if (Compare.LT(point.Z, layout.BottomLimit)) {
						point.Z = layout.BottomLimit;
					}
					// LeftLimit caps X from above and RightLimit from below, which pulls the point
					// back inside the layout's horizontal range.
					if (Compare.GT(point.X, layout.LeftLimit)) {
						point.X = layout.LeftLimit;
					}
					if (Compare.LT(point.X, layout.RightLimit)) {
						point.X = layout.RightLimit;
					}
					// A point landing exactly on a slot's start jumps to that slot's end. The
					// right slot matches on X, the lower slot on Z, and each left upper slot on
					// both.
					if (layout.RightSlot.StartPoint != null) {
						if (layout.RightSlot.EndPoint != null) {
							if (Compare.EQ(point.X, layout.RightSlot.StartPoint.X)) {
								point.X = layout.RightSlot.EndPoint.X;
							}
						}
					}
					if (layout.LowerSlot.StartPoint != null) {
						if (layout.LowerSlot.EndPoint != null) {
							if (Compare.EQ(point.Z, layout.LowerSlot.StartPoint.Z)) {
								point.Z = layout.LowerSlot.EndPoint.Z;
							}
						}
					}

					if (layout.LeftUpperSlots != null) {
						// Slots are tested in order against the already moved point, so one slot's
						// end can match the next slot's start.
						foreach (DoorOpeningLayout.OpeningBound slot in layout.LeftUpperSlots) {
                            if (slot.StartPoint != null){
                                if (slot.EndPoint != null){
                                    if (Compare.EQ(point.X, slot.StartPoint.X)){
                                        if (Compare.EQ(point.Z, slot.StartPoint.Z)){
                                            point.X = slot.EndPoint.X;
                                            point.Z = slot.EndPoint.Z;
                                        }
                                    }
                                }
                            }
						}
					}

					// Copies are taken before the brick setup calls: rowPoint feeds the
					// continuation test below, and edgePoint is the reference for
					// FindSegmentIntersection.
					var rowPoint = new Point();
					var edgePoint = new Point(point);
					CopyPoint(point, ref rowPoint);
                    var brickHeight = settings.UpperHeight;
                    var mortarHeight = settings.MortarHeight1;
					// A brick type of 0 for the point's zone skips the point without placing a
					// brick.
					if (Compare.LT(point.Z, baseZ)) {
						if (settings.BrickType2 == 0) {
							continue;
						}
						brickHeight = settings.BottomHeight;
						mortarHeight = settings.MortarHeight2;
					}
					else if (settings.BrickType1 == 0) {
						continue;
					}
                    var frontPoint = new Point(point.X, wallSolid.MaximumPoint.Y, point.Z);
                    var startPoint = new Point(point.X, wallSolid.MaximumPoint.Y, point.Z);
                    Point endPoint = null;
                    CutPlane cutPlane = null;
                    // Bricks start on the wall's maximum-Y face, or on its minimum-Y face when
                    // scanMode is nonzero, and end one brick length further along X.
                    if (scanMode != 0) {
                        frontPoint.Y = wallSolid.MinimumPoint.Y;
                        startPoint.Y = frontPoint.Y;
                    }
                    endPoint = new Point(startPoint.X + brickLength, startPoint.Y, startPoint.Z);
					double height;
					height = brickHeight;
					double bottomZ;
					// bottomZ is the floor of the brick's zone: baseHeight for upper bricks and
					// the layout's BottomLimit for bottom ones.
					if (isUpper) {
						bottomZ = baseHeight;
					} else {
						bottomZ = layout.BottomLimit;
					}
					// These adjust startPoint, endPoint and height by reference before the row
					// segments set the X extent.
					if (isLower) {
						PlaceBrickLower(point, ref startPoint, ref endPoint, part, isUpper, brickHeight, brickLength, mortarHeight, mortarWidth, ref height, offsetX, continueRow, bottomZ);
					}
                    else {
                        AdjustTopBrickZ(point, ref startPoint, ref endPoint, part, isUpper, brickHeight, brickLength, mortarHeight, mortarWidth, ref height, offsetX, continueRow, bottomZ);
                    }
                    
                    FindSegmentIntersection(isUpper, ref startPoint, ref endPoint, edgePoint, height, BrickAlignment.Right, mortarWidth);
                    CreateWallBrick(startPoint, endPoint, point, cutPlane, Position.DepthEnum.BEHIND, isUpper, height, part, isLower, continueRow, offsetX, null);
					if (Compare.EQ(rowPoint.X, endPoint.X)) {
						endPoint.X += 0.1;
					}
					// Only a call with zero offsetX and continueRow set continues the row, passing
					// a copy of rowPoint and the brick's span. For example, rowPoint.X 1000,
					// endPoint.X 1215 and mortarWidth 10 start the next brick at X 1225, before
					// clamping.
					if (Compare.ZR(offsetX) && Compare.NE(rowPoint.X, endPoint.X)) {
						if (continueRow) {
							var nextPoints = new ArrayList();
							var nextPoint = new Point();
							CopyPoint(rowPoint, ref nextPoint);
							nextPoints.Add(nextPoint);

							PlaceBrickRow(nextPoints, part, isLower, continueRow, endPoint.X - rowPoint.X);
						}
					}
                }
		}

		/// <summary>
		/// Raises the brick by two courses when HasMortar reports a corner and the wall is neither flipped
		/// nor rotated. For example, a height of 65 and mortar of 10 raise it by 150. At a corner,
		/// CornerTypeBrick 1 forces the raise even when the offset is zero. The points are shifted
		/// in place, so the caller's objects change.
		/// </summary>
		void ApplyCornerOffsets(Part part, bool isCorner, double rotation, Point cornerPoint, bool isUpper, Point point, double mortarHeight, double brickHeight, Point startPoint, Point endPoint, double offset)
		{
			double cornerOffset;
			var hasCorner = HasMortar(cornerPoint, part, isUpper, offset, out cornerOffset);
			if (!hasCorner || IsFlipped == 1 || !Compare.ZR(rotation)) {
				return;
			}

			if (isCorner) {
				if (Compare.NZ(cornerOffset) || settings.CornerTypeBrick == 1) {
					startPoint.Z += 2 * brickHeight + 2 * mortarHeight;
					endPoint.Z += 2 * brickHeight + 2 * mortarHeight;
					point.Z += 2 * brickHeight + 2 * mortarHeight;
				}
				return;
			}

			// Off a corner, only a nonzero cornerOffset raises the points; CornerTypeBrick is not
			// consulted.
			if (Compare.NZ(cornerOffset)) {
				startPoint.Z += 2 * brickHeight + 2 * mortarHeight;
				endPoint.Z += 2 * brickHeight + 2 * mortarHeight;
				point.Z += 2 * brickHeight + 2 * mortarHeight;
			}
		}
    }
}
