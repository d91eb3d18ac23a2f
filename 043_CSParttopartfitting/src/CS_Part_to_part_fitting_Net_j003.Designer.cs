public class CS_Part_to_part_fitting_Net_j003 : global::Tekla.Structures.Dialog.PluginFormBase
{
	private global::System.ComponentModel.IContainer components;

	private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

	private global::Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;

	private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

	private global::Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

	private global::System.Windows.Forms.HelpProvider helpProvider1;

	private global::System.Windows.Forms.TabControl tabControl1;

	private global::System.Windows.Forms.TabPage tabPage1;

	private global::System.Windows.Forms.TabPage tabPage2;

	private global::System.Windows.Forms.Label toolsEnvTSVersion1;

	private global::System.Windows.Forms.Label toolsEnvTSVersion;

	private global::System.Windows.Forms.Label toolsEnvFormVersion;

	private global::System.Windows.Forms.Label toolsEnvFormVersionLbl;

	private global::System.Windows.Forms.PictureBox pictureBoxEnvironment;

	private global::System.Windows.Forms.Label labelSurface;

	private global::System.Windows.Forms.Label labelPartToPartType;

	private global::System.Windows.Forms.TextBox textBoxCopyB;

	private global::System.Windows.Forms.ComboBox comboBoxPartToPartType;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxSurface;

	private global::System.Windows.Forms.CheckBox checkBoxCopyB;

	private global::System.Windows.Forms.PictureBox pictureBoxGeneral;

	private global::System.Windows.Forms.TabPage tabPage3;

	private global::System.Windows.Forms.TextBox textBoxFlangeEdgeDistanceXLeft;

	private global::System.Windows.Forms.CheckBox checkBoxFlangeEdgeDistanceXLeft;

	private global::System.Windows.Forms.CheckBox checkBoxFlangeEdgeDistanceYLeft;

	private global::System.Windows.Forms.TextBox textBoxFlangeEdgeDistanceYLeft;

	private global::System.Windows.Forms.ImageList imageListEdgeDistance;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxFlangeEdgeDistanceXRight;

	private global::System.Windows.Forms.CheckBox checkBoxFlangeEdgeDistanceXRight;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxFlangeEdgeDistanceYUp;

	private global::System.Windows.Forms.CheckBox checkBoxFlangeEdgeDistanceYUp;

	private global::System.Windows.Forms.TextBox textBoxFlangeYDistance;

	private global::System.Windows.Forms.TextBox textBoxFlangeXDistance;

	private global::System.Windows.Forms.Label labelFlangeDistance;

	private global::System.Windows.Forms.Label labelFlangeEdgeDistanceRight;

	private global::System.Windows.Forms.Label labelFlangeEdgeDistanceLeft;

	private global::System.Windows.Forms.CheckBox checkBoxFlangeYDistance;

	private global::System.Windows.Forms.CheckBox checkBoxFlangeXDistance;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxFillerPlateFlangeXDistance;

	private global::System.Windows.Forms.ImageList imageListFlangeDistance;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateFlangeYDistance;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxFillerPlateFlangeYDistance;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateFlangeXDistance;

	private global::System.Windows.Forms.Label labelFillerPlateFlangeDistance;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxFillerPlateWebXDistanceUpper;

	private global::System.Windows.Forms.Label labelFillerPlateDistanceUpper;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateWebXDistanceUpper;

	private global::System.Windows.Forms.ImageList imageListWebDistance;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxFillerPlateWebYDistanceUpper;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateWebYDistanceUpper;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateFlangeXTaper;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateFlangeYTaper;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateFlangeXTaper;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateWebYTaper;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateWebXTaper;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateWebYTaper;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateWebXTaper;

	private global::System.Windows.Forms.Label labelFillerPlateTaperWeb;

	private global::System.Windows.Forms.Label labelFillerPlateTaperFlange;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateFlangeYTaper;

	private global::System.Windows.Forms.ImageList imageListBevelFlange;

	private global::System.Windows.Forms.Label labelBevelFlange;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxBevelFlange;

	private global::System.Windows.Forms.CheckBox checkBoxBevelFlange;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxBevelWeb;

	private global::System.Windows.Forms.Label labelBevelWeb;

	private global::System.Windows.Forms.ImageList imageListBevelWeb;

	private global::System.Windows.Forms.CheckBox checkBoxBoltPitch;

	private global::System.Windows.Forms.Label labelBoltPitch;

	private global::System.Windows.Forms.TextBox textBoxBoltPitch;

	private global::System.Windows.Forms.CheckBox checkBoxBevelWeb;

	private global::System.Windows.Forms.ComboBox comboBoxFillerPlateWebLength;

	private global::System.Windows.Forms.Label labelFillerPlateWebLength;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateWebLength;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateWebWidth;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateWebWidth;

	private global::System.Windows.Forms.Label labelFillerPlateWebWidth;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateShearX;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateShearX;

	private global::System.Windows.Forms.Label labelFillerPlateShearX;

	private global::System.Windows.Forms.CheckBox checkBoxFillerPlateShearY;

	private global::System.Windows.Forms.TextBox textBoxFillerPlateShearY;

	private global::System.Windows.Forms.Label labelFillerPlateShearY;

	private global::System.Windows.Forms.ComboBox comboBoxCrush;

	private global::System.Windows.Forms.Label labelCrush;

	private global::System.Windows.Forms.CheckBox checkBoxCrush;

	private global::System.Windows.Forms.CheckBox checkBoxSurface;

	private global::System.Windows.Forms.CheckBox checkBoxPartToPartType;

	private global::Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBoxSurface2;

	private global::System.Windows.Forms.ImageList imageListChamfer;

	private global::System.Windows.Forms.ImageList imageListHoleType;

	private global::System.Windows.Forms.ImageList imageListQuestion;

	private global::System.Windows.Forms.ImageList imageListPartEnd;

	private global::System.Windows.Forms.ImageList imageListBraceType;

	private global::System.Windows.Forms.Label toolsEnvTSVersion2;

	public CS_Part_to_part_fitting_Net_j003()
	{
		try
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(CS_Part_to_part_fitting_Net_j003));
			this.InitializeComponent();
			new pelnovel.UIPosition(this);
			this.toolsEnvTSVersion1.Text = ResourceLoader.LookupString(15180);
			this.toolsEnvFormVersion.Text = pelnovel.Constants.GetTSVersion();
		}
		catch (global::System.Exception ex)
		{
			ex.ToString();
		}
	}

	private void form1_Load(object sender, global::System.EventArgs e)
	{
		this.set_Help();
		string settingsPath = "";
		global::Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
		base.Localization.Language = (string)global::Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.LookupString(15193));
		pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(15136), ref settingsPath);
		settingsPath = global::System.IO.Path.Combine(settingsPath, ResourceLoader.LookupString(15148));
		global::Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(settingsPath);
		global::Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
		this.toolsEnvTSVersion2.Text = pelnovel.Constants.GetProtectedVersion();
		int attributeValue = base.GetAttributeValue<int>(this.imageListComboBoxSurface);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.imageListComboBoxSurface, 0);
		}
		attributeValue = base.GetAttributeValue<int>(this.imageListComboBoxFlangeEdgeDistanceXRight);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.imageListComboBoxFlangeEdgeDistanceXRight, 0);
		}
		attributeValue = base.GetAttributeValue<int>(this.imageListComboBoxFlangeEdgeDistanceYUp);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.imageListComboBoxFlangeEdgeDistanceYUp, 0);
		}
		attributeValue = base.GetAttributeValue<int>(this.imageListComboBoxFillerPlateWebXDistanceUpper);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.imageListComboBoxFillerPlateWebXDistanceUpper, 0);
		}
		attributeValue = base.GetAttributeValue<int>(this.imageListComboBoxFillerPlateWebYDistanceUpper);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.imageListComboBoxFillerPlateWebYDistanceUpper, 0);
		}
		attributeValue = base.GetAttributeValue<int>(this.comboBoxFillerPlateWebLength);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.comboBoxFillerPlateWebLength, 0);
		}
		attributeValue = base.GetAttributeValue<int>(this.comboBoxCrush);
		if (attributeValue < 0)
		{
			base.SetAttributeValue(this.comboBoxCrush, 0);
		}
	}

	private void set_Help()
	{
		string helpFileName = ResourceLoader.LookupString(15079);
		string advancedOption = string.Empty;
		string optionName = ResourceLoader.LookupString(15088);
		pelnovel.Misc.GetTeklaAdvancedOption(optionName, ref advancedOption);
		string helpPath = global::System.IO.Path.Combine(advancedOption, helpFileName);
		if (!global::System.IO.File.Exists(helpPath))
		{
			pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(15043), ref advancedOption);
			helpPath = global::System.IO.Path.Combine(advancedOption, helpFileName);
		}
		if (!global::System.IO.File.Exists(helpPath))
		{
			pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.LookupString(15060), ref advancedOption);
			helpPath = global::System.IO.Path.Combine(advancedOption, ResourceLoader.LookupString(15069));
			helpPath = global::System.IO.Path.Combine(helpPath, helpFileName);
		}
		if (!global::System.IO.File.Exists(helpPath))
		{
			return;
		}
		this.helpProvider1.HelpNamespace = helpPath;
		this.helpProvider1.SetHelpNavigator(this, global::System.Windows.Forms.HelpNavigator.Topic);
		this.helpProvider1.SetHelpKeyword(this, ResourceLoader.LookupString(15016));
		this.saveLoad1.HelpUrl = helpPath;
		this.saveLoad1.HelpKeyword = this.helpProvider1.GetHelpKeyword(this);
	}

	private void PluginForm_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
	{
		if (e.KeyChar == '\t')
		{
			base.SelectNextControl(base.ActiveControl, true, true, true, true);
		}
	}

	private void MakeControlsDisable(global::System.Windows.Forms.Control.ControlCollection controls, bool enable, params global::System.Windows.Forms.Control[] excluded)
	{
		global::System.Collections.Generic.List<global::System.Windows.Forms.Control> excludedList = new global::System.Collections.Generic.List<global::System.Windows.Forms.Control>();
		excludedList.AddRange(excluded);
		foreach (global::System.Windows.Forms.Control control in controls)
		{
			if (!this.IsControlInList(control, excludedList) && control.GetType() != typeof(global::System.Windows.Forms.Label) && control.GetType() != typeof(global::System.Windows.Forms.PictureBox))
			{
				control.Enabled = enable;
			}
		}
	}

	private bool IsControlInList(global::System.Windows.Forms.Control c, global::System.Collections.Generic.List<global::System.Windows.Forms.Control> list)
	{
		bool found = false;
		foreach (global::System.Windows.Forms.Control control in list)
		{
			if (control.Name == c.Name)
			{
				found = true;
				break;
			}
		}
		return found;
	}

	private void btnOk_Click(object sender, global::System.EventArgs e)
	{
		this.Apply();
		base.Close();
	}

	private void btnApply_Click(object sender, global::System.EventArgs e)
	{
		this.Apply();
	}

	private void btnMod_Click(object sender, global::System.EventArgs e)
	{
		this.Modify();
	}

	private void btnGet_Click(object sender, global::System.EventArgs e)
	{
		base.Get();
	}

	private void btnOnOff_Click(object sender, global::System.EventArgs e)
	{
		base.ToggleSelection();
	}

	private void btnCancel_Click(object sender, global::System.EventArgs e)
	{
		base.Close();
	}

	private void imageListComboBoxSurface_SelectedIndexChanged(object sender, global::System.EventArgs e)
	{
		int num = this.imageListComboBoxSurface.SelectedIndex + 1;
		switch (num)
		{
		case 1:
			this.imageListComboBoxSurface2.ImageList = null;
			this.imageListComboBoxSurface2.Enabled = false;
			return;
		case 2:
			this.imageListComboBoxSurface2.ImageList = this.imageListChamfer;
			this.imageListComboBoxSurface2.Enabled = true;
			return;
		case 3:
			this.imageListComboBoxSurface2.ImageList = this.imageListBraceType;
			this.imageListComboBoxSurface2.Enabled = true;
			return;
		case 4:
			this.imageListComboBoxSurface2.ImageList = this.imageListQuestion;
			this.imageListComboBoxSurface2.Enabled = true;
			return;
		case 5:
			this.imageListComboBoxSurface2.ImageList = this.imageListHoleType;
			this.imageListComboBoxSurface2.Enabled = true;
			return;
		default:
			return;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new global::System.ComponentModel.Container();
		global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(CS_Part_to_part_fitting_Net_j003));
		this.imageListQuestion = new global::System.Windows.Forms.ImageList(this.components);
		this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
		this.okApplyModifyGetOnOffCancel1 = new global::Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
		this.tabControl1 = new global::System.Windows.Forms.TabControl();
		this.tabPage1 = new global::System.Windows.Forms.TabPage();
		this.imageListComboBoxSurface2 = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.checkBoxSurface = new global::System.Windows.Forms.CheckBox();
		this.checkBoxPartToPartType = new global::System.Windows.Forms.CheckBox();
		this.pictureBoxGeneral = new global::System.Windows.Forms.PictureBox();
		this.checkBoxCopyB = new global::System.Windows.Forms.CheckBox();
		this.imageListComboBoxSurface = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListPartEnd = new global::System.Windows.Forms.ImageList(this.components);
		this.comboBoxPartToPartType = new global::System.Windows.Forms.ComboBox();
		this.textBoxCopyB = new global::System.Windows.Forms.TextBox();
		this.labelSurface = new global::System.Windows.Forms.Label();
		this.labelPartToPartType = new global::System.Windows.Forms.Label();
		this.tabPage3 = new global::System.Windows.Forms.TabPage();
		this.comboBoxCrush = new global::System.Windows.Forms.ComboBox();
		this.labelCrush = new global::System.Windows.Forms.Label();
		this.checkBoxCrush = new global::System.Windows.Forms.CheckBox();
		this.checkBoxFillerPlateShearY = new global::System.Windows.Forms.CheckBox();
		this.textBoxFillerPlateShearY = new global::System.Windows.Forms.TextBox();
		this.labelFillerPlateShearY = new global::System.Windows.Forms.Label();
		this.checkBoxFillerPlateShearX = new global::System.Windows.Forms.CheckBox();
		this.textBoxFillerPlateShearX = new global::System.Windows.Forms.TextBox();
		this.labelFillerPlateShearX = new global::System.Windows.Forms.Label();
		this.checkBoxFillerPlateWebWidth = new global::System.Windows.Forms.CheckBox();
		this.textBoxFillerPlateWebWidth = new global::System.Windows.Forms.TextBox();
		this.labelFillerPlateWebWidth = new global::System.Windows.Forms.Label();
		this.checkBoxFillerPlateWebLength = new global::System.Windows.Forms.CheckBox();
		this.comboBoxFillerPlateWebLength = new global::System.Windows.Forms.ComboBox();
		this.labelFillerPlateWebLength = new global::System.Windows.Forms.Label();
		this.checkBoxBoltPitch = new global::System.Windows.Forms.CheckBox();
		this.labelBoltPitch = new global::System.Windows.Forms.Label();
		this.textBoxBoltPitch = new global::System.Windows.Forms.TextBox();
		this.checkBoxBevelWeb = new global::System.Windows.Forms.CheckBox();
		this.labelBevelWeb = new global::System.Windows.Forms.Label();
		this.checkBoxBevelFlange = new global::System.Windows.Forms.CheckBox();
		this.labelBevelFlange = new global::System.Windows.Forms.Label();
		this.checkBoxFillerPlateWebYTaper = new global::System.Windows.Forms.CheckBox();
		this.checkBoxFillerPlateWebXTaper = new global::System.Windows.Forms.CheckBox();
		this.textBoxFillerPlateWebYTaper = new global::System.Windows.Forms.TextBox();
		this.textBoxFillerPlateWebXTaper = new global::System.Windows.Forms.TextBox();
		this.labelFillerPlateTaperWeb = new global::System.Windows.Forms.Label();
		this.labelFillerPlateTaperFlange = new global::System.Windows.Forms.Label();
		this.checkBoxFillerPlateFlangeYTaper = new global::System.Windows.Forms.CheckBox();
		this.checkBoxFillerPlateFlangeXTaper = new global::System.Windows.Forms.CheckBox();
		this.textBoxFillerPlateFlangeYTaper = new global::System.Windows.Forms.TextBox();
		this.textBoxFillerPlateFlangeXTaper = new global::System.Windows.Forms.TextBox();
		this.checkBoxFillerPlateWebYDistanceUpper = new global::System.Windows.Forms.CheckBox();
		this.imageListFlangeDistance = new global::System.Windows.Forms.ImageList(this.components);
		this.checkBoxFillerPlateWebXDistanceUpper = new global::System.Windows.Forms.CheckBox();
		this.labelFillerPlateDistanceUpper = new global::System.Windows.Forms.Label();
		this.checkBoxFillerPlateFlangeYDistance = new global::System.Windows.Forms.CheckBox();
		this.checkBoxFillerPlateFlangeXDistance = new global::System.Windows.Forms.CheckBox();
		this.labelFillerPlateFlangeDistance = new global::System.Windows.Forms.Label();
		this.checkBoxFlangeYDistance = new global::System.Windows.Forms.CheckBox();
		this.checkBoxFlangeXDistance = new global::System.Windows.Forms.CheckBox();
		this.textBoxFlangeYDistance = new global::System.Windows.Forms.TextBox();
		this.textBoxFlangeXDistance = new global::System.Windows.Forms.TextBox();
		this.labelFlangeDistance = new global::System.Windows.Forms.Label();
		this.checkBoxFlangeEdgeDistanceYUp = new global::System.Windows.Forms.CheckBox();
		this.labelFlangeEdgeDistanceRight = new global::System.Windows.Forms.Label();
		this.checkBoxFlangeEdgeDistanceXRight = new global::System.Windows.Forms.CheckBox();
		this.checkBoxFlangeEdgeDistanceYLeft = new global::System.Windows.Forms.CheckBox();
		this.textBoxFlangeEdgeDistanceYLeft = new global::System.Windows.Forms.TextBox();
		this.checkBoxFlangeEdgeDistanceXLeft = new global::System.Windows.Forms.CheckBox();
		this.labelFlangeEdgeDistanceLeft = new global::System.Windows.Forms.Label();
		this.textBoxFlangeEdgeDistanceXLeft = new global::System.Windows.Forms.TextBox();
		this.imageListComboBoxBevelWeb = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListBevelWeb = new global::System.Windows.Forms.ImageList(this.components);
		this.imageListComboBoxBevelFlange = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListBevelFlange = new global::System.Windows.Forms.ImageList(this.components);
		this.imageListComboBoxFillerPlateWebYDistanceUpper = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListWebDistance = new global::System.Windows.Forms.ImageList(this.components);
		this.imageListComboBoxFillerPlateWebXDistanceUpper = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListComboBoxFillerPlateFlangeYDistance = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListComboBoxFillerPlateFlangeXDistance = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListComboBoxFlangeEdgeDistanceYUp = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.imageListEdgeDistance = new global::System.Windows.Forms.ImageList(this.components);
		this.imageListComboBoxFlangeEdgeDistanceXRight = new global::Tekla.Structures.Dialog.UIControls.ImageListComboBox();
		this.tabPage2 = new global::System.Windows.Forms.TabPage();
		this.toolsEnvTSVersion2 = new global::System.Windows.Forms.Label();
		this.toolsEnvTSVersion1 = new global::System.Windows.Forms.Label();
		this.toolsEnvTSVersion = new global::System.Windows.Forms.Label();
		this.toolsEnvFormVersion = new global::System.Windows.Forms.Label();
		this.toolsEnvFormVersionLbl = new global::System.Windows.Forms.Label();
		this.pictureBoxEnvironment = new global::System.Windows.Forms.PictureBox();
		this.saveLoad1 = new global::Tekla.Structures.Dialog.UIControls.SaveLoad();
		this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
		this.helpProvider1 = new global::System.Windows.Forms.HelpProvider();
		this.imageListChamfer = new global::System.Windows.Forms.ImageList(this.components);
		this.imageListHoleType = new global::System.Windows.Forms.ImageList(this.components);
		this.imageListBraceType = new global::System.Windows.Forms.ImageList(this.components);
		this.tableLayoutPanel1.SuspendLayout();
		this.tabControl1.SuspendLayout();
		this.tabPage1.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.pictureBoxGeneral).BeginInit();
		this.tabPage3.SuspendLayout();
		this.tabPage2.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.pictureBoxEnvironment).BeginInit();
		base.SuspendLayout();
		this.imageListQuestion.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(14972));
		this.imageListQuestion.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListQuestion.Images.SetKeyName(0, ResourceLoader.LookupString(14886));
		this.imageListQuestion.Images.SetKeyName(1, ResourceLoader.LookupString(14909));
		this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
		this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
		this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
		this.tableLayoutPanel1.ColumnCount = 1;
		this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
		this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
		this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
		this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
		this.tableLayoutPanel1.MaximumSize = new global::System.Drawing.Size(742, 388);
		this.tableLayoutPanel1.MinimumSize = new global::System.Drawing.Size(742, 388);
		this.tableLayoutPanel1.Name = ResourceLoader.LookupString(14875);
		this.tableLayoutPanel1.RowCount = 3;
		this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.Size = new global::System.Drawing.Size(742, 388);
		this.tableLayoutPanel1.TabIndex = 0;
		this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel1, null);
		this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel1, null);
		this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel1, null);
		this.okApplyModifyGetOnOffCancel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
		this.okApplyModifyGetOnOffCancel1.Location = new global::System.Drawing.Point(3, 356);
		this.okApplyModifyGetOnOffCancel1.MaximumSize = new global::System.Drawing.Size(520, 29);
		this.okApplyModifyGetOnOffCancel1.MinimumSize = new global::System.Drawing.Size(520, 29);
		this.okApplyModifyGetOnOffCancel1.Name = ResourceLoader.LookupString(15849);
		this.okApplyModifyGetOnOffCancel1.Size = new global::System.Drawing.Size(520, 29);
		this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
		this.okApplyModifyGetOnOffCancel1.OkClicked += new global::System.EventHandler(this.btnOk_Click);
		this.okApplyModifyGetOnOffCancel1.ApplyClicked += new global::System.EventHandler(this.btnApply_Click);
		this.okApplyModifyGetOnOffCancel1.ModifyClicked += new global::System.EventHandler(this.btnMod_Click);
		this.okApplyModifyGetOnOffCancel1.GetClicked += new global::System.EventHandler(this.btnGet_Click);
		this.okApplyModifyGetOnOffCancel1.OnOffClicked += new global::System.EventHandler(this.btnOnOff_Click);
		this.okApplyModifyGetOnOffCancel1.CancelClicked += new global::System.EventHandler(this.btnCancel_Click);
		this.structuresExtender.SetAttributeName(this.tabControl1, null);
		this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
		this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
		this.tabControl1.Controls.Add(this.tabPage1);
		this.tabControl1.Controls.Add(this.tabPage3);
		this.tabControl1.Controls.Add(this.tabPage2);
		this.tabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.tabControl1.Location = new global::System.Drawing.Point(3, 52);
		this.tabControl1.MaximumSize = new global::System.Drawing.Size(736, 298);
		this.tabControl1.MinimumSize = new global::System.Drawing.Size(736, 298);
		this.tabControl1.Name = ResourceLoader.LookupString(15813);
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new global::System.Drawing.Size(736, 298);
		this.tabControl1.TabIndex = 18;
		this.structuresExtender.SetAttributeName(this.tabPage1, null);
		this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
		this.tabPage1.AutoScroll = true;
		this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
		this.tabPage1.Controls.Add(this.imageListComboBoxSurface2);
		this.tabPage1.Controls.Add(this.checkBoxSurface);
		this.tabPage1.Controls.Add(this.checkBoxPartToPartType);
		this.tabPage1.Controls.Add(this.pictureBoxGeneral);
		this.tabPage1.Controls.Add(this.checkBoxCopyB);
		this.tabPage1.Controls.Add(this.imageListComboBoxSurface);
		this.tabPage1.Controls.Add(this.comboBoxPartToPartType);
		this.tabPage1.Controls.Add(this.textBoxCopyB);
		this.tabPage1.Controls.Add(this.labelSurface);
		this.tabPage1.Controls.Add(this.labelPartToPartType);
		this.tabPage1.Location = new global::System.Drawing.Point(4, 22);
		this.tabPage1.Name = ResourceLoader.LookupString(15826);
		this.tabPage1.Padding = new global::System.Windows.Forms.Padding(3);
		this.tabPage1.Size = new global::System.Drawing.Size(728, 272);
		this.tabPage1.TabIndex = 2;
		this.tabPage1.Text = ResourceLoader.LookupString(15778);
		this.tabPage1.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.imageListComboBoxSurface2, ResourceLoader.LookupString(15788));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxSurface2, ResourceLoader.LookupString(15745));
		this.imageListComboBoxSurface2.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxSurface2.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxSurface2.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxSurface2, ResourceLoader.LookupString(15753));
		this.imageListComboBoxSurface2.DefaultValue = "";
		this.imageListComboBoxSurface2.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxSurface2.ImageList = null;
		this.imageListComboBoxSurface2.Location = new global::System.Drawing.Point(528, 39);
		this.imageListComboBoxSurface2.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxSurface2.MinimumSize = new global::System.Drawing.Size(110, 74);
		this.imageListComboBoxSurface2.Name = ResourceLoader.LookupString(15788);
		this.imageListComboBoxSurface2.SelectedIndex = -1;
		this.imageListComboBoxSurface2.SelectedItem = null;
		this.imageListComboBoxSurface2.Size = new global::System.Drawing.Size(110, 74);
		this.imageListComboBoxSurface2.TabIndex = 12;
		this.imageListComboBoxSurface2.ToolTipText = "";
		this.structuresExtender.SetAttributeName(this.checkBoxSurface, ResourceLoader.LookupString(15771));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxSurface, null);
		this.checkBoxSurface.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxSurface, null);
		this.checkBoxSurface.Checked = true;
		this.checkBoxSurface.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxSurface, true);
		this.checkBoxSurface.Location = new global::System.Drawing.Point(368, 39);
		this.checkBoxSurface.Name = ResourceLoader.LookupString(15719);
		this.checkBoxSurface.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxSurface.TabIndex = 11;
		this.checkBoxSurface.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxPartToPartType, ResourceLoader.LookupString(15729));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxPartToPartType, null);
		this.checkBoxPartToPartType.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxPartToPartType, null);
		this.checkBoxPartToPartType.Checked = true;
		this.checkBoxPartToPartType.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxPartToPartType, true);
		this.checkBoxPartToPartType.Location = new global::System.Drawing.Point(154, 186);
		this.checkBoxPartToPartType.Name = ResourceLoader.LookupString(15682);
		this.checkBoxPartToPartType.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxPartToPartType.TabIndex = 10;
		this.checkBoxPartToPartType.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.pictureBoxGeneral, null);
		this.structuresExtender.SetAttributeTypeName(this.pictureBoxGeneral, null);
		this.structuresExtender.SetBindPropertyName(this.pictureBoxGeneral, null);
		this.pictureBoxGeneral.Image = (global::System.Drawing.Image)componentResourceManager.GetObject(ResourceLoader.LookupString(15697));
		this.pictureBoxGeneral.Location = new global::System.Drawing.Point(25, 39);
		this.pictureBoxGeneral.Name = ResourceLoader.LookupString(15655);
		this.pictureBoxGeneral.Size = new global::System.Drawing.Size(99, 118);
		this.pictureBoxGeneral.TabIndex = 9;
		this.pictureBoxGeneral.TabStop = false;
		this.structuresExtender.SetAttributeName(this.checkBoxCopyB, ResourceLoader.LookupString(15667));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxCopyB, null);
		this.checkBoxCopyB.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxCopyB, null);
		this.checkBoxCopyB.Checked = true;
		this.checkBoxCopyB.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxCopyB, true);
		this.checkBoxCopyB.Location = new global::System.Drawing.Point(132, 69);
		this.checkBoxCopyB.Name = ResourceLoader.LookupString(15671);
		this.checkBoxCopyB.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxCopyB.TabIndex = 8;
		this.checkBoxCopyB.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.imageListComboBoxSurface, ResourceLoader.LookupString(15771));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxSurface, ResourceLoader.LookupString(15745));
		this.imageListComboBoxSurface.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxSurface.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxSurface.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxSurface, ResourceLoader.LookupString(15753));
		this.imageListComboBoxSurface.DefaultValue = "";
		this.imageListComboBoxSurface.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxSurface.ImageList = this.imageListPartEnd;
		this.imageListComboBoxSurface.Location = new global::System.Drawing.Point(386, 39);
		this.imageListComboBoxSurface.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxSurface.MinimumSize = new global::System.Drawing.Size(110, 74);
		this.imageListComboBoxSurface.Name = ResourceLoader.LookupString(15771);
		this.imageListComboBoxSurface.SelectedIndex = 0;
		this.imageListComboBoxSurface.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(15673));
		this.imageListComboBoxSurface.Size = new global::System.Drawing.Size(110, 74);
		this.imageListComboBoxSurface.TabIndex = 7;
		this.imageListComboBoxSurface.ToolTipText = "";
		this.imageListComboBoxSurface.ImageListComboBoxSelectedIndexChanged += new global::System.EventHandler(this.imageListComboBoxSurface_SelectedIndexChanged);
		this.imageListPartEnd.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(15632));
		this.imageListPartEnd.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListPartEnd.Images.SetKeyName(0, ResourceLoader.LookupString(15602));
		this.imageListPartEnd.Images.SetKeyName(1, ResourceLoader.LookupString(15613));
		this.imageListPartEnd.Images.SetKeyName(2, ResourceLoader.LookupString(15560));
		this.imageListPartEnd.Images.SetKeyName(3, ResourceLoader.LookupString(15579));
		this.imageListPartEnd.Images.SetKeyName(4, ResourceLoader.LookupString(15526));
		this.structuresExtender.SetAttributeName(this.comboBoxPartToPartType, ResourceLoader.LookupString(15537));
		this.structuresExtender.SetAttributeTypeName(this.comboBoxPartToPartType, ResourceLoader.LookupString(15745));
		this.structuresExtender.SetBindPropertyName(this.comboBoxPartToPartType, ResourceLoader.LookupString(15753));
		this.comboBoxPartToPartType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxPartToPartType.FormattingEnabled = true;
		this.comboBoxPartToPartType.Items.AddRange(new object[]
		{
			ResourceLoader.LookupString(15490),
			ResourceLoader.LookupString(15498),
			ResourceLoader.LookupString(15515),
			ResourceLoader.LookupString(15466)
		});
		this.comboBoxPartToPartType.Location = new global::System.Drawing.Point(173, 183);
		this.comboBoxPartToPartType.Name = ResourceLoader.LookupString(15537);
		this.comboBoxPartToPartType.Size = new global::System.Drawing.Size(176, 21);
		this.comboBoxPartToPartType.TabIndex = 6;
		this.structuresExtender.SetAttributeName(this.textBoxCopyB, ResourceLoader.LookupString(15667));
		this.structuresExtender.SetAttributeTypeName(this.textBoxCopyB, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxCopyB, ResourceLoader.LookupString(15425));
		this.textBoxCopyB.Location = new global::System.Drawing.Point(151, 66);
		this.textBoxCopyB.Name = ResourceLoader.LookupString(15428);
		this.textBoxCopyB.Size = new global::System.Drawing.Size(72, 20);
		this.textBoxCopyB.TabIndex = 5;
		this.structuresExtender.SetAttributeName(this.labelSurface, null);
		this.structuresExtender.SetAttributeTypeName(this.labelSurface, null);
		this.labelSurface.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelSurface, null);
		this.labelSurface.Location = new global::System.Drawing.Point(279, 39);
		this.labelSurface.Name = ResourceLoader.LookupString(15443);
		this.labelSurface.Size = new global::System.Drawing.Size(83, 13);
		this.labelSurface.TabIndex = 3;
		this.labelSurface.Text = ResourceLoader.LookupString(15444);
		this.labelSurface.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
		this.structuresExtender.SetAttributeName(this.labelPartToPartType, null);
		this.structuresExtender.SetAttributeTypeName(this.labelPartToPartType, null);
		this.labelPartToPartType.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelPartToPartType, null);
		this.labelPartToPartType.CausesValidation = false;
		this.labelPartToPartType.Location = new global::System.Drawing.Point(47, 183);
		this.labelPartToPartType.Name = ResourceLoader.LookupString(15402);
		this.labelPartToPartType.Size = new global::System.Drawing.Size(98, 13);
		this.labelPartToPartType.TabIndex = 2;
		this.labelPartToPartType.Text = ResourceLoader.LookupString(15411);
		this.labelPartToPartType.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
		this.structuresExtender.SetAttributeName(this.tabPage3, null);
		this.structuresExtender.SetAttributeTypeName(this.tabPage3, null);
		this.tabPage3.AutoScroll = true;
		this.structuresExtender.SetBindPropertyName(this.tabPage3, null);
		this.tabPage3.Controls.Add(this.comboBoxCrush);
		this.tabPage3.Controls.Add(this.labelCrush);
		this.tabPage3.Controls.Add(this.checkBoxCrush);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateShearY);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateShearY);
		this.tabPage3.Controls.Add(this.labelFillerPlateShearY);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateShearX);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateShearX);
		this.tabPage3.Controls.Add(this.labelFillerPlateShearX);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateWebWidth);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateWebWidth);
		this.tabPage3.Controls.Add(this.labelFillerPlateWebWidth);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateWebLength);
		this.tabPage3.Controls.Add(this.comboBoxFillerPlateWebLength);
		this.tabPage3.Controls.Add(this.labelFillerPlateWebLength);
		this.tabPage3.Controls.Add(this.checkBoxBoltPitch);
		this.tabPage3.Controls.Add(this.labelBoltPitch);
		this.tabPage3.Controls.Add(this.textBoxBoltPitch);
		this.tabPage3.Controls.Add(this.checkBoxBevelWeb);
		this.tabPage3.Controls.Add(this.labelBevelWeb);
		this.tabPage3.Controls.Add(this.checkBoxBevelFlange);
		this.tabPage3.Controls.Add(this.labelBevelFlange);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateWebYTaper);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateWebXTaper);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateWebYTaper);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateWebXTaper);
		this.tabPage3.Controls.Add(this.labelFillerPlateTaperWeb);
		this.tabPage3.Controls.Add(this.labelFillerPlateTaperFlange);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateFlangeYTaper);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateFlangeXTaper);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateFlangeYTaper);
		this.tabPage3.Controls.Add(this.textBoxFillerPlateFlangeXTaper);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateWebYDistanceUpper);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateWebXDistanceUpper);
		this.tabPage3.Controls.Add(this.labelFillerPlateDistanceUpper);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateFlangeYDistance);
		this.tabPage3.Controls.Add(this.checkBoxFillerPlateFlangeXDistance);
		this.tabPage3.Controls.Add(this.labelFillerPlateFlangeDistance);
		this.tabPage3.Controls.Add(this.checkBoxFlangeYDistance);
		this.tabPage3.Controls.Add(this.checkBoxFlangeXDistance);
		this.tabPage3.Controls.Add(this.textBoxFlangeYDistance);
		this.tabPage3.Controls.Add(this.textBoxFlangeXDistance);
		this.tabPage3.Controls.Add(this.labelFlangeDistance);
		this.tabPage3.Controls.Add(this.checkBoxFlangeEdgeDistanceYUp);
		this.tabPage3.Controls.Add(this.labelFlangeEdgeDistanceRight);
		this.tabPage3.Controls.Add(this.checkBoxFlangeEdgeDistanceXRight);
		this.tabPage3.Controls.Add(this.checkBoxFlangeEdgeDistanceYLeft);
		this.tabPage3.Controls.Add(this.textBoxFlangeEdgeDistanceYLeft);
		this.tabPage3.Controls.Add(this.checkBoxFlangeEdgeDistanceXLeft);
		this.tabPage3.Controls.Add(this.labelFlangeEdgeDistanceLeft);
		this.tabPage3.Controls.Add(this.textBoxFlangeEdgeDistanceXLeft);
		this.tabPage3.Controls.Add(this.imageListComboBoxBevelWeb);
		this.tabPage3.Controls.Add(this.imageListComboBoxBevelFlange);
		this.tabPage3.Controls.Add(this.imageListComboBoxFillerPlateWebYDistanceUpper);
		this.tabPage3.Controls.Add(this.imageListComboBoxFillerPlateWebXDistanceUpper);
		this.tabPage3.Controls.Add(this.imageListComboBoxFillerPlateFlangeYDistance);
		this.tabPage3.Controls.Add(this.imageListComboBoxFillerPlateFlangeXDistance);
		this.tabPage3.Controls.Add(this.imageListComboBoxFlangeEdgeDistanceYUp);
		this.tabPage3.Controls.Add(this.imageListComboBoxFlangeEdgeDistanceXRight);
		this.tabPage3.Location = new global::System.Drawing.Point(4, 22);
		this.tabPage3.Name = ResourceLoader.LookupString(15360);
		this.tabPage3.Padding = new global::System.Windows.Forms.Padding(3);
		this.tabPage3.Size = new global::System.Drawing.Size(728, 272);
		this.tabPage3.TabIndex = 4;
		this.tabPage3.Text = ResourceLoader.LookupString(15373);
		this.tabPage3.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.comboBoxCrush, ResourceLoader.LookupString(15384));
		this.structuresExtender.SetAttributeTypeName(this.comboBoxCrush, ResourceLoader.LookupString(15745));
		this.comboBoxCrush.AutoCompleteCustomSource.AddRange(new string[]
		{
			ResourceLoader.LookupString(16361),
			ResourceLoader.LookupString(16322)
		});
		this.structuresExtender.SetBindPropertyName(this.comboBoxCrush, ResourceLoader.LookupString(15753));
		this.comboBoxCrush.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxCrush.FormattingEnabled = true;
		this.comboBoxCrush.Items.AddRange(new object[]
		{
			ResourceLoader.LookupString(16361),
			ResourceLoader.LookupString(16322)
		});
		this.comboBoxCrush.Location = new global::System.Drawing.Point(41, 219);
		this.comboBoxCrush.Name = ResourceLoader.LookupString(15384);
		this.comboBoxCrush.Size = new global::System.Drawing.Size(121, 21);
		this.comboBoxCrush.TabIndex = 58;
		this.structuresExtender.SetAttributeName(this.labelCrush, null);
		this.structuresExtender.SetAttributeTypeName(this.labelCrush, null);
		this.labelCrush.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelCrush, null);
		this.labelCrush.Location = new global::System.Drawing.Point(41, 199);
		this.labelCrush.Name = ResourceLoader.LookupString(16341);
		this.labelCrush.Size = new global::System.Drawing.Size(142, 13);
		this.labelCrush.TabIndex = 57;
		this.labelCrush.Text = ResourceLoader.LookupString(16349);
		this.structuresExtender.SetAttributeName(this.checkBoxCrush, ResourceLoader.LookupString(15384));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxCrush, null);
		this.checkBoxCrush.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxCrush, null);
		this.checkBoxCrush.Checked = true;
		this.checkBoxCrush.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxCrush, true);
		this.checkBoxCrush.Location = new global::System.Drawing.Point(19, 222);
		this.checkBoxCrush.Name = ResourceLoader.LookupString(16314);
		this.helpProvider1.SetShowHelp(this.checkBoxCrush, true);
		this.checkBoxCrush.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxCrush.TabIndex = 56;
		this.checkBoxCrush.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateShearY, ResourceLoader.LookupString(16265));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateShearY, null);
		this.checkBoxFillerPlateShearY.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateShearY, null);
		this.checkBoxFillerPlateShearY.Checked = true;
		this.checkBoxFillerPlateShearY.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateShearY, true);
		this.checkBoxFillerPlateShearY.Location = new global::System.Drawing.Point(606, 148);
		this.checkBoxFillerPlateShearY.Name = ResourceLoader.LookupString(16286);
		this.checkBoxFillerPlateShearY.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateShearY.TabIndex = 55;
		this.checkBoxFillerPlateShearY.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateShearY, ResourceLoader.LookupString(16265));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateShearY, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateShearY, null);
		this.textBoxFillerPlateShearY.Location = new global::System.Drawing.Point(625, 145);
		this.textBoxFillerPlateShearY.Name = ResourceLoader.LookupString(16265);
		this.textBoxFillerPlateShearY.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFillerPlateShearY.TabIndex = 54;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateShearY, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateShearY, null);
		this.labelFillerPlateShearY.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateShearY, null);
		this.labelFillerPlateShearY.Location = new global::System.Drawing.Point(625, 123);
		this.labelFillerPlateShearY.Name = ResourceLoader.LookupString(16237);
		this.labelFillerPlateShearY.Size = new global::System.Drawing.Size(82, 13);
		this.labelFillerPlateShearY.TabIndex = 53;
		this.labelFillerPlateShearY.Text = ResourceLoader.LookupString(16252);
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateShearX, ResourceLoader.LookupString(16205));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateShearX, null);
		this.checkBoxFillerPlateShearX.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateShearX, null);
		this.checkBoxFillerPlateShearX.Checked = true;
		this.checkBoxFillerPlateShearX.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateShearX, true);
		this.checkBoxFillerPlateShearX.Location = new global::System.Drawing.Point(527, 148);
		this.checkBoxFillerPlateShearX.Name = ResourceLoader.LookupString(16221);
		this.checkBoxFillerPlateShearX.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateShearX.TabIndex = 52;
		this.checkBoxFillerPlateShearX.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateShearX, ResourceLoader.LookupString(16205));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateShearX, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateShearX, null);
		this.textBoxFillerPlateShearX.Location = new global::System.Drawing.Point(546, 145);
		this.textBoxFillerPlateShearX.Name = ResourceLoader.LookupString(16179);
		this.textBoxFillerPlateShearX.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFillerPlateShearX.TabIndex = 51;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateShearX, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateShearX, null);
		this.labelFillerPlateShearX.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateShearX, null);
		this.labelFillerPlateShearX.Location = new global::System.Drawing.Point(546, 123);
		this.labelFillerPlateShearX.Name = ResourceLoader.LookupString(16186);
		this.labelFillerPlateShearX.Size = new global::System.Drawing.Size(72, 13);
		this.labelFillerPlateShearX.TabIndex = 50;
		this.labelFillerPlateShearX.Text = ResourceLoader.LookupString(16134);
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateWebWidth, ResourceLoader.LookupString(16151));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateWebWidth, null);
		this.checkBoxFillerPlateWebWidth.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateWebWidth, null);
		this.checkBoxFillerPlateWebWidth.Checked = true;
		this.checkBoxFillerPlateWebWidth.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateWebWidth, true);
		this.checkBoxFillerPlateWebWidth.Location = new global::System.Drawing.Point(398, 148);
		this.checkBoxFillerPlateWebWidth.Name = ResourceLoader.LookupString(16099);
		this.checkBoxFillerPlateWebWidth.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateWebWidth.TabIndex = 49;
		this.checkBoxFillerPlateWebWidth.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateWebWidth, ResourceLoader.LookupString(16151));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateWebWidth, ResourceLoader.LookupString(16109));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateWebWidth, null);
		this.textBoxFillerPlateWebWidth.Location = new global::System.Drawing.Point(418, 145);
		this.textBoxFillerPlateWebWidth.Name = ResourceLoader.LookupString(16151);
		this.textBoxFillerPlateWebWidth.Size = new global::System.Drawing.Size(100, 20);
		this.textBoxFillerPlateWebWidth.TabIndex = 48;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateWebWidth, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateWebWidth, null);
		this.labelFillerPlateWebWidth.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateWebWidth, null);
		this.labelFillerPlateWebWidth.Location = new global::System.Drawing.Point(418, 123);
		this.labelFillerPlateWebWidth.Name = ResourceLoader.LookupString(16118);
		this.labelFillerPlateWebWidth.Size = new global::System.Drawing.Size(35, 13);
		this.labelFillerPlateWebWidth.TabIndex = 47;
		this.labelFillerPlateWebWidth.Text = ResourceLoader.LookupString(16125);
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateWebLength, ResourceLoader.LookupString(16071));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateWebLength, null);
		this.checkBoxFillerPlateWebLength.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateWebLength, null);
		this.checkBoxFillerPlateWebLength.Checked = true;
		this.checkBoxFillerPlateWebLength.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateWebLength, true);
		this.checkBoxFillerPlateWebLength.Location = new global::System.Drawing.Point(299, 148);
		this.checkBoxFillerPlateWebLength.Name = ResourceLoader.LookupString(16081);
		this.checkBoxFillerPlateWebLength.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateWebLength.TabIndex = 46;
		this.checkBoxFillerPlateWebLength.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.comboBoxFillerPlateWebLength, ResourceLoader.LookupString(16071));
		this.structuresExtender.SetAttributeTypeName(this.comboBoxFillerPlateWebLength, ResourceLoader.LookupString(15745));
		this.structuresExtender.SetBindPropertyName(this.comboBoxFillerPlateWebLength, ResourceLoader.LookupString(15753));
		this.comboBoxFillerPlateWebLength.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxFillerPlateWebLength.FormattingEnabled = true;
		this.comboBoxFillerPlateWebLength.Items.AddRange(new object[]
		{
			ResourceLoader.LookupString(16033),
			ResourceLoader.LookupString(16038)
		});
		this.comboBoxFillerPlateWebLength.Location = new global::System.Drawing.Point(320, 145);
		this.comboBoxFillerPlateWebLength.Name = ResourceLoader.LookupString(16071);
		this.comboBoxFillerPlateWebLength.Size = new global::System.Drawing.Size(68, 21);
		this.comboBoxFillerPlateWebLength.TabIndex = 45;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateWebLength, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateWebLength, null);
		this.labelFillerPlateWebLength.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateWebLength, null);
		this.labelFillerPlateWebLength.Location = new global::System.Drawing.Point(320, 123);
		this.labelFillerPlateWebLength.Name = ResourceLoader.LookupString(16042);
		this.labelFillerPlateWebLength.Size = new global::System.Drawing.Size(56, 13);
		this.labelFillerPlateWebLength.TabIndex = 44;
		this.labelFillerPlateWebLength.Text = ResourceLoader.LookupString(16051);
		this.structuresExtender.SetAttributeName(this.checkBoxBoltPitch, ResourceLoader.LookupString(16063));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxBoltPitch, null);
		this.checkBoxBoltPitch.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxBoltPitch, null);
		this.checkBoxBoltPitch.Checked = true;
		this.checkBoxBoltPitch.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxBoltPitch, true);
		this.checkBoxBoltPitch.Location = new global::System.Drawing.Point(219, 148);
		this.checkBoxBoltPitch.Name = ResourceLoader.LookupString(16004);
		this.checkBoxBoltPitch.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxBoltPitch.TabIndex = 43;
		this.checkBoxBoltPitch.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelBoltPitch, null);
		this.structuresExtender.SetAttributeTypeName(this.labelBoltPitch, null);
		this.labelBoltPitch.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelBoltPitch, null);
		this.labelBoltPitch.Location = new global::System.Drawing.Point(240, 123);
		this.labelBoltPitch.Name = ResourceLoader.LookupString(16023);
		this.labelBoltPitch.Size = new global::System.Drawing.Size(79, 13);
		this.labelBoltPitch.TabIndex = 42;
		this.labelBoltPitch.Text = ResourceLoader.LookupString(16024);
		this.structuresExtender.SetAttributeName(this.textBoxBoltPitch, ResourceLoader.LookupString(16063));
		this.structuresExtender.SetAttributeTypeName(this.textBoxBoltPitch, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxBoltPitch, null);
		this.textBoxBoltPitch.Location = new global::System.Drawing.Point(240, 145);
		this.textBoxBoltPitch.Name = ResourceLoader.LookupString(15977);
		this.textBoxBoltPitch.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxBoltPitch.TabIndex = 41;
		this.structuresExtender.SetAttributeName(this.checkBoxBevelWeb, ResourceLoader.LookupString(15990));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxBevelWeb, null);
		this.checkBoxBevelWeb.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxBevelWeb, null);
		this.checkBoxBevelWeb.Checked = true;
		this.checkBoxBevelWeb.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxBevelWeb, true);
		this.checkBoxBevelWeb.Location = new global::System.Drawing.Point(120, 148);
		this.checkBoxBevelWeb.Name = ResourceLoader.LookupString(15937);
		this.checkBoxBevelWeb.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxBevelWeb.TabIndex = 40;
		this.checkBoxBevelWeb.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelBevelWeb, null);
		this.structuresExtender.SetAttributeTypeName(this.labelBevelWeb, null);
		this.labelBevelWeb.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelBevelWeb, null);
		this.labelBevelWeb.Location = new global::System.Drawing.Point(141, 123);
		this.labelBevelWeb.Name = ResourceLoader.LookupString(15954);
		this.labelBevelWeb.Size = new global::System.Drawing.Size(87, 13);
		this.labelBevelWeb.TabIndex = 38;
		this.labelBevelWeb.Text = ResourceLoader.LookupString(15963);
		this.structuresExtender.SetAttributeName(this.checkBoxBevelFlange, ResourceLoader.LookupString(15915));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxBevelFlange, null);
		this.checkBoxBevelFlange.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxBevelFlange, null);
		this.checkBoxBevelFlange.Checked = true;
		this.checkBoxBevelFlange.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxBevelFlange, true);
		this.checkBoxBevelFlange.Location = new global::System.Drawing.Point(19, 148);
		this.checkBoxBevelFlange.Name = ResourceLoader.LookupString(15927);
		this.checkBoxBevelFlange.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxBevelFlange.TabIndex = 37;
		this.checkBoxBevelFlange.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelBevelFlange, null);
		this.structuresExtender.SetAttributeTypeName(this.labelBevelFlange, null);
		this.labelBevelFlange.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelBevelFlange, null);
		this.labelBevelFlange.Location = new global::System.Drawing.Point(41, 123);
		this.labelBevelFlange.Name = ResourceLoader.LookupString(15873);
		this.labelBevelFlange.Size = new global::System.Drawing.Size(70, 13);
		this.labelBevelFlange.TabIndex = 36;
		this.labelBevelFlange.Text = ResourceLoader.LookupString(15882);
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateWebYTaper, ResourceLoader.LookupString(15893));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateWebYTaper, null);
		this.checkBoxFillerPlateWebYTaper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateWebYTaper, null);
		this.checkBoxFillerPlateWebYTaper.Checked = true;
		this.checkBoxFillerPlateWebYTaper.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateWebYTaper, true);
		this.checkBoxFillerPlateWebYTaper.Location = new global::System.Drawing.Point(575, 78);
		this.checkBoxFillerPlateWebYTaper.Name = ResourceLoader.LookupString(12779);
		this.checkBoxFillerPlateWebYTaper.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateWebYTaper.TabIndex = 34;
		this.checkBoxFillerPlateWebYTaper.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateWebXTaper, ResourceLoader.LookupString(12799));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateWebXTaper, null);
		this.checkBoxFillerPlateWebXTaper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateWebXTaper, null);
		this.checkBoxFillerPlateWebXTaper.Checked = true;
		this.checkBoxFillerPlateWebXTaper.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateWebXTaper, true);
		this.checkBoxFillerPlateWebXTaper.Location = new global::System.Drawing.Point(575, 52);
		this.checkBoxFillerPlateWebXTaper.Name = ResourceLoader.LookupString(12749);
		this.checkBoxFillerPlateWebXTaper.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateWebXTaper.TabIndex = 33;
		this.checkBoxFillerPlateWebXTaper.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateWebYTaper, ResourceLoader.LookupString(15893));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateWebYTaper, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateWebYTaper, null);
		this.textBoxFillerPlateWebYTaper.Location = new global::System.Drawing.Point(596, 75);
		this.textBoxFillerPlateWebYTaper.Name = ResourceLoader.LookupString(15893);
		this.textBoxFillerPlateWebYTaper.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFillerPlateWebYTaper.TabIndex = 32;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateWebXTaper, ResourceLoader.LookupString(12799));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateWebXTaper, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateWebXTaper, null);
		this.textBoxFillerPlateWebXTaper.Location = new global::System.Drawing.Point(596, 49);
		this.textBoxFillerPlateWebXTaper.Name = ResourceLoader.LookupString(12799);
		this.textBoxFillerPlateWebXTaper.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFillerPlateWebXTaper.TabIndex = 31;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateTaperWeb, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateTaperWeb, null);
		this.labelFillerPlateTaperWeb.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateTaperWeb, null);
		this.labelFillerPlateTaperWeb.Location = new global::System.Drawing.Point(596, 26);
		this.labelFillerPlateTaperWeb.Name = ResourceLoader.LookupString(12705);
		this.labelFillerPlateTaperWeb.Size = new global::System.Drawing.Size(53, 13);
		this.labelFillerPlateTaperWeb.TabIndex = 30;
		this.labelFillerPlateTaperWeb.Text = ResourceLoader.LookupString(12719);
		this.structuresExtender.SetAttributeName(this.labelFillerPlateTaperFlange, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateTaperFlange, null);
		this.labelFillerPlateTaperFlange.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateTaperFlange, null);
		this.labelFillerPlateTaperFlange.Location = new global::System.Drawing.Point(517, 27);
		this.labelFillerPlateTaperFlange.Name = ResourceLoader.LookupString(12724);
		this.labelFillerPlateTaperFlange.Size = new global::System.Drawing.Size(62, 13);
		this.labelFillerPlateTaperFlange.TabIndex = 29;
		this.labelFillerPlateTaperFlange.Text = ResourceLoader.LookupString(12673);
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateFlangeYTaper, ResourceLoader.LookupString(12685));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateFlangeYTaper, null);
		this.checkBoxFillerPlateFlangeYTaper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateFlangeYTaper, null);
		this.checkBoxFillerPlateFlangeYTaper.Checked = true;
		this.checkBoxFillerPlateFlangeYTaper.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateFlangeYTaper, true);
		this.checkBoxFillerPlateFlangeYTaper.Location = new global::System.Drawing.Point(497, 78);
		this.checkBoxFillerPlateFlangeYTaper.Name = ResourceLoader.LookupString(12642);
		this.checkBoxFillerPlateFlangeYTaper.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateFlangeYTaper.TabIndex = 28;
		this.checkBoxFillerPlateFlangeYTaper.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateFlangeXTaper, ResourceLoader.LookupString(12662));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateFlangeXTaper, null);
		this.checkBoxFillerPlateFlangeXTaper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateFlangeXTaper, null);
		this.checkBoxFillerPlateFlangeXTaper.Checked = true;
		this.checkBoxFillerPlateFlangeXTaper.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateFlangeXTaper, true);
		this.checkBoxFillerPlateFlangeXTaper.Location = new global::System.Drawing.Point(497, 52);
		this.checkBoxFillerPlateFlangeXTaper.Name = ResourceLoader.LookupString(12612);
		this.checkBoxFillerPlateFlangeXTaper.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateFlangeXTaper.TabIndex = 27;
		this.checkBoxFillerPlateFlangeXTaper.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateFlangeYTaper, ResourceLoader.LookupString(12685));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateFlangeYTaper, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateFlangeYTaper, null);
		this.textBoxFillerPlateFlangeYTaper.Location = new global::System.Drawing.Point(517, 75);
		this.textBoxFillerPlateFlangeYTaper.Name = ResourceLoader.LookupString(12685);
		this.textBoxFillerPlateFlangeYTaper.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFillerPlateFlangeYTaper.TabIndex = 26;
		this.structuresExtender.SetAttributeName(this.textBoxFillerPlateFlangeXTaper, ResourceLoader.LookupString(12639));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFillerPlateFlangeXTaper, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFillerPlateFlangeXTaper, null);
		this.textBoxFillerPlateFlangeXTaper.Location = new global::System.Drawing.Point(517, 49);
		this.textBoxFillerPlateFlangeXTaper.Name = ResourceLoader.LookupString(12639);
		this.textBoxFillerPlateFlangeXTaper.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFillerPlateFlangeXTaper.TabIndex = 25;
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateWebYDistanceUpper, ResourceLoader.LookupString(12588));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateWebYDistanceUpper, null);
		this.checkBoxFillerPlateWebYDistanceUpper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateWebYDistanceUpper, null);
		this.checkBoxFillerPlateWebYDistanceUpper.Checked = true;
		this.checkBoxFillerPlateWebYDistanceUpper.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.checkBoxFillerPlateWebYDistanceUpper.ImageList = this.imageListFlangeDistance;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateWebYDistanceUpper, true);
		this.checkBoxFillerPlateWebYDistanceUpper.Location = new global::System.Drawing.Point(398, 78);
		this.checkBoxFillerPlateWebYDistanceUpper.Name = ResourceLoader.LookupString(12545);
		this.checkBoxFillerPlateWebYDistanceUpper.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateWebYDistanceUpper.TabIndex = 24;
		this.checkBoxFillerPlateWebYDistanceUpper.UseVisualStyleBackColor = true;
		this.imageListFlangeDistance.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(12564));
		this.imageListFlangeDistance.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListFlangeDistance.Images.SetKeyName(0, ResourceLoader.LookupString(12535));
		this.imageListFlangeDistance.Images.SetKeyName(1, ResourceLoader.LookupString(12491));
		this.imageListFlangeDistance.Images.SetKeyName(2, ResourceLoader.LookupString(12511));
		this.imageListFlangeDistance.Images.SetKeyName(3, ResourceLoader.LookupString(12467));
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateWebXDistanceUpper, ResourceLoader.LookupString(12423));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateWebXDistanceUpper, null);
		this.checkBoxFillerPlateWebXDistanceUpper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateWebXDistanceUpper, null);
		this.checkBoxFillerPlateWebXDistanceUpper.Checked = true;
		this.checkBoxFillerPlateWebXDistanceUpper.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateWebXDistanceUpper, true);
		this.checkBoxFillerPlateWebXDistanceUpper.Location = new global::System.Drawing.Point(398, 52);
		this.checkBoxFillerPlateWebXDistanceUpper.Name = ResourceLoader.LookupString(12436);
		this.checkBoxFillerPlateWebXDistanceUpper.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateWebXDistanceUpper.TabIndex = 22;
		this.checkBoxFillerPlateWebXDistanceUpper.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateDistanceUpper, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateDistanceUpper, null);
		this.labelFillerPlateDistanceUpper.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateDistanceUpper, null);
		this.labelFillerPlateDistanceUpper.Location = new global::System.Drawing.Point(418, 27);
		this.labelFillerPlateDistanceUpper.Name = ResourceLoader.LookupString(12399);
		this.labelFillerPlateDistanceUpper.Size = new global::System.Drawing.Size(81, 13);
		this.labelFillerPlateDistanceUpper.TabIndex = 20;
		this.labelFillerPlateDistanceUpper.Text = ResourceLoader.LookupString(12405);
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateFlangeYDistance, ResourceLoader.LookupString(12357));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateFlangeYDistance, null);
		this.checkBoxFillerPlateFlangeYDistance.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateFlangeYDistance, null);
		this.checkBoxFillerPlateFlangeYDistance.Checked = true;
		this.checkBoxFillerPlateFlangeYDistance.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateFlangeYDistance, true);
		this.checkBoxFillerPlateFlangeYDistance.Location = new global::System.Drawing.Point(299, 78);
		this.checkBoxFillerPlateFlangeYDistance.Name = ResourceLoader.LookupString(12377);
		this.checkBoxFillerPlateFlangeYDistance.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateFlangeYDistance.TabIndex = 19;
		this.checkBoxFillerPlateFlangeYDistance.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxFillerPlateFlangeXDistance, ResourceLoader.LookupString(12339));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFillerPlateFlangeXDistance, null);
		this.checkBoxFillerPlateFlangeXDistance.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFillerPlateFlangeXDistance, null);
		this.checkBoxFillerPlateFlangeXDistance.Checked = true;
		this.checkBoxFillerPlateFlangeXDistance.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFillerPlateFlangeXDistance, true);
		this.checkBoxFillerPlateFlangeXDistance.Location = new global::System.Drawing.Point(299, 52);
		this.checkBoxFillerPlateFlangeXDistance.Name = ResourceLoader.LookupString(12295);
		this.checkBoxFillerPlateFlangeXDistance.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFillerPlateFlangeXDistance.TabIndex = 17;
		this.checkBoxFillerPlateFlangeXDistance.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelFillerPlateFlangeDistance, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFillerPlateFlangeDistance, null);
		this.labelFillerPlateFlangeDistance.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFillerPlateFlangeDistance, null);
		this.labelFillerPlateFlangeDistance.Location = new global::System.Drawing.Point(320, 27);
		this.labelFillerPlateFlangeDistance.Name = ResourceLoader.LookupString(12313);
		this.labelFillerPlateFlangeDistance.Size = new global::System.Drawing.Size(66, 13);
		this.labelFillerPlateFlangeDistance.TabIndex = 16;
		this.labelFillerPlateFlangeDistance.Text = ResourceLoader.LookupString(13285);
		this.structuresExtender.SetAttributeName(this.checkBoxFlangeYDistance, ResourceLoader.LookupString(13296));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeYDistance, null);
		this.checkBoxFlangeYDistance.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeYDistance, null);
		this.checkBoxFlangeYDistance.Checked = true;
		this.checkBoxFlangeYDistance.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFlangeYDistance, true);
		this.checkBoxFlangeYDistance.Location = new global::System.Drawing.Point(219, 78);
		this.checkBoxFlangeYDistance.Name = ResourceLoader.LookupString(13254);
		this.checkBoxFlangeYDistance.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFlangeYDistance.TabIndex = 14;
		this.checkBoxFlangeYDistance.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxFlangeXDistance, ResourceLoader.LookupString(13274));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeXDistance, null);
		this.checkBoxFlangeXDistance.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeXDistance, null);
		this.checkBoxFlangeXDistance.Checked = true;
		this.checkBoxFlangeXDistance.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFlangeXDistance, true);
		this.checkBoxFlangeXDistance.Location = new global::System.Drawing.Point(219, 52);
		this.checkBoxFlangeXDistance.Name = ResourceLoader.LookupString(13224);
		this.checkBoxFlangeXDistance.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFlangeXDistance.TabIndex = 13;
		this.checkBoxFlangeXDistance.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFlangeYDistance, ResourceLoader.LookupString(13296));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFlangeYDistance, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFlangeYDistance, null);
		this.textBoxFlangeYDistance.Location = new global::System.Drawing.Point(240, 75);
		this.textBoxFlangeYDistance.Name = ResourceLoader.LookupString(13296);
		this.textBoxFlangeYDistance.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFlangeYDistance.TabIndex = 12;
		this.structuresExtender.SetAttributeName(this.textBoxFlangeXDistance, ResourceLoader.LookupString(13274));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFlangeXDistance, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFlangeXDistance, null);
		this.helpProvider1.SetHelpNavigator(this.textBoxFlangeXDistance, global::System.Windows.Forms.HelpNavigator.Index);
		this.textBoxFlangeXDistance.Location = new global::System.Drawing.Point(240, 49);
		this.textBoxFlangeXDistance.Name = ResourceLoader.LookupString(13274);
		this.helpProvider1.SetShowHelp(this.textBoxFlangeXDistance, true);
		this.textBoxFlangeXDistance.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFlangeXDistance.TabIndex = 11;
		this.structuresExtender.SetAttributeName(this.labelFlangeDistance, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFlangeDistance, null);
		this.labelFlangeDistance.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFlangeDistance, null);
		this.labelFlangeDistance.Location = new global::System.Drawing.Point(240, 27);
		this.labelFlangeDistance.Name = ResourceLoader.LookupString(13244);
		this.labelFlangeDistance.Size = new global::System.Drawing.Size(56, 13);
		this.labelFlangeDistance.TabIndex = 10;
		this.labelFlangeDistance.Text = ResourceLoader.LookupString(13195);
		this.structuresExtender.SetAttributeName(this.checkBoxFlangeEdgeDistanceYUp, ResourceLoader.LookupString(13200));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeEdgeDistanceYUp, null);
		this.checkBoxFlangeEdgeDistanceYUp.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeEdgeDistanceYUp, null);
		this.checkBoxFlangeEdgeDistanceYUp.Checked = true;
		this.checkBoxFlangeEdgeDistanceYUp.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFlangeEdgeDistanceYUp, true);
		this.checkBoxFlangeEdgeDistanceYUp.Location = new global::System.Drawing.Point(99, 78);
		this.checkBoxFlangeEdgeDistanceYUp.Name = ResourceLoader.LookupString(13159);
		this.checkBoxFlangeEdgeDistanceYUp.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFlangeEdgeDistanceYUp.TabIndex = 9;
		this.checkBoxFlangeEdgeDistanceYUp.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelFlangeEdgeDistanceRight, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFlangeEdgeDistanceRight, null);
		this.labelFlangeEdgeDistanceRight.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFlangeEdgeDistanceRight, null);
		this.labelFlangeEdgeDistanceRight.Location = new global::System.Drawing.Point(120, 28);
		this.labelFlangeEdgeDistanceRight.Name = ResourceLoader.LookupString(13172);
		this.labelFlangeEdgeDistanceRight.Size = new global::System.Drawing.Size(53, 13);
		this.labelFlangeEdgeDistanceRight.TabIndex = 7;
		this.labelFlangeEdgeDistanceRight.Text = ResourceLoader.LookupString(13181);
		this.structuresExtender.SetAttributeName(this.checkBoxFlangeEdgeDistanceXRight, ResourceLoader.LookupString(13131));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeEdgeDistanceXRight, null);
		this.checkBoxFlangeEdgeDistanceXRight.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeEdgeDistanceXRight, null);
		this.checkBoxFlangeEdgeDistanceXRight.Checked = true;
		this.checkBoxFlangeEdgeDistanceXRight.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFlangeEdgeDistanceXRight, true);
		this.checkBoxFlangeEdgeDistanceXRight.Location = new global::System.Drawing.Point(99, 52);
		this.checkBoxFlangeEdgeDistanceXRight.Name = ResourceLoader.LookupString(13146);
		this.checkBoxFlangeEdgeDistanceXRight.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFlangeEdgeDistanceXRight.TabIndex = 6;
		this.checkBoxFlangeEdgeDistanceXRight.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.checkBoxFlangeEdgeDistanceYLeft, ResourceLoader.LookupString(13103));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeEdgeDistanceYLeft, null);
		this.checkBoxFlangeEdgeDistanceYLeft.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeEdgeDistanceYLeft, null);
		this.checkBoxFlangeEdgeDistanceYLeft.Checked = true;
		this.checkBoxFlangeEdgeDistanceYLeft.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFlangeEdgeDistanceYLeft, true);
		this.checkBoxFlangeEdgeDistanceYLeft.Location = new global::System.Drawing.Point(19, 78);
		this.checkBoxFlangeEdgeDistanceYLeft.Name = ResourceLoader.LookupString(13118);
		this.checkBoxFlangeEdgeDistanceYLeft.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFlangeEdgeDistanceYLeft.TabIndex = 4;
		this.checkBoxFlangeEdgeDistanceYLeft.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.textBoxFlangeEdgeDistanceYLeft, ResourceLoader.LookupString(13103));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFlangeEdgeDistanceYLeft, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFlangeEdgeDistanceYLeft, null);
		this.textBoxFlangeEdgeDistanceYLeft.Location = new global::System.Drawing.Point(40, 75);
		this.textBoxFlangeEdgeDistanceYLeft.Name = ResourceLoader.LookupString(13103);
		this.textBoxFlangeEdgeDistanceYLeft.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFlangeEdgeDistanceYLeft.TabIndex = 3;
		this.structuresExtender.SetAttributeName(this.checkBoxFlangeEdgeDistanceXLeft, ResourceLoader.LookupString(13075));
		this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeEdgeDistanceXLeft, null);
		this.checkBoxFlangeEdgeDistanceXLeft.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeEdgeDistanceXLeft, null);
		this.checkBoxFlangeEdgeDistanceXLeft.Checked = true;
		this.checkBoxFlangeEdgeDistanceXLeft.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.structuresExtender.SetIsFilter(this.checkBoxFlangeEdgeDistanceXLeft, true);
		this.checkBoxFlangeEdgeDistanceXLeft.Location = new global::System.Drawing.Point(19, 52);
		this.checkBoxFlangeEdgeDistanceXLeft.Name = ResourceLoader.LookupString(13026);
		this.checkBoxFlangeEdgeDistanceXLeft.Size = new global::System.Drawing.Size(15, 14);
		this.checkBoxFlangeEdgeDistanceXLeft.TabIndex = 2;
		this.checkBoxFlangeEdgeDistanceXLeft.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.labelFlangeEdgeDistanceLeft, null);
		this.structuresExtender.SetAttributeTypeName(this.labelFlangeEdgeDistanceLeft, null);
		this.labelFlangeEdgeDistanceLeft.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.labelFlangeEdgeDistanceLeft, null);
		this.labelFlangeEdgeDistanceLeft.Location = new global::System.Drawing.Point(40, 28);
		this.labelFlangeEdgeDistanceLeft.Name = ResourceLoader.LookupString(13047);
		this.labelFlangeEdgeDistanceLeft.Size = new global::System.Drawing.Size(49, 13);
		this.labelFlangeEdgeDistanceLeft.TabIndex = 0;
		this.labelFlangeEdgeDistanceLeft.Text = ResourceLoader.LookupString(13048);
		this.structuresExtender.SetAttributeName(this.textBoxFlangeEdgeDistanceXLeft, ResourceLoader.LookupString(13075));
		this.structuresExtender.SetAttributeTypeName(this.textBoxFlangeEdgeDistanceXLeft, ResourceLoader.LookupString(15482));
		this.structuresExtender.SetBindPropertyName(this.textBoxFlangeEdgeDistanceXLeft, null);
		this.textBoxFlangeEdgeDistanceXLeft.Location = new global::System.Drawing.Point(40, 49);
		this.textBoxFlangeEdgeDistanceXLeft.Name = ResourceLoader.LookupString(13075);
		this.textBoxFlangeEdgeDistanceXLeft.Size = new global::System.Drawing.Size(50, 20);
		this.textBoxFlangeEdgeDistanceXLeft.TabIndex = 1;
		this.structuresExtender.SetAttributeName(this.imageListComboBoxBevelWeb, ResourceLoader.LookupString(12998));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxBevelWeb, ResourceLoader.LookupString(15745));
		this.imageListComboBoxBevelWeb.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxBevelWeb.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxBevelWeb.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxBevelWeb, ResourceLoader.LookupString(15753));
		this.imageListComboBoxBevelWeb.DefaultValue = "";
		this.imageListComboBoxBevelWeb.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxBevelWeb.ImageList = this.imageListBevelWeb;
		this.imageListComboBoxBevelWeb.Location = new global::System.Drawing.Point(141, 143);
		this.imageListComboBoxBevelWeb.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxBevelWeb.MinimumSize = new global::System.Drawing.Size(68, 24);
		this.imageListComboBoxBevelWeb.Name = ResourceLoader.LookupString(13010);
		this.imageListComboBoxBevelWeb.SelectedIndex = 0;
		this.imageListComboBoxBevelWeb.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(12970));
		this.imageListComboBoxBevelWeb.Size = new global::System.Drawing.Size(68, 24);
		this.imageListComboBoxBevelWeb.TabIndex = 39;
		this.imageListComboBoxBevelWeb.ToolTipText = "";
		this.imageListBevelWeb.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(12941));
		this.imageListBevelWeb.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListBevelWeb.Images.SetKeyName(0, ResourceLoader.LookupString(12906));
		this.imageListBevelWeb.Images.SetKeyName(1, ResourceLoader.LookupString(12920));
		this.structuresExtender.SetAttributeName(this.imageListComboBoxBevelFlange, ResourceLoader.LookupString(15915));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxBevelFlange, ResourceLoader.LookupString(15745));
		this.imageListComboBoxBevelFlange.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxBevelFlange.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxBevelFlange.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxBevelFlange, ResourceLoader.LookupString(15753));
		this.imageListComboBoxBevelFlange.DefaultValue = "";
		this.imageListComboBoxBevelFlange.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxBevelFlange.ImageList = this.imageListBevelFlange;
		this.imageListComboBoxBevelFlange.Location = new global::System.Drawing.Point(41, 143);
		this.imageListComboBoxBevelFlange.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxBevelFlange.MinimumSize = new global::System.Drawing.Size(68, 24);
		this.imageListComboBoxBevelFlange.Name = ResourceLoader.LookupString(12878);
		this.imageListComboBoxBevelFlange.SelectedIndex = 0;
		this.imageListComboBoxBevelFlange.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(12893));
		this.imageListComboBoxBevelFlange.Size = new global::System.Drawing.Size(68, 24);
		this.imageListComboBoxBevelFlange.TabIndex = 35;
		this.imageListComboBoxBevelFlange.ToolTipText = "";
		this.imageListBevelFlange.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(12863));
		this.imageListBevelFlange.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListBevelFlange.Images.SetKeyName(0, ResourceLoader.LookupString(12821));
		this.imageListBevelFlange.Images.SetKeyName(1, ResourceLoader.LookupString(13796));
		this.structuresExtender.SetAttributeName(this.imageListComboBoxFillerPlateWebYDistanceUpper, ResourceLoader.LookupString(12588));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxFillerPlateWebYDistanceUpper, ResourceLoader.LookupString(15745));
		this.imageListComboBoxFillerPlateWebYDistanceUpper.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxFillerPlateWebYDistanceUpper.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxFillerPlateWebYDistanceUpper.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxFillerPlateWebYDistanceUpper, ResourceLoader.LookupString(15753));
		this.imageListComboBoxFillerPlateWebYDistanceUpper.DefaultValue = "";
		this.imageListComboBoxFillerPlateWebYDistanceUpper.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxFillerPlateWebYDistanceUpper.ImageList = this.imageListWebDistance;
		this.imageListComboBoxFillerPlateWebYDistanceUpper.Location = new global::System.Drawing.Point(418, 74);
		this.imageListComboBoxFillerPlateWebYDistanceUpper.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxFillerPlateWebYDistanceUpper.MinimumSize = new global::System.Drawing.Size(68, 22);
		this.imageListComboBoxFillerPlateWebYDistanceUpper.Name = ResourceLoader.LookupString(12588);
		this.imageListComboBoxFillerPlateWebYDistanceUpper.SelectedIndex = 0;
		this.imageListComboBoxFillerPlateWebYDistanceUpper.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(13819));
		this.imageListComboBoxFillerPlateWebYDistanceUpper.Size = new global::System.Drawing.Size(68, 22);
		this.imageListComboBoxFillerPlateWebYDistanceUpper.TabIndex = 23;
		this.imageListComboBoxFillerPlateWebYDistanceUpper.ToolTipText = "";
		this.imageListWebDistance.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(13787));
		this.imageListWebDistance.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListWebDistance.Images.SetKeyName(0, ResourceLoader.LookupString(13751));
		this.imageListWebDistance.Images.SetKeyName(1, ResourceLoader.LookupString(13700));
		this.imageListWebDistance.Images.SetKeyName(2, ResourceLoader.LookupString(13721));
		this.imageListWebDistance.Images.SetKeyName(3, ResourceLoader.LookupString(13678));
		this.imageListWebDistance.Images.SetKeyName(4, ResourceLoader.LookupString(13635));
		this.imageListWebDistance.Images.SetKeyName(5, ResourceLoader.LookupString(13648));
		this.structuresExtender.SetAttributeName(this.imageListComboBoxFillerPlateWebXDistanceUpper, ResourceLoader.LookupString(12423));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxFillerPlateWebXDistanceUpper, ResourceLoader.LookupString(15745));
		this.imageListComboBoxFillerPlateWebXDistanceUpper.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxFillerPlateWebXDistanceUpper.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxFillerPlateWebXDistanceUpper.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxFillerPlateWebXDistanceUpper, ResourceLoader.LookupString(15753));
		this.imageListComboBoxFillerPlateWebXDistanceUpper.DefaultValue = "";
		this.imageListComboBoxFillerPlateWebXDistanceUpper.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxFillerPlateWebXDistanceUpper.ImageList = this.imageListWebDistance;
		this.imageListComboBoxFillerPlateWebXDistanceUpper.Location = new global::System.Drawing.Point(418, 48);
		this.imageListComboBoxFillerPlateWebXDistanceUpper.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxFillerPlateWebXDistanceUpper.MinimumSize = new global::System.Drawing.Size(68, 22);
		this.imageListComboBoxFillerPlateWebXDistanceUpper.Name = ResourceLoader.LookupString(12423);
		this.imageListComboBoxFillerPlateWebXDistanceUpper.SelectedIndex = 0;
		this.imageListComboBoxFillerPlateWebXDistanceUpper.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(13605));
		this.imageListComboBoxFillerPlateWebXDistanceUpper.Size = new global::System.Drawing.Size(68, 22);
		this.imageListComboBoxFillerPlateWebXDistanceUpper.TabIndex = 21;
		this.imageListComboBoxFillerPlateWebXDistanceUpper.ToolTipText = "";
		this.structuresExtender.SetAttributeName(this.imageListComboBoxFillerPlateFlangeYDistance, ResourceLoader.LookupString(12357));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxFillerPlateFlangeYDistance, ResourceLoader.LookupString(15745));
		this.imageListComboBoxFillerPlateFlangeYDistance.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxFillerPlateFlangeYDistance.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxFillerPlateFlangeYDistance.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxFillerPlateFlangeYDistance, ResourceLoader.LookupString(15753));
		this.imageListComboBoxFillerPlateFlangeYDistance.DefaultValue = "";
		this.imageListComboBoxFillerPlateFlangeYDistance.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxFillerPlateFlangeYDistance.ImageList = this.imageListFlangeDistance;
		this.imageListComboBoxFillerPlateFlangeYDistance.Location = new global::System.Drawing.Point(320, 76);
		this.imageListComboBoxFillerPlateFlangeYDistance.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxFillerPlateFlangeYDistance.MinimumSize = new global::System.Drawing.Size(68, 19);
		this.imageListComboBoxFillerPlateFlangeYDistance.Name = ResourceLoader.LookupString(13573);
		this.imageListComboBoxFillerPlateFlangeYDistance.SelectedIndex = 0;
		this.imageListComboBoxFillerPlateFlangeYDistance.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(13596));
		this.imageListComboBoxFillerPlateFlangeYDistance.Size = new global::System.Drawing.Size(68, 19);
		this.imageListComboBoxFillerPlateFlangeYDistance.TabIndex = 18;
		this.imageListComboBoxFillerPlateFlangeYDistance.ToolTipText = "";
		this.structuresExtender.SetAttributeName(this.imageListComboBoxFillerPlateFlangeXDistance, ResourceLoader.LookupString(12339));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxFillerPlateFlangeXDistance, ResourceLoader.LookupString(15745));
		this.imageListComboBoxFillerPlateFlangeXDistance.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxFillerPlateFlangeXDistance.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxFillerPlateFlangeXDistance.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxFillerPlateFlangeXDistance, ResourceLoader.LookupString(15753));
		this.imageListComboBoxFillerPlateFlangeXDistance.DefaultValue = "";
		this.imageListComboBoxFillerPlateFlangeXDistance.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxFillerPlateFlangeXDistance.ImageList = this.imageListFlangeDistance;
		this.imageListComboBoxFillerPlateFlangeXDistance.Location = new global::System.Drawing.Point(320, 50);
		this.imageListComboBoxFillerPlateFlangeXDistance.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxFillerPlateFlangeXDistance.MinimumSize = new global::System.Drawing.Size(68, 19);
		this.imageListComboBoxFillerPlateFlangeXDistance.Name = ResourceLoader.LookupString(13510);
		this.imageListComboBoxFillerPlateFlangeXDistance.SelectedIndex = 0;
		this.imageListComboBoxFillerPlateFlangeXDistance.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(13533));
		this.imageListComboBoxFillerPlateFlangeXDistance.Size = new global::System.Drawing.Size(68, 19);
		this.imageListComboBoxFillerPlateFlangeXDistance.TabIndex = 15;
		this.imageListComboBoxFillerPlateFlangeXDistance.ToolTipText = "";
		this.structuresExtender.SetAttributeName(this.imageListComboBoxFlangeEdgeDistanceYUp, ResourceLoader.LookupString(13200));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxFlangeEdgeDistanceYUp, ResourceLoader.LookupString(15745));
		this.imageListComboBoxFlangeEdgeDistanceYUp.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxFlangeEdgeDistanceYUp.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxFlangeEdgeDistanceYUp.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxFlangeEdgeDistanceYUp, ResourceLoader.LookupString(15753));
		this.imageListComboBoxFlangeEdgeDistanceYUp.DefaultValue = "";
		this.imageListComboBoxFlangeEdgeDistanceYUp.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxFlangeEdgeDistanceYUp.ImageList = this.imageListEdgeDistance;
		this.imageListComboBoxFlangeEdgeDistanceYUp.Location = new global::System.Drawing.Point(120, 74);
		this.imageListComboBoxFlangeEdgeDistanceYUp.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxFlangeEdgeDistanceYUp.MinimumSize = new global::System.Drawing.Size(91, 22);
		this.imageListComboBoxFlangeEdgeDistanceYUp.Name = ResourceLoader.LookupString(13200);
		this.imageListComboBoxFlangeEdgeDistanceYUp.SelectedIndex = 0;
		this.imageListComboBoxFlangeEdgeDistanceYUp.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(13447));
		this.imageListComboBoxFlangeEdgeDistanceYUp.Size = new global::System.Drawing.Size(91, 22);
		this.imageListComboBoxFlangeEdgeDistanceYUp.TabIndex = 8;
		this.imageListComboBoxFlangeEdgeDistanceYUp.ToolTipText = "";
		this.imageListEdgeDistance.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(13409));
		this.imageListEdgeDistance.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListEdgeDistance.Images.SetKeyName(0, ResourceLoader.LookupString(13376));
		this.imageListEdgeDistance.Images.SetKeyName(1, ResourceLoader.LookupString(13399));
		this.imageListEdgeDistance.Images.SetKeyName(2, ResourceLoader.LookupString(13350));
		this.imageListEdgeDistance.Images.SetKeyName(3, ResourceLoader.LookupString(13365));
		this.imageListEdgeDistance.Images.SetKeyName(4, ResourceLoader.LookupString(13316));
		this.imageListEdgeDistance.Images.SetKeyName(5, ResourceLoader.LookupString(13339));
		this.imageListEdgeDistance.Images.SetKeyName(6, ResourceLoader.LookupString(14314));
		this.imageListEdgeDistance.Images.SetKeyName(7, ResourceLoader.LookupString(14329));
		this.imageListEdgeDistance.Images.SetKeyName(8, ResourceLoader.LookupString(14280));
		this.imageListEdgeDistance.Images.SetKeyName(9, ResourceLoader.LookupString(14303));
		this.imageListEdgeDistance.Images.SetKeyName(10, ResourceLoader.LookupString(14254));
		this.imageListEdgeDistance.Images.SetKeyName(11, ResourceLoader.LookupString(14268));
		this.imageListEdgeDistance.Images.SetKeyName(12, ResourceLoader.LookupString(14226));
		this.imageListEdgeDistance.Images.SetKeyName(13, ResourceLoader.LookupString(14176));
		this.imageListEdgeDistance.Images.SetKeyName(14, ResourceLoader.LookupString(14198));
		this.imageListEdgeDistance.Images.SetKeyName(15, ResourceLoader.LookupString(14148));
		this.imageListEdgeDistance.Images.SetKeyName(16, ResourceLoader.LookupString(14170));
		this.imageListEdgeDistance.Images.SetKeyName(17, ResourceLoader.LookupString(14120));
		this.imageListEdgeDistance.Images.SetKeyName(18, ResourceLoader.LookupString(14142));
		this.imageListEdgeDistance.Images.SetKeyName(19, ResourceLoader.LookupString(14092));
		this.imageListEdgeDistance.Images.SetKeyName(20, ResourceLoader.LookupString(14050));
		this.imageListEdgeDistance.Images.SetKeyName(21, ResourceLoader.LookupString(14064));
		this.imageListEdgeDistance.Images.SetKeyName(22, ResourceLoader.LookupString(14022));
		this.imageListEdgeDistance.Images.SetKeyName(23, ResourceLoader.LookupString(14036));
		this.imageListEdgeDistance.Images.SetKeyName(24, ResourceLoader.LookupString(13994));
		this.imageListEdgeDistance.Images.SetKeyName(25, ResourceLoader.LookupString(14008));
		this.imageListEdgeDistance.Images.SetKeyName(26, ResourceLoader.LookupString(13966));
		this.structuresExtender.SetAttributeName(this.imageListComboBoxFlangeEdgeDistanceXRight, ResourceLoader.LookupString(13131));
		this.structuresExtender.SetAttributeTypeName(this.imageListComboBoxFlangeEdgeDistanceXRight, ResourceLoader.LookupString(15745));
		this.imageListComboBoxFlangeEdgeDistanceXRight.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.imageListComboBoxFlangeEdgeDistanceXRight.BackColor = global::System.Drawing.Color.Transparent;
		this.imageListComboBoxFlangeEdgeDistanceXRight.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
		this.structuresExtender.SetBindPropertyName(this.imageListComboBoxFlangeEdgeDistanceXRight, ResourceLoader.LookupString(15753));
		this.imageListComboBoxFlangeEdgeDistanceXRight.DefaultValue = "";
		this.imageListComboBoxFlangeEdgeDistanceXRight.HoverColor = global::System.Drawing.Color.DodgerBlue;
		this.imageListComboBoxFlangeEdgeDistanceXRight.ImageList = this.imageListEdgeDistance;
		this.imageListComboBoxFlangeEdgeDistanceXRight.Location = new global::System.Drawing.Point(120, 48);
		this.imageListComboBoxFlangeEdgeDistanceXRight.MaximumSize = new global::System.Drawing.Size(5000, 5000);
		this.imageListComboBoxFlangeEdgeDistanceXRight.MinimumSize = new global::System.Drawing.Size(91, 22);
		this.imageListComboBoxFlangeEdgeDistanceXRight.Name = ResourceLoader.LookupString(13131);
		this.imageListComboBoxFlangeEdgeDistanceXRight.SelectedIndex = 0;
		this.imageListComboBoxFlangeEdgeDistanceXRight.SelectedItem = componentResourceManager.GetObject(ResourceLoader.LookupString(13980));
		this.imageListComboBoxFlangeEdgeDistanceXRight.Size = new global::System.Drawing.Size(91, 22);
		this.imageListComboBoxFlangeEdgeDistanceXRight.TabIndex = 5;
		this.imageListComboBoxFlangeEdgeDistanceXRight.ToolTipText = "";
		this.structuresExtender.SetAttributeName(this.tabPage2, null);
		this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
		this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
		this.tabPage2.Controls.Add(this.toolsEnvTSVersion2);
		this.tabPage2.Controls.Add(this.toolsEnvTSVersion1);
		this.tabPage2.Controls.Add(this.toolsEnvTSVersion);
		this.tabPage2.Controls.Add(this.toolsEnvFormVersion);
		this.tabPage2.Controls.Add(this.toolsEnvFormVersionLbl);
		this.tabPage2.Controls.Add(this.pictureBoxEnvironment);
		this.tabPage2.Location = new global::System.Drawing.Point(4, 22);
		this.tabPage2.Name = ResourceLoader.LookupString(13950);
		this.tabPage2.Padding = new global::System.Windows.Forms.Padding(3);
		this.tabPage2.Size = new global::System.Drawing.Size(728, 272);
		this.tabPage2.TabIndex = 3;
		this.tabPage2.Text = ResourceLoader.LookupString(13893);
		this.tabPage2.UseVisualStyleBackColor = true;
		this.structuresExtender.SetAttributeName(this.toolsEnvTSVersion2, null);
		this.structuresExtender.SetAttributeTypeName(this.toolsEnvTSVersion2, null);
		this.toolsEnvTSVersion2.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.toolsEnvTSVersion2, null);
		this.toolsEnvTSVersion2.Location = new global::System.Drawing.Point(333, 14);
		this.toolsEnvTSVersion2.Name = ResourceLoader.LookupString(13906);
		this.toolsEnvTSVersion2.Size = new global::System.Drawing.Size(0, 13);
		this.toolsEnvTSVersion2.TabIndex = 5;
		this.structuresExtender.SetAttributeName(this.toolsEnvTSVersion1, null);
		this.structuresExtender.SetAttributeTypeName(this.toolsEnvTSVersion1, null);
		this.toolsEnvTSVersion1.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.toolsEnvTSVersion1, null);
		this.toolsEnvTSVersion1.Location = new global::System.Drawing.Point(239, 14);
		this.toolsEnvTSVersion1.Name = ResourceLoader.LookupString(13859);
		this.toolsEnvTSVersion1.Size = new global::System.Drawing.Size(61, 13);
		this.toolsEnvTSVersion1.TabIndex = 4;
		this.toolsEnvTSVersion1.Text = ResourceLoader.LookupString(13867);
		this.structuresExtender.SetAttributeName(this.toolsEnvTSVersion, null);
		this.structuresExtender.SetAttributeTypeName(this.toolsEnvTSVersion, null);
		this.toolsEnvTSVersion.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.toolsEnvTSVersion, null);
		this.toolsEnvTSVersion.Location = new global::System.Drawing.Point(181, 14);
		this.toolsEnvTSVersion.Name = ResourceLoader.LookupString(13872);
		this.toolsEnvTSVersion.Size = new global::System.Drawing.Size(52, 13);
		this.toolsEnvTSVersion.TabIndex = 3;
		this.toolsEnvTSVersion.Text = ResourceLoader.LookupString(13881);
		this.structuresExtender.SetAttributeName(this.toolsEnvFormVersion, null);
		this.structuresExtender.SetAttributeTypeName(this.toolsEnvFormVersion, null);
		this.toolsEnvFormVersion.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.toolsEnvFormVersion, null);
		this.toolsEnvFormVersion.Location = new global::System.Drawing.Point(102, 14);
		this.toolsEnvFormVersion.Name = ResourceLoader.LookupString(13831);
		this.toolsEnvFormVersion.Size = new global::System.Drawing.Size(21, 13);
		this.toolsEnvFormVersion.TabIndex = 2;
		this.toolsEnvFormVersion.Text = ResourceLoader.LookupString(13836);
		this.structuresExtender.SetAttributeName(this.toolsEnvFormVersionLbl, null);
		this.structuresExtender.SetAttributeTypeName(this.toolsEnvFormVersionLbl, null);
		this.toolsEnvFormVersionLbl.AutoSize = true;
		this.structuresExtender.SetBindPropertyName(this.toolsEnvFormVersionLbl, null);
		this.toolsEnvFormVersionLbl.Location = new global::System.Drawing.Point(32, 14);
		this.toolsEnvFormVersionLbl.Name = ResourceLoader.LookupString(13841);
		this.toolsEnvFormVersionLbl.Size = new global::System.Drawing.Size(64, 13);
		this.toolsEnvFormVersionLbl.TabIndex = 1;
		this.toolsEnvFormVersionLbl.Text = ResourceLoader.LookupString(13850);
		this.structuresExtender.SetAttributeName(this.pictureBoxEnvironment, null);
		this.structuresExtender.SetAttributeTypeName(this.pictureBoxEnvironment, null);
		this.structuresExtender.SetBindPropertyName(this.pictureBoxEnvironment, null);
		this.pictureBoxEnvironment.Image = (global::System.Drawing.Image)componentResourceManager.GetObject(ResourceLoader.LookupString(10725));
		this.pictureBoxEnvironment.Location = new global::System.Drawing.Point(15, 30);
		this.pictureBoxEnvironment.Name = ResourceLoader.LookupString(10744);
		this.pictureBoxEnvironment.Size = new global::System.Drawing.Size(155, 155);
		this.pictureBoxEnvironment.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.pictureBoxEnvironment.TabIndex = 0;
		this.pictureBoxEnvironment.TabStop = false;
		this.structuresExtender.SetAttributeName(this.saveLoad1, null);
		this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
		this.saveLoad1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
		this.saveLoad1.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.saveLoad1.HelpKeyword = "";
		this.saveLoad1.HelpUrl = "";
		this.saveLoad1.Location = new global::System.Drawing.Point(3, 3);
		this.saveLoad1.Name = ResourceLoader.LookupString(10697);
		this.saveLoad1.SaveAsText = "";
		this.saveLoad1.Size = new global::System.Drawing.Size(736, 43);
		this.saveLoad1.TabIndex = 0;
		this.structuresExtender.SetAttributeName(this.tableLayoutPanel2, null);
		this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel2, null);
		this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel2, null);
		this.tableLayoutPanel2.ColumnCount = 4;
		this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.Location = new global::System.Drawing.Point(0, 0);
		this.tableLayoutPanel2.Name = ResourceLoader.LookupString(10711);
		this.tableLayoutPanel2.RowCount = 8;
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.tableLayoutPanel2.Size = new global::System.Drawing.Size(200, 100);
		this.tableLayoutPanel2.TabIndex = 0;
		this.imageListChamfer.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(10661));
		this.imageListChamfer.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListChamfer.Images.SetKeyName(0, ResourceLoader.LookupString(10639));
		this.imageListChamfer.Images.SetKeyName(1, ResourceLoader.LookupString(10598));
		this.imageListChamfer.Images.SetKeyName(2, ResourceLoader.LookupString(10621));
		this.imageListChamfer.Images.SetKeyName(3, ResourceLoader.LookupString(10580));
		this.imageListChamfer.Images.SetKeyName(4, ResourceLoader.LookupString(10547));
		this.imageListChamfer.Images.SetKeyName(5, ResourceLoader.LookupString(10506));
		this.imageListHoleType.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(10465));
		this.imageListHoleType.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListHoleType.Images.SetKeyName(0, ResourceLoader.LookupString(10443));
		this.imageListHoleType.Images.SetKeyName(1, ResourceLoader.LookupString(10402));
		this.imageListBraceType.ImageStream = (global::System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceLoader.LookupString(10425));
		this.imageListBraceType.TransparentColor = global::System.Drawing.Color.Transparent;
		this.imageListBraceType.Images.SetKeyName(0, ResourceLoader.LookupString(10339));
		this.imageListBraceType.Images.SetKeyName(1, ResourceLoader.LookupString(10362));
		this.imageListBraceType.Images.SetKeyName(2, ResourceLoader.LookupString(10321));
		this.imageListBraceType.Images.SetKeyName(3, ResourceLoader.LookupString(10280));
		this.imageListBraceType.Images.SetKeyName(4, ResourceLoader.LookupString(10247));
		this.imageListBraceType.Images.SetKeyName(5, ResourceLoader.LookupString(10270));
		this.structuresExtender.SetAttributeName(this, null);
		this.structuresExtender.SetAttributeTypeName(this, null);
		base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.structuresExtender.SetBindPropertyName(this, null);
		this.ClientSize = new global::System.Drawing.Size(742, 388);
		base.Controls.Add(this.tableLayoutPanel1);
		base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.Name = ResourceLoader.LookupString(11253);
		this.Text = ResourceLoader.LookupString(11220);
		base.Load += new global::System.EventHandler(this.form1_Load);
		base.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.PluginForm_KeyPress);
		this.tableLayoutPanel1.ResumeLayout(false);
		this.tabControl1.ResumeLayout(false);
		this.tabPage1.ResumeLayout(false);
		this.tabPage1.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)this.pictureBoxGeneral).EndInit();
		this.tabPage3.ResumeLayout(false);
		this.tabPage3.PerformLayout();
		this.tabPage2.ResumeLayout(false);
		this.tabPage2.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)this.pictureBoxEnvironment).EndInit();
		base.ResumeLayout(false);
	}
}
