using System;

namespace pelnovel
{
    /// <summary>
    /// Comparisons of model values (millimetres, radians, vector components) within
    /// Constants.CS_EPSILON, so that values that differ only by rounding count as equal.
    /// EQ, NE, GT and LT are also called on the value itself (a.EQ(b)).
    /// </summary>
    public static class Compare
    {
        /// <summary>Equal within the tolerance.</summary>
        public static bool EQ(this double a, double b)
        {
            return Math.Abs(a - b) <= Constants.CS_EPSILON;
        }

        /// <summary>Not equal: the values differ by more than the tolerance.</summary>
        public static bool NE(this double a, double b)
        {
            return !EQ(a, b);
        }

        /// <summary>Greater by more than the tolerance.</summary>
        public static bool GT(this double a, double b)
        {
            return a - b > Constants.CS_EPSILON;
        }

        /// <summary>Greater, or equal within the tolerance.</summary>
        public static bool GE(double a, double b)
        {
            return !LT(a, b);
        }

        /// <summary>Less by more than the tolerance.</summary>
        public static bool LT(this double a, double b)
        {
            return b - a > Constants.CS_EPSILON;
        }

        /// <summary>Less, or equal within the tolerance.</summary>
        public static bool LE(double a, double b)
        {
            return !GT(a, b);
        }

        /// <summary>Zero within the tolerance.</summary>
        public static bool ZR(double a)
        {
            return EQ(a, 0.0);
        }

        /// <summary>Not zero within the tolerance.</summary>
        public static bool NZ(double a)
        {
            return !ZR(a);
        }

        /// <summary>Exchanges the two values.</summary>
        public static void Swap<T>(ref T first, ref T second)
        {
            T temp = first;
            first = second;
            second = temp;
        }
    }
}
