namespace LorlaZo
{
    public static class ExportConstants
    {
        /// <summary>
        /// Equals pi/2, a right angle in radians.
        /// </summary>
        public const double referenceAngle = System.Math.PI / 2;

        public const double directionValue = 100;

        public const double minDistance = 0.26d;

        /// <summary>
        /// A value of 1 stands for the option to include all parts.
        /// </summary>
        public const int allParts = 1;

        public const int lenghtMultiplier = 200;

        /// <summary>
        /// Number of decimal places used for exported numbers.
        /// </summary>
        public const int decimalPrecision = 3;

        // Machine Types
        public const string machineTypeHMZ = "HMZ";
        public const string machineTypeHMD = "HMD";

        // Sawlist names
        public const string sawListM311 = "M311";
        /// <summary>
        /// Has the same text as machineTypeHMZ but is a separate constant, so the saw-list name can
        /// change without changing the machine type.
        /// </summary>
        public const string sawListHMZ = "HMZ";

        // UDAs
        public const string projectNumberUDAString = "PROJECT_USERFIELD_1";
        public const string partNumberUDAString = "PART_POS";
        public const string assemblyNumberUDAString = "ASSEMBLY_POS";
        public const string lstFileExtension = ".lst";

        public enum PolygonGroupTypes
        {
            CUT,
            NOTCH
        }

        public enum sortType
        {
            X_Up,
            X_Down,
            Y_Up,
            Y_Down,
            Z_Up,
            Z_Down
        }
    }
}
