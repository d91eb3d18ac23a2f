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
        private string BuildMarkText(string a, TM.Reinforcement b, ref List<int> c, ref List<symbolObject> d, ref int e)
        {
            string rStr = "";

            // Select loads the object's current properties from the model, so Name, Grade, Class
            // and the report properties read below reflect the stored rebar.
            b.Select();
            TM.RebarGroup rg = null;
            if (b is TM.RebarGroup)
            {
                rg = b as TM.RebarGroup;
                rg.Select();
            }
            TM.SingleRebar sr = null;
            if (b is TM.SingleRebar)
            {
                sr = b as TM.SingleRebar;
                sr.Select();
            }

            if (a != "")
            {
                int currentDim = GetUnitIndex();
                string[] props = a.Split(separator, StringSplitOptions.None);

                for (int i = 0; i < props.Length; i++)
                {
                    int symbolNumber = 0;
                    if (int.TryParse(props[i], out symbolNumber))
                    {
                        string helpChar = DefaultStrings.GetString(14055);
                        string symbolValue = "";
                        // The first piece in the mark gets no leading separator.
                        if (rStr == "")
                        {
                            helpChar = "";
                        }

                        switch (symbolNumber)
                        {
                            case (int)RebarPropertyType.className:
                                rStr = rStr + helpChar + b.Name;
                                break;
                            case (int)RebarPropertyType.materialGradeType:
                                rStr = rStr + helpChar + b.Grade;
                                break;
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
                                rStr = rStr + helpChar + b.Class;
                                break;
                            case (int)RebarPropertyType.lengthIType:
                                // This fills rebarLength and rebarString with the current unit
                                // index and no prefix cut. An empty length adds nothing to the
                                // mark.
                                ComputeSegmentLengths(b, currentDim, 0, 0);
                                if (rebarLength != "")
                                {
                                    rStr = rStr + helpChar + rebarLength;
                                }
                                break;
                            case (int)RebarPropertyType.nrType:
                                rStr = rStr + helpChar + b.GetNumberOfRebars();
                                break;
                            case (int)RebarPropertyType.mnType:
                                string mark = "";
                                // The MARK report property is preferred. If it cannot be read, the
                                // mark falls back to the numbering series prefix followed by the
                                // start number.
                                if (b.GetReportProperty("MARK", ref mark))
                                {
                                    rStr = rStr + helpChar + mark;
                                }
                                else
                                {
                                    rStr = rStr + helpChar + b.NumberingSeries.Prefix + b.NumberingSeries.StartNumber;
                                }
                                break;
                            case (int)RebarPropertyType.posType:
                                string pos = "";

                                if (b.GetReportProperty("POSITION_NUMBER", ref pos))
                                {
                                    rStr = rStr + helpChar + pos;
                                }
                                break;
                            case (int)RebarPropertyType.gradeRType:
                                double grade = 0;

                                if (b.GetReportProperty("GRADE", ref grade))
                                {
                                    rStr = rStr + helpChar + grade;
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
                                b.GetReportProperty("JOINT_LENGTH", ref symbolValue);
                                break;
                            case (int)RebarPropertyType.irregularTypeRType:
                                b.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                break;
                            case (int)RebarPropertyType.lengthRDimDefineType:
                                ComputeSegmentLengths(b, currentDim, 0, 0);
                                rStr = rStr + helpChar + "_L=";
                                rStr = rStr + rebarString;
                                rStr = rStr + "_";
                                break;
                            case (int)RebarPropertyType.partLabelDefineType:
                                ComputeSegmentLengths(b, currentDim, 0, 0);
                                rStr = rStr + helpChar + rebarString;
                                break;
                        }
                        // This range check assumes the enum values from bendingRadiusRType to
                        // irregularTypeRType are contiguous. Those codes write only into
                        // symbolValue, and the value is appended here through FormatDimensionText,
                        // which adds its own leading separator, so helpChar is not added for them.
                        if ((symbolNumber >= (int)RebarPropertyType.bendingRadiusRType) && (symbolNumber <= (int)RebarPropertyType.irregularTypeRType) && (symbolValue != String.Empty))
                        {
                            rStr += FormatDimensionText(symbolValue, 0, 0, currentDim);
                        }
                    }
                    else
                    {
                        string helpChar = DefaultStrings.GetString(14055);
                        string[] charA = props[i].Split('.');
                        string pFix = "";
                        int posPrefixStart = 0;
                        int posLen = 0;
                        int stepOfParallelRGroup = 0;
                        // pFix is the token after its first three characters, which is the code
                        // and its dot. For "12.abc" pFix is "abc". Tokens of three characters or
                        // fewer leave pFix empty.
                        if (props[i].Length > 3)
                        {
                            pFix = props[i].Substring(3);
                        }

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
                                    // A token with exactly four dot-separated fields is read as
                                    // code.step.start.length. Any other field count leaves step,
                                    // start and length at 0.
                                    if (charA.Length == 4)
                                    {
                                        int.TryParse(charA[1], out stepOfParallelRGroup);
                                        int.TryParse(charA[2], out posPrefixStart);
                                        int.TryParse(charA[3], out posLen);
                                    }
                                    // A step of 0, whether missing or unparsable, falls back to
                                    // the drawing's current unit index, so it matches the
                                    // plain-number token path.
                                    if (stepOfParallelRGroup == 0)
                                    {
                                        stepOfParallelRGroup = currentDim;
                                    }
                                    // Segment lengths are recomputed only for lengthIType and for
                                    // codes above irregularTypeRType. rebarLength and rebarString,
                                    // used in the next switch, come from this call.
                                    if (symbolNumber == (int)RebarPropertyType.lengthIType || symbolNumber > (int)RebarPropertyType.irregularTypeRType)
                                    {
                                        ComputeSegmentLengths(b, stepOfParallelRGroup, posPrefixStart, posLen);
                                    }
                                    break;
                            }
                            string symbolValue = "";
                            switch (symbolNumber)
                            {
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
                                    b.GetReportProperty("JOINT_LENGTH", ref symbolValue);
                                    break;
                                case (int)RebarPropertyType.irregularTypeRType:
                                    b.GetReportProperty("IRREGULAR_TYPE", ref symbolValue);
                                    break;
                                // The prefix text is written only for a group that holds more than
                                // one bar, so single bars and one-bar groups get no count prefix.
                                case (int)RebarPropertyType.nTypeRType:
                                    if (b is TM.RebarGroup && b.GetNumberOfRebars() > 1)
                                    {
                                        rStr = rStr + helpChar + pFix;
                                    }
                                    break;
                                case (int)RebarPropertyType.useDefinedRType:
                                    rStr = rStr + helpChar + pFix;
                                    break;
                                case (int)RebarPropertyType.userPropRType:
                                    string proValue = "";
                                    b.GetUserProperty(pFix, ref proValue);
                                    rStr = rStr + helpChar + proValue;
                                    break;
                                case (int)RebarPropertyType.symbolRType:
                                    symbolObject helpSymbol = new symbolObject();
                                    // Without both a file name and a number, the symbol falls back
                                    // to the standard symbol file at index 34. A number that does
                                    // not parse becomes 0.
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
                                    // The symbol is added before its placeholder index, so d[i]
                                    // always pairs with c[i].
                                    d.Add(helpSymbol);
                                    rStr = rStr + helpChar + "_";
                                    // This records the index of the "_" placeholder just written,
                                    // which is where the symbol is drawn. Entries in c and d are
                                    // added together and stay parallel by index.
                                    c.Add((rStr.Length - 1));
                                    break;
                                case (int)RebarPropertyType.lengthRDimDefineType:
                                    rStr = rStr + helpChar + "_L=" + rebarString + "_";
                                    break;
                                case (int)RebarPropertyType.partLabelDefineType:
                                    rStr = rStr + helpChar + rebarString;
                                    break;
                                case (int)RebarPropertyType.distanceRType:
                                    // The pullout settings are parsed from the text after the code
                                    // before the separator position is recorded.
                                    ParsePulloutSettings(pFix);
                                    rStr = rStr + helpChar + DefaultStrings.GetString(14055);
                                    // e receives the index of the last character of the separator
                                    // just added. The layout code uses this position to insert the
                                    // pullout gap.
                                    e = (rStr.Length - 1);
                                    break;
                            }
                            if ((symbolNumber >= (int)RebarPropertyType.bendingRadiusRType) && (symbolNumber <= (int)RebarPropertyType.irregularTypeRType) && (symbolValue != String.Empty))
                            {
                                switch (symbolNumber)
                                {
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
        /// This converts each numeric part of a dimension string through the numeric overload,
        /// while keeping the separators "+", "*", "x", "X", "/" and "-". The result always starts
        /// with the separator string. If any part fails to parse as a number, the whole input
        /// string is returned unchanged.
        /// </summary>
        private string FormatDimensionText(string a, int b, int c, int d)
        {
            string rStr = DefaultStrings.GetString(14055);
            string ns = "_";
            if (a.Contains('+'))
            {
                // Parts around "+" are expected to have one padding character next to the "+". The
                // first part loses its last character, the last part loses its first, and middle
                // parts lose both. For "10 + 20" the parts become "10" and "20".
                string[] helpA = a.Split('+');
                for (int i = 0; i < helpA.Length; i++)
                {
                    if (i == 0)
                    {
                        helpA[i] = helpA[i].Substring(0, (helpA[i].Length - 1));
                    }
                    else if (i == (helpA.Length - 1))
                    {
                        helpA[i] = helpA[i].Substring(1, (helpA[i].Length - 1));
                        // Only the final "+" part ends without the "_" joiner, so the converted
                        // parts are separated by "_".
                        ns = "";
                    }
                    else
                    {
                        helpA[i] = helpA[i].Substring(1, (helpA[i].Length - 2));
                    }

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

                        // Text up to and including the multiplier character is copied as it
                        // stands, and only the number after it is converted. For "2*150", "2*" is
                        // kept and "150" is formatted.
                        rStr += helpA[i].Substring(0, (helpA[i].IndexOf(helpC) + 1));
                        string cutVal = helpA[i].Substring(helpA[i].IndexOf(helpC) + 1);
                        double inVal = 0;
                        if (double.TryParse(cutVal, out inVal))
                        {
                            rStr = rStr + FormatDimensionText(inVal, b, c, d) + ns;
                        }
                        else
                        {
                            return a;
                        }
                    }
                    else if (helpA[i].Contains('/') || helpA[i].Contains('-'))
                    {
                        // '/' takes priority over '-' when a part contains both.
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
                        // Every value before the last is followed by its "/" or "-" separator
                        // again. The last value takes the joiner instead.
                        for (int j = 0; j < (cutVal.Length - 1); j++)
                        {
                            double inVal = 0;
                            if (double.TryParse(cutVal[j], out inVal))
                            {
                                rStr += FormatDimensionText(inVal, b, c, d) + helpC;
                            }
                            else
                            {
                                return a;
                            }
                        }
                        double inVal1 = 0;
                        if (double.TryParse(cutVal[(cutVal.Length - 1)], out inVal1))
                        {
                            rStr = rStr + FormatDimensionText(inVal1, b, c, d) + ns;
                        }
                        else
                        {
                            return a;
                        }
                    }
                    else
                    {
                        double inVal = 0;
                        if (double.TryParse(helpA[i], out inVal))
                        {
                            rStr = rStr + FormatDimensionText(inVal, b, c, d) + ns;
                        }
                        else
                        {
                            return a;
                        }
                    }
                }
            }
            else if (a.Contains('*') || a.Contains('x') || a.Contains('X'))
            {
                // '*' takes priority over 'x', and 'x' over 'X', when more than one is present.
                char helpC = '*';
                if (a.Contains('*'))
                {
                    helpC = '*';
                }
                else if (a.Contains('x'))
                {
                    helpC = 'x';
                }
                else if (a.Contains('X'))
                {
                    helpC = 'X';
                }
                rStr += a.Substring(0, (a.IndexOf(helpC) + 1));
                string cutVal = a.Substring(a.IndexOf(helpC) + 1);
                double inVal = 0;
                if (double.TryParse(cutVal, out inVal))
                {
                    rStr += FormatDimensionText(inVal, b, c, d);
                }
                else
                {
                    return a;
                }
            }
            else if (a.Contains('/') || a.Contains('-'))
            {
                char helpC = '0';
                if (a.Contains('/'))
                {
                    helpC = '/';
                }
                else if (a.Contains('-'))
                {
                    helpC = '-';
                }
                string[] cutVal = a.Split(helpC);
                for (int j = 0; j < (cutVal.Length - 1); j++)
                {
                    double inVal = 0;
                    if (double.TryParse(cutVal[j], out inVal))
                    {
                        rStr += FormatDimensionText(inVal, b, c, d) + helpC;
                    }
                    else
                    {
                        return a;
                    }
                }
                double inVal1 = 0;
                if (double.TryParse(cutVal[(cutVal.Length - 1)], out inVal1))
                {
                    rStr += FormatDimensionText(inVal1, b, c, d);
                }
                else
                {
                    return a;
                }
            }
            else
            {
                double inVal = 0;
                if (double.TryParse(a, out inVal))
                {
                    rStr += FormatDimensionText(inVal, b, c, d);
                }
                else
                {
                    return a;
                }
            }
            return rStr;
        }
        //get total length of string in view coordinates
        private double MeasureTextWidth(string a, TDr.Text.TextAttributes b, bool c)
        {
            double helpD = 0;
            if (!string.IsNullOrEmpty(a))
            {
                TDr.AlongLinePlacing helpATL = new TDr.AlongLinePlacing(new T3D.Point(0, 0, 0), new T3D.Point(1000, 0, 0));
                TDr.Text tp = new TDr.Text(view, new T3D.Point(0, 0, 0), a, helpATL, b);
                tp.Insert();
                helpD += tp.GetObjectAlignedBoundingBox().Width;
                tp.Delete();
                // With a frame, twice the font height times the view scale is added for both
                // sides. For example, a height of 2.5 at scale 20 adds 100.
                if (c && b.Frame.Type != TDr.FrameTypes.None)
                {
                    helpD += b.Font.Height * view.Attributes.Scale * 2;
                }
            }
            return helpD;
        }
        //get total length of string in view coordinates
        private double MeasureTextSegment(string a, TDr.Text.TextAttributes b, bool c, int d, int e)
        {
            double helpD = 0;
            // A string equal to the separator alone is treated as empty and returns 0.
            if (!string.IsNullOrEmpty(a) && a != DefaultStrings.GetString(14055))
            {
                // In pullout handling, the separator around index e is cut out before measuring,
                // so the gap is not counted as text width. When e > 0, both the character before e
                // and the character at e are dropped.
                if (d == (int)LengthPosition.longAndBendingRLHandling && pulloutElement != null)
                {
                    string helpString = "";
                    if (e > 0)
                    {
                        helpString = a.Substring(0, e - 1);
                        if (e < (a.Length - 1))
                        {
                            helpString += a.Substring(e + 1);
                        }
                        a = helpString;
                    }
                    else if (e < (a.Length - 1))
                    {
                        a = a.Substring(e + 1);
                    }
                }
                TDr.AlongLinePlacing helpATL = new TDr.AlongLinePlacing(new T3D.Point(0, 0, 0), new T3D.Point(1000, 0, 0));
                TDr.Text tp = new TDr.Text(view, new T3D.Point(0, 0, 0), a, helpATL, b);
                tp.Insert();
                helpD += tp.GetObjectAlignedBoundingBox().Width;
                tp.Delete();
                if (c && b.Frame.Type != TDr.FrameTypes.None)
                {
                    helpD += b.Font.Height * view.Attributes.Scale * 2;
                }
            }
            return helpD;
        }
        /// <summary>
        /// This lays out the mark along a line. Symbols are placed at the measured width of the
        /// text before their placeholder, and each text run becomes an entry in e, positioned at
        /// its centre (start plus half its width). When pullout handling is active, everything
        /// after the pullout index helpI is shifted by PulloutLength.
        /// </summary>
        private List<RGMarking.symbolProperties> BuildSymbolLayout(string a, TDr.Text.TextAttributes b, int c, int d, ref List<RGMarking.textProperties> e)
        {
            List<int> c1 = MarkItemList[c].GetSymbolIndices(d);
            List<symbolObject> f = MarkItemList[c].GetSymbols(d);
            int helpI = MarkItemList[c].GetPulloutIndex();
            List<RGMarking.symbolProperties> g = new List<RGMarking.symbolProperties>();
            e = new List<RGMarking.textProperties>();
            string txt = "";
            TDr.AlongLinePlacing helpATL = new TDr.AlongLinePlacing(new T3D.Point(0, 0, 0), new T3D.Point(1000, 0, 0));
            double helpL = 0;
            double helpL1 = 0;
            double helpL2 = 0;
            double helpIDecimeter = 0;
            // The pullout centre is passed on as the width of the text before the separator plus
            // half the pullout length.
            if (d == (int)LengthPosition.longAndBendingRLHandling && pulloutElement != null)
            {
                if (helpI == 0)
                {
                    helpL2 = 0;
                }
                else
                {
                    helpL2 = MeasureTextSpan(a, 0, helpI - 1, helpATL, b, ref txt);
                }
                MarkItemList[c].SetPulloutCentre(helpL2 + (PulloutLength / 2));
            }

            if (c1 != null && c1.Count > 0)
            {
                for (int i = 0; i < c1.Count; i++)
                {
                    helpL = MeasureTextSpan(a, 0, c1[i], helpATL, b, ref txt);
                    // Symbols that come after the pullout separator move right by the pullout gap.
                    if (d == (int)LengthPosition.longAndBendingRLHandling && (pulloutElement != null) && pelnovel.Compare.GT(c1[i], helpI))
                    {
                        helpL += PulloutLength;
                    }
                    RGMarking.symbolProperties s = new RGMarking.symbolProperties();
                    // f is indexed in step with c1. The two lists are built pairwise in
                    // BuildMarkText.
                    s.length = MeasureSymbolWidth(f[i], b);
                    s.position = helpL;
                    g.Add(s);
                    int n;
                    // A run ends at the next placeholder or, for the last symbol, at the end of
                    // the string.
                    if (i == (c1.Count - 1))
                    {
                        n = a.Length;
                    }
                    else
                    {
                        n = c1[i + 1];
                    }
                    if (d == (int)LengthPosition.longAndBendingRLHandling && (pulloutElement != null))
                    {
                        if (i == 0)
                        {
                            if (pelnovel.Compare.GT(c1[i], helpI))
                            {
                                if (helpI == 0)
                                {
                                    // When the separator is at index 0, the text between the
                                    // separator and the first symbol starts after the pullout gap.
                                    if (pelnovel.Compare.NE(c1[i], helpI + 2))
                                    {
                                        helpIDecimeter = MeasureTextSpan(a, helpI + 2, c1[i] - (helpI + 2), helpATL, b, ref txt);
                                        if (helpIDecimeter > 0)
                                        {
                                            e.Add(CreateTextProperties(txt, PulloutLength + helpIDecimeter / 2));
                                        }
                                    }
                                }
                                else
                                {
                                    helpIDecimeter = MeasureTextSpan(a, 0, helpI - 1, helpATL, b, ref txt);
                                    if (helpIDecimeter > 0)
                                    {
                                        e.Add(CreateTextProperties(txt, helpIDecimeter / 2));
                                    }
                                    if (pelnovel.Compare.NE(c1[i], helpI + 2))
                                    {
                                        double lengthToNextGroup = MeasureTextSpan(a, helpI + 2, c1[i] - (helpI + 2), helpATL, b, ref txt);
                                        if (lengthToNextGroup > 0)
                                        {
                                            e.Add(CreateTextProperties(txt, helpIDecimeter + PulloutLength + lengthToNextGroup / 2));
                                        }
                                    }
                                }

                            }
                            else if (txt != "")
                            {
                                e.Add(CreateTextProperties(txt, helpL / 2));
                            }
                        }

                        // This branch handles a text run between a symbol and the next one that
                        // contains the pullout separator. The run is split into the part before
                        // the gap and the part after it.
                        if (pelnovel.Compare.LT(c1[i], helpI) && pelnovel.Compare.GT(n, helpI))
                        {
                            if (pelnovel.Compare.NE(c1[i] + 2, helpI))
                            {
                                helpIDecimeter = MeasureTextSpan(a, c1[i] + 1, helpI - (c1[i] + 2), helpATL, b, ref txt);
                                if (helpIDecimeter > 0)
                                {
                                    e.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter / 2));
                                }
                            }
                            if (pelnovel.Compare.LT(c1[i], n) && pelnovel.Compare.NE(n, helpI + 2) && pelnovel.Compare.NE((helpI + 1), a.Length))
                            {
                                double lengthToBendingR = MeasureTextSpan(a, helpI + 1, n - (helpI + 1), helpATL, b, ref txt);
                                if (lengthToBendingR > 0 && (n + 2 != helpI))
                                {
                                    e.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter + PulloutLength + lengthToBendingR / 2));
                                }
                            }
                        }
                        else if (pelnovel.Compare.LT((c1[i] + 2), n))
                        {
                            helpIDecimeter = MeasureTextSpan(a, c1[i] + 1, n - (c1[i] + 1), helpATL, b, ref txt);
                            if (helpIDecimeter > 0)
                            {
                                e.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter / 2));
                            }
                        }
                    }
                    else
                    {
                        if (i == 0 && txt != "")
                        {
                            e.Add(CreateTextProperties(txt, helpL / 2));
                        }
                        if (pelnovel.Compare.LT((c1[i] + 2), n))
                        {
                            helpIDecimeter = MeasureTextSpan(a, c1[i] + 1, n - (c1[i] + 1), helpATL, b, ref txt);
                            if (helpIDecimeter > 0)
                            {
                                e.Add(CreateTextProperties(txt, helpL + helpL1 + helpIDecimeter / 2));
                            }
                        }
                    }
                }
            }
            else
            {
                if (d == (int)LengthPosition.longAndBendingRLHandling && (pulloutElement != null))
                {
                    if (helpI == 0)
                    {
                        helpIDecimeter = MeasureTextSpan(a, helpI + 1, a.Length - (helpI + 1), helpATL, b, ref txt);

                        if (helpIDecimeter > 0)
                        {
                            e.Add(CreateTextProperties(txt, PulloutLength + helpIDecimeter / 2));
                        }
                    }
                    else
                    {
                        helpIDecimeter = MeasureTextSpan(a, 0, helpI - 1, helpATL, b, ref txt);
                        if (helpIDecimeter > 0)
                        {
                            e.Add(CreateTextProperties(txt, helpIDecimeter / 2));
                        }
                        // A separator at the end of the string leaves no text after the gap.
                        if (pelnovel.Compare.NE(a.Length, (helpI + 1)))
                        {
                            double helpNegSize = MeasureTextSpan(a, helpI + 1, a.Length - (helpI + 1), helpATL, b, ref txt);
                            if (helpNegSize > 0)
                            {
                                e.Add(CreateTextProperties(txt, helpIDecimeter + PulloutLength + helpNegSize / 2));
                            }
                        }
                    }
                }
                else
                {
                    helpIDecimeter = MeasureTextSpan(a, 0, a.Length, helpATL, b, ref txt);
                    if (helpIDecimeter > 0)
                    {
                        e.Add(CreateTextProperties(txt, helpIDecimeter / 2));
                    }
                }
            }
            return g;
        }
        /// <summary>
        /// One leading and one trailing space are trimmed. The string must not be empty, because
        /// a[0] is read directly. Callers pass text only after a positive width or a non-empty
        /// check.
        /// </summary>
        private RGMarking.textProperties CreateTextProperties(string a, double b)
        {
            RGMarking.textProperties helpS = new RGMarking.textProperties();
            if (a[0] == ' ')
            {
                a = a.Substring(1, (a.Length - 1));
            }
            if (a[(a.Length - 1)] == ' ')
            {
                a = a.Substring(0, (a.Length - 1));
            }
            helpS.text = a;
            helpS.position = b;
            helpS.vector = null;
            return helpS;
        }
        /// <summary>
        /// b and c are a start index and a length, as in Substring, and must lie inside a. m
        /// receives the measured text so the caller can reuse it.
        /// </summary>
        private double MeasureTextSpan(string a, int b, int c, TDr.AlongLinePlacing d, TDr.Text.TextAttributes e, ref string m)
        {
            double helpD = 0;
            string helpString = a.Substring(b, c);
            m = helpString;
            if (m != "")
            {
                TDr.Text tp = new TDr.Text(view, new T3D.Point(0, 0, 0), m, d, e);
                tp.Insert();
                // A small pad of a tenth of the font height times the scale is added to each run.
                // For example, a height of 2.5 at scale 20 adds 5.
                helpD += tp.GetObjectAlignedBoundingBox().Width + e.Font.Height * view.Attributes.Scale / 10;
                tp.Delete();
            }
            return helpD;
        }
        /// <summary>
        /// The symbol is drawn at the text's font height and colour, so its width is measured on
        /// the same scale as the text around it. The temporary symbol is deleted after measuring.
        /// </summary>
        private double MeasureSymbolWidth(symbolObject a, TDr.Text.TextAttributes b)
        {
            double helpD = 0;
            double symFontHeight = (b.Font.Height);
            TDr.SymbolInfo symI = new TDr.SymbolInfo(a.symbolFile, a.symbolNumber);
            TDr.Symbol.SymbolAttributes symA = new TDr.Symbol.SymbolAttributes() {
                Color = b.Font.Color,
                Height = symFontHeight,
                Angle = 0,
                PreferredPlacing = TDr.PreferredSymbolPlacingTypes.PointPlacingType()
            };
            TDr.Symbol sym = new TDr.Symbol(view, new T3D.Point(0, 0, 0), symI, symA);
            sym.Insert();
            helpD = sym.GetObjectAlignedBoundingBox().Width;
            sym.Delete();
            return helpD;
        }
    }
}
