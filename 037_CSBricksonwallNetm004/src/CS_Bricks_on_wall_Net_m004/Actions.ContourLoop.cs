/*
 * Creates a SurfaceTreatment on a part from a closed loop of outline points, and provides helpers
 * that reorder, thin out and reshape such loops. BuildContourLoop returns copies of a loop rotated
 * so that it starts at an extreme corner. CreateBrickTreatment runs in a fixed order: it thins the
 * caller's list with RemoveRedundantPoints and RemoveCollinearPoints, then moves the points onto
 * one Y face of the solid and inserts the treatment. It then rewrites the treatment's polygon
 * through AdjustPoint and TrimInclinedCorners, and reinserts the treatment with the reference line
 * reversed when HasSameDirection or the origin test rejects it. The lists handed to
 * RemoveCollinearPoints and TrimInclinedCorners are changed in place, so each step sees the edits
 * made by the one before.
 */
namespace CS_Bricks_on_wall_Net_m004
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Tekla.Structures.Geometry3d;
  using T3D = Tekla.Structures.Geometry3d;
  using Tekla.Structures.Model;
  using Tekla.Structures;
  using pelnovel;

  public partial class Actions : Tekla.Structures.Plugins.PluginBase
  {
    // sort base of wall
    internal void BuildContourLoop
    (
      ArrayList points,
      bool byHeight,
      Tekla.Structures.Model.Solid solid,
      out double height,
      out ArrayList sorted
    )
    {
      // height always comes back as baseHeight, whatever the points are; the solid argument plays
      // no part in the result.
      height = this.baseHeight;
      Tekla.Structures.Geometry3d.Point startPoint = new Tekla.Structures.Geometry3d.Point ( );
      // points[0] seeds the search, so the list must hold at least one point. startPoint is a
      // separate copy, so the scans below overwrite it without touching the list.
      Tekla.Structures.Geometry3d.Point firstPoint = points [ 0 ] as  Tekla.Structures.Geometry3d.Point;
      // to get coordinates - 2 corners
      this.CopyPoint ( firstPoint, ref startPoint );
      bool highestFirst = byHeight;
      Tekla.Structures.Geometry3d.Point candidate;
      int startIndex, count;
      // With byHeight, the start is the highest point, and a tie goes to the larger X. Otherwise
      // the start is the point with the largest X, and a tie goes to the larger Z. For
      // (0,0,0),(10,0,0),(10,0,5),(0,0,5) both rules pick (10,0,5): byHeight through the X
      // tie-break at Z 5, the other rule because it beats (10,0,0) on Z.
      if ( highestFirst )
      {
        foreach ( Tekla.Structures.Geometry3d.Point point in  points )
        {
          candidate = point;
          if ( pelnovel.Compare.GT ( candidate.Z, startPoint.Z ) )
          {
            this.CopyPoint ( candidate, ref startPoint );
          }
          else if ( pelnovel.Compare.EQ ( candidate.Z, startPoint.Z ) && pelnovel.Compare.GT ( candidate.X, startPoint.X ) )
          {
            this.CopyPoint ( candidate, ref startPoint );
          }
        }
      }
      else
      {
        foreach ( Tekla.Structures.Geometry3d.Point point in  points )
        {
          if ( pelnovel.Compare.GT ( point.X, startPoint.X ) )
          {
            this.CopyPoint ( point, ref startPoint );
          }
          else if ( pelnovel.Compare.EQ ( point.X, startPoint.X ) && pelnovel.Compare.GT ( point.Z, startPoint.Z ) )
          {
            this.CopyPoint ( point, ref startPoint );
          }
        }
      }
      // startPoint is a copy, so its index is looked up by value. When IndexOf finds nothing, the
      // loop below matches X, Y and Z through Compare.EQ, and the last matching point wins.
      startIndex = points.IndexOf ( startPoint );
      if ( startIndex == -1 )
      {
        foreach ( Tekla.Structures.Geometry3d.Point point in  points )
        {
          if
          (
            pelnovel.Compare.EQ ( point.X, startPoint.X ) && pelnovel.Compare.EQ ( point.Y, startPoint.Y ) &&
            pelnovel.Compare.EQ ( point.Z, startPoint.Z )
          )
          {
            startIndex = points.IndexOf ( point );
          }
        }
      }
      // sorted receives a copy of every point, read from startIndex to the end and then from index
      // 0. The loop keeps its order and only its first point changes; the example above gives
      // (10,0,5),(0,0,5),(0,0,0),(10,0,0).
      sorted = new ArrayList ( );
      // sort
      count = 0;
      while ( count < points.Count )
      {
        Tekla.Structures.Geometry3d.Point copy = new Tekla.Structures.Geometry3d.Point ( );
        this.CopyPoint ( points [ startIndex ] as  Tekla.Structures.Geometry3d.Point, ref copy );
        sorted.Add ( copy );
        startIndex++;
        // Moves the read position back to the first point after the last one, so exactly
        // points.Count copies are taken.
        if ( startIndex > points.Count - 1 )
        {
          startIndex = 0;
        }
        count++;
      }
    }

    /// <summary>
    /// Returns the placed treatment, or null as soon as an insert or a checked Modify fails.
    /// Besides being thinned, the caller's points get new Y values and may get a raised Z, so the
    /// caller sees these edits afterwards.
    /// </summary>
    private SurfaceTreatment CreateBrickTreatment
    (
      Part part,
      ArrayList points,
      bool isUpper
    )
    {
      // orderedPoints and reducedPoints are the same list object as points, not copies, so RemoveRedundantPoints and
      // RemoveCollinearPoints reorder and shrink the caller's list in place.
      ArrayList orderedPoints = points;
      this.RemoveRedundantPoints ( orderedPoints );
      ArrayList reducedPoints = points;
      this.RemoveCollinearPoints ( reducedPoints );
      // orientation stays true for every InsertSurfaceTreatment call in this method.
      bool defaultOrientation = true;
      bool orientation = defaultOrientation;
      // The solid's bounding box supplies the ends of the reference line: startPoint comes from
      // MaximumPoint and endPoint from MinimumPoint. Their X, Y and Z are then overridden piece by
      // piece below.
      Tekla.Structures.Model.Solid solid = part.GetSolid ( );
      Tekla.Structures.Geometry3d.Point startPoint =
        new Tekla.Structures.Geometry3d.Point ( );
      Tekla.Structures.Geometry3d.Point endPoint =
        new Tekla.Structures.Geometry3d.Point ( );
      double width = 0.26;
      startPoint = solid.MaximumPoint;
      endPoint = solid.MinimumPoint;
      // ref line
      startPoint.Z = this.layout.BottomLimit;
      endPoint.Z = this.layout.BottomLimit;
      startPoint.X = this.layout.LeftLimit;
      // A combo-box value of 1 starts the line at the solid's maximum X instead of LeftLimit.
      // LeftTopCoComBox decides this for the upper treatment and LeftBotCoComBox for the lower
      // one, and any other value keeps LeftLimit.
      if ( isUpper && this.settings.LeftTopCoComBox == 1 )
      {
        startPoint.X = solid.MaximumPoint.X;
      }
      else if ( isUpper && this.settings.LeftTopCoComBox == 0 )
      {
        // lower
        startPoint.X = this.layout.LeftLimit;
      }
      else if ( !isUpper && this.settings.LeftBotCoComBox == 1 )
      {
        startPoint.X = solid.MaximumPoint.X;
      }
      else
      {
        // lower
        startPoint.X = this.layout.LeftLimit;
      }
      // endPoint.X is always RightLimit, whatever the combo boxes say.
      endPoint.X = this.layout.RightLimit;
      // startPoint already carries the maximum Y and endPoint the minimum Y. scanMode 0 therefore
      // puts both ends on the maximum-Y face, and any other mode puts both on the minimum-Y face.
      if ( this.scanMode == 0 )
      {
        // LRD
        endPoint.Y = solid.MaximumPoint.Y;
      }
      else
      {
        startPoint.Y = solid.MinimumPoint.Y;
      }
      Contour contour = new Contour ( );
      double height;
      if ( isUpper )
      {
        width = this.settings.UpperWidth;
        Int32 contPoints = this.settings.RiTopCoComBox;
        // Every outline point is moved onto the same Y face as the reference line. Points below
        // BottomLimit are raised to it, so the outline never dips under the layout's bottom.
        foreach
        (
          Tekla.Structures.Geometry3d.Point point in  points
        )
        {
          if ( this.scanMode == 0 )
          {
            point.Y = solid.MaximumPoint.Y;
          }
          else
          {
            point.Y = solid.MinimumPoint.Y;
          }
          // A Z that Compare.EQ treats as equal to BottomLimit is set to BottomLimit exactly.
          if ( pelnovel.Compare.EQ ( point.Z, this.layout.BottomLimit ) )
          {
            point.Z = this.layout.BottomLimit;
          }
          if ( pelnovel.Compare.LT ( point.Z, this.layout.BottomLimit ) )
          {
            point.Z = this.layout.BottomLimit;
          }
        }
        height = this.baseHeight;
        // The start of the line is pulled back by one BrickPartLength1 plus one MortarWidth1. With
        // a start X of 0, 240 and 10, it begins at X = -250.
        startPoint.X = startPoint.X - ( this.settings.BrickPartLength1 + this.settings.MortarWidth1 );
        // With a positive TypeDistance, the line height is rebuilt from baseHeight plus one
        // MortarHeight1 instead of BottomLimit. BrickType1 2 then lifts it by UpperHeight plus
        // another MortarHeight1. Example: baseHeight 100, MortarHeight1 10 and UpperHeight 65 give
        // 110, and 185 with type 2.
        if ( this.settings.TypeDistance > 0.0 )
        {
          startPoint.Z = height + this.settings.MortarHeight1;
          endPoint.Z = height + this.settings.MortarHeight1;
        }
        if ( this.settings.BrickType1 == 2 )
        {
          startPoint.Z = startPoint.Z + this.settings.UpperHeight + this.settings.MortarHeight1;
          endPoint.Z = endPoint.Z + this.settings.UpperHeight + this.settings.MortarHeight1;
        }
      }
      else
      {
        // The lower treatment uses the second set of settings. Its points are only raised when
        // they lie below BottomLimit, with no exact snapping. Its line stays at BottomLimit unless
        // BrickType2 is 2.
        width = this.settings.BottomWidth;
        foreach
        (
          Tekla.Structures.Geometry3d.Point point in  points
        )
        {
          if ( this.scanMode == 0 )
          {
            point.Y = solid.MaximumPoint.Y;
          }
          else
          {
            point.Y = solid.MinimumPoint.Y;
          }
          if ( pelnovel.Compare.LT ( point.Z, this.layout.BottomLimit ) )
          {
            point.Z = this.layout.BottomLimit;
          }
        }
        // Same pull-back as on the upper side, by BrickPartLength2 plus MortarWidth2.
        startPoint.X = startPoint.X - ( this.settings.BrickPartLength2 + this.settings.MortarWidth2 );
        if ( this.settings.BrickType2 == 2 )
        {
          startPoint.Z = startPoint.Z + this.settings.BottomHeight + this.settings.MortarHeight2;
          endPoint.Z = endPoint.Z + this.settings.BottomHeight + this.settings.MortarHeight2;
        }
      }
      // order points
      this.RemoveRedundantPoints ( points );
      // The contour is built from the list after the last reduction, one ContourPoint per
      // remaining point, with no chamfer.
      foreach
      (
        Tekla.Structures.Geometry3d.Point point in  points
      )
      {
        contour.AddContourPoint ( new Tekla.Structures.Model.ContourPoint
          ( point, null ) );
      }
      // The first insert uses the unswapped reference line and the flag false. That result is
      // deleted and the same call is made again, and a null from either insert ends the method
      // with null.
      SurfaceTreatment treatment = this.InsertSurfaceTreatment ( part, contour, startPoint, endPoint, orientation, width, false, isUpper );
      if ( treatment == null )
      {
        return null;
      }
      // for surface orientation
      treatment.Delete ( );
      treatment = this.InsertSurfaceTreatment ( part, contour, startPoint, endPoint, orientation, width, false, isUpper );
      if ( treatment == null )
      {
        return null;
      }
      // inclinedContour will hold the treatment's adjusted polygon and becomes its new Polygon.
      // updatedContour holds the adjusted copy of the input outline and is used only for the
      // direction check.
      Contour inclinedContour = new Tekla.Structures.Model.Contour ( );
      Contour updatedContour = new Tekla.Structures.Model.Contour ( );
      // copy the point list to in-line value
      ArrayList contourCopy = new ArrayList ( );
      Tekla.Structures.Geometry3d.Point copy;
      foreach
      (
        Tekla.Structures.Geometry3d.Point contourPoint  in  contour.ContourPoints
      )
      {
        copy = new Tekla.Structures.Geometry3d.Point ( );
        this.CopyPoint ( contourPoint, ref copy );
        contourCopy.Add ( copy );
      }
      // get top and bottom points
      ArrayList polygonPoints = treatment.Polygon.ContourPoints;
      // Both branches make the same calls and differ only in the isUpper value passed on.
      if ( isUpper )
      {
        foreach
        (
          Tekla.Structures.Geometry3d.Point polygonPoint in  polygonPoints
        )
        {
          this.AdjustPoint ( solid, polygonPoint, isUpper );
        }
        foreach
        (
          Tekla.Structures.Geometry3d.Point copiedPoint in  contourCopy
        )
        {
          this.AdjustPoint ( solid, copiedPoint, isUpper );
        }
        // Corner trimming runs only with a non-zero OutInclinedLine on an enabled instance. It is
        // applied to both the polygon and the copied outline.
        if ( pelnovel.Compare.NZ ( this.settings.OutInclinedLine ) && this.IsEnabled )
        {
          this.TrimInclinedCorners ( solid, polygonPoints, isUpper );
          this.TrimInclinedCorners ( solid, contourCopy, isUpper );
        }
      }
      else
      {
        foreach
        (
          Tekla.Structures.Geometry3d.Point polygonPoint in  polygonPoints
        )
        {
          this.AdjustPoint ( solid, polygonPoint, isUpper );
        }
        foreach ( Tekla.Structures.Geometry3d.Point copiedPoint in  contourCopy )
        {
          this.AdjustPoint ( solid, copiedPoint, isUpper );
        }
        if ( pelnovel.Compare.NZ ( this.settings.OutInclinedLine ) && this.IsEnabled )
        {
          this.TrimInclinedCorners ( solid, polygonPoints, isUpper );
          this.TrimInclinedCorners ( solid, contourCopy, isUpper );
        }
      }
      // updated contour points
      foreach
      (
        Tekla.Structures.Geometry3d.Point copiedPoint in contourCopy
      )
      {
        updatedContour.AddContourPoint
        (
          new Tekla.Structures.Model.ContourPoint ( copiedPoint, null )
        );
      }
      // updated inclined values
      foreach
      (
        Tekla.Structures.Geometry3d.Point polygonPoint in  polygonPoints
      )
      {
        inclinedContour.AddContourPoint
        (
          new Tekla.Structures.Model.ContourPoint ( polygonPoint, null )
        );
      }
      // The new polygon is first applied with the reference line reversed, and then again with the
      // original start and end. Each Modify must succeed, or the method returns null.
      treatment.Polygon = inclinedContour;
      treatment.StartPoint = endPoint;
      treatment.EndPoint = startPoint;
      bool modified = true;
      bool doModify = true;
      if ( doModify )
      {
        modified = treatment.Modify ( );
      }
      if ( !modified )
      {
        return null;
      }
      treatment.Polygon = inclinedContour;
      treatment.StartPoint = startPoint;
      treatment.EndPoint = endPoint;
      modified = true;
      doModify = true;
      if ( doModify )
      {
        modified = treatment.Modify ( );
      }
      if ( !modified )
      {
        return null;
      }
      // changes depending on plate's orientation
      bool orientationValid = this.HasSameDirection ( updatedContour, treatment );
      if ( treatment == null )
      {
        return null;
      }
      if ( orientationValid )
      {
        // The treatment is selected again by Identifier, so its coordinate system is read from the
        // model object.
        SurfaceTreatment selected =
          this.model.SelectModelObject ( treatment.Identifier )
            as SurfaceTreatment;
        // An origin strictly inside the solid's Y range means the treatment sits inside the wall
        // rather than on a face, so the orientation counts as invalid even when HasSameDirection accepted it.
        double originY = ( selected.GetCoordinateSystem ( ) ).Origin.Y;
        if ( pelnovel.Compare.GT ( originY, solid.MinimumPoint.Y ) && pelnovel.Compare.LT ( originY, solid.MaximumPoint.Y ) )
        {
          orientationValid = false;
        }
      }
      // To rebuild, ShiftToBrickJoint receives both ends by ref, and the old treatment is deleted.
      // A new one is inserted with endPoint and startPoint swapped and the flag true. Its polygon
      // is then replaced by inclinedContour, and the first Modify must succeed; the result of the
      // following Modify is not checked.
      if ( !orientationValid )
      {
        // delete
        this.ShiftToBrickJoint ( ref startPoint, ref endPoint, part, isUpper );
        treatment.Delete ( );
        treatment = this.InsertSurfaceTreatment ( part, contour, endPoint, startPoint, orientation, width, true, isUpper );
        if ( treatment == null )
        {
          return null;
        }
        treatment.Polygon = inclinedContour;
        modified = treatment.Modify ( );
        if ( !modified )
        {
          return null;
        }
        treatment.Modify ( );
      }
      // The name and value of the user property both come from the embedded string table by
      // number.
      treatment.SetUserProperty ( EmbeddedResourceLoader.LookupString ( 21709 ), EmbeddedResourceLoader.LookupString ( 21701 ) );
      // The name passed to SetSurfaceProperties is string 21544 when this side's brick type is 1,
      // and string 21548 for any other type.
      if ( isUpper )
      {
        string upperName = EmbeddedResourceLoader.LookupString ( 21544 );
        if ( this.settings.BrickType1 != 1 )
        {
          upperName = EmbeddedResourceLoader.LookupString ( 21548 );
        }
        this.SetSurfaceProperties ( isUpper, treatment, upperName );
      }
      else
      {
        string lowerName = EmbeddedResourceLoader.LookupString ( 21544 );
        if ( this.settings.BrickType2 != 1 )
        {
          lowerName = EmbeddedResourceLoader.LookupString ( 21548 );
        }
        this.SetSurfaceProperties ( isUpper, treatment, lowerName );
      }
      return treatment;
    }

    // move points with +outthick 
    // to keep inclined lines data
    private void TrimInclinedCorners
    (
      Tekla.Structures.Model.Solid solid,
      ArrayList points,
      bool isUpper
    )
    {
      // Both guards return before any point is touched. The method then works in place on points,
      // treated as a closed loop whose shape lies in X and Z.
      bool noInclination = pelnovel.Compare.ZR ( this.settings.OutInclinedLine );
      if ( noInclination )
      {
        return;
      }
      if ( !this.IsEnabled )
      {
        return;
      }
      Tekla.Structures.Geometry3d.Point previous;
      Tekla.Structures.Geometry3d.Point current;
      // A point is a corner when the edge to its previous or next point is sloped, that is,
      // changes both X and Z; indices wrap at both ends. In the loop
      // (0,0,0),(100,0,0),(100,0,200),(50,0,300),(0,0,300), only (100,0,200) and (50,0,300) are
      // corners.
      List<Tekla.Structures.Geometry3d.Point> corners = new List
        <Tekla.Structures.Geometry3d.Point> ( );
      Int32 index = 0;
      while ( index < points.Count )
      {
        // previous vector
        previous =
          ( points [ index - 1 < 0 ? points.Count - 1 : index - 1] as
            Tekla.Structures.Geometry3d.Point );
        // current
        current = ( points [ index ] as Tekla.Structures.Geometry3d.Point );
        // next vector
        Tekla.Structures.Geometry3d.Point next = ( points [ ( index + 1 ) % points.Count ]
          as Tekla.Structures.Geometry3d.Point );
        if
        (
          pelnovel.Compare.NE ( current.X, previous.X ) &&
          pelnovel.Compare.NE ( current.Z, previous.Z ) ||
          pelnovel.Compare.NE ( current.X, next.X ) &&
          pelnovel.Compare.NE ( current.Z, next.Z )
        )
        {
          corners.Add ( current );
        }
        index++;
      }
      // find starting vertice
      Tekla.Structures.Geometry3d.Point startPoint =
        new Tekla.Structures.Geometry3d.Point ( );
      // startPoint keeps the first point's coordinates from before any point is moved, for the
      // wrap-around check further down.
      this.CopyPoint ( points [ 0 ] as Tekla.Structures.Geometry3d.Point, ref startPoint );
      Int32 cornerIndex = 0;
      // The loop walks the corners list and returns once cornerIndex passes its last entry, or at
      // once when there are no corners. A processed sloped edge advances cornerIndex twice, so the
      // next entry of corners is skipped.
      while ( cornerIndex < points.Count )
      {
        if ( cornerIndex >= corners.Count )
        {
          return;
        }
        // move valid vertices
        Tekla.Structures.Geometry3d.Point corner = corners [ cornerIndex ];
        Tekla.Structures.Geometry3d.Point nextCorner = corners [ ( cornerIndex + 1 ) % corners.Count ];
        Tekla.Structures.Geometry3d.Line edgeLine = new Tekla.Structures.Geometry3d.Line ( corner, nextCorner );
        Int32 cornerPosition, nextCornerPosition;
        // The positions come from IndexOf on the full list. beforeCorner is therefore the list
        // point before corner, and afterCorner is the list point after nextCorner, not a
        // neighbouring corner.
        cornerPosition = points.IndexOf ( corner );
        nextCornerPosition = points.IndexOf ( nextCorner );
        // find neighbouring corners
        Tekla.Structures.Geometry3d.Point beforeCorner = points [ cornerPosition - 1 < 0 ? points.Count - 1 : cornerPosition - 1 ]
          as Tekla.Structures.Geometry3d.Point;
        Tekla.Structures.Geometry3d.Point afterCorner = points [ ( nextCornerPosition + 1 ) % points.Count ] as
          Tekla.Structures.Geometry3d.Point;
        // corner cases
        Int32 cornerType; // corner indicator
        // cornerType classifies the Z path corner, nextCorner, afterCorner. Type 1 falls then
        // stays level, 2 rises twice, 3 rises then stays level, and 4 falls then falls again,
        // because the level case is already taken by 1. -1 covers any other shape. In the example
        // above, (100,0,200),(50,0,300),(0,0,300) gives type 3.
        cornerType = -1;
        if ( pelnovel.Compare.GT ( corner.Z, nextCorner.Z ) && pelnovel.Compare.EQ
          ( nextCorner.Z, afterCorner.Z ) )
        {
          cornerType = 1;
        }
        else if
        (
          pelnovel.Compare.LT ( corner.Z, nextCorner.Z ) && pelnovel.Compare.LT
            ( nextCorner.Z, afterCorner.Z )
        )
        {
          cornerType = 2;
        }
        else if
        (
          pelnovel.Compare.LT ( corner.Z, nextCorner.Z ) && pelnovel.Compare.EQ
            ( nextCorner.Z, afterCorner.Z )
        )
        {
          cornerType = 3;
        }
        else if
        (
          pelnovel.Compare.GT ( corner.Z, nextCorner.Z ) && pelnovel.Compare.GE
            ( nextCorner.Z, afterCorner.Z )
        )
        {
          cornerType = 4;
        }
        // reduce extra points
        if ( corners.Count > 1 )
        {
          // means multi corner
          Int32 direction; // additional indicator - move vertices up-bottom
          direction = 1;
          Tekla.Structures.Geometry3d.Point movedPoint;
          Tekla.Structures.Geometry3d.Point otherPoint;
          Tekla.Structures.Geometry3d.Point farPoint;
          movedPoint = null;
          otherPoint = null;
          farPoint = null;
          // manipulate points
          if ( cornerType == 4 || cornerType == 3 )
          {
            if ( pelnovel.Compare.NZ ( this.settings.OutHorMTTop ) )
            {
              // w/ inclined line
              if ( pelnovel.Compare.NE ( corner.X, beforeCorner.X ) && pelnovel.Compare.NE ( corner.Z, beforeCorner.Z ) ||
                pelnovel.Compare.NE ( corner.X, nextCorner.X ) && pelnovel.Compare.NE ( corner.Z, nextCorner.Z ) )
              {
                if ( pelnovel.Compare.NE ( corner.Z, solid.MaximumPoint.Z - this.settings.OutHorMTTop ) &&
                  pelnovel.Compare.EQ ( nextCorner.Z, solid.MaximumPoint.Z - this.settings.OutHorMTTop ) )
                {
                  // move bigger point to maximum point
                  if ( pelnovel.Compare.EQ ( corner.X, beforeCorner.X ) )
                  {
                    movedPoint = nextCorner;
                    otherPoint = beforeCorner;
                    farPoint = corner;
                    direction = -1;
                  }
                  else if ( pelnovel.Compare.EQ ( corner.X, nextCorner.X ) )
                  {
                    movedPoint = beforeCorner;
                    otherPoint = corner;
                    farPoint = nextCorner;
                    direction = -1;
                  }
                }
                else if ( pelnovel.Compare.EQ ( corner.Z, solid.MaximumPoint.Z -
                  this.settings.OutHorMTTop ) )
                {
                  movedPoint = corner;
                  otherPoint = beforeCorner;
                  farPoint = nextCorner;
                }
                if
                (
                  movedPoint != null && otherPoint != null &&
                  farPoint != null
                )
                {
                  // The shift is OutHorMTTop times the tangent of the angle between the downward
                  // vertical and the line from a point OutHorMTTop above movedPoint to farPoint,
                  // written as OutHorMTTop / tan(90° - angle). With 20 and 30°, the complement is
                  // 60°, and X moves by 20 / 1.732 ≈ 11.5 in the chosen direction.
                  Tekla.Structures.Geometry3d.Line verticalLine = new
                    Tekla.Structures.Geometry3d.Line ( new
                      Tekla.Structures.Geometry3d.Point ( movedPoint.X, movedPoint.Y, movedPoint.Z + this.settings.OutHorMTTop ), movedPoint );
                  T3D.Line slopeLine = new Tekla.Structures.Geometry3d.Line ( new
                    Tekla.Structures.Geometry3d.Point ( movedPoint.X, movedPoint.Y, movedPoint.Z + this.settings.OutHorMTTop ), farPoint );
                  Double angle = slopeLine.Direction.GetAngleBetween ( verticalLine.Direction );
                  Double complement = 1.5707963267948966 - angle;
                  Double shift = this.settings.OutHorMTTop / System.Math.Tan ( complement );
                  movedPoint.X = movedPoint.X + shift * direction; // from user
                }
              }
            }
          }
          // Types 1 and 2 mirror this against OutHorMTBottom above the solid's bottom, with the
          // directions swapped. A moved neighbour goes toward larger X, corner itself goes toward
          // smaller X, and the helper point lies OutHorMTBottom below movedPoint.
          if
          (
            cornerType == 1 || cornerType == 2 // corner indicator
          )
          {
            if ( pelnovel.Compare.NZ ( this.settings.OutHorMTBottom ) )
            {
              if ( pelnovel.Compare.NE ( corner.X, beforeCorner.X ) && pelnovel.Compare.NE ( corner.Z, beforeCorner.Z ) ||
                pelnovel.Compare.NE ( corner.X, nextCorner.X ) && pelnovel.Compare.NE ( corner.Z, nextCorner.Z ) )
              {
                direction = -1;
                if ( pelnovel.Compare.NE ( corner.Z, solid.MinimumPoint.Z + this.settings.OutHorMTBottom ) &&
                  pelnovel.Compare.EQ ( nextCorner.Z, solid.MinimumPoint.Z + this.settings.OutHorMTBottom ) )
                {
                  // move bigger point to minimum point
                  if ( pelnovel.Compare.EQ ( corner.X, beforeCorner.X ) )
                  {
                    movedPoint = nextCorner;
                    otherPoint = beforeCorner;
                    farPoint = corner;
                    direction = 1;
                  }
                  else if ( pelnovel.Compare.EQ ( corner.X, nextCorner.X ) )
                  {
                    movedPoint = beforeCorner;
                    otherPoint = corner;
                    farPoint = nextCorner;
                    direction = 1;
                  }
                }
                else if ( pelnovel.Compare.EQ ( corner.Z, solid.MinimumPoint.Z +
                  this.settings.OutHorMTBottom ) )
                {
                  movedPoint = corner;
                  otherPoint = beforeCorner;
                  farPoint = nextCorner;
                }
                if
                (
                  movedPoint != null && otherPoint != null &&
                  farPoint != null
                )
                {
                  Tekla.Structures.Geometry3d.Line verticalLine = new
                    Tekla.Structures.Geometry3d.Line ( new
                      Tekla.Structures.Geometry3d.Point ( movedPoint.X, movedPoint.Y, movedPoint.Z - this.settings.OutHorMTBottom ), movedPoint );
                  T3D.Line slopeLine = new Tekla.Structures.Geometry3d.Line ( new
                    Tekla.Structures.Geometry3d.Point ( movedPoint.X, movedPoint.Y, movedPoint.Z - this.settings.OutHorMTBottom ), farPoint );
                  Double angle = slopeLine.Direction.GetAngleBetween ( verticalLine.Direction );
                  Double complement = 1.5707963267948966 - angle;
                  Double shift = this.settings.OutHorMTBottom / System.Math.Tan ( complement );
                  movedPoint.X = movedPoint.X + shift * direction; // from user
                }
              }
            }
          }
        }
        // OutVerMALeft,OutVerMARight
        Int32 previousIndex = ( cornerPosition - 1 < 0 ? points.Count - 1 : cornerPosition - 1 );
        Tekla.Structures.Geometry3d.Point prevPoint =
          points [ previousIndex ] as Tekla.Structures.Geometry3d.Point;
        Tekla.Structures.Geometry3d.Point curPoint =
          points [ cornerPosition ] as Tekla.Structures.Geometry3d.Point;
        Tekla.Structures.Geometry3d.Point nextPoint = points [ ( cornerPosition + 1 ) % points.Count ] as Tekla.Structures.Geometry3d.Point;
        Tekla.Structures.Geometry3d.Line prevLine, nextLine, midLine;
        Tekla.Structures.Geometry3d.Point secondNext, thirdPoint;
        Double savedX;
        ArrayList intersections;
        Tekla.Structures.Geometry3d.Vector axisY, axisX;
        Tekla.Structures.Geometry3d.CoordinateSystem planeSystem;
        pelnovel.SetPlane plane;
        Tekla.Structures.Geometry3d.Line shiftedLine;
        Tekla.Structures.Geometry3d.LineSegment startSegment, endSegment;
        // Only a sloped edge from curPoint to nextPoint is shifted by OutInclinedLine. midLine is
        // the edge itself, and prevLine and nextLine are the neighbouring edges that the shifted
        // edge is later cut back to.
        if ( pelnovel.Compare.NE ( nextPoint.X, curPoint.X ) && pelnovel.Compare.NE ( nextPoint.Z, curPoint.Z ) )
        {
          if ( pelnovel.Compare.GT ( nextPoint.Z, curPoint.Z ) || pelnovel.Compare.LT ( nextPoint.Z, curPoint.Z ) )
          {
            // to avoid perp. side
            if ( ( cornerPosition + 1 ) % points.Count == 0 && pelnovel.Compare.EQ ( curPoint.Z, startPoint.Z ) )
            {
              cornerIndex++;
              continue;
            }
            prevLine = new Tekla.Structures.Geometry3d.Line ( curPoint, prevPoint );
            // 2nd 
            nextLine = new Tekla.Structures.Geometry3d.Line ( nextPoint, points [ ( cornerPosition + 2 ) % points.Count ]
              as Tekla.Structures.Geometry3d.Point );
            // midle line
            midLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
            // leftShift records whether OutVerMALeft is set. leftAtEnd is then reused for whether
            // nextPoint plus OutVerMALeft lands exactly on the solid's maximum X. Only for type 4
            // with both true are nextPoint and afterCorner pushed out by OutVerMALeft and the
            // lines rebuilt.
            bool leftAtEnd, leftShift;
            leftAtEnd = pelnovel.Compare.NZ ( this.settings.OutVerMALeft );
            leftShift = leftAtEnd;
            leftAtEnd = pelnovel.Compare.EQ ( nextPoint.X + this.settings.OutVerMALeft, solid.MaximumPoint.X );
            if 
            ( 
              leftShift && 
              cornerType == 4 && 
              leftAtEnd
            )
            {
              // 3 poins at the end
              nextPoint.X = nextPoint.X + this.settings.OutVerMALeft;
              secondNext = points [ ( cornerPosition + 2 ) % points.Count ] as Tekla.Structures.Geometry3d.Point;
              afterCorner.X = afterCorner.X + this.settings.OutVerMALeft;
              nextLine = new Tekla.Structures.Geometry3d.Line ( nextPoint, secondNext );
              midLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
            }
            // For type 1, prevPoint is pushed to the maximum X when it lies exactly OutVerMALeft
            // short of it. Once prevPoint is there, midLine runs from curPoint's height at the
            // maximum X to nextPoint; curPoint.X is restored afterwards, and the lines are drawn
            // in purple and green.
            if
            (
              pelnovel.Compare.NZ ( this.settings.OutVerMALeft ) &&
              cornerType == 1 
            )
            {
              if
              (
                pelnovel.Compare.EQ
                (
                  prevPoint.X + this.settings.OutVerMALeft,
                   solid.MaximumPoint.X
                )
              )
              {
                prevPoint.X = prevPoint.X + this.settings.OutVerMALeft;
              }
              if
              (
                pelnovel.Compare.EQ
                (
                  prevPoint.X,
                  solid.MaximumPoint.X
                )
              )
              {
                // 3 poins at the end
                thirdPoint = points [ ( cornerPosition + 2 ) % points.Count ] as Tekla.Structures.Geometry3d.Point;
                nextLine = new Tekla.Structures.Geometry3d.Line ( nextPoint, thirdPoint );
                // spec 
                if
                (
                  pelnovel.Compare.NE
                  (
                    curPoint.X,
                    solid.MaximumPoint.X
                  )
                )
                {
                  savedX = curPoint.X;
                  curPoint.X = solid.MaximumPoint.X;
                  midLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
                  pelnovel.UI.DrawLine ( curPoint, nextPoint, pelnovel.UI.purple );
                  curPoint.X = savedX;
                }
                else
                {
                  midLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
                  pelnovel.UI.DrawLine ( curPoint, nextPoint, pelnovel.UI.purple );
                }
                pelnovel.UI.DrawLine ( nextPoint, thirdPoint, pelnovel.UI.green );
              }
              // When prevPoint is still OutVerMALeft short of the maximum X and curPoint is on it,
              // prevLine starts OutVerMALeft inside curPoint instead.
              if
              (
                pelnovel.Compare.EQ
                (
                  prevPoint.X + this.settings.OutVerMALeft,
                  solid.MaximumPoint.X
                ) &&
                pelnovel.Compare.EQ ( curPoint.X, solid.MaximumPoint.X ) &&
                cornerType == 1 
              )
              {
                prevLine = new Tekla.Structures.Geometry3d.Line ( new
                  Tekla.Structures.Geometry3d.Point ( curPoint.X - this.settings.OutVerMALeft,
                    curPoint.Y, curPoint.Z ), prevPoint );
              }
              // restore
              curPoint.X = solid.MaximumPoint.X;
            }
            // The right-hand case handles types 2 and 3 against the solid's minimum X. nextPoint
            // and afterCorner move OutVerMARight toward it when that lands exactly on it. When
            // curPoint is already on it, prevLine is built from prevPoint moved the same way.
            if (pelnovel.Compare.NZ(this.settings.OutVerMARight))
            {
              if ( cornerType == 2 || cornerType == 3 )
              {
                // 3 poins at the end
                if
                (
                  pelnovel.Compare.EQ ( nextPoint.X - this.settings.OutVerMARight,
                    solid.MinimumPoint.X )
                )
                {
                  nextPoint.X = nextPoint.X - this.settings.OutVerMARight;
                  secondNext = points [ ( cornerPosition + 2 ) % points.Count ] as Tekla.Structures.Geometry3d.Point;
                  afterCorner.X = afterCorner.X - this.settings.OutVerMARight;
                  nextLine = new Tekla.Structures.Geometry3d.Line ( nextPoint, secondNext );
                  midLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
                }
                //spec
                if
                (
                  cornerType == 3
                  && pelnovel.Compare.NZ(this.settings.OutHorMTTop)
                )
                {
                  // For type 3 with a top offset, midLine rises from curPoint to the solid's top
                  // above nextPoint. nextPoint.X becomes the X of the first point where the
                  // horizontal from nextPoint toward the minimum X meets the solid, if Intersect
                  // returns one.
                  midLine = new Tekla.Structures.Geometry3d.Line( curPoint, new Tekla.Structures.Geometry3d.Point ( nextPoint.X, nextPoint.Y, solid.MaximumPoint.Z ) );
                  intersections = solid.Intersect( nextPoint, new Tekla.Structures.Geometry3d.Point( solid.MinimumPoint.X, nextPoint.Y, nextPoint.Z ));
                  if ( intersections.Count > 0 && intersections [ 0 ] != null )
                  {
                    nextPoint.X = ( intersections [ 0 ] as Tekla.Structures.Geometry3d.Point ).X;
                  }
                  pelnovel.UI.DrawLine
                  (
                    curPoint,
                    new Tekla.Structures.Geometry3d.Point
                    ( 
                      nextPoint.X,
                      nextPoint.Y,
                      solid.MaximumPoint.Z 
                    ),
                    pelnovel.UI.purple 
                  );
                }
                if
                (
                  pelnovel.Compare.EQ
                  (
                    prevPoint.X - this.settings.OutVerMARight,
                     solid.MinimumPoint.X )
                  && pelnovel.Compare.EQ ( curPoint.X, solid.MinimumPoint.X )
                )
                {
                  prevLine = new Tekla.Structures.Geometry3d.Line
                  ( curPoint,
                    new Tekla.Structures.Geometry3d.Point
                    (
                      prevPoint.X - this.settings.OutVerMARight, prevPoint.Y, prevPoint.Z 
                    )  
                  );
                }
              }
            }
            // The plane's Y axis follows the edge, and its X axis is global Y crossed with that
            // direction; this lies in the XZ plane, perpendicular to the edge, when the edge has
            // no Y part. curPoint and nextPoint are registered with the plane before Begin and
            // shifted by OutInclinedLine in X before End.
            axisY = midLine.Direction;
            axisX = new Tekla.Structures.Geometry3d.Vector ( 0d , 1000d , 0d ).Cross ( axisY );
            planeSystem = new Tekla.Structures.Geometry3d.CoordinateSystem
              ( );
            planeSystem.Origin = curPoint;
            planeSystem.AxisX = axisX;
            planeSystem.AxisY = axisY;
            plane = new pelnovel.SetPlane ( this.model );
            plane.AddPoints ( new Tekla.Structures.Geometry3d.Point [ ] { curPoint } );
            plane.AddPoints ( new Tekla.Structures.Geometry3d.Point [ ] { nextPoint } );
            plane.Begin ( planeSystem );
            curPoint.X = curPoint.X + this.settings.OutInclinedLine;
            nextPoint.X = nextPoint.X + this.settings.OutInclinedLine;
            plane.End ( );
            cornerIndex++;
            // The shifted edge is extended to meet prevLine and nextLine. curPoint and nextPoint
            // take X and Z from the first point of each LineToLine segment and keep their Y.
            shiftedLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
            startSegment = T3D.Intersection.LineToLine ( shiftedLine, prevLine );
            endSegment = T3D.Intersection.LineToLine ( shiftedLine, nextLine );
            curPoint.X = startSegment.Point1.X;
            curPoint.Z = startSegment.Point1.Z;
            nextPoint.X = endSegment.Point1.X;
            nextPoint.Z = endSegment.Point1.Z;
          }
        }
        // After the slope stage, type 4 with OutVerMALeft moves nextPoint and afterCorner
        // OutVerMALeft toward smaller X. If curPoint is above nextPoint and not to its right,
        // nextPoint first rises by OutVerMALeft times the tangent of the edge's angle to +X. With
        // 10 and 30°, that rise is about 5.8.
        if (pelnovel.Compare.NZ(this.settings.OutVerMALeft))
        {
          if ( cornerType == 4 )
          {
            if ( pelnovel.Compare.GT ( curPoint.Z, nextPoint.Z ) && pelnovel.Compare.LE ( curPoint.X, nextPoint.X ) )
            {
              Int32 factor = 1;
              Tekla.Structures.Geometry3d.Point helperPoint = new
                Tekla.Structures.Geometry3d.Point ( nextPoint.X - this.settings.OutVerMALeft, nextPoint.Y, nextPoint.Z );
              T3D.Line slopeLine = new Tekla.Structures.Geometry3d.Line
                ( curPoint, nextPoint );
              T3D.Line helperLine = new Tekla.Structures.Geometry3d.Line
                ( helperPoint, nextPoint );
              Double angle = slopeLine.Direction.GetAngleBetween ( helperLine.Direction );
              Double rise = this.settings.OutVerMALeft * System.Math.Tan ( angle );
              nextPoint.Z = nextPoint.Z + rise * factor;
            }
            nextPoint.X = nextPoint.X - this.settings.OutVerMALeft;
            afterCorner.X = afterCorner.X - this.settings.OutVerMALeft;
          }
        }
        if
        (
          pelnovel.Compare.NZ
          (
            this.settings.OutVerMALeft
          )
        )
        {
          if
          (
            cornerType == 1
          )
          {
            if ( pelnovel.Compare.GT ( curPoint.Z, nextPoint.Z ) && pelnovel.Compare.GE
              ( curPoint.X, nextPoint.X ) )
            {
              Int32 factor = 0;
              Tekla.Structures.Geometry3d.Point helperPoint = new
                Tekla.Structures.Geometry3d.Point ( solid.MaximumPoint.X -
                  this.settings.OutVerMALeft, nextPoint.Y, nextPoint.Z );
              T3D.Line slopeLine;
              if (pelnovel.Compare.NE(curPoint.X, solid.MaximumPoint.X))
              {
                slopeLine = new Tekla.Structures.Geometry3d.Line
                  ( new Tekla.Structures.Geometry3d.Point ( solid.MaximumPoint.X, curPoint.Y, curPoint.Z ), nextPoint );
              }
              else
              {
                slopeLine = new Tekla.Structures.Geometry3d.Line
                  ( curPoint, nextPoint );                 
              }
              T3D.Line helperLine = new Tekla.Structures.Geometry3d.Line
                ( helperPoint, nextPoint );
              Double angle = slopeLine.Direction.GetAngleBetween ( helperLine.Direction );
              Double rise = this.settings.OutVerMALeft * System.Math.Tan ( angle );
              curPoint.Z = curPoint.Z + rise * factor;
            }
            // For type 1, prevPoint moves OutVerMALeft toward smaller X.
            prevPoint.X = prevPoint.X - this.settings.OutVerMALeft;
          }
        }
        if
        (
          pelnovel.Compare.NZ
          (
            this.settings.OutVerMARight
          )
        )
        {
          // For type 2, when curPoint is below nextPoint and not to its left, nextPoint rises by
          // OutVerMARight times the tangent of the edge's angle to +X. It then moves OutVerMARight
          // toward larger X.
          if
          (
            cornerType == 2
          )
          {
            if ( pelnovel.Compare.LT ( curPoint.Z, nextPoint.Z ) && pelnovel.Compare.GE
              ( curPoint.X, nextPoint.X ) )
            {
              Int32 factor = 1;
              Tekla.Structures.Geometry3d.Point helperPoint = new
                Tekla.Structures.Geometry3d.Point ( nextPoint.X + this.settings.OutVerMARight, nextPoint.Y, nextPoint.Z );
              T3D.Line slopeLine = new Tekla.Structures.Geometry3d.Line
                ( curPoint, nextPoint );
              T3D.Line helperLine = new Tekla.Structures.Geometry3d.Line
                ( nextPoint, helperPoint );
              Double angle = slopeLine.Direction.GetAngleBetween ( helperLine.Direction );
              Double rise = this.settings.OutVerMARight * System.Math.Tan ( angle );
              nextPoint.Z = nextPoint.Z + rise * factor;
            }
            nextPoint.X = nextPoint.X + this.settings.OutVerMARight;
          }
        }
        if ( ( pelnovel.Compare.NZ ( this.settings.OutVerMARight ) ) )
        {
          // Type 3 moves curPoint instead. When it is below nextPoint and not to its right, it
          // rises by OutVerMARight times the tangent of the edge's angle to +X, then shifts
          // OutVerMARight toward larger X.
          if ( cornerType == 3 )
          {
            if ( pelnovel.Compare.LT ( curPoint.Z, nextPoint.Z ) && pelnovel.Compare.LE ( curPoint.X, nextPoint.X ) )
            {
              Int32 factor = 1;
              Tekla.Structures.Geometry3d.Point helperPoint = new Tekla.Structures.Geometry3d.Point
                ( curPoint.X + this.settings.OutVerMARight, curPoint.Y, curPoint.Z );
              T3D.Line slopeLine = new Tekla.Structures.Geometry3d.Line ( curPoint, nextPoint );
              T3D.Line helperLine = new Tekla.Structures.Geometry3d.Line ( curPoint, helperPoint );
              Double angle = slopeLine.Direction.GetAngleBetween ( helperLine.Direction );
              Double rise = this.settings.OutVerMARight * System.Math.Tan ( angle );
              curPoint.Z = curPoint.Z + rise * factor;
            }
            curPoint.X = curPoint.X + this.settings.OutVerMARight;
          }
        }
        cornerIndex++;
      }
    }

    // deletes points which lie on one horizontal line
    private void RemoveCollinearPoints
    (
      ArrayList points
    )
    {
      // Only Z is compared, so a point is dropped when both of its list neighbours share its
      // height, whatever their X or Y. Each call removes the first such point and calls itself
      // again, so the recursion depth equals the number of points removed.
      bool removed = false;
      Int32 current = 0;
      while ( current < points.Count )
      {
        // In C#, (0 - 1) % Count is -1 for more than one point, so the first point's previous
        // neighbour is set to the last index to close the loop.
        Int32 previous = ( current - 1 ) % points.Count;
        if ( previous < 0 )
        {
          previous = points.Count - 1;
        }
        Tekla.Structures.Geometry3d.Point point =
          ( points [ current ] as
            Tekla.Structures.Geometry3d.Point );
        Tekla.Structures.Geometry3d.Point before = ( points [ previous ] as
          Tekla.Structures.Geometry3d.Point );
        Tekla.Structures.Geometry3d.Point after = ( points [ ( current + 1 ) % points.Count ] as
          Tekla.Structures.Geometry3d.Point );
        // Example: (0,0,0),(5,0,0),(10,0,0),(10,0,5) loses (5,0,0) and then stops, since every
        // remaining point has a neighbour at another height. A list whose points all share one Z
        // ends empty, because the last point is its own neighbour on both sides.
        if ( pelnovel.Compare.EQ ( point.Z, before.Z ) && pelnovel.Compare.EQ ( point.Z, after.Z ) )
        {
          points.Remove ( point );
          // only if remove any
          removed = true;
          break;
        }
        current++;
      }
      if ( removed )
      {
        this.RemoveCollinearPoints ( points );
      }
    }
  }
}
