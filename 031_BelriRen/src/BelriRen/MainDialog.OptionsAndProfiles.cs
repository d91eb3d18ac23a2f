/*
 * Ties a grid of groups (selectionGrid), a grid of parts (partsGrid, whose rows share indexes with
 * ViewState.Rows) and the Tekla model selection together, and keeps option controls and a profile
 * combo box in sync with shared settings. When grid rows are picked, selected indexes flow into
 * MarkedIds, are expanded into part-row indexes in HiddenIds, and are then selected and optionally
 * zoomed to in the model. When the model selection changes, the reverse happens. FlagThree guards
 * both directions, and each handler returns early while it is false. Profile names come from the
 * XML files in the firm folders named by the advanced options plus the model's own XS_FIRM folder.
 */
namespace BelriRen
{
    using pelnovel;
    using cs_Zoom;
    using pelnovel.ExceptionHandling;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.Datatype;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Point = Tekla.Structures.Geometry3d.Point;

    public partial class MainDialog : ApplicationFormBase
    {
		/// <summary>
		/// Paint handler that draws six black 2-pixel vertical lines, each placed at the running
		/// sum of column widths. For example, with idColumn 40 and descriptionColumn 100 the first
		/// line is at 142; adding calendarColumn2 60 and comboColumn3 60 puts the second at 262.
		/// Each later guide adds its own group of columns to the one before it, and every line runs
		/// from y = -100 down to the grid's height.
		/// </summary>
		private void DrawColumnGuides(object sender, PaintEventArgs e) {
			Pen pen = new Pen(System.Drawing.Color.FromArgb(0xff, 0, 0, 0), 2f);
			int firstGuide = (this.idColumn.Width + this.descriptionColumn.Width) + 2;
			int secondGuide = (this.calendarColumn2.Width + this.comboColumn3.Width) + firstGuide;
			int thirdGuide = this.categoryColumn.Width + secondGuide;
			int fourthGuide = (this.gridColumn24.Width + this.gridColumn25.Width) + this.depthColumn.Width;
			fourthGuide += (this.gridColumn27.Width + this.gridColumn28.Width) + thirdGuide;
			int fifthGuide = (this.gridColumn29.Width + this.endPointColumn.Width) + this.gridColumn31.Width;
			fifthGuide += this.gridColumn32.Width + this.gridColumn33.Width;
			fifthGuide += this.gridColumn34.Width + this.angleColumn.Width;
			fifthGuide += fourthGuide;
			int sixthGuide = (this.gridColumn36.Width + this.areaColumn.Width) + this.gridColumn38.Width;
			sixthGuide += (this.gridColumn39.Width + this.gridColumn40.Width) + fifthGuide;
			e.Graphics.DrawLine(pen, firstGuide, -100, firstGuide, this.selectionGrid.Height);
			e.Graphics.DrawLine(pen, secondGuide, -100, secondGuide, this.selectionGrid.Height);
			e.Graphics.DrawLine(pen, thirdGuide, -100, thirdGuide, this.selectionGrid.Height);
			e.Graphics.DrawLine(pen, fourthGuide, -100, fourthGuide, this.selectionGrid.Height);
			e.Graphics.DrawLine(pen, fifthGuide, -100, fifthGuide, this.selectionGrid.Height);
			e.Graphics.DrawLine(pen, sixthGuide, -100, sixthGuide, this.selectionGrid.Height);
			this.layoutPanel.Refresh();
		}

		/// <summary>
		/// Runs after rows are added: it sets FlagSix and moves the read-only lock onto the new
		/// last row.
		/// </summary>
		private void HandleRowsAdded(object a, DataGridViewRowsAddedEventArgs b) {
			int rowCount = this.selectionGrid.RowCount;
			if (rowCount > 0) {
				this.FlagSix = true;
				this.MarkLastRowReadOnly();
			}
		}

		/// <summary>
		/// Locks the six listed columns in the last row and unlocks the same columns in the row
		/// above it, so that among those columns only the final row stays read-only as rows are
		/// appended.
		/// </summary>
		private void MarkLastRowReadOnly() {
			try {
				int lastRow = this.selectionGrid.RowCount - 1;
				foreach (DataGridViewCell cell in this.selectionGrid.Rows[lastRow].Cells) {
					if (((((cell.ColumnIndex == this.calendarColumn2.Index) || (cell.ColumnIndex == this.comboColumn3.Index)) || (cell.ColumnIndex == this.gridColumn24.Index)) || ((cell.ColumnIndex == this.endPointColumn.Index) || (cell.ColumnIndex == this.gridColumn29.Index))) || (cell.ColumnIndex == this.gridColumn36.Index)) {
						cell.ReadOnly = true;
					}
				}
				// With a single row, lastRow - 1 is -1 and indexing throws. The empty catch
				// swallows this, so the last row stays locked and nothing is unlocked.
				foreach (DataGridViewCell cell2 in this.selectionGrid.Rows[lastRow - 1].Cells) {
					if (((((cell2.ColumnIndex == this.calendarColumn2.Index) || (cell2.ColumnIndex == this.comboColumn3.Index)) || (cell2.ColumnIndex == this.gridColumn24.Index)) || ((cell2.ColumnIndex == this.endPointColumn.Index) || (cell2.ColumnIndex == this.gridColumn29.Index))) || (cell2.ColumnIndex == this.gridColumn36.Index)) {
						cell2.ReadOnly = false;
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Turns a grid selection into a model selection in three steps whose order matters: read
		/// the selected group rows, expand them into part rows, then select and zoom using those
		/// part rows. FlagThree is false while this runs, so OnModelSelectionChanged and re-entrant
		/// calls of this handler do nothing. The finally block sets it back to true even after a
		/// failure.
		/// </summary>
		private void OnSelectionChanged2(object a, EventArgs b) {
			if (this.FlagThree) {
				try {
					this.FlagThree = false;
					this.CollectSelectedRowIndexes2();
					this.MapSelectedIndexesToGrid();
					this.SelectObjectsAndZoom();
				} catch (Exception exception) {
					// After any failure the part selection is cleared, and errors from clearing it
					// are ignored as well.
					try {
						this.ClearRowSelection();
					} catch {
					}
				} finally {
					this.FlagThree = true;
				}
			}
		}

		/// <summary>
		/// Fills MarkedIds with the indexes of the selected selectionGrid rows in descending order.
		/// For example, selected rows 3, 0 and 5 give [5, 3, 0].
		/// </summary>
		private void CollectSelectedRowIndexes2() {
			this.MarkedIds.Clear();
			for (int i = 0; i < this.selectionGrid.SelectedRows.Count; i++) {
				this.MarkedIds.Add(this.selectionGrid.SelectedRows[i].Index);
			}
			this.MarkedIds.Sort();
			this.MarkedIds.Reverse();
		}

		/// <summary>
		/// Treats each MarkedIds entry as an index into ViewState.Groups and collects every
		/// ViewState row whose GroupNumber equals that group's Number. Those indexes are then
		/// selected in partsGrid, which relies on partsGrid rows lining up with ViewState.Rows.
		/// </summary>
		private void MapSelectedIndexesToGrid() {
			this.HiddenIds.Clear();
			foreach (int groupIndex in this.MarkedIds) {
				for (int j = 0; j < this.ViewState.Rows.Count; j++) {
					int? rowGroup = this.ViewState.Rows[j].GroupNumber;
					int groupNumber = this.ViewState.Groups[groupIndex].Number;
					// A row with no GroupNumber never matches, even when the group's Number is 0.
					if ((rowGroup.GetValueOrDefault() == groupNumber) && rowGroup.HasValue) {
						this.HiddenIds.Add(j);
					}
				}
			}
			this.HiddenIds.Sort();
			this.HiddenIds.Reverse();
			this.ClearRowSelection();
			for (int i = 0; i < this.HiddenIds.Count; i++) {
				this.partsGrid.Rows[this.HiddenIds[i]].Selected = true;
			}
			if (this.HiddenIds.Count > 0) {
				// Leaves HiddenIds in ascending order and scrolls to the lowest row. For example,
				// if group 2 (Number 7) owns rows 4 and 5 and group 0 owns row 1, then [4, 5, 1]
				// is sorted to [5, 4, 1] for selecting, reversed to [1, 4, 5], and partsGrid
				// scrolls to row 1.
				this.HiddenIds.Reverse();
				this.partsGrid.FirstDisplayedScrollingRowIndex = this.HiddenIds[0];
			}
		}

		/// <summary>
		/// Does the reverse of MapSelectedIndexesToGrid. It gathers the distinct group numbers of
		/// the part rows in HiddenIds (a missing number counts as 0), then selects exactly the
		/// selectionGrid rows whose id cell holds one of those numbers, scrolling to the first such
		/// row in grid order.
		/// </summary>
		private void RestoreRowSelection() {
			List<int> groupNumbers = new List<int>();
			foreach (int rowIndex in this.HiddenIds) {
				int groupNumber = this.ViewState.Rows[rowIndex].GroupNumber.GetValueOrDefault();
				bool found = false;
				foreach (int listedNumber in groupNumbers) {
					if (listedNumber == groupNumber) {
						found = true;
						break;
					}
				}
				if (!found) {
					groupNumbers.Add(groupNumber);
				}
			}
			groupNumbers.Sort();
			bool firstMatch = true;
			foreach (DataGridViewRow row in this.selectionGrid.Rows) {
				if (row.Cells[this.idColumn.Index].Value != null) {
					// Unboxing requires the id cell to hold a boxed int, and any other type throws
					// here.
					int cellNumber = (int) row.Cells[this.idColumn.Index].Value;
					bool found = false;
					foreach (int number in groupNumbers) {
						if (number == cellNumber) {
							found = true;
							if (firstMatch) {
								firstMatch = false;
								this.selectionGrid.FirstDisplayedScrollingRowIndex = row.Index;
							}
							break;
						}
					}
					row.Selected = found;
				} else {
					row.Selected = false;
				}
			}
		}

		/// <summary>
		/// Removes every group returned by GetSelectedGroupIds from ViewState, then rebuilds both
		/// grids.
		/// </summary>
		private void OnApplyClick(object obj0, EventArgs e)
		{
			this.FlagSix = true;
			foreach (int id in this.GetSelectedGroupIds())
			{
				this.ViewState.RemoveGroup(id);
			}
			this.RefreshGrids(true);
		}

		private void OnSaveClick(object obj0, EventArgs e)
		{
			DialogResult ret = DialogResult.Yes;
			// Asks for confirmation only when groups exist. With no groups, ret stays Yes and the
			// arrangement runs without a prompt.
			if (this.ViewState.Groups.Count > 0)
			{
				ret = MessageBox.Show(LocalizeForm.Localization.GetText("Copy to all Selected objects?") + "\n" + LocalizeForm.Localization.GetText("Warning : Adding TSObject(user) !!"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
			// endCombo4 index 1 selects IO and index 2 selects TSObject_User. Any other index,
			// including -1 for no selection, keeps TSObject.
			PartListBuilder.ArrangeMode iO = PartListBuilder.ArrangeMode.TSObject;
			switch (this.endCombo4.SelectedIndex)
			{
				case 1:
					iO = PartListBuilder.ArrangeMode.IO;
					break;

				case 2:
					iO = PartListBuilder.ArrangeMode.TSObject_User;
					break;
			}
			if (ret == DialogResult.Yes)
			{
				this.ViewState.ArrangeRows(iO);
				this.RefreshGrids(true);
				this.FlagFive = true;
			}
		}

		private void OnRefreshClick(object a, EventArgs b)
		{
			this.LoadProfiles(false);
		}

		private void OnTypeFilterChanged(object a, EventArgs b)
		{
			// An index outside 0 to 2, such as -1, leaves FilterMode unchanged.
			switch (this.optionCombo2.SelectedIndex)
			{
				case 0:
					this.FilterMode = TypeFilters.None;
					break;

				case 1:
					this.FilterMode = TypeFilters.Exclude;
					break;

				case 2:
					this.FilterMode = TypeFilters.Only;
					break;
			}
		}

		private void OnFilterEnabledChanged(object a, EventArgs b)
		{
			// Only index 0 disables the filter text, so every other index, including -1, enables
			// it.
			if (this.filterEnableComboBox.SelectedIndex == 0)
			{
				this.filterTextBox.Enabled = false;
			}
			else
			{
				this.filterTextBox.Enabled = true;
			}
		}

		private void OnVolumeTypeChanged(object a, EventArgs b)
		{
			// Index 0 means TSVolume and every other index means BoxVolume. The grids are then
			// refreshed with false so that volumes reflect the new kind.
			switch (this.dateCombo.SelectedIndex)
			{
				case 0:
					VolumeKind = TypeOfVolume.TSVolume;
					break;

				default:
					VolumeKind = TypeOfVolume.BoxVolume;
					break;
			}
			this.RefreshGrids(false);
		}

		/// <summary>
		/// This handler and the ones like it push a text box value into a VolumeTotals default on
		/// each change. Text that does not parse under the current culture, such as "12a" or an
		/// empty box, throws, the exception is swallowed, and the previous default stays in place.
		/// </summary>
		private void OnFirstIntChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultNumber = int.Parse(this.dateTextBox1.Text);
			}
			catch
			{
			}
		}

		private void OnNameChanged(object sender, EventArgs e)
		{
			VolumeTotals.DefaultName = this.dateTextBox2.Text;
		}

		private void OnDateChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultDate = this.datePicker.Value;
			}
			catch
			{
			}
		}

		private void OnFirstDoubleChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultCapacity = double.Parse(this.dateTextBox3.Text);
			}
			catch
			{
			}
		}

		private void OnSecondDoubleChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultBase = double.Parse(this.dateTextBox5.Text);
			}
			catch
			{
			}
		}

		private void OnThirdDoubleChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultPercent = double.Parse(this.dateTextBox4.Text);
			}
			catch
			{
			}
		}

		private void OnSecondIntChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultLimit = int.Parse(this.dateTextBox6.Text);
			}
			catch
			{
			}
		}

		private void OnFourthDoubleChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultWidthLimit = double.Parse(this.fourthDoubleTextBox.Text);
			}
			catch
			{
			}
		}

		private void OnFifthDoubleChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultDepthLimit = double.Parse(this.fifthDoubleTextBox.Text);
			}
			catch
			{
			}
		}

		private void OnSixthDoubleChanged(object sender, EventArgs e)
		{
			try
			{
				VolumeTotals.DefaultHeightLimit = double.Parse(this.sixthDoubleTextBox.Text);
			}
			catch
			{
			}
		}

		private void RefreshModelPath()
		{
			// PendingMessage holds the model path used later by BuildProfileList to read the
			// XS_FIRM folder.
			// Both calls marshal to the UI thread and run in order, so model info is refreshed
			// before the profile list is rebuilt.
			base.Invoke(new MethodInvoker(this.UpdateModelInfo));
			this.PendingMessage = this.ActiveModelInfo.ModelPath;
			base.Invoke(new MethodInvoker(this.ReloadProfiles));
		}

		/// <summary>
		/// Reads fresh model info, so RefreshModelPath then copies the current ModelPath into
		/// PendingMessage. It calls the image handler directly with null arguments.
		/// </summary>
		private void UpdateModelInfo()
		{
			this.ActiveModelInfo = this.CurrentModel.GetInfo();
			this.WriteResourceFiles();
			this.OnImageSelectionChanged(null, null);
		}

		/// <summary>
		/// Returns the sorted, duplicate-free names (without extension) of the files named
		/// "name.xml" found in the given folders and in the model's XS_FIRM folder. A folder that
		/// cannot be read, such as an empty entry left by splitting the options, is skipped.
		/// </summary>
		private List<string> BuildProfileList(List<string> folders)
		{
			List<string> profiles = new List<string>();
			List<string> files = new List<string>();
			// Sorts and removes duplicates in the caller's list itself, so LoadProfiles' NameList
			// is changed by this call.
			folders.Sort();
			int nextFolder = 0;
			for (int i = 0; i < folders.Count; i++)
			{
				nextFolder = i + 1;
				if (nextFolder == folders.Count)
				{
					nextFolder = 0;
				}
				// After sorting, equal entries sit next to each other, and each duplicate is
				// removed before i steps back. For example, [b, a, b] becomes [a, b, b], and index
				// 1 equals index 2, giving [a, b]. At the last index the comparison wraps to index
				// 0, which matches only when every entry is equal.
				if ((folders[i] == folders[nextFolder]) && (i != nextFolder))
				{
					folders.RemoveAt(i);
					i--;
				}
			}
			foreach (string folder in folders)
			{
				try
				{
					// files is cleared after each folder so files are never listed twice. A folder
					// that cannot be read is skipped, and so are any of its files after the
					// failure.
					files.AddRange(Directory.GetFiles(folder));
					foreach (string file in files)
					{
						// The file name is the last '\\'-separated part, and it must split on '.'
						// into exactly two parts with the extension XML in any case.
						// "C:\f\beam.xml" gives "beam", while "beam.v2.xml" is rejected.
						List<string> pathParts = new List<string>(file.Split(new char[] { '\\' }));
						if ((pathParts.Count > 0) && (pathParts[pathParts.Count - 1] != ""))
						{
							List<string> nameParts = new List<string>(pathParts[pathParts.Count - 1].Split(new char[] { '.' }));
							if ((nameParts.Count == 2) && (nameParts[1].ToUpper() == "XML"))
							{
								profiles.Add(nameParts[0]);
							}
						}
					}
					files.Clear();
				}
				catch
				{
				}
			}
			try
			{
				// PendingMessage holds the model path set by RefreshModelPath. When it is null the
				// path becomes "\XS_FIRM".
				files.AddRange(Directory.GetFiles(this.PendingMessage + @"\XS_FIRM"));
				foreach (string file in files)
				{
					List<string> pathParts = new List<string>(file.Split(new char[] { '\\' }));
					if ((pathParts.Count > 0) && (pathParts[pathParts.Count - 1] != ""))
					{
						List<string> nameParts = new List<string>(pathParts[pathParts.Count - 1].Split(new char[] { '.' }));
						if ((nameParts.Count == 2) && (nameParts[1].ToUpper() == "XML"))
						{
							profiles.Add(nameParts[0]);
						}
					}
				}
			}
			catch
			{
			}
			profiles.Sort();
			int nextProfile = 0;
			// Uses the same adjacent-duplicate removal as for the folders, so a profile found in
			// several folders is listed once.
			for (int i = 0; i < profiles.Count; i++)
			{
				nextProfile = i + 1;
				if (nextProfile == profiles.Count)
				{
					nextProfile = 0;
				}
				if ((profiles[i] == profiles[nextProfile]) && (i != nextProfile))
				{
					profiles.RemoveAt(i);
					i--;
				}
			}
			return profiles;
		}

		private void ReloadProfiles()
		{
			this.LoadProfiles(true);
		}

		/// <summary>
		/// With reloadSettings true, it rereads the firm folder options into NameList, refills the
		/// combo box and selects the default entry. With false, it refills the combo box from the
		/// current NameList and tries to reselect the entry that was selected before the refill.
		/// </summary>
		private void LoadProfiles(bool reloadSettings)
		{
			if (reloadSettings)
			{
				string firmFolders = "";
				string systemFirmFolders = "";
				string projectFirmFolders = "";
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref firmFolders);
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SYSTEM_FIRM", ref systemFirmFolders);
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_PROJECT_FIRM", ref projectFirmFolders);
				this.NameList.Clear();
				// Each option may list several folders separated by ';', and all three lists are
				// joined into NameList.
				this.NameList.AddRange(firmFolders.Split(new char[] { ';' }));
				this.NameList.AddRange(systemFirmFolders.Split(new char[] { ';' }));
				this.NameList.AddRange(projectFirmFolders.Split(new char[] { ';' }));
				this.nameFilterBox.Items.Clear();
				this.nameFilterBox.Items.AddRange(this.BuildProfileList(this.NameList).ToArray());
				this.ClearProfileSelection();
			}
			else
			{
				List<string> collection = new List<string>();
				for (int i = 0; i < this.nameFilterBox.Items.Count; i++)
				{
					collection.Add(this.nameFilterBox.Items[i].ToString());
				}
				// When nothing is selected, SelectedItem is null and no profile is remembered.
				this.PartsPathText = this.nameFilterBox.SelectedItem == null ? null : this.nameFilterBox.SelectedItem.ToString();
				List<string> builtProfiles = this.BuildProfileList(new List<string>());
				for (int i = 0; i < builtProfiles.Count; i++)
				{
					collection.Remove(builtProfiles[i]);
				}
				collection.AddRange(builtProfiles);
				collection.Sort();
				this.nameFilterBox.Items.Clear();
				this.nameFilterBox.Items.AddRange(this.BuildProfileList(this.NameList).ToArray());
				// Reselects the remembered name. If the assignment throws, SelectProfile falls
				// back to the default entry.
				this.SelectProfile(this.PartsPathText);
			}
		}

		/// <summary>
		/// Selects a fixed default name, and any exception is ignored.
		/// </summary>
		private void ClearProfileSelection()
		{
			try
			{
				this.nameFilterBox.SelectedItem = "ACME";
			}
			catch
			{
			}
		}

		private void SelectProfile(string a)
		{
			try
			{
				this.nameFilterBox.SelectedItem = a;
			}
			catch
			{
				this.ClearProfileSelection();
			}
		}

		/// <summary>
		/// Compares the two points by their distance from the origin. For example, (3,4,0) has
		/// length 5 and (0,0,2) has length 2, so the result is GT(5, 2). If a's length is infinite
		/// the result is false, and this is checked before b's, so two infinite lengths also give
		/// false.
		/// </summary>
		private bool IsPointGreater(Point a, Point b)
		{
			double lengthA = Math.Sqrt(((a.X * a.X) + (a.Y * a.Y)) + (a.Z * a.Z));
			double lengthB = Math.Sqrt(((b.X * b.X) + (b.Y * b.Y)) + (b.Z * b.Z));
			if (double.IsInfinity(lengthA))
			{
				return false;
			}
			if (double.IsInfinity(lengthB))
			{
				return true;
			}
			return pelnovel.Compare.GT(lengthA, lengthB);
		}

		/// <summary>
		/// Collects the source objects of the part rows in HiddenIds. When IsLoaded it selects them
		/// in the model, and otherwise it stores them as selected flags in ViewState. If
		/// advancedCheckBox is checked it also zooms to their combined bounding box, and finally it
		/// commits the model.
		/// </summary>
		private void SelectObjectsAndZoom()
		{
			Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
			ArrayList selection = new ArrayList();
			List<ModelObject> zoomObjects = new List<ModelObject>();
			AABB bounds = new AABB();
			bounds.MaxPoint = new Point(0.0, 0.0, 0.0);
			bounds.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			for (int i = 0; i < this.HiddenIds.Count; i++)
			{
				// One index past the end of ViewState.Rows ends the method before any selecting,
				// zooming or committing happens.
				if (this.HiddenIds[i] >= this.ViewState.Rows.Count)
				{
					return;
				}
				selection.Add(this.ViewState.Rows[this.HiddenIds[i]].SourceObject);
				if (this.advancedCheckBox.Checked)
				{
					zoomObjects.Add(this.ViewState.Rows[this.HiddenIds[i]].SourceObject);
				}
			}
			if (!this.IsLoaded)
			{
				this.ViewState.SetSelectedFlags(this.HiddenIds);
			}
			if (this.advancedCheckBox.Checked)
			{
				bounds = this.GetSelectionBounds(zoomObjects);
				// The interval is scaled by 10, rounded to the nearest even integer by
				// Convert.ToInt32, then multiplied by 7. For example, 1.5 gives 15 × 7 = 105, and
				// 0.25 gives 2.5, which rounds to 2, so 14.
				Zoom.GlobarTime = Convert.ToInt32(this.intervalNumeric.Value * 10M) * 7;
				Zoom.MoveOnBoundimgBox(bounds);
			}
			if (this.IsLoaded)
			{
				selector.Select(selection);
			}
			this.CurrentModel.CommitChanges();
		}

		/// <summary>
		/// Merges the per-object boxes axis by axis using pelnovel.Compare. An empty list returns
		/// the starting box, whose MinPoint is double.MaxValue and MaxPoint is double.MinValue,
		/// which is inverted.
		/// </summary>
		private AABB GetSelectionBounds(List<ModelObject> a)
		{
			AABB currentBoundingBox = new AABB();
			currentBoundingBox.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			currentBoundingBox.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
			foreach (ModelObject modelObject in a)
			{
				AABB objectBounds = this.GetObjectBounds(modelObject);
				if (pelnovel.Compare.GT(objectBounds.MaxPoint.X, currentBoundingBox.MaxPoint.X))
				{
					currentBoundingBox.MaxPoint.X = objectBounds.MaxPoint.X;
				}
				if (pelnovel.Compare.GT(objectBounds.MaxPoint.Y, currentBoundingBox.MaxPoint.Y))
				{
					currentBoundingBox.MaxPoint.Y = objectBounds.MaxPoint.Y;
				}
				if (pelnovel.Compare.GT(objectBounds.MaxPoint.Z, currentBoundingBox.MaxPoint.Z))
				{
					currentBoundingBox.MaxPoint.Z = objectBounds.MaxPoint.Z;
				}
				if (pelnovel.Compare.LT(objectBounds.MinPoint.X, currentBoundingBox.MinPoint.X))
				{
					currentBoundingBox.MinPoint.X = objectBounds.MinPoint.X;
				}
				if (pelnovel.Compare.LT(objectBounds.MinPoint.Y, currentBoundingBox.MinPoint.Y))
				{
					currentBoundingBox.MinPoint.Y = objectBounds.MinPoint.Y;
				}
				// This is the same minimum-Z merge as for the other axes, written as a skip when
				// the value is not lower.
				if (!pelnovel.Compare.LT(objectBounds.MinPoint.Z, currentBoundingBox.MinPoint.Z))
				{
					continue;
				}
				currentBoundingBox.MinPoint.Z = objectBounds.MinPoint.Z;
			}
			return currentBoundingBox;
		}

		/// <summary>
		/// Chooses how to get the bounds by exact runtime type, so a subclass of a listed type
		/// falls through to the Part cast. Reference models and reference objects read
		/// BOUNDING_BOX_* report properties, while pours and parts use their solid's extreme
		/// points.
		/// </summary>
		private AABB GetObjectBounds(ModelObject a)
		{
			AABB currentBoundingBox = new AABB();
			currentBoundingBox.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			currentBoundingBox.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
			Type type = a.GetType();
			Point minPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			Point maxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
			if (type == typeof(ReferenceModel))
			{
				ReferenceModel model = (ReferenceModel) a;
				model.GetReportProperty("BOUNDING_BOX_MINX", ref minPoint.X);
				model.GetReportProperty("BOUNDING_BOX_MINY", ref minPoint.Y);
				model.GetReportProperty("BOUNDING_BOX_MINZ", ref minPoint.Z);
				model.GetReportProperty("BOUNDING_BOX_MAXX", ref maxPoint.X);
				model.GetReportProperty("BOUNDING_BOX_MAXY", ref maxPoint.Y);
				model.GetReportProperty("BOUNDING_BOX_MAXZ", ref maxPoint.Z);
			}
			else if (type == typeof(ReferenceModelObject))
			{
				ReferenceModelObject referenceObject = (ReferenceModelObject) a;
				referenceObject.GetReportProperty("BOUNDING_BOX_MINX", ref minPoint.X);
				referenceObject.GetReportProperty("BOUNDING_BOX_MINY", ref minPoint.Y);
				referenceObject.GetReportProperty("BOUNDING_BOX_MINZ", ref minPoint.Z);
				referenceObject.GetReportProperty("BOUNDING_BOX_MAXX", ref maxPoint.X);
				referenceObject.GetReportProperty("BOUNDING_BOX_MAXY", ref maxPoint.Y);
				referenceObject.GetReportProperty("BOUNDING_BOX_MAXZ", ref maxPoint.Z);
			}
			else if (type == typeof(PourObject))
			{
				Solid solid = ((PourObject) a).GetSolid();
				minPoint = solid.MinimumPoint;
				maxPoint = solid.MaximumPoint;
			}
			else if (type == typeof(Assembly))
			{
				Assembly assembly = (Assembly) a;
				List<Part> parts = new List<Part>();
				// An assembly's box is the union of the solids of the parts gathered by
				// CollectParts. Its minPoint and maxPoint keep their sentinels, so the merge below
				// leaves this result unchanged. An assembly with no parts returns the inverted
				// starting box.
				this.CollectParts(assembly, ref parts);
				foreach (Part part in parts)
				{
					Solid solid = part.GetSolid();
					if (pelnovel.Compare.GT(solid.MaximumPoint.X, currentBoundingBox.MaxPoint.X))
					{
						currentBoundingBox.MaxPoint.X = solid.MaximumPoint.X;
					}
					if (pelnovel.Compare.GT(solid.MaximumPoint.Y, currentBoundingBox.MaxPoint.Y))
					{
						currentBoundingBox.MaxPoint.Y = solid.MaximumPoint.Y;
					}
					if (pelnovel.Compare.GT(solid.MaximumPoint.Z, currentBoundingBox.MaxPoint.Z))
					{
						currentBoundingBox.MaxPoint.Z = solid.MaximumPoint.Z;
					}
					if (pelnovel.Compare.LT(solid.MinimumPoint.X, currentBoundingBox.MinPoint.X))
					{
						currentBoundingBox.MinPoint.X = solid.MinimumPoint.X;
					}
					if (pelnovel.Compare.LT(solid.MinimumPoint.Y, currentBoundingBox.MinPoint.Y))
					{
						currentBoundingBox.MinPoint.Y = solid.MinimumPoint.Y;
					}
					if (pelnovel.Compare.LT(solid.MinimumPoint.Z, currentBoundingBox.MinPoint.Z))
					{
						currentBoundingBox.MinPoint.Z = solid.MinimumPoint.Z;
					}

				}
			}
			else
			{
				Solid solid = ((Part) a).GetSolid();
				minPoint = solid.MinimumPoint;
				maxPoint = solid.MaximumPoint;
			}
			// For every type except an assembly this copies minPoint and maxPoint into the
			// sentinel box, because any finite value beats double.MinValue and double.MaxValue.
			if (pelnovel.Compare.GT(maxPoint.X, currentBoundingBox.MaxPoint.X))
			{
				currentBoundingBox.MaxPoint.X = maxPoint.X;
			}
			if (pelnovel.Compare.GT(maxPoint.Y, currentBoundingBox.MaxPoint.Y))
			{
				currentBoundingBox.MaxPoint.Y = maxPoint.Y;
			}
			if (pelnovel.Compare.GT(maxPoint.Z, currentBoundingBox.MaxPoint.Z))
			{
				currentBoundingBox.MaxPoint.Z = maxPoint.Z;
			}
			if (pelnovel.Compare.LT(minPoint.X, currentBoundingBox.MinPoint.X))
			{
				currentBoundingBox.MinPoint.X = minPoint.X;
			}
			if (pelnovel.Compare.LT(minPoint.Y, currentBoundingBox.MinPoint.Y))
			{
				currentBoundingBox.MinPoint.Y = minPoint.Y;
			}
			if (pelnovel.Compare.LT(minPoint.Z, currentBoundingBox.MinPoint.Z))
			{
				currentBoundingBox.MinPoint.Z = minPoint.Z;
			}
			return currentBoundingBox;
		}

		/// <summary>
		/// Mirrors the model selection into partsGrid. It clears the grid selection, then selects
		/// the row of each selected object that ViewState knows. Errors for one object are ignored
		/// so that the remaining objects are still processed.
		/// </summary>
		private void OnModelSelectionChanged()
		{
			if (this.FlagThree)
			{
				ModelObjectEnumerator selectedObjects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
				this.ClearRowSelection();
				bool firstMatch = true;
				while (selectedObjects.MoveNext())
				{
					if (selectedObjects.Current != null)
					{
						try
						{
							int rowIndex = this.ViewState.FindRowIndex(selectedObjects.Current.Identifier.ID);
							// FindRowIndex gives a negative value for objects that have no row,
							// and those objects are skipped.
							if (rowIndex >= 0)
							{
								this.partsGrid.Rows[rowIndex].Selected = true;
								if (firstMatch)
								{
									// Only the first matched row index is passed to
									// firstSelectedDelegate, which runs on the UI thread.
									base.Invoke(this.firstSelectedDelegate, new object[] { rowIndex });
									firstMatch = false;
								}
							}
						}
						catch
						{
						}
					}
				}
			}
		}
	}
}
