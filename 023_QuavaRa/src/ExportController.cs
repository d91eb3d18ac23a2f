/*
 * Runs an export of the assemblies selected in the Tekla model and rewrites each collected part's
 * geometry into coordinate systems built for that part and its assembly. RunExport gets the
 * selection from Scanner, checks numbering with SetPlanesAndDimensions, has Exporter fill and
 * prepare CollectedParts, attaches ignored-class parts and then calls
 * WriteInfoFromPartsInListToPxml. That method moves between work planes with SetPlane and calls
 * Scanner to build layers, mount groups and surfaces for each part. Settings are static, so every
 * instance shares them, while CollectedParts belongs to one instance and is replaced on each run.
 * Warnings go through Form.Invoke so that they run on the form's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;
using MessageBox = System.Windows.Forms.MessageBox;
using SetPlane = pelnovel.SetPlane;

using QuavaRa;


partial class ExportController
{
    /// <summary>
    /// Export settings are static, so any code that writes ExportController.X changes them for
    /// every instance. Mode values are paired with the attribute name of the same prefix.
    /// </summary>
    public static List<string> ExcludedClasses;
    public static GroupType CurrentGroupType;
    public static List<string> SelectedPartNames;
    public static List<string> IgnoredClasses;
    public static int SlabNumberingMode;
    public static int TransportNumberMode;
    public static string TransportNumberAttribute;
    public static int TransportSequenceMode;
    public static string TransportSequenceAttribute;
    public static int ItemDesignationMode;
    public static string ItemDesignationAttribute;
    public static int GenericInfo1Mode;
    public static string GenericInfo1Attribute;
    public static int GenericInfo2Mode;
    public static string GenericInfo2Attribute;
    public static int GenericInfo3Mode;
    public static string GenericInfo3Attribute;
    public static int GenericInfo4Mode;
    public static string GenericInfo4Attribute;
    /// <summary>
    /// Holds AssemblyInfo entries: AddSkippedParts and WriteInfoFromPartsInListToPxml cast every
    /// element to AssemblyInfo. The Scanner and Exporter workers are given this controller in the
    /// constructor.
    /// </summary>
    public ArrayList CollectedParts;
    public AssemblyExporter Scanner;
    public ExportWorker Exporter;

    public Form1 Form;

    private static int rotationIndex;
    private static bool isFirstRun;
    private static int mountGroupMode;
    private static bool skipUnselected;
    private static bool useClassFilter;
    private static bool isDrawing;
    private static bool doubleWallEnabled;
    private static bool drawContours;
    private static bool drawDetails;
    private static List<string> classNames;
    /// <summary>
    /// Set to true only by RunExport, and only after a run that exported at least one assembly.
    /// </summary>
    private bool exportCompleted;

    public static int RotationIndex
    {
        get
        {
            return rotationIndex;
        }
        set
        {
            rotationIndex = value;
        }
    }
    public static bool IsFirstRun
    {
        get
        {
            return isFirstRun;
        }
        set
        {
            isFirstRun = value;
        }
    }
    public static int MountGroupMode
    {
        get
        {
            return mountGroupMode;
        }
        set
        {
            mountGroupMode = value;
        }
    }
    public static bool SkipUnselected
    {
        get
        {
            return skipUnselected;
        }
        set
        {
            skipUnselected = value;
        }
    }
    public static bool UseClassFilter
    {
        get
        {
            return useClassFilter;
        }
        set
        {
            useClassFilter = value;
        }
    }
    public static bool IsDrawing
    {
        get
        {
            return isDrawing;
        }
        set
        {
            isDrawing = value;
        }
    }
    public static bool DoubleWallEnabled
    {
        get
        {
            return doubleWallEnabled;
        }
        set
        {
            doubleWallEnabled = value;
        }
    }
    public static bool DrawContours
    {
        get
        {
            return drawContours;
        }
        set
        {
            drawContours = value;
        }
    }
    public static bool DrawDetails
    {
        get
        {
            return drawDetails;
        }
        set
        {
            drawDetails = value;
        }
    }
    public static List<string> ClassNames
    {
        get
        {
            return classNames;
        }
        set
        {
            classNames = value;
        }
    }

    public bool ExportCompleted
    {
        get
        {
            return exportCompleted;
        }
        set
        {
            exportCompleted = value;
        }
    }

    /// <summary>
    /// Both workers receive this controller and the form, so they share its settings and
    /// CollectedParts.
    /// </summary>
    public ExportController(Form1 a)
    {
        Form = a;
        Scanner = new AssemblyExporter(this, a);
        Exporter = new ExportWorker(this, a);
        ExportCompleted = false;
    }


    /// <summary>
    /// Does nothing when GetSelectedAssemblies returns null. Every later warning reuses the same
    /// title resource.
    /// </summary>
    public void RunExport()
    {
        ArrayList assemblies;
        if ((assemblies = Scanner.GetSelectedAssemblies()) != null)
        {
            CollectedParts = new ArrayList();
            bool dimensionsPartsError = false;
            bool continueWithExport = false;
            // If any selected part has out-of-date numbering, nothing is collected and only the
            // numbering warning is shown.
            bool allPartsNumbered = SetPlanesAndDimensions();

            if (allPartsNumbered)
            {
                // readyForExport is the count Exporter reports. The two flags come back by ref:
                // continueWithExport decides whether to go on, and dimensionsPartsError decides
                // whether a warning is shown after the run.
                int readyForExport = Exporter.CollectAssemblies(assemblies, null, ref dimensionsPartsError, ref continueWithExport);
                // Stops before any export work is done and shows a warning instead.
                if (!continueWithExport)
                {
                    Form.Invoke((Action)delegate
                    {
                        string message = Form.Localization.GetText(StringResources.LookupString(17902));
                        string title = Form.Localization.GetText(StringResources.LookupString(17870));
                        MessageBox.Show(Form, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    });
                    return;
                }
                // The progress bar is sized from CollectedParts as it stands after collection.
                // Each part later advances it through MakeSubStep.
                Form.SetProgressBar(CollectedParts.Count);
                // With nothing ready, the dimension warning can still appear, but ExportCompleted
                // stays false.
                if (readyForExport > 0)
                {
                    AddSkippedParts(CollectedParts);
                    Exporter.ProcessAssemblies();
                    // The order matters: ignored parts are attached and the assemblies are
                    // processed before the geometry is rewritten.
                    bool pxmlFileSaved = WriteInfoFromPartsInListToPxml();
                    if (pxmlFileSaved)
                    {
                        ExportCompleted = true;
                    }
                }
                // This warning is shown even when the export succeeded.
                if (dimensionsPartsError)
                {
                    Form.Invoke((Action)delegate
                    {
                        string message = Form.Localization.GetText(StringResources.LookupString(17885));
                        string title = Form.Localization.GetText(StringResources.LookupString(17870));
                        MessageBox.Show(Form, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    });
                }
            }
            else
            {
                Form.Invoke((Action)delegate
                {
                    string message = Form.Localization.GetText(StringResources.LookupString(17671));
                    string title = Form.Localization.GetText(StringResources.LookupString(17870));
                    MessageBox.Show(Form, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                });
            }
        }

    }

    //Collect information from parts in assemblies
    private bool WriteInfoFromPartsInListToPxml()
    {
        // Each assembly begins in its main part's coordinate system. Each concrete part is then
        // placed in its own system and in the assembly's system, and the results are copied back
        // into the PartInfo.
        foreach (AssemblyInfo assemblyInfo in CollectedParts)
        {
            CoordinateSystem cs;

            T3D.Point tempOrigin = null;
            T3D.Point tempXDirection = null;
            T3D.Point tempYDirection = null;
            T3D.Point firstWallOrigin = null;
            T3D.Point firstWallXDirection = null;
            T3D.Point firstWallYDirection = null;

            SetPlane setPlane1 = new SetPlane(Form1.model);
            setPlane1.Begin(assemblyInfo.mainPart.GetCoordinateSystem());
            assemblyInfo.SetLengthHeightWidth(assemblyInfo);

            bool foundFirstWall = false;

            foreach (PartInfo pInfo in assemblyInfo.concreteParts)
            {
                pInfo.SetLengthHeightWidth(assemblyInfo);

                // A first leaf gets its own axis layout only when DoubleWallEnabled is set. Every
                // other part, and a first leaf with that option off, is placed as
                // ELEMENT_ROOF_SLAB. Passing pInfo makes the origin come from the part's own
                // bounds.
                if (pInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && DoubleWallEnabled)
                    setPlane1.Begin(CreateCoordinateSystem(assemblyInfo, pInfo, pInfo.productType));
                else
                    setPlane1.Begin(CreateCoordinateSystem(assemblyInfo, pInfo, ProductTypeEnum.ELEMENT_ROOF_SLAB));

                // newOrigin is the zero point of the part-level system. It is registered with
                // setPlane1 before End and is read back into pInfo.origin only after Begin(cs), so
                // its stored value comes from the plane changes in between.
                Point newOrigin = new Point(0, 0, 0);

                setPlane1.AddPoints(new T3D.Point[] { newOrigin });

                setPlane1.End();

                Point minPoint = new Point(pInfo.minimumPoint);
                Point maxPoint = new Point(pInfo.maximumPoint);

                // Copies of the part bounds are registered so that they go through the switch to
                // the assembly-level system begun below. pInfo's own points are replaced only
                // after that switch.
                setPlane1.AddPoints(new T3D.Point[] { minPoint, maxPoint });

                // partInfo is null here, so the system comes from the assembly bounds. All parts
                // of one assembly share this frame, except that a first leaf with
                // DoubleWallEnabled has its axes swapped.
                if (pInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && DoubleWallEnabled)
                    cs = CreateCoordinateSystem(assemblyInfo, null, pInfo.productType);
                else
                    cs = CreateCoordinateSystem(assemblyInfo, null, ProductTypeEnum.ELEMENT_ROOF_SLAB);

                setPlane1.Begin(cs);

                // Girder origins are read here, before SwitchValues2nd runs, so the later
                // mirroring also negates them.
                if (pInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && pInfo.girders.Count > 0 && DoubleWallEnabled)
                {
                    foreach (GirderInfo girderInfo in pInfo.girders)
                    {
                        GetRebarsInformation(girderInfo);
                    }
                }

                pInfo.origin = new Point(newOrigin);
                pInfo.minimumPoint = new Point(minPoint);
                pInfo.maximumPoint = new Point(maxPoint);

                // newOrigin is removed before BuildLayers, so only minPoint and maxPoint stay
                // registered while BuildLayers uses setPlane1 and at End.
                setPlane1.RemovePoints(new T3D.Point[] { newOrigin });

                Scanner.BuildLayers(pInfo, setPlane1, cs);
                setPlane1.End();

                // Mount groups and surfaces are built after End with cs passed in. DrawPartPlanes
                // opens its own SetPlane on the same cs.
                Scanner.BuildMountGroups(pInfo, assemblyInfo, cs);
                Scanner.BuildSurfaces(assemblyInfo, pInfo, cs);
                DrawPartPlanes(pInfo, cs);
                // An origin and two points 1000 units along X and Y are registered in cs. After
                // End they become the assembly's reference frame, kept apart for the first leaf.
                setPlane1.Begin(cs);

                if (pInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST)
                {
                    firstWallOrigin = new Point(0, 0, 0);
                    firstWallXDirection = new Point(1000, 0, 0);
                    firstWallYDirection = new Point(0, 1000, 0);

                    setPlane1.AddPoints(new T3D.Point[] { firstWallOrigin, firstWallXDirection, firstWallYDirection });
                    foundFirstWall = true;
                }
                else
                {
                    tempOrigin = new Point(0, 0, 0);
                    tempXDirection = new Point(1000, 0, 0);
                    tempYDirection = new Point(0, 1000, 0);

                    setPlane1.AddPoints(new T3D.Point[] { tempOrigin, tempXDirection, tempYDirection });
                }

                // Mirroring runs after the frame points are created, so it changes only the
                // layers, rebars, girders, surfaces and mount groups already built for this part.
                if (pInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && DoubleWallEnabled)
                    SwitchValues2nd(pInfo);

                setPlane1.End();

                Form.MakeSubStep(assemblyInfo.counter);
            }

            // The first-leaf frame and the gap are written only when a first leaf was seen, once
            // for each assembly.
            if (foundFirstWall)
            {
                assemblyInfo.origin1stWall = firstWallOrigin;
                assemblyInfo.xDirection1stWall = firstWallXDirection;
                assemblyInfo.yDirection1stWall = firstWallYDirection;
                assemblyInfo.doubleWallGap = GetDoubleWallGap(assemblyInfo);
            }

            // Each part that is not a first leaf overwrites these, so the assembly keeps the frame
            // of the last such part. If there is none, they stay null.
            assemblyInfo.origin = tempOrigin;
            assemblyInfo.xDirection = tempXDirection;
            assemblyInfo.yDirection = tempYDirection;
        }
        // Always returns true, so RunExport marks the export complete whenever it gets this far.
        return true;
    }

    /// <summary>
    /// Mirrors a first leaf's exported data through its Z = 0 plane, in place. Layer order is
    /// reversed, rebar Z values and bend and rotation angles are negated, surface heights are made
    /// positive, and girder, mount group and mount-part origins are moved so that they stay on the
    /// lower face.
    /// </summary>
    private void SwitchValues2nd(PartInfo pInfo)
    {
        List<Layer> contour = pInfo.layers;
        // contour is the same list object as pInfo.layers, so Reverse reorders the part's own
        // layers.
        contour.Reverse();

        foreach (RebarAnalyzer rgi in pInfo.reinforcement)
        {
            foreach (RebarInfo ri in rgi.RebarInfos)
            {
                foreach (T3D.Point point in ri.geometry.Shape.Points)
                {
                    point.Z *= -1;
                }

                for (int j = 0; j < ri.bentYAngles.Count; j++)
                {
                    ri.bentYAngles[j] = ri.bentYAngles[j] * -1;
                }
                for (int j = 0; j < ri.rotXAngles.Count; j++)
                {
                    ri.rotXAngles[j] = ri.rotXAngles[j] * -1;
                }
            }
        }

        if (pInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && pInfo.girders.Count > 0)
        {
            if (DoubleWallEnabled)
            {
                foreach (GirderInfo girderInfo in pInfo.girders)
                {
                    // A block from origin.Z to origin.Z + height mirrors to the range from
                    // -origin.Z - height to -origin.Z. For example, origin.Z 50 with height 200
                    // becomes -250, the new lower face.
                    girderInfo.origin.Z *= -1;
                    girderInfo.origin.Z -= girderInfo.height;
                }
            }
        }

        foreach (SurfaceInfo sfcInfo in pInfo.surfaces)
        {
            // Only the magnitude is kept, so a height of -30 becomes 30.
            sfcInfo.height = System.Math.Abs(sfcInfo.height);
        }

        foreach (MountGroup mountGroup in pInfo.mountGroups)
        {
            if (mountGroup.origin != null)
            {
                // Groups without an origin are skipped, but their parts are still mirrored.
                mountGroup.origin.Z *= -1;
                mountGroup.origin.Z -= mountGroup.height;
            }
            foreach (PartInfo p in mountGroup.parts)
            {
                p.origin.Z *= -1;
                p.origin.Z -= p.height;
            }
        }
    }

    /// <summary>
    /// Returns the clear distance between the two leaves of a double wall, or 0 when the assembly
    /// lacks a first or second leaf. The leaves used are the ones held when the loop first has one
    /// of each.
    /// </summary>
    private double GetDoubleWallGap(AssemblyInfo assemblyInfo)
    {
        PartInfo firstLeaf = null;
        PartInfo secondLeaf = null;
        bool bothFound = false;

        foreach (PartInfo concretePart in assemblyInfo.concreteParts)
        {
            if (concretePart.productType == ProductTypeEnum.DOUBLE_WALL_1ST)
                firstLeaf = concretePart;

            else if (concretePart.productType == ProductTypeEnum.DOUBLE_WALL_2ND)
                secondLeaf = concretePart;

            if (firstLeaf != null && secondLeaf != null)
            {
                bothFound = true;
                break;
            }
        }

        if (bothFound)
        {
            SetPlane objPlane = new SetPlane(Form1.model);
            objPlane.Begin(firstLeaf.part.GetCoordinateSystem());

            // The corners are read while the first leaf's own coordinate system is active, begun
            // just above.
            T3D.Point part1TopRightCorner = firstLeaf.part.GetSolid().MaximumPoint;
            T3D.Point part1BottomLeftCorner = firstLeaf.part.GetSolid().MinimumPoint;
            T3D.Point part2TopLeftCorner = secondLeaf.part.GetSolid().MaximumPoint;

            // Each span vector differs from the corner only in X or only in Y, so the plane is the
            // first leaf's face at its maximum Z.
            GeometricPlane plane = new GeometricPlane(part1TopRightCorner,
                    new Vector(new T3D.Point(part1BottomLeftCorner.X, part1TopRightCorner.Y, part1TopRightCorner.Z) - part1TopRightCorner),
                    new Vector(new T3D.Point(part1TopRightCorner.X, part1BottomLeftCorner.Y, part1TopRightCorner.Z) - part1TopRightCorner)
               );

            // The projection distance is the Z separation of the two maximum corners, which still
            // includes one leaf's thickness.
            T3D.Point projected = Projection.PointToPlane(part2TopLeftCorner, plane);
            double newGap = Distance.PointToPoint(part2TopLeftCorner, projected);

            // The higher leaf's height is subtracted. Leaf 1 spans Z 0 to 70 and leaf 2 has its
            // top at -80: distance 150 minus 70 gives 80. Leaf 2 spans 150 to 220 with height 70:
            // distance 220 minus 70 gives 150, but the gap is 80. Only the first case uses the
            // leaf whose top is the reference.
            if (part1TopRightCorner.Z > part2TopLeftCorner.Z)
                newGap -= firstLeaf.height;
            else
                newGap -= secondLeaf.height;

            objPlane.End();
            return newGap;
        }
        return 0;
    }

}
