/*
 * Finds where the ends of reinforcing bars in a Tekla Structures model overlap other bars, and
 * writes the results onto the bars as user properties. The selected parts or assemblies are turned
 * into lists of parts. Each reinforcement in those parts gets a RebarGeometry in global
 * coordinates. Every unordered pair of geometries is then compared in the first bar's part
 * coordinates, once for each view type in CoordinateSystemTypes. Overlaps found at a bar's start
 * or end are recorded on that bar. Finally all bars are reset, the marks and hook attributes are
 * written, and the model is committed. The hook values and orientation set on the instance
 * beforehand apply to every marking call, and ActuallCoordSystemType is rewritten during each
 * pass.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Globalization;
using System.Collections;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Datatype;
using Tekla.Structures;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Operation = Tekla.Structures.Model.Operations.Operation;
using TeklaStructuresModel = Tekla.Structures.Model;

namespace CS_Mark_Overlapped_Rebars_ML040
{
    /// <summary>
    /// Settings made through the setters stay on the instance and apply to every later marking
    /// call. partsList and mainPartsAssembledRebarsList are cleared and rebuilt by the public
    /// marking methods, so a second call does not see the first call's selection.
    /// </summary>
    public class MarkOverlappedRebars
    {
        private List<TeklaStructuresModel.Reinforcement> selectedReinforcements;
        private List<RebarGeometry> rebarGeometryList;
        /// <summary>
        /// Holds one entry per distinct top-level main part, rebuilt by
        /// MarkRebarsOnSelectedObjectInAssemblies and checked by
        /// IsMainPartInMainPartAssembledRebarList to avoid processing an assembly twice.
        /// </summary>
        private List<MainPartAssembledRebars> mainPartsAssembledRebarsList;
        /// <summary>
        /// Parts with at least one reinforcement, rebuilt by MarkRebarsOnSelectedObject before it
        /// hands them to MarkAllRebarsInParts.
        /// </summary>
        private List<Part> partsList;
        /// <summary>
        /// The view currently being processed: MarkAllRebarsInParts writes it for each view and
        /// SetProjectionCoordinateSystem reads it, so it must be set before a projection is made.
        /// </summary>
        private CoordinateSystemTypes actualCoordSystemType;
        /// <summary>
        /// Hook length, height and angle stay at 0.0 until the string setters below are used, and
        /// those values are then written into every marked bar.
        /// </summary>
        private double hookLength;
        private double hookHeight;
        private double hookAngle;
        /// <summary>
        /// Set to 0.0 in the constructor and not changed afterwards, so in Math.Max it works as a
        /// lower bound of zero on the stored overlap distance.
        /// </summary>
        private double distForAlignedSingleRebars;
        private Model myModel;
        /// <summary>
        /// Culture used to parse the hook setters' strings; en-GB makes '.' the decimal separator
        /// whatever the machine's regional settings are.
        /// </summary>
        private CultureInfo countrySettings;
        private HookOrientationTypes hookOrientationType;

        /// <summary>
        /// The Model connection is not checked here; the public marking methods check it before
        /// they touch the selection.
        /// </summary>
        public MarkOverlappedRebars()
        {
            myModel = new Model();
            selectedReinforcements = new List<TeklaStructuresModel.Reinforcement>();
            rebarGeometryList = new List<RebarGeometry>();
            mainPartsAssembledRebarsList = new List<MainPartAssembledRebars>();
            partsList = new List<Part>();
            SetEnglishCountrySettings();
            distForAlignedSingleRebars = 0.0;
        }
        /// <summary>
        /// Write-only. Parses the text with the en-GB culture and falls back to 100.0 when the text
        /// cannot be converted.
        /// </summary>
        public string HookLength
        {        
            set
            {
                try
                {
                    hookLength = Convert.ToDouble(value, countrySettings);
                }
                catch
                {
                    // An unparsable length makes GetHookLengthsAtStartString and
                    // GetHookLenghtsAtEndString work with 100.0.
                    hookLength = 100.0;
                }
            }
        }
        /// <summary>
        /// Write-only. The hook height parsed here is written by SetHookParametersToRebar onto
        /// every bar that gets a hook; an unparsable value becomes 40.0.
        /// </summary>
        public string HookHeight
        {           
            set
            {
                try
                {
                    hookHeight = Convert.ToDouble(value, countrySettings);
                }
                catch
                {
                    hookHeight = 40.0;
                }
            }
        }
        /// <summary>
        /// Write-only. The hook angle is written by SetHookParametersToRebar in the same way as the
        /// height; an unparsable value becomes 45.0.
        /// </summary>
        public string HookAngle
        {
            set
            {
                try
                {
                    hookAngle = Convert.ToDouble(value, countrySettings);
                }
                catch
                {
                    hookAngle = 45.0;
                }

            }
        }
        /// <summary>
        /// RecalculateRebarsToGlobalCoords copies this value into each new RebarGeometry, so it
        /// must be set before a marking call starts; later changes do not reach geometries already
        /// built.
        /// </summary>
        public HookOrientationTypes HookOrientationType
        {
            get
            {
                return hookOrientationType;
            }
            set
            {
                hookOrientationType = value;
            }
        }
        /// <summary>
        /// MarkAllRebarsInParts overwrites this for each view it visits. A value set by a caller is
        /// therefore replaced as soon as at least one pair of bars is compared.
        /// </summary>
        public CoordinateSystemTypes ActuallCoordSystemType
        {
            get
            {
                return actualCoordSystemType;
            }
            set
            {
                actualCoordSystemType = value;
            }
        }
        /// <summary>
        /// Marks bars of the parts that are selected in the model. A selected part counts only if
        /// it has reinforcements. A selected assembly adds every reinforced part found in its main
        /// part's assembly tree. All collected parts are then marked together in one pass, so bars
        /// from different selected objects are compared with each other.
        /// </summary>
        public void MarkRebarsOnSelectedObject() 
        {
            // Without a connection to a running model nothing is read or written and nothing is
            // committed.
            if (myModel.GetConnectionStatus() == false)
                return;
            partsList.Clear();
            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            ModelObjectEnumerator modelObjectEnum = selector.GetSelectedObjects();
            modelObjectEnum.SelectInstances = false;
            while (modelObjectEnum.MoveNext())
            {
                ModelObject modelObject = modelObjectEnum.Current;
                if (modelObject as Part != null)
                {
                    Part part = modelObject as Part;
                    if (part != null)
                    {
                        // Select reads the part's current data from the model before its
                        // reinforcements are queried.
                        part.Select();
                        ModelObjectEnumerator rebarsEnum = part.GetReinforcements();
                        // Parts without reinforcement are left out here, which can leave partsList
                        // empty; MarkAllRebarsInParts then shows the message and returns false.
                        if (rebarsEnum.GetSize() > 0)
                            partsList.Add(part);
                    }
                }
                if (modelObject as Assembly != null)
                {
                    Tekla.Structures.Model.Assembly assembly = modelObject as Assembly;
                    if (assembly != null)
                    {
                        assembly.Select();
                        ModelObject mainPart = assembly.GetMainPart();
                        List<Part> parts = new List<Part>();
                        // GetPartsInAssebmlyFromPart appends parts from the main part's whole
                        // assembly tree, sub-assemblies included, into the fresh list.
                        GetPartsInAssebmlyFromPart(mainPart as Part, ref parts);
                        foreach (Part part in parts)
                        {
                            ModelObjectEnumerator rebarsEnum = part.GetReinforcements();
                            if (rebarsEnum.GetSize() > 0)
                            {
                                // The duplicate test applies only to parts reached through an
                                // assembly, and it relies on List.Contains, that is, on how Part
                                // compares for equality.
                                if (!partsList.Contains(part))
                                    partsList.Add(part);
                            }
                        }
                    }
                }
            }
            // A false result means no bar geometry was found, so the commit is skipped.
            if (MarkAllRebarsInParts(partsList) == false)
                return;
            // Commits only after all user properties have been written, so the model sees the
            // reset and the new marks together.
            myModel.CommitChanges();
        }
        /// <summary>
        /// Marks bars assembly by assembly. Each selected part is lifted to its top-level assembly,
        /// each distinct assembly is collected once, and each assembly's parts are marked in a
        /// separate pass. Bars in different assemblies are therefore never compared with each
        /// other.
        /// </summary>
        public void MarkRebarsOnSelectedObjectInAssemblies()
        {
            if (myModel.GetConnectionStatus() == false)
                return;
            mainPartsAssembledRebarsList.Clear();
            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            ModelObjectEnumerator modelObjectEnum = selector.GetSelectedObjects();
            modelObjectEnum.SelectInstances = false;
            // An empty selection shows the localized message and returns before any list is built.
            if (modelObjectEnum.GetSize() == 0)
            {
                MessageBox.Show(LocalizeForm.Localization.GetText("KeineArmiermittelInAuswahlGefunden"));
                return;
            }
            while (modelObjectEnum.MoveNext())
            {
                ModelObject modelObject = modelObjectEnum.Current;
                Tekla.Structures.Model.Assembly assembly = null;
                if (modelObject as Part != null)
                {
                    Part elemPart = modelObject as Part;
                    // A selected part stands for its outermost assembly, found by climbing parent
                    // assemblies in GetMainAssembly.
                    assembly = GetMainAssembly(elemPart.GetAssembly());
                }
                if (modelObject as Assembly != null)
                {
                    assembly = modelObject as Assembly;
                }
                if (assembly != null)
                {
                    assembly.Select();
                    ModelObject moMainPart = assembly.GetMainPart();
                    Part mainPart = moMainPart as Part;
                    if (mainPart != null)
                    {
                        // Selecting two parts of the same assembly, or the assembly and one of its
                        // parts, still produces a single entry, because entries are matched by the
                        // main part's Identifier.
                        if (!IsMainPartInMainPartAssembledRebarList(mainPart))
                        {
                            List<Reinforcement> rebarsInAssembly = new List<Reinforcement>();
                            List<Part> partsInAssembly = new List<Part>();
                            // All parts of the assembly tree are taken, including parts without
                            // reinforcement; they simply contribute no geometry later.
                            GetPartsInAssebmlyFromPart(mainPart, ref partsInAssembly);
                            MainPartAssembledRebars mainPassRebars = new MainPartAssembledRebars();
                            mainPassRebars.mainPart = mainPart;
                            mainPassRebars.parts = partsInAssembly;
                            mainPartsAssembledRebarsList.Add(mainPassRebars);
                        }
                    }
                }

            }
            // Becomes true if any assembly yields at least one bar geometry; only then is the
            // model committed.
            bool wereRebarsMarked = false;
            foreach (MainPartAssembledRebars mpar in mainPartsAssembledRebarsList)
            {
                // The non-short-circuit |= makes sure MarkAllRebarsInParts runs for every
                // assembly, even after an earlier one has already returned true.
                wereRebarsMarked |= MarkAllRebarsInParts(mpar.parts);
            }
            if (wereRebarsMarked == false)
                return;
            myModel.CommitChanges();
        }
        /// <summary>
        /// Returns true when any stored entry's main part has the same Identifier as partToCheck. A
        /// null argument gives false, and entries without a main part are skipped.
        /// </summary>
        private bool IsMainPartInMainPartAssembledRebarList(Part partToCheck)
        {
            bool isInList = false;
            if (partToCheck == null)
                return isInList;
            foreach (MainPartAssembledRebars mpar in mainPartsAssembledRebarsList)
            {
                Part mainPart = mpar.mainPart;
                if (mainPart == null)
                    continue;
                if (mpar.mainPart.Identifier.Equals(partToCheck.Identifier))
                {
                    isInList = true;
                    continue;
                }

            }
            return isInList;
        }
        /// <summary>
        /// Follows parent assemblies recursively until one has no parent. Example: a part in
        /// sub-assembly B, which sits inside assembly A, gives B here and then A, which is
        /// returned. The loop body returns on its first pass, so it acts as an if.
        /// </summary>
        private Assembly GetMainAssembly(Assembly baseAssembly)
        {
            Assembly helpAssemblyNextLevel = baseAssembly.GetAssembly();

            while (helpAssemblyNextLevel != null)
            {
                return GetMainAssembly(helpAssemblyNextLevel);
            }

            return baseAssembly;
        }
        /// <summary>
        /// Appends the reinforcements of every part in the assembly tree of startPit's assembly to
        /// reinforcementList, in the depth-first order produced by FetchComponentInAssembly. A null
        /// start leaves the list unchanged.
        /// </summary>
        private void GetRebarsInAssebmlyFromPart(Part startPit, ref List<Reinforcement> reinforcementList)
        {
            Part part = startPit;
            if (part != null)
            {
                Tekla.Structures.Model.Assembly assembly = startPit.GetAssembly();
                // Select refreshes the assembly from the model before its main part, secondaries
                // and sub-assemblies are read.
                assembly.Select();
                List<ModelObject> lstRebarContainingModelObjects = new List<ModelObject>();
                FetchComponentInAssembly(assembly, ref lstRebarContainingModelObjects);

                foreach (ModelObject modelObject in lstRebarContainingModelObjects)
                {
                    Part iteratePart = modelObject as Part;
                    if (iteratePart != null)
                    {
                        ModelObjectEnumerator rebarsEnum = iteratePart.GetReinforcements();
                        rebarsEnum.SelectInstances = false;
                        while (rebarsEnum.MoveNext())
                        {
                            reinforcementList.Add(rebarsEnum.Current as Reinforcement);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends every part in the assembly tree of startPit's assembly to partList, without
        /// clearing it first, so entries already in the list stay. A null start leaves the list
        /// unchanged.
        /// </summary>
        private void GetPartsInAssebmlyFromPart(Part startPit, ref List<Part> partList)
        {
            Part part = startPit;
            if (part != null)
            {
                // Assumes the part belongs to an assembly, since the result is used right away.
                Tekla.Structures.Model.Assembly assembly = startPit.GetAssembly();
                assembly.Select();
                List<ModelObject> lstRebarContainingModelObjects = new List<ModelObject>();
                FetchComponentInAssembly(assembly, ref lstRebarContainingModelObjects);

                foreach (ModelObject modelObject in lstRebarContainingModelObjects)
                {
                    // FetchComponentInAssembly may add null or non-part objects, so the as-cast
                    // filters them out here.
                    Part iteratePart = modelObject as Part;
                    if (iteratePart != null)
                    {
                        partList.Add(iteratePart);
                    }
                }
            }
        }
        /// <summary>
        /// Collects an assembly's objects depth first: the main part, then its secondaries, then
        /// the same for each sub-assembly in turn. Entries are added as cast, so a main part or
        /// secondary that is not a ModelObject of the expected type appears as null, and callers
        /// must filter. The list is only appended to.
        /// </summary>
        private void FetchComponentInAssembly(Tekla.Structures.Model.Assembly modelAssembly, ref List<ModelObject> reinforcementContainerList)
        {            
            Tekla.Structures.Model.Assembly recursiveAssembly = modelAssembly;
            if (recursiveAssembly != null)
            {                
                ModelObject mainPart = modelAssembly.GetMainPart();
                reinforcementContainerList.Add(mainPart as Part);
                ArrayList secondaryParts = modelAssembly.GetSecondaries();
                foreach (var secondaryParticle in secondaryParts)
                {
                    reinforcementContainerList.Add(secondaryParticle as ModelObject);
                }
                ArrayList subAssemblies = modelAssembly.GetSubAssemblies();
                foreach (var subAssemblyParticle in subAssemblies)
                {
                    // Items of GetSubAssemblies that are not assemblies are skipped instead of
                    // recursed into.
                    Tekla.Structures.Model.Assembly subAssembly = subAssemblyParticle as Assembly;
                    if (subAssembly != null)
                        FetchComponentInAssembly(subAssembly, ref reinforcementContainerList);
                }                      
            }
        }
        private void SetEnglishCountrySettings()
        {            
            // Fixed culture, so the hook values parse the same on every machine.
            countrySettings = new CultureInfo("en-GB");
        }

        /// <summary>
        /// Runs one marking pass over the given parts. It switches to the global work plane, builds
        /// a geometry for every reinforcement, and compares each unordered pair in every view. It
        /// then resets all bars and writes the marks and hook attributes. It returns true when at
        /// least one bar geometry existed, and false with a message when the list is empty. The
        /// caller commits.
        /// </summary>
        public bool MarkAllRebarsInParts(List<Part> parts)
        {
            bool anyRebarHooks = false;
            List<RebarGeometry> rebarGeomList = new List<RebarGeometry>();
            List<Reinforcement> rebarList = new List<Reinforcement>();
            if (parts.Count == 0)
            {
                MessageBox.Show(LocalizeForm.Localization.GetText("KeineArmiermittelInAuswahlGefunden"));
                return false;
            }
            // A new Model is used here for the work-plane handler and the SetPlane helpers; it
            // hides the field of the same name.
            Model myModel = new Model();
            WorkPlaneHandler workPlaneHandler = myModel.GetWorkPlaneHandler();
            TransformationPlane actuallTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();
            TransformationPlane ourTransformationPlane = new TransformationPlane();
            // A default TransformationPlane is the global plane, so the geometries built next are
            // in global coordinates. The user's plane saved above is put back before returning.
            bool wpSetSucces = workPlaneHandler.SetCurrentTransformationPlane(ourTransformationPlane);
            foreach (Part mpart in parts)
            {
                List<RebarGeometry> geomList = new List<RebarGeometry>();
                RecalculateRebarsToGlobalCoords(mpart, ref geomList);
                foreach (RebarGeometry rg in geomList)
                    rebarGeomList.Add(rg);
            }
            // Bookkeeping so that each unordered pair is compared once, with the lower index as i.
            // Example with three geometries: (0,1), (0,2) and (1,2) are compared, while (1,0),
            // (2,0) and (2,1) are skipped because i is already in iIndexHelpList and j is in
            // jIndexHelpList. The test at 347 never fires, because i is added only after its own
            // loop.
            List<int> iIndexHelpList = new List<int>();
            List<int> jIndexHelpList = new List<int>();
            for (int i = 0; i < rebarGeomList.Count; i++)
            {
                for (int j = 0; j < rebarGeomList.Count; j++)
                {
                    if (i != j)
                    {
                        if (iIndexHelpList.Contains(i) && jIndexHelpList.Contains(j))
                            continue;
                        if (iIndexHelpList.Contains(j) && jIndexHelpList.Contains(i))
                            continue;
                        RebarGeometry lastGeom = rebarGeomList[i];
                        RebarGeometry currentGeom = rebarGeomList[j];
                        // Pairs where either geometry lacks a father part are not compared, but j
                        // is still recorded at 394 so the pair bookkeeping stays consistent.
                        if (lastGeom.ReinforcementFatherPart != null && currentGeom.ReinforcementFatherPart != null)
                        {
                            // The first bar's part coordinate system is the local frame for both
                            // bars of the pair, even when the second bar belongs to another part.
                            CoordinateSystem localCoordSystemParentPart = lastGeom.ReinforcementFatherPart.GetCoordinateSystem();
                            if (localCoordSystemParentPart != null)
                            {
                                TransformationPlane oldTransPlane = new TransformationPlane(localCoordSystemParentPart);
                                // Both reinforcements are registered with SetPlane, and Begin is
                                // called with the part's coordinate system; End at 391 closes this
                                // once per pair, after all views.
                                pelnovel.SetPlane helpSetPlane = new pelnovel.SetPlane(myModel);
                                helpSetPlane.AddModelObjects(new ModelObject[] { lastGeom.Reinforcement });
                                helpSetPlane.AddModelObjects(new ModelObject[] { currentGeom.Reinforcement });
                                helpSetPlane.Begin(localCoordSystemParentPart);
                                // Converts both bars' points and their parents' centerlines from
                                // the global plane to the first part's plane, before any
                                // projection is made.
                                lastGeom.RecalculateRebarPointsToLocalCoordinates(ourTransformationPlane, oldTransPlane);
                                currentGeom.RecalculateRebarPointsToLocalCoordinates(ourTransformationPlane, oldTransPlane);
                                lastGeom.RecalculateRebarFatherPartCenterlineToLocalCoordinates(ourTransformationPlane, oldTransPlane);
                                currentGeom.RecalculateRebarFatherPartCenterlineToLocalCoordinates(ourTransformationPlane, oldTransPlane);
                                // Every view except NONE is tried, so one pair can record hooks in
                                // several views.
                                foreach (CoordinateSystemTypes cst in Enum.GetValues(typeof(CoordinateSystemTypes)))
                                {
                                    if (cst != CoordinateSystemTypes.NONE)
                                    {
                                        // Must be set before SetProjectionCoordinateSystem, which
                                        // reads it to tag each geometry's projection.
                                        ActuallCoordSystemType = cst;
                                        Color colorForPrjRebar = new Color(0.1, 0.4, 0.2);
                                        // The projection frame comes from a default
                                        // CoordinateSystem for the current view, and both
                                        // geometries are projected with it so their projected
                                        // segments can be compared.
                                        CoordinateSystem projCoordSystem = GetProjectCoordSystemFromStandardCoordSystem(new CoordinateSystem(), ActuallCoordSystemType);
                                        SetProjectionCoordinateSystem(ref lastGeom, projCoordSystem);
                                        SetProjectionCoordinateSystem(ref currentGeom, projCoordSystem);
                                        // Bars of the same part are compared with the same view on
                                        // both sides. Bars of different parts go to
                                        // FindOverlaps3D, where the second bar's hooks are
                                        // recorded under the matching view of its own part.
                                        if (lastGeom.ReinforcementFatherPart.Identifier.Equals(currentGeom.ReinforcementFatherPart.Identifier))
                                        {                                            
                                            FindOverlaps2D(lastGeom, currentGeom, ActuallCoordSystemType);
                                        }
                                        else
                                        {
                                            if (currentGeom.ReinforcementFatherPart != null)
                                            {
                                                CoordinateSystem otherCoordSystem = currentGeom.ReinforcementFatherPart.GetCoordinateSystem();
                                                // The view of the other part whose projection frame
                                                // matches this view's frame; NONE means no match,
                                                // and FindOverlaps3D then records nothing.
                                                CoordinateSystemTypes proxyType = GetProxyTypeBetweenTwoCoordSys(new CoordinateSystem(), ActuallCoordSystemType, otherCoordSystem);
                                                FindOverlaps3D(lastGeom, currentGeom, ActuallCoordSystemType, proxyType);
                                            }
                                        }
                                    }
                                }
                                helpSetPlane.End();
                            }
                        }
                        jIndexHelpList.Add(j);
                    }
                }
                iIndexHelpList.Add(i);
            }
            // Clears the flag, hook height and angle, and per-view attributes of every bar first,
            // so the values written next reflect only this pass. It must run after the pair loop
            // and before MarkSingleRebarGeom.
            UnMarkAllRebars(rebarGeomList);
            foreach (RebarGeometry rg in rebarGeomList)
            {
                // MarkSingleRebarGeom ignores NONE, so each bar is written once for each real
                // view.
                foreach (CoordinateSystemTypes cst in Enum.GetValues(typeof(CoordinateSystemTypes)))
                {
                    MarkSingleRebarGeom(rg, cst);
                }
            }
            // The result depends only on whether any bar geometry was collected, not on whether
            // any hook was found.
            if (rebarGeomList.Count > 0)
                anyRebarHooks = true;
            workPlaneHandler.SetCurrentTransformationPlane(actuallTransformationPlane);
            return anyRebarHooks;
        }
        /// <summary>
        /// Replaces any earlier projection of the geometry with one in the given frame, tagged with
        /// the current ActuallCoordSystemType. A null frame or geometry leaves it unchanged.
        /// </summary>
        private void SetProjectionCoordinateSystem(ref RebarGeometry rebarG, CoordinateSystem coordSystem)
        {
            if (coordSystem != null)
            {
                if (rebarG != null)
                {
                    rebarG.ClearProjection();
                    rebarG.ProjectionCoordSystem = coordSystem;
                    rebarG.CoordinateSystemType = ActuallCoordSystemType;
                    rebarG.Project();
                }
            }
        }
        private void FindClosestRebars(RebarGeometry last, RebarGeometry current, CoordinateSystem bigCoordSystem)
        {
            if (last != null)
            {
                if (bigCoordSystem != null)
                {
                    if (last.ReinforcementFatherPart != null)
                    {
                        if (current != null)
                        {
                            if (current.ReinforcementFatherPart != null)
                            {
                                if (last.ReinforcementFatherPart.Identifier.Equals(current.ReinforcementFatherPart.Identifier))
                                {

                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends one RebarGeometry per reinforcement of the part, holding the part, the
        /// reinforcement and their global points and centerline. It must run while the global work
        /// plane is active, as MarkAllRebarsInParts arranges.
        /// </summary>
        private void RecalculateRebarsToGlobalCoords(Part currentPart, ref List<RebarGeometry> listRebarGeometry)
        {
            Part part = currentPart;
            if (part != null)
            {
                if (listRebarGeometry != null)
                {
                    List<Reinforcement> rebarList = new List<Reinforcement>();
                    GetRebarsFromPart(currentPart, ref rebarList);
                    foreach (Reinforcement reinforcement in rebarList)
                    {
                        RebarGeometry rebarGeom = new RebarGeometry();
                        rebarGeom.ReinforcementFatherPart = currentPart;
                        rebarGeom.Reinforcement = reinforcement;
                        rebarGeom.FillGlobaRebarPoints();
                        rebarGeom.FillGlobalCenterline();
                        // The orientation setting is copied at creation, so it is fixed for this
                        // geometry for the rest of the pass.
                        rebarGeom.HookOrientationType = this.HookOrientationType;
                        listRebarGeometry.Add(rebarGeom);
                    }
                }
            }
        }
        /// <summary>
        /// Appends the part's reinforcements to rebarList, skipping enumerated items that are not
        /// Reinforcement. A null part or list leaves nothing added.
        /// </summary>
        private void GetRebarsFromPart(Part currPart, ref List<Reinforcement> rebarList)
        {
            Part part = currPart;
            if (part != null)
            {
                if (rebarList != null)
                {
                    List<Reinforcement> rebarsInAssembly = new List<Reinforcement>();
                    ModelObjectEnumerator rebarsEnum = currPart.GetReinforcements();
                    while (rebarsEnum.MoveNext())
                    {
                        Reinforcement reinforcement = rebarsEnum.Current as Reinforcement;
                        if (reinforcement != null)
                            rebarList.Add(reinforcement);
                    }
                }
            }
        }
        /// <summary>
        /// Resets every bar with a reinforcement: the mark flag becomes 0, hook height and angle
        /// become 0.0, and the four hook length and orientation attributes become empty strings for
        /// every CoordinateSystemTypes value, NONE included.
        /// </summary>
        public void UnMarkAllRebars(List<RebarGeometry> reberGeometryList)
        {
            foreach (RebarGeometry rg in reberGeometryList)
            {
                if (rg.Reinforcement != null)
                {
                    Reinforcement rebar = rg.Reinforcement;
                    UnMarkSingleRebarGeom(rebar, false);
                    SetHookParametersToRebar(rebar, 0.0, 0.0);
                    foreach (CoordinateSystemTypes cst in Enum.GetValues(typeof(CoordinateSystemTypes)))
                    {
                        SetRebarGroupUDAStructure(rebar, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_LENGHT_S, "");
                        SetRebarGroupUDAStructure(rebar, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_LENGHT_E, "");
                        SetRebarGroupUDAStructure(rebar, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ORIENT_S, "");
                        SetRebarGroupUDAStructure(rebar, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ORIENT_E, "");
                    }
                }
            }
        }
        /// <summary>
        /// Writes the same mark flag onto every reinforcement in the list.
        /// </summary>
        private void SetMarkOnRebarList(List<Reinforcement> list, bool isMarked)
        {
            foreach (Reinforcement rebar in list)
            {
                UnMarkSingleRebarGeom(rebar, isMarked);
            }
        }
        /// <summary>
        /// Same as SetMarkOnRebarList, but for geometries; entries without a reinforcement are
        /// skipped.
        /// </summary>
        private void SetMarkRebarList(List<RebarGeometry> list, bool isMarked)
        {
            foreach (RebarGeometry rg in list)
            {
                if (rg.Reinforcement == null)
                    continue;
                UnMarkSingleRebarGeom(rg.Reinforcement, isMarked);
            }
        }
        /// <summary>
        /// Writes 1 for true and 0 for false to NET_RBSP_IsMarked, whatever the flag was before.
        /// </summary>
        private void UnMarkSingleRebarGeom(Reinforcement rebar, bool isMarked)
        {
            int iswitch = isMarked == true ? 1 : 0;
            rebar.SetUserProperty("NET_RBSP_IsMarked", iswitch);
        }
        /// <summary>
        /// Writes one view's results for a bar. A hook at either end sets the flag to 1 and writes
        /// the instance's hook height and angle, and each end that has hooks gets its length and
        /// orientation attributes for this view. Because it is called for every view after a reset,
        /// the flag stays 1 once any view found a hook.
        /// </summary>
        private void MarkSingleRebarGeom(RebarGeometry rg, CoordinateSystemTypes cst)
        {
            if (rg != null)
            {
                if (cst == CoordinateSystemTypes.NONE)
                    return;
                Reinforcement rebar = rg.Reinforcement;
                if (rebar == null)
                    return;
                // The length strings are built from the instance's hookLength and the hook data
                // recorded for this view during the pair comparison.
                string hookLengthStart = rg.GetHookLengthsAtStartString(hookLength, cst);
                string hookLengthEnd = rg.GetHookLenghtsAtEndString(hookLength, cst);
                string hookOrientationStart = rg.GetHookOrientationsAtStartString(cst);
                string hookOrientationEnd = rg.GetHookOrientationsAtEndString(cst);
                if (rg.AreHooksAtStart(cst) || rg.AreHooksAtEnd(cst))
                    UnMarkSingleRebarGeom(rg.Reinforcement, true);
                if (rg.AreHooksAtStart(cst) || rg.AreHooksAtEnd(cst))
                    SetHookParametersToRebar(rg.Reinforcement, hookHeight, hookAngle);
                if (rg.AreHooksAtStart(cst))
                {
                    SetRebarGroupUDAStructure(rg.Reinforcement, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_LENGHT_S, hookLengthStart);
                    SetRebarGroupUDAStructure(rg.Reinforcement, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ORIENT_S, hookOrientationStart);
                }
                if (rg.AreHooksAtEnd(cst))
                {
                    SetRebarGroupUDAStructure(rg.Reinforcement, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_LENGHT_E, hookLengthEnd);
                    SetRebarGroupUDAStructure(rg.Reinforcement, cst, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ORIENT_E, hookOrientationEnd);
                }
            }
        }
        /// <summary>
        /// Compares every unordered pair within one list once, using the same index bookkeeping as
        /// MarkAllRebarsInParts. Example: for four geometries the pairs are (0,1), (0,2), (0,3),
        /// (1,2), (1,3) and (2,3). Every geometry needs a father part, because FindOverlaps2D reads
        /// its Identifier.
        /// </summary>
        private void FindAlignedRebarGeomsInOneSortedList(List<RebarGeometry> rebGeomList, CoordinateSystemTypes cst)
        {
            if (rebGeomList != null)
            {
                List<int> firstListIndexes = new List<int>();
                List<int> secondListIndexes = new List<int>();
                for (int i = 0; i < rebGeomList.Count; i++)
                {
                    for (int j = 0; j < rebGeomList.Count; j++)
                    {
                        if (i != j)
                        {
                            if (!(firstListIndexes.Contains(i) && secondListIndexes.Contains(j)) && !(firstListIndexes.Contains(j) && secondListIndexes.Contains(i)))
                            {
                                RebarGeometry lastGeom = rebGeomList[i];
                                RebarGeometry currentGeom = rebGeomList[j];
                                FindOverlaps2D(lastGeom, currentGeom, cst);
                            }
                            secondListIndexes.Add(j);
                        }
                    }
                    firstListIndexes.Add(i);
                }
            }
        }
        /// <summary>
        /// Compares geometries of the first list with geometries of the second list in one view.
        /// Pairs with the same index in both lists are never compared. With two lists of equal
        /// length, the bookkeeping leaves only pairs where j is greater than i; for two lists of
        /// three these are (0,1), (0,2) and (1,2).
        /// </summary>
        private void FindAlignedRebarGeomsInTwoSeparatedLists(List<RebarGeometry> rebGeomList, List<RebarGeometry> rebGeomList2nd, CoordinateSystemTypes cst)
        {
            if (rebGeomList == null)
                return;
            if (rebGeomList2nd != null)
            {
                List<int> firstListIndexesHelper = new List<int>();
                List<int> secondListIndexesHelper = new List<int>();
                for (int i = 0; i < rebGeomList.Count; i++)
                {
                    for (int j = 0; j < rebGeomList2nd.Count; j++)
                    {
                        if (i != j)
                        {
                            if (!(firstListIndexesHelper.Contains(i) && secondListIndexesHelper.Contains(j)) && !(firstListIndexesHelper.Contains(j) && secondListIndexesHelper.Contains(i)))
                            {
                                RebarGeometry lastGeom = rebGeomList[i];
                                RebarGeometry currentGeom = rebGeomList2nd[j];
                                FindOverlaps2D(lastGeom, currentGeom, cst);
                            }
                            secondListIndexesHelper.Add(j);
                        }
                    }
                    firstListIndexesHelper.Add(i);
                }
            }
        }
        /// <summary>
        /// Compares every projected segment of one geometry with every projected segment of the
        /// other in the same view. Each end flagged by GetCollissionsFlagsBetweenLineSegments is
        /// recorded on its own bar, with the segment index, the overlap distance and the other
        /// geometry as partner. NONE or a null geometry does nothing.
        /// </summary>
        private void FindOverlaps2D(RebarGeometry lastGeom, RebarGeometry currentGeom, CoordinateSystemTypes cst)
        {
            if (lastGeom == null || currentGeom == null || cst == CoordinateSystemTypes.NONE)
                return;
            // ProjectedRebarGeometry is the list of point lists made by Project, one list per
            // segment; it must have been filled for the current view beforehand.
            List<List<Point>> lastProjPoints = lastGeom.ProjectedRebarGeometry;
            List<List<Point>> currentProjPoints = currentGeom.ProjectedRebarGeometry;
            for (int lastGeomSeg = 0; lastGeomSeg < lastProjPoints.Count; lastGeomSeg++)
            {
                for (int currentGeomSeg = 0; currentGeomSeg < currentProjPoints.Count; currentGeomSeg++)
                {
                    // The flags start at false for every segment pair, because the called method
                    // only ever sets them to true.
                    bool isAtStartGeomLast = false, isAtEndGeomLast = false, isAtStartGeomCurrent = false, isAtEndGeomCurrent = false;
                    double distance = 0.0;
                    GetCollissionsFlagsBetweenLineSegments(lastProjPoints[lastGeomSeg], lastGeom, lastGeomSeg, currentProjPoints[currentGeomSeg], currentGeom, currentGeomSeg,
                                                           ref isAtStartGeomLast, ref isAtEndGeomLast, ref isAtStartGeomCurrent, ref isAtEndGeomCurrent, ref distance);
                    // Both geometries need a father part here, since its Identifier is read for
                    // every segment pair.
                    string lastGeomUID = lastGeom.ReinforcementFatherPart.Identifier.ToString();
                    string currenGeomUID = currentGeom.ReinforcementFatherPart.Identifier.ToString();
                    if (isAtStartGeomLast)
                    {
                        lastGeom.AddHookInfoToStart(lastGeomSeg, distance, cst, currentGeom);
                    }
                    if (isAtEndGeomLast)
                    {
                        lastGeom.AddHookInfoToEnd(lastGeomSeg, distance, cst, currentGeom);
                    }
                    if (isAtStartGeomCurrent)
                    {
                        currentGeom.AddHookInfoToStart(currentGeomSeg, distance, cst, lastGeom);
                    }
                    if (isAtEndGeomCurrent)
                    {
                        currentGeom.AddHookInfoToEnd(currentGeomSeg, distance, cst, lastGeom);
                    }
                }
            }
        }
        /// <summary>
        /// Works like FindOverlaps2D for bars of different parts. The first bar's hooks are
        /// recorded under cst, and the second bar's hooks under cstProxy, the matching view of its
        /// own part. When no matching view exists (NONE), nothing is recorded at all.
        /// </summary>
        private void FindOverlaps3D(RebarGeometry lastGeom, RebarGeometry currentGeom, CoordinateSystemTypes cst, CoordinateSystemTypes cstProxy)
        {
            if (lastGeom == null || currentGeom == null || cst == CoordinateSystemTypes.NONE)
                return;
            if (cstProxy != CoordinateSystemTypes.NONE)
            {
                List<List<Point>> lastProjPoints = lastGeom.ProjectedRebarGeometry;
                List<List<Point>> currentProjPoints = currentGeom.ProjectedRebarGeometry;
                for (int lastGeomSeg = 0; lastGeomSeg < lastProjPoints.Count; lastGeomSeg++)
                {
                    for (int currentGeomSeg = 0; currentGeomSeg < currentProjPoints.Count; currentGeomSeg++)
                    {
                        bool isAtStartGeomLast = false, isAtEndGeomLast = false, isAtStartGeomCurrent = false, isAtEndGeomCurrent = false;
                        double distance = 0.0;
                        GetCollissionsFlagsBetweenLineSegments(lastProjPoints[lastGeomSeg], lastGeom, lastGeomSeg, currentProjPoints[currentGeomSeg], currentGeom, currentGeomSeg,
                                                               ref isAtStartGeomLast, ref isAtEndGeomLast, ref isAtStartGeomCurrent, ref isAtEndGeomCurrent, ref distance);
                        string lastGeomFatherUID = lastGeom.ReinforcementFatherPart.Identifier.ToString();
                        string currenGeomFatherUID = currentGeom.ReinforcementFatherPart.Identifier.ToString();
                        if (isAtStartGeomLast)
                        {
                            lastGeom.AddHookInfoToStart(lastGeomSeg, distance, cst, currentGeom);
                        }
                        if (isAtEndGeomLast)
                        {
                            lastGeom.AddHookInfoToEnd(lastGeomSeg, distance, cst, currentGeom);
                        }
                        if (isAtStartGeomCurrent)
                        {
                            // Storing under the proxy view makes the second bar's hooks appear
                            // under its own part's view name when MarkSingleRebarGeom writes them.
                            currentGeom.AddHookInfoToStart(currentGeomSeg, distance, cstProxy, lastGeom);
                        }
                        if (isAtEndGeomCurrent)
                        {
                            currentGeom.AddHookInfoToEnd(currentGeomSeg, distance, cstProxy, lastGeom);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Picks the end flags for two projected segments, each given as a point list. A list of
        /// two points is a straight piece, and a longer list contributes only its first and last
        /// segments, taken from RebarGeometry. The flags are only ever set to true, so the caller
        /// must start them as false. Lists with fewer than two points match no branch and leave the
        /// distance at 0.
        /// </summary>
        private void GetCollissionsFlagsBetweenLineSegments(List<Point> segmentPoints1St, RebarGeometry firstGeom, int firstSegmentIndex,
                                                            List<Point> segmentPoints2nd, RebarGeometry secondGeom, int secondSegmentIndex, ref bool isHookAtFirstStart,
                                                            ref bool isHookAtFirstEnd, ref bool isHookAtSecondStart, ref bool isHookAtSecondEnd, ref double intersectsDistance)
        {
            bool firstStart = false, firstEnd = false, secondStart = false, secondEnd = false;
            intersectsDistance = 0.0;
            // For two straight pieces only one flag is set, with priority first start, then first
            // end, second start, second end, even if several ends touch the overlap.
            if (segmentPoints1St.Count == 2 && segmentPoints2nd.Count == 2) //gerade und gerade
            {
                LineSegment lineSegmentFirst = new LineSegment(segmentPoints1St[0], segmentPoints1St[1]);
                LineSegment lineSegmentSecond = new LineSegment(segmentPoints2nd[0], segmentPoints2nd[1]);
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst, lineSegmentSecond, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref intersectsDistance))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                    else if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                }
            }
            else if (segmentPoints1St.Count == 2 && segmentPoints2nd.Count > 2) //gerade mit bügel
            {                
                // Only the straight piece can get a hook here: the multi-point piece's flags from
                // these tests are ignored.
                LineSegment lineSegmentFirst = new LineSegment(segmentPoints1St[0], segmentPoints1St[1]);
                LineSegment lineSegmentSecond1st = RebarGeometry.GetGeometryStartSegment(segmentPoints2nd);
                LineSegment lineSegmentSecond2nd = RebarGeometry.GetGeometryEndSegment(segmentPoints2nd);
                double dist1 = 0.0;
                double dist2 = 0.0;
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst, lineSegmentSecond1st, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist1))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                }
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst, lineSegmentSecond2nd, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist2))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                }
                // The larger of the two overlap lengths is kept; a test without a hit leaves its
                // distance at 0.
                intersectsDistance = Math.Max(dist1, dist2);
            }
            else if (segmentPoints1St.Count > 2 && segmentPoints2nd.Count == 2) //bügel mit gerade
            {                
                // Mirror of the previous case: only the straight second piece can get a hook.
                LineSegment lineSegmentFirst1st = RebarGeometry.GetGeometryStartSegment(segmentPoints1St);
                LineSegment lineSegmentFirst2nd = RebarGeometry.GetGeometryEndSegment(segmentPoints1St);
                LineSegment lineSegmentSecond = new LineSegment(segmentPoints2nd[0], segmentPoints2nd[1]);
                double dist1 = 0.0;
                double dist2 = 0.0;
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst1st, lineSegmentSecond, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist1))
                {
                    if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                }
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst2nd, lineSegmentSecond, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist2))
                {
                    if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                }
                intersectsDistance = Math.Max(dist1, dist2);
            }
            else if (segmentPoints1St.Count > 2 && segmentPoints2nd.Count > 2) //bügel und bügel
            {                
                // All four combinations of the two pieces' end segments are tested, in the order
                // start-start, start-end, end-start and end-end.
                LineSegment lineSegmentFirst1st = RebarGeometry.GetGeometryStartSegment(segmentPoints1St);
                LineSegment lineSegmentFirst2nd = RebarGeometry.GetGeometryEndSegment(segmentPoints1St);

                LineSegment lineSegmentSecond1st = RebarGeometry.GetGeometryStartSegment(segmentPoints2nd);
                LineSegment lineSegmentSecond2nd = RebarGeometry.GetGeometryEndSegment(segmentPoints2nd);
                double dist1 = 0.0;
                double dist2 = 0.0;
                double dist3 = 0.0;
                double dist4 = 0.0;

                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst1st, lineSegmentSecond1st, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist1))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                    else if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                    // Each hit overwrites intersectsDistance, so the value from the last
                    // combination that hits is kept. Example: hits with 300 in start-start and 120
                    // in end-end leave 120.
                    intersectsDistance = Math.Max(distForAlignedSingleRebars, dist1);
                }
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst1st, lineSegmentSecond2nd, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist2))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                    else if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                    intersectsDistance = Math.Max(distForAlignedSingleRebars, dist2);
                }

                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst2nd, lineSegmentSecond1st, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist3))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                    else if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                    intersectsDistance = Math.Max(distForAlignedSingleRebars, dist3);
                }
                if (GetCollissionsFlagsBetweenLineSegments(lineSegmentFirst2nd, lineSegmentSecond2nd, ref firstStart, ref firstEnd, ref secondStart, ref secondEnd, ref dist4))
                {
                    if (firstStart)
                    {
                        isHookAtFirstStart = true;
                    }
                    else if (firstEnd)
                    {
                        isHookAtFirstEnd = true;
                    }
                    else if (secondStart)
                    {
                        isHookAtSecondStart = true;
                    }
                    else if (secondEnd)
                    {
                        isHookAtSecondEnd = true;
                    }
                    intersectsDistance = Math.Max(distForAlignedSingleRebars, dist4);
                }
            }
        }
        /// <summary>
        /// Returns true only when the second segment's endpoints, ordered along the first segment's
        /// direction by SortPointListByAxis, equal the first segment's Point1 and Point2 under
        /// Point.Equals. It gives false for any null input.
        /// </summary>
        private bool lineSegmentsAreCollinear(LineSegment lineSegmentEx, LineSegment lineSegment)
        {
            bool areCollinear = false;
            if (lineSegmentEx != null && lineSegment != null)
            {
                Vector guideVector = new Vector(lineSegmentEx.Point2 - lineSegmentEx.Point1);
                List<Point> testList = new List<Point>();
                testList.Add(lineSegment.Point1);
                testList.Add(lineSegment.Point2);
                RebarGeometry.SortPointListByAxis(ref testList, guideVector);
                if (lineSegmentEx.Point1.Equals(testList[0]))
                {
                    if (lineSegmentEx.Point2.Equals(testList[1]))
                    {
                        areCollinear = true;
                    }
                }
            }
            return areCollinear;
        }
        /// <summary>
        /// Tests two segments and returns true when any end flag is set. All outputs are reset
        /// first. Only nearly parallel segments that yield exactly two intersection points get
        /// flags. Start and end are judged by order along the overlap direction, not by Point1 and
        /// Point2.
        /// </summary>
        public bool GetCollissionsFlagsBetweenLineSegments(LineSegment lineSegmentFirst, LineSegment lineSegmentSecond,
                                                           ref bool isHookAtFirstStart, ref bool isHookAtFirstEnd,
                                                           ref bool isHookAtSecondStart, ref bool isHookAtSecondEnd, ref double intersectsDistance)
        {
            bool gotSpecialIntersections = false;
            isHookAtFirstStart = false;
            isHookAtFirstEnd = false;
            isHookAtSecondStart = false;
            isHookAtSecondEnd = false;
            intersectsDistance = 0.0;
            //Wenn sie Kollinear sind       
            if (lineSegmentsAreCollinear(lineSegmentFirst, lineSegmentSecond))
            {
                // A pair that lineSegmentsAreCollinear accepts returns false with every flag
                // cleared and distance 0.
                return gotSpecialIntersections;
            }
            Point ptS1 = lineSegmentFirst.Point1;
            Point ptE1 = lineSegmentFirst.Point2;
            Point ptS2 = lineSegmentSecond.Point1;
            Point ptE2 = lineSegmentSecond.Point2;
            // Both directions are normalized before the angle is taken, so only direction matters,
            // not segment length.
            Vector vecForLine1 = new Vector(ptE1 - ptS1);
            Vector vecForLine2 = new Vector(ptE2 - ptS2);
            vecForLine1.Normalize();
            vecForLine2.Normalize();
            double alpha = vecForLine1.GetAngleBetween(vecForLine2);
            // Shifting the angle by 180 degrees and taking the remainder modulo 180 degrees makes
            // parallel and antiparallel segments both give a value near 0. Example: an angle of 0
            // becomes 180, and 180 mod 180 is 0; an angle of 180 becomes 360, and 360 mod 180 is
            // 0; an angle of 90 becomes 270, which leaves 90. Only segments whose remainder is
            // within SINGLE_REBARS_ANGLE_DEVIATION of 0 or of 180 degrees are tested for overlap.
            alpha += 180.0 * pelnovel.Constants.DEG_TO_RAD;
            double mod = alpha % (180.0 * pelnovel.Constants.DEG_TO_RAD);
            if (Math.Abs(mod) <= RebarGeometry.SINGLE_REBARS_ANGLE_DEVIATION || Math.Abs(mod - 180.0 * pelnovel.Constants.DEG_TO_RAD) <= RebarGeometry.SINGLE_REBARS_ANGLE_DEVIATION)
            {
                List<Point> list3DRes = new List<Point>();
                // A 2D intersection of the two segments; a single point, for a crossing or a
                // touch, gives no flags and no distance.
                pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(lineSegmentFirst, lineSegmentSecond, ref list3DRes);
                if (list3DRes.Count > 0)
                {
                    if (list3DRes.Count != 1)
                    {
                        if (list3DRes.Count == 2)
                        {
                            // The direction from the first to the second intersection point is the
                            // axis along which both segments' endpoints are ordered, so start and
                            // end refer to the same direction for both bars.
                            Vector helpVectorForline = new Vector(list3DRes[1] - list3DRes[0]);
                            List<Point> ptsToCompareFirstGeom = new List<Point>();

                            ptsToCompareFirstGeom.Add(lineSegmentFirst.Point1);
                            ptsToCompareFirstGeom.Add(lineSegmentFirst.Point2);
                            RebarGeometry.SortPointListByAxis(ref ptsToCompareFirstGeom, helpVectorForline);

                            List<Point> ptsToCompareSecondGeom = new List<Point>();

                            ptsToCompareSecondGeom.Add(lineSegmentSecond.Point1);
                            ptsToCompareSecondGeom.Add(lineSegmentSecond.Point2);
                            RebarGeometry.SortPointListByAxis(ref ptsToCompareSecondGeom, helpVectorForline);

                            RebarGeometry.SortPointListByAxis(ref list3DRes, helpVectorForline);
                            // The overlap length. Example: if the first segment is
                            // (0,0,0)–(1000,0,0), the second is (800,0,0)–(2000,0,0) and the
                            // intersection gives (800,0,0) and (1000,0,0), the distance is 200.
                            // The first segment's later endpoint (1000) matches, so
                            // isHookAtFirstEnd is set. The second segment's earlier endpoint (800)
                            // matches, so isHookAtSecondStart is set.
                            intersectsDistance = Tekla.Structures.Geometry3d.Distance.PointToPoint(list3DRes[0], list3DRes[1]);
                            foreach (Point p in list3DRes)
                            {
                                // An endpoint counts as being on the overlap only within
                                // CS_EPSILON of one of its two points.
                                if (Tekla.Structures.Geometry3d.Distance.PointToPoint(ptsToCompareFirstGeom[0], p) < pelnovel.Constants.CS_EPSILON)
                                {
                                    isHookAtFirstStart = true;
                                }
                            }
                            // The end is tested only when the start did not match, so a segment
                            // gets at most one of the two flags.
                            if (!isHookAtFirstStart)
                            {
                                foreach (Point p in list3DRes)
                                {

                                    if (Tekla.Structures.Geometry3d.Distance.PointToPoint(ptsToCompareFirstGeom[1], p) < pelnovel.Constants.CS_EPSILON)
                                    {
                                        isHookAtFirstEnd = true;
                                    }
                                }
                            }
                            foreach (Point p in list3DRes)
                            {

                                if (Tekla.Structures.Geometry3d.Distance.PointToPoint(ptsToCompareSecondGeom[0], p) < pelnovel.Constants.CS_EPSILON)
                                {
                                    isHookAtSecondStart = true;
                                }
                            }
                            if (!isHookAtSecondStart)
                            {
                                foreach (Point p in list3DRes)
                                {
                                    if (Tekla.Structures.Geometry3d.Distance.PointToPoint(ptsToCompareSecondGeom[1], p) < pelnovel.Constants.CS_EPSILON)
                                    {
                                        isHookAtSecondEnd = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is true if any end flag is set.
            gotSpecialIntersections |= isHookAtFirstStart;
            gotSpecialIntersections |= isHookAtFirstEnd;
            gotSpecialIntersections |= isHookAtSecondStart;
            gotSpecialIntersections |= isHookAtSecondEnd;
            return gotSpecialIntersections;
        }
        /// <summary>
        /// Two frames count as equal when their normalized X and Y axes match, or when both axes
        /// are exactly reversed. One axis reversed alone gives false, as do null inputs.
        /// </summary>
        private bool csAreEqual(CoordinateSystem cs1, CoordinateSystem cs2)
        {
            bool result = false;
            if (cs1 != null)
            {
                if (cs2 != null)
                {
                    if (cs1.AxisX.GetNormal().Equals(cs2.AxisX.GetNormal()) && cs1.AxisY.GetNormal().Equals(cs2.AxisY.GetNormal()))
                    {
                        return true;
                    }
                    Vector helpAxisX = cs2.AxisX.GetNormal() * -1;
                    Vector helpAxisY = cs2.AxisY.GetNormal() * -1;
                    if (cs1.AxisX.GetNormal().Equals(helpAxisX))
                    {
                        if (cs1.AxisY.GetNormal().Equals(helpAxisY))
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Finds which view of otherCoordSystem has the same projection frame as view cst of
        /// projectionCoordSystem. Views are tried in the order FRONT, BACK, TOP, BOTTOM, LEFT,
        /// RIGHT, and the first match is returned. NONE comes back for null inputs, for cst NONE,
        /// or when no view matches.
        /// </summary>
        private CoordinateSystemTypes GetProxyTypeBetweenTwoCoordSys(CoordinateSystem projectionCoordSystem, CoordinateSystemTypes cst, CoordinateSystem otherCoordSystem)
        {
            CoordinateSystemTypes type = CoordinateSystemTypes.NONE;
            if (projectionCoordSystem == null || cst == CoordinateSystemTypes.NONE || otherCoordSystem == null)
                return type;
            CoordinateSystem newProjectionCoordSystem = null;
            CoordinateSystem helperCoordSys = null;
            newProjectionCoordSystem = GetProjectCoordSystemFromStandardCoordSystem(projectionCoordSystem, cst);
            helperCoordSys = GetProjectCoordSystemFromStandardCoordSystem(otherCoordSystem, CoordinateSystemTypes.FRONT);
            if (csAreEqual(newProjectionCoordSystem, helperCoordSys))
                return CoordinateSystemTypes.FRONT;
            helperCoordSys = GetProjectCoordSystemFromStandardCoordSystem(otherCoordSystem, CoordinateSystemTypes.BACK);
            if (csAreEqual(newProjectionCoordSystem, helperCoordSys))
                return CoordinateSystemTypes.BACK;
            helperCoordSys = GetProjectCoordSystemFromStandardCoordSystem(otherCoordSystem, CoordinateSystemTypes.TOP);
            if (csAreEqual(newProjectionCoordSystem, helperCoordSys))
                return CoordinateSystemTypes.TOP;
            helperCoordSys = GetProjectCoordSystemFromStandardCoordSystem(otherCoordSystem, CoordinateSystemTypes.BOTTOM);
            if (csAreEqual(newProjectionCoordSystem, helperCoordSys))
                return CoordinateSystemTypes.BOTTOM;
            helperCoordSys = GetProjectCoordSystemFromStandardCoordSystem(otherCoordSystem, CoordinateSystemTypes.LEFT);
            if (csAreEqual(newProjectionCoordSystem, helperCoordSys))
                return CoordinateSystemTypes.LEFT;
            helperCoordSys = GetProjectCoordSystemFromStandardCoordSystem(otherCoordSystem, CoordinateSystemTypes.RIGHT);
            if (csAreEqual(newProjectionCoordSystem, helperCoordSys))
                return CoordinateSystemTypes.RIGHT;
            return type;
        }
        /// <summary>
        /// Builds a view frame straight from a coordinate system's axes. FRONT keeps X and Y. BACK
        /// negates X. TOP uses X with the negated normal X×Y, and BOTTOM uses X with the normal.
        /// LEFT uses the normal with Y, and RIGHT uses the negated normal with Y. A null system or
        /// NONE returns a default CoordinateSystem.
        /// </summary>
        private CoordinateSystem GetFrontPlaneFromCS(CoordinateSystem coordSystem, CoordinateSystemTypes cst)
        {
            CoordinateSystem helperCoordSys = new CoordinateSystem();
            if (coordSystem != null)
            {
                if (cst == CoordinateSystemTypes.FRONT)
                {
                    helperCoordSys = new CoordinateSystem(coordSystem.Origin, coordSystem.AxisX, coordSystem.AxisY);
                }
                if (cst == CoordinateSystemTypes.BACK)
                {
                    helperCoordSys = new CoordinateSystem(coordSystem.Origin, coordSystem.AxisX * -1, coordSystem.AxisY);
                }
                if (cst == CoordinateSystemTypes.TOP)
                {
                    // The cross product is normalized before it is negated, so the second axis has
                    // unit length whatever the input axes' lengths are.
                    Vector helpVect = coordSystem.AxisX.Cross(coordSystem.AxisY);
                    helpVect.Normalize();
                    helpVect = helpVect * -1;
                    helperCoordSys = new CoordinateSystem(coordSystem.Origin, coordSystem.AxisX, helpVect);
                }
                if (cst == CoordinateSystemTypes.BOTTOM)
                {
                    Vector helpVect = coordSystem.AxisX.Cross(coordSystem.AxisY);
                    helpVect.Normalize();
                    helperCoordSys = new CoordinateSystem(coordSystem.Origin, coordSystem.AxisX, helpVect);
                }
                if (cst == CoordinateSystemTypes.LEFT)
                {
                    Vector helpVect = coordSystem.AxisX.Cross(coordSystem.AxisY);
                    helpVect.Normalize();
                    helperCoordSys = new CoordinateSystem(coordSystem.Origin, helpVect, coordSystem.AxisY);
                }
                if (cst == CoordinateSystemTypes.RIGHT)
                {
                    Vector helpVect = coordSystem.AxisX.Cross(coordSystem.AxisY);
                    helpVect.Normalize();
                    helperCoordSys = new CoordinateSystem(coordSystem.Origin, helpVect * -1, coordSystem.AxisY);
                }
            }
            return helperCoordSys;
        }
        /// <summary>
        /// Builds a view frame from three points: the origin plus a unit offset for each axis. The
        /// points are given to SetPlane between Begin, with coordSystem, and End, and the axes are
        /// read from them afterwards. A null coordSystem returns a default CoordinateSystem.
        /// </summary>
        private CoordinateSystem GetProjectCoordSystemFromStandardCoordSystem(CoordinateSystem coordSystem, CoordinateSystemTypes cst)
        {
            CoordinateSystem helperCoordSys = new CoordinateSystem();
            if (coordSystem != null)
            {
                Point ptCSOrigin = new Point();
                pelnovel.SetPlane helperSetPlane = new pelnovel.SetPlane(new Model());
                helperSetPlane.Begin(coordSystem);
                CoordinateSystem csAfterProj = new CoordinateSystem();
                Point helpPt = new Point();
                Point helpPt2nd = new Point();
                // Offsets per view: FRONT (1,0,0) and (0,1,0); BACK (-1,0,0) and (0,1,0); TOP
                // (1,0,0) and (0,0,-1); BOTTOM (1,0,0) and (0,0,1); LEFT (0,0,1) and (0,1,0);
                // RIGHT (0,0,-1) and (0,1,0). For NONE both helper points stay at the origin, so
                // both axes come out as zero vectors.
                if (cst == CoordinateSystemTypes.FRONT)
                {
                    helpPt = ptCSOrigin + (Point)(new Vector(1.0, 0.0, 0.0));
                    helpPt2nd = ptCSOrigin + (Point)(new Vector(0.0, 1.0, 0.0));
                }
                else if (cst == CoordinateSystemTypes.BACK)
                {
                    helpPt = ptCSOrigin + (Point)(new Vector(-1.0, 0.0, 0.0));
                    helpPt2nd = ptCSOrigin + (Point)(new Vector(0.0, 1.0, 0.0));
                }
                else if (cst == CoordinateSystemTypes.TOP)
                {
                    helpPt = ptCSOrigin + (Point)(new Vector(1.0, 0.0, 0.0));
                    helpPt2nd = ptCSOrigin + (Point)(new Vector(0.0, 0.0, -1.0));
                }
                else if (cst == CoordinateSystemTypes.BOTTOM)
                {
                    helpPt = ptCSOrigin + (Point)(new Vector(1.0, 0.0, 0.0));
                    helpPt2nd = ptCSOrigin + (Point)(new Vector(0.0, 0.0, 1.0));
                }
                else if (cst == CoordinateSystemTypes.LEFT)
                {
                    helpPt = ptCSOrigin + (Point)(new Vector(0.0, 0.0, 1.0));
                    helpPt2nd = ptCSOrigin + (Point)(new Vector(0.0, 1.0, 0.0));
                }
                else if (cst == CoordinateSystemTypes.RIGHT)
                {
                    helpPt = ptCSOrigin + (Point)(new Vector(0.0, 0.0, -1.0));
                    helpPt2nd = ptCSOrigin + (Point)(new Vector(0.0, 1.0, 0.0));
                }
                helperSetPlane.AddPoints(new Point[] { ptCSOrigin, helpPt, helpPt2nd });                
                helperSetPlane.End();
                // The axes are taken after End, from the points as they are at that moment.
                Vector firstVectAfterChanging = new Vector(helpPt - ptCSOrigin);
                Vector secondVectAfterChanging = new Vector(helpPt2nd - ptCSOrigin);
                helperCoordSys = new CoordinateSystem(ptCSOrigin, firstVectAfterChanging, secondVectAfterChanging);
            }
            return helperCoordSys;
        }
        /// <summary>
        /// Writes hook height and angle under the view-independent attribute names, obtained with
        /// NONE. The parameters hide the fields of the same names, which is how UnMarkAllRebars can
        /// write 0.0 while MarkSingleRebarGeom passes the instance values.
        /// </summary>
        private void SetHookParametersToRebar(Reinforcement rebar, double hookHeight, double hookAngle)
        {
            Reinforcement reinf = rebar;            
            if (reinf != null)
            {
                string str = "";
                str = SingleRebarUDAStructureNames.GetRebarGroupUDAStringValue(CoordinateSystemTypes.NONE, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_HEIGHT);
                // Rounded to two decimals before it is stored, so 45.678 is stored as 45.68.
                rebar.SetUserProperty(str, (double)Math.Round(hookHeight, 2));
                str = SingleRebarUDAStructureNames.GetRebarGroupUDAStringValue(CoordinateSystemTypes.NONE, SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ANGLE);
                rebar.SetUserProperty(str, (double)Math.Round(hookAngle, 2));
            }
        }
        /// <summary>
        /// Writes the per-view hook lengths and orientations; other types leave the bar unchanged.
        /// </summary>
        private void SetRebarGroupUDAStructure(Reinforcement rebar, CoordinateSystemTypes cstype,
                                               SingleRebarUDAStructureNames.RebarGroupUDANameTypes rgstype, string value)
        {
            if (rebar != null)
            {
                switch (rgstype)
                {
                    case SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_LENGHT_S:
                    case SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_LENGHT_E:
                    case SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ORIENT_S:
                    case SingleRebarUDAStructureNames.RebarGroupUDANameTypes.HOOK_ORIENT_E:
                        {
                            string strVal = "";
                            // The attribute name depends on both the view and the kind, so each
                            // view keeps its own copy of the four hook attributes on the same bar.
                            strVal = SingleRebarUDAStructureNames.GetRebarGroupUDAStringValue(cstype, rgstype);
                            rebar.SetUserProperty(strVal, value);
                            break;
                        }

                    default:
                        break;
                }
            }
        }       
        /// <summary>
        /// Appends the integers found in a space-separated string to the list. Tokens that do not
        /// convert are skipped, including the empty tokens left by repeated or trailing spaces. A
        /// token of -1 is also dropped, because -1 marks a failed conversion. Example: "3 7  x 12 "
        /// adds 3, 7 and 12.
        /// </summary>
        private void splitStringIntoVectorOfIntegers(string strInput, ref List<int> indexVectorOut)
        {
            string[] lines = strInput.Split(' ');
            foreach (var line in lines)
            {
                string helpStr = line.Trim();
                int helpInt = -1;
                try
                {
                    helpInt = Convert.ToInt32(helpStr);
                }
                catch
                {
                }
                if (helpInt != -1)
                    indexVectorOut.Add(helpInt);
            }
        }
        /// <summary>
        /// Writes each integer followed by one space, so [3, 7, 12] gives "3 7 12 ".
        /// splitStringIntoVectorOfIntegers reads this back, since it skips the trailing empty
        /// token. An empty list gives an empty string.
        /// </summary>
        private string joinVectorOfIntegersIntoString(List<int> indexVectorInput)
        {
            string result = "";
            foreach (int i in indexVectorInput)
            {
                string helpString = i.ToString();
                helpString = helpString.Trim();
                result += (helpString + " ");
            }
            return result;
        }
    }
}
