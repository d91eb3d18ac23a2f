/*
 * Starts or cancels a background comparison of the items chosen in the two filter lists. When both
 * lists hold different selections, a worker that is already running is asked to cancel and no new
 * run begins, so a second click stops the job. Otherwise the progress bar switches to marquee and
 * a new BackgroundWorker runs ExportInBackground, then OnExportCompleted.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using System.Data.SQLite;
using Tekla.Structures.Model;
using Tekla.Structures.Datatype;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Solid;
using CarlosAg.ExcelXmlWriter;
using System.ComponentModel;
using TeklaFilter = Tekla.Structures.Filtering.Filter;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Picking the same entry in both lists is treated like a missing selection and shows the same
    /// message.
    /// </summary>
    private void CompareSelectedItems(object sender, EventArgs e)
    {

        // Check if both lists have selections and that they differ
        if (FirstFilterList.SelectedItem != null && SecondFilterList.SelectedItem != null && FirstFilterList.SelectedIndex != SecondFilterList.SelectedIndex)
        {
            // Check if there is an onging job, cancel if there is
            if (comparisonWorker != null && comparisonWorker.IsBusy)
            {
                SetStatus(statusLabel, this.Localization.GetText(ResourceLoader.GetSharedValue(9277)));
                SetButtonEnabled(CancelButton2, false);
                // This only requests cancellation, and the running job ends only when its work
                // stops.
                comparisonWorker.CancelAsync();
                return;
            }

            // Set the progress bar style
            if (ReadProgress.InvokeRequired)
            {
                // Controls must be changed on the UI thread, so off that thread the marquee setup
                // goes through Invoke.
                Invoke(new MethodInvoker(SetReadProgressMarquee));
            }
            else
            {
                ReadProgress.Style = ProgressBarStyle.Marquee;
                // DoEvents lets the bar repaint in marquee style before the worker starts.
                Application.DoEvents();
            }

            // Proceed with the export
            comparisonWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            
            // Each run gets a new worker, so handlers are attached once per instance and never
            // pile up.
            comparisonWorker.DoWork += ExportInBackground;
            comparisonWorker.RunWorkerCompleted += OnExportCompleted;
            // ExportInBackground receives this value as its DoWork argument.
            comparisonWorker.RunWorkerAsync(ResourceLoader.GetSharedValue(10188));
        }
        else
        {
            MessageBox.Show(this, this.Localization.GetText("Please select something in both lists."), "Missing Selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
