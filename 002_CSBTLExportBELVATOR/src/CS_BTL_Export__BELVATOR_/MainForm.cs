using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using TSM = Tekla.Structures.Model;

namespace CS_BTL_Export__BELVATOR_
{
	public partial class MainForm : ApplicationFormBase
	{
		private static MainForm mainForm = null;                // static reference to this class
		LogForm logForm = null;                                 // reference to log form
		public LogFile logFile;
        
		private TSM.Model Model { get; set; }                   // model pointer
        
		public TSM.Events TSEvents { get; protected set; }		// model observer: Tekla Structures events, singleton
		public DialogData dialogData { get; protected set; }	// dialog parameters

		// delegate which points to a thread method for dialog closing
		public delegate void CloseDialog();
		public CloseDialog closeDialogDelegate;

		// main dialog constructor
		public MainForm()
		{
			InitializeComponent();
			this.InitializeForm();
			this.closeDialogDelegate = new CloseDialog(this.CloseMyDialog);

			// add a TS event handler (allows static reference to this class from other classes/methods)
			this.TSEvents = new TSM.Events();
			// Exit handlers are called through CloseMyDialog, which marshals the close onto the
			// form's thread with Invoke.
			this.TSEvents.TeklaStructuresExit += new TSM.Events.TeklaStructuresExitDelegate(this.StaticCloseMyDialog);
			this.TSEvents.Register();

			this.Model = new TSM.Model();

			// fill log event types
			foreach (var item in Enum.GetValues(typeof(ExportConstants.eventTypes)))
			{
				// Enum names are appended after the one item added in the designer, so each enum
				// value sits one index after its position in the enum.
				cbxLogEventTypes.Items.Add(item.ToString());
			}

			// if there is no active Tekla connection, then something went wrong...
			if (!Model.GetConnectionStatus())
			{
				MessageBox.Show("NO ACTIVE CONNECTION TO MODEL", "Failed Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Ends the whole process immediately; nothing after this in the constructor runs
				// when there is no model connection.
				Environment.Exit(-1);
			}

			// At this point logForm is still null, so only the enabled states are set; the log
			// show/hide part takes effect when this runs again in Load.
			this.ParameterChange();

			// fill author and version fields
			this.lblAuthor.Text = LocalizedText.acb(31183);
			this.lblVersion.Text = pelnovel.Constants.GetTSVersion();

			// no dialog data yet
			this.dialogData = null;

			// Set only at the end of the constructor, so TryToGetInstance returns null until the
			// form is fully built.
			mainForm = this;
		}

		// on load: localize the dialog, show the log form and set the default export path
		private void MainForm_Load(object sender, EventArgs e)
		{
			// load SaveLoad fields and tooltips
			this.InitializeDialog();

			// **************************** Load LOG FORM **********************
			logForm = new LogForm(this);
			logForm.Show((IWin32Window)TeklaStructures.MainWindow);

			// Runs again now that the log form exists, so its show or hide state matches the
			// loaded settings.
			this.ParameterChange();

			// set default export locations and paths
			string defaultFilePath = this.Model.GetInfo().ModelPath + LocalizedText.acb(31170);
			// check if the directory exists, if not create it
			if (!Directory.Exists(defaultFilePath))
			{
				Directory.CreateDirectory(defaultFilePath);
			}
			defaultFilePath = defaultFilePath + LocalizedText.acb(31266);
			// The default path is written only when the field still holds the default marker, so a
			// path loaded from saved settings is kept.
			if (this.tbxExportPath.Text == Constants.DEF_STR)
			{
				// Setting the bound attribute as well as the text keeps the saved dialog value in
				// step with what is shown.
				this.SetAttributeValue(this.tbxExportPath, defaultFilePath);
				this.tbxExportPath.Text = defaultFilePath;
				this.tbxExportPath.Select();
			}
			// Tab pages create their child controls only when first shown, so each page is
			// selected once here to make sure all controls exist before values are read or saved;
			// index 0 is selected last so the dialog opens on the first tab.
			this.tabControl.SelectedIndex = 1;
			this.tabControl.SelectedIndex = 2;
			this.tabControl.SelectedIndex = 3;
			this.tabControl.SelectedIndex = 4;
			this.tabControl.SelectedIndex = 0;
		}

		// log form is cleared and export started with fresh dialog data
		private void CloseDialogAndExport(object sender, EventArgs e)
		{
			try
			{
				this.logForm.ClearLogText();
				// Cleared first so that if the exporter constructor throws, the finally block does
				// not rewrite the log of the previous export.
				this.logFile = null;
				// get fresh values from the dialog, because event attributes (on field change) might not work :/
				dialogData = GetTextBoxDialogValues();

				// The log file is handed out through the out parameter before Export runs, so the
				// finally block can still write it when Export throws partway.
				PartCutExporter exporter = new PartCutExporter(dialogData, Model, logForm, this, out this.logFile);
				exporter.Export();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				// The finally block returns focus to the main window and writes the log whether
				// the export succeeded or failed.
				TeklaStructures.MainWindow.Activate();
				if (this.logFile != null)
				{
					this.logFile.WriteLogFile();
				}
			}
		}

		private DialogData GetTextBoxDialogValues()
		{
			DialogData dialogData = new DialogData();

			// prepare Log info, add dialog version and other things
			String version = System.Reflection.Assembly.GetAssembly(GetType()).FullName.Split(',')[0];
			dialogData.projectInfo = new TSProjectInfo(version + "," + lblVersion.Text + "," + lblAuthor.Text);

			// print on click of OK button
			dialogData.partFilter = cbxParts.SelectedIndex;                                         // all
			dialogData.sideCuts = cbxSideCuts.SelectedIndex;                                        // eliminate or not
			// Any index other than 1, including -1 when nothing is selected, maps to 0.
			if (cbxDrawAxes.SelectedIndex == 1) dialogData.drawAxes = 1;                            // do not draw axes, by default (if some else is selected)
			else dialogData.drawAxes = 0;
			if (cbxFraming.SelectedIndex == 1) dialogData.framing = 1;                              // framing off, by default (if some else is selected)
			else dialogData.framing = 0;
			if (cbxNails.SelectedIndex == 1) dialogData.nails = 1;
			else dialogData.nails = 0;   // default is on main 
			if (cbxExportVersion.SelectedIndex == 1) dialogData.exportVersion = 1;                  // export tabControl BTL sections, by default (if some else is selected)
			else dialogData.exportVersion = 0;
			dialogData.exportPath = tbxExportPath.Text;                                             // export tabControl path
			if (cbxBTLAssemblyNo.SelectedIndex == 1) dialogData.BTLAssemblyNo = 1;                  // number as appeared
			else if (cbxBTLAssemblyNo.SelectedIndex == 2) dialogData.BTLAssemblyNo = 2;             // BLANK
			else dialogData.BTLAssemblyNo = 0;                                                      // default

			// log dialog parameters
			if (this.cbxShowLoginPage.SelectedIndex > 0) dialogData.showLog = this.cbxShowLoginPage.SelectedIndex;  // do not show log, by default (if some else is selected)
			else dialogData.showLog = 0;
			if (this.cbxLogEventTypes.SelectedIndex > 0) dialogData.logEventTypes = this.cbxLogEventTypes.SelectedIndex;    // show all events by default (if something else is selected)
			else dialogData.logEventTypes = 0;
			if (this.cbxOverwriteLog.SelectedIndex > 0) dialogData.overwriteLog = this.cbxOverwriteLog.SelectedIndex; // overwrite old log file, by default (if something else is selected)
			else dialogData.overwriteLog = 0;

			// machine dialog parameters
			if (this.txtScale.Text == Constants.DEF_STR) dialogData.scale = (int)Constants.DEF;
			else if (Int32.TryParse(this.txtScale.Text, out int temp)) dialogData.scale = temp;

			if (this.cbxUseRefPlane.SelectedIndex == Constants.DEF) dialogData.useRefPlane = 0;
			else dialogData.useRefPlane = this.cbxUseRefPlane.SelectedIndex;

			if (this.cbxExportPartDesignation.SelectedIndex > 0) dialogData.designation = this.cbxExportPartDesignation.SelectedIndex;
			else dialogData.designation = 0;

			// extra parameter dialog
			dialogData.extraPar1Value = this.txtExtraPar1.Text;
			// These indices must stay in the same order as the items added to the combo box in the
			// designer; index 0 and -1 both give Empty.
			if (this.cbxExtrapar1Type.SelectedIndex == 1) dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.Class;
			else if (this.cbxExtrapar1Type.SelectedIndex == 2) dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.Phase;
			else if (this.cbxExtrapar1Type.SelectedIndex == 3) dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.LotNumber;
			else if (this.cbxExtrapar1Type.SelectedIndex == 4) dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
			else if (this.cbxExtrapar1Type.SelectedIndex == 5) dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.UDA;
			else if (this.cbxExtrapar1Type.SelectedIndex == 6) dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.Text;
			else dialogData.extraPar1Type = ExportConstants.ExtraParameterTypes.Empty;

			dialogData.extraPar2Value = this.txtExtraPar2.Text;
			if (this.cbxExtraPar2Type.SelectedIndex == 1) dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.Class;
			else if (this.cbxExtraPar2Type.SelectedIndex == 2) dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.Phase;
			else if (this.cbxExtraPar2Type.SelectedIndex == 3) dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.LotNumber;
			else if (this.cbxExtraPar2Type.SelectedIndex == 4) dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
			else if (this.cbxExtraPar2Type.SelectedIndex == 5) dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.UDA;
			else if (this.cbxExtraPar2Type.SelectedIndex == 6) dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.Text;
			else dialogData.extraPar2Type = ExportConstants.ExtraParameterTypes.Empty;
			
			dialogData.extraPar3Value = this.txtExtraPar3.Text;
			if (this.cbxExtraPar3Type.SelectedIndex == 1) dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.Class;
			else if (this.cbxExtraPar3Type.SelectedIndex == 2) dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.Phase;
			else if (this.cbxExtraPar3Type.SelectedIndex == 3) dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.LotNumber;
			else if (this.cbxExtraPar3Type.SelectedIndex == 4) dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.GUIDNumber;
			else if (this.cbxExtraPar3Type.SelectedIndex == 5) dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.UDA;
			else if (this.cbxExtraPar3Type.SelectedIndex == 6) dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.Text;
			else dialogData.extraPar3Type = ExportConstants.ExtraParameterTypes.Empty;

			// parse Export names tab
			dialogData.exportDrilling = this.cbxExportDrilling.Checked;
			dialogData.exportSlot = this.cbxExportSlot.Checked;
			dialogData.exportCut = this.cbxExportCut.Checked;
			dialogData.exportDoubleCut = this.cbxExportDoubleCut.Checked;
			dialogData.exportLongCut = this.cbxExportLongCut.Checked;
			dialogData.exportRidgeCut = this.cbxExportRidgeCut.Checked;
			dialogData.exportValleyCut = this.cbxExportValleyCut.Checked;
			dialogData.exportRidgeLap = this.cbxExportRidgeLap.Checked;
			dialogData.exportBirdsMouth = this.cbxExportBirdsMouth.Checked;
			dialogData.exportBlockHouseHL = this.cbxExportBlockHouseHL.Checked;
			dialogData.exportTenon = this.cbxExportTenon.Checked;
			dialogData.exportMortise = this.cbxExportMortise.Checked;
			dialogData.exportMortiseFront = this.cbxExportMortiseFront.Checked;

			dialogData.drillingNames = this.txtDrilling.Text;
			dialogData.slotNames = this.txtSlot.Text;
			dialogData.ridgeLapNames = this.txtRidgeLap.Text;
			dialogData.birdsMouthNames = this.txtBirdsMouth.Text;
			dialogData.doubleCutNames = this.txtDoubleCut.Text;
			dialogData.longCutNames = this.txtLongCut.Text;
			dialogData.ridgeCutNames = this.txtRidgeCut.Text;
			dialogData.valleyCutNames = this.txtValleyCut.Text;
			dialogData.blockHouseHLNames = this.txtBlockHouse.Text;
			dialogData.tenonNames = this.txtTenon.Text;
			dialogData.mortiseNames = this.txtMortise.Text;
			dialogData.mortiseFrontNames = this.txtMortiseFront.Text;
			// texts for joints
			dialogData.drillSectionPrefix = this.txtDrillSectionPrefix.Text;

			// drilling maximum diameter
			if (this.txtMaxDrillingDiameter.Text == Constants.DEF_STR) dialogData.drillMaxDiameter = Constants.DEF;
			else if (double.TryParse(this.txtMaxDrillingDiameter.Text.Replace(',','.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double temp2)) dialogData.drillMaxDiameter = temp2;
			return dialogData;
		}

		private void openLogFileInExcel()
		{
			string strFile;
			// log file of the last export, else the one beside the export path
			if (logFile != null)
			{
				strFile = logFile.path + LocalizedText.acb(30846);
			}
			else
			{
				// With no export done in this session, the log name is built from the export path:
				// same folder and base name, with the suffix replacing the extension.
				string tempPath = Path.Combine(Path.GetDirectoryName(this.tbxExportPath.Text), Path.GetFileNameWithoutExtension(this.tbxExportPath.Text) + LocalizedText.acb(30846));
				strFile = tempPath;
			}
			if (File.Exists(strFile))
			{
				// Excel is started through its COM class id; any failure while opening the
				// workbook is ignored, so the button then does nothing.
				Microsoft.Office.Interop.Excel.Application excelapp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance (Type.GetTypeFromCLSID(new Guid(LocalizedText.acb(30725))));
				try
				{
					// Open it
					excelapp.Visible = true;
					excelapp.DisplayAlerts = true;
					excelapp.Workbooks.Open(strFile, Missing.Value, Missing.Value, Missing.Value, 
						Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, 
						Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, 
						Missing.Value);
				}
				catch (Exception)
				{
				}
			}
		}

		public void CloseMyDialog()
		{
			// close this dialog
			Invoke(new MethodInvoker(this.Close));
		}

		private void InitializeDialog()
		{
			string path = "";
			// Settings are reset before language and localization files are loaded.
			Dialogs.SetSettings(string.Empty);
			// get dialog language, and load appropriate dialog file
			this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
			Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption ("XS_PROJECT", ref path);
			path = System.IO.Path.Combine (path, LocalizedText.acb(31281));
			LocalizeForm.Localization.LoadFile(path);
			LocalizeForm.Localization.Localize(this);
			this.Localization.LoadFile(path);
			this.lblProtectedVersion.Text = pelnovel.Constants.GetProtectedVersion();
		}

		// apply dialog data, but do not close dialog
		private void Apply_Btn_Click(object sender, EventArgs e)
		{
			this.Apply();
		}

		private void Cancel_Btn_Click(object sender, EventArgs e)
		{
			this.Close();

		}

		private void Browse_Click(object sender, EventArgs e)
		{
			// instantiate file dialog in the model path
			this.saveFileDialog.InitialDirectory = this.Model.GetInfo().ModelPath;
			this.saveFileDialog.Filter = "XML Files(*.xml)|*.xml|" + "All Files(*.*)|*.*";
			this.saveFileDialog.FileName = this.tbxExportPath.Text;
			this.saveFileDialog.FilterIndex = 1;
			this.saveFileDialog.ShowDialog();
		}

		private void FileReturn(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.tbxExportPath.Text = this.saveFileDialog.FileName;
			this.tbxExportPath.Select();
		}

		public static MainForm TryToGetInstance()
		{
			if (mainForm != null)
				return mainForm;
			else return null;
		}

		// update the export label and progress bar
		public void SetExportLabel(int partsExported, int allPartsCount)
		{
			lblSetExportInfoLabel.Text = partsExported.ToString() + "/" + allPartsCount.ToString();
			lblSetExportInfoLabel.Select();

			// Maximum is set before Value because a Value above the current Maximum throws
			// ArgumentOutOfRangeException.
			progressBar.Maximum = allPartsCount;
			progressBar.Value = partsExported;
			progressBar.Select();
			// The export runs on the UI thread, so the label and bar are repainted here
			// explicitly; without this they would not update until the export ends.
			this.Refresh();
		}

		// update the progress bar
		public void SetProgress(int value, int max)
		{
			// Maximum before Value for the same range reason as in SetExportLabel; value must be
			// between 0 and max.
			progressBar.Maximum = max;
			progressBar.Value = value;
			progressBar.Select();
		}

		// enable or disable dialog fields according to the current selections
		private void ParameterChange()
		{
			this.cbxExportVersion.Enabled = true;
		
			// extra parameter values are used only by UDA and Text types
			if (this.cbxExtrapar1Type.SelectedIndex == 5 || this.cbxExtrapar1Type.SelectedIndex == 6)
				this.txtExtraPar1.Enabled = true;
			else this.txtExtraPar1.Enabled = false;
			if (this.cbxExtraPar2Type.SelectedIndex == 5 || this.cbxExtraPar2Type.SelectedIndex == 6)
				this.txtExtraPar2.Enabled = true;
			else this.txtExtraPar2.Enabled = false;
			if (this.cbxExtraPar3Type.SelectedIndex == 5 || this.cbxExtraPar3Type.SelectedIndex == 6)
				this.txtExtraPar3.Enabled = true;
			else this.txtExtraPar3.Enabled = false;
			// hide log event types, if log is not shown
			if (cbxShowLoginPage.SelectedIndex == 1)
			{
				cbxLogEventTypes.Enabled = true;
				chkLogEventTypes.Enabled = true;
				if (this.logForm != null)
					this.logForm.ShowLog(this.cbxLogEventTypes.SelectedIndex);
			}
			else
			{
				cbxLogEventTypes.Enabled = false;
				chkLogEventTypes.Enabled = false;
				if (this.logForm != null)
					this.logForm.HideLog();
			}

			// nails depend on the framing selection
			if (this.cbxFraming.SelectedIndex == 0)
			{
				this.cbxNails.Enabled = true;
			}
			else
			{
				this.cbxNails.Enabled = false;
			}
		}

		// move log to left or right, if this window is moved
		private void MainForm_LocationChanged(object sender, EventArgs e)
		{
			if (this.logForm != null && this.logForm.Visible == true)
				logForm.UpdateLocation();
		}

		// set text for error label
		public void SetErrorLabelText(string inputText)
		{
			this.errLabel.Text = inputText;
			this.errLabel.Select();
		}

		// use extra parameters selection made
		private void cbxUseExtraPar1_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void cbxUseExtraPar2_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void cbxUseExtraPar3_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void cbxExportPartDesignation_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void cbxExportBirdsMouth_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void cbxExportMortiseTenon_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void cbxExportBlockHouseHalfLap_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		private void tbxExportPath_TextChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		// set the default export path when the dialog is shown
		private void setDefaultDialogValues(object sender, EventArgs e)
		{
			// Runs on Shown, after Load; when Load has already replaced the default marker, this
			// does nothing.
			string defaultFilePath = this.Model.GetInfo().ModelPath + LocalizedText.acb(31307);
			defaultFilePath = defaultFilePath + LocalizedText.acb(31266);
			if (this.tbxExportPath.Text == Constants.DEF_STR)
			{
				this.SetAttributeValue(this.tbxExportPath, defaultFilePath);
				this.tbxExportPath.Text = defaultFilePath;
				this.tbxExportPath.Select();
			}
		}

		private void cbxOverwriteLog_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		// texts are referenced to update log!!!
		private void txtScale_TextChanged(object sender, EventArgs e)
		{
			if (this.logForm != null)
			{
				// The dialog data is refreshed before the log form redraws, because the log text
				// is built from it.
				this.dialogData = this.GetTextBoxDialogValues();
				this.logForm.RefreshLogFormText();
			}
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			TeklaStructures.MainWindow.Activate();
		}

		private void btOpenLogFileInExcel_Click(object sender, EventArgs e)
		{
			this.openLogFileInExcel();
		}

		private void clbxParts_SelectedIndexChanged(object sender, EventArgs e)
		{
			ParameterChange();
		}

		// close the dialog when Tekla Structures exits
		private void StaticCloseMyDialog()
		{
			this.closeDialogDelegate.Invoke();
		}
	}
}
