/*
 * Builds and drives the main dialog of a Tekla Structures plugin. The constructor sets the
 * starting state and hands groups of controls to helper objects (ModelPropertyForm,
 * AttributeNames, PartListBuilder). It then checks the link to the running model, exits if there
 * is none, and registers three Tekla events. Finally it applies a layout for the current tool and
 * loads settings. LoadSettingsAndLocalize localizes the form, finds a help file, fills default
 * attribute values and finishes with RestoreWindowLayout, which reads the AppSettings slots that
 * SaveWindowLayout writes on close. MainDialog_FormClosing offers to save pending sequence or
 * report data, unregisters events and stops the picker threads; the remaining helpers normalize
 * numeric and time input and build the date picker format.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace BelriRen {
    public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase {
        public string nameOfFilterView = "Restored_User";

        public MainDialog() {
            // PickerIndex and ItemCount (below) start at -1, a value outside any zero-based index;
            // the collections are created here so they are never null once construction has
            // finished.
            this.PickerIndex = -1;
            this.snakesForSelecting = new Dictionary<int, Tekla.Structures.Model.ModelObject>();
            this.IsLoaded = true;
            this.StepCount = 0;
            this.ItemCount = -1;
            this.FlagOne = true;
            this.FlagFour = true;
            this.RowCount = 0;
            repetivePartsId = new List<int>();

            // The designer controls must exist before WireValueChangeHandlers subscribes to their
            // events and before the Bind calls below take references to them.
            InitializeComponent();
            WireValueChangeHandlers();
            base.InitializeForm();

            new pelnovel.UIPosition(this, false);

            // The combos are refilled from optionNames and typeNames, replacing any designer
            // items. NormalizeInputValue later rebuilds the same combos from these arrays, so the
            // arrays are their base item sets.
            this.endCombo3.Items.Clear();
            this.endCombo3.Items.AddRange(optionNames);
            this.endCombo1.Items.Clear();
            this.endCombo1.Items.AddRange(typeNames);

            this.PickerState = new ColorTable();

            // Each Bind call gives FilterState references to one numbered group of one to three
            // text boxes and combos. FilterState works through these control references rather
            // than through values copied from them.
            this.FilterState = new ModelPropertyForm();
            this.FilterState.BindSixthControls(this.infoTextBox3, this.endCombo1);
            this.FilterState.BindThirdControls(this.infoTextBox2, this.endCombo3);
            this.FilterState.BindSecondControls(this.infoTextBox5, this.endPositionBox, this.endTextBox);
            this.FilterState.BindFirstControls(this.PartPrefixBox, this.menuCombo2);
            this.FilterState.BindFifthControl(this.infoTextBox4);
            this.FilterState.BindSeventhControl(this.menuTextBox);
            this.FilterState.BindFourthControls(this.infoTextBox1, this.endCombo2);
            this.FilterState.BindEighthControls(this.filterTextBox, this.filterEnableComboBox);

            this.imageLabel2.Text = pelnovel.Constants.GetTSVersion();
            // The picker format comes from GetDateFormatPattern, which widens single-letter day
            // and month parts of the culture's short date pattern.
            this.datePicker.CustomFormat = this.GetDateFormatPattern();

            // If the running model cannot be reached, a message box is shown and
            // Environment.Exit(-1) ends the process with exit code -1. That happens before any
            // Tekla event is registered, so nothing is left subscribed.
            this.CurrentModel = new Tekla.Structures.Model.Model();
            //other check for connection to Tekla
            if (!this.CurrentModel.GetConnectionStatus()) {
                System.Windows.Forms.MessageBox.Show(StringResourceCache.GetCachedString(7921),
                    StringResourceCache.GetCachedString(7870), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(-1);
            }
            // Each ComboSelection pairs an image-list combo with a plain combo. These are the same
            // five controls, counting rangeSelectCheckBox, that WireValueChangeHandlers routes to
            // OnImageSelectionChanged.
            AttributeNames.ComboSelection firstSelection = new AttributeNames.ComboSelection(this.modelCombo, this.endCombo6);
            AttributeNames.ComboSelection secondSelection = new AttributeNames.ComboSelection(this.secondaryComboBox, this.endCombo5);
            this.ViewerState = new AttributeNames(firstSelection, secondSelection, this.rangeSelectCheckBox);
            //Set modelPath 
            this.ViewerState.SetModelPath(this.CurrentModel.GetInfo().ModelPath + FilterFileSuffix);
            // GetInfo is called again here and again for PendingMessage; each call asks the model
            // anew rather than reusing one result.
            this.ActiveModelInfo = this.CurrentModel.GetInfo();

            this.pathTextBox.Text = this.ModelPathText;
            this.nameTextBox.Text = this.ModelPathFull;
            // MainDialog_FormClosing walks this list to stop picker threads, so any thread that
            // has to be stopped on close must be added here.
            this.partsPickerThreads = new List<System.Threading.Thread>();

            this.FilterMode = TypeFilters.None;
            this.IsBusy = false;
            this.PartsPathText = "";
            this.NameList = new List<string>();
            this.FlagFive = false;
            this.FlagSix = false;

            // The static PartListBuilder.Dialog is set before ViewState is built, so the builder
            // can reach this dialog from the moment it exists.
            PartListBuilder.Dialog = this;
            this.ViewState = new PartListBuilder(this.CurrentModel);
            // Each delegate wraps one dialog method and is created once and kept in a field for
            // reuse.
            this.addPartItemDelegate = new AddPartItem(AddNew);
            this.closeDialogDelegate = new CloseDialog(CloseMyDialog);
            this.selectedNewPartDelegate = new selectedNewPart(OnModelSelectionChanged);
            this.firstSelectedDelegate = new firstSelected(FirstSelect);
            this.setProgresDelegate = new SetProgres(SetProgresBar);
            this.newModelLoadDelegate = new newLoadModel(RefreshModelPath);
            this.addSnakeItemDelegate = new AddSnakeItem(AddSnake);

            this.TSEvents = new Tekla.Structures.Model.Events();

            // All three handlers are attached before Register. MainDialog_FormClosing calls
            // UnRegister to detach them again.
            this.TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.RaiseCloseDialog);
            this.TSEvents.SelectionChange += new Tekla.Structures.Model.Events.SelectionChangeDelegate(this.RaiseSelectedNewPart);
            this.TSEvents.ModelLoad += new Tekla.Structures.Model.Events.ModelLoadDelegate(this.RaiseNewModelLoad);
            this.TSEvents.Register();

            // IsSelecting stays true unless CloseMyDialog clears it; MainDialog_FormClosing uses
            // it to tell which close path is running.
            this.IsSelecting = true;
            this.Phase = 0;
            this.HiddenIds = new List<int>();
            this.MarkedIds = new List<int>();

            this.FlagThree = true;

            // The range is taken from partsGrid's row count at construction time and is not
            // updated here when rows are added later.
            this.spacingUpDown1.Minimum = 1;
            this.spacingUpDown1.Maximum = partsGrid.Rows.Count;
            this.countNumeric.Maximum = 1;
            this.countNumeric.Maximum = partsGrid.Rows.Count;

            // PendingIds holds 0, 2 and 4, the same indexes given to the three snake combos just
            // below, so the list and the combos start out in step.
            List<int> tmpList = new List<int>();
            tmpList.Add(0);
            tmpList.Add(2);
            tmpList.Add(4);
            this.PendingIds = tmpList;

            this.FirstSnakeCombo.SelectedIndex = 0;
            this.SecondSnakeCombo.SelectedIndex = 2;
            this.ThirdSnakeCombo.SelectedIndex = 4;

            this.filterEnableComboBox.SelectedIndex = 0;

            this.dateCombo.SelectedIndex = 0;

            this.menuCombo.SelectedIndex = 0;

            this.IdList = new List<int>();
            this.SelectedIds = new List<int>();

            this.PendingMessage = this.CurrentModel.GetInfo().ModelPath;

            this.endCombo4.SelectedIndex = 0;

            // The layout is applied only after the combo defaults above are set, because the
            // TruckLoadTool branch calls OnFilterEnabledChanged, which runs against the current
            // control values.
            ApplyToolLayout();

            // A resource string is written into the user setting and saved to disk every time the
            // dialog is constructed.
            BelriRen.Properties.Settings.Default.value = StringResourceCache.GetCachedString(7853);
            BelriRen.Properties.Settings.Default.Save();

            // RestoreWindowLayout reads every window and column value from AppSettings, so
            // AppSettings.Load has to run before it.
            AppSettings.Load();
            LoadConfigPath();
            WriteResourceFiles();
        }


        /// <summary>
        /// Rearranges controls and tab pages to suit CurrentTool. Only SequencerTool and
        /// TruckLoadTool are handled; any other value leaves the designer layout unchanged. Each
        /// branch undoes what the other one changes, so the two can be applied one after the other.
        /// </summary>
        private void ApplyToolLayout() {
            switch (CurrentTool) {
                // The sequencer layout hides the truck-load columns and most of infoGroup. It then
                // moves infoGroup onto optionsTab and removes listTab and infoTab from mainTabs.
                case TypeOfTool.SequencerTool: {

                        dateButton.Visible = false;
                        comboColumn1.Visible = false;
                        comboColumn2.Visible = false;
                        endCheck2.Visible = false;

                        // Controls are matched by Name. Only the ten controls listed stay visible
                        // and all others in infoGroup are hidden, so a new control added to
                        // infoGroup is hidden here unless its name is added to the list.
                        foreach (Control c in infoGroup.Controls) {
                            string name = c.Name;
                            if (name != infoLabel6.Name && name != PartPrefixBox.Name && name != menuCombo2.Name
                             && name != infoLabel11.Name && name != infoTextBox5.Name && name != endPositionBox.Name
                             && name != infoLabel12.Name && name != filterEnableComboBox.Name && name != filterTextBox.Name && name != infoLabel1.Name) {
                                c.Visible = false;
                            }
                        }

                        // Copying positions from controls that are now hidden moves the kept
                        // filter controls up into the space freed. For example,
                        // filterEnableComboBox keeps its X but takes infoTextBox2's Y.
                        infoLabel12.Location = infoLabel10.Location;
                        filterEnableComboBox.Location = new System.Drawing.Point(filterEnableComboBox.Location.X, infoTextBox2.Location.Y);
                        filterTextBox.Location = new System.Drawing.Point(filterTextBox.Location.X, infoTextBox2.Location.Y);
                        infoLabel1.Location = infoLabel5.Location;

                        infoGroup.Size = new System.Drawing.Size(infoGroup.Size.Width, spacingGroup.Size.Height);
                        infoGroup.Location = infoLabel13.Location;

                        // The group is removed from infoTab before being added to optionsTab;
                        // TruckLoadTool moves it back the same way.
                        infoTab.Controls.Remove(infoGroup);
                        optionsTab.Controls.Add(infoGroup);
                        dateGroup.Visible = false;
                        endCombo4.Visible = false;
                        endLabel3.Visible = false;

                        foreach (Control c in dateGroup.Controls) {
                            c.Visible = false;
                        }

                        infoLabel13.Visible = false;
                        listCombo.Visible = false;

                        // The removed pages are not lost: the TruckLoadTool branch clears mainTabs
                        // and adds all five pages back in a fixed order.
                        mainTabs.TabPages.Remove(listTab);
                        mainTabs.TabPages.Remove(infoTab);

                        infoGroup.TabIndex = 3;
                        dateButton2.Visible = true;


                        break;
                    }
                // The truck-load layout shows every control in infoGroup and dateGroup again and
                // puts the four filter controls back on dateTextBox6's row. It returns infoGroup
                // to infoTab and rebuilds the tab list as setup, list, info, options, image.
                case TypeOfTool.TruckLoadTool: {
                        dateButton.Visible = true;
                        comboColumn1.Visible = true;
                        comboColumn2.Visible = true;
                        endCheck2.Visible = true;
                        foreach (Control c in infoGroup.Controls) {
                            c.Visible = true;
                        }

                        // Only the Y coordinate changes; each control keeps its own X, so the four
                        // line up on one row.
                        infoLabel12.Location = new System.Drawing.Point(infoLabel12.Location.X, dateTextBox6.Location.Y);
                        filterEnableComboBox.Location = new System.Drawing.Point(filterEnableComboBox.Location.X, dateTextBox6.Location.Y);
                        filterTextBox.Location = new System.Drawing.Point(filterTextBox.Location.X, dateTextBox6.Location.Y);
                        infoLabel1.Location = new System.Drawing.Point(infoLabel1.Location.X, dateTextBox6.Location.Y);

                        infoGroup.Size = new System.Drawing.Size(infoGroup.Size.Width, endGroup.Size.Height);
                        infoGroup.Location = spacingGroup.Location;
                        dateGroup.Visible = true;

                        optionsTab.Controls.Remove(infoGroup);
                        infoTab.Controls.Add(infoGroup);

                        foreach (Control c in dateGroup.Controls) {
                            c.Visible = true;
                        }

                        infoLabel13.Visible = true;
                        listCombo.Visible = true;
                        endCombo4.Visible = true;
                        endLabel3.Visible = true;

                        // Clearing first and then adding the five pages puts them in a known
                        // order, no matter which pages a previous layout removed.
                        mainTabs.TabPages.Clear();
                        mainTabs.TabPages.Add(setupTab);
                        mainTabs.TabPages.Add(listTab);
                        mainTabs.TabPages.Add(infoTab);
                        mainTabs.TabPages.Add(optionsTab);
                        mainTabs.TabPages.Add(imageTab);



                        infoGroup.TabIndex = 1;
                        // Called directly, after every infoGroup control has been made visible, so
                        // that its handling runs now rather than only when filterEnableComboBox
                        // next changes.
                        OnFilterEnabledChanged(this, new EventArgs());
                        dateButton2.Visible = false;
                        break;
                    }

            }
        }

        /// <summary>
        /// BindImageLists runs first, and then all five selection sources are routed to one
        /// handler, OnImageSelectionChanged.
        /// </summary>
        private void WireValueChangeHandlers() {
            BindImageLists();
            this.rangeSelectCheckBox.CheckedChanged += new EventHandler(this.OnImageSelectionChanged);
            this.endCombo6.SelectedIndexChanged += new EventHandler(this.OnImageSelectionChanged);
            this.endCombo5.SelectedIndexChanged += new EventHandler(this.OnImageSelectionChanged);
            this.modelCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnImageSelectionChanged);
            this.secondaryComboBox.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnImageSelectionChanged);
        }

        private void LoadSettingsAndLocalize(object sender, System.EventArgs e) {
            string localizationFile = "";

            // Settings are reset with an empty string before XS_LANGUAGE is read, so the language
            // comes from the settings Tekla currently holds.
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

            this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");

            // The localization file path is a directory from a Tekla advanced option joined with a
            // file name from the string cache; LoadFile must run before Localize(this) so the
            // form's texts come from that file.
            pelnovel.Misc.GetTeklaAdvancedOption(StringResourceCache.GetCachedString(4754), ref localizationFile);
            localizationFile = Path.Combine(localizationFile, StringResourceCache.GetCachedString(7841));

            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(localizationFile);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
            loadLabel1.Text = pelnovel.Constants.GetProtectedVersion();

            //Localization help file path
            string helpFileName = StringResourceCache.GetCachedString(8060);
            // Up to three locations are tried for the help file, each only when the previous path
            // does not exist. The first two join a directory with the file name. The third joins a
            // directory, then a subfolder name, then the file name.
            string helpDirectory = string.Empty;
            pelnovel.Misc.GetTeklaAdvancedOption(StringResourceCache.GetCachedString(8047), ref helpDirectory);
            string helpPath = Path.Combine(helpDirectory, helpFileName);
            if (!File.Exists(helpPath)) {
                pelnovel.Misc.GetTeklaAdvancedOption(StringResourceCache.GetCachedString(7962), ref helpDirectory);
                helpPath = Path.Combine(helpDirectory, helpFileName);
            }
            if (!File.Exists(helpPath)) {
                pelnovel.Misc.GetTeklaAdvancedOption(StringResourceCache.GetCachedString(7939), ref helpDirectory);
                helpPath = Path.Combine(helpDirectory, StringResourceCache.GetCachedString(7940));
                helpPath = Path.Combine(helpPath, helpFileName);
            }
            // If none of the three candidate paths exists, the help provider and settingsStore are
            // left without a help file.
            if (System.IO.File.Exists(helpPath))
            {
                this.helpProvider.HelpNamespace = helpPath;
                this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
                this.helpProvider.SetHelpKeyword(this, StringResourceCache.GetCachedString(7991));
                this.settingsStore.HelpUrl = helpPath;
                // The keyword is read back from helpProvider so that settingsStore holds exactly
                // what was set on the form.
                this.settingsStore.HelpKeyword = this.helpProvider.GetHelpKeyword(this);
            }
            loadLabel1.Text = pelnovel.Constants.GetProtectedVersion();
            // Profiles are reloaded before the default values below are assigned.
            ReloadProfiles();

            // SetAttributeValue gives each control its default. The defaults come from resource
            // strings, from static defaults on ModelPropertyForm and VolumeTotals, or from literal
            // indexes, and doubles are formatted through ToStringDouble. endCombo1 gets
            // VolumeTotals.DefaultTime, the same value that NormalizeInputValue updates when a
            // valid time is entered.
            SetAttributeValue(this.StepBox, StringResourceCache.GetCachedString(5756));
            SetAttributeValue(this.SnakeCountBox, StringResourceCache.GetCachedString(5756));
            SetAttributeValue(this.PartPrefixBox, ModelPropertyForm.DefaultFirstName);
            SetAttributeValue(this.infoTextBox5, ModelPropertyForm.DefaultSecondName);
            SetAttributeValue(this.intervalNumeric, StringResourceCache.GetCachedString(8179));
            SetAttributeValue(this.modeBox, 0);
            SetAttributeValue(this.optionCombo2, 0);
            SetAttributeValue(this.filterEnableComboBox, 0);
            SetAttributeValue(this.filterTextBox, ModelPropertyForm.DefaultLabel);
            SetAttributeValue(this.infoTextBox2, ModelPropertyForm.DefaultThirdName);
            SetAttributeValue(this.infoTextBox1, ModelPropertyForm.DefaultFourthName);
            SetAttributeValue(this.infoTextBox4, ModelPropertyForm.DefaultFifthName);
            SetAttributeValue(this.infoTextBox3, ModelPropertyForm.DefaultPlaceholder);
            SetAttributeValue(this.dateCombo, 0);
            SetAttributeValue(this.dateTextBox1, VolumeTotals.DefaultNumber.ToString());
            SetAttributeValue(this.dateTextBox2, VolumeTotals.DefaultName);
            SetAttributeValue(this.dateTextBox3, ToStringDouble(VolumeTotals.DefaultCapacity));
            SetAttributeValue(this.dateTextBox5, ToStringDouble(VolumeTotals.DefaultBase));
            SetAttributeValue(this.dateTextBox4, ToStringDouble(VolumeTotals.DefaultPercent));
            SetAttributeValue(this.dateTextBox6, VolumeTotals.DefaultLimit.ToString());
            SetAttributeValue(this.fourthDoubleTextBox, VolumeTotals.DefaultWidthLimit.ToString());
            SetAttributeValue(this.fifthDoubleTextBox, VolumeTotals.DefaultDepthLimit.ToString());
            SetAttributeValue(this.sixthDoubleTextBox, VolumeTotals.DefaultHeightLimit.ToString());
            SetAttributeValue(this.menuTextBox, ModelPropertyForm.DefaultSixthName);
            SetAttributeValue(this.endTextBox, StringResourceCache.GetCachedString(5756));
            SetAttributeValue(this.menuCombo, 0);
            SetAttributeValue(this.endCombo3, "");
            SetAttributeValue(this.endCombo2, 0);
            SetAttributeValue(this.endCombo1, VolumeTotals.DefaultTime);
            SetAttributeValue(this.endCombo4, 0);
            SetAttributeValue(this.endCheck2, false);
            SetAttributeValue(this.endCombo6, 0);
            SetAttributeValue(this.endCombo5, 0);
            SetAttributeValue(this.modelCombo, 0);
            SetAttributeValue(this.secondaryComboBox, 15);
            SetAttributeValue(this.loadCombo, 0);

            // Selecting pages 3, 2, 1 and then 0 shows each of them in turn and ends on the first
            // page.
            this.mainTabs.SelectedIndex = 3;
            this.mainTabs.SelectedIndex = 2;
            this.mainTabs.SelectedIndex = 1;
            this.mainTabs.SelectedIndex = 0;
            // The four date text boxes are passed through NormalizeInputValue as if each had
            // raised the event, so integer text in them is zero-padded to five digits.
            this.NormalizeInputValue(this.dateTextBox3, e);
            this.NormalizeInputValue(this.dateTextBox5, e);
            this.NormalizeInputValue(this.dateTextBox4, e);
            this.NormalizeInputValue(this.dateTextBox6, e);
            // The saved layout is applied last, after localization and defaults, so saved sizes,
            // checkbox states and the UI type win over anything set earlier here.
            RestoreWindowLayout();
        }

        /// <summary>
        /// Localizes the form again, rebuilds the image lists and caches two translated prompt
        /// strings in fields for use elsewhere.
        /// </summary>
        private void LocalizeDialogTexts(object sender, System.EventArgs e) {
            this.Localization.Localize(this);
            RebuildImageLists();
            this.pickSnakesString = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(8183));
            this.pickPartsString = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(8166));
        }

        /// <summary>
        /// Handles the close in two ways. A user close (IsSelecting true) can be cancelled and also
        /// unregisters the Tekla events. A close started by CloseMyDialog (IsSelecting false) only
        /// offers to save. FlagFive leads to SaveSequenceXml and FlagSix to SaveReportXml.
        /// </summary>
        public void MainDialog_FormClosing(object sender, FormClosingEventArgs e) {

            if (this.IsSelecting)
            {
                if (this.FlagFive || this.FlagSix)
                {
                    // Yes unregisters the events and saves whichever data is flagged. Cancel sets
                    // e.Cancel, which keeps the dialog open and skips stopping the threads. No
                    // unregisters without saving.
                    DialogResult res = MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("WARNING_MSG_SETTINGS_NOT_SAVED1"),
                                                 this.Text,
                                                MessageBoxButtons.YesNoCancel,
                                                MessageBoxIcon.Question);

                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // A failure here is swallowed, so the saves below still run when the
                            // user chose Yes.
                            this.TSEvents.UnRegister();
                        }
                        catch
                        {
                        }
                        if (this.FlagFive)
                        {
                            this.SaveSequenceXml();
                        }
                        if (this.FlagSix)
                        {
                            this.SaveReportXml();
                        }
                    }
                    else if (res == System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        try
                        {
                            this.TSEvents.UnRegister();
                        }
                        catch
                        {
                            SaveWindowLayout();
                            return;
                        }
                    }
                }
                else
                {
                    //dialog being closed by user and setting not changed
                    try
                    {
                        this.TSEvents.UnRegister();
                    }
                    catch
                    {
                        SaveWindowLayout();
                        return;
                    }
                }
            }
            else if (this.FlagFive || this.FlagSix)
                {
                    // This path offers only Yes and No, so a close started by CloseMyDialog cannot
                    // be cancelled, and the events are not unregistered here.
                    DialogResult dr = MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("WARNING_MSG_SETTINGS_NOT_SAVED1"),
                                                 this.Text,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (this.FlagFive)
                        {
                            this.SaveSequenceXml();
                        }
                        if (this.FlagSix)
                        {
                            this.SaveReportXml();
                        }
                    }
                }

            // Picker threads are stopped only when the close goes ahead. Each thread has its own
            // try block, so an exception from one thread does not stop the loop from reaching the
            // rest.
            if (!e.Cancel)
            {
                foreach (Thread partsPickerThread in this.partsPickerThreads)
                {
                    try
                    {
                        if (partsPickerThread.ThreadState != ThreadState.Aborted)
                        {
                            partsPickerThread.Abort();
                            if (partsPickerThread.IsAlive)
                            {
                                partsPickerThread.Interrupt();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // This is reached even when the close was cancelled; only the early returns after a
            // failed UnRegister skip it, and PickerState.Save with it.
            SaveWindowLayout();
            this.PickerState.Save(this.ModelNameText);
        }

        /// <summary>
        /// Resets AppSettings to its defaults and applies them through RestoreWindowLayout.
        /// DrawLayoutPanel and DrawColumnGuides are detached for the duration of that call and
        /// attached again afterwards; when each handler was attached once beforehand, it is
        /// attached exactly once afterwards.
        /// </summary>
        private void RefreshPanelPaint(object sender, EventArgs e) {
            AppSettings.ResetToDefaults();
            this.layoutPanel.Paint -= new PaintEventHandler(this.DrawLayoutPanel);
            this.selectionGrid.Paint -= new PaintEventHandler(this.DrawColumnGuides);
            RestoreWindowLayout();
            this.selectionGrid.Paint += new PaintEventHandler(this.DrawColumnGuides);
            this.layoutPanel.Paint += new PaintEventHandler(this.DrawLayoutPanel);
        }

        /// <summary>
        /// IsSelecting is cleared before closing so that MainDialog_FormClosing takes its
        /// non-cancellable branch. Control.Invoke runs Close on the thread that owns the form's
        /// handle.
        /// </summary>
        public void CloseMyDialog() {
            this.IsSelecting = false;
            this.Invoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// listCombo indexes 0, 1 and 2 map to the sequencer, truck-load and custom UI. Any other
        /// index, such as -1, leaves selectedUI as it was, but the column order is still reapplied.
        /// </summary>
        private void OnUiTypeChanged(object sender, EventArgs e) {
            if (this.listCombo.SelectedIndex == 0) {
                selectedUI = TypeOfUI.SequencerUI;
            }
            else if (this.listCombo.SelectedIndex == 1) {
                selectedUI = TypeOfUI.TruckLoadUI;
            }
            else if (this.listCombo.SelectedIndex == 2) {
                selectedUI = TypeOfUI.CustomUI;
            }
            ApplyColumnOrder();
        }

        /// <summary>
        /// Sets the column order of partsGrid for the sequencer and truck-load UIs; CustomUI keeps
        /// whatever order is current. Both branches place the same 22 columns on display indexes 0
        /// to 21. Indexes are assigned in ascending order because changing one column's
        /// DisplayIndex shifts the others; going upward from 0 leaves each column already placed
        /// where it is.
        /// </summary>
        private void ApplyColumnOrder() {
            if (selectedUI == TypeOfUI.SequencerUI) {
                this.gridColumn1.DisplayIndex = 0;
                this.gridColumn2.DisplayIndex = 1;
                this.gridColumn3.DisplayIndex = 2;
                this.gridColumn4.DisplayIndex = 3;
                this.gridColumn5.DisplayIndex = 4;
                this.gridColumn6.DisplayIndex = 5;
                this.gridColumn7.DisplayIndex = 6;
                this.firstColumnA.DisplayIndex = 7;
                this.firstColumnB.DisplayIndex = 8;
                this.gridColumn10.DisplayIndex = 9;
                this.gridColumn11.DisplayIndex = 10;
                this.gridColumn12.DisplayIndex = 11;
                this.gridColumn13.DisplayIndex = 12;
                this.gridColumn14.DisplayIndex = 13;
                // gridColumn14 gets one header text in this layout and another in the truck-load
                // layout, so the header always follows the chosen UI.
                this.gridColumn14.HeaderText = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(8112));
                this.gridColumn15.DisplayIndex = 14;
                this.fourthColumnB.DisplayIndex = 15;
                this.fourthColumnA.DisplayIndex = 16;
                this.fourthColumnC.DisplayIndex = 17;
                this.fifthColumnA.DisplayIndex = 18;
                this.fifthColumnB.DisplayIndex = 19;
                this.comboColumn1.DisplayIndex = 20;
                this.comboColumn2.DisplayIndex = 21;
            }
            else if (selectedUI == TypeOfUI.TruckLoadUI) {
                // In the truck-load order, gridColumn14 moves to the second position and
                // gridColumn2, firstColumnA, firstColumnB and gridColumn10 to 12 are moved to the
                // end.
                this.gridColumn1.DisplayIndex = 0;
                this.gridColumn14.DisplayIndex = 1;
                this.gridColumn14.HeaderText = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(StringResourceCache.GetCachedString(8102));
                this.gridColumn3.DisplayIndex = 2;
                this.gridColumn4.DisplayIndex = 3;
                this.gridColumn5.DisplayIndex = 4;
                this.gridColumn6.DisplayIndex = 5;
                this.gridColumn7.DisplayIndex = 6;
                this.gridColumn13.DisplayIndex = 7;
                this.gridColumn15.DisplayIndex = 8;
                this.fourthColumnB.DisplayIndex = 9;
                this.fourthColumnA.DisplayIndex = 10;
                this.fourthColumnC.DisplayIndex = 11;
                this.fifthColumnA.DisplayIndex = 12;
                this.fifthColumnB.DisplayIndex = 13;
                this.comboColumn1.DisplayIndex = 14;
                this.comboColumn2.DisplayIndex = 15;
                this.gridColumn2.DisplayIndex = 16;
                this.firstColumnA.DisplayIndex = 17;
                this.firstColumnB.DisplayIndex = 18;
                this.gridColumn10.DisplayIndex = 19;
                this.gridColumn11.DisplayIndex = 20;
                this.gridColumn12.DisplayIndex = 21;
            }
        }

        /// <summary>
        /// Applies the saved window size, the checkbox states and the column widths of both grids
        /// from AppSettings. The option slots must map to the same controls as in SaveWindowLayout,
        /// or widths will swap between columns after a save and reload.
        /// </summary>
        private void RestoreWindowLayout() {
            this.Width = AppSettings.IntOption01;
            this.Height = AppSettings.IntOption02;
            this.confirmOverwriteCheckBox.Checked = AppSettings.BoolOption05;

            // A stored size of zero or less, for example when nothing has been saved yet, falls
            // back to 1170 by 500.
            if (this.Width <= 0)
                this.Width = 1170;
            if (this.Height <= 0)
                this.Height = 500;

            // Only the top-left corner is checked against the primary screen's working area. For
            // example, a saved X of -50 lies left of the working area, so the form is moved to (0,
            // 0).
            if (this.Location.Y > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom ||
                this.Location.Y < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top ||
                this.Location.X > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right ||
                this.Location.X < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left) {
                this.Location = new System.Drawing.Point(0, 0);
            }

            this.checkBox2.Checked = AppSettings.BoolOption01;
            this.checkBox4.Checked = AppSettings.BoolOption02;
            this.checkBox3.Checked = AppSettings.BoolOption03;
            this.checkBox1.Checked = AppSettings.BoolOption04;

            this.mainTabs.SelectedTab = this.setupTab;
            // Autosizing is switched off while the saved widths are assigned and set back to Fill
            // at the end of the method.
            this.partsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.selectionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            this.gridColumn1.Width = AppSettings.IntOption04;
            this.gridColumn2.Width = AppSettings.IntOption05;
            this.gridColumn3.Width = AppSettings.IntOption06;
            this.gridColumn4.Width = AppSettings.IntOption07;
            this.gridColumn5.Width = AppSettings.IntOption08;
            this.gridColumn6.Width = AppSettings.IntOption09;
            this.gridColumn7.Width = AppSettings.IntOption10;
            this.firstColumnA.Width = AppSettings.IntOption11;
            this.firstColumnB.Width = AppSettings.IntOption12;
            this.gridColumn10.Width = AppSettings.IntOption13;
            this.gridColumn11.Width = AppSettings.IntOption14;
            this.gridColumn12.Width = AppSettings.IntOption15;
            this.gridColumn13.Width = AppSettings.IntOption16;
            // Slots 19 to 21 are read for fourthColumnB, A and C in that order. The same three
            // columns are assigned again from slots 48 to 50 further down, so those later slots
            // decide their final widths.
            this.gridColumn14.Width = AppSettings.IntOption17;
            this.gridColumn15.Width = AppSettings.IntOption18;
            this.fourthColumnB.Width = AppSettings.IntOption19;
            this.fourthColumnA.Width = AppSettings.IntOption20;
            this.fourthColumnC.Width = AppSettings.IntOption21;
            this.fifthColumnA.Width = AppSettings.IntOption22;
            this.fifthColumnB.Width = AppSettings.IntOption23;
            this.comboColumn1.Width = AppSettings.IntOption24;
            this.comboColumn2.Width = AppSettings.IntOption25;
            this.gridColumn21.Width = AppSettings.IntOption26;

            // listTab is selected while the list grid's column widths are set, and setupTab is
            // selected again afterwards.
            this.mainTabs.SelectedTab = this.listTab;

            this.calendarColumn1.Width = AppSettings.IntOption27;
            this.descriptionColumn.Width = AppSettings.IntOption28;
            this.calendarColumn2.Width = AppSettings.IntOption29;
            this.comboColumn3.Width = AppSettings.IntOption30;
            // categoryColumn uses slot 51, out of sequence with the slots around it;
            // SaveWindowLayout writes it to the same slot.
            this.categoryColumn.Width = AppSettings.IntOption51;
            this.gridColumn24.Width = AppSettings.IntOption31;
            this.gridColumn25.Width = AppSettings.IntOption32;
            this.depthColumn.Width = AppSettings.IntOption33;
            this.gridColumn27.Width = AppSettings.IntOption34;
            this.gridColumn28.Width = AppSettings.IntOption35;
            this.gridColumn29.Width = AppSettings.IntOption36;
            this.endPointColumn.Width = AppSettings.IntOption37;
            this.gridColumn31.Width = AppSettings.IntOption38;
            this.gridColumn32.Width = AppSettings.IntOption39;
            this.gridColumn33.Width = AppSettings.IntOption40;
            this.gridColumn34.Width = AppSettings.IntOption41;
            this.angleColumn.Width = AppSettings.IntOption42;
            this.gridColumn36.Width = AppSettings.IntOption43;
            this.areaColumn.Width = AppSettings.IntOption44;
            this.gridColumn38.Width = AppSettings.IntOption45;
            this.gridColumn39.Width = AppSettings.IntOption46;
            this.gridColumn40.Width = AppSettings.IntOption47;
            this.fourthColumnA.Width = AppSettings.IntOption48;
            this.fourthColumnB.Width = AppSettings.IntOption49;
            this.fourthColumnC.Width = AppSettings.IntOption50;

            this.mainTabs.SelectedTab = this.setupTab;
            this.partsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.selectionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The index must be -1 or a valid item index of listCombo; any other value makes
            // ComboBox.SelectedIndex throw.
            this.listCombo.SelectedIndex = AppSettings.IntOption03;
        }

        /// <summary>
        /// Copies the window size, checkbox states, grid column widths, the overwrite checkbox and
        /// the UI choice into the same AppSettings slots that RestoreWindowLayout reads, then saves
        /// them. fourthColumnA, B and C are written to both of their slot groups, so after a save
        /// the two groups hold the same widths.
        /// </summary>
        private void SaveWindowLayout() {
            AppSettings.IntOption01 = this.Width;
            AppSettings.IntOption02 = this.Height;
            AppSettings.BoolOption01 = this.checkBox2.Checked;
            AppSettings.BoolOption02 = this.checkBox4.Checked;
            AppSettings.BoolOption03 = this.checkBox3.Checked;
            AppSettings.BoolOption04 = this.checkBox1.Checked;

            AppSettings.IntOption04 = this.gridColumn1.Width;
            AppSettings.IntOption05 = this.gridColumn2.Width;
            AppSettings.IntOption06 = this.gridColumn3.Width;
            AppSettings.IntOption07 = this.gridColumn4.Width;
            AppSettings.IntOption08 = this.gridColumn5.Width;
            AppSettings.IntOption09 = this.gridColumn6.Width;
            AppSettings.IntOption10 = this.gridColumn7.Width;
            AppSettings.IntOption11 = this.firstColumnA.Width;
            AppSettings.IntOption12 = this.firstColumnB.Width;
            AppSettings.IntOption13 = this.gridColumn10.Width;
            AppSettings.IntOption14 = this.gridColumn11.Width;
            AppSettings.IntOption15 = this.gridColumn12.Width;
            AppSettings.IntOption16 = this.gridColumn13.Width;
            AppSettings.IntOption17 = this.gridColumn14.Width;
            AppSettings.IntOption18 = this.gridColumn15.Width;
            AppSettings.IntOption19 = this.fourthColumnB.Width;
            AppSettings.IntOption20 = this.fourthColumnA.Width;
            AppSettings.IntOption21 = this.fourthColumnC.Width;
            AppSettings.IntOption22 = this.fifthColumnA.Width;
            AppSettings.IntOption23 = this.fifthColumnB.Width;
            AppSettings.IntOption24 = this.comboColumn1.Width;
            AppSettings.IntOption25 = this.comboColumn2.Width;
            AppSettings.IntOption26 = this.gridColumn21.Width;

            AppSettings.IntOption27 = this.calendarColumn1.Width;
            AppSettings.IntOption28 = this.descriptionColumn.Width;
            AppSettings.IntOption29 = this.calendarColumn2.Width;
            AppSettings.IntOption30 = this.comboColumn3.Width;
            AppSettings.IntOption31 = this.gridColumn24.Width;
            AppSettings.IntOption32 = this.gridColumn25.Width;
            AppSettings.IntOption33 = this.depthColumn.Width;
            AppSettings.IntOption34 = this.gridColumn27.Width;
            AppSettings.IntOption35 = this.gridColumn28.Width;
            AppSettings.IntOption36 = this.gridColumn29.Width;
            AppSettings.IntOption37 = this.endPointColumn.Width;
            AppSettings.IntOption38 = this.gridColumn31.Width;
            AppSettings.IntOption39 = this.gridColumn32.Width;
            AppSettings.IntOption40 = this.gridColumn33.Width;
            AppSettings.IntOption41 = this.gridColumn34.Width;
            AppSettings.IntOption42 = this.angleColumn.Width;
            AppSettings.IntOption43 = this.gridColumn36.Width;
            AppSettings.IntOption44 = this.areaColumn.Width;
            AppSettings.IntOption45 = this.gridColumn38.Width;
            AppSettings.IntOption46 = this.gridColumn39.Width;
            AppSettings.IntOption47 = this.gridColumn40.Width;
            AppSettings.IntOption48 = this.fourthColumnA.Width;
            AppSettings.IntOption49 = this.fourthColumnB.Width;
            AppSettings.IntOption50 = this.fourthColumnC.Width;
            AppSettings.IntOption51 = this.categoryColumn.Width;

            AppSettings.BoolOption05 = this.confirmOverwriteCheckBox.Checked;
            AppSettings.IntOption03 = this.listCombo.SelectedIndex;

            AppSettings.Save();
        }
        /// <summary>
        /// Rejects letters, symbols, whitespace and all punctuation except '-', so digits, '-' and
        /// control keys such as Backspace get through. For example, '7' and '-' are accepted, while
        /// '.', ',' and '+' are rejected ('+' counts as a symbol).
        /// </summary>
        private void FilterKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (char.IsLetter(e.KeyChar) == true || char.IsSymbol(e.KeyChar) == true || char.IsWhiteSpace(e.KeyChar) == true ||
                (char.IsPunctuation(e.KeyChar) == true && e.KeyChar != '-')) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// For a TextBox, integer text is zero-padded to five digits, for example "42" becomes
        /// "00042" and "-7" becomes "-00007". Text that is not an integer fails int.Parse, which
        /// the outer catch swallows, so the text is left unchanged. Any other sender fails the
        /// cast, which leads to the ComboBox handling below.
        /// </summary>
        private void NormalizeInputValue(object sender, EventArgs e) {
            try {
                int a = int.Parse(((TextBox)sender).Text);
                ((TextBox)sender).Text = a.ToString("D5", System.Threading.Thread.CurrentThread.CurrentCulture);
            }
            catch (InvalidCastException) {
                try {
                    ComboBox cB = (ComboBox)sender;
                    // For endCombo3, the text is parsed before the items are touched, so
                    // non-integer text leaves the combo as it was. The items are reset to
                    // optionNames. A non-zero value is appended padded and selected, for example
                    // "12" becomes the selected item "00012", while zero selects item 1 instead.
                    if (cB.Name == this.endCombo3.Name) {
                        int tmp = int.Parse(cB.Text);
                        cB.Items.Clear();
                        cB.Items.AddRange(optionNames);
                        if (tmp != 0) {
                            cB.Items.Add(tmp.ToString("D5", System.Threading.Thread.CurrentThread.CurrentCulture));
                            cB.SelectedIndex = cB.Items.Count - 1;
                        }
                        else {
                            cB.SelectedIndex = 1;
                        }
                    }
                    else {
                        // Other combos are treated as time inputs. Text that DateTime.Parse
                        // rejects resets the selection to item 0. Accepted text is added to a copy
                        // of typeNames, sorted with CompareTime, set as the combo's items and
                        // stored as VolumeTotals.DefaultTime.
                        bool type = true;
                        try {
                            DateTime.Parse(cB.Text.ToString());
                        }
                        catch {
                            type = false;
                            cB.SelectedIndex = 0;
                        }
                        if (type == true) {
                            string st = cB.Text;
                            List<string> lst = new List<string>(typeNames);
                            lst.Add(st);
                            lst.Sort(CompareTime);
                            cB.Items.Clear();
                            cB.Items.AddRange(lst.ToArray());
                            cB.SelectedValue = st;
                            VolumeTotals.DefaultTime = st;
                        }
                    }
                }
                catch {
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Builds the date picker format from the current culture's short date pattern, split on
        /// its date separator. Only single-letter parts are widened, so "d" becomes "dd" and "M"
        /// becomes "MM", while "MMM" and "y" stay unchanged. For example, "M/d/yyyy" with separator
        /// "/" gives "MM/dd/yyyy", which is appended to a cached prefix string.
        /// </summary>
        private string GetDateFormatPattern() {
            string res = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
            string separator = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.DateSeparator;
            string[] separatedRes = res.Split(separator.ToCharArray());
            for (int i = 0; i < separatedRes.Length; i++) {
                if (separatedRes[i].Length == 1) {
                    separatedRes[i] = separatedRes[i].Replace("d", "dd");
                    separatedRes[i] = separatedRes[i].Replace("M", "MM");
                }
            }
            res = StringResourceCache.GetCachedString(6455);
            // The separator is put back between the parts but not after the last one.
            for (int i = 0; i < separatedRes.Length; i++) {
                if (i + 1 != separatedRes.Length) {
                    res += separatedRes[i] + separator;
                }
                else {
                    res += separatedRes[i];
                }
            }
            return res;
        }
    }
}
