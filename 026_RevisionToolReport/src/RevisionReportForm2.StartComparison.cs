/*
 * Starts a background comparison of the two revisions selected in the list boxes, or requests
 * cancellation if a comparison is already running; the worker's work runs in ProcessFirstSelection
 * and its completion in OnExportCompleted2.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

partial class RevisionReportForm2 : ApplicationFormBase
{
    private void StartComparison(object sender, EventArgs e)
    {
        object FromSelected = this.FirstTargetList.SelectedItem;
        object ToSelected = this.LeftListBox.SelectedItem;

        // Both lists need a selection, and their selected indexes must differ; otherwise a
        // localized prompt is shown and nothing starts.
        if (FromSelected == null || ToSelected == null || this.FirstTargetList.SelectedIndex == this.LeftListBox.SelectedIndex)
        {
            MessageBox.Show(this, base.Localization.GetText("Select_Revision_Diffrent"), "CS_Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Clicking while the worker is busy acts as cancel: it disables the cancel button and
        // requests a stop instead of starting a second run.
        if ((comparisonWorker != null) && comparisonWorker.IsBusy)
        {
            SetLabelText(this.statusLabel, base.Localization.GetText("Report_Generation_Cancelling"));
            SetControlEnabled(this.CancelButton2, false);
            comparisonWorker.CancelAsync();
            return;
        }

        if (this.ProgressIndicator.InvokeRequired)
        {
            this.Invoke(new MethodInvoker(SetWriteProgressMarquee));
        }
        else
        {
            this.ProgressIndicator.Style = ProgressBarStyle.Marquee;
            Application.DoEvents();
        }

        comparisonWorker = new BackgroundWorker();
        comparisonWorker.WorkerReportsProgress = true;
        comparisonWorker.WorkerSupportsCancellation = true;

        comparisonWorker.DoWork += ProcessFirstSelection;
        comparisonWorker.RunWorkerCompleted += OnExportCompleted2;
        // The argument string reaches ProcessFirstSelection through DoWorkEventArgs.Argument.
        comparisonWorker.RunWorkerAsync("Generate_BOM");
    }
}
