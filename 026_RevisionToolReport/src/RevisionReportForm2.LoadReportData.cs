/*
 * Turns revision data read from a SQLite database into report entries, and writes those entries as
 * rows of an Excel XML worksheet. LoadReportData opens the shared Connection and reads the id list
 * with ReadIdList. It then runs the load steps in a fixed order and stops at the first failure
 * flag or cancel request. Only when every step succeeds does it publish the collected lists to the
 * form's properties. LoadPartsFromDatabase groups query rows by title into ReportData entries kept
 * in step with a parallel names list. The three row writers map each column header to a code, add
 * a cell for each enabled header flag, and end by appending a fresh row that the caller's row
 * reference then points to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using CarlosAg.ExcelXmlWriter;
using RevisionToolReport;

internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
	/// <summary>
	/// Builds the map from 19 localized column-header keys to the codes 0 to 18 used by the switch
	/// statements below. Dictionary.Add throws ArgumentException if two resource values are equal,
	/// so the header keys must be distinct.
	/// </summary>
	private static Dictionary<string, int> CreateColumnCodeTable()
	{
		Dictionary<string, int> table = new Dictionary<string, int>(19);
		table.Add(ResourceLoader.GetSharedValue(8216), 0);
		table.Add(ResourceLoader.GetSharedValue(8219), 1);
		table.Add(ResourceLoader.GetSharedValue(8238), 2);
		table.Add(ResourceLoader.GetSharedValue(8242), 3);
		table.Add(ResourceLoader.GetSharedValue(9154), 4);
		table.Add(ResourceLoader.GetSharedValue(9160), 5);
		table.Add(ResourceLoader.GetSharedValue(9168), 6);
		table.Add(ResourceLoader.GetSharedValue(9177), 7);
		table.Add(ResourceLoader.GetSharedValue(9184), 8);
		table.Add(ResourceLoader.GetSharedValue(9199), 9);
		table.Add(ResourceLoader.GetSharedValue(9206), 10);
		table.Add(ResourceLoader.GetSharedValue(9203), 11);
		table.Add(ResourceLoader.GetSharedValue(9208), 12);
		table.Add(ResourceLoader.GetSharedValue(9095), 13);
		table.Add(ResourceLoader.GetSharedValue(9101), 14);
		table.Add(ResourceLoader.GetSharedValue(9124), 15);
		table.Add(ResourceLoader.GetSharedValue(9139), 16);
		table.Add(ResourceLoader.GetSharedValue(9035), 17);
		table.Add(ResourceLoader.GetSharedValue(17904), 18);
		return table;
	}

	/// <summary>
	/// Writes one part row. Each entry in columns is one report column. values holds the raw field
	/// text, which the method walks with a separate cursor because some columns use no value and
	/// some use several.
	/// </summary>
	private void AddPartRow(ref WorksheetRow row, ref Worksheet sheet, List<string> values, List<string> columns, PartHeader header, List<int> partIds)
	{
		// Cursor into values. It moves one step per column at the end of the loop, and individual
		// cases shift it so it stays lined up with the value layout.
		int valueIndex = 0;
		for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
		{
			string column = columns[columnIndex];
			if (column != null)
			{
				// The table is built on first use and then kept in the shared LookupTables slot
				// for all later rows.
				if (LookupTables.CodeTable058 == null)
				{
					LookupTables.CodeTable058 = CreateColumnCodeTable();
				}
				int code;
				if (LookupTables.CodeTable058.TryGetValue(column, out code))
				{
					switch (code)
					{
					case 0:
						if (header.partsId)
						{
							// The sort reorders the caller's list in place, so the list stays
							// sorted after the call returns.
							partIds.Sort();
							string idText = "";
							for (int i = 0; i < partIds.Count; i++)
							{
								idText = idText + partIds[i];
								if (i != partIds.Count - 1)
								{
									idText += ResourceLoader.GetSharedValue(9872);
								}
							}
							row.Cells.Add(new WorksheetCell(idText, DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 1:
						if (header.originNew)
						{
							row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(8310)), DataType.String, ResourceLoader.GetSharedValue(17778)));
							// This column has no value of its own. The decrement cancels the
							// loop's increment so the next column reads the same value. The
							// adjustment happens only when the flag is set.
							valueIndex--;
						}
						break;
					case 2:
						if (header.partNumber)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 3:
						if (header.assemblyNumber)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 4:
						if (header.phase)
						{
							// Numeric fields have one separator resource replaced by another
							// before the text is stored as a Number cell.
							row.Cells.Add(new WorksheetCell(values[valueIndex].Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 5:
						if (header.profile)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 6:
						if (header.material)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 7:
						if (header.length)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex].Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 8:
						if (header.weight)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex].Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 9:
						if (header.volume)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex].Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 10:
						if (header.area)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex].Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 11:
						if (header.name)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 12:
						if (header.finish)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 13:
						if (header.classNumber)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex].Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number, ResourceLoader.GetSharedValue(17778)));
						}
						break;
					case 14:
						if (header.referenceLine)
						{
							row.Cells.Add(new WorksheetCell("", ResourceLoader.GetSharedValue(17778)));
							// A reference-line column gets a single empty cell but uses four
							// values: three from this step plus one from the loop increment. The
							// geometry columns below use three values (local) and four values
							// (global) in the same way.
							valueIndex += 3;
						}
						break;
					case 15:
						if (header.geometryLocal)
						{
							row.Cells.Add(new WorksheetCell("", ResourceLoader.GetSharedValue(17778)));
							valueIndex += 2;
						}
						break;
					case 16:
						if (header.geometryGlobal)
						{
							row.Cells.Add(new WorksheetCell("", ResourceLoader.GetSharedValue(17778)));
							valueIndex += 3;
						}
						break;
					case 17:
						if (header.boltsChanged)
						{
							row.Cells.Add(new WorksheetCell("", ResourceLoader.GetSharedValue(17778)));
							valueIndex--;
						}
						break;
					case 18:
						if (header.partCount)
						{
							row.Cells.Add(new WorksheetCell(partIds.Count.ToString(), DataType.Number, ResourceLoader.GetSharedValue(17778)));
							valueIndex--;
						}
						break;
					}
				}
			}
			// Runs for null and unrecognized columns as well, so each of them also uses one value.
			valueIndex++;
		}
		// Appends a new empty row and points the caller's reference at it, so the next writer adds
		// its cells to a fresh row.
		row = sheet.Table.Rows.Add();
	}

	/// <summary>
	/// Writes the summary row for one assembly group and adds its count of loose parts to
	/// totalCount. Only the parts-id, origin, part-number and part-count columns get content. Every
	/// other enabled column gets an empty cell, so the layout matches the part rows.
	/// </summary>
	private void AddAssemblyRow(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, List<string> values, List<string> columns, PartHeader header, List<int> partIds, ExportBuffers buffers, int groupIndex, ref int totalCount)
	{
		// Flattens all nested groups for this groupIndex into one list, so ids that belong to a
		// nested object can be excluded below.
		List<int> nestedIds = new List<int>();
		List<List<int>> nestedGroups = buffers.NestedObjectGroups[groupIndex];
		for (int i = 0; i < nestedGroups.Count; i++)
		{
			List<int> group = nestedGroups[i];
			for (int j = 0; j < group.Count; j++)
			{
				nestedIds.Add(group[j]);
			}
		}
		partIds.Sort();
		int count = 0;
		string idText = "";
		// Keeps only ids found neither in the nested groups nor in buffers.ObjectIds. For example,
		// partIds [7,3,5] with 5 nested are sorted to [3,5,7], giving idText "3", separator, "7"
		// and a count of 2.
		for (int i = 0; i < partIds.Count; i++)
		{
			if (!nestedIds.Contains(partIds[i]) && !buffers.ObjectIds.Contains(partIds[i]))
			{
				// The separator goes before every id except the first, so the text never starts or
				// ends with one.
				if (string.Compare(idText, "") != 0)
				{
					idText += ResourceLoader.GetSharedValue(9872);
				}
				idText = idText + partIds[i];
				count++;
			}
		}
		// Accumulates across calls, so the caller can pass the running total to AddSummaryRow at
		// the end.
		totalCount = totalCount + count;
		int valueIndex = 0;
		for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
		{
			string column = columns[columnIndex];
			if (column != null)
			{
				if (LookupTables.CodeTable059 == null)
				{
					LookupTables.CodeTable059 = CreateColumnCodeTable();
				}
				int code;
				if (LookupTables.CodeTable059.TryGetValue(column, out code))
				{
					switch (code)
					{
					case 0:
						if (header.partsId)
						{
							row.Cells.Add(new WorksheetCell(idText, DataType.String));
						}
						break;
					case 1:
						if (header.originNew)
						{
							row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(17751)), DataType.String));
							valueIndex--;
						}
						break;
					case 2:
						if (header.partNumber)
						{
							row.Cells.Add(new WorksheetCell(values[valueIndex], DataType.String));
						}
						break;
					case 3:
						if (header.assemblyNumber)
						{
							// An empty cell keeps the column position. No value is read because
							// assembly rows show no per-part field here.
							row.Cells.Add();
						}
						break;
					case 4:
						if (header.phase)
						{
							row.Cells.Add();
						}
						break;
					case 5:
						if (header.profile)
						{
							row.Cells.Add();
						}
						break;
					case 6:
						if (header.material)
						{
							row.Cells.Add();
						}
						break;
					case 7:
						if (header.length)
						{
							row.Cells.Add();
						}
						break;
					case 8:
						if (header.weight)
						{
							row.Cells.Add();
						}
						break;
					case 9:
						if (header.volume)
						{
							row.Cells.Add();
						}
						break;
					case 10:
						if (header.area)
						{
							row.Cells.Add();
						}
						break;
					case 11:
						if (header.name)
						{
							row.Cells.Add();
						}
						break;
					case 12:
						if (header.finish)
						{
							row.Cells.Add();
						}
						break;
					case 13:
						if (header.classNumber)
						{
							row.Cells.Add();
						}
						break;
					case 14:
						if (header.referenceLine)
						{
							row.Cells.Add();
							valueIndex += 3;
						}
						break;
					case 15:
						if (header.geometryLocal)
						{
							row.Cells.Add();
							valueIndex += 2;
						}
						break;
					case 16:
						if (header.geometryGlobal)
						{
							row.Cells.Add();
							valueIndex += 3;
						}
						break;
					case 17:
						if (header.boltsChanged)
						{
							row.Cells.Add();
							valueIndex--;
						}
						break;
					case 18:
						if (header.partCount)
						{
							// Shows the filtered count, not partIds.Count, so excluded nested and
							// object ids are not counted.
							row.Cells.Add(new WorksheetCell(count.ToString().Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379)), DataType.Number));
							valueIndex--;
						}
						break;
					}
				}
			}
			valueIndex++;
		}
		row = sheet.Table.Rows.Add();
	}

	/// <summary>
	/// Writes the closing total row. The origin column holds a localized label and the part-count
	/// column holds total. Both use the 17768 style, and every other enabled column gets an empty
	/// cell.
	/// </summary>
	private void AddSummaryRow(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, int total, List<string> columns, PartHeader header)
	{
		for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
		{
			string column = columns[columnIndex];
			if (column == null)
			{
				continue;
			}
			if (LookupTables.CodeTable060 == null)
			{
				LookupTables.CodeTable060 = CreateColumnCodeTable();
			}
			int code;
			if (!LookupTables.CodeTable060.TryGetValue(column, out code))
			{
				continue;
			}
			switch (code)
			{
			case 0:
				if (header.partsId)
				{
					row.Cells.Add();
				}
				break;
			case 1:
				if (header.originNew)
				{
					row.Cells.Add(new WorksheetCell(base.Localization.GetText(ResourceLoader.GetSharedValue(17753)), DataType.String, ResourceLoader.GetSharedValue(17768)));
				}
				break;
			case 2:
				if (header.partNumber)
				{
					row.Cells.Add();
				}
				break;
			case 3:
				if (header.assemblyNumber)
				{
					row.Cells.Add();
				}
				break;
			case 4:
				if (header.phase)
				{
					row.Cells.Add();
				}
				break;
			case 5:
				if (header.profile)
				{
					row.Cells.Add();
				}
				break;
			case 6:
				if (header.material)
				{
					row.Cells.Add();
				}
				break;
			case 7:
				if (header.length)
				{
					row.Cells.Add();
				}
				break;
			case 8:
				if (header.weight)
				{
					row.Cells.Add();
				}
				break;
			case 9:
				if (header.volume)
				{
					row.Cells.Add();
				}
				break;
			case 10:
				if (header.area)
				{
					row.Cells.Add();
				}
				break;
			case 11:
				if (header.name)
				{
					row.Cells.Add();
				}
				break;
			case 12:
				if (header.finish)
				{
					row.Cells.Add();
				}
				break;
			case 13:
				if (header.classNumber)
				{
					row.Cells.Add();
				}
				break;
			case 14:
				if (header.referenceLine)
				{
					row.Cells.Add();
				}
				break;
			case 15:
				if (header.geometryLocal)
				{
					row.Cells.Add();
				}
				break;
			case 16:
				if (header.geometryGlobal)
				{
					row.Cells.Add();
				}
				break;
			case 17:
				if (header.boltsChanged)
				{
					row.Cells.Add();
				}
				break;
			case 18:
				if (header.partCount)
				{
					row.Cells.Add(new WorksheetCell(total.ToString(), DataType.Number, ResourceLoader.GetSharedValue(17768)));
				}
				break;
			}
		}
		row = sheet.Table.Rows.Add();
	}

	/// <summary>
	/// Appends the integer in the first column of each result row to ids. The Connection must
	/// already be open. Any exception sets idListReadFailed, and ids read before the failure stay
	/// in the list.
	/// </summary>
	public void ReadIdList(ref List<int> ids)
	{
		SQLiteCommand command = new SQLiteCommand();
		command.Connection = Connection;
		command.CommandText = ResourceLoader.GetSharedValue(6729);
		idListReadFailed = false;
		try
		{
			SQLiteDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				ids.Add(reader.GetInt32(0));
			}
			reader.Close();
		}
		catch
		{
			idListReadFailed = true;
		}
	}

	private bool idListReadFailed;

	private bool partsLoadFailed;

	/// <summary>
	/// Runs on a BackgroundWorker and returns true only if every step finished without failure or
	/// cancellation. On each early exit the connection is closed, and the form's properties are
	/// left as they were.
	/// </summary>
	private bool LoadReportData(DoWorkEventArgs e)
	{
		Connection.Open();
		List<int> ids = new List<int>();
		ReadIdList(ref ids);
		if (idListReadFailed || CheckCancelRequested(e))
		{
			Connection.Close();
			return false;
		}
		List<ReportData> reportItems = new List<ReportData>();
		List<string> itemNames = new List<string>();
		LoadPartsFromDatabase(ids, ref reportItems, ref itemNames);
		if (partsLoadFailed || CheckCancelRequested(e))
		{
			Connection.Close();
			return false;
		}
		List<int> partIds = new List<int>();
		List<int> assemblyIds = new List<int>();
		List<int> classIds = new List<int>();
		List<int> extraIds = new List<int>();
		// Only cancellation is checked after this step, not partsLoadFailed.
		LoadPartChanges(ids, ref partIds, ref assemblyIds, ref classIds, ref reportItems, ref itemNames, ref extraIds);
		if (CheckCancelRequested(e))
		{
			Connection.Close();
			return false;
		}
		List<int> fourthIds = new List<int>();
		LoadAssemblyChanges(ids, ref fourthIds, ref reportItems, ref itemNames);
		if (partsLoadFailed || CheckCancelRequested(e))
		{
			Connection.Close();
			return false;
		}
		List<int> fifthIds = new List<int>();
		LoadAssociations(ids, ref fifthIds, ref reportItems, ref itemNames);
		if (partsLoadFailed || CheckCancelRequested(e))
		{
			Connection.Close();
			return false;
		}
		LoadMainIds(ids, ref reportItems, ref itemNames);
		if (CheckCancelRequested(e))
		{
			Connection.Close();
			return false;
		}
		// The properties are assigned only after the connection is closed and all steps have
		// passed, so readers never see a partly loaded result.
		Connection.Close();
		Assemblies = reportItems;
		PartNames = itemNames;
		PartIds = partIds;
		AssemblyIds = assemblyIds;
		ClassIds = classIds;
		FourthIds = fourthIds;
		FifthIds = fifthIds;
		return true;
	}

	/// <summary>
	/// Runs three queries that compare the revisions selected in CompareListBox and
	/// AssemblyListBox. It merges their rows into items, grouped by title. names[i] is always the
	/// title of items[i], and all three queries share this pairing.
	/// </summary>
	private void LoadPartsFromDatabase(List<int> ids, ref List<ReportData> items, ref List<string> names)
	{
		string orderSuffix = "";
		partsLoadFailed = false;
		int compareIndex = GetSelectedIndex(CompareListBox);
		int assemblyIndex = GetSelectedIndex(AssemblyListBox);
		// The extra suffix is added only when the compare selection comes after the assembly
		// selection in the list.
		if (compareIndex > assemblyIndex)
		{
			orderSuffix = ResourceLoader.GetSharedValue(6732);
		}
		// The selected indexes are used to index ids outside the try block. An index outside the
		// list's range throws ArgumentOutOfRangeException to the caller instead of setting
		// partsLoadFailed.
		string commandText = string.Concat(new string[6]
		{
			ResourceLoader.GetSharedValue(17669),
			ids[GetSelectedIndex(CompareListBox)].ToString(),
			ResourceLoader.GetSharedValue(7314),
			ids[GetSelectedIndex(AssemblyListBox)].ToString(),
			ResourceLoader.GetSharedValue(17480),
			orderSuffix
		});
		SQLiteCommand partCommand = new SQLiteCommand();
		partCommand.Connection = Connection;
		partCommand.CommandText = commandText;
		SQLiteCommand topCommand = new SQLiteCommand();
		topCommand.Connection = Connection;
		// Both of these queries use the same text resources but put the two revision ids in
		// opposite order.
		topCommand.CommandText = string.Concat(new string[5]
		{
			ResourceLoader.GetSharedValue(18337),
			ids[GetSelectedIndex(AssemblyListBox)].ToString(),
			ResourceLoader.GetSharedValue(724),
			ids[GetSelectedIndex(CompareListBox)].ToString(),
			ResourceLoader.GetSharedValue(617)
		});
		SQLiteCommand rowCommand = new SQLiteCommand();
		rowCommand.Connection = Connection;
		rowCommand.CommandText = string.Concat(new string[5]
		{
			ResourceLoader.GetSharedValue(18337),
			ids[GetSelectedIndex(CompareListBox)].ToString(),
			ResourceLoader.GetSharedValue(724),
			ids[GetSelectedIndex(AssemblyListBox)].ToString(),
			ResourceLoader.GetSharedValue(617)
		});
		try
		{
			// Each row gives: left id, title, right id, nested id, item name, extra right id.
			// int.Parse throws on non-integer text, and the catch below turns that into a load
			// failure.
			SQLiteDataReader reader = partCommand.ExecuteReader();
			while (reader.Read())
			{
				Predicate<string> titleMatch = null;
				Predicate<string> itemMatch = null;
				ExactMatchFilter09 filter = new ExactMatchFilter09();
				int leftId = int.Parse(reader[0].ToString());
				filter.FirstExpected = reader[1].ToString();
				int rightId = int.Parse(reader[2].ToString());
				int nestedId = int.Parse(reader[3].ToString());
				filter.SecondExpected = reader[4].ToString();
				int extraRightId = int.Parse(reader[5].ToString());
				if (!ExportData2.ObjectIds09.Contains(leftId))
				{
					ExportData2.ObjectIds09.Add(leftId);
				}
				// A new title starts a new entry. ItemNames and NestedIds are parallel, so
				// NestedIds[k] collects the nested ids for ItemNames[k].
				if (!names.Contains(filter.FirstExpected))
				{
					ReportData item = new ReportData();
					item.Title = filter.FirstExpected;
					names.Add(filter.FirstExpected);
					item.LeftIds.Add(leftId);
					// -1 marks a missing right id and is never stored. RightIds is not
					// deduplicated, unlike LeftIds.
					if (rightId != -1)
					{
						item.RightIds.Add(rightId);
					}
					item.ItemNames.Add(filter.SecondExpected);
					List<int> nestedList = new List<int>();
					nestedList.Add(nestedId);
					item.NestedIds.Add(nestedList);
					if (extraRightId != -1)
					{
						item.RightIds.Add(extraRightId);
					}
					items.Add(item);
				}
				else
				{
					// Finds the existing entry by title through the filter's MatchesFirst
					// predicate.
					int itemIndex = names.FindIndex(titleMatch ?? (titleMatch = filter.MatchesFirst));
					ReportData value = items[itemIndex];
					if (!value.LeftIds.Contains(leftId))
					{
						value.LeftIds.Add(leftId);
					}
					if (rightId != -1)
					{
						value.RightIds.Add(rightId);
					}
					if (!value.ItemNames.Contains(filter.SecondExpected))
					{
						value.ItemNames.Add(filter.SecondExpected);
						List<int> nestedList2 = new List<int>();
						nestedList2.Add(nestedId);
						value.NestedIds.Add(nestedList2);
						if (extraRightId != -1)
						{
							value.RightIds.Add(extraRightId);
						}
					}
					else
					{
						// For an item name already present, the nested id is added to that name's
						// list unless the list already has it.
						int nameIndex = value.ItemNames.FindIndex(itemMatch ?? (itemMatch = filter.MatchesSecond));
						List<int> nestedList3 = value.NestedIds[nameIndex];
						if (!nestedList3.Contains(nestedId))
						{
							nestedList3.Add(nestedId);
						}
						if (extraRightId != -1)
						{
							value.RightIds.Add(extraRightId);
						}
						value.NestedIds[nameIndex] = nestedList3;
					}
					// Storing the entry back keeps the list current even if ReportData is a value
					// type. In that case the indexer would return a copy.
					items[itemIndex] = value;
				}
			}
			reader.Close();
			// Rows here give: top id, title, bottom id. Top ids are deduplicated and bottom ids
			// are not, and -1 is skipped as before.
			reader = topCommand.ExecuteReader();
			while (reader.Read())
			{
				Predicate<string> recordMatch = null;
				AssemblyRecord record = new AssemblyRecord();
				int topId = int.Parse(reader[0].ToString());
				record.Expected = reader[1].ToString();
				int bottomId = int.Parse(reader[2].ToString());
				if (!ExportData2.ObjectIds03.Contains(topId))
				{
					ExportData2.ObjectIds03.Add(topId);
				}
				// The title check covers all titles gathered so far. If a title from this query
				// matches one from the first query, its ids merge into that same entry.
				if (!names.Contains(record.Expected))
				{
					ReportData item = new ReportData();
					item.Title = record.Expected;
					names.Add(record.Expected);
					item.TopIds.Add(topId);
					if (bottomId != -1)
					{
						item.BottomIds.Add(bottomId);
					}
					items.Add(item);
				}
				else
				{
					int index = names.FindIndex(recordMatch ?? (recordMatch = record.Matches));
					ReportData value = items[index];
					if (!value.TopIds.Contains(topId))
					{
						value.TopIds.Add(topId);
					}
					if (bottomId != -1)
					{
						value.BottomIds.Add(bottomId);
					}
					items[index] = value;
				}
			}
			reader.Close();
			// Rows here give: row id, title, column id. They follow the same merge rules, with row
			// ids deduplicated and column ids of -1 skipped.
			reader = rowCommand.ExecuteReader();
			while (reader.Read())
			{
				Predicate<string> rowMatch = null;
				ExactMatchFilter11 rowFilter = new ExactMatchFilter11();
				int rowId = int.Parse(reader[0].ToString());
				rowFilter.Expected = reader[1].ToString();
				int columnId = int.Parse(reader[2].ToString());
				if (!ExportData2.ObjectIds06.Contains(rowId))
				{
					ExportData2.ObjectIds06.Add(rowId);
				}
				if (!names.Contains(rowFilter.Expected))
				{
					ReportData item = new ReportData();
					item.Title = rowFilter.Expected;
					names.Add(rowFilter.Expected);
					item.RowIds.Add(rowId);
					if (columnId != -1)
					{
						item.ColumnIds.Add(columnId);
					}
					items.Add(item);
				}
				else
				{
					int index = names.FindIndex(rowMatch ?? (rowMatch = rowFilter.Matches));
					ReportData value = items[index];
					if (!value.RowIds.Contains(rowId))
					{
						value.RowIds.Add(rowId);
					}
					if (columnId != -1)
					{
						value.ColumnIds.Add(columnId);
					}
					items[index] = value;
				}
			}
			reader.Close();
		}
		catch
		{
			// Any query or parse error ends the load. Entries and ExportData2 ids added before the
			// error remain, but LoadReportData discards the result because it returns false.
			partsLoadFailed = true;
		}
	}
}
