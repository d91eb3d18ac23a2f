/*
 * Turns the classified parts of a MarkObject into export data. MarkData builds two Frame groups
 * (outer, then inner), three Panel groups (window, door, panel) and one MarkLocation from the
 * current work plane. It also caches project-wide values in static properties. For outer frames,
 * each part keeps the longest side of its bounding-box base that lies on the mark edges. For inner
 * frames, each part gets a line along its X or Y extent through its centre. The static values are
 * read only while clientNumber is null, so Initialize must run before they are read again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using LineSegment = Tekla.Structures.Geometry3d.LineSegment;
using Distance = Tekla.Structures.Datatype.Distance;

namespace CS_Matrix_Kozijn_Export_Import_DRABERIA
{
    /// <summary>
    /// One export record per mark; the instance lists are set in the constructor, while the static
    /// properties are shared by every MarkData.
    /// </summary>
    public class MarkData
    {
        /// <summary>
        /// The constructor fills this with a single MarkLocation.
        /// </summary>
        public List<MarkLocation> locations { get; protected set; }
        public string name { get; protected set; }
        public List<Panel> allPanels { get; protected set; }
        public List<Frame> allFrames { get; protected set; }
        /// <summary>
        /// Read together with the project values; Initialize does not clear it, so it keeps the
        /// last value read.
        /// </summary>
        public static Distance.UnitType unit { get; protected set; }
        public static string clientNumber { get; protected set; }
        public static string projectNumber { get; protected set; }
        public static string projectName { get; protected set; }
        public static string manufacturerName { get; protected set; }
        public static string manufacturerWebsite { get; protected set; }

        public MarkData(MarkObject markObject, List<LineSegment> markEdges, Model model, string assemblyPosition)
        {
            //---Frames
            Frame outerFrame = new Frame(markObject.outerFrame, markEdges);
            // Inner frames take no edges; their lines come from each part's own extents.
            Frame innerFrame = new Frame(markObject.innerFrame);
            //Add frames
            List<Frame> allFrames = new List<Frame>();
            // The order is outer group then inner group, and each entry is a whole group rather
            // than one part.
            allFrames.Add(outerFrame);
            allFrames.Add(innerFrame);
            this.allFrames = allFrames;

            //---Panels
            Panel windows = new Panel(AllConstants.panelType.Window, markObject.window);
            Panel doors = new Panel(AllConstants.panelType.Door, markObject.door);
            Panel panels = new Panel(AllConstants.panelType.Panel, markObject.panel);
            
            //Add panels
            List<Panel> allPanels = new List<Panel>();
            // The order is window, door, panel; an empty category still yields a Panel with no
            // instances and a depthOffset of 0.
            allPanels.Add(windows);
            allPanels.Add(doors);
            allPanels.Add(panels);

            this.allPanels = allPanels;

            //Add location
            locations = new List<MarkLocation>();
            // Taken from the work plane current at construction, so a plane change between marks
            // changes the stored location.
            locations.Add(new MarkLocation(model));

            //Add name
            this.name = assemblyPosition;

            // Once clientNumber is assigned here, later constructions skip this block until
            // Initialize sets it back to null.
            if (clientNumber == null)
            {
                //Get all settings
                Hashtable projectAssemblyProperties = new Hashtable();
                Hashtable projectProperties = new Hashtable();

                ProjectInfo projectInfo = model.GetProjectInfo();
                projectInfo.GetStringUserProperties(ref projectProperties);
                Dialogs.SetSettings("");
                unit = Distance.CurrentUnitType;

                clientNumber = GetUserProperty("matrix_klantnr", projectProperties, "");
                projectName = projectInfo.Name;
                projectNumber = projectInfo.ProjectNumber;
                // The manufacturer values come from the assembly of the first mark built after
                // Initialize and are reused for all later marks.
                markObject.assembly.GetStringUserProperties(ref projectAssemblyProperties);
                manufacturerName = GetUserProperty("fabrikant_naam", projectAssemblyProperties, "");
                manufacturerWebsite = GetUserProperty("fabrikant_website", projectAssemblyProperties, "");
            }
        }

        /// <summary>
        /// Returns the stored value as text, or defaultValue when the key is absent.
        /// </summary>
        public static string GetUserProperty(string propertyName, Hashtable userProperties, string defaultValue)
        {
            return userProperties.ContainsKey(propertyName) ? userProperties[propertyName].ToString() : defaultValue;
        }

        /// <summary>
        /// Clears the cached project strings so the next MarkData constructor reads them again;
        /// unit is left unchanged.
        /// </summary>
        public static void Initialize()
        {
            clientNumber = null;
            projectNumber = null;
            projectName = null;
            manufacturerName = null;
            manufacturerWebsite = null;
        }
    }

    /// <summary>
    /// A group of frame parts with one shared width and depth and one line per part.
    /// </summary>
    public class Frame
    {
        public bool isEdgeFrame { get; protected set; }
        public double frameWidth { get; protected set; }
        public double frameDepth { get; protected set; }
        public List<FrameInstance> frameInstances { get; protected set; }

        /* PARAMS OUTER FRAMES */
        public Frame(List<MarkFramePart> inputFrame, List<LineSegment> markEdges)
        {
            // Outer frame: each part is matched against the outline edges of the mark.
            isEdgeFrame = true;

            frameInstances = new List<FrameInstance>();

            for (int i = 0; i < inputFrame.Count; i++)
            {
                #region
                // Width and depth come from the first part's Y and Z extents, even if that part is
                // skipped later; with no parts both stay 0.
                if (i == 0)
                {
                    frameWidth = Math.Abs(inputFrame[i].maxPoint.Y - inputFrame[i].minPoint.Y);
                    frameDepth = Math.Abs(inputFrame[i].maxPoint.Z - inputFrame[i].minPoint.Z);
                }

                List<Point> boundingBoxFrame = new List<Point>();
                List<LineSegment> frameEdges = new List<LineSegment>();

                // The four corners of the box's base rectangle at min Z, listed in order around
                // it, so consecutive points form its sides.
                boundingBoxFrame.Add(new Point(inputFrame[i].minPoint));
                boundingBoxFrame.Add(new Point(inputFrame[i].maxPoint.X, inputFrame[i].minPoint.Y, inputFrame[i].minPoint.Z));
                boundingBoxFrame.Add(new Point(inputFrame[i].maxPoint.X, inputFrame[i].maxPoint.Y, inputFrame[i].minPoint.Z));
                boundingBoxFrame.Add(new Point(inputFrame[i].minPoint.X, inputFrame[i].maxPoint.Y, inputFrame[i].minPoint.Z));

                for (int j = 0; j < boundingBoxFrame.Count; j++)
                {
                    Point sideStart = boundingBoxFrame[j];
                    // The modulo closes the loop: for j = 3 the side runs from corner 3 back to
                    // corner 0.
                    Point sideEnd = boundingBoxFrame[(j + 1) % boundingBoxFrame.Count];

                    // A side counts when pelnovel's ZR check holds for the distances of both its
                    // ends to the same mark edge; the break keeps a side from being added twice.
                    foreach (LineSegment lineSegment in markEdges)
                        if (pelnovel.Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(sideStart, lineSegment)) && pelnovel.Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(sideEnd, lineSegment)))
                        {
                            frameEdges.Add(new LineSegment(sideStart, sideEnd));
                            break;
                        }
                }

                // A part with no side on the outline gets no FrameInstance, so frameInstances can
                // be shorter than inputFrame.
                if (frameEdges.Count == 0)
                    continue;

                // Sorting by descending length puts the longest matching side at index 0. For
                // example, a 1000 by 60 base whose four sides all match keeps a 1000-long side.
                frameEdges.Sort(new LineSegmentLengthSorterDownwards());
                frameInstances.Add(new FrameInstance(inputFrame[i].part.Identifier.ID, frameEdges[0]));
                #endregion
            }
        }

        /* PARAMS INNER FRAMES */
        public Frame(List<MarkFramePart> inputFrame)
        {
            // Inner frame: no outline is needed, because the line comes from the part's own box.
            isEdgeFrame = false;

            frameInstances = new List<FrameInstance>();

            for (int i = 0; i < inputFrame.Count; i++)
            {
                if (i == 0)
                {
                    frameWidth = Math.Abs(inputFrame[i].maxPoint.Y - inputFrame[i].minPoint.Y);
                    frameDepth = Math.Abs(inputFrame[i].maxPoint.Z - inputFrame[i].minPoint.Z);
                }


                #region
                Point partMinPart = inputFrame[i].minPoint;
                Point partMaxPart = inputFrame[i].maxPoint;
                Point partCenter = inputFrame[i].centerPoint;

                //Find longest side
                double deltaX = Math.Abs(partMaxPart.X - partMinPart.X);
                double deltaY = Math.Abs(partMaxPart.Y - partMinPart.Y);
                double deltaZ = Math.Abs(partMaxPart.Z - partMinPart.Z);

                LineSegment edge;

                // When the GT checks of X against Y and of X against Z both pass, the line runs
                // along X at the centre Y. Otherwise it runs along Y at the centre X, which also
                // covers parts longest in Z. Both lines lie at min Z. For example, min (0,0,0) and
                // max (60,1200,80), with centre (30,600,40), give (30,0,0) to (30,1200,0).
                if (pelnovel.Compare.GT(deltaX, deltaY) && pelnovel.Compare.GT(deltaX, deltaZ))
                    edge = new LineSegment(new Point(partMinPart.X, partCenter.Y, partMinPart.Z), new Point(partMaxPart.X, partCenter.Y, partMinPart.Z));
                else
                    edge = new LineSegment(new Point(partCenter.X, partMinPart.Y, partMinPart.Z), new Point(partCenter.X, partMaxPart.Y, partMinPart.Z));


                frameInstances.Add(new FrameInstance(inputFrame[i].part.Identifier.ID, edge));
                #endregion
            }
        }
    }

    /// <summary>
    /// Links a model part ID to the line that represents that part.
    /// </summary>
    public class FrameInstance
    {
        public int id { get; protected set; }
        public LineSegment frameLine { get; protected set; }

        public FrameInstance(int id, LineSegment frameLine)
        {
            this.id = id;
            this.frameLine = frameLine;
        }
    }

    /// <summary>
    /// One panel category together with all its instances.
    /// </summary>
    public class Panel
    {
        public AllConstants.panelType type { get; protected set; }
        public List<PanelInstance> panelInstances { get; protected set; }
        public double depthOffset { get; protected set; }

        public Panel(AllConstants.panelType panelType, List<MarkPanelPart> inputPanels)
        {
            this.type = panelType;

            panelInstances = new List<PanelInstance>();

            // The offset is the first panel's min Z, or 0 when the category is empty.
            if (inputPanels.Count <= 0)
                depthOffset = 0;
            else
                depthOffset = inputPanels[0].minPoint.Z;

            foreach (MarkPanelPart markPart in inputPanels)
            {
                Hashtable userProperties = new Hashtable();
                markPart.part.GetStringUserProperties(ref userProperties);
                // The left-side and top-side molding types are joined in that order, and a missing
                // property adds nothing. For example, "A" and "B" give "AB", while only "B" gives
                // "B".
                string swingAType = MarkData.GetUserProperty("MOLDING_TYPE_LEFT_SIDE", userProperties, "");
                string moldingType = MarkData.GetUserProperty("MOLDING_TYPE_TOP_SIDE", userProperties, "");

                string fullMoldingType = string.Format("{0}{1}", swingAType, moldingType);
                panelInstances.Add(new PanelInstance(markPart.part.Identifier.ID, markPart.panelPoints, fullMoldingType, panelType));
            }
        }
    }

    public class PanelInstance
    {
        public int id { get; protected set; }
        public List<Point> panelPoints { get; protected set; }
        public string swingAType { get; protected set; }

        public PanelInstance(int id, List<Point> panelPoints, string swingAType, AllConstants.panelType panelType)
        {
            this.id = id;
            this.panelPoints = panelPoints;

            // When the joined string is blank, a default is chosen by type: LMRM for panels, FI
            // for windows, and an empty string otherwise.
            if (!String.IsNullOrWhiteSpace(swingAType) && swingAType != "")
                this.swingAType = swingAType;
            else if (panelType == AllConstants.panelType.Panel)
                this.swingAType = "LMRM";
            else if (panelType == AllConstants.panelType.Window)
                this.swingAType = "FI";
            else
                this.swingAType = "";
        }
    }

    public class MarkLocation
    {
        public Vector rotationVector { get; protected set; }
        public double projectZ { get; protected set; }
        public double projectY { get; protected set; }
        public double projectX { get; protected set; }

        public MarkLocation(Model model)
        {
            TransformationPlane transformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            // Transforming the local origin and the point 100 along local Z to global gives the
            // plane origin and its Z direction, and normalizing removes the 100 length. A plane
            // equal to the global one yields (0,0,1) and origin (0,0,0).
            Point origin = transformationPlane.TransformationMatrixToGlobal.Transform(new Point());
            Point zAxisPoint = transformationPlane.TransformationMatrixToGlobal.Transform(new Point(0, 0, 100));

            rotationVector = new Vector(zAxisPoint - origin);
            rotationVector.Normalize();

            projectZ = origin.Z;
            projectY = origin.Y;
            projectX = origin.X;
        }
    }

    public class LineSegmentLengthSorterDownwards : IComparer<LineSegment>
    {
        /// <summary>
        /// The arguments are swapped in the comparison, so the longest segment sorts first.
        /// </summary>
        public int Compare(LineSegment line1, LineSegment line2)
        { return line2.Length().CompareTo(line1.Length()); }
    }

    /// <summary>
    /// Wraps a part with the bounding box of its solid and the centre of that box.
    /// </summary>
    public class MarkFramePart
    {
        public Part part { get; protected set; }
        /// <summary>
        /// Kept for MarkPanelPart, which intersects it with a plane.
        /// </summary>
        protected Solid partSolid;

        public Point minPoint { get; protected set; }
        public Point maxPoint { get; protected set; }
        public Point centerPoint { get; protected set; }

        public MarkFramePart(Part markPart)
        {
            partSolid = markPart.GetSolid();
            part = markPart;
            minPoint = new Point(partSolid.MinimumPoint);
            maxPoint = new Point(partSolid.MaximumPoint);
            // Midpoint of the box: min (0,0,0) and max (100,50,20) give centre (50,25,10).
            centerPoint = new Point((minPoint.X + maxPoint.X) / 2, (minPoint.Y + maxPoint.Y) / 2, (minPoint.Z + maxPoint.Z) / 2);
        }
    }

    public class MarkPanelPart : MarkFramePart
    {
        public List<Point> panelPoints;

        public MarkPanelPart(Part markPart)
            : base(markPart)
        {
            panelPoints = new List<Point>();

            // The centre and the points 100 along X and along Y span the XY plane at the centre's
            // Z, which is then cut through the solid.
            Point xAxisPoint = new Point(centerPoint);
            Point yAxisPoint = new Point(xAxisPoint);

            xAxisPoint.X += 100;
            yAxisPoint.Y += 100;

            ArrayList facesList = partSolid.Intersect(centerPoint, xAxisPoint, yAxisPoint);
            pelnovel.SetPlane setPlane = new pelnovel.SetPlane(new Model());

            // With a null or empty intersection result, the panel keeps no points.
            if (facesList != null)
                if (facesList.Count > 0)
                {
                    // Only the first point list from the intersection is used.
                    foreach (Point p in (ArrayList)facesList[0])
                    {
                        panelPoints.Add(p);

                        setPlane.AddPoints(p);
                    }

                    // The sort runs between Begin and End of the pelnovel SetPlane, whose system
                    // sits at the solid's minimum point with X and Y axes, so the ordering happens
                    // while that plane is set.
                    setPlane.Begin(new CoordinateSystem(partSolid.MinimumPoint, new Vector(100, 0, 0), new Vector(0, 100, 0)));
                    panelPoints.Sort(new PointAnticlockwiseSorter());
                    setPlane.End();
                }
        }
    }

    /// <summary>
    /// Orders parts by centre X, lowest first; MarkObject uses it for inner frames.
    /// </summary>
    public class MarkPartSorterByX : IComparer<MarkFramePart>
    {
        public int Compare(MarkFramePart part1, MarkFramePart part2)
        {
            return part1.centerPoint.X.CompareTo(part2.centerPoint.X);
        }
    }

    /// <summary>
    /// Orders points with GeometryExtensions.ComparePolar.
    /// </summary>
    public class PointAnticlockwiseSorter : IComparer<Point>
    {
        public int Compare(Point point1, Point point2)
        {
            return GeometryExtensions.ComparePolar(point1, point2);
        }
    }

    /// <summary>
    /// Applies the same polar comparison to part centres; MarkObject uses it to order outer frames.
    /// </summary>
    public class MarkPartAnticlockwiseSorter : IComparer<MarkFramePart>
    {
        public int Compare(MarkFramePart part1, MarkFramePart part2)
        {
            return GeometryExtensions.ComparePolar(part1.centerPoint, part2.centerPoint);
        }
    }
}
