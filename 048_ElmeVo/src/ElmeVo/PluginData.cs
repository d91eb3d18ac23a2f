/*
 * Holds the input settings of a Tekla Structures plugin as plain public fields. Each field is
 * bound by a StructuresField attribute to a plugin attribute of the same name, which the Tekla
 * plugin framework uses to fill the field. The settings come in repeated groups: headed rebar
 * above, main and below in the horizontal direction, plain horizontal and vertical rebar, rebar
 * windows, stirrup dimensions per bar size, numbered class and naming sets, offsets and
 * configuration file names. No logic runs here, so the code that reads an instance decides what
 * each value means. Only int, double and string fields appear, so every flag or option is stored
 * as an int.
 */
using System;

namespace ElmeVo
{
    /// <summary>
    /// The class has no constructor, field initializers or methods. A new instance therefore starts
    /// with 0 in every int, 0.0 in every double and null in every string until the framework or
    /// other code assigns them. All fields are public and writable, so any holder of the instance
    /// can change them.
    /// </summary>
    public class PluginData
    {
        #region Variables

        // Create Headed Rebar Above in Horizontal Direction

        [Tekla.Structures.Plugins.StructuresField("CreateAboveHoriz")]
        public int CreateAboveHoriz;

        /// <summary>
        /// Each of the three horizontal headed rebar groups pairs an int Create field with an int
        /// Met...Spa field. Both are ints rather than bools, so any check on them is a numeric
        /// comparison whose meaning is set by the reading code.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("MetAbovSpa")]
        public int MetAbovSpa;

        /// <summary>
        /// Each headed group has Top, Rest and Bot rows, each with type, diameter and spacing. Type
        /// and Dia are strings, so a diameter must be parsed to a number before any arithmetic; for
        /// example, a default instance holds null here, not 0.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("TopAbovType")]
        public string TopAbovType;

        [Tekla.Structures.Plugins.StructuresField("TopAbovDia")]
        public string TopAbovDia;

        /// <summary>
        /// Top and Bot spacing are one string each, while the Rest row below stores its spacing in
        /// three fields.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("TopAbovSpa")]
        public string TopAbovSpa;

        [Tekla.Structures.Plugins.StructuresField("RestAbovType")]
        public string RestAbovType;

        [Tekla.Structures.Plugins.StructuresField("RestAbovDia")]
        public string RestAbovDia;

        [Tekla.Structures.Plugins.StructuresField("RestAbovSpaL")]
        public string RestAbovSpaL;

        /// <summary>
        /// As a double this form can carry a fractional value, which the int form RestAbovSpaI
        /// cannot hold.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("RestAbovSpaD")]
        public double RestAbovSpaD;

        [Tekla.Structures.Plugins.StructuresField("RestAbovSpaI")]
        public int RestAbovSpaI;

        /// <summary>
        /// The Bot row repeats the Top row's three string fields with the Bot prefix and the same
        /// Abov stem.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("BotAbovType")]
        public string BotAbovType;

        [Tekla.Structures.Plugins.StructuresField("BotAbovDia")]
        public string BotAbovDia;

        [Tekla.Structures.Plugins.StructuresField("BotAbovSpa")]
        public string BotAbovSpa;

        // Create Headed Rebar Main in Horizontal Direction

        [Tekla.Structures.Plugins.StructuresField("CreateMainHoriz")]
        public int CreateMainHoriz;

        /// <summary>
        /// The Main group repeats the layout of the Above group under the Main stem. A field added
        /// to one group needs its own field and attribute name in each of the other groups as well.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("MetMainSpa")]
        public int MetMainSpa;

        [Tekla.Structures.Plugins.StructuresField("TopMainType")]
        public string TopMainType;

        [Tekla.Structures.Plugins.StructuresField("TopMainDia")]
        public string TopMainDia;

        [Tekla.Structures.Plugins.StructuresField("TopMainSpa")]
        public string TopMainSpa;

        [Tekla.Structures.Plugins.StructuresField("RestMainType")]
        public string RestMainType;

        [Tekla.Structures.Plugins.StructuresField("RestMainDia")]
        public string RestMainDia;

        /// <summary>
        /// Here the three Rest spacing fields are declared in I, D, L order, the reverse of the
        /// Above and Below groups. Each field is bound through the name in its attribute, so
        /// declaration order does not change which value a field receives.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("RestMainSpaI")]
        public int RestMainSpaI;

        [Tekla.Structures.Plugins.StructuresField("RestMainSpaD")]
        public double RestMainSpaD;

        [Tekla.Structures.Plugins.StructuresField("RestMainSpaL")]
        public string RestMainSpaL;

        [Tekla.Structures.Plugins.StructuresField("BotMainType")]
        public string BotMainType;

        [Tekla.Structures.Plugins.StructuresField("BotMainDia")]
        public string BotMainDia;

        [Tekla.Structures.Plugins.StructuresField("BotMainSpa")]
        public string BotMainSpa;

        // Create Headed Rebar Below in Horizontal Direction

        [Tekla.Structures.Plugins.StructuresField("CreateBelowHoriz")]
        public int CreateBelowHoriz;

        /// <summary>
        /// The Below group spells its stem in full, while the Above group uses Abov. Attribute
        /// names must be written exactly as they appear here to reach these fields.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("MetBelowSpa")]
        public int MetBelowSpa;

        [Tekla.Structures.Plugins.StructuresField("TopBelowType")]
        public string TopBelowType;

        [Tekla.Structures.Plugins.StructuresField("TopBelowDia")]
        public string TopBelowDia;

        [Tekla.Structures.Plugins.StructuresField("TopBelowSpa")]
        public string TopBelowSpa;

        [Tekla.Structures.Plugins.StructuresField("RestBelowType")]
        public string RestBelowType;

        [Tekla.Structures.Plugins.StructuresField("RestBelowDia")]
        public string RestBelowDia;

        /// <summary>
        /// Same three-form Rest spacing as the other headed groups: string L, double D and int I,
        /// each bound to a separate attribute.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("RestBelowSpaL")]
        public string RestBelowSpaL;

        [Tekla.Structures.Plugins.StructuresField("RestBelowSpaD")]
        public double RestBelowSpaD;

        [Tekla.Structures.Plugins.StructuresField("RestBelowSpaI")]
        public int RestBelowSpaI;

        [Tekla.Structures.Plugins.StructuresField("BotBelowType")]
        public string BotBelowType;

        [Tekla.Structures.Plugins.StructuresField("BotBelowDia")]
        public string BotBelowDia;

        [Tekla.Structures.Plugins.StructuresField("BotBelowSpa")]
        public string BotBelowSpa;

        // Create Horizontal Rebars

        [Tekla.Structures.Plugins.StructuresField("CreateHorizontal")]
        public int CreateHorizontal;

        /// <summary>
        /// A single string grade for the horizontal rebar section, held apart from GradeVertical in
        /// the vertical section.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("GradeHorizontal")]
        public string GradeHorizontal;

        /// <summary>
        /// CB1 to CB5 are ints. CB2 to CB5 each come with one double named Distance2, and this
        /// class has no Distance1 or Distance3 for them, unlike CB6 and CB7 further down, which
        /// carry three distances each.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CB1Main")]
        public int CB1Main;

        [Tekla.Structures.Plugins.StructuresField("CB2AboveStart")]
        public int CB2AboveStart;

        [Tekla.Structures.Plugins.StructuresField("CB2AboveDistance2")]
        public double CB2AboveDistance2;

        [Tekla.Structures.Plugins.StructuresField("CB3AboveEnd")]
        public int CB3AboveEnd;

        [Tekla.Structures.Plugins.StructuresField("CB3AboveDistance2")]
        public double CB3AboveDistance2;

        [Tekla.Structures.Plugins.StructuresField("CB4BelowStart")]
        public int CB4BelowStart;

        [Tekla.Structures.Plugins.StructuresField("CB4BelowDistance2")]
        public double CB4BelowDistance2;

        [Tekla.Structures.Plugins.StructuresField("CB5BelowEnd")]
        public int CB5BelowEnd;

        [Tekla.Structures.Plugins.StructuresField("CB5BelowDistance2")]
        public double CB5BelowDistance2;

        /// <summary>
        /// Start and end offsets come in pairs for the Above, Main and Below rows. All are doubles,
        /// so each can take fractional values independently of the others.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("AboveStartOffset")]
        public double AboveStartOffset;

        [Tekla.Structures.Plugins.StructuresField("AboveEndOffset")]
        public double AboveEndOffset;

        [Tekla.Structures.Plugins.StructuresField("MainStartOffset")]
        public double MainStartOffset;

        [Tekla.Structures.Plugins.StructuresField("MainEndOffset")]
        public double MainEndOffset;

        [Tekla.Structures.Plugins.StructuresField("BelowStartOffset")]
        public double BelowStartOffset;

        [Tekla.Structures.Plugins.StructuresField("BelowEndOffset")]
        public double BelowEndOffset;

        /// <summary>
        /// This unprefixed pair is separate from the three row-specific pairs above, and nothing in
        /// this class makes one default to the other.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("StartOffset")]
        public double StartOffset;

        [Tekla.Structures.Plugins.StructuresField("EndOffset")]
        public double EndOffset;

        /// <summary>
        /// The attribute names keep the spelling Thicknes. Changing the string would no longer
        /// match values stored under the existing name, so a rename should touch the field name
        /// only.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CoverThicknesA")]
        public double CoverThicknesA;

        [Tekla.Structures.Plugins.StructuresField("CoverThicknesB")]
        public double CoverThicknesB;

        [Tekla.Structures.Plugins.StructuresField("CoverThicknesC")]
        public double CoverThicknesC;

        [Tekla.Structures.Plugins.StructuresField("CoverThicknesD")]
        public double CoverThicknesD;

        /// <summary>
        /// A fifth cover value stored as its own double next to A to D, bound under the name
        /// CoverThicknesDH.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CoverThicknesDH")]
        public double CoverThicknesDH;

        /// <summary>
        /// FrontOffset and BackOffset are distinct from ExtraFrontOffset and ExtraBackOffset in the
        /// additional settings section. Each of the four is bound to its own attribute and can hold
        /// a different value.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("FrontOffset")]
        public double FrontOffset;

        [Tekla.Structures.Plugins.StructuresField("BackOffset")]
        public double BackOffset;

        /// <summary>
        /// CB8 to CB10 are ints with no distance fields of their own in this class.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CB8")]
        public int CB8;

        [Tekla.Structures.Plugins.StructuresField("CB9")]
        public int CB9;

        [Tekla.Structures.Plugins.StructuresField("CB10")]
        public int CB10;

        // Create Vertical Rebars --------------------------------------------------

        [Tekla.Structures.Plugins.StructuresField("StartOffsetVer")]
        public double StartOffsetVer;

        /// <summary>
        /// The Ver suffix keeps these two attributes apart from StartOffset and EndOffset of the
        /// horizontal section. Without it the names would collide with those fields.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("EndOffsetVer")]
        public double EndOffsetVer;

        /// <summary>
        /// An int, so the direction choice is stored as a number whose meaning is set by the code
        /// that reads it.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CB11Direction")]
        public int CB11Direction;

        // Rebar Windows --------------------------------------------------------------

        [Tekla.Structures.Plugins.StructuresField("WindowHorizontal")]
        public int WindowHorizontal;

        /// <summary>
        /// Every field in this window block is an int, unlike the double offsets, so each value
        /// here is a whole number.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CountAbove")]
        public int CountAbove;

        /// <summary>
        /// Start and end come as a pair for each of Above, Main and Below. A default instance has
        /// both set to 0.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("WindowStartAboveH")]
        public int WindowStartAboveH;

        [Tekla.Structures.Plugins.StructuresField("WindowEndAboveH")]
        public int WindowEndAboveH;

        [Tekla.Structures.Plugins.StructuresField("WindowStartMainH")]
        public int WindowStartMainH;

        [Tekla.Structures.Plugins.StructuresField("WindowEndMainH")]
        public int WindowEndMainH;

        [Tekla.Structures.Plugins.StructuresField("CountBelow")]
        public int CountBelow;

        [Tekla.Structures.Plugins.StructuresField("WindowStartBelowH")]
        public int WindowStartBelowH;

        [Tekla.Structures.Plugins.StructuresField("WindowEndBelowH")]
        public int WindowEndBelowH;

        /// <summary>
        /// The horizontal block names two counts CountAbove and CountBelow without a suffix, and
        /// the other two CountTopH and CountBottomH with H. The vertical block adds V to all four,
        /// so attribute names do not follow one rule across both blocks.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CountTopH")]
        public int CountTopH;

        /// <summary>
        /// Top and Bottom use Wall start and end pairs, where Above, Main and Below use Window
        /// pairs.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("WallStartAboveH")]
        public int WallStartAboveH;

        [Tekla.Structures.Plugins.StructuresField("WallEndAboveH")]
        public int WallEndAboveH;

        [Tekla.Structures.Plugins.StructuresField("CountBottomH")]
        public int CountBottomH;

        [Tekla.Structures.Plugins.StructuresField("WallStartBelowH")]
        public int WallStartBelowH;

        [Tekla.Structures.Plugins.StructuresField("WallEndBelowH")]
        public int WallEndBelowH;

        /// <summary>
        /// Sits at the end of the window block, though its name follows the Met...Spa pattern of
        /// the headed rebar groups. Its position in the class has no effect on binding.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("MetVertSpa")]
        public int MetVertSpa;

       // Create Headed Rebar Top in the Vertical Direction

        [Tekla.Structures.Plugins.StructuresField("TopVertType")]
        public string TopVertType;

        /// <summary>
        /// The vertical headed rebar groups have no Create field of their own here. CreateVertical
        /// further down is the only Create field in the vertical sections.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("TopVertDia")]
        public string TopVertDia;

        [Tekla.Structures.Plugins.StructuresField("TopVertSpa")]
        public string TopVertSpa;

        // Create Headed Rebar Rest in the Vertical Direction

        [Tekla.Structures.Plugins.StructuresField("RestVertType")]
        public string RestVertType;

        [Tekla.Structures.Plugins.StructuresField("RestVertDia")]
        public string RestVertDia;

        /// <summary>
        /// Like the horizontal Rest rows, the vertical Rest row stores its spacing three times, as
        /// string L, double D and int I, under separate attribute names.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("RestVertSpaL")]
        public string RestVertSpaL;

        [Tekla.Structures.Plugins.StructuresField("RestVertSpaD")]
        public double RestVertSpaD;

        [Tekla.Structures.Plugins.StructuresField("RestVertSpaI")]
        public int RestVertSpaI;


        // Create Headed Rebar Bottom in the Vertical Direction

        [Tekla.Structures.Plugins.StructuresField("BotVertType")]
        public string BotVertType;

        /// <summary>
        /// Bot mirrors Top with the same three string fields.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("BotVertDia")]
        public string BotVertDia;

        [Tekla.Structures.Plugins.StructuresField("BotVertSpa")]
        public string BotVertSpa;


       // Create Vertical Rebar

        [Tekla.Structures.Plugins.StructuresField("GradeVertical")]
        public string GradeVertical;

        /// <summary>
        /// An int like the horizontal Create fields, not a bool.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CreateVertical")]
        public int CreateVertical;

        [Tekla.Structures.Plugins.StructuresField("CB6VerticalStart")]
        public int CB6VerticalStart;

        /// <summary>
        /// The start and end sides mirror each other: CB6 has three Start distances and CB7 has
        /// three End distances, numbered 1 to 3, all doubles.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CB6StartDistance1")]
        public double CB6StartDistance1;

        [Tekla.Structures.Plugins.StructuresField("CB6StartDistance2")]
        public double CB6StartDistance2;

        [Tekla.Structures.Plugins.StructuresField("CB6StartDistance3")]
        public double CB6StartDistance3;

        [Tekla.Structures.Plugins.StructuresField("CB7VerticalEnd")]
        public int CB7VerticalEnd;

        /// <summary>
        /// The numbering of these End distances runs parallel to the CB6 Start distances above.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CB7EndDistance1")]
        public double CB7EndDistance1;

        [Tekla.Structures.Plugins.StructuresField("CB7EndDistance2")]
        public double CB7EndDistance2;

        [Tekla.Structures.Plugins.StructuresField("CB7EndDistance3")]
        public double CB7EndDistance3;

        // Rebar Windows -------------------------------------------

        [Tekla.Structures.Plugins.StructuresField("WindowVertical")]
        public int WindowVertical;

        /// <summary>
        /// The vertical window block mirrors the horizontal one field for field with a V suffix:
        /// fifteen int fields in the same order.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CountAboveV")]
        public int CountAboveV;

        [Tekla.Structures.Plugins.StructuresField("WindowStartAboveV")]
        public int WindowStartAboveV;

        [Tekla.Structures.Plugins.StructuresField("WindowEndAboveV")]
        public int WindowEndAboveV;

        /// <summary>
        /// Main has start and end fields but no count, while Above, Below, Top and Bottom each have
        /// a count. The horizontal block follows the same pattern.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("WindowStartMainV")]
        public int WindowStartMainV;

        [Tekla.Structures.Plugins.StructuresField("WindowEndMainV")]
        public int WindowEndMainV;

        [Tekla.Structures.Plugins.StructuresField("CountBelowV")]
        public int CountBelowV;

        [Tekla.Structures.Plugins.StructuresField("WindowStartBelowV")]
        public int WindowStartBelowV;

        [Tekla.Structures.Plugins.StructuresField("WindowEndBelowV")]
        public int WindowEndBelowV;

        [Tekla.Structures.Plugins.StructuresField("CountTopV")]
        public int CountTopV;

        /// <summary>
        /// Wall start and end pairs for Top and Bottom, again ints.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("WallStartAboveV")]
        public int WallStartAboveV;

        [Tekla.Structures.Plugins.StructuresField("WallEndAboveV")]
        public int WallEndAboveV;

        [Tekla.Structures.Plugins.StructuresField("CountBottomV")]
        public int CountBottomV;

        [Tekla.Structures.Plugins.StructuresField("WallStartBelowV")]
        public int WallStartBelowV;

        [Tekla.Structures.Plugins.StructuresField("WallEndBelowV")]
        public int WallEndBelowV;

        // Stirrup Types --------------------------

        // Stirrup 6 mm
   
        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA06")]
        public Double StirrupTypeA06;

        /// <summary>
        /// Double here is System.Double, the same type as double, made available by the using
        /// directive at the top. The stirrup and corner fields are the only ones spelled this way.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB06")]
        public Double StirrupTypeB06;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC06")]
        public Double StirrupTypeC06;

        /// <summary>
        /// Every bar size has the same four doubles, A, B and C plus a bending radius. The size is
        /// written as two digits in the names, for example 06 in the 6 mm section and 40 in the 40
        /// mm section.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("BendingRadius06")]
        public Double BendingRadius06;

// stirrup 8 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA08")]
        public Double StirrupTypeA08;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB08")]
        public Double StirrupTypeB08;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC08")]
        public Double StirrupTypeC08;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius08")]
        public Double BendingRadius08;

// Stirrup 10 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA10")]
        public Double StirrupTypeA10;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB10")]
        public Double StirrupTypeB10;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC10")]
        public Double StirrupTypeC10;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius10")]
        public Double BendingRadius10;

// Stirrup 12 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA12")]
        public Double StirrupTypeA12;

        /// <summary>
        /// The covered sizes are 6, 8, 10, 12, 14, 16, 20, 25, 32 and 40, ten in all, giving forty
        /// per-size fields. A size outside this list has no fields here and would need four new
        /// fields and attributes.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB12")]
        public Double StirrupTypeB12;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC12")]
        public Double StirrupTypeC12;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius12")]
        public Double BendingRadius12;

// Stirrup 14 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA14")]
        public Double StirrupTypeA14;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB14")]
        public Double StirrupTypeB14;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC14")]
        public Double StirrupTypeC14;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius14")]
        public Double BendingRadius14;

// Stirrup 16 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA16")]
        public Double StirrupTypeA16;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB16")]
        public Double StirrupTypeB16;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC16")]
        public Double StirrupTypeC16;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius16")]
        public Double BendingRadius16;

// Stirrup 20 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA20")]
        public Double StirrupTypeA20;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB20")]
        public Double StirrupTypeB20;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC20")]
        public Double StirrupTypeC20;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius20")]
        public Double BendingRadius20;

// Stirrup 25 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA25")]
        public Double StirrupTypeA25;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB25")]
        public Double StirrupTypeB25;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC25")]
        public Double StirrupTypeC25;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius25")]
        public Double BendingRadius25;

// Stirrup 32 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA32")]
        public Double StirrupTypeA32;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB32")]
        public Double StirrupTypeB32;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC32")]
        public Double StirrupTypeC32;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius32")]
        public Double BendingRadius32;

// Stirrup 40 mm

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeA40")]
        public Double StirrupTypeA40;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeB40")]
        public Double StirrupTypeB40;

        [Tekla.Structures.Plugins.StructuresField("StirrupTypeC40")]
        public Double StirrupTypeC40;

        [Tekla.Structures.Plugins.StructuresField("BendingRadius40")]
        public Double BendingRadius40;

        /// <summary>
        /// A single value not tied to any bar size, unlike A, B and C, which exist once per size.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("StirrupTypeD")]
        public Double StirrupTypeD;

 // Addidtional settings -------------------------      

        [Tekla.Structures.Plugins.StructuresField("ExtraBackOffset")]
        public double ExtraBackOffset;

        /// <summary>
        /// These two are separate attributes from FrontOffset and BackOffset, so both pairs are
        /// stored and read independently.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("ExtraFrontOffset")]
        public double ExtraFrontOffset;

        /// <summary>
        /// Unfold1 and Unfold are separate int attributes despite their shared stem.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("Unfold1")]
        public int Unfold1;

        [Tekla.Structures.Plugins.StructuresField("Unfold")]
        public int Unfold;
        
        /// <summary>
        /// An int, unlike the double offsets and stirrup values, so this length holds whole numbers
        /// only. The name starts in lower case and must be matched exactly.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("hookLengthT8")]
        public int hookLengthT8;

        // settings ------------------------------

        // hor 1

        [Tekla.Structures.Plugins.StructuresField("classHor1")]
        public int classHor1;

        /// <summary>
        /// Each of the five numbered sets holds six fields: classHor, classVert, name, comment,
        /// prexif and startNr, with the set number as suffix. The two class fields and the start
        /// number are ints and the other three are strings.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("classVert1")]
        public int classVert1;

        [Tekla.Structures.Plugins.StructuresField("name1")]
        public string name1;

        [Tekla.Structures.Plugins.StructuresField("comment1")]
        public string comment1;

        /// <summary>
        /// The attribute name is spelled prexif in all five sets, and code or saved settings must
        /// use that exact spelling.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("prexif1")]
        public string prexif1;

        [Tekla.Structures.Plugins.StructuresField("startNr1")]
        public int startNr1;


// hor 2

        [Tekla.Structures.Plugins.StructuresField("classHor2")]
        public int classHor2;

        /// <summary>
        /// Set 2 repeats the layout of set 1 with suffix 2.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("classVert2")]
        public int classVert2;

        [Tekla.Structures.Plugins.StructuresField("name2")]
        public string name2;

        [Tekla.Structures.Plugins.StructuresField("comment2")]
        public string comment2;

        [Tekla.Structures.Plugins.StructuresField("prexif2")]
        public string prexif2;

        /// <summary>
        /// An int, so a default instance starts this set's number at 0.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("startNr2")]
        public int startNr2;

// hor 3

        [Tekla.Structures.Plugins.StructuresField("classHor3")]
        public int classHor3;

        [Tekla.Structures.Plugins.StructuresField("classVert3")]
        public int classVert3;

        [Tekla.Structures.Plugins.StructuresField("name3")]
        public string name3;

        [Tekla.Structures.Plugins.StructuresField("comment3")]
        public string comment3;

        [Tekla.Structures.Plugins.StructuresField("prexif3")]
        public string prexif3;

        /// <summary>
        /// Set 3 ends here, with the same six fields as the other sets.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("startNr3")]
        public int startNr3;

// hor 4
        [Tekla.Structures.Plugins.StructuresField("classHor4")]
        public int classHor4;

        [Tekla.Structures.Plugins.StructuresField("classVert4")]
        public int classVert4;

        [Tekla.Structures.Plugins.StructuresField("name4")]
        public string name4;

        [Tekla.Structures.Plugins.StructuresField("comment4")]
        public string comment4;

        [Tekla.Structures.Plugins.StructuresField("prexif4")]
        public string prexif4;

        /// <summary>
        /// Set 4 ends here. It follows the same six-field layout as the other sets.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("startNr4")]
        public int startNr4;

// hor 5


        [Tekla.Structures.Plugins.StructuresField("classHor5")]
        public int classHor5;

        [Tekla.Structures.Plugins.StructuresField("classVert5")]
        public int classVert5;

        [Tekla.Structures.Plugins.StructuresField("name5")]
        public string name5;

        [Tekla.Structures.Plugins.StructuresField("comment5")]
        public string comment5;

        [Tekla.Structures.Plugins.StructuresField("prexif5")]
        public string prexif5;

        /// <summary>
        /// Last of the six fields of set 5.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("startNr5")]
        public int startNr5;

        /// <summary>
        /// Declared after the fifth set but not one of its six fields. It carries no set number and
        /// is an int, unlike the Double stirrup values above.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("stirrupType8")]
        public int stirrupType8;

   // 4 corner bars
 
        [Tekla.Structures.Plugins.StructuresField("X1")]
        public Double X1;

        [Tekla.Structures.Plugins.StructuresField("X2")]
        public Double X2;

        [Tekla.Structures.Plugins.StructuresField("X3")]
        public Double X3;

        [Tekla.Structures.Plugins.StructuresField("X4")]
        public Double X4;

        [Tekla.Structures.Plugins.StructuresField("Y1")]
        public Double Y1;

        [Tekla.Structures.Plugins.StructuresField("Y2")]
        public Double Y2;

// default

        [Tekla.Structures.Plugins.StructuresField("DefOffsetValue")]
        public double DefOffsetValue;

        /// <summary>
        /// Each default offset is a pair of a double value and an int type: one pair for DefOffset
        /// and one for DefOffsetFro.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("DefOffsetType")]
        public int DefOffsetType;

        [Tekla.Structures.Plugins.StructuresField("DefOffsetFroValue")]
        public double DefOffsetFroValue;

        [Tekla.Structures.Plugins.StructuresField("DefOffsetFroType")]
        public int DefOffsetFroType;

        /// <summary>
        /// An int like the other Create fields, so any on or off choice is read as a number.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CreateGroups")]
        public int CreateGroups;

        /// <summary>
        /// Also an int, kept separate from CreateGroups under its own attribute.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("CreateWinStyle")]
        public int CreateWinStyle;

// Configuration File Type Names

        [Tekla.Structures.Plugins.StructuresField("userConfigFile1")]
        public string userConfigFile1;

        /// <summary>
        /// Fifteen string fields numbered 1 to 15, each bound to its own attribute. A sixteenth
        /// would need a new field and attribute name.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("userConfigFile2")]
        public string userConfigFile2;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile3")]
        public string userConfigFile3;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile4")]
        public string userConfigFile4;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile5")]
        public string userConfigFile5;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile6")]
        public string userConfigFile6;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile7")]
        public string userConfigFile7;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile8")]
        public string userConfigFile8;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile9")]
        public string userConfigFile9;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile10")]
        public string userConfigFile10;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile11")]
        public string userConfigFile11;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile12")]
        public string userConfigFile12;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile13")]
        public string userConfigFile13;

        [Tekla.Structures.Plugins.StructuresField("userConfigFile14")]
        public string userConfigFile14;

        /// <summary>
        /// Last configuration file name. An unset entry is null in a default instance, so readers
        /// must handle null before using the string.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("userConfigFile15")]
        public string userConfigFile15;

        #endregion
    }
}
