/*
 * Writes comma-separated text rows for the parts section of a revision report to a StreamWriter.
 * Every method walks `parties`, a list of column names, and adds a cell only for columns whose
 * PartHeader flag is set, so the rows in a block share the same columns in `parties` order.
 * WritePartRows writes, per label, a row of bolt sub-ids read from SQLite, a row of new ids and,
 * when the label has an original group, a row of original ids. WriteAndRemoveRows writes one
 * label's row and drops that label from the parallel LabelNames and ObjectSubgroups lists, while
 * WriteHeaderLine and WriteSummaryLine build rows from `sum_data`. The `ref int sum` parameters
 * accumulate part counts across calls, and several id lists, `sum_data` among them, are sorted in
 * place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using CarlosAg.ExcelXmlWriter;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using RevisionToolReport;
using Tekla.Structures.Geometry3d;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// For each entry of buffers.LabelNames, writes two or three rows plus a WriteColumnHeader call
    /// and a blank line. Row data comes from NoteRows, buffers' id groups and a Bolts query
    /// filtered by the label and by the `sum_data` entry at the part list's selected index.
    /// </summary>
    private void WritePartRows(ref StreamWriter fw, List<String> parties, PartHeader ph, ReportLoader loader, ExportBuffers buffers, List<int> sum_data)
    {
        // With an empty NoteRows the method writes nothing at all, not even column headers.
        int dataRate = NoteRows.Count;

        if (dataRate > 0)
        {
            // One selected index serves every label, so all Bolts queries below filter on the same
            // rdataid value.
            int selectedIndex = GetSelectedIndex(partList);
            // LabelNames and ObjectSubgroups are parallel lists: entry j of each describes the
            // same label, which is why j indexes both.
            for (int j = 0; j < buffers.LabelNames.Count; j++)
            {
                String label = buffers.LabelNames[j];
                String temp = null;
                // The label's position in ReportNames selects its NoteRows entry further down, so
                // every label must also appear in ReportNames; a missing one yields -1, and
                // reading NoteRows at -1 throws ArgumentOutOfRangeException.
                int seachedIndex = buffers.ReportNames.FindIndex(delegate(String word) { return word == label; });
                temp = "";
                List<int> tempSubList = buffers.ObjectSubgroups[j];
                // The list is sorted in place, so the buffer keeps the sorted order afterwards.
                // Ids are then joined with ";" and closed with ",": [7,3,5] becomes "3;5;7," and
                // an empty list leaves `temp` as "".
                tempSubList.Sort();
                for (int forindex = 0; forindex < tempSubList.Count; forindex++)
                {
                    temp = temp + tempSubList[forindex];
                    if (forindex == tempSubList.Count - 1)
                        temp = temp + ",";
                    else
                        temp = temp + ";";
                }

                // `isHolded` is true only for labels found in ObjectNames, and it alone decides
                // whether the third, original-ids row is built and written.
                bool isHolded = false;
                String holdedSubTemp = "";
                // Starting with an empty list keeps holdedSubList.Count at 0 for labels without an
                // original group, so the count passed to WriteColumnHeader subtracts nothing for
                // them.
                List<int> holdedSubList = new List<int>();
                if (buffers.ObjectNames.Contains(label))
                {
                    // The label is recorded in processedKeys whenever it has an original group.
                    processedKeys.Add(label);
                    isHolded = true;
                    int changedIndex = buffers.ReportLabels.FindIndex(delegate(String word) { return word == label; });
                    holdedSubTemp = "";
                    // ObjectGroups runs parallel to ObjectNames, so the label's original ids are
                    // found by its ObjectNames index. Like the list above, it is sorted in place.
                    holdedSubList = buffers.ObjectGroups[buffers.ObjectNames.IndexOf(label)];
                    holdedSubList.Sort();
                    for (int forindex = 0; forindex < holdedSubList.Count; forindex++)
                    {
                        holdedSubTemp = holdedSubTemp + holdedSubList[forindex];
                        if (forindex == holdedSubList.Count - 1)
                            holdedSubTemp = holdedSubTemp + ",";
                        else
                            holdedSubTemp = holdedSubTemp + ";";
                    }
                }

                // Both variables gather the same subid values from the query: the list supplies
                // the count for the Part Count column and the header call, the string supplies the
                // Parts ID cell.
                List<String> addedPart_Bolt = new List<string>();
                String addedPart_subPart = "";

                SQLiteCommand comd = new SQLiteCommand();
                comd.Connection = Connection;
                // The label and the selected `sum_data` value are bound as parameters, not pasted
                // into the SQL text.
                comd.CommandText = "select subid from Bolts where mainpart = @mainpart AND rdataid = @rdataid;";
                comd.Parameters.AddWithValue("@mainpart", label);
                comd.Parameters.AddWithValue("@rdataid", sum_data[selectedIndex].ToString());
                SQLiteDataReader SQLReader = comd.ExecuteReader();

                while (SQLReader.Read())
                {
                    // A ";" goes before every id but the first, and no trailing comma is added
                    // here; the Parts ID case appends it, so zero rows produce an empty cell.
                    if (addedPart_subPart != "")
                        addedPart_subPart = addedPart_subPart + ";";
                    addedPart_subPart = addedPart_subPart + SQLReader[0].ToString();
                    addedPart_Bolt.Add(SQLReader[0].ToString());
                }

                // Closing the reader here ends this label's result set before the loop runs a new
                // command for the next label.
                SQLReader.Close();

                // The NoteRows entry is read by fixed positions: 1 part number, 2 assembly number,
                // 3 phase, 4 profile, 5 material, 6 length, 7 weight, 8 volume, 9 surface area, 10
                // name, 11 finish, 12 class number.
                ArrayList SQLData = NoteRows[seachedIndex] as ArrayList;

                // Three rows are built side by side, one cell per enabled column each: PartsID
                // from the Bolts query, newAmount from the new ids and originAmount from the
                // original ids.
                String PartsID = "";
                String originAmount = "";
                String newAmount = "";

                // Cells follow the order of `parties`, not the order of the cases; a name that
                // matches no case falls to `default` and adds no cell to any row.
                for (int index = 0; index < parties.Count; index++)
                {
                    switch (parties[index])
                    {
                        case "Parts ID":
                            // `continue` skips the column in all three rows, so a disabled column
                            // leaves no empty cell behind.
                            if (ph.partsId == false) continue;
                            // Trimming and re-adding the comma gives exactly one separator whether
                            // `temp` is "3;5;7," or empty, so an empty id list still produces an
                            // empty cell.
                            newAmount = newAmount + temp.TrimEnd(',') + ",";
                            PartsID = PartsID + addedPart_subPart + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + holdedSubTemp.TrimEnd(',') + ",";
                            }
                            break;
                        case "Origin":
                            if (ph.originNew == false) continue;
                            // The Origin column holds a localized label in each row, each looked
                            // up by its own shared resource key.
                            PartsID = PartsID + base.Localization.GetText(ResourceLoader.GetSharedValue(8310)) + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + base.Localization.GetText(ResourceLoader.GetSharedValue(9695)) + ",";
                            }
                            newAmount = newAmount + base.Localization.GetText(ResourceLoader.GetSharedValue(8745)) + ",";
                            break;
                        case "Part Number":
                            if (ph.partNumber == false) continue;
                            // Only the bolt row carries the part's attributes; the new and
                            // original rows get empty cells under these columns.
                            PartsID = PartsID + SQLData[1].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Class Number":
                            if (ph.classNumber == false) continue;
                            PartsID = PartsID + SQLData[12].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Finish":
                            if (ph.finish == false) continue;
                            PartsID = PartsID + SQLData[11].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Assembly Number":
                            if (ph.assemblyNumber == false) continue;
                            PartsID = PartsID + SQLData[2].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Phase":
                            if (ph.phase == false) continue;
                            PartsID = PartsID + SQLData[3].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Profile":
                            if (ph.profile == false) continue;
                            PartsID = PartsID + SQLData[4].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Material":
                            if (ph.material == false) continue;
                            PartsID = PartsID + SQLData[5].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Length":
                            if (ph.length == false) continue;
                            // Length, weight, volume and area pass the raw text through
                            // loader.ParseScaledValue with the column's own unit and decimal-count
                            // settings from PartHeader.
                            PartsID = PartsID + loader.ParseScaledValue(ph.lengthUnit, SQLData[6].ToString(), ph.lengthDec).ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Weight":
                            if (ph.weight == false) continue;
                            PartsID = PartsID + loader.ParseScaledValue(ph.weightUnit, SQLData[7].ToString(), ph.weightDec).ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Volume":
                            if (ph.volume == false) continue;
                            PartsID = PartsID + loader.ParseScaledValue(ph.volumeUnit, SQLData[8].ToString(), ph.volumeDec).ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Surface Area":
                            if (ph.area == false) continue;
                            PartsID = PartsID + loader.ParseScaledValue(ph.areaUnit, SQLData[9].ToString(), ph.areaDec).ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Name":
                            if (ph.name == false) continue;
                            PartsID = PartsID + SQLData[10].ToString() + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Part Count":
                            if (ph.partCount == false) continue;
                            // Part Count shows the size of each id set in its own row: new ids,
                            // bolt sub-ids and original ids.
                            newAmount = newAmount + Convert.ToString(tempSubList.Count) + ",";
                            PartsID = PartsID + Convert.ToString(addedPart_Bolt.Count) + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + Convert.ToString(holdedSubList.Count) + ",";
                            }
                            break;
                        case "Bolts Changed":
                            if (ph.boltsChanged == false) continue;
                            // Bolts Changed and the three geometry columns carry no data here, but
                            // still emit empty cells in every row so later cells stay under their
                            // headers.
                            PartsID = PartsID + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Geometry: Reference line":
                            if (ph.referenceLine == false) continue;
                            PartsID = PartsID + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Geometry: Local bounding box":
                            if (ph.geometryLocal == false) continue;
                            PartsID = PartsID + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        case "Geometry: Global bounding box":
                            if (ph.geometryGlobal == false) continue;
                            PartsID = PartsID + ",";
                            newAmount = newAmount + ",";
                            if (isHolded == true)
                            {
                                originAmount = originAmount + ",";
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Rows go out in a fixed order: bolt row, new-ids row, then the original-ids row
                // only for labels in ObjectNames.
                fw.WriteLine(PartsID);
                fw.WriteLine(newAmount);
                if (isHolded == true)
                {
                    fw.WriteLine(originAmount);
                }
                // The count is bolts plus new ids minus original ids; for example, 2 bolts, 5 new
                // and 3 original ids give 2 + 5 - 3 = 4.
                WriteColumnHeader(ref fw, addedPart_Bolt.Count + tempSubList.Count - holdedSubList.Count, parties, ph);
                // The empty line separates one label's block from the next.
                fw.WriteLine();
            }
        }
    }

    /// <summary>
    /// Writes one row for the label `tempEqualSub`, fills only the Parts ID, Origin and Part Count
    /// columns, adds its id count to `sum`, then removes the label from LabelNames and
    /// ObjectSubgroups.
    /// </summary>
    private void WriteAndRemoveRows(ref StreamWriter fw, List<String> parties, PartHeader ph, ReportLoader loader, ref ExportBuffers buffers, String tempEqualSub, ref int sum)
    {
        // The label must be present in LabelNames; otherwise the index is -1 and reading
        // ObjectSubgroups at -1 throws ArgumentOutOfRangeException.
        int locaded_search = buffers.LabelNames.FindIndex(delegate(String word) { return word == tempEqualSub; });
        String PartsID = "";
        // Unlike WritePartRows, this list is not sorted first, so ids are written in their stored
        // order.
        List<int> newSub = buffers.ObjectSubgroups[locaded_search];
        int countOfPiece = newSub.Count;

        for (int index = 0; index < parties.Count; index++)
        {
            switch (parties[index])
            {
                case "Parts ID":
                    if (ph.partsId == false) continue;
                    // Ids are joined with ";" and closed with ","; for an empty list the loop adds
                    // nothing, so this row then has no Parts ID cell at all.
                    for (int forindex = 0; forindex < newSub.Count; forindex++)
                    {
                        PartsID = PartsID + newSub[forindex];
                        if (forindex == newSub.Count - 1)
                            PartsID = PartsID + ",";
                        else
                            PartsID = PartsID + ";";
                    }
                    break;
                case "Origin":
                    if (ph.originNew == false) continue;
                    // The Origin text uses the same resource key as the new-ids row in
                    // WritePartRows.
                    PartsID = PartsID + base.Localization.GetText(ResourceLoader.GetSharedValue(8745)) + ",";
                    break;
                case "Part Number":
                    if (ph.partNumber == false) continue;
                    // Attribute columns get empty cells so Part Count and later columns stay
                    // aligned with the header.
                    PartsID = PartsID + ",";
                    break;
                case "Profile":
                    if (ph.profile == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Class Number":
                    if (ph.classNumber == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Finish":
                    if (ph.finish == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Assembly Number":
                    if (ph.assemblyNumber == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Phase":
                    if (ph.phase == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Material":
                    if (ph.material == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Length":
                    if (ph.length == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Weight":
                    if (ph.weight == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Volume":
                    if (ph.volume == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Surface Area":
                    if (ph.area == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Name":
                    if (ph.name == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Part Count":
                    if (ph.partCount == false) continue;
                    // The piece count is written and also added to the caller's running total
                    // through `sum`.
                    PartsID = PartsID + countOfPiece + ",";
                    sum = sum + countOfPiece;
                    break;
                case "Bolts Changed":
                    if (ph.boltsChanged == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Geometry: Reference line":
                    if (ph.referenceLine == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Geometry: Local bounding box":
                    if (ph.geometryLocal == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Geometry: Global bounding box":
                    if (ph.geometryGlobal == false) continue;
                    PartsID = PartsID + ",";
                    break;
                default:
                    break;
            }
        }
        fw.WriteLine(PartsID);
        // Both lists are cut at the same index, which keeps them parallel for later position-based
        // reads such as ObjectSubgroups[j] in WritePartRows.
        buffers.LabelNames.RemoveAt(locaded_search);
        buffers.ObjectSubgroups.RemoveAt(locaded_search);
    }

    /// <summary>
    /// Writes one row from `cellValues` and `sum_data`, where `valueIndex` tracks which cellValues
    /// entry belongs to the current column.
    /// </summary>
    private void WriteHeaderLine(ref StreamWriter fw, List<String> cellValues, List<String> parties, PartHeader ph, List<int> sum_data)
    {
        String tempEqualSub = "";
        // `valueIndex` rises by one per `parties` entry. Enabled Origin, Bolts Changed and Part
        // Count take back that step, since they read no cell; enabled geometry columns skip
        // further cells (reference line and global box 3 more, local box 2 more). For ["Parts
        // ID","Origin","Part Number"], all enabled, Part Number reads cellValues[1].
        int valueIndex = 0;

        for (int index = 0; index < parties.Count; index++)
        {
            switch (parties[index])
            {
                case "Parts ID":
                    // `break`, unlike `continue` in the other methods, still reaches the increment
                    // below, so a disabled column consumes one cellValues slot.
                    if (ph.partsId == false) break;
                    // Sorting changes the caller's `sum_data` list in place; ids are joined as
                    // "2;4;9," with a single trailing comma.
                    sum_data.Sort();
                    for (int dd = 0; dd < sum_data.Count; dd++)
                    {
                        tempEqualSub = tempEqualSub + sum_data[dd];
                        if (dd == sum_data.Count - 1)
                            tempEqualSub = tempEqualSub + ",";
                        else
                            tempEqualSub = tempEqualSub + ";";
                    }
                    break;
                case "Origin":
                    if (ph.originNew == false) break;
                    // The decrement cancels the loop's increment, because Origin takes its text
                    // from resources, not from `cellValues`.
                    tempEqualSub = tempEqualSub + base.Localization.GetText(ResourceLoader.GetSharedValue(8310)) + ",";
                    valueIndex--;
                    break;
                case "Part Number":
                    if (ph.partNumber == false) break;
                    // Each attribute column copies the cellValues entry at the current position
                    // into its cell.
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Assembly Number":
                    if (ph.assemblyNumber == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Phase":
                    if (ph.phase == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Profile":
                    if (ph.profile == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Material":
                    if (ph.material == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Length":
                    if (ph.length == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Weight":
                    if (ph.weight == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Volume":
                    if (ph.volume == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Surface Area":
                    if (ph.area == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Name":
                    if (ph.name == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Finish":
                    if (ph.finish == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Class Number":
                    if (ph.classNumber == false) break;
                    tempEqualSub = tempEqualSub + cellValues[valueIndex] + ",";
                    break;
                case "Geometry: Reference line":
                    if (ph.referenceLine == false) break;
                    // The empty cell stands for the whole geometry group, while the extra steps
                    // pass over the group's remaining cellValues entries.
                    tempEqualSub = tempEqualSub + ",";
                    valueIndex = valueIndex + 3;
                    break;
                case "Geometry: Local bounding box":
                    if (ph.geometryLocal == false) break;
                    tempEqualSub = tempEqualSub + ",";
                    valueIndex = valueIndex + 2;
                    break;
                case "Geometry: Global bounding box":
                    if (ph.geometryGlobal == false) break;
                    tempEqualSub = tempEqualSub + ",";
                    valueIndex = valueIndex + 3;
                    break;
                case "Bolts Changed":
                    if (ph.boltsChanged == false) break;
                    tempEqualSub = tempEqualSub + ",";
                    // Bolts Changed writes an empty cell and consumes no cellValues entry.
                    valueIndex--;
                    break;
                case "Part Count":
                    if (ph.partCount == false) break;
                    // Part Count is the number of ids in `sum_data`, and reads nothing from
                    // `cellValues`.
                    tempEqualSub = tempEqualSub + sum_data.Count + ",";
                    valueIndex--;
                    break;
                default:
                    break;
            }
            // The increment is shared by all cases, which is why the adjustments above are
            // relative to one step.
            valueIndex++;
        }
        fw.WriteLine(tempEqualSub);
    }

    /// <summary>
    /// Writes one row listing the `sum_data` ids that belong neither to any nested group of this
    /// part nor to buffers.ObjectIds, with their count in Part Count, which is also added to `sum`.
    /// </summary>
    private void WriteSummaryLine(ref StreamWriter fw, List<String> cellValues, List<String> parties, PartHeader ph, List<int> sum_data, ExportBuffers buffers, int partIndex, ref int sum)
    {
        // All nested groups of the part at `partIndex` are flattened into one list so a single
        // Contains check covers them.
        List<int> nestedIds = new List<int>();
        List<List<int>> nestedGroups = buffers.NestedObjectGroups[partIndex];
        for (int aa = 0; aa < nestedGroups.Count; aa++)
        {
            List<int> group = nestedGroups[aa];
            for (int bb = 0; bb < group.Count; bb++)
            {
                nestedIds.Add(group[bb]);
            }
        }

        int countOfSub = 0;
        String PartsID = "";
        // Sorting in place here also reorders the caller's `sum_data`, and it makes the listed ids
        // ascend.
        sum_data.Sort();
        String subID = "";
        for (int cc = 0; cc < sum_data.Count; cc++)
        {
            // Example: `sum_data` [4,2,9], nested ids {2}, ObjectIds {9}: after sorting [2,4,9]
            // only 4 passes, so subID is "4" and countOfSub is 1.
            if (!nestedIds.Contains(sum_data[cc]) && !buffers.ObjectIds.Contains(sum_data[cc]))
            {
                if (subID != "")
                    subID = subID + ";";
                subID = subID + sum_data[cc];
                countOfSub++;
            }
        }

        for (int index = 0; index < parties.Count; index++)
        {
            switch (parties[index])
            {
                case "Parts ID":
                    if (ph.partsId == false) continue;
                    // Unlike WriteAndRemoveRows, the comma is always appended, so with no
                    // remaining ids the row still has an empty Parts ID cell.
                    PartsID = PartsID + subID + ",";
                    break;
                case "Origin":
                    if (ph.originNew == false) continue;
                    // This Origin cell uses a resource key of its own, different from those used
                    // for the other rows.
                    PartsID = PartsID + base.Localization.GetText(ResourceLoader.GetSharedValue(17751)) + ",";
                    break;
                case "Part Number":
                    if (ph.partNumber == false) continue;
                    // All other columns get empty cells, so only Parts ID, Origin and Part Count
                    // carry data in this row.
                    PartsID = PartsID + ",";
                    break;
                case "Assembly Number":
                    if (ph.assemblyNumber == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Phase":
                    if (ph.phase == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Profile":
                    if (ph.profile == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Material":
                    if (ph.material == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Length":
                    if (ph.length == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Weight":
                    if (ph.weight == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Volume":
                    if (ph.volume == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Surface Area":
                    if (ph.area == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Name":
                    if (ph.name == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Finish":
                    if (ph.finish == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Class Number":
                    if (ph.classNumber == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Geometry: Reference line":
                    if (ph.referenceLine == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Geometry: Local bounding box":
                    if (ph.geometryLocal == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Geometry: Global bounding box":
                    if (ph.geometryGlobal == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Bolts Changed":
                    if (ph.boltsChanged == false) continue;
                    PartsID = PartsID + ",";
                    break;
                case "Part Count":
                    if (ph.partCount == false) continue;
                    // The remaining-id count goes into the cell and is added to the caller's
                    // running total through `sum`.
                    PartsID = PartsID + countOfSub + ",";
                    sum = sum + countOfSub;
                    break;
                default:
                    break;
            }
        }
        // The row is written as one line with a trailing comma after its last cell.
        fw.WriteLine(PartsID);
    }
}
