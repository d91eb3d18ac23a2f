/*
 * Places rebar notes (drawing Marks) beside the start and end of the reinforcement shown in the
 * views of the selected parts of the active drawing. AssociativeNoteMain checks the settings, then
 * for each selected part switches the work plane to that part's view and calls
 * AssociativeNote_HandleView. That method sorts the part's qualifying reinforcement into single,
 * group, mesh and strand lists, and each type handler picks which member or wire point lists get
 * notes. AssociativeNote_SetIT inserts each note with PlaceNote, then moves it to the point
 * CalculatePointAfterShifting derives from the mark's bounding box and the bar's first or last
 * segment. Position and attribute-file arrays indexed by a rebar class's SettingsIndex decide what
 * is placed. TSManager.Reinforcements, refreshed per view, is shared by index across all of these
 * steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing.UI;
using Line = Tekla.Structures.Geometry3d.Line;
using Part = Tekla.Structures.Model.Part;

namespace CS_Draw_Rebar_Symbols_DR002
{
   /// <summary>
   /// MyAssociativeNote class where code responsible for Associative Note placement is written.
   /// Note start / end positions and configuration files are kept in separate arrays per settings index.
   /// </summary>

   public class MyAssociativeNote : MyBaseObject
   {
      /// <summary>
      /// Start-note position per settings index, read through NoteStartPositions with a rebar
      /// class's SettingsIndex. The constructor allocates four slots, so a SettingsIndex must lie
      /// in 0..3. A slot left at its default, NotePosition.NOTHING, means no start note for that
      /// class.
      /// </summary>
      private NotePosition[] myNoteStartPositions;
      /// <summary>
      /// End-note position per settings index, indexed like the start array. NOTHING skips the end
      /// note, and AssociativeNote_SetIT also skips it for an endpoint rebar that already has a
      /// start note configured.
      /// </summary>
      private NotePosition[] myNoteEndPositions;
      /// <summary>
      /// Attribute file loaded into each start note, paired by index with myNoteStartPositions;
      /// slots that are never written stay null.
      /// </summary>
      private string[] myNoteStartConfigurationFiles;
      /// <summary>
      /// Attribute file loaded into each end note, paired by index with myNoteEndPositions.
      /// </summary>
      private string[] myNoteEndConfigurationFiles;
      /// <summary>
      /// Flag read and written through DeleteAssociativeNotes; the constructor starts it at false.
      /// </summary>
      private bool myDeleteAssociativeNotes;

      #region Notes placement for rebars

      /// <summary>
      /// Computes where an already inserted note should move so it sits beside, over or beyond one
      /// end of a bar segment. The segment runs from myRebarPoints[rebarGeometryIndex] to the next
      /// point, so the index needs one more point after it. The flattened first point is moved by
      /// two vectors: one along the bar by NoteXDistance and one across it by NoteYDistanceCoeff.
      /// RebarPosition, NotePosition and the signs of the segment's view X and Y changes pick the
      /// side and the box corners that measure the mark's reach. Example: bar (0,0)-(1000,0), mark
      /// 200x100, size 20, non-centerline, START TOP_IN gives (100,80).
      /// </summary>
      private Point CalculatePointAfterShifting(Mark myMark, List<Point> myRebarPoints, RebarPosition mRebarPosition, NotePosition notePosition, int rebarGeometryIndex,
         ReinforcementBase.ReinforcementRepresentationTypes myVisibility, double myRebarSize)
      {
         // New Points are built so that zeroing Z below leaves the caller's point list unchanged.
         Point firstRebarPoint = new Point(myRebarPoints[rebarGeometryIndex]);
         Point secondRebarPoint = new Point(myRebarPoints[rebarGeometryIndex + 1]);
         // middlePoint refers to the same Point object as firstRebarPoint, not a copy. Zeroing its
         // Z therefore also flattens firstRebarPoint before rebarLine and originalDistance use it,
         // and the returned point always starts from the segment's first point, even for END
         // positions.
         Point middlePoint = firstRebarPoint;
         double defaultZHeight = 0.0;

         // Both ends are projected onto Z = 0. AssociativeNoteMain makes the view's display
         // coordinate system current, so all later distances are measured in that 2D plane.
         middlePoint.Z = defaultZHeight;
         secondRebarPoint.Z = defaultZHeight;

         Line rebarLine = new Line(firstRebarPoint, secondRebarPoint);
         double NoteYDistanceCoeff = 0.0;
         double NoteYShiftingDistance = 0.0;
         double NoteXShiftingDistance = 0.0;
         Vector myMarkXDirectionVector = new Vector();
         // Along-bar direction copied from the line. Its length does not matter, because each
         // later use rescales it with Normalize. Some branches zero it when the bar has no extent
         // in the view plane.
         Vector myMarkYDirectionVector = new Vector(rebarLine.Direction.X, rebarLine.Direction.Y, rebarLine.Direction.Z);
         // Segment length in the view plane. END positions keep it as dShiftingDistance, so the
         // along-bar move starts at the first point and crosses the whole segment to reach the
         // second. It also sizes the helper lines used for the corner distances.
         double originalDistance = Distance.PointToPoint(firstRebarPoint, secondRebarPoint);

         // Axis-aligned box of the already inserted mark. Its Width and Height are why PlaceNote
         // must insert the mark before this method runs. Every corner point below is
         // oZeroLinePoint offset by half of these sizes.
         RectangleBoundingBox oMarkPlacementPointBoundingBox = myMark.GetAxisAlignedBoundingBox();
         // Segment vector from the first to the second point. Only the signs of its X and Y steer
         // the branches, with a 0.0001 tolerance. A change within ±0.0001 counts as zero, so a bar
         // whose X changes by 0.00005 is handled as vertical.
         Point oRebarLine = secondRebarPoint - firstRebarPoint;
         Point oScaledRebarLine = null;
         Point oScaledRealRebarLine = null;
         Point oZeroLinePoint = null;
         // +1 pushes the note along the bar by the box's along-bar reach, and -1 pulls it back the
         // other way. START TOP_OUT, MIDDLE and BOTTOM_OUT, and END TOP_IN and BOTTOM_IN, set -1.
         int NoteXFactor = 1;
         double NoteXDistance = 0;
         // Defaults to the full segment length, which carries END notes from the first point to
         // the second. Every START case resets it to 0, and so does each END case where the bar
         // has no in-plane direction.
         double dShiftingDistance = originalDistance;
         double TempLength;
         // In Centerline and bars-times-size representation the bar is drawn as a line, so no
         // extra clearance of one bar size is added. In other representations the drawn bar has
         // width, and one more bar size is kept as a gap.
         if (myVisibility == ReinforcementBase.ReinforcementRepresentationTypes.Centerline || myVisibility == ReinforcementBase.ReinforcementRepresentationTypes.NumberOfBarsTimesReinforcementSize)
         {
            TempLength = 0.0;
         }
         else
         {
            TempLength = myRebarSize;
         }
         // START cases measure corners from the segment's first point and set dShiftingDistance to
         // 0, so the along-bar move is only the box reach plus any MIDDLE clearance.
         if (mRebarPosition == RebarPosition.START)
         {
            switch (notePosition)
            {
               // TOP_IN at the start: on the top side of the bar, stepped inward along it by the
               // box's along-bar reach with NoteXFactor +1. The across-bar clearance is half a bar
               // size plus TempLength for every direction, e.g. 10 + 20 = 30 for size 20 in a
               // non-centerline representation.
               case NotePosition.TOP_IN:
                  oZeroLinePoint = new Point(firstRebarPoint);
                  dShiftingDistance = 0.0;

                  NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     // For a bar heading toward +X the left normal (-dy, dx) is used. Its Y
                     // component equals dx and so is positive, which puts the note on the upper
                     // side in the view, e.g. direction (1,0) gives (0,1).
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        // The first corner is later measured against a line across the bar through
                        // oZeroLinePoint, giving NoteXShiftingDistance, the box's reach along the
                        // bar. The second corner is measured against the bar line itself, giving
                        // NoteYShiftingDistance, the box's reach across it. Each quadrant picks
                        // its own corner signs for these two points.
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        // Horizontal bar heading +X: with W 200 and H 100, the first corner
                        // (+100,+50) lies 100 from the vertical line through the start, and the
                        // second (+100,-50) lies 50 from the bar line. The result is
                        // NoteXShiftingDistance 100 and NoteYShiftingDistance 50.
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     // For a bar heading toward -X the right normal (dy, -dx) is used. Its Y
                     // component is -dx, which is positive, so the note still goes to the upper
                     // side, e.g. direction (-1,0) gives (0,1).
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        // Vertical bar going up: (dy, dx) gives (1,0), so for vertical bars the
                        // top side is +X. The downward case below uses (-dy, -dx), which for
                        // direction (0,-1) again gives (1,0).
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        // Both in-plane changes are within the tolerance, so the bar has no
                        // direction in the view plane. The along-bar vector is zeroed, no corners
                        // are set, and only the across move is applied.
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        // tempLine points along +X; swapping its X and Y gives a +Y vector, which
                        // Normalize later rescales to NoteYDistanceCoeff.
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, tempLine.Direction.X, tempLine.Direction.Z);

                        // With no corners set, this fixed half height stands in for the measured
                        // across reach. The note rises by H/2 plus the clearance, e.g. 50 + 30 =
                        // 80 for H 100 and size 20 in a non-centerline representation.
                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
               // TOP_OUT at the start: on the top side but before the bar's first point, because
               // NoteXFactor -1 pulls the note back by the box's along-bar reach. Sloped bars get
               // only TempLength as across clearance. Horizontal and vertical bars also get half a
               // bar size.
               case NotePosition.TOP_OUT:
                  oZeroLinePoint = new Point(firstRebarPoint);
                  NoteXFactor = -1;
                  NoteYDistanceCoeff = TempLength;
                  dShiftingDistance = 0.0;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        // Horizontal bar: corner (-W/2,+H/2) gives a reach of 100 for W 200, and
                        // the second corner gives 50 across. With clearance 10 + 20, the result
                        // from (0,0) is (-100,80), so the box spans X -200 to 0.
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                     if (oRebarLine.Y > 0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, tempLine.Direction.X, tempLine.Direction.Z);

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
               // MIDDLE at the start: the note is centred on the bar line just before the first
               // point. NoteXDistance starts at minus half a bar size minus TempLength, and
               // NoteXFactor -1 subtracts the box reach. No perpendicular vector or second corner
               // is set, so NoteYDistanceCoeff stays 0. Example: horizontal bar, W 200, size 20,
               // TempLength 20 gives -30 - 100 = -130, so the centre is at (-130,0) and the box
               // ends 30 before the start.
               case NotePosition.MIDDLE:
                  oZeroLinePoint = new Point(firstRebarPoint);
                  dShiftingDistance = 0.0;
                  NoteXDistance = -myRebarSize / 2 - TempLength;
                  NoteXFactor = -1;
                  if (oRebarLine.X > 0.0001)
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        // With no in-plane direction the along-bar vector is zeroed and the
                        // starting offset reset to 0, so MIDDLE applies no along-bar move here.
                        myMarkYDirectionVector.Zero();

                        NoteXDistance = 0;
                     }
                  }
                  break;
               // BOTTOM_OUT at the start mirrors TOP_OUT: the same pull-back before the first
               // point, but with reversed normals, so the note goes below, e.g. direction (1,0)
               // gives (0,-1).
               case NotePosition.BOTTOM_OUT:
                  oZeroLinePoint = new Point(firstRebarPoint);
                  dShiftingDistance = 0.0;
                  NoteXFactor = -1;
                  NoteYDistanceCoeff = TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     // Horizontal and vertical bars add half a bar size to the across clearance,
                     // while sloped bars keep only TempLength, as in TOP_OUT.
                     NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                     if (oRebarLine.Y > 0.0001)
                     {
                        // Vertical bar going up: (-dy, dx) gives (-1,0), so for vertical bars the
                        // bottom side is -X, the reverse of the top side.
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        // The swapped and negated helper direction points to -Y, so a bar with no
                        // in-plane direction gets the note lowered by H/2 plus clearance.
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, -tempLine.Direction.X, tempLine.Direction.Z);

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
               // BOTTOM_IN at the start: below the bar and stepped inward along it like TOP_IN,
               // with reversed normals. The across clearance is half a bar size plus TempLength
               // for every direction.
               case NotePosition.BOTTOM_IN:
                  oZeroLinePoint = new Point(firstRebarPoint);
                  dShiftingDistance = 0.0;

                  NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, -tempLine.Direction.X, tempLine.Direction.Z);

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
            }
         }
         else if (mRebarPosition == RebarPosition.END)
         {
            // END cases measure corners from the segment's second point, while the returned point
            // still starts from the first. dShiftingDistance keeps the segment length unless it is
            // reset, so the along-bar move crosses the whole segment before the box reach applies.
            switch (notePosition)
            {
               // TOP_IN at the end: NoteXFactor -1 pulls the note back over the bar by the box
               // reach. Example: bar (0,0)-(1000,0), W 200, H 100, size 20, TempLength 20 gives
               // NoteXDistance 1000 - 100 = 900 and an across total of 50 + 30 = 80, so the result
               // is (900,80).
               case NotePosition.TOP_IN:
                  oZeroLinePoint = new Point(secondRebarPoint);
                  NoteXFactor = -1;
                  NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, tempLine.Direction.X, tempLine.Direction.Z);
                        // The bar has no in-plane direction, so the length shift is cleared as
                        // well. The note is only raised by H/2 plus clearance from the projected
                        // first point.
                        dShiftingDistance = 0.0;

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
               case NotePosition.TOP_OUT:
                  // TOP_OUT at the end: NoteXFactor stays +1, so the note goes past the second
                  // point by the box reach. Horizontal example: 1000 + 100 along and 50 + 30
                  // across gives (1100,80), a box spanning X 1000 to 1200.
                  oZeroLinePoint = new Point(secondRebarPoint);
                  NoteYDistanceCoeff = TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                     if (oRebarLine.Y > 0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, tempLine.Direction.X, tempLine.Direction.Z);
                        dShiftingDistance = 0.0;

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
               case NotePosition.MIDDLE:
                  oZeroLinePoint = new Point(secondRebarPoint);
                  // MIDDLE at the end: the offset starts at half a bar size plus TempLength and
                  // NoteXFactor stays +1, so the note centre lands beyond the second point. A
                  // 1000-long horizontal bar with W 200, size 20 and TempLength 20 gives 30 + 100
                  // + 1000 = 1130, a box spanning 1030 to 1230 on the bar line.
                  NoteXDistance = myRebarSize / 2 + TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        // Besides zeroing the direction and the offset, the length shift is
                        // dropped, so the note gets no along-bar move from the projected first
                        // point.
                        myMarkYDirectionVector.Zero();
                        dShiftingDistance = 0.0;
                        NoteXDistance = 0;
                     }
                  }
                  break;
               case NotePosition.BOTTOM_OUT:
                  // BOTTOM_OUT at the end mirrors TOP_OUT at the end on the opposite side: past
                  // the second point by the box reach, with reversed normals.
                  oZeroLinePoint = new Point(secondRebarPoint);
                  NoteYDistanceCoeff = TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                     if (oRebarLine.Y > 0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, -tempLine.Direction.X, tempLine.Direction.Z);
                        dShiftingDistance = 0.0;

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
               case NotePosition.BOTTOM_IN:
                  // BOTTOM_IN at the end mirrors TOP_IN at the end: pulled back over the bar by
                  // NoteXFactor -1, but on the lower side, or the -X side for vertical bars.
                  oZeroLinePoint = new Point(secondRebarPoint);
                  NoteXFactor = -1;
                  NoteYDistanceCoeff = myRebarSize / 2 + TempLength;
                  if (oRebarLine.X > 0.0001)
                  {
                     myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else if (oRebarLine.X < -0.0001)
                  {
                     myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                     if (oRebarLine.Y > 0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                  }
                  else
                  {
                     if (oRebarLine.Y > 0.0001)
                     {
                        myMarkXDirectionVector = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y + oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else if (oRebarLine.Y < -0.0001)
                     {
                        myMarkXDirectionVector = new Vector(myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
                        oScaledRebarLine = new Point(oZeroLinePoint.X - oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                        oScaledRealRebarLine = new Point(oZeroLinePoint.X + oMarkPlacementPointBoundingBox.Width / 2,
                           oZeroLinePoint.Y - oMarkPlacementPointBoundingBox.Height / 2,
                           oZeroLinePoint.Z);
                     }
                     else
                     {
                        myMarkYDirectionVector.Zero();
                        Line tempLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                        myMarkXDirectionVector = new Vector(tempLine.Direction.Y, -tempLine.Direction.X, tempLine.Direction.Z);
                        dShiftingDistance = 0.0;

                        NoteYShiftingDistance = oMarkPlacementPointBoundingBox.Height / 2;
                     }
                  }
                  break;
            }
         }
         // Turns the along-bar corner into NoteXShiftingDistance: its distance to a line through
         // oZeroLinePoint across the bar is the box's reach along the bar from that point. When no
         // corner was set, the value stays 0.
         if (oScaledRebarLine != null)
         {
            // The bar direction turned by 90° in the plane gives the across-bar direction. The
            // _neg copy points the other way, so the two points lie on opposite sides of
            // oZeroLinePoint.
            Vector vTranslateVectorY = new Vector(-myMarkYDirectionVector.Y, myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
            Vector vTranslateVectorY_neg = new Vector(myMarkYDirectionVector.Y, -myMarkYDirectionVector.X, myMarkYDirectionVector.Z);
            // Scaling to ten segment lengths only places two distinct points on the helper line.
            // Distance.PointToLine measures to the line they define, so the exact length does not
            // change the distance, but it must not be zero.
            vTranslateVectorY.Normalize(originalDistance * 10);
            vTranslateVectorY_neg.Normalize(originalDistance * 10);
            Point TranslateVectorYPoint = new Point(oZeroLinePoint);
            Point TranslateVectorYPoint_neg = new Point(oZeroLinePoint);

            TranslateVectorYPoint.Translate(vTranslateVectorY.X, vTranslateVectorY.Y, vTranslateVectorY.Z);
            TranslateVectorYPoint_neg.Translate(vTranslateVectorY_neg.X, vTranslateVectorY_neg.Y, vTranslateVectorY_neg.Z);

            Line TranslateVectorYLine = new Line(TranslateVectorYPoint, TranslateVectorYPoint_neg);

            NoteXShiftingDistance = Distance.PointToLine(oScaledRebarLine, TranslateVectorYLine);
         }

         // Turns the across-bar corner into NoteYShiftingDistance, measured to a helper line
         // through oZeroLinePoint along the bar. The branches that set a fixed half height set no
         // corner, so the two sources never both apply in one call.
         if (oScaledRealRebarLine != null)
         {
            Vector vTranslateVectorX = new Vector(myMarkYDirectionVector.X, myMarkYDirectionVector.Y, myMarkYDirectionVector.Z);
            Vector vTranslateVectorX_neg = new Vector(-myMarkYDirectionVector.X, -myMarkYDirectionVector.Y, myMarkYDirectionVector.Z);
            vTranslateVectorX.Normalize(originalDistance * 10);
            vTranslateVectorX_neg.Normalize(originalDistance * 10);
            Point TranslateVectorXPoint = new Point(oZeroLinePoint);
            Point TranslateVectorXPoint_neg = new Point(oZeroLinePoint);

            TranslateVectorXPoint.Translate(vTranslateVectorX.X, vTranslateVectorX.Y, vTranslateVectorX.Z);
            TranslateVectorXPoint_neg.Translate(vTranslateVectorX_neg.X, vTranslateVectorX_neg.Y, vTranslateVectorX_neg.Z);

            Line TranslateVectorXLine = new Line(TranslateVectorXPoint, TranslateVectorXPoint_neg);

            NoteYShiftingDistance = Distance.PointToLine(oScaledRealRebarLine, TranslateVectorXLine);
         }
         // Along-bar total: the starting offset (nonzero only for MIDDLE), plus the box reach
         // signed by NoteXFactor, plus the segment length kept for END. Example END TOP_IN
         // horizontal: 0 + 100 × -1 + 1000 = 900.
         NoteXDistance = NoteXDistance + NoteXShiftingDistance * NoteXFactor + dShiftingDistance;
         // Across-bar total: the box's half extent plus the clearance, e.g. 50 + 30 = 80.
         NoteYDistanceCoeff = NoteYShiftingDistance + NoteYDistanceCoeff;
         // Each direction vector is rescaled to its total, turning it into the real displacement.
         // The sign of NoteXDistance decides whether the move runs with or against the bar
         // direction, e.g. -130 for START MIDDLE moves the note back past the first point.
         myMarkYDirectionVector.Normalize(NoteXDistance);
         myMarkXDirectionVector.Normalize(NoteYDistanceCoeff);

         //Let's Shift Note Position for given amount of distance.
         middlePoint.Translate(myMarkYDirectionVector.X, myMarkYDirectionVector.Y, myMarkYDirectionVector.Z);
         // Both moves start from the flattened first point, which is why END totals include the
         // full segment length.
         middlePoint.Translate(myMarkXDirectionVector.X, myMarkXDirectionVector.Y, myMarkXDirectionVector.Z);
         // The result has Z = 0 and becomes the mark's new InsertionPoint in view coordinates.
         return middlePoint;
      }

      /// <summary>
      /// Creates a new note in the given drawing view.
      /// </summary>
      /// <param name="myView">View to which note will be added.</param>
      /// <param name="myDrawingObject">Drawing object to which Note will refer.</param>
      /// <param name="myModelRebarInfo">Information about the rebar to which Note will refer.</param>
      /// <param name="attribFile">Attribute file loaded for the new note.</param>
      /// <returns>Inserted note, or null when insertion failed.</returns>
      private Mark PlaceNote(View myView, DrawingObject myDrawingObject, ModelRebarInfo myModelRebarInfo, string attribFile)
      {
         // RebarIndex points into TSManager.Reinforcements, which AssociativeNoteMain replaces for
         // each view, so the index is only valid for the current view.
         ReinforcementBase myReinforcement = TSManager.Reinforcements[myModelRebarInfo.RebarIndex];
         // The centre of the view's restriction box is only a starting spot. The mark must exist
         // before its bounding box can be measured, and AssociativeNote_SetIT moves it afterwards.
         Point refPoint = myView.RestrictionBox.GetCenterPoint();
         Point placementPointLocation = refPoint;
        
         Mark myMark = new Mark(myReinforcement);
         ContainerElement myMarkContent = myMark.Attributes.Content;
         // The new mark's content elements are removed before the attribute file is applied to it.
         myMarkContent.Clear();
         myMark.Attributes.LoadAttributes(attribFile);
         // PointPlacing fixes the mark at InsertionPoint; AssociativeNote_SetIT later overwrites
         // that point and applies it with Modify.
         myMark.Placing = new PointPlacing(); 
         myMark.InsertionPoint = placementPointLocation;
         // A failed insert returns null, and the caller then skips the move, the Modify and the
         // owner write for that note.
         if (myMark.Insert() == false)
         {
            return null;
         }

         return (myMark);
      }

      /// <summary>
      /// Main definition for placing associative notes into drawings being handles by TeklaStructures.
      /// </summary>
      /// <param name="myView">View to which note will be added.</param>
      /// <param name="myDrawingObject">Drawing object to which Note will refer.</param>
      /// <param name="myModelRebarInfo">Information about the rebar to which Note will refer.</param>
      /// <param name="myRebarGeometryIndex">Index of the rebar geometry in RebarPoints.</param>
      /// <param name="myRebarSize">Rebar size.</param>
      /// <param name="myVisibility">Representation of the reinforcement in the drawing.</param>
      private void AssociativeNote_SetIT(View myView, DrawingObject myDrawingObject, ModelRebarInfo myModelRebarInfo,
         int myRebarGeometryIndex, double myRebarSize, ReinforcementBase.ReinforcementRepresentationTypes myVisibility)
      {
         // Point list of the chosen member or wire. For customized visibility this is the list the
         // type handler has just appended.
         List<Point> currentRebarPoints = myModelRebarInfo.RebarPoints[myRebarGeometryIndex];

         bool centerlineRebar = false;
         bool rebarEndpoint = false;
         // CheckRebarGeometryPoints sets two flags from the points: centerlineRebar true blocks
         // every note, and rebarEndpoint true limits the end note.
         CheckRebarGeometryPoints(currentRebarPoints, out centerlineRebar, out rebarEndpoint);
         // At least two points are needed because each note uses a segment: the start note uses
         // points 0-1, the end note the last pair.
         if (currentRebarPoints.Count >= 2 && centerlineRebar == false)
         {
            if (NoteStartPositions[myModelRebarInfo.SettingsIndex] != NotePosition.NOTHING)
            {                     
               string configurationFile = NoteStartConfigurations[myModelRebarInfo.SettingsIndex];
               Mark myMark = PlaceNote(myView, myDrawingObject, myModelRebarInfo, configurationFile);
               if (myMark != null)
               {
                  // The mark is read back before CalculatePointAfterShifting measures its bounding
                  // box. The new position only takes effect through Modify.
                  myMark.Select();
                  Point placementPointLocation = CalculatePointAfterShifting(myMark, currentRebarPoints, RebarPosition.START,
                     NoteStartPositions[myModelRebarInfo.SettingsIndex], 0, myVisibility, myRebarSize);
                  myMark.InsertionPoint = placementPointLocation;
                  myMark.Modify();
                  // Owner details are written to the mark after it is modified, tying the note to
                  // this rebar's info.
                  TSManager.SaveInformationAboutObjectOwnerIntoUDA(myMark, myModelRebarInfo);
               }
            }

            // The end note is added when an end position is set and either rebarEndpoint is false,
            // or it is true and no start note is configured. So an endpoint rebar with both start
            // TOP_IN and end BOTTOM_IN gets only the start note.
            bool checkForEndPoints = false;
            if (NoteEndPositions[myModelRebarInfo.SettingsIndex] != NotePosition.NOTHING)
            {
               //Add note end when the rebar is not an endpoint, or when no note start is set.
               if (rebarEndpoint == false)
               {
                  checkForEndPoints = true;
               }
               else if ((rebarEndpoint == true) && (NoteStartPositions[myModelRebarInfo.SettingsIndex] == NotePosition.NOTHING))
               {
                  checkForEndPoints = true;
               }
            }
            if (checkForEndPoints == true)
            {
               string configurationFile = NoteEndConfigurations[myModelRebarInfo.SettingsIndex];
               Mark myMark = PlaceNote(myView, myDrawingObject, myModelRebarInfo, configurationFile);
               if (myMark != null)
               {
                  myMark.Select();
                  // Index Count - 2 picks the last segment: with four points the end note uses
                  // points 2 and 3, and END positions measure from point 3.
                  Point placementPointLocation = CalculatePointAfterShifting(myMark, currentRebarPoints, RebarPosition.END,
                     NoteEndPositions[myModelRebarInfo.SettingsIndex], currentRebarPoints.Count - 2, myVisibility, myRebarSize);
                  myMark.InsertionPoint = placementPointLocation;
                  myMark.Modify();
                  TSManager.SaveInformationAboutObjectOwnerIntoUDA(myMark, myModelRebarInfo);
               }
            }
         }
      }

      /// <summary>
      /// Definition for placing Associative Notes on all Rebars (SingleRebar) from TS Model which were found for given View.
      /// </summary>
      /// <param name="myModelRebarInfo">Information about the Single Rebar from TS Model.</param>
      /// <param name="myView">View of which to handle TS Rebars.</param>
      private void AssociativeNote_HandleSingleRebar(ModelRebarInfo myModelRebarInfo, View myView)
      {
         SingleRebar myRebar = (SingleRebar)myModelRebarInfo.ModelRebar;
         double myRebarSize;
         // Size is parsed with en-US number rules, so a decimal point is read the same on every
         // machine culture. If parsing fails, myRebarSize is 0 and the half-size clearances and
         // TempLength in the shift become 0.
         bool ifSizeIsDouble = Double.TryParse(myRebar.Size, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-US"), out myRebarSize);

         ReinforcementBase myReinforcement = TSManager.Reinforcements[myModelRebarInfo.RebarIndex];
         // The drawing reinforcement is read before its representation attribute is used.
         myReinforcement.Select();

         ReinforcementBase.ReinforcementRepresentationTypes myVisibility = myReinforcement.Attributes.ReinforcementRepresentation;
         // The base class start and end point lists are cleared for each rebar before its notes
         // are placed.
         CurrentRebarStartPoints.Clear();
         CurrentRebarEndPoints.Clear();
         // A single rebar has one point list, so geometry index 0 is used.
         AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, 0, myRebarSize, myVisibility);
      }

      /// <summary>
      /// Definition for placing Associative Notes on all Rebar Groups (and its members) from TS Model which were found for given View.
      /// </summary>
      /// <param name="myModelRebarInfo">Information about the Rebar Group from TS Model.</param>
      /// <param name="myView">View of which to handle TS Rebars.</param>
      private void AssociativeNote_HandleRebarGroup(ModelRebarInfo myModelRebarInfo, View myView)
      {
         RebarGroup myRebar = (RebarGroup)myModelRebarInfo.ModelRebar;
         double myRebarSize;
         bool ifSizeIsDouble = Double.TryParse(myRebar.Size, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-US"), out myRebarSize);

         ReinforcementGroup myReinforcement = (ReinforcementGroup)TSManager.Reinforcements[myModelRebarInfo.RebarIndex];
         myReinforcement.Select();

         // The drawing's member visibility decides which member point lists get notes. Each option
         // is tested in its own if, and FirstAndLast matches both the First and the Last blocks.
         ReinforcementBase.ReinforcementVisibilityTypes myNumberingVisibility = myReinforcement.Attributes.ReinforcementVisibility;
         ReinforcementBase.ReinforcementRepresentationTypes myVisibility = myReinforcement.Attributes.ReinforcementRepresentation;

         CurrentRebarStartPoints.Clear();
         CurrentRebarEndPoints.Clear();
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.All)
         {
            // All places notes on every point list, one per member.
            for (int i = 0; i < myModelRebarInfo.RebarPoints.Count; i++)
            {
               // All: every member's point list gets its own start and end notes, e.g. five notes
               // pairs for five members.
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, i, myRebarSize, myVisibility);
            }
         }
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.First ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            // First uses member 0.
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, 0, myRebarSize, myVisibility);
         }
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Last ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            // Last uses the final list, e.g. index 4 for five members.
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
               myModelRebarInfo.RebarPoints.Count - 1, myRebarSize, myVisibility);
         }
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
         {
            // TwoInTheMiddle adds the member after the middle one, which must exist, so the
            // group needs at least two members.
            int rebarIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(myModelRebarInfo.RebarPoints.Count);
            // GetIndexOfRebarInMiddleOfGroup picks the middle member from the member count, and
            // TwoInTheMiddle adds the member right after it.
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
            rebarIndex, myRebarSize, myVisibility);

            if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
                  rebarIndex + 1, myRebarSize, myVisibility);
            }
         }
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
         {
            // Customized builds one point list from members 0 to Count-1, the custom position and
            // the group's StartPoint and EndPoint. The list is appended to
            // myModelRebarInfo.RebarPoints, which changes that object, and the note uses the new
            // last index.
            List<Point> myRebarPoints = TSManager.GetCustomizedRebarPoints(myModelRebarInfo.RebarPoints, 0,
               myModelRebarInfo.RebarPoints.Count - 1, myReinforcement.ReinforcementCustomPosition, myRebar.StartPoint, myRebar.EndPoint,
               false);
            myModelRebarInfo.RebarPoints.Add(myRebarPoints);
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
            myModelRebarInfo.RebarPoints.Count - 1, myRebarSize, myVisibility);
         }
      }

      /// <summary>
      /// Definition for placing Associative Notes on all Rebar Meshes (and its members) from TS Model which were found for given View.
      /// </summary>
      /// <param name="myModelRebarInfo">Information about the Rebar Mesh from TS Model.</param>
      /// <param name="myView">View of which to handle TS Rebars.</param>
      private void AssociativeNote_HandleRebarMeshes(ModelRebarInfo myModelRebarInfo, View myView)
      {
         RebarMesh myMesh = (RebarMesh)myModelRebarInfo.ModelRebar;
         double myLongitudinalRebarSize;
         // Longitudinal and cross sizes are parsed separately with en-US rules; a failed parse
         // sets only that wire set's size to 0.
         bool ifLongSizeIsDouble = Double.TryParse(myMesh.LongitudinalSize, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-US"), out myLongitudinalRebarSize);
         double myCrossRebarSize;
         bool ifCrossSizeIsDouble = Double.TryParse(myMesh.CrossSize, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-US"), out myCrossRebarSize);

         int indexOfLongitudinalWires;
         int numberOfLongitudinalWires;

         // RebarPoints holds both wire sets. The longitudinal block starts at
         // indexOfLongitudinalWires and has numberOfLongitudinalWires lists.
         TSManager.GetIndexAndNumberOfLongitudinalWiresInMesh(myMesh, out indexOfLongitudinalWires, out numberOfLongitudinalWires);

         //Get index of the first cross wire and the number of cross wires.
         int firstCrossIndex = (indexOfLongitudinalWires == 0 ? numberOfLongitudinalWires : 0);
         // secondCrossIndex is the cross-wire count, not an index. With 10 lists and 4
         // longitudinal wires at index 0, cross wires are lists 4 to 9 (first 4, count 6); with
         // longitudinal wires at index 6, cross wires are 0 to 5. It is computed before any
         // Customized append, so those appends do not change it.
         int secondCrossIndex = myModelRebarInfo.RebarPoints.Count - numberOfLongitudinalWires;

         ReinforcementMesh myReinforcement = (ReinforcementMesh)TSManager.Reinforcements[myModelRebarInfo.RebarIndex];
         myReinforcement.Select();

         ReinforcementBase.ReinforcementRepresentationTypes myVisibility = myReinforcement.Attributes.ReinforcementRepresentation;
         ReinforcementBase.ReinforcementVisibilityTypes longNumberingVisibility = myReinforcement.Attributes.MeshReinforcementVisibilityLongitudinal;
         ReinforcementBase.ReinforcementVisibilityTypes crossNumberingVisibility = myReinforcement.Attributes.MeshReinforcementVisibilityCrossing;

         CurrentRebarStartPoints.Clear();
         CurrentRebarEndPoints.Clear();
         // A surface-mesh representation gets no notes at all; the return comes after the mesh is
         // read and the lists are cleared.
         if (myVisibility == ReinforcementBase.ReinforcementRepresentationTypes.SurfaceMesh)
         {
            return;
         }

         if (longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.All)
         {
            // Longitudinal options are all offset by indexOfLongitudinalWires, e.g. with index 6
            // and 4 wires, All covers lists 6 to 9.
            for (int i = indexOfLongitudinalWires; i < (indexOfLongitudinalWires + numberOfLongitudinalWires); i++)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, i,
                  myLongitudinalRebarSize, myVisibility);
            }
         }
         if (longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.First ||
             longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, indexOfLongitudinalWires,
               myLongitudinalRebarSize, myVisibility);
         }
         if (longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Last ||
             longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            // Last is the final wire of the longitudinal block, e.g. index 0 and 4 wires gives
            // list 3.
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
               indexOfLongitudinalWires + numberOfLongitudinalWires - 1, myLongitudinalRebarSize, myVisibility);
         }
         if (longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle ||
             longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
         {
            // The middle is counted within the longitudinal block and then offset by its start;
            // TwoInTheMiddle also uses the wire right after it.
            int middleIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(numberOfLongitudinalWires);
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, indexOfLongitudinalWires + middleIndex,
               myLongitudinalRebarSize, myVisibility);

            if (longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, indexOfLongitudinalWires + middleIndex + 1,
                  myLongitudinalRebarSize, myVisibility);
            }
         }
         if (longNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
         {
            // Customized for longitudinal wires appends a built list, so RebarPoints grows by one
            // and the note uses the new last index. The cross ranges were fixed earlier and still
            // point at the original lists.
            List<Point> myRebarPoints = TSManager.GetCustomizedRebarPoints(myModelRebarInfo.RebarPoints, indexOfLongitudinalWires,
               indexOfLongitudinalWires + numberOfLongitudinalWires - 1, myReinforcement.ReinforcementCustomPositionCrossing,
               myMesh.StartPoint, myMesh.EndPoint, true);
            myModelRebarInfo.RebarPoints.Add(myRebarPoints);
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
               myModelRebarInfo.RebarPoints.Count - 1, myLongitudinalRebarSize, myVisibility);
         }

         // Cross options use firstCrossIndex and the cross count; All runs from firstCrossIndex to
         // firstCrossIndex + count - 1.
         if (crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.All)
         {
            for (int i = firstCrossIndex; i < (firstCrossIndex + secondCrossIndex); i++)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, i,
                  myCrossRebarSize, myVisibility);
            }
         }
         if (crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.First ||
             crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, firstCrossIndex,
               myCrossRebarSize, myVisibility);
         }
         if (crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Last ||
             crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
               firstCrossIndex + secondCrossIndex - 1, myCrossRebarSize, myVisibility);
         }
         if (crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle ||
             crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
         {
            // The middle is counted within the cross wires and offset by firstCrossIndex;
            // TwoInTheMiddle also uses the next cross wire.
            int middleIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(secondCrossIndex);
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, firstCrossIndex + middleIndex,
               myCrossRebarSize, myVisibility);

            if (crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
                  firstCrossIndex + middleIndex + 1, myCrossRebarSize, myVisibility);
            }
         }
         if (crossNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
         {
            // This may be a second append after the longitudinal one; in each case the note uses
            // the list just appended at Count - 1.
            List<Point> myRebarPoints = TSManager.GetCustomizedRebarPoints(myModelRebarInfo.RebarPoints, firstCrossIndex,
               firstCrossIndex + secondCrossIndex - 1, myReinforcement.ReinforcementCustomPositionLongitudinal,
               myMesh.StartPoint, myMesh.EndPoint, false);
            myModelRebarInfo.RebarPoints.Add(myRebarPoints);
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
               myModelRebarInfo.RebarPoints.Count - 1, myCrossRebarSize, myVisibility);
         }
      }

      /// <summary>
      /// Definition for placing Associative Notes on all Rebar Strands (and its members) from TS Model which were found for given View.
      /// </summary>
      /// <param name="myModelRebarInfo">Information about the Rebar Strand from TS Model.</param>
      /// <param name="myView">View of which to handle TS Rebars.</param>
      private void AssociativeNote_HandleRebarStrands(ModelRebarInfo myModelRebarInfo, View myView)
      {
         RebarStrand myRebar = (RebarStrand)myModelRebarInfo.ModelRebar;
         double myRebarSize;
         // Parsed with en-US rules; a failed parse gives size 0 and drops the size-based
         // clearances.
         bool ifSizeIsDouble = Double.TryParse(myRebar.Size, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-US"), out myRebarSize);

         ReinforcementStrand myReinforcement = (ReinforcementStrand)TSManager.Reinforcements[myModelRebarInfo.RebarIndex];
         myReinforcement.Select();

         ReinforcementBase.ReinforcementVisibilityTypes myNumberingVisibility = myReinforcement.Attributes.ReinforcementVisibility;
         ReinforcementBase.ReinforcementRepresentationTypes myVisibility = myReinforcement.Attributes.ReinforcementRepresentation;

         CurrentRebarStartPoints.Clear();
         CurrentRebarEndPoints.Clear();
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.All)
         {
            for (int i = 0; i < myModelRebarInfo.RebarPoints.Count; i++)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, i,
                  myRebarSize, myVisibility);
            }
         }
         // For strands Customized is handled like First: no custom point list is built, and only
         // member 0 gets notes.
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.First ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
         {
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo, 0,
               myRebarSize, myVisibility);
         }
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.Last ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
         {
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
               myModelRebarInfo.RebarPoints.Count - 1, myRebarSize, myVisibility);
         }
         if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle ||
             myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
         {
            // The middle member comes from the strand count; TwoInTheMiddle also uses the member
            // right after it.
            int rebarIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(myModelRebarInfo.RebarPoints.Count);
            AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
            rebarIndex, myRebarSize, myVisibility);

            if (myNumberingVisibility == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
               AssociativeNote_SetIT(myView, TSManager.Reinforcements[myModelRebarInfo.RebarIndex], myModelRebarInfo,
                  rebarIndex + 1, myRebarSize, myVisibility);
            }
         }
      }

      /// <summary>
      /// Collects all rebars of the given Part which need notes and places Associative Notes on them in the given View.
      /// </summary>
      /// <param name="myPart">Part from TS Model of which rebars are handled.</param>
      /// <param name="myView">View of which to handle TS Rebars.</param>
      private void AssociativeNote_HandleView(Part myPart, View myView)
      {
         // The four per-type lists are emptied, so only this part's reinforcement in this view
         // fills them.
         CurrentViewSingleRebars.Clear();
         CurrentViewRebarGroups.Clear();
         CurrentViewRebarMeshes.Clear();
         CurrentViewRebarStrands.Clear();

         // Each reinforcement attached to the part in the model is visited; objects that are not
         // Reinforcement are skipped.
         ModelObjectEnumerator rebarEnumerator = myPart.GetReinforcements();
         while (rebarEnumerator.MoveNext())
         {
            Reinforcement myRebar = rebarEnumerator.Current as Reinforcement;
            if (myRebar != null)
            {
               // A rebar needs a matching rebar class (classIndex >= 0) and a drawing
               // reinforcement in the current view's list (reinforcementIndex >= 0). A -1 from
               // either lookup excludes it.
               int classIndex = GetIndexForGivenRebarClass(RebarClasses, myRebar.Class);
               int reinforcementIndex = TSManager.GetReinforcementIndexForGivenID(myRebar.Identifier.ID);
               bool rebarIsSelected = true;
               // When the run is for selected rebars only, the drawing reinforcement must be
               // selected in this view; otherwise rebarIsSelected stays true.
               if (MainForm.ActualClickedButton == CS_Draw_Rebar_Symbols_DR002.MainForm.ButtonClickedOptions.SELECTED_REBARS && reinforcementIndex >= 0)
               {
                  rebarIsSelected = TSManager.CheckIfRebarIsSelected(reinforcementIndex, myView);
               }
               if (classIndex >= 0 && reinforcementIndex >= 0)
               {
                  // REBARS_ONLY excludes notes, as in CheckInputSettingsFromUser, and the class's
                  // settings must request a start or an end note.
                  if (rebarIsSelected && ApplyToObjects != ApplyToObjectsOptions.REBARS_ONLY)
                  {
                     int settingsIndex = RebarClasses[classIndex].SettingsIndex;
                     if (NoteStartPositions[settingsIndex] != NotePosition.NOTHING || NoteEndPositions[settingsIndex] != NotePosition.NOTHING)
                     {
                        // The points are read while the view's transformation plane is current.
                        List<List<Point>> rebarPoints = TSManager.GetRebarPoints(myRebar, true);
                        SingleRebar mySingleRebar = rebarEnumerator.Current as SingleRebar;
                        // Types are tried in the order single, group, mesh, strand. Under
                        // MESHES_ONLY a non-mesh object fails every test and is not added.
                        if (mySingleRebar != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                        {
                           AddRebarInfoIntoRebarList(CurrentViewSingleRebars, mySingleRebar, settingsIndex, reinforcementIndex, rebarPoints);
                        }
                        else
                        {
                           RebarGroup myRebarGroup = rebarEnumerator.Current as RebarGroup;
                           if (myRebarGroup != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                           {
                              AddRebarInfoIntoRebarList(CurrentViewRebarGroups, myRebarGroup, settingsIndex, reinforcementIndex, rebarPoints);
                           }
                           else
                           {
                              RebarMesh myRebarMesh = rebarEnumerator.Current as RebarMesh;
                              if (myRebarMesh != null && ApplyToObjects != ApplyToObjectsOptions.REBARS_ONLY)
                              {
                                 AddRebarInfoIntoRebarList(CurrentViewRebarMeshes, myRebarMesh, settingsIndex, reinforcementIndex, rebarPoints);
                              }
                              else
                              {
                                 RebarStrand myRebarStrand = rebarEnumerator.Current as RebarStrand;
                                 if (myRebarStrand != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                                 {
                                    AddRebarInfoIntoRebarList(CurrentViewRebarStrands, myRebarStrand, settingsIndex, reinforcementIndex, rebarPoints);
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }

         // Each list passes through RemoveInvisibleRebars before handling, and the types are
         // handled in the order single, group, mesh, strand.
         CurrentViewSingleRebars = RemoveInvisibleRebars(CurrentViewSingleRebars);
         foreach (ModelRebarInfo myModelRebarInfo in CurrentViewSingleRebars)
         {
            AssociativeNote_HandleSingleRebar(myModelRebarInfo, myView);
         }
         CurrentViewRebarGroups = RemoveInvisibleRebars(CurrentViewRebarGroups);
         foreach (ModelRebarInfo myModelRebarInfo in CurrentViewRebarGroups)
         {
            AssociativeNote_HandleRebarGroup(myModelRebarInfo, myView);
         }
         CurrentViewRebarMeshes = RemoveInvisibleRebars(CurrentViewRebarMeshes);
         foreach (ModelRebarInfo myModelRebarInfo in CurrentViewRebarMeshes)
         {
            AssociativeNote_HandleRebarMeshes(myModelRebarInfo, myView);
         }
         CurrentViewRebarStrands = RemoveInvisibleRebars(CurrentViewRebarStrands);
         foreach (ModelRebarInfo myModelRebarInfo in CurrentViewRebarStrands)
         {
            AssociativeNote_HandleRebarStrands(myModelRebarInfo, myView);
         }
      }

      #endregion

      /// <summary>
      /// Main definition which handles the rebars of the selected parts in their views of the active drawing.
      /// After each view, changes are committed to drawing. In the end, the previously selected drawing objects are selected again.
      /// </summary>
      public void AssociativeNoteMain()
      {
         // Nothing runs unless the settings request at least one note.
         if (CheckInputSettingsFromUser())
         {
            //Get all view REBARS and handle each given rebar.
            List<DrawingObject> selectedDrawingObjects = null;
            try
            {
               // The current drawing selection is saved so it can be selected again at the end.
               TSManager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out selectedDrawingObjects);
               WorkPlaneHandler = TSManager.Model.GetWorkPlaneHandler();
               // The original plane is kept so it can be restored after each view and again in
               // finally.
               OriginalTransformationPlane = WorkPlaneHandler.GetCurrentTransformationPlane();

               for (int i = 0; i < TSManager.SelectedParts.Count; i++)
               {
                  // Each selected part's view becomes the context. TSManager.Reinforcements is
                  // replaced for that view, and every RebarIndex used later refers to this list.
                  View currView = TSManager.SelectedParts[i].GetView() as View;
                  TSManager.Reinforcements = TSManager.GetAllDrawingReinforcementsFromView(currView);

                  // Views without drawing reinforcement skip the plane change and all handling.
                  if (TSManager.Reinforcements.Count >= 1)
                  {
                     // Switching to the view's display coordinate system makes the model
                     // coordinates read during handling relative to the view, which the Z zeroing
                     // in CalculatePointAfterShifting depends on.
                     TransformationPlane tempTransformationPlane = new TransformationPlane(currView.DisplayCoordinateSystem);
                     WorkPlaneHandler.SetCurrentTransformationPlane(tempTransformationPlane);

                     // The part is looked up in the model by its identifier. If the result is not
                     // a Part, nothing is placed or committed for this view.
                     Part currPart = TSManager.Model.SelectModelObject(TSManager.SelectedParts[i].ModelIdentifier) as Part;
                     if (currPart != null)
                     {
                        AssociativeNote_HandleView(currPart, currView);
                        // Changes are committed after each view's notes are placed.
                        TSManager.DrawingHandler.GetActiveDrawing().CommitChanges();
                     }

                     WorkPlaneHandler.SetCurrentTransformationPlane(OriginalTransformationPlane);
                  }
               }
            }
            finally
            {
               // finally restores the original plane even if an exception leaves a view's plane
               // active. The null checks cover a failure before the plane was read.
               if ((WorkPlaneHandler != null) && (OriginalTransformationPlane != null))
               {
                  WorkPlaneHandler.SetCurrentTransformationPlane(OriginalTransformationPlane);
               }
            }

            //Try to select again the drawing objects which were selected before.
            try
            {
               // Any error while reselecting is swallowed, so the notes already placed and
               // committed stay in the drawing.
               if ((selectedDrawingObjects != null) && (selectedDrawingObjects.Count > 0))
               {
                  ArrayList objectsToSelect = new ArrayList();
                  objectsToSelect.AddRange(selectedDrawingObjects);
                  TSManager.SelectObjectsInActiveDrawing(objectsToSelect);
               }
            }
            catch
            {
            }
         }
      }

      /// <summary>
      /// The getter returns the field's array itself, so callers set positions by writing its
      /// elements, e.g. NoteStartPositions[0] = NotePosition.TOP_IN.
      /// </summary>
      public NotePosition[] NoteStartPositions
      {
         get { return this.myNoteStartPositions; }
      }
      public NotePosition[] NoteEndPositions
      {
         get { return this.myNoteEndPositions; }
      }
      /// <summary>
      /// Paired by index with NoteStartPositions; AssociativeNote_SetIT passes the element for the
      /// rebar's settings index to PlaceNote.
      /// </summary>
      public string[] NoteStartConfigurations
      {
         get { return this.myNoteStartConfigurationFiles; }
      }
      /// <summary>
      /// Paired by index with NoteEndPositions and used the same way for end notes.
      /// </summary>
      public string[] NoteEndConfigurations
      {
         get { return this.myNoteEndConfigurationFiles; }
      }
      public bool DeleteAssociativeNotes
      {
         get { return this.myDeleteAssociativeNotes; }
         set { this.myDeleteAssociativeNotes = value; }
      }

      public MyAssociativeNote(MainForm mainForm, TSManager tsManager)
         : base(mainForm, tsManager)
      {
         // Four slots per array. New enum arrays default to NOTHING (value 0), so no notes are
         // requested until a caller fills them, and the file arrays start with null entries.
         this.myNoteStartPositions = new NotePosition[4];
         this.myNoteEndPositions = new NotePosition[4];
         this.myNoteStartConfigurationFiles = new string[4];
         this.myNoteEndConfigurationFiles = new string[4];
         this.myDeleteAssociativeNotes = false;
      }

      /// <summary>
      /// Chooses which end of the segment CalculatePointAfterShifting measures from: START the
      /// first point, END the second.
      /// </summary>
      public enum RebarPosition
      {
         START = 0,
         END = 1
      }

      /// <summary>
      /// NOTHING (0) means no note. TOP and BOTTOM pick the side of the bar, IN keeps the note over
      /// the bar's end, OUT puts it beyond the end, and MIDDLE centres it on the bar line beyond
      /// the end.
      /// </summary>
      public enum NotePosition
      {
         NOTHING = 0,
         TOP_IN = 1,
         TOP_OUT = 2,
         MIDDLE = 3,
         BOTTOM_OUT = 4,
         BOTTOM_IN = 5
      }

      /// <summary>
      /// Returns false at once for REBARS_ONLY. It returns true as soon as any rebar class's
      /// settings index has a start or end note, and false when none does or there are no classes.
      /// </summary>
      public override bool CheckInputSettingsFromUser()
      {
         if (this.ApplyToObjects == ApplyToObjectsOptions.REBARS_ONLY)
         {
            return false;
         }

         for (int i = 0; i < this.RebarClasses.Count; i++)
         {
            // SettingsIndex must be 0..3 to fit the four-slot arrays.
            int settingsIndex = RebarClasses[i].SettingsIndex;
            if (NoteStartPositions[settingsIndex] != NotePosition.NOTHING ||
                NoteEndPositions[settingsIndex] != NotePosition.NOTHING)
            {
               return true;
            }
         }

         return false;
      }
   }
}
