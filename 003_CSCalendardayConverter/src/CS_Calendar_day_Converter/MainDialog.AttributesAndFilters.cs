/*
 * Manages the calendar-day dialog's link to the Tekla model. It stores the two grids in attributes
 * as count-prefixed strings and reads them back, turns the model's selection into highlighted grid
 * rows, and turns highlighted rows back into a model selection, visible day and zoom box. It
 * builds the filter list from folder options and a model subfolder, and steps playback one page at
 * a time. It also writes or deletes filter files, clears a user property on parts, and renders the
 * label images for two image combo boxes. The flag `editAllowed` is shared: page stepping clears
 * it while it drives the model selection, so `ReadSelectedParts` does nothing during that time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using pelnovel;
using cs_Zoom;

using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Color = System.Drawing.Color;

namespace CS_Calendar_day_Converter
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Expects an attribute shaped as a count field followed by dates, split on ';', and fills
        /// `count - 1` rows. For example, "3;d1;d2" gives two rows. A date that fails to parse, or
        /// a missing field, becomes `DateTime.Now` for that row. If the count field is not an
        /// integer, the outer catch leaves the grid empty.
        /// </summary>
        private void LoadDatesFromAttribute()
        {
            string attributeValue = GetAttributeValue<string>(datesGrid);
            datesGrid.Rows.Clear();
            string[] values = attributeValue.Split(';');
            int count = 0;
            try
            {
                count = int.Parse(values[0]);
                // The stored count is one more than the number of date fields, because the save
                // methods write `RowCount` but only emit `RowCount - 1` rows.
                for (int row = 0; row < count - 1; row++)
                {
                    datesGrid.Rows.Add();
                    try
                    {
                        datesGrid.Rows[row].Cells[0].Value = DateTime.Parse(values[row + 1]);
                        continue;
                    }
                    catch
                    {
                        datesGrid.Rows[row].Cells[0].Value = DateTime.Now;
                        continue;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The layout is count, then `count - 1` dates, then `count - 1` numbers. With count 3,
        /// dates sit at indexes 1 and 2 and numbers at indexes 3 and 4. The second loop reads `row
        /// + count`, so row 0 maps to index 3.
        /// </summary>
        private void LoadValuesFromAttribute()
        {
            string attributeValue = GetAttributeValue<string>(calendarDayGrid);
            calendarDayGrid.Rows.Clear();
            string[] SplitedString = attributeValue.Split(';');
            int count = 0;
            try
            {
                count = int.Parse(SplitedString[0]);
                int row;

                // Each inner catch also absorbs an index that runs past the end of the array, so a
                // short string still yields every row, filled with defaults.
                for (row = 0; row < count - 1; row++)
                {
                    calendarDayGrid.Rows.Add();
                    try
                    {
                        calendarDayGrid.Rows[row].Cells[0].Value = DateTime.Parse(SplitedString[row + 1]);
                        continue;
                    }
                    catch
                    {
                        calendarDayGrid.Rows[row].Cells[0].Value = DateTime.Now;
                        continue;
                    }
                }
                // A number that fails to parse, or is missing, leaves the second cell null. Saving
                // writes null as an empty field, so the positions stay aligned.
                for (row = 0; row < count - 1; row++)
                {
                    try
                    {
                        calendarDayGrid.Rows[row].Cells[1].Value = double.Parse(SplitedString[row + count]);
                        continue;
                    }
                    catch
                    {
                        calendarDayGrid.Rows[row].Cells[1].Value = null;
                        continue;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds "count" + separator, then each date as a short date string followed by the
        /// separator. With 3 rows this gives the count 3 and two dates. If the grid has one row or
        /// fewer, it returns before `SetAttributeValue`, so the attribute keeps its previous value.
        /// </summary>
        private void SaveDatesToAttribute()
        {
            int rowCount = datesGrid.RowCount;
            string attributeValue = rowCount.ToString() + ResourceLoader.LookupString(23574);
            if (datesGrid.Rows.Count <= 1)
                return;
            for (int row = 0; row < rowCount - 1; ++row)
                attributeValue = attributeValue + ((DateTime)datesGrid[0, row].Value).ToShortDateString() + ResourceLoader.LookupString(23574);
            SetAttributeValue(datesGrid, attributeValue);
        }

        /// <summary>
        /// Writes the count, then every date in the form produced by `CalendarCell.ToAtribute`,
        /// then every number. A null number still writes its separator, which keeps the number
        /// block the same length as the date block.
        /// </summary>
        private void SaveValuesToAttribute()
        {
            // `SetAttributeValue` runs only after the whole string is built, so any exception in
            // the loops leaves the stored attribute unchanged.
            try
            {
                int rowCount = calendarDayGrid.RowCount;
                string attributeValue = rowCount.ToString() + ResourceLoader.LookupString(23574);
                if (calendarDayGrid.RowCount <= 1)
                    return;
                for (int row = 0; row < rowCount - 1; ++row)
                    attributeValue += (calendarDayGrid[0, row] as CalendarCell).ToAtribute() + ResourceLoader.LookupString(23574);
                for (int row = 0; row < rowCount - 1; ++row)
                    if (calendarDayGrid[1, row].Value != null)
                        attributeValue = attributeValue + calendarDayGrid[1, row].Value + ResourceLoader.LookupString(23574);
                    else
                        attributeValue += ResourceLoader.LookupString(23574);
                SetAttributeValue(calendarDayGrid, attributeValue);
            }
            catch
            {
            }
        }

        /// <summary>
        /// `Control.Invoke` runs `ReloadFilters` on the dialog's UI thread and blocks the caller
        /// until it finishes.
        /// </summary>
        private void InvokeSelectionRefresh()
        {
            Invoke(new MethodInvoker(ReloadFilters));
        }

        /// <summary>
        /// Gathers the part of each selected row, finds the latest calendar day among them and,
        /// when references are included, builds a bounding box around their extents. It then shows
        /// parts up to that day, zooms to the box, selects the parts and commits the model.
        /// </summary>
        private void SelectAndZoomParts()
        {
            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            ArrayList objectsToSelect = new ArrayList();
            // The box starts with its minimum corner at `double.MaxValue` and its maximum at the
            // origin. Since `IsFartherFromOrigin` compares distances, the first finite corner that
            // is not farther replaces the minimum.
            AABB box = new AABB(new Point(double.MaxValue, double.MaxValue, double.MaxValue), new Point());
            bool hasBox = false;
            // `visibleDay` starts at `MinValue` and only moves later. If no selected entry has a
            // calendar day, `SetVisibleParts` receives `MinValue`.
            DateTime visibleDay = DateTime.MinValue;
            if (selectedIds.Count > 0)
            {
                DataCore dataCore = calendarCore.dataCore[selectedIds[0]];
                if (dataCore.calendarDay.HasValue && DateTime.Compare(visibleDay, dataCore.calendarDay.Value) < 0)
                    visibleDay = dataCore.calendarDay.Value;
            }
            for (int index = 0; index < selectedIds.Count; ++index)
            {
                // An id beyond the data list returns from the whole method, so nothing is shown,
                // zoomed, selected or committed.
                if (selectedIds[index] >= calendarCore.dataCore.Count) return;
                DataCore dataCore = calendarCore.dataCore[selectedIds[index]];
                if (dataCore.calendarDay.HasValue && DateTime.Compare(visibleDay, dataCore.calendarDay.Value) < 0)
                    visibleDay = dataCore.calendarDay.Value;
                objectsToSelect.Add(calendarCore.dataCore[selectedIds[index]].part);
                // The bounding box is built only while this check box is ticked. Otherwise
                // `hasBox` stays false and no zoom happens.
                if (includeReferencesCheckBox.Checked)
                {
                    Type type = calendarCore.dataCore[selectedIds[index]].part.GetType();
                    if (type != typeof(ReferenceModel))
                    {
                        Solid solid = (calendarCore.dataCore[selectedIds[index]].part as Part).GetSolid();
                        // The corners are compared by distance from the origin, not axis by axis.
                        if (IsFartherFromOrigin(solid.MaximumPoint, box.MaxPoint))
                            box.MaxPoint = solid.MaximumPoint;
                        if (!IsFartherFromOrigin(solid.MinimumPoint, box.MinPoint))
                            box.MinPoint = solid.MinimumPoint;

                        hasBox = true;
                    }
                    else
                    {
                        ReferenceModel referenceModel = (calendarCore.dataCore[selectedIds[index]].part as ReferenceModel);
                        double x = 0.0;
                        double y = 0.0;
                        double z = 0.0;
                        // Reference models are not cast to `Part`, so their extents come from
                        // report properties. Each property fills x, y or z, and those then form
                        // the minimum and maximum corners.
                        referenceModel.GetReportProperty("MINIMUM_AXIS_X", ref x);
                        referenceModel.GetReportProperty("MINIMUM_AXIS_Y", ref y);
                        referenceModel.GetReportProperty("MINIMUM_AXIS_Z", ref z);
                        Point minCorner = new Point(x, y, z);
                        referenceModel.GetReportProperty("MAXIMUM_AXIS_X", ref x);
                        referenceModel.GetReportProperty("MAXIMUM_AXIS_Y", ref y);
                        referenceModel.GetReportProperty("MAXIMUM_AXIS_Z", ref z);
                        Point maxCorner = new Point(x, y, z);
                        if (IsFartherFromOrigin(maxCorner, box.MaxPoint))
                            box.MaxPoint = maxCorner;
                        if (!IsFartherFromOrigin(minCorner, box.MinPoint))
                            box.MinPoint = minCorner;

                        hasBox = true;
                    }
                }
            }
            calendarCore.SetVisibleParts(visibleDay);
            if (hasBox)
            {
                // The zoom time derives from the spin value. For example, 1.5 becomes 15 and then
                // 105. `Convert.ToInt32` rounds the decimal to the nearest integer before the
                // multiplication by 7.
                Zoom.GlobarTime = Convert.ToInt32(heightUpDown.Value * new Decimal(10)) * 7;
                Zoom.MoveOnBoundimgBox(box);
            }
            // The parts are selected in the model only after `ApplyFilter` has set the filter
            // representation.
            if (isRepresentationSet)
                selector.Select(objectsToSelect);
            model.CommitChanges();
        }

        /// <summary>
        /// Mirrors the model's current selection into the day grid. It does nothing while
        /// `editAllowed` is false, which is the case while `SelectCurrentPageRows` drives the
        /// selection.
        /// </summary>
        private void ReadSelectedParts()
        {
            if (editAllowed)
            {
                ModelObjectEnumerator selectedObjects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
                DeselectAllRows();
                bool isFirstMatch = true;
                while (selectedObjects.MoveNext())
                {
                    try
                    {
                        ModelObject current = selectedObjects.Current;
                        if (current == null) continue;
                        // `IsInDatabasePart` returns a negative value for objects with no grid
                        // row, and those objects are skipped.
                        int row = calendarCore.IsInDatabasePart(current.Identifier.ID);
                        if (row >= 0)
                        {
                            dayGrid.Rows[row].Selected = true;
                            // Only the first matched row is passed to `firstSelectedDelegate`,
                            // through `Invoke`.
                            if (isFirstMatch)
                            {
                                Invoke(firstSelectedDelegate, row);
                                isFirstMatch = false;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ReloadFilters()
        {
            LoadFilterList(true);
        }

        /// <summary>
        /// With `reloadOptions` true, it rebuilds `filterNames` from three advanced options and
        /// selects the default filter. With false, it reuses the existing `filterNames` and tries
        /// to keep the current choice.
        /// </summary>
        private void LoadFilterList(bool reloadOptions)
        {
            if (reloadOptions)
            {
                string firstOption = "";
                // Each advanced option holds a ';'-separated list of folder paths, and the three
                // lists are joined.
                TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.LookupString(23426), ref firstOption);
                string secondOption = "";
                TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.LookupString(23447), ref secondOption);
                string thirdOption = "";
                TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.LookupString(23471), ref thirdOption);
                filterNames.Clear();
                filterNames.AddRange(firstOption.Split(';'));
                filterNames.AddRange(secondOption.Split(';'));
                filterNames.AddRange(thirdOption.Split(';'));
                filterComboBox.Items.Clear();
                filterComboBox.Items.AddRange(GetFilterNames(filterNames).ToArray());
                SelectDefaultFilter();
            }
            else
            {
                // The current selection is captured before `Items.Clear` drops it, so
                // `SelectFilter` can restore it afterwards.
                selectedFilterName = filterComboBox.SelectedItem.ToString();
                filterComboBox.Items.Clear();
                filterComboBox.Items.AddRange(GetFilterNames(filterNames).ToArray());
                SelectFilter(selectedFilterName);
            }
        }

        /// <summary>
        /// Sorts `folders` in place, which also reorders the caller's `filterNames`. It then
        /// collects base names of matching files from each folder and from a subfolder of the model
        /// path, and returns them sorted with equal neighbours removed.
        /// </summary>
        private List<string> GetFilterNames(List<string> folders)
        {
            List<string> names = new List<string>();
            List<string> files = new List<string>();
            folders.Sort();
            // Removes adjacent duplicates. Each entry is compared with the next one, and the last
            // entry wraps to the first. For example, [a,a,b] loses index 0, steps back, and ends
            // as [a,b]. A single entry is compared with itself, and that comparison is skipped.
            for (int index1 = 0; index1 < folders.Count; index1++)
            {
                int index2 = index1 + 1;
                if (index2 == folders.Count)
                    index2 = 0;
                if (folders[index1] == folders[index2] && index1 != index2)
                {
                    folders.RemoveAt(index1);
                    --index1;
                }
            }
            foreach (string folder in folders)
            {
                try
                {
                    // A folder that cannot be listed, including an empty entry from splitting an
                    // empty option, throws. The exception is swallowed here, so only that folder
                    // is skipped.
                    files.AddRange(Directory.GetFiles(folder));
                    foreach (string fileName in files)
                    {
                        string[] pathParts = fileName.Split('\\');
                        if (pathParts.Length > 0 && pathParts[pathParts.Length - 1] != "")
                        {
                            // Only names with exactly one dot and a matching extension count.
                            // "beams.ext" yields "beams", while "a.b.ext" has three parts and is
                            // skipped.
                            string[] nameParts = pathParts[pathParts.Length - 1].Split('.');
                            if (nameParts.Length == 2 && nameParts[1].ToUpper() == ResourceLoader.LookupString(23461)) names.Add(nameParts[0]);
                        }
                    }
                    // `files` is cleared after each folder so that the next folder's loop does not
                    // re-read earlier paths.
                    files.Clear();
                }
                catch
                {
                }
            }
            try
            {
                files.AddRange(Directory.GetFiles(model.GetInfo().ModelPath + ResourceLoader.LookupString(23485)));
                foreach (string fileName in files)
                {
                    string[] pathParts = fileName.Split('\\');
                    if (pathParts.Length > 0 && pathParts[pathParts.Length - 1] != "")
                    {
                        string[] nameParts = pathParts[pathParts.Length - 1].Split('.');
                        if (nameParts.Length == 2 && nameParts[1].ToUpper() == ResourceLoader.LookupString(23461)) names.Add(nameParts[0]);
                    }
                }
            }
            catch
            {
            }
            // The same sort and wrap-around de-duplication is applied to names, so one filter
            // found in several folders appears once.
            names.Sort();
            int index;
            for (int index1 = 0; index1 < names.Count; index1++)
            {
                index = index1 + 1;
                if (index == names.Count)
                    index = 0;
                if (names[index1] == names[index] && index1 != index)
                {
                    names.RemoveAt(index1);
                    --index1;
                }
            }
            return names;
        }

        private void SelectDefaultFilter()
        {
            try
            {
                filterComboBox.SelectedItem = ResourceLoader.LookupString(24191);
            }
            catch
            {
            }
        }

        /// <summary>
        /// If assigning the item throws, it falls back to the default filter name.
        /// </summary>
        private void SelectFilter(string filterName)
        {
            try
            {
                filterComboBox.SelectedItem = filterName;
            }
            catch
            {
                SelectDefaultFilter();
            }
        }

        /// <summary>
        /// While pages remain and the page index is below the maximum day spin value, each click
        /// shows the current page and then advances the index. Once either limit is reached,
        /// `ApplyFilter` runs, which stops playback.
        /// </summary>
        private void OnNextPageClick(object sender, EventArgs e)
        {
            int pageIndex = currentPageIndex;
            int pageCount = animatePages.Count;
            if (pageIndex < pageCount && currentPageIndex < maxDayNrSpin.Value)
            {
                SelectCurrentPageRows();
                ++currentPageIndex;
                return;
            }
            ApplyFilter();
        }

        /// <summary>
        /// Highlights the grid rows of the current page and drives the model to them. Rows are
        /// deselected once, before the loop, so the rows of every entry on the page accumulate.
        /// </summary>
        private void SelectCurrentPageRows()
        {
            DeselectAllRows();
            foreach (DataAnimate dataAnimate in animatePages[currentPageIndex])
            {
                // Entries whose runtime type is exactly Tekla `Assembly` are skipped.
                if (dataAnimate.GetType() == typeof(Assembly))
                    continue;
                // When ticked, the rows of every earlier page are also selected, so the highlight
                // grows page by page.
                if (selectPreviousCheckBox.Checked)
                {
                    for (int index = 0; index < currentPageIndex; ++index)
                    {
                        foreach (DataAnimate dataAnimate1 in animatePages[index])
                            dayGrid.Rows[dataAnimate1.pozitionInTable].Selected = true;
                    }
                }
                // `editAllowed` is cleared around the model update so that `ReadSelectedParts`
                // ignores the selection changes this causes, then it is set back. The body runs
                // once per entry, each time scrolling to the page's first row and re-zooming.
                if (editAllowed)
                {
                    editAllowed = false;
                    dayGrid.Rows[dataAnimate.pozitionInTable].Selected = true;
                    dayGrid.FirstDisplayedScrollingRowIndex = animatePages[currentPageIndex][0].pozitionInTable;
                    CollectSelectedRows();
                    SelectAndZoomParts();
                    editAllowed = true;
                }
            }
        }

        /// <summary>
        /// Changing the interval first stops playback, then converts the spin value from seconds to
        /// timer milliseconds. For example, 1.5 becomes 1500.
        /// </summary>
        private void OnRefreshIntervalChanged(object sender, EventArgs e)
        {
            ApplyFilter();
            double seconds = (double)heightUpDown.Value;
            refreshTimer.Interval = (int)Math.Round(seconds * 1000.0, 0);
        }

        /// <summary>
        /// Gives both day spins the same range and moves the maximum spin to the top, so the whole
        /// range is included.
        /// </summary>
        private void SetNumericRanges(int minimum, int maximum)
        {
            minDayNrSpin.Minimum = minimum;
            maxDayNrSpin.Minimum = minimum;
            minDayNrSpin.Maximum = maximum;
            maxDayNrSpin.Maximum = maximum;
            maxDayNrSpin.Value = maximum;
        }

        /// <summary>
        /// Compares the two points by Euclidean length. For example, (3,4,0) has length 5, which
        /// beats (0,0,4) with length 4, so the result is true.
        /// </summary>
        private bool IsFartherFromOrigin(Point first, Point second)
        {
            return Math.Sqrt(first.X * first.X + first.Y * first.Y + first.Z * first.Z) > Math.Sqrt(second.X * second.X + second.Y * second.Y + second.Z * second.Z);
        }

        /// <summary>
        /// Scans column 6 of the day grid for integer day numbers and returns their lowest and
        /// highest values. Cells that do not parse are skipped. With days 5, 12 and 9, the result
        /// is 5 and 12.
        /// </summary>
        private void GetColumnRange(ref int minimum, ref int maximum)
        {
            minimum = int.MaxValue;
            maximum = 0;
            bool rowParsed = true;
            for (int index = 0; index < dayGrid.RowCount; ++index)
            {
                try
                {
                    int dayNumber = int.Parse(Convert.ToString(dayGrid.Rows[index].Cells[6].Value));
                    if (dayNumber > maximum)
                        maximum = dayNumber;
                    if (dayNumber < minimum)
                        minimum = dayNumber;
                }
                catch
                {
                    rowParsed = false;
                }
                if (!rowParsed)
                    rowParsed = true;
            }
            // When nothing parsed, the minimum is still `int.MaxValue`, so both ends come back as
            // 0.
            if (minimum > maximum)
                minimum = 0;
            if (maximum != 0)
                return;
            maximum = 0;
        }

        /// <summary>
        /// Stops the refresh timer and resets the action button to its start label. Only on the
        /// first call does it apply the filter representation, reset each part's user property and
        /// commit. Later calls only stop playback.
        /// </summary>
        private void ApplyFilter()
        {
            refreshTimer.Stop();
            actionButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("_autoplayStart_");
            if (!isRepresentationSet)
            {
                isRepresentationSet = true;
                Tekla.Structures.Model.UI.ViewHandler.SetRepresentation(nameOfFilterView);
                foreach (DataCore dataCore in calendarCore.dataCore)
                    ResetPartProperty(dataCore);
                model.CommitChanges();
            }
        }

        /// <summary>
        /// Creates or overwrites four files named from the model path, `SettingsFileName` and four
        /// suffixes. The first two receive one embedded resource and the last two receive the
        /// other.
        /// </summary>
        private void WriteFilterResources()
        {
            ModelInfo info = model.GetInfo();
            using (FileStream fileStream = File.Create(info.ModelPath + SettingsFileName + ResourceLoader.LookupString(23492)))
                fileStream.Write(CS_Calendar_day_Converter.Properties.Resources.BinaryDataFirst, 0, CS_Calendar_day_Converter.Properties.Resources.BinaryDataFirst.Length);
            using (FileStream fileStream = File.Create(info.ModelPath + SettingsFileName + ResourceLoader.LookupString(23533)))
                fileStream.Write(CS_Calendar_day_Converter.Properties.Resources.BinaryDataFirst, 0, CS_Calendar_day_Converter.Properties.Resources.BinaryDataFirst.Length);
            using (FileStream fileStream = File.Create(info.ModelPath + SettingsFileName + ResourceLoader.LookupString(23542)))
                fileStream.Write(CS_Calendar_day_Converter.Properties.Resources.BinaryDataSecond, 0, CS_Calendar_day_Converter.Properties.Resources.BinaryDataSecond.Length);
            using (FileStream fileStream = File.Create(info.ModelPath + SettingsFileName + ResourceLoader.LookupString(23327)))
                fileStream.Write(CS_Calendar_day_Converter.Properties.Resources.BinaryDataSecond, 0, CS_Calendar_day_Converter.Properties.Resources.BinaryDataSecond.Length);
        }

        /// <summary>
        /// Deletes each of four files under a looked-up base name in the model folder when it
        /// exists. It then passes that base path to `comboBoxBinder.SaveOnExit` and resets the user
        /// property on every stored part.
        /// </summary>
        public void UnSetFilter()
        {
            ModelInfo info = model.GetInfo();
            string path = info.ModelPath + ResourceLoader.LookupString(23336);
            if (File.Exists(path + ResourceLoader.LookupString(23492)))
                File.Delete(path + ResourceLoader.LookupString(23492));
            if (File.Exists(path + ResourceLoader.LookupString(23533)))
                File.Delete(path + ResourceLoader.LookupString(23533));
            if (File.Exists(path + ResourceLoader.LookupString(23542)))
                File.Delete(path + ResourceLoader.LookupString(23542));
            if (File.Exists(path + ResourceLoader.LookupString(23327)))
                File.Delete(path + ResourceLoader.LookupString(23327));

            comboBoxBinder.SaveOnExit(path);
            foreach (DataCore dataCore in calendarCore.dataCore)
                ResetPartProperty(dataCore);
        }

        /// <summary>
        /// Writes `Constants.DEF_STR` into the user property named by
        /// `ComboBoxSettings.BackupSuffix`. For a reference model it also writes that value into
        /// each child.
        /// </summary>
        private void ResetPartProperty(DataCore dataCore)
        {
            try
            {
                dataCore.part.SetUserProperty(ComboBoxSettings.BackupSuffix, pelnovel.Constants.DEF_STR);
                if (!(dataCore.part is ReferenceModel)) return;
                ModelObjectEnumerator children = (dataCore.part as ReferenceModel).GetChildren();
                while (children.MoveNext())
                {
                    if (children.Current != null)
                        children.Current.SetUserProperty(ComboBoxSettings.BackupSuffix, pelnovel.Constants.DEF_STR);
                }
            }
            catch
            {
            }
        }

        private void AssignImageLists()
        {
            CreateImageLists();
            firstImageComboBox.ImageList = firstImageList;
            secondImageComboBox.ImageList = largeImageList;
        }

        /// <summary>
        /// Adds four blank 171×16 placeholders, which `RebuildImageLists` later removes from the
        /// end and replaces. `largeImageList` is cleared and refilled with copies, but
        /// `firstImageList` is not cleared, so each call appends four more.
        /// </summary>
        private void CreateImageLists()
        {
            firstImageList.Images.Add(new Bitmap(171, 16));
            firstImageList.Images.Add(new Bitmap(171, 16));
            firstImageList.Images.Add(new Bitmap(171, 16));
            firstImageList.Images.Add(new Bitmap(171, 16));
            largeImageList.Images.Clear();
            foreach (Image image in firstImageList.Images)
                largeImageList.Images.Add(new Bitmap(image));
        }

        /// <summary>
        /// Draws the localized text for `textKey` in black on a white 171×16 bitmap, the same size
        /// as the placeholders. Text wider than the bitmap is cut off at its edge.
        /// </summary>
        private Bitmap CreateLabelBitmap(string textKey)
        {
            Bitmap bitmap = new Bitmap(171, 16);
            string text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(textKey);
            using (Graphics graphics = Graphics.FromImage((Image)bitmap))
            {
                graphics.FillRectangle((Brush)new SolidBrush(Color.White), 0, 0, bitmap.Width, bitmap.Height);
                graphics.DrawString(text, Font, (Brush)new SolidBrush(Color.Black), 0.0f, 0.0f);
            }
            return bitmap;
        }

        /// <summary>
        /// Saves the combo box settings under the model path plus `SettingsFileName` every time
        /// either image combo box changes.
        /// </summary>
        private void OnChoiceChanged(object sender, EventArgs e)
        {
            string modelPath = model.GetInfo().ModelPath + SettingsFileName;
            comboBoxBinder.Save(modelPath);
        }

        /// <summary>
        /// Replaces the last four images in both lists with freshly rendered labels and keeps each
        /// combo box's current index. Both lists must already hold at least four images, as
        /// `CreateImageLists` leaves them.
        /// </summary>
        private void RebuildImageLists()
        {
            int firstIndex = firstImageComboBox.SelectedIndex;
            int secondIndex = secondImageComboBox.SelectedIndex;
            // The handlers are detached while the lists and indexes are swapped. Otherwise
            // resetting SelectedIndex would run OnChoiceChanged.
            firstImageComboBox.ImageListComboBoxSelectedIndexChanged -= new EventHandler(OnChoiceChanged);
            secondImageComboBox.ImageListComboBoxSelectedIndexChanged -= new EventHandler(OnChoiceChanged);
            firstImageList.Images.RemoveAt(firstImageList.Images.Count - 1);
            firstImageList.Images.RemoveAt(firstImageList.Images.Count - 1);
            firstImageList.Images.RemoveAt(firstImageList.Images.Count - 1);
            firstImageList.Images.RemoveAt(firstImageList.Images.Count - 1);
            firstImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23355)));
            firstImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23367)));
            firstImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23380)));
            firstImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23392)));
            largeImageList.Images.RemoveAt(largeImageList.Images.Count - 1);
            largeImageList.Images.RemoveAt(largeImageList.Images.Count - 1);
            largeImageList.Images.RemoveAt(largeImageList.Images.Count - 1);
            largeImageList.Images.RemoveAt(largeImageList.Images.Count - 1);
            largeImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23355)));
            largeImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23367)));
            largeImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23380)));
            largeImageList.Images.Add(CreateLabelBitmap(ResourceLoader.LookupString(23392)));
            // The lists are assigned again before the saved indexes are restored, so the combo
            // boxes show the new bitmaps.
            firstImageComboBox.ImageList = firstImageList;
            secondImageComboBox.ImageList = largeImageList;
            firstImageComboBox.SelectedIndex = firstIndex;
            secondImageComboBox.SelectedIndex = secondIndex;
            firstImageComboBox.ImageListComboBoxSelectedIndexChanged += new EventHandler(OnChoiceChanged);
            secondImageComboBox.ImageListComboBoxSelectedIndexChanged += new EventHandler(OnChoiceChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            // `base.Dispose` runs whether or not `disposing` is set, so the form base class always
            // gets to release its own resources.
            base.Dispose(disposing);
        }
    }
}
