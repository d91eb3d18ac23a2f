/*
 * Gathers concrete parts from the selected assemblies and then assigns the other parts of each
 * assembly to them as mount groups. CollectAssemblies runs first and fills
 * controller.CollectedParts, recursing through subassemblies so that every nested part lands in
 * its top-level AssemblyInfo. ProcessAssemblies then walks those entries and fetches each
 * assembly's parts through controller.Scanner. It climbs each part's assembly chain until a
 * double-wall first part matches, builds the mount group, and hands stoppers to
 * BuildReinforcement. Both passes set a work plane on the main part's coordinate system with
 * SetPlane Begin and End, and BeamVolumeIntersects reads that current plane.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;

using TS = Tekla.Structures.Model;
using pelnovel;
using System.Windows.Forms;
using QuavaRa;

/// <summary>
/// Holds no geometry state of its own: all collected results live in the controller's
/// CollectedParts and in the AssemblyInfo and PartInfo objects inside it.
/// </summary>
internal class ExportWorker
{
    /// <summary>
    /// Supplies CollectedParts, the Scanner, the part classification checks and
    /// ExpandAssemblyBounds used by both passes.
    /// </summary>
    private ExportController controller;

    /// <summary>
    /// Used only to show the localized warning through Invoke.
    /// </summary>
    public Form1 MainForm;

    public ExportWorker(ExportController controller, Form1 f)
    {
        this.controller = controller;
        this.MainForm = f;
    }

    /// <summary>
    /// Expects CollectedParts to be filled by CollectAssemblies; each entry gains mount groups on
    /// its concrete parts, and fetched parts that match no concrete part are counted for the
    /// warning.
    /// </summary>
    public void ProcessAssemblies()
    {
        ArrayList stoppers = new ArrayList();
        bool showStopWarning = false;
        foreach (AssemblyInfo a in controller.CollectedParts)
        {
            // The plane stays active until plane.End after BuildReinforcement, so every solid and
            // intersection query for this assembly runs in the main part's coordinate system.
            pelnovel.SetPlane plane = new pelnovel.SetPlane(Form1.model);
            plane.Begin(a.mainPart.GetCoordinateSystem());

            ArrayList fetchedParts = new ArrayList();
            controller.Scanner.CollectAssemblyParts(a.assembly, fetchedParts);
            // The counter is set before any filtering, so it counts ignored parts and stoppers
            // too.
            a.counter = a.concreteParts.Count + fetchedParts.Count;
            // Items are removed in place, so each removal is followed by j-- to keep the next item
            // at the same index.
            for (int j = 0; j < fetchedParts.Count; j++)
            {
                Part partR = (fetchedParts[j] as Part);

                if (ExportController.IgnoredClasses.Contains(partR.Class))
                {
                    fetchedParts.RemoveAt(j);
                    j--;
                    continue;
                }

                partR.GetSolid();

                if (ExportController.SelectedPartNames.Contains(partR.Class))
                {
                    // Stoppers and their reinforcements are handed to BuildReinforcement after
                    // the loop instead of becoming mount groups.
                    stoppers.Add(partR);
                    // Each stopper is followed in the list by all of its reinforcements.
                    ModelObjectEnumerator reinforcements = partR.GetReinforcements();
                    while (reinforcements.MoveNext()) stoppers.Add(reinforcements.Current);

                    fetchedParts.RemoveAt(j);
                    j--;
                    continue;
                }

                // Starts at the part's own assembly and moves one level up per pass until a match
                // is found or the top is passed.
                Assembly assemblyR = partR.GetAssembly();

                bool found = false;

                while (assemblyR != null)
                {

                    // Starts at -1 so the first increment makes it the index of the current
                    // double-wall candidate.
                    int count = -1;

                    ArrayList mainAndSecPartsR = new ArrayList();
                    ArrayList doubleWallFirstParts = new ArrayList();

                    // Read up front so the match test can tell when this is the topmost assembly.
                    Assembly nextAssemblyR = assemblyR.GetAssembly();
                    Part mainPartR = assemblyR.GetMainPart() as Part;
                    mainAndSecPartsR.Add(mainPartR);

                    mainAndSecPartsR.AddRange(assemblyR.GetSecondaries());

                    foreach(Part candidate in mainAndSecPartsR)
                    {
                        if (controller.IsDoubleWallFirstPart(candidate))
                        {
                            doubleWallFirstParts.Add(candidate);
                        }
                    }


                    foreach (Part doubleWallPart in doubleWallFirstParts)
                    {
                        count++;

                        // A candidate matches when the part's reference point lies in its bounding
                        // box or any part edge cuts its solid. At the topmost level the last
                        // candidate also matches when nothing else does: with three candidates and
                        // no hits, count reaches 2 = 3 - 1 and the third is taken.
                        if (BeamVolumeIntersects(partR, doubleWallPart) || IntersectsSolid(partR, doubleWallPart) || (nextAssemblyR == null && count == doubleWallFirstParts.Count - 1))
                        {
                            // The match counts only when IndexOf finds the candidate; otherwise
                            // the search goes on with the next candidate or level.
                            int concreteIndex = a.concreteParts.IndexOf(doubleWallPart);
                            if (concreteIndex >= 0)
                            {
                                found = true;

                                // The group is built from the fetched part's own assembly, not
                                // from assemblyR; with no secondaries it holds only the part
                                // itself.
                                Assembly assembly = partR.GetAssembly();
                                ArrayList secondaries = assembly.GetSecondaries();
                                ArrayList mainAndSecondaries = new ArrayList();
                                if (secondaries.Count > 0)
                                {
                                    TS.ModelObject assemblyMainPart = assembly.GetMainPart();
                                    if (assemblyMainPart.Identifier.ID != partR.Identifier.ID) 
                                    {
                                        mainAndSecondaries.Add(assemblyMainPart);
                                    }
                                    else
                                    {
                                        mainAndSecondaries.Add(partR);
                                    }
                                    mainAndSecondaries.AddRange(assembly.GetSecondaries());
                                }
                                else
                                {
                                    mainAndSecondaries.Add(partR);
                                }

                                // Drops parts that are already concrete parts, and secondaries of
                                // the processed assembly other than partR itself.
                                for (int h = 0; h < mainAndSecondaries.Count; h++)
                                {
                                    Part part = mainAndSecondaries[h] as Part;

                                    // Remembers the index so a removal in the first check can be
                                    // detected below.
                                    int firstH = h;
                                    foreach (PartInfo concretePart in a.concreteParts)
                                    {
                                        if (part.Identifier.ID == concretePart.part.Identifier.ID)
                                        {
                                            mainAndSecondaries.RemoveAt(h);
                                            h--;
                                        }
                                    }

                                    // When the part was removed above, it is no longer at index h
                                    // and the second check is skipped.
                                    if (firstH != h) continue;

                                    // Remove if the part is a secondary of the connectable assembly

                                    foreach (Part secondary in a.assembly.GetSecondaries())
                                    {
                                        if (part.Identifier.ID == secondary.Identifier.ID && partR.Identifier.ID != secondary.Identifier.ID)
                                        {
                                            mainAndSecondaries.RemoveAt(h);
                                            h--;
                                        }
                                    }

                                    
                                }

                                // Created by the first part left in the list; every later part and
                                // welded part widens this same group.
                                MountGroup mountGroup = null;

                                for (int j2 = 0; j2 < mainAndSecondaries.Count; j2++)
                                {
                                    Part mainOrSecondaryR = mainAndSecondaries[j2] as Part;

                                    // Passes true where CollectAssemblies passes false for
                                    // concrete parts.
                                    PartInfo mainOrSecondaryPartInfo = new PartInfo(mainOrSecondaryR.GetType(), true, mainOrSecondaryR);
                                    Solid solid = mainOrSecondaryR.GetSolid();

                                    mainOrSecondaryPartInfo.minimumPoint = solid.MinimumPoint;
                                    mainOrSecondaryPartInfo.maximumPoint = solid.MaximumPoint;
                                    // The assembly's overall box grows only when SkipUnselected is
                                    // off; the part's own box is stored either way.
                                    if (!ExportController.SkipUnselected) controller.ExpandAssemblyBounds(a, solid.MinimumPoint, solid.MaximumPoint);

                                    // Make new mount group and part info, update min and max
                                    if (j2 == 0)
                                    {
                                        // The first part's box is the group's starting box, and
                                        // the group is attached to the matched concrete part.
                                        mountGroup = new MountGroup(mainOrSecondaryPartInfo, mainOrSecondaryPartInfo.minimumPoint, mainOrSecondaryPartInfo.maximumPoint);

                                        (a.concreteParts[concreteIndex] as PartInfo).mountGroups.Add(mountGroup);
                                    }
                                    else
                                    {
                                        mountGroup.parts.Add(mainOrSecondaryPartInfo);
                                        mountGroup.SetMinMax(solid.MinimumPoint, solid.MaximumPoint);
                                    }

                                    // Parts welded to this member join the same group unless they
                                    // are already in mainAndSecondaries.
                                    ArrayList weldedParts = new ArrayList();
                                    controller.Scanner.CollectWeldedParts(mainOrSecondaryR, weldedParts);

                                    bool alreadyListed = false;
                                    foreach (Part weldedPart in weldedParts)
                                    {
                                        foreach (Part listedPart in mainAndSecondaries)
                                        {
                                            if (listedPart.Identifier.ID == weldedPart.Identifier.ID)
                                            {
                                                alreadyListed = true;
                                                break;
                                            }
                                        }

                                        // The flag is reset before continuing so the next welded
                                        // part is tested afresh.
                                        if (alreadyListed)
                                        {
                                            alreadyListed = false;
                                            continue;
                                        }

                                        mainOrSecondaryPartInfo = new PartInfo(weldedPart.GetType(), true, weldedPart);
                                        Solid weldedSolid = weldedPart.GetSolid();

                                        if (!ExportController.SkipUnselected) controller.ExpandAssemblyBounds(a, weldedSolid.MinimumPoint, weldedSolid.MaximumPoint);

                                        mainOrSecondaryPartInfo.minimumPoint = weldedSolid.MinimumPoint;
                                        mainOrSecondaryPartInfo.maximumPoint = weldedSolid.MaximumPoint;

                                        mountGroup.SetMinMax(weldedSolid.MinimumPoint, weldedSolid.MaximumPoint);

                                        mountGroup.parts.Add(mainOrSecondaryPartInfo);
                                    }
                                }

                                // Every part now in the group is removed from fetchedParts, so it
                                // is not processed again and does not count toward the warning.
                                for (int j3 = 0; j3 < mountGroup.parts.Count; j3++)
                                {
                                    for (int j4 = 0; j4 < fetchedParts.Count; j4++)
                                    {
                                        if ((mountGroup.parts[j3].part).Identifier.ID == (fetchedParts[j4] as Part).Identifier.ID)
                                        {
                                            fetchedParts.RemoveAt(j4);
                                            j4--;
                                        }
                                    }
                                }

                                // The list may have shrunk at any index, so the scan restarts;
                                // after the loop's j++ it resumes at 0.
                                j = -1;
                                break;
                            }
                        }
                    }

                    // A match ends the climb; otherwise the parent assembly is tried, and the loop
                    // ends once GetAssembly returns null.
                    if (found) break;

                        assemblyR = assemblyR.GetAssembly();
                    }

                }

            // Runs after all fetched parts are handled, while the plane is still set.
            controller.Scanner.BuildReinforcement(a, stoppers);
            plane.End();

            // Parts still in fetchedParts matched no concrete part. showStopWarning limits the
            // message to one per call, and Invoke runs it on the form's UI thread.
            if (fetchedParts.Count > 0 && !showStopWarning)
            {
                MainForm.Invoke((Action)(() => { string text = MainForm.Localization.GetText("message_fetched_unwanted_parts"); MessageBox.Show(MainForm, text); }));
                showStopWarning = true;
            }
        }
    }

    /// <summary>
    /// A top-level call (hierarchyParent null) makes one AssemblyInfo per assembly. Nested calls
    /// pass that info down so subassembly parts merge into it. The return value counts concrete
    /// parts of the infos added to CollectedParts, so nested calls always return 0.
    /// </summary>
    public int CollectAssemblies(ArrayList asses, AssemblyInfo hierarchyParent, ref bool hasTheTopInTopOfFormFace, ref bool hasFetchedTopUp)
    {
        int partCount = 0;

        foreach (Assembly a in asses)
        {
            AssemblyInfo topAInfo = null;

            Part part = (Part)a.GetMainPart();
            SetPlane plane = null;

            if (hierarchyParent == null)
            {
                topAInfo = new AssemblyInfo(a);
                topAInfo.mainPart = part;
                int topInFormFaceValue = -1;
                // If the property leaves the value at -1, FRONT is assumed and the ref flag tells
                // the caller a default was used.
                part.GetUserProperty(StringResources.LookupString(24141), ref topInFormFaceValue);
                if (topInFormFaceValue == -1)
                {
                    hasTheTopInTopOfFormFace = true;
                    topAInfo.topInFormFace = TopInFormFace.FRONT;
                }
                else topAInfo.topInFormFace = (TopInFormFace)topInFormFaceValue;


                // Only top-level calls set a plane; nested calls run inside the parent's Begin and
                // End.
                plane = new SetPlane(Form1.model);
                plane.Begin(part.GetCoordinateSystem());

                // The box starts from the main part's solid and is widened by ExpandAssemblyBounds
                // for each concrete part.
                topAInfo.minimumPoint = part.GetSolid().MinimumPoint;
                topAInfo.maximumPoint = part.GetSolid().MaximumPoint;
            }
            else
            {
                topAInfo = hierarchyParent;
            }

            ArrayList parts = new ArrayList();
            parts.Add(part);
            ArrayList subAssemblies = a.GetSubAssemblies();
            // Subassemblies are recursed before this level's parts, so their concrete parts are
            // added to the list first.
            if (subAssemblies.Count > 0) CollectAssemblies(subAssemblies, topAInfo, ref hasTheTopInTopOfFormFace, ref hasFetchedTopUp);
            parts.AddRange(a.GetSecondaries());

            foreach (Part candidate in parts)
            {
                // Parts whose class is in IgnoredClasses or ClassNames are never recorded.
                if (ExportController.IgnoredClasses.Contains(candidate.Class) || ExportController.ClassNames.Contains(candidate.Class)) continue;

                // Exact type comparison, so only these three part types qualify and any other part
                // type is skipped.
                if (candidate.GetType() == typeof(Beam) || candidate.GetType() == typeof(ContourPlate) || candidate.GetType() == typeof(PolyBeam))
                {
                    PartInfo partInfo = new PartInfo(candidate.GetType(), false, candidate);

                    // Parts for which ShouldIncludePart returns false are the ones kept as
                    // concrete parts.
                    if (!controller.ShouldIncludePart(candidate))
                    {
                        if (controller.IsDoubleWallFirstPart(candidate)) hasFetchedTopUp = true;
                        partInfo.minimumPoint = partInfo.part.GetSolid().MinimumPoint;
                        partInfo.maximumPoint = partInfo.part.GetSolid().MaximumPoint;
                        controller.ExpandAssemblyBounds(topAInfo, partInfo.minimumPoint, partInfo.maximumPoint);

                        int productTypeInt = -1;
                        // A missing property leaves -1, which is still cast to the enum.
                        candidate.GetUserProperty(StringResources.LookupString(24155), ref productTypeInt);

                        partInfo.productType = (ProductTypeEnum)productTypeInt;
                        // Each concrete part overwrites typeString, so the last one examined
                        // decides it.
                        if (partInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST || partInfo.productType == ProductTypeEnum.DOUBLE_WALL_2ND)
                        {
                            topAInfo.typeString = Dictionaries.productTypeStrings[partInfo.productType];
                        }
                        else
                        {
                            topAInfo.typeString = Dictionaries.productTypeStrings[ProductTypeEnum.ELEMENT_ROOF_SLAB];
                        }

                        topAInfo.concreteParts.Add(partInfo);
                        topAInfo.slabs.Add(new SlabInfo(partInfo));
                    }
                }
            }

            // Top-level calls end their plane in both branches; an info with no concrete parts is
            // dropped.
            if (hierarchyParent == null && topAInfo.concreteParts.Count > 0)
            {
                // The plane is ended here when the info is kept, and in the branch below otherwise.
                plane.End();

                partCount += topAInfo.concreteParts.Count;

                controller.CollectedParts.Add(topAInfo);
            }
            else if (hierarchyParent == null)
            {
                plane.End();
            }
        }

        return partCount;
    }

    /// <summary>
    /// Sorts the given objects into straight items (girderRebars) and bent or polygonal ones
    /// (girderProfiles). Anything that is not a SingleRebar or PolyBeam is read as a Beam by its
    /// start and end points.
    /// </summary>
    public void CollectRebarInfo(ArrayList parts, ArrayList girderRebars, ArrayList girderProfiles)
    {
        foreach (ModelObject modelObject in parts)
        {
            if (modelObject.GetType() == typeof(SingleRebar))
            {
                // Only the first geometry of the rebar is used; having any bending radius makes it
                // a profile.
                ArrayList rebarGeometries = (modelObject as SingleRebar).GetRebarGeometries(false);
                RebarGeometry geometry = rebarGeometries[0] as RebarGeometry;
                if (geometry.BendingRadiuses.Count > 0) girderProfiles.Add(new GirderRebarInfo(modelObject, geometry.Shape.Points, false));
                else girderRebars.Add(new GirderRebarInfo(modelObject, geometry.Shape.Points, true));
            }
            else if (modelObject.GetType() == typeof(PolyBeam)) girderProfiles.Add(new GirderRebarInfo(modelObject, (modelObject as PolyBeam).Contour.ContourPoints, false));
            else
            {
                ArrayList points = new ArrayList();
                points.Add((modelObject as Beam).StartPoint);
                points.Add((modelObject as Beam).EndPoint);
                girderRebars.Add(new GirderRebarInfo(modelObject, points, true));
            }
        }
    }

    /// <summary>
    /// Builds closed outlines of part1 and tests each edge against part2's solid. For a part type
    /// other than the three handled, the outline list stays empty and the result is false.
    /// </summary>
    public bool IntersectsSolid(Part part1, Part part2)
    {
        bool intersects = false;
        List<List<Point>> p1LineSegments = new List<List<Point>>();

        Type type = part1.GetType();
        if (type == typeof(Beam))
        {
            Beam beam = part1 as Beam;
            // Beam outlines come from the beam's face points with cuts, possibly several lists.
            p1LineSegments = Intersect.GetPartFacesPointsWithCuts(beam);
        }
        else if (type == typeof(ContourPlate))
        {
            ContourPlate plate = part1 as ContourPlate;
            List<Point> points = new List<Point>();
            foreach (Point p in plate.Contour.ContourPoints) points.Add(p);
            p1LineSegments.Add(points);
        }
        else if (type == typeof(PolyBeam))
        {
            PolyBeam polyBeam = part1 as PolyBeam;
            List<Point> points = new List<Point>();
            foreach (Point p in polyBeam.Contour.ContourPoints) points.Add(p);
            p1LineSegments.Add(points);
        }

        Solid otherSolid = part2.GetSolid();

        foreach (List<Point> outline in p1LineSegments)
        {
            int count = outline.Count;
            for (int j = 0; j < count; j++)
            {
                // The modulo closes the outline: for four points the edges are 0-1, 1-2, 2-3 and
                // 3-0.
                LineSegment segment = new LineSegment(outline[j], outline[(j + 1) % count]);
                var intersections = otherSolid.Intersect(segment);
                // The result is true if any edge of any outline hits the solid.
                if (intersections.Count > 0) intersects = true;
            }
        }

        return intersects;
    }
    /// <summary>
    /// Reads part1's reference point from three report properties and tests whether it lies in the
    /// axis-aligned box of part2's solid.
    /// </summary>
    private bool BeamVolumeIntersects(Part part1, Part part2)
    {
        double refx = 0, refy = 0, refz = 0;
        Solid solid = part2.GetSolid();

        part1.GetReportProperty(StringResources.LookupString(24491), ref refx);
        part1.GetReportProperty(StringResources.LookupString(24481), ref refy);
        part1.GetReportProperty(StringResources.LookupString(24487), ref refz);

        // The point is converted with TransformationMatrixToLocal, so it is treated as global and
        // compared in the current plane set by ProcessAssemblies.
        TransformationPlane tp = Form1.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        Matrix toLocal = tp.TransformationMatrixToLocal;

        Point referencePoint = new Point(refx, refy, refz);
        Point localPoint = toLocal.Transform(referencePoint);

        return Geo.IsPointInsideBoundingBox(localPoint, solid.MinimumPoint, solid.MaximumPoint);
    }
}
