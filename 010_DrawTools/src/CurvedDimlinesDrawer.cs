/*
 * Adds radial curved dimensions to the front view of cast-unit, assembly and single-part drawings,
 * first for the drawing's main part and then for each part whose name appears in the
 * secondary-profile settings. DoIt removes the dimensions and texts left by an earlier run and
 * moves the model work plane onto the view's display coordinate system. It then passes each part
 * to DrawBalusterCurvedDimension, which collects five-point sets into listAllDimensionLines.
 * TreatDimensionLine turns each set into a CurvedDimensionRadial and moves the left or right
 * offset field one step after every dimension. The fields are per-run state that DoIt resets
 * before each part, and all settings come from the shared CurvedDimlinesDefs instance.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using DrawTools;
using DrawTools.Core;

using View = Tekla.Structures.Drawing.View;
using Constants = DrawTools.Core.Constants;

using Point = Tekla.Structures.Geometry3d.Point;
using Part = Tekla.Structures.Model.Part;
using ModelObject = Tekla.Structures.Model.ModelObject;


/// <summary>
/// Zeichnungsdefiner für gekrümmte Radialbemaßungen mit einem Konstruktor (mit Übergabeparameter) und DoIt() Methode
/// </summary>
internal sealed class CurvedDimlinesDrawer : DrawingDefinerBase
{
    //Status
    private DrawingHandler refDrawingHandler;

    /// <summary>
    /// Offset for each dimension built from tertiary points (outer and center lines).
    /// TreatDimensionLine adds stepHorizontalDistance after every such dimension, so with a start
    /// of 16 and a step of 10, two lines sit at 16 and 26.
    /// </summary>
    double horizonzalDistanceLeftSide;
    /// <summary>
    /// Offset for dimensions built from quaternary points (inner lines). It starts as the negated
    /// left start value and TreatDimensionLine subtracts the step after each one, giving -16, then
    /// -26.
    /// </summary>
    double horizonzalDistanceRightSide;
    /// <summary>
    /// Gap between neighbouring dimensions on one side, taken from the main or the per-profile
    /// settings before each part.
    /// </summary>
    double stepHorizontalDistance;
    /// <summary>
    /// Parts of the current view, filled by LoadDrawingPartsFromModel and searched by
    /// GetListSubProfiles for secondary profiles.
    /// </summary>
    List<DrawingPart> drawingParts = new List<DrawingPart>();

    /// <summary>
    /// Point sets that TreatDimensionLine draws. One registry object may appear several times, once
    /// for each requested reference line.
    /// </summary>
    List<DimensionLineRegistry> listAllDimensionLines = new List<DimensionLineRegistry>();
    List<BeamDimensionDrawer> listAllDimensionLinesRef = new List<BeamDimensionDrawer>();
    /// <summary>
    /// Secondary profiles in drawing-part order. The matching index into the lst* settings lists
    /// in CurvedDimlinesDefs is kept at the same position in listSecondaryProfileSettingIndex.
    /// </summary>
    List<Beam> listSecondaryProfile = new List<Beam>();
    /// <summary>
    /// A beam matching two configured names appears twice in listSecondaryProfile, once with each
    /// index.
    /// </summary>
    List<int> listSecondaryProfileSettingIndex = new List<int>();


    /// <summary>
    /// The CurvedDimlinesDrawer constructor with 1 parameter
    /// </summary>
    public CurvedDimlinesDrawer(DrawingHandler drawingHandler)
    {
        // Kept for the SaveActiveDrawing call at the end of DoIt.
        refDrawingHandler = drawingHandler;
        // This value is written as a user property onto every inserted dimension and test text,
        // and it is passed to RemoveExistingDrawingObjects so the next run finds this tool's
        // objects.
        udaProgramNameValue = CurvedDimlinesDefs.ProgramName;
        // Reading first fills the values, using defaults where keys are missing. Writing them back
        // then leaves every key present in the settings file.
        CurvedDimlinesDefs.ReadFromFile();
        CurvedDimlinesDefs.SaveToFile();
    }
    /// <summary>
    /// Shortcut to the singleton, so every drawer instance reads and changes the same settings
    /// object.
    /// </summary>
    CurvedDimlinesDefs CurvedDimlinesDefs
    {
        get
        {
            return DrawTools.CurvedDimlinesDefs.GetInstance();
        }
    }

    /// <summary>
    /// Liste bestimmt welche Drawingobjekte zum Löschen berücksichtigt werden sollen
    /// </summary>
    protected override void FillDrawingObjectsRemoveList()
    {
        // Texts are included because test mode labels points with texts that carry the program
        // value.
        drawingObjectsModuleRemoveList.Add(Constants.DrawingObjectTypes.TEXT);
        drawingObjectsModuleRemoveList.Add(Constants.DrawingObjectTypes.CURVEDDIMENSIONRADIAL);
    }

    /// <summary>
    /// Starten der Prozedur
    /// </summary>
    public override void DoIt(Drawing drw, bool saveWorkInTool)
    {
        //Prozedur nur auf Baugruppenzeichnung, Einzelteilzeichnung und Fertigungsteilezeichnung ausführen
        if (!(drw is CastUnitDrawing) && !(drw is AssemblyDrawing) && !(drw is SinglePartDrawing))
        {
            InformationLog.AddError(EmbeddedStringTable.LookupString(36352), LogItemInformationType.NOTHING);
            return;
        }

        // Set by the removal of old objects or by any attempted dimension. It decides the
        // PlaceViews calls and the final save.
        bool bolChanges = false;

        //Ursprungsmodellkoordinatensystem im Modell setzen
        Model myModel = new Model();
        // Original work plane, restored both after the loop and in the catch block so the model is
        // left as found.
        TransformationPlane mModelTransformationCoordinateSystem = myModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        try
        {
            myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());   //Workplane on model origin.
            // Because the plane was just reset, this holds the global plane, which each processed
            // view restores at its end.
            TransformationPlane myModelTransformationCoordinateSystem = myModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            ContainerView cView = drw.GetSheet();
            DrawingObjectEnumerator DOEnum = cView.GetViews();


            while (DOEnum.MoveNext())
            {
                if ((DOEnum.Current as View) != null && HandleThisView((DOEnum.Current as View), CurvedDimlinesDefs.NameOfFrontView))
                {
                    // From here on, points computed for the part are in the view's display
                    // coordinates, matching the view that receives the dimensions.
                    myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane((DOEnum.Current as View).DisplayCoordinateSystem));    //Workplane on plan (front view) origin.

                    Tekla.Structures.Identifier idsticht;
                    // Assembly and cast-unit drawings refer to an assembly, single-part drawings
                    // to the part itself.
                    if (drw is CastUnitDrawing)
                        idsticht = (drw as CastUnitDrawing).AssemblyIdentifier;
                    else if (drw is AssemblyDrawing)
                        idsticht = (drw as AssemblyDrawing).AssemblyIdentifier;
                    else
                        idsticht = (drw as SinglePartDrawing).PartIdentifier;

                    // main part has to be used
                    Part mModelObject;
                    if (drw is CastUnitDrawing || drw is AssemblyDrawing)
                    {
                        // A result that is not an Assembly throws InvalidCastException here, which
                        // the catch block logs.
                        Assembly assm = (Assembly)myModel.SelectModelObject(idsticht);
                        mModelObject = assm.GetMainPart() as Part;
                    }
                    else
                        mModelObject = (Part)myModel.SelectModelObject(idsticht);

                    if (mModelObject != null)
                    {
                        // get all dimensionlines of existing drawing
                        DrawingObjectEnumerator allExistingDrawingObjects = (DOEnum.Current as View).GetAllObjects();

                        // Cleared per view so point sets from an earlier view are not drawn again.
                        drawingParts.Clear();
                        listAllDimensionLines.Clear();
                        listAllDimensionLinesRef.Clear();

                        // remove existing dimensionlines
                        if (RemoveExistingDrawingObjects(allExistingDrawingObjects, udaProgramNameValue))
                        {
                            bolChanges = true;
                        }

                        //Determination of the part in the drawing
                        LoadDrawingPartsFromModel(ref drawingParts, myModel, allExistingDrawingObjects);

                        // Offsets restart for the main part, and the right side starts at the
                        // negated left value.
                        horizonzalDistanceLeftSide = CurvedDimlinesDefs.StartDistanceVerticalDimensionLineLeft;
                        horizonzalDistanceRightSide = -CurvedDimlinesDefs.StartDistanceVerticalDimensionLineLeft;
                        stepHorizontalDistance      = CurvedDimlinesDefs.StepDistanceHorizontalDimensionLine;
                        // generate primary reference dimensionlines
                        if (CurvedDimlinesDefs.NumberReferenceLineCenter > 0 || CurvedDimlinesDefs.NumberReferenceLineOuter > 0 || CurvedDimlinesDefs.NumberReferenceLineInner > 0)
                        {
                            // Skipped when all three reference line counts are zero or less.
                            DrawBalusterCurvedDimension(myModel, DOEnum.Current as View, mModelObject, CurvedDimlinesDefs.NumberReferenceLineInner, CurvedDimlinesDefs.NumberReferenceLineOuter, CurvedDimlinesDefs.NumberReferenceLineCenter);
                        }

                        // generate dimensionlines
                        TreatDimensionLine(DOEnum.Current as View, ref bolChanges, CurvedDimlinesDefs.DimLineSetting);

                        // Views are rearranged only when saving is allowed and something changed.
                        if (bolChanges)
                        {
                            if (saveWorkInTool)
                            {
                                drw.PlaceViews();
                            }
                        }
                    }

                    //Find secondary profiles
                    listSecondaryProfile.Clear();
                    listSecondaryProfileSettingIndex.Clear();
                    // Must run before drawingParts is cleared below, since it searches the parts
                    // loaded for this view.
                    GetListSubProfiles();

                    //Sequence of the extra step
                    drawingParts.Clear();
                    listAllDimensionLines.Clear();
                    listAllDimensionLinesRef.Clear();

                    // Each secondary profile uses the settings at its own index k, so every lst*
                    // list is read at the position of the matching name.
                    for (int i = 0; i < listSecondaryProfile.Count; i++)
                    {
                        // Cleared per profile so each profile draws only its own point sets. The
                        // offsets are reset just below.
                        listAllDimensionLines.Clear();

                        //Parameter einstellen
                        int k = listSecondaryProfileSettingIndex[i];
                        horizonzalDistanceLeftSide  = CurvedDimlinesDefs.lstStartDistanceVerticalDimensionLineLeft[k];
                        horizonzalDistanceRightSide = -CurvedDimlinesDefs.lstStartDistanceVerticalDimensionLineLeft[k];
                        stepHorizontalDistance      = CurvedDimlinesDefs.lstStepDistanceHorizontalDimensionLine[k];
                        if (CurvedDimlinesDefs.lstNumberReferenceLineCenter[k] > 0 || CurvedDimlinesDefs.lstNumberReferenceLineOuter[k] > 0 || CurvedDimlinesDefs.lstNumberReferenceLineInner[k] > 0)
                        {
                            DrawBalusterCurvedDimension(myModel, (DOEnum.Current as View), listSecondaryProfile[i], CurvedDimlinesDefs.lstNumberReferenceLineInner[k], CurvedDimlinesDefs.lstNumberReferenceLineOuter[k], CurvedDimlinesDefs.lstNumberReferenceLineCenter[k]);
                        }

                        //Bemaßung setzen
                        TreatDimensionLine(DOEnum.Current as View, ref bolChanges, CurvedDimlinesDefs.lstDimLineSetting[k]);

                        // bolChanges stays true once set, so after any change PlaceViews runs
                        // again for every later profile.
                        if (bolChanges)
                        {
                            if (saveWorkInTool)
                            {
                                drw.PlaceViews();
                            }
                        }
                    }

                    // Back to the global plane before the next view is examined.
                    myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(myModelTransformationCoordinateSystem);   //Workplane set back.
                }
            }
            myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(mModelTransformationCoordinateSystem);   //Workplane set back.
        }
        catch (Exception ex)
        {
            // On failure the original plane is restored and the exception is logged. DoIt then
            // continues to the save step.
            myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(mModelTransformationCoordinateSystem);   //Workplane set back.
            InformationLog.AddException(ex.ToString(), LogItemInformationType.NOTHING);
        }

        // The save runs after the try block, so a change made before an exception is still saved.
        if (bolChanges)
        {
            if (saveWorkInTool)
            {
                if (!(refDrawingHandler.SaveActiveDrawing()))
                {
                    InformationLog.AddError("Error while saving drawing", LogItemInformationType.NOTHING);
                }
            }
        }
    }

    /// <summary>
    /// Fills listSecondaryProfile and listSecondaryProfileSettingIndex from drawingParts. Each
    /// part's Name is compared case-sensitively with every configured secondary profile name, and
    /// only Beam parts are taken. A part matching several entries is added once per entry.
    /// </summary>
    private void GetListSubProfiles()
    {
        foreach (DrawingPart iDrawingPart in drawingParts)
        {
            ModelObject modelObj = iDrawingPart.modelP;
            Part part = modelObj as Part;

            if (part != null)
            {
                Part ModelObj = part as Part;
                for (int i = 0; i < CurvedDimlinesDefs.lstNameSecondaryProfile.Count; i++)
                {
                    if (ModelObj.Name.Equals(CurvedDimlinesDefs.lstNameSecondaryProfile[i]) && ModelObj is Beam)
                    {
                        Beam beam = ModelObj as Beam;
                        if (beam != null)
                        {
                            listSecondaryProfile.Add(beam);
                            listSecondaryProfileSettingIndex.Add(i);
                        }
                    }
                }
            }
        }
    }



    #region "Determination of dimensioning points"

    /// <summary>
    /// Computes the reference points of the part with BeamDimensionDrawer and builds up to three
    /// registries. Center (OuterMidPoints 0–2, InnerMidPoints 0–1) and outer (OuterDimensionPoints
    /// 0–2, OuterPoints 0–1) go into tertiary lists, and inner (InnerDimensionPoints 0–2,
    /// InnerPoints 0–1) into quaternary lists. Each registry is added as often as its count asks,
    /// so numRefOuter 2 adds the same object twice.
    /// </summary>
    private void DrawBalusterCurvedDimension(Model myModel, View view, Part part, int numRefInner, int numRefOuter, int numRefCenter)
    {
        // Null input adds nothing to listAllDimensionLines.
        if (myModel == null || view == null || part == null)
            return;

        BeamDimensionDrawer myctdbProcedure = new BeamDimensionDrawer();
        // Initialize, setting Part and LoadReportProperties all happen before DrawDimensions, in
        // this order.
        myctdbProcedure.Initialize();
        myctdbProcedure.Part = part;
        myctdbProcedure.LoadReportProperties();
        myctdbProcedure.DrawDimensions(myModel, view, part, numRefInner, numRefOuter, numRefCenter);

        if (numRefCenter > 0)
        {
            DimensionLineRegistry drawingPolyLine = new DimensionLineRegistry(materialRegister);

            Tekla.Structures.Drawing.PointList myPointList = new Tekla.Structures.Drawing.PointList();
            // If a source has too few points the list stays short, and TreatDimensionLine skips
            // any list with fewer than five points.
            if (myctdbProcedure.OuterMidPoints.Count >= 3)
            {
                myPointList.Add(myctdbProcedure.OuterMidPoints[0]);
                myPointList.Add(myctdbProcedure.OuterMidPoints[1]);
                myPointList.Add(myctdbProcedure.OuterMidPoints[2]);
            }
            if (myctdbProcedure.InnerMidPoints.Count >= 2)
            {
                myPointList.Add(myctdbProcedure.InnerMidPoints[0]);
                myPointList.Add(myctdbProcedure.InnerMidPoints[1]);
            }

            // Cleared so the TOTALS list holds only the points added here.
            drawingPolyLine.GetTertiaryPointList(DL_Material.TOTALS).Clear();
            foreach (Point p in myPointList)
            {
                drawingPolyLine.AddTertiaryPoint(p, DL_Material.TOTALS, true, true);
            }
            drawingPolyLine.TertiaryLineTypes[7] = DL_DimensionLineType.CURVED_DIMENSION_RADIAL;

            for (int i = 0; i < numRefCenter; i++)
            {
                listAllDimensionLines.Add(drawingPolyLine);
            }
        }
        if (numRefOuter > 0)
        {
            DimensionLineRegistry drawingPolyLine = new DimensionLineRegistry(materialRegister);

            Tekla.Structures.Drawing.PointList myPointList = new Tekla.Structures.Drawing.PointList();
            if (myctdbProcedure.OuterDimensionPoints.Count >= 3)
            {
                myPointList.Add(myctdbProcedure.OuterDimensionPoints[0]);
                myPointList.Add(myctdbProcedure.OuterDimensionPoints[1]);
                myPointList.Add(myctdbProcedure.OuterDimensionPoints[2]);
            }
            if (myctdbProcedure.OuterPoints.Count >= 2)
            {
                myPointList.Add(myctdbProcedure.OuterPoints[0]);
                myPointList.Add(myctdbProcedure.OuterPoints[1]);
            }

            drawingPolyLine.GetTertiaryPointList(DL_Material.TOTALS).Clear();
            foreach (Point p in myPointList)
            {
                drawingPolyLine.AddTertiaryPoint(p, DL_Material.TOTALS, true, true);
            }
            drawingPolyLine.TertiaryLineTypes[7] = DL_DimensionLineType.CURVED_DIMENSION_RADIAL;

            for (int i = 0; i < numRefOuter; i++)
            {
                listAllDimensionLines.Add(drawingPolyLine);
            }
        }
        // Inner points go into the quaternary list, which TreatDimensionLine draws with the
        // right-side offset.
        if (numRefInner > 0)
        {
            DimensionLineRegistry drawingPolyLine = new DimensionLineRegistry(materialRegister);

            Tekla.Structures.Drawing.PointList myPointList = new Tekla.Structures.Drawing.PointList();
            if (myctdbProcedure.InnerDimensionPoints.Count >= 3)
            {
                myPointList.Add(myctdbProcedure.InnerDimensionPoints[0]);
                myPointList.Add(myctdbProcedure.InnerDimensionPoints[1]);
                myPointList.Add(myctdbProcedure.InnerDimensionPoints[2]);
            }
            if (myctdbProcedure.InnerPoints.Count >= 2)
            {
                myPointList.Add(myctdbProcedure.InnerPoints[0]);
                myPointList.Add(myctdbProcedure.InnerPoints[1]);
            }

            drawingPolyLine.GetQuaternaryPointList(DL_Material.TOTALS).Clear();
            foreach (Point p in myPointList)
            {
                drawingPolyLine.AddQuaternaryPoint(p, DL_Material.TOTALS, true, true);
            }
            drawingPolyLine.QuaternaryLineTypes[7] = DL_DimensionLineType.CURVED_DIMENSION_RADIAL;

            for (int i = 0; i < numRefInner; i++)
            {
                listAllDimensionLines.Add(drawingPolyLine);
            }
        }
    }


    #endregion


    /// <summary>
    /// Creates a CurvedDimensionRadial for every registered point list with at least five points,
    /// for each material from materialRegister. Tertiary lists use horizonzalDistanceLeftSide and
    /// quaternary lists use horizonzalDistanceRightSide, and each offset moves by
    /// stepHorizontalDistance after use. bolResult is set true once any dimension is tried, even if
    /// Insert returns false.
    /// </summary>
    private void TreatDimensionLine(View drawingPartView, ref bool bolResult, string pDimensionLineAttributeFile)
    {
        bool bolResult1 = false;
        CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes attMyDimensionSet;
        //Bemaßungslinien des Dimensionssatz setzen aus Vorlage
        if (pDimensionLineAttributeFile.Length > 0)
        {
            attMyDimensionSet = new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes();
            // Loads the named attribute file. If loading fails, fresh default attributes replace
            // the partly loaded object.
            bool stLoadAttributes = attMyDimensionSet.LoadAttributes(pDimensionLineAttributeFile);
            if (!stLoadAttributes)
            {
                attMyDimensionSet = new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes();   //If attribut files do not exist default values are set
            }
        }
        else    //Bemaßungslinien des Dimensionssatz defaultmäßig setzen
        {
            // With no file name, the dimension type and placing are set from fixed enum values.
            attMyDimensionSet = new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes();
            attMyDimensionSet.CurvedDimensionType = (DimensionSetBaseAttributes.CurvedDimensionTypes)0;
            attMyDimensionSet.DimensionType = (DimensionSetBaseAttributes.DimensionTypes)8;

            attMyDimensionSet.Placing.Placing = (DimensionSetBaseAttributes.Placings)1;
        }


        //Wenn Bemeaßungpunkte ermittelt dann
        foreach (DL_Material rMat in materialRegister.GetSequencedDimlinesMaterials("", true, true))
        {
            // Because a registry can occur more than once, the same five points yield one
            // dimension per occurrence, each at the next offset.
            foreach (DimensionLineRegistry aMyContour in listAllDimensionLines)
            {
                //Bemeaßung erzeugen
                if (aMyContour.GetTertiaryPointList(rMat).Count >= 5)        //at least 5 points are needed to make a dimension.
                {

                    for (int i = 0; i < aMyContour.GetTertiaryPointList(rMat).Count; i++)
                    {
                        // Z is zeroed in the stored points so the dimension lies in the view
                        // plane. Repeating this for the same registry changes nothing further.
                        aMyContour.GetTertiaryPointList(rMat)[i].Z = 0;
                    }

                    //Point order depends on the direction of the section view
                    CurvedDimensionRadial dimension = null;

                    // Points 0–2 come from the curve and points 3–4 are the two reference points.
                    // A reversed section view passes them as 2,1,0 and 4,3.
                    if (!CurvedDimlinesDefs.ReversedSectionview)
                    {
                        dimension = new CurvedDimensionRadial(drawingPartView, aMyContour.GetTertiaryPointList(rMat)[0], aMyContour.GetTertiaryPointList(rMat)[1]
                        , aMyContour.GetTertiaryPointList(rMat)[2], aMyContour.GetTertiaryPointList(rMat)[3], aMyContour.GetTertiaryPointList(rMat)[4], horizonzalDistanceLeftSide
                        , attMyDimensionSet);
                    }
                    else
                    {
                        dimension = new CurvedDimensionRadial(drawingPartView, aMyContour.GetTertiaryPointList(rMat)[2], aMyContour.GetTertiaryPointList(rMat)[1]
                        , aMyContour.GetTertiaryPointList(rMat)[0], aMyContour.GetTertiaryPointList(rMat)[4], aMyContour.GetTertiaryPointList(rMat)[3], horizonzalDistanceLeftSide
                        , attMyDimensionSet);
                    }

                    dimension.Attributes = attMyDimensionSet;
                    bolResult1 = dimension.Insert();
                    if (bolResult1)
                    {
                        //Zusatzinformation (UDP) in die Bemaßung schreiben
                        dimension.SetUserProperty(udaProgramName, udaProgramNameValue);     //Zusatzinformation (UDP) für Bemaßung setzen
                    }

                    bolResult = true;

                    // The next tertiary dimension moves one step further out, for example from 16
                    // to 26 with a step of 10.
                    horizonzalDistanceLeftSide += stepHorizontalDistance;

                    // Test mode labels each point "TeilPunktRef_" plus its index, 300 away in X
                    // and Y with a leader to the point. The label is tagged so the next run
                    // removes it.
                    if (CurvedDimlinesDefs.TestMode)
                    {
                        for (int r = 0; r < aMyContour.GetTertiaryPointList(rMat).Count; r++)
                        {
                            Point p = aMyContour.GetTertiaryPointList(rMat)[r];
                            LeaderLinePlacing refTextLeaderLinePlacing = new LeaderLinePlacing(new Point(p));
                            string infoStringRef = "TeilPunktRef_" + r.ToString();
                            Text drawingText = new Text(drawingPartView, new Point(p.X + 300, p.Y + 300, p.Z), infoStringRef, refTextLeaderLinePlacing);
                            drawingText.Attributes.Frame.Type = (FrameTypes)3;
                            bool result = drawingText.Insert();
                            if (result)
                            {
                                drawingText.SetUserProperty(udaProgramName, udaProgramNameValue);
                            }
                        }
                    }
                }

                if (aMyContour.GetQuaternaryPointList(rMat).Count >= 5)        //at least 5 points are needed to make a dimension.
                {

                    for (int i = 0; i < aMyContour.GetQuaternaryPointList(rMat).Count; i++)
                    {
                        aMyContour.GetQuaternaryPointList(rMat)[i].Z = 0;
                    }

                    //Point order depends on the direction of the section view
                    CurvedDimensionRadial dimension = null;

                    if (!CurvedDimlinesDefs.ReversedSectionview)
                    {
                        dimension = new CurvedDimensionRadial(drawingPartView, aMyContour.GetQuaternaryPointList(rMat)[0], aMyContour.GetQuaternaryPointList(rMat)[1]
                        , aMyContour.GetQuaternaryPointList(rMat)[2], aMyContour.GetQuaternaryPointList(rMat)[3], aMyContour.GetQuaternaryPointList(rMat)[4], horizonzalDistanceRightSide
                        , attMyDimensionSet);
                    }
                    else
                    {
                        dimension = new CurvedDimensionRadial(drawingPartView, aMyContour.GetQuaternaryPointList(rMat)[2], aMyContour.GetQuaternaryPointList(rMat)[1]
                        , aMyContour.GetQuaternaryPointList(rMat)[0], aMyContour.GetQuaternaryPointList(rMat)[4], aMyContour.GetQuaternaryPointList(rMat)[3], horizonzalDistanceRightSide
                        , attMyDimensionSet);
                    }
                    dimension.Attributes = attMyDimensionSet;
                    bolResult1 = dimension.Insert();
                    if (bolResult1)
                    {
                        //Zusatzinformation (UDP) in die Bemaßung schreiben
                        dimension.SetUserProperty(udaProgramName, udaProgramNameValue);     //Zusatzinformation (UDP) für Bemaßung setzen
                    }
                    bolResult = true;
                    // The right side moves the opposite way, for example from -16 to -26.
                    horizonzalDistanceRightSide -= stepHorizontalDistance;

                    if (CurvedDimlinesDefs.TestMode && aMyContour.GetQuaternaryPointList(rMat).Count >= 5)
                    {
                        for (int r = 0; r < aMyContour.GetQuaternaryPointList(rMat).Count; r++)
                        {
                            Point p = aMyContour.GetQuaternaryPointList(rMat)[r];
                            LeaderLinePlacing refTextLeaderLinePlacing = new LeaderLinePlacing(new Point(p));
                            string infoStringRef = "TeilPunktRef_" + r.ToString();
                            // These labels are offset in the opposite direction to the tertiary
                            // labels.
                            Text drawingText = new Text(drawingPartView, new Point(p.X - 300, p.Y - 300, p.Z), infoStringRef, refTextLeaderLinePlacing);
                            drawingText.Attributes.Frame.Type = (FrameTypes)3;
                            bool result = drawingText.Insert();
                            if (result)
                            {
                                drawingText.SetUserProperty(udaProgramName, udaProgramNameValue);
                            }
                        }
                    }
                }
            }
        }
    }

    private enum ReferenceSide : int
    {
        Primary = 0,
        Secondary = 1,
        Tertiary = 2,
    }
}
