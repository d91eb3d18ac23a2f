/*
 * Keeps the main dialog's parts grid in step with the row list in ViewState. It rebuilds grid rows
 * from ViewState, writes cell edits back, sorts on header clicks and reorders rows by right-button
 * drag and drop. RebindGrid and RebindGridWithRepeats recreate every row, colour group cells from
 * PickerState, mark multi-row groups yellow and fit the numeric boxes to the new row count.
 * FlagThree is shared by the handlers as a reentrancy guard: they act only while it is true and
 * clear it while they change the grid or ViewState, so events those changes raise fall through. A
 * pending edit is recorded by OnEditingControlShowing in StepCount and ItemCount, and a header
 * click commits it before sorting.
 */
namespace BelriRen
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;

    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Passes the grid's selected rows on: HiddenIds gets their indexes, then
        /// SelectObjectsAndZoom and RestoreRowSelection run. It does nothing while FlagThree is
        /// false, so selection events raised by those calls, or by a rebind in progress, do not
        /// re-enter it. Exceptions are swallowed.
        /// </summary>
        private void RunGuardedUpdate()
        {
            if (this.FlagThree)
            {
                try
                {
                    this.FlagThree = false;
                    this.CollectSelectedRowIndexes();
                    this.SelectObjectsAndZoom();
                    this.RestoreRowSelection();
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The guard is set back to true, not to its earlier value, even after a
                    // swallowed exception, so one failure cannot leave the grid handlers switched
                    // off.
                    this.FlagThree = true;
                }
            }
        }

        /// <summary>
        /// ModelNameText first holds the path of the per-user roaming-and-local exe configuration
        /// file, then only its directory joined with a cached resource name; PickerState.LoadColors
        /// reads from that combined path.
        /// </summary>
        private void LoadConfigPath()
        {
            ConfigurationUserLevel userLevel = ConfigurationUserLevel.PerUserRoamingAndLocal;
            string filePath = ConfigurationManager.OpenExeConfiguration(userLevel).FilePath;
            this.ModelNameText = filePath;
            this.ModelNameText = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.ModelNameText), StringResourceCache.GetCachedString(7242));
            this.PickerState.LoadColors(this.ModelNameText);
        }

        /// <summary>
        /// Both end buttons are visible only while confirmOverwriteCheckBox is checked.
        /// </summary>
        private void ToggleSecondaryPanels(object sender, EventArgs e)
        {
            this.endButton2.Visible = this.confirmOverwriteCheckBox.Checked;
            this.endButton5.Visible = this.confirmOverwriteCheckBox.Checked;
        }

        /// <summary>
        /// Colours only cells whose back colour is still default(Color), that is Color.Empty. Cells
        /// coloured earlier, such as the group cell set from PickerState or the red missing-group
        /// mark, keep their colour.
        /// </summary>
        private void FillUnstyledRowCells(DataGridView grid, int rowIndex, System.Drawing.Color color)
        {
            System.Drawing.Color emptyColor = default(System.Drawing.Color);
            foreach (DataGridViewCell cell in grid.Rows[rowIndex].Cells)
            {
                if (cell.Style.BackColor == emptyColor)
                {
                    cell.Style.BackColor = color;
                }
            }
        }

        /// <summary>
        /// Sets the text colour of every cell in the row except the two combo columns; back colours
        /// are left alone.
        /// </summary>
        private void HighlightRowCells(DataGridView grid, int rowIndex, System.Drawing.Color color)
        {
            foreach (DataGridViewCell cell in grid.Rows[rowIndex].Cells)
            {
                if (cell.ColumnIndex == this.comboColumn1.Index || cell.ColumnIndex == this.comboColumn2.Index)
                {
                    continue;
                }
                cell.Style.ForeColor = color;
            }
        }

        /// <summary>
        /// Returns the next order for the column and stores it as the header's sort glyph: None or
        /// Descending becomes Ascending, and Ascending becomes Descending. Because the glyph is
        /// where the order is kept, clicking the same column again reverses it.
        /// </summary>
        private SortOrder NextSortOrder(DataGridView grid, int columnIndex)
        {
            this.FlagFive = true;
            SortOrder current = grid.Columns[columnIndex].HeaderCell.SortGlyphDirection;
            if (current == SortOrder.None || current == SortOrder.Descending)
            {
                grid.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }
            grid.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return SortOrder.Descending;
        }

        /// <summary>
        /// Rebuilds every grid row from ViewState.Rows, so grid row i matches ViewState.Rows[i]
        /// afterwards. When refresh is true and the current tool is the truck load tool,
        /// UpdateTruckLoad(false) runs at the end.
        /// </summary>
        private void RebindGrid(bool refresh)
        {
            // keepLast records whether countNumeric sat at the old row count, so it can follow the
            // new count; 5 of 5 rows with 7 rows after the rebuild sets it to 7.
            bool keepLast = false;
            if (this.countNumeric.Value == this.partsGrid.RowCount)
            {
                keepLast = true;
            }
            // Under Mono, Rows.Add raises CellValueChanged, whose handler rebinds the grid in the
            // middle of this loop; the handlers' own guard is held while the rows are added.
            bool guard = this.FlagThree;
            this.FlagThree = false;
            this.partsGrid.Rows.Clear();
            for (int index = 0; index < this.ViewState.Rows.Count; index++)
            {
                this.partsGrid.Rows.Add(this.ViewState.Rows[index].ToRowValues());
                // A missing group number is looked up as -1; when PickerState returns an entry,
                // the group cell takes its colour.
                ColorEntry entry = this.PickerState.FindColor(this.ViewState.Rows[index].GroupNumber.GetValueOrDefault(-1));
                if (entry != null)
                {
                    this.partsGrid.Rows[index].Cells[this.gridColumn14.Index].Style.BackColor = entry.Color.Value;
                }
            }
            this.FlagThree = guard;
            // Maximum is updated before countNumeric.Value is assigned below, because
            // NumericUpDown throws when Value lies outside Minimum to Maximum.
            this.spacingUpDown1.Minimum = new decimal(1);
            this.spacingUpDown1.Maximum = this.partsGrid.Rows.Count;
            this.countNumeric.Minimum = new decimal(1);
            this.countNumeric.Maximum = this.partsGrid.Rows.Count;
            if (keepLast)
            {
                this.countNumeric.Value = this.partsGrid.RowCount;
            }
            // Groups with more than one row get a yellow background on their still uncoloured
            // cells; this runs after the group colours are set, so those colours survive.
            PartGrouper grouper = new PartGrouper(this.ViewState);
            grouper.GroupFirstSource();
            for (int groupIndex = 0; groupIndex < grouper.Groups.Count; groupIndex++)
            {
                if (grouper.Groups[groupIndex].RowIndexes.Count > 1)
                {
                    for (int rowIndex = 0; rowIndex < grouper.Groups[groupIndex].RowIndexes.Count; rowIndex++)
                    {
                        this.FillUnstyledRowCells(this.partsGrid, grouper.Groups[groupIndex].RowIndexes[rowIndex], System.Drawing.Color.Yellow);
                    }
                }
            }
            // With no rows the minimum drops to 0 so it does not exceed the new maximum of 0.
            this.repeatCountBox.Maximum = this.partsGrid.RowCount;
            if (this.repeatCountBox.Maximum > new decimal(0))
            {
                this.repeatCountBox.Minimum = new decimal(1);
            }
            else
            {
                this.repeatCountBox.Minimum = new decimal(0);
            }
            if (refresh && CurrentTool == TypeOfTool.TruckLoadTool)
            {
                this.UpdateTruckLoad(false);
            }
        }

        /// <summary>
        /// Same rebuild as RebindGrid, plus checks for repeated parts and missing groups. Rows
        /// listed in repeatIndexes get dark red text and their PartId, 0 when null, goes into
        /// repetivePartsId. Group cells whose GroupNumber is rejected by ViewState.GroupExists turn
        /// red. It never calls UpdateTruckLoad, and it opens a non-modal RepetivePartsDialog when
        /// repeatIndexes is not empty.
        /// </summary>
        private void RebindGridWithRepeats(List<int> repeatIndexes)
        {
            bool keepLast = false;
            // The list is rebuilt on every call, so it holds only the parts matched in this call.
            this.repetivePartsId.Clear();
            if (this.countNumeric.Value == this.partsGrid.RowCount)
            {
                keepLast = true;
            }
            // Under Mono, Rows.Add raises CellValueChanged, whose handler rebinds the grid in the
            // middle of this loop; the handlers' own guard is held while the rows are added.
            bool guard = this.FlagThree;
            this.FlagThree = false;
            this.partsGrid.Rows.Clear();
            for (int index = 0; index < this.ViewState.Rows.Count; index++)
            {
                this.partsGrid.Rows.Add(this.ViewState.Rows[index].ToRowValues());
                ColorEntry entry = this.PickerState.FindColor(this.ViewState.Rows[index].GroupNumber.GetValueOrDefault(-1));
                if (entry != null)
                {
                    this.partsGrid.Rows[index].Cells[this.gridColumn14.Index].Style.BackColor = entry.Color.Value;
                }
                // Red is applied after the PickerState colour, so a missing group overrides any
                // colour found for it.
                if (!this.ViewState.GroupExists(this.ViewState.Rows[index].GroupNumber))
                {
                    this.partsGrid.Rows[index].Cells[this.gridColumn14.Index].Style.BackColor = System.Drawing.Color.Red;
                }
                // break stops at the first match, so an index listed twice still adds its part
                // once; indexes past the last row never match and are ignored.
                foreach (int repeatIndex in repeatIndexes)
                {
                    if (repeatIndex == index)
                    {
                        this.HighlightRowCells(this.partsGrid, repeatIndex, System.Drawing.Color.DarkRed);
                        this.repetivePartsId.Add(this.ViewState.Rows[index].PartId.GetValueOrDefault());
                        break;
                    }
                }
            }
            this.FlagThree = guard;
            this.spacingUpDown1.Minimum = new decimal(1);
            this.spacingUpDown1.Maximum = this.partsGrid.RowCount;
            this.countNumeric.Minimum = new decimal(1);
            this.countNumeric.Maximum = this.partsGrid.RowCount;
            if (keepLast)
            {
                this.countNumeric.Value = this.partsGrid.RowCount;
            }
            PartGrouper grouper = new PartGrouper(this.ViewState);
            grouper.GroupFirstSource();
            for (int groupIndex = 0; groupIndex < grouper.Groups.Count; groupIndex++)
            {
                if (grouper.Groups[groupIndex].RowIndexes.Count > 1)
                {
                    for (int rowIndex = 0; rowIndex < grouper.Groups[groupIndex].RowIndexes.Count; rowIndex++)
                    {
                        this.FillUnstyledRowCells(this.partsGrid, grouper.Groups[groupIndex].RowIndexes[rowIndex], System.Drawing.Color.Yellow);
                    }
                }
            }
            this.repeatCountBox.Maximum = this.partsGrid.RowCount;
            if (this.repeatCountBox.Maximum > new decimal(0))
            {
                this.repeatCountBox.Minimum = new decimal(1);
            }
            else
            {
                this.repeatCountBox.Minimum = new decimal(0);
            }
            // The dialog opens whenever the list has entries, even if none of them matched a row.
            if (repeatIndexes.Count > 0)
            {
                RepetivePartsDialog dialog = new RepetivePartsDialog(this);
                dialog.Show();
            }
        }

        /// <summary>
        /// HiddenIds ends up holding the selected row indexes in descending order; selected rows 3,
        /// 1 and 5 give 5, 3, 1.
        /// </summary>
        private void CollectSelectedRowIndexes()
        {
            this.HiddenIds.Clear();
            for (int i = 0; i < this.partsGrid.SelectedRows.Count; i++)
            {
                this.HiddenIds.Add(this.partsGrid.SelectedRows[i].Index);
            }
            this.HiddenIds.Sort();
            this.HiddenIds.Reverse();
        }

        private void ClearRowSelection()
        {
            foreach (DataGridViewRow row in this.partsGrid.Rows)
            {
                row.Selected = false;
            }
        }

        /// <summary>
        /// Scrolls the grid so the given row is the first one displayed.
        /// </summary>
        public void FirstSelect(int index)
        {
            this.partsGrid.FirstDisplayedScrollingRowIndex = index;
        }

        /// <summary>
        /// Maps a grid column index to its PartListBuilder sort key by comparing it with each
        /// column's current Index; an index that matches none of the listed columns falls back to
        /// GridColumn1.
        /// </summary>
        private PartListBuilder.PartSortColumn GetColumnKind(int columnIndex)
        {
            if (columnIndex == this.gridColumn1.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn1;
            }
            if (columnIndex == this.gridColumn2.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn2;
            }
            if (columnIndex == this.gridColumn3.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn3;
            }
            if (columnIndex == this.gridColumn4.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn4;
            }
            if (columnIndex == this.gridColumn5.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn5;
            }
            if (columnIndex == this.gridColumn6.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn6;
            }
            if (columnIndex == this.gridColumn7.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn7;
            }
            if (columnIndex == this.firstColumnA.Index)
            {
                return PartListBuilder.PartSortColumn.FirstColumnA;
            }
            if (columnIndex == this.firstColumnB.Index)
            {
                return PartListBuilder.PartSortColumn.FirstColumnB;
            }
            if (columnIndex == this.gridColumn10.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn10;
            }
            if (columnIndex == this.gridColumn11.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn11;
            }
            if (columnIndex == this.gridColumn12.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn12;
            }
            if (columnIndex == this.gridColumn13.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn13;
            }
            if (columnIndex == this.gridColumn14.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn14;
            }
            if (columnIndex == this.gridColumn15.Index)
            {
                return PartListBuilder.PartSortColumn.GridColumn15;
            }
            if (columnIndex == this.fourthColumnB.Index)
            {
                return PartListBuilder.PartSortColumn.FourthColumnB;
            }
            if (columnIndex == this.fourthColumnA.Index)
            {
                return PartListBuilder.PartSortColumn.FourthColumnA;
            }
            if (columnIndex == this.fourthColumnC.Index)
            {
                return PartListBuilder.PartSortColumn.FourthColumnC;
            }
            if (columnIndex == this.fifthColumnA.Index)
            {
                return PartListBuilder.PartSortColumn.FifthColumnA;
            }
            if (columnIndex == this.fifthColumnB.Index)
            {
                return PartListBuilder.PartSortColumn.FifthColumnB;
            }
            if (columnIndex == this.comboColumn1.Index)
            {
                return PartListBuilder.PartSortColumn.ComboColumn1;
            }
            if (columnIndex == this.comboColumn2.Index)
            {
                return PartListBuilder.PartSortColumn.ComboColumn2;
            }
            return PartListBuilder.PartSortColumn.GridColumn1;
        }

        /// <summary>
        /// Sorts ViewState by the clicked column and rebinds. First the edit recorded by
        /// OnEditingControlShowing is committed, with StepCount as the column and ItemCount as the
        /// row; ItemCount is -1 when nothing is pending, which makes that call return at once.
        /// </summary>
        private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.ResetView();
            this.CommitCellEdit(sender, new DataGridViewCellEventArgs(this.StepCount, this.ItemCount));
            // FlagOne is set only after that commit, so the commit rebinds only if FlagOne was
            // already true, while later commits always rebind.
            this.FlagOne = true;
            // The last column is never sorted, and a click is ignored while another handler holds
            // FlagThree; the commit above still happens in both cases.
            if (e.ColumnIndex == (this.partsGrid.ColumnCount - 1) || !this.FlagThree)
            {
                return;
            }
            try
            {
                this.FlagThree = false;
                this.FlagFive = true;
                SortOrder currentSortOrder = this.NextSortOrder(this.partsGrid, e.ColumnIndex);
                PartListBuilder.PartSortColumn criteria = this.GetColumnKind(e.ColumnIndex);
                this.ViewState.SortRowsBy(criteria, currentSortOrder);
                this.RebindGrid(true);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.FlagThree = true;
            }
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.RunGuardedUpdate();
        }

        /// <summary>
        /// Delete removes the selected parts through DeleteSelectedParts; Up and Down pass the
        /// selection on the same way a click does.
        /// </summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.FlagFive = true;
                this.DeleteSelectedParts(sender, e);
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                this.RunGuardedUpdate();
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            this.RunGuardedUpdate();
        }

        /// <summary>
        /// Writes the value being edited in one cell back to ViewState.Rows[e.RowIndex]. The
        /// numeric columns parse the text as int and store 0 when parsing fails, for example on an
        /// empty cell or a lone '-'. Each branch resets ItemCount to -1 before checking the guard,
        /// so the pending edit counts as used even when the write is skipped. The grid is rebound
        /// only when FlagOne is true.
        /// </summary>
        private void CommitCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows and the -1 that ItemCount holds when no edit is pending both end here.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == this.gridColumn1.Index)
            {
                DataGridViewTextBoxCell cell = this.partsGrid[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                this.ItemCount = -1;
                if (cell == null || !this.FlagThree)
                {
                    return;
                }
                try
                {
                    this.FlagThree = false;
                    // EditedFormattedValue returns the text still in the editor, so the value is
                    // taken before the grid has committed it to the cell.
                    string s = cell.EditedFormattedValue.ToString();
                    int index = 0;
                    try
                    {
                        index = int.Parse(s);
                    }
                    catch (Exception)
                    {
                    }
                    this.ViewState.Rows[e.RowIndex].SequenceNumber = new int?(index);
                    if (this.FlagOne)
                    {
                        this.RebindGrid(true);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.FlagThree = true;
                }
            }
            else if (e.ColumnIndex == this.gridColumn14.Index)
            {
                DataGridViewTextBoxCell cell2 = this.partsGrid[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                this.ItemCount = -1;
                if (cell2 == null || !this.FlagThree)
                {
                    return;
                }
                try
                {
                    this.FlagThree = false;
                    string text2 = cell2.EditedFormattedValue.ToString();
                    int index = 0;
                    try
                    {
                        index = int.Parse(text2);
                    }
                    catch (Exception)
                    {
                    }
                    this.ViewState.Rows[e.RowIndex].GroupNumber = new int?(index);
                    if (this.FlagOne)
                    {
                        this.RebindGrid(true);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.FlagThree = true;
                }
            }
            else if (e.ColumnIndex == this.comboColumn1.Index)
            {
                DataGridViewComboBoxCell cell3 = this.partsGrid[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                this.ItemCount = -1;
                if (cell3 == null || !this.FlagThree)
                {
                    return;
                }
                try
                {
                    this.FlagThree = false;
                    string optionName = cell3.EditedFormattedValue.ToString();
                    // The text is stored as it stands, so a name typed into the DropDown-style
                    // editor becomes the row's option name.
                    this.ViewState.Rows[e.RowIndex].OptionName = optionName;
                    if (this.FlagOne)
                    {
                        this.RebindGrid(true);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.FlagThree = true;
                }
            }
            else if (e.ColumnIndex == this.comboColumn2.Index)
            {
                DataGridViewComboBoxCell cell4 = this.partsGrid[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                this.ItemCount = -1;
                if (cell4 == null || !this.FlagThree)
                {
                    return;
                }
                try
                {
                    this.FlagThree = false;
                    // OptionIndex is the text's position in the cell's Items, or -1 when the text
                    // is not among them.
                    int optionIndex = cell4.Items.IndexOf(cell4.EditedFormattedValue.ToString());
                    this.ViewState.Rows[e.RowIndex].OptionIndex = optionIndex;
                    if (this.FlagOne)
                    {
                        this.RebindGrid(true);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.FlagThree = true;
                }
            }
        }

        /// <summary>
        /// Prepares the editor the grid is about to show. For gridColumn1 and gridColumn14 it
        /// records the cell in StepCount and ItemCount for a later commit and attaches the digit
        /// filter. IsRunning marks the filter as attached, so the grid's reused editing control
        /// does not get a second copy. comboColumn1 gets its item list rebuilt around the row's
        /// option name, and other columns detach the filter.
        /// </summary>
        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            this.ResetView();
            int columnIndex = this.partsGrid.CurrentCell.ColumnIndex;
            if (columnIndex == this.gridColumn1.Index)
            {
                this.StepCount = this.gridColumn1.Index;
                this.ItemCount = this.partsGrid.CurrentCell.RowIndex;
                if (!this.IsRunning)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(this.FilterKeyPress2);
                    this.IsRunning = true;
                }
                return;
            }
            if (columnIndex == this.gridColumn14.Index)
            {
                this.StepCount = this.gridColumn14.Index;
                this.ItemCount = this.partsGrid.CurrentCell.RowIndex;
                if (!this.IsRunning)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(this.FilterKeyPress2);
                    this.IsRunning = true;
                }
                return;
            }
            // Removing a delegate that was never added leaves the event unchanged, so this also
            // runs when the filter was not attached.
            if (columnIndex != this.comboColumn1.Index)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(this.FilterKeyPress2);
                this.IsRunning = false;
                return;
            }
            e.Control.KeyPress -= new KeyPressEventHandler(this.FilterKeyPress2);
            ComboBox comboBox = (ComboBox) e.Control;
            if (comboBox == null)
            {
                return;
            }
            // The list is optionNames with the row's own option appended, and the loop deletes the
            // second occurrence of that option so it appears once. Options A and B with current B
            // give A, B; with current C they give A, B, C.
            string currentOption = this.ViewState.Rows[this.partsGrid.CurrentCell.RowIndex].OptionName;
            List<string> list = new List<string>(optionNames);
            list.Add(currentOption);
            bool found = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == currentOption)
                {
                    if (found)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                    found = true;
                }
            }
            comboBox.Items.Clear();
            comboBox.Items.AddRange(list.ToArray());
            comboBox.SelectedItem = currentOption;
            // DropDown style lets the user type a name that is not in the list, which
            // CommitCellEdit then stores.
            comboBox.DropDownStyle = ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Blocks letters, symbols, whitespace and punctuation other than '-', leaving digits, the
        /// minus sign and control keys such as Backspace. '+' counts as a symbol and '.' as
        /// punctuation, so only whole numbers can be typed, which matches the int.Parse in
        /// CommitCellEdit.
        /// </summary>
        private void FilterKeyPress2(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || (char.IsPunctuation(e.KeyChar) && e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resets a combo cell that the grid reported a data error for, using the row's values in
        /// ViewState. For comboColumn1 the items become optionNames plus the row's option name,
        /// with no duplicate removed, and that name becomes the value. For comboColumn2 an
        /// OptionIndex from 0 to 3 selects one of four resource texts, the last three passed
        /// through Localization.GetText. Any other index leaves the cell unchanged.
        /// </summary>
        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handlers guarded by FlagThree skip the value changes made here; the flag is set to
            // true afterwards whatever it was before.
            this.FlagThree = false;
            try
            {
                if (e.ColumnIndex == this.comboColumn1.Index)
                {
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) this.partsGrid[e.ColumnIndex, e.RowIndex];
                    List<string> list = new List<string>(optionNames);
                    list.Add(this.ViewState.Rows[e.RowIndex].OptionName);
                    cell.Items.Clear();
                    cell.Items.AddRange(list.ToArray());
                    cell.Value = this.ViewState.Rows[e.RowIndex].OptionName;
                }
                else if (e.ColumnIndex == this.comboColumn2.Index)
                {
                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell) this.partsGrid[e.ColumnIndex, e.RowIndex];
                    if (this.ViewState.Rows[e.RowIndex].OptionIndex == 0)
                    {
                        cell2.Value = StringResourceCache.GetCachedString(5706);
                    }
                    else if (this.ViewState.Rows[e.RowIndex].OptionIndex == 1)
                    {
                        cell2.Value = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7706));
                    }
                    else if (this.ViewState.Rows[e.RowIndex].OptionIndex == 2)
                    {
                        cell2.Value = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7693));
                    }
                    else if (this.ViewState.Rows[e.RowIndex].OptionIndex == 3)
                    {
                        cell2.Value = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7737));
                    }
                }
            }
            catch (Exception)
            {
            }
            this.FlagThree = true;
        }

        /// <summary>
        /// Starts a move drag of the row pressed, Offset, once the right button is held and the
        /// pointer leaves the rectangle set on mouse down. An empty rectangle, left by a press that
        /// hit no row, never starts a drag.
        /// </summary>
        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Right) != MouseButtons.Right)
            {
                return;
            }
            if (this.HighlightArea != Rectangle.Empty && !this.HighlightArea.Contains(e.X, e.Y))
            {
                this.partsGrid.DoDragDrop(this.partsGrid.Rows[this.Offset], DragDropEffects.Move);
            }
        }

        /// <summary>
        /// On a right-button press, selects the row under the pointer, passes the selection on, and
        /// copies the selected indexes into OrderIds in ascending order for the drop. HiddenIds is
        /// reversed in place here, so it is ascending afterwards as well.
        /// </summary>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            this.Offset = this.partsGrid.HitTest(e.X, e.Y).RowIndex;
            if (this.Offset != -1)
            {
                this.partsGrid.Rows[this.Offset].Selected = true;
            }
            this.RunGuardedUpdate();
            this.OrderIds = new List<int>();
            this.CollectSelectedRowIndexes();
            this.HiddenIds.Reverse();
            this.OrderIds.AddRange(this.HiddenIds);
            if (this.Offset != -1)
            {
                System.Drawing.Size dragSize = SystemInformation.DragSize;
                // The rectangle is SystemInformation.DragSize centred on the press point, so small
                // movements after the press do not count as a drag.
                this.HighlightArea = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            {
                this.HighlightArea = Rectangle.Empty;
            }
        }

        private void OnGridDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the dragged rows around the drop row, Scale. Selected rows at or before it (index
        /// &lt;= Scale) are placed from Scale downward, and rows after it from just past them
        /// upward. Selected 1, 2, 7 and 8 dropped on row 5 give MoveRow(2, 5) and MoveRow(1, 4),
        /// then Scale becomes 6 and MoveRow(7, 6) and MoveRow(8, 7) follow.
        /// </summary>
        private void OnGridDragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = this.partsGrid.PointToClient(new Point(e.X, e.Y));
            // Drop coordinates arrive in screen coordinates and are converted to grid client
            // coordinates before HitTest; a drop on no row gives -1.
            this.Scale = this.partsGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            if (e.Effect != DragDropEffects.Move)
            {
                return;
            }
            DataGridViewRow data = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
            List<int> list = new List<int>();
            List<int> list2 = new List<int>();
            // The first loop collects the ascending indexes up to Scale; after the reverse, the
            // second collects the descending ones above it. Each loop stops at the first value on
            // the other side.
            this.OrderIds.Sort();
            foreach (int num4 in this.OrderIds)
            {
                if (num4 > this.Scale)
                {
                    break;
                }
                list.Add(num4);
            }
            this.OrderIds.Reverse();
            foreach (int num5 in this.OrderIds)
            {
                if (num5 <= this.Scale)
                {
                    break;
                }
                list2.Add(num5);
            }
            // After reversing, the first list runs from Scale downward and the second runs upward,
            // in the order their target positions are filled.
            list.Reverse();
            list2.Reverse();
            this.OrderIds = list;
            // A drop outside every row, or a dragged row with a negative index, leaves ViewState
            // unchanged.
            if (data.Index < 0 || this.Scale < 0)
            {
                return;
            }
            for (int i = 0; i < this.OrderIds.Count; i++)
            {
                this.ViewState.MoveRow(this.OrderIds[i], this.Scale + (i * -1));
            }
            // Scale grows by list.Count - 1, raised by one when that is 0 or less: 3 rows placed
            // give +2, 2 rows +1, 1 row +1 and none 0. Negative results are clamped to 0.
            this.Scale += list.Count - 1;
            if ((list.Count - 1) <= 0)
            {
                this.Scale++;
            }
            if (this.Scale < 0)
            {
                this.Scale = 0;
            }
            this.OrderIds = list2;
            for (int j = 0; j < this.OrderIds.Count; j++)
            {
                this.ViewState.MoveRow(this.OrderIds[j], this.Scale + j);
            }
            this.FlagFive = true;
            this.RebindGrid(true);
            // The selection is cleared after the rebind so no moved row stays highlighted.
            for (int k = 0; k < this.partsGrid.Rows.Count; k++)
            {
                this.partsGrid.Rows[k].Selected = false;
            }
        }

        /// <summary>
        /// Returns which PendingIds slot, other than slot, holds the pair starting at index. Each
        /// stored value is lowered by one when IsEvenIndex is false before the comparison, matching
        /// the pairs 0/1, 2/3 and 4/5 in OnSlotComboChanged. When no slot matches, -1 is returned;
        /// if PickerIndex, lowered the same way, matches, PickerIndex also takes PendingIds[slot].
        /// </summary>
        private int FindAvailableSlot(int slot, int index)
        {
            if (slot != 0)
            {
                int first = this.PendingIds[0];
                if (!this.IsEvenIndex(first))
                {
                    first--;
                }
                if (index == first)
                {
                    return 0;
                }
            }
            if (slot != 1)
            {
                int second = this.PendingIds[1];
                if (!this.IsEvenIndex(second))
                {
                    second--;
                }
                if (index == second)
                {
                    return 1;
                }
            }
            if (slot != 2)
            {
                int third = this.PendingIds[2];
                if (!this.IsEvenIndex(third))
                {
                    third--;
                }
                if (index == third)
                {
                    return 2;
                }
            }
            if (this.PickerIndex == -1)
            {
                return -1;
            }
            int picked = this.PickerIndex;
            if (!this.IsEvenIndex(picked))
            {
                picked--;
            }
            if (index == picked)
            {
                this.PickerIndex = this.PendingIds[slot];
            }
            return -1;
        }

        /// <summary>
        /// Gives PendingIds[slot] to the target slot and shows it in that slot's combo, so together
        /// with OnSlotComboChanged two slots swap pairs. A target of -1 changes nothing. For slot
        /// 2, a set PickerIndex is first moved into PendingIds[2] and then cleared.
        /// </summary>
        private void AssignSlot(int slot, int target)
        {
            if (slot == 2 && this.PickerIndex != -1 && target != -1)
            {
                this.PendingIds[slot] = this.PickerIndex;
                this.PickerIndex = -1;
            }
            if (target == 0)
            {
                this.PendingIds[0] = this.PendingIds[slot];
                this.FirstSnakeCombo.SelectedIndex = this.PendingIds[slot];
                return;
            }
            if (target == 1)
            {
                this.PendingIds[1] = this.PendingIds[slot];
                this.SecondSnakeCombo.SelectedIndex = this.PendingIds[slot];
                return;
            }
            if (target == 2)
            {
                this.PendingIds[2] = this.PendingIds[slot];
                this.ThirdSnakeCombo.SelectedIndex = this.PendingIds[slot];
            }
        }

        /// <summary>
        /// Trades pairs between the snake combos. The sender's new index is always compared with
        /// PendingIds[0] and stored there. A choice within the pair PendingIds[0] already holds is
        /// simply stored. Otherwise the slot holding the new pair receives the old PendingIds[0]:
        /// with [0, 2, 4] and a choice of 3 (IsEvenIndex(3) false), slot 1 holds pair 2, so it
        /// becomes 0 and the result is [3, 0, 4].
        /// </summary>
        private void OnSlotComboChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox) sender;
            int slot = -1;
            // Once PendingIds[0] is 6, the next change ignores the new choice and resets all three
            // combos and PendingIds to 0, 2 and 4.
            if (this.PendingIds[0] == 6)
            {
                this.FirstSnakeCombo.SelectedIndex = 0;
                this.PendingIds[0] = 0;
                this.SecondSnakeCombo.SelectedIndex = 2;
                this.PendingIds[1] = 2;
                this.ThirdSnakeCombo.SelectedIndex = 4;
                this.PendingIds[2] = 4;
                return;
            }
            switch (comboBox.SelectedIndex)
            {
                case 0:
                case 1:
                    if (this.PendingIds[0] == 0 || this.PendingIds[0] == 1)
                    {
                        this.PendingIds[0] = comboBox.SelectedIndex;
                        return;
                    }
                    if (!this.IsEvenIndex(comboBox.SelectedIndex))
                    {
                        slot = this.FindAvailableSlot(0, comboBox.SelectedIndex - 1);
                    }
                    else
                    {
                        slot = this.FindAvailableSlot(0, comboBox.SelectedIndex);
                    }
                    this.AssignSlot(0, slot);
                    this.PendingIds[0] = comboBox.SelectedIndex;
                    return;
                case 2:
                case 3:
                    if (this.PendingIds[0] == 2 || this.PendingIds[0] == 3)
                    {
                        this.PendingIds[0] = comboBox.SelectedIndex;
                        return;
                    }
                    if (!this.IsEvenIndex(comboBox.SelectedIndex))
                    {
                        slot = this.FindAvailableSlot(0, comboBox.SelectedIndex - 1);
                    }
                    else
                    {
                        slot = this.FindAvailableSlot(0, comboBox.SelectedIndex);
                    }
                    this.AssignSlot(0, slot);
                    this.PendingIds[0] = comboBox.SelectedIndex;
                    return;
                case 4:
                case 5:
                    if (this.PendingIds[0] == 4 || this.PendingIds[0] == 5)
                    {
                        this.PendingIds[0] = comboBox.SelectedIndex;
                        return;
                    }
                    if (!this.IsEvenIndex(comboBox.SelectedIndex))
                    {
                        slot = this.FindAvailableSlot(0, comboBox.SelectedIndex - 1);
                    }
                    else
                    {
                        slot = this.FindAvailableSlot(0, comboBox.SelectedIndex);
                    }
                    this.AssignSlot(0, slot);
                    this.PendingIds[0] = comboBox.SelectedIndex;
                    return;
                // Choosing 6 sets the other two combos to 6 as well; only PendingIds[0] is updated
                // here.
                case 6:
                    this.SecondSnakeCombo.SelectedIndex = 6;
                    this.ThirdSnakeCombo.SelectedIndex = 6;
                    this.PendingIds[0] = comboBox.SelectedIndex;
                    return;
                // Indexes outside 0 to 6, such as -1 when nothing is selected, change nothing.
                default:
                    return;
            }
        }
    }
}
