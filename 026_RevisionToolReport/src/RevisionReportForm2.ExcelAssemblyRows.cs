/*
 * Writes the body rows of an Excel XML worksheet for an assembly revision report, using data read
 * through the form's SQLite connection. WriteAssemblyRows sends each non-empty id group to
 * WriteItemRows with that group's fixed set of four flags. WriteItemRows, WriteSummaryRow,
 * WriteNameRow and WriteUnlistedRow all walk `columns` in order. Each maps a column name to a code
 * from 0 to 10 through a static dictionary that it builds on first use, and adds a cell only when
 * the matching `header` flag is set, so each row's cells line up with the enabled columns. After
 * writing a row, a method adds a fresh row to the sheet and stores it in `row`, so the caller's
 * next write lands there. `total` collects the count cells that are written.
 */
using CarlosAg.ExcelXmlWriter;
using RevisionToolReport;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Writes one row for each non-empty id group, in group order from one to sixteen. The sixteen
	/// calls pass sixteen different combinations of the isMoved, isChanged, isWeldChanged and
	/// isBoltChanged flags, so each combination has exactly one group. Groups one to eight pass
	/// isMoved true and groups nine to sixteen pass false.
	/// </summary>
	private void WriteAssemblyRows(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, AssemblyHeader header, List<string> columns, RevisionReportForm2.ReportData reportData, string tableName, List<int> revisionIds, ref List<int> values, ref int total, RevisionReportForm2.ComponentData componentData)
	{
		// Empty groups are skipped because WriteItemRows reads the group's first id to build its
		// query.
		if (componentData.IdGroupOne.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupOne, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, false, false, false);
		}
		if (componentData.IdGroupTwo.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupTwo, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, true, false, false);
		}
		if (componentData.IdGroupThree.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupThree, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, true, true, false);
		}
		if (componentData.IdGroupFour.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupFour, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, true, true, true);
		}
		if (componentData.IdGroupFive.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupFive, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, true, false, true);
		}
		if (componentData.IdGroupSix.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupSix, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, false, true, false);
		}
		if (componentData.IdGroupSeven.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupSeven, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, false, true, true);
		}
		if (componentData.IdGroupEight.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupEight, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, true, false, false, true);
		}
		if (componentData.IdGroupNine.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupNine, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, true, false, false);
		}
		if (componentData.IdGroupTen.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupTen, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, true, true, false);
		}
		if (componentData.IdGroupEleven.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupEleven, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, true, true, true);
		}
		if (componentData.IdGroupTwelve.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupTwelve, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, true, false, true);
		}
		if (componentData.IdGroupThirteen.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupThirteen, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, false, true, false);
		}
		if (componentData.IdGroupFourteen.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupFourteen, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, false, true, true);
		}
		if (componentData.IdGroupFifteen.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupFifteen, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, false, false, true);
		}
		if (componentData.IdGroupSixteen.Count > 0)
		{
			this.WriteItemRows(componentData.IdGroupSixteen, ref row, ref sheet, ref book, header, columns, reportData, tableName, revisionIds, ref total, false, false, false, false);
		}
	}

	/// <summary>
	/// Writes one row for a group of ids that share the same four flags. Only the first id in the
	/// group is queried, and the remaining ids appear only in the id and count cells.
	/// </summary>
	private void WriteItemRows(List<int> ids, ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, AssemblyHeader header, List<string> columns, RevisionReportForm2.ReportData reportData, string tableName, List<int> revisionIds, ref int total, bool isMoved, bool isChanged, bool isWeldChanged, bool isBoltChanged)
	{
		SQLiteCommand command = new SQLiteCommand();
		command.Connection = this.Connection;
		// The query is built by joining shared strings with `tableName`, two revision ids and
		// `ids[0]`. One revision id is the entry selected in CompareListBox and the other is the
		// entry selected in AssemblyListBox, each used as an index into `revisionIds`.
		command.CommandText = ResourceLoader.GetSharedValue(32130) + tableName + ResourceLoader.GetSharedValue(32138) + revisionIds[this.GetSelectedIndex(this.CompareListBox)].ToString() + ResourceLoader.GetSharedValue(32179) + revisionIds[this.GetSelectedIndex(this.AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(32077) + ids[0].ToString();
		ArrayList rows = new ArrayList();
		try
		{
			// Each result row is stored as a list of its fields converted to strings, in field
			// order.
			SQLiteDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				List<string> fields = new List<string>();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					fields.Add(reader[i].ToString());
				}
				rows.Add(fields);
			}
			reader.Close();
		}
		catch (Exception exception)
		{
			// The error is only shown in a message box, and the method then goes on with whatever
			// rows were read before the failure.
			MessageBox.Show(exception.ToString());
		}
		// The code below expects at least two result rows and compares the fields of the first row
		// with those of the second.
		List<string> firstValues = rows[0] as List<string>;
		List<string> secondValues = rows[1] as List<string>;
		// valueIndex advances only when a name, posNumber, prefix or startNumber cell is written,
		// so the fields are read in that column order. For example, with name and prefix enabled
		// and posNumber disabled, name reads field 0 and prefix reads field 1.
		int valueIndex = 0;
		int j = 0;
		while (j < columns.Count)
		{
			string column;
			if ((column = columns[j]) != null)
			{
				// The column-name table is built once and cached in LookupTables.CodeTable071, and
				// later calls reuse it. A column name that is not in the table adds no cell.
				if (LookupTables.CodeTable071 == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(11);
					dictionary.Add(ResourceLoader.GetSharedValue(8216), 0);
					dictionary.Add(ResourceLoader.GetSharedValue(8219), 1);
					dictionary.Add(ResourceLoader.GetSharedValue(9542), 2);
					dictionary.Add(ResourceLoader.GetSharedValue(9556), 3);
					dictionary.Add(ResourceLoader.GetSharedValue(9567), 4);
					dictionary.Add(ResourceLoader.GetSharedValue(9574), 5);
					dictionary.Add(ResourceLoader.GetSharedValue(9579), 6);
					dictionary.Add(ResourceLoader.GetSharedValue(9594), 7);
					dictionary.Add(ResourceLoader.GetSharedValue(9487), 8);
					dictionary.Add(ResourceLoader.GetSharedValue(31309), 9);
					dictionary.Add(ResourceLoader.GetSharedValue(31314), 10);
					LookupTables.CodeTable071 = dictionary;
				}
				int columnCode;
				if (LookupTables.CodeTable071.TryGetValue(column, out columnCode))
				{
					switch (columnCode)
					{
						case 0:
							if (header.id)
							{
								string idText = "";
								// Sorts the caller's list in place, then joins the ids with shared
								// string 9872 between neighbours. For example, ids {7, 3, 5}
								// become "3", separator, "5", separator, "7", with no separator
								// after the last id.
								ids.Sort();
								for (int k = 0; k < ids.Count; k++)
								{
									idText += ids[k];
									if (k != ids.Count - 1)
									{
										idText += ResourceLoader.GetSharedValue(9872);
									}
								}
								row.Cells.Add(new WorksheetCell(idText, DataType.String));
							}
							break;
						case 1:
							if (header.newOrigin)
							{
								row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8805)), DataType.String));
							}
							break;
						case 2:
							if (header.name)
							{
								// When the two rows differ in this field, the cell still shows the
								// second row's value, but it gets style 9923 so the difference is
								// marked.
								if (firstValues[valueIndex] != secondValues[valueIndex])
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.String));
								}
								valueIndex++;
							}
							break;
						case 3:
							if (header.posNumber)
							{
								if (firstValues[valueIndex] != secondValues[valueIndex])
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.String));
								}
								valueIndex++;
							}
							break;
						case 4:
							if (header.prefix)
							{
								if (firstValues[valueIndex] != secondValues[valueIndex])
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.String));
								}
								valueIndex++;
							}
							break;
						case 5:
							if (header.startNumber)
							{
								// Same comparison as for the text fields, but the cell is written
								// as a number.
								if (firstValues[valueIndex] != secondValues[valueIndex])
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.Number, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(secondValues[valueIndex], DataType.Number));
								}
								valueIndex++;
							}
							break;
						case 6:
							if (header.moved)
							{
								// The cell for each flag column comes from the flag: true gives
								// localized text 8828 with style 9923, and false gives localized
								// text 8810 with no style.
								if (isMoved)
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
								}
							}
							break;
						case 7:
							if (header.changed)
							{
								if (isChanged)
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
								}
							}
							break;
						case 8:
							if (header.weldChanged)
							{
								if (isWeldChanged)
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
								}
							}
							break;
						case 9:
							if (header.boltChanged)
							{
								if (isBoltChanged)
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8828)), DataType.String, ResourceLoader.GetSharedValue(9923)));
								}
								else
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8810)), DataType.String));
								}
							}
							break;
						case 10:
							if (header.assemblyCount)
							{
								// The count is the number of ids in the group, not the number of
								// query rows, and the same number is added to `total`.
								row.Cells.Add(new WorksheetCell(ids.Count.ToString(), DataType.Number));
								total += ids.Count;
							}
							break;
					}
				}
			}
			j++;
		}
		// The new empty row becomes the caller's current row, ready for the next writer.
		row = sheet.Table.Rows.Add();
	}

	/// <summary>
	/// Writes one row for reportData.TopIds when that list is non-empty, and writes nothing
	/// otherwise. The row has the joined ids, a fixed label and the id count.
	/// </summary>
	private void WriteSummaryRow(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, AssemblyHeader header, List<string> columns, RevisionReportForm2.ReportData reportData, string tableName, List<int> revisionIds, ref List<int> values, ref int total)
	{
		int count = reportData.TopIds.Count;
		if (count > 0)
		{
			for (int j = 0; j < columns.Count; j++)
			{
				string column;
				if ((column = columns[j]) != null)
				{
					// Same column names and codes as in WriteItemRows, cached separately in
					// CodeTable072.
					if (LookupTables.CodeTable072 == null)
					{
						Dictionary<string, int> dictionary = new Dictionary<string, int>(11);
						dictionary.Add(ResourceLoader.GetSharedValue(8216), 0);
						dictionary.Add(ResourceLoader.GetSharedValue(8219), 1);
						dictionary.Add(ResourceLoader.GetSharedValue(9542), 2);
						dictionary.Add(ResourceLoader.GetSharedValue(9556), 3);
						dictionary.Add(ResourceLoader.GetSharedValue(9567), 4);
						dictionary.Add(ResourceLoader.GetSharedValue(9574), 5);
						dictionary.Add(ResourceLoader.GetSharedValue(9579), 6);
						dictionary.Add(ResourceLoader.GetSharedValue(9594), 7);
						dictionary.Add(ResourceLoader.GetSharedValue(9487), 8);
						dictionary.Add(ResourceLoader.GetSharedValue(31309), 9);
						dictionary.Add(ResourceLoader.GetSharedValue(31314), 10);
						LookupTables.CodeTable072 = dictionary;
					}
					int columnCode;
					if (LookupTables.CodeTable072.TryGetValue(column, out columnCode))
					{
						switch (columnCode)
						{
							case 0:
								if (header.id)
								{
									string idText = "";
									// Sorts TopIds in place before joining them with shared string
									// 9872.
									reportData.TopIds.Sort();
									for (int k = 0; k < reportData.TopIds.Count; k++)
									{
										idText += reportData.TopIds[k];
										if (k != reportData.TopIds.Count - 1)
										{
											idText += ResourceLoader.GetSharedValue(9872);
										}
									}
									row.Cells.Add(new WorksheetCell(idText, DataType.String));
								}
								break;
							case 1:
								if (header.newOrigin)
								{
									row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(9367)), DataType.String));
								}
								break;
							case 2:
								if (header.name)
								{
									// Columns 2 to 9 get empty cells, so the count still falls
									// under its own column when earlier columns are enabled.
									row.Cells.Add();
								}
								break;
							case 3:
								if (header.posNumber)
								{
									row.Cells.Add();
								}
								break;
							case 4:
								if (header.prefix)
								{
									row.Cells.Add();
								}
								break;
							case 5:
								if (header.startNumber)
								{
									row.Cells.Add();
								}
								break;
							case 6:
								if (header.moved)
								{
									row.Cells.Add();
								}
								break;
							case 7:
								if (header.changed)
								{
									row.Cells.Add();
								}
								break;
							case 8:
								if (header.weldChanged)
								{
									row.Cells.Add();
								}
								break;
							case 9:
								if (header.boltChanged)
								{
									row.Cells.Add();
								}
								break;
							case 10:
								if (header.assemblyCount)
								{
									row.Cells.Add(new WorksheetCell(reportData.TopIds.Count.ToString(), DataType.Number));
									// TopIds.Count is shown and also added to `total`.
									total += reportData.TopIds.Count;
								}
								break;
						}
					}
				}
			}
			// A new row is added only when a summary row was written.
			row = sheet.Table.Rows.Add();
		}
	}

	/// <summary>
	/// Writes a heading row in which every cell uses style 17778. The field values come from one
	/// record, and the method also returns that record's id through `selectedId`.
	/// </summary>
	private void WriteNameRow(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, AssemblyHeader header, List<string> columns, RevisionReportForm2.ReportData reportData, string tableName, List<int> revisionIds, ref List<string> fieldValues, ref int selectedId)
	{
		SQLiteCommand command = new SQLiteCommand();
		command.Connection = this.Connection;
		// The id source is chosen in order: MainIds first, then TopIds, then RowIds, so RowIds
		// must be non-empty when the other two are empty. MainIds and RowIds are paired with the
		// CompareListBox revision, and TopIds with the AssemblyListBox revision.
		if (reportData.MainIds.Count > 0)
		{
			command.CommandText = ResourceLoader.GetSharedValue(32130) + tableName + ResourceLoader.GetSharedValue(32095) + revisionIds[this.GetSelectedIndex(this.CompareListBox)].ToString() + ResourceLoader.GetSharedValue(12710) + reportData.MainIds[0].ToString();
			selectedId = reportData.MainIds[0];
		}
		else if (reportData.TopIds.Count > 0)
		{
			command.CommandText = ResourceLoader.GetSharedValue(32130) + tableName + ResourceLoader.GetSharedValue(32095) + revisionIds[this.GetSelectedIndex(this.AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(12710) + reportData.TopIds[0].ToString();
			selectedId = reportData.TopIds[0];
		}
		else
		{
			command.CommandText = ResourceLoader.GetSharedValue(32130) + tableName + ResourceLoader.GetSharedValue(32095) + revisionIds[this.GetSelectedIndex(this.CompareListBox)].ToString() + ResourceLoader.GetSharedValue(12710) + reportData.RowIds[0].ToString();
			selectedId = reportData.RowIds[0];
		}
		try
		{
			SQLiteDataReader reader = command.ExecuteReader();
			// The fields of every returned row are appended to the caller's `fieldValues` in read
			// order, as one flat list.
			while (reader.Read())
			{
				for (int j = 0; j < reader.FieldCount; j++)
				{
					fieldValues.Add(reader[j].ToString());
				}
			}
			reader.Close();
		}
		catch (Exception exception)
		{
			// After an error the message is shown, and the cells are still built from what
			// `fieldValues` holds.
			MessageBox.Show(exception.ToString());
		}
		// Reading starts at the first entry of `fieldValues`, including any values the caller put
		// there before the call.
		int valueIndex = 0;
		for (int k = 0; k < columns.Count; k++)
		{
			string column;
			if ((column = columns[k]) != null)
			{
				// Same name-to-code table, cached in CodeTable073.
				if (LookupTables.CodeTable073 == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(11);
					dictionary.Add(ResourceLoader.GetSharedValue(8216), 0);
					dictionary.Add(ResourceLoader.GetSharedValue(8219), 1);
					dictionary.Add(ResourceLoader.GetSharedValue(9542), 2);
					dictionary.Add(ResourceLoader.GetSharedValue(9556), 3);
					dictionary.Add(ResourceLoader.GetSharedValue(9567), 4);
					dictionary.Add(ResourceLoader.GetSharedValue(9574), 5);
					dictionary.Add(ResourceLoader.GetSharedValue(9579), 6);
					dictionary.Add(ResourceLoader.GetSharedValue(9594), 7);
					dictionary.Add(ResourceLoader.GetSharedValue(9487), 8);
					dictionary.Add(ResourceLoader.GetSharedValue(31309), 9);
					dictionary.Add(ResourceLoader.GetSharedValue(31314), 10);
					LookupTables.CodeTable073 = dictionary;
				}
				int columnCode;
				if (LookupTables.CodeTable073.TryGetValue(column, out columnCode))
				{
					switch (columnCode)
					{
						case 0:
							if (header.id)
							{
								string idText = "";
								// The id cell always lists the sorted MainIds, even when the query
								// used TopIds or RowIds.
								reportData.MainIds.Sort();
								for (int l = 0; l < reportData.MainIds.Count; l++)
								{
									idText += reportData.MainIds[l];
									if (l != reportData.MainIds.Count - 1)
									{
										idText += ResourceLoader.GetSharedValue(9872);
									}
								}
								row.Cells.Add(new WorksheetCell(idText, DataType.String, ResourceLoader.GetSharedValue(17778)));
							}
							break;
						case 1:
							if (header.newOrigin)
							{
								row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(8310)), DataType.String, ResourceLoader.GetSharedValue(17778)));
							}
							break;
						case 2:
							if (header.name)
							{
								// As in WriteItemRows, valueIndex moves forward only for the
								// enabled name, posNumber, prefix and startNumber columns.
								row.Cells.Add(new WorksheetCell(fieldValues[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
								valueIndex++;
							}
							break;
						case 3:
							if (header.posNumber)
							{
								row.Cells.Add(new WorksheetCell(fieldValues[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
								valueIndex++;
							}
							break;
						case 4:
							if (header.prefix)
							{
								row.Cells.Add(new WorksheetCell(fieldValues[valueIndex], DataType.String, ResourceLoader.GetSharedValue(17778)));
								valueIndex++;
							}
							break;
						case 5:
							if (header.startNumber)
							{
								row.Cells.Add(new WorksheetCell(fieldValues[valueIndex], DataType.Number, ResourceLoader.GetSharedValue(17778)));
								valueIndex++;
							}
							break;
						case 6:
							if (header.moved)
							{
								// Flag columns get empty text cells that carry the style, so the
								// whole row is styled the same.
								row.Cells.Add(new WorksheetCell("", DataType.String, ResourceLoader.GetSharedValue(17778)));
							}
							break;
						case 7:
							if (header.changed)
							{
								row.Cells.Add(new WorksheetCell("", DataType.String, ResourceLoader.GetSharedValue(17778)));
							}
							break;
						case 8:
							if (header.weldChanged)
							{
								row.Cells.Add(new WorksheetCell("", DataType.String, ResourceLoader.GetSharedValue(17778)));
							}
							break;
						case 9:
							if (header.boltChanged)
							{
								row.Cells.Add(new WorksheetCell("", DataType.String, ResourceLoader.GetSharedValue(17778)));
							}
							break;
						case 10:
							if (header.assemblyCount)
							{
								// The count here is MainIds.Count. This method has no `total`
								// parameter, so nothing is added to a total.
								row.Cells.Add(new WorksheetCell(reportData.MainIds.Count.ToString(), DataType.Number, ResourceLoader.GetSharedValue(17778)));
							}
							break;
					}
				}
			}
		}
		// A new row is always added, even when the query returned no fields.
		row = sheet.Table.Rows.Add();
	}

	/// <summary>
	/// Writes one row for the MainIds that appear in neither RowIds nor LeftIds, with those ids, a
	/// fixed label and how many there are.
	/// </summary>
	private void WriteUnlistedRow(ref WorksheetRow row, ref Worksheet sheet, ref Workbook book, AssemblyHeader header, List<string> columns, RevisionReportForm2.ReportData reportData, string tableName, List<int> revisionIds, ref List<int> values, ref int total)
	{
		int count = 0;
		string idText = "";
		// Sorting first puts the collected ids in ascending order. For example, MainIds {4, 1, 9}
		// with RowIds {4} and an empty LeftIds gives "1", separator, "9" and a count of 2.
		reportData.MainIds.Sort();
		foreach (int id in reportData.MainIds)
		{
			if (!reportData.RowIds.Contains(id) && !reportData.LeftIds.Contains(id))
			{
				// The separator goes before every id except the first, so the text never starts or
				// ends with it.
				if (idText != "")
				{
					idText += ResourceLoader.GetSharedValue(9872);
				}
				idText += id;
				count++;
			}
		}
		// When every id is already listed, the method returns without writing a row or adding a
		// new one.
		if (count <= 0)
		{
			return;
		}
		for (int j = 0; j < columns.Count; j++)
		{
			string column;
			if ((column = columns[j]) != null)
			{
				// Same name-to-code table, cached in CodeTable074.
				if (LookupTables.CodeTable074 == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(11);
					dictionary.Add(ResourceLoader.GetSharedValue(8216), 0);
					dictionary.Add(ResourceLoader.GetSharedValue(8219), 1);
					dictionary.Add(ResourceLoader.GetSharedValue(9542), 2);
					dictionary.Add(ResourceLoader.GetSharedValue(9556), 3);
					dictionary.Add(ResourceLoader.GetSharedValue(9567), 4);
					dictionary.Add(ResourceLoader.GetSharedValue(9574), 5);
					dictionary.Add(ResourceLoader.GetSharedValue(9579), 6);
					dictionary.Add(ResourceLoader.GetSharedValue(9594), 7);
					dictionary.Add(ResourceLoader.GetSharedValue(9487), 8);
					dictionary.Add(ResourceLoader.GetSharedValue(31309), 9);
					dictionary.Add(ResourceLoader.GetSharedValue(31314), 10);
					LookupTables.CodeTable074 = dictionary;
				}
				int columnCode;
				if (LookupTables.CodeTable074.TryGetValue(column, out columnCode))
				{
					switch (columnCode)
					{
						case 0:
							if (header.id)
							{
								// The id text was built above, so this case only writes it.
								row.Cells.Add(new WorksheetCell(idText, DataType.String));
							}
							break;

						case 1:
							if (header.newOrigin)
							{
								row.Cells.Add(new WorksheetCell(this.Localization.GetText(ResourceLoader.GetSharedValue(17751)), DataType.String));
							}
							break;

						case 2:
							if (header.name)
							{
								// Columns 2 to 9 get empty cells to keep the count in its column.
								row.Cells.Add();
							}
							break;

						case 3:
							if (header.posNumber)
							{
								row.Cells.Add();
							}
							break;

						case 4:
							if (header.prefix)
							{
								row.Cells.Add();
							}
							break;

						case 5:
							if (header.startNumber)
							{
								row.Cells.Add();
							}
							break;

						case 6:
							if (header.moved)
							{
								row.Cells.Add();
							}
							break;

						case 7:
							if (header.changed)
							{
								row.Cells.Add();
							}
							break;

						case 8:
							if (header.weldChanged)
							{
								row.Cells.Add();
							}
							break;

						case 9:
							if (header.boltChanged)
							{
								row.Cells.Add();
							}
							break;

						case 10:
							if (header.assemblyCount)
							{
								row.Cells.Add(new WorksheetCell(count.ToString(), DataType.Number));
								// The number of unlisted ids is shown and also added to `total`.
								total += count;
							}
							break;
					}
				}
			}
		}
		// A new row is added only after an unlisted row has been written.
		row = sheet.Table.Rows.Add();
	}
}
