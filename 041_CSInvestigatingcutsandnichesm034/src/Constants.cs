using Tekla.Structures.Geometry3d;

namespace CS_Investigating_cuts_and_niches_m034
{
    /// <summary>
    /// The part's own constants: the unit points of the axes, the kinds of dimension, part and
    /// attribute target, the attribute type codes of the dialog's type lists, the marker attribute
    /// of the parts this tool makes, the default part lengths and the default attribute names.
    /// </summary>
    public static class Constants
    {
        /// <summary>Points 100 along each axis; new Vector(point) gives the axis direction.</summary>
        public static readonly Point defaultXPoint = new Point(100, 0, 0);
        public static readonly Point defaultYPoint = new Point(0, 100, 0);
        public static readonly Point defaultZPoint = new Point(0, 0, 100);

        /// <summary>The direction a distance is measured in: WIDTH along X, HEIGHT along Y, LENGTH along Z.</summary>
        public enum dimensionTypes
        {
            WIDTH,
            HEIGHT,
            LENGTH
        }

        /// <summary>The kinds of part the tool makes.</summary>
        public enum partTypes
        {
            CHAMFER = 1,
            NOTCH = 2,
            NARROWING = 3
        }

        /// <summary>The part kinds a user attribute goes to, in the order of the dialog's lists.</summary>
        public enum extraUDATypes
        {
            ALL = 0,
            CHAMFER = 1,
            NOTCH = 2,
            NARROWING = 3
        }

        /// <summary>Attribute type codes, in the order of the dialog's type lists.</summary>
        public const int stringType = 0;
        public const int intType = 1;
        public const int doubleType = 2;

        /// <summary>Attribute that marks the parts this tool made, so a later run can delete them.</summary>
        public const string internalUDAName = "CS_M034_PART";
        public const string internalUDAValue = "m034_200";

        /// <summary>Attribute that takes the comment of the made part.</summary>
        public const string Comment = "comment";

        /// <summary>Lengths used when the dialog gives none (or zero or less).</summary>
        public const double notchLength = 100.0;
        public const double narrowingLength = 100.0;

        /// <summary>Length attribute value of the parts whose length is not measured.</summary>
        public const string udaLength = "0";
        /// <summary>Value the height, width and length attributes start with.</summary>
        public const string udaStringDefaultValue = "";

        /// <summary>Attribute names used when the dialog leaves the name empty.</summary>
        public const string udaIDDefaultName = "CS_M034_ID";
        public const string udaHeightDefaultName = "CS_M034_HEIGHT";
        public const string udaWidthDefaultName = "CS_M034_WIDTH";
        public const string udaLengthDefaultName = "CS_M034_LENGTH";
        public const string uda1DefaultName = "CS_M034_UDA1";
        public const string uda2DefaultName = "CS_M034_UDA2";
        public const string uda3DefaultName = "CS_M034_UDA3";
        public const string uda4DefaultName = "CS_M034_UDA4";
        public const string uda5DefaultName = "CS_M034_UDA5";
        public const string uda6DefaultName = "CS_M034_UDA6";
        public const string uda7DefaultName = "CS_M034_UDA7";
        public const string uda8DefaultName = "CS_M034_UDA8";
        public const string uda9DefaultName = "CS_M034_UDA9";
        public const string uda10DefaultName = "CS_M034_UDA10";
        public const string uda11DefaultName = "CS_M034_UDA11";
        public const string uda12DefaultName = "CS_M034_UDA12";
        public const string uda13DefaultName = "CS_M034_UDA13";
        public const string uda14DefaultName = "CS_M034_UDA14";
        public const string uda15DefaultName = "CS_M034_UDA15";
    }
}
