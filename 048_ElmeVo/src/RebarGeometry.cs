/*
 * Static helpers for rebar geometry: a partial copy of a rebar group's settings, rounding of
 * points and vectors, trimming a segment's ends at X offsets, and a 2D overlap test.
 * ExtendLineSegment changes the segment it is given in place, while the rounding helpers return
 * new objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using pelnovel;
using ElmeVo;

internal static class RebarGeometry
{
	/// <summary>
	/// Copies class, father, name, grade, size, plane offset and only the first radius, which must
	/// exist. Shape, spacing and points are not copied.
	/// </summary>
	public static RebarGroup CloneRebarGroup(RebarGroup source)
	{
		RebarGroup clone = new RebarGroup();
		clone.Class = source.Class;
		clone.Father = source.Father;
		clone.Name = source.Name;
		clone.Grade = source.Grade;
		clone.RadiusValues.Add(source.RadiusValues[0]);
		clone.Size = source.Size;
		clone.FromPlaneOffset = source.FromPlaneOffset;
		return clone;
	}
	/// <summary>
	/// Math.Round rounds halves to even here, so with digits 0 an X of 2.5 gives 2 and 3.5 gives 4.
	/// </summary>
	public static Tekla.Structures.Geometry3d.Point RoundPoint(Tekla.Structures.Geometry3d.Point source, int digits)
	{
		Tekla.Structures.Geometry3d.Point result = new Tekla.Structures.Geometry3d.Point(source);
		result.X = Math.Round(result.X, digits);
		result.Y = Math.Round(result.Y, digits);
		result.Z = Math.Round(result.Z, digits);
		return result;
	}
	/// <summary>
	/// Rounds each component to a whole number, e.g. (0.7, -1.2, 2.5) becomes (1, -1, 2).
	/// </summary>
	public static Vector RoundVector(Vector source)
	{
		Vector result = new Vector(source);
		result.X = Math.Round(result.X, 0);
		result.Y = Math.Round(result.Y, 0);
		result.Z = Math.Round(result.Z, 0);
		return result;
	}
	/// <summary>
	/// Moves each end along the segment to where it crosses a line parallel to Y through that end
	/// shifted in X: Point1 by +startOffset, Point2 by -endOffset. E.g. (0,0)-(1000,500) with
	/// offsets 100 and 200 becomes (100,50)-(800,400). An end stays where it is unless the crossing
	/// yields exactly one point. The segment's own Point objects are overwritten.
	/// </summary>
	public static void ExtendLineSegment(Tekla.Structures.Geometry3d.LineSegment segment, double startOffset, double endOffset)
	{
		Tekla.Structures.Geometry3d.Point shiftedPoint = new Tekla.Structures.Geometry3d.Point(segment.Point1);
		shiftedPoint.X += startOffset;
		Tekla.Structures.Geometry3d.Line verticalLine = new Tekla.Structures.Geometry3d.Line(shiftedPoint, new Vector(0, 1, 0));
		List<Tekla.Structures.Geometry3d.Point> intersections = new List<Tekla.Structures.Geometry3d.Point>();
		if (pelnovel.Intersect.IntersectLineToLineSegment2D(verticalLine, segment, ref intersections))
		{
			if (intersections.Count == 1)
			{
				segment.Point1.X = intersections[0].X;
				segment.Point1.Y = intersections[0].Y;
				segment.Point1.Z = intersections[0].Z;
			}
		}

		// The second crossing is sought on the segment after Point1 has already moved.
		shiftedPoint = new Tekla.Structures.Geometry3d.Point(segment.Point2);
		shiftedPoint.X -= endOffset;
		verticalLine.Origin = shiftedPoint;
		intersections = new List<Tekla.Structures.Geometry3d.Point>();
		if (pelnovel.Intersect.IntersectLineToLineSegment2D(verticalLine, segment, ref intersections))
		{
			if (intersections.Count == 1)
			{
				segment.Point2.X = intersections[0].X;
				segment.Point2.Y = intersections[0].Y;
				segment.Point2.Z = intersections[0].Z;
			}
		}
	}
	/// <summary>
	/// True when any end of either segment lies on the other; the single | makes all four checks
	/// run.
	/// </summary>
	public static bool SegmentsOverlap(Tekla.Structures.Geometry3d.LineSegment first, Tekla.Structures.Geometry3d.LineSegment second)
	{
		return pelnovel.Geo.IsPointInLineSegment2D(first.Point1, first.Point2, second.Point1) |
			pelnovel.Geo.IsPointInLineSegment2D(first.Point1, first.Point2, second.Point2) |
			pelnovel.Geo.IsPointInLineSegment2D(second.Point1, second.Point2, first.Point1) |
			pelnovel.Geo.IsPointInLineSegment2D(second.Point1, second.Point2, first.Point2);
	}
}
