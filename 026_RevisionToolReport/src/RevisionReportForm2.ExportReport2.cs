/*
 * Builds a report that compares two model versions from three part lists the form already holds.
 * ExtraItems is read as consecutive older/newer pairs of changed parts, NoteRows holds created
 * parts and ContourRows holds deleted parts. When _excel is true, an Excel XML workbook is laid
 * out section by section: two header rows, then the part rows, written column by column in
 * partHeaderList order. Columns whose PartHeader flag is off are skipped, and changed or new
 * values get a bold style. Changed and created parts also each yield one markup-like text, stored
 * in PendingRows with a report label. A progress bar advances across all three lists, then the
 * workbook is saved and optionally opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;
using pelnovel;
using RevisionToolReport;
using Application = System.Windows.Forms.Application;
using Tekla.Structures.Dialog;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// _path is the file that is saved and later opened, and only when _excel is true. With _excel
    /// false there is no workbook, worksheet or row, and every spreadsheet step is skipped. The
    /// text lists, the progress bar and the status label still run in that case. Reads ExtraItems,
    /// NoteRows, ContourRows, SelectedIds and the two list boxes, and replaces PendingRows.
    /// </summary>
    private void ExportReport2(string _path, string t, bool _excel)
    {
        // partHeaderList is passed by ref into both PartHeader and LoadPartReport. After those
        // calls the code treats it as the ordered list of column keys. Every header loop and data
        // loop below walks it in that same order, so one list keeps all rows of a section aligned.
        List<string> partHeaderList = new List<string>();
        PartHeader header = new PartHeader
            (
            ref partHeaderList);

        // ReportLoader is built around the form and is used again later for ParseScaledValue on
        // length, weight, volume and area cells. After LoadPartReport, the code reads from header
        // its boolean column flags, its unit and decimal fields, and its Position fields. The unit
        // and decimal fields feed ParseScaledValue; the Position fields index highlightColumn.
        ReportLoader suffixHelper = new ReportLoader(this);
        suffixHelper.LoadPartReport(ref header, ref partHeaderList, ResourceLoader.GetSharedValue(9961));

        // Column index for the newer-value row of each changed pair; it is declared here but only
        // the loop that writes that row uses it.
        int newCounter;

        // PendingRows gets a new list instead of being cleared, so any reference taken to the old
        // list keeps its old contents. At the end it receives the change texts, the create texts
        // and the report label, in that order.
        PendingRows = new ArrayList();
        // changeList gets one text per changed pair whose ids match, and createList one text per
        // created part; deleted parts add no text to either.
        List<string> changeList = new List<string>();
        List<string> createList = new List<string>();
        string output = string.Empty;
        // bolts is a copy of SelectedIds. Ids are removed from it as pairs match them, so each
        // selected id marks at most one changed pair and SelectedIds itself is left as it was.
        List<int> bolts = new List<int>();
        bolts.AddRange(SelectedIds);

        // These stay null unless _excel is set, and every later write to them sits behind a _book
        // != null check. row always refers to the last row added, and the next cell additions fill
        // it, so each Rows.Add both ends one row and opens the next.
        Workbook _book = null;
        Worksheet worksheet = null;
        WorksheetRow row = null;

        #region Save as XML-file when excel model output is selected

        // The sheet gets a document title block: a blank row, an export row with the date and a
        // model row with the time.
        if (_excel)
        {
            // Workbook properties; the creation time is the local time at the moment of export.
            _book = new Workbook();
            _book.Properties.Author = "CS";
            _book.Properties.Title = "CS";
            _book.Properties.Created = DateTime.Now;

            // All sections of the report are written into this one worksheet.
            worksheet = _book.Worksheets.Add("Revision report");

            // The first added row stays empty as a spacer, and row is reassigned so the labels
            // land in the second row. Six empty cells push the date label to the eighth column:
            // the label sits in A, the date label in H and the date value in I.
            row = worksheet.Table.Rows.Add();
            row = worksheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("Exported:"));
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add(Localization.GetText("Export date:"));
            // Only the date part of the current time, formatted as day-month-year with two digits
            // each, separated by dashes.
            row.Cells.Add(DateTime.Now.Date.ToString(@"dd-MM-yy"));

            row = worksheet.Table.Rows.Add();
            // The model name is cut at its first dot, so a name like 'Tower.db1' is written as
            // 'Tower'; a name without a dot is written whole.
            row.Cells.Add(Localization.GetText("Model") + @":");
            row.Cells.Add(Model.GetInfo().ModelName.Split('.')[0]); // B3
            // Five empty cells here, plus the name cell, put 'Current time:' in column H, under
            // 'Export date:' in the row above.
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add();
            row.Cells.Add(Localization.GetText("Current time:"));
            // The 'hh' pattern uses the 12-hour clock, so a time of 14:05:09 is written as
            // 02:05:09.
            row.Cells.Add(DateTime.Now.ToString(@"hh:mm:ss"));

            // This empty row is where 'Parts changes' is written later, once the progress bar is
            // set up. That step relies on row still pointing here.
            row = worksheet.Table.Rows.Add();
        }

        #endregion

        // Each selected list item's text is split on spaces, and the first two pieces go into the
        // version rows below. When a workbook is written, each item's text must have at least two
        // space-separated parts, or the index throws.
        string[] yesterday = GetSelectedItem(partList).ToString().Split(' ');
        string[] today = GetSelectedItem(sourceListBox).ToString().Split(' ');

        // Progress total: one step per changed pair, one per created part and one per deleted
        // part. ExtraItems holds two entries per pair, so its count is halved with integer
        // division. For example 6 ExtraItems, 2 NoteRows and 1 ContourRows give 3 + 2 + 1 = 6.
        int counter = 0;
        counter += ExtraItems.Count / 2;
        counter += NoteRows.Count;
        counter += ContourRows.Count;

        // Progress may be reached from a thread other than the one that created it. In that case
        // the setup is marshalled through Invoke; otherwise it runs directly. Both paths switch
        // the bar from marquee to a continuous 0..counter range starting at 0.
        if (Progress.InvokeRequired)
        {
            MethodInvoker invoke = delegate
            {
                // A marquee speed of 0 stops the animation before the style changes to a bar that
                // shows real progress.
                Progress.MarqueeAnimationSpeed = 0;
                Progress.Style = ProgressBarStyle.Continuous;
                Progress.Minimum = 0;
                Progress.Maximum = counter;
                Progress.Value = 0;
                // DoEvents lets the form repaint the updated bar before the long work continues on
                // this thread.
                Application.DoEvents();
            };

            // Invoke blocks until the UI thread has run the setup, so the bar is ready before the
            // first pair is counted.
            Invoke(invoke);
        }
        else
        {
            // Same setup as the marshalled delegate, for the case where this already runs on the
            // control's own thread.
            Progress.MarqueeAnimationSpeed = 0;
            Progress.Style = ProgressBarStyle.Continuous;
            Progress.Minimum = 0;
            Progress.Maximum = counter;
            Progress.Value = 0;
            Application.DoEvents();
        }

        // The status label is set once here; the changed-parts loop then reads it back and builds
        // on it.
        setlblText(statusLabel, Localization.GetText("Creating report"));

        // The section title goes into the row left open above. A blank row follows, then the
        // 'Changed parts' caption, then two rows with the first two pieces of each selected
        // version item, with column B left empty in both.
        if (_book != null)
        {
            row.Cells.Add(Localization.GetText("Parts changes"));
            row = worksheet.Table.Rows.Add();
            row = worksheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("Changed parts"));
            row = worksheet.Table.Rows.Add();
            // The initial version row takes its pieces from the partList selection, and the
            // current version row below takes them from sourceListBox.
            row.Cells.Add(Localization.GetText("Initial version") + @":");
            row.Cells.Add();
            row.Cells.Add(yesterday[0].ToString());
            row.Cells.Add(yesterday[1].ToString());

            row = worksheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("Current version") + @":");
            row.Cells.Add();
            row.Cells.Add(today[0].ToString());
            row.Cells.Add(today[1].ToString());

            // Two added rows leave one blank line, and row ends on an empty row that the next
            // block fills.
            row = worksheet.Table.Rows.Add();
            row = worksheet.Table.Rows.Add();
        }

        // The two column-header rows for changed parts are written only when there is at least one
        // pair and a workbook. In each switch a disabled flag triggers 'continue', which moves to
        // the next key without adding a cell. Disabled columns therefore vanish entirely, and the
        // remaining ones shift left in list order.
        if (ExtraItems.Count > 0 && _book != null)
        {
            // This caption fills the empty row left by the version block; the header rows start on
            // the next row.
            row.Cells.Add(Localization.GetText("Changed parts"));
            row = worksheet.Table.Rows.Add();
            // First header row. Only Number, Assembly, Reference line, Local geometry and Bolts
            // get a caption here, and the rest get empty cells. That keeps every cell aligned with
            // the caption written under it in the second row.
            for (var i = 0; i < partHeaderList.Count; i++)
            {
                switch (partHeaderList[i])
                {
                    // 'continue' inside the switch jumps to the next loop pass, and with nothing
                    // after the switch it has the same effect as break. The flag checks only
                    // decide whether the column exists.
                    case "Id":
                        if (!header.partsId)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Number"));
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Assembly"));
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Reference line":
                        if (!header.referenceLine)
                            continue;
                        row.Cells.Add(Localization.GetText("Reference line"));
                        break;
                    case "Local geometry":
                        if (!header.geometryLocal)
                            continue;
                        row.Cells.Add(Localization.GetText("Local geometry"));
                        break;
                    case "Global geometry":
                        if (!header.geometryGlobal)
                            continue;
                        row.Cells.Add(Localization.GetText("Local geometry"));
                        break;
                    case "Bolts":
                        if (!header.boltsChanged)
                            continue;
                        row.Cells.Add(Localization.GetText("Bolts"));
                        break;
                }
            }

            // Ends the first header row; the second one starts in the newly added row.
            row = worksheet.Table.Rows.Add();

            // Second header row, one cell per enabled key in the same order as the first row. A
            // key in partHeaderList that matches no case adds nothing to either row, so the two
            // rows stay the same width.
            for (var i = 0; i < partHeaderList.Count; i++)
            {
                switch (partHeaderList[i])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        // Several columns share the localized 'Before' caption, while Material,
                        // Length, Weight, Volume and Paint area use their own numbered captions.
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        row.Cells.Add(Localization.GetText("Material2"));
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        row.Cells.Add(Localization.GetText("Length2"));
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        row.Cells.Add(Localization.GetText("Weight2"));
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        row.Cells.Add(Localization.GetText("Volume2"));
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        row.Cells.Add(Localization.GetText("Paint area2"));
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        row.Cells.Add(Localization.GetText("Name"));
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        row.Cells.Add(Localization.GetText("Finish"));
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Class"));
                        break;
                    case "Reference line":
                        if (!header.referenceLine)
                            continue;
                        // The geometry and bolts columns take their second-row captions from the
                        // 'V1', 'V2' and 'V3' keys and the 'Bolts' text, as the localization
                        // returns them.
                        row.Cells.Add(Localization.GetText("V1"));
                        break;
                    case "Local geometry":
                        if (!header.geometryLocal)
                            continue;
                        row.Cells.Add(Localization.GetText("V2"));
                        break;
                    case "Global geometry":
                        if (!header.geometryGlobal)
                            continue;
                        row.Cells.Add(Localization.GetText("V3"));
                        break;
                    case "Bolts":
                        if (!header.boltsChanged)
                            continue;
                        if (_book != null)
                            row.Cells.Add(Localization.GetText("Bolts"));
                        break;
                }
            }
        }

        // The 'HighlightCell' style is added once per workbook with a bold font, and every
        // highlighted cell below refers to it by that id. A new row is then started for the first
        // data row.
        if (_book != null)
        {
            WorksheetStyle style = _book.Styles.Add("HighlightCell");
            style.Font.Bold = true;
            row = worksheet.Table.Rows.Add();
        }

        // pbarInvoke is built once and reused on every pass. The delegate captures the loop
        // variable i itself, and a for statement has a single i, so each Invoke reads the current
        // value. For example, i = 4 shows 1 + 4 / 2 = 3.
        MethodInvoker pbarInvoke = null;
        // Walks ExtraItems two entries at a time: entry i is the older state of a part and entry i
        // + 1 the newer one. The step is at the end of the body, and ExtraItems must hold an even
        // number of entries, or ExtraItems[i + 1] throws on the last pass.
        for (int i = 0; i < ExtraItems.Count;)
        {
            // Same marshalling rule as the setup above: the value is set through Invoke off the UI
            // thread and directly on it.
            if (Progress.InvokeRequired)
            {
                if (pbarInvoke == null)
                    pbarInvoke = delegate
                    {
                        Progress.Value = 1 + i / 2;
                        Application.DoEvents();
                    };

                Invoke(pbarInvoke);
            }
            else
            {
                Progress.Value = 1 + i / 2;
                Application.DoEvents();
            }

            // The step count, such as '3/6', is joined with '</br>' to what getlblText returns for
            // the status label, and the result is passed to setlblText.
            setlblText(statusLabel, (1 + i / 2) + @"/" + counter + @"</br>" + getlblText(statusLabel));

            // Both entries must be ArrayLists, since 'as' gives null for anything else and the
            // first index on it throws. Every entry that is parsed below must also parse as a
            // number.
            ArrayList olderPart = ExtraItems[i] as ArrayList;
            ArrayList newerPart = ExtraItems[i + 1] as ArrayList;
            // highlightColumn records, for each cell written into the older-value row, whether
            // that column changed. The newer-value row reads it back, so both rows of a column get
            // the same style. It is only filled when a workbook exists and is rebuilt for every
            // pair.
            List<bool> highlightColumn = new List<bool>();
            output = string.Empty;
            // The four indicators start as the localized 'Unchanged' text and switch to the
            // localized 'Red' text when a check below finds a difference. Later code tests them by
            // comparing with GetText("Red") again, so both calls must return the same text.
            string imgLength = Localization.GetText("Unchanged");
            string imgVol = Localization.GetText("Unchanged");
            string imgArea = Localization.GetText("Unchanged");
            string imgBolts = Localization.GetText("Unchanged");

            // imgLength turns red when any of entries 13, 14 or 15 fails the Compare.EQ check or
            // the integers at 16 differ. Every entry used here must parse, or double.Parse or
            // int.Parse throws and ends the whole export.
            if (!Compare.EQ(double.Parse(olderPart[13].ToString()), double.Parse(newerPart[13].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[14].ToString()), double.Parse(newerPart[14].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[15].ToString()), double.Parse(newerPart[15].ToString())) ||
                int.Parse(olderPart[16].ToString()) != int.Parse(newerPart[16].ToString()))
                imgLength = Localization.GetText("Red");

            // imgVol turns red on a difference in entries 20 to 23, a changed text at 4, or a
            // difference in 7, 8 or 9. Entries 4, 7, 8 and 9 are the same ones the Profile,
            // Weight, Volume and Paint area columns compare below.
            if (!Compare.EQ(double.Parse(olderPart[21].ToString()), double.Parse(newerPart[21].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[22].ToString()), double.Parse(newerPart[22].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[23].ToString()), double.Parse(newerPart[23].ToString())) ||
                int.Parse(olderPart[20].ToString()) != int.Parse(newerPart[20].ToString()) ||
                olderPart[4].ToString() != newerPart[4].ToString() ||
                !Compare.EQ(double.Parse(olderPart[7].ToString()), double.Parse(newerPart[7].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[8].ToString()), double.Parse(newerPart[8].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[9].ToString()), double.Parse(newerPart[9].ToString())))
                imgVol = Localization.GetText("Red");

            // imgArea turns red on a difference in entries 17, 18 or 19; its own checks never look
            // at the part's numbered columns.
            if (!Compare.EQ(double.Parse(olderPart[17].ToString()), double.Parse(newerPart[17].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[18].ToString()), double.Parse(newerPart[18].ToString())) ||
                !Compare.EQ(double.Parse(olderPart[19].ToString()), double.Parse(newerPart[19].ToString())))
                imgArea = Localization.GetText("Red");

            // If the part id is still among the selected ids, the Local geometry, Global geometry
            // and Bolts indicators turn red whatever the checks above found. The id is then
            // removed, so a later pair with the same id is not marked by it again.
            if (bolts.Contains((int.Parse(olderPart[0].ToString()))))
            {
                bolts.Remove((int.Parse(olderPart[0].ToString())));
                imgVol = Localization.GetText("Red");
                imgArea = Localization.GetText("Red");
                imgBolts = Localization.GetText("Red");
            }

            // Rows and text are produced only when the older and newer ids match. A pair with
            // different ids still advances the progress and the index, but it writes no cells and
            // adds no text to changeList.
            if (int.Parse(olderPart[0].ToString()) == int.Parse(newerPart[0].ToString()))
            {
                // Older-value row. Each enabled column writes the older value, plain when it
                // equals the newer one and styled 'HighlightCell' when it differs. Most columns
                // also append the newer value and '</br>' to output.
                for (int j = 0; j < partHeaderList.Count; j++)
                {
                    switch (partHeaderList[j])
                    {
                        case "Id":
                            if (!header.partsId)
                                continue;

                            if (_book != null)
                            {
                                row.Cells.Add(
                                  new WorksheetCell(olderPart[0].ToString(), DataType.Number));
                            }
                            // output is assigned here, not appended, so any text from earlier
                            // columns is dropped. The text then starts with the localized
                            // 'Created' word, then "'>", then the newer id. For id 42 that prefix
                            // is followed by '42</br>'.
                            output = Localization.GetText("Created") + @"'>";
                            output = output + newerPart[0] + @"</br>";

                            // Without a workbook, 'continue' skips the highlight entry, which only
                            // cell styling needs; with one, the Id column always counts as
                            // highlighted.
                            if (_book == null) continue;
                            highlightColumn.Add(true);
                            break;
                        case "Is origin new":
                            if (!header.originNew)
                                continue;
                            if (_book != null)
                            {
                                // The origin column shows the localized 'Initial version' text on
                                // the older row and 'Current version' on the newer one. It is
                                // always flagged highlighted but adds nothing to output.
                                row.Cells.Add(Localization.GetText(
                                  "Initial version"));
                                highlightColumn.Add(true);
                            }

                            break;
                        case "Part number":
                            if (!header.partNumber)
                                continue;
                            if (_book != null)
                            {
                                // Text columns compare their ToString forms exactly, so any
                                // difference in case or spacing also counts as a change and makes
                                // the cell bold.
                                if (olderPart[1].ToString() == newerPart[1].ToString())
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(olderPart[1].ToString(),
                                        DataType.String));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(olderPart[1].ToString(),
                                        DataType.String, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            // The newer part number is appended even when no workbook is made, so
                            // the text list reflects the current version of every column.
                            output = output + newerPart[1] + @"</br>";
                            break;
                        case "Assembly number":
                            if (!header.assemblyNumber)
                                continue;
                            if (_book != null)
                            {
                                if (olderPart[2].ToString() == newerPart[2].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[2].ToString(),
                                      DataType.String));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[2].ToString(),
                                      DataType.String, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[2] + @"</br>";
                            break;
                        case "Phase":
                            if (!header.phase)
                                continue;
                            if (_book != null)
                            {
                                // Phase is compared as integers, so texts such as '01' and '1'
                                // count as equal. The cell keeps the older text, written as a
                                // Number cell.
                                if (int.Parse(olderPart[3].ToString()) == int.Parse(newerPart[3].ToString()))
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[3].ToString(),
                                      DataType.Number));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[3].ToString(),
                                      DataType.Number, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[3] + @"</br>";
                            break;
                        case "Profile":
                            if (!header.profile)
                                continue;
                            if (_book != null)
                            {
                                // Profile text at entry 4 drives this cell's style and also feeds
                                // the imgVol check above, so a changed profile also shows under
                                // Local geometry.
                                if (olderPart[4].ToString() == newerPart[4].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[4].ToString(),
                                      DataType.String));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[4].ToString(),
                                      DataType.String, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[4] + @"</br>";
                            break;
                        case "Material":
                            if (!header.material)
                                continue;
                            if (_book != null)
                            {
                                if (olderPart[5].ToString() == newerPart[5].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[5].ToString(),
                                      DataType.String));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[5].ToString(),
                                      DataType.String, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[5] + @"</br>";
                            break;
                        case "Length":
                            if (!header.length)
                                continue;
                            if (_book != null)
                            {
                                // Numeric columns are compared with Compare.EQ on the parsed
                                // doubles, not on their text. The cell shows the value passed
                                // through ParseScaledValue with the header's unit and decimal
                                // count, with every ' m' removed from the result. A result like
                                // '1.25 m' is written as the Number '1.25'.
                                if (Compare.EQ(double.Parse(olderPart[6].ToString()), double.Parse(newerPart[6].ToString())))
                                {

                                    row.Cells.Add(
                                      new WorksheetCell(suffixHelper.ParseScaledValue(header.lengthUnit, olderPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", @""), DataType.Number));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(suffixHelper.ParseScaledValue(header.lengthUnit, olderPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", @""),
                                        DataType.Number, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            // output gets the newer length formatted the same way, so the text
                            // list and the workbook show matching numbers.
                            output = output + suffixHelper.ParseScaledValue(header.lengthUnit, newerPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", "") + @"</br>";
                            break;
                        case "Weight":
                            if (!header.weight)
                                continue;
                            if (_book != null)
                            {
                                // Weight follows the same compare-then-format steps as Length,
                                // using entry 7 with the header's weight unit and decimal count.
                                if (Compare.EQ(double.Parse(olderPart[7].ToString()), double.Parse(newerPart[7].ToString())))
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(suffixHelper.ParseScaledValue(header.weightUnit, olderPart[7].ToString(), header.weightDec).ToString().Replace(@" m", @""), DataType.Number));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(suffixHelper.ParseScaledValue(header.weightUnit, olderPart[7].ToString(), header.weightDec).ToString().Replace(@" m", @""),
                                        DataType.Number, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + suffixHelper.ParseScaledValue(header.weightUnit, newerPart[7].ToString(), header.weightDec).ToString().Replace(@" m", "") + @"</br>";
                            break;
                        case "Volume":
                            if (!header.volume)
                                continue;
                            if (_book != null)
                            {
                                // Volume does the same with entry 8 and the header's volume unit
                                // and decimal count.
                                if (Compare.EQ(double.Parse(olderPart[8].ToString()), double.Parse(newerPart[8].ToString())))
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(suffixHelper.ParseScaledValue(header.volumeUnit, olderPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", @""), DataType.Number));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(
                                      new WorksheetCell(suffixHelper.ParseScaledValue(header.volumeUnit, olderPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", @""),
                                        DataType.Number, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + suffixHelper.ParseScaledValue(header.volumeUnit, newerPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", "") + @"</br>";
                            break;
                        case "Paint area":
                            if (!header.area)
                                continue;
                            if (_book != null)
                            {
                                // Paint area does the same with entry 9 and the header's area unit
                                // and decimal count.
                                if (Compare.EQ(double.Parse(olderPart[9].ToString()), double.Parse(newerPart[9].ToString())))
                                {
                                    row.Cells.Add(new WorksheetCell(
                                      suffixHelper.ParseScaledValue(header.areaUnit, olderPart[9].ToString(), header.areaDec).ToString().Replace(@" m", @""), DataType.Number));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(
                                      suffixHelper.ParseScaledValue(header.areaUnit, olderPart[9].ToString(), header.areaDec).ToString().Replace(@" m", @""),
                                        DataType.Number, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + suffixHelper.ParseScaledValue(header.areaUnit, newerPart[9].ToString(), header.areaDec).ToString().Replace(@" m", "") + @"</br>";
                            break;
                        case "Name":
                            if (!header.name)
                                continue;
                            if (_book != null)
                            {
                                // Name and Finish, at entries 10 and 11, are compared and written
                                // as plain text, like Part number.
                                if (olderPart[10].ToString() == newerPart[10].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[10].ToString(),
                                      DataType.String));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[10].ToString(),
                                      DataType.String, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[10] + @"</br>";
                            break;
                        case "Finish":
                            if (!header.finish)
                                continue;
                            if (_book != null)
                            {
                                if (olderPart[11].ToString() == newerPart[11].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[11].ToString(),
                                      DataType.String));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[11].ToString(),
                                      DataType.String, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[11] + @"</br>";
                            break;
                        case "Class":
                            if (!header.classNumber)
                                continue;
                            if (_book != null)
                            {
                                // Class is compared as text but written as a Number cell, so its
                                // text must be numeric for the spreadsheet to read it as a number.
                                if (olderPart[12].ToString() == newerPart[12].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[12].ToString(),
                                      DataType.Number));
                                    highlightColumn.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(olderPart[12].ToString(),
                                      DataType.Number, "HighlightCell"));
                                    highlightColumn.Add(true);
                                }
                            }

                            output = output + newerPart[12] + @"</br>";
                            break;
                        // The geometry and bolts columns leave the older row empty and always mark
                        // their column highlighted. Their indicator values go into the newer row
                        // instead.
                        case "Reference line":
                            if (!header.referenceLine)
                                continue;
                            if (_book != null)
                            {
                                row.Cells.Add();
                                highlightColumn.Add(true);
                            }

                            break;
                        case "Local geometry":
                            if (!header.geometryLocal)
                                continue;
                            if (_book != null)
                            {
                                row.Cells.Add();
                                highlightColumn.Add(true);
                            }

                            break;
                        case "Global geometry":
                            if (!header.geometryGlobal)
                                continue;
                            if (_book != null)
                            {
                                row.Cells.Add();
                                highlightColumn.Add(true);
                            }

                            break;
                        case "Bolts":
                            if (!header.boltsChanged)
                                continue;
                            if (_book != null)
                            {
                                row.Cells.Add();
                                highlightColumn.Add(true);
                            }

                            break;
                    }
                }



                // Starts the newer-value row of the pair; highlightColumn is now complete for this
                // pair.
                if (_book != null)
                {
                    row = worksheet.Table.Rows.Add();
                }

                // Newer-value row: each enabled column writes the newer value, highlighted when
                // the older row flagged that column. The lookup uses the header's Position fields.
                // Each position must equal that column's index among the enabled columns in
                // partHeaderList order. With Id, Is origin new and Part number enabled first,
                // partNumberPosition must be 2; a value past the end of highlightColumn throws.
                for (newCounter = 0; newCounter < partHeaderList.Count; newCounter++)
                {
                    switch (partHeaderList[newCounter])
                    {
                        case "Id":
                            if (!header.partsId)
                                continue;
                            if (_book != null)
                            {
                                // The Id column is left empty on the newer row, because the id is
                                // shown once in the older row above.
                                row.Cells.Add();
                            }

                            break;
                        case "Is origin new":
                            if (!header.originNew)
                                continue;
                            if (_book != null)
                            {
                                row.Cells.Add(Localization.GetText(
                                  "Current version"));
                            }

                            break;
                        case "Part number":
                            if (!header.partNumber)
                                continue;
                            if (_book != null)
                            {
                                // There is no comparison here: the style follows the flag the
                                // older row stored, so a changed part number is bold in both rows.
                                if (!highlightColumn[header.partNumberPosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[1].ToString(),
                                      DataType.String));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[1].ToString(),
                                      DataType.String, "HighlightCell"));
                            }

                            break;
                        case "Assembly number":
                            if (!header.assemblyNumber)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.assemblyNumberPosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[2].ToString(),
                                      DataType.String));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[2].ToString(),
                                      DataType.String, "HighlightCell"));
                            }

                            break;
                        case "Phase":
                            if (!header.phase)
                                continue;
                            if (_book != null)
                            {
                                // Phase keeps its Number type on the newer row, matching the older
                                // row's cell.
                                if (!highlightColumn[header.phasePosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[3].ToString(),
                                      DataType.Number));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[3].ToString(),
                                      DataType.Number, "HighlightCell"));
                            }

                            break;
                        case "Profile":
                            if (!header.profile)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.profilePosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[4].ToString(),
                                      DataType.String));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[4].ToString(),
                                      DataType.String, "HighlightCell"));
                            }

                            break;
                        case "Material":
                            if (!header.material)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.materialPosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[5].ToString(),
                                      DataType.String));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[5].ToString(),
                                      DataType.String, "HighlightCell"));
                            }

                            break;
                        case "Length":
                            if (!header.length)
                                continue;
                            if (_book != null)
                            {
                                // Length, Weight, Volume and Paint area repeat the older row's
                                // formatting on the newer value, with the same unit, decimal count
                                // and ' m' removal.
                                if (!highlightColumn[header.lengthPosition])
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.lengthUnit, newerPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", @""), DataType.Number));
                                else
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.lengthUnit, newerPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", @""),
                                      DataType.Number, "HighlightCell"));
                            }

                            break;
                        case "Weight":
                            if (!header.weight)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.weightPosition])
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.weightUnit, newerPart[7].ToString(), header.weightDec).ToString().Replace(@" m", @""), DataType.Number));
                                else
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.weightUnit, newerPart[7].ToString(), header.weightDec).ToString().Replace(@" m", @""),
                                      DataType.Number, "HighlightCell"));
                            }

                            break;
                        case "Volume":
                            if (!header.volume)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.volumePosition])
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.volumeUnit, newerPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", @""), DataType.Number));
                                else
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.volumeUnit, newerPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", @""),
                                      DataType.Number, "HighlightCell"));
                            }

                            break;
                        case "Paint area":
                            if (!header.area)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.areaPosition])
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.areaUnit, newerPart[9].ToString(), header.areaDec).ToString().Replace(@" m", @""), DataType.Number));
                                else
                                    row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.areaUnit, newerPart[9].ToString(), header.areaDec).ToString().Replace(@" m", @""),
                                      DataType.Number, "HighlightCell"));
                            }

                            break;
                        case "Name":
                            if (!header.name)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.namePosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[10].ToString(),
                                      DataType.String));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[10].ToString(),
                                      DataType.String, "HighlightCell"));
                            }

                            break;
                        case "Finish":
                            if (!header.finish)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.finishPosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[11].ToString(),
                                      DataType.String));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[11].ToString(),
                                      DataType.String, "HighlightCell"));
                            }

                            break;
                        case "Class":
                            if (!header.classNumber)
                                continue;
                            if (_book != null)
                            {
                                if (!highlightColumn[header.classNumberPosition])
                                    row.Cells.Add(new WorksheetCell(newerPart[12].ToString(),
                                      DataType.Number));
                                else
                                    row.Cells.Add(new WorksheetCell(newerPart[12].ToString(),
                                      DataType.Number, "HighlightCell"));
                            }

                            break;
                        case "Reference line":
                            if (!header.referenceLine)
                                continue;
                            if (_book != null)
                            {
                                // Reference line shows imgLength, bold only when it holds the
                                // localized 'Red' text and plain text otherwise.
                                if (imgLength == Localization.GetText("Red"))
                                    row.Cells.Add(new WorksheetCell(imgLength,
                                      DataType.String, "HighlightCell"));
                                else
                                    row.Cells.Add(imgLength);
                            }

                            // Only this indicator is followed by '</br>' in output; the next three
                            // are appended right after it.
                            output = output + imgLength + @"</br>";
                            break;
                        case "Local geometry":
                            if (!header.geometryLocal)
                                continue;
                            if (_book != null)
                            {
                                // Local geometry shows imgVol, which is red after a checked
                                // difference or after a selected bolts id.
                                if (imgVol == Localization.GetText("Red"))
                                    row.Cells.Add(new WorksheetCell(imgVol,
                                      DataType.String, "HighlightCell"));
                                else
                                    row.Cells.Add(imgVol);
                            }

                            // Appended with no separator, so a Local geometry and a Global
                            // geometry of 'Red' join into one run of text.
                            output += imgVol;
                            break;
                        case "Global geometry":
                            if (!header.geometryGlobal)
                                continue;
                            if (_book != null)
                            {
                                // Global geometry shows imgArea, with the same 'Red' test for the
                                // bold style.
                                if (imgArea == Localization.GetText("Red"))
                                    row.Cells.Add(new WorksheetCell(imgArea,
                                      DataType.String, "HighlightCell"));
                                else
                                    row.Cells.Add(imgArea);
                            }

                            output += imgArea;
                            break;
                        case "Bolts":
                            if (!header.boltsChanged)
                                continue;
                            if (_book != null)
                            {
                                // Bolts shows imgBolts, which only a matching selected id can turn
                                // red; it never depends on the compared values.
                                if (imgBolts == Localization.GetText("Red"))
                                    row.Cells.Add(new WorksheetCell(imgBolts,
                                      DataType.String, "HighlightCell"));
                                else
                                    row.Cells.Add(imgBolts);
                            }

                            output += imgBolts;
                            break;
                    }
                }
                if (_book != null)
                {
                    // Opens the row where the next pair's older values start, or where the next
                    // section's spacing begins.
                    row = worksheet.Table.Rows.Add();
                }

                // One text per matching pair; its content depends on which columns are enabled and
                // in what order.
                changeList.Add(output);
            }

            // Moves to the next older/newer pair; with 6 entries i takes the values 0, 2 and 4.
            i = i + 2;
        }

        #region Parts created

        // The new-parts header rows mirror the changed-parts ones but stop at Class. Geometry and
        // bolts keys match no case here, so they add no header cells in this section. The section
        // is written only if there is at least one created part.
        if (NoteRows.Count > 0 && _book != null)
        {
            // Two added rows leave one blank line after the changed-parts rows before the 'New
            // parts' caption.
            row = worksheet.Table.Rows.Add();
            row = worksheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("New parts"));
            row = worksheet.Table.Rows.Add();

            for (var i = 0; i < partHeaderList.Count; i++)
            {
                switch (partHeaderList[i])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Number"));
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Assembly"));
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        row.Cells.Add();
                        break;
                }
            }

            // Ends the first header row; the 'Before' captions follow in the next row.
            row = worksheet.Table.Rows.Add();

            for (var i = 0; i < partHeaderList.Count; i++)
            {
                switch (partHeaderList[i])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        row.Cells.Add(Localization.GetText("Material2"));
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        row.Cells.Add(Localization.GetText("Length2"));
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        row.Cells.Add(Localization.GetText("Weight2"));
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        row.Cells.Add(Localization.GetText("Volume2"));
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        row.Cells.Add(Localization.GetText("Paint area2"));
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        row.Cells.Add(Localization.GetText("Name"));
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        row.Cells.Add(Localization.GetText("Finish"));
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Class"));
                        break;
                }
            }
            // First data row of the new-parts section.
            row = worksheet.Table.Rows.Add();
        }

        // Reset so that a new delegate is built, capturing this loop's i; the old one would keep
        // reading the previous loop's variable.
        pbarInvoke = null;
        for (var i = 0; i < NoteRows.Count;)
        {
            if (Progress.InvokeRequired)
            {
                if (pbarInvoke == null)
                    pbarInvoke = delegate
                    {
                        // Created parts are counted after the changed pairs. With 3 pairs, created
                        // part i = 1 shows 1 + 1 + 3 = 5.
                        Progress.Value = 1 + i + ExtraItems.Count / 2;
                        Application.DoEvents();
                    };

                Invoke(pbarInvoke);
            }
            else
            {
                Progress.Value = 1 + i + ExtraItems.Count / 2;
                Application.DoEvents();
            }

            // Unlike the changed-parts loop, the count text here is passed on its own, through
            // SetStatusText.
            SetStatusText(statusLabel, (1 + i + ExtraItems.Count / 2) + @"/" + counter);

            // Each created part is one ArrayList using the same indexes 0 to 12 as changed parts.
            // Every value cell is highlighted, because there is no older value to compare against.
            ArrayList createdPart = NoteRows[i] as ArrayList;
            output = string.Empty;
            // Only the keys up to Class have cases here, so geometry and bolts keys add neither
            // cells nor text for created parts.
            for (int j = 0; j < partHeaderList.Count; j++)
            {
                switch (partHeaderList[j])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[0].ToString(),
                              DataType.Number));
                        }

                        // As with changed parts, the Id column restarts output with the 'Created'
                        // prefix, so the id leads each entry.
                        output = Localization.GetText("Created") + @"'>";
                        output = output + createdPart[0] + @"</br>";
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        if (_book != null)
                        {
                            // Origin shows the localized 'N/A' text, since a created part has no
                            // earlier version.
                            row.Cells.Add(Localization.GetText(
                              "N/A"));
                        }

                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[1].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        output = output + createdPart[1] + @"</br>";
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[2].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        output = output + createdPart[2] + @"</br>";
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[3].ToString(),
                              DataType.Number, "HighlightCell"));
                        }

                        output = output + createdPart[3] + @"</br>";
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[4].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        output = output + createdPart[4] + @"</br>";
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[5].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        output = output + createdPart[5] + @"</br>";
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        if (_book != null)
                        {
                            // Numeric values go through ParseScaledValue with the header's unit
                            // and decimals and have ' m' removed, in both the cell and the text.
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.lengthUnit, createdPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        output = output + suffixHelper.ParseScaledValue(header.lengthUnit, createdPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", "") + @"</br>";
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.weightUnit, createdPart[7].ToString(), header.weightDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        output = output + suffixHelper.ParseScaledValue(header.weightUnit, createdPart[7].ToString(), header.weightDec).ToString().Replace(@" m", "") + @"</br>";
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.volumeUnit, createdPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        output = output + suffixHelper.ParseScaledValue(header.volumeUnit, createdPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", "") + @"</br>";
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.areaUnit, createdPart[9].ToString(), header.areaDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        output = output + suffixHelper.ParseScaledValue(header.areaUnit, createdPart[9].ToString(), header.areaDec).ToString().Replace(@" m", "") + @"</br>";
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[10].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        output = output + createdPart[10] + @"</br>";
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[11].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        output = output + createdPart[11] + @"</br>";
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(createdPart[12].ToString(),
                              DataType.Number, "HighlightCell"));
                        }

                        output = output + createdPart[12] + @"</br>";
                        break;
                }
            }



            // Added even when no column is enabled; the text is then empty.
            createList.Add(output);
            if (_book != null)
            {
                // Each created part gets its own row, and the new empty row becomes the target for
                // the next part or section.
                row = worksheet.Table.Rows.Add();
            }

            // Created parts have one entry each, so the index steps by one.
            i++;
        }
        #endregion
        #region Parts deleted

        // The deleted-parts header rows repeat the new-parts layout, after one blank line, and
        // only when at least one part was deleted.
        if (ContourRows.Count > 0 && _book != null)
        {
            row = worksheet.Table.Rows.Add();
            row = worksheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("Deleted parts"));
            row = worksheet.Table.Rows.Add();

            for (var i = 0; i < partHeaderList.Count; i++)
            {
                switch (partHeaderList[i])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Number"));
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Assembly"));
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        row.Cells.Add();
                        break;
                }
            }

            row = worksheet.Table.Rows.Add();

            for (var i = 0; i < partHeaderList.Count; i++)
            {
                switch (partHeaderList[i])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        row.Cells.Add();
                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        row.Cells.Add(Localization.GetText("Before"));
                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        row.Cells.Add(Localization.GetText("Material2"));
                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        row.Cells.Add(Localization.GetText("Length2"));
                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        row.Cells.Add(Localization.GetText("Weight2"));
                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        row.Cells.Add(Localization.GetText("Volume2"));
                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        row.Cells.Add(Localization.GetText("Paint area2"));
                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        row.Cells.Add(Localization.GetText("Name"));
                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        row.Cells.Add(Localization.GetText("Finish"));
                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        row.Cells.Add(Localization.GetText("Class"));
                        break;
                }
            }
            row = worksheet.Table.Rows.Add();
        }

        // Reset again so the delegate captures this loop's i and the offset that includes the
        // created parts.
        pbarInvoke = null;
        for (int i = 0; i < ContourRows.Count;)
        {
            if (Progress.InvokeRequired)
            {
                if (pbarInvoke == null)
                    pbarInvoke = delegate
                    {
                        // Deleted parts come last, so the final one reaches counter. With 3 pairs
                        // and 2 created parts, deleted part i = 0 shows 1 + 0 + 3 + 2 = 6.
                        Progress.Value =
                          1 + i + ExtraItems.Count / 2 + NoteRows.Count;
                        Application.DoEvents();
                    };

                Invoke(pbarInvoke);
            }
            else
            {
                Progress.Value =
                  1 + i + ExtraItems.Count / 2 + NoteRows.Count;
                Application.DoEvents();
            }

            // The shown count runs over all three lists together, against the same counter total.
            SetStatusText(statusLabel,
              (1 + i + ExtraItems.Count / 2 + NoteRows.Count) + "/" +
              counter);

            // Deleted parts are written only to the workbook, with every value cell highlighted
            // except Id. They build no output text, so PendingRows carries nothing for them.
            ArrayList deletedPart = ContourRows[i] as ArrayList;
            for (int j = 0; j < partHeaderList.Count; j++)
            {
                switch (partHeaderList[j])
                {
                    case "Id":
                        if (!header.partsId)
                            continue;
                        if (_book != null)
                        {
                            // The Id cell is written as a plain Number cell, just as for created
                            // parts.
                            row.Cells.Add(new WorksheetCell(deletedPart[0].ToString(),
                              DataType.Number));
                        }

                        break;
                    case "Is origin new":
                        if (!header.originNew)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(Localization.GetText(
                              "N/A"));
                        }

                        break;
                    case "Part number":
                        if (!header.partNumber)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[1].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        break;
                    case "Assembly number":
                        if (!header.assemblyNumber)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[2].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        break;
                    case "Phase":
                        if (!header.phase)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[3].ToString(),
                              DataType.Number, "HighlightCell"));
                        }

                        break;
                    case "Profile":
                        if (!header.profile)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[4].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        break;
                    case "Material":
                        if (!header.material)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[5].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        break;
                    case "Length":
                        if (!header.length)
                            continue;
                        if (_book != null)
                        {
                            // Numeric columns use the same unit conversion and ' m' removal as in
                            // the other sections.
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.lengthUnit, deletedPart[6].ToString(), header.lengthDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        break;
                    case "Weight":
                        if (!header.weight)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.weightUnit, deletedPart[7].ToString(), header.weightDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        break;
                    case "Volume":
                        if (!header.volume)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.volumeUnit, deletedPart[8].ToString(), header.volumeDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        break;
                    case "Paint area":
                        if (!header.area)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(suffixHelper.ParseScaledValue(header.areaUnit, deletedPart[9].ToString(), header.areaDec).ToString().Replace(@" m", @""),
                              DataType.Number, "HighlightCell"));
                        }

                        break;
                    case "Name":
                        if (!header.name)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[10].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        break;
                    case "Finish":
                        if (!header.finish)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[11].ToString(),
                              DataType.String, "HighlightCell"));
                        }

                        break;
                    case "Class":
                        if (!header.classNumber)
                            continue;
                        if (_book != null)
                        {
                            row.Cells.Add(new WorksheetCell(deletedPart[12].ToString(),
                              DataType.Number, "HighlightCell"));
                        }

                        break;
                }
            }

            // Each deleted part gets its own row; without a workbook the loop only advances the
            // progress bar and the status label.
            if (_book != null)
            {
                row = worksheet.Table.Rows.Add();
            }

            // One entry per deleted part, so the index steps by one.
            i++;
        }

        #endregion

        // The save is attempted only with a workbook. Any exception while saving is caught and
        // shown as a warning box, and the method then continues, so PendingRows is still filled.
        try
        {
            if (_book != null) _book.Save(_path);
        }
        catch (Exception)
        {
            MessageBox.Show(Localization.GetText(
              "Connect to office pacs to get formating"),
              @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        // PendingRows ends with three items: the change text list at index 0, the create text list
        // at 1 and the report label string at 2.
        PendingRows.Add(changeList);
        PendingRows.Add(createList);
        PendingRows.Add("Revision report");

        // Nothing is opened when the checkbox is clear or when no workbook was made; otherwise the
        // saved path is started as a process.
        if (!OpenAfterSave.Checked) return;
        if (_book != null) Process.Start(_path);
    }
}
