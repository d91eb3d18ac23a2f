/*
 * Snaps a brick row's start and end points onto a course grid measured from baseLevel. Both
 * methods take the point's distance from baseLevel modulo one course pitch (brickHeight +
 * mortarHeight), then move startPoint and endPoint in Z by the same amount through ref, and may
 * rewrite the caller's rowHeight. PlaceBrickUpper can also clear the caller's goOn flag at
 * layout.TopLimit. PlaceBrickLower chooses its moves by settings.CornerTypeBrick and ends by
 * trimming a row above layout.TopLimit. Neither method touches X or Y.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Plugins;

using TSD = Tekla.Structures.Dialog;
using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using TSMO = Tekla.Structures.Model.Operations;
using TSG = Tekla.Structures.Geometry3d;
using TSF = Tekla.Structures.Filtering;
using TSFC = Tekla.Structures.Filtering.Categories;

using pelnovel;


namespace CS_Bricks_on_wall_Net_m004
{   
    public partial class Actions : PluginBase
    {  
        /// <summary>
        /// Values run from 0 to 5 in declaration order, and the aliases reuse them: Upper equals
        /// Difference, Lower equals Integral, and Center through Field all equal DiffFromCentre.
        /// PlaceBrickLower compares settings.CornerTypeBrick as an int against Plain, which is 0.
        /// </summary>
        private enum BrickAlignment
        {
            Plain,
            Corner,
            Inner,
            // Row searches (FindClosestRow): the nearest row above, below, or on either side.
            Difference,
            Integral,
            DiffFromCentre,
            Upper = Difference,
            Lower = Integral,
            Center = DiffFromCentre,
            Middle = DiffFromCentre,
            Left = DiffFromCentre,
            Right = DiffFromCentre,
            Wall = DiffFromCentre,
            Field = DiffFromCentre
        }

        #region ClassMethods

        private void PlaceBrickUpper(Point point, ref Point startPoint, ref Point endPoint, Part part, bool isFirst, ref bool goOn, double brickHeight, double lowerBrickHeight, double mortarHeight, double lowerMortarHeight, ref double rowHeight, double lowerRowHeight, bool isLast, double baseLevel)
        {
            if (pelnovel.Compare.ZR(rowHeight))
            {
                var start = new Point(startPoint);
                start.Z -= mortarHeight;

                var end = new Point(endPoint);
                end.Z -= mortarHeight;

                rowHeight = brickHeight;
            }

            // goOn is only ever cleared here, never set back. Once the EQ test of point.Z against
            // layout.TopLimit holds, the caller's flag stays false.
            if (pelnovel.Compare.EQ(point.Z, this.layout.TopLimit))
                goOn = false;

            if (pelnovel.Compare.EQ(point.Z, startPoint.Z))
            {
                // Rounding to five decimals keeps float noise out of the modulo, e.g. baseLevel 0
                // and point.Z 140.0000001 give distance 140.
                double distance = System.Math.Abs(System.Math.Abs(baseLevel - System.Math.Round(point.Z, 5)));
                
                // When TypeDistance passes the GT test against 0.0, one mortarHeight comes off the
                // distance, which shifts the whole course grid by that amount.
                if (pelnovel.Compare.GT(this.settings.TypeDistance, 0.0))
                {
                    distance -= mortarHeight;
                }
                
                // With brickHeight 65 and mortarHeight 10 the pitch is 75, so distance 140 gives
                // remainder 65 and distance 145 gives remainder 70.
                double remainder = distance % (brickHeight + mortarHeight);

                // In the EQ case both points go up by one mortar joint and the method returns with
                // rowHeight unchanged.
                if (pelnovel.Compare.EQ(remainder, brickHeight))
                {
                    startPoint.Z = startPoint.Z + mortarHeight;
                    endPoint.Z = endPoint.Z + mortarHeight;
                    return;
                }

                else if (pelnovel.Compare.GT(remainder, brickHeight))
                {
                    double step;
                    // Lifts the points to the next pitch boundary: remainder 70 with pitch 75
                    // gives a step of 5.
                    step = brickHeight + mortarHeight - remainder;
                    startPoint.Z = startPoint.Z + step;
                    endPoint.Z = endPoint.Z + step;
                    return;
                }

                else if (pelnovel.Compare.GT(remainder, 0.0))
                {
                    // The points stay where they are, and rowHeight becomes brickHeight minus
                    // remainder, e.g. 65 − 40 = 25.
                    double rest = brickHeight - remainder;
                    rowHeight = rest;
                }
            }
        }

        /// <summary>
        /// With Plain alignment, every grid branch lifts the points. With any other value, the EQ
        /// branch leaves them, the GT-brickHeight and ZR branches lower them, and the GT-zero
        /// branch still lifts them. The top-limit trim at the end runs on every call.
        /// </summary>
        private void PlaceBrickLower(Point point, ref Point startPoint, ref Point endPoint, Part part, bool isFirst, double brickHeight, double upperBrickHeight, double mortarHeight, double upperMortarHeight, ref double rowHeight, double upperRowHeight, bool isLast, double baseLevel)
        {
            if (pelnovel.Compare.ZR(rowHeight))
            {
                rowHeight = brickHeight;
            }

            if (pelnovel.Compare.EQ(point.Z, startPoint.Z))
            {
                double distance = System.Math.Abs(System.Math.Abs(baseLevel - System.Math.Round(point.Z, 5)));

                if (pelnovel.Compare.GT(this.settings.TypeDistance, 0.0))
                {
                    distance -= mortarHeight;
                }


                double remainder = distance % (brickHeight + mortarHeight);

                if (pelnovel.Compare.EQ(remainder, brickHeight))
                {
                    // Only Plain moves here, by one row plus mortar: rowHeight 65 and mortarHeight
                    // 10 give 75.
                    if (this.settings.CornerTypeBrick == (int)BrickAlignment.Plain)
                    {
                        startPoint.Z = startPoint.Z + rowHeight + mortarHeight;
                        endPoint.Z = endPoint.Z + rowHeight + mortarHeight;
                    }
                }

                else if (pelnovel.Compare.GT(remainder, brickHeight))
                {
                    if (this.settings.CornerTypeBrick == (int)BrickAlignment.Plain)
                    {
                        // The total lift is rowHeight + step: rowHeight 65, mortarHeight 10 and
                        // remainder 70 give step 5, so the points rise by 70.
                        double step = mortarHeight + rowHeight - remainder;
                        startPoint.Z = startPoint.Z + rowHeight + step;
                        endPoint.Z = endPoint.Z + rowHeight + step;
                    }

                    else
                    {
                        // Lowers the points by the part of the remainder beyond brickHeight, e.g.
                        // 70 − 65 = 5.
                        double excess = remainder - brickHeight;
                        startPoint.Z = startPoint.Z - excess;
                        endPoint.Z = endPoint.Z - excess;
                    }
                }

                else if (pelnovel.Compare.GT(remainder, 0.0))
                {
                    // Applies for every CornerTypeBrick value: the points rise by brickHeight −
                    // remainder, e.g. 65 − 40 = 25.
                    double gap = brickHeight - remainder;
                    startPoint.Z = startPoint.Z + gap;
                    endPoint.Z = endPoint.Z + gap;
                }

                else if (pelnovel.Compare.ZR(remainder))
                {
                    // Plain lifts the points by one rowHeight; any other value lowers them by one
                    // mortar joint.
                    if (this.settings.CornerTypeBrick == (int)BrickAlignment.Plain)
                    {
                        startPoint.Z = startPoint.Z + rowHeight;
                        endPoint.Z = endPoint.Z + rowHeight;
                    }

                    else
                    {
                        startPoint.Z = startPoint.Z - mortarHeight;
                        endPoint.Z = endPoint.Z - mortarHeight;
                    }
                }
            }

            // A rest that passes the LT test against brickHeight and the GT test against 0.0 is
            // taken off both points and off rowHeight. Example: TopLimit 3000, start Z 3020,
            // rowHeight 65 and mortarHeight 10 give overhang 20 and rest 20, so Z becomes 3000 and
            // rowHeight 45.
            if (pelnovel.Compare.GT(startPoint.Z, this.layout.TopLimit))
            {
                double overhang = System.Math.Abs(this.layout.TopLimit - startPoint.Z);
                double rest = System.Math.Round(overhang % (mortarHeight + rowHeight), 5);

                if (pelnovel.Compare.LT(rest, brickHeight) && pelnovel.Compare.GT(rest, 0.0))
                {
                    startPoint.Z = startPoint.Z - rest;
                    endPoint.Z = endPoint.Z - rest;
                    rowHeight = rowHeight - rest;
                }
            }
        }

        #endregion ClassMethods
    }
}
