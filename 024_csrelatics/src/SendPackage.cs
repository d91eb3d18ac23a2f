/*
 * Models a send package: a named list of export items, a send option and an optional report group.
 * ReadFromXml rebuilds packages from XML and adds only those with an identifier to the caller's
 * list. FillFromIndices and FillFromGroups fill a package from the current settings. WriteRecords
 * writes one package row plus one row per item to the exporters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using cs_relatics;

internal class SendPackage : ModelNodeBase
{
    #region Private Fields
    private List<ExportItem> _items;
    private ExportImportSettings.SendOptions _sendOption;
    private ReportGroup _group;
    #endregion

    #region Properties

    public List<ExportItem> Items
    {
        set
        {
            _items = value;
        }
        get
        {
            return _items;
        }
    }

    public ExportImportSettings.SendOptions SendOption
    {
        get { return _sendOption; }
        set { _sendOption = value; }
    }

    public ReportGroup Group
    {
        get { return _group; }
        set { _group = value; }
    }
    #endregion

    #region Constructor
    public SendPackage(ExportImportSettings Settings)
        : base(Settings)
    {
        Items = new List<ExportItem>();
        Group = null;
        SendOption = ExportImportSettings.SendOptions.Mail;
    }
    #endregion

    /// <summary>
    /// A group child is kept only if it has an identifier; other children are read as properties.
    /// When the package has an identifier, a group from groups that compares equal with == replaces
    /// the parsed one before the package is added.
    /// </summary>
    public static void ReadFromXml(XmlNode PackageNode, ExportImportSettings Settings, List<ReportGroup> groups, List<SendPackage> packages)
    {
        SendPackage myPackage = new SendPackage(Settings);

        myPackage.Id = PackageNode.Attributes[PayloadLoader.GetCachedString(22711)].Value;

        #region Prop parsing
        myPackage.Name = PackageNode.Attributes[PayloadLoader.GetCachedString(22704)].Value;

        foreach (XmlNode subNode in PackageNode.ChildNodes)
        {
            if (subNode.Name == PayloadLoader.GetCachedString(22848))
            {
                ReportGroup readGroup = ReportGroup.ReadGroup(subNode, Settings);
                if (readGroup.HasIdentifier())
                    myPackage.Group = readGroup;
            }
            else
            {
                ObjectProperty.ReadProperty(subNode, myPackage);
            }
        }
        #endregion

        if (myPackage.HasIdentifier())
        {
            foreach (ReportGroup knownGroup in groups)
                if (knownGroup == myPackage.Group)
                {
                    myPackage.Group = knownGroup;
                    break;
                }

            packages.Add(myPackage);
        }
    }

    /// <summary>
    /// A fresh GUID is assigned unless the package is changed and already has an Id. Items are
    /// appended, not replaced, and an index missing from itemsByIndex throws KeyNotFoundException.
    /// </summary>
    public void FillFromIndices(Dictionary<int, ExportItem> itemsByIndex, List<int> IndexPackageDwgToSend)
    {
        #region use Settings
        if (!IsChanged || this.Id == string.Empty)
        {
            this.Id = Guid.NewGuid().ToString();
        }
        Name = ExportSettings.PackageName;
        SendOption = ExportSettings.SendOption;
        #endregion

        foreach (int i in IndexPackageDwgToSend)
            Items.Add(itemsByIndex[i]);
    }


    /// <summary>
    /// Uses the same Id rule as FillFromIndices but with the drawing package settings, and appends
    /// every item not yet Exported from every drawing.
    /// </summary>
    public void FillFromGroups(List<DrawingExport> drawingList)
    {

        #region use Settings
        if (!IsChanged || this.Id == string.Empty)
        {
            this.Id = Guid.NewGuid().ToString();
        }

        //Name
        Name = ExportSettings.DrawingPackageName;

        //Sending method
        SendOption = ExportSettings.DrawingPackageMethod;
        #endregion

        //Files
        foreach (DrawingExport myDrawing in drawingList)
            foreach (ExportItem myItem in myDrawing.Items)
                if (myItem.State != ExportItem.ItemState.Exported)
                    Items.Add(myItem);
    }


    /// <summary>
    /// The send method text defaults to one cached string and is swapped for the Mail or Upload
    /// value. An empty Name gets the label ToString returns. The package row's last column holds
    /// the group Id, or is empty without a group.
    /// </summary>
    public void WriteRecords(Dictionary<string, ExcelExporter> exporters, ModelExport modelExport)
    {
        //Sending method
        string sendMethod = PayloadLoader.GetCachedString(23493);
        if (SendOption == ExportImportSettings.SendOptions.Mail)
            sendMethod = PayloadLoader.GetCachedString(23488);
        else if (SendOption == ExportImportSettings.SendOptions.Upload)
            sendMethod = PayloadLoader.GetCachedString(23516);

        //Name
        if (Name == string.Empty)
            Name = PayloadLoader.GetCachedString(19666);

        if (Group != null)
        {
            exporters[PayloadLoader.GetCachedString(23535)].AppendRow(new string[]
            {
                modelExport.Id,
                Name,
                Id,
                DateTime.Now.ToString(PayloadLoader.GetCachedString(23522)),
                sendMethod,
                Group.Id
            });
        }
        else
        {
            exporters[PayloadLoader.GetCachedString(23535)].AppendRow(new string[]
            {
                modelExport.Id,
                Name,
                Id,
                DateTime.Now.ToString(PayloadLoader.GetCachedString(23522)),
                sendMethod,
                string.Empty
            });
        }

        #region Files

        // Items without an Id get a new GUID here, so each link row pairs this package's Id with a
        // non-empty item Id.
        foreach (ExportItem myFile in Items)
        {
            if (myFile.Id == string.Empty)
            {
                myFile.Id = Guid.NewGuid().ToString();
            }
            exporters[PayloadLoader.GetCachedString(23543)].AppendRow(new string[] { Id, myFile.Id });
        }
        #endregion
    }

    public override string ToString()
    {
        return PayloadLoader.GetCachedString(19666);
    }
}
