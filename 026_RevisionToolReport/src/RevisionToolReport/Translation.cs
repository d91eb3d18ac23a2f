/*
 * Defines 186 string constants whose values all begin with "albl_" and act as label keys, not as
 * display text. Code that reads a constant by name, such as Translation.Parts_report, gets the key
 * string "albl_Parts_report" itself. The class holds no state and no logic, so no call order
 * applies. Because these are const fields, C# copies each value into every compiled call site, so
 * a changed value reaches another assembly only once that assembly is rebuilt.
 */
namespace RevisionToolReport
{
    /// <summary>
    /// Members are reached through the type name; there are no instance members, so an object made
    /// with the constructor carries no data.
    /// </summary>
    public class Translation
    {
        /// <summary>
        /// Empty public constructor; no constant depends on it, since a const field is static by
        /// definition.
        /// </summary>
        public Translation() {}
        /// <summary>
        /// A value usually repeats the constant's name after the "albl_" prefix, but not always in
        /// case, number or wording, so trace usage by the value string, e.g. Minutes holds the
        /// singular "albl_minute".
        /// </summary>
        public const string No_connection_to_model = "albl_No_connection_to_model";
        public const string Are_you_sure_you_want_to_stop_saving_to_database = "albl_Are_you_sure_you_want_to_stop_saving_to_database";
        /// <summary>
        /// Remaining_time through Seconds have names that fit a countdown label, with Calculating
        /// and Less_than_minute as alternatives to a minute and second figure.
        /// </summary>
        public const string Remaining_time = "albl_Remaining_time";
        public const string Calculating = "albl_Calculating";
        public const string Less_than_minute = "albl_Less_than_minute";
        public const string Minutes = "albl_minute";
        public const string Seconds = "albl_seconds";
        public const string Please_choose_sessions_or_choose_different_sessions = "albl_Please_choose_sessions_or_choose_different_sessions";
        public const string Are_you_sure_you_want_to_delete_this_time_session = "albl_Are_you_sure_you_want_to_delete_this_time_session";
        public const string Excel_file_not_created = "albl_Excel_file_not_created";
        /// <summary>
        /// The four report keys cover parts, assemblies, bolts and welds, the same four object
        /// kinds that the later New, Changed and Deleted keys cover.
        /// </summary>
        public const string Parts_report = "albl_Parts_report";
        public const string Assemblies_report = "albl_Assemblies_report";
        public const string Bolts_report = "albl_Bolts_report";
        public const string Welds_report = "albl_Welds_report";
        /// <summary>
        /// Asm_changed_weld holds "albl_Weld_changed", whose words differ from the constant's name;
        /// any comparison or stored key sees only that value.
        /// </summary>
        public const string Asm_changed_weld = "albl_Weld_changed";
        public const string Part_Count = "albl_Parts_count";
        /// <summary>
        /// Compare_complete and CompareComplete, further down, hold the same value
        /// "albl_Compare_complete", so either name yields an identical string and an equality check
        /// between them succeeds.
        /// </summary>
        public const string Compare_complete = "albl_Compare_complete";
        public const string Part_not_found_in_actual_model = "albl_Part_not_found_in_actual_model";
        /// <summary>
        /// ID through Class have names that fit part and assembly attributes, kept as single-word
        /// keys, for example Weight gives "albl_Weight".
        /// </summary>
        public const string ID = "albl_ID";
        public const string Part_No = "albl_Part_No";
        public const string Asm_No = "albl_Asm_No";
        public const string Phase = "albl_Phase";
        public const string Profile = "albl_Profile";
        public const string Material = "albl_Material";
        public const string Length = "albl_Length";
        public const string Weight = "albl_Weight";
        public const string Volume = "albl_Volume";
        public const string Area = "albl_Area";
        public const string Name = "albl_Name";
        /// <summary>
        /// Finish maps to "albl_Finish_r", not "albl_Finish", so prefixing "albl_" to the
        /// constant's name would not rebuild this key.
        /// </summary>
        public const string Finish = "albl_Finish_r";
        public const string Class = "albl_Class";
        /// <summary>
        /// These four keys pair a kind of change, such as reference line, local geometry, global
        /// geometry or bolts, with a part.
        /// </summary>
        public const string Reference_line_change = "albl_Reference_line_change";
        public const string Geometry_change_local = "albl_Geometry_change_local";
        public const string Geometry_change_global = "albl_Geometry_change_global";
        public const string Bolts_changed = "albl_Bolts_changed";
        /// <summary>
        /// Size through Part_4 follow bolt settings and the parts a bolt joins, with numbered Hole,
        /// Washer, Nut and Part keys that each yield their own distinct string.
        /// </summary>
        public const string Size = "albl_Size";
        public const string Standard = "albl_Standard";
        public const string Type = "albl_Type";
        public const string Number = "albl_Number";
        public const string Shape = "albl_Shape";
        public const string Tolerance = "albl_Tolerance";
        public const string Holetype = "albl_Holetype";
        public const string Slotted_Hole_X = "albl_Slotted_Hole_X";
        public const string Slotted_Hole_Y = "albl_Slotted_Hole_Y";
        public const string Rotateslots = "albl_Rotateslots";
        public const string Bolt = "albl_Bolt";
        public const string Washer_1 = "albl_Washer_1";
        public const string Hole_1 = "albl_Hole_1";
        public const string Hole_2 = "albl_Hole_2";
        public const string Hole_3 = "albl_Hole_3";
        public const string Hole_4 = "albl_Hole_4";
        public const string Hole_5 = "albl_Hole_5";
        public const string Washer_2 = "albl_Washer_2";
        public const string Washer_3 = "albl_Washer_3";
        public const string Nut_1 = "albl_Nut_1";
        public const string Nut_2 = "albl_Nut_2";
        /// <summary>
        /// Part_To_Bold_To and, below, Distance_between_bold_changed hold values that spell the
        /// names exactly, so any match must use these spellings.
        /// </summary>
        public const string Part_To_Bold_To = "albl_Part_To_Bold_To";
        public const string Part_1 = "albl_Part_1";
        public const string Part_2 = "albl_Part_2";
        public const string Part_3 = "albl_Part_3";
        public const string Part_4 = "albl_Part_4";
        public const string Distance_between_bold_changed = "albl_Distance_between_bold_changed";
        public const string Moved_bolts = "albl_Moved_bolts";
        public const string Pos_No = "albl_Pos_No";
        public const string Prefix = "albl_Prefix";
        public const string Start_number = "albl_Start_number";
        /// <summary>
        /// For each of part, assembly, bolt and weld there is a Changed, New and Deleted key,
        /// twelve in all, with Assembly_moved and Part_changed alongside.
        /// </summary>
        public const string Assembly_moved = "albl_Assembly_moved";
        public const string Part_changed = "albl_Part_changed";
        public const string Changed_part = "albl_Changed_part";
        public const string New_part = "albl_New_part";
        public const string Deleted_part = "albl_Deleted_part";
        public const string Changed_assembly = "albl_Changed_assembly";
        public const string New_assembly = "albl_New_assembly";
        public const string Deleted_assembly = "albl_Deleted_assembly";
        public const string Changed_bolt = "albl_Changed_bolt";
        public const string New_bolt = "albl_New_bolt";
        public const string Deleted_bolt = "albl_Deleted_bolt";
        public const string Changed_weld = "albl_Changed_weld";
        public const string New_weld = "albl_New_weld";
        public const string Deleted_weld = "albl_Deleted_weld";
        /// <summary>
        /// Weld attribute keys mostly come in Above and Below pairs, e.g. AngleAbove
        /// "albl_Angle_above" and AngleBelow "albl_Angle_below".
        /// </summary>
        public const string WeldGuid = "albl_Weld_GUID";
        public const string WeldType = "albl_Weld_type";
        public const string AngleAbove = "albl_Angle_above";
        public const string AngleBelow = "albl_Angle_below";
        public const string AroundWeld = "albl_Around_weld";
        public const string ConnectAssemblies = "albl_Connect_assemblies";
        public const string ContourAbove = "albl_Contour_above";
        public const string ContourBelow = "albl_Contour_below";
        public const string EffectiveThroatAbove = "albl_Effective_throat_above";
        public const string EffectiveThroatBelow = "albl_Effective_throat_below";
        public const string ElectrodeClasification = "albl_Electrode_clasification";
        public const string ElectrodeCoeficient = "albl_Electrode_coeficient";
        public const string ElectrodeStrength = "albl_Electrode_strength";
        public const string FinishAbove = "albl_Finish_above";
        public const string FinishBelow = "albl_Finish_below";
        public const string LengthAbove = "albl_Length_above";
        public const string LengthBelow = "albl_Length_below";
        public const string MainObjectID = "albl_Main_object_ID";
        public const string SecondaryObjectID = "albl_Secondary_object_ID";
        public const string NDTinspection = "albl_NDT_inspection";
        public const string PitchAbove = "albl_Pitch_above";
        public const string PitchBelow = "albl_Pitch_below";
        public const string PositionWeld = "albl_Position_weld";
        public const string PrefixAboveLine = "albl_Prefix_above_line";
        public const string PrefixBelowLine = "albl_Prefix_below_line";
        public const string ProcesType = "albl_Proces_type";
        public const string ReferenceText = "albl_Reference_text";
        public const string RootFaceAbove = "albl_Root_face_above";
        /// <summary>
        /// RootFaceBelow's value uses spaces, "albl_Root face below", while its partner
        /// RootFaceAbove uses underscores, so the pair differs in more than its last word.
        /// </summary>
        public const string RootFaceBelow = "albl_Root face below";
        public const string RootOpeningAbove = "albl_Root_opening_above";
        public const string RootOpeningBelow = "albl_Root_opening_below";
        public const string ShopWeld = "albl_Shop_weld";
        public const string SizeAbove = "albl_Size_above";
        public const string SizeBelow = "albl_Size_below";
        public const string TypeAbove = "albl_Type_above";
        public const string TypeBelow = "albl_Type_below";
        public const string WeldNumber = "albl_Weld_number";
        public const string WeldNumberPrefix = "albl_Weld_number_prefix";
        public const string WeldChangedGlobal = "albl_Weld_changed_global";
        public const string WeldChangedLocal = "albl_Weld_changed_local";
        public const string TotalPoints = "albl_Total_points";
        /// <summary>
        /// The three config keys have names fitting a missing config file, a fallback to defaults
        /// and an unreadable file.
        /// </summary>
        public const string Could_not_find_config_file = "albl_Could_not_find_config_file";
        public const string Loaded_default_values = "albl_Loaded_default_values";
        public const string Wrong_config_file = "albl_Wrong_config_file";
        /// <summary>
        /// RevisionPartList through SameString have names that fit report header fields and a New,
        /// Original or Same marker for compared values.
        /// </summary>
        public const string RevisionPartList = "albl_Revision_part_list";
        public const string Date = "albl_Date";
        public const string Model = "albl_Model";
        public const string Time = "albl_Time";
        public const string ProjectName = "albl_Project_name";
        public const string ComparedNumberingSessions = "albl_Compared_numbering_sessions";
        public const string NewString = "albl_New";
        public const string OriginalString = "albl_Original";
        public const string SameString = "albl_Same";
        /// <summary>
        /// Keys from here to Welds have names matching per-kind list sections, each with a changed,
        /// new and deleted heading plus an ID column key.
        /// </summary>
        public const string Changed_parts = "albl_Changed_parts";
        public const string Part = "albl_Part";
        public const string Assembly = "albl_Assembly";
        public const string Reference = "albl_Reference";
        public const string Geometry = "albl_Geometry";
        public const string Bolts = "albl_Bolts";
        public const string Line_changed = "albl_line_changed";
        public const string Changed_local = "albl_changed_local";
        public const string Changed_global = "albl_changed_global";
        public const string Changed = "albl_changed";
        public const string No = "albl_No";
        public const string Yes = "albl_Yes";
        public const string PartID = "albl_PartID";
        public const string New_parts_in_session = "albl_New_parts_in_session";
        public const string Deleted_parts_from_session = "albl_Deleted_parts_from_session";
        public const string Revision_assembly_list = "albl_Revision_assembly_list";
        public const string Changed_assemblies = "albl_Changed_assemblies";
        public const string Pos_Number = "albl_Pos_Number";
        public const string Moved = "albl_Moved";
        public const string Assembly_ID = "albl_Assembly_ID";
        public const string New_assemblies_in_session = "albl_New_assemblies_in_session";
        public const string Deleted_assemblies_in_session = "albl_Deleted_assemblies_in_session";
        public const string Revision_bolts_list = "albl_Revision_bolts_list";
        /// <summary>
        /// Changed_bolts ("albl_Changed_bolts") and ChangedBolts ("albl_Changed_Bolts") differ only
        /// in letter case: equal under a case-insensitive comparison, distinct under the default
        /// ordinal equality of string.
        /// </summary>
        public const string Changed_bolts = "albl_Changed_bolts";
        public const string Bolt_ID = "albl_Bolt_ID";
        public const string New_bolts = "albl_New_bolts";
        public const string Deleted_bolts = "albl_Deleted_bolts";
        public const string Revision_welds_list = "albl_Revision_welds_list";
        public const string Changed_welds = "albl_Changed_welds";
        public const string WeldID = "albl_Weld_ID";
        public const string New_welds = "albl_New_welds";
        public const string Deleted_welds = "albl_Deleted_welds";
        public const string Welds = "albl_Welds";
        /// <summary>
        /// TOTALCOUNTNEW holds "albl_New_total"; the value, not the upper-case name, is what any
        /// consumer receives.
        /// </summary>
        public const string TOTALCOUNTNEW = "albl_New_total";
        public const string DeletedObject = "albl_Deleted_object";
        public const string ChangedBolts = "albl_Changed_Bolts";
        public const string AssemblyCount = "albl_Assembly_Count";
        /// <summary>
        /// WriteError through StopCreatingExportFile have names that fit writing an output file and
        /// starting or stopping an export run.
        /// </summary>
        public const string WriteError = "albl_Write_Error";
        public const string CloseFile = "albl_Close_file";
        public const string CantWriteToOutputFile = "albl_Cant_write_to_output_file";
        public const string RunPart = "albl_Run_Part";
        public const string RunAssembly = "albl_Run_Assembly";
        public const string CreateExportFile = "albl_Create_export_file";
        public const string StopCreatingExportFile = "albl_Stop_creating_export_file";
        /// <summary>
        /// The three MessageToUser keys map to short status words, e.g. MessageToUserWorking gives
        /// "albl_Working".
        /// </summary>
        public const string MessageToUserReady = "albl_Ready";
        public const string MessageToUserWorking = "albl_Working";
        public const string MessageToUserCanceling = "albl_Canceling";
        /// <summary>
        /// CreateCSV and CreateXLS differ only in their format suffix, "albl_create_CSV" against
        /// "albl_create_XLS".
        /// </summary>
        public const string CreateCSV = "albl_create_CSV";
        public const string CreateXLS = "albl_create_XLS";
        public const string DatabaseCompare = "albl_Database_compare";
        public const string FileCreated = "albl_File_created";
        public const string CompareComplete = "albl_Compare_complete";
        /// <summary>
        /// SaveToDBStopped's value, "albl_Saving_to_database_stopped", reorders and lengthens the
        /// words of its name.
        /// </summary>
        public const string SaveToDBStopped = "albl_Saving_to_database_stopped";
    }
}
