/*
 * Per-part helpers for the export. They draw planes, contours, rebars and mount groups when asked,
 * check the numbering of the current selection and attach ignored-class parts. They also read
 * girder rebar geometry and test parts for double-wall role and class. Drawing happens only when
 * DrawContours or DrawDetails is set, and each pass opens its own SetPlane on the part's
 * coordinate system.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using T3D = Tekla.Structures.Geometry3d;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;
using Compare = pelnovel.Compare;
using SetPlane = pelnovel.SetPlane;
using UI = pelnovel.UI;

using QuavaRa;


partial class ExportController
{
    public static int RoundingDigits = 3;

    private void DrawPartPlanes(PartInfo assemblyInfo, CoordinateSystem coordinateSystem)
    {

        // The contour plane is not drawn for a second leaf. Details are drawn for every part type.
        if (DrawContours && assemblyInfo.productType != ProductTypeEnum.DOUBLE_WALL_2ND)
        {
            SetPlane setPlane1 = new SetPlane(Form1.model);
            setPlane1.Begin(coordinateSystem);

            UI.DrawPlane();
            setPlane1.End();
        }

        if (DrawDetails)
        {
            SetPlane setPlane2 = new SetPlane(Form1.model);
            setPlane2.Begin(coordinateSystem);

            foreach (Layer layer in assemblyInfo.layers)
            {
                foreach (List<LineProperties> line in layer.Contours)
                {
                    DrawLine(line, 0);
                }

            }

            // Surface contours come only from the first layer, so each surface needs at least one.
            // They are raised by half the Z extent: a surface from Z 0 to 60 is drawn at +30.
            foreach (SurfaceInfo surface in assemblyInfo.surfaces)
            {
                foreach (List<LineProperties> line in surface.layers[0].Contours)
                {
                    DrawLine(line, (surface.maximumPoint.Z - surface.minimumPoint.Z) / 2);
                }
            }
            foreach (RebarAnalyzer rgi in assemblyInfo.reinforcement)
            {
                foreach (RebarInfo ri in rgi.RebarInfos)
                {
                    // Consecutive shape points are joined, and the loop stops at the last point. n
                    // points give n - 1 segments and no closing line.
                    int j = 0;
                    foreach (T3D.Point point in ri.geometry.Shape.Points)
                    {
                        ++j;
                        if (j == ri.geometry.Shape.Points.Count)
                            break;

                        T3D.Point toPoint = ri.geometry.Shape.Points[j] as T3D.Point;
                        UI.DrawLine(point, toPoint);
                    }
                }
            }

            setPlane2.End();

            // MountGroupMode 1 and 3 draw one outline per group. Any other value draws each part
            // of each group.
            if (MountGroupMode == 1 || MountGroupMode == 3)
            {
                foreach (MountGroup mg in assemblyInfo.mountGroups)
                {
                    // The corner points are registered with setPlane2 before Begin, the same
                    // pattern WriteInfoFromPartsInListToPxml uses.
                    setPlane2.AddPoints(new T3D.Point[] { mg.maximumPoint, mg.minimumPoint });
                    setPlane2.Begin(coordinateSystem);

                    DrawGeometry(mg.layers, mg.origin.Z, (mg.maximumPoint.Z - mg.minimumPoint.Z) / 2);

                    setPlane2.End();
                }
            }
            else
            {
                foreach (MountGroup mg in assemblyInfo.mountGroups)
                {
                    foreach (PartInfo part in mg.parts)
                    {
                        setPlane2.AddPoints(new T3D.Point[] { part.maximumPoint, part.minimumPoint });
                        setPlane2.Begin(coordinateSystem);

                        DrawGeometry(part.layers, part.origin.Z, (part.maximumPoint.Z - part.minimumPoint.Z) / 2);

                        setPlane2.End();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws each segment shifted by heigh in Z and keeps the segment's own X and Y.
    /// </summary>
    private void DrawLine(List<LineProperties> contour, double heigh)
    {
        foreach (LineProperties line in contour)
        {
            UI.DrawLine(new T3D.Point(line.line.Point1.X, line.line.Point1.Y, line.line.Point1.Z + heigh),
                new T3D.Point(line.line.Point2.X, line.line.Point2.Y, line.line.Point2.Z + heigh));
        }
    }

    /// <summary>
    /// Draws each layer's Cutout as a closed polygon at Z = heigh + |height|. The index wraps to 0
    /// at the end, so the last point joins the first: four points give four segments.
    /// </summary>
    private void DrawGeometry(List<Layer> layers, double heigh, double height)
    {
        if (Compare.LT(height, 0))
            height = -height;

        foreach (Layer layer in layers)
        {
            int i = 0;
            foreach (T3D.Point point in layer.Cutout)
            {
                ++i;
                if (i == layer.Cutout.Count)
                    i = 0;

                T3D.Point toPoint = layer.Cutout[i] as T3D.Point;
                UI.DrawLine(new T3D.Point(point.X, point.Y, heigh + height),
                    new T3D.Point(toPoint.X, toPoint.Y, heigh + height));
            }
        }
    }

    /// <summary>
    /// Returns false when any selected part's numbering is not up to date, and true otherwise,
    /// including for an empty selection. Objects that are not parts are skipped, and a part whose
    /// check throws ArgumentException counts as up to date.
    /// </summary>
    private bool SetPlanesAndDimensions()
    {
        bool planesSet = true;

        ModelObjectSelector objSelector = new ModelObjectSelector();
        ModelObjectEnumerator objEnum = objSelector.GetSelectedObjects();
        objEnum.SelectInstances = false;
        while (objEnum.MoveNext())
        {
            Part part = objEnum.Current as Part;
            if (part == null)
                continue;
            try
            {
                if (!Operation.IsNumberingUpToDate(objEnum.Current))
                {
                    planesSet = false;
                }
            }
            catch (ArgumentException)
            { }
        }
        // SelectInstances is off only during the scan and is set back to true afterwards.
        objEnum.Reset();
        objEnum.SelectInstances = true;
        return planesSet;
    }


    /// <summary>
    /// For each assembly, parts whose class is in IgnoredClasses are recorded on the concrete
    /// PartInfo that FindPartInfo matches. They are searched among both the plain parts and the
    /// assembly parts. A part with no match is dropped, and IgnoredClasses must be set before the
    /// call.
    /// </summary>
    private void AddSkippedParts(ArrayList assemblies)
    {
        foreach (AssemblyInfo assemblyInfo in assemblies)
        {
            ArrayList plainParts = new ArrayList();
            Scanner.CollectPlainParts(assemblyInfo.assembly, plainParts);

            foreach (Part part in plainParts)
            {
                if (IgnoredClasses.Contains(part.Class))
                {
                    PartInfo partInfo = Scanner.FindPartInfo(part, assemblyInfo.concreteParts);
                    if (partInfo != null)
                    {
                        partInfo.ignoredParts.Add(part);
                    }
                }
            }
            ArrayList assemblyParts = new ArrayList();
            Scanner.CollectAssemblyParts(assemblyInfo.assembly, assemblyParts);

            foreach (Part part in assemblyParts)
            {
                if (IgnoredClasses.Contains(part.Class))
                {
                    PartInfo partInfo = Scanner.FindPartInfo(part, assemblyInfo.concreteParts);
                    if (partInfo != null)
                    {
                        partInfo.ignoredParts.Add(part);
                    }
                }
            }
        }
    }

    //	Get start points and end points of rebars or beams
    private void GetRebarObjectPoints(GirderRebarInfo girderRebar)
    {
        // Types are matched exactly with GetType, so the Beam and PolyBeam branches do not take
        // derived types. Anything else must be a Reinforcement with at least one geometry, and
        // only the first geometry's points are used.
        if (girderRebar.part.GetType() == typeof(Beam))
        {
            Beam beam = girderRebar.part as Beam;
            // Select loads the beam from the model before its end points are read. This branch
            // keeps the existing points list and refills it, while the other branches replace the
            // list object.
            beam.Select();
            girderRebar.points.Clear();
            girderRebar.points.Add(beam.StartPoint);
            girderRebar.points.Add(beam.EndPoint);
        }
        else if (girderRebar.part.GetType() == typeof(PolyBeam))
        {
            PolyBeam polyBeam = girderRebar.part as PolyBeam;
            polyBeam.Select();
            girderRebar.points = polyBeam.Contour.ContourPoints;
        }
        else
        {
            ArrayList rebarGeometries = (girderRebar.part as Reinforcement).GetRebarGeometries(false);
            girderRebar.points = (rebarGeometries[0] as RebarGeometry).Shape.Points;
        }
    }

    /// <summary>
    /// Reads points for the girder's rebars, then sets angle and origin from the first two points
    /// of one rebar. A FRAME girder uses its front rebar, and any other girder its first straight
    /// rebar, so that list needs at least two points. SetProperties runs after angle and origin are
    /// set.
    /// </summary>
    private void GetRebarsInformation(GirderInfo girder)
    {
        GetRebarObjectPoints(girder.straightRebar1);

        GetRebarObjectPoints(girder.straightRebar2);

        GetRebarObjectPoints(girder.bendedRebar1);

        if (girder.type == GirderType.FRAME)
        {
            GetRebarObjectPoints(girder.frontRebar);
            GetRebarObjectPoints(girder.bendedRebar2);

            girder.angle = RebarAnalyzer.GetRebarAngle(girder.frontRebar.points[0] as T3D.Point, girder.frontRebar.points[1] as T3D.Point, Axis.X_AXIS);
            girder.origin = girder.frontRebar.points[0] as T3D.Point;
        }
        else
        {
            girder.angle = RebarAnalyzer.GetRebarAngle(girder.straightRebar1.points[0] as T3D.Point, girder.straightRebar1.points[1] as T3D.Point, Axis.X_AXIS);
            girder.origin = girder.straightRebar1.points[0] as T3D.Point;
        }

       girder.SetProperties();
    }

    public bool IsDoubleWallFirstPart(Part part)
    {
        string ifcKeyword = "";
        // ifcKeyword starts empty, and the result is true only when the report property named by
        // the resource equals the first-leaf keyword.
        part.GetReportProperty(StringResources.LookupString(17800), ref ifcKeyword);
        return ifcKeyword == StringResources.LookupString(17798);
    }

    public bool IsDoubleWallSecondPart(Part part)
    {
        string ifcKeyword = "";
        part.GetReportProperty(StringResources.LookupString(17800), ref ifcKeyword);
        return ifcKeyword == StringResources.LookupString(17809);
    }

    //	Checks if part should be ignored
    public bool ShouldIncludePart(Part part)
    {
        // A second leaf is always included, before the class filter is looked at. Otherwise the
        // result is true only when UseClassFilter is off and the part's class is in
        // ExcludedClasses.
        bool partIsIfc = IsDoubleWallSecondPart(part);
        if (partIsIfc)
        {
            return true;
        }
        if (!UseClassFilter)
        {
            return ExcludedClasses.Contains(part.Class);
        }
        return false;
    }

}
