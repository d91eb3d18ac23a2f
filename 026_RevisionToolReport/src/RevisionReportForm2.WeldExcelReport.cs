/*
 * Builds a revision comparison workbook with the CarlosAg ExcelXmlWriter library, saves it to the
 * given path and hands the summary text it gathers to PendingRows. SaveReport first writes a
 * header block from the model name, the current date and time, and the items selected in two list
 * boxes. It then writes up to three tables, each one gated by a summary check box and a non-empty
 * source list: paired current and check rows from ExtraRows, single rows from Footers, and single
 * rows from ChangedParts. In every table the names in SelectedColumnNames map to codes 0 to 43
 * through dictionaries that BuildColumnIndexTable builds and LookupTables caches. Those codes
 * choose the header text, the cell type and how many stored values a column consumes.
 * CreateComparedCell applies the bold TitleStyle, registered at the start, to cells whose current
 * and check values differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using ExcelXmlWriter = CarlosAg.ExcelXmlWriter;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Writes the whole workbook in one pass. A single Excel_row variable always points at the row
    /// being filled, and a section that ends calling Rows.Add leaves a fresh empty row for the next
    /// section to write into. For this to work, FirstTargetList and LeftListBox must each have a
    /// selected item.
    /// </summary>
    private void SaveReport(string FilePath)
    {
        // Only its ParseScaledValue method is used, to convert length columns (codes 17 and 18)
        // with the current LengthSettings.
        ReportLoader gFuncGUI = new ReportLoader(this);
        // Replaced with a new list on every call, so entries from an earlier export are gone. It
        // is filled at the very end with the two summary lists and one shared value.
        this.PendingRows = new ArrayList();
        // rowSheetOne gets one summary string per current/check pair of the first table.
        // rowSheetTwo gets one per Footers row of the second table. The third table adds nothing
        // to either list.
        List<string> rowSheetOne = new List<string>();
        List<string> rowSheetTwo = new List<string>();
        // Shared by the first two tables and reset at the start of each data row, so each row's
        // summary holds only that row's values.
        string revComment = "";

        #region EXCEL FILE

        ExcelXmlWriter.Workbook Excel_book = new ExcelXmlWriter.Workbook();
        Excel_book.Properties.Author = "Revision Tool";
        Excel_book.Properties.Title = "Revision Tool";
        // Stamped with local time, the same clock used for the date and time cells below.
        Excel_book.Properties.Created = DateTime.Now;

        // The sheet name comes from the localization resources, so it changes with the user's
        // language.
        ExcelXmlWriter.Worksheet Excel_sheet = Excel_book.Worksheets.Add(this.Localization.GetText("sExportComparedRevisions"));
        // This first row is never filled, which leaves a blank line above the general information
        // block.
        ExcelXmlWriter.WorksheetRow Excel_row = Excel_sheet.Table.Rows.Add();

        // Registered before any cell uses it, because cells refer to the style only by the ID
        // "TitleStyle". That ID is the only style in the workbook, and its one setting is bold
        // text.
        ExcelXmlWriter.WorksheetStyle Excel_style_title = Excel_book.Styles.Add("TitleStyle");
        Excel_style_title.Font.Bold = true;

        Excel_row = Excel_sheet.Table.Rows.Add();
        Excel_row.Cells.Add(this.Localization.GetText("sGenInformation"));
        // The label plus six empty cells fill seven columns, so the date label lands in the eighth
        // column.
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add(this.Localization.GetText("sDate"));
        // In a .NET custom format the '/' is replaced by the current culture's date separator, so
        // the output is not always written with slashes.
        Excel_row.Cells.Add(DateTime.Now.Date.ToString("dd/MM/yyyy"));

        Excel_row = Excel_sheet.Table.Rows.Add();
        Excel_row.Cells.Add(this.Localization.GetText("sModelName") + ":");
        // Keeps the text before the first dot. For example, "Tower.db1" becomes "Tower", and a
        // name with no dot is kept whole.
        Excel_row.Cells.Add(Model.GetInfo().ModelName.Split('.')[0]);
        // The label and the model name take two cells and five empty cells follow, so the time
        // label also lands in the eighth column, under the date label.
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add();
        Excel_row.Cells.Add(this.Localization.GetText("sTimeBuild"));
        // The ':' is the culture's time separator. The value is read from the clock a second time,
        // so it can differ slightly from the Created property.
        Excel_row.Cells.Add(DateTime.Now.ToString("HH:mm:ss"));

        Excel_row = Excel_sheet.Table.Rows.Add();
        // Both selected items are split on single spaces, and only parts 0 and 1 are used later.
        // Each item's text must therefore have at least two parts. For example, "Rev 3" gives
        // "Rev" and "3"; a one-word item makes the index 1 read out of range.
        string[] stringOne = GetSelectedItem(FirstTargetList).ToString().Split(' ');
        string[] stringTwo = GetSelectedItem(LeftListBox).ToString().Split(' ');
        Excel_row.Cells.Add(this.Localization.GetText("sReportTitle") + ":");
        // Two rows are added here: the first stays empty as a spacer, and the step label goes into
        // the second.
        Excel_row = Excel_sheet.Table.Rows.Add();
        Excel_row = Excel_sheet.Table.Rows.Add();


        Excel_row.Cells.Add(this.Localization.GetText("sStepZero") + ":");

        Excel_row = Excel_sheet.Table.Rows.Add();

        // Content row: label, one empty cell, then the two parts of the FirstTargetList item in
        // columns three and four.
        Excel_row.Cells.Add(this.Localization.GetText("sContent"));
        Excel_row.Cells.Add();
        Excel_row.Cells.Add(stringOne[0].ToString());
        Excel_row.Cells.Add(stringOne[1].ToString());


        Excel_row = Excel_sheet.Table.Rows.Add();
        // Same layout as the content row above, filled from the LeftListBox item.
        Excel_row.Cells.Add(this.Localization.GetText("sSelected"));
        Excel_row.Cells.Add();
        Excel_row.Cells.Add(stringTwo[0].ToString());
        Excel_row.Cells.Add(stringTwo[1].ToString());

        // One blank spacer row, then an open row. Whichever table comes first writes its title
        // into that open row; if no table is written, it stays empty.
        Excel_row = Excel_sheet.Table.Rows.Add();
        Excel_row = Excel_sheet.Table.Rows.Add();

        //REVISION PARAMETERS TABLE//
        if (summaryCheckThree.Checked && ExtraRows.Count > 0)
        {

            // The title goes into the row left open by the header block, so no extra spacer comes
            // before this table.
            Excel_row.Cells.Add(this.Localization.GetText("sRevOneTable"));//Creating the row with the title
            Excel_row = Excel_sheet.Table.Rows.Add();

            // One header cell for each selected column the dictionary knows. Selected names that
            // are null or unknown produce no cell, and the same names are skipped in the data
            // loops below, so headers and values stay aligned.
            for (int icol = 0; icol < SelectedColumnNames.Count; icol++)
            {
                string headerString;
                if ((headerString = SelectedColumnNames[icol]) == null)
                {
                    continue;
                }
                // Built on first use and then kept on LookupTables, so later exports reuse the
                // same name-to-code map.
                if (LookupTables.CodeTable096 == null)
                {
                    LookupTables.CodeTable096 = BuildColumnIndexTable();
                }
                int headerIndex;
                // A name missing from the dictionary is skipped quietly, without an error or an
                // empty cell.
                if (!LookupTables.CodeTable096.TryGetValue(headerString, out headerIndex))
                {
                    continue;
                }
                // Code 2 gets an empty header because its data cells show a fixed label. Codes 41
                // and 42 get header cells only in this table. In the other two tables they produce
                // neither a header nor a data cell.
                switch (headerIndex)
                {
                    case 0: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37188))); break;
                    // This table and the second use a different shared id for code 1 than the
                    // third table does.
                    case 1: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8985))); break;
                    case 2: Excel_row.Cells.Add(); break;
                    case 3: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37195))); break;
                    case 4: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37210))); break;
                    case 5: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37227))); break;
                    case 6: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37124))); break;
                    case 7: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37141))); break;
                    case 8: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37165))); break;
                    case 9: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37176))); break;
                    case 10: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37067))); break;
                    case 11: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37103))); break;
                    case 12: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36995))); break;
                    case 13: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37024))); break;
                    case 14: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37050))); break;
                    case 15: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36946))); break;
                    case 16: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36972))); break;
                    case 17: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36990))); break;
                    case 18: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36872))); break;
                    case 19: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36890))); break;
                    case 20: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36918))); break;
                    case 21: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37839))); break;
                    case 22: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37851))); break;
                    case 23: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37876))); break;
                    case 24: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37765))); break;
                    case 25: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37776))); break;
                    case 26: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37807))); break;
                    case 27: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37702))); break;
                    case 28: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37719))); break;
                    case 29: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37731))); break;
                    case 30: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37752))); break;
                    case 31: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37653))); break;
                    case 32: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37677))); break;
                    case 33: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37573))); break;
                    case 34: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37588))); break;
                    case 35: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37604))); break;
                    case 36: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(26248))); break;
                    case 37: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37620))); break;
                    case 38: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37508))); break;
                    case 39: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37524))); break;
                    case 40: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37541))); break;
                    case 41: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37565))); break;
                    case 42: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37462))); break;
                    case 43: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37486))); break;
                }
            }

            // From here on, each entry pair in ExtraRows becomes two consecutive sheet rows,
            // current values first, then check values.
            Excel_row = Excel_sheet.Table.Rows.Add();//new row to load all the information
            // ExtraRows is read two entries at a time, so it holds pairs: index 0 with 1, 2 with
            // 3, and so on.
            for (int iTotalRow = 0; iTotalRow < ExtraRows.Count; iTotalRow = iTotalRow + 2)
            {
                // Both entries are cast to ArrayList. The value-reading cases below call ToString
                // on their elements, so the stored values must be non-null.
                ArrayList rowOne = ExtraRows[iTotalRow] as ArrayList;//row with current information 
                ArrayList rowTwo = ExtraRows[iTotalRow + 1] as ArrayList;//row with check information
                // The for loop raises new_i along with i even when a column is skipped. Code 2
                // cancels the raise, code 41 adds five and code 42 adds two. For example, with the
                // columns (code 0, code 2, code 41, code 3), the values read are slot 0, none,
                // slots 1 to 6, and then slot 7.
                int new_i = 0;//value index, moves independently of the column index
                // Drops the last element from the list object held in ExtraRows itself, not from a
                // copy, so the shortened list is what stays stored. Each list needs at least one
                // element, or RemoveAt(-1) throws.
                rowOne.RemoveAt(rowOne.Count - 1);
                rowTwo.RemoveAt(rowTwo.Count - 1);
                for (int i = 0; i < SelectedColumnNames.Count; new_i++, i++)
                {
                    string rowString;
                    if ((rowString = SelectedColumnNames[i]) == null)
                    {
                        continue;
                    }
                    if (LookupTables.CodeTable097 == null)
                    {
                        LookupTables.CodeTable097 = BuildColumnIndexTable();
                    }
                    int valueColumns_OnePointZero;
                    if (!LookupTables.CodeTable097.TryGetValue(rowString, out valueColumns_OnePointZero))
                    {
                        continue;
                    }
                    // A column counts as unchanged when its current and check text are equal, or
                    // when new_i is past the end of the current row. For example, "120" against
                    // "125" is false, so that cell is shown in bold.
                    bool sameValue = new_i >= rowOne.Count || rowOne[new_i].ToString() == rowTwo[new_i].ToString();
                    // This first pass writes the current row. The cells are typed by code and
                    // shown in bold only where the check value differs.
                    switch (valueColumns_OnePointZero)
                    {
                        case 1:
                        case 19:
                        case 20:
                        case 43:
                            // These codes are written with the Number data type, so Excel treats
                            // them as numbers instead of text.
                            Excel_row.Cells.Add(CreateComparedCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.Number, !sameValue));
                            break;
                        case 2:
                            // Code 2 has no stored value. The fixed content label takes the cell,
                            // and new_i-- cancels the loop's raise, so the next column reads the
                            // same slot.
                            Excel_row.Cells.Add(CreateComparedCell(this.Localization.GetText("sContent"), ExcelXmlWriter.DataType.String, !sameValue));
                            new_i--;
                            break;
                        case 6:
                        case 7:
                            // Even in the current row, the Added or Removed choice comes from the
                            // check row's value. Because of ToUpper, "na" and "Na" also count as
                            // "NA" and give Removed.
                            string desrciptionString = this.Localization.GetText("sAdded");
                            if (rowTwo[new_i].ToString().ToUpper() == ("NA"))
                            {
                                desrciptionString = this.Localization.GetText("sRemoved");
                            }
                            Excel_row.Cells.Add(CreateComparedCell(desrciptionString, ExcelXmlWriter.DataType.String, !sameValue));
                            break;
                        case 17:
                        case 18:
                            // The raw text is converted by ParseScaledValue with the length unit
                            // and decimals settings, and the result is written as a number.
                            Excel_row.Cells.Add(CreateComparedCell(gFuncGUI.ParseScaledValue(LengthSettings.length_AboveUnit, rowOne[new_i].ToString(), LengthSettings.length_AboveDec).ToString(), ExcelXmlWriter.DataType.Number, !sameValue));
                            break;
                        case 41:
                            // Code 41 spans six stored values. It gets one empty cell here; the
                            // extra five plus the loop's step move past all six.
                            Excel_row.Cells.Add();
                            new_i = new_i + 5;
                            break;
                        case 42:
                            // Code 42 spans three stored values, and only one empty cell stands
                            // for them in this row.
                            Excel_row.Cells.Add();
                            new_i = new_i + 2;
                            break;
                        default:
                            // This default also covers code 0 in this pass, which is written as
                            // plain text.
                            Excel_row.Cells.Add(CreateComparedCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.String, !sameValue));
                            break;
                    }
                }

                // The check row goes on its own new row, directly under the current row.
                Excel_row = Excel_sheet.Table.Rows.Add(); //new row to load all the information
                // The value index restarts so this pass reads the same slots as the current-row
                // pass.
                new_i = 0;
                revComment = "";
                for (int i = 0; i < SelectedColumnNames.Count; new_i++, i++)
                {
                    string rowString;
                    if ((rowString = SelectedColumnNames[i]) == null)
                    {
                        continue;
                    }
                    if (LookupTables.CodeTable098 == null)
                    {
                        LookupTables.CodeTable098 = BuildColumnIndexTable();
                    }
                    int valueColumns_OnePointOne;
                    if (!LookupTables.CodeTable098.TryGetValue(rowString, out valueColumns_OnePointOne))
                    {
                        continue;
                    }
                    // Same equality rule as the first pass, so a cell is bold in both rows of the
                    // pair or in neither.
                    bool sameValue = new_i >= rowOne.Count || rowOne[new_i].ToString() == rowTwo[new_i].ToString();
                    // A missing check value becomes empty text, so it still gets a cell and adds
                    // only a space to the summary.
                    string valueTwo = new_i < rowTwo.Count ? rowTwo[new_i].ToString() : "";
                    switch (valueColumns_OnePointOne)
                    {
                        case 0:
                            // Code 0 is written as text here, while the first pass sent it through
                            // the default case.
                            Excel_row.Cells.Add(CreateComparedCell(valueTwo, ExcelXmlWriter.DataType.String, !sameValue));
                            // Only codes 0 and 1 start the summary text over; every other code
                            // appends to it. If both are selected, whichever comes later in
                            // SelectedColumnNames replaces what was built before it. If neither is
                            // selected, the text starts empty for each row.
                            revComment = this.Localization.GetText(ResourceLoader.GetSharedValue(37188)) + ": ";
                            revComment = revComment + valueTwo + " ";
                            break;
                        case 1:
                            Excel_row.Cells.Add(CreateComparedCell(valueTwo, ExcelXmlWriter.DataType.Number, !sameValue));
                            // This numeric column takes its summary prefix from a different shared
                            // label than its header in this table.
                            revComment = this.Localization.GetText(ResourceLoader.GetSharedValue(37496)) + ": ";
                            revComment = revComment + valueTwo + " ";
                            break;
                        case 2:
                            // This row labels the code 2 column with the selected text, while the
                            // current row used the content text. As in the first pass, no stored
                            // value is used.
                            Excel_row.Cells.Add(CreateComparedCell(this.Localization.GetText("sSelected"), ExcelXmlWriter.DataType.String, !sameValue));
                            new_i--;
                            break;
                        case 6:
                        case 7:
                            string descriptionString = this.Localization.GetText("sAdded");
                            if (valueTwo.ToUpper() == ("NA"))
                            {
                                descriptionString = this.Localization.GetText("sRemoved");
                            }
                            Excel_row.Cells.Add(CreateComparedCell(descriptionString, ExcelXmlWriter.DataType.String, !sameValue));
                            // For code 6 the summary gets the Added or Removed word; for code 7 it
                            // gets the raw check value.
                            revComment = revComment + (valueColumns_OnePointOne == 6 ? descriptionString : valueTwo) + " ";
                            break;
                        case 17:
                        case 18:
                            // The converted value is computed once and used for both the cell and
                            // the summary, so the two always match.
                            string scaledValue = gFuncGUI.ParseScaledValue(LengthSettings.length_AboveUnit, valueTwo, LengthSettings.length_AboveDec).ToString();
                            Excel_row.Cells.Add(CreateComparedCell(scaledValue, ExcelXmlWriter.DataType.Number, !sameValue));
                            revComment = revComment + scaledValue + " ";
                            break;
                        case 19:
                        case 20:
                        case 43:
                            Excel_row.Cells.Add(CreateComparedCell(valueTwo, ExcelXmlWriter.DataType.Number, !sameValue));
                            revComment = revComment + valueTwo + " ";
                            break;
                        case 41:
                            // The whole six-value group is compared. Only if all six pairs match
                            // is a plain, unbolded Added cell written; any difference writes a
                            // bold Removed cell. Either way the group's slots are skipped, and the
                            // chosen word is added to the summary.
                            if (sameValue && rowOne[new_i + 1].ToString() == rowTwo[new_i + 1].ToString() && rowOne[new_i + 2].ToString() == rowTwo[new_i + 2].ToString() && rowOne[new_i + 3].ToString() == rowTwo[new_i + 3].ToString() && rowOne[new_i + 4].ToString() == rowTwo[new_i + 4].ToString() && rowOne[new_i + 5].ToString() == rowTwo[new_i + 5].ToString())
                            {
                                Excel_row.Cells.Add(this.Localization.GetText("sAdded"));
                                new_i = new_i + 5;
                                revComment = revComment + this.Localization.GetText("sAdded") + " ";
                            }
                            else
                            {
                                Excel_row.Cells.Add(CreateComparedCell(this.Localization.GetText("sRemoved"), ExcelXmlWriter.DataType.String, true));
                                new_i = new_i + 5;
                                revComment = revComment + this.Localization.GetText("sRemoved") + " ";
                            }
                            break;
                        case 42:
                            // Same rule as code 41 for a three-value group. Only full equality of
                            // the three pairs gives the plain Added cell.
                            if (sameValue && rowOne[new_i + 1].ToString() == rowTwo[new_i + 1].ToString() && rowOne[new_i + 2].ToString() == rowTwo[new_i + 2].ToString())
                            {
                                Excel_row.Cells.Add(this.Localization.GetText("sAdded"));
                                new_i = new_i + 2;
                                revComment = revComment + this.Localization.GetText("sAdded") + " ";
                            }
                            else
                            {
                                Excel_row.Cells.Add(CreateComparedCell(this.Localization.GetText("sRemoved"), ExcelXmlWriter.DataType.String, true));
                                new_i = new_i + 2;
                                revComment = revComment + this.Localization.GetText("sRemoved") + " ";
                            }
                            break;
                        default:
                            Excel_row.Cells.Add(CreateComparedCell(valueTwo, ExcelXmlWriter.DataType.String, !sameValue));
                            revComment = revComment + valueTwo + " ";
                            break;
                    }
                }
                // Opens the row for the next pair. After the last pair this row stays empty, and
                // the next section can write into it or add a spacer below it.
                Excel_row = Excel_sheet.Table.Rows.Add();
                // One summary per pair is stored, in ExtraRows order, and is later passed on
                // through PendingRows.
                rowSheetOne.Add(revComment);
            }
        }

        //REVISION PARAMETERS CHANGES TABLE//         
        if (summaryCheckTwo.Checked && Footers.Count > 0)
        {
            // Whether this spacer is added depends only on the first check box, not on whether the
            // first table was actually written.
            if (summaryCheckThree.Checked)
            {
                Excel_row = Excel_sheet.Table.Rows.Add();
            }
            Excel_row.Cells.Add(this.Localization.GetText("sRevTwoTable"));

            Excel_row = Excel_sheet.Table.Rows.Add();
            // The header rules match the first table, except that codes 41 and 42 have no case and
            // get no header cell.
            for (int icol = 0; icol < SelectedColumnNames.Count; icol++)
            {
                string headerString;
                if ((headerString = SelectedColumnNames[icol]) == null)
                {
                    continue;
                }
                if (LookupTables.CodeTable099 == null)
                {
                    LookupTables.CodeTable099 = BuildColumnIndexTable();
                }
                int headerIndex;
                if (!LookupTables.CodeTable099.TryGetValue(headerString, out headerIndex))
                {
                    continue;
                }
                switch (headerIndex)
                {
                    case 0: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37188))); break;
                    case 1: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8985))); break;
                    case 2: Excel_row.Cells.Add(); break;
                    case 3: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37195))); break;
                    case 4: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37210))); break;
                    case 5: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37227))); break;
                    case 6: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37124))); break;
                    case 7: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37141))); break;
                    case 8: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37165))); break;
                    case 9: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37176))); break;
                    case 10: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37067))); break;
                    case 11: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37103))); break;
                    case 12: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36995))); break;
                    case 13: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37024))); break;
                    case 14: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37050))); break;
                    case 15: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36946))); break;
                    case 16: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36972))); break;
                    case 17: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36990))); break;
                    case 18: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36872))); break;
                    case 19: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36890))); break;
                    case 20: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36918))); break;
                    case 21: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37839))); break;
                    case 22: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37851))); break;
                    case 23: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37876))); break;
                    case 24: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37765))); break;
                    case 25: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37776))); break;
                    case 26: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37807))); break;
                    case 27: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37702))); break;
                    case 28: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37719))); break;
                    case 29: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37731))); break;
                    case 30: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37752))); break;
                    case 31: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37653))); break;
                    case 32: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37677))); break;
                    case 33: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37573))); break;
                    case 34: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37588))); break;
                    case 35: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37604))); break;
                    case 36: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(26248))); break;
                    case 37: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37620))); break;
                    case 38: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37508))); break;
                    case 39: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37524))); break;
                    case 40: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37541))); break;
                    case 43: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37486))); break;
                }
            }

            // Each Footers entry fills one row, and there is no current/check comparison in this
            // table.
            Excel_row = Excel_sheet.Table.Rows.Add();//new row to load all the information
            for (int iTotalRow = 0; iTotalRow < Footers.Count; iTotalRow++)
            {
                ArrayList rowOne = Footers[iTotalRow] as ArrayList;//row with current information 
                // As in the first table, the trailing element is removed from the stored list
                // itself, and an empty list would make RemoveAt throw.
                rowOne.RemoveAt(rowOne.Count - 1);
                int new_i = 0;//value index, moves independently of the column index
                // The summary restarts for each footer row. Codes 0 and 1 then replace it with
                // their own prefix.
                revComment = "";
                for (int i = 0; i < SelectedColumnNames.Count; new_i++, i++)
                {
                    string rowString;
                    if ((rowString = SelectedColumnNames[i]) == null)
                    {
                        continue;
                    }
                    if (LookupTables.CodeTable100 == null)
                    {
                        LookupTables.CodeTable100 = BuildColumnIndexTable();
                    }
                    int valueColumns_OnePointTwo;
                    if (!LookupTables.CodeTable100.TryGetValue(rowString, out valueColumns_OnePointTwo))
                    {
                        continue;
                    }
                    // Every cell in this table is bold, whatever its value.
                    switch (valueColumns_OnePointTwo)
                    {
                        case 0:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.String, "TitleStyle"));
                            revComment = this.Localization.GetText(ResourceLoader.GetSharedValue(37188)) + ": ";
                            revComment = revComment + rowOne[new_i].ToString() + " ";
                            break;
                        case 1:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.Number, "TitleStyle"));
                            revComment = this.Localization.GetText(ResourceLoader.GetSharedValue(37496)) + ": ";
                            revComment = revComment + rowOne[new_i].ToString() + " ";
                            break;
                        case 2:
                            // Code 2 shows its own fixed label from the shared resources and uses
                            // no stored value.
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(37409)), ExcelXmlWriter.DataType.String, "TitleStyle"));
                            new_i--;
                            break;
                        case 6:
                        case 7:
                            string descriptionString = this.Localization.GetText("sAdded");
                            // The Added or Removed word depends on this row's own value, since
                            // there is no check row here.
                            if (rowOne[new_i].ToString().ToUpper() == ("NA"))
                            {
                                descriptionString = this.Localization.GetText("sRemoved");
                            }
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(descriptionString, ExcelXmlWriter.DataType.String, "TitleStyle"));
                            // Unlike the check row of the first table, code 7 also adds the Added
                            // or Removed word to the summary, not the raw value.
                            revComment = revComment + descriptionString + " ";
                            break;
                        case 17:
                        case 18:
                            string scaledValue = gFuncGUI.ParseScaledValue(LengthSettings.length_AboveUnit, rowOne[new_i].ToString(), LengthSettings.length_AboveDec).ToString();
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(scaledValue, ExcelXmlWriter.DataType.Number, "TitleStyle"));
                            revComment = revComment + scaledValue + " ";
                            break;
                        case 19:
                        case 20:
                        case 43:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.Number, "TitleStyle"));
                            revComment = revComment + rowOne[new_i].ToString() + " ";
                            break;
                        case 41:
                            // Codes 41 and 42 write no cell here. They only skip their six or
                            // three stored values, which matches the missing header cells.
                            new_i = new_i + 5;
                            break;
                        case 42:
                            new_i = new_i + 2;
                            break;
                        default:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.String, "TitleStyle"));
                            revComment = revComment + rowOne[new_i].ToString() + " ";
                            break;
                    }
                }
                // One summary per footer row, in Footers order.
                rowSheetTwo.Add(revComment);
                Excel_row = Excel_sheet.Table.Rows.Add();
            }
        }

        if (summaryCheckOne.Checked && ChangedParts.Count > 0) //IF CHANGES CAPTURED//
        {
            // A spacer is added when either earlier table was enabled, even if that table had no
            // rows.
            if (summaryCheckThree.Checked || summaryCheckTwo.Checked) //IF REPORT GENERATED//
            {
                Excel_row = Excel_sheet.Table.Rows.Add(); //EMPTY LINE//
            }
            Excel_row.Cells.Add(this.Localization.GetText("sRevThreeTable")); //TABLE REV 3 TITLE//
            Excel_row = Excel_sheet.Table.Rows.Add();

            for (int icol = 0; icol < SelectedColumnNames.Count; icol++)
            {
                string headerString;
                if ((headerString = SelectedColumnNames[icol]) == null)
                {
                    continue;
                }
                if (LookupTables.CodeTable101 == null)
                {
                    LookupTables.CodeTable101 = BuildColumnIndexTable();
                }
                int headerIndex;
                if (!LookupTables.CodeTable101.TryGetValue(headerString, out headerIndex))
                {
                    continue;
                }
                switch (headerIndex)
                {
                    case 0: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37188))); break;
                    // In this table code 1 uses a different header label from the first two
                    // tables.
                    case 1: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37496))); break;
                    case 2: Excel_row.Cells.Add(); break;
                    case 3: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37195))); break;
                    case 4: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37210))); break;
                    case 5: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37227))); break;
                    case 6: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37124))); break;
                    case 7: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37141))); break;
                    case 8: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37165))); break;
                    case 9: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37176))); break;
                    case 10: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37067))); break;
                    case 11: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37103))); break;
                    case 12: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36995))); break;
                    case 13: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37024))); break;
                    case 14: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37050))); break;
                    case 15: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36946))); break;
                    case 16: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36972))); break;
                    case 17: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36990))); break;
                    case 18: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36872))); break;
                    case 19: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36890))); break;
                    case 20: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(36918))); break;
                    case 21: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37839))); break;
                    case 22: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37851))); break;
                    case 23: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37876))); break;
                    case 24: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37765))); break;
                    case 25: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37776))); break;
                    case 26: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37807))); break;
                    case 27: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37702))); break;
                    case 28: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37719))); break;
                    case 29: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37731))); break;
                    case 30: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37752))); break;
                    case 31: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37653))); break;
                    case 32: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37677))); break;
                    case 33: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37573))); break;
                    case 34: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37588))); break;
                    case 35: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37604))); break;
                    case 36: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(26248))); break;
                    case 37: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37620))); break;
                    case 38: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37508))); break;
                    case 39: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37524))); break;
                    case 40: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37541))); break;
                    case 43: Excel_row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(37486))); break;
                }
            }

            Excel_row = Excel_sheet.Table.Rows.Add();//new row to load all the information
            // Unlike the other two tables, the ChangedParts lists are read without removing a
            // trailing element.
            for (int iTotalRow = 0; iTotalRow < ChangedParts.Count; iTotalRow++)
            {
                ArrayList rowOne = ChangedParts[iTotalRow] as ArrayList;//row with current information 
                int new_i = 0;//value index, moves independently of the column index
                for (int i = 0; i < SelectedColumnNames.Count; new_i++, i++)
                {
                    string rowString;
                    if ((rowString = SelectedColumnNames[i]) == null)
                    {
                        continue;
                    }
                    if (LookupTables.CodeTable102 == null)
                    {
                        LookupTables.CodeTable102 = BuildColumnIndexTable();
                    }
                    int valueColumns_OnePointThree;
                    if (!LookupTables.CodeTable102.TryGetValue(rowString, out valueColumns_OnePointThree))
                    {
                        continue;
                    }
                    // This table adds no summary text. Every cell is bold, and the code cases
                    // follow the same slot rules as the footer table.
                    switch (valueColumns_OnePointThree)
                    {
                        case 1:
                        case 19:
                        case 20:
                        case 43:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.Number, "TitleStyle"));
                            break;
                        case 2:
                            // Code 2 shows yet another fixed label here and uses no stored value.
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(38338)), ExcelXmlWriter.DataType.String, "TitleStyle"));
                            new_i--;
                            break;
                        case 6:
                        case 7:
                            string descriptionString = this.Localization.GetText("sAdded");
                            if (rowOne[new_i].ToString().ToUpper() == ("NA"))
                            {
                                descriptionString = this.Localization.GetText("sRemoved");
                            }
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(descriptionString, ExcelXmlWriter.DataType.String, "TitleStyle"));
                            break;
                        case 17:
                        case 18:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(gFuncGUI.ParseScaledValue(LengthSettings.length_AboveUnit, rowOne[new_i].ToString(), LengthSettings.length_AboveDec).ToString(), ExcelXmlWriter.DataType.Number, "TitleStyle"));
                            break;
                        case 41:
                            new_i = new_i + 5;
                            break;
                        case 42:
                            new_i = new_i + 2;
                            break;
                        default:
                            Excel_row.Cells.Add(new ExcelXmlWriter.WorksheetCell(rowOne[new_i].ToString(), ExcelXmlWriter.DataType.String, "TitleStyle"));
                            break;
                    }
                }
                Excel_row = Excel_sheet.Table.Rows.Add();
            }
        }

        //Creating on Excel the file//

        try
        {
            // Writes the workbook as Excel XML to FilePath. Any exception, such as the file being
            // locked or the folder missing, is caught just below.
            Excel_book.Save(FilePath);
        }
        catch (Exception ex)
        {
            // The exception text is not kept or shown. The user sees only the localized save-error
            // message.
            ex.ToString();
            MessageBox.Show(this.Localization.GetText("sExportErrorSave"), "Revision Report Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //USE EXCEL AFTER THE CREATION//
        if (OpenOnSaveCheckBox.Checked)
        {
            // Hands the path to Process.Start when the open-on-save box is ticked, so the exported
            // file is opened right after the export.
            Process.Start(FilePath);
        }
        #endregion

        // PendingRows ends with three entries in this order: the first table's summaries, the
        // second table's summaries, and one shared resource value.
        PendingRows.Add(rowSheetOne);
        PendingRows.Add(rowSheetTwo);
        PendingRows.Add(ResourceLoader.GetSharedValue(23862));
    }

    /// <summary>
    /// Maps 44 shared resource strings to codes 0 to 43. A string's position in keyIds is its code.
    /// For example, the string for the fourth id gets code 3, and that code is what every switch in
    /// SaveReport selects on.
    /// </summary>
    private static Dictionary<string, int> BuildColumnIndexTable()
    {
        // The order of these ids defines the code numbering, so changing their order changes which
        // header and cell type every column gets.
        int[] keyIds = new int[]
        {
            26715, 26733, 8219, 26741, 26751, 26627, 26647, 26651, 26678, 27588,
            27594, 27617, 27640, 27537, 27567, 27578, 27471, 27484, 27489, 27510,
            27397, 27409, 27424, 27444, 27448, 27342, 27352, 27370, 27390, 27277,
            27293, 27309, 27320, 27211, 27229, 27232, 26497, 27243, 27262, 27137,
            27157, 27168, 27196, 28111
        };
        // The capacity matches the 44 ids, so the table never needs to grow while it is filled.
        Dictionary<string, int> table = new Dictionary<string, int>(44);
        for (int index = 0; index < keyIds.Length; index++)
        {
            // Dictionary.Add throws if two ids resolve to the same text or an id resolves to null,
            // so every resolved string must be unique and non-null.
            table.Add(ResourceLoader.GetSharedValue(keyIds[index]), index);
        }
        return table;
    }

    /// <summary>
    /// Bold when highlight is true, plain otherwise. The compared tables call it with highlight set
    /// to true when the current and check values differ.
    /// </summary>
    private static ExcelXmlWriter.WorksheetCell CreateComparedCell(string text, ExcelXmlWriter.DataType dataType, bool highlight)
    {
        if (highlight)
        {
            // Refers to the style registered as "TitleStyle" at the start of SaveReport. That
            // style sets only bold text.
            return new ExcelXmlWriter.WorksheetCell(text, dataType, "TitleStyle");
        }
        return new ExcelXmlWriter.WorksheetCell(text, dataType);
    }
}
