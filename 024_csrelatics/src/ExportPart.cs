/*
 * Holds one part tied to a parent node: an Id, a name and two key properties, each key created
 * with its own cached name. FromXml builds a part from the node's attributes and hands the
 * matching child nodes to ObjectProperty.ReadLinkProperty to fill the keys. WriteRows appends a
 * five-column row (Id, name, both keys, parent Id) to one exporter, while ApplyChanges gives the
 * Id back to the filter and empties it.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using cs_relatics;

internal class ExportPart : ModelNodeBase
{
  private ObjectProperty mPrimaryKey;
  private ObjectProperty mSecondaryKey;

  public ExportPart(ExportImportSettings oConfiguracion):base(oConfiguracion)
  {
    Name = string.Empty;
    SecondaryKey = new ObjectProperty(PayloadLoader.GetCachedString(21583));
    PrimaryKey = new ObjectProperty(PayloadLoader.GetCachedString(23122));
    Id = string.Empty;
  }

  public ObjectProperty PrimaryKey
  {
    get
    {
      return mPrimaryKey;
    }
    set
    {
      mPrimaryKey = value;
    }
  }

  public ObjectProperty SecondaryKey
  {
    get
    {
      return mSecondaryKey;
    }
    set
    {
      mSecondaryKey = value;
    }
  }

  public static ExportPart FromXml(XmlNode basenode, ExportImportSettings oConfiguracion)
  {
    ExportPart oPart = new ExportPart(oConfiguracion);

    // Both attributes must be present; a missing one makes the indexer return null and reading
    // Value then throws.
    oPart.Id   = basenode.Attributes["GUID_XML"].Value;
    oPart.Name = basenode.Attributes[PayloadLoader.GetCachedString(22704)].Value;

    foreach (XmlNode node in basenode.ChildNodes)
    {
      if (node.Name == PayloadLoader.GetCachedString(23381))
      {
        ObjectProperty.ReadLinkProperty(node, oPart);
      }
    }
    return oPart;
  }

  public override bool ApplyChanges(ExportFilter oFiltro)
  {
    bool bOk = true;

    if (Id != string.Empty)
    {
      bOk = oFiltro.ReleaseId(Id);

      // The Id is emptied even when ReleaseId fails.
      Id = string.Empty;
    }

    return bOk;
  }

  public void WriteRows(Dictionary<string, ExcelExporter> exporters, ModelNodeBase parent)
  {
    // A row is written only for a new part or one with a changed key, and only once the parent has
    // an Id; otherwise the part keeps an empty Id and is skipped.
    if ((Id == string.Empty) || PrimaryKey.IsModified || SecondaryKey.IsModified)
    {
      if (parent.Id != string.Empty)
      {
        if (Id == string.Empty)
        {
          Id = Guid.NewGuid().ToString();
        }

        ExcelExporter exporter = exporters[PayloadLoader.GetCachedString(21705)];
        string[] row = new string[5];
        row[0] = Id;
        row[1] = Name;
        row[2] = (string)PrimaryKey;
        row[3] = (string)SecondaryKey;
        row[4] = parent.Id;
        exporter.AppendRow(row);
      }
    }
  }

  public override bool HasIdentifier()
  {
    if ((Name != string.Empty) && PrimaryKey.IsValid())
    {
      return SecondaryKey.IsValid();
    }

    return false;
  }

  public override string ToString()
  {
    return PayloadLoader.GetCachedString(24227);
  }
}
