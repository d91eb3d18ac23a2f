/*
 * Loads sequence records and truck loads from XML files into the dialog's view state, and handles
 * the grid context menus, column toggles, colouring and bulk edits on the parts and selection
 * grids. File paths pass through pathTextBox and nameTextBox: the Save…As handlers only choose a
 * path, and the load methods read it back, asking with an open dialog unless the file exists and
 * the overwrite box is checked. Loaded items go into ViewState, which is committed and then shown
 * by RebindGrid or RebindTruckLoadGrid. The bulk edit handlers share FlagThree as a guard against
 * running inside one another, and they treat HiddenIds, filled by CollectSelectedRowIndexes, as
 * the record indexes to change. PickerState holds colours keyed by an integer, and commands on
 * both grids write to it.
 */
namespace BelriRen
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Reads the path in pathTextBox, replaces ViewState.Records with one ReportItem for each
        /// record element in that XML file, and rebinds the parts grid. RunTruckLoadAction calls it
        /// after LoadTruckLoadFile when endCheck2 is checked.
        /// </summary>
        private void LoadSequenceFile()
        {
            string fileName = pathTextBox.Text;
            FileInfo fileInfo = new FileInfo(fileName);
            bool proceed = false;
            // The dialog is skipped only when the typed file exists and the overwrite box is
            // checked. In every other case the user must pick a file, and cancelling leaves the
            // current records untouched.
            if (fileInfo.Exists && confirmOverwriteCheckBox.Checked)
            {
                proceed = true;
            }
            else
            {
                var openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = StringResourceCache.GetCachedString(197);
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.Title = Localization.GetText(StringResourceCache.GetCachedString(145));
                openFileDialog1.InitialDirectory = CurrentModel.GetInfo().ModelPath;
                // Only the bare name is passed on, so the dialog opens in the model folder with
                // that name filled in, whatever folder the typed path named.
                openFileDialog1.FileName = fileInfo.Name;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    proceed = true;
                    fileName = openFileDialog1.FileName;
                    // The chosen path is written back so the next load or save starts from it.
                    pathTextBox.Text = fileName;
                }
            }
            if (!proceed)
            {
                return;
            }
            bool insideRoot = false;
            // FlagFive and a copy of the records are saved before clearing, so the catch block can
            // restore both if the file cannot be read.
            bool previousFlagFive = FlagFive;
            var previousRecords = new List<ReportItem>(ViewState.Records);
            FlagFive = false;
            ViewState.Records.Clear();
            CultureInfo previousCulture = new CultureInfo(Application.CurrentCulture.LCID);
            // The invariant culture makes the double.Parse and int.Parse calls below expect '.' as
            // the decimal separator whatever the user's regional settings are. The old culture is
            // rebuilt from its LCID and put back after the load.
            Application.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    while (reader.Read())
                    {
                        // Only element start tags matter. Text, comments and end tags are skipped.
                        if (reader.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        // Until a root element with one of the two accepted names is seen, every
                        // element is ignored. Record elements outside such a root are not loaded,
                        // and a file with neither name loads zero records.
                        if (!insideRoot)
                        {
                            if (reader.Name == StringResourceCache.GetCachedString(5250))
                            {
                                insideRoot = true;
                            }
                            else if (reader.Name == StringResourceCache.GetCachedString(185))
                            {
                                insideRoot = true;
                            }
                        }
                        else if (reader.Name == StringResourceCache.GetCachedString(675))
                        {
                            ReportItem record = new ReportItem();
                            // Each attribute is matched by name against the cached names. A value
                            // that fails to parse is swallowed, so that field keeps the ReportItem
                            // default, and the rest of the record still loads.
                            while (reader.MoveToNextAttribute())
                            {
                                string attributeName = reader.Name;
                                if (attributeName == StringResourceCache.GetCachedString(678))
                                {
                                    try { record.SequenceNumber = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(856))
                                {
                                    try { record.Id = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(861))
                                {
                                    record.AssemblyPosition = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(835))
                                {
                                    record.ObjectType = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(894))
                                {
                                    record.Name = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(881))
                                {
                                    record.Profile = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(873))
                                {
                                    try { record.PartClass = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(867))
                                {
                                    try { record.BottomLevel = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(798))
                                {
                                    try { record.TopLevel = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(6572))
                                {
                                    try { record.CogX = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(6566))
                                {
                                    try { record.CogY = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(7768))
                                {
                                    try { record.CogZ = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(7762))
                                {
                                    record.Material = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(788))
                                {
                                    try { record.Group = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(768))
                                {
                                    try { record.Weight = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(825))
                                {
                                    try { record.Length = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(809))
                                {
                                    try { record.Height = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(985))
                                {
                                    try { record.Width = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(970))
                                {
                                    try { record.Volume = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(1018))
                                {
                                    try { record.ComputedVolume = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(1006))
                                {
                                    record.Code = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(924))
                                {
                                    try { record.Quantity = int.Parse(reader.Value); } catch { }
                                }
                                else
                                {
                                    record.BlindAttributes.AddNewAttribut(new CS_BlindAttributes.BlindAttributes.BlindAttribute(reader.Name, reader.Value));
                                }
                            }
                            ViewState.Records.Add(record);
                        }
                    }
                }
                // Commit runs only after the whole file has been read, so a failure part way never
                // commits a half-loaded list. On success FlagFive stays false.
                ViewState.Commit();
                RebindGrid(true);
            }
            catch (Exception ex)
            {
                // On any read or XML error, the records that were there before are put back, the
                // grid is rebound and the error is reported to the user.
                ViewState.Records.Clear();
                ViewState.Records.AddRange(previousRecords);
                FlagFive = previousFlagFive;
                RebindGrid(true);
                MessageBox.Show(ex.Message);
            }
            // The culture is restored after both the success path and the catch path.
            Application.CurrentCulture = previousCulture;
        }
        /// <summary>
        /// Does the same for truck loads: reads the path in nameTextBox and fills ViewState with
        /// one VolumeTotals for each load element. It does nothing unless the truck load tool is
        /// active.
        /// </summary>
        private void LoadTruckLoadFile()
        {
            if (CurrentTool != TypeOfTool.TruckLoadTool)
            {
                return;
            }
            string fileName = nameTextBox.Text;
            FileInfo fileInfo = new FileInfo(fileName);
            bool proceed = false;
            // The same rule as for sequence files: the open dialog is skipped only if the file
            // exists and the overwrite box is checked.
            if (!fileInfo.Exists || !confirmOverwriteCheckBox.Checked)
            {
                var openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = StringResourceCache.GetCachedString(336);
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.InitialDirectory = CurrentModel.GetInfo().ModelPath;
                openFileDialog1.Title = Localization.GetText(StringResourceCache.GetCachedString(357));
                openFileDialog1.FileName = fileInfo.Name;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    proceed = true;
                    fileName = openFileDialog1.FileName;
                    nameTextBox.Text = fileName;
                }
            }
            else
            {
                proceed = true;
            }
            if (!proceed)
            {
                return;
            }
            bool insideRoot = false;
            // Existing loads are cleared before reading and, unlike the sequence loader, no copy
            // is kept. After a read error the grid shows only the loads added before the failure.
            ViewState.ClearTruckLoads();
            CultureInfo previousCulture = new CultureInfo(Application.CurrentCulture.LCID);
            Application.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    // index counts loads in file order from 0. For example, the third load element
                    // is added with index 2.
                    int index = 0;
                    while (reader.Read())
                    {
                        if (reader.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        // Only one root name is accepted here. Load elements before that root are
                        // ignored.
                        if (!insideRoot)
                        {
                            if (reader.Name == StringResourceCache.GetCachedString(69))
                            {
                                insideRoot = true;
                            }
                        }
                        else if (reader.Name == StringResourceCache.GetCachedString(17))
                        {
                            VolumeTotals load = new VolumeTotals();
                            while (reader.MoveToNextAttribute())
                            {
                                string attributeName = reader.Name;
                                if (attributeName == StringResourceCache.GetCachedString(11))
                                {
                                    try { load.Number = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(894))
                                {
                                    load.Name = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(8))
                                {
                                    // Dates are parsed under the invariant culture set above. A
                                    // value that cannot be parsed leaves Date at its default.
                                    try { load.Date = DateTime.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(3))
                                {
                                    load.Time = reader.Value;
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(59))
                                {
                                    try { load.Kind = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(48))
                                {
                                    try { load.Capacity = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(45))
                                {
                                    try { load.Base = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(218))
                                {
                                    try { load.Percent = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(212))
                                {
                                    try { load.TotalCount = int.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(7804))
                                {
                                    try { load.WidthLimit = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(7790))
                                {
                                    try { load.DepthLimit = double.Parse(reader.Value); } catch { }
                                }
                                else if (attributeName == StringResourceCache.GetCachedString(7797))
                                {
                                    try { load.HeightLimit = double.Parse(reader.Value); } catch { }
                                }
                                else
                                {
                                    load.Attributes.AddNewAttribut(new CS_BlindAttributes.BlindAttributes.BlindAttribute(reader.Name, reader.Value));
                                }
                            }
                            ViewState.AddTruckLoad(load, index);
                            index++;
                        }
                    }
                }
                ViewState.Commit();
                RebindTruckLoadGrid(true);
                // FlagSix is cleared only after a successful load.
                FlagSix = false;
            }
            catch
            {
                RebindTruckLoadGrid(true);
            }
            Application.CurrentCulture = previousCulture;
        }
        /// <summary>
        /// Runs only while the sequencer tool is active. It asks the Security singleton for
        /// permission under the cached program name and version, and only on success switches the
        /// dialog to the truck load tool and rebuilds its settings and texts.
        /// </summary>
        private void CheckPermissionAndSetup(object a, EventArgs b)
        {
            if (CurrentTool != TypeOfTool.SequencerTool)
            {
                return;
            }
            pelnovel.Security net = pelnovel.Security.GetInstance();
            net.Reset();
            net.SecretProgramNameString = StringResourceCache.GetCachedString(268);
            net.SecretVersionNumberString = StringResourceCache.GetCachedString(5756);
            if (!net.ObtainPermission())
            {
                // When permission is refused, the dialog stays on the sequencer tool.
                CurrentTool = TypeOfTool.SequencerTool;
                return;
            }
            CurrentTool = TypeOfTool.TruckLoadTool;
            ApplyToolLayout();
            AppSettings.ResetToDefaults();
            // The two paint handlers are detached while settings are reset and texts are
            // localized, so a repaint in that time does not run them. Removing each handler before
            // adding it back also avoids adding it a second time if it was attached once.
            layoutPanel.Paint -= DrawLayoutGuides;
            selectionGrid.Paint -= DrawColumnGuides;
            LoadSettingsAndLocalize(this, b);
            LocalizeDialogTexts(this, b);
            selectionGrid.Paint += DrawColumnGuides;
            layoutPanel.Paint += DrawLayoutGuides;
        }
        /// <summary>
        /// Each of these four toggles ties the visibility of a group of grid columns to one check
        /// box.
        /// </summary>
        private void ToggleFirstColumnsVisibility(object a, EventArgs b)
        {
            firstColumnA.Visible = checkBox4.Checked;
            firstColumnB.Visible = checkBox4.Checked;
        }
        private void ToggleThirdColumnsVisibility(object a, EventArgs b)
        {
            gridColumn10.Visible = checkBox3.Checked;
            gridColumn11.Visible = checkBox3.Checked;
            gridColumn12.Visible = checkBox3.Checked;
        }
        private void ToggleFourthColumnsVisibility(object a, EventArgs b)
        {
            fourthColumnB.Visible = checkBox2.Checked;
            fourthColumnA.Visible = checkBox2.Checked;
            fourthColumnC.Visible = checkBox2.Checked;
        }
        private void ToggleFifthColumnsVisibility(object a, EventArgs b)
        {
            fifthColumnA.Visible = checkBox1.Checked;
            fifthColumnB.Visible = checkBox1.Checked;
        }
        /// <summary>
        /// Only chooses a file name and stores it in pathTextBox. Nothing is written here. The
        /// sequence loader and savers use that path.
        /// </summary>
        private void SaveSequenceFileAs(object a, EventArgs b)
        {
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = StringResourceCache.GetCachedString(759);
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.Title = Localization.GetText(StringResourceCache.GetCachedString(145));
            saveFileDialog1.InitialDirectory = CurrentModel.GetInfo().ModelPath;
            saveFileDialog1.FileName = pathTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pathTextBox.Text = saveFileDialog1.FileName;
            }
        }
        /// <summary>
        /// ResetView runs first, then the report XML is saved. The sequence XML is saved as well
        /// only when endCheck2 is checked, and endCheck3 is kept equal to it by the sync handlers
        /// at the end.
        /// </summary>
        private void RunSequenceAction(object a, EventArgs b)
        {
            ResetView();
            SaveReportXml();
            if (endCheck2.Checked)
            {
                SaveSequenceXml();
            }
        }
        /// <summary>
        /// Loads truck loads first. When endCheck2 is checked, the sequence file is then loaded as
        /// well, through the same path rules as a direct load.
        /// </summary>
        private void RunTruckLoadAction(object a, EventArgs b)
        {
            ResetView();
            LoadTruckLoadFile();
            if (endCheck2.Checked)
            {
                LoadSequenceFile();
            }
        }
        /// <summary>
        /// Only chooses a file name for truck loads and stores it in nameTextBox, where
        /// LoadTruckLoadFile reads it.
        /// </summary>
        private void SaveTruckLoadFileAs(object a, EventArgs b)
        {
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = StringResourceCache.GetCachedString(904);
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.Title = Localization.GetText(StringResourceCache.GetCachedString(95));
            saveFileDialog1.InitialDirectory = CurrentModel.GetInfo().ModelPath;
            saveFileDialog1.FileName = nameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                nameTextBox.Text = saveFileDialog1.FileName;
            }
        }
        /// <summary>
        /// Parses with the current thread's culture and returns 0 for any failure, so "abc" or null
        /// both give 0 rather than throwing.
        /// </summary>
        public static double ParseDouble(string s)
        {
            double d = 0;
            try
            {
                d = double.Parse(s, System.Threading.Thread.CurrentThread.CurrentCulture as IFormatProvider);
            }
            catch
            {
                d = 0;
            }
            return d;
        }
        /// <summary>
        /// Null gives an empty string. Other values always use the invariant format, so 2.5 becomes
        /// "2.5" in any culture.
        /// </summary>
        public static string ToStringDouble(double? d)
        {
            string s = "";
            if (d.HasValue)
            {
                s = d.Value.ToString(System.Globalization.CultureInfo.InvariantCulture as IFormatProvider);
            }
            return s;
        }
        /// <summary>
        /// Compares "hours:minutes" strings. It returns the hour difference when the hours differ,
        /// otherwise the minute difference, and only the sign is meant to give the order. For
        /// example, "10:30" against "9:45" gives 1, and "10:15" against "10:40" gives -25. Any part
        /// after the second colon is ignored. Each string needs at least two colon-separated
        /// integers, or the parse or index throws.
        /// </summary>
        public static int CompareTime(string time1, string time2)
        {
            string[] parts1 = time1.Split(new char[] { ':' });
            string[] parts2 = time2.Split(new char[] { ':' });
            int hours1 = int.Parse(parts1[0]);
            int minutes1 = int.Parse(parts1[1]);
            int hours2 = int.Parse(parts2[0]);
            int minutes2 = int.Parse(parts2[1]);
            int hourDifference = hours1 - hours2;
            int minuteDifference = minutes1 - minutes2;
            if (hourDifference == 0)
            {
                return minuteDifference;
            }
            return hourDifference;
        }
        /// <summary>
        /// Returns the difference rounded to an int by Convert.ToInt32, which rounds halves to
        /// even. So values less than 0.5 apart compare equal: 2.4 against 2.0 gives 0, and 3.6
        /// against 2.0 gives 2. Unparsable strings count as 0.
        /// </summary>
        public static int CompareDouble(string radius1, string radius2)
        {
            double value1 = ParseDouble(radius1);
            double value2 = ParseDouble(radius2);
            return Convert.ToInt32(value1 - value2);
        }
        internal string Localize(string a)
        {
            return Localization.GetText(a);
        }
        /// <summary>
        /// The menu opens only for a right click on a cell. Clicks on headers or on empty grid
        /// space show nothing.
        /// </summary>
        private void ShowSequenceGridMenu(object a, MouseEventArgs b)
        {
            if (b.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = partsGrid.HitTest(b.X, b.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    gridMenu.Show(partsGrid, new Point(b.X, b.Y));
                }
            }
        }
        /// <summary>
        /// The same right-click rule for the selection grid and its own menu.
        /// </summary>
        private void ShowTruckLoadGridMenu(object a, MouseEventArgs b)
        {
            if (b.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = selectionGrid.HitTest(b.X, b.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    snakeMenu.Show(selectionGrid, new Point(b.X, b.Y));
                }
            }
        }
        /// <summary>
        /// Gives one chosen colour to every selected row of the selection grid, keyed in
        /// PickerState by the integer in that row's number column. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        private void ChooseColorForSelectedRows(object a, EventArgs b)
        {
            var colorDialog1 = new ColorDialog();
            DialogResult dr = colorDialog1.ShowDialog();
            if (dr != DialogResult.OK)
            {
                return;
            }
            Color c = colorDialog1.Color;
            foreach (DataGridViewRow dgvr in selectionGrid.SelectedRows)
            {
                // The cell value is cast straight to int, so that column must hold boxed int
                // values.
                PickerState.SetColor((int)dgvr.Cells[numberColumn.DisplayIndex].Value, c);
            }
            RebindTruckLoadGrid(true);
        }
        /// <summary>
        /// Refreshes FilterState and loads it into every record whose index
        /// CollectSelectedRowIndexes put in HiddenIds. FlagThree is cleared while this runs and
        /// restored in finally, so a second call made during the work, such as from an event raised
        /// by rebinding, returns at once.
        /// </summary>
        private void ApplyBindingsToSelected(object a, EventArgs b)
        {
            ResetView();
            if (FlagThree)
            {
                try
                {
                    try
                    {
                        FlagThree = false;
                        CollectSelectedRowIndexes();
                        // FlagFive is set before the records change, so later code can see that
                        // they were edited.
                        FlagFive = true;
                        FilterState.Refresh();
                        foreach (int i in HiddenIds)
                        {
                            ViewState.Records[i].LoadFrom(FilterState);
                        }
                        RebindGrid(true);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    FlagThree = true;
                }
            }
        }
        /// <summary>
        /// Sets the Group of every selected record to the number in sequenceNumberBox. Text that is
        /// not an integer, including an empty box, sets 0, so "12" gives 12 and "abc" gives 0.
        /// </summary>
        private void ApplySequenceNumberToSelected(object a, EventArgs b)
        {
            ResetView();
            if (FlagThree)
            {
                try
                {
                    try
                    {
                        FlagThree = false;
                        CollectSelectedRowIndexes();
                        // i only records whether any rows were selected. It stays -1 when
                        // HiddenIds is empty, and then no selection is restored.
                        int i = -1;
                        if (HiddenIds.Count > 0)
                        {
                            i = HiddenIds[0];
                        }
                        foreach (int bu in HiddenIds)
                        {
                            try
                            {
                                ViewState.Records[bu].Group = new int?(Int32.Parse(sequenceNumberBox.Text));
                            }
                            catch
                            {
                                ViewState.Records[bu].Group = new int?(0);
                            }
                        }
                        // Rebinding resets the scroll position and the selection, so both are
                        // saved first and put back afterwards with the same row indexes.
                        int firstDisplayedScrollingRowIndex2 = partsGrid.FirstDisplayedScrollingRowIndex;
                        RebindGrid(true);
                        if (i != -1)
                        {
                            ClearRowSelection();
                            partsGrid.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex2;
                            foreach (int i1 in HiddenIds)
                            {
                                partsGrid.Rows[i1].Selected = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    FlagThree = true;
                }
            }
        }
        /// <summary>
        /// Clears every colour held in PickerState and redraws the selection grid without them.
        /// </summary>
        private void ResetTables(object a, EventArgs b)
        {
            ResetView();
            PickerState.ResetColors();
            RebindTruckLoadGrid(true);
        }
        /// <summary>
        /// Loads the refreshed FilterState into every record, not only the selected ones. A
        /// progress bar and status text stay shown until the finally block hides them and sets the
        /// status text back.
        /// </summary>
        private void ApplyAllWithProgress(object a, EventArgs b)
        {
            ResetView();
            if (FlagThree)
            {
                try
                {
                    try
                    {
                        FlagThree = false;
                        FlagFive = true;
                        progressBar.Value = 1;
                        progressBar.Minimum = 0;
                        // The maximum is one more than the record count, so it stays above the
                        // starting value of 1 even when there are no records.
                        progressBar.Maximum = ViewState.Records.Count + 1;
                        progressBar.Visible = true;
                        StatusLabel.Text = Localization.GetText(StringResourceCache.GetCachedString(301));
                        StatusLabel.Visible = true;
                        FilterState.Refresh();
                        foreach (ReportItem item in ViewState.Records)
                        {
                            item.LoadFrom(FilterState);
                        }
                        RebindGrid(true);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    StatusLabel.Visible = false;
                    StatusLabel.Text = Localization.GetText(StringResourceCache.GetCachedString(7423));
                    progressBar.Visible = false;
                    FlagThree = true;
                }
            }
        }
        // this is for changing color from more than one part in sequence Tab.
        private void ColorBySequenceNumber(object a, EventArgs b)
        {
            ResetView();
            if (FlagThree)
            {
                try
                {
                    try
                    {
                        FlagThree = false;
                        CollectSelectedRowIndexes();
                        var list = new List<int>();
                        foreach (int i in HiddenIds)
                        {
                            bool found = false;
                            foreach (int j in list)
                            {
                                if (ViewState.Records[i].Group.GetValueOrDefault() == j)
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                            {
                                continue;
                            }
                            list.Add(ViewState.Records[i].Group.GetValueOrDefault());
                        }
                        list.Sort();
                        var colorDialog1 = new ColorDialog();
                        if (colorDialog1.ShowDialog() == DialogResult.OK)
                        {
                            Color color1 = colorDialog1.Color;
                            foreach (int i1 in list)
                            {
                                PickerState.SetColor(i1, color1);
                            }
                            // The colours are keyed by group number in PickerState, so the
                            // selection grid is rebound to show them.
                            RebindTruckLoadGrid(true);
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    FlagThree = true;
                }
            }
        }
        /// <summary>
        /// Menu texts are localized each time the menu opens.
        /// </summary>
        private void OnSequenceMenuOpening(object a, System.ComponentModel.CancelEventArgs b)
        {
            LocalizeMenuItems(gridMenu.Items);
        }
        /// <summary>
        /// Translates every item's text and goes down into sub-menus recursively. Items that are
        /// not drop-down items fail the cast, and the catch skips them.
        /// </summary>
        private void LocalizeMenuItems(ToolStripItemCollection a)
        {
            foreach (ToolStripItem tsi in a)
            {
                tsi.Text = Localization.GetText(tsi.Text);
                try
                {
                    var tsi2 = (ToolStripDropDownItem)tsi;
                    if (tsi2.DropDownItems.Count > 0)
                    {
                        LocalizeMenuItems(tsi2.DropDownItems);
                    }
                }
                catch
                {
                }
            }
        }
        private void OnTruckLoadMenuOpening(object a, System.ComponentModel.CancelEventArgs b)
        {
            LocalizeMenuItems(snakeMenu.Items);
        }
        /// <summary>
        /// The other check box's handler is detached while its state is set, so the two handlers
        /// cannot trigger each other back and forth. It is attached again right after.
        /// </summary>
        private void SyncSecondaryFromPrimary(object a, EventArgs b)
        {
            endCheck3.CheckedChanged -= SyncPrimaryFromSecondary;
            endCheck3.Checked = endCheck2.Checked;
            endCheck3.CheckedChanged += SyncPrimaryFromSecondary;
        }
        private void SyncPrimaryFromSecondary(object a, EventArgs b)
        {
            endCheck2.CheckedChanged -= SyncSecondaryFromPrimary;
            endCheck2.Checked = endCheck3.Checked;
            endCheck2.CheckedChanged += SyncSecondaryFromPrimary;
        }
        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
