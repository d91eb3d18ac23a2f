/*
 * Builds rebar mark text from a list of property codes, then lays that text and its symbols out
 * along a line in a drawing view. BuildMarkText reads each property from the model rebar and joins
 * the pieces with the DefaultStrings 14055 string. Through ref parameters it returns the "_"
 * symbol placeholder positions, the symbols and a pullout index. BuildSymbolLayout takes data of
 * those kinds from MarkItemList and turns the string into symbol positions and centred text runs.
 * Every width comes from inserting a temporary Text or Symbol into the shared view, reading its
 * bounding box and deleting it, so view must be set before any measuring call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using T3D = Tekla.Structures.Geometry3d;
using TM = Tekla.Structures.Model;
using TDr = Tekla.Structures.Drawing;

namespace SoldaLix
{
    public partial class RGMarking
    {
        /// <summary>
        /// Walks the codes in elements and appends one piece per recognised code, reading each
        /// value from the rebar. symbolIndices and symbols are appended to, not cleared, so lists a
        /// caller reuses keep their earlier entries. pulloutIndex is written only when a
        /// distanceRType token appears; otherwise it keeps the caller's value. Tokens whose code
        /// matches no case add nothing.
        /// </summary>
        private string BuildMarkText(string elements, TM.Reinforcement rebar, ref List<int> symbolIndices, ref List<symbolObject> symbols, ref int pulloutIndex)
        {
            string rStr = "";

            // Select refreshes the rebar's data from the model, so Name, Grade, Size and the
            // report properties read below reflect the current object.
            rebar.Select();
            TM.RebarGroup rg = null;
            // When the rebar is neither a RebarGroup nor a SingleRebar, rg and sr both stay null,
            // and the size and bending cases below append nothing.
            if (rebar is TM.RebarGroup)
            {
                rg = rebar as TM.RebarGroup;
                rg.Select();
            }
            TM.SingleRebar sr = null;
            if (rebar is TM.SingleRebar)
            {
                sr = rebar as TM.SingleRebar;
                sr.Select();
            }

            // An empty elements string returns "" without reading any property.
            if (elements != "")
            {
                // currentDim is the unit index used whenever a token gives no step of its own. It
                // is passed both to ComputeSegmentLengths and to FormatDimensionText.
                int currentDim = GetUnitIndex();
                // StringSplitOptions.None keeps empty tokens. An empty token parses neither as a
                // whole nor in its first dotted piece, so it adds nothing.
                string[] props = elements.Split(separator, StringSplitOptions.None);

                for (int i = 0; i < props.Length; i++)
                {
                    int symbolNumber = 0;
                    // A token that is a bare integer selects a property with default formatting.
                    // Any other token goes to the dotted form handled in the else branch.
                    if (int.TryParse(props[i], out symbolNumber))
                    {
                        string helpChar = DefaultStrings.GetString(14055);
                        string symbolValue = "";
                        // helpChar is cleared while rStr is still empty, so the first plain piece
                        // gets no leading DefaultStrings 14055 string.
                        if (rStr == "")
                        {
                            helpChar = "";
                        }

                        switch (symbolNumber)
                        {
                            case (int)RebarPropertyType.className:
                                rStr = rStr + helpChar + rebar.Name;
                                break;
                            case (int)RebarPropertyType.materialGradeType:
                                rStr = rStr + helpChar + rebar.Grade;
                                break;
                            // Size is read through rg or sr, not through the Reinforcement base,
                            // so it is taken from whichever typed reference is set.
                            case (int)RebarPropertyType.sizeRDefineType:
                                if (rg != null)
                                {
                                    rStr = rStr + helpChar + rg.Size;
                                }
                                if (sr != null)
                                {
                                    rStr = rStr + helpChar + sr.Size;
                                }
                                break;
                            case (int)RebarPropertyType.partClassType:
                                rStr = rStr + helpChar + rebar.Class;
                                break;
                            case (int)RebarPropertyType.lengthIType:
                                // rebarLength is read right after ComputeSegmentLengths runs for
                                // this rebar with the current unit and zero format and precision
                                // indices. An empty length appends nothing, not even helpChar.
                                ComputeSegmentLengths(rebar, currentDim, 0, 0);
                                if (rebarLength != "")
                                {
                                    rStr = rStr + helpChar + rebarLength;
                                }
                                break;
                            case (int)RebarPropertyType.nrType:
                                rStr = rStr + helpChar + rebar.GetNumberOfRebars();
                                break;
                            case (int)RebarPropertyType.mnType:
                                string mark = "";
                                // The report property MARK is preferred. When it cannot be read,
                                // the mark is built from the numbering series instead: for
                                // example, prefix "B" and start number 1 give "B1".
                                if (rebar.GetReportProperty("MARK", ref mark))
                                {
                                    rStr = rStr + helpChar + mark;
                                }
                                else
                                {
                                    rStr = rStr + helpChar + rebar.NumberingSeries.Prefix + rebar.NumberingSeries.StartNumber;
                                }
                                break;
                            case (int)RebarPropertyType.posType:
                                string pos = "";

                                // Unlike the mark, the position number has no fallback, so a
                                // missing report property appends nothing.
                                if (rebar.GetReportProperty("POSITION_NUMBER", ref pos))
                                {
                                    rStr = rStr + helpChar + pos;
                                }
                                break;
                            case (int)RebarPropertyType.gradeRType:
                                double grade = 0;

                                // GRADE is read as a double and appended with the default
                                // double-to-string conversion, so it follows the current culture's
                                // number format.
                                if (rebar.GetReportProperty("GRADE", ref grade))
                                {
                                    rStr = rStr + helpChar + grade;
                                }
                                break;
                            case (int)RebarPropertyType.bendingRadiusRType:
                                // The bending, joint and irregular-type codes only fill
                                // symbolValue here. The value is appended after the switch through
                                // FormatDimensionText.
                                if (rg != null)
                                {
                                    rg.GetReportProperty("BENDING_RADIUS", ref symbolValue);
                                }
                                if (sr != null)
                                {
                                    sr.GetReportProperty("BENDING_RADIUS", ref symbolValue);
                                }
                                break;
                            case (int)RebarPropertyType.bendingLenghtRType:
                                if (rg != null)
                                {
                                    rg.GetReportProperty("BENDING_LENGTH", ref symbolValue);
                                }
                                if (sr != null)
                                {
                                    sr.GetReportProperty("BENDING_LENGTH", ref symbolValue);
                                }
                                break;
                            case (int)RebarPropertyType.bendingShapeRType:
                                if (rg != null)
                                {
                                    rg.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                }
                                if (sr != null)
                                {
                                    sr.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                }
                                break;
                            case (int)RebarPropertyType.jointRType:
                                // Joint length and irregular type are read through the
                                // Reinforcement base, so they work for any rebar type, not only
                                // when rg or sr is set.
                                rebar.GetReportProperty("JOINT_LENGTH", ref symbolValue);
                                break;
                            case (int)RebarPropertyType.irregularTypeRType:
                                rebar.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                break;
                            case (int)RebarPropertyType.lengthRDimDefineType:
                                ComputeSegmentLengths(rebar, currentDim, 0, 0);
                                // The length text is wrapped as "_L=" + rebarString + "_"; with
                                // rebarString "1200" the piece reads "_L=1200_".
                                rStr = rStr + helpChar + "_L=";
                                rStr = rStr + rebarString;
                                rStr = rStr + "_";
                                break;
                            case (int)RebarPropertyType.partLabelDefineType:
                                ComputeSegmentLengths(rebar, currentDim, 0, 0);
                                rStr = rStr + helpChar + rebarString;
                                break;
                        }
                        // Only codes in the bendingRadiusRType to irregularTypeRType range with a
                        // non-empty value are appended here. No helpChar is added, because
                        // FormatDimensionText starts its result with the DefaultStrings 14055
                        // string itself, except when it hands back the raw text unchanged.
                        if ((symbolNumber >= (int)RebarPropertyType.bendingRadiusRType) && (symbolNumber <= (int)RebarPropertyType.irregularTypeRType) && (symbolValue != String.Empty))
                        {
                            rStr += FormatDimensionText(symbolValue, 0, 0, currentDim);
                        }
                    }
                    else
                    {
                        // Dotted tokens carry a code in their first piece, followed by settings or
                        // literal text.
                        string helpChar = DefaultStrings.GetString(14055);
                        string[] charA = props[i].Split('.');
                        string pFix = "";
                        int posPrefixStart = 0;
                        int posLen = 0;
                        int stepOfParallelRGroup = 0;
                        // pFix is everything after the first three characters, which fits a
                        // two-digit code and its dot: "12.abc" gives "abc". Tokens of three
                        // characters or fewer leave pFix empty.
                        if (props[i].Length > 3)
                        {
                            pFix = props[i].Substring(3);
                        }

                        // A token whose first dotted piece is not an integer is skipped entirely.
                        if (int.TryParse(charA[0], out symbolNumber))
                        {
                            if (rStr == "")
                            {
                                helpChar = "";
                            }
                            switch (symbolNumber)
                            {
                                case (int)RebarPropertyType.lengthRDimDefineType:
                                case (int)RebarPropertyType.partLabelDefineType:
                                case (int)RebarPropertyType.lengthIType:
                                case (int)RebarPropertyType.bendingRadiusRType:
                                case (int)RebarPropertyType.bendingLenghtRType:
                                case (int)RebarPropertyType.bendingShapeRType:
                                case (int)RebarPropertyType.jointRType:
                                case (int)RebarPropertyType.irregularTypeRType:
                                    if (charA.Length == 4)
                                    {
                                        int.TryParse(charA[1], out stepOfParallelRGroup);
                                        int.TryParse(charA[2], out posPrefixStart);
                                        int.TryParse(charA[3], out posLen);
                                    }
                                    // A zero step, whether missing or unparsable, falls back to
                                    // currentDim, so the token is formatted in the current unit.
                                    if (stepOfParallelRGroup == 0)
                                    {
                                        stepOfParallelRGroup = currentDim;
                                    }
                                    // Segment lengths are recomputed with the token's own settings
                                    // only for lengthIType and for listed codes above
                                    // irregularTypeRType. Other listed codes at or below
                                    // irregularTypeRType only read report properties below.
                                    if (symbolNumber == (int)RebarPropertyType.lengthIType || symbolNumber > (int)RebarPropertyType.irregularTypeRType)
                                    {
                                        ComputeSegmentLengths(rebar, stepOfParallelRGroup, posPrefixStart, posLen);
                                    }
                                    break;
                            }
                            // symbolValue is reset for every token, so a value read for one code
                            // never carries into the next.
                            string symbolValue = "";
                            switch (symbolNumber)
                            {
                                // rebarLength here is the value from the recompute above, which
                                // used this token's step, format start and length.
                                case (int)RebarPropertyType.lengthIType:
                                    if (rebarLength != "")
                                    {
                                        rStr = rStr + helpChar + rebarLength;
                                    }
                                    break;
                                case (int)RebarPropertyType.bendingRadiusRType:
                                    if (rg != null)
                                    {
                                        rg.GetReportProperty("BENDING_RADIUS", ref symbolValue);
                                    }
                                    if (sr != null)
                                    {
                                        sr.GetReportProperty("BENDING_RADIUS", ref symbolValue);
                                    }
                                    break;
                                case (int)RebarPropertyType.bendingLenghtRType:
                                    if (rg != null)
                                    {
                                        rg.GetReportProperty("BENDING_LENGTH", ref symbolValue);
                                    }
                                    if (sr != null)
                                    {
                                        sr.GetReportProperty("BENDING_LENGTH", ref symbolValue);
                                    }
                                    break;
                                case (int)RebarPropertyType.bendingShapeRType:
                                    if (rg != null)
                                    {
                                        rg.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                    }
                                    if (sr != null)
                                    {
                                        sr.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                    }
                                    break;
                                case (int)RebarPropertyType.jointRType:
                                    rebar.GetReportProperty("JOINT_LENGTH", ref symbolValue);
                                    break;
                                case (int)RebarPropertyType.irregularTypeRType:
                                    rebar.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                    break;
                                case (int)RebarPropertyType.nTypeRType:
                                    // The literal text is shown only for a rebar group holding
                                    // more than one bar. Single rebars and one-bar groups add
                                    // nothing.
                                    if (rebar is TM.RebarGroup && rebar.GetNumberOfRebars() > 1)
                                    {
                                        rStr = rStr + helpChar + pFix;
                                    }
                                    break;
                                case (int)RebarPropertyType.useDefinedRType:
                                    // The text after the code is copied into the mark as it
                                    // stands.
                                    rStr = rStr + helpChar + pFix;
                                    break;
                                case (int)RebarPropertyType.userPropRType:
                                    string proValue = "";
                                    // pFix names the user property to read. proValue starts empty
                                    // and is appended with whatever the call leaves in it.
                                    rebar.GetUserProperty(pFix, ref proValue);
                                    rStr = rStr + helpChar + proValue;
                                    break;
                                case (int)RebarPropertyType.symbolRType:
                                    symbolObject helpSymbol = new symbolObject();
                                    // With three or more pieces, the second names the symbol file
                                    // and the third its number: pieces code, "Name" and "5" give
                                    // file "Name" and number 5. An unparsable number becomes 0,
                                    // and shorter tokens use the default file and number.
                                    if (charA.Count() > 2)
                                    {
                                        helpSymbol.symbolFile = charA[1];
                                        int helpNumber = 0;
                                        helpSymbol.symbolNumber = 0;
                                        if (int.TryParse(charA[2], out helpNumber))
                                        {
                                            helpSymbol.symbolNumber = helpNumber;
                                        }
                                    }
                                    else
                                    {
                                        helpSymbol.symbolFile = "Standard.sy3d";
                                        helpSymbol.symbolNumber = 34;
                                    }
                                    // The symbol is added before its placeholder index, so symbols[i]
                                    // always pairs with symbolIndices[i].
                                    symbols.Add(helpSymbol);
                                    rStr = rStr + helpChar + "_";
                                    // This records the index of the "_" placeholder just written,
                                    // which is where the symbol is drawn. Entries in symbolIndices and symbols are
                                    // added together and stay parallel by index.
                                    symbolIndices.Add((rStr.Length - 1));
                                    break;
                                case (int)RebarPropertyType.lengthRDimDefineType:
                                    // rebarString comes from the most recent ComputeSegmentLengths
                                    // call, which for this code ran above only if the recompute
                                    // condition held.
                                    rStr = rStr + helpChar + "_L=" + rebarString + "_";
                                    break;
                                case (int)RebarPropertyType.partLabelDefineType:
                                    rStr = rStr + helpChar + rebarString;
                                    break;
                                case (int)RebarPropertyType.distanceRType:
                                    // The pullout options are parsed from the text after the code
                                    // before the gap position is recorded below.
                                    ParsePulloutSettings(pFix);
                                    rStr = rStr + helpChar + DefaultStrings.GetString(14055);
                                    // pulloutIndex receives the index of the last character of the separator
                                    // just added. The layout code uses this position to insert the
                                    // pullout gap.
                                    pulloutIndex = (rStr.Length - 1);
                                    break;
                            }
                            if ((symbolNumber >= (int)RebarPropertyType.bendingRadiusRType) && (symbolNumber <= (int)RebarPropertyType.irregularTypeRType) && (symbolValue != String.Empty))
                            {
                                switch (symbolNumber)
                                {
                                    // Bending radius and joint length go through
                                    // FormatDimensionText whatever their text. The other codes are
                                    // formatted only when the whole value parses as a double; text
                                    // such as a shape name "A" is appended raw after helpChar
                                    // instead.
                                    case (int)RebarPropertyType.bendingRadiusRType:
                                    case (int)RebarPropertyType.jointRType:
                                        rStr += FormatDimensionText(symbolValue, posPrefixStart, posLen, stepOfParallelRGroup);
                                        break;
                                    default:
                                        double numC = 0;

                                        if (double.TryParse(symbolValue, out numC))
                                        {
                                            rStr += FormatDimensionText(symbolValue, posPrefixStart, posLen, stepOfParallelRGroup);
                                        }
                                        else
                                        {
                                            rStr = rStr + helpChar + symbolValue;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return rStr;
        }
        /// <summary>
        /// Turns a dimension value string into display text. Each numeric piece goes through the
        /// double overload of FormatDimensionText with the given format, precision and unit
        /// indices, and the operators between pieces are kept. The result begins with the
        /// DefaultStrings 14055 string. If any piece fails to parse, the original dimensionText is
        /// returned unchanged and whatever was built so far is dropped.
        /// </summary>
        private string FormatDimensionText(string dimensionText, int formatIndex, int precisionIndex, int unitIndex)
        {
            string rStr = DefaultStrings.GetString(14055);
            // ns joins the '+' parts with "_" and is cleared at the last part, so no "_" trails
            // the result.
            string ns = "_";
            if (dimensionText.Contains('+'))
            {
                // "10 + 20 + 30" splits into "10 ", " 20 " and " 30". After trimming, the result
                // is the prefix followed by the formatted 10, 20 and 30, joined by "_".
                string[] helpA = dimensionText.Split('+');
                for (int i = 0; i < helpA.Length; i++)
                {
                    // The trims assume one space on each side of every '+'. The first part loses
                    // its last character, middle parts lose both ends, and the last part loses its
                    // first.
                    if (i == 0)
                    {
                        helpA[i] = helpA[i].Substring(0, (helpA[i].Length - 1));
                    }
                    else if (i == (helpA.Length - 1))
                    {
                        helpA[i] = helpA[i].Substring(1, (helpA[i].Length - 1));
                        ns = "";
                    }
                    else
                    {
                        helpA[i] = helpA[i].Substring(1, (helpA[i].Length - 2));
                    }

                    // Within a part, '*' takes priority over 'x', and 'x' over 'X'. Only the value
                    // after the first such operator is formatted.
                    if (helpA[i].Contains('*') || helpA[i].Contains('x') || helpA[i].Contains('X'))
                    {
                        char helpC = '*';
                        if (helpA[i].Contains('*'))
                        {
                            helpC = '*';
                        }
                        else if (helpA[i].Contains('x'))
                        {
                            helpC = 'x';
                        }
                        else if (helpA[i].Contains('X'))
                        {
                            helpC = 'X';
                        }

                        // The text up to and including the operator is copied verbatim, so in
                        // "2*150" the count "2*" stays as written and only 150 is formatted.
                        rStr += helpA[i].Substring(0, (helpA[i].IndexOf(helpC) + 1));
                        string cutVal = helpA[i].Substring(helpA[i].IndexOf(helpC) + 1);
                        double inVal = 0;
                        if (double.TryParse(cutVal, out inVal))
                        {
                            rStr = rStr + FormatDimensionText(inVal, formatIndex, precisionIndex, unitIndex) + ns;
                        }
                        else
                        {
                            return dimensionText;
                        }
                    }
                    else if (helpA[i].Contains('/') || helpA[i].Contains('-'))
                    {
                        // '/' takes priority over '-'. The part is split at every occurrence, and
                        // each formatted piece except the last is followed by the operator.
                        char helpC = '0';
                        if (helpA[i].Contains('/'))
                        {
                            helpC = '/';
                        }
                        else if (helpA[i].Contains('-'))
                        {
                            helpC = '-';
                        }
                        string[] cutVal = helpA[i].Split(helpC);
                        for (int j = 0; j < (cutVal.Length - 1); j++)
                        {
                            double inVal = 0;
                            if (double.TryParse(cutVal[j], out inVal))
                            {
                                rStr += FormatDimensionText(inVal, formatIndex, precisionIndex, unitIndex) + helpC;
                            }
                            else
                            {
                                return dimensionText;
                            }
                        }
                        double inVal1 = 0;
                        if (double.TryParse(cutVal[(cutVal.Length - 1)], out inVal1))
                        {
                            rStr = rStr + FormatDimensionText(inVal1, formatIndex, precisionIndex, unitIndex) + ns;
                        }
                        else
                        {
                            return dimensionText;
                        }
                    }
                    else
                    {
                        double inVal = 0;
                        if (double.TryParse(helpA[i], out inVal))
                        {
                            rStr = rStr + FormatDimensionText(inVal, formatIndex, precisionIndex, unitIndex) + ns;
                        }
                        else
                        {
                            return dimensionText;
                        }
                    }
                }
            }
            else if (dimensionText.Contains('*') || dimensionText.Contains('x') || dimensionText.Contains('X'))
            {
                // Without '+', a value with a multiplier follows the same rule as a part above,
                // but nothing is appended after the formatted number.
                char helpC = '*';
                if (dimensionText.Contains('*'))
                {
                    helpC = '*';
                }
                else if (dimensionText.Contains('x'))
                {
                    helpC = 'x';
                }
                else if (dimensionText.Contains('X'))
                {
                    helpC = 'X';
                }
                rStr += dimensionText.Substring(0, (dimensionText.IndexOf(helpC) + 1));
                string cutVal = dimensionText.Substring(dimensionText.IndexOf(helpC) + 1);
                double inVal = 0;
                if (double.TryParse(cutVal, out inVal))
                {
                    rStr += FormatDimensionText(inVal, formatIndex, precisionIndex, unitIndex);
                }
                else
                {
                    return dimensionText;
                }
            }
            else if (dimensionText.Contains('/') || dimensionText.Contains('-'))
            {
                char helpC = '0';
                if (dimensionText.Contains('/'))
                {
                    helpC = '/';
                }
                else if (dimensionText.Contains('-'))
                {
                    helpC = '-';
                }
                // For "150/200" the result is the prefix, the formatted 150, "/" and the formatted
                // 200. A leading minus as in "-5" leaves an empty first piece, which fails to
                // parse, so "-5" comes back unchanged.
                string[] cutVal = dimensionText.Split(helpC);
                for (int j = 0; j < (cutVal.Length - 1); j++)
                {
                    double inVal = 0;
                    if (double.TryParse(cutVal[j], out inVal))
                    {
                        rStr += FormatDimensionText(inVal, formatIndex, precisionIndex, unitIndex) + helpC;
                    }
                    else
                    {
                        return dimensionText;
                    }
                }
                double inVal1 = 0;
                if (double.TryParse(cutVal[(cutVal.Length - 1)], out inVal1))
                {
                    rStr += FormatDimensionText(inVal1, formatIndex, precisionIndex, unitIndex);
                }
                else
                {
                    return dimensionText;
                }
            }
            else
            {
                double inVal = 0;
                // A plain number is formatted directly. Any other text, such as a word, is
                // returned as given.
                if (double.TryParse(dimensionText, out inVal))
                {
                    rStr += FormatDimensionText(inVal, formatIndex, precisionIndex, unitIndex);
                }
                else
                {
                    return dimensionText;
                }
            }
            return rStr;
        }
        //get total length of string in view coordinates
        private double MeasureTextWidth(string markText, TDr.Text.TextAttributes attributes, bool addFrame)
        {
            // Null or empty text measures 0 without touching the drawing.
            double helpD = 0;
            if (!string.IsNullOrEmpty(markText))
            {
                // The text is placed along the X axis from the origin, so the width of its
                // object-aligned bounding box is its extent along that line.
                TDr.AlongLinePlacing helpATL = new TDr.AlongLinePlacing(new T3D.Point(0, 0, 0), new T3D.Point(1000, 0, 0));
                TDr.Text tp = new TDr.Text(view, new T3D.Point(0, 0, 0), markText, helpATL, attributes);
                // The temporary text must be inserted into view to get a bounding box, and it is
                // deleted right after the width is read, so view must be a usable drawing view
                // when this runs.
                tp.Insert();
                helpD += tp.GetObjectAlignedBoundingBox().Width;
                tp.Delete();
                // A frame adds twice the font height scaled by the view scale: font height 2.5 at
                // scale 20 adds 2.5 × 20 × 2 = 100.
                if (addFrame && attributes.Frame.Type != TDr.FrameTypes.None)
                {
                    helpD += attributes.Font.Height * view.Attributes.Scale * 2;
                }
            }
            return helpD;
        }
        //get total length of string in view coordinates
        private double MeasureTextSegment(string markText, TDr.Text.TextAttributes attributes, bool addFrame, int markNumber, int pulloutIndex)
        {
            double helpD = 0;
            // Unlike MeasureTextWidth, this also returns 0 for text that is only the
            // DefaultStrings 14055 string.
            if (!string.IsNullOrEmpty(markText) && markText != DefaultStrings.GetString(14055))
            {
                // In pullout handling, the separator around index pulloutIndex is cut out before measuring,
                // so the gap is not counted as text width. When pulloutIndex > 0, both the character before it
                // and the character at it are dropped.
                if (markNumber == (int)LengthPosition.longAndBendingRLHandling && pulloutElement != null)
                {
                    string helpString = "";
                    // With a six-character text and pulloutIndex 3, characters 0 to 1 and 4 to 5
                    // are kept and characters 2 and 3 dropped. If pulloutIndex is the last index,
                    // only the part before the dropped pair is kept. With pulloutIndex 0, only the
                    // first character is dropped.
                    if (pulloutIndex > 0)
                    {
                        helpString = markText.Substring(0, pulloutIndex - 1);
                        if (pulloutIndex < (markText.Length - 1))
                        {
                            helpString += markText.Substring(pulloutIndex + 1);
                        }
                        markText = helpString;
                    }
                    else if (pulloutIndex < (markText.Length - 1))
                    {
                        markText = markText.Substring(pulloutIndex + 1);
                    }
                }
                TDr.AlongLinePlacing helpATL = new TDr.AlongLinePlacing(new T3D.Point(0, 0, 0), new T3D.Point(1000, 0, 0));
                TDr.Text tp = new TDr.Text(view, new T3D.Point(0, 0, 0), markText, helpATL, attributes);
                tp.Insert();
                helpD += tp.GetObjectAlignedBoundingBox().Width;
                tp.Delete();
                // The same frame allowance as in MeasureTextWidth is added after the cut text is
                // measured.
                if (addFrame && attributes.Frame.Type != TDr.FrameTypes.None)
                {
                    helpD += attributes.Font.Height * view.Attributes.Scale * 2;
                }
            }
            return helpD;
        }
        /// <summary>
        /// This lays out the mark along a line. Symbols are placed at the measured width of the
        /// text before their placeholder, and each text run becomes an entry in textProps, positioned at
        /// its centre (start plus half its width). When pullout handling is active, everything
        /// after the pullout index pulloutIndex is shifted by PulloutLength.
        /// </summary>
        private List<RGMarking.symbolProperties> BuildSymbolLayout(string markText, TDr.Text.TextAttributes attributes, int itemIndex, int markNumber, ref List<RGMarking.textProperties> textProps)
        {
            // The symbol indices, symbols and pullout index come from the stored mark item, not
            // from markText itself. They must describe this same string for the positions to line
            // up.
            List<int> symbolIndices = MarkItemList[itemIndex].GetSymbolIndices(markNumber);
            List<symbolObject> symbols = MarkItemList[itemIndex].GetSymbols(markNumber);
            int pulloutIndex = MarkItemList[itemIndex].GetPulloutIndex();
            List<RGMarking.symbolProperties> layout = new List<RGMarking.symbolProperties>();
            // textProps is replaced on every call, so runs from a previous layout are discarded.
            textProps = new List<RGMarking.textProperties>();
            string txt = "";
            TDr.AlongLinePlacing helpATL = new TDr.AlongLinePlacing(new T3D.Point(0, 0, 0), new T3D.Point(1000, 0, 0));
            // helpL holds a symbol's start, helpL2 the start of the pullout gap, and
            // helpIDecimeter the width of the run being placed. All positions are distances from
            // the start of the line.
            double helpL = 0;
            double helpL1 = 0;
            double helpL2 = 0;
            double helpIDecimeter = 0;
            // The pullout gap is used only for the longAndBendingRLHandling mark when a pullout
            // element is set. Every other case lays out the text without a gap.
            if (markNumber == (int)LengthPosition.longAndBendingRLHandling && pulloutElement != null)
            {
                if (pulloutIndex == 0)
                {
                    helpL2 = 0;
                }
                else
                {
                    // A span of length pulloutIndex - 1 stops before the two characters at
                    // pulloutIndex - 1 and pulloutIndex, the same ones MeasureTextSegment drops.
                    // With pulloutIndex 5, characters 0 to 3 are measured.
                    helpL2 = MeasureTextSpan(markText, 0, pulloutIndex - 1, helpATL, attributes, ref txt);
                }
                // The stored centre is the gap start plus half the gap: a 40-wide lead text and
                // PulloutLength 20 give 40 + 20 / 2 = 50.
                MarkItemList[itemIndex].SetPulloutCentre(helpL2 + (PulloutLength / 2));
            }

            if (symbolIndices != null && symbolIndices.Count > 0)
            {
                for (int i = 0; i < symbolIndices.Count; i++)
                {
                    // This measures the text before the placeholder and leaves it in txt, which
                    // the first-symbol branches below reuse as the leading run.
                    helpL = MeasureTextSpan(markText, 0, symbolIndices[i], helpATL, attributes, ref txt);
                    // A symbol for which pelnovel.Compare.GT(symbolIndices[i], pulloutIndex) holds
                    // is moved right by the width of the gap.
                    if (markNumber == (int)LengthPosition.longAndBendingRLHandling && (pulloutElement != null) && pelnovel.Compare.GT(symbolIndices[i], pulloutIndex))
                    {
                        helpL += PulloutLength;
                    }
                    RGMarking.symbolProperties s = new RGMarking.symbolProperties();
                    // symbols is indexed in step with symbolIndices. The two lists are built pairwise in
                    // BuildMarkText.
                    s.length = MeasureSymbolWidth(symbols[i], attributes);
                    s.position = helpL;
                    layout.Add(s);
                    // runEnd closes the text run that follows this symbol: it is the next
                    // placeholder, or the end of the text after the last symbol.
                    int runEnd;
                    if (i == (symbolIndices.Count - 1))
                    {
                        runEnd = markText.Length;
                    }
                    else
                    {
                        runEnd = symbolIndices[i + 1];
                    }
                    if (markNumber == (int)LengthPosition.longAndBendingRLHandling && (pulloutElement != null))
                    {
                        // The first symbol also places the text before it. When its index passes
                        // the GT check against pulloutIndex, that leading text is split around the
                        // gap; otherwise the whole prefix in txt is centred at half of helpL.
                        if (i == 0)
                        {
                            if (pelnovel.Compare.GT(symbolIndices[i], pulloutIndex))
                            {
                                // With the gap at the very start, only the text from pulloutIndex
                                // + 2 up to the symbol is placed. It sits right after the gap, at
                                // PulloutLength plus half its width.
                                if (pulloutIndex == 0)
                                {
                                    if (pelnovel.Compare.NE(symbolIndices[i], pulloutIndex + 2))
                                    {
                                        helpIDecimeter = MeasureTextSpan(markText, pulloutIndex + 2, symbolIndices[i] - (pulloutIndex + 2), helpATL, attributes, ref txt);
                                        if (helpIDecimeter > 0)
                                        {
                                            textProps.Add(CreateTextProperties(txt, PulloutLength + helpIDecimeter / 2));
                                        }
                                    }
                                }
                                else
                                {
                                    // The text before the gap is placed first. The text from
                                    // pulloutIndex + 2 to the symbol follows at that width plus
                                    // PulloutLength plus half its own width.
                                    helpIDecimeter = MeasureTextSpan(markText, 0, pulloutIndex - 1, helpATL, attributes, ref txt);
                                    if (helpIDecimeter > 0)
                                    {
                                        textProps.Add(CreateTextProperties(txt, helpIDecimeter / 2));
                                    }
                                    if (pelnovel.Compare.NE(symbolIndices[i], pulloutIndex + 2))
                                    {
                                        double lengthToNextGroup = MeasureTextSpan(markText, pulloutIndex + 2, symbolIndices[i] - (pulloutIndex + 2), helpATL, attributes, ref txt);
                                        if (lengthToNextGroup > 0)
                                        {
                                            textProps.Add(CreateTextProperties(txt, helpIDecimeter + PulloutLength + lengthToNextGroup / 2));
                                        }
                                    }
                                }

                            }
                            else if (txt != "")
                            {
                                textProps.Add(CreateTextProperties(txt, helpL / 2));
                            }
                        }

                        // When the run after this symbol spans the gap, it is placed as two
                        // pieces: the text up to the gap, and the text after it, which is pushed
                        // right by PulloutLength.
                        if (pelnovel.Compare.LT(symbolIndices[i], pulloutIndex) && pelnovel.Compare.GT(runEnd, pulloutIndex))
                        {
                            if (pelnovel.Compare.NE(symbolIndices[i] + 2, pulloutIndex))
                            {
                                // The first piece starts one character after the placeholder and
                                // stops two characters short of pulloutIndex. With a symbol at 3
                                // and pulloutIndex 10, characters 4 to 8 are measured.
                                helpIDecimeter = MeasureTextSpan(markText, symbolIndices[i] + 1, pulloutIndex - (symbolIndices[i] + 2), helpATL, attributes, ref txt);
                                if (helpIDecimeter > 0)
                                {
                                    textProps.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter / 2));
                                }
                            }
                            if (pelnovel.Compare.LT(symbolIndices[i], runEnd) && pelnovel.Compare.NE(runEnd, pulloutIndex + 2) && pelnovel.Compare.NE((pulloutIndex + 1), markText.Length))
                            {
                                // The second piece runs from pulloutIndex + 1 to runEnd. It is
                                // centred after the symbol start, the first piece and the gap.
                                double lengthToBendingR = MeasureTextSpan(markText, pulloutIndex + 1, runEnd - (pulloutIndex + 1), helpATL, attributes, ref txt);
                                if (lengthToBendingR > 0 && (runEnd + 2 != pulloutIndex))
                                {
                                    textProps.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter + PulloutLength + lengthToBendingR / 2));
                                }
                            }
                        }
                        else if (pelnovel.Compare.LT((symbolIndices[i] + 2), runEnd))
                        {
                            // A run that does not span the gap is measured from just after the
                            // placeholder to runEnd and centred half its width past the symbol's
                            // start.
                            helpIDecimeter = MeasureTextSpan(markText, symbolIndices[i] + 1, runEnd - (symbolIndices[i] + 1), helpATL, attributes, ref txt);
                            if (helpIDecimeter > 0)
                            {
                                textProps.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter / 2));
                            }
                        }
                    }
                    else
                    {
                        // Without a gap, the first symbol's leading text is taken from txt, as
                        // left by the measurement above.
                        if (i == 0 && txt != "")
                        {
                            textProps.Add(CreateTextProperties(txt, helpL / 2));
                        }
                        if (pelnovel.Compare.LT((symbolIndices[i] + 2), runEnd))
                        {
                            helpIDecimeter = MeasureTextSpan(markText, symbolIndices[i] + 1, runEnd - (symbolIndices[i] + 1), helpATL, attributes, ref txt);
                            if (helpIDecimeter > 0)
                            {
                                textProps.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter / 2));
                            }
                        }
                    }
                }
            }
            else
            {
                // With no symbols, the text is split only at the pullout gap, or placed as one run
                // when there is no gap.
                if (markNumber == (int)LengthPosition.longAndBendingRLHandling && (pulloutElement != null))
                {
                    if (pulloutIndex == 0)
                    {
                        // A gap at index 0 leaves everything after the first character as one run,
                        // starting at PulloutLength.
                        helpIDecimeter = MeasureTextSpan(markText, pulloutIndex + 1, markText.Length - (pulloutIndex + 1), helpATL, attributes, ref txt);

                        if (helpIDecimeter > 0)
                        {
                            textProps.Add(CreateTextProperties(txt, PulloutLength + helpIDecimeter / 2));
                        }
                    }
                    else
                    {
                        // The part before the gap is centred at half its width. The part after it,
                        // if any, follows at that width plus PulloutLength.
                        helpIDecimeter = MeasureTextSpan(markText, 0, pulloutIndex - 1, helpATL, attributes, ref txt);
                        if (helpIDecimeter > 0)
                        {
                            textProps.Add(CreateTextProperties(txt, helpIDecimeter / 2));
                        }
                        if (pelnovel.Compare.NE(markText.Length, (pulloutIndex + 1)))
                        {
                            double helpNegSize = MeasureTextSpan(markText, pulloutIndex + 1, markText.Length - (pulloutIndex + 1), helpATL, attributes, ref txt);
                            if (helpNegSize > 0)
                            {
                                textProps.Add(CreateTextProperties(txt, helpIDecimeter + PulloutLength + helpNegSize / 2));
                            }
                        }
                    }
                }
                else
                {
                    // An empty markText measures 0 here, so no run is added.
                    helpIDecimeter = MeasureTextSpan(markText, 0, markText.Length, helpATL, attributes, ref txt);
                    if (helpIDecimeter > 0)
                    {
                        textProps.Add(CreateTextProperties(txt, helpIDecimeter / 2));
                    }
                }
            }
            return layout;
        }
        /// <summary>
        /// One leading and one trailing space are trimmed. The string must not be empty, because
        /// runText[0] is read directly. Callers pass text only after a positive width or a non-empty
        /// check.
        /// </summary>
        private RGMarking.textProperties CreateTextProperties(string runText, double centre)
        {
            RGMarking.textProperties helpS = new RGMarking.textProperties();
            // " 12 " is stored as "12", but "  12" keeps one leading space because only a single
            // character is removed at each end.
            if (runText[0] == ' ')
            {
                runText = runText.Substring(1, (runText.Length - 1));
            }
            if (runText[(runText.Length - 1)] == ' ')
            {
                runText = runText.Substring(0, (runText.Length - 1));
            }
            helpS.text = runText;
            helpS.position = centre;
            helpS.vector = null;
            return helpS;
        }
        /// <summary>
        /// start and spanLength are a start index and a length, as in Substring, and must lie inside markText. spanText
        /// receives the measured text so the caller can reuse it.
        /// </summary>
        private double MeasureTextSpan(string markText, int start, int spanLength, TDr.AlongLinePlacing placing, TDr.Text.TextAttributes attributes, ref string spanText)
        {
            double helpD = 0;
            string helpString = markText.Substring(start, spanLength);
            spanText = helpString;
            // An empty span returns 0 without inserting anything, which is why callers test for a
            // positive width before building a text run from spanText.
            if (spanText != "")
            {
                TDr.Text tp = new TDr.Text(view, new T3D.Point(0, 0, 0), spanText, placing, attributes);
                tp.Insert();
                // Each measured span gets a tenth of the scaled font height added as spacing: font
                // height 2.5 at scale 20 adds 5.
                helpD += tp.GetObjectAlignedBoundingBox().Width + attributes.Font.Height * view.Attributes.Scale / 10;
                tp.Delete();
            }
            return helpD;
        }
        private double MeasureSymbolWidth(symbolObject symbol, TDr.Text.TextAttributes attributes)
        {
            double helpD = 0;
            // The symbol uses the text's font height and colour, so its width scales with the mark
            // text.
            double symFontHeight = (attributes.Font.Height);
            TDr.SymbolInfo symI = new TDr.SymbolInfo(symbol.symbolFile, symbol.symbolNumber);
            TDr.Symbol.SymbolAttributes symA = new TDr.Symbol.SymbolAttributes() {
                Color = attributes.Font.Color,
                Height = symFontHeight,
                Angle = 0,
                PreferredPlacing = TDr.PreferredSymbolPlacingTypes.PointPlacingType()
            };
            // As with text, the symbol is inserted at the origin only to read its bounding box
            // width and is then deleted. No spacing or frame allowance is added to the result.
            TDr.Symbol sym = new TDr.Symbol(view, new T3D.Point(0, 0, 0), symI, symA);
            sym.Insert();
            helpD = sym.GetObjectAlignedBoundingBox().Width;
            sym.Delete();
            return helpD;
        }
    }
}
