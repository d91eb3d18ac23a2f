using System;

namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>Angle conversions.</summary>
    public static class AngleHelper
    {
        public static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }
    }
}
