using System.Xml;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Tekla.Structures.Model;

using cyrarel;
using cs_relatics;

/// <summary>
/// Class which holds all the information of a single reference model
/// and its reference model objects.
/// </summary>
class ReferenceModelItem : ModelNodeBase
{
    /// <summary>
    /// Set by the ReferenceModel property, which loads everything, or by SetModelObject, which only
    /// stores the object.
    /// </summary>
    private ReferenceModel referenceModel;
    private List<ModelObjectNode> children;
    private ObjectProperty identifier;

    #region Constructors

    /// <summary>
    /// Constructor which initialises the identifier property and the lists.
    /// </summary>
    public ReferenceModelItem(ExportImportSettings settings)
        : base(settings)
    {
        Children = new List<ModelObjectNode>();
        // The identifier is also held in Parameters, so both refer to the same property object.
        Identifier = new ObjectProperty(GlobalParameters.PropertyNameReferenceModelGuid);
        Parameters.Add(Identifier.Name, Identifier);

        Links.Add(ExportConstants.UserAttributeLink, new List<ExportLink>());
        Links.Add(ExportConstants.ModelObjectLink, new List<ExportLink>());
    }

    #endregion

    #region Properties

    /// <summary>
    /// The Tekla reference model of this object
    /// </summary>
    public ReferenceModel ReferenceModel
    {
        get { return referenceModel; }
        set
        {
            referenceModel = value;
            if (referenceModel != null)
            {
                // Select loads the reference model's data before its key, guid, file name and
                // children are read.
                referenceModel.Select();
                string key = string.Empty;
                referenceModel.GetUserProperty(GlobalParameters.PropertyNameUniqueId, ref key);
                Id = key;
                Identifier.Value = referenceModel.Identifier.GUID.ToString();
                Name = referenceModel.Filename;
                // ReadChildren loads the user attributes again.
                LoadUserAttributes(referenceModel);
                ReadChildren();
            }
            else
            {
                Identifier.Value = string.Empty;
                Id = string.Empty;
                Name = string.Empty;
                Children.Clear();
                UserAttributes.Clear();
            }
        }
    }

    /// <summary>
    /// The reference model objects of this reference model
    /// </summary>
    public List<ModelObjectNode> Children
    {
        get { return children; }
        protected set { children = value; }
    }

    /// <summary>
    /// The identifier property holding the guid of the reference model
    /// </summary>
    public ObjectProperty Identifier
    {
        get { return identifier; }
        protected set { identifier = value; }
    }

    #endregion

    #region function implementations

    /// <summary>
    /// Fills all the relevant class data from an XML node
    /// </summary>
    public static ReferenceModelItem ReadReferenceModel(XmlNode node, ExportImportSettings settings)
    {
        //Create main object  
        ReferenceModelItem item = new ReferenceModelItem(settings);
        item.Id = node.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value;
        item.Name = node.Attributes[GlobalParameters.XMLAttributeNameName].Value;

        foreach (XmlNode child in node.ChildNodes)
        {
            if (child.Name == GlobalParameters.XMLElementNameReferenceModelObject)
            {
                ModelObjectNode refModObj = ModelObjectNode.FromXml(child.FirstChild, settings);
                if (refModObj.HasIdentifier())
                {
                    item.Children.Add(refModObj);
                    ExportLink link = new ExportLink(refModObj, item, ExportConstants.ModelObjectLink, child.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value);
                    item.Links[ExportConstants.ModelObjectLink].Add(link);
                }
            }
            else if (child.Name == GlobalParameters.XMLElementNameElementProperty)
            {
                ExportPart attribute = ExportPart.FromXml(child.FirstChild, settings);
                if (attribute.HasIdentifier())
                {
                    // Dictionary.Add throws if two attributes share a name.
                    item.UserAttributes.Add(attribute.Name, attribute);
                    ExportLink link = new ExportLink(attribute, item, ExportConstants.UserAttributeLink, child.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value);
                    item.Links[ExportConstants.UserAttributeLink].Add(link);
                }
            }
            else if (child.Name == GlobalParameters.XMLAttributeNamePropertyC)
            {
                ObjectProperty.ReadProperty(child, item);
            }
        }

        return item;
    }

    public override void SetModelObject(ModelObject modelObject)
    {
        // Stores the object only; unlike the ReferenceModel setter it reads no key, name or
        // children.
        referenceModel = modelObject as ReferenceModel;
    }

    /// <summary>
    /// Builds the links of the reference model objects and the user attributes.
    /// </summary>
    public void LinkChildren()
    {
        foreach (ModelObjectNode child in Children)
        {
            child.QueueChildren();
            Links[ExportConstants.ModelObjectLink].Add(new ExportLink(child, this, ExportConstants.ModelObjectLink));
        }
        foreach (ExportPart attribute in UserAttributes.Values)
        {
            Links[ExportConstants.UserAttributeLink].Add(new ExportLink(attribute, this, ExportConstants.UserAttributeLink));
        }
    }

    /// <summary>
    /// Writes the reference model, its user attributes and its objects to the exporters.
    /// </summary>
    public void WriteToModel(Dictionary<string, ExcelExporter> exporters, ModelExport model, BackgroundWorker worker)
    {
        // When reference models are not wanted, nothing is written and no progress is reported for
        // the children.
        if (!ExportSettings.GetReferenceModels)
        {
            return;
        }

        if (IsSuccessful)
        {
            // An unkeyed reference model gets a guid key written to its user property so later
            // exports reuse it.
            if (Id == string.Empty)
            {
                Guid guid = Guid.NewGuid();
                Id = guid.ToString();
                referenceModel.SetUserProperty(GlobalParameters.PropertyNameUniqueId, Id);
            }
            // The identifier converts implicitly to its guid value for the row.
            exporters[GlobalParameters.HarmonyRowTypeReferenceModel].AppendRow(new string[] { Id, Name, model.Id, Identifier });
        }

        foreach (ExportPart attribute in UserAttributes.Values)
        {
            attribute.WriteRows(exporters, this);
        }
        foreach (ModelObjectNode child in Children)
        {
            child.WriteRows(exporters, this);
            worker.ReportProgress(1);
        }
    }

    /// <summary>
    /// Adds this object and its reference model objects to the list.
    /// </summary>
    public void CollectObjects(ref List<ModelNodeBase> objects)
    {
        objects.Add(this);
        objects.AddRange(Children);
    }

    /// <summary>
    /// Adds this object and its reference model objects to the dictionary by their keys.
    /// </summary>
    public void CollectByKey(ref Dictionary<string, ModelNodeBase> objects)
    {
        // Dictionary.Add throws on a duplicate key, including two reference models that both have
        // an empty key.
        objects.Add(Id, this);
        foreach (ModelObjectNode child in Children)
        {
            child.Register(objects);
        }
    }

    /// <summary>
    /// Adds the links of this object, except the user attribute links, and those of its children to the list.
    /// </summary>
    public void CollectLinks(ref List<ExportLink> links)
    {
        foreach (string key in Links.Keys)
        {
            // User attribute links are left out of the collected links.
            if (key != ExportConstants.UserAttributeLink)
            {
                links.AddRange(Links[key]);
            }
        }
        foreach (ModelObjectNode child in Children)
        {
            child.CollectLinks(ref links);
        }
    }

    public override ModelObject GetModelObject()
    {
        return referenceModel;
    }

    /// <summary>
    /// Commits the user attributes of the reference model and its objects to the model.
    /// </summary>
    public void CommitObjects(BackgroundWorker worker)
    {
        if (ExportSettings.GetReferenceModels)
        {
            if (referenceModel != null)
            {
                WriteUserAttributes(referenceModel);
            }
            // One step for the reference model itself, reported even when no Tekla object is set.
            worker.ReportProgress(1);

            foreach (ModelObjectNode child in Children)
            {
                child.ProcessAndReport(worker);
            }
        }
    }

    public override string ToString()
    {
        return GlobalParameters.ReferenceModelTypeName;
    }

    #endregion

    #region private functions

    /// <summary>
    /// Reads the reference model objects of the reference model.
    /// </summary>
    private void ReadChildren()
    {
        Children.Clear();
        ModelObjectEnumerator enumerator = referenceModel.GetChildren();
        LoadUserAttributes(referenceModel);
        while (enumerator.MoveNext())
        {
            try
            {
                ModelObject current = enumerator.Current;
                // Only exact ReferenceModelObject instances are kept; subclasses and other child
                // types are skipped.
                if (current != null && enumerator.Current.GetType() == typeof(ReferenceModelObject))
                {
                    ModelObjectNode child = new ModelObjectNode(ExportSettings);
                    child.ReferencedObject = enumerator.Current as ReferenceModelObject;
                    Children.Add(child);
                }
            }
            catch
            {
            }
        }
    }

    #endregion
}
