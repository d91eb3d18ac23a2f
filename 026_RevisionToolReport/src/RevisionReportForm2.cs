/*
 * Lets worker threads read and change this form's controls safely, and handles the button clicks
 * that start, pause, step, export and stop a scan of the Tekla model. Each small helper wraps its
 * target and value in a holder object. It then either applies the value directly on the UI thread
 * or sends the holder's method to the UI thread with a blocking Invoke. RunButton_Click fills the
 * per-type object lists, sizes the progress bar and starts the counting thread. StopRun and the
 * pause path coordinate with that thread through the cancelRequested flag, the isRunning flag and
 * pauseEvent. Export and step work each run on their own short-lived thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using System.Data.SQLite;
using Tekla.Application.Library;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    private string GetLabelText(Label label)
    {
        // Invoke is synchronous, so capture.Text has already been written by CaptureText on the UI
        // thread when it is read on the next line.
        MethodInvoker invoker = null;
        LabelTextCapture capture = new LabelTextCapture();
        capture.Label = label;
        capture.Text = "";
        if (capture.Label.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(capture.CaptureText);
            }
            base.Invoke(invoker);
            return capture.Text;
        }
        capture.Text = capture.Label.Text;
        return capture.Text;
    }
    /// <summary>
    /// The parameter is a RevisionReportForm, not this form type. The direct path pumps messages
    /// after reading; the marshalled path does not.
    /// </summary>
    private bool IsDialogVisible(RevisionReportForm dialog)
    {
        MethodInvoker invoker = null;
        VisibilityCapture capture = new VisibilityCapture();
        capture.Panel = dialog;
        capture.Visible = false;
        if (capture.Panel.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(capture.CaptureVisible);
            }
            base.Invoke(invoker);
            return capture.Visible;
        }
        capture.Visible = capture.Panel.Visible;
        Application.DoEvents();
        return capture.Visible;
    }
    /// <summary>
    /// Tries up to three candidate help folders read from Tekla advanced options, stopping at the
    /// first where the help file exists. If none has it, help stays unconfigured.
    /// </summary>
    private void InitializeHelp()
    {
        string helpFileName = ResourceLoader.GetSharedValue(7126);
        string path = string.Empty;
        // The same path variable is overwritten by each lookup, so each fallback replaces the
        // previous folder rather than adding to it.
        pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.GetSharedValue(7131), ref path);
        string helpFile = Path.Combine(path, helpFileName);
        if (!File.Exists(helpFile))
        {
            pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.GetSharedValue(7144), ref path);
            helpFile = Path.Combine(path, helpFileName);
        }
        if (!File.Exists(helpFile))
        {
            // Unlike the first two candidates, the third puts an extra subfolder between the
            // option folder and the file name.
            pelnovel.Misc.GetTeklaAdvancedOption(ResourceLoader.GetSharedValue(7047), ref path);
            helpFile = Path.Combine(path, ResourceLoader.GetSharedValue(7054));
            helpFile = Path.Combine(helpFile, helpFileName);
        }
        if (!File.Exists(helpFile))
        {
            return;
        }
        // Both the form's help provider and SaveLoadControl get the same file and keyword, so F1
        // and the control's help button open the same topic.
        this.helpProvider.HelpNamespace = helpFile;
        this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        this.helpProvider.SetHelpKeyword(this, ResourceLoader.GetSharedValue(7059));
        this.SaveLoadControl.HelpUrl = helpFile;
        this.SaveLoadControl.HelpKeyword = this.helpProvider.GetHelpKeyword(this);
    }
    private void CloseButton_Click(object sender, EventArgs e)
    {
        // Unregistering happens after Close. Any exception from it is swallowed so that closing
        // never fails on event cleanup.
        Close();
        try
        {
            if (ModelEvents != null)
                ModelEvents.UnRegister();
        }
        catch (Exception)
        {
        }
    }
    private void RefreshButton_Click(object sender, EventArgs e)
    {
        LoadModelLists();
    }
    private void RunButton_Click(object sender, EventArgs e)
    {
        ThreadStart threadStart = null;
        // A click during a run means pause. Resetting pauseEvent holds a worker that waits on it
        // while the user answers the prompt.
        if (isRunning)
        {
            long pauseStartTicks = DateTime.Now.Ticks;
            pauseEvent.Reset();
            DialogResult result = MessageBox.Show(this, Localization.GetText(ResourceLoader.GetSharedValue(6869)), ResourceLoader.GetSharedValue(5770), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                if (threadStart == null)
                {
                    threadStart = new ThreadStart(StartExport);
                }
                // Yes starts StartExport on a new thread. pauseEvent is not set on this path, so a
                // worker still waiting on it stays blocked here.
                SecondaryThread = new Thread(threadStart);
                SecondaryThread.Name = ResourceLoader.GetSharedValue(6787);
                SecondaryThread.Start();
                return;
            }
            if (result == DialogResult.No)
            {
                // Time spent in the prompt is added to pausedTicks so elapsed-time figures can
                // leave it out. DateTime ticks are 100 ns, so a 3-second pause adds 30,000,000.
                pausedTicks += DateTime.Now.Ticks - pauseStartTicks;
                pauseEvent.Set();
            }
            return;
        }
        // Fresh run: clears the pause total and cancel flag, and replaces every per-type list so
        // nothing is kept from an earlier run.
        pausedTicks = 0L;
        cancelRequested = false;
        isRunning = true;
        beams = new List<Beam>();
        polyBeams = new List<PolyBeam>();
        contourPlates = new List<ContourPlate>();
        boltArrays = new List<BoltArray>();
        boltCircles = new List<BoltCircle>();
        BoltXYLists = new List<BoltXYList>();
        welds = new List<Weld>();
        polygonWelds = new List<PolygonWeld>();
        // Without a model connection nothing is started, and isRunning is turned back off before
        // the warning is shown.
        if (Model.GetConnectionStatus())
        {
            try
            {
                CountState state = new CountState();
                state.Dialog = this;
                SetButtonVisible(helpButton, false);
                SetButtonVisible(revisionButton, true);
                state.ScanEnumeratorOne = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
                state.ScanEnumeratorTwo = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM);
                state.ScanEnumeratorThree = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.CONTOURPLATE);
                state.ScanEnumeratorFour = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.ASSEMBLY);
                state.ScanEnumeratorFive = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BOLT_ARRAY);
                state.ScanEnumeratorSix = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BOLT_CIRCLE);
                state.ScanEnumeratorSeven = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BOLT_XYLIST);
                state.ScanEnumeratorEight = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.WELD);
                state.ScanEnumeratorNine = Model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYGON_WELD);
                // Total sums eight enumerator sizes. The assembly enumerator (ScanEnumeratorFour)
                // is fetched but not counted, so the bar's maximum covers only the other eight
                // types.
                state.Total = state.ScanEnumeratorOne.GetSize() + state.ScanEnumeratorTwo.GetSize() + state.ScanEnumeratorThree.GetSize() + state.ScanEnumeratorFive.GetSize() + state.ScanEnumeratorSix.GetSize() + state.ScanEnumeratorSeven.GetSize();
                state.Total += state.ScanEnumeratorEight.GetSize() + state.ScanEnumeratorNine.GetSize();
                progressBar.Minimum = 0;
                progressBar.Maximum = state.Total;
                // Step is roughly one percent of Total, with a minimum of 1. For example, Total
                // 250 gives 2, and Total 50 gives 0, which is raised to 1.
                state.Step = state.Total / 100;
                if (state.Step == 0)
                {
                    state.Step = 1;
                }
                state.Progress = 0;
                progressLabel2.Text = Localization.GetText(ResourceLoader.GetSharedValue(7009)) + ResourceLoader.GetSharedValue(7033) + Localization.GetText(ResourceLoader.GetSharedValue(6919));
                state.ReportName = DateTime.Now.ToString(ResourceLoader.GetSharedValue(6937));
                state.Mode = 1;
                NextId(ref state.Mode);
                // Controls are disabled before the counting thread starts, so the user cannot
                // change settings while it reads the state.
                SetControlsEnabled(false, false);
                CountingThread = new Thread(new ThreadStart(state.Process));
                CountingThread.Name = ResourceLoader.GetSharedValue(6542);
                CountingThread.Start();
            }
            catch (Exception exception)
            {
                // If any setup step throws, the run flag is cleared so the next click starts a
                // fresh run instead of taking the pause path.
                isRunning = false;
                MessageBox.Show(exception.ToString());
            }
            return;
        }
        isRunning = false;
        MessageBox.Show(this, ResourceLoader.GetSharedValue(6961), ResourceLoader.GetSharedValue(5770), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
    /// <summary>
    /// On the direct path, DoEvents lets the change take effect before returning.
    /// </summary>
    private void SetComboSelectedIndex(ComboBox combo, int index)
    {
        MethodInvoker invoker = null;
        ComboIndexSetter setter = new ComboIndexSetter();
        setter.Combo = combo;
        setter.Index = index;
        if (setter.Combo.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(setter.ApplyIndex);
            }
            setter.Combo.Invoke(invoker);
            return;
        }
        setter.Combo.SelectedIndex = setter.Index;
        Application.DoEvents();
    }
    private void SetControlEnabled(Control control, bool enabled)
    {
        MethodInvoker invoker = null;
        ControlEnabledState state = new ControlEnabledState();
        state.Target = control;
        state.Enabled = enabled;
        if (state.Target.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(state.ApplyEnabled);
            }
            base.Invoke(invoker);
        }
        else
        {
            state.Target.Enabled = state.Enabled;
        }
    }
    /// <summary>
    /// Every tab except excludedIndex is set. Passing an index outside the tab range, such as -1,
    /// affects all tabs. The marshalled branch hands the work to state.SetTabsEnabled.
    /// </summary>
    private void EnableTabs(int excludedIndex, bool enabled)
    {
        MethodInvoker invoker = null;
        TabEnabledState state = new TabEnabledState();
        state.ExcludedIndex = excludedIndex;
        state.Enabled = enabled;
        state.Dialog = this;
        if (MainTabs.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(state.SetTabsEnabled);
            }
            base.Invoke(invoker);
        }
        else
        {
            // For example, excludedIndex 0 with enabled false leaves the first tab as it is and
            // disables all the others.
            for (int i = 0; i < MainTabs.TabPages.Count; i++)
            {
                if (i != state.ExcludedIndex)
                {
                    MainTabs.TabPages[i].Enabled = state.Enabled;
                }
            }
        }
    }
    private void SetCheckBoxChecked(CheckBox checkBox, bool isChecked)
    {
        MethodInvoker invoker = null;
        CheckBoxState state = new CheckBoxState();
        state.CheckBox = checkBox;
        state.Checked = isChecked;
        if (state.CheckBox.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(state.ApplyChecked);
            }
            state.CheckBox.Invoke(invoker);
            return;
        }
        state.CheckBox.Checked = state.Checked;
        Application.DoEvents();
    }
    private void SetListSelectedIndex(ListBox list, int index)
    {
        MethodInvoker invoker = null;
        ListIndexSetter setter = new ListIndexSetter();
        setter.List = list;
        setter.Index = index;
        if (setter.List.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(setter.ApplySelectedIndex);
            }
            setter.List.Invoke(invoker);
            return;
        }
        setter.List.SelectedIndex = setter.Index;
        Application.DoEvents();
    }
    /// <summary>
    /// Both progress-bar setters marshal through the form's own Invoke rather than the bar's, which
    /// works because both belong to the same UI thread.
    /// </summary>
    private void SetProgressMaximum(ProgressBar bar, int maximum)
    {
        MethodInvoker invoker = null;
        MaximumSetter setter = new MaximumSetter();
        setter.Bar = bar;
        setter.Maximum = maximum;
        if (setter.Bar.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(setter.ApplyMaximum);
            }
            base.Invoke(invoker);
        }
        else
        {
            setter.Bar.Maximum = setter.Maximum;
        }
    }
    private void SetProgressMinimum(ProgressBar bar, int minimum)
    {
        MethodInvoker invoker = null;
        MinimumSetter setter = new MinimumSetter();
        setter.Bar = bar;
        setter.Minimum = minimum;
        if (setter.Bar.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(setter.ApplyMinimum);
            }
            base.Invoke(invoker);
        }
        else
        {
            setter.Bar.Minimum = setter.Minimum;
        }
    }
    /// <summary>
    /// The second argument is used as a localization key, and Localization.GetText is applied to it
    /// on whichever path runs.
    /// </summary>
    private void SetControlText(Control control, string key)
    {
        MethodInvoker invoker = null;
        ControlTextState state = new ControlTextState();
        state.Target = control;
        state.Key = key;
        state.Dialog = this;
        if (state.Target.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(state.ApplyLocalizedText);
            }
            base.Invoke(invoker);
        }
        else
        {
            state.Target.Text = Localization.GetText(state.Key);
        }
    }
    private void SetButtonVisible(Button button, bool visible)
    {
        MethodInvoker invoker = null;
        ButtonVisibilitySetter setter = new ButtonVisibilitySetter();
        setter.Button = button;
        setter.Visible = visible;
        if (setter.Button.InvokeRequired)
        {
            if (invoker == null)
            {
                invoker = new MethodInvoker(setter.ApplyVisible);
            }
            base.Invoke(invoker);
        }
        else
        {
            setter.Button.Visible = setter.Visible;
        }
    }
    /// <summary>
    /// pauseEvent is set before Join, so a counting thread waiting on it can wake, see
    /// cancelRequested and finish. Joining first could wait forever on a paused thread.
    /// </summary>
    private void StopRun()
    {
        cancelRequested = true;
        isRunning = false;
        pauseEvent.Set();
        CountingThread.Join();
        // Clearing transaction and Connection here makes the next ExportButton_Click build a new
        // connection through InitializeConnection.
        LoadModelLists();
        transaction = null;
        Connection = null;
        // The progress bar, labels, button visibility and enabled state are reset to idle, undoing
        // what RunButton_Click changed at start.
        UpdateProgress(0);
        SetControlText(messageLabel, "");
        SetButtonVisible(revisionButton, false);
        // The text passed here is already localized and then goes through Localization.GetText
        // again inside SetControlText.
        SetControlText(statusLabel, Localization.GetText(ResourceLoader.GetSharedValue(6801)));
        SetControlText(progressLabel3, "");
        SetControlText(progressLabel2, "");
        SetControlsEnabled(true, false);
        SetButtonVisible(helpButton, true);
        pausedTicks = 0L;
    }
    private void StepButton_Click(object sender, EventArgs e)
    {
        try
        {
            int step;
            // cancelButton maps to step 1 and any other sender to step 2. The value is passed on
            // to DeferredStep.Execute.
            if (sender == cancelButton)
            {
                step = 1;
            }
            else
            {
                step = 2;
            }
            // Controls are disabled before the background thread starts, so a second click cannot
            // start a second step while one is still running.
            SetControlsEnabled(false, false);
            DeferredStep deferredStep = new DeferredStep();
            deferredStep.Dialog = this;
            deferredStep.Step = step;
            // Only setup and thread start are inside the try. Exceptions thrown later on the new
            // thread are not caught by this handler.
            Thread thread = new Thread(new ThreadStart(deferredStep.Execute));
            thread.Name = ResourceLoader.GetSharedValue(6833);
            thread.Start();
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.ToString());
        }
    }
    private void ExportButton_Click(object sender, EventArgs e)
    {
        try
        {
            // The connection is created once and reused by later exports until StopRun clears it.
            if (Connection == null)
            {
                InitializeConnection();
            }
            SetControlsEnabled(false, false);
            // This thread and the step thread are given the same name value.
            Thread thread = new Thread(new ThreadStart(RunExportProcessor));
            thread.Name = ResourceLoader.GetSharedValue(6833);
            thread.Start();
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.ToString());
        }
    }
}
