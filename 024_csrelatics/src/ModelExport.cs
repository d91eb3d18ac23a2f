/*
 * Holds one model read either from the live Tekla model or from XML, together with its parts,
 * reference models and drawings, and the link lists that tie them to it. ReadFromXml or the
 * TeklaModel setter fills it, and CollectLinks builds links for a tree taken from the live model.
 * SaveToModel or ExportFiles then writes rows to the exporters and queues key and property updates
 * on the ExportFilter. CommitToModel pushes any flagged project fields and the child objects back
 * into Tekla. The two modified flags are shared across these steps: whatever sets them decides
 * which project fields get queued and committed.
 */
using System.Xml;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Tekla.Structures.Model;
using Tekla.Structures;

using cyrarel;
using cs_relatics;

/// <summary>
/// Class which holds all the information of a single model,
/// including its parts, reference models and drawings.
/// </summary>
class ModelExport : ModelNodeBase
{
    /// <summary>
    /// Null means no live model; SaveToModel and ExportFiles call GetInfo on it, so they need it
    /// set.
    /// </summary>
    private Model model; // Tekla model class
    /// <summary>
    /// Kept index-aligned with Links[ExportConstants.PartLink], because SaveToModel pairs parts[i]
    /// with the i-th part link.
    /// </summary>
    private List<AssemblyNode> parts;
    private string description;
    /// <summary>
    /// When true, SaveToModel and ExportFiles queue a description update and CommitToModel writes
    /// Description into the project info; nothing here clears it again.
    /// </summary>
    private bool descriptionModified;
    private List<DrawingExport> drawings;
    private string projectNumber;
    /// <summary>
    /// Same role as descriptionModified, but for ProjectNumber.
    /// </summary>
    private bool numberModified;
    private List<ReferenceModelItem> referenceModels;

    #region Constructors

    /// <summary>
    /// Constructor which sets the model and initialises the lists and the link lists.
    /// </summary>
    public ModelExport(Model model, ExportImportSettings settings)
        : base(settings)
    {
        // Goes through the property setter, so Id, Name, Description and ProjectNumber are loaded
        // from the model here, or emptied for null.
        TeklaModel = model;

        parts = new List<AssemblyNode>();
        referenceModels = new List<ReferenceModelItem>();
        drawings = new List<DrawingExport>();

        //Init the link lists
        Links.Add(ExportConstants.PartLink, new List<ExportLink>());
        // Both link lists must exist before ReadFromXml or CollectLinks index into them, or the
        // dictionary lookup throws.
        Links.Add(ExportConstants.ReferenceModelLink, new List<ExportLink>());

        // Both start false, so no project field is queued or committed until a key is assigned or
        // a caller sets a flag.
        descriptionModified = false;
        numberModified = false;
    }

    #endregion

    #region Properties

    /// <summary>
    /// The model parts, if they exist.
    /// </summary>
    public List<AssemblyNode> Parts
    {
        get { return parts; }
        set { parts = value; }
    }

    /// <summary>
    /// Description of the Model
    /// </summary>
    public string Description
    {
        get { return description; }
        set { description = value; }
    }

    /// <summary>
    /// Whether the Description has changed.
    /// </summary>
    public bool DescriptionModified
    {
        get { return descriptionModified; }
        set { descriptionModified = value; }
    }

    /// <summary>
    /// The drawings of this model
    /// </summary>
    public List<DrawingExport> Drawings
    {
        get { return drawings; }
        set { drawings = value; }
    }

    /// <summary>
    /// The model for this object
    /// </summary>
    public Model TeklaModel
    {
        get { return model; }
        set
        {
            model = value;
            if (model != null)
            {
                // A beam handle with a fixed identifier carries the model's unique-id user
                // property; SaveToModel and ExportFiles write the key back through the same
                // handle.
                Beam handle = new Beam();
                handle.Identifier.ID = 7;

                // The key starts empty; an empty Id later makes SaveToModel and ExportFiles
                // request a new key from the filter.
                string key = string.Empty;
                handle.GetUserProperty(GlobalParameters.PropertyNameUniqueId, ref key);
                this.Id = key;

                this.Name = model.GetInfo().ModelName;
                ProjectInfo info = model.GetProjectInfo();
                this.Description = info.Description;
                // Loading these values does not set the modified flags, so they count as
                // unchanged.
                this.ProjectNumber = info.ProjectNumber;
            }
            else
            {
                this.Id = string.Empty;
                this.Name = string.Empty;
                this.Description = string.Empty;
                this.ProjectNumber = string.Empty;
            }
        }
    }

    public string ProjectNumber
    {
        get { return projectNumber; }
        set { projectNumber = value; }
    }

    /// <summary>
    /// Whether the Project Number has changed.
    /// </summary>
    public bool NumberModified
    {
        get { return numberModified; }
        set { numberModified = value; }
    }

    /// <summary>
    /// The reference models for this object
    /// </summary>
    public List<ReferenceModelItem> ReferenceModels
    {
        get { return referenceModels; }
        set { referenceModels = value; }
    }

    #endregion

    #region function implementations

    /// <summary>
    /// Function which fills all the information to this class from an XMLNode
    /// </summary>
    public static ModelExport ReadFromXml(XmlNode node, Model model, String modelKey, ExportImportSettings settings, ConfigSection config)
    {
        //Create main object      
        ModelExport modelExport = new ModelExport(model, settings);

        // These attributes overwrite whatever the constructor's TeklaModel setter loaded from the
        // live model.
        modelExport.Id = node.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value;

        modelExport.Name = node.Attributes[GlobalParameters.XMLAttributeNameName].Value;
        modelExport.ProjectNumber = node.Attributes[GlobalParameters.XMLAttributeNameProjectNumberC].Value;
        modelExport.Description = node.Attributes[GlobalParameters.XMLAttributeNameDescription].Value;

        // Children are read only when modelKey is empty (any model) or equals this node's id.
        // Otherwise the result carries just the header attributes and empty lists.
        if (modelKey == string.Empty || modelKey == modelExport.Id)
        {

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == GlobalParameters.XMLElementNameElementObjects)
                {
                    // Only the wrapper's first child is parsed; the wrapper's own unique-id
                    // attribute becomes the stored key of the link.
                    AssemblyNode elementPart = AssemblyNode.FromXml(child.FirstChild, settings, config);
                    // A part without an identifier is dropped together with its link, which keeps
                    // Parts and the part links aligned by index.
                    if (elementPart.HasIdentifier())
                    {
                        modelExport.Parts.Add(elementPart);
                        ExportLink link = new ExportLink(elementPart, modelExport, ExportConstants.PartLink, child.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value);
                        modelExport.Links[ExportConstants.PartLink].Add(link);
                    }
                }
                else if (child.Name == GlobalParameters.XMLElementNameReferenceModel)
                {
                    ReferenceModelItem refMod = ReferenceModelItem.ReadReferenceModel(child.FirstChild, settings);
                    if (refMod.HasIdentifier())
                    {
                        modelExport.ReferenceModels.Add(refMod);
                        ExportLink link = new ExportLink(refMod, modelExport, ExportConstants.ReferenceModelLink, child.Attributes[GlobalParameters.XMLAttributeNameUniqueId].Value);
                        modelExport.Links[ExportConstants.ReferenceModelLink].Add(link);
                    }
                }
                else if (child.Name == GlobalParameters.XMLAttributeNamePropertyC)
                {
                    // Merges into Parameters by name, so a repeated property updates the earlier
                    // entry instead of adding a second one.
                    ObjectProperty.ReadProperty(child, modelExport);
                }
                else if (child.Name == GlobalParameters.XMLElementNameDrawings)
                {
                    // Drawings get the whole element rather than its first child, and unlike parts
                    // they get no link.
                    DrawingExport drawing = DrawingExport.FromXml(child, settings);
                    if (drawing.HasIdentifier())
                    {
                        modelExport.Drawings.Add(drawing);
                    }
                }
            }
        }

        return modelExport;
    }

    /// <summary>
    /// Builds the links of all the parts and reference models.
    /// </summary>
    public void CollectLinks()
    {
        // Links made here carry no stored key; they are appended after any links ReadFromXml
        // already added.
        foreach (AssemblyNode part in parts)
        {
            part.BuildLinks();
            Links[ExportConstants.PartLink].Add(new ExportLink(part, this, ExportConstants.PartLink));
        }
        foreach (ReferenceModelItem reference in referenceModels)
        {
            reference.LinkChildren();
            Links[ExportConstants.ReferenceModelLink].Add(new ExportLink(reference, this, ExportConstants.ReferenceModelLink));
        }
    }

    /// <summary>
    /// Writes the model information, the parts and the reference models to the exporters.
    /// </summary>
    public void SaveToModel(Dictionary<string, ExcelExporter> exporters, ExportFilter filter, BackgroundWorker worker)
    {
        ModelInfo mInfo = model.GetInfo();

        // An unchanged model that already has a key just adds a row (key, model name, number,
        // description), saves and writes the model-info report.
        if (Id != string.Empty && !IsChanged)
        {
            ExcelExporter exporter = exporters[GlobalParameters.HarmonyRowTypeName];
            exporter.AppendRow(new string[] { Id, mInfo.ModelName, ProjectNumber, Description });
            exporter.SaveWorkbook();
            FileTarget target = ExportConstants.FileTargets[ExportConstants.TemplateKind.ModelInfo];
            exporter.WriteReport(filter, target);
        }
        else
        {
            // The workbook is still saved, but no model row is added on this path.
            exporters[GlobalParameters.HarmonyRowTypeName].SaveWorkbook();
            if (Id == string.Empty)
            {
                // A newly granted key is stamped on the handle object, and both flags are set so
                // the number and description follow as updates for the new key. The name update is
                // queued whether or not a key came back.
                Id = filter.RequestKey(GlobalParameters.ModelTypeName);
                if (Id != string.Empty)
                {
                    Beam projectObject = new Beam();
                    projectObject.Identifier.ID = 7;
                    projectObject.SetUserProperty(GlobalParameters.PropertyNameUniqueId, Id);
                    numberModified = true;
                    descriptionModified = true;
                }
                filter.AddPropertyUpdate(Id, GlobalParameters.XMLAttributeNameName, mInfo.ModelName);
            }
            if (numberModified)
            {
                filter.AddPropertyUpdate(Id, GlobalParameters.PropertyNameProjectNumber, ProjectNumber);
            }
            if (descriptionModified)
            {
                filter.AddPropertyUpdate(Id, GlobalParameters.XMLAttributeNameDescription, Description);
            }
        }

        // Parts already done only report one progress step. If a part's save is unsuccessful and
        // its link has no result yet, the link resolves its value through the filter.
        for (int i = 0; i < parts.Count; i++)
        {
            AssemblyNode part = parts[i];
            ExportLink link = Links[ExportConstants.PartLink][i];
            if (!part.AllDone())
            {
                part.Save(exporters, this, worker, filter);
                if (!part.IsSuccessful && link.ResultValue == string.Empty)
                {
                    link.ResolveValue(filter);
                }
            }
            else
            {
                worker.ReportProgress(1);
            }
        }

        // Each reference model adds one step here on top of the steps its WriteToModel reports per
        // child object.
        for (int j = 0; j < referenceModels.Count; j++)
        {
            referenceModels[j].WriteToModel(exporters, this, worker);
            worker.ReportProgress(1);
        }

        // One final step for the model itself.
        worker.ReportProgress(1);
    }

    /// <summary>
    /// Writes the model information and the drawings to the exporters and prepares the drawing files for upload.
    /// </summary>
    public void ExportFiles(Dictionary<string, ExcelExporter> exporters, ExportFilter filter, Dictionary<string, List<ModelObject>> modelObjects)
    {
        ModelInfo mInfo = model.GetInfo();

        if (Id != string.Empty && !IsChanged)
        {
            ExcelExporter exporter = exporters[GlobalParameters.HarmonyRowTypeName];
            exporter.AppendRow(new string[] { Id, mInfo.ModelName, ProjectNumber, Description });
            exporter.SaveWorkbook();
            FileTarget target = ExportConstants.FileTargets[ExportConstants.TemplateKind.ModelInfo];
            exporter.WriteReport(filter, target);
        }
        else
        {
            exporters[GlobalParameters.HarmonyRowTypeName].SaveWorkbook();
            // In this branch Id is empty or IsChanged holds, so !IsChanged is only true when Id is
            // empty; in effect a key is requested only for a model without one.
            if (Id == string.Empty || !IsChanged)
            {
                Id = filter.RequestKey(GlobalParameters.ModelTypeName);
                if (Id != string.Empty)
                {
                    Beam projectObject = new Beam();
                    projectObject.Identifier.ID = 7;
                    projectObject.SetUserProperty(GlobalParameters.PropertyNameUniqueId, Id);
                    numberModified = true;
                    descriptionModified = true;
                }
                filter.AddPropertyUpdate(Id, GlobalParameters.XMLAttributeNameName, mInfo.ModelName);
            }
            if (numberModified)
            {
                filter.AddPropertyUpdate(Id, GlobalParameters.PropertyNameProjectNumber, ProjectNumber);
            }
            if (descriptionModified)
            {
                filter.AddPropertyUpdate(Id, GlobalParameters.XMLAttributeNameDescription, Description);
            }
        }

        // Drawing files are taken from an export folder and placed in an upload folder, both under
        // the user's local application data path.
        string sourceDirectory = Path.Combine(Application.LocalUserAppDataPath, GlobalParameters.DrawingExportDirectoryName);
        string uploadDirectory = Path.Combine(Application.LocalUserAppDataPath, GlobalParameters.DrawingUploadDirectoryName);

        foreach (DrawingExport drawing in drawings)
        {
            // A drawing with no items is skipped completely, including the handling of removed
            // items.
            if (drawing.Items.Count > 0)
            {
                if (drawing.Name == string.Empty)
                {
                    drawing.Name = GlobalParameters.XMLElementNameDrawings;
                }
                // Objects are collected before the items are walked, and every row uses the
                // drawing's Id, Name and Description.
                drawing.CollectObjects(exporters, model, modelObjects);

                foreach (ExportItem item in drawing.Items)
                {
                    if (item.State != ExportItem.ItemState.Removed)
                    {
                        // Items without an id get a fresh GUID, so every row written below carries
                        // an item key.
                        if (item.Id == string.Empty)
                        {
                            item.Id = Guid.NewGuid().ToString();
                        }

                        // For upload, the path has its separators swapped and the item name fills
                        // both name columns. The file is copied only when the upload folder lacks
                        // it, so an existing copy is never overwritten.
                        if (ExportSettings.DrawingKeepLocal != ExportImportSettings.DrawingUploadMethod.KeepLocalCopyWithoutUpload)
                        {
                            string path = item.PathField.Value.Replace(GlobalParameters.PathSeparatorFrom, GlobalParameters.PathSeparatorTo);
                            exporters[GlobalParameters.HarmonyRowTypeDrawing].AppendRow(new string[] { drawing.Id, drawing.Name, drawing.Description, Id, item.Id, item.SourceField, item.KeyField, item.Name, item.Name, path });

                            string uploadFile = Path.Combine(uploadDirectory, item.Name);
                            if (!File.Exists(uploadFile))
                            {
                                File.Copy(Path.Combine(sourceDirectory, item.Name), uploadFile);
                            }
                        }
                        else
                        {
                            // Keep-local rows leave the upload name empty and point at the local
                            // path with the local prefix; no file is copied.
                            exporters[GlobalParameters.HarmonyRowTypeDrawing].AppendRow(new string[] { drawing.Id, drawing.Name, drawing.Description, Id, item.Id, item.SourceField, item.KeyField, string.Empty, item.Name, GlobalParameters.LocalFilePrefix + item.PathField.Value });
                        }
                    }
                    else
                    {
                        // A removed item's relation is searched under the item link first, then
                        // under the drawing link. It is deleted only if one is found; otherwise
                        // nothing happens.
                        string relationKey = filter.FindRelationKey(ExportConstants.DrawingItemLink, drawing.Id, item.Id);
                        if (relationKey == string.Empty)
                        {
                            relationKey = filter.FindRelationKey(ExportConstants.DrawingLink, drawing.Id, item.Id);
                        }
                        if (relationKey != string.Empty)
                        {
                            filter.DeleteObject(relationKey);
                            filter.RemoveRelation(ExportConstants.DrawingRemovedLink, drawing.Id, item.Id);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Commits the project information, the parts and the reference models to the model.
    /// </summary>
    public void CommitToModel(BackgroundWorker worker)
    {
        // Without a live model, this method only reports its final progress step.
        if (model != null)
        {
            // The project info is fetched and modified only when a flag is set, and only the
            // flagged fields are overwritten.
            if (numberModified || descriptionModified)
            {
                ProjectInfo pInfo = model.GetProjectInfo();
                if (numberModified)
                {
                    pInfo.ProjectNumber = ProjectNumber;
                }
                if (descriptionModified)
                {
                    pInfo.Description = Description;
                }
                pInfo.Modify();
            }

            foreach (AssemblyNode part in parts)
            {
                if (!part.AllDone())
                {
                    part.Commit(worker);
                }
                else
                {
                    worker.ReportProgress(1);
                }
            }

            foreach (ReferenceModelItem reference in referenceModels)
            {
                reference.CommitObjects(worker);
            }

            // Runs after every part and reference model has been processed, so all their changes
            // go into this one commit.
            model.CommitChanges();
        }

        // Reported whether or not a model was present.
        worker.ReportProgress(1);
    }

    public override string ToString()
    {
        // Returns the type name constant, not the model name.
        return GlobalParameters.ModelTypeName;
    }

    #endregion

    #region public functions

    /// <summary>
    /// Gets a list of all objects, including the reference model objects.
    /// </summary>
    /// <returns>Returns the object list.</returns>
    public List<ModelNodeBase> GetAllObjects()
    {
        // Starts with the top-level parts; each part then adds its nodes and each reference model
        // adds itself and its children. The model itself is not in the list.
        List<ModelNodeBase> allObjects = new List<ModelNodeBase>(parts);
        foreach (AssemblyNode part in parts)
        {
            part.CollectNodes(ref allObjects);
        }
        foreach (ReferenceModelItem reference in referenceModels)
        {
            reference.CollectObjects(ref allObjects);
        }
        return allObjects;
    }

    /// <summary>
    /// Gets a dictionary of all objects in the tree by their keys.
    /// </summary>
    /// <returns>Keys and objects</returns>
    public Dictionary<string, ModelNodeBase> GetObjectsByKey()
    {
        // The capacity is only a starting size. ReferenceModelItem.CollectByKey uses
        // Dictionary.Add, so two reference models with the same Id, including two empty ones, make
        // it throw.
        Dictionary<string, ModelNodeBase> objects = new Dictionary<string, ModelNodeBase>(parts.Count + referenceModels.Count);
        foreach (AssemblyNode part in parts)
        {
            part.IndexByKey(ref objects);
        }
        foreach (ReferenceModelItem reference in referenceModels)
        {
            reference.CollectByKey(ref objects);
        }
        return objects;
    }

    /// <summary>
    /// Gets all the links in the tree.
    /// </summary>
    /// <returns>Returns the link list.</returns>
    public List<ExportLink> GetAllLinks()
    {
        // The model's own link lists come first, then each part's and each reference model's
        // links; reference models leave out their user-attribute links.
        List<ExportLink> allLinks = new List<ExportLink>();
        foreach (List<ExportLink> list in Links.Values)
        {
            allLinks.AddRange(list);
        }
        foreach (AssemblyNode part in parts)
        {
            part.CollectLinks(ref allLinks);
        }
        foreach (ReferenceModelItem reference in referenceModels)
        {
            reference.CollectLinks(ref allLinks);
        }
        return allLinks;
    }

    #endregion
}
