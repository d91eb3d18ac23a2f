/*
 * Writes the part-group section of the revision Excel report. WritePartRows walks every label in
 * Groups.LabelNames. For each label it writes a detail row from the matching NoteRows entry and a
 * part-group row. When the label is also in ReportLabels it writes an assembly-group row, then
 * passes a combined count to AddSummaryRow and adds a blank separator row. WriteAndRemovePart
 * writes one part-group row for a single label of an ExportBuffers and then deletes that label and
 * its serial list from the buffers. Both methods take the current worksheet row by ref and leave
 * it pointing at a fresh empty row, which the caller must keep writing to.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data.SQLite;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TeklaStructures = Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using CarlosAg.ExcelXmlWriter;
using RevisionToolReport;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Writes one block of rows per label. The first switch fills the row the caller passed in.
    /// Each later block starts on a row created with ws1.Table.Rows.Add(), and the last new row is
    /// handed back through wsrow1. The wb1 and ws1 references are only used to add rows or are
    /// passed on to AddSummaryRow. BIW supplies the value used to filter the bolt query.
    /// </summary>
    private void WritePartRows(ref WorksheetRow wsrow1, ref Worksheet ws1, ref Workbook wb1, List<string> propertiesList, PartHeader header, ReportLoader convert, List<int> BIW)
    {
        // The same selected index is used for every label, so all bolt queries in this call filter
        // on one BIW value.
        int selectedIndex = GetSelectedIndex(partList);
        for (int labelIndex = 0; labelIndex < Groups.LabelNames.Count; labelIndex++)
        {
            int assemblyIndex;
            string PropertyValue = Groups.LabelNames[labelIndex];
            // Each label must also appear in ReportNames. Otherwise FindIndex returns -1 and the
            // NoteRows lookup on the next line throws.
            int index = Groups.ReportNames.FindIndex(mark => mark.CompareTo(PropertyValue) == 0);
            // PP holds the detail values read by position: 1 part number, 2 assembly number, 3
            // phase, 4 profile, 5 material, 6 length, 7 weight, 8 volume, 9 area, 10 name, 11
            // finish, 12 class.
            ArrayList PP = NoteRows[index] as ArrayList;
            {
                string PropertyValue1 = "";
                // Both lists are indexed by labelIndex, the same index as LabelNames, so the three lists
                // must stay aligned.
                List<int> serial1 = Groups.ObjectSubgroups[labelIndex];
                // Sort works in place, so the list stored in Groups.ObjectSubgroups stays sorted
                // after this call.
                serial1.Sort();
                // Joins the sorted serials with single spaces and no trailing space. For example,
                // [7, 3, 12] becomes "3 7 12". An empty list gives an empty string.
                for (int u = 0; u < serial1.Count; u++)
                {
                    PropertyValue1 = PropertyValue1 + serial1[u];
                    if (u < serial1.Count - 1)
                    {
                        PropertyValue1 = PropertyValue1 + " ";
                    }

                }
                bool MarkExistsInAssemblyGroup = false;
                string assemblystring = "";
                List<int> assemblyserial = new List<int>();
                ArrayList VECchg = new ArrayList();
                // When the label is not an assembly label, assemblyserial stays empty. Its count
                // of 0 then has no effect on the summary count, and the assembly row is skipped.
                if (Groups.ReportLabels.Contains(PropertyValue))
                {
                    // assemblyIndex selects the entry in ContourRows. The serials below come from
                    // ObjectGroups, which runs parallel to ObjectNames, at the label's index there.
                    assemblyIndex = Groups.ReportLabels.FindIndex(mark => mark.CompareTo(PropertyValue) == 0);

                    MarkExistsInAssemblyGroup = true;

                    // Records the label as already handled as an assembly.
                    processedKeys.Add(PropertyValue);
                    VECchg = ContourRows[assemblyIndex] as ArrayList;
                    assemblystring = "";

                    // The label must be present in ObjectNames. IndexOf returns -1 otherwise, and
                    // the ObjectGroups lookup throws.
                    assemblyserial = Groups.ObjectGroups[Groups.ObjectNames.IndexOf(PropertyValue)];
                    // Also sorts in place, so the stored ObjectGroups entry is left sorted. It is
                    // joined the same way as serial1, for example [5, 2] becomes "2 5".
                    assemblyserial.Sort();
                    for (int ii = 0; ii < assemblyserial.Count; ii++)
                    {
                        assemblystring = assemblystring + assemblyserial[ii];
                        if (ii < assemblyserial.Count - 1)
                        {
                            assemblystring = assemblystring + " ";
                        }
                    }
                }
                List<string> boltMarks = new List<string>();
                string sqlcmd1 = "";
                SQLiteCommand sql_cmd;
                sql_cmd = Connection.CreateCommand();
                // Matches bolt rows whose part mark or assembly part mark equals the label. The
                // mark is bound as a parameter, while the BIW integer is written directly into the
                // IN list.
                sql_cmd.CommandText = "SELECT MARK FROM BOLT_REPORT WHERE @mark IN (PART_MARK , ASSEMBLY_PART_MARK) AND BIW IN (" + BIW[selectedIndex] + ")";
                sql_cmd.Parameters.AddWithValue("@mark", PropertyValue);

                SQLiteDataReader sql_reader;
                sql_reader = sql_cmd.ExecuteReader();
                // Each returned MARK is appended to the space-separated string used for the PartID
                // cell and is also kept in boltMarks for the count. No rows give an empty string
                // and a count of 0.
                while (sql_reader.Read())
                {
                    if (sqlcmd1 != "")
                    {
                        sqlcmd1 = sqlcmd1 + " ";
                    }
                    sqlcmd1 = sqlcmd1 + sql_reader[0].ToString();
                    boltMarks.Add(sql_reader[0].ToString());
                }
                // The reader is closed before the next label runs its own command on the same
                // Connection.
                sql_reader.Close();
                // Every enabled column adds exactly one cell in this loop and in the two loops
                // below. This keeps the detail, part-group and assembly rows aligned under the
                // same headers. Entries of propertiesList not named in a case add no cell.
                for (int k = 0; k < propertiesList.Count; k++)
                {
                    switch (propertiesList[k])
                    {
                        case "PartID":
                            if (header.partsId == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(sqlcmd1, DataType.String, "RowStyle"));
                            }
                            break;
                        case "OriginOfPart":
                            {
                                if (header.originNew == true)
                                {
                                    wsrow1.Cells.Add(new WorksheetCell(Localization.GetText(""), "RowStyle"));
                                }
                                break;
                            }
                        case "PartNumber":
                            if (header.partNumber == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[1].ToString(), DataType.String, "RowStyle"));
                            }
                            break;
                        case "AssemblyNumber":
                            if (header.assemblyNumber == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[2].ToString(), DataType.String, "RowStyle"));
                            }
                            break;
                        case "Phase":
                            if (header.phase == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[3].ToString(), DataType.Number, "RowStyle"));
                            }
                            break;
                        case "Profile":
                            if (header.profile == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[4].ToString(), DataType.String, "RowStyle"));
                            }
                            break;
                        case "Material":
                            if (header.material == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[5].ToString(), DataType.String, "RowStyle"));
                            }
                            break;
                        case "Length":
                            if (header.length == true)
                            {
                                // The value is converted with the header's unit and decimal
                                // setting. Any spaces in the result are turned into line breaks
                                // inside the cell. Weight, volume and area below follow the same
                                // pattern.
                                wsrow1.Cells.Add(new WorksheetCell(convert.ParseScaledValue(header.lengthUnit, PP[6].ToString(), header.lengthDec).ToString().Replace(" ", "\n"), DataType.Number, "RowStyle"));
                            }
                            break;
                        case "Weight":
                            if (header.weight == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(convert.ParseScaledValue(header.weightUnit, PP[7].ToString(), header.weightDec).ToString().Replace(" ", "\n"), DataType.Number, "RowStyle"));
                            }
                            break;
                        case "Volume":
                            if (header.volume == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(convert.ParseScaledValue(header.volumeUnit, PP[8].ToString(), header.volumeDec).ToString().Replace(" ", "\n"), DataType.Number, "RowStyle"));
                            }
                            break;
                        case "Area":
                            if (header.area == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(convert.ParseScaledValue(header.areaUnit, PP[9].ToString(), header.areaDec).ToString().Replace(" ", "\n"), DataType.Number, "RowStyle"));
                            }
                            break;
                        case "Name":
                            if (header.name == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[10].ToString(), DataType.String, "RowStyle"));
                            }
                            break;
                        case "Finish":
                            if (header.finish == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[11].ToString(), DataType.String, "RowStyle"));
                            }
                            break;
                        case "Class":
                            if (header.classNumber == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(PP[12].ToString(), DataType.Number, "RowStyle"));
                            }
                            break;
                        case "Part count":
                            if (header.partCount == true)
                                wsrow1.Cells.Add(new WorksheetCell(boltMarks.Count.ToString(), DataType.Number, "RowStyle"));
                            break;
                        case "Reference line":
                            if (header.referenceLine == true)
                                wsrow1.Cells.Add(new WorksheetCell("", "RowStyle"));
                            break;
                        case "Geometery in Local coordinates":
                            if (header.geometryLocal == true)
                                wsrow1.Cells.Add(new WorksheetCell("", "RowStyle"));
                            break;
                        case "Geometery in Global coordinates":
                            if (header.geometryGlobal == true)
                                wsrow1.Cells.Add(new WorksheetCell("", "RowStyle"));
                            break;
                        case "Changes to bolts":
                            if (header.boltsChanged == true)
                                wsrow1.Cells.Add(new WorksheetCell("", "RowStyle"));
                            break;
                    }
                }
                // Moves to a new row for the part-group line. The detail row above keeps its
                // cells.
                wsrow1 = ws1.Table.Rows.Add();
                //Added part group info
                for (int k = 0; k < propertiesList.Count; k++)
                {
                    // Part-group row: only PartID (the joined serials), origin, part number and
                    // part count get values. Every other enabled column gets an empty cell so
                    // later columns do not shift left.
                    switch (propertiesList[k])
                    {
                        case "PartID":
                            if (header.partsId == true)
                                wsrow1.Cells.Add(new WorksheetCell(PropertyValue1, DataType.String));
                            break;
                        case "OriginOfPart":
                            {
                                if (header.originNew == true)
                                {
                                    wsrow1.Cells.Add(Localization.GetText("part original"));
                                }
                                break;
                            }
                        case "PartNumber":
                            if (header.partNumber == true)
                                wsrow1.Cells.Add(new WorksheetCell(PP[1].ToString(), DataType.String));
                            break;
                        case "AssemblyNumber":
                            if (header.assemblyNumber == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Phase":
                            if (header.phase == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Profile":
                            if (header.profile == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Material":
                            if (header.material == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Length":
                            if (header.length == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Weight":
                            if (header.weight == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Volume":
                            if (header.volume == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Area":
                            if (header.area == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Name":
                            if (header.name == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Finish":
                            if (header.finish == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Class":
                            if (header.classNumber == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Part count":
                            // The part count here is the number of serials in the label's
                            // subgroup.
                            if (header.partCount == true)
                                wsrow1.Cells.Add(new WorksheetCell(serial1.Count.ToString(), DataType.Number));
                            break;
                        case "Reference line":
                            if (header.referenceLine == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Geometery in Local coordinates":
                            if (header.geometryLocal == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Geometery in Global coordinates":
                            if (header.geometryGlobal == true)
                                wsrow1.Cells.Add();
                            break;
                        case "Changes to bolts":
                            if (header.boltsChanged == true)
                                wsrow1.Cells.Add();
                            break;
                    }
                }
                wsrow1 = ws1.Table.Rows.Add();
                // The assembly row is written only for labels found in ReportLabels. Its part
                // number comes from position 1 of the ContourRows entry rather than from PP.
                if (MarkExistsInAssemblyGroup)
                {
                    for (int columnIndex = 0; columnIndex < propertiesList.Count; columnIndex++)
                    {
                        switch (propertiesList[columnIndex])
                        {
                            case "PartID":
                                if (header.partsId == true)
                                    wsrow1.Cells.Add(new WorksheetCell(assemblystring, DataType.String));
                                break;
                            case "OriginOfPart":
                                {
                                    if (header.originNew == true)
                                    {
                                        wsrow1.Cells.Add(Localization.GetText("assembly original"));
                                    }
                                    break;
                                }
                            case "PartNumber":
                                if (header.partNumber == true)
                                    wsrow1.Cells.Add(new WorksheetCell(VECchg[1].ToString(), DataType.String));
                                break;
                            case "AssemblyNumber":
                                if (header.assemblyNumber == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Phase":
                                if (header.phase == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Profile":
                                if (header.profile == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Material":
                                if (header.material == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Length":
                                if (header.length == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Weight":
                                if (header.weight == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Volume":
                                if (header.volume == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Area":
                                if (header.area == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Name":
                                if (header.name == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Finish":
                                if (header.finish == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Class":
                                if (header.classNumber == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Part count":
                                // The count is the number of serials in the assembly group taken
                                // from ObjectGroups.
                                if (header.partCount == true)
                                    wsrow1.Cells.Add(new WorksheetCell(assemblyserial.Count.ToString(), DataType.Number));
                                break;
                            case "Reference line":
                                if (header.referenceLine == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Geometery in Local coordinates":
                                if (header.geometryLocal == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Geometery in Global coordinates":
                                if (header.geometryGlobal == true)
                                    wsrow1.Cells.Add();
                                break;
                            case "Changes to bolts":
                                if (header.boltsChanged == true)
                                    wsrow1.Cells.Add();
                                break;
                        }
                    }
                    // This extra row is added only inside the branch, so labels without an
                    // assembly group get one row fewer.
                    wsrow1 = ws1.Table.Rows.Add();
                }
                // The count passed on is the bolt marks plus the part serials minus the assembly
                // serials. For example, 5 bolt marks, 3 part serials and 2 assembly serials give 5
                // + 3 - 2 = 6. For a label with no assembly group, 5 and 3 give 8.
                AddSummaryRow(ref wsrow1, ref ws1, ref wb1, boltMarks.Count + serial1.Count - assemblyserial.Count, propertiesList, header);
            }
            // Adds an empty row after each label's block. wsrow1 ends on a new row for the next
            // label or for the caller.
            wsrow1 = ws1.Table.Rows.Add();
        }
    }
    /// <summary>
    /// Writes one part-group row for biwString and then removes that entry from revTables.
    /// revTables and rowNumber are passed by ref so the caller sees both the shortened lists and
    /// the updated running count.
    /// </summary>
    private void WriteAndRemovePart(ref WorksheetRow wsrow1, ref Worksheet ws1, ref Workbook wb1, List<string> propertiesList, PartHeader header, ReportLoader convert, ref ExportBuffers revTables, string biwString, ref int rowNumber)
    {
        int j1;
        // biwString must be present in LabelNames. If it is missing, FindIndex returns -1 and the
        // ObjectSubgroups lookup below throws. With duplicate labels only the first match is used
        // and removed.
        int PropertyIndex = revTables.LabelNames.FindIndex(mark => mark.CompareTo(biwString) == 0);
        {
            string PropertyValue1 = "";

            List<int> serial1 = revTables.ObjectSubgroups[PropertyIndex];
            // The count is taken before the entry is removed at the end, so the written value and
            // the rowNumber step both use this label's subgroup.
            int serial1Count = serial1.Count;

            PropertyValue1 = "";
            // The serials are joined in their stored order and are not sorted here. [4, 1] stays
            // "4 1".
            for (j1 = 0; j1 < serial1.Count; j1++)
            {
                PropertyValue1 = PropertyValue1 + serial1[j1];
                if (j1 != serial1.Count - 1)
                {
                    PropertyValue1 = PropertyValue1 + " ";
                }

            }

            //add group summary
            for (j1 = 0; j1 < propertiesList.Count; j1++)
            {
                switch (propertiesList[j1])
                {
                    case "PartID":
                        if (header.partsId == true)
                            wsrow1.Cells.Add(new WorksheetCell(PropertyValue1, DataType.String));
                        break;
                    case "OriginOfPart":
                        {
                            if (header.originNew == true)
                            {
                                wsrow1.Cells.Add(new WorksheetCell(Localization.GetText("part original"), DataType.String));
                            }
                            break;
                        }
                    case "PartNumber":
                        if (header.partNumber == true)
                            wsrow1.Cells.Add();
                        break;
                    case "AssemblyNumber":
                        if (header.assemblyNumber == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Phase":
                        if (header.phase == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Profile":
                        if (header.profile == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Material":
                        if (header.material == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Length":
                        if (header.length == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Weight":
                        if (header.weight == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Volume":
                        if (header.volume == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Area":
                        if (header.area == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Name":
                        if (header.name == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Finish":
                        if (header.finish == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Class":
                        if (header.classNumber == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Part count":
                        if (header.partCount == true)
                        {
                            wsrow1.Cells.Add(new WorksheetCell(serial1Count.ToString(), DataType.Number));
                            // rowNumber grows by the subgroup size only when the part count column
                            // is enabled. With that column hidden, the running count is left
                            // unchanged.
                            rowNumber = rowNumber + serial1Count;
                        }
                        break;
                    case "Reference line":
                        if (header.referenceLine == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Geometery in Local coordinates":
                        if (header.geometryLocal == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Geometery in Global coordinates":
                        if (header.geometryGlobal == true)
                            wsrow1.Cells.Add();
                        break;
                    case "Changes to bolts":
                        if (header.boltsChanged == true)
                            wsrow1.Cells.Add();
                        break;
                }
            }
            // Starts the next row. The row just filled stays in the sheet, and the new one is
            // handed back through wsrow1.
            wsrow1 = ws1.Table.Rows.Add();

            // LabelNames and ObjectSubgroups are removed at the same index so the two lists stay
            // aligned. A later call for the same label will no longer find this entry.
            revTables.LabelNames.RemoveAt(PropertyIndex);
            revTables.ObjectSubgroups.RemoveAt(PropertyIndex);
        }
    }
}
