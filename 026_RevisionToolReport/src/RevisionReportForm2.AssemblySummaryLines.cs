/*
 * Builds the text lines of a revision report and also collects the same values as item lists for
 * other parts of the form. Each line walks the given column names in order and maps each name to a
 * code from 0 to 10 through lookup tables in LookupTables, which are built on first use. A field
 * is written only when the matching flag on the AssemblyHeader is set. ClassifyAllRevisions sorts
 * ids into sixteen groups by their membership in four id sets, and WriteGroupedChanges then runs
 * QueryAndWriteRows once for each non-empty group, with status flags taken from that membership.
 * WriteSummaryLine and WriteSummaryLineAlt write lines for RowIds and TopIds and add to the last
 * entry of FirstSummaries or PreviousAltRows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Hashtable=System.Collections.Hashtable;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Data.SQLite;
using Point=Tekla.Structures.Geometry3d.Point;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using CarlosAg.ExcelXmlWriter;

partial class RevisionReportForm2 : ApplicationFormBase
{

    /// <summary>
    /// Appends to the caller's line, passed by ref, a shared-value piece for each enabled column
    /// among name, posNumber, prefix and startNumber, in the order the columns are listed, then one
    /// closing piece. Columns with any other code add nothing here.
    /// </summary>
    private void AppendHeaderSuffix(RevisionToolReport.AssemblyHeader header, List<string> columns, ref string line)
    {
        // Walking the columns in list order keeps the appended pieces in the same order as the
        // columns that other lines write.
        for (int i = 0; i < columns.Count; i++)
        {
            string column = columns[i];
            // A null entry in the column list is skipped, so it adds nothing and does not change
            // the order of the later pieces.
            if (column != null)
            {
                // Table 062 is built only on the first call that sees it null and is then reused.
                // The eleven shared-value names map to codes 0 to 10, and the other methods in
                // this file build their own tables from the same names.
                Dictionary<string, int> codeTable = LookupTables.CodeTable062;
                if (codeTable == null)
                {
                    Dictionary<string, int> newTable = new Dictionary<string, int>(11);
                    newTable.Add(ResourceLoader.GetSharedValue(8216), 0);
                    newTable.Add(ResourceLoader.GetSharedValue(8219), 1);
                    newTable.Add(ResourceLoader.GetSharedValue(9542), 2);
                    newTable.Add(ResourceLoader.GetSharedValue(9556), 3);
                    newTable.Add(ResourceLoader.GetSharedValue(9567), 4);
                    newTable.Add(ResourceLoader.GetSharedValue(9574), 5);
                    newTable.Add(ResourceLoader.GetSharedValue(9579), 6);
                    newTable.Add(ResourceLoader.GetSharedValue(9594), 7);
                    newTable.Add(ResourceLoader.GetSharedValue(9487), 8);
                    newTable.Add(ResourceLoader.GetSharedValue(31309), 9);
                    newTable.Add(ResourceLoader.GetSharedValue(31314), 10);
                    LookupTables.CodeTable062 = newTable;
                }
                Dictionary<string, int> lookup = LookupTables.CodeTable062;
                // A column name that is not in the table is ignored, so an unknown name adds no
                // output.
                if (lookup.TryGetValue(column, out int columnCode))
                {
                    switch (columnCode)
                    {
                        // Codes 0, 1 and 6 to 10 match a case but append nothing, so only codes 2
                        // to 5 add text in this method.
                        case 0:
                            {
                                break;
                            }
                        case 1:
                            {
                                break;
                            }
                        case 2:
                            {
                                // Each of codes 2 to 5 appends its own shared-value piece only
                                // when its header flag is true.
                                if (header.name)
                                {
                                    line = line + ResourceLoader.GetSharedValue(31276);
                                }
                                break;
                            }
                        case 3:
                            {
                                if (header.posNumber)
                                {
                                    line = line + ResourceLoader.GetSharedValue(31283);
                                }
                                break;
                            }
                        case 4:
                            {
                                if (header.prefix)
                                {
                                    line = line + ResourceLoader.GetSharedValue(32193);
                                }
                                break;
                            }
                        case 5:
                            {
                                if (header.startNumber)
                                {
                                    line = line + ResourceLoader.GetSharedValue(32202);
                                }
                                break;
                            }
                        case 6:
                            {
                                break;
                            }
                        case 7:
                            {
                                break;
                            }
                        case 8:
                            {
                                break;
                            }
                        case 9:
                            {
                                break;
                            }
                        case 10:
                            {
                                break;
                            }
                    }
                }
            }
        }
        // This closing piece is appended even when no column added anything, for example when the
        // column list is empty.
        line = line + ResourceLoader.GetSharedValue(32216);
    }
    /// <summary>
    /// Puts one id into exactly one of sixteen lists in groups, chosen by four yes-or-no tests. The
    /// four answers reappear later as the isMoved, isChanged, isWeldChanged and isBoltChanged flags
    /// that WriteGroupedChanges passes for that group.
    /// </summary>
    private void ClassifyRevisionId(int id, ComponentData groups)
    {
        // Membership in PartIds or AssemblyIds counts as one test, so an id found in both sets is
        // treated the same as an id found in only one.
        bool inClass = this.ClassIds.Contains(id);
        bool inAssemblyOrPart = this.PartIds.Contains(id) || this.AssemblyIds.Contains(id);
        bool inFourth = this.FourthIds.Contains(id);
        bool inFifth = this.FifthIds.Contains(id);
        // The nesting tests class membership first, then part or assembly, then FourthIds, then
        // FifthIds. For example, an id found only in ClassIds and FifthIds goes to IdGroupEight.
        if (inClass)
        {
            if (inAssemblyOrPart)
            {
                if (inFourth)
                {
                    if (inFifth)
                    {
                        groups.IdGroupFour.Add(id);
                    }
                    else
                    {
                        groups.IdGroupThree.Add(id);
                    }
                }
                else
                {
                    if (inFifth)
                    {
                        groups.IdGroupFive.Add(id);
                    }
                    else
                    {
                        groups.IdGroupTwo.Add(id);
                    }
                }
            }
            else
            {
                // This branch holds ids that are in ClassIds but in neither PartIds nor
                // AssemblyIds. It leads to groups six, seven, eight and one.
                if (inFourth)
                {
                    if (inFifth)
                    {
                        groups.IdGroupSeven.Add(id);
                    }
                    else
                    {
                        groups.IdGroupSix.Add(id);
                    }
                }
                else
                {
                    if (inFifth)
                    {
                        groups.IdGroupEight.Add(id);
                    }
                    else
                    {
                        groups.IdGroupOne.Add(id);
                    }
                }
            }
        }
        else
        {
            // This branch holds ids that are not in ClassIds. They go to groups nine to sixteen,
            // and all of those later get isMoved false.
            if (inAssemblyOrPart)
            {
                if (inFourth)
                {
                    if (inFifth)
                    {
                        groups.IdGroupEleven.Add(id);
                    }
                    else
                    {
                        groups.IdGroupTen.Add(id);
                    }
                }
                else
                {
                    if (inFifth)
                    {
                        groups.IdGroupTwelve.Add(id);
                    }
                    else
                    {
                        groups.IdGroupNine.Add(id);
                    }
                }
            }
            else
            {
                if (inFourth)
                {
                    if (inFifth)
                    {
                        groups.IdGroupFourteen.Add(id);
                    }
                    else
                    {
                        groups.IdGroupThirteen.Add(id);
                    }
                }
                else
                {
                    if (inFifth)
                    {
                        groups.IdGroupFifteen.Add(id);
                    }
                    else
                    {
                        // Group sixteen holds ids found in none of the four sets. These ids still
                        // get a row later, with all four flags false.
                        groups.IdGroupSixteen.Add(id);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Classifies every id in order into the group lists. An id that appears twice in ids is added
    /// twice to the same group, because the group lists are plain lists.
    /// </summary>
    private void ClassifyAllRevisions(List<int> ids, ref ComponentData groups)
    {
        foreach (int id in ids)
        {
            this.ClassifyRevisionId(id, groups);
        }
    }
    /// <summary>
    /// Writes one line for report.RowIds when the list is not empty and adds those ids to the last
    /// summary in FirstSummaries. The id column lists the ids, the origin column gets localized
    /// text, and the count column gets the number of ids. Every other enabled column gets only the
    /// trailing piece, so the line still lines up with the column layout.
    /// </summary>
    private void WriteSummaryLine(ref StreamWriter writer, RevisionToolReport.AssemblyHeader header, List<string> columns, ReportData report, string tableName, List<int> revisionIds, ref List<int> selectedIds, ref int totalCount)
    {
        int rowCount = report.RowIds.Count;
        int start = 0;
        // When RowIds is empty, the method writes nothing and leaves FirstSummaries unchanged.
        if (rowCount > start)
        {
            // FirstSummaries must already hold at least one entry, because an empty list makes
            // this index -1 and the access throws.
            ItemCollections summary = this.FirstSummaries[(this.FirstSummaries.Count - 1)];
            string line = "";
            for (int i = 0; i < columns.Count; i++)
            {
                string column = columns[i];
                if (column != null)
                {
                    Dictionary<string, int> codeTable = LookupTables.CodeTable063;
                    if (codeTable == null)
                    {
                        Dictionary<string, int> newTable = new Dictionary<string, int>(11);
                        newTable.Add(ResourceLoader.GetSharedValue(8216), 0);
                        newTable.Add(ResourceLoader.GetSharedValue(8219), 1);
                        newTable.Add(ResourceLoader.GetSharedValue(9542), 2);
                        newTable.Add(ResourceLoader.GetSharedValue(9556), 3);
                        newTable.Add(ResourceLoader.GetSharedValue(9567), 4);
                        newTable.Add(ResourceLoader.GetSharedValue(9574), 5);
                        newTable.Add(ResourceLoader.GetSharedValue(9579), 6);
                        newTable.Add(ResourceLoader.GetSharedValue(9594), 7);
                        newTable.Add(ResourceLoader.GetSharedValue(9487), 8);
                        newTable.Add(ResourceLoader.GetSharedValue(31309), 9);
                        newTable.Add(ResourceLoader.GetSharedValue(31314), 10);
                        LookupTables.CodeTable063 = newTable;
                    }
                    Dictionary<string, int> lookup = LookupTables.CodeTable063;
                    if (lookup.TryGetValue(column, out int columnCode))
                    {
                        switch (columnCode)
                        {
                            case 0:
                                {
                                    // RowIds is sorted in place, which also changes the caller's
                                    // report. For example, ids {9, 4, 7} become 4, 7, 9 and are
                                    // added to IntItems in that order. The text is 4, s, 7, s, 9,
                                    // where s is shared value 9872, placed between ids but not
                                    // after the last one.
                                    if (header.id)
                                    {
                                        string idText = "";
                                        report.RowIds.Sort();
                                        summary.IntItems.AddRange(report.RowIds);
                                        for (int idIndex = 0; idIndex < report.RowIds.Count; idIndex = idIndex + 1)
                                        {
                                            idText = idText + report.RowIds[idIndex];
                                            if (idIndex != (report.RowIds.Count - 1))
                                            {
                                                idText = idText + ResourceLoader.GetSharedValue(9872);
                                            }
                                        }
                                        line = line + idText + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    if (header.newOrigin)
                                    {
                                        // The origin column gets the localized text for key 9292,
                                        // and QueryAndWriteRows and WriteSummaryLineAlt use
                                        // different keys for the same column.
                                        line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(9292)) + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    if (header.name)
                                    {
                                        // The name column and the other enabled columns below get
                                        // only the trailing piece, which keeps later fields in
                                        // their positions.
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    if (header.posNumber)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    if (header.prefix)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    if (header.startNumber)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    if (header.moved)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 7:
                                {
                                    if (header.changed)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 8:
                                {
                                    if (header.weldChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 9:
                                {
                                    if (header.boltChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 10:
                                {
                                    if (header.assemblyCount)
                                    {
                                        // The count written here is RowIds.Count. This method
                                        // never changes totalCount.
                                        line = line + report.RowIds.Count + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            // Storing the entry back keeps the list slot holding the updated summary whether
            // ItemCollections is a class or a struct.
            this.FirstSummaries[(this.FirstSummaries.Count - 1)] = summary;
            // With a null writer, no text is written, but the summary ids are still recorded
            // above.
            if (writer != null)
            {
                writer.WriteLine(line);
            }
        }
    }
    /// <summary>
    /// Emits one query-backed row for each non-empty group, always in the order one to sixteen. The
    /// four booleans passed for each group equal its classification: in ClassIds, in PartIds or
    /// AssemblyIds, in FourthIds, in FifthIds.
    /// </summary>
    private void WriteGroupedChanges(ref StreamWriter writer, RevisionToolReport.AssemblyHeader header, List<string> columns, ReportData report, string tableName, List<int> revisionIds, ref List<int> selectedIds, ref int totalCount, ComponentData groups)
    {
        // An empty group is skipped. This matters because QueryAndWriteRows reads ids[0] and would
        // fail on an empty list.
        if (groups.IdGroupOne.Count > 0)
        {
            // Group one gets only isMoved set, matching ids found in ClassIds alone.
            this.QueryAndWriteRows(groups.IdGroupOne, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, false, false, false);
        }
        if (groups.IdGroupTwo.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupTwo, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, true, false, false);
        }
        if (groups.IdGroupThree.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupThree, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, true, true, false);
        }
        if (groups.IdGroupFour.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupFour, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, true, true, true);
        }
        if (groups.IdGroupFive.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupFive, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, true, false, true);
        }
        if (groups.IdGroupSix.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupSix, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, false, true, false);
        }
        if (groups.IdGroupSeven.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupSeven, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, false, true, true);
        }
        if (groups.IdGroupEight.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupEight, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, true, false, false, true);
        }
        if (groups.IdGroupNine.Count > 0)
        {
            // Group nine is the first group whose ids are not in ClassIds, so isMoved is false
            // from here to the end.
            this.QueryAndWriteRows(groups.IdGroupNine, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, true, false, false);
        }
        if (groups.IdGroupTen.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupTen, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, true, true, false);
        }
        if (groups.IdGroupEleven.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupEleven, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, true, true, true);
        }
        if (groups.IdGroupTwelve.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupTwelve, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, true, false, true);
        }
        if (groups.IdGroupThirteen.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupThirteen, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, false, true, false);
        }
        if (groups.IdGroupFourteen.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupFourteen, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, false, true, true);
        }
        if (groups.IdGroupFifteen.Count > 0)
        {
            this.QueryAndWriteRows(groups.IdGroupFifteen, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, false, false, true);
        }
        if (groups.IdGroupSixteen.Count > 0)
        {
            // Group sixteen is written with all four flags false.
            this.QueryAndWriteRows(groups.IdGroupSixteen, ref writer, header, columns, report, tableName, revisionIds, ref totalCount, false, false, false, false);
        }
    }
    /// <summary>
    /// Queries the table for one id of the group and writes one line for the whole group. The line
    /// uses the first two result rows for the four text fields and the four flags for the status
    /// fields. The ids and written values are collected in a new ItemCollections, which is appended
    /// to ResultRows.
    /// </summary>
    private void QueryAndWriteRows(List<int> ids, ref StreamWriter writer, RevisionToolReport.AssemblyHeader header, List<string> columns, ReportData report, string tableName, List<int> revisionIds, ref int totalCount, bool isMoved, bool isChanged, bool isWeldChanged, bool isBoltChanged)
    {
        SQLiteCommand command = new SQLiteCommand();
        command.Connection = this.Connection;
        // The query text joins shared-value pieces with the table name, the revision ids chosen by
        // the selected indexes of CompareListBox and AssemblyListBox, and only the first id of the
        // group. The selected indexes must be valid positions in revisionIds.
        command.CommandText = ResourceLoader.GetSharedValue(32130) + tableName + ResourceLoader.GetSharedValue(32138) + revisionIds[this.GetSelectedIndex(this.CompareListBox)].ToString() + ResourceLoader.GetSharedValue(32179) + revisionIds[this.GetSelectedIndex(this.AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(32077) + ids[0];
        ItemCollections rowItems = new ItemCollections();
        ArrayList rows = new ArrayList();
        try
        {
            // Every result row becomes a list of its fields as strings, in column order, so the
            // comparison below works on text.
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                List<string> values = new List<string>();
                int fieldIndex = 0;
                for (;fieldIndex < reader.FieldCount; fieldIndex++)
                {
                    values.Add(reader[fieldIndex].ToString());
                }
                rows.Add(values);
            }
            reader.Close();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }
        // The first row read is treated as the earlier values and the second as the current ones.
        // The code expects at least two rows.
        List<string> previousValues = rows[0] as List<string>;
        List<string> currentValues = rows[1] as List<string>;
        string line = "";
        // valueIndex walks the fields of the two rows. It moves only for enabled columns with
        // codes 2 to 5, so the query's fields must follow the order of those enabled columns.
        int valueIndex = 0;
        for (int i = 0; i < columns.Count; i++)
        {
            string column = columns[i];
            if (column != null)
            {
                Dictionary<string, int> codeTable = LookupTables.CodeTable064;
                if (codeTable == null)
                {
                    Dictionary<string, int> newTable = new Dictionary<string, int>(11);
                    newTable.Add(ResourceLoader.GetSharedValue(8216), 0);
                    newTable.Add(ResourceLoader.GetSharedValue(8219), 1);
                    newTable.Add(ResourceLoader.GetSharedValue(9542), 2);
                    newTable.Add(ResourceLoader.GetSharedValue(9556), 3);
                    newTable.Add(ResourceLoader.GetSharedValue(9567), 4);
                    newTable.Add(ResourceLoader.GetSharedValue(9574), 5);
                    newTable.Add(ResourceLoader.GetSharedValue(9579), 6);
                    newTable.Add(ResourceLoader.GetSharedValue(9594), 7);
                    newTable.Add(ResourceLoader.GetSharedValue(9487), 8);
                    newTable.Add(ResourceLoader.GetSharedValue(31309), 9);
                    newTable.Add(ResourceLoader.GetSharedValue(31314), 10);
                    LookupTables.CodeTable064 = newTable;
                }
                Dictionary<string, int> lookup = LookupTables.CodeTable064;
                if (lookup.TryGetValue(column, out int columnCode))
                {
                    switch (columnCode)
                    {
                        case 0:
                            {
                                // The group's ids are sorted in place, added to rowItems.IntItems,
                                // and joined with shared value 9872 between them, just as in the
                                // summary lines.
                                if (header.id)
                                {
                                    string idText = "";
                                    ids.Sort();
                                    rowItems.IntItems.AddRange(ids);
                                    for (int idIndex = 0; idIndex < ids.Count; idIndex = idIndex + 1)
                                    {
                                        idText = idText + ids[idIndex];
                                        if (idIndex != (ids.Count - 1))
                                        {
                                            idText = idText + ResourceLoader.GetSharedValue(9872);
                                        }
                                    }
                                    line = line + idText + ResourceLoader.GetSharedValue(8435);
                                }
                                break;
                            }
                        case 1:
                            {
                                if (header.newOrigin)
                                {
                                    // For this row kind, the origin column gets the localized text
                                    // for key 8805.
                                    line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(8805)) + ResourceLoader.GetSharedValue(8435);
                                }
                                break;
                            }
                        case 2:
                            {
                                if (header.name)
                                {
                                    // Strings are compared by value here. If the field differs
                                    // between the two rows, the current value is wrapped in shared
                                    // values 8818 and 8724; otherwise it is followed by the usual
                                    // trailing piece. For example, prefix values "A" and "B" give
                                    // 8818 + "B" + 8724.
                                    if (previousValues[valueIndex] != currentValues[valueIndex])
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    else
                                    {
                                        line = line + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    // The index moves only when the column is enabled. For
                                    // example, with name off and posNumber on, posNumber reads
                                    // field 0.
                                    valueIndex = valueIndex + 1;
                                }
                                break;
                            }
                        case 3:
                            {
                                if (header.posNumber)
                                {
                                    if (previousValues[valueIndex] != currentValues[valueIndex])
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    else
                                    {
                                        line = line + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    valueIndex = valueIndex + 1;
                                }
                                break;
                            }
                        case 4:
                            {
                                if (header.prefix)
                                {
                                    if (previousValues[valueIndex] != currentValues[valueIndex])
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    else
                                    {
                                        line = line + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    valueIndex = valueIndex + 1;
                                }
                                break;
                            }
                        case 5:
                            {
                                if (header.startNumber)
                                {
                                    if (previousValues[valueIndex] != currentValues[valueIndex])
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    else
                                    {
                                        line = line + currentValues[valueIndex] + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(currentValues[valueIndex]);
                                    }
                                    valueIndex = valueIndex + 1;
                                }
                                break;
                            }
                        case 6:
                            {
                                // The status columns 6 to 9 read no query field. Each is driven by
                                // its flag: when true, the localized key 8828 is wrapped the same
                                // way as a changed field; when false, the localized key 8810 is
                                // followed by the trailing piece.
                                if (header.moved)
                                {
                                    if (isMoved)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + this.Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)));
                                    }
                                    else
                                    {
                                        line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(8810)) + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)));
                                    }
                                }
                                break;
                            }
                        case 7:
                            {
                                if (header.changed)
                                {
                                    if (isChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + this.Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)));
                                    }
                                    else
                                    {
                                        line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(8810)) + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)));
                                    }
                                }
                                break;
                            }
                        case 8:
                            {
                                if (header.weldChanged)
                                {
                                    if (isWeldChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + this.Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)));
                                    }
                                    else
                                    {
                                        line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(8810)) + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)));
                                    }
                                }
                                break;
                            }
                        case 9:
                            {
                                if (header.boltChanged)
                                {
                                    if (isBoltChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8818) + this.Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)));
                                    }
                                    else
                                    {
                                        line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(8810)) + ResourceLoader.GetSharedValue(8435);
                                        rowItems.StringItems.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)));
                                    }
                                }
                                break;
                            }
                        case 10:
                            {
                                // The count column writes the group size and adds it to the
                                // caller's totalCount. When the count column is off, totalCount is
                                // unchanged for this group.
                                if (header.assemblyCount)
                                {
                                    line = line + ids.Count + ResourceLoader.GetSharedValue(8435);
                                    totalCount = totalCount + ids.Count;
                                }
                                break;
                            }
                    }
                }
            }
        }
        // The line is written only when a writer is given.
        if (writer != null)
        {
            writer.WriteLine(line);
        }
        // rowItems is added to ResultRows even with a null writer, so the collected items stay in
        // step with the groups processed.
        this.ResultRows.Add(rowItems);
    }
    /// <summary>
    /// Works like WriteSummaryLine, but uses report.TopIds and the last entry of PreviousAltRows.
    /// It also adds the number of TopIds to totalCount when the count column is enabled.
    /// </summary>
    private void WriteSummaryLineAlt(ref StreamWriter writer, RevisionToolReport.AssemblyHeader header, List<string> columns, ReportData report, string tableName, List<int> revisionIds, ref List<int> selectedIds, ref int totalCount)
    {
        int rowCount = report.TopIds.Count;
        int start = 0;
        if (rowCount > start)
        {
            // PreviousAltRows must hold at least one entry whenever TopIds is not empty.
            ItemCollections summary = this.PreviousAltRows[(this.PreviousAltRows.Count - 1)];
            string line = "";
            for (int i = 0; i < columns.Count; i++)
            {
                string column = columns[i];
                if (column != null)
                {
                    Dictionary<string, int> codeTable = LookupTables.CodeTable065;
                    if (codeTable == null)
                    {
                        Dictionary<string, int> newTable = new Dictionary<string, int>(11);
                        newTable.Add(ResourceLoader.GetSharedValue(8216), 0);
                        newTable.Add(ResourceLoader.GetSharedValue(8219), 1);
                        newTable.Add(ResourceLoader.GetSharedValue(9542), 2);
                        newTable.Add(ResourceLoader.GetSharedValue(9556), 3);
                        newTable.Add(ResourceLoader.GetSharedValue(9567), 4);
                        newTable.Add(ResourceLoader.GetSharedValue(9574), 5);
                        newTable.Add(ResourceLoader.GetSharedValue(9579), 6);
                        newTable.Add(ResourceLoader.GetSharedValue(9594), 7);
                        newTable.Add(ResourceLoader.GetSharedValue(9487), 8);
                        newTable.Add(ResourceLoader.GetSharedValue(31309), 9);
                        newTable.Add(ResourceLoader.GetSharedValue(31314), 10);
                        LookupTables.CodeTable065 = newTable;
                    }
                    Dictionary<string, int> lookup = LookupTables.CodeTable065;
                    if (lookup.TryGetValue(column, out int columnCode))
                    {
                        switch (columnCode)
                        {
                            case 0:
                                {
                                    if (header.id)
                                    {
                                        string idText = "";
                                        // TopIds is sorted in place and joined the same way as the
                                        // other id lists, with shared value 9872 only between ids.
                                        report.TopIds.Sort();
                                        summary.IntItems.AddRange(report.TopIds);
                                        for (int idIndex = 0; idIndex < report.TopIds.Count; idIndex = idIndex + 1)
                                        {
                                            idText = idText + report.TopIds[idIndex];
                                            if (idIndex != (report.TopIds.Count - 1))
                                            {
                                                idText = idText + ResourceLoader.GetSharedValue(9872);
                                            }
                                        }
                                        line = line + idText + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    if (header.newOrigin)
                                    {
                                        // The origin column here uses the localized key 9367.
                                        line = line + this.Localization.GetText(ResourceLoader.GetSharedValue(9367)) + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    if (header.name)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    if (header.posNumber)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    if (header.prefix)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    if (header.startNumber)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    if (header.moved)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 7:
                                {
                                    if (header.changed)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 8:
                                {
                                    if (header.weldChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 9:
                                {
                                    if (header.boltChanged)
                                    {
                                        line = line + ResourceLoader.GetSharedValue(8435);
                                    }
                                    break;
                                }
                            case 10:
                                {
                                    if (header.assemblyCount)
                                    {
                                        // The number of TopIds is both written and added to
                                        // totalCount, so the caller's running total includes this
                                        // summary line.
                                        line = line + report.TopIds.Count + ResourceLoader.GetSharedValue(8435);
                                        totalCount = totalCount + report.TopIds.Count;
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            // Writes the entry back into the last slot of PreviousAltRows, as WriteSummaryLine
            // does with FirstSummaries.
            this.PreviousAltRows[(this.PreviousAltRows.Count - 1)] = summary;
            if (writer != null)
            {
                writer.WriteLine(line);
            }
        }
    }

}
