/*
 * Compares two revisions stored in an SQLite database that sits beside the model and is named
 * after it, and gathers the object ids and row groups that the report needs. LoadLinksInBackground
 * opens the connection and stores it in Connection, with checks for cancellation between steps.
 * ReloadCollectedIds and BuildLinkTables reopen that stored connection, so LoadLinksInBackground
 * must have run first. The two loaders add ids to SelectedIds. BuildLinkTables calls
 * LoadFilteredRows on its open connection, then fills the ExportData2 id lists, NoteRows and
 * ContourRows, and finally Groups. In every method, list-box selected indices are used as
 * positions into the rev_id list.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
	/// <summary>
	/// Adds to SelectedIds every id from three queries comparing the revisions chosen in
	/// CompareListBox and AssemblyListBox. It returns false as soon as the worker reports
	/// cancellation and true otherwise, including when a query threw.
	/// </summary>
	private bool LoadLinksInBackground(DoWorkEventArgs e)
	{
		string Path = this.Model.GetInfo().ModelPath;
		string ModelName = this.Model.GetInfo().ModelName;
		char[] Splitter = new char[] { '.' };
		// Only the text before the first dot is used, so a model name of "Plant.db1" yields
		// "Plant".
		string[] Vals = ModelName.Split(Splitter);
		string UsedModelName = Vals[0];
		// connecting to database
		this.Connection = new SQLiteConnection("Data Source=" + Path + ResourceLoader.GetSharedValue(5600) + UsedModelName + ResourceLoader.GetSharedValue(12637));
		// Each cancellation point closes the connection before returning false, so it is not left
		// open for the later reopen.
		if (CheckCancelRequested(e)) { this.Connection.Close(); return false; }
		this.Connection.Open();
		SQLiteCommand commandRevisionIDs = new SQLiteCommand();
		commandRevisionIDs.Connection = this.Connection;
		commandRevisionIDs.CommandText = "SELECT rev_id FROM Revisions";
		// por_rev holds rev_id values in the order the query returns them. A selected list-box
		// index is mapped through this list: if the rows are 3, 7 and 9 and index 2 is selected, 9
		// is embedded in the SQL.
		List<int> por_rev = new List<int>();
		try
		{
			// Any failure here is swallowed, which leaves por_rev with only the rows read so far.
			SQLiteDataReader revisionReader = commandRevisionIDs.ExecuteReader();
			while (revisionReader.Read())
			{
				por_rev.Add(revisionReader.GetInt32(0));
			}
			revisionReader.Close();
		}
		catch
		{
		}
		if (CheckCancelRequested(e)) { this.Connection.Close(); return false; }
		SQLiteCommand command_old = new SQLiteCommand();
		command_old.Connection = this.Connection;
		// The two revision ids are embedded twice in swapped order, once as (compare, assembly)
		// and once as (assembly, compare).
		command_old.CommandText = ResourceLoader.GetSharedValue(12546) + por_rev[GetSelectedIndex(this.CompareListBox)] + ResourceLoader.GetSharedValue(7314) + por_rev[GetSelectedIndex(this.AssemblyListBox)] + ResourceLoader.GetSharedValue(7343) + por_rev[GetSelectedIndex(this.AssemblyListBox)] + ResourceLoader.GetSharedValue(7314) + por_rev[GetSelectedIndex(this.CompareListBox)] + ResourceLoader.GetSharedValue(12326);
		SQLiteCommand command_new = new SQLiteCommand();
		command_new.Connection = this.Connection;
		command_new.CommandText = ResourceLoader.GetSharedValue(14056) + por_rev[GetSelectedIndex(this.AssemblyListBox)] + ResourceLoader.GetSharedValue(13898) + por_rev[GetSelectedIndex(this.CompareListBox)] + ResourceLoader.GetSharedValue(261);
		SQLiteCommand command_deleted = new SQLiteCommand();
		command_deleted.Connection = this.Connection;
		// This is the same template as command_new with the two revision ids swapped.
		command_deleted.CommandText 
			= ResourceLoader.GetSharedValue(14056) + por_rev[GetSelectedIndex(this.CompareListBox)] + ResourceLoader.GetSharedValue(13898) + por_rev[GetSelectedIndex(this.AssemblyListBox)] + ResourceLoader.GetSharedValue(261);
		if (CheckCancelRequested(e)) { this.Connection.Close(); return false; }
		try
		{
			SQLiteDataReader itemReader = command_old.ExecuteReader();
			while (itemReader.Read())
			{
				// fieldCount is overwritten on every row, so it ends up holding the column count
				// of the last reader that returned a row.
				this.fieldCount = itemReader.FieldCount;
				for (int i = 0; i < itemReader.FieldCount; i++)
				{
					// Every column is parsed as an int. Duplicates and the value -100 are skipped.
					// A non-numeric or null column throws and jumps to the catch, which skips the
					// remaining queries. SelectedIds is not cleared, so ids from earlier calls
					// remain.
					if (!this.SelectedIds.Contains(int.Parse(itemReader[i].ToString())) && int.Parse(itemReader[i].ToString()) != -100)
					{
						this.SelectedIds.Add(int.Parse(itemReader[i].ToString()));
					}
				}
			}
			itemReader.Close();
			if (CheckCancelRequested(e))
			{
				this.Connection.Close();
				return false;
			}
			itemReader = command_new.ExecuteReader();
			while (itemReader.Read())
			{
				this.fieldCount = itemReader.FieldCount;
				for (int i = 0; i < itemReader.FieldCount; i++)
				{
					if (!this.SelectedIds.Contains(int.Parse(itemReader[i].ToString())) && int.Parse(itemReader[i].ToString()) != -100)
					{
						this.SelectedIds.Add(int.Parse(itemReader[i].ToString()));
					}
				}
			}
			itemReader.Close();
			if (CheckCancelRequested(e))
			{
				this.Connection.Close();
				return false;
			}
			itemReader = command_deleted.ExecuteReader();
			while (itemReader.Read())
			{
				this.fieldCount = itemReader.FieldCount;
				for (int i = 0; i < itemReader.FieldCount; i++)
				{
					if (!this.SelectedIds.Contains(int.Parse(itemReader[i].ToString())) && int.Parse(itemReader[i].ToString()) != -100)
					{
						this.SelectedIds.Add(int.Parse(itemReader[i].ToString()));
					}
				}
			}
			itemReader.Close();
		}
		catch(Exception msg)
		{
			MessageBox.Show(msg.ToString());
		}
		// The connection is closed here whether or not the queries succeeded.
		this.Connection.Close();
		return true;
	}

	/// <summary>
	/// Repeats the id collection in LoadLinksInBackground with partList as the old revision and
	/// sourceListBox as the new one, and with a different tail on the first query. It has no
	/// cancellation checks and depends on Connection having been created already.
	/// </summary>
	private void ReloadCollectedIds()
	{
		this.Connection.Open();
		SQLiteCommand commandRevisionIDs = new SQLiteCommand();
		commandRevisionIDs.Connection = this.Connection;
		commandRevisionIDs.CommandText = "SELECT rev_id FROM Revisions";
		List<int> por_rev = new List<int>();
		try
		{
			SQLiteDataReader revisionReader = commandRevisionIDs.ExecuteReader();
			while (revisionReader.Read())
			{
				por_rev.Add(revisionReader.GetInt32(0));
			}
			revisionReader.Close();
		}
		catch
		{
		}
		int old_id = GetSelectedIndex(this.partList);
		int new_id = GetSelectedIndex(this.sourceListBox);
		SQLiteCommand command_old = new SQLiteCommand();
		command_old.Connection = this.Connection;
		// Like LoadLinksInBackground, the old and new ids appear twice in swapped order.
		command_old.CommandText = ResourceLoader.GetSharedValue(12546) + por_rev[old_id] + ResourceLoader.GetSharedValue(7314) + por_rev[new_id] + ResourceLoader.GetSharedValue(7343) + por_rev[new_id] + ResourceLoader.GetSharedValue(7314) + por_rev[old_id] + ResourceLoader.GetSharedValue(13844);
		SQLiteCommand command_new = new SQLiteCommand();
		command_new.Connection = this.Connection;
		command_new.CommandText = ResourceLoader.GetSharedValue(14056) + por_rev[new_id] + ResourceLoader.GetSharedValue(13898) + por_rev[old_id] + ResourceLoader.GetSharedValue(261);
		SQLiteCommand command_deleted = new SQLiteCommand();
		command_deleted.Connection = this.Connection;
		command_deleted.CommandText = ResourceLoader.GetSharedValue(14056) + por_rev[old_id] + ResourceLoader.GetSharedValue(13898) + por_rev[new_id] + ResourceLoader.GetSharedValue(261);
		try
		{
			SQLiteDataReader itemReader = command_old.ExecuteReader();
			while (itemReader.Read())
			{
				this.fieldCount = itemReader.FieldCount;
				for (int i = 0; i < itemReader.FieldCount; i++)
				{
					if (!this.SelectedIds.Contains(int.Parse(itemReader[i].ToString())) && int.Parse(itemReader[i].ToString()) != -100)
					{
						this.SelectedIds.Add(int.Parse(itemReader[i].ToString()));
					}
				}
			}
			itemReader.Close();
			itemReader = command_new.ExecuteReader();
			while (itemReader.Read())
			{
				this.fieldCount = itemReader.FieldCount;
				for (int i = 0; i < itemReader.FieldCount; i++)
				{
					if (!this.SelectedIds.Contains(int.Parse(itemReader[i].ToString())) && int.Parse(itemReader[i].ToString()) != -100)
					{
						this.SelectedIds.Add(int.Parse(itemReader[i].ToString()));
					}
				}
			}
			itemReader.Close();
			itemReader = command_deleted.ExecuteReader();
			while (itemReader.Read())
			{
				this.fieldCount = itemReader.FieldCount;
				for (int i = 0; i < itemReader.FieldCount; i++)
				{
					if (!this.SelectedIds.Contains(int.Parse(itemReader[i].ToString())) && int.Parse(itemReader[i].ToString()) != -100)
					{
						this.SelectedIds.Add(int.Parse(itemReader[i].ToString()));
					}
				}
			}
			itemReader.Close();
		}
		catch(Exception msg)
		{
			MessageBox.Show(msg.ToString());
		}
		this.Connection.Close();
	}
	
	/// <summary>
	/// Builds every comparison table for the old revision (partList) and the new one
	/// (sourceListBox). The modified rows are read in pairs, the new and deleted rows are grouped
	/// by their second column, and ids in the new revision that fall in no other list go to
	/// ObjectIds12. The lists are stored in Groups even if a query fails partway.
	/// </summary>
	private void BuildLinkTables()
	{
		this.Groups = new ExportBuffers();
		List<string> items = new List<string>();
		List<List<string>> items2 = new List<List<string>>();
		List<int> comment_ids = new List<int>();
		List<List<int>> items3 = new List<List<int>>();
		List<List<int>> ids = new List<List<int>>();
		List<List<List<int>>> items4 = new List<List<List<int>>>();
		List<int> deleted_ids = new List<int>();
		List<string> enum_types = new List<string>();
		List<List<int>> types = new List<List<int>>();
		List<string> items5 = new List<string>();
		List<string> enum_types2 = new List<string>();
		List<List<int>> types2 = new List<List<int>>();
		List<string> items6 = new List<string>();
		List<int> unmatchedIds = new List<int>();
		// unmatchedIds starts as every collected id. Ids are struck off as they turn up in the filtered,
		// modified and new rows, and whatever is left is added to ObjectIds09 after the new
		// report.
		unmatchedIds.AddRange(this.SelectedIds);
		int new_id = GetSelectedIndex(this.sourceListBox);
		int old_id = GetSelectedIndex(this.partList);
		string extraClause = "";
		// The extra clause is appended to the modified and filtered queries only when the old
		// selection's index is greater than the new one's.
		if (old_id>new_id)
		{
			extraClause = ResourceLoader.GetSharedValue(6732);
		}
		this.Connection.Open();
		SQLiteCommand commandRevisionIDs = new SQLiteCommand();
		commandRevisionIDs.Connection = this.Connection;
		commandRevisionIDs.CommandText = "SELECT rev_id FROM Revisions";
		List<int> por_rev = new List<int>();
		try
		{
			SQLiteDataReader revisionReader = commandRevisionIDs.ExecuteReader();
			while (revisionReader.Read())
			{
				por_rev.Add(revisionReader.GetInt32(0));
			}
			revisionReader.Close();
		}
		catch
		{
		}
		SQLiteCommand command_old = new SQLiteCommand();
		command_old.Connection = this.Connection;
		command_old.CommandText = ResourceLoader.GetSharedValue(15289) + por_rev[old_id] + ResourceLoader.GetSharedValue(7314) + por_rev[new_id] + ResourceLoader.GetSharedValue(7343) + por_rev[new_id] + ResourceLoader.GetSharedValue(7314) + por_rev[old_id] + ResourceLoader.GetSharedValue(7237) + extraClause;
		SQLiteCommand command_new = new SQLiteCommand();
		command_new.Connection = this.Connection;
		command_new.CommandText = ResourceLoader.GetSharedValue(15025) + por_rev[new_id] + ResourceLoader.GetSharedValue(320) + por_rev[old_id] + ResourceLoader.GetSharedValue(261);
		SQLiteCommand command_deleted = new SQLiteCommand();
		command_deleted.Connection = this.Connection;
		command_deleted.CommandText = ResourceLoader.GetSharedValue(15848) + por_rev[old_id] + ResourceLoader.GetSharedValue(320) + por_rev[new_id] + ResourceLoader.GetSharedValue(261);
		SQLiteCommand command_all = new SQLiteCommand();
		command_all.Connection = this.Connection;
		command_all.CommandText = ResourceLoader.GetSharedValue(3198) + por_rev[new_id];
		this.NoteRows = new ArrayList();
		this.ContourRows = new ArrayList();
		// LoadFilteredRows uses the open connection and removes ids from unmatchedIds, so it must run after
		// Open and before the reports that read unmatchedIds.
		this.LoadFilteredRows(unmatchedIds, por_rev, extraClause);
		try
		{
			Predicate<string> match = null;
			Predicate<string> predicate2 = null;
			SQLiteDataReader reader = command_old.ExecuteReader();
			// j counts rows so that even and odd rows can be treated as the two halves of a pair.
			int j = 0;
			string preserved_item_start = "";
			this.SetStatusText(this.statusLabel, ">> modified report");

			while (reader.Read())
			{
				this.fieldCount = reader.FieldCount;
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// The column 1 id of every modified row, from either half of a pair, goes into
					// ObjectIds09.
					if ((i == 1) && !ExportData2.ObjectIds09.Contains(int.Parse(reader[1].ToString())))
					{
						ExportData2.ObjectIds09.Add(int.Parse(reader[1].ToString()));
					}
					// On an even row the name in column 0 starts a pair. The first time a name is
					// seen, it is added to items and its comment ids are queried against the old
					// revision.
					if ((j % 2) == 0)
					{
						preserved_item_start = reader[0].ToString();
						if ((i == 0) && !items.Contains(reader[0].ToString()))
						{
							items.Add(reader[0].ToString());
							this.QueryIds(ref comment_ids, reader[0].ToString(), por_rev[old_id].ToString());
						}
					}
					else
					{
						// On an odd row the name is attached to the preceding even row's name. It
						// goes to a fresh group only when that starting name is not in items.
						if ((i == 0) && !items.Contains(preserved_item_start))
						{
							List<string> item = new List<string>();
							item.Add(reader[0].ToString());
							items2.Add(item);
						}
						else if ((i == 0) && items.Contains(preserved_item_start))
						{
							this.AddToCountMap(ref items2, items, reader[0].ToString(), preserved_item_start, ref items3);
						}
						if (i == 1)
						{
							// The first odd row creates the nested structure. Later ones are
							// placed by AddToNestedIndex using the same names and groups.
							if (items4.Count == 0)
							{
								List<int> type = new List<int>();
								List<List<int>> group = new List<List<int>>();
								type.Add(int.Parse(reader[1].ToString()));
								group.Add(type);
								items4.Add(group);
								// Clearing the starting name ends the pair, so the next even row
								// sets a new one.
								preserved_item_start = "";
							}
							else if (items4.Count != 0)
							{
								this.AddToNestedIndex(ref items4, reader[0].ToString(), int.Parse(reader[1].ToString()), items, preserved_item_start, items2);
								preserved_item_start = "";
							}
						}
					}
					if ((i == 1) && unmatchedIds.Contains(int.Parse(reader[1].ToString())))
					{
						unmatchedIds.Remove(int.Parse(reader[1].ToString()));
					}
				}
				j++;
			}
			reader.Close();
			// One id list is queried per entry in items, so ids[k] always belongs to items[k].
			for (int count = 0; count < items.Count; count++)
			{
				List<int> item2 = new List<int>();
				string item_id = items[count];
				SQLiteCommand command_OldMod = new SQLiteCommand();
				command_OldMod.Connection = this.Connection;
				command_OldMod.CommandText = ResourceLoader.GetSharedValue(15577) + por_rev[old_id] + ResourceLoader.GetSharedValue(15496) + item_id + ResourceLoader.GetSharedValue(15524);
				reader = command_OldMod.ExecuteReader();
				while (reader.Read())
				{
					item2.Add(reader.GetInt32(0));
				}
				reader.Close();
				ids.Add(item2);
			}
			
			reader = command_new.ExecuteReader();
			this.SetStatusText(this.statusLabel, ">> new report");
			while (reader.Read())
			{
				// Each new row is copied whole into NoteRows. Its column 0 id is struck from
				// unmatchedIds and recorded once in ObjectIds03.
				ArrayList bar = new ArrayList();
				this.fieldCount = reader.FieldCount;
				for (int i = 0; i < reader.FieldCount; i++)
				{
					if ((i == 0) && unmatchedIds.Contains(int.Parse(reader[i].ToString())))
					{
						unmatchedIds.Remove(int.Parse(reader[i].ToString()));
					}
					if ((i == 0) && !ExportData2.ObjectIds03.Contains(int.Parse(reader[0].ToString())))
					{
						ExportData2.ObjectIds03.Add(int.Parse(reader[0].ToString()));
					}
					bar.Add(reader[i]);
				}
				if (!enum_types.Contains(reader[1].ToString()))
				{
					enum_types.Add(reader[1].ToString());
				}
				if (match == null)
				{
					// The delegate is built once but reads the captured reader variable when it is
					// called, so it always compares against the current row's column 1.
					match = delegate(System.String temp_Item) { return temp_Item == reader[1].ToString(); };
				}
				int index = enum_types.FindIndex(match);
				// items5 keeps the value for every row, repeats included, in row order.
				items5.Add(reader[1].ToString());
				// A newly seen value is appended to enum_types, so its index equals types.Count
				// and a new list is started. For values X, Y, X with ids 1, 2, 3, enum_types is
				// [X, Y] and types is [[1, 3], [2]].
				if ((index + 1) > types.Count)
				{
					List<int> type = new List<int>();
					type.Add(int.Parse(reader[0].ToString()));
					types.Add(type);
				}
				else
				{
					List<int> type = types[index];
					type.Add(int.Parse(reader[0].ToString()));
					types[index] = type;
				}
				this.NoteRows.Add(bar);
			}
			reader.Close();
			
			// This runs before the deleted report, so ids struck off unmatchedIds there are already in
			// ObjectIds09.
			ExportData2.ObjectIds09.AddRange(unmatchedIds);
			
			reader = command_deleted.ExecuteReader();
			this.SetStatusText(this.statusLabel, ">> deleted item report");
			while (reader.Read())
			{
				ArrayList bar = new ArrayList();
				this.fieldCount = reader.FieldCount;
				for (int i = 0; i < reader.FieldCount; i++)
				{
					if ((i == 0) && unmatchedIds.Contains(int.Parse(reader[i].ToString())))
					{
						unmatchedIds.Remove(int.Parse(reader[i].ToString()));
					}
					if (i == 0)
					{
						// deleted_ids keeps the column 0 id of every deleted row, duplicates
						// included. ObjectIds06 gets each id only once.
						deleted_ids.Add(int.Parse(reader[i].ToString()));
					}
					if ((i == 0) && !ExportData2.ObjectIds06.Contains(int.Parse(reader[0].ToString())))
					{
						ExportData2.ObjectIds06.Add(int.Parse(reader[0].ToString()));
					}
					bar.Add(reader[i]);
				}
				if (!enum_types2.Contains(reader[1].ToString()))
				{
					enum_types2.Add(reader[1].ToString());
				}
				if (predicate2 == null)
				{
					predicate2 = delegate(System.String temp_Item) { return temp_Item == reader[1].ToString(); };
				}
				int index2 = enum_types2.FindIndex(predicate2);
				items6.Add(reader[1].ToString());
				if ((index2 + 1) > types2.Count)
				{
					List<int> type = new List<int>();
					type.Add(int.Parse(reader[0].ToString()));
					types2.Add(type);
				}
				else
				{
					List<int> type = types2[index2];
					type.Add(int.Parse(reader[0].ToString()));
					types2[index2] = type;
				}
				this.ContourRows.Add(bar);
			}
			reader.Close();

			// Each id from this query that is not already in ObjectIds03, ObjectIds06 or
			// ObjectIds09 goes to ObjectIds12. The check does not look at ObjectIds12 itself.
			reader = command_all.ExecuteReader();
			while (reader.Read())
			{
				int all_id = int.Parse(reader[0].ToString());
				if (!ExportData2.ObjectIds03.Contains(all_id) && !ExportData2.ObjectIds06.Contains(all_id) && !ExportData2.ObjectIds09.Contains(all_id))
				{
					ExportData2.ObjectIds12.Add(all_id);
				}
			}
		}
		catch
		{
			// A failure at any stage shows one shared message and skips the later stages. The
			// lists collected up to that point are still stored below.
			MessageBox.Show(ResourceLoader.GetSharedValue(15534));
		}
		// Each list is passed to Groups as the same instance, so parallel lists such as PartNames
		// and SectionIds keep matching indices.
		this.Groups.PartNames = items;
		this.Groups.PartNameGroups = items2;
		this.Groups.PartIds = comment_ids;
		this.Groups.PartGroups = items3;
		this.Groups.SectionIds = ids;
		this.Groups.NestedObjectGroups = items4;
		this.Groups.ObjectIds = deleted_ids;
		this.Groups.LabelNames = enum_types;
		this.Groups.ObjectSubgroups = types;
		this.Groups.ObjectNames = enum_types2;
		this.Groups.ObjectGroups = types2;
		this.Groups.ReportNames = items5;
		this.Groups.ReportLabels = items6;
		// The connection opened at the start of this method is closed here once the lists have
		// been stored.
		this.Connection.Close();
	}

	/// <summary>
	/// Runs the filtered comparison on the caller's already open connection and does not close it.
	/// The ids are taken from the same list boxes as BuildLinkTables, and the filter text is
	/// appended at the end of the query.
	/// </summary>
	private void LoadFilteredRows(List<int> unmatchedIds, List<int> por_rev, string filter)
	{
		int new_id = GetSelectedIndex(this.sourceListBox);
		int old_id = GetSelectedIndex(this.partList);
		SQLiteCommand commandFiltered = new SQLiteCommand();
		commandFiltered.Connection = this.Connection;
		commandFiltered.CommandText = ResourceLoader.GetSharedValue(15435) + por_rev[old_id] + ResourceLoader.GetSharedValue(7314) + por_rev[new_id] + ResourceLoader.GetSharedValue(7343) + por_rev[new_id] + ResourceLoader.GetSharedValue(7314) + por_rev[old_id] + ResourceLoader.GetSharedValue(7237) + filter;
		// ExtraItems is replaced on every call, so rows from an earlier call never remain.
		this.ExtraItems = new ArrayList();
		try
		{
			SQLiteDataReader filteredReader = commandFiltered.ExecuteReader();
			// Rows are collected only when includeChildren is checked. Otherwise ExtraItems stays
			// empty and unmatchedIds is left untouched.
			if (this.includeChildren.Checked)
			{
				while (filteredReader.Read())
				{
					ArrayList a = new ArrayList();
					this.fieldCount = filteredReader.FieldCount;
					for (int i = 0; i < filteredReader.FieldCount; i++)
					{
						// Rows stored here count as matched, so their ids do not fall through to
						// ObjectIds09.
						if ((i == 0) && unmatchedIds.Contains(int.Parse(filteredReader[i].ToString())))
						{
							unmatchedIds.Remove(int.Parse(filteredReader[i].ToString()));
						}
						a.Add(filteredReader[i]);
					}
					this.ExtraItems.Add(a);
				}
			}
			// Any exception in this method is ignored, leaving ExtraItems with whatever rows were
			// added before the failure.
			filteredReader.Close();
		}
		catch
		{
		}
	}
}
