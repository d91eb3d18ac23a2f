/*
 * Builds the Windows Forms dialog on top of the Tekla ApplicationFormBase and draws rebar symbols
 * and associative notes into Tekla drawings. The constructor fills its option arrays, then fills
 * the combo boxes with integer, angle, library and style lists, and ends the process if Tekla
 * cannot be reached. On a button click, ExecuteButtonAction rechecks the connection, builds fresh
 * MySymbol and MyAssociativeNote objects and validates both. It then has one Process method
 * collect parts, views, drawings or reinforcements into the shared TSManager. RunMacroOperations
 * deletes earlier output and draws new output while the drawing message mode is held at BY_COMMIT.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Drawing;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using pelnovel;

namespace CS_Draw_Rebar_Symbols_DR002
{
    public partial class MainForm : ApplicationFormBase
    {

        #region Fields
        private const int WidthLimit = 533;
        private const int HeightLimit = 743;
        private const int MaxCoordinate = 1000000;

        /// <summary>
        /// Created in the constructor after LoadLocalization and before CheckTeklaConnection,
        /// because that check and every later step go through it. It is passed to each MySymbol and
        /// MyAssociativeNote. The Process methods store SelectedParts, SelectedViews,
        /// SelectedDrawings and SelectedReinforcements on it just before RunMacroOperations runs.
        /// </summary>
        private TSManager tsManager;
        /// <summary>
        /// Stays null until the first click that finds a live connection, and is replaced on every
        /// such click. RunMacroOperations skips its deletions and its drawing step while this is
        /// null.
        /// </summary>
        private MySymbol symbolOptions = null;
        private MyAssociativeNote associativeNoteOptions = null;
        /// <summary>
        /// Set in ExecuteButtonAction before validation runs, and exposed through
        /// ActualClickedButton. Until the first click it holds the enum's default value.
        /// </summary>
        private ButtonClickedOptions clickedButton;
        private System.Drawing.Size buttonSize;
        /// <summary>
        /// Each of these option arrays is built in the constructor before InitializeComponent and
        /// CheckTeklaConnection. The populate methods read them, so they must exist before the
        /// combo boxes are filled. This one has four entries.
        /// </summary>
        private string[] alignmentOptions;
        private System.Drawing.Size labelSize;
        /// <summary>
        /// Nine style entries, added to twelve combo boxes by PopulateStyleItems.
        /// </summary>
        private string[] styleOptions;
        private string[] unitOptions;
        private System.Drawing.Size separatorSize;
        /// <summary>
        /// Fourteen colours, each built either from an RGB triple via Color.FromArgb or from a
        /// named system colour.
        /// </summary>
        private System.Drawing.Color[] penColors;
        /// <summary>
        /// Fourteen entries, added to twelve combo boxes by PopulateTextLists.
        /// </summary>
        private string[] lineTypeOptions;
        /// <summary>
        /// Exactly four angles, read by index 0 to 3 in PopulateComboBoxes to build the rotation
        /// item strings.
        /// </summary>
        private double[] rotationAngles;
        private System.Drawing.Size comboSize;
        private string[] sizeOptions;
        private string[] spacingOptions;
        /// <summary>
        /// Backing field of the Localization property, which supplies every message text. It must
        /// be set before the first message, which can already appear inside the constructor through
        /// CheckTeklaConnection.
        /// </summary>
        Localization localizationSource;
        Tekla.Structures.Model.Events modelEvents;
        private readonly object syncLock = new object();

        private System.ComponentModel.IContainer components;
        private TabControl mainTabControl;
        private TabPage generalTab;
        private TabPage symbolTab;
        private Label symbolLabel;
        private Label sizeLabel;
        private ComboBox symbolTypeCombo;
        private ComboBox symbolSizeCombo;
        private ComboBox rotationCombo;
        private ComboBox symbolColorCombo;
        private ComboBox lineTypeCombo;
        private ComboBox symbolLibraryCombo;
        private ComboBox symbolStyleCombo;
        private Label layerLabel;
        private ComboBox layerCombo;
        private Button runButton;
        private Button selectViewsButton;
        private Button selectPartsButton;
        private Label positionLabel;
        private ComboBox positionCombo1;
        private ComboBox positionCombo2;
        private ComboBox positionCombo3;
        private ComboBox positionCombo4;
        private PictureBox previewPictureBox;
        private Label versionLabel;
        private Label statusLabel;
        private Button cancelButton;
        private Label offsetLabel;
        private ComboBox offsetCombo1;
        private ComboBox offsetCombo2;
        private ComboBox offsetCombo3;
        private ComboBox offsetCombo4;
        private TextBox offsetTextBox1;
        private TextBox offsetTextBox2;
        private TextBox offsetTextBox3;
        private TextBox offsetTextBox4;
        private Label spacingLabel;
        private ComboBox spacingCombo1;
        private ComboBox spacingCombo2;
        private ComboBox spacingCombo3;
        private ComboBox spacingCombo4;
        private TabPage dimensionTab;
        private TextBox dimensionTextBox1;
        private Label dimensionLabel;
        private TextBox dimensionTextBox2;
        private TextBox dimensionTextBox3;
        private TextBox dimensionTextBox4;
        private ComboBox dimensionCombo1;
        private ComboBox dimensionCombo2;
        private Label dimensionLabel2;
        private ComboBox dimensionCombo3;
        private ComboBox dimensionCombo4;
        private ComboBox dimensionCombo5;
        private ComboBox dimensionCombo6;
        private ComboBox dimensionCombo7;
        private ComboBox dimensionCombo8;
        private Label dimensionLabel3;
        private Label dimensionLabel4;
        private Button deleteButton;
        private Label noteLabel;
        private ComboBox noteCombo1;
        private ComboBox noteCombo2;
        private ComboBox noteCombo3;
        private ComboBox noteCombo4;
        private Label noteLabel2;
        private Label noteLabel3;
        private Label noteLabel4;
        private Panel notePanel;
        private Panel dimensionPanel;
        private ComboBox noteCombo5;
        private ComboBox noteCombo6;
        private ComboBox noteCombo7;
        private ComboBox noteCombo8;
        private Label noteLabel5;
        private Label noteLabel6;
        private ComboBox noteCombo9;
        private ComboBox noteCombo10;
        private ComboBox noteCombo11;
        private ComboBox noteCombo12;
        private TextBox noteTextBox1;
        private TextBox noteTextBox2;
        private TextBox noteTextBox3;
        private TextBox noteTextBox4;
        private Label textLabel;
        private ComboBox textCombo1;
        private ComboBox textCombo2;
        private ComboBox textCombo3;
        private ComboBox textCombo4;
        private Label textLabel2;
        private ComboBox textCombo5;
        private ComboBox textCombo6;
        private ComboBox textCombo7;
        private ComboBox textCombo8;
        private ComboBox textCombo9;
        private ComboBox textCombo10;
        private ComboBox textCombo11;
        private ComboBox textCombo12;
        private ComboBox textCombo13;
        private ComboBox textCombo14;
        private ComboBox textCombo15;
        private Label textLabel3;
        private ComboBox textCombo16;
        private Label textLabel4;
        private Label textLabel5;
        private Label textLabel6;
        private ComboBox textCombo17;
        private Label textLabel7;
        private Label textLabel8;
        private Label textLabel9;
        private Label textLabel10;
        private Label textLabel11;
        private Label textLabel12;
        private Label textLabel13;
        private Label textLabel14;
        private ComboBox textCombo18;
        private ComboBox textCombo19;
        private ComboBox textCombo20;
        private ComboBox textCombo21;
        private ComboBox textCombo22;
        private ComboBox textCombo23;
        private ComboBox textCombo24;
        private ComboBox textCombo25;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private ComboBox textCombo26;
        private ComboBox textCombo27;
        private ComboBox textCombo28;
        private ComboBox textCombo29;
        private ComboBox textCombo30;
        private ComboBox textCombo31;
        private ComboBox textCombo32;
        private ComboBox textCombo33;
        private ComboBox textCombo34;
        private ComboBox textCombo35;
        private ComboBox textCombo36;
        private ComboBox textCombo37;
        private ComboBox textCombo38;
        private ComboBox textCombo39;
        private ComboBox textCombo40;
        private ComboBox textCombo41;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private Label textLabel15;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private Label textLabel16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private ComboBox textCombo42;
        private ComboBox textCombo43;
        private ComboBox textCombo44;
        private ComboBox textCombo45;
        private Label textLabel17;
        private Label textLabel18;
        private ComboBox textCombo46;
        private ComboBox textCombo47;
        private ComboBox textCombo48;
        private ComboBox textCombo49;
        private Label textLabel19;
        private ComboBox textCombo50;
        private ComboBox textCombo51;
        private ComboBox textCombo52;
        private ComboBox textCombo53;
        private ComboBox textCombo54;
        private ComboBox textCombo55;
        private ComboBox textCombo56;
        private ComboBox textCombo57;
        private ComboBox textCombo58;
        private ComboBox textCombo59;
        private ComboBox textCombo60;
        private ComboBox textCombo61;
        private ComboBox textCombo62;
        private ComboBox textCombo63;
        private ComboBox textCombo64;
        private ComboBox textCombo65;
        private Label textLabel20;
        private Label textLabel21;
        private Label textLabel22;
        private ComboBox applyOptionsComboBox;
        private Label textLabel23;
        private ComboBox bulkOptionsComboBox;
        private Label textLabel24;
        private ComboBox textCombo68;
        private Label textLabel25;
        private ComboBox textCombo69;
        private Label textLabel26;
        private GroupBox settingsGroup;
        private TextBox settingsTextBox1;
        private Label settingsLabel;
        private ComboBox settingsCombo1;
        private Label settingsLabel2;
        private TextBox settingsTextBox2;
        private Label settingsLabel3;
        private ComboBox settingsCombo2;
        private Label settingsLabel4;
        private TabPage settingsTab;
        private Label settingsLabel5;
        private ComboBox settingsCombo3;
        private Label settingsLabel6;
        private ComboBox settingsCombo4;
        private ComboBox settingsCombo5;
        private Label settingsLabel7;
        private ComboBox settingsCombo6;
        private Label settingsLabel8;
        private GroupBox helpGroup;
        private HelpProvider helpProvider;
        private TableLayoutPanel generalLayoutPanel;
        private TableLayoutPanel symbolLayoutPanel;
        private TableLayoutPanel dimensionLayoutPanel;
        private TableLayoutPanel noteLayoutPanel;
        private TableLayoutPanel textLayoutPanel;
        private TableLayoutPanel settingsLayoutPanel;
        private ImageList imageList1;
        private ImageList imageList2;
        private ImageList imageList3;
        private ImageList imageList4;
        private ImageList imageList5;
        private ComboBox comboTextA;
        private ComboBox comboTextB;
        private ComboBox comboTextC;
        private ComboBox comboTextD;
        private ComboBox comboTextE;
        private ComboBox comboTextF;
        private ComboBox comboTextG;
        private ComboBox comboTextH;
        private TableLayoutPanel buttonLayoutPanel;
        private Label tsVersionLabel;
        private Label statusTextLabel;
        private SaveLoad saveLoad;

        #endregion

        /// <summary>
        /// Every message box in this form looks up its text here. A null value would therefore fail
        /// as soon as any error has to be reported.
        /// </summary>
        public Localization Localization
        {
            get { return localizationSource; }
            set { localizationSource = value; }
        }

        /// <summary>
        /// Read-only view of the last mode passed to ExecuteButtonAction. It is stored before
        /// validation and processing, so both can see the mode of the current run.
        /// </summary>
        public ButtonClickedOptions ActualClickedButton
        {
            get { return clickedButton; }
        }

        // This is reaction for button click on form 
        private void ExecuteButtonAction(ButtonClickedOptions clicked)
        {
            // The connection is checked again on every click, not only at start-up. On failure
            // only the error message appears, and no button or cursor state is touched.
            bool isConnected = tsManager.CreateAndCheckConnectionToTS();
            if (!isConnected)
            {
                ShowMessageBox(Localization.GetText(ResourceStrings.wj(21342)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Fresh option objects on each run, both sharing the same tsManager.
                symbolOptions = new MySymbol(this, tsManager);
                associativeNoteOptions = new MyAssociativeNote(this, tsManager);
                // Every action button is disabled and the wait cursor is shown, so that no second
                // run can start while drawing objects are being created.
                foreach (Button button in new List<Button>() { selectPartsButton, selectViewsButton })
                {
                    button.Enabled = false;
                }
                runButton.Enabled = false;
                deleteButton.Enabled = false;
                cancelButton.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // Stored before validation, because the validators and ActualClickedButton may
                // depend on which mode is running.
                clickedButton = clicked;
                // Because of short-circuit evaluation, the note settings are not validated when
                // the symbol settings already fail. When either fails, nothing is processed, but
                // the buttons below are still re-enabled.
                if (ValidateSymbolSettings() && ValidateAssociativeNoteSettings())
                {
                    // The current message execution mode is saved so that it can be put back
                    // afterwards.
                    DrawingHandler.MessageExecutionModeEnum TmpCallMode = DrawingHandler.GetMessageExecutionStatus();
                    try
                    {
                        // Drawing changes run in commit-based message mode only for the duration
                        // of processing.
                        DrawingHandler.SetMessageExecutionStatus(DrawingHandler.MessageExecutionModeEnum.BY_COMMIT);
                        // Only these four modes lead to processing. Any other value does nothing.
                        if (clicked == ButtonClickedOptions.SELECTED_PARTS)
                        {
                            ProcessSelectedParts();
                        }
                        else if (clicked == ButtonClickedOptions.SELECTED_VIEWS)
                        {
                            ProcessSelectedViews();
                        }
                        else if (clicked == ButtonClickedOptions.SELECTED_DRAWINGS)
                        {
                            ProcessSelectedDrawings();
                        }
                        else if (clicked == ButtonClickedOptions.SELECTED_REBARS)
                        {
                            ProcessSelectedRebars();
                        }
                    }
                    finally
                    {
                        // Runs even if processing throws, so the caller's message mode is always
                        // restored.
                        DrawingHandler.SetMessageExecutionStatus(TmpCallMode);
                    }
                }
                // The run, delete and cancel buttons and the normal cursor are restored only after
                // processing has finished.
                foreach (Button button in new List<Button>() { selectPartsButton, selectViewsButton, runButton })
                {
                    button.Enabled = true;
                }
                deleteButton.Enabled = true;
                cancelButton.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        // This use when SELECTED PARTS are to be processed
        private void ProcessSelectedParts()
        {
            List<Part> parts = null;
            // When the lookup returns false, the method returns without any message. A message
            // appears only when the lookup succeeds but finds no parts.
            if (tsManager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out parts))
            {
                if (parts.Count >= 1)
                {
                    tsManager.SelectedParts = parts;
                    RunMacroOperations();
                }
                else
                {
                    ShowMessageBox(Localization.GetText(ResourceStrings.wj(21354)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // This use when SELECTED VIEWS are to be processed
        private void ProcessSelectedViews()
        {
            List<Tekla.Structures.Drawing.View> views = null;
            // Views come from the selection in the active drawing. Parts are then gathered from
            // every object inside those views, not only from selected ones.
            if (tsManager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out views))
            {
                if (views.Count == 0)
                {
                    ShowMessageBox(Localization.GetText(ResourceStrings.wj(21266)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tsManager.SelectedViews = views;
                // A new list is started, so parts from an earlier run are not carried over.
                // AddRange does not remove duplicates: two views that each hold the same three
                // parts give six entries.
                tsManager.SelectedParts = new List<Part>();
                for (var i = 0; i < tsManager.SelectedViews.Count; i++)
                {
                    List<Part> parts = tsManager.GetAllObjectsWithTypeFromView<Part>(tsManager.SelectedViews[i]);
                    tsManager.SelectedParts.AddRange(parts);
                }
                // The check runs on the combined list. Views that are selected but empty give a
                // warning rather than an error.
                if (tsManager.SelectedParts.Count >= 1)
                {
                    RunMacroOperations();
                }
                else
                {
                    ShowMessageBox(Localization.GetText(ResourceStrings.wj(21306)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // this use when SELECTED DRAWINGS are to be processed
        private void ProcessSelectedDrawings()
        {
            TSManager tm = tsManager;
            // Fills tsManager.SelectedDrawings, which the rest of the method reads. tm and
            // tsManager are the same object.
            tm.GetSelectedDrawings();
            int initial_drawings_count = tsManager.SelectedDrawings.Count;
            int tmp_drawings_count = 1;

            // With the threshold of 1, the error is shown only when no drawing at all is selected.
            if (initial_drawings_count < tmp_drawings_count)
            {
                ShowMessageBox(Localization.GetText(ResourceStrings.wj(21205)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The drawing that was open before the run is remembered, so that it can be restored
            // at the end.
            Drawing initial_drawing = tsManager.DrawingHandler.GetActiveDrawing();
            // Each selected drawing is made active in turn. If a different drawing is open, it is
            // closed first. If none is open, the selected one is simply opened. If the selected
            // drawing is already active, it is processed as it is.
            for (int i = 0; i < tsManager.SelectedDrawings.Count; i++)
            {
                var active_drawing = tsManager.DrawingHandler.GetActiveDrawing();
                if (active_drawing != null && !active_drawing.IsSameDatabaseObject(tsManager.SelectedDrawings[i]))
                {
                    tsManager.DrawingHandler.CloseActiveDrawing(true);
                    tsManager.DrawingHandler.SetActiveDrawing(tsManager.SelectedDrawings[i], true);
                }
                else if (active_drawing == null)
                {
                    tsManager.DrawingHandler.SetActiveDrawing(tsManager.SelectedDrawings[i], true);
                }

                List<Part> parts = null;
                // All parts of the newly active drawing are used, not a selection. Drawings
                // without parts are skipped without any message.
                if (tsManager.GetAllObjectsWithTypeFromActiveDrawing<Part>(out parts))
                {
                    if (parts.Count >= 1)
                    {
                        tsManager.SelectedParts = parts;
                        RunMacroOperations();
                    }
                }
            }
            // Restores the starting state. If no drawing was open before, the one left open is
            // closed. If the start drawing is still active, nothing changes. Otherwise the last
            // drawing is closed and the start drawing is reopened. Example: with A open and B and
            // C selected, the loop ends on C, so C is closed and A is reopened.
            Drawing last_active_drawing = tsManager.DrawingHandler.GetActiveDrawing();
            if (initial_drawing == null && last_active_drawing != null)
            {
                tsManager.DrawingHandler.CloseActiveDrawing(true);
                return;
            }
            if (initial_drawing != null && last_active_drawing != null)
            {
                if (initial_drawing.IsSameDatabaseObject(last_active_drawing))
                {
                    return;
                }
                tsManager.DrawingHandler.CloseActiveDrawing(true);
                tsManager.DrawingHandler.SetActiveDrawing(initial_drawing, true);
            }
        }

        // this use when SELECTED REBARS are to be processed
        private void ProcessSelectedRebars()
        {
            List<Part> parts = null;
            // Parts come from the whole active drawing, while the rebars come only from the
            // current selection. When the drawing has no parts, the method returns without any
            // message.
            if (tsManager.GetAllObjectsWithTypeFromActiveDrawing<Part>(out parts) && parts.Count >= 1)
            {
                tsManager.SelectedParts = parts;
                List<ReinforcementBase> rebars = null;
                tsManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<ReinforcementBase>(out rebars);
                tsManager.SelectedReinforcements = rebars;
                // An error appears when the drawing has parts but no reinforcement is selected.
                if (tsManager.SelectedReinforcements.Count >= 1)
                {
                    RunMacroOperations();
                }
                else
                {
                    ShowMessageBox(Localization.GetText(ResourceStrings.wj(21138)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // Method calls script for processing of Drawing objects (symbols)
        private void RunMacroOperations()
        {
            // Objects created by earlier runs are deleted before new ones are drawn, so repeated
            // runs do not stack duplicates. Which object types are removed depends on the delete
            // flags of the option objects.
            if (symbolOptions != null)
            {
                if (symbolOptions.DeleteSymbols)
                {
                    tsManager.DeleteObjectsCreatedByThisMacro<Symbol>();
                }
                if (symbolOptions.DeleteDimensionLines)
                {
                    tsManager.DeleteObjectsCreatedByThisMacro<StraightDimension>();
                }
                if (symbolOptions.DeleteGeometryLines)
                {
                    tsManager.DeleteObjectsCreatedByThisMacro<Line>();
                }
            }
            // Marks are deleted only when the note options ask for it, independently of the symbol
            // flags.
            if (associativeNoteOptions != null && associativeNoteOptions.DeleteAssociativeNotes)
            {
                tsManager.DeleteObjectsCreatedByThisMacro<Mark>();
            }
            // Symbols are always drawn before associative notes. In drawing mode this whole
            // sequence repeats once for each selected drawing.
            if (symbolOptions != null)
            {
                symbolOptions.SymbolMain();
            }
            if (associativeNoteOptions != null)
            {
                associativeNoteOptions.AssociativeNoteMain();
            }
        }
        #region Init componests

        /// <summary>
        /// The option arrays are set first, because PopulateComboBoxes, reached through
        /// CheckTeklaConnection, reads them. Localization is loaded before tsManager exists, so
        /// that connection errors can already show text.
        /// </summary>
        public MainForm()
        {
            buttonSize = new System.Drawing.Size(120, 52);
            alignmentOptions = new string[] { ResourceStrings.wj(21177), ResourceStrings.wj(21064), ResourceStrings.wj(21013), ResourceStrings.wj(21026) };
            labelSize = new System.Drawing.Size(126, 35);
            styleOptions = new string[] { ResourceStrings.wj(20983), ResourceStrings.wj(20880), ResourceStrings.wj(20902), ResourceStrings.wj(20860), ResourceStrings.wj(20756), ResourceStrings.wj(20777), ResourceStrings.wj(20734), ResourceStrings.wj(20632), ResourceStrings.wj(20655) };
            unitOptions = new string[] { ResourceStrings.wj(20550), ResourceStrings.wj(20511), ResourceStrings.wj(20537), ResourceStrings.wj(22481) };
            separatorSize = new System.Drawing.Size(47, 5);

            // Fourteen colour entries, built from RGB values and named colours.
            penColors = new System.Drawing.Color[]  // Array of available colors constructed from RGB values
            {
                System.Drawing.Color.FromArgb(231, 231, 231), System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.FromArgb(000, 255, 000), 
                System.Drawing.Color.FromArgb(000, 000, 255), System.Drawing.Color.FromArgb(000, 255, 255), System.Drawing.Color.FromArgb(224, 224, 000), System.Drawing.Color.FromArgb(255, 000, 255), 
                System.Drawing.Color.FromArgb(128, 064, 064), System.Drawing.Color.FromArgb(000, 143, 000), System.Drawing.Color.FromArgb(051, 051, 153), System.Drawing.Color.FromArgb(000, 128, 128), 
                System.Drawing.Color.FromArgb(255, 102, 000), System.Drawing.Color.FromArgb(150, 150, 150)
            };
            lineTypeOptions = new string[] { ResourceStrings.wj(22504), ResourceStrings.wj(22430), ResourceStrings.wj(22424), ResourceStrings.wj(22420), ResourceStrings.wj(22414), ResourceStrings.wj(22409), ResourceStrings.wj(22404), ResourceStrings.wj(22461), ResourceStrings.wj(22453), ResourceStrings.wj(22444), ResourceStrings.wj(22435), ResourceStrings.wj(22362), ResourceStrings.wj(22353), ResourceStrings.wj(22344) };
            // The four rotation angles in degrees; PopulateComboBoxes reads them by index 0 to 3.
            rotationAngles = new double[] { 0, 90, 180, 270 }; // Rotating angles
            comboSize = new System.Drawing.Size(110, 39);
            sizeOptions = new string[] { ResourceStrings.wj(22399), ResourceStrings.wj(22289), ResourceStrings.wj(22308), ResourceStrings.wj(22262), ResourceStrings.wj(22153), ResourceStrings.wj(22104) };
            spacingOptions = new string[] { ResourceStrings.wj(22120), ResourceStrings.wj(22076), ResourceStrings.wj(21969), ResourceStrings.wj(21989), ResourceStrings.wj(21946), ResourceStrings.wj(21835) };

            InitializeComponent();
            SetTransparentImage();
            LoadLocalization();
            tsManager = new TSManager(this);
            // A failed connection or an empty symbol library list ends the process with exit code
            // 1 before base.InitializeForm runs.
            if (!CheckTeklaConnection())
            {
                System.Environment.Exit(1);
            }
            base.InitializeForm();
            ResetEmptySelections();

            // The Tekla version text and this form's own version text are shown in separate
            // labels.
            tsVersionLabel.Text = pelnovel.Constants.GetTSVersion();
            versionLabel.Text = ResourceStrings.wj(21789);
        }

        private bool CheckTeklaConnection()  
        {
            // Runs in the constructor, before any button can be clicked.
            bool connectionToTS = tsManager.CreateAndCheckConnectionToTS();
            if (!connectionToTS)
            {
                // Joins three pieces: the connection-error text, a separator string and a second
                // localized text.
                string textMessage = Localization.GetText(ResourceStrings.wj(21342)) + ResourceStrings.wj(23614) + Localization.GetText(ResourceStrings.wj(21778));
                ShowMessageBox(textMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // LoadSettingsAndSetup runs only after population has succeeded, so it can rely on
            // filled combo boxes.
            if (!PopulateComboBoxes())
            {
                return false;
            }
            LoadSettingsAndSetup();
            return true;
        }

        private bool PopulateComboBoxes()
        {
            // Holds 256 boxed integers, 0 through 255. The same array fills twelve combo boxes in
            // three groups of four.
            object[] AlignmentsForChoice = new object[256];
            for (int i = 0; i < AlignmentsForChoice.Length; i++) // filling combobox with values 0 up to 255
            {
                AlignmentsForChoice[i] = i;
            }
            layerCombo.Items.AddRange(AlignmentsForChoice);
            symbolLibraryCombo.Items.AddRange(AlignmentsForChoice);
            symbolColorCombo.Items.AddRange(AlignmentsForChoice);
            symbolSizeCombo.Items.AddRange(AlignmentsForChoice);
            textCombo16.Items.AddRange(AlignmentsForChoice);
            textCombo14.Items.AddRange(AlignmentsForChoice);
            textCombo12.Items.AddRange(AlignmentsForChoice);
            textCombo10.Items.AddRange(AlignmentsForChoice);
            textCombo41.Items.AddRange(AlignmentsForChoice);
            textCombo39.Items.AddRange(AlignmentsForChoice);
            textCombo37.Items.AddRange(AlignmentsForChoice);
            textCombo35.Items.AddRange(AlignmentsForChoice);
            PopulateTextLists();

            // Each angle becomes its number followed by one shared suffix string. For example,
            // rotationAngles[1], which is 90, becomes "90" plus that suffix.
            string[] angles = new string[] { rotationAngles[0].ToString() + ResourceStrings.wj(21703), rotationAngles[1].ToString() + ResourceStrings.wj(21703), rotationAngles[2].ToString() + ResourceStrings.wj(21703), rotationAngles[3].ToString() + ResourceStrings.wj(21703) };
            offsetCombo4.Items.AddRange(angles);
            offsetCombo3.Items.AddRange(angles);
            offsetCombo2.Items.AddRange(angles);
            offsetCombo1.Items.AddRange(angles);
            textCombo4.Items.AddRange(angles);
            textCombo3.Items.AddRange(angles);
            textCombo2.Items.AddRange(angles);
            textCombo1.Items.AddRange(angles);
            textCombo29.Items.AddRange(angles);
            textCombo28.Items.AddRange(angles);
            textCombo27.Items.AddRange(angles);
            textCombo26.Items.AddRange(angles);

            string[] availableLibs;
            // A null or empty result stops population and makes the constructor exit. The integer
            // and angle combo boxes filled above stay filled.
            StringList listAvailableLibs = SymbolLibrary.GetSymbolLibraries(true);
            if (listAvailableLibs == null || listAvailableLibs.Count < 1)
            {
                ShowMessageBox(Localization.GetText(ResourceStrings.wj(21700)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The library names fill twelve combo boxes in three groups of four.
            availableLibs = listAvailableLibs.ToArray();
            positionCombo4.Items.AddRange(availableLibs);
            positionCombo3.Items.AddRange(availableLibs);
            positionCombo2.Items.AddRange(availableLibs);
            positionCombo1.Items.AddRange(availableLibs);
            textCombo8.Items.AddRange(availableLibs);
            textCombo7.Items.AddRange(availableLibs);
            textCombo6.Items.AddRange(availableLibs);
            textCombo5.Items.AddRange(availableLibs);
            textCombo33.Items.AddRange(availableLibs);
            textCombo32.Items.AddRange(availableLibs);
            textCombo31.Items.AddRange(availableLibs);
            textCombo30.Items.AddRange(availableLibs);

            // These run only when at least one symbol library was found.
            PopulateStyleItems();
            PopulateSymbolOptionCombos();
            PopulateRebarAttributeLists();
            PopulateSingleAttributeList();
            PopulateSymbolList();
            return true;
        }

        /// <summary>
        /// Called from CheckTeklaConnection only after PopulateComboBoxes has returned true.
        /// </summary>
        private void LoadSettingsAndSetup()
        {
            PopulateMeshAttributeCombos();
            PopulateDefaultItemCombos();
            PopulateAltItemCombos();
        }

        #endregion

        /// <summary>
        /// Called from PopulateComboBoxes after the integer lists are added and before the angle
        /// lists. It adds the fourteen entries of lineTypeOptions to twelve combo boxes in three
        /// groups of four.
        /// </summary>
        private void PopulateTextLists()
        {
            spacingCombo4.Items.AddRange(lineTypeOptions);
            spacingCombo3.Items.AddRange(lineTypeOptions);
            spacingCombo2.Items.AddRange(lineTypeOptions);
            spacingCombo1.Items.AddRange(lineTypeOptions);
            noteCombo12.Items.AddRange(lineTypeOptions);
            noteCombo11.Items.AddRange(lineTypeOptions);
            noteCombo10.Items.AddRange(lineTypeOptions);
            noteCombo9.Items.AddRange(lineTypeOptions);
            textCombo25.Items.AddRange(lineTypeOptions);
            textCombo24.Items.AddRange(lineTypeOptions);
            textCombo23.Items.AddRange(lineTypeOptions);
            textCombo22.Items.AddRange(lineTypeOptions);
        }

        /// <summary>
        /// Adds the nine style entries to twelve combo boxes. It runs only after the symbol library
        /// check has passed.
        /// </summary>
        private void PopulateStyleItems()
        {
            symbolStyleCombo.Items.AddRange(styleOptions);
            lineTypeCombo.Items.AddRange(styleOptions);
            rotationCombo.Items.AddRange(styleOptions);
            symbolTypeCombo.Items.AddRange(styleOptions);
            textCombo15.Items.AddRange(styleOptions);
            textCombo13.Items.AddRange(styleOptions);
            textCombo11.Items.AddRange(styleOptions);
            textCombo9.Items.AddRange(styleOptions);
            textCombo40.Items.AddRange(styleOptions);
            textCombo38.Items.AddRange(styleOptions);
            textCombo36.Items.AddRange(styleOptions);
            textCombo34.Items.AddRange(styleOptions);
        }
    }
}
