/*
 * Reads a model object's value by trying an ordered list of report property names, each in plain
 * form and then with a cached prefix. AttributeLookupTable builds one such list for each
 * AttributeTypes value and hands it out through its indexer.
 */
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using pelnovel;
using BelriRen;

partial class ReportPropertyLookup
{
    /// <summary>
    /// The order is the priority within each pass; the first name that yields a value wins that
    /// pass.
    /// </summary>
    public List<string> propertyNames;

    public ReportPropertyLookup()
    {
        propertyNames = new List<string>();
    }

    /// <summary>
    /// Two passes: plain names first, then the same names with a prefix. Each pass stops at its
    /// first non-empty value, and a hit in the second pass replaces the first. Example with names A
    /// and B: A is empty and B gives "x", so result is "x"; then prefix+A gives "y", so "y" is
    /// returned. With no names, or no hits, "" is returned.
    /// </summary>
    public string FindStringProperty(ModelObject modelObject)
    {
        string result = "";
        foreach (string name in propertyNames)
        {
            string value = "";
            modelObject.GetReportProperty(name, ref value);
            if (value.Length > 0)
            {
                result = value;
                break;
            }
        }
        // The second pass runs even after the first succeeded, so a prefixed value always wins
        // over a plain one.
        foreach (string name in propertyNames)
        {
            string value = "";
            modelObject.GetReportProperty(StringResourceCache.GetCachedString(8427) + name, ref value);
            if (value.Length > 0)
            {
                result = value;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Same two-pass order as the string version, but a value that Compare.NE does not treat as
    /// different from 0.0 counts as missing. A property that is truly zero therefore returns 0.0,
    /// the same as an absent one.
    /// </summary>
    public double FindDoubleProperty(ModelObject modelObject)
    {
        double result = 0.0;
        foreach (string name in propertyNames)
        {
            double value = 0.0;
            modelObject.GetReportProperty(name, ref value);
            if (Compare.NE(value, 0.0))
            {
                result = value;
                break;
            }
        }
        // As in the string lookup, a non-zero prefixed value overrides a result from the first
        // pass.
        foreach (string name in propertyNames)
        {
            double value = 0.0;
            modelObject.GetReportProperty(StringResourceCache.GetCachedString(8427) + name, ref value);
            if (Compare.NE(value, 0.0))
            {
                result = value;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Same two-pass scheme with exact integer zero as the missing marker. Example: plain A gives 3
    /// and prefixed names give 0, so 3 is returned.
    /// </summary>
    public int FindIntProperty(ModelObject modelObject)
    {
        int result = 0;
        foreach (string name in propertyNames)
        {
            int value = 0;
            modelObject.GetReportProperty(name, ref value);
            if (value != 0)
            {
                result = value;
                break;
            }
        }
        foreach (string name in propertyNames)
        {
            int value = 0;
            modelObject.GetReportProperty(StringResourceCache.GetCachedString(8427) + name, ref value);
            if (value != 0)
            {
                result = value;
                break;
            }
        }
        return result;
    }

}
/// <summary>
/// Fills a Hashtable with 15 entries, one per attribute kind. Each entry is a fresh
/// ReportPropertyLookup whose candidate names are added in priority order. Hashtable.Add throws on
/// a repeated key, so each AttributeTypes value may be added only once.
/// </summary>
class AttributeLookupTable
{
    private Hashtable hashTable;

    public AttributeLookupTable()
    {
        hashTable = new Hashtable();

        // key is reused as a variable, but a new instance is created before each group, so no two
        // attribute kinds share a name list.
        ReportPropertyLookup key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(8417));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8420));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8330));
        hashTable.Add(AttributeTypes.Name, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(8383));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8369));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8358));
        hashTable.Add(AttributeTypes.Class, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7753));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8522));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8566));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8467));
        hashTable.Add(AttributeTypes.AssemblyPosition, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(8452));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8508));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8488));
        hashTable.Add(AttributeTypes.Profile, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(8484));
        hashTable.Add(AttributeTypes.BottomLevel, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(8646));
        hashTable.Add(AttributeTypes.TopLevel, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(6572));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8675));
        hashTable.Add(AttributeTypes.COGX, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(6566));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8578));
        hashTable.Add(AttributeTypes.COGY, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7768));
        key.propertyNames.Add(StringResourceCache.GetCachedString(8609));
        hashTable.Add(AttributeTypes.COGZ, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7762));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9792));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9844));
        // The member name Matrial is used as it stands in AttributeTypes.
        hashTable.Add(AttributeTypes.Matrial, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(768));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9753));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9731));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9770));
        hashTable.Add(AttributeTypes.Weight, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7803));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9942));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9980));
        hashTable.Add(AttributeTypes.Volume, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7804));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9883));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9869));
        hashTable.Add(AttributeTypes.Length, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7797));
        key.propertyNames.Add(StringResourceCache.GetCachedString(9911));
        hashTable.Add(AttributeTypes.Height, key);

        key = new ReportPropertyLookup();
        key.propertyNames.Add(StringResourceCache.GetCachedString(7790));
        hashTable.Add(AttributeTypes.Width, key);


    }
    /// <summary>
    /// Gives the lookup for one attribute kind. For a value with no entry, the Hashtable yields
    /// null, so the caller gets null rather than an exception and must check before calling a Find
    /// method.
    /// </summary>
    public ReportPropertyLookup this[AttributeTypes type]
    {
        get
        {
            return hashTable[type] as ReportPropertyLookup;
        }
    }
}
