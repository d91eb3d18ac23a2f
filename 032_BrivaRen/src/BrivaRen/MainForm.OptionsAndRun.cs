/*
 * Builds the renumbering dialog and runs a numbering pass over the open Tekla Structures model.
 * The constructor gives the combo boxes starting selections, disables their dependent text boxes,
 * locates the help file, adds a save/load settings control and hooks the application-exit event.
 * The Read methods copy control state into fields: actions, parsed numbers, UDA rules and rebar
 * settings. RunNumbering acts only on those fields, so they must be filled first. It gathers parts
 * or reinforcements, runs each enabled stage in a fixed order with a cancellation check per item,
 * and commits the model once at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

namespace BrivaRen
{
    public partial class MainForm : ApplicationFormBase
    {
        /// <summary>
        /// Holds punctuation marks and the ten digits 0–9. Being an instance field, each form owns
        /// its own array.
        /// </summary>
        private char[] Delimiters = new char[] { '_', '-', '.', '/', '*', '#', '&', ',', ';', ':', '=', '+', '[', '{', '(', ']', '}', ')', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        /// <summary>
        /// Every setup step sits inside one try block. If any step throws, the steps after it are
        /// skipped and the form can open only partly initialised; the error is shown as a message
        /// instead of escaping the constructor.
        /// </summary>
        public MainForm()
        {
            try
            {
                this.InitializeComponent();
                // The UIPosition instance is not kept; only its constructor's side effects on this
                // form are used.
                new pelnovel.UIPosition(this);
                this.extraLabelH.Text = pelnovel.Constants.GetTSVersion();
                this.extraLabelJ.Text = EmbeddedPayloadLoader.LookupCachedString(24308);
                // Must run before the save/load control is created, because it fills suffixText,
                // which that control's constructor receives.
                this.LoadLanguage();
                // Selection combos start at their first entry, so by default the run works on
                // selected parts, does not renumber, and leaves prefixes and start numbers
                // unchanged.
                this.partNumberCombo.SelectedIndex = 0;
                this.partStepCombo.SelectedIndex = 0;
                this.firstCombo.SelectedIndex = 0;
                // Text boxes tied to a combo start disabled, so their default contents are not
                // edited until the related option is chosen.
                this.firstCustomText.Enabled = false;
                this.partPositionCombo.SelectedIndex = 0;
                this.partUdaTextBox.Enabled = false;
                this.partStartCombo.SelectedIndex = 0;
                this.partSeparatorTextBox.Enabled = false;
                this.fourthCombo.SelectedIndex = 0;
                this.fourthCustomText.Enabled = false;
                this.partIncrementCombo.SelectedIndex = 0;
                this.partComboA.SelectedIndex = 0;
                this.partComboB.SelectedIndex = 0;
                this.rebarModeCombo.SelectedIndex = 0;
                this.comboH.SelectedIndex = 0;
                this.comboI.SelectedIndex = 0;
                // The UDA rule combos start at index 1. ReadUdaSettings treats only index 0 as
                // "set", so every UDA rule starts switched off; for example prefixValueCombo at 1
                // gives firstOption.IsSet false.
                this.prefixValueCombo.SelectedIndex = 1;
                this.weldValueCombo.SelectedIndex = 0;
                this.startTypeCombo.SelectedIndex = 1;
                this.weldPropertyCombo.SelectedIndex = 0;
                this.prefixTypeCombo.SelectedIndex = 1;
                this.weldSettingCombo.SelectedIndex = 0;
                this.startValueCombo.SelectedIndex = 1;
                this.weldUdaCombo.SelectedIndex = 0;
                this.phaseCombo.SelectedIndex = 1;
                this.weldScopeCombo.SelectedIndex = 0;
                this.positionCombo.SelectedIndex = 1;
                this.weldModeCombo.SelectedIndex = 0;
                this.fifthCombo.SelectedIndex = 1;
                this.miscComboB.SelectedIndex = 0;
                this.miscComboC.SelectedIndex = 1;
                this.miscComboD.SelectedIndex = 0;
                this.eighthCombo.SelectedIndex = 1;
                this.eighthDetailCombo.SelectedIndex = 0;
                this.miscComboG.SelectedIndex = 1;
                this.miscComboH.SelectedIndex = 0;
                // Position option index 0. The range and rebar number boxes below start disabled,
                // so ReadPositionSettings reads them as -1 until values are typed.
                this.extraComboA.SelectedIndex = 0;
                this.extraTextBoxE.Enabled = false;
                this.extraTextBoxD.Enabled = false;
                this.eleventhText.Enabled = false;
                this.extraTextBoxC.Enabled = false;
                this.extraTextBoxA.Enabled = false;
                this.eleventhCombo.SelectedIndex = 0;
                this.fifteenthText.Enabled = false;
                // The rebar prefix combos start both at index 0 and disabled.
                this.summaryComboB.SelectedIndex = 0;
                this.summaryComboB.Enabled = false;
                this.fourteenthCombo.SelectedIndex = 0;
                this.fourteenthCombo.Enabled = false;
                this.summaryComboC.SelectedIndex = 0;
                this.summaryComboC.Enabled = false;
                // Must run before the save/load control is configured, because that control copies
                // helpProvider.HelpNamespace, which this call fills in.
                this.SetHelpFile();
                // The settings file name is fixed, so saved option sets are listed under that name
                // for the current language.
                this.saveLoadControl = new TeklaControls.TeklaSaveLoadControl("CS_Write_Numbering_Results_Into_UDA_(RENTEREN).xml", this.suffixText);
                this.saveLoadControl.Dock = DockStyle.Top;
                this.saveLoadControl.Name = "fileHandlingUC";
                this.saveLoadControl.TabIndex = 1;
                this.saveLoadControl.PathToHelpFile = this.helpProvider.HelpNamespace;
                this.Controls.Add(this.saveLoadControl);
                // The file list is filled after the control has been added to the form's controls.
                this.saveLoadControl.InitializeFileList();
                // These delegates let RunNumbering show messages through Invoke, so the message
                // box is created on the form's own thread.
                this.showExceptionDialog = new DelegateShowExceptionDialog(this.ShowExceptionDialog);
                this.showMessageHandler = new DelegateShowMessageBox(this.ShowMessageBox);
                // The colour of each icon's top-left pixel becomes transparent, so the icon's
                // background colour disappears. The change is made in place on the PictureBox
                // images.
                Bitmap erIcon = (Bitmap)helpPicture.Image;
                erIcon.MakeTransparent(erIcon.GetPixel(0, 0));
                Bitmap waIcon = (Bitmap)miscPicture.Image;
                waIcon.MakeTransparent(waIcon.GetPixel(0, 0));
                // Exit-event registration and localization come last, so a failure in either still
                // leaves the controls configured above.
                this.RegisterTeklaEvents();
                this.LocalizeUi();
            }
            catch (Exception ex)
            {
                // Error text is the exception message, a fixed separator string and the stack
                // trace.
                this.ShowMessageBox(ex.Message + EmbeddedPayloadLoader.LookupCachedString(24234) + ex.StackTrace);
            }
        }

        /// <summary>
        /// Subscribes to the host's exit event. Any failure is swallowed, which leaves the form
        /// without the exit hook but still usable.
        /// </summary>
        private void RegisterTeklaEvents()
        {
            try
            {
                // The Events object is kept in a field, so UnRegisterTeklaEvents can later
                // unregister the same instance.
                this.modelEvents = new Tekla.Structures.Model.Events();
                this.modelEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.OnTeklaStructuresExit);
                this.modelEvents.Register();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If registration never succeeded, or modelEvents is null, the exception is swallowed and
        /// nothing is unregistered.
        /// </summary>
        public void UnRegisterTeklaEvents()
        {
            try
            {
                this.modelEvents.UnRegister();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the whole application when the host application exits, so the dialog does not
        /// outlive its model.
        /// </summary>
        private void OnTeklaStructuresExit()
        {
            Application.Exit();
        }

        /// <summary>
        /// Searches three places in turn for the help file: XSDATADIR, then BIN_PROGRAM_DATADIR,
        /// then a Help folder under MS_INSTALLDIR. The first path that exists wins; if none exists
        /// the help provider is left untouched.
        /// </summary>
        private void SetHelpFile()
        {
            Model model = new Model();
            string dataFolder = string.Empty;
            bool hasValue = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSDATADIR", ref dataFolder);
            string PathInHelpFile = Path.Combine(dataFolder, EmbeddedPayloadLoader.LookupCachedString(24251));
            if (!File.Exists(PathInHelpFile))
            {
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("BIN_PROGRAM_DATADIR", ref dataFolder);
                PathInHelpFile = Path.Combine(dataFolder, EmbeddedPayloadLoader.LookupCachedString(24251));
            }
            // Each fallback overwrites dataFolder through ref, so the path is rebuilt from the
            // latest option value only.
            if (!File.Exists(PathInHelpFile))
            {
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("MS_INSTALLDIR", ref dataFolder);
                PathInHelpFile = Path.Combine(dataFolder, "Help");
                PathInHelpFile = Path.Combine(PathInHelpFile, EmbeddedPayloadLoader.LookupCachedString(24251));
            }
            if (!File.Exists(PathInHelpFile))
            {
                return;
            }
            // The help provider opens the topic named by the keyword in this file whenever help is
            // asked for on the form.
            this.helpProvider.HelpNamespace = PathInHelpFile;
            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.helpProvider.SetHelpKeyword(this, "CS_Write_Numbering_Results_Into_UDA_(RENTEREN)");
            this.helpProvider.SetShowHelp(this, true);
        }

        /// <summary>
        /// Stores the host's current language in suffixText, which the save/load control is then
        /// given.
        /// </summary>
        private void LoadLanguage()
        {
            this.suffixText = TeklaControls.Language.GetTeklaStructuresLanguage();
        }

        /// <summary>
        /// Loads one language file from a folder given by an advanced option, applies it to the
        /// form's controls, and also loads it into the base class's localization, which GetText
        /// later reads for messages.
        /// </summary>
        private void LocalizeUi()
        {
            string languageFile = string.Empty;
            Dialogs.SetSettings(string.Empty);
            base.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(EmbeddedPayloadLoader.LookupCachedString(22512));
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(EmbeddedPayloadLoader.LookupCachedString(22407), ref languageFile);
            languageFile = Path.Combine(languageFile, EmbeddedPayloadLoader.LookupCachedString(24121));
            LocalizeForm.Localization.LoadFile(languageFile);
            LocalizeForm.Localization.Localize(this);
            base.Localization.LoadFile(languageFile);
            // Set after Localize(this) has run, so the protected version text replaces whatever
            // localization wrote to this label.
            this.summaryLabelB.Text = pelnovel.Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Turns the numbering controls into fields. Each combo index is cast to its enum only when
        /// Enum.IsDefined confirms it; otherwise the field keeps its NoAction default. For example,
        /// index -1 (no selection) gives NoAction.
        /// </summary>
        private void ReadNumberingOptions()
        {
            // Index 0 gives selected parts and 1 gives all parts; any other index, including -1,
            // gives selected reinforcements.
            if (this.partNumberCombo.SelectedIndex == 0)
            {
                this.numberingMode = AppStrings.ListOrder.SelectedParts;
            }
            else if (this.partNumberCombo.SelectedIndex == 1)
            {
                this.numberingMode = AppStrings.ListOrder.AllParts;
            }
            else
            {
                this.numberingMode = AppStrings.ListOrder.SelectedReinforcements;
            }
            this.isRunning = (this.partStepCombo.SelectedIndex == 1);
            this.partPrefixAction = AppStrings.PrefixAction.NoAction;
            if (Enum.IsDefined(typeof(AppStrings.PrefixAction), this.firstCombo.SelectedIndex))
            {
                this.partPrefixAction = (AppStrings.PrefixAction)this.firstCombo.SelectedIndex;
            }
            this.partPrefixText = this.firstCustomText.Text;
            this.assemblyPrefixAction = AppStrings.PrefixAction.NoAction;
            if (Enum.IsDefined(typeof(AppStrings.PrefixAction), this.partPositionCombo.SelectedIndex))
            {
                this.assemblyPrefixAction = (AppStrings.PrefixAction)this.partPositionCombo.SelectedIndex;
            }
            this.assemblyPrefixText = this.partUdaTextBox.Text;
            this.partStartAction = AppStrings.StartNumberAction.NoAction;
            if (Enum.IsDefined(typeof(AppStrings.StartNumberAction), this.partStartCombo.SelectedIndex))
            {
                this.partStartAction = (AppStrings.StartNumberAction)this.partStartCombo.SelectedIndex;
            }
            // TryParse writes straight into partStartValue and leaves 0 on failure. Empty text
            // with AddValue becomes 0 and with MakeEqualTo becomes 1, and the box is refilled.
            // Empty text with NoAction stays 0 and empty. Non-numeric text such as "abc" becomes 0
            // and the box is reset.
            string text = this.partSeparatorTextBox.Text;
            bool parsed = int.TryParse(text, NumberStyles.Integer, null, out this.partStartValue);
            if (!parsed && text.Length == 0)
            {
                if (this.partStartAction == AppStrings.StartNumberAction.AddValue)
                {
                    this.partStartValue = 0;
                    this.partSeparatorTextBox.Text = EmbeddedPayloadLoader.LookupCachedString(21281);
                }
                else if (this.partStartAction == AppStrings.StartNumberAction.MakeEqualTo)
                {
                    this.partStartValue = 1;
                    this.partSeparatorTextBox.Text = EmbeddedPayloadLoader.LookupCachedString(21441);
                }
            }
            else if (!parsed && text.Length > 0)
            {
                this.partStartValue = 0;
                this.partSeparatorTextBox.Text = EmbeddedPayloadLoader.LookupCachedString(21281);
            }
            // Same parsing and defaults as the part start value above, read from fourthCustomText
            // into assemblyStartValue.
            this.assemblyStartAction = AppStrings.StartNumberAction.NoAction;
            if (Enum.IsDefined(typeof(AppStrings.StartNumberAction), this.fourthCombo.SelectedIndex))
            {
                this.assemblyStartAction = (AppStrings.StartNumberAction)this.fourthCombo.SelectedIndex;
            }
            text = this.fourthCustomText.Text;
            parsed = int.TryParse(text, NumberStyles.Integer, null, out this.assemblyStartValue);
            if (!parsed && text.Length == 0)
            {
                if (this.assemblyStartAction == AppStrings.StartNumberAction.AddValue)
                {
                    this.assemblyStartValue = 0;
                    this.fourthCustomText.Text = EmbeddedPayloadLoader.LookupCachedString(21281);
                }
                else if (this.assemblyStartAction == AppStrings.StartNumberAction.MakeEqualTo)
                {
                    this.assemblyStartValue = 1;
                    this.fourthCustomText.Text = EmbeddedPayloadLoader.LookupCachedString(21441);
                }
            }
            else if (!parsed && text.Length > 0)
            {
                this.assemblyStartValue = 0;
                this.fourthCustomText.Text = EmbeddedPayloadLoader.LookupCachedString(21281);
            }
            // Index 1 switches on the per-part phase UDA stage in RunNumbering; any other index
            // leaves it off.
            this.applyToParts = (this.partIncrementCombo.SelectedIndex == 1);
        }

        /// <summary>
        /// Index 1 switches on weld numbering. ShouldProcessWelds returns this flag directly.
        /// </summary>
        private void ReadWeldOption()
        {
            this.applyToAssemblies = (this.partComboA.SelectedIndex == 1);
        }

        /// <summary>
        /// These combo indexes are used directly as array indexes with no check, so each combo
        /// needs a selection inside its array's length; -1 would throw. For comboH, index 0 means
        /// No and any other index means Yes.
        /// </summary>
        private void ReadSeriesActions()
        {
            this.phasePrefix = AppStrings.PrefixUdaNames[this.partComboB.SelectedIndex];
            this.phaseSuffix = AppStrings.AllUdaNames[this.rebarModeCombo.SelectedIndex];
            this.weldNumberingMode = this.comboH.SelectedIndex == 0 ? AppStrings.ConfirmChoice.No : AppStrings.ConfirmChoice.Yes;
            this.weldNumberingScope = this.comboI.SelectedIndex == 0 ? AppStrings.RangeMode.All : AppStrings.RangeMode.Range;
        }

        /// <summary>
        /// Fills six UDA rules. Each is set only when its combo is at index 0, takes trimmed text
        /// as its value, and has a String UDA type unless a type combo supplies a defined index.
        /// </summary>
        private void ReadUdaSettings()
        {
            // firstOption and assemblyReportRule have no type combo, so their type is always
            // String.
            this.firstOption.IsSet = (this.prefixValueCombo.SelectedIndex == 0);
            this.firstOption.Value = this.prefixTextBox.Text.Trim();
            this.firstOption.Uda = AppStrings.UdaType.String;

            this.partPrefixRule.IsSet = (this.startTypeCombo.SelectedIndex == 0);
            this.partPrefixRule.Value = this.suffixTextBox.Text.Trim();
            this.partPrefixRule.Uda = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.weldPropertyCombo.SelectedIndex))
            {
                this.partPrefixRule.Uda = (AppStrings.UdaType)this.weldPropertyCombo.SelectedIndex;
            }

            this.partStartNumberRule.IsSet = (this.prefixTypeCombo.SelectedIndex == 0);
            this.partStartNumberRule.Value = this.startTextBox.Text.Trim();
            this.partStartNumberRule.Uda = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.weldSettingCombo.SelectedIndex))
            {
                this.partStartNumberRule.Uda = (AppStrings.UdaType)this.weldSettingCombo.SelectedIndex;
            }

            this.assemblyReportRule.IsSet = (this.startValueCombo.SelectedIndex == 0);
            this.assemblyReportRule.Value = this.stepTextBox.Text.Trim();
            this.assemblyReportRule.Uda = AppStrings.UdaType.String;

            this.assemblyPrefixRule.IsSet = (this.phaseCombo.SelectedIndex == 0);
            this.assemblyPrefixRule.Value = this.separatorTextBox.Text.Trim();
            this.assemblyPrefixRule.Uda = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.weldScopeCombo.SelectedIndex))
            {
                this.assemblyPrefixRule.Uda = (AppStrings.UdaType)this.weldScopeCombo.SelectedIndex;
            }

            this.assemblyStartNumberRule.IsSet = (this.positionCombo.SelectedIndex == 0);
            this.assemblyStartNumberRule.Value = this.formatTextBox.Text.Trim();
            this.assemblyStartNumberRule.Uda = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.weldModeCombo.SelectedIndex))
            {
                this.assemblyStartNumberRule.Uda = (AppStrings.UdaType)this.weldModeCombo.SelectedIndex;
            }
        }

        /// <summary>
        /// Fills four property targets (part, assembly, reinforcement, weld). Each has a target
        /// enum, a trimmed value or name, and a UDA type that defaults to String; the target
        /// defaults to NoAction when its index is not defined.
        /// </summary>
        private void ReadPropertySettings()
        {
            this.firstObjectProperty = AppStrings.ObjectPropertyToSet.NoAction;
            this.firstObjectPropertyValue = this.fifthText.Text.Trim();
            this.partUdaType = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.ObjectPropertyToSet), this.fifthCombo.SelectedIndex))
            {
                this.firstObjectProperty = (AppStrings.ObjectPropertyToSet)this.fifthCombo.SelectedIndex;
            }
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.miscComboB.SelectedIndex))
            {
                this.partUdaType = (AppStrings.UdaType)this.miscComboB.SelectedIndex;
            }
            this.assemblyPropertyTarget = AppStrings.ObjectPropertyToSet.NoAction;
            this.assemblyPropertyName = this.miscTextBoxB.Text.Trim();
            this.assemblyUdaType = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.ObjectPropertyToSet), this.miscComboC.SelectedIndex))
            {
                this.assemblyPropertyTarget = (AppStrings.ObjectPropertyToSet)this.miscComboC.SelectedIndex;
            }
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.miscComboD.SelectedIndex))
            {
                this.assemblyUdaType = (AppStrings.UdaType)this.miscComboD.SelectedIndex;
            }
            this.reinforcementProperty = AppStrings.ObjectPropertyToSet.NoAction;
            this.reinforcementUdaName = this.eighthDetailText.Text.Trim();
            this.reinforcementUdaType = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.ObjectPropertyToSet), this.eighthCombo.SelectedIndex))
            {
                this.reinforcementProperty = (AppStrings.ObjectPropertyToSet)this.eighthCombo.SelectedIndex;
            }
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.eighthDetailCombo.SelectedIndex))
            {
                this.reinforcementUdaType = (AppStrings.UdaType)this.eighthDetailCombo.SelectedIndex;
            }
            this.weldProperty = AppStrings.WeldPropertyToSet.NoAction;
            this.weldPropertyValue = this.miscTextBoxD.Text.Trim();
            this.weldPropertyUdaType = AppStrings.UdaType.String;
            if (Enum.IsDefined(typeof(AppStrings.WeldPropertyToSet), this.miscComboG.SelectedIndex))
            {
                this.weldProperty = (AppStrings.WeldPropertyToSet)this.miscComboG.SelectedIndex;
            }
            if (Enum.IsDefined(typeof(AppStrings.UdaType), this.miscComboH.SelectedIndex))
            {
                this.weldPropertyUdaType = (AppStrings.UdaType)this.miscComboH.SelectedIndex;
            }
        }

        /// <summary>
        /// Reads the position option and four whole-number boxes. If the option index is not
        /// defined, the type is the enum's zero value.
        /// </summary>
        private void ReadPositionSettings()
        {
            this.positionType = default(AppStrings.PositionType);
            if (Enum.IsDefined(typeof(AppStrings.PositionType), this.extraComboA.SelectedIndex))
            {
                this.positionType = (AppStrings.PositionType)this.extraComboA.SelectedIndex;
            }
            // Empty or non-integer text becomes -1 and the box is cleared. For example, "12a"
            // gives -1 and an empty box. A typed "-1" parses to the same -1, so it cannot be told
            // apart from a missing value.
            string text = this.extraTextBoxE.Text;
            if (!int.TryParse(text, NumberStyles.Integer, null, out this.rebarStart))
            {
                this.rebarStart = -1;
                this.extraTextBoxE.Text = "";
            }
            text = this.extraTextBoxD.Text;
            if (!int.TryParse(text, NumberStyles.Integer, null, out this.rangeFrom))
            {
                this.rangeFrom = -1;
                this.extraTextBoxD.Text = "";
            }
            text = this.eleventhText.Text;
            if (!int.TryParse(text, NumberStyles.Integer, null, out this.rangeTo))
            {
                this.rangeTo = -1;
                this.eleventhText.Text = "";
            }
            text = this.extraTextBoxC.Text;
            if (!int.TryParse(text, NumberStyles.Integer, null, out this.rebarIndex))
            {
                this.rebarIndex = -1;
                this.extraTextBoxC.Text = "";
            }
            this.positionValue = this.extraTextBoxA.Text.Trim();
        }

        /// <summary>
        /// Unlike the other text settings, rebarUdaName is not trimmed, so leading or trailing
        /// spaces reach the report-property lookup as typed.
        /// </summary>
        private void ReadRebarActionSettings()
        {
            this.rebarAction = AppStrings.RebarAction.NoAction;
            if (Enum.IsDefined(typeof(AppStrings.RebarAction), this.eleventhCombo.SelectedIndex))
            {
                this.rebarAction = (AppStrings.RebarAction)this.eleventhCombo.SelectedIndex;
            }
            this.rebarUdaName = this.fifteenthText.Text;
            // If the combo index is not defined, the existing rebar prefix is kept.
            this.rebarsAction = AppStrings.RebarsAction.Keep;
            if (Enum.IsDefined(typeof(AppStrings.RebarsAction), this.summaryComboB.SelectedIndex))
            {
                this.rebarsAction = (AppStrings.RebarsAction)this.summaryComboB.SelectedIndex;
            }
            // Both lookups index AllUdaNames directly, so each combo needs a selection inside the
            // array.
            this.rebarsUdaName = AppStrings.AllUdaNames[this.fourteenthCombo.SelectedIndex];
            this.rebarsPrefix = AppStrings.AllUdaNames[this.summaryComboC.SelectedIndex];
        }

        /// <summary>
        /// Builds a new numbering-series prefix for every bar in reinforcements: prefixText +
        /// actionValue + suffixString. prefixText and suffixString are the last character of the
        /// two chosen names. partIndex is the owning part's position in partItems, or -1 when bars
        /// were selected directly.
        /// </summary>
        private void ApplyRebarNumbering(int partIndex)
        {
            string actionValue = string.Empty;
            string prefixText = string.Empty;
            string suffixString = string.Empty;
            // CleanUp keeps every piece empty and bypasses the Keep rule below, so the resulting
            // prefix is "".
            if (this.rebarAction == AppStrings.RebarAction.CleanUp)
            {
                actionValue = string.Empty;
            }
            if (this.rebarAction != AppStrings.RebarAction.CleanUp && this.rebarAction != AppStrings.RebarAction.NoAction)
            {
                // A name equal to the cached placeholder string adds no character. Otherwise only
                // its final character is used; for example a name "ABC" contributes "C".
                if (this.rebarsUdaName != EmbeddedPayloadLoader.LookupCachedString(20483))
                {
                    int lastIndex = this.rebarsUdaName.Length - 1;
                    prefixText = this.rebarsUdaName.Substring(lastIndex, 1);
                }
                if (this.rebarsPrefix != EmbeddedPayloadLoader.LookupCachedString(20483))
                {
                    int lastIndex = this.rebarsPrefix.Length - 1;
                    suffixString = this.rebarsPrefix.Substring(lastIndex, 1);
                }
            }
            if (this.rebarAction == AppStrings.RebarAction.MakeEqualToText)
            {
                actionValue = this.rebarUdaName;
            }
            // With an owning part, its pour phase is read once and shared by all of that part's
            // bars. Select reloads the part from the model before PourPhase is read.
            if (this.rebarAction == AppStrings.RebarAction.AddPourPhase && partIndex >= 0)
            {
                Part father = this.partItems[partIndex].Part;
                father.Select();
                actionValue = father.PourPhase.ToString();
            }
            // Each branch below chooses actionValue for the current bar. MakeEqualToText keeps the
            // single value set above for all bars.
            for (int i = 0; i < this.reinforcements.Count; i++)
            {
                // actionValue is cleared before a phase, storey or UDA value is read, so a bar with no
                // such value gets an empty one.
                if (this.rebarAction == AppStrings.RebarAction.MakeEqualToDiameter)
                {
                    // The three type checks are separate, so whichever matching type is checked
                    // last sets the size.
                    if (this.reinforcements[i] is SingleRebar)
                    {
                        actionValue = (this.reinforcements[i] as SingleRebar).Size;
                    }
                    if (this.reinforcements[i] is BaseRebarGroup)
                    {
                        actionValue = (this.reinforcements[i] as BaseRebarGroup).Size;
                    }
                    if (this.reinforcements[i] is RebarStrand)
                    {
                        actionValue = (this.reinforcements[i] as RebarStrand).Size;
                    }
                }
                else if (this.rebarAction == AppStrings.RebarAction.AddPhaseNumber || this.rebarAction == AppStrings.RebarAction.AddPhaseName)
                {
                    Phase rebarPhase;
                    actionValue = string.Empty;
                    // If the bar is null or GetPhase fails, the value stays empty.
                    if (this.reinforcements[i] != null && this.reinforcements[i].GetPhase(out rebarPhase))
                    {
                        if (this.rebarAction == AppStrings.RebarAction.AddPhaseNumber)
                        {
                            actionValue = rebarPhase.PhaseNumber.ToString();
                        }
                        else
                        {
                            actionValue = rebarPhase.PhaseName;
                        }
                    }
                }
                else if (this.rebarAction == AppStrings.RebarAction.AddModelOrganiserStorey)
                {
                    actionValue = string.Empty;
                    // The storey comes from the report property of the bar's assembly export
                    // group, read into actionValue by ref.
                    if (this.reinforcements[i] is SingleRebar)
                    {
                        (this.reinforcements[i] as SingleRebar).GetReportProperty("ASSEMBLY.EXPORT_GROUP.STOREY", ref actionValue);
                    }
                    if (this.reinforcements[i] is BaseRebarGroup)
                    {
                        (this.reinforcements[i] as BaseRebarGroup).GetReportProperty("ASSEMBLY.EXPORT_GROUP.STOREY", ref actionValue);
                    }
                    if (this.reinforcements[i] is RebarStrand)
                    {
                        (this.reinforcements[i] as RebarStrand).GetReportProperty("ASSEMBLY.EXPORT_GROUP.STOREY", ref actionValue);
                    }
                }
                else if (this.rebarAction == AppStrings.RebarAction.AddRebarUDA)
                {
                    actionValue = string.Empty;
                    this.reinforcements[i].GetReportProperty(this.rebarUdaName, ref actionValue);
                }
                else if (partIndex < 0 && this.rebarAction == AppStrings.RebarAction.AddPourPhase)
                {
                    if (this.reinforcements[i].Father is Part)
                    {
                        Part father = this.reinforcements[i].Father as Part;
                        father.Select();
                        actionValue = father.PourPhase.ToString();
                    }
                    else
                    {
                        actionValue = string.Empty;
                    }
                }
                // Worked example: existing prefix "R", name character "C", value "12" and no
                // suffix character give "C12". With Keep this becomes "RC12".
                string prefixTextNumber = prefixText + actionValue + suffixString;
                // With Keep, any action other than CleanUp adds onto the existing prefix. Under
                // NoAction this leaves the prefix unchanged, while other rebar prefix choices
                // clear it.
                if (this.rebarsAction == AppStrings.RebarsAction.Keep && this.rebarAction != AppStrings.RebarAction.CleanUp)
                {
                    prefixTextNumber = this.reinforcements[i].NumberingSeries.Prefix + prefixTextNumber;
                }
                this.reinforcements[i].NumberingSeries.Prefix = prefixTextNumber;
                // For RebarMesh objects the prefix is set on the object, but Modify is not called
                // for them.
                if (!(this.reinforcements[i] is RebarMesh))
                {
                    this.reinforcements[i].Modify();
                }
            }
        }

        /// <summary>
        /// Runs the whole numbering pass from the fields filled by the Read methods. Stages run in
        /// a fixed order, and changes are committed only if the run reaches the end without
        /// cancellation.
        /// </summary>
        private void RunNumbering()
        {
            int sleepingTime = 500;
            System.Threading.Thread.Sleep(sleepingTime);
            // Each run starts from a new Model connection, empty lists and zeroed counters, so
            // nothing from an earlier run is carried over.
            this.model = new Model();
            this.partItems = new List<PartItem>();
            this.reinforcements = new List<Reinforcement>();
            this.numberStep = 0;
            this.startNumber = 0;
            this.phaseIndex = 0;
            this.counter = 0;
            if (this.numberingMode == AppStrings.ListOrder.SelectedParts)
            {
                this.SelectParts();
                // An empty selection produces a message unless the user cancelled picking. The
                // message goes through Invoke so it is shown on the form's thread.
                if (this.partItems.Count == 0 && !m_UserClickedCancelButton)
                {
                    this.Invoke(this.showMessageHandler, base.Localization.GetText(AppStrings.PhaseUdaName));
                }
            }
            else if (this.numberingMode == AppStrings.ListOrder.AllParts)
            {
                this.LoadAllParts();
            }
            else if (this.numberingMode == AppStrings.ListOrder.SelectedReinforcements)
            {
                this.SelectReinforcements();
                if (this.reinforcements.Count == 0 && !m_UserClickedCancelButton)
                {
                    this.Invoke(this.showMessageHandler, base.Localization.GetText(AppStrings.PrefixUdaName));
                }
            }
            // With neither parts nor reinforcements there is nothing to do, and the method returns
            // without committing.
            if (this.partItems.Count < 1 && this.reinforcements.Count < 1)
            {
                return;
            }
            // Assemblies are loaded only under this check. The assembly stage and the progress
            // count test the same condition before they touch assemblyItems.
            if (this.ValidateObjectProperties())
            {
                this.assemblyItems = new List<AssemblyInfo>();
                this.LoadAssemblies();
            }
            // Must come after collection, because the step count depends on how many parts and
            // welds exist.
            this.CountProgressSteps();
            if (this.isRunning)
            {
                this.numberRecords = new List<NumberRecord>();
                // AssignNumbers runs once before the per-part loop, and its result is kept in
                // lastNumber.
                this.lastNumber = this.AssignNumbers();
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    // Each per-part loop checks for cancellation before every item and returns at
                    // once, so a cancelled run never reaches CommitChanges at the end.
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.ApplyNumber(i);
                    this.UpdateProgress();
                }
            }
            if (this.partPrefixAction != AppStrings.PrefixAction.NoAction)
            {
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.UpdatePartPrefix(i);
                    this.UpdateProgress();
                }
            }
            if (this.assemblyPrefixAction != AppStrings.PrefixAction.NoAction)
            {
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.UpdateAssemblyPrefix(i);
                    this.UpdateProgress();
                }
            }
            if (this.partStartAction != AppStrings.StartNumberAction.NoAction || this.assemblyStartAction != AppStrings.StartNumberAction.NoAction)
            {
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.UpdateStartNumbers(i);
                    this.UpdateProgress();
                }
            }
            // Runs once, after the prefix and start-number updates, whenever any of those four
            // actions is enabled.
            if (this.partPrefixAction != AppStrings.PrefixAction.NoAction || this.assemblyPrefixAction != AppStrings.PrefixAction.NoAction || this.partStartAction != AppStrings.StartNumberAction.NoAction || this.assemblyStartAction != AppStrings.StartNumberAction.NoAction)
            {
                this.ApplyNumbering();
            }
            if (this.applyToParts)
            {
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.SetPhaseUda(i);
                    this.UpdateProgress();
                }
            }
            if (this.ShouldProcessUdas())
            {
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.ApplyRulesToPart(i);
                    this.UpdateProgress();
                }
            }
            if (this.ShouldProcessWelds())
            {
                this.NumberWelds();
            }
            // Walks assemblyItems, which was loaded earlier under the same condition.
            if (this.ValidateObjectProperties())
            {
                for (int i = 0; i < this.assemblyItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.ApplyAssemblyValues(i);
                }
            }
            if (this.ValidatePosition())
            {
                for (int i = 0; i < this.partItems.Count; i++)
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    this.WriteSplitUda(i);
                    this.UpdateProgress();
                }
            }
            // In the part modes the reinforcement list is rebuilt for each part from
            // CollectAssemblyParts, and the part's index is passed so its pour phase can be used.
            // In selected-reinforcement mode the list gathered at the start is processed once with
            // -1.
            if (this.ValidateRebarAction())
            {
                this.reinforcementIds = new List<int>();
                this.sourceIds = new List<int>();
                if (this.numberingMode != AppStrings.ListOrder.SelectedReinforcements)
                {
                    for (int i = 0; i < this.partItems.Count; i++)
                    {
                        this.reinforcements = new List<Reinforcement>();
                        if (this.CheckCancellationPending())
                        {
                            return;
                        }
                        this.CollectAssemblyParts(this.partItems[i].Part);
                        if (this.reinforcements != null && this.reinforcements.Count > 0)
                        {
                            this.ApplyRebarNumbering(i);
                        }
                        this.UpdateProgress();
                    }
                }
                else
                {
                    if (this.CheckCancellationPending())
                    {
                        return;
                    }
                    if (this.reinforcements != null && this.reinforcements.Count > 0)
                    {
                        this.ApplyRebarNumbering(-1);
                    }
                    this.UpdateProgress();
                }
            }

            // A last cancellation check guards the single commit of all changes made during the
            // run.
            if (this.CheckCancellationPending())
            {
                return;
            }
            this.model.CommitChanges();

            System.Threading.Thread.Sleep(250);
        }

        /// <summary>
        /// Adds to startNumber the step count of each enabled stage. Example: AllParts with
        /// renumbering and a part prefix action on 10 parts gives 20 + 10 + 10 (the shared
        /// numbering step) = 40.
        /// </summary>
        private void CountProgressSteps()
        {
            if (this.isRunning)
            {
                if (this.numberingMode == AppStrings.ListOrder.AllParts)
                {
                    this.startNumber += this.partItems.Count * 2;
                }
                else if (this.numberingMode == AppStrings.ListOrder.SelectedParts)
                {
                    // For selected parts this counts every Part in the model plus the selected
                    // parts.
                    ModelObjectEnumerator modelObjectEnum = this.model.GetModelObjectSelector().GetAllObjectsWithType(new Type[] { typeof(Part) });
                    this.startNumber += modelObjectEnum.GetSize() + this.partItems.Count;
                }
            }
            if (this.partPrefixAction != AppStrings.PrefixAction.NoAction)
            {
                this.startNumber += this.partItems.Count;
            }
            if (this.assemblyPrefixAction != AppStrings.PrefixAction.NoAction)
            {
                this.startNumber += this.partItems.Count;
            }
            if (this.partStartAction != AppStrings.StartNumberAction.NoAction || this.assemblyStartAction != AppStrings.StartNumberAction.NoAction)
            {
                this.startNumber += this.partItems.Count;
            }
            if (this.partPrefixAction != AppStrings.PrefixAction.NoAction || this.assemblyPrefixAction != AppStrings.PrefixAction.NoAction || this.partStartAction != AppStrings.StartNumberAction.NoAction || this.assemblyStartAction != AppStrings.StartNumberAction.NoAction)
            {
                this.startNumber += this.partItems.Count;
            }
            if (this.applyToParts)
            {
                this.startNumber += this.partItems.Count;
            }
            if (this.ShouldProcessUdas())
            {
                this.startNumber += this.partItems.Count;
            }
            if (this.ShouldProcessWelds())
            {
                // For welds this counts all Weld and PolygonWeld objects plus twice the part
                // count, and one more part count when the scope is Range.
                ModelObjectEnumerator modelObjectEnum = this.model.GetModelObjectSelector().GetAllObjectsWithType(new Type[] { typeof(Weld), typeof(PolygonWeld) });
                this.startNumber += modelObjectEnum.GetSize() + this.partItems.Count + this.partItems.Count;
                if (this.weldNumberingScope == AppStrings.RangeMode.Range)
                {
                    this.startNumber += this.partItems.Count;
                }
            }
            // Adds the part count of every loaded assembly.
            if (this.ValidateObjectProperties())
            {
                for (int i = 0; i < this.assemblyItems.Count; i++)
                {
                    this.startNumber += this.assemblyItems[i].Parts.Count;
                }
            }
        }

        /// <summary>
        /// True when any stage that renumbers or changes prefixes, start numbers or the phase UDA
        /// is enabled. UDA rules and welds are not considered.
        /// </summary>
        private bool ShouldProcessNumbering()
        {
            bool retVal = false;
            if (this.isRunning)
            {
                retVal = true;
            }
            if (this.partPrefixAction != AppStrings.PrefixAction.NoAction)
            {
                retVal = true;
            }
            if (this.assemblyPrefixAction != AppStrings.PrefixAction.NoAction)
            {
                retVal = true;
            }
            if (this.partStartAction != AppStrings.StartNumberAction.NoAction || this.assemblyStartAction != AppStrings.StartNumberAction.NoAction)
            {
                retVal = true;
            }
            if (this.applyToParts)
            {
                retVal = true;
            }
            return retVal;
        }

        private bool ShouldProcessWelds()
        {
            return this.applyToAssemblies;
        }

        /// <summary>
        /// True when at least one of the six UDA rules filled by ReadUdaSettings is set.
        /// </summary>
        private bool ShouldProcessUdas()
        {
            bool retVal = false;
            if (this.firstOption.IsSet)
            {
                retVal = true;
            }
            if (this.partPrefixRule.IsSet)
            {
                retVal = true;
            }
            if (this.partStartNumberRule.IsSet)
            {
                retVal = true;
            }
            if (this.assemblyReportRule.IsSet)
            {
                retVal = true;
            }
            if (this.assemblyPrefixRule.IsSet)
            {
                retVal = true;
            }
            if (this.assemblyStartNumberRule.IsSet)
            {
                retVal = true;
            }
            return retVal;
        }

        #region FormSettingDelegates

        /// <summary>
        /// Shows the shared exception dialog modally with the given text and button set.
        /// </summary>
        private void ShowExceptionDialog(string text, ExceptionDialogBox.ExceptionDialogBoxButtons exceptionDialogBoxButtons)
        {
            this.exceptionDialog.SetExceptionTextAndButtons(text, exceptionDialogBoxButtons);
            this.exceptionDialog.ShowDialog();
        }

        /// <summary>
        /// Shows a warning with only an OK button, owned by this form and captioned with its title.
        /// </summary>
        private void ShowMessageBox(string message)
        {
            System.Windows.Forms.MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion FormSettingDelegates
    }
}
