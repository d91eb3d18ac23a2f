/*
 * Builds a revision comparison report from comparison results already held on the form and saves
 * it as an Excel XML workbook with one Summary sheet. ReportLoader first fills an ordered column
 * list and a set of flags that switch columns on, and every header and data row walks that same
 * list so that cells stay under their headings. Modified assemblies come from ExtraItems, each
 * matched against old and new row pairs in ChangedBeams, followed by the unmatched ChangedBeams
 * pairs, then AddedParts and MarkRows. Assemblies take two rows each with differing values in
 * bold; materials and geometry entries take one row each. Space-separated text lines for
 * assemblies and materials are collected alongside and appended to PendingRows after the save, and
 * the method also inserts into ExtraItems rows and removes matched pairs from ChangedBeams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using RevisionToolReport;

using CarlosAg.ExcelXmlWriter;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// excelFileName is the path book.Save writes to and, when OpenOnSaveCheckBox is checked, the
    /// path passed to Process.Start. The sheet is built strictly top to bottom: `row` always refers
    /// to the last row appended, so each block appends a fresh row before writing into it. Moving a
    /// block therefore moves its rows in the sheet, and every block depends on the one before it
    /// having left `row` on an empty row.
    /// </summary>
    private void ExportRevisionReport3(string excelFileName, string strOutputFormat)
    {
        // The column list is passed by reference to AssemblyHeader here and to LoadAssemblyReport
        // below. Every switch in this method iterates it, so its order sets the left-to-right
        // order of cells in every section, and a name missing from it produces no column anywhere.
        List<string> modifiedCols = new List<string>();
        AssemblyHeader modifiedHeaders = new AssemblyHeader(ref modifiedCols);

        ReportLoader reportLoader = new ReportLoader(this);
        // LoadAssemblyReport fills both the column list and the header flags (id, name, posNumber,
        // moved and the rest). A flag left false makes every section skip that column, in the
        // header row and in the data rows alike.
        reportLoader.LoadAssemblyReport(ref modifiedHeaders, ref modifiedCols, ResourceLoader.GetSharedValue(9719));

        // PendingRows is replaced on each run, so afterwards it holds only what this method
        // appends at its end.
        PendingRows = new ArrayList();
        // strAllParts receives one text line per assembly pair and strAllParts2 one per material
        // row; both are built while the sheet is written.
        List<string> strAllParts = new List<string>();
        List<string> strAllParts2 = new List<string>();

        Workbook book = new Workbook();
        book.Properties.Author = ResourceLoader.GetSharedValue(10047);
        book.Properties.Title = ResourceLoader.GetSharedValue(10047);
        // Created is stamped with local time at the moment the workbook object is built, not when
        // it is saved.
        book.Properties.Created = DateTime.Now;

        // Summary sheet

        Worksheet sheet = book.Worksheets.Add(base.Localization.GetText("Summary"));
        // This first appended row is left empty, so the stamp rows start on the second row of the
        // sheet.
        WorksheetRow row = sheet.Table.Rows.Add();

        // Cells later refer to this style only by the id string "boldText", so the style must be
        // added to the workbook before saving, and renaming the id means changing it in every
        // WorksheetCell call that names it.
        WorksheetStyle s = book.Styles.Add("boldText");
        s.Font.Bold = true;

        //Time and date stamp:

        row = sheet.Table.Rows.Add();
        // Six empty cells push the date label into the eighth column and the date into the ninth.
        // The next row places the model name in column two and then five blanks, which lands its
        // time label and value in the same two columns.
        row.Cells.Add(base.Localization.GetText("Generated_by_:"));
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add(base.Localization.GetText("Report_Creation_Date_and_Time"));
        // In a custom format string '/' is replaced by the current culture's date separator, so
        // the printed separator can differ between machines.
        row.Cells.Add(DateTime.Now.Date.ToString("dd/MM/yyyy"));

        row = sheet.Table.Rows.Add();
        row.Cells.Add(base.Localization.GetText("Author") + ResourceLoader.GetSharedValue(9633));
        // Only the part of the model name before the first dot is kept, e.g. "Tower.db1" gives
        // "Tower"; a name with no dot comes back whole.
        row.Cells.Add(Model.GetInfo().ModelName.Split('.')[0]);
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add(base.Localization.GetText("Current Time and Date"));
        // The 'fff' specifier appends milliseconds after a third separator, so 14:05:09.123 prints
        // as 14:05:09:123 when the culture uses a colon as time separator.
        row.Cells.Add(DateTime.Now.ToString("HH:mm:ss:fff"));

        row = sheet.Table.Rows.Add();

        // Each selected item's text is split on single spaces and only the first two pieces are
        // written later. Text "A 2" yields "A" and "2"; text containing no space leaves a
        // one-element array, and the [1] read below throws IndexOutOfRangeException.
        string[] strCurrentRev = GetSelectedItem(CompareListBox).ToString().Split(' ');
        string[] strNewRev = GetSelectedItem(AssemblyListBox).ToString().Split(' ');

        // Section titles use a shared value as the localization key and append the same shared
        // suffix that follows the Author label.
        row.Cells.Add(base.Localization.GetText(ResourceLoader.GetSharedValue(8360)) + ResourceLoader.GetSharedValue(9633));

        row = sheet.Table.Rows.Add();

        row = sheet.Table.Rows.Add();
        row.Cells.Add(base.Localization.GetText(ResourceLoader.GetSharedValue(8261)) + ResourceLoader.GetSharedValue(9633));

        row = sheet.Table.Rows.Add();
        // The Model row shows the CompareListBox pieces in columns three and four, behind an empty
        // second cell.
        row.Cells.Add(base.Localization.GetText("Model"));
        row.Cells.Add();
        row.Cells.Add(strCurrentRev[0].ToString());
        row.Cells.Add(strCurrentRev[1].ToString());

        row = sheet.Table.Rows.Add();
        // The Revision row shows the AssemblyListBox pieces in the same two columns as the Model
        // row above.
        row.Cells.Add(base.Localization.GetText("Revision"));
        row.Cells.Add();
        row.Cells.Add(strNewRev[0].ToString());
        row.Cells.Add(strNewRev[1].ToString());

        row = sheet.Table.Rows.Add();

        row = sheet.Table.Rows.Add();
        row.Cells.Add(base.Localization.GetText(ResourceLoader.GetSharedValue(9646)));

        // This row is appended even when no assemblies exist; in that case it stays empty and the
        // next block starts after it.
        row = sheet.Table.Rows.Add();

        // The header row is written only when at least one assembly row or pair exists to fill it.
        if (this.ExtraItems.Count > 0 || this.ChangedBeams.Count > 0)
        {

            // Every header loop and its matching data loops must handle the same case names under
            // the same flags. Each enabled column adds exactly one cell, so a case added to one
            // switch but not to the other shifts every later cell away from its heading.
            for (int i = 0; i < modifiedCols.Count; i++)
            {

                // continue and break behave alike here because nothing follows the switch in the
                // loop body; either way a disabled column adds no cell. Names not listed fall to
                // default and add nothing.
                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            row.Cells.Add(base.Localization.GetText("ID"));
                        }
                        else
                        {
                            continue;
                        }

                        break;

                    // This column later holds the Model or Revision label of each data row, so its
                    // heading cell is left blank.
                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            row.Cells.Add(base.Localization.GetText("Name_"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    // Case names, flags and headings are paired as written: PartNumberPrefix goes
                    // with posNumber and Pos_Number, PartNumberStartNumber with prefix and
                    // Pos_Prefix, PartNumberIncrement with startNumber and Pos_Start_Number. The
                    // data switches use the same pairing, and a change to one pairing has to be
                    // made in every switch.
                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Number"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Prefix"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Start_Number"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "Moved":

                        if (modifiedHeaders.moved)
                        {
                            row.Cells.Add(base.Localization.GetText("Model_Changed"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "AssemblyChanged":

                        if (modifiedHeaders.changed)
                        {
                            row.Cells.Add(base.Localization.GetText("ASSY_Changed"));
                        }
                        else
                        {
                            continue;
                        }
                        break;


                    case "Welds":

                        if (modifiedHeaders.weldChanged)
                        {
                            row.Cells.Add(base.Localization.GetText("Welds_Changed"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    default:
                        break;
                }


            }
            // A fresh row is appended so the first assembly does not write into the header row.
            row = sheet.Table.Rows.Add();
        }


        // Analyse all the modified parts
        for (int cnt = 0; cnt < this.ExtraItems.Count; cnt++)
        {
            // Both names start out as the same ArrayList object, so the Insert below is seen
            // through both and is made in the ExtraItems entry itself.
            ArrayList ComparisonNewPartsRow = this.ExtraItems[cnt] as ArrayList;
            ArrayList ComparisonRowParts = this.ExtraItems[cnt] as ArrayList;

            // Inserting 1 at index 5 moves every element from index 5 onward up by one; in an
            // eight-entry row the old [6] and [7] are then read as [7] and [8]. The change stays
            // in ExtraItems, so a second run over the same data inserts another 1.
            ComparisonNewPartsRow.Insert(5, 1);

            // The assembly id is parsed from the first entry; text that is not an integer throws
            // FormatException, which ends the whole export before anything is saved.
            int subAssemblyId = int.Parse(ComparisonNewPartsRow[0].ToString());
            // ChangedBeams is read as a flat list of pairs, the even index holding one row and the
            // next index its counterpart, hence the step of two. An odd count makes the [n + 1]
            // reads fail once the last even index is reached.
            for (int cntDel = 0; cntDel < ChangedBeams.Count; cntDel += 2)
            {
                ArrayList deletedRow = ChangedBeams[cntDel] as ArrayList;
                if (int.Parse(deletedRow[0].ToString()) == subAssemblyId)
                {
                    // On a match the pair takes over from the single row: the odd-index entry
                    // becomes the Revision side and receives the two flags from the shifted
                    // ExtraItems row at [7] and [8]. Reading them back at [7] and [8] below
                    // assumes that entry held seven elements before the two appends.
                    ComparisonNewPartsRow = ChangedBeams[cntDel + 1] as ArrayList;

                    ComparisonNewPartsRow.Add(ComparisonRowParts[7]);
                    ComparisonNewPartsRow.Add(ComparisonRowParts[8]);

                    // The even-index entry becomes the Model side, so from here the two names
                    // refer to different lists and the comparisons below can differ.
                    ComparisonRowParts = ChangedBeams[cntDel] as ArrayList;

                    // The odd index is removed first so that the even index still points at its
                    // partner. Once removed, the pair is not listed again by the leftover
                    // ChangedBeams block.
                    ChangedBeams.RemoveAt(cntDel + 1);
                    ChangedBeams.RemoveAt(cntDel);
                }
            }

            // strLogs gathers this assembly's values, each followed by a space. With no match both
            // sides are still the same list, every comparison below is equal and nothing on either
            // row is bold.
            string strLogs = "";

            // Add new guid of modified subassembly
            for (int i = 0; i < modifiedCols.Count; i++)
            {

                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            // The cell takes the id from the Model side while the log takes it
                            // from the Revision side; after a match these come from different
                            // lists.
                            row.Cells.Add(new WorksheetCell(ComparisonRowParts[0].ToString(), DataType.Number));
                            // Assigning rather than appending resets the log at this column, so
                            // any value logged by a column placed before AssemblyId in
                            // modifiedCols would be lost. With the id column off, the log starts
                            // with the first logged value instead.
                            strLogs = base.Localization.GetText("ID") + " ";
                            strLogs = strLogs + ComparisonNewPartsRow[0].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }

                        break;

                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            // The label names the side this row shows; the second row of the pair
                            // puts Revision in the same column.
                            row.Cells.Add(base.Localization.GetText("Model"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            // A value is bold on both rows when the two sides' ToString texts
                            // differ under ordinal string equality, so "A1" and "a1" count as
                            // different and both cells are bolded.
                            if(ComparisonRowParts[2].ToString()==ComparisonNewPartsRow[2].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[2].ToString(), DataType.String));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[2].ToString(), DataType.String, "boldText"));
                            }
                            // The log records the Revision side's name even though this row
                            // displays the Model side.
                            strLogs = strLogs + ComparisonNewPartsRow[2].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            // Position numbers are read at [6] on both sides.
                            if (ComparisonRowParts[6].ToString() == ComparisonNewPartsRow[6].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[6].ToString(), DataType.String));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[6].ToString(), DataType.String, "boldText"));
                            }
                            strLogs = strLogs + ComparisonNewPartsRow[6].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            if (ComparisonRowParts[3].ToString() == ComparisonNewPartsRow[3].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[3].ToString(), DataType.String));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[3].ToString(), DataType.String, "boldText"));
                            }
                            strLogs = strLogs + ComparisonNewPartsRow[3].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            if (ComparisonRowParts[4].ToString() == ComparisonNewPartsRow[4].ToString())
                            {
                                // Start numbers are written typed as Number, like the id, while
                                // name, position number and prefix are written as String.
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[4].ToString(), DataType.Number));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonRowParts[4].ToString(), DataType.Number, "boldText"));
                            }
                            strLogs = strLogs + ComparisonNewPartsRow[4].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "Moved":

                        if (modifiedHeaders.moved)
                        {
                            // Flag columns stay blank on the Model row; their values appear only
                            // on the Revision row below.
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "AssemblyChanged":

                        if (modifiedHeaders.changed)
                        {
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "Welds":

                        if (modifiedHeaders.weldChanged)
                        {
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    default:
                        break;
                }


            }

            //Add current guid of model subassembly and highlight diferences with the revision subassembly
            row = sheet.Table.Rows.Add();
            // Second row of the pair: same column order, values from the Revision side, and the
            // same bold rule, so a differing value is bold on both rows.
            for (int i = 0; i < modifiedCols.Count; i++)
            {

                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            row.Cells.Add(base.Localization.GetText("Revision"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            if (ComparisonRowParts[2].ToString() == ComparisonNewPartsRow[2].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[2].ToString(), DataType.String));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[2].ToString(), DataType.String, "boldText"));
                            }
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            if (ComparisonRowParts[6].ToString() == ComparisonNewPartsRow[6].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[6].ToString(), DataType.String));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[6].ToString(), DataType.String, "boldText"));
                            }
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            if (ComparisonRowParts[3].ToString() == ComparisonNewPartsRow[3].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[3].ToString(), DataType.String));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[3].ToString(), DataType.String, "boldText"));
                            }
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            if (ComparisonRowParts[4].ToString() == ComparisonNewPartsRow[4].ToString())
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[4].ToString(), DataType.Number));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[4].ToString(), DataType.Number, "boldText"));
                            }
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "Moved":

                        if (modifiedHeaders.moved)
                        {
                            // Only the exact text "False" selects the bold text of shared value
                            // 8828; any other value, including lower-case "false", selects the
                            // plain text of shared value 8810.
                            if (ComparisonNewPartsRow[7].ToString() == "False")
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, "boldText"));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            }

                            // The raw flag text, not the localized cell text, is what goes into
                            // the log.
                            strLogs = strLogs + ComparisonNewPartsRow[7].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "AssemblyChanged":

                        if (modifiedHeaders.changed)
                        {
                            // An id found in CachedIds overrides the stored flag with "False". The
                            // override is written into the row list itself, so it reaches the log
                            // and stays in the list afterwards.
                            if (this.CachedIds.Contains(int.Parse(ComparisonNewPartsRow[0].ToString())))
                            {
                                ComparisonNewPartsRow[8] = "False";
                            }
                            if (ComparisonNewPartsRow[8].ToString() == "False")
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, "boldText"));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            }

                            strLogs = strLogs + ComparisonNewPartsRow[8].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "Welds":

                        if (modifiedHeaders.weldChanged)
                        {
                            // The weld state is not read from the row: it starts as shared value
                            // 3620 and is forced to "False" when NewIds contains the assembly id,
                            // and the resulting text is what the cell choice and the log use.
                            string newWeld = ResourceLoader.GetSharedValue(3620);

                            if (NewIds.Contains(int.Parse(ComparisonNewPartsRow[0].ToString())))
                            {
                                newWeld = "False";
                            }

                            if (newWeld == "False")
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, "boldText"));
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                            }

                            strLogs = strLogs + newWeld + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    default:
                        break;
                }
            }

            // The finished line goes into strAllParts in the same order as the assemblies appear
            // on the sheet.
            strAllParts.Add(strLogs);

            // A fresh row is appended so the next assembly, or the next block, starts on an empty
            // row.
            row = sheet.Table.Rows.Add();
        }

        // Only pairs that found no ExtraItems match remain here, because matched pairs were
        // removed above, so this block has to run after the ExtraItems loop.
        if (ChangedBeams.Count > 0)
        {
            for (int cntDeletedParts = 0; cntDeletedParts < ChangedBeams.Count; cntDeletedParts += 2)
            {
                // The names are swapped relative to the loop above: here the even-index entry
                // fills the Model row and the odd-index entry the Revision row, which keeps the
                // same sides as for matched pairs.
                ArrayList ComparisonNewPartsRow = ChangedBeams[cntDeletedParts] as ArrayList;
                ArrayList ComparisonRowParts = ChangedBeams[cntDeletedParts + 1] as ArrayList;

                string strLogs = "";


                // Add old guid of modified subassembly
                for (int i = 0; i < modifiedCols.Count; i++)
                {

                    switch (modifiedCols[i])
                    {
                        case "AssemblyId":

                            if (modifiedHeaders.id)
                            {
                                // The cell shows the Model-side id while the log starts with the
                                // Revision-side id.
                                row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[0].ToString(), DataType.Number));
                                strLogs = base.Localization.GetText("ID") + " ";
                                strLogs = strLogs + ComparisonRowParts[0].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }

                            break;

                        case "isCurrentReference":

                            if (modifiedHeaders.newOrigin)
                            {
                                row.Cells.Add(base.Localization.GetText("Model"));
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "partName":

                            if (modifiedHeaders.name)
                            {
                                if (ComparisonNewPartsRow[2].ToString() == ComparisonRowParts[2].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[2].ToString(), DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[2].ToString(), DataType.String, "boldText"));
                                }
                                // On this Model row the log takes the Revision-side name, matching
                                // what the ExtraItems loop logs.
                                strLogs = strLogs + ComparisonRowParts[2].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "PartNumberPrefix":

                            if (modifiedHeaders.posNumber)
                            {
                                // These rows were not shifted, so the position number is at [6].
                                if (ComparisonNewPartsRow[6].ToString() == ComparisonRowParts[6].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[6].ToString(), DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[6].ToString(), DataType.String, "boldText"));
                                }
                                strLogs = strLogs + ComparisonRowParts[6].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "PartNumberStartNumber":

                            if (modifiedHeaders.prefix)
                            {
                                if (ComparisonNewPartsRow[3].ToString() == ComparisonRowParts[3].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[3].ToString(), DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[3].ToString(), DataType.String, "boldText"));
                                }
                                strLogs = strLogs + ComparisonRowParts[3].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "PartNumberIncrement":

                            if (modifiedHeaders.startNumber)
                            {
                                if (ComparisonNewPartsRow[4].ToString() == ComparisonRowParts[4].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[4].ToString(), DataType.Number));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonNewPartsRow[4].ToString(), DataType.Number, "boldText"));
                                }
                                strLogs = strLogs + ComparisonRowParts[4].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "Moved":


                            if (modifiedHeaders.moved)
                            {
                                // As above, flag cells are blank on the Model row.
                                row.Cells.Add();
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "AssemblyChanged":

                            if (modifiedHeaders.changed)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "Welds":

                            if (modifiedHeaders.weldChanged)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        default:
                            break;
                    }
                }

                //Add current guid of model subassembly and highlight diferences with the revision subassembly
                row = sheet.Table.Rows.Add();

                // Second row of the leftover pair, showing the odd-index entry's values with the
                // same bold rule.
                for (int i = 0; i < modifiedCols.Count; i++)
                {

                    switch (modifiedCols[i])
                    {
                        case "AssemblyId":

                            if (modifiedHeaders.id)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "isCurrentReference":

                            if (modifiedHeaders.newOrigin)
                            {
                                row.Cells.Add(base.Localization.GetText("Revision"));
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "partName":

                            if (modifiedHeaders.name)
                            {
                                if (ComparisonNewPartsRow[2].ToString() == ComparisonRowParts[2].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[2].ToString(), DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[2].ToString(), DataType.String, "boldText"));
                                }
                                // The name, prefix and start number are appended to the log again
                                // on this row, so each of those values appears twice in the line
                                // while the position number appears once.
                                strLogs = strLogs + ComparisonRowParts[2].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "PartNumberPrefix":

                            if (modifiedHeaders.posNumber)
                            {
                                if (ComparisonNewPartsRow[6].ToString() == ComparisonRowParts[6].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[6].ToString(), DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[6].ToString(), DataType.String, "boldText"));
                                }
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "PartNumberStartNumber":

                            if (modifiedHeaders.prefix)
                            {
                                if (ComparisonNewPartsRow[3].ToString() == ComparisonRowParts[3].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[3].ToString(), DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[3].ToString(), DataType.String, "boldText"));
                                }
                                strLogs = strLogs + ComparisonRowParts[3].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "PartNumberIncrement":

                            if (modifiedHeaders.startNumber)
                            {
                                if (ComparisonNewPartsRow[4].ToString() == ComparisonRowParts[4].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[4].ToString(), DataType.Number));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(ComparisonRowParts[4].ToString(), DataType.Number, "boldText"));
                                }
                                strLogs = strLogs + ComparisonRowParts[4].ToString() + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "Moved":

                            if (modifiedHeaders.moved)
                            {
                                // Leftover pairs carry no moved or changed flags, so these two
                                // cells are fixed: Moved shows the plain 8810 text and
                                // AssemblyChanged the bold 8828 text. The localized text, not a
                                // flag, goes into the log.
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                                strLogs = strLogs + base.Localization.GetText(ResourceLoader.GetSharedValue(8810)) + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "AssemblyChanged":

                            if (modifiedHeaders.changed)
                            {
                                row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, "boldText"));
                                strLogs = strLogs + base.Localization.GetText(ResourceLoader.GetSharedValue(8828)) + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        case "Welds":

                            if (modifiedHeaders.weldChanged)
                            {
                                string newWeld = ResourceLoader.GetSharedValue(3620);

                                // The weld lookup uses the Revision-side id from the odd-index
                                // entry.
                                if (NewIds.Contains(int.Parse(ComparisonRowParts[0].ToString())))
                                {
                                    newWeld = "False";
                                }

                                if (newWeld == "False")
                                {
                                    row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, "boldText"));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
                                }
                                strLogs = strLogs + newWeld + " ";
                            }
                            else
                            {
                                continue;
                            }
                            break;

                        default:
                            break;
                    }
                }

                // Leftover pairs are logged into the same strAllParts list, after all ExtraItems
                // assemblies.
                strAllParts.Add(strLogs);

                row = sheet.Table.Rows.Add();
            }
        }

        // Modified Materials:

        if (AddedParts.Count > 0)
        {
            // Two blank rows separate the materials block; its title and header row appear only
            // when AddedParts has entries.
            row = sheet.Table.Rows.Add();
            row = sheet.Table.Rows.Add();
            row.Cells.Add(base.Localization.GetText("Materials_Changed"));
            row = sheet.Table.Rows.Add();

            // This header has no Moved, AssemblyChanged or Welds cases, so those names fall to
            // default and add no cell, matching the material rows, which have no such cells
            // either.
            for (int i = 0; i < modifiedCols.Count; i++)
            {

                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            row.Cells.Add(base.Localization.GetText("ID"));
                        }
                        else
                        {
                            continue;
                        }

                        break;

                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            row.Cells.Add(base.Localization.GetText("Name_"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Number"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Prefix"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Start_Number"));
                        }
                        else
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }
            }
            // A fresh row is appended so the first material is not written into the header row.
            row = sheet.Table.Rows.Add();
        }

        // With AddedParts empty this loop does nothing and `row` stays on the empty row left by
        // the assembly blocks.
        for (int cntMat = 0; cntMat < AddedParts.Count; cntMat++)
        {
            // Material rows follow their own index layout: [0] id, [1] name, [5] under
            // PartNumberPrefix, [2] under PartNumberStartNumber and [3] under PartNumberIncrement.
            ArrayList row2 = AddedParts[cntMat] as ArrayList;

            string strLogs = "";

            for (int i = 0; i < modifiedCols.Count; i++)
            {

                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            row.Cells.Add(new WorksheetCell(row2[0].ToString(), DataType.Number));
                            // As in the assembly log, this assignment restarts the line at the id
                            // column.
                            strLogs = base.Localization.GetText("ID") + " ";
                            strLogs = strLogs + row2[0].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }

                        break;

                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            // Each material entry takes a single row with nothing to compare
                            // against, so its name and number cells are always bold and the label
                            // column reads Old_Material.
                            row.Cells.Add(base.Localization.GetText("Old_Material"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            row.Cells.Add(new WorksheetCell(row2[1].ToString(), DataType.String, "boldText"));
                            strLogs = strLogs + row2[1].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            row.Cells.Add(new WorksheetCell(row2[5].ToString(), DataType.String, "boldText"));
                            strLogs = strLogs + row2[5].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            row.Cells.Add(new WorksheetCell(row2[2].ToString(), DataType.String, "boldText"));
                            strLogs = strLogs + row2[2].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            row.Cells.Add(new WorksheetCell(row2[3].ToString(), DataType.Number, "boldText"));
                            strLogs = strLogs + row2[3].ToString() + " ";
                        }
                        else
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Material lines go to strAllParts2, kept apart from the assembly lines.
            strAllParts2.Add(strLogs);

            row = sheet.Table.Rows.Add();
        }



        //Part geometry Deviation analysis
        if (MarkRows.Count > 0)
        {
            // The geometry block follows the materials with its own two blank rows, title and
            // header row, written only when MarkRows has entries.
            row = sheet.Table.Rows.Add();
            row = sheet.Table.Rows.Add();
            row.Cells.Add(base.Localization.GetText("Geometry_Deviation_Analysis"));
            row = sheet.Table.Rows.Add();

            // Like the materials header, this one omits the flag columns so it lines up with the
            // geometry rows below.
            for (int i = 0; i < modifiedCols.Count; i++)
            {

                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            row.Cells.Add(base.Localization.GetText("ID"));
                        }
                        else
                        {
                            continue;
                        }

                        break;

                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            row.Cells.Add();
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            row.Cells.Add(base.Localization.GetText("Name_"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Number"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Prefix"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            row.Cells.Add(base.Localization.GetText("Pos_Start_Number"));
                        }
                        else
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }
            }
            row = sheet.Table.Rows.Add();
        }
        // With MarkRows empty this loop does nothing; otherwise each entry takes one row.
        for (int cntDel = 0; cntDel < MarkRows.Count; cntDel++)
        {

            // MarkRows entries use the same index layout as AddedParts, and no log line is built
            // for them.
            ArrayList deletedRow = MarkRows[cntDel] as ArrayList;

            for (int i = 0; i < modifiedCols.Count; i++)
            {

                switch (modifiedCols[i])
                {
                    case "AssemblyId":

                        if (modifiedHeaders.id)
                        {
                            row.Cells.Add(new WorksheetCell(deletedRow[0].ToString(), DataType.Number));
                        }
                        else
                        {
                            continue;
                        }

                        break;

                    case "isCurrentReference":

                        if (modifiedHeaders.newOrigin)
                        {
                            // The label here comes from shared value 9292, used as a localization
                            // key.
                            row.Cells.Add(base.Localization.GetText(ResourceLoader.GetSharedValue(9292)));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "partName":

                        if (modifiedHeaders.name)
                        {
                            row.Cells.Add(new WorksheetCell(deletedRow[1].ToString(), DataType.String, "boldText"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberPrefix":

                        if (modifiedHeaders.posNumber)
                        {
                            // Name and number cells are bold on every geometry row, while the id
                            // and label cells are not.
                            row.Cells.Add(new WorksheetCell(deletedRow[5].ToString(), DataType.String, "boldText"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberStartNumber":

                        if (modifiedHeaders.prefix)
                        {
                            row.Cells.Add(new WorksheetCell(deletedRow[2].ToString(), DataType.String, "boldText"));
                        }
                        else
                        {
                            continue;
                        }
                        break;

                    case "PartNumberIncrement":

                        if (modifiedHeaders.startNumber)
                        {
                            row.Cells.Add(new WorksheetCell(deletedRow[3].ToString(), DataType.Number, "boldText"));
                        }
                        else
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }
            }
            // A fresh row follows each geometry entry, which leaves one empty row at the end of
            // the sheet.
            row = sheet.Table.Rows.Add();
        }


        // Every exception from Save, not only a locked or existing file, ends in the same message
        // box, and nothing is rethrown, so the method carries on with the steps after it.
        try
        {
            book.Save(excelFileName);
        }
        catch (Exception ex)
        {
            ex.ToString();
            MessageBox.Show(this, base.Localization.GetText("Excel_file_could_not_be_created._File_exists_or_locked_by_another_process"), "_name", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // The open step runs after the save attempt whichever way the save ended.
        if (this.OpenOnSaveCheckBox.Checked)
        {
            Process.Start(excelFileName);
        }

        // PendingRows ends with three entries in this order: the assembly log list, the material
        // log list, then the "End of Report" marker string. They are appended after the save
        // attempt, so they are added even when the save failed.
        PendingRows.Add(strAllParts);
        PendingRows.Add(strAllParts2);

        PendingRows.Add("End of Report");

    }
}
