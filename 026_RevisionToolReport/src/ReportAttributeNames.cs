/*
 * Holds the fixed text keys, unit labels, CSV file names, separator lines and small integer
 * constants used by the revision report code, all under one type. Each member is a const, so its
 * value is fixed at compile time and copied into every place that uses it. The type has no state
 * and no methods, and callers only read its members by name. Matching goes by the string value, so
 * what counts for other code is the exact text on the right, including its case and spelling.
 */
using System;

/// <summary>
/// Nothing here is created or changed at run time, and internal keeps these names within this
/// assembly.
/// </summary>
internal class ReportAttributeNames
{
    /// <summary>
    /// Most values join words with underscores and keep mixed case, so each one must be written
    /// exactly as it appears wherever it is matched against existing text.
    /// </summary>
    public const string New = "New";
    public const string AngleAbove = "Angle_Above";
    public const string AngleBelow = "Angle_Below";
    public const string Area = "Area";
    public const string AroundWeld = "Around_Weld";
    public const string AssemblyCount = "Assembly_count";
    public const string BoltChanged = "Bolt_changed";
    public const string WeldChanged = "Weld_changed";
    public const string AssemblyMoved = "Assembly_moved";
    public const string AssemblyName = "Assembly_Name";
    public const string AssemblyNumber = "Assembly_Number";
    public const string Bolt = "Bolt";
    public const string BoltsChanged = "Bolts_changed";
    public const string Number = "Number";
    /// <summary>
    /// The length units run mm, cm and m, each with a 2 and a 3 suffixed form, and the weight units
    /// kg and t come further down.
    /// </summary>
    public const string UnitCm = "cm";
    public const string UnitCm2 = "cm2";
    public const string UnitCm3 = "cm3";
    public const string ClassLabel = "Class";
    /// <summary>
    /// The four CSV names carry no directory, so the folder they are used from depends on whichever
    /// code joins them to a path.
    /// </summary>
    public const string AssembliesConfigFile = "config_assemblies.csv";
    public const string AssembliesCountConfigFile = "config_assemblies_count.csv";
    public const string PartsConfigFile = "config_parts.csv";
    public const string PartsCountConfigFile = "config_parts_count.csv";
    public const string ConnectAssemblies = "Connect_Assemblies";
    public const string ContourAbove = "Contour_Above";
    public const string ContourBelow = "Contour_Below";
    /// <summary>
    /// Yes and YesUpper differ only in case, so an ordinal comparison treats them as different
    /// values while a case-insensitive one does not.
    /// </summary>
    public const string Yes = "Yes";
    public const string Deleted = "Deleted";
    public const string DistanceBetweenBoltChanged = "Distance_between_bolt_changed";
    public const string EffectiveThroatAbove = "Effective_Throat_Above";
    public const string EffectiveThroatBelow = "Effective_Throat_Below";
    public const string ElectrodeClassification = "Electrode_Classification";
    public const string ElectrodeCoefficient = "Electrode_Coefficient";
    public const string ElectrodeStrength = "Electrode_Strength";
    public const string RevisionToolReport = "Revision_tool_report";
    public const string Finish = "Finish";
    public const string FinishAbove = "Finish_Above";
    public const string FinishBelow = "Finish_Below";
    public const string GeometryChangedGlobal = "Geometry_changed_global";
    public const string GeometryChangedLocal = "Geometry_changed_local";
    /// <summary>
    /// Hole1 to Hole5, like the Part, Washer and Nut series below, are numbered keys with one
    /// constant per slot, so a further slot needs its own new constant.
    /// </summary>
    public const string Hole1 = "Hole_1";
    public const string Hole2 = "Hole_2";
    public const string Hole3 = "Hole_3";
    public const string Hole4 = "Hole_4";
    public const string Hole5 = "Hole_5";
    public const string HoleType = "Holetype";
    public const string Changed = "Changed";
    public const string Id = "ID";
    public const string UnitKg = "kg";
    public const string Length = "Length";
    public const string LengthAbove = "Length_Above";
    public const string LengthBelow = "Length_Below";
    /// <summary>
    /// The three dash separators differ only in length, with SeparatorLong the longest and
    /// SeparatorShort the shortest.
    /// </summary>
    public const string SeparatorLong = "-------------------";
    public const string MainObjectId = "Main_Object_ID";
    public const string Material = "Material";
    public const string SeparatorMedium = "----------------";
    public const string UnitM = "m";
    public const string UnitM2 = "m2";
    public const string UnitM3 = "m3";
    public const string UnitMm = "mm";
    public const string UnitMm2 = "mm2";
    public const string UnitMm3 = "mm3";
    public const string MovedBolts = "Moved_bolts";
    public const string Name = "Name";
    public const string NdtInspection = "NDT_Inspection";
    public const string NewOrigin = "New_Origin";
    public const string Weld = "Weld";
    public const string Nut1 = "Nut_1";
    public const string Nut2 = "Nut_2";
    public const string Part1 = "Part_1";
    public const string Part2 = "Part_2";
    public const string Part3 = "Part_3";
    public const string Part4 = "Part_4";
    public const string PartCount = "Part_count";
    public const string PartChanged = "Part_changed";
    public const string PartNumber = "Part_Number";
    public const string PartToBoltTo = "Part_to_bold_to";
    public const string Phase = "Phase";
    public const string PitchAbove = "Pitch_Above";
    public const string PitchBelow = "Pitch_Below";
    public const string PolygonWeld = "PolygonWeld";
    public const string PositionWeld = "Position_Weld";
    public const string PosNumber = "Pos_number";
    public const string Prefix = "Prefix";
    public const string PrefixAboveLine = "Prefix_Above_Line";
    public const string PrefixBelowLine = "Prefix_Below_Line";
    public const string ProcessType = "Proces_Type";
    public const string Profile = "Profile";
    public const string ReferenceLineChanged = "Reference_line_changed";
    public const string ReferenceText = "Reference_Text";
    public const string YesUpper = "YES";
    public const string RootFaceAbove = "Root_Face_Above";
    public const string RootFaceBelow = "Root_Face_Below";
    public const string RootOpeningAbove = "Root_Opening_Above";
    public const string RootOpeningBelow = "Root_Opening_Below";
    public const string RotateSlots = "Rotateslots";
    public const string Same = "Same";
    public const string SecondaryObjectId = "Secondary_Object_ID";
    public const string Shape = "Shape";
    public const string ShopWeld = "Shop_Weld";
    public const string SeparatorShort = "------------";
    public const string Size = "Size";
    public const string SizeAbove = "Size_Above";
    public const string SizeBelow = "Size_Below";
    public const string SlottedHoleX = "Slotted_hole_X";
    public const string SlottedHoleY = "Slotted_hole_Y";
    /// <summary>
    /// StandardName and StandardKind hold the same text, so a key built from either one matches the
    /// other.
    /// </summary>
    public const string StandardName = "Standard";
    public const string StandardKind = "Standard";
    public const string StartNumber = "Start_number";
    /// <summary>
    /// These integers hold exactly the values their names spell, from Zero to Six, listed out of
    /// order; being const, they can be used where a constant expression is required, such as a case
    /// label.
    /// </summary>
    public const int Six = 6;
    public const int Two = 2;
    public const int Three = 3;
    public const int One = 1;
    public const int Zero = 0;
    public const int Five = 5;
    public const int Four = 4;
    public const string Tolerance = "Tolerance";
    public const string UnitT = "t";
    /// <summary>
    /// RevisionReportTool uses spaces and a different word order from RevisionToolReport above, so
    /// the two are separate strings.
    /// </summary>
    public const string RevisionReportTool = "Revision Report Tool";
    public const string TotalPoints = "Total_Points";
    public const string Type = "Type";
    public const string TypeAbove = "Type_Above";
    public const string TypeBelow = "Type_Below";
    public const string Volume = "Volume";
    public const string Washer1 = "Washer_1";
    public const string Washer2 = "Washer_2";
    public const string Washer3 = "Washer_3";
    public const string Weight = "Weight";
    /// <summary>
    /// These Weld keys sit apart from Weld and WeldChanged earlier because the list is not sorted,
    /// so find or add a key by its value rather than by its position.
    /// </summary>
    public const string WeldGuid = "Weld_GUID";
    public const string WeldChangedGlobal = "Weld_Changed_Global";
    public const string WeldChangedLocal = "Weld_Changed_Local";
    public const string WeldId = "Weld_ID";
    public const string WeldNumber = "Weld_Number";
    public const string WeldNumberPrefix = "Weld_Number_Prefix";
    public const string WeldType = "Weld_Type";
}
