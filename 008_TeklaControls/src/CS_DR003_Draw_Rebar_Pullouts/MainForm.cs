/*
 * Hosts a Windows Forms dialog that adds pullout associative notes for reinforcement in Tekla
 * Structures drawings, using one of four scopes: the selected drawings, the selected views, the
 * views of selected parts, or the selected reinforcements. Each scope button goes through
 * ButtonClick. ButtonClick checks the model connection, creates a fresh MyPulloutAssociativeNote,
 * copies the dialog settings into it with GetLocalSettings, and then runs the matching Process
 * method. Those methods fill the selection lists on the shared TSManager and call AddPullouts,
 * which hands the work to the note object before the drawing is saved. Setup is split: the
 * constructor builds and translates the controls and registers for the Tekla exit event, while
 * Construct runs when the form is first shown and exits the application if it fails.
 */
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Drawing;
using TeklaControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using View = Tekla.Structures.Drawing.View;

namespace CS_DR003_Draw_Rebar_Pullouts
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created once in the constructor and kept for the form's lifetime. Every new note object
        /// receives it, and each Process method stores its selections in it (SelectedDrawings,
        /// SelectedViews, SelectedParts, SelectedReinforcements).
        /// </summary>
        private TSManager m_Manager;
        /// <summary>
        /// Replaced on every button click, so the lists GetLocalSettings appends to belong to a new
        /// object on each run. AddPullouts does nothing while this is still null.
        /// </summary>
        private MyPulloutAssociativeNote m_Note;
        
        /// <summary>
        /// Registered in the constructor for the Tekla exit event and unregistered in
        /// MainForm_FormClosing.
        /// </summary>
        public Tekla.Structures.Model.Events _TSEvents;
        
        /// <summary>
        /// Stays null until SetupLoadControl runs from Construct on Shown, because it is created in
        /// code rather than in InitializeComponent.
        /// </summary>
        private TeklaSaveLoadControl saveLoadPulloutSettingsControl;

        /// <summary>
        /// Points at ShowMessageBox. The Process methods call it through Control.Invoke, so the box
        /// is shown on the form's UI thread.
        /// </summary>
        public MainForm.ShowMessageBoxDelegate m_ShowMessageBoxDelegate;
        /// <summary>
        /// Points at CloseMyDialog and is invoked when Tekla Structures exits.
        /// </summary>
        public MainForm.CloseDialog closeDialogDelegate;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl m_MainTabControl;
        private System.Windows.Forms.TabPage m_pulloutSettingsTabPage;
        private System.Windows.Forms.TabPage m_aboutTabPage;
        private System.Windows.Forms.Button m_drawingsButton;
        private System.Windows.Forms.Button m_viewsButton;
        private System.Windows.Forms.Button m_partsButton;
        private System.Windows.Forms.Button m_reinforcementsButton;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label noteConfigurationLabel;
        private System.Windows.Forms.TextBox noteConfigurationTextBox;
        private System.Windows.Forms.Label notePositionLabel;
        private System.Windows.Forms.ComboBox notePositionCombobox;
        private System.Windows.Forms.Label teklaVersionLbl;
        private System.Windows.Forms.Label protectedVersionTitleLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.TextBox rebarTypesTextBox;
        private System.Windows.Forms.TextBox rebarClassesTextBox;
        private System.Windows.Forms.Label rebarTypesLabel;
        private System.Windows.Forms.Label rebarClassesLabel;
        private System.Windows.Forms.ComboBox rebarTypesComboBox;
        private System.Windows.Forms.ComboBox rebarClassesCombobox;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label verifiedLbl;
        
        /// <summary>
        /// Single entry point for the four scope buttons. It checks the connection, builds a new
        /// note, disables the buttons and shows a wait cursor, reads the settings, dispatches on
        /// the option, then restores the buttons and cursor.
        /// </summary>
        private void ButtonClick(ButtonClickedOptions optionButtonClicked)
        {
            // Checked before any control is disabled, so a failed connection only shows the error
            // and leaves the dialog as it was.
            if (!m_Manager.CreateAndCheckConnectionToTS())
            {
                Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(31961), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Create a new PulloutAssociativeNote object.
            m_Note = new MyPulloutAssociativeNote(this, m_Manager);

            // Disable controls
            m_drawingsButton.Enabled = false;
            m_viewsButton.Enabled = false;
            m_partsButton.Enabled = false;
            m_reinforcementsButton.Enabled = false;
            m_closeButton.Enabled = false;
            Cursor = Cursors.WaitCursor;

            // When GetLocalSettings returns false (a rebar class that cannot be parsed), no
            // Process method runs, but the code below still re-enables the buttons and resets the
            // cursor.
            if (GetLocalSettings())
            {
                // The FIRST button was pressed [Process Drawings].
                if (optionButtonClicked == ButtonClickedOptions.BUTTON_SELECTED_DRAWINGS)
                {
                    ProcessDrawings();
                }
                // The SECOND button was pressed [Process Views].
                else if (optionButtonClicked == ButtonClickedOptions.BUTTON_SELECTED_VIEWS)
                {
                    ProcessViews();
                }
                // The THIRD button was pressed [Process Parts].
                else if (optionButtonClicked == ButtonClickedOptions.BUTTON_SELECTED_PARTS)
                {
                    ProcessParts();
                }
                // The FOURTH button was pressed [Process Rebars].
                else if (optionButtonClicked == ButtonClickedOptions.BUTTON_SELECTED_REBARS)
                {
                    ProcessRebars();
                }
            }

            // Enable controls
            m_drawingsButton.Enabled = true;
            m_viewsButton.Enabled = true;
            m_partsButton.Enabled = true;
            m_reinforcementsButton.Enabled = true;
            m_closeButton.Enabled = true;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens each selected drawing in turn, adds pullouts where the drawing holds
        /// reinforcement, saves it, and finally brings back the drawing state the user started
        /// with.
        /// </summary>
        private void ProcessDrawings()
        {
            // If there is a drawing loaded, remember it, so it can be loaded again at the end.
            Drawing initialDrawing = m_Manager.DrawingHandler.GetActiveDrawing();

            // Get all the selected drawings.
            m_Manager.GetSelectedDrawings();

            // Are there any selected drawings in total?
            if (m_Manager.SelectedDrawings.Count <= 0)
            {
                // Returning here skips the restore step at the end, which is harmless because no
                // drawing has been opened or closed yet.
                Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(31984), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Process every drawing.
            for (int i = 0; i < m_Manager.SelectedDrawings.Count; i++)
            {
                // Read again on every pass because the previous iteration may have changed the
                // active drawing. Only the first pass can see the user's original drawing.
                Drawing currDrg = m_Manager.DrawingHandler.GetActiveDrawing();

                // If there is a drawing loaded but it isn't the selected one,
                // then close it and load the selected one.
                if (currDrg != null && !currDrg.IsSameDatabaseObject(m_Manager.SelectedDrawings[i]))
                {
                    // The current drawing is closed before the next one is opened, so only one
                    // drawing is active while processing.
                    m_Manager.DrawingHandler.CloseActiveDrawing(true);
                    m_Manager.DrawingHandler.SetActiveDrawing(m_Manager.SelectedDrawings[i], true);
                }
                // If there isn't any drawing loaded yet, it goes to the first selected one and load it.
                else if (currDrg == null)
                {
                    m_Manager.DrawingHandler.SetActiveDrawing(m_Manager.SelectedDrawings[i], true);
                }

                // The reinforcements of this drawing are the ones to process.
                m_Manager.SelectedReinforcements = m_Manager.GetAllObjectsWithTypeFromActiveDrawing<ReinforcementBase>();

                // Are there any selected reinforcements?
                if (m_Manager.SelectedReinforcements.Count >= 1)
                {
                    // Parts are collected only for drawings that contain reinforcement, so
                    // drawings without any are neither changed nor saved. Unlike the other scopes,
                    // the save below runs whatever AddPullouts returns.
                    m_Manager.SelectedParts = m_Manager.GetAllObjectsWithTypeFromActiveDrawing<Part>();
                    AddPullouts();
                    m_Manager.DrawingHandler.SaveActiveDrawing();
                }
            }

            // Get active drawing once drawings have finished processing.
            Drawing finalDrg = m_Manager.DrawingHandler.GetActiveDrawing();

            // If there wasn't a drawing at first and there is another drawing after processing is finished,
            // then close that last drawing opened (cause there weren't any before). Else, do nothing.
            if (initialDrawing == null && finalDrg != null) m_Manager.DrawingHandler.CloseActiveDrawing(true);
            // Else if, if there is a drawing not closed yet, then do things with it.
            else if (initialDrawing != null && finalDrg != null)
            {
                // Confirm that the drawing is the same as the one at the program start
                if (!initialDrawing.IsSameDatabaseObject(finalDrg))
                {
                    // Else, close the current drawing and load the original one.
                    m_Manager.DrawingHandler.CloseActiveDrawing(true);
                    // If the user started in a different drawing, that drawing is reopened. If no
                    // drawing was open at the start, the branch above closes the last processed
                    // one instead.
                    m_Manager.DrawingHandler.SetActiveDrawing(initialDrawing, true);
                }
                // And else, do nothing.
            }
        }
        
        /// <summary>
        /// Collects every single, group, mesh and strand reinforcement in the selected views of the
        /// active drawing and adds pullouts for them. Parts are taken from the whole drawing.
        /// </summary>
        private void ProcessViews()
        {
            // Get all the selected view.
            bool selectedObjectsResult = m_Manager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out List<View> selectObjsList);

            // A false result ends the run without a message from this method.
            if (!selectedObjectsResult)
                return;

            if (selectObjsList.Count == 0)
            {
                Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(31921), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_Manager.SelectedViews = selectObjsList;

            // Get all the reinforcements present in the selected views.
            for (int i = 0; i < m_Manager.SelectedViews.Count; i++)
            {
                // The four reinforcement kinds are queried separately and merged into one
                // ReinforcementBase list for each view before being appended.
                List<ReinforcementBase> reinforcementsList = new List<ReinforcementBase>();
                
                List<ReinforcementSingle> reinfSingleList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementSingle>(m_Manager.SelectedViews[i]);
                foreach (var c in reinfSingleList)
                {
                    reinforcementsList.Add(c);
                }

                List<ReinforcementGroup> reinfGroupList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementGroup>(m_Manager.SelectedViews[i]);
                foreach (var c in reinfGroupList)
                {
                    reinforcementsList.Add(c);
                }

                List<ReinforcementMesh> reinfMeshList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementMesh>(m_Manager.SelectedViews[i]);
                foreach (var c in reinfMeshList)
                {
                    reinforcementsList.Add(c);
                }

                List<ReinforcementStrand> reinfStrandList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementStrand>(m_Manager.SelectedViews[i]);
                foreach (var c in reinfStrandList)
                {
                    reinforcementsList.Add(c);
                }
                
                // AddRange appends to whatever SelectedReinforcements already holds rather than
                // replacing it.
                m_Manager.SelectedReinforcements.AddRange(reinforcementsList);
            }
            
            // Are there any reinforcements in the selected views?
            if (m_Manager.SelectedReinforcements.Count > 0)
            {
                // Parts come from the whole active drawing, not only from the selected views.
                m_Manager.SelectedParts = m_Manager.GetAllObjectsWithTypeFromActiveDrawing<Part>();

                bool addPulloutResult = false;
                addPulloutResult = AddPullouts();

                if (addPulloutResult)
                {
                    // PlaceViews and the save both run only when AddPullouts reports success.
                    // PlaceViews runs first so the drawing is saved with its views placed again.
                    m_Manager.DrawingHandler.GetActiveDrawing().PlaceViews();
                    m_Manager.DrawingHandler.SaveActiveDrawing();
                }
            }
            else
            {
                Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(32604), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uses the selected parts both as the parts list and as a way to reach views. The
        /// reinforcement in each part's view is gathered and processed in one AddPullouts call.
        /// </summary>
        private void ProcessParts()
        {
            // Then get all selected Parts.
            bool selectedObjectsResult = m_Manager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out List<Part> selectObjsList);

            if (!selectedObjectsResult)
                return;

            if (selectObjsList.Count == 0)
            {
                Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(32629), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_Manager.SelectedParts = selectObjsList;

            // Get all the reinforcements present on associated views in the selected parts.
            for (int i = 0; i < m_Manager.SelectedParts.Count; i++)
            {
                // Parts whose GetView result is not a View are skipped. Two selected parts in the
                // same view each append that view's reinforcement, so it appears once per such
                // part.
                if (m_Manager.SelectedParts[i].GetView() is View partView)
                {
                    List<ReinforcementBase> reinforcementsList = new List<ReinforcementBase>();

                    List<ReinforcementSingle> reinfSingleList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementSingle>(partView);
                    foreach (var c in reinfSingleList)
                    {
                        reinforcementsList.Add(c);
                    }

                    List<ReinforcementGroup> reinfGroupList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementGroup>(partView);
                    foreach (var c in reinfGroupList)
                    {
                        reinforcementsList.Add(c);
                    }

                    List<ReinforcementMesh> reinfMeshList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementMesh>(partView);
                    foreach (var c in reinfMeshList)
                    {
                        reinforcementsList.Add(c);
                    }

                    List<ReinforcementStrand> reinfStrandList = m_Manager.GetAllObjectsWithTypeFromView<ReinforcementStrand>(partView);
                    foreach (var c in reinfStrandList)
                    {
                        reinforcementsList.Add(c);
                    }
                    
                    m_Manager.SelectedReinforcements.AddRange(reinforcementsList);
                }
            }

            // Are there any selected reinforcements?
            if (m_Manager.SelectedReinforcements.Count >= 1)
            {
                bool addPulloutResult = false;
                addPulloutResult = AddPullouts();

                if (addPulloutResult)
                {
                    m_Manager.DrawingHandler.GetActiveDrawing().PlaceViews();
                    m_Manager.DrawingHandler.SaveActiveDrawing();
                }
            }
            else
            {
                Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(32608), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The user's direct selection of reinforcement becomes the work list, and parts are taken
        /// from the whole active drawing.
        /// </summary>
        private void ProcessRebars()
        {
            bool selectedObjectsResult = m_Manager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out List<ReinforcementBase> selectObjsList);

            // The list is assigned before the result is checked, so a false result still replaces
            // SelectedReinforcements and then ends silently.
            m_Manager.SelectedReinforcements = selectObjsList;

            if (selectedObjectsResult)
            {
                // Are there any selected reinforcements?
                if (m_Manager.SelectedReinforcements.Count == 0)
                {
                    Invoke(m_ShowMessageBoxDelegate, ResourceStrings.pg(32569), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                m_Manager.SelectedParts = m_Manager.GetAllObjectsWithTypeFromActiveDrawing<Part>();

                bool addPulloutResult = false;
                addPulloutResult = AddPullouts();

                if (addPulloutResult)
                {
                    m_Manager.DrawingHandler.GetActiveDrawing().PlaceViews();
                    m_Manager.DrawingHandler.SaveActiveDrawing();
                }
            }
        }
        
        /// <summary>
        /// Returns false when no note exists. Otherwise it returns the note's own result, which
        /// gates PlaceViews and the save in the views, parts and rebars paths.
        /// </summary>
        private bool AddPullouts()
        {
            bool pulloutsDone = false;

            // Add pullout associative notes into current drawing.
            if (m_Note != null)
                pulloutsDone = m_Note.AddPulloutAssociativeNotesIntoActiveDrawing();

            return pulloutsDone;
        }

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before the combo boxes are
        /// refilled and the tab captions translated.
        /// </summary>
        public MainForm()
        {
            // The null local plus ?? simply subscribes TeklaStructureExited once. Register is then
            // needed before Tekla will deliver the exit event.
            Tekla.Structures.Model.Events.TeklaStructuresExitDelegate exitEvent = null;
            
            InitializeComponent();
            InitializeComboBoxes();
            InitializeNotePositions();
            TranslateTabPages();

            new UIPosition(this);

            m_ShowMessageBoxDelegate = ShowMessageBox;
            m_Manager = new TSManager(this);
            closeDialogDelegate = CloseMyDialog;

            _TSEvents = new Tekla.Structures.Model.Events();
            _TSEvents.TeklaStructuresExit += exitEvent ?? (exitEvent = TeklaStructureExited);
            _TSEvents.Register();
        }

        /// <summary>
        /// Replaces the designer items of both filter combos with the same two translated entries
        /// in the same order. Index 0 or 1 is later cast directly to ProcessingOptions, so this
        /// order must follow that enum.
        /// </summary>
        private void InitializeComboBoxes()
        {
            #region Rebar classes comboBox.
            // Initialize Comboboxes.
            rebarClassesCombobox.Items.Clear();

            // Populate the comboBoxes with all the choices.
            string itemText = GetTranslatedText(ResourceStrings.pg(32549));
            rebarClassesCombobox.Items.Add(itemText);
            itemText = GetTranslatedText(ResourceStrings.pg(32726));
            rebarClassesCombobox.Items.Add(itemText);
            #endregion

            #region Rebar types comboBox.
            rebarTypesComboBox.Items.Clear();
            itemText = GetTranslatedText(ResourceStrings.pg(32549));
            rebarTypesComboBox.Items.Add(itemText);
            itemText = GetTranslatedText(ResourceStrings.pg(32726));
            rebarTypesComboBox.Items.Add(itemText);
            #endregion
        }

        /// <summary>
        /// Replaces the designer items with nine translated entries. Some are paired as a base text
        /// and the same text joined to a suffix. SelectedIndex is cast straight to
        /// PulloutNotePositionOptions, so adding, removing or reordering entries changes which
        /// option each one selects.
        /// </summary>
        private void InitializeNotePositions()
        {
            string strPosition = GetTranslatedText(ResourceStrings.pg(32715));

            // Note Position ComboBox.
            notePositionCombobox.Items.Clear();

            // Populate ComboBox Items: Add All the choices.
            string itemText = GetTranslatedText(ResourceStrings.pg(32757));
            notePositionCombobox.Items.Add(itemText);
            notePositionCombobox.Items.Add(itemText + ResourceStrings.pg(32745) + strPosition);
            itemText = GetTranslatedText(ResourceStrings.pg(32741));
            notePositionCombobox.Items.Add(itemText);
            notePositionCombobox.Items.Add(itemText + ResourceStrings.pg(32745) + strPosition);
            itemText = GetTranslatedText(ResourceStrings.pg(32664));
            notePositionCombobox.Items.Add(itemText);
            itemText = GetTranslatedText(ResourceStrings.pg(32642));
            notePositionCombobox.Items.Add(itemText);
            notePositionCombobox.Items.Add(itemText + ResourceStrings.pg(32745) + strPosition);
            itemText = GetTranslatedText(ResourceStrings.pg(32697));
            notePositionCombobox.Items.Add(itemText);
            notePositionCombobox.Items.Add(itemText + ResourceStrings.pg(32745) + strPosition);
        }

        /// <summary>
        /// Called from the constructor. The other labels and buttons are translated later in
        /// MainForm_Load.
        /// </summary>
        private void TranslateTabPages()
        {
            m_aboutTabPage.Text = GetTranslatedText(m_aboutTabPage.Text);
            m_pulloutSettingsTabPage.Text = GetTranslatedText(m_pulloutSettingsTabPage.Text);
        }

        /// <summary>
        /// Builds a new Localization on every call. It reads the Tekla language setting and an
        /// advanced option holding a folder, joins a file name to that folder, loads that
        /// dictionary and looks up the text.
        /// </summary>
        public static string GetTranslatedText(string text)
        {
            #region Get Xml dictionaries.
            string dictionaryValue = string.Empty;

            Dialogs.SetSettings(string.Empty);
            Localization localization = new Localization();
            try
            {
                string language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceStrings.pg(32675));
                localization.Language = language;

                Misc.GetTeklaAdvancedOption(ResourceStrings.pg(32344), ref dictionaryValue);
                dictionaryValue = System.IO.Path.Combine(dictionaryValue, ResourceStrings.pg(32332));

                localization.LoadFile(dictionaryValue);
            }
            catch
            {
                // Any failure while reading the settings or loading the file falls back to
                // returning the input text unchanged, so the UI shows untranslated strings instead
                // of failing.
                localization = null;
            }
            #endregion

            return localization != null ? localization.GetText(text) : text;
        }

        /// <summary>
        /// Uses the form as owner and the form's Text as the caption, so the box stays in front of
        /// this dialog.
        /// </summary>
        public void ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBox.Show(this, text, Text, buttons, icon);
        }

        /// <summary>
        /// Copies the dialog settings into the new m_Note and returns false only when a rebar class
        /// cannot be parsed as an int.
        /// </summary>
        private bool GetLocalSettings()
        {
            #region Note configuration.
            if (noteConfigurationTextBox.Text != string.Empty)
            {
                // Exactly one configuration entry is added per call. A non-empty text box wins;
                // otherwise a fixed resource value is used. The text is not trimmed, so a box
                // holding only spaces counts as non-empty.
                m_Note.NoteConfigurations.Add(noteConfigurationTextBox.Text);
            }
            else
            {
                m_Note.NoteConfigurations.Add(ResourceStrings.pg(32283));
            }
            #endregion

            #region Note position.
            // SelectedIndex is -1 when nothing is selected. Casting it yields an undefined enum
            // value, so the bottom position is used. The same guard protects against combo entries
            // beyond the enum's range.
            if (Enum.IsDefined(typeof(MyPulloutAssociativeNote.PulloutNotePositionOptions), (MyPulloutAssociativeNote.PulloutNotePositionOptions)notePositionCombobox.SelectedIndex))
            {
                // Writes slot 0 rather than adding, so NotePositions must already have at least
                // one element when the note is created.
                m_Note.NotePositions[0] = (MyPulloutAssociativeNote.PulloutNotePositionOptions)notePositionCombobox.SelectedIndex;
            }
            else
            {
                m_Note.NotePositions[0] = MyPulloutAssociativeNote.PulloutNotePositionOptions.PULLOUT_NOTE_POS_BOTTOM;
            }
            #endregion

            #region Rebar classes.
            // Splitting on spaces with RemoveEmptyEntries turns " 12  5 7 " into "12", "5" and
            // "7", so repeated spaces are harmless. An empty box gives no classes at all.
            string[] classes = rebarClassesTextBox.Text.Trim().Split(
                                          new char[] { ' ' },
                                          StringSplitOptions.RemoveEmptyEntries);

            foreach (string classText in classes)
            {
                int rebarClass;

                // If there is any class that can't be converted to a valid int value.
                if (int.TryParse(classText, System.Globalization.NumberStyles.Integer, null, out rebarClass))
                {
                    m_Note.RebarClasses.Add(rebarClass);
                }
                else
                {
                    // Return alerting that the class value cannot be converted to int.
                    ShowMessageBox(ResourceStrings.pg(32272), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Classes parsed before the bad one stay in m_Note and the rebar types are
                    // never read. ButtonClick then skips processing for this run.
                    return false;
                }
            }

            // If the mixed enum is as it's supposed to be.
            if (Enum.IsDefined(typeof(MyPulloutAssociativeNote.ProcessingOptions), (MyPulloutAssociativeNote.ProcessingOptions)rebarClassesCombobox.SelectedIndex))
            {
                m_Note.RebarClassesOptions = (MyPulloutAssociativeNote.ProcessingOptions)rebarClassesCombobox.SelectedIndex;
            }
            else
            {
                m_Note.RebarClassesOptions = MyPulloutAssociativeNote.ProcessingOptions.INCLUDE;
            }
            #endregion

            #region Rebar types.
            string[] types = rebarTypesTextBox.Text.Trim().Split(
                                          new char[] { ' ' },
                                          StringSplitOptions.RemoveEmptyEntries);

            // Types are passed through as typed, with no validation beyond the key filter on the
            // text box. For example, "A_1  B2" gives "A_1" and "B2".
            m_Note.RebarTypes.AddRange(types);

            // If the mixed enum is as it's supposed to be.
            if (Enum.IsDefined(typeof(MyPulloutAssociativeNote.ProcessingOptions), (MyPulloutAssociativeNote.ProcessingOptions)rebarTypesComboBox.SelectedIndex))
            {
                m_Note.RebarTypesOptions = (MyPulloutAssociativeNote.ProcessingOptions)rebarTypesComboBox.SelectedIndex;
            }
            else
            {
                m_Note.RebarTypesOptions = MyPulloutAssociativeNote.ProcessingOptions.INCLUDE;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Runs once from MainForm_Shown. It needs a working model connection, then selects the
        /// combo defaults, creates the save/load control and fills the About tab labels.
        /// </summary>
        private bool Construct()
        {
            // Try to create and check initial connection with Tekla model.
            if (!m_Manager.CreateAndCheckConnectionToTS())
            {
                ShowMessageBox(ResourceStrings.pg(32468), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // SetDefaultSelections as written always returns true, so in practice only the
            // connection check can make Construct fail.
            if (!SetDefaultSelections())
                return false;

            SetupLoadControl();

            // Must follow SetupLoadControl, which assigns the field this call uses.
            saveLoadPulloutSettingsControl.InitializeFileList();
            teklaVersionLbl.Text = ResourceStrings.pg(31042) + pelnovel.Constants.GetTSVersion();
            verifiedLbl.Text = pelnovel.Constants.GetProtectedVersion();
            
            return true;
        }

        /// <summary>
        /// The control is built with a resource name and the Tekla language folder, docked to the
        /// top of the form, and added directly to the form's Controls rather than to a tab page.
        /// </summary>
        void SetupLoadControl()
        {
            string directory = TeklaControls.Language.GetTeklaStructuresLanguage();
            saveLoadPulloutSettingsControl = new TeklaControls.TeklaSaveLoadControl(ResourceStrings.pg(32417), directory);

            saveLoadPulloutSettingsControl.Dock = DockStyle.Top;
            saveLoadPulloutSettingsControl.Name = ResourceStrings.pg(31065);
            saveLoadPulloutSettingsControl.TabIndex = 1;
            Controls.Add(saveLoadPulloutSettingsControl);
        }

        void cbDebug_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Selects the first entry in all three combos. Because they are DropDownList combos, they
        /// keep a valid selection from then on, and GetLocalSettings' fallbacks apply only if an
        /// index falls outside the enums.
        /// </summary>
        private bool SetDefaultSelections()
        {
            notePositionCombobox.SelectedIndex = 0;
            rebarClassesCombobox.SelectedIndex = 0;
            rebarTypesComboBox.SelectedIndex = 0;

            return true;
        }

        #region Event handlers.

        /// <summary>
        /// Translates the remaining labels and button captions. Load fires before Shown, so this
        /// happens before Construct runs.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.noteConfigurationLabel.Text = GetTranslatedText(this.noteConfigurationLabel.Text);
            this.notePositionLabel.Text = GetTranslatedText(this.notePositionLabel.Text);
            this.rebarClassesLabel.Text = GetTranslatedText(this.rebarClassesLabel.Text);
            this.rebarTypesLabel.Text = GetTranslatedText(this.rebarTypesLabel.Text);
            this.m_drawingsButton.Text = GetTranslatedText(this.m_drawingsButton.Text);
            this.m_viewsButton.Text = GetTranslatedText(this.m_viewsButton.Text);
            this.m_partsButton.Text = GetTranslatedText(this.m_partsButton.Text);
            this.m_reinforcementsButton.Text = GetTranslatedText(this.m_reinforcementsButton.Text);
            this.m_closeButton.Text = GetTranslatedText(this.m_closeButton.Text);
        }

        private void processDrawingsButton_Click(object sender, EventArgs e)
        {
            ButtonClick(ButtonClickedOptions.BUTTON_SELECTED_DRAWINGS);
        }

        private void processViewsButton_Click(object sender, EventArgs e)
        {
            ButtonClick(ButtonClickedOptions.BUTTON_SELECTED_VIEWS);
        }

        private void processPartsButton_Click(object sender, EventArgs e)
        {
            ButtonClick(ButtonClickedOptions.BUTTON_SELECTED_PARTS);
        }

        private void processRebarsButton_Click(object sender, EventArgs e)
        {
            ButtonClick(ButtonClickedOptions.BUTTON_SELECTED_REBARS);
        }

        /// <summary>
        /// Application.Exit ends the whole application. Open forms still receive FormClosing, which
        /// unregisters the Tekla events.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Construct is deferred to Shown so the form is on screen to own any error box. If
        /// Construct fails, the application exits.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            bool result = Construct();

            if (!result)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Lets through only digits, backspace (0x08) and space (0x20); any other typed key is
        /// swallowed by setting Handled. GetLocalSettings still parses the result, because digit
        /// characters outside 0-9 pass char.IsDigit.
        /// </summary>
        private void rebarClassesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool digitCharacter = char.IsDigit(e.KeyChar);

            if (digitCharacter || e.KeyChar == 0x08 || e.KeyChar == 0x20)
                return;

            e.Handled = true;
        }

        private void rebarTypesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool digitCharacter = char.IsDigit(e.KeyChar);
            
            // Types accept uppercase letters, digits, underscore (0x5F), space and backspace.
            // Lowercase letters are rejected, so "ab" cannot be typed but "AB_1" can.
            if ((digitCharacter || e.KeyChar == 0x08 || e.KeyChar == 0x20 || e.KeyChar == 0x5F || char.IsUpper(e.KeyChar)))
                return;

            e.Handled = true;
        }
        
        /// <summary>
        /// Reached through closeDialogDelegate when Tekla Structures exits, so the dialog ends
        /// together with Tekla.
        /// </summary>
        public void CloseMyDialog()
        {
            Application.Exit();
        }

        private void MainForm_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Any exception from UnRegister is swallowed so that closing the form always goes
                // ahead.
                _TSEvents.UnRegister();
            }
            catch (Exception) { }
        }

        private void TeklaStructureExited()
        {
            closeDialogDelegate.Invoke();
        }

        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then the
        /// base form.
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
        /// Creates and lays out all designer controls and wires their events, including Load, Shown
        /// and FormClosing. Equal minimum and maximum sizes keep the window at one fixed size. The
        /// combo items added here are cleared and replaced by InitializeComboBoxes and
        /// InitializeNotePositions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_MainTabControl = new System.Windows.Forms.TabControl();
            this.m_pulloutSettingsTabPage = new System.Windows.Forms.TabPage();
            this.rebarTypesComboBox = new System.Windows.Forms.ComboBox();
            this.rebarClassesCombobox = new System.Windows.Forms.ComboBox();
            this.rebarTypesTextBox = new System.Windows.Forms.TextBox();
            this.rebarClassesTextBox = new System.Windows.Forms.TextBox();
            this.rebarTypesLabel = new System.Windows.Forms.Label();
            this.rebarClassesLabel = new System.Windows.Forms.Label();
            this.notePositionCombobox = new System.Windows.Forms.ComboBox();
            this.notePositionLabel = new System.Windows.Forms.Label();
            this.noteConfigurationTextBox = new System.Windows.Forms.TextBox();
            this.noteConfigurationLabel = new System.Windows.Forms.Label();
            this.m_aboutTabPage = new System.Windows.Forms.TabPage();
            this.verifiedLbl = new System.Windows.Forms.Label();
            this.protectedVersionTitleLabel = new System.Windows.Forms.Label();
            this.teklaVersionLbl = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.m_drawingsButton = new System.Windows.Forms.Button();
            this.m_viewsButton = new System.Windows.Forms.Button();
            this.m_partsButton = new System.Windows.Forms.Button();
            this.m_reinforcementsButton = new System.Windows.Forms.Button();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.m_MainTabControl.SuspendLayout();
            this.m_pulloutSettingsTabPage.SuspendLayout();
            this.m_aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_MainTabControl
            // 
            this.m_MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_MainTabControl.Controls.Add(this.m_pulloutSettingsTabPage);
            this.m_MainTabControl.Controls.Add(this.m_aboutTabPage);
            this.m_MainTabControl.Location = new System.Drawing.Point(8, 43);
            this.m_MainTabControl.Name = ResourceStrings.pg(31099);
            this.m_MainTabControl.SelectedIndex = 0;
            this.m_MainTabControl.Size = new System.Drawing.Size(772, 200);
            this.m_MainTabControl.TabIndex = 0;
            // 
            // m_pulloutSettingsTabPage
            // 
            this.m_pulloutSettingsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_pulloutSettingsTabPage.Controls.Add(this.rebarTypesComboBox);
            this.m_pulloutSettingsTabPage.Controls.Add(this.rebarClassesCombobox);
            this.m_pulloutSettingsTabPage.Controls.Add(this.rebarTypesTextBox);
            this.m_pulloutSettingsTabPage.Controls.Add(this.rebarClassesTextBox);
            this.m_pulloutSettingsTabPage.Controls.Add(this.rebarTypesLabel);
            this.m_pulloutSettingsTabPage.Controls.Add(this.rebarClassesLabel);
            this.m_pulloutSettingsTabPage.Controls.Add(this.notePositionCombobox);
            this.m_pulloutSettingsTabPage.Controls.Add(this.notePositionLabel);
            this.m_pulloutSettingsTabPage.Controls.Add(this.noteConfigurationTextBox);
            this.m_pulloutSettingsTabPage.Controls.Add(this.noteConfigurationLabel);
            this.m_pulloutSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_pulloutSettingsTabPage.Name = ResourceStrings.pg(31087);
            this.m_pulloutSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_pulloutSettingsTabPage.Size = new System.Drawing.Size(764, 174);
            this.m_pulloutSettingsTabPage.TabIndex = 0;
            this.m_pulloutSettingsTabPage.Text = ResourceStrings.pg(31003);
            // 
            // rebarTypesComboBox
            // 
            this.rebarTypesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rebarTypesComboBox.FormattingEnabled = true;
            this.rebarTypesComboBox.Items.AddRange(new object[] {
            ResourceStrings.pg(30988),
            ResourceStrings.pg(30980)});
            this.rebarTypesComboBox.Location = new System.Drawing.Point(334, 102);
            this.rebarTypesComboBox.Name = ResourceStrings.pg(31036);
            this.rebarTypesComboBox.Size = new System.Drawing.Size(80, 21);
            this.rebarTypesComboBox.TabIndex = 9;
            // 
            // rebarClassesCombobox
            // 
            this.rebarClassesCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rebarClassesCombobox.FormattingEnabled = true;
            this.rebarClassesCombobox.Items.AddRange(new object[] {
            ResourceStrings.pg(30988),
            ResourceStrings.pg(30980)});
            this.rebarClassesCombobox.Location = new System.Drawing.Point(334, 72);
            this.rebarClassesCombobox.Name = ResourceStrings.pg(31196);
            this.rebarClassesCombobox.Size = new System.Drawing.Size(80, 21);
            this.rebarClassesCombobox.TabIndex = 8;
            // 
            // rebarTypesTextBox
            // 
            this.rebarTypesTextBox.Location = new System.Drawing.Point(108, 102);
            this.rebarTypesTextBox.Name = ResourceStrings.pg(31169);
            this.rebarTypesTextBox.Size = new System.Drawing.Size(220, 20);
            this.rebarTypesTextBox.TabIndex = 7;
            this.rebarTypesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rebarTypesTextBox_KeyPress);
            // 
            // rebarClassesTextBox
            // 
            this.rebarClassesTextBox.Location = new System.Drawing.Point(108, 72);
            this.rebarClassesTextBox.Name = ResourceStrings.pg(31200);
            this.rebarClassesTextBox.Size = new System.Drawing.Size(220, 20);
            this.rebarClassesTextBox.TabIndex = 6;
            this.rebarClassesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rebarClassesTextBox_KeyPress);
            // 
            // rebarTypesLabel
            // 
            this.rebarTypesLabel.AutoSize = true;
            this.rebarTypesLabel.Location = new System.Drawing.Point(6, 105);
            this.rebarTypesLabel.Name = ResourceStrings.pg(31108);
            this.rebarTypesLabel.Size = new System.Drawing.Size(89, 13);
            this.rebarTypesLabel.TabIndex = 5;
            this.rebarTypesLabel.Text = ResourceStrings.pg(31145);
            // 
            // rebarClassesLabel
            // 
            this.rebarClassesLabel.AutoSize = true;
            this.rebarClassesLabel.Location = new System.Drawing.Point(6, 75);
            this.rebarClassesLabel.Name = ResourceStrings.pg(30806);
            this.rebarClassesLabel.Size = new System.Drawing.Size(65, 13);
            this.rebarClassesLabel.TabIndex = 4;
            this.rebarClassesLabel.Text = ResourceStrings.pg(30844);
            // 
            // notePositionCombobox
            // 
            this.notePositionCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.notePositionCombobox.FormattingEnabled = true;
            this.notePositionCombobox.Items.AddRange(new object[] {
            ResourceStrings.pg(30833),
            ResourceStrings.pg(30824),
            ResourceStrings.pg(30734),
            ResourceStrings.pg(30728),
            ResourceStrings.pg(30769),
            ResourceStrings.pg(30942),
            ResourceStrings.pg(30936),
            ResourceStrings.pg(30913),
            ResourceStrings.pg(30958)});
            this.notePositionCombobox.Location = new System.Drawing.Point(108, 42);
            this.notePositionCombobox.Name = ResourceStrings.pg(30858);
            this.notePositionCombobox.Size = new System.Drawing.Size(220, 21);
            this.notePositionCombobox.TabIndex = 3;
            // 
            // notePositionLabel
            // 
            this.notePositionLabel.AutoSize = true;
            this.notePositionLabel.Location = new System.Drawing.Point(6, 45);
            this.notePositionLabel.Name = ResourceStrings.pg(30890);
            this.notePositionLabel.Size = new System.Drawing.Size(66, 13);
            this.notePositionLabel.TabIndex = 2;
            this.notePositionLabel.Text = ResourceStrings.pg(31569);
            // 
            // noteConfigurationTextBox
            // 
            this.noteConfigurationTextBox.Location = new System.Drawing.Point(108, 12);
            this.noteConfigurationTextBox.Name = ResourceStrings.pg(31555);
            this.noteConfigurationTextBox.Size = new System.Drawing.Size(220, 20);
            this.noteConfigurationTextBox.TabIndex = 1;
            // 
            // noteConfigurationLabel
            // 
            this.noteConfigurationLabel.AutoSize = true;
            this.noteConfigurationLabel.Location = new System.Drawing.Point(6, 15);
            this.noteConfigurationLabel.Name = ResourceStrings.pg(31519);
            this.noteConfigurationLabel.Size = new System.Drawing.Size(110, 13);
            this.noteConfigurationLabel.TabIndex = 0;
            this.noteConfigurationLabel.Text = ResourceStrings.pg(31551);
            // 
            // m_aboutTabPage
            // 
            this.m_aboutTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_aboutTabPage.Controls.Add(this.verifiedLbl);
            this.m_aboutTabPage.Controls.Add(this.protectedVersionTitleLabel);
            this.m_aboutTabPage.Controls.Add(this.teklaVersionLbl);
            this.m_aboutTabPage.Controls.Add(this.logoPictureBox);
            this.m_aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_aboutTabPage.Name = ResourceStrings.pg(31527);
            this.m_aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_aboutTabPage.Size = new System.Drawing.Size(764, 174);
            this.m_aboutTabPage.TabIndex = 1;
            this.m_aboutTabPage.Text = ResourceStrings.pg(31705);
            // 
            // verifiedLbl
            // 
            this.verifiedLbl.AutoSize = true;
            this.verifiedLbl.Location = new System.Drawing.Point(333, 14);
            this.verifiedLbl.Name = ResourceStrings.pg(31692);
            this.verifiedLbl.Size = new System.Drawing.Size(0, 13);
            this.verifiedLbl.TabIndex = 3;
            // 
            // protectedVersionTitleLabel
            // 
            this.protectedVersionTitleLabel.AutoSize = true;
            this.protectedVersionTitleLabel.Location = new System.Drawing.Point(181, 14);
            this.protectedVersionTitleLabel.Name = ResourceStrings.pg(31743);
            this.protectedVersionTitleLabel.Size = new System.Drawing.Size(99, 13);
            this.protectedVersionTitleLabel.TabIndex = 1;
            this.protectedVersionTitleLabel.Text = ResourceStrings.pg(31724);
            // 
            // teklaVersionLbl
            // 
            this.teklaVersionLbl.AutoSize = true;
            this.teklaVersionLbl.Location = new System.Drawing.Point(32, 14);
            this.teklaVersionLbl.Name = ResourceStrings.pg(31640);
            this.teklaVersionLbl.Size = new System.Drawing.Size(78, 13);
            this.teklaVersionLbl.TabIndex = 0;
            this.teklaVersionLbl.Text = ResourceStrings.pg(31620);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.pg(31669))));
            this.logoPictureBox.Location = new System.Drawing.Point(15, 30);
            this.logoPictureBox.Name = ResourceStrings.pg(31307);
            this.logoPictureBox.Size = new System.Drawing.Size(155, 155);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 2;
            this.logoPictureBox.TabStop = false;
            // 
            // m_drawingsButton
            // 
            this.m_drawingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_drawingsButton.Location = new System.Drawing.Point(8, 249);
            this.m_drawingsButton.Name = ResourceStrings.pg(31335);
            this.m_drawingsButton.Size = new System.Drawing.Size(170, 40);
            this.m_drawingsButton.TabIndex = 1;
            this.m_drawingsButton.Text = ResourceStrings.pg(31247);
            this.m_drawingsButton.UseVisualStyleBackColor = true;
            this.m_drawingsButton.Click += new System.EventHandler(this.processDrawingsButton_Click);
            // 
            // m_viewsButton
            // 
            this.m_viewsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_viewsButton.Location = new System.Drawing.Point(183, 249);
            this.m_viewsButton.Name = ResourceStrings.pg(31275);
            this.m_viewsButton.Size = new System.Drawing.Size(160, 40);
            this.m_viewsButton.TabIndex = 2;
            this.m_viewsButton.Text = ResourceStrings.pg(31444);
            this.m_viewsButton.UseVisualStyleBackColor = true;
            this.m_viewsButton.Click += new System.EventHandler(this.processViewsButton_Click);
            // 
            // m_partsButton
            // 
            this.m_partsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_partsButton.Location = new System.Drawing.Point(348, 249);
            this.m_partsButton.Name = ResourceStrings.pg(31477);
            this.m_partsButton.Size = new System.Drawing.Size(160, 40);
            this.m_partsButton.TabIndex = 3;
            this.m_partsButton.Text = ResourceStrings.pg(31390);
            this.m_partsButton.UseVisualStyleBackColor = true;
            this.m_partsButton.Click += new System.EventHandler(this.processPartsButton_Click);
            // 
            // m_reinforcementsButton
            // 
            this.m_reinforcementsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_reinforcementsButton.Location = new System.Drawing.Point(513, 249);
            this.m_reinforcementsButton.Name = ResourceStrings.pg(31423);
            this.m_reinforcementsButton.Size = new System.Drawing.Size(160, 40);
            this.m_reinforcementsButton.TabIndex = 4;
            this.m_reinforcementsButton.Text = ResourceStrings.pg(31401);
            this.m_reinforcementsButton.UseVisualStyleBackColor = true;
            this.m_reinforcementsButton.Click += new System.EventHandler(this.processRebarsButton_Click);
            // 
            // m_closeButton
            // 
            this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_closeButton.Location = new System.Drawing.Point(690, 249);
            this.m_closeButton.Name = ResourceStrings.pg(30033);
            this.m_closeButton.Size = new System.Drawing.Size(90, 40);
            this.m_closeButton.TabIndex = 5;
            this.m_closeButton.Text = ResourceStrings.pg(30019);
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 292);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_reinforcementsButton);
            this.Controls.Add(this.m_partsButton);
            this.Controls.Add(this.m_viewsButton);
            this.Controls.Add(this.m_drawingsButton);
            this.Controls.Add(this.m_MainTabControl);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(804, 330);
            this.MinimumSize = new System.Drawing.Size(804, 330);
            this.Name = ResourceStrings.pg(30071);
            this.ShowInTaskbar = false;
            this.Text = ResourceStrings.pg(30060);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.m_MainTabControl.ResumeLayout(false);
            this.m_pulloutSettingsTabPage.ResumeLayout(false);
            this.m_pulloutSettingsTabPage.PerformLayout();
            this.m_aboutTabPage.ResumeLayout(false);
            this.m_aboutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Signature of ShowMessageBox, used so the Process methods can show messages through
        /// Control.Invoke.
        /// </summary>
        public delegate void ShowMessageBoxDelegate(string text, MessageBoxButtons buttons, MessageBoxIcon icon);

        public delegate void CloseDialog();

        /// <summary>
        /// Chooses the Process method in ButtonClick, which compares by equality, so the explicit
        /// numbers are not used anywhere else in this form.
        /// </summary>
        public enum ButtonClickedOptions
        {
            BUTTON_SELECTED_PARTS = 0,
            BUTTON_SELECTED_VIEWS = 1,
            BUTTON_SELECTED_DRAWINGS = 2,
            BUTTON_SELECTED_REBARS = 3,
        };
    }
}
