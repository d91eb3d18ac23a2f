/*
 * Declares the plug-in's dialog-bound settings. Each public field of StructuresData is bound by
 * its StructuresField key to a dialog attribute of that name, and an optional DefaultValue
 * attribute records a fallback for it. The fields form parallel groups: Upper and Bottom brick
 * data, mortar sizes, wall and opening offsets, Out and OFF values, opening and door strings, four
 * Co groups, and Top and Bot surface settings. DefaultValueAttribute only stores its argument and
 * does no parsing or type checking.
 */
using System;

using Tekla.Structures.Plugins;


namespace CS_Bricks_on_wall_Net_m004
{
    /// <summary>
    /// May be placed only on fields. Within this namespace the short name DefaultValue resolves to
    /// this class, since System.ComponentModel is not imported here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DefaultValueAttribute : Attribute
    {
        /// <summary>
        /// Kept exactly as passed. Every default below is a string, even on double and int fields,
        /// so code reading Value gets a string and must convert it itself.
        /// </summary>
        private object value;

        public DefaultValueAttribute(object val)
        {
            this.value = val;
        }

        /// <summary>
        /// Read-only, so the value cannot change after construction.
        /// </summary>
        public object Value => this.value;
    }


    /// <summary>
    /// The StructuresField string is the attribute key, not the C# field name. A field can be
    /// renamed, but its key must keep matching the dialog attribute.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("TypeDistance")]
        public double TypeDistance;

        [StructuresField("CornerTypeBrick")]
        public int CornerTypeBrick;

        [StructuresField("AddBrickCombo")]
        public int AddBrickCombo;

        /// <summary>
        /// UpperLength through CorBrickNameTop and BottomLength through CorBrickNameBot are two
        /// nine-field groups with the same layout: three doubles, class and material strings, two
        /// more doubles, then two name strings. A change to one group usually needs the matching
        /// change in the other.
        /// </summary>
        [StructuresField("UpperLength")]
        public double UpperLength;

        [StructuresField("UpperWidth")]
        public double UpperWidth;

        [StructuresField("UpperHeight")]
        public double UpperHeight;

        [StructuresField("UpperClass")]
        public string UpperClass;

        [StructuresField("UpperMaterial")]
        public string UpperMaterial;

        [StructuresField("BrickPartLength1")]
        public double BrickPartLength1;

        [StructuresField("RightTopPart")]
        public double RightTopPart;

        [StructuresField("BrickNameTop")]
        public string BrickNameTop;

        [StructuresField("CorBrickNameTop")]
        public string CorBrickNameTop;

        [StructuresField("BottomLength")]
        public double BottomLength;

        [StructuresField("BottomWidth")]
        public double BottomWidth;

        [StructuresField("BottomHeight")]
        public double BottomHeight;

        [StructuresField("BottomClass")]
        public string BottomClass;

        [StructuresField("BottomMaterial")]
        public string BottomMaterial;

        [StructuresField("BrickPartLength2")]
        public double BrickPartLength2;

        [StructuresField("RightBottPart")]
        public double RightBottPart;

        [StructuresField("BrickNameBottom")]
        public string BrickNameBottom;

        [StructuresField("CorBrickNameBot")]
        public string CorBrickNameBot;

        [StructuresField("ShorterFirst")]
        public double ShorterFirst;

        [StructuresField("ShorterLast")]
        public double ShorterLast;

        [StructuresField("BrickThick")]
        public double BrickThick;

        /// <summary>
        /// Four offsets each for the wall and for openings, in Left, Right, Up, Down order; all are
        /// doubles with no default.
        /// </summary>
        [StructuresField("OffsetWallLeft")]
        public double OffsetWallLeft;

        [StructuresField("OffsetWallRight")]
        public double OffsetWallRight;

        [StructuresField("OffsetWallUp")]
        public double OffsetWallUp;

        [StructuresField("OffsetWallDown")]
        public double OffsetWallDown;

        [StructuresField("OffsetOpeningLeft")]
        public double OffsetOpeningLeft;

        [StructuresField("OffsetOpeningRight")]
        public double OffsetOpeningRight;

        [StructuresField("OffsetOpeningUp")]
        public double OffsetOpeningUp;

        [StructuresField("OffsetOpeningDown")]
        public double OffsetOpeningDown;

        [StructuresField("BrickOrientation")]
        public int BrickOrientation;

        [StructuresField("BrickCorner")]
        public int BrickCorner;

        /// <summary>
        /// Mortar heights and widths come as a 1 pair and a 2 pair, as do BrickType1/BrickType2 and
        /// CalcSurfCombo1/CalcSurfCombo2 further down.
        /// </summary>
        [StructuresField("MortarHeight1")]
        public double MortarHeight1;

        [StructuresField("MortarWidth1")]
        public double MortarWidth1;

        [StructuresField("MortarHeight2")]
        public double MortarHeight2;

        [StructuresField("MortarWidth2")]
        public double MortarWidth2;

        [StructuresField("ScanCombo")]
        public int ScanCombo;

        [StructuresField("ScanPosition")]
        public double ScanPosition;

        [StructuresField("BrickPosition")]
        public int BrickPosition;

        [StructuresField("KindOfSurface")]
        public int KindOfSurface;

        [StructuresField("BrickType1")]
        public int BrickType1;

        [StructuresField("BrickType2")]
        public int BrickType2;

        /// <summary>
        /// Nine Out doubles, with no single side order, followed by four OFF doubles keyed OFF7 to
        /// OFF10.
        /// </summary>
        [StructuresField("OutSecVerMALeft")]
        public double OutSecVerMALeft;

        [StructuresField("OutSecHorMTTop")]
        public double OutSecHorMTTop;

        [StructuresField("OutVerMALeft")]
        public double OutVerMALeft;

        [StructuresField("OutInclinedLine")]
        public double OutInclinedLine;

        [StructuresField("OutHorMTTop")]
        public double OutHorMTTop;

        [StructuresField("OutVerMARight")]
        public double OutVerMARight;

        [StructuresField("OutSecHorMTBottom")]
        public double OutSecHorMTBottom;

        [StructuresField("OutHorMTBottom")]
        public double OutHorMTBottom;

        [StructuresField("OutSecVerMARight")]
        public double OutSecVerMARight;

        [StructuresField("OFF7")]
        public double OFF7;

        [StructuresField("OFF8")]
        public double OFF8;

        [StructuresField("OFF9")]
        public double OFF9;

        [StructuresField("OFF10")]
        public double OFF10;

        /// <summary>
        /// For the seven string fields keyed HorOpAtBottom through DoorTop, the C# name adds a
        /// String suffix to the key: key HorOpAtBottom binds HorOpAtBottomString. Lookups by key
        /// must use the name without the suffix. InclinedLineInOp keeps its key as its name.
        /// </summary>
        [StructuresField("HorOpAtBottom")]
        public string HorOpAtBottomString;

        [StructuresField("HorOpAtTop")]
        public string HorOpAtTopString;

        [StructuresField("VerOpAtLeft")]
        public string VerOpAtLeftString;

        [StructuresField("VerOpAtRight")]
        public string VerOpAtRightString;

        [StructuresField("InclinedLineInOp")]
        public double InclinedLineInOp;

        [StructuresField("DoorBottLeft")]
        public string DoorBottLeftString;

        [StructuresField("DoorBottRight")]
        public string DoorBottRightString;

        [StructuresField("DoorTop")]
        public string DoorTopString;

        /// <summary>
        /// The CoTopL, CoBotL, CoTopR and CoBotR groups each hold five lengths with defaults 300.0,
        /// 195.0, 95.0, 95.0 and 195.0 in declaration order, then a width and an int. Key spellings
        /// differ between groups (TotLen vs TotalLen, SeBrickLen vs SecBriLen), so copy each key
        /// exactly rather than by pattern.
        /// </summary>
        [StructuresField("CoTopLTotLen"), DefaultValue("300.0")]
        public double CoTopLTotLen;

        [StructuresField("CoTopLSeBrickLen"), DefaultValue("195.0")]
        public double CoTopLSeBrickLen;

        [StructuresField("CoTopLFirBrPaLen"), DefaultValue("95.0")]
        public double CoTopLFirBrPaLen;

        [StructuresField("CoTopLSeMaPaLen"), DefaultValue("95.0")]
        public double CoTopLSeMaPaLen;

        [StructuresField("CoTopLFirstMaLen"), DefaultValue("195.0")]
        public double CoTopLFirstMaLen;

        /// <summary>
        /// No default here; of the four Co widths only CoTopRWidth has one, 60.0.
        /// </summary>
        [StructuresField("CoTopLWidth")]
        public double CoTopLWidth;

        /// <summary>
        /// Of the four Co int fields, only LeftTopCoComBox and RiTopCoComBox carry a default, and
        /// both defaults are strings.
        /// </summary>
        [StructuresField("LeftTopCoComBox"), DefaultValue("1")]
        public int LeftTopCoComBox;

        [StructuresField("CoBotLTotLen"), DefaultValue("300.0")]
        public double CoBotLTotLen;

        [StructuresField("CoBotLSeBrickLen"), DefaultValue("195.0")]
        public double CoBotLSeBrickLen;

        [StructuresField("CoBotLFirBrPaLen"), DefaultValue("95.0")]
        public double CoBotLFirBrPaLen;

        [StructuresField("CoBotLSeMaPaLen"), DefaultValue("95.0")]
        public double CoBotLSeMaPaLen;

        [StructuresField("CoBotLFirstMaLen"), DefaultValue("195.0")]
        public double CoBotLFirstMaLen;

        [StructuresField("CoBotLWidth")]
        public double CoBotLWidth;

        [StructuresField("LeftBotCoComBox")]
        public int LeftBotCoComBox;

        [StructuresField("CoTopRTotalLen"), DefaultValue("300.0")]
        public double CoTopRTotalLen;

        [StructuresField("CoTopRSecBriLen"), DefaultValue("195.0")]
        public double CoTopRSecBriLen;

        [StructuresField("CoTopRFiBrPartLen"), DefaultValue("95.0")]
        public double CoTopRFiBrPartLen;

        [StructuresField("CoTopRSeMaPartLen"), DefaultValue("95.0")]
        public double CoTopRSeMaPartLen;

        [StructuresField("CoTopRFiMainLen"), DefaultValue("195.0")]
        public double CoTopRFiMainLen;

        [StructuresField("CoTopRWidth"), DefaultValue("60.0")]
        public double CoTopRWidth;

        [StructuresField("RiTopCoComBox"), DefaultValue("70.0")]
        public int RiTopCoComBox;

        [StructuresField("CoBotRTotalLen"), DefaultValue("300.0")]
        public double CoBotRTotalLen;

        [StructuresField("CoBotRSecBriLen"), DefaultValue("195.0")]
        public double CoBotRSecBriLen;

        [StructuresField("CoBotRFiBrPartLen"), DefaultValue("95.0")]
        public double CoBotRFiBrPartLen;

        [StructuresField("CoBotRSeMaPartLen"), DefaultValue("95.0")]
        public double CoBotRSeMaPartLen;

        [StructuresField("CoBotRFiMainLen"), DefaultValue("195.0")]
        public double CoBotRFiMainLen;

        [StructuresField("CoBotRWidth")]
        public double CoBotRWidth;

        [StructuresField("RiBotCoComBox")]
        public int RiBotCoComBox;

        /// <summary>
        /// The Top and Bot surface groups mirror each other: three strings, then the int fields
        /// named SurfaceTrName and CalcSurfCombo.
        /// </summary>
        [StructuresField("TopTypeSurfaceName")]
        public string TopTypeSurfaceName;

        [StructuresField("TopTileColor")]
        public string TopTileColor;

        [StructuresField("TopMortarColor")]
        public string TopMortarColor;

        [StructuresField("TopSurfaceTrName")]
        public int TopSurfaceTrName;

        [StructuresField("CalcSurfCombo1")]
        public int CalcSurfCombo1;

        /// <summary>
        /// Same layout as the Top group, with CalcSurfCombo2 in place of CalcSurfCombo1.
        /// </summary>
        [StructuresField("BotTypeSurfaceName")]
        public string BotTypeSurfaceName;

        [StructuresField("BotTileColor")]
        public string BotTileColor;

        [StructuresField("BotMortarColor")]
        public string BotMortarColor;

        [StructuresField("BotSurfaceTrName")]
        public int BotSurfaceTrName;

        [StructuresField("CalcSurfCombo2")]
        public int CalcSurfCombo2;
    }
}
