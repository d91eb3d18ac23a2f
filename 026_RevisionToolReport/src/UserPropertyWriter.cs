/*
 * Writes revision data from a SQLite database onto Tekla model objects as user properties, and
 * separately stamps fixed values onto chosen parts and assemblies. ExportUserProperties counts
 * beams, polybeams, contour plates and assemblies, reads two combo selections and the form's id
 * list, and opens the connection. It then runs ProcessParts over each part enumerator and
 * ProcessAssemblies last; all of these share one position counter and one LookupTables cache. For
 * each object, a Read*Revision query fetches a name between two revision ids, a Get*Id query maps
 * that name to a record id, and both are written to the object. Progress updates go through small
 * helper objects so they can be marshalled to the UI thread with Invoke. The static methods need
 * no connection: they look objects up by id and set one property to one of four resource strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;

/// <summary>
/// Holds the model, the SQLite connection, the form used for progress and selections, and the four
/// user property names it writes.
/// </summary>
internal class UserPropertyWriter
{
    /// <summary>
    /// Per-run cache from a looked-up name to its record id, kept as two pairs of parallel lists. A
    /// name's index in PageNames is the index of its id in PageIds, and likewise for ViewNames and
    /// ViewIds. Both lists of a pair must be added to together, or the indices drift apart.
    /// </summary>
    public class LookupTables
    {
        public List<int> PageIds;

        public List<string> PageNames;

        public List<int> ViewIds;

        public List<string> ViewNames;

        public LookupTables()
        {
            PageIds = new List<int>();
            PageNames = new List<string>();
            ViewIds = new List<int>();
            ViewNames = new List<string>();
        }
    }

    /// <summary>
    /// Carries the counter and total into parameterless methods so the label and bar updates can be
    /// passed to Control.Invoke as a MethodInvoker. The delegate reads the fields when it runs, so
    /// they must be current before each Invoke.
    /// </summary>
    private sealed class ProgressUpdater
    {
        public int counter;

        public UserPropertyWriter owner;

        public int total;

        public void UpdateLabel()
        {
            owner.form.LogStatusLabel.Text = counter + ResourceLoader.GetSharedValue(15963) + total;
        }

        public void DrawProgress()
        {
            // Text is drawn straight onto the bar's surface, offset 10 pixels left and 7 up from
            // its middle, and then Value moves the bar. Value must stay within the Minimum and
            // Maximum set through ProgressRange, or the bar throws.
            owner.form.LogProgress.CreateGraphics().DrawString(counter + ResourceLoader.GetSharedValue(15963) + total, new Font(ResourceLoader.GetSharedValue(36630), 8.25f, FontStyle.Regular), Brushes.Black, new PointF((float)(owner.form.LogProgress.Width / 2 - 10), (float)(owner.form.LogProgress.Height / 2 - 7)));
            owner.form.LogProgress.Value = counter;
        }
    }

    /// <summary>
    /// Lets List.FindIndex compare against a stored name. The fields are filled by ref from the
    /// Read*Revision calls, and the methods are then used as predicates with ordinal string
    /// equality.
    /// </summary>
    private sealed class NameMatcher
    {
        public string PageName;

        public string ViewName;

        public bool MatchesPageName(string a)
        {
            return a == PageName;
        }

        public bool MatchesViewName(string a)
        {
            return a == ViewName;
        }
    }

    /// <summary>
    /// Lets the two combo indices be read on the UI thread through Invoke and carried back to the
    /// caller in its fields.
    /// </summary>
    private sealed class SelectionReader
    {
        public int FirstSelectedIndex;
        public int SecondSelectedIndex;

        public UserPropertyWriter owner;

        public void ReadFirstSelection()
        {
            FirstSelectedIndex = owner.form.ProfileCombo.SelectedIndex;
        }

        public void ReadSecondSelection()
        {
            SecondSelectedIndex = owner.form.SourceCombo.SelectedIndex;
        }
    }

    /// <summary>
    /// Wraps the bar range so it can be set through Invoke. Minimum 0 and Maximum TotalCount bound
    /// every later Value assignment.
    /// </summary>
    private sealed class ProgressRange
    {
        public int TotalCount;

        public UserPropertyWriter owner;

        public void SetProgressRange()
        {
            owner.form.LogProgress.Minimum = 0;
            owner.form.LogProgress.Maximum = TotalCount;
        }
    }

    /// <summary>
    /// Same role as ProgressUpdater, used by the assembly loop.
    /// </summary>
    private sealed class AssemblyProgressUpdater
    {
        public int counter;

        public UserPropertyWriter owner;

        public int total;

        public void UpdateLabel()
        {
            owner.form.LogStatusLabel.Text = counter + ResourceLoader.GetSharedValue(15963) + total;
        }

        public void DrawProgress()
        {
            owner.form.LogProgress.CreateGraphics().DrawString(counter + ResourceLoader.GetSharedValue(15963) + total, new Font(ResourceLoader.GetSharedValue(36630), 8.25f, FontStyle.Regular), Brushes.Black, new PointF((float)(owner.form.LogProgress.Width / 2 - 10), (float)(owner.form.LogProgress.Height / 2 - 7)));
            owner.form.LogProgress.Value = counter;
        }
    }

    /// <summary>
    /// Predicate holder for FindIndex over ViewNames in ApplyAssemblyRevision.
    /// </summary>
    private sealed class AssemblyNameMatcher
    {
        public string AssemblyName;

        public bool MatchesAssemblyName(string a)
        {
            return a == AssemblyName;
        }
    }

    private Model model;

    /// <summary>
    /// Opened and closed only by ExportUserProperties; every query method here runs inside that
    /// window.
    /// </summary>
    private SQLiteConnection connection;

    private RevisionReportForm2 form;

    /// <summary>
    /// Parts receive all four properties, the looked-up part name and id plus their assembly's name
    /// and id; assemblies receive only the assembly pair.
    /// </summary>
    private string partNameProperty;

    private string partIdProperty;

    private string assemblyNameProperty;

    private string assemblyIdProperty;

    /// <summary>
    /// Only stores its arguments; nothing is opened or read until ExportUserProperties runs.
    /// </summary>
    public UserPropertyWriter(Model a, RevisionReportForm2 b, SQLiteConnection c, string r, string s, string aS, string by)
    {
        model = a;
        form = b;
        connection = c;
        partNameProperty = r;
        partIdProperty = s;
        assemblyNameProperty = aS;
        assemblyIdProperty = by;
    }

    /// <summary>
    /// Walks one enumerator, updating the progress display before each object and then writing its
    /// revision properties. position is both the starting counter and, on return, the counter after
    /// the last object, so successive calls continue one shared count. Example: position 1 with 10
    /// beams shows 1 to 10 and returns 11.
    /// </summary>
    private void ProcessParts(ModelObjectEnumerator objects, ref int position, int total, ref LookupTables tables, List<int> revisionIds, int firstIndex, int secondIndex)
    {
        ProgressUpdater updater = new ProgressUpdater();
        updater.total = total;
        updater.owner = this;
        updater.counter = position;
        while (objects.MoveNext())
        {
            // Each control is checked on its own: off the UI thread the update is marshalled with
            // Invoke, otherwise the same code runs inline.
            if (form.LogStatusLabel.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(updater.UpdateLabel));
            }
            else
            {
                form.LogStatusLabel.Text = updater.counter + ResourceLoader.GetSharedValue(15963) + updater.total;
            }
            if (form.LogProgress.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(updater.DrawProgress));
            }
            else
            {
                form.LogProgress.CreateGraphics().DrawString(updater.counter + ResourceLoader.GetSharedValue(15963) + updater.total, new Font(ResourceLoader.GetSharedValue(36630), 8.25f, FontStyle.Regular), Brushes.Black, new PointF((float)(form.LogProgress.Width / 2 - 10), (float)(form.LogProgress.Height / 2 - 7)));
                form.LogProgress.Value = updater.counter;
            }
            // Reading Current may throw; a failure leaves current null, so the object is skipped
            // but still counted.
            ModelObject current = null;
            try
            {
                current = objects.Current;
            }
            catch
            {
            }
            if (current != null)
            {
                // An exception for one object is shown in a message box and the loop goes on with
                // the next object.
                try
                {
                    Part part = current as Part;
                    ApplyPartRevision(part, ref tables, revisionIds, firstIndex, secondIndex);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            updater.counter++;
        }
        position = updater.counter;
    }

    /// <summary>
    /// Looks up the part's name and its assembly's name for the selected revision range, resolves
    /// each name to a record id through the cache, and writes all four user properties. A name not
    /// yet cached costs one id query and is then added to both parallel lists; a repeated name
    /// reuses the stored id. If a revision read fails, the name stays empty, and the empty string
    /// is cached and written like any other name.
    /// </summary>
    private void ApplyPartRevision(Part part, ref LookupTables tables, List<int> revisionIds, int firstIndex, int secondIndex)
    {
        int partId = part.Identifier.ID;
        // The parent assembly's id drives the second lookup, so parts of one assembly share its
        // name and id.
        int assemblyId = part.GetAssembly().Identifier.ID;
        NameMatcher matcher = new NameMatcher();
        matcher.PageName = "";
        string partMark = "";
        ReadPartRevision(ref matcher.PageName, ref partMark, revisionIds, firstIndex, secondIndex, partId);
        int partRecordId;
        if (!tables.PageNames.Contains(matcher.PageName))
        {
            // The id query uses only the revision at firstIndex, while the name query spans both
            // selected revisions.
            partRecordId = GetPartId(matcher.PageName, revisionIds, firstIndex);
            tables.PageNames.Add(matcher.PageName);
            tables.PageIds.Add(partRecordId);
        }
        else
        {
            int index = tables.PageNames.FindIndex(matcher.MatchesPageName);
            partRecordId = tables.PageIds[index];
        }
        matcher.ViewName = "";
        string assemblyMark = "";
        ReadAssemblyRevision(ref matcher.ViewName, ref assemblyMark, revisionIds, firstIndex, secondIndex, assemblyId);
        int assemblyRecordId;
        // ViewNames is not reset between part types, so assembly names resolved here are reused
        // for every later part and by ProcessAssemblies.
        if (!tables.ViewNames.Contains(matcher.ViewName))
        {
            assemblyRecordId = GetAssemblyId(matcher.ViewName, revisionIds, firstIndex);
            tables.ViewNames.Add(matcher.ViewName);
            tables.ViewIds.Add(assemblyRecordId);
        }
        else
        {
            int index2 = tables.ViewNames.FindIndex(matcher.MatchesViewName);
            assemblyRecordId = tables.ViewIds[index2];
        }
        part.SetUserProperty(partNameProperty, matcher.PageName);
        part.SetUserProperty(partIdProperty, partRecordId);
        part.SetUserProperty(assemblyNameProperty, matcher.ViewName);
        part.SetUserProperty(assemblyIdProperty, assemblyRecordId);
    }

    /// <summary>
    /// Builds a query from shared resource text, the escaped name and the revision id at index. It
    /// returns the first column of the last row read, parsed as an int. Replace doubles each single
    /// quote, the SQL way to escape a quote inside a literal, so A'1 becomes A''1. No row, a
    /// non-integer value or a query error all give 0, which is then cached and written like a real
    /// id.
    /// </summary>
    private int GetAssemblyId(string name, List<int> revisionIds, int index)
    {
        SQLiteCommand command = new SQLiteCommand();
        command.Connection = connection;
        command.CommandText = ResourceLoader.GetSharedValue(36636) + name.Replace("'", "''") + ResourceLoader.GetSharedValue(38303) + revisionIds[index];
        int num = 0;
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                num = int.Parse(reader[0].ToString());
            }
            reader.Close();
        }
        catch
        {
        }
        return num;
    }

    /// <summary>
    /// Same shape as GetAssemblyId with a different query prefix; 0 again covers both no row and
    /// any failure.
    /// </summary>
    private int GetPartId(string name, List<int> revisionIds, int index)
    {
        SQLiteCommand command = new SQLiteCommand();
        command.Connection = connection;
        command.CommandText = ResourceLoader.GetSharedValue(36575) + name.Replace("'", "''") + ResourceLoader.GetSharedValue(38303) + revisionIds[index];
        int num = 0;
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                num = int.Parse(reader[0].ToString());
            }
            reader.Close();
        }
        catch
        {
        }
        return num;
    }

    /// <summary>
    /// Queries by object id between the revision ids at firstIndex and secondIndex. Column 0 of the
    /// first row goes to name and column 0 of the second row goes to mark. With fewer rows or an
    /// error, the caller's values are left unchanged; both callers start them as empty strings.
    /// </summary>
    private void ReadAssemblyRevision(ref string name, ref string mark, List<int> revisionIds, int firstIndex, int secondIndex, int objectId)
    {
        SQLiteCommand command = new SQLiteCommand();
        command.Connection = connection;
        command.CommandText = ResourceLoader.GetSharedValue(36496) + objectId + ResourceLoader.GetSharedValue(36424) + revisionIds[firstIndex] + ResourceLoader.GetSharedValue(36452) + revisionIds[secondIndex] + ResourceLoader.GetSharedValue(35079);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                name = reader[0].ToString();
            }
            if (reader.Read())
            {
                mark = reader[0].ToString();
            }
            reader.Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Part counterpart of ReadAssemblyRevision, differing only in the query prefix.
    /// </summary>
    private void ReadPartRevision(ref string name, ref string mark, List<int> revisionIds, int firstIndex, int secondIndex, int objectId)
    {
        SQLiteCommand command = new SQLiteCommand();
        command.Connection = connection;
        command.CommandText = ResourceLoader.GetSharedValue(36470) + objectId + ResourceLoader.GetSharedValue(36424) + revisionIds[firstIndex] + ResourceLoader.GetSharedValue(36452) + revisionIds[secondIndex] + ResourceLoader.GetSharedValue(35079);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                name = reader[0].ToString();
            }
            if (reader.Read())
            {
                mark = reader[0].ToString();
            }
            reader.Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Reads the ProfileCombo and SourceCombo selections as indices into the revision id list.
    /// SelectedIndex is -1 when nothing is selected.
    /// </summary>
    private void ReadSelectedIndices(ref int firstIndex, ref int secondIndex)
    {
        SelectionReader reader = new SelectionReader();
        reader.owner = this;
        reader.FirstSelectedIndex = 0;
        reader.SecondSelectedIndex = 0;
        if (form.ProfileCombo.InvokeRequired)
        {
            form.Invoke(new MethodInvoker(reader.ReadFirstSelection));
        }
        else
        {
            reader.FirstSelectedIndex = form.ProfileCombo.SelectedIndex;
        }
        if (form.SourceCombo.InvokeRequired)
        {
            form.Invoke(new MethodInvoker(reader.ReadSecondSelection));
        }
        else
        {
            reader.SecondSelectedIndex = form.SourceCombo.SelectedIndex;
        }
        firstIndex = reader.FirstSelectedIndex;
        secondIndex = reader.SecondSelectedIndex;
    }

    /// <summary>
    /// Runs the whole export. The counts are taken first so the bar's Maximum is the sum of all
    /// four enumerators. Example: 10 beams, 2 polybeams, 3 plates and 5 assemblies give 20, and the
    /// shared position, starting at 1, reaches 20 on the last object. The connection is opened only
    /// after the counts and selections are read, and it is closed on both success and failure.
    /// </summary>
    public void ExportUserProperties()
    {
        try
        {
            ProgressRange range = new ProgressRange();
            range.owner = this;
            ModelObjectEnumerator beams = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
            ModelObjectEnumerator polyBeams = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM);
            ModelObjectEnumerator plates = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.CONTOURPLATE);
            ModelObjectEnumerator assemblies = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.ASSEMBLY);
            range.TotalCount = beams.GetSize() + polyBeams.GetSize() + plates.GetSize() + assemblies.GetSize();
            int position = 1;
            if (form.LogProgress.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(range.SetProgressRange));
            }
            else
            {
                form.LogProgress.Minimum = 0;
                form.LogProgress.Maximum = range.TotalCount;
            }
            int firstIndex = 0;
            int secondIndex = 0;
            ReadSelectedIndices(ref firstIndex, ref secondIndex);
            connection.Open();
            List<int> revisionIds = new List<int>();
            // The list is passed by ref to the form; the combo indices read above index into
            // whatever it holds after this call.
            form.ReadIdList(ref revisionIds);
            LookupTables tables = new LookupTables();
            // Beams, polybeams and plates run in that order through one LookupTables.
            // ResetPartLookups between them drops the cached part names but keeps the assembly
            // names.
            ProcessParts(beams, ref position, range.TotalCount, ref tables, revisionIds, firstIndex, secondIndex);
            ResetPartLookups(ref tables);
            ProcessParts(polyBeams, ref position, range.TotalCount, ref tables, revisionIds, firstIndex, secondIndex);
            ResetPartLookups(ref tables);
            ProcessParts(plates, ref position, range.TotalCount, ref tables, revisionIds, firstIndex, secondIndex);
            ResetPartLookups(ref tables);
            ProcessAssemblies(assemblies, ref position, range.TotalCount, ref tables, revisionIds, firstIndex, secondIndex);
            ScanReportItems();
            connection.Close();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
            connection.Close();
        }
    }

    private void ScanReportItems()
    {
        if (form.ReportItems == null)
        {
            return;
        }
        for (int i = 0; i < form.ReportItems.Count; i += 2)
        {
            ArrayList item = form.ReportItems[i] as ArrayList;
            int.Parse(item[0].ToString());
        }
    }

    /// <summary>
    /// Same loop as ProcessParts, for assemblies. It continues the shared position and writes only
    /// the assembly pair of properties, through ApplyAssemblyRevision.
    /// </summary>
    private void ProcessAssemblies(ModelObjectEnumerator objects, ref int position, int total, ref LookupTables tables, List<int> revisionIds, int firstIndex, int secondIndex)
    {
        AssemblyProgressUpdater updater = new AssemblyProgressUpdater();
        updater.total = total;
        updater.owner = this;
        updater.counter = position;
        while (objects.MoveNext())
        {
            if (form.LogStatusLabel.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(updater.UpdateLabel));
            }
            else
            {
                form.LogStatusLabel.Text = updater.counter + ResourceLoader.GetSharedValue(15963) + updater.total;
            }
            if (form.LogProgress.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(updater.DrawProgress));
            }
            else
            {
                form.LogProgress.CreateGraphics().DrawString(updater.counter + ResourceLoader.GetSharedValue(15963) + updater.total, new Font(ResourceLoader.GetSharedValue(36630), 8.25f, FontStyle.Regular), Brushes.Black, new PointF((float)(form.LogProgress.Width / 2 - 10), (float)(form.LogProgress.Height / 2 - 7)));
                form.LogProgress.Value = updater.counter;
            }
            ModelObject current = null;
            try
            {
                current = objects.Current;
            }
            catch
            {
            }
            if (current != null)
            {
                try
                {
                    Assembly assembly = current as Assembly;
                    ApplyAssemblyRevision(assembly, ref tables, revisionIds, firstIndex, secondIndex);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            updater.counter++;
        }
        position = updater.counter;
    }

    /// <summary>
    /// Resolves the assembly's name and record id through the ViewNames and ViewIds cache already
    /// filled by the part passes. An assembly already met through one of its parts therefore costs
    /// no extra id query.
    /// </summary>
    private void ApplyAssemblyRevision(Assembly assembly, ref LookupTables tables, List<int> revisionIds, int firstIndex, int secondIndex)
    {
        int assemblyId = assembly.Identifier.ID;
        AssemblyNameMatcher matcher = new AssemblyNameMatcher();
        matcher.AssemblyName = "";
        string assemblyMark = "";
        ReadAssemblyRevision(ref matcher.AssemblyName, ref assemblyMark, revisionIds, firstIndex, secondIndex, assemblyId);
        int recordId;
        if (!tables.ViewNames.Contains(matcher.AssemblyName))
        {
            recordId = GetAssemblyId(matcher.AssemblyName, revisionIds, firstIndex);
            tables.ViewNames.Add(matcher.AssemblyName);
            tables.ViewIds.Add(recordId);
        }
        else
        {
            int index = tables.ViewNames.FindIndex(matcher.MatchesAssemblyName);
            recordId = tables.ViewIds[index];
        }
        assembly.SetUserProperty(assemblyNameProperty, matcher.AssemblyName);
        assembly.SetUserProperty(assemblyIdProperty, recordId);
    }

    /// <summary>
    /// Replaces the page lists with new empty ones and leaves ViewNames and ViewIds untouched.
    /// </summary>
    private void ResetPartLookups(ref LookupTables tables)
    {
        tables.PageNames = new List<string>();
        tables.PageIds = new List<int>();
    }

    /// <summary>
    /// Stamps propertyName on parts from four id lists, using four shared resource values in this
    /// order. An id that appears in several lists keeps the value of the last one, so selectedIds
    /// win.
    /// </summary>
    public static void ApplyPartProperties(Model a, List<int> assemblyMarkIds, List<int> partMarkIds, List<int> phaseIds, List<int> selectedIds, string propertyName)
    {
        SetPartProperty(a, assemblyMarkIds, propertyName, ResourceLoader.GetSharedValue(36389));
        SetPartProperty(a, partMarkIds, propertyName, ResourceLoader.GetSharedValue(36397));
        SetPartProperty(a, phaseIds, propertyName, ResourceLoader.GetSharedValue(36393));
        SetPartProperty(a, selectedIds, propertyName, ResourceLoader.GetSharedValue(36401));
    }

    /// <summary>
    /// One Identifier is reused, with its ID changed for each entry before SelectModelObject. Ids
    /// that don't resolve, or resolve to non-parts, are skipped, and an empty list does nothing.
    /// </summary>
    private static void SetPartProperty(Model a, List<int> ids, string propertyName, string value)
    {
        Identifier identifier = new Identifier();
        for (int i = 0; i < ids.Count; i++)
        {
            identifier.ID = ids[i];
            ModelObject modelObject = a.SelectModelObject(identifier);
            if (modelObject != null)
            {
                Part part = modelObject as Part;
                if (part != null)
                {
                    part.SetUserProperty(propertyName, value);
                }
            }
        }
    }

    /// <summary>
    /// Order matters here. selectedIds are stamped with 36401 after ApplyAssemblyProperties, so an
    /// id that also appears in another list ends with 36401.
    /// </summary>
    internal static void ApplyAllProperties(Model a, List<int> assemblyMarkIds, List<int> partMarkIds, List<int> phaseIds, List<int> selectedIds, string propertyName)
    {
        ApplyAssemblyProperties(a, assemblyMarkIds, partMarkIds, phaseIds, propertyName);
        SetAssemblyProperty(a, selectedIds, propertyName, ResourceLoader.GetSharedValue(36401));
    }

    /// <summary>
    /// Assembly counterpart of the first three steps of ApplyPartProperties. phaseIds are written
    /// last, so they win over both mark lists for a shared id.
    /// </summary>
    internal static void ApplyAssemblyProperties(Model a, List<int> assemblyMarkIds, List<int> partMarkIds, List<int> phaseIds, string propertyName)
    {
        SetAssemblyProperty(a, assemblyMarkIds, propertyName, ResourceLoader.GetSharedValue(36389));
        SetAssemblyProperty(a, partMarkIds, propertyName, ResourceLoader.GetSharedValue(36397));
        SetAssemblyProperty(a, phaseIds, propertyName, ResourceLoader.GetSharedValue(36393));
    }

    /// <summary>
    /// Like SetPartProperty, but sets the value only on objects that are assemblies.
    /// </summary>
    private static void SetAssemblyProperty(Model a, List<int> ids, string propertyName, string value)
    {
        Identifier identifier = new Identifier();
        for (int i = 0; i < ids.Count; i++)
        {
            identifier.ID = ids[i];
            ModelObject modelObject = a.SelectModelObject(identifier);
            if (modelObject != null)
            {
                Assembly assembly = modelObject as Assembly;
                if (assembly != null)
                {
                    assembly.SetUserProperty(propertyName, value);
                }
            }
        }
    }
}
