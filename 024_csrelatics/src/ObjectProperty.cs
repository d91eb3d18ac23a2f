/*
 * Holds one named value with its source key and a modified flag. It is read from property XML
 * elements either into an owner's Parameters dictionary, merging by name, or into a part's primary
 * or secondary key. The value can also be handled as a comma-separated list: SplitValues reads it,
 * and RemoveValue deletes one whole entry. Instances sort by name and convert implicitly to their
 * value string.
 */
using cyrarel;
using System.Xml;
using System.Windows.Forms;
using System;
using System.Collections.Generic;


/// <summary>
/// Class which holds a single named property with its source and value.
/// </summary>
class ObjectProperty : IComparable<ObjectProperty>
{
    /// <summary>
    /// Only RemoveValue and the setter change it; it is true only when the last RemoveValue call
    /// removed an entry.
    /// </summary>
    private bool isModified;
    private string name;
    private string source;
    private string value;

    #region Constructors

    /// <summary>
    /// Constructor which initialises all fields to empty values.
    /// </summary>
    public ObjectProperty()
    {
        isModified = false;
        name = String.Empty;
        source = String.Empty;
        value = String.Empty;
    }

    public ObjectProperty(string name)
        :this()
    {
        this.name = name;
    }

    #endregion

    #region Properties
    public bool IsModified
    {
        get { return isModified; }
        set { isModified = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public string Source
    {
        get { return source; }
        set { source = value; }
    }

    public string Value
    {
        get { return value; }
        set { this.value = value; }
    }

    #endregion

    /// <summary>
    /// Lets a property be used directly as a string, as in ReferenceModelItem's row array, where it
    /// yields just the value.
    /// </summary>
    public static implicit operator string(ObjectProperty property)
    {
        return property.value;
    }

    #region function implementations

    /// <summary>
    /// All three attributes must be present. The element's unique id becomes the source, and a
    /// property with an empty source or name is dropped.
    /// </summary>
    public static void ReadProperty(XmlNode node, ModelNodeBase owner)
    {
        ObjectProperty property = new ObjectProperty();
        property.source = node.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value;
        property.name = node.Attributes[GlobalParameters.XMLAttributeNameName].Value;
        property.value = node.Attributes[GlobalParameters.HarmonyKeyNameValue].Value;

        if (property.IsValid())
        {
            // An existing entry keeps its object identity and modified flag; only its source and
            // value are replaced.
            if (owner.Parameters.ContainsKey(property.name))
            {
                ObjectProperty existing = owner.Parameters[property.name];

                existing.source = property.source;
                existing.value = property.value;
            }
            else
            {
                owner.Parameters.Add(property.name, property);
            }
        }
    }

    public static void ReadLinkProperty(XmlNode node, ExportPart part)
    {
        string propertyName = node.Attributes[GlobalParameters.XMLAttributeNameName].Value;
        string propertyValue = node.Attributes[GlobalParameters.HarmonyKeyNameValue].Value;
        string propertySource = node.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value;

        // A name equal to the value key name fills the secondary key, the key name fills the
        // primary key, and any other name is ignored.
        if (propertyName == GlobalParameters.HarmonyKeyNameValue)
        {
            part.SecondaryKey.Source = propertySource;
            part.SecondaryKey.Value = propertyValue;
        }
        else if (propertyName == GlobalParameters.HarmonyKeyNameKey)
        {
            part.PrimaryKey.Source = propertySource;
            part.PrimaryKey.Value = propertyValue;
        }
    }

    #endregion

    #region public functions

    public int CompareTo(ObjectProperty other)
    {
        // Uses String.Compare's culture-sensitive ordering, so sorted lists come out ordered by
        // name.
        return String.Compare(name,other.name);
    }

    public bool IsValid()
    {
        return (source != string.Empty && name != string.Empty);
    }

    public string[] SplitValues()
    {
        // Empty entries are dropped, so "a,,b," yields "a" and "b".
        return value.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
    }

    public void RemoveValue(string item)
    {
        // Reset first, so the flag reports only whether this call removed something.
        isModified = false;
        // IndexOf matches substrings, so only a match bounded by commas or the ends counts.
        int index = value.IndexOf(item);
        while (index > -1 && !((index == 0 || value[index - 1] == ',') && (index + item.Length == value.Length || value[index + item.Length] == ',')))
        {
            // Searching again from index + 1 moves past a rejected match: in "ab,a", removing "a"
            // rejects index 0 and accepts index 3.
            index = index < value.Length ? value.IndexOf(item, index + 1) : -1;
        }
        if (index>-1)
        {
            isModified = true;
            // The item is the whole value, as in "a" removing "a", which leaves the value empty.
            if (item.Length == value.Length)
            {
                value = string.Empty;
            }
            else if (index + item.Length == value.Length)
            {
                // For a last entry the comma before it goes too: "ab,a" at index 3 removes two
                // characters from index 2, leaving "ab".
                value = value.Remove(index - 1, item.Length + 1);
            }
            else
            {
                // For a first or middle entry the comma after it goes too: "x,a,y" at index 2
                // becomes "x,y".
                value = value.Remove(index, item.Length + 1);
            }

        }
    }
    #endregion
}
