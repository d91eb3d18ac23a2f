/*
 * Runs report jobs on a background worker to compare two saved model revisions and write the
 * result to a file, along with SQLite helpers that feed those jobs. Each job handler locks its own
 * controls, resets the collections it fills, and runs a query or load stage. It then builds an
 * output path from the typed file name and the two selected revision timestamps, checks that the
 * file can be opened, and picks a writer by extension. CheckCancelRequested is polled between
 * steps, so cancelling stops the run at the next checkpoint. LoadModelLists must run first,
 * because both handlers index ListItemTexts by the selected list positions it sets up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Worker handler for the first report tab. The controls are changed only through the Set
	/// helpers. No e.Result is set, so a finished run and an early return look the same to whatever
	/// reads the result.
	/// </summary>
	private void ProcessFirstSelection(object sender, DoWorkEventArgs e)
	{
		if (CheckCancelRequested(e))
		{
			return;
		}
		SetTabEnabled(4, false);
		SetEnabled(ExportGroup, false);
		SetEnabled(FirstSubCheck, false);
		SetEnabled(ApplyCheck, false);
		SetEnabled(ResetCheck, false);
		SetEnabled(ExportButton, false);
		SetEnabled(FileNameBox2, false);
		SetControlText(ConfirmButton, Localization.GetText(ResourceLoader.GetSharedValue(26868)));
		SetControlText(statusLabel, Localization.GetText(ResourceLoader.GetSharedValue(26763)));
		SetEnabled(SaveLoadControl, false);
		SetEnabled(CancelButton, false);
		// These collections are replaced with new ones so that rows from an earlier run never
		// carry into this report.
		ExtraRows = new ArrayList();
		Footers = new ArrayList();
		ChangedParts = new ArrayList();
		if (CheckCancelRequested(e))
		{
			return;
		}
		try
		{
			// An exception from the query ends the run as failed, so no report is written. A false
			// return stops it too.
			if (!RunExportQuery(e))
			{
				return;
			}
		}
		catch (Exception)
		{
			throw;
		}
		if (CheckCancelRequested(e))
		{
			return;
		}
		string modelPath = Model.GetInfo().ModelPath;
		string fileName = FileNameBox2.Text;
		// The list items and ListItemTexts are added in the same row order by LoadModelLists, so a
		// list's selected index also picks the formatted text for that revision. Each text must
		// have a date field, a space, and a time field with at least three colon-separated parts,
		// or the indexing below throws.
		string first = ListItemTexts[GetSelectedIndex(FirstTargetList)];
		string second = ListItemTexts[GetSelectedIndex(LeftListBox)];
		string[] firstParts = first.Split(new char[] { ' ' });
		string[] secondParts = second.Split(new char[] { ' ' });
		// Slashes in the date become dashes because the date goes into a file name, where a slash
		// would act as a path separator.
		firstParts[0] = firstParts[0].Replace('/', '-');
		secondParts[0] = secondParts[0].Replace('/', '-');
		string[] firstTime = firstParts[1].Split(new char[] { ':' });
		string[] secondTime = secondParts[1].Split(new char[] { ':' });
		// The last backslash segment is the file name. For example, "C:\out\rep.ext" gives the
		// path parts C:, out and rep.ext, and the name parts rep and ext. Exactly two name parts
		// means one dot, so there is a base name and an extension.
		string[] pathParts = fileName.Split(new char[] { '\\' });
		string[] nameParts = pathParts[pathParts.Length - 1].Split(new char[] { '.' });
		if (nameParts.Length == 2)
		{
			// The new name is the base name followed by the first revision's date and time fields,
			// then the second revision's, joined by fixed separators, with the original extension
			// kept at the end.
			fileName = nameParts[0] + ResourceLoader.GetSharedValue(26776) + firstParts[0] + ResourceLoader.GetSharedValue(5444) + firstTime[0] + ResourceLoader.GetSharedValue(5379) + firstTime[1] + ResourceLoader.GetSharedValue(26779) + firstTime[2]
				+ ResourceLoader.GetSharedValue(26789) + secondParts[0] + ResourceLoader.GetSharedValue(5444) + secondTime[0] + ResourceLoader.GetSharedValue(5379) + secondTime[1] + ResourceLoader.GetSharedValue(26779) + secondTime[2]
				+ ResourceLoader.GetSharedValue(26785) + nameParts[1];
		}
		else
		{
			// With no dot or with several dots, only the text before the first dot is kept, so
			// "a.b.c" starts from "a", and a fixed ending takes the place of the extension.
			fileName = nameParts[0] + ResourceLoader.GetSharedValue(26776) + firstParts[0] + ResourceLoader.GetSharedValue(5444) + firstTime[0] + ResourceLoader.GetSharedValue(5379) + firstTime[1] + ResourceLoader.GetSharedValue(26779) + firstTime[2]
				+ ResourceLoader.GetSharedValue(26789) + secondParts[0] + ResourceLoader.GetSharedValue(5444) + secondTime[0] + ResourceLoader.GetSharedValue(5379) + secondTime[1] + ResourceLoader.GetSharedValue(26779) + secondTime[2]
				+ ResourceLoader.GetSharedValue(26796);
		}
		// A bare name with no folder is placed in the model folder. Otherwise the typed folder
		// segments are joined again with backslashes.
		if (pathParts.Length == 1)
		{
			modelPath = modelPath + ResourceLoader.GetSharedValue(5600) + fileName;
		}
		else
		{
			modelPath = string.Join("\\", pathParts, 0, pathParts.Length - 1) + "\\" + fileName;
		}
		if (CheckCancelRequested(e))
		{
			return;
		}
		// canWrite is false only when the user cancels the locked-file prompt. A successful check
		// also creates the file if it did not exist.
		bool canWrite = TryOpenFile(modelPath, fileName);
		if (CheckCancelRequested(e))
		{
			return;
		}
		try
		{
			// Runs that match the first extension value and runs without a single extension both
			// go to SaveReport. A second value goes to ExportReport. Any other extension gets a
			// fixed suffix on the full path and then goes to SaveReport.
			if (nameParts.Length == 2 && canWrite)
			{
				string extension = nameParts[1];
				if (extension == ResourceLoader.GetSharedValue(26794))
				{
					SaveReport(modelPath);
				}
				else if (extension == ResourceLoader.GetSharedValue(26806))
				{
					ExportReport(modelPath);
				}
				else
				{
					modelPath += ResourceLoader.GetSharedValue(26802);
					SaveReport(modelPath);
				}
			}
			else
			{
				if (canWrite)
				{
					SaveReport(modelPath);
				}
			}
		}
		catch
		{
			// A writer exception ends the run here, before the completion status is shown and
			// before any export files are written.
			return;
		}
		if (CheckCancelRequested(e))
		{
			return;
		}
		SetControlText(statusLabel, Localization.GetText(ResourceLoader.GetSharedValue(26815)));
		// The extra export files are written only when the option is checked and the output file
		// could be opened.
		if (ApplyCheck.Checked && canWrite)
		{
			WriteExportFiles();
		}
	}

	/// <summary>
	/// Worker handler for the second report tab. It has the same shape as the first, but here load
	/// failures are caught rather than rethrown. It sets e.Result only after reaching the end.
	/// </summary>
	private void ProcessSecondSelection(object sender, DoWorkEventArgs e)
	{
		if (CheckCancelRequested(e))
		{
			return;
		}
		SetTabEnabled(2, false);
		SetEnabled(OptionsGroup, false);
		SetEnabled(SplitCheck, false);
		SetEnabled(ReinforcementCheck, false);
		SetEnabled(AllCheck, false);
		SetEnabled(OpenOnSaveCheckBox, false);
		SetEnabled(ReportCheck, false);
		SetEnabled(ClearButton, false);
		SetEnabled(FilePathBox, false);
		SetControlText(ExecuteButton, Localization.GetText(ResourceLoader.GetSharedValue(26868)));
		SetControlText(statusLabel, Localization.GetText(ResourceLoader.GetSharedValue(26763)));
		SetEnabled(SaveLoadControl, false);
		SetEnabled(CancelButton, false);
		CachedIds = new List<int>();
		SelectedIds = new List<int>();
		try
		{
			// All eight id lists are reset before loading. The loading stage below runs after this
			// reset, and the copies made afterwards read from the 09/03/06/12 group.
			ExportData2.ObjectIds09 = new List<int>();
			ExportData2.ObjectIds03 = new List<int>();
			ExportData2.ObjectIds06 = new List<int>();
			ExportData2.ObjectIds12 = new List<int>();
			ExportData2.ObjectIds07 = new List<int>();
			ExportData2.ObjectIds01 = new List<int>();
			ExportData2.ObjectIds04 = new List<int>();
			ExportData2.ObjectIds10 = new List<int>();
			if (CheckCancelRequested(e))
			{
				return;
			}
			// A false return from either loading stage ends the run with no file written and no
			// result set.
			if (!LoadLinksInBackground(e))
			{
				return;
			}
			if (CheckCancelRequested(e))
			{
				return;
			}
			if (!ValidateSelection(e))
			{
				return;
			}
			if (CheckCancelRequested(e))
			{
				return;
			}
			// AddRange copies the ids into the 07/01/04/10 lists, which ExportByMode mode 2 reads
			// later. Changing the source lists afterwards leaves these copies as they are.
			ExportData2.ObjectIds07.AddRange(ExportData2.ObjectIds09);
			ExportData2.ObjectIds01.AddRange(ExportData2.ObjectIds03);
			ExportData2.ObjectIds04.AddRange(ExportData2.ObjectIds06);
			ExportData2.ObjectIds10.AddRange(ExportData2.ObjectIds12);
			if (ReportCheck.Checked)
			{
				// Assembly properties are written back to the model only when the report option is
				// checked, using three of the freshly loaded lists and the name filter text.
				UserPropertyWriter.ApplyAssemblyProperties(Model, ExportData2.ObjectIds09, ExportData2.ObjectIds03, ExportData2.ObjectIds06, NameFilterBox.Text);
			}
			if (CheckCancelRequested(e))
			{
				return;
			}
		}
		catch (Exception)
		{
			// Any exception in the loading stage ends the run quietly, leaving e.Result unset.
			return;
		}
		// ExtraItems is created only when it is missing, so items from an earlier run remain.
		if (ExtraItems == null)
		{
			ExtraItems = new ArrayList();
		}
		string modelPath = Model.GetInfo().ModelPath;
		string fileName = FilePathBox.Text;
		string first = ListItemTexts[GetSelectedIndex(CompareListBox)];
		string second = ListItemTexts[GetSelectedIndex(AssemblyListBox)];
		string[] firstParts = first.Split(new char[] { ' ' });
		string[] secondParts = second.Split(new char[] { ' ' });
		firstParts[0] = firstParts[0].Replace('/', '-');
		secondParts[0] = secondParts[0].Replace('/', '-');
		string[] firstTime = firstParts[1].Split(new char[] { ':' });
		string[] secondTime = secondParts[1].Split(new char[] { ':' });
		string[] pathParts = fileName.Split(new char[] { '\\' });
		string[] nameParts = pathParts[pathParts.Length - 1].Split(new char[] { '.' });
		if (nameParts.Length == 2)
		{
			fileName = nameParts[0] + ResourceLoader.GetSharedValue(26776) + firstParts[0] + ResourceLoader.GetSharedValue(5444) + firstTime[0] + ResourceLoader.GetSharedValue(5379) + firstTime[1] + ResourceLoader.GetSharedValue(26779) + firstTime[2]
				+ ResourceLoader.GetSharedValue(26789) + secondParts[0] + ResourceLoader.GetSharedValue(5444) + secondTime[0] + ResourceLoader.GetSharedValue(5379) + secondTime[1] + ResourceLoader.GetSharedValue(26779) + secondTime[2]
				+ ResourceLoader.GetSharedValue(26785) + nameParts[1];
		}
		else
		{
			fileName = nameParts[0] + ResourceLoader.GetSharedValue(26776) + firstParts[0] + ResourceLoader.GetSharedValue(5444) + firstTime[0] + ResourceLoader.GetSharedValue(5379) + firstTime[1] + ResourceLoader.GetSharedValue(26779) + firstTime[2]
				+ ResourceLoader.GetSharedValue(26789) + secondParts[0] + ResourceLoader.GetSharedValue(5444) + secondTime[0] + ResourceLoader.GetSharedValue(5379) + secondTime[1] + ResourceLoader.GetSharedValue(26779) + secondTime[2]
				+ ResourceLoader.GetSharedValue(26796);
		}
		if (pathParts.Length == 1)
		{
			modelPath = modelPath + ResourceLoader.GetSharedValue(5600) + fileName;
		}
		else
		{
			modelPath = string.Join("\\", pathParts, 0, pathParts.Length - 1) + "\\" + fileName;
		}
		if (CheckCancelRequested(e))
		{
			return;
		}
		bool canWrite = TryOpenFile(modelPath, fileName);
		// In split mode the writers are called even when canWrite is false, and canWrite is passed
		// to them. Otherwise nothing is written unless the file check succeeded.
		if (SplitCheck.Checked)
		{
			if (nameParts.Length == 2)
			{
				string extension = nameParts[1];
				if (CheckCancelRequested(e))
				{
					return;
				}
				if (extension == ResourceLoader.GetSharedValue(26794))
				{
					GenerateReport(modelPath, fileName, canWrite);
				}
				else if (extension == ResourceLoader.GetSharedValue(26806))
				{
					ExportReport(modelPath, fileName, canWrite);
				}
				else
				{
					// In split mode an unknown extension gets the suffix on the full path, while a
					// name without a single extension gets it on the file name instead.
					modelPath += ResourceLoader.GetSharedValue(26802);
					GenerateReport(modelPath, fileName, canWrite);
				}
			}
			else
			{
				if (CheckCancelRequested(e))
				{
					return;
				}
				// With no extension or several dots, the fixed suffix is added to the file name
				// passed on to the writer.
				fileName += ResourceLoader.GetSharedValue(26802);
				GenerateReport(modelPath, fileName, canWrite);
			}
		}
		else if (canWrite)
		{
			if (CheckCancelRequested(e))
			{
				return;
			}
			if (nameParts.Length == 2)
			{
				string extension = nameParts[1];
				if (extension == ResourceLoader.GetSharedValue(26794))
				{
					ExportRevisionReport3(modelPath, fileName);
				}
				else if (extension == ResourceLoader.GetSharedValue(26806))
				{
					WriteReport(modelPath, fileName);
				}
				else
				{
					modelPath += ResourceLoader.GetSharedValue(26802);
					ExportRevisionReport3(modelPath, fileName);
				}
			}
			else
			{
				if (CheckCancelRequested(e))
				{
					return;
				}
				fileName += ResourceLoader.GetSharedValue(26802);
				ExportRevisionReport3(modelPath, fileName);
			}
		}
		if (CheckCancelRequested(e))
		{
			return;
		}
		SetControlText(statusLabel, Localization.GetText(ResourceLoader.GetSharedValue(26815)));
		if (CheckCancelRequested(e))
		{
			return;
		}
		// Export files follow only a non-split run whose output file could be opened.
		if (AllCheck.Checked && !SplitCheck.Checked && canWrite)
		{
			WriteExportFiles();
		}
		// The result is set only on this path. A cancelled or failed run returns earlier and
		// leaves it unset.
		e.Result = 123;
	}

	/// <summary>
	/// The shared Connection must already be open. The command is kept in the QueryCommand field
	/// and disposed once it has run.
	/// </summary>
	private void ExecuteSql(string sql)
	{
		QueryCommand = Connection.CreateCommand();
		QueryCommand.CommandText = sql;
		QueryCommand.ExecuteNonQuery();
		QueryCommand.Dispose();
	}

	/// <summary>
	/// The command text is built by placing the table and condition between two fixed fragments.
	/// The first column of each row is parsed as an int and appended, so existing entries in ids
	/// are kept. The connection must already be open, and a value that is not an integer makes
	/// int.Parse throw.
	/// </summary>
	private void QueryIds(ref List<int> ids, string table, string condition)
	{
		SQLiteCommand command = new SQLiteCommand();
		command.Connection = Connection;
		command.CommandText = ResourceLoader.GetSharedValue(38375) + table + ResourceLoader.GetSharedValue(38303) + condition;
		SQLiteDataReader reader = command.ExecuteReader();
		while (reader.Read())
		{
			ids.Add(int.Parse(reader[0].ToString()));
		}
		reader.Close();
	}

	/// <summary>
	/// Opens its own connection. If the query returns 41, id becomes 42. With no rows, id stays
	/// unchanged. If the query throws, id becomes 1. Errors from ExportReportSafely are ignored,
	/// and the connection is closed before returning.
	/// </summary>
	private void NextId(ref int id)
	{
		InitializeConnection();
		Connection.Open();
		SQLiteCommand command = new SQLiteCommand();
		command.Connection = Connection;
		command.CommandText = ResourceLoader.GetSharedValue(38315);
		try
		{
			SQLiteDataReader reader = command.ExecuteReader();
			if (reader.Read())
			{
				id = reader.GetInt32(0);
				id++;
			}
			reader.Close();
		}
		catch
		{
			id = 1;
		}
		try
		{
			ExportReportSafely();
		}
		catch
		{
		}
		Connection.Close();
	}

	/// <summary>
	/// names and counts are parallel lists: names[i] holds the distinct names seen under keys[i],
	/// and counts[i][j] counts names[i][j]. For example, with keys A and B and empty lists, adding
	/// n under A gives [[n]] and [[1]]. Adding n again gives [[2]], and adding m gives [[n,m]] and
	/// [[2,1]]. A key not in keys changes nothing.
	/// </summary>
	private void AddToCountMap(ref List<List<string>> names, List<string> keys, string name, string key, ref List<List<int>> counts)
	{
		int index = keys.FindIndex(item => item == key);
		if (index < 0 || index >= keys.Count)
		{
			return;
		}
		// A new group is appended at the end, not at the key's index. Groups stay aligned with
		// keys only if keys are first met in order.
		if (names.Count < index + 1)
		{
			List<string> newNames = new List<string>();
			newNames.Add(name);
			names.Add(newNames);
			List<int> newCounts = new List<int>();
			newCounts.Add(1);
			counts.Add(newCounts);
			return;
		}
		List<string> group = names[index];
		if (group.Contains(name))
		{
			int position = group.FindIndex(item => item == name);
			List<int> groupCounts = counts[index];
			int count = groupCounts[position];
			count++;
			groupCounts[position] = count;
			return;
		}
		group.Add(name);
		names[index] = group;
		List<int> existingCounts = counts[index];
		existingCounts.Add(1);
		counts[index] = existingCounts;
	}

	/// <summary>
	/// index[g][n] collects the ids for the name nameGroups[g][n], where nameGroups is built by
	/// AddToCountMap. nameGroups must have a group for the key's position, or the lookup throws.
	/// For example, with nameGroups [[n,m]] and index [[[5]]], adding m with id 7 appends a slot,
	/// giving [[[5],[7]]]. Adding n with id 9 then gives [[[5,9],[7]]].
	/// </summary>
	private void AddToNestedIndex(ref List<List<List<int>>> index, string name, int id, List<string> keys, string key, List<List<string>> nameGroups)
	{
		int groupIndex = keys.FindIndex(item => item == key);
		if (groupIndex < 0 || groupIndex > keys.Count || keys.Count < groupIndex + 1)
		{
			return;
		}
		List<string> names = nameGroups[groupIndex];
		int nameIndex = names.FindIndex(item => item == name);
		// A name that is not in its group adds a whole new one-entry group to the end of index
		// instead of adding a slot to the key's group.
		if (nameIndex < 0)
		{
			List<List<int>> appended = new List<List<int>>();
			List<int> appendedIds = new List<int>();
			appendedIds.Add(id);
			appended.Add(appendedIds);
			index.Add(appended);
			return;
		}
		if (index.Count >= groupIndex + 1)
		{
			List<List<int>> group = index[groupIndex];
			if (group.Count >= nameIndex + 1)
			{
				List<int> ids = group[nameIndex];
				ids.Add(id);
				group[nameIndex] = ids;
				index[groupIndex] = group;
				return;
			}
			List<int> newIds = new List<int>();
			newIds.Add(id);
			group.Add(newIds);
			index[groupIndex] = group;
			return;
		}
		List<List<int>> created = new List<List<int>>();
		List<int> createdIds = new List<int>();
		createdIds.Add(id);
		created.Add(createdIds);
		index.Add(created);
	}

	/// <summary>
	/// Each row's date column is cast to DateTime and formatted into ListItemTexts, while every
	/// list and combo gets the column's plain ToString text in the same order. A read or cast error
	/// is shown in a message box and stops filling, but earlier rows are kept.
	/// </summary>
	private void LoadModelLists()
	{
		ListItemTexts = new List<string>();
		InitializeConnection();
		Connection.Open();
		SQLiteCommand command = new SQLiteCommand();
		ExportReportSafely();
		command.Connection = Connection;
		command.CommandText = ResourceLoader.GetSharedValue(38253);
		ClearListItems(partList);
		ClearListItems(sourceListBox);
		ClearListItems(CompareListBox);
		ClearListItems(AssemblyListBox);
		ClearListItems(FirstFilterList);
		ClearComboItems(ModelCombo);
		ClearListItems(SecondFilterList);
		ClearListItems(FirstTargetList);
		ClearListItems(LeftListBox);
		ClearComboItems(ProfileCombo);
		ClearComboItems(SourceCombo);
		try
		{
			SQLiteDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				string text = ((DateTime)reader[ResourceLoader.GetSharedValue(38158)]).ToString(ResourceLoader.GetSharedValue(38161));
				ListItemTexts.Add(text);
				AddListItem(partList, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(sourceListBox, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(CompareListBox, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(AssemblyListBox, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddComboItem(ModelCombo, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(FirstFilterList, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(SecondFilterList, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(FirstTargetList, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddListItem(LeftListBox, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddComboItem(ProfileCombo, reader[ResourceLoader.GetSharedValue(38158)].ToString());
				AddComboItem(SourceCombo, reader[ResourceLoader.GetSharedValue(38158)].ToString());
			}
			reader.Close();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
		Connection.Close();
		try
		{
			// The model combo selects the newest row. Each list pair selects the second-newest row
			// on one side and the newest on the other. With a single row, both sides select it.
			// With no rows, nothing is selected and the combo text is cleared. Selection errors
			// are ignored.
			if (ListItemTexts.Count > 0)
			{
				SetComboIndex(ModelCombo, ListItemTexts.Count - 1);
			}
			else
			{
				SetControlText(ModelCombo, "");
			}
			if (ListItemTexts.Count >= 2)
			{
				SetListIndex(partList, ListItemTexts.Count - 2);
				SetListIndex(sourceListBox, ListItemTexts.Count - 1);
				SetListIndex(CompareListBox, ListItemTexts.Count - 2);
				SetListIndex(AssemblyListBox, ListItemTexts.Count - 1);
				SetListIndex(FirstFilterList, ListItemTexts.Count - 2);
				SetListIndex(SecondFilterList, ListItemTexts.Count - 1);
				SetListIndex(FirstTargetList, ListItemTexts.Count - 2);
				SetListIndex(LeftListBox, ListItemTexts.Count - 1);
				SetComboIndex(ProfileCombo, ListItemTexts.Count - 2);
				SetComboIndex(SourceCombo, ListItemTexts.Count - 1);
			}
			else if (ListItemTexts.Count == 1)
			{
				SetListIndex(partList, ListItemTexts.Count - 1);
				SetListIndex(sourceListBox, ListItemTexts.Count - 1);
				SetListIndex(CompareListBox, ListItemTexts.Count - 1);
				SetListIndex(AssemblyListBox, ListItemTexts.Count - 1);
				SetListIndex(FirstFilterList, ListItemTexts.Count - 1);
				SetListIndex(SecondFilterList, ListItemTexts.Count - 1);
				SetListIndex(FirstTargetList, ListItemTexts.Count - 1);
				SetListIndex(LeftListBox, ListItemTexts.Count - 1);
				SetComboIndex(ProfileCombo, ListItemTexts.Count - 1);
				SetComboIndex(SourceCombo, ListItemTexts.Count - 1);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Split mode uses the report-data loader and other runs use component sync. A false return
	/// stops the calling handler.
	/// </summary>
	private bool ValidateSelection(DoWorkEventArgs e)
	{
		if (SplitCheck.Checked)
		{
			return LoadReportData(e);
		}
		return SyncComponents(e);
	}

	/// <summary>
	/// Probes whether the file can be opened for read and write. OpenOrCreate creates a missing
	/// file, and the stream is closed straight away. An IOException shows a Retry/Cancel prompt:
	/// Retry loops and tries again, and Cancel returns false. Exceptions of other types are not
	/// caught here.
	/// </summary>
	private bool TryOpenFile(string path, string fileName)
	{
		bool opened = true;
		FileStream stream = null;
		while (true)
		{
			try
			{
				stream = File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				opened = true;
				break;
			}
			catch (IOException)
			{
				DialogResult answer = MessageBox.Show(Localization.GetText(ResourceLoader.GetSharedValue(38189)) + ResourceLoader.GetSharedValue(6305) + fileName, Localization.GetText(ResourceLoader.GetSharedValue(38205)), MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
				if (answer == DialogResult.Retry)
				{
					opened = false;
				}
				else
				{
					stream = null;
					opened = false;
					break;
				}
			}
		}
		if (stream != null)
		{
			stream.Close();
		}
		return opened;
	}

	/// <summary>
	/// Mode 0 writes part properties from the freshly loaded 09 group with the number filter. Mode
	/// 1 uses the 08 group and needs all four of its lists to be non-null. Mode 2 uses the 07 group
	/// copied by ProcessSecondSelection, with the name filter. When a required list is null, a
	/// message is shown instead. Any other mode does nothing.
	/// </summary>
	private void ExportByMode(int mode)
	{
		if (mode == 0)
		{
			UserPropertyWriter.ApplyPartProperties(Model, ExportData2.ObjectIds09, ExportData2.ObjectIds03, ExportData2.ObjectIds06, ExportData2.ObjectIds12, NumberFilterBox.Text);
			return;
		}
		if (mode == 1)
		{
			if (ExportData2.ObjectIds08 != null && ExportData2.ObjectIds02 != null && ExportData2.ObjectIds05 != null && ExportData2.ObjectIds11 != null)
			{
				UserPropertyWriter.ApplyPartProperties(Model, ExportData2.ObjectIds08, ExportData2.ObjectIds02, ExportData2.ObjectIds05, ExportData2.ObjectIds11, NumberFilterBox.Text);
				return;
			}
			MessageBox.Show(Localization.GetText(ResourceLoader.GetSharedValue(38094)));
			return;
		}
		if (mode == 2)
		{
			if (ExportData2.ObjectIds07 != null && ExportData2.ObjectIds01 != null && ExportData2.ObjectIds04 != null && ExportData2.ObjectIds10 != null)
			{
				UserPropertyWriter.ApplyAllProperties(Model, ExportData2.ObjectIds07, ExportData2.ObjectIds01, ExportData2.ObjectIds04, ExportData2.ObjectIds10, NameFilterBox.Text);
				return;
			}
			MessageBox.Show(Localization.GetText(ResourceLoader.GetSharedValue(38108)));
		}
	}
}
