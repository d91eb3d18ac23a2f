/*
 * Starts a cancellable background comparison of two list selections, shows its results in a report
 * window, and writes two result lists to a text file. A second click while the comparison runs
 * requests cancellation instead of starting a new one. The export reads two string lists and a
 * mode string from PendingRows slots 0–2, empties a separate file, and writes both lists as headed
 * sections under a folder in the model directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	private void RunSelectedExport(object sender, EventArgs e)
	{
		// Both lists need a selection and the two selected indices must differ, so an entry is
		// never compared with itself.
		if (CompareListBox.SelectedItem == null || AssemblyListBox.SelectedItem == null || CompareListBox.SelectedIndex == AssemblyListBox.SelectedIndex)
		{
			System.Windows.Forms.MessageBox.Show(this, Localization.GetText(ResourceLoader.GetSharedValue(10193)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// Disabling the button while cancellation is pending stops another worker from being
		// started over the busy one.
		if (comparisonWorker != null && comparisonWorker.IsBusy)
		{
			SetStatus(statusLabel, Localization.GetText(ResourceLoader.GetSharedValue(9277)));
			SetButtonEnabled(ExecuteButton, false);
			comparisonWorker.CancelAsync();
			return;
		}
		// The progress bar may only be changed on its owning thread, so a call from another thread
		// is routed through Invoke.
		if (StageProgress.InvokeRequired)
		{
			this.Invoke(new System.Windows.Forms.MethodInvoker(SetStageProgressMarquee));
		}
		else
		{
			StageProgress.Style = ProgressBarStyle.Marquee;
			Application.DoEvents();
		}
		// A new worker is built for each run, and the value passed to RunWorkerAsync reaches
		// ProcessSecondSelection as its DoWorkEventArgs.Argument.
		comparisonWorker = new BackgroundWorker();
		comparisonWorker.WorkerReportsProgress = true;
		comparisonWorker.WorkerSupportsCancellation = true;
		comparisonWorker.DoWork += new DoWorkEventHandler(ProcessSecondSelection);
		comparisonWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerCompleted);
		comparisonWorker.RunWorkerAsync(ResourceLoader.GetSharedValue(10188));
	}
	
	private void ShowReportForm(ArrayList firstList, ArrayList secondList, ArrayList thirdList, List<int> rowIndices)
	{
		// Nothing is shown unless auto-run is checked; a visible report window is reused,
		// otherwise a new one is created and shown over the main window.
		if (autoRunCheck.Checked)
		{
			if (reportForm.Visible)
			{
				if (immediateCheck.Checked)
				{
					reportForm.FillAllPartReports(firstList, secondList, thirdList, rowIndices);
				}
				else
				{
					// FillPartReport takes the third list before the second, unlike
					// FillAllPartReports.
					reportForm.FillPartReport(firstList, thirdList, secondList, rowIndices, Model);
				}
			}
			else
			{
				reportForm = new RevisionReportForm(Model, TopMost, Localization.GetText(ResourceLoader.GetSharedValue(10122)), this, Connection);
				reportForm.Show(TeklaStructures.MainWindow);
				if (immediateCheck.Checked)
				{
					reportForm.FillAllPartReports(firstList, secondList, thirdList, rowIndices);
				}
				else
				{
					reportForm.FillPartReport(firstList, thirdList, secondList, rowIndices, Model);
				}
			}
		}
	}
	
	private void WriteExportFiles()
	{
		List<string> first = PendingRows[0] as List<string>, second = PendingRows[1] as List<string>;
		string mode = PendingRows[2] as string;
		string clearPath = "";
		// Only the text before the first ';' in the option value is used as the directory.
		TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetSharedValue(10148), ref clearPath);
		string[] optionParts = clearPath.Split(new char[] { ';' });
		clearPath = optionParts[0];
		string clearName = ResourceLoader.GetSharedValue(10158);
		string[] nameParts = clearName.Split(new char[] { '\\' });
		// A configured name containing a backslash counts as a full path and replaces the option
		// directory; a name like "a\b.txt" splits into two parts and is used as it stands.
		if (nameParts.Length > 1)
			clearPath = clearName;
		else
			clearPath = clearPath + ResourceLoader.GetSharedValue(5600) + clearName;
		string reportPath = Model.GetInfo().ModelPath, folderOption = "", reportName;
		TeklaStructuresSettings.GetAdvancedOption(ResourceLoader.GetSharedValue(10055), ref folderOption);
		reportName = ResourceLoader.GetSharedValue(10074);
		// The segment after the first '.' of the folder option becomes the subfolder appended to
		// the model path.
		string[] folderParts = folderOption.Split(new char[] { '.' });
		try
		{
			// Any error while creating the folder is swallowed here.
			Directory.CreateDirectory(reportPath + folderParts[1]);
		}
		catch {}
		reportPath += folderParts[1] + ResourceLoader.GetSharedValue(5600) + reportName;
		// Opening with FileMode.Create and closing at once leaves this file empty.
		System.IO.FileStream clearStream = (new System.IO.FileStream(clearPath, System.IO.FileMode.Create, System.IO.FileAccess.Write));
		System.IO.StreamWriter clearWriter = (new System.IO.StreamWriter(clearStream));
		clearWriter.Close();
		System.IO.FileStream reportStream = (new System.IO.FileStream(reportPath, System.IO.FileMode.Create, System.IO.FileAccess.Write));
		System.IO.StreamWriter writer = (new System.IO.StreamWriter(reportStream));
		writer.WriteLine(ResourceLoader.GetSharedValue(10099) + mode + ResourceLoader.GetSharedValue(9988));
		// The header line of each section is chosen by mode.
		if (mode == ResourceLoader.GetSharedValue(9306))
			writer.WriteLine(ResourceLoader.GetSharedValue(9984));
		else
			writer.WriteLine(ResourceLoader.GetSharedValue(10012));
		int j;
		for (j = 0; j < first.Count; j++)
		{
			string line = first[j];
			writer.WriteLine(line);
		}
		// A blank line separates the first section from the second.
		writer.WriteLine();
		writer.WriteLine(ResourceLoader.GetSharedValue(10029) + mode + ResourceLoader.GetSharedValue(9988));
		if (mode == ResourceLoader.GetSharedValue(9306))
			writer.WriteLine(ResourceLoader.GetSharedValue(10012));
		else
			writer.WriteLine(ResourceLoader.GetSharedValue(10026));
		for (j = 0; j < second.Count; j++)
		{
			string line = second[j];
			writer.WriteLine(line);
		}
		// Closing the writer flushes its buffer and closes the underlying report stream.
		writer.Close();
	}
}
