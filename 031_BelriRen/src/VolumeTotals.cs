/*
 * Tracks one group of report items against three budgets: a capacity that item weights use up, a
 * box volume set by Base and Percent, and an item count. It also checks rotated item sizes against
 * width, height and depth limits. Static defaults seed each new instance. The setters for used
 * amounts and budgets recompute the remaining amounts, percentages and within-flags straight away,
 * so the derived values always match the last assignment. AddItem and RemoveItem keep a private
 * queue and update totals and fit flags, reading the global MainDialog.VolumeKind to pick which
 * volume field counts. CreateFromItem builds a group around one item and raises any limit it
 * breaks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using CS_BlindAttributes;

/*____________________________________________________________*/
// Class of VolumeTotals.
/*____________________________________________________________*/
class VolumeTotals : IComparable<VolumeTotals> {

    // Static Prperties
    #region Static Properties
    //------------------------------
    // Default number
    private static int defaultNumber = 1;
    /// <summary>
    /// Used as the Number of each new instance; the setter turns a negative value into 0 rather
    /// than rejecting it, so setting -5 stores 0.
    /// </summary>
    public static int DefaultNumber
    {
        get { return VolumeTotals.defaultNumber; }
        set
        {
            VolumeTotals.defaultNumber = value;
            if (VolumeTotals.defaultNumber < 0)
                VolumeTotals.defaultNumber = 0;
        }
    }

    //------------------------------
    // Default name
    private static string defaultName = StringResourceCache.GetCachedString(7712);
    /// <summary>
    /// Name given to each new instance; the setter accepts any value without checking it.
    /// </summary>
    public static string DefaultName
    {
        get { return VolumeTotals.defaultName; }
        set { VolumeTotals.defaultName = value; }
    }

    //------------------------------
    // Default date
    private static DateTime defaultDate = DateTime.Today;
    /// <summary>
    /// The constructor uses only the year, month and day of this value, so any time-of-day part is
    /// dropped.
    /// </summary>
    public static DateTime DefaultDate
    {
        get { return VolumeTotals.defaultDate; }
        set { VolumeTotals.defaultDate = value; }
    }

    //------------------------------
    // Default time
    private static string defaultTime = StringResourceCache.GetCachedString(7897);
    /// <summary>
    /// Time string copied into each new instance.
    /// </summary>
    public static string DefaultTime
    {
        get { return VolumeTotals.defaultTime; }
        set
        {
            try
            {
                // The value is kept only when DateTime.Parse accepts it; any parse failure, a null
                // value included, is swallowed and the previous default stays.
                DateTime.Parse(value);
                VolumeTotals.defaultTime = value;
            }
            catch
            {

            }
        }
    }

    //------------------------------
    // Default capacity
    private static double defaultCapacity = 18000.0;
    public static double DefaultCapacity
    {
        get { return VolumeTotals.defaultCapacity; }
        set 
        { 
            // A negative value is ignored and the old default kept; this differs from
            // DefaultNumber, which clamps to 0. The limit defaults below follow the same rule.
            if(value >= 0 )
                VolumeTotals.defaultCapacity = value; 
        }
    }

    //------------------------------
    // Default base
    private static double defaultBase = 100.0;
    /// <summary>
    /// Together with DefaultPercent this gives a new instance's box capacity, Base × Percent / 100;
    /// with both at 100 that is 100.
    /// </summary>
    public static double DefaultBase
    {
        get { return VolumeTotals.defaultBase; }
        set 
        {
            if (value >= 0)
                VolumeTotals.defaultBase = value; 
        }
    }

    //------------------------------
    // Default percent
    private static double defaultPercent = 100.0;
    public static double DefaultPercent
    {
        get { return VolumeTotals.defaultPercent; }
        set
        {
            if (value >= 0)
                VolumeTotals.defaultPercent = value; 
        }
    }

    //------------------------------
    // Default limit
    private static int defaultLimit = 999000;
    /// <summary>
    /// Becomes TotalCount, the item-count budget, of each new instance.
    /// </summary>
    public static int DefaultLimit
    {
        get { return VolumeTotals.defaultLimit; }
        set 
        {
            if (value >= 0)
                VolumeTotals.defaultLimit = value; 
        }
    }

    //------------------------------
    // Default width limit
    private static double defaultWidthLimit = 15.0;
    /// <summary>
    /// The three limit defaults are compared in AddItem with item extents divided by 1000.
    /// </summary>
    public static double DefaultWidthLimit
    {
        get { return VolumeTotals.defaultWidthLimit; }
        set 
        {
            if (value >= 0)
                VolumeTotals.defaultWidthLimit = value; 
        }
    }

    //------------------------------
    // Default depth limit
    private static double defaultDepthLimit = 2.0;
    public static double DefaultDepthLimit
    {
        get { return VolumeTotals.defaultDepthLimit; }
        set 
        {
            if (value >= 0)
                VolumeTotals.defaultDepthLimit = value; 
        }
    }

    //------------------------------
    // Default height limit
    private static double defaultHeightLimit = 2.0;
    public static double DefaultHeightLimit
    {
        get { return VolumeTotals.defaultHeightLimit; }
        set 
        {
            if (value >= 0)
                VolumeTotals.defaultHeightLimit = value; 
        }
    }

    #endregion

    // Properties
    #region Properties

    private int number;
    public int Number
    {
        get { return this.number; }
        set { this.number = value; }
    }

    private string name;
    public string Name
    {
        get { return this.name; }
        set { this.name = value; }
    }

    private DateTime date;
    public DateTime Date
    {
        get { return this.date; }
        set { this.date = value; }
    }

    private string time;
    public string Time
    {
        get { return this.time; }
        set { this.time = value; }
    }

    private double capacity;
    /// <summary>
    /// The setter rounds to a whole number and then recomputes Remaining, both capacity percentages
    /// and WithinCapacity.
    /// </summary>
    public double Capacity
    {
        get { return this.capacity; }
        set
        {
            this.capacity = Math.Round(value, 0);
            CalculateCapacity();
        }
    }

    private double used;
    public double Used
    {
        get { return this.used; }
        set
        {
            // Rounding runs on every assignment, so additions from AddItem are rounded step by
            // step: adding 12.6 twice from 0 gives 13, then 26, not 25.2.
            this.used = Math.Round(value, 0);
            CalculateCapacity();
        }
    }

    /// <summary>
    /// Only CalculateCapacity assigns this. It goes negative when Used exceeds Capacity.
    /// </summary>
    private double remaining;
    public double Remaining
    {
        get { return this.remaining; }
        protected set { this.remaining = value; }
    }

    private double baseValue;
    public double Base
    {
        get { return this.baseValue; }
        set
        {
            // BoxCapacity must be recomputed before CalculateBox, because CalculateBox reads it.
            this.baseValue = Math.Round(value, 2);
            CalculateBoxCapacity();
            CalculateBox();
        }
    }

    private double percent;
    public double Percent
    {
        get { return this.percent; }
        set
        {
            this.percent = Math.Round(value, 2);
            // A negative value is replaced by assigning the property again with 0. That inner call
            // runs both recalculations, and the outer call then repeats them with the same result.
            if (this.percent < 0)
                this.Percent = 0;
            CalculateBoxCapacity();
            CalculateBox();
        }
    }

    /// <summary>
    /// Derived as Base × Percent / 100 rounded to whole units; only CalculateBoxCapacity assigns
    /// it.
    /// </summary>
    private double boxCapacity;
    public double BoxCapacity
    {
        get { return this.boxCapacity; }
        protected set { this.boxCapacity = value; }
    }

    private double usedBoxVolume;
    public double UsedBoxVolume
    {
        get { return this.usedBoxVolume; }
        set
        {
            // AddItem and RemoveItem change this through the setter, so the box figures follow
            // every item added or removed.
            this.usedBoxVolume = Math.Round(value, 2);
            CalculateBox();
        }
    }

    private double remainingBox;
    public double RemainingBox
    {
        get { return this.remainingBox; }
        protected set { this.remainingBox = value; }
    }

    private int totalCount;
    public int TotalCount
    {
        get { return this.totalCount; }
        set
        {
            // Changing the budget recomputes RemainingCount, both count percentages and
            // WithinCount.
            this.totalCount = value;
            CalculateCount();
        }
    }

    private int usedCount;
    public int UsedCount
    {
        get { return this.usedCount; }
        set
        {
            this.usedCount = value;
            CalculateCount();
        }
    }

    private int remainingCount;
    public int RemainingCount
    {
        get { return this.remainingCount; }
        protected set { this.remainingCount = value; }
    }

    private double widthLimit;
    public double WidthLimit
    {
        get { return this.widthLimit; }
        set { this.widthLimit = value; }
    }

    private double depthLimit;
    public double DepthLimit
    {
        get { return this.depthLimit; }
        set { this.depthLimit = value; }
    }

    private double heightLimit;
    public double HeightLimit
    {
        get { return this.heightLimit; }
        set { this.heightLimit = value; }
    }

    /// <summary>
    /// The default constructor leaves this null; only the copy constructor assigns it here.
    /// </summary>
    private Color? color;
    public Color? Color
    {
        get { return this.color; }
        set { this.color = value; }
    }

    /// <summary>
    /// ToArray shows Kind 1, 2 and 3 as localized labels and any other value as an empty string.
    /// </summary>
    private int kind;
    public int Kind
    {
        get { return this.kind; }
        set { this.kind = value; }
    }

    private BlindAttributes attributes;
    public BlindAttributes Attributes
    {
        get { return this.attributes; }
        set { this.attributes = value; }
    }

    /// <summary>
    /// All six percentage properties are set only by the Calculate methods, which replace NaN and
    /// infinity with 0.
    /// </summary>
    private double usedPercent;
    public double UsedPercent
    {
        get { return this.usedPercent; }
        protected set { this.usedPercent = value; }
    }

    private double remainingPercent;
    public double RemainingPercent
    {
        get { return this.remainingPercent; }
        protected set { this.remainingPercent = value; }
    }

    private double usedBoxPercent;
    public double UsedBoxPercent
    {
        get { return this.usedBoxPercent; }
        protected set { this.usedBoxPercent = value; }
    }

    private double remainingBoxPercent;
    public double RemainingBoxPercent
    {
        get { return this.remainingBoxPercent; }
        protected set { this.remainingBoxPercent = value; }
    }

    private double usedCountPercent;
    public double UsedCountPercent
    {
        get { return this.usedCountPercent; }
        protected set { this.usedCountPercent = value; }
    }

    private double remainingCountPercent;
    public double RemainingCountPercent
    {
        get { return this.remainingCountPercent; }
        protected set { this.remainingCountPercent = value; }
    }

    /// <summary>
    /// The three within-flags are true when the matching remaining amount is zero or more, so a
    /// budget filled exactly still counts as within.
    /// </summary>
    private bool withinCapacity;
    public bool WithinCapacity
    {
        get { return this.withinCapacity; }
        protected set { this.withinCapacity = value; }
    }

    private bool withinBox;
    public bool WithinBox
    {
        get { return this.withinBox; }
        protected set { this.withinBox = value; }
    }

    private bool withinCount;
    public bool WithinCount
    {
        get { return this.withinCount; }
        protected set { this.withinCount = value; }
    }

    /// <summary>
    /// AddItem only ever clears the three fit flags. Reset, CheckVolumeLine and CreateFromItem are
    /// what set them back to true.
    /// </summary>
    private bool heightFits;
    public bool HeightFits
    {
        get { return this.heightFits; }
        set { this.heightFits = value; }
    }

    private bool widthFits;
    public bool WidthFits
    {
        get { return this.widthFits; }
        set { this.widthFits = value; }
    }

    private bool depthFits;
    public bool DepthFits
    {
        get { return this.depthFits; }
        set { this.depthFits = value; }
    }

    /// <summary>
    /// CreateFromItem uses this to decide whether any limit must be raised.
    /// </summary>
    public bool AllFit
    {
        get
        {
            return this.WithinCapacity && this.WithinBox && this.WithinCount
                && this.HeightFits && this.WidthFits && this.DepthFits;
        }
    }

    /// <summary>
    /// Items now counted in this group, in the order they were added. The duplicate check in
    /// AddItem uses it, and CheckVolumeLine uses it to rebuild the fit flags after a removal.
    /// </summary>
    private List<ReportItem> queue;

    #endregion

    // Constructors
    #region Constructors

    public VolumeTotals()
    {
        // Order matters here: Capacity is set before Used, and TotalCount before UsedCount, so
        // each recalculation reads final inputs.
        this.Number = VolumeTotals.defaultNumber;
        this.Name = VolumeTotals.defaultName;

        // The date is rebuilt from its parts so that any time-of-day in DefaultDate is dropped.
        this.Date = new DateTime(VolumeTotals.defaultDate.Year, VolumeTotals.defaultDate.Month, VolumeTotals.defaultDate.Day);

        this.Time = VolumeTotals.defaultTime;
        this.Capacity = VolumeTotals.defaultCapacity;
        this.Used = 0.0;

        // Percent is still 0 when Base is set, so BoxCapacity is briefly 0 and the box percentages
        // come out 0/0 = NaN and are reset to 0. Setting Percent on the next line yields the real
        // BoxCapacity.
        this.Base = VolumeTotals.defaultBase;
        this.Percent = VolumeTotals.defaultPercent;
        this.UsedBoxVolume = 0.0;

        // With the defaults, 999000 total and 0 used give RemainingCount 999000 and a count
        // percentage of 0.
        this.TotalCount = VolumeTotals.defaultLimit;
        this.UsedCount = 0;
        this.HeightLimit = VolumeTotals.defaultHeightLimit;
        this.WidthLimit = VolumeTotals.defaultWidthLimit;
        this.DepthLimit = VolumeTotals.defaultDepthLimit;

        // A new group has no items, so every dimension fits until AddItem finds an item that does
        // not.
        this.HeightFits = true;
        this.WidthFits = true;
        this.DepthFits = true;
        this.Attributes = new BlindAttributes();
        this.Kind = 0;
        this.queue = new List<ReportItem>();
    }
    /// <summary>
    /// Applies all defaults first and then overrides Number.
    /// </summary>
    public VolumeTotals(int Number)
        : this()
    { this.Number = Number; }

    public VolumeTotals(VolumeTotals old)
    {

        // This constructor does not chain to the default one. Replaying the old values through the
        // setters recomputes the totals, percentages and within-flags instead of copying them.
        this.Number = old.Number;
        this.Name = old.Name;

        this.Date = new DateTime(old.Date.Year, old.Date.Month, old.Date.Day);

        this.Time = old.Time;
        this.Capacity = old.Capacity;
        this.Used = old.Used;

        this.Base = old.Base;
        this.Percent = old.Percent;
        this.UsedBoxVolume = old.UsedBoxVolume;

        this.TotalCount = old.TotalCount;
        this.UsedCount = old.UsedCount;
        this.HeightLimit = old.HeightLimit;
        this.WidthLimit = old.WidthLimit;
        this.DepthLimit = old.DepthLimit;
        this.Color = old.Color;
        this.Attributes = old.Attributes;

        // The fit flags are copied as they stand, not rebuilt from the queue.
        this.HeightFits = old.HeightFits;
        this.WidthFits = old.WidthFits;
        this.DepthFits = old.DepthFits;
        this.Kind = old.Kind;
        // A new list holding the same items, so adding or removing items in one group leaves the
        // other group's list unchanged.
        this.queue = new List<ReportItem>(old.queue);
    }

    #endregion

    /*____________________________________________________________*/
    // Method of VolumeTotals.
    /*____________________________________________________________*/

    public object[] ToArray()
    {
        // Result
        object[] Result;

        // These rounded copies are for display only: weight figures to whole numbers, box volumes
        // to one decimal. The stored values are unchanged.
        double used         = Math.Round(this.Used, 0);
        double remaining    = Math.Round(this.Remaining, 0);
        double usedBox      = Math.Round(this.UsedBoxVolume, 1);
        double remainingBox = Math.Round(this.RemainingBox, 1);

        string strKind = "";
        switch (this.Kind)
        {
            case 1:
                strKind = PartListBuilder.Dialog.Localize(StringResourceCache.GetCachedString(7706));
                break;
            case 2:
                strKind = PartListBuilder.Dialog.Localize(StringResourceCache.GetCachedString(7693));
                break;
            case 3:
                strKind = PartListBuilder.Dialog.Localize(StringResourceCache.GetCachedString(7737));
                break;
        }

        // Twenty-five entries in a fixed order. Note that the limits come as Width, Depth, Height.
        // Inserting or moving an entry shifts every later position.
        Result = new object[]{
            this.Number,
            this.Name,
            this.Date,
            this.Time,
            strKind,
            this.Capacity, used, 
            this.UsedPercent, remaining,
            this.RemainingPercent, this.Base,
            this.Percent, this.BoxCapacity,
            usedBox, this.UsedBoxPercent,
            remainingBox, this.RemainingBoxPercent,
            this.TotalCount, this.UsedCount,
            this.UsedCountPercent, this.RemainingCount,
            this.RemainingCountPercent,
            this.WidthLimit, this.DepthLimit, this.HeightLimit
        };
        return Result;

    }

    // 변수들에 초기값을 배정함
    public void Reset()
    {
        // Clears usage but keeps Capacity, Base, Percent, TotalCount, the limits and Name. Going
        // through the setters recomputes the remaining amounts, percentages and within-flags.
        this.Used = 0.0;
        this.UsedBoxVolume = 0.0;
        this.UsedCount = 0;

        this.HeightFits = true;
        this.WidthFits = true;
        this.DepthFits = true;
        // Emptying the queue keeps later duplicate checks and CheckVolumeLine from seeing the old
        // items.
        this.queue.Clear();
    }

    public void AddItem(ReportItem item)
    {
        // An item already in the queue, as judged by CheckMark, is ignored completely, so its
        // weight, volume and count are never added twice.
        if (CheckMark(item)) return;
        this.queue.Add(item);

        // The global VolumeKind picks which volume field counts. Any other kind, or a null value,
        // adds no volume, but weight and count are still updated.
        switch (BelriRen.MainDialog.VolumeKind)
        {
            case BelriRen.MainDialog.TypeOfVolume.TSVolume:
                if(item.Volume != null)
                    this.UsedBoxVolume += (double)item.Volume;
                break;
            case BelriRen.MainDialog.TypeOfVolume.BoxVolume:
                if (item.ComputedVolume != null)
                    this.UsedBoxVolume += (double)item.ComputedVolume;
                break;
        }
        // A null weight adds nothing, while the count below still goes up by one.
        if (item.Weight != null)
            this.Used += (double)(item.Weight);
        this.UsedCount += 1;
        // Stamps the item with this group's number.
        item.Group = this.Number;

        double ringGradient;
        // Code is read as a rotation angle in degrees; a null or non-numeric Code means no
        // rotation.
        try { ringGradient = double.Parse(item.Code); }
        catch { ringGradient = 0.0; }
        double[] result;
        // A missing Length or Height counts as 0. For Length 1000, Height 500 and angle 30, the
        // extents are about 1116 and 933, which become 1.116 and 0.933 against the limits.
        result = IsMarkInTheCube(item.Length ?? 0, item.Height ?? 0, ringGradient);
        // Flags are only cleared here, so one oversize item keeps a flag false until RemoveItem or
        // Reset.
        if ((result[0] / 1000.0) > this.WidthLimit)
            this.WidthFits = false;
        if ((result[1] / 1000.0) > this.HeightLimit)
            this.HeightFits = false;
        // Depth uses Width as it is, without rotation.
        if((item.Width??0 )/1000.0 > this.DepthLimit)
            this.DepthFits = false;
    }

    public void RemoveItem(ReportItem item)
    {
        // An item not in the queue is ignored, so removing the same item twice subtracts only
        // once.
        if (!CheckMark(item)) return;
        bool result = this.queue.Remove(item);

        // The field subtracted follows VolumeKind as it is at removal time, not at the time the
        // item was added.
        switch (BelriRen.MainDialog.VolumeKind)
        {
            case BelriRen.MainDialog.TypeOfVolume.TSVolume:
                if (item.Volume != null)
                {
                    this.UsedBoxVolume -= (double)item.Volume;
                }
                break;
            case BelriRen.MainDialog.TypeOfVolume.BoxVolume:
                if (item.ComputedVolume != null)
                {
                    this.UsedBoxVolume -= (double)item.ComputedVolume;
                }
                break;
        }
        if (item.Weight != null)
        {
            this.Used -= (double)item.Weight;           
        }
        this.UsedCount -= 1;

        item.Group = this.Number;

        // The fit flags can't be undone one item at a time, because other items may also break a
        // limit, so they are rebuilt from every item left.
        CheckVolumeLine();
    }

    private void CheckVolumeLine()
    {
        // All flags start true and any remaining item can clear them, so an empty queue leaves
        // every flag true. Angle parsing and the extent rule match AddItem.
        this.WidthFits = true;
        this.HeightFits = true;
        this.DepthFits = true;
        double ringGradient = 0.0;

        double[] result = new double[2];
        foreach (ReportItem element in queue)
        {
            try
            {
                ringGradient = double.Parse(element.Code);
            }
            catch
            {
                ringGradient = 0.0;
            }
            result = IsMarkInTheCube(element.Length ?? 0, element.Height ?? 0, ringGradient);

            if ((result[0] / 1000) > this.WidthLimit)
                this.WidthFits = false;
            if ((result[1] / 1000) > this.HeightLimit)
                this.HeightFits = false;
            if ((element.Width??0) / 1000 > this.DepthLimit)
                this.DepthFits = false;
        }
    }

    private bool CheckMark(ReportItem a)
    {
        // variable for Result
        bool result = false;

        // A linear scan using object.Equals, so an Equals override on the item, if any, decides
        // what counts as a duplicate.
        foreach (ReportItem element in queue)
        {
            if (object.Equals(a, element))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    public int CompareTo(VolumeTotals other)
    {
        int comparisonResult = 0;

        // The global PartListBuilder.ActiveGroupSortColumn picks the sort key, so the order
        // changes when that setting changes. A column not listed here makes every pair compare
        // equal.
        switch (PartListBuilder.ActiveGroupSortColumn)
        {
            case PartListBuilder.GroupSortColumn.Number:
                comparisonResult
                    = this.Number - other.Number;
                break;
            case PartListBuilder.GroupSortColumn.Name:
                // String.Compare puts a null name before any non-null one.
                comparisonResult
                    = String.Compare(this.Name, other.Name);
                break;
            case PartListBuilder.GroupSortColumn.Time:
                // Time strings are compared by MainDialog.CompareTime, not as plain text.
                comparisonResult
                    = BelriRen.MainDialog.CompareTime(this.Time, other.Time);
                break;
            case PartListBuilder.GroupSortColumn.Kind:
                comparisonResult
                    = this.Kind - other.Kind;
                break;
            case PartListBuilder.GroupSortColumn.Capacity:
                // Double differences go through Convert.ToInt32, which rounds to the nearest
                // integer with halves going to even. Differences below 0.5 therefore tie:
                // capacities 100.4 and 100 compare equal.
                comparisonResult
                    = Convert.ToInt32(this.Capacity - other.Capacity);
                break;
            case PartListBuilder.GroupSortColumn.Used:
                comparisonResult
                    = Convert.ToInt32(this.Used - other.Used);
                break;
            case PartListBuilder.GroupSortColumn.UsedPercent:
                // Percentage columns are scaled by 10 first: 50.3 against 50.0 gives 3, and
                // differences up to 0.05 tie.
                comparisonResult
                    = Convert.ToInt32((this.UsedPercent - other.UsedPercent) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.Remaining:
                comparisonResult
                    = Convert.ToInt32(this.Remaining - other.Remaining);
                break;
            case PartListBuilder.GroupSortColumn.RemainingPercent:
                comparisonResult
                    = Convert.ToInt32((this.RemainingPercent - other.RemainingPercent) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.Base:
                comparisonResult
                    = Convert.ToInt32(this.Base - other.Base);
                break;
            case PartListBuilder.GroupSortColumn.Percent:
                comparisonResult
                    = Convert.ToInt32(this.Percent - other.Percent);
                break;
            case PartListBuilder.GroupSortColumn.BoxCapacity:
                comparisonResult
                    = Convert.ToInt32(this.BoxCapacity - other.BoxCapacity);
                break;
            case PartListBuilder.GroupSortColumn.UsedBox:
                comparisonResult
                    = Convert.ToInt32(this.UsedBoxVolume - other.UsedBoxVolume);
                break;
            case PartListBuilder.GroupSortColumn.UsedBoxPercent:
                comparisonResult
                    = Convert.ToInt32((this.UsedBoxPercent - other.UsedBoxPercent) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.RemainingBox:
                comparisonResult
                    = Convert.ToInt32(this.RemainingBox - other.RemainingBox);
                break;
            case PartListBuilder.GroupSortColumn.RemainingBoxPercent:
                comparisonResult
                    = Convert.ToInt32((this.RemainingBoxPercent - other.RemainingBoxPercent) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.TotalCount:
                comparisonResult
                    = this.TotalCount - other.TotalCount;
                break;
            case PartListBuilder.GroupSortColumn.UsedCount:
                comparisonResult
                    = this.UsedCount - other.UsedCount;
                break;
            case PartListBuilder.GroupSortColumn.UsedCountPercent:
                comparisonResult
                    = Convert.ToInt32((this.UsedCountPercent - other.UsedCountPercent) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.RemainingCount:
                comparisonResult
                    = this.RemainingCount - other.RemainingCount;
                break;
            case PartListBuilder.GroupSortColumn.RemainingCountPercent:
                comparisonResult
                    = Convert.ToInt32((this.RemainingCountPercent - other.RemainingCountPercent) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.WidthLimit:
                comparisonResult
                    = Convert.ToInt32((this.WidthLimit - other.WidthLimit) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.DepthLimit:
                comparisonResult
                    = Convert.ToInt32((this.DepthLimit - other.DepthLimit) * 10.0);
                break;
            case PartListBuilder.GroupSortColumn.HeightLimit:
                comparisonResult
                    = Convert.ToInt32((this.HeightLimit - other.HeightLimit) * 10.0);
                break;
        }
        return comparisonResult;
    }

    private void CalculateCapacity()
    {
        // For Capacity 18000 and Used 4500, this gives Remaining 13500, UsedPercent 25 and
        // RemainingPercent 75.
        this.Remaining = this.Capacity - this.Used;
        this.UsedPercent = this.Used / this.Capacity * 100.0;
        // RemainingPercent is computed before UsedPercent is cleaned. With Capacity 0 and Used 50,
        // the two are +∞ and -∞, and both end as 0. With both inputs 0, each is NaN and becomes 0.
        this.RemainingPercent = 100 - this.UsedPercent;
        if (Double.IsInfinity(this.UsedPercent) || Double.IsNaN(this.UsedPercent))
            this.UsedPercent = 0;

        if (Double.IsInfinity(this.RemainingPercent))
            this.RemainingPercent = 0;
        else if (Double.IsNaN(this.RemainingPercent))
            this.RemainingPercent = 0;
        // Only an overrun clears WithinCapacity; Remaining of exactly 0 still counts as within.
        if (this.Remaining < 0)
        {
            this.WithinCapacity = false;
            return;
        }
        this.WithinCapacity = true;
    }

    private void CalculateBoxCapacity()
    {
        // Base 120 and Percent 75 give 90. Math.Round sends halves to even, so 84.5 becomes 84.
        this.BoxCapacity = Math.Round(this.Base * (this.Percent / 100), 0);
    }

    private void CalculateBox()
    {
        // Same pattern as CalculateCapacity. A BoxCapacity of 0 gives percentages of 0, and
        // WithinBox turns false as soon as any volume is used.
        this.RemainingBox = this.BoxCapacity - this.UsedBoxVolume;
        this.UsedBoxPercent = this.UsedBoxVolume / this.BoxCapacity * 100.0;
        this.RemainingBoxPercent = 100 - this.UsedBoxPercent;
        if (Double.IsInfinity(this.UsedBoxPercent) || Double.IsNaN(this.UsedBoxPercent))
            this.UsedBoxPercent = 0;

        if (Double.IsInfinity(this.RemainingBoxPercent))
            this.RemainingBoxPercent = 0;
        else if (Double.IsNaN(this.RemainingBoxPercent))
            this.RemainingBoxPercent = 0;
        if (this.RemainingBox < 0)
        {
            this.WithinBox = false;
            return;
        }
        this.WithinBox = true;
    }

    private void CalculateCount()
    {
        this.RemainingCount = this.TotalCount - this.UsedCount;
        // Both counts are converted to double so the division keeps fractions: 3 of 12 gives 25
        // percent, 75 remaining and a RemainingCount of 9. A TotalCount of 0 yields NaN or
        // infinity, which is cleared below.
        this.UsedCountPercent = Convert.ToDouble(this.UsedCount) / Convert.ToDouble(this.TotalCount) * 100;
        this.RemainingCountPercent = 100 - this.UsedCountPercent;
        if (Double.IsInfinity(this.UsedCountPercent) || Double.IsNaN(this.UsedCountPercent))
            this.UsedCountPercent = 0;

        if (Double.IsInfinity(this.RemainingCountPercent))
            this.RemainingCountPercent = 0;
        else if (Double.IsNaN(this.RemainingCountPercent))
            this.RemainingCountPercent = 0;
        if (this.RemainingCount < 0)
        {
            this.WithinCount = false;
            return;
        }
        this.WithinCount = true;
    }

    private static double[] IsMarkInTheCube(double markCenterX, double markCenterY, double ringGradient)
    {
        // Result
        double[] result = new double[2];

        // Returns the axis-aligned size of a markCenterX by markCenterY rectangle rotated by the
        // angle: [0] is X·cos + Y·sin and [1] is X·sin + Y·cos. At 0 degrees this is (X, Y); at 90
        // it is (Y, X), give or take rounding.
        double CenterX;
        double CenterY;
        double KickerX;
        double KickerY;

        // These two lines bring the angle into [0, 360), so -30 becomes 330 and 400 becomes
        // 40. A very large value is reduced in one step.
        ringGradient %= 360;
        if (ringGradient < 0) ringGradient += 360;
        // Folds the angle into the first quadrant so that sine and cosine are never negative and
        // the extents never cancel. 135 becomes 45, 300 becomes 60 and 200 becomes 20 (200 −
        // 180).
        if (ringGradient > 90 && ringGradient <= 180)
            ringGradient = 180 - ringGradient;
        if (ringGradient > 180 && ringGradient < 270)
            ringGradient = ringGradient - 180;
        if (ringGradient >= 270 && ringGradient < 360)
            ringGradient = 360 - ringGradient;
            
        // With X 1000, Y 500 and angle 30, this gives 866 + 250 = 1116 and 500 + 433 = 933.
        CenterX = markCenterX * Math.Cos(DegToRad(ringGradient));
        CenterY = markCenterX * Math.Sin(DegToRad(ringGradient));

        KickerX = Math.Sin(DegToRad(ringGradient)) * markCenterY;
        KickerY = Math.Cos(DegToRad(ringGradient)) * markCenterY;

        result[0] = CenterX + KickerX;
        result[1] = CenterY + KickerY;
        return result;
    }

    // 각도를 라디안으로 변경
    private static double DegToRad(double value)
    {
        // Converts degrees to radians: 180 gives π.
        return (Math.PI * value) / 180;
    }

    // Static Method
    #region Static Method

    public static VolumeTotals CreateFromItem(ReportItem item, int Number)
    {
        // Starts from the static defaults with the given Number.
        VolumeTotals result = new VolumeTotals(Number);
        double fullPercent = 100;
        // Percent is forced to 100 so that BoxCapacity equals Base, whatever DefaultPercent is.
        result.Percent = fullPercent;
        result.AddItem(item);

        // An item that fits the defaults returns the group unchanged, with the default name.
        if (result.AllFit) return result;

        result.Name = StringResourceCache.GetCachedString(7734);

        // Capacity is raised to the weight rounded up to the next 1000: 18450 gives 19000. The
        // setter then rechecks WithinCapacity.
        if (!result.WithinCapacity)
            result.Capacity = System.Math.Ceiling((item.Weight ?? 0) / 1000) * 1000;

        if (!result.WithinBox)
        {
            // Base is raised to the volume field that AddItem counted, rounded up to the next 10:
            // 123.4 gives 130, and BoxCapacity is also 130 because Percent is 100.
            switch (BelriRen.MainDialog.VolumeKind)
            {
                case BelriRen.MainDialog.TypeOfVolume.TSVolume:
                    if (item.Volume != null)
                        result.Base = System.Math.Ceiling((item.Volume ?? 0) / 10) * 10;
                    break;
                case BelriRen.MainDialog.TypeOfVolume.BoxVolume:
                    if (item.ComputedVolume != null)
                        result.Base = System.Math.Ceiling((item.ComputedVolume ?? 0) / 10) * 10;
                    break;
            }
        }
        // With a single item, the count fails only when TotalCount is below 1; a TotalCount of 0,
        // for example, becomes 10.
        if (!result.WithinCount)
            result.TotalCount = System.Math.Abs(result.TotalCount) + 10;

        double ringGradient = 0.0;
        try { ringGradient = double.Parse(item.Code); }
        catch { ringGradient = 0.0; }

        // The extents are recomputed the same way AddItem computed them.
        double[] upperVolumes = IsMarkInTheCube(item.Length ?? 0, item.Height ?? 0, ringGradient);
        if (!result.WidthFits)
        {
            // The limit is the extent divided by 1000, rounded up, plus 1: 15600 gives 16 + 1 =
            // 17. The flag is set by hand because the limit setters do not recheck it.
            result.WidthLimit = System.Math.Ceiling(upperVolumes[0] / 1000) + 1.0;
            result.WidthFits = true;
        }
        if (!result.HeightFits)
        {
            result.HeightLimit = System.Math.Ceiling(upperVolumes[1] / 1000) + 1.0;
            result.HeightFits = true;
        }
        if (!result.DepthFits)
        {
            // Depth uses the unrotated Width: 2300 gives 3 + 1 = 4.
            result.DepthLimit = System.Math.Ceiling((item.Width ?? 0) / 1000) + 1.0;
            result.DepthFits = true;
        }
        return result;
    }
    #endregion
}
