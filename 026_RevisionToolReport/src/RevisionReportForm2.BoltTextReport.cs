/*
 * Writes a tab-separated bolt revision report to a file and collects comma-separated summaries of
 * the changed and added bolts. ExportRevisionReport2 first fills a BoltHeader and an ordered
 * column list through ReportLoader. It then writes a title block and up to three sections: matched
 * base/target pairs from OriginRows, added bolts from ReportSections and deleted bolts from
 * BoltRows. Each section walks the column list, maps every name to a case number through a table
 * from BuildColumnTable, and writes a cell only when the matching BoltHeader flag is set, so
 * headers and rows line up. PendingRows is reset at the start and filled only after the file is
 * closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RevisionToolReport;
using Tekla.Structures.Model;
using pelnovel;
using Tekla.Structures.Dialog;
internal partial class RevisionReportForm2 : ApplicationFormBase {
    /// <summary>
    /// Key ids passed to ResourceLoader.GetSharedValue. The position of each id in this array, not
    /// the id itself, becomes the case number that every switch below tests: position 0 maps to
    /// case 0 and position 30, the last of the 31 entries, to case 30. Reordering or inserting
    /// entries renumbers the cases, which would send column names to the wrong branch in all six
    /// switches at once.
    /// </summary>
    private static readonly int[] ColumnKeyIds = new int[]
    {
        8216, 8219, 26500, 26497, 26506, 9177, 26519, 26526, 26532, 26542,
        26551, 26438, 26453, 26457, 26470, 26479, 26486, 26493, 26372, 26371,
        26378, 26387, 26404, 26402, 26408, 26424, 26311, 26318, 26325, 26332,
        26354
    };

    /// <summary>
    /// Maps the string returned for each of the first count key ids to that id's array position.
    /// Example: count 29 fills positions 0 to 28, so the last two ids get no entry and cases 29 and
    /// 30 cannot be reached through that table. A count above 31 runs past ColumnKeyIds and throws
    /// IndexOutOfRangeException. If two ids return the same string, Dictionary.Add throws
    /// ArgumentException, so the returned strings must all differ.
    /// </summary>
    private static Dictionary<string, int> BuildColumnTable(int count)
    {
        // The capacity argument only presizes the dictionary to avoid regrowth while it is filled;
        // it does not cap how many entries it can hold.
        Dictionary<string, int> table = new Dictionary<string, int>(count);
        for (int i = 0; i < count; i++)
        {
            // The dictionary uses the default string comparer, which is ordinal and
            // case-sensitive, so a name in revisionTypeList must match the returned string
            // exactly, including case and spacing, for the TryGetValue calls below to find it.
            table.Add(ResourceLoader.GetSharedValue(ColumnKeyIds[i]), i);
        }
        return table;
    }

    /// <summary>
    /// The results are the file at filePath and the three entries added to PendingRows at the end.
    /// OriginRows, ReportSections and BoltRows are read as they stand, and both filter lists need a
    /// selected item whose text holds at least one space.
    /// </summary>
    private void ExportRevisionReport2(string filePath, string name) {
        // Starts empty and is passed by ref to the BoltHeader constructor and to LoadBoltReport.
        // After loading, its order sets the column order of every section, and the loops below
        // skip any null entry in it.
        List<string> revisionTypeList = new List<string>();
        RevisionToolReport.BoltHeader boltHeader = new RevisionToolReport.BoltHeader(ref revisionTypeList);
        // The loader must run before anything is written, because every section reads the
        // BoltHeader flags, the unit and decimal settings and the column list that it fills. The
        // same reportLoader instance is reused later for every ParseScaledValue call on length and
        // tolerance cells.
        ReportLoader reportLoader = new ReportLoader(this);
        reportLoader.LoadBoltReport(ref boltHeader, ref revisionTypeList);
        // Collects one comma-separated summary string per changed bolt pair. It is stored
        // in PendingRows when the method ends.
        System.Collections.Generic.List<string> changedSummaries = new System.Collections.Generic.List<string>();
        // Gets one summary per added bolt, in ReportSections order. It is stored in PendingRows
        // after the changed summaries.
        System.Collections.Generic.List<string> addedSummaries = new System.Collections.Generic.List<string>();
        // A fresh list replaces any earlier one, so summaries from a previous export are dropped
        // at once. Its three entries are only added after the file is closed, so an exception
        // anywhere in between leaves PendingRows empty.
        this.PendingRows = new System.Collections.ArrayList();
        // FileMode.Create truncates an existing file at filePath or creates a new one, and
        // FileAccess.Write opens it for writing only.
        FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
        // Encoding.UTF8 makes the writer put a byte order mark at the start of the new file before
        // the UTF-8 text. Cells are separated by the tab characters embedded in the string
        // literals below.
        StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
        // The report begins with an empty line, and the title block follows it.
        streamWriter.WriteLine();
        // Title line: the localized tool label, a literal report label, the localized date label
        // and the current date. In the custom format dd/MM/yyyy the slash stands for the current
        // culture's date separator, so the printed separator can differ from one locale to
        // another.
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("[Revision Tool]"),
            "	SN Report	",
            base.Localization.GetText("Date"),
            "	",
            DateTime.Now.Date.ToString("dd/MM/yyyy")
        }));
        // The model name is cut at its first dot, so a name such as Tower.db1 prints as Tower,
        // while a name with no dot is kept whole. In the print time, hh gives a 12-hour clock and
        // tt the culture's AM/PM designator.
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("*Model Name"),
            "	BoltList	",
            this.Model.GetInfo().ModelName.Split(new char[]
            {
                '.'
            })[0],
            "	Report	",
            base.Localization.GetText("*Print Date"),
            "	",
            DateTime.Now.ToString("dd/MM/yyyy hh:mm: tt")
        }));
        // The label line ends with a tab, in the same cell layout as the rows below. The two empty
        // lines after it set this label apart from the list of differences.
        streamWriter.WriteLine(base.Localization.GetText("Differences detected between the following model audit events") + "	");
        streamWriter.WriteLine();
        streamWriter.WriteLine();
        streamWriter.WriteLine(base.Localization.GetText("List of detected differences:") + ":	");
        // The selected revision text is split on single spaces, and only the first two tokens are
        // printed. The item must contain at least one space, or reading baseRevisionParts[1] throws.
        string[] baseRevisionParts = this.GetSelectedItem(this.FirstFilterList).ToString().Split(new char[]
        {
            ' '
        });
        // The same rule applies as for the base item: the text must contain a space, and only its
        // first two tokens reach the report.
        string[] targetRevisionParts = this.GetSelectedItem(this.SecondFilterList).ToString().Split(new char[]
        {
            ' '
        });
        // Writes the base revision label and the first two tokens as separate cells. Example: item
        // text R3 Issued gives the cells R3 and Issued, while R3 Issued Final drops Final. Two
        // spaces in a row make an empty token, so R3 followed by two spaces and Issued prints R3
        // and an empty cell.
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("(A)Base Revision"),
            ":	",
            baseRevisionParts[0],
            "	",
            baseRevisionParts[1],
            "	"
        }));
        // Target revision line, built the same way from the second filter list's selected item.
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("(B)Target Revision"),
            ":	",
            targetRevisionParts[0],
            "	",
            targetRevisionParts[1],
            "	"
        }));
        streamWriter.WriteLine();
        streamWriter.WriteLine();
        // The changed section's title and header are written only when OriginRows has entries. The
        // pair loop below also does nothing for an empty list, so the section leaves no lines at
        // all in that case.
        if (this.OriginRows.Count > 0)
        {
            streamWriter.WriteLine(base.Localization.GetText("Changed Bolts"));
            // Built cell by cell in revisionTypeList order rather than case order, so the printed
            // column order follows the loaded list. Every cell ends with a tab, the last one
            // included.
            string changedHeader = "";
            for (int i = 0; i < revisionTypeList.Count; i++)
            {
                string columnName = revisionTypeList[i];
                int columnCode;
                // Null entries are skipped before the lookup, since Dictionary.TryGetValue throws
                // ArgumentNullException for a null key.
                if (columnName == null)
                {
                    continue;
                }
                // Built on first use and reused while it is non-null. This table and the one used
                // for changed rows take all 31 key ids, so the changed section is the only part of
                // the report that can reach cases 29 and 30.
                if (LookupTables.CodeTable076 == null)
                {
                    LookupTables.CodeTable076 = BuildColumnTable(31);
                }
                // Names missing from the table are passed over without a cell. The row loop does
                // the same, so headers and rows stay the same width.
                if (LookupTables.CodeTable076.TryGetValue(columnName, out columnCode))
                {
                    // Each case adds a heading only when its BoltHeader flag is true. The row
                    // switch below tests the same flag for the same case, and that is what keeps
                    // every row cell under its heading. Adding, removing or reordering a column
                    // needs matching changes in both switches.
                    switch (columnCode)
                    {
                    case 0:
                        // The ID heading carries the (A/B) prefix even though the ID value is
                        // printed only on the base line of each pair.
                        if (boltHeader.id)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt ID") + "	";
                        }
                        break;
                    case 1:
                        // The origin column gets an empty heading cell. Its row cells hold the
                        // base and target labels instead, so that column names the revision of
                        // each line.
                        if (boltHeader.newOrigin)
                        {
                            changedHeader += "	"; 
                        }
                        break;
                    case 2:
                        // The size and standard headings have no (A/B) prefix, unlike most of the
                        // other headings.
                        if (boltHeader.size)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("Bolt Size") + "	";
                        }
                        break;
                    case 3:
                        if (boltHeader.standard)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("Bolt Standard") + "	";
                        }
                        break;
                    case 4:
                        if (boltHeader.type)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt Type") + "	";
                        }
                        break;
                    case 5:
                        // The length heading belongs to the only columns, with tolerance, whose
                        // values pass through ParseScaledValue before printing.
                        if (boltHeader.length)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt Length") + "	";
                        }
                        break;
                    case 6:
                        if (boltHeader.number)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt Number") + "	";
                        }
                        break;
                    case 7:
                        if (boltHeader.shape)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt Shape") + "	";
                        }
                        break;
                    case 8:
                        if (boltHeader.tolerance)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt Tolerance") + "	";
                        }
                        break;
                    case 9:
                        if (boltHeader.holeType)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Hole Type") + "	";
                        }
                        break;
                    case 10:
                        if (boltHeader.slottedHoleX)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Slotted Hole Tolerance X") + "	";
                        }
                        break;
                    case 11:
                        if (boltHeader.slottedHoleY)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Slotted Hole Tolerance Y") + "	";
                        }
                        break;
                    case 12:
                        if (boltHeader.rotateSlots)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Rotate Slotted Hole(s)") + "	";
                        }
                        break;
                    case 13:
                        // Cases 13 to 23 head columns whose row values are printed as localized Y
                        // or N rather than as their stored text.
                        if (boltHeader.bolt)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Bolt Exists") + "	";
                        }
                        break;
                    case 14:
                        if (boltHeader.washer1)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Washer Existence") + "	";
                        }
                        break;
                    case 15:
                        if (boltHeader.hole1)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Hole 1 Existence") + "	";
                        }
                        break;
                    case 16:
                        if (boltHeader.hole2)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Hole 2 Existence") + "	";
                        }
                        break;
                    case 17:
                        if (boltHeader.hole3)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Hole 3 Existence") + "	";
                        }
                        break;
                    case 18:
                        if (boltHeader.hole4)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Hole 4 Existence") + "	";
                        }
                        break;
                    case 19:
                        if (boltHeader.hole5)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Hole 5 Existence") + "	";
                        }
                        break;
                    case 20:
                        if (boltHeader.washer2)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Washer 2 Existence") + "	";
                        }
                        break;
                    case 21:
                        if (boltHeader.washer3)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Washer 3 Existence") + "	";
                        }
                        break;
                    case 22:
                        if (boltHeader.nut1)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Nut 1 Existence") + "	";
                        }
                        break;
                    case 23:
                        if (boltHeader.nut2)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Nut 2 Existence") + "	";
                        }
                        break;
                    case 24:
                        // Cases 24 to 28 head the part columns, whose row cells leave the stored
                        // text 0.000000 blank.
                        if (boltHeader.partToBoldTo)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Main Part") + "	";
                        }
                        break;
                    case 25:
                        if (boltHeader.part1)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Secondary Part_1") + "	";
                        }
                        break;
                    case 26:
                        if (boltHeader.part2)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Secondary Part_2") + "	";
                        }
                        break;
                    case 27:
                        if (boltHeader.part3)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Secondary Part_3") + "	";
                        }
                        break;
                    case 28:
                        if (boltHeader.part4)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Secondary Part_4") + "	";
                        }
                        break;
                    case 29:
                        // Cases 29 and 30 exist only in the changed section. Their row cells hold
                        // a derived Y/N mark, not a stored value.
                        if (boltHeader.distanceBetweenBolt)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("(A/B)Distance Between BOLT") + "	";
                        }
                        break;
                    case 30:
                        if (boltHeader.movedBolts)
                        {
                            changedHeader = changedHeader + base.Localization.GetText("Moved Bolts") + "	";
                        }
                        break;
                    }
                }
            }
            // If no column passes both the lookup and its flag, this writes an empty line as the
            // header.
            streamWriter.WriteLine(changedHeader);
        }
        // Rows come in base/target pairs at even and odd positions, so OriginRows needs an even
        // count; with an odd count, OriginRows[j + 1] throws on the last step. Each row is an
        // ArrayList read by fixed positions: 0 the ID, 1 to 6 and 9 to 13 plain values, 7 and 8
        // the spacing check, 14 to 24 the Y/N columns, 25 to 27 the moved check and 28 to 32 the
        // part columns.
        for (int j = 0; j < this.OriginRows.Count; j += 2)
        {
            // The as cast yields null for an entry that is not an ArrayList, and the first index
            // access on it then throws NullReferenceException.
            ArrayList baseRow = this.OriginRows[j] as ArrayList;
            ArrayList targetRow = this.OriginRows[j + 1] as ArrayList;
            // A pair is written only when both IDs parse to the same integer. A pair whose IDs
            // differ gets no lines and no summary. Example: 0012 and 12 both parse to 12 and count
            // as a match. ID text that is not an integer makes int.Parse throw FormatException.
            if (int.Parse(baseRow[0].ToString()) == int.Parse(targetRow[0].ToString()))
            {
                // baseLine is the base-revision line and targetLine the target-revision line. Both get one
                // tab-terminated cell per written column, so they stay aligned with the header
                // row.
                string baseLine = "";
                string targetLine = "";
                // spacingChangedMark and movedMark start as the localized "N" and switch to "Y" only when a spacing
                // or position difference is found for this pair.
                string spacingChangedMark = base.Localization.GetText("N");
                string movedMark = base.Localization.GetText("N");
                // changedSummary is the comma-separated summary of the target-revision values for this
                // bolt.
                string changedSummary = "";
                // The column order and flag tests are the same as in the header loop, so each cell
                // appended here lands under its heading.
                for (int k = 0; k < revisionTypeList.Count; k++)
                {
                    string columnName = revisionTypeList[k];
                    int columnCode;
                    if (columnName != null)
                    {
                        // This is a separate table from the header's, but it is built from the
                        // same 31 ids, so both tables map a given name to the same case.
                        if (LookupTables.CodeTable077 == null)
                        {
                            LookupTables.CodeTable077 = BuildColumnTable(31);
                        }
                        if (LookupTables.CodeTable077.TryGetValue(columnName, out columnCode))
                        {
                            switch (columnCode)
                            {
                            case 0:
                                if (boltHeader.id)
                                {
                                    // The ID is printed only on the base line. The target line
                                    // gets an empty cell, since both rows of a matched pair share
                                    // the ID.
                                    baseLine += baseRow[0].ToString() + "	";
                                    targetLine += "	";
                                    // This assigns changedSummary rather than appending to it, so the
                                    // summary always starts with the ID label and the target-side
                                    // ID.
                                    changedSummary = base.Localization.GetText("Bolt ID") + ":" + targetRow[0].ToString() + ",";
                                }
                                break;
                            case 1:
                                if (boltHeader.newOrigin)
                                {
                                    // Fills the column whose heading cell was left empty: the base
                                    // line is labelled with the base revision text and the target
                                    // line with the target revision text.
                                    baseLine += base.Localization.GetText("(A)Base Revision") + "	";
                                    targetLine += base.Localization.GetText("(B)Target Revision") + "	";
                                }
                                break;
                            case 2:
                                if (boltHeader.size)
                                {
                                    // Equal texts are written plainly, while differing texts get
                                    // the (A) marker in front on both lines, which flags the cell
                                    // as changed. The test is exact string equality, so 10 and
                                    // 10.0 count as different. Whether changed or not, the summary
                                    // takes the target value.
                                    if (baseRow[1].ToString() == targetRow[1].ToString())
                                    {
                                        baseLine += baseRow[1].ToString() + "	";
                                        targetLine += targetRow[1].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[1].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[1].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[1].ToString() + ",";
                                }
                                break;
                            case 3:
                                if (boltHeader.standard)
                                {
                                    // Standard compares position 2 in the same way as size: exact
                                    // text, the (A) marker on both lines when they differ, and the
                                    // target text in the summary.
                                    if (baseRow[2].ToString() == targetRow[2].ToString())
                                    {
                                        baseLine += baseRow[2].ToString() + "	";
                                        targetLine += targetRow[2].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[2].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[2].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[2].ToString() + ",";
                                }
                                break;
                            case 4:
                                if (boltHeader.type)
                                {
                                    // Type compares position 3 in the same way; the printed text
                                    // is the stored text, unchanged.
                                    if (baseRow[3].ToString() == targetRow[3].ToString())
                                    {
                                        baseLine += baseRow[3].ToString() + "	";
                                        targetLine += targetRow[3].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[3].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[3].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[3].ToString() + ",";
                                }
                                break;
                            case 5:
                                if (boltHeader.length)
                                {
                                    if (baseRow[4].ToString() == targetRow[4].ToString())
                                    {
                                        // Equality is tested on the raw stored text, but the
                                        // printed values go through ParseScaledValue with the
                                        // length unit and decimals. Any comma in the result is
                                        // then turned into a period, so a culture that uses a
                                        // decimal comma still prints a point.
                                        baseLine = baseLine + reportLoader.ParseScaledValue(boltHeader.lengthUnit, baseRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                        targetLine = targetLine + reportLoader.ParseScaledValue(boltHeader.lengthUnit, targetRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, baseRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                        targetLine = targetLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, targetRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                    }
                                    // The summary rounds the raw target text itself rather than
                                    // using ParseScaledValue, so no unit scaling applies to it.
                                    // Under ToEven, an exact half goes to the even digit: 20.125
                                    // with lengthDec 2 is 2012.5 hundredths, rounded to 2012,
                                    // which gives 20.12. lengthDec must lie between 0 and 15 or
                                    // Math.Round throws, and non-numeric text makes double.Parse
                                    // throw.
                                    double roundedLength = System.Math.Round(double.Parse(targetRow[4].ToString()), boltHeader.lengthDec, MidpointRounding.ToEven);
                                    changedSummary = changedSummary + roundedLength.ToString() + ",";
                                }
                                break;
                            case 6:
                                if (boltHeader.number)
                                {
                                    // Bolt number compares position 5, and shape below compares
                                    // position 6, both as plain text with the target value in the
                                    // summary.
                                    if (baseRow[5].ToString() == targetRow[5].ToString())
                                    {
                                        baseLine += baseRow[5].ToString() + "	";
                                        targetLine += targetRow[5].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[5].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[5].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[5].ToString() + ",";
                                }
                                break;
                            case 7:
                                if (boltHeader.shape)
                                {
                                    if (baseRow[6].ToString() == targetRow[6].ToString())
                                    {
                                        baseLine += baseRow[6].ToString() + "	";
                                        targetLine += targetRow[6].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[6].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[6].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[6].ToString() + ",";
                                }
                                break;
                            case 8:
                                if (boltHeader.tolerance)
                                {
                                    // Tolerance reads position 9, leaving positions 7 and 8 to the
                                    // spacing check in case 29. Printing uses ParseScaledValue
                                    // with the tolerance unit and decimals, and commas become
                                    // periods as for length.
                                    if (baseRow[9].ToString() == targetRow[9].ToString())
                                    {
                                        baseLine = baseLine + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, baseRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                        targetLine = targetLine + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, targetRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, baseRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                        targetLine = targetLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, targetRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                    }
                                    // Rounded with toleranceDec in the same way as length.
                                    // Example: with toleranceDec 0, 1.5 rounds to 2 and 2.5 also
                                    // rounds to 2 under ToEven.
                                    double roundedTolerance = System.Math.Round(double.Parse(targetRow[9].ToString()), boltHeader.toleranceDec, MidpointRounding.ToEven);
                                    changedSummary = changedSummary + roundedTolerance.ToString() + ",";
                                }
                                break;
                            case 9:
                                if (boltHeader.holeType)
                                {
                                    // Cases 9 to 12 follow the size pattern on positions 10 to 13.
                                    // None of them is scaled or converted, so the stored text is
                                    // printed as it is.
                                    if (baseRow[10].ToString() == targetRow[10].ToString())
                                    {
                                        baseLine += baseRow[10].ToString() + "	";
                                        targetLine += targetRow[10].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[10].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[10].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[10].ToString() + ",";
                                }
                                break;
                            case 10:
                                if (boltHeader.slottedHoleX)
                                {
                                    if (baseRow[11].ToString() == targetRow[11].ToString())
                                    {
                                        baseLine += baseRow[11].ToString() + "	";
                                        targetLine += targetRow[11].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[11].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[11].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[11].ToString() + ",";
                                }
                                break;
                            case 11:
                                if (boltHeader.slottedHoleY)
                                {
                                    if (baseRow[12].ToString() == targetRow[12].ToString())
                                    {
                                        baseLine += baseRow[12].ToString() + "	";
                                        targetLine += targetRow[12].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[12].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[12].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[12].ToString() + ",";
                                }
                                break;
                            case 12:
                                if (boltHeader.rotateSlots)
                                {
                                    // Rotated slots are printed as stored text, not as Y/N, even
                                    // though the Y/N columns start at the next case.
                                    if (baseRow[13].ToString() == targetRow[13].ToString())
                                    {
                                        baseLine += baseRow[13].ToString() + "	";
                                        targetLine += targetRow[13].ToString() + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + baseRow[13].ToString() + "	";
                                        targetLine = targetLine + "(A)" + targetRow[13].ToString() + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[13].ToString() + ",";
                                }
                                break;
                            case 13:
                                if (boltHeader.bolt)
                                {
                                    // Equality is tested on the raw text. Each side is then
                                    // printed as localized Y when its upper-cased text is exactly
                                    // TRUE, and as N otherwise. Example: True gives Y, while
                                    // False, 1 or an empty string give N. So False against an
                                    // empty string differs as raw text and prints (A)N on both
                                    // lines, although the shown values match.
                                    if (baseRow[14].ToString() == targetRow[14].ToString())
                                    {
                                        baseLine += ((baseRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    // The summary takes the Y/N form of the target value, not the
                                    // raw text.
                                    changedSummary = changedSummary + ((targetRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 14:
                                // Cases 14 to 23 repeat the Y/N pattern of case 13 on positions 15
                                // to 24, one position per case.
                                if (boltHeader.washer1)
                                {
                                    if (baseRow[15].ToString() == targetRow[15].ToString())
                                    {
                                        baseLine += ((baseRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 15:
                                if (boltHeader.hole1)
                                {
                                    if (baseRow[16].ToString() == targetRow[16].ToString())
                                    {
                                        baseLine += ((baseRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 16:
                                if (boltHeader.hole2)
                                {
                                    if (baseRow[17].ToString() == targetRow[17].ToString())
                                    {
                                        baseLine += ((baseRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 17:
                                if (boltHeader.hole3)
                                {
                                    if (baseRow[18].ToString() == targetRow[18].ToString())
                                    {
                                        baseLine += ((baseRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 18:
                                if (boltHeader.hole4)
                                {
                                    if (baseRow[19].ToString() == targetRow[19].ToString())
                                    {
                                        baseLine += ((baseRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 19:
                                if (boltHeader.hole5)
                                {
                                    if (baseRow[20].ToString() == targetRow[20].ToString())
                                    {
                                        baseLine += ((baseRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 20:
                                if (boltHeader.washer2)
                                {
                                    if (baseRow[21].ToString() == targetRow[21].ToString())
                                    {
                                        baseLine += ((baseRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 21:
                                if (boltHeader.washer3)
                                {
                                    if (baseRow[22].ToString() == targetRow[22].ToString())
                                    {
                                        baseLine += ((baseRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 22:
                                if (boltHeader.nut1)
                                {
                                    if (baseRow[23].ToString() == targetRow[23].ToString())
                                    {
                                        baseLine += ((baseRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 23:
                                if (boltHeader.nut2)
                                {
                                    if (baseRow[24].ToString() == targetRow[24].ToString())
                                    {
                                        baseLine += ((baseRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        baseLine += "	";
                                        targetLine += ((targetRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        targetLine += "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    changedSummary = changedSummary + ((targetRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 24:
                                if (boltHeader.partToBoldTo)
                                {
                                    // Only the exact text 0.000000 is shown as an empty cell; 0 or
                                    // 0.0 print as they are. Equality is still tested on the raw
                                    // text, so a blank cell can carry the (A) marker when the
                                    // other side holds a value. The summary keeps the raw target
                                    // text, 0.000000 included.
                                    if (baseRow[28].ToString() == targetRow[28].ToString())
                                    {
                                        baseLine = baseLine + ((baseRow[28].ToString() == "0.000000") ? "" : baseRow[28].ToString()) + "	";
                                        targetLine = targetLine + ((targetRow[28].ToString() == "0.000000") ? "" : targetRow[28].ToString()) + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[28].ToString() == "0.000000") ? "" : baseRow[28].ToString()) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[28].ToString() == "0.000000") ? "" : targetRow[28].ToString()) + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[28].ToString() + ",";
                                }
                                break;
                            case 25:
                                // Cases 25 to 28 repeat this handling of the part columns on
                                // positions 29 to 32.
                                if (boltHeader.part1)
                                {
                                    if (baseRow[29].ToString() == targetRow[29].ToString())
                                    {
                                        baseLine = baseLine + ((baseRow[29].ToString() == "0.000000") ? "" : baseRow[29].ToString()) + "	";
                                        targetLine = targetLine + ((targetRow[29].ToString() == "0.000000") ? "" : targetRow[29].ToString()) + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[29].ToString() == "0.000000") ? "" : baseRow[29].ToString()) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[29].ToString() == "0.000000") ? "" : targetRow[29].ToString()) + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[29].ToString() + ",";
                                }
                                break;
                            case 26:
                                if (boltHeader.part2)
                                {
                                    if (baseRow[30].ToString() == targetRow[30].ToString())
                                    {
                                        baseLine = baseLine + ((baseRow[30].ToString() == "0.000000") ? "" : baseRow[30].ToString()) + "	";
                                        targetLine = targetLine + ((targetRow[30].ToString() == "0.000000") ? "" : targetRow[30].ToString()) + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[30].ToString() == "0.000000") ? "" : baseRow[30].ToString()) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[30].ToString() == "0.000000") ? "" : targetRow[30].ToString()) + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[30].ToString() + ",";
                                }
                                break;
                            case 27:
                                if (boltHeader.part3)
                                {
                                    if (baseRow[31].ToString() == targetRow[31].ToString())
                                    {
                                        baseLine = baseLine + ((baseRow[31].ToString() == "0.000000") ? "" : baseRow[31].ToString()) + "	";
                                        targetLine = targetLine + ((targetRow[31].ToString() == "0.000000") ? "" : targetRow[31].ToString()) + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[31].ToString() == "0.000000") ? "" : baseRow[31].ToString()) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[31].ToString() == "0.000000") ? "" : targetRow[31].ToString()) + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[31].ToString() + ",";
                                }
                                break;
                            case 28:
                                if (boltHeader.part4)
                                {
                                    if (baseRow[32].ToString() == targetRow[32].ToString())
                                    {
                                        baseLine = baseLine + ((baseRow[32].ToString() == "0.000000") ? "" : baseRow[32].ToString()) + "	";
                                        targetLine = targetLine + ((targetRow[32].ToString() == "0.000000") ? "" : targetRow[32].ToString()) + "	";
                                    }
                                    else
                                    {
                                        baseLine = baseLine + "(A)" + ((baseRow[32].ToString() == "0.000000") ? "" : baseRow[32].ToString()) + "	";
                                        targetLine = targetLine + "(A)" + ((targetRow[32].ToString() == "0.000000") ? "" : targetRow[32].ToString()) + "	";
                                    }
                                    changedSummary = changedSummary + targetRow[32].ToString() + ",";
                                }
                                break;
                            case 29:
                                if (boltHeader.distanceBetweenBolt)
                                {
                                    // The mark turns Y when position 7 or position 8 differs as
                                    // text between base and target. Example: base 50 and 75
                                    // against target 50 and 80 gives Y. The base line gets an
                                    // empty cell and only the target line shows the mark.
                                    if (!(baseRow[7].ToString() == targetRow[7].ToString()) || !(baseRow[8].ToString() == targetRow[8].ToString()))
                                    {
                                        spacingChangedMark = base.Localization.GetText("Y");
                                    }
                                    // The summary gets the mark, localized Y or N, rather than any
                                    // stored spacing value.
                                    changedSummary = changedSummary + spacingChangedMark + ",";
                                    baseLine += "	";
                                    targetLine += spacingChangedMark + "	";
                                }
                                break;
                            case 30:
                                if (boltHeader.movedBolts)
                                {
                                    // Positions 25, 26 and 27 of each row are parsed as doubles,
                                    // and the mark becomes Y if any of the Compare.EQ calls
                                    // returns false. The || chain stops at the first false result,
                                    // so later positions are not parsed once one pair differs.
                                    // Text that does not parse throws FormatException from
                                    // double.Parse.
                                    if (!Compare.EQ(double.Parse(baseRow[25].ToString()), double.Parse(targetRow[25].ToString())) || !Compare.EQ(double.Parse(baseRow[26].ToString()), double.Parse(targetRow[26].ToString())) || !Compare.EQ(double.Parse(baseRow[27].ToString()), double.Parse(targetRow[27].ToString())))
                                    {
                                        movedMark = base.Localization.GetText("Y");
                                    }
                                    // As with spacing, only the target line and the summary show
                                    // the mark, and the base line gets an empty cell.
                                    changedSummary = changedSummary + movedMark + ",";
                                    baseLine += "	";
                                    targetLine += movedMark + "	";
                                }
                                break;
                            }
                        }
                    }
                }
                // One complete summary per kept pair, added after every column has been read.
                changedSummaries.Add(changedSummary);
                // Each matched pair is written as its base line followed at once by its target
                // line, so the two stay adjacent in the file.
                streamWriter.WriteLine(baseLine);
                streamWriter.WriteLine(targetLine);
            }
        }
        // The added section runs only when ReportSections has entries. Its tables use just the
        // first 29 key ids, so names that map to cases 29 and 30 in the changed section are not
        // found here, and the spacing and moved columns are left out.
        if (this.ReportSections.Count != 0)
        {
            streamWriter.WriteLine();
            streamWriter.WriteLine(base.Localization.GetText("Added Bolts"));
            // Same construction as the changed header: revisionTypeList order, flag-gated cells,
            // and a tab after each heading.
            string addedHeader = "";
            for (int l = 0; l < revisionTypeList.Count; l++)
            {
                string columnName = revisionTypeList[l];
                int columnCode;
                if (columnName == null)
                {
                    continue;
                }
                // A separate cached table built from 29 ids. It is created on first use and kept
                // while it is non-null.
                if (LookupTables.CodeTable078 == null)
                {
                    LookupTables.CodeTable078 = BuildColumnTable(29);
                }
                if (LookupTables.CodeTable078.TryGetValue(columnName, out columnCode))
                {
                    switch (columnCode)
                    {
                    case 0:
                        if (boltHeader.id)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt ID") + "	";
                        }
                        break;
                    case 1:
                        if (boltHeader.newOrigin)
                        {
                            // An empty heading over the origin column, whose row cells hold a
                            // single label.
                            addedHeader += "	";
                        }
                        break;
                    case 2:
                        if (boltHeader.size)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("Bolt Size") + "	";
                        }
                        break;
                    case 3:
                        if (boltHeader.standard)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("Bolt Standard") + "	";
                        }
                        break;
                    case 4:
                        if (boltHeader.type)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt Type") + "	";
                        }
                        break;
                    case 5:
                        if (boltHeader.length)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt Length") + "	";
                        }
                        break;
                    case 6:
                        if (boltHeader.number)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt Number") + "	";
                        }
                        break;
                    case 7:
                        if (boltHeader.shape)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt Shape") + "	";
                        }
                        break;
                    case 8:
                        if (boltHeader.tolerance)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt Tolerance") + "	";
                        }
                        break;
                    case 9:
                        if (boltHeader.holeType)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Hole Type") + "	";
                        }
                        break;
                    case 10:
                        if (boltHeader.slottedHoleX)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Slotted Hole Tolerance X") + "	";
                        }
                        break;
                    case 11:
                        if (boltHeader.slottedHoleY)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Slotted Hole Tolerance Y") + "	";
                        }
                        break;
                    case 12:
                        if (boltHeader.rotateSlots)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Rotate Slotted Hole(s)") + "	";
                        }
                        break;
                    case 13:
                        if (boltHeader.bolt)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Bolt Exists") + "	";
                        }
                        break;
                    case 14:
                        if (boltHeader.washer1)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Washer Existence") + "	";
                        }
                        break;
                    case 15:
                        if (boltHeader.hole1)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Hole 1 Existence") + "	";
                        }
                        break;
                    case 16:
                        if (boltHeader.hole2)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Hole 2 Existence") + "	";
                        }
                        break;
                    case 17:
                        if (boltHeader.hole3)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Hole 3 Existence") + "	";
                        }
                        break;
                    case 18:
                        if (boltHeader.hole4)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Hole 4 Existence") + "	";
                        }
                        break;
                    case 19:
                        if (boltHeader.hole5)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Hole 5 Existence") + "	";
                        }
                        break;
                    case 20:
                        if (boltHeader.washer2)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Washer 2 Existence") + "	";
                        }
                        break;
                    case 21:
                        if (boltHeader.washer3)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Washer 3 Existence") + "	";
                        }
                        break;
                    case 22:
                        if (boltHeader.nut1)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Nut 1 Existence") + "	";
                        }
                        break;
                    case 23:
                        if (boltHeader.nut2)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Nut 2 Existence") + "	";
                        }
                        break;
                    case 24:
                        if (boltHeader.partToBoldTo)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Main Part") + "	";
                        }
                        break;
                    case 25:
                        if (boltHeader.part1)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Secondary Part_1") + "	";
                        }
                        break;
                    case 26:
                        if (boltHeader.part2)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Secondary Part_2") + "	";
                        }
                        break;
                    case 27:
                        if (boltHeader.part3)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Secondary Part_3") + "	";
                        }
                        break;
                    case 28:
                        if (boltHeader.part4)
                        {
                            addedHeader = addedHeader + base.Localization.GetText("(A/B)Secondary Part_4") + "	";
                        }
                        break;
                    }
                }
            }
            // Written once before the rows. An empty string here still produces an empty line.
            streamWriter.WriteLine(addedHeader);
            // One line per added bolt. Each entry is a single ArrayList using the same positions
            // as the changed rows; there is no pairing and no ID match.
            for (int m = 0; m < this.ReportSections.Count; m++)
            {
                // A non-ArrayList entry becomes null here and throws on its first index access.
                ArrayList addedRow = this.ReportSections[m] as ArrayList;
                string addedLine = "";
                string addedSummary = "";
                // The same column walk as the header, so each cell sits under its heading.
                for (int n = 0; n < revisionTypeList.Count; n++)
                {
                    string columnName = revisionTypeList[n];
                    int columnCode;
                    if (columnName == null)
                    {
                        continue;
                    }
                    // This table is separate from the added header's table, but it is built from
                    // the same 29 ids, so both map a name to the same case.
                    if (LookupTables.CodeTable079 == null)
                    {
                        LookupTables.CodeTable079 = BuildColumnTable(29);
                    }
                    if (LookupTables.CodeTable079.TryGetValue(columnName, out columnCode))
                    {
                        switch (columnCode)
                        {
                        case 0:
                            if (boltHeader.id)
                            {
                                // Assigned rather than appended, so it replaces anything gathered
                                // earlier in this row and starts the summary with the ID label and
                                // value.
                                addedSummary = string.Concat(new string[]
                                {
                                    base.Localization.GetText("Bolt ID"),
                                    ":",
                                    addedRow[0].ToString(),
                                    ","
                                });
                                addedLine = addedLine + addedRow[0].ToString() + "	";
                            }
                            break;
                        case 1:
                            if (boltHeader.newOrigin)
                            {
                                // An added bolt has no partner row, so the origin cell holds one
                                // localized label instead of a base and target pair.
                                addedLine = addedLine + base.Localization.GetText("Origin") + "	";
                            }
                            break;
                        case 2:
                            if (boltHeader.size)
                            {
                                // Every value cell in an added row gets the (A) marker without any
                                // comparison. The summary takes the plain value.
                                addedLine = addedLine + "(A)" + addedRow[1].ToString() + "	";
                                addedSummary = addedSummary + addedRow[1].ToString() + ",";
                            }
                            break;
                        case 3:
                            if (boltHeader.standard)
                            {
                                addedLine = addedLine + "(A)" + addedRow[2].ToString() + "	";
                                addedSummary = addedSummary + addedRow[2].ToString() + ",";
                            }
                            break;
                        case 4:
                            if (boltHeader.type)
                            {
                                addedLine = addedLine + "(A)" + addedRow[3].ToString() + "	";
                                addedSummary = addedSummary + addedRow[3].ToString() + ",";
                            }
                            break;
                        case 5:
                            if (boltHeader.length)
                            {
                                // Unlike the changed section, the summary uses the
                                // ParseScaledValue result with commas turned into periods, not a
                                // rounded raw value.
                                addedLine = addedLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, addedRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                addedSummary = addedSummary + reportLoader.ParseScaledValue(boltHeader.lengthUnit, addedRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + ",";
                            }
                            break;
                        case 6:
                            if (boltHeader.number)
                            {
                                addedLine = addedLine + "(A)" + addedRow[5].ToString() + "	";
                                addedSummary = addedSummary + addedRow[5].ToString() + ",";
                            }
                            break;
                        case 7:
                            if (boltHeader.shape)
                            {
                                addedLine = addedLine + "(A)" + addedRow[6].ToString() + "	";
                                addedSummary = addedSummary + addedRow[6].ToString() + ",";
                            }
                            break;
                        case 8:
                            if (boltHeader.tolerance)
                            {
                                // Tolerance is scaled with the tolerance unit and decimals, and
                                // the same text goes into both the cell and the summary.
                                addedLine = addedLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, addedRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                addedSummary = addedSummary + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, addedRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + ",";
                            }
                            break;
                        case 9:
                            if (boltHeader.holeType)
                            {
                                // Cases 9 to 12 copy positions 10 to 13 straight into the line
                                // with the (A) marker, and into the summary without it.
                                addedLine = addedLine + "(A)" + addedRow[10].ToString() + "	";
                                addedSummary = addedSummary + addedRow[10].ToString() + ",";
                            }
                            break;
                        case 10:
                            if (boltHeader.slottedHoleX)
                            {
                                addedLine = addedLine + "(A)" + addedRow[11].ToString() + "	";
                                addedSummary = addedSummary + addedRow[11].ToString() + ",";
                            }
                            break;
                        case 11:
                            if (boltHeader.slottedHoleY)
                            {
                                addedLine = addedLine + "(A)" + addedRow[12].ToString() + "	";
                                addedSummary = addedSummary + addedRow[12].ToString() + ",";
                            }
                            break;
                        case 12:
                            if (boltHeader.rotateSlots)
                            {
                                addedLine = addedLine + "(A)" + addedRow[13].ToString() + "	";
                                addedSummary = addedSummary + addedRow[13].ToString() + ",";
                            }
                            break;
                        case 13:
                            if (boltHeader.bolt)
                            {
                                // Y when the upper-cased text is exactly TRUE, N for anything
                                // else; cases 14 to 23 do the same on positions 15 to 24.
                                addedLine = addedLine + "(A)" + ((addedRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 14:
                            if (boltHeader.washer1)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 15:
                            if (boltHeader.hole1)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 16:
                            if (boltHeader.hole2)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 17:
                            if (boltHeader.hole3)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 18:
                            if (boltHeader.hole4)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 19:
                            if (boltHeader.hole5)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 20:
                            if (boltHeader.washer2)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 21:
                            if (boltHeader.washer3)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 22:
                            if (boltHeader.nut1)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 23:
                            if (boltHeader.nut2)
                            {
                                addedLine = addedLine + "(A)" + ((addedRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                addedSummary = addedSummary + ((addedRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 24:
                            if (boltHeader.partToBoldTo)
                            {
                                // A non-zero part value is wrapped in (A) on both sides. The text
                                // 0.000000 gives an empty cell with no marker and an empty summary
                                // field, so the line gets a lone tab and the summary gets a bare
                                // comma.
                                addedLine = addedLine + ((addedRow[28].ToString() == "0.000000") ? "" : ("(A)" + addedRow[28].ToString() + "(A)")) + "	";
                                addedSummary = addedSummary + ((addedRow[28].ToString() == "0.000000") ? "" : addedRow[28].ToString()) + ",";
                            }
                            break;
                        case 25:
                            if (boltHeader.part1)
                            {
                                addedLine = addedLine + ((addedRow[29].ToString() == "0.000000") ? "" : ("(A)" + addedRow[29].ToString() + "(A)")) + "	";
                                addedSummary = addedSummary + ((addedRow[29].ToString() == "0.000000") ? "" : addedRow[29].ToString()) + ",";
                            }
                            break;
                        case 26:
                            if (boltHeader.part2)
                            {
                                addedLine = addedLine + ((addedRow[30].ToString() == "0.000000") ? "" : ("(A)" + addedRow[30].ToString() + "(A)")) + "	";
                                addedSummary = addedSummary + ((addedRow[30].ToString() == "0.000000") ? "" : addedRow[30].ToString()) + ",";
                            }
                            break;
                        case 27:
                            if (boltHeader.part3)
                            {
                                addedLine = addedLine + ((addedRow[31].ToString() == "0.000000") ? "" : ("(A)" + addedRow[31].ToString() + "(A)")) + "	";
                                addedSummary = addedSummary + ((addedRow[31].ToString() == "0.000000") ? "" : addedRow[31].ToString()) + ",";
                            }
                            break;
                        case 28:
                            if (boltHeader.part4)
                            {
                                addedLine = addedLine + ((addedRow[32].ToString() == "0.000000") ? "" : ("(A)" + addedRow[32].ToString() + "(A)")) + "	";
                                addedSummary = addedSummary + ((addedRow[32].ToString() == "0.000000") ? "" : addedRow[32].ToString()) + ",";
                            }
                            break;
                        }
                    }
                }
                // Added in ReportSections order, one per bolt, even when it is empty because no
                // flagged column matched.
                addedSummaries.Add(addedSummary);
                streamWriter.WriteLine(addedLine);
            }
        }
        // The deleted section reads BoltRows and uses the same layout, markers and 29-id tables as
        // the added section.
        if (this.BoltRows.Count != 0)
        {
            streamWriter.WriteLine();
            streamWriter.WriteLine(base.Localization.GetText("Deleted Bolts"));
            // The header is built in revisionTypeList order, like those of the other two sections.
            string deletedHeader = "";
            for (int columnIndex = 0; columnIndex < revisionTypeList.Count; columnIndex++)
            {
                string columnName = revisionTypeList[columnIndex];
                int columnCode;
                if (columnName == null)
                {
                    continue;
                }
                if (LookupTables.CodeTable080 == null)
                {
                    // A cached table of the first 29 ids, built on first use.
                    LookupTables.CodeTable080 = BuildColumnTable(29);
                }
                if (LookupTables.CodeTable080.TryGetValue(columnName, out columnCode))
                {
                    switch (columnCode)
                    {
                    case 0:
                        if (boltHeader.id)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt ID") + "	";
                        }
                        break;
                    case 1:
                        if (boltHeader.newOrigin)
                        {
                            // An empty heading over the origin column, matching the other
                            // sections.
                            deletedHeader += "	";
                        }
                        break;
                    case 2:
                        if (boltHeader.size)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("Bolt Size") + "	";
                        }
                        break;
                    case 3:
                        if (boltHeader.standard)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("Bolt Standard") + "	";
                        }
                        break;
                    case 4:
                        if (boltHeader.type)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt Type") + "	";
                        }
                        break;
                    case 5:
                        if (boltHeader.length)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt Length") + "	";
                        }
                        break;
                    case 6:
                        if (boltHeader.number)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt Number") + "	";
                        }
                        break;
                    case 7:
                        if (boltHeader.shape)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt Shape") + "	";
                        }
                        break;
                    case 8:
                        if (boltHeader.tolerance)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt Tolerance") + "	";
                        }
                        break;
                    case 9:
                        if (boltHeader.holeType)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Hole Type") + "	";
                        }
                        break;
                    case 10:
                        if (boltHeader.slottedHoleX)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Slotted Hole Tolerance X") + "	";
                        }
                        break;
                    case 11:
                        if (boltHeader.slottedHoleY)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Slotted Hole Tolerance Y") + "	";
                        }
                        break;
                    case 12:
                        if (boltHeader.rotateSlots)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Rotate Slotted Hole(s)") + "	";
                        }
                        break;
                    case 13:
                        if (boltHeader.bolt)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Bolt Exists") + "	";
                        }
                        break;
                    case 14:
                        if (boltHeader.washer1)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Washer Existence") + "	";
                        }
                        break;
                    case 15:
                        if (boltHeader.hole1)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Hole 1 Existence") + "	";
                        }
                        break;
                    case 16:
                        if (boltHeader.hole2)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Hole 2 Existence") + "	";
                        }
                        break;
                    case 17:
                        if (boltHeader.hole3)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Hole 3 Existence") + "	";
                        }
                        break;
                    case 18:
                        if (boltHeader.hole4)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Hole 4 Existence") + "	";
                        }
                        break;
                    case 19:
                        if (boltHeader.hole5)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Hole 5 Existence") + "	";
                        }
                        break;
                    case 20:
                        if (boltHeader.washer2)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Washer 2 Existence") + "	";
                        }
                        break;
                    case 21:
                        if (boltHeader.washer3)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Washer 3 Existence") + "	";
                        }
                        break;
                    case 22:
                        if (boltHeader.nut1)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Nut 1 Existence") + "	";
                        }
                        break;
                    case 23:
                        if (boltHeader.nut2)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Nut 2 Existence") + "	";
                        }
                        break;
                    case 24:
                        if (boltHeader.partToBoldTo)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Main Part") + "	";
                        }
                        break;
                    case 25:
                        if (boltHeader.part1)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Secondary Part_1") + "	";
                        }
                        break;
                    case 26:
                        if (boltHeader.part2)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Secondary Part_2") + "	";
                        }
                        break;
                    case 27:
                        if (boltHeader.part3)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Secondary Part_3") + "	";
                        }
                        break;
                    case 28:
                        if (boltHeader.part4)
                        {
                            deletedHeader = deletedHeader + base.Localization.GetText("(A/B)Secondary Part_4") + "	";
                        }
                        break;
                    }
                }
            }
            // Written once, before the deleted rows.
            streamWriter.WriteLine(deletedHeader);
            // One line per entry of BoltRows, in list order, each a single ArrayList read by the
            // same positions as the other rows.
            for (int rowIndex = 0; rowIndex < this.BoltRows.Count; rowIndex++)
            {
                // A non-ArrayList entry becomes null and throws on its first index access.
                ArrayList deletedRow = this.BoltRows[rowIndex] as ArrayList;
                string deletedLine = "";
                string deletedSummary = "";
                for (int columnIndex = 0; columnIndex < revisionTypeList.Count; columnIndex++)
                {
                    string columnName = revisionTypeList[columnIndex];
                    int columnCode;
                    if (columnName == null)
                    {
                        continue;
                    }
                    // A separate table for the deleted rows, built from the same 29 ids as the
                    // deleted header's table.
                    if (LookupTables.CodeTable081 == null)
                    {
                        LookupTables.CodeTable081 = BuildColumnTable(29);
                    }
                    if (LookupTables.CodeTable081.TryGetValue(columnName, out columnCode))
                    {
                        switch (columnCode)
                        {
                        case 0:
                            if (boltHeader.id)
                            {
                                // deletedSummary is built in the same way as the added-bolt summary, but
                                // it is not stored in PendingRows.
                                deletedSummary = string.Concat(new string[]
                                {
                                    base.Localization.GetText("Bolt ID"),
                                    ":",
                                    deletedRow[0].ToString(),
                                    ","
                                });
                                // Only the ID cell is written without the (A) marker; every other
                                // value cell in a deleted row carries it.
                                deletedLine = deletedLine + deletedRow[0].ToString() + "	";
                            }
                            break;
                        case 1:
                            if (boltHeader.newOrigin)
                            {
                                // A single localized origin label, since a deleted bolt has no
                                // target row to pair with.
                                deletedLine = deletedLine + base.Localization.GetText("Origin") + "	";
                            }
                            break;
                        case 2:
                            if (boltHeader.size)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[1].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[1].ToString() + ",";
                            }
                            break;
                        case 3:
                            if (boltHeader.standard)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[2].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[2].ToString() + ",";
                            }
                            break;
                        case 4:
                            if (boltHeader.type)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[3].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[3].ToString() + ",";
                            }
                            break;
                        case 5:
                            if (boltHeader.length)
                            {
                                // Length is scaled through ParseScaledValue with commas turned
                                // into periods, the same as in the added section.
                                deletedLine = deletedLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, deletedRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                deletedSummary = deletedSummary + reportLoader.ParseScaledValue(boltHeader.lengthUnit, deletedRow[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + ",";
                            }
                            break;
                        case 6:
                            if (boltHeader.number)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[5].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[5].ToString() + ",";
                            }
                            break;
                        case 7:
                            if (boltHeader.shape)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[6].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[6].ToString() + ",";
                            }
                            break;
                        case 8:
                            if (boltHeader.tolerance)
                            {
                                // Tolerance reads position 9 and is scaled with the tolerance unit
                                // and decimals.
                                deletedLine = deletedLine + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, deletedRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                deletedSummary = deletedSummary + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, deletedRow[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + ",";
                            }
                            break;
                        case 9:
                            if (boltHeader.holeType)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[10].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[10].ToString() + ",";
                            }
                            break;
                        case 10:
                            if (boltHeader.slottedHoleX)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[11].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[11].ToString() + ",";
                            }
                            break;
                        case 11:
                            if (boltHeader.slottedHoleY)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[12].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[12].ToString() + ",";
                            }
                            break;
                        case 12:
                            if (boltHeader.rotateSlots)
                            {
                                deletedLine = deletedLine + "(A)" + deletedRow[13].ToString() + "	";
                                deletedSummary = deletedSummary + deletedRow[13].ToString() + ",";
                            }
                            break;
                        case 13:
                            if (boltHeader.bolt)
                            {
                                // Y/N conversion as in the other sections: Y only for text that
                                // upper-cases to exactly TRUE.
                                deletedLine = deletedLine + "(A)" + ((deletedRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 14:
                            if (boltHeader.washer1)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 15:
                            if (boltHeader.hole1)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 16:
                            if (boltHeader.hole2)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 17:
                            if (boltHeader.hole3)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 18:
                            if (boltHeader.hole4)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 19:
                            if (boltHeader.hole5)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 20:
                            if (boltHeader.washer2)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 21:
                            if (boltHeader.washer3)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 22:
                            if (boltHeader.nut1)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 23:
                            if (boltHeader.nut2)
                            {
                                deletedLine = deletedLine + "(A)" + ((deletedRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 24:
                            if (boltHeader.partToBoldTo)
                            {
                                // Non-zero part values are wrapped in (A) on both sides, and the
                                // text 0.000000 becomes an empty cell.
                                deletedLine = deletedLine + ((deletedRow[28].ToString() == "0.000000") ? "" : ("(A)" + deletedRow[28].ToString() + "(A)")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[28].ToString() == "0.000000") ? "" : deletedRow[28].ToString()) + ",";
                            }
                            break;
                        case 25:
                            if (boltHeader.part1)
                            {
                                deletedLine = deletedLine + ((deletedRow[29].ToString() == "0.000000") ? "" : ("(A)" + deletedRow[29].ToString() + "(A)")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[29].ToString() == "0.000000") ? "" : deletedRow[29].ToString()) + ",";
                            }
                            break;
                        case 26:
                            if (boltHeader.part2)
                            {
                                deletedLine = deletedLine + ((deletedRow[30].ToString() == "0.000000") ? "" : ("(A)" + deletedRow[30].ToString() + "(A)")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[30].ToString() == "0.000000") ? "" : deletedRow[30].ToString()) + ",";
                            }
                            break;
                        case 27:
                            if (boltHeader.part3)
                            {
                                deletedLine = deletedLine + ((deletedRow[31].ToString() == "0.000000") ? "" : ("(A)" + deletedRow[31].ToString() + "(A)")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[31].ToString() == "0.000000") ? "" : deletedRow[31].ToString()) + ",";
                            }
                            break;
                        case 28:
                            if (boltHeader.part4)
                            {
                                deletedLine = deletedLine + ((deletedRow[32].ToString() == "0.000000") ? "" : ("(A)" + deletedRow[32].ToString() + "(A)")) + "	";
                                deletedSummary = deletedSummary + ((deletedRow[32].ToString() == "0.000000") ? "" : deletedRow[32].ToString()) + ",";
                            }
                            break;
                        }
                    }
                }
                // The line is written for every deleted bolt, including one where no column
                // matched, which gives an empty line.
                streamWriter.WriteLine(deletedLine);
            }
        }
        // Close flushes the writer's buffer and closes the underlying FileStream. It comes before
        // Process.Start so that the opened file already holds all of its text.
        streamWriter.Close();
        if (this.ReplaceCheck.Checked)
        {
            // Runs only when ReplaceCheck is checked and passes the report path to Process.Start.
            // An exception thrown here comes after the file is complete but before PendingRows
            // gets its entries.
            Process.Start(filePath);
        }
        // PendingRows ends with exactly three entries in fixed order: the changed summaries list,
        // the added summaries list and the string End.
        this.PendingRows.Add(changedSummaries);
        this.PendingRows.Add(addedSummaries);
        this.PendingRows.Add("End");
    }
}
