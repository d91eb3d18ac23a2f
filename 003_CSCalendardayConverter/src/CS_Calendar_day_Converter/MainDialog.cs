/*
 * Connects to the running Tekla Structures model and loads its parts into a Core instance for
 * calendar-day conversion, showing the rows in the dialog's grids. The constructor builds the
 * controls, quits the process if no model is connected, restores combo box choices from the model
 * folder, creates Core, wires the Tekla exit, selection-change and model-load events, and loads
 * the stored user settings. OnFormLoad then localizes the form, looks for the help file, sets each
 * control's starting value and restores the window size and column widths, which HandleFormClosing
 * writes back. A BackgroundWorker collects parts from the whole model or the current selection,
 * merges component children and hands every part to Core, reporting progress through a delegate
 * invoked on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using pelnovel;
using Model = Tekla.Structures.Model.Model;
using Component = Tekla.Structures.Model.Component;
using ModelObject = Tekla.Structures.Model.ModelObject;

namespace CS_Calendar_day_Converter
{
	public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
	{
		//Model connection, events
		Model model;
		/// <summary>
		/// Tekla event source: subscribed and registered in the constructor, and unregistered in
		/// HandleFormClosing only while eventsRegistered is still true.
		/// </summary>
		public Events TSEvents;
		/// <summary>
		/// Created only after the connection check passes; LoadPartsInBackground clears it with
		/// DeleteAndSetNew, adds every collected part and sorts it.
		/// </summary>
		Core calendarCore;

		//Notify Tekla about a TS event
		public MainDialog.CloseDialog closeDialogDelegate;
		/// <summary>
		/// Delegate instances bound in the constructor to ReadSelectedParts and FirstSelect, so
		/// these handlers can be called through a delegate object.
		/// </summary>
		public MainDialog.selectedNewPart selectedNewPartDelegate;
		public MainDialog.firstSelected firstSelectedDelegate;
		/// <summary>
		/// Set true right after TSEvents.Register; CloseMyDialog clears it so that closing during a
		/// Tekla exit skips UnRegister.
		/// </summary>
		bool eventsRegistered;
		List<int> selectedIds;
		bool editAllowed;

		//delegate for progressBar
		NumberSelectedHandler progressCallback;
		public MainDialog.newLoadModel newModelLoadDelegate;

		//settings for selected elements
		UDATYPES calendarDayType;
		/// <summary>
		/// These attribute names and types are passed unchanged to Core.AddPartToList for every
		/// part in a background load.
		/// </summary>
		UDATYPES assemblyTimeType;
		string attributeNameA;
		string assemblyTimeName;
		UDATYPES dayNrType;
		string attributeNameC;
		string attributeNameD;
		/// <summary>
		/// A value of 1 makes the background load read the objects selected in the Tekla UI instead
		/// of every object in the model.
		/// </summary>
		int primaryOptionIndex;
		/// <summary>
		/// Chooses the last two flags of AddPartToList: 0 gives true,true, 1 gives true,false, 2
		/// gives false,true, any other value false,false.
		/// </summary>
		int partListMode;
		int displayMode;
		int currentPageIndex;
		List<int> rowIndexes;
		List<List<DataAnimate>> animatePages;
		bool isDirty;
		string selectedFilterName;
		/// <summary>
		/// Any value other than FilterMode.None makes the background load pass the collected parts
		/// through GetObjectByFilter.
		/// </summary>
		FilterMode filterMode;
		List<string> filterNames;
		int editColumn;
		int editRow;
		bool autoRefresh;
		/// <summary>
		/// Pairs each image combo box with its item combo box plus the select-previous check box;
		/// its choices are loaded from a file in the model folder.
		/// </summary>
		ComboBoxSettings comboBoxBinder;
		ImageListComboBox firstImageComboBox;
		ImageListComboBox secondImageComboBox;
		/// <summary>
		/// Holds the window size and grid column widths; loaded at the end of the constructor, read
		/// in OnFormLoad and saved in HandleFormClosing.
		/// </summary>
		UserSettings dataProvider;
		bool isClosing;

		private IContainer components;
		private SaveLoad saveLoadControl;
		private TabPage aboutTabPage;
		private PictureBox logoPictureBox;
		private Label titleLabel;
		private Label licenseLabel;
		private Label tsVersionLabel;
		private Label copyrightLabel;
		private TabPage dataTabPage;
		private DataGridView dayGrid;
		private TabControl mainTabControl;
		private TabPage layoutTabPage;
		private TableLayoutPanel topLayoutPanel;
		private TableLayoutPanel middleLayoutPanel;
		private TableLayoutPanel bottomLayoutPanel;
		private TableLayoutPanel footerLayoutPanel;
		private CheckBox includeReferencesCheckBox;
		/// <summary>
		/// Runs LoadPartsInBackground; that method polls its CancellationPending and sends progress
		/// through its ReportProgress.
		/// </summary>
		private BackgroundWorker loadWorker;
		private ProgressBar progressBar;
		private TableLayoutPanel progressLayoutPanel;
		private Label busyLabel;
		private Button cancelButton;
		private TabPage optionsTabPage;
		private Label nameLabel;
		private Label valueLabel;
		private Label formatLabel;
		private Label startLabel;
		private Label endLabel;
		private Label offsetLabel;
		private Label rangeLabel;
		private ComboBox dayNrTypeBox;
		private ComboBox assemblyTimeTypeBox;
		private ComboBox calendarDayTypeBox;
		private TextBox dayNameTextBox3;
		private TextBox calendarDayNameBox;
		private TextBox assemblyTimeNameBox;
		private TextBox dayNameTextBox1;
		private Label calendarLabel;
		private GroupBox weekdayGroupBox;
		private CheckBox sundayCheck;
		private CheckBox saturdayCheck;
		private CheckBox fridayCheck;
		private CheckBox thursdayCheck;
		private CheckBox wednesdayCheck;
		private CheckBox tuesdayCheck;
		private CheckBox mondayCheck;
		private DataGridView datesGrid;
		private DataGridView calendarDayGrid;
		private Button exportButton;
		private TableLayoutPanel inputLayoutPanel;
		private TextBox numberOfDaysBox;
		private DateTimePicker startDatePicker;
		private NumericUpDown defaultValueInput;
		private CheckBox calendarDayCheck;
		private Button convertButton;
		private TableLayoutPanel buttonLayoutPanel;
		private Label resultLabel;
		private Button previousButton;
		private Button nextButton;
		private Button resetButton;
		private TableLayoutPanel navigationLayoutPanel;
		private Label navigationLabel;
		private GroupBox sourceGroupBox;
		private GroupBox targetGroupBox;
		private CalendarColumn sourceCalendarColumn;
		private TableLayoutPanel converterLayoutPanel;
		private ComboBox fromCalendarComboBox;
		private Button swapButton;
		private ComboBox primaryOptionBox;
		private ComboBox timeUnitBox;
		private Label conversionLabel;
		private Button actionButton;
		private TabPage advancedTabPage;
		private GroupBox comboBoxGroupBox;
		private Label widthLabel;
		private Label heightLabel;
		private Label spacingLabel;
		private Label paddingLabel;
		private NumericUpDown minDayNrSpin;
		private NumericUpDown heightUpDown;
		private NumericUpDown maxDayNrSpin;
		private Button applyButton;
		private System.Windows.Forms.Timer refreshTimer;
		private ComboBox sourceMonthComboBox;
		private ComboBox secondRuleCombo;
		private ComboBox firstRuleCombo;
		private ComboBox pairCombo;
		private Label calendarNameLabel;
		private CalendarColumn targetCalendarColumn;
		private DataGridViewNumericUpDownElements.DataGridViewNumericUpDownColumn numericUpDownColumn;
		private Button helpButton;
		private GroupBox optionsGroupBox;
		private Label optionsLabel;
		private ComboBox filterComboBox;
		private ComboBox modeCombo;
		private HelpProvider helpProvider;
		private DataGridViewTextBoxColumn dateColumn;
		private DataGridViewTextBoxColumn dayColumn;
		private DataGridViewTextBoxColumn weekColumn;
		private DataGridViewTextBoxColumn monthColumn;
		private DataGridViewTextBoxColumn yearColumn;
		private DataGridViewTextBoxColumn nameColumn;
		private DataGridViewTextBoxColumn numberColumn;
		private DataGridViewTextBoxColumn commentColumn;
		private DataGridViewTextBoxColumn noteColumn;
		private ImageList firstImageList;
		private ImageList largeImageList;
		private Label noteLabel;
		private ComboBox secondItemComboBox;
		private ComboBox firstItemComboBox;
		private CheckBox selectPreviousCheckBox;
		private Label protectedVersionLabel;
		private DataGridViewTextBoxColumn sourceDateColumn;
		private DataGridViewTextBoxColumn sourceDayColumn;
		private DataGridViewTextBoxColumn sourceWeekColumn;
		private DataGridViewTextBoxColumn sourceMonthColumn;
		private DataGridViewTextBoxColumn sourceYearColumn;
		private DataGridViewTextBoxColumn targetDateColumn;
		private DataGridViewTextBoxColumn dateColumn2;
		private DataGridViewTextBoxColumn targetWeekColumn;
		private DataGridViewTextBoxColumn targetMonthColumn;
		private DataGridViewTextBoxColumn targetYearColumn;
		private Label notesLabel;
		private NumericUpDown activityTimeSpin;
		private DataGridViewTextBoxColumn remarkColumn;

		//Helper fields
		public string nameOfFilterView = "Filter View";
		private bool isRepresentationSet = true;

		#region defaultconstructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public MainDialog()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// Must follow InitializeComponent, because it adds the image combo boxes to
			// comboBoxGroupBox, which InitializeComponent creates.
			InitializeComboBoxes();
			InitializeForm();
			//moveposition
			new UIPosition(this, false);

			editColumn = 0;
			// The edit position starts at column 0 and row -1.
			editRow = -1;
			autoRefresh = true;
			isDirty = false;
			rowIndexes = new List<int>();
			displayMode = 1;
			filterNames = new List<string>();
			filterMode = FilterMode.None;
			selectedFilterName = "";
			RefreshSummaryLabels();

			//inizialize model connection + events
			model = new Model();

			// Without a connected model an error box is shown and the process ends with exit code
			// -1, so nothing below runs without a model.
			if (!model.GetConnectionStatus())
			{
				// message box(title, message, buttons(left to right), icon = error icon, default = goto first button )
				MessageBox.Show("Model connection failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(-1);
			}
			this.tsVersionLabel.Text = Constants.GetTSVersion();

			// Each binding joins an image combo box from InitializeComboBoxes with its item combo
			// box. The settings path is plain string concatenation of ModelPath and
			// SettingsFileName, so any path separator has to come from one of them.
			ComboBoxSettings.ComboBoxBinding firstBinding = new ComboBoxSettings.ComboBoxBinding(firstImageComboBox, firstItemComboBox);
			ComboBoxSettings.ComboBoxBinding secondBinding = new ComboBoxSettings.ComboBoxBinding(secondImageComboBox, secondItemComboBox);
			comboBoxBinder = new ComboBoxSettings(firstBinding, secondBinding, selectPreviousCheckBox);
			comboBoxBinder.Load(model.GetInfo().ModelPath + SettingsFileName);

			//create calendarconversion class
			calendarCore = new Core(model);

			// progressCallback is later passed to Invoke from the worker thread so that the
			// progress bar is changed on the UI thread.
			closeDialogDelegate = new CloseDialog(CloseMyDialog);
			selectedNewPartDelegate = new selectedNewPart(ReadSelectedParts);
			firstSelectedDelegate = new firstSelected(FirstSelect);
			progressCallback = new NumberSelectedHandler(SetProgressMaximum);
			newModelLoadDelegate = new newLoadModel(InvokeSelectionRefresh);
			//start Tekla event handler and set delegate
			TSEvents = new Events();
			// All three handlers are attached before Register is called.
			TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(OnCloseDialog);
			TSEvents.SelectionChange += new Events.SelectionChangeDelegate(OnSelectedNewPart);

			TSEvents.ModelLoad += new Events.ModelLoadDelegate(OnNewModelLoad);
			TSEvents.Register();

			eventsRegistered = true;
			selectedIds = new List<int>();
			editAllowed = true;
			//Shows a small time format to make calendar weeks more understandable
			startDatePicker.CustomFormat = "dd.MM";

			//Final inizialization
			dataProvider = new UserSettings();
			// Must run before the form loads, since OnFormLoad reads the window size and column
			// widths from these settings.
			dataProvider.LoadSettings();
		}

		#endregion
		#region FormInitialize

		/// <summary>
		/// Creates the two image combo boxes and connects their events.
		/// </summary>
		private void InitializeComboBoxes()
		{
			// Created in code and given their image lists before their properties and attribute
			// bindings are set.
			this.firstImageComboBox = new ImageListComboBox();
			this.secondImageComboBox = new ImageListComboBox();
			this.comboBoxGroupBox.Controls.Add(this.firstImageComboBox);
			this.comboBoxGroupBox.Controls.Add(this.secondImageComboBox);
			AssignImageLists();

			// The structures extender binds each combo box's SelectedIndex to a string attribute,
			// so the dialog's attribute values carry the selected image index.
			structuresExtender.SetAttributeName(this.firstImageComboBox, "attributeComboBox");
			structuresExtender.SetAttributeTypeName(this.firstImageComboBox, "String");
			this.firstImageComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.firstImageComboBox.BackColor = System.Drawing.Color.Transparent;
			this.firstImageComboBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			structuresExtender.SetBindPropertyName(this.firstImageComboBox, "SelectedIndex");
			this.firstImageComboBox.DefaultValue = "";
			// Fixed positions inside comboBoxGroupBox, the second box placed 46 pixels below the
			// first.
			this.firstImageComboBox.Location = new System.Drawing.Point(278, 120);
			this.firstImageComboBox.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.firstImageComboBox.MinimumSize = new System.Drawing.Size(0, 21);
			this.firstImageComboBox.Name = "phaseComboBox";
			this.firstImageComboBox.SelectedIndex = 0;
			this.firstImageComboBox.SelectedItem = null;
			this.firstImageComboBox.Size = new System.Drawing.Size(171, 16);
			this.firstImageComboBox.TabIndex = 5;

			structuresExtender.SetAttributeName(this.secondImageComboBox, "imgStrAdd");
			structuresExtender.SetAttributeTypeName(this.secondImageComboBox, "String");
			this.secondImageComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.secondImageComboBox.BackColor = System.Drawing.Color.Transparent;
			this.secondImageComboBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			structuresExtender.SetBindPropertyName(this.secondImageComboBox, "SelectedIndex");
			this.secondImageComboBox.DefaultValue = "";
			this.secondImageComboBox.Location = new System.Drawing.Point(278, 166);
			this.secondImageComboBox.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.secondImageComboBox.MinimumSize = new System.Drawing.Size(0, 21);
			this.secondImageComboBox.Name = "PrefixNumericComboBox";
			this.secondImageComboBox.SelectedIndex = 0;
			this.secondImageComboBox.SelectedItem = null;
			this.secondImageComboBox.Size = new System.Drawing.Size(171, 16);
			this.secondImageComboBox.TabIndex = 8;

			// All five choice controls share OnChoiceChanged, so a change in either pair or in the
			// check box goes through one handler.
			this.selectPreviousCheckBox.CheckedChanged += new System.EventHandler(this.OnChoiceChanged);
			this.firstItemComboBox.SelectedIndexChanged += new System.EventHandler(this.OnChoiceChanged);
			this.secondItemComboBox.SelectedIndexChanged += new System.EventHandler(this.OnChoiceChanged);
			this.firstImageComboBox.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnChoiceChanged);
			this.secondImageComboBox.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnChoiceChanged);
		}

		/// <summary>
		/// Initialize components and create dialog box.
		/// </summary>
		void OnFormLoad(object sender, EventArgs e)
		{
			// Filled through the ref argument of GetTeklaAdvancedOption below.
			string resHFRPath = "";
			Dialogs.SetSettings(string.Empty);

			// Load language
			Tekla.Structures.Dialog.Localization lg = Localization;
			// The language comes from a Tekla setting whose key is read from the resource table.
			string lang = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.LookupString(22330));
			lg.Language = lang;

			//Load external resources
			Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(22321), ref resHFRPath);
			// The localization file is looked up in a folder given by an advanced option, loaded,
			// and then applied to every control of the form.
			resHFRPath = Path.Combine(resHFRPath, ResourceLoader.LookupString(23832));
			Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(resHFRPath);

			Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
			//set local variales in GUI
			protectedVersionLabel.Text = Constants.GetProtectedVersion();
			//set the docs
			string helpFile = ResourceLoader.LookupString(23874);
			// helpFolder is overwritten by each lookup through ref, and each fallback runs only
			// when the path built before it does not exist.
			string helpFolder = string.Empty;
			Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(23893), ref helpFolder);
			string HelpPath = Path.Combine(helpFolder, helpFile);
			if (!File.Exists(HelpPath))
			{
				Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(23912), ref helpFolder);
				HelpPath = Path.Combine(helpFolder, helpFile);
			}
			if (!File.Exists(HelpPath))
			{
				// Last fallback: the option's folder plus a resource-named subfolder plus the help
				// file name.
				Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(23921), ref helpFolder);
				HelpPath = Path.Combine(helpFolder, ResourceLoader.LookupString(23690));
				HelpPath = Path.Combine(HelpPath, helpFile);
			}
			// Help is wired to the form and to the save/load control only when one of the three
			// candidate paths exists; otherwise neither gets a help path.
			if (File.Exists(HelpPath))
			{
				helpProvider.HelpNamespace = HelpPath;
				helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
				helpProvider.SetHelpKeyword(this, "DialogSettings.htm");
				saveLoadControl.HelpUrl = HelpPath;
				saveLoadControl.HelpKeyword = helpProvider.GetHelpKeyword(this);
			}

			#region setDefaultAttributeValues
			// Filters are reloaded before the defaults are set; each SetAttributeValue gives a
			// bound control its starting value, text boxes from EnumText report names, combo boxes
			// as indexes, check boxes as flags.
			ReloadFilters();
			SetAttributeValue(dayNameTextBox1, EnumText.GetReportName(MainDialog.AssemblyAttribute.Filter));
			SetAttributeValue(assemblyTimeNameBox, EnumText.GetReportName(MainDialog.AssemblyAttribute.SCark));
			SetAttributeValue(dayNameTextBox3, EnumText.GetReportName(MainDialog.AssemblyAttribute.SCarkNumber));
			SetAttributeValue(calendarDayNameBox, EnumText.GetReportName(MainDialog.AssemblyAttribute.Phase));
			SetAttributeValue(calendarDayTypeBox, 0);
			SetAttributeValue(pairCombo, 1);
			SetAttributeValue(assemblyTimeTypeBox, 1);
			SetAttributeValue(firstRuleCombo, 6);
			SetAttributeValue(dayNrTypeBox, 0);
			SetAttributeValue(secondRuleCombo, 6);
			SetAttributeValue(sourceMonthComboBox, 9);
			SetAttributeValue(heightUpDown, "h");
			// By default Monday to Friday are checked and Saturday and Sunday are not.
			SetAttributeValue(mondayCheck, true);
			SetAttributeValue(tuesdayCheck, true);
			SetAttributeValue(wednesdayCheck, true);
			SetAttributeValue(thursdayCheck, true);
			SetAttributeValue(fridayCheck, true);
			SetAttributeValue(saturdayCheck, false);
			SetAttributeValue(sundayCheck, false);
			SetAttributeValue(fromCalendarComboBox, 3);
			SetAttributeValue(primaryOptionBox, 0);
			SetAttributeValue(defaultValueInput, "1");
			SetAttributeValue(numberOfDaysBox, "U");
			SetAttributeValue(calendarDayCheck, true);
			SetAttributeValue(selectPreviousCheckBox, false);
			SetAttributeValue(firstItemComboBox, 0);
			SetAttributeValue(secondItemComboBox, 0);
			SetAttributeValue(firstImageComboBox, 0);
			SetAttributeValue(secondImageComboBox, 15);
			SetAttributeValue(activityTimeSpin, 0);
			#endregion

			// Selecting each tab once makes Windows Forms create the controls on every page before
			// the first tab is shown again.
			mainTabControl.SelectedIndex = 1;
			mainTabControl.SelectedIndex = 2;
			mainTabControl.SelectedIndex = 3;
			mainTabControl.SelectedIndex = 0;
			// A maximum of 0 keeps both spins at or below 0 until HandleLoadCompleted sets their
			// ranges through SetNumericRanges.
			minDayNrSpin.Maximum = 0;
			maxDayNrSpin.Maximum = 0;
			// Shows today's date in the "dd.MM" format set in the constructor.
			startDatePicker.Value = DateTime.Now;
			UpdateControlStates();

			//resize
			this.Width = dataProvider.WindowWidth.Value;
			this.Height = dataProvider.WindowHeight.Value;
			// A stored size of 0 or less falls back to 1130 by 420 pixels.
			if (this.Width <= 0)
			{
				this.Width = 1130;
			}
			if (this.Height <= 0)
			{
				this.Height = 420;
			}
			// If the top-left corner lies outside the primary screen's working area on any side,
			// the window moves to 0,0; only the primary screen is tested.
			if (this.Location.Y > Screen.PrimaryScreen.WorkingArea.Bottom ||
							   this.Location.Y < Screen.PrimaryScreen.WorkingArea.Top ||
							   this.Location.X > Screen.PrimaryScreen.WorkingArea.Right ||
							   this.Location.X < Screen.PrimaryScreen.WorkingArea.Left
			)
			{
				this.Location = new Point(0, 0);
			}
			// Setting names do not follow column order, e.g. sourceDateColumn uses
			// SecondColumnWidth; HandleFormClosing writes the same pairs back, so both places must
			// change together.
			sourceDateColumn.Width = dataProvider.SecondColumnWidth.Value;
			sourceDayColumn.Width = dataProvider.FourthColumnWidth.Value;
			sourceWeekColumn.Width = dataProvider.ThirdColumnWidth.Value;
			sourceMonthColumn.Width = dataProvider.FirstColumnWidth.Value;
			sourceYearColumn.Width = dataProvider.FifthColumnWidth.Value;
			targetDateColumn.Width = dataProvider.SeventhColumnWidth.Value;
			dateColumn2.Width = dataProvider.EighthColumnWidth.Value;
			targetWeekColumn.Width = dataProvider.SixthColumnWidth.Value;
			targetMonthColumn.Width = dataProvider.NinthColumnWidth.Value;
			WriteFilterResources();
		}

		/// <summary>
		/// method to change culture and repaint all controls
		/// </summary>
		void RefreshLocalization(object sender, EventArgs e)
		{
			// Localizes all controls again, then rebuilds the image lists.
			Localization.Localize(this);
			RebuildImageLists();
		}
		#endregion FormInitialize

		#region EventHandler

		/// <summary>
		/// Stores the window size and column widths and unregisters the Tekla events.
		/// </summary>
		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			// Uses the same column-to-setting pairs as OnFormLoad, so a restored width returns to
			// the column it came from.
			dataProvider.WindowWidth.Value = this.Width;
			dataProvider.WindowHeight.Value = this.Height;
			dataProvider.SecondColumnWidth.Value = sourceDateColumn.Width;
			dataProvider.FourthColumnWidth.Value = sourceDayColumn.Width;
			dataProvider.ThirdColumnWidth.Value = sourceWeekColumn.Width;
			dataProvider.FirstColumnWidth.Value = sourceMonthColumn.Width;
			dataProvider.FifthColumnWidth.Value = sourceYearColumn.Width;
			dataProvider.SeventhColumnWidth.Value = targetDateColumn.Width;
			dataProvider.EighthColumnWidth.Value = dateColumn2.Width;
			dataProvider.SixthColumnWidth.Value = targetWeekColumn.Width;
			dataProvider.NinthColumnWidth.Value = targetMonthColumn.Width;
			// Settings are saved before the events are unregistered.
			dataProvider.SaveSettings();
			// Skipped once CloseMyDialog has cleared the flag because Tekla Structures is exiting.
			if (eventsRegistered)
			{
				TSEvents.UnRegister();
			}
		}

		/// <summary>
		/// Closes the application when Tekla Structures exits.
		/// </summary>
		public void CloseMyDialog()
		{
			// Cleared before Application.Exit so the form closing that follows does not call
			// UnRegister.
			eventsRegistered = false;
			Application.Exit();
		}

		/// <summary>
		/// method to draw a line into dialog
		/// </summary>
		private void DrawSeparatorLine(object sender, PaintEventArgs e)
		{
			Pen greenPen = new Pen(Color.FromArgb(255, 0, 0, 0), 2);
			e.Graphics.DrawLine(greenPen, 30, 55, 870, 55);
		}

		/// <summary>
		/// sets the maximum value of the progress bar
		/// </summary>
		void SetProgressMaximum(int count)
		{
			// Minimum is 1 because the worker's progress counter starts at 1.
			progressBar.Minimum = 1;
			progressBar.Maximum = count;
			if (count > 1)
			{
				progressBar.Value = 1;
			}
		}

		/// <summary>
		/// the work thats needs to be done while backgrounworker is running in backgrond function
		/// </summary>
		private void LoadPartsInBackground(object sender, DoWorkEventArgs e)
		{
			// progressCounter counts through collection, filtering and adding without being reset;
			// errorcounter is advanced only by GetObjectByFilter.
			int progressCounter = 1;
			int errorcounter = 0; //contains value from failer that are not fixed and not saved in the class variable
			ModelObjectSelector modelObjectSelector = model.GetModelObjectSelector();

			ModelObjectEnumerator modelObjectEnumerator = modelObjectSelector.GetAllObjects();
			// With SelectInstances false the enumerated objects are not fully read, which is why
			// each one is loaded with Select() below.
			modelObjectEnumerator.SelectInstances = false;
			List<ModelObject> listParentComponents = new List<ModelObject>();

			// Option 1 replaces the whole-model enumerator with the objects selected in the Tekla
			// UI.
			if (primaryOptionIndex == 1)
			{
				modelObjectEnumerator = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
				modelObjectEnumerator.SelectInstances = false;
			}
			List<ModelObject> selectedParts = new List<ModelObject>();
			// The dialog passes itself as the worker argument so the worker can Invoke delegates
			// on the UI thread.
			MainDialog activeForm = (MainDialog)e.Argument;

			// The first progress maximum is the number of enumerated objects.
			activeForm.Invoke(progressCallback, new object[] { modelObjectEnumerator.GetSize() });
			List<List<ModelObject>> components = new List<List<ModelObject>>();
			while (modelObjectEnumerator.MoveNext())
			{
				try
				{
					// Cancelling returns before DeleteAndSetNew, so Core keeps the rows of the
					// previous load.
					if (loadWorker.CancellationPending == true)
					{
						e.Cancel = true;

						return;

					}
					if (modelObjectEnumerator.Current != null)
					{

						// Exact type comparison: only the listed types match, not types derived
						// from them.
						Type type = modelObjectEnumerator.Current.GetType(); //proxy objekt (display part)
						if (type == typeof(Beam) ||
							type == typeof(ContourPlate) ||
							type == typeof(PolyBeam) ||
							type == typeof(Part) ||
							type == typeof(ReferenceModel) ||
							type == typeof(ReferenceModelObject)
							)
						{
							modelObjectEnumerator.Current.Select();
							selectedParts.Add(modelObjectEnumerator.Current);
						}
						else if (type == typeof(Component))
						{
							modelObjectEnumerator.Current.Select();

							// Each component keeps its own list of child parts, merged after the
							// loop.
							components.Add(GetChildParts((Component)modelObjectEnumerator.Current));

						}
						// Progress advances for every non-null object, matched or not; any
						// exception for one object is swallowed and the loop goes on.
						loadWorker.ReportProgress(progressCounter++);
					}
				}
				catch
				{

				}
			}
			// Children already in selectedParts are dropped by ID. With children [5,7,9] and 7
			// already present, 7 is removed at k=1, k-- sets k to 0 and the next step checks 9.
			// The rest are appended, so later components are also checked against them.
			foreach (List<ModelObject> compList in components)
			{
				for (int k = 0; k < compList.Count; k++)
				{
					foreach (ModelObject spart in selectedParts)
					{
						if (spart.Identifier.ID == compList[k].Identifier.ID)
						{
							compList.RemoveAt(k);
							k--;
							break;
						}//if is child of component
					}//foreach in children from partlist
				}//forloop in childlist

				for (int j = 0; j < compList.Count; j++)
				{
					selectedParts.Add(compList[j]);

				}
			}//adding componentlist to partlist

			// Counters go by ref so the filter can advance progress and count errors.
			if (filterMode != FilterMode.None)
			{
				GetObjectByFilter(ref selectedParts, ref progressCounter, ref errorcounter, loadWorker);
			}

			// The maximum is reset to the number of parts to add, but progressCounter keeps its
			// value, so reports can exceed it; ReportLoadProgress then raises Maximum.
			activeForm.Invoke(progressCallback, new object[] { errorcounter + selectedParts.Count + listParentComponents.Count });
			// Core is reset with the expected part count before any part is added.
			calendarCore.DeleteAndSetNew(selectedParts.Count + listParentComponents.Count);
			foreach (ModelObject currentSelectedPart in selectedParts)
			{
				switch (partListMode)
				{
					case 0://Check all options
						calendarCore.AddPartToList(currentSelectedPart, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, true, true);
						break;
					case 1:
						calendarCore.AddPartToList(currentSelectedPart, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, true, false);
						break;
					case 2:
						calendarCore.AddPartToList(currentSelectedPart, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, false, true);
						break;
					default:
						calendarCore.AddPartToList(currentSelectedPart, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, false, false);
						break;
				}
				//process bar incremental
				loadWorker.ReportProgress(progressCounter++);

			}//end of foreachpart
			foreach (ModelObject s in listParentComponents)
			{
				switch (partListMode)
				{
					case 0://Check all options
						calendarCore.AddPartToList(s, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, true, true);
						break;
					case 1:
						calendarCore.AddPartToList(s, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, true, false);
						break;
					case 2:
						calendarCore.AddPartToList(s, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, false, true);
						break;
					default:
						calendarCore.AddPartToList(s, attributeNameA, assemblyTimeName, attributeNameC, attributeNameD, calendarDayType, assemblyTimeType, dayNrType, false, false);
						break;
				}
				//incremental 
				loadWorker.ReportProgress(progressCounter++);

			}//end of for each parent in the list

			// Rows are sorted on column 0, ascending, before the worker finishes.
			calendarCore.SortTableData(0, SortOrder.Ascending);
			e.Result = "Done.";
		}

		/// <summary>
		/// IF Threat is running in background the progessBar incremented by one
		/// </summary>
		void ReportLoadProgress(object sender, ProgressChangedEventArgs e)
		{
			// Setting Value outside Minimum..Maximum throws. The fallback raises Maximum by one
			// and retries: Maximum 10 with report 11 gives Maximum 11 and Value 11; a report of 13
			// fails again and is ignored.
			try
			{
				progressBar.Value = e.ProgressPercentage;
			}
			catch
			{
				try
				{
					progressBar.Maximum = progressBar.Maximum + 1;
					progressBar.Value = e.ProgressPercentage;
				}
				catch
				{
				}

			}
		}

		/// <summary>
		/// Method called when Background Threat is complete, refreshes the rows and hides the progress display
		/// </summary>
		void HandleLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Also runs after a cancelled load, when Core still holds the previous rows.
			RefreshRows(false);
			busyLabel.Visible = false;
			progressBar.Visible = false;
			try
			{
				// Guarded because setting Value throws when 1 is outside the bar's current range.
				progressBar.Value = 1;
			}
			catch
			{
			}
			// GetColumnRange fills both bounds by ref, and SetNumericRanges then applies them.
			int firstColumn = 0;
			int lastColumn = 0;
			GetColumnRange(ref firstColumn, ref lastColumn);
			SetNumericRanges(firstColumn, lastColumn);
		}

		#endregion EventHandler
	}
}
