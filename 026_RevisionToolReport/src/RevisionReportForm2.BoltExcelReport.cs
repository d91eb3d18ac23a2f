/*
 * Builds a bolt revision report as a SpreadsheetML workbook with the CarlosAg writer, saves it to
 * filePath and can then open it. ReportLoader.LoadBoltReport supplies the headers list and the
 * boltHeader flags. headers sets the left-to-right column order, GetBoltColumn turns each header
 * text into a BoltColumn, and a flag per column decides whether it gets a cell. After a title
 * block, the sheet has three sections read from the form's collections: OriginRows as before/after
 * pairs of changed bolts, ReportSections as added bolts and BoltRows as removed bolts. For changed
 * pairs, a list of per-column change flags built while writing the first row decides the bold
 * styling of the second row. Summary strings for changed and added bolts are collected and stored
 * in PendingRows at the end.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using CarlosAg.ExcelXmlWriter;
using System.Diagnostics;

using pelnovel;
using RevisionToolReport;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Names every column this report can show. The numeric values only order the enum and are not
    /// the indexes used to read a bolt data list. For example, Tolerance is member 8 but its data
    /// sits at index 9, and the part columns read indexes 28 to 32. Every export loop switches on
    /// these members. A new member therefore needs a header text in GetBoltColumn and a case in
    /// each header and data loop that should show it, or it adds no cell anywhere.
    /// </summary>
    private enum BoltColumn
    {
        /// <summary>
        /// Returned for a null or unmatched header. No switch in the export has a case for it, so
        /// such a header adds no cell to any header or data row, and the columns stay aligned
        /// because every loop skips it the same way.
        /// </summary>
        None = -1,
        ID,
        NewOrigin,
        BoltSize,
        BoltStandard,
        BoltType,
        BoltLength,
        BoltNumber,
        BoltShape,
        Tolerance,
        HoleType,
        SlottedHoleX,
        SlottedHoleY,
        RotateSlots,
        IsBolt,
        Washer1,
        Hole1,
        Hole2,
        Hole3,
        Hole4,
        Hole5,
        Washer2,
        Washer3,
        Nut1,
        Nut2,
        PartToBoltTo,
        Part1,
        Part2,
        Part3,
        Part4,
        DistanceBetweenBolt,
        MovedBolt
    }

    /// <summary>
    /// Lookup from header text to column. It is filled once, on the first GetBoltColumn call, and
    /// kept for the life of the process. Because it is static, every form instance shares it, so
    /// the 31 resource texts are fetched from ResourceLoader only once.
    /// </summary>
    private static Dictionary<string, BoltColumn> boltColumns;

    /// <summary>
    /// Maps one header text from the loaded header list to its BoltColumn. The match is exact and
    /// case-sensitive against the shared resource texts, using the default string comparer of
    /// Dictionary. Any other text, including null, yields BoltColumn.None. The export calls this
    /// once per header for every row it writes, so after the first call each call is only a
    /// dictionary lookup.
    /// </summary>
    private static BoltColumn GetBoltColumn(string header)
    {
        // The table is built in a local and assigned to the field only after all entries are in.
        // If a resource call or an Add throws part way through, the field stays null and the next
        // call builds the table again from the start.
        if (boltColumns == null)
        {
            // The capacity of 31 matches the number of Add calls below: one per BoltColumn member
            // except None.
            Dictionary<string, BoltColumn> columns = new Dictionary<string, BoltColumn>(31);
            // Dictionary.Add throws ArgumentException on a repeated key. If two of these shared
            // texts come back equal, the build stops and the column texts cannot be resolved. Each
            // text must therefore be distinct for the table to be built.
            columns.Add(ResourceLoader.GetSharedValue(8216), BoltColumn.ID);
            columns.Add(ResourceLoader.GetSharedValue(8219), BoltColumn.NewOrigin);
            columns.Add(ResourceLoader.GetSharedValue(26500), BoltColumn.BoltSize);
            columns.Add(ResourceLoader.GetSharedValue(26497), BoltColumn.BoltStandard);
            columns.Add(ResourceLoader.GetSharedValue(26506), BoltColumn.BoltType);
            columns.Add(ResourceLoader.GetSharedValue(9177), BoltColumn.BoltLength);
            columns.Add(ResourceLoader.GetSharedValue(26519), BoltColumn.BoltNumber);
            columns.Add(ResourceLoader.GetSharedValue(26526), BoltColumn.BoltShape);
            columns.Add(ResourceLoader.GetSharedValue(26532), BoltColumn.Tolerance);
            columns.Add(ResourceLoader.GetSharedValue(26542), BoltColumn.HoleType);
            columns.Add(ResourceLoader.GetSharedValue(26551), BoltColumn.SlottedHoleX);
            columns.Add(ResourceLoader.GetSharedValue(26438), BoltColumn.SlottedHoleY);
            columns.Add(ResourceLoader.GetSharedValue(26453), BoltColumn.RotateSlots);
            columns.Add(ResourceLoader.GetSharedValue(26457), BoltColumn.IsBolt);
            columns.Add(ResourceLoader.GetSharedValue(26470), BoltColumn.Washer1);
            columns.Add(ResourceLoader.GetSharedValue(26479), BoltColumn.Hole1);
            columns.Add(ResourceLoader.GetSharedValue(26486), BoltColumn.Hole2);
            columns.Add(ResourceLoader.GetSharedValue(26493), BoltColumn.Hole3);
            columns.Add(ResourceLoader.GetSharedValue(26372), BoltColumn.Hole4);
            columns.Add(ResourceLoader.GetSharedValue(26371), BoltColumn.Hole5);
            columns.Add(ResourceLoader.GetSharedValue(26378), BoltColumn.Washer2);
            columns.Add(ResourceLoader.GetSharedValue(26387), BoltColumn.Washer3);
            columns.Add(ResourceLoader.GetSharedValue(26404), BoltColumn.Nut1);
            columns.Add(ResourceLoader.GetSharedValue(26402), BoltColumn.Nut2);
            columns.Add(ResourceLoader.GetSharedValue(26408), BoltColumn.PartToBoltTo);
            columns.Add(ResourceLoader.GetSharedValue(26424), BoltColumn.Part1);
            columns.Add(ResourceLoader.GetSharedValue(26311), BoltColumn.Part2);
            columns.Add(ResourceLoader.GetSharedValue(26318), BoltColumn.Part3);
            columns.Add(ResourceLoader.GetSharedValue(26325), BoltColumn.Part4);
            columns.Add(ResourceLoader.GetSharedValue(26332), BoltColumn.DistanceBetweenBolt);
            columns.Add(ResourceLoader.GetSharedValue(26354), BoltColumn.MovedBolt);
            // Assigned last, so another reader of the field sees either null or the complete
            // table, never a partial one.
            boltColumns = columns;
        }

        BoltColumn column;
        // The null test comes first because TryGetValue throws ArgumentNullException for a null
        // key.
        if (header != null && boltColumns.TryGetValue(header, out column))
        {
            return column;
        }
        // A header that matches no entry, such as extra or differently spelled text, falls through
        // to None and is left out of every row without an error.
        return BoltColumn.None;
    }

    /// <summary>
    /// Writes the bolt revision workbook to filePath. Data comes from OriginRows, ReportSections
    /// and BoltRows on the form. OriginRows must hold an even number of lists, and every list must
    /// have at least 33 members, indexed as read below. A save failure is reported in a dialog and
    /// is not thrown. PendingRows is replaced on each call and receives its results at the end.
    /// </summary>
    private void ExportBoltReport(string filePath, string fileName)
    {
        // Column texts in display order. Every header loop and data loop below walks this list
        // from start to end, so its order is the column order of each section, and each section's
        // header and data rows stay aligned only because they walk it the same way.
        List<string> headers = new List<string>();
        // Per-column include flags, plus the unit, decimal-count and position values read below.
        // Both this and headers are passed by reference to LoadBoltReport, and everything written
        // afterwards relies on that call having set them.
        BoltHeader boltHeader = new BoltHeader(ref headers);
        // The same loader object is kept for ParseScaledValue. That call formats the length and
        // tolerance cells with the unit and decimal count taken from boltHeader.
        ReportLoader loader = new ReportLoader(this);
        loader.LoadBoltReport(ref boltHeader, ref headers);

        // Style ID used to highlight cells. It names the bold style registered further down, and
        // it is passed as the third WorksheetCell argument wherever a value differs between before
        // and after, or belongs to an added or removed bolt.
        string positionStyle = ResourceLoader.GetSharedValue(9923);
        // Marker compared with the part columns (indexes 28 to 32). A part value equal to it is
        // written as an empty cell and adds an empty entry to the summary string.
        string notAvailable = ResourceLoader.GetSharedValue(26897);
        // A flag value is shown as the localized TRUE text only when its upper-cased text equals
        // this; any other value shows as FALSE. Only the value is upper-cased, so a match is
        // possible only when this text has no lower-case letters.
        string boltYes = ResourceLoader.GetSharedValue(26901);
        // Compared with the distance and moved results on the second row of each changed pair.
        // Only a result text equal to this one gets the highlight style.
        string plainMark = ResourceLoader.GetSharedValue(3623);

        #region Create EXCEL report workbook
        // PendingRows is replaced here, so anything an earlier export left in it is dropped before
        // any row is built. If the method returns normally, the three entries added at the end are
        // its only contents. If it throws earlier, PendingRows stays empty.
        PendingRows = new ArrayList();
        // One summary string per written changed pair and per added bolt, in sheet order. Changed
        // pairs come first, then added bolts. Removed bolts add nothing.
        List<string> excelModification = new List<string>();
        // Becomes the second entry of PendingRows. This method adds nothing to it.
        List<string> tempColors = new List<string>();
        // Summary of the bolt being written. It is reset at the start of each changed pair and
        // each added bolt. For each included column it gets one value, then ';' and a line break.
        string colorStr = "";
        // The CarlosAg Workbook is built entirely in memory. Nothing reaches disk until Save is
        // called near the end.
        Workbook workbook = new Workbook();
        // Author and title take the same shared resource text, and Created records the moment of
        // export.
        workbook.Properties.Author = ResourceLoader.GetSharedValue(10047);
        workbook.Properties.Title = ResourceLoader.GetSharedValue(10047);
        workbook.Properties.Created = DateTime.Now;

        #region Header
        // The only worksheet. All three sections go onto it one after another.
        Worksheet sheet = workbook.Worksheets.Add(Localization.GetText("REPORT_HEADER"));

        // The first row stays empty. Its reference is replaced at once by the next Add, so the
        // title starts on the second row.
        WorksheetRow row = sheet.Table.Rows.Add();
        row = sheet.Table.Rows.Add();

        // Title row layout: the report title in column A, six empty cells, then a second title in
        // column H and today's date in column I.
        row.Cells.Add(Localization.GetText("REVISION_TOOL_REPORT"));
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add(Localization.GetText("RRT_TITLE"));
        // Date drops the time part before formatting, so only the calendar date appears, in a
        // pattern taken from a shared resource value.
        row.Cells.Add(DateTime.Now.Date.ToString(ResourceLoader.GetSharedValue(8445)));

        // The model row mirrors the title row. It has the label in A and the name in B, then five
        // empty cells, so the report date label lands in column H and its value in I, under the
        // title row's date.
        row = sheet.Table.Rows.Add();
        row.Cells.Add(Localization.GetText("MODEL_NAME") + ": ");
        // Split('.')[0] keeps the text before the first dot. For example, a model name 'Tower.db1'
        // shows as 'Tower', and a name with no dot is shown whole.
        row.Cells.Add(ModelInfoProvider.GetInfo().ModelName.Split('.')[0]);
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add();
        row.Cells.Add(Localization.GetText("REPORT_DATE"));
        // Unlike the title row, this formats DateTime.Now itself, with a different shared pattern,
        // so the time of day appears if that pattern includes it.
        row.Cells.Add(DateTime.Now.ToString(ResourceLoader.GetSharedValue(8359)));

        // This row gets only the TK_LOG label. The two names read next are written to rows further
        // down.
        row = sheet.Table.Rows.Add();

        // The selected entries of the two filter lists are split on single spaces. Parts [0] and
        // [1] of each are written below, so each entry's text must contain at least one space.
        // Otherwise the index throws IndexOutOfRangeException and nothing is saved.
        string[] oldNames = GetSelectedItem(FirstFilterList).ToString().Split(' ');
        string[] newNames = GetSelectedItem(SecondFilterList).ToString().Split(' ');

        row.Cells.Add(Localization.GetText("TK_LOG") + ": ");

        // Empty row after the log label.
        row = sheet.Table.Rows.Add();

        // The imported-file row carries only its label.
        row = sheet.Table.Rows.Add();
        row.Cells.Add(Localization.GetText("IMPORTED_FILE") + ": ");

        // The REFERENCE and MODIFIED rows put the first two space-separated parts of the first and
        // second filter selections in columns C and D, with column B left empty. For example, an
        // entry 'A B' gives 'A' in C and 'B' in D.
        row = sheet.Table.Rows.Add();
        row.Cells.Add(Localization.GetText("REFERENCE"));
        row.Cells.Add();
        // ToString on these string parts returns the same text.
        row.Cells.Add(oldNames[0].ToString());
        row.Cells.Add(oldNames[1].ToString());

        row = sheet.Table.Rows.Add();
        row.Cells.Add(Localization.GetText("MODIFIED"));
        row.Cells.Add();
        row.Cells.Add(newNames[0].ToString());
        row.Cells.Add(newNames[1].ToString());

        // Empty spacer row before the changed-bolts section.
        row = sheet.Table.Rows.Add();

        // The section title goes into this row only when OriginRows has entries. With no entries,
        // the row stays empty and no header row is written.
        row = sheet.Table.Rows.Add();
        if (OriginRows.Count > 0)
        {
            row.Cells.Add(Localization.GetText("CHANGED_BOLTS"));
            row = sheet.Table.Rows.Add();

            // Header row for changed bolts. It must add exactly one cell per included column, in
            // headers order, so that it lines up with both data rows of every pair below.
            for (int i = 0; i < headers.Count; i++)
            {
                switch (GetBoltColumn(headers[i]))
                {
                    // Each case writes its header only when its flag is set, the same flag the
                    // data loops test. A column is therefore either in the header and in every
                    // data row of the section, or in none of them.
                    case BoltColumn.ID:
                        if (boltHeader.id == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ID"));
                        }
                        break;
                    // Empty header cell. In the data rows, this column holds the REFERENCE or
                    // MODIFIED label that says which side of the pair a row shows.
                    case BoltColumn.NewOrigin:
                        if (boltHeader.newOrigin == true)
                        {
                            row.Cells.Add();
                        }
                        break;
                    case BoltColumn.BoltSize:
                        if (boltHeader.size == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SIZE"));
                        }
                        break;
                    case BoltColumn.BoltStandard:
                        if (boltHeader.standard == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_STD"));
                        }
                        break;
                    case BoltColumn.BoltType:
                        if (boltHeader.type == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_TYPE"));
                        }
                        break;
                    case BoltColumn.BoltLength:
                        if (boltHeader.length == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_LEN"));
                        }
                        break;
                    case BoltColumn.BoltNumber:
                        if (boltHeader.number == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUM_DECIMAL"));
                        }
                        break;
                    case BoltColumn.BoltShape:
                        if (boltHeader.shape == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SHAPE"));
                        }
                        break;
                    case BoltColumn.Tolerance:
                        if (boltHeader.tolerance == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_TOL"));
                        }
                        break;
                    case BoltColumn.HoleType:
                        if (boltHeader.holeType == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE_TYPE"));
                        }
                        break;
                    case BoltColumn.SlottedHoleX:
                        if (boltHeader.slottedHoleX == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_X_SLOT"));
                        }
                        break;
                    case BoltColumn.SlottedHoleY:
                        if (boltHeader.slottedHoleY == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_Y_SLOT"));
                        }
                        break;
                    case BoltColumn.RotateSlots:
                        if (boltHeader.rotateSlots == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ROTATE"));
                        }
                        break;
                    case BoltColumn.IsBolt:
                        if (boltHeader.bolt == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ISBOLT"));
                        }
                        break;
                    case BoltColumn.Washer1:
                        if (boltHeader.washer1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE1"));
                        }
                        break;
                    case BoltColumn.Hole1:
                        if (boltHeader.hole1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE1"));
                        }
                        break;
                    case BoltColumn.Hole2:
                        if (boltHeader.hole2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE2"));
                        }
                        break;
                    case BoltColumn.Hole3:
                        if (boltHeader.hole3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE3"));
                        }
                        break;
                    case BoltColumn.Hole4:
                        if (boltHeader.hole4 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE4"));
                        }
                        break;
                    case BoltColumn.Hole5:
                        if (boltHeader.hole5 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE5"));
                        }
                        break;
                    case BoltColumn.Washer2:
                        if (boltHeader.washer2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE2"));
                        }
                        break;
                    case BoltColumn.Washer3:
                        if (boltHeader.washer3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE3"));
                        }
                        break;
                    case BoltColumn.Nut1:
                        if (boltHeader.nut1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUTPLATE1"));
                        }
                        break;
                    case BoltColumn.Nut2:
                        if (boltHeader.nut2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUTPLATE2"));
                        }
                        break;
                    case BoltColumn.PartToBoltTo:
                        if (boltHeader.partToBoldTo == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_MAINPART"));
                        }
                        break;
                    case BoltColumn.Part1:
                        if (boltHeader.part1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART1"));
                        }
                        break;
                    case BoltColumn.Part2:
                        if (boltHeader.part2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART2"));
                        }
                        break;
                    case BoltColumn.Part3:
                        if (boltHeader.part3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART3"));
                        }
                        break;
                    case BoltColumn.Part4:
                        if (boltHeader.part4 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART4"));
                        }
                        break;
                    // The changed section is the only one whose header includes the distance and
                    // moved columns. The added and removed sections leave both out.
                    case BoltColumn.DistanceBetweenBolt:
                        if (boltHeader.distanceBetweenBolt == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_DDBOLT"));
                        }
                        break;
                    // Last case. Any header after it that maps to None adds no cell.
                    case BoltColumn.MovedBolt:
                        if (boltHeader.movedBolts == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_DDPT"));
                        }
                        break;
                }
            }
        }

        // Registers the bold style under the positionStyle ID. Cells refer to the style only by
        // that ID, so it only has to exist by the time the workbook is saved, not before the cells
        // that use it.
        WorksheetStyle worksheetStyle = workbook.Styles.Add(positionStyle);
        worksheetStyle.Font.Bold = true;

        // Opens the first data row. From here on, each write step fills the current row and then
        // adds a new one, so there is always an empty row ready for whatever comes next, including
        // the next section.
        row = sheet.Table.Rows.Add();

        #region Bolt changed
        // Walks OriginRows two lists at a time: index i is the bolt before the change and i + 1 is
        // the bolt after it. With an odd count, the last step reads past the end and throws
        // ArgumentOutOfRangeException.
        for (int i = 0; i < OriginRows.Count; i = i + 2)
        {
            //alInsert1 = row bolt data from model before modification
            ArrayList alInsert1 = OriginRows[i] as ArrayList;
            // The after list has the same member layout as the before list. Every index read below
            // is read from both.
            ArrayList alInsert2 = OriginRows[i + 1] as ArrayList;

            // Gets one entry per included column, in the order the first row adds its cells. The
            // entry is true for a changed value and always true for ID and NewOrigin. It is false
            // for an equal value and always false for the distance and moved columns. The second
            // row reads these entries back through the position fields of boltHeader.
            List<bool> _changeFromPreviousData = new List<bool>();

            // A pair whose first members do not parse to the same integer is skipped entirely: no
            // rows are written and no summary string is added. For example, before ID 12 with
            // after ID 13 leaves the sheet untouched. A first member that is not an integer makes
            // int.Parse throw FormatException.
            if (int.Parse(alInsert1[0].ToString()) == int.Parse(alInsert2[0].ToString()))
            {
                // Cleared per pair, so the previous pair's text cannot leak into this summary even
                // when the ID column is not included and therefore does not overwrite it.
                colorStr = "";
                // Results for the distance and moved columns. They are declared per pair, so each
                // pair starts from the localized FALSE text and changes to TRUE only when the
                // first row finds a difference. The second row then shows them.
                string BoltDecezd = Localization.GetText("FALSE");
                string BoltPosd = Localization.GetText("FALSE");
                // First row of the pair. It shows the before values and highlights a cell when its
                // text differs from the after value. Each included column also appends the after
                // value to colorStr, so the summary describes the bolt as it stands after the
                // change.
                for (int ip = 0; ip < headers.Count; ip++)
                {
                    switch (GetBoltColumn(headers[ip]))
                    {
                        case BoltColumn.ID:
                            if (boltHeader.id == true)
                            {
                                row.Cells.Add(new WorksheetCell(alInsert1[0].ToString(), DataType.Number));
                                // This is an assignment, not an append, so the summary starts with
                                // the ADD label and the after ID, and anything appended by columns
                                // placed before ID in headers is dropped. For example, an after ID
                                // of 57 gives 'ADD: 57;' followed by a line break.
                                colorStr = Localization.GetText("ADD") + ": ";
                                colorStr += alInsert2[0].ToString() + ";" + Environment.NewLine;

                                // The ID and NewOrigin entries are not read by the second row.
                                // They are needed only so that later columns sit at the indexes
                                // their position fields expect.
                                _changeFromPreviousData.Add(true);
                            }
                            break;
                        // The NewOrigin column labels the first row as the reference side of the
                        // pair. It adds nothing to the summary.
                        case BoltColumn.NewOrigin:
                            if (boltHeader.newOrigin == true)
                            {
                                row.Cells.Add(Localization.GetText("REFERENCE"));
                                _changeFromPreviousData.Add(true);
                            }
                            break;
                        // Size and the other plain columns compare the two values as text, so '20'
                        // and '20.0' count as a change and are highlighted. The cell is typed as a
                        // number, but the before text is written exactly as it stands.
                        case BoltColumn.BoltSize:
                            if (boltHeader.size == true)
                            {
                                if (alInsert1[1].ToString() == alInsert2[1].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[1].ToString(), DataType.Number));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    // The two branches write the same before text. They differ
                                    // only in the style ID and in the flag recorded for the second
                                    // row.
                                    row.Cells.Add(new WorksheetCell(alInsert1[1].ToString(), DataType.Number, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                // The after value is appended whether or not it changed, so the
                                // summary lists every included column, not only the changed ones.
                                colorStr += alInsert2[1].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.BoltStandard:
                            if (boltHeader.standard == true)
                            {
                                // The standard, type, shape, hole-type and rotate columns follow
                                // the same pattern but write string cells, so their text is never
                                // treated as a number.
                                if (alInsert1[2].ToString() == alInsert2[2].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[2].ToString(), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[2].ToString(), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[2].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.BoltType:
                            if (boltHeader.type == true)
                            {

                                if (alInsert1[3].ToString() == alInsert2[3].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[3].ToString(), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[3].ToString(), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[3].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.BoltLength:
                            if (boltHeader.length == true)
                            {
                                // The change test compares the raw strings before scaling. Two
                                // values that differ only beyond the displayed decimals are
                                // therefore still highlighted, even though both cells may show the
                                // same text.
                                if (alInsert1[4].ToString() == alInsert2[4].ToString())
                                {
                                    // ParseScaledValue formats the raw before value with
                                    // lengthUnit and lengthDec. Any line break in its text becomes
                                    // a space, so the cell holds a single line.
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.lengthUnit, alInsert1[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.lengthUnit, alInsert1[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                // The summary takes the scaled and flattened after length,
                                // matching what the second row shows, rather than the raw text
                                // used for the comparison.
                                colorStr += loader.ParseScaledValue(boltHeader.lengthUnit, alInsert2[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                     Environment.NewLine, " ") + ";" + Environment.NewLine;
                            }
                            break;
                        // The bolt number reads index 5 and is compared as text, like size.
                        case BoltColumn.BoltNumber:
                            if (boltHeader.number == true)
                            {
                                if (alInsert1[5].ToString() == alInsert2[5].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[5].ToString(), DataType.Number));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[5].ToString(), DataType.Number, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[5].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.BoltShape:
                            if (boltHeader.shape == true)
                            {
                                if (alInsert1[6].ToString() == alInsert2[6].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[6].ToString(), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[6].ToString(), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[6].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        // Tolerance reads index 9. Indexes 7 and 8 are skipped here because only
                        // the distance column uses them.
                        case BoltColumn.Tolerance:
                            if (boltHeader.tolerance == true)
                            {
                                // As with length, the raw texts are compared, and ParseScaledValue
                                // is then applied with toleranceUnit and toleranceDec for display.
                                if (alInsert1[9].ToString() == alInsert2[9].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.toleranceUnit, alInsert1[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.toleranceUnit, alInsert1[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += loader.ParseScaledValue(boltHeader.toleranceUnit, alInsert2[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                     Environment.NewLine, " ") + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.HoleType:
                            if (boltHeader.holeType == true)
                            {
                                if (alInsert1[10].ToString() == alInsert2[10].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[10].ToString(), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[10].ToString(), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[10].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        // The slotted hole values are written as text with line breaks flattened
                        // but without any unit scaling.
                        case BoltColumn.SlottedHoleX:
                            if (boltHeader.slottedHoleX == true)
                            {
                                if (alInsert1[11].ToString() == alInsert2[11].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[11].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[11].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                // The summary keeps the raw after text here, without the
                                // line-break replacement the cell gets, so a multi-line value also
                                // spans lines in the summary.
                                colorStr += alInsert2[11].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.SlottedHoleY:
                            if (boltHeader.slottedHoleY == true)
                            {
                                if (alInsert1[12].ToString() == alInsert2[12].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[12].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[12].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[12].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        // The rotate value at index 13 is written as its own text. It is not
                        // mapped through boltYes like the flag columns that follow.
                        case BoltColumn.RotateSlots:
                            if (boltHeader.rotateSlots == true)
                            {
                                if (alInsert1[13].ToString() == alInsert2[13].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[13].ToString(), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[13].ToString(), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += alInsert2[13].ToString() + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.IsBolt:
                            if (boltHeader.bolt == true)
                            {
                                if (alInsert1[14].ToString() == alInsert2[14].ToString())
                                {
                                    // The shown TRUE/FALSE text is taken from the before value on
                                    // the before row. The comparison is still made on the raw
                                    // values.
                                    row.Cells.Add(new WorksheetCell(alInsert1[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                // The summary maps the after value through the same boltYes test,
                                // so it holds the TRUE or FALSE text, not the raw flag.
                                colorStr += (alInsert2[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        // The washer, hole and nut columns repeat the IsBolt pattern over indexes
                        // 15 to 24. They compare the raw texts, show the mapped TRUE or FALSE
                        // text, and highlight on any raw difference.
                        case BoltColumn.Washer1:
                            if (boltHeader.washer1 == true)
                            {
                                if (alInsert1[15].ToString() == alInsert2[15].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        // The hole columns read indexes 16 to 20 in order: Hole1 at 16 through
                        // Hole5 at 20.
                        case BoltColumn.Hole1:
                            if (boltHeader.hole1 == true)
                            {
                                if (alInsert1[16].ToString() == alInsert2[16].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Hole2:
                            if (boltHeader.hole2 == true)
                            {
                                if (alInsert1[17].ToString() == alInsert2[17].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Hole3:
                            if (boltHeader.hole3 == true)
                            {
                                if (alInsert1[18].ToString() == alInsert2[18].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Hole4:
                            if (boltHeader.hole4 == true)
                            {
                                if (alInsert1[19].ToString() == alInsert2[19].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Hole5:
                            if (boltHeader.hole5 == true)
                            {
                                if (alInsert1[20].ToString() == alInsert2[20].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Washer2:
                            if (boltHeader.washer2 == true)
                            {
                                if (alInsert1[21].ToString() == alInsert2[21].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Washer3:
                            if (boltHeader.washer3 == true)
                            {
                                if (alInsert1[22].ToString() == alInsert2[22].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[22].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[22].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[22].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Nut1:
                            if (boltHeader.nut1 == true)
                            {
                                if (alInsert1[23].ToString() == alInsert2[23].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Nut2:
                            if (boltHeader.nut2 == true)
                            {
                                if (alInsert1[24].ToString() == alInsert2[24].ToString())
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert1[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                            }
                            break;
                        // The part columns read indexes 28 to 32. A value equal to notAvailable is
                        // shown as an empty, unstyled cell even when it changed, though the change
                        // list still records true for it.
                        case BoltColumn.PartToBoltTo:
                            if (boltHeader.partToBoldTo == true)
                            {
                                if (alInsert1[28].ToString() == alInsert2[28].ToString())
                                {
                                    if (alInsert1[28].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[28].ToString(), DataType.Number));
                                    }
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    // Here the values differ, but a before value equal to
                                    // notAvailable still gets an empty cell, so the highlight
                                    // appears only on the second row's cell.
                                    if (alInsert1[28].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[28].ToString(), DataType.Number, positionStyle));
                                    }
                                    _changeFromPreviousData.Add(true);
                                }
                                // A notAvailable after value adds only ';' and a line break, so
                                // the summary keeps one entry per included column.
                                colorStr += (alInsert2[28].ToString() == notAvailable ? "" : alInsert2[28].ToString()) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Part1:
                            if (boltHeader.part1 == true)
                            {
                                if (alInsert1[29].ToString() == alInsert2[29].ToString())
                                {
                                    if (alInsert1[29].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[29].ToString(), DataType.Number));
                                    }
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    if (alInsert1[29].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[29].ToString(), DataType.Number, positionStyle));
                                    }
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[29].ToString() == notAvailable ? "" : alInsert2[29].ToString()) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Part2:
                            if (boltHeader.part2 == true)
                            {

                                if (alInsert1[30].ToString() == alInsert2[30].ToString())
                                {
                                    if (alInsert1[30].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[30].ToString(), DataType.Number));
                                    }
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    if (alInsert1[30].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[30].ToString(), DataType.Number, positionStyle));
                                    }
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[30].ToString() == notAvailable ? "" : alInsert2[30].ToString()) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Part3:
                            if (boltHeader.part3 == true)
                            {
                                if (alInsert1[31].ToString() == alInsert2[31].ToString())
                                {
                                    if (alInsert1[31].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[31].ToString(), DataType.Number));
                                    }
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    if (alInsert1[31].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[31].ToString(), DataType.Number, positionStyle));
                                    }
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[31].ToString() == notAvailable ? "" : alInsert2[31].ToString()) + ";" + Environment.NewLine;
                            }
                            break;
                        case BoltColumn.Part4:
                            if (boltHeader.part4 == true)
                            {
                                if (alInsert1[32].ToString() == alInsert2[32].ToString())
                                {
                                    if (alInsert1[32].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[32].ToString(), DataType.Number));
                                    }
                                    _changeFromPreviousData.Add(false);
                                }
                                else
                                {
                                    if (alInsert1[32].ToString() == notAvailable)
                                    {
                                        row.Cells.Add();
                                    }
                                    else
                                    {
                                        row.Cells.Add(new WorksheetCell(alInsert1[32].ToString(), DataType.Number, positionStyle));
                                    }
                                    _changeFromPreviousData.Add(true);
                                }
                                colorStr += (alInsert2[32].ToString() == notAvailable ? "" : alInsert2[32].ToString()) + ";" + Environment.NewLine;
                            }
                            break;
                        // Distance column. Its change-list entry is always false; the second row
                        // decides highlighting from BoltDecezd instead of that entry.
                        case BoltColumn.DistanceBetweenBolt:
                            if (boltHeader.distanceBetweenBolt == true)
                            {
                                _changeFromPreviousData.Add(false);
                                // Indexes 7 and 8 are compared as text, and a difference in either
                                // one marks the pair. Neither value is shown in the sheet; only
                                // this TRUE or FALSE result is.
                                if (alInsert1[7].ToString() != alInsert2[7].ToString() || alInsert1[8].ToString() != alInsert2[8].ToString())
                                {
                                    BoltDecezd = Localization.GetText("TRUE");
                                }
                                // The first row gets an empty cell in this column. The result
                                // appears on the second row.
                                row.Cells.Add();
                                // The summary records the result text, which is the FALSE text
                                // when both compared values match.
                                colorStr += BoltDecezd + ";" + Environment.NewLine;
                            }
                            break;
                        // Moved column. Indexes 25, 26 and 27 of both lists are parsed as doubles
                        // and passed pairwise to Compare.EQ. If it returns false for any of the
                        // three, BoltPosd becomes the TRUE text.
                        case BoltColumn.MovedBolt:
                            if (boltHeader.movedBolts == true)
                            {
                                _changeFromPreviousData.Add(false);
                                // double.Parse uses the current culture, so the stored text must
                                // use that culture's decimal separator. Otherwise it throws
                                // FormatException or reads another number; for example, '1.5'
                                // reads as 15 where '.' groups thousands.
                                if (!Compare.EQ(double.Parse(alInsert1[25].ToString()), double.Parse(alInsert2[25].ToString()))
                                    || !Compare.EQ(double.Parse(alInsert1[26].ToString()), double.Parse(alInsert2[26].ToString()))
                                    || !Compare.EQ(double.Parse(alInsert1[27].ToString()), double.Parse(alInsert2[27].ToString())))
                                {
                                    BoltPosd = Localization.GetText("TRUE");
                                }
                                // Empty cell on the first row, as for the distance column. The
                                // result is shown on the second row.
                                row.Cells.Add();
                                colorStr += BoltPosd + ";" + Environment.NewLine;
                            }

                            break;
                    }
                }
                // The summary is stored even when every compared value was equal, so
                // excelModification gets exactly one entry per pair that was written.
                excelModification.Add(colorStr);
                // Moves to the row that receives the after values.
                row = sheet.Table.Rows.Add();

                //second row holds the bolt data after modification
                for (int ip = 0; ip < headers.Count; ip++)
                {
                    // Second row, in the same column order as the first. Highlighting is not
                    // recomputed here. It is read from the change list, which works only when each
                    // position field equals the index at which the first row added that column's
                    // entry.
                    switch (GetBoltColumn(headers[ip]))
                    {
                        // No ID on the second row. The empty cell keeps the columns under those of
                        // the first row.
                        case BoltColumn.ID:
                            if (boltHeader.id == true)
                            {
                                row.Cells.Add();
                            }
                            break;
                        // Labels the second row as the modified side of the pair.
                        case BoltColumn.NewOrigin:
                            if (boltHeader.newOrigin == true)
                            {
                                row.Cells.Add(Localization.GetText("MODIFIED"));
                            }
                            break;
                        case BoltColumn.BoltSize:
                            if (boltHeader.size == true)
                            {
                                // For example, with headers ID, NewOrigin, BoltSize all included,
                                // the first row added entries at 0, 1 and 2, so sizePosition must
                                // be 2; with ID excluded, it must be 1. A value past the end
                                // throws ArgumentOutOfRangeException. A header listed twice adds
                                // two entries and shifts every later index.
                                if (_changeFromPreviousData[boltHeader.sizePosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[1].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[1].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.BoltStandard:
                            if (boltHeader.standard == true)
                            {
                                if (_changeFromPreviousData[boltHeader.standardPosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[2].ToString(), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[2].ToString(), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.BoltType:
                            if (boltHeader.type == true)
                            {
                                if (_changeFromPreviousData[boltHeader.typePosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[3].ToString(), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[3].ToString(), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.BoltLength:
                            if (boltHeader.length == true)
                            {
                                // The same unit and decimal count as on the first row, so both
                                // rows show the length in one format.
                                if (_changeFromPreviousData[boltHeader.lengthPosition])
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.lengthUnit, alInsert2[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.lengthUnit, alInsert2[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.BoltNumber:
                            if (boltHeader.number == true)
                            {
                                if (_changeFromPreviousData[boltHeader.numberPosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[5].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[5].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.BoltShape:
                            if (boltHeader.shape == true)
                            {
                                if (_changeFromPreviousData[boltHeader.shapePosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[6].ToString(), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[6].ToString(), DataType.String));
                                }
                            }
                            break;
                        // Tolerance uses toleranceUnit and toleranceDec, the values the first row
                        // used for the before cell.
                        case BoltColumn.Tolerance:
                            if (boltHeader.tolerance == true)
                            {
                                if (_changeFromPreviousData[boltHeader.tolerancePosition])
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.toleranceUnit, alInsert2[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.toleranceUnit, alInsert2[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.HoleType:
                            if (boltHeader.holeType == true)
                            {
                                if (_changeFromPreviousData[boltHeader.holeTypePosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[10].ToString(), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[10].ToString(), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.SlottedHoleX:
                            if (boltHeader.slottedHoleX == true)
                            {
                                if (_changeFromPreviousData[boltHeader.slottedHoleXPosition])
                                {
                                    // The after slotted value is flattened but not scaled,
                                    // matching the first row's cell.
                                    row.Cells.Add(new WorksheetCell(alInsert2[11].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[11].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.SlottedHoleY:
                            if (boltHeader.slottedHoleY == true)
                            {
                                if (_changeFromPreviousData[boltHeader.slottedHoleYPosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[12].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[12].ToString().Replace(
                                        Environment.NewLine, " "), DataType.Number));
                                }
                            }
                            break;
                        // The after rotate text is written as it stands, with the highlight taken
                        // from the list entry.
                        case BoltColumn.RotateSlots:
                            if (boltHeader.rotateSlots == true)
                            {
                                if (_changeFromPreviousData[boltHeader.rotateSlotsPosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[13].ToString(), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[13].ToString(), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.IsBolt:
                            if (boltHeader.bolt == true)
                            {
                                // The after flag is mapped to TRUE or FALSE text, and the
                                // highlight comes from the raw comparison made on the first row,
                                // not from the mapped texts.
                                if (_changeFromPreviousData[boltHeader.boltPosition])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Washer1:
                            if (boltHeader.washer1 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.washer1Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Hole1:
                            if (boltHeader.hole1 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.hole1Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Hole2:
                            if (boltHeader.hole2 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.hole2Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Hole3:
                            if (boltHeader.hole3 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.hole3Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Hole4:
                            if (boltHeader.hole4 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.hole4Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Hole5:
                            if (boltHeader.hole5 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.hole5Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Washer2:
                            if (boltHeader.washer2 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.washer2Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Washer3:
                            if (boltHeader.washer3 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.washer3Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[22].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[22].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Nut1:
                            if (boltHeader.nut1 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.nut1Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        case BoltColumn.Nut2:
                            if (boltHeader.nut2 == true)
                            {
                                if (_changeFromPreviousData[boltHeader.nut2Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String));
                                }
                            }
                            break;
                        // For the part columns, the notAvailable test comes before the change-list
                        // lookup. An empty after value therefore stays unstyled whatever its list
                        // entry says.
                        case BoltColumn.PartToBoltTo:
                            if (boltHeader.partToBoldTo == true)
                            {
                                if (alInsert2[28].ToString() == notAvailable)
                                {
                                    row.Cells.Add();
                                }
                                else if (_changeFromPreviousData[boltHeader.partToBoldToPosition])
                                {
                                    // Highlighted only when the value exists and the first row
                                    // found it different from the before value.
                                    row.Cells.Add(new WorksheetCell(alInsert2[28].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[28].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.Part1:
                            if (boltHeader.part1 == true)
                            {
                                if (alInsert2[29].ToString() == notAvailable)
                                {
                                    row.Cells.Add();
                                }
                                else if (_changeFromPreviousData[boltHeader.part1Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[29].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[29].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.Part2:
                            if (boltHeader.part2 == true)
                            {
                                if (alInsert2[30].ToString() == notAvailable)
                                {
                                    row.Cells.Add();
                                }
                                else if (_changeFromPreviousData[boltHeader.part2Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[30].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[30].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.Part3:
                            if (boltHeader.part3 == true)
                            {
                                if (alInsert2[31].ToString() == notAvailable)
                                {
                                    row.Cells.Add();
                                }
                                else if (_changeFromPreviousData[boltHeader.part3Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[31].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[31].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.Part4:
                            if (boltHeader.part4 == true)
                            {
                                if (alInsert2[32].ToString() == notAvailable)
                                {
                                    row.Cells.Add();
                                }
                                else if (_changeFromPreviousData[boltHeader.part4Position])
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[32].ToString(), DataType.Number, positionStyle));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(alInsert2[32].ToString(), DataType.Number));
                                }
                            }
                            break;
                        case BoltColumn.DistanceBetweenBolt:
                            if (boltHeader.distanceBetweenBolt == true)
                            {
                                // Only a result equal to plainMark is written in the highlight
                                // style. Any other result text is written plain.
                                if (BoltDecezd != plainMark)
                                {
                                    row.Cells.Add(new WorksheetCell(BoltDecezd, DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(BoltDecezd, DataType.String, positionStyle));
                                }
                            }
                            break;
                        case BoltColumn.MovedBolt:
                            if (boltHeader.movedBolts == true)
                            {
                                // Same rule as the distance column, applied to the moved result.
                                if (BoltPosd != plainMark)
                                {
                                    row.Cells.Add(new WorksheetCell(BoltPosd, DataType.String));
                                }
                                else
                                {
                                    row.Cells.Add(new WorksheetCell(BoltPosd, DataType.String, positionStyle));
                                }
                            }
                            break;
                    }
                }
                // Leaves a fresh row for the next pair or, after the last pair, for the next
                // section.
                row = sheet.Table.Rows.Add();
            }
        }
        #endregion

        #region Bolt added
        // The added section's title and header row appear only when there are added bolts. A
        // further row is added first, so an empty row separates this section from the one above.
        if (ReportSections.Count != 0)
        {
            row = sheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("ADD_PART"));

            row = sheet.Table.Rows.Add();
            // This header loop has no distance or moved cases, and neither does the data loop
            // below, so added rows leave out those columns while the header and data rows still
            // line up.
            for (int i = 0; i < headers.Count; i++)
            {
                switch (GetBoltColumn(headers[i]))
                {
                    case BoltColumn.ID:
                        if (boltHeader.id == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ID"));
                        }
                        break;
                    // Empty header cell. In the data rows, this column carries the ADD_PART label.
                    case BoltColumn.NewOrigin:
                        if (boltHeader.newOrigin == true)
                        {
                            row.Cells.Add();
                        }
                        break;
                    case BoltColumn.BoltSize:
                        if (boltHeader.size == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SIZE"));
                        }
                        break;
                    case BoltColumn.BoltStandard:
                        if (boltHeader.standard == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_STD"));
                        }
                        break;
                    case BoltColumn.BoltType:
                        if (boltHeader.type == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_TYPE"));
                        }
                        break;
                    case BoltColumn.BoltLength:
                        if (boltHeader.length == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_LEN"));
                        }
                        break;
                    case BoltColumn.BoltNumber:
                        if (boltHeader.number == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUM_DECIMAL"));
                        }
                        break;
                    case BoltColumn.BoltShape:
                        if (boltHeader.shape == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SHAPE"));
                        }
                        break;
                    case BoltColumn.Tolerance:
                        if (boltHeader.tolerance == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_TOL"));
                        }
                        break;
                    case BoltColumn.HoleType:
                        if (boltHeader.holeType == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE_TYPE"));
                        }
                        break;
                    case BoltColumn.SlottedHoleX:
                        if (boltHeader.slottedHoleX == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_X_SLOT"));
                        }
                        break;
                    case BoltColumn.SlottedHoleY:
                        if (boltHeader.slottedHoleY == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_Y_SLOT"));
                        }
                        break;
                    case BoltColumn.RotateSlots:
                        if (boltHeader.rotateSlots == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ROTATE"));
                        }
                        break;
                    case BoltColumn.IsBolt:
                        if (boltHeader.bolt == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ISBOLT"));
                        }
                        break;
                    case BoltColumn.Washer1:
                        if (boltHeader.washer1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE1"));
                        }
                        break;
                    case BoltColumn.Hole1:
                        if (boltHeader.hole1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE1"));
                        }
                        break;
                    case BoltColumn.Hole2:
                        if (boltHeader.hole2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE2"));
                        }
                        break;
                    case BoltColumn.Hole3:
                        if (boltHeader.hole3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE3"));
                        }
                        break;
                    case BoltColumn.Hole4:
                        if (boltHeader.hole4 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE4"));
                        }
                        break;
                    case BoltColumn.Hole5:
                        if (boltHeader.hole5 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE5"));
                        }
                        break;
                    case BoltColumn.Washer2:
                        if (boltHeader.washer2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE2"));
                        }
                        break;
                    case BoltColumn.Washer3:
                        if (boltHeader.washer3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE3"));
                        }
                        break;
                    case BoltColumn.Nut1:
                        if (boltHeader.nut1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUTPLATE1"));
                        }
                        break;
                    case BoltColumn.Nut2:
                        if (boltHeader.nut2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUTPLATE2"));
                        }
                        break;
                    case BoltColumn.PartToBoltTo:
                        if (boltHeader.partToBoldTo == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_MAINPART"));
                        }
                        break;
                    case BoltColumn.Part1:
                        if (boltHeader.part1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART1"));
                        }
                        break;
                    case BoltColumn.Part2:
                        if (boltHeader.part2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART2"));
                        }
                        break;
                    case BoltColumn.Part3:
                        if (boltHeader.part3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART3"));
                        }
                        break;
                    case BoltColumn.Part4:
                        if (boltHeader.part4 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART4"));
                        }
                        break;
                }

            }

            // Opens the row for the first added bolt.
            row = sheet.Table.Rows.Add();
        }

        // Each ReportSections entry is one bolt list with the same member layout as a changed
        // pair's list. There is no second list to compare against, so every non-empty cell of an
        // added row gets the highlight style.
        for (int i = 0; i < ReportSections.Count; i++)
        {
            ArrayList InsertPart1 = ReportSections[i] as ArrayList;

            // Starts this bolt's summary. When the ID column is included, its case replaces this
            // with the ADD label and the bolt's ID.
            colorStr = "";
            for (int ip = 0; ip < headers.Count; ip++)
            {
                switch (GetBoltColumn(headers[ip]))
                {
                    case BoltColumn.ID:
                        if (boltHeader.id == true)
                        {
                            // For a bolt with ID 9, the summary starts 'ADD: 9;' followed by a
                            // line break, the same form a changed pair's summary takes.
                            colorStr = Localization.GetText("ADD") + ": ";
                            colorStr += InsertPart1[0].ToString() + ";" + Environment.NewLine;
                            row.Cells.Add(new WorksheetCell(InsertPart1[0].ToString(), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.NewOrigin:
                        if (boltHeader.newOrigin == true)
                        {
                            // Marks the row as added, using the same text that titles the section.
                            row.Cells.Add(new WorksheetCell(Localization.GetText("ADD_PART"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltSize:
                        if (boltHeader.size == true)
                        {
                            // Unlike the changed section, each value is written once and appended
                            // to the summary as it stands.
                            row.Cells.Add(new WorksheetCell(InsertPart1[1].ToString(), DataType.Number, positionStyle));
                            colorStr += InsertPart1[1].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.BoltStandard:
                        if (boltHeader.standard == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[2].ToString(), DataType.String, positionStyle));
                            colorStr += InsertPart1[2].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.BoltType:
                        if (boltHeader.type == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[3].ToString(), DataType.String, positionStyle));
                            colorStr += InsertPart1[3].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.BoltLength:
                        if (boltHeader.length == true)
                        {
                            // The length is scaled twice, once for the cell and once for the
                            // summary, with the same unit and decimal count, so both hold the same
                            // text.
                            row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.lengthUnit, InsertPart1[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                            colorStr += loader.ParseScaledValue(boltHeader.lengthUnit, InsertPart1[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                     Environment.NewLine, " ") + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.BoltNumber:
                        if (boltHeader.number == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[5].ToString(), DataType.Number, positionStyle));
                            colorStr += InsertPart1[5].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.BoltShape:
                        if (boltHeader.shape == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[6].ToString(), DataType.String, positionStyle));
                            colorStr += InsertPart1[6].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Tolerance:
                        if (boltHeader.tolerance == true)
                        {
                            row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.toleranceUnit, InsertPart1[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                            colorStr += loader.ParseScaledValue(boltHeader.toleranceUnit, InsertPart1[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                     Environment.NewLine, " ") + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.HoleType:
                        if (boltHeader.holeType == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[10].ToString(), DataType.String, positionStyle));
                            colorStr += InsertPart1[10].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.SlottedHoleX:
                        if (boltHeader.slottedHoleX == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[11].ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                            // As in the changed section, the summary takes the raw slotted text
                            // without the line-break replacement.
                            colorStr += InsertPart1[11].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.SlottedHoleY:
                        if (boltHeader.slottedHoleY == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[12].ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                            colorStr += InsertPart1[12].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.RotateSlots:
                        if (boltHeader.rotateSlots == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[13].ToString(), DataType.String, positionStyle));
                            colorStr += InsertPart1[13].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.IsBolt:
                        if (boltHeader.bolt == true)
                        {
                            // Flag columns use the same boltYes mapping for both the cell and the
                            // summary.
                            row.Cells.Add(new WorksheetCell(InsertPart1[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Washer1:
                        if (boltHeader.washer1 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Hole1:
                        if (boltHeader.hole1 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Hole2:
                        if (boltHeader.hole2 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Hole3:
                        if (boltHeader.hole3 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Hole4:
                        if (boltHeader.hole4 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Hole5:
                        if (boltHeader.hole5 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Washer2:
                        if (boltHeader.washer2 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Washer3:
                        if (boltHeader.washer3 == true)
                        {
                            // Washer3 is written here as its raw text, without the boltYes mapping
                            // the other flag columns get, and its summary entry takes the raw text
                            // too.
                            row.Cells.Add(new WorksheetCell(InsertPart1[22].ToString(), DataType.String, positionStyle));
                            colorStr += InsertPart1[22].ToString() + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Nut1:
                        if (boltHeader.nut1 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Nut2:
                        if (boltHeader.nut2 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                            colorStr += (InsertPart1[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE")) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.PartToBoltTo:
                        if (boltHeader.partToBoldTo == true)
                        {

                            // A notAvailable part value gives an empty, unstyled cell and an empty
                            // summary entry. Any other value is written as a highlighted number.
                            if (InsertPart1[28].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(InsertPart1[28].ToString(), DataType.Number, positionStyle));
                            }
                            colorStr += (InsertPart1[28].ToString() == notAvailable ? "" : InsertPart1[28].ToString()) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Part1:
                        if (boltHeader.part1 == true)
                        {
                            if (InsertPart1[29].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(InsertPart1[29].ToString(), DataType.Number, positionStyle));
                            }
                            colorStr += (InsertPart1[29].ToString() == notAvailable ? "" : InsertPart1[29].ToString()) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Part2:
                        if (boltHeader.part2 == true)
                        {
                            if (InsertPart1[30].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(InsertPart1[30].ToString(), DataType.Number, positionStyle));
                            }
                            colorStr += (InsertPart1[30].ToString() == notAvailable ? "" : InsertPart1[30].ToString()) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Part3:
                        if (boltHeader.part3 == true)
                        {
                            if (InsertPart1[31].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(InsertPart1[31].ToString(), DataType.Number, positionStyle));
                            }
                            colorStr += (InsertPart1[31].ToString() == notAvailable ? "" : InsertPart1[31].ToString()) + ";" + Environment.NewLine;
                        }
                        break;
                    case BoltColumn.Part4:
                        if (boltHeader.part4 == true)
                        {
                            if (InsertPart1[32].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {
                                row.Cells.Add(new WorksheetCell(InsertPart1[32].ToString(), DataType.Number, positionStyle));
                            }
                            colorStr += (InsertPart1[32].ToString() == notAvailable ? "" : InsertPart1[32].ToString()) + ";" + Environment.NewLine;
                        }
                        break;
                }
            }
            // Opens the next row before the summary is stored. The order does not affect either
            // the sheet or the list.
            row = sheet.Table.Rows.Add();
            // The summaries of added bolts follow those of the changed pairs in excelModification,
            // one per added bolt.
            excelModification.Add(colorStr);
        }
        #endregion

        #region Bolt Removed
        // Removed section: its title and header row appear only when BoltRows has entries, and the
        // distance and moved columns are left out again.
        if (BoltRows.Count != 0)
        {
            row = sheet.Table.Rows.Add();
            row.Cells.Add(Localization.GetText("REMOVED_BOLTS"));
            row = sheet.Table.Rows.Add();

            // Same header cells and flags as in the added section, so removed rows align with
            // their own header.
            for (int i = 0; i < headers.Count; i++)
            {
                switch (GetBoltColumn(headers[i]))
                {
                    case BoltColumn.ID:
                        if (boltHeader.id == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ID"));
                        }
                        break;
                    case BoltColumn.NewOrigin:
                        if (boltHeader.newOrigin == true)
                        {
                            row.Cells.Add();
                        }
                        break;
                    case BoltColumn.BoltSize:
                        if (boltHeader.size == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SIZE"));
                        }
                        break;
                    case BoltColumn.BoltStandard:
                        if (boltHeader.standard == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_STD"));
                        }
                        break;
                    case BoltColumn.BoltType:
                        if (boltHeader.type == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_TYPE"));
                        }
                        break;
                    case BoltColumn.BoltLength:
                        if (boltHeader.length == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_LEN"));
                        }
                        break;
                    case BoltColumn.BoltNumber:
                        if (boltHeader.number == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUM_DECIMAL"));
                        }
                        break;
                    case BoltColumn.BoltShape:
                        if (boltHeader.shape == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SHAPE"));
                        }
                        break;
                    case BoltColumn.Tolerance:
                        if (boltHeader.tolerance == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_TOL"));
                        }
                        break;
                    case BoltColumn.HoleType:
                        if (boltHeader.holeType == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE_TYPE"));
                        }
                        break;
                    case BoltColumn.SlottedHoleX:
                        if (boltHeader.slottedHoleX == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_X_SLOT"));
                        }
                        break;
                    case BoltColumn.SlottedHoleY:
                        if (boltHeader.slottedHoleY == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_Y_SLOT"));

                        }
                        break;
                    case BoltColumn.RotateSlots:
                        if (boltHeader.rotateSlots == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ROTATE"));
                        }
                        break;
                    case BoltColumn.IsBolt:
                        if (boltHeader.bolt == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_ISBOLT"));
                        }
                        break;
                    case BoltColumn.Washer1:
                        if (boltHeader.washer1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE1"));
                        }
                        break;
                    case BoltColumn.Hole1:
                        if (boltHeader.hole1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE1"));
                        }
                        break;
                    case BoltColumn.Hole2:
                        if (boltHeader.hole2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE2"));
                        }
                        break;
                    case BoltColumn.Hole3:
                        if (boltHeader.hole3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE3"));
                        }
                        break;
                    case BoltColumn.Hole4:
                        if (boltHeader.hole4 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE4"));
                        }
                        break;
                    case BoltColumn.Hole5:
                        if (boltHeader.hole5 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_HOLE5"));
                        }
                        break;
                    case BoltColumn.Washer2:
                        if (boltHeader.washer2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE2"));
                        }
                        break;
                    case BoltColumn.Washer3:
                        if (boltHeader.washer3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_WASHERPLATE3"));
                        }
                        break;
                    case BoltColumn.Nut1:
                        if (boltHeader.nut1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUTPLATE1"));
                        }
                        break;
                    case BoltColumn.Nut2:
                        if (boltHeader.nut2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_NUTPLATE2"));
                        }
                        break;
                    case BoltColumn.PartToBoltTo:
                        if (boltHeader.partToBoldTo == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_MAINPART"));
                        }
                        break;
                    case BoltColumn.Part1:
                        if (boltHeader.part1 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART1"));
                        }
                        break;
                    case BoltColumn.Part2:
                        if (boltHeader.part2 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART2"));
                        }
                        break;
                    case BoltColumn.Part3:
                        if (boltHeader.part3 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART3"));
                        }
                        break;
                    case BoltColumn.Part4:
                        if (boltHeader.part4 == true)
                        {
                            row.Cells.Add(Localization.GetText("REVISION_SUBPART4"));
                        }
                        break;

                }
            }
            // Opens the row for the first removed bolt.
            row = sheet.Table.Rows.Add();
        }

        // Each BoltRows entry is one bolt list with the usual member layout. It is written as a
        // single highlighted row and adds no summary string.
        for (int i = 0; i < BoltRows.Count; i++)
        {
            ArrayList InsertPart1 = BoltRows[i] as ArrayList;

            // Unlike the added loop, this one touches neither colorStr nor excelModification.
            for (int ip = 0; ip < headers.Count; ip++)
            {
                switch (GetBoltColumn(headers[ip]))
                {
                    case BoltColumn.ID:
                        if (boltHeader.id == true)
                        {
                            // The removed bolt's ID is written in the highlight style, like every
                            // other non-empty cell of the row.
                            row.Cells.Add(new WorksheetCell(InsertPart1[0].ToString(), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.NewOrigin:
                        if (boltHeader.newOrigin == true)
                        {
                            // The NewOrigin cell of a removed row takes its label from a shared
                            // resource value, not from a localization key.
                            row.Cells.Add(new WorksheetCell(ResourceLoader.GetSharedValue(26854), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltSize:
                        if (boltHeader.size == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[1].ToString(), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltStandard:
                        if (boltHeader.standard == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[2].ToString(), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltType:
                        if (boltHeader.type == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[3].ToString(), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltLength:
                        if (boltHeader.length == true)
                        {

                            // Scaled by ParseScaledValue with the length unit and decimal count,
                            // with line breaks flattened, as in the other sections.
                            row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.lengthUnit, InsertPart1[4].ToString(), boltHeader.lengthDec).ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltNumber:
                        if (boltHeader.number == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[5].ToString(), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.BoltShape:
                        if (boltHeader.shape == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[6].ToString(), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Tolerance:
                        if (boltHeader.tolerance == true)
                        {
                            row.Cells.Add(new WorksheetCell(loader.ParseScaledValue(boltHeader.toleranceUnit, InsertPart1[9].ToString(), boltHeader.toleranceDec).ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.HoleType:
                        if (boltHeader.holeType == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[10].ToString(), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.SlottedHoleX:
                        if (boltHeader.slottedHoleX == true)
                        {
                            // Slotted values are flattened but not scaled, as elsewhere.
                            row.Cells.Add(new WorksheetCell(InsertPart1[11].ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.SlottedHoleY:
                        if (boltHeader.slottedHoleY == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[12].ToString().Replace(
                                Environment.NewLine, " "), DataType.Number, positionStyle));
                        }
                        break;
                    case BoltColumn.RotateSlots:
                        if (boltHeader.rotateSlots == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[13].ToString(), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.IsBolt:
                        if (boltHeader.bolt == true)
                        {
                            // The flag columns are mapped through boltYes, except Washer3 further
                            // down.
                            row.Cells.Add(new WorksheetCell(InsertPart1[14].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Washer1:
                        if (boltHeader.washer1 == true)
                        {
                            row.Cells.Add(new WorksheetCell(InsertPart1[15].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Hole1:
                        if (boltHeader.hole1 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[16].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Hole2:
                        if (boltHeader.hole2 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[17].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Hole3:
                        if (boltHeader.hole3 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[18].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Hole4:
                        if (boltHeader.hole4 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[19].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Hole5:
                        if (boltHeader.hole5 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[20].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Washer2:
                        if (boltHeader.washer2 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[21].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Washer3:
                        if (boltHeader.washer3 == true)
                        {

                            // As in the added section, Washer3 is written as its raw text.
                            row.Cells.Add(new WorksheetCell(InsertPart1[22].ToString(), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Nut1:
                        if (boltHeader.nut1 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[23].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.Nut2:
                        if (boltHeader.nut2 == true)
                        {

                            row.Cells.Add(new WorksheetCell(InsertPart1[24].ToString().ToUpper() == boltYes ? Localization.GetText("TRUE") : Localization.GetText("FALSE"), DataType.String, positionStyle));
                        }
                        break;
                    case BoltColumn.PartToBoltTo:
                        if (boltHeader.partToBoldTo == true)
                        {

                            // Empty cell for a notAvailable value, highlighted number otherwise.
                            if (InsertPart1[28].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {

                                row.Cells.Add(new WorksheetCell(InsertPart1[28].ToString(), DataType.Number, positionStyle));
                            }
                        }
                        break;
                    case BoltColumn.Part1:
                        if (boltHeader.part1 == true)
                        {

                            if (InsertPart1[29].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {

                                row.Cells.Add(new WorksheetCell(InsertPart1[29].ToString(), DataType.Number, positionStyle));
                            }
                        }
                        break;
                    case BoltColumn.Part2:
                        if (boltHeader.part2 == true)
                        {

                            if (InsertPart1[30].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {

                                row.Cells.Add(new WorksheetCell(InsertPart1[30].ToString(), DataType.Number, positionStyle));
                            }
                        }
                        break;
                    case BoltColumn.Part3:
                        if (boltHeader.part3 == true)
                        {

                            if (InsertPart1[31].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {

                                row.Cells.Add(new WorksheetCell(InsertPart1[31].ToString(), DataType.Number, positionStyle));
                            }
                        }
                        break;
                    case BoltColumn.Part4:
                        if (boltHeader.part4 == true)
                        {

                            if (InsertPart1[32].ToString() == notAvailable)
                            {
                                row.Cells.Add();
                            }
                            else
                            {

                                row.Cells.Add(new WorksheetCell(InsertPart1[32].ToString(), DataType.Number, positionStyle));
                            }
                        }
                        break;

                }
            }
            // Moves on, so the next removed bolt gets its own row.
            row = sheet.Table.Rows.Add();
        }

        #endregion
        #endregion
        // Everything built above is written to disk in this single call. Until it succeeds, no
        // file content exists.
        try
        {
            workbook.Save(filePath);
        }
        catch (Exception exc)
        {
            // The exception text is built and not kept. Only the dialog reports the failure, and
            // the method goes on to the open step and to filling PendingRows.
            exc.ToString();
            // The dialog is owned by this form. Its message is localized, and its caption comes
            // from a shared resource value.
            MessageBox.Show(this, Localization.GetText("EXCEL_WRITE_ERROR"), ResourceLoader.GetSharedValue(5770), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // This runs whether or not the save above succeeded.
        if (ReplaceCheck.Checked == true)
        {
            // The path is handed to Process.Start. An exception from it is not caught here, so it
            // would end the method before the three PendingRows entries below are added.
            Process.Start(filePath);
        }
        #endregion

        // PendingRows ends with three entries in fixed order: the summary list, tempColors, then a
        // shared resource string. They can be told apart only by their position.
        PendingRows.Add(excelModification);
        // Second entry. No values are written into this list by this method.
        PendingRows.Add(tempColors);
        // Third entry, a text from a shared resource value, added last.
        PendingRows.Add(ResourceLoader.GetSharedValue(26840));
    }
}
