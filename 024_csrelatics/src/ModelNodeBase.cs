/*
 * Holds the state every node shares: Id, Name, flags, per-key link lists, user attributes and
 * named parameters, with equality by Id. LoadUserAttributes and WriteUserAttributes move user
 * attributes between a model object and UserAttributes, limited to the int, double and string
 * names listed in the settings; the type tag goes in PrimaryKey and the value as text in
 * SecondaryKey. ApplyChanges releases links and the Id through an ExportFilter and empties the
 * node.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using pelnovel;
using cs_relatics;

class ModelNodeBase { // ‚Ñ¢ base class for all entities
    /// <summary>
    /// Protected, so only subclasses create nodes; all three collections start empty.
    /// </summary>
    protected ModelNodeBase(ExportImportSettings a) {	// ‚Ñ¢ constructor for all entities
        this.ExportSettings = a;                               // ‚Ñ¢ settings for export and import		
        this.IsChanged = false;                           // ‚Ñ¢ default: don't check for change
        // Starting true means Save writes a node's row unless something clears the flag.
        this.IsSuccessful = true;                            // ‚Ñ¢ default: successful
        this.Name = string.Empty;                    // ‚Ñ¢ default: assign empty string as name
        this.Id = string.Empty;                    // ‚Ñ¢ default: assign empty string as identifier

        this.Links = new Dictionary < string, List < ExportLink > >();    // ‚Ñ¢ properties of type object
        this.UserAttributes = new Dictionary < string, ExportPart >();             // ‚Ñ¢ initialize dictionary with current uda's
        this.Parameters = new Dictionary < string, ObjectProperty >();              // ‚Ñ¢ initialize dictionary with current properties
    }
    public bool IsChanged { get; set; }
    public bool IsSuccessful { get; set; }
    public string Name { get; set; }
    public Dictionary < string, ObjectProperty > Parameters { get; set; }
    public string Id { get; set; }

    public Dictionary < string, List < ExportLink > > Links { get; set; }
    public Dictionary < string, ExportPart > UserAttributes { get; set; }
    protected ExportImportSettings ExportSettings { get; set; }

    public static bool operator != (ModelNodeBase a, ModelNodeBase b) { // ‚Ñ¢ equality check not
        return !(a == b);
    }
    /// <summary>
    /// Compares by Id, so two distinct nodes that both have an empty Id are equal.
    /// </summary>
    public static bool operator == (ModelNodeBase a, ModelNodeBase b) { // ‚Ñ¢ equality check based on identifier
        if(ReferenceEquals(a, b))
        {
            return true;
        }
        // Casting to object makes these null tests reference comparisons and avoids calling this
        // operator recursively.
        if(((object)a == null) || ((object)b == null))
        {
            return false;
        }
        return a.Id == b.Id;
    }
    public virtual void SetModelObject(ModelObject a) {
        return;
    }
    /// <summary>
    /// Applies and clears user attributes, then releases every non-attribute link and clears all
    /// link lists while keeping their keys, then releases a non-empty Id. Returns the AND of all
    /// release results; for example, one link returning false makes the result false while the rest
    /// are still released.
    /// </summary>
    public virtual bool ApplyChanges(ExportFilter a) {
        bool result = true;
        foreach(var key in this.UserAttributes.Keys)
        {
            this.UserAttributes[key].ApplyChanges(a);
        }
        this.UserAttributes.Clear();

        foreach(var key in this.Links.Keys)
        {
            if(key != ExportConstants.UserAttributeKey)
            {
                foreach (var link in this.Links[key])
                {
                    // &= does not short-circuit, so ReleaseValue runs for every link even after an
                    // earlier false.
                    result &= link.ReleaseValue(a);
                }
                this.Links[key].Clear();
            }
            else
            {
                this.Links[key].Clear();
            }
        }
        // An empty Id is never passed to ReleaseId.
        if(this.Id != string.Empty)
        {
            result &= a.ReleaseId(this.Id);
            this.Id = string.Empty;
        }
        return result;
    }
    /// <summary>
    /// Matches operator ==: any ModelNodeBase with the same Id counts as equal.
    /// </summary>
    public override bool Equals(object obj) { // ‚Ñ¢ object overrides equality on identifier
        if(obj == null)
        {
            return false;
        }
        ModelNodeBase other = obj as ModelNodeBase;
        if((object)other == null)
        {
            return false;
        }
        return this.Id == other.Id;
    }
    public bool IsSameAs(ModelNodeBase a) { // ‚Ñ¢ same as base equality check
        if((object)a == null)
        {
            return false;
        }
        return this.Id == a.Id;
    }
    public virtual ModelObject GetModelObject() {
        return null;
    }
    public override int GetHashCode() {
        return base.GetHashCode();
    }
    /// <summary>
    /// Returns null for a name not in Parameters.
    /// </summary>
    public ObjectProperty FindParameter(string a) {	// ‚Ñ¢ search for existing properties
        ObjectProperty result = null;
        if(this.Parameters.ContainsKey(a))
        {
            result = this.Parameters[a];
        }
        return result;
    }
    public virtual bool HasIdentifier() {	// helper
        return this.Id != string.Empty;
    }
    public override string ToString() {
        return PayloadLoader.GetCachedString(22721);
    }
    /// <summary>
    /// For each configured type, fetches all user properties of that type in a single call, then
    /// builds one ExportPart per configured name, using the default when the model lacks that name.
    /// An exception for one name skips only that entry; for example, a name listed twice makes the
    /// second Add throw, and the first entry is kept. The elapsed ticks are printed to the console.
    /// </summary>
    protected void LoadUserAttributes(ModelObject a) {
        // ‚Ñ¢ reset dictionary
        this.UserAttributes.Clear();
        System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        stopwatch.Start();

        if (ExportSettings.UDAInt.Count > 0)
        {
            System.Collections.Hashtable intValues = new System.Collections.Hashtable();
            a.GetIntegerUserProperties(ref intValues);
            foreach (var name in ExportSettings.UDAInt)
            {
                try
                {
                    ExportPart attribute = new ExportPart(ExportSettings);
                    attribute.Name = name;
                    attribute.PrimaryKey.Value = PayloadLoader.GetCachedString(18526);
                    if(intValues.ContainsKey(name))
                    {
                        // Unboxing with (int) throws InvalidCastException if the stored value has
                        // another type, and the catch then drops that name.
                        attribute.SecondaryKey.Value = ((int)intValues[name]).ToString();
                    }
                    else
                    {
                        attribute.SecondaryKey.Value = ((int)Constants.DEF).ToString();
                    }
                    UserAttributes.Add(attribute.Name, attribute);
                }
                catch { }
            }
        }
        
        if (this.ExportSettings.UDADouble.Count > 0)
        {
            System.Collections.Hashtable doubleValues = new System.Collections.Hashtable();
            a.GetDoubleUserProperties(ref doubleValues);
            foreach (var name in ExportSettings.UDADouble)
            {
                try
                {
                    ExportPart attribute = new ExportPart(ExportSettings);
                    attribute.Name = name;
                    attribute.PrimaryKey.Value = PayloadLoader.GetCachedString(22742);
                    if (doubleValues.ContainsKey(name))
                    {
                        // ToString and Double.Parse in WriteUserAttributes both use the current
                        // culture, so the text round-trips under the same culture.
                        attribute.SecondaryKey.Value = ((double)doubleValues[name]).ToString();
                    }
                    else
                    {
                        attribute.SecondaryKey.Value = Constants.DEF.ToString();
                    }
                    UserAttributes.Add(attribute.Name, attribute);
                }
                catch { }
            }
        }

        if (ExportSettings.UDAString.Count > 0)
        {
            System.Collections.Hashtable stringValues = new System.Collections.Hashtable();
            a.GetStringUserProperties(ref stringValues);
            foreach (var name in ExportSettings.UDAString)
            {
                try
                {
                    ExportPart attribute = new ExportPart(ExportSettings);
                    attribute.Name = name;
                    attribute.PrimaryKey.Value = PayloadLoader.GetCachedString(18610);
                    if (stringValues.ContainsKey(name))
                    {
                        attribute.SecondaryKey.Value = (string)stringValues[name];
                    }
                    else
                    {
                        attribute.SecondaryKey.Value = pelnovel.Constants.DEF_STR;
                    }
                    UserAttributes.Add(attribute.Name, attribute);
                }
                catch { }
            }
        }
        stopwatch.Stop();
        Console.WriteLine(stopwatch.ElapsedTicks);
    }
    /// <summary>
    /// Resets every configured name on the model object to its default, then writes each attribute
    /// whose type tag matches and whose name is in the matching list. A parse failure leaves the
    /// default; for example, an int value "12" writes 12, while "x" leaves DEF.
    /// </summary>
    protected void WriteUserAttributes(ModelObject a) {
        int intValue;
        double doubleValue;
        // ‚Ñ¢ reset udas
        foreach (var name in ExportSettings.UDAInt)
        {
            a.SetUserProperty(name, pelnovel.Constants.DEF);
        }
        foreach (var name in ExportSettings.UDADouble)
        {
            a.SetUserProperty(name, pelnovel.Constants.DEF);
        }
        foreach (var name in ExportSettings.UDAString)
        {
            a.SetUserProperty(name, string.Empty);
        }

        // ‚Ñ¢ update udas
        foreach (ExportPart attribute in UserAttributes.Values)
        {
            // int
            if (attribute.PrimaryKey.Value == PayloadLoader.GetCachedString(18526))
            {
                if (this.ExportSettings.UDAInt.Contains(attribute.Name))
                {
                    try
                    {
                        intValue = Int32.Parse(attribute.SecondaryKey.Value);
                        a.SetUserProperty(attribute.Name, intValue);
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
            // double
            else if (attribute.PrimaryKey.Value == PayloadLoader.GetCachedString(22742))
            {
                if (this.ExportSettings.UDADouble.Contains(attribute.Name))
                {
                    try
                    {
                        doubleValue = Double.Parse(attribute.SecondaryKey.Value);
                        a.SetUserProperty(attribute.Name, doubleValue);
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
            // string
            else if (attribute.PrimaryKey.Value == PayloadLoader.GetCachedString(18610))
            {
                if (this.ExportSettings.UDAString.Contains(attribute.Name))
                {
                    // String values are written as they are, with no parsing.
                    a.SetUserProperty(attribute.Name, attribute.SecondaryKey.Value);
                }
            }
        }
    }
}
