/*
 * Models one assembly as a tree node holding its secondary parts, sub-assemblies and user
 * attributes. The tree is built either from the model or from XML. From the model, the
 * ModelAssembly setter reads the values, LoadChildren fills parts and registers sub-assemblies in
 * a shared GUID dictionary, and AttachToParents hooks each node under its parent. From XML,
 * FromXml builds nodes and their links in one pass, and BuildLinks creates the links for
 * model-built trees. Save and SaveSubAssembly append rows to exporter tables, and Commit writes
 * edited values back to the model; each walks the tree recursively and skips finished subtrees.
 * CollectNodes, IndexByKey and CollectLinks flatten the tree for lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Tekla.Structures;
using Tekla.Structures.Model;
using pelnovel;
using cs_relatics;

/// <summary>
/// Adds the backing model assembly, three link lists and four named parameters to the shared node
/// state of ModelNodeBase.
/// </summary>
class AssemblyNode : ModelNodeBase {
    /// <summary>
    /// Null until ModelAssembly or SetModelObject sets it; LoadChildren and AttachToParents call
    /// into it without a null check, so they need it set first.
    /// </summary>
    private Assembly assembly;

    /// <summary>
    /// Every node starts with empty child lists and IsOrphan false, whichever way it is later
    /// filled.
    /// </summary>
    public AssemblyNode(ExportImportSettings a) : base(a) {
        this.IsOrphan = false;
        this.assembly = null;
        this.SubAssemblies = new List < AssemblyNode >();
        this.Secondaries = new List < PartItem >();
        // ‚Ñ¢ various objects
        this.Links.Add(ExportConstants.PartKey, new List < ExportLink >());
        this.Links.Add(ExportConstants.SubAssemblyKey, new List < ExportLink >());
        this.Links.Add(ExportConstants.UserAttributeKey, new List < ExportLink >());
        // ‚Ñ¢ various properties
        AssemblyPrefix = new ObjectProperty(PayloadLoader.GetCachedString(22767));
        StartNumber = new ObjectProperty(PayloadLoader.GetCachedString(22773));
        ReportValue = new ObjectProperty(PayloadLoader.GetCachedString(22686));
        Guid = new ObjectProperty(PayloadLoader.GetCachedString(22703));
        Parameters.Add(AssemblyPrefix.Name, AssemblyPrefix);
        Parameters.Add(StartNumber.Name, StartNumber);
        Parameters.Add(ReportValue.Name, ReportValue);
        Parameters.Add(Guid.Name, Guid);
    }
    public List < AssemblyNode > SubAssemblies { get; set; }
    /// <summary>
    /// Assigning a non-null assembly copies its identity and values into the node, while assigning
    /// null clears them.
    /// </summary>
    public Assembly ModelAssembly {   get { return assembly; }
                            set {
                                this.assembly = value;
                                if (this.assembly != null)
                                {
                                    // ‚Ñ¢ read identifier lookup
                                    string identifier = string.Empty;
                                    // identifier starts empty, so if the call leaves it unchanged
                                    // Id stays empty, HasIdentifier returns false, and Save later
                                    // creates and stores a new Id.
                                    this.assembly.GetUserProperty(PayloadLoader.GetCachedString(20380), ref identifier);
                                    this.Id = identifier;

                                    // ‚Ñ¢ read information
                                    this.Guid.Value = this.assembly.Identifier.GUID.ToString();
                                    this.Name = this.assembly.Name;
                                    // Replaces UserAttributes with one entry per attribute name
                                    // configured in the settings.
                                    this.LoadUserAttributes(this.assembly);
                                    this.AssemblyPrefix.Value = this.assembly.AssemblyNumber.Prefix;
                                    this.StartNumber.Value = this.assembly.AssemblyNumber.StartNumber.ToString();
                                    // The report value is read into a local first because
                                    // GetReportProperty fills it by ref.
                                    string reportValue = string.Empty; this.assembly.GetReportProperty(PayloadLoader.GetCachedString(22688), ref reportValue);
                                    this.ReportValue.Value = reportValue;

                                    // ‚Ñ¢ assign default name when empty
                                    if (this.Name == string.Empty)
                                    {
                                        // The fallback name is the same cached string that
                                        // ToString returns.
                                        this.Name = PayloadLoader.GetCachedString(24269);
                                    }
                                    // Returning here keeps the reset block below for the null case
                                    // only.
                                    return;
                                }

                                // ‚Ñ¢ reset when empty
                                this.Guid.Value = string.Empty;
                                this.Id = string.Empty;
                                this.Name = string.Empty;
                                this.AssemblyPrefix.Value = string.Empty;
                                this.StartNumber.Value = string.Empty;
                                this.ReportValue.Value = string.Empty;
                                this.UserAttributes.Clear();
                            }
    }
    public ObjectProperty AssemblyPrefix { get; protected set; }
    public ObjectProperty StartNumber { get; protected set; }
    public ObjectProperty ReportValue { get; protected set; }
    public List < PartItem > Secondaries { get; set; }
    public ObjectProperty Guid { get; protected set; }
    /// <summary>
    /// Set true by AttachToParents when the model reports no parent assembly, which marks a top of
    /// the tree.
    /// </summary>
    public bool IsOrphan { get; set; }

    /// <summary>
    /// Reads Id and Name from attributes of element a, then dispatches each child element by name.
    /// Each wrapped item is parsed from the child's FirstChild, while the link's stored value comes
    /// from the wrapper's own attribute under the same key as the Id. If a required attribute is
    /// missing, the indexer yields null and reading Value throws.
    /// </summary>
    public static AssemblyNode FromXml(XmlNode a, ExportImportSettings b, ConfigSection c) {
        AssemblyNode node = new AssemblyNode(b);
        node.Id = a.Attributes[PayloadLoader.GetCachedString(22711)].Value;
        node.Name = a.Attributes[PayloadLoader.GetCachedString(22704)].Value;

        // ‚Ñ¢ find child nodes and store them
        foreach (XmlNode child in a.ChildNodes)
        {
            // ‚Ñ¢ assembly/secondary/part
            if (child.Name == (PayloadLoader.GetCachedString(23375)))
            {
                // Recurses, so nested sub-assemblies are parsed depth-first before the next
                // sibling.
                AssemblyNode subAssembly = AssemblyNode.FromXml(child.FirstChild, b, c);	// ‚Ñ¢ parse
                // An item without an identifier is skipped before either Add call, which keeps
                // SubAssemblies[i] paired with Links[SubAssemblyKey][i] as Save expects.
                if (!subAssembly.HasIdentifier())
                {
                    continue;
                }
                node.SubAssemblies.Add(subAssembly);
                ExportLink subAssemblyLink = new ExportLink(subAssembly, node, ExportConstants.SubAssemblyKey, child.Attributes[PayloadLoader.GetCachedString(22711)].Value);
                node.Links[ExportConstants.SubAssemblyKey].Add(subAssemblyLink);
                continue;
            }
            if (child.Name == PayloadLoader.GetCachedString(23360)) {
                PartItem part = PartItem.ReadFromXml(child.FirstChild, b, c);	// ‚Ñ¢ parse
                if(!part.HasIdentifier())
                {
                    continue;
                }
                node.Secondaries.Add(part);
                ExportLink partLink = new ExportLink(part, node, ExportConstants.PartKey, child.Attributes[PayloadLoader.GetCachedString(22711)].Value);
                node.Links[ExportConstants.PartKey].Add(partLink);
                continue;
            }
            if(child.Name == PayloadLoader.GetCachedString(23390))
            {
                ExportPart attribute = ExportPart.FromXml(child.FirstChild, b);
                if(!attribute.HasIdentifier())
                {
                    continue;
                }
                // Dictionary.Add throws if two attribute elements share a name.
                node.UserAttributes.Add(attribute.Name, attribute);
                ExportLink attributeLink = new ExportLink(attribute, node, ExportConstants.UserAttributeKey, child.Attributes[PayloadLoader.GetCachedString(22711)].Value);
                node.Links[ExportConstants.UserAttributeKey].Add(attributeLink);
                continue;
            }
            if(child.Name == PayloadLoader.GetCachedString(23381))
            {
                // Matching children are handed to ObjectProperty.ReadProperty, and children with
                // any other name are ignored.
                ObjectProperty.ReadProperty(child, node);
                continue;
            }
        }
        return node;	// ‚Ñ¢ sub-tree
    }
    /// <summary>
    /// Sets the field directly, bypassing the ModelAssembly setter, so no values are read and Id
    /// and Name keep their current values.
    /// </summary>
    public override void SetModelObject(ModelObject a) {
        this.assembly = a as Assembly;
    }
    /// <summary>
    /// Creates links for trees built from the model. It goes depth-first, linking children before
    /// appending their own link, and appends links in list order so that link index i matches list
    /// index i. These links carry no stored value argument, unlike those made by FromXml.
    /// </summary>
    public void BuildLinks() {
        // ‚Ñ¢ evaluate child values
        foreach (var subAssembly in SubAssemblies)
        {
            subAssembly.BuildLinks();

            // ‚Ñ¢ add to register
            Links[ExportConstants.SubAssemblyKey].Add(new ExportLink(subAssembly, this, ExportConstants.SubAssemblyKey));
        }

        // ‚Ñ¢ list of lists entities
        foreach (var part in Secondaries)
        {
            part.CreateLinks();

            // ‚Ñ¢ add to register
            Links[ExportConstants.PartKey].Add(new ExportLink(part, this, ExportConstants.PartKey));
        }

        // ‚Ñ¢ list of list entities
        foreach (var attribute in this.UserAttributes.Values)
        {
            this.Links[ExportConstants.UserAttributeKey].Add(new ExportLink(attribute, this, ExportConstants.UserAttributeKey));
        }
    }
    /// <summary>
    /// Exports the top-level assembly of a model export b: its own row first, then sub-assemblies,
    /// parts and attribute rows.
    /// </summary>
    public void Save(Dictionary < string, ExcelExporter > a, ModelExport b, BackgroundWorker c, ExportFilter d) {
        if (this.IsSuccessful)
        {
            // The new Id is written to the model as a user property, so a later read through
            // ModelAssembly picks up the same Id.
            if (this.Id == string.Empty)
            {
                // ‚Ñ¢ assign new guid
                this.Id = System.Guid.NewGuid().ToString();

                // ‚Ñ¢ assembly
                this.assembly.SetUserProperty(PayloadLoader.GetCachedString(20380), this.Id);
            }

            // ‚Ñ¢ assembly parent-child
            a[PayloadLoader.GetCachedString(23404)].AppendRow(new string[] { this.Id, this.Name, b.Id, (string)AssemblyPrefix, (string)StartNumber, (string)ReportValue, (string)this.Guid });
        }

        // ‚Ñ¢ sub-assemblies
        for (int i = 0; i < this.SubAssemblies.Count; i++)
        {
            AssemblyNode subAssembly = this.SubAssemblies[i];
            ExportLink link = this.Links[ExportConstants.SubAssemblyKey][i];

            // ‚Ñ¢ recursion to sub-assembly
            if (!subAssembly.AllDone())
            {
                subAssembly.SaveSubAssembly(a, this, c, d);

                if (!subAssembly.IsSuccessful)
                {
                    // A failure row is written only when the link has no result value. For
                    // example, a failed sub-assembly with an empty ResultValue adds the row
                    // {subAssembly.Id, this.Id}.
                    if (link.ResultValue == string.Empty)
                    {
                        a[PayloadLoader.GetCachedString(23416)].AppendRow(new string[] { subAssembly.Id, this.Id });
                    }
                }
            }
            else
            {
                c.ReportProgress(1);
            }
        }

        // ‚Ñ¢ list of list
        for (int i = 0; i < this.Secondaries.Count; i++)
        {
            PartItem part = Secondaries[i];
            ExportLink link = Links[ExportConstants.PartKey][i];

            // ‚Ñ¢ recursion to part and bolt
            if (!part.IsIncluded())
            {
                part.Export(a, this, c);

                if (!part.IsSuccessful)
                {
                    if (link.ResultValue == string.Empty)
                    {
                        a[PayloadLoader.GetCachedString(23306)].AppendRow(new string[] { part.Id, this.Id });
                    }
                }
            }
            else
            {
                c.ReportProgress(1);
            }
        }

        // ‚Ñ¢ dictionary
        foreach (ExportPart attribute in this.UserAttributes.Values)
        {
            attribute.WriteRows(a, this);
        }
        // One progress step is counted for this assembly itself.
        c.ReportProgress(1);
    }

    /// <summary>
    /// Adds all direct parts and sub-assemblies before descending, so grandchildren follow all
    /// direct children. The node itself is not added, so the caller must add the root.
    /// </summary>
    public void CollectNodes(ref List < ModelNodeBase > a) {
        // ‚Ñ¢ add children - including paint
        a.AddRange(this.Secondaries);
        a.AddRange(this.SubAssemblies);

        // ‚Ñ¢ restart for children
        foreach (var subAssembly in SubAssemblies)
        {
            subAssembly.CollectNodes(ref a);
        }
    }
    /// <summary>
    /// Keys each node by Id with Dictionary.Add, which throws on a repeated Id, including two nodes
    /// whose Id is empty.
    /// </summary>
    public void IndexByKey(ref Dictionary < string, ModelNodeBase > a) {
        // ‚Ñ¢ add thyself
        a.Add(this.Id, this);

        // ‚Ñ¢ add children - including paint
        foreach (var subAssembly in this.SubAssemblies)
        {
            subAssembly.IndexByKey(ref a);
        }

        foreach (var part in Secondaries)
        {
            part.IndexByKey(ref a);
        }
    }
    /// <summary>
    /// Collects every non-attribute link of this node, then those of its sub-assemblies and parts,
    /// recursively.
    /// </summary>
    public void CollectLinks(ref List < ExportLink > a) {
        // ‚Ñ¢ restart for children
        foreach (var key in this.Links.Keys)
        {
            if (key != ExportConstants.UserAttributeKey)		// ‚Ñ¢ not in assembly itself
            {
                a.AddRange(this.Links[key]);
            }
        }

        foreach (var subAssembly in this.SubAssemblies)
        {
            subAssembly.CollectLinks(ref a);
        }

        foreach (var part in Secondaries)
        {
            part.CollectLinks(ref a);
        }
    }
    public override ModelObject GetModelObject() {
        return this.assembly;
    }
    /// <summary>
    /// Expands the model assembly into Secondaries, using the main part plus its secondaries and
    /// dropping GUIDs already present. Sub-assemblies are only registered in the shared dictionary
    /// a, not added to SubAssemblies; AttachToParents is what links a node under its parent.
    /// </summary>
    public void LoadChildren(Dictionary < string, AssemblyNode > a) {
        // ‚Ñ¢ get sub-assemblies, secondaries and the main part
        ArrayList subAssemblies = this.assembly.GetSubAssemblies();
        ArrayList parts = this.assembly.GetSecondaries();
        // The main part is appended to the same list, so it ends up in Secondaries like any other
        // part.
        parts.Add(this.assembly.GetMainPart());

        foreach (Part modelPart in parts)
        {
            // Any exception for one part is swallowed and the loop moves on to the next part.
            try  // ‚Ñ¢ could stumble on parts we don't own
            {
                if (modelPart != null)
                {
                    modelPart.Select();
                    // ‚Ñ¢ use identifier to identify parts
                    string partGuid = modelPart.Identifier.GUID.ToString();
                    bool found = false;
                    // Linear scan by GUID, so loading the same assembly twice does not duplicate
                    // its parts.
                    foreach (PartItem existing in this.Secondaries)
                    {
                        if (existing.GuidField.Value == partGuid)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        PartItem part = new PartItem(this.ExportSettings);
                        part.Part = modelPart;
                        // add to list of children
                        this.Secondaries.Add(part);
                    }
                }
            }
            catch
            {
                // ignore
            }
        }
        foreach (Assembly modelAssembly in subAssemblies)
        {
            try  // ‚Ñ¢ could stumble on parts we don't own
            {
                // ‚Ñ¢ dispose of the current object and go to the next
                if (modelAssembly != null)
                {
                    modelAssembly.Select();
                    // ‚Ñ¢ use identifier to identify parts
                    string assemblyGuid = modelAssembly.Identifier.GUID.ToString();
                    // The dictionary check stops the same assembly being loaded twice and ends the
                    // recursion on a repeated GUID.
                    if (!a.ContainsKey(assemblyGuid))
                    {
                        AssemblyNode subAssembly = new AssemblyNode(this.ExportSettings);
                        // Setting ModelAssembly reads the child's values before its own children
                        // are loaded.
                        subAssembly.ModelAssembly = modelAssembly;
                        // add to list of children
                        a.Add(assemblyGuid, subAssembly);
                        subAssembly.LoadChildren(a);
                    }
                }
            }
            catch
            {
                // ignore
            }
        }
    }
    /// <summary>
    /// Climbs the model hierarchy by GUID. If the parent node already exists in a, this node is
    /// added to it. Otherwise a parent node is created, registered and climbed from in turn. For
    /// example, if B's parent A is missing, A is created with SubAssemblies [B]; if A has no
    /// parent, A is marked orphan.
    /// </summary>
    public void AttachToParents(Dictionary < string, AssemblyNode > a) {
        // ‚Ñ¢ check for parent assembly
        Assembly parentAssembly = this.assembly.GetAssembly();
        // ‚Ñ¢ use identifier to identify parts
        if(parentAssembly != null)
        {
            string parentGuid = parentAssembly.Identifier.GUID.ToString();
            if (a.ContainsKey(parentGuid))
            {
                a[parentGuid].SubAssemblies.Add(this);
                return;
            }
            AssemblyNode parent = new AssemblyNode(this.ExportSettings);
            parent.ModelAssembly = parentAssembly;
            // add to list of children
            parent.SubAssemblies.Add(this);
            a.Add(parentGuid, parent);
            parent.AttachToParents(a);
            return;
        }
        else
        {
            this.IsOrphan = true;
        }
    }
    /// <summary>
    /// Writes name, prefix, start number and user attributes to the model, applies them with a
    /// single Modify, then recurses with the same skip rule as Save.
    /// </summary>
    public void Commit(BackgroundWorker a) {
        // ‚Ñ¢ assembly
        if (this.assembly != null)
        {
            // ‚Ñ¢ my assembly
            Assembly modelAssembly = this.assembly;

            // ‚Ñ¢ cache value to avoid conflict
            string name = this.Name;
            modelAssembly.Name = name;

            // ‚Ñ¢ update assembly prefix
            this.assembly.AssemblyNumber.Prefix = this.AssemblyPrefix.Value;
            // ‚Ñ¢ update assembly start number
            try
            {
                // Int32.Parse throws on an empty or non-numeric value such as "abc", and the catch
                // then leaves the model's start number unchanged.
                this.assembly.AssemblyNumber.StartNumber = Int32.Parse(this.StartNumber.Value);
            }
            catch
            {
                // ignore - thrown if string.Empty
            }

            // ‚Ñ¢ update udas
            this.WriteUserAttributes(this.assembly);
            // Modify runs after all setters, so every change is applied in one call.
            this.assembly.Modify();
        }

        // ‚Ñ¢ sub-assemblies
        foreach (var subAssembly in this.SubAssemblies)
        {
            if (!subAssembly.AllDone())
            {
                subAssembly.Commit(a);
            }
            else
            {
                a.ReportProgress(1);
            }
        }

        // ‚Ñ¢ list of list
        foreach (var part in Secondaries)
        {
            if (!part.IsIncluded())
            {
                part.ApplyToModel(a);
            }
            else
            {
                a.ReportProgress(1);
            }
        }
        // One progress step is counted for this assembly.
        a.ReportProgress(1);
    }
    /// <summary>
    /// True only if every secondary is included and every sub-assembly is recursively done,
    /// stopping at the first miss; with no children it returns true. The node's own state is not
    /// checked.
    /// </summary>
    public bool AllDone() {
        // ‚Ñ¢ done allows us to conclude that visible sub-objects are  (throw on first non found)
        bool done = true;
        foreach (PartItem part in Secondaries)
        {
            done = part.IsIncluded();

            if (!done)
            {
                return done;
            }
        }
        foreach (AssemblyNode subAssembly in SubAssemblies)
        {
            done = subAssembly.AllDone();

            if (!done)
            {
                return done;
            }
        }
        return done;
    }
    /// <summary>
    /// Re-points AssemblyPrefix and StartNumber to whatever instances Parameters holds under their
    /// names; the result depends on Id alone.
    /// </summary>
    public override bool HasIdentifier() {	// helper
        foreach (ObjectProperty property in this.Parameters.Values)
        {
            // ‚Ñ¢ determine the valid properties
            if (property.Name == PayloadLoader.GetCachedString(22767))
            {
                AssemblyPrefix = property;
            }
            else if (property.Name == PayloadLoader.GetCachedString(22773))
            {
                StartNumber = property;
            }
        }
        // ‚Ñ¢ requires at least an identifier lookup (but user can change name and identifier in UI)
        return this.Id != string.Empty;
    }
    /// <summary>
    /// Returns the same cached string that the setter uses as the fallback name.
    /// </summary>
    public override string ToString() {
        return PayloadLoader.GetCachedString(24269);
    }
    /// <summary>
    /// Same steps as Save, but writes to a different table with the parent assembly b's Id in the
    /// last column, and recurses into itself.
    /// </summary>
    private void SaveSubAssembly(Dictionary < string, ExcelExporter > a, AssemblyNode b, BackgroundWorker c, ExportFilter d) {
        if (this.IsSuccessful)
        {
            if (this.Id == string.Empty)
            {
                // ‚Ñ¢ assign new guid
                this.Id = System.Guid.NewGuid().ToString();

                // ‚Ñ¢ assembly
                this.assembly.SetUserProperty(PayloadLoader.GetCachedString(20380), (string)this.Id);
            }

            // ‚Ñ¢ assembly parent-child
            a[PayloadLoader.GetCachedString(23312)].AppendRow(new string[] { this.Id, this.Name, (string)this.AssemblyPrefix, (string)StartNumber, (string)ReportValue, (string)this.Guid, b.Id });
        }

        // ‚Ñ¢ sub-assemblies
        for (int i = 0; i < this.SubAssemblies.Count; i++)
        {
            AssemblyNode subAssembly = this.SubAssemblies[i];
            ExportLink link = this.Links[ExportConstants.SubAssemblyKey][i];

            // ‚Ñ¢ recursion to sub-assembly
            if (!subAssembly.AllDone())
            {
                subAssembly.SaveSubAssembly(a, this, c, d);

                if (!subAssembly.IsSuccessful)
                {
                    if (link.ResultValue == string.Empty)
                    {
                        a[PayloadLoader.GetCachedString(23416)].AppendRow(new string[] { subAssembly.Id, this.Id });
                    }
                }
            }
            else
            {
                c.ReportProgress(1);
            }
        }

        // ‚Ñ¢ list of lists
        for (int i = 0; i < this.Secondaries.Count; i++)
        {
            PartItem part = this.Secondaries[i];
            ExportLink link = this.Links[ExportConstants.PartKey][i];

            // ‚Ñ¢ recursion to part and bolt - part paint belongs to part
            if (!part.IsIncluded())
            {
                part.Export(a, this, c);

                // ‚Ñ¢ some parts are ignored - only child and not parent
                if (!part.IsSuccessful)
                {
                    if (link.ResultValue == string.Empty)
                    {
                        a[PayloadLoader.GetCachedString(23306)].AppendRow(new string[] { part.Id, this.Id });
                    }
                }
            }
            else
            {
                c.ReportProgress(1);
            }
        }

        // ‚Ñ¢ dictionary
        foreach (ExportPart attribute in this.UserAttributes.Values)
        {
            attribute.WriteRows(a, this);
        }
        // One progress step is counted for this sub-assembly.
        c.ReportProgress(1);
    }
}
