/*
 * Writes a revision report's part rows into an Excel XML worksheet built with
 * CarlosAg.ExcelXmlWriter. Header texts are mapped to a fixed set of columns through a static
 * dictionary built on first use. Each row walks the current header list in order and adds a cell
 * only when a header maps to a column and the matching PartHeader flag is set, so the cells follow
 * the header's column order. AddPartRows queries the SQLite connection for each group's part IDs
 * at the selected revision and writes three rows per group: a detail row, a group row and a
 * summary row. AppendGroupRows writes one group row from an ExportBuffers entry and then drops
 * that entry. Both methods take the current row by reference and leave it pointing at a new empty
 * row for the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using T3D = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using TSR = Tekla.Structures.Dialog.UIControls;

using CarlosAg.ExcelXmlWriter;



using System.Linq;

using RevisionToolReport;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    // Columns that a report header can hold
    private enum HeaderColumn
    {
        /// <summary>
        /// Returned for a null key or for header text with no mapping, and the row builders add no
        /// cell for it; the named members count up from 0 in declaration order.
        /// </summary>
        None = -1,
        PartsId,
        OriginNew,
        PartNumber,
        AssemblyNumber,
        Phase,
        Profile,
        Material,
        Length,
        Weight,
        Volume,
        Area,
        Name,
        Finish,
        ClassNumber,
        PartCount,
        ReferenceLine,
        GeometryLocal,
        GeometryGlobal,
        BoltsChanged
    }

    /// <summary>
    /// Static cache shared by every instance of the form, filled on the first GetHeaderColumn call
    /// that has a non-null key and then reused.
    /// </summary>
    private static Dictionary<string, HeaderColumn> headerColumns;

    /// <summary>
    /// Maps one header cell's text to its column by exact lookup with the dictionary's default
    /// comparer, so the text must match a resource value exactly, including letter case.
    /// </summary>
    private static HeaderColumn GetHeaderColumn(string key)
    {
        if (key == null)
        {
            return HeaderColumn.None;
        }

        // Builds the map only once; every key is a resource value, so the header texts passed in
        // must come from the same resource set.
        if (headerColumns == null)
        {
            // The capacity matches the 19 entries added below; Dictionary.Add throws
            // ArgumentException if two resource values are equal.
            Dictionary<string, HeaderColumn> columns = new Dictionary<string, HeaderColumn>(19);
            columns.Add(ResourceLoader.GetSharedValue(8216), HeaderColumn.PartsId);
            columns.Add(ResourceLoader.GetSharedValue(8219), HeaderColumn.OriginNew);
            columns.Add(ResourceLoader.GetSharedValue(8238), HeaderColumn.PartNumber);
            columns.Add(ResourceLoader.GetSharedValue(8242), HeaderColumn.AssemblyNumber);
            columns.Add(ResourceLoader.GetSharedValue(9154), HeaderColumn.Phase);
            columns.Add(ResourceLoader.GetSharedValue(9160), HeaderColumn.Profile);
            columns.Add(ResourceLoader.GetSharedValue(9168), HeaderColumn.Material);
            columns.Add(ResourceLoader.GetSharedValue(9177), HeaderColumn.Length);
            columns.Add(ResourceLoader.GetSharedValue(9184), HeaderColumn.Weight);
            columns.Add(ResourceLoader.GetSharedValue(9199), HeaderColumn.Volume);
            columns.Add(ResourceLoader.GetSharedValue(9206), HeaderColumn.Area);
            columns.Add(ResourceLoader.GetSharedValue(9203), HeaderColumn.Name);
            columns.Add(ResourceLoader.GetSharedValue(9208), HeaderColumn.Finish);
            columns.Add(ResourceLoader.GetSharedValue(9095), HeaderColumn.ClassNumber);
            columns.Add(ResourceLoader.GetSharedValue(17904), HeaderColumn.PartCount);
            columns.Add(ResourceLoader.GetSharedValue(9101), HeaderColumn.ReferenceLine);
            columns.Add(ResourceLoader.GetSharedValue(9124), HeaderColumn.GeometryLocal);
            columns.Add(ResourceLoader.GetSharedValue(9139), HeaderColumn.GeometryGlobal);
            columns.Add(ResourceLoader.GetSharedValue(9035), HeaderColumn.BoltsChanged);
            // The map is stored in the field only after all entries are added, so the field is
            // either null or holds every mapping.
            headerColumns = columns;
        }

        HeaderColumn column;
        // Unmatched text falls through to None instead of throwing.
        if (headerColumns.TryGetValue(key, out column))
        {
            return column;
        }
        return HeaderColumn.None;
    }

    /// <summary>
    /// For each group in Groups that is not in processedKeys, writes a styled detail row from the
    /// group's ContourRows entry, an unstyled group row, and a summary row fed with the difference
    /// in part counts. It advances thisRow after each row and leaves it on a new empty row.
    /// </summary>
    private void AddPartRows(ref WorksheetRow thisRow, ref Worksheet thisSheet, ref Workbook workbook,
        List<string> currHeaderRow, PartHeader headerInfo, ReportLoader clsMyUnits, List<int> revisionIds)
    {
        // Looked up once per call and reused for every group: the ID separator, the decimal
        // separator swapped in for it in scaled numbers, and the style name of the detail row.
        string separator = ResourceLoader.GetSharedValue(9872);
        string decimalSeparator = ResourceLoader.GetSharedValue(5379);
        string cellStyle = ResourceLoader.GetSharedValue(17778);

        for (int groupIndex = 0; groupIndex < Groups.ObjectNames.Count; groupIndex++)
        {
            // The selected index picks the entry in revisionIds used in the query, so revisionIds must hold at
            // least as many entries as partList offers for selection.
            int selectedIndex = GetSelectedIndex(partList);
            string objectName = Groups.ObjectNames[groupIndex];
            // objectName must appear in Groups.ReportLabels, because the index found there selects
            // the matching entry in ContourRows.
            int contourIndex = Groups.ReportLabels.FindIndex(label => label == objectName);
            // The "as" cast yields null if the entry is not an ArrayList; the detail row reads
            // positions 1 to 12, so the list needs at least 13 items.
            ArrayList initialRow = ContourRows[contourIndex] as ArrayList;

            string groupPartIds = "";
            List<int> groupParts = Groups.ObjectGroups[groupIndex];
            // Sorts the shared list in place, so the new order stays in Groups; with parts 12, 5
            // and 9 and separator s the ID text becomes "5s9s12".
            groupParts.Sort();
            for (int i = 0; i < groupParts.Count; i++)
            {
                groupPartIds += groupParts[i];
                if (i < groupParts.Count - 1)
                {
                    groupPartIds += separator;
                }
            }

            // Groups already in processedKeys are skipped only after their ID text is built, and
            // they get no rows.
            if (processedKeys.Contains(objectName))
            {
                continue;
            }

            List<string> partIdList = new List<string>();
            string partIds = "";
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = Connection;
            // A null name becomes empty, and each single quote is doubled, which is the SQL way to
            // write a quote inside a string literal; the revision ID is the entry of revisionIds
            // chosen by the selected index.
            command.CommandText = ResourceLoader.GetSharedValue(17915)
                + (objectName ?? "").Replace("'", "''")
                + ResourceLoader.GetSharedValue(16454)
                + revisionIds[selectedIndex].ToString()
                + ResourceLoader.GetSharedValue(17835);
            SQLiteDataReader reader = command.ExecuteReader();
            // Takes the first column of each result row; for results 3 and 7 partIds becomes "3s7"
            // and partIdList holds two items; with no results both stay empty.
            while (reader.Read())
            {
                if (partIds != "")
                {
                    partIds += separator;
                }
                partIds += reader[0].ToString();
                partIdList.Add(reader[0].ToString());
            }
            reader.Close();

            // Detail row: one styled cell for each enabled header, in header order, with values
            // from the database query and the contour row.
            for (int k = 0; k < currHeaderRow.Count; k++)
            {
                switch (GetHeaderColumn(currHeaderRow[k]))
                {
                    case HeaderColumn.PartsId:
                        // Holds the IDs returned by the query, not the sorted group IDs, which go
                        // in the next row.
                        if (headerInfo.partsId)
                            thisRow.Cells.Add(new WorksheetCell(partIds, DataType.String, cellStyle));
                        break;
                    case HeaderColumn.OriginNew:
                        if (headerInfo.originNew)
                            thisRow.Cells.Add(new WorksheetCell(Localization.GetText(ResourceLoader.GetSharedValue(8310)), cellStyle));
                        break;
                    case HeaderColumn.PartNumber:
                        // Contour row positions 1 to 12 feed part number, assembly number, phase,
                        // profile, material, length, weight, volume, area, name, finish and class
                        // number in that order; position 0 is not read here.
                        if (headerInfo.partNumber)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[1].ToString(), DataType.String, cellStyle));
                        break;
                    case HeaderColumn.AssemblyNumber:
                        if (headerInfo.assemblyNumber)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[2].ToString(), DataType.String, cellStyle));
                        break;
                    case HeaderColumn.Phase:
                        if (headerInfo.phase)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[3].ToString(), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.Profile:
                        if (headerInfo.profile)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[4].ToString(), DataType.String, cellStyle));
                        break;
                    case HeaderColumn.Material:
                        if (headerInfo.material)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[5].ToString(), DataType.String, cellStyle));
                        break;
                    case HeaderColumn.Length:
                        // The raw text is scaled with the header's length unit and decimal count,
                        // then each separator string is replaced with the decimal separator before
                        // the text is stored as a number; weight, volume and area follow the same
                        // steps with their own units and decimal counts.
                        if (headerInfo.length)
                            thisRow.Cells.Add(new WorksheetCell(clsMyUnits.ParseScaledValue(headerInfo.lengthUnit, initialRow[6].ToString(), headerInfo.lengthDec).ToString().Replace(separator, decimalSeparator), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.Weight:
                        if (headerInfo.weight)
                            thisRow.Cells.Add(new WorksheetCell(clsMyUnits.ParseScaledValue(headerInfo.weightUnit, initialRow[7].ToString(), headerInfo.weightDec).ToString().Replace(separator, decimalSeparator), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.Volume:
                        if (headerInfo.volume)
                            thisRow.Cells.Add(new WorksheetCell(clsMyUnits.ParseScaledValue(headerInfo.volumeUnit, initialRow[8].ToString(), headerInfo.volumeDec).ToString().Replace(separator, decimalSeparator), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.Area:
                        if (headerInfo.area)
                            thisRow.Cells.Add(new WorksheetCell(clsMyUnits.ParseScaledValue(headerInfo.areaUnit, initialRow[9].ToString(), headerInfo.areaDec).ToString().Replace(separator, decimalSeparator), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.Name:
                        if (headerInfo.name)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[10].ToString(), DataType.String, cellStyle));
                        break;
                    case HeaderColumn.Finish:
                        if (headerInfo.finish)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[11].ToString(), DataType.String, cellStyle));
                        break;
                    case HeaderColumn.ClassNumber:
                        if (headerInfo.classNumber)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[12].ToString(), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.PartCount:
                        if (headerInfo.partCount)
                            thisRow.Cells.Add(new WorksheetCell(partIdList.Count.ToString(), DataType.Number, cellStyle));
                        break;
                    case HeaderColumn.ReferenceLine:
                        if (headerInfo.referenceLine)
                            thisRow.Cells.Add(new WorksheetCell("", cellStyle));
                        break;
                    case HeaderColumn.GeometryLocal:
                        if (headerInfo.geometryLocal)
                            thisRow.Cells.Add(new WorksheetCell("", cellStyle));
                        break;
                    case HeaderColumn.GeometryGlobal:
                        if (headerInfo.geometryGlobal)
                            thisRow.Cells.Add(new WorksheetCell("", cellStyle));
                        break;
                    case HeaderColumn.BoltsChanged:
                        if (headerInfo.boltsChanged)
                            thisRow.Cells.Add(new WorksheetCell("", cellStyle));
                        break;
                }
            }

            // The detail row is finished; the group row goes on a new row.
            thisRow = thisSheet.Table.Rows.Add();

            // Group row: only part IDs, origin text, part number and part count carry values; each
            // other enabled column gets an empty cell so the values stay under their headers.
            for (int k = 0; k < currHeaderRow.Count; k++)
            {
                switch (GetHeaderColumn(currHeaderRow[k]))
                {
                    case HeaderColumn.PartsId:
                        if (headerInfo.partsId)
                            thisRow.Cells.Add(new WorksheetCell(groupPartIds, DataType.String));
                        break;
                    case HeaderColumn.OriginNew:
                        if (headerInfo.originNew)
                            thisRow.Cells.Add(Localization.GetText(ResourceLoader.GetSharedValue(9695)));
                        break;
                    case HeaderColumn.PartNumber:
                        if (headerInfo.partNumber)
                            thisRow.Cells.Add(new WorksheetCell(initialRow[1].ToString(), DataType.String));
                        break;
                    case HeaderColumn.AssemblyNumber:
                        if (headerInfo.assemblyNumber)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Phase:
                        if (headerInfo.phase)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Profile:
                        if (headerInfo.profile)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Material:
                        if (headerInfo.material)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Length:
                        if (headerInfo.length)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Weight:
                        if (headerInfo.weight)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Volume:
                        if (headerInfo.volume)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Area:
                        if (headerInfo.area)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Name:
                        if (headerInfo.name)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.Finish:
                        if (headerInfo.finish)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.ClassNumber:
                        if (headerInfo.classNumber)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.PartCount:
                        if (headerInfo.partCount)
                            thisRow.Cells.Add(new WorksheetCell(groupParts.Count.ToString(), DataType.Number));
                        break;
                    case HeaderColumn.ReferenceLine:
                        if (headerInfo.referenceLine)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.GeometryLocal:
                        if (headerInfo.geometryLocal)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.GeometryGlobal:
                        if (headerInfo.geometryGlobal)
                            thisRow.Cells.Add();
                        break;
                    case HeaderColumn.BoltsChanged:
                        if (headerInfo.boltsChanged)
                            thisRow.Cells.Add();
                        break;
                }
            }

            thisRow = thisSheet.Table.Rows.Add();
            // The summary receives query count minus group count; for 5 IDs from the query and 3
            // in the group it gets 2, and the value is negative when the group holds more parts.
            AddSummaryRow(ref thisRow, ref thisSheet, ref workbook, partIdList.Count - groupParts.Count, currHeaderRow, headerInfo);
            // Another new row follows the summary, so the next group, or the caller, starts on an
            // empty row.
            thisRow = thisSheet.Table.Rows.Add();
        }
    }

    /// <summary>
    /// Writes one row for the new group whose name equals pId, then removes that group from buffers so
    /// it is not written again.
    /// </summary>
    private void AppendGroupRows(ref WorksheetRow thisRow, ref Worksheet thisSheet, ref Workbook workbook,
    List<string> currHeaderRow, PartHeader headerInfo, ReportLoader clsMyUnits, ref ExportBuffers buffers, string pId, ref int pcmsNewCount)
    {
        string separator = ResourceLoader.GetSharedValue(9872);

        // pId must be present in buffers.ObjectNames; otherwise groupIndex is -1 and indexing
        // ObjectGroups throws.
        int groupIndex = buffers.ObjectNames.FindIndex(name => name == pId);

        // ObjectGroups is indexed in step with ObjectNames, so the group list at the same position
        // belongs to pId.
        List<int> groupParts = buffers.ObjectGroups[groupIndex];
        int partCount = groupParts.Count;
        string groupPartIds = "";
        // IDs are joined in stored order without sorting, unlike AddPartRows; with parts 4 and 2
        // and separator s the text is "4s2", and an empty group gives an empty string.
        for (int i = 0; i < groupParts.Count; i++)
        {
            groupPartIds += groupParts[i];
            if (i != groupParts.Count - 1)
            {
                groupPartIds += separator;
            }
        }

        // One unstyled row in header order: IDs, origin text and part count carry values, and
        // every other enabled column gets an empty cell to keep alignment.
        for (int k = 0; k < currHeaderRow.Count; k++)
        {
            switch (GetHeaderColumn(currHeaderRow[k]))
            {
                case HeaderColumn.PartsId:
                    if (headerInfo.partsId)
                        thisRow.Cells.Add(new WorksheetCell(groupPartIds, DataType.String));
                    break;
                case HeaderColumn.OriginNew:
                    // Uses the same resource text as the group row in AddPartRows, typed String
                    // here.
                    if (headerInfo.originNew)
                        thisRow.Cells.Add(new WorksheetCell(Localization.GetText(ResourceLoader.GetSharedValue(9695)), DataType.String));
                    break;
                case HeaderColumn.PartNumber:
                    if (headerInfo.partNumber)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.AssemblyNumber:
                    if (headerInfo.assemblyNumber)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Phase:
                    if (headerInfo.phase)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Profile:
                    if (headerInfo.profile)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Material:
                    if (headerInfo.material)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Length:
                    if (headerInfo.length)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Weight:
                    if (headerInfo.weight)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Volume:
                    if (headerInfo.volume)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Area:
                    if (headerInfo.area)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Name:
                    if (headerInfo.name)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.Finish:
                    if (headerInfo.finish)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.ClassNumber:
                    if (headerInfo.classNumber)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.PartCount:
                    // Number of parts stored for this group in the buffers.
                    if (headerInfo.partCount)
                        thisRow.Cells.Add(new WorksheetCell(partCount.ToString(), DataType.Number));
                    break;
                case HeaderColumn.ReferenceLine:
                    if (headerInfo.referenceLine)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.GeometryLocal:
                    if (headerInfo.geometryLocal)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.GeometryGlobal:
                    if (headerInfo.geometryGlobal)
                        thisRow.Cells.Add();
                    break;
                case HeaderColumn.BoltsChanged:
                    if (headerInfo.boltsChanged)
                        thisRow.Cells.Add();
                    break;
            }
        }

        // Moves the caller's row reference to a new empty row after this group's row.
        thisRow = thisSheet.Table.Rows.Add();
        // Both lists lose the entry at the same index, which keeps names and groups aligned and
        // stops a second call with the same pId from finding this group again.
        buffers.ObjectNames.RemoveAt(groupIndex);
        buffers.ObjectGroups.RemoveAt(groupIndex);
    }
}
