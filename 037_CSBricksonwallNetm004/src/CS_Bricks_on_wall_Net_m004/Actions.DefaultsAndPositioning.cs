/*
 * Fills in missing plugin settings and places brick start and end points along a wall, first in X
 * along a course and then in Z between courses. ApplyDefaults must run before any positioning: it
 * replaces every Constants.DEF sentinel with a number, derives dependent lengths and corner
 * widths, parses the opening offset strings into lists, and copies BrickPosition into scanMode.
 * The positioning methods share one technique: the distance of a point above a base level, modulo
 * one course (brickHeight + mortarHeight), shows whether the point lies in a brick, in a bed joint
 * or on a boundary. They move Point objects that the caller passes in, and the caller sees those
 * changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;
using Constants = pelnovel.Constants;

namespace CS_Bricks_on_wall_Net_m004
{
    public partial class Actions : PluginBase
    {
        /// <summary>
        /// Resets the dialog settings and loads the same message file into both the shared form
        /// localization and this plugin's localization object. The folder is the value of an
        /// advanced option combined with a fixed subfolder name. The language is read from the
        /// settings once before the file is loaded and assigned again afterwards.
        /// </summary>
        public void LoadLocalization()
        {
            string messageFolder = "";
            Dialogs.SetSettings(string.Empty);
            localization = new Localization();
            localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(StringLookup.LookupString(21335));
            // messageFolder starts empty and is filled through the ref argument before
            // Path.Combine uses it.
            TeklaStructuresSettings.GetAdvancedOption(StringLookup.LookupString(21166), ref messageFolder);
            messageFolder = Path.Combine(messageFolder, StringLookup.LookupString(23442));
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(messageFolder);
            localization.LoadFile(messageFolder);
            localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(StringLookup.LookupString(21335));
        }

        /// <summary>
        /// Counts how often character occurs in text by comparing one char at a time, so "1,2,3"
        /// with ',' gives 2. An empty string gives 0, and a null text throws when Length is read.
        /// </summary>
        private static int CountChar(string text, char character)
        {
            int count = 0;
            string value = text;
            {
                for (int i = 0; i < value.Length; i++)
                {
                    char current = value[i];
                    if (character == current)
                        count += 1;
                }
            }
            return count;
        }

        /// <summary>
        /// Replaces each setting still equal to Constants.DEF with a fixed default. The order
        /// matters because later defaults read earlier ones: BrickType2 depends on TypeDistance,
        /// the part lengths copy the brick lengths, and the corner widths must be resolved before
        /// they are subtracted. The method is not idempotent, because running it twice on the same
        /// settings subtracts the corner widths a second time.
        /// </summary>
        private void ApplyDefaults()
        {
            if (Compare.EQ(settings.TypeDistance, Constants.DEF))
                settings.TypeDistance = 0;
            if (Compare.EQ(settings.CornerTypeBrick, Constants.DEF))
                settings.CornerTypeBrick = 0;
            if (Compare.EQ(settings.BrickPosition, Constants.DEF))
                settings.BrickPosition = 0;
            if (Compare.EQ(settings.BrickType1, Constants.DEF))
                settings.BrickType1 = 1;
            // BrickType2 defaults to 0 when TypeDistance is zero and to 1 otherwise, so
            // TypeDistance has to be resolved first.
            if (Compare.EQ(settings.BrickType2, Constants.DEF))
            {
                if (Compare.ZR(settings.TypeDistance))
                    settings.BrickType2 = 0;
                else
                    settings.BrickType2 = 1;
            }
            // scanMode takes BrickPosition only after BrickPosition has been defaulted, so it
            // never holds the DEF sentinel.
            scanMode = settings.BrickPosition;
            if (Compare.EQ(settings.UpperLength, Constants.DEF))
                settings.UpperLength = 100;
            if (Compare.EQ(settings.UpperWidth, Constants.DEF))
                settings.UpperWidth = 10;
            if (Compare.EQ(settings.UpperHeight, Constants.DEF))
                settings.UpperHeight = 10;
            // A part length of zero counts as unset, just like DEF, and takes the full upper brick
            // length, which is 100 unless set.
            if (Compare.EQ(settings.BrickPartLength1, Constants.DEF) || Compare.ZR(settings.BrickPartLength1))
                settings.BrickPartLength1 = settings.UpperLength;
            if (Compare.EQ(settings.MortarWidth1, Constants.DEF))
                settings.MortarWidth1 = 10;
            if (Compare.EQ(settings.MortarHeight1, Constants.DEF))
                settings.MortarHeight1 = 10;
            if (settings.UpperMaterial == "")
                settings.UpperMaterial = StringLookup.LookupString(23491);
            if (settings.UpperClass == "")
                settings.UpperClass = StringLookup.LookupString(22472);
            // This works in the opposite direction from the other checks: a zero right part
            // becomes DEF, so the corner subtraction further down, which requires a non-DEF value,
            // leaves it alone.
            if (Compare.ZR(settings.RightTopPart))
                settings.RightTopPart = Constants.DEF;
            if (Compare.EQ(settings.BottomLength, Constants.DEF))
                settings.BottomLength = 100;
            if (Compare.EQ(settings.BottomWidth, Constants.DEF))
                settings.BottomWidth = 10;
            if (Compare.EQ(settings.BottomHeight, Constants.DEF))
                settings.BottomHeight = 10;
            if (Compare.EQ(settings.BrickPartLength2, Constants.DEF) || Compare.ZR(settings.BrickPartLength2))
                settings.BrickPartLength2 = settings.BottomLength;
            if (Compare.EQ(settings.MortarWidth2, Constants.DEF))
                settings.MortarWidth2 = 10;
            if (Compare.EQ(settings.MortarHeight2, Constants.DEF))
                settings.MortarHeight2 = 10;
            if (settings.BottomMaterial == "")
                settings.BottomMaterial = StringLookup.LookupString(23491);
            if (settings.BottomClass == "")
                settings.BottomClass = StringLookup.LookupString(22472);
            // As for the top row, a zero right bottom part becomes DEF and is later excluded from
            // the corner subtraction.
            if (Compare.ZR(settings.RightBottPart))
                settings.RightBottPart = Constants.DEF;
            if (Compare.EQ(settings.ShorterFirst, Constants.DEF))
                settings.ShorterFirst = 0;
            if (Compare.EQ(settings.ShorterLast, Constants.DEF))
                settings.ShorterLast = 0;
            if (Compare.EQ(settings.BrickThick, Constants.DEF))
                settings.BrickThick = 0;
            if (Compare.EQ(settings.OffsetWallLeft, Constants.DEF))
                settings.OffsetWallLeft = 0;
            if (Compare.EQ(settings.OffsetWallRight, Constants.DEF))
                settings.OffsetWallRight = 0;
            if (Compare.EQ(settings.BrickThick, Constants.DEF))
                settings.BrickThick = 0;
            if (Compare.EQ(settings.BrickThick, Constants.DEF))
                settings.BrickThick = 0;
            if (Compare.EQ(settings.ShorterFirst, Constants.DEF))
                settings.ShorterFirst = 0;
            if (Compare.EQ(settings.ShorterLast, Constants.DEF))
                settings.ShorterLast = 0;
            if (Compare.EQ(settings.BrickThick, Constants.DEF))
                settings.BrickThick = 0;
            if (Compare.EQ(settings.BrickThick, Constants.DEF))
                settings.BrickThick = 0;
            if (Compare.EQ(settings.MortarHeight1, Constants.DEF))
                settings.MortarHeight1 = 0;
            if (Compare.EQ(settings.MortarWidth1, Constants.DEF))
                settings.MortarWidth1 = 0;
            if (Compare.EQ(settings.ScanCombo, Constants.DEF))
                settings.ScanCombo = 0;
            if (Compare.EQ(settings.ScanPosition, Constants.DEF))
                settings.ScanPosition = 10;
            if (Compare.EQ(settings.KindOfSurface, Constants.DEF))
                settings.KindOfSurface = 0;
            if (Compare.EQ(settings.OutSecVerMALeft, Constants.DEF))
                settings.OutSecVerMALeft = 0;
            if (Compare.EQ(settings.OutSecHorMTTop, Constants.DEF))
                settings.OutSecHorMTTop = 0;
            if (Compare.EQ(settings.OutVerMALeft, Constants.DEF))
                settings.OutVerMALeft = 0;
            if (Compare.EQ(settings.OutInclinedLine, Constants.DEF))
                settings.OutInclinedLine = 0;
            if (Compare.EQ(settings.OutHorMTTop, Constants.DEF))
                settings.OutHorMTTop = 0;
            if (Compare.EQ(settings.OutVerMARight, Constants.DEF))
                settings.OutVerMARight = 0;
            if (Compare.EQ(settings.OutSecHorMTBottom, Constants.DEF))
                settings.OutSecHorMTBottom = 0;
            if (Compare.EQ(settings.OutHorMTBottom, Constants.DEF))
                settings.OutHorMTBottom = 0;
            if (Compare.EQ(settings.OutSecVerMARight, Constants.DEF))
                settings.OutSecVerMARight = 0;
            if (Compare.EQ(settings.OFF7, Constants.DEF))
                settings.OFF7 = 0;
            if (Compare.EQ(settings.OFF8, Constants.DEF))
                settings.OFF8 = 0;
            if (Compare.EQ(settings.OFF9, Constants.DEF))
                settings.OFF9 = 0;
            if (Compare.EQ(settings.OFF10, Constants.DEF))
                settings.OFF10 = 0;
            // Each opening string becomes a list of numbers, and an empty string yields the single
            // value 0, so these lists always hold at least one element.
            bottomHorizontalOpenings = ParseNumberList(settings.HorOpAtBottomString);
            offsetDown = ParseNumberList(settings.HorOpAtTopString);
            leftVerticalOpenings = ParseNumberList(settings.VerOpAtLeftString);
            offsetRight = ParseNumberList(settings.VerOpAtRightString);
            if (Compare.EQ(settings.InclinedLineInOp, Constants.DEF))
                settings.InclinedLineInOp = 0;
            if (Compare.EQ(settings.CoTopRFiMainLen, Constants.DEF))
                settings.CoTopRFiMainLen = 195;
            if (Compare.EQ(settings.CoTopRSeMaPartLen, Constants.DEF))
                settings.CoTopRSeMaPartLen = 95;
            if (Compare.EQ(settings.CoTopRFiBrPartLen, Constants.DEF))
                settings.CoTopRFiBrPartLen = 95;
            if (Compare.EQ(settings.CoTopRSecBriLen, Constants.DEF))
                settings.CoTopRSecBriLen = 195;
            if (Compare.EQ(settings.CoTopRTotalLen, Constants.DEF))
                settings.CoTopRTotalLen = 300;
            if (Compare.EQ(settings.CoTopLFirstMaLen, Constants.DEF))
                settings.CoTopLFirstMaLen = 195;
            if (Compare.EQ(settings.CoTopLSeMaPaLen, Constants.DEF))
                settings.CoTopLSeMaPaLen = 95;
            if (Compare.EQ(settings.CoTopLFirBrPaLen, Constants.DEF))
                settings.CoTopLFirBrPaLen = 95;
            if (Compare.EQ(settings.CoTopLSeBrickLen, Constants.DEF))
                settings.CoTopLSeBrickLen = 195;
            if (Compare.EQ(settings.CoTopLTotLen, Constants.DEF))
                settings.CoTopLTotLen = 300;
            if (Compare.EQ(settings.CoBotRFiMainLen, Constants.DEF))
                settings.CoBotRFiMainLen = 195;
            if (Compare.EQ(settings.CoBotRSeMaPartLen, Constants.DEF))
                settings.CoBotRSeMaPartLen = 95;
            if (Compare.EQ(settings.CoBotRFiBrPartLen, Constants.DEF))
                settings.CoBotRFiBrPartLen = 95;
            if (Compare.EQ(settings.CoBotRSecBriLen, Constants.DEF))
                settings.CoBotRSecBriLen = 195;
            if (Compare.EQ(settings.CoBotRTotalLen, Constants.DEF))
                settings.CoBotRTotalLen = 300;
            if (Compare.EQ(settings.CoBotLFirstMaLen, Constants.DEF))
                settings.CoBotLFirstMaLen = 195;
            if (Compare.EQ(settings.CoBotLSeMaPaLen, Constants.DEF))
                settings.CoBotLSeMaPaLen = 95;
            if (Compare.EQ(settings.CoBotLFirBrPaLen, Constants.DEF))
                settings.CoBotLFirBrPaLen = 95;
            if (Compare.EQ(settings.CoBotLSeBrickLen, Constants.DEF))
                settings.CoBotLSeBrickLen = 195;
            if (Compare.EQ(settings.CoBotLTotLen, Constants.DEF))
                settings.CoBotLTotLen = 300;
            // A width that is DEF, zero or negative is treated as missing. It borrows the opposite
            // side's width when that width is positive, and otherwise uses the row's brick width.
            // For example, left DEF and right 50 gives left 50; if both are DEF, left becomes
            // UpperWidth (10 by default) and the next block copies that 10 into the right.
            if (Compare.EQ(settings.CoTopLWidth, Constants.DEF) || Compare.LE(settings.CoTopLWidth, 0))
            {
                if (Compare.NE(settings.CoTopRWidth, Constants.DEF) && Compare.GT(settings.CoTopRWidth, 0))
                    settings.CoTopLWidth = settings.CoTopRWidth;
                else
                    settings.CoTopLWidth = settings.UpperWidth;
            }
            // Runs after the left side has been resolved, so a missing right width normally copies
            // the left value that was just set.
            if (Compare.EQ(settings.CoTopRWidth, Constants.DEF) || Compare.LE(settings.CoTopRWidth, 0))
            {
                if (Compare.NE(settings.CoTopLWidth, Constants.DEF) && Compare.GT(settings.CoTopLWidth, 0))
                    settings.CoTopRWidth = settings.CoTopLWidth;
                else
                    settings.CoTopRWidth = settings.UpperWidth;
            }
            if (Compare.EQ(settings.CoBotLWidth, Constants.DEF) || Compare.LE(settings.CoBotLWidth, 0))
            {
                if (Compare.NE(settings.CoBotRWidth, Constants.DEF) && Compare.GT(settings.CoBotRWidth, 0))
                    settings.CoBotLWidth = settings.CoBotRWidth;
                else
                    settings.CoBotLWidth = settings.BottomWidth;
            }
            if (Compare.EQ(settings.CoBotRWidth, Constants.DEF) || Compare.LE(settings.CoBotRWidth, 0))
            {
                if (Compare.NE(settings.CoBotLWidth, Constants.DEF) && Compare.GT(settings.CoBotLWidth, 0))
                    settings.CoBotRWidth = settings.CoBotLWidth;
                else
                    settings.CoBotRWidth = settings.BottomWidth;
            }
            // With the corner option set to 1, the first part is shortened by the corner width,
            // for example 100 - 10 = 90.
            if (settings.LeftTopCoComBox == 1)
                settings.BrickPartLength1 -= settings.CoTopLWidth;
            if (settings.LeftBotCoComBox == 1)
                settings.BrickPartLength2 -= settings.CoBotLWidth;
            // Right parts that are DEF, including those turned from zero into DEF above, are not
            // shortened.
            if (Compare.EQ(settings.RiTopCoComBox, 1) && Compare.NE(settings.RightTopPart, Constants.DEF))
                settings.RightTopPart -= settings.CoTopRWidth;
            if (Compare.EQ(settings.RiBotCoComBox, 1) && Compare.NE(settings.RightBottPart, Constants.DEF))
                settings.RightBottPart -= settings.CoBotRWidth;
            if (Compare.EQ(settings.TopSurfaceTrName, Constants.DEF))
                settings.TopSurfaceTrName = 0;
            if (Compare.EQ(settings.BotSurfaceTrName, Constants.DEF))
                settings.BotSurfaceTrName = 0;
            if (Compare.EQ(settings.CalcSurfCombo1, Constants.DEF))
                settings.CalcSurfCombo1 = 0;
            if (Compare.EQ(settings.CalcSurfCombo2, Constants.DEF))
                settings.CalcSurfCombo2 = 0;
        }

        /// <summary>
        /// Converts every comma into a decimal point before handing the text to
        /// Input.ParseFloatList, so "1,5" is read as "1.5" and commas cannot serve as separators
        /// between items. An empty string returns [0] instead of an empty list, and a null text
        /// throws when Length is read.
        /// </summary>
        internal static List<double> ParseNumberList(string text)
        {
            List<double> values = new List<double>();
            int length = text.Length;
            int minimumLength = 0;
            if (length > minimumLength)
            {
                text = text.Replace(',', '.');
                Input.ParseFloatList(text, ref values);
            }
            else
            {
                values.Add(0);
            }
            return values;
        }

        /// <summary>
        /// Creates a temporary 100-unit beam along Y that carries the looked-up profile string,
        /// inserts it into the model, and then deletes it, so the beam does not stay in the model
        /// after the call.
        /// </summary>
        private void ValidateProfileString()
        {
            Beam beam = new Beam(new Point(0, 0, 0), new Point(0, 100, 0));
            Tekla.Structures.Model.Profile profile = beam.Profile;
            profile.ProfileString = StringLookup.LookupString(23492);
            beam.Insert();
            beam.Class = StringLookup.LookupString(21009);
            beam.Delete();
        }

        /// <summary>
        /// Sets the X extent of one brick on a course. GetBrickXOffset gives the starting offset,
        /// taken at the base X and Y and at the end point's Z. When shift is nonzero, only the
        /// first-brick flag is updated.
        /// </summary>
        private void PositionBrickX(ref Point basePoint, ref Point startPoint, ref Point endPoint, Part part, bool flipped, ref bool isFirstBrick, double mortarWidth, double brickLength, double mortarHeight, double minimumJoint, ref double remainder, double shift, bool keepFirst, double firstX, double lastX)
        {
            ComputeEdgeOffset(basePoint.X, part, flipped, basePoint);
            Point scanPoint = new Point(basePoint.X, basePoint.Y, endPoint.Z);
            double offset = GetBrickXOffset(scanPoint, part, flipped);
            if (Compare.ZR(shift))
            {
                double joint;
                // When a head joint is found, the start moves forward by the joint and the offset
                // becomes mortarWidth + minimumJoint - joint. With mortarWidth 10, minimumJoint 5
                // and joint 8, the offset is 7.
                if (HasHeadJoint(scanPoint, part, flipped, out joint))
                {
                    offset = mortarWidth + minimumJoint - joint;
                    startPoint.X += joint;
                }
                // A joint smaller than minimumJoint + 0.1 clears the offset. For example, with
                // minimumJoint 5 a joint of 5 gives offset 0, even though the start has already
                // moved by 5.
                if (Compare.LT(joint, minimumJoint + 0.1))
                    offset = 0;
                // The first brick in the row keeps its start and is shortened at the end. Other
                // bricks pull their start back by the offset and keep the full length. With start
                // 8, length 100 and offset 7: the first brick gives 8 to 101, and any other brick
                // gives 1 to 101.
                if (Compare.EQ(basePoint.X, firstX))
                {
                    endPoint.X = startPoint.X + brickLength - offset;
                }
                else
                {
                    startPoint.X = startPoint.X - offset;
                    endPoint.X = startPoint.X + brickLength;
                }
            }
            if (!keepFirst)
                isFirstBrick = false;
        }

        /// <summary>
        /// Moves the base, start and end up to the next course. When the base and start share a
        /// level, the distance above baseZ, modulo one course, decides how they are first aligned.
        /// The distance is reduced by one mortar joint when TypeDistance is positive.
        /// </summary>
        private void PositionBrickZ(Point basePoint, ref Point startPoint, ref Point endPoint, double brickHeight, double mortarHeight, double baseZ)
        {
            double rowHeight = brickHeight;
            bool sameLevel = Compare.EQ(basePoint.Z, startPoint.Z);
            if (sameLevel)
            {
                double distance = Math.Abs(Math.Abs(baseZ - Math.Round(basePoint.Z, 5)));
                if (Compare.GT(settings.TypeDistance, 0))
                    distance -= mortarHeight;
                double rest = distance % (brickHeight + mortarHeight);
                // If rest equals brickHeight, the points sit at the top of a brick, so they are
                // lifted by one joint onto the next bed.
                if (Compare.EQ(rest, brickHeight))
                {
                    startPoint.Z += mortarHeight;
                    endPoint.Z += mortarHeight;
                }
                else if (Compare.GT(rest, brickHeight))
                {
                    // If rest is larger than brickHeight, the points lie inside a joint and are
                    // lifted by the remaining part of it. For example, brick 65, mortar 10 and
                    // rest 70 give a lift of 5.
                    double gap = brickHeight + mortarHeight - rest;
                    startPoint.Z += gap;
                    endPoint.Z += gap;
                }
                else if (Compare.GT(rest, 0))
                {
                    // If rest is inside a brick, the current row only covers the missing height.
                    // With brick 65, mortar 10 and base 100 above baseZ, rest is 25, so rowHeight
                    // is 40 and the advance of 50 lands on 150, exactly two courses up.
                    double missing = brickHeight - rest;
                    rowHeight = missing;
                }
            }
            basePoint.Z += rowHeight + mortarHeight;
            startPoint.Z += rowHeight + mortarHeight;
            endPoint.Z += rowHeight + mortarHeight;
        }

        /// <summary>
        /// Sets the X extent of the second brick, which is built backwards: the end is placed
        /// brickLength before the advanced start. With a nonzero shift, the method returns before
        /// any point is changed.
        /// </summary>
        private void PositionSecondBrickX(Point basePoint, ref Point startPoint, ref Point endPoint, Part part, bool flipped, ref bool isFirstBrick, double mortarHeight, double brickLength, double brickHeight, double minimumJoint, ref double remainder, double shift, bool keepFirst, double firstX)
        {
            double step = GetRemainderFromStart(basePoint.X, part, flipped);
            if (!Compare.ZR(shift))
                return;
            Point scanPoint = new Point(basePoint.X, basePoint.Y, startPoint.Z);
            double joint;
            // When a head joint is found, the start moves past it and the step becomes a full
            // brick length. If mortar is also detected, the base X advances by joint +
            // brickLength.
            if (HasHeadJoint(scanPoint, part, flipped, out joint))
            {
                double openingOffset;
                if (HasMortar(basePoint, part, flipped, remainder, out openingOffset))
                {
                    basePoint.X += joint + brickLength;
                    step = brickLength;
                    startPoint.X += joint;
                }
                else
                {
                    step = brickLength;
                    startPoint.X += joint;
                }
            }
            else if (Compare.ZR(joint) && Compare.ZR(step) && !keepFirst)
            {
                step = brickLength;
            }
            double openingDistance;
            // When IsFlipped is 1 and mortar is found at zero opening distance, the base, start
            // and end all drop by one course.
            if (IsFlipped == 1 && HasMortar(basePoint, part, flipped, remainder, out openingDistance) && openingDistance == 0)
            {
                startPoint.Z -= brickHeight + mortarHeight;
                endPoint.Z -= brickHeight + mortarHeight;
                basePoint.Z -= brickHeight + mortarHeight;
            }
            // For example, start 0, joint 10 and length 200 give a start of 210 and an end of 10.
            startPoint.X += step;
            endPoint.X = startPoint.X - brickLength;
        }

        /// <summary>
        /// Lifts the lower and upper points by the vertical offset from GetVerticalOffset, but only
        /// when the base is above the solid's lowest point. With addJoint set, one whole course is
        /// added on top, so offset 15, mortar 10 and brick 65 give a lift of 90.
        /// </summary>
        private void PositionSolidBrick(Point basePoint, ref Point startPoint, Solid solid, Part part, bool flipped, double mortarHeight, double remainder, bool addJoint, ref Point lowerPoint, ref Point upperPoint, double brickHeight, double shift)
        {
            bool aboveBottom = Compare.GT(basePoint.Z, solid.MinimumPoint.Z);
            if (!aboveBottom)
                return;
            double verticalOffset = GetVerticalOffset(basePoint.Z, part, flipped);
            double fullOffset = verticalOffset + mortarHeight + brickHeight;
            if (addJoint)
            {
                lowerPoint.Z += fullOffset;
                upperPoint.Z += fullOffset;
            }
            else
            {
                lowerPoint.Z += verticalOffset;
                upperPoint.Z += verticalOffset;
            }
            double openingDistance;
            // In the same flipped case with zero shift, the lower, upper and start points drop
            // back by one course.
            if (IsFlipped == 1 && IsFlipped == 1 && Compare.ZR(shift) && HasMortar(basePoint, part, flipped, remainder, out openingDistance) && openingDistance == 0)
            {
                lowerPoint.Z -= brickHeight + mortarHeight;
                upperPoint.Z -= brickHeight + mortarHeight;
                startPoint.Z -= brickHeight + mortarHeight;
            }
        }

        /// <summary>
        /// Moves the start and end to the next course for a top or corner row and may trim the
        /// height of the last brick at layout.TopLimit. currentHeight is ref: zero means a full
        /// brick, and the caller receives the trimmed height.
        /// </summary>
        private void AdjustTopBrickZ(Point basePoint, ref Point startPoint, ref Point endPoint, Part part, bool flipped, double brickHeight, double mortarWidth, double mortarHeight, double brickLength, ref double currentHeight, double shift, bool keepFirst, double baseZ)
        {
            if (Compare.ZR(currentHeight))
                currentHeight = brickHeight;
            bool sameLevel = Compare.EQ(basePoint.Z, startPoint.Z);
            // Same-level alignment. CornerTypeBrick 0 lifts the points to the next bed, while 1
            // lowers them by the excess over the brick or by one joint. A point inside a brick is
            // lifted by the missing height in both modes.
            if (sameLevel)
            {
                double distance = Math.Abs(Math.Abs(baseZ - Math.Round(basePoint.Z, 5)));
                if (Compare.GT(settings.TypeDistance, 0))
                    distance -= mortarHeight;
                double rest = distance % (brickHeight + mortarHeight);
                if (Compare.EQ(rest, currentHeight))
                {
                    if (settings.CornerTypeBrick == 0)
                    {
                        startPoint.Z += currentHeight + mortarHeight;
                        endPoint.Z += currentHeight + mortarHeight;
                    }
                }
                else if (Compare.GT(rest, currentHeight))
                {
                    if (settings.CornerTypeBrick == 0)
                    {
                        double gap = mortarHeight + currentHeight - rest;
                        startPoint.Z += currentHeight + gap;
                        endPoint.Z += currentHeight + gap;
                    }
                    else
                    {
                        double excess = rest - currentHeight;
                        startPoint.Z -= excess;
                        endPoint.Z -= excess;
                    }
                }
                else if (Compare.GT(rest, 0))
                {
                    double missing = currentHeight - rest;
                    startPoint.Z += missing;
                    endPoint.Z += missing;
                }
                else if (Compare.ZR(rest))
                {
                    if (settings.CornerTypeBrick == 0)
                    {
                        startPoint.Z += currentHeight;
                        endPoint.Z += currentHeight;
                    }
                    else
                    {
                        startPoint.Z -= mortarHeight;
                        endPoint.Z -= mortarHeight;
                    }
                }
            }
            // Corner type 1 steps one course down and returns, so the top-limit trimming below
            // applies only to type 0.
            if (settings.CornerTypeBrick == 1)
            {
                startPoint.Z -= mortarHeight + currentHeight;
                endPoint.Z -= mortarHeight + currentHeight;
                return;
            }
            startPoint.Z += mortarHeight + currentHeight;
            endPoint.Z += mortarHeight + currentHeight;
            // Above the top limit, the overshoot modulo one course is cut from both the position
            // and the height when it is positive and less than brickHeight. For example, with
            // limit 1000, start 1030, mortar 10 and height 65, the start becomes 1000 and
            // currentHeight becomes 35.
            if (Compare.GT(startPoint.Z, layout.TopLimit))
            {
                double overTop = Math.Abs(layout.TopLimit - startPoint.Z);
                double overhang = Math.Round(overTop % (mortarHeight + currentHeight), 5);
                if (Compare.LT(overhang, brickHeight))
                {
                    if (Compare.GT(overhang, 0))
                    {
                        startPoint.Z -= overhang;
                        endPoint.Z -= overhang;
                        currentHeight = currentHeight - overhang;
                    }
                }
            }
        }

        /// <summary>
        /// Places the start and end relative to the base using the distance above baseZ, rounded to
        /// 5 decimals, modulo one course. rowHeight is always reset to brickHeight first, so its
        /// incoming value is ignored, and it only changes when the base lies inside a brick.
        /// </summary>
        private void ComputeBrickOffsetZ(Point basePoint, ref Point startPoint, ref Point endPoint, double baseZ, bool useTypeDistance, double brickHeight, ref double rowHeight, double mortarHeight)
        {
            double distance = Math.Abs(basePoint.Z - baseZ);
            distance = Math.Round(distance, 5);
            if (useTypeDistance)
            {
                if (Compare.GT(settings.TypeDistance, 0))
                    distance -= mortarHeight;
            }
            double rest = distance % (brickHeight + mortarHeight);
            rowHeight = brickHeight;
            // If the base lies on a course boundary, the points sit one joint below it, at the top
            // of the brick underneath.
            if (Compare.ZR(rest))
            {
                startPoint.Z = basePoint.Z - mortarHeight;
                endPoint.Z = basePoint.Z - mortarHeight;
                return;
            }
            // If the base lies inside a bed joint, the points drop by the part of the joint
            // already passed, back to the top of the brick.
            if (Compare.GE(rest, brickHeight))
            {
                double excess = rest - brickHeight;
                startPoint.Z = basePoint.Z - excess;
                endPoint.Z = basePoint.Z - excess;
                return;
            }
            // If the base lies inside a brick, the points stay at the base, and rowHeight returns
            // only the part of the brick below the base.
            if (Compare.LT(rest, brickHeight))
            {
                startPoint.Z = basePoint.Z;
                endPoint.Z = basePoint.Z;
                rowHeight = rest;
            }
        }

        /// <summary>
        /// Aligns the points with ComputeBrickOffsetZ and then moves them one row down, using the
        /// row height it returns. With baseZ 0, base 100, brick 65 and mortar 10, rest is 25, so
        /// the points move from 100 down to 65.
        /// </summary>
        private void ApplyBrickOffsetZ(Point basePoint, ref Point startPoint, ref Point endPoint, double baseZ, bool useTypeDistance, double brickHeight, double mortarHeight)
        {
            double rowHeight = brickHeight;
            ComputeBrickOffsetZ(basePoint, ref startPoint, ref endPoint, baseZ, useTypeDistance, brickHeight, ref rowHeight, mortarHeight);
            startPoint.Z -= rowHeight + mortarHeight;
            endPoint.Z -= rowHeight + mortarHeight;
        }

        /// <summary>
        /// If the start lies a whole number of courses from layout.BottomLimit, the base, start and
        /// end all drop by one mortar joint. For example, with limit 0, start 150, brick 65 and
        /// mortar 10, the start becomes 140. Any other distance leaves them unchanged.
        /// </summary>
        private void AdjustLowerZ(ref Point basePoint, ref Point startPoint, ref Point endPoint, double brickHeight, double mortarHeight)
        {
            double distance = Math.Abs(layout.BottomLimit - startPoint.Z);
            bool onJoint = Compare.ZR(distance % (brickHeight + mortarHeight));
            if (onJoint)
            {
                basePoint.Z -= mortarHeight;
                startPoint.Z -= mortarHeight;
                endPoint.Z -= mortarHeight;
            }
        }
    }
}
