/*
 * Writes a semicolon-separated revision report to a file by comparing assembly rows held in form
 * fields: ExtraItems, ChangedBeams, AddedParts and MarkRows. ReportLoader fills a column list and
 * the flags on an AssemblyHeader, and these decide which cells appear and in what order.
 * WriteReport writes a title and filter block, then a moved section that pairs each ExtraItems row
 * with a matching ChangedBeams pair, then the remaining ChangedBeams pairs, then new assemblies
 * and new materials. Values that differ within a row pair are wrapped in asterisks. A caption is
 * collected for each moved or new-assembly row and stored in PendingRows once the file is closed.
 * ExportReportSafely runs one SQL command and discards any exception.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Datatype;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using RevisionToolReport;
using CarlosAg.ExcelXmlWriter;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using System.Security;
using System.Security.Policy;
using System.Data.SQLite;

internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
    /// <summary>
    /// Builds the whole report in one pass and overwrites any file at filePath. It reads the rows
    /// and also changes them: ExtraItems rows get an inserted entry, and matched pairs are removed
    /// from ChangedBeams. Because of this, the matching loop must run before the loop over the
    /// remaining pairs. The selected items of CompareListBox and AssemblyListBox must each contain
    /// at least one space, or writing the filter lines throws.
    /// </summary>
    private void WriteReport(string filePath, string reportName)
    {
        // Holds the report's column names in display order. Every header and data row below walks
        // this list, so the order of cells in the file follows this list, not the switch case
        // numbers.
        System.Collections.Generic.List<string> columns = new System.Collections.Generic.List<string>();
        // The header and columns are passed by ref so the constructor and LoadAssemblyReport can
        // fill them. The boolean flags on header decide which columns get a cell at all.
        AssemblyHeader header = new AssemblyHeader(ref columns);
        ReportLoader loader = new ReportLoader(this);
        // Must run before any row is built, since every loop below reads columns and the header
        // flags. The settings it loads are selected by a shared resource key.
        loader.LoadAssemblyReport(ref header, ref columns, ResourceLoader.GetSharedValue(9719));

        // A fresh list replaces PendingRows here and is only filled after the file is closed. If
        // the method throws midway, PendingRows is left empty.
        PendingRows = new System.Collections.ArrayList();
        // movedCaptions gets one entry per row pair from both moved sections, in write order.
        // newCaptions gets one entry per AddedParts row. MarkRows add no captions.
        System.Collections.Generic.List<string> movedCaptions = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> newCaptions = new System.Collections.Generic.List<string>();
        string caption;

        // FileMode.Create truncates an existing file or creates a new one. FileAccess.Write means
        // the file is not read back here.
        System.IO.FileStream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
        // Encoding.UTF8 makes the StreamWriter emit a UTF-8 byte order mark at the start of the
        // stream.
        System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8);

        // The file starts with an empty line, so the title is on the second row.
        writer.WriteLine();

        // Adding description etc..
        StreamWriter titleWriter = writer;
        // Cells are separated by semicolons. The five separators put the Print Date label in the
        // sixth cell and the date in the seventh. DateTime.Now.Date drops the time, so only
        // yyyy-MM-dd is written.
        titleWriter.WriteLine(Localization.GetText("REVISION REPORT") + ";" + ";" + ";" + ";" + ";" +
                     Localization.GetText("Print Date") + ";" + DateTime.Now.Date.ToString("yyyy-MM-dd"));

        StreamWriter infoWriter = writer;
        // Only the text before the first dot of the model name is kept: "Bridge.db1" becomes
        // "Bridge", and a name without a dot is used whole. The two separators put the name in the
        // third cell. The revision date is the current local time to the minute, not a value read
        // from the model.
        infoWriter.WriteLine(Localization.GetText("Model Name") + ";" + ";" + Model.GetInfo().ModelName.Split('.')[0] + ";" +
                     Localization.GetText("Revision Date") + ";" +
                     DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

        // Writes the label followed by two empty cells; no name is filled in.
        writer.WriteLine(Localization.GetText("Modified By") + ";" + ";");

        writer.WriteLine();

        writer.WriteLine();
        // Starts the filter block, which gets two lines, one for each list box selection.
        writer.WriteLine(Localization.GetText("Filters") + ";");

        // Each selected item is turned into text and split on single spaces, and only the first
        // two pieces are written. For example, "A B C" yields A and B. A text with no space makes
        // index 1 throw IndexOutOfRangeException, and two adjacent spaces give an empty second
        // piece.
        string[] activeParts = GetSelectedItem(CompareListBox).ToString().Split(' ');
        string[] previousParts = GetSelectedItem(AssemblyListBox).ToString().Split(' ');
        StreamWriter activeWriter = writer;
        // CompareListBox feeds the Active Filter line and AssemblyListBox feeds the Previous
        // Filter line. This matches the row order of each moved pair below: the active row first,
        // the previous row second.
        activeWriter.WriteLine(Localization.GetText("Active Filter") + ";" + activeParts[0].ToString() + ";" + activeParts[1].ToString() + ";");
        StreamWriter previousWriter = writer;
        previousWriter.WriteLine(Localization.GetText("Previous Filter") + ";" + previousParts[0].ToString() + ";" + previousParts[1].ToString() + ";");

        // Two empty lines separate the filter block from the row sections.
        writer.WriteLine();
        writer.WriteLine();

        // Moved headers
        if (ExtraItems.Count > 0 || ChangedBeams.Count > 0)
        {
            // The title and header row are written if either list has rows, because the rows of
            // both moved loops below share this one header.
            writer.WriteLine(Localization.GetText("ASSEMBLIES MOVED"));

            // Starts empty, and each enabled column then appends one cell with a trailing
            // semicolon. The row therefore ends in an empty cell, and its cell count equals the
            // number of enabled columns.
            string headerRow = "";

            // Cells follow the order of columns. A name that matches no case, or whose flag is
            // off, adds nothing, which keeps the header aligned with the data rows built by the
            // same rule.
            for (int col = 0; col < columns.Count; col++)
                switch (columns[col])
                {
                    // The (P) column is gated by header.id and its header text is the localized
                    // "P".
                    case ("(P)"):
                        if (header.id) headerRow = headerRow + Localization.GetText("P") + ";";
                        break;
                    case ("Origin"):
                        // Origin gets an empty header cell; in the data rows this column holds the
                        // Active Filter and Previous Filter labels.
                        if (header.newOrigin) headerRow = headerRow + ";";
                        break;
                    case ("Name"):
                        if (header.name) headerRow = headerRow + Localization.GetText("Name") + ";";
                        break;
                    case ("Pos no"):
                        if (header.posNumber) headerRow = headerRow + Localization.GetText("Pos no") + ";";
                        break;
                    case ("Prefix"):
                        if (header.prefix) headerRow = headerRow + Localization.GetText("Prefix") + ";";
                        break;
                    case ("Start number"):
                        if (header.startNumber) headerRow = headerRow + Localization.GetText("Start number") + ";";
                        break;
                    case ("Moved"):
                        if (header.moved) headerRow = headerRow + Localization.GetText("Moved") + ";";
                        break;
                    case ("Changed"):
                        if (header.changed) headerRow = headerRow + Localization.GetText("Changed") + ";";
                        break;
                    case ("Weld"):
                        // The header text is "Weld Changes", although the column name in the list
                        // is "Weld".
                        if (header.weldChanged) headerRow = headerRow + Localization.GetText("Weld Changes") + ";";
                        break;
                }
            writer.WriteLine(headerRow);
        }
        // Moved IDs
        for (int i = 0; i < ExtraItems.Count; i++)
        {
            // firstRow and secondRow start as the same list object. When no ChangedBeams pair
            // matches, both lines show identical values and no cell is starred.
            System.Collections.ArrayList firstRow = ExtraItems[i] as System.Collections.ArrayList;
            System.Collections.ArrayList secondRow = ExtraItems[i] as System.Collections.ArrayList;
            // Inserts the integer 1 at index 5 of the stored ExtraItems row itself, which moves
            // every former entry from index 5 onward up by one. The reads of indexes 6, 7 and 8
            // below rely on this shifted layout.
            secondRow.Insert(5, 1);

            // Entry 0 must be an Int32 assembly id in text form; otherwise Int32.Parse throws
            // FormatException.
            int assemblyId = Int32.Parse(secondRow[0].ToString());
            // ChangedBeams is read as consecutive pairs. The even index is the active row and the
            // next index is the previous row, and both carry the assembly id at index 0.
            for (int j = 0; j < ChangedBeams.Count; j = j + 2)
            {
                System.Collections.ArrayList candidate = ChangedBeams[j] as System.Collections.ArrayList;
                // Each even-index candidate must parse as an Int32; an odd-length ChangedBeams
                // makes ChangedBeams[j + 1] throw when a match is found on the last even index.
                int candidateId = Int32.Parse(candidate[0].ToString());
                if (candidateId == assemblyId)
                {
                    // On a match, the ChangedBeams pair replaces both rows. The previous row gets
                    // entries 7 and 8 of the ExtraItems row appended at its end, and the pair is
                    // then used for every column below.
                    secondRow = ChangedBeams[j + 1] as System.Collections.ArrayList;
                    secondRow.Add(firstRow[7]);
                    secondRow.Add(firstRow[8]);
                    firstRow = ChangedBeams[j] as System.Collections.ArrayList;
                    // The higher index is removed first so that j still points at the active row
                    // when it is removed. Pairs removed here do not appear again in the
                    // one-assembly section.
                    ChangedBeams.RemoveAt(j + 1);
                    ChangedBeams.RemoveAt(j);
                }
            }

            // The two lines are built in parallel, one cell per enabled column each. The active
            // row goes on the first line and the previous row on the second, so both lines stay
            // aligned with the header.
            string secondLine = "";
            string firstLine = "";
            caption = "";

            for (int col = 0; col < columns.Count; col++)
            {
                string columnName;
                // Null entries in columns are skipped, so they add no cell to either line.
                if ((columnName = columns[col]) != null)
                {

                    // The name-to-case map is created only when it is null and is reused for every
                    // later row. Names missing from it are skipped by TryGetValue.
                    if (LookupTables.CodeTable011 == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(9);
                        table.Add("(P)", 0);
                        table.Add("Origin", 1);
                        table.Add("Name", 2);
                        table.Add("Pos no", 3);
                        table.Add("Prefix", 4);
                        table.Add("Start number", 5);
                        table.Add("Moved", 6);
                        table.Add("Changed", 7);
                        table.Add("Weld", 8);
                        LookupTables.CodeTable011 = table;
                    }

                    int columnIndex;
                    if (LookupTables.CodeTable011.TryGetValue(columnName, out columnIndex))
                        switch (columnIndex)
                        {
                            // Only the active line shows the id; the previous line gets an empty
                            // cell. The caption is restarted here, so with header.id off it holds
                            // only the pieces appended by later columns.
                            case 0:
                                if (header.id)
                                {
                                    firstLine = firstLine + firstRow[0] + ";";
                                    secondLine = secondLine + ";";
                                    caption = Localization.GetText("Assemblies") + "(";
                                    // Every piece is closed with ")". For id 12, name B1 and
                                    // position 3, the caption grows as "Assemblies(12)", then
                                    // "Assemblies(12)B1)", then "Assemblies(12)B1)3)".
                                    caption = caption + secondRow[0].ToString() + ")";
                                }
                                break;
                            case 1:
                                if (header.newOrigin)
                                {
                                    firstLine = firstLine + Localization.GetText("Active Filter") + ";";
                                    secondLine = secondLine + Localization.GetText("Previous Filter") + ";";
                                }
                                break;

                            case 2:
                                if (header.name)
                                {
                                    // Name is at index 2 in both rows, compared as text. Names
                                    // "B1" and "B2" give "*B1*;" on the first line and "*B2*;" on
                                    // the second, while equal names are written plainly.
                                    if (firstRow[2].ToString() == secondRow[2].ToString())
                                    {
                                        firstLine = firstLine + firstRow[2] + ";";
                                        secondLine = secondLine + secondRow[2] + ";";
                                    }
                                    else
                                    {
                                        firstLine = firstLine + "*" + firstRow[2] + "*" + ";";
                                        secondLine = secondLine + "*" + secondRow[2] + "*" + ";";
                                    }
                                    caption = caption + secondRow[2] + ")";
                                }
                                break;

                            case 3:
                                if (header.posNumber)
                                {
                                    // The position number comes from index 6 of each row and is
                                    // starred when the two texts differ. The caption always takes
                                    // the previous row's value.
                                    if (firstRow[6].ToString() == secondRow[6].ToString())
                                    {
                                        firstLine = firstLine + firstRow[6] + ";";
                                        secondLine = secondLine + secondRow[6] + ";";
                                    }
                                    else
                                    {
                                        firstLine = firstLine + "*" + firstRow[6] + "*" + ";";
                                        secondLine = secondLine + "*" + secondRow[6] + "*" + ";";
                                    }
                                    caption = caption + secondRow[6] + ")";
                                }
                                break;

                            case 4:
                                if (header.prefix)
                                {
                                    // The prefix comes from index 3 and is compared and starred
                                    // the same way as the name.
                                    if (firstRow[3].ToString() == secondRow[3].ToString())
                                    {
                                        firstLine = firstLine + firstRow[3] + ";";
                                        secondLine = secondLine + secondRow[3] + ";";
                                    }
                                    else
                                    {
                                        firstLine = firstLine + "*" + firstRow[3] + "*" + ";";
                                        secondLine = secondLine + "*" + secondRow[3] + "*" + ";";
                                    }
                                    caption = caption + secondRow[3] + ")";
                                }
                                break;

                            case 5:
                                if (header.startNumber)
                                {
                                    // The start number comes from index 4, with the same
                                    // compare-and-star rule.
                                    if (firstRow[4].ToString() == secondRow[4].ToString())
                                    {
                                        firstLine = firstLine + firstRow[4] + ";";
                                        secondLine = secondLine + secondRow[4] + ";";
                                    }
                                    else
                                    {
                                        firstLine = firstLine + "*" + firstRow[4] + "*" + ";";
                                        secondLine = secondLine + "*" + secondRow[4] + "*" + ";";
                                    }
                                    caption = caption + secondRow[4] + ")";
                                }
                                break;

                            case 6:
                                if (header.moved)
                                {
                                    // Only the previous line carries a value here. The exact,
                                    // case-sensitive text "TRUE" at index 7 gives a starred New,
                                    // and anything else gives Same; the active line gets an empty
                                    // cell.
                                    if (secondRow[7].ToString() == "TRUE")
                                    {
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + "*" + Localization.GetText("New") + "*" + ";";
                                        caption = caption + Localization.GetText("New") + ")";
                                    }
                                    else
                                    {
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + Localization.GetText("Same") + ";";
                                        caption = caption + Localization.GetText("Same") + ")";
                                    }
                                }
                                break;

                            case 7:
                                if (header.changed)
                                {
                                    // An id found in CachedIds overwrites index 8 of the row
                                    // itself with "TRUE" before the check, so such assemblies
                                    // always report New here.
                                    if (CachedIds.Contains(Int32.Parse(firstRow[0].ToString())))
                                        secondRow[8] = "TRUE";
                                    if (secondRow[8].ToString() == "TRUE")
                                    {
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + "*" + Localization.GetText("New") + "*" + ";";
                                        caption = caption + Localization.GetText("New") + ")";

                                    }
                                    else
                                    {
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + Localization.GetText("Same") + ";";
                                        caption = caption + Localization.GetText("Same") + ")";

                                    }
                                }
                                break;

                            case 8:
                                // The Weld column is gated by header.weldChanged, as the header
                                // row is, so the header and the data rows keep the same column
                                // count.
                                if (header.weldChanged)
                                {
                                    // Appends a TRUE or FALSE flag, depending on NewIds, to the
                                    // end of the row. The check then reads index 9, which is that
                                    // flag only when the row held exactly nine entries before the
                                    // Add.
                                    if (NewIds.Contains(Int32.Parse(firstRow[0].ToString())))
                                        secondRow.Add("TRUE");
                                    else
                                        secondRow.Add("FALSE");
                                    if (secondRow[9].ToString() == "TRUE")
                                    {
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + "*" + Localization.GetText("New") + "*" + ";";
                                        caption = caption + Localization.GetText("New") + ")";
                                    }
                                    else
                                    {
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + Localization.GetText("Same") + ";";
                                        caption = caption + Localization.GetText("Same") + ")";
                                    }
                                }
                                break;
                        }
                }
            }

            // Exactly one caption is added per ExtraItems row, even when it is empty because no
            // captioned column is enabled.
            movedCaptions.Add(caption);

            // Kirjoitus excel
            writer.WriteLine(firstLine);
            // The active line is followed directly by the previous line, so each assembly occupies
            // two consecutive rows.
            writer.WriteLine(secondLine);
        }
        // New moved (One assembly)
        if (ChangedBeams.Count > 0)
        {
            // The pairs still in ChangedBeams matched no ExtraItems row. Each step reads
            // ChangedBeams[i + 1], so an odd count throws on the last step.
            for (int i = 0; i < ChangedBeams.Count; i = i + 2)
            {
                // Same pair layout as above: the even index is the active row and the odd index is
                // the previous row.
                System.Collections.ArrayList firstRow = ChangedBeams[i] as System.Collections.ArrayList;
                System.Collections.ArrayList secondRow = ChangedBeams[i + 1] as System.Collections.ArrayList;
                string secondLine = "";
                string firstLine = "";
                caption = "";

                for (int col = 0; col < columns.Count; col++)
                {
                    string columnName;
                    if ((columnName = columns[col]) != null)
                    {
                        // A separate map with the same nine entries, built once when it is null.
                        if (LookupTables.CodeTable012 == null)
                        {
                            System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(9);
                            table.Add("(P)", 0);
                            table.Add("Origin", 1);
                            table.Add("Name", 2);
                            table.Add("Pos no", 3);
                            table.Add("Prefix", 4);
                            table.Add("Start number", 5);
                            table.Add("Moved", 6);
                            table.Add("Changed", 7);
                            table.Add("Weld", 8);
                            LookupTables.CodeTable012 = table;
                        }

                        int columnIndex;
                        if (LookupTables.CodeTable012.TryGetValue(columnName, out columnIndex))
                            switch (columnIndex)
                            {
                                case 0:
                                    if (header.id)
                                    {
                                        // The id again appears only on the active line, and the
                                        // caption restarts as in the section above.
                                        firstLine = firstLine + firstRow[0] + ";";
                                        secondLine = secondLine + ";";
                                        caption = Localization.GetText("Assemblies") + "(";
                                        caption = caption + secondRow[0].ToString() + ")";
                                    }
                                    break;
                                case 1:
                                    if (header.newOrigin)
                                    {
                                        // The Origin cell names the filter of each line, as in the
                                        // "ASSEMBLIES MOVED" rows above.
                                        firstLine = firstLine + Localization.GetText("Active Filter") + ";";
                                        secondLine = secondLine + Localization.GetText("Previous Filter") + ";";
                                    }
                                    break;

                                case 2:
                                    if (header.name)
                                    {
                                        // Name, position number, prefix and start number use the
                                        // same indexes and star rule as the ExtraItems rows.
                                        if (firstRow[2].ToString() == secondRow[2].ToString())
                                        {
                                            firstLine = firstLine + firstRow[2] + ";";
                                            secondLine = secondLine + secondRow[2] + ";";
                                        }
                                        else
                                        {
                                            firstLine = firstLine + "*" + firstRow[2] + "*" + ";";
                                            secondLine = secondLine + "*" + secondRow[2] + "*" + ";";
                                        }
                                        caption = caption + secondRow[2] + ")";
                                    }
                                    break;

                                case 3:
                                    if (header.posNumber)
                                    {
                                        if (firstRow[6].ToString() == secondRow[6].ToString())
                                        {
                                            firstLine = firstLine + firstRow[6] + ";";
                                            secondLine = secondLine + secondRow[6] + ";";
                                        }
                                        else
                                        {
                                            firstLine = firstLine + "*" + firstRow[6] + "*" + ";";
                                            secondLine = secondLine + "*" + secondRow[6] + "*" + ";";
                                        }
                                        caption = caption + secondRow[6] + ")";
                                    }
                                    break;

                                case 4:
                                    if (header.prefix)
                                    {
                                        if (firstRow[3].ToString() == secondRow[3].ToString())
                                        {
                                            firstLine = firstLine + firstRow[3] + ";";
                                            secondLine = secondLine + secondRow[3] + ";";
                                        }
                                        else
                                        {
                                            firstLine = firstLine + "*" + firstRow[3] + "*" + ";";
                                            secondLine = secondLine + "*" + secondRow[3] + "*" + ";";
                                        }
                                        caption = caption + secondRow[3] + ")";
                                    }
                                    break;

                                case 5:
                                    if (header.startNumber)
                                    {
                                        if (firstRow[4].ToString() == secondRow[4].ToString())
                                        {
                                            firstLine = firstLine + firstRow[4] + ";";
                                            secondLine = secondLine + secondRow[4] + ";";
                                        }
                                        else
                                        {
                                            firstLine = firstLine + "*" + firstRow[4] + "*" + ";";
                                            secondLine = secondLine + "*" + secondRow[4] + "*" + ";";
                                        }
                                        caption = caption + secondRow[4] + ")";
                                    }
                                    break;

                                case 6:
                                    if (header.moved)
                                    {
                                        // Moved is always written as Same for these pairs, without
                                        // reading any row value.
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + Localization.GetText("Same") + ";";
                                        caption = caption + Localization.GetText("Same") + ")";
                                    }
                                    break;

                                case 7:
                                    if (header.changed)
                                    {
                                        // Changed is always written as a starred New, without
                                        // reading any row value.
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + "*" + Localization.GetText("New") + "*" + ";";
                                        caption = caption + Localization.GetText("New") + ")";
                                    }
                                    break;

                                case 8:
                                    if (header.weldChanged)
                                    {
                                        // Weld is always written as a starred New here too; only
                                        // the previous line carries it.
                                        firstLine = firstLine + ";";
                                        secondLine = secondLine + "*" + Localization.GetText("New") + "*" + ";";
                                        caption = caption + Localization.GetText("New") + ")";
                                    }
                                    break;
                            }
                    }
                }
                // Captions from both moved sections go into the same movedCaptions list, in the
                // order the rows are written.
                movedCaptions.Add(caption);

                // Kirjoitetaan excel
                writer.WriteLine(firstLine);
                // Writes the same two-line layout as the matched rows above.
                writer.WriteLine(secondLine);
            }
        }

        // New assemblies Part A
        if (AddedParts.Count > 0)
        {
            // An empty line separates the sections. The title and header here appear only when
            // AddedParts has rows.
            writer.WriteLine();
            writer.WriteLine(Localization.GetText("NEW ASSEMBLIES"));

            // Built with the same one-cell-per-enabled-column rule as the moved header, minus the
            // three status columns.
            string headerRow = "";
            for (int col = 0; col < columns.Count; col++)
            {
                string columnName;
                if ((columnName = columns[col]) != null)
                {
                    if (LookupTables.CodeTable013 == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(9);
                        table.Add("(P)", 0);
                        table.Add("Origin", 1);
                        table.Add("Name", 2);
                        table.Add("Pos no", 3);
                        table.Add("Prefix", 4);
                        table.Add("Start number", 5);
                        table.Add("Moved", 6);
                        table.Add("Changed", 7);
                        table.Add("Weld", 8);
                        LookupTables.CodeTable013 = table;
                    }

                    int columnIndex;
                    if (LookupTables.CodeTable013.TryGetValue(columnName, out columnIndex))
                        switch (columnIndex)
                        {
                            // A continue inside a switch that sits in a for loop moves on to the
                            // next column. As a result, Moved, Changed and Weld get no header cell
                            // in this section.
                            case 6:
                                continue;

                            case 7:
                                continue;

                            case 8:
                                continue;

                            case 0:
                                if (header.id)
                                    headerRow = headerRow + Localization.GetText("P") + ";";
                                break;
                            case 1:
                                if (header.newOrigin)
                                    headerRow = headerRow + ";";
                                break;

                            case 2:
                                if (header.name)
                                    headerRow = headerRow + Localization.GetText("Name") + ";";
                                break;

                            case 3:
                                if (header.posNumber)
                                    headerRow = headerRow + Localization.GetText("Pos no") + ";";
                                break;

                            case 4:
                                if (header.prefix)
                                    headerRow = headerRow + Localization.GetText("Prefix") + ";";
                                break;

                            case 5:
                                if (header.startNumber)
                                    headerRow = headerRow + Localization.GetText("Start number") + ";";
                                break;
                        }
                }
            }
            writer.WriteLine(headerRow);
        }

        // New assemblies Part B
        for (int i = 0; i < AddedParts.Count; i++)
        {
            // AddedParts rows use their own index layout: id 0, name 1, prefix 2, start number 3
            // and position number 5.
            System.Collections.ArrayList row = AddedParts[i] as System.Collections.ArrayList;
            string line = "";
            caption = "";

            // Each added assembly yields a single line, since there is no previous row to compare
            // against.
            for (int col = 0; col < columns.Count; col++)
            {
                string columnName;
                if ((columnName = columns[col]) != null)
                {
                    // This map has only six entries, so Moved, Changed and Weld fail TryGetValue.
                    // Data rows therefore get no cells for them, matching the header above.
                    if (LookupTables.CodeTable014 == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(6);
                        table.Add("(P)", 0);
                        table.Add("Origin", 1);
                        table.Add("Name", 2);
                        table.Add("Pos no", 3);
                        table.Add("Prefix", 4);
                        table.Add("Start number", 5);
                        LookupTables.CodeTable014 = table;
                    }

                    int columnIndex;
                    if (LookupTables.CodeTable014.TryGetValue(columnName, out columnIndex))
                        switch (columnIndex)
                        {
                            case 0:
                                if (header.id)
                                {
                                    line = line + row[0] + ";";
                                    // The caption restarts with the id, as in the moved rows. For
                                    // id 7 with name C1 it becomes "Assemblies(7)C1)".
                                    caption = Localization.GetText("Assemblies") + "(";
                                    caption = caption + row[0].ToString() + ")";
                                }
                                break;

                            case 1:
                                if (header.newOrigin)
                                    line = line + Localization.GetText("Origin") + ";";
                                break;

                            case 2:
                                if (header.name)
                                {
                                    line = line + row[1] + ";";
                                    caption = caption + row[1] + ")";
                                }
                                break;

                            case 3:
                                if (header.posNumber)
                                {
                                    line = line + row[5] + ";";
                                    caption = caption + row[5] + ")";
                                }
                                break;

                            case 4:
                                if (header.prefix)
                                {
                                    line = line + row[2] + ";";
                                    caption = caption + row[2] + ")";
                                }
                                break;

                            case 5:
                                if (header.startNumber)
                                {
                                    line = line + row[3] + ";";
                                    caption = caption + row[3] + ")";
                                }
                                break;
                        }
                }
            }
            // One caption per AddedParts row is kept in newCaptions, in write order.
            newCaptions.Add(caption);
            writer.WriteLine(line);
        }
        // New materials
        if (MarkRows.Count > 0)
        {
            // As with the new assemblies, the empty line, title and header appear only when
            // MarkRows has rows.
            writer.WriteLine();
            writer.WriteLine(Localization.GetText("NEW MATERIALS"));
            // The header is built by the same rule as the new-assembly header, so the two sections
            // have identical cell layouts.
            string headerRow = "";
            for (int col = 0; col < columns.Count; col++)
            {
                string columnName;
                if ((columnName = columns[col]) != null)
                {
                    if (LookupTables.CodeTable015 == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(9);
                        table.Add("(P)", 0);
                        table.Add("Origin", 1);
                        table.Add("Name", 2);
                        table.Add("Pos no", 3);
                        table.Add("Prefix", 4);
                        table.Add("Start number", 5);
                        table.Add("Moved", 6);
                        table.Add("Changed", 7);
                        table.Add("Weld", 8);
                        LookupTables.CodeTable015 = table;
                    }

                    int columnIndex;
                    if (LookupTables.CodeTable015.TryGetValue(columnName, out columnIndex))
                        switch (columnIndex)
                        {
                            // Moved, Changed and Weld are skipped here as well, so this header has
                            // the same cells as the new-assembly header.
                            case 6:
                                continue;

                            case 7:
                                continue;

                            case 8:
                                continue;

                            case 0:
                                if (header.id)
                                    headerRow = headerRow + Localization.GetText("P") + ";";
                                break;

                            case 1:
                                if (header.newOrigin)
                                    headerRow = headerRow + ";";
                                break;

                            case 2:
                                if (header.name)
                                    headerRow = headerRow + Localization.GetText("Name") + ";";
                                break;

                            case 3:
                                if (header.posNumber)
                                    headerRow = headerRow + Localization.GetText("Pos no") + ";";
                                break;

                            case 4:
                                if (header.prefix)
                                    headerRow = headerRow + Localization.GetText("Prefix") + ";";
                                break;

                            case 5:
                                if (header.startNumber)
                                    headerRow = headerRow + Localization.GetText("Start number") + ";";
                                break;
                        }
                }
            }
            writer.WriteLine(headerRow);
        }
        for (int i = 0; i < MarkRows.Count; i++)
        {
            // MarkRows share the AddedParts index layout: id 0, name 1, prefix 2, start number 3
            // and position number 5. No captions are made for them.
            System.Collections.ArrayList row = MarkRows[i] as System.Collections.ArrayList;
            string line = "";
            for (int col = 0; col < columns.Count; col = col + 1)
            {
                string columnName;
                if ((columnName = columns[col]) != null)
                {
                    if (LookupTables.CodeTable016 == null)
                    {
                        // Like CodeTable014, this six-entry map leaves out the three status
                        // columns.
                        System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(6);
                        table.Add("(P)", 0);
                        table.Add("Origin", 1);
                        table.Add("Name", 2);
                        table.Add("Pos no", 3);
                        table.Add("Prefix", 4);
                        table.Add("Start number", 5);
                        LookupTables.CodeTable016 = table;
                    }

                    int columnIndex;
                    if (LookupTables.CodeTable016.TryGetValue(columnName, out columnIndex))
                        switch (columnIndex)
                        {
                            case 0:
                                if (header.id)
                                    line = line + row[0] + ";";
                                break;

                            case 1:
                                if (header.newOrigin)
                                    line = line + Localization.GetText("Origin") + ";";
                                break;

                            case 2:
                                if (header.name)
                                    line = line + row[1] + ";";
                                break;

                            case 3:
                                if (header.posNumber)
                                    line = line + row[5] + ";";
                                break;

                            case 4:
                                if (header.prefix)
                                    line = line + row[2] + ";";
                                break;

                            case 5:
                                if (header.startNumber)
                                    line = line + row[3] + ";";
                                break;
                        }
                }
            }
            writer.WriteLine(line);
        }

        // Closing the writer flushes buffered text and closes the underlying FileStream. This must
        // happen before the file is opened below, or the opened file could be incomplete or
        // locked.
        writer.Close();
        // Process.Start receives the file path rather than a program, so with shell execution the
        // file opens in the program associated with its extension.
        if (OpenOnSaveCheckBox.Checked)
            System.Diagnostics.Process.Start(filePath);

        // PendingRows ends with three entries in this order: the moved captions, the new-assembly
        // captions, and the string "DUMMY".
        PendingRows.Add(movedCaptions);
        PendingRows.Add(newCaptions);
        PendingRows.Add("DUMMY");
    }

    /// <summary>
    /// Runs one SQL command whose text comes from a shared resource key. Any exception from the
    /// lookup or from ExecuteSql is caught and discarded, so the caller gets no sign of whether the
    /// command ran.
    /// </summary>
    private void ExportReportSafely()
    {
        try
        {
            ExecuteSql(ResourceLoader.GetSharedValue(9315));
        }
        catch
        {
        }
    }
}
