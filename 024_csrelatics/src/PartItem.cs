/*
 * Wraps one Tekla Structures part as a node whose class, profile, material, prefix, number, report
 * and GUID values live in ObjectProperty fields also registered in Parameters. Assigning Part
 * copies values from the model part into those fields, ApplyToModel writes them back and calls
 * Modify, and Export appends them as a row to an exporter picked by the part's runtime type.
 * ReadFromXml rebuilds an item from XML, including ExportPart user attributes and their links
 * under the default event ID. GroupByAssembly, IndexByKey and CollectLinks add the item to
 * caller-owned collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Tekla.Structures.Model;
using cs_relatics;

internal class PartItem : ModelNodeBase
{
    #region Private Fields
    private Part _teklaPart;
    private ObjectProperty _classField;
    private ObjectProperty _materialField;
    private ObjectProperty _reportField;
    private ObjectProperty _prefixField;
    private ObjectProperty _numberField;
    private ObjectProperty _profileField;
    private ObjectProperty _guidField;
    private string _kind;
    #endregion

    #region Public Properties
    public ObjectProperty ClassField
    {
        get { return _classField; }
        protected set
        {
            _classField = value;
        }
    }
    public ObjectProperty MaterialField
    {
        get { return _materialField; }
        protected set
        {
            _materialField = value;
        }
    }
    /// <summary>
    /// Setting a part fills every field from it, including Id from a user property and the report
    /// field from the PART_POS report property. Null clears them all and empties UserAttributes.
    /// </summary>
    public Part Part
    {
        get { return _teklaPart; }
        set
        {
            _teklaPart = value;
            if (_teklaPart != null)
            {
                string myId = string.Empty;
                _teklaPart.GetUserProperty(PayloadLoader.GetCachedString(20380), ref myId);
                Id = myId;
                _guidField.Value = _teklaPart.Identifier.GUID.ToString();
                _classField.Value = _teklaPart.Class;
                _profileField.Value = _teklaPart.Profile.ProfileString;
                _materialField.Value = _teklaPart.Material.MaterialString;
                _prefixField.Value = _teklaPart.PartNumber.Prefix;
                // The start number is kept as text; ApplyToModel parses it back.
                _numberField.Value = _teklaPart.PartNumber.StartNumber.ToString();
                Name = _teklaPart.Name;
                LoadUserAttributes(_teklaPart);
                string myReference = string.Empty;
                _teklaPart.GetReportProperty("PART_POS", ref myReference);
                _reportField.Value = myReference;
            }
            else
            {
                _guidField.Value = string.Empty;
                Id = string.Empty;
                _classField.Value = string.Empty;
                _profileField.Value = string.Empty;
                _materialField.Value = string.Empty;
                _prefixField.Value = string.Empty;
                _numberField.Value = string.Empty;
                Name = string.Empty;

                UserAttributes.Clear();
                _reportField.Value = string.Empty;
            }
        }
    }
    public ObjectProperty ReportField
    {
        get { return _reportField; }
        protected set
        {
            _reportField = value;
        }
    }
    public ObjectProperty PrefixField
    {
        get { return _prefixField; }
        protected set
        {
            _prefixField = value;
        }
    }
    public ObjectProperty NumberField
    {
        get { return _numberField; }
        protected set
        {
            _numberField = value;
        }
    }
    public ObjectProperty ProfileField
    {
        get { return _profileField; }
        protected set
        {
            _profileField = value;
        }
    }
    public ObjectProperty GuidField
    {
        get { return _guidField; }
        protected set { _guidField = value; }
    }
    public string Kind
    {
        get
        {
            return _kind;
        }
        set
        {
            _kind = value;
        }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Each field is registered in Parameters under its own name. The default event ID gets an
    /// empty link list here, which ReadFromXml and CreateLinks index into.
    /// </summary>
    public PartItem(ExportImportSettings myset)
        : base(myset)
    {
        _classField = new ObjectProperty(PayloadLoader.GetCachedString(23430));
        _profileField = new ObjectProperty(PayloadLoader.GetCachedString(23452));
        _materialField = new ObjectProperty(PayloadLoader.GetCachedString(23444));
        _prefixField = new ObjectProperty(PayloadLoader.GetCachedString(23471));
        _numberField = new ObjectProperty(PayloadLoader.GetCachedString(23481));
        _reportField = new ObjectProperty(PayloadLoader.GetCachedString(23110));
        _guidField = new ObjectProperty(PayloadLoader.GetCachedString(22703));

        Parameters.Add(_classField.Name, _classField);
        Parameters.Add(_profileField.Name, _profileField);
        Parameters.Add(_materialField.Name, _materialField);
        Parameters.Add(_prefixField.Name, _prefixField);
        Parameters.Add(_numberField.Name, _numberField);
        Parameters.Add(_reportField.Name, _reportField);
        Parameters.Add(_guidField.Name, _guidField);

        _teklaPart = null;
        Kind = PayloadLoader.GetCachedString(24195);
        Links.Add(ExportConstants.DefaultEventID, new List<ExportLink>());
    }
    #endregion

    #region Methods
    /// <summary>
    /// Reads Id and Name from attributes, then sets Kind by comparing a title attribute with the
    /// titles of three config tables; when none matches, Kind keeps the constructor's default.
    /// </summary>
    public static PartItem ReadFromXml(XmlNode PartNode, ExportImportSettings Settings, ConfigSection section)
    {
        PartItem myPart = new PartItem(Settings);

        PartItem rvalue = myPart;

        rvalue.Id = PartNode.Attributes[PayloadLoader.GetCachedString(22711)].Value;
        myPart.Name = PartNode.Attributes[PayloadLoader.GetCachedString(22704)].Value;

        ConfigTable beamTable = section.FindTable(PayloadLoader.GetCachedString(24222));
        ConfigTable polyBeamTable = section.FindTable(PayloadLoader.GetCachedString(24213));
        ConfigTable contourPlateTable = section.FindTable(PayloadLoader.GetCachedString(24236));
        string partTitle = PartNode.Attributes[PayloadLoader.GetCachedString(23122)].Value;
        if (partTitle == beamTable.Title)
            myPart.Kind = PayloadLoader.GetCachedString(24222);
        else if (partTitle == polyBeamTable.Title)
            myPart.Kind = PayloadLoader.GetCachedString(24213);
        else if (partTitle == contourPlateTable.Title)
            myPart.Kind = PayloadLoader.GetCachedString(24236);

        foreach (XmlNode subNode in PartNode.ChildNodes)
        {
            // Children are told apart by node name: one name goes to ObjectProperty.ReadProperty,
            // the other is parsed as an ExportPart from its first child. Only an ExportPart that
            // reports an identifier is kept in UserAttributes and linked, with the node's id
            // attribute passed to the link.
            if (subNode.Name == PayloadLoader.GetCachedString(23381))
            {
                ObjectProperty.ReadProperty(subNode, myPart);
            }
            else if (subNode.Name == PayloadLoader.GetCachedString(23390))
            {
                ExportPart myExportPart = ExportPart.FromXml(subNode.FirstChild, Settings);
                if (myExportPart.HasIdentifier())
                {
                    myPart.UserAttributes.Add(myExportPart.Name, myExportPart);
                    ExportLink myLink = new ExportLink(myExportPart, myPart, ExportConstants.DefaultEventID, subNode.Attributes[PayloadLoader.GetCachedString(22711)].Value);
                    myPart.Links[ExportConstants.DefaultEventID].Add(myLink);
                }
            }
        }

        return myPart;
    }

    /// <summary>
    /// Only replaces the part reference; unlike the Part setter, it leaves Id, Name and the field
    /// values as they were.
    /// </summary>
    public override void SetModelObject(ModelObject mdlObj)
    {
        _teklaPart = mdlObj as Part;
    }

    /// <summary>
    /// Appends a link for each user attribute under the default event ID without clearing the list,
    /// so calling it twice gives duplicate links.
    /// </summary>
    public void CreateLinks()
    {
        foreach (ExportPart myExportPart in UserAttributes.Values)
            Links[ExportConstants.DefaultEventID].Add(new ExportLink(myExportPart, this, ExportConstants.DefaultEventID));
    }

    /// <summary>
    /// Rows are written only when IsSuccessful, and then _teklaPart must be set because its type is
    /// read first. An empty Id gets a new GUID, which is also stored on the part as a user property
    /// so later reads see the same Id.
    /// </summary>
    public void Export(Dictionary<string, ExcelExporter> exporters, AssemblyNode assemblyNode, BackgroundWorker worker)
    {
        if (IsSuccessful)
        {
            Type partType = _teklaPart.GetType();
            if (Id == string.Empty)
            {
                Id = Guid.NewGuid().ToString();
                _teklaPart.SetUserProperty(PayloadLoader.GetCachedString(20380), Id);
            }

            // The exporter is chosen by exact type, so a subclass of Beam, ContourPlate or
            // PolyBeam matches none and gets no row. A missing exporter key throws
            // KeyNotFoundException.
            ExcelExporter exporter = null;
            if (partType == typeof(Beam))
            {
                if (Name == string.Empty)
                    Name = PayloadLoader.GetCachedString(24222);
                exporter = exporters[PayloadLoader.GetCachedString(23145)];
            }
            else if (partType == typeof(ContourPlate))
            {
                if (Name == string.Empty)
                    Name = PayloadLoader.GetCachedString(24236);
                exporter = exporters[PayloadLoader.GetCachedString(23166)];
            }
            else if (partType == typeof(PolyBeam))
            {
                if (Name == string.Empty)
                    Name = PayloadLoader.GetCachedString(24213);
                exporter = exporters[PayloadLoader.GetCachedString(23047)];
            }

            if (exporter != null)
            {
                // The ten columns are Id, Name, class, material, prefix, number, report, profile,
                // GUID and the owning assembly's Id, each field read through its string
                // conversion.
                exporter.AppendRow(new string[]
                {
                    Id,
                    Name,
                    (string)_classField,
                    (string)_materialField,
                    (string)_prefixField,
                    (string)_numberField,
                    (string)_reportField,
                    (string)_profileField,
                    (string)_guidField,
                    assemblyNode.Id
                });
            }
        }

        // User attributes are written even when the part itself was not, and progress advances by
        // one per part in both cases.
        foreach (ExportPart myExportPart in UserAttributes.Values)
            myExportPart.WriteRows(exporters, this);

        worker.ReportProgress(1);
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if another node already used this Id.
    /// </summary>
    public void IndexByKey(ref Dictionary<string, ModelNodeBase> dictionary)
    {
        dictionary.Add(Id, this);
    }

    /// <summary>
    /// Appends every link list except the default event's to the caller's list.
    /// </summary>
    public void CollectLinks(ref List<ExportLink> links)
    {
        string dictionaryKey;
        foreach (string key in Links.Keys)
        {
            dictionaryKey = key;
            if (dictionaryKey != ExportConstants.DefaultEventID)
                links.AddRange(Links[dictionaryKey]);
        }

    }

    public override ModelObject GetModelObject()
    {
        return _teklaPart;
    }

    /// <summary>
    /// Parts without an assembly are left out. The assembly GUID keys the node: the part joins an
    /// existing node's Secondaries only if no child has the same GUID field value; otherwise a new
    /// AssemblyNode is created with this part as its first secondary.
    /// </summary>
    public void GroupByAssembly(ref Dictionary<string, AssemblyNode> assemblyNodes)
    {
        Assembly myassembly = _teklaPart.GetAssembly();
        if (myassembly == null)
            return;

        Guid mykGuid = myassembly.Identifier.GUID;

        string id = mykGuid.ToString();

        if (assemblyNodes.ContainsKey(id))
        {
            AssemblyNode parentNode = assemblyNodes[id];
            bool duplicated = false;
            foreach (PartItem child in parentNode.Secondaries)
                if (child._guidField.Value == _guidField.Value)
                    duplicated = true;
            if (!duplicated)
                parentNode.Secondaries.Add(this);
        }
        else
        {
            AssemblyNode myAssembly = new AssemblyNode(ExportSettings);

            myAssembly.ModelAssembly = myassembly;
            myAssembly.Secondaries.Add(this);
            assemblyNodes.Add(id, myAssembly);
        }
    }

    /// <summary>
    /// Copies the field values onto the model part and calls Modify to commit them. A start number
    /// that int.Parse rejects is skipped, leaving the part's number as it was. Progress is reported
    /// even with no part attached.
    /// </summary>
    public void ApplyToModel(BackgroundWorker worker)
    {
        if (_teklaPart != null)
        {
            _teklaPart.Class = _classField.Value;
            _teklaPart.Material.MaterialString = _materialField.Value;
            _teklaPart.Name = Name;
            _teklaPart.PartNumber.Prefix = _prefixField.Value;
            try
            { _teklaPart.PartNumber.StartNumber = int.Parse(_numberField.Value); }
            catch
            { }
            _teklaPart.Profile.ProfileString = _profileField.Value;

            WriteUserAttributes(_teklaPart);

            _teklaPart.Modify();
        }
        worker.ReportProgress(1);
    }

    /// <summary>
    /// Returns the inverse of the matching Get setting for beams, contour plates and poly beams,
    /// e.g. false for a Beam when GetBeams is on. Other types and a null part give true.
    /// </summary>
    public bool IsIncluded()
    {
        bool validatePartFromDotNetLibrary = true;

        if (_teklaPart != null)
        {
            Type currentType = _teklaPart.GetType();

            if (currentType == typeof(Beam))
            {
                validatePartFromDotNetLibrary = !ExportSettings.GetBeams;
            }
            else if (currentType == typeof(ContourPlate))
            {
                validatePartFromDotNetLibrary = !ExportSettings.GetContourPlates;
            }
            else if (currentType == typeof(PolyBeam))
            {
                validatePartFromDotNetLibrary = !ExportSettings.GetPolyBeams;
            }
        }

        return validatePartFromDotNetLibrary;
    }

    /// <summary>
    /// Re-points five field references at the ObjectProperty objects Parameters now holds under
    /// their names, so those fields and the dictionary agree. The report and GUID fields are not
    /// rebound. The result depends only on Id being non-empty.
    /// </summary>
    public override bool HasIdentifier()
    {
        foreach (ObjectProperty p in Parameters.Values)
        {
            if (p.Name == PayloadLoader.GetCachedString(23430))
            {
                _classField = p;
                continue;
            }
            else if (p.Name == PayloadLoader.GetCachedString(23452))
            {
                _profileField = p;
                continue;
            }
            else if (p.Name == PayloadLoader.GetCachedString(23444))
            {
                _materialField = p;
                continue;
            }
            else if (p.Name == PayloadLoader.GetCachedString(23471))
            {
                _prefixField = p;
                continue;
            }
            else if (p.Name == PayloadLoader.GetCachedString(23481))
            {
                _numberField = p;
                continue;
            }
        }
        return Id != string.Empty;
    }

    /// <summary>
    /// Uses the attached part's runtime type when it is one of the three known types, otherwise
    /// Kind.
    /// </summary>
    public override string ToString()
    {
        string partName = Kind;
        if (_teklaPart != null)
        {
            Type currentType = _teklaPart.GetType();
            if (currentType == typeof(Beam))
                partName = PayloadLoader.GetCachedString(24222);
            else if (currentType == typeof(PolyBeam))
                partName = PayloadLoader.GetCachedString(24213);
            else if (currentType == typeof(ContourPlate))
                partName = PayloadLoader.GetCachedString(24236);
        }
        return partName;
    }

    #endregion
}
