/*
 * Writes a plain-text revision report to the given path and collects the per-row mark strings for
 * later use. A header block is written first: a dated title, the model name, and the job and
 * drawing picked in two list boxes. Then come up to three optional sections, each behind a
 * checkbox and a non-empty source list: old/new row pairs from ExtraRows, single rows from
 * Footers, and single rows from ChangedParts. Each section starts with a header line built from
 * SelectedColumnNames. Each column name is turned into a numeric code by GetRevisionColumnCode,
 * and that code decides how many raw row values the column consumes and how they are formatted.
 * PendingRows is replaced at the start and filled with the collected marks only after the file is
 * closed.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using System.Data.SQLite;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

using T3D = Tekla.Structures.Geometry3d;
using TD = Tekla.Structures.Datatype;

partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Cache from column-name text to column code, shared by every form instance because it is
    /// static. It stays null until the first non-null lookup in GetRevisionColumnCode, which builds
    /// it once.
    /// </summary>
    private static Dictionary<string, int> revisionColumnCodes;

    /// <summary>
    /// Builds the whole report in one pass through a StreamWriter. Every section walks
    /// SelectedColumnNames in order and keeps two indexes: j points at the column and a points at
    /// the raw value in the row. Most columns read one value. Code 2 reads none, code 41 reads six
    /// and code 42 reads three, so a and j drift apart as those columns appear. Marks from the pair
    /// section go to marklist and marks from the footer section go to positionlist, and both end up
    /// in PendingRows.
    /// </summary>
    private void ExportReport(string filepath)
    {
        // The loader is used only to format the length values of columns with codes 17 and 18
        // through ParseScaledValue.
        ReportLoader loader = new ReportLoader(this);
        // Gets one mark string per old/new pair in the ExtraRows section; stays empty if that
        // section is skipped.
        List<string> marklist = new List<string>();
        // Gets one mark string per footer row; stays empty if the footer section is skipped.
        List<string> positionlist = new List<string>();
        // Replaced before anything is written, so whatever an earlier export stored here is
        // dropped even if this export writes no rows.
        PendingRows = new ArrayList();
        // Declared outside all loops and started empty for each row. Only the code 0 and code 1
        // columns reset it; every other column appends to it.
        string mark = "";

        // Ends every unchanged cell and several header fields, so it acts as the column separator
        // in the text output.
        string strPageBreak = ResourceLoader.GetSharedValue(8435);
        // A cell whose old and new values differ is wrapped in changedStart and changedEnd. In
        // that case changedEnd stands in for strPageBreak as the cell terminator.
        string changedStart = ResourceLoader.GetSharedValue(8818);
        string changedEnd = ResourceLoader.GetSharedValue(8724);
        // markStart follows the label of code 0 or 1 in a mark, and markEnd closes every piece
        // appended to a mark.
        string markStart = ResourceLoader.GetSharedValue(8713);
        string markEnd = ResourceLoader.GetSharedValue(5512);
        // Compared against the upper-cased raw value of code 6 and 7 columns. A lower-case
        // spelling therefore still matches whenever this text is itself upper case.
        string invalidValue = ResourceLoader.GetSharedValue(37254);

        // FileMode.Create truncates an existing file at this path or creates a new one, so each
        // export fully replaces the previous report.
        FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
        // Encoding.UTF8 makes the writer emit a byte-order mark at the start of the new file.
        StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
        sw.WriteLine();
        // Title line. DateTime.Now.Date drops the time of day before formatting, so this line
        // shows only today's date.
        string root = Localization.GetText(ResourceLoader.GetSharedValue(37264)) + ResourceLoader.GetSharedValue(8417)
            + Localization.GetText(ResourceLoader.GetSharedValue(8425)) + strPageBreak
            + System.DateTime.Now.Date.ToString(ResourceLoader.GetSharedValue(8445));
        sw.WriteLine(root);

        // Split('.')[0] keeps the model name only up to its first dot; for example "Bridge.db1"
        // becomes "Bridge". The full current date and time follow, using a second format string.
        sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(8320)) + ResourceLoader.GetSharedValue(8331) + this.Model.GetInfo().ModelName.Split('.')[0] + ResourceLoader.GetSharedValue(8343) + Localization.GetText(ResourceLoader.GetSharedValue(8349)) + strPageBreak + System.DateTime.Now.ToString(ResourceLoader.GetSharedValue(8359)));
        sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(8360)) + ResourceLoader.GetSharedValue(8378));
        sw.WriteLine();
        sw.WriteLine();
        sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(8261)) + ResourceLoader.GetSharedValue(9633));
        // Both selected items are split on single spaces and only the first two tokens are
        // printed. The item text must therefore contain at least one space, or index 1 throws
        // IndexOutOfRangeException.
        string[] arrJobAll = GetSelectedItem(FirstTargetList).ToString().Split(' ');
        string[] arrDrgNo = GetSelectedItem(LeftListBox).ToString().Split(' ');
        // The job line prints tokens 0 and 1 of the first list's selection, each followed by the
        // separator.
        sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(8310)) + ResourceLoader.GetSharedValue(9635) + arrJobAll[0].ToString() + strPageBreak + arrJobAll[1].ToString() + strPageBreak);
        // The drawing line does the same with the left list box's selection.
        sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(8196)) + ResourceLoader.GetSharedValue(9635) + arrDrgNo[0].ToString() + strPageBreak + arrDrgNo[1].ToString() + strPageBreak);

        sw.WriteLine();
        sw.WriteLine();
        // Old/new pair section. It is written only when its checkbox is ticked and ExtraRows has
        // at least one entry.
        if (summaryCheckThree.Checked && ExtraRows.Count > 0)
        {
            sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(37289)) + strPageBreak);
            string comlist = "";
            // Header cells follow SelectedColumnNames order. A name that maps to -1 matches no
            // case and adds no header cell. Code 2 adds an empty cell so that header cells stay in
            // step with the data rows, which do write a cell for it.
            for (int i = 0; i < SelectedColumnNames.Count; i++)
            {
                switch (GetRevisionColumnCode(SelectedColumnNames[i]))
                {
                    case 0:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37188)) + strPageBreak;
                        break;
                    case 1:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(8985)) + strPageBreak;
                        break;
                    case 2:
                        comlist = comlist + strPageBreak;
                        break;
                    case 3:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37195)) + strPageBreak;
                        break;
                    case 4:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37210)) + strPageBreak;
                        break;
                    case 5:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37227)) + strPageBreak;
                        break;
                    case 6:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37124)) + strPageBreak;
                        break;
                    case 7:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37141)) + strPageBreak;
                        break;
                    case 8:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37165)) + strPageBreak;
                        break;
                    case 9:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37176)) + strPageBreak;
                        break;
                    case 10:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37067)) + strPageBreak;
                        break;
                    case 11:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37103)) + strPageBreak;
                        break;
                    case 12:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36995)) + strPageBreak;
                        break;
                    case 13:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37024)) + strPageBreak;
                        break;
                    case 14:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37050)) + strPageBreak;
                        break;
                    case 15:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36946)) + strPageBreak;
                        break;
                    case 16:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36972)) + strPageBreak;
                        break;
                    case 17:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36990)) + strPageBreak;
                        break;
                    case 18:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36872)) + strPageBreak;
                        break;
                    case 19:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36890)) + strPageBreak;
                        break;
                    case 20:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36918)) + strPageBreak;
                        break;
                    case 21:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37839)) + strPageBreak;
                        break;
                    case 22:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37851)) + strPageBreak;
                        break;
                    case 23:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37876)) + strPageBreak;
                        break;
                    case 24:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37765)) + strPageBreak;
                        break;
                    case 25:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37776)) + strPageBreak;
                        break;
                    case 26:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37807)) + strPageBreak;
                        break;
                    case 27:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37702)) + strPageBreak;
                        break;
                    case 28:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37719)) + strPageBreak;
                        break;
                    case 29:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37731)) + strPageBreak;
                        break;
                    case 30:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37752)) + strPageBreak;
                        break;
                    case 31:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37653)) + strPageBreak;
                        break;
                    case 32:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37677)) + strPageBreak;
                        break;
                    case 33:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37573)) + strPageBreak;
                        break;
                    case 34:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37588)) + strPageBreak;
                        break;
                    case 35:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37604)) + strPageBreak;
                        break;
                    case 36:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(26248)) + strPageBreak;
                        break;
                    case 37:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37620)) + strPageBreak;
                        break;
                    case 38:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37508)) + strPageBreak;
                        break;
                    case 39:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37524)) + strPageBreak;
                        break;
                    case 40:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37541)) + strPageBreak;
                        break;
                    case 41:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37565)) + strPageBreak;
                        break;
                    case 42:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37462)) + strPageBreak;
                        break;
                    case 43:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37486)) + strPageBreak;
                        break;
                }
            }
            // The whole header is written as one line, with strPageBreak between the cell titles.
            sw.WriteLine(comlist);
            // ExtraRows is read two entries at a time, old row at i and new row at i + 1. An odd
            // count makes the last i + 1 fall outside the list.
            for (int i = 0; i < ExtraRows.Count; i = i + 2)
            {
                string data1 = "";
                string data2 = "";
                // Reset per pair so marks from different pairs never run together.
                mark = "";
                // Each entry must be an ArrayList; the as-cast yields null for anything else, and
                // the RemoveAt below would then throw.
                ArrayList CPSestInfoOld = ExtraRows[i] as ArrayList;
                ArrayList CPSestInfoNew = ExtraRows[i + 1] as ArrayList;
                int a = 0;
                // Removes the trailing element of both rows in place, so the ExtraRows entries
                // themselves are shortened. Only the remaining values are mapped to columns, and
                // running the export again on the same rows would remove one more value from each.
                CPSestInfoOld.RemoveAt(CPSestInfoOld.Count - 1);
                CPSestInfoNew.RemoveAt(CPSestInfoNew.Count - 1);
                // a advances together with j, except where a case adjusts it. Trace for columns
                // with codes 0, 2, 41, 3: code 0 reads index 0; code 2 reads nothing and leaves a
                // at 1; code 41 reads indexes 1 to 6 and leaves a at 7; code 3 reads index 7.
                for (int j = 0; j < SelectedColumnNames.Count; a++, j++)
                {
                    // The code is looked up again for every row and column; the dictionary cache
                    // keeps each lookup cheap.
                    switch (GetRevisionColumnCode(SelectedColumnNames[j]))
                    {
                        // Old and new values are compared as strings. Equal values are written
                        // plainly with the separator, and differing ones are wrapped in the
                        // changed markers in both rows.
                        case 0:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString())
                            {
                                data1 = data1 + CPSestInfoOld[a].ToString() + strPageBreak;
                                data2 = data2 + CPSestInfoNew[a].ToString() + strPageBreak;
                            }
                            else
                            {
                                data1 = data1 + changedStart + CPSestInfoOld[a].ToString() + changedEnd;
                                data2 = data2 + changedStart + CPSestInfoNew[a].ToString() + changedEnd;
                            }
                            mark = Localization.GetText(ResourceLoader.GetSharedValue(37188)) + markStart;
                            mark = mark + CPSestInfoNew[a].ToString() + markEnd;
                            break;
                        case 1:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString())
                            {
                                data1 = data1 + CPSestInfoOld[a].ToString() + strPageBreak;
                                data2 = data2 + CPSestInfoNew[a].ToString() + strPageBreak;
                            }
                            else
                            {
                                data1 = data1 + changedStart + CPSestInfoOld[a].ToString() + changedEnd;
                                data2 = data2 + changedStart + CPSestInfoNew[a].ToString() + changedEnd;
                            }
                            mark = Localization.GetText(ResourceLoader.GetSharedValue(37496)) + markStart;
                            mark = mark + CPSestInfoNew[a].ToString() + markEnd;
                            break;
                        case 2:
                            // Code 2 has no source value: the old row gets one label and the new
                            // row another. The a-- cancels the loop's a++, so the next column
                            // reads the same index this column would have read.
                            data1 = data1 + Localization.GetText(ResourceLoader.GetSharedValue(8310)) + strPageBreak;
                            data2 = data2 + Localization.GetText(ResourceLoader.GetSharedValue(8196)) + strPageBreak;
                            a--;
                            break;
                        case 6:
                        case 7:
                            // Both sides start from the same label. The invalid suffix is added to
                            // each side on its own, so only the side whose raw value is invalid
                            // shows it.
                            string oldText = Localization.GetText(ResourceLoader.GetSharedValue(8810));
                            string newText = Localization.GetText(ResourceLoader.GetSharedValue(8810));
                            if (CPSestInfoOld[a].ToString().ToUpper() == invalidValue)
                            {
                                oldText = oldText + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + changedEnd;
                            }
                            if (CPSestInfoNew[a].ToString().ToUpper() == invalidValue)
                            {
                                newText = newText + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + changedEnd;
                            }
                            // The change test uses the raw values, not the built texts. Two
                            // different raw values that are both valid still produce identical
                            // texts, yet the cells are wrapped as changed.
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString())
                            {
                                data1 = data1 + oldText + strPageBreak;
                                data2 = data2 + newText + strPageBreak;
                            }
                            else
                            {
                                data1 = data1 + changedStart + oldText + changedEnd;
                                data2 = data2 + changedStart + newText + changedEnd;
                            }
                            // Only the new side's text goes into the mark, which is appended to
                            // whatever earlier columns put there.
                            mark = mark + newText + markEnd;
                            break;
                        // The change test uses the raw strings before formatting. So "1000" and
                        // "1000.0" count as changed even if ParseScaledValue renders them the
                        // same. The above-unit settings choose the unit and the decimals.
                        case 17:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString())
                            {
                                data1 = data1 + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestInfoOld[a].ToString(), LengthSettings.length_AboveDec) + strPageBreak;
                                data2 = data2 + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestInfoNew[a].ToString(), LengthSettings.length_AboveDec) + strPageBreak;
                            }
                            else
                            {
                                data1 = data1 + changedStart + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestInfoOld[a].ToString(), LengthSettings.length_AboveDec) + changedEnd;
                                data2 = data2 + changedStart + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestInfoNew[a].ToString(), LengthSettings.length_AboveDec) + changedEnd;
                            }
                            mark = mark + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestInfoNew[a].ToString(), LengthSettings.length_AboveDec) + markEnd;
                            break;
                        // Same as code 17 but formatted with the below-unit length settings.
                        case 18:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString())
                            {
                                data1 = data1 + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestInfoOld[a].ToString(), LengthSettings.length_BelowDec) + strPageBreak;
                                data2 = data2 + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestInfoNew[a].ToString(), LengthSettings.length_BelowDec) + strPageBreak;
                            }
                            else
                            {
                                data1 = data1 + changedStart + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestInfoOld[a].ToString(), LengthSettings.length_BelowDec) + changedEnd;
                                data2 = data2 + changedStart + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestInfoNew[a].ToString(), LengthSettings.length_BelowDec) + changedEnd;
                            }
                            mark = mark + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestInfoNew[a].ToString(), LengthSettings.length_BelowDec) + markEnd;
                            break;
                        // Code 41 spans six consecutive raw values starting at a. The old row
                        // always gets an empty cell. The new row gets the unchanged label only
                        // when all six pairs match; if any one differs, it gets the changed label
                        // wrapped in the markers.
                        case 41:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString() &&
                              CPSestInfoOld[a + 1].ToString() == CPSestInfoNew[a + 1].ToString() &&
                              CPSestInfoOld[a + 2].ToString() == CPSestInfoNew[a + 2].ToString() &&
                              CPSestInfoOld[a + 3].ToString() == CPSestInfoNew[a + 3].ToString() &&
                              CPSestInfoOld[a + 4].ToString() == CPSestInfoNew[a + 4].ToString() &&
                              CPSestInfoOld[a + 5].ToString() == CPSestInfoNew[a + 5].ToString())
                            {
                                data1 = data1 + strPageBreak;
                                data2 = data2 + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + strPageBreak;
                                // Adding 5 here plus the loop's a++ moves a past all six values,
                                // so the next column starts at a + 6.
                                a = a + 5;
                                mark = mark + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + markEnd;
                            }
                            else
                            {
                                data1 = data1 + strPageBreak;
                                data2 = data2 + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + changedEnd;
                                a = a + 5;
                                mark = mark + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + markEnd;
                            }
                            break;
                        // Code 42 works like code 41 but spans three values, a to a + 2.
                        case 42:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString() &&
                                CPSestInfoOld[a + 1].ToString() == CPSestInfoNew[a + 1].ToString() &&
                                CPSestInfoOld[a + 2].ToString() == CPSestInfoNew[a + 2].ToString())
                            {
                                data1 = data1 + strPageBreak;
                                data2 = data2 + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + strPageBreak;
                                // Adding 2 here plus the loop's a++ moves a on by three in total.
                                a = a + 2;
                                mark = mark + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + markEnd;
                            }
                            else
                            {
                                data1 = data1 + strPageBreak;
                                data2 = data2 + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + changedEnd;
                                a = a + 2;
                                mark = mark + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + markEnd;
                            }
                            break;
                        // Ordinary one-value columns: compare, write old and new with or without
                        // the changed markers, and append the new value to the mark.
                        case 3:
                        case 4:
                        case 5:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 43:
                            if (CPSestInfoOld[a].ToString() == CPSestInfoNew[a].ToString())
                            {
                                data1 = data1 + CPSestInfoOld[a].ToString() + strPageBreak;
                                data2 = data2 + CPSestInfoNew[a].ToString() + strPageBreak;
                            }
                            else
                            {
                                data1 = data1 + changedStart + CPSestInfoOld[a].ToString() + changedEnd;
                                data2 = data2 + changedStart + CPSestInfoNew[a].ToString() + changedEnd;
                            }
                            mark = mark + CPSestInfoNew[a].ToString() + markEnd;
                            break;
                        // Reached by -1 for an unknown name. a still advances, so an unknown
                        // column silently uses up one raw value and the columns after it stay
                        // aligned with the row.
                        default:
                            break;
                    }

                }
                // The old row is written above the new row. Both are built cell by cell in the
                // same column order, so their cells line up.
                sw.WriteLine(data1);
                sw.WriteLine(data2);
                // One mark per pair, in ExtraRows order.
                marklist.Add(mark);
            }
        }
        // Footer section, shown when its checkbox is ticked and Footers is not empty.
        if (summaryCheckTwo.Checked && Footers.Count > 0)
        {
            // The blank line depends only on the pair section's checkbox, so it is written even
            // when that section was skipped because ExtraRows was empty.
            if (summaryCheckThree.Checked)
            {
                sw.WriteLine();
            }
            sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(37389)) + strPageBreak);
            string comlist = "";
            // Unlike the pair section, this header has no case for codes 41 and 42, so those
            // columns get no header cell. This matches the data loop, which writes no cell for
            // them here.
            for (int i = 0; i < SelectedColumnNames.Count; i++)
            {
                switch (GetRevisionColumnCode(SelectedColumnNames[i]))
                {
                    case 0:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37188)) + strPageBreak;
                        break;
                    case 1:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(8985)) + strPageBreak;
                        break;
                    case 2:
                        comlist = comlist + strPageBreak;
                        break;
                    case 3:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37195)) + strPageBreak;
                        break;
                    case 4:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37210)) + strPageBreak;
                        break;
                    case 5:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37227)) + strPageBreak;
                        break;
                    case 6:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37124)) + strPageBreak;
                        break;
                    case 7:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37141)) + strPageBreak;
                        break;
                    case 8:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37165)) + strPageBreak;
                        break;
                    case 9:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37176)) + strPageBreak;
                        break;
                    case 10:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37067)) + strPageBreak;
                        break;
                    case 11:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37103)) + strPageBreak;
                        break;
                    case 12:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36995)) + strPageBreak;
                        break;
                    case 13:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37024)) + strPageBreak;
                        break;
                    case 14:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37050)) + strPageBreak;
                        break;
                    case 15:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36946)) + strPageBreak;
                        break;
                    case 16:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36972)) + strPageBreak;
                        break;
                    case 17:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36990)) + strPageBreak;
                        break;
                    case 18:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36872)) + strPageBreak;
                        break;
                    case 19:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36890)) + strPageBreak;
                        break;
                    case 20:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36918)) + strPageBreak;
                        break;
                    case 21:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37839)) + strPageBreak;
                        break;
                    case 22:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37851)) + strPageBreak;
                        break;
                    case 23:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37876)) + strPageBreak;
                        break;
                    case 24:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37765)) + strPageBreak;
                        break;
                    case 25:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37776)) + strPageBreak;
                        break;
                    case 26:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37807)) + strPageBreak;
                        break;
                    case 27:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37702)) + ResourceLoader.GetSharedValue(37404);
                        break;
                    case 28:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37719)) + strPageBreak;
                        break;
                    case 29:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37731)) + strPageBreak;
                        break;
                    case 30:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37752)) + strPageBreak;
                        break;
                    case 31:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37653)) + strPageBreak;
                        break;
                    case 32:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37677)) + strPageBreak;
                        break;
                    case 33:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37573)) + strPageBreak;
                        break;
                    case 34:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37588)) + strPageBreak;
                        break;
                    case 35:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37604)) + strPageBreak;
                        break;
                    case 36:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(26248)) + strPageBreak;
                        break;
                    case 37:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37620)) + strPageBreak;
                        break;
                    case 38:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37508)) + strPageBreak;
                        break;
                    case 39:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37524)) + strPageBreak;
                        break;
                    case 40:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37541)) + strPageBreak;
                        break;
                    case 43:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37486)) + strPageBreak;
                        break;
                }
            }
            sw.WriteLine(comlist);
            // Each footer is a single row with nothing to compare against, so every value cell is
            // wrapped in the changed markers.
            for (int i = 0; i < Footers.Count; i++)
            {
                string data1 = "";
                mark = "";
                ArrayList CPSestinfoOld = Footers[i] as ArrayList;
                // As with ExtraRows, the trailing element is removed from the stored list itself
                // before the columns are mapped.
                CPSestinfoOld.RemoveAt(CPSestinfoOld.Count - 1);
                int a = 0;
                for (int j = 0; j < SelectedColumnNames.Count; a++, j++)
                {
                    switch (GetRevisionColumnCode(SelectedColumnNames[j]))
                    {
                        // Codes 0 and 1 reset the mark to label, markStart, value and markEnd,
                        // dropping anything earlier columns appended.
                        case 0:
                            data1 = data1 + changedStart + CPSestinfoOld[a].ToString() + changedEnd;
                            mark = Localization.GetText(ResourceLoader.GetSharedValue(37188)) + markStart;
                            mark = mark + CPSestinfoOld[a].ToString() + markEnd;
                            break;
                        case 1:
                            data1 = data1 + changedStart + CPSestinfoOld[a].ToString() + changedEnd;
                            mark = Localization.GetText(ResourceLoader.GetSharedValue(37496)) + markStart;
                            mark = mark + CPSestinfoOld[a].ToString() + markEnd;
                            break;
                        case 2:
                            // Code 2 writes a fixed label and, as in the pair section, gives back
                            // the a++ so no raw value is used up.
                            data1 = data1 + Localization.GetText(ResourceLoader.GetSharedValue(37409)) + strPageBreak;
                            a--;
                            break;
                        case 6:
                        case 7:
                            // The cell shows the invalid label when the upper-cased value equals
                            // invalidValue and the normal label otherwise; the same label goes
                            // into the mark.
                            if (CPSestinfoOld[a].ToString().ToUpper() == invalidValue)
                            {
                                data1 = data1 + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + changedEnd;
                                mark = mark + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + markEnd;
                            }
                            else
                            {
                                data1 = data1 + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + changedEnd;
                                mark = mark + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + markEnd;
                            }
                            break;
                        case 17:
                            // Formatted with the above-unit settings; the below-unit case that
                            // follows uses its own pair.
                            data1 = data1 + changedStart + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestinfoOld[a].ToString(), LengthSettings.length_AboveDec) + changedEnd;
                            mark = mark + loader.ParseScaledValue(LengthSettings.length_AboveUnit, CPSestinfoOld[a].ToString(), LengthSettings.length_AboveDec) + markEnd;
                            break;
                        case 18:
                            data1 = data1 + changedStart + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestinfoOld[a].ToString(), LengthSettings.length_BelowDec) + changedEnd;
                            mark = mark + loader.ParseScaledValue(LengthSettings.length_BelowUnit, CPSestinfoOld[a].ToString(), LengthSettings.length_BelowDec) + markEnd;
                            break;
                        // Codes 41 and 42 write nothing here but still skip their six or three raw
                        // values, so the later columns read the right indexes.
                        case 41:
                            a = a + 5;
                            break;
                        case 42:
                            a = a + 2;
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 43:
                            data1 = data1 + changedStart + CPSestinfoOld[a].ToString() + changedEnd;
                            mark = mark + CPSestinfoOld[a].ToString() + markEnd;
                            break;
                        default:
                            break;
                    }
                }
                // One mark per footer row, in Footers order. They are kept apart from the pair
                // marks.
                positionlist.Add(mark);
                sw.WriteLine(data1);
            }
        }
        // Changed-parts section, shown when its checkbox is ticked and ChangedParts is not empty.
        if (summaryCheckOne.Checked && ChangedParts.Count > 0)
        {
            // A blank line separates this section whenever either earlier checkbox is ticked, even
            // if that earlier section wrote no rows.
            if (summaryCheckThree.Checked || summaryCheckTwo.Checked)
            {
                sw.WriteLine();
            }
            sw.WriteLine(Localization.GetText(ResourceLoader.GetSharedValue(37431)) + strPageBreak);
            string comlist = "";
            // Built like the footer header, with no header cell for codes 41 and 42.
            for (int i = 0; i < SelectedColumnNames.Count; i++)
            {
                switch (GetRevisionColumnCode(SelectedColumnNames[i]))
                {
                    case 0:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37188)) + strPageBreak;
                        break;
                    case 1:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37496)) + strPageBreak;
                        break;
                    case 2:
                        comlist = comlist + strPageBreak;
                        break;
                    case 3:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37195)) + strPageBreak;
                        break;
                    case 4:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37210)) + strPageBreak;
                        break;
                    case 5:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37227)) + strPageBreak;
                        break;
                    case 6:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37124)) + strPageBreak;
                        break;
                    case 7:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37141)) + strPageBreak;
                        break;
                    case 8:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37165)) + strPageBreak;
                        break;
                    case 9:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37176)) + strPageBreak;
                        break;
                    case 10:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37067)) + strPageBreak;
                        break;
                    case 11:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37103)) + strPageBreak;
                        break;
                    case 12:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36995)) + strPageBreak;
                        break;
                    case 13:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37024)) + strPageBreak;
                        break;
                    case 14:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37050)) + strPageBreak;
                        break;
                    case 15:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36946)) + strPageBreak;
                        break;
                    case 16:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36972)) + strPageBreak;
                        break;
                    case 17:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36990)) + strPageBreak;
                        break;
                    case 18:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36872)) + strPageBreak;
                        break;
                    case 19:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36890)) + strPageBreak;
                        break;
                    case 20:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(36918)) + strPageBreak;
                        break;
                    case 21:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37839)) + strPageBreak;
                        break;
                    case 22:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37851)) + strPageBreak;
                        break;
                    case 23:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37876)) + strPageBreak;
                        break;
                    case 24:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37765)) + strPageBreak;
                        break;
                    case 25:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37776)) + strPageBreak;
                        break;
                    case 26:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37807)) + strPageBreak;
                        break;
                    case 27:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37702)) + strPageBreak;
                        break;
                    case 28:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37719)) + strPageBreak;
                        break;
                    case 29:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37731)) + strPageBreak;
                        break;
                    case 30:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37752)) + strPageBreak;
                        break;
                    case 31:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37653)) + strPageBreak;
                        break;
                    case 32:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37677)) + strPageBreak;
                        break;
                    case 33:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37573)) + strPageBreak;
                        break;
                    case 34:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37588)) + strPageBreak;
                        break;
                    case 35:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37604)) + strPageBreak;
                        break;
                    case 36:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(26248)) + strPageBreak;
                        break;
                    case 37:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37620)) + strPageBreak;
                        break;
                    case 38:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37508)) + strPageBreak;
                        break;
                    case 39:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37524)) + strPageBreak;
                        break;
                    case 40:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37541)) + strPageBreak;
                        break;
                    case 43:
                        comlist = comlist + Localization.GetText(ResourceLoader.GetSharedValue(37486)) + strPageBreak;
                        break;
                }
            }
            sw.WriteLine(comlist);
            // Rows here are not trimmed: every value from index 0 onward is available to the
            // columns, and the stored lists are left unchanged.
            for (int i = 0; i < ChangedParts.Count; i++)
            {
                string data1 = "";
                // No mark is built in this section; only the report text comes from these rows.
                ArrayList computroArrayList = ChangedParts[i] as ArrayList;
                int a = 0;
                for (int j = 0; j < SelectedColumnNames.Count; a++, j++)
                {
                    switch (GetRevisionColumnCode(SelectedColumnNames[j]))
                    {
                        // Fixed label with no raw value; the a-- keeps the next column on the same
                        // index.
                        case 2:
                            data1 = data1 + Localization.GetText(ResourceLoader.GetSharedValue(38338)) + strPageBreak;
                            a--;
                            break;
                        case 6:
                        case 7:
                            // Same invalid check as in the other sections: the upper-cased raw
                            // value is compared against invalidValue.
                            if (computroArrayList[a].ToString().ToUpper() == invalidValue)
                            {
                                data1 = data1 + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + changedEnd;
                            }
                            else
                            {
                                data1 = data1 + changedStart + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + changedEnd;
                            }
                            break;
                        case 17:
                            data1 = data1 + changedStart + loader.ParseScaledValue(LengthSettings.length_AboveUnit, computroArrayList[a].ToString(), LengthSettings.length_AboveDec) + changedEnd;
                            break;
                        case 18:
                            data1 = data1 + changedStart + loader.ParseScaledValue(LengthSettings.length_BelowUnit, computroArrayList[a].ToString(), LengthSettings.length_BelowDec) + changedEnd;
                            break;
                        // Codes 41 and 42 output nothing but still skip six or three raw values.
                        case 41:
                            a = a + 5;
                            break;
                        case 42:
                            a = a + 2;
                            break;
                        // Codes 0 and 1 have no mark handling in this section and are written like
                        // any other one-value column.
                        case 0:
                        case 1:
                        case 3:
                        case 4:
                        case 5:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 43:
                            data1 = data1 + changedStart + computroArrayList[a].ToString() + changedEnd;
                            break;
                        default:
                            break;
                    }
                }
                sw.WriteLine(data1);
            }
        }
        // Close flushes the buffered text and closes the underlying FileStream. This must happen
        // before the file is opened below, or the opened report could be incomplete.
        sw.Close();
        // When this checkbox is ticked, the finished report file is started as a process, which
        // opens it.
        if (ResetCheck.Checked)
        {
            Process.Start(filepath);
        }
        // Consumers read PendingRows by position: index 0 holds the pair marks, index 1 the footer
        // marks, and index 2 a fixed shared value.
        PendingRows.Add(marklist);
        PendingRows.Add(positionlist);
        PendingRows.Add(ResourceLoader.GetSharedValue(23862));
    }

    /// <summary>
    /// Maps a column name to a code from 0 to 43, or to -1 for null or an unknown name. The code is
    /// the position of the name's resource id in keyIds. ExportReport's switch statements rely on
    /// exactly that numbering.
    /// </summary>
    private static int GetRevisionColumnCode(string columnName)
    {
        // A null key would make the dictionary lookup throw ArgumentNullException, so null is
        // answered with -1 before the cache is touched.
        if (columnName == null)
        {
            return -1;
        }
        if (revisionColumnCodes == null)
        {
            // 44 ids, so codes run from 0 to 43. Reordering, inserting or removing an id shifts
            // every later code and breaks the matching case labels in ExportReport.
            int[] keyIds = new int[]
            {
                26715, 26733, 8219, 26741, 26751, 26627, 26647, 26651, 26678, 27588,
                27594, 27617, 27640, 27537, 27567, 27578, 27471, 27484, 27489, 27510,
                27397, 27409, 27424, 27444, 27448, 27342, 27352, 27370, 27390, 27277,
                27293, 27309, 27320, 27211, 27229, 27232, 26497, 27243, 27262, 27137,
                27157, 27168, 27196, 28111
            };
            // Built in a local and published only after the loop finishes. If the build throws,
            // the cache stays null and the next call tries again.
            Dictionary<string, int> codes = new Dictionary<string, int>(keyIds.Length);
            for (int i = 0; i < keyIds.Length; i++)
            {
                // Dictionary.Add throws if two ids resolve to the same text or if one resolves to
                // null, so all 44 resolved names must be distinct and non-null.
                codes.Add(ResourceLoader.GetSharedValue(keyIds[i]), i);
            }
            revisionColumnCodes = codes;
        }
        int code;
        // The default string comparer is ordinal and case-sensitive, so a name that differs from
        // the resource text only in case is not found.
        if (revisionColumnCodes.TryGetValue(columnName, out code))
        {
            return code;
        }
        // -1 matches no case label, so an unknown name gets no header cell and only advances the
        // value index.
        return -1;
    }
}
