/*
 * Places cast-side and mould-side symbols on the embedded parts of precast assemblies in a
 * drawing's named views. For each view it removes symbols left by an earlier run, then handles
 * each assembly main part shown in that view. It first collects the embedded parts as EmbedTarget
 * entries in a shared list. It then builds two planes just outside the main part's solid, chosen
 * by the part's creation-method attribute. Finally it places a symbol wherever an embedded part's
 * axis meets the main part near one of those planes. The three steps share state through fields,
 * so the order used in DoIt must be kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;
using DrawTools.Core;
using Constants = DrawTools.Core.Constants;

using DrawTools;

/// <summary>
/// Drawing tool that marks embedded parts on the top or bottom face of a precast main part.
/// Per-part state is held in fields that are reset or rebuilt for each main part. Parts already
/// handled stay recorded for the lifetime of the instance.
/// </summary>
internal sealed class SideSymbolDefiner : DrawTools.DrawingDefinerBase
{

    #region private variables
    /// <summary>
    /// Handler used only to save the active drawing at the end of DoIt.
    /// </summary>
    Tekla.Structures.Drawing.DrawingHandler drw;
    private List<DrawTools.Core.DrawingPart> lstEmbededParts = new List<DrawTools.Core.DrawingPart>();

    /// <summary>
    /// Embedded parts found for the current main part. DoIt clears it before each part,
    /// addEmbededParts fills it and addTopBottomSymbols reads it.
    /// </summary>
    private List<EmbedTarget> embedTargetList = new List<EmbedTarget>();
    /// <summary>
    /// Main parts already processed by this instance, so a part seen in several views or on several
    /// calls is handled only once.
    /// </summary>
    private List<Tekla.Structures.Model.Part> modifiedparts;
    /// <summary>
    /// Planes just beyond the two faces of the current main part, rebuilt by showNormalLine for
    /// each part and read by addTopBottomSymbols.
    /// </summary>
    Tekla.Structures.Geometry3d.GeometricPlane zBottomPlane, zTopPlane;
    /// <summary>
    /// Gap in model units between the solid's extreme faces and the planes, and half the reach of
    /// the crossing test. It is set once in the constructor.
    /// </summary>
    double offsetDistance;

    #endregion

    #region Helper classes

    /// <summary>
    /// An intersection direction paired with the points where a line along that direction crosses
    /// the main part's solid.
    /// </summary>
    public class IntersectionGroup
    {
        public Tekla.Structures.Geometry3d.Vector Direction;
        public List<Tekla.Structures.Geometry3d.Point> Points;

        public IntersectionGroup()
        {
            Points = new List<Tekla.Structures.Geometry3d.Point>();
        }

        /// <summary>
        /// Copies only the Point entries from the untyped list returned by Solid.Intersect; any
        /// other entries are skipped.
        /// </summary>
        public IntersectionGroup(Tekla.Structures.Geometry3d.Vector p, ArrayList a)
            : this()
        {
            Direction = p;
            foreach (object o in a)
            {

                Tekla.Structures.Geometry3d.Point Point = o as Tekla.Structures.Geometry3d.Point;

                if (Point == null)
                    continue;

                Tekla.Structures.Geometry3d.Point point = o as Tekla.Structures.Geometry3d.Point;

                if (point != null)
                {
                    Points.Add(point);
                }


            }
        }
    }

    /// <summary>
    /// One embedded part to be checked. SideIndex is the position of the matching entry in
    /// lstEmbedName, and the same index later picks the symbol from the cast-side or mould-side
    /// list.
    /// </summary>
    private struct EmbedTarget
    {
        public Tekla.Structures.Model.Part TargetPart;
        /// <summary>
        /// Set when the part was found as a child of a component; the component's bounding box is
        /// then used instead of the part's own.
        /// </summary>
        public Tekla.Structures.Model.Component ParentComponent;
        public int SideIndex;
    }

    /// <summary>
    /// Registers symbols as the drawing object type that belongs to this tool's removal list.
    /// </summary>
    protected override void FillDrawingObjectsRemoveList()
    {
        drawingObjectsModuleRemoveList.Add(DrawTools.Core.Constants.DrawingObjectTypes.SYMBOL);
    }

    #endregion

    /// <summary>
    /// Returns the shared settings object on every access, so all methods see the same embed names,
    /// symbol lists and sizes.
    /// </summary>
    CreateSymbolsDefs CS_Defs
    {
        get
        {
            return CreateSymbolsDefs.GetInstance();
        }
    }

    /// <summary>
    /// Reading then writing the settings back keeps the user file complete even when nothing is
    /// changed. The program name is read first so removal and tagging use the same value.
    /// </summary>
    public SideSymbolDefiner(DrawingHandler drawinghandler)
    {
        drw = drawinghandler;
        modifiedparts = new List<Tekla.Structures.Model.Part>();

        udaProgramNameValue = CS_Defs.ProgramName;

        // Load current user settings
        CS_Defs.ReadFromFile();

        // Save current settings unchanged in USR file to assure that basic settings start up the next time
        CS_Defs.SaveToFile();

        offsetDistance = 0.26;
    }



    /// <summary>
    /// Marks the cast and mould sides of the embedded parts of each part's assembly in the named
    /// views: the embedded parts are collected, the main part's top and bottom planes built, then
    /// the symbols placed.
    /// </summary>
    public override void DoIt(Drawing drawing, bool saveWorkInTool)
    {
        // True once any symbol is removed or placed; only then is a save attempted.
        bool itemChanged = false;
        Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
        // The work plane is replaced per view below, so the one active on entry is kept here and
        // restored after the loop, also when an exception was caught.
        TransformationPlane planeBefore = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        try
        {
            DrawingObjectEnumerator views = drawing.GetSheet().GetViews();
            while (views.MoveNext())
            {
                View view = views.Current as View;
                if (view == null || !HandleThisView(view, CS_Defs.NameOfFrontView)) continue;

                // Model coordinates are read in the view's display coordinate system from here on.
                // This lets the view's RestrictionBox be compared directly with part geometry
                // later.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(view.DisplayCoordinateSystem));
                // Clears symbols tagged with this program's name, so repeated runs replace symbols
                // rather than stacking them.
                itemChanged |= RemoveExistingDrawingObjects(view.GetAllObjects(), udaProgramNameValue);
                DrawingObjectEnumerator parts = view.GetObjects();
                while (parts.MoveNext())
                {
                    Tekla.Structures.Drawing.Part drawingPart = parts.Current as Tekla.Structures.Drawing.Part;
                    Tekla.Structures.Model.Part part = drawingPart == null ? null : model.SelectModelObject(drawingPart.ModelIdentifier) as Tekla.Structures.Model.Part;
                    // Skips anything that is not a model part, parts already handled and any part
                    // that is not the main part of its own assembly. Only assembly main parts
                    // drive symbol placement.
                    if (part == null || modifiedparts.Contains(part) || !part.Identifier.Equals(part.GetAssembly().GetMainPart().Identifier)) continue;

                    modifiedparts.Add(part);
                    // The order below matters. The target list must be filled and the top and
                    // bottom planes built for this part before addTopBottomSymbols reads both.
                    embedTargetList.Clear();
                    addEmbededParts(model, view, part);
                    showNormalLine(model, view, part);
                    itemChanged |= addTopBottomSymbols(model, part, view);
                }
            }
        }
        catch (Exception exc)
        {
            // Any exception stops the remaining views; it is logged and the work plane is still
            // restored on the next line.
            InformationLog.AddException(exc.ToString(), DrawTools.Core.LogItemInformationType.NOTHING);
        }
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(planeBefore);

        if (itemChanged && saveWorkInTool && !drw.SaveActiveDrawing())
        {
            InformationLog.AddError("An error occurred when saving the drawing.", DrawTools.Core.LogItemInformationType.NOTHING);
        }
    }

    /// <summary>
    /// Returns the identifiers of beams whose midpoint lies inside the box in plan (X and Y only).
    /// Non-beam objects are dropped. A null argument returns an empty list.
    /// </summary>
    List<Tekla.Structures.Identifier> GetAssemblyPartsInOriginalArea(Tekla.Structures.Geometry3d.AABB aabb, Tekla.Structures.Model.Model model, List<Tekla.Structures.Identifier> Ids)
    {
        List<Tekla.Structures.Identifier> found = new List<Tekla.Structures.Identifier>();

        if ((model != null) && (Ids != null) && (aabb != null))
        {
            foreach (Tekla.Structures.Identifier identifier in Ids)
            {
                Tekla.Structures.Model.ModelObject modelObject = model.SelectModelObject(identifier);

                Tekla.Structures.Model.Beam beam = modelObject as Tekla.Structures.Model.Beam;

                if (beam != null)
                {

                    // Midpoint as start plus half the length along the unit direction. For
                    // example, start (0,0,0) and end (1000,0,0) give (500,0,0).
                    Tekla.Structures.Geometry3d.Point center = beam.StartPoint + (new Tekla.Structures.Geometry3d.Vector(beam.EndPoint - beam.StartPoint).GetNormal() * 0.5 * Tekla.Structures.Geometry3d.Distance.PointToPoint(beam.StartPoint, beam.EndPoint));

                    if (isPointInsideAABB(center, aabb))
                    {
                        found.Add(identifier);
                    }
                }
            }
        }

        return found;
    }

    /// <summary>
    /// Plan-view containment test: the point and box are copied with Z forced to 0, so height is
    /// ignored. For example, point (10,10,500) against a box from (0,0,0) to (20,20,100) counts as
    /// inside. Null input gives false.
    /// </summary>
    private bool isPointInsideAABB(Tekla.Structures.Geometry3d.Point p, Tekla.Structures.Geometry3d.AABB aabb)
    {
        bool returnbool = false;

        if ((p != null) && (aabb != null)
            )
        {

            Tekla.Structures.Geometry3d.Point CplatePointToCheck = new Tekla.Structures.Geometry3d.Point(p);
            CplatePointToCheck.Z = 0;
            AABB aabbcplate = new Tekla.Structures.Geometry3d.AABB(aabb);
            aabbcplate.MinPoint.Z = 0;
            aabbcplate.MaxPoint.Z = 0;

            returnbool = aabbcplate.IsInside(CplatePointToCheck);
        }
        return returnbool;
    }


    /// <summary>
    /// Scans every object in the model and keeps the identifiers of parts whose name is the special
    /// id or that match any criterion, each identifier only once. With an empty criteria list
    /// nothing is added, because the name test sits inside the criteria loop.
    /// </summary>
    private List<Tekla.Structures.Identifier> GetListOfPartsByFilterCriteria(Tekla.Structures.Model.Model model, List<string> filterCriteriaList)
    {
        List<Tekla.Structures.Identifier> retlist = new List<Tekla.Structures.Identifier>();

        Tekla.Structures.Model.ModelObjectSelector myModelObjectSelector = model.GetModelObjectSelector();
        Tekla.Structures.Model.ModelObjectEnumerator myMOE = myModelObjectSelector.GetAllObjects();
        myMOE.SelectInstances = false;
        while (myMOE.MoveNext())
        {
            Tekla.Structures.Model.Part iM = myMOE.Current as Tekla.Structures.Model.Part;
            if (iM == null) continue;

            // Refreshes the part's properties from the model before its name and attributes are
            // compared.
            iM.Select();

            foreach (string criteria in filterCriteriaList)
            {
                if (iM.Name == Constants.DrawingObjectTypesNames.SpecialId || (IsPartSameByCriteria(model, iM, criteria, CS_Defs.UseSelectionfilterInsteadOfName)))
                {
                    if (!retlist.Contains(iM.Identifier))
                        retlist.Add(iM.Identifier);

                }
            }


        }

        return retlist;
    }



    /// <summary>
    /// Follows assembly main parts until it reaches a part that is its own assembly's main part,
    /// and returns that part's identifier. It returns the assembly's identifier when the assembly
    /// has no main part. It returns null when the identifier is null or does not select a part.
    /// </summary>
    private Tekla.Structures.Identifier GetAssemblyMainpartIdentifier(Tekla.Structures.Model.Model model, Tekla.Structures.Identifier identifier)
    {
        Tekla.Structures.Identifier tmpret = null;

        // Main Part
        if (identifier != null)
        {
            Tekla.Structures.Model.ModelObject a = model.SelectModelObject(identifier);
            if (a != null)
            {
                if (a is Tekla.Structures.Model.Part)
                {
                    Tekla.Structures.Model.Part asd = a as Tekla.Structures.Model.Part;

                    Tekla.Structures.Model.Assembly assembly = asd.GetAssembly();
                    Tekla.Structures.Identifier assembly_Identifier = assembly.Identifier;

                    Tekla.Structures.Model.ModelObject main_part = assembly.GetMainPart();

                    if (main_part != null)
                    {
                        Tekla.Structures.Identifier returnIdentifier = main_part.Identifier;
                        if (returnIdentifier.Equals(identifier))
                            return returnIdentifier;
                        // Recurses with the main part's identifier. The next call returns at once
                        // if that part is the main part of its own assembly.
                        return GetAssemblyMainpartIdentifier(model, returnIdentifier);
                    }

                    return assembly_Identifier;

                }
            }



        }

        return tmpret;
    }


    /// <summary>
    /// Walks parent assemblies upward until GetAssembly returns null and returns the last one
    /// reached. A null argument is returned unchanged.
    /// </summary>
    private Tekla.Structures.Model.Assembly getTopSuperAssembly(Tekla.Structures.Model.Assembly assembly)
    {
        // Go Backwards
        Tekla.Structures.Model.Assembly a = assembly;
        if (a != null)
        {
            Tekla.Structures.Model.Assembly parentassembly = assembly.GetAssembly();
            if (parentassembly != null)
            {
                return getTopSuperAssembly(parentassembly);
            }
        }

        return assembly;
    }

    /// <summary>
    /// Fills embedTargetList in two passes. The first pass runs only for beams. It looks at each
    /// sub-assembly of the part's assembly and queries objects inside the bounding box of that
    /// sub-assembly's main part. Parts and component children that belong to that sub-assembly and
    /// match an embed name are added. The second pass adds every matching part inside the view's
    /// restriction box that is not already listed.
    /// </summary>
    private void addEmbededParts(Tekla.Structures.Model.Model model, Tekla.Structures.Drawing.View view, Tekla.Structures.Model.Part parttocheck)
    {
        Tekla.Structures.Model.Part part = parttocheck;

        if ((part == null) || (view == null))
            return;

        Tekla.Structures.Model.Beam beam = part as Tekla.Structures.Model.Beam;
        // Assembly Haupt- UND Nebenteile
        if (beam != null)
        {
            // Created fresh on each call, so the Contains check below never finds an earlier
            // identifier.
            ArrayList _assemblyIdentifiers = new ArrayList();

            Tekla.Structures.Model.Assembly parentAssembly = beam.GetAssembly();

            if (!_assemblyIdentifiers.Contains(parentAssembly.Identifier.ID))
            {
                _assemblyIdentifiers.Add(parentAssembly.Identifier.ID);

                // Without sub-assemblies the first pass adds nothing, and only the view-box pass
                // below supplies targets.
                ArrayList al = parentAssembly.GetSubAssemblies();

                // Sekundaer bzw. sub Assemblies ermitteln
                if (al.Count > 0)
                {
                    ArrayList subIDsList = new ArrayList();

                    foreach (Tekla.Structures.Model.Assembly assembly in al)
                    {
                        // Identifiers of this sub-assembly's secondaries. Together with its main
                        // part they decide which parts found in the box belong to it.
                        ArrayList secondaryList = assembly.GetSecondaries();
                        ArrayList IDList = new ArrayList();

                        foreach (Tekla.Structures.Model.ModelObject sec in secondaryList)
                        {
                            IDList.Add(sec.Identifier.ID);
                        }
                        Tekla.Structures.Model.Part mainpart = assembly.GetMainPart() as Tekla.Structures.Model.Part;
                        Tekla.Structures.Model.Solid solidmain = mainpart.GetSolid();

                        // The box query can also return parts of other assemblies and components.
                        // The membership test below filters them.
                        Tekla.Structures.Model.ModelObjectEnumerator oe = model.GetModelObjectSelector().
                            GetObjectsByBoundingBox(solidmain.MinimumPoint, solidmain.MaximumPoint);
                        oe.SelectInstances = false;

                        bool exitloop = false;

                        while (oe.MoveNext() && !exitloop)
                        {
                            Tekla.Structures.Model.Part p = oe.Current as Tekla.Structures.Model.Part;

                            if ((p != null) && (p != null))
                            {
                                if (p.Select())
                                {
                                    // Only members of the current sub-assembly are considered;
                                    // other parts in the box are ignored.
                                    if ((IDList.Contains(p.Identifier.ID)) || (p.Identifier.ID == mainpart.Identifier.ID))
                                    {
                                        subIDsList.Add(assembly.Identifier.ID);


                                        Tekla.Structures.Model.Beam pBeam = p as Tekla.Structures.Model.Beam;
                                        if (pBeam != null)
                                        {
                                            char[] stringSplit = { ';' };
                                            // Each lstEmbedName entry may hold several names
                                            // separated by ';'. A part is added once for every
                                            // name that matches. A part matching names in entries
                                            // 0 and 1 gets two targets, with SideIndex 0 and 1,
                                            // and so two symbols.
                                            for (int x = 0; x < CS_Defs.lstEmbedName.Count; x++)
                                            {
                                                string EmbName = CS_Defs.lstEmbedName[x];

                                                string[] arrayEmbName = EmbName.Split(stringSplit, StringSplitOptions.RemoveEmptyEntries);
                                                foreach (string singlename in arrayEmbName)
                                                {
                                                    if (singlename == Constants.DrawingObjectTypesNames.SpecialId || IsPartSameByCriteria(model, p, singlename, CS_Defs.UseSelectionfilterInsteadOfName))
                                                    {
                                                        EmbedTarget eP = new EmbedTarget();
                                                        eP.TargetPart = p;
                                                        eP.ParentComponent = null;
                                                        eP.SideIndex = x;
                                                        embedTargetList.Add(eP);

                                                    }
                                                }
                                            }


                                        }


                                    }

                                }
                            }

                            // Components in the box are searched through their children. A
                            // matching child records the component, so its bounding box is used
                            // later.
                            Tekla.Structures.Model.Component componenttype_imSecondaenFinden = oe.Current as Tekla.Structures.Model.Component;
                            if (componenttype_imSecondaenFinden != null)
                            {
                                componenttype_imSecondaenFinden.Select();

                                Tekla.Structures.Model.ModelObjectEnumerator obe = componenttype_imSecondaenFinden.GetChildren();
                                obe.SelectInstances = false;

                                while (obe.MoveNext())
                                {
                                    Tekla.Structures.Model.Part p11 = obe.Current as Tekla.Structures.Model.Part;

                                    if ((p11 != null) && (p11.Select()))
                                    {
                                        if ((IDList.Contains(p11.Identifier.ID)) || (p11.Identifier.ID == mainpart.Identifier.ID))
                                        {
                                            subIDsList.Add(assembly.Identifier.ID);


                                            Tekla.Structures.Model.Beam pBeam = p11 as Tekla.Structures.Model.Beam;
                                            if (pBeam != null)
                                            {
                                                char[] stringSplit = { ';' };
                                                for (int x = 0; x < CS_Defs.lstEmbedName.Count; x++)
                                                {
                                                    string EmbName = CS_Defs.lstEmbedName[x];

                                                    string[] arrayEmbName = EmbName.Split(stringSplit, StringSplitOptions.RemoveEmptyEntries);
                                                    foreach (string singlename in arrayEmbName)
                                                    {
                                                        if (singlename == Constants.DrawingObjectTypesNames.SpecialId || IsPartSameByCriteria(model, p11, singlename, CS_Defs.UseSelectionfilterInsteadOfName))
                                                        {
                                                            EmbedTarget eP = new EmbedTarget();
                                                            eP.TargetPart = p11;
                                                            eP.ParentComponent = componenttype_imSecondaenFinden;
                                                            eP.SideIndex = x;
                                                            embedTargetList.Add(eP);

                                                        }
                                                    }
                                                }


                                            }

                                        }
                                    }

                                }
                            }


                        }
                    }



                }


            }
        }


        Tekla.Structures.Model.ModelObjectSelector mos = model.GetModelObjectSelector();

        // The restriction box is in view coordinates, and DoIt set the work plane to the view, so
        // this query selects parts lying within the view's volume.
        Tekla.Structures.Model.ModelObjectEnumerator oeM = mos.GetObjectsByBoundingBox(view.RestrictionBox.MinPoint, view.RestrictionBox.MaxPoint);
        oeM.SelectInstances = false;
        while (oeM.MoveNext())
        {
            Tekla.Structures.Model.Part p = oeM.Current as Tekla.Structures.Model.Part;
            if (p != null)
            {
                p.Select();
                for (int y = 0; y < CS_Defs.lstEmbedName.Count; y++)
                {

                    string EmbName = CS_Defs.lstEmbedName[y];

                    char[] stringSplit = { ';' };
                    string[] arrayEmbName = EmbName.Split(stringSplit, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string singlename in arrayEmbName)
                    {
                        if (singlename == Constants.DrawingObjectTypesNames.SpecialId || IsPartSameByCriteria(model, p, singlename, CS_Defs.UseSelectionfilterInsteadOfName))
                        {

                            // A part already listed, from either pass, is not added again. Entries
                            // from the first pass keep their component and SideIndex. Here the
                            // first matching entry wins: with lstEmbedName ["A;B","C"], a part
                            // matching B and C gets SideIndex 0.
                            bool existsinarray = false;
                            foreach (EmbedTarget eP in embedTargetList)
                            {
                                if (eP.TargetPart != null)
                                {
                                    if (eP.TargetPart.Identifier.Equals(p.Identifier))
                                    {
                                        existsinarray = true;
                                    }
                                }




                            }

                            if (!existsinarray)
                            {
                                EmbedTarget eP = new EmbedTarget();
                                eP.TargetPart = p;
                                eP.ParentComponent = null;
                                eP.SideIndex = y;
                                embedTargetList.Add(eP);

                            }



                        }
                    }
                }
            }


        }



    }



    /// <summary>
    /// For each target, lines along the embedded part's axis, or along each segment of a polybeam
    /// contour, are intersected with the main beam's solid. Each crossing point that lies within
    /// the target's own bounding box is tested against the top plane, then the bottom plane. A
    /// symbol is placed if the point is also within the view's restriction box in plan. Returns
    /// true if any symbol was inserted.
    /// </summary>
    private bool addTopBottomSymbols(Tekla.Structures.Model.Model model, Tekla.Structures.Model.Part parttocheck, Tekla.Structures.Drawing.View view)
    {

        bool retPlacedSymbol = false;

        Tekla.Structures.Model.Beam mainBeam = parttocheck as Tekla.Structures.Model.Beam;
        // Planes and solids are only built for beam main parts, so other main parts get no
        // symbols.
        if (mainBeam == null)
            return retPlacedSymbol;

        Tekla.Structures.Model.Solid mainSolid = mainBeam.GetSolid();

        for (int x = 0; x < embedTargetList.Count; x++)
        {
            EmbedTarget ep = embedTargetList[x];
            Tekla.Structures.Model.Part mymo_1 = ep.TargetPart;

            if (mymo_1 == null)
                continue;

            Tekla.Structures.Model.Beam beam = mymo_1 as Tekla.Structures.Model.Beam;
            Tekla.Structures.Model.PolyBeam polybeam = mymo_1 as Tekla.Structures.Model.PolyBeam;

            int symbolListIndex = ep.SideIndex;

            List<IntersectionGroup> arrayListEmbededparts = new List<IntersectionGroup>();

            if ((beam != null))
            {
                // Extends the axis past both ends by 5000 times the unscaled start-to-end vector.
                // The reach grows with the beam's length, so a 200-long beam reaches 1,000,000
                // beyond each end and is sure to pass through the main solid.
                Tekla.Structures.Geometry3d.Point a_s = new Tekla.Structures.Geometry3d.Point(beam.StartPoint + 5000 * new Vector(beam.StartPoint - beam.EndPoint));
                Tekla.Structures.Geometry3d.Point a_e = new Tekla.Structures.Geometry3d.Point(beam.EndPoint + 5000 * new Vector(beam.EndPoint - beam.StartPoint));


                ArrayList intersectedPoints = mainSolid.Intersect(a_s, a_e);


                // Kept unnormalised. The crossing test normalises it before use.
                Vector normalVectorBeamDirection = new Tekla.Structures.Geometry3d.Vector(beam.EndPoint - beam.StartPoint);

                if (intersectedPoints.Count > 0)
                {
                    IntersectionGroup tmpPointsInfo = new IntersectionGroup(normalVectorBeamDirection, intersectedPoints);
                    arrayListEmbededparts.Add(tmpPointsInfo);
                }
            }

            if (polybeam != null)
            {
                // The false argument is passed on to GetLinesFromContourPoints, and each resulting
                // segment is extended the same way as a beam axis.
                List<LineSegment> linequader = GetLinesFromContourPoints(polybeam.Contour.ContourPoints, false);

                foreach (LineSegment lineSegment in linequader)
                {
                    Tekla.Structures.Geometry3d.Point startpoint = new Tekla.Structures.Geometry3d.Point(lineSegment.Point1 + 5000 * new Vector(lineSegment.Point1 - lineSegment.Point2));
                    Tekla.Structures.Geometry3d.Point endpoint = new Tekla.Structures.Geometry3d.Point(lineSegment.Point2 + 5000 * new Vector(lineSegment.Point2 - lineSegment.Point1));

                    ArrayList intersectedPoints = mainSolid.Intersect(startpoint, endpoint);

                    Vector normalVectorBeamDirection = new Tekla.Structures.Geometry3d.Vector(lineSegment.Point2 - lineSegment.Point1);

                    if (intersectedPoints.Count > 0)
                    {
                        IntersectionGroup tmpPointsInfo = new IntersectionGroup(normalVectorBeamDirection, intersectedPoints);
                        arrayListEmbededparts.Add(tmpPointsInfo);
                    }

                }

            }

            foreach (IntersectionGroup ai in arrayListEmbededparts)
            {
                foreach (Point po in ai.Points)
                {
                    Point po1 = po;
                    if (po1 != null)
                    {
                        bool bIsInsideSolid = false;

                        Point minp_IS = null, maxp_IS = null;

                        // The target's own coordinate system. It sets the work plane for the
                        // bounding-box check below.
                        Tekla.Structures.Geometry3d.CoordinateSystem mycS_IS = new Tekla.Structures.Geometry3d.CoordinateSystem();

                        if (beam != null)
                            mycS_IS = beam.GetCoordinateSystem();
                        else if (polybeam != null)
                            mycS_IS = polybeam.GetCoordinateSystem();

                        // The check runs between Begin and End, with po1 registered on the helper,
                        // so it is made while the work plane follows the target part's coordinate
                        // system.
                        SetPlane setH = new SetPlane(model);
                        setH.AddPoints(po1);
                        setH.Begin(mycS_IS.Origin, mycS_IS.AxisX, mycS_IS.AxisY);

                        // Now get the Bounding Box of all embeded parts and check, if the intersection is within the bounding box
                        if (ep.ParentComponent != null)
                        {
                            // For component children the whole component's extent is used, so
                            // crossings on any of its parts count.
                            pelnovel.Solid.ComponentSolid myS_IS = new pelnovel.Solid.ComponentSolid(model, ep.ParentComponent);
                            minp_IS = myS_IS.MinimumPoint;
                            maxp_IS = myS_IS.MaximumPoint;
                        }
                        else if ((ep.ParentComponent == null) && (ep.TargetPart != null))
                        {
                            Tekla.Structures.Model.Solid myS_IS = ep.TargetPart.GetSolid();
                            minp_IS = myS_IS.MinimumPoint;
                            maxp_IS = myS_IS.MaximumPoint;
                        }


                        if ((minp_IS != null) && (maxp_IS != null))
                        {
                            if (pelnovel.Geo.IsPointInsideBoundingBox(po1, minp_IS, maxp_IS))
                            {
                                bIsInsideSolid = true;
                            }
                        }

                        // Ends the local plane before the point is compared with the view-based
                        // planes and restriction box.
                        setH.End();

                        if (bIsInsideSolid)
                        {

                            // The top plane is tested first. A point is marked as bottom only when
                            // the top test fails, so it never gets both symbols.
                            Tekla.Structures.Geometry3d.Vector _vectorwithNormal = ai.Direction;

                            if (isPointProjectablebyVectorToGeometricPlane(mainBeam, _vectorwithNormal, po1, zTopPlane))
                            {
                                // Top Plate!
                                if (isPointInsideAABB(po1, view.RestrictionBox))
                                {
                                    // true selects the cast-side symbol list in placeSymbol_.
                                    retPlacedSymbol |= placeSymbol_(view, po1, true, symbolListIndex);
                                }
                            }
                            else if (isPointProjectablebyVectorToGeometricPlane(mainBeam, _vectorwithNormal, po1, zBottomPlane))
                            {
                                // Bottom Plate!
                                if (isPointInsideAABB(po1, view.RestrictionBox))
                                {
                                    // false selects the mould-side symbol list.
                                    retPlacedSymbol |= placeSymbol_(view, po1, false, symbolListIndex);
                                }
                            }
                        }
                    }
                }
            }
        }

        return retPlacedSymbol;

    }


    /// <summary>
    /// Builds zTopPlane and zBottomPlane for the main beam. The beam's creation-method attribute
    /// selects which local axis the faces lie across. Each plane passes offsetDistance beyond the
    /// solid's extreme on that axis. The six corner points are computed in the beam's own
    /// coordinate system with the helper active, and the planes are formed from them after the
    /// helper ends.
    /// </summary>
    private void showNormalLine(Tekla.Structures.Model.Model model, Tekla.Structures.Drawing.View view,
        Tekla.Structures.Model.Part part)
    {
        if (part == null)
            return;

        Tekla.Structures.Model.Beam mbeam = part as Tekla.Structures.Model.Beam;
        if (mbeam == null) return;

        Point p1 = new Point(), p2 = new Point(), p3 = new Point()
            , p4 = new Point(), p5 = new Point(), p6 = new Point();

        Tekla.Structures.Geometry3d.CoordinateSystem cs = mbeam.GetCoordinateSystem();

        CoordinateSystem workPlaneCoordinateSystem = cs;

        SetPlane worktmp = new SetPlane(model);
        // The six points and the beam are registered with the helper before Begin. They are
        // assigned only through CopyPointPosition, which keeps the registered instances.
        worktmp.AddPoints(p1, p2, p3, p4, p5, p6);
        worktmp.AddModelObjects(mbeam);
        worktmp.Begin(workPlaneCoordinateSystem.Origin, workPlaneCoordinateSystem.AxisX, workPlaneCoordinateSystem.AxisY);

        int creationM = -1;
        // Keeps -1 when the attribute is missing, which falls to the default case and is treated
        // as TOP.
        mbeam.GetUserProperty(Constants.DrawingObjectTypesNames.CreationMethodName, ref creationM);

        DrawTools.CD_SideTypes myCD = DrawTools.CD_SideTypes.NONE;
        string symbolText = string.Empty;

        // TOP, BOTTOM, START, END and the default pass SymbolValueA to the contour scan; BACK and
        // FRONT pass SymbolValueB.
        switch (creationM)
        {
            case (int)DrawTools.CD_SideTypes.TOP:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueA;
                    myCD = DrawTools.CD_SideTypes.TOP;
                    break;
                }
            case (int)DrawTools.CD_SideTypes.BACK:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueB;
                    myCD = DrawTools.CD_SideTypes.BACK;
                    break;
                }
            case (int)DrawTools.CD_SideTypes.BOTTOM:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueA;
                    myCD = DrawTools.CD_SideTypes.BOTTOM;
                    break;
                }
            case (int)DrawTools.CD_SideTypes.START:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueA;
                    myCD = DrawTools.CD_SideTypes.START;
                    break;
                }
            case (int)DrawTools.CD_SideTypes.END:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueA;
                    myCD = DrawTools.CD_SideTypes.END;
                    break;
                }
            case (int)DrawTools.CD_SideTypes.FRONT:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueB;
                    myCD = DrawTools.CD_SideTypes.FRONT;
                    break;
                }
            default:
                {
                    symbolText = Constants.DrawingObjectTypesNames.SymbolValueA;
                    myCD = DrawTools.CD_SideTypes.TOP;
                    break;
                }
        }

        List<Point> contourPoints = new List<Point>();
        // Uses the beam and the chosen symbol text; its contour result is not used to build the
        // planes.
        GetSolidContourScan(model, mbeam, ref contourPoints, symbolText);

        GetLinesFromContourPoints(contourPoints);

        Tekla.Structures.Model.Solid s = mbeam.GetSolid();

        zTopPlane = new Tekla.Structures.Geometry3d.GeometricPlane();
        zBottomPlane = new Tekla.Structures.Geometry3d.GeometricPlane();

        switch (myCD)
        {
            // Top plane at Y max plus the offset, spanned by X and Z; bottom plane at Y min minus
            // the offset. For example, Y from -150 to 150 gives planes at 150.26 and -150.26.
            case DrawTools.CD_SideTypes.TOP:
                {
                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(0, s.MaximumPoint.Y + offsetDistance, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X + offsetDistance, p1.Y, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y, p1.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(0, s.MinimumPoint.Y - offsetDistance, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Point(p4.X + offsetDistance, p4.Y, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y, p4.Z + offsetDistance)
                        );
                    break;
                }
            // Mirror of FRONT: the top plane lies below Z min and the bottom plane above Z max,
            // both spanned by X and Y.
            case DrawTools.CD_SideTypes.BACK:
                {
                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(0, 0, s.MinimumPoint.Z - offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X + offsetDistance, p1.Y, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y + offsetDistance, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(0, 0, s.MaximumPoint.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Point(p4.X + offsetDistance, p4.Y, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y + offsetDistance, p4.Z)
                        );
                    break;
                }
            // Mirror of TOP: the top plane is placed below Y min and the bottom plane above Y max.
            case DrawTools.CD_SideTypes.BOTTOM:
                {
                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(0, s.MinimumPoint.Y - offsetDistance, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X + offsetDistance, p1.Y, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y, p1.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(0, s.MaximumPoint.Y + offsetDistance, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Point(p4.X + offsetDistance, p4.Y, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y, p4.Z + offsetDistance)
                        );
                    break;
                }
            // Planes across the beam length: top at X min minus the offset, bottom at X max plus
            // the offset, both spanned by Y and Z.
            case DrawTools.CD_SideTypes.START:
                {
                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(s.MinimumPoint.X - offsetDistance, 0, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X, p1.Y + offsetDistance, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y, p1.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(s.MaximumPoint.X + offsetDistance, 0, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Point(p4.X, p4.Y + offsetDistance, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y, p4.Z + offsetDistance)
                        );
                    break;
                }
            // Mirror of START: top beyond X max, bottom beyond X min.
            case DrawTools.CD_SideTypes.END:
                {
                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(s.MaximumPoint.X + offsetDistance, 0, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X, p1.Y + offsetDistance, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y, p1.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(s.MinimumPoint.X - offsetDistance, 0, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Vector(p4.X, p4.Y + offsetDistance, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y, p4.Z + offsetDistance)
                        );
                    break;
                }
            // Top plane at Z max plus the offset and bottom plane at Z min minus the offset, both
            // spanned by X and Y.
            case DrawTools.CD_SideTypes.FRONT:
                {
                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(0, 0, s.MaximumPoint.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X + offsetDistance, p1.Y, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y + offsetDistance, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(0, 0, s.MinimumPoint.Z - offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Point(p4.X + offsetDistance, p4.Y, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y + offsetDistance, p4.Z)
                        );
                    break;
                }
            // Same planes as TOP, used for any creation-method value not listed.
            default:
                {

                    pelnovel.Geo.CopyPointPosition(
                        p1, new Point(0, s.MaximumPoint.Y + offsetDistance, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p2, new Point(p1.X + offsetDistance, p1.Y, p1.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p3, new Point(p1.X, p1.Y, p1.Z + offsetDistance)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p4, new Point(0, s.MinimumPoint.Y - offsetDistance, 0)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p5, new Point(p4.X + offsetDistance, p4.Y, p4.Z)
                        );
                    pelnovel.Geo.CopyPointPosition(
                        p6, new Point(p4.X, p4.Y, p4.Z + offsetDistance)
                        );
                    break;
                }
        }

        worktmp.End();

        // Each plane takes p1 or p4 as its origin and the two offset points as its spanning
        // directions, read after End.
        zTopPlane = new Tekla.Structures.Geometry3d.GeometricPlane(p1, new Tekla.Structures.Geometry3d.Vector(p2 - p1), new Tekla.Structures.Geometry3d.Vector(p3 - p1));
        zBottomPlane = new Tekla.Structures.Geometry3d.GeometricPlane(p4, new Tekla.Structures.Geometry3d.Vector(p5 - p4), new Tekla.Structures.Geometry3d.Vector(p6 - p4));
    }



    /// <summary>
    /// Projects the point onto the plane and reports whether the main solid lies between the point
    /// and that projection. The start is moved 0.26 times a vector of length 0.26, a step of
    /// 0.0676, toward the plane, and any solid crossing gives true. Null input gives false.
    /// </summary>
    private bool isPointProjectablebyVectorToGeometricPlane(Tekla.Structures.Model.Beam beam, Tekla.Structures.Geometry3d.Point point, Tekla.Structures.Geometry3d.GeometricPlane zplane)
    {
        if ((beam == null) || (point == null) || (zplane == null))
            return false;

        Tekla.Structures.Geometry3d.Point projectpoint = Tekla.Structures.Geometry3d.Projection.PointToPlane(
            point, zplane);

        System.Collections.ArrayList Al = new ArrayList();

        if (projectpoint != null)
        {
            Tekla.Structures.Geometry3d.Vector newvector1 = new Tekla.Structures.Geometry3d.Vector(projectpoint - point);
            newvector1.Normalize(0.26);

            Tekla.Structures.Geometry3d.Point newStartPoint = new Tekla.Structures.Geometry3d.Point(point + (0.26 * newvector1));

            Al = (beam as Tekla.Structures.Model.Part).GetSolid().Intersect(newStartPoint, projectpoint);

            if (Al.Count > 0)
                return true;
        }

        return false;
    }



    /// <summary>
    /// Draws a segment through the point along the intersection direction, reaching 2 ×
    /// offsetDistance (0.52) each way, and checks whether it crosses the plane. Example: a point at
    /// Y 150 with direction along Y crosses a plane at Y 150.26, so this returns true. With
    /// direction along X the segment lies parallel to that plane and cannot cross it, giving false.
    /// </summary>
    private bool isPointProjectablebyVectorToGeometricPlane(Tekla.Structures.Model.Beam beam, Tekla.Structures.Geometry3d.Vector vectorwithNormal, Tekla.Structures.Geometry3d.Point point, Tekla.Structures.Geometry3d.GeometricPlane zplane)
    {
        if (beam == null || point == null || zplane == null || vectorwithNormal == null)
            return false;

        Tekla.Structures.Geometry3d.Point projectpoint = Tekla.Structures.Geometry3d.Projection.PointToPlane(
            point, zplane);

        bool isProjectable = false;

        Tekla.Structures.Geometry3d.LineSegment projLinesegment = new Tekla.Structures.Geometry3d.LineSegment();
        projLinesegment.Point1 = point + (vectorwithNormal.GetNormal() * (2 * offsetDistance));
        projLinesegment.Point2 = point - (vectorwithNormal.GetNormal() * (2 * offsetDistance));

        Tekla.Structures.Geometry3d.Point plusPointIntersection =
            Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(
            projLinesegment,
            zplane);

        // When the segment crosses the plane the result is true whether or not the solid test
        // below finds a hit. Only the crossing decides the outcome.
        if (plusPointIntersection != null)
        {
            Tekla.Structures.Geometry3d.Vector newvector1 = new Tekla.Structures.Geometry3d.Vector(plusPointIntersection - point);
            newvector1.Normalize(0.26);

            // Start point moved 0.0676 toward the crossing, since Normalize(0.26) sets the length
            // before the further 0.26 scale.
            Tekla.Structures.Geometry3d.Point newStartPoint = new Tekla.Structures.Geometry3d.Point(point + (0.26 * newvector1));

            System.Collections.ArrayList al = (beam as Tekla.Structures.Model.Part).GetSolid().Intersect(newStartPoint, projectpoint);

            if (al.Count > 0)
            {
                isProjectable = true;
            }
            else
            {
                // Hier da der solid möglicherweise komplett unterhalb der zu schneidenden Fläche liegt.
                isProjectable = true;
            }
        }

        return isProjectable;
    }




    /// <summary>
    /// Inserts one symbol at a copy of the point, so the caller's point is not moved by Trim.
    /// Returns true only when Insert succeeds.
    /// </summary>
    private bool placeSymbol_(Tekla.Structures.Drawing.View view, Tekla.Structures.Geometry3d.Point pointToPlace_parameter, bool isTopSide, int symbolListIndex)
    {
        bool bRetPlacedSym = false;

        string sSymbolName = string.Empty;

        Tekla.Structures.Geometry3d.Point symbolPoint = new Tekla.Structures.Geometry3d.Point(pointToPlace_parameter);

        Trim(ref symbolPoint);

        try
        {
            // An index past the end of the chosen list leaves the name empty. The split below then
            // has one element, the index read throws, and the catch logs an error.
            if (isTopSide)
            {
                if (symbolListIndex < CS_Defs.lstSymbolCastSide.Count)
                    sSymbolName = CS_Defs.lstSymbolCastSide[symbolListIndex];
            }
            else
            {
                if (symbolListIndex < CS_Defs.lstSymbolMoldSide.Count)
                    sSymbolName = CS_Defs.lstSymbolMoldSide[symbolListIndex];
            }

            // Setting entries hold a symbol file and a symbol index separated by '@'. For example,
            // "sym@3" gives file "sym" and index 3. A non-numeric index also throws and ends in
            // the catch.
            string[] myList = sSymbolName.Split('@');

            int mySymId = System.Convert.ToInt32(myList[1]);
            Tekla.Structures.Drawing.Symbol mySymbol = new Tekla.Structures.Drawing.Symbol(view, symbolPoint, new Tekla.Structures.Drawing.SymbolInfo(myList[0
                ], mySymId));

            mySymbol.Attributes.Height = CS_Defs.SymbolSize;

            // Fixed point placement at angle 0 with the configured height, so every symbol looks
            // the same whichever side it marks.
            mySymbol.Attributes.PreferredPlacing = Tekla.Structures.Drawing.PreferredSymbolPlacingTypes.PointPlacingType();
            mySymbol.Attributes.Angle = 0;

            bool isI = mySymbol.Insert();

            if (isI)
            {

                // The program-name tag is what lets the next DoIt run find and remove this symbol
                // before placing new ones.
                mySymbol.SetUserProperty(udaProgramName, udaProgramNameValue);
                bRetPlacedSym = true;
            }
        }
        catch
        {
            // Any failure while building or inserting the symbol is logged here; the method then
            // returns false and the remaining symbols are still processed.
            InformationLog.AddError("Something wrong with mysymbol_er", DrawTools.Core.LogItemInformationType.NOTHING);
        }

        return bRetPlacedSym;
    }

}
