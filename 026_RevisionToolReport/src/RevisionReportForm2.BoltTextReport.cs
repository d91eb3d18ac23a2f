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
    /// Resource ids for the 31 report column names, in column order. A name's position in this
    /// array is the case number used by the switch statements below, so entries must not be
    /// reordered or removed without renumbering every switch.
    /// </summary>
    private static readonly int[] ColumnKeyIds = new int[]
    {
        8216, 8219, 26500, 26497, 26506, 9177, 26519, 26526, 26532, 26542,
        26551, 26438, 26453, 26457, 26470, 26479, 26486, 26493, 26372, 26371,
        26378, 26387, 26404, 26402, 26408, 26424, 26311, 26318, 26325, 26332,
        26354
    };

    /// <summary>
    /// Maps each localized column name to its column number for the first count ids. count must not
    /// exceed the 31 ids in ColumnKeyIds. Two ids that resolve to the same text make Dictionary.Add
    /// throw.
    /// </summary>
    private static Dictionary<string, int> BuildColumnTable(int count)
    {
        Dictionary<string, int> table = new Dictionary<string, int>(count);
        // With count 29, the distance-between-bolts and moved-bolts names are left out, so those
        // columns never match in tables built that way.
        for (int i = 0; i < count; i++)
        {
            table.Add(ResourceLoader.GetSharedValue(ColumnKeyIds[i]), i);
        }
        return table;
    }

    /// <summary>
    /// Writes the tab-separated bolt comparison to filePath in four parts: the revision header,
    /// changed bolts as A/B row pairs, added bolts, then deleted bolts. The order of
    /// revisionTypeList decides the column order of every section. Per-bolt summaries for changed
    /// and added bolts are appended to PendingRows at the end.
    /// </summary>
    private void ExportRevisionReport2(string filePath, string name) {
        List<string> revisionTypeList = new List<string>();
        // BoltHeader fills revisionTypeList with the chosen column names in display order. The
        // boolean flags it holds decide which of those columns are written.
        RevisionToolReport.BoltHeader boltHeader = new RevisionToolReport.BoltHeader(ref revisionTypeList);
        // reportLoader is also used below to turn raw length and tolerance strings into display
        // values.
        ReportLoader reportLoader = new ReportLoader(this);
        // This must run before any header or row is written, because the column list and the unit
        // and decimal settings come from here.
        reportLoader.LoadBoltReport(ref boltHeader, ref revisionTypeList);
        // Collects one comma-separated summary string per changed-bolt column pass. It is stored
        // in PendingRows when the method ends.
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        // Collects one comma-separated summary per added bolt. It is stored in PendingRows after
        // the changed-bolt list.
        System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>();
        // PendingRows is replaced on every export. It ends up holding exactly the changed list,
        // the added list and the "End" marker, in that order.
        this.PendingRows = new System.Collections.ArrayList();
        // FileMode.Create truncates an existing report at this path instead of appending to it.
        FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
        StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
        // The report opens with an empty line, so the title is on the second line of the file.
        streamWriter.WriteLine();
        // The title row uses only the day part of the current date, as dd/MM/yyyy.
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("[Revision Tool]"),
            "	SN Report	",
            base.Localization.GetText("Date"),
            "	",
            DateTime.Now.Date.ToString("dd/MM/yyyy")
        }));
        // Only the text before the first '.' of the model name is printed. For example,
        // "Plant.A.db1" prints "Plant", and a name without a dot prints whole.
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
        streamWriter.WriteLine(base.Localization.GetText("Differences detected between the following model audit events") + "	");
        streamWriter.WriteLine();
        streamWriter.WriteLine();
        streamWriter.WriteLine(base.Localization.GetText("List of detected differences:") + ":	");
        // The selected revision text is split on single spaces, and only the first two tokens are
        // printed. The item must contain at least one space, or reading array[1] throws.
        string[] array = this.GetSelectedItem(this.FirstFilterList).ToString().Split(new char[]
        {
            ' '
        });
        string[] array2 = this.GetSelectedItem(this.SecondFilterList).ToString().Split(new char[]
        {
            ' '
        });
        // The (A) and (B) labels written here are the same markers that prefix cell values further
        // down.
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("(A)Base Revision"),
            ":	",
            array[0],
            "	",
            array[1],
            "	"
        }));
        streamWriter.WriteLine(string.Concat(new string[]
        {
            base.Localization.GetText("(B)Target Revision"),
            ":	",
            array2[0],
            "	",
            array2[1],
            "	"
        }));
        streamWriter.WriteLine();
        streamWriter.WriteLine();
        // The changed-bolt header row is written only when there are stored row pairs. The pair
        // loop below still runs either way, and does nothing when the list is empty.
        if (this.OriginRows.Count > 0)
        {
            streamWriter.WriteLine(base.Localization.GetText("Changed Bolts"));
            string text3 = "";
            // Builds the header cells in the order of revisionTypeList. Columns not found in the
            // lookup table, and columns whose flag is off, add no cell, so the data rows stay
            // aligned only if they skip the same columns.
            for (int i = 0; i < revisionTypeList.Count; i++)
            {
                string key = revisionTypeList[i];
                int num;
                // Null entries in the column list are skipped and produce no cell.
                if (key == null)
                {
                    continue;
                }
                // The name-to-number table is built once and kept in the shared LookupTables, so
                // it holds the localized texts that applied when it was first built.
                if (LookupTables.CodeTable076 == null)
                {
                    LookupTables.CodeTable076 = BuildColumnTable(31);
                }
                if (LookupTables.CodeTable076.TryGetValue(key, out num))
                {
                    switch (num)
                    {
                    case 0:
                        if (boltHeader.id)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt ID") + "	";
                        }
                        break;
                    case 1:
                        // The origin column gets an empty header cell because its data cells carry
                        // the (A) and (B) revision labels.
                        if (boltHeader.newOrigin)
                        {
                            text3 += "	"; 
                        }
                        break;
                    case 2:
                        if (boltHeader.size)
                        {
                            text3 = text3 + base.Localization.GetText("Bolt Size") + "	";
                        }
                        break;
                    case 3:
                        if (boltHeader.standard)
                        {
                            text3 = text3 + base.Localization.GetText("Bolt Standard") + "	";
                        }
                        break;
                    case 4:
                        if (boltHeader.type)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt Type") + "	";
                        }
                        break;
                    case 5:
                        if (boltHeader.length)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt Length") + "	";
                        }
                        break;
                    case 6:
                        if (boltHeader.number)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt Number") + "	";
                        }
                        break;
                    case 7:
                        if (boltHeader.shape)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt Shape") + "	";
                        }
                        break;
                    case 8:
                        if (boltHeader.tolerance)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt Tolerance") + "	";
                        }
                        break;
                    case 9:
                        if (boltHeader.holeType)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Hole Type") + "	";
                        }
                        break;
                    case 10:
                        if (boltHeader.slottedHoleX)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Slotted Hole Tolerance X") + "	";
                        }
                        break;
                    case 11:
                        if (boltHeader.slottedHoleY)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Slotted Hole Tolerance Y") + "	";
                        }
                        break;
                    case 12:
                        if (boltHeader.rotateSlots)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Rotate Slotted Hole(s)") + "	";
                        }
                        break;
                    case 13:
                        if (boltHeader.bolt)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Bolt Exists") + "	";
                        }
                        break;
                    case 14:
                        if (boltHeader.washer1)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Washer Existence") + "	";
                        }
                        break;
                    case 15:
                        if (boltHeader.hole1)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Hole 1 Existence") + "	";
                        }
                        break;
                    case 16:
                        if (boltHeader.hole2)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Hole 2 Existence") + "	";
                        }
                        break;
                    case 17:
                        if (boltHeader.hole3)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Hole 3 Existence") + "	";
                        }
                        break;
                    case 18:
                        if (boltHeader.hole4)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Hole 4 Existence") + "	";
                        }
                        break;
                    case 19:
                        if (boltHeader.hole5)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Hole 5 Existence") + "	";
                        }
                        break;
                    case 20:
                        if (boltHeader.washer2)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Washer 2 Existence") + "	";
                        }
                        break;
                    case 21:
                        if (boltHeader.washer3)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Washer 3 Existence") + "	";
                        }
                        break;
                    case 22:
                        if (boltHeader.nut1)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Nut 1 Existence") + "	";
                        }
                        break;
                    case 23:
                        if (boltHeader.nut2)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Nut 2 Existence") + "	";
                        }
                        break;
                    case 24:
                        if (boltHeader.partToBoldTo)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Main Part") + "	";
                        }
                        break;
                    case 25:
                        if (boltHeader.part1)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Secondary Part_1") + "	";
                        }
                        break;
                    case 26:
                        if (boltHeader.part2)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Secondary Part_2") + "	";
                        }
                        break;
                    case 27:
                        if (boltHeader.part3)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Secondary Part_3") + "	";
                        }
                        break;
                    case 28:
                        if (boltHeader.part4)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Secondary Part_4") + "	";
                        }
                        break;
                    case 29:
                        if (boltHeader.distanceBetweenBolt)
                        {
                            text3 = text3 + base.Localization.GetText("(A/B)Distance Between BOLT") + "	";
                        }
                        break;
                    case 30:
                        if (boltHeader.movedBolts)
                        {
                            text3 = text3 + base.Localization.GetText("Moved Bolts") + "	";
                        }
                        break;
                    }
                }
            }
            streamWriter.WriteLine(text3);
        }
        // OriginRows holds bolts as consecutive pairs: the base-revision row at j and the
        // target-revision row at j+1. The count must be even, or reading j+1 on the last step
        // fails.
        for (int j = 0; j < this.OriginRows.Count; j += 2)
        {
            // Each row is an ArrayList of raw values at fixed indexes: 0 ID, 1 size, 2 standard, 3
            // type, 4 length, 5 number, 6 shape, 7 and 8 spacing, 9 tolerance, 10 to 13 hole
            // settings, 14 to 24 existence flags, 25 to 27 position, 28 to 32 part IDs.
            ArrayList arrayList = this.OriginRows[j] as ArrayList;
            ArrayList arrayList2 = this.OriginRows[j + 1] as ArrayList;
            // Only pairs whose IDs parse to the same integer are written. A pair with different
            // IDs is left out of the report without notice, and a non-numeric ID makes int.Parse
            // throw.
            if (int.Parse(arrayList[0].ToString()) == int.Parse(arrayList2[0].ToString()))
            {
                // text4 is the base-revision line and text5 the target-revision line. Both get one
                // tab-terminated cell per written column, so they stay aligned with the header
                // row.
                string text4 = "";
                string text5 = "";
                // text6 and text7 start as the localized "N" and switch to "Y" only when a spacing
                // or position difference is found for this pair.
                string text6 = base.Localization.GetText("N");
                string text7 = base.Localization.GetText("N");
                // text8 is the comma-separated summary of the target-revision values for this
                // bolt.
                string text8 = "";
                for (int k = 0; k < revisionTypeList.Count; k++)
                {
                    string key2 = revisionTypeList[k];
                    int num2;
                    if (key2 != null)
                    {
                        if (LookupTables.CodeTable077 == null)
                        {
                            LookupTables.CodeTable077 = BuildColumnTable(31);
                        }
                        if (LookupTables.CodeTable077.TryGetValue(key2, out num2))
                        {
                            // Each value column writes the plain values when the two revisions
                            // match. When they differ, both cells are prefixed with "(A)" to mark
                            // the difference.
                            switch (num2)
                            {
                            case 0:
                                if (boltHeader.id)
                                {
                                    text4 += arrayList[0].ToString() + "	";
                                    text5 += "	";
                                    // This assigns text8 rather than appending to it, so the
                                    // summary always starts with the ID label and the target-side
                                    // ID.
                                    text8 = base.Localization.GetText("Bolt ID") + ":" + arrayList2[0].ToString() + ",";
                                }
                                break;
                            case 1:
                                if (boltHeader.newOrigin)
                                {
                                    // For changed bolts, the origin column labels which line is
                                    // the base revision and which is the target.
                                    text4 += base.Localization.GetText("(A)Base Revision") + "	";
                                    text5 += base.Localization.GetText("(B)Target Revision") + "	";
                                }
                                break;
                            case 2:
                                if (boltHeader.size)
                                {
                                    // Values are compared as raw strings, so "10" and "10.0" count
                                    // as different.
                                    if (arrayList[1].ToString() == arrayList2[1].ToString())
                                    {
                                        text4 += arrayList[1].ToString() + "	";
                                        text5 += arrayList2[1].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[1].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[1].ToString() + "	";
                                    }
                                    // The summary gets only the target-revision value, whether or
                                    // not it changed.
                                    text8 = text8 + arrayList2[1].ToString() + ",";
                                }
                                break;
                            case 3:
                                if (boltHeader.standard)
                                {
                                    if (arrayList[2].ToString() == arrayList2[2].ToString())
                                    {
                                        text4 += arrayList[2].ToString() + "	";
                                        text5 += arrayList2[2].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[2].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[2].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[2].ToString() + ",";
                                }
                                break;
                            case 4:
                                if (boltHeader.type)
                                {
                                    if (arrayList[3].ToString() == arrayList2[3].ToString())
                                    {
                                        text4 += arrayList[3].ToString() + "	";
                                        text5 += arrayList2[3].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[3].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[3].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[3].ToString() + ",";
                                }
                                break;
                            case 5:
                                if (boltHeader.length)
                                {
                                    // Equality is checked on the raw strings before scaling. Two
                                    // raw values that differ but round to the same display value
                                    // are still marked with "(A)".
                                    if (arrayList[4].ToString() == arrayList2[4].ToString())
                                    {
                                        // ParseScaledValue applies the chosen length unit and
                                        // number of decimals. Commas are replaced with dots, so a
                                        // comma decimal separator becomes a dot in the report.
                                        text4 = text4 + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                        text5 = text5 + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList2[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                        text5 = text5 + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList2[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                    }
                                    // The summary rounds the raw target length, without unit
                                    // scaling, using banker's rounding. For example, with 0
                                    // decimals 2.5 becomes 2 and 3.5 becomes 4. double.Parse uses
                                    // the current culture, so a raw value written in another
                                    // culture's format can fail or be misread.
                                    double num3 = System.Math.Round(double.Parse(arrayList2[4].ToString()), boltHeader.lengthDec, MidpointRounding.ToEven);
                                    text8 = text8 + num3.ToString() + ",";
                                }
                                break;
                            case 6:
                                if (boltHeader.number)
                                {
                                    if (arrayList[5].ToString() == arrayList2[5].ToString())
                                    {
                                        text4 += arrayList[5].ToString() + "	";
                                        text5 += arrayList2[5].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[5].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[5].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[5].ToString() + ",";
                                }
                                break;
                            case 7:
                                if (boltHeader.shape)
                                {
                                    if (arrayList[6].ToString() == arrayList2[6].ToString())
                                    {
                                        text4 += arrayList[6].ToString() + "	";
                                        text5 += arrayList2[6].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[6].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[6].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[6].ToString() + ",";
                                }
                                break;
                            case 8:
                                if (boltHeader.tolerance)
                                {
                                    // Tolerance comes from index 9 and is handled like length,
                                    // using its own unit and number of decimals.
                                    if (arrayList[9].ToString() == arrayList2[9].ToString())
                                    {
                                        text4 = text4 + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                        text5 = text5 + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList2[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                        text5 = text5 + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList2[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                    }
                                    // Like length, the summary keeps the raw target tolerance
                                    // rounded half-to-even, not the scaled display value.
                                    double num4 = System.Math.Round(double.Parse(arrayList2[9].ToString()), boltHeader.toleranceDec, MidpointRounding.ToEven);
                                    text8 = text8 + num4.ToString() + ",";
                                }
                                break;
                            case 9:
                                if (boltHeader.holeType)
                                {
                                    if (arrayList[10].ToString() == arrayList2[10].ToString())
                                    {
                                        text4 += arrayList[10].ToString() + "	";
                                        text5 += arrayList2[10].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[10].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[10].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[10].ToString() + ",";
                                }
                                break;
                            case 10:
                                if (boltHeader.slottedHoleX)
                                {
                                    if (arrayList[11].ToString() == arrayList2[11].ToString())
                                    {
                                        text4 += arrayList[11].ToString() + "	";
                                        text5 += arrayList2[11].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[11].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[11].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[11].ToString() + ",";
                                }
                                break;
                            case 11:
                                if (boltHeader.slottedHoleY)
                                {
                                    if (arrayList[12].ToString() == arrayList2[12].ToString())
                                    {
                                        text4 += arrayList[12].ToString() + "	";
                                        text5 += arrayList2[12].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[12].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[12].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[12].ToString() + ",";
                                }
                                break;
                            case 12:
                                if (boltHeader.rotateSlots)
                                {
                                    if (arrayList[13].ToString() == arrayList2[13].ToString())
                                    {
                                        text4 += arrayList[13].ToString() + "	";
                                        text5 += arrayList2[13].ToString() + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + arrayList[13].ToString() + "	";
                                        text5 = text5 + "(A)" + arrayList2[13].ToString() + "	";
                                    }
                                    text8 = text8 + arrayList2[13].ToString() + ",";
                                }
                                break;
                            case 13:
                                if (boltHeader.bolt)
                                {
                                    // Existence flags count as "Y" only when the raw text equals
                                    // "TRUE" in any letter case. Any other text, including an
                                    // empty string, prints as "N".
                                    if (arrayList[14].ToString() == arrayList2[14].ToString())
                                    {
                                        // The raw strings are compared before the Y/N mapping, so
                                        // "True" and "TRUE" are marked as different even though
                                        // both print as Y.
                                        text4 += ((arrayList[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 14:
                                if (boltHeader.washer1)
                                {
                                    if (arrayList[15].ToString() == arrayList2[15].ToString())
                                    {
                                        text4 += ((arrayList[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 15:
                                if (boltHeader.hole1)
                                {
                                    if (arrayList[16].ToString() == arrayList2[16].ToString())
                                    {
                                        text4 += ((arrayList[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 16:
                                if (boltHeader.hole2)
                                {
                                    if (arrayList[17].ToString() == arrayList2[17].ToString())
                                    {
                                        text4 += ((arrayList[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 17:
                                if (boltHeader.hole3)
                                {
                                    if (arrayList[18].ToString() == arrayList2[18].ToString())
                                    {
                                        text4 += ((arrayList[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 18:
                                if (boltHeader.hole4)
                                {
                                    if (arrayList[19].ToString() == arrayList2[19].ToString())
                                    {
                                        text4 += ((arrayList[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 19:
                                if (boltHeader.hole5)
                                {
                                    if (arrayList[20].ToString() == arrayList2[20].ToString())
                                    {
                                        text4 += ((arrayList[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 20:
                                if (boltHeader.washer2)
                                {
                                    if (arrayList[21].ToString() == arrayList2[21].ToString())
                                    {
                                        text4 += ((arrayList[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 21:
                                if (boltHeader.washer3)
                                {
                                    if (arrayList[22].ToString() == arrayList2[22].ToString())
                                    {
                                        text4 += ((arrayList[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 22:
                                if (boltHeader.nut1)
                                {
                                    if (arrayList[23].ToString() == arrayList2[23].ToString())
                                    {
                                        text4 += ((arrayList[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 23:
                                if (boltHeader.nut2)
                                {
                                    if (arrayList[24].ToString() == arrayList2[24].ToString())
                                    {
                                        text4 += ((arrayList[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text4 += "	";
                                        text5 += ((arrayList2[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N"));
                                        text5 += "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                    }
                                    text8 = text8 + ((arrayList2[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                                }
                                break;
                            case 24:
                                if (boltHeader.partToBoldTo)
                                {
                                    // Part columns hold IDs as text. The exact string "0.000000"
                                    // means there is no part and is printed as an empty cell.
                                    if (arrayList[28].ToString() == arrayList2[28].ToString())
                                    {
                                        text4 = text4 + ((arrayList[28].ToString() == "0.000000") ? "" : arrayList[28].ToString()) + "	";
                                        text5 = text5 + ((arrayList2[28].ToString() == "0.000000") ? "" : arrayList2[28].ToString()) + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[28].ToString() == "0.000000") ? "" : arrayList[28].ToString()) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[28].ToString() == "0.000000") ? "" : arrayList2[28].ToString()) + "	";
                                    }
                                    // Unlike the report cells, the summary keeps "0.000000" as it
                                    // is for a missing part.
                                    text8 = text8 + arrayList2[28].ToString() + ",";
                                }
                                break;
                            case 25:
                                if (boltHeader.part1)
                                {
                                    if (arrayList[29].ToString() == arrayList2[29].ToString())
                                    {
                                        text4 = text4 + ((arrayList[29].ToString() == "0.000000") ? "" : arrayList[29].ToString()) + "	";
                                        text5 = text5 + ((arrayList2[29].ToString() == "0.000000") ? "" : arrayList2[29].ToString()) + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[29].ToString() == "0.000000") ? "" : arrayList[29].ToString()) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[29].ToString() == "0.000000") ? "" : arrayList2[29].ToString()) + "	";
                                    }
                                    text8 = text8 + arrayList2[29].ToString() + ",";
                                }
                                break;
                            case 26:
                                if (boltHeader.part2)
                                {
                                    if (arrayList[30].ToString() == arrayList2[30].ToString())
                                    {
                                        text4 = text4 + ((arrayList[30].ToString() == "0.000000") ? "" : arrayList[30].ToString()) + "	";
                                        text5 = text5 + ((arrayList2[30].ToString() == "0.000000") ? "" : arrayList2[30].ToString()) + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[30].ToString() == "0.000000") ? "" : arrayList[30].ToString()) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[30].ToString() == "0.000000") ? "" : arrayList2[30].ToString()) + "	";
                                    }
                                    text8 = text8 + arrayList2[30].ToString() + ",";
                                }
                                break;
                            case 27:
                                if (boltHeader.part3)
                                {
                                    if (arrayList[31].ToString() == arrayList2[31].ToString())
                                    {
                                        text4 = text4 + ((arrayList[31].ToString() == "0.000000") ? "" : arrayList[31].ToString()) + "	";
                                        text5 = text5 + ((arrayList2[31].ToString() == "0.000000") ? "" : arrayList2[31].ToString()) + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[31].ToString() == "0.000000") ? "" : arrayList[31].ToString()) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[31].ToString() == "0.000000") ? "" : arrayList2[31].ToString()) + "	";
                                    }
                                    text8 = text8 + arrayList2[31].ToString() + ",";
                                }
                                break;
                            case 28:
                                if (boltHeader.part4)
                                {
                                    if (arrayList[32].ToString() == arrayList2[32].ToString())
                                    {
                                        text4 = text4 + ((arrayList[32].ToString() == "0.000000") ? "" : arrayList[32].ToString()) + "	";
                                        text5 = text5 + ((arrayList2[32].ToString() == "0.000000") ? "" : arrayList2[32].ToString()) + "	";
                                    }
                                    else
                                    {
                                        text4 = text4 + "(A)" + ((arrayList[32].ToString() == "0.000000") ? "" : arrayList[32].ToString()) + "	";
                                        text5 = text5 + "(A)" + ((arrayList2[32].ToString() == "0.000000") ? "" : arrayList2[32].ToString()) + "	";
                                    }
                                    text8 = text8 + arrayList2[32].ToString() + ",";
                                }
                                break;
                            case 29:
                                if (boltHeader.distanceBetweenBolt)
                                {
                                    // The spacing column compares the raw values at indexes 7 and
                                    // 8. If either differs, the target line shows Y. The base line
                                    // always gets an empty cell here.
                                    if (!(arrayList[7].ToString() == arrayList2[7].ToString()) || !(arrayList[8].ToString() == arrayList2[8].ToString()))
                                    {
                                        text6 = base.Localization.GetText("Y");
                                    }
                                    text8 = text8 + text6 + ",";
                                    text4 += "	";
                                    text5 += text6 + "	";
                                }
                                break;
                            case 30:
                                if (boltHeader.movedBolts)
                                {
                                    // The moved-bolts column compares the three position values at
                                    // indexes 25 to 27 with Compare.EQ, so small floating-point
                                    // differences within its tolerance do not count as a move.
                                    // Each value is parsed with double.Parse in the current
                                    // culture.
                                    if (!Compare.EQ(double.Parse(arrayList[25].ToString()), double.Parse(arrayList2[25].ToString())) || !Compare.EQ(double.Parse(arrayList[26].ToString()), double.Parse(arrayList2[26].ToString())) || !Compare.EQ(double.Parse(arrayList[27].ToString()), double.Parse(arrayList2[27].ToString())))
                                    {
                                        text7 = base.Localization.GetText("Y");
                                    }
                                    text8 = text8 + text7 + ",";
                                    text4 += "	";
                                    text5 += text7 + "	";
                                }
                                break;
                            }
                        }
                    }
                    // This add runs once per column pass, including skipped and unmatched columns,
                    // so the list gets several partial snapshots of text8 for each bolt.
                    list.Add(text8);
                }
                // Each kept pair writes two lines: first the base revision, then the target
                // revision.
                streamWriter.WriteLine(text4);
                streamWriter.WriteLine(text5);
            }
        }
        // The added-bolt table is built from the first 29 names, so the spacing and moved-bolt
        // columns never appear in this section.
        if (this.ReportSections.Count != 0)
        {
            streamWriter.WriteLine();
            streamWriter.WriteLine(base.Localization.GetText("Added Bolts"));
            string text9 = "";
            for (int l = 0; l < revisionTypeList.Count; l++)
            {
                string key3 = revisionTypeList[l];
                int num5;
                if (key3 == null)
                {
                    continue;
                }
                if (LookupTables.CodeTable078 == null)
                {
                    LookupTables.CodeTable078 = BuildColumnTable(29);
                }
                if (LookupTables.CodeTable078.TryGetValue(key3, out num5))
                {
                    switch (num5)
                    {
                    case 0:
                        if (boltHeader.id)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt ID") + "	";
                        }
                        break;
                    case 1:
                        if (boltHeader.newOrigin)
                        {
                            // As in the changed section, the origin column has an empty header
                            // cell.
                            text9 += "	";
                        }
                        break;
                    case 2:
                        if (boltHeader.size)
                        {
                            text9 = text9 + base.Localization.GetText("Bolt Size") + "	";
                        }
                        break;
                    case 3:
                        if (boltHeader.standard)
                        {
                            text9 = text9 + base.Localization.GetText("Bolt Standard") + "	";
                        }
                        break;
                    case 4:
                        if (boltHeader.type)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt Type") + "	";
                        }
                        break;
                    case 5:
                        if (boltHeader.length)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt Length") + "	";
                        }
                        break;
                    case 6:
                        if (boltHeader.number)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt Number") + "	";
                        }
                        break;
                    case 7:
                        if (boltHeader.shape)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt Shape") + "	";
                        }
                        break;
                    case 8:
                        if (boltHeader.tolerance)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt Tolerance") + "	";
                        }
                        break;
                    case 9:
                        if (boltHeader.holeType)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Hole Type") + "	";
                        }
                        break;
                    case 10:
                        if (boltHeader.slottedHoleX)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Slotted Hole Tolerance X") + "	";
                        }
                        break;
                    case 11:
                        if (boltHeader.slottedHoleY)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Slotted Hole Tolerance Y") + "	";
                        }
                        break;
                    case 12:
                        if (boltHeader.rotateSlots)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Rotate Slotted Hole(s)") + "	";
                        }
                        break;
                    case 13:
                        if (boltHeader.bolt)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Bolt Exists") + "	";
                        }
                        break;
                    case 14:
                        if (boltHeader.washer1)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Washer Existence") + "	";
                        }
                        break;
                    case 15:
                        if (boltHeader.hole1)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Hole 1 Existence") + "	";
                        }
                        break;
                    case 16:
                        if (boltHeader.hole2)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Hole 2 Existence") + "	";
                        }
                        break;
                    case 17:
                        if (boltHeader.hole3)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Hole 3 Existence") + "	";
                        }
                        break;
                    case 18:
                        if (boltHeader.hole4)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Hole 4 Existence") + "	";
                        }
                        break;
                    case 19:
                        if (boltHeader.hole5)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Hole 5 Existence") + "	";
                        }
                        break;
                    case 20:
                        if (boltHeader.washer2)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Washer 2 Existence") + "	";
                        }
                        break;
                    case 21:
                        if (boltHeader.washer3)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Washer 3 Existence") + "	";
                        }
                        break;
                    case 22:
                        if (boltHeader.nut1)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Nut 1 Existence") + "	";
                        }
                        break;
                    case 23:
                        if (boltHeader.nut2)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Nut 2 Existence") + "	";
                        }
                        break;
                    case 24:
                        if (boltHeader.partToBoldTo)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Main Part") + "	";
                        }
                        break;
                    case 25:
                        if (boltHeader.part1)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Secondary Part_1") + "	";
                        }
                        break;
                    case 26:
                        if (boltHeader.part2)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Secondary Part_2") + "	";
                        }
                        break;
                    case 27:
                        if (boltHeader.part3)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Secondary Part_3") + "	";
                        }
                        break;
                    case 28:
                        if (boltHeader.part4)
                        {
                            text9 = text9 + base.Localization.GetText("(A/B)Secondary Part_4") + "	";
                        }
                        break;
                    }
                }
            }
            streamWriter.WriteLine(text9);
            // Each added bolt is a single row read from ReportSections, using the same value
            // indexes as OriginRows.
            for (int m = 0; m < this.ReportSections.Count; m++)
            {
                ArrayList arrayList3 = this.ReportSections[m] as ArrayList;
                string text10 = "";
                string text11 = "";
                for (int n = 0; n < revisionTypeList.Count; n++)
                {
                    string key4 = revisionTypeList[n];
                    int num6;
                    if (key4 == null)
                    {
                        continue;
                    }
                    if (LookupTables.CodeTable079 == null)
                    {
                        LookupTables.CodeTable079 = BuildColumnTable(29);
                    }
                    if (LookupTables.CodeTable079.TryGetValue(key4, out num6))
                    {
                        switch (num6)
                        {
                        case 0:
                            if (boltHeader.id)
                            {
                                // The summary is restarted with the bolt's ID label, so it always
                                // begins with the ID.
                                text11 = string.Concat(new string[]
                                {
                                    base.Localization.GetText("Bolt ID"),
                                    ":",
                                    arrayList3[0].ToString(),
                                    ","
                                });
                                text10 = text10 + arrayList3[0].ToString() + "	";
                            }
                            break;
                        case 1:
                            if (boltHeader.newOrigin)
                            {
                                // Added and deleted rows show the localized "Origin" text in the
                                // origin column instead of a revision label.
                                text10 = text10 + base.Localization.GetText("Origin") + "	";
                            }
                            break;
                        case 2:
                            if (boltHeader.size)
                            {
                                // Every value of an added bolt carries the "(A)" marker, since
                                // there is no other revision to compare it with.
                                text10 = text10 + "(A)" + arrayList3[1].ToString() + "	";
                                text11 = text11 + arrayList3[1].ToString() + ",";
                            }
                            break;
                        case 3:
                            if (boltHeader.standard)
                            {
                                text10 = text10 + "(A)" + arrayList3[2].ToString() + "	";
                                text11 = text11 + arrayList3[2].ToString() + ",";
                            }
                            break;
                        case 4:
                            if (boltHeader.type)
                            {
                                text10 = text10 + "(A)" + arrayList3[3].ToString() + "	";
                                text11 = text11 + arrayList3[3].ToString() + ",";
                            }
                            break;
                        case 5:
                            if (boltHeader.length)
                            {
                                // Unlike the changed section, the summary here gets the scaled
                                // display value, not the raw rounded one.
                                text10 = text10 + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList3[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                text11 = text11 + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList3[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + ",";
                            }
                            break;
                        case 6:
                            if (boltHeader.number)
                            {
                                text10 = text10 + "(A)" + arrayList3[5].ToString() + "	";
                                text11 = text11 + arrayList3[5].ToString() + ",";
                            }
                            break;
                        case 7:
                            if (boltHeader.shape)
                            {
                                text10 = text10 + "(A)" + arrayList3[6].ToString() + "	";
                                text11 = text11 + arrayList3[6].ToString() + ",";
                            }
                            break;
                        case 8:
                            if (boltHeader.tolerance)
                            {
                                text10 = text10 + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList3[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                text11 = text11 + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList3[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + ",";
                            }
                            break;
                        case 9:
                            if (boltHeader.holeType)
                            {
                                text10 = text10 + "(A)" + arrayList3[10].ToString() + "	";
                                text11 = text11 + arrayList3[10].ToString() + ",";
                            }
                            break;
                        case 10:
                            if (boltHeader.slottedHoleX)
                            {
                                text10 = text10 + "(A)" + arrayList3[11].ToString() + "	";
                                text11 = text11 + arrayList3[11].ToString() + ",";
                            }
                            break;
                        case 11:
                            if (boltHeader.slottedHoleY)
                            {
                                text10 = text10 + "(A)" + arrayList3[12].ToString() + "	";
                                text11 = text11 + arrayList3[12].ToString() + ",";
                            }
                            break;
                        case 12:
                            if (boltHeader.rotateSlots)
                            {
                                text10 = text10 + "(A)" + arrayList3[13].ToString() + "	";
                                text11 = text11 + arrayList3[13].ToString() + ",";
                            }
                            break;
                        case 13:
                            if (boltHeader.bolt)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 14:
                            if (boltHeader.washer1)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 15:
                            if (boltHeader.hole1)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 16:
                            if (boltHeader.hole2)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 17:
                            if (boltHeader.hole3)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 18:
                            if (boltHeader.hole4)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 19:
                            if (boltHeader.hole5)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 20:
                            if (boltHeader.washer2)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 21:
                            if (boltHeader.washer3)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 22:
                            if (boltHeader.nut1)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 23:
                            if (boltHeader.nut2)
                            {
                                text10 = text10 + "(A)" + ((arrayList3[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text11 = text11 + ((arrayList3[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 24:
                            if (boltHeader.partToBoldTo)
                            {
                                // Part IDs of added bolts are wrapped in "(A)" on both sides. A
                                // "0.000000" part prints as an empty cell, and in the summary it
                                // becomes an empty field.
                                text10 = text10 + ((arrayList3[28].ToString() == "0.000000") ? "" : ("(A)" + arrayList3[28].ToString() + "(A)")) + "	";
                                text11 = text11 + ((arrayList3[28].ToString() == "0.000000") ? "" : arrayList3[28].ToString()) + ",";
                            }
                            break;
                        case 25:
                            if (boltHeader.part1)
                            {
                                text10 = text10 + ((arrayList3[29].ToString() == "0.000000") ? "" : ("(A)" + arrayList3[29].ToString() + "(A)")) + "	";
                                text11 = text11 + ((arrayList3[29].ToString() == "0.000000") ? "" : arrayList3[29].ToString()) + ",";
                            }
                            break;
                        case 26:
                            if (boltHeader.part2)
                            {
                                text10 = text10 + ((arrayList3[30].ToString() == "0.000000") ? "" : ("(A)" + arrayList3[30].ToString() + "(A)")) + "	";
                                text11 = text11 + ((arrayList3[30].ToString() == "0.000000") ? "" : arrayList3[30].ToString()) + ",";
                            }
                            break;
                        case 27:
                            if (boltHeader.part3)
                            {
                                text10 = text10 + ((arrayList3[31].ToString() == "0.000000") ? "" : ("(A)" + arrayList3[31].ToString() + "(A)")) + "	";
                                text11 = text11 + ((arrayList3[31].ToString() == "0.000000") ? "" : arrayList3[31].ToString()) + ",";
                            }
                            break;
                        case 28:
                            if (boltHeader.part4)
                            {
                                text10 = text10 + ((arrayList3[32].ToString() == "0.000000") ? "" : ("(A)" + arrayList3[32].ToString() + "(A)")) + "	";
                                text11 = text11 + ((arrayList3[32].ToString() == "0.000000") ? "" : arrayList3[32].ToString()) + ",";
                            }
                            break;
                        }
                    }
                }
                // One summary per added bolt, added in the same order as the rows are written.
                list2.Add(text11);
                streamWriter.WriteLine(text10);
            }
        }
        // Deleted bolts use the same 29-column layout and markers as added bolts.
        if (this.BoltRows.Count != 0)
        {
            streamWriter.WriteLine();
            streamWriter.WriteLine(base.Localization.GetText("Deleted Bolts"));
            string text12 = "";
            for (int num7 = 0; num7 < revisionTypeList.Count; num7++)
            {
                string key5 = revisionTypeList[num7];
                int num8;
                if (key5 == null)
                {
                    continue;
                }
                if (LookupTables.CodeTable080 == null)
                {
                    LookupTables.CodeTable080 = BuildColumnTable(29);
                }
                if (LookupTables.CodeTable080.TryGetValue(key5, out num8))
                {
                    switch (num8)
                    {
                    case 0:
                        if (boltHeader.id)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt ID") + "	";
                        }
                        break;
                    case 1:
                        if (boltHeader.newOrigin)
                        {
                            text12 += "	";
                        }
                        break;
                    case 2:
                        if (boltHeader.size)
                        {
                            text12 = text12 + base.Localization.GetText("Bolt Size") + "	";
                        }
                        break;
                    case 3:
                        if (boltHeader.standard)
                        {
                            text12 = text12 + base.Localization.GetText("Bolt Standard") + "	";
                        }
                        break;
                    case 4:
                        if (boltHeader.type)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt Type") + "	";
                        }
                        break;
                    case 5:
                        if (boltHeader.length)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt Length") + "	";
                        }
                        break;
                    case 6:
                        if (boltHeader.number)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt Number") + "	";
                        }
                        break;
                    case 7:
                        if (boltHeader.shape)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt Shape") + "	";
                        }
                        break;
                    case 8:
                        if (boltHeader.tolerance)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt Tolerance") + "	";
                        }
                        break;
                    case 9:
                        if (boltHeader.holeType)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Hole Type") + "	";
                        }
                        break;
                    case 10:
                        if (boltHeader.slottedHoleX)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Slotted Hole Tolerance X") + "	";
                        }
                        break;
                    case 11:
                        if (boltHeader.slottedHoleY)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Slotted Hole Tolerance Y") + "	";
                        }
                        break;
                    case 12:
                        if (boltHeader.rotateSlots)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Rotate Slotted Hole(s)") + "	";
                        }
                        break;
                    case 13:
                        if (boltHeader.bolt)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Bolt Exists") + "	";
                        }
                        break;
                    case 14:
                        if (boltHeader.washer1)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Washer Existence") + "	";
                        }
                        break;
                    case 15:
                        if (boltHeader.hole1)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Hole 1 Existence") + "	";
                        }
                        break;
                    case 16:
                        if (boltHeader.hole2)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Hole 2 Existence") + "	";
                        }
                        break;
                    case 17:
                        if (boltHeader.hole3)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Hole 3 Existence") + "	";
                        }
                        break;
                    case 18:
                        if (boltHeader.hole4)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Hole 4 Existence") + "	";
                        }
                        break;
                    case 19:
                        if (boltHeader.hole5)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Hole 5 Existence") + "	";
                        }
                        break;
                    case 20:
                        if (boltHeader.washer2)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Washer 2 Existence") + "	";
                        }
                        break;
                    case 21:
                        if (boltHeader.washer3)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Washer 3 Existence") + "	";
                        }
                        break;
                    case 22:
                        if (boltHeader.nut1)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Nut 1 Existence") + "	";
                        }
                        break;
                    case 23:
                        if (boltHeader.nut2)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Nut 2 Existence") + "	";
                        }
                        break;
                    case 24:
                        if (boltHeader.partToBoldTo)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Main Part") + "	";
                        }
                        break;
                    case 25:
                        if (boltHeader.part1)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Secondary Part_1") + "	";
                        }
                        break;
                    case 26:
                        if (boltHeader.part2)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Secondary Part_2") + "	";
                        }
                        break;
                    case 27:
                        if (boltHeader.part3)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Secondary Part_3") + "	";
                        }
                        break;
                    case 28:
                        if (boltHeader.part4)
                        {
                            text12 = text12 + base.Localization.GetText("(A/B)Secondary Part_4") + "	";
                        }
                        break;
                    }
                }
            }
            streamWriter.WriteLine(text12);
            // Deleted bolts come from BoltRows, one row per bolt, with the same value indexes as
            // the other sections.
            for (int num9 = 0; num9 < this.BoltRows.Count; num9++)
            {
                ArrayList arrayList4 = this.BoltRows[num9] as ArrayList;
                string text13 = "";
                string text14 = "";
                for (int num10 = 0; num10 < revisionTypeList.Count; num10++)
                {
                    string key6 = revisionTypeList[num10];
                    int num11;
                    if (key6 == null)
                    {
                        continue;
                    }
                    if (LookupTables.CodeTable081 == null)
                    {
                        LookupTables.CodeTable081 = BuildColumnTable(29);
                    }
                    if (LookupTables.CodeTable081.TryGetValue(key6, out num11))
                    {
                        switch (num11)
                        {
                        case 0:
                            if (boltHeader.id)
                            {
                                // text14 is built in the same way as the added-bolt summary, but
                                // it is not stored in PendingRows.
                                text14 = string.Concat(new string[]
                                {
                                    base.Localization.GetText("Bolt ID"),
                                    ":",
                                    arrayList4[0].ToString(),
                                    ","
                                });
                                text13 = text13 + arrayList4[0].ToString() + "	";
                            }
                            break;
                        case 1:
                            if (boltHeader.newOrigin)
                            {
                                text13 = text13 + base.Localization.GetText("Origin") + "	";
                            }
                            break;
                        case 2:
                            if (boltHeader.size)
                            {
                                text13 = text13 + "(A)" + arrayList4[1].ToString() + "	";
                                text14 = text14 + arrayList4[1].ToString() + ",";
                            }
                            break;
                        case 3:
                            if (boltHeader.standard)
                            {
                                text13 = text13 + "(A)" + arrayList4[2].ToString() + "	";
                                text14 = text14 + arrayList4[2].ToString() + ",";
                            }
                            break;
                        case 4:
                            if (boltHeader.type)
                            {
                                text13 = text13 + "(A)" + arrayList4[3].ToString() + "	";
                                text14 = text14 + arrayList4[3].ToString() + ",";
                            }
                            break;
                        case 5:
                            if (boltHeader.length)
                            {
                                text13 = text13 + "(A)" + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList4[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + "	";
                                text14 = text14 + reportLoader.ParseScaledValue(boltHeader.lengthUnit, arrayList4[4].ToString(), boltHeader.lengthDec).ToString().Replace(",", ".") + ",";
                            }
                            break;
                        case 6:
                            if (boltHeader.number)
                            {
                                text13 = text13 + "(A)" + arrayList4[5].ToString() + "	";
                                text14 = text14 + arrayList4[5].ToString() + ",";
                            }
                            break;
                        case 7:
                            if (boltHeader.shape)
                            {
                                text13 = text13 + "(A)" + arrayList4[6].ToString() + "	";
                                text14 = text14 + arrayList4[6].ToString() + ",";
                            }
                            break;
                        case 8:
                            if (boltHeader.tolerance)
                            {
                                text13 = text13 + "(A)" + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList4[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + "	";
                                text14 = text14 + reportLoader.ParseScaledValue(boltHeader.toleranceUnit, arrayList4[9].ToString(), boltHeader.toleranceDec).ToString().Replace(",", ".").ToString() + ",";
                            }
                            break;
                        case 9:
                            if (boltHeader.holeType)
                            {
                                text13 = text13 + "(A)" + arrayList4[10].ToString() + "	";
                                text14 = text14 + arrayList4[10].ToString() + ",";
                            }
                            break;
                        case 10:
                            if (boltHeader.slottedHoleX)
                            {
                                text13 = text13 + "(A)" + arrayList4[11].ToString() + "	";
                                text14 = text14 + arrayList4[11].ToString() + ",";
                            }
                            break;
                        case 11:
                            if (boltHeader.slottedHoleY)
                            {
                                text13 = text13 + "(A)" + arrayList4[12].ToString() + "	";
                                text14 = text14 + arrayList4[12].ToString() + ",";
                            }
                            break;
                        case 12:
                            if (boltHeader.rotateSlots)
                            {
                                text13 = text13 + "(A)" + arrayList4[13].ToString() + "	";
                                text14 = text14 + arrayList4[13].ToString() + ",";
                            }
                            break;
                        case 13:
                            if (boltHeader.bolt)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[14].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 14:
                            if (boltHeader.washer1)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[15].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 15:
                            if (boltHeader.hole1)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[16].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 16:
                            if (boltHeader.hole2)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[17].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 17:
                            if (boltHeader.hole3)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[18].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 18:
                            if (boltHeader.hole4)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[19].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 19:
                            if (boltHeader.hole5)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[20].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 20:
                            if (boltHeader.washer2)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[21].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 21:
                            if (boltHeader.washer3)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[22].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 22:
                            if (boltHeader.nut1)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[23].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 23:
                            if (boltHeader.nut2)
                            {
                                text13 = text13 + "(A)" + ((arrayList4[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + "	";
                                text14 = text14 + ((arrayList4[24].ToString().ToUpper() == "TRUE") ? base.Localization.GetText("Y") : base.Localization.GetText("N")) + ",";
                            }
                            break;
                        case 24:
                            if (boltHeader.partToBoldTo)
                            {
                                text13 = text13 + ((arrayList4[28].ToString() == "0.000000") ? "" : ("(A)" + arrayList4[28].ToString() + "(A)")) + "	";
                                text14 = text14 + ((arrayList4[28].ToString() == "0.000000") ? "" : arrayList4[28].ToString()) + ",";
                            }
                            break;
                        case 25:
                            if (boltHeader.part1)
                            {
                                text13 = text13 + ((arrayList4[29].ToString() == "0.000000") ? "" : ("(A)" + arrayList4[29].ToString() + "(A)")) + "	";
                                text14 = text14 + ((arrayList4[29].ToString() == "0.000000") ? "" : arrayList4[29].ToString()) + ",";
                            }
                            break;
                        case 26:
                            if (boltHeader.part2)
                            {
                                text13 = text13 + ((arrayList4[30].ToString() == "0.000000") ? "" : ("(A)" + arrayList4[30].ToString() + "(A)")) + "	";
                                text14 = text14 + ((arrayList4[30].ToString() == "0.000000") ? "" : arrayList4[30].ToString()) + ",";
                            }
                            break;
                        case 27:
                            if (boltHeader.part3)
                            {
                                text13 = text13 + ((arrayList4[31].ToString() == "0.000000") ? "" : ("(A)" + arrayList4[31].ToString() + "(A)")) + "	";
                                text14 = text14 + ((arrayList4[31].ToString() == "0.000000") ? "" : arrayList4[31].ToString()) + ",";
                            }
                            break;
                        case 28:
                            if (boltHeader.part4)
                            {
                                text13 = text13 + ((arrayList4[32].ToString() == "0.000000") ? "" : ("(A)" + arrayList4[32].ToString() + "(A)")) + "	";
                                text14 = text14 + ((arrayList4[32].ToString() == "0.000000") ? "" : arrayList4[32].ToString()) + ",";
                            }
                            break;
                        }
                    }
                }
                // Only the report line is written for a deleted bolt.
                streamWriter.WriteLine(text13);
            }
        }
        // The writer is closed before the optional launch below, so all text is flushed to the
        // file first.
        streamWriter.Close();
        if (this.ReplaceCheck.Checked)
        {
            // Opens the report with whatever program Windows associates with the file's extension.
            Process.Start(filePath);
        }
        // Consumers of PendingRows rely on this order: changed summaries first, then added
        // summaries, then the "End" marker.
        this.PendingRows.Add(list);
        this.PendingRows.Add(list2);
        this.PendingRows.Add("End");
    }
}
