using System;
using pelnovel;

/// <summary>
/// Methods for globel using
/// </summary>
static class  DoubleExtensions
{

    /// <summary>
    /// Converts a radian angle to degree
    /// </summary>
    /// <param name="radAngle">Angle in the radiant sistem</param>
    /// <returns>Angle in the degree sistem</returns>
    public static double ToDegrees(this double radAngle)
    {
        // Example: π/2 radians gives 90 degrees.
        return radAngle * 180.0 / Math.PI;
    }

    /// <summary>
    /// Converts cm to inch
    /// </summary>
    /// <param name="inch">Length in the cm unit</param>
    /// <returns>Length in the inch unit</returns>
    public static double ToInches(this double inch)
    {
        // Divides by 2.54 as given, so the input must be in centimetres.
        return inch / 2.54;
    }

    /// <summary>
    /// Compares numbers
    /// Use GT and LT
    /// </summary>
    /// <param name="firstValue">First number for compare</param>
    /// <param name="secondValue">Second number for compare</param>
    /// <returns> 0  -> equel
    ///           1  -> firstValue is bigger
    ///          -1  -> firstValue is smaller
    /// </returns>
    public static int CompareWithTolerance(this double firstValue, double secondValue)
    {
        // Stays 0 when neither GT nor LT holds, which is when the values are equal within the
        // tolerance.
        int retVal = 0;
       
        if (Compare.GT(firstValue, secondValue))
        {
            retVal = 1;
        }
        else if (Compare.LT(firstValue, secondValue))
        {
            retVal = -1;
        }
        
        return retVal;
    }
}
