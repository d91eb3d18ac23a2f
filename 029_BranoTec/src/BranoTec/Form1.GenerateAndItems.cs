/*
 * Handles the form's export workflow and keeps its list of chosen report items in step with the
 * stored text boxes. OnGenerateClicked copies the form's settings into static fields on Excel,
 * ReportBuilder and PropertyComparer, then starts RunExport on exportThread, or aborts it if it is
 * already running. LoadItemList rebuilds the available and chosen lists from the per-type boxes
 * and from four boxes that hold user-defined items. OnAddItemClicked, AppendItemText,
 * RemoveItemText and SetItemText write every change back to those boxes through SetAttributeValue,
 * which is how choices carry over to the next LoadItemList.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace BranoTec
{
	public partial class Form1 : ApplicationFormBase
	{
		/// <summary>
		/// Rewrites only the file-name part of the path, keeping the directory. If the name
		/// contains the StringTable entry, the user is asked first, and answering anything but Yes
		/// returns the path unchanged. Otherwise each occurrence is replaced by the second entry. A
		/// name without the entry comes back unchanged, rebuilt with the platform separator.
		/// </summary>
		private string BuildOutputPath(string value)
		{
			string file = Path.GetFileName(value);
			string newDir = Path.GetDirectoryName(value);
			if (file.Contains(StringTable.aey(34996)))
			{
				if (MessageBox.Show(file + StringTable.aey(34996) + base.Localization.GetText(StringTable.aey(33206)), base.Localization.GetText(StringTable.aey(33238)), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
				{
					return string.Concat(newDir, Path.DirectorySeparatorChar, file);
				}
			}
			file = file.Replace(StringTable.aey(34996), StringTable.aey(33265));
			return string.Concat(newDir, Path.DirectorySeparatorChar, file);
		}

		/// <summary>
		/// Checks the whole string against the invalid path characters before calling
		/// Path.GetFileName on it. The stricter file-name set, which includes directory separators,
		/// is applied only to the name part, so a normal folder path is not rejected.
		/// </summary>
		private bool HasInvalidChars(string value)
		{
			char[] invalidFileChars = Path.GetInvalidFileNameChars();
			char[] invalidPathChars = Path.GetInvalidPathChars();
			foreach (char c in invalidPathChars)
			{
				if (value.Contains(c.ToString()))
				{
					return true;
				}
			}
			string fileName = Path.GetFileName(value);
			foreach (char c2 in invalidFileChars)
			{
				if (fileName.Contains(c2.ToString()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Acts as a start/stop toggle. Each early return leaves the export unstarted without a
		/// message, except the empty-selection case, which sets the status label.
		/// </summary>
		private void OnGenerateClicked(object sender, EventArgs e)
		{
			firstFilter = firstFilterCombo.Text;
			secondFilter = faceAreaCombo.Text;

			if (gradeEntries.Count == 0)
			{
				statusLabel.Text = base.Localization.GetText(StringTable.aey(33267));
				return;
			}

			// Unit index 0 reads the interval from distanceTextBox and any other index reads it
			// from exportPathBox. OnUnitSelectionChanged shows only exportPathBox for index 1, so
			// for indices other than 0 and 1 the value is read from a hidden box.
			if (unitComboBox.SelectedIndex == 0)
			{
				if (distanceTextBox.Text == StringTable.aey(35258))
				{
					return;
				}
				// An empty interval box falls back to 500. Any other text that is not a number,
				// such as a lone ".", leaves the export unstarted.
				if (distanceTextBox.Text == "")
				{
					ReportBuilder.ScanInterval = 500;
				}
				else
				{
					double interval;
					if (!double.TryParse(distanceTextBox.Text, out interval))
					{
						return;
					}
					ReportBuilder.ScanInterval = interval;
				}
			}
			else
			{
				if (exportPathBox.Text == StringTable.aey(35258))
				{
					return;
				}
				double secondInterval;
				if (!double.TryParse(exportPathBox.Text, out secondInterval))
				{
					return;
				}
				ReportBuilder.ScanInterval = secondInterval;
			}

			// Settings are passed through static fields rather than arguments. They must all be
			// set before exportThread starts, because RunExport runs on that thread and reads them
			// there.
			Excel.PictureHeight = layoutSecondCombo.SelectedIndex;
			Excel.VerticalPixels = layoutCombo.SelectedIndex;
			Excel.MinProportionFactor = (double)detailNumeric.Value;
			Excel.nrAllObjects = 1;
			Excel.decLength = (int) lengthNumeric.Value;
			Excel.decSurface = (int) spacingThirdUpDown.Value;
			Excel.decWeight = (int) spacingSecondUpDown.Value;
			Excel.decAngle = (int) anglesNumeric.Value;
			Excel.angleCut = finishCombo.SelectedIndex;
			Excel.selectedItems = gradeEntries;

			// Caption index 1, 2 or 3 picks tagBox, commentBox or notesBox as the default
			// material. Any other index, including -1, clears it.
			if (captionCombo.SelectedIndex == 1)
			{
				Excel.defaultMaterial = tagBox.Text;
			}
			else
			{
				if (captionCombo.SelectedIndex == 2)
				{
					Excel.defaultMaterial = commentBox.Text;
				}
				else
				{
					if (captionCombo.SelectedIndex == 3)
					{
						Excel.defaultMaterial = notesBox.Text;
					}
					else
					{
						Excel.defaultMaterial = "";
					}
				}
			}
			Excel.showAngleShapes = coatingCombo.SelectedIndex != 1;
			Excel.exceptRectangle = crossSectionCombo.SelectedIndex == 1;
			Excel.groupByFirst = autoCheck.Checked;
			Excel.showSubTotals = manualCheck.Checked;
			Excel.showTotals = showGridCheck.Checked;
			Excel.exportBeamsAndCols = autoNumberCheck.Checked;
			Excel.exportPlates = faceAreaCheck.Checked;

			// Captures the current sort order once, for the comparer the export will use.
			PropertyComparer.criteriumOrder = GetSortOrder();

			ReportBuilder.PageCount = unitComboBox.SelectedIndex;
			ReportBuilder.SelectionMode = partFilterCombo.SelectedIndex;
			ReportBuilder.PageLimit = formatCombo.SelectedIndex;
			ReportBuilder.ReportAssemblies = includeBracesCheck.Checked;
			ReportBuilder.ReportHoles = includePlatesCheck.Checked;
			ReportBuilder.ReportCuts = includeColumnsCheck.Checked;
			ReportBuilder.ReportMarks = includeBeamsCheck.Checked;
			ReportBuilder.HoleMode = gradeCombo.SelectedIndex;
			ReportBuilder.CutMode = materialCombo.SelectedIndex;
			ReportBuilder.LineSpacing = sortCombo.SelectedIndex;
			ReportBuilder.ColumnWidth = orientationCombo.SelectedIndex;

			// Empty boxes fall back to fixed StringTable defaults. These two boxes can only be
			// edited while sortCombo or orientationCombo is at index 0, but a value left in a
			// disabled box is still used.
			if (heightTextBox.Text == "")
			{
				ReportBuilder.ReportTemplate = StringTable.aey(34664);
			}
			else
			{
				ReportBuilder.ReportTemplate = heightTextBox.Text;
			}
			if (widthTextBox.Text == "")
			{
				ReportBuilder.OutputFolder = StringTable.aey(34658);
			}
			else
			{
				ReportBuilder.OutputFolder = widthTextBox.Text;
			}

			// An empty or invalid output path is left as typed. Only a valid one is passed through
			// BuildOutputPath, which may prompt the user.
			if ((outputFileBox.Text.Length > 0) && !HasInvalidChars(outputFileBox.Text))
			{
				outputFileBox.Text = BuildOutputPath(outputFileBox.Text);
			}
			// The builder is created before the running check, so a click that stops the export
			// still replaces the exporter.
			exporter = new ReportBuilder(getForm());
			// exportThread must already hold a Thread object here, since IsAlive is read before
			// any new thread is made. On stop, the work plane saved in savePlane is restored and
			// committed, the workbook is closed and the progress UI is reset.
			if (exportThread.IsAlive)
			{
				exportThread.Abort();
				ReportBuilder.ReleaseCom(exportThread);
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(savePlane);
				model.CommitChanges();
				CloseExcelWorkbook();
				setLabel1(base.Localization.GetText(StringTable.aey(34311)) + StringTable.aey(34879));
				setButtonText(base.Localization.GetText(StringTable.aey(34315)));
				setProgress(0);
				return;
			}

			// A finished thread cannot be restarted, so each run gets a new Thread. The button
			// text is changed before Start, so it already reads as a stop action while the export
			// runs.
			exportThread = new Thread(new ThreadStart(RunExport));
			setButtonText(base.Localization.GetText(StringTable.aey(33050)));
			exportThread.Start();
		}

		/// <summary>
		/// Filters typing for a numeric box, but the duplicate check always looks at
		/// distanceTextBox, whichever control raised the event. Digits and '.' pass. Other
		/// printable characters are swallowed. Characters below space, such as backspace, pass so
		/// editing keys still work.
		/// </summary>
		private void OnNumericKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.' && distanceTextBox.Text.Contains(StringTable.aey(34879)))
			{
				e.Handled = true;
				return;
			}
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				return;
			}
			if (e.KeyChar == '.')
			{
				return;
			}
			if (e.KeyChar >= ' ')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Index 1 shows the export-path label and box and hides the distance box. Every other
		/// index, including -1, does the opposite.
		/// </summary>
		private void OnUnitSelectionChanged(object sender, EventArgs e)
		{
			if (unitComboBox.SelectedIndex == 1)
			{
				exportPathLabel.Visible = true;
				exportPathBox.Visible = true;
				distanceTextBox.Visible = false;
				return;
			}
			exportPathLabel.Visible = false;
			exportPathBox.Visible = false;
			distanceTextBox.Visible = true;
		}

		/// <summary>
		/// The height box feeds ReportTemplate in OnGenerateClicked, so it can only be edited while
		/// sortCombo is at index 0.
		/// </summary>
		private void OnPrefixIndexChanged(object sender, EventArgs e)
		{
			if (sortCombo.SelectedIndex == 0)
			{
				heightTextBox.Enabled = true;
			}
			else
			{
				heightTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// The width box feeds OutputFolder in OnGenerateClicked, so it can only be edited while
		/// orientationCombo is at index 0.
		/// </summary>
		private void OnSuffixIndexChanged(object sender, EventArgs e)
		{
			if (orientationCombo.SelectedIndex == 0)
			{
				widthTextBox.Enabled = true;
			}
			else
			{
				widthTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Performs the same abort, plane restore and commit as the stop branch in
		/// OnGenerateClicked, but does not close the workbook or reset the UI.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (exportThread.IsAlive)
			{
				exportThread.Abort();
				ReportBuilder.ReleaseCom(exportThread);
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(savePlane);
				model.CommitChanges();
			}
		}

		/// <summary>
		/// Close normally raises FormClosed, whose handler also unregisters events, so UnRegister
		/// may run twice. Both calls swallow any exception.
		/// </summary>
		private void OnExitClicked(object sender, EventArgs e)
		{
			Close();
			try
			{
				if (_TSEvents != null)
				{
					_TSEvents.UnRegister();
				}
			}
			catch (Exception)
			{
			}
		}

		private void OnBrowseSaveClicked(object sender, EventArgs e)
		{
			saveFileDialog.Filter = StringTable.aey(33045);
			// The dialog opens in a folder under the current model path. The output box gets focus
			// even when the dialog is cancelled.
			saveFileDialog.InitialDirectory = model.GetInfo().ModelPath + StringTable.aey(32771);
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				outputFileBox.Text = saveFileDialog.FileName;
			}
			outputFileBox.Select();
		}

		private void OnBrowseOpenClicked(object sender, EventArgs e)
		{
			openFileDialog.Filter = StringTable.aey(33079);
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				inputFileBox.Text = openFileDialog.FileName;
			}
			inputFileBox.Select();
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if (_TSEvents != null)
				{
					_TSEvents.UnRegister();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// If even one of these per-type boxes is empty, every one of them is reset to its
		/// StringTable default, not just the empty one. This discards the user's other stored
		/// values.
		/// </summary>
		private void ValidateInputs()
		{
			bool anyEmpty = sideBackBox.Text == ""
				|| topFaceBox.Text == ""
				|| bottomFaceBox.Text == ""
				|| frontBackBox.Text == ""
				|| frontFaceBox.Text == ""
				|| frontMiddleBox.Text == ""
				|| sideMiddleBox.Text == ""
				|| topMiddleBox.Text == ""
				|| bottomMiddleBox.Text == ""
				|| bottomBackBox.Text == ""
				|| sideFaceBox.Text == ""
				|| topBottomBox.Text == ""
				|| footerBox.Text == ""
				|| headerBox.Text == ""
				|| endFaceBox.Text == ""
				|| marginBox.Text == ""
				|| footerSecondBox.Text == ""
				|| pageNumberSecondBox.Text == ""
				|| marginSecondBox.Text == ""
				|| pageNumberBox.Text == ""
				|| titleBox.Text == ""
				|| titleSecondBox.Text == ""
				|| headerSecondBox.Text == ""
				|| footnoteBox.Text == ""
				|| noteBox.Text == ""
				|| remarkBox.Text == "";
			if (!anyEmpty)
			{
				return;
			}
			base.SetAttributeValue(bottomBackBox, StringTable.aey(33104));
			base.SetAttributeValue(bottomMiddleBox, StringTable.aey(33099));
			base.SetAttributeValue(bottomFaceBox, StringTable.aey(33094));
			base.SetAttributeValue(sideBackBox, StringTable.aey(33137));
			base.SetAttributeValue(sideMiddleBox, StringTable.aey(33132));
			base.SetAttributeValue(footerSecondBox, StringTable.aey(33127));
			base.SetAttributeValue(endFaceBox, StringTable.aey(33426));
			base.SetAttributeValue(marginBox, StringTable.aey(33421));
			base.SetAttributeValue(sideFaceBox, StringTable.aey(33464));
			base.SetAttributeValue(footerBox, StringTable.aey(33459));
			base.SetAttributeValue(topBottomBox, StringTable.aey(33454));
			base.SetAttributeValue(headerBox, StringTable.aey(33497));
			base.SetAttributeValue(topMiddleBox, StringTable.aey(33492));
			base.SetAttributeValue(footnoteBox, StringTable.aey(33487));
			base.SetAttributeValue(topFaceBox, StringTable.aey(33530));
			base.SetAttributeValue(frontBackBox, StringTable.aey(33525));
			base.SetAttributeValue(frontMiddleBox, StringTable.aey(33504));
			base.SetAttributeValue(frontFaceBox, StringTable.aey(33307));
			base.SetAttributeValue(pageNumberBox, StringTable.aey(33302));
			base.SetAttributeValue(titleBox, StringTable.aey(33281));
			base.SetAttributeValue(pageNumberSecondBox, StringTable.aey(33340));
			base.SetAttributeValue(marginSecondBox, StringTable.aey(33335));
			base.SetAttributeValue(titleSecondBox, StringTable.aey(33314));
			base.SetAttributeValue(headerSecondBox, StringTable.aey(33373));
			base.SetAttributeValue(noteBox, StringTable.aey(33352));
			base.SetAttributeValue(remarkBox, StringTable.aey(33347));
		}

		/// <summary>
		/// Returns false if any item cannot be built. The list boxes have already been cleared, and
		/// the old item lists are kept in that case.
		/// </summary>
		private bool LoadItemList()
		{
			ArrayList items = new ArrayList();
			availableListBox.Items.Clear();
			profileListBox.Items.Clear();
			string text;
			try
			{
				items.Add(new ListItem(ListItem.ItemType.AMOUNT, sideBackBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.ANGLES_SHAPES, topFaceBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.ASS_POS, bottomFaceBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.CROSS_SECTION_IMAGES, frontBackBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.HAS_CUTS, frontFaceBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.HAS_HOLES, frontMiddleBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.LENGTH_NETTO, sideMiddleBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.LENGTH_NETTO_SUM, footerSecondBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.LENGTH_GROSS, endFaceBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.LENGTH_GROSS_SUM, marginBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.MATERIAL, topMiddleBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.FINISH, footnoteBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.PART_POS, bottomMiddleBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.PROFILE, bottomBackBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.FACE_AREA_NETTO, pageNumberBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.FACE_AREA_NETTO_SUM, titleBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.FACE_AREA_GROSS, pageNumberSecondBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.FACE_AREA_GROSS_SUM, marginSecondBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.SURFACE, sideFaceBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.SURFACE_SUM, footerBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.VOLUME, titleSecondBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.VOLUME_SUM, headerSecondBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.WEIGHT, topBottomBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.WEIGHT_SUM, headerBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.NAME, noteBox.Text, this));
				items.Add(new ListItem(ListItem.ItemType.CLASS_ATTR, remarkBox.Text, this));
				text = base.Localization.GetText(StringTable.aey(33406));
				// The placeholder gets the current count as its position and is the entry the user
				// picks to create a user-defined item. Real user-defined items are appended after
				// it.
				items.Add(new ListItem(ListItem.ItemType.USER_DEFINED, text, text, items.Count, 0, false, true));
				AddUserDefinedItems(ref items);
			}
			catch (Exception)
			{
				return false;
			}
			// Items marked selected become the chosen entries and enable their fields. All others
			// become available and have their fields disabled.
			availableItems = new ArrayList();
			gradeEntries = new ArrayList();
			foreach (ListItem item in items)
			{
				if (item.selected)
				{
					gradeEntries.Add(item);
					SetFieldsEnabled(item.type, true);
					continue;
				}
				availableItems.Add(item);
				SetFieldsEnabled(item.type, false);
			}
			// Both lists are sorted before the list boxes are filled, so each list box index
			// equals the index in its ArrayList. OnAddItemClicked depends on that match.
			availableItems.Sort();
			gradeEntries.Sort();
			foreach (ListItem current in availableItems)
			{
				availableListBox.Items.Add(current);
			}
			foreach (ListItem current2 in gradeEntries)
			{
				profileListBox.Items.Add(current2);
			}
			// allItems holds separate ListItem objects built from every item. Entries matching the
			// three excluded types are then removed, and a DEFAULT_SORT_ITEM entry is placed
			// first.
			allItems = new ArrayList();
			ListItem copy;
			foreach (ListItem current3 in items)
			{
				copy = new ListItem(current3);
				allItems.Add(copy);
			}
			allItems.Remove(ListItem.ItemType.CROSS_SECTION_IMAGES);
			allItems.Remove(ListItem.ItemType.ANGLES_SHAPES);
			allItems.Remove(ListItem.ItemType.USER_DEFINED);
			ListItem defaultSortItem = new ListItem(ListItem.ItemType.DEFAULT_SORT_ITEM, "", "", 0, 0, false, false);
			allItems.Insert(0, defaultSortItem);
			return true;
		}

		/// <summary>
		/// Each box holds entries that each end with the separator. For a box holding "aSbSc",
		/// where S is the separator, this adds "a" and "b". The trailing "c" has no separator and
		/// is dropped. A separator at index 0 stops that box's scan, since the loop requires an
		/// index greater than 0.
		/// </summary>
		private void AddUserDefinedItems(ref ArrayList items)
		{
			// The scan ends at once only when all four boxes are empty; removing items can empty
			// the first box while later boxes still hold text.
			if (endBackBox.Text == "" && endMiddleBox.Text == "" && extraBox.Text == "" && extraSecondBox.Text == "")
			{
				return;
			}
			for (int i = 0; i < 4; i++)
			{
				string text;
				switch (i)
				{
					case 0:
						text = endBackBox.Text;
						break;
					case 1:
						text = endMiddleBox.Text;
						break;
					case 2:
						text = extraBox.Text;
						break;
					default:
						text = extraSecondBox.Text;
						break;
				}
				int separatorIndex;
				while ((separatorIndex = text.IndexOf(StringTable.aey(33376))) > 0)
				{
					items.Add(new ListItem(ListItem.ItemType.USER_DEFINED, text.Substring(0, separatorIndex), this));
					text = text.Substring(separatorIndex + StringTable.aey(33376).Length);
				}
			}
		}

		/// <summary>
		/// First fit over the four user-defined boxes in fixed order, each capped at 80 characters.
		/// Example: a 30-character value with 60 characters already in endBackBox (90 &gt; 80) goes
		/// into endMiddleBox if that box holds 50 or fewer. Returns false when no box has room, and
		/// the caller then adds nothing.
		/// </summary>
		private bool AppendItemText(ListItem listItem)
		{
			string allValues = listItem.GetAllValues();
			int maxLength = 80;
			if (allValues.Length + endBackBox.Text.Length <= maxLength)
			{
				endBackBox.Text += allValues;
				base.SetAttributeValue(endBackBox, endBackBox.Text);
			}
			else if (allValues.Length + endMiddleBox.Text.Length <= maxLength)
			{
				endMiddleBox.Text += allValues;
				base.SetAttributeValue(endMiddleBox, endMiddleBox.Text);
			}
			else if (allValues.Length + extraBox.Text.Length <= maxLength)
			{
				extraBox.Text += allValues;
				base.SetAttributeValue(extraBox, extraBox.Text);
			}
			else if (allValues.Length + extraSecondBox.Text.Length <= maxLength)
			{
				extraSecondBox.Text += allValues;
				base.SetAttributeValue(extraSecondBox, extraSecondBox.Text);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes only the first occurrence, from the first box in the same order as
		/// AppendItemText that contains it. The other boxes are left alone. An empty value matches
		/// endBackBox at index 0 and removes nothing.
		/// </summary>
		private void RemoveItemText(ListItem listItem)
		{
			string allValues = listItem.GetAllValues();
			if (endBackBox.Text.IndexOf(allValues) >= 0)
			{
				endBackBox.Text = endBackBox.Text.Remove(endBackBox.Text.IndexOf(allValues), allValues.Length);
				base.SetAttributeValue(endBackBox, endBackBox.Text);
			}
			else if (endMiddleBox.Text.IndexOf(allValues) >= 0)
			{
				endMiddleBox.Text = endMiddleBox.Text.Remove(endMiddleBox.Text.IndexOf(allValues), allValues.Length);
				base.SetAttributeValue(endMiddleBox, endMiddleBox.Text);
			}
			else if (extraBox.Text.IndexOf(allValues) >= 0)
			{
				extraBox.Text = extraBox.Text.Remove(extraBox.Text.IndexOf(allValues), allValues.Length);
				base.SetAttributeValue(extraBox, extraBox.Text);
			}
			else if (extraSecondBox.Text.IndexOf(allValues) >= 0)
			{
				extraSecondBox.Text = extraSecondBox.Text.Remove(extraSecondBox.Text.IndexOf(allValues), allValues.Length);
				base.SetAttributeValue(extraSecondBox, extraSecondBox.Text);
			}
		}

		/// <summary>
		/// Uses the same type-to-box mapping as LoadItemList. It writes both the control and the
		/// stored attribute, so the next LoadItemList sees the new value.
		/// </summary>
		private void SetItemText(ListItem listItem)
		{
			TextBox target;
			switch (listItem.type)
			{
				case ListItem.ItemType.AMOUNT:
					target = sideBackBox;
					break;
				case ListItem.ItemType.ANGLES_SHAPES:
					target = topFaceBox;
					break;
				case ListItem.ItemType.ASS_POS:
					target = bottomFaceBox;
					break;
				case ListItem.ItemType.CROSS_SECTION_IMAGES:
					target = frontBackBox;
					break;
				case ListItem.ItemType.FACE_AREA_NETTO:
					target = pageNumberBox;
					break;
				case ListItem.ItemType.FACE_AREA_NETTO_SUM:
					target = titleBox;
					break;
				case ListItem.ItemType.FACE_AREA_GROSS:
					target = pageNumberSecondBox;
					break;
				case ListItem.ItemType.FACE_AREA_GROSS_SUM:
					target = marginSecondBox;
					break;
				case ListItem.ItemType.FINISH:
					target = footnoteBox;
					break;
				case ListItem.ItemType.CLASS_ATTR:
					target = remarkBox;
					break;
				case ListItem.ItemType.NAME:
					target = noteBox;
					break;
				case ListItem.ItemType.HAS_CUTS:
					target = frontFaceBox;
					break;
				case ListItem.ItemType.HAS_HOLES:
					target = frontMiddleBox;
					break;
				case ListItem.ItemType.LENGTH_GROSS:
					target = endFaceBox;
					break;
				case ListItem.ItemType.LENGTH_GROSS_SUM:
					target = marginBox;
					break;
				case ListItem.ItemType.LENGTH_NETTO:
					target = sideMiddleBox;
					break;
				case ListItem.ItemType.LENGTH_NETTO_SUM:
					target = footerSecondBox;
					break;
				case ListItem.ItemType.MATERIAL:
					target = topMiddleBox;
					break;
				case ListItem.ItemType.PART_POS:
					target = bottomMiddleBox;
					break;
				case ListItem.ItemType.PROFILE:
					target = bottomBackBox;
					break;
				case ListItem.ItemType.SURFACE:
					target = sideFaceBox;
					break;
				case ListItem.ItemType.SURFACE_SUM:
					target = footerBox;
					break;
				case ListItem.ItemType.VOLUME:
					target = titleSecondBox;
					break;
				case ListItem.ItemType.VOLUME_SUM:
					target = headerSecondBox;
					break;
				case ListItem.ItemType.WEIGHT:
					target = topBottomBox;
					break;
				case ListItem.ItemType.WEIGHT_SUM:
					target = headerBox;
					break;
				// Types without a dedicated box, such as USER_DEFINED, leave every box unchanged.
				default:
					return;
			}
			target.Text = listItem.GetAllValues();
			base.SetAttributeValue(target, listItem.GetAllValues());
		}

		/// <summary>
		/// Moves the selected available item into the chosen list, or creates a new user-defined
		/// entry when the placeholder is selected.
		/// </summary>
		private void OnAddItemClicked(object sender, EventArgs e)
		{
			if (availableListBox.Items.Count == 0)
			{
				return;
			}
			if (availableListBox.SelectedItems.Count <= 0)
			{
				return;
			}
			if (availableItems == null)
			{
				return;
			}
			// The changed flag is set only while the plates option is unchecked.
			if (!faceAreaCheck.Checked)
			{
				changed = true;
			}
			// SelectedIndex is used as an index into availableItems, which is valid only because
			// LoadItemList filled the list box in the same sorted order.
			int index = availableListBox.SelectedIndex;
			ListItem listItem = (ListItem) availableItems[index];
			// The placeholder itself never moves. Each confirmed, non-empty dialog text makes a
			// new item positioned at the end of the chosen list. That item is kept only if
			// AppendItemText finds room. It is also added to allItems, and the sort keys are
			// rebuilt.
			if (listItem.userDefined)
			{
				UserDefinedDialog userDefinedDialog = new UserDefinedDialog(this);
				if (userDefinedDialog.ShowDialog(this) != DialogResult.OK || !(userDefinedDialog.GetText() != ""))
				{
					return;
				}
				ListItem listItem2 = new ListItem(ListItem.ItemType.USER_DEFINED, userDefinedDialog.GetText(), userDefinedDialog.GetText(), 0, gradeEntries.Count, true, true);
				if (!AppendItemText(listItem2))
				{
					return;
				}
				gradeEntries.Add(listItem2);
				profileListBox.Items.Add(listItem2);
				allItems.Add(listItem2);
				RebuildSortKeys();
				return;
			}
			// The item is marked selected and positioned last, and its text is written back
			// through SetItemText before it leaves the available lists. Both the ArrayList and the
			// list box drop the same index, so they stay aligned.
			listItem.selected = true;
			listItem.rightPosition = profileListBox.Items.Count;
			SetItemText(listItem);
			profileListBox.Items.Add(availableItems[index]);
			gradeEntries.Add(listItem);
			availableItems.RemoveAt(index);
			availableListBox.Items.RemoveAt(index);
			// Keeps a selection after the removal. The same index now points to the next item, or
			// the last item is selected when the removed one was at the end.
			if (availableListBox.Items.Count > 0)
			{
				if (index < 0)
				{
					availableListBox.SelectedIndex = 0;
				}
				else if (index < availableListBox.Items.Count)
				{
					availableListBox.SelectedIndex = index;
				}
				else
				{
					availableListBox.SelectedIndex = availableListBox.Items.Count - 1;
				}
			}
			SetFieldsEnabled(listItem.type, true);
		}
	}
}
