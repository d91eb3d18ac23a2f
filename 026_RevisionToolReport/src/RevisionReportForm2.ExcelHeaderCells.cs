/*
 * Writes the column header rows and the per-part data rows of a revision report worksheet built
 * with CarlosAg.ExcelXmlWriter. AddHeaderCells maps each requested column name to a fixed slot
 * through a cached dictionary built on first use. For each slot whose flag on the PartHeader is
 * set, it adds one cell to a group-label row and one to a column-title row, then leaves the
 * caller's row reference on a new empty row. WriteReportRows walks one group of part names from
 * the export buffers, queries SQLite for each object's stored values and passes them to
 * AddDataCells. The row, sheet, written-id list and row index are passed by ref, so each call
 * continues where the previous one stopped.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using RevisionToolReport;
using System.Drawing.Drawing2D;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.Operations;
using CarlosAg.ExcelXmlWriter;
using System.Data.SQLite;

internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
	/// <summary>
	/// Both passes walk the same columns list with the same flag tests, so the two header rows get
	/// the same number of cells and line up column by column. A column that is null, not in the
	/// table, or whose flag is off adds no cell to either row. On return, row points to a fresh row
	/// below the titles.
	/// </summary>
	private void AddHeaderCells(ref CarlosAg.ExcelXmlWriter.WorksheetRow row, System.Collections.Generic.List<string> columns, RevisionToolReport.PartHeader header, ref CarlosAg.ExcelXmlWriter.Worksheet sheet)
	{
		for (int index = 0; index < columns.Count; index++)
		{
			string column = columns[index];
			if (column == null)
			{
				continue;
			}
			// The name-to-slot table is built on first use and kept in LookupTables for later
			// calls. The slot numbers 0 to 18 select the switch cases below, and its keys come
			// from shared resources, so a column name must match one of those strings exactly to
			// be written.
			if (LookupTables.CodeTable052 == null)
			{
				System.Collections.Generic.Dictionary<string, int> indexes = new System.Collections.Generic.Dictionary<string, int>(19);
				indexes.Add(ResourceLoader.GetSharedValue(8216), 0);
				indexes.Add(ResourceLoader.GetSharedValue(8219), 1);
				indexes.Add(ResourceLoader.GetSharedValue(8238), 2);
				indexes.Add(ResourceLoader.GetSharedValue(8242), 3);
				indexes.Add(ResourceLoader.GetSharedValue(9154), 4);
				indexes.Add(ResourceLoader.GetSharedValue(9160), 5);
				indexes.Add(ResourceLoader.GetSharedValue(9168), 6);
				indexes.Add(ResourceLoader.GetSharedValue(9177), 7);
				indexes.Add(ResourceLoader.GetSharedValue(9184), 8);
				indexes.Add(ResourceLoader.GetSharedValue(9199), 9);
				indexes.Add(ResourceLoader.GetSharedValue(9206), 10);
				indexes.Add(ResourceLoader.GetSharedValue(9203), 11);
				indexes.Add(ResourceLoader.GetSharedValue(9208), 12);
				indexes.Add(ResourceLoader.GetSharedValue(9095), 13);
				indexes.Add(ResourceLoader.GetSharedValue(9101), 14);
				indexes.Add(ResourceLoader.GetSharedValue(9124), 15);
				indexes.Add(ResourceLoader.GetSharedValue(9139), 16);
				indexes.Add(ResourceLoader.GetSharedValue(9035), 17);
				indexes.Add(ResourceLoader.GetSharedValue(17904), 18);
				LookupTables.CodeTable052 = indexes;
			}
			int key;
			if (!LookupTables.CodeTable052.TryGetValue(column, out key))
			{
				continue;
			}
			// The first row carries group labels. Only part number, assembly number, reference
			// line, the two geometry columns and bolts get text here; every other enabled slot
			// gets an empty cell that keeps later cells in their column. Local and global geometry
			// use the same label key.
			switch (key)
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
						row.Cells.Add();
					}
					break;
				case 2:
					if (header.partNumber)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(9049)));
					}
					break;
				case 3:
					if (header.assemblyNumber)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(9059)));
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
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(9073)));
					}
					break;
				case 15:
					if (header.geometryLocal)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8960)));
					}
					break;
				case 16:
					if (header.geometryGlobal)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8960)));
					}
					break;
				case 17:
					if (header.boltsChanged)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8982)));
					}
					break;
				case 18:
					if (header.partCount)
					{
						row.Cells.Add();
					}
					break;
			}
		}
		// Starting a new row here puts the titles below directly under the labels written above.
		row = sheet.Table.Rows.Add();
		for (int index = 0; index < columns.Count; index++)
		{
			string column = columns[index];
			if (column == null)
			{
				continue;
			}
			// This table is built the same way as the first one but stored separately, so each
			// pass fills its own cache the first time it runs.
			if (LookupTables.CodeTable053 == null)
			{
				System.Collections.Generic.Dictionary<string, int> indexes = new System.Collections.Generic.Dictionary<string, int>(19);
				indexes.Add(ResourceLoader.GetSharedValue(8216), 0);
				indexes.Add(ResourceLoader.GetSharedValue(8219), 1);
				indexes.Add(ResourceLoader.GetSharedValue(8238), 2);
				indexes.Add(ResourceLoader.GetSharedValue(8242), 3);
				indexes.Add(ResourceLoader.GetSharedValue(9154), 4);
				indexes.Add(ResourceLoader.GetSharedValue(9160), 5);
				indexes.Add(ResourceLoader.GetSharedValue(9168), 6);
				indexes.Add(ResourceLoader.GetSharedValue(9177), 7);
				indexes.Add(ResourceLoader.GetSharedValue(9184), 8);
				indexes.Add(ResourceLoader.GetSharedValue(9199), 9);
				indexes.Add(ResourceLoader.GetSharedValue(9206), 10);
				indexes.Add(ResourceLoader.GetSharedValue(9203), 11);
				indexes.Add(ResourceLoader.GetSharedValue(9208), 12);
				indexes.Add(ResourceLoader.GetSharedValue(9095), 13);
				indexes.Add(ResourceLoader.GetSharedValue(9101), 14);
				indexes.Add(ResourceLoader.GetSharedValue(9124), 15);
				indexes.Add(ResourceLoader.GetSharedValue(9139), 16);
				indexes.Add(ResourceLoader.GetSharedValue(9035), 17);
				indexes.Add(ResourceLoader.GetSharedValue(17904), 18);
				LookupTables.CodeTable053 = indexes;
			}
			int key;
			if (!LookupTables.CodeTable053.TryGetValue(column, out key))
			{
				continue;
			}
			// The second row carries a title for each enabled column, and originNew is the only
			// slot left blank here, so it is blank in both rows. Part number and assembly number
			// share the same title key and are told apart by their group labels in the row above.
			switch (key)
			{
				case 0:
					if (header.partsId)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					}
					break;
				case 1:
					if (header.originNew)
					{
						row.Cells.Add();
					}
					break;
				case 2:
					if (header.partNumber)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8993)));
					}
					break;
				case 3:
					if (header.assemblyNumber)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8993)));
					}
					break;
				case 4:
					if (header.phase)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(9013)));
					}
					break;
				case 5:
					if (header.profile)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(9016)));
					}
					break;
				case 6:
					if (header.material)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8909)));
					}
					break;
				case 7:
					if (header.length)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8915)));
					}
					break;
				case 8:
					if (header.weight)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8935)));
					}
					break;
				case 9:
					if (header.volume)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8939)));
					}
					break;
				case 10:
					if (header.area)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8959)));
					}
					break;
				case 11:
					if (header.name)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8833)));
					}
					break;
				case 12:
					if (header.finish)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8843)));
					}
					break;
				case 13:
					if (header.classNumber)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8857)));
					}
					break;
				case 14:
					if (header.referenceLine)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8876)));
					}
					break;
				case 15:
					if (header.geometryLocal)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8894)));
					}
					break;
				case 16:
					if (header.geometryGlobal)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8777)));
					}
					break;
				case 17:
					if (header.boltsChanged)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(8805)));
					}
					break;
				case 18:
					if (header.partCount)
					{
						row.Cells.Add(this.Localization.GetText(ResourceLoader.GetSharedValue(17734)));
					}
					break;
			}
		}
		// Leaves row on an empty row so the caller's first data row follows the titles; because
		// row is passed by ref, the caller sees this new row.
		row = sheet.Table.Rows.Add();
	}
	/// <summary>
	/// Does nothing when groupIndex is not below the number of part-name groups, e.g. with 3 groups
	/// and groupIndex 3. PartNameGroups and NestedObjectGroups are indexed in parallel: the i-th
	/// name of a group owns the i-th id list of the same group.
	/// </summary>
	private void WriteReportRows(ref CarlosAg.ExcelXmlWriter.WorksheetRow row, ref CarlosAg.ExcelXmlWriter.Worksheet sheet, ref CarlosAg.ExcelXmlWriter.Workbook workbook, System.Collections.Generic.List<string> columns, RevisionToolReport.PartHeader header, System.Collections.Generic.List<int> ids, RevisionReportForm2.ExportBuffers buffers, string querySource, int groupIndex, System.Collections.Generic.List<int> sourceIds, ref System.Collections.Generic.List<int> writtenIds, string compareSource, ref int rowIndex)
	{
		int groupCount = buffers.PartNameGroups.Count;
		if (groupCount <= groupIndex)
		{
			return;
		}
		// These are read once per call from the form's list boxes. sourceIndex picks which entry
		// of sourceIds goes into every query, and partIndex is handed to QueryRows.
		int sourceIndex = this.GetSelectedIndex(this.sourceListBox);
		int partIndex = this.GetSelectedIndex(this.partList);
		System.Collections.Generic.List<string> partNames = buffers.PartNameGroups[groupIndex];
		for (int nameIndex = 0; nameIndex < partNames.Count; nameIndex++)
		{
			string partName = partNames[nameIndex];
			System.Collections.Generic.List<System.Collections.Generic.List<int>> objectGroups = buffers.NestedObjectGroups[groupIndex];
			// The list is copied so FilterRelatedIds, which takes it by ref, works on a private
			// list and the buffer's list stays as it was for later calls.
			System.Collections.Generic.List<int> objectIds = new System.Collections.Generic.List<int>(objectGroups[nameIndex]);
			System.Collections.Generic.List<int> relatedIds = new System.Collections.Generic.List<int>();
			// After this call, objectIds and relatedIds are the lists used below: the remaining
			// object ids are written together in one call, and each related id is written on its
			// own.
			this.FilterRelatedIds(ref relatedIds, ref objectIds, sourceIds);
			// When no object ids remain, only the related ids of this name are written.
			if (objectIds.Count > 0)
			{
				int firstId = objectIds[0];
				System.Collections.Generic.List<string> firstRows = new System.Collections.Generic.List<string>();
				this.QueryRows(ref firstRows, querySource, firstId, sourceIds, compareSource, partIndex);
				System.Data.SQLite.SQLiteCommand firstCommand = new System.Data.SQLite.SQLiteCommand();
				firstCommand.Connection = this.Connection;
				// The query text is joined from shared resource fragments with the table source,
				// the part name, the selected source id and the object id, so all of these go into
				// the SQL as literal text.
				firstCommand.CommandText = ResourceLoader.GetSharedValue(16522) + querySource + ResourceLoader.GetSharedValue(16530) + partName + ResourceLoader.GetSharedValue(16454) + sourceIds[sourceIndex].ToString() + ResourceLoader.GetSharedValue(16466) + firstId;
				System.Collections.Generic.List<string> firstValues = new System.Collections.Generic.List<string>();
				System.Data.SQLite.SQLiteDataReader firstReader = firstCommand.ExecuteReader();
				while (firstReader.Read())
				{
					// fieldCount is a form field overwritten for each row read, so after the loop
					// it holds the width of this result. Values from all rows are flattened into
					// one list in read order; for example, two rows of three fields give six
					// strings.
					this.fieldCount = firstReader.FieldCount;
					for (int field = 0; field < this.fieldCount; field++)
					{
						firstValues.Add(firstReader[field].ToString());
					}
				}
				// The reader is closed here, before AddDataCells and the next query use the same
				// connection.
				firstReader.Close();
				// Rows and values are queried for the first id only, but the full objectIds list
				// is passed, so AddDataCells receives every remaining id of this name together
				// with that data.
				this.AddDataCells(ref row, ref sheet, ref workbook, firstRows, columns, header, objectIds, ref writtenIds, firstValues, firstId, ref rowIndex);
			}
			// Each related id repeats the same query with its own id and is passed as a
			// one-element list, so it gets a separate AddDataCells call after the group above.
			for (int relatedIndex = 0; relatedIndex < relatedIds.Count; relatedIndex++)
			{
				int relatedId = relatedIds[relatedIndex];
				System.Collections.Generic.List<int> singleId = new System.Collections.Generic.List<int>();
				singleId.Add(relatedId);
				System.Collections.Generic.List<string> relatedRows = new System.Collections.Generic.List<string>();
				this.QueryRows(ref relatedRows, querySource, relatedId, sourceIds, compareSource, partIndex);
				System.Data.SQLite.SQLiteCommand relatedCommand = new System.Data.SQLite.SQLiteCommand();
				relatedCommand.Connection = this.Connection;
				relatedCommand.CommandText = ResourceLoader.GetSharedValue(16522) + querySource + ResourceLoader.GetSharedValue(16530) + partName + ResourceLoader.GetSharedValue(16454) + sourceIds[sourceIndex].ToString() + ResourceLoader.GetSharedValue(16466) + relatedId;
				System.Collections.Generic.List<string> relatedValues = new System.Collections.Generic.List<string>();
				System.Data.SQLite.SQLiteDataReader relatedReader = relatedCommand.ExecuteReader();
				while (relatedReader.Read())
				{
					this.fieldCount = relatedReader.FieldCount;
					for (int field = 0; field < this.fieldCount; field++)
					{
						relatedValues.Add(relatedReader[field].ToString());
					}
				}
				relatedReader.Close();
				// writtenIds and rowIndex are carried by ref through every call, so rows for each
				// name and related id are appended in order below the previous ones.
				this.AddDataCells(ref row, ref sheet, ref workbook, relatedRows, columns, header, singleId, ref writtenIds, relatedValues, relatedId, ref rowIndex);
			}
		}
	}
}
