using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using RevisionToolReport;

/// <summary>
/// The core slice of the revision window: its constructor, the non-UI state the other slices
/// share, and the small thread-safe helpers they call.
/// </summary>
internal partial class RevisionReportForm2 : ApplicationFormBase
{
    // Column keys of the part report (AppendHeaderFlags, AppendChangeDetails).
    private const string _PARTS_ID = "PARTS_ID";
    private const string _ORIGIN_NEW = "ORIGIN_NEW";
    private const string _PART_NUMBER = "PART_NUMBER";
    private const string _ASSEMBLY_NUMBER = "ASSEMBLY_NUMBER";
    private const string _PHASE = "PHASE";
    private const string _PROFILE = "PROFILE";
    private const string _MATERIAL = "MATERIAL";
    private const string _LENGTH = "LENGTH";
    private const string _WEIGHT = "WEIGHT";
    private const string _VOLUME = "VOLUME";
    private const string _SURFAREA = "SURFAREA";
    private const string _FINISH = "FINISH";
    private const string _NAME = "NAME";
    private const string _CLASS = "CLASS";
    private const string _COORX = "COORX";
    private const string _POINT = "POINT";
    private const string _POINTX = "POINTX";
    private const string _BOLTS = "BOLTS";
    private const string _COUNT = "COUNT";

    internal Model Model = new Model();
    internal Events ModelEvents = new Events();
    internal SQLiteConnection Connection;
    internal SQLiteTransaction transaction;
    internal SQLiteCommand QueryCommand;
    internal RevisionReportForm reportForm;
    internal pelnovel.SetPlane CoordinatePlane;

    internal ManualResetEvent pauseEvent = new ManualResetEvent(true);
    internal bool cancelRequested;
    internal bool isRunning;
    internal long pausedTicks;
    internal Thread CountingThread;
    internal Thread SecondaryThread;
    internal BackgroundWorker comparisonWorker;
    internal int fieldCount;

    internal WeldHeader CurrentHeader;
    internal List<string> HeaderNames = new List<string>();
    internal List<string> SelectedColumnNames = new List<string>();
    internal List<string> ListItemTexts = new List<string>();
    internal List<string> processedKeys = new List<string>();
    internal List<string> PartNames = new List<string>();
    internal ExportBuffers Groups = new ExportBuffers();
    internal List<ReportData> Assemblies = new List<ReportData>();

    internal List<Beam> beams = new List<Beam>();
    internal List<PolyBeam> polyBeams = new List<PolyBeam>();
    internal List<ContourPlate> contourPlates = new List<ContourPlate>();
    internal List<BoltCircle> boltCircles = new List<BoltCircle>();
    internal List<BoltArray> boltArrays = new List<BoltArray>();
    internal List<BoltXYList> BoltXYLists = new List<BoltXYList>();
    internal List<Weld> welds = new List<Weld>();
    internal List<PolygonWeld> polygonWelds = new List<PolygonWeld>();

    internal List<int> SelectedIds = new List<int>();
    internal List<int> ReportOrder = new List<int>();
    internal List<int> NewIds = new List<int>();
    internal List<int> CachedIds = new List<int>();
    internal List<int> PartIds = new List<int>();
    internal List<int> AssemblyIds = new List<int>();
    internal List<int> ClassIds = new List<int>();
    internal List<int> FourthIds = new List<int>();
    internal List<int> FifthIds = new List<int>();

    internal ArrayList ExtraItems = new ArrayList();
    internal ArrayList PendingRows = new ArrayList();
    internal ArrayList ChangedBeams = new ArrayList();
    internal ArrayList NoteRows = new ArrayList();
    internal ArrayList ContourRows = new ArrayList();
    internal ArrayList OriginRows = new ArrayList();
    internal ArrayList ExtraRows = new ArrayList();
    internal ArrayList ReportSections = new ArrayList();
    internal ArrayList BoltRows = new ArrayList();
    internal ArrayList Footers = new ArrayList();
    internal ArrayList ChangedParts = new ArrayList();
    internal ArrayList MarkRows = new ArrayList();
    internal ArrayList AddedParts = new ArrayList();
    internal ArrayList ReportItems = new ArrayList();
    internal List<ItemCollections> PreviousAltRows = new List<ItemCollections>();
    internal List<ItemCollections> FirstSummaries = new List<ItemCollections>();
    internal List<ItemCollections> ResultRows = new List<ItemCollections>();

    public RevisionReportForm2()
    {
        InitializeComponent();
        CoordinatePlane = new pelnovel.SetPlane(Model);
        // The result grid exists hidden from the start: the compare ends ask reportForm.Visible.
        reportForm = new RevisionReportForm(Model, TopMost, "", this, Connection);
    }

    /// <summary>Shows the result grid from any thread.</summary>
    internal void ShowOverMainWindow(Form form)
    {
        if (form.InvokeRequired)
        {
            form.Invoke(new MethodInvoker(() => form.Show(Tekla.Structures.TeklaStructures.MainWindow)));
            return;
        }
        form.Show(Tekla.Structures.TeklaStructures.MainWindow);
    }

    /// <summary>
    /// Ends the assembly comparison (ProcessSecondSelection): frees the inputs it locked and, when
    /// the grid box is ticked, shows the assemblies in the result grid (all revisions in split mode).
    /// </summary>
    private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        SetTabEnabled(2, true);
        foreach (Control control in new Control[] { OptionsGroup, SplitCheck, ReinforcementCheck, AllCheck, OpenOnSaveCheckBox, ReportCheck, ClearButton, FilePathBox, SaveLoadControl, CancelButton })
        {
            SetEnabled(control, true);
        }
        if (e.Cancelled || e.Error != null || !ReinforcementCheck.Checked)
        {
            return;
        }
        if (!reportForm.Visible)
        {
            reportForm = new RevisionReportForm(Model, TopMost, Localization.GetText("Modified Summary"), this, Connection);
            reportForm.Show(Tekla.Structures.TeklaStructures.MainWindow);
        }
        if (SplitCheck.Checked)
        {
            reportForm.FillAllAssemblyReports(ResultRows, PreviousAltRows, FirstSummaries, Connection);
        }
        else
        {
            reportForm.FillAssemblyReport(ExtraItems, ChangedBeams, AddedParts, MarkRows, SelectedIds, Model);
        }
    }

    // The "Protect file details" button of the general-info group starts the user-attribute
    // export, which reads that group's boxes.
    private void ProtectFileDetails(object sender, EventArgs e)
    {
        ExportButton_Click(sender, e);
    }

    // The same model, read under the name the summary sheet uses.
    internal Model ModelInfoProvider { get { return Model; } }

    // The length units and decimals are the weld header's.
    internal WeldHeader LengthSettings { get { return CurrentHeader; } }

    /// <summary>
    /// True when the worker was asked to stop; the job's DoWork then marks itself cancelled.
    /// </summary>
    internal bool CheckCancelRequested(DoWorkEventArgs e)
    {
        if (cancelRequested || (comparisonWorker != null && comparisonWorker.CancellationPending))
        {
            e.Cancel = true;
            return true;
        }
        return false;
    }

    internal int GetSelectedIndex(ListBox list)
    {
        if (list.InvokeRequired)
        {
            return (int)list.Invoke(new Func<int>(() => list.SelectedIndex));
        }
        return list.SelectedIndex;
    }

    internal object GetSelectedItem(ListBox list)
    {
        if (list.InvokeRequired)
        {
            return list.Invoke(new Func<object>(() => list.SelectedItem));
        }
        return list.SelectedItem;
    }

    internal bool IsChecked(CheckBox checkBox)
    {
        if (checkBox.InvokeRequired)
        {
            return (bool)checkBox.Invoke(new Func<bool>(() => checkBox.Checked));
        }
        return checkBox.Checked;
    }

    /// <summary>Sets a control's text as given (no localization), from any thread.</summary>
    internal void SetLabelText(Control control, string text)
    {
        if (control.InvokeRequired)
        {
            control.Invoke(new MethodInvoker(() => control.Text = text));
            return;
        }
        control.Text = text;
        Application.DoEvents();
    }

    internal void AddComboItem(ComboBox combo, object item)
    {
        ComboAddClosure closure = new ComboAddClosure { Combo = combo, Item = item };
        if (combo.InvokeRequired) combo.Invoke(new MethodInvoker(closure.AddItem)); else closure.AddItem();
    }

    internal void AddListItem(ListBox list, object item)
    {
        ListAddClosure closure = new ListAddClosure { List = list, Item = item };
        if (list.InvokeRequired) list.Invoke(new MethodInvoker(closure.AddItem)); else closure.AddItem();
    }

    internal void ClearComboItems(ComboBox combo)
    {
        ComboClearContext context = new ComboClearContext { Combo = combo };
        if (combo.InvokeRequired) combo.Invoke(new MethodInvoker(context.Clear)); else context.Clear();
    }

    internal void ClearListItems(ListBox list)
    {
        ListClearContext context = new ListClearContext { List = list };
        if (list.InvokeRequired) list.Invoke(new MethodInvoker(context.Clear)); else context.Clear();
    }

    // The helpers the slices call under other names.
    internal void SetEnabled(Control control, bool enabled) { SetControlEnabled(control, enabled); }
    internal void SetButtonEnabled(Control control, bool enabled) { SetControlEnabled(control, enabled); }
    internal void SetTabEnabled(int excludedIndex, bool enabled) { EnableTabs(excludedIndex, enabled); }
    internal void SetComboIndex(ComboBox combo, int index) { SetComboSelectedIndex(combo, index); }
    internal void SetListIndex(ListBox list, int index) { SetListSelectedIndex(list, index); }
    internal void setlblText(Control control, string text) { SetLabelText(control, text); }
    internal void SetStatus(Control control, string text) { SetLabelText(control, text); }
    internal void ShowStatus(Control control, string text) { SetLabelText(control, text); }
    internal string getlblText(Label label) { return GetLabelText(label); }

    /// <summary>Locks or frees the form's inputs while a job runs; the second flag keeps the tabs locked too.</summary>
    internal void SetControlsEnabled(bool enabled, bool tabsOnly)
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(() => SetControlsEnabled(enabled, tabsOnly)));
            return;
        }
        MainTabs.Enabled = enabled || tabsOnly;
    }

    private void StartSelectedCompare(object sender, EventArgs e)
    {
        // As on the other tabs: two different revisions of this tab's lists, whose texts name the report.
        if (partList.SelectedItem == null || sourceListBox.SelectedItem == null || partList.SelectedIndex == sourceListBox.SelectedIndex)
        {
            MessageBox.Show(this, Localization.GetText(ResourceLoader.GetSharedValue(10193)), ResourceLoader.GetSharedValue(5770), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        CompareContext compare = new CompareContext();
        compare.Context = new ExportContext { Owner = this, Dialog = this };
        compare.FirstSpec = ListItemTexts[partList.SelectedIndex];
        compare.SecondSpec = ListItemTexts[sourceListBox.SelectedIndex];
        new Thread(new ThreadStart(compare.Run)).Start();
    }

    private void BrowseOutputPath2(object sender, EventArgs e)
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK) outputPathBox.Text = dialog.FileName;
        }
    }

    private void BrowseReportPath(object sender, EventArgs e)
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK) FilePathBox.Text = dialog.FileName;
        }
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (comparisonWorker != null && comparisonWorker.IsBusy) comparisonWorker.CancelAsync();
        try { ModelEvents.UnRegister(); } catch { }
    }

    private void ApplyDefaultSettings(object sender, EventArgs e)
    {
        InitializeHelp();
        LoadModelLists();
    }
}
