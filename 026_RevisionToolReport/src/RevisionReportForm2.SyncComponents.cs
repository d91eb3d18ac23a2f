/*
 * Compares two revisions stored in an SQLite database and sorts the objects that differ into the
 * form's result collections for the report. Most query texts come from ResourceLoader shared
 * values, with revision numbers, object ids and an optional suffix joined in between. The selected
 * positions in CompareListBox and AssemblyListBox are first turned into revision numbers through a
 * list read from the database. The fixed queries then fill ChangedBeams, AddedParts, MarkRows,
 * ExtraItems and the ExportData2 id lists, depending on which filter checkboxes are ticked.
 * Related objects are then walked and flagged, and rows sharing an id are merged. Between steps,
 * cancellation closes the connection and returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using System.ComponentModel;


using System.Data.SQLite;


using Tekla.Structures.Dialog;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;

using pelnovel;

using Excel = CarlosAg.ExcelXmlWriter;

internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
    /// <summary>
    /// Returns false only when CheckCancelRequested(e) reports a cancel, after closing the
    /// connection. An exception inside the main query block is shown in a message box, and the
    /// method still goes on to the merge step and returns true.
    /// </summary>
    bool SyncComponents(DoWorkEventArgs e)
    {
        // Stays empty unless the compare selection sits after the assembly selection in the list.
        // It is appended to the end of the fromrevmainsql and delobjcommon texts, so it only
        // changes those two queries.
        string from_rev = "";
        // sqlite_db and every command below use the same Connection object, so closing sqlite_db
        // on any exit closes the connection they all share.
        SQLiteConnection sqlite_db = Connection;

        sqlite_db.Open();

        // These are list positions, not revision numbers. They are mapped through list further
        // down: with list = [5, 7, 9], position 2 stands for revision 9.
        int from_revison = GetSelectedIndex(CompareListBox);
        int to_revison_number = GetSelectedIndex(AssemblyListBox);
        if (from_revison > to_revison_number)
        {
            // Only the case where the compare position is greater than the assembly position
            // changes from_rev. Equal positions keep it empty.
            from_rev = ResourceLoader.GetSharedValue(6732);
            }

        SQLiteCommand revisionCommand = new SQLiteCommand();
        revisionCommand.Connection = Connection;
        revisionCommand.CommandText = ResourceLoader.GetSharedValue(6729);

        // Filled in the order the revision query returns rows, which must match the order of the
        // list box items for the position lookups to pick the right revision. A failing query is
        // swallowed, and list then stays empty.
        List<int> list = new  List<int>();
        try
        {
            SQLiteDataReader revisionReader = revisionCommand.ExecuteReader(); // Take all revisons to list
            while (revisionReader.Read())
            {
                list.Add(revisionReader.GetInt32(0));
              }
            revisionReader.Close();
            }
        catch
        {
            }

        if (CheckCancelRequested(e))
        {
            sqlite_db.Close();
            return false;
            }

        // The commands are only built here and run further down. Most of them splice in both
        // revisions twice, once as compare then assembly and once the other way round. For
        // fromrevmainsql the order is compare, assembly, assembly, compare, then from_rev.
        SQLiteCommand fromrevmainsql = new SQLiteCommand();
        fromrevmainsql.Connection = Connection;
        fromrevmainsql.CommandText = ResourceLoader.GetSharedValue(6766) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7343) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7237) + from_rev;

        SQLiteCommand frommainsql = new SQLiteCommand();
        frommainsql.Connection = Connection;
        frommainsql.CommandText = ResourceLoader.GetSharedValue(478) + list[GetSelectedIndex(CompareListBox)].ToString();

        SQLiteCommand tomainsql = new SQLiteCommand();
        tomainsql.Connection = Connection;
        tomainsql.CommandText = ResourceLoader.GetSharedValue(478) + list[GetSelectedIndex(AssemblyListBox)].ToString();

        SQLiteCommand fromarchmainden = new SQLiteCommand();
        fromarchmainden.Connection = Connection;
        // fromarchmainden and toarchmainden use the same template with the two revisions swapped.
        // Both are read into ReportOrder, so the seed ids come from both directions of the
        // comparison.
        fromarchmainden.CommandText = ResourceLoader.GetSharedValue(395) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(320) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(261);

        SQLiteCommand toarchmainden = new SQLiteCommand();
        toarchmainden.Connection = Connection;
        toarchmainden.CommandText = ResourceLoader.GetSharedValue(395) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(320) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(261);

        SQLiteCommand nshapenamesql = new SQLiteCommand();
        nshapenamesql.Connection = Connection;
        // nshapenamesql, lshapenamesql and shapenamesql all feed sql_tmp_ra_to. Every column they
        // return is treated as an object id.
        nshapenamesql.CommandText = ResourceLoader.GetSharedValue(1353) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(   1032) + list[GetSelectedIndex(AssemblyListBox)].ToString()
                + ResourceLoader.GetSharedValue(1061) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(1032) + list[GetSelectedIndex(CompareListBox)].ToString()
                + ResourceLoader.GetSharedValue(1075);
        SQLiteCommand lshapenamesql = new SQLiteCommand();
        lshapenamesql.Connection = Connection;
        // lshapenamesql and shapenamesql share one template and differ only in which revision
        // comes first.
        lshapenamesql.CommandText = ResourceLoader.GetSharedValue(3368) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(3322) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(3259);
        SQLiteCommand shapenamesql = new SQLiteCommand();
        shapenamesql.Connection = Connection;
        shapenamesql.CommandText = ResourceLoader.GetSharedValue(3368) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(3322) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(3259);
        SQLiteCommand shapecdsql = new SQLiteCommand();
        shapecdsql.Connection = Connection;
        // Uses only the target (assembly) revision. Its ids are sorted into ObjectIds12 at the end
        // of the main block.
        shapecdsql.CommandText = ResourceLoader.GetSharedValue(3198) + list[GetSelectedIndex(AssemblyListBox)].ToString();


        // These form-level collections are recreated on each call, so earlier results are dropped.
        // The ExportData2 id lists and CachedIds are not reset here and keep ids from earlier
        // calls.
        ChangedBeams = new ArrayList();
        AddedParts = new ArrayList();
        MarkRows = new ArrayList();
        ExtraItems = new ArrayList();
        ReportOrder = new List<int>();
        // Collects the ids returned by the two bolt queries. The related-object walk uses it to
        // leave those objects out of ExtraItems.
        List<int> boltIds = new List<int>();
        SQLiteCommand delobjcommon = new SQLiteCommand();
        delobjcommon.Connection = Connection;
        // Built with the same revision order and from_rev suffix as fromrevmainsql, but with a
        // different prefix and a different text before the suffix.
        delobjcommon.CommandText = ResourceLoader.GetSharedValue(283) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7343) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(CompareListBox)].ToString()+ ResourceLoader.GetSharedValue(110) + from_rev;

        SQLiteCommand fromrevboltsql = new SQLiteCommand();
        fromrevboltsql.Connection = Connection;
        // fromrevboltsql puts the assembly revision first, and fromarchboltsql below puts the
        // compare revision first. They are read under filter two and filter one respectively.
        fromrevboltsql.CommandText = ResourceLoader.GetSharedValue(832) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(724) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(617);

        SQLiteCommand fromarchboltsql = new SQLiteCommand();
        fromarchboltsql.Connection = Connection;
        fromarchboltsql.CommandText = ResourceLoader.GetSharedValue(527) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(724) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(617);

        if (CheckCancelRequested(e))
        {
            sqlite_db.Close();
            return false;
            }


        // One reader variable is reused for every query. Each reader is closed before the next
        // ExecuteReader on the same connection.
        SQLiteDataReader reader2 = null;
        // from_tmp_ra_sql holds the ids already added to ExtraItems by the main query. The per-id
        // queries below check it so they do not add a second row for those ids.
        List<int> from_tmp_ra_sql = new List<int>();
        List<int> sql_tmp_ra_to = new List<int>();
        try
        {
            // Runs whatever the filters are, but its rows are only read when filter three is
            // ticked.
            reader2 = fromrevmainsql.ExecuteReader();

            if (filterThreeCheck.Checked)
            {
                while (reader2.Read())
                {
                    ArrayList fmainrow = new ArrayList();
                    // fieldCount is a form field that is overwritten by every reader below. After
                    // the method it holds the column count of the last row read.
                    fieldCount = reader2.FieldCount;
                    for (int i = 0; i < reader2.FieldCount; i++)
                    {
                        if (i == 0)
                        {
                            // Column 0 is parsed as an integer id. A value that does not parse
                            // throws, and control jumps to the outer catch, skipping every later
                            // step in this block.
                            from_tmp_ra_sql.Add(int.Parse(reader2[0].ToString()));
                            if (!ExportData2.ObjectIds09.Contains(int.Parse(reader2[0].ToString())))
                            { 
                                ExportData2.ObjectIds09.Add(int.Parse(reader2[0].ToString()));
                                }
                            }
                        fmainrow.Add(reader2[i]);
                        }
                    // Each row is kept as an ArrayList of the raw column values, in column order.
                    ExtraItems.Add(fmainrow);
                    }
                }
            reader2.Close();
            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }


            reader2 = lshapenamesql.ExecuteReader();
            // NewIds is reset here, but it is filled only by the sql_tmp_ra_to loop under filter
            // three. Without that filter it stays empty.
            NewIds = new List<int>();
            while (reader2.Read())
            {
                // Ids are deduplicated with List.Contains, so each lookup is a linear scan of the
                // ids gathered so far.
                for (int i = 0; i < reader2.FieldCount; i++)
                {
                    if (!sql_tmp_ra_to.Contains(int.Parse(reader2[i].ToString())))
                    {
                        sql_tmp_ra_to.Add(int.Parse(reader2[i].ToString()));
                        }
                    }
                }
            reader2.Close();
            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }

            reader2 = shapenamesql.ExecuteReader();
            while (reader2.Read())
            {
                for (int i = 0; i < reader2.FieldCount; i++)
                {
                    if (!sql_tmp_ra_to.Contains(int.Parse(reader2[i].ToString())))
                    {
                        sql_tmp_ra_to.Add(int.Parse(reader2[i].ToString())); 
                        }
                    }
                }
            reader2.Close();
            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }

            reader2 = nshapenamesql.ExecuteReader();
            while (reader2.Read())
            {
                for (int i = 0; i < reader2.FieldCount; i++)
                {
                    if (!sql_tmp_ra_to.Contains(int.Parse(reader2[i].ToString())))
                    {
                        sql_tmp_ra_to.Add(int.Parse(reader2[i].ToString())); 
                        }
                    }
                }
            reader2.Close();
            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }


            if (filterThreeCheck.Checked)
            {
                // For each selected id, the query is run with the id joined in twice plus both
                // revision orders. The rows it returns are appended to ExtraItems after the main
                // query's rows.
                for (int i = 0; i < SelectedIds.Count; i++)
                {
                    int _i = SelectedIds[i];

                    SQLiteCommand objsql = new SQLiteCommand();
                    objsql.Connection = Connection;
                    objsql.CommandText =ResourceLoader.GetSharedValue(3117)+ _i.ToString()+ResourceLoader.GetSharedValue(3669)+_i.ToString()+ResourceLoader.GetSharedValue(3680) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7343) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(3711);
                    if (CheckCancelRequested(e))
                    {
                        sqlite_db.Close();
                        return false;
                        }

                    reader2 = objsql.ExecuteReader();
                    while (reader2.Read())
                    {
                        ArrayList mainrow = new ArrayList();
                        fieldCount = reader2.FieldCount;
                        for (int j = 0; j < reader2.FieldCount; j++)
                        {
                            mainrow.Add(reader2[j]);
                            if (j == 0)
                            {
                                // CachedIds records the id of every row returned for a selected
                                // id, even when the row itself is skipped below.
                                if (!CachedIds.Contains(int.Parse(mainrow[0].ToString())))
                                {
                                    CachedIds.Add(int.Parse(mainrow[0].ToString()));
                                    }
                                }
                            }


                        // Rows whose id came from the main query are skipped, so that id keeps
                        // only its main query row from this step.
                        if (!from_tmp_ra_sql.Contains(int.Parse(mainrow[0].ToString())))
                            {
                            ExtraItems.Add(mainrow);
                            }
                        }
                    reader2.Close();
                    }

                // Same query template as the selected-id loop, run for each id gathered from the
                // three name queries.
                for (int i = 0; i < sql_tmp_ra_to.Count; i++)
                {
                    int _it = sql_tmp_ra_to[i];
                    SQLiteCommand objsqll = new SQLiteCommand();
                    objsqll.Connection = Connection;
                    objsqll.CommandText = ResourceLoader.GetSharedValue(3117) + _it.ToString() + ResourceLoader.GetSharedValue(3669)+_it.ToString()+ResourceLoader.GetSharedValue(3680) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7343) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + list[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(3711);
                    if (CheckCancelRequested(e))
                    {
                        sqlite_db.Close();
                        return false;
                        }
                    reader2 = objsqll.ExecuteReader();
                    while (reader2.Read())
                    {
                        ArrayList _mainrow = new ArrayList();
                        fieldCount = reader2.FieldCount;
                        for (int j = 0; j < reader2.FieldCount; j++)
                        {
                            _mainrow.Add(reader2[j]); 
                            if (j == 0)
                            {
                                // These ids mark objects for which the addition flag is later set
                                // to value 3623.
                                if (!NewIds.Contains(int.Parse(_mainrow[0].ToString())))
                                {
                                    NewIds.Add(int.Parse(_mainrow[0].ToString())); 
                                    }
                                }
                            }
                        if (!from_tmp_ra_sql.Contains(int.Parse(_mainrow[0].ToString())))
                            {
                            ExtraItems.Add(_mainrow);
                            }
                        }
                    reader2.Close();
                    }
                if (CheckCancelRequested(e))
                {
                    sqlite_db.Close();
                    return false;
                    }
               
                // Every column of both rows is added to ReportOrder without duplicates.
                // ReportOrder is used both to mark rows in the chain walk and as the queue for the
                // breadth-first walk.
                reader2 = fromarchmainden.ExecuteReader();
                while (reader2.Read())
                {
                    fieldCount = reader2.FieldCount;
                    for (int j = 0; j < reader2.FieldCount; j++)
                    {
                        if (!ReportOrder.Contains(int.Parse(reader2[j].ToString())))
                        {
                            ReportOrder.Add(int.Parse(reader2[j].ToString())); 
                            }
                        
                        }
                    }
                reader2.Close();
                if (CheckCancelRequested(e))
                {
                    sqlite_db.Close();
                    return false;
                    }

                reader2 = toarchmainden.ExecuteReader();
                while (reader2.Read())
                {
                    fieldCount = reader2.FieldCount;
                    for (int j = 0; j < reader2.FieldCount; j++)
                    {
                        if (!ReportOrder.Contains(int.Parse(reader2[j].ToString())))
                        {
                            ReportOrder.Add(int.Parse(reader2[j].ToString())); 
                            }
                        }
                    }
                reader2.Close();
                }

            if (filterThreeCheck.Checked)
            {
                if (CheckCancelRequested(e))
                {
                    sqlite_db.Close();
                    return false;
                    }

                // For each row, column 1 goes into ReportOrder and column 0 into ObjectIds09. The
                // full row goes to ChangedBeams.
                reader2 = delobjcommon.ExecuteReader();

                while (reader2.Read())
                {
	                ArrayList nshaperow = new ArrayList();
                    fieldCount = reader2.FieldCount;
                    for (int i = 0; i < reader2.FieldCount; i++)
                    {
                        if (i == 1)
                        {
                            if (!ReportOrder.Contains(int.Parse(reader2[i].ToString()))) 
                            {
                                ReportOrder.Add(int.Parse(reader2[i].ToString()));
                                }
                          }
                        if (i == 0)
                        {
                        if (!ExportData2.ObjectIds09.Contains(int.Parse(reader2[0].ToString())))
                        { ExportData2.ObjectIds09.Add(int.Parse(reader2[0].ToString()));
                            }
                        }
                        nshaperow.Add(reader2[i]);
                        }
                    ChangedBeams.Add(nshaperow);
                    }
                reader2.Close();
                }
            // Filter two reads the assembly-first bolt query into AddedParts. Column 4 seeds
            // ReportOrder and column 0 goes to ObjectIds03.
            if (filterTwoCheck.Checked)
            {
            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }

            
            reader2 = fromrevboltsql.ExecuteReader();
            while (reader2.Read())
            {
	            ArrayList rodorcdrow = new ArrayList();
                fieldCount = reader2.FieldCount;
                for (int i = 0; i < reader2.FieldCount; i++)
                {
                    rodorcdrow.Add(reader2[i]);
                    // This runs once per column, so the same id is added FieldCount times. boltIds is
                    // only used with Contains, so the repeats do not change any result.
                    boltIds.Add(int.Parse(reader2[0].ToString()));
                    if (i == 4)
                    {
                        if (!ReportOrder.Contains(int.Parse(reader2[i].ToString()))) 
                        {
                            ReportOrder.Add(int.Parse(reader2[i].ToString())); 
                            }
                      }
                    if (i == 0)
                    {
                    if (!ExportData2.ObjectIds03.Contains(int.Parse(reader2[0].ToString())))
                    { ExportData2.ObjectIds03.Add(int.Parse(reader2[0].ToString())); }
                    }
                    }
                AddedParts.Add(rodorcdrow);
                }
            reader2.Close();
            }


            // Filter one does the same with the compare-first bolt query, filling MarkRows and
            // ObjectIds06 instead.
            if (filterOneCheck.Checked)
            {
            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }

            
            reader2 = fromarchboltsql.ExecuteReader();
            while (reader2.Read())
            {
	            ArrayList lshaperow = new ArrayList();
                fieldCount = reader2.FieldCount;
                for (int i = 0; i < reader2.FieldCount; i++)
                {
                    lshaperow.Add(reader2[i]);
                    boltIds.Add(int.Parse(reader2[0].ToString()));
                    if (i == 4)
                    {
                        if (!ReportOrder.Contains(int.Parse(reader2[i].ToString()))) 
                        {
                            ReportOrder.Add(int.Parse(reader2[i].ToString())); 
                            }
                      }
                    if (i == 0)
                    {
                    if (!ExportData2.ObjectIds06.Contains(int.Parse(reader2[0].ToString())))
                    { ExportData2.ObjectIds06.Add(int.Parse(reader2[0].ToString())); }
                    }
                }
                MarkRows.Add(lshaperow);
                }
            reader2.Close();
            }


            // Collects the flagged rows produced by the chain walk. They replace ExtraItems once
            // every pair has been handled. The capacity of 2 is only the starting size.
            ArrayList chainRows = new ArrayList(2);

            if (filterThreeCheck.Checked)
            {
                // ExtraItems is read in pairs: row k from one revision and row k+1 from the other
                // for the same object. When the ids differ, row k is taken alone and row k+1 starts
                // the next pair. The flags are set only when both ids match.
                for (int k = 0; k < ExtraItems.Count; k=k+2)
                {
                    if (CheckCancelRequested(e))
                    {
                        sqlite_db.Close();
                        return false;
                        }

                    // All three flags start as value 3620 and are switched to value 3623 when a
                    // difference is found. They are appended after the query columns of every
                    // chain row made for this pair.
                    string geometryFlag = ResourceLoader.GetSharedValue(3620);

                    string attributeFlag = ResourceLoader.GetSharedValue(3620);
                    string additionFlag = ResourceLoader.GetSharedValue(3620);


                    ArrayList olderRow = ExtraItems[k] as ArrayList;

                    // For the last row with no partner, the row is compared with itself. No
                    // geometry or attribute difference is found, but the addition flag can still
                    // be set from NewIds.
                    ArrayList newerRow = (k + 1 < ExtraItems.Count ? ExtraItems[k + 1] : ExtraItems[k]) as ArrayList;

                    string chainId = olderRow[0].ToString();

                    if (int.Parse(olderRow[0].ToString()) == int.Parse(newerRow[0].ToString()))
                    {
                        // Columns 1–11 are compared as numbers. Doubles use pelnovel.Compare.EQ,
                        // which allows for floating-point error. Columns 4 and 8 are compared as
                        // exact integers. Any difference sets the geometry flag.
                        if (!pelnovel.Compare.EQ(double.Parse(olderRow[1].ToString()), double.Parse(newerRow[1].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[2].ToString()), double.Parse(newerRow[2].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[3].ToString()), double.Parse(newerRow[3].ToString())) || !(int.Parse(olderRow[4].ToString()) == int.Parse(newerRow[4].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[5].ToString()), double.Parse(newerRow[5].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[6].ToString()), double.Parse(newerRow[6].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[7].ToString()), double.Parse(newerRow[7].ToString())) || !(int.Parse(olderRow[8].ToString()) == int.Parse(newerRow[8].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[9].ToString()), double.Parse(newerRow[9].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[10].ToString()), double.Parse(newerRow[10].ToString())) || !pelnovel.Compare.EQ(double.Parse(olderRow[11].ToString()), double.Parse(newerRow[11].ToString())))
                        {
                            geometryFlag = ResourceLoader.GetSharedValue(3623);

                            }
                        // Columns 12–16 are compared as exact strings, so any textual difference
                        // sets the attribute flag.
                        if (!olderRow[12].ToString().Equals(newerRow[12].ToString()) || !olderRow[13].ToString().Equals(newerRow[13].ToString()) || !olderRow[14].ToString().Equals(newerRow[14].ToString()) || !olderRow[15].ToString().Equals(newerRow[15].ToString()) || !olderRow[16].ToString().Equals(newerRow[16].ToString()))
                        {
                            attributeFlag = ResourceLoader.GetSharedValue(3623);
                            }
                        if (NewIds.Contains(int.Parse(olderRow[0].ToString())))
                            {
                            additionFlag = ResourceLoader.GetSharedValue(3623);
                            }
                        }
                    else
                    {
                        // Together with k += 2 this moves to k + 1. For ids 10 at row 0 and 11 at
                        // row 1, k goes 0 → -1 → 1, and row 1 leads the next pair.
                        k--;
                        }

                    // This walks the chain of related objects in the target revision. Each row's
                    // column 1 becomes the next id to look up, until that column equals the end
                    // value 12727, or until a lookup leaves the id unchanged (no row, or the query
                    // failed).
                    string previousChainId;
                    do 
                        {
                        // The id from before this lookup is kept, so the loop condition can tell
                        // whether the query moved the chain on.
                        previousChainId = chainId;
                         if (CheckCancelRequested(e))
                            {
                            sqlite_db.Close();
                            return false;
                            }
                        
                        try 
                        {
                            SQLiteCommand redobjsql = new SQLiteCommand();
                        redobjsql.Connection = Connection;
                        // Looks up chainId in the target (assembly) revision only.
                        redobjsql.CommandText =ResourceLoader.GetSharedValue(3619) + list[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(12710) + chainId;
                        reader2 = redobjsql.ExecuteReader();
                        while (reader2.Read())
                        {

	                        ArrayList objectRow = new ArrayList();
                            fieldCount = reader2.FieldCount;
                            for (int j = 0; j < reader2.FieldCount; j++)
                            {
                                if (j == 0)
                                {
                                    // An id found here is removed from ReportOrder, so the
                                    // breadth-first walk below does not query it again. Its
                                    // attribute flag is also set. The flag stays set for the later
                                    // rows of the same chain, because the variable is not reset
                                    // inside the loop.
                                    if (ReportOrder.Contains(int.Parse(reader2[j].ToString())))
                                    {
                                        ReportOrder.Remove(int.Parse(reader2[j].ToString()));
                                        attributeFlag = ResourceLoader.GetSharedValue(3623);
                                        }
                            if (!ExportData2.ObjectIds09.Contains(int.Parse(reader2[0].ToString())))
                            { ExportData2.ObjectIds09.Add(int.Parse(reader2[0].ToString())); }
                                    }

                                   if (j == 1)
                                   { 
                                   // If a lookup returns several rows, the last row's column 1
                                   // decides the next id in the chain.
                                   chainId = reader2[j].ToString();
                                    }
                                objectRow.Add(reader2[j]);
                            }
                            // The three flags always come after the query columns, so the merge
                            // step can read flags at fixed positions.
                            objectRow.Add(geometryFlag);
                            objectRow.Add(attributeFlag);
                            objectRow.Add(additionFlag);

                            chainRows.Add(objectRow);


                        }
                        reader2.Close();
                    }
                    catch
                    {
                    }
                       } while(chainId!=ResourceLoader.GetSharedValue(12727) && chainId != previousChainId);
                    }
                // The paired raw rows are replaced by the flagged chain rows collected in
                // chainRows.
                ExtraItems.Clear();

		        ExtraItems.AddRange(chainRows);



                // The walk below starts from whatever ReportOrder still holds after the chain loop
                // removed the ids it reached.
                List<int> seenIds = new List<int>();
                List<int> startIds = new List<int>();

                // seenIds holds every id already queued or visited, so the breadth-first walk below
                // visits each id once and ends. startIds is filled but not read here.
                startIds.AddRange(ReportOrder);
                seenIds.AddRange(ReportOrder);
                List<int> chainedIds = new List<int>();
                if (CheckCancelRequested(e))
                {
                    sqlite_db.Close();
                    return false;
                    }
                // ReportOrder is used as a queue: the first id is taken off, looked up in the
                // target revision, and any new column 1 value is queued. A value of -1 is never
                // queued.
                while (ReportOrder.Count > 0)
                {
                    int relatedId= ReportOrder[0];
                    ReportOrder.Remove(relatedId);

                    try 
                    {
                        SQLiteCommand seobjsql = new SQLiteCommand();
                        seobjsql.Connection = Connection;
                        seobjsql.CommandText =ResourceLoader.GetSharedValue(3619) + list[GetSelectedIndex(AssemblyListBox)].ToString()  + ResourceLoader.GetSharedValue(12710) + relatedId.ToString() ;
                        if (CheckCancelRequested(e))
                        {
                            sqlite_db.Close();
                            return false;
                            }

                        reader2 = seobjsql.ExecuteReader();
                        while (reader2.Read())
                        {
	                ArrayList objectRow = new ArrayList();
                    fieldCount = reader2.FieldCount;
                            // Column 0 is the row's own id. It is checked against boltIds once the
                            // row is built.
                            int objectId = int.Parse(reader2[0].ToString());
                            for (int j = 0; j < reader2.FieldCount; j++)
                            {
                                    if (j == 1)
                                    {

                                        relatedId = int.Parse(reader2[j].ToString());

                                        if (!seenIds.Contains(relatedId) && relatedId != -1)
                                        {
                                            ReportOrder.Add(relatedId);
                                            seenIds.Add(relatedId);
                                            }
                                        }

                                    if (j == 0 && !ExportData2.ObjectIds03.Contains(int.Parse(reader2[0].ToString())))
                                    {
                                        ExportData2.ObjectIds03.Add(int.Parse(reader2[0].ToString()));
                                        }
                                    objectRow.Add(reader2[j]);

                                        }
                            // Rows reached this way get fixed flags, value 3620 then value 3623.
                            // The third flag is value 3623 only for ids in NewIds.
                            objectRow.Add(ResourceLoader.GetSharedValue(3620));
                            objectRow.Add(ResourceLoader.GetSharedValue(3623));
                            if (NewIds.Contains(int.Parse(objectRow[0].ToString())))
                            {
                                objectRow.Add(ResourceLoader.GetSharedValue(3623));
                                }
                            else
                            {
                                objectRow.Add(ResourceLoader.GetSharedValue(3620));
                                }

                            // Objects that came from the bolt queries are kept out of ExtraItems,
                            // because they are already listed in AddedParts or MarkRows.
                            if (!boltIds.Contains(objectId) && objectRow != null)
                            {
                                ExtraItems.Add(objectRow);
                                chainedIds.Add(objectId);

                                }

                }
                        reader2.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is ignored, and the walk carries on with the next queued
                        // id.
                        ex.ToString();
                    }
                    }
                }

            if (CheckCancelRequested(e))
            {
                sqlite_db.Close();
                return false;
                }

            // Runs whatever the filters are. An id that is in none of ObjectIds03, 06 or 09 goes
            // to ObjectIds12, and this list has no Contains check, so a repeated id is added
            // again.
            reader2 = shapecdsql.ExecuteReader();
            while (reader2.Read())
                {
                int targetId = int.Parse(reader2[0].ToString());
                if (!ExportData2.ObjectIds03.Contains(targetId) && !ExportData2.ObjectIds06.Contains(targetId) && !ExportData2.ObjectIds09.Contains(targetId))
                    {
                    ExportData2.ObjectIds12.Add(targetId);
                    }
                }
            }
        catch(Exception ex)
        {
            // Any exception in the steps above ends up here. The remaining steps of the block are
            // skipped, but the merge still runs on whatever ExtraItems holds.
            System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        if (CheckCancelRequested(e))
        {
            sqlite_db.Close();
            return false;
            }

        // The merge below works only on rows in memory, so the connection can be closed first.
        sqlite_db.Close();

        ArrayList mergedRows = new ArrayList();
        List<int> mergedIds = new List<int>();

        if (filterThreeCheck.Checked)
        {
            // Keeps the first row for each id. A later row with the same id can only raise columns
            // 6 and 7 of the kept row to value 3623, never lower them. For id 5 with column 6
            // first at 3620 and then at 3623, the kept row ends with 3623.
            for (int i = 0; i < ExtraItems.Count; i++)
            {
                ArrayList row = ExtraItems[i] as ArrayList;
                if (mergedIds.Contains(int.Parse(row[0].ToString())))
                {
                    // mergedRows is scanned in full for each repeated id, so this step costs time
                    // in proportion to rows × kept rows.
                    for (int j = 0; j < mergedRows.Count; j++)
                    {
                        ArrayList mergedRow = mergedRows[j] as ArrayList;
                        if (int.Parse(row[0].ToString()) == int.Parse(mergedRow[0].ToString()))
                        {
                            if (mergedRow[6].ToString() != ResourceLoader.GetSharedValue(3623) && row[6].ToString() == ResourceLoader.GetSharedValue(3623))
                            {
                                mergedRow[6] = ResourceLoader.GetSharedValue(3623);
                                }


                            if (mergedRow[7].ToString() != ResourceLoader.GetSharedValue(3623) && row[7].ToString() == ResourceLoader.GetSharedValue(3623))
                            {
                                mergedRow[7] = ResourceLoader.GetSharedValue(3623);
                                }
                            }
                        }
                    }
                else
                {
	
                mergedIds.Add(int.Parse(row[0].ToString()));
	
                mergedRows.Add(row);
                    }
                }
            }
        // Without filter three, mergedRows stays empty, so ExtraItems ends up empty.
        ExtraItems.Clear();

        ExtraItems.AddRange(mergedRows);
        // The status text is looked up through the form's Localization before it is shown.
        ShowStatus(statusLabel, base.Localization.GetText(ResourceLoader.GetSharedValue(12722)));
        return true;
    }
}
