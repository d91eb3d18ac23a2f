using System;

namespace RenraRio
{
    /// <summary>
    /// Groups the enums that drive the export. Each member's StringValue attribute, not its
    /// identifier, is the text written to the XML, so renaming a member is harmless but editing an
    /// attribute string changes the output file.
    /// </summary>
    public static partial class ExportConstants
    {
        /// <summary>
        /// Sc1 Elements Types
        /// </summary>
        // This list is used to lookup which type of bvx element corresponds
        // to which sc1 element type where further testing has to be done
        public enum SC1ElementsTypes
        {
            /// <summary>
            /// None
            /// </summary>
            [StringValue("None")]
            None = 0,
            /// <summary>
            /// Joist
            /// </summary>        
            [StringValue("Joist")]
            Joist,
            /// <summary>
            /// Post
            /// </summary>        
            [StringValue("Wall")]
            Post,
            /// <summary>
            /// Rafter
            /// </summary>        
            [StringValue("Rafter")]
            Rafter,
            /// <summary>
            /// Main
            /// </summary>        
            [StringValue("Girder")]
            Main,

            /// <summary>
            /// Description not available
            /// </summary>
            [StringValue("Undefined")]
            Undefined,
        }
        /// <summary>
        /// Sc1 Processing Types
        /// </summary>
        // It is used for conditional testing of elements
        // According to the type of processing correct bvx element
        // is populate
        public enum SC1ProcessingsTypes
        {
            #region Raw Array
            /// <summary>
            /// RawArray
            /// </summary>
            [StringValue("Array")]
            RawArray = 0,
            #endregion

            #region Raw Sets
            /// <summary>
            /// RawSet
            /// </summary>
            [StringValue("Set")]
            RawSet,
            #endregion

            #region Notches
            /// <summary>
            /// Notch
            /// </summary>
            [StringValue("Notch")]
            Notch,
            #endregion

            #region Lap
            /// <summary>
            /// Lap
            /// </summary>
            [StringValue("Lap")]
            Lap,
            #endregion

            #region Drilling
            /// <summary>
            /// Drilling
            /// </summary>
            [StringValue("Drilling")]
            Drilling,
            #endregion

            #region Shapings
            /// <summary>
            /// Shaping
            /// </summary>
            [StringValue("Shaping")]
            Shaping,

            /// <summary>
            /// VCut
            /// </summary>
            [StringValue("VCut")]
            VCut,

            /// <summary>
            /// Slot
            /// </summary>
            [StringValue("Slot")]
            Slot,

            /// <summary>
            /// Tenon
            /// </summary>
            [StringValue("Tenon")]
            Tenon,

            /// <summary>
            /// RidgeCut
            /// </summary>
            [StringValue("RidgeCut")]
            RidgeCut,

            /// <summary>
            /// HipRidgeCut
            /// </summary>
            [StringValue("HipRidgeCut")]
            HipRidgeCut,
            #endregion

            #region Special Selvovel
            /// <summary>
            /// BirdsMouth
            /// </summary>
            [StringValue("BirdsMouth")]
            BirdsMouth,

            /// <summary>
            /// Housing
            /// </summary>
            [StringValue("Housing")]
            Housing,
            #endregion

            #region Unknown
            /// <summary>
            /// BlockingGroove
            /// </summary>
            [StringValue("BlockingGroove")]
            BlockingGroove,
            #endregion

            [StringValue("SawCut")]
            SawCut,
            [StringValue("DoubleCut")]
            DoubleCut,
            [StringValue("RidgeValleyCut")]
            RidgeValleyCut,
            [StringValue("BlockHouseHalfLap")]
            BlockHouseHalfLap,
            [StringValue("TwinCutRemove")]
            TwinCutRemove,
            [StringValue("PlinthCut")]
            plinthCut,
            [StringValue("PlinthIntersection")]
            plinthIntersection,
            [StringValue("SpecialBeveledEndcut")]
            SpecialBeveledEndcut,
        }

        /// <summary>
        /// Sc1 Parameters Types
        /// </summary>
        // It is used for conditional testing of Sc1 elements
        // According to the type of parameter correct xml value is populated
        public enum SC1ParametersTypes
        {
            /// <summary>
            /// ReferenceSide
            /// </summary>
            [StringValue("ReferenceSide")]
            ReferenceSide = 0,

            /// <summary>
            /// LengthMeasure
            /// </summary>
            [StringValue("Lm")]
            LengthMeasure,

            /// <summary>
            /// CrossMeasure1
            /// </summary>
            [StringValue("Qm1")]
            CrossMeasure1,

            /// <summary>
            /// CrossMeasure2
            /// </summary>
            [StringValue("Qm2")]
            CrossMeasure2,

            /// <summary>
            /// Length
            /// </summary>
            [StringValue("Length")]
            Length,

            /// <summary>
            /// Angle
            /// </summary>
            [StringValue("Angle")]
            Angle,

            /// <summary>
            /// Bevel
            /// </summary>
            [StringValue("Bevel")]
            Bevel,

            /// <summary>
            /// Rotation
            /// </summary>
            [StringValue("Rotation")]
            Rotation,

            /// <summary>
            /// SplinterFree
            /// </summary>
            [StringValue("SplinterFree")]
            SplinterFree,

            /// <summary>
            /// LengthOrientation
            /// </summary>
            [StringValue("LengthOrientation")]
            LengthOrientation,

            /// <summary>
            /// Depth
            /// </summary>
            [StringValue("Depth")]
            Depth,

            /// <summary>
            /// Width
            /// </summary>
            [StringValue("Width")]
            Width,

            /// <summary>
            /// BackCut
            /// </summary>
            [StringValue("BackCut")]
            BackCut,

            /// <summary>
            /// Shape
            /// </summary>
            [StringValue("Shape")]
            Shape,

            /// <summary>
            /// CornerRadius
            /// </summary>
            [StringValue("CornerRadius")]
            CornerRadius,

            /// <summary>
            /// HeightOppositeSide
            /// </summary>
            [StringValue("HeightOppositeSide")]
            HeightOppositeSide,

            /// <summary>
            /// LapOrientation
            /// </summary>
            [StringValue("LapOrientation")]
            LapOrientation,

            /// <summary>
            /// RidgeOrientation
            /// </summary>
            [StringValue("RidgeOrientation")]
            RidgeOrientation,

            /// <summary>
            /// WidthOrientation
            /// </summary>
            [StringValue("WidthOrientation")]
            WidthOrientation,

            /// <summary>
            /// BevelOppositeSide
            /// </summary>
            [StringValue("BevelOppositeSide")]
            BevelOppositeSide,

            /// <summary>
            /// DrillDiameter
            /// </summary>
            [StringValue("DrillDiameter")]
            DrillDiameter,

            /// <summary>
            /// CountersinkDiam
            /// </summary>
            [StringValue("CountersinkDiam")]
            CountersinkDiam,

            /// <summary>
            /// HoleDepth
            /// </summary>
            [StringValue("HoleDepth")]
            HoleDepth,

            /// <summary>
            /// CountersinkDepth
            /// </summary>
            [StringValue("CountersinkDepth")]
            CountersinkDepth,

            /// <summary>
            /// CrossMeasLimit
            /// </summary>
            [StringValue("CrossMeasLimit")]
            CrossMeasLimit,

            /// <summary>
            /// HipHeight
            /// </summary>
            [StringValue("HipHeight")]
            HipHeight,

            /// <summary>
            /// Angle1
            /// </summary>
            [StringValue("Angle1")]
            Angle1,

            /// <summary>
            /// Angle2
            /// </summary>
            [StringValue("Angle2")]
            Angle2,

            /// <summary>
            /// Bevel1
            /// </summary>
            [StringValue("Bevel1")]
            Bevel1,

            /// <summary>
            /// Bevel2
            /// </summary>
            [StringValue("Bevel2")]
            Bevel2,

            /// <summary>
            /// CrossMeas
            /// </summary>
            [StringValue("CrossMeas")]
            CrossMeas,

            /// <summary>
            /// PurlinWidth
            /// </summary>
            [StringValue("PurlinWidth")]
            PurlinWidth,

            /// <summary>
            /// RafterSpikeDrilling
            /// </summary>
            [StringValue("RafterSpikeDrilling")]
            RafterSpikeDrilling,

            /// <summary>
            /// RoofSlopeAngle
            /// </summary>
            [StringValue("RoofSlopeAngle")]
            RoofSlopeAngle,

            /// <summary>
            /// GrooveSide
            /// </summary>
            [StringValue("GrooveSide")]
            GrooveSide,

            /// <summary>
            /// GrooveOpp
            /// </summary>
            [StringValue("GrooveOpp")]
            GrooveOpp,

            /// <summary>
            /// CrossMeasure
            /// </summary>
            [StringValue("Qm")]
            CrossMeasure,

            /// <summary>
            /// Orientation
            /// </summary>
            [StringValue("Orientation")]
            Orientation,
            [StringValue("Unused")]
            Unused,
            [StringValue("Unknown")]
            Unknown
        }

    }
}
