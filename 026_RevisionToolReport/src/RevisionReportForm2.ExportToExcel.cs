/*
 * Builds the revision report as an Excel XML workbook with the CarlosAg writer, and writes a
 * delimited column header line for a text export. ExportToExcel opens this.Connection, loads the
 * column order and enabled flags through ReportLoader, and writes the title rows. It then turns
 * the enabled columns into an extra SQL sort fragment and, for each entry in this.Groups, queries
 * rows and passes the shared head row, worksheet and workbook by reference to a chain of row
 * writers, before closing the connection and saving. AddDataCells fills one data row, comparing
 * each query value with the value at the same position in a second row and marking differences
 * with the bold style that ExportToExcel registers. SetStatusText swaps the status label's prefix
 * while keeping its suffix.
 */
using CarlosAg.ExcelXmlWriter;
using Tekla.Structures.Dialog;
using RevisionToolReport;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Model;
using pelnovel;

internal partial class RevisionReportForm2 : ApplicationFormBase
    {
        /// <summary>
        /// Walks columns in their given order and, for each column whose flag in header is set,
        /// appends one field ending in the separator from GetSharedValue(8435), then writes the
        /// whole string as a single line. Only the origin column adds localized text and only the
        /// count column adds the count value before its separator; the other enabled columns add
        /// just the separator, and names not in the switch add nothing. Example: columns
        /// PART_NUMBER and COUNT, both on, with count 4 give separator + "4" + separator.
        /// </summary>
        private void WriteColumnHeader(ref StreamWriter writer, int count, List<string> columns, RevisionToolReport.PartHeader header)
        {
            string s = "";
            for (int index = 0; index < columns.Count; index++)
            {
                switch (columns[index])
                {
                    case "PARTS_ID":
                        if (header.partsId) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "ORIGIN_NEW":
                        if (header.originNew) s = s + this.Localization.GetText(ResourceLoader.GetSharedValue(17753)) + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "PART_NUMBER":
                        if (header.partNumber) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "ASSEMBLY_NUMBER":
                        if (header.assemblyNumber) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "PHASE":
                        if (header.phase) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "PROFILE":
                        if (header.profile) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "MATERIAL":
                        if (header.material) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "LENGTH":
                        if (header.length) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "WEIGHT":
                        if (header.weight) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "VOLUME":
                        if (header.volume) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "AREA":
                        if (header.area) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "PART_NAME":
                        if (header.name) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "PART_FINISH":
                        if (header.finish) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "CLASS_NUMBER":
                        if (header.classNumber) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "REFERENCE_LINE":
                        if (header.referenceLine) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "GEOMETRY_LOCAL":
                        if (header.geometryLocal) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "GEOMETRY_GLOBAL":
                        if (header.geometryGlobal) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "BOLTS_CHANGED":
                        if (header.boltsChanged) s = s + ResourceLoader.GetSharedValue(8435);
                        break;
                    case "COUNT":
                        if (header.partCount) s = s + count + ResourceLoader.GetSharedValue(8435);
                        break;
                }
            }
            writer.WriteLine(s);
        }

        /// <summary>
        /// path is the file the workbook is saved to and, if OpenAfterSave is checked, started
        /// afterwards. The steps run in a fixed order: open the connection, load the layout, write
        /// the title block, build the sort fragment, write every group, run the two part passes,
        /// close, save, then reset the progress bar. this.Groups must already be filled, because
        /// the main loop reads its PartNames, SectionIds, LabelNames and ObjectNames by index.
        /// </summary>
        private void ExportToExcel(string path, string dateInitial)
        {
            // Created only when the progress bar has to be reset through Invoke.
            MethodInvoker processComplete = null;

            // Opened before any query helper runs and kept open through every group and both later
            // passes; it is closed just before saving.
            this.Connection.Open();
            List<string> sortByList = new List<string>();
            // sortByList and sortBy are filled together by LoadPartReport. Every later loop relies
            // on them staying in step: sortByList gives the column order and sortBy says which of
            // those columns are on.
            PartHeader sortBy = new PartHeader(ref sortByList);
            ReportLoader loader = new ReportLoader(this);
            loader.LoadPartReport(ref sortBy, ref sortByList, ResourceLoader.GetSharedValue(9961));
            // PendingRows starts as a new empty list on each export, so rows held from an earlier
            // run are dropped.
            this.PendingRows = new ArrayList();
            List<int> boltsChangedIndexes = new List<int>();
            boltsChangedIndexes.AddRange(this.SelectedIds);
            List<int> allBolts = new List<int>();
            // allBolts is filled once here and passed to QueryRows and to both later part passes.
            this.ReadIdList(ref allBolts);
            this.GetSelectedIndex(this.sourceListBox);
            // The part list's selected index is handed to each QueryRows call in the group loop.
            int partListIndex = this.GetSelectedIndex(this.partList);
            this.SetLabelText(this.statusLabel, this.Localization.GetText(ResourceLoader.GetSharedValue(9856)));

            // Sheet layout from here: an empty first row, a title row with the date in the ninth
            // cell, a model row with the time in the ninth cell, then selection rows, blank spacer
            // rows and the section heading before the column headers.
            Workbook currentWorkbook = new Workbook();
            currentWorkbook.Properties.Author = "ZALVETIA-Revision-Report-Tool ";
            currentWorkbook.Properties.Title = "ZALVETIA-Revision-Report-Tool ";
            currentWorkbook.Properties.Created = System.DateTime.Now;
            Worksheet worksheet2 = currentWorkbook.Worksheets.Add(ResourceLoader.GetSharedValue(9705));
            // row1 is never written to, so it stays as a blank top row.
            WorksheetRow row1 = worksheet2.Table.Rows.Add();
            WorksheetRow head = worksheet2.Table.Rows.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8393)));
            // Six empty cells push the date label and value into the eighth and ninth columns; the
            // model row below uses the same spacing.
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8425)));
            // Custom format strings replace '/' with the current culture's date separator, so the
            // written date follows the user's locale separator.
            head.Cells.Add(System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
            head = worksheet2.Table.Rows.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8320)) + ": ");
            // Only the text before the first dot of the model name is kept, e.g. "Tower.db1" gives
            // "Tower"; a name without a dot is kept whole.
            head.Cells.Add(this.Model.GetInfo().ModelName.Split('.')[0]);
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8349)));
            head.Cells.Add(DateTime.Now.ToString("HH:mm:ss"));
            head = worksheet2.Table.Rows.Add();
            // Both selected items are split on single spaces and their first two pieces are
            // written below, e.g. "A B" gives cells "A" and "B"; an item text with no space gives
            // a one-element array, and the [1] read throws IndexOutOfRangeException.
            string[] strArray1 = this.GetSelectedItem(this.partList).ToString().Split(' ');
            string[] strArray2 = this.GetSelectedItem(this.sourceListBox).ToString().Split(' ');
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8360)));
            // The first of these two rows stays empty as a spacer.
            head = worksheet2.Table.Rows.Add();
            head = worksheet2.Table.Rows.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8261)));
            head = worksheet2.Table.Rows.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8310)) + ": ");
            head.Cells.Add();
            head.Cells.Add(strArray1[0].ToString());
            head.Cells.Add(strArray1[1].ToString());
            head = worksheet2.Table.Rows.Add();
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8196)) + ": ");
            head.Cells.Add();
            head.Cells.Add(strArray2[0].ToString());
            head.Cells.Add(strArray2[1].ToString());
            // The first of these two rows stays empty; the second receives the section heading
            // after the styles are added.
            head = worksheet2.Table.Rows.Add();
            head = worksheet2.Table.Rows.Add();

            // The first style's ID is the same key AddDataCells uses for changed values, so
            // changed cells come out bold; the other two styles give a continuous top or bottom
            // border of weight 2 to any cell that names their ID.
            WorksheetStyle worksheetStyle1 = currentWorkbook.Styles.Add(ResourceLoader.GetSharedValue(9923));
            worksheetStyle1.Font.Bold = true;
            WorksheetStyle worksheetStyle2 = currentWorkbook.Styles.Add(ResourceLoader.GetSharedValue(17768));
            worksheetStyle2.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Top, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 2);
            WorksheetStyle worksheetStyle3 = currentWorkbook.Styles.Add(ResourceLoader.GetSharedValue(17778));
            worksheetStyle3.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Bottom, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 2);
            head.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8205)));
            head = worksheet2.Table.Rows.Add();
            // AddHeaderCells gets the same sortByList and sortBy that the sort loop and
            // AddDataCells use.
            this.AddHeaderCells(ref head, sortByList, sortBy, ref worksheet2);
            // sortColumns is a list of extra sort fields, each prefixed with a comma, so it can be
            // appended after an existing field in the query. Columns without a database field
            // (origin, bolts, count) add nothing.
            string sortColumns = "";
            // Order follows sortByList, e.g. PART_NUMBER then PROFILE, both on, give ",
            // R0.ASSEMPARTS_CURRENT.PART_NUMBER, R0.ASSEMPARTS_CURRENT.PROFILE".
            for (int index = 0; index < sortByList.Count; ++index)
            {
                switch (sortByList[index])
                {
                    case "PARTS_ID":
                        if (sortBy.partsId)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.ENTITY_ID";
                        break;
                    case "PART_NUMBER":
                        if (sortBy.partNumber)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.PART_NUMBER";
                        break;
                    case "ASSEMBLY_NUMBER":
                        if (sortBy.assemblyNumber)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.ASSEMBLY_NUMBER";
                        break;
                    case "PHASE":
                        if (sortBy.phase)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.PHASE";
                        break;
                    case "PROFILE":
                        if (sortBy.profile)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.PROFILE";
                        break;
                    case "MATERIAL":
                        if (sortBy.material)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.MATERIAL";
                        break;
                    case "LENGTH":
                        if (sortBy.length)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.LENGTH";
                        break;
                    case "WEIGHT":
                        if (sortBy.weight)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.WEIGHT";
                        break;
                    case "VOLUME":
                        if (sortBy.volume)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.VOLUME";
                        break;
                    case "AREA":
                        if (sortBy.area)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.AREA";
                        break;
                    case "PART_NAME":
                        if (sortBy.name)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.NAME";
                        break;
                    case "PART_FINISH":
                        if (sortBy.finish)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.FINISH";
                        break;
                    case "CLASS_NUMBER":
                        if (sortBy.classNumber)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.CLASS";
                        break;
                    case "REFERENCE_LINE":
                        if (sortBy.referenceLine)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.REFERENCE_LINE";
                        break;
                    case "GEOMETRY_LOCAL":
                        if (sortBy.geometryLocal)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.GEOMETRY_LOCAL";
                        break;
                    case "GEOMETRY_GLOBAL":
                        if (sortBy.geometryGlobal)
                            sortColumns += ", R0.ASSEMPARTS_CURRENT.GEOMETRY_GLOBAL";
                        break;
                }
            }
            this.SetStatusText(this.statusLabel, ResourceLoader.GetSharedValue(16483));

            // Groups.PartNames and Groups.SectionIds are read as parallel lists, so a group's name
            // and its section ids share the index index1.
            for (int index1 = 0; index1 < this.Groups.PartNames.Count; ++index1)
            {
                int groupPartCount = 0;
                string groupName = this.Groups.PartNames[index1];
                List<int> sectionIds = this.Groups.SectionIds[index1];
                // The first section id drives the query; a group with an empty id list throws
                // here.
                int firstSectionId = sectionIds[0];
                List<string> row2 = new List<string>();
                // row2 receives the query values for the first section and is reused by both
                // AddPartRow and AddAssemblyRow.
                this.QueryRows(ref row2, sortColumns, firstSectionId, allBolts, groupName, partListIndex);
                this.AddPartRow(ref head, ref worksheet2, row2, sortByList, sortBy, sectionIds);
                List<int> collection = new List<int>();

                // A separate copy is passed by reference, so any removal through it leaves
                // this.Groups.SectionIds[index1] untouched.
                collection.AddRange((IEnumerable<int>)sectionIds);
                // groupPartCount carries the part count through the writers that follow, and the summary row
                // reads the total.
                this.WriteReportRows(ref head, ref worksheet2, ref currentWorkbook, sortByList, sortBy, sectionIds, this.Groups, sortColumns, index1, allBolts, ref collection, groupName, ref groupPartCount);
                this.AddAssemblyRow(ref head, ref worksheet2, ref currentWorkbook, row2, sortByList, sortBy, sectionIds, this.Groups, index1, ref groupPartCount);

                // Label and object groups each get one extra block of rows, written only when the
                // group's name appears in that list; both calls receive this.Groups by reference
                // and share groupPartCount.
                if (this.Groups.LabelNames.Contains(groupName))
                    this.WriteAndRemovePart(ref head, ref worksheet2, ref currentWorkbook, sortByList, sortBy, loader, ref this.Groups, groupName, ref groupPartCount);

                if (this.Groups.ObjectNames.Contains(groupName))
                    this.AppendGroupRows(ref head, ref worksheet2, ref currentWorkbook, sortByList, sortBy, loader, ref this.Groups, groupName, ref groupPartCount);
                this.AddSummaryRow(ref head, ref worksheet2, ref currentWorkbook, groupPartCount, sortByList, sortBy);

                // A blank row separates consecutive groups, and head now points at it for the next
                // iteration.
                head = worksheet2.Table.Rows.Add();
            }

            // processedKeys is replaced with an empty list before the two whole-model passes, so
            // keys from an earlier export do not carry over.
            this.processedKeys = new List<string>();

            this.SetStatusText(this.statusLabel, ResourceLoader.GetSharedValue(16393));

            // Both passes run after all groups and write through the same head, worksheet and
            // workbook, so their rows follow the last group's blank row.
            this.WritePartRows(ref head, ref worksheet2, ref currentWorkbook, sortByList, sortBy, loader, allBolts);

            this.SetStatusText(this.statusLabel, ResourceLoader.GetSharedValue(16405));

            this.AddPartRows(ref head, ref worksheet2, ref currentWorkbook, sortByList, sortBy, loader, allBolts);

            try
            {
                // Close errors are ignored so that the save below still runs.
                this.Connection.Close();
            }
            catch
            {
            }

            try
            {
                // Save writes the whole workbook in one step; nothing reaches the file before this
                // call.
                currentWorkbook.Save(path);
            }
            catch (System.Exception ex)
            {
                // The exception text is built and discarded; the user sees only the localized
                // message.
                ex.ToString();
                MessageBox.Show((IWin32Window)this, this.Localization.GetText(ResourceLoader.GetSharedValue(9941)), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Starts the file with the program the shell associates with its extension.
            if (OpenAfterSave.Checked) System.Diagnostics.Process.Start(path);

            // The export may run off the UI thread, so the progress reset is marshalled through
            // ResetOverallProgressMarqueeAgain when needed; otherwise the bar is reset directly.
            if (this.Progress.InvokeRequired)
            {
                if (processComplete == null) processComplete = new MethodInvoker(ResetOverallProgressMarqueeAgain);
                this.Invoke(processComplete);
            }
            else
            {
                // Stopping the marquee and setting Value to Maximum (1 of 1) shows a full, still
                // bar; DoEvents lets it repaint at once.
                this.Progress.MarqueeAnimationSpeed = 0;
                this.Progress.Style = ProgressBarStyle.Continuous;
                this.Progress.Minimum = 0;
                this.Progress.Maximum = 1;
                this.Progress.Value = 1;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Rewrites the label as value + ": " + suffix, where the suffix is taken from the label's
        /// current text so that progress shown after the colon survives a change of step name.
        /// </summary>
        void SetStatusText(Label targetLabel, string value)
        {
            // Only text containing ": " counts as already prefixed.
            bool hasSuffix = this.GetLabelText(targetLabel).Contains(": ");
            // The loop body always returns, so this acts as a single if.
            while (hasSuffix)
            {
                string[] strArray;
                strArray = this.GetLabelText(targetLabel).Split(' ');

                // The suffix is the second space-separated token, e.g. "Reading: 3/10" with value
                // "Saving" becomes "Saving: 3/10"; anything after a further space is dropped.
                this.SetLabelText(targetLabel, value + ": " + strArray[1].Trim());
                return;
            }
            // Unprefixed text is kept whole as the suffix, e.g. "12 items" becomes value + ": 12
            // items".
            this.SetLabelText(targetLabel, value + ": " + this.GetLabelText(targetLabel));
        }

        /// <summary>
        /// Writes one merged data row for the ids in partsIdList: the ids are joined into one cell,
        /// each is removed from remainingIds, and count is raised by their number. Each enabled
        /// column then gets one cell, compared between pastRow and row at the same query position,
        /// plain when equal and with the bold changed style when not. On return, row2 refers to a
        /// new empty row.
        /// </summary>
        private void AddDataCells(
           ref WorksheetRow row2,
           ref Worksheet worksheet2,
           ref Workbook currentWorkbook,
           List<string> pastRow,
           List<string> sortByList,
           PartHeader sortBy,
           List<int> partsIdList,
           ref List<int> remainingIds,
           List<string> row,
           int rowIndex,
           ref int count)
        {
            // valueIndex indexes the query row, not the column list: columns that add a cell without
            // consuming a query value decrement it first so the loop's ++valueIndex leaves it unchanged,
            // and multi-value columns advance it by their extra width.
            int valueIndex = 0;
            // Sorting is done in place on the caller's list, so ids appear ascending in the joined
            // string: [7, 3, 5] gives "3_5_7".
            partsIdList.Sort();
            string partsIds = "";
            for (int index = 0; index < partsIdList.Count; ++index)
            {
                // The underscore goes before every id except the first.
                if (string.Compare(partsIds, "") != 0) partsIds += "_";
                partsIds = partsIds + partsIdList[index];
                // Each listed id is dropped from remainingIds; List.Remove takes out only the
                // first match and ignores ids not present.
                remainingIds.Remove(partsIdList[index]);
            }
            // count grows by the number of ids even when the row is skipped below.
            count = count + partsIdList.Count;
            bool hasRow = true;
            bool hasPastRow = true;
            if (row.Count <= 0) hasRow = false;
            if (pastRow.Count <= 0) hasPastRow = false;
            // With either value list empty, no cells and no new row are written, and row2 is left
            // as it was.
            if (!hasRow || !hasPastRow) return;
            // Same style ID that ExportToExcel makes bold.
            string changedStyle = ResourceLoader.GetSharedValue(9923);

            for (int index = 0; index < sortByList.Count; ++index)
            {
                switch (sortByList[index])
                {
                    case "PARTS_ID":
                        // PARTS_ID writes the joined ids but, unlike origin, bolts and count, does
                        // not decrement valueIndex, so it uses up one query value position.
                        if (sortBy.partsId)
                            row2.Cells.Add(new WorksheetCell(partsIds, DataType.String));
                        break;
                    case "ORIGIN_NEW":
                        if (sortBy.originNew)
                        {
                            // Fixed localized text; the decrement below keeps valueIndex on the
                            // same query value for the next column.
                            row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8805)), DataType.String));
                            --valueIndex;
                        }
                        break;
                    case "PART_NUMBER":
                        if (sortBy.partNumber && hasRow && hasPastRow)
                        {
                            // Equal values are written plain and any difference gets changedStyle;
                            // the same pattern repeats for the text and numeric columns below.
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String, changedStyle));
                        }
                        break;
                    case "ASSEMBLY_NUMBER":
                        if (sortBy.assemblyNumber && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String, changedStyle));
                        }
                        break;
                    case "PHASE":
                        if (sortBy.phase && hasRow && hasPastRow)
                        {
                            // PHASE compares the past value after replacing '_' with '-' against
                            // the raw current value, writes the raw value when they match and the
                            // replaced value otherwise, and types the cell as a number.
                            if (string.Compare(pastRow[valueIndex].ToString().Replace("_", "-"), row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.Number));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number, changedStyle));
                        }
                        break;
                    case "PROFILE":
                        if (sortBy.profile && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String, changedStyle));
                        }
                        break;
                    case "MATERIAL":
                        if (sortBy.material && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String, changedStyle));
                        }
                        break;
                    case "LENGTH":
                        if (sortBy.length && hasRow && hasPastRow)
                        {
                            // Numeric columns compare the raw strings, so "10" against "10.0"
                            // counts as a change; only the written value has '_' replaced by '-'.
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number, changedStyle));
                        }
                        break;
                    case "WEIGHT":
                        if (sortBy.weight && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number, changedStyle));
                        }
                        break;
                    case "VOLUME":
                        if (sortBy.volume && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number, changedStyle));
                        }
                        break;
                    case "AREA":
                        if (sortBy.area && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number, changedStyle));
                        }
                        break;
                    case "PART_NAME":
                        if (sortBy.name && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String, changedStyle));
                        }
                        break;
                    case "PART_FINISH":
                        if (sortBy.finish && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex], DataType.String, changedStyle));
                        }
                        break;
                    case "CLASS_NUMBER":
                        if (sortBy.classNumber && hasRow && hasPastRow)
                        {
                            if (string.Compare(pastRow[valueIndex], row[valueIndex]) == 0)
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number));
                            else
                                row2.Cells.Add(new WorksheetCell(row[valueIndex].ToString().Replace("_", "-"), DataType.Number, changedStyle));
                        }
                        break;
                    case "REFERENCE_LINE":
                        if (sortBy.referenceLine && hasRow && hasPastRow)
                        {
                            // Reference line occupies four consecutive query values, compared
                            // pairwise with the library's tolerance-based equality; after this
                            // block valueIndex moves by 3 and the loop adds 1, so four values are
                            // consumed. Example: values at 5..8 leave valueIndex at 9 for the next
                            // column.
                            if (pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex]), double.Parse(row[valueIndex])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 1]), double.Parse(row[valueIndex + 1])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 2]), double.Parse(row[valueIndex + 2])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 3]), double.Parse(row[valueIndex + 3])))
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, changedStyle));
                            valueIndex = valueIndex + 3;
                        }
                        break;
                    case "GEOMETRY_LOCAL":
                        if (sortBy.geometryLocal && hasRow && hasPastRow)
                        {
                            // Local geometry spans three values, so valueIndex moves by 2 plus the loop's
                            // 1. Any value that fails double.Parse throws here and aborts the
                            // whole export.
                            if (pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex]), double.Parse(row[valueIndex])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 1]), double.Parse(row[valueIndex + 1])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 2]), double.Parse(row[valueIndex + 2])))
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, changedStyle));
                            valueIndex = valueIndex + 2;
                        }
                        break;
                    case "GEOMETRY_GLOBAL":
                        // Global geometry consumes four values like the reference line, moving
                        // valueIndex by 3 plus the loop's 1; double.Parse reads the values with
                        // the current culture.
                        if (sortBy.geometryGlobal && hasRow && hasPastRow)
                        {
                            if (pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex]), double.Parse(row[valueIndex])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 1]), double.Parse(row[valueIndex + 1])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 2]), double.Parse(row[valueIndex + 2])) && pelnovel.Compare.EQ(double.Parse(pastRow[valueIndex + 3]), double.Parse(row[valueIndex + 3])))
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            else
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, changedStyle));
                            valueIndex = valueIndex + 3;
                        }
                        break;
                    case "BOLTS_CHANGED":
                        if (sortBy.boltsChanged)
                        {
                            // The bolts state depends on whether rowIndex is in SelectedIds, not
                            // on query values, so the decrement below holds valueIndex in place.
                            if (this.SelectedIds.Contains(rowIndex))
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, changedStyle));
                            else
                                row2.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            --valueIndex;
                        }
                        break;
                    case "COUNT":
                        if (sortBy.partCount)
                        {
                            // Shows how many ids were merged into this row.
                            row2.Cells.Add(new WorksheetCell(partsIdList.Count.ToString(), DataType.Number));
                            --valueIndex;
                        }
                        break;
                }
                // Runs for every column, including disabled ones and names not in the switch, so
                // such a column still moves valueIndex by one.
                ++valueIndex;
            }
            // The caller's row reference is replaced by a new empty row, so the next write starts
            // on a new sheet row.
            row2 = worksheet2.Table.Rows.Add();
        }
    }
