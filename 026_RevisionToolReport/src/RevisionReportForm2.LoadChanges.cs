using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using System.Data.SQLite;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Fills the parallel lists `titles` and `reports` so that `titles[i]` is always the title of
    /// `reports[i]`. Other code finds a group by looking up its title index, so the two lists must
    /// only ever grow together. The five queries run in a fixed order because the last one relies
    /// on the id lists filled by the first four.
    /// </summary>
    private void LoadPartChanges(List<int> id, ref List<int> comparedIds, ref List<int> revisionIds, ref List<int> changedIds, ref List<ReportData> reports, ref List<string> titles, ref List<int> remainingIds)
    {
        SQLiteCommand sqlite_cmd = new SQLiteCommand();
        sqlite_cmd.Connection = Connection;
        // The ids from the compare selection and the assembly selection are each spliced in twice.
        // This command and `sqlite_cmd1` share every fragment except the final one, so they read
        // the same pair of revisions and differ only in the last clause.
        sqlite_cmd.CommandText = ResourceLoader.GetSharedValue(18179) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(17953) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(17983) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(18900);

        SQLiteCommand sqlite_cmd1 = new SQLiteCommand();
        sqlite_cmd1.Connection = Connection;
        sqlite_cmd1.CommandText = ResourceLoader.GetSharedValue(18179) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(7314) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(17953) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(17983) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(18660);

        SQLiteCommand sqlite_cmd2 = new SQLiteCommand();
        sqlite_cmd2.Connection = Connection;
        // `sqlite_cmd2` and `sqlite_cmd3` use one template with the two selected ids in swapped
        // positions. This gives one query per direction between the two revisions.
        sqlite_cmd2.CommandText = ResourceLoader.GetSharedValue(19265) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(320) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19196);

        SQLiteCommand sqlite_cmd3 = new SQLiteCommand();
        sqlite_cmd3.Connection = Connection;
        sqlite_cmd3.CommandText = ResourceLoader.GetSharedValue(19265) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(320) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(19196);

        SQLiteCommand sqlite_cmd4 = new SQLiteCommand();
        sqlite_cmd4.Connection = Connection;
        // This command takes only the assembly selection's id. It lists every object of that
        // revision, so that objects not picked up by the other queries can be collected.
        sqlite_cmd4.CommandText = ResourceLoader.GetSharedValue(3198) + id[GetSelectedIndex(AssemblyListBox)].ToString();

        SQLiteDataReader sqlite_datareader;
        // `int.Parse` throws on a null or non-numeric column. Any exception stops all later
        // queries, shows a message box, and leaves the ref lists as far as they had been filled.
        try
        {
            sqlite_datareader = sqlite_cmd.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate23 = null;
                Predicate<string> predicate24 = null;
                ExactMatchFilter12 record = new ExactMatchFilter12();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.FirstExpected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                int nestedId = int.Parse(sqlite_datareader[3].ToString());
                record.SecondExpected = sqlite_datareader[4].ToString();
                int extraId = int.Parse(sqlite_datareader[5].ToString());
                // An id is kept once in `revisionIds` even when it appears on several rows, one
                // per nested item.
                if (!revisionIds.Contains(objectId))
                {
                    revisionIds.Add(objectId);
                }
                if (!ExportData2.ObjectIds09.Contains(objectId))
                {
                    ExportData2.ObjectIds09.Add(objectId);
                }
                // `titles.Contains` and `FindIndex` both use exact string matching. Titles that
                // differ only in case or trailing spaces therefore make separate groups.
                if (titles.Contains(record.FirstExpected))
                {
                    List<string> strings = titles;
                    if (predicate23 == null)
                    {
                        predicate23 = new Predicate<string>(record.MatchesFirst);
                    }
                    // `FindIndex` cannot return -1 here, because `Contains` has just confirmed the
                    // title is present.
                    int num = strings.FindIndex(predicate23);
                    ReportData entry = reports[num];
                    if (!entry.LeftIds.Contains(objectId))
                    {
                        entry.LeftIds.Add(objectId);
                    }
                    // A value of -1 in a linked or extra column means there is no related object,
                    // so nothing is added. `RightIds` is not checked for duplicates in this loop,
                    // so a linked id repeated across rows is added again.
                    if (linkedId != -1)
                    {
                        entry.RightIds.Add(linkedId);
                    }
                    // `ItemNames` and `NestedIds` are parallel: `NestedIds[k]` holds the ids
                    // nested under `ItemNames[k]`. A new name must always be added together with
                    // its own list.
                    if (entry.ItemNames.Contains(record.SecondExpected))
                    {
                        List<string> strings1 = entry.ItemNames;
                        if (predicate24 == null)
                        {
                            predicate24 = new Predicate<string>(record.MatchesSecond);
                        }
                        int str = strings1.FindIndex(predicate24);
                        List<int> l = entry.NestedIds[str];
                        if (!l.Contains(nestedId))
                        {
                            l.Add(nestedId);
                        }
                        if (extraId != -1)
                        {
                            entry.RightIds.Add(extraId);
                        }
                        // The list is changed in place and then stored back. This keeps the entry
                        // consistent whether the element type is a class or a struct.
                        entry.NestedIds[str] = l;
                    }
                    else
                    {
                        entry.ItemNames.Add(record.SecondExpected);
                        List<int> nums = new List<int>();
                        nums.Add(nestedId);
                        entry.NestedIds.Add(nums);
                        if (extraId != -1)
                        {
                            entry.RightIds.Add(extraId);
                        }
                    }
                    // Writing the entry back to its slot means the update holds even if
                    // `ReportData` is a value type.
                    reports[num] = entry;
                }
                else
                {
                    // First row for this title: a new group is started, and its title is appended
                    // to `titles` at the same position as the group in `reports`.
                    ReportData w1 = new ReportData();
                    w1.Title = record.FirstExpected;
                    titles.Add(record.FirstExpected);
                    w1.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        w1.RightIds.Add(linkedId);
                    }
                    w1.ItemNames.Add(record.SecondExpected);
                    List<int> wt = new List<int>();
                    wt.Add(nestedId);
                    w1.NestedIds.Add(wt);
                    if (extraId != -1)
                    {
                        w1.RightIds.Add(extraId);
                    }
                    reports.Add(w1);
                }
            }
            sqlite_datareader.Close();
            // The previous reader is closed before the next command runs, because only one open
            // reader per command sequence is used here.
            sqlite_datareader = sqlite_cmd1.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate25 = null;
                Predicate<string> predicate26 = null;
                ExactMatchFilter13 record = new ExactMatchFilter13();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.FirstExpected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                int nestedId = int.Parse(sqlite_datareader[3].ToString());
                record.SecondExpected = sqlite_datareader[4].ToString();
                int extraId = int.Parse(sqlite_datareader[5].ToString());
                if (!ExportData2.ObjectIds09.Contains(objectId))
                {
                    ExportData2.ObjectIds09.Add(objectId);
                }
                // Same grouping as the first query, but the ids go to `changedIds` instead of
                // `revisionIds`. Both queries still feed `ObjectIds09`.
                if (!changedIds.Contains(objectId))
                {
                    changedIds.Add(objectId);
                }
                if (titles.Contains(record.FirstExpected))
                {
                    List<string> strings2 = titles;
                    if (predicate25 == null)
                    {
                        predicate25 = new Predicate<string>(record.MatchesFirst);
                    }
                    int num1 = strings2.FindIndex(predicate25);
                    ReportData s1 = reports[num1];
                    if (!s1.LeftIds.Contains(objectId))
                    {
                        s1.LeftIds.Add(objectId);
                    }
                    if (linkedId != -1)
                    {
                        s1.RightIds.Add(linkedId);
                    }
                    if (s1.ItemNames.Contains(record.SecondExpected))
                    {
                        List<string> strings3 = s1.ItemNames;
                        if (predicate26 == null)
                        {
                            predicate26 = new Predicate<string>(record.MatchesSecond);
                        }
                        int str1 = strings3.FindIndex(predicate26);
                        List<int> wts = s1.NestedIds[str1];
                        if (!wts.Contains(nestedId))
                        {
                            wts.Add(nestedId);
                        }
                        if (extraId != -1)
                        {
                            s1.RightIds.Add(extraId);
                        }
                        s1.NestedIds[str1] = wts;
                    }
                    else
                    {
                        s1.ItemNames.Add(record.SecondExpected);
                        List<int> n2 = new List<int>();
                        n2.Add(nestedId);
                        s1.NestedIds.Add(n2);
                        if (extraId != -1)
                        {
                            s1.RightIds.Add(extraId);
                        }
                    }
                    reports[num1] = s1;
                }
                else
                {
                    ReportData o1 = new ReportData();
                    o1.Title = record.FirstExpected;
                    titles.Add(record.FirstExpected);
                    o1.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        o1.RightIds.Add(linkedId);
                    }
                    o1.ItemNames.Add(record.SecondExpected);
                    List<int> nums1 = new List<int>();
                    nums1.Add(nestedId);
                    o1.NestedIds.Add(nums1);
                    if (extraId != -1)
                    {
                        o1.RightIds.Add(extraId);
                    }
                    reports.Add(o1);
                }
            }
            sqlite_datareader.Close();
            sqlite_datareader = sqlite_cmd2.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate27 = null;
                ExactMatchFilter14 record = new ExactMatchFilter14();
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                record.Expected = sqlite_datareader[1].ToString();
                int linkedId = int.Parse(sqlite_datareader[2].ToString());
                // Ids from this direction go to `ObjectIds03`. The reverse direction below uses
                // `ObjectIds06`, so each export set records only one side of the comparison.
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
                    List<string> u3 = titles;
                    if (predicate27 == null)
                    {
                        predicate27 = new Predicate<string>(record.Matches);
                    }
                    int num2 = u3.FindIndex(predicate27);
                    ReportData s3 = reports[num2];
                    // An id already listed in `TopIds` gets its linked id in `BottomIds`;
                    // otherwise the `LeftIds`/`RightIds` pair is used. Unlike the first two loops,
                    // `RightIds` is checked for duplicates here.
                    if (s3.TopIds.Contains(objectId))
                    {
                        if (!s3.BottomIds.Contains(linkedId) && linkedId != -1)
                        {
                            s3.BottomIds.Add(linkedId);
                        }
                    }
                    else if (s3.LeftIds.Contains(objectId))
                    {
                        if (!s3.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            s3.RightIds.Add(linkedId);
                        }
                    }
                    else
                    {
                        // The object is new to this existing group, so it joins `LeftIds` without
                        // any nested item name. Only the first two queries supply item names.
                        s3.LeftIds.Add(objectId);
                        if (!s3.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            s3.RightIds.Add(linkedId);
                        }
                    }
                    reports[num2] = s3;
                }
                else
                {
                    ReportData o2 = new ReportData();
                    o2.Title = record.Expected;
                    titles.Add(record.Expected);
                    o2.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        o2.RightIds.Add(linkedId);
                    }
                    reports.Add(o2);
                }
            }
            sqlite_datareader.Close();
            sqlite_datareader = sqlite_cmd3.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate28 = null;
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
                    List<string> strings4 = titles;
                    if (predicate28 == null)
                    {
                        predicate28 = new Predicate<string>(record.Matches);
                    }
                    int num3 = strings4.FindIndex(predicate28);
                    ReportData s4 = reports[num3];
                    // Mirrors the loop above, but uses `RowIds` where that loop used
                    // `TopIds`/`BottomIds`. Both the object id and its linked id are kept in the
                    // same `RowIds` list.
                    if (s4.RowIds.Contains(objectId))
                    {
                        if (!s4.RowIds.Contains(linkedId) && linkedId != -1)
                        {
                            s4.RowIds.Add(linkedId);
                        }
                    }
                    else if (s4.LeftIds.Contains(objectId))
                    {
                        if (!s4.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            s4.RightIds.Add(linkedId);
                        }
                    }
                    else
                    {
                        s4.LeftIds.Add(objectId);
                        if (!s4.RightIds.Contains(linkedId) && linkedId != -1)
                        {
                            s4.RightIds.Add(linkedId);
                        }
                    }
                    reports[num3] = s4;
                }
                else
                {
                    ReportData o3 = new ReportData();
                    o3.Title = record.Expected;
                    titles.Add(record.Expected);
                    o3.LeftIds.Add(objectId);
                    if (linkedId != -1)
                    {
                        o3.RightIds.Add(linkedId);
                    }
                    reports.Add(o3);
                }
            }
            sqlite_datareader.Close();
            sqlite_datareader = sqlite_cmd4.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                int objectId = int.Parse(sqlite_datareader[0].ToString());
                // An object goes to `remainingIds` only if none of the three earlier lists holds
                // it. This requires queries one to four to have run already.
                if (!comparedIds.Contains(objectId) && !revisionIds.Contains(objectId) && !changedIds.Contains(objectId))
                {
                    remainingIds.Add(objectId);
                }

                // `ObjectIds12` receives only ids that are in none of the other three export sets,
                // so the four sets stay disjoint for ids passing through here.
                if (!ExportData2.ObjectIds06.Contains(objectId) && !ExportData2.ObjectIds03.Contains(objectId) && !ExportData2.ObjectIds09.Contains(objectId) && !ExportData2.ObjectIds12.Contains(objectId))
                {
                    ExportData2.ObjectIds12.Add(objectId);
                }
            }
        }
        catch (Exception exception16)
        {
            System.Windows.Forms.MessageBox.Show(exception16.ToString());
        }
    }

    /// <summary>
    /// Expects `titles` and `reports` to be aligned index by index, as the loaders above build
    /// them. Each group's `MainIds` is replaced, not merged.
    /// </summary>
    private void LoadMainIds(List<int> id, ref List<ReportData> reports, ref List<string> titles)
    {
        // One query runs per title. The cost grows with the number of groups.
        for (int i = 0; i < titles.Count; i++)
        {
            SQLiteCommand sqlite_cmd5 = new SQLiteCommand();
            sqlite_cmd5.Connection = Connection;
            // Single quotes in the title are doubled so that it stays one SQL string literal. For
            // example, `O'Brien` becomes `O''Brien`.
            sqlite_cmd5.CommandText = ResourceLoader.GetSharedValue(19118) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19054) + titles[i].Replace("'", "''") + ResourceLoader.GetSharedValue(15524);
            List<int> nums = new List<int>();
            // Any exception here is not caught in this method and propagates to the caller.
            SQLiteDataReader sqlite_datareader = sqlite_cmd5.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                int num = int.Parse(sqlite_datareader[0].ToString());
                nums.Add(num);
            }
            ReportData item = reports[i];
            // `MainIds` is an empty list when the query returns no rows, never null.
            item.MainIds = nums;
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
        SQLiteCommand sqlite_cmd5 = new SQLiteCommand();
        sqlite_cmd5.Connection = Connection;
        // The assembly selection's id is spliced in three times and the compare selection's id
        // three times, in the order shown. The fragment positions must stay matched to their ids.
        sqlite_cmd5.CommandText = ResourceLoader.GetSharedValue(19067) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(19612) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(19625) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19578) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(19479) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(1032) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(1075);

        SQLiteCommand sqlite_cmd6 = new SQLiteCommand();
        sqlite_cmd6.Connection = Connection;
        // `sqlite_cmd6` and `sqlite_cmd7` are one template with the two selected ids swapped,
        // giving one query per direction.
        sqlite_cmd6.CommandText = ResourceLoader.GetSharedValue(20452) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(20147) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(3322) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(20041);

        SQLiteCommand sqlite_cmd7 = new SQLiteCommand();
        sqlite_cmd7.Connection = Connection;
        sqlite_cmd7.CommandText = ResourceLoader.GetSharedValue(20452) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(20147) + id[GetSelectedIndex(CompareListBox)].ToString() + ResourceLoader.GetSharedValue(3322) + id[GetSelectedIndex(AssemblyListBox)].ToString() + ResourceLoader.GetSharedValue(20041);

        try
        {
            SQLiteDataReader sqlite_datareader = sqlite_cmd5.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate39 = null;
                Predicate<string> predicate40 = null;
                Predicate<string> predicate41 = null;
                Predicate<string> predicate42 = null;
                Predicate<string> predicate43 = null;
                Predicate<string> predicate44 = null;
                ComponentRow row = new ComponentRow();
                int firstId = int.Parse(sqlite_datareader[0].ToString());
                row.FirstExpected = sqlite_datareader[1].ToString();
                int firstLinkedId = int.Parse(sqlite_datareader[2].ToString());
                int secondId = int.Parse(sqlite_datareader[3].ToString());
                row.SecondExpected = sqlite_datareader[4].ToString();
                int secondLinkedId = int.Parse(sqlite_datareader[5].ToString());
                row.ThirdExpected = sqlite_datareader[6].ToString();
                row.FourthExpected = sqlite_datareader[7].ToString();
                if (!ExportData2.ObjectIds09.Contains(firstId))
                {
                    ExportData2.ObjectIds09.Add(firstId);
                }
                // An existing group is found by the third column but created under the first. A
                // row whose third and first columns differ will therefore not find its own group
                // on a later row.
                if (titles.Contains(row.ThirdExpected))
                {
                    List<string> strings9 = titles;
                    if (predicate39 == null)
                    {
                        predicate39 = new Predicate<string>(row.MatchesThird);
                    }
                    int num9 = strings9.FindIndex(predicate39);
                    ReportData s7 = reports[num9];
                    if (!s7.LeftIds.Contains(firstId))
                    {
                        s7.LeftIds.Add(firstId);
                    }
                    if (firstLinkedId != -1)
                    {
                        s7.RightIds.Add(firstLinkedId);
                    }
                    if (s7.ItemNames.Contains(row.FirstExpected))
                    {
                        List<string> strings10 = s7.ItemNames;
                        if (predicate40 == null)
                        {
                            predicate40 = new Predicate<string>(row.MatchesFirst);
                        }
                        int num10 = strings10.FindIndex(predicate40);
                        // Nested items here hold the object's own id, not a separate nested id as
                        // in the part query.
                        List<int> l3 = s7.NestedIds[num10];
                        if (!l3.Contains(firstId))
                        {
                            l3.Add(firstId);
                        }
                        s7.NestedIds[num10] = l3;
                    }
                    else
                    {
                        s7.ItemNames.Add(row.FirstExpected);
                        List<int> n5 = new List<int>();
                        n5.Add(firstId);
                        s7.NestedIds.Add(n5);
                    }
                    reports[num9] = s7;
                }
                else
                {
                    ReportData o6 = new ReportData();
                    o6.Title = row.FirstExpected;
                    titles.Add(row.FirstExpected);
                    o6.LeftIds.Add(firstId);
                    if (firstLinkedId != -1)
                    {
                        o6.RightIds.Add(firstLinkedId);
                    }
                    if (o6.ItemNames.Contains(row.FirstExpected))
                    {
                        List<string> strings13 = o6.ItemNames;
                        if (predicate41 == null)
                        {
                            predicate41 = new Predicate<string>(row.MatchesFirstAgain);
                        }
                        int num13 = strings13.FindIndex(predicate41);
                        List<int> l5 = o6.NestedIds[num13];
                        if (!l5.Contains(firstId))
                        {
                            l5.Add(firstId);
                        }
                        o6.NestedIds[num13] = l5;
                    }
                    else
                    {
                        o6.ItemNames.Add(row.FirstExpected);
                        List<int> n6 = new List<int>();
                        n6.Add(firstId);
                        o6.NestedIds.Add(n6);
                    }
                    reports.Add(o6);
                }
                // The second object of each row is grouped independently of the first, by the
                // fourth column, or under the second name when no group exists yet.
                if (titles.Contains(row.FourthExpected))
                {
                    List<string> strings11 = titles;
                    if (predicate42 == null)
                    {
                        predicate42 = new Predicate<string>(row.MatchesFourth);
                    }
                    int num11 = strings11.FindIndex(predicate42);
                    ReportData s8 = reports[num11];
                    if (!s8.LeftIds.Contains(secondId))
                    {
                        s8.LeftIds.Add(secondId);
                    }
                    if (secondLinkedId != -1)
                    {
                        s8.RightIds.Add(secondLinkedId);
                    }
                    if (s8.ItemNames.Contains(row.SecondExpected))
                    {
                        List<string> strings12 = s8.ItemNames;
                        if (predicate43 == null)
                        {
                            predicate43 = new Predicate<string>(row.MatchesSecond);
                        }
                        int num12 = strings12.FindIndex(predicate43);
                        List<int> l4 = s8.NestedIds[num12];
                        if (!l4.Contains(secondId))
                        {
                            l4.Add(secondId);
                        }
                        s8.NestedIds[num12] = l4;
                    }
                    else
                    {
                        s8.ItemNames.Add(row.SecondExpected);
                        List<int> n7 = new List<int>();
                        n7.Add(secondId);
                        s8.NestedIds.Add(n7);
                    }
                    reports[num11] = s8;
                }
                else
                {
                    ReportData o7 = new ReportData();
                    o7.Title = row.SecondExpected;
                    titles.Add(row.SecondExpected);
                    o7.LeftIds.Add(secondId);
                    if (secondLinkedId != -1)
                    {
                        o7.RightIds.Add(secondLinkedId);
                    }
                    if (o7.ItemNames.Contains(row.SecondExpected))
                    {
                        List<string> strings14 = o7.ItemNames;
                        if (predicate44 == null)
                        {
                            predicate44 = new Predicate<string>(row.MatchesSecondAgain);
                        }
                        int num14 = strings14.FindIndex(predicate44);
                        List<int> l6 = o7.NestedIds[num14];
                        if (!l6.Contains(secondId))
                        {
                            l6.Add(secondId);
                        }
                        o7.NestedIds[num14] = l6;
                    }
                    else
                    {
                        o7.ItemNames.Add(row.SecondExpected);
                        List<int> n8 = new List<int>();
                        n8.Add(secondId);
                        o7.NestedIds.Add(n8);
                    }
                    reports.Add(o7);
                }
                // `foundIds` collects both ids of every row from all three queries, once each.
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
            sqlite_datareader = sqlite_cmd6.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate45 = null;
                Predicate<string> predicate46 = null;
                AssemblyRow row = new AssemblyRow();
                int firstId = int.Parse(sqlite_datareader[0].ToString());
                row.FirstExpected = sqlite_datareader[1].ToString();
                int firstLinkedId = int.Parse(sqlite_datareader[2].ToString());
                int secondId = int.Parse(sqlite_datareader[3].ToString());
                row.SecondExpected = sqlite_datareader[4].ToString();
                int secondLinkedId = int.Parse(sqlite_datareader[5].ToString());
                // An id already in `ObjectIds09` from the part pass is not also added to
                // `ObjectIds03`.
                if (!ExportData2.ObjectIds09.Contains(firstId) && !ExportData2.ObjectIds03.Contains(firstId))
                {
                    ExportData2.ObjectIds03.Add(firstId);
                }
                if (titles.Contains(row.FirstExpected))
                {
                    List<string> strings15 = titles;
                    if (predicate45 == null)
                    {
                        predicate45 = new Predicate<string>(row.MatchesFirst);
                    }
                    int num15 = strings15.FindIndex(predicate45);
                    ReportData s9 = reports[num15];
                    // Objects already recorded in `RowIds` or `TopIds` by the part pass are
                    // skipped, so they are not listed a second time as left-side ids. In that case
                    // the entry is not written back, because nothing changed.
                    if (!s9.RowIds.Contains(firstId) && !s9.TopIds.Contains(firstId))
                    {
                        if (!s9.LeftIds.Contains(firstId))
                        {
                            s9.LeftIds.Add(firstId);
                        }
                        if (firstLinkedId != -1)
                        {
                            s9.RightIds.Add(firstLinkedId);
                        }
                        reports[num15] = s9;
                    }
                }
                else
                {
                    ReportData o8 = new ReportData();
                    o8.Title = row.FirstExpected;
                    titles.Add(row.FirstExpected);
                    o8.LeftIds.Add(firstId);
                    if (firstLinkedId != -1)
                    {
                        o8.RightIds.Add(firstLinkedId);
                    }
                    reports.Add(o8);
                }
                if (titles.Contains(row.SecondExpected))
                {
                    List<string> strings16 = titles;
                    if (predicate46 == null)
                    {
                        predicate46 = new Predicate<string>(row.MatchesSecond);
                    }
                    int num16 = strings16.FindIndex(predicate46);
                    ReportData s10 = reports[num16];
                    // The skip test uses `firstId` even for the second object's group. Whether
                    // `secondId` is added therefore depends on where the first object was already
                    // placed.
                    if (!s10.RowIds.Contains(firstId) && !s10.TopIds.Contains(firstId))
                    {
                        if (!s10.LeftIds.Contains(secondId))
                        {
                            s10.LeftIds.Add(secondId);
                        }
                        if (secondLinkedId != -1)
                        {
                            s10.RightIds.Add(secondLinkedId);
                        }
                        reports[num16] = s10;
                    }
                }
                else
                {
                    ReportData o9 = new ReportData();
                    o9.Title = row.SecondExpected;
                    titles.Add(row.SecondExpected);
                    o9.LeftIds.Add(secondId);
                    if (secondLinkedId != -1)
                    {
                        o9.RightIds.Add(secondLinkedId);
                    }
                    reports.Add(o9);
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
            sqlite_datareader = sqlite_cmd7.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                Predicate<string> predicate47 = null;
                Predicate<string> predicate48 = null;
                ExactMatchFilter18 row = new ExactMatchFilter18();
                int firstId = int.Parse(sqlite_datareader[0].ToString());
                row.FirstExpected = sqlite_datareader[1].ToString();
                int firstLinkedId = int.Parse(sqlite_datareader[2].ToString());
                int secondId = int.Parse(sqlite_datareader[3].ToString());
                row.SecondExpected = sqlite_datareader[4].ToString();
                int secondLinkedId = int.Parse(sqlite_datareader[5].ToString());
                // Reverse direction of the query above. Ids go to `ObjectIds06` unless the part
                // pass already put them in `ObjectIds09`.
                if (!ExportData2.ObjectIds09.Contains(firstId) && !ExportData2.ObjectIds06.Contains(firstId))
                {
                    ExportData2.ObjectIds06.Add(firstId);
                }
                if (titles.Contains(row.FirstExpected))
                {
                    List<string> strings17 = titles;
                    if (predicate47 == null)
                    {
                        predicate47 = new Predicate<string>(row.MatchesFirst);
                    }
                    int num17 = strings17.FindIndex(predicate47);
                    ReportData s11 = reports[num17];
                    if (!s11.RowIds.Contains(firstId) && !s11.TopIds.Contains(firstId))
                    {
                        if (!s11.LeftIds.Contains(firstId))
                        {
                            s11.LeftIds.Add(firstId);
                        }
                        if (firstLinkedId != -1)
                        {
                            s11.RightIds.Add(firstLinkedId);
                        }
                        reports[num17] = s11;
                    }
                }
                else
                {
                    ReportData o10 = new ReportData();
                    o10.Title = row.FirstExpected;
                    titles.Add(row.FirstExpected);
                    o10.LeftIds.Add(firstId);
                    if (firstLinkedId != -1)
                    {
                        o10.RightIds.Add(firstLinkedId);
                    }
                    reports.Add(o10);
                }
                if (titles.Contains(row.SecondExpected))
                {
                    List<string> strings18 = titles;
                    if (predicate48 == null)
                    {
                        predicate48 = new Predicate<string>(row.MatchesSecond);
                    }
                    int num18 = strings18.FindIndex(predicate48);
                    ReportData s12 = reports[num18];
                    if (!s12.RowIds.Contains(firstId) && !s12.TopIds.Contains(firstId))
                    {
                        if (!s12.LeftIds.Contains(secondId))
                        {
                            s12.LeftIds.Add(secondId);
                        }
                        if (secondLinkedId != -1)
                        {
                            s12.RightIds.Add(secondLinkedId);
                        }
                        reports[num18] = s12;
                    }
                }
                else
                {
                    ReportData o11 = new ReportData();
                    o11.Title = row.SecondExpected;
                    titles.Add(row.SecondExpected);
                    o11.LeftIds.Add(secondId);
                    if (secondLinkedId != -1)
                    {
                        o11.RightIds.Add(secondLinkedId);
                    }
                    reports.Add(o11);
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
            partsLoadFailed = true;
        }
    }
}
