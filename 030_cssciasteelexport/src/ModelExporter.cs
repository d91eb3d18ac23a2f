/*
 * Exports Tekla Structures model data to a sectioned text file at Settings.FlXLSM_Path, running on
 * a BackgroundWorker that reports progress and can be cancelled. Execute runs three phases in a
 * fixed order: CollectObjects gathers drawings and model objects into record lists, LinkObjects
 * deduplicates, filters and cross-links those lists, and WriteOutput sorts them and writes one
 * bracketed section per list. Every phase reads and fills the same list properties, so Execute
 * must create the lists before any phase runs. Drawings are grouped by assembly ID in
 * DrawingsByAssembly, with int.MinValue as the key for drawings that have no assembly, and parts
 * and assemblies look up their drawing there.
 */
using System;
using cs_scia_steel_export;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Drawings = Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using pelnovel.Solid;
using CS_Scia_Steel_Export_ML026;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Holds one export run: the model, settings, worker and dialog passed in, plus the lists each
/// phase fills. Execute recreates every list, so calling it again starts from empty collections.
/// </summary>
class ModelExporter
{
    Model CurrentModel { get; set; }
    ExportSettings Settings { get; set; }
    /// <summary>
    /// Polled for CancellationPending in every loop, and given ReportProgress calls carrying the
    /// running ProgressValue.
    /// </summary>
    BackgroundWorker Worker { get; set; }
    /// <summary>
    /// Used only through Invoke with its setProgresDelegate, which receives a caption and a step
    /// total from this worker thread.
    /// </summary>
    MainDialog Dialog { get; set; }

    /// <summary>
    /// Running step counter passed to ReportProgress. CollectObjects sets it to 1, and each
    /// enumerated drawing, each model object and each record line written by the section writers
    /// adds one.
    /// </summary>
    int ProgressValue { get; set; }
    ProjectHeader Header { get; set; }
    ModelOptions Options { get; set; }

    List<PartEntry> PartEntries { get; set; }
    List<AssemblyItem> AssemblyItems { get; set; }
    /// <summary>
    /// Flat list of the grouped drawings, built in LinkObjects, filtered there under bdw, and
    /// written as the [Member] section.
    /// </summary>
    List<DrawingRecord2> DrawingList { get; set; }
    /// <summary>
    /// Drawings grouped by the ID of their assembly, with int.MinValue as the key for drawings
    /// without one. CollectDrawings fills it, ProcessModelObjects reads it, and LinkObjects
    /// flattens it into DrawingList.
    /// </summary>
    Dictionary<int, List<DrawingRecord2>> DrawingsByAssembly { get; set; }
    List<WeldLabel> WeldLabels { get; set; }
    List<PartLink> PartLinks { get; set; }
    /// <summary>
    /// One DrawingRecord per DrawingList entry, built near the end of LinkObjects and written as
    /// the [Connection] section.
    /// </summary>
    List<DrawingRecord> DrawingRecords { get; set; }
    List<BoltGroupRecord> BoltGroupRecords { get; set; }
    /// <summary>
    /// One record per bolted part of each bolt group: the part bolted to, the part to be bolted,
    /// and each other part.
    /// </summary>
    List<AssemblyRecord> AssemblyRecords { get; set; }

    /// <summary>
    /// Only stores the references. No model or drawing access happens until Execute.
    /// </summary>
    public ModelExporter(Model Model_, ExportSettings Settings_, BackgroundWorker BackgroundWorker_, MainDialog MainDialog_)
    {
        CurrentModel = Model_;
        Settings = Settings_;
        Worker = BackgroundWorker_;
        Dialog = MainDialog_;
    }

    /// <summary>
    /// Builds the header and option lines from the model first, then creates empty lists, then runs
    /// collect, link and write in that order. Linking needs the collected lists, and writing needs
    /// the linked ones.
    /// </summary>
    public void Execute()
    {
        try
        {
            Header = new ProjectHeader(CurrentModel, Settings);
            Options = new ModelOptions(CurrentModel, Settings);

            PartEntries = new List<PartEntry>();
            AssemblyItems = new List<AssemblyItem>();
            DrawingList = new List<DrawingRecord2>();
            DrawingsByAssembly = new Dictionary<int, List<DrawingRecord2>>();
            WeldLabels = new List<WeldLabel>();
            PartLinks = new List<PartLink>();
            DrawingRecords = new List<DrawingRecord>();
            BoltGroupRecords = new List<BoltGroupRecord>();
            AssemblyRecords = new List<AssemblyRecord>();

            // Runs exactly once. Each phase returns early on cancellation, but the next phase
            // still starts and checks cancellation for itself.
            while (true)
            {
                CollectObjects();
                LinkObjects();
                WriteOutput();
                break;
            }
        }
        catch (Exception e_)
        {
            e_.ToString();
            // throw; rethrows with the original stack trace, so the BackgroundWorker receives the
            // exception and exposes it as Error in its completion event.
            throw;
        }
    }

    /// <summary>
    /// Chooses the object source, then collects drawings before model objects, because
    /// ProcessModelObjects looks up each assembly's drawing in DrawingsByAssembly.
    /// </summary>
    private void CollectObjects()
    {
        ModelObjectEnumerator ModelObjects = null;
        bool FromSelection_ = false;

        while (true)
        {
            // True exports every object in the model. False exports only the objects selected in
            // the model view, and FromSelection_ records this so that directly selected assemblies
            // are processed.
            if (Settings.ExportOption)
            {
                ModelObjects = CurrentModel.GetModelObjectSelector().GetAllObjects();
            }
            else
            {
                FromSelection_ = true;
                ModelObjects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            }
            // With SelectInstances off, the enumerator does not load each object's full data.
            // ProcessModelObjects calls Select on every object it keeps.
            ModelObjects.SelectInstances = false;
            ProgressValue = 1;
            break;
        }

        // The count is taken before enumeration and passed on, so the progress total covers both
        // the drawings and the model objects.
        int ModelObjectsCount = ModelObjects.GetSize();
        CollectDrawings(new Drawings.DrawingHandler(), ModelObjectsCount);
        ProcessModelObjects(ModelObjects, FromSelection_);
    }

    /// <summary>
    /// Reads all drawings and the selected drawings, keeps those allowed by the three DisplayOption
    /// settings, wraps each kept drawing in a DrawingRecord2 and groups it in DrawingsByAssembly.
    /// With no drawing connection, only the progress total for the model objects is set and no
    /// drawings are collected.
    /// </summary>
    private void CollectDrawings(Drawings.DrawingHandler DrawingHandler_, int WorkAreaCount_)
    {
        if (DrawingHandler_.GetConnectionStatus())
        {

            List<Drawings.Drawing> Drawings_ = new List<Drawings.Drawing>();
            List<Drawings.Drawing> DrawingsSelected_ = new List<Drawings.Drawing>();

            Drawings.DrawingEnumerator DrawingEnumerator_ = DrawingHandler_.GetDrawings();
            Drawings.DrawingEnumerator SelectedDrawingEnumerator_ = DrawingHandler_.GetDrawingSelector().GetSelected();

            // The progress total is model objects plus all drawings plus selected drawings. This
            // matches the three loops that call ReportProgress: the two below and the one in
            // ProcessModelObjects.
            Dialog.Invoke(Dialog.setProgresDelegate, "Načítání - kresby", WorkAreaCount_ + DrawingEnumerator_.GetSize() + SelectedDrawingEnumerator_.GetSize());

            {
                // A cancel during either enumeration returns before any drawing is grouped, which
                // leaves DrawingsByAssembly empty.
                while (DrawingEnumerator_.MoveNext())
                {
                    Drawings.Drawing Drawing_ = DrawingEnumerator_.Current;
                    if (Drawing_ != null)
                    {
                        Drawings_.Add(Drawing_);
                    }
                    if (Worker.CancellationPending)
                    {
                        return;
                    }
                    Worker.ReportProgress(ProgressValue++);
                }
            }
            {
                while (SelectedDrawingEnumerator_.MoveNext())
                {
                    if (SelectedDrawingEnumerator_.Current != null)
                    {
                        Drawings.Drawing Drawing_ = SelectedDrawingEnumerator_.Current;
                        if (Drawing_ != null)
                        {
                            DrawingsSelected_.Add(Drawing_);
                        }
                    }
                    if (Worker.CancellationPending)
                    {
                        return;
                    }
                    Worker.ReportProgress(ProgressValue++);
                }
            }

            // Each drawing kind has its own option: DisplayOption1 for single-part drawings,
            // DisplayOption2 for assembly drawings, and DisplayOption3 for every other drawing
            // type. Under bdy a drawing is kept only if it is among the selected drawings. Any
            // other value keeps it.
            foreach (Drawings.Drawing Drawing_ in Drawings_)
            {
                bool Add_ = false;
                Drawings.SinglePartDrawing SinglePartDrawing_ = Drawing_ as Drawings.SinglePartDrawing;
                Drawings.AssemblyDrawing AssemblyDrawing_ = Drawing_ as Drawings.AssemblyDrawing;

                if (SinglePartDrawing_ != null)
                {
                    if (Settings.DisplayOption1 == ExportSettings.DisplayOption.bdy)
                    {
                        foreach (Drawings.Drawing DrawingSelected_ in DrawingsSelected_)
                        {
                            // IsSameDatabaseObject compares by model database identity, not by
                            // object reference.
                            if (Drawing_.IsSameDatabaseObject(DrawingSelected_))
                            {
                                Add_ = true;
                                break;
                            }
                        }
                    }
                    if (Settings.DisplayOption1 != ExportSettings.DisplayOption.bdy)
                    {
                        Add_ = true;
                    }
                }
                else if (AssemblyDrawing_ != null)
                {
                    if (Settings.DisplayOption2 == ExportSettings.DisplayOption.bdy)
                    {
                        foreach (Drawings.Drawing DrawingSelected_ in DrawingsSelected_)
                        {
                            if (Drawing_.IsSameDatabaseObject(DrawingSelected_))
                            {
                                Add_ = true;
                                break;
                            }
                        }
                    }
                    if (Settings.DisplayOption2 != ExportSettings.DisplayOption.bdy)
                    {
                        Add_ = true;
                    }
                }
                else
                {
                    if (Settings.DisplayOption3 == ExportSettings.DisplayOption.bdy)
                    {
                        foreach (Drawings.Drawing DrawingSelected_ in DrawingsSelected_)
                        {
                            if (Drawing_.IsSameDatabaseObject(DrawingSelected_))
                            {
                                Add_ = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        Add_ = true;
                    }
                }

                if (Add_)
                {
                    // A ModelObjectMissingException from the DrawingRecord2 constructor drops only
                    // this drawing, and the loop goes on to the next one.
                    try
                    {
                        DrawingRecord2 record = new DrawingRecord2(Drawing_, CurrentModel, Settings);
                        // There are four cases: an existing group for the assembly ID, an existing
                        // int.MinValue group, a new group for the assembly, or a new int.MinValue
                        // group. For example, the first drawing of assembly 42 takes the third
                        // branch and creates the list. A second drawing of assembly 42 takes the
                        // first branch and is appended.
                        if (record.Assembly != null && DrawingsByAssembly.ContainsKey(record.Assembly.Identifier.ID))
                        {
                            DrawingsByAssembly[record.Assembly.Identifier.ID].Add(record);
                        }
                        else if (record.Assembly == null && DrawingsByAssembly.ContainsKey(int.MinValue))
                        {
                            DrawingsByAssembly[int.MinValue].Add(record);
                        }
                        else if (record.Assembly != null)
                        {
                            DrawingsByAssembly.Add(record.Assembly.Identifier.ID, new List<DrawingRecord2>());
                            DrawingsByAssembly[record.Assembly.Identifier.ID].Add(record);
                        }
                        else
                        {
                            DrawingsByAssembly.Add(int.MinValue, new List<DrawingRecord2>());
                            DrawingsByAssembly[int.MinValue].Add(record);
                        }
                    }
                    catch (DrawingRecord2.ModelObjectMissingException) { }
                }

                // Cancellation is checked once per filtered drawing. Returning here leaves only
                // the drawings grouped so far.
                if (Worker.CancellationPending)
                {
                    return;
                }
            }
        }
        else
        {
            // Without a drawing connection, the progress total covers only the model objects.
            Dialog.Invoke(Dialog.setProgresDelegate, "Načítání - kresby", WorkAreaCount_);
        }
        if (Worker.CancellationPending)
        {
            return;
        }
    }

    /// <summary>
    /// Sorts each model object into parts, assemblies, welds or bolt groups by its runtime type and
    /// builds the matching record. Any exception while handling one object is swallowed by the
    /// outer catch, so that object is skipped, but a progress step is still reported for it.
    /// </summary>
    private void ProcessModelObjects(ModelObjectEnumerator ModelObject_, bool FromSelection_)
    {
        System.Type type_;

        while (ModelObject_.MoveNext())
        {
            try
            {
                type_ = ModelObject_.Current.GetType();

                // The Part test uses as, so any Part subclass matches. The Assembly and weld tests
                // below compare exact types.
                if (ModelObject_.Current as Part != null)
                {
                    Part PartSelectedElement_ = ModelObject_.Current as Part;
                    PartSelectedElement_.Select();

                    // The parent assembly is resolved for every part, so one assembly is added
                    // once per exported part. LinkObjects removes these duplicates by ID.
                    Assembly ParentSelectedElement_ = PartSelectedElement_.GetAssembly();

                    DrawingRecord2 drawing = null;
                    DrawingRecord2 gaDrawing = null;

                    // The assembly's bounding box is used only to test overlap with general
                    // arrangement drawing views.
                    AssemblySolid assemblySolid = new AssemblySolid(CurrentModel, ParentSelectedElement_);
                    AABB assemblyBox = new AABB(assemblySolid.MinimumPoint, assemblySolid.MaximumPoint);

                    try
                    {
                        // Only an AssemblyDrawing or CastUnitDrawing in the assembly's own group
                        // is accepted. Other drawing types in that group are passed over.
                        if (DrawingsByAssembly.ContainsKey(ParentSelectedElement_.Identifier.ID))
                        {
                            List<DrawingRecord2> assemblyDrawings = DrawingsByAssembly[ParentSelectedElement_.Identifier.ID];

                            foreach (DrawingRecord2 candidate in assemblyDrawings)
                            {
                                type_ = candidate.Drawing.GetType();

                                if (type_ == typeof(Tekla.Structures.Drawing.AssemblyDrawing) || type_ == typeof(Tekla.Structures.Drawing.CastUnitDrawing))
                                {
                                    drawing = candidate;
                                    break;
                                }
                            }
                        }

                        // Fallback order for drawing: first the parent assembly's own assembly or
                        // cast-unit drawing, then the first GADrawing whose views overlap the
                        // assembly's box, then the first entry of the int.MinValue group. gaDrawing is
                        // set only by the overlap match.
                        List<DrawingRecord2> unassignedDrawings = DrawingsByAssembly[int.MinValue];

                        // The loop stops at the first overlapping GADrawing, so at most one
                        // general drawing is attached even when several overlap.
                        foreach (DrawingRecord2 candidate in unassignedDrawings)
                        {
                            type_ = candidate.Drawing.GetType();

                            if (type_ == typeof(Tekla.Structures.Drawing.GADrawing) && candidate.OverlapsAnyView(assemblyBox))
                            {
                                if (drawing == null)
                                {
                                    drawing = candidate;
                                }

                                gaDrawing = candidate;
                                break;
                            }
                        }

                        // An empty int.MinValue group makes the index throw
                        // ArgumentOutOfRangeException. The empty catch absorbs that as well,
                        // leaving drawing null.
                        if (drawing == null)
                        {
                            // If the int.MinValue group is absent, the lookup above throws and the
                            // catch leaves drawing and gaDrawing as they were already set, possibly null.
                            drawing = unassignedDrawings[0];
                        }
                    }
                    catch
                    {
                    }

                    // An AssemblyItem and a PartEntry are added even when no drawing was found.
                    // Both then receive null for it.
                    AssemblyItems.Add(new AssemblyItem(Settings, ParentSelectedElement_, drawing, gaDrawing));
                    PartEntries.Add(new PartEntry(Settings, PartSelectedElement_, drawing));
                }
                else if (type_ == typeof(Assembly))
                {
                    // Directly enumerated assemblies are recorded only when exporting a selection.
                    // For a whole-model export, assemblies reach AssemblyItems only through their
                    // parts.
                    if (FromSelection_)
                    {
                        Assembly ParentSelectedElement_ = ModelObject_.Current as Assembly;
                        ParentSelectedElement_.Select();

                        if (ParentSelectedElement_ != null)
                        {
                            DrawingRecord2 drawing = null;
                            DrawingRecord2 gaDrawing = null;

                            AssemblySolid assemblySolid = new AssemblySolid(CurrentModel, ParentSelectedElement_);
                            AABB assemblyBox = new AABB(assemblySolid.MinimumPoint, assemblySolid.MaximumPoint);

                            try
                            {
                                // Follows the part branch's lookup step for step, so an assembly
                                // reached directly and one reached through its part get the same
                                // drawing and GA drawing.
                                if (DrawingsByAssembly.ContainsKey(ParentSelectedElement_.Identifier.ID))
                                {
                                    List<DrawingRecord2> assemblyDrawings = DrawingsByAssembly[ParentSelectedElement_.Identifier.ID];

                                    foreach (DrawingRecord2 candidate in assemblyDrawings)
                                    {
                                        type_ = candidate.Drawing.GetType();

                                        if (type_ == typeof(Tekla.Structures.Drawing.AssemblyDrawing) || type_ == typeof(Tekla.Structures.Drawing.CastUnitDrawing))
                                        {
                                            drawing = candidate;
                                            break;
                                        }
                                    }
                                }

                                List<DrawingRecord2> unassignedDrawings = DrawingsByAssembly[int.MinValue];

                                foreach (DrawingRecord2 candidate in unassignedDrawings)
                                {
                                    type_ = candidate.Drawing.GetType();

                                    if (type_ == typeof(Tekla.Structures.Drawing.GADrawing) && candidate.OverlapsAnyView(assemblyBox))
                                    {
                                        if (drawing == null)
                                        {
                                            drawing = candidate;
                                        }

                                        gaDrawing = candidate;
                                        break;
                                    }
                                }

                                if (drawing == null)
                                {
                                    drawing = unassignedDrawings[0];
                                }
                            }
                            catch
                            {
                            }

                            AssemblyItems.Add(new AssemblyItem(Settings, ParentSelectedElement_, drawing, gaDrawing));
                        }
                    }
                }
                else if (type_ == typeof(Weld) || type_ == typeof(PolygonWeld))
                {
                    // Weld and PolygonWeld both derive from BaseWeld, so one WeldLabel constructor
                    // handles both.
                    BaseWeld weld_ = ModelObject_.Current as BaseWeld;
                    weld_.Select();

                    WeldLabel ZaklData = new WeldLabel(Settings, weld_);
                    WeldLabels.Add(ZaklData);
                }
                else
                {
                    // Any remaining object that is not a BoltGroup adds no record but still counts
                    // as one progress step.
                    BoltGroup BoltGroup_ = ModelObject_.Current as BoltGroup;

                    if (BoltGroup_ != null)
                    {
                        BoltGroup_.Select();

                        BoltGroupRecords.Add(new BoltGroupRecord(Settings, BoltGroup_));
                    }
                }
            }
            catch { }

            // Progress advances once per enumerated object, whether it was recorded, ignored or
            // failed.
            Worker.ReportProgress(ProgressValue++);

            if (Worker.CancellationPending)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Runs between collection and writing. It removes duplicate assemblies, flattens and filters
    /// the drawings, builds part-to-assembly and weld links, and derives the drawing and bolt
    /// records. Shop-weld links can append name-only assembly items, so AssemblyItems may grow
    /// while it is being walked by index.
    /// </summary>
    private void LinkObjects()
    {
        // An item is removed when any other item has the same assembly ID, and WE1-- revisits the
        // index that now holds the next item, so the last occurrence of each ID survives. Example:
        // with IDs [5, 7, 5], at WE1 = 0 the match at index 2 removes the first 5, giving [7, 5].
        // Neither remaining item has a duplicate.
        for (int WE1 = 0; WE1 < AssemblyItems.Count; WE1++)
        {
            for (int WE2 = 0; WE2 < AssemblyItems.Count; WE2++)
            {
                if (WE1 != WE2 && AssemblyItems[WE1].Assembly.Identifier.ID == AssemblyItems[WE2].Assembly.Identifier.ID)
                {
                    AssemblyItems.RemoveAt(WE1);
                    WE1--;
                    break;
                }

                if (Worker.CancellationPending)
                {
                    return;
                }
            }

            if (Worker.CancellationPending)
            {
                return;
            }
        }

        // The order here follows the dictionary's enumeration. WriteOutput sorts DrawingList
        // before writing it.
        foreach (List<DrawingRecord2> group_ in DrawingsByAssembly.Values)
        {
            foreach (DrawingRecord2 drawing_ in group_)
            {
                DrawingList.Add(drawing_);
            }
        }

        // Under bdw, Remove_ marks a drawing for removal. The drawing survives only when its assembly
        // is among the exported AssemblyItems. index-- compensates for the shift after RemoveAt.
        for (int index = 0; index < DrawingList.Count; index++)
        {
            Drawings.SinglePartDrawing spd_ = DrawingList[index].Drawing as Drawings.SinglePartDrawing;
            Drawings.AssemblyDrawing asd_ = DrawingList[index].Drawing as Drawings.AssemblyDrawing;

            Boolean Remove_ = false;

            if (spd_ != null && Settings.DisplayOption1 == ExportSettings.DisplayOption.bdw)
            {
                Remove_ = true;
                try
                {
                    // A new Beam is used only as a carrier for the drawing's part identifier so
                    // that GetAssembly can be called on it. If that lookup throws, Remove_ stays true
                    // and the drawing is dropped.
                    Beam Beam_ = new Beam();
                    ModelObject ModelObject_ = Beam_;
                    ModelObject_.Identifier = spd_.PartIdentifier;

                    Part part_ = ModelObject_ as Part;
                    Assembly assembly_ = part_.GetAssembly();

                    foreach (AssemblyItem w_ in AssemblyItems)
                    {
                        if (w_.Assembly.Identifier.ID == assembly_.Identifier.ID)
                        {
                            Remove_ = false;
                            break;
                        }
                    }
                }
                catch { }
            }
            // Assembly drawings carry their assembly identifier directly, so no lookup through a
            // part is needed. A drawing of any other type never sets Remove_ and is kept.
            if (asd_ != null && Settings.DisplayOption2 == ExportSettings.DisplayOption.bdw)
            {
                Remove_ = true;
                foreach (AssemblyItem w_ in AssemblyItems)
                {
                    if (w_.Assembly.Identifier.ID == asd_.AssemblyIdentifier.ID)
                    {
                        Remove_ = false;
                        break;
                    }
                }
            }

            if (Remove_== true)
            { 
                DrawingList.RemoveAt(index);
                index--;
            }
        }

        // For each assembly item, every child part that was also exported as a PartEntry gets a
        // PartLink. The index loop re-reads Count, so name-only items appended below are also
        // visited.
        for (int WE1 = 0; WE1 < AssemblyItems.Count; WE1++)
        {
            foreach (Part MO in AssemblyItems[WE1].ChildObjects)
            {
                foreach (PartEntry z_ in PartEntries)
                {
                    if (MO.Identifier.ID == z_.Part.Identifier.ID)
                    {
                        PartLink dz = new PartLink(Settings, AssemblyItems[WE1], z_);

                        PartLinks.Add(dz);

                        // A shop-weld link whose FirstKey.Text matches no assembly item's name gets
                        // a new AssemblyItem built from that name. The flag is then cleared, so
                        // each link adds at most one item.
                        if (dz.IsShopWeld)
                        {
                            // This foreach over AssemblyItems finishes before Add is called, so
                            // the list is not modified while that enumeration is active.
                            foreach (AssemblyItem w_ in AssemblyItems)
                            {
                                if (w_.Name.Text == dz.FirstKey.Text)
                                {
                                    dz.IsShopWeld = false;
                                    break;
                                }
                            }

                            if (dz.IsShopWeld)
                            {
                                dz.IsShopWeld = false;
                                AssemblyItems.Add(new AssemblyItem(Settings, dz.FirstKey.Text));
                            }
                        }
                    }

                    if (Worker.CancellationPending)
                    {
                        return;
                    }
                }
                if (Worker.CancellationPending)
                {
                    return;
                }
            }

            if (Worker.CancellationPending)
            {
                return;
            }
        }

        // Each weld label is linked to every PartEntry whose part is the weld's main object, and
        // then to every assembly item whose assembly ID equals that main object's ID.
        foreach (WeldLabel Label_ in WeldLabels)
        {
            foreach (PartEntry z_ in PartEntries)
            {
                if (z_.Part.Identifier.ID == Label_.Weld.MainObject.Identifier.ID)
                {
                    PartLink dz = new PartLink(Settings, z_, Label_);

                    PartLinks.Add(dz);

                    // Here the name search runs without testing IsShopWeld first. It can only
                    // clear the flag, so the outcome matches the guarded form used for part links.
                    foreach (AssemblyItem w_ in AssemblyItems)
                    {
                        if (w_.Name.Text == dz.FirstKey.Text)
                        {
                            dz.IsShopWeld = false;
                            break;
                        }
                    }

                    if (dz.IsShopWeld)
                    {
                        dz.IsShopWeld = false;
                        AssemblyItems.Add(new AssemblyItem(Settings, dz.FirstKey.Text));
                    }
                }

                if (Worker.CancellationPending)
                {
                    return;
                }
            }

            for (int W1z = 0; W1z < AssemblyItems.Count; W1z++)
            {
                // Items without an Assembly are skipped before the ID comparison.
                if (AssemblyItems[W1z].Assembly != null &&
                    AssemblyItems[W1z].Assembly.Identifier.ID == Label_.Weld.MainObject.Identifier.ID)
                {
                    PartLink dz = new PartLink(Settings, AssemblyItems[W1z], Label_);

                    PartLinks.Add(dz);

                    foreach (AssemblyItem  w_ in AssemblyItems)
                    {
                        if (w_.Name.Text == dz.FirstKey.Text)
                        {
                            dz.IsShopWeld = false;
                            break;
                        }
                    }

                    if (dz.IsShopWeld)
                    {
                        dz.IsShopWeld = false;
                        AssemblyItems.Add(new AssemblyItem(Settings, dz.FirstKey.Text));
                    }
                }

                if (Worker.CancellationPending)
                {
                    return;
                }
            }

            if (Worker.CancellationPending)
            {
                return;
            }
        }

        // DrawingRecords is built from DrawingList in its current order. WriteOutput sorts
        // DrawingList but not DrawingRecords.
        foreach (DrawingRecord2 qw in DrawingList)
        {
            DrawingRecords.Add(new DrawingRecord(Settings, qw));

            if (Worker.CancellationPending)
            {
                return;
            }
        }

        // Each bolt group yields two records plus one per OtherPartsToBolt entry. For example, a
        // group with three other parts gives five records.
        foreach (BoltGroupRecord sd in BoltGroupRecords)
        {
            AssemblyRecords.Add(new AssemblyRecord(Settings, sd, sd.BoltGroup.PartToBoltTo));
            AssemblyRecords.Add(new AssemblyRecord(Settings, sd, sd.BoltGroup.PartToBeBolted));

            foreach (ModelObject c in sd.BoltGroup.OtherPartsToBolt)
            {
                AssemblyRecords.Add(new AssemblyRecord(Settings, sd, c));

                if (Worker.CancellationPending)
                {
                    return;
                }
            }

            if (Worker.CancellationPending)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Sorts every list except DrawingRecords by its element type's default comparison, checking
    /// cancellation between sorts, and then writes the file section by section. A cancel before the
    /// writer is opened leaves any existing file at the path untouched.
    /// </summary>
    private void WriteOutput()
    {
        if (Worker.CancellationPending)
        {
            return;
        }
        PartEntries.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }
        AssemblyItems.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }
        DrawingList.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }
        WeldLabels.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }
        PartLinks.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }
        BoltGroupRecords.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }
        AssemblyRecords.Sort();
        if (Worker.CancellationPending)
        {
            return;
        }

        // Settings.FlXLSM_Path is the target path. The file is created or overwritten here, and a cancel
        // below returns early, leaving only the sections written so far.
        using (StreamWriter streamWriter_ = new StreamWriter(Settings.FlXLSM_Path))
        {
            // Sets a new caption and a step total from the list sizes. Dialog.Invoke runs the
            // delegate on the UI thread and waits for it to return.
            Dialog.Invoke(Dialog.setProgresDelegate, "Tisk - průběh", PartEntries.Count + AssemblyItems.Count + DrawingsByAssembly.Count + WeldLabels.Count + PartLinks.Count + DrawingRecords.Count + BoltGroupRecords.Count + AssemblyRecords.Count);
            // Set before the first WriteLine, so every line, including the two preamble lines,
            // ends in CR LF.
            streamWriter_.NewLine = "\r\n";

            string s;

            s = "[Beginning of preprocessor data, this part is read by preprocessor only]";
            streamWriter_.WriteLine(s);
            s = "Tablo dosyalar SCIA a gonderilmistir";
            streamWriter_.WriteLine(s);

            // The header and options are one line each and report no progress.
            WriteHeader(streamWriter_);

            WriteOptions(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WriteDrawingList(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WriteAssemblyItems(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WritePartEntries(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WriteWeldLabels(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WritePartLinks(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WriteDrawingRecords(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WriteBoltGroupRecords(streamWriter_);
            if (Worker.CancellationPending)
            {
                return;
            }

            WriteAssemblyRecords(streamWriter_);
        }
    }

    /// <summary>
    /// Writes [Unit] followed by the single line that ProjectHeader built from the model and
    /// settings in Execute.
    /// </summary>
    private void WriteHeader(StreamWriter writer)
    {
        writer.WriteLine("[Unit]");
        writer.WriteLine(Header.ToLine());
    }

    /// <summary>
    /// Writes [Assembly] followed by the single line that ModelOptions built in Execute.
    /// </summary>
    private void WriteOptions(StreamWriter writer)
    {
        writer.WriteLine("[Assembly]");
        writer.WriteLine(Options.ToLine());
    }

    /// <summary>
    /// The [Member] heading is written only before the first entry. If bdw filtering emptied
    /// DrawingList, no heading appears even though DrawingsByAssembly, which the Count_ guard
    /// reads, is not empty.
    /// </summary>
    private void WriteDrawingList(StreamWriter writer)
    {
        int Count_ = DrawingsByAssembly.Count;

        if (Count_ > 0)
        {
            Boolean FirstRecord_ = true;

            foreach (DrawingRecord2 AA_ in DrawingList)
            {
                if (FirstRecord_)
                {
                    writer.WriteLine("[Member]");
                    FirstRecord_ = false;
                }

                writer.WriteLine(AA_.ToLine());

                // A cancel between lines returns with the section partly written. WriteOutput
                // checks again and closes the file through its using block.
                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Writes the heading, then one line per deduplicated, sorted assembly item, including
    /// name-only items appended by shop-weld links.
    /// </summary>
    private void WriteAssemblyItems(StreamWriter writer)
    {
        int Count_ = AssemblyItems.Count;

        if (Count_ > 0)
        {
            writer.WriteLine("[Member section]");

            foreach (AssemblyItem AA_ in AssemblyItems)
            {
                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Writes the [Piece mark] heading and one line per sorted PartEntry. When there are no parts,
    /// nothing is written, not even the heading.
    /// </summary>
    private void WritePartEntries(StreamWriter writer)
    {
        int Count_ = PartEntries.Count;

        if (Count_ > 0)
        {
            writer.WriteLine("[Piece mark]");

            foreach (PartEntry AA_ in PartEntries)
            {
                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Writes the [Piece part] heading and one line per sorted WeldLabel. Each label was built from
    /// a Weld or PolygonWeld during collection.
    /// </summary>
    private void WriteWeldLabels(StreamWriter writer)
    {
        int Count_ = WeldLabels.Count;

        if (Count_ > 0)
        {
            writer.WriteLine("[Piece part]");

            foreach (WeldLabel AA_ in WeldLabels)
            {
                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Writes the [Weld] heading and one line per sorted PartLink, covering both part-to-assembly
    /// links and weld links.
    /// </summary>
    private void WritePartLinks(StreamWriter writer)
    {
        int Count_ = PartLinks.Count;

        if (Count_ > 0)
        {
            writer.WriteLine("[Weld]");

            foreach (PartLink AA_ in PartLinks)
            {
                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Defers the [Connection] heading to the first record, as WriteDrawingList does. Because
    /// Count_ &gt; 0 is checked first, the heading appears whenever at least one record exists.
    /// </summary>
    private void WriteDrawingRecords(StreamWriter writer)
    {
        int Count_ = DrawingRecords.Count;

        if (Count_ > 0)
        {
            Boolean FirstRecord_ = true;

            foreach (DrawingRecord AA_ in DrawingRecords)
            {
                if (FirstRecord_)
                {
                    writer.WriteLine("[Connection]");
                    FirstRecord_ = false;
                }

                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Writes the [Hole] heading and one line per sorted BoltGroupRecord, one for each bolt group
    /// found during collection.
    /// </summary>
    private void WriteBoltGroupRecords(StreamWriter writer)
    {
        int Count_ = BoltGroupRecords.Count;

        if (Count_ > 0)
        {
            writer.WriteLine("[Hole]");

            foreach (BoltGroupRecord AA_ in BoltGroupRecords)
            {
                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }

    /// <summary>
    /// Writes the [Fastener] heading and one line per sorted AssemblyRecord. This is the last
    /// section, and the using block in WriteOutput closes the file after it.
    /// </summary>
    private void WriteAssemblyRecords(StreamWriter writer)
    {
        int Count_ = AssemblyRecords.Count;

        if (Count_ > 0)
        {
            writer.WriteLine("[Fastener]");

            foreach (AssemblyRecord AA_ in AssemblyRecords)
            {
                writer.WriteLine(AA_.ToLine());

                if (Worker.CancellationPending)
                {
                    return;
                }

                Worker.ReportProgress(ProgressValue++);
            }
        }
    }
}
