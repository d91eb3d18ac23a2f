/*
 * Keeps a Tekla model and a Relatics workspace in step through one shared ExportFilter client.
 * Background threads fill the remote-side state: the model scan sets relaticsModel, the group scan
 * fills groups, and the package scan fills packages. The Tekla-side scans build scannedModel from
 * parts or from selected drawings. The Show, Compare and Export methods first join those threads,
 * then match objects, links and drawings pairwise. They write the resulting rows into Excel
 * workbooks through ExcelExporter and upload each table with its template, or they commit the
 * remote model into Tekla. Login must run first, because every remote scan returns early while
 * IsConnected is false. Form updates go through form.Invoke, because this work runs off the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Linq;

using Ionic.Zip;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;

using CS_Relatics_Export_Import_ML045;

class RelaticsSync
{
    /// <summary>
    /// Chooses which query and scan a Start call runs. Default runs the model query and the part
    /// scan. Explicit runs the detail query and the drawing scan. Skip makes StartRelaticsScan run
    /// the compare query synchronously, and makes StartTeklaScan do nothing, so the previous
    /// scannedModel stays in place.
    /// </summary>
    public enum ScanMode
    {
        Default = 0,
        Skip = 1,
        Explicit = 2,
    }

    /// <summary>
    /// Filled only by ScanTeklaDrawings. It groups model objects by the value of one report
    /// property, with at most one entry per GUID under each key. ExportModelToRelatics passes it to
    /// ExportFiles.
    /// </summary>
    private Dictionary<string, List<ModelObject>> modelObjectsByKey;
    /// <summary>
    /// ScanTeklaDrawings adds one entry per line of the drawing list file. ExportModelToRelatics
    /// hands the entries to CopyFilesToKeepPath.
    /// </summary>
    private List<ExportItem> exportItems;

    /// <summary>
    /// Maps the row index shown on the form to the item behind that row. ShowComparisonOnForm
    /// numbers the rows consecutively from 0, so the indices the form sends back to
    /// ExportDrawingsToRelatics resolve through this map.
    /// </summary>
    private Dictionary<int, ExportItem> listedItems;
    /// <summary>
    /// Set to false whenever a scan starts and set to true only at the end of ShowComparisonOnForm.
    /// ExportDrawingsToRelatics refuses to export while it is false, because listedItems and groups
    /// could then be stale or half-filled.
    /// </summary>
    private bool listsReady;

    /// <summary>
    /// Filled by ScanPackages. SendPackage.ReadFromXml receives groups, so a package scan reads
    /// whatever the last group scan left in groups.
    /// </summary>
    private List<SendPackage> packages;
    /// <summary>
    /// Filled by ScanGroups, in the same order in which ShowComparisonOnForm adds group names to
    /// the form. The groupIndices passed to ExportDrawingsToRelatics therefore index straight into
    /// this list.
    /// </summary>
    private List<ReportGroup> groups;
    /// <summary>
    /// The single connection object used for login, queries, value updates, releases and uploads.
    /// Every remote operation in this class goes through it.
    /// </summary>
    private ExportFilter client;
    /// <summary>
    /// Parsed from the settings query during Login and passed to ModelExport.ReadFromXml for every
    /// model node the remote scan reads.
    /// </summary>
    private ConfigSection configSection;

    /// <summary>
    /// The entry of relaticsModels whose Id equals the reference stored in the Tekla model. It
    /// stays null when the reference is empty or no entry matches, and every compare and export
    /// path checks for that.
    /// </summary>
    private ModelExport relaticsModel;
    private List<ModelExport> relaticsModels;
    /// <summary>
    /// Reused by the model, group and package scans. Each Start call replaces the field, so a
    /// caller must Join the running thread before starting the next scan, or the earlier thread can
    /// no longer be joined through this field.
    /// </summary>
    private Thread relaticsThread;

    /// <summary>
    /// Rebuilt from scratch by ScanTeklaParts or ScanTeklaDrawings. It stays null until one of them
    /// has run.
    /// </summary>
    private ModelExport scannedModel;
    private Thread teklaThread;
    private bool isConnected;

    /// <summary>
    /// Starts disconnected, with empty collections and no threads. Nothing is read from Tekla or
    /// the server until Login and the Start methods are called.
    /// </summary>
    public RelaticsSync()
    {
        client = new ExportFilter();
        relaticsModel = null;
        scannedModel = null;
        IsConnected = false;
        relaticsThread = null;
        teklaThread = null;
        groups = new List<ReportGroup>();
        packages = new List<SendPackage>();
        listedItems = new Dictionary<int, ExportItem>();
        listsReady = false;
        modelObjectsByKey = new Dictionary<string, List<ModelObject>>();
        exportItems = new List<ExportItem>();
        relaticsModels = new List<ModelExport>();
    }

    /// <summary>
    /// Only Login and RefreshConnection change this value. The remote scans and BuildRequestUrl
    /// test it before touching the server.
    /// </summary>
    public bool IsConnected
    {
        get { return isConnected; }
        protected set { isConnected = value; }
    }

    /// <summary>
    /// Returns an empty string when not connected or when the client yields an empty service
    /// address. Otherwise the client appends the three values one after another as named
    /// parameters, in this order: project, company, name.
    /// </summary>
    public string BuildRequestUrl(string projectCode, string companyCode, string projectName)
    {
        string result = string.Empty;

        if (IsConnected)
        {
            result = client.GetServiceAddress(PayloadLoader.GetCachedString(24117));
            if (result != string.Empty)
            {
                result = client.AddParameter(result, PayloadLoader.GetCachedString(22704), projectCode);
                result = client.AddParameter(result, PayloadLoader.GetCachedString(21852), companyCode);
                result = client.AddParameter(result, PayloadLoader.GetCachedString(21893), projectName);
            }
        }

        return result;
    }

    /// <summary>
    /// Default and Explicit run the remote scan on a new highest-priority thread and return at
    /// once. The caller must later Join the thread, which ShowComparisonOnForm and the Compare and
    /// Export methods do. Skip blocks the caller until the compare query has been read. It also
    /// leaves listsReady unchanged, since it does not replace the thread.
    /// </summary>
    public void StartRelaticsScan(Tekla.Structures.Model.Model teklaModel, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog, ScanMode scanMode)
    {
        if (scanMode != ScanMode.Skip)
        {
            listsReady = false;
            if (scanMode == ScanMode.Explicit)
            {
                FileTarget detailQuery = ExportConstants.Templates[ExportConstants.TemplateKind.ModelDetailQuery];
                relaticsThread = new Thread(new ThreadStart(() => this.ScanRelaticsModel(teklaModel, detailQuery, programSettings, relaticsLog)));
                relaticsThread.Name = PayloadLoader.GetCachedString(32164);
            }
            else if (scanMode == ScanMode.Default)
            {
                FileTarget configuration = ExportConstants.Templates[ExportConstants.TemplateKind.ModelQuery];
                relaticsThread = new Thread(new ThreadStart(() => this.ScanRelaticsModel(teklaModel, configuration, programSettings, relaticsLog)));
                relaticsThread.Name = PayloadLoader.GetCachedString(31819);
            }
            // Applies to the thread just created in whichever branch ran above. The scan lambda
            // captures the arguments, so they must stay valid until the thread finishes.
            relaticsThread.Priority = ThreadPriority.Highest;
            relaticsThread.Start();
        }
        else
        {
            FileTarget config = ExportConstants.Templates[ExportConstants.TemplateKind.ModelCompareQuery];
            ScanRelaticsModel(teklaModel, config, programSettings, relaticsLog);
        }
    }

    /// <summary>
    /// Reads the Tekla side on a new above-normal-priority thread. Explicit scans the selected
    /// drawings and Default scans the parts. The enumerator is consumed on that thread, so the
    /// caller must not use it again before the thread is joined. The BackgroundWorker receives one
    /// progress step per enumerated object.
    /// </summary>
    public void StartTeklaScan(Tekla.Structures.Model.Model teklaModel, BackgroundWorker bgdWorker, ModelObjectEnumerator teklaModelObjects, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog, ScanMode scanMode)
    {
        if (scanMode != ScanMode.Skip)
        {
            listsReady = false;
            if (scanMode == ScanMode.Explicit)
            {
                teklaThread = new Thread(new ThreadStart(() => this.ScanTeklaDrawings(teklaModel, bgdWorker, teklaModelObjects, programSettings, relaticsLog)));
                teklaThread.Name = PayloadLoader.GetCachedString(31831);
            }
            else if (scanMode == ScanMode.Default)
            {
                teklaThread = new Thread(new ThreadStart(() => this.ScanTeklaParts(teklaModel, bgdWorker, teklaModelObjects, programSettings, relaticsLog)));
                teklaThread.Name = PayloadLoader.GetCachedString(31865);
            }
            teklaThread.Priority = ThreadPriority.AboveNormal;
            teklaThread.Start();
        }
    }

    /// <summary>
    /// Steps run strictly in sequence: join the model scan, then scan and join groups, then scan
    /// and join packages. The package parsing receives the groups list, so the group scan has to be
    /// complete first. Nothing is listed, and listsReady stays false, when no remote model matched.
    /// </summary>
    public void ShowComparisonOnForm(CSRelaticsExportImportML045Form form, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        listsReady = false;
        if (relaticsThread != null)
            relaticsThread.Join();

        if (relaticsModel != null)
        {
            StartGroupScan(programSettings, relaticsLog);
            if (relaticsThread != null)
                relaticsThread.Join();

            StartPackageScan(programSettings, relaticsLog);
            if (relaticsThread != null)
                relaticsThread.Join();


            // Drawing numbers count every drawing, including drawings with no listed rows, while
            // itemIndex counts only listed rows. Example: drawing one has two changed items and
            // drawing two has one unchanged and one changed item. That gives rows 0 and 1 under
            // drawing 1, and row 2 under drawing 2.
            int drawingNumber = 0;
            int itemIndex = 0;
            // Cleared before each fill so that a row index always points at the current
            // comparison. Dictionary.Add would throw on an index left over from an earlier run.
            listedItems.Clear();

            foreach (DrawingExport drawing in relaticsModel.Drawings)
            {
                drawingNumber++;
                foreach (ExportItem item in drawing.Items)
                {
                    if (item.State != ExportItem.ItemState.Unchanged)
                    {
                        // Marshals the row onto the UI thread. The same item is recorded under the
                        // row's index, so a selection on the form maps back to it.
                        form.Invoke(form.DelegateAddDrawing, drawingNumber, drawing.Name, item.Name, item.SourceField.Value, item.KeyField.Value);
                        listedItems.Add(itemIndex, item);
                        itemIndex++;
                    }
                }
            }

            if (groups.Count > 0)
            {
                foreach (ReportGroup group in groups)
                {
                    form.Invoke(form.DelegateAddPerson, group.Name);
                }
            }

            // Set only after every row and group has reached the form, so an export cannot start
            // on a half-built list.
            listsReady = true;
        }
    }

    /// <summary>
    /// Queries the list of available models with no parameters and adds one form row per record
    /// element, holding its four attributes. LoadXml runs outside the try, so a response that
    /// cannot be parsed propagates to the caller. A missing node or attribute inside the walk
    /// throws NullReferenceException, which the empty catch swallows. Rows added before the failure
    /// stay on the form.
    /// </summary>
    public void LoadModelsList(BackgroundWorker bgdWorker, CSRelaticsExportImportML045Form form)
    {
        FileTarget config = ExportConstants.Templates[ExportConstants.TemplateKind.ModelListQuery];
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(client.RunQuery(config.Source, config.Name, new ExportFilter.QueryParameter[0]));
        try
        {
            // Descends a fixed path: the last top-level node, then the first child five times. If
            // any step is missing, the result is null and the access throws into the catch below.
            XmlNode xmlNode = xmlDoc.LastChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild;
            foreach (XmlNode modelNode in xmlNode.ChildNodes)
            {
                if (modelNode.Name == PayloadLoader.GetCachedString(31752))
                {
                    string projectCode = modelNode.Attributes[PayloadLoader.GetCachedString(22704)].Value;
                    string companyCode = modelNode.Attributes[PayloadLoader.GetCachedString(21852)].Value;
                    string projectName = modelNode.Attributes[PayloadLoader.GetCachedString(21978)].Value;
                    string externalReference = modelNode.Attributes[PayloadLoader.GetCachedString(22711)].Value;
                    form.Invoke(form.DelegateAddModel, projectCode, companyCode, projectName, externalReference);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns null until a remote scan has found a model whose Id equals the Tekla reference.
    /// </summary>
    public ModelExport GetRootModel()
    {
        return relaticsModel;
    }

    /// <summary>
    /// Joins the Tekla scan first and the remote scan second, so both trees are complete before any
    /// comparison. The method then matches scannedModel against relaticsModel and copies remote
    /// identities onto the Tekla side. Remote entries with no Tekla counterpart are released or
    /// updated through the client. It then writes eleven change tables through one Excel instance
    /// and uploads ten of them. Nothing happens at all when no Tekla scan produced a model.
    /// </summary>
    public void CompareAndExport(BackgroundWorker bgdWorker, CSRelaticsExportImportML045Form form, cs_relatics.RelaticsLog relaticsLog)
    {
        if (teklaThread != null)
            teklaThread.Join();
        form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ScanningRelaticsModel);
        if (relaticsThread != null)
            relaticsThread.Join();
        if (scannedModel != null)
        {
            relaticsLog.StartComparingModel = DateTime.Now;
            if (relaticsModel != null)
            {
                List<ModelNodeBase> relaticsObjects = relaticsModel.GetAllObjects();
                List<ModelNodeBase> teklaObjects = scannedModel.GetAllObjects();
                // One more than the number of Tekla objects. The same value becomes the progress
                // range once the comparison finishes.
                relaticsLog.NumberOfExportedParts = teklaObjects.Count + 1;
                form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ComparingModels);
                // The progress range covers every object on both sides plus every link list on
                // both sides. Example: 10 remote and 12 Tekla objects, with 4 Tekla and 5 remote
                // links, give a range of 31.
                int total = relaticsObjects.Count + teklaObjects.Count;
                foreach (List<ExportLink> links in scannedModel.Links.Values)
                    total = total + links.Count;
                foreach (List<ExportLink> links in relaticsModel.Links.Values)
                    total = total + links.Count;
                form.Invoke(form.DelegateSetProgress, total, false);
                // The Tekla model takes the remote name. IsSuccessful is reset here and is not
                // raised for the model in this method. The two flags record whether the project
                // number or description differ.
                scannedModel.IsChanged = true;
                scannedModel.Name = relaticsModel.Name;
                scannedModel.IsSuccessful = false;
                scannedModel.NumberModified = (scannedModel.ProjectNumber != relaticsModel.ProjectNumber);
                scannedModel.DescriptionModified = (scannedModel.Description != relaticsModel.Description);
                // Every link key found on the Tekla side is looked up on the remote side with the
                // indexer, without a check. The remote model must therefore hold every such key,
                // or a KeyNotFoundException ends the comparison.
                foreach (string linkKey in scannedModel.Links.Keys)
                {
                    List<ExportLink> teklaLinks = scannedModel.Links[linkKey];
                    List<ExportLink> relaticsLinks = relaticsModel.Links[linkKey];
                    foreach (ExportLink teklaLink in teklaLinks)
                    {
                        // Pairs each Tekla link with the first remote link that has the same
                        // source and target. The Tekla link copies that link's ResultValue, so the
                        // existing remote link is reused rather than duplicated.
                        ExportLink match = null;
                        foreach (ExportLink relaticsLink in relaticsLinks)
                        {
                            if (teklaLink.SourceItem == relaticsLink.SourceItem && teklaLink.TargetItem == relaticsLink.TargetItem)
                            {
                                teklaLink.ResultValue = relaticsLink.ResultValue;
                                match = relaticsLink;
                                break;
                            }
                        }
                        // A matched remote link is removed, so it cannot pair twice and only
                        // unmatched remote links are left. Progress then counts one step for each
                        // side. Example: 3 Tekla links and 2 remote links with 2 matches give
                        // 2+2+1 = 5 steps, the same as the 5 links counted into the range.
                        if (match != null)
                        {
                            relaticsLinks.Remove(match);
                            bgdWorker.ReportProgress(1);
                        }

                        bgdWorker.ReportProgress(1);
                    }
                    // Remote links with no Tekla counterpart are released through the client, one
                    // progress step each.
                    foreach (ExportLink relaticsLink in relaticsLinks)
                    {
                        relaticsLink.ReleaseValue(client);
                        bgdWorker.ReportProgress(1);
                    }
                }

                // Objects are paired with ==. index tracks the position of the match so it can be
                // removed after the loop, because the list cannot be changed inside its own
                // foreach.
                foreach (ModelNodeBase teklaObject in teklaObjects)
                {
                    bool matched = false;
                    int index = 0;
                    foreach (ModelNodeBase relaticsObject in relaticsObjects)
                    {
                        if (teklaObject == relaticsObject)
                        {
                            // The Tekla object takes the remote name and is marked changed.
                            // IsSuccessful is cleared and then raised below if any shared property
                            // differs.
                            teklaObject.IsChanged = true;
                            teklaObject.Name = relaticsObject.Name;
                            teklaObject.IsSuccessful = false;

                            // Only properties present on both sides are compared. Each one takes
                            // the remote Source, so a later update writes back to the same remote
                            // field.
                            foreach (ObjectProperty teklaProperty in teklaObject.Parameters.Values)
                            {
                                if (relaticsObject.Parameters.ContainsKey(teklaProperty.Name))
                                {
                                    ObjectProperty relaticsProperty = relaticsObject.Parameters[teklaProperty.Name];

                                    teklaProperty.Source = relaticsProperty.Source;
                                    // This property holds several values separated by commas. The
                                    // stored value becomes the union of both sides with duplicates
                                    // removed, Tekla values first. It counts as modified only when
                                    // the first Tekla value is missing remotely. Example: Tekla
                                    // "A,B" and remote "B,C" give "A,B,C", marked modified because
                                    // "A" is absent remotely.
                                    if (teklaProperty.Name == PayloadLoader.GetCachedString(22703))
                                    {
                                        string[] teklaValues = teklaProperty.SplitValues();
                                        string[] relaticsValues = relaticsProperty.SplitValues();

                                        List<string> allValues = new List<string>();
                                        allValues.AddRange(teklaValues);
                                        allValues.AddRange(relaticsValues);
                                        allValues = allValues.Distinct().ToList();

                                        teklaProperty.IsModified = !relaticsValues.Contains(teklaValues[0]);

                                        teklaProperty.Value = string.Empty;
                                        foreach (string value in allValues)
                                        {
                                            // The comma is added only after the first value, so
                                            // the result carries no leading separator.
                                            if (teklaProperty.Value != string.Empty)
                                                teklaProperty.Value = teklaProperty.Value + ',' + value;
                                            else
                                                teklaProperty.Value = teklaProperty.Value + value;
                                        }
                                    }
                                    else
                                    {
                                        // Other properties are modified whenever the two value
                                        // strings differ in any way, including case.
                                        teklaProperty.IsModified = (teklaProperty.Value != relaticsProperty.Value);
                                    }
                                    // Collects across properties: once any shared property is
                                    // modified, the object stays flagged for the rest of the loop.
                                    teklaObject.IsSuccessful = teklaObject.IsSuccessful || teklaProperty.IsModified;
                                }
                            }

                            // A shared attribute takes the remote Id and key sources and flags
                            // which keys changed. It is then removed from the remote object, so
                            // the loop below reaches only attributes that exist remotely but not
                            // in Tekla.
                            foreach (string attributeKey in teklaObject.UserAttributes.Keys)
                            {
                                ExportPart teklaPart = teklaObject.UserAttributes[attributeKey];
                                if (relaticsObject.UserAttributes.ContainsKey(attributeKey))
                                {
                                    ExportPart relaticsPart = relaticsObject.UserAttributes[attributeKey];
                                    teklaPart.Id = relaticsPart.Id;
                                    teklaPart.PrimaryKey.Source = relaticsPart.PrimaryKey.Source;
                                    teklaPart.SecondaryKey.Source = relaticsPart.SecondaryKey.Source;
                                    teklaPart.PrimaryKey.IsModified = (relaticsPart.PrimaryKey.Value != teklaPart.PrimaryKey.Value);
                                    teklaPart.SecondaryKey.IsModified = (relaticsPart.SecondaryKey.Value != teklaPart.SecondaryKey.Value);
                                    relaticsObject.UserAttributes.Remove(attributeKey);
                                }
                            }
                            // Remote attributes left without a Tekla counterpart get their changes
                            // applied through the client.
                            foreach (ExportPart relaticsPart in relaticsObject.UserAttributes.Values)
                                relaticsPart.ApplyChanges(client);

                            // Pairs the object's links the same way as the model-level links, with
                            // the same unchecked lookup of each key on the remote side. Unmatched
                            // remote links are released. No progress is reported here.
                            foreach (string linkKey in teklaObject.Links.Keys)
                            {
                                List<ExportLink> teklaLinks = teklaObject.Links[linkKey];
                                List<ExportLink> relaticsLinks = relaticsObject.Links[linkKey];
                                foreach (ExportLink teklaLink in teklaLinks)
                                {
                                    ExportLink match = null;
                                    foreach (ExportLink relaticsLink in relaticsLinks)
                                    {
                                        if (teklaLink.SourceItem == relaticsLink.SourceItem && teklaLink.TargetItem == relaticsLink.TargetItem)
                                        {
                                            teklaLink.ResultValue = relaticsLink.ResultValue;
                                            match = relaticsLink;
                                            break;
                                        }
                                    }
                                    if (match != null)
                                    {
                                        relaticsLinks.Remove(match);
                                    }
                                }
                                foreach (ExportLink relaticsLink in relaticsLinks)
                                    relaticsLink.ReleaseValue(client);
                            }

                            matched = true;
                            break;
                        }
                        index++;
                    }
                    // Because of the break, index still holds the position of the matched remote
                    // object. Removing it keeps it out of later searches and out of the leftover
                    // pass.
                    if (matched)
                        relaticsObjects.RemoveAt(index);

                    // One step per Tekla object, whether or not it matched.
                    bgdWorker.ReportProgress(1);
                }
                // Each remote object that no Tekla object matched gets its changes applied through
                // the client, with one progress step each.
                if (relaticsObjects.Count > 0)
                {
                    foreach (ModelNodeBase relaticsObject in relaticsObjects)
                    {
                        relaticsObject.ApplyChanges(client);
                        bgdWorker.ReportProgress(1);
                    }
                }
                // Switches the progress range from comparison steps to the part count used during
                // export.
                form.Invoke(form.DelegateSetProgress, relaticsLog.NumberOfExportedParts, false);
            }
            else
            {
                List<ModelNodeBase> teklaObjects = scannedModel.GetAllObjects();
                relaticsLog.NumberOfExportedParts = teklaObjects.Count + 1;
                form.Invoke(form.DelegateSetProgress, relaticsLog.NumberOfExportedParts, false);
            }
            relaticsLog.EndComparingModel = DateTime.Now;
            form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ExportingFromTekla);
            relaticsLog.StartImportExport = DateTime.Now;
            // A single Excel COM instance, created from a class id held as a string, backs every
            // table below. It must be quit and released after the workbooks are saved.
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(PayloadLoader.GetCachedString(31750))));
            // Each table is keyed by a name, and that same name is passed to its exporter. The
            // string array lists its column headers. The keys must be distinct, because
            // Dictionary.Add throws on a duplicate.
            Dictionary<string, ExcelExporter> collection = new Dictionary<string, ExcelExporter>();
            collection.Add(PayloadLoader.GetCachedString(23404), new ExcelExporter(PayloadLoader.GetCachedString(23404), excel, new string[]
            {
                PayloadLoader.GetCachedString(24269),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(31752),
                PayloadLoader.GetCachedString(22767),
                PayloadLoader.GetCachedString(22773),
                PayloadLoader.GetCachedString(22686),
                PayloadLoader.GetCachedString(22703)
            }));
            collection.Add(PayloadLoader.GetCachedString(23312), new ExcelExporter(PayloadLoader.GetCachedString(23312), excel, new string[]
            {
                PayloadLoader.GetCachedString(24269),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(22767),
                PayloadLoader.GetCachedString(22773),
                PayloadLoader.GetCachedString(22686),
                PayloadLoader.GetCachedString(22703),
                PayloadLoader.GetCachedString(31805)
            }));
            collection.Add(PayloadLoader.GetCachedString(23145), new ExcelExporter(PayloadLoader.GetCachedString(23145), excel, new string[]
            {
                PayloadLoader.GetCachedString(24222),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(23430),
                PayloadLoader.GetCachedString(23444),
                PayloadLoader.GetCachedString(23471),
                PayloadLoader.GetCachedString(23481),
                PayloadLoader.GetCachedString(23110),
                PayloadLoader.GetCachedString(23452),
                PayloadLoader.GetCachedString(22703),
                PayloadLoader.GetCachedString(31805)
            }));
            collection.Add(PayloadLoader.GetCachedString(23166), new ExcelExporter(PayloadLoader.GetCachedString(23166), excel, new string[]
            {
                PayloadLoader.GetCachedString(24236),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(23430),
                PayloadLoader.GetCachedString(23444),
                PayloadLoader.GetCachedString(23471),
                PayloadLoader.GetCachedString(23481),
                PayloadLoader.GetCachedString(23110),
                PayloadLoader.GetCachedString(23452),
                PayloadLoader.GetCachedString(22703),
                PayloadLoader.GetCachedString(31805)
            }));
            collection.Add(PayloadLoader.GetCachedString(23047), new ExcelExporter(PayloadLoader.GetCachedString(23047), excel, new string[]
            {
                PayloadLoader.GetCachedString(24213),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(23430),
                PayloadLoader.GetCachedString(23444),
                PayloadLoader.GetCachedString(23471),
                PayloadLoader.GetCachedString(23481),
                PayloadLoader.GetCachedString(23110),
                PayloadLoader.GetCachedString(23452),
                PayloadLoader.GetCachedString(22703),
                PayloadLoader.GetCachedString(31805)
            }));
            collection.Add(PayloadLoader.GetCachedString(21587), new ExcelExporter(PayloadLoader.GetCachedString(21587), excel, new string[]
            {
                PayloadLoader.GetCachedString(22988),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(31752),
                PayloadLoader.GetCachedString(22703)
            }));
            collection.Add(PayloadLoader.GetCachedString(21540), new ExcelExporter(PayloadLoader.GetCachedString(21540), excel, new string[]
            {
                PayloadLoader.GetCachedString(23031),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(22703),
                PayloadLoader.GetCachedString(22988)
            }));
            collection.Add(PayloadLoader.GetCachedString(21705), new ExcelExporter(PayloadLoader.GetCachedString(21705), excel, new string[]
            {
                PayloadLoader.GetCachedString(24227),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(23122),
                PayloadLoader.GetCachedString(21583),
                PayloadLoader.GetCachedString(31792)
            }));
            collection.Add(PayloadLoader.GetCachedString(23306), new ExcelExporter(PayloadLoader.GetCachedString(23306), excel, new string[]
            {
                PayloadLoader.GetCachedString(24195),
                PayloadLoader.GetCachedString(24269)
            }));
            collection.Add(PayloadLoader.GetCachedString(23416), new ExcelExporter(PayloadLoader.GetCachedString(23416), excel, new string[]
            {
                PayloadLoader.GetCachedString(31951),
                PayloadLoader.GetCachedString(31805)
            }));
            collection.Add(PayloadLoader.GetCachedString(22011), new ExcelExporter(PayloadLoader.GetCachedString(22011), excel, new string[]
            {
                PayloadLoader.GetCachedString(22711),
                PayloadLoader.GetCachedString(22704),
                PayloadLoader.GetCachedString(21978),
                PayloadLoader.GetCachedString(21852)
            }));
            // Walks the scanned model and writes its rows into the matching tables. The client and
            // worker are passed along.
            scannedModel.SaveToModel(collection, client, bgdWorker);

            // Every table except the one under key 22011 is saved. That table is also not uploaded
            // below.
            foreach (string tableKey in collection.Keys)
            {
                if (tableKey != PayloadLoader.GetCachedString(22011))
                {
                    collection[tableKey].SaveWorkbook();
                }
            }

            // Quits Excel before releasing the COM reference, then forces a collection so the
            // Excel process can exit.
            excel.Quit();
            ReleaseComObject(excel);
            relaticsLog.EndImportExport = DateTime.Now;
            // Fills the progress bar before the upload phase starts.
            form.Invoke(form.DelegateSetProgress, 100, true);
            form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.UploadingToRelatis);
            relaticsLog.StartSendingData = DateTime.Now;

            // Each saved table is uploaded with its own import template, one after another, in
            // this order: model, part, relation, property, user attribute, report property,
            // object, link, link removal, project.
            FileTarget target;

            target = ExportConstants.Templates[ExportConstants.TemplateKind.ModelImport];
            collection[PayloadLoader.GetCachedString(23404)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.PartImport];
            collection[PayloadLoader.GetCachedString(23312)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.RelationImport];
            collection[PayloadLoader.GetCachedString(23416)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.PropertyImport];
            collection[PayloadLoader.GetCachedString(23145)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.UserAttributeImport];
            collection[PayloadLoader.GetCachedString(23166)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.ReportPropertyImport];
            collection[PayloadLoader.GetCachedString(23047)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.ObjectImport];
            collection[PayloadLoader.GetCachedString(23306)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.LinkImport];
            collection[PayloadLoader.GetCachedString(21587)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.LinkRemovalImport];
            collection[PayloadLoader.GetCachedString(21540)].RunInBackground(client, target, bgdWorker);

            target = ExportConstants.Templates[ExportConstants.TemplateKind.ProjectImport];
            collection[PayloadLoader.GetCachedString(21705)].RunInBackground(client, target, bgdWorker);

            relaticsLog.EndSendingData = DateTime.Now;
        }
    }

    /// <summary>
    /// Runs the comparison in the other direction: the remote model is written into Tekla. Both
    /// threads are joined first. The method returns without changes when either model is missing.
    /// Each remote object equal to a Tekla object takes over that Tekla model object. CommitToModel
    /// then applies the remote tree.
    /// </summary>
    public void CompareAndImport(BackgroundWorker bgdWorker, CSRelaticsExportImportML045Form form, cs_relatics.RelaticsLog relaticsLog)
    {
        if (teklaThread != null)
            teklaThread.Join();
        form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ScanningRelaticsModel);
        if (relaticsThread != null)
            relaticsThread.Join();
        if (scannedModel == null || relaticsModel == null)
            return;

        relaticsLog.StartComparingModel = DateTime.Now;
        List<ModelNodeBase> relaticsObjects = relaticsModel.GetAllObjects();
        List<ModelNodeBase> teklaObjects = scannedModel.GetAllObjects();
        relaticsLog.NumberOfExportedParts = teklaObjects.Count + 1;
        form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ComparingModels);
        form.Invoke(form.DelegateSetProgress, relaticsObjects.Count + teklaObjects.Count, false);
        // Here the flags are set on the remote model, the tree that gets committed, not on the
        // scanned one.
        relaticsModel.NumberModified = (scannedModel.ProjectNumber != relaticsModel.ProjectNumber);
        relaticsModel.DescriptionModified = (scannedModel.Description != relaticsModel.Description);
        // The inner loop does not break, so when several Tekla objects compare equal,
        // SetModelObject runs for each and the last one is kept. Only that last match is removed
        // from the Tekla list, which shortens later searches.
        foreach (ModelNodeBase relaticsObject in relaticsObjects)
        {
            ModelNodeBase match = null;
            foreach (ModelNodeBase teklaObject in teklaObjects)
            {
                if (relaticsObject == teklaObject)
                {
                    match = teklaObject;
                    relaticsObject.SetModelObject(teklaObject.GetModelObject());
                }
            }
            if (match != null)
                teklaObjects.Remove(match);
        }
        relaticsLog.EndComparingModel = DateTime.Now;
        relaticsLog.StartImportExport = DateTime.Now;
        form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ImportingToTekla);
        // The progress range is one more than the number of remote objects, which CommitToModel
        // reports against.
        form.Invoke(form.DelegateSetProgress, relaticsObjects.Count + 1, false);
        relaticsModel.CommitToModel(bgdWorker);
        relaticsLog.EndImportExport = DateTime.Now;
    }

    /// <summary>
    /// Resets the shared constants and connects. If the connection succeeds, it loads the
    /// server-side settings through a query, walking a fixed path of the last node plus six first
    /// children. On any failure in that step, a message is added and IsConnected stays true,
    /// leaving the configuration as Reset left it. The wait cursor is shown during the call.
    /// </summary>
    public bool Login(string address, string workspace, string userName, string password, string environment)
    {
        Cursor.Current = Cursors.WaitCursor;
        ExportConstants.Reset();
        IsConnected = client.Connect(address, workspace, userName, password, environment);
        if (IsConnected)
        {
            try
            {
                List<FileTarget> targets = new List<FileTarget>();
                FileTarget config = ExportConstants.Templates[ExportConstants.TemplateKind.SettingsQuery];
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(client.RunQuery(config.Source, config.Name, new ExportFilter.QueryParameter[0]));
                XmlNode xmlNode = xmlDoc.LastChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild;
                configSection = ConfigSection.ParseSection(xmlNode, ref targets);
                // Stores the parsed templates and settings in ExportConstants, where the scans and
                // exports look up their query and import templates.
                ExportConstants.ApplyConfiguration(configSection, targets);
            }
            catch
            {
                ExportConstants.Messages.Add(PayloadLoader.GetCachedString(22970));
            }
        }
        Cursor.Current = Cursors.Default;

        return IsConnected;
    }

    /// <summary>
    /// Derives IsConnected from the client's session state and resets ExportConstants. Unlike
    /// Login, it does not reload the settings query.
    /// </summary>
    public bool RefreshConnection()
    {
        IsConnected = !client.IsSessionExpired();
        ExportConstants.Reset();
        return IsConnected;
    }

    /// <summary>
    /// Sends the selected rows as packages, one per selected group, and uploads package and
    /// package-item tables. It works only after ShowComparisonOnForm has filled the lists for a
    /// matched remote model. Otherwise, when the lists are not ready, it shows a message and
    /// disables log saving. Either way, the method ends by rescanning and joining packages, so
    /// newly created packages are found by the next call.
    /// </summary>
    public void ExportDrawingsToRelatics(List<int> itemIndices, List<int> groupIndices, CSRelaticsExportImportML045Form form, cs_relatics.ExportImportSettings programSettings, BackgroundWorker bgdWorker, cs_relatics.RelaticsLog relaticsLog)
    {
        if (relaticsModel != null && listsReady)
        {
            List<SendPackage> packagesToSend = new List<SendPackage>();
            foreach (int groupIndex in groupIndices)
            {
                // The index refers to the order in which groups were added to the form. An index
                // outside the list throws ArgumentOutOfRangeException.
                ReportGroup group = groups[groupIndex];
                SendPackage existing = null;
                foreach (SendPackage package in packages)
                {
                    // A package counts as existing when its name equals the configured package
                    // name and its group is == to this group.
                    if (package.Name == programSettings.PackageName && package.Group == group)
                    {
                        existing = package;
                        break;
                    }
                }
                if (existing != null)
                {
                    List<string> lines = new List<string>();
                    lines.Add(PayloadLoader.GetCachedString(31939));
                    lines.Add(PayloadLoader.GetCachedString(22949));
                    lines.Add(existing.Name);
                    lines.Add(PayloadLoader.GetCachedString(31958));
                    lines.Add(PayloadLoader.GetCachedString(31952));
                    lines.Add(PayloadLoader.GetCachedString(22949));
                    lines.Add(group.Name);
                    lines.Add(PayloadLoader.GetCachedString(22949));
                    lines.Add(PayloadLoader.GetCachedString(31979));
                    lines.Add(PayloadLoader.GetCachedString(31958));
                    lines.Add(PayloadLoader.GetCachedString(31996));
                    // Asks the user on the UI thread whether the existing package should be
                    // updated. Any answer other than Yes skips this group entirely.
                    DialogResult answer = (DialogResult)form.Invoke(form.DelegateMessageShow, MessageBoxIcon.Question, MessageBoxButtons.YesNo, lines);
                    if (answer != DialogResult.Yes)
                        continue;
                    // The existing package is updated through the client and refilled with the
                    // selected rows before being queued for upload.
                    existing.ApplyChanges(client);
                    existing.FillFromIndices(listedItems, itemIndices);
                    packagesToSend.Add(existing);
                    continue;
                }
                // With no existing package, a new one is built from the settings, tied to this
                // group and filled with the selected rows.
                SendPackage newPackage = new SendPackage(programSettings);
                newPackage.Group = group;
                newPackage.FillFromIndices(listedItems, itemIndices);
                packagesToSend.Add(newPackage);
            }

            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(PayloadLoader.GetCachedString(31750))));
            Dictionary<string, ExcelExporter> tables = new Dictionary<string, ExcelExporter>();
            tables.Add(PayloadLoader.GetCachedString(23535), new ExcelExporter(PayloadLoader.GetCachedString(23535), excel, new string[]
            {
                PayloadLoader.GetCachedString(31752),
                PayloadLoader.GetCachedString(19666),
                PayloadLoader.GetCachedString(22711),
                PayloadLoader.GetCachedString(23329),
                PayloadLoader.GetCachedString(31916),
                PayloadLoader.GetCachedString(31909)
            }));
            tables.Add(PayloadLoader.GetCachedString(23543), new ExcelExporter(PayloadLoader.GetCachedString(23543), excel, new string[]
            {
                PayloadLoader.GetCachedString(19666),
                PayloadLoader.GetCachedString(22833)
            }));
            // Each queued package writes its records into the two tables, using relaticsModel to
            // resolve the items.
            foreach (SendPackage package in packagesToSend)
                package.WriteRecords(tables, relaticsModel);
            foreach (ExcelExporter table in tables.Values)
                table.SaveWorkbook();
            excel.Quit();
            ReleaseComObject(excel);

            form.Invoke(form.DelegateSetProgress, 100, true);
            form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.UploadingToRelatis);
            relaticsLog.StartSendingData = DateTime.Now;
            FileTarget target = ExportConstants.Templates[ExportConstants.TemplateKind.PackageImport];
            // The package table is uploaded before the package-item table.
            tables[PayloadLoader.GetCachedString(23535)].RunInBackground(client, target, bgdWorker);
            target = ExportConstants.Templates[ExportConstants.TemplateKind.PackageItemImport];
            tables[PayloadLoader.GetCachedString(23543)].RunInBackground(client, target, bgdWorker);
            relaticsLog.EndSendingData = DateTime.Now;
        }
        else if (!listsReady)
        {
            relaticsLog.SaveLog = false;
            List<string> lines = new List<string>();
            lines.Add(PayloadLoader.GetCachedString(31935));
            lines.Add(PayloadLoader.GetCachedString(31958));
            lines.Add(PayloadLoader.GetCachedString(32601));
            form.Invoke(form.DelegateMessageShow, MessageBoxIcon.Hand, MessageBoxButtons.OK, lines);
        }

        // Runs after both branches. StartPackageScan does not clear listsReady, so the listed rows
        // stay usable for another export.
        StartPackageScan(programSettings, relaticsLog);
        if (relaticsThread != null)
            relaticsThread.Join();
    }

    /// <summary>
    /// Exports drawings. It joins both scans, and returns when no Tekla scan produced a model. When
    /// the remote model equals the scanned one, each drawing's items are reconciled with the remote
    /// drawing's items. It then builds a fresh export folder, writes the tables, and zips the
    /// folder when it holds the main drawing file. Finally it uploads the zip with the drawing
    /// table, followed by the object, part, assembly, reference and package tables.
    /// </summary>
    public void ExportModelToRelatics(BackgroundWorker bgdWorker, CSRelaticsExportImportML045Form form, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        if (teklaThread != null)
            teklaThread.Join();
        form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.ScanningRelaticsModel);
        if (relaticsThread != null)
            relaticsThread.Join();
        if (scannedModel == null)
            return;

        if (relaticsModel != null && scannedModel == relaticsModel)
        {
            scannedModel.IsChanged = true;
            scannedModel.Name = relaticsModel.Name;
            scannedModel.IsSuccessful = false;
            // For each scanned drawing, the first equal remote drawing is reconciled.
            // MarkDuplicate fills the added and remaining lists from every pair of items. The
            // drawing's items become remaining followed by added. The remote drawing is then
            // removed so it cannot match another scanned drawing.
            foreach (DrawingExport drawing in scannedModel.Drawings)
            {
                DrawingExport match = null;
                foreach (DrawingExport relaticsDrawing in relaticsModel.Drawings)
                {
                    if (drawing == relaticsDrawing)
                    {
                        match = relaticsDrawing;
                        List<ExportItem> added = new List<ExportItem>();
                        List<ExportItem> remaining = new List<ExportItem>(drawing.Items);
                        foreach (ExportItem item in drawing.Items)
                        {
                            foreach (ExportItem relaticsItem in relaticsDrawing.Items)
                                item.MarkDuplicate(relaticsItem, added, remaining, relaticsDrawing.Items);
                        }
                        drawing.Items = remaining;
                        drawing.Items.AddRange(added);
                        break;
                    }
                }
                if (match != null)
                    relaticsModel.Drawings.Remove(match);
            }
        }

        Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(PayloadLoader.GetCachedString(31750))));
        // The export folder is always rebuilt empty, so files from an earlier run cannot end up in
        // this zip.
        DirectoryInfo exportDirectory = new DirectoryInfo(Path.Combine(Application.LocalUserAppDataPath, PayloadLoader.GetCachedString(32632)));
        if (exportDirectory.Exists)
            ExportConstants.DeleteDirectory(exportDirectory);
        exportDirectory.Create();
        DirectoryInfo filesDirectory = new DirectoryInfo(Path.Combine(exportDirectory.FullName, PayloadLoader.GetCachedString(32624)));
        filesDirectory.Create();
        string sheetName = PayloadLoader.GetCachedString(32522);
        Dictionary<string, ExcelExporter> tables = new Dictionary<string, ExcelExporter>();
        // The first table is keyed under one name but created with a separate sheet name, unlike
        // the tables after it.
        tables.Add(PayloadLoader.GetCachedString(21950), new ExcelExporter(sheetName, excel, new string[]
        {
            PayloadLoader.GetCachedString(21987),
            PayloadLoader.GetCachedString(32534),
            PayloadLoader.GetCachedString(21852),
            PayloadLoader.GetCachedString(31752),
            PayloadLoader.GetCachedString(22833),
            PayloadLoader.GetCachedString(23356),
            PayloadLoader.GetCachedString(23329),
            PayloadLoader.GetCachedString(32554),
            PayloadLoader.GetCachedString(32545),
            PayloadLoader.GetCachedString(23351)
        }));
        tables.Add(PayloadLoader.GetCachedString(21967), new ExcelExporter(PayloadLoader.GetCachedString(21967), excel, new string[]
        {
            PayloadLoader.GetCachedString(32568),
            PayloadLoader.GetCachedString(21987)
        }));
        tables.Add(PayloadLoader.GetCachedString(21772), new ExcelExporter(PayloadLoader.GetCachedString(21772), excel, new string[]
        {
            PayloadLoader.GetCachedString(32568),
            PayloadLoader.GetCachedString(21987)
        }));
        tables.Add(PayloadLoader.GetCachedString(21790), new ExcelExporter(PayloadLoader.GetCachedString(21790), excel, new string[]
        {
            PayloadLoader.GetCachedString(32568),
            PayloadLoader.GetCachedString(21987)
        }));
        tables.Add(PayloadLoader.GetCachedString(21792), new ExcelExporter(PayloadLoader.GetCachedString(21792), excel, new string[]
        {
            PayloadLoader.GetCachedString(32568),
            PayloadLoader.GetCachedString(21987)
        }));
        tables.Add(PayloadLoader.GetCachedString(23535), new ExcelExporter(PayloadLoader.GetCachedString(23535), excel, new string[]
        {
            PayloadLoader.GetCachedString(31752),
            PayloadLoader.GetCachedString(19666),
            PayloadLoader.GetCachedString(22711),
            PayloadLoader.GetCachedString(23329),
            PayloadLoader.GetCachedString(31916),
            PayloadLoader.GetCachedString(31909)
        }));
        tables.Add(PayloadLoader.GetCachedString(23543), new ExcelExporter(PayloadLoader.GetCachedString(23543), excel, new string[]
        {
            PayloadLoader.GetCachedString(19666),
            PayloadLoader.GetCachedString(22833)
        }));
        tables.Add(PayloadLoader.GetCachedString(22011), new ExcelExporter(PayloadLoader.GetCachedString(22011), excel, new string[]
        {
            PayloadLoader.GetCachedString(22711),
            PayloadLoader.GetCachedString(22704),
            PayloadLoader.GetCachedString(21978),
            PayloadLoader.GetCachedString(21852)
        }));

        DirectoryInfo keepDirectory = new DirectoryInfo(Path.Combine(Application.LocalUserAppDataPath, PayloadLoader.GetCachedString(21919)));
        // The keep folder is copied to a temporary folder, those copies are passed to
        // CopyFilesToKeepPath, and the temporary folder is deleted afterwards. The original keep
        // folder itself is never passed on.
        if (programSettings.DrawingKeepLocal != 0 && keepDirectory.Exists)
        {
            DirectoryInfo copyDirectory = new DirectoryInfo(Path.Combine(Application.LocalUserAppDataPath, PayloadLoader.GetCachedString(32716)));
            if (copyDirectory.Exists)
                ExportConstants.DeleteDirectory(copyDirectory);
            // DirectoryInfo caches whether the folder exists. Refresh updates that cached state
            // after the delete, and again after the copy, before the folder is used.
            copyDirectory.Refresh();
            ExportConstants.CopyDirectory(keepDirectory, copyDirectory);
            ExportItem.CopyFilesToKeepPath(programSettings, copyDirectory.GetFiles(), exportItems, scannedModel);
            copyDirectory.Refresh();
            ExportConstants.DeleteDirectory(copyDirectory);
        }

        // Writes the scanned drawings and their files into the tables and export folders. It uses
        // modelObjectsByKey to link drawings to model objects.
        scannedModel.ExportFiles(tables, client, modelObjectsByKey);
        // With package creation enabled, one package is filled from all scanned drawings and its
        // records are written into the package tables.
        if (programSettings.DrawingCreatePackage)
        {
            SendPackage package = new SendPackage(programSettings);
            package.FillFromGroups(scannedModel.Drawings);
            package.WriteRecords(tables, relaticsModel);
        }

        // As in CompareAndExport, the table under key 22011 is neither saved nor uploaded.
        foreach (string tableKey in tables.Keys)
        {
            if (tableKey != PayloadLoader.GetCachedString(22011))
                tables[tableKey].SaveWorkbook();
        }
        excel.Quit();
        ReleaseComObject(excel);

        // The zip is made only when the export folder holds a file named like the first table's
        // key. It contains the whole folder, with UTF-8 entry names forced for every entry. After
        // zipping, the folder is deleted.
        FileInfo[] exportedFiles = exportDirectory.GetFiles();
        string zipPath = Path.Combine(Application.LocalUserAppDataPath, exportDirectory.Name + PayloadLoader.GetCachedString(32705));
        foreach (FileInfo file in exportedFiles)
        {
            if (file.Name == PayloadLoader.GetCachedString(21950))
            {
                ZipFile zip = new ZipFile();
                zip.AlternateEncoding = Encoding.UTF8;
                zip.AlternateEncodingUsage = ZipOption.Always;
                zip.AddDirectory(exportDirectory.FullName);
                zip.Save(zipPath);
                ExportConstants.DeleteDirectory(exportDirectory);
                break;
            }
        }

        // Removes the drawing output folder that ScanTeklaDrawings filled, since its files have
        // now been packed or copied.
        string drawingsPath = Path.Combine(Application.LocalUserAppDataPath, PayloadLoader.GetCachedString(32732));
        DirectoryInfo drawingsDirectory = new DirectoryInfo(drawingsPath);
        ExportConstants.DeleteDirectory(drawingsDirectory);
        relaticsLog.EndImportExport = DateTime.Now;
        form.Invoke(form.DelegateSetProgress, 100, true);
        form.Invoke(form.DelegateSetState, CSRelaticsExportImportML045Form.ExportImportStates.UploadingToRelatis);
        relaticsLog.StartSendingData = DateTime.Now;

        FileTarget target;
        // The settings choose whether drawings are uploaded as the current version or as a new
        // revision. Both paths send the zip under the export folder's name plus the archive
        // suffix.
        if (programSettings.DrawingExportAsCurrent)
        {
            target = ExportConstants.Templates[ExportConstants.TemplateKind.DrawingImport];
            tables[PayloadLoader.GetCachedString(21950)].StartExport(client, target, bgdWorker, exportDirectory.Name + PayloadLoader.GetCachedString(32705), zipPath);
        }
        else
        {
            target = ExportConstants.Templates[ExportConstants.TemplateKind.DrawingRevisionImport];
            tables[PayloadLoader.GetCachedString(21950)].StartExport(client, target, bgdWorker, exportDirectory.Name + PayloadLoader.GetCachedString(32705), zipPath);
        }
        target = ExportConstants.Templates[ExportConstants.TemplateKind.DrawingObjectImport];
        tables[PayloadLoader.GetCachedString(21967)].RunInBackground(client, target, bgdWorker);
        target = ExportConstants.Templates[ExportConstants.TemplateKind.DrawingPartImport];
        tables[PayloadLoader.GetCachedString(21772)].RunInBackground(client, target, bgdWorker);
        target = ExportConstants.Templates[ExportConstants.TemplateKind.DrawingAssemblyImport];
        tables[PayloadLoader.GetCachedString(21790)].RunInBackground(client, target, bgdWorker);
        target = ExportConstants.Templates[ExportConstants.TemplateKind.DrawingReferenceImport];
        tables[PayloadLoader.GetCachedString(21792)].RunInBackground(client, target, bgdWorker);
        target = ExportConstants.Templates[ExportConstants.TemplateKind.PackageImport];
        tables[PayloadLoader.GetCachedString(23535)].RunInBackground(client, target, bgdWorker);
        target = ExportConstants.Templates[ExportConstants.TemplateKind.PackageItemImport];
        tables[PayloadLoader.GetCachedString(23543)].RunInBackground(client, target, bgdWorker);
        relaticsLog.EndSendingData = DateTime.Now;
    }

    /// <summary>
    /// Writes the property's current value to its remote Source under a fixed field name, in one
    /// immediate client call.
    /// </summary>
    internal void SendPropertyUpdate(ObjectProperty property)
    {
        client.UpdateValue(property.Source, PayloadLoader.GetCachedString(21583), property.Value);
    }

    /// <summary>
    /// Starts the package scan on the shared thread field without clearing listsReady. Callers join
    /// it before reading packages.
    /// </summary>
    private void StartPackageScan(cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        relaticsThread = new Thread(new ThreadStart(() => this.ScanPackages(programSettings, relaticsLog)));
        relaticsThread.Priority = ThreadPriority.Highest;
        relaticsThread.Name = PayloadLoader.GetCachedString(32727);
        relaticsThread.Start();
    }

    /// <summary>
    /// Clears listsReady before the group scan starts, because the form's group rows are about to
    /// be rebuilt.
    /// </summary>
    private void StartGroupScan(cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        listsReady = false;
        relaticsThread = new Thread(new ThreadStart(() => this.ScanGroups(programSettings, relaticsLog)));
        relaticsThread.Priority = ThreadPriority.Highest;
        relaticsThread.Name = PayloadLoader.GetCachedString(32764);
        relaticsThread.Start();
    }

    /// <summary>
    /// Reads the model reference from a user property of the object whose identifier is 7, accessed
    /// through a Beam handle. It then queries the given template with that reference.
    /// relaticsModels and relaticsModel are cleared first, so an empty reference or an empty result
    /// leaves no model. Each returned node is parsed. If several have the matching Id, the last one
    /// parsed becomes relaticsModel.
    /// </summary>
    private void ScanRelaticsModel(Tekla.Structures.Model.Model teklaModel, FileTarget template, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        if (!IsConnected)
            return;

        // The group and package scans write the same two log fields, so after ShowComparisonOnForm
        // they hold the times of the last scan.
        relaticsLog.StartScanRelaticsModel = DateTime.Now;
        Beam beam = new Beam();
        beam.Identifier.ID = 7;
        string reference = string.Empty;
        beam.GetUserProperty(PayloadLoader.GetCachedString(20380), ref reference);
        relaticsModels.Clear();
        relaticsModel = null;
        if (reference != string.Empty)
        {
            ExportFilter.QueryParameter parameter = new ExportFilter.QueryParameter(PayloadLoader.GetCachedString(32650), reference);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(client.RunQuery(template.Source, template.Name, new ExportFilter.QueryParameter[] { parameter }));
            // Descends the last node and then five first children to reach the container whose
            // children are model records. A null container skips parsing.
            XmlNode xmlNode = xmlDoc.LastChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild;
            if (xmlNode != null)
            {
                foreach (XmlNode modelNode in xmlNode.ChildNodes)
                {
                    ModelExport model = ModelExport.ReadFromXml(modelNode, teklaModel, reference, programSettings, configSection);
                    relaticsModels.Add(model);
                    if (reference != string.Empty && reference == model.Id)
                        relaticsModel = model;
                }
            }
        }
        relaticsLog.EndScanRelaticsModel = DateTime.Now;
    }

    /// <summary>
    /// Returns early while not connected, leaving the old packages in place. Otherwise it clears
    /// them and refills them from the package query, using the same reference property as the model
    /// scan. The result sits one level deeper than the model query, under six first children. Any
    /// error is swallowed, keeping whatever packages were read before it.
    /// </summary>
    private void ScanPackages(cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        if (!IsConnected)
            return;

        packages.Clear();
        relaticsLog.StartScanRelaticsModel = DateTime.Now;
        Beam beam = new Beam();
        beam.Identifier.ID = 7;
        string reference = string.Empty;
        beam.GetUserProperty(PayloadLoader.GetCachedString(20380), ref reference);
        if (reference != string.Empty)
        {
            try
            {
                ExportFilter.QueryParameter parameter = new ExportFilter.QueryParameter(PayloadLoader.GetCachedString(32650), reference);
                FileTarget template = ExportConstants.Templates[ExportConstants.TemplateKind.PackageQuery];
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(client.RunQuery(template.Source, template.Name, new ExportFilter.QueryParameter[] { parameter }));
                XmlNode xmlNode = xmlDoc.LastChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild;
                if (xmlNode != null)
                {
                    foreach (XmlNode packageNode in xmlNode.ChildNodes)
                        SendPackage.ReadFromXml(packageNode, programSettings, groups, packages);
                }
            }
            catch
            {
            }
        }
        relaticsLog.EndScanRelaticsModel = DateTime.Now;
    }

    /// <summary>
    /// Same pattern as the package scan, but the records sit five first children deep. Groups
    /// without an identifier are dropped, so the form's group rows and groupIndices cover only
    /// groups that have one.
    /// </summary>
    private void ScanGroups(cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        if (!IsConnected)
            return;

        groups.Clear();
        relaticsLog.StartScanRelaticsModel = DateTime.Now;
        Beam beam = new Beam();
        beam.Identifier.ID = 7;
        string reference = string.Empty;
        beam.GetUserProperty(PayloadLoader.GetCachedString(20380), ref reference);
        if (reference != string.Empty)
        {
            try
            {
                ExportFilter.QueryParameter parameter = new ExportFilter.QueryParameter(PayloadLoader.GetCachedString(32650), reference);
                FileTarget template = ExportConstants.Templates[ExportConstants.TemplateKind.GroupQuery];
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(client.RunQuery(template.Source, template.Name, new ExportFilter.QueryParameter[] { parameter }));
                XmlNode xmlNode = xmlDoc.LastChild.FirstChild.FirstChild.FirstChild.FirstChild.FirstChild;
                if (xmlNode != null)
                {
                    foreach (XmlNode groupNode in xmlNode.ChildNodes)
                    {
                        ReportGroup group = ReportGroup.ReadGroup(groupNode, programSettings);
                        if (group.HasIdentifier())
                            groups.Add(group);
                    }
                }
            }
            catch
            {
            }
        }
        relaticsLog.EndScanRelaticsModel = DateTime.Now;
    }

    /// <summary>
    /// Releases the COM reference and swallows any error from the release. GC.Collect runs in every
    /// case, so the runtime wrapper is finalised and Excel can exit.
    /// </summary>
    private void ReleaseComObject(object comObject)
    {
        try
        {
            Marshal.ReleaseComObject(comObject);
            comObject = null;
        }
        catch
        {
            comObject = null;
        }
        finally
        {
            GC.Collect();
        }
    }

    /// <summary>
    /// Consumes the enumerator once. Parts are grouped into assembly nodes by GroupByAssembly,
    /// reference models go straight into the scanned model, and each new assembly GUID gets a node
    /// that loads its children. Every object costs one progress step, even when handling it throws.
    /// Afterwards the assembly tree is linked, the top-level assemblies become the model's parts,
    /// and links are collected.
    /// </summary>
    private void ScanTeklaParts(Tekla.Structures.Model.Model teklaModel, BackgroundWorker bgdWorker, ModelObjectEnumerator teklaModelObjects, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        relaticsLog.StartScanTeklaModel = DateTime.Now;
        scannedModel = new ModelExport(teklaModel, programSettings);
        Dictionary<string, AssemblyNode> assemblies = new Dictionary<string, AssemblyNode>();
        while (teklaModelObjects.MoveNext())
        {
            try
            {
                Part part = teklaModelObjects.Current as Part;
                if (part != null)
                {
                    PartItem partItem = new PartItem(programSettings);
                    // Select loads the object's current data from the model before it is wrapped.
                    teklaModelObjects.Current.Select();
                    partItem.Part = teklaModelObjects.Current as Part;
                    partItem.GroupByAssembly(ref assemblies);
                }
                else
                {
                    ReferenceModel referenceModel = teklaModelObjects.Current as ReferenceModel;
                    if (referenceModel != null)
                    {
                        ReferenceModelItem referenceItem = new ReferenceModelItem(programSettings);
                        referenceItem.ReferenceModel = teklaModelObjects.Current as ReferenceModel;
                        scannedModel.ReferenceModels.Add(referenceItem);
                    }
                    else
                    {
                        Tekla.Structures.Model.Assembly assembly = teklaModelObjects.Current as Tekla.Structures.Model.Assembly;
                        if (assembly != null)
                        {
                            assembly.Select();
                            string guid = assembly.Identifier.GUID.ToString();
                            // Keyed by GUID string, so an assembly already created through a part
                            // is not loaded twice.
                            if (!assemblies.ContainsKey(guid))
                            {
                                AssemblyNode assemblyNode = new AssemblyNode(programSettings);
                                assemblyNode.ModelAssembly = assembly;
                                assemblies.Add(guid, assemblyNode);
                                assemblyNode.LoadChildren(assemblies);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            bgdWorker.ReportProgress(1);
        }

        // AttachToParents can add parent assemblies to the dictionary. Each round attaches only
        // the keys that were new since the previous round, until a round adds nothing. Example:
        // keys {A,B}; attaching adds C, so the counts are 2 against 3 and the next round attaches
        // only C. Once a round adds nothing, the counts match and the loop stops.
        List<string> knownKeys = new List<string>(assemblies.Keys);
        List<string> pendingKeys = new List<string>(assemblies.Keys);
        while (true)
        {
            foreach (string key in pendingKeys)
                assemblies[key].AttachToParents(assemblies);
            if (knownKeys.Count == assemblies.Keys.Count)
                break;
            pendingKeys = new List<string>(assemblies.Keys);
            foreach (string key in knownKeys)
                pendingKeys.Remove(key);
            knownKeys = new List<string>(assemblies.Keys);
        }

        // Assemblies with no parent after linking become the top-level parts of the scanned model.
        foreach (AssemblyNode assemblyNode in assemblies.Values)
        {
            if (assemblyNode.IsOrphan)
                scannedModel.Parts.Add(assemblyNode);
        }
        scannedModel.CollectLinks();
        relaticsLog.EndScanTeklaModel = DateTime.Now;
    }

    /// <summary>
    /// Collects the drawings selected in the drawing editor, keyed by GUID. It exports them as DXF
    /// or DWG through a generated macro and prints PDFs, recording each file in a list file. It
    /// then builds one DrawingExport per drawing with an item per listed file, and finally indexes
    /// model objects by a report key. Without a drawing editor connection, or with no drawings
    /// selected, the scanned model stays empty and no files are touched.
    /// </summary>
    private void ScanTeklaDrawings(Tekla.Structures.Model.Model teklaModel, BackgroundWorker bgdWorker, ModelObjectEnumerator teklaModelObjects, cs_relatics.ExportImportSettings programSettings, cs_relatics.RelaticsLog relaticsLog)
    {
        relaticsLog.StartScanTeklaModel = DateTime.Now;
        scannedModel = new ModelExport(teklaModel, programSettings);
        Dictionary<string, Tekla.Structures.Drawing.Drawing> drawings = new Dictionary<string, Tekla.Structures.Drawing.Drawing>();
        Tekla.Structures.Drawing.DrawingHandler drawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
        if (drawingHandler.GetConnectionStatus())
        {
            Tekla.Structures.Drawing.DrawingEnumerator selected = drawingHandler.GetDrawingSelector().GetSelected();
            while (selected.MoveNext())
            {
                try
                {
                    if (selected.Current != null)
                    {
                        // The GUID comes from a non-public property read by reflection. Drawings
                        // whose property cannot be read are skipped by the catch, and duplicate
                        // GUIDs are added once.
                        PropertyInfo identifierProperty = selected.Current.GetType().GetProperty(PayloadLoader.GetCachedString(23086), BindingFlags.Instance | BindingFlags.NonPublic);
                        string guid = ((Identifier)identifierProperty.GetValue(selected.Current, null)).GUID.ToString();
                        if (!drawings.ContainsKey(guid))
                            drawings.Add(guid, selected.Current);
                    }
                }
                catch
                {
                }
            }
        }

        if (drawings.Values.Count > 0)
        {
            string macroDirectory = string.Empty;
            string outputDirectory = Path.Combine(Application.LocalUserAppDataPath, PayloadLoader.GetCachedString(32732));
            string listFile = Path.Combine(outputDirectory, PayloadLoader.GetCachedString(23346));
            DirectoryInfo outputInfo = new DirectoryInfo(outputDirectory);
            // The output folder is emptied and recreated, so the list file and the exported files
            // reflect this run only.
            ExportConstants.DeleteDirectory(outputInfo);
            outputInfo.Create();

            // Each enabled macro export writes into the output folder. RunExportMacro also returns
            // the macro directory, used below for clean-up.
            if (programSettings.DrawingExportDXF)
                RunExportMacro(outputDirectory, PayloadLoader.GetCachedString(11401), ref macroDirectory);

            if (programSettings.DrawingExportDWG)
                RunExportMacro(outputDirectory, PayloadLoader.GetCachedString(12106), ref macroDirectory);

            if (programSettings.DrawingExportPDF)
            {
                // The list file is opened for append. Each printed drawing adds one line holding
                // its GUID and the printed file name between fixed markers.
                using (StreamWriter writer = new StreamWriter(listFile, true))
                {
                    foreach (string guid in drawings.Keys)
                    {
                        string fileName = DrawingExport.PrintToFile(drawings[guid], drawingHandler, outputDirectory);
                        writer.WriteLine(PayloadLoader.GetCachedString(12100) + guid + PayloadLoader.GetCachedString(12125) + fileName + PayloadLoader.GetCachedString(12115));
                    }
                }
            }

            Dictionary<string, List<ExportItem>> itemsById = new Dictionary<string, List<ExportItem>>();
            using (StreamReader reader = new StreamReader(listFile))
            {
                try
                {
                    string line = reader.ReadLine();
                    // Reading stops at the end of the file or at the first empty line. A line that
                    // fails to parse ends the loop through the catch, keeping the items already
                    // read.
                    while (line != null && line != string.Empty)
                    {
                        ExportItem item = new ExportItem(programSettings);
                        int nameStart = line.IndexOf(PayloadLoader.GetCachedString(12139));
                        int nameEnd = line.IndexOf(PayloadLoader.GetCachedString(12115));
                        // The id is taken from a fixed offset of 6 up to the first marker. The
                        // name is taken from 6 characters past the name marker up to the end
                        // marker.
                        item.SourceId = line.Substring(6, line.IndexOf(PayloadLoader.GetCachedString(12128)) - 6);
                        item.Name = line.Substring(nameStart + 6, nameEnd - (nameStart + 6));
                        // Several files can belong to one drawing id, so items are grouped in
                        // lists under that id. Every parsed item is also appended to exportItems.
                        if (!itemsById.ContainsKey(item.SourceId))
                        {
                            List<ExportItem> items = new List<ExportItem>();
                            items.Add(item);
                            itemsById.Add(item.SourceId, items);
                            exportItems.Add(item);
                        }
                        else
                        {
                            itemsById[item.SourceId].Add(item);
                            exportItems.Add(item);
                        }
                        line = reader.ReadLine();
                    }
                }
                catch
                {
                }
            }

            // Once the macros have run, files in the macro folder whose names contain the marker
            // are deleted.
            if (macroDirectory != string.Empty)
            {
                DirectoryInfo macroFolder = new DirectoryInfo(Path.Combine(macroDirectory, PayloadLoader.GetCachedString(11412)));
                foreach (FileInfo file in macroFolder.GetFiles())
                {
                    if (file.Name.Contains(PayloadLoader.GetCachedString(12152)))
                        ExportConstants.DeleteFile(file);
                }
            }

            // One Beam handle is reused. Setting its Identifier to a drawing's identifier lets it
            // read a report property of that drawing.
            Beam reportObject = new Beam();
            foreach (Tekla.Structures.Drawing.Drawing drawing in drawings.Values)
            {
                DrawingExport drawingExport = new DrawingExport(programSettings);
                drawingExport.Drawing = drawing;
                // Only drawings with listed files get items. Each listed file becomes a modified
                // item whose source field holds the report value and whose key field holds a
                // formatted date.
                if (itemsById.ContainsKey(drawingExport.Id))
                {
                    string reportValue = string.Empty;
                    PropertyInfo identifierProperty = drawing.GetType().GetProperty(PayloadLoader.GetCachedString(23086), BindingFlags.Instance | BindingFlags.NonPublic);
                    reportObject.Identifier = (Identifier)identifierProperty.GetValue(drawing, null);
                    reportObject.GetReportProperty(PayloadLoader.GetCachedString(12058), ref reportValue);
                    foreach (ExportItem sourceItem in itemsById[drawingExport.Id])
                    {
                        ExportItem item = new ExportItem(programSettings);
                        item.State = ExportItem.ItemState.Modified;
                        item.SourceField.Value = reportValue;
                        // A DateTime with year 1 is the default value. In that case the drawing
                        // has no modification date, and the creation date is used instead.
                        if (drawing.ModificationDate.Year != 1)
                            item.KeyField.Value = drawing.ModificationDate.ToString(PayloadLoader.GetCachedString(23522));
                        else
                            item.KeyField.Value = drawing.CreationDate.ToString(PayloadLoader.GetCachedString(23522));
                        item.Name = sourceItem.Name;
                        drawingExport.Items.Add(item);
                    }
                }
                // Every selected drawing is added, including drawings with no listed files.
                scannedModel.Drawings.Add(drawingExport);
            }

            // Continues the enumerator and indexes objects of exactly the listed types, not
            // subclasses, by a report property. Assemblies with an empty value fall back to a
            // second property. An object whose GUID is already under its key is not added again.
            // This indexing runs only when drawings were selected.
            modelObjectsByKey.Clear();
            while (teklaModelObjects.MoveNext())
            {
                try
                {
                    if (teklaModelObjects.Current != null)
                    {
                        System.Type objectType = teklaModelObjects.Current.GetType();
                        if (objectType == typeof(Beam) || objectType == typeof(ContourPlate) || objectType == typeof(PolyBeam) || objectType == typeof(Tekla.Structures.Model.Assembly) || objectType == typeof(ReferenceModelObject) || objectType == typeof(ReferenceModel))
                        {
                            string key = string.Empty;
                            teklaModelObjects.Current.Select();
                            teklaModelObjects.Current.GetReportProperty(PayloadLoader.GetCachedString(23131), ref key);
                            if (key == string.Empty && objectType == typeof(Tekla.Structures.Model.Assembly))
                                teklaModelObjects.Current.GetReportProperty(PayloadLoader.GetCachedString(22688), ref key);
                            if (modelObjectsByKey.ContainsKey(key))
                            {
                                string guid = teklaModelObjects.Current.Identifier.GUID.ToString();
                                bool found = false;
                                foreach (ModelObject existing in modelObjectsByKey[key])
                                {
                                    if (existing.Identifier.GUID.ToString() == guid)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                    modelObjectsByKey[key].Add(teklaModelObjects.Current);
                            }
                            else
                            {
                                List<ModelObject> objects = new List<ModelObject>();
                                objects.Add(teklaModelObjects.Current);
                                modelObjectsByKey.Add(key, objects);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        relaticsLog.EndScanTeklaModel = DateTime.Now;
    }

    /// <summary>
    /// Turns a base64 macro template into text and substitutes the output folder and export format
    /// into it. The target directory comes from a Tekla advanced option holding a list separated by
    /// ';', and the first entry is used. The old macro file is replaced, the macro is run, and the
    /// method blocks until it finishes. An option value with no entries leaves no element 0, and
    /// the indexing throws.
    /// </summary>
    private void RunExportMacro(string outputDirectory, string format, ref string macroDirectory)
    {
        byte[] macroBytes = Convert.FromBase64String(PayloadLoader.GetCachedString(32642));
        StringBuilder macroText = new StringBuilder(Encoding.UTF8.GetString(macroBytes, 0, macroBytes.Length));
        macroText = macroText.Replace(PayloadLoader.GetCachedString(11478), outputDirectory);
        macroText = macroText.Replace(PayloadLoader.GetCachedString(11490), format);
        pelnovel.Misc.GetTeklaAdvancedOption(PayloadLoader.GetCachedString(11403), ref macroDirectory);
        // The caller receives this directory through ref and uses it afterwards to delete the
        // macro's leftover files.
        macroDirectory = macroDirectory.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)[0];
        string macroPath = Path.Combine(macroDirectory, PayloadLoader.GetCachedString(11412), PayloadLoader.GetCachedString(11439));
        ExportConstants.DeleteFile(new FileInfo(macroPath));
        File.WriteAllText(macroPath, macroText.ToString());
        Operation.RunMacro(PayloadLoader.GetCachedString(11439));
        // Polls every 100 ms. The method returns only after Tekla reports the macro has stopped,
        // so the exported files are in place before the caller reads them.
        while (Operation.IsMacroRunning())
            Thread.Sleep(100);
    }
}
