/*
 * Reads structural model data from a delimited text file, one ImportFileRow per line, or from an
 * Excel workbook through an OLE DB connection, one worksheet per kind of data. ReadExcelFile opens
 * the workbook and matches each sheet name typed in the dialog against the workbook's sheet names.
 * It then calls ReadExcelSheet, which loads a sheet into a DataSet and passes each row to the
 * reader chosen by sheet type. Each row reader fills one object from fixed column positions and
 * returns false on an empty first cell, which ends that sheet. The rebar readers share a running
 * set-of-members number across rows through a ref argument; headline rows set it and also record a
 * profile. Most bad input is reported in message boxes rather than thrown, so callers can get
 * partial lists.
 */
namespace BraraLia
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Globalization;
	using System.Windows.Forms;
	
	using Tekla.Structures.Geometry3d;
	
	/// <summary>
	/// Holds no state; every member except the empty constructor is static.
	/// </summary>
	public class ReadFile
	{
		public ReadFile() { }
		
		/// <summary>
		/// Lists the workbook's table names from the OLE DB schema, filtered by table type through
		/// restriction slot 3, which is TABLE_TYPE in the Tables schema's restriction order. On any
		/// failure, including a missing provider or file, the exception text is shown and the names
		/// gathered so far are returned, so an empty list means nothing could be read.
		/// </summary>
		public static System.Collections.ArrayList ReadSheetsNames(string path)
		{
			System.Collections.ArrayList names = new System.Collections.ArrayList();
			try
			{
				// The extension test is case-sensitive: only a path ending in lower-case '.xls'
				// uses the Jet 4.0 provider, while '.XLS', '.xlsx' and every other ending go to
				// ACE 12.0. Both strings turn the header row off, so the first sheet row is data,
				// and IMEX=1 reads mixed columns as text.
				bool isXlsFlag = path.EndsWith(".xls");
				string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+path+";Extended Properties='Excel 8.0;HDR=0;IMEX=1' ";
				
				if (!isXlsFlag){
					connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="+path+";Extended Properties='Excel 12.0 Xml;HDR=NO;IMEX=1;'";
				}
				
				OleDbConnection connection = new OleDbConnection(connectionstring);
				connection.Open();
				object[] restrictions = new object[4];
				restrictions[3] = ResourceLoader.GetCachedString(22759);
				DataTable table = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, restrictions);
				for (int i = 0; i < table.Rows.Count; i++)
				{
					names.Add(table.Rows[i]["TABLE_NAME"].ToString());
				}
				connection.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Excel soubor"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return names;
		}
		
		/// <summary>
		/// Returns one ImportFileRow per physical line from firstRow on; earlier lines are read and
		/// counted but dropped. Row numbers are 1-based. A line without an 'A', or one that is
		/// blank after cleanup, still adds a row with default values. Reading stops once lastRow is
		/// passed, unless lastRow equals IMPORT_ROW_NOT_SET. For example, firstRow 3 and lastRow 5
		/// give rows 3, 4 and 5, and the loop breaks when rowNo becomes 6.
		/// </summary>
		public static System.Collections.Generic.List<ImportFileRow> ReadTextFile(string dirLogFile, string path, decimal firstRow, decimal lastRow, params char[] separators)
		{
			System.Collections.Generic.List<ImportFileRow> importFileRowList = new System.Collections.Generic.List<ImportFileRow>();
			int rowNo = 1;
			bool exitRead = false;
			
			try
			{
				System.IO.StreamReader objReader = System.IO.File.OpenText(path);
				
				if (objReader != null)
				{
					string importLine = objReader.ReadLine();
					while (importLine != null)
					{
						ImportFileRow importRow = new ImportFileRow();
						
						// The clamp runs on every line but only changes firstRow the first time,
						// so a zero or smaller firstRow never lets earlier lines in.
						if (firstRow < constants.FIRST_TEXT_ROW_NO)
						{
							firstRow = constants.FIRST_TEXT_ROW_NO;
						}
						
						// Only lines at or past firstRow that contain a capital 'A' are parsed.
						// Cleanup trims the line, collapses runs of spaces and drops any '.' right
						// before a space, so '  A1   HEA. 2' becomes 'A1 HEA 2' before the split.
						// With a space separator, this keeps repeated spaces from producing empty
						// words that would shift the word indexes.
						if ((decimal)rowNo >= firstRow && importLine.Contains("A"))
						{
							importLine = RemoveDoubleSpaces(ref  importLine);
							importLine = RemoveDotBeforeSpace(ref  importLine);
							if (importLine.Length != 0)
							{
								string[] words = importLine.Split(separators);
								for (int i = 0; i < words.Length; i++)
								{
									try
									{
										if (i < constants.NO_OF_IMPORT_FILE_COLUMNS)
										{
											// Word positions are fixed: 2 is the profile, 4-6 the
											// start point, 8-10 the end point and 12-14 the
											// rotation point, each as X, Y and Z. Words 0, 1, 3, 7
											// and 11 are ignored, as is every word from
											// NO_OF_IMPORT_FILE_COLUMNS on.
											switch (i)
											{
												case 2:
													importRow.profile = words[i];
													break;
												case 4:
													importRow.startPoint.X = GetDoubleFromString(words[i]);
													break;
												case 5:
													importRow.startPoint.Y = GetDoubleFromString(words[i]);
													break;
												case 6:
													importRow.startPoint.Z = GetDoubleFromString(words[i]);
													break;
												case 8:
													importRow.endPoint.X = GetDoubleFromString(words[i]);
													break;
												case 9:
													importRow.endPoint.Y = GetDoubleFromString(words[i]);
													break;
												case 10:
													importRow.endPoint.Z = GetDoubleFromString(words[i]);
													break;
												case 12:
													importRow.rotationPointZ.X = GetDoubleFromString(words[i]);
													break;
												case 13:
													importRow.rotationPointZ.Y = GetDoubleFromString(words[i]);
													break;
												case 14:
													importRow.rotationPointZ.Z = GetDoubleFromString(words[i]);
													break;
												default:
													break;
											}
										}
									}
									catch (Exception ex)
									{
										
										// Reports the 1-based line and the column as word index
										// plus one. It then stops the whole read: the half-filled
										// row is not added, and only earlier rows are returned.
										MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFILE) + path + Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.LINE) + rowNo.ToString() + Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.COLUMN) + (i + 1).ToString(), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
										exitRead = true;
										break;
									}
								}
							}
						}
						if (exitRead)
						{
							break;
						}
						if ((decimal)rowNo >= firstRow)
						{
							if (importRow != null)
							{
								importFileRowList.Add(importRow);
							}
						}
						rowNo++;
						// The test runs after the increment, so lastRow itself is still included.
						if ((decimal)rowNo > lastRow)
						{
							if (lastRow != constants.IMPORT_ROW_NOT_SET)
							{
								break;
							}
						}
						importLine = objReader.ReadLine();
					}
				}
				objReader.Close();
			}
			catch (Exception ex)
			{
				 // Reached when the file can't be opened or a read fails; rows collected before a
				 // mid-file failure are still returned.
				 MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.FILE) + path + Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.COULDNTREAD), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return importFileRowList;
		}
		
		/// <summary>
		/// Loads the whole sheet, then walks its rows in order and passes each to the reader for
		/// sheetType: 0 nodes, 1 lines, 2 materials, 3 members, 4 sets of members, 5 longitudinal
		/// rebar, 6 shear rebar. It returns what those readers add to rowList. Reading stops at the
		/// first row whose reader returns false, which is the first row with an empty first cell.
		/// Any sheetType outside 0-6 stops after one row with an empty list. Exceptions from the
		/// query are not caught here.
		/// </summary>
		public static System.Collections.ArrayList ReadExcelSheet(System.Data.OleDb.OleDbConnection connection, int sheetType, string sheetName, System.Collections.ArrayList setsOfMembersProfiles)
		{
			System.Collections.ArrayList rowList = new System.Collections.ArrayList();
			
			DataSet dataSet = new DataSet();
			// A ']' is doubled to escape it inside the bracketed name, and '$' is appended to
			// address the worksheet.
			OleDbDataAdapter adapter = new OleDbDataAdapter("select * from [" + sheetName.Replace("]", "]]") + "$]", connection);
			adapter.Fill(dataSet);
			
			int firstRow = constants.FIRST_EXCEL_ROW_NO;
			// Table row k gets row number k+2, so the last row's number is Count+1, and the
			// lastRow bound passed to the readers never excludes a row. With 10 rows, numbers run
			// from 2 to 11, and only FIRST_EXCEL_ROW_NO trims rows from the top.
			int lastRow = dataSet.Tables[0].Rows.Count + 1;
			int rowNo = 2;
			// Kept outside the loop and passed by ref, so a rebar headline sets the number that
			// every following bar row takes until the next headline. Rows before any headline get
			// -1, and the number starts over for each sheet.
			int longRebarSetsOfMembersNo = -1;
			
			bool read;
			foreach (System.Data.DataRow dtrow in dataSet.Tables[0].Rows)
			{
				read = false;
				object[] cells = dtrow.ItemArray;
				// Reset for each row; the reader advances it once per cell, so inside the reader
				// it equals the cell index.
				int columnNo = 0;
				switch (sheetType)
				{
					case 0:
						read = ReadNodeRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo);
						break;
					case 1:
						read = ReadLinesRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo);
						break;
					case 2:
						read = ReadMaterialsRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo);
						break;
					case 3:
						read = ReadMembersRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo);
						break;
					case 4:
						read = ReadSetOfMembersRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo);
						break;
					case 5:
						read = ReadLongitudalRebarRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo, ref longRebarSetsOfMembersNo, ref setsOfMembersProfiles);
						break;
					case 6:
						read = ReadShearRebarRow(rowList, cells, ref rowNo, firstRow, lastRow, ref columnNo, ref longRebarSetsOfMembersNo, ref setsOfMembersProfiles);
						break;
					default:
						break;
				}
				rowNo++;
				if (!read)
				{
					break;
				}
			}
			
			return rowList;
		}
		
		/// <summary>
		/// Maps a sheet type to its default sheet name, in the same order ReadExcelSheet uses. Type
		/// 6 and any other value, negatives included, fall to the shear reinforcement name.
		/// </summary>
		public static string GetSheetName(int sheetType)
		{
			switch (sheetType)
			{
				case 0:
					return constants.NODES_SHEET_NAME;
				case 1:
					
					return constants.LINES_SHEET_NAME;
				case 2:
					return constants.MATERIALS_SHEET_NAME;
				case 3:
					return constants.MEMBERS_SHEET_NAME;
				case 4:
					return constants.SETS_OF_MEMBERS_SHEET_NAME;
				case 5:
					return constants.LONGITUDAL_REINFORCEMENT_SHEET_NAME;
				default:
					return constants.SHEAR_REINFORCEMENT_PROVIDE_SHEET_NAME;
			}
		}
		
		/// <summary>
		/// Turns spaces into underscores and returns the first listed name that contains the
		/// result, as a case-sensitive substring match. If none matches, the text is returned
		/// unchanged, spaces included. An empty text matches the first name in the list. When the
		/// text is contained in several names, the one listed first wins.
		/// </summary>
		public static string GetSheetNameFromList(string text, System.Collections.ArrayList sheetNamesList)
		{
			string originalText = text;
			while (text.Contains(" "))
			{
				text = text.Replace(" ", "_");
			}
			
			foreach (string sheetName in sheetNamesList)
			{
				if (sheetName.Contains(text))
				{
					return sheetName;
				}
			}
			return originalText;
		}
		
		/// <summary>
		/// All the Excel row readers follow one pattern. Each cell of a row inside [firstRow,
		/// lastRow] has ITEM_DELIMITER_COMMA replaced by ITEM_DELIMITER_POINT, empty cells are
		/// skipped, and an empty first cell returns false to end the sheet. A failed conversion
		/// shows a message, but the row is still added with that field at its default. Rows before
		/// firstRow add nothing and return true. Here only column 1 is read: the 1-based line
		/// number is stored 0-based, so '5' gives 4, and non-integer text fails to convert.
		/// </summary>
		public static bool ReadMembersRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo)
		{
			MemberSheetRow memberRow = new MemberSheetRow();

			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 1:
									memberRow.lineNo = Convert.ToInt32(cellStr) - 1;
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							// The row and column are shown one lower than the failing cell's
							// indexes.
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". Sheet Members" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						if (columnNo == 0)
						{
							return false;
						}
					}
				}
				columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (memberRow != null)
				{
					rowList.Add(memberRow);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Column 1 is kept as the description and column 2 as the type, both as text after
		/// delimiter replacement. Column 3 holds 1-based member positions, stored 0-based in
		/// positionsOfMembers.
		/// </summary>
		public static bool ReadSetOfMembersRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo)
		{
			SetsOfMembers memberRow = new SetsOfMembers();
			bool parsed = true;
			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 1:
									memberRow.description = cellStr;
									break;
								case 2:
									memberRow.type = cellStr;
									break;
								case 3:
									// If any position fails to parse, the whole set is left out of
									// the list. The list is split on its commas, so it is read
									// before they are turned into points.
									parsed = ParsePositionsString(cell.ToString(), memberRow.positionsOfMembers);
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". Sheet Sets of Members" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						if (columnNo == 0)
						{
							return false;
						}
					}
				}
				columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (memberRow != null && parsed)
				{
					rowList.Add(memberRow);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Only column 1 is read; ParseMaterial cuts the material name out of it. A cell without
		/// ITEM_DELIMITER_POINT makes that cut throw, which is reported. The material then keeps
		/// its default, and the row is still added.
		/// </summary>
		public static bool ReadMaterialsRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo)
		{
			MaterialSheetRow materialRow = new MaterialSheetRow();
			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 1:
									ParseMaterial(cellStr, ref materialRow.material);
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". List Materials" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						if (columnNo == 0)
						{
							return false;
						}
					}
				}
				columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (materialRow != null)
				{
					rowList.Add(materialRow);
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Column 0 is either a headline or a bar row. A headline updates the running set number,
		/// records a profile and returns at once, without adding a row or reading the other cells.
		/// A bar row is tagged with the current set number. Column 1 becomes 0, 1 or -1 through
		/// GetRebarPosition. Columns 5 and 6 are multiplied by 1000, so '1,25' gives 1250, and
		/// column 4 is ignored.
		/// </summary>
		public static bool ReadLongitudalRebarRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo, ref int longRebarSetsOfMembersNo, ref System.Collections.ArrayList setsOfMembersProfiles)
		{
			LongitudalRebar longRebar = new LongitudalRebar();

			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 0:
									bool isHeadLine = IsLongRebarHeadLineRow(cellStr, ref longRebarSetsOfMembersNo, ref setsOfMembersProfiles);
									if (isHeadLine)
									{
										return true;
									}
									else
									{
										longRebar.setOfMembersNo = longRebarSetsOfMembersNo;
									}
									break;
								case 1:
									longRebar.position = GetRebarPosition(cellStr);
									break;
								case 2:
									longRebar.noOfBars = Convert.ToInt32(cellStr);
									break;
								case 3:
									longRebar.diameter = GetDoubleFromString(cellStr);
									break;
								case 5:
									longRebar.xMin = GetDoubleFromString(cellStr) * 1000;
									break;
								case 6:
									longRebar.xMax = GetDoubleFromString(cellStr) * 1000;
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". Sheet Longitudinal Rebars" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						if (columnNo == 0)
						{
							return false;
						}
					}
				}

				columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (longRebar != null)
				{
					rowList.Add(longRebar);
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Handles headlines the same way as the longitudinal reader. Column 0 of a bar row is an
		/// integer item number; if it fails to convert, the set number on the next line is not
		/// assigned either. Diameter in column 2 must be an integer here. Columns 4, 5 and 6 are
		/// multiplied by 1000, and column 8 is the section count.
		/// </summary>
		public static bool ReadShearRebarRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo, ref int shearRebarSetsOfMembersNo, ref System.Collections.ArrayList setsOfMembersProfiles)
		{
			ShearRebar shearRebar = new ShearRebar();
			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 0:
									bool isHeadLine = IsLongRebarHeadLineRow(cellStr, ref shearRebarSetsOfMembersNo, ref setsOfMembersProfiles);
									if (isHeadLine)
									{
										return true;
									}
									else
									{
										shearRebar.itemNo = Convert.ToInt32(cellStr);
										shearRebar.setOfMembersNo = shearRebarSetsOfMembersNo;
									}
									break;
								case 1:
									shearRebar.noOfBars = Convert.ToInt32(cellStr);
									break;
								case 2:
									shearRebar.diameter = Convert.ToInt32(cellStr);
									break;
								case 4:
									shearRebar.xMin = GetDoubleFromString(cellStr) * 1000;
									break;
								case 5:
									shearRebar.xMax = GetDoubleFromString(cellStr) * 1000;
									break;
								case 6:
									shearRebar.spacing = GetDoubleFromString(cellStr) * 1000;
									break;
								case 8:
									shearRebar.noOfSections = Convert.ToInt32(cellStr);
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". Sheet Shear Rebars" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						if (columnNo == 0)
						{
							return false;
						}
					}
				}

				columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (shearRebar != null)
				{
					rowList.Add(shearRebar);
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// A cell is a headline when it contains REBAR_HEADLINE_IDENTIFICATOR. The set number is
		/// the text from the end of that identifier up to, but not including, the character just
		/// before the first '.'. For the identifier followed by '12 .', that leaves '12'. If this
		/// fails, the previous number is kept. Each headline then tries to append a profile entry
		/// holding the text after REBAR_PROFILE_IDENTIFICATOR, with its sides swapped, and the
		/// current set number. Errors in either step, including a null list, are swallowed, and the
		/// method still returns true.
		/// </summary>
		public static bool IsLongRebarHeadLineRow(string cellText, ref int setsOfMembersNo, ref System.Collections.ArrayList setsOfMembersProfiles)
		{
			bool isHeadLine = false;
			if (cellText.Contains(constants.REBAR_HEADLINE_IDENTIFICATOR))
			{
				isHeadLine = true;
				
				try
				{
					int commaPosition = cellText.IndexOf(".")-1;
					string numberStr = cellText.Substring(0, commaPosition);
					int headerIdentPosition = cellText.IndexOf(constants.REBAR_HEADLINE_IDENTIFICATOR);
					numberStr = numberStr.Substring((headerIdentPosition + constants.REBAR_HEADLINE_IDENTIFICATOR.Length));
					
					setsOfMembersNo = Convert.ToInt32(numberStr);
				}
				catch (Exception ex1)
				{
				}
				
				try
				{
					int profilePosition = cellText.IndexOf(constants.REBAR_PROFILE_IDENTIFICATOR);
					SetOfMembersProfile rebarProfile = new SetOfMembersProfile();
					rebarProfile.profile = cellText.Substring((profilePosition + constants.REBAR_PROFILE_IDENTIFICATOR.Length));
					rebarProfile.setOfMembersNo = setsOfMembersNo;
					rebarProfile.profile = SwitchSidesIfRectangle(rebarProfile.profile);
					setsOfMembersProfiles.Add(rebarProfile);
				}
				catch (Exception ex2)
				{
				}
			}
			return isHeadLine;
		}
		
		/// <summary>
		/// Swaps the text on either side of the first lower-case 'x', so '300x500' becomes
		/// '500x300'. Anything after that 'x' stays together, so '1x2x3' becomes '2x3x1'. A capital
		/// 'X' is not matched, and such text comes back unchanged.
		/// </summary>
		public static string SwitchSidesIfRectangle(string setProfile)
		{
			if (setProfile.Contains("x"))
			{
				string side1 = setProfile.Substring(0, setProfile.IndexOf("x"));
				string side2 = setProfile.Substring((setProfile.IndexOf("x") + 1));
				setProfile = side2 + "x" + side1;
			}
			return setProfile;
		}
		
		/// <summary>
		/// Each row adds a plain ArrayList of 0-based indexes taken from column 2, not a typed
		/// object. An empty column 2 adds an empty list, and a row with any unparsable entry adds
		/// nothing.
		/// </summary>
		public static bool ReadLinesRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo)
		{
			System.Collections.ArrayList positionsOfMembers = new System.Collections.ArrayList();
			bool parsed = true;
			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 2:
                                    // Uses the raw cell text rather than cellStr, so ',' still
                                    // separates the entries.
                                    parsed = ParsePositionsString(cell.ToString(), positionsOfMembers);
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". Sheet Lines" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						if (columnNo == 0)
						{
							return false;
						}
					}
				}
				columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (positionsOfMembers != null && parsed)
				{
					rowList.Add(positionsOfMembers);
				}
			}
			return true;
		}

		/// <summary>
		/// Column 4 becomes X and column 5 becomes Z, both multiplied by 1000, so '0,5' is stored
		/// as 500. Y stays at the new Point's value, and other columns are ignored.
		/// </summary>
		public static bool ReadNodeRow(System.Collections.ArrayList rowList, object[] cells, ref int rowNo, int firstRow, int lastRow, ref int columnNo)
		{
			Point importPoint = new Point();

			foreach (object cell in cells)
			{
				if (rowNo >= firstRow && rowNo <= lastRow)
				{
					string cellStr = cell.ToString();
					
					cellStr = cellStr.Replace(constants.ITEM_DELIMITER_COMMA, constants.ITEM_DELIMITER_POINT);
					if (cellStr != "")
					{
						try
						{
							switch (columnNo)
							{
								case 4:
									importPoint.X = GetDoubleFromString(cellStr) * 1000; 
                                    break;
								case 5:
									importPoint.Z = GetDoubleFromString(cellStr) * 1000;
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.WRONGFORMAT) + ". Sheet Nodes" + constants.LINE + (rowNo - 1) + constants.COLUMN + (columnNo - 1) + constants.IN_CELL, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
                    }
                    else 
                    {
                        if (columnNo == 0)
					    {
						    return false;
                        }
                    }
				}

                columnNo++;
			}
			if (rowNo >= firstRow)
			{
				if (importPoint != null)
				{
    				rowList.Add(importPoint);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Splits on ',' and adds each entry minus 1, so '1, 2,5' adds 0, 1 and 4; int.Parse
		/// accepts the spaces around an entry. A bad entry, such as the empty one in '1,,2' or
		/// after a trailing comma, makes the result false, but the good entries are still added. An
		/// empty or all-space string adds nothing and returns true.
		/// </summary>
		public static bool ParsePositionsString(string pointString, System.Collections.ArrayList listOfPoints)
		{
			bool canBeParsed = true;
			pointString = RemoveDoubleSpaces(ref  pointString);
			
			if (pointString.Length > 0)
			{
				string[] resultsList = pointString.Split(',');
				for (int i = 0; i < resultsList.Length; i++)
				{
					try
					{
						int resultNo = int.Parse(resultsList[i]);
						listOfPoints.Add(resultNo - 1);
					}
					catch (Exception ex10)
					{
						canBeParsed = false;
					}
				}
			}
			return canBeParsed;
		}
		
		/// <summary>
		/// Top right is tested first, so text containing both markers gives 0, and text with
		/// neither gives -1.
		/// </summary>
		public static int GetRebarPosition(string cellText)
		{
			if (cellText.Contains(constants.REBAR_POSITION_TOP_RIGHT))
			{
				return 0;
			}
			if (cellText.Contains(constants.REBAR_POSITION_BOTTOM_RIGHT))
			{
				return 1;
			}

			return -1;
		}
		
		/// <summary>
		/// Keeps the text before the character that precedes the first ITEM_DELIMITER_POINT, then
		/// the part after the last '_'. For 'X_ab2' followed by the point delimiter, the point sits
		/// at 5 and the cut at 4, giving 'X_ab' and then 'ab'. A point at position 0, or no point
		/// at all, makes Substring throw. With no '_', the whole cut is kept.
		/// </summary>
		public static void ParseMaterial(string cellText, ref string material)
		{
			int firstDotIndex = cellText.IndexOf(constants.ITEM_DELIMITER_POINT) - 1;
			material = cellText.Substring(0, firstDotIndex);
			int dashIndex = material.LastIndexOf("_") + 1;
			material = material.Substring(dashIndex);
		}

		/// <summary>
		/// Reads every sheet through one open connection. The members sheet is read only when both
		/// combo indexes are 0. A failing sheet shows the sheet being read, a workbook that cannot be
		/// opened shows its path; either returns false.
		/// </summary>
		public static bool ReadExcelFile(string path, ref System.Collections.ArrayList points, ref System.Collections.ArrayList lines, ref System.Collections.ArrayList beamMaterials, ref System.Collections.ArrayList beamLines, ref System.Collections.ArrayList setsOfMembers, ref System.Collections.ArrayList longitudeBars, ref System.Collections.ArrayList shearBars, RFEM_Link dialog, System.Collections.ArrayList sheet_names, System.Collections.ArrayList setsOfMembersProfiles, int membersComboSelectedIndex, int setsOfMembersComboSelectedIndex)
		{
			bool success = true;
			
			try
			{
				string connectionstring;
				bool isXlsFlag = path.EndsWith(".xls");
				if (isXlsFlag)
				{
					connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+path+";Extended Properties='Excel 8.0;HDR=0;IMEX=1' ";
				}
				else
				{
					connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="+path+";Extended Properties='Excel 12.0 Xml;HDR=NO;IMEX=1;'";
				}
				
				OleDbConnection connection = new OleDbConnection(connectionstring);
				connection.Open();
				
				// When no names are given, they are read here on a second connection. If that
				// fails, its own message is shown and the list is empty, so every lookup falls
				// back to the text box value.
				if (sheet_names == null)
				{
					sheet_names = ReadSheetsNames(path);
				}
				// Declared outside the try so the catch can name the sheet that failed; sheets
				// read before it are already stored in their ref lists.
				string sheetName = "";

				try
				{
					sheetName = GetSheetNameFromList(dialog.nodesText.Text, sheet_names);
					points = ReadExcelSheet(connection, 0, sheetName, null);
					
					sheetName = GetSheetNameFromList(dialog.linesText.Text, sheet_names);
					lines = ReadExcelSheet(connection, 1, sheetName, null);
					
					sheetName = GetSheetNameFromList(dialog.materialsText.Text, sheet_names);
					beamMaterials = ReadExcelSheet(connection, 2, sheetName, null);
					
					// Otherwise beamLines keeps the list the caller passed in.
					if (membersComboSelectedIndex == 0 && setsOfMembersComboSelectedIndex == 0)
					{
						sheetName = GetSheetNameFromList(dialog.membersText.Text, sheet_names);
						beamLines = ReadExcelSheet(connection, 3, sheetName, null);
					}
					
					sheetName = GetSheetNameFromList(dialog.setsOfMembersText.Text, sheet_names);
					setsOfMembers = ReadExcelSheet(connection, 4, sheetName, null);
					
					sheetName = GetSheetNameFromList(dialog.longitudinalText.Text, sheet_names);
					longitudeBars = ReadExcelSheet(connection, 5, sheetName, setsOfMembersProfiles);

					// Shear headlines record their profiles into this fresh list, so only
					// longitudinal headlines add to setsOfMembersProfiles.
					System.Collections.ArrayList internalSoMProfilesList = new System.Collections.ArrayList();
					sheetName = GetSheetNameFromList(dialog.shearText.Text, sheet_names);
					shearBars = ReadExcelSheet(connection, 6, sheetName, internalSoMProfilesList);
					
					if (setsOfMembersProfiles == null)
					{
						setsOfMembersProfiles = internalSoMProfilesList;
					}
					
					connection.Close();
				}
				catch (Exception ex1)
				{
					MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.FILE_ERROR) + "-" + sheetName, Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					success = false;
				}
				finally 
				{
					// This runs after the close above as well; closing an already closed
					// OleDbConnection does nothing.
					connection.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.FILE) + path + Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(constants.COULDNTREAD), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				success = false;
			}
			return success;
		}

		public static void WriteExcelFileSheet(string path, int firstRow, int lastRow, System.Collections.Generic.List<ImportFileRow> importFileRowList)
		{
			try
			{
				bool isXlsFlag = path.EndsWith(".xls");
				string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+path+";Extended Properties='Excel 8.0;HDR=0;IMEX=1' ";
				
				if (!isXlsFlag){
					connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="+path+";Extended Properties='Excel 12.0 Xml;HDR=NO;IMEX=1;'";
				}

				// Picks the provider by extension as ReadSheetsNames does, and runs CREATE TABLE
				// before the INSERT that targets that table. A failure in either step shows the
				// exception message and returns without rethrowing.
				OleDbCommand command = new OleDbCommand();

				OleDbConnection connection = new OleDbConnection(connectionstring);
				connection.Open();
				command.Connection = connection;
				
				String sheetName = "TestSheet";
				String query = "CREATE TABLE [" + sheetName + "] " + "(A varchar(255), B Decimal);";
				command.CommandText = query;
				command.ExecuteNonQuery();

				double dblResult = 123;
				string strSQL = "INSERT INTO " + sheetName + " VALUES (" + "Hodnota" + ", " + dblResult + ");";
				
				command.CommandText = strSQL;
				command.ExecuteNonQuery();
				connection.Close();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message.ToString(), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// Trims both ends, then removes one space from each adjacent pair and steps back to
		/// recheck, so any run collapses to one: 'a   b' gives 'a b'. Only the space character is
		/// collapsed; inner tabs stay. The ref argument is updated too.
		/// </summary>
		private static string RemoveDoubleSpaces(ref string text)
		{
			text = text.Trim();
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text.Substring(i, 2) == "  ")
				{
					text = text.Remove(i, 1);
					i--;
				}
			}
			return text;
		}
		
		/// <summary>
		/// Drops every '.' directly followed by a space, stepping back so a run like 'a.. b'
		/// becomes 'a b'; a '.' at the very end stays.
		/// </summary>
		private static string RemoveDotBeforeSpace(ref string text)
		{
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text.Substring(i, 2) == ". ")
				{
					text = text.Remove(i, 1);
					i--;
				}
			}
			return text;
		}
		
		/// <summary>
		/// Sets the current thread's culture with user overrides off, so formats come from the
		/// culture's defaults rather than regional settings. This affects Convert.ToInt32,
		/// int.Parse and how cell values become text, but not GetDoubleFromString. It always
		/// returns 1.
		/// </summary>
		public static int SetEnglishCultureInfo()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB", false);
			return 1;
		}
		
		/// <summary>
		/// Same as the English variant; under cs-CZ a numeric cell shows a ',' decimal mark, which
		/// GetDoubleFromString still reads.
		/// </summary>
		public static int SetCzechCultureInfo()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ", false);
			return 1;
		}
		
		/// <summary>
		/// Turns every ',' into '.' and parses with the invariant culture, so '1,5' and '1.5' both
		/// give 1.5 under any thread culture. Text with both a grouping mark and a decimal mark,
		/// such as '1,234.5', becomes '1.234.5' and throws FormatException, which the callers'
		/// catch blocks report.
		/// </summary>
		public static double GetDoubleFromString(string str)
		{
			return Convert.ToDouble(str.Replace(',', '.'), CultureInfo.InvariantCulture); 
		}
	}
}
