/*
 * Reads revision comparison rows from a SQLite database tied to the open Tekla model and sorts
 * them into three row lists and the shared ExportData2 ID sets. InitializeConnection builds the
 * connection from the model's path and name. StartExport2 either calls BuildLinkTables or
 * RunExport, then updates the status label. RunExport loads the revision IDs, picks two of them
 * from the list selections, and runs each query whose checkbox is ticked, recording first-column
 * IDs and removing them from a copy of SelectedIds. IDs that no query returned get a query of
 * their own, and a final query gathers IDs absent from all three sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Needs Connection already built by InitializeConnection; it opens the connection here and
	/// closes it at the end.
	/// </summary>
	private void RunExport()
	{
		// Works on a new list filled from SelectedIds, so removing matched IDs below leaves
		// SelectedIds unchanged.
		List<int> unmatchedIds = new List<int>();
		unmatchedIds.AddRange(this.SelectedIds);
		// Both selected indexes are used as positions into revisionIds, so each list's order must
		// match the order in which the revision query returns its rows.
		int firstIndex = this.GetSelectedIndex(this.sourceListBox);
		int secondIndex = this.GetSelectedIndex(this.partList);
		string extraClause = "";
		// The extra clause is added only when the second selection comes after the first, e.g.
		// first 0 and second 2 appends it, while 2 and 0 leave it empty.
		if (secondIndex > firstIndex)
		{
			extraClause = ResourceLoader.GetSharedValue(6732);
		}
		this.Connection.Open();
		SQLiteCommand sqliteCommand = new SQLiteCommand();
		sqliteCommand.Connection = this.Connection;
		sqliteCommand.CommandText = ResourceLoader.GetSharedValue(6729);
		List<int> revisionIds = new List<int>();
		try
		{
			// Collects column 0 of each row as an int, in result order.
			SQLiteDataReader sqliteDataReader = sqliteCommand.ExecuteReader();
			while (sqliteDataReader.Read())
			{
				revisionIds.Add(sqliteDataReader.GetInt32(0));
			}
			sqliteDataReader.Close();
		}
		catch
		{
		}
		SQLiteCommand sqliteCommand2 = new SQLiteCommand();
		sqliteCommand2.Connection = this.Connection;
		// Each revision ID appears twice, in swapped order, around the fixed resource fragments.
		sqliteCommand2.CommandText = ResourceLoader.GetSharedValue(15435) + revisionIds[secondIndex].ToString()
			+ ResourceLoader.GetSharedValue(7314) + revisionIds[firstIndex].ToString()
			+ ResourceLoader.GetSharedValue(7343) + revisionIds[firstIndex].ToString()
			+ ResourceLoader.GetSharedValue(7314) + revisionIds[secondIndex].ToString()
			+ ResourceLoader.GetSharedValue(7237) + extraClause;
		SQLiteCommand sqliteCommand4 = new SQLiteCommand();
		sqliteCommand4.Connection = this.Connection;
		sqliteCommand4.CommandText = ResourceLoader.GetSharedValue(15025) + revisionIds[firstIndex].ToString()
			+ ResourceLoader.GetSharedValue(320) + revisionIds[secondIndex].ToString()
			+ ResourceLoader.GetSharedValue(261);
		SQLiteCommand sqliteCommand6 = new SQLiteCommand();
		sqliteCommand6.Connection = this.Connection;
		sqliteCommand6.CommandText = ResourceLoader.GetSharedValue(15848) + revisionIds[secondIndex].ToString()
			+ ResourceLoader.GetSharedValue(320) + revisionIds[firstIndex].ToString()
			+ ResourceLoader.GetSharedValue(261);
		SQLiteCommand sqliteCommand8 = new SQLiteCommand();
		sqliteCommand8.Connection = this.Connection;
		sqliteCommand8.CommandText = ResourceLoader.GetSharedValue(3198) + revisionIds[firstIndex].ToString();
		this.ExtraItems = new ArrayList();
		this.NoteRows = new ArrayList();
		this.ContourRows = new ArrayList();
		int maximum = 0;
		// When called off the UI thread, Invoke runs the delegate on that thread and blocks until
		// it returns, so maximum is set before it is used below.
		if (this.gateLabel.InvokeRequired)
		{
			MethodInvoker captureMaximum = delegate
			{
				maximum = this.Progress.Maximum;
			};
			this.Invoke(captureMaximum);
		}
		else
		{
			maximum = this.Progress.Maximum;
			Application.DoEvents();
		}
		// Step counter shown as step, a resource string, then maximum; it starts at 2 and grows
		// after the bolts query and after each per-ID query.
		int step = 2;
		try
		{
			SQLiteDataReader sqliteDataReader = sqliteCommand2.ExecuteReader();
			if (this.includeChildren.Checked)
			{
				this.SetStatusText(this.statusLabel, step + ResourceLoader.GetSharedValue(15963) + maximum);
				while (sqliteDataReader.Read())
				{
					ArrayList row = new ArrayList();
					// Overwritten for every row, so it keeps the column count of the last row
					// read.
					this.fieldCount = sqliteDataReader.FieldCount;
					for (int column = 0; column < sqliteDataReader.FieldCount; column++)
					{
						// A match in column 0 removes the ID, so only IDs returned by none of the
						// three queries reach the loop further down.
						if (column == 0 && unmatchedIds.Contains(int.Parse(sqliteDataReader[column].ToString())))
						{
							unmatchedIds.Remove(int.Parse(sqliteDataReader[column].ToString()));
						}
						// The Contains check keeps each ID at most once in ObjectIds09; the other
						// two branches do the same for ObjectIds03 and ObjectIds06.
						if (column == 0 && !ExportData2.ObjectIds09.Contains(int.Parse(sqliteDataReader[column].ToString())))
						{
							ExportData2.ObjectIds09.Add(int.Parse(sqliteDataReader[column].ToString()));
						}
						row.Add(sqliteDataReader[column]);
					}
					this.ExtraItems.Add(row);
				}
				sqliteDataReader.Close();
			}
			Application.DoEvents();
			if (this.includeBoltsCheck.Checked)
			{
				this.SetStatusText(this.statusLabel, step + ResourceLoader.GetSharedValue(15963) + maximum);
				sqliteDataReader = sqliteCommand4.ExecuteReader();
				while (sqliteDataReader.Read())
				{
					ArrayList row = new ArrayList();
					this.fieldCount = sqliteDataReader.FieldCount;
					for (int column = 0; column < sqliteDataReader.FieldCount; column++)
					{
						if (column == 0 && unmatchedIds.Contains(int.Parse(sqliteDataReader[column].ToString())))
						{
							unmatchedIds.Remove(int.Parse(sqliteDataReader[column].ToString()));
						}
						if (column == 0 && !ExportData2.ObjectIds03.Contains(int.Parse(sqliteDataReader[column].ToString())))
						{
							ExportData2.ObjectIds03.Add(int.Parse(sqliteDataReader[column].ToString()));
						}
						row.Add(sqliteDataReader[column]);
					}
					this.NoteRows.Add(row);
				}
				sqliteDataReader.Close();
				step++;
			}
			Application.DoEvents();
			if (this.includeBeamsCheck.Checked)
			{
				this.SetStatusText(this.statusLabel, step + ResourceLoader.GetSharedValue(15963) + maximum);
				sqliteDataReader = sqliteCommand6.ExecuteReader();
				while (sqliteDataReader.Read())
				{
					ArrayList row = new ArrayList();
					this.fieldCount = sqliteDataReader.FieldCount;
					for (int column = 0; column < sqliteDataReader.FieldCount; column++)
					{
						if (column == 0 && unmatchedIds.Contains(int.Parse(sqliteDataReader[column].ToString())))
						{
							unmatchedIds.Remove(int.Parse(sqliteDataReader[column].ToString()));
						}
						if (column == 0 && !ExportData2.ObjectIds06.Contains(int.Parse(sqliteDataReader[column].ToString())))
						{
							ExportData2.ObjectIds06.Add(int.Parse(sqliteDataReader[column].ToString()));
						}
						row.Add(sqliteDataReader[column]);
					}
					this.ContourRows.Add(row);
				}
				sqliteDataReader.Close();
			}
			if (this.includeChildren.Checked)
			{
				// Runs one query per leftover ID, with the ID used twice and both revision IDs in
				// both orders; its rows join ExtraItems.
				for (int index = 0; index < unmatchedIds.Count; index++)
				{
					int id = unmatchedIds[index];
					SQLiteCommand sqliteCommand9 = new SQLiteCommand();
					sqliteCommand9.Connection = this.Connection;
					sqliteCommand9.CommandText = ResourceLoader.GetSharedValue(15973) + id.ToString()
						+ ResourceLoader.GetSharedValue(3669) + id.ToString()
						+ ResourceLoader.GetSharedValue(3680) + revisionIds[secondIndex].ToString()
						+ ResourceLoader.GetSharedValue(7314) + revisionIds[firstIndex].ToString()
						+ ResourceLoader.GetSharedValue(7343) + revisionIds[firstIndex].ToString()
						+ ResourceLoader.GetSharedValue(7314) + revisionIds[secondIndex].ToString()
						+ ResourceLoader.GetSharedValue(3711);
					sqliteDataReader = sqliteCommand9.ExecuteReader();
					while (sqliteDataReader.Read())
					{
						ArrayList row = new ArrayList();
						this.fieldCount = sqliteDataReader.FieldCount;
						for (int column = 0; column < this.fieldCount; column++)
						{
							row.Add(sqliteDataReader[column]);
							// Column 0 is added to ExtraItems before it is parsed.
							if (column == 0 && !ExportData2.ObjectIds09.Contains(int.Parse(sqliteDataReader[column].ToString())))
							{
								ExportData2.ObjectIds09.Add(int.Parse(sqliteDataReader[column].ToString()));
							}
						}
						this.ExtraItems.Add(row);
					}
					sqliteDataReader.Close();
					step++;
				}
			}
			// Runs whether or not any checkbox is ticked, and filters against all three sets, so
			// it must come after they are filled.
			sqliteDataReader = sqliteCommand8.ExecuteReader();
			while (sqliteDataReader.Read())
			{
				int objectId = int.Parse(sqliteDataReader[0].ToString());
				if (!ExportData2.ObjectIds03.Contains(objectId) && !ExportData2.ObjectIds06.Contains(objectId) && !ExportData2.ObjectIds09.Contains(objectId))
				{
					ExportData2.ObjectIds12.Add(objectId);
				}
			}
			Application.DoEvents();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
		this.Connection.Close();
	}

	private void StartExport2()
	{
		// The immediate option runs BuildLinkTables in place of RunExport.
		if (this.immediateCheck.Checked)
		{
			this.BuildLinkTables();
		}
		else
		{
			this.RunExport();
		}
		// The status text is set after either path finishes.
		this.SetLabelText(this.statusLabel, base.Localization.GetText(ResourceLoader.GetSharedValue(12722)));
	}

	private void InitializeConnection()
	{
		string modelPath = this.Model.GetInfo().ModelPath;
		// Keeps the text before the first dot, e.g. "ModelA.ext" gives "ModelA"; a name with no
		// dot is kept whole.
		string modelName = this.Model.GetInfo().ModelName.Split(new char[]
		{
			'.'
		})[0];
		// Only builds the connection from resource strings, the model path and the trimmed name;
		// RunExport opens it.
		this.Connection = new SQLiteConnection(ResourceLoader.GetSharedValue(12616) + modelPath + ResourceLoader.GetSharedValue(5600) + modelName + ResourceLoader.GetSharedValue(12637));
	}
}
