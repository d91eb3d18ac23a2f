internal class ReportLoader
{
	/// <summary>
	/// Stores the form for later use. The loaders read Form.Localization for their messages and use
	/// Form as the message owner and for thread checks, so a null form makes every error path throw
	/// instead of warning.
	/// </summary>
	public ReportLoader(RevisionReportForm2 form)
	{
		Form = form;
	}

	/// <summary>
	/// Backing field for Form, written only through the property.
	/// </summary>
	private RevisionReportForm2 form;

	/// <summary>
	/// Plain read and write access to the owning form, with no checks. Replacing it changes which
	/// form supplies localized text and owns later message boxes.
	/// </summary>
	public RevisionReportForm2 Form
	{
		get
		{
			return form;
		}
		set
		{
			form = value;
		}
	}

	/// <summary>
	/// Parses value as a double, divides it by a factor picked from unit, and rounds to decimals
	/// places with midpoint values rounded away from zero. Units map through a shared table to
	/// indices 0 to 10. Indices 0, 3, 6 and 9 divide by 1, index 1 by 10, index 4 by 100, indices
	/// 2, 7 and 10 by 1000, index 5 by 1000000 and index 8 by 1000000000. Example: "1235" with a
	/// unit at index 1 and decimals 0 gives 1235 / 10 = 123.5, which rounds to 124.
	/// </summary>
	public double ParseScaledValue(string unit, string value, int decimals)
	{
		double r = 0;
		// Every occurrence of one shared string in value is replaced by another before parsing, so
		// the text double.Parse sees can differ from the input. A null value throws here, before
		// any parsing.
		string normalizedValue = value.Replace(ResourceLoader.GetSharedValue(9872), ResourceLoader.GetSharedValue(5379));
		// Starts at -1 so that a null unit skips the lookup and reaches the default branch.
		int unitIndex = -1;
		if (unit != null)
		{
			// The unit table is built on first use and stored in the static
			// LookupTables.CodeTable103, so every later call and every ReportLoader instance
			// reuses it. Dictionary.Add throws if two of the shared strings are equal; the table
			// would then never be stored and the build would be retried on the next call.
			if (LookupTables.CodeTable103 == null)
			{
				// The capacity of 11 matches the eleven entries added below. The default string
				// comparer is ordinal and case-sensitive, so unit must match a key exactly.
				System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(11);
				table.Add(ResourceLoader.GetSharedValue(34562), 0);
				table.Add(ResourceLoader.GetSharedValue(34582), 1);
				table.Add(ResourceLoader.GetSharedValue(34577), 2);
				table.Add(ResourceLoader.GetSharedValue(34579), 3);
				table.Add(ResourceLoader.GetSharedValue(34591), 4);
				table.Add(ResourceLoader.GetSharedValue(34571), 5);
				table.Add(ResourceLoader.GetSharedValue(34587), 6);
				table.Add(ResourceLoader.GetSharedValue(34599), 7);
				table.Add(ResourceLoader.GetSharedValue(34568), 8);
				table.Add(ResourceLoader.GetSharedValue(34573), 9);
				table.Add(ResourceLoader.GetSharedValue(34595), 10);
				LookupTables.CodeTable103 = table;
			}
			// TryGetValue sets unitIndex to 0 when it fails, so it is reset to -1 here; without
			// this, an unknown unit would take case 0 instead of the default branch.
			if (!LookupTables.CodeTable103.TryGetValue(unit, out unitIndex))
			{
				unitIndex = -1;
			}
		}
		// Every branch calls double.Parse with the current culture, so malformed text throws
		// FormatException. A decimals value outside 0 to 15 makes Math.Round throw
		// ArgumentOutOfRangeException. Neither exception is caught here.
		switch (unitIndex)
		{
			case 0:
				// Index 0 rounds the parsed value without scaling it.
				r = System.Math.Round(double.Parse(normalizedValue), decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 1:
				// Index 1 divides by 10, so "47" with decimals 1 gives 4.7.
				r = System.Math.Round(double.Parse(normalizedValue) / 10, decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 2:
				// Index 2 divides by 1000, so "2500" with decimals 2 gives 2.5.
				r = System.Math.Round(double.Parse(normalizedValue) / 1000, decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 3:
				// Index 3 is unscaled, like index 0.
				r = System.Math.Round(double.Parse(normalizedValue), decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 4:
				// Index 4 divides by 100, so "350" with decimals 0 gives 3.5, which rounds away
				// from zero to 4.
				r = System.Math.Round(double.Parse(normalizedValue) / 100, decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 5:
				// Index 5 divides by one million, so "1500000" with decimals 1 gives 1.5.
				r = System.Math.Round(double.Parse(normalizedValue) / 1000000, decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 6:
				r = System.Math.Round(double.Parse(normalizedValue), decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 7:
				// Indices 7 and 10 divide by 1000, the same as index 2.
				r = System.Math.Round(double.Parse(normalizedValue) / 1000, decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 8:
				// Index 8 divides by one billion. The integer literal is promoted to double
				// because the dividend is a double, so no integer arithmetic takes place.
				r = System.Math.Round(double.Parse(normalizedValue) / 1000000000, decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 9:
				r = System.Math.Round(double.Parse(normalizedValue), decimals, System.MidpointRounding.AwayFromZero);
				break;
			case 10:
				r = System.Math.Round(double.Parse(normalizedValue) / 1000, decimals, System.MidpointRounding.AwayFromZero);
				break;
			default:
				// Null and unknown units end up here and behave like the unscaled cases.
				r = System.Math.Round(double.Parse(normalizedValue), decimals, System.MidpointRounding.AwayFromZero);
				break;
		};
		return r;
	}

	/// <summary>
	/// Loads the assembly column file. fileName is resolved against the folder of the executing
	/// assembly, every line after the first is split into a name and a flag, and
	/// ApplyAssemblyHeader turns those rows into header flags, positions and column names. On a
	/// missing file or a read failure, the caller's columns are emptied, header is rebuilt from
	/// that empty list and a warning is shown.
	/// </summary>
	public void LoadAssemblyReport(ref RevisionToolReport.AssemblyHeader header, ref System.Collections.Generic.List<string> columns, string fileName)
	{
		// Each element added is a List<string> holding exactly two entries, name then flag, which
		// is the shape ApplyAssemblyHeader casts to.
		System.Collections.ArrayList rows = new System.Collections.ArrayList();
		// Path.Combine returns fileName unchanged when it is already rooted, so an absolute path
		// bypasses the assembly folder.
		fileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), fileName);
		if (!System.IO.File.Exists(fileName))
		{
			// The context records this loader as its owner, so CopyFormFromOwner can read Form
			// when it runs on the form's thread.
			ActionContext context = new ActionContext
			{
				Owner = this
			};
			// Only the contents of the list are removed, so the caller keeps the same list
			// instance, and the new header is built from it while it is empty.
			columns.Clear();
			header = new RevisionToolReport.AssemblyHeader(ref columns);
			// The caption and both localized texts are fetched before the thread check, so they
			// are read on the calling thread.
			string caption = ResourceLoader.GetSharedValue(5770);
			string missingText = Form.Localization.GetText(ResourceLoader.GetSharedValue(34605));
			string hintText = Form.Localization.GetText(ResourceLoader.GetSharedValue(34500));
			context.Form = null;
			// Off the form's thread, Invoke runs CopyFormFromOwner on the UI thread and blocks
			// until it returns. On the form's thread, the form is assigned directly and pending
			// window messages are pumped with DoEvents before the box appears.
			if (Form.InvokeRequired)
			{
				Form.Invoke((System.Windows.Forms.MethodInvoker)context.CopyFormFromOwner);
			}
			else
			{
				context.Form = Form;
				System.Windows.Forms.Application.DoEvents();
			}
			// This box has no owner window. Its text is the localized missing-file message, the
			// resolved path and a localized hint, joined by the same shared separator string.
			System.Windows.Forms.MessageBox.Show(missingText + ResourceLoader.GetSharedValue(6305) + fileName + ResourceLoader.GetSharedValue(6305) + hintText, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			// MessageBox.Show is modal, so this returns only after the box is closed; the header
			// was already reset above.
			return;
		}
		try
		{
			using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName))
			{
				int lineNumber = 0;
				// EndOfStream is checked before each ReadLine, so a file that holds only a heading
				// produces no rows, and the mapping step then just clears columns.
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					if (lineNumber >= 1)
					{
						System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
						// Both helpers also write back through their ref parameter, so these
						// assignments store the same text the helpers already wrote into line.
						line = TrimAndCollapse(ref line);
						line = CollapseSeparators(ref line);
						string name = "";
						string enabled = "";
						// Lines that are empty after cleaning add no row, so the positions used
						// later count only non-empty data lines. A heading, then a blank line,
						// then a data line gives that data line index 0.
						if (line.Length > 0)
						{
							// Fields beyond the second are ignored and missing fields stay empty.
							// A cleaned line "A;B;C" gives name "A" and flag "b", while "A" alone
							// gives an empty flag.
							string[] parts = line.Split(';');
							for (int i = 0; i < parts.Length; i++)
							{
								if (i < 2)
								{
									switch (i)
									{
										case 0:
											name = parts[i];
											break;
										case 1:
											// The flag is lowercased with the current culture, so
											// the exact comparison in ApplyAssemblyHeader always
											// sees lowercase text, however the file spells it.
											enabled = parts[i].ToLower();
											break;
									};
								}
							}
							fields.Add(name);
							fields.Add(enabled);
							rows.Add(fields);
						}
					}
					lineNumber++;
				}
			}
			// ApplyAssemblyHeader catches its own exceptions, so failures while mapping rows never
			// reach the catch below.
			ApplyAssemblyHeader(ref header, rows, ref columns);
		}
		catch (System.Exception)
		{
			// Any failure while opening or reading the file discards partial results in the same
			// way as a missing file, except that Form owns this box.
			columns.Clear();
			header = new RevisionToolReport.AssemblyHeader(ref columns);
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + fileName + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Loads the bolt column file from a fixed name under the assembly folder. Each data line
	/// supplies name, unit, decimals and flag, and ApplyBoltHeader maps the rows onto the header.
	/// </summary>
	public void LoadBoltReport(ref RevisionToolReport.BoltHeader header, ref System.Collections.Generic.List<string> columns)
	{
		System.Collections.ArrayList rows = new System.Collections.ArrayList();
		// The shared suffix is concatenated rather than combined, so any directory separator has
		// to come from the shared string itself.
		string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(34527);
		if (!System.IO.File.Exists(path))
		{
			columns.Clear();
			header = new RevisionToolReport.BoltHeader(ref columns);
			// Unlike the catch below, this box is shown without an owner window and without moving
			// to the form's thread.
			System.Windows.Forms.MessageBox.Show(Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			return;
		}
		try
		{
			// StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8.
			// The using block closes the file before the header is applied.
			using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
			{
				int lineNumber = 0;
				// A file with only a heading yields no rows. ApplyBoltHeader then leaves columns
				// empty and the header as it was passed in.
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					if (lineNumber >= 1)
					{
						System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
						line = TrimAndCollapse(ref line);
						line = CollapseSeparators(ref line);
						string name = "";
						string unit = "";
						string decimals = "";
						string enabled = "";
						// Blank cleaned lines are dropped, so header positions index the collected
						// rows, not the lines of the file.
						if (line.Length > 0)
						{
							string[] parts = line.Split(';');
							for (int i = 0; i < parts.Length; i++)
							{
								// Only the first four fields are kept. A line with fewer fields
								// leaves the rest empty, which makes int.Parse throw later for the
								// rows whose decimals are read.
								if (i < 4)
								{
									switch (i)
									{
										case 0:
											name = parts[i];
											break;
										case 1:
											unit = parts[i];
											break;
										case 2:
											decimals = parts[i];
											break;
										case 3:
											// Only the fourth field is lowercased. Name, unit and
											// decimals keep their case, and individual fields are
											// not trimmed beyond what the line-level cleaning
											// removed.
											enabled = parts[i].ToLower();
											break;
									};
								}
							}
							// Every row carries four entries in this order, matching row[1] as
							// unit, row[2] as decimals and row[3] as flag in ApplyBoltHeader.
							fields.Add(name);
							fields.Add(unit);
							fields.Add(decimals);
							fields.Add(enabled);
							rows.Add(fields);
						}
					}
					lineNumber++;
				}
			}
			ApplyBoltHeader(ref header, rows, ref columns);
		}
		catch (System.Exception)
		{
			// Partial rows are discarded, the header is reset from the emptied list, and Form owns
			// the warning.
			columns.Clear();
			header = new RevisionToolReport.BoltHeader(ref columns);
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Loads a part column file whose name the caller gives, located under the assembly folder
	/// after a shared path segment. Rows have the same four fields as bolt rows and are passed to
	/// ApplyPartHeader.
	/// </summary>
	public void LoadPartReport(ref RevisionToolReport.PartHeader header, ref System.Collections.Generic.List<string> columns, string fileName)
	{
		System.Collections.ArrayList rows = new System.Collections.ArrayList();
		// Folder, shared segment and fileName are joined by plain concatenation, so fileName is
		// always appended after that segment and never treated as a path on its own.
		string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(5600) + fileName;
		if (!System.IO.File.Exists(path))
		{
			columns.Clear();
			header = new RevisionToolReport.PartHeader(ref columns);
			// The missing-file text uses a localized key that differs from the other loaders. It
			// is shown through ShowMessage, which moves the box onto the form's thread when
			// needed.
			string message = Form.Localization.GetText(ResourceLoader.GetSharedValue(34537)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500));
			ShowMessage(message, ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			return;
		}
		try
		{
			using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
			{
				int lineNumber = 0;
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					// As in the other loaders, the first line is skipped as a heading.
					if (lineNumber >= 1)
					{
						System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
						line = TrimAndCollapse(ref line);
						line = CollapseSeparators(ref line);
						string name = "";
						string unit = "";
						string decimals = "";
						string enabled = "";
						if (line.Length > 0)
						{
							string[] parts = line.Split(';');
							for (int i = 0; i < parts.Length; i++)
							{
								if (i < 4)
								{
									switch (i)
									{
										case 0:
											name = parts[i];
											break;
										case 1:
											unit = parts[i];
											break;
										case 2:
											decimals = parts[i];
											break;
										case 3:
											enabled = parts[i].ToLower();
											break;
									};
								}
							}
							fields.Add(name);
							fields.Add(unit);
							fields.Add(decimals);
							fields.Add(enabled);
							rows.Add(fields);
						}
					}
					lineNumber++;
				}
			}
			// Reached only after the whole file has been read and closed. Mapping errors are
			// handled inside ApplyPartHeader.
			ApplyPartHeader(ref header, rows, ref columns);
		}
		catch (System.Exception)
		{
			columns.Clear();
			header = new RevisionToolReport.PartHeader(ref columns);
			// This read-failure message uses the general missing-file key, not the part-specific
			// key shown when the file is absent.
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Loads the weld column file from a fixed name under the assembly folder, using the same
	/// four-field row layout, and passes the rows to ApplyWeldHeader.
	/// </summary>
	public void LoadWeldReport(ref RevisionToolReport.WeldHeader header, ref System.Collections.Generic.List<string> columns)
	{
		System.Collections.ArrayList rows = new System.Collections.ArrayList();
		// The same shared suffix is used again in ApplyWeldHeader's error message, so both
		// messages name the same path.
		string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(34441);
		if (!System.IO.File.Exists(path))
		{
			columns.Clear();
			header = new RevisionToolReport.WeldHeader(ref columns);
			System.Windows.Forms.MessageBox.Show(Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			return;
		}
		try
		{
			using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
			{
				int lineNumber = 0;
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					if (lineNumber >= 1)
					{
						System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
						line = TrimAndCollapse(ref line);
						line = CollapseSeparators(ref line);
						string name = "";
						string unit = "";
						string decimals = "";
						string enabled = "";
						if (line.Length > 0)
						{
							string[] parts = line.Split(';');
							for (int i = 0; i < parts.Length; i++)
							{
								if (i < 4)
								{
									switch (i)
									{
										case 0:
											name = parts[i];
											break;
										case 1:
											unit = parts[i];
											break;
										case 2:
											decimals = parts[i];
											break;
										case 3:
											enabled = parts[i].ToLower();
											break;
									};
								}
							}
							fields.Add(name);
							fields.Add(unit);
							fields.Add(decimals);
							fields.Add(enabled);
							rows.Add(fields);
						}
					}
					lineNumber++;
				}
			}
			ApplyWeldHeader(ref header, rows, ref columns);
		}
		catch (System.Exception)
		{
			columns.Clear();
			header = new RevisionToolReport.WeldHeader(ref columns);
			// Unlike the read-failure handlers of the other loaders, this box has no owner window.
			System.Windows.Forms.MessageBox.Show(Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Maps assembly rows onto header. The first field picks one of eleven header members through a
	/// cached table, the second field decides that member's boolean, and the row's index in rows
	/// becomes its position. Recognised names are appended to columns in file order. Unknown names
	/// are skipped, and the header members they would have set keep their current values.
	/// </summary>
	private void ApplyAssemblyHeader(ref RevisionToolReport.AssemblyHeader header, System.Collections.ArrayList rows, ref System.Collections.Generic.List<string> columns)
	{
		try
		{
			// columns is rebuilt from scratch, so it ends up holding only recognised names, in the
			// order their rows appear.
			columns.Clear();
			for (int index = 0; index < rows.Count; index++)
			{
				// An element that is not a List<string> makes row null, so the next line throws,
				// and the catch below turns that into a reset header.
				System.Collections.Generic.List<string> row = rows[index] as System.Collections.Generic.List<string>;
				string key = row[0];
				// Rows from LoadAssemblyReport always start with a string, even if it is empty, so
				// this guard does not fire for them.
				if (key == null)
				{
					continue;
				}
				// The table is built once and stored in the static LookupTables.CodeTable104,
				// which every instance shares. The check sits inside the loop, but after the first
				// build it is only a null test.
				if (LookupTables.CodeTable104 == null)
				{
					System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(11);
					// Shared keys 8219 and 8216 also key cases 0 and 1 of the bolt and part
					// tables, and 8219 keys case 2 of the weld table. The same file name therefore
					// maps to the corresponding header member in each report kind.
					table.Add(ResourceLoader.GetSharedValue(8219), 0);
					table.Add(ResourceLoader.GetSharedValue(8216), 1);
					table.Add(ResourceLoader.GetSharedValue(9542), 2);
					table.Add(ResourceLoader.GetSharedValue(9556), 3);
					table.Add(ResourceLoader.GetSharedValue(9567), 4);
					table.Add(ResourceLoader.GetSharedValue(9574), 5);
					table.Add(ResourceLoader.GetSharedValue(9579), 6);
					table.Add(ResourceLoader.GetSharedValue(9594), 7);
					table.Add(ResourceLoader.GetSharedValue(9487), 8);
					table.Add(ResourceLoader.GetSharedValue(31309), 9);
					table.Add(ResourceLoader.GetSharedValue(31314), 10);
					LookupTables.CodeTable104 = table;
				}
				int column;
				// An empty name, or one not in the table, is ignored and adds nothing to columns.
				if (!LookupTables.CodeTable104.TryGetValue(key, out column))
				{
					continue;
				}
				// Every case follows the same pattern. A name repeated in the file sets its member
				// again, so the last row wins for flag and position, while columns receives the
				// name once for each occurrence.
				switch (column)
				{
					case 0:
						// The assembly file keeps its flag in the second field. The member becomes
						// true only on an exact, case-sensitive match with shared value 37251, so
						// an empty flag or any other text gives false.
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.newOrigin = true;
						}
						else
						{
							header.newOrigin = false;
						}
						columns.Add(row[0]);
						// Position counts all rows, including unrecognised ones. If two unknown
						// rows come before this one, the position is 2, while columns holds this
						// name at index 0.
						header.newOriginPosition = index;
						break;
					case 1:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.id = true;
						}
						else
						{
							header.id = false;
						}
						columns.Add(row[0]);
						header.idPosition = index;
						break;
					case 2:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.name = true;
						}
						else
						{
							header.name = false;
						}
						columns.Add(row[0]);
						header.namePosition = index;
						break;
					case 3:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.posNumber = true;
						}
						else
						{
							header.posNumber = false;
						}
						columns.Add(row[0]);
						header.posNumberPosition = index;
						break;
					case 4:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.prefix = true;
						}
						else
						{
							header.prefix = false;
						}
						columns.Add(row[0]);
						header.prefixPosition = index;
						break;
					case 5:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.startNumber = true;
						}
						else
						{
							header.startNumber = false;
						}
						columns.Add(row[0]);
						header.startNumberPosition = index;
						break;
					case 6:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.moved = true;
						}
						else
						{
							header.moved = false;
						}
						columns.Add(row[0]);
						header.movedPosition = index;
						break;
					case 7:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.changed = true;
						}
						else
						{
							header.changed = false;
						}
						columns.Add(row[0]);
						header.changedPosition = index;
						break;
					case 8:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.weldChanged = true;
						}
						else
						{
							header.weldChanged = false;
						}
						columns.Add(row[0]);
						header.weldChangedPosition = index;
						break;
					case 9:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.boltChanged = true;
						}
						else
						{
							header.boltChanged = false;
						}
						columns.Add(row[0]);
						header.boltChangedPosition = index;
						break;
					case 10:
						if (row[1] == ResourceLoader.GetSharedValue(37251))
						{
							header.assemblyCount = true;
						}
						else
						{
							header.assemblyCount = false;
						}
						columns.Add(row[0]);
						header.assemblyCountPosition = index;
						break;
				};
			}
		}
		catch
		{
			// The path in this message is built from its own shared suffix, not from the fileName
			// the loader resolved.
			string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(34459);
			columns.Clear();
			// Any exception while mapping discards every member set so far, because header is
			// replaced by a new one built from the cleared columns.
			header = new RevisionToolReport.AssemblyHeader(ref columns);
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Maps bolt rows onto header through a cached table of 31 entries. Unlike the assembly
	/// mapping, the flag is read from the fourth field. The length and tolerance rows also parse
	/// their decimals and keep their unit text.
	/// </summary>
	private void ApplyBoltHeader(ref RevisionToolReport.BoltHeader header, System.Collections.ArrayList rows, ref System.Collections.Generic.List<string> columns)
	{
		try
		{
			// Emptied first, so columns holds only names from this file.
			columns.Clear();
			for (int index = 0; index < rows.Count; index++)
			{
				System.Collections.Generic.List<string> row = rows[index] as System.Collections.Generic.List<string>;
				string key = row[0];
				if (key == null)
				{
					continue;
				}
				// Cached in the static LookupTables.CodeTable105. Key 9177 here also keys the
				// length case of the part table, and 26497 also keys the standard case of the weld
				// table.
				if (LookupTables.CodeTable105 == null)
				{
					System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(31);
					table.Add(ResourceLoader.GetSharedValue(8219), 0);
					table.Add(ResourceLoader.GetSharedValue(8216), 1);
					table.Add(ResourceLoader.GetSharedValue(26500), 2);
					table.Add(ResourceLoader.GetSharedValue(26497), 3);
					table.Add(ResourceLoader.GetSharedValue(26506), 4);
					table.Add(ResourceLoader.GetSharedValue(9177), 5);
					table.Add(ResourceLoader.GetSharedValue(26519), 6);
					table.Add(ResourceLoader.GetSharedValue(26526), 7);
					table.Add(ResourceLoader.GetSharedValue(26532), 8);
					table.Add(ResourceLoader.GetSharedValue(26542), 9);
					table.Add(ResourceLoader.GetSharedValue(26551), 10);
					table.Add(ResourceLoader.GetSharedValue(26438), 11);
					table.Add(ResourceLoader.GetSharedValue(26453), 12);
					table.Add(ResourceLoader.GetSharedValue(26457), 13);
					table.Add(ResourceLoader.GetSharedValue(26470), 14);
					table.Add(ResourceLoader.GetSharedValue(26479), 15);
					table.Add(ResourceLoader.GetSharedValue(26486), 16);
					table.Add(ResourceLoader.GetSharedValue(26493), 17);
					table.Add(ResourceLoader.GetSharedValue(26372), 18);
					table.Add(ResourceLoader.GetSharedValue(26371), 19);
					table.Add(ResourceLoader.GetSharedValue(26378), 20);
					table.Add(ResourceLoader.GetSharedValue(26387), 21);
					table.Add(ResourceLoader.GetSharedValue(26404), 22);
					table.Add(ResourceLoader.GetSharedValue(26402), 23);
					table.Add(ResourceLoader.GetSharedValue(26408), 24);
					table.Add(ResourceLoader.GetSharedValue(26424), 25);
					table.Add(ResourceLoader.GetSharedValue(26311), 26);
					table.Add(ResourceLoader.GetSharedValue(26318), 27);
					table.Add(ResourceLoader.GetSharedValue(26325), 28);
					table.Add(ResourceLoader.GetSharedValue(26332), 29);
					table.Add(ResourceLoader.GetSharedValue(26354), 30);
					LookupTables.CodeTable105 = table;
				}
				int column;
				// Unrecognised names are skipped without touching header or columns.
				if (!LookupTables.CodeTable105.TryGetValue(key, out column))
				{
					continue;
				}
				switch (column)
				{
					case 0:
						// Bolt rows keep the flag in row[3]. Only an exact match with shared value
						// 37251 sets true.
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.newOrigin = true;
						}
						else
						{
							header.newOrigin = false;
						}
						// These first cases store the position before adding the column name. The
						// order does not matter because the two writes are independent.
						header.newOriginPosition = index;
						columns.Add(row[0]);
						break;
					case 1:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.id = true;
						}
						else
						{
							header.id = false;
						}
						header.idPosition = index;
						columns.Add(row[0]);
						break;
					case 2:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.size = true;
						}
						else
						{
							header.size = false;
						}
						header.sizePosition = index;
						columns.Add(row[0]);
						break;
					case 3:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.standard = true;
						}
						else
						{
							header.standard = false;
						}
						header.standardPosition = index;
						columns.Add(row[0]);
						break;
					case 4:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.type = true;
						}
						else
						{
							header.type = false;
						}
						columns.Add(row[0]);
						header.typePosition = index;
						break;
					case 5:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.length = true;
						}
						else
						{
							header.length = false;
						}
						columns.Add(row[0]);
						header.lengthPosition = index;
						// int.Parse reads the decimals text with the current culture. An empty or
						// non-integer value throws FormatException after the flag, position and
						// column have already been set, and the catch below then resets the whole
						// header, not just this member.
						header.lengthDec = int.Parse(row[2]);
						// The unit text is stored as read, with its original case.
						header.lengthUnit = row[1];
						break;
					case 6:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.number = true;
						}
						else
						{
							header.number = false;
						}
						columns.Add(row[0]);
						header.numberPosition = index;
						break;
					case 7:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.shape = true;
						}
						else
						{
							header.shape = false;
						}
						columns.Add(row[0]);
						header.shapePosition = index;
						break;
					case 8:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.tolerance = true;
						}
						else
						{
							header.tolerance = false;
						}
						columns.Add(row[0]);
						header.tolerancePosition = index;
						// Tolerance follows the same pattern as length: its decimals must parse as
						// an integer, or the whole header is reset.
						header.toleranceDec = int.Parse(row[2]);
						header.toleranceUnit = row[1];
						break;
					case 9:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.holeType = true;
						}
						else
						{
							header.holeType = false;
						}
						columns.Add(row[0]);
						header.holeTypePosition = index;
						break;
					case 10:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.slottedHoleX = true;
						}
						else
						{
							header.slottedHoleX = false;
						}
						columns.Add(row[0]);
						header.slottedHoleXPosition = index;
						break;
					case 11:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.slottedHoleY = true;
						}
						else
						{
							header.slottedHoleY = false;
						}
						columns.Add(row[0]);
						header.slottedHoleYPosition = index;
						break;
					case 12:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.rotateSlots = true;
						}
						else
						{
							header.rotateSlots = false;
						}
						columns.Add(row[0]);
						header.rotateSlotsPosition = index;
						break;
					case 13:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.bolt = true;
						}
						else
						{
							header.bolt = false;
						}
						columns.Add(row[0]);
						header.boltPosition = index;
						break;
					case 14:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.washer1 = true;
						}
						else
						{
							header.washer1 = false;
						}
						columns.Add(row[0]);
						header.washer1Position = index;
						break;
					case 15:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.hole1 = true;
						}
						else
						{
							header.hole1 = false;
						}
						columns.Add(row[0]);
						header.hole1Position = index;
						break;
					case 16:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.hole2 = true;
						}
						else
						{
							header.hole2 = false;
						}
						columns.Add(row[0]);
						header.hole2Position = index;
						break;
					case 17:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.hole3 = true;
						}
						else
						{
							header.hole3 = false;
						}
						columns.Add(row[0]);
						header.hole3Position = index;
						break;
					case 18:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.hole4 = true;
						}
						else
						{
							header.hole4 = false;
						}
						columns.Add(row[0]);
						header.hole4Position = index;
						break;
					case 19:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.hole5 = true;
						}
						else
						{
							header.hole5 = false;
						}
						columns.Add(row[0]);
						header.hole5Position = index;
						break;
					case 20:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.washer2 = true;
						}
						else
						{
							header.washer2 = false;
						}
						columns.Add(row[0]);
						header.washer2Position = index;
						break;
					case 21:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.washer3 = true;
						}
						else
						{
							header.washer3 = false;
						}
						columns.Add(row[0]);
						header.washer3Position = index;
						break;
					case 22:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.nut1 = true;
						}
						else
						{
							header.nut1 = false;
						}
						columns.Add(row[0]);
						header.nut1Position = index;
						break;
					case 23:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.nut2 = true;
						}
						else
						{
							header.nut2 = false;
						}
						columns.Add(row[0]);
						header.nut2Position = index;
						break;
					case 24:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.partToBoldTo = true;
						}
						else
						{
							header.partToBoldTo = false;
						}
						columns.Add(row[0]);
						header.partToBoldToPosition = index;
						break;
					case 25:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.part1 = true;
						}
						else
						{
							header.part1 = false;
						}
						columns.Add(row[0]);
						header.part1Position = index;
						break;
					case 26:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.part2 = true;
						}
						else
						{
							header.part2 = false;
						}
						columns.Add(row[0]);
						header.part2Position = index;
						break;
					case 27:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.part3 = true;
						}
						else
						{
							header.part3 = false;
						}
						columns.Add(row[0]);
						header.part3Position = index;
						break;
					case 28:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.part4 = true;
						}
						else
						{
							header.part4 = false;
						}
						columns.Add(row[0]);
						header.part4Position = index;
						break;
					case 29:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.distanceBetweenBolt = true;
						}
						else
						{
							header.distanceBetweenBolt = false;
						}
						columns.Add(row[0]);
						header.distanceBetweenBoltPosition = index;
						break;
					case 30:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.movedBolts = true;
						}
						else
						{
							header.movedBolts = false;
						}
						columns.Add(row[0]);
						header.movedBoltsPosition = index;
						break;
				};
			}
		}
		catch
		{
			// Reports the same fixed path LoadBoltReport opened, rebuilt from the same shared
			// suffix.
			string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(34527);
			columns.Clear();
			// Replacing the header also discards the length and tolerance settings parsed before
			// the failure.
			header = new RevisionToolReport.BoltHeader(ref columns);
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Maps part rows onto header through a cached table of 19 entries, with the flag in the fourth
	/// field. The length, weight, volume and area rows also parse decimals from the third field and
	/// keep the unit from the second.
	/// </summary>
	private void ApplyPartHeader(ref RevisionToolReport.PartHeader header, System.Collections.ArrayList rows, ref System.Collections.Generic.List<string> columns)
	{
		try
		{
			// Emptied first, so columns holds only names recognised in this file.
			columns.Clear();
			for (int index = 0; index < rows.Count; index++)
			{
				System.Collections.Generic.List<string> row = rows[index] as System.Collections.Generic.List<string>;
				string key = row[0];
				if (key == null)
				{
					continue;
				}
				// Cached in the static LookupTables.CodeTable106 on first use and shared across
				// instances.
				if (LookupTables.CodeTable106 == null)
				{
					System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(19);
					table.Add(ResourceLoader.GetSharedValue(8219), 0);
					table.Add(ResourceLoader.GetSharedValue(8216), 1);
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
					LookupTables.CodeTable106 = table;
				}
				int column;
				if (!LookupTables.CodeTable106.TryGetValue(key, out column))
				{
					continue;
				}
				switch (column)
				{
					case 0:
						// Part rows, like bolt and weld rows, read the flag from row[3].
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.originNew = true;
						}
						else
						{
							header.originNew = false;
						}
						columns.Add(row[0]);
						header.originNewPosition = index;
						break;
					case 1:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.partsId = true;
						}
						else
						{
							header.partsId = false;
						}
						columns.Add(row[0]);
						header.partsIdPosition = index;
						break;
					case 2:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.partNumber = true;
						}
						else
						{
							header.partNumber = false;
						}
						columns.Add(row[0]);
						header.partNumberPosition = index;
						break;
					case 3:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.assemblyNumber = true;
						}
						else
						{
							header.assemblyNumber = false;
						}
						columns.Add(row[0]);
						header.assemblyNumberPosition = index;
						break;
					case 4:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.phase = true;
						}
						else
						{
							header.phase = false;
						}
						columns.Add(row[0]);
						header.phasePosition = index;
						break;
					case 5:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.profile = true;
						}
						else
						{
							header.profile = false;
						}
						columns.Add(row[0]);
						header.profilePosition = index;
						break;
					case 6:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.material = true;
						}
						else
						{
							header.material = false;
						}
						columns.Add(row[0]);
						header.materialPosition = index;
						break;
					case 7:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.length = true;
						}
						else
						{
							header.length = false;
						}
						columns.Add(row[0]);
						header.lengthPosition = index;
						// If this row's decimals field is empty, int.Parse throws, and every part
						// member set so far is lost to the reset in the catch.
						header.lengthDec = int.Parse(row[2]);
						header.lengthUnit = row[1];
						break;
					case 8:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weight = true;
						}
						else
						{
							header.weight = false;
						}
						columns.Add(row[0]);
						header.weightPosition = index;
						// Weight, volume and area repeat the length pattern. A row with decimals
						// "3" stores 3 in weightDec and its second field in weightUnit.
						header.weightDec = int.Parse(row[2]);
						header.weightUnit = row[1];
						break;
					case 9:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.volume = true;
						}
						else
						{
							header.volume = false;
						}
						columns.Add(row[0]);
						header.volumePosition = index;
						header.volumeDec = int.Parse(row[2]);
						header.volumeUnit = row[1];
						break;
					case 10:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.area = true;
						}
						else
						{
							header.area = false;
						}
						columns.Add(row[0]);
						header.areaPosition = index;
						header.areaDec = int.Parse(row[2]);
						header.areaUnit = row[1];
						break;
					case 11:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.name = true;
						}
						else
						{
							header.name = false;
						}
						columns.Add(row[0]);
						header.namePosition = index;
						break;
					case 12:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.finish = true;
						}
						else
						{
							header.finish = false;
						}
						columns.Add(row[0]);
						header.finishPosition = index;
						break;
					case 13:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.classNumber = true;
						}
						else
						{
							header.classNumber = false;
						}
						columns.Add(row[0]);
						header.classNumberPosition = index;
						break;
					case 14:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.referenceLine = true;
						}
						else
						{
							header.referenceLine = false;
						}
						columns.Add(row[0]);
						header.referenceLinePosition = index;
						break;
					case 15:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.geometryLocal = true;
						}
						else
						{
							header.geometryLocal = false;
						}
						columns.Add(row[0]);
						header.geometryLocalPosition = index;
						break;
					case 16:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.geometryGlobal = true;
						}
						else
						{
							header.geometryGlobal = false;
						}
						columns.Add(row[0]);
						header.geometryGlobalPosition = index;
						break;
					case 17:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.boltsChanged = true;
						}
						else
						{
							header.boltsChanged = false;
						}
						columns.Add(row[0]);
						header.boltsChangedPosition = index;
						break;
					case 18:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.partCount = true;
						}
						else
						{
							header.partCount = false;
						}
						columns.Add(row[0]);
						header.partCountPositin = index;
						break;
				};
			}
		}
		catch
		{
			// The path shown comes from a shared suffix and is independent of the fileName
			// LoadPartReport was given.
			string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(34482);
			columns.Clear();
			header = new RevisionToolReport.PartHeader(ref columns);
			// Uses the part-specific localized text, the same key LoadPartReport shows when the
			// file is absent.
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34537)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Maps weld rows onto header through a cached table of 44 entries. Each case sets a flag from
	/// the fourth field and a position, and only the two length rows also parse decimals and keep a
	/// unit.
	/// </summary>
	private void ApplyWeldHeader(ref RevisionToolReport.WeldHeader header, System.Collections.ArrayList rows, ref System.Collections.Generic.List<string> columns)
	{
		try
		{
			// Emptied first, so columns holds only the recognised weld names, in file order.
			columns.Clear();
			for (int index = 0; index < rows.Count; index++)
			{
				System.Collections.Generic.List<string> row = rows[index] as System.Collections.Generic.List<string>;
				string key = row[0];
				if (key == null)
				{
					continue;
				}
				// Stored in the static LookupTables.CodeTable107 once built. Its key for case 2 is
				// the shared string the other tables use for their case 0.
				if (LookupTables.CodeTable107 == null)
				{
					System.Collections.Generic.Dictionary<string, int> table = new System.Collections.Generic.Dictionary<string, int>(44);
					table.Add(ResourceLoader.GetSharedValue(26715), 0);
					table.Add(ResourceLoader.GetSharedValue(26733), 1);
					table.Add(ResourceLoader.GetSharedValue(8219), 2);
					table.Add(ResourceLoader.GetSharedValue(26741), 3);
					table.Add(ResourceLoader.GetSharedValue(26751), 4);
					table.Add(ResourceLoader.GetSharedValue(26627), 5);
					table.Add(ResourceLoader.GetSharedValue(26647), 6);
					table.Add(ResourceLoader.GetSharedValue(26651), 7);
					table.Add(ResourceLoader.GetSharedValue(26678), 8);
					table.Add(ResourceLoader.GetSharedValue(27588), 9);
					table.Add(ResourceLoader.GetSharedValue(27594), 10);
					table.Add(ResourceLoader.GetSharedValue(27617), 11);
					table.Add(ResourceLoader.GetSharedValue(27640), 12);
					table.Add(ResourceLoader.GetSharedValue(27537), 13);
					table.Add(ResourceLoader.GetSharedValue(27567), 14);
					table.Add(ResourceLoader.GetSharedValue(27578), 15);
					table.Add(ResourceLoader.GetSharedValue(27471), 16);
					table.Add(ResourceLoader.GetSharedValue(27484), 17);
					table.Add(ResourceLoader.GetSharedValue(27489), 18);
					table.Add(ResourceLoader.GetSharedValue(27510), 19);
					table.Add(ResourceLoader.GetSharedValue(27397), 20);
					table.Add(ResourceLoader.GetSharedValue(27409), 21);
					table.Add(ResourceLoader.GetSharedValue(27424), 22);
					table.Add(ResourceLoader.GetSharedValue(27444), 23);
					table.Add(ResourceLoader.GetSharedValue(27448), 24);
					table.Add(ResourceLoader.GetSharedValue(27342), 25);
					table.Add(ResourceLoader.GetSharedValue(27352), 26);
					table.Add(ResourceLoader.GetSharedValue(27370), 27);
					table.Add(ResourceLoader.GetSharedValue(27390), 28);
					table.Add(ResourceLoader.GetSharedValue(27277), 29);
					table.Add(ResourceLoader.GetSharedValue(27293), 30);
					table.Add(ResourceLoader.GetSharedValue(27309), 31);
					table.Add(ResourceLoader.GetSharedValue(27320), 32);
					table.Add(ResourceLoader.GetSharedValue(27211), 33);
					table.Add(ResourceLoader.GetSharedValue(27229), 34);
					table.Add(ResourceLoader.GetSharedValue(27232), 35);
					table.Add(ResourceLoader.GetSharedValue(26497), 36);
					table.Add(ResourceLoader.GetSharedValue(27243), 37);
					table.Add(ResourceLoader.GetSharedValue(27262), 38);
					table.Add(ResourceLoader.GetSharedValue(27137), 39);
					table.Add(ResourceLoader.GetSharedValue(27157), 40);
					table.Add(ResourceLoader.GetSharedValue(27168), 41);
					table.Add(ResourceLoader.GetSharedValue(27196), 42);
					table.Add(ResourceLoader.GetSharedValue(28111), 43);
					LookupTables.CodeTable107 = table;
				}
				int column;
				if (!LookupTables.CodeTable107.TryGetValue(key, out column))
				{
					continue;
				}
				switch (column)
				{
					case 0:
						// Weld cases store the position before adding the column name. The flag
						// still needs an exact match with shared value 37251.
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_GUID = true;
						}
						else
						{
							header.weld_GUID = false;
						}
						header.weld_GUIDPosition = index;
						columns.Add(row[0]);
						break;
					case 1:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_ID = true;
						}
						else
						{
							header.weld_ID = false;
						}
						header.weld_IDPosition = index;
						columns.Add(row[0]);
						break;
					case 2:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.origin_New = true;
						}
						else
						{
							header.origin_New = false;
						}
						header.origin_NewPosition = index;
						columns.Add(row[0]);
						break;
					case 3:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_Type = true;
						}
						else
						{
							header.weld_Type = false;
						}
						header.weld_TypePosition = index;
						columns.Add(row[0]);
						break;
					case 4:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.angle_Above = true;
						}
						else
						{
							header.angle_Above = false;
						}
						header.angle_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 5:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.angle_Below = true;
						}
						else
						{
							header.angle_Below = false;
						}
						header.angle_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 6:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.around_Weld = true;
						}
						else
						{
							header.around_Weld = false;
						}
						header.around_WeldPosition = index;
						columns.Add(row[0]);
						break;
					case 7:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.connect_Assemblies = true;
						}
						else
						{
							header.connect_Assemblies = false;
						}
						header.connect_AssembliesPosition = index;
						columns.Add(row[0]);
						break;
					case 8:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.contour_Above = true;
						}
						else
						{
							header.contour_Above = false;
						}
						header.contour_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 9:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.contour_Below = true;
						}
						else
						{
							header.contour_Below = false;
						}
						header.contour_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 10:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.effective_Throat_Above = true;
						}
						else
						{
							header.effective_Throat_Above = false;
						}
						header.effective_Throat_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 11:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.effective_Throat_Below = true;
						}
						else
						{
							header.effective_Throat_Below = false;
						}
						header.effective_Throat_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 12:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.electrode_Classification = true;
						}
						else
						{
							header.electrode_Classification = false;
						}
						header.electrode_ClassificationPosition = index;
						columns.Add(row[0]);
						break;
					case 13:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.electrode_Coefficient = true;
						}
						else
						{
							header.electrode_Coefficient = false;
						}
						header.electrode_CoefficientPosition = index;
						columns.Add(row[0]);
						break;
					case 14:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.electrode_Strength = true;
						}
						else
						{
							header.electrode_Strength = false;
						}
						header.electrode_StrengthPosition = index;
						columns.Add(row[0]);
						break;
					case 15:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.finish_Above = true;
						}
						else
						{
							header.finish_Above = false;
						}
						header.finish_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 16:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.finish_Below = true;
						}
						else
						{
							header.finish_Below = false;
						}
						header.finish_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 17:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.length_Above = true;
						}
						else
						{
							header.length_Above = false;
						}
						header.length_AbovePosition = index;
						columns.Add(row[0]);
						// The decimals for the above length must be an integer; otherwise the
						// catch below replaces the header and empties columns.
						header.length_AboveDec = int.Parse(row[2]);
						header.length_AboveUnit = row[1];
						break;
					case 18:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.length_Below = true;
						}
						else
						{
							header.length_Below = false;
						}
						header.length_BelowPosition = index;
						columns.Add(row[0]);
						// The same rule applies to the below length, parsed separately, so the two
						// rows may use different units and decimals.
						header.length_BelowDec = int.Parse(row[2]);
						header.length_BelowUnit = row[1];
						break;
					case 19:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.main_Object_ID = true;
						}
						else
						{
							header.main_Object_ID = false;
						}
						header.main_Object_IDPosition = index;
						columns.Add(row[0]);
						break;
					case 20:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.secondary_Object_ID = true;
						}
						else
						{
							header.secondary_Object_ID = false;
						}
						header.secondary_Object_IDPosition = index;
						columns.Add(row[0]);
						break;
					case 21:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.ndt_Inspection = true;
						}
						else
						{
							header.ndt_Inspection = false;
						}
						header.ndt_InspectionPosition = index;
						columns.Add(row[0]);
						break;
					case 22:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.pitch_Above = true;
						}
						else
						{
							header.pitch_Above = false;
						}
						header.pitch_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 23:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.pitch_Below = true;
						}
						else
						{
							header.pitch_Below = false;
						}
						header.pitch_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 24:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.position_Weld = true;
						}
						else
						{
							header.position_Weld = false;
						}
						header.position_WeldPosition = index;
						columns.Add(row[0]);
						break;
					case 25:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.prefix_Above_Line = true;
						}
						else
						{
							header.prefix_Above_Line = false;
						}
						header.prefix_Above_LinePosition = index;
						columns.Add(row[0]);
						break;
					case 26:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.prefix_Below_Line = true;
						}
						else
						{
							header.prefix_Below_Line = false;
						}
						header.prefix_Below_LinePosition = index;
						columns.Add(row[0]);
						break;
					case 27:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.proces_Type = true;
						}
						else
						{
							header.proces_Type = false;
						}
						header.proces_TypePosition = index;
						columns.Add(row[0]);
						break;
					case 28:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.reference_Text = true;
						}
						else
						{
							header.reference_Text = false;
						}
						header.reference_TextPosition = index;
						columns.Add(row[0]);
						break;
					case 29:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.root_Face_Above = true;
						}
						else
						{
							header.root_Face_Above = false;
						}
						header.root_Face_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 30:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.root_Face_Below = true;
						}
						else
						{
							header.root_Face_Below = false;
						}
						header.root_Face_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 31:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.root_Opening_Above = true;
						}
						else
						{
							header.root_Opening_Above = false;
						}
						header.root_Opening_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 32:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.root_Opening_Below = true;
						}
						else
						{
							header.root_Opening_Below = false;
						}
						header.root_Opening_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 33:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.shop_Weld = true;
						}
						else
						{
							header.shop_Weld = false;
						}
						header.shop_WeldPosition = index;
						columns.Add(row[0]);
						break;
					case 34:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.size_Above = true;
						}
						else
						{
							header.size_Above = false;
						}
						header.size_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 35:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.size_Below = true;
						}
						else
						{
							header.size_Below = false;
						}
						header.size_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 36:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.standard = true;
						}
						else
						{
							header.standard = false;
						}
						header.standardPosition = index;
						columns.Add(row[0]);
						break;
					case 37:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.type_Above = true;
						}
						else
						{
							header.type_Above = false;
						}
						header.type_AbovePosition = index;
						columns.Add(row[0]);
						break;
					case 38:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.type_Below = true;
						}
						else
						{
							header.type_Below = false;
						}
						header.type_BelowPosition = index;
						columns.Add(row[0]);
						break;
					case 39:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_Number = true;
						}
						else
						{
							header.weld_Number = false;
						}
						header.weld_NumberPosition = index;
						columns.Add(row[0]);
						break;
					case 40:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_Number_Prefix = true;
						}
						else
						{
							header.weld_Number_Prefix = false;
						}
						header.weld_Number_PrefixPosition = index;
						columns.Add(row[0]);
						break;
					case 41:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_Changed_Global = true;
						}
						else
						{
							header.weld_Changed_Global = false;
						}
						header.weld_Changed_GlobalPosition = index;
						columns.Add(row[0]);
						break;
					case 42:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.weld_Changed_Local = true;
						}
						else
						{
							header.weld_Changed_Local = false;
						}
						header.weld_Changed_LocalPosition = index;
						columns.Add(row[0]);
						break;
					case 43:
						if (row[3] == ResourceLoader.GetSharedValue(37251))
						{
							header.total_Points = true;
						}
						else
						{
							header.total_Points = false;
						}
						header.total_PointsPosition = index;
						columns.Add(row[0]);
						break;
				};
			}
		}
		catch
		{
			// Shares its fixed suffix with LoadWeldReport, so the message names the same file.
			string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ResourceLoader.GetSharedValue(34441);
			columns.Clear();
			header = new RevisionToolReport.WeldHeader(ref columns);
			System.Windows.Forms.MessageBox.Show(Form, Form.Localization.GetText(ResourceLoader.GetSharedValue(34605)) + ResourceLoader.GetSharedValue(6305) + path + ResourceLoader.GetSharedValue(6305) + Form.Localization.GetText(ResourceLoader.GetSharedValue(34500)), ResourceLoader.GetSharedValue(5770), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Trims leading and trailing whitespace, then scans for a two-character shared pattern and
	/// deletes the first character of each match. The position advances only when there is no
	/// match, so after a deletion the same spot is tested again and overlapping matches keep
	/// collapsing until none remains there. Text shorter than two characters after trimming is
	/// returned as is. A null text throws NullReferenceException, which the loaders' catch handles.
	/// </summary>
	private string TrimAndCollapse(ref string text)
	{
		int position = 0;
		// Writing the trimmed text back to the ref parameter changes the caller's variable even
		// before the return value is assigned.
		text = text.Trim();
		// Stopping at Length - 1 keeps Substring(position, 2) inside the string. The bound is
		// recomputed on every pass because each deletion shortens the text.
		while (position < text.Length - 1)
		{
			// The shared value is fetched on every iteration, and the comparison is ordinal and
			// case-sensitive.
			if (text.Substring(position, 2) == ResourceLoader.GetSharedValue(4206))
			{
				// Removing one character reduces a matching pair to its second character. Each
				// pass either shortens the string or moves position forward, so the loop always
				// ends.
				text = text.Remove(position, 1);
			}
			else
			{
				position++;
			}
		}
		return text;
	}

	/// <summary>
	/// Runs the same scan-and-delete pass as TrimAndCollapse, but with a different shared pattern
	/// and no trimming. The loaders call it second, so it sees text the first pass has already
	/// changed.
	/// </summary>
	private string CollapseSeparators(ref string text)
	{
		int position = 0;
		while (position < text.Length - 1)
		{
			// A match removes its first character and position stays put, so runs of matching
			// pairs collapse one step at a time.
			if (text.Substring(position, 2) == ResourceLoader.GetSharedValue(34380))
			{
				text = text.Remove(position, 1);
			}
			else
			{
				position++;
			}
		}
		return text;
	}

	/// <summary>
	/// Shows a message box owned by Form on the form's own thread. When called from another thread,
	/// it re-invokes itself through Invoke, which blocks the caller until the box is closed, and
	/// then returns without showing a second box.
	/// </summary>
	private void ShowMessage(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Asterisk)
	{
		if (Form.InvokeRequired)
		{
			// The delegate wraps this same method, so on the UI thread InvokeRequired is false and
			// the recursive call shows the box.
			Form.Invoke(new MessageBoxDelegate(ShowMessage), text, caption, buttons, icon);
			return;
		}
		// Reached only on the form's thread, where the form can own the dialog.
		System.Windows.Forms.MessageBox.Show(Form, text, caption, buttons, icon);
	}

	/// <summary>
	/// Its signature matches ShowMessage, so the method group converts to it. All four arguments
	/// are passed to Invoke explicitly, so the default on ico is never used there.
	/// </summary>
	private delegate void MessageBoxDelegate(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon ico = System.Windows.Forms.MessageBoxIcon.Asterisk);

	/// <summary>
	/// Carries the loader and a form slot between threads. CopyFormFromOwner is run through
	/// Form.Invoke, so the read of Form happens on the form's thread.
	/// </summary>
	private sealed class ActionContext
	{
		public ActionContext()
		{
		}

		/// <summary>
		/// Starts null and is set either directly or by CopyFormFromOwner.
		/// </summary>
		public RevisionReportForm2 Form;

		/// <summary>
		/// Must be set before CopyFormFromOwner runs; otherwise reading Owner.Form throws.
		/// </summary>
		public ReportLoader Owner;

		/// <summary>
		/// Takes no arguments and returns nothing, which fits MethodInvoker, so it can be cast and
		/// passed to Form.Invoke.
		/// </summary>
		public void CopyFormFromOwner()
		{
			Form = Owner.Form;
		}
	}
}
