namespace BraraLia
{
    /// <summary>
    /// Holding all constants for Import Dialog, Export Dialog and Helper classes
    /// </summary>
    public class constants
    {
        /// <summary>
        /// Short name of application, used in Revision Dialog to remove old attributes
        /// </summary>
        public const string APP_NAME_SHORT = "albl_CS_RFEM_Import";


        /// <summary>
        /// selection from combo box member
        /// </summary>
        public const int COMBO_MEMBER = 0;
        /// <summary>
        /// selection from combo box line
        /// </summary>
        public const int COMBO_LINE = 1;

        /// <summary>
        /// Index of the set-of-members entry in a combo box selection.
        /// </summary>
        public const int COMBO_SET_OF_MEMBER = 1;

        /// <summary>
        /// Sheet positions in the import workbook, 0 to 6. The order matches the sheet name
        /// constants set in the static constructor, so a sheet added or moved needs both lists
        /// changed together.
        /// </summary>
        public const int NODES_SHEET_NO = 0;
        public const int LINES_SHEET_NO = 1;
        public const int MATERIALS_SHEET_NO = 2;
        public const int MEMBERS_SHEET_NO = 3;
        public const int SETS_OF_MEMBERS_SHEET_NO = 4;
        public const int LONGITUDAL_REINFORCEMENT_SHEET_SHEET_NO = 5;
        /// <summary>
        /// Index 6 is the last sheet. NO_OF_USES_IN_EXCEL is 8, so it is not a count of these sheet
        /// indices.
        /// </summary>
        public const int SHEAR_REINFORCEMENT_PROVIDE_SHEET_NO = 6;

        /// <summary>
        /// value to identify that row is not set
        /// </summary>
        public static readonly int IMPORT_ROW_NOT_SET;
        /// <summary>
        /// assigning the first row where data is written in excel
        /// </summary>
        public static readonly int FIRST_EXCEL_ROW_NO;
        /// <summary>
        /// Rebar position flag: 0 is the top layer and 1 is the bottom layer.
        /// </summary>
        public const int REBAR_TOP = 0;
        public const int REBAR_BOTTOM = 1;

        /// <summary>
        /// assigning the first row where data is written in text file
        /// </summary>
        public static readonly int FIRST_TEXT_ROW_NO;
        /// <summary>
        /// No of uses in RFEM file: nodes, lines, material, members
        /// </summary>
        public static readonly int NO_OF_USES_IN_EXCEL;
        /// <summary>
        /// Maximum no of colums used in import File
        /// </summary>
        public static readonly int NO_OF_IMPORT_FILE_COLUMNS;
        /// <summary>
        /// file not found
        /// </summary>
        public static readonly string NOFILE;
        /// <summary>
        /// Element with similar position already exists, stop creating
        /// </summary>
        public static readonly string EXISTSIMILAR;
        /// <summary>
        /// Member with identical start and end point is being created
        /// </summary>
        public static readonly string ISBEINGCREATED;
        /// <summary>
        /// teklastructures creates supplementary object
        /// </summary>
        public static readonly string TSCREATE;
        /// <summary>
        /// beam could have stiffeners, crane-rail or openings
        /// </summary>
        public static readonly string BEAMALLOWED;
        public static readonly string WRONGFILE;
        /// <summary>
        /// Fallback values used when the import data gives no profile, material, cover or grade.
        /// They must be names the model already knows, or the created object has no valid profile
        /// or material.
        /// </summary>
        public const string DEFAULT_PROFILE = "600/300";
        public const string DEFAULT_MATERIAL = "C28/35";
        public const int    DEFAULT_COVER_THICKNESS = 90;
        /// <summary>
        /// Increment for cover thickness in mm. Starting from the default of 90, the steps give
        /// 140, 190 and so on.
        /// </summary>
        public const int    COVER_THICKNESS_STEP = 50;
        public const string DEFAULT_GRADE = "A500HW";
        /// <summary>
        /// convert meters to mm, RFEM in meters, TS in mm
        /// </summary>
        public const double M_TO_MM = 1000;
        /// <summary>
        /// Line: strings used in RFEM dialog
        /// </summary>
        public static readonly string LINE;
        /// <summary>
        /// Column: strings used in RFEM dialog
        /// </summary>
        public static readonly string COLUMN;
        /// <summary>
        /// File: strings used in RFEM dialog
        /// </summary>
        public static readonly string FILE;
        /// <summary>
        /// could not read: strings used in RFEM dialog
        /// </summary>
        public static readonly string COULDNTREAD;
        /// <summary>
        /// wrong format: strings used in RFEM dialog
        /// </summary>
        public static readonly string WRONGFORMAT;
        /// <summary>
        /// Object ID: strings used in RFEM dialog
        /// </summary>
        public static readonly string OBJECTID;
        /// <summary>
        /// Don't find Object : strings used in RFEM dialog
        /// </summary>
        public static readonly string NOOBJECT;
        /// <summary>
        /// rounding : strings used in RFEM dialog
        /// </summary>
        public static readonly string ROUNDINGSTRING;
        /// <summary>
        /// multiple objects found: strings used in RFEM dialog
        /// </summary>
        public static readonly string SAMEUDACPNAME;
        /// <summary>
        /// successfully exported: strings used in RFEM dialog
        /// </summary>
        public static readonly string SUCCEXPORT;
        // This sheet name is necessary for export to RFEM    
        public static readonly string NODES_SHEET_NAME;
        // This sheet name is necessary for export to RFEM    
        public static readonly string LINES_SHEET_NAME;
        // This sheet name is necessary for export to RFEM    
        public static readonly string MATERIALS_SHEET_NAME;
        // This sheet name is necessary for export to RFEM    
        public static readonly string MEMBERS_SHEET_NAME;
        // This sheet name is necessary for export to RFEM    
        public static readonly string SETS_OF_MEMBERS_SHEET_NAME;
        // This sheet name is necessary for export to RFEM    
        public static readonly string LONGITUDAL_REINFORCEMENT_SHEET_NAME;
        // This sheet name is necessary for export to RFEM    
        public static readonly string SHEAR_REINFORCEMENT_PROVIDE_SHEET_NAME;
        public static readonly string ERROR_MATERIAL;
        public static readonly string ERROR_LINE;
        public static readonly string ERROR_POINT;
        public static readonly string ERROR_MEMBER_ADD;
        public static readonly string REBAR_HEADLINE_IDENTIFICATOR;
        public static readonly string REBAR_PROFILE_IDENTIFICATOR;
        /// <summary>
        /// Message tail for a sheet that could not be read, and for a cell in a wrong format
        /// </summary>
        public const string FILE_ERROR = "Could not read the sheet";
        public const string IN_CELL = " in cell.";
        /// <summary>
        /// Decimal commas in the cells are read as points
        /// </summary>
        public const string ITEM_DELIMITER_COMMA = ",";
        public const string ITEM_DELIMITER_POINT = ".";
        /// <summary>
        /// Markers of the top and bottom layer in a longitudinal rebar's position cell
        /// </summary>
        public const string REBAR_POSITION_TOP_RIGHT = "top";
        public const string REBAR_POSITION_BOTTOM_RIGHT = "bottom";


        /// <summary>
        /// The static constructor runs once, before the first access to any static member. The
        /// readonly fields declared without a value get their only assignment here, so a new
        /// readonly field left out of this block stays null or 0.
        /// </summary>
        static constants()
        {
            // Data rows begin at FIRST_EXCEL_ROW_NO or FIRST_TEXT_ROW_NO, both 3, so -1 can never
            // match a real row and marks a row as unset.
            IMPORT_ROW_NOT_SET = -1;
            // Rows before row 3 are not read as data. Changing this shifts every imported record
            // by the same number of rows.
            FIRST_EXCEL_ROW_NO = 3;
            FIRST_TEXT_ROW_NO = 3;
            NO_OF_USES_IN_EXCEL = 8;
            // Upper bound on the columns read from one import row. A file with more columns has
            // the extra ones left out.
            NO_OF_IMPORT_FILE_COLUMNS = 23;
            // This is a format string with two placeholders, {0} for the file name and {1} for the
            // item skipped. It needs string.Format with two arguments, or it throws
            // FormatException.
            NOFILE = "Could not find the file \"{0}\" for " + "export: skipping \"{1}\".\n";
            EXISTSIMILAR = "Element with similar position already " + "exists. Creation of new Member Aborted.";
            ISBEINGCREATED = "Member with identical start and end point " + "is being created. Starting point and ending point" + " cannot be identitical";
            TSCREATE = "Tekla Structures Created Supplementary Object." +
              " Please delete manually";
            BEAMALLOWED = "Beam could have stiffeners, crane-rail or" +
              " openings, assigned to it as child.";

            // Single placeholder {0} for the file name.
            WRONGFILE = "Could not find the file : {0}";
            LINE = "Line";
            COLUMN = "Column";
            FILE = "File";
            COULDNTREAD = "Could not read";
            WRONGFORMAT = "Wrong format";
            OBJECTID = "Object ID";
            NOOBJECT = "Don't find Object";
            ROUNDINGSTRING = "rounding";
            SAMEUDACPNAME = "multiple objects found";
            SUCCEXPORT = "successfully exported X,---";
            // This sheet name is necessary for import from RFEM    
            NODES_SHEET_NAME = "Nodes";
            // This sheet name is necessary for import from RFEM    
            LINES_SHEET_NAME = "Lines";
            // This sheet name is necessary for import from RFEM    
            MATERIALS_SHEET_NAME = "Materials";
            // This sheet name is necessary for import from RFEM    
            MEMBERS_SHEET_NAME = "Members";
            // This sheet name is necessary for import from RFEM    
            SETS_OF_MEMBERS_SHEET_NAME = "Sets_of_Members";

            // This sheet name is necessary for import from RFEM    
            LONGITUDAL_REINFORCEMENT_SHEET_NAME = "Longitudal Reinf.";

            // This sheet name is necessary for import from RFEM    
            SHEAR_REINFORCEMENT_PROVIDE_SHEET_NAME = "Shear Reinf.";

            // Message texts for failures while building a member. They are shown to the user as
            // they stand.
            ERROR_MATERIAL = "Setting material failed!";
            ERROR_LINE = "Could not find the perpendicular line " +
              "needed to find the outline of the member";
            ERROR_POINT = "Could not find the point in a line where " +
              "member should be placed.";
            // Single placeholder {0}, filled with the member that could not be added.
            ERROR_MEMBER_ADD = "The following member could not be added,probably already exists as supplementary object: \"{0}\"";
            // Markers used to recognise rebar rows and rebar profile cells in the import data. A
            // match is case-sensitive unless the caller says otherwise.
            REBAR_HEADLINE_IDENTIFICATOR = "R";
            REBAR_PROFILE_IDENTIFICATOR  = "dp";
        }
    }
}
