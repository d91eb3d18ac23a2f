/*
 * Responds to the dialog's controls. Rule combo changes fill and lock paired name and type
 * controls and record each choice with SetAttributeValue, while grid events keep dayGrid in step
 * with calendarCore.dataCore. A time typed into column 5 of dayGrid is checked, rounded and
 * written back to dataCore. A header click commits any open edit, then sorts the data and rebuilds
 * the rows, painting invalid ones yellow. The editAllowed flag is cleared around each piece of
 * grid work so handlers fired meanwhile skip it, and editRow, editColumn and isClosing carry edit
 * state from the start of an edit to the header click and key filter. Date helpers search
 * calendarDayGrid, datesGrid and the weekday check boxes for the next working day and for per-day
 * values.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Datatype;

namespace CS_Calendar_day_Converter
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Copies the chosen first-rule index into the stored attributes and into the paired name
        /// and type controls. Only index 0 leaves the name box and type box editable and selects
        /// type 0. Indices 1 to 6 fill the name from the matching FirstRuleOption, force type 1 and
        /// lock both. An index outside 0 to 6, such as -1 when the selection is cleared, changes
        /// nothing.
        /// </summary>
        private void OnFirstRuleChanged(object sender, EventArgs e)
        {
            switch (this.firstRuleCombo.SelectedIndex)
            {
                case 0:
                    {
                        // Case 0 refills the name box with the Holidays report name even though
                        // the box stays editable, so text typed there earlier is replaced whenever
                        // this index is chosen again.
                        this.SetAttributeValue(this.firstRuleCombo, 0);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption.Holidays);
                        this.assemblyTimeNameBox.Enabled = true;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption.Holidays));

                        this.assemblyTimeTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 0);
                        this.assemblyTimeTypeBox.Enabled = true;
                        break;
                    }
                case 1:
                    {
                        this.SetAttributeValue(this.firstRuleCombo, 1);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption.WeekendDays);
                        this.assemblyTimeNameBox.Enabled = false;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption.WeekendDays));

                        this.assemblyTimeTypeBox.SelectedIndex = 1;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 1);
                        this.assemblyTimeTypeBox.Enabled = false;
                        break;
                    }
                case 2:
                    {
                        this.SetAttributeValue(this.firstRuleCombo, 2);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption.Shift12Hours);
                        this.assemblyTimeNameBox.Enabled = false;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption.Shift12Hours));

                        this.assemblyTimeTypeBox.SelectedIndex = 1;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 1);
                        this.assemblyTimeTypeBox.Enabled = false;
                        break;
                    }
                case 3:
                    {
                        this.SetAttributeValue(this.firstRuleCombo, 3);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption._4BrigadesInTwoShifts);
                        this.assemblyTimeNameBox.Enabled = false;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption._4BrigadesInTwoShifts));

                        this.assemblyTimeTypeBox.SelectedIndex = 1;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 1);
                        this.assemblyTimeTypeBox.Enabled = false;
                        break;
                    }
                case 4:
                    {
                        this.SetAttributeValue(this.firstRuleCombo, 4);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption._3BrigadesInThreeShifts);
                        this.assemblyTimeNameBox.Enabled = false;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption._3BrigadesInThreeShifts));

                        this.assemblyTimeTypeBox.SelectedIndex = 1;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 1);
                        this.assemblyTimeTypeBox.Enabled = false;
                        break;
                    }
                case 5:
                    {
                        this.SetAttributeValue(this.firstRuleCombo, 5);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption._5BrigadesInThreeShifts);
                        this.assemblyTimeNameBox.Enabled = false;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption._5BrigadesInThreeShifts));

                        this.assemblyTimeTypeBox.SelectedIndex = 1;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 1);
                        this.assemblyTimeTypeBox.Enabled = false;
                        break;
                    }
                case 6:
                    {
                        this.SetAttributeValue(this.firstRuleCombo, 6);
                        this.assemblyTimeNameBox.Text = EnumText.GetReportName(FirstRuleOption._5BrigadesInThreeShifts2);
                        this.assemblyTimeNameBox.Enabled = false;
                        this.SetAttributeValue(this.assemblyTimeNameBox, EnumText.GetReportName(FirstRuleOption._5BrigadesInThreeShifts2));

                        this.assemblyTimeTypeBox.SelectedIndex = 1;
                        this.SetAttributeValue(this.assemblyTimeTypeBox, 1);
                        this.assemblyTimeTypeBox.Enabled = false;
                        break;
                    }
            };
        }

        /// <summary>
        /// Follows the first-rule pattern for the second-rule combo: index 0 unlocks
        /// dayNameTextBox3 and dayNrTypeBox, and indices 1 to 6 fill the name from the matching
        /// DayNumberAttribute and lock both. Unlike the first rule, the type box is set to 0 in
        /// every case, locked or not.
        /// </summary>
        private void OnSecondRuleChanged(object sender, EventArgs e)
        {
            switch (this.secondRuleCombo.SelectedIndex)
            {
                case 0:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 0);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.Normal);
                        this.dayNameTextBox3.Enabled = true;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.Normal));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = true;
                        break;
                    }
                case 1:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 1);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.SixDayInWeek);
                        this.dayNameTextBox3.Enabled = false;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.SixDayInWeek));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = false;
                        break;
                    }
                case 2:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 2);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.FiveDayInWeek);
                        this.dayNameTextBox3.Enabled = false;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.FiveDayInWeek));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = false;
                        break;
                    }
                case 3:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 3);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.FourDayInWeek);
                        this.dayNameTextBox3.Enabled = false;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.FourDayInWeek));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = false;
                        break;
                    }
                case 4:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 4);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.ThreeDayInWeek);
                        this.dayNameTextBox3.Enabled = false;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.ThreeDayInWeek));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = false;
                        break;
                    }
                case 5:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 5);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.TwoDayInWeek);
                        this.dayNameTextBox3.Enabled = false;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.TwoDayInWeek));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = false;
                        break;
                    }
                case 6:
                    {
                        this.SetAttributeValue(this.secondRuleCombo, 6);
                        this.dayNameTextBox3.Text = EnumText.GetReportName(DayNumberAttribute.OneDayInWeek);
                        this.dayNameTextBox3.Enabled = false;
                        this.SetAttributeValue(this.dayNameTextBox3, EnumText.GetReportName(DayNumberAttribute.OneDayInWeek));

                        this.dayNrTypeBox.SelectedIndex = 0;
                        this.SetAttributeValue(this.dayNrTypeBox, 0);
                        this.dayNrTypeBox.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the source-month combo, which has eleven indices (0 to 10) and only one paired
        /// control. Index 0 puts the Custom name in calendarDayNameBox and leaves it editable. Each
        /// other index N fills it from StartDateAttribute OptionN and locks it. No type box is
        /// touched here.
        /// </summary>
        private void OnThirdRuleChanged(object sender, EventArgs e)
        {
            switch (this.sourceMonthComboBox.SelectedIndex)
            {
                case 0:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 0);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Custom);
                        this.calendarDayNameBox.Enabled = true;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Custom));
                        break;
                    }
                case 1:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 1);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option1);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option1));
                        break;
                    }
                case 2:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 2);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option2);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option2));
                        break;
                    }
                case 3:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 3);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option3);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option3));
                        break;
                    }
                case 4:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 4);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option4);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option4));
                        break;
                    }
                case 5:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 5);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option5);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option5));
                        break;
                    }
                case 6:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 6);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option6);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option6));
                        break;
                    }
                case 7:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 7);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option7);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option7));
                        break;
                    }
                case 8:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 8);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option8);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option8));
                        break;
                    }
                case 9:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 9);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option9);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option9));
                        break;
                    }
                case 10:
                    {
                        this.SetAttributeValue(this.sourceMonthComboBox, 10);
                        this.calendarDayNameBox.Text = EnumText.GetReportName(StartDateAttribute.Option10);
                        this.calendarDayNameBox.Enabled = false;
                        this.SetAttributeValue(this.calendarDayNameBox, EnumText.GetReportName(StartDateAttribute.Option10));
                        break;
                    }
            };
        }

        /// <summary>
        /// Maps the mode combo index to filterMode: 0 is All, 1 is Included, 2 is Excluded. Any
        /// other index keeps the previous mode. Only the field changes; nothing is reloaded here.
        /// </summary>
        private void OnModeChanged(object sender, EventArgs e)
        {
            switch (this.modeCombo.SelectedIndex)
            {
                case 0:
                    this.filterMode = FilterMode.All;
                    break;
                case 1:
                    this.filterMode = FilterMode.Included;
                    break;
                case 2:
                    this.filterMode = FilterMode.Excluded;
                    break;
            }
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            this.LoadFilterList(false);
        }

        /// <summary>
        /// editAllowed works as a guard. It is cleared before the selected rows are collected and
        /// the parts selected, and set again afterwards, so any grid handler that fires during that
        /// work and checks the flag skips it instead of starting the same work again.
        /// </summary>
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.editAllowed)
            {
                this.editAllowed = false;
                this.CollectSelectedRows();
                this.SelectAndZoomParts();
                this.editAllowed = true;
            }
        }

        /// <summary>
        /// Up and Down arrows resync the selection from the grid the same way a click does, under
        /// the same editAllowed guard. Delete passes on to DeleteSelectedParts with this form as
        /// sender. Every other key is ignored.
        /// </summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode != Keys.Down)
            {
                keyCode = e.KeyCode;
                if (keyCode != Keys.Up)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        this.DeleteSelectedParts(this, new EventArgs());
                    }
                }
                else if (this.editAllowed)
                {
                    this.editAllowed = false;
                    this.CollectSelectedRows();
                    this.SelectAndZoomParts();
                    this.editAllowed = true;
                    return;
                }
            }
            else if (this.editAllowed)
            {
                this.editAllowed = false;
                this.CollectSelectedRows();
                this.SelectAndZoomParts();
                this.editAllowed = true;
            }
        }

        /// <summary>
        /// A click that moves to another row raises both this event and the cell click. Because the
        /// guard is restored between the two, the selection sync runs for each of them.
        /// </summary>
        private void OnGridRowEnter(object sender, EventArgs e)
        {
            if (this.editAllowed)
            {
                this.editAllowed = false;
                this.CollectSelectedRows();
                this.SelectAndZoomParts();
                this.editAllowed = true;
            }
        }

        /// <summary>
        /// Rebuilds selectedIds from the grid's selected rows, then sorts ascending and reverses,
        /// so the indices end in descending order: selected rows 2, 7 and 4 become 7, 4, 2. In that
        /// order, removing rows one at a time never shifts an index still waiting in the list.
        /// </summary>
        private void CollectSelectedRows()
        {
            this.selectedIds.Clear();
            for (int index = 0; index < this.dayGrid.SelectedRows.Count; ++index)
                this.selectedIds.Add(this.dayGrid.SelectedRows[index].Index);
            this.selectedIds.Sort();
            this.selectedIds.Reverse();
        }

        /// <summary>
        /// Walks every entry in Rows, so a new-row placeholder, if present, is deselected too.
        /// </summary>
        private void DeselectAllRows()
        {
            for (int index = 0; index < this.dayGrid.Rows.Count; ++index)
            {
                DataGridViewRow row = this.dayGrid.Rows[index];
                row.Selected = false;
            }
        }

        /// <summary>
        /// Scrolls the grid so the row at index becomes the top visible row; the selection is not
        /// changed. The index must name an existing row, or the grid throws.
        /// </summary>
        public void FirstSelect(int index)
        {
            this.dayGrid.FirstDisplayedScrollingRowIndex = index;
        }

        /// <summary>
        /// Commits an edited time from column 5 into calendarCore.dataCore at the same row index.
        /// This assumes grid rows are in dataCore order, as RefreshRows(false) lays them out. Other
        /// columns and the header row (index -1) are ignored.
        /// </summary>
        private void OnCellValueEdited(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex >= 0 && e.ColumnIndex == 5)
            {
                DataGridViewTextBoxCell cell = this.dayGrid[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                // Clearing editRow marks the pending edit as handled, so a later header click that
                // replays this method with editRow -1 stops at the row check.
                this.editRow = -1;
                // The guard is cleared while the model is updated and set again on every exit
                // path, including both early returns below.
                if (this.editAllowed)
                {
                    this.editAllowed = false;
                    if (cell != null)
                    {
                        // EditedFormattedValue holds the text as currently typed, so this works
                        // both when editing ends and when a header click replays it with the
                        // editor still open.
                        string editedText = cell.EditedFormattedValue.ToString();
                        double enteredTime = 0.0;
                        try
                        {
                            // double.Parse follows the current culture. Text it cannot read, or a
                            // value of zero or less, lands in the catch, which discards the thrown
                            // message and marks the row invalid with time 0.
                            enteredTime = double.Parse(editedText);
                            if (enteredTime <= 0.0)
                                throw new InvalidCastException(ResourceLoader.LookupString(23799));
                        }
                        catch
                        {
                            // activityTime 0 with IsValid false is the invalid state that
                            // RefreshRows paints yellow.
                            this.calendarCore.dataCore[e.RowIndex].activityTime = 0.0;
                            this.calendarCore.dataCore[e.RowIndex].IsValid = false;
                            // With autoRefresh off, as during a header click, the grid is not
                            // rebuilt here, so the caller rebuilds it once after sorting.
                            if (this.autoRefresh)
                                this.RefreshRows(false);
                            this.editAllowed = true;
                            return;
                        }
                        try
                        {
                            // Rounds to two decimals and checks again, because a positive entry
                            // can round to zero. For example, 0.004 passes the first check but
                            // becomes 0.0 here and is rejected, while 2.456 is kept as 2.46.
                            enteredTime = Math.Round(enteredTime, 2);
                            if (enteredTime <= 0.0)
                                throw new InvalidCastException(ResourceLoader.LookupString(23562));
                        }
                        catch
                        {
                            this.calendarCore.dataCore[e.RowIndex].activityTime = 0.0;
                            this.calendarCore.dataCore[e.RowIndex].IsValid = false;
                            if (this.autoRefresh)
                                this.RefreshRows(false);
                            this.editAllowed = true;
                            return;
                        }
                        // Only a value still positive after rounding gets here; marking the row
                        // valid stops RefreshRows from highlighting it.
                        this.calendarCore.dataCore[e.RowIndex].activityTime = enteredTime;
                        this.calendarCore.dataCore[e.RowIndex].IsValid = true;
                        if (this.autoRefresh)
                            this.RefreshRows(false);
                    }
                    this.editAllowed = true;
                }
            }
        }

        /// <summary>
        /// Runs ApplyFilter, then commits any edit still open in column 5 by replaying
        /// OnCellValueEdited at the saved editColumn and editRow with autoRefresh off, so the grid
        /// is not rebuilt twice. With no pending edit, editRow is -1 and the replay does nothing.
        /// </summary>
        private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.ApplyFilter();
            this.autoRefresh = false;
            this.OnCellValueEdited(sender, new DataGridViewCellEventArgs(this.editColumn, this.editRow));
            this.autoRefresh = true;
            // Column 8 is never sorted, and a click that arrives while the guard is held is
            // ignored.
            if (e.ColumnIndex != 8 && this.editAllowed)
            {
                this.editAllowed = false;
                SortOrder sortOrder = this.ToggleSortOrder(e.ColumnIndex);
                // A header event raised with no mouse button always sorts ascending, whatever the
                // toggle returned, even though the glyph has already been flipped.
                if (e.Button == MouseButtons.None)
                    sortOrder = SortOrder.Ascending;
                this.calendarCore.SortTableData(e.ColumnIndex, sortOrder);
                // The rows are rebuilt from dataCore, so the new order shows only if SortTableData
                // reorders dataCore itself.
                this.RefreshRows(false);
                this.editAllowed = true;
            }
        }

        /// <summary>
        /// Flips this column's header glyph and returns the new direction: None or Descending
        /// become Ascending, and Ascending becomes Descending. Glyphs left on other columns stay as
        /// they were.
        /// </summary>
        private SortOrder ToggleSortOrder(int columnIndexSorting)
        {
            switch (this.dayGrid.Columns[columnIndexSorting].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                    this.dayGrid.Columns[columnIndexSorting].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    return SortOrder.Ascending;
                case SortOrder.Descending:
                    this.dayGrid.Columns[columnIndexSorting].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    return SortOrder.Ascending;
                default:
                    this.dayGrid.Columns[columnIndexSorting].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    return SortOrder.Descending;
            }
        }

        /// <summary>
        /// Rebuilds the grid with one row per dataCore entry. With isSortActive, the row content
        /// comes from dataCoreSort at the same index, so that list must hold at least as many
        /// entries as dataCore. Validity is always read from dataCore at that index, and invalid
        /// entries get a yellow background.
        /// </summary>
        private void RefreshRows(bool isSortActive)
        {
            // Clearing the rows drops their cell styles as well, so the yellow marks are reapplied
            // from scratch on each rebuild.
            this.dayGrid.Rows.Clear();
            for (int index = 0; index < this.calendarCore.dataCore.Count; ++index)
            {
                if (isSortActive)
                    this.dayGrid.Rows.Add(this.calendarCore.dataCoreSort[index].GetDataRow());
                else
                    this.dayGrid.Rows.Add(this.calendarCore.dataCore[index].GetDataRow());
                if (!this.calendarCore.dataCore[index].IsValid)
                {
                    this.HighlightRow(index, Color.Yellow);
                }
            }
        }

        /// <summary>
        /// Paints cells 0 to 9 of one row, so the grid must have at least ten columns. An index
        /// outside the current rows is ignored.
        /// </summary>
        private void HighlightRow(int index, Color selectColor)
        {
            if (index >= 0 && index < this.dayGrid.RowCount)
            {
                this.dayGrid.Rows[index].Cells[0].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[1].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[2].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[3].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[4].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[5].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[6].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[7].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[8].Style.BackColor = selectColor;
                this.dayGrid.Rows[index].Cells[9].Style.BackColor = selectColor;
            }
        }

        /// <summary>
        /// When editing starts in column 5, the cell position is saved so a header click can commit
        /// it, and the key filter is attached to the editing control. isClosing records whether the
        /// filter is attached: the grid can reuse one editing control across cells, so adding the
        /// filter on every edit would stack copies of the handler. Editing any other column
        /// detaches it, and removing a handler that was never added has no effect.
        /// </summary>
        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.dayGrid.CurrentCell.ColumnIndex == 5)
            {
                this.editColumn = 5;
                this.editRow = this.dayGrid.CurrentCell.RowIndex;
                if (!this.isClosing)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(this.OnEditKeyPress);
                    this.isClosing = true;
                }
            }
            else
            {
                e.Control.KeyPress -= new KeyPressEventHandler(this.OnEditKeyPress);
                this.isClosing = false;
            }
        }

        /// <summary>
        /// Blocks letters, symbols, white space and every punctuation mark except the comma, so
        /// digits, the comma and control keys such as Backspace still reach the cell. The period
        /// and the minus sign count as punctuation and the plus sign as a symbol, so all three are
        /// rejected.
        /// </summary>
        private void OnEditKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || (char.IsWhiteSpace(e.KeyChar)) || (char.IsPunctuation(e.KeyChar) && e.KeyChar != ','))
                e.Handled = true;
        }

        /// <summary>
        /// Steps forward from the given date, one day at a time, and returns the first later date
        /// that counts as working. The given date itself is returned only when no later date can
        /// count as working.
        /// </summary>
        private DateTime ResolveWorkingDay(DateTime dateHoliday)
        {
            bool keepSearching = true;
            // startDate keeps the input so it can be returned when the search gives up.
            DateTime startDate = dateHoliday;
            // Read once before the loop; it decides whether the give-up test at the end of each
            // pass applies.
            bool anyWeekday = this.mondayCheck.Checked || this.tuesdayCheck.Checked || this.wednesdayCheck.Checked || this.thursdayCheck.Checked || this.fridayCheck.Checked || this.saturdayCheck.Checked || this.sundayCheck.Checked;
            while (keepSearching)
            {
                bool isExcludedDate = false;
                // The input date itself is never tested; the first candidate is the next day.
                dateHoliday = dateHoliday.AddDays(1);
                // Rows.Count - 1 leaves out the last row, which is the empty new row when user row
                // adding is on. Every other row must hold a DateTime in column 0, or the cast
                // throws. Dates are compared to the exact tick, so a time of day prevents a match.
                // A date listed here ends the search even if its weekday box is unchecked.
                for (int index = 0; index < this.calendarDayGrid.Rows.Count - 1; ++index)
                {
                    DateTime dateTime = (DateTime)this.calendarDayGrid.Rows[index].Cells[0].Value;
                    if (DateTime.Compare(dateTime, dateHoliday) == 0)
                    {
                        keepSearching = false;
                        break;
                    }
                }
                // A date listed in datesGrid keeps the search going even if it is also in
                // calendarDayGrid or falls on a checked weekday, so this list overrides both.
                for (int index = 0; index < this.datesGrid.Rows.Count - 1; ++index)
                {
                    DateTime dateTime = (DateTime)this.datesGrid.Rows[index].Cells[0].Value;
                    if (DateTime.Compare(dateTime, dateHoliday) == 0)
                    {
                        keepSearching = true;
                        isExcludedDate = true;
                        break;
                    }
                }
                // The weekday boxes can only end the search, never restart it, so a date already
                // matched in calendarDayGrid stays chosen. Example: starting on a Friday with
                // Monday to Friday checked and both lists empty, Saturday and Sunday are skipped
                // and Monday is returned. Listing that Saturday in calendarDayGrid returns
                // Saturday instead, and listing that Monday in datesGrid moves the result to
                // Tuesday.
                if (!isExcludedDate)
                {
                    switch (dateHoliday.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            if (this.mondayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                        case DayOfWeek.Tuesday:
                            if (this.tuesdayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                        case DayOfWeek.Wednesday:
                            if (this.wednesdayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                        case DayOfWeek.Thursday:
                            if (this.thursdayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                        case DayOfWeek.Friday:
                            if (this.fridayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                        case DayOfWeek.Saturday:
                            if (this.saturdayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                        case DayOfWeek.Sunday:
                            if (this.sundayCheck.Checked)
                            {
                                keepSearching = false;
                                break;
                            }
                            break;
                    }
                }
                // With no weekday box checked, only a later listed date can still count as working.
                if (keepSearching && !anyWeekday && !this.HasLaterCalendarDay(dateHoliday))
                    return startDate;
            }
            // With at least one weekday checked, the loop always ends, because datesGrid holds
            // finitely many dates and a checked weekday recurs every seven days.
            return dateHoliday;
        }

        /// <summary>
        /// Returns true when any row of calendarDayGrid, other than the last, holds a date strictly
        /// after the given one; an empty list gives false. Example: if every listed date is earlier
        /// than the argument, it returns false and ResolveWorkingDay gives up.
        /// </summary>
        private bool HasLaterCalendarDay(DateTime date)
        {
            for (int index = 0; index < this.calendarDayGrid.Rows.Count - 1; ++index)
            {
                if (DateTime.Compare((DateTime)this.calendarDayGrid.Rows[index].Cells[0].Value, date) > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// When calendarDayCheck is checked and a row of calendarDayGrid (last row excluded) holds
        /// exactly this DateTime, the text in column 1 of the first such row is parsed as a double.
        /// An empty column 1 in that row, an unmatched date or an unchecked box all return
        /// defaultValueInput. Column 1 must hold a string, and text that double.Parse cannot read
        /// throws rather than falling back to the default.
        /// </summary>
        private double GetDayValue(DateTime normalDate)
        {
            if (this.calendarDayCheck.Checked)
            {
                bool found = false;
                int matchIndex = 0;
                for (int index = 0; index < this.calendarDayGrid.RowCount - 1; ++index)
                {
                    DateTime dateTime = (DateTime)this.calendarDayGrid.Rows[index].Cells[0].Value;
                    if (DateTime.Compare(dateTime, normalDate) == 0)
                    {
                        found = true;
                        matchIndex = index;
                        break;
                    }
                }
                if (found)
                {
                    if (this.calendarDayGrid.Rows[matchIndex].Cells[1].Value != null)
                        return double.Parse((string)this.calendarDayGrid.Rows[matchIndex].Cells[1].Value);
                    return (double)this.defaultValueInput.Value;
                }
                return (double)this.defaultValueInput.Value;
            }
            return (double)this.defaultValueInput.Value;
        }

        /// <summary>
        /// Works out which paired controls are editable from the four combos without touching
        /// texts, types or stored attributes. Each pair is editable only at index 0, matching the
        /// rule change handlers, and a cleared selection (index -1) locks the pair. pairCombo
        /// governs dayNameTextBox1 and calendarDayTypeBox.
        /// </summary>
        private void UpdateControlStates()
        {
            if (this.pairCombo.SelectedIndex == 0)
            {
                this.dayNameTextBox1.Enabled = true;
                this.calendarDayTypeBox.Enabled = true;
            }
            else
            {
                this.dayNameTextBox1.Enabled = false;
                this.calendarDayTypeBox.Enabled = false;
            }
            if (this.firstRuleCombo.SelectedIndex == 0)
            {
                this.assemblyTimeNameBox.Enabled = true;
                this.assemblyTimeTypeBox.Enabled = true;
            }
            else
            {
                this.assemblyTimeNameBox.Enabled = false;
                this.assemblyTimeTypeBox.Enabled = false;
            }
            if (this.secondRuleCombo.SelectedIndex == 0)
            {
                this.dayNameTextBox3.Enabled = true;
                this.dayNrTypeBox.Enabled = true;
            }
            else
            {
                this.dayNameTextBox3.Enabled = false;
                this.dayNrTypeBox.Enabled = false;
            }
            if (this.sourceMonthComboBox.SelectedIndex == 0)
                this.calendarDayNameBox.Enabled = true;
            else
                this.calendarDayNameBox.Enabled = false;
        }

        /// <summary>
        /// Stores a looked-up string on each grid's attribute and at once stores the built count
        /// text on the same grid, datesGrid first and then calendarDayGrid.
        /// </summary>
        private void RefreshSummaryLabels()
        {
            this.SetAttributeValue(this.datesGrid, ResourceLoader.LookupString(23780));
            this.BuildIncludedText(0);
            this.SetAttributeValue(this.calendarDayGrid, ResourceLoader.LookupString(23780));
            this.BuildExcludedText(0);
        }

        /// <summary>
        /// Starts with the row count followed by the looked-up string, then appends that string
        /// once more for each row from startIndex on. Example: with 3 rows and startIndex 0, the
        /// text is "3" followed by four copies of the string; startIndex 2 gives "3" and two
        /// copies. RowCount includes any new-row placeholder.
        /// </summary>
        private void BuildIncludedText(int startIndex)
        {
            string text = this.datesGrid.RowCount.ToString() + ResourceLoader.LookupString(23574);
            for (int index = startIndex; index < this.datesGrid.Rows.Count; ++index)
                text += ResourceLoader.LookupString(23574);
            this.SetAttributeValue(this.datesGrid, text);
        }

        /// <summary>
        /// Builds the same text for calendarDayGrid. A startIndex at or beyond the row count leaves
        /// just the count and one copy of the string.
        /// </summary>
        private void BuildExcludedText(int startIndex)
        {
            string text = this.calendarDayGrid.RowCount.ToString() + ResourceLoader.LookupString(23574);
            for (int index = startIndex; index < this.calendarDayGrid.Rows.Count; ++index)
                text += ResourceLoader.LookupString(23574);
            this.SetAttributeValue(this.calendarDayGrid, text);
        }
    }
}
