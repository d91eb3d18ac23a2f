/*
 * Loads association rows from the model's SQLite revision database and exports a per-assembly text
 * report for two revisions chosen in CompareListBox and AssemblyListBox. LoadAssociations runs
 * three queries on the shared Connection and hands each (id, name, revision) triple to one of
 * three Add*Item methods. Those methods group triples by name into the parallel lists names and
 * reports, and gather ids into objectIds and ExportData2.ObjectIds09. ExportReport opens
 * Connection, resets the row collections and loads the column configuration. It optionally writes
 * a UTF-8 preamble and WriteHeaderLines output, then runs a fixed chain of writers for each entry
 * in Assemblies before closing the file and the connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SQLite;

using System.IO;
using System.Text;
using CarlosAg.ExcelXmlWriter;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

using TSM = Tekla.Structures.Model;

internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
  /// <summary>
  /// Uses the open Connection field, so it must run while Connection is open. The selected indexes
  /// of CompareListBox and AssemblyListBox are used directly as positions in revisionIds, so the
  /// list box items must line up with that list. Results are merged into the caller's lists, and
  /// names[i] always stays the title of reports[i].
  /// </summary>
  private void LoadAssociations(List<int> revisionIds, ref List<int> objectIds, ref List<ReportData> reports, ref List<string> names)
  {
    // The compare revision id is spliced into this SQL text six times and the assembly revision id
    // once, as plain integers between shared-value fragments.
    SQLiteCommand primaryCommand = new SQLiteCommand();
    primaryCommand.Connection = Connection;
    primaryCommand.CommandText = ResourceLoader.GetSharedValue(19996) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(29487) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(29380) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(29394) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(29313) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(29360) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(7314) + revisionIds[GetSelectedIndex(AssemblyListBox)] + ResourceLoader.GetSharedValue(29307);
    // Takes the assembly revision id first and the compare revision id second.
    SQLiteCommand tertiaryCommand = new SQLiteCommand();
    tertiaryCommand.Connection = Connection;
    tertiaryCommand.CommandText = ResourceLoader.GetSharedValue(30632) + revisionIds[GetSelectedIndex(AssemblyListBox)] + ResourceLoader.GetSharedValue(13898) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(261);
    // The compare revision id appears eleven times and the assembly revision id only at the end.
    SQLiteCommand secondaryCommand = new SQLiteCommand();
    secondaryCommand.Connection = Connection;
    secondaryCommand.CommandText = ResourceLoader.GetSharedValue(30632) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(30901) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(30787) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(30834) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(30753) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31696) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31623) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31670) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31589) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31508) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31547) + revisionIds[GetSelectedIndex(CompareListBox)] + ResourceLoader.GetSharedValue(31466) + revisionIds[GetSelectedIndex(AssemblyListBox)] + ResourceLoader.GetSharedValue(261);
    try
    {
      // Each row carries up to five triples, in columns 0–2, 3–5, 6–8, 9–11 and 12–14, each laid
      // out as object id, name and revision. Every triple is checked and added on its own, so one
      // row can add up to five items.
      SQLiteDataReader reader = primaryCommand.ExecuteReader();
      while (reader.Read())
      {
        // A triple is skipped when its id cell's text equals shared value 24425. For example, a
        // row whose columns 3, 6, 9 and 12 hold that value adds only the first triple.
        if (reader[0].ToString() != ResourceLoader.GetSharedValue(24425))
        {
          if (reader[0].ToString() != null)
          {
            // int.Parse throws on a non-numeric id or revision. The catch below then ends all
            // loading and sets partsLoadFailed, so LoadReportData stops.
            int objectId = int.Parse(reader[0].ToString());
            string name = reader[1].ToString();
            int revision = int.Parse(reader[2].ToString());
            // Primary triples are merged first, so later secondary and tertiary triples with the
            // same name find an existing report.
            AddPrimaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
          }
        }
        
        if (reader[3].ToString() != ResourceLoader.GetSharedValue(24425) && reader[3].ToString() != null)
        {
          int objectId = int.Parse(reader[3].ToString());
          string name = reader[4].ToString();
          int revision = int.Parse(reader[5].ToString());
          AddPrimaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[6].ToString() != ResourceLoader.GetSharedValue(24425) && reader[6].ToString() != null)
        {
          int objectId = int.Parse(reader[6].ToString());
          string name = reader[7].ToString();
          int revision = int.Parse(reader[8].ToString());
          AddPrimaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[9].ToString() != ResourceLoader.GetSharedValue(24425) && reader[9].ToString() != null)
        {
          int objectId = int.Parse(reader[9].ToString());
          string name = reader[10].ToString();
          int revision = int.Parse(reader[11].ToString());
          AddPrimaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[12].ToString() != ResourceLoader.GetSharedValue(24425) && reader[12].ToString() != null)
        {
          int objectId = int.Parse(reader[12].ToString());
          string name = reader[13].ToString();
          int revision = int.Parse(reader[14].ToString());
          AddPrimaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
      }
      reader.Close();
      // The tertiary query is read before the secondary one. Both add methods skip ids already
      // held in a report's RowIds or TopIds, so the order decides which triples get in when their
      // names match.
      reader = tertiaryCommand.ExecuteReader();
      while (reader.Read())
      {
        if (reader[0].ToString() != ResourceLoader.GetSharedValue(24425) && reader[0].ToString() != null)
        {
          int objectId = int.Parse(reader[0].ToString());
          string name = reader[1].ToString();
          int revision = int.Parse(reader[2].ToString());
          AddTertiaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[3].ToString() != ResourceLoader.GetSharedValue(24425) && reader[3].ToString() != null)
        {
          int objectId = int.Parse(reader[3].ToString());
          string name = reader[4].ToString();
          int revision = int.Parse(reader[5].ToString());
          AddTertiaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[6].ToString() != ResourceLoader.GetSharedValue(24425) && reader[6].ToString() != null)
        {
          int objectId = int.Parse(reader[6].ToString());
          string name = reader[7].ToString();
          int revision = int.Parse(reader[8].ToString());
          AddTertiaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[9].ToString() != ResourceLoader.GetSharedValue(24425) && reader[9].ToString() != null)
        {
          int objectId = int.Parse(reader[9].ToString());
          string name = reader[10].ToString();
          int revision = int.Parse(reader[11].ToString());
          AddTertiaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[12].ToString() != ResourceLoader.GetSharedValue(24425) && reader[12].ToString() != null)
        {
          int objectId = int.Parse(reader[12].ToString());
          string name = reader[13].ToString();
          int revision = int.Parse(reader[14].ToString());
          AddTertiaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
      }
      reader.Close();
      // The secondary query is read last, reusing the same reader variable after the previous
      // reader is closed.
      reader = secondaryCommand.ExecuteReader();
      while (reader.Read())
      {
        if (reader[0].ToString() != ResourceLoader.GetSharedValue(24425) && reader[0].ToString() != null)
        {
          int objectId = int.Parse(reader[0].ToString());
          string name = reader[1].ToString();
          int revision = int.Parse(reader[2].ToString());
          AddSecondaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[3].ToString() != ResourceLoader.GetSharedValue(24425) && reader[3].ToString() != null)
        {
          int objectId = int.Parse(reader[3].ToString());
          string name = reader[4].ToString();
          int revision = int.Parse(reader[5].ToString());
          AddSecondaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[6].ToString() != ResourceLoader.GetSharedValue(24425) && reader[6].ToString() != null)
        {
          int objectId = int.Parse(reader[6].ToString());
          string name = reader[7].ToString();
          int revision = int.Parse(reader[8].ToString());
          AddSecondaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[9].ToString() != ResourceLoader.GetSharedValue(24425) && reader[9].ToString() != null)
        {
          int objectId = int.Parse(reader[9].ToString());
          string name = reader[10].ToString();
          int revision = int.Parse(reader[11].ToString());
          AddSecondaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
        
        if (reader[12].ToString() != ResourceLoader.GetSharedValue(24425) && reader[12].ToString() != null)
        {
          int objectId = int.Parse(reader[12].ToString());
          string name = reader[13].ToString();
          int revision = int.Parse(reader[14].ToString());
          AddSecondaryItem(objectId, name, revision, ref reports, ref names, ref objectIds);
        }
      }
      reader.Close();
    }
    catch
    {
      partsLoadFailed = true;
    }
  }
  /// <summary>
  /// Merges one triple into the report whose Title equals name, or creates a new report. Unlike the
  /// other two add methods, an existing report always takes the id here, whatever its RowIds and
  /// TopIds hold.
  /// </summary>
  private void AddPrimaryItem(int objectId, string name, int revision, ref List<ReportData> reports, ref List<string> names, ref List<int> objectIds)
  {
    // Every id passed in reaches ExportData2.ObjectIds09, with duplicates skipped, before any
    // grouping happens.
    if (!ExportData2.ObjectIds09.Contains(objectId))
    {
      ExportData2.ObjectIds09.Add(objectId);
    }
    
    if (names.Contains(name))
    {
      // Finds the same position that names.Contains matched, using ordinal string equality.
      // Because names and reports are appended together, this index is also the report's index.
      int index = names.FindIndex((string item) => { return item == name; });
      ReportData report = reports[index];
      if (!report.LeftIds.Contains(objectId))
      {
        report.LeftIds.Add(objectId);
      }
      
      // A revision of -1 is not recorded. RightIds, unlike LeftIds, is not checked for duplicates:
      // two calls with id 17 and revision 3 leave one 17 in LeftIds and two 3s in RightIds.
      if (revision != -1)
      {
        report.RightIds.Add(revision);
      }
      
      if (!objectIds.Contains(objectId))
      {
        objectIds.Add(objectId);
      }
      
      // Stores the report back at the same index, so the change holds whether ReportData is a
      // value type or a reference type.
      reports[index] = report;
    }
    else
    {
      // Example: with names ["A"], a call with (17, "B", 2) gives a report titled "B" with LeftIds
      // [17] and RightIds [2], and names becomes ["A","B"] with the report at index 1.
      ReportData report = new ReportData();
      report.Title = name;
      names.Add(name);
      report.LeftIds.Add(objectId);
      if (revision != -1)
      {
        report.RightIds.Add(revision);
      }
      
      if (!objectIds.Contains(objectId))
      {
        objectIds.Add(objectId);
      }
      ReportData added = report;
      reports.Add(added);
    }
  }
  /// <summary>
  /// Same merge as AddPrimaryItem, except that an existing report with this name is left untouched
  /// when the id is already in its RowIds or TopIds. The id is still added to
  /// ExportData2.ObjectIds09 in that case.
  /// </summary>
  private void AddSecondaryItem(int objectId, string name, int revision, ref List<ReportData> reports, ref List<string> names, ref List<int> objectIds)
  {
    if (!ExportData2.ObjectIds09.Contains(objectId))
    {
      ExportData2.ObjectIds09.Add(objectId);
    }
    
    if (names.Contains(name))
    {
      int index = names.FindIndex((string item) => { return item == name; });
      ReportData report = reports[index];
      
      // Both guards must pass before LeftIds, RightIds and objectIds change. When either one
      // fails, nothing is written back to reports.
      if (!report.RowIds.Contains(objectId))
      {
        if (!report.TopIds.Contains(objectId))
        {
          if (!report.LeftIds.Contains(objectId))
          {
            report.LeftIds.Add(objectId);
          }
          
          if (revision != -1)
          {
            report.RightIds.Add(revision);
          }
          
          if (!objectIds.Contains(objectId))
          {
            objectIds.Add(objectId);
          }
          
          reports[index] = report;
        }
        
      }
      
    }
    else
    {
      // A name seen for the first time always creates a report, with no RowIds or TopIds check.
      ReportData report = new ReportData();
      report.Title = name;
      names.Add(name);
      report.LeftIds.Add(objectId);
      if (revision != -1)
      {
        report.RightIds.Add(revision);
      }
      
      if (!objectIds.Contains(objectId))
      {
        objectIds.Add(objectId);
      }
      ReportData added = report;
      reports.Add(added);
    }
  }
  /// <summary>
  /// Same body as AddSecondaryItem: it adds to ObjectIds09, skips ids found in RowIds or TopIds for
  /// known names, and creates a report for new names. Only the query it serves differs.
  /// </summary>
  private void AddTertiaryItem(int objectId, string name, int revision, ref List<ReportData> reports, ref List<string> names, ref List<int> objectIds)
  {
    if (!ExportData2.ObjectIds09.Contains(objectId))
    {
      ExportData2.ObjectIds09.Add(objectId);
    }
    
    if (names.Contains(name))
    {
      int index = names.FindIndex((string item) => { return item == name; });
      ReportData report = reports[index];
      
      if (!report.RowIds.Contains(objectId))
      {
        if (!report.TopIds.Contains(objectId))
        {
          if (!report.LeftIds.Contains(objectId))
          {
            report.LeftIds.Add(objectId);
          }
          
          if (revision != -1)
          {
            report.RightIds.Add(revision);
          }
          
          if (!objectIds.Contains(objectId))
          {
            objectIds.Add(objectId);
          }
          
          reports[index] = report;
        }
        
      }
      
    }
    else
    {
      ReportData report = new ReportData();
      report.Title = name;
      names.Add(name);
      report.LeftIds.Add(objectId);
      if (revision != -1)
      {
        report.RightIds.Add(revision);
      }
      
      if (!objectIds.Contains(objectId))
      {
        objectIds.Add(objectId);
      }
      ReportData added = report;
      reports.Add(added);
    }
  }
  /// <summary>
  /// Writes a localized title line, then one header line. Entries from columns are appended in list
  /// order, each as a localized label plus the separator from shared value 8435. A label is added
  /// only when its flag on header is set.
  /// </summary>
  private void WriteHeaderLines(ref StreamWriter writer, RevisionToolReport.AssemblyHeader header, List<string> columns)
  {
    // titleWriter refers to the same writer object, so both lines go to one stream in this order.
    StreamWriter titleWriter = writer;
    string title = base.Localization.GetText(ResourceLoader.GetSharedValue(9646));
    titleWriter.WriteLine(title);
    // The header line starts from shared value 24425, the same value LoadAssociations uses to skip
    // cells.
    string line = ResourceLoader.GetSharedValue(24425);
    for (int s = 0; s < columns.Count; s++)
    {
      string columnName;
      if ((columnName = columns[s]) != null)
      {
        // The name-to-code table is built on the first call and cached in
        // LookupTables.CodeTable061, so later calls reuse it. It holds eleven names mapped to
        // codes 0 through 10.
        Dictionary<string, int> dictionary = LookupTables.CodeTable061;
        if (dictionary == null)
        {
          dictionary = new Dictionary<string, int>(11)
          {
            {
              ResourceLoader.GetSharedValue(8216),
              0
            },

            {
              ResourceLoader.GetSharedValue(8219),
              1
            },

            {
              ResourceLoader.GetSharedValue(9542),
              2
            },

            {
              ResourceLoader.GetSharedValue(9556),
              3
            },

            {
              ResourceLoader.GetSharedValue(9567),
              4
            },

            {
              ResourceLoader.GetSharedValue(9574),
              5
            },

            {
              ResourceLoader.GetSharedValue(9579),
              6
            },

            {
              ResourceLoader.GetSharedValue(9594),
              7
            },

            {
              ResourceLoader.GetSharedValue(9487),
              8
            },

            {
              ResourceLoader.GetSharedValue(31309),
              9
            },

            {
              ResourceLoader.GetSharedValue(31314),
              10
            }
          };
          LookupTables.CodeTable061 = dictionary;
        }
        int columnCode;
        // Null column names and names missing from the table add nothing to the line.
        if (dictionary.TryGetValue(columnName, out columnCode))
        {
          switch (columnCode)
          {
            case 0:
              if (header.id)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(8985)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 1:
              if (header.newOrigin)
              {
                // Code 1 appends only the separator, with no label, so that column keeps its place
                // in the line.
                line += ResourceLoader.GetSharedValue(8435);
              }
              break;
            case 2:
              if (header.name)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(8833)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 3:
              if (header.posNumber)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(9500)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 4:
              if (header.prefix)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(9516)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 5:
              if (header.startNumber)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(9520)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 6:
              if (header.moved)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(9410)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 7:
              if (header.changed)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(8805)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 8:
              if (header.weldChanged)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(9429)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 9:
              if (header.boltChanged)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(31329)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
            case 10:
              if (header.assemblyCount)
              {
                line = string.Concat(new string[]
                {
                  line,
                  base.Localization.GetText(ResourceLoader.GetSharedValue(31356)),
                  ResourceLoader.GetSharedValue(8435)
                });
              }
              break;
          }
        }
      }
    }
    // The whole header goes out as one line after every column has been checked. With no columns
    // set, only the starting value is written.
    writer.WriteLine(line);
  }
  /// <summary>
  /// Owns Connection for the length of the export: it opens it here and closes it at the end. When
  /// writeToFile is false, no file is created, and the assembly loop still runs every writer with a
  /// null streamWriter.
  /// </summary>
  private void ExportReport(string reportPath, string databaseName, bool writeToFile)
  {
    string modelPath = Model.GetInfo().ModelPath;
    string modelName = Model.GetInfo().ModelName;
    // Keeps the model name up to its first '.', so "Bridge.db1" becomes "Bridge". That base name
    // is used in the database path and in the preamble.
    string modelBaseName = modelName.Split(new char[]
    {
      '.'
    })[0];
    // The connection string is built from the model path and the base name, joined by shared-value
    // fragments.
    Connection = new SQLiteConnection(ResourceLoader.GetSharedValue(12616) + modelPath + ResourceLoader.GetSharedValue(5600) + modelBaseName + ResourceLoader.GetSharedValue(12637));
    SQLiteConnection connection = Connection;
    connection.Open();
    // These collections and PendingRows are replaced on every export, so no rows carry over from
    // an earlier run.
    ResultRows = new List<ItemCollections>();
    PreviousAltRows = new List<ItemCollections>();
    FirstSummaries = new List<ItemCollections>();
    List<string> columns = new List<string>();
    // The constructor fills columns through ref. The loader then fills header and columns again,
    // using shared value 31240.
    RevisionToolReport.AssemblyHeader header = new RevisionToolReport.AssemblyHeader(ref columns);
    ReportLoader loader = new ReportLoader(this);
    loader.LoadAssemblyReport(ref header, ref columns, ResourceLoader.GetSharedValue(31240));
    PendingRows = new ArrayList();
    List<int> revisionIds = new List<int>();
    // ReadIdList fills revisionIds, which every writer in the loop receives.
    ReadIdList(ref revisionIds);
    StreamWriter streamWriter = null;
    if (writeToFile)
    {
      // FileMode.Create truncates any existing file at reportPath. This runs outside the try, so
      // an error opening the file goes to the caller.
      FileStream fileStream = new FileStream(reportPath, FileMode.Create, FileAccess.Write);
      streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
      streamWriter.WriteLine();
      streamWriter.WriteLine(string.Concat(new string[]
      {
        base.Localization.GetText(ResourceLoader.GetSharedValue(9613)),
        ResourceLoader.GetSharedValue(8417),
        base.Localization.GetText(ResourceLoader.GetSharedValue(8425)),
        ResourceLoader.GetSharedValue(8435),
        DateTime.Now.Date.ToString(ResourceLoader.GetSharedValue(8445))
      }));
      streamWriter.WriteLine(string.Concat(new string[]
      {
        base.Localization.GetText(ResourceLoader.GetSharedValue(8320)),
        ResourceLoader.GetSharedValue(8331),
        Model.GetInfo().ModelName.Split(new char[]
        {
          '.'
        })[0],
        ResourceLoader.GetSharedValue(8343),
        base.Localization.GetText(ResourceLoader.GetSharedValue(8349)),
        ResourceLoader.GetSharedValue(8435),
        DateTime.Now.ToString(ResourceLoader.GetSharedValue(8359))
      }));
      streamWriter.WriteLine(base.Localization.GetText(ResourceLoader.GetSharedValue(8360)) + ResourceLoader.GetSharedValue(8378));
      streamWriter.WriteLine();
      streamWriter.WriteLine();
      streamWriter.WriteLine(base.Localization.GetText(ResourceLoader.GetSharedValue(8261)) + ResourceLoader.GetSharedValue(9633));
    }

    // The selected item texts are split on spaces, and parts 0 and 1 are written. When a file is
    // being written, each selected text must therefore contain at least one space.
    string[] compareRevisionParts = GetSelectedItem(CompareListBox).ToString().Split(new char[]
    {
      ' '
    });
    string[] assemblyRevisionParts = GetSelectedItem(AssemblyListBox).ToString().Split(new char[]
    {
      ' '
    });
    if (streamWriter != null)
    {
      streamWriter.WriteLine(string.Concat(new string[]
      {
        base.Localization.GetText(ResourceLoader.GetSharedValue(8310)),
        ResourceLoader.GetSharedValue(9635),
        compareRevisionParts[0].ToString(),
        ResourceLoader.GetSharedValue(8435),
        compareRevisionParts[1].ToString(),
        ResourceLoader.GetSharedValue(8435)
      }));
      streamWriter.WriteLine(string.Concat(new string[]
      {
        base.Localization.GetText(ResourceLoader.GetSharedValue(8196)),
        ResourceLoader.GetSharedValue(9635),
        assemblyRevisionParts[0].ToString(),
        ResourceLoader.GetSharedValue(8435),
        assemblyRevisionParts[1].ToString(),
        ResourceLoader.GetSharedValue(8435)
      }));
      streamWriter.WriteLine();
      streamWriter.WriteLine();
    }
    // empChange starts from shared value 24425. AppendHeaderSuffix receives it by ref, and the
    // result is passed to every writer below.
    string empChange = ResourceLoader.GetSharedValue(24425);
    AppendHeaderSuffix(header, columns, ref empChange);
    if (streamWriter != null)
    {
      // Header lines are written only for file output, after the revision lines and the two blank
      // lines.
      WriteHeaderLines(ref streamWriter, header, columns);
    }
    
    try
    {
      // Each entry in Assemblies gets one assembly line, a grouped-changes pass per item, three
      // summary writers and a closing header line. This is followed by a blank line when writing
      // to a file.
      for (int i = 0; i < Assemblies.Count; i++)
      {
        ReportData o = Assemblies[i];
        // assemblyData and assemblyCount are new for each assembly and are filled only by
        // WriteAssemblyLine.
        List<string> assemblyData = new List<string>();
        int assemblyCount = 0;
        WriteAssemblyLine(ref streamWriter, header, columns, o, empChange, revisionIds, ref assemblyData, ref assemblyCount);
        // remainingIds and assemblyTotal are per-assembly state threaded by reference through all the writers in
        // this order. assemblyTotal ends as the value passed to WriteHeaderLine, so reordering these calls
        // changes the totals written.
        List<int> remainingIds = new List<int>(o.MainIds);
        int assemblyTotal = 0;
        // NestedIds is indexed by the same j as ItemNames, so it needs at least as many entries as
        // ItemNames. Each item gets a fresh ComponentData, filled by ClassifyAllRevisions before
        // it is written.
        for (int j = 0; j < o.ItemNames.Count; j++)
        {
          List<int> nestedIds = o.NestedIds[j];
          ComponentData n = new ComponentData();
          ClassifyAllRevisions(nestedIds, ref n);
          WriteGroupedChanges(ref streamWriter, header, columns, o, empChange, revisionIds, ref remainingIds, ref assemblyTotal, n);
        }
        WriteSummaryLineAlt(ref streamWriter, header, columns, o, empChange, revisionIds, ref remainingIds, ref assemblyTotal);
        WriteSummaryLine(ref streamWriter, header, columns, o, empChange, revisionIds, ref remainingIds, ref assemblyTotal);
        WriteAssemblyTotals(ref streamWriter, header, columns, o, empChange, revisionIds, ref remainingIds, ref assemblyTotal);
        if (streamWriter != null)
        {
          // Takes the assemblyTotal left after all the writers above have run for this assembly.
          WriteHeaderLine(ref streamWriter, header, columns, assemblyTotal);
          streamWriter.WriteLine();
        }
        
      }
      if (writeToFile)
      {
        // Closing the writer also closes the FileStream beneath it and flushes the report to disk.
        streamWriter.Close();
      }
      
    }
    catch (Exception ex)
    {
      // Any exception in the loop is shown in full in a message box. Execution then continues, so
      // the optional open step and Connection.Close still run.
      MessageBox.Show(ex.ToString());
    }
    if (OpenOnSaveCheckBox.Checked)
    {
      if (writeToFile)
      {
        // Hands the report path to Process.Start, which opens the file in the program associated
        // with its type. This happens only when a file was written and the checkbox is ticked.
        Process.Start(reportPath);
      }
    }
    
    // Runs after the try/catch, so the connection is closed even when the assembly loop failed.
    Connection.Close();
  }
}
