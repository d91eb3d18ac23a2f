/*
 * Represents a report group node with three named parameters, built from an XML node by reading
 * its Id and Name attributes and passing each child to ObjectProperty.ReadProperty.
 */
using System.Xml;
using cs_relatics;

internal class ReportGroup : ModelNodeBase
{
    #region Constructor
    /// <summary>
    /// Each parameter is keyed by the same cached string that names it, so lookups by property name
    /// find it.
    /// </summary>
    public ReportGroup(ExportImportSettings myset) : base(myset)
    {
        Parameters.Add(PayloadLoader.GetCachedString(23488), new ObjectProperty(PayloadLoader.GetCachedString(23488)));
        Parameters.Add(PayloadLoader.GetCachedString(23056), new ObjectProperty(PayloadLoader.GetCachedString(23056)));
        Parameters.Add(PayloadLoader.GetCachedString(23516), new ObjectProperty(PayloadLoader.GetCachedString(23516)));
    }
    #endregion

    public static ReportGroup ReadGroup(XmlNode GroupNode, ExportImportSettings settings)
    {
        ReportGroup mygroup = new ReportGroup(settings);

        ReportGroup rValue = mygroup;

        rValue.Id = GroupNode.Attributes[PayloadLoader.GetCachedString(22711)].Value;
        mygroup.Name = GroupNode.Attributes[PayloadLoader.GetCachedString(22704)].Value;

        #region Prop parsing
        foreach (XmlNode subNode in GroupNode.ChildNodes)
        {
            ObjectProperty.ReadProperty(subNode, mygroup);
        }
        #endregion

        return mygroup;
    }
}
