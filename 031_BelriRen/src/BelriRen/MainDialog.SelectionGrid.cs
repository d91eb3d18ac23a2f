/*
 * Event handlers for the dialog's two grids: partsGrid shows ViewState.Rows, and selectionGrid
 * shows ViewState.Groups as VolumeTotals rows. Most handlers follow one path:
 * CollectSelectedRowIndexes fills the shared HiddenIds list from the current selection, ViewState
 * is changed by index, RebindGrid or RefreshSelectionGrid redraws, and the selection and scroll
 * position are put back from the saved indexes. FlagThree and FlagFour are cleared while a rebuild
 * runs, so handlers that check them ignore calls that arrive during it. Header layout,
 * edit-control setup, data-error recovery and column-to-sort mapping support the load grid.
 */
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;

namespace BelriRen
{
    public partial class MainDialog : ApplicationFormBase
    {
        #region Grid Handlers

        /// <summary>
        /// Occurs when the user chooses the move up button.  Moves the selected rows up and keeps them selected.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnMoveUpClick(object sender, EventArgs e)
        {
            // Like the other edit handlers, this sets FlagFive and calls ResetView before touching
            // the selection. The body runs at most once per click because of the trailing break,
            // and not at all when no row is selected.
            FlagFive = true;
            ResetView();
            while (partsGrid.SelectedRows.Count > 0)
            {
                // listSelected holds one entry per tracked row: the result of its last MoveRowUp
                // call, or false if no call was made. It decides how each row is reselected below.
                List<bool> listSelected = new List<bool>();
                List<bool> CantMove = new List<bool>();
                // The scroll position is captured before rebinding so the view can be restored
                // afterwards.
                int first = partsGrid.FirstDisplayedScrollingRowIndex;
                //Get the indexes of the selected rows.
                CollectSelectedRowIndexes();
                // HiddenIds[0] after this reversal is the row whose moves set the limit for every
                // later row.
                HiddenIds.Reverse();
                // Counts the move attempts of the first row, minus one if its last attempt failed.
                // Later rows may try only that many moves, so no row moves further than the first
                // one did.
                int canmove_indexPadding = 0;
                //Loop through each of the selected rows
                for (int i = 0; i < HiddenIds.Count; i++)
                {
                    //Move the selection if the amount is valid.
                    for (int j = 0; j < repeatCountBox.Value && (j < canmove_indexPadding || i == 0); j++)
                    {
                        // Each step continues only while MoveRowUp returns true, and each true
                        // result moves the tracked index down by one. Example: repeat count 3, and
                        // the first row succeeds twice and then fails. The padding counts 3
                        // attempts and drops to 2 below, so every later row tries at most two
                        // moves.
                        CantMove.Add(ViewState.MoveRowUp(HiddenIds[i]));
                        if (i == 0) { canmove_indexPadding++; }
                        if (!CantMove[CantMove.Count - 1]) { break; }
                        HiddenIds[i] = HiddenIds[i] - 1;
                        // A successful move from index 0 would leave -1, so the index is clamped
                        // to 0 and the loop stops.
                        if (HiddenIds[i] < 0)
                        {
                            HiddenIds[i] = 0;
                            break;
                        }
                    }
                    // Only the result of the row's last attempt is kept. The per-row list is
                    // cleared so the next row starts empty.
                    if (CantMove.Count != 0)
                    {
                        listSelected.Add(CantMove[CantMove.Count - 1]);
                        CantMove.Clear();
                    }
                    else
                    {
                        // No attempt was made for this row, which happens when the padding is
                        // already 0.
                        listSelected.Add(false);
                    }
                    // The limit for later rows counts only the successful moves of the first row.
                    if (i == 0 && !listSelected[listSelected.Count - 1])
                    {
                        canmove_indexPadding--;
                    }
                }
                //Refresh the grid and reselect the rows.
                RebindGrid(true);
                // Row 0 is deselected first, so it ends up selected only when a tracked index
                // points at it.
                partsGrid.Rows[0].Selected = false;
                // Restores the scroll position saved before the moves, so the view does not jump
                // after rebinding.
                partsGrid.FirstDisplayedScrollingRowIndex = first;
                for (int i = 0; i < HiddenIds.Count; i++)
                {
                    // Only the first tracked row is checked for visibility. If it is off screen,
                    // the grid scrolls to it, or to the top when its last move failed or it
                    // reached index 0.
                    if (i == 0 && !partsGrid.Rows[HiddenIds[i]].Displayed)
                    {
                        if (!listSelected[i]) { partsGrid.FirstDisplayedScrollingRowIndex = 0; }
                        else if (HiddenIds[i] > 0) { partsGrid.FirstDisplayedScrollingRowIndex = HiddenIds[i]; }
                        else { partsGrid.FirstDisplayedScrollingRowIndex = 0; }
                    }

                    // Indexes are clamped at zero above, so each branch selects the row at the
                    // tracked index.
                    if (listSelected[i])
                    {
                        if (HiddenIds[i] > 0) { partsGrid.Rows[HiddenIds[i]].Selected = true; }
                        else { partsGrid.Rows[0].Selected = true; }
                    }
                    else { partsGrid.Rows[HiddenIds[i]].Selected = true; }
                }
                // Ends the single pass of the while loop.
                break;
            }
        }

        /// <summary>
        /// Occurs when the user chooses the renumber button.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnRenumberClick(object sender, EventArgs e)
        {
            // Like the other edit handlers, this sets FlagFive and calls ResetView first.
            FlagFive = true;
            ResetView();
            //Try to parse input
            int ofweeks;
            // Non-numeric step text makes Convert.ToInt32 throw. The step then falls back to 1 and
            // the box is reset to a cached string. The step is not range-checked, so zero or
            // negative values are passed on.
            try
            {
                ofweeks = Convert.ToInt32(StepBox.Text);
            }
            catch
            {
                ofweeks = 1;
                StepBox.Text = StringResourceCache.GetCachedString(5756);
            }
            // The count is parsed the same way, but any value below 1 is also forced to 1.
            int amount;
            try
            {
                amount = Convert.ToInt32(SnakeCountBox.Text);
            }
            catch
            {
                amount = 1;
                SnakeCountBox.Text = StringResourceCache.GetCachedString(5756);
            }
            if (amount < 1)
            {
                amount = 1;
                SnakeCountBox.Text = StringResourceCache.GetCachedString(5756);
            }
            //Renumber the rows
            if (ViewState.Rows.Count == 0) { return; }
            // The text boxes are corrected even when there are no rows, since the empty check
            // comes after parsing.
            ViewState.RenumberRows(ofweeks, amount);
            // The selection is read after renumbering but before rebinding, so it still reflects
            // the grid as it was when the button was pressed.
            CollectSelectedRowIndexes();
            RebindGrid(true);
            // Row 0 is deselected, then every saved index is reselected. The grid scrolls so the
            // first saved index is the top row.
            partsGrid.Rows[0].Selected = false;
            for (int i = 0; i < HiddenIds.Count; i++)
            {
                if (i == 0) { partsGrid.FirstDisplayedScrollingRowIndex = HiddenIds[0]; }
                partsGrid.Rows[HiddenIds[i]].Selected = true;
            }
        }

        /// <summary>
        /// Occurs when the user chooses the remove button.  Removes the selected rows.
        /// </summary>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            // Like the other edit handlers, this sets FlagFive and calls ResetView first.
            FlagFive = true;
            ResetView();
            CollectSelectedRowIndexes();
            // Stays -1 when nothing is selected. After the rebind, that leaves the selection as
            // the grid sets it.
            int lastSelected = -1;
            if (HiddenIds.Count > 0)
            {
                // The last entry of HiddenIds becomes the row to select after removal.
                lastSelected = HiddenIds[HiddenIds.Count - 1];
            }
            // Rows are removed in HiddenIds order, taking the front entry each time until the list
            // is empty. HiddenIds is therefore empty after this loop.
            while (HiddenIds.Count > 0)
            {
                ViewState.RemoveRow(HiddenIds[0]);
                HiddenIds.RemoveAt(0);
            }
            RebindGrid(true);
            // When every row was removed, there is nothing to select.
            if (partsGrid.RowCount <= 0) { return; }
            // If the saved index still exists, the row now at that index is selected and scrolled
            // into view. Index 0 and -1 skip both branches.
            if (lastSelected > 0 && lastSelected < partsGrid.RowCount)
            {
                partsGrid.Rows[0].Selected = false;
                partsGrid.Rows[lastSelected].Selected = true;
                if (!partsGrid.Rows[lastSelected].Displayed)
                {
                    partsGrid.FirstDisplayedScrollingRowIndex = lastSelected;
                }
            }
            else if (lastSelected >= partsGrid.RowCount)
            {
                partsGrid.Rows[0].Selected = false;
                partsGrid.Rows[partsGrid.RowCount - 1].Selected = true;
                if (!partsGrid.Rows[partsGrid.RowCount - 1].Displayed)
                {
                    partsGrid.FirstDisplayedScrollingRowIndex = partsGrid.RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Occurs when the user chooses the check button.  Runs the checks and shows the progress.
        /// </summary>
        private void OnCheckClick(object sender, EventArgs e)
        {
            // Like the other edit handlers, this sets FlagFive and calls ResetView first.
            FlagFive = true;
            ResetView();
            // The status label shows one localized text while RunChecks reports progress through
            // progressBar. It is then hidden and given a second text.
            StatusLabel.Text = LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7202));
            StatusLabel.Visible = true;
            // FilterState.ReadControlsIntoProperties is called before RunChecks and before ResetRowValues, so both see
            // the state it prepares.
            FilterState.ReadControlsIntoProperties();
            ViewState.RunChecks(FilterState, progressBar, LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7377)));
            StatusLabel.Visible = false;
            StatusLabel.Text = LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7423));
        }

        /// <summary>
        /// Occurs when the user chooses the reset button.  Resets the values of the selected rows.
        /// </summary>
        private void OnResetValuesClick(object sender, EventArgs e)
        {
            // Like the other edit handlers, this sets FlagFive and calls ResetView first.
            FlagFive = true;
            ResetView();
            CollectSelectedRowIndexes();
            // The filter controls are read once before the loop. Every ResetRowValues call then
            // receives the same FilterState.
            FilterState.ReadControlsIntoProperties();
            for (int i = 0; i < HiddenIds.Count; i++)
            {
                ViewState.ResetRowValues(FilterState, HiddenIds[i]);
            }
        }

        /// <summary>
        /// Occurs when the user chooses the start button.
        /// </summary>
        private void OnStartClick(object sender, EventArgs e)
        {
            // Flags in ViewState are reset before either start path runs. The first menu entry
            // starts from the selection, and any other entry restarts all steps.
            ViewState.ResetFlags();
            if (menuCombo.SelectedIndex == 0)
            {
                StartFromSelection();
            }
            else
            {
                RestartAllSteps();
            }
        }

        /// <summary>
        /// Occurs when the list text changes.  Writes the value to the selected rows.
        /// </summary>
        private void OnListTextChanged(object sender, EventArgs e)
        {
            // FlagThree is cleared while the handler runs and restored in finally, so a text
            // change raised during the rebind returns here at once.
            if (!FlagThree) { return; }
            try
            {
                FlagThree = false;
                CollectSelectedRowIndexes();
                int firstSelected = -1;
                if (HiddenIds.Count > 0)
                {
                    // Kept only to know whether anything was selected, which decides if the
                    // selection is restored after rebinding.
                    firstSelected = HiddenIds[0];
                }
                foreach (int index in HiddenIds)
                {
                    try
                    {
                        // Every selected row gets the same group number. Text that int.Parse
                        // rejects, including an empty box, sets the group to 0.
                        ViewState.Rows[index].Group = int.Parse(listTextBox.Text);
                    }
                    catch
                    {
                        ViewState.Rows[index].Group = 0;
                    }
                }
                // The scroll position is saved so rebinding does not move the view.
                int first = partsGrid.FirstDisplayedScrollingRowIndex;
                RebindGrid(true);
                if (firstSelected != -1)
                {
                    // The old selection is cleared and the same indexes are reselected. This
                    // relies on the rebind keeping row order.
                    ClearRowSelection();
                    partsGrid.FirstDisplayedScrollingRowIndex = first;
                    foreach (int index in HiddenIds)
                    {
                        partsGrid.Rows[index].Selected = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Any exception above is swallowed, but the flag is always restored so later text
                // changes are handled again.
                FlagThree = true;
            }
        }

        /// <summary>
        /// Occurs when the user chooses the save menu item.
        /// </summary>
        private void OnSaveMenuClick(object sender, EventArgs e)
        {
            // The menu item reuses the save button's handler with the same arguments.
            OnSaveClick(sender, e);
        }

        /// <summary>
        /// Fills the load grid and marks loads that share a group.
        /// </summary>
        /// <param name="rebindParts">Whether the parts grid is rebound afterwards.</param>
        private void RefreshSelectionGrid(bool rebindParts)
        {
            // FlagFour is false during the rebuild. The cell-value handler checks it too, so grid
            // changes made here are not written back into ViewState.
            if (!FlagFour) { return; }
            try
            {
                FlagFour = false;
                // The grid is rebuilt from scratch: totals are updated first, then each group adds
                // one row and is colored by its position i.
                selectionGrid.Rows.Clear();
                ViewState.UpdateGroupTotals();
                for (int i = 0; i < ViewState.Groups.Count; i++)
                {
                    selectionGrid.Rows.Add(ViewState.Groups[i].ToArray());
                    ColorGroupRow(ViewState.Groups[i], i);
                }
                // A fresh PartGrouper is built from ViewState on each refresh. Every id in a group
                // with more than one member is passed to FillUnstyledRowCells with yellow.
                PartGrouper grouper = new PartGrouper(ViewState);
                grouper.GroupSecondSource();
                for (int i = 0; i < grouper.Groups.Count; i++)
                {
                    if (grouper.Groups[i].Ids.Count > 1)
                    {
                        for (int j = 0; j < grouper.Groups[i].Ids.Count; j++)
                        {
                            FillUnstyledRowCells(selectionGrid, grouper.Groups[i].Ids[j], Color.Yellow);
                        }
                    }
                }
                // The parts grid is rebound without the argument the edit handlers pass.
                if (rebindParts)
                {
                    RebindGrid(false);
                }
            }
            catch
            {
            }
            finally
            {
                // Exceptions during the rebuild are swallowed. The flag is still restored so later
                // refreshes and cell edits run.
                FlagFour = true;
            }
        }

        /// <summary>
        /// Colors a load row and marks the cells whose limits are exceeded.
        /// </summary>
        private void ColorGroupRow(VolumeTotals group, int row)
        {
            // The group number is looked up in PickerState. A match colors the number and
            // description cells with the entry's color.
            ColorEntry entry = PickerState.Find(group.Number);
            if (entry != null)
            {
                selectionGrid.Rows[row].Cells[numberColumn.Index].Style.BackColor = entry.Color.Value;
                selectionGrid.Rows[row].Cells[descriptionColumn.Index].Style.BackColor = entry.Color.Value;
            }
            // Each failed limit check turns its own cells dark red. A group can fail several
            // checks and get several red cells.
            if (!group.WithinCount)
            {
                selectionGrid.Rows[row].Cells[areaColumn.Index].Style.BackColor = Color.DarkRed;
                selectionGrid.Rows[row].Cells[gridColumn38.Index].Style.BackColor = Color.DarkRed;
            }
            if (!group.WithinBox)
            {
                selectionGrid.Rows[row].Cells[gridColumn32.Index].Style.BackColor = Color.DarkRed;
                selectionGrid.Rows[row].Cells[gridColumn33.Index].Style.BackColor = Color.DarkRed;
            }
            if (!group.WithinCapacity)
            {
                selectionGrid.Rows[row].Cells[gridColumn25.Index].Style.BackColor = Color.DarkRed;
                selectionGrid.Rows[row].Cells[depthColumn.Index].Style.BackColor = Color.DarkRed;
            }
            if (!group.HeightFits)
            {
                selectionGrid.Rows[row].Cells[gridColumn43.Index].Style.BackColor = Color.DarkRed;
            }
            if (!group.WidthFits)
            {
                selectionGrid.Rows[row].Cells[gridColumn41.Index].Style.BackColor = Color.DarkRed;
            }
            if (!group.DepthFits)
            {
                selectionGrid.Rows[row].Cells[gridColumn42.Index].Style.BackColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// Occurs when a key is pressed in the grid.  The delete key applies the removal.
        /// </summary>
        private void OnSelectionGridKeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key runs OnApplyClick and passes the key arguments on as plain event
            // arguments.
            if (e.KeyCode == Keys.Delete)
            {
                OnApplyClick(sender, e);
            }
        }

        /// <summary>
        /// Occurs when the load grid is painted.  Aligns the header panel with the grid columns.
        /// </summary>
        private void OnSelectionGridPaint(object sender, PaintEventArgs e)
        {
            // The 25 load grid columns, 0 to 24, are split into seven consecutive spans, one per
            // header panel column and label.
            float[] widths =
            {
                HeaderWidth(0, 1),
                HeaderWidth(2, 3),
                HeaderWidth(4, 4),
                HeaderWidth(5, 9),
                HeaderWidth(10, 16),
                HeaderWidth(17, 21),
                HeaderWidth(22, 24)
            };
            // When the grid's vertical scrollbar is visible, its width goes to the last span so
            // the header covers the scrollbar too.
            foreach (Control control in selectionGrid.Controls)
            {
                if (control.GetType() == typeof(VScrollBar) && control.Visible)
                {
                    widths[6] += SystemInformation.VerticalScrollBarWidth;
                    break;
                }
            }
            for (int i = 0; i < widths.Length; i++)
            {
                // The header panel columns must be in the same order as the spans, since width i
                // goes to panel column i.
                layoutPanel.ColumnStyles[i].Width = widths[i];
            }
            // Each label is centered over its span using the widths computed above, including the
            // scrollbar addition.
            CenterLabel(snakeLabel5, widths[0]);
            CenterLabel(snakeLabel6, widths[1]);
            CenterLabel(endLabel2, widths[2]);
            CenterLabel(snakeLabel8, widths[3]);
            CenterLabel(snakeLabel7, widths[4]);
            CenterLabel(snakeLabel9, widths[5]);
            CenterLabel(flowLabel, widths[6]);
        }

        /// <summary>
        /// Returns the summed header width of the given load grid columns.
        /// </summary>
        private float HeaderWidth(int firstColumn, int lastColumn)
        {
            int width = 0;
            for (int i = firstColumn; i <= lastColumn; i++)
            {
                // Row index -1 asks for the column header cell. With cutOverflow true, only the
                // visible part is counted, so a column scrolled out of view adds nothing.
                width += selectionGrid.GetCellDisplayRectangle(i, -1, true).Width;
            }
            return width;
        }

        /// <summary>
        /// Centers a header label within the given width.
        /// </summary>
        private void CenterLabel(Label label, float width)
        {
            // The left margin is half the span minus half the label, using integer division.
            // Example: span 200 and label 60 gives a margin of 70. A label wider than its span
            // gets a negative margin.
            label.Margin = new Padding(Convert.ToInt32(width) / 2 - label.Size.Width / 2, label.Margin.Top, label.Margin.Right, label.Margin.Bottom);
        }

        /// <summary>
        /// Occurs when a load cell value changes.  Stores the edited row.
        /// </summary>
        private void OnSelectionGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits are ignored while RefreshSelectionGrid is rebuilding the grid.
            if (!FlagFour) { return; }
            // The last grid row and the header index -1 are ignored. Example: with 5 rows, only
            // edits to rows 0 to 3 are stored.
            if (e.RowIndex + 1 >= selectionGrid.RowCount) { return; }
            if (e.RowIndex < 0) { return; }
            // A new VolumeTotals is filled from the row's cells. Cells with a null value are
            // skipped, so their fields keep the new object's values.
            VolumeTotals group = new VolumeTotals();
            foreach (DataGridViewCell cell in selectionGrid.Rows[e.RowIndex].Cells)
            {
                if (cell.Value == null) { continue; }
                if (cell.ColumnIndex == numberColumn.Index)
                {
                    group.Number = int.Parse(cell.EditedFormattedValue.ToString());
                }
                else if (cell.ColumnIndex == descriptionColumn.Index)
                {
                    group.Name = cell.EditedFormattedValue.ToString();
                }
                else if (cell.ColumnIndex == calendarColumn2.Index)
                {
                    // The date cell's raw value is cast directly to DateTime.
                    group.Date = (DateTime)cell.Value;
                }
                else if (cell.ColumnIndex == comboColumn3.Index)
                {
                    DateTime parsed;
                    // Time text is kept only when it parses as a DateTime, so otherwise the field
                    // keeps its initial value.
                    if (DateTime.TryParse(cell.EditedFormattedValue.ToString(), out parsed))
                    {
                        group.Time = cell.EditedFormattedValue.ToString();
                    }
                }
                else if (cell.ColumnIndex == categoryColumn.Index)
                {
                    DataGridViewComboBoxCell combo = cell as DataGridViewComboBoxCell;
                    // The kind is the index of the shown text among the combo's items. Text not
                    // found gives -1, and a failing lookup leaves the kind unchanged.
                    ItemCount = -1;
                    if (combo != null)
                    {
                        try
                        {
                            group.Kind = combo.Items.IndexOf(combo.EditedFormattedValue.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                else if (cell.ColumnIndex == gridColumn24.Index)
                {
                    // Capacity, base and percent go through ParseDouble on the formatted text,
                    // while the count and the three limits use int.Parse or double.Parse on the
                    // raw value.
                    group.Capacity = ParseDouble(cell.FormattedValue.ToString());
                }
                else if (cell.ColumnIndex == gridColumn29.Index)
                {
                    group.Base = ParseDouble(cell.FormattedValue.ToString());
                }
                else if (cell.ColumnIndex == endPointColumn.Index)
                {
                    group.Percent = ParseDouble(cell.FormattedValue.ToString());
                }
                else if (cell.ColumnIndex == gridColumn36.Index)
                {
                    group.TotalCount = int.Parse(cell.Value.ToString());
                }
                else if (cell.ColumnIndex == gridColumn41.Index)
                {
                    group.WidthLimit = double.Parse(cell.Value.ToString());
                }
                else if (cell.ColumnIndex == gridColumn42.Index)
                {
                    group.DepthLimit = double.Parse(cell.Value.ToString());
                }
                else if (cell.ColumnIndex == gridColumn43.Index)
                {
                    group.HeightLimit = double.Parse(cell.Value.ToString());
                }
            }
            // The rebuilt group is stored at the edited row index. The grid is then rebuilt and
            // the parts grid rebound.
            ViewState.AddGroup(group, e.RowIndex);
            RefreshSelectionGrid(true);
        }

        /// <summary>
        /// Occurs when a load cell editor is shown.  Filters number input and fills the time list.
        /// </summary>
        private void OnSelectionGridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Numeric columns get the FilterKeyPress2 key filter, the time column gets a rebuilt
            // item list, and any other column removes the filter.
            int column = selectionGrid.CurrentCell.ColumnIndex;
            if (column == numberColumn.Index
                || column == gridColumn24.Index
                || column == gridColumn29.Index
                || column == endPointColumn.Index
                || column == gridColumn36.Index
                || column == gridColumn43.Index
                || column == gridColumn41.Index
                || column == gridColumn42.Index)
            {
                // IsPaused records that the filter is attached, so showing the editor again does
                // not attach it twice.
                if (!IsPaused)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(FilterKeyPress2);
                    IsPaused = true;
                }
                return;
            }
            if (column == comboColumn3.Index)
            {
                // Rows without a matching entry in ViewState.Groups get no list.
                int row = selectionGrid.CurrentCell.RowIndex;
                if (row >= ViewState.Groups.Count) { return; }
                ComboBox combo = (ComboBox)e.Control;
                if (combo == null) { return; }
                // The list is typeNames plus the row's current time, sorted with CompareTime. If
                // the time was already in typeNames, the second copy is removed so it appears only
                // once.
                List<string> times = new List<string>(typeNames);
                times.Add(ViewState.Groups[row].Time);
                times.Sort(CompareTime);
                bool found = false;
                for (int i = 0; i < times.Count; i++)
                {
                    if (times[i] == ViewState.Groups[row].Time)
                    {
                        if (found)
                        {
                            times.RemoveAt(i);
                            break;
                        }
                        found = true;
                    }
                }
                combo.Items.Clear();
                combo.Items.AddRange(times.ToArray());
                combo.SelectedItem = ViewState.Groups[row].Time;
                // DropDown style lets the user type a time that is not in the list.
                combo.DropDownStyle = ComboBoxStyle.DropDown;
                return;
            }
            // Only columns that are neither numeric nor the time column reach this point. The time
            // column returns above, leaving IsPaused as it was.
            e.Control.KeyPress -= new KeyPressEventHandler(FilterKeyPress2);
            IsPaused = false;
        }

        /// <summary>
        /// Occurs when a load cell value is invalid.  Restores the list and value of the combo cells.
        /// </summary>
        private void OnSelectionGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Rebuilds the time cell's items the same way the editor does, but without
                // removing duplicates. The stored time is then a valid value for the cell again.
                if (e.ColumnIndex == comboColumn3.Index)
                {
                    DataGridViewComboBoxCell timeCell = (DataGridViewComboBoxCell)selectionGrid[e.ColumnIndex, e.RowIndex];
                    List<string> times = new List<string>(typeNames);
                    times.Add(ViewState.Groups[e.RowIndex].Time);
                    times.Sort(CompareTime);
                    timeCell.Items.Clear();
                    timeCell.Items.AddRange(times.ToArray());
                    timeCell.Value = ViewState.Groups[e.RowIndex].Time;
                }
                else if (e.ColumnIndex == categoryColumn.Index)
                {
                    // The kind list is rebuilt as an empty entry plus three localized texts. The
                    // stored kind, 0 to 3, selects the item at the same index. Any other kind
                    // leaves the value unchanged.
                    DataGridViewComboBoxCell kindCell = (DataGridViewComboBoxCell)selectionGrid[e.ColumnIndex, e.RowIndex];
                    kindCell.Items.Clear();
                    kindCell.Items.Add("");
                    kindCell.Items.Add(LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7706)));
                    kindCell.Items.Add(LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7693)));
                    kindCell.Items.Add(LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7737)));
                    int kind = ViewState.Groups[e.RowIndex].Kind;
                    if (kind == 0)
                    {
                        kindCell.Value = "";
                    }
                    else if (kind == 1)
                    {
                        kindCell.Value = LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7706));
                    }
                    else if (kind == 2)
                    {
                        kindCell.Value = LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7693));
                    }
                    else if (kind == 3)
                    {
                        kindCell.Value = LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(7737));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the indexes of the selected load rows, highest first.
        /// </summary>
        private List<int> GetSelectedGroupRows()
        {
            // Indexes are sorted ascending and then reversed, so the highest comes first. Example:
            // selected rows 2, 7 and 4 give 7, 4, 2. Deleting rows in this order does not shift
            // the indexes still to come.
            List<int> rows = new List<int>();
            for (int i = 0; i < selectionGrid.SelectedRows.Count; i++)
            {
                rows.Add(selectionGrid.SelectedRows[i].Index);
            }
            rows.Sort();
            rows.Reverse();
            return rows;
        }

        /// <summary>
        /// Occurs when a load column header is clicked.  Sorts the loads by that column.
        /// </summary>
        private void OnSelectionGridColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // FlagSix is set and NextSortOrder gives the new direction for this column. The groups
            // are sorted in ViewState and the grid is rebuilt from them.
            FlagSix = true;
            SortOrder order = NextSortOrder(selectionGrid, e.ColumnIndex);
            PartListBuilder.GroupSortColumn column = GetSortColumn(e.ColumnIndex);
            ViewState.SortGroupsBy(column, order);
            RefreshSelectionGrid(true);
        }

        /// <summary>
        /// Returns the sort column that belongs to a load grid column.
        /// </summary>
        private PartListBuilder.GroupSortColumn GetSortColumn(int columnIndex)
        {
            // Each grid column is matched to one sort key. A column not listed falls back to the
            // Number key.
            if (columnIndex == numberColumn.Index) { return PartListBuilder.GroupSortColumn.Number; }
            if (columnIndex == descriptionColumn.Index) { return PartListBuilder.GroupSortColumn.Name; }
            if (columnIndex == comboColumn3.Index) { return PartListBuilder.GroupSortColumn.Time; }
            if (columnIndex == categoryColumn.Index) { return PartListBuilder.GroupSortColumn.Kind; }
            if (columnIndex == gridColumn24.Index) { return PartListBuilder.GroupSortColumn.Capacity; }
            if (columnIndex == gridColumn25.Index) { return PartListBuilder.GroupSortColumn.Load; }
            if (columnIndex == depthColumn.Index) { return PartListBuilder.GroupSortColumn.Depth; }
            if (columnIndex == gridColumn27.Index) { return PartListBuilder.GroupSortColumn.Weight; }
            if (columnIndex == gridColumn28.Index) { return PartListBuilder.GroupSortColumn.Count; }
            if (columnIndex == gridColumn29.Index) { return PartListBuilder.GroupSortColumn.Base; }
            if (columnIndex == endPointColumn.Index) { return PartListBuilder.GroupSortColumn.Percent; }
            if (columnIndex == gridColumn31.Index) { return PartListBuilder.GroupSortColumn.Length; }
            if (columnIndex == gridColumn32.Index) { return PartListBuilder.GroupSortColumn.BoxUsed; }
            if (columnIndex == gridColumn33.Index) { return PartListBuilder.GroupSortColumn.BoxFree; }
            if (columnIndex == gridColumn34.Index) { return PartListBuilder.GroupSortColumn.Height; }
            if (columnIndex == angleColumn.Index) { return PartListBuilder.GroupSortColumn.Angle; }
            if (columnIndex == gridColumn36.Index) { return PartListBuilder.GroupSortColumn.TotalCount; }
            if (columnIndex == areaColumn.Index) { return PartListBuilder.GroupSortColumn.Area; }
            if (columnIndex == gridColumn38.Index) { return PartListBuilder.GroupSortColumn.AreaUsed; }
            if (columnIndex == gridColumn39.Index) { return PartListBuilder.GroupSortColumn.Width; }
            if (columnIndex == gridColumn40.Index) { return PartListBuilder.GroupSortColumn.Position; }
            if (columnIndex == gridColumn41.Index) { return PartListBuilder.GroupSortColumn.WidthLimit; }
            if (columnIndex == gridColumn42.Index) { return PartListBuilder.GroupSortColumn.DepthLimit; }
            if (columnIndex == gridColumn43.Index) { return PartListBuilder.GroupSortColumn.HeightLimit; }
            return PartListBuilder.GroupSortColumn.Number;
        }

        #endregion
    }
}
