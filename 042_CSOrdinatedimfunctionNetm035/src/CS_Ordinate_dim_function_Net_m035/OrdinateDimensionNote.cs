/*
 * Builds and draws an ordinate dimension note in a Tekla drawing view. The note is a leader of up
 * to three straight segments running from a measured point out to a label, and the label shows
 * that point's coordinate along one axis of a user coordinate system. The constructor stores the
 * UCS origin, the axis angle and two points. DrawNote then runs CountNoteVectors to pick the UCS
 * axis the leader runs along, CountLabelVectors to set the text angle and side, and CountAllPoints
 * to fill the cached leader points through the property getters. The newVals flag gates those
 * getters, and label size and text are measured by inserting temporary drawing objects and
 * deleting them again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using pelnovel;
using TSD = Tekla.Structures.Dialog;
using TSG = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using TSMU = Tekla.Structures.Model.UI;
using TSDR = Tekla.Structures.Drawing;
using TSDT = Tekla.Structures.Datatype;
using Tekla.Structures.Plugins;

namespace CS_Ordinate_dim_function_Net_m035
{
   /// <summary>
   /// plugin for creation of ordinate dimension note
   /// </summary>
   public class OrdinateDimensionNote
   {
      /// <summary>
      /// View the note is drawn in; it also receives the temporary dimension and text used to
      /// measure the label.
      /// </summary>
      private Tekla.Structures.Drawing.View oView;
      /// <summary>
      /// UCS origin as a view point with z 0; DimensionValue measures the first point from here.
      /// </summary>
      private Tekla.Structures.Geometry3d.Point oOrigin;

      /// <summary>
      /// Unit directions of the UCS axes, built from the angle by PointAngleToView; the Y direction
      /// is taken at the X angle plus 90 degrees.
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oUcsXAxisVector;
      private Tekla.Structures.Geometry3d.Vector oUcsYAxisVector;
      /// <summary>
      /// Signed UCS axis the leader runs along; only CountNoteVectors sets it, and it is null until
      /// then, so every point getter depends on that call coming first.
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oNoteAxisVector;
      /// <summary>
      /// The other UCS axis, signed toward the side the first-to-second point direction leans; the
      /// ANGLE slope mode measures its offset along it.
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oTextAxisVector;
      /// <summary>
      /// Raw direction from the first to the second point, which CountNoteVectors compares with the
      /// UCS axes.
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oNoteVector;
      /// <summary>
      /// Text rotation: the note axis angle against absolute X, negated by CountLabelVectors in
      /// some ranges; it is copied into the text attributes only when they are first built.
      /// </summary>
      private double oLabelToXAxisAngle;
      private Tekla.Structures.Geometry3d.Vector oLabelToYAxisAngleVector;
      /// <summary>
      /// Caches for the two diagonal directions between the UCS axes, built on first valid use and
      /// never reset afterwards.
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oXAxisWrapperVector;
      private Tekla.Structures.Geometry3d.Vector oYAxisWrapperVector;
      /// <summary>
      /// Multiplier for the user offsets; 1 until SCALE reads a view's scale into it.
      /// </summary>
      private double oViewScale;

      /// <summary>
      /// First and second points of the note; the first is the measured point and the label ends
      /// past the second.
      /// </summary>
      private Tekla.Structures.Geometry3d.Point oDimLineStartPoint;
      private Tekla.Structures.Geometry3d.Point oDimLineEndPoint;
      /// <summary>
      /// Inclination in degrees, read only by the ANGLE note type.
      /// </summary>
      private double oDimLineSlopeAngle;
      /// <summary>
      /// Slope length, read by the DISTANCE note types and multiplied by the scale.
      /// </summary>
      private double oDimLineSlopeDist;
      /// <summary>
      /// Leader offset past the first point, before scaling.
      /// </summary>
      private double oDimLinetP1XYDist;
      /// <summary>
      /// Offset back from the second point to the end of the jog, before scaling.
      /// </summary>
      private double oDimLinetP2XYDist;
      private OrdinateDimensionNoteType oOrdinateNoteType;
      /// <summary>
      /// Cached results of the point getters; they keep their last value while the recompute flag
      /// is false.
      /// </summary>
      private Tekla.Structures.Geometry3d.Point oDimLineShiftUpPoint;
      private Tekla.Structures.Geometry3d.Point oDimLineShiftDownPoint;
      private Tekla.Structures.Geometry3d.Point oDimNoteLineStartPoint;
      private Tekla.Structures.Geometry3d.Point oDimNoteLineEndPoint;
      /// <summary>
      /// Cached result of SloppedDistance.
      /// </summary>
      private double oDimSlopeAdj;

      /// <summary>
      /// Lazy caches; null means not yet built from the attribute file named in oDimAttributeFile.
      /// </summary>
      private Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes oDimSetAttributes;
      private Tekla.Structures.Drawing.DimensionSetBaseAttributes.DimensionFormatAttributes oDimFormat;
      private Tekla.Structures.Drawing.Text.TextAttributes oTxtAttr;
      private string oDimAttributeFile;

      /// <summary>
      /// Label size taken from a temporary text; 0 means not yet measured, so a label that really
      /// measures 0 is measured again on every read.
      /// </summary>
      private double oTextHeight;
      private double oTextWidth;

      /// <summary>
      /// Recompute flag returned by IsChanged; the constructor clears it when both points are
      /// given, and CountAllPoints raises it for one pass.
      /// </summary>
      bool newVals = true;
      /// <summary>
      /// True when the leader runs along the UCS Y axis, so DimensionValue measures the X
      /// coordinate; CountNoteVectors sets it.
      /// </summary>
      bool isXOrientation = true;
      /// <summary>
      /// Direction from the leader line to the label centre; it stays zero for MIDDLE.
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oTextVector;
      private OrdinateDimensionLabelPosition oLabelPosition;

      /// <summary>
      /// Stores the inputs only when both points are given. If either point is null, every field
      /// keeps its default, IsValid stays false and DrawNote draws nothing. ucsAngle is in degrees
      /// and sets the UCS X direction.
      /// </summary>
      public OrdinateDimensionNote(double ucsOriginX, double ucsOriginY, double ucsAngle,
         Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2, double _sloppedAngle,
         double sloppedDist, double p1_dist, double p2_dist, OrdinateDimensionNoteType odt,
         OrdinateDimensionLabelPosition olp, string dimAttr)
      {
         if (p1 != null && p2 != null)
         {

            //ordinate dimension parameters
            newVals = false; //flags that values were changed
            oOrigin = UCSPointToView(ucsOriginX, ucsOriginY); ;
            // Only the angle shapes these directions: the origin passed in is the base of both
            // ends of the helper vector and cancels out.
            oUcsXAxisVector = PointAngleToView(ucsOriginX, ucsOriginY, ucsAngle);
            oUcsYAxisVector = PointAngleToView(ucsOriginX, ucsOriginY, ucsAngle + 90);

            oDimLineStartPoint = p1;
            oDimLineEndPoint = p2;
            // Kept unnormalized; CountNoteVectors normalizes it before comparing angles.
            oNoteVector = new Tekla.Structures.Geometry3d.Vector(oDimLineEndPoint - oDimLineStartPoint);
            oDimLinetP1XYDist = p1_dist;
            oDimLinetP2XYDist = p2_dist;
            oOrdinateNoteType = odt;
            // Stays 1 until SCALE reads the view scale, which CountAllPoints does through
            // NoteLineStartPoint.
            oViewScale = 1; //scale now calculated in view class
            oDimLineSlopeAngle = _sloppedAngle;
            oDimLineSlopeDist = sloppedDist;

            // Null caches make the attribute and label getters build them from dimAttr on first
            // use.
            oDimSetAttributes = null;
            oDimFormat = null;
            oTxtAttr = null;
            oDimAttributeFile = dimAttr;
            oTextHeight = 0;
            oTextWidth = 0;
            oLabelPosition = olp;
            // Starts at 0; CountLabelVectors must set it before SDimSetTxtAttributes is first
            // read, since the text attributes copy it only once.
            oLabelToXAxisAngle = 0;
         }
      }
      /// <summary>
      /// sets or gets a dimension view
      /// </summary>
      public Tekla.Structures.Drawing.View View
      {
         set
         {
            oView = value;
         }
         get
         {
            return oView;
         }
      }
      #region OrdinateDimensionProperties

      /// <summary>
      /// gets view scale
      /// </summary>
      private double SCALE
      {
         // Refreshes oViewScale from the view on every read while a view is set; without a view it
         // returns the last stored value.
         get
         {
            if (View != null)
            {
               oViewScale = oView.Attributes.Scale;
            }
            return oViewScale;
         }
      }
      /// <summary>
      /// gets a vector parallel to the note line
      /// perpendicular to the dimension line
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector parallelXYDimLineAngleVector
      {
         get
         {
            if (IsValid())
            {
               // Built once; later changes to the axes or points do not rebuild it.
               if (oXAxisWrapperVector == null)
               {
                  // Steps 100 along +X and then 100 along +Y from the first point, so the
                  // normalized result is the diagonal between the axes: about (0.707, 0.707) for
                  // ucsAngle 0. Before the axes and points exist it returns null.
                  TSG.Point p = new TSG.Point(oDimLineStartPoint + (oUcsXAxisVector.GetNormal() * 100));
                  p = p + (oUcsYAxisVector.GetNormal() * 100);
                  TSG.Point ptmp = new TSG.Point(p);
                  TSG.Vector vectortmp = new TSG.Vector(ptmp - oDimLineStartPoint);
                  oXAxisWrapperVector = vectortmp.GetNormal();
               }
            }
            return oXAxisWrapperVector;
         }
      }
      /// <summary>
      /// gets a vector parallel to the note line
      /// perpendicular to the dimension line
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector parallelPerpendicularDimLineAngleVector
      {
         get
         {
            if (IsValid())
            {
               if (oYAxisWrapperVector == null)
               {
                  // Same construction, but stepping along +X and -Y, giving about (0.707, -0.707)
                  // for ucsAngle 0; DrawOrigins crosses the two diagonals.
                  TSG.Point p = new TSG.Point(oDimLineStartPoint + (oUcsXAxisVector.GetNormal() * 100));
                  p = p - (oUcsYAxisVector.GetNormal() * 100);
                  TSG.Point ptmp = new TSG.Point(p);
                  TSG.Vector vectortmp = new TSG.Vector(ptmp - oDimLineStartPoint);
                  oYAxisWrapperVector = vectortmp.GetNormal();
               }
            }
            return oYAxisWrapperVector;
         }
      }
      /// <summary>
      /// gets a true to true scaled model space dimension vector
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector parallelDimLineAngleVector
      {
         get
         {
            // The validity check here computes nothing, so the result is null until
            // CountNoteVectors has run.
            if (IsChanged())
            {
               IsValid();
            }
            return oNoteAxisVector;
         }
      }
      /// <summary>
      /// gets a dimension value
      /// </summary>
      public double DimensionValue
      {
         get
         {
            // Projects the origin and the first point onto one UCS axis and subtracts them, giving
            // the signed coordinate along that axis. Example with X axis (1,0), origin (100,0) and
            // first point (350,40): 350 - 100 = 250. The axis depends on isXOrientation, so
            // CountNoteVectors must run first for the right one.
            double dimValue = 0;
            if (isXOrientation)
            {
               double cos1 = oUcsXAxisVector.GetNormal().Dot(new TSG.Vector(oOrigin));
               double cos2 = oUcsXAxisVector.GetNormal().Dot(new TSG.Vector(oDimLineStartPoint));
               dimValue = (cos2 - cos1);
            }
            else
            {
               double cos1 = oUcsYAxisVector.GetNormal().Dot(new TSG.Vector(oOrigin));
               double cos2 = oUcsYAxisVector.GetNormal().Dot(new TSG.Vector(oDimLineStartPoint));
               dimValue = (cos2 - cos1);
            }
            return dimValue;
         }
      }
      /// <summary>
      /// gets a dimension value formatted as string
      /// </summary>
      public string DimensionValueString
      {
         get
         {
            // Formats the value through Tekla itself: it inserts a temporary straight dimension of
            // the same length along X using the dimension set attributes, reads the dimension's
            // text and deletes it.
            string dimValue = string.Empty;
            double dimVal = DimensionValue;
            // A zero value skips the temporary dimension and gives "0".
            if (Compare.EQ(dimVal, 0))
            {
               dimValue = "0";
            }
            else
            {
               bool isMinus = false;
               TSG.Point p1 = new TSG.Point(0, 0, 0);
               // The dimension runs from 0 to the value, so its text has no sign; the sign is
               // tracked apart and put back as a leading minus.
               TSG.Point p2 = new TSG.Point(dimVal, 0, 0);
               if (dimVal < 0)
               {
                  isMinus = true;
               }
               // Needs View set, because the temporary dimension is inserted into it and removed
               // again below.
               TSDR.StraightDimension sdim = new TSDR.StraightDimension(View, p1, p2, new TSG.Vector(0, 1, 0), 0, SDimSetAttributes);
               sdim.Insert();
               TSDR.ContainerElement text = sdim.Value;
               dimValue = text.GetUnformattedString();
               // Drops the first two and the last two characters of the unformatted string; for an
               // 8-character string, the 4 characters from index 2 remain. A string of 4 or fewer
               // characters gives "0".
               if (dimValue.Length > 4)
               {
                  dimValue = dimValue.Substring(2, dimValue.Length - 4);
                  if (isMinus)
                  {
                     dimValue = "-" + dimValue;
                  }
               }
               else
               {
                  dimValue = "0";
               }
               sdim.Delete();
            }
            return dimValue;
         }
      }

      public string GetPrecisionFormatValueString(double value)
      {
         string fValue = string.Empty;
         TSDR.DimensionSetBaseAttributes.DimensionFormatAttributes dimfa = new TSDR.DimensionSetBaseAttributes.DimensionFormatAttributes();
         var dimType = SDimSetAttributes.DimensionType;
         return fValue;
      }
      /// <summary>
      /// gets a dimension note vector
      /// </summary>
      private Tekla.Structures.Geometry3d.Vector oNormNoteVector
      {
         get
         {
            // The validity check computes nothing here, so this is null until CountNoteVectors has
            // run.
            if (IsChanged())
            {
               IsValid();
            }
            return oTextAxisVector;
         }
      }
      /// <summary>
      /// gets a distance between two ordinate dimension points alon ucs's axises
      /// </summary>
      private double oDimDistStraight
      {
         get
         {
            // Distance between the two points measured only along the note axis, as an absolute
            // value: with note axis (1,0), points (0,0) and (120,30) give 120.
            double dist = 0;
            dist = oNoteAxisVector.GetNormal().Dot(new TSG.Vector(oDimLineEndPoint));
            double dist2 = oNoteAxisVector.GetNormal().Dot(new TSG.Vector(oDimLineStartPoint));
            dist = System.Math.Abs(dist - dist2);
            return dist;
         }
      }
      private Tekla.Structures.Drawing.DimensionSetBaseAttributes.DimensionFormatAttributes SDimFormat
      {
         get
         {
            // Built once from the format, precision and unit of the dimension set attributes;
            // later changes to those attributes are not copied.
            if (oDimFormat == null)
            {
               Tekla.Structures.Drawing.DimensionSetBaseAttributes.DimensionValueFormats dvf = SDimSetAttributes.Format.Format;
               Tekla.Structures.Drawing.DimensionSetBaseAttributes.DimensionValuePrecisions dvp = SDimSetAttributes.Format.Precision;
               Tekla.Structures.Drawing.DimensionSetBaseAttributes.DimensionValueUnits dvu = SDimSetAttributes.Format.Unit;
               oDimFormat = new Tekla.Structures.Drawing.DimensionSetBaseAttributes.DimensionFormatAttributes(dvp, dvf, dvu);
            }
            return oDimFormat;
         }
      }
      /// <summary>
      /// gets a dimension set attributes
      /// </summary>
      private Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes SDimSetAttributes
      {
         get
         {
            // Loaded once from the named attribute file with no model object, then reused for the
            // value text, the line colour and the label font.
            if (oDimSetAttributes == null)
            {
               Tekla.Structures.Drawing.ModelObject mo = null;
               oDimSetAttributes = new Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes(mo, oDimAttributeFile);
            }
            return oDimSetAttributes;
         }
      }
      /// <summary>
      /// gets a dimension text attributes
      /// </summary>
      private Tekla.Structures.Drawing.Text.TextAttributes SDimSetTxtAttributes
      {
         get
         {
            // Built once: dimension font, no frame, no arrow, fixed point placing, rotated by
            // oLabelToXAxisAngle as it stands at the first read.
            if (oTxtAttr == null)
            {
               if (SDimSetAttributes != null)
               {
                  oTxtAttr = new Tekla.Structures.Drawing.Text.TextAttributes();
                  oTxtAttr.Font = SDimSetAttributes.Text.Font;
                  oTxtAttr.Frame.Type = Tekla.Structures.Drawing.FrameTypes.None;
                  oTxtAttr.ArrowHead.ArrowPosition = Tekla.Structures.Drawing.ArrowheadPositions.None;
                  oTxtAttr.PlacingAttributes.IsFixed = true;
                  oTxtAttr.PreferredPlacing = Tekla.Structures.Drawing.PreferredTextPlacingTypes.PointPlacingType();
                  oTxtAttr.Angle = oLabelToXAxisAngle;
               }
            }
            return oTxtAttr;
         }
      }
      /// <summary>
      /// gets a height of a label in drawing context, relative to drawing scale
      /// </summary>
      private double SDimLabelHeight
      {
         get
         {
            // Measures the label by inserting the value text at the view origin, reading its
            // object-aligned bounding box and deleting the text. Both height and width are stored,
            // so the width getter then finds its cache filled.
            if (oTextHeight == 0)
            {
               // Each read of DimensionValueString inserts and deletes a temporary dimension, so
               // this check and the text below cost two such round trips.
               if (DimensionValueString.Length > 0)
               {
                  // Copies the label style from the cached text attributes, so the measured box
                  // matches the drawn label, rotation included.
                  Tekla.Structures.Drawing.Text.TextAttributes atr = new Tekla.Structures.Drawing.Text.TextAttributes();
                  atr.Font = SDimSetTxtAttributes.Font;
                  atr.Frame.Type = SDimSetTxtAttributes.Frame.Type;
                  atr.ArrowHead.ArrowPosition = SDimSetTxtAttributes.ArrowHead.ArrowPosition;
                  atr.PlacingAttributes.IsFixed = true;
                  atr.PreferredPlacing = Tekla.Structures.Drawing.PreferredTextPlacingTypes.PointPlacingType();
                  atr.Angle = SDimSetTxtAttributes.Angle;
                  TSDR.Text txt = new Tekla.Structures.Drawing.Text(View, new TSG.Point(0, 0, 0), DimensionValueString, atr);
                  txt.Insert();
                  txt.Select();
                  Tekla.Structures.Drawing.RectangleBoundingBox bb = txt.GetObjectAlignedBoundingBox();
                  oTextHeight = bb.Height;
                  oTextWidth = bb.Width;
                  txt.Delete();
               }
            }
            return oTextHeight;
         }
      }
      /// <summary>
      /// gets a width of a label in drawing context, relative to drawing scale
      /// </summary>
      private double SDimLabelWidth
      {
         get
         {
            // Same measurement as the height getter; whichever runs first fills both caches.
            if (oTextWidth == 0)
            {
               if (DimensionValueString.Length > 0)
               {
                  Tekla.Structures.Drawing.Text.TextAttributes atr = new Tekla.Structures.Drawing.Text.TextAttributes();
                  atr.Font = SDimSetTxtAttributes.Font;
                  atr.Frame.Type = SDimSetTxtAttributes.Frame.Type;
                  atr.ArrowHead.ArrowPosition = SDimSetTxtAttributes.ArrowHead.ArrowPosition;
                  atr.PlacingAttributes.IsFixed = true;
                  atr.PreferredPlacing = Tekla.Structures.Drawing.PreferredTextPlacingTypes.PointPlacingType();
                  atr.Angle = SDimSetTxtAttributes.Angle;
                  TSDR.Text txt = new Tekla.Structures.Drawing.Text(View, new TSG.Point(0, 0, 0), DimensionValueString, atr);
                  txt.Insert();
                  txt.Select();
                  Tekla.Structures.Drawing.RectangleBoundingBox bb = txt.GetObjectAlignedBoundingBox();
                  oTextHeight = bb.Height;
                  oTextWidth = bb.Width;
                  txt.Delete();
               }
            }
            return oTextWidth;
         }
      }
      #endregion
      #region Functions
      /// <summary>
      /// tries to convert a string to a double
      /// no any exceptions will be rised, but 0 will be returned
      /// if conversion is not possible
      /// </summary>
      /// <param name="s">a string to convert</param>
      /// <returns>a double value of the input string</returns>
      private double GetStrAsDouble(string s)
      {
         // Parses with en-US rules, so a dot is the decimal separator whatever the machine culture
         // is: "23.5" gives 23.5.
         System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
         double val = 0; ;
         try
         {
            val = System.Convert.ToDouble(s, ci);
         }
         catch
         {
            val = 0;
         }
         return val;
      }
      /// <summary>
      /// converts two strings into a simple point
      /// </summary>
      /// <param name="x">a string of a double value expr 23.5</param>
      /// <param name="y">a string of a double value expr 23.5</param>
      /// <returns></returns>
      private Tekla.Structures.Geometry3d.Point StrXYToPoint(string x, string y)
      {
         // Both strings go through GetStrAsDouble, so an unparsable coordinate becomes 0; z is
         // always 0.
         double dx = GetStrAsDouble(x);
         double dy = GetStrAsDouble(y);
         return new Tekla.Structures.Geometry3d.Point(dx, dy, 0);
      }
      /// <summary>
      /// converts two doubles into a simple point
      /// </summary>
      /// <param name="x">a double x value</param>
      /// <param name="y">a double y value</param>
      /// <returns></returns>
      private Tekla.Structures.Geometry3d.Point UCSPointToView(double x, double y)
      {
         // Only builds a point with z 0; no transformation is applied to the coordinates.
         return new Tekla.Structures.Geometry3d.Point(x, y, 0);
      }
      /// <summary>
      /// converts xy point and an angle string to a perpendicular vector
      /// </summary>
      /// <param name="x">a string of a double value, x coordinate of a xy point expr 23.5</param>
      /// <param name="y">a string of a double value, y coordinate of a xy point expr -25</param>
      /// <param name="angle">a string of a double value, end angle expr -45</param>
      /// <returns></returns>
      private Tekla.Structures.Geometry3d.Vector StrXYAngleToVector(string x, string y, string angle)
      {
         // Works like PointAngleToView but takes strings and keeps the sign of the tangent, so the
         // quadrant sign and the tangent sign are multiplied together.
         Tekla.Structures.Geometry3d.Vector v = null;
         double dx = GetStrAsDouble(x);
         double dy = GetStrAsDouble(y);
         double degrees = GetStrAsDouble(angle);
         // Brings angles from -360 up into the 0 to under 360 range the quadrant tests expect: -45
         // becomes 315 and 400 becomes 40.
         degrees = (degrees + 360) % 360;//fix for negative degree angles
         int xSign = 1;
         int ySign = 1;
         double run = 1000;
         double opposite = System.Math.Tan(degrees * Constants.DEG_TO_RAD) * run;
         TSG.Point p = new TSG.Point(dx, dy, 0);
         if (degrees >= 0 && degrees < 90)
         {
            xSign = 1;
            ySign = 1;
         }
         else if (degrees >= 90 && degrees < 180)
         {
            xSign = -1;
            ySign = 1;
         }
         else if (degrees >= 180 && degrees < 270)
         {
            xSign = -1;
            ySign = -1;
         }
         else if (degrees >= 270 && degrees < 360)
         {
            xSign = 1;
            ySign = -1;
         }
         TSG.Point tp = new TSG.Point(p + new TSG.Point(run * xSign, opposite * ySign, 0));
         v = new TSG.Vector(tp - p);
         return v.GetNormal();
      }
      /// <summary>
      /// converts xy point and an angle string to a perpendicular vector
      /// </summary>
      /// <param name="x">a double value, x coordinate of a xy point</param>
      /// <param name="y">a double value, y coordinate of a xy point</param>
      /// <param name="angle">a double value, end angle</param>
      /// <returns></returns>
      private Tekla.Structures.Geometry3d.Vector PointAngleToView(double x, double y, double angle)
      {
         // Builds a unit direction from an angle in degrees. The run is fixed at 1000 along X and
         // the rise is the absolute tangent times 1000; both then take the signs of the angle's
         // quadrant, and the result is normalized. Example: 30 degrees gives (1000, 577.35), about
         // (0.866, 0.5); 120 degrees gives a rise of 1732 with x negative, about (-0.5, 0.866).
         Tekla.Structures.Geometry3d.Vector v = null;
         double dx = x;
         double dy = y;
         double degrees = angle;
         // -90 becomes 270 and 450 becomes 90, keeping the quadrant tests below in range.
         degrees = (degrees + 360) % 360;//fix for negative degree angles

         int xSign = 1;
         int ySign = 1;
         double run = 1000;
         // Near 90 and 270 degrees the tangent is huge, so the run of 1000 vanishes after
         // normalizing and the result points almost straight up or down.
         double opposite = System.Math.Abs(System.Math.Tan(degrees * Constants.DEG_TO_RAD) * run);
         TSG.Point p = new TSG.Point(dx, dy, 0);
         if (degrees >= 0 && degrees < 90)
         {
            xSign = 1;
            ySign = 1;
         }
         else if (degrees >= 90 && degrees < 180)
         {
            xSign = -1;
            ySign = 1;
         }
         else if (degrees >= 180 && degrees < 270)
         {
            xSign = -1;
            ySign = -1;
         }
         else if (degrees >= 270 && degrees < 360)
         {
            xSign = 1;
            ySign = -1;
         }
         // The x and y inputs only place the helper point p, and they cancel out in the difference
         // below.
         TSG.Point tp = new TSG.Point(p + new TSG.Point(run * xSign, opposite * ySign, 0));
         v = new TSG.Vector(tp - p);
         return v.GetNormal();
      }
      /// <summary>
      /// gets a first line start point of an ordinate dimension
      /// </summary>
      public Tekla.Structures.Geometry3d.Point NoteLineStartPoint
      {
         get
         {
            // Recomputed only while the change flag is set: the first point pushed along the note
            // axis by the first offset times the scale. Example: an offset of 5 at scale 20 moves
            // it 100 along the axis.
            if (IsChanged())
            {
               if (IsValid())
               {
                  // Reading SCALE here also refreshes oViewScale, which NoteLineShiftUpPoint reads
                  // directly.
                  oDimNoteLineStartPoint = oDimLineStartPoint + (parallelDimLineAngleVector.GetNormal() * (oDimLinetP1XYDist * SCALE));
               }
            }
            return oDimNoteLineStartPoint;
         }
      }
      /// <summary>
      /// gets a note text placing point
      /// </summary>
      public Tekla.Structures.Geometry3d.Point NoteLineEndPoint
      {
         get
         {
            // Pushes the second point along the note axis by the label width, so the leader runs
            // under the whole label; with MIDDLE the end stays on the second point.
            if (IsChanged())
            {
               if (IsValid())
               {
                  double dist = 0;
                  if (oLabelPosition != OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     // Reading the width may insert and delete a temporary text in View the first
                     // time it is measured.
                     dist = SDimLabelWidth;
                  }
                  oDimNoteLineEndPoint = oDimLineEndPoint + (parallelDimLineAngleVector.GetNormal() * dist);
               }
            }
            return oDimNoteLineEndPoint;
         }
      }
      /// <summary>
      /// gets a second line end point of an ordinate dimension slopped on UCS
      /// </summary>
      public Tekla.Structures.Geometry3d.Point NoteLineShiftUpPoint
      {
         get
         {
            // Unlike the other point getters, this ignores the change flag and recomputes on every
            // valid read. It moves the second point back along the note axis by the second offset
            // times oViewScale: an offset of 3 at scale 20 puts it 60 before the second point.
            if (IsValid())
            {
               oDimLineShiftUpPoint = oDimLineEndPoint - (parallelDimLineAngleVector.GetNormal() * (oDimLinetP2XYDist * oViewScale));
            }
            return oDimLineShiftUpPoint;
         }
      }
      /// <summary>
      /// gets a second line end point of an ordinate dimension stright
      /// </summary>
      public Tekla.Structures.Geometry3d.Point NoteLineShiftDownPoint
      {
         get
         {
            // Places the start of the jog on the first leg. It takes the gap along the note axis
            // between the leader start and the shift-up point and shortens it by the slope length.
            // Example: a gap of 300 with a slope of 80 puts it 220 from the leader start, so the
            // jog spans the last 80 along the axis.
            if (IsChanged())
            {
               if (IsValid())
               {
                  double pnOut = (parallelDimLineAngleVector.GetNormal().Dot(new TSG.Vector(NoteLineStartPoint)));
                  double pnIn = (parallelDimLineAngleVector.GetNormal().Dot(new TSG.Vector(NoteLineShiftUpPoint)));
                  // Taken as an absolute value, so only the length along the axis counts, not
                  // which point lies ahead.
                  double newDist = System.Math.Abs(pnIn - pnOut);
                  double sloppedDist = SloppedDistance;

                  // A slope longer than the gap is dropped to 0, so the jog then runs square to
                  // the axis between the two legs.
                  if (sloppedDist > newDist)
                  {
                     sloppedDist = 0;
                  }
                  oDimLineShiftDownPoint = NoteLineStartPoint + (parallelDimLineAngleVector.GetNormal() * (newDist - sloppedDist));
               }
            }
            return oDimLineShiftDownPoint;
         }
      }
      /// <summary>
      /// gets a slopped distance of a sloped (inclinated) line
      /// </summary>
      public double SloppedDistance
      {
         get
         {
            // Gives the along-axis length of the jog. It is recomputed only while the change flag
            // is set and otherwise returns the last value, which is 0 at first; for any other note
            // type it also keeps the last value.
            if (IsChanged())
            {
               if (IsValid())
               {
                  OrdinateDimensionNoteType odnt = oOrdinateNoteType;
                  switch (odnt)
                  {
                     case OrdinateDimensionNoteType.SLOPPED_DISTANCE:
                     case OrdinateDimensionNoteType.DISTANCE:
                        // In (sloped) distance mode the slope length is given directly and only
                        // scaled to the view.
                        oDimSlopeAdj = oDimLineSlopeDist * SCALE;
                        break;
                     case OrdinateDimensionNoteType.ANGLE:
                        // ANGLE mode: the sideways offset between the two points, measured along
                        // the text axis, is divided by the tangent of the slope angle to get the
                        // along-axis run. Example: an offset of 100 at 45 degrees gives 100; at 60
                        // degrees it gives about 57.7.
                        double pnOut = (oNormNoteVector.GetNormal().Dot(new TSG.Vector(oDimLineStartPoint)));
                        double pnIn = (oNormNoteVector.GetNormal().Dot(new TSG.Vector(oDimLineEndPoint)));
                        double dist = pnIn - pnOut;
                        try
                        {
                           oDimSlopeAdj = dist / System.Math.Tan(Constants.DEG_TO_RAD * oDimLineSlopeAngle);
                        }

                        catch
                        {
                           oDimSlopeAdj = 0;
                        }

                        break;
                  }
               }
            }
            return oDimSlopeAdj;
         }
      }
      /// <summary>
      /// gets a flag showing the values were changed
      /// </summary>
      /// <returns>true if a value was changed</returns>
      public bool IsChanged()
      {
         // This is the flag that the cached point, slope and vector getters test before
         // recomputing.
         return newVals;
      }
      /// <summary>
      /// checks a validity of some used variables
      /// </summary>
      /// <returns>false if any of compared variables are undefined</returns>
      public bool IsValid()
      {
         // Checks only that the UCS axes and both points exist. The constructor sets all four
         // together, so this is false exactly when it was given a null point.
         bool result = true;
         if (oUcsXAxisVector == null || oUcsYAxisVector == null)
         {
            result = false;
         }
         else
         {
            if (oDimLineStartPoint == null || oDimLineEndPoint == null)
            {
               result = false;
            }
         }
         return result;
      }
      /// <summary>
      /// counts all ordinate dimension points
      /// </summary>
      /// <param name="view"></param>
      /// <returns></returns>
      public bool CountAllPoints(Tekla.Structures.Drawing.View view)
      {
         // Forces a full recompute of the cached points.
         return CountAllPoints(view, true);
      }
      /// <summary>
      /// counts all ordinate dimension points
      /// </summary>
      /// <param name="view"></param>
      /// <param name="changedValue"></param>
      /// <returns></returns>
      public bool CountAllPoints(Tekla.Structures.Drawing.View view, bool changedValue)
      {
         // Raises the flag so each guarded getter below recomputes instead of returning its cache.
         newVals = changedValue; //set flag to recount

         if (view != null)
         {
            // Order matters: the start point refreshes the scale used by the shift-up point, and
            // the shift-down point reads both of them and the slope distance. The locals only
            // trigger the getters.
            Tekla.Structures.Geometry3d.Point line1Start = NoteLineStartPoint;
            Tekla.Structures.Geometry3d.Point line2End = NoteLineEndPoint;
            Tekla.Structures.Geometry3d.Point line1ShiftUpPoint = NoteLineShiftUpPoint;
            Tekla.Structures.Geometry3d.Point line2ShiftDownPoint = NoteLineShiftDownPoint;
         }
         // Clears the flag after one pass, so later reads return these cached points until the
         // next call; it is cleared even when no view was given.
         if (IsChanged())
         {
            newVals = false;
         }
         return IsValid();
      }

      /// <summary>
      /// counts a straignt label vectors
      /// </summary>
      public void CountLabelVectors()
      {
         // Derives the label rotation and the side the label sits on from the note axis, measured
         // against the absolute X and Y axes; CountNoteVectors must run first, or the note axis is
         // null. For vectors in the XY plane both angles lie between 0 and 180.
         if (IsValid())
         {
            TSG.Vector xAxis = new TSG.Vector(1, 0, 0);
            TSG.Vector yAxis = new TSG.Vector(0, 1, 0);
            double angX = GetAngleBetween2Vectors(xAxis, oNoteAxisVector);
            double angY = GetAngleBetween2Vectors(yAxis, oNoteAxisVector);
            oLabelToXAxisAngle = angX;
            oLabelToYAxisAngleVector = new TSG.Vector(oNoteAxisVector);

            //check ucs orientation
            oTextVector = new TSG.Vector(0, 0, 0);
            // Note axis along +X: the label angle is 0, TOP puts the label above and BOTTOM below.
            if (Compare.EQ(angX, 0))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(yAxis);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(yAxis) * (-1);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(oNoteAxisVector);
               return;
            }
            // Note axis along +Y or -Y: TOP puts the label on the -X side and BOTTOM on the +X
            // side.
            if (Compare.EQ(angX, 90))
            {
               if (Compare.EQ(angY, 180) || Compare.EQ(angY, 0))
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(xAxis) * -1;
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(xAxis);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
                  oLabelToYAxisAngleVector = new TSG.Vector(yAxis);
                  return;
               }
            }
            // Note axis along -X with Y angle 90: TOP puts the label above and BOTTOM below.
            if (Compare.EQ(angX, 180) && Compare.EQ(angY, 90))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(yAxis);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(yAxis) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(xAxis);
               return;
            }
            if (Compare.EQ(angX, 90) && Compare.EQ(angY, 0))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(xAxis) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(xAxis);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(yAxis);
               return;
            }

            // General case: TOP turns the note axis a quarter turn counterclockwise and BOTTOM a
            // quarter turn clockwise, with the two swapped from 90 degrees up. Example: axis
            // (0.866, -0.5) gives angles 30 and 120, a label angle of -30 and a TOP vector of
            // (0.5, 0.866).
            if (Compare.GE(angX, 0) && Compare.LT(angX, 45))//x y +
            {
               if (Compare.GE(angY, 90))//x y + 1 +
               {
                  // The axis points below absolute X here, so the label angle is negated to turn
                  // the text the same way.
                  oLabelToXAxisAngle *= -1;
               }
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(-oNoteAxisVector.Y, oNoteAxisVector.X, 0);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(oNoteAxisVector.Y, -oNoteAxisVector.X, 0);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
            }
            else if (Compare.GE(angX, 45) && Compare.LT(angX, 90))//x y -
            {
               // Between 45 and 90 degrees the label angle is negated only when the axis points
               // steeply down, with a Y angle of 135 or more.
               if (Compare.GE(angY, 135))//x o y + 1 +
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(-oNoteAxisVector.Y, oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(oNoteAxisVector.Y, -oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
                  oLabelToXAxisAngle *= -1;
               }
               else if (Compare.LE(angY, 45))//x o y + 1 -
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(-oNoteAxisVector.Y, oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(oNoteAxisVector.Y, -oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
               }
            }
            else if (Compare.GE(angX, 90) && Compare.LT(angX, 135))//x 0 y -
            {
               // From 90 degrees up, TOP and BOTTOM take the opposite quarter turns of the range
               // below 90.
               if (Compare.GE(angY, 135))//x o y + 1 +
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(oNoteAxisVector.Y, -oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(-oNoteAxisVector.Y, oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
                  oLabelToXAxisAngle *= -1;
               }
               else if (Compare.LE(angY, 45))//x o y + 1 -
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(oNoteAxisVector.Y, -oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(-oNoteAxisVector.Y, oNoteAxisVector.X, 0);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
               }
            }
            else if (Compare.GE(angX, 135) && Compare.LT(angX, 180))
            {
               if (Compare.GE(angY, 90))
               {
                  oLabelToXAxisAngle *= -1;
               }
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(oNoteAxisVector.Y, -oNoteAxisVector.X, 0);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(-oNoteAxisVector.Y, oNoteAxisVector.X, 0);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
            }
         }
      }
      /// <summary>
      /// counts a straignt label vectors
      /// </summary>
      public void CountLabelVectors0()
      {
         // Variant that classifies the UCS axes themselves against the absolute axes, instead of
         // the note axis, and takes the label side from the UCS axes or the text axis. The label
         // angle is the UCS X angle with no sign change.
         if (IsValid())
         {
            TSG.Vector xAxis = oUcsXAxisVector.GetNormal();
            TSG.Vector yAxis = oUcsYAxisVector.GetNormal();
            TSG.Vector xRef = new TSG.Vector(1, 0, 0);//abs system
            TSG.Vector yRef = new TSG.Vector(0, 1, 0);//abs system
            double angX = GetAngleBetween2Vectors(xRef, xAxis);
            double angY = GetAngleBetween2Vectors(yRef, yAxis);
            oLabelToXAxisAngle = angX;
            oTextVector = new TSG.Vector(0, 0, 0);
            // UCS aligned with absolute X: the label side follows the text axis chosen by
            // CountNoteVectors, so that call must come first.
            if (Compare.EQ(angX, 0))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(oTextAxisVector);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(oTextAxisVector) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(oNoteAxisVector);
               return;
            }
            if (Compare.EQ(angX, 90))
            {
               if (Compare.EQ(angY, 180) || Compare.EQ(angY, 0))
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(xRef) * -1;
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(xRef);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
                  oLabelToYAxisAngleVector = new TSG.Vector(yRef);
                  return;
               }
            }
            if (Compare.EQ(angX, 180) && Compare.EQ(angY, 90))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(yRef);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(yRef) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(xRef);
               return;
            }
            if (Compare.EQ(angX, 90) && Compare.EQ(angY, 0))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(xRef) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(xRef);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(yRef);
               return;
            }

            if (Compare.GE(angX, 0) && Compare.LT(angX, 45))//x y +
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(yAxis);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(yAxis) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(xAxis);
            }
            else if (Compare.GE(angX, 45) && Compare.LT(angX, 90))//x y -
            {
               if (Compare.GE(angY, 135))//x o y + 1 +
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(xAxis);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(xAxis) * -1;
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
               }
               else if (Compare.LE(angY, 45))//x o y + 1 -
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(xAxis) * -1;
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(xAxis);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
               }
               // In this range the vector is set to -Y whichever Y branch ran.
               oLabelToYAxisAngleVector = new TSG.Vector(yAxis) * -1;
            }
            else if (Compare.GE(angX, 90) && Compare.LT(angX, 135))//x 0 y -
            {
               if (Compare.GE(angY, 135))//x o y + 1 +
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(xAxis) * -1;
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(xAxis);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
                  oLabelToYAxisAngleVector = new TSG.Vector(yAxis) * -1;
               }
               else if (Compare.LE(angY, 45))//x o y + 1 -
               {
                  if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
                  {
                     oTextVector = new TSG.Vector(xAxis);
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                  {
                     oTextVector = new TSG.Vector(xAxis) * -1;
                  }
                  else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
                  {
                     oTextVector = new TSG.Vector(0, 0, 0);
                  }
                  oLabelToYAxisAngleVector = new TSG.Vector(yAxis) * -1;
               }
            }
            else if (Compare.GE(angX, 135) && Compare.LT(angX, 180))
            {
               if (oLabelPosition == OrdinateDimensionLabelPosition.TOP)
               {
                  oTextVector = new TSG.Vector(yAxis);
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.BOTTOM)
               {
                  oTextVector = new TSG.Vector(yAxis) * -1;
               }
               else if (oLabelPosition == OrdinateDimensionLabelPosition.MIDDLE)
               {
                  oTextVector = new TSG.Vector(0, 0, 0);
               }
               oLabelToYAxisAngleVector = new TSG.Vector(xAxis);
            }
         }
      }
      /// <summary>
      /// counts a dimension line and note vectors
      /// </summary>
      public void CountNoteVectors()
      {
         // Picks the UCS axis the leader runs along from the angles between the first-to-second
         // point direction and the UCS axes. The nearer axis, signed toward the direction, becomes
         // the note axis; the other axis, signed toward the side the direction leans, becomes the
         // text axis. Example with an unrotated UCS: a direction at 60 degrees gives X angle 60
         // and Y angle 30, so the note axis is +Y, the text axis +X, and the X coordinate is
         // measured.
         if (IsValid())
         {
            // Reads the end point getter, which returns its cache unless the change flag is set.
            Tekla.Structures.Geometry3d.Point noteLineEndPoint = NoteLineEndPoint;
            TSG.Vector xAxis = oUcsXAxisVector.GetNormal();
            TSG.Vector yAxis = oUcsYAxisVector.GetNormal();
            TSG.Vector pDLA = oNoteVector.GetNormal();
            double angX = GetAngleBetween2Vectors(xAxis, pDLA);
            double angY = GetAngleBetween2Vectors(yAxis, pDLA);
            // Within 45 degrees of UCS X the leader runs along +X and the label shows the Y
            // coordinate; the text axis is -Y when the direction leans toward -Y.
            if (Compare.GE(angX, 0) && Compare.LT(angX, 45))//x y +
            {
               if (Compare.GE(angY, 90))//x y + 1 +
               {
                  oNoteAxisVector = new TSG.Vector(xAxis);
                  oTextAxisVector = new TSG.Vector(yAxis) * -1;
               }
               else if (Compare.LE(angY, 90))//x y + 1 -
               {
                  oNoteAxisVector = new TSG.Vector(xAxis);
                  oTextAxisVector = new TSG.Vector(yAxis);
               }
               isXOrientation = false;
            }
            else if (Compare.GE(angX, 45) && Compare.LT(angX, 90))//x y -
            {
               if (Compare.GE(angY, 135))//x o y + 1 +
               {
                  oNoteAxisVector = new TSG.Vector(yAxis) * -1;
                  oTextAxisVector = new TSG.Vector(xAxis);
               }
               else if (Compare.LE(angY, 45))//x o y + 1 -
               {
                  oNoteAxisVector = new TSG.Vector(yAxis);
                  oTextAxisVector = new TSG.Vector(xAxis);
               }
               isXOrientation = true;
            }
            else if (Compare.GE(angX, 90) && Compare.LT(angX, 135))//x 0 y -
            {
               if (Compare.GE(angY, 135))//x o y + 1 +
               {
                  oNoteAxisVector = new TSG.Vector(yAxis) * -1;
                  oTextAxisVector = new TSG.Vector(xAxis) * -1;
               }
               else if (Compare.LE(angY, 45))//x o y + 1 -
               {
                  oNoteAxisVector = new TSG.Vector(yAxis);
                  oTextAxisVector = new TSG.Vector(xAxis) * -1;
               }
               isXOrientation = true;
            }
            else if (Compare.GE(angX, 135) && Compare.LE(angX, 180))
            {
               if (Compare.GE(angY, 90))
               {
                  oNoteAxisVector = new TSG.Vector(xAxis) * -1;
                  oTextAxisVector = new TSG.Vector(yAxis) * -1;
               }
               else if (Compare.LT(angY, 90))
               {
                  oNoteAxisVector = new TSG.Vector(xAxis) * -1;
                  oTextAxisVector = new TSG.Vector(yAxis);
               }
               isXOrientation = false;
            }
         }
      }

      #endregion
      /// <summary>
      /// gets an angle of the ray-ray form and Y axis in with respect to X axes
      /// </summary>
      /// <param name="vector1"></param>
      /// <param name="vector2"></param>
      /// <returns>double number of angle (0 - 359)</returns>
      public static double GetAngleBetween2Vectors(TSG.Vector vector1, TSG.Vector vector2)
      {
         double angle = 0;
         // Starts from the unsigned angle in degrees between the vectors, 0 to 180.
         double ang1 = vector1.GetAngleBetween(vector2) * Constants.RAD_TO_DEG;
         // The angle becomes 360 minus itself only when the normalized cross product has a
         // positive Y component. Two vectors in the XY plane have a cross product along Z alone,
         // so for them the result stays 0 to 180: (1,0,0) and (0,-1,0) give 90, not 270.
         TSG.Vector v2 = vector1.GetNormal().Cross(vector2.GetNormal()).GetNormal();
         if (Compare.GT(v2.Y, 0))
         {
            ang1 = 360 - ang1;
         }
         angle = ang1;
         return angle;
      }
      /// <summary>
      /// converts the ordinate dimension note points to the list of points
      /// </summary>
      /// <param name="view">
      /// a view owning ordinate dimension note 
      /// </param>
      /// <returns>
      /// a list of ordinate dimension note points
      /// </returns>
      public List<Tekla.Structures.Geometry3d.Point> GetLinePoints(Tekla.Structures.Drawing.View view)
      {
         // Recomputes the points and returns them in leader order: start, start of the jog, end of
         // the jog, label end. With no view the list is empty.
         List<Tekla.Structures.Geometry3d.Point> ll = new List<Tekla.Structures.Geometry3d.Point>();
         if (view != null)
         {
            CountAllPoints(view);
            ll.Add(NoteLineStartPoint);
            ll.Add(NoteLineShiftDownPoint);
            ll.Add(NoteLineShiftUpPoint);
            ll.Add(NoteLineEndPoint);
         }
         return ll;
      }
      /// <summary>
      /// draws symbol in a user defined drawing
      /// </summary>
      /// <param name="view"></param>
      /// <param name="insPoint"></param>
      /// <param name="symbolFile"></param>
      /// <param name="symbolIndex"></param>
      /// <param name="height"></param>
      /// <param name="colour"></param>
      public static void DrawSymbol(Tekla.Structures.Drawing.View view, Tekla.Structures.Geometry3d.Point insPoint, string symbolFile, int symbolIndex, double height, Tekla.Structures.Drawing.DrawingColors colour)
      {
         // Does nothing for a null or empty symbol file name.
         if (symbolFile != null)
         {
            int strLen = symbolFile.Length;
            if (strLen > 0)
            {
               Tekla.Structures.Geometry3d.Point newInsPoint = new TSG.Point(insPoint);
               // Shifts the insertion point left and down by half the height, truncated to a whole
               // number: height 5 moves it 2 each way, and height 1 not at all.
               newInsPoint.X = insPoint.X - (int)(height / 2);
               newInsPoint.Y = insPoint.Y - (int)(height / 2);
               Tekla.Structures.Drawing.Symbol symb = new Tekla.Structures.Drawing.Symbol(view, newInsPoint, new Tekla.Structures.Drawing.SymbolInfo(symbolFile, symbolIndex));
               symb.InsertionPoint = newInsPoint;
               symb.Attributes.Frame.Type = Tekla.Structures.Drawing.FrameTypes.None;
               symb.Attributes.Height = height;
               symb.Attributes.Color = colour;
               // Frame, height, colour and point placing are set on the symbol's own attributes
               // before insertion.
               symb.Attributes.PreferredPlacing = Tekla.Structures.Drawing.PreferredSymbolPlacingTypes.PointPlacingType();

               symb.Insert();
            }
         }
      }
      /// <summary>
      /// draws a text in a drawing
      /// </summary>
      /// <param name="view"></param>
      /// <param name="insPoint"></param>
      /// <param name="textStr"></param>
      /// <param name="height"></param>
      /// <param name="colour"></param>
      public static void DrawText(Tekla.Structures.Drawing.View view, Tekla.Structures.Geometry3d.Point insPoint, string textStr, double height, Tekla.Structures.Drawing.DrawingColors colour)
      {
         // Places text like DrawSymbol: null or empty text is skipped, and the point is moved left
         // and down by the truncated half height.
         if (textStr != null)
         {
            int strLen = textStr.Length;
            if (strLen > 0)
            {
               Tekla.Structures.Geometry3d.Point newInsPoint = new TSG.Point(insPoint);
               newInsPoint.X = insPoint.X - (int)(height / 2);
               newInsPoint.Y = insPoint.Y - (int)(height / 2);
               Tekla.Structures.Drawing.Text txst = new Tekla.Structures.Drawing.Text(view, newInsPoint, textStr);
               txst.InsertionPoint = newInsPoint;
               txst.Attributes.Frame.Type = Tekla.Structures.Drawing.FrameTypes.None;
               // Font height and colour are set directly on the text's own attributes before
               // insertion.
               txst.Attributes.Font.Height = height;
               txst.Attributes.Font.Color = colour;
               txst.Attributes.PreferredPlacing = Tekla.Structures.Drawing.PreferredSymbolPlacingTypes.PointPlacingType();
               txst.Insert();
            }
         }
      }
      /// <summary>
      /// draws an ordinate dimension note
      /// </summary>
      public void DrawNote()
      {
         // The step order is required: the note axis must exist before the label vectors and
         // points use it, and the label angle must be set before the text attributes are first
         // built.
         View = oView;
         CountNoteVectors();
         CountLabelVectors();
         // Draws only when the note is valid, that is when both points were given.
         if (CountAllPoints(View))
         {
            DrawSymbols(View);
            DrawDimensionText(View);
         }
      }
      /// <summary>
      /// draws a ucs symbol
      /// </summary>
      /// <param name="view"></param>
      private void DrawUCSSymbol(Tekla.Structures.Drawing.View view)
      {
         // Draws two lines of length 100 from the first point along the UCS X and Y directions,
         // both in drawing colour 165.
         TSDR.Line.LineAttributes atrX = new Tekla.Structures.Drawing.Line.LineAttributes();
         atrX.Line.Color = (Tekla.Structures.Drawing.DrawingColors)165;
         TSDR.Line.LineAttributes atrY = new Tekla.Structures.Drawing.Line.LineAttributes();
         atrY.Line.Color = (Tekla.Structures.Drawing.DrawingColors)165;
         TSDR.Line ordDLineX = new TSDR.Line(view, oDimLineStartPoint, oDimLineStartPoint + (oUcsXAxisVector.GetNormal() * 100), atrX);
         TSDR.Line ordDLineY = new TSDR.Line(view, oDimLineStartPoint, oDimLineStartPoint + (oUcsYAxisVector.GetNormal() * 100), atrY);
         ordDLineX.Insert();
         ordDLineY.Insert();
      }
      /// <summary>
      /// draws a cross at the dimension line start point
      /// </summary>
      /// <param name="view"></param>
      /// <param name="height"></param>
      private void DrawOrigins(Tekla.Structures.Drawing.View view, double height)
      {
         // Draws an X-shaped cross centred on the first point: two lines, each twice the height
         // long, along the two diagonals between the UCS axes.
         if (view != null)
         {
            Tekla.Structures.Drawing.Line.LineAttributes atr2 = new Tekla.Structures.Drawing.Line.LineAttributes();
            atr2.Line.Color = (Tekla.Structures.Drawing.DrawingColors)160;
            TSG.Point spFx = new TSG.Point(oDimLineStartPoint - (parallelPerpendicularDimLineAngleVector.GetNormal() * height));
            TSG.Point epFx = new TSG.Point(oDimLineStartPoint + (parallelXYDimLineAngleVector.GetNormal() * height));
            TSG.Point spSy = new TSG.Point(oDimLineStartPoint - (parallelXYDimLineAngleVector.GetNormal() * height));
            TSG.Point epSy = new TSG.Point(oDimLineStartPoint + (parallelPerpendicularDimLineAngleVector.GetNormal() * height));
            TSDR.Line centralLine = new TSDR.Line(view, spFx, epSy, atr2);
            TSDR.Line centralLine2 = new TSDR.Line(view, epFx, spSy, atr2);
            centralLine.Insert();
            centralLine2.Insert();
         }
      }
      /// <summary>
      /// draws lines between corrasponding points (NoteLineStartPoint, NoteLineShiftDownPoint, NoteLineShiftUpPoint, NoteLineEndPoint)
      /// </summary>
      /// <param name="view"></param>
      private void DrawSymbols(Tekla.Structures.Drawing.View view)
      {
         if (view == null)
         {
            return;
         }
         // Joins consecutive leader points with solid lines in the dimension set colour;
         // GetLinePoints recomputes the points first.
         List<Tekla.Structures.Geometry3d.Point> lPtL = GetLinePoints(view);
         if (lPtL.Count == 4)
         {
            TSDR.StraightDimensionSet.StraightDimensionSetAttributes atr = SDimSetAttributes;
            TSDR.Line.LineAttributes atLa = new Tekla.Structures.Drawing.Line.LineAttributes();
            atLa.Line.Color = atr.Color;
            atLa.Line.Type = Tekla.Structures.Drawing.LineTypes.SolidLine;
            // Segments shorter than Constants.CS_EPSILON are skipped. For example, the last
            // segment is skipped when the label is MIDDLE and the second offset is 0, because both
            // of its ends then lie on the second point.
            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(lPtL[0], lPtL[1]) > Constants.CS_EPSILON)
            {
               Tekla.Structures.Drawing.Line line1 = new Tekla.Structures.Drawing.Line(view, lPtL[0], lPtL[1], atLa);
               line1.Insert();
            }
            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(lPtL[1], lPtL[2]) > Constants.CS_EPSILON)
            {
               Tekla.Structures.Drawing.Line line2 = new Tekla.Structures.Drawing.Line(view, lPtL[1], lPtL[2], atLa);
               line2.Insert();
            }
            if (Tekla.Structures.Geometry3d.Distance.PointToPoint(lPtL[2], lPtL[3]) > Constants.CS_EPSILON)
            {
               Tekla.Structures.Drawing.Line line3 = new Tekla.Structures.Drawing.Line(view, lPtL[2], lPtL[3], atLa);
               line3.Insert();
            }
         }
      }
      /// <summary>
      /// draws the dimension value text
      /// </summary>
      /// <param name="view">a view to display the text in</param>
      public void DrawDimensionText(Tekla.Structures.Drawing.View view)
      {
         // Centres the label over the extension past the second point: half the label width along
         // the note axis, then half the label height along oTextVector. Example: a label 40 wide
         // and 10 high sits 20 along the axis and 5 to the side.
         TSG.Point txtPnt = oDimLineEndPoint + (parallelDimLineAngleVector.GetNormal() * (SDimLabelWidth * 0.5));
         txtPnt = txtPnt + (oTextVector.GetNormal() * (SDimLabelHeight * 0.5));
         Tekla.Structures.Drawing.PointPlacing placing = new Tekla.Structures.Drawing.PointPlacing();
         // Uses the cached text attributes, so the rotation is the label angle that was set before
         // they were first built.
         Tekla.Structures.Drawing.Text txt = new Tekla.Structures.Drawing.Text(view, txtPnt, DimensionValueString, placing, SDimSetTxtAttributes);
         txt.Insert();
      }
   }
}
