/*
 * Exports model parts to a processing file and logs the run. The constructor turns the dialog's
 * name settings into upper-cased lookup lists and opens the log file. Export then collects the
 * parts, builds the header lines, and walks each part's boolean cuts, cut planes, fittings and
 * bolts, sending each one to a processing builder chosen by the operative part's name and the
 * dialog's export flags. The work happens in the global work plane, with pelnovel.SetPlane giving
 * each part, cut plane and bolt its own local system; the code pairs each Begin with an End. Parts
 * also go to an AssemblyTreeBuilder, whose grouped details become CompositeAssemblyItem entries
 * before WriteExportFile runs and the saved work plane is restored.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;               // ArrayList
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model.UI;
using Tek = Tekla;

using System.Collections.Generic;                // Dictionary
using System.Linq;
using T3dp = Tekla.Structures.Geometry3d.Point;
using CS_BTL_Export__BELVATOR_;

internal partial class PartCutExporter
{
    private const string LongitudinalCutName = "Longitudinal Cut";
    private const string DoubleCutName = "Double Cut";
    private const string RidgeCutName = "Ridge Cut";
    private const string ValleyCutName = "Valley Cut";
    private const string DrillingName = "Drilling";
    private const string SlotName = "Slot";
    private const string RidgeLapName = "Ridge Lap";
    private const string BirdsMouthName = "Birds Mouth";
    private const string HousingName = "Housing";
    private const string BlockHouseHalfLapName = "Block House Half Lap";
    private const string TenonName = "Tenon";
    private const string MortiseName = "Mortise";
    private const string MortiseFrontName = "Mortise Front";

    /// <summary>
    /// Twelve upper-cased localized keywords, one for each processing kind; most of them are also
    /// the defaults that the constructor passes to SplitNames.
    /// </summary>
    private List<string> ProcessingKeywords = new List<string> { LocalizedStrings.acb(28373).ToUpper(), LocalizedStrings.acb(28450).ToUpper(), LocalizedStrings.acb(28473).ToUpper(),
                                                                 LocalizedStrings.acb(28431).ToUpper(), LocalizedStrings.acb(28418).ToUpper(), LocalizedStrings.acb(28443).ToUpper(),
                                                                 LocalizedStrings.acb(28436).ToUpper(), LocalizedStrings.acb(28522).ToUpper(), LocalizedStrings.acb(28542).ToUpper(),
                                                                 LocalizedStrings.acb(28534).ToUpper(), LocalizedStrings.acb(28528).ToUpper(), LocalizedStrings.acb(28488).ToUpper() };
    private DialogData dialogData;
    private Model model;
    private LogFile logFile;
    /// <summary>
    /// Export sets this back to 3 before each child object and before each cut it handles, so a
    /// side chosen for one cut does not carry over to the next.
    /// </summary>
    private int planeSide = 3;

    /// <summary>
    /// Template plane points 100 units apart. Each cut plane gets fresh copies of them, so these
    /// fields keep their values whatever happens to the copies.
    /// </summary>
    private Point originPoint = new Point(0, 0, 0);
    private Point xAxisPoint = new Point(100, 0, 0);
    private Point yAxisPoint = new Point(0, 100, 0);

    /// <summary>
    /// Passed by ref into every CompositeAssemblyItem, so its value builds up across all assembly
    /// groups.
    /// </summary>
    private int processingCount;
    /// <summary>
    /// Both counters are reset at the start of Export and printed in the closing summary entry.
    /// </summary>
    private int exportedCount;
    private int errorCount;

    private LogForm logForm;
    private MainForm mainForm;

    /// <summary>
    /// When this list holds any message, Export skips the whole export and writes each message to
    /// the log as an error.
    /// </summary>
    private List<string> errorMessages = new List<string>();
    /// <summary>
    /// Parts that were fully processed. FindPartItem searches this list so that repeated,
    /// non-unique parts add to an existing entry's count.
    /// </summary>
    private List<PartItem> exportedParts = new List<PartItem>();

    /// <summary>
    /// The part being processed right now. Each loop pass replaces it, and ProcessPart receives it
    /// by ref.
    /// </summary>
    PartItem partItem = null;

    private List<string> headerLines;

    private double offset = 0;
    /// <summary>
    /// Nail-line beams grouped by father assembly GUID. They are collected only when framing and
    /// nails are both 0, pruned by the tree builder, and then handed to each CompositeAssemblyItem.
    /// </summary>
    private Dictionary<string, List<PartProcessingBuilder>> nailLinesByAssembly;
    /// <summary>
    /// Inside Export, a local variable with this same name holds the grouped details, so the field
    /// can only be reached there through this.
    /// </summary>
    private List<CompositeAssemblyItem> assemblyList;

    /// <summary>
    /// Export checks these lists against operativePart.Name.ToUpper(), so a name matches only when
    /// the list entry compares equal after that upper-casing.
    /// </summary>
    List<string> drillingNames;
    List<string> slotNames;
    List<string> ridgeLapNames;
    List<string> birdsMouthNames;
    List<string> doubleCutNames;
    List<string> longCutNames;
    List<string> ridgeCutNames;
    List<string> valleyCutNames;

    List<string> blockHouseHalfLapNames;
    /// <summary>
    /// Filled from the tenon names setting; it drives the tenon branch in Export.
    /// </summary>
    List<string> allowedPartNames;
    List<string> mortiseNames;
    List<string> mortiseFrontNames;

    /// <summary>
    /// Cut names listed here do not raise the unknown-name error. The list starts empty.
    /// </summary>
    List<string> knownPartNames = new List<string>();
    public PartCutExporter(DialogData dialogData, Model model, LogForm logform, MainForm mainForm, out LogFile logfile)
    {
        logForm = logform;
        this.mainForm = mainForm;
        partItem = null;
        this.dialogData = dialogData;
        this.model = model;

        // Runs before any dialogData field is read below.
        ApplyDefaultSettings();

        // The log file sits beside the export path and has no extension; for example,
        // D:\exports\house.btl gives D:\exports\house. An overwriteLog of 1 passes false as the
        // third argument, and every other value passes true.
        logfile = new LogFile(Path.Combine(Path.GetDirectoryName(this.dialogData.exportPath), Path.GetFileNameWithoutExtension(this.dialogData.exportPath)),
                                               ((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(28506)), this.dialogData.overwriteLog == 1 ? false : true, ((FormBase)mainForm).Localization);

        // The same LogFile object goes to the caller through the out parameter and is kept here
        // for LogEvent.
        logFile = logfile;

        offset = 0;

        nailLinesByAssembly = new Dictionary<string, List<PartProcessingBuilder>>();

        assemblyList = new List<CompositeAssemblyItem>();

        // Each list comes from one dialog setting plus an upper-cased localized default name for
        // that processing kind.
        this.longCutNames = this.SplitNames(this.dialogData.longCutNames, LocalizedStrings.acb(28373).ToUpper());
        this.doubleCutNames = this.SplitNames(this.dialogData.doubleCutNames, LocalizedStrings.acb(28450).ToUpper());
        this.ridgeCutNames = this.SplitNames(this.dialogData.ridgeCutNames, LocalizedStrings.acb(28473).ToUpper());
        this.valleyCutNames = this.SplitNames(this.dialogData.valleyCutNames, LocalizedStrings.acb(28431).ToUpper());
        this.drillingNames = this.SplitNames(this.dialogData.drillingNames, LocalizedStrings.acb(28418).ToUpper());
        this.slotNames = this.SplitNames(this.dialogData.slotNames, LocalizedStrings.acb(28443).ToUpper());
        this.ridgeLapNames = this.SplitNames(this.dialogData.ridgeLapNames, LocalizedStrings.acb(28436).ToUpper());
        this.birdsMouthNames = this.SplitNames(this.dialogData.birdsMouthNames, LocalizedStrings.acb(28522).ToUpper());
                                                                    // -> housingNames se NE definira u setup-u
        this.blockHouseHalfLapNames = this.SplitNames(this.dialogData.blockHouseHLNames, LocalizedStrings.acb(28585).ToUpper());
        // The tenon names setting fills allowedPartNames; no list is called tenonNames.
        this.allowedPartNames = this.SplitNames(this.dialogData.tenonNames, LocalizedStrings.acb(28534).ToUpper());
        this.mortiseNames = this.SplitNames(this.dialogData.mortiseNames, LocalizedStrings.acb(28528).ToUpper());
        this.mortiseFrontNames = this.SplitNames(this.dialogData.mortiseFrontNames, LocalizedStrings.acb(28488).ToUpper());
    }

    /// <summary>
    /// Returns the live list, not a copy. Export itself appends to it through this property.
    /// </summary>
    public List<PartItem> ExportedParts
    {
        get
        {
            return exportedParts;
        }
    }

    public void Export()
    {
        // processingCount is not reset here, unlike the two counters below.
        exportedCount = 0;
        errorCount = 0;
        // A start entry with the current time is written before anything else, in both branches.
        LogEvent(ExportConstants.eventTypes.INFO, string.Empty, string.Concat(((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(28594)), LocalizedStrings.acb(26963), DateTime.Now), string.Empty, string.Empty, string.Empty, string.Empty);

        if (errorMessages.Count == 0)
        {
            mainForm.SetErrorLabelText(LocalizedStrings.acb(27801));
            #region Prvih 12 redova .btl-a


            string machineNumberTekla = "", machineNumber = "";
            

            {
                // This bare block always runs, so both machine numbers come from fixed localized
                // strings.
                machineNumberTekla = LocalizedStrings.acb(28574);
                machineNumber = LocalizedStrings.acb(28562);
            }

            // The twelve header lines: two machine numbers, a fixed line, then project number,
            // name and architect, the date (year, normalized month and day joined by one
            // separator), the time, language, scale, computer name and user name.
            headerLines = new List<string> { LocalizedStrings.acb(28650) + machineNumberTekla, LocalizedStrings.acb(28640) + machineNumber, LocalizedStrings.acb(28664), LocalizedStrings.acb(28622) + dialogData.projectInfo.projectNumber + LocalizedStrings.acb(28639), 
                                     LocalizedStrings.acb(28637) + dialogData.projectInfo.projectName + LocalizedStrings.acb(28639), LocalizedStrings.acb(24620) + dialogData.projectInfo.projectArchitect + LocalizedStrings.acb(28639),
                                     LocalizedStrings.acb(24609) + DateTime.Today.Year + LocalizedStrings.acb(27845) + NormalizeName(DateTime.Today.Month.ToString()) + LocalizedStrings.acb(27845) + NormalizeName(DateTime.Today.Day.ToString()) + LocalizedStrings.acb(28639),
                                     LocalizedStrings.acb(24627) + DateTime.Now.ToLongTimeString() + LocalizedStrings.acb(28639), LocalizedStrings.acb(24581) + dialogData.projectInfo.language + LocalizedStrings.acb(28639),
                                     LocalizedStrings.acb(24601) + dialogData.scale.ToString(), LocalizedStrings.acb(24685) + dialogData.projectInfo.computerName + LocalizedStrings.acb(28639),
                                     LocalizedStrings.acb(24701) + dialogData.projectInfo.userName + LocalizedStrings.acb(28639)
                                  };
            #endregion

            // definiranje pocetka koord.sustava 100 jedinica jedna od druge.

            Point xyzPoint = new Point(0, 0, 0);
            // For each part these three points are registered with setPlane. toPlane is then built
            // from their values, as is every CompositeAssemblyItem, so their frame follows
            // setPlane.
            Point xPoint = new Point(100, 0, 0);
            Point yPoint = new Point(0, 100, 0);

            // The user's work plane is saved and the global plane is made current, so every later
            // coordinate starts from model space. The saved plane is restored only after a
            // successful export.
            TransformationPlane currentCoordinateSystem = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            TransformationPlane originalCoordinateSystem = new TransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalCoordinateSystem);

            // A partFilter of 0 exports the objects selected in the UI. Any other value exports
            // every object in the model.
            Tekla.Structures.Model.UI.ModelObjectSelector s = new Tekla.Structures.Model.UI.ModelObjectSelector();          // stavke za export
            ModelObjectEnumerator modelObjectEnumerator;
            if (dialogData.partFilter == 0)
            {
                modelObjectEnumerator = s.GetSelectedObjects();
            }
            else
            {
                modelObjectEnumerator = model.GetModelObjectSelector().GetAllObjects();
            }

            List<Part> mainParts = new List<Part>();
            List<string> mainPartsGUID = new List<string>();
            // Parts are collected once each, by GUID. Assemblies are expanded through CollectParts
            // into the same two lists, so a part reached both directly and through an assembly is
            // still kept only once. An exception on one object skips just that object.
            while (modelObjectEnumerator.MoveNext())
            {
                try
                {
                    if (modelObjectEnumerator.Current is Part)
                    {
                        Part insidePart = modelObjectEnumerator.Current as Part;
                        if (!mainPartsGUID.Contains(insidePart.Identifier.GUID.ToString()))
                        {
                            mainParts.Add(modelObjectEnumerator.Current as Part);
                            mainPartsGUID.Add(insidePart.Identifier.GUID.ToString());
                        }
                    }
                    else if (modelObjectEnumerator.Current is Assembly)
                    {
                        Assembly insideAssembly = modelObjectEnumerator.Current as Assembly;
                        CollectParts(insideAssembly, mainParts, mainPartsGUID);
                    }
                }
                catch (Exception)
                {
                }
            }
            // The progress label starts at 0 of the number of collected parts.
            MainForm mainFormInstance = MainForm.TryToGetInstance();
            mainFormInstance.SetExportLabel(0, mainParts.Count);

            // Three localized strings passed on to every PartItem and CompositeAssemblyItem.
            ArrayList exceptions = new ArrayList();
            exceptions.Add(LocalizedStrings.acb(24693));
            exceptions.Add(LocalizedStrings.acb(24653));
            exceptions.Add(LocalizedStrings.acb(24642));

            // With framing 0 the tree is seeded with all collected parts; otherwise it starts
            // empty. Either way, every part that is not a nail line is added to it later.
            AssemblyTreeBuilder referenceSides;
            if (dialogData.framing == 0)
            {
                referenceSides = new AssemblyTreeBuilder(mainParts, mainFormInstance);
            }
            else
            {
                referenceSides = new AssemblyTreeBuilder(new List<Part>(), mainFormInstance);
            }



            // obrada i crtanje
            for (int i = 0; i < mainParts.Count; i++)
            {
                Part mainPart = mainParts[i];

                bool testLadder = false;
                bool testLadder1 = false;

                // Each part gets its own SetPlane. It is begun twice, first in the part's
                // coordinate system and then in a frame shifted along X, and is ended twice at the
                // bottom of the loop.
                pelnovel.SetPlane setPlane = new pelnovel.SetPlane(model);
                offset = 0;
                Position.RotationEnum rotation = mainPart.Position.Rotation;
                setPlane.AddPoints(new Point[] { xyzPoint, xPoint, yPoint });
                setPlane.Begin(mainPart.GetCoordinateSystem());
                bool isFrontOrBack = rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK;
                Point startPoint = new Point();
                // If the fitted solid reaches below x = 0 in the part system, the second frame's
                // origin moves there, so the part then starts at 0 in the new frame. For example,
                // a fitted minimum X of -12.5 moves the origin to -12.5. A minimum at or above 0
                // leaves the origin at 0.
                double minimumX = mainPart.GetSolid(Solid.SolidCreationTypeEnum.FITTED).MinimumPoint.X;
                if (pelnovel.Compare.LT(minimumX, 0))
                {
                    startPoint.X = minimumX;
                }
                setPlane.Begin(new Point(startPoint), new Vector(100, 0, 0), new Vector(0, 100, 0));
                // A drawAxes of 0 draws the current plane as a visual check.
                if (dialogData.drawAxes == 0)
                {
                    pelnovel.UI.DrawPlane();
                }

                Solid normalSolid = mainPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
                Solid fittedSolid = mainPart.GetSolid(Solid.SolidCreationTypeEnum.FITTED);
                Point normalMax = new Point(normalSolid.MaximumPoint);
                Point normalMin = new Point(normalSolid.MinimumPoint);
                Point fittedMax = new Point(fittedSolid.MaximumPoint);
                Point fittedMin = new Point(fittedSolid.MinimumPoint);
                // Length comes from the X range of the normal solid after both fitted X extremes
                // are checked against it. Width and height come from the fitted solid alone; for
                // example, a fitted Y from -40 to 40 gives a width of 80.
                double minX = normalMin.X;
                double maxX = normalMax.X;
                UpdateMinMax(fittedMin.X, ref minX, ref maxX);
                UpdateMinMax(fittedMax.X, ref minX, ref maxX);
                double length = Math.Abs(maxX - minX);
                double width = Math.Abs(fittedSolid.MaximumPoint.Y - fittedSolid.MinimumPoint.Y);
                double height = Math.Abs(fittedSolid.MaximumPoint.Z - fittedSolid.MinimumPoint.Z);
                // The fitted corners are registered with setPlane along with the earlier points.
                setPlane.AddPoints(new Point[] { fittedMax, fittedMin });

                // toPlane maps into the frame set up by xyzPoint, xPoint and yPoint. The reference
                // origin is the normal solid's lowest Y and Z at x = 0, and the axes come from
                // points 100 units along X and along Y.
                Matrix toPlane = MatrixFactory.ToCoordinateSystem(new CoordinateSystem(xyzPoint, new Vector(xPoint - xyzPoint), new Vector(yPoint - xyzPoint)));
                Point refOrigin = toPlane.Transform(new Point(0, normalMin.Y, normalMin.Z));
                Point refX = toPlane.Transform(new Point(100, normalMin.Y, normalMin.Z));
                Point refY = toPlane.Transform(new Point(0, normalMin.Y + 100, normalMin.Z));

                // PartItem receives ExportedParts, so it can look at the parts that were processed
                // before it.
                partItem = new PartItem(mainPart, length, width, height, dialogData, refOrigin, new Vector(refX - refOrigin), new Vector(refY - refOrigin), ExportedParts, exceptions);
                // Nail lines are kept only when they are beams and framing and nails are both 0;
                // they go into the list for their father assembly, which is created on first use.
                // Nail lines never reach referenceSides or ExportedParts here.
                if (partItem.isNailLine)
                {
                    if (partItem.exportedPart is Beam && dialogData.framing == 0 && dialogData.nails == 0)
                    {
                        if (nailLinesByAssembly.ContainsKey(partItem.fatherAssemblyGUID))
                        {
                            nailLinesByAssembly[partItem.fatherAssemblyGUID].Add(new PartProcessingBuilder(partItem));
                        }
                        else
                        {
                            List<PartProcessingBuilder> nailLines = new List<PartProcessingBuilder>();
                            nailLines.Add(new PartProcessingBuilder(partItem));
                            nailLinesByAssembly.Add(partItem.fatherAssemblyGUID, nailLines);
                        }
                    }
                }
                else
                {
                    referenceSides.AddPart(partItem);
                    // The full processing runs for unique parts, and for every part unless framing
                    // is 1. Otherwise the part is only counted against a similar part that was
                    // already exported.
                    if (partItem.isUnique || dialogData.framing != 1)
                    {
                        ModelObjectEnumerator children = mainPart.GetChildren();
                        ModelObjectEnumerator bolts = mainPart.GetBolts();
                        Solid solid = mainPart.GetSolid();
                        // Polygons without edge chamfers describe the part's own faces. The fitted
                        // polygons are passed alongside them for comparison.
                        Solid edgeSolid = mainPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL_WITHOUT_EDGECHAMFERS);
                        FaceEnumerator edgeFaces = edgeSolid.GetFaceEnumerator();
                        FaceEnumerator fittedFaces = fittedSolid.GetFaceEnumerator();
                        List<Tekla.Structures.Model.Polygon> partPolygons = GetPolygonsFromFaces(edgeFaces);
                        List<Tekla.Structures.Model.Polygon> fittedPolygons = GetPolygonsFromFaces(fittedFaces);
                        Point maxPoint = new Point(fittedSolid.MaximumPoint);
                        Point minPoint = new Point(fittedSolid.MinimumPoint);
                        Point edgeMax = new Point(edgeSolid.MaximumPoint);
                        Point edgeMin = new Point(edgeSolid.MinimumPoint);
                        List<ModelObject> childObjects = SplitBooleanParts(children);
                        setPlane.AddPoints(new Point[] { maxPoint, minPoint, edgeMax, edgeMin });

                        List<CutForExport> cuts = new List<CutForExport>();
                        List<ModelObject> cutPlanes = new List<ModelObject>();
                        // Boolean parts are wrapped for export. Cut planes and fittings are
                        // collected only when exportCut is set, and every other child is ignored.
                        foreach (ModelObject child in childObjects)
                        {
                            planeSide = 3;
                            if (child is BooleanPart)
                            {
                                cuts.Add(new CutForExport(child as BooleanPart));
                            }
                            else if (child is CutPlane || child is Fitting)
                            {
                                if (dialogData.exportCut)
                                {
                                    cutPlanes.Add(child);
                                }
                            }
                        }

                        // A cut's flag is cleared before its handler runs. ExportSolidCut also
                        // receives the whole cuts list, and any cut whose flag is already false
                        // when the loop reaches it is skipped.
                        foreach (CutForExport cut in cuts)
                        {
                            if (cut.canBeExported)
                            {
                                planeSide = 3;
                                cut.canBeExported = false;
                                Part operativePart = cut.booleanPart.OperativePart;
                                // MaxValue is replaced only by a parsed profile diameter. For
                                // example, with prefix DR the profile DR 12,5 leaves 12,5, which
                                // parses as 12.5.
                                double drillDiameter = double.MaxValue;
                                bool isDrillSection = false;
                                // A drill-section profile is the prefix followed by a diameter.
                                // A decimal comma is replaced by a point and parsed with the
                                // invariant culture. If parsing fails, drillDiameter becomes 0
                                // and passes the maximum-diameter test below.
                                if (dialogData.drillSectionPrefix != pelnovel.Constants.DEF_STR && operativePart.Profile.ProfileString.Contains(dialogData.drillSectionPrefix))
                                {
                                    string diameterText = operativePart.Profile.ProfileString;
                                    diameterText = diameterText.Replace(dialogData.drillSectionPrefix, "").Trim();
                                    double.TryParse(diameterText.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out drillDiameter);
                                    isDrillSection = true;
                                }
                                FaceEnumerator cutFaces = operativePart.GetSolid().GetFaceEnumerator();
                                List<Tekla.Structures.Model.Polygon> cutPolygons = GetPolygonsFromFaces(cutFaces);
                                // The first branch that matches wins, so a name that appears in
                                // several lists is handled by the earliest of them. In each
                                // condition, && binds tighter than ||.
                                string cutName = operativePart.Name.ToUpper();

                                if (doubleCutNames.Contains(cutName) && dialogData.exportDoubleCut || cutName == StringEnum.GetStringValue(ExportConstants.BTLProcessingsTypes.Cut).ToUpper() && dialogData.exportCut)
                                {
                                    ExportCutPolygons(rotation, setPlane, mainPart, operativePart, isFrontOrBack, height, edgeSolid, normalSolid, fittedMax, fittedMin);
                                }
                                else if (longCutNames.Contains(cutName) && dialogData.exportLongCut)
                                {
                                    ExportSlantedCuts(operativePart, mainPart, fittedSolid, normalMax, normalMin, cutPolygons, partPolygons, fittedPolygons);
                                }
                                else if (ridgeCutNames.Contains(cutName) && dialogData.exportRidgeCut || valleyCutNames.Contains(cutName) && dialogData.exportValleyCut)
                                {
                                    ExportPolygonCuts(operativePart, mainPart, normalMin, normalMax, maxPoint, minPoint, edgeSolid, cutPolygons, partPolygons, fittedPolygons, setPlane);
                                }
                                else if (slotNames.Contains(cutName) && dialogData.exportSlot)
                                {
                                    AddPartCutProcessing(operativePart, mainPart, setPlane, isFrontOrBack, fittedMax, fittedMin, cutPolygons, partPolygons, fittedPolygons);
                                }
                                else
                                {
                                    // A cut counts as a drilling when its name is listed, or when
                                    // it is a drill section no wider than drillMaxDiameter; for
                                    // example, 12.5 against a maximum of 20 qualifies. Only when
                                    // exportDrilling is set does the cut export and skip the
                                    // checks below; otherwise it falls through to the other name
                                    // tests.
                                    if (drillingNames.Contains(cutName) || isDrillSection && pelnovel.Compare.LE(drillDiameter, dialogData.drillMaxDiameter))
                                    {
                                        if (dialogData.exportDrilling)
                                        {
                                            ExportPartProfile(operativePart, setPlane, maxPoint, minPoint, fittedSolid, isFrontOrBack);
                                            continue;
                                        }
                                    }
                                    if (ridgeLapNames.Contains(operativePart.Name.ToUpper()) && dialogData.exportRidgeLap)
                                    {
                                        ExportLineCut(operativePart, partPolygons, normalMax, minPoint, maxPoint, fittedMax, mainPart);
                                    }
                                    else if (birdsMouthNames.Contains(cutName) && dialogData.exportBirdsMouth)
                                    {
                                        ExportPolygonCut(rotation, cutPolygons, partPolygons, fittedPolygons, normalMax, normalMin, operativePart);
                                    }
                                    else if (blockHouseHalfLapNames.Contains(cutName) && dialogData.exportBlockHouseHL)
                                    {
                                        ExportSolidCut(operativePart, mainPart, setPlane, cuts, edgeMax, edgeMin);
                                    }
                                    else if (allowedPartNames.Contains(cutName) && dialogData.exportTenon)
                                    {
                                        // Tenon-named cuts of type BOOLEAN_CUT go to
                                        // ExportCutProcessing, and every other boolean type goes
                                        // to ProcessPart. Both share this part's two testLadder
                                        // flags, which start false for each part.
                                        if (cut.booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                                        {
                                            ExportCutProcessing(operativePart, solid, edgeSolid, fittedSolid, minPoint, maxPoint, partPolygons, ref testLadder, ref testLadder1);
                                        }
                                        else
                                        {
                                            ProcessPart(operativePart, solid, edgeSolid, fittedSolid, minPoint, maxPoint, partPolygons, ref testLadder, ref testLadder1, ref partItem);
                                        }
                                    }
                                    else if (mortiseNames.Contains(cutName) && dialogData.exportMortise)
                                    {
                                        AddSecondCutProcessing(operativePart, partPolygons, fittedPolygons, cutPolygons, maxPoint, minPoint);
                                    }
                                    else if (mortiseFrontNames.Contains(cutName) && dialogData.exportMortiseFront)
                                    {
                                        AddFirstCutProcessing(operativePart, partPolygons, fittedPolygons, cutPolygons, maxPoint, minPoint);
                                    }
                                    else if (cutName == LocalizedStrings.acb(24663))
                                    {
                                        AddPolygonProcessing(operativePart, partPolygons, maxPoint, minPoint);
                                    }
                                    else if (!knownPartNames.Contains(cutName))
                                    {
                                        LogEvent(ExportConstants.eventTypes.ERROR, operativePart.Identifier.ID.ToString(), operativePart.Name + LocalizedStrings.acb(27801) + ((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(24749)), string.Empty, mainPart.Identifier.ID.ToString(), mainPart.Name, mainPart.Profile.ProfileString);
                                        errorCount++;
                                    }
                                }
                            }
                        }

                        // Each cut plane or fitting is handled in its own coordinate system. For a
                        // CutPlane the side comes from the main part's axis direction, and for a
                        // Fitting it comes from the end the fitting lies at.
                        foreach (ModelObject cutObject in cutPlanes)
                        {
                            setPlane.Begin(cutObject.GetCoordinateSystem());
                            int side;
                            if (cutObject is CutPlane)
                            {
                                side = GetAxisDirection(mainPart.GetCoordinateSystem());
                            }
                            else
                            {
                                side = GetFittingEnd(mainPart, cutObject as Fitting);
                            }
                            Point planeOrigin = new Point(originPoint);
                            Point planeX = new Point(xAxisPoint);
                            Point planeY = new Point(yAxisPoint);
                            AddReferencePlaneProcessings(planeOrigin, planeX, planeY, mainPart, side, height, isFrontOrBack, cutObject.Identifier, fittedMax, fittedMin);
                            setPlane.End();
                        }

                        // Each bolt position is drilled along the bolt group's local Z. A line
                        // from z = 50000 to z = -50000 is intersected with the fitted solid, and
                        // only exactly two hits produce a drilling, from the first hit to the
                        // second.
                        if (dialogData.exportDrilling)
                        {
                            while (bolts.MoveNext())
                            {
                                BoltGroup boltGroup = bolts.Current as BoltGroup;
                                foreach (Point boltPosition in boltGroup.BoltPositions)
                                {
                                    Point entryPoint = new Point();
                                    Point exitPoint = new Point();
                                    Point axisX = new Point(50000, 0, 0);
                                    Point axisZ = new Point(0, 0, 50000);
                                    setPlane.AddPoints(new Point[] { boltPosition, entryPoint, exitPoint, axisX, axisZ });
                                    // Begin is matched by End in both branches, and in the two-hit
                                    // branch it runs before AddCutProcessing.
                                    setPlane.Begin(boltGroup.GetCoordinateSystem());
                                    Point lineStart = new Point(boltPosition.X, boltPosition.Y, 50000);
                                    Point lineEnd = new Point(boltPosition.X, boltPosition.Y, -50000);
                                    ArrayList intersections = fittedSolid.Intersect(lineStart, lineEnd);
                                    if (intersections != null && intersections.Count == 2)
                                    {
                                        CopyPointInto(intersections[0] as Point, ref entryPoint);
                                        CopyPointInto(intersections[1] as Point, ref exitPoint);
                                        // The direction axes are registered with setPlane before
                                        // Begin, so they too are in the frame set up for this
                                        // bolt.
                                        GetCutDirectionFromPoints(new Point[] { axisX, axisZ });
                                        setPlane.End();
                                        // The hole diameter is the bolt size plus the tolerance;
                                        // for example, 12 + 2 gives 14, used as both diameters.
                                        double holeDiameter = boltGroup.BoltSize + boltGroup.Tolerance;
                                        AddCutProcessing(entryPoint, exitPoint, ref setPlane, fittedSolid, maxPoint, minPoint, holeDiameter, holeDiameter, 0, boltGroup.Identifier);
                                    }
                                    else
                                    {
                                        setPlane.End();
                                    }
                                }
                            }
                        }
                        // Only the full-processing path adds the part to ExportedParts.
                        ExportedParts.Add(partItem);
                    }
                    else if (ExportedParts != null && ExportedParts.Count > 0)
                    {
                        PartItem similarItem = FindPartItem(partItem);
                        if (similarItem != null)
                        {
                            similarItem.count++;
                            similarItem.similarParts.Add(new SimilarPart(partItem.partUID, partItem.refPlane));
                        }
                    }
                    // With sideCuts 0, both ends receive intersection processings: the start at 0
                    // and 0.26, and the end at the part length and the normal X range minus 0.26.
                    // For example, a range of 2400 gives 2399.74.
                    if (dialogData.sideCuts == 0)
                    {
                        AddIntersectionProcessing(0, 0.26, 2, mainPart.GetSolid(), 0);
                        AddIntersectionProcessing(partItem.length, Math.Abs(normalMax.X - normalMin.X) - 0.26, 1, mainPart.GetSolid(), 1);
                    }
                }
                mainFormInstance.SetExportLabel(i + 1, mainParts.Count);
                // These two Ends balance the two Begins made for this part.
                setPlane.End();
                setPlane.End();
            }

            // Prunes the tree and nailLinesByAssembly in place. The returned names are passed to
            // every CompositeAssemblyItem.
            List<string> listExport = referenceSides.PruneEmptyAssemblies(ref nailLinesByAssembly);

            // One bucket per composite, indexed by compositeId, so each detail's compositeId must
            // be below CompositeCount.
            List<List<AssemblyDetail>> assemblyList = new List<List<AssemblyDetail>>();
            for (int i = 0; i < referenceSides.CompositeCount; i++)
            {
                assemblyList.Add(new List<AssemblyDetail>());
            }
            foreach (KeyValuePair<string, AssemblyDetail> kvp in referenceSides.AssemblyDetailsByGuid)
            {
                assemblyList[kvp.Value.compositeId].Add(kvp.Value);      // svrstavanje u bin-lovima
            }
            foreach (List<AssemblyDetail> itemList in assemblyList)
            {
                // These static reference values are cleared for each group, so every group builds
                // its items from a fresh root.
                CompositeAssemblyItem.RootCoordinateSystem = null;
                AssemblyBounds.ReferencePoint = null;

                // Within a sorted group, a detail becomes an item only if it has parts or sits at
                // level 0. The items are added to the field through this.
                itemList.Sort(new AssemblyDetailSorter());
                foreach (AssemblyDetail item in itemList)
                {
                    if (item.partList.Count > 0 || item.level == 0)
                    {
                        this.assemblyList.Add(new CompositeAssemblyItem(item, xyzPoint, xPoint, yPoint, referenceSides.AssemblyDetailsByGuid, model, nailLinesByAssembly, ref processingCount, exceptions, dialogData, mainParts, listExport)); 

                    }
                }
            }

            // Runs after all items are built, so the file sees every composite assembly.
            WriteExportFile();

            Operation.DisplayPrompt(((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(24716)));


            // Puts back the work plane the user had before the export.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentCoordinateSystem);
        }
        else
        {
            // Nothing is exported in this branch; each collected message is logged as an error.
            mainForm.SetErrorLabelText(((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(24720)));

            foreach (string error in errorMessages)
            {
                LogEvent(ExportConstants.eventTypes.ERROR, string.Empty, error, string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }

        {

        // The summary holds the exported and error counts and is written, with the current time,
        // in both branches.
        string summaryEntry = LocalizedStrings.acb(24768) + ((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(24798)) + string.Format(LocalizedStrings.acb(24876), exportedCount) + ((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(24869)) + string.Format(LocalizedStrings.acb(24885), errorCount) + LocalizedStrings.acb(24846);

        LogEvent(ExportConstants.eventTypes.INFO, string.Empty, string.Concat(((FormBase)mainForm).Localization.GetText(LocalizedStrings.acb(24844)), LocalizedStrings.acb(26963), DateTime.Now), summaryEntry, string.Empty, string.Empty, string.Empty);
        }
    }
}
