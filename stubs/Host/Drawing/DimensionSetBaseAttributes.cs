// Part of the stand-in for the CAD host's API: the attributes common to dimension sets: the kind of
// dimension, its colour and how its value is written (unit, precision, format).
namespace Tekla.Structures.Drawing
{
    public class DimensionSetBaseAttributes
    {
        public enum DimensionTypes
        {
            Relative,
            Absolute,
        }

        public enum DimensionValueUnits
        {
            Millimeter,
            Centimeter,
            Meter,
            Automatic,
            Inch,
        }

        /// <summary>The step the value is rounded to: 1, 0.1 or 0.01 of the unit.</summary>
        public enum DimensionValuePrecisions
        {
            OnePerOne,
            OnePerTen,
            OnePerHundred,
            OnePerTwo,
            OnePerThree,
            OnePerFour,
            OnePerEight,
            OnePerSixteen,
            OnePerThirtyTwo,
            OnePerThousand,
        }

        /// <summary>The stand-in writes values as decimal numbers only (the precision rounds them).</summary>
        public enum DimensionValueFormats
        {
            Decimal,
            NoDecimals,
            OneOptionalDecimal,
            OneDecimal,
            TwoOptionalDecimals,
            TwoDecimals,
            ThreeOptionalDecimals,
            ThreeDecimals,
            Fractions,
        }

        public class DimensionFormatAttributes
        {
            public DimensionFormatAttributes()
            {
            }

            public DimensionFormatAttributes(DimensionValuePrecisions precision, DimensionValueFormats format, DimensionValueUnits unit)
            {
                Precision = precision;
                Format = format;
                Unit = unit;
            }

            public DimensionValuePrecisions Precision { get; set; }

            public DimensionValueFormats Format { get; set; }

            public DimensionValueUnits Unit { get; set; }

            /// <summary>The length (millimetres) in the unit, rounded to the precision, as text.</summary>
            internal string Write(double length)
            {
                double unit = Unit == DimensionValueUnits.Meter ? 1000.0 : Unit == DimensionValueUnits.Centimeter ? 10.0 : Unit == DimensionValueUnits.Inch ? 25.4 : 1.0;
                double step = Precision == DimensionValuePrecisions.OnePerHundred ? 0.01 : Precision == DimensionValuePrecisions.OnePerTen ? 0.1 : Step(Precision);
                double value = System.Math.Round(length / unit / step) * step;
                return System.Math.Round(value, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            /// <summary>The rounding step of the other precisions (1 for one per one).</summary>
            private static double Step(DimensionValuePrecisions precision)
            {
                switch (precision)
                {
                    case DimensionValuePrecisions.OnePerTwo: return 1.0 / 2;
                    case DimensionValuePrecisions.OnePerThree: return 1.0 / 3;
                    case DimensionValuePrecisions.OnePerFour: return 1.0 / 4;
                    case DimensionValuePrecisions.OnePerEight: return 1.0 / 8;
                    case DimensionValuePrecisions.OnePerSixteen: return 1.0 / 16;
                    case DimensionValuePrecisions.OnePerThirtyTwo: return 1.0 / 32;
                    case DimensionValuePrecisions.OnePerThousand: return 0.001;
                    default: return 1.0;
                }
            }
        }

        /// <summary>Whether the set stays where it is put (Fixed) or may be moved by automatic placing (Free).</summary>
        public enum Placings
        {
            Fixed,
            Free,
        }

        public class DimensionPlacingAttributes
        {
            public Placings Placing { get; set; }

            /// <summary>How far automatic placing may move the set.</summary>
            public PlacingDistance Distance { get; set; } = new PlacingDistance();
        }

        /// <summary>The kind of a curved dimension.</summary>
        public enum CurvedDimensionTypes
        {
            Relative,
            Absolute,
        }

        /// <summary>Whether the dimension draws extension lines.</summary>
        public enum ExtensionLineTypes
        {
            No,
            Yes,
        }

        public DimensionTypes DimensionType { get; set; }

        public ExtensionLineTypes ExtensionLine { get; set; } = ExtensionLineTypes.Yes;

        public DimensionPlacingAttributes Placing { get; set; } = new DimensionPlacingAttributes();

        public DrawingColors Color { get; set; } = DrawingColors.Black;

        public DimensionFormatAttributes Format { get; set; } = new DimensionFormatAttributes();
    }
}
