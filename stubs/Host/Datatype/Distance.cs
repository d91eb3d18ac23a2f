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

        public Distance(double value, UnitType unit)
        {
            Millimeters = value * MillimetersIn(unit);
        }

        public double Millimeters { get; set; }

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
