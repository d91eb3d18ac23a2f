/*
 * Loads a revision comparison from an SQLite database into report groups, using the ids selected
 * in AssemblyListBox and CompareListBox. Each query's text is joined from shared resource
 * fragments and those selected ids. Its rows are folded into two parallel lists, titles and
 * reports, where titles[i] names reports[i]; a row either joins the group whose title matches or
 * starts a new one. LoadPartChanges and LoadAssemblyChanges build these groups, fill the caller's
 * id lists and sort object ids into the ExportData2 lists. LoadMainIds walks the titles already
 * present and attaches ids to each group, so it only covers groups that exist when it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using System.Data.SQLite;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Runs five queries in a fixed order and folds their rows into reports/titles and the caller's
    /// lists. The first two passes group rows by title, then by item name with nested id lists. The
    /// next two record only id pairs per title. The last pass depends on every earlier list being
    /// complete. The command texts are built before the try, so a bad list-box index there reaches
    /// the caller, while any error from a reader is handled by the catch at the end.
    /// </summary>
    private void LoadPartChanges(List<int> id, ref List<int> comparedIds, ref List<int> revisionIds, ref List<int> changedIds, ref List<ReportData> reports, ref List<string> titles, ref List<int> remainingIds)
    {
        // Every command is created and bound to the form's shared Connection up front; none of
        // them runs until inside the try.
        SQLiteCommand sqlite_cmd = new SQLiteCommand();
        sqlite_cmd.Connection = Connection;
        // The text joins resource fragments with the ids at the selected positions of the two list
        // boxes, so id needs an entry for each selected index. cmd and cmd1 share every fragment
        // and id and differ only in their final fragment.
        sqlite_cmd.CommandText = ResourceLoader.GetSharedValue(18179) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(17953) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(17983) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(18900);

        SQLiteCommand sqlite_cmd1 = new SQLiteCommand();
        sqlite_cmd1.Connection = Connection;
        sqlite_cmd1.CommandText = ResourceLoader.GetSharedValue(18179) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(17953) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(17983) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(18660);

        SQLiteCommand sqlite_cmd2 = new SQLiteCommand();
        sqlite_cmd2.Connection = Connection;
        // cmd2 and cmd3 use the same fragments with the two selected ids in swapped order, so one
        // query shape runs once in each direction.
        sqlite_cmd2.CommandText = ResourceLoader.GetSharedValue(19265) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(320) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19196);

        SQLiteCommand sqlite_cmd3 = new SQLiteCommand();
        sqlite_cmd3.Connection = Connection;
        sqlite_cmd3.CommandText = ResourceLoader.GetSharedValue(19265) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(320) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(19196);

        SQLiteCommand sqlite_cmd4 = new SQLiteCommand();
        sqlite_cmd4.Connection = Connection;
        // cmd4 takes only the AssemblyListBox id and yields a single id column, read by the last
        // pass.
        sqlite_cmd4.CommandText = ResourceLoader.GetSharedValue(3198) + id[GetSelectedIndex(AssemblyListBox)].ToString();

        SQLiteDataReader sqlite_datareader;
        try
        {
            // Columns are read by position: 0 object id, 1 group title, 2 linked id, 3 nested id,
            // 4 item name, 5 extra id. Numbers are parsed from their string form, so a NULL or
            // non-numeric value throws into the catch below.
            sqlite_datareader = sqlite_cmd.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                // These are declared inside the loop, so the null checks below only stop a
                // predicate from being built twice within the same row.
                Predicate<string> matchesFirst = null;
                Predicate<string> matchesSecond = null;
                ExactMatchFilter12 record = new ExactMatchFilter12();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.FirstExpected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                int nestedId = int.Parse(sqlite_datareader[3].ToString());
                record.SecondExpected = sqlite_datareader[4].ToString();
                int extraId = int.Parse(sqlite_datareader[5].ToString());
                // The first pass records its ids in revisionIds, which the cmd4 pass later uses to
                // keep them out of remainingIds.
                if (!revisionIds.Contains(objectId))
                {
                    revisionIds.Add(objectId);
                }
                if (!ExportData2.ObjectIds09.Contains(objectId))
                {
                    ExportData2.ObjectIds09.Add(objectId);
                }
                // Contains confirms that the title already has a group. The index that FindIndex
                // returns is used directly into reports, which depends on titles and reports
                // keeping the same length and order.
                if (titles.Contains(record.FirstExpected))
                {
                    if (matchesFirst == null)
                    {
                        matchesFirst = new Predicate<string>(record.MatchesFirst);
                    }
                    int titleIndex = titles.FindIndex(matchesFirst);
                    ReportData entry = reports[titleIndex];
                    // LeftIds is kept free of repeats, but linked and extra ids are appended to
                    // RightIds without a check, so RightIds can hold repeats after the first two
                    // passes. A value of -1 in either column means there is no id, and it is
                    // skipped.
                    if (!entry.LeftIds.Contains(objectId))
                    {
                        entry.LeftIds.Add(objectId);
                    }
                    if (linkedId != -1)
                    {
                        entry.RightIds.Add(linkedId);
                    }
                    // ItemNames and NestedIds are parallel: the item at position k owns
                    // NestedIds[k]. Example: rows (title T, item A, nested 5) and (T, A, 7) give
                    // one item A with nested ids [5, 7]; a third row (T, B, 5) appends item B with
                    // its own list [5].
                    if (entry.ItemNames.Contains(record.SecondExpected))
                    {
                        if (matchesSecond == null)
                        {
                            matchesSecond = new Predicate<string>(record.MatchesSecond);
                        }
                        int itemIndex = entry.ItemNames.FindIndex(matchesSecond);
                        List<int> nestedIds = entry.NestedIds[itemIndex];
                        if (!nestedIds.Contains(nestedId))
                        {
                            nestedIds.Add(nestedId);
                        }
                        if (extraId != -1)
                        {
                            entry.RightIds.Add(extraId);
                        }
                        // The element is a List<int> reference, so adding to nestedIds has already
                        // changed the stored list; this store puts the same reference back.
                        entry.NestedIds[itemIndex] = nestedIds;
                    }
                    else
                    {
                        entry.ItemNames.Add(record.SecondExpected);
                        List<int> nestedIds = new List<int>();
                        nestedIds.Add(nestedId);
                        entry.NestedIds.Add(nestedIds);
                        if (extraId != -1)
                        {
                            entry.RightIds.Add(extraId);
                        }
                    }
                    // Stores the entry back at the same index. If ReportData is a value type,
                    // entry is a copy, and this write keeps the list in step with it.
                    reports[titleIndex] = entry;
                }
                else
                {
                    // An unseen title starts a new group. The title is appended to titles in the
                    // same step that the group is appended to reports, which keeps the two lists
                    // aligned.
                    ReportData newEntry = new ReportData();
                    newEntry.Title = record.FirstExpected;
                    titles.Add(record.FirstExpected);
                    newEntry.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        newEntry.RightIds.Add(linkedId);
                    }
                    newEntry.ItemNames.Add(record.SecondExpected);
                    List<int> nestedIds = new List<int>();
                    nestedIds.Add(nestedId);
                    newEntry.NestedIds.Add(nestedIds);
                    if (extraId != -1)
                    {
                        newEntry.RightIds.Add(extraId);
                    }
                    reports.Add(newEntry);
                }
            }
            sqlite_datareader.Close();
            // The second pass reads the same six columns in the same way and merges into groups
            // already made by the first pass when titles match. It fills changedIds where the
            // first pass filled revisionIds.
            sqlite_datareader = sqlite_cmd1.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> matchesFirst = null;
                Predicate<string> matchesSecond = null;
                ExactMatchFilter13 record = new ExactMatchFilter13();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.FirstExpected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                int nestedId = int.Parse(sqlite_datareader[3].ToString());
                record.SecondExpected = sqlite_datareader[4].ToString();
                int extraId = int.Parse(sqlite_datareader[5].ToString());
                // ObjectIds09 collects object ids from both of the first two passes without
                // repeats; later passes and LoadAssemblyChanges check it.
                if (!ExportData2.ObjectIds09.Contains(objectId))
                {
                    ExportData2.ObjectIds09.Add(objectId);
                }
                if (!changedIds.Contains(objectId))
                {
                    changedIds.Add(objectId);
                }
                if (titles.Contains(record.FirstExpected))
                {
                    if (matchesFirst == null)
                    {
                        matchesFirst = new Predicate<string>(record.MatchesFirst);
                    }
                    int titleIndex = titles.FindIndex(matchesFirst);
                    ReportData entry = reports[titleIndex];
                    if (!entry.LeftIds.Contains(objectId))
                    {
                        entry.LeftIds.Add(objectId);
                    }
                    if (linkedId != -1)
                    {
                        entry.RightIds.Add(linkedId);
                    }
                    if (entry.ItemNames.Contains(record.SecondExpected))
                    {
                        if (matchesSecond == null)
                        {
                            matchesSecond = new Predicate<string>(record.MatchesSecond);
                        }
                        int itemIndex = entry.ItemNames.FindIndex(matchesSecond);
                        List<int> nestedIds = entry.NestedIds[itemIndex];
                        if (!nestedIds.Contains(nestedId))
                        {
                            nestedIds.Add(nestedId);
                        }
                        if (extraId != -1)
                        {
                            entry.RightIds.Add(extraId);
                        }
                        entry.NestedIds[itemIndex] = nestedIds;
                    }
                    else
                    {
                        entry.ItemNames.Add(record.SecondExpected);
                        List<int> nestedIds = new List<int>();
                        nestedIds.Add(nestedId);
                        entry.NestedIds.Add(nestedIds);
                        if (extraId != -1)
                        {
                            entry.RightIds.Add(extraId);
                        }
                    }
                    reports[titleIndex] = entry;
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = record.FirstExpected;
                    titles.Add(record.FirstExpected);
                    newEntry.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        newEntry.RightIds.Add(linkedId);
                    }
                    newEntry.ItemNames.Add(record.SecondExpected);
                    List<int> nestedIds = new List<int>();
                    nestedIds.Add(nestedId);
                    newEntry.NestedIds.Add(nestedIds);
                    if (extraId != -1)
                    {
                        newEntry.RightIds.Add(extraId);
                    }
                    reports.Add(newEntry);
                }
            }
            sqlite_datareader.Close();
            // The third pass reads three columns: object id, title and linked id. It records only
            // ids per title and adds nothing to ItemNames or NestedIds.
            sqlite_datareader = sqlite_cmd2.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> matches = null;
                ExactMatchFilter14 record = new ExactMatchFilter14();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.Expected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                // Its ids go to ObjectIds03 and to comparedIds. comparedIds is shared with the
                // fourth pass and kept free of repeats across both.
                if (!ExportData2.ObjectIds03.Contains(objectId))
                {
                    ExportData2.ObjectIds03.Add(objectId);
                }
                if (!comparedIds.Contains(objectId))
                {
                    comparedIds.Add(objectId);
                }
                if (titles.Contains(record.Expected))
                {
                    if (matches == null)
                    {
                        matches = new Predicate<string>(record.Matches);
                    }
                    int titleIndex = titles.FindIndex(matches);
                    ReportData entry = reports[titleIndex];
                    // Where the linked id goes depends on where the object id already sits. An
                    // object in TopIds sends its link to BottomIds, one in LeftIds sends it to
                    // RightIds, and an unknown object joins LeftIds with its link in RightIds.
                    // Unlike the first passes, a link that is already present or equal to -1 is
                    // not added.
                    if (entry.TopIds.Contains(objectId))
                    {
                        if (!entry.BottomIds.Contains(linkedId) && linkedId != -1)
                        {
                            entry.BottomIds.Add(linkedId);
                        }
                    }
                    else if (entry.LeftIds.Contains(objectId))
                    {
                        if (!entry.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            entry.RightIds.Add(linkedId);
                        }
                    }
                    else
                    {
                        entry.LeftIds.Add(objectId);
                        if (!entry.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            entry.RightIds.Add(linkedId);
                        }
                    }
                    reports[titleIndex] = entry;
                }
                else
                {
                    // A group started here gets only a left id and, when it is not -1, a right id;
                    // this pass adds no items to it.
                    ReportData newEntry = new ReportData();
                    newEntry.Title = record.Expected;
                    titles.Add(record.Expected);
                    newEntry.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        newEntry.RightIds.Add(linkedId);
                    }
                    reports.Add(newEntry);
                }
            }
            sqlite_datareader.Close();
            // The fourth pass mirrors the third, with the ids swapped in its query, and fills
            // ObjectIds06 where the third filled ObjectIds03.
            sqlite_datareader = sqlite_cmd3.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> matches = null;
                ExactMatchFilter15 record = new ExactMatchFilter15();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.Expected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                if (!ExportData2.ObjectIds06.Contains(objectId))
                {
                    ExportData2.ObjectIds06.Add(objectId);
                }
                if (!comparedIds.Contains(objectId))
                {
                    comparedIds.Add(objectId);
                }
                if (titles.Contains(record.Expected))
                {
                    if (matches == null)
                    {
                        matches = new Predicate<string>(record.Matches);
                    }
                    int titleIndex = titles.FindIndex(matches);
                    ReportData entry = reports[titleIndex];
                    // An object already in RowIds has its linked id appended to RowIds itself
                    // rather than to another list. Otherwise the LeftIds/RightIds rule of the
                    // third pass applies.
                    if (entry.RowIds.Contains(objectId))
                    {
                        if (!entry.RowIds.Contains(linkedId) && linkedId != -1)
                        {
                            entry.RowIds.Add(linkedId);
                        }
                    }
                    else if (entry.LeftIds.Contains(objectId))
                    {
                        if (!entry.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            entry.RightIds.Add(linkedId);
                        }
                    }
                    else
                    {
                        entry.LeftIds.Add(objectId);
                        if (!entry.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            entry.RightIds.Add(linkedId);
                        }
                    }
                    reports[titleIndex] = entry;
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = record.Expected;
                    titles.Add(record.Expected);
                    newEntry.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        newEntry.RightIds.Add(linkedId);
                    }
                    reports.Add(newEntry);
                }
            }
            sqlite_datareader.Close();
            // This pass must run last, because it tests every id from the assembly selection
            // against the lists that the four earlier passes filled.
            sqlite_datareader = sqlite_cmd4.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                // An id goes to remainingIds only if none of the first four passes reported it.
                // Example: with ids 1, 2 and 3, where 1 is in revisionIds and 3 in comparedIds and
                // nothing else is listed, remainingIds gains only 2.
                if (!comparedIds.Contains(objectId) && !revisionIds.Contains(objectId) && !changedIds.Contains(objectId))
                {
                    remainingIds.Add(objectId);
                }

                // An id enters ObjectIds12 only when none of the other three export lists holds
                // it; its own membership check keeps ObjectIds12 free of repeats.
                if (!ExportData2.ObjectIds06.Contains(objectId) && !ExportData2.ObjectIds03.Contains(objectId) && !ExportData2.ObjectIds09.Contains(objectId) && !ExportData2.ObjectIds12.Contains(objectId))
                {
                    ExportData2.ObjectIds12.Add(objectId);
                }
            }
        }
        catch (Exception exception16)
        {
            // Only the exception text is shown. The lists keep whatever earlier rows added, and
            // the method returns normally, setting no flag, unlike LoadAssemblyChanges.
            System.Windows.Forms.MessageBox.Show(exception16.ToString());
        }
    }

    /// <summary>
    /// For each title, runs one query with the CompareListBox id and that title, and stores the
    /// first-column ids it returns as the group's MainIds. It pairs titles[i] with reports[i], so
    /// it needs the groups to be built first. An empty titles list runs no query. There is no try
    /// block, so a query or parse error reaches the caller.
    /// </summary>
    private void LoadMainIds(List<int> id, ref List<ReportData> reports, ref List<string> titles)
    {
        for (int i = 0; i < titles.Count; i++)
        {
            SQLiteCommand sqlite_cmd5 = new SQLiteCommand();
            sqlite_cmd5.Connection = Connection;
            // Each single quote in the title is doubled, which is how SQL writes a quote inside a
            // quoted literal, so a title such as Beam's end does not close the literal early.
            sqlite_cmd5.CommandText = ResourceLoader.GetSharedValue(19118) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19054) + titles[i].Replace("'", "''") + ResourceLoader.GetSharedValue(15524);
            // Each title gets a fresh list, so a title with no rows ends up with an empty MainIds
            // instead of keeping an earlier value.
            List<int> mainIds = new List<int>();
            SQLiteDataReader sqlite_datareader = sqlite_cmd5.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                // The first column is parsed as an int; a failure here stops the loop, leaving
                // earlier groups updated and later ones untouched.
                int mainId = int.Parse(sqlite_datareader[0].ToString());
                mainIds.Add(mainId);
            }
            // Writes the updated entry back at index i, in case ReportData is a value type and
            // item is a copy.
            ReportData item = reports[i];
            item.MainIds = mainIds;
            reports[i] = item;
        }
    }

    /// <summary>
    /// Adds assembly-level rows to the same `titles`/`reports` pair that `LoadPartChanges` uses, so
    /// titles shared between the two passes merge into one group. Any failure leaves the lists
    /// partly filled and sets partsLoadFailed, so LoadReportData stops.
    /// </summary>
    private void LoadAssemblyChanges(List<int> id, ref List<int> foundIds, ref List<ReportData> reports, ref List<string> titles)
    {
        // cmd5 places each selected id at several points in its query. cmd6 and cmd7, like the
        // third and fourth part passes, share their fragments and swap the two ids.
        SQLiteCommand sqlite_cmd5 = new SQLiteCommand();
        sqlite_cmd5.Connection = Connection;
        sqlite_cmd5.CommandText = ResourceLoader.GetSharedValue(19067) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(19612) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(19625) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19578) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19479) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(1032) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(1075);

        SQLiteCommand sqlite_cmd6 = new SQLiteCommand();
        sqlite_cmd6.Connection = Connection;
        sqlite_cmd6.CommandText = ResourceLoader.GetSharedValue(20452) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(20147) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(3322) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(20041);

        SQLiteCommand sqlite_cmd7 = new SQLiteCommand();
        sqlite_cmd7.Connection = Connection;
        sqlite_cmd7.CommandText = ResourceLoader.GetSharedValue(20452) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(20147) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(3322) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(20041);

        try
        {
            // The first query gives eight columns per row: two object ids each followed by a
            // linked id (columns 0-2 and 3-5), item names in columns 1 and 4, and group titles in
            // columns 6 and 7. Each row therefore touches two groups, one per object.
            SQLiteDataReader sqlite_datareader = sqlite_cmd5.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> matchesThird = null;
                Predicate<string> matchesFirst = null;
                Predicate<string> matchesFirstAgain = null;
                Predicate<string> matchesFourth = null;
                Predicate<string> matchesSecond = null;
                Predicate<string> matchesSecondAgain = null;
                ComponentRow row = new ComponentRow();
                int firstId = int.Parse(sqlite_datareader[0].ToString());
                row.FirstExpected = sqlite_datareader[1].ToString();
                int firstLinkedId = int.Parse(sqlite_datareader[2].ToString());
                int secondId = int.Parse(sqlite_datareader[3].ToString());
                row.SecondExpected = sqlite_datareader[4].ToString();
                int secondLinkedId = int.Parse(sqlite_datareader[5].ToString());
                row.ThirdExpected = sqlite_datareader[6].ToString();
                row.FourthExpected = sqlite_datareader[7].ToString();
                // firstId enters ObjectIds09 unless it is already there, which gives that list
                // precedence: the two later passes skip any id it holds.
                if (!ExportData2.ObjectIds09.Contains(firstId))
                {
                    ExportData2.ObjectIds09.Add(firstId);
                }
                // An existing group is found by the title in column 6. It receives firstId in
                // LeftIds and under the item named in column 1, with the same nesting as the part
                // passes, except that firstId itself serves as the nested id.
                if (titles.Contains(row.ThirdExpected))
                {
                    if (matchesThird == null)
                    {
                        matchesThird = new Predicate<string>(row.MatchesThird);
                    }
                    int titleIndex = titles.FindIndex(matchesThird);
                    ReportData entry = reports[titleIndex];
                    if (!entry.LeftIds.Contains(firstId))
                    {
                        entry.LeftIds.Add(firstId);
                    }
                    if (firstLinkedId != -1)
                    {
                        entry.RightIds.Add(firstLinkedId);
                    }
                    if (entry.ItemNames.Contains(row.FirstExpected))
                    {
                        if (matchesFirst == null)
                        {
                            matchesFirst = new Predicate<string>(row.MatchesFirst);
                        }
                        int itemIndex = entry.ItemNames.FindIndex(matchesFirst);
                        List<int> nestedIds = entry.NestedIds[itemIndex];
                        if (!nestedIds.Contains(firstId))
                        {
                            nestedIds.Add(firstId);
                        }
                        entry.NestedIds[itemIndex] = nestedIds;
                    }
                    else
                    {
                        entry.ItemNames.Add(row.FirstExpected);
                        List<int> nestedIds = new List<int>();
                        nestedIds.Add(firstId);
                        entry.NestedIds.Add(nestedIds);
                    }
                    reports[titleIndex] = entry;
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = row.FirstExpected;
                    titles.Add(row.FirstExpected);
                    newEntry.LeftIds.Add(firstId);
                    if (firstLinkedId != -1)
                    {
                        newEntry.RightIds.Add(firstLinkedId);
                    }
                    if (newEntry.ItemNames.Contains(row.FirstExpected))
                    {
                        if (matchesFirstAgain == null)
                        {
                            matchesFirstAgain = new Predicate<string>(row.MatchesFirstAgain);
                        }
                        int itemIndex = newEntry.ItemNames.FindIndex(matchesFirstAgain);
                        List<int> nestedIds = newEntry.NestedIds[itemIndex];
                        if (!nestedIds.Contains(firstId))
                        {
                            nestedIds.Add(firstId);
                        }
                        newEntry.NestedIds[itemIndex] = nestedIds;
                    }
                    else
                    {
                        newEntry.ItemNames.Add(row.FirstExpected);
                        List<int> nestedIds = new List<int>();
                        nestedIds.Add(firstId);
                        newEntry.NestedIds.Add(nestedIds);
                    }
                    reports.Add(newEntry);
                }
                // The second object goes through the same steps against the title in column 7,
                // using the item name from column 4, with secondId as both its LeftIds entry and
                // its nested id.
                if (titles.Contains(row.FourthExpected))
                {
                    if (matchesFourth == null)
                    {
                        matchesFourth = new Predicate<string>(row.MatchesFourth);
                    }
                    int titleIndex = titles.FindIndex(matchesFourth);
                    ReportData entry = reports[titleIndex];
                    if (!entry.LeftIds.Contains(secondId))
                    {
                        entry.LeftIds.Add(secondId);
                    }
                    if (secondLinkedId != -1)
                    {
                        entry.RightIds.Add(secondLinkedId);
                    }
                    if (entry.ItemNames.Contains(row.SecondExpected))
                    {
                        if (matchesSecond == null)
                        {
                            matchesSecond = new Predicate<string>(row.MatchesSecond);
                        }
                        int itemIndex = entry.ItemNames.FindIndex(matchesSecond);
                        List<int> nestedIds = entry.NestedIds[itemIndex];
                        if (!nestedIds.Contains(secondId))
                        {
                            nestedIds.Add(secondId);
                        }
                        entry.NestedIds[itemIndex] = nestedIds;
                    }
                    else
                    {
                        entry.ItemNames.Add(row.SecondExpected);
                        List<int> nestedIds = new List<int>();
                        nestedIds.Add(secondId);
                        entry.NestedIds.Add(nestedIds);
                    }
                    reports[titleIndex] = entry;
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = row.SecondExpected;
                    titles.Add(row.SecondExpected);
                    newEntry.LeftIds.Add(secondId);
                    if (secondLinkedId != -1)
                    {
                        newEntry.RightIds.Add(secondLinkedId);
                    }
                    if (newEntry.ItemNames.Contains(row.SecondExpected))
                    {
                        if (matchesSecondAgain == null)
                        {
                            matchesSecondAgain = new Predicate<string>(row.MatchesSecondAgain);
                        }
                        int itemIndex = newEntry.ItemNames.FindIndex(matchesSecondAgain);
                        List<int> nestedIds = newEntry.NestedIds[itemIndex];
                        if (!nestedIds.Contains(secondId))
                        {
                            nestedIds.Add(secondId);
                        }
                        newEntry.NestedIds[itemIndex] = nestedIds;
                    }
                    else
                    {
                        newEntry.ItemNames.Add(row.SecondExpected);
                        List<int> nestedIds = new List<int>();
                        nestedIds.Add(secondId);
                        newEntry.NestedIds.Add(nestedIds);
                    }
                    reports.Add(newEntry);
                }
                // foundIds collects both objects of every row across all three passes, without
                // repeats.
                if (!foundIds.Contains(firstId))
                {
                    foundIds.Add(firstId);
                }
                if (!foundIds.Contains(secondId))
                {
                    foundIds.Add(secondId);
                }
            }
            sqlite_datareader.Close();
            // The second query reads six columns: two object ids with linked ids, and titles in
            // columns 1 and 4. It fills only LeftIds and RightIds, never items.
            sqlite_datareader = sqlite_cmd6.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> matchesFirst = null;
                Predicate<string> matchesSecond = null;
                AssemblyRow row = new AssemblyRow();
                int firstId = int.Parse(sqlite_datareader[0].ToString());
                row.FirstExpected = sqlite_datareader[1].ToString();
                int firstLinkedId = int.Parse(sqlite_datareader[2].ToString());
                int secondId = int.Parse(sqlite_datareader[3].ToString());
                row.SecondExpected = sqlite_datareader[4].ToString();
                int secondLinkedId = int.Parse(sqlite_datareader[5].ToString());
                // firstId goes to ObjectIds03 only if neither ObjectIds09, which both methods here
                // add to, nor ObjectIds03 already holds it. secondId is not entered in any export
                // list.
                if (!ExportData2.ObjectIds09.Contains(firstId) && !ExportData2.ObjectIds03.Contains(firstId))
                {
                    ExportData2.ObjectIds03.Add(firstId);
                }
                if (titles.Contains(row.FirstExpected))
                {
                    if (matchesFirst == null)
                    {
                        matchesFirst = new Predicate<string>(row.MatchesFirst);
                    }
                    int titleIndex = titles.FindIndex(matchesFirst);
                    ReportData entry = reports[titleIndex];
                    // An existing group is left unchanged when firstId already sits in its RowIds
                    // or TopIds. Otherwise firstId joins LeftIds once, and its linked id, unless
                    // it is -1, is appended to RightIds without a repeat check.
                    if (!entry.RowIds.Contains(firstId) && !entry.TopIds.Contains(firstId))
                    {
                        if (!entry.LeftIds.Contains(firstId))
                        {
                            entry.LeftIds.Add(firstId);
                        }
                        if (firstLinkedId != -1)
                        {
                            entry.RightIds.Add(firstLinkedId);
                        }
                        reports[titleIndex] = entry;
                    }
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = row.FirstExpected;
                    titles.Add(row.FirstExpected);
                    newEntry.LeftIds.Add(firstId);
                    if (firstLinkedId != -1)
                    {
                        newEntry.RightIds.Add(firstLinkedId);
                    }
                    reports.Add(newEntry);
                }
                // The group for the column-4 title is gated by the same firstId test as above
                // before secondId and its link are added.
                if (titles.Contains(row.SecondExpected))
                {
                    if (matchesSecond == null)
                    {
                        matchesSecond = new Predicate<string>(row.MatchesSecond);
                    }
                    int titleIndex = titles.FindIndex(matchesSecond);
                    ReportData entry = reports[titleIndex];
                    if (!entry.RowIds.Contains(firstId) && !entry.TopIds.Contains(firstId))
                    {
                        if (!entry.LeftIds.Contains(secondId))
                        {
                            entry.LeftIds.Add(secondId);
                        }
                        if (secondLinkedId != -1)
                        {
                            entry.RightIds.Add(secondLinkedId);
                        }
                        reports[titleIndex] = entry;
                    }
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = row.SecondExpected;
                    titles.Add(row.SecondExpected);
                    newEntry.LeftIds.Add(secondId);
                    if (secondLinkedId != -1)
                    {
                        newEntry.RightIds.Add(secondLinkedId);
                    }
                    reports.Add(newEntry);
                }
                if (!foundIds.Contains(firstId))
                {
                    foundIds.Add(firstId);
                }
                if (!foundIds.Contains(secondId))
                {
                    foundIds.Add(secondId);
                }
            }
            sqlite_datareader.Close();
            // The third query is the second with the ids swapped. It uses the same grouping and
            // differs only in sending firstId to ObjectIds06, again unless ObjectIds09 already has
            // it.
            sqlite_datareader = sqlite_cmd7.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> matchesFirst = null;
                Predicate<string> matchesSecond = null;
                ExactMatchFilter18 row = new ExactMatchFilter18();
                int firstId = int.Parse(sqlite_datareader[0].ToString());
                row.FirstExpected = sqlite_datareader[1].ToString();
                int firstLinkedId = int.Parse(sqlite_datareader[2].ToString());
                int secondId = int.Parse(sqlite_datareader[3].ToString());
                row.SecondExpected = sqlite_datareader[4].ToString();
                int secondLinkedId = int.Parse(sqlite_datareader[5].ToString());
                if (!ExportData2.ObjectIds09.Contains(firstId) && !ExportData2.ObjectIds06.Contains(firstId))
                {
                    ExportData2.ObjectIds06.Add(firstId);
                }
                if (titles.Contains(row.FirstExpected))
                {
                    if (matchesFirst == null)
                    {
                        matchesFirst = new Predicate<string>(row.MatchesFirst);
                    }
                    int titleIndex = titles.FindIndex(matchesFirst);
                    ReportData entry = reports[titleIndex];
                    if (!entry.RowIds.Contains(firstId) && !entry.TopIds.Contains(firstId))
                    {
                        if (!entry.LeftIds.Contains(firstId))
                        {
                            entry.LeftIds.Add(firstId);
                        }
                        if (firstLinkedId != -1)
                        {
                            entry.RightIds.Add(firstLinkedId);
                        }
                        reports[titleIndex] = entry;
                    }
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = row.FirstExpected;
                    titles.Add(row.FirstExpected);
                    newEntry.LeftIds.Add(firstId);
                    if (firstLinkedId != -1)
                    {
                        newEntry.RightIds.Add(firstLinkedId);
                    }
                    reports.Add(newEntry);
                }
                if (titles.Contains(row.SecondExpected))
                {
                    if (matchesSecond == null)
                    {
                        matchesSecond = new Predicate<string>(row.MatchesSecond);
                    }
                    int titleIndex = titles.FindIndex(matchesSecond);
                    ReportData entry = reports[titleIndex];
                    if (!entry.RowIds.Contains(firstId) && !entry.TopIds.Contains(firstId))
                    {
                        if (!entry.LeftIds.Contains(secondId))
                        {
                            entry.LeftIds.Add(secondId);
                        }
                        if (secondLinkedId != -1)
                        {
                            entry.RightIds.Add(secondLinkedId);
                        }
                        reports[titleIndex] = entry;
                    }
                }
                else
                {
                    ReportData newEntry = new ReportData();
                    newEntry.Title = row.SecondExpected;
                    titles.Add(row.SecondExpected);
                    newEntry.LeftIds.Add(secondId);
                    if (secondLinkedId != -1)
                    {
                        newEntry.RightIds.Add(secondLinkedId);
                    }
                    reports.Add(newEntry);
                }
                if (!foundIds.Contains(firstId))
                {
                    foundIds.Add(firstId);
                }
                if (!foundIds.Contains(secondId))
                {
                    foundIds.Add(secondId);
                }
            }
            sqlite_datareader.Close();
        }
        catch
        {
            // The catch takes no exception object, so the error text is dropped and only this flag
            // records that a failure happened.
            partsLoadFailed = true;
        }
    }
}
