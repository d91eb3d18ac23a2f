namespace CS_Exchange_Coordinate_Points_m003
{
    /// <summary>
    /// Names, numbers and message keys of the import and export.
    /// </summary>
    public class constants
    {
        /// <summary>
        /// Value of a start or end row that is not given: the reading runs from the first data row
        /// or to the end of the file.
        /// </summary>
        public const int IMPORT_ROW_NOT_SET = -1;
        /// <summary>
        /// First data line of a text file; line 1 holds the export's header.
        /// </summary>
        public const int FIRST_TEXT_ROW_NO = 2;
        /// <summary>
        /// Columns of an import row, the same as the export writes.
        /// </summary>
        public const int NO_OF_IMPORT_FILE_COLUMNS = 23;
        /// <summary>
        /// Number of checked UCSs whose positions an import writes into user attributes.
        /// </summary>
        public const int NO_OF_POSITIONS_TO_UDA = 3;
        /// <summary>
        /// Millimetres in an inch, the divisor for inch units.
        /// </summary>
        public const double INCH = 25.4;

        /// <summary>
        /// Separator between the columns of an exported text file.
        /// </summary>
        public const string CSV_SEPARATOR = ";";
        /// <summary>
        /// Joins a point name and its UCS number, and the parts of built attribute names.
        /// </summary>
        public const string SEPARATOR = "_";

        /// <summary>
        /// User attribute holding the point name of a copy; the export reads the same one.
        /// </summary>
        public const string CP_NAME_UDA = "CP_NAME";
        public const string FABRICATION_POINT_NAME = CP_NAME_UDA;
        /// <summary>
        /// Stem of the eight point attributes: the stem and 1 to 8.
        /// </summary>
        public const string FABRICATION_POINT_2_8_VARIANT_UDA = "CP_UDA_";
        public const string UDA1_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "1";
        public const string UDA2_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "2";
        public const string UDA3_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "3";
        public const string UDA4_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "4";
        public const string UDA5_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "5";
        public const string UDA6_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "6";
        public const string UDA7_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "7";
        public const string UDA8_UDA = FABRICATION_POINT_2_8_VARIANT_UDA + "8";
        /// <summary>
        /// Endings of the position attributes "uda_N" + ending, and the stem of the X Y Z attribute.
        /// </summary>
        public const string X = "_X";
        public const string Y = "_Y";
        public const string Z = "_Z";
        public const string X_Y_Z_IN_UCS_UDA = "XYZ_IN_UCS_";

        /// <summary>
        /// The UCS custom part, its axis beams and its attributes. The comment is also the user
        /// attribute of the X axis beam and the ending of "uda_N" comment attributes.
        /// </summary>
        public const string USER_COORDINATE_NAME = "USER_COORDINATE_SYSTEM";
        public const string USER_COORDINATE_X_NAME = "UCS_X";
        public const string USER_COORDINATE_Y_NAME = "UCS_Y";
        public const string UCS_X_COMMENT = "_COMMENT";
        public const string UCS_NAME = "UCS_NAME";
        /// <summary>
        /// The global system in the lists while no UCS part stands at the global origin, and the
        /// ID that marks it.
        /// </summary>
        public const string GLOBAL_UCS_NAME = "Global";
        public const int GLOBAL_UCS_SYMBOLIC_ID = -1;

        /// <summary>
        /// Vertical beam marking a point name used at more than one place.
        /// </summary>
        public const double MARKING_OBJECT_HEIGHT = 1000;
        public const string MARKING_OBJECT_PROFILE = "D50";
        public const string MARKING_OBJECT_CLASS = "2";

        /// <summary>
        /// Message keys, given to the localization.
        /// </summary>
        public const string NOFILE = "No file name is given.";
        public const string WRONGFILE = "Wrong value in file";
        public const string LINE = "line";
        public const string COLUMN = "column";
        public const string FILE = "File '";
        public const string COULDNTREAD = " could not be read.";
        public const string WRONGFORMAT = "Wrong format in row";
        public const string ROUNDINGSTRING = "The number of decimals is not a whole number; 2 decimals are used.";
        public const string SAMEUDACPNAME = "Several objects have the same point name; only the first is exported (see the log).";
        public const string SUCCEXPORT = "successfully exported";
        public const string EXISTSIMILAR = "An identical object already stands where point ";
        public const string ISBEINGCREATED = " is being created. Yes: delete the existing object, No: keep both, Cancel: remove the new one.";
        public const string TSCREATE = "Create object";
    }
}
