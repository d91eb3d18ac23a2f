/*
 * A Tekla Structures plugin dialog whose controls are bound to plugin attributes through
 * structuresExtender in InitializeComponent, and whose button bar hands off to the base class
 * Apply, Modify, Get and ToggleSelection. On load it looks for a help file in up to three folders,
 * then loads and applies a localization file. Half a second after the form is first shown, a
 * one-shot timer reads the stored material attribute into a hidden text box and rebuilds the
 * material combo around it. Changing the timber combo enables or disables the rest of its group
 * box. The nested MaterialDialog reads the catalog materials once into a static list and offers
 * them in a selection form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Tekla.Structures.Catalogs;

namespace CS_Timber_Roof_Panel_Net_m025
{

public class CSTimberRoofPanelNetm025Form : PluginFormBase
	{
    /// <summary>
    /// Container that owns the image list and the material timer, so both are released by Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
    private System.Windows.Forms.TableLayoutPanel spareTableLayoutPanel;
    private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage parametersTabPage;
    private System.Windows.Forms.TabPage aboutTabPage;
    private System.Windows.Forms.Label HeaderLaberl;
    private System.Windows.Forms.Label versionCaptionLabel;
    private System.Windows.Forms.Label MACLabel;
    private System.Windows.Forms.Label productLabel;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.CheckBox dimension1CheckBox;
    private System.Windows.Forms.TextBox dimension1TextBox;
    private System.Windows.Forms.CheckBox dimension2CheckBox;
    private System.Windows.Forms.TextBox dimension2TextBox;
    private System.Windows.Forms.CheckBox dimension3CheckBox;
    private System.Windows.Forms.TextBox dimension3TextBox;
    private System.Windows.Forms.CheckBox dimension4CheckBox;
    private System.Windows.Forms.TextBox dimension4TextBox;
    private System.Windows.Forms.CheckBox dimension5CheckBox;
    private System.Windows.Forms.TextBox dimension5TextBox;
    private System.Windows.Forms.CheckBox dimension6CheckBox;
    private System.Windows.Forms.TextBox dimension6TextBox;
    private System.Windows.Forms.CheckBox dimension7CheckBox;
    private System.Windows.Forms.TextBox dimension7TextBox;
    private System.Windows.Forms.CheckBox dimension8CheckBox;
    private System.Windows.Forms.TextBox dimension8TextBox;
    private System.Windows.Forms.CheckBox dimension9CheckBox;
    private System.Windows.Forms.TextBox dimension9TextBox;
    private System.Windows.Forms.CheckBox dimension10CheckBox;
    private System.Windows.Forms.TextBox dimension10TextBox;
    private System.Windows.Forms.CheckBox dimension11CheckBox;
    private System.Windows.Forms.TextBox dimension11TextBox;
    private System.Windows.Forms.PictureBox panelPictureBox;
    private System.Windows.Forms.CheckBox option1CheckBox;
    private System.Windows.Forms.ComboBox option1ComboBox;
    private System.Windows.Forms.Label option1Label;
    private System.Windows.Forms.Label timberLabel;
    private System.Windows.Forms.CheckBox timberCheckBox;
    /// <summary>
    /// Bound to an attribute; selecting index 1 enables the other controls in timberGroupBox, and
    /// any other index disables them.
    /// </summary>
    private System.Windows.Forms.ComboBox timberComboBox;
    private System.Windows.Forms.TabPage attributesTabPage;
    private System.Windows.Forms.TextBox materialTextBox;
    private System.Windows.Forms.Button materialButton;
    private System.Windows.Forms.CheckBox materialCheckBox;
    private System.Windows.Forms.CheckBox row1Column3CheckBox;
    private System.Windows.Forms.TextBox row1Column3TextBox;
    private System.Windows.Forms.CheckBox row1Column2CheckBox;
    private System.Windows.Forms.TextBox row1Column2TextBox;
    private System.Windows.Forms.Label row1Label;
    private System.Windows.Forms.CheckBox row1Column1CheckBox;
    private System.Windows.Forms.TextBox row1Column1TextBox;
    private System.Windows.Forms.Label imageLabel;
    private System.Windows.Forms.CheckBox imageCheckBox;
    private System.Windows.Forms.Label column1Label;
    private System.Windows.Forms.Label column6Label;
    private System.Windows.Forms.Label column5Label;
    private System.Windows.Forms.Label column4Label;
    private System.Windows.Forms.CheckBox row1Column6CheckBox;
    private System.Windows.Forms.TextBox row1Column6TextBox;
    private System.Windows.Forms.CheckBox row1Column5CheckBox;
    private System.Windows.Forms.TextBox row1Column5TextBox;
    private System.Windows.Forms.Label column3Label;
    private System.Windows.Forms.Label column2Label;
    private System.Windows.Forms.Label option2Label;
    private System.Windows.Forms.CheckBox option2CheckBox;
    private System.Windows.Forms.ComboBox option2ComboBox;
    private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.Label materialLabel;
    private System.Windows.Forms.CheckBox materialComboCheckBox;
    private System.Windows.Forms.ComboBox materialComboBox;
    /// <summary>
    /// Hidden, disabled and bound to the material attribute, unlike materialComboBox, which has no
    /// binding; the combo's handlers copy values through this box.
    /// </summary>
    private System.Windows.Forms.TextBox materialComboTextBox;
    /// <summary>
    /// One-shot timer with a 500 ms interval; started in OnShown and stopped on its first tick.
    /// </summary>
    private System.Windows.Forms.Timer materialGetTimer;
    private System.Windows.Forms.Label parameterLabel1;
    private System.Windows.Forms.Label parameterLabel2;
    private System.Windows.Forms.Label parameterLabel3;
    private System.Windows.Forms.Label parameterLabel4;
    private System.Windows.Forms.GroupBox timberGroupBox;
    private System.Windows.Forms.Label hiddenLabel;
    private System.Windows.Forms.TextBox hiddenTextBox;
    private System.Windows.Forms.Label row3Label;
    private System.Windows.Forms.Label row2Label;
    private System.Windows.Forms.CheckBox row3Column6CheckBox;
    private System.Windows.Forms.TextBox row3Column6TextBox;
    private System.Windows.Forms.CheckBox row3Column7CheckBox;
    private System.Windows.Forms.TextBox row3Column7TextBox;
    private System.Windows.Forms.CheckBox row2Column6CheckBox;
    private System.Windows.Forms.TextBox row2Column6TextBox;
    private System.Windows.Forms.CheckBox row2Column7CheckBox;
    private System.Windows.Forms.TextBox row2Column7TextBox;
    private System.Windows.Forms.CheckBox row1Column7CheckBox;
    private System.Windows.Forms.TextBox row1Column7TextBox;
    private System.Windows.Forms.Label column7Label;
    private System.Windows.Forms.CheckBox row3Column5CheckBox;
    private System.Windows.Forms.TextBox row3Column5TextBox;
    private System.Windows.Forms.CheckBox row2Column5CheckBox;
    private System.Windows.Forms.TextBox row2Column5TextBox;
    private System.Windows.Forms.Label option3Label;
    private System.Windows.Forms.CheckBox option3CheckBox;
    private System.Windows.Forms.ComboBox option3ComboBox;
    private System.Windows.Forms.CheckBox option4CheckBox;
    private System.Windows.Forms.TextBox option4TextBox;
    private System.Windows.Forms.Label option4Label;
    private System.Windows.Forms.Label RegisteredLabel;

	/// <summary>
	/// The header and version labels are set after InitializeComponent because the label objects do
	/// not exist before it runs.
	/// </summary>
	public CSTimberRoofPanelNetm025Form()
	{
		InitializeComponent();
        HeaderLaberl.Text = ResourceStrings.LookupString(27490);
        MACLabel.Text = pelnovel.Constants.GetTSVersion();
	}

    /// <summary>
    /// Applies the dialog values first and only then closes, so the values are not lost.
    /// </summary>
    private void okClicked(object sender, EventArgs e)
    {
        this.Apply();
        this.Close();
    }
 
    private void applyClicked(object sender, EventArgs e)
    {
        this.Apply();
    }
 
    private void modifyClicked(object sender, EventArgs e)
    {
        this.Modify();
    }
 
    private void getClicked(object sender, EventArgs e)
    {
        this.Get();
    }
 
    private void onOffClicked(object sender, EventArgs e)
    {
        this.ToggleSelection();
    }
 
    /// <summary>
    /// Closes without applying, so edits not yet applied are dropped.
    /// </summary>
    private void closeClicked(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Each later lookup runs only if no file exists at the previous path; if none of the three
    /// paths exists, the help provider and saveLoad keep their empty help settings.
    /// </summary>
    private void SetHelpFile()
    {
        string strHelpKeyword = @"CS_3d_design_fire_resisitive_railing_and_balustrade_tool";
        string strHelpUrl = string.Empty;
        pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.LookupString(27464), ref strHelpUrl);

        // The keyword is used as a file name and appended to the folder read from the advanced
        // option.
        string installFolderHelp = Path.Combine(strHelpUrl, strHelpKeyword);
        if (!System.IO.File.Exists(installFolderHelp))
        {
            pelnovel.Misc.GetTeklaAdvancedOption("CS_AdditionalHelpFolder", ref strHelpUrl);
            installFolderHelp = Path.Combine(strHelpUrl,strHelpKeyword);
        }

        if (!System.IO.File.Exists(installFolderHelp))
        {
            pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM_DIR", ref strHelpUrl);
            // The fallback path goes from the firm folder through a fixed subfolder chain.
            installFolderHelp = Path.Combine(strHelpUrl, "Environments\\common\\CS_Content\\Community_Solutions\\Help");
            installFolderHelp = Path.Combine(installFolderHelp,strHelpKeyword);
        }

        if (System.IO.File.Exists(installFolderHelp))
        {
            // The same file path and topic keyword are given to both the form's help provider and
            // the saveLoad control.
            helpProvider1.HelpNamespace = installFolderHelp;
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "CS_3d_design_fire_resistive_railing_and_balustrade_tool_DIALOG");
            saveLoad.HelpUrl = installFolderHelp;
            saveLoad.HelpKeyword = helpProvider1.GetHelpKeyword(this);
        }
    }

    /// <summary>
    /// The help file is resolved first, then the language is read from XS_LANGUAGE; the .lng file
    /// must be loaded before Localize so the translated texts are available when the controls are
    /// relabelled.
    /// </summary>
    private void CSTimberRoofPanelNetm025Form_Load(object sender, EventArgs e)
    {
        SetHelpFile();
        string helplanguages = "";
        Dialogs.SetSettings(string.Empty);
        base.Localization.Language = Settings.GetValue<string>("XS_LANGUAGE");
        TeklaStructuresSettings.GetAdvancedOption("LANGUAGES_DIRECTORY", ref helplanguages);
        // The file is always taken from the "en" subfolder of LANGUAGES_DIRECTORY.
        helplanguages = Path.Combine(helplanguages, "en\\cs-Timber-Roof-Panel.lng");
        Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(helplanguages);

        Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

        RegisteredLabel.Text = pelnovel.Constants.GetProtectedVersion();
    }

    /// <summary>
    /// The timer starts only after the form is on screen, so its tick reads the material attribute
    /// 500 ms later rather than during Load.
    /// </summary>
    protected override void OnShown(EventArgs E)
    {
        base.OnShown(E);
        materialGetTimer.Start();
    }

    /// <summary>
    /// When the selection form is cancelled, GetMaterial returns the old value, so the attribute is
    /// rewritten unchanged.
    /// </summary>
    private void materialButton_Click(object sender, EventArgs e)
    {
        string oldMaterial = this.GetAttributeValue<string>(materialTextBox);
        MaterialDialog dialog = new MaterialDialog();
        string newMaterial = dialog.GetMaterial(oldMaterial);
        this.SetAttributeValue(materialTextBox, newMaterial);
    }

    /// <summary>
    /// Copies the chosen name into the bound hidden box and its attribute, which is the only way
    /// the unbound combo's choice reaches the stored attributes.
    /// </summary>
    private void materialComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        materialComboTextBox.Text = materialComboBox.SelectedItem.ToString();
        this.SetAttributeValue(materialComboTextBox, materialComboBox.SelectedItem.ToString());
    }

    /// <summary>
    /// Rebuilds the list on every click from the attribute file names, sorted, with the current
    /// material moved to the front. For example, names [B, A, C] with current "C" sort to [A, B, C]
    /// and become [C, A, B], and C is selected.
    /// </summary>
    private void materialComboBox_Click(object sender, EventArgs e)
    {
        RecentItemsReader reader = new RecentItemsReader();
        List<string> materialTypes = new List<string>();
        bool result = reader.AddAttributeFileNames(materialTypes);
        materialTypes.Sort();
        // If the current value is empty or not in the list, a default name from the resource
        // strings is moved to the front instead, provided it is present.
        if (materialComboTextBox.Text != "" && materialTypes.Contains(materialComboTextBox.Text))
        {
            materialTypes.Remove(materialComboTextBox.Text);
            materialTypes.Insert(0, materialComboTextBox.Text);
        }
        else if (materialTypes.Contains(ResourceStrings.LookupString(27519)))
        {
            materialTypes.Remove(ResourceStrings.LookupString(27519));
            materialTypes.Insert(0, ResourceStrings.LookupString(27519));
        }
        // With no names found, the existing items and selection are left as they are.
        if ((materialTypes.Count > 0))
        {
            string[] items = materialTypes.ToArray();
            materialComboBox.Items.Clear();
            materialComboBox.Items.AddRange(items);
            // Setting index 0 fires SelectedIndexChanged, which writes the first item into the
            // attribute. An unknown current value is therefore replaced by the default or by the
            // first sorted name.
            materialComboBox.SelectedIndex = 0;
        }

    }

    private void materialGetTimer_Tick(object sender, EventArgs e)
    {
        System.Windows.Forms.Timer timer = materialGetTimer;
        timer.Stop();
        // Stopping makes sure the timer only fires once.
        string value = this.GetAttributeValue<string>(materialComboTextBox);
        materialComboTextBox.Text = value;
        // Reusing the click handler puts the stored material at the top of the list and selects
        // it.
        materialComboBox_Click(this, e);
    }

    private void timberGroupBox_CheckedChanged(object sender, EventArgs e)
    {
        // Wired to the timber combo's SelectedIndexChanged. The combo and its filter checkbox are
        // passed as skip controls so they stay enabled and the user can switch back.
        SetGroupBoxControls(timberGroupBox.Controls, timberComboBox.SelectedIndex == 1, timberComboBox, timberCheckBox);
    }
    private void CSTimberRoofPanelNetm025Form_KeyPress(object sender, KeyPressEventArgs chara)
    {

        // Character 9 is Tab. KeyPreview is set, so the form sees the key first; focus moves
        // forward among tab stops, into nested controls, and wraps at the end.
        if (chara.KeyChar == 9)
  			SelectNextControl(this.ActiveControl, true, true,true, true);
    }

    /// <summary>
    /// Only the direct children of the collection are changed. The params controls, and controls
    /// whose exact type is Label or PictureBox, keep their current Enabled state.
    /// </summary>
    private void SetGroupBoxControls(Control.ControlCollection controlcollection, bool active, params Control[] skipcontrols)
    {
        List<Control> controls = new List<Control>();
        controls.AddRange(skipcontrols);
        foreach (Control control in controlcollection)
        {
           
            // The check uses the exact type, so controls derived from Label or PictureBox are not
            // excluded.
            if((FindControl(control,controls) == false) && ((control.GetType() != typeof(System.Windows.Forms.Label)) && (control.GetType() != typeof(System.Windows.Forms.PictureBox)) ) )
                control.Enabled = active;
        }
    }

    /// <summary>
    /// Returns true on the first control in items with the same Name. Matching is by name, not by
    /// reference, and an empty list gives false.
    /// </summary>
    private bool FindControl(Control control, List<Control> items)
    {
        bool controlfound = false;
        foreach (Control item in items)
        {
            if (item.Name == control.Name)
            {
                controlfound = true;
                break;
            }
        }
        return controlfound;
    }

    private void GroupBox4_Enter(System.Object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Disposes the component container (timer, image list) before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The main table stacks saveLoad, the tab control and the button bar in three rows. Each value
    /// control gets an attribute name, type and bound property, and is paired with a checked
    /// checkbox of the same attribute name that is marked as a filter.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSTimberRoofPanelNetm025Form));
        mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        okApplyModifyGetOnOffCancel = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
        tabControl = new System.Windows.Forms.TabControl();
        parametersTabPage = new System.Windows.Forms.TabPage();
        hiddenLabel = new System.Windows.Forms.Label();
        hiddenTextBox = new System.Windows.Forms.TextBox();
        timberGroupBox = new System.Windows.Forms.GroupBox();
        timberLabel = new System.Windows.Forms.Label();
        timberComboBox = new System.Windows.Forms.ComboBox();
        timberCheckBox = new System.Windows.Forms.CheckBox();
        materialLabel = new System.Windows.Forms.Label();
        materialComboBox = new System.Windows.Forms.ComboBox();
        materialComboTextBox = new System.Windows.Forms.TextBox();
        materialComboCheckBox = new System.Windows.Forms.CheckBox();
        parameterLabel1 = new System.Windows.Forms.Label();
        parameterLabel2 = new System.Windows.Forms.Label();
        parameterLabel3 = new System.Windows.Forms.Label();
        parameterLabel4 = new System.Windows.Forms.Label();
        imageListComboBox = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
        imageList = new System.Windows.Forms.ImageList(components);
        imageLabel = new System.Windows.Forms.Label();
        imageCheckBox = new System.Windows.Forms.CheckBox();
        option1Label = new System.Windows.Forms.Label();
        option1CheckBox = new System.Windows.Forms.CheckBox();
        option1ComboBox = new System.Windows.Forms.ComboBox();
        dimension1CheckBox = new System.Windows.Forms.CheckBox();
        dimension1TextBox = new System.Windows.Forms.TextBox();
        dimension2CheckBox = new System.Windows.Forms.CheckBox();
        dimension2TextBox = new System.Windows.Forms.TextBox();
        dimension3CheckBox = new System.Windows.Forms.CheckBox();
        dimension3TextBox = new System.Windows.Forms.TextBox();
        dimension4CheckBox = new System.Windows.Forms.CheckBox();
        dimension4TextBox = new System.Windows.Forms.TextBox();
        dimension5CheckBox = new System.Windows.Forms.CheckBox();
        dimension5TextBox = new System.Windows.Forms.TextBox();
        dimension6CheckBox = new System.Windows.Forms.CheckBox();
        dimension6TextBox = new System.Windows.Forms.TextBox();
        dimension7CheckBox = new System.Windows.Forms.CheckBox();
        dimension7TextBox = new System.Windows.Forms.TextBox();
        dimension8CheckBox = new System.Windows.Forms.CheckBox();
        dimension8TextBox = new System.Windows.Forms.TextBox();
        dimension9CheckBox = new System.Windows.Forms.CheckBox();
        dimension9TextBox = new System.Windows.Forms.TextBox();
        dimension10CheckBox = new System.Windows.Forms.CheckBox();
        dimension10TextBox = new System.Windows.Forms.TextBox();
        dimension11CheckBox = new System.Windows.Forms.CheckBox();
        dimension11TextBox = new System.Windows.Forms.TextBox();
        panelPictureBox = new System.Windows.Forms.PictureBox();
        attributesTabPage = new System.Windows.Forms.TabPage();
        option4Label = new System.Windows.Forms.Label();
        option4CheckBox = new System.Windows.Forms.CheckBox();
        option4TextBox = new System.Windows.Forms.TextBox();
        option3Label = new System.Windows.Forms.Label();
        option3CheckBox = new System.Windows.Forms.CheckBox();
        option3ComboBox = new System.Windows.Forms.ComboBox();
        row3Column5CheckBox = new System.Windows.Forms.CheckBox();
        row3Column5TextBox = new System.Windows.Forms.TextBox();
        row2Column5CheckBox = new System.Windows.Forms.CheckBox();
        row2Column5TextBox = new System.Windows.Forms.TextBox();
        row1Column7CheckBox = new System.Windows.Forms.CheckBox();
        row1Column7TextBox = new System.Windows.Forms.TextBox();
        column7Label = new System.Windows.Forms.Label();
        row3Label = new System.Windows.Forms.Label();
        row2Label = new System.Windows.Forms.Label();
        row3Column6CheckBox = new System.Windows.Forms.CheckBox();
        row3Column6TextBox = new System.Windows.Forms.TextBox();
        row3Column7CheckBox = new System.Windows.Forms.CheckBox();
        row3Column7TextBox = new System.Windows.Forms.TextBox();
        row2Column6CheckBox = new System.Windows.Forms.CheckBox();
        row2Column6TextBox = new System.Windows.Forms.TextBox();
        row2Column7CheckBox = new System.Windows.Forms.CheckBox();
        row2Column7TextBox = new System.Windows.Forms.TextBox();
        option2Label = new System.Windows.Forms.Label();
        option2CheckBox = new System.Windows.Forms.CheckBox();
        option2ComboBox = new System.Windows.Forms.ComboBox();
        column6Label = new System.Windows.Forms.Label();
        column5Label = new System.Windows.Forms.Label();
        column4Label = new System.Windows.Forms.Label();
        row1Column6CheckBox = new System.Windows.Forms.CheckBox();
        row1Column6TextBox = new System.Windows.Forms.TextBox();
        row1Column5CheckBox = new System.Windows.Forms.CheckBox();
        row1Column5TextBox = new System.Windows.Forms.TextBox();
        column3Label = new System.Windows.Forms.Label();
        column2Label = new System.Windows.Forms.Label();
        column1Label = new System.Windows.Forms.Label();
        materialTextBox = new System.Windows.Forms.TextBox();
        materialButton = new System.Windows.Forms.Button();
        materialCheckBox = new System.Windows.Forms.CheckBox();
        row1Column3CheckBox = new System.Windows.Forms.CheckBox();
        row1Column3TextBox = new System.Windows.Forms.TextBox();
        row1Column2CheckBox = new System.Windows.Forms.CheckBox();
        row1Column2TextBox = new System.Windows.Forms.TextBox();
        row1Label = new System.Windows.Forms.Label();
        row1Column1CheckBox = new System.Windows.Forms.CheckBox();
        row1Column1TextBox = new System.Windows.Forms.TextBox();
        aboutTabPage = new System.Windows.Forms.TabPage();
        HeaderLaberl = new System.Windows.Forms.Label();
        versionCaptionLabel = new System.Windows.Forms.Label();
        MACLabel = new System.Windows.Forms.Label();
        productLabel = new System.Windows.Forms.Label();
        logoPictureBox = new System.Windows.Forms.PictureBox();
        saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
        spareTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        helpProvider1 = new System.Windows.Forms.HelpProvider();
        materialGetTimer = new System.Windows.Forms.Timer(components);
        RegisteredLabel = new System.Windows.Forms.Label();
        mainTableLayoutPanel.SuspendLayout();
        tabControl.SuspendLayout();
        parametersTabPage.SuspendLayout();
        timberGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(panelPictureBox)).BeginInit();
        attributesTabPage.SuspendLayout();
        aboutTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // mainTableLayoutPanel
        // 
        structuresExtender.SetAttributeName(mainTableLayoutPanel, null);
        structuresExtender.SetAttributeTypeName(mainTableLayoutPanel, null);
        structuresExtender.SetBindPropertyName(mainTableLayoutPanel, null);
        mainTableLayoutPanel.ColumnCount = 1;
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        mainTableLayoutPanel.Controls.Add(okApplyModifyGetOnOffCancel, 0, 2);
        mainTableLayoutPanel.Controls.Add(tabControl, 0, 1);
        mainTableLayoutPanel.Controls.Add(saveLoad, 0, 0);
        mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        mainTableLayoutPanel.Name = ResourceStrings.LookupString(27152);
        mainTableLayoutPanel.RowCount = 3;
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.Size = new System.Drawing.Size(1114, 517);
        mainTableLayoutPanel.TabIndex = 0;
        // 
        // okApplyModifyGetOnOffCancel
        // 
        structuresExtender.SetAttributeName(okApplyModifyGetOnOffCancel, null);
        structuresExtender.SetAttributeTypeName(okApplyModifyGetOnOffCancel, null);
        structuresExtender.SetBindPropertyName(okApplyModifyGetOnOffCancel, null);
        okApplyModifyGetOnOffCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
        okApplyModifyGetOnOffCancel.Location = new System.Drawing.Point(3, 485);
        okApplyModifyGetOnOffCancel.Name = ResourceStrings.LookupString(27262);
        okApplyModifyGetOnOffCancel.Size = new System.Drawing.Size(1108, 29);
        okApplyModifyGetOnOffCancel.TabIndex = 19;
        okApplyModifyGetOnOffCancel.OkClicked += new System.EventHandler(okClicked);
        okApplyModifyGetOnOffCancel.ApplyClicked += new System.EventHandler(applyClicked);
        okApplyModifyGetOnOffCancel.ModifyClicked += new System.EventHandler(modifyClicked);
        okApplyModifyGetOnOffCancel.GetClicked += new System.EventHandler(getClicked);
        okApplyModifyGetOnOffCancel.OnOffClicked += new System.EventHandler(onOffClicked);
        okApplyModifyGetOnOffCancel.CancelClicked += new System.EventHandler(closeClicked);
        // 
        // tabControl
        // 
        structuresExtender.SetAttributeName(tabControl, null);
        structuresExtender.SetAttributeTypeName(tabControl, null);
        structuresExtender.SetBindPropertyName(tabControl, null);
        tabControl.Controls.Add(parametersTabPage);
        tabControl.Controls.Add(attributesTabPage);
        tabControl.Controls.Add(aboutTabPage);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.Location = new System.Drawing.Point(3, 52);
        tabControl.Name = ResourceStrings.LookupString(27234);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(1108, 427);
        tabControl.TabIndex = 18;
        // 
        // parametersTabPage
        // 
        structuresExtender.SetAttributeName(parametersTabPage, null);
        structuresExtender.SetAttributeTypeName(parametersTabPage, null);
        structuresExtender.SetBindPropertyName(parametersTabPage, null);
        parametersTabPage.Controls.Add(hiddenLabel);
        parametersTabPage.Controls.Add(hiddenTextBox);
        parametersTabPage.Controls.Add(timberGroupBox);
        parametersTabPage.Controls.Add(parameterLabel1);
        parametersTabPage.Controls.Add(parameterLabel2);
        parametersTabPage.Controls.Add(parameterLabel3);
        parametersTabPage.Controls.Add(parameterLabel4);
        parametersTabPage.Controls.Add(imageListComboBox);
        parametersTabPage.Controls.Add(imageLabel);
        parametersTabPage.Controls.Add(imageCheckBox);
        parametersTabPage.Controls.Add(option1Label);
        parametersTabPage.Controls.Add(option1CheckBox);
        parametersTabPage.Controls.Add(option1ComboBox);
        parametersTabPage.Controls.Add(dimension1CheckBox);
        parametersTabPage.Controls.Add(dimension1TextBox);
        parametersTabPage.Controls.Add(dimension2CheckBox);
        parametersTabPage.Controls.Add(dimension2TextBox);
        parametersTabPage.Controls.Add(dimension3CheckBox);
        parametersTabPage.Controls.Add(dimension3TextBox);
        parametersTabPage.Controls.Add(dimension4CheckBox);
        parametersTabPage.Controls.Add(dimension4TextBox);
        parametersTabPage.Controls.Add(dimension5CheckBox);
        parametersTabPage.Controls.Add(dimension5TextBox);
        parametersTabPage.Controls.Add(dimension6CheckBox);
        parametersTabPage.Controls.Add(dimension6TextBox);
        parametersTabPage.Controls.Add(dimension7CheckBox);
        parametersTabPage.Controls.Add(dimension7TextBox);
        parametersTabPage.Controls.Add(dimension8CheckBox);
        parametersTabPage.Controls.Add(dimension8TextBox);
        parametersTabPage.Controls.Add(dimension9CheckBox);
        parametersTabPage.Controls.Add(dimension9TextBox);
        parametersTabPage.Controls.Add(dimension10CheckBox);
        parametersTabPage.Controls.Add(dimension10TextBox);
        parametersTabPage.Controls.Add(dimension11CheckBox);
        parametersTabPage.Controls.Add(dimension11TextBox);
        parametersTabPage.Controls.Add(panelPictureBox);
        parametersTabPage.Location = new System.Drawing.Point(4, 22);
        parametersTabPage.Name = ResourceStrings.LookupString(27222);
        parametersTabPage.Padding = new System.Windows.Forms.Padding(3);
        parametersTabPage.Size = new System.Drawing.Size(1100, 401);
        parametersTabPage.TabIndex = 2;
        parametersTabPage.Text = ResourceStrings.LookupString(27204);
        parametersTabPage.UseVisualStyleBackColor = true;
        // 
        // hiddenLabel
        // 
        structuresExtender.SetAttributeName(hiddenLabel, null);
        structuresExtender.SetAttributeTypeName(hiddenLabel, null);
        hiddenLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(hiddenLabel, null);
        hiddenLabel.Location = new System.Drawing.Point(850, 289);
        hiddenLabel.Name = ResourceStrings.LookupString(27044);
        hiddenLabel.Size = new System.Drawing.Size(119, 13);
        hiddenLabel.TabIndex = 76;
        hiddenLabel.Text = ResourceStrings.LookupString(27036);
        hiddenLabel.Visible = false;
        // 
        // hiddenTextBox
        // 
        structuresExtender.SetAttributeName(hiddenTextBox, ResourceStrings.LookupString(27015));
        structuresExtender.SetAttributeTypeName(hiddenTextBox, ResourceStrings.LookupString(27135));
        structuresExtender.SetBindPropertyName(hiddenTextBox, ResourceStrings.LookupString(27120));
        hiddenTextBox.Location = new System.Drawing.Point(850, 313);
        hiddenTextBox.Name = ResourceStrings.LookupString(27117);
        hiddenTextBox.Size = new System.Drawing.Size(201, 20);
        hiddenTextBox.TabIndex = 75;
        hiddenTextBox.Visible = false;
        // 
        // timberGroupBox
        // 
        structuresExtender.SetAttributeName(timberGroupBox, null);
        structuresExtender.SetAttributeTypeName(timberGroupBox, null);
        structuresExtender.SetBindPropertyName(timberGroupBox, null);
        timberGroupBox.Controls.Add(timberLabel);
        timberGroupBox.Controls.Add(timberComboBox);
        timberGroupBox.Controls.Add(timberCheckBox);
        timberGroupBox.Controls.Add(materialLabel);
        timberGroupBox.Controls.Add(materialComboBox);
        timberGroupBox.Controls.Add(materialComboTextBox);
        timberGroupBox.Controls.Add(materialComboCheckBox);
        timberGroupBox.Location = new System.Drawing.Point(791, 150);
        timberGroupBox.Name = ResourceStrings.LookupString(27106);
        timberGroupBox.Size = new System.Drawing.Size(298, 92);
        timberGroupBox.TabIndex = 27;
        timberGroupBox.TabStop = false;
        timberGroupBox.Text = ResourceStrings.LookupString(27095);
        timberGroupBox.Enter += new System.EventHandler(GroupBox4_Enter);
        // 
        // timberLabel
        // 
        structuresExtender.SetAttributeName(timberLabel, null);
        structuresExtender.SetAttributeTypeName(timberLabel, null);
        timberLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(timberLabel, null);
        timberLabel.Location = new System.Drawing.Point(10, 26);
        timberLabel.Name = ResourceStrings.LookupString(27077);
        timberLabel.Size = new System.Drawing.Size(74, 13);
        timberLabel.TabIndex = 61;
        timberLabel.Text = ResourceStrings.LookupString(26940);
        // 
        // timberComboBox
        // 
        structuresExtender.SetAttributeName(timberComboBox, ResourceStrings.LookupString(26929));
        structuresExtender.SetAttributeTypeName(timberComboBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(timberComboBox, ResourceStrings.LookupString(26913));
        timberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        timberComboBox.FormattingEnabled = true;
        timberComboBox.Items.AddRange(new object[] {
            ResourceStrings.LookupString(26899),
            ResourceStrings.LookupString(26891)});
        timberComboBox.Location = new System.Drawing.Point(137, 23);
        timberComboBox.Name = ResourceStrings.LookupString(26929);
        timberComboBox.Size = new System.Drawing.Size(80, 21);
        timberComboBox.TabIndex = 2;
        timberComboBox.SelectedIndexChanged += new System.EventHandler(timberGroupBox_CheckedChanged);
        // 
        // timberCheckBox
        // 
        structuresExtender.SetAttributeName(timberCheckBox, ResourceStrings.LookupString(26929));
        structuresExtender.SetAttributeTypeName(timberCheckBox, null);
        timberCheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(timberCheckBox, null);
        timberCheckBox.Checked = true;
        timberCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(timberCheckBox, true);
        timberCheckBox.Location = new System.Drawing.Point(116, 26);
        timberCheckBox.Name = ResourceStrings.LookupString(26880);
        timberCheckBox.Size = new System.Drawing.Size(15, 14);
        timberCheckBox.TabIndex = 1;
        timberCheckBox.UseVisualStyleBackColor = true;
        // 
        // materialLabel
        // 
        structuresExtender.SetAttributeName(materialLabel, null);
        structuresExtender.SetAttributeTypeName(materialLabel, null);
        materialLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(materialLabel, null);
        materialLabel.Location = new System.Drawing.Point(10, 61);
        materialLabel.Name = ResourceStrings.LookupString(26992);
        materialLabel.Size = new System.Drawing.Size(91, 13);
        materialLabel.TabIndex = 69;
        materialLabel.Text = ResourceStrings.LookupString(26984);
        // 
        // materialComboBox
        // 
        structuresExtender.SetAttributeName(materialComboBox, null);
        structuresExtender.SetAttributeTypeName(materialComboBox, null);
        structuresExtender.SetBindPropertyName(materialComboBox, null);
        materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        materialComboBox.FormattingEnabled = true;
        materialComboBox.Location = new System.Drawing.Point(137, 57);
        materialComboBox.Name = ResourceStrings.LookupString(26967);
        materialComboBox.Size = new System.Drawing.Size(152, 21);
        materialComboBox.TabIndex = 4;
        materialComboBox.SelectedIndexChanged += new System.EventHandler(materialComboBox_SelectedIndexChanged);
        materialComboBox.Click += new System.EventHandler(materialComboBox_Click);
        // 
        // materialComboTextBox
        // 
        structuresExtender.SetAttributeName(materialComboTextBox, ResourceStrings.LookupString(26967));
        structuresExtender.SetAttributeTypeName(materialComboTextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(materialComboTextBox, ResourceStrings.LookupString(27120));
        materialComboTextBox.Enabled = false;
        materialComboTextBox.Location = new System.Drawing.Point(137, 86);
        materialComboTextBox.Name = ResourceStrings.LookupString(26812);
        materialComboTextBox.Size = new System.Drawing.Size(100, 20);
        materialComboTextBox.TabIndex = 5;
        materialComboTextBox.Visible = false;
        // 
        // materialComboCheckBox
        // 
        structuresExtender.SetAttributeName(materialComboCheckBox, ResourceStrings.LookupString(26967));
        structuresExtender.SetAttributeTypeName(materialComboCheckBox, null);
        materialComboCheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(materialComboCheckBox, null);
        materialComboCheckBox.Checked = true;
        materialComboCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(materialComboCheckBox, true);
        materialComboCheckBox.Location = new System.Drawing.Point(116, 60);
        materialComboCheckBox.Name = ResourceStrings.LookupString(26789);
        materialComboCheckBox.Size = new System.Drawing.Size(15, 14);
        materialComboCheckBox.TabIndex = 3;
        materialComboCheckBox.UseVisualStyleBackColor = true;
        // 
        // parameterLabel1
        // 
        structuresExtender.SetAttributeName(parameterLabel1, null);
        structuresExtender.SetAttributeTypeName(parameterLabel1, null);
        parameterLabel1.AutoSize = true;
        structuresExtender.SetBindPropertyName(parameterLabel1, null);
        parameterLabel1.Location = new System.Drawing.Point(9, 325);
        parameterLabel1.Name = ResourceStrings.LookupString(26763);
        parameterLabel1.Size = new System.Drawing.Size(57, 13);
        parameterLabel1.TabIndex = 74;
        parameterLabel1.Text = ResourceStrings.LookupString(26755);
        // 
        // parameterLabel2
        // 
        structuresExtender.SetAttributeName(parameterLabel2, null);
        structuresExtender.SetAttributeTypeName(parameterLabel2, null);
        parameterLabel2.AutoSize = true;
        structuresExtender.SetBindPropertyName(parameterLabel2, null);
        parameterLabel2.Location = new System.Drawing.Point(9, 365);
        parameterLabel2.Name = ResourceStrings.LookupString(26870);
        parameterLabel2.Size = new System.Drawing.Size(82, 13);
        parameterLabel2.TabIndex = 73;
        parameterLabel2.Text = ResourceStrings.LookupString(26862);
        // 
        // parameterLabel3
        // 
        structuresExtender.SetAttributeName(parameterLabel3, null);
        structuresExtender.SetAttributeTypeName(parameterLabel3, null);
        parameterLabel3.AutoSize = true;
        structuresExtender.SetBindPropertyName(parameterLabel3, null);
        parameterLabel3.Location = new System.Drawing.Point(9, 290);
        parameterLabel3.Name = ResourceStrings.LookupString(26846);
        parameterLabel3.Size = new System.Drawing.Size(70, 13);
        parameterLabel3.TabIndex = 72;
        parameterLabel3.Text = ResourceStrings.LookupString(26838);
        // 
        // parameterLabel4
        // 
        structuresExtender.SetAttributeName(parameterLabel4, null);
        structuresExtender.SetAttributeTypeName(parameterLabel4, null);
        parameterLabel4.AutoSize = true;
        structuresExtender.SetBindPropertyName(parameterLabel4, null);
        parameterLabel4.Location = new System.Drawing.Point(408, 285);
        parameterLabel4.Name = ResourceStrings.LookupString(26827);
        parameterLabel4.Size = new System.Drawing.Size(51, 13);
        parameterLabel4.TabIndex = 71;
        parameterLabel4.Text = ResourceStrings.LookupString(26819);
        // 
        // imageListComboBox
        // 
        structuresExtender.SetAttributeName(imageListComboBox, ResourceStrings.LookupString(26681));
        structuresExtender.SetAttributeTypeName(imageListComboBox, ResourceStrings.LookupString(26921));
        imageListComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        imageListComboBox.BackColor = System.Drawing.Color.Transparent;
        imageListComboBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        structuresExtender.SetBindPropertyName(imageListComboBox, ResourceStrings.LookupString(26913));
        imageListComboBox.DefaultValue = "";
        imageListComboBox.HoverColor = System.Drawing.Color.DodgerBlue;
        imageListComboBox.ImageList = imageList;
        imageListComboBox.Location = new System.Drawing.Point(890, 57);
        imageListComboBox.MaximumSize = new System.Drawing.Size(5000, 5000);
        imageListComboBox.MinimumSize = new System.Drawing.Size(104, 82);
        imageListComboBox.Name = ResourceStrings.LookupString(26681);
        imageListComboBox.SelectedIndex = 0;
        imageListComboBox.SelectedItem = resources.GetObject(ResourceStrings.LookupString(26672));
        imageListComboBox.Size = new System.Drawing.Size(104, 82);
        imageListComboBox.TabIndex = 26;
        imageListComboBox.ToolTipText = "";
        // 
        // imageList
        // 
        imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(26652))));
        imageList.TransparentColor = System.Drawing.Color.Transparent;
        imageList.Images.SetKeyName(0, ResourceStrings.LookupString(26624));
        imageList.Images.SetKeyName(1, ResourceStrings.LookupString(26708));
        imageList.Images.SetKeyName(2, ResourceStrings.LookupString(28584));
        // 
        // imageLabel
        // 
        structuresExtender.SetAttributeName(imageLabel, null);
        structuresExtender.SetAttributeTypeName(imageLabel, null);
        imageLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(imageLabel, null);
        imageLabel.Location = new System.Drawing.Point(791, 57);
        imageLabel.Name = ResourceStrings.LookupString(28668);
        imageLabel.Size = new System.Drawing.Size(57, 13);
        imageLabel.TabIndex = 65;
        imageLabel.Text = ResourceStrings.LookupString(28663);
        // 
        // imageCheckBox
        // 
        structuresExtender.SetAttributeName(imageCheckBox, ResourceStrings.LookupString(26681));
        structuresExtender.SetAttributeTypeName(imageCheckBox, null);
        imageCheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(imageCheckBox, null);
        imageCheckBox.Checked = true;
        imageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(imageCheckBox, true);
        imageCheckBox.Location = new System.Drawing.Point(869, 57);
        imageCheckBox.Name = ResourceStrings.LookupString(28651);
        imageCheckBox.Size = new System.Drawing.Size(15, 14);
        imageCheckBox.TabIndex = 25;
        imageCheckBox.UseVisualStyleBackColor = true;
        // 
        // option1Label
        // 
        structuresExtender.SetAttributeName(option1Label, null);
        structuresExtender.SetAttributeTypeName(option1Label, null);
        option1Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(option1Label, null);
        option1Label.Location = new System.Drawing.Point(791, 24);
        option1Label.Name = ResourceStrings.LookupString(28634);
        option1Label.Size = new System.Drawing.Size(56, 13);
        option1Label.TabIndex = 62;
        option1Label.Text = ResourceStrings.LookupString(28629);
        // 
        // option1CheckBox
        // 
        structuresExtender.SetAttributeName(option1CheckBox, ResourceStrings.LookupString(28619));
        structuresExtender.SetAttributeTypeName(option1CheckBox, null);
        option1CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(option1CheckBox, null);
        option1CheckBox.Checked = true;
        option1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(option1CheckBox, true);
        option1CheckBox.Location = new System.Drawing.Point(869, 23);
        option1CheckBox.Name = ResourceStrings.LookupString(28479);
        option1CheckBox.Size = new System.Drawing.Size(15, 14);
        option1CheckBox.TabIndex = 23;
        option1CheckBox.UseVisualStyleBackColor = true;
        // 
        // option1ComboBox
        // 
        structuresExtender.SetAttributeName(option1ComboBox, ResourceStrings.LookupString(28619));
        structuresExtender.SetAttributeTypeName(option1ComboBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(option1ComboBox, ResourceStrings.LookupString(26913));
        option1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        option1ComboBox.FormattingEnabled = true;
        option1ComboBox.Items.AddRange(new object[] {
            ResourceStrings.LookupString(28459),
            ResourceStrings.LookupString(28446),
            ResourceStrings.LookupString(28422),
            ResourceStrings.LookupString(28536)});
        option1ComboBox.Location = new System.Drawing.Point(890, 20);
        option1ComboBox.Name = ResourceStrings.LookupString(28619);
        option1ComboBox.Size = new System.Drawing.Size(152, 21);
        option1ComboBox.TabIndex = 24;
        // 
        // dimension1CheckBox
        // 
        structuresExtender.SetAttributeName(dimension1CheckBox, ResourceStrings.LookupString(28526));
        structuresExtender.SetAttributeTypeName(dimension1CheckBox, null);
        dimension1CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension1CheckBox, null);
        dimension1CheckBox.Checked = true;
        dimension1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension1CheckBox, true);
        dimension1CheckBox.Location = new System.Drawing.Point(174, 321);
        dimension1CheckBox.Name = ResourceStrings.LookupString(28512);
        dimension1CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension1CheckBox.TabIndex = 9;
        dimension1CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension1TextBox
        // 
        structuresExtender.SetAttributeName(dimension1TextBox, ResourceStrings.LookupString(28526));
        structuresExtender.SetAttributeTypeName(dimension1TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension1TextBox, ResourceStrings.LookupString(27120));
        dimension1TextBox.Location = new System.Drawing.Point(194, 318);
        dimension1TextBox.Name = ResourceStrings.LookupString(28526);
        dimension1TextBox.Size = new System.Drawing.Size(57, 20);
        dimension1TextBox.TabIndex = 10;
        // 
        // dimension2CheckBox
        // 
        structuresExtender.SetAttributeName(dimension2CheckBox, ResourceStrings.LookupString(28485));
        structuresExtender.SetAttributeTypeName(dimension2CheckBox, null);
        dimension2CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension2CheckBox, null);
        dimension2CheckBox.Checked = true;
        dimension2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension2CheckBox, true);
        dimension2CheckBox.Location = new System.Drawing.Point(291, 321);
        dimension2CheckBox.Name = ResourceStrings.LookupString(28341);
        dimension2CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension2CheckBox.TabIndex = 11;
        dimension2CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension2TextBox
        // 
        structuresExtender.SetAttributeName(dimension2TextBox, ResourceStrings.LookupString(28485));
        structuresExtender.SetAttributeTypeName(dimension2TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension2TextBox, ResourceStrings.LookupString(27120));
        dimension2TextBox.Location = new System.Drawing.Point(311, 318);
        dimension2TextBox.Name = ResourceStrings.LookupString(28485);
        dimension2TextBox.Size = new System.Drawing.Size(57, 20);
        dimension2TextBox.TabIndex = 12;
        // 
        // dimension3CheckBox
        // 
        structuresExtender.SetAttributeName(dimension3CheckBox, ResourceStrings.LookupString(28317));
        structuresExtender.SetAttributeTypeName(dimension3CheckBox, null);
        dimension3CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension3CheckBox, null);
        dimension3CheckBox.Checked = true;
        dimension3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension3CheckBox, true);
        dimension3CheckBox.Location = new System.Drawing.Point(530, 319);
        dimension3CheckBox.Name = ResourceStrings.LookupString(28303);
        dimension3CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension3CheckBox.TabIndex = 13;
        dimension3CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension3TextBox
        // 
        structuresExtender.SetAttributeName(dimension3TextBox, ResourceStrings.LookupString(28317));
        structuresExtender.SetAttributeTypeName(dimension3TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension3TextBox, ResourceStrings.LookupString(27120));
        dimension3TextBox.Location = new System.Drawing.Point(550, 316);
        dimension3TextBox.Name = ResourceStrings.LookupString(28317);
        dimension3TextBox.Size = new System.Drawing.Size(57, 20);
        dimension3TextBox.TabIndex = 14;
        // 
        // dimension4CheckBox
        // 
        structuresExtender.SetAttributeName(dimension4CheckBox, ResourceStrings.LookupString(28409));
        structuresExtender.SetAttributeTypeName(dimension4CheckBox, null);
        dimension4CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension4CheckBox, null);
        dimension4CheckBox.Checked = true;
        dimension4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension4CheckBox, true);
        dimension4CheckBox.Location = new System.Drawing.Point(648, 319);
        dimension4CheckBox.Name = ResourceStrings.LookupString(28397);
        dimension4CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension4CheckBox.TabIndex = 15;
        dimension4CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension4TextBox
        // 
        structuresExtender.SetAttributeName(dimension4TextBox, ResourceStrings.LookupString(28409));
        structuresExtender.SetAttributeTypeName(dimension4TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension4TextBox, ResourceStrings.LookupString(27120));
        dimension4TextBox.Location = new System.Drawing.Point(668, 316);
        dimension4TextBox.Name = ResourceStrings.LookupString(28409);
        dimension4TextBox.Size = new System.Drawing.Size(57, 20);
        dimension4TextBox.TabIndex = 16;
        // 
        // dimension5CheckBox
        // 
        structuresExtender.SetAttributeName(dimension5CheckBox, ResourceStrings.LookupString(28377));
        structuresExtender.SetAttributeTypeName(dimension5CheckBox, null);
        dimension5CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension5CheckBox, null);
        dimension5CheckBox.Checked = true;
        dimension5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension5CheckBox, true);
        dimension5CheckBox.Location = new System.Drawing.Point(291, 288);
        dimension5CheckBox.Name = ResourceStrings.LookupString(28358);
        dimension5CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension5CheckBox.TabIndex = 3;
        dimension5CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension5TextBox
        // 
        structuresExtender.SetAttributeName(dimension5TextBox, ResourceStrings.LookupString(28377));
        structuresExtender.SetAttributeTypeName(dimension5TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(dimension5TextBox, ResourceStrings.LookupString(27120));
        dimension5TextBox.Location = new System.Drawing.Point(311, 285);
        dimension5TextBox.Name = ResourceStrings.LookupString(28377);
        dimension5TextBox.Size = new System.Drawing.Size(57, 20);
        dimension5TextBox.TabIndex = 4;
        // 
        // dimension6CheckBox
        // 
        structuresExtender.SetAttributeName(dimension6CheckBox, ResourceStrings.LookupString(28207));
        structuresExtender.SetAttributeTypeName(dimension6CheckBox, null);
        dimension6CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension6CheckBox, null);
        dimension6CheckBox.Checked = true;
        dimension6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension6CheckBox, true);
        dimension6CheckBox.Location = new System.Drawing.Point(530, 288);
        dimension6CheckBox.Name = ResourceStrings.LookupString(28190);
        dimension6CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension6CheckBox.TabIndex = 5;
        dimension6CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension6TextBox
        // 
        structuresExtender.SetAttributeName(dimension6TextBox, ResourceStrings.LookupString(28207));
        structuresExtender.SetAttributeTypeName(dimension6TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(dimension6TextBox, ResourceStrings.LookupString(27120));
        dimension6TextBox.Location = new System.Drawing.Point(550, 285);
        dimension6TextBox.Name = ResourceStrings.LookupString(28207);
        dimension6TextBox.Size = new System.Drawing.Size(57, 20);
        dimension6TextBox.TabIndex = 6;
        // 
        // dimension7CheckBox
        // 
        structuresExtender.SetAttributeName(dimension7CheckBox, ResourceStrings.LookupString(28169));
        structuresExtender.SetAttributeTypeName(dimension7CheckBox, null);
        dimension7CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension7CheckBox, null);
        dimension7CheckBox.Checked = true;
        dimension7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension7CheckBox, true);
        dimension7CheckBox.Location = new System.Drawing.Point(415, 364);
        dimension7CheckBox.Name = ResourceStrings.LookupString(28284);
        dimension7CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension7CheckBox.TabIndex = 19;
        dimension7CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension7TextBox
        // 
        structuresExtender.SetAttributeName(dimension7TextBox, ResourceStrings.LookupString(28169));
        structuresExtender.SetAttributeTypeName(dimension7TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension7TextBox, ResourceStrings.LookupString(27120));
        dimension7TextBox.Location = new System.Drawing.Point(435, 361);
        dimension7TextBox.Name = ResourceStrings.LookupString(28169);
        dimension7TextBox.Size = new System.Drawing.Size(57, 20);
        dimension7TextBox.TabIndex = 20;
        // 
        // dimension8CheckBox
        // 
        structuresExtender.SetAttributeName(dimension8CheckBox, ResourceStrings.LookupString(28267));
        structuresExtender.SetAttributeTypeName(dimension8CheckBox, null);
        dimension8CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension8CheckBox, null);
        dimension8CheckBox.Checked = true;
        dimension8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension8CheckBox, true);
        dimension8CheckBox.Location = new System.Drawing.Point(648, 288);
        dimension8CheckBox.Name = ResourceStrings.LookupString(28252);
        dimension8CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension8CheckBox.TabIndex = 7;
        dimension8CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension8TextBox
        // 
        structuresExtender.SetAttributeName(dimension8TextBox, ResourceStrings.LookupString(28267));
        structuresExtender.SetAttributeTypeName(dimension8TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(dimension8TextBox, ResourceStrings.LookupString(27120));
        dimension8TextBox.Location = new System.Drawing.Point(668, 285);
        dimension8TextBox.Name = ResourceStrings.LookupString(28267);
        dimension8TextBox.Size = new System.Drawing.Size(57, 20);
        dimension8TextBox.TabIndex = 8;
        // 
        // dimension9CheckBox
        // 
        structuresExtender.SetAttributeName(dimension9CheckBox, ResourceStrings.LookupString(28233));
        structuresExtender.SetAttributeTypeName(dimension9CheckBox, null);
        dimension9CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension9CheckBox, null);
        dimension9CheckBox.Checked = true;
        dimension9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension9CheckBox, true);
        dimension9CheckBox.Location = new System.Drawing.Point(707, 364);
        dimension9CheckBox.Name = ResourceStrings.LookupString(28095);
        dimension9CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension9CheckBox.TabIndex = 21;
        dimension9CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension9TextBox
        // 
        structuresExtender.SetAttributeName(dimension9TextBox, ResourceStrings.LookupString(28233));
        structuresExtender.SetAttributeTypeName(dimension9TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension9TextBox, ResourceStrings.LookupString(27120));
        dimension9TextBox.Location = new System.Drawing.Point(727, 361);
        dimension9TextBox.Name = ResourceStrings.LookupString(28233);
        dimension9TextBox.Size = new System.Drawing.Size(57, 20);
        dimension9TextBox.TabIndex = 22;
        // 
        // dimension10CheckBox
        // 
        structuresExtender.SetAttributeName(dimension10CheckBox, ResourceStrings.LookupString(28077));
        structuresExtender.SetAttributeTypeName(dimension10CheckBox, null);
        dimension10CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension10CheckBox, null);
        dimension10CheckBox.Checked = true;
        dimension10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension10CheckBox, true);
        dimension10CheckBox.Location = new System.Drawing.Point(174, 288);
        dimension10CheckBox.Name = ResourceStrings.LookupString(28060);
        dimension10CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension10CheckBox.TabIndex = 1;
        dimension10CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension10TextBox
        // 
        structuresExtender.SetAttributeName(dimension10TextBox, ResourceStrings.LookupString(28077));
        structuresExtender.SetAttributeTypeName(dimension10TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(dimension10TextBox, ResourceStrings.LookupString(27120));
        dimension10TextBox.Location = new System.Drawing.Point(194, 285);
        dimension10TextBox.Name = ResourceStrings.LookupString(28077);
        dimension10TextBox.Size = new System.Drawing.Size(57, 20);
        dimension10TextBox.TabIndex = 2;
        // 
        // dimension11CheckBox
        // 
        structuresExtender.SetAttributeName(dimension11CheckBox, ResourceStrings.LookupString(28039));
        structuresExtender.SetAttributeTypeName(dimension11CheckBox, null);
        dimension11CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(dimension11CheckBox, null);
        dimension11CheckBox.Checked = true;
        dimension11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(dimension11CheckBox, true);
        dimension11CheckBox.Location = new System.Drawing.Point(107, 364);
        dimension11CheckBox.Name = ResourceStrings.LookupString(28155);
        dimension11CheckBox.Size = new System.Drawing.Size(15, 14);
        dimension11CheckBox.TabIndex = 17;
        dimension11CheckBox.UseVisualStyleBackColor = true;
        // 
        // dimension11TextBox
        // 
        structuresExtender.SetAttributeName(dimension11TextBox, ResourceStrings.LookupString(28039));
        structuresExtender.SetAttributeTypeName(dimension11TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(dimension11TextBox, ResourceStrings.LookupString(27120));
        dimension11TextBox.Location = new System.Drawing.Point(127, 361);
        dimension11TextBox.Name = ResourceStrings.LookupString(28039);
        dimension11TextBox.Size = new System.Drawing.Size(57, 20);
        dimension11TextBox.TabIndex = 18;
        // 
        // panelPictureBox
        // 
        structuresExtender.SetAttributeName(panelPictureBox, null);
        structuresExtender.SetAttributeTypeName(panelPictureBox, null);
        structuresExtender.SetBindPropertyName(panelPictureBox, null);
        panelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(28135))));
        panelPictureBox.Location = new System.Drawing.Point(100, 8);
        panelPictureBox.Name = ResourceStrings.LookupString(28117);
        panelPictureBox.Size = new System.Drawing.Size(733, 371);
        panelPictureBox.TabIndex = 32;
        panelPictureBox.TabStop = false;
        // 
        // attributesTabPage
        // 
        structuresExtender.SetAttributeName(attributesTabPage, null);
        structuresExtender.SetAttributeTypeName(attributesTabPage, null);
        structuresExtender.SetBindPropertyName(attributesTabPage, null);
        attributesTabPage.Controls.Add(option4Label);
        attributesTabPage.Controls.Add(option4CheckBox);
        attributesTabPage.Controls.Add(option4TextBox);
        attributesTabPage.Controls.Add(option3Label);
        attributesTabPage.Controls.Add(option3CheckBox);
        attributesTabPage.Controls.Add(option3ComboBox);
        attributesTabPage.Controls.Add(row3Column5CheckBox);
        attributesTabPage.Controls.Add(row3Column5TextBox);
        attributesTabPage.Controls.Add(row2Column5CheckBox);
        attributesTabPage.Controls.Add(row2Column5TextBox);
        attributesTabPage.Controls.Add(row1Column7CheckBox);
        attributesTabPage.Controls.Add(row1Column7TextBox);
        attributesTabPage.Controls.Add(column7Label);
        attributesTabPage.Controls.Add(row3Label);
        attributesTabPage.Controls.Add(row2Label);
        attributesTabPage.Controls.Add(row3Column6CheckBox);
        attributesTabPage.Controls.Add(row3Column6TextBox);
        attributesTabPage.Controls.Add(row3Column7CheckBox);
        attributesTabPage.Controls.Add(row3Column7TextBox);
        attributesTabPage.Controls.Add(row2Column6CheckBox);
        attributesTabPage.Controls.Add(row2Column6TextBox);
        attributesTabPage.Controls.Add(row2Column7CheckBox);
        attributesTabPage.Controls.Add(row2Column7TextBox);
        attributesTabPage.Controls.Add(option2Label);
        attributesTabPage.Controls.Add(option2CheckBox);
        attributesTabPage.Controls.Add(option2ComboBox);
        attributesTabPage.Controls.Add(column6Label);
        attributesTabPage.Controls.Add(column5Label);
        attributesTabPage.Controls.Add(column4Label);
        attributesTabPage.Controls.Add(row1Column6CheckBox);
        attributesTabPage.Controls.Add(row1Column6TextBox);
        attributesTabPage.Controls.Add(row1Column5CheckBox);
        attributesTabPage.Controls.Add(row1Column5TextBox);
        attributesTabPage.Controls.Add(column3Label);
        attributesTabPage.Controls.Add(column2Label);
        attributesTabPage.Controls.Add(column1Label);
        attributesTabPage.Controls.Add(materialTextBox);
        attributesTabPage.Controls.Add(materialButton);
        attributesTabPage.Controls.Add(materialCheckBox);
        attributesTabPage.Controls.Add(row1Column3CheckBox);
        attributesTabPage.Controls.Add(row1Column3TextBox);
        attributesTabPage.Controls.Add(row1Column2CheckBox);
        attributesTabPage.Controls.Add(row1Column2TextBox);
        attributesTabPage.Controls.Add(row1Label);
        attributesTabPage.Controls.Add(row1Column1CheckBox);
        attributesTabPage.Controls.Add(row1Column1TextBox);
        attributesTabPage.Location = new System.Drawing.Point(4, 22);
        attributesTabPage.Name = ResourceStrings.LookupString(28105);
        attributesTabPage.Padding = new System.Windows.Forms.Padding(3);
        attributesTabPage.Size = new System.Drawing.Size(1100, 401);
        attributesTabPage.TabIndex = 4;
        attributesTabPage.Text = ResourceStrings.LookupString(27954);
        attributesTabPage.UseVisualStyleBackColor = true;
        // 
        // option4Label
        // 
        structuresExtender.SetAttributeName(option4Label, null);
        structuresExtender.SetAttributeTypeName(option4Label, null);
        option4Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(option4Label, null);
        option4Label.Location = new System.Drawing.Point(381, 177);
        option4Label.Name = ResourceStrings.LookupString(27934);
        option4Label.Size = new System.Drawing.Size(57, 13);
        option4Label.TabIndex = 88;
        option4Label.Text = ResourceStrings.LookupString(28663);
        // 
        // option4CheckBox
        // 
        structuresExtender.SetAttributeName(option4CheckBox, ResourceStrings.LookupString(27926));
        structuresExtender.SetAttributeTypeName(option4CheckBox, null);
        option4CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(option4CheckBox, null);
        option4CheckBox.Checked = true;
        option4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(option4CheckBox, true);
        option4CheckBox.Location = new System.Drawing.Point(364, 203);
        option4CheckBox.Name = ResourceStrings.LookupString(27915);
        option4CheckBox.Size = new System.Drawing.Size(15, 14);
        option4CheckBox.TabIndex = 32;
        option4CheckBox.UseVisualStyleBackColor = true;
        // 
        // option4TextBox
        // 
        structuresExtender.SetAttributeName(option4TextBox, ResourceStrings.LookupString(27926));
        structuresExtender.SetAttributeTypeName(option4TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(option4TextBox, ResourceStrings.LookupString(27120));
        option4TextBox.Location = new System.Drawing.Point(384, 200);
        option4TextBox.Name = ResourceStrings.LookupString(27926);
        option4TextBox.Size = new System.Drawing.Size(57, 20);
        option4TextBox.TabIndex = 33;
        // 
        // option3Label
        // 
        structuresExtender.SetAttributeName(option3Label, null);
        structuresExtender.SetAttributeTypeName(option3Label, null);
        option3Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(option3Label, null);
        option3Label.Location = new System.Drawing.Point(25, 203);
        option3Label.Name = ResourceStrings.LookupString(28020);
        option3Label.Size = new System.Drawing.Size(113, 13);
        option3Label.TabIndex = 87;
        option3Label.Text = ResourceStrings.LookupString(28012);
        // 
        // option3CheckBox
        // 
        structuresExtender.SetAttributeName(option3CheckBox, ResourceStrings.LookupString(27991));
        structuresExtender.SetAttributeTypeName(option3CheckBox, null);
        option3CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(option3CheckBox, null);
        option3CheckBox.Checked = true;
        option3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(option3CheckBox, true);
        option3CheckBox.Location = new System.Drawing.Point(150, 203);
        option3CheckBox.Name = ResourceStrings.LookupString(27983);
        option3CheckBox.Size = new System.Drawing.Size(15, 14);
        option3CheckBox.TabIndex = 30;
        option3CheckBox.UseVisualStyleBackColor = true;
        // 
        // option3ComboBox
        // 
        structuresExtender.SetAttributeName(option3ComboBox, ResourceStrings.LookupString(27991));
        structuresExtender.SetAttributeTypeName(option3ComboBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(option3ComboBox, ResourceStrings.LookupString(26913));
        option3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        option3ComboBox.FormattingEnabled = true;
        option3ComboBox.Items.AddRange(new object[] {
            ResourceStrings.LookupString(27839),
            ResourceStrings.LookupString(27827),
            ResourceStrings.LookupString(27814),
            ResourceStrings.LookupString(27802)});
        option3ComboBox.Location = new System.Drawing.Point(171, 200);
        option3ComboBox.Name = ResourceStrings.LookupString(27991);
        option3ComboBox.Size = new System.Drawing.Size(163, 21);
        option3ComboBox.TabIndex = 31;
        // 
        // row3Column5CheckBox
        // 
        structuresExtender.SetAttributeName(row3Column5CheckBox, ResourceStrings.LookupString(27789));
        structuresExtender.SetAttributeTypeName(row3Column5CheckBox, null);
        row3Column5CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row3Column5CheckBox, null);
        row3Column5CheckBox.Checked = true;
        row3Column5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row3Column5CheckBox, true);
        row3Column5CheckBox.Location = new System.Drawing.Point(644, 95);
        row3Column5CheckBox.Name = ResourceStrings.LookupString(27776);
        row3Column5CheckBox.Size = new System.Drawing.Size(15, 14);
        row3Column5CheckBox.TabIndex = 22;
        row3Column5CheckBox.UseVisualStyleBackColor = true;
        // 
        // row3Column5TextBox
        // 
        structuresExtender.SetAttributeName(row3Column5TextBox, ResourceStrings.LookupString(27789));
        structuresExtender.SetAttributeTypeName(row3Column5TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row3Column5TextBox, ResourceStrings.LookupString(27120));
        row3Column5TextBox.Location = new System.Drawing.Point(664, 92);
        row3Column5TextBox.Name = ResourceStrings.LookupString(27789);
        row3Column5TextBox.Size = new System.Drawing.Size(102, 20);
        row3Column5TextBox.TabIndex = 23;
        // 
        // row2Column5CheckBox
        // 
        structuresExtender.SetAttributeName(row2Column5CheckBox, ResourceStrings.LookupString(27887));
        structuresExtender.SetAttributeTypeName(row2Column5CheckBox, null);
        row2Column5CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row2Column5CheckBox, null);
        row2Column5CheckBox.Checked = true;
        row2Column5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row2Column5CheckBox, true);
        row2Column5CheckBox.Location = new System.Drawing.Point(644, 70);
        row2Column5CheckBox.Name = ResourceStrings.LookupString(27877);
        row2Column5CheckBox.Size = new System.Drawing.Size(15, 14);
        row2Column5CheckBox.TabIndex = 16;
        row2Column5CheckBox.UseVisualStyleBackColor = true;
        // 
        // row2Column5TextBox
        // 
        structuresExtender.SetAttributeName(row2Column5TextBox, ResourceStrings.LookupString(27887));
        structuresExtender.SetAttributeTypeName(row2Column5TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row2Column5TextBox, ResourceStrings.LookupString(27120));
        row2Column5TextBox.Location = new System.Drawing.Point(664, 67);
        row2Column5TextBox.Name = ResourceStrings.LookupString(27887);
        row2Column5TextBox.Size = new System.Drawing.Size(102, 20);
        row2Column5TextBox.TabIndex = 17;
        // 
        // row1Column7CheckBox
        // 
        structuresExtender.SetAttributeName(row1Column7CheckBox, ResourceStrings.LookupString(27859));
        structuresExtender.SetAttributeTypeName(row1Column7CheckBox, null);
        row1Column7CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Column7CheckBox, null);
        row1Column7CheckBox.Checked = true;
        row1Column7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row1Column7CheckBox, true);
        row1Column7CheckBox.Location = new System.Drawing.Point(899, 45);
        row1Column7CheckBox.Name = ResourceStrings.LookupString(27849);
        row1Column7CheckBox.Size = new System.Drawing.Size(15, 14);
        row1Column7CheckBox.TabIndex = 14;
        row1Column7CheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column7TextBox
        // 
        structuresExtender.SetAttributeName(row1Column7TextBox, ResourceStrings.LookupString(27859));
        structuresExtender.SetAttributeTypeName(row1Column7TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row1Column7TextBox, ResourceStrings.LookupString(27120));
        row1Column7TextBox.Location = new System.Drawing.Point(919, 42);
        row1Column7TextBox.Name = ResourceStrings.LookupString(27859);
        row1Column7TextBox.Size = new System.Drawing.Size(102, 20);
        row1Column7TextBox.TabIndex = 15;
        // 
        // column7Label
        // 
        structuresExtender.SetAttributeName(column7Label, null);
        structuresExtender.SetAttributeTypeName(column7Label, null);
        column7Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column7Label, null);
        column7Label.Location = new System.Drawing.Point(916, 20);
        column7Label.Name = ResourceStrings.LookupString(27703);
        column7Label.Size = new System.Drawing.Size(73, 13);
        column7Label.TabIndex = 84;
        column7Label.Text = ResourceStrings.LookupString(27695);
        // 
        // row3Label
        // 
        structuresExtender.SetAttributeName(row3Label, null);
        structuresExtender.SetAttributeTypeName(row3Label, null);
        row3Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(row3Label, null);
        row3Label.Location = new System.Drawing.Point(25, 92);
        row3Label.Name = ResourceStrings.LookupString(27680);
        row3Label.Size = new System.Drawing.Size(81, 13);
        row3Label.TabIndex = 83;
        row3Label.Text = ResourceStrings.LookupString(27672);
        // 
        // row2Label
        // 
        structuresExtender.SetAttributeName(row2Label, null);
        structuresExtender.SetAttributeTypeName(row2Label, null);
        row2Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(row2Label, null);
        row2Label.Location = new System.Drawing.Point(25, 67);
        row2Label.Name = ResourceStrings.LookupString(27656);
        row2Label.Size = new System.Drawing.Size(78, 13);
        row2Label.TabIndex = 82;
        row2Label.Text = ResourceStrings.LookupString(27648);
        // 
        // row3Column6CheckBox
        // 
        structuresExtender.SetAttributeName(row3Column6CheckBox, ResourceStrings.LookupString(27763));
        structuresExtender.SetAttributeTypeName(row3Column6CheckBox, null);
        row3Column6CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row3Column6CheckBox, null);
        row3Column6CheckBox.Checked = true;
        row3Column6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row3Column6CheckBox, true);
        row3Column6CheckBox.Location = new System.Drawing.Point(789, 95);
        row3Column6CheckBox.Name = ResourceStrings.LookupString(27751);
        row3Column6CheckBox.Size = new System.Drawing.Size(15, 14);
        row3Column6CheckBox.TabIndex = 24;
        row3Column6CheckBox.UseVisualStyleBackColor = true;
        // 
        // row3Column6TextBox
        // 
        structuresExtender.SetAttributeName(row3Column6TextBox, ResourceStrings.LookupString(27763));
        structuresExtender.SetAttributeTypeName(row3Column6TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(row3Column6TextBox, ResourceStrings.LookupString(27120));
        row3Column6TextBox.Location = new System.Drawing.Point(809, 92);
        row3Column6TextBox.Name = ResourceStrings.LookupString(27763);
        row3Column6TextBox.Size = new System.Drawing.Size(57, 20);
        row3Column6TextBox.TabIndex = 25;
        // 
        // row3Column7CheckBox
        // 
        structuresExtender.SetAttributeName(row3Column7CheckBox, ResourceStrings.LookupString(27731));
        structuresExtender.SetAttributeTypeName(row3Column7CheckBox, null);
        row3Column7CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row3Column7CheckBox, null);
        row3Column7CheckBox.Checked = true;
        row3Column7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row3Column7CheckBox, true);
        row3Column7CheckBox.Location = new System.Drawing.Point(899, 95);
        row3Column7CheckBox.Name = ResourceStrings.LookupString(27717);
        row3Column7CheckBox.Size = new System.Drawing.Size(15, 14);
        row3Column7CheckBox.TabIndex = 26;
        row3Column7CheckBox.UseVisualStyleBackColor = true;
        // 
        // row3Column7TextBox
        // 
        structuresExtender.SetAttributeName(row3Column7TextBox, ResourceStrings.LookupString(27731));
        structuresExtender.SetAttributeTypeName(row3Column7TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row3Column7TextBox, ResourceStrings.LookupString(27120));
        row3Column7TextBox.Location = new System.Drawing.Point(919, 92);
        row3Column7TextBox.Name = ResourceStrings.LookupString(27731);
        row3Column7TextBox.Size = new System.Drawing.Size(102, 20);
        row3Column7TextBox.TabIndex = 27;
        // 
        // row2Column6CheckBox
        // 
        structuresExtender.SetAttributeName(row2Column6CheckBox, ResourceStrings.LookupString(25519));
        structuresExtender.SetAttributeTypeName(row2Column6CheckBox, null);
        row2Column6CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row2Column6CheckBox, null);
        row2Column6CheckBox.Checked = true;
        row2Column6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row2Column6CheckBox, true);
        row2Column6CheckBox.Location = new System.Drawing.Point(789, 70);
        row2Column6CheckBox.Name = ResourceStrings.LookupString(25506);
        row2Column6CheckBox.Size = new System.Drawing.Size(15, 14);
        row2Column6CheckBox.TabIndex = 18;
        row2Column6CheckBox.UseVisualStyleBackColor = true;
        // 
        // row2Column6TextBox
        // 
        structuresExtender.SetAttributeName(row2Column6TextBox, ResourceStrings.LookupString(25519));
        structuresExtender.SetAttributeTypeName(row2Column6TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(row2Column6TextBox, ResourceStrings.LookupString(27120));
        row2Column6TextBox.Location = new System.Drawing.Point(809, 67);
        row2Column6TextBox.Name = ResourceStrings.LookupString(25519);
        row2Column6TextBox.Size = new System.Drawing.Size(57, 20);
        row2Column6TextBox.TabIndex = 19;
        // 
        // row2Column7CheckBox
        // 
        structuresExtender.SetAttributeName(row2Column7CheckBox, ResourceStrings.LookupString(25489));
        structuresExtender.SetAttributeTypeName(row2Column7CheckBox, null);
        row2Column7CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row2Column7CheckBox, null);
        row2Column7CheckBox.Checked = true;
        row2Column7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row2Column7CheckBox, true);
        row2Column7CheckBox.Location = new System.Drawing.Point(899, 70);
        row2Column7CheckBox.Name = ResourceStrings.LookupString(25474);
        row2Column7CheckBox.Size = new System.Drawing.Size(15, 14);
        row2Column7CheckBox.TabIndex = 20;
        row2Column7CheckBox.UseVisualStyleBackColor = true;
        // 
        // row2Column7TextBox
        // 
        structuresExtender.SetAttributeName(row2Column7TextBox, ResourceStrings.LookupString(25489));
        structuresExtender.SetAttributeTypeName(row2Column7TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row2Column7TextBox, ResourceStrings.LookupString(27120));
        row2Column7TextBox.Location = new System.Drawing.Point(919, 67);
        row2Column7TextBox.Name = ResourceStrings.LookupString(25489);
        row2Column7TextBox.Size = new System.Drawing.Size(102, 20);
        row2Column7TextBox.TabIndex = 21;
        // 
        // option2Label
        // 
        structuresExtender.SetAttributeName(option2Label, null);
        structuresExtender.SetAttributeTypeName(option2Label, null);
        option2Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(option2Label, null);
        option2Label.Location = new System.Drawing.Point(25, 157);
        option2Label.Name = ResourceStrings.LookupString(25583);
        option2Label.Size = new System.Drawing.Size(82, 13);
        option2Label.TabIndex = 73;
        option2Label.Text = ResourceStrings.LookupString(25575);
        // 
        // option2CheckBox
        // 
        structuresExtender.SetAttributeName(option2CheckBox, ResourceStrings.LookupString(25556));
        structuresExtender.SetAttributeTypeName(option2CheckBox, null);
        option2CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(option2CheckBox, null);
        option2CheckBox.Checked = true;
        option2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(option2CheckBox, true);
        option2CheckBox.Location = new System.Drawing.Point(150, 157);
        option2CheckBox.Name = ResourceStrings.LookupString(25551);
        option2CheckBox.Size = new System.Drawing.Size(15, 14);
        option2CheckBox.TabIndex = 28;
        option2CheckBox.UseVisualStyleBackColor = true;
        // 
        // option2ComboBox
        // 
        structuresExtender.SetAttributeName(option2ComboBox, ResourceStrings.LookupString(25556));
        structuresExtender.SetAttributeTypeName(option2ComboBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(option2ComboBox, ResourceStrings.LookupString(26913));
        option2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        option2ComboBox.FormattingEnabled = true;
        option2ComboBox.Items.AddRange(new object[] {
            ResourceStrings.LookupString(26899),
            ResourceStrings.LookupString(25406),
            ResourceStrings.LookupString(25395)});
        option2ComboBox.Location = new System.Drawing.Point(171, 154);
        option2ComboBox.Name = ResourceStrings.LookupString(25556);
        option2ComboBox.Size = new System.Drawing.Size(163, 21);
        option2ComboBox.TabIndex = 29;
        // 
        // column6Label
        // 
        structuresExtender.SetAttributeName(column6Label, null);
        structuresExtender.SetAttributeTypeName(column6Label, null);
        column6Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column6Label, null);
        column6Label.Location = new System.Drawing.Point(809, 20);
        column6Label.Name = ResourceStrings.LookupString(25378);
        column6Label.Size = new System.Drawing.Size(54, 13);
        column6Label.TabIndex = 70;
        column6Label.Text = ResourceStrings.LookupString(25370);
        // 
        // column5Label
        // 
        structuresExtender.SetAttributeName(column5Label, null);
        structuresExtender.SetAttributeTypeName(column5Label, null);
        column5Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column5Label, null);
        column5Label.Location = new System.Drawing.Point(664, 20);
        column5Label.Name = ResourceStrings.LookupString(25361);
        column5Label.Size = new System.Drawing.Size(57, 13);
        column5Label.TabIndex = 69;
        column5Label.Text = ResourceStrings.LookupString(25352);
        // 
        // column4Label
        // 
        structuresExtender.SetAttributeName(column4Label, null);
        structuresExtender.SetAttributeTypeName(column4Label, null);
        column4Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column4Label, null);
        column4Label.Location = new System.Drawing.Point(507, 20);
        column4Label.Name = ResourceStrings.LookupString(25470);
        column4Label.Size = new System.Drawing.Size(66, 13);
        column4Label.TabIndex = 68;
        column4Label.Text = ResourceStrings.LookupString(25465);
        // 
        // row1Column6CheckBox
        // 
        structuresExtender.SetAttributeName(row1Column6CheckBox, ResourceStrings.LookupString(25451));
        structuresExtender.SetAttributeTypeName(row1Column6CheckBox, null);
        row1Column6CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Column6CheckBox, null);
        row1Column6CheckBox.Checked = true;
        row1Column6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row1Column6CheckBox, true);
        row1Column6CheckBox.Location = new System.Drawing.Point(789, 45);
        row1Column6CheckBox.Name = ResourceStrings.LookupString(25443);
        row1Column6CheckBox.Size = new System.Drawing.Size(15, 14);
        row1Column6CheckBox.TabIndex = 12;
        row1Column6CheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column6TextBox
        // 
        structuresExtender.SetAttributeName(row1Column6TextBox, ResourceStrings.LookupString(25451));
        structuresExtender.SetAttributeTypeName(row1Column6TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(row1Column6TextBox, ResourceStrings.LookupString(27120));
        row1Column6TextBox.Location = new System.Drawing.Point(809, 42);
        row1Column6TextBox.Name = ResourceStrings.LookupString(25451);
        row1Column6TextBox.Size = new System.Drawing.Size(57, 20);
        row1Column6TextBox.TabIndex = 13;
        // 
        // row1Column5CheckBox
        // 
        structuresExtender.SetAttributeName(row1Column5CheckBox, ResourceStrings.LookupString(25427));
        structuresExtender.SetAttributeTypeName(row1Column5CheckBox, null);
        row1Column5CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Column5CheckBox, null);
        row1Column5CheckBox.Checked = true;
        row1Column5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row1Column5CheckBox, true);
        row1Column5CheckBox.Location = new System.Drawing.Point(644, 45);
        row1Column5CheckBox.Name = ResourceStrings.LookupString(25418);
        row1Column5CheckBox.Size = new System.Drawing.Size(15, 14);
        row1Column5CheckBox.TabIndex = 10;
        row1Column5CheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column5TextBox
        // 
        structuresExtender.SetAttributeName(row1Column5TextBox, ResourceStrings.LookupString(25427));
        structuresExtender.SetAttributeTypeName(row1Column5TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row1Column5TextBox, ResourceStrings.LookupString(27120));
        row1Column5TextBox.Location = new System.Drawing.Point(664, 42);
        row1Column5TextBox.Name = ResourceStrings.LookupString(25427);
        row1Column5TextBox.Size = new System.Drawing.Size(102, 20);
        row1Column5TextBox.TabIndex = 11;
        // 
        // column3Label
        // 
        structuresExtender.SetAttributeName(column3Label, null);
        structuresExtender.SetAttributeTypeName(column3Label, null);
        column3Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column3Label, null);
        column3Label.Location = new System.Drawing.Point(384, 20);
        column3Label.Name = ResourceStrings.LookupString(25277);
        column3Label.Size = new System.Drawing.Size(92, 13);
        column3Label.TabIndex = 63;
        column3Label.Text = ResourceStrings.LookupString(25269);
        // 
        // column2Label
        // 
        structuresExtender.SetAttributeName(column2Label, null);
        structuresExtender.SetAttributeTypeName(column2Label, null);
        column2Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column2Label, null);
        column2Label.Location = new System.Drawing.Point(279, 20);
        column2Label.Name = ResourceStrings.LookupString(25251);
        column2Label.Size = new System.Drawing.Size(55, 13);
        column2Label.TabIndex = 62;
        column2Label.Text = ResourceStrings.LookupString(25243);
        // 
        // column1Label
        // 
        structuresExtender.SetAttributeName(column1Label, null);
        structuresExtender.SetAttributeTypeName(column1Label, null);
        column1Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(column1Label, null);
        column1Label.Location = new System.Drawing.Point(171, 20);
        column1Label.Name = ResourceStrings.LookupString(25231);
        column1Label.Size = new System.Drawing.Size(57, 13);
        column1Label.TabIndex = 60;
        column1Label.Text = ResourceStrings.LookupString(26755);
        // 
        // materialTextBox
        // 
        structuresExtender.SetAttributeName(materialTextBox, ResourceStrings.LookupString(25222));
        structuresExtender.SetAttributeTypeName(materialTextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(materialTextBox, ResourceStrings.LookupString(27120));
        materialTextBox.Location = new System.Drawing.Point(507, 42);
        materialTextBox.Name = ResourceStrings.LookupString(25222);
        materialTextBox.Size = new System.Drawing.Size(82, 20);
        materialTextBox.TabIndex = 8;
        // 
        // materialButton
        // 
        structuresExtender.SetAttributeName(materialButton, null);
        structuresExtender.SetAttributeTypeName(materialButton, null);
        structuresExtender.SetBindPropertyName(materialButton, null);
        materialButton.Location = new System.Drawing.Point(595, 42);
        materialButton.Name = ResourceStrings.LookupString(25341);
        materialButton.Size = new System.Drawing.Size(27, 20);
        materialButton.TabIndex = 9;
        materialButton.Text = ResourceStrings.LookupString(25322);
        materialButton.UseVisualStyleBackColor = true;
        materialButton.Click += new System.EventHandler(materialButton_Click);
        // 
        // materialCheckBox
        // 
        structuresExtender.SetAttributeName(materialCheckBox, ResourceStrings.LookupString(25222));
        structuresExtender.SetAttributeTypeName(materialCheckBox, null);
        materialCheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(materialCheckBox, null);
        materialCheckBox.Checked = true;
        materialCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(materialCheckBox, true);
        materialCheckBox.Location = new System.Drawing.Point(487, 45);
        materialCheckBox.Name = ResourceStrings.LookupString(25318);
        materialCheckBox.Size = new System.Drawing.Size(15, 14);
        materialCheckBox.TabIndex = 7;
        materialCheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column3CheckBox
        // 
        structuresExtender.SetAttributeName(row1Column3CheckBox, ResourceStrings.LookupString(25301));
        structuresExtender.SetAttributeTypeName(row1Column3CheckBox, null);
        row1Column3CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Column3CheckBox, null);
        row1Column3CheckBox.Checked = true;
        row1Column3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row1Column3CheckBox, true);
        row1Column3CheckBox.Location = new System.Drawing.Point(364, 45);
        row1Column3CheckBox.Name = ResourceStrings.LookupString(25287);
        row1Column3CheckBox.Size = new System.Drawing.Size(15, 14);
        row1Column3CheckBox.TabIndex = 5;
        row1Column3CheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column3TextBox
        // 
        structuresExtender.SetAttributeName(row1Column3TextBox, ResourceStrings.LookupString(25301));
        structuresExtender.SetAttributeTypeName(row1Column3TextBox, ResourceStrings.LookupString(26921));
        structuresExtender.SetBindPropertyName(row1Column3TextBox, ResourceStrings.LookupString(27120));
        row1Column3TextBox.Location = new System.Drawing.Point(384, 42);
        row1Column3TextBox.Name = ResourceStrings.LookupString(25301);
        row1Column3TextBox.Size = new System.Drawing.Size(71, 20);
        row1Column3TextBox.TabIndex = 6;
        // 
        // row1Column2CheckBox
        // 
        structuresExtender.SetAttributeName(row1Column2CheckBox, ResourceStrings.LookupString(25137));
        structuresExtender.SetAttributeTypeName(row1Column2CheckBox, null);
        row1Column2CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Column2CheckBox, null);
        row1Column2CheckBox.Checked = true;
        row1Column2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row1Column2CheckBox, true);
        row1Column2CheckBox.Location = new System.Drawing.Point(259, 45);
        row1Column2CheckBox.Name = ResourceStrings.LookupString(25126);
        row1Column2CheckBox.Size = new System.Drawing.Size(15, 14);
        row1Column2CheckBox.TabIndex = 3;
        row1Column2CheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column2TextBox
        // 
        structuresExtender.SetAttributeName(row1Column2TextBox, ResourceStrings.LookupString(25137));
        structuresExtender.SetAttributeTypeName(row1Column2TextBox, ResourceStrings.LookupString(26949));
        structuresExtender.SetBindPropertyName(row1Column2TextBox, ResourceStrings.LookupString(27120));
        row1Column2TextBox.Location = new System.Drawing.Point(279, 42);
        row1Column2TextBox.Name = ResourceStrings.LookupString(25137);
        row1Column2TextBox.Size = new System.Drawing.Size(57, 20);
        row1Column2TextBox.TabIndex = 4;
        // 
        // row1Label
        // 
        structuresExtender.SetAttributeName(row1Label, null);
        structuresExtender.SetAttributeTypeName(row1Label, null);
        row1Label.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Label, null);
        row1Label.Location = new System.Drawing.Point(25, 45);
        row1Label.Name = ResourceStrings.LookupString(25111);
        row1Label.Size = new System.Drawing.Size(75, 13);
        row1Label.TabIndex = 49;
        row1Label.Text = ResourceStrings.LookupString(25102);
        // 
        // row1Column1CheckBox
        // 
        structuresExtender.SetAttributeName(row1Column1CheckBox, ResourceStrings.LookupString(25214));
        structuresExtender.SetAttributeTypeName(row1Column1CheckBox, null);
        row1Column1CheckBox.AutoSize = true;
        structuresExtender.SetBindPropertyName(row1Column1CheckBox, null);
        row1Column1CheckBox.Checked = true;
        row1Column1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        structuresExtender.SetIsFilter(row1Column1CheckBox, true);
        row1Column1CheckBox.Location = new System.Drawing.Point(151, 45);
        row1Column1CheckBox.Name = ResourceStrings.LookupString(25206);
        row1Column1CheckBox.Size = new System.Drawing.Size(15, 14);
        row1Column1CheckBox.TabIndex = 1;
        row1Column1CheckBox.UseVisualStyleBackColor = true;
        // 
        // row1Column1TextBox
        // 
        structuresExtender.SetAttributeName(row1Column1TextBox, ResourceStrings.LookupString(25214));
        structuresExtender.SetAttributeTypeName(row1Column1TextBox, ResourceStrings.LookupString(28490));
        structuresExtender.SetBindPropertyName(row1Column1TextBox, ResourceStrings.LookupString(27120));
        row1Column1TextBox.Location = new System.Drawing.Point(171, 42);
        row1Column1TextBox.Name = ResourceStrings.LookupString(25214);
        row1Column1TextBox.Size = new System.Drawing.Size(57, 20);
        row1Column1TextBox.TabIndex = 2;
        // 
        // aboutTabPage
        // 
        structuresExtender.SetAttributeName(aboutTabPage, null);
        structuresExtender.SetAttributeTypeName(aboutTabPage, null);
        structuresExtender.SetBindPropertyName(aboutTabPage, null);
        aboutTabPage.Controls.Add(RegisteredLabel);
        aboutTabPage.Controls.Add(HeaderLaberl);
        aboutTabPage.Controls.Add(versionCaptionLabel);
        aboutTabPage.Controls.Add(MACLabel);
        aboutTabPage.Controls.Add(productLabel);
        aboutTabPage.Controls.Add(logoPictureBox);
        aboutTabPage.Location = new System.Drawing.Point(4, 22);
        aboutTabPage.Name = ResourceStrings.LookupString(25190);
        aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
        aboutTabPage.Size = new System.Drawing.Size(1100, 401);
        aboutTabPage.TabIndex = 3;
        aboutTabPage.Text = ResourceStrings.LookupString(25183);
        aboutTabPage.UseVisualStyleBackColor = true;
        // 
        // HeaderLaberl
        // 
        structuresExtender.SetAttributeName(HeaderLaberl, null);
        structuresExtender.SetAttributeTypeName(HeaderLaberl, null);
        HeaderLaberl.AutoSize = true;
        structuresExtender.SetBindPropertyName(HeaderLaberl, null);
        HeaderLaberl.Location = new System.Drawing.Point(239, 14);
        HeaderLaberl.Name = ResourceStrings.LookupString(25170);
        HeaderLaberl.Size = new System.Drawing.Size(61, 13);
        HeaderLaberl.TabIndex = 4;
        HeaderLaberl.Text = ResourceStrings.LookupString(25162);
        // 
        // versionCaptionLabel
        // 
        structuresExtender.SetAttributeName(versionCaptionLabel, null);
        structuresExtender.SetAttributeTypeName(versionCaptionLabel, null);
        versionCaptionLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(versionCaptionLabel, null);
        versionCaptionLabel.Location = new System.Drawing.Point(181, 14);
        versionCaptionLabel.Name = ResourceStrings.LookupString(25153);
        versionCaptionLabel.Size = new System.Drawing.Size(52, 13);
        versionCaptionLabel.TabIndex = 3;
        versionCaptionLabel.Text = ResourceStrings.LookupString(25016);
        // 
        // MACLabel
        // 
        structuresExtender.SetAttributeName(MACLabel, null);
        structuresExtender.SetAttributeTypeName(MACLabel, null);
        MACLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(MACLabel, null);
        MACLabel.Location = new System.Drawing.Point(102, 14);
        MACLabel.Name = ResourceStrings.LookupString(25006);
        MACLabel.Size = new System.Drawing.Size(21, 13);
        MACLabel.TabIndex = 2;
        MACLabel.Text = ResourceStrings.LookupString(24997);
        // 
        // productLabel
        // 
        structuresExtender.SetAttributeName(productLabel, null);
        structuresExtender.SetAttributeTypeName(productLabel, null);
        productLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(productLabel, null);
        productLabel.Location = new System.Drawing.Point(32, 14);
        productLabel.Name = ResourceStrings.LookupString(24992);
        productLabel.Size = new System.Drawing.Size(64, 13);
        productLabel.TabIndex = 1;
        productLabel.Text = ResourceStrings.LookupString(24987);
        // 
        // logoPictureBox
        // 
        structuresExtender.SetAttributeName(logoPictureBox, null);
        structuresExtender.SetAttributeTypeName(logoPictureBox, null);
        structuresExtender.SetBindPropertyName(logoPictureBox, null);
        logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(24972))));
        logoPictureBox.Location = new System.Drawing.Point(15, 30);
        logoPictureBox.Name = ResourceStrings.LookupString(25082);
        logoPictureBox.Size = new System.Drawing.Size(155, 155);
        logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        logoPictureBox.TabIndex = 0;
        logoPictureBox.TabStop = false;
        // 
        // saveLoad
        // 
        structuresExtender.SetAttributeName(saveLoad, null);
        structuresExtender.SetAttributeTypeName(saveLoad, null);
        saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        structuresExtender.SetBindPropertyName(saveLoad, null);
        saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
        saveLoad.HelpKeyword = "";
        saveLoad.HelpUrl = "";
        saveLoad.Location = new System.Drawing.Point(3, 3);
        saveLoad.Name = ResourceStrings.LookupString(25070);
        saveLoad.SaveAsText = "";
        saveLoad.Size = new System.Drawing.Size(1108, 43);
        saveLoad.TabIndex = 0;
        // 
        // spareTableLayoutPanel
        // 
        structuresExtender.SetAttributeName(spareTableLayoutPanel, null);
        structuresExtender.SetAttributeTypeName(spareTableLayoutPanel, null);
        structuresExtender.SetBindPropertyName(spareTableLayoutPanel, null);
        spareTableLayoutPanel.ColumnCount = 4;
        spareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        spareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        spareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        spareTableLayoutPanel.Name = ResourceStrings.LookupString(25060);
        spareTableLayoutPanel.RowCount = 8;
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        spareTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
        spareTableLayoutPanel.TabIndex = 0;
        // 
        // materialGetTimer
        // 
        materialGetTimer.Interval = 500;
        materialGetTimer.Tick += new System.EventHandler(materialGetTimer_Tick);
        // 
        // RegisteredLabel
        // 
        structuresExtender.SetAttributeName(RegisteredLabel, null);
        structuresExtender.SetAttributeTypeName(RegisteredLabel, null);
        RegisteredLabel.AutoSize = true;
        structuresExtender.SetBindPropertyName(RegisteredLabel, null);
        RegisteredLabel.Location = new System.Drawing.Point(333, 14);
        RegisteredLabel.Name = ResourceStrings.LookupString(25042);
        RegisteredLabel.Size = new System.Drawing.Size(0, 13);
        RegisteredLabel.TabIndex = 5;
        // 
        // CSTimberRoofPanelNetm025Form
        // 
        structuresExtender.SetAttributeName(this, null);
        structuresExtender.SetAttributeTypeName(this, null);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        structuresExtender.SetBindPropertyName(this, null);
        this.ClientSize = new System.Drawing.Size(1114, 517);
        this.Controls.Add(mainTableLayoutPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.LookupString(25029))));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.Name = ResourceStrings.LookupString(24888);
        this.Text = ResourceStrings.LookupString(24861);
        this.Load += new System.EventHandler(CSTimberRoofPanelNetm025Form_Load);
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CSTimberRoofPanelNetm025Form_KeyPress);
        mainTableLayoutPanel.ResumeLayout(false);
        tabControl.ResumeLayout(false);
        parametersTabPage.ResumeLayout(false);
        parametersTabPage.PerformLayout();
        timberGroupBox.ResumeLayout(false);
        timberGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(panelPictureBox)).EndInit();
        attributesTabPage.ResumeLayout(false);
        attributesTabPage.PerformLayout();
        aboutTabPage.ResumeLayout(false);
        aboutTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
        this.ResumeLayout(false);
    }

        /// <summary>
        /// The catalog material list is kept in a static field, so it is shared by all instances
        /// and read at most once while it stays non-null.
        /// </summary>
        internal class MaterialDialog
        {
            /// <summary>
            /// Returns the material picked in the selection form only when the form closes with OK;
            /// otherwise it returns oldMaterial.
            /// </summary>
            public string GetMaterial(string oldMaterial)
            {
                MaterialSelectionForm dlg = null;
                // A list that came back empty still counts as loaded, so the catalog is not read
                // again.
                if ((materials == null))
                {
                    this.GetMaterials();
                }
                dlg = new MaterialSelectionForm(materials, oldMaterial);
                dlg.ShowDialog();
                string material = oldMaterial;
                if ((dlg.DialogResult == System.Windows.Forms.DialogResult.OK))
                    material = dlg.SelectedMaterial;
                return material;
            }

            /// <summary>
            /// Shows the wait cursor while enumerating the catalog. Null entries are skipped, and
            /// an exception while reading one entry is swallowed so the remaining entries are still
            /// collected.
            /// </summary>
            private void GetMaterials()
            {
                Cursor.Current = Cursors.WaitCursor;
                materials = new List<MaterialItem>();
                CatalogHandler catalogHandler = new CatalogHandler();
                MaterialItemEnumerator enumerator = catalogHandler.GetMaterialItems();
                while (enumerator.MoveNext())
                {
                    try
                    {
                        if (((object)enumerator.Current != null))
                        {
                            materials.Add(enumerator.Current);
                        }

                    }
                    catch
                    {
                    }
                }
                Cursor.Current = Cursors.Default;
            }

            /// <summary>
            /// Static list filled by GetMaterials and shared by every MaterialDialog instance.
            /// </summary>
            static List<MaterialItem> materials;
        }
	}
}
