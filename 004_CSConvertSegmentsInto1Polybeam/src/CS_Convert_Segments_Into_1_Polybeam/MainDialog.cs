/*
 * Hosts the Tekla Structures dialog that collects the conversion options and passes them to Core.
 * The constructor builds the form, ends the process if no model is open, and registers for the
 * Tekla Structures exit event. That event closes the application through a stored delegate, and
 * closing the form unregisters the event. On load the dialog localizes itself and searches up to
 * three folders for its help file. The Create button builds a Core from the current control
 * indexes and, only when object selection succeeds, runs the steps for the chosen mode and commits
 * the model.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Datatype;
using pelnovel;
using System.IO;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;//Localizations
using Model = Tekla.Structures.Model.Model; // pelnovel has a Model class too
using Settings = Tekla.Structures.Datatype.Settings; // and a Settings class

namespace CS_Convert_Segments_Into_1_Polybeam
{
    public partial class MainDialog : ApplicationFormBase
    {
        #region Variables
        /// <summary>
        /// The one model connection for the dialog's lifetime. Every Create click builds its Core
        /// on it and commits through it.
        /// </summary>
        private Model myModel;
        #endregion

        #region constructors
        public MainDialog()
        {
            InitializeComponent();
            InitializeForm();

            //Callback UI Pos
            UIPosition MyUIPos = new UIPosition(this);

            myModel = new Model();
            // Without a connection the message is shown and Environment.Exit(-1) ends the process
            // at once, so nothing after this check runs.
            if (!myModel.GetConnectionStatus())
            {
                MessageBox.Show("Please open a Tekla Structures Model", "Convert Segments Into 1 Polybeam", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(-1);
            }
            this.labelVersionNumber.Text = Constants.GetTSVersion();
            // The delegate is assigned before the exit event is registered, so the exit handler
            // always has a target to invoke.
            this.closeDialogDelegate = new CloseDialog(this.CloseMyDialog);
            this._TSEvents = new Tekla.Structures.Model.Events();
            this._TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this._TSEvents_TeklaStructuresExit);
            this._TSEvents.Register();
        }

        #endregion

        #region event handlersh
        private void MainDialog_Load(System.Object sender, System.EventArgs e)
        {
            string localizeFile = "";

            int iResult = Dialogs.SetSettings(string.Empty);
            Localization.Language = (string)Settings.GetValue("XS_LANGUAGE");

            Misc.GetTeklaAdvancedOption("XS_FIRM", ref localizeFile);
            // The localization file is expected in the folder named by the XS_FIRM advanced
            // option.
            localizeFile = System.IO.Path.Combine(localizeFile, "Messages.cs.xml");
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(localizeFile);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            labelProtected.Text = Constants.GetProtectedVersion();

            string fileToCheck = "Convert_Segments_Into_1_Polybeam_help.chm";
            string fileLocation = string.Empty;

            // Get the TeklaNetPath from advanced setting
            //XS_DOTNETLINK_DIRECTORY
            Misc.GetTeklaAdvancedOption("XS_DOTNETLINK_DIRECTORY", ref fileLocation);

            // Search order: the XS_DOTNETLINK_DIRECTORY folder, then XS_OPEN_APIJS_CHM_PATH, then
            // ModelingSupportFiles under XS_MODEL. A later option is read only when the path
            // before it has no file.
            string fileToOpen = System.IO.Path.Combine(fileLocation, fileToCheck);
            if (!File.Exists(fileToOpen))
            {
                Misc.GetTeklaAdvancedOption("XS_OPEN_APIJS_CHM_PATH", ref fileLocation);
                fileToOpen = System.IO.Path.Combine(fileLocation, fileToCheck);
            }

            if (!File.Exists(fileToOpen))
            {
                Misc.GetTeklaAdvancedOption("XS_MODEL", ref fileLocation);
                fileToOpen = System.IO.Path.Combine(fileLocation, "ModelingSupportFiles");
                fileToOpen = System.IO.Path.Combine(fileToOpen, fileToCheck);
            }

            // When the file is found nowhere, the help provider keeps the designer settings:
            // table-of-contents navigation and an empty keyword.
            if (File.Exists(fileToOpen))
            {
                // provide help file
                helpProvider1.HelpNamespace = fileToOpen;
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider1.SetHelpKeyword(this, "html.getstarted");
            }

        }
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // Core receives the raw SelectedIndex values, not the item texts, so reordering the
            // items of any combo box changes what Core is given.
            Core myCore = new Core(myModel, comboBoxProcessObjects.SelectedIndex, comboBoxProcessingMode.SelectedIndex, textBoxFindAssembly.Text,
                textBoxReplaceAssembly.Text, imageListComboBox1.SelectedIndex, imageListComboBox2.SelectedIndex, comboBoxCreateBeamsForEach.SelectedIndex);

            if (myCore.GetSelectedObjects())
            {
                // Index 0 only creates the polybeam. Index 1 creates it and then deletes the
                // original beams. Index 2 only calls PartAddOriginalBeams. Any other index runs no
                // step but still commits.
                if (comboBoxProcessingMode.SelectedIndex == 0)
                {
                    //Assembly Only
                    myCore.OrderBeamsAndCreatePolyBeam();
                }
                else if (comboBoxProcessingMode.SelectedIndex == 1)
                {//Part Only
                    myCore.OrderBeamsAndCreatePolyBeam();
                    myCore.DeleteOriginalBeams();
                }
                else if (comboBoxProcessingMode.SelectedIndex == 2)
                {//Part And Assembly
                    myCore.PartAddOriginalBeams();
                }

                // Runs once after whichever branch ran, and only when GetSelectedObjects returned
                // true.
                myModel.CommitChanges();
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void MainDialog_Shown(object sender, EventArgs e)
        {
            // Localizes again after the form is shown, on top of the localization already done
            // during Load.
            Localization.Localize(this);
        }
        #endregion

        #region custom methods
        public void CloseMyDialog()
        {
            // Application.Exit raises FormClosing on open forms, so the exit event is unregistered
            // on this path too.
            System.Windows.Forms.Application.Exit();
        }
        private void MainDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any exception from unregistering is swallowed, so the form still closes.
            try
            {
                this._TSEvents.UnRegister();
            }
            catch (Exception)
            {
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void _TSEvents_TeklaStructuresExit()
        {
            this.closeDialogDelegate.Invoke();
        }
        #endregion

        #region custom data
        public Tekla.Structures.Model.Events _TSEvents;
        public delegate void CloseDialog();
        public CloseDialog closeDialogDelegate;
        #endregion
    }
}
