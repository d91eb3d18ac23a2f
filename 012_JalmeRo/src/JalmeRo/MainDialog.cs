/*
 * Reads rows from a chosen Excel sheet and writes their values into user-defined attributes of
 * model objects that meet each row's criteria. On load the form creates three shared data holders:
 * attribute columns, part criteria and report-property criteria. It then localizes itself and
 * loads any default settings file it finds in the model's attributes folder or in configured
 * folders. The read button resolves the path, loads the sheet into _excelArrayList through
 * ReadFile and collects objects by scope and type. WriteArtNoToUda then gives each object the
 * values of the first row whose criteria it meets. Settings go to a line-based file through
 * SaveToFile and come back through ReadFromFile(string), which depends on the same line order;
 * while a sub-dialog has set its isShown flag, IsMainDialogOk blocks further actions.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using pelnovel;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Model = Tekla.Structures.Model.Model;

namespace JalmeRo
{
    /// <summary>
    /// Main window of the tool; the platform's ApplicationFormBase provides InitializeForm and the
    /// structuresExtender used in InitializeComponent.
    /// </summary>
    public class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Connection to the open model; used for the model path, object selection and work-plane
        /// switching.
        /// </summary>
        private Model _myModel;
        /// <summary>
        /// Rows read from the sheet; WriteArtNoToUda treats each entry as a UDARow and scans them
        /// in order.
        /// </summary>
        private ArrayList _excelArrayList;
        /// <summary>
        /// Part criteria (parameter type plus comparison sign); their cell values come first in
        /// each row's parameterValues when parts are processed.
        /// </summary>
        private ParaDialogData _paraDialogData;
        /// <summary>
        /// Target attribute names and data types; entry j names the attribute that receives a row's
        /// UDANames[j].
        /// </summary>
        private UDADialogData _udaData;
        /// <summary>
        /// Report-property criteria; checked after the part criteria for parts, and alone for
        /// reference objects.
        /// </summary>
        private IFCDialogData _ifcDialogData;
        private UDADialog _udaDialog;
        /// <summary>
        /// Localized data-type names, indexed by casting Constants.dataType to int in error
        /// messages and passed to the UDA and IFC dialogs.
        /// </summary>
        private string[] dataTypeLocalized;
        /// <summary>
        /// Localized parameter-type names handed to ParaDialog.
        /// </summary>
        private string[] paramTypeLocalized;
        /// <summary>
        /// Owner window for the sub-dialogs; stays null when the parameterless constructor is used.
        /// </summary>
        private TeklaMainWindow _teklaMainWindow;

        /// <summary>
        /// Cancel flag set by CancelReadButton_Click and checked after each object in
        /// WriteArtNoToUda.
        /// </summary>
        private bool _stopReport = false;
        /// <summary>
        /// Platform event registration, used to close this form when the host application exits.
        /// </summary>
        private Events _events;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label selectObjectsLabel;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.TextBox pathTextbox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.ComboBox scopeCB;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.GroupBox excelGroupBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage readTabPage;
        private System.Windows.Forms.TabPage aboutTabPage;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label verCaptionLabel;
        private System.Windows.Forms.Label appCaptionLabel;
        private System.Windows.Forms.Label ts_info_label;
        private System.Windows.Forms.Label tsCaptionLabel;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button StartupButton;
        private System.Windows.Forms.Label excelSheetLabel;
        private System.Windows.Forms.ComboBox excelSheetCB;
        private System.Windows.Forms.TabPage dataTabPage;
        private System.Windows.Forms.Button setParamButton;
        private System.Windows.Forms.Button UDADataOpenButton;
        private System.Windows.Forms.Button CreatNewStartupFileButton;
        /// <summary>
        /// Despite its name this is a combo box; its text is the settings-file name used for save,
        /// load and startup search.
        /// </summary>
        private System.Windows.Forms.ComboBox runOnStartCheckbox;
        private System.Windows.Forms.TextBox startupNameTextbox;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.GroupBox dataGroupBox;
        private System.Windows.Forms.Label paramLabel;
        private System.Windows.Forms.Label udaLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label progressBarLabel;
        private System.Windows.Forms.Button CancelReadButton;
        private System.Windows.Forms.ComboBox selectObjectCB;
        private System.Windows.Forms.HelpProvider AutomaticHelpHandler;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button IFCDataOpenButton;
        private System.Windows.Forms.Label ifcLabel;
        private System.Windows.Forms.Label ver_label;

        /// <summary>
        /// Keeps the owner window so the sub-dialogs open in front of it.
        /// </summary>
        public MainDialog(TeklaMainWindow teklaMainWindow)
        {
            _teklaMainWindow = teklaMainWindow;
            InitializeDialog();
        }

        /// <summary>
        /// Without an owner window, the sub-dialogs are shown with a null owner.
        /// </summary>
        public MainDialog()
        {
            InitializeDialog();
        }

        /// <summary>
        /// Designer controls must exist before InitializeForm and before ts_info_label is written,
        /// so InitializeComponent runs first.
        /// </summary>
        private void InitializeDialog()
        {
            InitializeComponent();
            base.InitializeForm();
            new UIPosition(this);
            // A model connection is required for everything else, so a failed connection ends the
            // whole process with exit code -1 after the error message.
            _myModel = new Model();
            if (_myModel.GetConnectionStatus())
                ts_info_label.Text = pelnovel.Constants.GetTSVersion();
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceLoader.GetCachedString(39881), ResourceLoader.GetCachedString(39732), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Environment.Exit(-1);
            }

            // Subscribing to the exit event lets the form close itself when the host application
            // shuts down.
            _events = new Events();
            _events.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(Events_TeklaStructuresExit);
            _events.Register();
        }

        /// <summary>
        /// Fills the path box from a file dialog; setting Text raises TextChanged, which reloads
        /// the sheet list through Populate_In_Form.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileBrowser = new OpenFileDialog();
            fileBrowser.InitialDirectory = ResourceLoader.GetCachedString(36986);
            fileBrowser.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            fileBrowser.FilterIndex = 1;
            // RestoreDirectory returns the process's current directory to its previous value after
            // the dialog closes.
            fileBrowser.RestoreDirectory = true;
            if (fileBrowser.ShowDialog() == DialogResult.OK)
            {
                pathTextbox.Text = fileBrowser.FileName;
                pathTextbox.Select();
            }
        }

        /// <summary>
        /// Close raises FormClosed, whose handler also unregisters the events; any exception from
        /// unregistering here is ignored.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
            try
            {
                if (_events != null)
                    _events.UnRegister();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Turns the typed path into the one actually opened; an empty input stays empty so callers
        /// can report it.
        /// </summary>
        private string GetPath(string tmpPath)
        {
            if (tmpPath != "")
            {
                string relativeRoot = ResourceLoader.GetCachedString(39773);
                // A path that begins with one cached marker string, or lacks a second one, is
                // treated as relative and joined to the model folder with a backslash.
                if ((tmpPath.Length >= relativeRoot.Length && tmpPath.Substring(0, relativeRoot.Length) == relativeRoot)
                    || !tmpPath.Contains(ResourceLoader.GetCachedString(39760)))
                    tmpPath = _myModel.GetInfo().ModelPath + "\\" + tmpPath;
            }
            return tmpPath;
        }

        /// <summary>
        /// Runs the whole import: validate the path, read the sheet, switch to the global work
        /// plane, collect objects, write attributes, then restore the plane.
        /// </summary>
        private void readButton_Click(object sender, EventArgs e)
        {
            string tmpPath = GetPath(pathTextbox.Text);

            // validate the path:
            string path = tmpPath;
            // The empty-path and missing-file cases each return after a warning, so nothing below
            // runs for them.
            if (path == "")
            {
                MessageBox.Show(Localization.GetText(ResourceLoader.GetCachedString(39766)), Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!File.Exists(path))
            {
                MessageBox.Show(Localization.GetText(ResourceLoader.GetCachedString(39557)), Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int parameterO;
            int checkedPartNo;
            // Kept null until it is captured, so the catch block restores the plane only when it
            // was actually changed.
            TransformationPlane currentTransformationPlane = null;
            // read excel file and place data in ArrayList
            try
            {
                // Cleared first so rows from an earlier run are not matched again.
                _excelArrayList.Clear();
                // The column count depends on the object type: reference objects use only
                // report-property columns.
                parameterO = GetNoOfDialogParameters();
                // If no sheet is selected, SelectedItem is null and the call throws, which the
                // catch block reports; a false result ends the run without a message.
                if (ReadFile.ReadExcelFile(path, excelSheetCB.SelectedItem.ToString(), ref _excelArrayList, _udaData._listOfUDAData.Count, parameterO))
                {
                    // Set the current coordinate system to "identity"
                    currentTransformationPlane = _myModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                    // The identity plane makes solid coordinates global, so the BOT_LEVEL and
                    // TOP_LEVEL checks compare against global Z values.
                    _myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());

                    List<ModelObject> modelObjects = GetObjects(selectObjectCB.SelectedIndex);
                    // With no matching objects only a warning is shown, and the progress controls
                    // are never made visible.
                    if (modelObjects.Count != 0)
                    {

                        // Reset here because WriteArtNoToUda only adds to the counter it receives
                        // by reference.
                        checkedPartNo = 0;
                        int changedPartsNO = WriteArtNoToUda(_excelArrayList, modelObjects, ref checkedPartNo, selectObjectCB.SelectedIndex);
                        // The summary reports how many objects were checked and how many received
                        // values from a matching row.
                        MessageBox.Show(Localization.GetText("FINISH_L1") + ResourceLoader.GetCachedString(39664)
                                          + Localization.GetText(ResourceLoader.GetCachedString(39671)) + " " + checkedPartNo + ResourceLoader.GetCachedString(39664)
                                          + Localization.GetText("CHANGED") + " " + changedPartsNO + ResourceLoader.GetCachedString(36986), Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        InitializingReadingProgress();
                    }
                    else
                        MessageBox.Show(Localization.GetText("NO_PARTS") + ResourceLoader.GetCachedString(36986), Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Restores the user's work plane on the normal path; the catch block does the
                    // same on failure.
                    _myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
                }
            }
            catch (Exception ex)
            {
                // Restores the plane and hides the progress controls before reporting, so the form
                // is left usable after an error.
                if (currentTransformationPlane != null)
                    _myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
                InitializingReadingProgress();
                MessageBox.Show(ex.Message, Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets up the progress bar for one step per object and shows the cancel button.
        /// </summary>
        private void InitializeReadingProgress(int noOfModelObjects)
        {
            // determine progressBar settings
            progressBar.Minimum = 0;
            progressBar.Maximum = noOfModelObjects;
            progressBar.Value = 0;
            progressBar.Visible = true;
            progressBarLabel.Visible = true;
            CancelReadButton.Visible = true;
            progressBarLabel.Text = Localization.GetText(ResourceLoader.GetCachedString(39671))
                                + " " + progressBar.Value
                                + ResourceLoader.GetCachedString(39475)
                                + progressBar.Maximum;
            // The loop runs on the UI thread, so the label and form are repainted explicitly.
            progressBarLabel.Update();
            this.Cursor = Cursors.WaitCursor;
            this.Update();
        }

        /// <summary>
        /// Advances the bar by one, clamped at Maximum; with Maximum 3 the values run 1, 2, 3, and
        /// a fourth call keeps 3.
        /// </summary>
        private void UpdateReadingProgress()
        {
            if ((progressBar.Value + 1) < progressBar.Maximum)
            {
                progressBar.Value = progressBar.Value + 1;
            }
            else
                progressBar.Value = progressBar.Maximum;

            {
                // Label text is the localized caption, the current value, a cached separator
                // string and the maximum.
                progressBarLabel.Text = Localization.GetText(ResourceLoader.GetCachedString(39671))
                                + " " + progressBar.Value
                                + ResourceLoader.GetCachedString(39475)
                                + progressBar.Maximum;
                progressBar.Update();
            }
            progressBarLabel.Update();
            this.Update();
        }

        /// <summary>
        /// Hides the progress controls and restores the cursor after a run or a failure.
        /// </summary>
        private void InitializingReadingProgress()
        {
            progressBar.Visible = false;
            progressBarLabel.Visible = false;
            CancelReadButton.Visible = false;
            this.Cursor = Cursors.Default;
            this.Update();
        }


        /// <summary>
        /// Creates the data holders before RunOnStartPathDropDown, because any startup settings
        /// file that loads replaces their lists.
        /// </summary>
        private void MainDialog_Load(object sender, EventArgs e)
        {
            _excelArrayList = new ArrayList();
            _udaData = new UDADialogData();
            // Each holder receives the number of columns before its own, which equals the
            // _firstParameterColumnNo values the dialog buttons assign later.
            _paraDialogData = new ParaDialogData(_udaData._listOfUDAData.Count);
            _ifcDialogData = new IFCDialogData(_udaData._listOfUDAData.Count + _paraDialogData._listOfParameterData.Count);

            // Defaults: all objects in scope, and object type index 0, which GetObjects treats as
            // parts.
            scopeCB.SelectedIndex = Constants.SELECT_ALL;
            selectObjectCB.SelectedIndex = 0;
            {
                string taskKeyValueFile = "";
                Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
                // The language comes from a platform setting; the localization file path is built
                // from an advanced-option folder plus a fixed relative path.
                Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.GetCachedString(37790));
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(37783), ref taskKeyValueFile);
                taskKeyValueFile = Path.Combine(taskKeyValueFile, "localization\\localization.txt");
                // The form's controls are localized from the file, then the same file is loaded
                // for Localization.GetText calls elsewhere.
                LocalizeForm.Localization.LoadFile(taskKeyValueFile);
                LocalizeForm.Localization.Localize(this);
                Localization.LoadFile(taskKeyValueFile);
                ver_label.Text = pelnovel.Constants.GetProtectedVersion();
                Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.GetCachedString(37790));
                // Localized once here; the array's order follows Constants.dataTypeStrings, which
                // must match the enum's integer values.
                dataTypeLocalized = GetLocStringArray(Constants.dataTypeStrings);
            }
            paramTypeLocalized = GetLocStringArray(Constants.paramStrings);
            InitializeHelp();

            // activate startup
            RunOnStartPathDropDown();
        }

        /// <summary>
        /// Tries three advanced-option locations in turn; each call replaces helpLocation, and the
        /// third adds a cached subfolder.
        /// </summary>
        public void InitializeHelp()
        {
            string helpFile = ResourceLoader.GetCachedString(39546);
            string helpLocation = string.Empty;
            Misc.GetTeklaAdvancedOption(ResourceLoader.GetCachedString(39543), ref helpLocation);
            // get full path name
            string path = System.IO.Path.Combine(helpLocation, helpFile);
            if (!System.IO.File.Exists(path))
            {
                Misc.GetTeklaAdvancedOption(ResourceLoader.GetCachedString(39488), ref helpLocation);
                path = System.IO.Path.Combine(helpLocation, helpFile);
            }

            if (!System.IO.File.Exists(path))
            {
                Misc.GetTeklaAdvancedOption(ResourceLoader.GetCachedString(39339), ref helpLocation);
                path = System.IO.Path.Combine(helpLocation, ResourceLoader.GetCachedString(39330));
                path = System.IO.Path.Combine(path, helpFile);
            }
            // check if help file exists
            if (System.IO.File.Exists(path))
            {
                this.AutomaticHelpHandler.HelpNamespace = path;
                this.AutomaticHelpHandler.SetHelpNavigator(this, HelpNavigator.Topic);
                this.AutomaticHelpHandler.SetHelpKeyword(this, ResourceLoader.GetCachedString(39359));
            }
        }

        /// <summary>
        /// For each object, scans the rows in order and writes the values of the first row whose
        /// criteria all hold; returns how many objects were written.
        /// </summary>
        public int WriteArtNoToUda(ArrayList excelRows, List<ModelObject> modelObjects, ref int noOfCheckedParts, int typeOfObjects)
        {
            int changedPartsNO = 0;

            InitializeReadingProgress(modelObjects.Count);
            // Cleared so a cancel from an earlier run does not stop this one.
            _stopReport = false;
            // get part and write uda
            foreach (ModelObject mo in modelObjects)
            {
                // find correct line from excelRows
                foreach (UDARow row in excelRows)
                {
                    // check if parameter criteria are satisfied
                    bool found = true;
                    if (mo is Part)
                    {
                        Part part = mo as Part;
                        // Part criteria sit at the start of parameterValues; with two part
                        // criteria and one report criterion, cells 0 and 1 go to the part checks
                        // and cell 2 to the report check.
                        for (int i = 0; i < _paraDialogData._listOfParameterData.Count; i++)
                        {
                            if (!IsParameterValid(part, _paraDialogData._listOfParameterData[i], row.parameterValues[i]))
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found)
                            for (int i = _paraDialogData._listOfParameterData.Count; i < (_paraDialogData._listOfParameterData.Count + _ifcDialogData._listOfIFCData.Count); i++)
                            {
                                if (!IsIFCParameterValid(part, _ifcDialogData._listOfIFCData[i - _paraDialogData._listOfParameterData.Count], row.parameterValues[i]))
                                {
                                    found = false;
                                    break;
                                }
                            }
                    }
                    else if (mo is ReferenceModelObject)
                    {
                        ReferenceModelObject ifc = mo as ReferenceModelObject;
                        // For reference objects the report-property cells start at index 0,
                        // matching the smaller column count from GetNoOfDialogParameters.
                        for (int i = 0; i < _ifcDialogData._listOfIFCData.Count; i++)
                        {
                            if (!IsIFCParameterValid(ifc, _ifcDialogData._listOfIFCData[i], row.parameterValues[i]))
                            {
                                found = false;
                                break;
                            }
                        }
                    }

                    if (found)
                    {
                        // row.UDANames holds the cell values; position j pairs with the j-th
                        // configured attribute name and type.
                        for (int j = 0; j < row.UDANames.Count; j++)
                            SeToUserPropertyOfGivenType(mo, _udaData._listOfUDAData[j].UDAName, row.UDANames[j], _udaData._listOfUDAData[j].dataType);
                        changedPartsNO++;
                        // Only the first matching row is applied to each object.
                        break;
                    }
                }
                // Every object counts as checked, matched or not.
                noOfCheckedParts = noOfCheckedParts + 1;
                UpdateReadingProgress();
                // Pumps messages so the cancel button click can be handled; the flag is checked
                // only after the current object is finished.
                Application.DoEvents();
                if (_stopReport) break;
            }
            return changedPartsNO;
        }

        /// <summary>
        /// Writes one value with the configured type; an empty attribute name skips the column.
        /// </summary>
        public void SeToUserPropertyOfGivenType(ModelObject mo, string UDAName, string value, Constants.dataType dataType)
        {
            try
            {
                if (UDAName != string.Empty)
                {
                    // Names handled by AddExceptions are written another way and skip the
                    // attribute write.
                    if (AddExceptions(mo, UDAName, value))
                        return;
                    switch (dataType)
                    {
                        case Constants.dataType.STRING:
                            mo.SetUserProperty(UDAName, value);
                            break;
                        case Constants.dataType.FLOAT:
                            // FLOAT values are parsed to double and INTEGER values to int by
                            // ReadFile; any other type is also written as an integer.
                            mo.SetUserProperty(UDAName, ReadFile.GetDoubleFromString(value));
                            break;
                        default: // integer
                        case Constants.dataType.INTEGER:
                            mo.SetUserProperty(UDAName, ReadFile.GetIntFromString(value));
                            break;
                    }
                }
            }
            catch (Exception )
            {
                MessageBox.Show(Localization.GetText("WRITING_ERR") + " " + value + Localization.GetText("TO_TYPE")
                    + " " + dataTypeLocalized[(int)dataType] + ResourceLoader.GetCachedString(36986)
                    , Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when the name equals one cached string; in that case the value goes to the
        /// part's Finish property and the part is modified.
        /// </summary>
        private bool AddExceptions(ModelObject modelObject, string UdaName, string value)
        {
            bool ok = false;
            if (UdaName == ResourceLoader.GetCachedString(39200))
            {
                ok = true;
                try
                {
                    // For a non-part object the cast gives null and the exception is swallowed, so
                    // nothing is written but true is still returned.
                    Part antiPart = modelObject as Part;
                    antiPart.Finish = value;
                    antiPart.Modify();
                }
                catch
                {
                }
            }
            return ok;
        }

        /// <summary>
        /// Returns the part's dimension for HEIGHT or THICKNESS with the two labels swapped, and 0
        /// for any other type.
        /// </summary>
        public double GetPartDimension(Part part, Constants.paramType paramType)
        {
            double result = 0;
            double height = 0;
            double thickness = 0;
            string profile = part.Profile.ProfileString;
            part.GetReportProperty("WIDTH", ref height); // this is height for part since ThickNess is width(other dimension)
            part.GetReportProperty("THICKNESS", ref thickness);
            // Plate-style profiles are parsed from the text: the number after the prefix up to '*'
            // becomes thickness and the number after '*' becomes height.
            int profilePrefix = GetPlatePrefixLength(profile);
            if (profilePrefix > 0)
            {
                int indexOfSeparator = profile.IndexOf("*");
                int startOfThickness = indexOfSeparator + 1;
                try
                {
                    // With a two-character prefix and profile "AB20*300", the separator is at 4,
                    // so thickness is 20 and height is 300; HEIGHT then returns 20 and THICKNESS
                    // returns 300.
                    thickness = System.Convert.ToDouble(profile.Substring(profilePrefix, indexOfSeparator - profilePrefix));
                    height = System.Convert.ToDouble(profile.Substring(startOfThickness, profile.Length - startOfThickness));
                }
                catch (Exception)
                { }
            }
            switch (paramType) // swap the labels - thickness is height
            {
                case Constants.paramType.HEIGHT:
                    result = thickness;
                    break;
                case Constants.paramType.THICKNESS:
                    result = height;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// An empty cell matches any part; otherwise the part's property is compared with the cell
        /// text as text or as a number, using the criterion's sign.
        /// </summary>
        public bool IsParameterValid(Part part, ParameterData paraData, string value)
        {
            bool paramOK = false;
            if (value == "")
                paramOK = true;
            else
                try
                {
                    switch (paraData.paramType)
                    {
                        case Constants.paramType.PROFILE:
                            // Text criteria need exact, case-sensitive equality with the cell.
                            paramOK = IsStringValid(part.Profile.ProfileString, value);
                            break;
                        case Constants.paramType.MATERIAL:
                            paramOK = IsStringValid(part.Material.MaterialString, value);
                            break;
                        case Constants.paramType.NAME:
                            paramOK = IsStringValid(part.Name, value);
                            break;
                        case Constants.paramType.CLASS:
                            paramOK = IsStringValid(part.Class, value);
                            break;
                        case Constants.paramType.LENGTH:
                            double partLength = 0;
                            part.GetReportProperty("LENGTH", ref partLength);
                            double lengthForCheck = ReadFile.GetDoubleFromString(value);
                            paramOK = IsDoubleValid(partLength, lengthForCheck, paraData.singType);
                            break;
                        case Constants.paramType.HEIGHT:
                            double heightForCheck = ReadFile.GetDoubleFromString(value);
                            paramOK = IsDoubleValid(GetPartDimension(part, Constants.paramType.HEIGHT), heightForCheck, paraData.singType);
                            break;
                        case Constants.paramType.WEIGHT:
                            double partWeight = 0;
                            part.GetReportProperty("WEIGHTNET", ref partWeight);
                            double weightForCheck = ReadFile.GetDoubleFromString(value);
                            paramOK = IsDoubleValid(partWeight, weightForCheck, paraData.singType);
                            break;
                        case Constants.paramType.THICKNESS:
                            double thicknessForCheck = ReadFile.GetDoubleFromString(value);
                            paramOK = IsDoubleValid(GetPartDimension(part, Constants.paramType.THICKNESS), thicknessForCheck, paraData.singType);
                            break;
                        case Constants.paramType.BOT_LEVEL:
                            // Level checks use the Z of the solid's bounding box in the current
                            // work plane, which readButton_Click has set to global; a null solid
                            // gives no match.
                            Solid solid = part.GetSolid();
                            if (solid != null)
                            {
                                double minX = solid.MinimumPoint.Z;
                                double minZForCheck = ReadFile.GetDoubleFromString(value);
                                paramOK = IsDoubleValid(minX, minZForCheck, paraData.singType);
                            }
                            break;
                        case Constants.paramType.TOP_LEVEL:
                            Solid solidMax = part.GetSolid();
                            if (solidMax != null)
                            {
                                double maxX = solidMax.MaximumPoint.Z;
                                double maxZForCheck = ReadFile.GetDoubleFromString(value);
                                paramOK = IsDoubleValid(maxX, maxZForCheck, paraData.singType);
                            }
                            break;
                        case Constants.paramType.CAST_UNIT_POS:
                            string partMark = "";
                            part.GetReportProperty("MARK", ref partMark);
                            paramOK = IsStringValid(partMark, value);
                            break;
                        case Constants.paramType.ASSEMBLY_POS:
                            string assemblyMark = "";
                            part.GetReportProperty("ASSEMBLY_POS", ref assemblyMark);
                            paramOK = IsStringValid(assemblyMark, value);
                            break;
                        case Constants.paramType.PART_POS:
                            string singlePartMark = "";
                            part.GetReportProperty("PART_POS", ref singlePartMark);
                            paramOK = IsStringValid(singlePartMark, value);
                            break;
                        case Constants.paramType.CAST_UNIT_TYPE:
                            // Precast parts read as "ANTI" and all others as "BEAM"; the cell is
                            // upper-cased first, so "anti" also matches precast parts.
                            string antiPartMark = "BEAM";
                            if (part.CastUnitType == Part.CastUnitTypeEnum.CAST_UNIT_TYPE_PRECAST)
                                antiPartMark = "ANTI";
                            paramOK = IsStringValid(antiPartMark, value.ToUpper());
                            break;
                    }
                }
                catch (Exception)
                { }
            return paramOK;
        }

        /// <summary>
        /// Works like IsParameterValid, but reads the report property named by IFCName, typed by
        /// the criterion's data type.
        /// </summary>
        private bool IsIFCParameterValid(ModelObject mo, IFCData paraData, string value)
        {
            bool paramOK = false;
            if (value == "")
                paramOK = true;
            else
                try
                {
                    switch (paraData.dataType)
                    {
                        case Constants.dataType.STRING:
                            string text_value = "";
                            mo.GetReportProperty(paraData.IFCName, ref text_value);
                            paramOK = IsStringValid(text_value, value);
                            break;
                        case Constants.dataType.FLOAT:
                            double double_value = 0;
                            double doubleForCheck = ReadFile.GetDoubleFromString(value);
                            mo.GetReportProperty(paraData.IFCName, ref double_value);
                            paramOK = IsDoubleValid(double_value, doubleForCheck, paraData.singType);
                            break;
                        // An unknown data type is handled the same way as INTEGER.
                        default:
                        case Constants.dataType.INTEGER:
                            int int_value = 0;
                            int IntForCheck = ReadFile.GetIntFromString(value);
                            mo.GetReportProperty(paraData.IFCName, ref int_value);
                            paramOK = IsIntValid(int_value, IntForCheck, paraData.singType);
                            break;
                    }
                }
                catch (Exception )
                { }
            return paramOK;
        }

        /// <summary>
        /// Returns the length of a plateStrings entry that starts the profile, or 0; if several
        /// entries start it, the last one in the array wins.
        /// </summary>
        public int GetPlatePrefixLength(string profile)
        {
            int ok = 0;
            for (int i = 0; i < Constants.plateStrings.Length; i++)
            {
                if (profile.Contains(Constants.plateStrings[i]))
                {
                    int first = profile.IndexOf(Constants.plateStrings[i]);
                    int length;
                    if (first == 0)
                        length = Constants.plateStrings[i].Length;
                    else
                        continue;
                    ok = length;
                }
            }
            return ok;
        }

        /// <summary>
        /// Exact comparison; an empty expected string matches anything.
        /// </summary>
        public bool IsStringValid(string stringToCheck, string correctString)
        {
            bool ok = false;
            if (stringToCheck == correctString)
                ok = true;
            else if (correctString == "")
                ok = true;
            return ok;
        }

        /// <summary>
        /// Range check in which int.MinValue as min or max means that side has no bound.
        /// </summary>
        public bool IsDoubleValid(double doubleToCheck, double min, double max)
        {
            bool ok = false;
            // The else branch belongs to the inner if, so a max of int.MinValue lets any value
            // through once the lower bound holds.
            if (Compare.GE(doubleToCheck, min) || (min == int.MinValue)) //doubleToCheck >= min
                if (Compare.LE(doubleToCheck, max)) //doubleToCheck <= max
                    ok = true;
                else if (max == int.MinValue)
                    ok = true;
            return ok;
        }

        /// <summary>
        /// Compares through the Compare helpers rather than plain operators; an unknown sign gives
        /// false.
        /// </summary>
        public bool IsDoubleValid(double doubleToCheck, double value, Constants.signType signType)
        {
            bool ok = false;
            switch (signType)
            {
                case Constants.signType.EQ:
                    ok = Compare.EQ(doubleToCheck, value); //doubleToCheck == value;
                    break;
                case Constants.signType.GT:
                    ok = Compare.GT(doubleToCheck, value); //doubleToCheck > value;
                    break;
                case Constants.signType.LT:
                    ok = Compare.LT(doubleToCheck, value); //doubleToCheck < value;
                    break;
                case Constants.signType.GE:
                    ok = Compare.GE(doubleToCheck, value); //doubleToCheck >= value;
                    break;
                case Constants.signType.LE:
                    ok = Compare.LE(doubleToCheck, value); //doubleToCheck <= value;
                    break;
                default:
                    break;
            }
            return ok;
        }

        /// <summary>
        /// Plain integer comparison; an unknown sign gives false.
        /// </summary>
        public bool IsIntValid(int intToCheck, int value, Constants.signType signType)
        {
            bool ok = false;
            switch (signType)
            {
                case Constants.signType.EQ:
                    ok = intToCheck == value;
                    break;
                case Constants.signType.GT:
                    ok = intToCheck > value;
                    break;
                case Constants.signType.LT:
                    ok = intToCheck < value;
                    break;
                case Constants.signType.GE:
                    ok = intToCheck >= value;
                    break;
                case Constants.signType.LE:
                    ok = intToCheck <= value;
                    break;
                default:
                    break;
            }
            return ok;
        }

        /// <summary>
        /// Builds the object list from the whole model or the current UI selection; typeOfObjects 0
        /// means parts, 1 bolt groups, 2 reference objects and 3 any of these.
        /// </summary>
        public List<ModelObject> GetObjects(int typeOfObjects)
        {
            List<ModelObject> modelObjects = new List<ModelObject>();

            // Get all object. Otherwise get selected objects
            if (scopeCB.SelectedIndex == Constants.SELECT_ALL)
            {

                ModelObjectEnumerator modelObjectEnum;
                // In whole-model scope, index 2 asks the selector for reference objects only;
                // other types filter the full enumeration below.
                if (selectObjectCB.SelectedIndex == 2)
                    modelObjectEnum = _myModel.GetModelObjectSelector().GetAllObjectsWithType(
                            ModelObject.ModelObjectEnum.REFERENCE_MODEL_OBJECT);
                else
                    modelObjectEnum = _myModel.GetModelObjectSelector().GetAllObjects();

                // Iterate enumerator
                while (modelObjectEnum.MoveNext())
                {
                    try
                    {
                        // "is Part" accepts every Part subtype; an object that throws while being
                        // tested is skipped.
                        if ((modelObjectEnum.Current is Part && typeOfObjects == 0) ||
                            (modelObjectEnum.Current is BoltGroup && typeOfObjects == 1) ||
                            (modelObjectEnum.Current is ReferenceModelObject && typeOfObjects == 2)
                        )
                            modelObjects.Add(modelObjectEnum.Current);
                        else if ((modelObjectEnum.Current is Part || modelObjectEnum.Current is BoltGroup || modelObjectEnum.Current is ReferenceModelObject)
                                    && typeOfObjects == 3)
                            modelObjects.Add(modelObjectEnum.Current);
                    }
                    catch (Exception)
                    { }
                }
            }
            else
            {
                // Selected scope uses the model UI selector, so only objects selected in the views
                // are processed.
                ModelObjectEnumerator modelObjectEnum = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();

                if (modelObjectEnum != null)
                    // Iterate enumerator
                    while (modelObjectEnum.MoveNext())
                    {
                        try
                        {
                            if ((modelObjectEnum.Current is Part && typeOfObjects == 0) ||
                                (modelObjectEnum.Current is BoltGroup && typeOfObjects == 1) ||
                                (modelObjectEnum.Current is ReferenceModelObject && typeOfObjects == 2)
                                )
                                modelObjects.Add(modelObjectEnum.Current);
                            else if ((modelObjectEnum.Current is Part || modelObjectEnum.Current is BoltGroup || modelObjectEnum.Current is ReferenceModelObject)
                                    && typeOfObjects == 3)
                                modelObjects.Add(modelObjectEnum.Current);
                        }
                        catch (Exception)
                        { }
                    }
            }
            return modelObjects;
        }

        /// <summary>
        /// Toggles topmost mode: image 0 means normal, and clicking switches to image 1 and keeps
        /// the form on top.
        /// </summary>
        private void StartupButton_Click(object sender, EventArgs e)
        {
            int tmpLocation = StartupButton.ImageIndex;
            switch (tmpLocation)
            {
                case 0:
                    StartupButton.ImageIndex = 1;
                    this.TopMost = true;
                    return;
                default:
                    StartupButton.ImageIndex = 0;
                    break;
            }
            this.TopMost = false;
        }

        /// <summary>
        /// Rebuilds the sheet list from the resolved path and selects the first sheet; the combo
        /// box stays disabled when no sheets are found.
        /// </summary>
        private void Populate_In_Form()
        {
            ComboBox.ObjectCollection items = excelSheetCB.Items;
            items.Clear();
            string path = GetPath(pathTextbox.Text);
            if (path != "")
                // check the path and populate sheets
                if (File.Exists(path))
                {
                    ArrayList sheetsNames = ReadFile.ReadSheetsNames(path);
                    for (int i = 0; i < sheetsNames.Count; i++)
                        excelSheetCB.Items.Add(sheetsNames[i].ToString());
                    if (sheetsNames.Count != 0)
                        excelSheetCB.SelectedIndex = 0;
                }
            if (excelSheetCB.Items.Count != 0)
                excelSheetCB.Enabled = true;
            else
                excelSheetCB.Enabled = false;
        }

        /// <summary>
        /// Runs on every edit, so each keystroke that forms an existing file path opens the
        /// workbook again.
        /// </summary>
        private void pathTextbox_TextChanged(object sender, EventArgs e)
        {
            Populate_In_Form();
        }

        /// <summary>
        /// Saves under the model's attributes folder as the name plus a trailing dot, and refreshes
        /// the dropdown only when that exact path was not listed before.
        /// </summary>
        private void SaveSettings(string name)
        {
            string path = _myModel.GetInfo().ModelPath;
            path += "\\attributes";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            List<string> fileEntries = Directory.GetFiles(path).ToList();
            path = path + "\\" + name + ".";
            bool exists = fileEntries.Contains(path);
            SaveToFile(path);
            if (!exists)
                RunOnStartPathDropDown();
        }

        /// <summary>
        /// Line order: path or cached placeholder, scope, sheet index, object type, attribute
        /// count, part-criteria count, then "name;type", "type;sign" and "name;type;sign" lines.
        /// </summary>
        private void SaveToFile(string path)
        {
            StreamWriter streamWriter = new StreamWriter(path);
            if (pathTextbox.Text != "")
                streamWriter.WriteLine(pathTextbox.Text);
            else
                streamWriter.WriteLine(ResourceLoader.GetCachedString(39095));
            streamWriter.WriteLine(scopeCB.SelectedIndex.ToString());
            streamWriter.WriteLine(excelSheetCB.SelectedIndex.ToString());
            streamWriter.WriteLine(selectObjectCB.SelectedIndex.ToString());
            // The report-criteria count is not written; ReadFromFile treats every line after the
            // part criteria as a report criterion. For example, 2 attributes, 1 part criterion and
            // 1 report criterion give 10 lines.
            streamWriter.WriteLine(_udaData._listOfUDAData.Count.ToString());
            streamWriter.WriteLine(_paraDialogData._listOfParameterData.Count.ToString());
            for (int i = 0; i < _udaData._listOfUDAData.Count; i++)
            {
                streamWriter.WriteLine(_udaData._listOfUDAData[i].UDAName + ";" + (int)_udaData._listOfUDAData[i].dataType);
            }
            for (int i = 0; i < _paraDialogData._listOfParameterData.Count; i++)
            {
                streamWriter.WriteLine((int)_paraDialogData._listOfParameterData[i].paramType + ";" + (int)_paraDialogData._listOfParameterData[i].singType);
            }
            for (int i = 0; i < _ifcDialogData._listOfIFCData.Count; i++)
            {
                streamWriter.WriteLine(_ifcDialogData._listOfIFCData[i].IFCName + ";" + (int)_ifcDialogData._listOfIFCData[i].dataType + ";" + (int)_ifcDialogData._listOfIFCData[i].singType);
            }
            streamWriter.Close();
        }

        /// <summary>
        /// Searches the model attributes folder first, then three advanced-option folder lists,
        /// stopping at the first file found.
        /// </summary>
        private void ReadFromFile(bool startUp)
        {
            ReadFromModelFile(ref startUp);

            string path = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(39053), ref path);
            if (!startUp)
                ReadFromFolders(path, ref startUp);

            string path2 = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(39064), ref path2);
            if (!startUp)
                ReadFromFolders(path2, ref startUp);

            string path3 = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(39056), ref path3);
            if (!startUp)
                ReadFromFolders(path3, ref startUp);
        }

        /// <summary>
        /// Looks for the combo box's name plus a trailing dot among the exact paths listed in the
        /// model's attributes folder.
        /// </summary>
        private void ReadFromModelFile(ref bool found)
        {
            string modelPath = _myModel.GetInfo().ModelPath;
            modelPath += "\\attributes";
            List<string> fileEntries = Directory.GetFiles(modelPath).ToList();
            // Joined with the system's separator, as Directory.GetFiles gives the paths it lists.
            modelPath = Path.Combine(modelPath, runOnStartCheckbox.Text + ".");
            if (fileEntries.Contains(modelPath))
            {
                ReadFromFile(modelPath);
                found = true;
            }
        }

        /// <summary>
        /// Checks each ';'-separated folder in order and loads from the first one containing the
        /// file.
        /// </summary>
        private void ReadFromFolders(string folders, ref bool found)
        {
            if (folders != "")
            {
                string[] tmpStandardFolder = folders.Split(';');
                foreach (string folder in tmpStandardFolder)
                {
                    // A cached token is replaced with a backslash; the name is then appended with
                    // no separator, so a match needs each folder entry to end with one.
                    string tmpDirectory = folder.Replace(ResourceLoader.GetCachedString(39256), "\\");
                    if (Directory.Exists(tmpDirectory))
                    {
                        List<string> fileEntries = Directory.GetFiles(tmpDirectory).ToList();
                        string filePath = tmpDirectory + runOnStartCheckbox.Text + ".";
                        if (fileEntries.Contains(filePath))
                        {
                            ReadFromFile(filePath);
                            found = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses a settings file written by SaveToFile and replaces all three criteria and
        /// attribute lists before filling them.
        /// </summary>
        private void ReadFromFile(string path)
        {
            string fileContent = "";
            StreamReader reader = new StreamReader(path);
            int settingsNo = 0;
            int newPlusParameters = 0;
            int oldPlusParameters = 0;
            try
            {
                _udaData._listOfUDAData = new List<UDAData>();
                _paraDialogData._listOfParameterData = new List<ParameterData>();
                _ifcDialogData._listOfIFCData = new List<IFCData>();

                const int initSetting = 6;
                // Blank lines are skipped without advancing settingsNo, so they do not shift the
                // fixed positions.
                while ((fileContent = reader.ReadLine()) != null)
                {
                    if (fileContent != "")
                    {
                        string[] lineContent = fileContent.Split(';');

                        switch (settingsNo)
                        {
                            case 0:
                                if (lineContent[0] != ResourceLoader.GetCachedString(39095))
                                {
                                    // Setting the path reloads the sheet list through TextChanged,
                                    // so the sheet index on the next line can be checked against
                                    // real items.
                                    pathTextbox.Text = lineContent[0];
                                    pathTextbox.Update();
                                }
                                else
                                    pathTextbox.Text = "";
                                break;
                            case 1: // scope
                                scopeCB.SelectedIndex = ReadFile.GetIntFromString(lineContent[0]);
                                scopeCB.Update();
                                break;
                            case 2: // excelSheet
                                int excelSheetNumber = ReadFile.GetIntFromString(lineContent[0]);
                                // A sheet index beyond the current list is ignored and the current
                                // selection is kept.
                                if (excelSheetCB.Items.Count > excelSheetNumber)
                                {
                                    excelSheetCB.SelectedIndex = ReadFile.GetIntFromString(lineContent[0]);
                                    excelSheetCB.Update();
                                }
                                break;
                            case 3: // object type
                                selectObjectCB.SelectedIndex = ReadFile.GetIntFromString(lineContent[0]);
                                selectObjectCB.Update();
                                break;
                            case 4: // No of new in model UDAs
                                newPlusParameters = ReadFile.GetIntFromString(lineContent[0]);
                                break;
                            case 5: // No of Parameters
                                oldPlusParameters = ReadFile.GetIntFromString(lineContent[0]);
                                break;
                            default:
                                if (settingsNo < (initSetting + newPlusParameters))
                                {
                                    UDAData row = new UDAData();
                                    row.UDAName = lineContent[0];
                                    row.dataType = (Constants.dataType)ReadFile.GetIntFromString(lineContent[1]);
                                    _udaData._listOfUDAData.Add(row);
                                }
                                else if (settingsNo < (initSetting + newPlusParameters + oldPlusParameters))
                                {
                                    ParameterData row = new ParameterData();
                                    row.paramType = (Constants.paramType)ReadFile.GetIntFromString(lineContent[0]);
                                    row.singType = (Constants.signType)ReadFile.GetIntFromString(lineContent[1]);
                                    _paraDialogData._listOfParameterData.Add(row);
                                    // Both criteria holders take the attribute count as their
                                    // first column.
                                    _paraDialogData._firstParameterColumnNo = newPlusParameters;
                                }
                                else
                                {
                                    IFCData row = new IFCData();
                                    row.IFCName = lineContent[0];
                                    row.dataType = (Constants.dataType)ReadFile.GetIntFromString(lineContent[1]);
                                    row.singType = (Constants.signType)ReadFile.GetIntFromString(lineContent[2]);
                                    _ifcDialogData._listOfIFCData.Add(row);
                                    _ifcDialogData._firstParameterColumnNo = newPlusParameters;
                                }
                                break;
                        }
                        settingsNo++;
                    }
                }
                reader.Close();
            }
            catch (Exception)
            {
                MessageBox.Show(Localization.GetText("BAD_FORMAT"), Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds each dotted file in the model's attributes folder to the dropdown under the text
        /// before its first dot, creating the folder if needed.
        /// </summary>
        private void AddModelAttributeFiles()
        {
            string modelPath = _myModel.GetInfo().ModelPath;
            modelPath += "\\attributes";
            if (!Directory.Exists(modelPath))
                Directory.CreateDirectory(modelPath);

            string[] fileEntries = Directory.GetFiles(modelPath);
            foreach (string fileName in fileEntries)
            {
                if (fileName.Contains("."))
                {
                    string[] arr = fileName.Split('\\', '/');
                    string entryName = arr[arr.Length - 1];
                    string[] entryNameDot = entryName.Split('.');
                    runOnStartCheckbox.Items.Add(entryNameDot[0]);
                    // A name equal to a cached default name, ignoring case, is selected (or the
                    // startup textbox name, if that is filled) and loaded right away.
                    if (entryNameDot[0].ToLower() == ResourceLoader.GetCachedString(39112))
                    {
                        if (startupNameTextbox.Text == "")
                            runOnStartCheckbox.SelectedText = ResourceLoader.GetCachedString(39112);
                        else
                            runOnStartCheckbox.SelectedText = startupNameTextbox.Text;
                        ReadFromFile(false);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the dropdown from scratch: model files first, then the three advanced-option
        /// folder lists.
        /// </summary>
        private void RunOnStartPathDropDown()
        {
            runOnStartCheckbox.Items.Clear();
            runOnStartCheckbox.SelectedText = "";
            runOnStartCheckbox.Text = "";
            AddModelAttributeFiles();
            string tmpLocation = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(39053), ref tmpLocation);
            CheckForDefaultAttribFile(tmpLocation);
            string tmpLocation2 = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(39064), ref tmpLocation2);
            CheckForDefaultAttribFile(tmpLocation2);
            string tmpLocation3 = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetCachedString(39056), ref tmpLocation3);
            CheckForDefaultAttribFile(tmpLocation3);
        }

        /// <summary>
        /// Adds names from each ';'-separated folder that are not already listed, and loads
        /// settings when a default-named file is found.
        /// </summary>
        private void CheckForDefaultAttribFile(string tmpLocation)
        {
            tmpLocation = tmpLocation.Replace(ResourceLoader.GetCachedString(39256), "\\");
            {
                // get all extisting attributes
                if (tmpLocation != "")
                {
                    string[] tmpStandardFolder = tmpLocation.Split(';');
                    foreach (string tmpDirectory in tmpStandardFolder)
                    {
                        if (Directory.Exists(tmpDirectory))
                        {
                            string[] fileEntries = Directory.GetFiles(tmpDirectory);
                            foreach (string fileName in fileEntries)
                            {
                                if (fileName.Contains("."))
                                {
                                    string[] arr = fileName.Split('\\');
                                    string entryName = arr[arr.Length - 1];
                                    string[] entryNameDot = entryName.Split('.');
                                    if (!runOnStartCheckbox.Items.Contains(entryNameDot[0]))
                                    {
                                        runOnStartCheckbox.Items.Add(entryNameDot[0]);
                                        if (entryNameDot[0].ToLower() == ResourceLoader.GetCachedString(39112))
                                        {
                                            if (startupNameTextbox.Text == "")
                                                runOnStartCheckbox.SelectedText = ResourceLoader.GetCachedString(39112);
                                            else
                                                runOnStartCheckbox.SelectedText = startupNameTextbox.Text;
                                            ReadFromFile(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void CreatNewStartupFileButton_Click(object sender, EventArgs e)
        {
            CreatStartUpFile(startupNameTextbox.Text);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            SaveSettings(runOnStartCheckbox.Text);
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            if (IsMainDialogOk())
                ReadFromFile(false);
        }

        /// <summary>
        /// Writes the current settings to the model attributes folder under the given name, then
        /// refreshes the dropdown; blocked while a sub-dialog is open.
        /// </summary>
        private void CreatStartUpFile(string fileName)
        {
            if (!IsMainDialogOk())
                return;
            string modelPath = _myModel.GetInfo().ModelPath;
            modelPath += "\\attributes";
            string tmpValue = "\\" + fileName;
            modelPath += tmpValue + ".";
            SaveToFile(modelPath);

            RunOnStartPathDropDown();
        }

        /// <summary>
        /// The holder is passed by reference and the dialog is not modal; isShown is set first so
        /// IsMainDialogOk blocks main actions while it is open.
        /// </summary>
        private void UDADataOpenButton_Click(object sender, EventArgs e)
        {
            bool isMainDialogOK = IsMainDialogOk();
            if (isMainDialogOK)
            {
                _udaData.isShown = true;
                _udaDialog = new UDADialog(ref _udaData, dataTypeLocalized);
                _udaDialog.FillParameterGrid();
                _udaDialog.Show(_teklaMainWindow);
            }
        }

        private void setParamButton_Click(object sender, EventArgs e)
        {
            bool isMainDialogOK = IsMainDialogOk();
            if (isMainDialogOK)
            {
                _paraDialogData.isShown = true;
                // Part criteria columns start right after the attribute columns.
                _paraDialogData._firstParameterColumnNo = _udaData._listOfUDAData.Count;
                ParaDialog paraDialog = new ParaDialog(ref _paraDialogData, paramTypeLocalized);
                paraDialog.FillParameterGrid();
                paraDialog.Show(_teklaMainWindow);
            }
        }

        private void IFCDataOpenButton_Click(object sender, EventArgs e)
        {
            bool isMainDialogOK = IsMainDialogOk();
            if (isMainDialogOK)
            {
                _ifcDialogData.isShown = true;
                // For reference objects the report columns follow the attributes directly;
                // otherwise they follow the part-criteria columns too, matching WriteArtNoToUda's
                // indexing.
                if (selectObjectCB.SelectedIndex == 2)
                    _ifcDialogData._firstParameterColumnNo = _udaData._listOfUDAData.Count;
                else
                    _ifcDialogData._firstParameterColumnNo = _udaData._listOfUDAData.Count + _paraDialogData._listOfParameterData.Count;
                IFCDialog ifcDialog = new IFCDialog(ref _ifcDialogData, dataTypeLocalized);
                ifcDialog.FillIFCGrid();
                ifcDialog.Show(_teklaMainWindow);
            }
        }

        private bool IsMainDialogOk()
        {
            bool ok = true;
            // Any open sub-dialog blocks the action, because saving or loading would change data
            // that dialog is editing.
            if (_udaData.isShown || _paraDialogData.isShown || _ifcDialogData.isShown)
            {
                MessageBox.Show(Localization.GetText("N_CLOSE_P"), Localization.GetText(ResourceLoader.GetCachedString(39609)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ok = false;
            }
            return ok;
        }

        private void MainDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_events != null)
                    _events.UnRegister();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns a new array of localized texts in the same order as the keys.
        /// </summary>
        private string[] GetLocStringArray(string[] locStrings)
        {
            string[] tmpString = new string[locStrings.Length];
            for (int i = 0; i < locStrings.Length; i++)
            {
                tmpString[i] = Localization.GetText(locStrings[i]);
            }
            return tmpString;
        }

        /// <summary>
        /// Takes effect the next time WriteArtNoToUda checks the flag, after the current object.
        /// </summary>
        private void CancelReadButton_Click(object sender, EventArgs e)
        {
            _stopReport = true;
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            if (File.Exists(AutomaticHelpHandler.HelpNamespace))
            {
                Help.ShowHelp(this, AutomaticHelpHandler.HelpNamespace, AutomaticHelpHandler.GetHelpKeyword(this));
            }
        }

        /// <summary>
        /// Reference objects are checked only against report criteria, so the part-criteria dialog
        /// is disabled for that choice.
        /// </summary>
        private void selectObjectCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectObjectCB.SelectedIndex == 2)
                setParamButton.Enabled = false;
            else
                setParamButton.Enabled = true;
        }

        /// <summary>
        /// number of valid data types to be set from excel sheet
        /// it depends if reference objects are selected
        /// </summary>
        /// <returns></returns>
        private int GetNoOfDialogParameters()
        {
            // With 2 part criteria and 1 report criterion, parts and bolt groups use 3 columns and
            // reference objects use 1.
            int ok = _paraDialogData._listOfParameterData.Count + _ifcDialogData._listOfIFCData.Count;
            if (selectObjectCB.SelectedIndex == 2)
                ok = _ifcDialogData._listOfIFCData.Count;
            return ok;
        }

        /// <summary>
        /// Closing the form also raises FormClosed, which unregisters the events.
        /// </summary>
        private void Events_TeklaStructuresExit()
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates and places the controls, takes their names and captions from
        /// cached resources, and wires Load and FormClosed so MainDialog_Load runs when the form is
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.selectObjectsLabel = new System.Windows.Forms.Label();
            this.pathLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.pathTextbox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.scopeCB = new System.Windows.Forms.ComboBox();
            this.readButton = new System.Windows.Forms.Button();
            this.excelGroupBox = new System.Windows.Forms.GroupBox();
            this.selectObjectCB = new System.Windows.Forms.ComboBox();
            this.excelSheetLabel = new System.Windows.Forms.Label();
            this.excelSheetCB = new System.Windows.Forms.ComboBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.readTabPage = new System.Windows.Forms.TabPage();
            this.dataTabPage = new System.Windows.Forms.TabPage();
            this.dataGroupBox = new System.Windows.Forms.GroupBox();
            this.IFCDataOpenButton = new System.Windows.Forms.Button();
            this.ifcLabel = new System.Windows.Forms.Label();
            this.setParamButton = new System.Windows.Forms.Button();
            this.paramLabel = new System.Windows.Forms.Label();
            this.udaLabel = new System.Windows.Forms.Label();
            this.UDADataOpenButton = new System.Windows.Forms.Button();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.ver_label = new System.Windows.Forms.Label();
            this.verCaptionLabel = new System.Windows.Forms.Label();
            this.appCaptionLabel = new System.Windows.Forms.Label();
            this.ts_info_label = new System.Windows.Forms.Label();
            this.tsCaptionLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.CreatNewStartupFileButton = new System.Windows.Forms.Button();
            this.runOnStartCheckbox = new System.Windows.Forms.ComboBox();
            this.startupNameTextbox = new System.Windows.Forms.TextBox();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.progressBarLabel = new System.Windows.Forms.Label();
            this.CancelReadButton = new System.Windows.Forms.Button();
            this.AutomaticHelpHandler = new System.Windows.Forms.HelpProvider();
            this.helpButton = new System.Windows.Forms.Button();
            this.StartupButton = new System.Windows.Forms.Button();
            this.excelGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.readTabPage.SuspendLayout();
            this.dataTabPage.SuspendLayout();
            this.dataGroupBox.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();

            this.structuresExtender.SetAttributeName(this.selectObjectsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.selectObjectsLabel, null);
            this.selectObjectsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.selectObjectsLabel, null);
            this.selectObjectsLabel.Location = new System.Drawing.Point(13, 22);
            this.selectObjectsLabel.Name = ResourceLoader.GetCachedString(38947);
            this.selectObjectsLabel.Size = new System.Drawing.Size(65, 13);
            this.selectObjectsLabel.TabIndex = 0;
            this.selectObjectsLabel.Text = ResourceLoader.GetCachedString(38970);

            this.structuresExtender.SetAttributeName(this.pathLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.pathLabel, null);
            this.pathLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.pathLabel, null);
            this.pathLabel.Location = new System.Drawing.Point(13, 49);
            this.pathLabel.Name = ResourceLoader.GetCachedString(38967);
            this.pathLabel.Size = new System.Drawing.Size(79, 13);
            this.pathLabel.TabIndex = 1;
            this.pathLabel.Text = ResourceLoader.GetCachedString(38926);

            this.structuresExtender.SetAttributeName(this.closeButton, null);
            this.structuresExtender.SetAttributeTypeName(this.closeButton, null);
            this.structuresExtender.SetBindPropertyName(this.closeButton, null);
            this.closeButton.Location = new System.Drawing.Point(374, 295);
            this.closeButton.Name = ResourceLoader.GetCachedString(38937);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = ResourceLoader.GetCachedString(37901);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);

            this.structuresExtender.SetAttributeName(this.pathTextbox, null);
            this.structuresExtender.SetAttributeTypeName(this.pathTextbox, null);
            this.structuresExtender.SetBindPropertyName(this.pathTextbox, null);
            this.pathTextbox.Location = new System.Drawing.Point(102, 46);
            this.pathTextbox.Name = ResourceLoader.GetCachedString(38931);
            this.pathTextbox.Size = new System.Drawing.Size(300, 20);
            this.pathTextbox.TabIndex = 5;
            this.pathTextbox.TextChanged += new System.EventHandler(this.pathTextbox_TextChanged);

            this.structuresExtender.SetAttributeName(this.browseButton, null);
            this.structuresExtender.SetAttributeTypeName(this.browseButton, null);
            this.structuresExtender.SetBindPropertyName(this.browseButton, null);
            this.browseButton.Location = new System.Drawing.Point(366, 72);
            this.browseButton.Name = ResourceLoader.GetCachedString(39023);
            this.browseButton.Size = new System.Drawing.Size(36, 23);
            this.browseButton.TabIndex = 7;
            this.browseButton.Text = ResourceLoader.GetCachedString(38334);
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);

            this.structuresExtender.SetAttributeName(this.scopeCB, null);
            this.structuresExtender.SetAttributeTypeName(this.scopeCB, null);
            this.structuresExtender.SetBindPropertyName(this.scopeCB, null);
            this.scopeCB.DisplayMember = ResourceLoader.GetCachedString(38881);
            this.scopeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scopeCB.FormattingEnabled = true;
            this.scopeCB.Items.AddRange(new object[] {
                ResourceLoader.GetCachedString(39033),
                ResourceLoader.GetCachedString(38987)});
            this.scopeCB.Location = new System.Drawing.Point(102, 19);
            this.scopeCB.Name = ResourceLoader.GetCachedString(38976);
            this.scopeCB.Size = new System.Drawing.Size(157, 21);
            this.scopeCB.TabIndex = 8;

            this.structuresExtender.SetAttributeName(this.readButton, null);
            this.structuresExtender.SetAttributeTypeName(this.readButton, null);
            this.structuresExtender.SetBindPropertyName(this.readButton, null);
            this.readButton.Location = new System.Drawing.Point(294, 295);
            this.readButton.Name = ResourceLoader.GetCachedString(39001);
            this.readButton.Size = new System.Drawing.Size(75, 23);
            this.readButton.TabIndex = 9;
            this.readButton.Text = ResourceLoader.GetCachedString(38999);
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);

            this.structuresExtender.SetAttributeName(this.excelGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.excelGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.excelGroupBox, null);
            this.excelGroupBox.Controls.Add(this.selectObjectCB);
            this.excelGroupBox.Controls.Add(this.excelSheetLabel);
            this.excelGroupBox.Controls.Add(this.excelSheetCB);
            this.excelGroupBox.Controls.Add(this.scopeCB);
            this.excelGroupBox.Controls.Add(this.selectObjectsLabel);
            this.excelGroupBox.Controls.Add(this.pathLabel);
            this.excelGroupBox.Controls.Add(this.browseButton);
            this.excelGroupBox.Controls.Add(this.pathTextbox);
            this.excelGroupBox.Location = new System.Drawing.Point(6, 6);
            this.excelGroupBox.Name = ResourceLoader.GetCachedString(40867);
            this.excelGroupBox.Size = new System.Drawing.Size(410, 112);
            this.excelGroupBox.TabIndex = 10;
            this.excelGroupBox.TabStop = false;
            this.excelGroupBox.Text = ResourceLoader.GetCachedString(40889);

            this.structuresExtender.SetAttributeName(this.selectObjectCB, null);
            this.structuresExtender.SetAttributeTypeName(this.selectObjectCB, null);
            this.structuresExtender.SetBindPropertyName(this.selectObjectCB, null);
            this.selectObjectCB.DisplayMember = ResourceLoader.GetCachedString(38881);
            this.selectObjectCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectObjectCB.FormattingEnabled = true;
            this.selectObjectCB.Items.AddRange(new object[] {
                ResourceLoader.GetCachedString(40843),
                ResourceLoader.GetCachedString(40838),
                ResourceLoader.GetCachedString(40849)});
            this.selectObjectCB.Location = new System.Drawing.Point(265, 19);
            this.selectObjectCB.Name = ResourceLoader.GetCachedString(40952);
            this.selectObjectCB.Size = new System.Drawing.Size(137, 21);
            this.selectObjectCB.TabIndex = 11;
            this.selectObjectCB.SelectedIndexChanged += new System.EventHandler(this.selectObjectCB_SelectedIndexChanged);

            this.structuresExtender.SetAttributeName(this.excelSheetLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.excelSheetLabel, null);
            this.excelSheetLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.excelSheetLabel, null);
            this.excelSheetLabel.Location = new System.Drawing.Point(13, 77);
            this.excelSheetLabel.Name = ResourceLoader.GetCachedString(40906);
            this.excelSheetLabel.Size = new System.Drawing.Size(57, 13);
            this.excelSheetLabel.TabIndex = 10;
            this.excelSheetLabel.Text = ResourceLoader.GetCachedString(40909);

            this.structuresExtender.SetAttributeName(this.excelSheetCB, null);
            this.structuresExtender.SetAttributeTypeName(this.excelSheetCB, null);
            this.structuresExtender.SetBindPropertyName(this.excelSheetCB, null);
            this.excelSheetCB.DisplayMember = ResourceLoader.GetCachedString(38881);
            this.excelSheetCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.excelSheetCB.Enabled = false;
            this.excelSheetCB.FormattingEnabled = true;
            this.excelSheetCB.Location = new System.Drawing.Point(102, 72);
            this.excelSheetCB.Name = ResourceLoader.GetCachedString(40920);
            this.excelSheetCB.Size = new System.Drawing.Size(226, 21);
            this.excelSheetCB.TabIndex = 9;

            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.readTabPage);
            this.tabControl.Controls.Add(this.dataTabPage);
            this.tabControl.Controls.Add(this.aboutTabPage);
            this.tabControl.Location = new System.Drawing.Point(12, 49);
            this.tabControl.Name = ResourceLoader.GetCachedString(40918);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(437, 220);
            this.tabControl.TabIndex = 11;

            this.structuresExtender.SetAttributeName(this.readTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.readTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.readTabPage, null);
            this.readTabPage.Controls.Add(this.excelGroupBox);
            this.readTabPage.Location = new System.Drawing.Point(4, 22);
            this.readTabPage.Name = ResourceLoader.GetCachedString(40738);
            this.readTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.readTabPage.Size = new System.Drawing.Size(429, 153);
            this.readTabPage.TabIndex = 0;
            this.readTabPage.Text = ResourceLoader.GetCachedString(38999);
            this.readTabPage.UseVisualStyleBackColor = true;

            this.structuresExtender.SetAttributeName(this.dataTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.dataTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.dataTabPage, null);
            this.dataTabPage.Controls.Add(this.dataGroupBox);
            this.dataTabPage.Location = new System.Drawing.Point(4, 22);
            this.dataTabPage.Name = ResourceLoader.GetCachedString(40760);
            this.dataTabPage.Size = new System.Drawing.Size(429, 153);
            this.dataTabPage.TabIndex = 2;
            this.dataTabPage.Text = ResourceLoader.GetCachedString(40753);
            this.dataTabPage.UseVisualStyleBackColor = true;

            this.structuresExtender.SetAttributeName(this.dataGroupBox, null);
            this.structuresExtender.SetAttributeTypeName(this.dataGroupBox, null);
            this.structuresExtender.SetBindPropertyName(this.dataGroupBox, null);
            this.dataGroupBox.Controls.Add(this.IFCDataOpenButton);
            this.dataGroupBox.Controls.Add(this.ifcLabel);
            this.dataGroupBox.Controls.Add(this.setParamButton);
            this.dataGroupBox.Controls.Add(this.paramLabel);
            this.dataGroupBox.Controls.Add(this.udaLabel);
            this.dataGroupBox.Controls.Add(this.UDADataOpenButton);
            this.dataGroupBox.Location = new System.Drawing.Point(6, 6);
            this.dataGroupBox.Name = ResourceLoader.GetCachedString(40735);
            this.dataGroupBox.Size = new System.Drawing.Size(410, 112);
            this.dataGroupBox.TabIndex = 17;
            this.dataGroupBox.TabStop = false;
            this.dataGroupBox.Text = ResourceLoader.GetCachedString(40725);

            this.structuresExtender.SetAttributeName(this.IFCDataOpenButton, null);
            this.structuresExtender.SetAttributeTypeName(this.IFCDataOpenButton, null);
            this.structuresExtender.SetBindPropertyName(this.IFCDataOpenButton, null);
            this.IFCDataOpenButton.Location = new System.Drawing.Point(326, 73);
            this.IFCDataOpenButton.Name = ResourceLoader.GetCachedString(40825);
            this.IFCDataOpenButton.Size = new System.Drawing.Size(78, 23);
            this.IFCDataOpenButton.TabIndex = 17;
            this.IFCDataOpenButton.Text = ResourceLoader.GetCachedString(40779);
            this.IFCDataOpenButton.UseVisualStyleBackColor = true;
            this.IFCDataOpenButton.Click += new System.EventHandler(this.IFCDataOpenButton_Click);

            this.structuresExtender.SetAttributeName(this.ifcLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.ifcLabel, null);
            this.ifcLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ifcLabel, null);
            this.ifcLabel.Location = new System.Drawing.Point(13, 78);
            this.ifcLabel.Name = ResourceLoader.GetCachedString(40769);
            this.ifcLabel.Size = new System.Drawing.Size(146, 13);
            this.ifcLabel.TabIndex = 18;
            this.ifcLabel.Text = ResourceLoader.GetCachedString(40792);

            this.structuresExtender.SetAttributeName(this.setParamButton, null);
            this.structuresExtender.SetAttributeTypeName(this.setParamButton, null);
            this.structuresExtender.SetBindPropertyName(this.setParamButton, null);
            this.setParamButton.Location = new System.Drawing.Point(326, 44);
            this.setParamButton.Name = ResourceLoader.GetCachedString(40612);
            this.setParamButton.Size = new System.Drawing.Size(78, 23);
            this.setParamButton.TabIndex = 0;
            this.setParamButton.Text = ResourceLoader.GetCachedString(40779);
            this.setParamButton.UseVisualStyleBackColor = true;
            this.setParamButton.Click += new System.EventHandler(this.setParamButton_Click);

            this.structuresExtender.SetAttributeName(this.paramLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.paramLabel, null);
            this.paramLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.paramLabel, null);
            this.paramLabel.Location = new System.Drawing.Point(13, 49);
            this.paramLabel.Name = ResourceLoader.GetCachedString(40631);
            this.paramLabel.Size = new System.Drawing.Size(178, 13);
            this.paramLabel.TabIndex = 16;
            this.paramLabel.Text = ResourceLoader.GetCachedString(40590);

            this.structuresExtender.SetAttributeName(this.udaLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.udaLabel, null);
            this.udaLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.udaLabel, null);
            this.udaLabel.Location = new System.Drawing.Point(13, 22);
            this.udaLabel.Name = ResourceLoader.GetCachedString(40684);
            this.udaLabel.Size = new System.Drawing.Size(190, 13);
            this.udaLabel.TabIndex = 15;
            this.udaLabel.Text = ResourceLoader.GetCachedString(40679);

            this.structuresExtender.SetAttributeName(this.UDADataOpenButton, null);
            this.structuresExtender.SetAttributeTypeName(this.UDADataOpenButton, null);
            this.structuresExtender.SetBindPropertyName(this.UDADataOpenButton, null);
            this.UDADataOpenButton.Location = new System.Drawing.Point(326, 17);
            this.UDADataOpenButton.Name = ResourceLoader.GetCachedString(40664);
            this.UDADataOpenButton.Size = new System.Drawing.Size(78, 23);
            this.UDADataOpenButton.TabIndex = 14;
            this.UDADataOpenButton.Text = ResourceLoader.GetCachedString(40779);
            this.UDADataOpenButton.UseVisualStyleBackColor = true;
            this.UDADataOpenButton.Click += new System.EventHandler(this.UDADataOpenButton_Click);

            this.structuresExtender.SetAttributeName(this.aboutTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.aboutTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.aboutTabPage, null);
            this.aboutTabPage.Controls.Add(this.ver_label);
            this.aboutTabPage.Controls.Add(this.verCaptionLabel);
            this.aboutTabPage.Controls.Add(this.appCaptionLabel);
            this.aboutTabPage.Controls.Add(this.ts_info_label);
            this.aboutTabPage.Controls.Add(this.tsCaptionLabel);
            this.aboutTabPage.Controls.Add(this.logoPictureBox);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.aboutTabPage.Name = ResourceLoader.GetCachedString(40661);
            this.aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTabPage.Size = new System.Drawing.Size(429, 194);
            this.aboutTabPage.TabIndex = 1;
            this.aboutTabPage.Text = ResourceLoader.GetCachedString(40482);
            this.aboutTabPage.UseVisualStyleBackColor = true;

            this.structuresExtender.SetAttributeName(this.ver_label, null);
            this.structuresExtender.SetAttributeTypeName(this.ver_label, null);
            this.ver_label.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ver_label, null);
            this.ver_label.Location = new System.Drawing.Point(333, 14);
            this.ver_label.Name = ResourceLoader.GetCachedString(40505);
            this.ver_label.Size = new System.Drawing.Size(16, 13);
            this.ver_label.TabIndex = 11;
            this.ver_label.Text = ResourceLoader.GetCachedString(38334);

            this.structuresExtender.SetAttributeName(this.verCaptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.verCaptionLabel, null);
            this.verCaptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.verCaptionLabel, null);
            this.verCaptionLabel.Location = new System.Drawing.Point(239, 14);
            this.verCaptionLabel.Name = ResourceLoader.GetCachedString(40456);
            this.verCaptionLabel.Size = new System.Drawing.Size(61, 13);
            this.verCaptionLabel.TabIndex = 9;
            this.verCaptionLabel.Text = ResourceLoader.GetCachedString(40454);

            this.structuresExtender.SetAttributeName(this.appCaptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.appCaptionLabel, null);
            this.appCaptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.appCaptionLabel, null);
            this.appCaptionLabel.Location = new System.Drawing.Point(181, 14);
            this.appCaptionLabel.Name = ResourceLoader.GetCachedString(40477);
            this.appCaptionLabel.Size = new System.Drawing.Size(52, 13);
            this.appCaptionLabel.TabIndex = 8;
            this.appCaptionLabel.Text = ResourceLoader.GetCachedString(40469);

            this.structuresExtender.SetAttributeName(this.ts_info_label, null);
            this.structuresExtender.SetAttributeTypeName(this.ts_info_label, null);
            this.ts_info_label.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ts_info_label, null);
            this.ts_info_label.Location = new System.Drawing.Point(102, 14);
            this.ts_info_label.Name = ResourceLoader.GetCachedString(40547);
            this.ts_info_label.Size = new System.Drawing.Size(45, 13);
            this.ts_info_label.TabIndex = 7;
            this.ts_info_label.Text = ResourceLoader.GetCachedString(40572);

            this.structuresExtender.SetAttributeName(this.tsCaptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.tsCaptionLabel, null);
            this.tsCaptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.tsCaptionLabel, null);
            this.tsCaptionLabel.Location = new System.Drawing.Point(32, 14);
            this.tsCaptionLabel.Name = ResourceLoader.GetCachedString(40564);
            this.tsCaptionLabel.Size = new System.Drawing.Size(64, 13);
            this.tsCaptionLabel.TabIndex = 6;
            this.tsCaptionLabel.Text = ResourceLoader.GetCachedString(40527);

            this.structuresExtender.SetAttributeName(this.logoPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.logoPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.logoPictureBox, null);
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.GetCachedString(40536))));
            this.logoPictureBox.Location = new System.Drawing.Point(15, 30);
            this.logoPictureBox.Name = ResourceLoader.GetCachedString(40366);
            this.logoPictureBox.Size = new System.Drawing.Size(155, 155);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 10;
            this.logoPictureBox.TabStop = false;

            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceLoader.GetCachedString(40378))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, ResourceLoader.GetCachedString(40333));
            this.imageList.Images.SetKeyName(1, ResourceLoader.GetCachedString(40345));

            this.structuresExtender.SetAttributeName(this.CreatNewStartupFileButton, null);
            this.structuresExtender.SetAttributeTypeName(this.CreatNewStartupFileButton, null);
            this.structuresExtender.SetBindPropertyName(this.CreatNewStartupFileButton, null);
            this.CreatNewStartupFileButton.Location = new System.Drawing.Point(226, 6);
            this.CreatNewStartupFileButton.Name = ResourceLoader.GetCachedString(40425);
            this.CreatNewStartupFileButton.Size = new System.Drawing.Size(79, 23);
            this.CreatNewStartupFileButton.TabIndex = 18;
            this.CreatNewStartupFileButton.Text = ResourceLoader.GetCachedString(40442);
            this.CreatNewStartupFileButton.UseVisualStyleBackColor = true;
            this.CreatNewStartupFileButton.Click += new System.EventHandler(this.CreatNewStartupFileButton_Click);

            this.structuresExtender.SetAttributeName(this.runOnStartCheckbox, null);
            this.structuresExtender.SetAttributeTypeName(this.runOnStartCheckbox, null);
            this.structuresExtender.SetBindPropertyName(this.runOnStartCheckbox, null);
            this.runOnStartCheckbox.FormattingEnabled = true;
            this.runOnStartCheckbox.Location = new System.Drawing.Point(147, 7);
            this.runOnStartCheckbox.Name = ResourceLoader.GetCachedString(40439);
            this.runOnStartCheckbox.Size = new System.Drawing.Size(73, 21);
            this.runOnStartCheckbox.TabIndex = 17;

            this.structuresExtender.SetAttributeName(this.startupNameTextbox, null);
            this.structuresExtender.SetAttributeTypeName(this.startupNameTextbox, null);
            this.structuresExtender.SetBindPropertyName(this.startupNameTextbox, null);
            this.startupNameTextbox.Location = new System.Drawing.Point(311, 7);
            this.startupNameTextbox.Name = ResourceLoader.GetCachedString(40389);
            this.startupNameTextbox.Size = new System.Drawing.Size(70, 20);
            this.startupNameTextbox.TabIndex = 16;

            this.structuresExtender.SetAttributeName(this.loadButton, null);
            this.structuresExtender.SetAttributeTypeName(this.loadButton, null);
            this.structuresExtender.SetBindPropertyName(this.loadButton, null);
            this.loadButton.Location = new System.Drawing.Point(77, 6);
            this.loadButton.Name = ResourceLoader.GetCachedString(40404);
            this.loadButton.Size = new System.Drawing.Size(64, 23);
            this.loadButton.TabIndex = 15;
            this.loadButton.Text = ResourceLoader.GetCachedString(40227);
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);

            this.structuresExtender.SetAttributeName(this.saveButton, null);
            this.structuresExtender.SetAttributeTypeName(this.saveButton, null);
            this.structuresExtender.SetBindPropertyName(this.saveButton, null);
            this.saveButton.Location = new System.Drawing.Point(7, 6);
            this.saveButton.Name = ResourceLoader.GetCachedString(40249);
            this.saveButton.Size = new System.Drawing.Size(64, 23);
            this.saveButton.TabIndex = 14;
            this.saveButton.Text = ResourceLoader.GetCachedString(40244);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);

            this.structuresExtender.SetAttributeName(this.progressBar, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar, null);
            this.progressBar.Location = new System.Drawing.Point(12, 275);
            this.progressBar.Name = ResourceLoader.GetCachedString(40194);
            this.progressBar.Size = new System.Drawing.Size(437, 15);
            this.progressBar.TabIndex = 19;
            this.progressBar.Visible = false;

            this.structuresExtender.SetAttributeName(this.progressBarLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBarLabel, null);
            this.progressBarLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.progressBarLabel, null);
            this.progressBarLabel.Location = new System.Drawing.Point(9, 295);
            this.progressBarLabel.Name = ResourceLoader.GetCachedString(40222);
            this.progressBarLabel.Size = new System.Drawing.Size(28, 13);
            this.progressBarLabel.TabIndex = 20;
            this.progressBarLabel.Text = ResourceLoader.GetCachedString(40298);

            this.structuresExtender.SetAttributeName(this.CancelReadButton, null);
            this.structuresExtender.SetAttributeTypeName(this.CancelReadButton, null);
            this.structuresExtender.SetBindPropertyName(this.CancelReadButton, null);
            this.CancelReadButton.Location = new System.Drawing.Point(213, 295);
            this.CancelReadButton.Name = ResourceLoader.GetCachedString(40290);
            this.CancelReadButton.Size = new System.Drawing.Size(75, 23);
            this.CancelReadButton.TabIndex = 21;
            this.CancelReadButton.Text = ResourceLoader.GetCachedString(37907);
            this.CancelReadButton.UseVisualStyleBackColor = true;
            this.CancelReadButton.Visible = false;
            this.CancelReadButton.Click += new System.EventHandler(this.CancelReadButton_Click);

            this.structuresExtender.SetAttributeName(this.helpButton, null);
            this.structuresExtender.SetAttributeTypeName(this.helpButton, null);
            this.structuresExtender.SetBindPropertyName(this.helpButton, null);
            this.helpButton.Location = new System.Drawing.Point(387, 6);
            this.helpButton.Name = ResourceLoader.GetCachedString(40314);
            this.helpButton.Size = new System.Drawing.Size(74, 21);
            this.helpButton.TabIndex = 22;
            this.helpButton.Text = ResourceLoader.GetCachedString(40306);
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);

            this.structuresExtender.SetAttributeName(this.StartupButton, null);
            this.structuresExtender.SetAttributeTypeName(this.StartupButton, null);
            this.structuresExtender.SetBindPropertyName(this.StartupButton, null);
            this.StartupButton.ImageIndex = 0;
            this.StartupButton.ImageList = this.imageList;
            this.StartupButton.Location = new System.Drawing.Point(409, 29);
            this.StartupButton.Name = ResourceLoader.GetCachedString(40270);
            this.StartupButton.Size = new System.Drawing.Size(30, 30);
            this.StartupButton.TabIndex = 12;
            this.StartupButton.UseVisualStyleBackColor = true;
            this.StartupButton.Visible = false;
            this.StartupButton.Click += new System.EventHandler(this.StartupButton_Click);

            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(471, 326);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.CancelReadButton);
            this.Controls.Add(this.progressBarLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.CreatNewStartupFileButton);
            this.Controls.Add(this.runOnStartCheckbox);
            this.Controls.Add(this.startupNameTextbox);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.StartupButton);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceLoader.GetCachedString(40257);
            this.AutomaticHelpHandler.SetShowHelp(this, true);
            this.Text = ResourceLoader.GetCachedString(40284);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainDialog_FormClosed);
            this.Load += new System.EventHandler(this.MainDialog_Load);
            this.excelGroupBox.ResumeLayout(false);
            this.excelGroupBox.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.readTabPage.ResumeLayout(false);
            this.dataTabPage.ResumeLayout(false);
            this.dataGroupBox.ResumeLayout(false);
            this.dataGroupBox.PerformLayout();
            this.aboutTabPage.ResumeLayout(false);
            this.aboutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
