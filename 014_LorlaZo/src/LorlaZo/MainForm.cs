/*
 * A Tekla Structures dialog that collects export options and runs the export on a background
 * worker. The export button copies the control values into a DialogData and hands it to the
 * worker. The worker builds a cshmexport from it and calls ExportTS_HMs with the worker itself, so
 * progress reports can move the progress bar. Errors appear in a message box when the worker
 * completes. The form also subscribes to the Tekla exit event and closes itself through Invoke.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorlaZo
{
    public partial class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        public delegate void CloseDialog();
        public CloseDialog closeDialogDelegate;

        private void Besc_Load(object sender, EventArgs e)
        {
            LoadLocalization();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the DialogData built on the UI thread by getDialogData, so the
            // worker never reads controls directly.
            var args = (DialogData)e.Argument;
            var core = new cshmexport(args);
            core.ExportTS_HMs(backgroundWorker1);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error, and only its message is
            // shown.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
        }

        private void LoadLocalization()
        {
            string languagePath = "";

            int err = Tekla.Structures.Dialog.Dialogs.SetSettings("");

            // The form language comes from the XS3_LOCALIZATION setting, but the files are always
            // loaded from the English folder under the application directory.
            this.Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS3_LOCALIZATION");

            string appDirectory = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_TEKLA_APPLICATION_DIRECTORY", ref appDirectory);
            languagePath = System.IO.Path.Combine(appDirectory, "English");

            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(languagePath);

            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            this.Localization.LoadFile(languagePath);
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExportB_Click(object sender, EventArgs e)
        {
            // The IsBusy check keeps a second click from calling RunWorkerAsync while an export
            // runs, which BackgroundWorker would reject with an InvalidOperationException.
            if (!this.backgroundWorker1.IsBusy)
                this.backgroundWorker1.RunWorkerAsync(this.getDialogData());
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }

        private DialogData getDialogData()
        {
            DialogData data = new DialogData();

            // SelectedIndex is -1 when nothing is selected, so it is clamped to 0; for example, -1
            // becomes 0 and 2 stays 2.
            if (expotFormatDropdown.SelectedIndex <= 0)
                data.exportSelection = 0;
            else
                data.exportSelection = expotFormatDropdown.SelectedIndex;

            data.exportPath = exprotPathText.Text;

            // The same clamping applies here, so no selection gives saw list type 0.
            if (sawListTypeDropdown.SelectedIndex > 0)
            {
                data.sawListType = sawListTypeDropdown.SelectedIndex;
            }
            else
            {
                data.sawListType = 0;
            }

            return data;
        }

        private void browseB_Click(object sender, EventArgs e)
        {
            // The initial folder is the exports subfolder of the process's current directory, not
            // of the model.
            saveFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + @"\exports";
            saveFileDialog1.Filter = "BVBS Datei (*.bvbs)|*.bvbs";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = exprotPathText.Text;
            // The dialog result is ignored, and the path text changes only in the FileOk handler.
            saveFileDialog1.ShowDialog();
        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            exprotPathText.Text = saveFileDialog1.FileName;
            exprotPathText.Select();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported percentage must lie within the bar's Minimum to Maximum range, or the
            // setter throws.
            this.progressBar1.Value = e.ProgressPercentage;
        }

        public Tekla.Structures.Model.Events TSEvents { get; protected set; }

        public MainForm()
        {
            InitializeComponent();
            base.InitializeForm();

            // event handlers
            closeDialogDelegate = new CloseDialog(this.CloseMainDialog);

            // Register to TS Events
            TSEvents = new Tekla.Structures.Model.Events();
            TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.OnTeklaStructuresExit);
            // Register starts delivery of the subscribed TeklaStructuresExit event to
            // OnTeklaStructuresExit.
            TSEvents.Register();

            label5.Text = LorlaZo.Properties.Resources.exportButtonText;
            TeklaStructuresLabel.Text = pelnovel.Constants.GetTSVersion();
            ML031CopyrightLabel.Text = LorlaZo.Properties.Resources.copyright;
        }

        public void CloseMainDialog()
        {
            // Close before Tekla Structures closes
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void OnTeklaStructuresExit()
        {
            // This goes through the delegate assigned in the constructor, which is
            // CloseMainDialog.
            closeDialogDelegate.Invoke();
        }
    }
}
