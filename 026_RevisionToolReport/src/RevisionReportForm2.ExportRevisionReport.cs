/*
 * Writes a tab-separated revision report file comparing parts between two revisions picked in the
 * form's list boxes, using the form's shared SQLite connection and its Groups state.
 * ExportRevisionReport drives the whole run: it loads the column selection into a PartHeader and
 * an ordered component list, then writes the header lines. Next it builds a column fragment string
 * with AppendHeaderFlags and writes each group's rows through helper writers, then the remaining
 * part rows and sections. AppendChangeDetails writes one part line, walking a value index that
 * must stay in step with how many values each column uses. FilterRelatedIds adds query results to
 * one id list and removes them from another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Data.SQLite;
using pelnovel;
using System.Text;
using RevisionToolReport;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Solid;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Filtering.Categories;

using SM = Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;
using T3DST = Tekla.Structures.Solid;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
    /// <summary>
    /// Runs the export in a fixed order: open the connection, load the column selection, write the
    /// header block, write each group, write the trailing sections, close, then reset the progress
    /// bar.
    /// </summary>
    private void ExportRevisionReport(string saveFile, string strPath)
    {
        // The query helpers called below read from this connection, so it must be open before any
        // of them run; it is closed near the end, and any exception from closing is ignored.
        Connection.Open();

        List<string> compList = new List<string>();
        // compList is filled by reference, and its order sets the column order used by every
        // writer and by AppendChangeDetails.
        PartHeader revPartHeader = new PartHeader(ref compList);
        ReportLoader resx = new ReportLoader(this);
        // Sets the PartHeader flags and the component list from a shared resource key; the header
        // and column writers below depend on this having run first.
        resx.LoadPartReport(ref revPartHeader, ref compList, ResourceLoader.GetSharedValue(9961));
        {
            PendingRows = new ArrayList();

            // FileMode.Create replaces any existing file at saveFile, so each export starts from
            // an empty file.
            FileStream stream = new FileStream(saveFile, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
            writer.WriteLine();

            // Read once here and passed to every QueryRows call, so the part-list selection is
            // fixed for the whole export.
            int partIndex = GetSelectedIndex(partList);

            SetLabelText(statusLabel, Localization.GetText("ReportLabel"));

            writer.WriteLine(
                Localization.GetText("CSNetRev") +
                ResourceLoader.GetSharedValue(8417) +
                Localization.GetText("defaultDateLabel") + "\t"
                    + DateTime.Now.Date.ToString("yyyy-MM-dd"));

            // Only the text before the first dot of the model name is kept, so "Tower.db1" gives
            // "Tower"; a name with no dot is written whole.
            writer.WriteLine(
                Localization.GetText("Model")
                + ResourceLoader.GetSharedValue(8331)
                + Model.GetInfo().ModelName.Split('.')[0]
                    + ResourceLoader.GetSharedValue(8343) + Localization.GetText("LastSave") + "\t"
                    + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            writer.WriteLine(Localization.GetText("id_hhmmss_nm") + ResourceLoader.GetSharedValue(8378));
            writer.WriteLine();
            writer.WriteLine();

            writer.WriteLine(Localization.GetText("Legend"));

            // Each selected item's text is split on single spaces, and tokens 0 and 1 are written,
            // so the item needs at least two space-separated tokens or the indexing throws.
            string[] revPart = GetSelectedItem(partList).ToString().Split(' ');
            string[] revAssem = GetSelectedItem(sourceListBox).ToString().Split(' ');

            writer.WriteLine(Localization.GetText("PartRevModels") + ResourceLoader.GetSharedValue(8331)
                + revPart[0].ToString() + "\t" + revPart[1].ToString() + "\t");
            writer.WriteLine(Localization.GetText("AssemRevModels") + ResourceLoader.GetSharedValue(8331)
                + revAssem[0].ToString() + "\t" + revAssem[1].ToString() + "\t");
            writer.WriteLine();
            writer.WriteLine();

            // Starts empty; AppendHeaderFlags appends one fragment for each enabled column, and
            // the result is passed to QueryRows and WriteGroupedParts.
            string srcIDsString = "";
            List<int> assemblyIds = new List<int>();
            // Filled by reference and shared with the group loop and both final writers;
            // AppendChangeDetails removes each id it writes from this list.
            ReadIdList(ref assemblyIds);

            writer.WriteLine(Localization.GetText("AssemblyIDs") + "\t");

            // Must run before the group loop, because QueryRows and WriteGroupedParts receive the
            // finished string.
            AppendHeaderFlags(ref srcIDsString, compList, revPartHeader);

            WriteColumnHeaders(ref writer, compList, revPartHeader);

            SetStatusText(statusLabel, "report1");

            // The try covers only the group loop, so an exception stops the remaining groups and
            // shows a message box, and the export then goes on to the final sections.
            try
            {
                // PartNames and SectionIds are parallel lists indexed by i, and the bound is
                // reread on each pass, so changes the Remove helpers make to Groups take effect in
                // later passes.
                for (int i = 0; i < Groups.PartNames.Count; i++)
                {
                    // Counter shared by reference with the writers for this group, then passed to
                    // WriteColumnHeader; it is reset to zero for each group.
                    int missingIndex = 0;
                    string strum = Groups.PartNames[i];
                    List<int> id = Groups.SectionIds[i];
                    // Each section's id list must be non-empty, because its first id is read here
                    // without a check.
                    int firstID = id[0];

                    List<string> bcs = new List<string>();
                    QueryRows(ref bcs, srcIDsString, firstID, assemblyIds, strum, partIndex);

                    WriteHeaderLine(ref writer, bcs, compList, revPartHeader, id);

                    List<int> temparr = new List<int>();
                    // A copy of the section ids, so WriteGroupedParts can change temparr by
                    // reference without altering id, which is still used afterwards by
                    // WriteSummaryLine.
                    temparr.AddRange(id);

                    WriteGroupedParts(ref writer, compList, revPartHeader, id, Groups, srcIDsString, i, assemblyIds, ref temparr, strum, ref missingIndex);

                    WriteSummaryLine(ref writer, bcs, compList, revPartHeader, id, Groups, i, ref missingIndex);

                    // Extra rows are written only for groups whose name is also in LabelNames or
                    // ObjectNames; both writers receive Groups by reference.
                    if (Groups.LabelNames.Contains(strum))
                    {
                        WriteAndRemoveRows(ref writer, compList, revPartHeader, resx, ref Groups, strum, ref missingIndex);
                    }
                    if (Groups.ObjectNames.Contains(strum))
                    {
                        WriteAndRemoveGroup(ref writer, compList, revPartHeader, resx, ref Groups, strum, ref missingIndex);
                    }

                    WriteColumnHeader(ref writer, missingIndex, compList, revPartHeader);

                    writer.WriteLine();
                }
            }
            catch
            {
                MessageBox.Show("reportErrorDone");
            }

            // Reset before the two final passes, so keys recorded by earlier runs do not carry
            // over into this export.
            processedKeys = new List<string>();
            SetStatusText(statusLabel, "Reportolds");

            WritePartRows(ref writer, compList, revPartHeader, resx, Groups, assemblyIds);
            SetStatusText(statusLabel, "Report4");

            WritePartSection(ref writer, compList, revPartHeader, resx, Groups, assemblyIds);

            try { Connection.Close(); }
            catch { }

            // The writer is closed before the file is opened, so its buffered content is flushed
            // to disk first.
            writer.Close();
            if (IsChecked(OpenAfterSave))
            {
                System.Diagnostics.Process.Start(saveFile);
            }

            // When called off the UI thread, the progress reset is marshalled to the UI thread and
            // the method returns here, so Application.DoEvents below is skipped on that path.
            if (Progress.InvokeRequired)
            {
                MethodInvoker methodInvokerDelegate = ResetOverallProgressMarquee;
                this.Invoke(methodInvokerDelegate);
                return;
            }

            // Stops the marquee and shows the bar full: a continuous bar with range 0 to 1 and
            // value 1.
            Progress.MarqueeAnimationSpeed = 0;
            Progress.Style = ProgressBarStyle.Continuous;
            Progress.Minimum = 0;
            Progress.Maximum = 1;
            Progress.Value = 1;
        }
        Application.DoEvents();
    }

    /// <summary>
    /// For each id in oldIDs, runs a query built from shared resource fragments, that id used
    /// twice, and the tempIDs entries at the current selections of partList and sourceListBox.
    /// Every field of every returned row is parsed as an int and appended to newIDs.
    /// </summary>
    private void FilterRelatedIds(ref List<int> newIDs, ref List<int> oldIDs, List<int> tempIDs)
    {
        // These indexes are looked up in tempIDs, so tempIDs must have entries at both selected
        // positions.
        int sourceIndex = GetSelectedIndex(sourceListBox);
        int partIndex = GetSelectedIndex(partList);
        for (int i = 0; i < oldIDs.Count; i++)
        {
            int tableId = oldIDs[i];
            // One command per id, disposed after its reader finishes.
            using (SQLiteCommand bc = new SQLiteCommand())
            {
                bc.Connection = Connection;
                bc.CommandText =
                    ResourceLoader.GetSharedValue(16401) + tableId +
                    ResourceLoader.GetSharedValue(3669) + tableId +
                    ResourceLoader.GetSharedValue(3680) + tempIDs[partIndex].ToString() +
                    ResourceLoader.GetSharedValue(7314) + tempIDs[sourceIndex].ToString() +
                    ResourceLoader.GetSharedValue(17365);

                using (SQLiteDataReader r = bc.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Stored in a form field and overwritten on every row, so afterwards it
                        // holds the column count of the last row read.
                        fieldCount = r.FieldCount;
                        for (int j = 0; j < fieldCount; j++)
                            newIDs.Add(int.Parse(r[j].ToString()));
                    }
                }
            }
        }
        // Removal waits until the query loop ends, so every original id is still queried. For
        // example, oldIDs [5, 7] with the query for 5 returning 7 still queries 7, then ends with
        // oldIDs [5]. Remove drops only the first match, and ids already in newIDs before the call
        // are removed too.
        foreach (int id in newIDs)
        { oldIDs.Remove(id); }
    }

    /// <summary>
    /// Appends one shared resource fragment to str for each key in pk whose PartHeader flag is set,
    /// in pk order; str is not cleared first. _ORIGIN_NEW, _BOLTS and keys with no case add
    /// nothing.
    /// </summary>
    private void AppendHeaderFlags(ref string str, List<string> pk, PartHeader ph)
    {
        int i = 0;
        while (i < pk.Count)
        {
            string param = pk[i];
            switch (param)
            {
                case _PARTS_ID:
                    if (ph.partsId)
                    {
                        str = str + ResourceLoader.GetSharedValue(17148);
                    }
                    break;
                case _ORIGIN_NEW:
                    break;
                case _PART_NUMBER:
                    if (ph.partNumber)
                    {
                        str = str + ResourceLoader.GetSharedValue(17031);
                    }
                    break;
                case _ASSEMBLY_NUMBER:
                    if (ph.assemblyNumber)
                    {
                        str = str + ResourceLoader.GetSharedValue(17044);
                    }
                    break;
                case _PHASE:
                    if (ph.phase)
                    {
                        str = str + ResourceLoader.GetSharedValue(17061);
                    }
                    break;
                case _PROFILE:
                    if (ph.profile)
                    {
                        str = str + ResourceLoader.GetSharedValue(17069);
                    }
                    break;
                case _MATERIAL:
                    if (ph.material)
                    {
                        str = str + ResourceLoader.GetSharedValue(17079);
                    }
                    break;
                case _LENGTH:
                    if (ph.length)
                    {
                        str = str + ResourceLoader.GetSharedValue(17082);
                    }
                    break;
                case _WEIGHT:
                    if (ph.weight)
                    {
                        str = str + ResourceLoader.GetSharedValue(16963);
                    }
                    break;
                case _VOLUME:
                    if (ph.volume)
                    {
                        str = str + ResourceLoader.GetSharedValue(16980);
                    }
                    break;
                case _SURFAREA:
                    if (ph.area)
                    {
                        str = str + ResourceLoader.GetSharedValue(16989);
                    }
                    break;
                case _FINISH:
                    if (ph.finish)
                    {
                        str = str + ResourceLoader.GetSharedValue(16995);
                    }
                    break;
                case _NAME:
                    if (ph.name)
                    {
                        str = str + ResourceLoader.GetSharedValue(16996);
                    }
                    break;
                case _CLASS:
                    if (ph.classNumber)
                    {
                        str = str + ResourceLoader.GetSharedValue(17012);
                    }
                    break;
                // The _COORX key is gated by referenceLine, _POINT by geometryLocal and _POINTX by
                // geometryGlobal, the same pairing AppendChangeDetails uses.
                case _COORX:
                    if (ph.referenceLine)
                    {
                        str = str + ResourceLoader.GetSharedValue(17020);
                    }
                    break;
                case _POINT:
                    if (ph.geometryLocal)
                    {
                        str = str + ResourceLoader.GetSharedValue(16938);
                    }
                    break;
                case _POINTX:
                    if (ph.geometryGlobal)
                    {
                        str = str + ResourceLoader.GetSharedValue(17879);
                    }
                    break;
                case _BOLTS:
                    break;
            }
            i++;
        }
    }

    /// <summary>
    /// Builds one tab-separated line for a part and writes it to writer. p walks the columns in
    /// comp, and j walks newValues and existingValues, which hold values in column order.
    /// </summary>
    private void AppendChangeDetails(ref StreamWriter writer, List<string> newValues, List<string> comp, PartHeader ph, List<int> bID, ref List<int> assemblyIds, List<string> existingValues, int partId, ref int count)
    {
        string names = string.Empty;
        // j gains one per column from the trailing increment, including for disabled columns.
        // _ORIGIN_NEW, _BOLTS and _COUNT, when enabled, decrement it first, so they use no value.
        // _COORX and _POINTX, when enabled, use four values, and _POINT uses three. For comp
        // [_PARTS_ID, _PART_NUMBER, _COORX, _WEIGHT], all enabled, the part number is read at
        // index 1, the coordinates at 2 to 5, and the weight at 6.
        int j = 0;
        for (int p = 0; p < comp.Count; p++)
        {
            string rev = comp[p];
            switch (rev)
            {
                case _PARTS_ID:
                    if (ph.partsId)
                    {
                        // Sorts the caller's list in place and joins the ids with "; ", ending in
                        // a tab, so bID [12, 4] becomes "4; 12". An empty list writes nothing, not
                        // even a tab. _PARTS_ID still uses one value index.
                        bID.Sort();
                        for (int idx = 0; idx < bID.Count; idx++)
                        {
                            names += bID[idx];
                            // Each id written here is dropped from the shared assembly list, first
                            // match only.
                            assemblyIds.Remove(bID[idx]);
                            if (idx == bID.Count - 1)
                            {
                                names += "\t";
                            }
                            else
                            {
                                names += "; ";
                            }
                        }
                    }
                    break;
                case _ORIGIN_NEW:
                    if (ph.originNew)
                    {
                        names = names + Localization.GetText(ResourceLoader.GetSharedValue(8805)) + "\t";
                        j--;
                    }
                    break;
                case _PART_NUMBER:
                    // When either list is too short for index j, the column is skipped with no
                    // tab, so the line has fewer cells. Equal values are written once; unequal
                    // values write the existing value after "<", followed by a shared suffix.
                    if (ph.partNumber && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        // string.Compare with no options uses the current culture and is
                        // case-sensitive, so values that differ only in letter case count as
                        // changed.
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                        }
                        else
                        {
                            names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        }
                    }
                    break;
                case _ASSEMBLY_NUMBER:
                    if (ph.assemblyNumber && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _PHASE:
                    if (ph.phase && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _PROFILE:
                    if (ph.profile && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _MATERIAL:
                    if (ph.material && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _LENGTH:
                    if (ph.length && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _WEIGHT:
                    if (ph.weight && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _VOLUME:
                    if (ph.volume && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _SURFAREA:
                    if (ph.area && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _NAME:
                    if (ph.name && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _FINISH:
                    if (ph.finish && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _CLASS:
                    if (ph.classNumber && newValues.Count - 1 >= j && existingValues.Count - 1 >= j)
                    {
                        if (string.Compare(newValues[j], existingValues[j]) == 0)
                        {
                            names = names + existingValues[j] + "\t";
                            break;
                        }
                        names = names + "<" + existingValues[j] + ResourceLoader.GetSharedValue(8724);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case _COORX:
                    // The four values from j onward are parsed with double.Parse and compared
                    // pairwise with Compare.EQ. Any unequal pair marks the whole column as
                    // changed, and a non-numeric value makes the parse throw.
                    if (ph.referenceLine && newValues.Count - 1 >= j + 3 && existingValues.Count - 1 >= j + 3)
                    {
                        if (Compare.EQ(double.Parse(newValues[j]), double.Parse(existingValues[j])) && Compare.EQ(double.Parse(newValues[j + 1]), double.Parse(existingValues[j + 1])) && Compare.EQ(double.Parse(newValues[j + 2]), double.Parse(existingValues[j + 2])) && Compare.EQ(double.Parse(newValues[j + 3]), double.Parse(existingValues[j + 3])))
                        {
                            names = names + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + "\t";
                        }
                        else
                        {
                            names = names + "<" + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                        }
                        // Together with the trailing increment this steps past all four coordinate
                        // values; it is skipped when the column is disabled or the lists are
                        // short, so j then gains only one.
                        j += 3;
                    }
                    break;
                case _POINT:
                    if (ph.geometryLocal && newValues.Count - 1 >= j + 2 && existingValues.Count - 1 >= j + 2)
                    {
                        if (Compare.EQ(double.Parse(newValues[j]), double.Parse(existingValues[j])) && Compare.EQ(double.Parse(newValues[j + 1]), double.Parse(existingValues[j + 1])) && Compare.EQ(double.Parse(newValues[j + 2]), double.Parse(existingValues[j + 2])))
                        {
                            names = names + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + "\t";
                        }
                        else
                        {
                            names = names + "<" + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                        }
                        // The local point uses three values, so j gains two here plus the trailing
                        // increment.
                        j += 2;
                    }
                    break;
                case _POINTX:
                    if (ph.geometryGlobal && newValues.Count - 1 >= j + 3 && existingValues.Count - 1 >= j + 3)
                    {
                        if (Compare.EQ(double.Parse(newValues[j]), double.Parse(existingValues[j])) && Compare.EQ(double.Parse(newValues[j + 1]), double.Parse(existingValues[j + 1])) && Compare.EQ(double.Parse(newValues[j + 2]), double.Parse(existingValues[j + 2])) && Compare.EQ(double.Parse(newValues[j + 3]), double.Parse(existingValues[j + 3])))
                        {
                            names = names + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + "\t";
                        }
                        else
                        {
                            names = names + "<" + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                        }
                        j += 3;
                    }
                    break;
                case _BOLTS:
                    if (ph.boltsChanged)
                    {
                        // The bolt column reports a change only by checking whether partId is in
                        // SelectedIds; the value lists are not read.
                        if (SelectedIds.Contains(partId))
                        {
                            names = names + "<" + Localization.GetText(ResourceLoader.GetSharedValue(8828)) + ResourceLoader.GetSharedValue(8724);
                        }
                        else
                        {
                            names = names + Localization.GetText(ResourceLoader.GetSharedValue(8810)) + "\t";
                        }
                        j--;
                    }
                    break;
                case _COUNT:
                    if (ph.partCount)
                    {
                        // Writes this row's id count and adds it to count by reference, so the
                        // caller can total the parts across several rows.
                        names = names + bID.Count + "\t";
                        count = count + bID.Count;
                        j--;
                    }
                    break;
            }
            j++;
        }
        // Written even when no column produced text, which gives a blank line in the report.
        writer.WriteLine(names);
    }
}
