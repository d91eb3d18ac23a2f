/*
 * Computes where each course of bricks starts along a wall and lays those bricks. A set of helpers
 * turns the settings (brick and partial start lengths, brick and mortar heights, joint widths,
 * brick types) and the layout limits into row numbers, row parities and horizontal phase offsets.
 * LayBricks uses these helpers to place a right and a left point for each brick, then clips, tests
 * and creates it. Every helper takes flagUpper to choose between the upper course values
 * (BrickPartLength1, UpperLength, UpperHeight, MortarWidth1, MortarHeight1, BrickType1) and the
 * bottom course values (BrickPartLength2, BottomLength, BottomHeight, MortarWidth2, MortarHeight2,
 * BrickType2). Rows are counted from layout.BottomLimit, or from baseHeight for the upper course
 * when TypeDistance is positive. FindSegmentIntersection narrows a right and left X pair to a
 * stored line segment of the nearest row.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using System;
using System.Collections;
using System.Collections.Generic;
using pelnovel;

namespace CS_Bricks_on_wall_Net_m004
{   
   /// <summary> Plugin Actions</summary>
   public partial class Actions : PluginBase
   {   
      #region Methods

      /// <summary>
      /// this function calculates the horizontal offset of a cut start brick whose part length is close to half a brick length
      /// </summary>
      ///
      /// <param name="startPointX">
      /// [in] double startPointX 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      /// <param name="actualPoint">
      /// [in] Point actualPoint 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double ComputeEdgeOffset(double startPointX, Part genericPart, bool flagUpper, Point actualPoint)
      {
         Solid solid = genericPart.GetSolid();
         // Stays 0 unless the partial start length lies in the band around half a brick and
         // IsCutBrick accepts the row; with UpperLength 240 and MortarWidth1 10, the band bounds
         // passed to the two Compare checks are 115 and 125.
         double offset = 0.0;

         if (flagUpper == true)
         {
            if (pelnovel.Compare.GT(settings.BrickPartLength1, settings.UpperLength / 2.0 - settings.MortarWidth1 / 2.0) == true && pelnovel.Compare.LT(settings.BrickPartLength1, settings.UpperLength / 2.0 + settings.MortarWidth1 / 2.0) == true && IsCutBrick(actualPoint, genericPart, flagUpper) == true)
            {
               // The offset is how far the partial length sits past half a brick minus half a
               // joint: BrickPartLength1 120, MortarWidth1 10 and UpperLength 240 give 120 + 5 -
               // 120 = 5.
               offset = settings.BrickPartLength1 + settings.MortarWidth1 / 2.0 - settings.UpperLength / 2.0;
            }
         }
         else
         {
            // Mirrors the upper test with the bottom course length, joint width, partial length
            // and BrickType2 row rule.
            if (pelnovel.Compare.GT(settings.BrickPartLength2, settings.BottomLength / 2.0 - settings.MortarWidth2 / 2.0) == true && pelnovel.Compare.LT(settings.BrickPartLength2, settings.BottomLength / 2.0 + settings.MortarWidth2 / 2.0) == true && IsCutBrick(actualPoint, genericPart, flagUpper) == true)
            {
               offset = settings.BrickPartLength2 + settings.MortarWidth2 / 2.0 - settings.BottomLength / 2.0;
            }
         }

         return offset;
      }

      /// <param name="point">
      /// [in] Point actualPoint 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// bool 
      /// </returns>
      private bool IsCutBrick(Point point, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         // The height of the point from layout.BottomLimit is taken as an absolute value, so
         // points below the limit are measured the same way as points above it.
         double distance = Math.Abs(layout.BottomLimit - point.Z);
         double startHeight = baseHeight;
         int brickType = settings.BrickType1;

         if (flagUpper)
         {
            // Upper course rows are measured from TypeDistance above BottomLimit.
            distance = Math.Abs(layout.BottomLimit + settings.TypeDistance - point.Z);

            // With a positive TypeDistance, upper rows are counted from baseHeight instead. Above
            // it, one MortarHeight1 is taken off, which can leave a small negative distance that
            // the int cast below truncates to row 0.
            if (settings.TypeDistance > 0.0)
            {
               if (pelnovel.Compare.GT(point.Z, startHeight))
               {
                  distance = Math.Abs(baseHeight - point.Z) - settings.MortarHeight1;
               }
               else
               {
                  distance = Math.Abs(baseHeight - point.Z);
               }
            }
         }

         int row = 0;

         if (flagUpper)
         {
            // The row is the number of whole brick-plus-joint heights in distance; UpperHeight 65,
            // MortarHeight1 10 and distance 160 give 160 / 75 = 2.13, so row 2.
            row = (int)(distance / (settings.UpperHeight + settings.MortarHeight1));
         }
         else
         {
            row = (int)(distance / (settings.BottomHeight + settings.MortarHeight2));
            // Bottom rows are judged against BrickType2 rather than BrickType1.
            brickType = settings.BrickType2;
         }

         // Type 2 cuts its start brick on even rows, row 0 included.
         if (row % 2 == 0 || row == 0)
         {
            if (brickType == 2)
            {
               return true;
            }
         }

         // Type 3 cuts on odd rows; every other type falls through to false on every row.
         if (row % 2 != 0)
         {
            if (row != 0)
            {
               if (brickType == 3)
               {
                  return true;
               }
            }
         }

         return false;
      }

      /// <param name="startPoint">
      /// [in] Point actualStartPoint 
      /// </param>
      /// <param name="flippedDistance">
      /// [in] double flippedDistance 
      /// </param>
      ///
      /// <returns>
      /// bool 
      /// </returns>
      private bool IsWithinUpperBand(Point startPoint, double flippedDistance)
      {
         // True only when startPoint.X + flippedDistance passes Compare.LE against
         // layout.LeftLimit and, if the left slot has an end point, also against that end point's
         // X; X -500 with flippedDistance 100 is tested as -400.
         bool flag = false;

         if (layout.LeftSlot.EndPoint == null)
         {
            if (pelnovel.Compare.LE(startPoint.X + flippedDistance, layout.LeftLimit))
            {
               flag = true;
            }
         }
         else
         {
            if (pelnovel.Compare.LE(startPoint.X + flippedDistance, layout.LeftLimit) == true)
            {
               if (pelnovel.Compare.LE(startPoint.X + flippedDistance, layout.LeftSlot.EndPoint.X))
               {
                  flag = true;
               }
            }
         }

         return flag;
      }

      /// <param name="point">
      /// [in] Point startPoint 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// bool 
      /// </returns>
      private bool IsOddRowCut(Point point, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         // Uses the same distance and row rules as IsCutBrick, but returns only the row parity and
         // ignores the brick type.
         double distance = Math.Abs(layout.BottomLimit - point.Z);
         double startHeight = baseHeight;

         if (flagUpper)
         {
            distance = Math.Abs(layout.BottomLimit + settings.TypeDistance - point.Z);

            if (settings.TypeDistance > 0.0)
            {
               if (pelnovel.Compare.GT(point.Z, startHeight))
               {
                  distance = Math.Abs(baseHeight - point.Z) - settings.MortarHeight1;
               }
               else
               {
                  distance = Math.Abs(baseHeight - point.Z);
               }
            }
         }

         int row = 0;

         if (flagUpper)
         {
            row = (int)(distance / (settings.UpperHeight + settings.MortarHeight1));
         }
         else
         {
            row = (int)(distance / (settings.BottomHeight + settings.MortarHeight2));
         }

         // True for odd rows; row 0 and every even row give false.
         if (row % 2 != 0)
         {
            if (row == 0)
            {
               return false;
            }
            return true;
         }

         return false;
      }

      /// <param name="point">
      /// [in] Point point 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// bool 
      /// </returns>
      private bool IsRowOddByFraction(Point point, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double distance = Math.Abs(layout.BottomLimit - point.Z);

         if (flagUpper)
         {
            distance = Math.Abs(layout.BottomLimit + settings.TypeDistance - point.Z);

            if (settings.TypeDistance > 0.0)
            {
               // Unlike the other row tests, a positive TypeDistance here always measures from
               // baseHeight less one MortarHeight1, whether the point is above or below
               // baseHeight.
               distance = Math.Abs(baseHeight - point.Z) - settings.MortarHeight1;
            }
         }

         int row = 0;
         // The fraction keeps the sign of distance, as double % does.
         double fraction = distance % 1.0;

         // Leading zeros, commas and signs are stripped from the text of the fraction, so with a
         // comma decimal separator a value printed as 0,99… reduces to 99….
         string fractionText = fraction.ToString().TrimStart(new char[]
         {
            '0',
            ',',
            '+',
            '-'
         }
         );

         // Finds the index of the first digit that is not a 9; it is -1 when the text holds only
         // nines, and then no rounding happens.
         int otherDigitIndex = fractionText.IndexOfAny(new char[]
         {
            '0',
            '1',
            '2',
            '3',
            '4',
            '5',
            '6',
            '7',
            '8'
         }
         );

         int nineIndex = fractionText.IndexOf('9');
         // A text that starts with a 9, has more than five characters and keeps its first non-nine
         // digit past index 5 is taken as a whole number reached from below, so distance is
         // rounded before the row is counted. For example, the trimmed text 9999996 has nineIndex
         // 0, otherDigitIndex 6 and length 7. With a divisor of 80, a distance of 159.9999996
         // would give row 1, but rounded to 160 it gives row 2.
         if (otherDigitIndex > 5 && nineIndex == 0 && fractionText.Length > 5)
         {
            distance = Math.Round(distance, 0);
         }

         if (flagUpper)
         {
            row = (int)(distance / (settings.UpperHeight + settings.MortarHeight1));
         }
         else
         {
            row = (int)(distance / (settings.BottomHeight + settings.MortarHeight2));
         }

         // As in IsOddRowCut, only odd rows return true.
         if (row % 2 != 0)
         {
            if (row == 0)
            {
               return false;
            }
            return true;
         }

         return false;
      }

      /// <param name="point">
      /// [in] Point point 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// bool 
      /// </returns>
      private bool IsRowFlipped(Point point, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         // Same distance rules as IsCutBrick: BottomLimit for the bottom course, and TypeDistance
         // or baseHeight for the upper one.
         double distance = Math.Abs(layout.BottomLimit - point.Z);
         double startHeight = baseHeight;

         if (flagUpper)
         {
            distance = Math.Abs(layout.BottomLimit + settings.TypeDistance - point.Z);

            if (settings.TypeDistance > 0.0)
            {
               if (pelnovel.Compare.GT(point.Z, startHeight))
               {
                  distance = Math.Abs(baseHeight - point.Z) - settings.MortarHeight1;
               }
               else
               {
                  distance = Math.Abs(baseHeight - point.Z);
               }
            }
         }

         int row = 0;

         if (flagUpper)
         {
            row = (int)(distance / (settings.UpperHeight + settings.MortarHeight1));
         }
         else
         {
            row = (int)(distance / (settings.BottomHeight + settings.MortarHeight2));
         }

         // True for odd rows only, so callers can tell alternate courses apart.
         if (row % 2 != 0)
         {
            if (row == 0)
            {
               return false;
            }
            return true;
         }

         return false;
      }

      /// <param name="startPointX">
      /// [in] double startPointX 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double GetRemainderFromStart(double startPointX, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double distance = 0.0;
         double remainder = 0.0;

         if (flagUpper)
         {
            // The distance runs from the start X to the left limit shifted by UpperOffset, less
            // one partial brick and its joint; LeftLimit 0, UpperOffset 0, start X -1000,
            // BrickPartLength1 120 and MortarWidth1 10 give 870.
            distance = layout.LeftLimit + UpperOffset - startPointX - (settings.BrickPartLength1 + settings.MortarWidth1);
            // Taking off the truncated quotient times the step gives the same result as double %.
            // The remainder keeps the sign of distance; here 870 - 3 × 250 = 120.
            remainder = distance - (int)(distance / (settings.UpperLength + settings.MortarWidth1)) * (settings.UpperLength + settings.MortarWidth1);
         }
         else
         {
            // The bottom course uses BottomOffset and the second set of lengths and joint widths.
            distance = layout.LeftLimit + BottomOffset - startPointX - (settings.BrickPartLength2 + settings.MortarWidth2);
            remainder = distance - (int)(distance / (settings.BottomLength + settings.MortarWidth2)) * (settings.BottomLength + settings.MortarWidth2);
         }

         return remainder;
      }

      /// <param name="point">
      /// [in] Point point 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double GetBrickXOffset(Point point, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double pointX = point.X;
         double position = layout.LeftLimit;
         double offset = 0.0;
         double startLength = 0.0;
         double mortarWidth = 0.0;
         double brickLength = 0.0;
         double partLength = 0.0;

         if (flagUpper)
         {
            mortarWidth = settings.MortarWidth1;
            brickLength = settings.UpperLength;
            partLength = settings.BrickPartLength1;

            // The result of IsFullStartBrick decides whether the partial length is replaced by its
            // position relative to half a brick: 120 - 120 - 5 = -5. If Compare.LT flags that
            // against 0, the other side is used: 120 + 120 + 5 = 245.
            if (IsFullStartBrick(point, genericPart, flagUpper) == false)
            {
               startLength = partLength - brickLength / 2.0 - mortarWidth / 2.0;

               if (pelnovel.Compare.LT(startLength, 0.0))
               {
                  startLength = brickLength / 2.0 + partLength + mortarWidth / 2.0;
               }

               partLength = startLength;
            }

            // With LeftTopCoComBox set to 1, phase is measured from the part's maximum X instead
            // of layout.LeftLimit.
            if (settings.LeftTopCoComBox == 1)
            {
               position = solid.MaximumPoint.X;
            }

            // With position 0, point X -1000, partLength 120 and step 250, this gives 880 % 250 =
            // 130, and then an offset of 240 - (130 - 10) = 120. A negative position gives a
            // negative remainder, which raises the offset above the brick length.
            position = position - pointX - partLength;
            offset = position % (brickLength + mortarWidth);
            offset = brickLength - (offset - mortarWidth);
         }
         else
         {
            mortarWidth = settings.MortarWidth2;
            brickLength = settings.BottomLength;
            partLength = settings.BrickPartLength2;

            if (IsFullStartBrick(point, genericPart, flagUpper) == false)
            {
               startLength = partLength - brickLength / 2.0 - mortarWidth / 2.0;

               if (pelnovel.Compare.LT(startLength, 0.0))
               {
                  startLength = brickLength / 2.0 + partLength + mortarWidth / 2.0;
               }

               partLength = startLength;
            }

            // With LeftBotCoComBox set to 1, the bottom course is measured from the part's maximum
            // X.
            if (settings.LeftBotCoComBox == 1)
            {
               position = solid.MaximumPoint.X;
            }

            position = position - pointX - partLength;
            offset = position % (brickLength + mortarWidth);
            offset = brickLength - (offset - mortarWidth);
         }

         // This folds an offset past one brick back down. A remainder of 0 gives 240 + 10 = 250,
         // which becomes 10, the joint width.
         if (pelnovel.Compare.GT(offset, brickLength))
         {
            offset -= brickLength;
         }

         return offset;
      }

      /// <param name="point">
      /// [in] Point point 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      /// <param name="cutLeft">
      /// [in] bool cutLeft 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double GetBrickXOffsetWithFlag(Point point, Part genericPart, bool flagUpper, bool cutLeft)
      {
         Solid solid = genericPart.GetSolid();
         double pointX = point.X;
         double position = layout.LeftLimit;
         double offset = 0.0;
         double startLength = 0.0;
         double mortarWidth = 0.0;
         double brickLength = 0.0;
         double partLength = 0.0;

         if (flagUpper)
         {
            mortarWidth = settings.MortarWidth1;
            brickLength = settings.UpperLength;
            partLength = settings.BrickPartLength1;

            if (IsFullStartBrick(point, genericPart, flagUpper) == false)
            {
               startLength = partLength - brickLength / 2.0 - mortarWidth / 2.0;

               if (pelnovel.Compare.LT(startLength, 0.0))
               {
                  startLength = brickLength / 2.0 + partLength + mortarWidth / 2.0;
               }

               partLength = startLength;
            }

            if (settings.LeftTopCoComBox == 1)
            {
               position = solid.MaximumPoint.X;
            }

            position = position - pointX - partLength;
            offset = position % (brickLength + mortarWidth);

            // The upper course converts the remainder to an offset only when Compare.GT accepts it
            // or cutLeft is set; otherwise the raw remainder is returned.
            if (pelnovel.Compare.GT(offset, 0.0) || cutLeft)
            {
               offset = brickLength - (offset - mortarWidth);
            }
         }
         else
         {
            mortarWidth = settings.MortarWidth2;
            brickLength = settings.BottomLength;
            partLength = settings.BrickPartLength2;

            if (IsFullStartBrick(point, genericPart, flagUpper) == false)
            {
               startLength = partLength - brickLength / 2.0 - mortarWidth / 2.0;

               if (pelnovel.Compare.LT(startLength, 0.0))
               {
                  startLength = brickLength / 2.0 + partLength + mortarWidth / 2.0;
               }

               partLength = startLength;
            }

            if (settings.LeftBotCoComBox == 1)
            {
               position = solid.MaximumPoint.X;
            }

            position = position - pointX - partLength;
            offset = position % (brickLength + mortarWidth);
            // The bottom course always converts the remainder, so cutLeft has an effect only on
            // upper rows.
            offset = brickLength - (offset - mortarWidth);
         }

         // As in GetBrickXOffset, an offset beyond one brick length is reduced by one brick
         // length.
         if (pelnovel.Compare.GT(offset, brickLength))
         {
            offset -= brickLength;
         }

         return offset;
      }

      /// <param name="point">
      /// [in] Point point 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      internal double GetBrickStartX(Point point, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double pointX = point.X;
         double position = layout.LeftLimit;
         double offset = 0.0;
         double startLength = 0.0;
         double mortarWidth = 0.0;
         double brickLength = 0.0;
         double partLength = 0.0;

         if (flagUpper)
         {
            mortarWidth = settings.MortarWidth1;
            brickLength = settings.UpperLength;
            partLength = settings.BrickPartLength1;

            if (IsFullStartBrick(point, genericPart, flagUpper) == false)
            {
               startLength = partLength - brickLength / 2.0 - mortarWidth / 2.0;

               if (pelnovel.Compare.LT(startLength, 0.0))
               {
                  startLength = brickLength / 2.0 + partLength + mortarWidth / 2.0;
               }

               partLength = startLength;
            }

            if (settings.LeftTopCoComBox == 1)
            {
               position = solid.MaximumPoint.X;
            }

            position = position - pointX - partLength;
            offset = position % (brickLength + mortarWidth);

            // The remainder is converted only when Compare.GT accepts it; otherwise it is returned
            // as it is.
            if (pelnovel.Compare.GT(offset, 0.0))
            {
               offset = brickLength - (offset - mortarWidth);
            }

            // Returns early for the upper course, and this method never reduces an offset that
            // lies beyond one brick length.
            return offset;
         }

         mortarWidth = settings.MortarWidth2;
         brickLength = settings.BottomLength;
         partLength = settings.BrickPartLength2;

         if (IsFullStartBrick(point, genericPart, flagUpper) == false)
         {
            startLength = partLength - brickLength / 2.0 - mortarWidth / 2.0;

            if (pelnovel.Compare.LT(startLength, 0.0))
            {
               startLength = brickLength / 2.0 + partLength + mortarWidth / 2.0;
            }

            partLength = startLength;
         }

         if (settings.LeftBotCoComBox == 1)
         {
            position = solid.MaximumPoint.X;
         }

         position = position - pointX - partLength;
         offset = position % (brickLength + mortarWidth);

         // Bottom course counterpart with BottomLength, MortarWidth2 and BrickPartLength2; the
         // reference is the maximum X when LeftBotCoComBox is 1.
         if (pelnovel.Compare.GT(offset, 0.0))
         {
            offset = brickLength - (offset - mortarWidth);
         }

         return offset;
      }

      /// <param name="startPointX">
      /// [in] double startPointX 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double GetRemainderAlongWall(double startPointX, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double distance = 0.0;
         double remainder = 0.0;

         if (flagUpper)
         {
            // Half a brick is also taken off: LeftLimit 0, start X -1000, UpperLength 240,
            // BrickPartLength1 120 and MortarWidth1 10 give 1000 - 250 = 750, and the remainder
            // against the step 250 is 0.
            distance = layout.LeftLimit - startPointX - (settings.UpperLength / 2.0 + (settings.BrickPartLength1 + settings.MortarWidth1));
            remainder = distance - (int)(distance / (settings.UpperLength + settings.MortarWidth1)) * (settings.UpperLength + settings.MortarWidth1);
         }
         else
         {
            distance = layout.LeftLimit - startPointX - (settings.BottomLength / 2.0 + (settings.BrickPartLength2 + settings.MortarWidth2));
            remainder = distance - (int)(distance / (settings.BottomLength + settings.MortarWidth2)) * (settings.BottomLength + settings.MortarWidth2);
         }

         return remainder;
      }

      /// <param name="startPointX">
      /// [in] double startPointX 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double GetRowPhase(double startPointX, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double distance = 0.0;
         double phase = 0.0;

         if (flagUpper)
         {
            // One step is a brick plus its joint, 240 + 10 = 250.
            double step = settings.UpperLength + settings.MortarWidth1;
            // Besides half a brick and a partial brick with its joint, this also takes off one
            // more joint; the same numbers give 1000 - 260 = 740, and 740 % 250 = 240.
            distance = layout.LeftLimit - startPointX - (settings.UpperLength / 2.0 + settings.MortarWidth1 +
               (settings.BrickPartLength1 + settings.MortarWidth1));
            phase = distance % step;
         }
         else
         {
            double step = settings.BottomLength + settings.MortarWidth2;
            distance = layout.LeftLimit - startPointX - (settings.BottomLength / 2.0 + settings.MortarWidth2 + (settings.BrickPartLength2 + settings.MortarWidth2));
            phase = distance % step;
         }

         return phase;
      }

      /// <param name="startPointX">
      /// [in] double startPointX 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      ///
      /// <returns>
      /// double 
      /// </returns>
      private double GetModuloOffset(double startPointX, Part genericPart, bool flagUpper)
      {
         Solid solid = genericPart.GetSolid();
         double distance = 0.0;
         double remainder = 0.0;

         if (flagUpper)
         {
            // Only the partial length is taken off: 1000 - 120 = 880, and 880 - 3 × 250 = 130.
            distance = layout.LeftLimit - startPointX - settings.BrickPartLength1;
            remainder = distance - (int)(distance / (settings.UpperLength + settings.MortarWidth1)) * (settings.UpperLength + settings.MortarWidth1);
         }
         else
         {
            distance = layout.LeftLimit - startPointX - settings.BrickPartLength2;
            remainder = distance - (int)(distance / (settings.BottomLength + settings.MortarWidth2)) * (settings.BottomLength + settings.MortarWidth2);
         }

         return remainder;
      }

      /// <summary>
      /// positions and creates the bricks for the given reference points of the wall grid
      /// </summary>
      ///
      /// <param name="xLimitPoints">
      /// [in] ArrayList xLimitPoints 
      /// </param>
      /// <param name="genericPart">
      /// [in] Part genericPart 
      /// </param>
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      /// <param name="flagLeft">
      /// [in] bool flagLeft 
      /// </param>
      /// <param name="caliberX">
      /// [in, out, default] double caliberX = 0 
      /// </param>
      private void LayBricks(ArrayList xLimitPoints, Part genericPart, bool flagUpper, bool flagLeft, double caliberX = 0.0)
      {
         Solid solid = genericPart.GetSolid();
         // Points below baseHeight belong to the bottom course; the rest belong to the upper
         // course.
         double startHeight = baseHeight;

         foreach (Point limitPoint in xLimitPoints)
         {
            Point startPoint = limitPoint;
            // Kept as a separate point before any X shifts, so it can serve later as the reference
            // for clipping and for the recursive left-side pass.
            Point referencePoint = new Point(startPoint);
            double mortarWidth = settings.MortarWidth1;
            double brickLength = settings.UpperLength;
            bool isUpper = true;

            if (pelnovel.Compare.LT(startPoint.Z, startHeight))
            {
               isUpper = false;
               mortarWidth = settings.MortarWidth2;
               brickLength = settings.BottomLength;
            }

            // A nonzero caliberX shifts the start left by caliberX plus one joint. If Compare.LT
            // flags caliberX below 0, one brick length is added first: -30 with brick 240 becomes
            // 210, and the shift is 220.
            if (pelnovel.Compare.NZ(caliberX))
            {
               if (pelnovel.Compare.LT(caliberX, 0.0))
               {
                  caliberX += brickLength;
               }

               startPoint.X -= caliberX + mortarWidth;
            }

            if (layout.LeftSlot.StartPoint != null)
            {
               if (layout.LeftSlot.EndPoint != null)
               {
                  // A start X on the left slot's start edge, whose Z passes Compare.GE against
                  // UpperZ and Compare.LE against LowerZ, is moved to the slot's end X.
                  if (pelnovel.Compare.EQ(startPoint.X, layout.LeftSlot.StartPoint.X))
                  {
                     if (pelnovel.Compare.GE(startPoint.Z, layout.LeftSlot.UpperZ))
                     {
                        if (pelnovel.Compare.LE(startPoint.Z, layout.LeftSlot.LowerZ))
                        {
                           startPoint.X = layout.LeftSlot.EndPoint.X;
                        }
                     }
                  }
               }
            }

            int brickType = settings.BrickType1;
            double brickHeight = settings.UpperHeight;
            double mortarHeight = settings.MortarHeight1;

            // A course whose brick type is 0 is skipped, so no brick is laid for that point.
            if (pelnovel.Compare.LT(startPoint.Z, startHeight))
            {
               if (settings.BrickType2 == 0)
               {
                  continue;
               }

               brickType = settings.BrickType2;
               brickHeight = settings.BottomHeight;
               mortarHeight = settings.MortarHeight2;
            }
            else
            {
               if (settings.BrickType1 == 0)
               {
                  continue;
               }
            }

            // Bricks sit on the part's maximum Y face, or on the minimum Y face when scanMode is
            // nonzero.
            Point wallPoint = new Point(startPoint.X, solid.MaximumPoint.Y, startPoint.Z);
            Point rightPoint = new Point(startPoint.X, solid.MaximumPoint.Y, startPoint.Z);
            Point leftPoint = null;
            Tekla.Structures.Model.CutPlane cutPlane = null;

            if (scanMode != 0)
            {
               wallPoint.Y = solid.MinimumPoint.Y;
               rightPoint.Y = wallPoint.Y;
            }

            // BrickCorner 1 always shifts the right end by OffsetWallRight, and BrickCorner 2
            // shifts it only when Compare.GE accepts the offset.
            if (settings.BrickCorner == 1)
            {
               rightPoint.X -= settings.OffsetWallRight;
            }
            else
            {
               if (settings.BrickCorner == 2)
               {
                  if (pelnovel.Compare.GE(settings.OffsetWallRight, 0.0))
                  {
                     rightPoint.X -= settings.OffsetWallRight;
                  }
               }
               else
               {
                  // Any other corner value also builds a vertical cut plane through wallPoint. Its
                  // X axis runs from wallPoint toward the shifted right point in plan, and its Y
                  // axis points down. The plane is handed to CreateWallBrick.
                  rightPoint.X -= settings.OffsetWallRight;
                  cutPlane = new Tekla.Structures.Model.CutPlane();
                  cutPlane.Plane = new Tekla.Structures.Model.Plane();
                  cutPlane.Plane.Origin = new Point(wallPoint);
                  cutPlane.Plane.AxisX = new Vector(rightPoint.X - wallPoint.X, rightPoint.Y - wallPoint.Y, 0.0);
                  cutPlane.Plane.AxisY = new Vector(0.0, 0.0, -1000.0);
               }
            }

            // The left end is one brick length left of the right end at the same Y and Z.
            leftPoint = new Point(rightPoint.X - brickLength, rightPoint.Y, rightPoint.Z);

            if (scanMode != 0)
            {
               leftPoint.Y = wallPoint.Y;
            }

            double rowHeight = brickHeight;

            if (brickType == 1)
            {
               if (flagUpper == true)
               {
                  // adjustRow stays true unless the row sits exactly one brick height off,
                  // HasMortar reports a joint with an offset that Compare.ZR accepts, and flagLeft
                  // is false.
                  bool adjustRow = true;

                  if (pelnovel.Compare.GT(startPoint.Z, solid.MinimumPoint.Z))
                  {
                     double verticalOffset = GetVerticalOffset(startPoint.Z, genericPart, isUpper);
                     double jointOffset;

                     if (pelnovel.Compare.EQ(verticalOffset, brickHeight))
                     {
                        if (HasMortar(startPoint, genericPart, isUpper, rowHeight, out jointOffset))
                        {
                           if (pelnovel.Compare.ZR(jointOffset))
                           {
                              if (flagLeft == false)
                              {
                                 adjustRow = false;
                              }
                           }
                        }
                     }
                     else
                     {
                        if (flagLeft == false)
                        {
                           if (HasMortar(startPoint, genericPart, isUpper, rowHeight, out jointOffset) == false)
                           {
                              if (jointOffset == 0.0)
                              {
                                 // When HasMortar finds no mortar and reports exactly 0, the brick
                                 // is lifted two courses; with height 65 and mortar 10 that is
                                 // 150.
                                 rightPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                                 leftPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                              }
                           }
                        }
                     }

                     // The vertical offset from GetVerticalOffset is added after the optional
                     // two-course lift.
                     rightPoint.Z += verticalOffset;
                     leftPoint.Z += verticalOffset;
                  }

                  if (adjustRow)
                  {
                     ApplyCornerOffsets(genericPart, flagLeft, caliberX, startPoint, isUpper, referencePoint, brickHeight, mortarHeight, rightPoint, leftPoint, rowHeight);
                  }

                  // The horizontal phase is taken at the brick's adjusted height rather than at
                  // the raw start Z, so that the row rules apply to the course actually used.
                  Point levelPoint = new Point(startPoint.X, startPoint.Y, rightPoint.Z);

                  double xOffset = GetBrickXOffset(levelPoint, genericPart, isUpper);

                  // A phase that Compare.ZR accepts is replaced by a full brick and joint, 250 for
                  // a 240 brick with a 10 joint.
                  if (pelnovel.Compare.ZR(xOffset))
                  {
                     xOffset = brickLength + mortarWidth;
                  }

                  if (pelnovel.Compare.ZR(caliberX))
                  {
                     double jointLength;

                     // Outside the caliberX pass, a head joint found by HasHeadJoint shortens the
                     // step: a joint length of 30 gives 250 - 30 = 220, and the brick ends are
                     // then placed from startPoint.X.
                     if (HasHeadJoint(levelPoint, genericPart, isUpper, out jointLength))
                     {
                        xOffset = brickLength + mortarWidth - jointLength;
                     }

                     leftPoint.X = startPoint.X - xOffset;
                     rightPoint.X = leftPoint.X + brickLength;
                  }
               }
               else
               {
                  if (pelnovel.Compare.GT(startPoint.Z, solid.MinimumPoint.Z))
                  {
                     double verticalOffset = GetVerticalOffset(startPoint.Z, genericPart, isUpper);
                     // Bottom type 1 bricks drop by the part of the course not covered by the
                     // offset: 65 - 20 + 10 = 55.
                     double drop = brickHeight - verticalOffset + mortarHeight;
                     rightPoint.Z -= drop;
                     leftPoint.Z -= drop;

                     // With IsFlipped set to 1, the dropped brick is raised by two courses.
                     if (IsFlipped == 1)
                     {
                        rightPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                        leftPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                     }
                  }

                  double edgeOffset = ComputeEdgeOffset(startPoint.X, genericPart, isUpper, startPoint);

                  Point levelPoint = new Point(startPoint.X, startPoint.Y, leftPoint.Z);

                  double xOffset = GetBrickXOffset(levelPoint, genericPart, isUpper);

                  if (pelnovel.Compare.ZR(xOffset))
                  {
                     xOffset = brickLength + mortarWidth;
                  }

                  // A nonzero edge offset from ComputeEdgeOffset forces a full step of brick plus
                  // joint, overriding the phase.
                  if (pelnovel.Compare.NZ(edgeOffset))
                  {
                     xOffset = brickLength + mortarWidth;
                  }

                  if (pelnovel.Compare.ZR(caliberX))
                  {
                     double jointLength;

                     if (HasHeadJoint(levelPoint, genericPart, isUpper, out jointLength))
                     {
                        xOffset = brickLength + mortarWidth - jointLength;
                     }

                     leftPoint.X = startPoint.X - xOffset;
                     rightPoint.X = leftPoint.X + brickLength;
                  }
               }
            }
            else
            {
               if (brickType == 2 || brickType == 3)
               {
                  if (flagUpper == true)
                  {
                     if (pelnovel.Compare.GT(startPoint.Z, solid.MinimumPoint.Z))
                     {
                        // For types 2 and 3 on the upper pass, only the vertical offset is added,
                        // and there is no mortar or lift test.
                        double verticalOffset = GetVerticalOffset(startPoint.Z, genericPart, isUpper);
                        rightPoint.Z += verticalOffset;
                        leftPoint.Z += verticalOffset;
                     }

                     ApplyCornerOffsets(genericPart, flagLeft, caliberX, startPoint, isUpper, referencePoint, brickHeight, mortarHeight, rightPoint, leftPoint, rowHeight);

                     ComputeEdgeOffset(startPoint.X, genericPart, isUpper, startPoint);

                     double xOffset = GetBrickXOffset(startPoint, genericPart, isUpper);

                     if (pelnovel.Compare.ZR(caliberX))
                     {
                        Point levelPoint = new Point(startPoint.X, startPoint.Y, rightPoint.Z);
                        double jointLength;

                        // For these types, a head joint length replaces the phase entirely.
                        if (HasHeadJoint(levelPoint, genericPart, isUpper, out jointLength))
                        {
                           xOffset = jointLength;
                        }

                        // The row parity is counted from BottomLimit with the current course
                        // height. Type 3 moves its brick ends only when Compare.NZ accepts that
                        // parity; type 2 always moves them.
                        double rowDistance = Distance.PointToPoint(new Point(0.0, 0.0, layout.BottomLimit), new Point(0.0, 0.0, startPoint.Z));

                        if (pelnovel.Compare.NZ((int)(rowDistance / (brickHeight + mortarHeight)) % 2) || brickType != 3)
                        {
                           leftPoint.X = startPoint.X - xOffset;
                           rightPoint.X = leftPoint.X + brickLength;
                        }
                     }
                  }
                  else
                  {
                     if (pelnovel.Compare.GT(startPoint.Z, solid.MinimumPoint.Z))
                     {
                        double verticalOffset = GetVerticalOffset(startPoint.Z, genericPart, isUpper);
                        double drop = brickHeight - verticalOffset + mortarHeight;
                        leftPoint.Z -= drop;
                        rightPoint.Z -= drop;

                        if (IsFlipped == 1)
                        {
                           rightPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                           leftPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                        }
                     }

                     Point levelPoint = new Point(startPoint.X, startPoint.Y, leftPoint.Z);

                     ComputeEdgeOffset(startPoint.X, genericPart, isUpper, levelPoint);

                     double xOffset = GetBrickXOffset(levelPoint, genericPart, isUpper);

                     if (pelnovel.Compare.ZR(caliberX))
                     {
                        double jointLength;

                        // Bottom types 2 and 3 step one brick past a found head joint, or fall
                        // back to a full brick length when the phase passes Compare.EQ against 0.
                        if (HasHeadJoint(levelPoint, genericPart, isUpper, out jointLength))
                        {
                           xOffset = brickLength + jointLength;
                        }
                        else
                        {
                           if (pelnovel.Compare.EQ(xOffset, 0.0))
                           {
                              xOffset = brickLength;
                           }
                        }

                        leftPoint.X = startPoint.X - xOffset;
                        rightPoint.X = leftPoint.X + brickLength;
                     }
                  }
               }
            }

            // The reference point follows a positive caliberX, so that clipping uses the shifted
            // origin.
            if (pelnovel.Compare.GT(caliberX, 0.0))
            {
               referencePoint.X -= caliberX;
            }

            ClipRowIntersection(isUpper, ref rightPoint, ref leftPoint, referencePoint, rowHeight, Actions.BrickAlignment.Center);

            // Bricks that HasSolidIntersection rejects are not created and do not start a
            // left-side pass.
            bool intersects = HasSolidIntersection(rightPoint, leftPoint, Tekla.Structures.Model.Position.DepthEnum.BEHIND, genericPart, rowHeight);

            if (intersects == false)
            {
               continue;
            }

            // Creation is skipped only for a bottom-pass type 1 flipped brick whose left end
            // passes Compare.GT against the start X.
            if (flagUpper || brickType != 1 || IsFlipped != 1 || pelnovel.Compare.GT(leftPoint.X, startPoint.X) == false)
            {
               CreateWallBrick(rightPoint, leftPoint, startPoint, cutPlane, Tekla.Structures.Model.Position.DepthEnum.BEHIND, isUpper, rowHeight, genericPart, flagUpper, flagLeft, caliberX, null);
            }

            // The left pass recurses once per point with caliberX set to the distance from the
            // reference X to the left end. The nested call takes the shifted path and recurses
            // again only if Compare.ZR accepts that new value.
            if (pelnovel.Compare.ZR(caliberX) && flagLeft == true)
            {
               ArrayList nextPoints = ToPointList(referencePoint);

               LayBricks(nextPoints, genericPart, flagUpper, flagLeft, referencePoint.X - leftPoint.X);
            }
         }
      }

      /// <summary>
      /// get the X limits of the quad <p>Gets the nearest limits to the left and right</p>
      /// </summary>
      ///
      /// <param name="flagUpper">
      /// [in] bool flagUpper 
      /// </param>
      /// <param name="rightLimitPoint">
      /// [in, out] Point rightLimitPoint 
      /// </param>
      /// <param name="leftLimitPoint">
      /// [in, out] Point leftLimitPoint 
      /// </param>
      /// <param name="rectangleLeftTopPoint">
      /// [in] Point rectangleLeftTopPoint 
      /// </param>
      /// <param name="level">
      /// [in] double level 
      /// </param>
      /// <param name="quadPointPosition">
      /// [in] Actions.BrickAlignment quadPointPosition 
      /// </param>
      /// <param name="limitEpsilon">
      /// [in] double limitEpsilon 
      /// </param>
      private void FindSegmentIntersection(bool flagUpper, ref Point rightLimitPoint, ref Point leftLimitPoint, Point rectangleLeftTopPoint, double level, Actions.BrickAlignment quadPointPosition, double limitEpsilon)
      {
         // Upper rows come from upperLineRows; bottom rows come from BottomSegments.
         List<List<LineSegment>> rows = upperLineRows;

         if (flagUpper == false)
         {
            rows = BottomSegments;
         }

         // The row is chosen by the right point's Z less level; the segments of that row are then
         // scanned in stored order.
         int rowIndex = FindClosestRow(rows, rightLimitPoint.Z - level, quadPointPosition);
         int segmentIndex = 0;

         while (segmentIndex < rows[rowIndex].Count)
         {
            LineSegment segment = rows[rowIndex][segmentIndex];
            // The plane through rectangleLeftTopPoint is spanned by the Z and Y axes, so it is the
            // vertical plane at that point's X.
            GeometricPlane plane = new GeometricPlane(rectangleLeftTopPoint, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
            Point intersection = Intersection.LineSegmentToPlane(segment, plane);

            // A segment whose second X passes Compare.EQ against the rectangle's X is taken at
            // once; its ends become the right and left limits.
            if (pelnovel.Compare.EQ(segment.Point2.X, rectangleLeftTopPoint.X))
            {
               rightLimitPoint.X = segment.Point2.X;
               leftLimitPoint.X = segment.Point1.X;

               break;
            }

            // When the segment crosses the plane, it is taken if its second X passes Compare.LT
            // against the crossing X.
            if (intersection != null)
            {
               if (pelnovel.Compare.LT(segment.Point2.X, intersection.X))
               {
                  rightLimitPoint.X = segment.Point2.X;
                  leftLimitPoint.X = segment.Point1.X;

                  break;
               }
            }
            else
            {
               // A segment that does not cross the plane is still taken if its second X lies
               // within limitEpsilon of the rectangle's X.
               if (pelnovel.Compare.LE(Math.Abs(rectangleLeftTopPoint.X - segment.Point2.X), limitEpsilon))
               {
                  rightLimitPoint.X = segment.Point2.X;
                  leftLimitPoint.X = segment.Point1.X;

                  break;
               }
            }

            // If no segment is taken, both limit points keep the X values they were given.
            segmentIndex++;
         }
      }

      #endregion // Methods
   
   }
}
