/*
 * Gathers beams and polybeams into a static list of report beams. Candidates come from either the
 * user's current selection or the whole model, narrowed by an optional main filter and an optional
 * extra filter, then by a report property and by hole and cut flags. GenerateReport sets a work
 * plane and calls CollectBeams. CollectBeams turns enumerators into lists, strips objects found in
 * both filter lists, then walks the candidates while driving the owner form's progress bar and
 * label. Each candidate is wrapped in ProcessBeam or ProcessPolyBeam and kept only if
 * MatchesFilters passes. All settings are static, so they are shared by every instance and must be
 * set before GenerateReport runs.
 */
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using System;
using System.Collections.Generic;
using BranoTec;


internal class ReportBuilder
{
    /// <summary>
    /// Values for SelectionMode. CollectBeams treats 0 as the current UI selection and 1 as every
    /// beam and polybeam in the model. Any other value collects nothing, adds nothing to
    /// ReportBeams and raises no error.
    /// </summary>
    public const int ModeSelected = 0;
    public const int ModeAllObjects = 1;

    public Model TeklaModel;
    public CoordinateSystem DefaultCoordinateSystem;
    public Form1 OwnerForm;

    /// <summary>
    /// Rebuilt as the global frame on every GenerateReport call.
    /// </summary>
    private CoordinateSystem workPlane;

    /// <summary>
    /// These backing fields are static, so a value set through any instance or the form persists
    /// for the whole process until it is changed.
    /// </summary>
    private static int pageCount;

    private static int selectionMode;

    /// <summary>
    /// Truncated to int when passed to the Beam wrapper; for example, 12.7 becomes 12.
    /// </summary>
    private static double scanInterval;

    private static int pageLimit;

    private static bool reportAssemblies;

    private static bool reportHoles;

    private static bool reportCuts;

    private static bool reportMarks;

    private static int lineSpacing;

    private static int columnWidth;

    private static string reportTemplate;

    private static string outputFolder;

    /// <summary>
    /// 0 accepts any beam, 1 requires hasCuts == 1, and 2 requires hasCuts == 0. Any other value
    /// rejects every beam in MatchesFilters. HoleMode uses the same coding.
    /// </summary>
    private static int cutMode;

    private static int holeMode;

    /// <summary>
    /// Set to a new empty list by each constructor. CollectBeams only appends to it, so repeated
    /// GenerateReport calls on one instance add to the same list.
    /// </summary>
    private static List<BranoTec.Beam> reportBeams;

    private static List<ScanningPlanes> scanPlanes;

    public static int PageCount
    {
        get
        {
            return pageCount;
        }
        set
        {
            pageCount = value;
        }
    }

    public static int SelectionMode
    {
        get
        {
            return selectionMode;
        }
        set
        {
            selectionMode = value;
        }
    }

    public static double ScanInterval
    {
        get
        {
            return scanInterval;
        }
        set
        {
            scanInterval = value;
        }
    }

    public static int PageLimit
    {
        get
        {
            return pageLimit;
        }
        set
        {
            pageLimit = value;
        }
    }

    public static bool ReportAssemblies
    {
        get
        {
            return reportAssemblies;
        }
        set
        {
            reportAssemblies = value;
        }
    }

    public static bool ReportHoles
    {
        get
        {
            return reportHoles;
        }
        set
        {
            reportHoles = value;
        }
    }

    public static bool ReportCuts
    {
        get
        {
            return reportCuts;
        }
        set
        {
            reportCuts = value;
        }
    }

    public static bool ReportMarks
    {
        get
        {
            return reportMarks;
        }
        set
        {
            reportMarks = value;
        }
    }

    public static int LineSpacing
    {
        get
        {
            return lineSpacing;
        }
        set
        {
            lineSpacing = value;
        }
    }

    public static int ColumnWidth
    {
        get
        {
            return columnWidth;
        }
        set
        {
            columnWidth = value;
        }
    }

    public static string ReportTemplate
    {
        get
        {
            return reportTemplate;
        }
        set
        {
            reportTemplate = value;
        }
    }

    public static string OutputFolder
    {
        get
        {
            return outputFolder;
        }
        set
        {
            outputFolder = value;
        }
    }

    public static int CutMode
    {
        get
        {
            return cutMode;
        }
        set
        {
            cutMode = value;
        }
    }

    public static int HoleMode
    {
        get
        {
            return holeMode;
        }
        set
        {
            holeMode = value;
        }
    }

    public static List<BranoTec.Beam> ReportBeams
    {
        get
        {
            return reportBeams;
        }
        set
        {
            reportBeams = value;
        }
    }

    public static List<ScanningPlanes> ScanPlanes
    {
        get
        {
            return scanPlanes;
        }
        set
        {
            scanPlanes = value;
        }
    }

    /// <summary>
    /// Creates the Model handle without checking the connection; that check happens in
    /// CollectBeams. DefaultCoordinateSystem is the global frame with origin (0,0,0), X axis
    /// (1,0,0) and Y axis (0,1,0).
    /// </summary>
    public ReportBuilder(Form1 form)
    {
        TeklaModel = new Model();
        ReportBeams = new List<BranoTec.Beam>();
        DefaultCoordinateSystem = new CoordinateSystem(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0));
        OwnerForm = form;
    }

    /// <summary>
    /// The useMainFilter and useExtraFilter flags choose which filter lists are built, and
    /// preferExtra chooses which list keeps an object found in both. Exceptions from collection,
    /// including the no-connection and nothing-found cases, reach the caller.
    /// </summary>
    public void GenerateReport(string mainFilter, string extraFilter, bool useExtraFilter, bool useMainFilter, bool preferExtra)
    {
        try
        {
            workPlane = new CoordinateSystem(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0));
            // The plane is applied before collection, so geometry is read in global coordinates.
            pelnovel.SetPlane setPlane = new pelnovel.SetPlane(TeklaModel);
            setPlane.Begin(workPlane);
            CollectBeams(mainFilter, extraFilter, useExtraFilter, useMainFilter, preferExtra);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Reads one string report property and compares it with four string-table values, each paired
    /// with one of the ReportAssemblies, ReportHoles, ReportCuts and ReportMarks flags. The beam
    /// passes only if its value equals an entry whose flag is on.
    /// </summary>
    private void ProcessBeam(Tekla.Structures.Model.Beam beam, ref int count, bool extraFilterActive, bool inExtraFilter, bool useExtraFilter)
    {
        string text = "";
        beam.GetReportProperty(StringTable.aey(44630), ref text);
        if ((text.Equals(StringTable.aey(44612)) && ReportAssemblies) || (text.Equals(StringTable.aey(44667)) && ReportHoles) || (text.Equals(StringTable.aey(44657)) && ReportCuts) || (text.Equals(StringTable.aey(44650)) && ReportMarks))
        {
            // The wrapper must be built before the hole and cut test, because MatchesFilters reads
            // the hasHoles and hasCuts values the wrapper computes. count rises only for beams
            // that are kept.
            BranoTec.Beam reportBeam = new BranoTec.Beam(beam, TeklaModel, (int)ScanInterval, extraFilterActive, inExtraFilter, useExtraFilter);
            if (MatchesFilters(reportBeam.properties.hasHoles, reportBeam.properties.hasCuts))
            {
                count = count + 1;
                ReportBeams.Add(reportBeam);
            }
        }
    }

    /// <summary>
    /// Uses the same property test and the same hole and cut test as ProcessBeam, through the
    /// wrapper's PolyBeam constructor. Both methods add to one shared count through the ref
    /// parameter.
    /// </summary>
    private void ProcessPolyBeam(Tekla.Structures.Model.PolyBeam polyBeam, ref int count, bool extraFilterActive, bool inExtraFilter, bool useExtraFilter)
    {
        string text = "";
        polyBeam.GetReportProperty(StringTable.aey(44630), ref text);
        if ((text.Equals(StringTable.aey(44612)) && ReportAssemblies) || (text.Equals(StringTable.aey(44667)) && ReportHoles) || (text.Equals(StringTable.aey(44657)) && ReportCuts) || (text.Equals(StringTable.aey(44650)) && ReportMarks))
        {
            BranoTec.Beam reportBeam = new BranoTec.Beam(polyBeam, TeklaModel, (int)ScanInterval, extraFilterActive, inExtraFilter, useExtraFilter);
            if (MatchesFilters(reportBeam.properties.hasHoles, reportBeam.properties.hasCuts))
            {
                count = count + 1;
                ReportBeams.Add(reportBeam);
            }
        }
    }

    /// <summary>
    /// The hole test and the cut test are combined with AND. For example, HoleMode 1 with CutMode 2
    /// accepts hasHoles 1 and hasCuts 0, but rejects hasHoles 1 and hasCuts 1. HoleMode 0 with
    /// CutMode 0 accepts everything. Flag values other than 0 or 1 fail modes 1 and 2.
    /// </summary>
    private bool MatchesFilters(int hasHoles, int hasCuts)
    {
        bool result = true;
        switch (HoleMode)
        {
            case 0:
                result = true;
                break;
            default:
                if ((hasHoles == 1 && HoleMode == 1) || (hasHoles == 0 && HoleMode == 2))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                break;
        }
        if ((CutMode == 0 || (hasCuts == 1 && CutMode == 1) || (hasCuts == 0 && CutMode == 2)) && result)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both modes follow the same steps: verify the connection, build up to four filter lists,
    /// remove overlaps, then walk the candidates. count ends as the number of beams added to
    /// ReportBeams. If it is zero, the progress bar and label are reset and an exception is thrown.
    /// </summary>
    private void CollectBeams(string mainFilter, string extraFilter, bool useExtraFilter, bool useMainFilter, bool preferExtra)
    {
        int count = 0;
        bool extraFilterActive = false;
        // Throws before any selector or enumerator is created.
        if (!TeklaModel.GetConnectionStatus())
        {
            throw new Exception(StringTable.aey(34356));
        }
        switch (SelectionMode)
        {
            case 0:
                {
                    // Two selectors are used. The UI selector returns what the user has selected
                    // in the model view. The model selector evaluates named filters over the whole
                    // model.
                    Tekla.Structures.Model.UI.ModelObjectSelector uiSelector = new Tekla.Structures.Model.UI.ModelObjectSelector();
                    ModelObjectEnumerator selected = uiSelector.GetSelectedObjects();
                    ModelObjectSelector modelObjectSelector = TeklaModel.GetModelObjectSelector();
                    ModelObjectEnumerator extraBeams = null;
                    ModelObjectEnumerator mainBeams = null;
                    ModelObjectEnumerator extraPolyBeams = null;
                    ModelObjectEnumerator mainPolyBeams = null;
                    // A filter name equal to the no-filter name from the string table creates no
                    // filtered enumerator. In that case the selection itself fills the matching
                    // list below.
                    if (mainFilter != StringTable.aey(34531) && useMainFilter)
                    {
                        mainBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, mainFilter);
                        mainPolyBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM, mainFilter);
                        mainBeams.SelectInstances = false;
                        mainPolyBeams.SelectInstances = false;
                    }
                    if (extraFilter != StringTable.aey(34531) && useExtraFilter)
                    {
                        extraBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, extraFilter);
                        extraPolyBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM, extraFilter);
                        extraBeams.SelectInstances = false;
                        extraPolyBeams.SelectInstances = false;
                        // Set only when a named extra filter is really in use. The flag is passed
                        // to every Beam wrapper, whether or not that object is in the extra list.
                        extraFilterActive = true;
                    }
                    // Only Identifier.ID is compared later, so instances are not selected while
                    // the lists are filled. Each object is selected just before it is processed.
                    selected.SelectInstances = false;
                    List<ModelObject> extraBeamList = new List<ModelObject>();
                    List<ModelObject> extraPolyBeamList = new List<ModelObject>();
                    List<ModelObject> mainBeamList = new List<ModelObject>();
                    List<ModelObject> mainPolyBeamList = new List<ModelObject>();
                    if (useExtraFilter)
                    {
                        // ToList drains an enumerator, and the selection enumerator is reused for
                        // several lists, so it is fetched again after each use.
                        extraBeamList = ((extraFilter == StringTable.aey(34531)) ? ToList(selected) : ToList(extraBeams));
                        selected = uiSelector.GetSelectedObjects();
                        selected.SelectInstances = false;
                        extraPolyBeamList = ((extraFilter == StringTable.aey(34531)) ? ToList(selected) : ToList(extraPolyBeams));
                        selected = uiSelector.GetSelectedObjects();
                        selected.SelectInstances = false;
                    }
                    if (useMainFilter)
                    {
                        // If the extra branch ran, selected has already been fetched again, so the
                        // main lists also see the full selection.
                        mainBeamList = ((mainFilter == StringTable.aey(34531)) ? ToList(selected) : ToList(mainBeams));
                        selected = uiSelector.GetSelectedObjects();
                        selected.SelectInstances = false;
                        mainPolyBeamList = ((mainFilter == StringTable.aey(34531)) ? ToList(selected) : ToList(mainPolyBeams));
                    }
                    // Fetched once more so the walk below starts at the first object and GetSize
                    // counts the whole selection.
                    selected = uiSelector.GetSelectedObjects();
                    selected.SelectInstances = false;
                    // With preferExtra, an object in both lists stays in the extra list and is
                    // processed with inExtraFilter true. Without it, the object stays in the main
                    // list and is not flagged as extra.
                    RemoveDuplicates(extraBeamList, mainBeamList, preferExtra);
                    RemoveDuplicates(extraPolyBeamList, mainPolyBeamList, preferExtra);
                    // size counts every selected object, including non-beams and objects outside
                    // both lists. Progress therefore advances only for processed objects, and an
                    // empty selection leaves the loop idle so the count check below throws.
                    int size = selected.GetSize();
                    float progress = 0f;
                    float progressIncrement = 100f / size;
                    OwnerForm.setProgressMax(10000 * size);
                    OwnerForm.setProgressStep(5000);
                    OwnerForm.setProgress(0);
                    try
                    {
                        OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44952)) + StringTable.aey(35577));
                        while (selected.MoveNext())
                        {
                            bool inExtraFilter = false;
                            Type type = selected.Current.GetType();
                            // The type checks are exact, so subclasses of Beam or PolyBeam and all
                            // other object types are skipped. They still count toward size.
                            if (type == typeof(Tekla.Structures.Model.Beam) || type == typeof(Tekla.Structures.Model.PolyBeam))
                            {
                                if (ContainsObject(extraBeamList, selected.Current) || ContainsObject(extraPolyBeamList, selected.Current))
                                {
                                    inExtraFilter = true;
                                }
                                // With either filter in use and set to the no-filter name, every
                                // selected beam or polybeam is processed, whatever the list membership.
                                if (ContainsObject(mainBeamList, selected.Current) || ContainsObject(mainPolyBeamList, selected.Current) || inExtraFilter || (mainFilter == StringTable.aey(34531) && useMainFilter) || (extraFilter == StringTable.aey(34531) && useExtraFilter))
                                {
                                    // Any processed object with outdated numbering clears the
                                    // form's flag. Nothing here sets it back to true.
                                    if (!Operation.IsNumberingUpToDate(selected.Current))
                                    {
                                        OwnerForm.numberingValid = false;
                                    }
                                    // The bar steps before ProcessBeam runs, so objects that the
                                    // property or hole and cut tests reject still advance
                                    // progress.
                                    OwnerForm.progressStep();
                                    progress += progressIncrement;
                                    // The cast truncates the running percentage. With 8 selected
                                    // objects each step adds 12.5, which shows as 12, 25, 37, 50
                                    // and so on.
                                    OwnerForm.setLabel1(string.Format(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44939)) + StringTable.aey(44986), (int)progress));
                                    OwnerForm.invalidate();
                                    if (type == typeof(Tekla.Structures.Model.Beam))
                                    {
                                        selected.Current.Select();
                                        ProcessBeam(selected.Current as Tekla.Structures.Model.Beam, ref count, extraFilterActive, inExtraFilter, useExtraFilter);
                                    }
                                    else if (type == typeof(Tekla.Structures.Model.PolyBeam))
                                    {
                                        selected.Current.Select();
                                        ProcessPolyBeam(selected.Current as Tekla.Structures.Model.PolyBeam, ref count, extraFilterActive, inExtraFilter, useExtraFilter);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    // Raised after the walk when no object passed every test, which includes an
                    // empty selection.
                    if (count == 0)
                    {
                        OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44980)) + StringTable.aey(34879));
                        OwnerForm.setProgress(0);
                        throw new Exception(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44962)) + StringTable.aey(34879));
                    }
                    // The bar's maximum is 10000 per object, so this value marks the halfway point
                    // of the range.
                    OwnerForm.setProgress(5000 * size);
                    // Receives the size of the whole selection, not the number of report beams
                    // collected.
                    Excel.nrAllObjects = size;
                    OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44993)));
                    break;
                }
            case 1:
                {
                    // Filtering is done per type, so beam lists are only compared with beams and
                    // polybeam lists only with polybeams.
                    ModelObjectEnumerator allBeams = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
                    ModelObjectEnumerator allPolyBeams = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM);
                    allBeams.SelectInstances = false;
                    allPolyBeams.SelectInstances = false;
                    ModelObjectSelector modelObjectSelector = TeklaModel.GetModelObjectSelector();
                    ModelObjectEnumerator mainBeams = null;
                    ModelObjectEnumerator extraBeams = null;
                    ModelObjectEnumerator mainPolyBeams = null;
                    ModelObjectEnumerator extraPolyBeams = null;
                    if (mainFilter != StringTable.aey(34531) && useMainFilter)
                    {
                        mainBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, mainFilter);
                        mainPolyBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM, mainFilter);
                        mainBeams.SelectInstances = false;
                        mainPolyBeams.SelectInstances = false;
                    }
                    if (extraFilter != StringTable.aey(34531) && useExtraFilter)
                    {
                        extraBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, extraFilter);
                        extraPolyBeams = modelObjectSelector.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM, extraFilter);
                        extraBeams.SelectInstances = false;
                        extraPolyBeams.SelectInstances = false;
                        extraFilterActive = true;
                    }
                    List<ModelObject> extraBeamList = new List<ModelObject>();
                    List<ModelObject> extraPolyBeamList = new List<ModelObject>();
                    List<ModelObject> mainBeamList = new List<ModelObject>();
                    List<ModelObject> mainPolyBeamList = new List<ModelObject>();
                    if (useExtraFilter)
                    {
                        extraBeamList = ((extraFilter == StringTable.aey(34531)) ? ToList(allBeams) : ToList(extraBeams));
                        extraPolyBeamList = ((extraFilter == StringTable.aey(34531)) ? ToList(allPolyBeams) : ToList(extraPolyBeams));
                    }
                    // ToList drains the all-object enumerators, so they are fetched again before
                    // the main lists are built, and once more below for the walk and GetSize.
                    allBeams = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
                    allPolyBeams = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM);
                    allBeams.SelectInstances = false;
                    allPolyBeams.SelectInstances = false;
                    if (useMainFilter)
                    {
                        mainBeamList = ((mainFilter == StringTable.aey(34531)) ? ToList(allBeams) : ToList(mainBeams));
                        mainPolyBeamList = ((mainFilter == StringTable.aey(34531)) ? ToList(allPolyBeams) : ToList(mainPolyBeams));
                    }
                    allBeams = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
                    allPolyBeams = TeklaModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM);
                    allBeams.SelectInstances = false;
                    allPolyBeams.SelectInstances = false;
                    RemoveDuplicates(extraBeamList, mainBeamList, preferExtra);
                    RemoveDuplicates(extraPolyBeamList, mainPolyBeamList, preferExtra);
                    // Counts every beam and polybeam in the model, including those in neither
                    // filter list, so the percentage reaches 100 only when every object is
                    // processed.
                    int total = allBeams.GetSize() + allPolyBeams.GetSize();
                    // An empty model throws here, before the progress bar is set up. Mode 0 only
                    // finds out after its walk.
                    if (total == 0)
                    {
                        OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44980)) + StringTable.aey(34879));
                        OwnerForm.setProgress(0);
                        throw new Exception(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(45037)) + StringTable.aey(34879));
                    }
                    OwnerForm.setProgressMax(10000 * total);
                    OwnerForm.setProgressStep(5000);
                    OwnerForm.setProgress(0);
                    OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44939)) + StringTable.aey(35785));
                    float progress = 0f;
                    float progressIncrement = 100f / total;
                    // Beams are walked before polybeams. There is no shortcut for the no-filter
                    // name here: in that case the list was already filled with all objects, so
                    // list membership alone decides.
                    while (allBeams.MoveNext())
                    {
                        bool inExtraFilter = false;
                        if (ContainsObject(extraBeamList, allBeams.Current))
                        {
                            inExtraFilter = true;
                        }
                        if (ContainsObject(mainBeamList, allBeams.Current) || inExtraFilter)
                        {
                            if (!Operation.IsNumberingUpToDate(allBeams.Current))
                            {
                                OwnerForm.numberingValid = false;
                            }
                            // Selected before processing because the enumerator did not load the
                            // instance.
                            allBeams.Current.Select();
                            ProcessBeam(allBeams.Current as Tekla.Structures.Model.Beam, ref count, extraFilterActive, inExtraFilter, useExtraFilter);
                            // In this mode the bar steps after processing, unlike mode 0, and it
                            // still counts objects that ProcessBeam rejects.
                            OwnerForm.progressStep();
                            progress += progressIncrement;
                            OwnerForm.setLabel1(string.Format(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44939)) + StringTable.aey(44986), (int)progress));
                            OwnerForm.invalidate();
                        }
                    }
                    while (allPolyBeams.MoveNext())
                    {
                        bool inExtraFilter = false;
                        if (ContainsObject(extraPolyBeamList, allPolyBeams.Current))
                        {
                            inExtraFilter = true;
                        }
                        if (ContainsObject(mainPolyBeamList, allPolyBeams.Current) || inExtraFilter)
                        {
                            if (!Operation.IsNumberingUpToDate(allPolyBeams.Current))
                            {
                                OwnerForm.numberingValid = false;
                            }
                            allPolyBeams.Current.Select();
                            ProcessPolyBeam(allPolyBeams.Current as Tekla.Structures.Model.PolyBeam, ref count, extraFilterActive, inExtraFilter, useExtraFilter);
                            OwnerForm.progressStep();
                            progress += progressIncrement;
                            OwnerForm.setLabel1(string.Format(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44939)) + StringTable.aey(44986), (int)progress));
                            OwnerForm.invalidate();
                        }
                    }
                    if (count == 0)
                    {
                        OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44980)) + StringTable.aey(34879));
                        OwnerForm.setProgress(0);
                        throw new Exception(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44962)) + StringTable.aey(34879));
                    }
                    // The label is set before the bar is moved to its halfway value.
                    OwnerForm.setLabel1(((FormBase)OwnerForm).Localization.GetText(StringTable.aey(44939)) + StringTable.aey(44808));
                    OwnerForm.setProgress(5000 * total);
                    Excel.nrAllObjects = total;
                    break;
                }
        }
    }

    /// <summary>
    /// Compares objects by Identifier.ID and removes every match from the non-preferred list.
    /// Example: with extra [A,B] and main [B,C,B], preferExtra true leaves main as [C], while false
    /// leaves extra as [A].
    /// </summary>
    private void RemoveDuplicates(List<ModelObject> extraList, List<ModelObject> mainList, bool preferExtra)
    {
        int mainIndex = 0;
        int extraIndex = 0;
        if (preferExtra)
        {
            foreach (ModelObject item in extraList)
            {
                for (mainIndex = 0; mainIndex < mainList.Count; mainIndex++)
                {
                    if (mainList[mainIndex].Identifier.ID == item.Identifier.ID)
                    {
                        mainList.RemoveAt(mainIndex);
                        // Steps back so the element that shifted into the freed slot is also
                        // checked. Without this step, adjacent duplicates such as [B,B] would
                        // leave one B behind.
                        mainIndex--;
                    }
                }
            }
            return;
        }
        foreach (ModelObject item in mainList)
        {
            for (extraIndex = 0; extraIndex < extraList.Count; extraIndex++)
            {
                if (extraList[extraIndex].Identifier.ID == item.Identifier.ID)
                {
                    extraList.RemoveAt(extraIndex);
                    extraIndex--;
                }
            }
        }
    }

    /// <summary>
    /// Releases one reference of a COM runtime-callable wrapper. A full garbage collection is
    /// forced whether or not the release throws. Setting the parameter to null clears only the
    /// local copy; the caller's variable keeps its reference.
    /// </summary>
    public static void ReleaseCom(object comObject)
    {
        try
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(comObject);
                comObject = null;
            }
            catch (Exception)
            {
                comObject = null;
            }
        }
        finally
        {
            GC.Collect();
        }
    }

    /// <summary>
    /// Linear search that matches by Identifier.ID, so two distinct wrapper objects for the same
    /// model object count as equal.
    /// </summary>
    private bool ContainsObject(List<ModelObject> list, ModelObject modelObject)
    {
        foreach (ModelObject item in list)
        {
            if (item.Identifier.ID == modelObject.Identifier.ID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Drains the enumerator, so it cannot be walked again afterwards. A null enumerator, meaning
    /// no filter was built, gives an empty list. The object cast makes the null test a plain
    /// reference comparison.
    /// </summary>
    private List<ModelObject> ToList(ModelObjectEnumerator enumerator)
    {
        List<ModelObject> list = new List<ModelObject>();
        if ((object)enumerator != null)
        {
            while (enumerator.MoveNext())
            {
                list.Add(enumerator.Current);
            }
        }
        return list;
    }
}
