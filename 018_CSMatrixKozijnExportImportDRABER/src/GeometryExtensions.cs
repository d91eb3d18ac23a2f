/*
 * Extension helpers for Tekla points and doubles: ordering points around the origin by angle then
 * distance, converting radians to degrees, and formatting numbers with two decimals for
 * culture-independent output.
 */
using System;
using Tekla.Structures.Geometry3d;

internal static class GeometryExtensions
{
	public static int ComparePolar(this Point a, Point b)
	{
		double angleA = System.Math.Atan2(a.Y, a.X);
		double angleB = System.Math.Atan2(b.Y, b.X);
		double lengthA = System.Math.Sqrt(System.Math.Pow(a.X, 2.0) + System.Math.Pow(a.Y, 2.0));
		double lengthB = System.Math.Sqrt(System.Math.Pow(b.X, 2.0) + System.Math.Pow(b.Y, 2.0));
		int result;
		// Angles from Atan2 lie in (-π, π]; when angles tie or either point sits at the origin,
		// where angle is meaningless, distance decides instead.
		if (!pelnovel.Compare.EQ(angleA, angleB) && !pelnovel.Compare.ZR(lengthA) && !pelnovel.Compare.ZR(lengthB))
		{
			result = angleA.CompareTo(angleB);
		}
		else
		{
			result = lengthA.CompareTo(lengthB);
		}
		return result;
	}
	public static double ToDegrees(this double a)
	{
		return a * pelnovel.Constants.RAD_TO_DEG;
	}
	public static string ToRoundedString(this double a)
	{
		// Default rounding is to even at midpoints, so 0.125 gives "0.12".
		return System.Math.Round(a, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
