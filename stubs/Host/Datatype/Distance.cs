// Part of the stand-in for the CAD host's API: a length in millimetres and the unit the user works
// in (millimetres unless set).
using System;

namespace Tekla.Structures.Datatype
{
    public struct Distance
    {
        public enum UnitType
        {
            Millimeter,
            Centimeter,
            Meter,
            Inch,
            Foot,
        }

        public static UnitType CurrentUnitType { get; set; } = UnitType.Millimeter;

        /// <summary>Whether inches are written with fractions (to 1/16) instead of decimals.</summary>
        public static bool UseFractionalFormat { get; set; }

        /// <summary>
        /// A length written in the current unit: a number, a fraction "a/b" or both ("3 1/2"), an
        /// inch mark allowed at the end; throws FormatException for anything else.
        /// </summary>
        public static Distance Parse(string text)
        {
            double value = 0.0;
            string[] parts = (text ?? string.Empty).Trim().TrimEnd('"').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) throw new FormatException("No length given.");
            foreach (string part in parts)
            {
                string[] fraction = part.Split('/');
                if (fraction.Length == 2)
                    value += Math.Sign(value) < 0 ? -ParseNumber(fraction[0]) / ParseNumber(fraction[1]) : ParseNumber(fraction[0]) / ParseNumber(fraction[1]);
                else
                    value += ParseNumber(part);
            }
            return new Distance(value, CurrentUnitType);
        }

        private static double ParseNumber(string text)
        {
            return double.Parse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The length in the current unit (inches with fractions where the fractional format is on).</summary>
        public override string ToString()
        {
            return ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            double value = ConvertTo(CurrentUnitType);
            if (CurrentUnitType == UnitType.Inch && UseFractionalFormat)
            {
                long sixteenths = (long)Math.Round(Math.Abs(value) * 16.0);
                long whole = sixteenths / 16, rest = sixteenths % 16, denominator = 16;
                while (rest != 0 && rest % 2 == 0) { rest /= 2; denominator /= 2; }
                string written = rest == 0 ? whole.ToString(formatProvider) : (whole == 0 ? "" : whole.ToString(formatProvider) + " ") + rest + "/" + denominator;
                return (value < 0 && sixteenths != 0 ? "-" : "") + written + "\"";
            }
            return value.ToString("0.##", formatProvider);
        }

        public Distance(double value, UnitType unit)
        {
            Millimeters = value * MillimetersIn(unit);
        }

        /// <summary>A length in millimetres.</summary>
        public Distance(double value) : this(value, UnitType.Millimeter)
        {
        }

        public double Millimeters { get; set; }

        /// <summary>The length in millimetres.</summary>
        public double Value
        {
            get { return Millimeters; }
            set { Millimeters = value; }
        }

        /// <summary>The length in the unit.</summary>
        public double ConvertTo(UnitType unit)
        {
            return Millimeters / MillimetersIn(unit);
        }

        private static double MillimetersIn(UnitType unit)
        {
            switch (unit)
            {
                case UnitType.Centimeter: return 10.0;
                case UnitType.Meter: return 1000.0;
                case UnitType.Inch: return 25.4;
                case UnitType.Foot: return 304.8;
                default: return 1.0;
            }
        }
    }
}
