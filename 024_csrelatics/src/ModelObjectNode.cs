/*
 * Ties one reference model object to the export: its MS_GUID user property becomes Id and its
 * model GUID becomes the ObjectLink parameter. A node is filled either by setting ReferencedObject
 * on a live object or by FromXml, which also builds one attribute link per valid part. WriteRows
 * emits the node's own row and then each part's row with this node as parent. Register and
 * CollectLinks hand the node and its non-attribute links to shared collections.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;

using Tekla.Structures.Model;

using cs_relatics;

/// <summary>
/// Node for one reference model object: carries its stored MS_GUID as Id, the model GUID as
/// ObjectLink, and its linked parts as user attributes under the ModelObjectAttributeLink list.
/// </summary>
internal class ModelObjectNode : ModelNodeBase
{
  private ReferenceModelObject mEmisor;
  private ObjectProperty mObjectLink;

  public ModelObjectNode(ExportImportSettings oConfiguracion) : base(oConfiguracion)
  {
    ObjectLink = new ObjectProperty(PayloadLoader.GetCachedString(22703));
    Parameters.Add(ObjectLink.Name, ObjectLink);
    // The ModelObjectAttributeLink list must exist before FromXml or QueueChildren add to it, and CollectLinks relies
    // on this key to skip it.
    Links.Add(ExportConstants.ModelObjectAttributeLink, new List<ExportLink>());
  }

  public ReferenceModelObject ReferencedObject
  {
    get
    { 
        return mEmisor;
    }
    set
    {
        mEmisor = value;
        // A non-null object is selected, then its stored MS_GUID, its model GUID, its identity
        // name and its user attributes are read in turn; null clears all of these.
        if (mEmisor != null)
        {
          mEmisor.Select();
          string sGuid = string.Empty;
          mEmisor.GetUserProperty("MS_GUID", ref sGuid);
          Id = sGuid;

          ObjectLink.Value = mEmisor.Identifier.GUID.ToString();

          // The throw comes after Id and ObjectLink are already set, so the node keeps them while
          // Name and the user attributes stay as they were.
          if ((ObjectLink.Value == string.Empty) || (ObjectLink.Value == "-1"))
          {
              throw new Exception("ModelObject does not have a valid GUID.");
          }

          Name = ReportPropertyReader.GetStringProperty(mEmisor, ReportPropertyReader.PropertyGroup.Identity);

          if (Name == string.Empty)
          {
              Name = PayloadLoader.GetCachedString(23031);
          }

          LoadUserAttributes(mEmisor);
        }
        else
        {
          ObjectLink.Value = string.Empty;
          Id = string.Empty;
          Name = string.Empty;

          UserAttributes.Clear();
        }
    }
  }

  public ObjectProperty ObjectLink
  {
      get
      {
          return mObjectLink;
      }
      protected set
      {
          mObjectLink = value;
      }
  }

  public static ModelObjectNode FromXml(XmlNode basenode, ExportImportSettings oConfiguracion)
  {
      ModelObjectNode Emisor = new ModelObjectNode(oConfiguracion);

      Emisor.Id   = basenode.Attributes["GUID_XML"].Value;        
      Emisor.Name = basenode.Attributes[PayloadLoader.GetCachedString(22704)].Value;

      ExportPart Asociado;
      ExportLink Receptor;

      foreach (XmlNode node in basenode.ChildNodes)
      {
          if ((node.Name == PayloadLoader.GetCachedString(23390)))
          {
            // Only the first child of a matching node is read as a part; parts without a name or
            // valid keys are dropped, and a kept part's link takes its key from the wrapping
            // node's GUID_XML.
            Asociado = ExportPart.FromXml(node.FirstChild, oConfiguracion);
            if (Asociado.HasIdentifier())
            {
              Emisor.UserAttributes.Add(Asociado.Name, Asociado);

              Receptor = new ExportLink(Asociado, Emisor, ExportConstants.ModelObjectAttributeLink, node.Attributes["GUID_XML"].Value);
              Emisor.Links[ExportConstants.ModelObjectAttributeLink].Add(Receptor);
            }
          }
          else if ((node.Name == PayloadLoader.GetCachedString(23381)))
          {
              ObjectProperty.ReadProperty(node, Emisor);
          }
      }
      return Emisor;
  }

  public override void SetModelObject(ModelObject dd)
  {
      // Unlike the ReferencedObject setter, this only stores the reference: Id, Name and
      // ObjectLink are left as they are, and an object that is not a ReferenceModelObject stores
      // null.
      mEmisor = dd as ReferenceModelObject;
  }

  public void QueueChildren()
  {
    // The queued links carry an empty ResultValue, so a later ResolveValue must fill them; each
    // call adds one more link per part.
    foreach (ExportPart oAsociado in UserAttributes.Values)
    {
      Links[ExportConstants.ModelObjectAttributeLink].Add(new ExportLink(oAsociado, this, ExportConstants.ModelObjectAttributeLink));
    }
  }

  public void WriteRows(Dictionary<string, ExcelExporter> exporters, ReferenceModelItem referenceItem)
  {
      if (IsSuccessful)
      {
          // A newly made Id is also written to the object as MS_GUID, which the ReferencedObject
          // setter reads back as Id.
          if (Id == string.Empty)
          {
              Id = Guid.NewGuid().ToString();
              mEmisor.SetUserProperty("MS_GUID", Id);
          }

          ExcelExporter exporter = exporters[PayloadLoader.GetCachedString(21540)];
          string[] row = new string[4];
          row[0] = Id;
          row[1] = Name;
          row[2] = (string)ObjectLink;
          row[3] = referenceItem.Id;
          exporter.AppendRow(row);
      }

      // Parts are written even when this node's own row is skipped, but a part writes only while
      // this node's Id is non-empty.
      foreach (ExportPart oAsociado in UserAttributes.Values)
      {
          oAsociado.WriteRows(exporters, this);
      }
  }

  public void Register(Dictionary<string, ModelNodeBase> nodes)
  {
      // Dictionary.Add throws on a duplicate or null Id.
      nodes.Add(Id, this);
  }

  public void CollectLinks(ref List<ExportLink> links)
  {
      foreach (string key in Links.Keys)
      {
          if (key != ExportConstants.ModelObjectAttributeLink)
          {
              links.AddRange(Links[key]);
          }
      }
  }

  public override ModelObject GetModelObject()
  {
      return mEmisor;
  }

  public void ProcessAndReport(BackgroundWorker bWorker)
  {
      ReferenceModelObject oMo = mEmisor;
      if (oMo != null)
      {
          WriteUserAttributes(mEmisor);
      }
      bWorker.ReportProgress(1);
  }

  public override string ToString()
  {
      return PayloadLoader.GetCachedString(23031);
  }
}
