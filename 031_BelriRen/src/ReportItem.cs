/*
 * Holds one row of a part report: identity, position, level, centre-of-gravity, size, weight and
 * volume values for one model object, where a null nullable field means no value. The constructor
 * that takes a ModelObject stores it in SourceObject, and LoadFrom reads from that object, so
 * SourceObject must be set before LoadFrom is called. LoadFrom branches on the object's exact
 * runtime type. Reference model objects go through attribute lookups with fallbacks, reference
 * models get only an id and a name, assemblies borrow missing values from their main part, and
 * every other type is read as a Part. CompareTo orders rows by the column held in the static
 * PartListBuilder.ActiveSortColumn, and ToValues flattens a row into a fixed-order array.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using BelriRen;
using CS_BlindAttributes;

partial class ReportItem : IComparable<ReportItem>
{
    #region Internal static variables
    /// <summary>
    /// Divisor applied to every volume read in the reference-object branch of LoadFrom; for
    /// example, a raw 2500000000 becomes 2.5. It is static and writable, so a change affects every
    /// later load on every instance.
    /// </summary>
    internal static double VolumeScale = 1e9;
    internal static double UnitScale = 1000;
    #endregion

    #region Private variables
    /// <summary>
    /// Backing fields for the nullable properties, where null means no value. length, height and
    /// width are set only through their properties or the constructor, and each property setter
    /// recomputes computedVolume from the three of them.
    /// </summary>
    private double? length = null;
    private double? height = null;
    private double? width = null;
    private double? volume = null;
    private double? computedVolume = null;
    private double? weight = null;
    #endregion

    #region Public variables

    /// <summary>
    /// The ModelObject representation of the part (if applicable)
    /// </summary>
    public ModelObject SourceObject { get; set; }

    /// <summary>
    /// Filled by LoadFrom from the first value that the property form reads.
    /// </summary>
    public int? SequenceNumber { get; set; }

    /// <summary>
    /// The ID of the part in the model
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// The unique position code for the part
    /// </summary>
    public string AssemblyPosition { get; set; }

    /// <summary>
    /// Set by LoadFrom to a cached resource string chosen by the type branch, so rows of the same
    /// kind share one value.
    /// </summary>
    public string ObjectType { get; set; }

    /// <summary>
    /// The name of the part
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The profile of the part
    /// </summary>
    public string Profile { get; set; }

    /// <summary>
    /// The class of the part
    /// </summary>
    public int? PartClass { get; set; }

    /// <summary>
    /// The base of the part (in mm) from the global coordinate system (0)
    /// </summary>
    public double? BottomLevel { get; set; }

    /// <summary>
    /// The top height of the part (in mm) from the global coordinate system (0)
    /// </summary>
    public double? TopLevel { get; set; }

    /// <summary>
    /// The COG.X coordinate of the part (global coordinate system)
    /// </summary>
    public double? CogX { get; set; }

    /// <summary>
    /// The COG.Y coordinate of the part (global coordinate system)
    /// </summary>
    public double? CogY { get; set; }

    /// <summary>
    /// The COG.Z coordinate of the part (global coordinate system)
    /// </summary>
    public double? CogZ { get; set; }

    /// <summary>
    /// The material of the part
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Filled by LoadFrom from the second value that the property form reads; while sorting, a null
    /// Group compares as equal to anything.
    /// </summary>
    public int? Group { get; set; }

    public double? Weight
    {
        get { return this.weight; }
        // Rounds to a whole number with the default banker's rounding: 12.6 is stored as 13 and
        // 12.5 as 12. Null is stored unchanged.
        set
        {
            if (value.HasValue)
            {
                weight = Math.Round(value.Value, 0);
            }
            else
            {
                weight = value;
            }
        }
    }

    public double? Length
    {
        get { return this.length; }
        // Each assignment calls calcVolume, so ComputedVolume follows the latest Length, Height
        // and Width. It stays null until all three are non-null.
        set
        {
            this.length = value;
            calcVolume();
        }
    }

    public double? Height
    {
        get { return this.height; }
        set
        {
            this.height = value;
            calcVolume();
        }
    }

    public double? Width
    {
        get { return this.width; }
        set
        {
            this.width = value;
            calcVolume();
        }
    }

    public double? Volume
    {
        get { return this.volume; }
        // Rounds to two decimals, so 0.126 is stored as 0.13. Values are kept exactly as given and
        // not rescaled here; LoadFrom applies any scaling before it assigns.
        set
        {
            if (value.HasValue)
            {
                volume = Math.Round(value.Value, 2);
            }
            else
            {
                volume = value;
            }
        }
    }

    /// <summary>
    /// Derived from Length, Height and Width by calcVolume rather than read from the model. Volume
    /// holds the volume that was read. Both are rounded to two decimals.
    /// </summary>
    public double? ComputedVolume
    {
        get { return this.computedVolume; }
        set
        {
            if (value.HasValue)
            {
                computedVolume = Math.Round(value.Value, 2);
            }
            else
            {
                computedVolume = value;
            }
        }
    }

    /// <summary>
    /// Stored as text, but sorting by this column parses it with Int32.Parse, so a Code that is not
    /// an integer makes CompareTo throw.
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Not nullable: defaults to 0 and is compared by plain subtraction.
    /// </summary>
    public int Quantity { get; set; }

    public BlindAttributes BlindAttributes { get; set; }

    /// <summary>
    /// Both constructors leave this as Standard. Because of the aliases in Category2, Standard is
    /// also equal to None.
    /// </summary>
    public Category2 Category { get; set; }
    #endregion

    #region Public functions

    #region Constructors

    /// <summary>
    /// Puts every field into its no-value state: strings become empty, nullables become null,
    /// Quantity becomes 0, and a new BlindAttributes is created, so an unloaded row is still safe
    /// to show through ToValues.
    /// </summary>
    public ReportItem()
    {
        this.SourceObject = null;
        this.SequenceNumber = null;
        this.Id = null;
        this.AssemblyPosition = "";
        this.ObjectType = "";
        this.Name = "";
        this.Profile = "";
        this.PartClass = null;
        this.BottomLevel = null;
        this.TopLevel = null;
        this.CogX = null;
        this.CogY = null;
        this.CogZ = null;
        this.Material = "";
        this.Group = null;
        this.Weight = null;
        this.Code = "";
        this.Quantity = 0;
        // The dimension fields are assigned directly instead of through their properties, so
        // calcVolume does not run here. ComputedVolume is cleared explicitly a few lines below.
        this.length = null;
        this.height = null;
        this.width = null;
        this.Volume = null;
        this.ComputedVolume = null;
        this.BlindAttributes = new BlindAttributes();
        this.Category = Category2.Standard;
    }

    /// <summary>
    /// Runs the parameterless constructor first, so all defaults are in place before the source
    /// object is stored. LoadFrom still has to be called to read any values.
    /// </summary>
    public ReportItem(ModelObject modelObj) : this()
    {
        this.SourceObject = modelObj;
        this.Category = Category2.Standard;
    }
    #endregion

    /// <summary>
    /// Returns a negative, zero or positive value for the column chosen by
    /// PartListBuilder.ActiveSortColumn. That column is shared static state, so the same pair can
    /// compare differently after it changes. If either side of a nullable column is null, the pair
    /// counts as equal. A column with no case also returns 0.
    /// </summary>
    public int CompareTo(ReportItem other)
    {
        int result = 0;

        switch (PartListBuilder.ActiveSortColumn)
        {
            case PartListBuilder.PartSortColumn.SequenceNumber:
                // Integer columns subtract one value from the other, so 5 against 9 gives -4. Only
                // the sign matters to the caller.
                if (this.SequenceNumber.HasValue && other.SequenceNumber.HasValue)
                {
                    result = this.SequenceNumber.Value - other.SequenceNumber.Value;
                }
                break;

            case PartListBuilder.PartSortColumn.Id:
                if (this.Id.HasValue && other.Id.HasValue)
                {
                    result = this.Id.Value - other.Id.Value;
                }
                break;

            case PartListBuilder.PartSortColumn.AssemblyPosition:
                // String.Compare here is culture-sensitive and treats null as less than any
                // string, so a reference model with a null Profile or Material sorts first on
                // those columns.
                result = String.Compare(this.AssemblyPosition, other.AssemblyPosition);
                break;

            case PartListBuilder.PartSortColumn.ObjectType:
                result = String.Compare(this.ObjectType, other.ObjectType);
                break;

            case PartListBuilder.PartSortColumn.Name:
                result = String.Compare(this.Name, other.Name);
                break;

            case PartListBuilder.PartSortColumn.Profile:
                result = String.Compare(this.Profile, other.Profile);
                break;

            case PartListBuilder.PartSortColumn.PartClass:
                if (this.PartClass.HasValue && other.PartClass.HasValue)
                {
                    result = this.PartClass.Value - other.PartClass.Value;
                }
                break;

            case PartListBuilder.PartSortColumn.BottomLevel:
                // The double? difference is boxed, and Convert.ToInt32 turns a null into 0 and
                // rounds anything else to the nearest integer, with halves going to even. Levels
                // 100.4 and 100 therefore count as equal, and a difference of 0.5 also gives 0.
                result = Convert.ToInt32(this.BottomLevel - other.BottomLevel);
                break;

            case PartListBuilder.PartSortColumn.TopLevel:
                result = Convert.ToInt32(this.TopLevel - other.TopLevel);
                break;

            case PartListBuilder.PartSortColumn.CogX:
                result = Convert.ToInt32(this.CogX - other.CogX);
                break;

            case PartListBuilder.PartSortColumn.CogY:
                result = Convert.ToInt32(this.CogY - other.CogY);
                break;

            case PartListBuilder.PartSortColumn.CogZ:
                result = Convert.ToInt32(this.CogZ - other.CogZ);
                break;

            case PartListBuilder.PartSortColumn.Material:
                result = String.Compare(this.Material, other.Material);
                break;

            case PartListBuilder.PartSortColumn.Group:
                if (this.Group.HasValue && other.Group.HasValue)
                {
                    result = this.Group.Value - other.Group.Value;
                }
                break;

            // The double columns map the difference to -1, 0 or 1 instead of casting it, so small
            // gaps are kept: weights 10 and 10.4 would compare as -1. In practice weights are
            // whole numbers after the setter rounds them.
            case PartListBuilder.PartSortColumn.Weight:
                if (this.Weight.HasValue && other.Weight.HasValue)
                {
                    double diff = this.Weight.Value - other.Weight.Value;
                    if (diff < 0)
                    {
                        result = -1;
                    }
                    else if (diff > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                break;

            case PartListBuilder.PartSortColumn.Length:
                if (this.Length.HasValue && other.Length.HasValue)
                {
                    double diff = this.Length.Value - other.Length.Value;
                    if (diff < 0)
                    {
                        result = -1;
                    }
                    else if (diff > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                break;

            case PartListBuilder.PartSortColumn.Height:
                if (this.Height.HasValue && other.Height.HasValue)
                {
                    double diff = this.Height.Value - other.Height.Value;
                    if (diff < 0)
                    {
                        result = -1;
                    }
                    else if (diff > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                break;

            case PartListBuilder.PartSortColumn.Width:
                if (this.Width.HasValue && other.Width.HasValue)
                {
                    double diff = this.Width.Value - other.Width.Value;
                    if (diff < 0)
                    {
                        result = -1;
                    }
                    else if (diff > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                break;

            case PartListBuilder.PartSortColumn.Volume:
                if (this.Volume.HasValue && other.Volume.HasValue)
                {
                    double diff = this.Volume.Value - other.Volume.Value;
                    if (diff < 0)
                    {
                        result = -1;
                    }
                    else if (diff > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                break;

            case PartListBuilder.PartSortColumn.ComputedVolume:
                if (this.ComputedVolume.HasValue && other.ComputedVolume.HasValue)
                {
                    double diff = this.ComputedVolume.Value - other.ComputedVolume.Value;
                    if (diff < 0)
                    {
                        result = -1;
                    }
                    else if (diff > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                break;

            case PartListBuilder.PartSortColumn.Code:
                // Both Codes must parse as integers. An empty Code, which is the constructor
                // default, throws a FormatException.
                result = Int32.Parse(this.Code) - Int32.Parse(other.Code);
                break;

            case PartListBuilder.PartSortColumn.Quantity:
                result = this.Quantity - other.Quantity;
                break;

            default:
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns 22 values in a fixed order: SequenceNumber first, then the identity and text
    /// columns, levels, COG, Material, Group, Weight, the three sizes, the two volumes, Code, and
    /// Quantity last at index 21. Empty nullables appear as null entries.
    /// </summary>
    public object[] ToValues()
    {
        return new object[]{this.SequenceNumber, this.Id, this.AssemblyPosition, this.ObjectType, this.Name, this.Profile, this.PartClass,
                            this.BottomLevel, this.TopLevel, this.CogX, this.CogY, this.CogZ, this.Material, this.Group,
                            this.Weight, this.Length, this.Height, this.Width, this.Volume, this.ComputedVolume, this.Code, this.Quantity};
    }
    #endregion Public functions

    #region Helper Functions

    /// <summary>
    /// Multiplies Height, Width and Length, dividing by 1000 after each factor, which in total
    /// divides by 1e9. For example, 200, 300 and 5000 give 0.2, then 60, then 0.06, then 300, then
    /// 0.3. If any operand is null the lifted arithmetic gives null, and so does ComputedVolume.
    /// For millimetre inputs the result is in cubic metres.
    /// </summary>
    private void calcVolume()
    {
        double? w = this.Height / 1000;
        double? temp2 = w * this.Width;
        double? temp3 = temp2 / 1000;
        double? temp4 = temp3 * this.Length;
        this.ComputedVolume = temp4 / 1000;
    }

    /// <summary>
    /// Fills this row from SourceObject, which must not be null, since Select is called on it
    /// first. It reads common values and report properties into locals, and then the branch for the
    /// exact runtime type decides which of them are kept. GetType equality means a subclass does
    /// not match the ReferenceModelObject, ReferenceModel or Assembly branches and falls through to
    /// the Part branch.
    /// </summary>
    public void LoadFrom(ModelPropertyForm entityAttributes)
    {
        this.SourceObject.Select();

        // These four values come from the property form and are kept by every branch, including
        // the early return for an assembly without a usable main part.
        this.SequenceNumber = entityAttributes.ReadFirstValue(this.SourceObject);
        this.Group = entityAttributes.ReadSecondValue(this.SourceObject);
        // The third value is stored through ToString, so its numeric form becomes the Code text
        // that CompareTo parses back.
        this.Code = entityAttributes.ReadThirdValue(this.SourceObject).ToString();
        this.Quantity = entityAttributes.ReadFourthValue(this.SourceObject);

        double tempBaseLevel = 0;
        // GetReportProperty fills the ref variable only when the property is found, so a missing
        // property leaves the initial 0 or empty string. The Assembly branch relies on this,
        // treating 0 and empty as missing.
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(6547), ref tempBaseLevel);
        double tempTopLevel = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(6586), ref tempTopLevel);
        double tempCOGX = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(6572), ref tempCOGX);
        double tempCOGY = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(6566), ref tempCOGY);
        double tempCOGZ = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7768), ref tempCOGZ);
        string material = "";
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7762), ref material);

        // Levels and COG coordinates are rounded to whole numbers before any branch uses them;
        // 1234.6 becomes 1235.
        tempBaseLevel = Math.Round(tempBaseLevel, 0);
        tempTopLevel = Math.Round(tempTopLevel, 0);
        tempCOGX = Math.Round(tempCOGX, 0);
        tempCOGY = Math.Round(tempCOGY, 0);
        tempCOGZ = Math.Round(tempCOGZ, 0);

        string position = "";
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7753), ref position);
        // Set for every type here; the reference-object branch overwrites it with its own weight
        // lookup, and the reference-model branch clears it.
        this.Weight = entityAttributes.ReadReportValue(this.SourceObject);

        double rtVolume = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7803), ref rtVolume);
        // Raw report volume is divided by 1e9 and rounded to two decimals: 3456000000 becomes
        // 3.456, then 3.46. Length, height and width are rounded to two decimals but not scaled.
        rtVolume = rtVolume / 1e9;
        rtVolume = Math.Round(rtVolume, 2);

        double rtLength = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7804), ref rtLength);
        rtLength = Math.Round(rtLength, 2);

        double rtHeight = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7797), ref rtHeight);
        rtHeight = Math.Round(rtHeight, 2);

        double rtWidth = 0;
        this.SourceObject.GetReportProperty(StringResourceCache.GetCachedString(7790), ref rtWidth);
        rtWidth = Math.Round(rtWidth, 2);

        if (this.SourceObject.GetType() == typeof(ReferenceModelObject))
        {
            // Reference objects take their values from an attribute lookup table instead of the
            // report properties read above. Each numeric field tries three sources in order: the
            // attribute-file string parsed with the invariant culture, then the numeric
            // model-object value, and, when that is zero, the model-object string, ignoring any
            // exception it throws.
            AttributeLookupTable attFile = new AttributeLookupTable();

            string tempStr = "";

            this.Id = ((Tekla.Structures.Model.ModelObject)this.SourceObject).Identifier.ID;
            this.AssemblyPosition = attFile[AttributeTypes.AssemblyPosition].getFromAttributeFile(this.SourceObject);
            this.ObjectType = StringResourceCache.GetCachedString(7776);
            this.Name = attFile[AttributeTypes.Name].getFromAttributeFile(this.SourceObject);
            this.Profile = attFile[AttributeTypes.Profile].getFromAttributeFile(this.SourceObject);
            tempStr = attFile[AttributeTypes.Class].getFromAttributeFile(this.SourceObject);
            bool successful = false;
            // An empty string skips parsing, and a failed int.Parse is caught. Both leave
            // successful false, so the fallback below runs.
            if (tempStr.Length > 0)
            {
                try
                {
                    this.PartClass = int.Parse(tempStr);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.PartClass = attFile[AttributeTypes.Class].getFromModelObject(this.SourceObject);
                // A numeric class of 0 is taken as missing and replaced by the converted string
                // value. If that conversion throws, PartClass stays 0.
                if (this.PartClass == 0 && this.PartClass != null)
                {
                    try
                    {
                        this.PartClass = Convert.ToInt32(attFile[AttributeTypes.Class].getFromModelObjectString(this.SourceObject));
                    }
                    catch { }
                }
            }

            // Levels come only from the attribute file, with no fallback. The parsed value is
            // multiplied by 1000, so "12.5" becomes 12500. An empty or unparsable string leaves
            // the level as it was.
            tempStr = attFile[AttributeTypes.TopLevel].getFromAttributeFile(this.SourceObject);
            if (tempStr.Length > 0)
            {
                try
                {
                    this.TopLevel = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture) * 1000;
                }
                catch { }
            }

            tempStr = attFile[AttributeTypes.BottomLevel].getFromAttributeFile(this.SourceObject);
            if (tempStr.Length > 0)
            {
                try
                {
                    this.BottomLevel = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture) * 1000;
                }
                catch { }
            }


            // On the attribute-file path CogX is not rounded, unlike the rounded report values the
            // other branches use.
            tempStr = attFile[AttributeTypes.COGX].getFromAttributeFile(this.SourceObject);
            successful = false;
            if (tempStr.Length > 0)
            {
                try
                {
                    this.CogX = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.CogX = Convert.ToDouble(attFile[AttributeTypes.COGX].getFromModelObject(this.SourceObject));
                // When the numeric model-object value is zero, the string lookup replaces it.
                // If that lookup throws, the numeric value stays.
                if (!pelnovel.Compare.NE(this.CogX.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.CogX = attFile[AttributeTypes.COGX].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }


            // CogY follows the same three-step order as CogX.
            tempStr = attFile[AttributeTypes.COGY].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.CogY = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.CogY = Convert.ToDouble(attFile[AttributeTypes.COGY].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.CogY.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.CogY = attFile[AttributeTypes.COGY].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }


            // CogZ follows the same three-step order as CogX.
            tempStr = attFile[AttributeTypes.COGZ].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.CogZ = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.CogZ = Convert.ToDouble(attFile[AttributeTypes.COGZ].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.CogZ.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.CogZ = attFile[AttributeTypes.COGZ].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }
            
            // Material has no fallback, so whatever the attribute-file lookup returns is stored as
            // is.
            this.Material = attFile[AttributeTypes.Matrial].getFromAttributeFile(this.SourceObject);

            tempStr = attFile[AttributeTypes.COGY].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.CogY = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.CogY = Convert.ToDouble(attFile[AttributeTypes.COGY].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.CogY.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.CogY = attFile[AttributeTypes.COGY].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }

            // Replaces the weight read from the property form. The Weight setter rounds each
            // candidate to a whole number, so the zero check below sees the rounded value: 0.4
            // rounds to 0 and triggers the string fallback.
            tempStr = attFile[AttributeTypes.Weight].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.Weight = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.Weight = Convert.ToDouble(attFile[AttributeTypes.Weight].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.Weight.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.Weight = attFile[AttributeTypes.Weight].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }

            // VolumeScale divides the value on all three paths. Because the zero check runs after
            // scaling and the setter's two-decimal rounding, a raw volume below 5000000 rounds to
            // 0 and triggers the string fallback.
            tempStr = attFile[AttributeTypes.Volume].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.Volume = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture) / VolumeScale;
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.Volume = Convert.ToDouble(attFile[AttributeTypes.Volume].getFromModelObject(this.SourceObject)) / VolumeScale;
                if (!pelnovel.Compare.NE(this.Volume.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.Volume = attFile[AttributeTypes.Volume].getFromModelObjectString(this.SourceObject) / VolumeScale;
                    }
                    catch { }
                }
            }

            // Length, Height and Width each go through their setters, so ComputedVolume is
            // recomputed after each one and reflects all three once Width is set.
            tempStr = attFile[AttributeTypes.Length].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.Length = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.Length = Convert.ToDouble(attFile[AttributeTypes.Length].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.Length.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.Length = attFile[AttributeTypes.Length].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }

            tempStr = attFile[AttributeTypes.Height].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.Height = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.Height = Convert.ToDouble(attFile[AttributeTypes.Height].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.Height.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.Height = attFile[AttributeTypes.Height].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }

            tempStr = attFile[AttributeTypes.Width].getFromAttributeFile(this.SourceObject);
            successful = false;

            if (tempStr.Length > 0)
            {
                try
                {
                    this.Width = double.Parse(tempStr, System.Globalization.CultureInfo.InvariantCulture);
                    successful = true;
                }
                catch
                {
                    successful = false;
                }
            }
            if (!successful)
            {
                this.Width = Convert.ToDouble(attFile[AttributeTypes.Width].getFromModelObject(this.SourceObject));
                if (!pelnovel.Compare.NE(this.Width.GetValueOrDefault(), 0))
                {
                    try
                    {
                        this.Width = attFile[AttributeTypes.Width].getFromModelObjectString(this.SourceObject);
                    }
                    catch { }
                }
            }
        }
        else if (this.SourceObject.GetType() == typeof(ReferenceModel))
        {
            // A reference model gets only an id, the position read earlier, a type string and its
            // file name. Every measured value is cleared to null.
            ReferenceModel reference = (ReferenceModel)this.SourceObject;
            this.Id = reference.Identifier.ID;
            this.AssemblyPosition = position;
            this.ObjectType = StringResourceCache.GetCachedString(6460);
            this.Name = reference.Filename;
            this.Profile = null;
            this.PartClass = null;
            this.BottomLevel = null;
            this.TopLevel = null;
            this.CogX = null;
            this.CogY = null;
            this.CogZ = null;
            this.Material = null;
            this.Weight = null;
            this.Volume = null;
            // Setting the dimensions to null through their setters also makes ComputedVolume null.
            this.Length = null;
            this.Height = null;
            this.Width = null;
        }
        else if (this.SourceObject.GetType() == typeof(Assembly))
        {
            // Values missing on the assembly itself are taken from its main part. The COG, volume
            // and size values stay those read from the assembly.
            Assembly assembly = (Assembly)this.SourceObject;

            ModelObject mainPart = assembly.GetMainPart();
            // With no main part, or one that is itself an assembly, the method returns at once.
            // The row keeps its defaults plus the four form values and the weight already set.
            if (mainPart != null && mainPart.GetType() != typeof(Assembly))
            {
                if (position == "")
                {
                    mainPart.GetReportProperty(StringResourceCache.GetCachedString(7753), ref position);
                }
                // A level of exactly 0 is taken as not found, because the report-property read
                // leaves 0 when the property is missing. A real zero level is therefore also
                // re-read from the main part.
                if (tempBaseLevel == 0)
                {
                    mainPart.GetReportProperty(StringResourceCache.GetCachedString(6547), ref tempBaseLevel);
                    tempBaseLevel = Math.Round(tempBaseLevel, 0);
                }
                if (tempTopLevel == 0)
                {
                    mainPart.GetReportProperty(StringResourceCache.GetCachedString(6586), ref tempTopLevel);
                    tempTopLevel = Math.Round(tempTopLevel, 0);
                }
                if (material == "")
                {
                    mainPart.GetReportProperty(StringResourceCache.GetCachedString(7762), ref material);
                }
            }
            else
            {
                return;
            }
            if (mainPart.GetType() != typeof(Assembly))
            {
                // Profile and class are always taken from the main part, because the assembly has
                // neither. int.Parse throws if the class text is not an integer.
                Part tempPart = (Part)mainPart;
                this.Id = assembly.Identifier.ID;
                this.AssemblyPosition = position;
                this.ObjectType = StringResourceCache.GetCachedString(7780);
                this.Name = assembly.Name;
                this.Profile = tempPart.Profile.ProfileString;
                this.PartClass = int.Parse(tempPart.Class);
                this.BottomLevel = tempBaseLevel;
                this.TopLevel = tempTopLevel;
                this.CogX = tempCOGX;
                this.CogY = tempCOGY;
                this.CogZ = tempCOGZ;
                this.Material = material;
                this.Volume = rtVolume;
                this.Length = rtLength;
                this.Height = rtHeight;
                this.Width = rtWidth;
            }
        }
        else
        {
            // Every type not matched above is read through a Part cast. Name, profile and class
            // come from the part, and the rest from the rounded report values.
            Part part = this.SourceObject as Part;
            this.Id = ((Tekla.Structures.Model.ModelObject)this.SourceObject).Identifier.ID;
            this.AssemblyPosition = position;
            this.ObjectType = StringResourceCache.GetCachedString(7782);
            this.Name = part.Name;
            this.Profile = part.Profile.ProfileString;
            // Class is stored as text on the part; int.Parse throws on anything that is not an
            // integer, such as an empty class.
            this.PartClass = int.Parse(part.Class);
            this.BottomLevel = tempBaseLevel;
            this.TopLevel = tempTopLevel;
            this.CogX = tempCOGX;
            this.CogY = tempCOGY;
            this.CogZ = tempCOGZ;
            this.Material = material;
            this.Volume = rtVolume;
            this.Length = rtLength;
            this.Height = rtHeight;
            this.Width = rtWidth;
        }
    }
    #endregion

    /// <summary>
    /// Three distinct values, 0, 1 and 2, each with a second name. Because the aliases share
    /// values, None == Standard, Selected == Detailed and Loaded == Summary all hold, and
    /// converting a value to text may give either of its names.
    /// </summary>
    public enum Category2
    {
        Standard = 0,
        Detailed = 1,
        Summary = 2,
        // The flag names the part list uses for the same states.
        None = Standard,
        Selected = Detailed,
        Loaded = Summary
    }
}
