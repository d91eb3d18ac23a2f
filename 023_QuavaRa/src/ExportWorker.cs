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
/// Walks collected assemblies and attaches their embeds and fittings to concrete parts as mount
/// groups, setting aside stopper parts.
/// </summary>
internal class ExportWorker
{
    private ExportController w;

    public Form1 MainForm;

    public ExportWorker(ExportController w, Form1 f)
    {
        this.w = w;
        this.MainForm = f;
    }

    /// <summary>
    /// For each collected assembly, distributes its fetched parts into mount groups; parts still
    /// unassigned at the end trigger a single warning per run.
    /// </summary>
    public void ProcessAssemblies()
    {
        ArrayList stoppers = new ArrayList();
        bool showStopWarning = false;
        foreach (AssemblyInfo a in w.CollectedParts)
        {
            // All geometry below is read in the main part's coordinate system, so the plane must
            // stay active until End after children are handled.
            pelnovel.SetPlane p = new pelnovel.SetPlane(Form1.model);
            p.Begin(a.mainPart.GetCoordinateSystem());

            ArrayList fetchedParts = new ArrayList();
            w.Scanner.CollectAssemblyParts(a.assembly, fetchedParts);
            // Counts every fetched part, including those later removed as ignored or stoppers.
            a.counter = a.concreteParts.Count + fetchedParts.Count;
            for (int j = 0; j < fetchedParts.Count; j++)
            {
                Part partR = (fetchedParts[j] as Part);

                if (ExportController.IgnoredClasses.Contains(partR.Class))
                {
                    // Removing while iterating forward requires stepping the index back so the
                    // next element is not skipped.
                    fetchedParts.RemoveAt(j);
                    j--;
                    continue;
                }

                // Solid is fetched and discarded here; only the call itself is kept.
                partR.GetSolid();

                if (ExportController.SelectedPartNames.Contains(partR.Class))
                {
                    // Stoppers and their reinforcements are handed to BuildReinforcement after
                    // the loop instead of becoming mount groups.
                    stoppers.Add(partR);
                    ModelObjectEnumerator rebarE = partR.GetReinforcements();
                    while (rebarE.MoveNext()) stoppers.Add(rebarE.Current);

                    fetchedParts.RemoveAt(j);
                    j--;
                    continue;
                }

                Assembly assemblyR = partR.GetAssembly();

                bool found = false;

                // Climbs the assembly hierarchy until a concrete part claims this part or the top
                // is passed.
                while (assemblyR != null)
                {

                    int count = -1;

                    ArrayList mainAndSecPartsR = new ArrayList();
                    ArrayList newasses = new ArrayList();

                    Assembly nextAssemblyR = assemblyR.GetAssembly();
                    Part mmained = assemblyR.GetMainPart() as Part;
                    mainAndSecPartsR.Add(mmained);

                    mainAndSecPartsR.AddRange(assemblyR.GetSecondaries());

                    foreach(Part gg in mainAndSecPartsR)
                    {
                        if (w.IsDoubleWallFirstPart(gg))
                        {
                            newasses.Add(gg);
                        }
                    }


                    foreach (Part p2 in newasses)
                    {
                        count++;

                        // At the topmost assembly the last double wall first part is taken even
                        // without geometric contact, so nothing there stays unassigned.
                        if (BeamVolumeIntersects(partR, p2) || IntersectsSolid(partR, p2) || (nextAssemblyR == null && count == newasses.Count - 1))
                        {
                            // Only candidates that are concrete parts of this assembly can own the
                            // mount group.
                            int assComp = a.concreteParts.IndexOf(p2);
                            if (assComp >= 0)
                            {
                                found = true;

                                Assembly assr = partR.GetAssembly();
                                ArrayList subs = assr.GetSecondaries();
                                ArrayList mainAndSecondaries = new ArrayList();
                                if (subs.Count > 0)
                                {
                                    TS.ModelObject obj = assr.GetMainPart();
                                    // Keeps the assembly's main part unless it is this part, which
                                    // is added either way.
                                    if (obj.Identifier.ID != partR.Identifier.ID) 
                                    {
                                        mainAndSecondaries.Add(obj);
                                    }
                                    else
                                    {
                                        mainAndSecondaries.Add(partR);
                                    }
                                    mainAndSecondaries.AddRange(assr.GetSecondaries());
                                }
                                else
                                {
                                    mainAndSecondaries.Add(partR);
                                }

                                for (int h = 0; h < mainAndSecondaries.Count; h++)
                                {
                                    Part f = mainAndSecondaries[h] as Part;

                                    int firstH = h;
                                    foreach (PartInfo f3 in a.concreteParts)
                                    {
                                        if (f.Identifier.ID == f3.part.Identifier.ID)
                                        {
                                            // Concrete parts are never placed in a mount group.
                                            mainAndSecondaries.RemoveAt(h);
                                            h--;
                                        }
                                    }

                                    // When the part was removed above, f is no longer at index h
                                    // and the second check is skipped.
                                    if (firstH != h) continue;

                                    // Remove if the part is a secondary of the connectable assembly

                                    foreach (Part f4 in a.assembly.GetSecondaries())
                                    {
                                        // Secondaries of the assembly being exported are dropped,
                                        // except the part that triggered this search.
                                        if (f.Identifier.ID == f4.Identifier.ID && partR.Identifier.ID != f4.Identifier.ID)
                                        {
                                            mainAndSecondaries.RemoveAt(h);
                                            h--;
                                        }
                                    }

                                    
                                }

                                MountGroup mg = null;

                                // The first surviving part founds the mount group; later ones and
                                // all recursive children are added to it with its bounds widened.
                                for (int j2 = 0; j2 < mainAndSecondaries.Count; j2++)
                                {
                                    Part mainOrSecondaryR = mainAndSecondaries[j2] as Part;

                                    PartInfo mainOrSecondaryPartInfo = new PartInfo(mainOrSecondaryR.GetType(), true, mainOrSecondaryR);
                                    Solid s = mainOrSecondaryR.GetSolid();

                                    mainOrSecondaryPartInfo.minimumPoint = s.MinimumPoint;
                                    mainOrSecondaryPartInfo.maximumPoint = s.MaximumPoint;
                                    if (!ExportController.SkipUnselected) w.ExpandAssemblyBounds(a, s.MinimumPoint, s.MaximumPoint);

                                    // Make new mount group and part info, update min and max
                                    if (j2 == 0)
                                    {
                                        mg = new MountGroup(mainOrSecondaryPartInfo, mainOrSecondaryPartInfo.minimumPoint, mainOrSecondaryPartInfo.maximumPoint);

                                        (a.concreteParts[assComp] as PartInfo).mountGroups.Add(mg);
                                    }
                                    else
                                    {
                                        mg.parts.Add(mainOrSecondaryPartInfo);
                                        mg.SetMinMax(s.MinimumPoint, s.MaximumPoint);
                                    }

                                    ArrayList con2 = new ArrayList();
                                    w.Scanner.CollectWeldedParts(mainOrSecondaryR, con2);

                                    bool ccc = false;
                                    foreach (Part c2 in con2)
                                    {
                                        foreach (Part h2 in mainAndSecondaries)
                                        {
                                            // Children already listed as main or secondary parts
                                            // are skipped so they are not added twice.
                                            if (h2.Identifier.ID == c2.Identifier.ID)
                                            {
                                                ccc = true;
                                                break;
                                            }
                                        }

                                        if (ccc)
                                        {
                                            ccc = false;
                                            continue;
                                        }

                                        mainOrSecondaryPartInfo = new PartInfo(c2.GetType(), true, c2);
                                        Solid s2 = c2.GetSolid();

                                        if (!ExportController.SkipUnselected) w.ExpandAssemblyBounds(a, s2.MinimumPoint, s2.MaximumPoint);

                                        mainOrSecondaryPartInfo.minimumPoint = s2.MinimumPoint;
                                        mainOrSecondaryPartInfo.maximumPoint = s2.MaximumPoint;

                                        mg.SetMinMax(s2.MinimumPoint, s2.MaximumPoint);

                                        mg.parts.Add(mainOrSecondaryPartInfo);
                                    }
                                }

                                // Everything now in the group is removed from the pending list so
                                // it is not assigned again.
                                for (int j3 = 0; j3 < mg.parts.Count; j3++)
                                {
                                    for (int j4 = 0; j4 < fetchedParts.Count; j4++)
                                    {
                                        if ((mg.parts[j3].part).Identifier.ID == (fetchedParts[j4] as Part).Identifier.ID)
                                        {
                                            fetchedParts.RemoveAt(j4);
                                            j4--;
                                        }
                                    }
                                }

                                // Restarts the scan from the first part, because removals may have
                                // shifted any index; the loop increment brings j to 0.
                                j = -1;
                                break;
                            }
                        }
                    }

                    if (found) break;

                        assemblyR = assemblyR.GetAssembly();
                    }

                }

            // Runs after all mount groups are built and before the plane is restored.
            w.Scanner.BuildReinforcement(a, stoppers);
            p.End();

            if (fetchedParts.Count > 0 && !showStopWarning)
            {
                MainForm.Invoke((Action)(() => { string text = MainForm.Localization.GetText("message_fetched_unwanted_parts"); MessageBox.Show(MainForm, text); }));
                showStopWarning = true;
            }
        }
    }

    /// <summary>
    /// Recursively gathers concrete parts; sub-assemblies add to the top-level info and only
    /// top-level infos with concrete parts are stored. Returns the count from this call level only,
    /// since nested calls' results are not summed.
    /// </summary>
    public int CollectAssemblies(ArrayList asses, AssemblyInfo hierarchyParent, ref bool hasTheTopInTopOfFormFace, ref bool hasFetchedTopUp)
    {
        int partCount = 0;

        foreach (Assembly a in asses)
        {
            AssemblyInfo topAInfo = null;

            Part part = (Part)a.GetMainPart();
            SetPlane p = null;

            if (hierarchyParent == null)
            {
                topAInfo = new AssemblyInfo(a);
                topAInfo.mainPart = part;
                int tff = -1;
                // -1 stays when the property is missing, which flags the top-in-form-face as a
                // default FRONT.
                part.GetUserProperty(StringResources.LookupString(24141), ref tff);
                if (tff == -1)
                {
                    hasTheTopInTopOfFormFace = true;
                    topAInfo.topInFormFace = TopInFormFace.FRONT;
                }
                else topAInfo.topInFormFace = (TopInFormFace)tff;


                // Bounds and all child geometry are taken in the top main part's local system.
                p = new SetPlane(Form1.model);
                p.Begin(part.GetCoordinateSystem());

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
            // Sub-assemblies are collected before this assembly's own parts, so their concrete
            // parts come first in the list.
            if (subAssemblies.Count > 0) CollectAssemblies(subAssemblies, topAInfo, ref hasTheTopInTopOfFormFace, ref hasFetchedTopUp);
            parts.AddRange(a.GetSecondaries());

            foreach (Part p2 in parts)
            {
                if (ExportController.IgnoredClasses.Contains(p2.Class) || ExportController.ClassNames.Contains(p2.Class)) continue;

                // Only beams, contour plates and poly beams can be concrete parts.
                if (p2.GetType() == typeof(Beam) || p2.GetType() == typeof(ContourPlate) || p2.GetType() == typeof(PolyBeam))
                {
                    PartInfo pi = new PartInfo(p2.GetType(), false, p2);

                    // A part that ShouldIncludePart rejects is, oddly by name, the one recorded as
                    // concrete.
                    if (!w.ShouldIncludePart(p2))
                    {
                        if (w.IsDoubleWallFirstPart(p2)) hasFetchedTopUp = true;
                        pi.minimumPoint = pi.part.GetSolid().MinimumPoint;
                        pi.maximumPoint = pi.part.GetSolid().MaximumPoint;
                        w.ExpandAssemblyBounds(topAInfo, pi.minimumPoint, pi.maximumPoint);

                        int productTypeInt = -1;
                        p2.GetUserProperty(StringResources.LookupString(24155), ref productTypeInt);

                        // A missing property leaves -1, which is not a double wall type and so
                        // selects the roof slab string.
                        pi.productType = (ProductTypeEnum)productTypeInt;
                        if (pi.productType == ProductTypeEnum.DOUBLE_WALL_1ST || pi.productType == ProductTypeEnum.DOUBLE_WALL_2ND)
                        {
                            topAInfo.typeString = Dictionaries.productTypeStrings[pi.productType];
                        }
                        else
                        {
                            topAInfo.typeString = Dictionaries.productTypeStrings[ProductTypeEnum.ELEMENT_ROOF_SLAB];
                        }

                        topAInfo.concreteParts.Add(pi);
                        topAInfo.slabs.Add(new SlabInfo(pi));
                    }
                }
            }

            if (hierarchyParent == null && topAInfo.concreteParts.Count > 0)
            {
                // The plane is ended here when the info is kept, and in the branch below otherwise.
                p.End();

                partCount += topAInfo.concreteParts.Count;

                w.CollectedParts.Add(topAInfo);
            }
            else if (hierarchyParent == null)
            {
                p.End();
            }
        }

        return partCount;
    }

    /// <summary>
    /// Splits reinforcement into straight rebars and bent or polyline profiles; anything neither a
    /// single rebar nor a poly beam is treated as a Beam.
    /// </summary>
    public void CollectRebarInfo(ArrayList parts, ArrayList girderRebars, ArrayList girderProfiles)
    {
        foreach (ModelObject p in parts)
        {
            if (p.GetType() == typeof(SingleRebar))
            {
                ArrayList rebarGeometries = (p as SingleRebar).GetRebarGeometries(false);
                // Only the first geometry is used; an empty list throws here.
                RebarGeometry r = rebarGeometries[0] as RebarGeometry;
                // Any bending radius marks the rebar as a profile.
                if (r.BendingRadiuses.Count > 0) girderProfiles.Add(new GirderRebarInfo(p, r.Shape.Points, false));
                else girderRebars.Add(new GirderRebarInfo(p, r.Shape.Points, true));
            }
            else if (p.GetType() == typeof(PolyBeam)) girderProfiles.Add(new GirderRebarInfo(p, (p as PolyBeam).Contour.ContourPoints, false));
            else
            {
                ArrayList points = new ArrayList();
                points.Add((p as Beam).StartPoint);
                points.Add((p as Beam).EndPoint);
                girderRebars.Add(new GirderRebarInfo(p, points, true));
            }
        }
    }

    /// <summary>
    /// Tests every closed edge of part1's outline or faces against part2's solid; other part types
    /// yield no edges and return false.
    /// </summary>
    public bool IntersectsSolid(Part part1, Part part2)
    {
        bool intersects = false;
        List<List<Point>> p1LineSegments = new List<List<Point>>();

        Type type = part1.GetType();
        if (type == typeof(Beam))
        {
            Beam b = part1 as Beam;
            p1LineSegments = Intersect.GetPartFacesPointsWithCuts(b);
        }
        else if (type == typeof(ContourPlate))
        {
            ContourPlate cp = part1 as ContourPlate;
            List<Point> points = new List<Point>();
            foreach (Point p in cp.Contour.ContourPoints) points.Add(p);
            p1LineSegments.Add(points);
        }
        else if (type == typeof(PolyBeam))
        {
            PolyBeam pb = part1 as PolyBeam;
            List<Point> points = new List<Point>();
            foreach (Point p in pb.Contour.ContourPoints) points.Add(p);
            p1LineSegments.Add(points);
        }

        Solid p2 = part2.GetSolid();

        foreach (List<Point> segs in p1LineSegments)
        {
            int count = segs.Count;
            for (int j = 0; j < count; j++)
            {
                // The modulo closes each polygon by joining the last point back to the first.
                LineSegment segment = new LineSegment(segs[j], segs[(j + 1) % count]);
                var intersections = p2.Intersect(segment);
                if (intersections.Count > 0) intersects = true;
            }
        }

        return intersects;
    }
    /// <summary>
    /// Checks whether part1's reference point, converted from global to the current plane, lies in
    /// part2's bounding box; needs the caller's plane to be active.
    /// </summary>
    private bool BeamVolumeIntersects(Part part1, Part part2)
    {
        double refx = 0, refy = 0, refz = 0;
        Solid solid = part2.GetSolid();

        part1.GetReportProperty(StringResources.LookupString(24491), ref refx);
        part1.GetReportProperty(StringResources.LookupString(24481), ref refy);
        part1.GetReportProperty(StringResources.LookupString(24487), ref refz);

        // Reads the current plane so the point matches the local solid bounds.
        TransformationPlane tp = Form1.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        Matrix m = tp.TransformationMatrixToLocal;

        Point p = new Point(refx, refy, refz);
        Point p2 = m.Transform(p);

        return Geo.IsPointInsideBoundingBox(p2, solid.MinimumPoint, solid.MaximumPoint);
    }
}
