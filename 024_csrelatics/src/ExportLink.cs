/// <summary>
/// Pairs a source node with a target node under a relation name and keeps in ResultValue the key an
/// ExportFilter holds for that pair. ResolveValue asks the filter for that key using the relation
/// and both node Ids. ReleaseValue deletes the key through the filter, so only a link that was
/// resolved or built with a reference has anything to release.
/// </summary>
internal class ExportLink
{
  private string Relation;
  private ModelNodeBase mEmisor;
  private ModelNodeBase mReceptor;
  private string mResultValue;

  public ExportLink(ModelNodeBase pEmisor, ModelNodeBase pReceptor, string pRelation)
  {
    ResultValue = string.Empty;

    SourceItem = pEmisor;
    TargetItem = pReceptor;

    Relation = pRelation;
  }

  public ExportLink(ModelNodeBase pEmisor, ModelNodeBase pReceptor, string pRelation, string pReference):this(pEmisor, pReceptor, pRelation)
  {
    ResultValue = pReference;
  }

  public ModelNodeBase SourceItem
  {
    get
    {
      return mEmisor;
    }
    set
    {
      mEmisor = value;
    }
  }

  public ModelNodeBase TargetItem
  {
    get
    {
      return mReceptor;
    }
    set
    {
      mReceptor = value;
    }
  }

  public string ResultValue
  {
    get
    {
      return mResultValue;
    }
    set
    {
      mResultValue = value;
    }
  }

  public bool ResolveValue(ExportFilter oFiltro)
  {
    bool bOk = true;

    // With either Id empty, no lookup happens and true is returned; otherwise an empty key from
    // the filter counts as failure.
    if ((SourceItem.Id != string.Empty) && (TargetItem.Id != string.Empty))
    {
      ResultValue = oFiltro.FindRelationKey(Relation, SourceItem.Id, TargetItem.Id);

      bOk = (ResultValue != string.Empty);
    }

    return bOk;
  }

  public bool ReleaseValue(ExportFilter oFiltro)
  {
    bool bOk = true;

    if (ResultValue != string.Empty)
    {
      bOk = oFiltro.DeleteObject(ResultValue);

      // A failed delete keeps the key, so the link can be released again later.
      if (bOk)
      {
        ResultValue = string.Empty;
      }
    }

    return bOk;
  }
}
