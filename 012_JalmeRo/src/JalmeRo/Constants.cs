/*
 * Holds the shared enums, column and row indexes, sentinel values and lookup string tables, plus
 * three small records that pair a parameter, UDA or IFC name with a data type and comparison sign.
 * The string arrays line up by position with the enums, so an enum's ordinal selects its text. The
 * record classes store those enum values.
 */
namespace JalmeRo
{

    public class Constants
    {
        public enum 
            dataType
        {
            STRING,
            INTEGER,
            FLOAT,
            OPTION
        };

        /// <summary>
        /// Comparison signs. signStrings holds their lowercase text at the same positions, e.g.
        /// (int)signType.GE is 3 and signStrings[3] is "ge".
        /// </summary>
        public enum signType
        {
            EQ,
            GT,
            LT,
            GE,
            LE
        };

        /// <summary>
        /// NOT_SET is ordinal 0, so an unassigned paramType field reads NOT_SET. paramStrings
        /// spells it "NO_TYPE_SET" at index 0, while every other member matches its text; there are
        /// 15 entries in each.
        /// </summary>
        public enum paramType
        {
            NOT_SET,
            PROFILE,
            MATERIAL,
            CLASS,
            NAME,
            THICKNESS,
            HEIGHT,
            LENGTH,
            WEIGHT,
            TOP_LEVEL,
            BOT_LEVEL,
            CAST_UNIT_POS,
            ASSEMBLY_POS,
            PART_POS,
            CAST_UNIT_TYPE
        };

        /// <summary>
        /// Column positions of a parameter row, counted from 0. IFCColumns and UDAColumns below
        /// follow the same scheme, with the data type in column 2 of each.
        /// </summary>
        public enum paramColumns
        {
            ROW_NAME,
            PARAMETER_TYPE,
            SIGN_TYPE
        };

        public enum IFCColumns
        {
            ROW_NAME,
            IFC_NAME,
            DATA_TYPE,
            SIGN_TYPE
        };

        public enum UDAColumns
        {
            ROW_NAME,
            UDA_NAME,
            DATA_TYPE
        };
            
        /// <summary>
        /// Zero-based column indexes 0 to 10. Each quantity takes a MIN and MAX pair in adjacent
        /// columns, e.g. thickness in 2 and 3 and height in 4 and 5.
        /// </summary>
        public const int COL_ART_NO = 0;
        public const int COL_SECTION = 1;
        public const int COL_T_MIN = 2;
        public const int COL_T_MAX = 3;
        public const int COL_H_MIN = 4;
        public const int COL_H_MAX = 5;
        public const int COL_L_MIN = 6;
        public const int COL_L_MAX = 7;
        public const int COL_MATERIAL = 8;
        public const int COL_NAME = 9;
        public const int COL_CLASS = 10;

        /// <summary>
        /// -1 marks an import row that is not chosen. It has the same value as VALUE_NOT_IN_ARRAY
        /// but is a separate constant.
        /// </summary>
        public static readonly int IMPORT_ROW_NOT_SET= -1;

        /// <summary>
        /// No-rule sentinels: an empty string for text, and below it int.MinValue widened to
        /// double, -2147483648.0, for numbers.
        /// </summary>
        public const string NO_RULE_STRING = "";

        public const double NO_RULE_DOUBLE = int.MinValue;

        /// <summary>
        /// Fixed positions 0 to 5, in this order: file, parts, sheet, type, UDA and parameter
        /// lines.
        /// </summary>
        public const int XML_FILE_LINE_NO = 0;
        public const int XML_PARTS_LINE_NO = 1;
        public const int XML_SHEET_LINE_NO = 2;
        public const int XML_TYPE_LINE_NO = 3;
        public const int XML_UDA_LINE_NO = 4;
        public const int XML_PARAM_LINE_NO = 5;

        public static readonly int FIRST_EXCEL_ROW_NO = 2;
        public const int FIRST_PARAMETER_ROW_NO = 0;

        public static readonly int FIRST_TEXT_ROW_NO = 2;

        public const int MAX_PLATE_PROFILE_LENGTH = 5;
        /// <summary>
        /// FIRST_ROW_NAME plus an offset of 0 to 25 gives the 26 letters 'A' to 'Z'.
        /// </summary>
        public const char FIRST_ROW_NAME = 'A';
        public const int NO_OF_LETTERS_IN_EXCEL = 26;

        public static readonly int MAX_NO_OF_COLUMNS = 100;

        public static readonly int SELECT_ALL = 1;

        public const string CAST_IN_PLACE = "CIP";
        public const string PRECAST = "PRECAST";

        /// <summary>
        /// Object type codes 0 to 3, with OBJECT_TYPE_ALL as the last value.
        /// </summary>
        public const int OBJECT_TYPE_PART = 0;
        public const int OBJECT_TYPE_FASTENER = 1;
        public const int OBJECT_TYPE_IFC = 2;
        public const int OBJECT_TYPE_ALL = 3;

        public const string APP_NAME_SHORT = "telrolin_JalmeRo";
        public const string APP_NAME = "telrolin_JalmeRo_ML008)";
        public const string NO_FILE = "NO_FILE";

        public const string MODEL_DIRECTORY_STRING = @".\";
        public const string FULL_PATH_STRING = ":";


        /// <summary>
        /// 23 attribute names: 21 uppercase ones in alphabetical order, followed by two mixed-case
        /// names.
        /// </summary>
        public static readonly string[] plateStrings =
        {
            "ASSEMBLY_POS",
            "CAST_UNIT_POS",
            "CAST_UNIT_TYPE",
            "CLASS",
            "CONCRETE_QLTY",
            "DATA_SHEET_HEIGHT",
            "DATA_SHEET_LENGTH",
            "DATA_SHEET_NAME",
            "DATA_SHEET_PROFILE",
            "DATA_SHEET_THICKNESS",
            "DATA_SHEET_WEIGHT",
            "MATERIAL",
            "NAME",
            "PART_POS",
            "PLATE_SPECIFICATION",
            "PROCUREMENT_PART_GROUP",
            "SHEET_FORMAT",
            "SPECIFICATION",
            "STATUS",
            "TEKLA_BOT_LEVEL",
            "TEKLA_TOP_LEVEL",
            "DStatus",
            "XF_PatternList",
        };

        public static readonly string[] signStrings =
        {
            "eq",
            "gt",
            "lt",
            "ge",
            "le"
        };

        public static readonly string[] paramStrings =
        {
            "NO_TYPE_SET",
            "PROFILE",
            "MATERIAL",
            "CLASS",
            "NAME",
            "THICKNESS",
            "HEIGHT",
            "LENGTH",
            "WEIGHT",
            "TOP_LEVEL",
            "BOT_LEVEL",
            "CAST_UNIT_POS",
            "ASSEMBLY_POS",
            "PART_POS",
            "CAST_UNIT_TYPE"            
        };

        /// <summary>
        /// Type keywords matched to dataType by position: STRING is "string", INTEGER is "int",
        /// FLOAT is "double" and OPTION is "option".
        /// </summary>
        public static readonly string[] dataTypeStrings =
        {
            "string",
            "int",
            "double",
            "option"
        };

        /// <summary>
        /// Sentinel index -1, which lies outside every valid array position.
        /// </summary>
        public static readonly int VALUE_NOT_IN_ARRAY = -1;

    }

    /// <summary>
    /// Pairs a parameter kind with the comparison sign applied to it. The parameterless constructor
    /// leaves paramType at NOT_SET and singType at EQ, both ordinal 0.
    /// </summary>
    public class ParameterData
    {
        public Constants.paramType paramType;   
        public Constants.signType singType;     

        public ParameterData(Constants.paramType paramType, 
                            Constants.signType singType)
        {
            this.paramType = paramType;
            this.singType = singType;
        }

        public ParameterData() { }    
    }


    /// <summary>
    /// Names a UDA and its value type. With the empty constructor, UDAName is null and dataType is
    /// STRING.
    /// </summary>
    public class UDAData
    {
        public string UDAName;
        public Constants.dataType dataType;

        public UDAData(string UDAName, Constants.dataType dataType)
        {
            this.UDAName = UDAName;
            this.dataType = dataType;
        }

        public UDAData() { }
    }

    /// <summary>
    /// An IFC name with its data type and comparison sign. The empty constructor leaves IFCName
    /// null, dataType STRING and singType EQ.
    /// </summary>
    public class IFCData
    {
        public string IFCName;
        public Constants.dataType dataType;
        public Constants.signType singType;

        public IFCData(string IFCName, Constants.dataType dataType, 
                        Constants.signType singType)
        {
            this.dataType = dataType;
            this.singType = singType;
            this.IFCName = IFCName;
        }

        public IFCData() { }
    }

}
