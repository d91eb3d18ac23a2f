/*
 * Groups string constants under one static class: file names ending in .ail, a help file name, a
 * relative help page path, and a set of message identifiers that all start with albl_ and end with
 * an underscore.
 */
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;

namespace CS_Draw_Rebar_Symbols_DR002 {
    /// <summary>
    /// Every member is a public const, so its value is built into any assembly that reads it, and
    /// that assembly must be rebuilt after a value here changes.
    /// </summary>
    public static class Strings {
        public const string LocalizationFileName = "CS_Draw_Rebar_Symbols_(DR002).ail";
        public const string CommonLocalizationFile = "DotNetDialogStrings.ail";
        public const string MACRO_HELP_FILE_NAME = "CSDOTNET.chm";
        /// <summary>
        /// The path is URL-encoded: each %20 stands for a space in the folder and page names.
        /// </summary>
        public const string MACRO_HELP_LINK = "DR002%20-%20Draw%20Rebar%20Symbols/DR002%20-%20Draw%20Rebar%20Symbols.htm";
        /// <summary>
        /// From here on, each value is an identifier rather than display text, made from albl_ plus
        /// the sentence with underscores in place of spaces and punctuation.
        /// </summary>
        public const string HeightOfSymbolIsTooSmall = "albl_The_entered_height_of_a_symbol_is_too_small_";
        public const string ValueIsNotValidClassNumber = "albl_The_entered_value_is_not_a_valid_class_number_";
        public const string ValueIsNotValidThicknessOfLayer = "albl_The_entered_value_is_not_a_valid_thickness_of_a_layer_";
        public const string OffsetOfDimensionLineIsNotValidValue = "albl_The_offset_of_a_dimension_line_is_not_a_valid_value_";
        public const string MinimumDistanceIsNotValidValue = "albl_The_entered_minimum_distance_is_not_a_valid_value_";
        /// <summary>
        /// Identifiers for failures to reach the running application or to load symbol files.
        /// </summary>
        public const string ConnectionToTeklaFailed = "albl_The_connection_to_the_Tekla_Structures_failed_";
        public const string TeklaIsNotRunningOrModelIsNotOpened = "albl_The_program_Tekla_Structures_is_not_running_or_a_model_is_not_opened_";
        public const string SymbolFilesCannotBeLoaded = "albl_The_symbol_files_cannot_be_loaded_";
        /// <summary>
        /// Identifiers for empty selections of parts, views or rebars.
        /// </summary>
        public const string NoPartsSelected = "albl_No_parts_selected_";
        public const string NoViewsSelected = "albl_No_views_selected_";
        public const string NoPartsInSelectedViews = "albl_No_parts_in_the_selected_views_";
        public const string OpenDrawingOrSelectDrawingsInDrawingList = "albl_Please_open_a_drawing_or_select_drawings_in_the_drawing_list_";
        public const string NoRebarsSelected = "albl_No_rebars_selected_";
        /// <summary>
        /// Identifiers for a missing or unsupported drawing, then for failed changes to symbols,
        /// meshes and dimension lines.
        /// </summary>
        public const string DrawingIsNotOpened = "albl_Drawing_is_not_opened_";
        public const string CurrentTypeOfDrawingIsNotSupported = "albl_The_current_type_of_the_drawing_is_not_supported_";
        public const string CannotSetFixedPlacingOfSymbols = "albl_Cannot_set_the_fixed_placing_of_symbols_";
        public const string CannotModifyPropertiesOfMesh = "albl_Cannot_modify_the_properties_of_the_mesh_";
        public const string CannotCreateDimensionLine = "albl_Cannot_create_a_dimension_line_";
        public const string CannotModifyPropertiesOfDimensionLine = "albl_Cannot_modify_the_properties_of_the_dimension_line_";
    }
}
