/*
 * Shared constants: the CultureChoice languages used by CultureInitializer, a tolerance, a
 * precision count and angle conversion factors.
 */
#region Namespaces.

using System;

#endregion
public static class MathConstants
{
    public enum CultureChoice
    {
        English,
        Russian
    }

    public static readonly double MinimumSentinel = -2147483648;
    public static readonly double Tolerance = 0.01;
    public static readonly string EmptyText = "";
    public static readonly int Precision = 6;
    public static readonly double Pi = Math.PI;
    /// <summary>
    /// 180/π is about 57.2958 degrees per radian; RadiansPerDegree is its inverse, about 0.0174533.
    /// </summary>
    public static readonly double DegreesPerRadian = 180.0 / MathConstants.Pi;
    public static readonly double RadiansPerDegree = 1.0 / MathConstants.DegreesPerRadian;
}
