/*
 * Builds and maintains an in-memory list of report rows for Tekla model objects and, when the
 * truck-load tool is active, packs those rows into numbered groups with capacity and size checks.
 * Objects enter through AddObject, which rejects duplicates by identifier and calls FillRow to
 * copy report properties, attribute lookups and values read through a ModelPropertyForm into a
 * ReportItem. Rows can then be reordered, renumbered, sorted or re-fetched from the model.
 * RunChecks or ResetRowValues write the row values back and commit the model. The group methods
 * share the Groups list and the static MainDialog.CurrentTool, and most of the public ones do
 * nothing unless that tool is TruckLoadTool. SetSelectedFlags and ResetFlags mirror each row's
 * selection state onto a user property of the object, its children or its parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using System.Globalization;
using BelriRen;

partial class PartListBuilder
{
    /// <summary>
    /// Static and shared by every instance. SetSelectedFlags and ResetFlags call its CollectParts
    /// for assembly rows, so it must be assigned before those methods run.
    /// </summary>
    internal static MainDialog Dialog;
    /// <summary>
    /// Divides raw volume readings in FillRow. Pour, assembly and part rows round the quotient to
    /// two decimals; reference model object rows keep it unrounded.
    /// </summary>
    internal static double VolumeDivisor = 1000000000.0;
    internal static double ScaleFactor = 1000.0;

    /// <summary>
    /// The model given to the constructor. It is used to re-select objects by identifier and to
    /// commit property writes.
    /// </summary>
    private Tekla.Structures.Model.Model model;
    /// <summary>
    /// Keys for sorting rows. The first 22 members take the values 0 to 21, and the aliases below
    /// reuse those values. When several names share a value, Enum.ToString may return any one of
    /// them.
    /// </summary>
    public enum PartSortColumn
    {
        SequenceNumber,
        Id,
        AssemblyPosition,
        ObjectType,
        Name,
        Profile,
        PartClass,
        BottomLevel,
        TopLevel,
        CogX,
        CogY,
        CogZ,
        Material,
        Group,
        Weight,
        Length,
        Height,
        Width,
        Volume,
        ComputedVolume,
        Code,
        Quantity,
        // The grid's column names for the same keys, in the grid's column order.
        GridColumn1 = SequenceNumber,
        GridColumn2 = Id,
        GridColumn3 = AssemblyPosition,
        GridColumn4 = ObjectType,
        GridColumn5 = Name,
        GridColumn6 = Profile,
        GridColumn7 = PartClass,
        FirstColumnA = BottomLevel,
        FirstColumnB = TopLevel,
        GridColumn10 = CogX,
        GridColumn11 = CogY,
        GridColumn12 = CogZ,
        GridColumn13 = Material,
        GridColumn14 = Group,
        GridColumn15 = Weight,
        FourthColumnB = Length,
        FourthColumnA = Height,
        FourthColumnC = Width,
        FifthColumnA = Volume,
        FifthColumnB = ComputedVolume,
        ComboColumn1 = Code,
        ComboColumn2 = Quantity
    }
    /// <summary>
    /// Static, so one sort key is shared by all instances. SortRowsBy writes it right before
    /// sorting.
    /// </summary>
    public static PartSortColumn ActiveSortColumn;
    /// <summary>
    /// Keys for sorting groups: 25 base members valued 0 to 24, plus aliases that reuse values of
    /// the base members. A value coming from the load grid may therefore print under either name.
    /// </summary>
    public enum GroupSortColumn
    {
        Number,
        Name,
        Time,
        Kind,
        Capacity,
        Used,
        UsedPercent,
        Remaining,
        RemainingPercent,
        Base,
        Percent,
        BoxCapacity,
        UsedBox,
        UsedBoxPercent,
        RemainingBox,
        RemainingBoxPercent,
        TotalCount,
        UsedCount,
        UsedCountPercent,
        RemainingCount,
        RemainingCountPercent,
        WidthLimit,
        DepthLimit,
        HeightLimit,
        GroupColumn24,
        // The load grid's names for the same keys.
        Load = Used,
        Depth = UsedPercent,
        Weight = Remaining,
        Count = RemainingPercent,
        Length = BoxCapacity,
        BoxUsed = UsedBox,
        BoxFree = UsedBoxPercent,
        Height = RemainingBox,
        Angle = RemainingBoxPercent,
        Area = UsedCount,
        AreaUsed = UsedCountPercent,
        Width = RemainingCount,
        Position = RemainingCountPercent
    }
    /// <summary>
    /// Static sort key for groups, written by SortGroupsBy just before Groups.Sort runs.
    /// </summary>
    public static GroupSortColumn ActiveGroupSortColumn;
    /// <summary>
    /// Packing strategies for ArrangeRows. Only the three base values exist; the aliases share
    /// them.
    /// </summary>
    public enum ArrangeMode
    {
        ArrangeByNone,
        ArrangeByAdd,
        ArrangeByReplace,
        // The names the arrange combo uses, in its order.
        TSObject = ArrangeByNone,
        IO = ArrangeByAdd,
        TSObject_User = ArrangeByReplace
    }
    /// <summary>
    /// Maps attribute kinds to lookups. FillRow reads every column of a reference model object row
    /// through it.
    /// </summary>
    private AttributeLookupTable attributeTable;
    /// <summary>
    /// Report rows in display order. The getter hands out the field itself, so callers and the
    /// builder work on the same list instance.
    /// </summary>
    public List<ReportItem> Rows
    {
        get
        {
            return rows;
        }
        protected set
        {
            rows = value;
        }
    }
    private List<ReportItem> rows;
    /// <summary>
    /// Truck-load groups. The group methods read and change this list, and RunChecks looks groups
    /// up here by number.
    /// </summary>
    public List<VolumeTotals> Groups
    {
        get
        {
            return groups;
        }
        protected set
        {
            groups = value;
        }
    }
    private List<VolumeTotals> groups;
    /// <summary>
    /// AddObject appends the index of the existing row here each time it meets an object that is
    /// already listed.
    /// </summary>
    public List<int> DuplicateIndices
    {
        get
        {
            return duplicateIndices;
        }
        protected set
        {
            duplicateIndices = value;
        }
    }
    private List<int> duplicateIndices;
    /// <summary>
    /// Sorted, duplicate-free copy of the group numbers, rebuilt by AddGroup. ClearGroups,
    /// RemoveGroup and the arrange methods in this file leave it as it was.
    /// </summary>
    public List<int> GroupNumbers
    {
        get
        {
            return groupNumbers;
        }
        protected set
        {
            groupNumbers = value;
        }
    }
    private List<int> groupNumbers;

    /// <summary>
    /// Starts with empty lists and a new attribute table. The model a is the one every later lookup
    /// and commit goes through.
    /// </summary>
    public PartListBuilder(Tekla.Structures.Model.Model a)
    {
        model = a;
        Rows = new List<ReportItem>();
        DuplicateIndices = new List<int>();
        Groups = new List<VolumeTotals>();
        GroupNumbers = new List<int>();
        attributeTable = new AttributeLookupTable();
    }

    /// <summary>
    /// Follows GetAssembly upward until it returns null, and returns the last assembly reached. An
    /// assembly with no parent is returned unchanged.
    /// </summary>
    private Tekla.Structures.Model.Assembly GetTopAssembly(Tekla.Structures.Model.Assembly topAssembly)
    {
        for (Tekla.Structures.Model.Assembly assembly = topAssembly.GetAssembly(); assembly != null; assembly = assembly.GetAssembly())
        {
            topAssembly = assembly;
        }
        return topAssembly;
    }
    /// <summary>
    /// Decides whether an object counts as a main object. Types are matched exactly through
    /// GetType, so a part qualifies only when its identifier equals the main part of its outermost
    /// assembly. Assemblies, reference models, reference model objects and pour objects always
    /// qualify, and any other type never does.
    /// </summary>
    private bool IsMainObject(Tekla.Structures.Model.ModelObject modelObject)
    {
        Type type = modelObject.GetType();
        // Beam, ContourPlate and PolyBeam below get the same check; only the cast differs.
        if (type == typeof(Tekla.Structures.Model.Part))
        {
            Tekla.Structures.Model.Part part = (Tekla.Structures.Model.Part)modelObject;
            Tekla.Structures.Model.Assembly assembly = this.GetTopAssembly(part.GetAssembly());
            // The comparison is made by Identifier.ID rather than by object reference.
            return assembly.GetMainPart().Identifier.ID == part.Identifier.ID;
        }
        if (type == typeof(Tekla.Structures.Model.Beam))
        {
            Tekla.Structures.Model.Beam beam = (Tekla.Structures.Model.Beam)modelObject;
            Tekla.Structures.Model.Assembly assembly2 = this.GetTopAssembly(beam.GetAssembly());
            return assembly2.GetMainPart().Identifier.ID == beam.Identifier.ID;
        }
        if (type == typeof(Tekla.Structures.Model.ContourPlate))
        {
            Tekla.Structures.Model.ContourPlate contourPlate = (Tekla.Structures.Model.ContourPlate)modelObject;
            Tekla.Structures.Model.Assembly assembly3 = this.GetTopAssembly(contourPlate.GetAssembly());
            return assembly3.GetMainPart().Identifier.ID == contourPlate.Identifier.ID;
        }
        if (type == typeof(Tekla.Structures.Model.PolyBeam))
        {
            Tekla.Structures.Model.PolyBeam polyBeam = (Tekla.Structures.Model.PolyBeam)modelObject;
            Tekla.Structures.Model.Assembly assembly4 = this.GetTopAssembly(polyBeam.GetAssembly());
            return assembly4.GetMainPart().Identifier.ID == polyBeam.Identifier.ID;
        }
        // These four types qualify without any assembly check.
        return type == typeof(Tekla.Structures.Model.Assembly) || type == typeof(Tekla.Structures.Model.ReferenceModel) || type == typeof(Tekla.Structures.Model.ReferenceModelObject) || type == typeof(Tekla.Structures.Model.PourObject);
    }
    /// <summary>
    /// Adds a model object as a row at index insertIndex, or records it as a duplicate. Returns -1 when
    /// added, 9 when skipped as not a main object, 10 when reading its values failed, or otherwise
    /// the index of the existing row. On every path except a successful add, insertIndex is decremented so
    /// the caller's insert position does not move on.
    /// </summary>
    public int AddObject(Tekla.Structures.Model.ModelObject modelObject, int startNumber, int step, ref int insertIndex, bool mainObjectsOnly, ModelPropertyForm properties)
    {
        // With mainObjectsOnly set, secondary parts are turned away with code 9 before the
        // duplicate scan runs.
        if (mainObjectsOnly)
        {
            bool isMainObject = this.IsMainObject(modelObject);
            if (!isMainObject)
            {
                insertIndex--;
                return 9;
            }
        }
        bool isNew = true;
        int rowNumber = startNumber;
        int i;
        // rowNumber advances by step for each row scanned, but its value is never used afterwards.
        for (i = 0; i < this.Rows.Count; i++)
        {
            rowNumber += step;
            // Duplicates are found by identifier with a linear scan, so adding n objects costs on
            // the order of n squared comparisons. The first match ends the scan, and its index is
            // recorded.
            if (this.Rows[i].SourceObject.Identifier.ID == modelObject.Identifier.ID)
            {
                isNew = false;
                this.DuplicateIndices.Add(i);
                break;
            }
        }
        // A new object gets its ReportItem inserted first, so that FillRow can write into
        // Rows[insertIndex].
        if (isNew)
        {
            ReportItem item = new ReportItem(modelObject);
            // An insert position past the end falls back to appending, and insertIndex is updated to match.
            try
            {
                this.Rows.Insert(insertIndex, item);
            }
            catch
            {
                // Example: with 4 rows, an insertIndex of 7 makes Insert throw
                // ArgumentOutOfRangeException. The row then goes to index 4, and insertIndex
                // becomes 4.
                insertIndex = this.Rows.Count;
                this.Rows.Insert(insertIndex, item);
            }
            // If FillRow reports failure, the half-filled row is taken out again, and Rows is left
            // with the length it had before the call.
            if (!this.FillRow(modelObject, insertIndex, properties))
            {
                this.Rows.RemoveAt(insertIndex);
                insertIndex--;
                return 10;
            }
            // -1 marks a successful add. The caller's insertIndex now points at the new row.
            return -1;
        }
        // On the duplicate path no row is added. insertIndex is stepped back, and the index of the
        // matching row is returned.
        insertIndex--;
        return i;
    }
    /// <summary>
    /// Fills row rowIndex from the object. The common report values are read once up front, then each
    /// object type takes what it uses. Returns false only for an assembly whose main part is
    /// missing or is itself an assembly.
    /// </summary>
    public bool FillRow(Tekla.Structures.Model.ModelObject modelObject, int rowIndex, ModelPropertyForm properties)
    {
        // The four values read through the property form go into SequenceNumber, Group, Code and
        // Quantity in every branch that returns true.
        int sequenceNumber = properties.ReadFirstValue(modelObject);
        int groupNumber = properties.ReadSecondValue(modelObject);
        int code = properties.ReadThirdValue(modelObject);
        int quantity = properties.ReadFourthValue(modelObject);
        double bottomLevel = 0.0;
        // Each variable is set to 0.0 or an empty string before its read. The Assembly branch
        // later treats exactly those values as missing and refills them from the main part.
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(6547), ref bottomLevel);
        double topLevel = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(6586), ref topLevel);
        double cogX = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(6572), ref cogX);
        double cogY = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(6566), ref cogY);
        double cogZ = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7768), ref cogZ);
        string material = "";
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7762), ref material);
        // Levels and centre-of-gravity coordinates are rounded to whole numbers with Math.Round,
        // which sends halves to the even neighbour: 12.5 becomes 12 and 13.5 becomes 14.
        bottomLevel = Math.Round(bottomLevel);
        topLevel = Math.Round(topLevel);
        cogX = Math.Round(cogX);
        cogY = Math.Round(cogY);
        cogZ = Math.Round(cogZ);
        string assemblyPosition = "";
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7753), ref assemblyPosition);
        // Weight comes from the property form, not from a report property.
        double weight = properties.ReadReportValue(modelObject);
        double volume = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7803), ref volume);
        // Example: a reading of 3456000000 divided by VolumeDivisor is 3.456, which rounds to
        // 3.46.
        volume /= VolumeDivisor;
        volume = Math.Round(volume, 2);
        double length = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7804), ref length);
        // Length, height and width keep two decimals, and their scale is left as read, unlike
        // volume.
        length = Math.Round(length, 2);
        double height = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7797), ref height);
        height = Math.Round(height, 2);
        double width = 0.0;
        modelObject.GetReportProperty(StringResourceCache.GetCachedString(7790), ref width);
        width = Math.Round(width, 2);
        // Reference model objects take their columns from the attribute table instead of the
        // report values read above. Only the property-form values are shared with the other
        // branches.
        if (modelObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModelObject))
        {
            Tekla.Structures.Model.ReferenceModelObject referenceModelObject = (Tekla.Structures.Model.ReferenceModelObject)modelObject;
            string attributeText = "";
            this.Rows[rowIndex].SequenceNumber = new int?(sequenceNumber);
            this.Rows[rowIndex].Id = new int?(referenceModelObject.Identifier.ID);
            this.Rows[rowIndex].AssemblyPosition = this.attributeTable[AttributeTypes.AssemblyPosition].FindStringProperty(modelObject);
            // ObjectType is a fixed label from the string cache, and each branch uses its own key
            // for it.
            this.Rows[rowIndex].ObjectType = StringResourceCache.GetCachedString(7776);
            this.Rows[rowIndex].Name = this.attributeTable[AttributeTypes.Name].FindStringProperty(modelObject);
            this.Rows[rowIndex].Profile = this.attributeTable[AttributeTypes.Profile].FindStringProperty(modelObject);
            attributeText = this.attributeTable[AttributeTypes.Class].FindStringProperty(modelObject);
            // Each numeric attribute below is tried in order: first the string form, then the
            // integer lookup, then in some cases the double lookup. A failed parse is swallowed so
            // that the next form is tried.
            bool parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    // int.Parse uses the current culture and rejects text such as 3.5, which sends
                    // the code on to the integer lookup.
                    this.Rows[rowIndex].PartClass = new int?(int.Parse(attributeText));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].PartClass = new int?(this.attributeTable[AttributeTypes.Class].FindIntProperty(modelObject));
                // An integer lookup of 0 is treated as no value, so the double form is tried.
                // Convert.ToInt32 rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
                if (this.Rows[rowIndex].PartClass.GetValueOrDefault() == 0 && this.Rows[rowIndex].PartClass.HasValue)
                {
                    try
                    {
                        this.Rows[rowIndex].PartClass = new int?(Convert.ToInt32(this.attributeTable[AttributeTypes.Class].FindDoubleProperty(modelObject)));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.TopLevel].FindStringProperty(modelObject);
            if (attributeText.Length > 0)
            {
                try
                {
                    // Level text is parsed with the invariant culture and multiplied by 1000, so
                    // "2.75" becomes 2750. Text that fails to parse means this branch never
                    // assigns TopLevel.
                    double parsedTopLevel = double.Parse(attributeText, CultureInfo.InvariantCulture) * 1000.0;
                    this.Rows[rowIndex].TopLevel = new double?(parsedTopLevel);
                }
                catch
                {
                }
            }
            attributeText = this.attributeTable[AttributeTypes.BottomLevel].FindStringProperty(modelObject);
            if (attributeText.Length > 0)
            {
                try
                {
                    // The bottom level uses the same conversion as the top level: "-0.4" gives
                    // -400.
                    double parsedBottomLevel = double.Parse(attributeText, CultureInfo.InvariantCulture) * 1000.0;
                    this.Rows[rowIndex].BottomLevel = new double?(parsedBottomLevel);
                }
                catch
                {
                }
            }
            attributeText = this.attributeTable[AttributeTypes.COGX].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    // Centre-of-gravity text is stored as parsed, with no scaling, unlike the
                    // levels above.
                    this.Rows[rowIndex].CogX = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].CogX = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.COGX].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].CogX.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].CogX = new double?(this.attributeTable[AttributeTypes.COGX].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.COGY].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    this.Rows[rowIndex].CogY = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].CogY = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.COGY].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].CogY.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].CogY = new double?(this.attributeTable[AttributeTypes.COGY].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.COGZ].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    this.Rows[rowIndex].CogZ = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].CogZ = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.COGZ].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].CogZ.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].CogZ = new double?(this.attributeTable[AttributeTypes.COGZ].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            // Material is copied as text, with no fallback.
            this.Rows[rowIndex].Material = this.attributeTable[AttributeTypes.Matrial].FindStringProperty(modelObject);
            attributeText = this.attributeTable[AttributeTypes.COGY].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    this.Rows[rowIndex].CogY = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].CogY = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.COGY].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].CogY.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].CogY = new double?(this.attributeTable[AttributeTypes.COGY].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.Weight].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    // Weight follows the same string, then integer, then double order. The report
                    // weight read at the start is not used in this branch.
                    this.Rows[rowIndex].Weight = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].Weight = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.Weight].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].Weight.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].Weight = new double?(this.attributeTable[AttributeTypes.Weight].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.Volume].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    // Volume is divided by VolumeDivisor in all three forms, but unlike the other
                    // branches it is not rounded.
                    this.Rows[rowIndex].Volume = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture) / VolumeDivisor);
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].Volume = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.Volume].FindIntProperty(modelObject)) / VolumeDivisor);
                if (pelnovel.Compare.NE(this.Rows[rowIndex].Volume.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].Volume = new double?(this.attributeTable[AttributeTypes.Volume].FindDoubleProperty(modelObject) / VolumeDivisor);
                    }
                    catch
                    {
                    }
                }
            }
            // Length, height and width are stored unrounded in this branch.
            attributeText = this.attributeTable[AttributeTypes.Length].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    this.Rows[rowIndex].Length = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].Length = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.Length].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].Length.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].Length = new double?(this.attributeTable[AttributeTypes.Length].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.Height].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    this.Rows[rowIndex].Height = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].Height = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.Height].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].Height.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].Height = new double?(this.attributeTable[AttributeTypes.Height].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            attributeText = this.attributeTable[AttributeTypes.Width].FindStringProperty(modelObject);
            parsed = false;
            if (attributeText.Length > 0)
            {
                try
                {
                    this.Rows[rowIndex].Width = new double?(double.Parse(attributeText, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Rows[rowIndex].Width = new double?(Convert.ToDouble(this.attributeTable[AttributeTypes.Width].FindIntProperty(modelObject)));
                if (pelnovel.Compare.NE(this.Rows[rowIndex].Width.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Rows[rowIndex].Width = new double?(this.attributeTable[AttributeTypes.Width].FindDoubleProperty(modelObject));
                    }
                    catch
                    {
                    }
                }
            }
            // Group, Code and Quantity come from the property-form values read at the start. Code
            // is stored as the decimal text of the integer, so 45 becomes "45".
            this.Rows[rowIndex].Group = new int?(groupNumber);
            this.Rows[rowIndex].Code = code.ToString();
            this.Rows[rowIndex].Quantity = quantity;
            return true;
        }
        else
        {
            // Reference models have no geometry columns, so those columns are set to null, and the
            // Name column holds the model's file name.
            if (modelObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModel))
            {
                Tekla.Structures.Model.ReferenceModel referenceModel = (Tekla.Structures.Model.ReferenceModel)modelObject;
                this.Rows[rowIndex].SequenceNumber = new int?(sequenceNumber);
                this.Rows[rowIndex].Id = new int?(referenceModel.Identifier.ID);
                this.Rows[rowIndex].AssemblyPosition = assemblyPosition;
                this.Rows[rowIndex].ObjectType = StringResourceCache.GetCachedString(6460);
                this.Rows[rowIndex].Name = referenceModel.Filename;
                this.Rows[rowIndex].Profile = null;
                this.Rows[rowIndex].PartClass = null;
                this.Rows[rowIndex].BottomLevel = null;
                this.Rows[rowIndex].TopLevel = null;
                this.Rows[rowIndex].CogX = null;
                this.Rows[rowIndex].CogY = null;
                this.Rows[rowIndex].CogZ = null;
                this.Rows[rowIndex].Material = null;
                this.Rows[rowIndex].Weight = null;
                this.Rows[rowIndex].Volume = null;
                this.Rows[rowIndex].Length = null;
                this.Rows[rowIndex].Height = null;
                this.Rows[rowIndex].Width = null;
                this.Rows[rowIndex].Group = new int?(groupNumber);
                this.Rows[rowIndex].Code = code.ToString();
                this.Rows[rowIndex].Quantity = quantity;
                return true;
            }
            // Pour objects use the report values read above. Name and profile are empty strings
            // rather than null, and the class comes straight from PourObject.Class.
            if (modelObject.GetType() == typeof(Tekla.Structures.Model.PourObject))
            {
                Tekla.Structures.Model.PourObject pourObject = (Tekla.Structures.Model.PourObject)modelObject;
                this.Rows[rowIndex].SequenceNumber = new int?(sequenceNumber);
                this.Rows[rowIndex].Id = new int?(pourObject.Identifier.ID);
                this.Rows[rowIndex].AssemblyPosition = assemblyPosition;
                this.Rows[rowIndex].ObjectType = StringResourceCache.GetCachedString(7900);
                this.Rows[rowIndex].Name = "";
                this.Rows[rowIndex].Profile = "";
                this.Rows[rowIndex].PartClass = new int?(pourObject.Class);
                this.Rows[rowIndex].BottomLevel = new double?(bottomLevel);
                this.Rows[rowIndex].TopLevel = new double?(topLevel);
                this.Rows[rowIndex].CogX = new double?(cogX);
                this.Rows[rowIndex].CogY = new double?(cogY);
                this.Rows[rowIndex].CogZ = new double?(cogZ);
                this.Rows[rowIndex].Material = material;
                this.Rows[rowIndex].Weight = new double?(weight);
                this.Rows[rowIndex].Volume = new double?(volume);
                this.Rows[rowIndex].Length = new double?(length);
                this.Rows[rowIndex].Height = new double?(height);
                this.Rows[rowIndex].Width = new double?(width);
                this.Rows[rowIndex].Group = new int?(groupNumber);
                this.Rows[rowIndex].Code = code.ToString();
                this.Rows[rowIndex].Quantity = quantity;
                return true;
            }
            // An assembly row is filled from the assembly itself, with gaps taken from its main
            // part. The method returns false, and AddObject drops the row, when GetMainPart gives
            // null or another assembly.
            if (modelObject.GetType() == typeof(Tekla.Structures.Model.Assembly))
            {
                Tekla.Structures.Model.Assembly assembly = (Tekla.Structures.Model.Assembly)modelObject;
                Tekla.Structures.Model.ModelObject mainPart = assembly.GetMainPart();
                if (mainPart != null && mainPart.GetType() != typeof(Tekla.Structures.Model.Assembly))
                {
                    // Only values still at their initial empty or zero state are replaced, so the
                    // assembly's own non-zero reading wins. A real level of exactly 0.0 is also
                    // refilled from the main part.
                    if (assemblyPosition == "")
                    {
                        mainPart.GetReportProperty(StringResourceCache.GetCachedString(7753), ref assemblyPosition);
                    }
                    if (bottomLevel == 0.0)
                    {
                        mainPart.GetReportProperty(StringResourceCache.GetCachedString(6547), ref bottomLevel);
                        bottomLevel = Math.Round(bottomLevel);
                    }
                    if (topLevel == 0.0)
                    {
                        mainPart.GetReportProperty(StringResourceCache.GetCachedString(6586), ref topLevel);
                        topLevel = Math.Round(topLevel);
                    }
                    if (material == "")
                    {
                        mainPart.GetReportProperty(StringResourceCache.GetCachedString(7762), ref material);
                    }
                }
                else
                {
                    return false;
                }
                Type type = mainPart.GetType();
                if (type != typeof(Tekla.Structures.Model.Assembly))
                {
                    // The main part is cast to Part, so a main part of any other non-assembly type
                    // throws InvalidCastException here.
                    Tekla.Structures.Model.Part part = (Tekla.Structures.Model.Part)mainPart;
                    this.Rows[rowIndex].SequenceNumber = new int?(sequenceNumber);
                    this.Rows[rowIndex].Id = new int?(assembly.Identifier.ID);
                    this.Rows[rowIndex].AssemblyPosition = assemblyPosition;
                    this.Rows[rowIndex].ObjectType = StringResourceCache.GetCachedString(7780);
                    this.Rows[rowIndex].Name = assembly.Name;
                    this.Rows[rowIndex].Profile = part.Profile.ProfileString;
                    // int.Parse throws FormatException when the part's class text is not an
                    // integer, and FillRow has no handler for it.
                    this.Rows[rowIndex].PartClass = new int?(int.Parse(part.Class));
                    this.Rows[rowIndex].BottomLevel = new double?(bottomLevel);
                    this.Rows[rowIndex].TopLevel = new double?(topLevel);
                    this.Rows[rowIndex].CogX = new double?(cogX);
                    this.Rows[rowIndex].CogY = new double?(cogY);
                    this.Rows[rowIndex].CogZ = new double?(cogZ);
                    this.Rows[rowIndex].Material = material;
                    this.Rows[rowIndex].Weight = new double?(weight);
                    this.Rows[rowIndex].Volume = new double?(volume);
                    this.Rows[rowIndex].Length = new double?(length);
                    this.Rows[rowIndex].Height = new double?(height);
                    this.Rows[rowIndex].Width = new double?(width);
                    this.Rows[rowIndex].Group = new int?(groupNumber);
                    this.Rows[rowIndex].Code = code.ToString();
                }
                this.Rows[rowIndex].Quantity = quantity;
                return true;
            }
            // Every type not matched above is treated as a part and cast to Part. An object that
            // is not a Part throws InvalidCastException.
            Tekla.Structures.Model.Part part2 = (Tekla.Structures.Model.Part)modelObject;
            this.Rows[rowIndex].SequenceNumber = new int?(sequenceNumber);
            this.Rows[rowIndex].Id = new int?(part2.Identifier.ID);
            this.Rows[rowIndex].AssemblyPosition = assemblyPosition;
            this.Rows[rowIndex].ObjectType = StringResourceCache.GetCachedString(7782);
            this.Rows[rowIndex].Name = part2.Name;
            this.Rows[rowIndex].Profile = part2.Profile.ProfileString;
            this.Rows[rowIndex].PartClass = new int?(int.Parse(part2.Class));
            this.Rows[rowIndex].BottomLevel = new double?(bottomLevel);
            this.Rows[rowIndex].TopLevel = new double?(topLevel);
            this.Rows[rowIndex].CogX = new double?(cogX);
            this.Rows[rowIndex].CogY = new double?(cogY);
            this.Rows[rowIndex].CogZ = new double?(cogZ);
            this.Rows[rowIndex].Material = material;
            this.Rows[rowIndex].Weight = new double?(weight);
            this.Rows[rowIndex].Volume = new double?(volume);
            this.Rows[rowIndex].Length = new double?(length);
            this.Rows[rowIndex].Height = new double?(height);
            this.Rows[rowIndex].Width = new double?(width);
            this.Rows[rowIndex].Group = new int?(groupNumber);
            this.Rows[rowIndex].Code = code.ToString();
            this.Rows[rowIndex].Quantity = quantity;
            return true;
        }
    }
    /// <summary>
    /// Swaps the row with the one below it. It returns false and changes nothing when index is the
    /// last row or beyond; a negative index throws from the list indexer.
    /// </summary>
    public bool MoveRowDown(int index)
    {
        bool result = false;
        if (index + 1 < this.Rows.Count)
        {
            result = true;
            ReportItem value = this.Rows[index];
            this.Rows[index] = this.Rows[index + 1];
            this.Rows[index + 1] = value;
        }
        return result;
    }
    /// <summary>
    /// Swaps the row with the one above it. Index 0 and an index equal to Count return false
    /// without any change.
    /// </summary>
    public bool MoveRowUp(int index)
    {
        if (index == 0)
        {
            return false;
        }
        if (index == this.Rows.Count)
        {
            return false;
        }
        ReportItem value = this.Rows[index];
        this.Rows[index] = this.Rows[index - 1];
        this.Rows[index - 1] = value;
        return true;
    }
    /// <summary>
    /// Numbers the rows from firstNumber in steps of step, in current list order. Example: firstNumber=10, step=5 gives 10,
    /// 15, 20.
    /// </summary>
    public void RenumberRows(int firstNumber, int step)
    {
        int number = firstNumber;
        using (List<ReportItem>.Enumerator enumerator = this.Rows.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                ReportItem current = enumerator.Current;
                // Numbers are written in current list order, so rows must be sorted or moved
                // before renumbering for the numbers to follow that order.
                current.SequenceNumber = new int?(number);
                number += step;
            }
        }
    }
    /// <summary>
    /// An out-of-range index is ignored rather than thrown on.
    /// </summary>
    public void RemoveRow(int index)
    {
        if (index < 0 || index >= this.Rows.Count)
        {
            return;
        }
        this.Rows.RemoveAt(index);
    }
    /// <summary>
    /// Writes every row's sequence number and group back to its model object. In the truck-load
    /// tool it also writes the code, the quantity and the group's date, time and name. The results
    /// are combined with &amp;=, which evaluates both sides, so every write runs even after one
    /// fails; the return value is true only if all writes succeeded. The message box is shown
    /// whatever the result.
    /// </summary>
    public bool RunChecks(ModelPropertyForm properties, ProgressBar progressBar, string message)
    {
        bool result = true;
        DateTime unixEpoch = new DateTime(1970, 1, 1);
        // The bar runs from 1 to Count + 1, moving one step per row.
        progressBar.Value = 1;
        progressBar.Minimum = 0;
        progressBar.Maximum = this.Rows.Count + 1;
        progressBar.Visible = true;
        for (int i = 0; i < this.Rows.Count; i++)
        {
            // A row without a sequence number or group writes 0.
            result &= properties.WriteFirstValue(this.Rows[i].SourceObject, this.Rows[i].SequenceNumber ?? 0);
            result &= properties.WriteSecondValue(this.Rows[i].SourceObject, this.Rows[i].Group ?? 0);
            if (MainDialog.CurrentTool == MainDialog.TypeOfTool.TruckLoadTool)
            {
                result &= properties.WriteThirdValue(this.Rows[i].SourceObject, this.Rows[i].Code);
                result &= properties.WriteFourthValue(this.Rows[i].SourceObject, this.Rows[i].Quantity);
                // A row whose group number matches no group skips the three group writes.
                VolumeTotals group = this.FindGroup(this.Rows[i].Group ?? 0);
                if (group != null)
                {
                    // The group's Date becomes whole seconds since unixEpoch. Convert.ToInt32
                    // rounds to the nearest integer and throws OverflowException when the value
                    // does not fit in an int.
                    int loadSeconds = Convert.ToInt32(group.Date.Subtract(unixEpoch).TotalSeconds);
                    result &= properties.WriteFifthValue(this.Rows[i].SourceObject, loadSeconds);
                    result &= properties.WriteSixthText(this.Rows[i].SourceObject, group.Time);
                    result &= properties.WriteSeventhText(this.Rows[i].SourceObject, group.Name);
                }
            }
            progressBar.Value++;
        }
        // All rows are committed together, once, after the loop.
        this.model.CommitChanges();
        progressBar.Visible = false;
        MessageBox.Show(message);
        return result;
    }
    /// <summary>
    /// Writes the default constants back to one row's object and commits. It returns false only for
    /// an index outside Rows; the write results are not combined, so any valid index returns true.
    /// </summary>
    public bool ResetRowValues(ModelPropertyForm properties, int rowIndex)
    {
        bool result = true;
        if (rowIndex < 0 || rowIndex >= this.Rows.Count)
        {
            return false;
        }
        properties.WriteFirstValue(this.Rows[rowIndex].SourceObject, Convert.ToInt32(pelnovel.Constants.DEF));
        properties.WriteSecondValue(this.Rows[rowIndex].SourceObject, Convert.ToInt32(pelnovel.Constants.DEF));
        if (MainDialog.CurrentTool == MainDialog.TypeOfTool.TruckLoadTool)
        {
            properties.WriteThirdValue(this.Rows[rowIndex].SourceObject, pelnovel.Constants.DEF_STR);
            properties.WriteFourthValue(this.Rows[rowIndex].SourceObject, Convert.ToInt32(pelnovel.Constants.DEF));
            properties.WriteFifthValue(this.Rows[rowIndex].SourceObject, Convert.ToInt32(pelnovel.Constants.DEF));
            properties.WriteSixthText(this.Rows[rowIndex].SourceObject, pelnovel.Constants.DEF_STR);
            properties.WriteSeventhText(this.Rows[rowIndex].SourceObject, pelnovel.Constants.DEF_STR);
        }
        this.model.CommitChanges();
        return result;
    }
    /// <summary>
    /// Re-fetches each row's object from the model by its stored Id, so the rows hold current
    /// objects after model changes. It then drops the rows whose object could not be found.
    /// </summary>
    public void RefreshModelObjects()
    {
        for (int i = 0; i < this.Rows.Count; i++)
        {
            ReportItem item = this.Rows[i];
            // Convert.ToInt32 turns a null Id, boxed as null, into 0.
            Tekla.Structures.Model.ModelObject modelObject = this.model.SelectModelObject(new Tekla.Structures.Identifier(Convert.ToInt32(this.Rows[i].Id)));
            item.SourceObject = modelObject;
        }
        //Remove unlocated model objects from the list
        for (int i = 0; i < this.Rows.Count; i++)
        {
            if (this.Rows[i].SourceObject == null)
            {
                // Stepping i back keeps the loop from skipping the row that slides into the
                // removed slot.
                this.Rows.RemoveAt(i);
                i--;
            }
        }
    }
    /// <summary>
    /// Returns the index of the first row whose object has the given identifier, or -1. Rows are
    /// scanned front to back.
    /// </summary>
    public int FindRowIndex(int objectId)
    {
        for (int i = 0; i < this.Rows.Count; i++)
        {
            if (objectId == this.Rows[i].SourceObject.Identifier.ID)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// toIndex counts positions after the removal, so moving index 1 to 3 in [a, b, c, d] gives [a,
    /// c, d, b]. An index outside the list throws ArgumentOutOfRangeException.
    /// </summary>
    public void MoveRow(int fromIndex, int toIndex)
    {
        ReportItem item = this.Rows[fromIndex];
        this.Rows.RemoveAt(fromIndex);
        this.Rows.Insert(toIndex, item);
    }
    /// <summary>
    /// List.Sort with no comparer uses the element type's default comparison and is not stable.
    /// Descending order is made by reversing the ascending result, so rows that compare equal may
    /// come out in any order.
    /// </summary>
    public void SortRowsBy(PartSortColumn column, SortOrder order)
    {
        ActiveSortColumn = column;
        this.Rows.Sort();
        if (order == SortOrder.Descending)
        {
            this.Rows.Reverse();
        }
    }
    /// <summary>
    /// Appends a group, or replaces the group at groupIndex when that index is inside the list,
    /// then rebuilds GroupNumbers. Outside the truck-load tool it does nothing.
    /// </summary>
    public void AddGroup(VolumeTotals group, int groupIndex)
    {
        if (MainDialog.CurrentTool != MainDialog.TypeOfTool.TruckLoadTool)
        {
            return;
        }
        if (groupIndex < 0 || groupIndex >= this.Groups.Count)
        {
            //Unique ID for each item
            if (this.Groups.Count != 0 && GroupExists(group.Number) && group.Number == VolumeTotals.DefaultNumber)
            {
                // Only a group still carrying DefaultNumber that clashes with an existing group is
                // renumbered. Any other duplicate number is kept as given.
                group.Number = this.GetNextGroupNumber();
            }
            this.Groups.Add(group);
        }
        else
        {
            // Replacement puts the new object in the slot, and the old group object leaves the
            // list.
            this.Groups[groupIndex] = group;
        }
        this.GroupNumbers.Clear();
        foreach (VolumeTotals current in this.Groups)
        {
            this.GroupNumbers.Add(current.Number);
        }
        this.GroupNumbers.Sort();
        // This pass walks the sorted list and drops an entry whenever it equals the next
        // one. It stops as soon as the next index runs past the end.
        for (int i = 0; i < this.GroupNumbers.Count; i++)
        {
            int nextIndex = i + 1;
            if (nextIndex >= this.GroupNumbers.Count)
            {
                return;
            }
            // Example: the sorted list [3, 5, 5, 5, 8] becomes [3, 5, 8].
            if (this.GroupNumbers[i] == this.GroupNumbers[nextIndex])
            {
                this.GroupNumbers.RemoveAt(i);
                i--;
            }
        }
    }
    /// <summary>
    /// Empties Groups in the truck-load tool only. Rows keep their group numbers, and GroupNumbers
    /// stays as it was.
    /// </summary>
    public void ClearGroups()
    {
        if (MainDialog.CurrentTool != MainDialog.TypeOfTool.TruckLoadTool)
        {
            return;
        }
        this.Groups.Clear();
    }
    /// <summary>
    /// Removes the group at groupIndex. An invalid index is swallowed by the empty catch, so the
    /// call then has no effect.
    /// </summary>
    public void RemoveGroup(int groupIndex)
    {
        if (MainDialog.CurrentTool != MainDialog.TypeOfTool.TruckLoadTool)
        {
            return;
        }
        try
        {
            this.Groups.RemoveAt(groupIndex);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Collects the rows whose Group equals the group's Number, in row order. A row with no group
    /// never matches, and the list is empty outside the truck-load tool.
    /// </summary>
    private List<ReportItem> GetGroupItems(VolumeTotals group)
    {
        List<ReportItem> list = new List<ReportItem>();
        if (MainDialog.CurrentTool == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (ReportItem current in this.Rows)
            {
                int? rowGroup = current.Group;
                int groupNumber = group.Number;
                if (rowGroup.GetValueOrDefault() == groupNumber && rowGroup.HasValue)
                {
                    list.Add(current);
                }
            }
        }
        return list;
    }
    /// <summary>
    /// In the truck-load tool this is true only when some group has this number, and false for
    /// null. In the sequencer tool every number, null included, counts as existing. In any other
    /// tool the answer is false.
    /// </summary>
    public bool GroupExists(int? groupNumber)
    {
        if (MainDialog.CurrentTool == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (VolumeTotals current in this.Groups)
            {
                int number = current.Number;
                if (number == groupNumber.GetValueOrDefault() && groupNumber.HasValue)
                {
                    return true;
                }
            }
            return false;
        }
        return MainDialog.CurrentTool == MainDialog.TypeOfTool.SequencerTool;
    }
    /// <summary>
    /// Recomputes each group's totals from the rows that carry its number. These are weight,
    /// volume, count, and whether each row's rotated size stays within the group's width, height
    /// and depth limits.
    /// </summary>
    public void UpdateGroupTotals()
    {
        if (MainDialog.CurrentTool != MainDialog.TypeOfTool.TruckLoadTool)
        {
            return;
        }
        foreach (VolumeTotals current in this.Groups)
        {
            List<ReportItem> list = this.GetGroupItems(current);
            // Reset runs before summing, so totals from a previous call are not added twice.
            current.Reset();
            foreach (ReportItem current2 in list)
            {
                // A row without a weight adds 0 but still counts toward UsedCount.
                current.Used += current2.Weight ?? 0.0;
                // MainDialog.VolumeKind picks which column is summed: Volume or ComputedVolume.
                if (MainDialog.VolumeKind == MainDialog.TypeOfVolume.TSVolume)
                {
                    current.UsedBoxVolume += (current2.Volume ?? 0.0);
                }
                else
                {
                    current.UsedBoxVolume += (current2.ComputedVolume ?? 0.0);
                }
                current.UsedCount++;
                double angle = 0.0;
                try
                {
                    // The row's Code is read as a rotation angle in degrees. double.Parse uses the
                    // current culture, and any text that fails to parse, including null, gives 0.
                    angle = double.Parse(current2.Code);
                }
                catch
                {
                    angle = 0.0;
                }
                double[] extents = this.RotatedExtents(current2.Length ?? 0.0, current2.Height ?? 0.0, angle);
                // Extents are divided by 1000 before they are compared with the limits, so a
                // horizontal extent of 2450 compares as 2.45. The loop only ever sets the fit
                // flags to false, never back to true.
                if (extents[0] / 1000.0 > current.WidthLimit)
                {
                    current.WidthFits = false;
                }
                if (extents[1] / 1000.0 > current.HeightLimit)
                {
                    current.HeightFits = false;
                }
                // Depth is checked against the row's width, with no rotation applied.
                if ((current2.Width ?? 0.0) / 1000.0 > current.DepthLimit)
                {
                    current.DepthFits = false;
                }
            }
        }
    }
    /// <summary>
    /// Reduces a rotation angle to the first quadrant and returns the axis-aligned extents of a
    /// length-by-height rectangle rotated by it: [0] is the horizontal span, [1] the vertical span. Example:
    /// length=1000, height=200, angle=30 gives about 966 and 673.
    /// </summary>
    private double[] RotatedExtents(double length, double height, double angle)
    {
        double[] extents = new double[2];
        // Angles of any size are folded into [0, 360) first; a very large value is reduced in
        // one step.
        angle %= 360.0;
        if (angle < 0.0)
        {
            angle += 360.0;
        }
        // Example: 135 becomes 45, since a rectangle at 135 degrees has the same extents as at 45.
        if (angle > 90.0 && angle <= 180.0)
        {
            angle = 180.0 - angle;
        }
        else if (angle > 180.0 && angle < 270.0)
        {
            // This range maps with angle - 180, so 200 becomes 20.
            angle = angle - 180.0;
        }
        else if (angle >= 270.0 && angle < 360.0)
        {
            // Example: 300 becomes 60. An input of -30 was first shifted to 330 and ends at 30.
            angle = 360.0 - angle;
        }
        // With the angle in [0, 90], every sine and cosine is non-negative, so both spans are sums
        // of positive parts. Example: length 500, height 500 and angle 45 give about 707 for each.
        double lengthRun = length * Math.Cos(this.ToRadians(angle));
        double lengthRise = length * Math.Sin(this.ToRadians(angle));
        double heightRun = Math.Sin(this.ToRadians(angle)) * height;
        double heightRise = Math.Cos(this.ToRadians(angle)) * height;
        extents[0] = lengthRun + heightRun;
        extents[1] = lengthRise + heightRise;
        return extents;
    }
    /// <summary>
    /// Converts degrees to radians, so 90 gives about 1.5708.
    /// </summary>
    private double ToRadians(double degrees)
    {
        return Math.PI * degrees / 180.0;
    }
    /// <summary>
    /// Sorts groups only in the truck-load tool and stores the key in the static
    /// ActiveGroupSortColumn first. Descending order reverses the ascending result.
    /// </summary>
    public void SortGroupsBy(GroupSortColumn column, SortOrder order)
    {
        MainDialog.TypeOfTool currentTool = MainDialog.CurrentTool;
        if (currentTool == MainDialog.TypeOfTool.TruckLoadTool)
        {
            ActiveGroupSortColumn = column;
            this.Groups.Sort();
            if (order == SortOrder.Descending)
            {
                this.Groups.Reverse();
            }
        }
    }
    /// <summary>
    /// Returns the first group whose Number equals number. It returns null when none matches or
    /// when the tool is not the truck-load tool.
    /// </summary>
    private VolumeTotals FindGroup(int number)
    {
        VolumeTotals result = null;
        if (MainDialog.CurrentTool == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (VolumeTotals current in this.Groups)
            {
                if (number == current.Number)
                {
                    result = current;
                    break;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Puts every row into a group of its own, after resetting group totals. Existing groups are
    /// reused in list order, and once they run out new groups are appended with numbers from
    /// GetNextGroupNumber. Nothing happens outside the truck-load tool.
    /// </summary>
    public void RebuildGroups()
    {
        if (MainDialog.CurrentTool != MainDialog.TypeOfTool.TruckLoadTool)
        {
            return;
        }
        this.ResetGroupFlags();
        int number = VolumeTotals.DefaultNumber;
        int index = 0;
        VolumeTotals group;
        if (this.Groups.Count > 0)
        {
            group = this.Groups[index++];
            foreach (ReportItem current in this.Rows)
            {
                if (index < this.Groups.Count)
                {
                    group = this.Groups[index++];
                }
                else
                {
                    group = new VolumeTotals(this.GetNextGroupNumber());
                    index++;
                    this.Groups.Add(group);
                }
                group.AddItem(current);
            }
        }
        else
        {
            // With no groups, numbers count up by one from DefaultNumber. The last group created
            // is appended only when it holds at least one item.
            group = new VolumeTotals(number++);
            foreach (ReportItem current in this.Rows)
            {
                this.Groups.Add(group);
                group = new VolumeTotals(number++);
                group.AddItem(current);
            }
            if (group.UsedCount > 0)
            {
                this.Groups.Add(group);
            }
        }
    }
    /// <summary>
    /// Packs rows into groups in one of three ways. ArrangeByNone fills groups in order and moves
    /// on when count, box or capacity would be exceeded. ArrangeByAdd also requires AllFit and sets
    /// aside rows that fit neither the current group nor the next. ArrangeByReplace places rows,
    /// from last to first, into the first group that can take them.
    /// </summary>
    public void ArrangeRows(ArrangeMode mode)
    {
        if (MainDialog.CurrentTool != MainDialog.TypeOfTool.TruckLoadTool)
        {
            return;
        }
        this.ResetGroupFlags();
        int number = VolumeTotals.DefaultNumber;
        List<ReportItem> list = new List<ReportItem>();
        int index = 0;
        VolumeTotals group;
        if (mode == ArrangeMode.ArrangeByNone)
        {
            // A first group numbered DefaultNumber is created when none exist, so Groups[0] is
            // available below.
            if (this.Groups.Count == 0)
            {
                this.Groups.Add(new VolumeTotals(number));
            }
            group = this.Groups[index++];
            foreach (ReportItem current in this.Rows)
            {
                // On refusal the row moves to the next group, or to a new one, and is added there
                // without another check.
                if (!this.TryAddToGroup(ref group, current, ArrangeMode.ArrangeByNone))
                {
                    if (index < this.Groups.Count)
                    {
                        group = this.Groups[index++];
                    }
                    else
                    {
                        group = new VolumeTotals(this.GetNextGroupNumber());
                        index++;
                        this.Groups.Add(group);
                    }
                    group.AddItem(current);
                }
            }
            return;
        }
        if (mode == ArrangeMode.ArrangeByAdd)
        {
            if (this.Groups.Count == 0)
            {
                this.Groups.Add(new VolumeTotals(number));
            }
            group = this.Groups[index++];
            foreach (ReportItem current in this.Rows)
            {
                if (!this.TryAddToGroup(ref group, current, ArrangeMode.ArrangeByAdd))
                {
                    bool addedGroup = false;
                    if (index < this.Groups.Count)
                    {
                        group = this.Groups[index++];
                    }
                    else
                    {
                        group = new VolumeTotals(this.GetNextGroupNumber());
                        index++;
                        this.Groups.Add(group);
                        addedGroup = true;
                    }
                    // The next group is tried on a copy, so a row that does not fit leaves the
                    // real group untouched.
                    VolumeTotals candidate = new VolumeTotals(group);
                    candidate.AddItem(current);
                    if (!candidate.AllFit)
                    {
                        // Rows that fit neither group are collected here, and after the loop their
                        // Group is cleared to null.
                        list.Add(current);
                        if (addedGroup)
                        {
                            // A group appended just for this row is removed again, and index steps
                            // back so the same group is retried for the next row.
                            this.Groups.RemoveAt(this.Groups.Count - 1);
                        }
                        index--;
                        group = this.Groups[index - 1];
                    }
                    else
                    {
                        group = candidate;
                    }
                }
            }
            foreach (ReportItem current2 in list)
            {
                current2.Group = null;
            }
            return;
        }
        if (mode != ArrangeMode.ArrangeByReplace)
        {
            return;
        }
        this.ResetGroupFlags();
        // A copy of Rows is consumed from its end, so rows are placed in reverse order. Each pass
        // removes one row, which bounds the loop by the row count.
        List<ReportItem> remaining = new List<ReportItem>(this.Rows);
        while (remaining.Count > 0)
        {
            // First fit: this is the lowest-index group that still fits once the row is added.
            int groupIndex = this.FindFittingGroup(remaining[remaining.Count - 1]);
            if (groupIndex == -1)
            {
                if (this.FitsInEmptyGroup(remaining[remaining.Count - 1]))
                {
                    this.Groups.Add(new VolumeTotals(this.GetNextGroupNumber()));
                    groupIndex = this.Groups.Count - 1;
                }
                else
                {
                    // A row too large even for an empty group gets a group built around it by
                    // CreateFromItem, and is removed from the list here.
                    this.Groups.Add(VolumeTotals.CreateFromItem(remaining[remaining.Count - 1], this.GetNextGroupNumber()));
                    remaining.RemoveAt(remaining.Count - 1);
                }
            }
            // groupIndex is still -1 only in the oversize case, where the item has already been taken off
            // the list.
            if (groupIndex != -1)
            {
                this.Groups[groupIndex].AddItem(remaining[remaining.Count - 1]);
                remaining.RemoveAt(remaining.Count - 1);
            }
        }
    }
    /// <summary>
    /// Calls Reset on every group. ArrangeRows and RebuildGroups run it before regrouping.
    /// </summary>
    public void ResetGroupFlags()
    {
        using (List<VolumeTotals>.Enumerator enumerator = this.Groups.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                VolumeTotals current = enumerator.Current;
                current.Reset();
            }
        }
    }
    /// <summary>
    /// Tests each group through a copy made with the copy constructor, so Groups is never changed.
    /// It returns the first index that passes the ArrangeByAdd check, or -1.
    /// </summary>
    private int FindFittingGroup(ReportItem item)
    {
        int result = -1;
        for (int i = 0; i < this.Groups.Count; i++)
        {
            VolumeTotals group = new VolumeTotals(this.Groups[i]);
            if (this.TryAddToGroup(ref group, item, ArrangeMode.ArrangeByAdd))
            {
                result = i;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Tests the row against a group made by the parameterless constructor, using the ArrangeByAdd
    /// rule.
    /// </summary>
    private bool FitsInEmptyGroup(ReportItem item)
    {
        bool result = true;
        VolumeTotals group = new VolumeTotals();
        if (!this.TryAddToGroup(ref group, item, ArrangeMode.ArrangeByAdd))
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Adds the item to a copy of group. When the mode's rule accepts it, the caller's reference is
    /// replaced with that copy through ref; otherwise group is left as it was and false is
    /// returned. ArrangeByNone accepts when count, box and capacity all stay within limits,
    /// ArrangeByAdd accepts when AllFit holds, and ArrangeByReplace never accepts. Outside the
    /// truck-load tool the method returns true and changes nothing.
    /// </summary>
    private bool TryAddToGroup(ref VolumeTotals group, ReportItem item, ArrangeMode mode)
    {
        bool result = true;
        MainDialog.TypeOfTool currentTool = MainDialog.CurrentTool;
        if (currentTool == MainDialog.TypeOfTool.TruckLoadTool)
        {
            VolumeTotals candidate = new VolumeTotals(group);
            candidate.AddItem(item);
            if (mode == ArrangeMode.ArrangeByNone && ((candidate.WithinCount && candidate.WithinBox && candidate.WithinCapacity) || (this.Groups.Count == 0 && group.UsedCount == 0)))
            {
                group = candidate;
            }
            else if (mode == ArrangeMode.ArrangeByAdd)
            {
                if (candidate.AllFit)
                {
                    group = candidate;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
        }
        return result;
    }
    /// <summary>
    /// Looks for a gap in the sorted group numbers, starting from DefaultNumber. Writing
    /// DefaultNumber as D: the numbers D, D+1, D+3 give D+2, the numbers D, D+1 give D+2, and with
    /// no groups the result is D.
    /// </summary>
    private int GetNextGroupNumber()
    {
        List<int> list = new List<int>(this.Groups.Count);
        foreach (VolumeTotals current in this.Groups)
        {
            list.Add(current.Number);
        }
        //Sort is used to sort list in ascending numerical order.
        list.Sort();
        int previous = VolumeTotals.DefaultNumber;
        // With no gap, the result is one above the highest number. With no groups it is
        // DefaultNumber itself.
        int next = previous + list.Count;
        foreach (int number in list)
        {
            // Equal neighbours pass this test, so duplicate numbers do not count as a gap.
            if (number != previous && number != previous + 1)
            {
                next = previous + 1;
                break;
            }
            previous = number;
            next = previous + 1;
        }
        return next;
    }
    /// <summary>
    /// Builds one list per distinct group number, in ascending order. Each list holds a DataAnimate
    /// for every row of that group, together with the row's current index.
    /// </summary>
    public List<List<DataAnimate>> GetAnimationGroups()
    {
        List<List<DataAnimate>> list = new List<List<DataAnimate>>();
        List<int> distinctGroups = new List<int>();
        for (int i = 0; i < this.Rows.Count; i++)
        {
            bool listed = false;
            foreach (int current in distinctGroups)
            {
                // A row with no group is listed under 0 here.
                if (current == this.Rows[i].Group.GetValueOrDefault())
                {
                    listed = true;
                    break;
                }
            }
            if (!listed)
            {
                distinctGroups.Add(this.Rows[i].Group ?? 0);
            }
        }
        distinctGroups.Sort();
        foreach (int groupNumber in distinctGroups)
        {
            List<DataAnimate> groupItems = new List<DataAnimate>();
            for (int j = 0; j < this.Rows.Count; j++)
            {
                int? rowGroup = this.Rows[j].Group;
                // This pass requires HasValue, so the list for 0 holds only rows whose group is
                // actually 0. Rows without a group appear in no list.
                if (groupNumber == rowGroup.GetValueOrDefault() && rowGroup.HasValue)
                {
                    groupItems.Add(new DataAnimate(this.Rows[j].SourceObject, j));
                }
            }
            list.Add(groupItems);
        }
        return list;
    }

    /// <summary>
    /// Moves selection state forward. Rows marked Selected become Loaded, then rows at the given
    /// indices that are still None become Selected. Each change is written to the bbx user property
    /// of the row's object, of each child of a reference model, or of each part collected from an
    /// assembly.
    /// </summary>
    public void SetSelectedFlags(List<int> indices)
    {
        foreach (ReportItem item in this.Rows)
        {
            ReportItem.Category2 category = item.Category;
            if (category == ReportItem.Category2.Selected)
            {
                // This pass runs first, so a row that was Selected is already Loaded when the
                // index pass sees it, and is not selected again.
                item.Category = ReportItem.Category2.Loaded;
                item.SourceObject.SetUserProperty(AttributeNames.bbx, StringResourceCache.GetCachedString(7890));
                if (item.SourceObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModel))
                {
                    Tekla.Structures.Model.ReferenceModel referenceModel = item.SourceObject as Tekla.Structures.Model.ReferenceModel;
                    Tekla.Structures.Model.ModelObjectEnumerator children = referenceModel.GetChildren();
                    while (children.MoveNext())
                    {
                        if (children.Current != null)
                        {
                            children.Current.SetUserProperty(AttributeNames.bbx, StringResourceCache.GetCachedString(7890));
                        }
                    }
                    // Modify is called on the reference model after all its children are written.
                    referenceModel.Modify();
                }
                else if (item.SourceObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModelObject))
                {
                    Tekla.Structures.Model.ReferenceModelObject referenceModelObject = item.SourceObject as Tekla.Structures.Model.ReferenceModelObject;
                    // For a single reference model object, the owning reference model is modified;
                    // the object itself already got the property above.
                    referenceModelObject.GetReferenceModel().Modify();
                }
                else if (item.SourceObject.GetType() == typeof(Tekla.Structures.Model.Assembly))
                {
                    List<Tekla.Structures.Model.Part> list = new List<Tekla.Structures.Model.Part>();
                    // Dialog must be set here. CollectParts fills the list with the assembly's
                    // parts, and each part gets the same property value.
                    Dialog.CollectParts(item.SourceObject as Tekla.Structures.Model.Assembly, ref list);
                    foreach (Tekla.Structures.Model.Part current in list)
                    {
                        current.SetUserProperty(AttributeNames.bbx, StringResourceCache.GetCachedString(7890));
                    }
                }
            }
        }
        // The indices must be valid row indices; an out-of-range index throws.
        foreach (int rowIndex in indices)
        {
            ReportItem.Category2 category = this.Rows[rowIndex].Category;
            // Rows already Loaded or Selected keep their state.
            if (category == ReportItem.Category2.None)
            {
                this.Rows[rowIndex].Category = ReportItem.Category2.Selected;
                this.Rows[rowIndex].SourceObject.SetUserProperty(AttributeNames.bbx, StringResourceCache.GetCachedString(5756));
                if (this.Rows[rowIndex].SourceObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModel))
                {
                    Tekla.Structures.Model.ReferenceModel referenceModel2 = this.Rows[rowIndex].SourceObject as Tekla.Structures.Model.ReferenceModel;
                    Tekla.Structures.Model.ModelObjectEnumerator children2 = referenceModel2.GetChildren();
                    while (children2.MoveNext())
                    {
                        if (children2.Current != null)
                        {
                            children2.Current.SetUserProperty(AttributeNames.bbx, StringResourceCache.GetCachedString(5756));
                        }
                    }
                    referenceModel2.Modify();
                }
                else if (this.Rows[rowIndex].SourceObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModelObject))
                {
                    Tekla.Structures.Model.ReferenceModelObject referenceModelObject2 = this.Rows[rowIndex].SourceObject as Tekla.Structures.Model.ReferenceModelObject;
                    referenceModelObject2.GetReferenceModel().Modify();
                }
                else if (this.Rows[rowIndex].SourceObject.GetType() == typeof(Tekla.Structures.Model.Assembly))
                {
                    List<Tekla.Structures.Model.Part> assemblyParts = new List<Tekla.Structures.Model.Part>();
                    Dialog.CollectParts(this.Rows[rowIndex].SourceObject as Tekla.Structures.Model.Assembly, ref assemblyParts);
                    foreach (Tekla.Structures.Model.Part part in assemblyParts)
                    {
                        part.SetUserProperty(AttributeNames.bbx, StringResourceCache.GetCachedString(5756));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns every row to None and writes the default string to the same objects, children and
    /// parts that SetSelectedFlags marks.
    /// </summary>
    public void ResetFlags()
    {
        foreach (ReportItem item in this.Rows)
        {
            item.Category = ReportItem.Category2.None;
            bool flag = item.SourceObject.SetUserProperty(AttributeNames.bbx, pelnovel.Constants.DEF_STR);
            if (item.SourceObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModel))
            {
                Tekla.Structures.Model.ReferenceModel referenceModel = item.SourceObject as Tekla.Structures.Model.ReferenceModel;
                Tekla.Structures.Model.ModelObjectEnumerator children = referenceModel.GetChildren();
                while (children.MoveNext())
                {
                    if (children.Current != null)
                    {
                        children.Current.SetUserProperty(AttributeNames.bbx, pelnovel.Constants.DEF_STR);
                    }
                }
                referenceModel.Modify();
            }
            else if (item.SourceObject.GetType() == typeof(Tekla.Structures.Model.ReferenceModelObject))
            {
                Tekla.Structures.Model.ReferenceModelObject referenceModelObject = item.SourceObject as Tekla.Structures.Model.ReferenceModelObject;
                referenceModelObject.GetReferenceModel().Modify();
            }
            else if (item.SourceObject.GetType() == typeof(Tekla.Structures.Model.Assembly))
            {
                List<Tekla.Structures.Model.Part> list = new List<Tekla.Structures.Model.Part>();
                Dialog.CollectParts(item.SourceObject as Tekla.Structures.Model.Assembly, ref list);
                foreach (Tekla.Structures.Model.Part current in list)
                {
                    current.SetUserProperty(AttributeNames.bbx, pelnovel.Constants.DEF_STR);
                }
            }
        }
    }
}
