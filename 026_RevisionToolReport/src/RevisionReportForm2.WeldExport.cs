/*
 * Runs the weld report export for the form. A background handler locks the form's inputs, gathers
 * report data and builds a dated output file name from the entries chosen in two lists. It then
 * opens and writes the file. A completion handler unlocks the inputs and passes the gathered rows
 * to a RevisionReportForm. RunExportQuery builds the query columns from the loaded weld header,
 * reads revision ids and fills ExtraRows, Footers and ChangedParts from up to three queries over
 * two chosen revisions; the completion handler hands those collections, with SelectedColumnNames
 * and CurrentHeader, on to the report form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using RevisionToolReport;
using System.ComponentModel;
using System.Data.SQLite;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog;

partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Has the DoWork handler signature. Cancellation is polled with CheckCancelRequested between
	/// steps. The first poll comes before any control is touched, so a cancel raised before the
	/// start leaves the form unchanged.
	/// </summary>
	private void ExportInBackground(object sender, DoWorkEventArgs e)
	{
		if (CheckCancelRequested(e))
		{
			return;
		}
		// Locks the tab, option group, checkboxes, reset button and file name box so the settings
		// feeding the export can't change while it runs; OnExportCompleted2 turns controls back on
		// afterwards.
		SetTabEnabled(3, false);
		SetControlEnabled(OptionsGroup2, false);
		SetControlEnabled(EnableFilterCheck, false);
		SetControlEnabled(ConfirmCheck, false);
		SetControlEnabled(ReplaceCheck, false);
		SetControlEnabled(ResetButton, false);
		SetControlEnabled(FileNameBox, false);
		// The second cancel button gets a new caption and the status label a progress text, both
		// passed through Localization.
		SetControlText(CancelButton2, this.Localization.GetText(ResourceLoader.GetSharedValue(26868)));
		SetControlText(statusLabel, this.Localization.GetText(ResourceLoader.GetSharedValue(26763)));
		SetControlEnabled(SaveLoadControl, false);
		SetControlEnabled(CancelButton, false);
		// The three row lists are replaced by new, empty instances before ExportData runs, so rows
		// from an earlier run don't carry over into this one.
		OriginRows = new ArrayList();
		ReportSections = new ArrayList();
		BoltRows = new ArrayList();
		try
		{
			// A false result from ExportData ends the handler here, before any file name is built
			// or any file is opened.
			if (CheckCancelRequested(e) || !ExportData(e))
			{
				return;
			}
		}
		catch (Exception x)
		{
			x.ToString();
			// The exception is rethrown unchanged, so the caller of this handler still sees the
			// failure.
			throw;
		}
		// Checked again after the data step, so a cancel raised during ExportData skips building
		// and writing the file.
		if (CheckCancelRequested(e))
		{
			return;
		}
		// The output name is built from the chosen entries of the two format lists. Each entry
		// must contain a space, and the part after the first space must hold at least two colons.
		// Otherwise the indexing below throws. For example, "X Y:Z:W" gives fileFormatParts = ["X", "Y:Z:W"]
		// and fileTimeParts = ["Y", "Z", "W"].
		string modelPath = this.Model.GetInfo().ModelPath;
		string fileName = this.FileNameBox.Text;
		// ListItemTexts is indexed by the selected positions of the two filter lists, so each list
		// needs a selection within the range of ListItemTexts.
		string fileFormat = this.ListItemTexts[this.GetSelectedIndex(this.FirstFilterList)];
		string excelFormat = this.ListItemTexts[this.GetSelectedIndex(this.SecondFilterList)];
		string[] fileFormatParts = fileFormat.Split(' ');
		string[] excelFormatParts = excelFormat.Split(' ');
		string[] fileTimeParts = fileFormatParts[1].Split(':');
		string[] excelTimeParts = excelFormatParts[1].Split(':');
		// Slashes in the first token become hyphens, because a slash would be read as a path
		// separator in a Windows file name; for example "1/2/3" becomes "1-2-3".
		fileFormatParts[0] = fileFormatParts[0].Replace('/', '-');
		excelFormatParts[0] = excelFormatParts[0].Replace('/', '-');
		// Only the last path segment, after the final backslash, is used as the base name. nameParts
		// separates that segment's name from its extension.
		string[] pathSegments = fileName.Split('\\');
		string[] nameParts = pathSegments[pathSegments.Length - 1].Split('.');
		// With exactly one dot, e.g. "report.ext" giving ["report", "ext"], the extension is kept
		// at the end of the new name. With no dot or with several dots, everything after the first
		// dot is dropped and the name ends with a different shared suffix.
		if (nameParts.Length == 2)
		{
			// Name layout: base name, then the first list's date and three time fields, then the
			// second list's date and three time fields, each piece separated by shared text
			// values, then the extension.
			fileName = string.Concat(new string[]
			{
				nameParts[0],
				ResourceLoader.GetSharedValue(26776),
				fileFormatParts[0],
				ResourceLoader.GetSharedValue(5444),
				fileTimeParts[0],
				ResourceLoader.GetSharedValue(5379),
				fileTimeParts[1],
				ResourceLoader.GetSharedValue(26779),
				fileTimeParts[2],
				ResourceLoader.GetSharedValue(26789),
				excelFormatParts[0],
				ResourceLoader.GetSharedValue(5444),
				excelTimeParts[0],
				ResourceLoader.GetSharedValue(5379),
				excelTimeParts[1],
				ResourceLoader.GetSharedValue(26779),
				excelTimeParts[2],
				ResourceLoader.GetSharedValue(26785),
				nameParts[1]
			});
		}
		else
		{
			fileName = string.Concat(new string[]
			{
				nameParts[0],
				ResourceLoader.GetSharedValue(26776),
				fileFormatParts[0],
				ResourceLoader.GetSharedValue(5444),
				fileTimeParts[0],
				ResourceLoader.GetSharedValue(5379),
				fileTimeParts[1],
				ResourceLoader.GetSharedValue(26779),
				fileTimeParts[2],
				ResourceLoader.GetSharedValue(26789),
				excelFormatParts[0],
				ResourceLoader.GetSharedValue(5444),
				excelTimeParts[0],
				ResourceLoader.GetSharedValue(5379),
				excelTimeParts[1],
				ResourceLoader.GetSharedValue(26779),
				excelTimeParts[2],
				ResourceLoader.GetSharedValue(26796)
			});
		}
		// With no backslash in the entered name, the file is placed under the model folder.
		// Otherwise it is placed under the folder given in the entered name.
		if (pathSegments.Length == 1)
		{
			// The model folder and the built name are joined with a shared separator value.
			modelPath += ResourceLoader.GetSharedValue(5600) + fileName;
		}
		else
		{
			// string.Join rebuilds the entered folder from every segment but the last, using
			// backslashes; e.g. "C:\out\a.b" gives the folder "C:\out", and the built name is
			// appended after it.
			modelPath = string.Join("\\", pathSegments, 0, pathSegments.Length - 1) + ResourceLoader.GetSharedValue(5600) + fileName;
		}
		if (CheckCancelRequested(e))
		{
			return;
		}
		// TryOpenFile receives both the full path and the bare name. When it returns false nothing
		// is exported and WriteExportFiles is skipped as well.
		bool fileOpened = this.TryOpenFile(modelPath, fileName);
		if (nameParts.Length == 2 && fileOpened)
		{
			string extension = nameParts[1];
			// The extension of the entered name selects the exporter: one shared value goes to
			// ExportBoltReport, another to ExportRevisionReport2.
			if (extension == ResourceLoader.GetSharedValue(26794))
			{
				this.ExportBoltReport(modelPath, fileName);
			}
			else if (extension == ResourceLoader.GetSharedValue(26806))
			{
				this.ExportRevisionReport2(modelPath, fileName);
			}
			else
			{
				// Any other extension gets a shared suffix appended to the full path before
				// ExportBoltReport is called, while fileName keeps its unsuffixed form.
				modelPath += ResourceLoader.GetSharedValue(26802);
				this.ExportBoltReport(modelPath, fileName);
			}
		}
		else if (fileOpened)
		{
			// Names without exactly one dot go to ExportBoltReport with the path as built above.
			this.ExportBoltReport(modelPath, fileName);
		}
		// A cancel here leaves the status label on its progress text.
		if (CheckCancelRequested(e))
		{
			return;
		}
		// This status text is set even when no file was opened.
		this.SetControlText(this.statusLabel, this.Localization.GetText(ResourceLoader.GetSharedValue(26815)));
		// WriteExportFiles runs only when the confirm box is ticked and the file was opened.
		if (ConfirmCheck.Checked && fileOpened)
		{
			this.WriteExportFiles();
		}
	}

	/// <summary>
	/// Shows a save dialog that starts in the model folder and copies the chosen path into
	/// FileNameBox2, then moves focus to that box.
	/// </summary>
	private void BrowseOutputFile(object sender, EventArgs e)
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		string modelPath = this.Model.GetInfo().ModelPath;
		saveFileDialog.InitialDirectory = modelPath;
		// The filter text comes from a shared value; FilterIndex is one-based, so 1 selects its
		// first entry.
		saveFileDialog.Filter = ResourceLoader.GetSharedValue(5658);
		saveFileDialog.FilterIndex = 1;
		saveFileDialog.ShowDialog();
		this.FileNameBox2.Text = saveFileDialog.FileName;
		this.FileNameBox2.Select();
	}

	/// <summary>
	/// Has the RunWorkerCompleted handler signature. Turns the export inputs back on, restores the
	/// confirm button caption and status text, reports the outcome on the console, then opens or
	/// refills the report form.
	/// </summary>
	private void OnExportCompleted2(object sender, RunWorkerCompletedEventArgs e)
	{
		this.SetTabEnabled(4, true);
		this.SetControlEnabled(this.ExportGroup, true);
		this.SetControlEnabled(this.FirstSubCheck, true);
		this.SetControlEnabled(this.ApplyCheck, true);
		this.SetControlEnabled(this.ResetCheck, true);
		this.SetControlEnabled(this.ExportButton, true);
		this.SetControlEnabled(this.FileNameBox2, true);
		this.SetControlText(this.ConfirmButton, this.Localization.GetText(ResourceLoader.GetSharedValue(6612)));
		this.SetControlEnabled(this.ConfirmButton, true);
		this.SetControlText(this.statusLabel, this.Localization.GetText(ResourceLoader.GetSharedValue(6636)));
		this.SetControlEnabled(this.SaveLoadControl, true);
		this.SetControlEnabled(this.CancelButton, true);
		this.SetControlEnabled(this.CancelButton2, true);
		// The progress bar style must be changed on the thread that owns the control, so a call
		// from another thread is marshalled through Invoke to SetWriteProgressContinuous.
		if (this.ProgressIndicator.InvokeRequired)
		{
			base.Invoke(new MethodInvoker(this.SetWriteProgressContinuous));
		}
		else
		{
			this.ProgressIndicator.Style = ProgressBarStyle.Continuous;
			// DoEvents processes pending window messages so the style change shows before the rest
			// of this handler runs.
			Application.DoEvents();
		}
		// A cancelled or failed run stops after its console message, so the report form is neither
		// opened nor refilled.
		if (e.Cancelled)
		{
			Console.WriteLine(ResourceLoader.GetSharedValue(32007));
			return;
		}
		if (e.Error != null)
		{
			Console.WriteLine(ResourceLoader.GetSharedValue(32021) + e.Error.ToString());
			return;
		}
		Console.WriteLine(ResourceLoader.GetSharedValue(32032) + e.Result);
		// reportForm must already hold an instance, because its Visible property is read here
		// before any new form is created. When FirstSubCheck is ticked and the form is hidden, a
		// new form replaces it.
		if (this.FirstSubCheck.Checked && !this.reportForm.Visible)
		{
			// The new form gets the model, this form's TopMost value, a localized title, this form
			// and the shared connection, and is shown owned by the main application window.
			this.reportForm = new RevisionReportForm(this.Model, base.TopMost, this.Localization.GetText(ResourceLoader.GetSharedValue(26697)), this, this.Connection);
			this.reportForm.Show(Tekla.Structures.TeklaStructures.MainWindow);
			// The rows that RunExportQuery put into ExtraRows, Footers and ChangedParts go to the
			// report together with the column names and header it chose.
			this.reportForm.FillWeldReport(this.ExtraRows, this.Footers, this.ChangedParts, this.Model, this.SelectedColumnNames, this.CurrentHeader);
			return;
		}
		// A form that is already visible is refilled in place whether or not FirstSubCheck is
		// ticked.
		if (this.reportForm.Visible)
		{
			this.reportForm.FillWeldReport(this.ExtraRows, this.Footers, this.ChangedParts, this.Model, this.SelectedColumnNames, this.CurrentHeader);
		}
	}

	/// <summary>
	/// Builds the column list from the saved weld header settings, reads the revision ids and runs
	/// up to three queries over the revisions chosen in FirstTargetList and LeftListBox. Returns
	/// false at most cancel checks and true otherwise, including after a query error shown in a
	/// message box.
	/// </summary>
	private bool RunExportQuery(DoWorkEventArgs e)
	{
		this.HeaderNames = new List<string>();
		// HeaderNames is passed by ref to both WeldHeader and LoadWeldReport, so either may fill
		// or replace it. Its final order sets the order of the query columns built below.
		this.CurrentHeader = new WeldHeader(ref this.HeaderNames);
		ReportLoader loader = new ReportLoader(this);
		loader.LoadWeldReport(ref this.CurrentHeader, ref this.HeaderNames);
		// SelectedColumnNames restarts empty on each call and gains one name for each header entry
		// whose flag is set.
		this.SelectedColumnNames = new List<string>();
		if (this.CheckCancelRequested(e))
		{
			return false;
		}
		// Each return below closes this connection first.
		this.Connection.Open();
		string cmdText = "";
		SQLiteCommand revisionCommand = new SQLiteCommand();
		revisionCommand.Connection = this.Connection;
		revisionCommand.CommandText = ResourceLoader.GetSharedValue(6729);
		if (this.CheckCancelRequested(e))
		{
			this.Connection.Close();
			return true;
		}
		// Any error while reading is swallowed by the empty catch, so revisionIds may hold fewer
		// ids than the query has rows. The lookups below index this list by list selection, so
		// every selected index must be below its count.
		List<int> revisionIds = new List<int>();
		try
		{
			// The first column of each row is read as a 32-bit integer, and ids are stored in row
			// order.
			SQLiteDataReader reader = revisionCommand.ExecuteReader();
			while (reader.Read())
			{
				revisionIds.Add(reader.GetInt32(0));
			}
			reader.Close();
		}
		catch
		{
		}
		if (this.CheckCancelRequested(e))
		{
			this.Connection.Close();
			return false;
		}
		// Each header name is looked up in the code table. Names not in the table are skipped, and
		// a repeated name adds its fragment twice.
		for (int i = 0; i < this.HeaderNames.Count; i++)
		{
			string key;
			if ((key = this.HeaderNames[i]) != null)
			{
				// The table is held in LookupTables and built once, on the first call that finds
				// it null. It maps 44 shared names to the codes 0 to 43, and Dictionary.Add throws
				// if two of those shared values are equal.
				if (LookupTables.CodeTable089 == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(44);
					dictionary.Add(ResourceLoader.GetSharedValue(26715), 0);
					dictionary.Add(ResourceLoader.GetSharedValue(26733), 1);
					dictionary.Add(ResourceLoader.GetSharedValue(8219), 2);
					dictionary.Add(ResourceLoader.GetSharedValue(26741), 3);
					dictionary.Add(ResourceLoader.GetSharedValue(26751), 4);
					dictionary.Add(ResourceLoader.GetSharedValue(26627), 5);
					dictionary.Add(ResourceLoader.GetSharedValue(26647), 6);
					dictionary.Add(ResourceLoader.GetSharedValue(26651), 7);
					dictionary.Add(ResourceLoader.GetSharedValue(26678), 8);
					dictionary.Add(ResourceLoader.GetSharedValue(27588), 9);
					dictionary.Add(ResourceLoader.GetSharedValue(27594), 10);
					dictionary.Add(ResourceLoader.GetSharedValue(27617), 11);
					dictionary.Add(ResourceLoader.GetSharedValue(27640), 12);
					dictionary.Add(ResourceLoader.GetSharedValue(27537), 13);
					dictionary.Add(ResourceLoader.GetSharedValue(27567), 14);
					dictionary.Add(ResourceLoader.GetSharedValue(27578), 15);
					dictionary.Add(ResourceLoader.GetSharedValue(27471), 16);
					dictionary.Add(ResourceLoader.GetSharedValue(27484), 17);
					dictionary.Add(ResourceLoader.GetSharedValue(27489), 18);
					dictionary.Add(ResourceLoader.GetSharedValue(27510), 19);
					dictionary.Add(ResourceLoader.GetSharedValue(27397), 20);
					dictionary.Add(ResourceLoader.GetSharedValue(27409), 21);
					dictionary.Add(ResourceLoader.GetSharedValue(27424), 22);
					dictionary.Add(ResourceLoader.GetSharedValue(27444), 23);
					dictionary.Add(ResourceLoader.GetSharedValue(27448), 24);
					dictionary.Add(ResourceLoader.GetSharedValue(27342), 25);
					dictionary.Add(ResourceLoader.GetSharedValue(27352), 26);
					dictionary.Add(ResourceLoader.GetSharedValue(27370), 27);
					dictionary.Add(ResourceLoader.GetSharedValue(27390), 28);
					dictionary.Add(ResourceLoader.GetSharedValue(27277), 29);
					dictionary.Add(ResourceLoader.GetSharedValue(27293), 30);
					dictionary.Add(ResourceLoader.GetSharedValue(27309), 31);
					dictionary.Add(ResourceLoader.GetSharedValue(27320), 32);
					dictionary.Add(ResourceLoader.GetSharedValue(27211), 33);
					dictionary.Add(ResourceLoader.GetSharedValue(27229), 34);
					dictionary.Add(ResourceLoader.GetSharedValue(27232), 35);
					dictionary.Add(ResourceLoader.GetSharedValue(26497), 36);
					dictionary.Add(ResourceLoader.GetSharedValue(27243), 37);
					dictionary.Add(ResourceLoader.GetSharedValue(27262), 38);
					dictionary.Add(ResourceLoader.GetSharedValue(27137), 39);
					dictionary.Add(ResourceLoader.GetSharedValue(27157), 40);
					dictionary.Add(ResourceLoader.GetSharedValue(27168), 41);
					dictionary.Add(ResourceLoader.GetSharedValue(27196), 42);
					dictionary.Add(ResourceLoader.GetSharedValue(28111), 43);
					LookupTables.CodeTable089 = dictionary;
				}
				int columnCode;
				if (LookupTables.CodeTable089.TryGetValue(key, out columnCode))
				{
					// Each case acts only when the matching flag of CurrentHeader is set: it
					// appends a shared query fragment to cmdText and adds the same shared name
					// that keyed the table to SelectedColumnNames.
					switch (columnCode)
					{
					case 0:
						if (this.CurrentHeader.weld_GUID)
						{
							cmdText += ResourceLoader.GetSharedValue(28124);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26715));
						}
						break;
					case 1:
						if (this.CurrentHeader.weld_ID)
						{
							cmdText += ResourceLoader.GetSharedValue(28129);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26733));
						}
						break;
					case 2:
						// This case adds only a name and no query fragment, so SelectedColumnNames
						// then holds one entry with no matching query column.
						if (this.CurrentHeader.origin_New)
						{
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(8219));
						}
						break;
					case 3:
						if (this.CurrentHeader.weld_Type)
						{
							cmdText += ResourceLoader.GetSharedValue(28148);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26741));
						}
						break;
					case 4:
						if (this.CurrentHeader.angle_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(28153);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26751));
						}
						break;
					case 5:
						if (this.CurrentHeader.angle_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(28040);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26627));
						}
						break;
					case 6:
						if (this.CurrentHeader.around_Weld)
						{
							cmdText += ResourceLoader.GetSharedValue(28063);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26647));
						}
						break;
					case 7:
						if (this.CurrentHeader.connect_Assemblies)
						{
							cmdText += ResourceLoader.GetSharedValue(28078);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26651));
						}
						break;
					case 8:
						if (this.CurrentHeader.contour_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(27972);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26678));
						}
						break;
					case 9:
						if (this.CurrentHeader.contour_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(27989);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27588));
						}
						break;
					case 10:
						if (this.CurrentHeader.effective_Throat_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(28006);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27594));
						}
						break;
					case 11:
						if (this.CurrentHeader.effective_Throat_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(28031);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27617));
						}
						break;
					case 12:
						if (this.CurrentHeader.electrode_Classification)
						{
							cmdText += ResourceLoader.GetSharedValue(27920);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27640));
						}
						break;
					case 13:
						if (this.CurrentHeader.electrode_Coefficient)
						{
							cmdText += ResourceLoader.GetSharedValue(27956);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27537));
						}
						break;
					case 14:
						if (this.CurrentHeader.electrode_Strength)
						{
							cmdText += ResourceLoader.GetSharedValue(27853);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27567));
						}
						break;
					case 15:
						if (this.CurrentHeader.finish_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(27867);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27578));
						}
						break;
					case 16:
						if (this.CurrentHeader.finish_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(27883);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27471));
						}
						break;
					case 17:
						if (this.CurrentHeader.length_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(27899);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27484));
						}
						break;
					case 18:
						if (this.CurrentHeader.length_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(27787);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27489));
						}
						break;
					case 19:
						if (this.CurrentHeader.main_Object_ID)
						{
							cmdText += ResourceLoader.GetSharedValue(27803);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27510));
						}
						break;
					case 20:
						if (this.CurrentHeader.secondary_Object_ID)
						{
							cmdText += ResourceLoader.GetSharedValue(27828);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27397));
						}
						break;
					case 21:
						if (this.CurrentHeader.ndt_Inspection)
						{
							cmdText += ResourceLoader.GetSharedValue(27714);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27409));
						}
						break;
					case 22:
						if (this.CurrentHeader.pitch_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(27740);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27424));
						}
						break;
					case 23:
						if (this.CurrentHeader.pitch_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(27747);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27444));
						}
						break;
					case 24:
						if (this.CurrentHeader.position_Weld)
						{
							cmdText += ResourceLoader.GetSharedValue(27762);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27448));
						}
						break;
					case 25:
						if (this.CurrentHeader.prefix_Above_Line)
						{
							cmdText += ResourceLoader.GetSharedValue(27651);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27342));
						}
						break;
					case 26:
						if (this.CurrentHeader.prefix_Below_Line)
						{
							cmdText += ResourceLoader.GetSharedValue(27679);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27352));
						}
						break;
					case 27:
						if (this.CurrentHeader.proces_Type)
						{
							cmdText += ResourceLoader.GetSharedValue(27691);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27370));
						}
						break;
					case 28:
						if (this.CurrentHeader.reference_Text)
						{
							cmdText += ResourceLoader.GetSharedValue(27706);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27390));
						}
						break;
					case 29:
						if (this.CurrentHeader.root_Face_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(28628);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27277));
						}
						break;
					case 30:
						if (this.CurrentHeader.root_Face_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(28646);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27293));
						}
						break;
					case 31:
						if (this.CurrentHeader.root_Opening_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(28656);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27309));
						}
						break;
					case 32:
						if (this.CurrentHeader.root_Opening_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(28557);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27320));
						}
						break;
					case 33:
						if (this.CurrentHeader.shop_Weld)
						{
							cmdText += ResourceLoader.GetSharedValue(28570);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27211));
						}
						break;
					case 34:
						if (this.CurrentHeader.size_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(28591);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27229));
						}
						break;
					case 35:
						if (this.CurrentHeader.size_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(28605);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27232));
						}
						break;
					case 36:
						if (this.CurrentHeader.standard)
						{
							cmdText += ResourceLoader.GetSharedValue(28483);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(26497));
						}
						break;
					case 37:
						if (this.CurrentHeader.type_Above)
						{
							cmdText += ResourceLoader.GetSharedValue(28496);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27243));
						}
						break;
					case 38:
						if (this.CurrentHeader.type_Below)
						{
							cmdText += ResourceLoader.GetSharedValue(28518);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27262));
						}
						break;
					case 39:
						if (this.CurrentHeader.weld_Number)
						{
							cmdText += ResourceLoader.GetSharedValue(28532);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27137));
						}
						break;
					case 40:
						if (this.CurrentHeader.weld_Number_Prefix)
						{
							cmdText += ResourceLoader.GetSharedValue(28539);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27157));
						}
						break;
					case 41:
						if (this.CurrentHeader.weld_Changed_Global)
						{
							cmdText += ResourceLoader.GetSharedValue(28432);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27168));
						}
						break;
					case 42:
						if (this.CurrentHeader.weld_Changed_Local)
						{
							cmdText += ResourceLoader.GetSharedValue(28406);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(27196));
						}
						break;
					case 43:
						if (this.CurrentHeader.total_Points)
						{
							cmdText += ResourceLoader.GetSharedValue(28309);
							this.SelectedColumnNames.Add(ResourceLoader.GetSharedValue(28111));
						}
						break;
					}
				}
			}
		}
		if (this.CheckCancelRequested(e))
		{
			this.Connection.Close();
			return false;
		}
		// All three commands start with the same shared prefix and the column fragments in
		// cmdText. They then splice in, as text, the revision ids found at the selected positions
		// of FirstTargetList and LeftListBox.
		SQLiteCommand pairCommand = new SQLiteCommand();
		pairCommand.Connection = this.Connection;
		// This command uses both ids twice, in the order target, left, left, target; e.g. ids 7
		// and 4 are inserted as 7, 4, 4, 7.
		pairCommand.CommandText = string.Concat(new object[]
		{
			ResourceLoader.GetSharedValue(16522),
			cmdText,
			ResourceLoader.GetSharedValue(28324),
			revisionIds[this.GetSelectedIndex(this.FirstTargetList)],
			ResourceLoader.GetSharedValue(1032),
			revisionIds[this.GetSelectedIndex(this.LeftListBox)],
			ResourceLoader.GetSharedValue(1061),
			revisionIds[this.GetSelectedIndex(this.LeftListBox)],
			ResourceLoader.GetSharedValue(1032),
			revisionIds[this.GetSelectedIndex(this.FirstTargetList)],
			ResourceLoader.GetSharedValue(1075)
		});
		SQLiteCommand leftFirstCommand = new SQLiteCommand();
		leftFirstCommand.Connection = this.Connection;
		// Same prefix and columns, with the ids in the order left, then target.
		leftFirstCommand.CommandText = string.Concat(new object[]
		{
			ResourceLoader.GetSharedValue(16522),
			cmdText,
			ResourceLoader.GetSharedValue(37332),
			revisionIds[this.GetSelectedIndex(this.LeftListBox)],
			ResourceLoader.GetSharedValue(3322),
			revisionIds[this.GetSelectedIndex(this.FirstTargetList)],
			ResourceLoader.GetSharedValue(3259)
		});
		SQLiteCommand targetFirstCommand = new SQLiteCommand();
		targetFirstCommand.Connection = this.Connection;
		// The mirror of the previous command: target id first, then left.
		targetFirstCommand.CommandText = string.Concat(new object[]
		{
			ResourceLoader.GetSharedValue(16522),
			cmdText,
			ResourceLoader.GetSharedValue(37332),
			revisionIds[this.GetSelectedIndex(this.FirstTargetList)],
			ResourceLoader.GetSharedValue(3322),
			revisionIds[this.GetSelectedIndex(this.LeftListBox)],
			ResourceLoader.GetSharedValue(3259)
		});
		if (this.CheckCancelRequested(e))
		{
			this.Connection.Close();
			return false;
		}
		try
		{
			// Each result set is read only when its checkbox is ticked: the paired query fills
			// ExtraRows, the left-first query fills Footers and the target-first query fills
			// ChangedParts. This method appends to these lists and never clears them.
			if (this.IncludeMainCheck.Checked)
			{
				SQLiteDataReader reader = pairCommand.ExecuteReader();
				while (reader.Read())
				{
					ArrayList row = new ArrayList();
					// fieldCount is overwritten for each row, so it ends up as the field count of
					// the last query that returned rows.
					this.fieldCount = reader.FieldCount;
					for (int i = 0; i < reader.FieldCount; i++)
					{
						// Each cell's text is uppercased and compared with two shared values. A
						// match is stored as its paired replacement text, and any other cell keeps
						// the reader's raw object.
						if (reader[i].ToString().ToUpper() == ResourceLoader.GetSharedValue(37254))
						{
							row.Add(ResourceLoader.GetSharedValue(37251));
						}
						else if (reader[i].ToString().ToUpper() == ResourceLoader.GetSharedValue(37263))
						{
							row.Add(ResourceLoader.GetSharedValue(37269));
						}
						else
						{
							row.Add(reader[i]);
						}
					}
					this.ExtraRows.Add(row);
				}
				reader.Close();
			}
			// A cancel between queries closes the connection and leaves the rows already read in
			// their lists.
			if (this.CheckCancelRequested(e))
			{
				this.Connection.Close();
				return false;
			}
			if (this.IncludeSecondaryCheck.Checked)
			{
				SQLiteDataReader reader = leftFirstCommand.ExecuteReader();
				while (reader.Read())
				{
					ArrayList row = new ArrayList();
					this.fieldCount = reader.FieldCount;
					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (reader[i].ToString().ToUpper() == ResourceLoader.GetSharedValue(37254))
						{
							row.Add(ResourceLoader.GetSharedValue(37251));
						}
						else if (reader[i].ToString().ToUpper() == ResourceLoader.GetSharedValue(37263))
						{
							row.Add(ResourceLoader.GetSharedValue(37269));
						}
						else
						{
							row.Add(reader[i]);
						}
					}
					this.Footers.Add(row);
				}
				reader.Close();
			}
			if (this.CheckCancelRequested(e))
			{
				this.Connection.Close();
				return false;
			}
			if (this.IncludeNdtCheck.Checked)
			{
				SQLiteDataReader reader = targetFirstCommand.ExecuteReader();
				while (reader.Read())
				{
					ArrayList row = new ArrayList();
					this.fieldCount = reader.FieldCount;
					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (reader[i].ToString().ToUpper() == ResourceLoader.GetSharedValue(37254))
						{
							row.Add(ResourceLoader.GetSharedValue(37251));
						}
						else if (reader[i].ToString().ToUpper() == ResourceLoader.GetSharedValue(37263))
						{
							row.Add(ResourceLoader.GetSharedValue(37269));
						}
						else
						{
							row.Add(reader[i]);
						}
					}
					this.ChangedParts.Add(row);
				}
				reader.Close();
			}
		}
		catch (Exception ex)
		{
			// A failure in any of the three queries is shown to the user, and the method goes on
			// to close the connection and return true; rows read before the failure stay in their
			// lists.
			MessageBox.Show(ex.ToString());
		}
		this.Connection.Close();
		return true;
	}
}
