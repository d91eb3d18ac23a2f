/*
 * Writes the part sections of the revision report as text lines to a StreamWriter, with cells
 * joined by the shared value 8435. Values come from the form's ContourRows records, the
 * ExportBuffers grouping lists and SQLite queries on the form's Connection. WritePartSection,
 * WriteAndRemoveGroup and WriteColumnHeaders each walk settinglist in order, map each setting name
 * to a case number and emit a cell only when the matching PartHeader flag is set. So settinglist
 * fixes the column order and ph decides which columns appear. ObjectNames stays aligned index for
 * index with ObjectGroups, and ContourRows is looked up by a position in ReportLabels.
 * WriteGroupedParts queries one row at a time and passes each result to AppendChangeDetails, which
 * carries changeRows and changeCount across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

using CarlosAg.ExcelXmlWriter;
using Font = CarlosAg.ExcelXmlWriter.Font;

using System.Data.SQLite;

using Tekla.Structures;
using Tekla.Structures.Datatype;

using RevisionToolReport;

using TSU = Tekla.Structures.Model.UI;
using DInput = Tekla.Structures.Dialog.UIControls;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Writes two lines per attribute group: a content line of values from ContourRows and the
    /// query, and a detail line with group-level cells, followed by a header block and a blank
    /// line. Groups whose name is already in processedKeys are skipped. The shared ContourRows must
    /// be filled before the call.
    /// </summary>
    private void WritePartSection(ref StreamWriter sw, List<string> settinglist, PartHeader ph, ReportLoader report, ExportBuffers buffers, List<int> attributesColPos)
    {
        // Without any ContourRows there is no record to read values from, so nothing is written,
        // not even headers.
        if (ContourRows.Count <= 0)
            return;

        // The selected partList index picks which entry of attributesColPos feeds the SQL text for
        // every group in this call.
        int selectedIndex = GetSelectedIndex(partList);

        // ObjectNames and ObjectGroups are parallel lists, so y indexes both the group name and
        // its row list.
        for (int y = 0; y < buffers.ObjectNames.Count; y++)
        {
            string attribute = buffers.ObjectNames[y];
            // ContourRows is aligned with ReportLabels, not with ObjectNames, so the record
            // position is looked up by name. FindIndex gives -1 when the name is absent from
            // ReportLabels, so every group name is expected to have a label there.
            int attributePos = buffers.ReportLabels.FindIndex(o => o == attribute);

            string partsID = "";
            // This is the list stored in buffers, not a copy, so the Sort below reorders it in
            // ObjectGroups for any later reader.
            List<int> selectedRows = buffers.ObjectGroups[y];
            selectedRows.Sort();

            // Joins the sorted row numbers with shared value 9872 and ends with 8435. For example,
            // rows [5, 2, 9] sort to [2, 5, 9] and give "2", 9872, "5", 9872, "9", 8435. An empty
            // group leaves partsID as an empty string.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                partsID = partsID + selectedRows[i];

                if (i == selectedRows.Count - 1)
                    partsID += ResourceLoader.GetSharedValue(8435);
                else
                    partsID += ResourceLoader.GetSharedValue(9872);
            }

            // The check comes after partsID is built but before any query runs or anything is
            // written, so a key in processedKeys produces no output for this group.
            if (processedKeys.Contains(attribute))
                continue;

            string detailString = "";
            List<string> idList = new List<string>();
            string erect = "";

            // The SQL text is built from shared values, the group name and the column number
            // chosen by the partList selection.
            SQLiteCommand Command1 = new SQLiteCommand();
            Command1.Connection = Connection;
            Command1.CommandText = ResourceLoader.GetSharedValue(17915) + attribute + ResourceLoader.GetSharedValue(16454) + attributesColPos[selectedIndex].ToString() + ResourceLoader.GetSharedValue(17835);

            SQLiteDataReader SQLiteReader2 = Command1.ExecuteReader();

            // Only the first column of each result row is read. erect joins those values with
            // shared value 9872, and idList keeps them one by one so their count can be used
            // later.
            while (SQLiteReader2.Read())
            {
                // A separator goes only between values, so one result gives just that value and no
                // result leaves erect empty.
                if (erect != "")
                    erect += ResourceLoader.GetSharedValue(9872);

                erect = erect + SQLiteReader2[0].ToString();
                idList.Add(SQLiteReader2[0].ToString());
            }

            SQLiteReader2.Close();

            // The record fields used below are read at positions 0 through 12, so the record must
            // hold at least 13 entries once any of those columns is on.
            ArrayList partArray = ContourRows[attributePos] as ArrayList;
            string mark = "";
            string contentString = "";

            // Iterating settinglist rather than the dictionary makes the user's setting order the
            // column order of both output lines.
            for (int c = 0; c < settinglist.Count; c++)
            {
                string item = settinglist[c];

                // Null entries in settinglist add no cell to either line.
                if (item == null)
                    continue;

                // Maps each setting name to a case number. WriteAndRemoveGroup uses the same
                // numbering, but WriteColumnHeaders numbers the same names differently.
                var dictionary = new Dictionary<string, int>(19)
                {
                    { ResourceLoader.GetSharedValue(8216), 0 },
                    { ResourceLoader.GetSharedValue(8219), 1 },
                    { ResourceLoader.GetSharedValue(8238), 2 },
                    { ResourceLoader.GetSharedValue(8242), 3 },
                    { ResourceLoader.GetSharedValue(9154), 4 },
                    { ResourceLoader.GetSharedValue(9160), 5 },
                    { ResourceLoader.GetSharedValue(9168), 6 },
                    { ResourceLoader.GetSharedValue(9177), 7 },
                    { ResourceLoader.GetSharedValue(9184), 8 },
                    { ResourceLoader.GetSharedValue(9199), 9 },
                    { ResourceLoader.GetSharedValue(9206), 10 },
                    { ResourceLoader.GetSharedValue(9203), 11 },
                    { ResourceLoader.GetSharedValue(9208), 12 },
                    { ResourceLoader.GetSharedValue(9095), 13 },
                    { ResourceLoader.GetSharedValue(17904), 14 },
                    { ResourceLoader.GetSharedValue(9101), 15 },
                    { ResourceLoader.GetSharedValue(9124), 16 },
                    { ResourceLoader.GetSharedValue(9139), 17 },
                    { ResourceLoader.GetSharedValue(9035), 18 }
                };

                // A name missing from the map adds no cell, just like a null entry.
                bool present = dictionary.TryGetValue(item, out int val);

                if (present == true)
                {
                    switch (val)
                    {
                        case 0:
                            // Content gets the joined query IDs. Detail gets partsID, which
                            // already ends in 8435, so no extra separator is added there. For an
                            // empty group this column adds nothing to the detail line.
                            if (ph.partsId == true)
                            {
                                contentString = contentString + erect + ResourceLoader.GetSharedValue(8435);
                                detailString += partsID;
                                mark = Localization.GetText(ResourceLoader.GetSharedValue(8709)) + ResourceLoader.GetSharedValue(8713);
                                mark = mark + partArray[0].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 1:
                            // This column puts localized captions on both lines instead of record
                            // values.
                            if (ph.originNew == true)
                            {
                                detailString = detailString + Localization.GetText(ResourceLoader.GetSharedValue(9695)) + ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + Localization.GetText(ResourceLoader.GetSharedValue(8310)) + ResourceLoader.GetSharedValue(8435);
                            }
                            break;

                        case 2:
                            // Cases 2 through 13 follow one pattern: the content cell holds record
                            // field (case number minus one) and the detail line gets an empty
                            // cell. Case 2 reads field 1 and case 13 reads field 12.
                            if (ph.partNumber == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[1].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[1].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 3:
                            if (ph.assemblyNumber == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[2].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[2].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 4:
                            if (ph.phase == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[3].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[3].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 5:
                            if (ph.profile == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[4].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[4].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 6:
                            if (ph.material == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[5].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[5].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 7:
                            // Cases 7 through 10 pass the raw field through
                            // report.ParseScaledValue with the unit and decimal count set in ph
                            // for that quantity, so length, weight, volume and area are printed in
                            // the chosen units and precision.
                            if (ph.length == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + report.ParseScaledValue(ph.lengthUnit, partArray[6].ToString(), ph.lengthDec).ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + report.ParseScaledValue(ph.lengthUnit, partArray[6].ToString(), ph.lengthDec).ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 8:
                            if (ph.weight == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + report.ParseScaledValue(ph.weightUnit, partArray[7].ToString(), ph.weightDec).ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + report.ParseScaledValue(ph.weightUnit, partArray[7].ToString(), ph.weightDec).ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 9:
                            if (ph.volume == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + report.ParseScaledValue(ph.volumeUnit, partArray[8].ToString(), ph.volumeDec).ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + report.ParseScaledValue(ph.volumeUnit, partArray[8].ToString(), ph.volumeDec).ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 10:
                            if (ph.area == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + report.ParseScaledValue(ph.areaUnit, partArray[9].ToString(), ph.areaDec).ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + report.ParseScaledValue(ph.areaUnit, partArray[9].ToString(), ph.areaDec).ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 11:
                            if (ph.name == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[10].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[10].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 12:
                            if (ph.finish == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[11].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[11].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 13:
                            if (ph.classNumber == true)
                            {
                                detailString += ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + partArray[12].ToString() + ResourceLoader.GetSharedValue(8435);
                                mark = mark + partArray[12].ToString() + ResourceLoader.GetSharedValue(5512);
                            }
                            break;

                        case 14:
                            // Detail shows how many rows the group holds, and content shows how
                            // many IDs the query returned. For example, 3 grouped rows and 5
                            // returned IDs give cells "3" and "5".
                            if (ph.partCount == true)
                            {
                                detailString = detailString + selectedRows.Count + ResourceLoader.GetSharedValue(8435);
                                contentString = contentString + idList.Count + ResourceLoader.GetSharedValue(8435);
                            }
                            break;

                        case 15:
                            // Cases 15 through 18 only add empty cells to both lines. This keeps
                            // each line's cell count equal to the number of enabled columns.
                            if (ph.referenceLine == true)
                            {
                                contentString += ResourceLoader.GetSharedValue(8435);
                                detailString += ResourceLoader.GetSharedValue(8435);
                            }
                            break;

                        case 16:
                            if (ph.geometryLocal == true)
                            {
                                contentString += ResourceLoader.GetSharedValue(8435);
                                detailString += ResourceLoader.GetSharedValue(8435);
                            }
                            break;

                        case 17:
                            if (ph.geometryGlobal == true)
                            {
                                contentString += ResourceLoader.GetSharedValue(8435);
                                detailString += ResourceLoader.GetSharedValue(8435);
                            }
                            break;

                        case 18:
                            if (ph.boltsChanged == true)
                            {
                                contentString += ResourceLoader.GetSharedValue(8435);
                                detailString += ResourceLoader.GetSharedValue(8435);
                            }
                            break;
                    }
                }
            }

            // The content line is written before the detail line. Both have one cell per enabled
            // column, so their cells line up.
            sw.WriteLine(contentString);
            sw.WriteLine(detailString);

            // The count passed is the number of queried IDs minus the number of grouped rows. For
            // example, 5 IDs and 3 rows pass 2, and a negative value is possible when the query
            // returns fewer IDs.
            WriteColumnHeader(ref sw, idList.Count - selectedRows.Count, settinglist, ph);
            sw.WriteLine();
        }
    }

    /// <summary>
    /// Writes one content line for the named group, then removes that group from ObjectNames and
    /// ObjectGroups. The group must exist in both ObjectNames and ReportLabels. After removal,
    /// every later group's index in those two lists drops by one.
    /// </summary>
    private void WriteAndRemoveGroup(ref StreamWriter sw, List<string> settinglist, PartHeader ph, ReportLoader report, ref ExportBuffers buffers, string attribute, ref int selectedRowsCount)
    {
        int attributePos;
        int attributesColPos;
        ArrayList rec;
        string contentString, partsID;
        int itemCount;
        List<int> selectedRows;

        // attributePos indexes the parallel ObjectNames/ObjectGroups pair, while attributesColPos
        // indexes ReportLabels, which ContourRows is aligned with.
        attributePos = buffers.ObjectNames.FindIndex(o => o == attribute);
        attributesColPos = buffers.ReportLabels.FindIndex(o => o == attribute);

        rec = ContourRows[attributesColPos] as ArrayList;
        partsID = "";
        contentString = "";
        itemCount = 0;
        // itemCount is taken before the loop and is the group's row count written by the part
        // count column.
        selectedRows = buffers.ObjectGroups[attributePos];
        itemCount = selectedRows.Count;

        for (int c = 0; c < settinglist.Count; c++)
        {
            string item = settinglist[c];

            if (item == null)
                continue;

            // Same name-to-case map as in WritePartSection, so the same setting and flag produce
            // the same column here.
            var dictionary = new Dictionary<string, int>(19)
            {
                { ResourceLoader.GetSharedValue(8216), 0 },
                { ResourceLoader.GetSharedValue(8219), 1 },
                { ResourceLoader.GetSharedValue(8238), 2 },
                { ResourceLoader.GetSharedValue(8242), 3 },
                { ResourceLoader.GetSharedValue(9154), 4 },
                { ResourceLoader.GetSharedValue(9160), 5 },
                { ResourceLoader.GetSharedValue(9168), 6 },
                { ResourceLoader.GetSharedValue(9177), 7 },
                { ResourceLoader.GetSharedValue(9184), 8 },
                { ResourceLoader.GetSharedValue(9199), 9 },
                { ResourceLoader.GetSharedValue(9206), 10 },
                { ResourceLoader.GetSharedValue(9203), 11 },
                { ResourceLoader.GetSharedValue(9208), 12 },
                { ResourceLoader.GetSharedValue(9095), 13 },
                { ResourceLoader.GetSharedValue(17904), 14 },
                { ResourceLoader.GetSharedValue(9101), 15 },
                { ResourceLoader.GetSharedValue(9124), 16 },
                { ResourceLoader.GetSharedValue(9139), 17 },
                { ResourceLoader.GetSharedValue(9035), 18 }
            };

            bool present = dictionary.TryGetValue(item, out int val);

            if (present == true)
            {
                switch (val)
                {
                    case 0:
                        // Lists the group's rows in their stored order joined with shared value
                        // 9872, with a final 8435. Unlike WritePartSection, this method does not
                        // sort the list.
                        if (ph.partsId == true)
                        {
                            for (int i = 0; i < selectedRows.Count; i++)
                            {
                                contentString = contentString + selectedRows[i];

                                if (i == selectedRows.Count - 1)
                                    contentString += ResourceLoader.GetSharedValue(8435);
                                else
                                    contentString += ResourceLoader.GetSharedValue(9872);
                            }

                            partsID = Localization.GetText(ResourceLoader.GetSharedValue(8709)) + ResourceLoader.GetSharedValue(8713);
                            partsID = partsID + rec[0].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 1:
                        // The only fixed text on this line is the localized caption also used on
                        // WritePartSection's detail line.
                        if (ph.originNew == true)
                            contentString = contentString + Localization.GetText(ResourceLoader.GetSharedValue(9695)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 2:
                        if (ph.partNumber == true)
                        {
                            // Cases 2 through 13 leave an empty cell on this line, so the group
                            // line lines up under the part columns without repeating their values.
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[1].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 3:
                        if (ph.assemblyNumber == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[2].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 4:
                        if (ph.phase == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[3].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 5:
                        if (ph.profile == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[4].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 6:
                        if (ph.material == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[5].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 7:
                        if (ph.length == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + report.ParseScaledValue(ph.lengthUnit, rec[6].ToString(), ph.lengthDec).ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 8:
                        if (ph.weight == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + report.ParseScaledValue(ph.weightUnit, rec[7].ToString(), ph.weightDec).ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 9:
                        if (ph.volume == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + report.ParseScaledValue(ph.volumeUnit, rec[8].ToString(), ph.volumeDec).ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 10:
                        if (ph.area == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + report.ParseScaledValue(ph.areaUnit, rec[9].ToString(), ph.areaDec).ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 11:
                        if (ph.name == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[10].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 12:
                        if (ph.finish == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[11].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 13:
                        if (ph.classNumber == true)
                        {
                            contentString += ResourceLoader.GetSharedValue(8435);
                            partsID = partsID + rec[12].ToString() + ResourceLoader.GetSharedValue(5512);
                        }
                        break;

                    case 14:
                        // The part count cell holds the number of rows in the group.
                        if (ph.partCount == true)
                            contentString = contentString + itemCount + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 15:
                        // Cases 15 through 18 add empty cells only, which keeps the cell count
                        // equal to the number of enabled columns.
                        if (ph.referenceLine == true)
                            contentString += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 16:
                        if (ph.geometryLocal == true)
                            contentString += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 17:
                        if (ph.geometryGlobal == true)
                            contentString += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 18:
                        if (ph.boltsChanged == true)
                            contentString += ResourceLoader.GetSharedValue(8435);
                        break;
                }
            }
        }

        // This method writes only one line, with no detail line and no headers.
        sw.WriteLine(contentString);

        // Both lists lose the entry at the same index, which keeps ObjectNames and ObjectGroups
        // aligned. Removing only one of them would pair every later name with the wrong row list.
        buffers.ObjectNames.RemoveAt(attributePos);
        buffers.ObjectGroups.RemoveAt(attributePos);
    }

    /// <summary>
    /// Writes two caption lines. The first has captions only above some columns, and the second has
    /// a localized caption for nearly every column. Each enabled column adds exactly one 8435 to
    /// each line, so both lines match the data lines cell for cell.
    /// </summary>
    private void WriteColumnHeaders(ref StreamWriter sw, List<string> settinglist, PartHeader ph)
    {
        string columnHeader = "";

        for (int p = 0; p < settinglist.Count; p++)
        {
            string item = settinglist[p];

            if (item == null)
                continue;

            // In this method the name from shared value 17904 maps to 18, and the next four names
            // map to 14 through 17. Each case's flag follows that shift: case 14 checks
            // referenceLine and case 18 checks partCount. A setting name is still gated by the
            // same PartHeader flag as in the other writers, so any change to this map must move
            // the flag checks with it.
            var dictionary = new Dictionary<string, int>(19)
            {
                { ResourceLoader.GetSharedValue(8216), 0 },
                { ResourceLoader.GetSharedValue(8219), 1 },
                { ResourceLoader.GetSharedValue(8238), 2 },
                { ResourceLoader.GetSharedValue(8242), 3 },
                { ResourceLoader.GetSharedValue(9154), 4 },
                { ResourceLoader.GetSharedValue(9160), 5 },
                { ResourceLoader.GetSharedValue(9168), 6 },
                { ResourceLoader.GetSharedValue(9177), 7 },
                { ResourceLoader.GetSharedValue(9184), 8 },
                { ResourceLoader.GetSharedValue(9199), 9 },
                { ResourceLoader.GetSharedValue(9206), 10 },
                { ResourceLoader.GetSharedValue(9203), 11 },
                { ResourceLoader.GetSharedValue(9208), 12 },
                { ResourceLoader.GetSharedValue(9095), 13 },
                { ResourceLoader.GetSharedValue(9101), 14 },
                { ResourceLoader.GetSharedValue(9124), 15 },
                { ResourceLoader.GetSharedValue(9139), 16 },
                { ResourceLoader.GetSharedValue(9035), 17 },
                { ResourceLoader.GetSharedValue(17904), 18 }
            };

            bool present = dictionary.TryGetValue(item, out int val);

            if (present == true)
            {
                switch (val)
                {
                    // Only some columns get a caption on this first line; the rest add an empty
                    // cell so later captions stay in place.
                    case 0:
                        if (ph.partsId == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 1:
                        if (ph.originNew == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 2:
                        // Part number and assembly number get first-line captions from different
                        // shared values, 9049 and 9059.
                        if (ph.partNumber == true) columnHeader = columnHeader + Localization.GetText(ResourceLoader.GetSharedValue(9049)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 3:
                        if (ph.assemblyNumber == true) columnHeader = columnHeader + Localization.GetText(ResourceLoader.GetSharedValue(9059)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 4:
                        if (ph.phase == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 5:
                        if (ph.profile == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 6:
                        if (ph.material == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 7:
                        if (ph.length == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 8:
                        if (ph.weight == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 9:
                        if (ph.volume == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 10:
                        if (ph.area == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 11:
                        if (ph.name == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 12:
                        if (ph.finish == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 13:
                        if (ph.classNumber == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 14:
                        if (ph.referenceLine == true) columnHeader = columnHeader + Localization.GetText(ResourceLoader.GetSharedValue(9073)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 15:
                        if (ph.geometryLocal == true) columnHeader = columnHeader + Localization.GetText(ResourceLoader.GetSharedValue(8960)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 16:
                        // Local and global geometry use the same first-line caption, shared value
                        // 8960.
                        if (ph.geometryGlobal == true) columnHeader = columnHeader + Localization.GetText(ResourceLoader.GetSharedValue(8960)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 17:
                        if (ph.boltsChanged == true) columnHeader = columnHeader + Localization.GetText(ResourceLoader.GetSharedValue(8982)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 18:
                        if (ph.partCount == true) columnHeader += ResourceLoader.GetSharedValue(8435);
                        break;
                }
            }
        }

        // The first caption line is written before the item line is started.
        sw.WriteLine(columnHeader);

        // Second caption line, with one localized caption per enabled column except the originNew
        // column, which stays empty.
        string itemHeader = "";

        for (int p = 0; p < settinglist.Count; p++)
        {
            string item = settinglist[p];

            if (item == null)
                continue;

            // Same numbering as the first pass, so the flag checks below match those above case by
            // case.
            var dictionary = new Dictionary<string, int>(19)
            {
                { ResourceLoader.GetSharedValue(8216), 0 },
                { ResourceLoader.GetSharedValue(8219), 1 },
                { ResourceLoader.GetSharedValue(8238), 2 },
                { ResourceLoader.GetSharedValue(8242), 3 },
                { ResourceLoader.GetSharedValue(9154), 4 },
                { ResourceLoader.GetSharedValue(9160), 5 },
                { ResourceLoader.GetSharedValue(9168), 6 },
                { ResourceLoader.GetSharedValue(9177), 7 },
                { ResourceLoader.GetSharedValue(9184), 8 },
                { ResourceLoader.GetSharedValue(9199), 9 },
                { ResourceLoader.GetSharedValue(9206), 10 },
                { ResourceLoader.GetSharedValue(9203), 11 },
                { ResourceLoader.GetSharedValue(9208), 12 },
                { ResourceLoader.GetSharedValue(9095), 13 },
                { ResourceLoader.GetSharedValue(9101), 14 },
                { ResourceLoader.GetSharedValue(9124), 15 },
                { ResourceLoader.GetSharedValue(9139), 16 },
                { ResourceLoader.GetSharedValue(9035), 17 },
                { ResourceLoader.GetSharedValue(17904), 18 }
            };

            bool present = dictionary.TryGetValue(item, out int val);

            if (present == true)
            {
                switch (val)
                {
                    case 0:
                        // The parts ID column gets a caption here but is empty on the first
                        // caption line.
                        if (ph.partsId == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8985)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 1:
                        if (ph.originNew == true) itemHeader += ResourceLoader.GetSharedValue(8435);
                        break;

                    case 2:
                        // Part number and assembly number share the same item caption, shared
                        // value 8993; the first caption line tells them apart.
                        if (ph.partNumber == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8993)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 3:
                        if (ph.assemblyNumber == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8993)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 4:
                        if (ph.phase == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(9013)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 5:
                        if (ph.profile == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(9016)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 6:
                        if (ph.material == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8909)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 7:
                        if (ph.length == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8915)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 8:
                        if (ph.weight == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8935)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 9:
                        if (ph.volume == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8939)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 10:
                        if (ph.area == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8959)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 11:
                        if (ph.name == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8833)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 12:
                        if (ph.finish == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8843)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 13:
                        if (ph.classNumber == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8857)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 14:
                        if (ph.referenceLine == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8876)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 15:
                        if (ph.geometryLocal == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8894)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 16:
                        if (ph.geometryGlobal == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8777)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 17:
                        if (ph.boltsChanged == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(8805)) + ResourceLoader.GetSharedValue(8435);
                        break;

                    case 18:
                        if (ph.partCount == true) itemHeader = itemHeader + Localization.GetText(ResourceLoader.GetSharedValue(17734)) + ResourceLoader.GetSharedValue(8435);
                        break;
                }
            }
        }

        // Every enabled column adds one cell to each caption line, so both lines have the same
        // number of cells.
        sw.WriteLine(itemHeader);
    }

    /// <summary>
    /// For each part name in group groupIndex, queries a record for the first selected row and for
    /// each related row, then passes each result to AppendChangeDetails. The selected rows go to
    /// AppendChangeDetails as one list and each related row alone. changeRows and changeCount are
    /// passed by ref, so totals build up across all these calls.
    /// </summary>
    private void WriteGroupedParts(ref StreamWriter sw, List<string> settinglist, PartHeader ph, List<int> rows, ExportBuffers buffers, string setRef, int groupIndex, List<int> attributesColPos, ref List<int> changeRows, string columnstring, ref int changeCount)
    {
        // The sourceListBox selection picks the column number in the SQL text, and the partList
        // selection is passed to QueryRows.
        int sourceIndex = GetSelectedIndex(sourceListBox);
        int partIndex = GetSelectedIndex(partList);

        // A groupIndex past the end of PartNameGroups writes nothing.
        if (buffers.PartNameGroups.Count <= groupIndex)
            return;

        // Part names and NestedObjectGroups share the group index and, inside a group, the
        // position, so nestedGroups[i] holds the rows for partNames[i].
        List<string> partNames = buffers.PartNameGroups[groupIndex];

        for (int i = 0; i < partNames.Count; i++)
        {
            string partName = partNames[i];
            List<List<int>> nestedGroups = buffers.NestedObjectGroups[groupIndex];
            // The rows are copied into a new list so that FilterRelatedIds, which takes the list
            // by ref, works on this copy and not on the list in buffers.
            List<int> selectedRows = new List<int>((IEnumerable<int>)nestedGroups[i]);
            List<int> relatedRows = new List<int>();
            // From here on, selectedRows and relatedRows are handled separately: selected rows as
            // one group, related rows one at a time.
            FilterRelatedIds(ref relatedRows, ref selectedRows, attributesColPos);

            // An empty selected list skips straight to the related rows.
            if (selectedRows.Count > 0)
            {
                // The lowest-index selected row stands for the whole group in both QueryRows and
                // the SQL query.
                int firstRow = selectedRows[0];
                List<string> dnDetail = new List<string>();
                QueryRows(ref dnDetail, setRef, firstRow, attributesColPos, columnstring, partIndex);

                SQLiteCommand Command1 = new SQLiteCommand();
                Command1.Connection = Connection;
                // The query text joins shared values with setRef, the part name, the source column
                // number and the row number.
                Command1.CommandText = ResourceLoader.GetSharedValue(16522) + setRef + ResourceLoader.GetSharedValue(16530) + partName + ResourceLoader.GetSharedValue(16454) + attributesColPos[sourceIndex].ToString() + ResourceLoader.GetSharedValue(16466) + firstRow;

                List<string> cellEntries = new List<string>();
                SQLiteDataReader SQLiteReader1 = Command1.ExecuteReader();

                while (SQLiteReader1.Read())
                {
                    // fieldCount is a form field, so each read overwrites it. cellEntries collects
                    // every field of every result row in one flat list, so two rows of four fields
                    // give eight entries.
                    fieldCount = SQLiteReader1.FieldCount;

                    for (int x = 0; x < fieldCount; x++)
                    {
                        cellEntries.Add(SQLiteReader1[x].ToString());
                    }
                }

                SQLiteReader1.Close();
                // The reader is closed and the command disposed before AppendChangeDetails runs,
                // so the connection has no open reader during that call.
                Command1.Dispose();

                // The full selected row list goes in, while firstRow identifies which row the
                // query results describe.
                AppendChangeDetails(ref sw, dnDetail, settinglist, ph, selectedRows, ref changeRows, cellEntries, firstRow, ref changeCount);
            }

            // Each related row is queried and reported on its own. For example, related rows [7,
            // 11] give two queries and two AppendChangeDetails calls, with [7] and [11].
            for (int j = 0; j < relatedRows.Count; j++)
            {
                int relatedRow = relatedRows[j];
                // A one-element list is passed so that AppendChangeDetails handles this row as a
                // group of one.
                List<int> singleRow = new List<int>();
                singleRow.Add(relatedRow);

                List<string> dnDetail = new List<string>();
                QueryRows(ref dnDetail, setRef, relatedRow, attributesColPos, columnstring, partIndex);

                SQLiteCommand Command2 = new SQLiteCommand();
                Command2.Connection = Connection;
                Command2.CommandText = ResourceLoader.GetSharedValue(16522) + setRef + ResourceLoader.GetSharedValue(16530) + partName + ResourceLoader.GetSharedValue(16454) + attributesColPos[sourceIndex].ToString() + ResourceLoader.GetSharedValue(16466) + relatedRow;

                List<string> cellEntries = new List<string>();
                SQLiteDataReader SQLiteReader2 = Command2.ExecuteReader();

                while (SQLiteReader2.Read())
                {
                    // This overwrites the same form field as the selected-row query above.
                    fieldCount = SQLiteReader2.FieldCount;

                    for (int y = 0; y < fieldCount; y++)
                    {
                        cellEntries.Add(SQLiteReader2[y].ToString());
                    }
                }

                SQLiteReader2.Close();
                Command2.Dispose();

                // changeRows and changeCount carry over from the selected-row call and earlier
                // part names, so these totals cover the whole group.
                AppendChangeDetails(ref sw, dnDetail, settinglist, ph, singleRow, ref changeRows, cellEntries, relatedRow, ref changeCount);
            }
        }
    }
}
