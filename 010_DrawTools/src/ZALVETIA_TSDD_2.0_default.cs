/*
 * Adds straight dimension sets to the top view of an assembly or cast unit drawing, using the
 * DimTopViewDefs settings. DoIt drives the work: for each matching view it moves the model work
 * plane into the view's coordinate system and removes earlier dimensions. It then dimensions the
 * main part and same-material secondary beams through SelectPartsDimensioning, optionally handles
 * inserts and concrete parts, and finally draws an overall length line. Concrete parts are grouped
 * by name prefix into DimensionLineRegistry entries whose point lists are sorted, thinned by X and
 * compared, so equal lines are flagged and drawn once by doInsertsDims. Instance fields carry
 * state between these steps within one view, so the call order inside DoIt matters.
 */
using System;
using System.Collections;
using DrawTools;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Core = DrawTools.Core;

/// <summary>
/// Top view dimensioning step built on DrawingDefinerBase; one instance keeps its per-view state in
/// the fields below and resets the lists at the start of each handled view.
/// </summary>
internal sealed class DrawingDimensioner : DrawingDefinerBase
{
    /// <summary>
    /// Used only at the end of DoIt to save the active drawing after changes.
    /// </summary>
    private DrawingHandler m_Drawinghandler;
    /// <summary>
    /// Running offset of the next horizontal dimension line below the view, in model units. It
    /// starts at the scaled start distance and grows by dblHorDimLnDistStep after each line, so
    /// concrete lines come first and the overall length line lies outermost.
    /// </summary>
    private double dblHorDimLnDist;
    private double dblHorDimLnDistStep;
    /// <summary>
    /// Material of the most recent concrete part. doInserts sets it, assignConcreteToList may
    /// replace it with the material already stored for a prefix group, and addInsert uses it for
    /// new points.
    /// </summary>
    private Core.DL_Material DL_Material_last;
    /// <summary>
    /// Lowest and highest Y of the main part's top face in view coordinates, written by
    /// SelectPartsDimensioning for the main part and read by addSerialInsert; when the main part is
    /// skipped they keep their earlier values.
    /// </summary>
    private double ptDimLowerAll_Y;
    private double ptDimUpperAll_Y;
    /// <summary>
    /// Lower Z of the view's restriction box; parts whose solid ends more than 0.01 below it are
    /// left out of every dimension step.
    /// </summary>
    private double ptBox_Z;

    /// <summary>
    /// One DimensionLineRegistry per group title, addressed by the index that assignConcreteToList
    /// returns.
    /// </summary>
    private ArrayList lstPartData = new ArrayList();
    /// <summary>
    /// One GroupPrefix per configured prefix entry; intFoundMaterial of -1 means no part of that
    /// group has been met yet in this view.
    /// </summary>
    private ArrayList lstAssignments = new ArrayList();

    /// <summary>
    /// Part name that bypasses prefix grouping in assignConcreteToList and becomes its own group
    /// title.
    /// </summary>
    private static string strFLA_END = EmbeddedStringTable.LookupString(39667);

    public DrawingDimensioner(DrawingHandler dh)
    {
        // Copies the program name into udaProgramNameValue, which is written as a user property on
        // each dimension set created here and passed to RemoveExistingDrawingObjects in DoIt; the
        // settings are then read through ReadFromFile and written back through SaveToFile.
        m_Drawinghandler = dh;
        udaProgramNameValue = dimsInstance.ProgramName;
        dimsInstance.ReadFromFile();
        dimsInstance.SaveToFile();
    }


    /// <summary>
    /// Fetches the settings through DimTopViewDefs.GetInstance on every access.
    /// </summary>
    private DimTopViewDefs dimsInstance
    {
        get
        {
            return DimTopViewDefs.GetInstance();
        }
    }

    /// <summary>
    /// Filling the DrawingObject IDs to remove several times created dimensions.
    /// </summary>
    protected override void FillDrawingObjectsRemoveList()
    {
        // Both remove lists receive the same two types, straight dimensions and straight dimension
        // sets.
        drawingObjectsModuleRemoveList.Add(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSION);
        drawingObjectsModuleRemoveList.Add(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSIONSET);
        drawingObjectsTeklaRemoveList.Add(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSION);
        drawingObjectsTeklaRemoveList.Add(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSIONSET);
    }

    /// <summary>
    /// Dimensions the top view of an assembly or cast unit drawing
    /// </summary>
    /// <param name="drw">the open drawing of a component</param>
    public override void DoIt(Drawing drw, bool saveWorkInTool)
    {
        // get all information about the assembly and parts in the drawing


        CastUnitDrawing cu_drw = drw as CastUnitDrawing;
        // Only one of the two casts can succeed; the drawing type decides where the assembly
        // identifier comes from.
        AssemblyDrawing a_drw = drw as AssemblyDrawing;

        // Any other drawing type is logged and left untouched.
        if (cu_drw == null && a_drw == null)
        {
            InformationLog.AddError(EmbeddedStringTable.LookupString(33661), Core.LogItemInformationType.NOTHING);
            return;
        }

        bool bolModified = false;

        Model model = new Model();
        // The user's work plane is kept so it can be put back after the run, also after an
        // exception.
        TransformationPlane currentTransPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

        try
        {
            // Switching to the global plane first means origTransPlane below is the global plane,
            // which is restored after each view.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            TransformationPlane origTransPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            DrawingObjectEnumerator doe = drw.GetSheet().GetViews();
            while (doe.MoveNext())
            {
                View view = doe.Current as View;
                // Views rejected by HandleThisView for the configured top view name are skipped.
                if (view == null ||
                    !HandleThisView(view, dimsInstance.NameOfTopView)) continue;

                // From here on solids and beam points come back in the view's display coordinate
                // system, so X and Y lie in the drawing plane and Z points out of it.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(view.DisplayCoordinateSystem));

                //select the parts from the drawing
                Identifier aID;
                if (drw is CastUnitDrawing)
                {
                    aID = (drw as CastUnitDrawing).AssemblyIdentifier;
                }
                else
                {
                    aID = (drw as AssemblyDrawing).AssemblyIdentifier;
                }
                Assembly assembly = (Assembly)model.SelectModelObject(aID);

                // Only a main part that is a Beam is dimensioned; otherwise nothing is done in
                // this view.
                Beam firstPart = assembly.GetMainPart() as Beam;

                if (firstPart != null)
                {
                    // get all drawing objects of the actual view
                    DrawingObjectEnumerator drawingObjects = view.GetAllObjects();

                    // The flag takes the result of the removal; each later step that creates
                    // dimensions sets it to true.
                    bolModified = RemoveExistingDrawingObjects(drawingObjects, udaProgramNameValue);

                    // Add the dimensions to the view
                    dblHorDimLnDist = dimsInstance.StartDistanceHorizontalDimensionLineBottom *
                        Core.TeklaComponentHandler.Drawings.View.GetView(ref view).Scale;
                    dblHorDimLnDistStep = dimsInstance.StepDistanceHorizontalDimensionLine *
                        Core.TeklaComponentHandler.Drawings.View.GetView(ref view).Scale;

                    //width and length of total object
                    Solid solid = firstPart.GetSolid();
                    // Bounding box of the main part; its X range bounds the overall length line
                    // and filters concrete insert points in addInsert.
                    Point minPt = new Point(solid.MinimumPoint);
                    Point maxPt = new Point(solid.MaximumPoint);

                    // Lower Z of the restriction box; parts whose top lies below it do not appear
                    // in this view's dimensions.
                    ptBox_Z = view.RestrictionBox.MinPoint.Z;

                    // Per-view state is cleared so groups and registries never mix between views.
                    lstPartData.Clear();
                    lstAssignments.Clear();

                    //add list for parts to Dimension in left dimline
                    foreach (string pref in dimsInstance.lstPrefixForGroupingParts)
                    {
                        GroupPrefix grouping = new GroupPrefix();
                        grouping.strPrefix = pref;
                        grouping.intFoundMaterial = -1;
                        lstAssignments.Add(grouping);
                    }

                    bool bolDimThisPart = true;

                    // The main part goes first with isMiddle true because that call sets
                    // ptDimLowerAll_Y and ptDimUpperAll_Y, which addSerialInsert reads later.
                    SelectPartsDimensioning(model, view, firstPart, bolDimThisPart, ref bolModified);
                    // Only secondary beams whose material string equals the main part's are
                    // dimensioned; they are added into the first dimension set found in the view.
                    System.Collections.ArrayList secondayAssemblies = assembly.GetSecondaries();
                    foreach (object secObj in secondayAssemblies)
                    {
                        Beam actBeam = secObj as Beam;
                        if (actBeam != null && firstPart.Material.MaterialString == actBeam.Material.MaterialString)
                        {
                            bolDimThisPart = false;

                            SelectPartsDimensioning(model, view, actBeam, bolDimThisPart, ref bolModified);
                        }
                    }

                    // doInserts serves both settings: serial insert dimensions are drawn directly,
                    // concrete points are only gathered here.
                    if (dimsInstance.DimAllInserts || dimsInstance.DrawDimlinesMatConcrete)
                    {
                        doInserts(minPt, maxPt, model, view, drawingObjects);
                    }

                    // The order matters: lists are sorted by X first, then makeConcreteUnique
                    // drops repeated X values and flags equal lists, and only then doInsertsDims
                    // draws the unflagged ones.
                    if (dimsInstance.DrawDimlinesMatConcrete)
                    {
                        sortTags();
                        makeConcreteUnique();
                        doInsertsDims(view, ref bolModified);

                    }

                    #region finally to the bottom
                    if (dimsInstance.DrawDimlinesTotal)
                    {
                        // A settings file listed for the main part's name replaces the default
                        // attributes when it exists.
                        string strUsedFileToDim = getPathToDimSettings(model, firstPart.Name);

                        StraightDimensionSet.StraightDimensionSetAttributes dimSetAttributes;
                        // An empty path means no listed file was found, so attributes are built
                        // from the dimension type and extension line settings.
                        if (strUsedFileToDim.Length > 0)
                        {
                            dimSetAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(null, strUsedFileToDim);
                        }
                        else
                        {
                            dimSetAttributes = new StraightDimensionSet.StraightDimensionSetAttributes((Tekla.Structures.Drawing.ModelObject)null);
                            if (dimsInstance.DimLineDimensionType == 0)
                            {
                                dimSetAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Relative;
                            }
                            else
                            {
                                dimSetAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Absolute;
                            }
                            dimSetAttributes.ExtensionLine = DimensionSetBaseAttributes.ExtensionLineTypes.Yes;
                        }

                        // Fixed placing keeps the line at the computed distance.
                        dimSetAttributes.Placing.Placing = DimensionSetBaseAttributes.Placings.Fixed;
                        PointList horDimLinePointList = new PointList();
                        horDimLinePointList.Add(minPt);
                        horDimLinePointList.Add(maxPt);
                        // Overall length line from the main part's box minimum to maximum, offset
                        // downwards (0,-1,0) by the current running distance, which then moves one
                        // step outwards.
                        StraightDimensionSet straightDimensionSet1 = new StraightDimensionSetHandler().CreateDimensionSet(view, horDimLinePointList,
                            new Vector(0, -1, 0), dblHorDimLnDist, dimSetAttributes);
                        dblHorDimLnDist += dblHorDimLnDistStep;
                        straightDimensionSet1.SetUserProperty(udaProgramName, udaProgramNameValue);
                        bolModified = true;
                    }

                    // Views are rearranged only when work is saved in the tool.
                    if (bolModified)
                    {
                        if (saveWorkInTool)
                        {
                            drw.PlaceViews();
                        }
                    }
                    #endregion
                }
                // The global plane is restored before the next view sets its own.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(origTransPlane);
            }
            // After all views the user's original work plane is restored.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransPlane);
        }
        catch (Exception exc)
        {
            // On an exception the user's plane is restored and the rest of the views are not
            // processed; the drawing may still be saved below if it was changed.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransPlane);
            InformationLog.AddException(exc.ToString(), Core.LogItemInformationType.NOTHING);
        }

        // save the modified drawing immediately
        if (bolModified)
        {
            if (saveWorkInTool)
            {
                // Saving happens only when something changed and saveWorkInTool is set; a failed
                // save is logged.
                if (!m_Drawinghandler.SaveActiveDrawing())
                {
                    InformationLog.AddError(EmbeddedStringTable.LookupString(34833), Core.LogItemInformationType.NOTHING);
                }
            }
        }
        return;
    }





    /// <summary>
    /// Two passes over every registry and material: the first removes points repeating the previous
    /// X, the second flags lists equal to another list. The first pass must finish before the
    /// second, since lists are compared by count and then point by point.
    /// </summary>
    private void makeConcreteUnique()
    {
        foreach (Core.DL_Material material in materialRegister.GetSequencedDimlinesMaterials(EmbeddedStringTable.LookupString(39618), true, false))
        {
            for (int i = 0; i < lstPartData.Count; i++)
            {
                DimensionLineRegistry part = (DimensionLineRegistry)lstPartData[i];
                PointList temp = part.GetQuaternaryPointList(material);
                makeDimsUnique(ref temp);
            }
        }

        foreach (Core.DL_Material material in materialRegister.GetSequencedDimlinesMaterials(EmbeddedStringTable.LookupString(39618), true, false))
        {
            for (int i = 0; i < lstPartData.Count; i++)
            {
                // Only quaternary lists are filled in this class, hence the
                // SCH_SECONDARY_INVISIBLE variant.
                calcNotRealConcAsPoints((int)material, i, Variant.SCH_SECONDARY_INVISIBLE);
            }
        }
    }

    /// <summary>
    /// Walks every drawing part in the view. With DimAllInserts, each model assembly is visited
    /// once and vertical beams of its steel or other subassemblies get a serial dimension via
    /// addSerialInsert; with concrete lines enabled, concrete beams add points to their group's
    /// list.
    /// </summary>
    private void doInserts(Point minPt, Point maxPt, Model model, View view, DrawingObjectEnumerator drwObjects)
    {
        //first, reset this list as it may contain pointers to other views or objects
        drwObjects.Reset();

        // IDs of assemblies already handled, so an assembly with several parts in the view is
        // processed once.
        ArrayList doneAssemblies = new ArrayList();
        while (drwObjects.MoveNext())
        {
            Tekla.Structures.Drawing.Part pA = drwObjects.Current as Tekla.Structures.Drawing.Part;
            if (pA != null)
            {
                if (dimsInstance.DimAllInserts)
                {
                    //check if parts of inserted assembly were dimmend before (for assemblies with more than one inserted objects)
                    Tekla.Structures.Model.Part insPart = model.SelectModelObject(pA.ModelIdentifier) as Tekla.Structures.Model.Part;
                    if (insPart != null)
                    {
                        Assembly insAssembly = insPart.GetAssembly();

                        if (!doneAssemblies.Contains(insAssembly.Identifier.ID))
                        {
                            doneAssemblies.Add(insAssembly.Identifier.ID);

                            // Only assemblies with subassemblies are searched for inserts.
                            ArrayList subAssemblies = insAssembly.GetSubAssemblies();

                            if (subAssemblies.Count > 0)
                            {
                                ArrayList doneSubAssemblies = new ArrayList();
                                foreach (Assembly subA in subAssemblies)
                                {
                                    // IDs of the subassembly's secondaries, used to recognise its
                                    // parts among component children.
                                    ArrayList secs = subA.GetSecondaries();
                                    ArrayList secsIDs = new ArrayList();
                                    foreach (Tekla.Structures.Model.ModelObject sec in secs)
                                    {
                                        secsIDs.Add(sec.Identifier.ID);
                                    }

                                    Tekla.Structures.Model.Part sMain = subA.GetMainPart() as Tekla.Structures.Model.Part;
                                    Solid subSolid = sMain.GetSolid();

                                    // Components whose bounding box overlaps the subassembly's
                                    // main part are searched for children that belong to the
                                    // subassembly.
                                    ModelObjectEnumerator moe = model.GetModelObjectSelector().GetObjectsByBoundingBox(subSolid.MinimumPoint, subSolid.MaximumPoint);
                                    moe.SelectInstances = false;

                                    bool parentFound = false;

                                    while (moe.MoveNext() && !parentFound)
                                    {
                                        Component modComp = moe.Current as Component;
                                        if (modComp != null)
                                        {
                                            //select parent component
                                            modComp.Select();

                                            // Children are selected before their properties are
                                            // read.
                                            ModelObjectEnumerator moc = modComp.GetChildren();
                                            moc.SelectInstances = false;

                                            while (moc.MoveNext())
                                            {
                                                Tekla.Structures.Model.Part prtChild = moc.Current as Tekla.Structures.Model.Part;
                                                if (prtChild != null && prtChild.Select())
                                                {
                                                    // The first child belonging to the subassembly, as
                                                    // secondary or main part, decides the outcome for
                                                    // this component.
                                                    if (secsIDs.Contains(prtChild.Identifier.ID) || prtChild.Identifier.ID == sMain.Identifier.ID)
                                                    {
                                                        string strMaterial = "";
                                                        prtChild.GetReportProperty(EmbeddedStringTable.LookupString(35004), ref strMaterial);

                                                        // Unless steel lines are enabled and the material
                                                        // value is one of the two listed ones, the
                                                        // component's remaining children are skipped and the
                                                        // subassembly stays open for the second pass below.
                                                        if (!dimsInstance.DrawDimlinesMatSteel ||
                                                            !(strMaterial == EmbeddedStringTable.LookupString(33095) || strMaterial == EmbeddedStringTable.LookupString(33145)))
                                                        {
                                                            break;
                                                        }
                                                        // Marked done so the second pass does not dimension
                                                        // it again.
                                                        doneSubAssemblies.Add(subA.Identifier.ID);

                                                        if (prtChild is Beam)
                                                        {
                                                            double tol = 0.01;
                                                            Beam curBeam = (Beam)prtChild;
                                                            if (curBeam != null)
                                                            {
                                                                // A beam counts as an insert through the view when
                                                                // start and end share X and Y within 0.01 but differ
                                                                // in Z, so it runs along the view's depth axis; for
                                                                // example start (500,200,0) and end (500,200,-150).
                                                                if (Math.Abs(curBeam.EndPoint.X - curBeam.StartPoint.X) < tol &&
                                                                    Math.Abs(curBeam.EndPoint.Y - curBeam.StartPoint.Y) < tol &&
                                                                    Math.Abs(curBeam.EndPoint.Z - curBeam.StartPoint.Z) > tol)
                                                                {
                                                                    // It must also reach the restriction box bottom,
                                                                    // within 0.01, to be visible in the view.
                                                                    if (curBeam.GetSolid().MaximumPoint.Z - ptBox_Z > -1 * tol)
                                                                    {
                                                                        addSerialInsert(model, view, curBeam);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // After the first matching child the rest of this
                                                        // component's children are not examined.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                //mark subassemblies as done
                                foreach (Assembly subA in subAssemblies)
                                {
                                    // Subassemblies not handled through a component are judged by
                                    // their own main part: the two listed material values need
                                    // DrawDimlinesMatSteel, any other material needs
                                    // DrawDimlinesMatOthers.
                                    if (!doneSubAssemblies.Contains(subA.Identifier.ID))
                                    {
                                        Tekla.Structures.Model.Part subASPart = subA.GetMainPart() as Tekla.Structures.Model.Part;
                                        string strMaterialSub = "";
                                        subASPart.GetReportProperty(EmbeddedStringTable.LookupString(35004), ref strMaterialSub);
                                        if (strMaterialSub == EmbeddedStringTable.LookupString(33095) ||
                                            strMaterialSub == EmbeddedStringTable.LookupString(33145))
                                        {
                                            if (!dimsInstance.DrawDimlinesMatSteel)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (!dimsInstance.DrawDimlinesMatOthers)
                                        {
                                            continue;
                                        }
                                        if (subASPart is Beam)
                                        {
                                            double tol = 0.01;
                                            Beam curBeam = (Beam)subASPart;
                                            if (curBeam != null)
                                            {
                                                if (Math.Abs(curBeam.EndPoint.X - curBeam.StartPoint.X) < tol &&
                                                    Math.Abs(curBeam.EndPoint.Y - curBeam.StartPoint.Y) < tol &&
                                                    Math.Abs(curBeam.EndPoint.Z - curBeam.StartPoint.Z) > tol)
                                                {
                                                    if (curBeam.GetSolid().MaximumPoint.Z - ptBox_Z > -1 * tol)
                                                    {
                                                        addSerialInsert(model, view, curBeam);
                                                    }
                                                }
                                            }
                                        }

                                        // Recorded so a later entry of the same subassembly in the
                                        // list is not dimensioned again.
                                        doneSubAssemblies.Add(subA.Identifier.ID);
                                    }
                                }
                            }
                        }
                    }
                }
                // Concrete handling runs for every drawing part, independent of DimAllInserts.
                if (dimsInstance.DrawDimlinesMatConcrete)
                {
                    Tekla.Structures.Model.ModelObject prt = model.SelectModelObject(pA.ModelIdentifier);
                    if (prt is Beam)
                    {
                        Beam curBeam = (Beam)prt;
                        string strMaterial = "";
                        curBeam.GetReportProperty(EmbeddedStringTable.LookupString(35004), ref strMaterial);
                        // Only beams whose material report value equals the concrete value are
                        // grouped.
                        if (strMaterial == EmbeddedStringTable.LookupString(34990))
                        {
                            // Sets the material used for this part's points unless its group
                            // already fixed another one.
                            DL_Material_last = Core.DL_Material.CONCRETE;
                            Solid beamSolid = curBeam.GetSolid();
                            if (beamSolid.MaximumPoint.Z - ptBox_Z > -0.01)
                            {
                                // Center of the solid's XY box with Z 0, used for parts
                                // dimensioned at their middle.
                                Point center = new Point((beamSolid.MinimumPoint.X + beamSolid.MaximumPoint.X) / 2, (beamSolid.MinimumPoint.Y + beamSolid.MaximumPoint.Y) / 2);

                                // Returns the index of the part's group registry, creating it with
                                // minPt and maxPt when new.
                                int firstPart = assignConcreteToList(model, curBeam.Name, curBeam.Name, minPt, maxPt);

                                // 0 means ignore, 11 dimension the center only, anything else both
                                // ends of the solid box; for a solid from X 1000 to 1200 that
                                // gives X 1000 and 1200, or only 1100 for a middle-reference part.
                                int back = findBackFront(model, curBeam);
                                if (back == 11)
                                {
                                    addInsert(center, center, minPt, maxPt, firstPart);
                                }
                                else if (back != 0)
                                {
                                    addInsert(beamSolid.MinimumPoint, center, minPt, maxPt, firstPart);
                                    addInsert(beamSolid.MaximumPoint, center, minPt, maxPt, firstPart);
                                }

                            }
                        }
                    }
                }
            }

        }
    }


    /// <summary>
    /// Creates a dimension set measuring along Y at the beam's X position, from the beam start
    /// point to the upper edge of the main part and, with DimInsertToCastAndMoldSide, also to its
    /// lower edge. The line is offset towards negative X by the scaled insert distance.
    /// </summary>
    private void addSerialInsert(Model model, View view, Beam curBeam)
    {
        // The beam is too near when it lies midway between both edges within 0.001; edges at 0 and
        // 1200 with beam Y 600 give 600 and 600, which is skipped unless
        // DimInsertIfInMiddleOfTopView is set.
        double diffTopView1 = Math.Abs(ptDimUpperAll_Y - curBeam.StartPoint.Y);
        double diffTopView2 = Math.Abs(ptDimLowerAll_Y - curBeam.StartPoint.Y);

        bool tooNear = false;
        if (Math.Abs(diffTopView1 - diffTopView2) < 0.001)
        {
            tooNear = true;
        }

        if (!dimsInstance.DimInsertIfInMiddleOfTopView)
        {
            if (tooNear == true)
                return;
        }

        // A settings file listed for the beam's name is used when it exists.
        string strUsedFileToDim = getPathToDimSettings(model, curBeam.Name);
        StraightDimensionSet.StraightDimensionSetAttributes typeAttributes;
        if (strUsedFileToDim.Length > 0)
        {
            typeAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(null, strUsedFileToDim);
        }
        else
        {
            typeAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(null, strUsedFileToDim);
            if (dimsInstance.DimLineDimensionType == 0)
            {
                typeAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Relative;
            }
            else
            {
                typeAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Absolute;
            }
            typeAttributes.ExtensionLine = DimensionSetBaseAttributes.ExtensionLineTypes.Yes;
        }
        typeAttributes.Placing.Placing = DimensionSetBaseAttributes.Placings.Fixed;
        // Paper distance scaled to model units, like all other line distances.
        double dblDimDistRight = dimsInstance.DistanceDimLineInsert *
             Core.TeklaComponentHandler.Drawings.View.GetView(ref view).Scale;
        Tekla.Structures.Drawing.PointList dimRightList1 = new Tekla.Structures.Drawing.PointList();
        if (dimsInstance.DimInsertToCastAndMoldSide)
        {
            // The lower edge point goes first, so the points run from lower edge through the beam
            // to the upper edge.
            dimRightList1.Add(new Tekla.Structures.Geometry3d.Point(curBeam.StartPoint.X, ptDimLowerAll_Y));
        }
        dimRightList1.Add(new Tekla.Structures.Geometry3d.Point(curBeam.StartPoint.X, curBeam.StartPoint.Y));
        dimRightList1.Add(new Tekla.Structures.Geometry3d.Point(curBeam.StartPoint.X, ptDimUpperAll_Y));
        StraightDimensionSet straightDimensionSet3 = new StraightDimensionSetHandler().CreateDimensionSet(view, dimRightList1,
            new Tekla.Structures.Geometry3d.Vector(-1, 0, 0), dblDimDistRight, typeAttributes);
        // The user property is only written when a set was actually created.
        if (straightDimensionSet3 != null)
        {
            straightDimensionSet3.SetUserProperty(udaProgramName, udaProgramNameValue);
        }
    }

    /// <summary>
    /// Maps a part name to a group title and returns that group's index in lstPartData. The title
    /// is the whole prefix entry in which some ';'-separated piece starts the name, ignoring case;
    /// with no match, or for strFLA_END, the name itself. For entry "WALL;W" and name "W12", "WALL"
    /// fails, "W" matches, and the title is "WALL;W".
    /// </summary>
    int assignConcreteToList(Model model, string settingsName, string name, Point minPt, Point maxPt)
    {
        bool bolPartFound = false;
        string strFoundPart = name;
        int listPos = 0;

        if (name != strFLA_END)
        {
            bool partFound = false;
            foreach (GroupPrefix part in lstAssignments)
            {
                // An empty piece, as from a trailing ';', matches every name because StartsWith
                // with an empty string is true.
                string[] splitStrings = part.strPrefix.Split(';');
                foreach (string str in splitStrings)
                {
                    if (name.StartsWith(str, StringComparison.OrdinalIgnoreCase))
                    {
                        partFound = true;
                        strFoundPart = part.strPrefix;
                        // The first part of a group fixes the group's material; later parts of the
                        // group take that material into DL_Material_last, so all points of a group
                        // share one material.
                        if (part.intFoundMaterial == -1)
                        {
                            part.intFoundMaterial = (int)DL_Material_last;
                        }
                        else
                        {
                            //copy overwrites
                            DL_Material_last = (Core.DL_Material)part.intFoundMaterial;
                        }
                        break;
                    }
                }
                if (partFound == true)
                {
                    break;
                }
            }
        }

        // Registries are matched by exact, case-sensitive title.
        foreach (DimensionLineRegistry part in lstPartData)
        {
            if (part.Title == strFoundPart)
            {
                bolPartFound = true;
                listPos = lstPartData.IndexOf(part);
                break;
            }
        }
        if (!bolPartFound)
        {
            // A new registry starts with the main part's box minimum and maximum, unflagged, so
            // its list already holds two points; doInsertsDims draws it only when more points are
            // added.
            DimensionLineRegistry newPartData = new DimensionLineRegistry(materialRegister);
            newPartData.Title = strFoundPart;
            // Description holds the settings file path for the group, empty when none is listed or
            // found.
            newPartData.Description = getPathToDimSettings(model, settingsName);
            newPartData.AddQuaternaryPoint(minPt, DL_Material_last, false, false);
            newPartData.AddQuaternaryPoint(maxPt, DL_Material_last, false, false);

            // ArrayList.Add returns the index of the new entry.
            listPos = lstPartData.Add(newPartData);
        }

        return listPos;
    }

    /// <summary>
    /// Adds p to the registry at listPos unless its X lies within NoDimLineIfDistanceSmallerThan of
    /// either end of the main part. With ends at X 0 and 6000 and a limit of 50, X 30 is dropped
    /// and X 3000 added; a distance equal to the limit is also dropped because the tests are
    /// strict.
    /// </summary>
    void addInsert(Point p, Point center, Point minPt, Point maxPt, int listPos)
    {
        DimensionLineRegistry part = (DimensionLineRegistry)lstPartData[listPos];
        if (Math.Abs(p.X - minPt.X) > dimsInstance.NoDimLineIfDistanceSmallerThan)
        {
            if (Math.Abs(p.X - maxPt.X) > dimsInstance.NoDimLineIfDistanceSmallerThan)
            {
                part.AddQuaternaryPoint(p, DL_Material_last, true, true);
            }
        }
    }

    /// <summary>
    /// Classifies a part: 0 if it matches any ignore entry, 11 if it matches any middle-reference
    /// entry, otherwise 2. Ignore entries are tested first, so a part in both lists gets 0.
    /// IsPartSameByCriteria matches by selection filter or by name according to the setting.
    /// </summary>
    int findBackFront(Model model, Tekla.Structures.Model.Part prt)
    {
        //check how to handle this profile in drawing
        foreach (string strIgnore in dimsInstance.lstDimIgnore)
        {
            if (IsPartSameByCriteria(model, prt, strIgnore, dimsInstance.UseSelectionfilterInsteadOfName))
            {
                return 0;
            }
        }
        foreach (string strMiddle in dimsInstance.lstDimMiddleRef)
        {
            if (IsPartSameByCriteria(model, prt, strMiddle, dimsInstance.UseSelectionfilterInsteadOfName))
            {
                return 11;
            }
        }

        return 2;
    }

    /// <summary>
    /// Each settings line has the form "name;file". Returns the file of the first line whose name
    /// equals prtName ignoring case and whose file passes FileHandler.CheckFileExistence, otherwise
    /// an empty string, which callers treat as use default attributes. Lines without ';' are
    /// ignored.
    /// </summary>
    private string getPathToDimSettings(Model model, string prtName)
    {
        string file = "";

        foreach (string line in dimsInstance.lstDimLineSettings)
        {
            string[] cur = line.Split(';');
            if (cur.GetLength(0) > 1)
            {
                if (String.Compare(prtName, cur[0], true) == 0)
                {
                    if (FileHandler.CheckFileExistence(model, cur[1], EmbeddedStringTable.LookupString(33041), true, EmbeddedStringTable.LookupString(33045)))
                    {
                        file = cur[1];
                        break;
                    }
                }
            }
        }

        return file;
    }

    /// <summary>
    /// Dimensions the points of the highest face of the part in the view,
    /// either as a new dimension line or added to an existing dimension set.
    /// </summary>
    /// <param name="model">the model</param>
    /// <param name="view">the view to dimension</param>
    /// <param name="actBeam">the part to dimension</param>
    /// <param name="isMiddle">true for the main part</param>
    /// <param name="bolModified">set when the drawing was modified</param>
    private void SelectPartsDimensioning(Model model, View view, Beam actBeam, bool isMiddle, ref bool bolModified)
    {
        // Parts ending more than 0.01 below the restriction box are not dimensioned and leave the
        // flag and the edge Y values unchanged.
        Solid solid = actBeam.GetSolid();
        if (solid.MaximumPoint.Z - ptBox_Z < -0.01)
        {
            return;
        }

        bool fndValue = false;
        // At most 20 vertices of one loop are kept; a longer loop is cut after its 20th vertex.
        Point[] points = new Point[20];
        int nrPoints = 0;
        Point[] tempPoints = new Point[20];
        int nrTempPoints = 0;
        // Very low start value so the first loop found always becomes the best one.
        double heightHigh = -100000;
        Tekla.Structures.Solid.FaceEnumerator fe = solid.GetFaceEnumerator();

        while (fe.MoveNext())
        {
            Tekla.Structures.Solid.Face face = fe.Current as Tekla.Structures.Solid.Face;
            Tekla.Structures.Solid.LoopEnumerator loopEnum = face.GetLoopEnumerator();
            while (loopEnum.MoveNext())
            {
                nrTempPoints = 0;

                Tekla.Structures.Solid.Loop fcLoop = loopEnum.Current as Tekla.Structures.Solid.Loop;
                Tekla.Structures.Solid.VertexEnumerator vEnum = fcLoop.GetVertexEnumerator();

                //get the height of each face
                double heightTemp = -100000;

                double avgHigh = 0;
                while (vEnum.MoveNext())
                {

                    tempPoints[nrTempPoints] = vEnum.Current as Point;
                    avgHigh += tempPoints[nrTempPoints].Z;
                    nrTempPoints++;
                    if (nrTempPoints > 19)
                    {
                        break;
                    }
                }

                // Average Z of the loop's vertices; a loop without vertices gives NaN, which fails
                // the next test and ends that face.
                heightTemp = avgHigh / nrTempPoints;

                //stop at the first loop that is not the highest one
                if (!(heightTemp > heightHigh))
                {
                    break;
                }

                // A loop replaces the best one only when its average Z is strictly higher; the
                // break above leaves the remaining loops of the current face, and the next face
                // continues against the best height so far. For a straight beam the kept points
                // are those of its top face.
                heightHigh = heightTemp;
                fndValue = true;

                //copy points
                for (int j = 0; j < nrTempPoints; j++)
                {
                    points[j] = tempPoints[j];
                }
                nrPoints = nrTempPoints;
            }
        }
        if (fndValue)
        {
            // Both start at X 100000, so minX ends at the lowest X and maxX at the next one. For a
            // top face (0,0),(6000,0),(6000,300),(0,300) maxX ends at (0,300), so the pair spans
            // the left edge and the line measures the width along Y.
            Point minX = new Point(100000, 0, 0);
            Point maxX = new Point(100000, 0, 0);

            //select minX
            if (isMiddle)
            {
                //real points of concrete
                ptDimUpperAll_Y = -100000;
                ptDimLowerAll_Y = 100000;
            }
            // For the main part the loop also records the Y range of the top face, 0 and 300 in
            // the example above, which bounds the serial insert dimensions.
            for (int i = 0; i < nrPoints; i++)
            {
                if (points[i].X < minX.X)
                {
                    maxX = minX;
                    minX = points[i];
                } //select maxX
                else if (points[i].X < maxX.X)
                {
                    maxX = points[i];
                }

                if (isMiddle)
                {
                    if (points[i].Y < ptDimLowerAll_Y)
                    {
                        ptDimLowerAll_Y = points[i].Y;
                    }
                    if (points[i].Y > ptDimUpperAll_Y)
                    {
                        ptDimUpperAll_Y = points[i].Y;
                    }
                }
            }

            // Main part uses the primary distance, secondary beams the secondary one, both scaled
            // by the view.
            double localStep;
            if (isMiddle)
            {
                localStep = dimsInstance.DistanceDimLinePrimary *
                    Core.TeklaComponentHandler.Drawings.View.GetView(ref view).Scale;
            }
            else
            {
                localStep = dimsInstance.DistanceDimLineSecondary *
                    Core.TeklaComponentHandler.Drawings.View.GetView(ref view).Scale;
            }

            //at least create new dimension set
            string strUsedFileToDim = getPathToDimSettings(model, actBeam.Name);
            StraightDimensionSet.StraightDimensionSetAttributes typeAttributes;
            if (strUsedFileToDim.Length > 0)
            {
                typeAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(null, strUsedFileToDim);
            }
            else
            {
                typeAttributes = new StraightDimensionSet.StraightDimensionSetAttributes((Tekla.Structures.Drawing.ModelObject)null);
                if (dimsInstance.DimLineDimensionType == 0)
                {
                    typeAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Relative;
                }
                else
                {
                    typeAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Absolute;
                }
                typeAttributes.ExtensionLine = DimensionSetBaseAttributes.ExtensionLineTypes.Yes;
            }
            // Fixed placing keeps the line at localStep from the points.
            typeAttributes.Placing.Placing = DimensionSetBaseAttributes.Placings.Fixed;

            //create dimension set
            if (isMiddle)
            {
                PointList horDimLinePointList = new PointList();

                horDimLinePointList.Add(minX);
                horDimLinePointList.Add(maxX);
                // The main part gets its own set, placed towards negative X.
                StraightDimensionSet straightDimensionSet1 = new StraightDimensionSetHandler().CreateDimensionSet(view, horDimLinePointList,
                    new Vector(-1, 0, 0), localStep, typeAttributes);
                straightDimensionSet1.SetUserProperty(udaProgramName, udaProgramNameValue);
            }
            else
            {
                //find existing dimset to add this.
                DrawingObjectEnumerator doe = view.GetObjects();
                // The first straight dimension set returned by view.GetObjects is taken; the
                // secondary's pair is created as its own set and then added into that one.
                StraightDimensionSet ss = null;
                Vector vecRight = new Vector(-1, 0, 0);
                while (doe.MoveNext())
                {
                    if (doe.Current is StraightDimensionSet)
                    {
                        ss = doe.Current as StraightDimensionSet;
                        break;
                    }
                }
                // When the view has no dimension set, nothing is drawn for the secondary, though
                // the flag below is still set.
                if (ss != null)
                {
                    PointList horDimLinePointList1 = new PointList();
                    horDimLinePointList1.Add(minX);
                    horDimLinePointList1.Add(maxX);
                    StraightDimensionSet straightDimensionSet = new StraightDimensionSetHandler().CreateDimensionSet(view, horDimLinePointList1,
                        vecRight, localStep, typeAttributes);

                    ss.AddToDimensionSet(straightDimensionSet);
                    ss.Modify();
                }
            }
            // Set whenever a top loop was found, regardless of whether a set was actually created.
            bolModified = true;
        }
    }


    /// <summary>
    /// For each registered material and each group, draws the group's list as a horizontal line
    /// below the view when it holds more than its two start points and is not flagged as a
    /// duplicate. Each drawn line moves dblHorDimLnDist one step outwards; a start of 200 and step
    /// of 160 give lines at 200, 360 and so on.
    /// </summary>
    private void doInsertsDims(View view, ref bool bolModified)
    {
        foreach (Core.DL_Material material in materialRegister.GetRegisterdMaterialsSequence())
        {
            int materialIndex = (int)material;
            foreach (DimensionLineRegistry part in lstPartData)
            {
                StraightDimensionSet.StraightDimensionSetAttributes typeAttributes;
                // Description holds the group's settings file path from assignConcreteToList;
                // empty means defaults.
                if (part.Description.Length > 0)
                {
                    typeAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(null, part.Description);
                }
                else
                {
                    typeAttributes = new StraightDimensionSet.StraightDimensionSetAttributes((Tekla.Structures.Drawing.ModelObject)null);
                    if (dimsInstance.DimLineDimensionType == 0)
                    {
                        typeAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Relative;
                    }
                    else
                    {
                        typeAttributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Absolute;
                    }
                    typeAttributes.ExtensionLine = DimensionSetBaseAttributes.ExtensionLineTypes.Yes;
                }
                typeAttributes.Placing.Placing = DimensionSetBaseAttributes.Placings.Fixed;

                // More than two points means at least one insert point was added beyond the main
                // part's ends.
                if (part.GetQuaternaryPointList(material).Count > 2 && !part.QuaternaryFlags[materialIndex])
                {
                    StraightDimensionSet straightDimensionSet2 = new StraightDimensionSetHandler().CreateDimensionSet(view, part.GetQuaternaryPointList(material),
                        new Vector(0, -1, 0), dblHorDimLnDist, typeAttributes);
                    dblHorDimLnDist += dblHorDimLnDistStep;
                    straightDimensionSet2.SetUserProperty(udaProgramName, udaProgramNameValue);
                    bolModified = true;
                }
            }
        }
    }

    #region Dimension Concrete Stuff
    /// <summary>
    /// Compares the chosen list of partA for actMaterial with the same kind of list of registries
    /// for every material and flags each one with the same count and matching coordinates within
    /// 0.0001. Primary and secondary lists compare Y, tertiary and quaternary lists compare X.
    /// Lists with two points or fewer are not compared.
    /// </summary>
    private void calcNotRealConcAsPoints(int materialIndex, int partIndex, Variant variant)
    {
        DimensionLineRegistry partA = (DimensionLineRegistry)lstPartData[partIndex];
        Core.DL_Material actMaterial = (Core.DL_Material)materialIndex;
        int maxX = 0;

        switch (variant)
        {
            case Variant.SCH_PRIMARY:
                maxX = partA.GetPrimaryPointList(actMaterial).Count;
                break;
            case Variant.SCH_SECONDARY:
                maxX = partA.GetSecondaryPointList(actMaterial).Count;
                break;
            case Variant.SCH_PRIMARY_INVISIBLE:
                maxX = partA.GetTertiaryPointList(actMaterial).Count;
                break;
            case Variant.SCH_SECONDARY_INVISIBLE:
                maxX = partA.GetQuaternaryPointList(actMaterial).Count;
                break;
        }

        // Only lists with more than the two start points take part in the comparison.
        if (maxX > 2)
        {
            double db = 0.0001;

            int begin = 0;
            int end = 0;

            #region write comp value
            double vTopCompare = 0;
            double vTopNow = 0;

            #endregion
            foreach (Core.DL_Material ml in materialRegister.GetSequencedDimlinesMaterials(EmbeddedStringTable.LookupString(39618), true, false))
            {
                int primaryX = (int)ml;

                if (ml == actMaterial)
                {
                    // For the same material only later registries are compared, so the first of
                    // equal lists stays unflagged and is drawn; for other materials every registry
                    // from index 0 is compared.
                    begin = partIndex + 1;
                }
                else
                {
                    begin = 0;
                }
                for (int j = begin; j < lstPartData.Count; j++)
                {
                    DimensionLineRegistry partB = (DimensionLineRegistry)lstPartData[j];
                    switch (variant)
                    {
                        case Variant.SCH_PRIMARY:
                            end = partB.GetPrimaryPointList(ml).Count;
                            break;
                        case Variant.SCH_SECONDARY:
                            end = partB.GetSecondaryPointList(ml).Count;
                            break;
                        case Variant.SCH_PRIMARY_INVISIBLE:
                            end = partB.GetTertiaryPointList(ml).Count;
                            break;
                        case Variant.SCH_SECONDARY_INVISIBLE:
                            end = partB.GetQuaternaryPointList(ml).Count;
                            break;
                    }
                    // Lists of different length are never equal; points are compared by position,
                    // so both lists need the same order, which sortTags provides.
                    if (maxX == end)
                    {
                        bool equal = true;
                        for (int k = 0; k < maxX; k++)
                        {
                            switch (variant)
                            {
                                case Variant.SCH_PRIMARY: vTopCompare = partA.GetPrimaryPointList(actMaterial)[k].Y;
                                    vTopNow = partB.GetPrimaryPointList(ml)[k].Y;
                                    break;
                                case Variant.SCH_SECONDARY: vTopCompare = partA.GetSecondaryPointList(actMaterial)[k].Y;
                                    vTopNow = partB.GetSecondaryPointList(ml)[k].Y;
                                    break;
                                case Variant.SCH_PRIMARY_INVISIBLE: vTopCompare = partA.GetTertiaryPointList(actMaterial)[k].X;
                                    vTopNow = partB.GetTertiaryPointList(ml)[k].X;
                                    break;
                                case Variant.SCH_SECONDARY_INVISIBLE: vTopCompare = partA.GetQuaternaryPointList(actMaterial)[k].X;
                                    vTopNow = partB.GetQuaternaryPointList(ml)[k].X;
                                    break;
                            }

                            if (Math.Abs(vTopCompare - vTopNow) > db)
                            {
                                equal = false;
                                break;
                            }
                        }
                        // The flag is set on partB's entry for material ml, and doInsertsDims
                        // skips flagged entries.
                        if (equal)
                        {
                            switch (variant)
                            {
                                case Variant.SCH_PRIMARY: partB.PrimaryFlags[primaryX] = true; break;
                                case Variant.SCH_SECONDARY: partB.SecondaryFlags[primaryX] = true; break;
                                case Variant.SCH_PRIMARY_INVISIBLE: partB.TertiaryFlags[primaryX] = true; break;
                                case Variant.SCH_SECONDARY_INVISIBLE: partB.QuaternaryFlags[primaryX] = true; break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes points that follow a point with the same X value.
    /// Lists with two points or less are left as they are.
    /// </summary>
    /// <param name="points"></param>
    private void makeDimsUnique(ref PointList points)
    {
        // Each point is compared with the last kept point, so X 0, 0.00005, 3000 keeps 0 and 3000.
        // Only adjacent repeats are caught, so the list must already be sorted by X.
        int size = points.Count;
        if (size <= 2)
        {
            return;
        }
        double db = 0.0001;
        double vCompare = 0;
        for (int i = 0; i < points.Count; i++)
        {
            if (i == 0)
            {
                vCompare = points[i].X;
            }
            else
            {
                if (Math.Abs(vCompare - points[i].X) < db)
                {
                    points.RemoveAt(i);
                    // Stepping i back makes the loop re-examine the same index, which now holds
                    // the following point.
                    i--;
                }
                else
                {
                    vCompare = points[i].X;
                }
            }
        }
    }

    /// <summary>
    /// Sorts each quaternary list with more than two points, for every registry and every material
    /// in the sequence requested with both flags true.
    /// </summary>
    private void sortTags()
    {
        foreach (DimensionLineRegistry part in lstPartData)
        {
            foreach (Core.DL_Material i in materialRegister.GetSequencedDimlinesMaterials(EmbeddedStringTable.LookupString(39618), true, true))
            {
                if (part.GetQuaternaryPointList(i).Count > 2)
                {
                    PointList temp;
                    temp = part.GetQuaternaryPointList(i);
                    // The whole list is sorted: start index 0 and its full count.
                    sortTags(ref temp, 0, temp.Count);
                }
            }
        }
    }

    /// <summary>
    /// Sorts the points in place by X and then by Y (quicksort).
    /// </summary>
    /// <param name="points"></param>
    /// <param name="center">index of the first point of the range</param>
    /// <param name="right">number of points in the range</param>
    private void sortTags(ref PointList points, int center, int right)
    {
        int pivot_index, temp, last;
        Point pivot = new Point();
        Point temp_point = new Point();

        // Each pass partitions the range around its middle point, recurses into the smaller part
        // and loops on the larger one, keeping the recursion depth near log2 of the count. X and Y
        // are compared exactly, without tolerance.
        while (right > 1)
        {
            pivot_index = 0;
            last = right - 1;

            pivot = points[center + last / 2];
            while (true)
            {
                temp_point = points[center + pivot_index];
                // The scans stop at the pivot at the latest, so they stay inside the range.
                while (temp_point.X < pivot.X ||
                    (temp_point.X == pivot.X && temp_point.Y < pivot.Y))
                {
                    pivot_index++;
                    temp_point = points[center + pivot_index];
                }
                temp_point = points[center + last];

                while (temp_point.X > pivot.X ||
                    (temp_point.X == pivot.X && temp_point.Y > pivot.Y))
                {
                    last--;
                    temp_point = points[center + last];
                }

                // Crossed indexes mean the range is split: indexes up to last and from pivot_index
                // on.
                if (pivot_index > last)
                    break;

                temp_point = points[center + pivot_index];
                points[center + pivot_index] = points[center + last];
                points[center + last] = temp_point;

                temp = pivot_index + 1;
                pivot_index = temp;
                temp = last - 1;
                last = temp;
                if (pivot_index > last) break;
            }

            // For a range of 10 split into 3 and 7, the 3 are sorted by recursion and the loop
            // goes on with the 7.
            if (last + 1 < right - pivot_index)
            {
                if (last > 0)
                    sortTags(ref points, center, last + 1);
                center += pivot_index;
                right -= pivot_index;
            }
            else
            {
                if (pivot_index < right - 1)
                    sortTags(ref points, center + pivot_index, right - pivot_index);
                right = last + 1;
            }
        }
    }
    #endregion
}
