/*
 * Builds an assembly revision report as a text line stream and as an Excel workbook.
 * GenerateReport first runs the plain export with the open-on-save box forced off. When Excel
 * output is requested, it opens the shared SQLite connection, lays out a title block and column
 * header, then passes each entry of Assemblies through a fixed sequence of row writers before
 * saving. The writers here each walk the configured DataColumn keys, map each key to a code 0–10
 * through a lazily built table, and emit exactly one field per column whose AssemblyHeader flag is
 * set, which keeps rows column-aligned. WriteAssemblyLine also appends per-assembly entries to
 * FirstSummaries and PreviousAltRows, so every call adds one entry to each list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using System.Data.SQLite;
using CarlosAg.ExcelXmlWriter;

using RevisionToolReport;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Query results are appended to the caller's Data list, and NumberofAssembliesShippedInPackage
	/// receives the id that the query was filtered by.
	/// </summary>
	private void WriteAssemblyLine( //Writes row of assemblies, with relevant properties to the document.
	    ref StreamWriter OutputFile,
	    AssemblyHeader XMLHeaders,
	    List<string> DataColumn,
	    ReportData assemblyInformation,
	    string selectColumns,
	    List<int> ColumnPosition,
	    ref List<string> Data,
	    ref int NumberofAssembliesShippedInPackage )
	{
		// Each call gets a new command bound to the form's shared Connection, which the caller
		// must have opened.
		SQLiteCommand SQLCmnd;
		SQLCmnd = new SQLiteCommand();
		SQLCmnd.Connection = Connection;

		// The id source is chosen by priority: MainIds, then TopIds, then RowIds. Only the TopIds
		// branch takes its column position from the AssemblyListBox selection; the others use
		// CompareListBox.
		if( assemblyInformation.MainIds.Count > 0 )
		{
			SQLCmnd.CommandText = ResourceLoader.GetSharedValue( 32130 )
			                      + selectColumns
			                      + ResourceLoader.GetSharedValue( 32095 )
			                      + ColumnPosition[GetSelectedIndex( CompareListBox )].ToString()
			                      + ResourceLoader.GetSharedValue( 12710 )
			                      + assemblyInformation.MainIds[0];
			// Only the first id of the chosen list filters the query, and that same id is handed
			// back through the ref parameter.
			NumberofAssembliesShippedInPackage = assemblyInformation.MainIds[0];

		}
		else if( assemblyInformation.TopIds.Count > 0 )
		{
			SQLCmnd.CommandText = ResourceLoader.GetSharedValue( 32130 )
			                      + selectColumns
			                      + ResourceLoader.GetSharedValue( 32095 )
			                      + ColumnPosition[GetSelectedIndex( AssemblyListBox )].ToString()
			                      + ResourceLoader.GetSharedValue( 12710 )
			                      + assemblyInformation.TopIds[0];
			// Same as the MainIds branch, but here the column position comes from the assembly
			// list box.
			NumberofAssembliesShippedInPackage = assemblyInformation.TopIds[0];

		}
		else if( assemblyInformation.RowIds.Count > 0 )
		{
			SQLCmnd.CommandText = ResourceLoader.GetSharedValue( 32130 )
			                      + selectColumns
			                      + ResourceLoader.GetSharedValue( 32095 )
			                      + ColumnPosition[GetSelectedIndex( CompareListBox )].ToString()
			                      + ResourceLoader.GetSharedValue( 12710 )
			                      + assemblyInformation.RowIds[0];
			NumberofAssembliesShippedInPackage = assemblyInformation.RowIds[0];
		}
		else
		{
			// With no ids at all the query has no trailing id filter, and
			// NumberofAssembliesShippedInPackage keeps the caller's value.
			SQLCmnd.CommandText = ResourceLoader.GetSharedValue( 32130 )
			                      + selectColumns
			                      + ResourceLoader.GetSharedValue( 32095 )
			                      + ColumnPosition[GetSelectedIndex( CompareListBox )].ToString();
		}

		// A failing query is reported in a message box and the method carries on with whatever
		// Data already holds.
		try
		{
			SQLiteDataReader reader = SQLCmnd.ExecuteReader();
			// Every field of every returned row is flattened into Data in order. Only the leading
			// entries are consumed below, one per enabled text column.
			while (reader.Read())
			{
				for( int i = 0; i < reader.FieldCount; i++ )
				{
					Data.Add( reader[i].ToString() );
				}

			}
			reader.Close();
		}
		catch( Exception E )
		{
			// The full exception text is shown to the user; nothing is rethrown.
			MessageBox.Show( E.ToString() );

		}


		// Both collections collect the same per-column strings. They are appended to
		// FirstSummaries and PreviousAltRows at the end, one pair per assembly line.
		ItemCollections firstItems = new ItemCollections();
		ItemCollections previousItems = new ItemCollections();

		// ii is the read cursor into Data. It advances only for the name, position, prefix and
		// start-number columns, so query values must come back in the same order those columns
		// appear in DataColumn.
		int ii = 0;
		string output = "";
		for( int i = 0; i < DataColumn.Count; i++ )
		{
			int columnCode;
			// The lookup table is created on first use and then reused. Null keys or keys not in
			// the table emit nothing for that column.
			if( DataColumn[i] != null && ( LookupTables.CodeTable066 ?? ( LookupTables.CodeTable066 = new Dictionary<string, int>( 11 )
			{
				{ ResourceLoader.GetSharedValue( 8216 ), 0 },
				{ ResourceLoader.GetSharedValue( 8219 ), 1 },
				{ ResourceLoader.GetSharedValue( 9542 ), 2 },
				{ ResourceLoader.GetSharedValue( 9556 ), 3 },
				{ ResourceLoader.GetSharedValue( 9567 ), 4 },
				{ ResourceLoader.GetSharedValue( 9574 ), 5 },
				{ ResourceLoader.GetSharedValue( 9579 ), 6 },
				{ ResourceLoader.GetSharedValue( 9594 ), 7 },
				{ ResourceLoader.GetSharedValue( 9487 ), 8 },
				{ ResourceLoader.GetSharedValue( 31309 ), 9 },
				{ ResourceLoader.GetSharedValue( 31314 ), 10 }
			} ) ).TryGetValue( DataColumn[i], out columnCode ) )
			{
				switch( columnCode )
				{
				case 0:
				{
					// continue skips to the next column, which here has the same effect as break,
					// because nothing follows the switch inside the loop.
					if( !( XMLHeaders.id ) )
						continue;
					string idList = "";
					// Sorts the caller's MainIds list in place. The query above already took
					// MainIds[0] before this sort, so moving the sort earlier would change which
					// id filters the query.
					assemblyInformation.MainIds.Sort();

					int j = 0;
					// Joins the ids with shared value 9872 between them and none after the last:
					// {7,3,5} sorts to 3,5,7 and becomes "3", 9872, "5", 9872, "7".
					while (j < assemblyInformation.MainIds.Count)
					{
						idList = idList + assemblyInformation.MainIds[j];
						if( j != assemblyInformation.MainIds.Count - 1 )
							idList = idList + ResourceLoader.GetSharedValue( 9872 );
						j++;
					}
					output = output + idList + ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 1:
				{
					if( !( XMLHeaders.newOrigin ) )
						continue;
					// The origin column holds a fixed localized label rather than data.
					output = output + base.Localization.GetText( ResourceLoader.GetSharedValue( 8310 ) ) + ResourceLoader.GetSharedValue( 8435 );
					break;
				}

				case 2:
				{
					if( !( XMLHeaders.name ) )
						continue;
					// If the query returned fewer values than there are enabled text columns,
					// Data[ii] throws here, because this loop has no catch.
					output += ( Data[ii] + ResourceLoader.GetSharedValue( 8435 ) );
					firstItems.StringItems.Add( Data[ii] );
					previousItems.StringItems.Add( Data[ii] );
					ii++;
					break;
				}
				case 3:
				{
					if( !( XMLHeaders.posNumber ) )
						continue;
					output += ( Data[ii] + ResourceLoader.GetSharedValue( 8435 ) );
					firstItems.StringItems.Add( Data[ii] );
					previousItems.StringItems.Add( Data[ii] );
					ii++;
					break;
				}
				case 4:
				{
					if( !( XMLHeaders.prefix ) )
						continue;
					output += ( Data[ii] + ResourceLoader.GetSharedValue( 8435 ) );
					firstItems.StringItems.Add( Data[ii] );
					previousItems.StringItems.Add( Data[ii] );
					ii++;
					break;
				}
				case 5:
				{
					if( !( XMLHeaders.startNumber ) )
						continue;
					output += ( Data[ii] + ResourceLoader.GetSharedValue( 8435 ) );
					firstItems.StringItems.Add( Data[ii] );
					previousItems.StringItems.Add( Data[ii] );
					ii++;
					break;
				}
				case 6:
				{
					if( !( XMLHeaders.moved ) )
						continue;
					// The moved, changed, weld and bolt columns are left empty on this line, but
					// an empty string is still recorded in both collections so their positions
					// stay aligned with the text columns.
					output += ResourceLoader.GetSharedValue( 8435 );
					firstItems.StringItems.Add( "" );
					previousItems.StringItems.Add( "" );
					break;

				}
				case 7:
				{
					if( !( XMLHeaders.changed ) )
						continue;
					output += ResourceLoader.GetSharedValue( 8435 );
					firstItems.StringItems.Add( "" );
					previousItems.StringItems.Add( "" );
					break;

				}
				case 8:
				{
					if( !( XMLHeaders.weldChanged ) )
						continue;
					output += ResourceLoader.GetSharedValue( 8435 );
					firstItems.StringItems.Add( "" );
					previousItems.StringItems.Add( "" );
					break;

				}
				case 9:
				{
					if( !( XMLHeaders.boltChanged ) )
						continue;
					output += ResourceLoader.GetSharedValue( 8435 );
					firstItems.StringItems.Add( "" );
					previousItems.StringItems.Add( "" );
					break;

				}
				case 10:
				{
					if( !( XMLHeaders.assemblyCount ) )
						continue;
					// The assembly count column is the number of main ids, not the number of query
					// rows.
					output = output + ( assemblyInformation.MainIds.Count ) + ResourceLoader.GetSharedValue( 8435 );
					break;
				}

				}   //switch
			}
		}
		// A null writer still lets the summary collections be filled, so this method can run
		// purely to collect per-assembly values.
		if( OutputFile != null )
			OutputFile.WriteLine( output );

		FirstSummaries.Add( firstItems );
		PreviousAltRows.Add( previousItems );

	}
	/// <summary>
	/// Writes a totals line listing the main ids that appear in neither RowIds nor LeftIds.
	/// AssemblyTotal accumulates that count across calls.
	/// </summary>
	private void WriteAssemblyTotals( ref StreamWriter OutputFile,
	                                  AssemblyHeader XMLHeaders,
	                                  List<string> DataColumn,
	                                  ReportData ListGroup,
	                                  string selectColumns,
	                                  List<int> ColumnPosition,
	                                  ref List<int> TotalNumberOfParts,
	                                  ref int AssemblyTotal )
	{

		string output    = "";
		int    subAssemblyCount = 0;
		string sub_name_list = "";

		// Sorts the caller's MainIds in place, so the listed ids come out ascending.
		ListGroup.MainIds.Sort();
		for( int k = 0; k < ListGroup.MainIds.Count; k++ )
		{
			int id = ListGroup.MainIds[k];
			// Example: MainIds {4,2,9}, RowIds {2} and LeftIds {9} leave only 4, giving
			// sub_name_list "4" and subAssemblyCount 1.
			if( !ListGroup.RowIds.Contains( id ) && !ListGroup.LeftIds.Contains( id ) )
			{
				// The separator is added before every id except the first, so there is no trailing
				// separator.
				if( sub_name_list != "" )
					sub_name_list = sub_name_list + ResourceLoader.GetSharedValue( 9872 );
				sub_name_list = sub_name_list + id;
				subAssemblyCount = subAssemblyCount + 1;
			}
		}

		// When every main id is already in RowIds or LeftIds, no line is written and AssemblyTotal
		// is unchanged.
		if( subAssemblyCount <= 0 )
			return;

		int i = 0;
		// Unlike the other writers, the cases here use if-guards instead of continue, because
		// continue would skip the i++ at the bottom and loop forever.
		while (i < DataColumn.Count)
		{
			int columnCode;
			if( DataColumn[i] != null && ( LookupTables.CodeTable067 ?? ( LookupTables.CodeTable067 = new Dictionary<string, int>( 11 )
			{
				{ ResourceLoader.GetSharedValue( 8216 ), 0 },
				{ ResourceLoader.GetSharedValue( 8219 ), 1 },
				{ ResourceLoader.GetSharedValue( 9542 ), 2 },
				{ ResourceLoader.GetSharedValue( 9556 ), 3 },
				{ ResourceLoader.GetSharedValue( 9567 ), 4 },
				{ ResourceLoader.GetSharedValue( 9574 ), 5 },
				{ ResourceLoader.GetSharedValue( 9579 ), 6 },
				{ ResourceLoader.GetSharedValue( 9594 ), 7 },
				{ ResourceLoader.GetSharedValue( 9487 ), 8 },
				{ ResourceLoader.GetSharedValue( 31309 ), 9 },
				{ ResourceLoader.GetSharedValue( 31314 ), 10 }
			} ) ).TryGetValue( DataColumn[i], out columnCode ) )
			{
				switch( columnCode )
				{
				case 0:
				{
					if( XMLHeaders.id )
						output = output + sub_name_list + ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 1:
				{
					// The origin column carries a different localized label than the assembly
					// line, which marks this as the totals row.
					if( XMLHeaders.newOrigin )
						output = output + base.Localization.GetText( ResourceLoader.GetSharedValue( 17751 ) ) + ResourceLoader.GetSharedValue( 8435 );
					break;
				}

				case 2:
				{
					if( XMLHeaders.name )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 3:
				{
					if( XMLHeaders.posNumber )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 4:
				{
					if( XMLHeaders.prefix )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 5:
				{
					if( XMLHeaders.startNumber )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 6:
				{
					if( XMLHeaders.moved )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;

				}
				case 7:
				{
					if( XMLHeaders.changed )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;

				}
				case 8:
				{
					if( XMLHeaders.weldChanged )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;

				}
				case 9:
				{
					if( XMLHeaders.boltChanged )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;

				}
				case 10:
				{
					if( XMLHeaders.assemblyCount )
					{
						output = output + ( subAssemblyCount ) + ResourceLoader.GetSharedValue( 8435 );
						// AssemblyTotal grows only when the count column is enabled, so the
						// running total reflects only what was printed.
						AssemblyTotal = AssemblyTotal + subAssemblyCount;
					}
					break;
				}

				}
			}
			i++;
		}

		if( OutputFile != null )
			OutputFile.WriteLine( output );
	}
	/// <summary>
	/// Writes a line with only the origin label and the supplied total filled in. Every other
	/// enabled column is left empty.
	/// </summary>
	private void WriteHeaderLine( ref StreamWriter OutputFile,
	                              AssemblyHeader XMLHeaders,
	                              List<string> DataColumn,
	                              int total )
	{
		string output = "";

		for( int i = 0; i < DataColumn.Count; i++ )
		{
			int columnCode;
			if( DataColumn[i] != null && ( LookupTables.CodeTable068 ?? ( LookupTables.CodeTable068 = new Dictionary<string, int>( 11 )
			{
				{ ResourceLoader.GetSharedValue( 8216 ), 0 },
				{ ResourceLoader.GetSharedValue( 8219 ), 1 },
				{ ResourceLoader.GetSharedValue( 9542 ), 2 },
				{ ResourceLoader.GetSharedValue( 9556 ), 3 },
				{ ResourceLoader.GetSharedValue( 9567 ), 4 },
				{ ResourceLoader.GetSharedValue( 9574 ), 5 },
				{ ResourceLoader.GetSharedValue( 9579 ), 6 },
				{ ResourceLoader.GetSharedValue( 9594 ), 7 },
				{ ResourceLoader.GetSharedValue( 9487 ), 8 },
				{ ResourceLoader.GetSharedValue( 31309 ), 9 },
				{ ResourceLoader.GetSharedValue( 31314 ), 10 }
			} ) ).TryGetValue( DataColumn[i], out columnCode ) )
			{
				switch( columnCode )
				{
				case 0:
				{
					if( XMLHeaders.id )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 1:
				{
					if( XMLHeaders.newOrigin )
						output = output + base.Localization.GetText( ResourceLoader.GetSharedValue( 17753 ) ) + ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 2:
				{
					if( XMLHeaders.name )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 3:
				{
					if( XMLHeaders.posNumber )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 4:
				{
					if( XMLHeaders.prefix )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 5:
				{
					if( XMLHeaders.startNumber )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 6:
				{
					if( XMLHeaders.moved )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 7:
				{
					if( XMLHeaders.changed )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 8:
				{
					if( XMLHeaders.weldChanged )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 9:
				{
					if( XMLHeaders.boltChanged )
						output += ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				case 10:
				{
					if( XMLHeaders.assemblyCount )
						output = output + total + ResourceLoader.GetSharedValue( 8435 );
					break;
				}
				}
			}
		}

		// Unlike the other text writers there is no null check here, so OutputFile must be
		// non-null.
		OutputFile.WriteLine( output );
	}
	/// <summary>
	/// Finishes the current row with a localized title cell and starts a new row for the column
	/// captions. On return, Row is a fresh empty row ready for the first data row.
	/// </summary>
	private void WriteExcelHeader( ref WorksheetRow Row, ref Worksheet PlanWorkSheet, ref Workbook PlanWorkBook, AssemblyHeader XHeader, List<string> DataColumn )
	{
		// The title goes into whatever Row the caller passed in, which is the blank row left by
		// GenerateReport.
		Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9646 ) ) );
		Row = PlanWorkSheet.Table.Rows.Add();

		for( int k = 0; k < DataColumn.Count; k++ )
		{
			int columnCode;
			if( DataColumn[k] != null && ( LookupTables.CodeTable069 ?? ( LookupTables.CodeTable069 = new Dictionary<string, int>( 11 )
			{
				{ ResourceLoader.GetSharedValue( 8216 ), 0 },
				{ ResourceLoader.GetSharedValue( 8219 ), 1 },
				{ ResourceLoader.GetSharedValue( 9542 ), 2 },
				{ ResourceLoader.GetSharedValue( 9556 ), 3 },
				{ ResourceLoader.GetSharedValue( 9567 ), 4 },
				{ ResourceLoader.GetSharedValue( 9574 ), 5 },
				{ ResourceLoader.GetSharedValue( 9579 ), 6 },
				{ ResourceLoader.GetSharedValue( 9594 ), 7 },
				{ ResourceLoader.GetSharedValue( 9487 ), 8 },
				{ ResourceLoader.GetSharedValue( 31309 ), 9 },
				{ ResourceLoader.GetSharedValue( 31314 ), 10 }
			} ) ).TryGetValue( DataColumn[k], out columnCode ) )
			{
				switch( columnCode )
				{
				case 0:
				{
					if( XHeader.id )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8985 ) ) );
					break;
				}
				case 1:
				{
					// The origin column gets an empty caption cell so that later columns keep
					// their positions.
					if( XHeader.newOrigin )
						Row.Cells.Add();
					break;
				}
				case 2:
				{
					if( XHeader.name )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8833 ) ) );
					break;
				}
				case 3:
				{
					if( XHeader.posNumber )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9500 ) ) );
					break;
				}
				case 4:
				{
					if( XHeader.prefix )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9516 ) ) );
					break;
				}
				case 5:
				{
					if( XHeader.startNumber )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9520 ) ) );
					break;
				}
				case 6:
				{
					if( XHeader.moved )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9410 ) ) );
					break;
				}
				case 7:
				{
					if( XHeader.changed )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8805 ) ) );
					break;
				}
				case 8:
				{
					if( XHeader.weldChanged )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9429 ) ) );
					break;
				}
				case 9:
				{
					if( XHeader.boltChanged )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 31329 ) ) );
					break;
				}
				case 10:
				{
					if( XHeader.assemblyCount )
						Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 31356 ) ) );
					break;
				}

				}
			}
		}

		// Starting a new row here means the caller's next cells never land on the caption row.
		Row = PlanWorkSheet.Table.Rows.Add();
	}
	/// <summary>
	/// Runs the standard export to reportPath and, when writeExcel is true, builds the Excel
	/// workbook and saves it to the same path.
	/// </summary>
	private void GenerateReport( string reportPath, string reportType, bool writeExcel )
	{
		// The checkbox is cleared only for the duration of ExportReport and is then restored. The
		// open-on-save decision is made once, after the workbook is saved.
		bool wasChecked = OpenOnSaveCheckBox.Checked;
		SetCheckBoxChecked( OpenOnSaveCheckBox, false );
		ExportReport( reportPath, reportType, false );
		SetCheckBoxChecked( OpenOnSaveCheckBox, wasChecked );

		// Without Excel output, only the export above runs and the database connection is never
		// opened.
		if( !writeExcel )
			return;

		try
		{
			// Everything from here on runs inside a catch-all whose only action is closing the
			// connection. Any failure not caught by the inner handlers ends the report silently.
			Connection.Open();

			List<string> DataColumn = new List<string>();
			// DataColumn is passed by ref so the header and the loader can fill the column key
			// order that every row writer iterates.
			AssemblyHeader XHeader = new AssemblyHeader( ref DataColumn );
			ReportLoader loader = new ReportLoader( this );
			loader.LoadAssemblyReport( ref XHeader, ref DataColumn, ResourceLoader.GetSharedValue( 31240 ) );

			// PendingRows is reset before each Excel build so that nothing from an earlier run
			// carries over.
			PendingRows = new ArrayList();

			Workbook PlanWorkBook = new Workbook();
			PlanWorkBook.Properties.Author = ResourceLoader.GetSharedValue( 10047 );
			PlanWorkBook.Properties.Title = ResourceLoader.GetSharedValue( 10047 );
			PlanWorkBook.Properties.Created = DateTime.Now;

			Worksheet PlanWorkSheet = PlanWorkBook.Worksheets.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9059 ) ) );
			WorksheetRow Row = PlanWorkSheet.Table.Rows.Add();

			// Three named styles are registered on the workbook: bold, a continuous top border of
			// weight 2, and a continuous bottom border of weight 2.
			WorksheetStyle boldStyle = PlanWorkBook.Styles.Add( ResourceLoader.GetSharedValue( 9923 ) );
			boldStyle.Font.Bold = true;
			WorksheetStyle topBorderStyle = PlanWorkBook.Styles.Add( ResourceLoader.GetSharedValue( 17768 ) );
			topBorderStyle.Borders.Add( StylePosition.Top, LineStyleOption.Continuous, 2 );
			WorksheetStyle bottomBorderStyle = PlanWorkBook.Styles.Add( ResourceLoader.GetSharedValue( 17778 ) );
			bottomBorderStyle.Borders.Add( StylePosition.Bottom, LineStyleOption.Continuous, 2 );

			// Title row: a label in column 1, six empty cells, then a date label in column 8 and
			// today's date in column 9.
			Row = PlanWorkSheet.Table.Rows.Add();
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 9613 ) ) );
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8425 ) ) );
			Row.Cells.Add( DateTime.Now.Date.ToString( ResourceLoader.GetSharedValue( 8445 ) ) );

			Row = PlanWorkSheet.Table.Rows.Add();
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8320 ) ) + ResourceLoader.GetSharedValue( 9633 ) );
			// Only the part of the model name before the first '.' is kept; for example,
			// "Plant.db1" becomes "Plant".
			Row.Cells.Add( Model.GetInfo().ModelName.Split( new char[] { '.' } )[0] );
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			Row.Cells.Add();
			// Five empty cells after the model name put this label and the current time in columns
			// 8 and 9, under the date above.
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8349 ) ) );
			Row.Cells.Add( DateTime.Now.ToString( ResourceLoader.GetSharedValue( 8359 ) ) );

			Row = PlanWorkSheet.Table.Rows.Add();
			// Both list selections are split on spaces. Their first two tokens are written below,
			// so an item text without a space makes index 1 throw and ends the Excel build through
			// the outer catch.
			string[] compareParts = GetSelectedItem( CompareListBox ).ToString().Split( new char[] { ' ' } );
			string[] assemblyParts = GetSelectedItem( AssemblyListBox ).ToString().Split( new char[] { ' ' } );
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8360 ) ) + ResourceLoader.GetSharedValue( 9633 ) );

			// Two consecutive Add calls leave one blank row between the blocks.
			Row = PlanWorkSheet.Table.Rows.Add();
			Row = PlanWorkSheet.Table.Rows.Add();
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8261 ) ) + ResourceLoader.GetSharedValue( 9633 ) );

			Row = PlanWorkSheet.Table.Rows.Add();
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8310 ) ) );
			Row.Cells.Add();
			Row.Cells.Add( compareParts[0].ToString() );
			Row.Cells.Add( compareParts[1].ToString() );

			Row = PlanWorkSheet.Table.Rows.Add();
			Row.Cells.Add( base.Localization.GetText( ResourceLoader.GetSharedValue( 8196 ) ) );
			Row.Cells.Add();
			Row.Cells.Add( assemblyParts[0].ToString() );
			Row.Cells.Add( assemblyParts[1].ToString() );

			Row = PlanWorkSheet.Table.Rows.Add();
			Row = PlanWorkSheet.Table.Rows.Add();

			List<int> ColumnPosition = new List<int>();
			// ColumnPosition is filled here and later indexed by the list box selections inside
			// the query builders.
			ReadIdList( ref ColumnPosition );

			string selectColumns = "";
			// selectColumns is built from the same header and column order that the row writers
			// consume positionally.
			AppendHeaderSuffix( XHeader, DataColumn, ref selectColumns );

			WriteExcelHeader( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn );

			// An exception in any assembly is shown to the user, and the workbook is still saved
			// with the rows written up to that point.
			try
			{
				for( int i = 0; i < Assemblies.Count; i++ )
				{
					ReportData assemblyInformation = Assemblies[i];
					List<string> Data = new List<string>();
					// These per-assembly counters start at zero for each assembly and are passed
					// by ref so the row writers can update them.
					int NumberofAssembliesShippedInPackage = 0;

					WriteNameRow( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn, assemblyInformation, selectColumns, ColumnPosition, ref Data, ref NumberofAssembliesShippedInPackage );

					// This is a copy of MainIds, so the writers can change TotalNumberOfParts
					// without touching the assembly's own list.
					List<int> TotalNumberOfParts = new List<int>( assemblyInformation.MainIds );
					int totalCount = 0;

					// ItemNames.Count drives the loop while NestedIds is indexed in step, so
					// NestedIds needs at least as many entries as ItemNames.
					for( int j = 0; j < assemblyInformation.ItemNames.Count; j++ )
					{
						List<int> nestedIds = assemblyInformation.NestedIds[j];
						// Each item gets a new ComponentData, which ClassifyAllRevisions fills
						// from that item's nested ids before the rows are written.
						ComponentData componentData = new ComponentData();
						ClassifyAllRevisions( nestedIds, ref componentData );
						WriteAssemblyRows( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn, assemblyInformation, selectColumns, ColumnPosition, ref TotalNumberOfParts, ref totalCount, componentData );
					}

					// The order of rows per assembly is fixed: name row, item rows, summary,
					// revision ids, unlisted, and a closing row that receives the totalCount
					// accumulated by the earlier writers.
					WriteSummaryRow( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn, assemblyInformation, selectColumns, ColumnPosition, ref TotalNumberOfParts, ref totalCount );
					WriteExcelRevisionRow( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn, assemblyInformation, selectColumns, ColumnPosition, ref TotalNumberOfParts, ref totalCount );
					WriteUnlistedRow( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn, assemblyInformation, selectColumns, ColumnPosition, ref TotalNumberOfParts, ref totalCount );
					WriteRevisionRow( ref Row, ref PlanWorkSheet, ref PlanWorkBook, XHeader, DataColumn, totalCount );

					// An extra row separates each assembly block from the next.
					Row = PlanWorkSheet.Table.Rows.Add();
				}
			}
			catch( Exception E )
			{
				MessageBox.Show( E.ToString() );
			}

			try
			{
				PlanWorkBook.Save( reportPath );
			}
			catch( Exception )
			{
				// A failed save shows a localized error, but the open step below is still
				// attempted if the box is checked.
				MessageBox.Show( this, base.Localization.GetText( ResourceLoader.GetSharedValue( 9941 ) ), ResourceLoader.GetSharedValue( 5770 ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}

			// This is the original checkbox state, restored after ExportReport, so the Excel file
			// is opened only when the user had asked for it.
			if( OpenOnSaveCheckBox.Checked && writeExcel )
				Process.Start( reportPath );

			Connection.Close();
		}
		catch
		{
			// The connection is closed on both paths; in this path the error is not reported.
			Connection.Close();
		}
	}
	/// <summary>
	/// Writes one Excel row listing the assembly's RowIds and their count, then advances Row to a
	/// fresh row.
	/// </summary>
	private void WriteExcelRevisionRow(
	    ref WorksheetRow Row,
	    ref Worksheet PlanWorkSheet,
	    ref Workbook PlanWorkBook,
	    AssemblyHeader XHeader,
	    List<string> DataColumn,
	    ReportData DataListGroup,
	    string selectColumns,
	    List<int> ColumnPosition,
	    ref List<int> TotalNumberOfParts,
	    ref int NumberOfAssembliesShippedInPackage )
	{
		// Assemblies with no RowIds get no row at all, and Row is not advanced.
		if( DataListGroup.RowIds.Count <= 0 )
			return;

		for( int x = 0; x < DataColumn.Count; x++ )
		{
			int columnCode;
			if( DataColumn[x] != null && ( LookupTables.CodeTable070 ?? ( LookupTables.CodeTable070 = new Dictionary<string, int>( 11 )
			{
				{ ResourceLoader.GetSharedValue( 8216 ), 0 },
				{ ResourceLoader.GetSharedValue( 8219 ), 1 },
				{ ResourceLoader.GetSharedValue( 9542 ), 2 },
				{ ResourceLoader.GetSharedValue( 9556 ), 3 },
				{ ResourceLoader.GetSharedValue( 9567 ), 4 },
				{ ResourceLoader.GetSharedValue( 9574 ), 5 },
				{ ResourceLoader.GetSharedValue( 9579 ), 6 },
				{ ResourceLoader.GetSharedValue( 9594 ), 7 },
				{ ResourceLoader.GetSharedValue( 9487 ), 8 },
				{ ResourceLoader.GetSharedValue( 31309 ), 9 },
				{ ResourceLoader.GetSharedValue( 31314 ), 10 }
			} ) ).TryGetValue( DataColumn[x], out columnCode ) )
			{
				switch( columnCode )
				{
				case 0:
				{
					if( !( XHeader.id ) )
						continue;

					string idList = "";
					// Sorts the caller's RowIds in place. Example: {12, 8} becomes "8", 9872,
					// "12", with a count cell of 2.
					DataListGroup.RowIds.Sort();

					for( int i = 0; i < DataListGroup.RowIds.Count; i++ )
					{
						idList = idList + DataListGroup.RowIds[i];
						if( i != DataListGroup.RowIds.Count - 1 )
							idList = idList + ResourceLoader.GetSharedValue( 9872 );
					}
					// The id list is stored as a string cell so that the joined text is kept as
					// written.
					WorksheetCell worksheetCell1 = new WorksheetCell( idList, DataType.String );
					Row.Cells.Add( worksheetCell1 );
					break;
				}
				case 1:
				{
					if( !( XHeader.newOrigin ) )
						continue;
					// The origin column holds a fixed localized label that identifies this row
					// type.
					Row.Cells.Add( new WorksheetCell( base.Localization.GetText( ResourceLoader.GetSharedValue( 9292 ) ), DataType.String ) );
					break;

				}
				case 2:
				{
					if( !( XHeader.name ) )
						continue;
					// The other enabled columns get empty cells so the count column stays under
					// its header caption.
					Row.Cells.Add();
					break;
				}
				case 3:
				{
					if( !( XHeader.posNumber ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 4:
				{
					if( !( XHeader.prefix ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 5:
				{
					if( !( XHeader.startNumber ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 6:
				{
					if( !( XHeader.moved ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 7:
				{
					if( !( XHeader.changed ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 8:
				{
					if( !( XHeader.weldChanged ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 9:
				{
					if( !( XHeader.boltChanged ) )
						continue;
					Row.Cells.Add();
					break;
				}
				case 10:
				{
					if( !( XHeader.assemblyCount ) )
						continue;
					// The count is written as a number cell so the spreadsheet treats it as a
					// value.
					Row.Cells.Add( new WorksheetCell( DataListGroup.RowIds.Count.ToString(), DataType.Number ) );
					break;
				}

				}
			}
		}

		// The row is advanced only after all enabled cells are added, so the next writer starts on
		// an empty row.
		Row = PlanWorkSheet.Table.Rows.Add();
	}
}
