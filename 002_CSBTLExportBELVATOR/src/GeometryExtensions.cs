using System;
using System.Collections;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;

static class GeometryExtensions
{
    /// <summary>
    /// Convert rad to deg
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static double ToDegrees( this double input )
    {
        // 180/pi, e.g. pi/2 gives 90.
        return input * Constants.RAD_TO_DEG;
    }

    /// <summary>
    /// Convert deg to rad
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static double ToRadians( this double input )
    {
        // pi/180, e.g. 180 gives pi.
        return input * Constants.DEG_TO_RAD;
    }

    /// <summary>
    /// Convert to inches
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static double ToInches( this double input )
    {
        // Divides by 2.54, so the input is taken to be centimetres, e.g. 5.08 gives 2.
        return input / 2.54;
    }

    /// <summary>
    /// Round position
    /// </summary>
    /// <param name="input"></param>
    /// <param name="digitsCount"></param>
    /// <returns></returns>
    public static Point RoundCoordinates( this Point input, int digitsCount = 0 )
    {
        Point output = input;
        output.X = Math.Round( input.X, digitsCount );
        input.Y = Math.Round( input.Y, digitsCount );
        input.Z = Math.Round( input.Z, digitsCount );
        return input;
    }

    /// <summary>
    /// Compare values
    /// </summary>
    /// <param name="firstInput"></param>
    /// <param name="secondInput"></param>
    /// <returns></returns>
    public static int CompareWithTolerance( this double firstInput, double secondInput )
    {
        // Comparison uses the tolerance of Compare.GT and Compare.LT, so values within it count as
        // equal and return 0.
        int output = 0;     // 1 - first input is greater
                            // 0 - inputs are equal
                            // -1 - second input is greater
        if( Compare.GT( firstInput, secondInput ) == true )
        {
            output = 1;
        }
        else
        {
            if( Compare.LT( firstInput, secondInput ) == true )
            {
                output = -1;
            }
        }
        return output;
    }


    /// <summary>
    /// Compare two Tekla Points based on angle in X-Y plane, then on distance from origin
    /// </summary>
    /// <param name="firstInput"></param>
    /// <param name="secondInput"></param>
    /// <returns></returns>
    public static int CompareByPolarAngle( this Point firstInput, Point secondInput )
    {
        int output;     // 1 - first value is greater
                        // 0 - values are equal
                        // -1 - second value is greater
        double angleFirst = GetPolarAngle( firstInput.Y, firstInput.X );
        double angleSecond = GetPolarAngle( secondInput.Y, secondInput.X );
        double distanceFirst = Math.Sqrt( Math.Pow( firstInput.X, 2 ) + Math.Pow( firstInput.Y, 2 ) );
        double distanceSecond = Math.Sqrt( Math.Pow( secondInput.X, 2 ) + Math.Pow( secondInput.Y, 2 ) );

        // Points at the origin have no meaningful angle, so they are ordered by distance, like
        // points on the same ray.
        if( Compare.EQ( angleFirst, angleSecond ) || Compare.ZR( distanceFirst ) || Compare.ZR( distanceSecond ) )
        {
            output = distanceFirst.CompareTo( distanceSecond );
        }
        else
        {
            // compare atangens2 values
            output = angleFirst.CompareTo( angleSecond );
        }
        return output;
    }

    /// <summary>
    /// Atangens2 value in X-Y coordinate plane
    /// </summary>
    /// <param name="firstInput"></param>
    /// <param name="secondInput"></param>
    /// <returns></returns>
    private static double GetPolarAngle( double firstInput, double secondInput )
    {
        double output = Math.Atan2( firstInput, secondInput );

        // On the negative X axis Atan2 can return +pi; forcing it to -pi puts those points first
        // in the angle order.
        if( Compare.ZR( firstInput ) == true )
        {
            if( Compare.LT( secondInput, 0 ) == true )
            {
                output = -1 * Math.Abs( output );
            }
        }

        return output;
    }

    /// <summary>
    /// Set max and min values between triple values
    /// </summary>
    /// <param name="compareValue"></param>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    public static void ExpandMinMax( double compareValue, ref double value1, ref double value2 )
    {
        if( Compare.LT( compareValue, value1 ) == true )
        {
            value1 = compareValue;
        }
        if( Compare.GT( compareValue, value2 ) == true )
        {
            value2 = compareValue;
        }
    }

    /// <summary>
    /// Check in values is equal or in specific range
    /// </summary>
    /// <param name="minValue"></param>
    /// <param name="maxValue"></param>
    /// <param name="checkValue"></param>
    /// <param name="compareMinValue">True - <= or < - False - >= or ></param>
    /// <param name="compareMaxValue">True - <= or < - False - >= or ></param>
    /// <returns></returns>
    public static bool IsWithinRange( double minValue, double maxValue, double checkValue, bool compareMinValue, bool compareMaxValue )
    {
        bool result = false;
        if( ( compareMinValue == true ) && ( compareMaxValue == true ) )
        {
            if( ( Compare.LE( checkValue, maxValue ) && Compare.GE( checkValue, minValue ) ) )
            {
                result = true;
            }
        }
        else if( ( compareMinValue == true ) && ( compareMaxValue == false ) )
        {
            if( ( Compare.LT( checkValue, maxValue ) && Compare.GE( checkValue, minValue ) ) )
            {
                result = true;
            }
        }
        else if( ( compareMinValue == false ) && ( compareMaxValue == true ) )
        {
            if( ( Compare.LE( checkValue, maxValue ) && Compare.GT( checkValue, minValue ) ) )
            {
                result = true;
            }
        }
        else
        {
            if( ( Compare.LT( checkValue, maxValue ) && Compare.GT( checkValue, minValue ) ) )
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Get hastable value
    /// </summary>
    /// <param name="keyValue"></param>
    /// <param name="hashtable"></param>
    /// <returns></returns>
    public static string LookupOrEmpty( string keyValue, System.Collections.Hashtable hashtable )
    {
        string returnValue = string.Empty;

        if( hashtable.ContainsKey( keyValue ) )
        {
            returnValue = hashtable[keyValue].ToString();
        }

        return returnValue;
    }
}
