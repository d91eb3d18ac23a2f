/*
 * Gathers the fixed vocabulary of a BTL export in one static class that has no state and no
 * methods. It holds enums, some of whose members carry StringValue texts, plus numeric limits,
 * flags, parameter names and keys. Nothing needs initialising and no call order applies, since
 * every member is an enum or a compile-time constant.
 */
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;


namespace CS_BTL_Export__BELVATOR_
{
    public static class ExportConstants
    {
        /// <summary>
        /// Most StringValue texts here match the member name, but LotNumber, MaterialType, IDNumber
        /// and GUIDNumber differ: LotNumber carries "Lot-number", so the attribute text and the
        /// enum's own name are not the same for these four.
        /// </summary>
        public enum ExtraParameterTypes
        {
            [StringValue("Empty")]
            Empty,
            [StringValue("Class")]
            Class,
            [StringValue("Phase")]
            Phase,
            [StringValue("Name")]
            Name,
            [StringValue("Lot-number")]
            LotNumber,
            [StringValue("Material-type")]
            MaterialType,
            [StringValue("ID-number")]
            IDNumber,
            [StringValue("GUID-number")]
            GUIDNumber,
            [StringValue("UDA")]
            UDA,
            [StringValue("Text")]
            Text,
        }

        /// <summary>
        /// Every StringValue in this enum repeats its member's name exactly, so the attribute text
        /// and the enum name agree for all members, unlike in ExtraParameterTypes.
        /// </summary>
        public enum BTLProcessingsTypes
        {
            [StringValue("SawCut")]
            SawCut,
            [StringValue("Cut")]
            Cut,
            [StringValue("LongitudinalCut")]
            LongitudinalCut,
            [StringValue("DoubleCut")]
            DoubleCut,
            [StringValue("RidgeCut")]
            RidgeCut,
            [StringValue("ValleyCut")]
            ValleyCut,
            [StringValue("Drilling")]
            Drilling,
            [StringValue("Slot")]
            Slot,
            [StringValue("RidgeLap")]
            RidgeLap,
            [StringValue("BlockHouseHalfLap")]
            BlockHouseHalfLap,
            [StringValue("BirdsMouth")]
            BirdsMouth,
            [StringValue("Tenon")]
            Tenon,
            [StringValue("Mortise")]
            Mortise,
            [StringValue("MortiseFront")]
            MortiseFront,
            [StringValue("CompositeItem")]
            CompositeItem,
            [StringValue("FreeContour")]
            FreeContour,
            [StringValue("LapJoint")]
            LapJoint,
            // The processings the exporter's other writers name; each is written under its own name.
            [StringValue("ET_OPENING")]
            ET_OPENING,
            [StringValue("MARKING")]
            MARKING,
            [StringValue("PLN")]
            PLN,
            [StringValue("Borelog")]
            Borelog,
            [StringValue("End_Bevel")]
            End_Bevel,
            [StringValue("BTLProcessing_CUT_PLANE_CUTOUT")]
            BTLProcessing_CUT_PLANE_CUTOUT,
            [StringValue("BTLProcessing_CUT_ARC")]
            BTLProcessing_CUT_ARC,
            [StringValue("PartCut")]
            PartCut,
            [StringValue("KneeCrop")]
            KneeCrop,
            [StringValue("Plane")]
            Plane,
            [StringValue("TopPlane")]
            TopPlane,
            [StringValue("CONN")]
            CONN,
            [StringValue("BTL_PT_SIDE1_CUT")]
            BTL_PT_SIDE1_CUT,
        }

        /// <summary>
        /// Carries no StringValue attributes, so these members have only their enum names and
        /// declaration-order values: ELEMENT is 0, LAYER is 1, MODULE is 2.
        /// </summary>
        public enum compositeType
        {
            ELEMENT,
            LAYER,
            MODULE,
        }

        /// <summary>
        /// These carry no StringValue attribute, and their underlying values follow declaration
        /// order; for example cutSide.side1 is 0 and cutSide.side4 is 3.
        /// </summary>
        public enum cutDirection { HORIZONTAL, VERTICAL };
        public enum cutAxis { X, Y, Z };
        public enum cutSide { side1, side2, side3, side4 };

        public enum eventTypes { INFO, ERROR };

        public enum sortType { X_Up, X_Down, Y_Up, Y_Down, Z_Up, Z_Down, UPWARDS, DOWNWARDS };

        /// <summary>
        /// Several groups reuse the same numbers: cutAtEnd and exportSC1 are both 1, and exportBTL
        /// is 0, so a bare int does not tell which group it belongs to; slotAtStart 4 and slotAtEnd
        /// 3 stay clear of cutAtStart 2 and cutAtEnd 1.
        /// </summary>
        public const int
            BTLNumberLength = 8, cutAtStart = 2, cutAtEnd = 1, exportBTL = 0, exportSC1 = 1,
            RidgeLapPointCountLProfile = 6, RidgeLapPointCountSimple = 4,
            rotation90 = 90, rotation180 = 180, rotation270 = 270,
            bvxDecimals = 2,
            defaultMessageColumntWidth = 200, defaultSummaryCulomnWidth = 175,
            slotAtStart = 4, slotAtEnd = 3;
        /// <summary>
        /// cutAtLeft, cutAtRight and cutAtCenter are the doubles 1, 0 and 2, matching by name the
        /// strings "Left", "Right" and "Center" below; BTLMinAngle and BTLMaxAngle give an angle
        /// range of 1 to 179.
        /// </summary>
        public const double zOffset = 10, cutAtCenter = 2, cutAtLeft = 1, cutAtRight = 0, minDistance = 0.26, bigDistance = 50000, baseForScaleUnit = 10, zero = 0,
            BTLMinAngle = 1, BTLMaxAngle = 179, slotMaxP06 = 180,
            angle90 = 90, nailLineDepth = 10,
            minDrillingDistance = 1;

        /// <summary>
        /// The version and build strings include their own double quotes, so BTL102Version's value
        /// is the text "BTL V10.2" with the quote marks as part of it.
        /// </summary>
        public const string
            defaultExportFileName = "BTLExportFile.btl", unusedBTLParameter = "unused",
            cutAtLeftStr = "Left", cutAtRightStr = "Right", cutAtCenterStr = "Center", falseStr = "False", trueStr = "True",
            BTLNumberPrefix = "0", BTL102Version = "\"BTL V10.2\"", BTL104Version = "\"BTL V10.4\"", BTL102Build = "\"10200\"", BTL104Build = "\"10400\"",
            packageString = "PACKAGE: ", annotationString = "ANNOTATION: ", logExtension = ".xlsx",
            infoString = "albl_INFO", errorString = "albl_ERROR", partNumberString = "PART_POS", assemblyNumberString = "ASM_POS",
            assebmlyPosString = "ASSEMBLY_POS", heightString = "HEIGHT", widthString = "WIDTH", lengthString = "LENGTH",
            moduleNumberString = "MODULENUMBER: ", userField1 = "USER_FIELD_1", userField2 = "USER_FIELD_2", userField3 = "USER_FIELD_3", userField4 = "USER_FIELD_4", userField5 = "USER_FIELD_5",
            nailLineName = "Nail Line", compositeProcessingKey = "0-300-0";

        /// <summary>Parameter names of the head notch opening processing.</summary>
        public const string
            length = "Length", distance = "Distance", width = "Width", radius = "Radius", angleZ = "AngleZ", angleX = "AngleX", angleY = "AngleY",
            startAngle = "StartAngle", height = "Height", slopeDepth = "SlopeDepth", toolPosition = "ToolPosition", slopeLength = "SlopeLength";

        /// <summary>
        /// Private, so only code inside ExportConstants can read it, unlike every other constant
        /// here.
        /// </summary>
        private const string longitudinalCutStr = "Longitudinal Cut";
    }
}
