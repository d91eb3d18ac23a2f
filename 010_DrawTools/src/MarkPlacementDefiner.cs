/*
 * Rebuilds the part marks of cast unit and assembly drawings so they sit beside the contour of the
 * main part. For each handled view, DoIt works through a fixed sequence of steps. It gathers the
 * drawing parts, then the main part's contour, then the sized marks. It pairs each mark with one
 * part, clears pairings whose part is not near the contour, and inserts an along-line mark or text
 * for each remaining pair. The steps share the instance lists markParts, contourPoints and marks,
 * which are cleared per view, so the calls must keep DoIt's order. The model work plane is
 * switched to each view's display coordinate system while it is processed and restored afterwards;
 * settings come from DepositMarksDefs.GetInstance().
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Drawing = Tekla.Structures.Drawing;

#region MarkPlacementDefiner
/// <summary>
/// Places the part marks of an assembly or cast unit drawing along the contour of the main part.
/// </summary>
internal sealed class MarkPlacementDefiner : DrawTools.DrawingDefinerBase
{
    #region Fields
    #region Private
    /// <summary>
    /// Distance in view units between the contour and a placed mark's line; reloaded from the
    /// settings for every handled view.
    /// </summary>
    double markBorderDistance;
    /// <summary>
    /// Angle in degrees under which a part counts as parallel to its nearest contour line; DoIt
    /// resets it to 5.0 per view and PlaceMarks converts it to radians.
    /// </summary>
    double angleToleranceDegrees;
    Drawing.DrawingHandler drawingHandler;
    /// <summary>
    /// Selects InsertAlongLineText instead of InsertAlongLineMark in PlaceMarks; the constructor
    /// sets it to false.
    /// </summary>
    bool placeAsText;
    /// <summary>
    /// One entry per drawing part of the current view, filled by CollectParts, minus the main part
    /// (CollectContour), with its paired mark set by PairMarksWithParts and possibly cleared by
    /// DropMarksAwayFromContour.
    /// </summary>
    List<DrawTools.Core.MarkDrawingPart> markParts = new List<DrawTools.Core.MarkDrawingPart>();
    /// <summary>
    /// Contour of the main part, filled by GetSolidContourScan and read by PlaceMarks and
    /// IsNearContour.
    /// </summary>
    List<Tekla.Structures.Geometry3d.Point> contourPoints = new List<Tekla.Structures.Geometry3d.Point>();
    /// <summary>
    /// Marks of the current view with a non-zero bounding box, filled by CollectMarks and consumed
    /// by PairMarksWithParts.
    /// </summary>
    List<Drawing.Mark> marks = new List<Drawing.Mark>();
    #endregion
    #endregion

    #region Constructors
    /// <summary>
    /// Create the definer and refresh the settings file.
    /// </summary>
    /// <param name="drawingHandler">the drawing handler used to save the active drawing.</param>
    public MarkPlacementDefiner(Drawing.DrawingHandler drawingHandler)
    {
        this.drawingHandler = drawingHandler;
        // This value is what DoIt passes to RemoveExistingDrawingObjects and what
        // InsertAlongLineText writes as user property on each inserted text.
        udaProgramNameValue = MarksDefinitions.ProgramName;
        // The settings are read before they are saved, so the file is written with the values just
        // loaded.
        MarksDefinitions.ReadFromFile();
        MarksDefinitions.SaveToFile();
        placeAsText = false;
    }
    #endregion

    #region Properties
    #region Private
    private DrawTools.DepositMarksDefs MarksDefinitions
    {
        get
        {
            return DrawTools.DepositMarksDefs.GetInstance();
        }
    }
    #endregion
    #endregion

    #region Methods
    #region Public
    /// <summary>
    /// Process the drawing: collect parts, contour and marks, then place the marks.
    /// </summary>
    /// <param name="drw">the drawing.</param>
    /// <param name="saveWorkInTool">save the drawing when something changed.</param>
    public override void DoIt(Drawing.Drawing drw, bool saveWorkInTool)
    {
        // Only these two drawing types carry an AssemblyIdentifier; any other drawing is logged
        // and left unchanged.
        if (!(drw is Drawing.CastUnitDrawing) && !(drw is Drawing.AssemblyDrawing))
        {
            InformationLog.AddError(EmbeddedStringTable.LookupString(33661), DrawTools.Core.LogItemInformationType.NOTHING);
            return;
        }

        bool modified = false;
        Model model = new Model();
        // Kept so the caller's work plane can be restored on both the normal and the exception
        // path.
        TransformationPlane originalPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        try
        {
            // Starting from an empty TransformationPlane gives the global plane, restored after
            // each view so every view starts from the same state.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            TransformationPlane globalPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            Drawing.DrawingObjectEnumerator views = drw.GetSheet().GetViews();
            while (views.MoveNext())
            {
                Drawing.View view = views.Current as Drawing.View;
                // Views rejected by HandleThisView for the configured view name are skipped
                // without changing the work plane.
                if (view == null || !HandleThisView(view, MarksDefinitions.NameOfView))
                {
                    continue;
                }

                // With the plane set to the view's display coordinate system, model geometry read
                // below (solids, reference lines, contour) comes in the same coordinates as the
                // view's marks.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(view.DisplayCoordinateSystem));
                Identifier assemblyId;
                if (drw is Drawing.CastUnitDrawing)
                {
                    assemblyId = (drw as Drawing.CastUnitDrawing).AssemblyIdentifier;
                }
                else
                {
                    assemblyId = (drw as Drawing.AssemblyDrawing).AssemblyIdentifier;
                }
                // The direct cast throws for anything that is not an Assembly; the catch below
                // then restores the plane and logs the exception.
                Assembly assembly = (Assembly)model.SelectModelObject(assemblyId);
                Beam mainPart = assembly.GetMainPart() as Beam;
                if (mainPart != null)
                {
                    // Views are placed before their objects are read, so the positions used below
                    // match the current layout.
                    drw.PlaceViews();
                    Drawing.DrawingObjectEnumerator viewObjects = view.GetAllObjects();
                    modified |= RemoveExistingDrawingObjects(viewObjects, udaProgramNameValue);
                    // The per-view lists are emptied here so parts, contour points and marks of an
                    // earlier view do not carry over.
                    markParts.Clear();
                    contourPoints.Clear();
                    marks.Clear();
                    markBorderDistance = MarksDefinitions.MarkBorderDistance;
                    angleToleranceDegrees = 5.0;
                    // CollectParts must run before CollectContour, which removes the main part
                    // from markParts, and before PairMarksWithParts, which indexes into markParts.
                    CollectParts(model, viewObjects);
                    CollectContour(model, view, mainPart, viewObjects);
                    CollectMarks(model, view, mainPart, viewObjects);
                    PairMarksWithParts();
                    DropMarksAwayFromContour();
                    // The result of placing is combined with the earlier value, so the save below
                    // covers changes made in any handled view.
                    modified |= PlaceMarks(model, view);
                    if (modified && saveWorkInTool)
                    {
                        drw.PlaceViews();
                    }
                }
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
            }
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalPlane);
        }
        catch (Exception ex)
        {
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalPlane);
            InformationLog.AddException(ex.ToString(), DrawTools.Core.LogItemInformationType.NOTHING);
        }

        // The save runs after the loop and also after a caught exception, so any change already
        // made in an earlier view is still saved; a failed save is only logged.
        if (modified && saveWorkInTool && !drawingHandler.SaveActiveDrawing())
        {
            InformationLog.AddError(EmbeddedStringTable.LookupString(34833), DrawTools.Core.LogItemInformationType.NOTHING);
        }
    }

    /// <summary>
    /// Check whether a point lies inside a polygon, projected on the XY plane.
    /// </summary>
    /// <param name="polygon">the polygon.</param>
    /// <param name="point">the point to check.</param>
    /// <param name="includeBoundary">a point on an edge counts as inside.</param>
    /// <returns>true when the point is inside.</returns>
    public bool IsPointInPolygon(Tekla.Structures.Model.Polygon polygon, Tekla.Structures.Geometry3d.Point point, bool includeBoundary)
    {
        // Crossing-number test: every edge that straddles the point's X and passes below the point
        // toggles the flag, and an odd count means inside.
        bool inside = false;
        if (polygon == null || point == null)
        {
            return false;
        }
        // Fewer than three corners cannot enclose an area, so the answer is false even when
        // includeBoundary is set.
        if (polygon.Points.Count < 3)
        {
            return false;
        }

        Tekla.Structures.Model.Polygon flatPolygon = new Tekla.Structures.Model.Polygon();
        // Z is dropped from the point and every corner, so the test works on the XY projection
        // only.
        Tekla.Structures.Geometry3d.Point flatPoint = new Tekla.Structures.Geometry3d.Point(point.X, point.Y, 0.0);
        for (int i = 0; i < polygon.Points.Count; i++)
        {
            Tekla.Structures.Geometry3d.Point corner = new Tekla.Structures.Geometry3d.Point(polygon.Points[i] as Tekla.Structures.Geometry3d.Point);
            flatPolygon.Points.Add(new Tekla.Structures.Geometry3d.Point(corner.X, corner.Y, 0.0));
        }

        for (int i = 0; i < flatPolygon.Points.Count; i++)
        {
            int next = (i + 1) % flatPolygon.Points.Count;
            Tekla.Structures.Geometry3d.Point current = flatPolygon.Points[i] as Tekla.Structures.Geometry3d.Point;
            Tekla.Structures.Geometry3d.Point following = flatPolygon.Points[next] as Tekla.Structures.Geometry3d.Point;
            // An edge straddles the point's X when one end is left of it and the other is at or
            // right of it; with one side strict, a corner exactly at the point's X is counted for
            // one of its two edges only.
            if ((pelnovel.Compare.LT(current.X, flatPoint.X) && pelnovel.Compare.GE(following.X, flatPoint.X))
                || (pelnovel.Compare.LT(following.X, flatPoint.X) && pelnovel.Compare.GE(current.X, flatPoint.X)))
            {
                // Y of the edge at the point's X, by linear interpolation. Example: square
                // (0,0),(10,0),(10,10),(0,10) and point (5,5): edge (0,0)-(10,0) gives Y 0, below
                // 5, and toggles; edge (10,10)-(0,10) gives Y 10, not below, and the two vertical
                // edges do not straddle, so the result is inside.
                if (pelnovel.Compare.LT(current.Y + (flatPoint.X - current.X) / (following.X - current.X) * (following.Y - current.Y), flatPoint.Y))
                {
                    inside = !inside;
                }
            }
        }

        // Edges are checked separately only when the crossing test said outside, since a point on
        // an edge may fall either way in that test.
        if (includeBoundary && !inside)
        {
            for (int i = 0; i < flatPolygon.Points.Count; i++)
            {
                LineSegment edge = new LineSegment(
                    flatPolygon.Points[i] as Tekla.Structures.Geometry3d.Point,
                    flatPolygon.Points[(i + 1) % flatPolygon.Points.Count] as Tekla.Structures.Geometry3d.Point);
                if (IsPointOnSegment(edge, flatPoint))
                {
                    return true;
                }
            }
        }
        return inside;
    }
    #endregion

    #region Protected
    /// <summary>
    /// Adds the TEXT drawing object type to the base class's removal list.
    /// </summary>
    protected override void FillDrawingObjectsRemoveList()
    {
        drawingObjectsModuleRemoveList.Add(DrawTools.Core.Constants.DrawingObjectTypes.TEXT);
    }
    #endregion

    #region Private
    /// <summary>
    /// Collect the contour of the main part and remove the main part from the part list.
    /// </summary>
    private void CollectContour(Model model, Drawing.View view, Beam mainPart, Drawing.DrawingObjectEnumerator viewObjects)
    {
        if (model == null || mainPart == null || view == null)
        {
            return;
        }
        // contourPoints is filled through the ref parameter.
        GetSolidContourScan(model, mainPart, ref contourPoints);
        // Walking backwards lets RemoveAt drop every entry with the main part's ID without
        // skipping the element that slides into the freed slot.
        for (int i = markParts.Count - 1; i >= 0; i--)
        {
            if (markParts[i].drwId.ID == mainPart.Identifier.ID)
            {
                markParts.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Collect the marks of the view that have a visible size.
    /// </summary>
    private void CollectMarks(Model model, Drawing.View view, Beam mainPart, Drawing.DrawingObjectEnumerator viewObjects)
    {
        if (model == null || viewObjects == null)
        {
            return;
        }
        // The enumerator was already walked by CollectParts, so it is reset before this second
        // pass.
        viewObjects.Reset();
        while (viewObjects.MoveNext())
        {
            Drawing.Mark mark = viewObjects.Current as Drawing.Mark;
            if (mark == null)
            {
                continue;
            }
            Drawing.RectangleBoundingBox box = mark.GetObjectAlignedBoundingBox();
            // Marks with zero width or height are left out, so they are neither paired nor
            // replaced.
            if (box.Height > 0.0 && box.Width > 0.0)
            {
                marks.Add(mark);
            }
        }
    }

    /// <summary>
    /// Assign each mark to the part it lies on, or else to the nearest part.
    /// </summary>
    private void PairMarksWithParts()
    {
        // Indexes of parts that already received a mark; a part is paired with at most one mark,
        // and earlier marks in the list take precedence.
        List<int> usedParts = new List<int>();
        foreach (Drawing.Mark mark in marks)
        {
            bool embedded = false;
            Tekla.Structures.Geometry3d.Point markStart = DrawTools.Core.MarkDrawingPart.GetMarkStartPoint(mark);
            if (markStart == null)
            {
                continue;
            }

            // A part is only chosen by distance if its nearer reference line end is closer than
            // this tolerance; marks with no such part stay unpaired.
            double bestDistance = MarksDefinitions.PairMarkEmbedDistanceTolerance;
            int bestIndex = -1;
            for (int i = 0; i < markParts.Count; i++)
            {
                if (usedParts.Contains(i))
                {
                    continue;
                }
                DrawTools.Core.MarkDrawingPart part = markParts[i];
                // Once a solid hit has been found, the remaining parts are skipped, so the first
                // part whose solid the probe meets wins over any distance candidate.
                if (embedded || part.ObjectReferenceLine == null)
                {
                    continue;
                }
                // Probe segment through the mark's start point, 5000 units each way along Z of the
                // current plane, which DoIt sets to the view's display coordinate system; it finds
                // the part drawn under the mark.
                LineSegment probe = new LineSegment(
                    new Tekla.Structures.Geometry3d.Point(markStart.X, markStart.Y, markStart.Z - 5000.0),
                    new Tekla.Structures.Geometry3d.Point(markStart.X, markStart.Y, markStart.Z + 5000.0));
                Solid solid = part.modelP.GetSolid();
                if (solid == null)
                {
                    continue;
                }
                ArrayList hits = solid.Intersect(probe);
                if (hits.Count > 0)
                {
                    bestIndex = i;
                    embedded = true;
                }
                else
                {
                    // Distances use the trimmed points. Example: tolerance 50, part A with ends at
                    // distances 30 and 80 picks 30, then part B at 20 replaces it as the best
                    // index.
                    double distance1 = Distance.PointToPoint(Trim(part.ObjectReferenceLine.Point1), Trim(markStart));
                    double distance2 = Distance.PointToPoint(Trim(part.ObjectReferenceLine.Point2), Trim(markStart));
                    double nearest = Math.Min(distance1, distance2);
                    if (nearest < bestDistance)
                    {
                        bestDistance = nearest;
                        bestIndex = i;
                    }
                }
            }

            if (bestIndex == -1)
            {
                continue;
            }
            // The pairing is stored on the part, so later steps go from part to mark.
            markParts[bestIndex].mark = mark;
            usedParts.Add(bestIndex);
        }
    }

    /// <summary>
    /// Drop the marks of parts whose reference line is not near the contour.
    /// </summary>
    private void DropMarksAwayFromContour()
    {
        // A pairing is kept if either end of the reference line passes IsNearContour with the
        // configured OffsetRange; parts without a reference line keep their mark here and are
        // skipped by PlaceMarks.
        foreach (DrawTools.Core.MarkDrawingPart part in markParts)
        {
            if (part.ObjectReferenceLine == null)
            {
                continue;
            }
            if (IsNearContour(part.ObjectReferenceLine.Point1, MarksDefinitions.OffsetRange))
            {
                continue;
            }
            if (IsNearContour(part.ObjectReferenceLine.Point2, MarksDefinitions.OffsetRange))
            {
                continue;
            }
            // Clearing the mark makes PlaceMarks skip this part, so its original mark stays
            // untouched.
            part.mark = null;
        }
    }

    /// <summary>
    /// Place a new mark for every paired part along the contour.
    /// </summary>
    /// <returns>true when something was placed.</returns>
    private bool PlaceMarks(Model model, Drawing.View view)
    {
        bool placed = false;
        foreach (DrawTools.Core.MarkDrawingPart part in markParts)
        {
            bool crossesContour = true;
            if (part.mark == null)
            {
                continue;
            }
            LineSegment referenceLine = part.ObjectReferenceLine;
            if (referenceLine == null)
            {
                continue;
            }

            // The contour segments are rebuilt for every part.
            List<LineSegment> contourLines = GetLinesFromContourPoints(contourPoints);
            LineSegment nearestLine = GetNearestContourLine(part, contourLines);
            if (nearestLine != null)
            {
                Vector partDirection = new Vector(referenceLine.Point2 - referenceLine.Point1);
                Vector lineDirection = new Vector(nearestLine.Point2 - nearestLine.Point1);
                // GetAngleBetween gives an angle from 0 to pi, so parallel and antiparallel parts
                // are both caught by the tests below.
                double angle = partDirection.GetAngleBetween(lineDirection);
                // Both the parallel and the antiparallel case get the 5 degree tolerance, about
                // 0.0873 rad.
                if (angle < angleToleranceDegrees * pelnovel.Constants.DEG_TO_RAD
                    || Math.Abs(pelnovel.Constants.PI - angle) < angleToleranceDegrees * pelnovel.Constants.DEG_TO_RAD
                    || angle == 0.0 || angle == pelnovel.Constants.PI)
                {
                    crossesContour = false;
                }
            }

            // A part that is not parallel to its nearest contour line gets a short placing line
            // perpendicular to that line, starting at the point where the part meets it.
            if (crossesContour)
            {
                Tekla.Structures.Geometry3d.Point contourPoint = GetContourPointForPart(part, contourLines);
                if (contourPoint == null)
                {
                    continue;
                }
                LineSegment contourLine = GetNearestContourLine(part, contourLines);
                if (contourLine == null)
                {
                    continue;
                }
                Tekla.Structures.Geometry3d.Point lineStart = contourLine.Point1;
                Tekla.Structures.Geometry3d.Point lineEnd = contourLine.Point2;
                Tekla.Structures.Geometry3d.Point basePoint = contourPoint;
                Trim(ref lineStart);
                Trim(ref lineEnd);
                Trim(ref basePoint);
                Vector lineDirection = new Vector(lineEnd - lineStart);
                // (X, Y) rotated by 90 degrees in the XY plane gives the perpendicular, to the
                // left of the contour line's direction. Example: direction (10,0,0) gives
                // (0,10,0), normalized (0,1,0); with markBorderDistance 20 and a mark size of 15,
                // start is base+(0,20), insertion base+(0,21) and end base+(0,50).
                Vector offset = new Vector(-lineDirection.Y, lineDirection.X, lineDirection.Z);
                Vector normal = new Vector(offset);
                normal.Normalize();
                offset.Normalize();
                offset *= markBorderDistance;
                Drawing.RectangleBoundingBox box = part.mark.GetObjectAlignedBoundingBox();
                // The larger side of the old mark's box sets the placing line length to twice that
                // size beyond the start.
                double markSize = Math.Max(box.Height, box.Width);
                Tekla.Structures.Geometry3d.Point start = new Tekla.Structures.Geometry3d.Point(basePoint + offset);
                Tekla.Structures.Geometry3d.Point insertion = new Tekla.Structures.Geometry3d.Point(basePoint + offset * 1.05);
                Tekla.Structures.Geometry3d.Point end = new Tekla.Structures.Geometry3d.Point(basePoint + offset + normal * (2.0 * markSize));
                if (!placeAsText)
                {
                    placed |= InsertAlongLineMark(model, view, part, start, end, insertion);
                }
                else
                {
                    placed |= InsertAlongLineText(model, view, part, start, end, insertion);
                }
            }
            else if (nearestLine != null)
            {
                // A part parallel to its contour line gets a placing line parallel to the contour,
                // spanning the projections of both reference line ends.
                Line contourLine = new Line(nearestLine);
                Tekla.Structures.Geometry3d.Point projected1 = Projection.PointToLine(part.ObjectReferenceLine.Point1, contourLine);
                Tekla.Structures.Geometry3d.Point projected2 = Projection.PointToLine(part.ObjectReferenceLine.Point2, contourLine);
                // The shift points from the part toward the contour line and gets length
                // markBorderDistance, so the line ends up that far beyond the contour. Example:
                // reference line (0,-30)-(100,-30) and contour along y=0 give projections (0,0)
                // and (100,0), shift (0,20), start (0,20), end (100,20) and insertion (50,20).
                Vector shift = new Vector(projected1 - part.ObjectReferenceLine.Point1);
                shift.Normalize(markBorderDistance);
                Tekla.Structures.Geometry3d.Point start = new Tekla.Structures.Geometry3d.Point(projected1 + shift);
                Tekla.Structures.Geometry3d.Point end = new Tekla.Structures.Geometry3d.Point(projected2 + shift);
                Vector span = new Vector(end - start);
                Tekla.Structures.Geometry3d.Point insertion = new Tekla.Structures.Geometry3d.Point(start + span * 0.5);
                Trim(ref start);
                Trim(ref end);
                Trim(ref insertion);
                if (!placeAsText)
                {
                    placed |= InsertAlongLineMark(model, view, part, start, end, insertion);
                }
                else
                {
                    placed |= InsertAlongLineText(model, view, part, start, end, insertion);
                }
            }
        }
        return placed;
    }

    /// <summary>
    /// Get the font color of the first property element of the mark.
    /// </summary>
    private Drawing.DrawingColors GetMarkContentColor(Drawing.Mark mark)
    {
        // Black is returned when the mark is null or has no property element.
        Drawing.DrawingColors color = Drawing.DrawingColors.Black;
        if (mark != null)
        {
            // Only the first PropertyElement in the content counts; other element types are passed
            // over.
            foreach (object element in mark.Attributes.Content)
            {
                Drawing.PropertyElement property = element as Drawing.PropertyElement;
                if (property != null)
                {
                    color = property.Font.Color;
                    break;
                }
            }
        }
        return color;
    }

    /// <summary>
    /// Insert a new along line mark with the assembly position of the part.
    /// </summary>
    private bool InsertAlongLineMark(Model model, Drawing.View view, DrawTools.Core.MarkDrawingPart part,
        Tekla.Structures.Geometry3d.Point start, Tekla.Structures.Geometry3d.Point end, Tekla.Structures.Geometry3d.Point insertion)
    {
        bool inserted = false;
        if (part == null || part.mark == null)
        {
            return inserted;
        }
        if (part.drawingObject == null)
        {
            return inserted;
        }

        // The new mark is attached to the part's drawing object, not to the old mark.
        Drawing.Mark newMark = new Drawing.Mark(part.drawingObject);
        newMark.Attributes = part.mark.Attributes;
        newMark.InsertionPoint = insertion;
        newMark.Placing = new Drawing.AlongLinePlacing(start, end);
        Drawing.Frame frame = newMark.Attributes.Frame;
        // The color is read before the content is cleared, because clearing removes the elements
        // that hold it.
        Drawing.DrawingColors color = GetMarkContentColor(newMark);
        newMark.Attributes.Content.Clear();
        // The content is replaced by a single assembly position element in the old font color,
        // with the frame color set from the frame read above.
        Drawing.PropertyElement position = new Drawing.PropertyElement(
            Drawing.PropertyElement.PropertyElementType.PartMarkPropertyElementTypes.AssemblyPosition());
        position.Font.Color = color;
        newMark.Attributes.Content.Add(position);
        newMark.Attributes.Frame.Color = frame.Color;
        // The result is true if either the insertion or the deletion of the old mark succeeded.
        inserted |= newMark.Insert();

        if (MarksDefinitions.DeleteMarks)
        {
            inserted |= part.mark.Delete();
        }
        return inserted;
    }

    /// <summary>
    /// Insert a text along the line with the report value of the part.
    /// </summary>
    private bool InsertAlongLineText(Model model, Drawing.View view, DrawTools.Core.MarkDrawingPart part,
        Tekla.Structures.Geometry3d.Point start, Tekla.Structures.Geometry3d.Point end, Tekla.Structures.Geometry3d.Point insertion)
    {
        bool inserted = false;
        if (part == null || part.mark == null)
        {
            return inserted;
        }
        if (part.modelP == null)
        {
            return inserted;
        }

        string text = string.Empty;
        Drawing.Text.TextAttributes attributes = null;
        // The settings file is checked only when a label name is configured.
        if (MarksDefinitions.AttributeSettingLabel.Length > 0)
        {
            FileHandler.CheckFileExistence(model, MarksDefinitions.AttributeSettingLabel,
                EmbeddedStringTable.LookupString(33593), true, EmbeddedStringTable.LookupString(33587));
        }
        // attributes is filled through the ref parameter. When loading succeeds, the text comes
        // from the report value for that label; otherwise the preferred placing is set and the
        // text stays empty.
        bool loaded = ModelReportUtils.LoadTextAttributes(ref attributes, MarksDefinitions.AttributeSettingLabel);
        Drawing.AlongLinePlacing placing = new Drawing.AlongLinePlacing(start, end);
        if (!loaded)
        {
            attributes.PreferredPlacing = Drawing.PreferredMarkPlacingTypes.AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType();
        }
        else
        {
            text = ModelReportUtils.GetPartReportValue(model, part.modelP, MarksDefinitions.AttributeSettingLabel);
        }
        // An empty text, including the not-loaded case, falls back to a report property of the
        // model part.
        if (text.Length == 0)
        {
            part.modelP.GetReportProperty(EmbeddedStringTable.LookupString(33502), ref text);
        }

        Drawing.Text label = new Drawing.Text(view, insertion, text, placing, attributes);
        if (label.Insert())
        {
            // The user property is only set on a text that was inserted.
            label.SetUserProperty(udaProgramName, udaProgramNameValue);
            inserted = true;
        }
        // The old mark is deleted only when the setting asks for it, and a successful deletion
        // alone also counts as a change.
        if (MarksDefinitions.DeleteMarks && part.mark.Delete())
        {
            inserted = true;
        }
        return inserted;
    }

    /// <summary>
    /// Get the point of the contour where the reference line of the part meets it.
    /// </summary>
    private Tekla.Structures.Geometry3d.Point GetContourPointForPart(DrawTools.Core.MarkDrawingPart part, List<LineSegment> contourLines)
    {
        Tekla.Structures.Geometry3d.Point result = null;
        if (part == null)
        {
            return result;
        }
        LineSegment referenceLine = part.ObjectReferenceLine;
        if (referenceLine == null)
        {
            return result;
        }

        double bestDistance = double.MaxValue;
        Tekla.Structures.Geometry3d.Point bestPoint = null;
        // Each pass assigns trimmed points back into the reference line and the contour segment,
        // so these objects stay modified for the caller.
        foreach (LineSegment contourLine in contourLines)
        {
            referenceLine.Point1 = Trim(referenceLine.Point1);
            referenceLine.Point2 = Trim(referenceLine.Point2);
            contourLine.Point1 = Trim(contourLine.Point1);
            contourLine.Point2 = Trim(contourLine.Point2);
            // A reference line with equal ends has no direction to intersect with, so its point is
            // projected onto the nearest contour line instead.
            if (pelnovel.Compare.EQ(referenceLine.Point1.X, referenceLine.Point2.X)
                && pelnovel.Compare.EQ(referenceLine.Point1.Y, referenceLine.Point2.Y)
                && pelnovel.Compare.EQ(referenceLine.Point1.Z, referenceLine.Point2.Z))
            {
                LineSegment nearestLine = GetNearestContourLine(part, contourLines);
                if (nearestLine != null)
                {
                    result = Projection.PointToLine(referenceLine.Point1, new Line(nearestLine));
                }
            }
            else
            {
                // The segment between the two infinite lines is used, so a contour line can match
                // even where the part does not reach it.
                LineSegment intersection = Intersection.LineToLine(new Line(referenceLine), new Line(contourLine));
                if (intersection != null)
                {
                    List<Tekla.Structures.Geometry3d.Point> candidates = new List<Tekla.Structures.Geometry3d.Point>();
                    List<Tekla.Structures.Geometry3d.Point> targets = new List<Tekla.Structures.Geometry3d.Point>();
                    candidates.Add(intersection.Point1);
                    candidates.Add(intersection.Point2);
                    targets.Add(referenceLine.Point1);
                    targets.Add(referenceLine.Point2);
                    // Among both ends of the intersection segment, the one closest to either
                    // reference line end is kept across all contour lines. Example: reference
                    // (0,-30)-(0,-10) against a contour along y=0 gives a point near (0,0), at
                    // distance 10 from (0,-10).
                    for (int i = 0; i < candidates.Count; i++)
                    {
                        for (int j = 0; j < targets.Count; j++)
                        {
                            double distance = Distance.PointToPoint(candidates[i], targets[j]);
                            if (distance < bestDistance)
                            {
                                bestDistance = distance;
                                bestPoint = candidates[i];
                            }
                        }
                    }
                }
                // Reassigned on every pass, so after the loop it holds the best point over all
                // contour lines, or null if none intersected.
                result = bestPoint;
            }
        }
        return result;
    }

    /// <summary>
    /// Get the contour line nearest to the reference line of the part.
    /// </summary>
    private LineSegment GetNearestContourLine(DrawTools.Core.MarkDrawingPart part, List<LineSegment> contourLines)
    {
        LineSegment nearest = null;
        // Both reference line ends are measured against every segment, and the smallest distance
        // picks the line; on a tie the earlier segment stays.
        LineSegment referenceLine = part.ObjectReferenceLine;
        if (referenceLine == null)
        {
            return nearest;
        }

        double minDistance = double.MaxValue;
        foreach (LineSegment contourLine in contourLines)
        {
            double distance = Distance.PointToLineSegment(referenceLine.Point1, contourLine);
            if (distance < minDistance)
            {
                minDistance = distance;
                nearest = contourLine;
            }
            distance = Distance.PointToLineSegment(referenceLine.Point2, contourLine);
            if (distance < minDistance)
            {
                minDistance = distance;
                nearest = contourLine;
            }
        }
        return nearest;
    }

    /// <summary>
    /// Check whether a point lies inside the contour within the given range of one of its edges.
    /// </summary>
    private bool IsNearContour(Tekla.Structures.Geometry3d.Point point, double range)
    {
        bool near = false;
        // Written as a negated comparison so NaN is rejected along with negative ranges.
        if (!(range >= 0.0))
        {
            return near;
        }

        Tekla.Structures.Model.Polygon contour = new Tekla.Structures.Model.Polygon();
        Tekla.Structures.Geometry3d.Point checkedPoint = new Tekla.Structures.Geometry3d.Point(point);
        Trim(ref checkedPoint);
        for (int i = 0; i < contourPoints.Count; i++)
        {
            Tekla.Structures.Geometry3d.Point corner = new Tekla.Structures.Geometry3d.Point(contourPoints[i]);
            Trim(ref corner);
            contour.Points.Add(corner);
        }
        // A point outside the contour counts as not near even if it is within range of an edge; a
        // point on the boundary counts as inside.
        if (!IsPointInPolygon(contour, checkedPoint, true))
        {
            return near;
        }

        // Example: range 10 with a square contour from 0 to 100: (5,5) is 5 from the edge at x=0
        // and counts as near, while (50,50) is 50 from every edge and does not.
        List<LineSegment> contourLines = GetLinesFromContourPoints(contourPoints);
        foreach (LineSegment contourLine in contourLines)
        {
            if (Distance.PointToLineSegment(checkedPoint, contourLine) <= range)
            {
                return true;
            }
        }
        return near;
    }

    /// <summary>
    /// Check whether a point lies exactly on a line segment.
    /// </summary>
    private bool IsPointOnSegment(LineSegment segment, Tekla.Structures.Geometry3d.Point point)
    {
        // Works in XY only and compares with exact equality, so a point off the line by any amount
        // gives false.
        if (segment == null || point == null)
        {
            return false;
        }

        Tekla.Structures.Geometry3d.Point start = segment.Point1;
        Tekla.Structures.Geometry3d.Point end = segment.Point2;
        double length = Distance.PointToPoint(start, end);
        // A horizontal segment is measured along X; any other segment is measured along Y, which
        // avoids dividing by the zero Y difference.
        if (end.Y - start.Y == 0.0)
        {
            // A segment with equal ends matches only a point equal to its start in X and Y.
            if (end.X - start.X == 0.0)
            {
                return start.Y == point.Y && start.X == point.X;
            }
            double alongX = length * (point.X - start.X) / (end.X - start.X);
            if (alongX >= 0.0 && alongX <= length)
            {
                return (end.Y - start.Y) * alongX / length + start.Y - point.Y == 0.0;
            }
            return false;
        }

        // Distance along the segment from the Y ratio. Example: segment (0,0)-(0,10) and point
        // (0,4) give length 10 and alongY 4, inside [0,10], and the X check 0*4/10+0-0 is 0, so
        // the point lies on the segment.
        double alongY = length * (point.Y - start.Y) / (end.Y - start.Y);
        if (alongY >= 0.0 && alongY <= length)
        {
            return (end.X - start.X) * alongY / length + start.X - point.X == 0.0;
        }
        return false;
    }

    /// <summary>
    /// Collect the parts of the view with their model objects.
    /// </summary>
    private void CollectParts(Model model, Drawing.DrawingObjectEnumerator viewObjects)
    {
        // The enumerator is reset before reading, so it is walked from its start.
        viewObjects.Reset();
        while (viewObjects.MoveNext())
        {
            Drawing.Part drawingPart = viewObjects.Current as Drawing.Part;
            if (drawingPart == null)
            {
                continue;
            }

            DrawTools.Core.MarkDrawingPart part = new DrawTools.Core.MarkDrawingPart();
            part.drwId = drawingPart.ModelIdentifier;
            part.drawingObject = drawingPart;
            part.isConcrete = false;
            ModelObject modelObject = model.SelectModelObject(part.drwId);
            if (modelObject is Beam)
            {
                Beam beam = (Beam)modelObject;
                string reportValue = "";
                // The report property is compared with a string table value; on a match the part
                // is flagged with isConcrete and keeps its model object in modelPart.
                beam.GetReportProperty(EmbeddedStringTable.LookupString(35004), ref reportValue);
                if (reportValue == EmbeddedStringTable.LookupString(34990))
                {
                    part.isConcrete = true;
                    part.modelPart = modelObject;
                }
            }
            // modelP is null for model objects that are not parts; PairMarksWithParts reads its
            // solid.
            part.modelP = modelObject as Part;
            markParts.Add(part);
        }
    }
    #endregion
    #endregion
}
#endregion
