using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Model = Tekla.Structures.Model.Model;
using Component = Tekla.Structures.Model.Component;

namespace CS_Calendar_day_Converter
{
    /// <summary>
    /// The handlers and helpers the other halves call or the Designer half wires, written from their callers.
    /// </summary>
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// The parts a component made (its children), read with their data.
        /// </summary>
        private List<ModelObject> GetChildParts(Component component)
        {
            List<ModelObject> parts = new List<ModelObject>();
            ModelObjectEnumerator children = component.GetChildren();
            while (children.MoveNext())
            {
                if (children.Current is Part)
                {
                    children.Current.Select();
                    parts.Add(children.Current);
                }
            }
            return parts;
        }

        /// <summary>
        /// Applies the chosen selection filter to the list: All adds every object of the filter,
        /// Included keeps only the parts in it, Excluded drops them.
        /// </summary>
        private void GetObjectByFilter(ref List<ModelObject> selectedParts, ref int progressCounter, ref int errorcounter, BackgroundWorker worker)
        {
            List<int> filterIds = new List<int>();
            List<ModelObject> filterObjects = new List<ModelObject>();
            ModelObjectEnumerator objects = model.GetModelObjectSelector().GetObjectsByFilterName(selectedFilterName);
            while (objects.MoveNext())
            {
                if (objects.Current == null)
                {
                    errorcounter++;
                    continue;
                }
                filterIds.Add(objects.Current.Identifier.ID);
                filterObjects.Add(objects.Current);
                worker.ReportProgress(progressCounter++);
            }
            if (filterMode == FilterMode.All)
            {
                foreach (ModelObject modelObject in filterObjects)
                    if (!selectedParts.Exists(p => p.Identifier.ID == modelObject.Identifier.ID) && modelObject.Select())
                        selectedParts.Add(modelObject);
            }
            else if (filterMode == FilterMode.Included)
                selectedParts.RemoveAll(p => !filterIds.Contains(p.Identifier.ID));
            else if (filterMode == FilterMode.Excluded)
                selectedParts.RemoveAll(p => filterIds.Contains(p.Identifier.ID));
        }

        /// <summary>
        /// Removes the selected rows' parts from the list (highest index first, as CollectSelectedRows orders them).
        /// </summary>
        private void DeleteSelectedParts(object sender, EventArgs e)
        {
            CollectSelectedRows();
            foreach (int index in selectedIds)
                calendarCore.DeletePart(index);
            selectedIds.Clear();
            RefreshRows(false);
        }

        /// <summary>
        /// Takes the attribute names and types from the options page and loads the parts in the background.
        /// </summary>
        private void OnLoadPartsClick(object sender, EventArgs e)
        {
            if (loadWorker.IsBusy)
                return;
            attributeNameA = dayNameTextBox1.Text;
            assemblyTimeName = assemblyTimeNameBox.Text;
            attributeNameC = dayNameTextBox3.Text;
            attributeNameD = calendarDayNameBox.Text;
            calendarDayType = (UDATYPES)Math.Max(0, calendarDayTypeBox.SelectedIndex);
            assemblyTimeType = (UDATYPES)Math.Max(0, assemblyTimeTypeBox.SelectedIndex);
            dayNrType = (UDATYPES)Math.Max(0, dayNrTypeBox.SelectedIndex);
            primaryOptionIndex = primaryOptionBox.SelectedIndex;
            partListMode = fromCalendarComboBox.SelectedIndex;
            if (filterComboBox.SelectedItem != null)
                selectedFilterName = filterComboBox.SelectedItem.ToString();
            busyLabel.Visible = true;
            progressBar.Visible = true;
            loadWorker.RunWorkerAsync(this);
        }

        private void OnCancelLoadClick(object sender, EventArgs e)
        {
            loadWorker.CancelAsync();
        }

        /// <summary>
        /// Writes the day numbers, assembly times and calendar days of the list back as user attributes.
        /// </summary>
        private void OnWriteClick(object sender, EventArgs e)
        {
            bool written = calendarCore.WriteUDADayNrs(dayNameTextBox3.Text, (UDATYPES)Math.Max(0, dayNrTypeBox.SelectedIndex));
            written &= calendarCore.WriteAssemblyTime(assemblyTimeNameBox.Text, (UDATYPES)Math.Max(0, assemblyTimeTypeBox.SelectedIndex));
            written &= calendarCore.WriteCalendarDay(calendarDayNameBox.Text);
            resultLabel.Text = written ? "OK" : "Error";
        }

        /// <summary>
        /// Plays the days: the pages of parts with the same day number within the spinners' range, one per timer tick.
        /// </summary>
        private void OnAutoplayClick(object sender, EventArgs e)
        {
            if (refreshTimer.Enabled)
            {
                ApplyFilter();
                return;
            }
            calendarCore.SortTableData(6, SortOrder.Ascending);
            RefreshRows(false);
            animatePages = calendarCore.GetSameDaynrs((int)minDayNrSpin.Value, (int)maxDayNrSpin.Value);
            currentPageIndex = 0;
            isRepresentationSet = false;
            actionButton.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("_autoplayStop_");
            refreshTimer.Start();
        }

        /// <summary>
        /// Converts the activity times into day numbers and calendar days: the parts, in order, fill each
        /// working day (ResolveWorkingDay) up to its work time (GetDayValue), from the start date on;
        /// each part gets the day it ends on. With a default work time of 0 nothing spills to a next day.
        /// </summary>
        private void OnConvertClick(object sender, EventArgs e)
        {
            calendarCore.SortTableDataToCalculate();
            DateTime day = ResolveWorkingDay(startDatePicker.Value.Date.AddDays(-1));
            int dayNr = 1;
            double rest = GetDayValue(day);
            foreach (DataCore data in calendarCore.dataCoreSort)
            {
                double time = data.activityTime;
                while (time > rest && defaultValueInput.Value > 0)
                {
                    time -= rest;
                    day = ResolveWorkingDay(day);
                    dayNr++;
                    rest = GetDayValue(day);
                }
                rest -= time;
                data.dayNr = dayNr;
                data.calendarDay = day;
                data.restTime = Math.Round(rest, 2);
                data.restTimeShow = true;
            }
            RefreshRows(false);
            int firstColumn = 0;
            int lastColumn = 0;
            GetColumnRange(ref firstColumn, ref lastColumn);
            SetNumericRanges(firstColumn, lastColumn);
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            OnNextPageClick(sender, e);
        }

        private void OnCalendarGridsChanged(object sender, EventArgs e)
        {
            SaveDatesToAttribute();
            SaveValuesToAttribute();
        }
    }
}
