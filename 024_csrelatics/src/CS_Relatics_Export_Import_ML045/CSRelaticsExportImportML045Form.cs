using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using cs_relatics;
using Model = Tekla.Structures.Model.Model;

namespace CS_Relatics_Export_Import_ML045
{
    /// <summary>
    /// The program's window: the web service login, the scans, compare-and-export,
    /// compare-and-import, the drawing and model export and the GUID mapping, each job run on the
    /// background worker, its state, progress and messages shown through the delegates that
    /// RelaticsSync invokes.
    /// </summary>
    public partial class CSRelaticsExportImportML045Form : Form
    {
        public enum ExportImportStates
        {
            Idle,
            ScanningTeklaModel,
            ScanningRelaticsModel,
            ComparingModels,
            ExportingFromTekla,
            ImportingToTekla,
            UploadingToRelatis,
            Finished
        }

        public delegate void AddDrawingHandler(int drawingNumber, string drawingName, string itemName, string source, string key);
        public delegate void AddPersonHandler(string name);
        public delegate void AddModelHandler(string projectCode, string companyCode, string projectName, string reference);
        public delegate void SetStateHandler(ExportImportStates state);
        public delegate void SetProgressHandler(int value, bool done);
        public delegate DialogResult MessageShowHandler(MessageBoxIcon icon, MessageBoxButtons buttons, List<string> lines);

        public AddDrawingHandler DelegateAddDrawing;
        public AddPersonHandler DelegateAddPerson;
        public AddModelHandler DelegateAddModel;
        public SetStateHandler DelegateSetState;
        public SetProgressHandler DelegateSetProgress;
        public MessageShowHandler DelegateMessageShow;

        internal RelaticsSync Relatics = new RelaticsSync();
        internal ExportImportSettings Settings = new ExportImportSettings();
        internal RelaticsLog Log;
        internal ExportImportStates State;
        internal Exception LastError;

        private Model model = new Model();
        private BackgroundWorker worker = new BackgroundWorker();
        internal TextBox AddressBox = new TextBox();
        internal TextBox WorkspaceBox = new TextBox();
        internal TextBox UserBox = new TextBox();
        internal TextBox PasswordBox = new TextBox();
        internal TextBox EnvironmentBox = new TextBox();
        internal Label StateLabel = new Label();
        internal ProgressBar Progress = new ProgressBar();
        internal ListBox DrawingList = new ListBox();
        internal ListBox PersonList = new ListBox();
        internal ListBox ModelList = new ListBox();
        internal CheckBox DrawingsBox = new CheckBox();

        public CSRelaticsExportImportML045Form()
        {
            DelegateAddDrawing = (n, d, i, s, k) => DrawingList.Items.Add(n + " " + d + " " + i + " " + s + " " + k);
            DelegateAddPerson = name => PersonList.Items.Add(name);
            DelegateAddModel = (p, c, n, r) => ModelList.Items.Add(p + " " + c + " " + n + " " + r);
            DelegateSetState = state => { State = state; StateLabel.Text = state.ToString(); };
            DelegateSetProgress = (value, done) => { Progress.Maximum = Math.Max(value, 1); Progress.Value = done ? Progress.Maximum : 0; };
            DelegateMessageShow = (icon, buttons, lines) => MessageBox.Show(string.Join(" ", lines.ToArray()), Text, buttons, icon);

            Text = "Relatics export / import";
            Width = 560;
            Height = 520;
            PasswordBox.UseSystemPasswordChar = true;
            AddressBox.Text = ConfigurationManager.AppSettings["ServiceAddress"] ?? "http://127.0.0.1:8080/";
            DrawingsBox.Text = "Drawings";
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true };
            AddField(panel, "Address", AddressBox);
            AddField(panel, "Workspace", WorkspaceBox);
            AddField(panel, "User", UserBox);
            AddField(panel, "Password", PasswordBox);
            AddField(panel, "Environment", EnvironmentBox);
            panel.Controls.Add(AddButton("Login", OnLogin));
            panel.Controls.Add(DrawingsBox);
            panel.Controls.Add(AddButton("Scan", OnScan));
            panel.Controls.Add(AddButton("Compare and export", OnExport));
            panel.Controls.Add(AddButton("Compare and import", OnImport));
            panel.Controls.Add(AddButton("Export drawings / model", OnExportModel));
            panel.Controls.Add(AddButton("Send drawings", OnExportDrawings));
            panel.Controls.Add(AddButton("GUID mapping", OnGuidMapping));
            panel.Controls.Add(StateLabel);
            panel.Controls.Add(Progress);
            panel.Controls.Add(ModelList);
            panel.Controls.Add(DrawingList);
            panel.Controls.Add(PersonList);
            Controls.Add(panel);

            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += (s, e) => Progress.Value = Math.Min(Progress.Maximum, Progress.Value + e.ProgressPercentage);
        }

        private static void AddField(Control panel, string label, TextBox box)
        {
            panel.Controls.Add(new Label { Text = label, AutoSize = true });
            panel.Controls.Add(box);
        }

        private static Button AddButton(string text, EventHandler handler)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += handler;
            return button;
        }

        internal void OnLogin(object sender, EventArgs e)
        {
            if (UserBox.Text == string.Empty)
            {
                MessageBox.Show("Enter a user name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Relatics.Login(AddressBox.Text, WorkspaceBox.Text, UserBox.Text, PasswordBox.Text, EnvironmentBox.Text))
            {
                StateLabel.Text = "Connected";
                ModelList.Items.Clear();
                Relatics.LoadModelsList(worker, this);
            }
            else
            {
                MessageBox.Show("The login failed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Scans the model (its parts, or the selected drawings) and the service's model.</summary>
        internal void OnScan(object sender, EventArgs e)
        {
            RelaticsSync.ScanMode mode = DrawingsBox.Checked ? RelaticsSync.ScanMode.Explicit : RelaticsSync.ScanMode.Default;
            Log = new RelaticsLog();
            Relatics.StartTeklaScan(model, worker, model.GetModelObjectSelector().GetAllObjects(), Settings, Log, mode);
            Relatics.StartRelaticsScan(model, Settings, Log, mode);
            if (DrawingsBox.Checked)
            {
                DrawingList.Items.Clear();
                PersonList.Items.Clear();
                Relatics.ShowComparisonOnForm(this, Settings, Log);
            }
        }

        internal void OnExport(object sender, EventArgs e)
        {
            RunJob(RelaticsLog.OperationType.Export, () => Relatics.CompareAndExport(worker, this, Log));
        }

        internal void OnImport(object sender, EventArgs e)
        {
            RunJob(RelaticsLog.OperationType.Import, () => Relatics.CompareAndImport(worker, this, Log));
        }

        internal void OnExportModel(object sender, EventArgs e)
        {
            RunJob(RelaticsLog.OperationType.ExportDrawings, () => Relatics.ExportModelToRelatics(worker, this, Settings, Log));
        }

        internal void OnExportDrawings(object sender, EventArgs e)
        {
            List<int> items = new List<int>();
            foreach (int index in DrawingList.SelectedIndices)
                items.Add(index);
            List<int> groups = new List<int>();
            foreach (int index in PersonList.SelectedIndices)
                groups.Add(index);
            RunJob(RelaticsLog.OperationType.CreatingPackages, () => Relatics.ExportDrawingsToRelatics(items, groups, this, Settings, worker, Log));
        }

        internal void OnGuidMapping(object sender, EventArgs e)
        {
            using (GuidMappingForm form = new GuidMappingForm(Relatics, new Localization()))
                form.ShowDialog(this);
        }

        /// <summary>
        /// Runs the job on the background worker while messages are pumped, then writes the run
        /// into the log in the model folder.
        /// </summary>
        private void RunJob(RelaticsLog.OperationType operation, Action job)
        {
            if (Log == null)
            {
                MessageBox.Show("Scan the model first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Log.TypeOperation = operation;
            Log.StartOperation = DateTime.Now;
            LastError = null;
            bool running = true;
            DoWorkEventHandler work = (s, a) => job();
            RunWorkerCompletedEventHandler done = (s, a) => { LastError = a.Error; running = false; };
            worker.DoWork += work;
            worker.RunWorkerCompleted += done;
            worker.RunWorkerAsync();
            while (running)
                System.Windows.Forms.Application.DoEvents();
            worker.DoWork -= work;
            worker.RunWorkerCompleted -= done;
            Log.EndOperation = DateTime.Now;
            Log.SaveResult(model);
            DelegateSetState(ExportImportStates.Finished);
            if (LastError != null)
                MessageBox.Show(LastError.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
