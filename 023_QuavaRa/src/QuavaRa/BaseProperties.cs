/*
 * Shared geometry and size fields for exported elements, with two helpers that work on the
 * element's bounding box. SetLengthHeightWidth turns the box corners into length, width and
 * height, using the assembly's topInFormFace to choose which model axis feeds each dimension.
 * SetReducedMinMaxXY clips the box in X and Y against another box while keeping the box's
 * direction on each axis. Both methods read minimumPoint and maximumPoint directly, so both points
 * must be set before either method is called.
 */
using System;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace QuavaRa
{
    /// <summary>
    /// Base properties for all Elements and Layer.
    /// </summary>
    public abstract class BaseProperties
    {
        /// <summary>
        /// Dimensions are absolute values rounded to ExportController.RoundingDigits decimals, so
        /// they never come out negative whatever the corner order.
        /// </summary>
        public double width;
        public double length;
        public double height;
        public double weight;
        public double volume;
        public Point minimumPoint;
        public Point maximumPoint;
        public Point origin;

        /// <summary>
        /// Maps box extents to dimensions by form face. LEFT and RIGHT take length from Z, width
        /// from Y and height from X. TOP and BOTTOM take length from X, width from Z and height
        /// from Y. FRONT and BACK take length from X, width from Y and height from Z. Example for
        /// TOP with min (0,0,0) and max (6000,200,2400): length 6000, width 2400, height 200.
        /// </summary>
        public void SetLengthHeightWidth(AssemblyInfo assembly)
        {
            switch (assembly.topInFormFace)
            {
                case TopInFormFace.LEFT:
                    length = Math.Abs(Math.Round(this.maximumPoint.Z - this.minimumPoint.Z, ExportController.RoundingDigits));
                    width = Math.Abs(Math.Round(this.maximumPoint.Y - this.minimumPoint.Y, ExportController.RoundingDigits));
                    height = Math.Abs(Math.Round(this.maximumPoint.X - this.minimumPoint.X, ExportController.RoundingDigits));
                    break;
                case TopInFormFace.RIGHT:
                    length = Math.Abs(Math.Round(this.maximumPoint.Z - this.minimumPoint.Z, ExportController.RoundingDigits));
                    width = Math.Abs(Math.Round(this.maximumPoint.Y - this.minimumPoint.Y, ExportController.RoundingDigits));
                    height = Math.Abs(Math.Round(this.maximumPoint.X - this.minimumPoint.X, ExportController.RoundingDigits));
                    break;
                case TopInFormFace.TOP:
                    length = Math.Abs(Math.Round(this.maximumPoint.X - this.minimumPoint.X, ExportController.RoundingDigits));
                    width = Math.Abs(Math.Round(this.maximumPoint.Z - this.minimumPoint.Z, ExportController.RoundingDigits));
                    height = Math.Abs(Math.Round(this.maximumPoint.Y - this.minimumPoint.Y, ExportController.RoundingDigits));
                    break;
                case TopInFormFace.BOTTOM:
                    length = Math.Abs(Math.Round(this.maximumPoint.X - this.minimumPoint.X, ExportController.RoundingDigits));
                    width = Math.Abs(Math.Round(this.maximumPoint.Z - this.minimumPoint.Z, ExportController.RoundingDigits));
                    height = Math.Abs(Math.Round(this.maximumPoint.Y - this.minimumPoint.Y, ExportController.RoundingDigits));
                    break;
                case TopInFormFace.FRONT:
                    length = Math.Abs(Math.Round(this.maximumPoint.X - this.minimumPoint.X, ExportController.RoundingDigits));
                    width = Math.Abs(Math.Round(this.maximumPoint.Y - this.minimumPoint.Y, ExportController.RoundingDigits));
                    height = Math.Abs(Math.Round(this.maximumPoint.Z - this.minimumPoint.Z, ExportController.RoundingDigits));
                    break;
                case TopInFormFace.BACK:
                    length = Math.Abs(Math.Round(this.maximumPoint.X - this.minimumPoint.X, ExportController.RoundingDigits));
                    width = Math.Abs(Math.Round(this.maximumPoint.Y - this.minimumPoint.Y, ExportController.RoundingDigits));
                    height = Math.Abs(Math.Round(this.maximumPoint.Z - this.minimumPoint.Z, ExportController.RoundingDigits));
                    break;
                // Any other face value leaves length, width and height as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Narrows this box to its overlap with the box min..max on the X and Y axes only, and
        /// leaves Z untouched. It changes the coordinates of the existing minimumPoint and
        /// maximumPoint objects in place rather than replacing the objects.
        /// </summary>
        public void SetReducedMinMaxXY(Point min, Point max)
        {
            // On an ascending axis the larger minimum and the smaller maximum win. Example: this
            // 0..100 clipped with min 10 and max 90 gives 10..90.
            if (Compare.GT(this.maximumPoint.X - this.minimumPoint.X, 0))
            {
                this.minimumPoint.X = Compare.GT(min.X, this.minimumPoint.X) ? min.X : this.minimumPoint.X;
                this.maximumPoint.X = Compare.LT(max.X, this.maximumPoint.X) ? max.X : this.maximumPoint.X;
            }
            else
            {
                // On a descending or zero-extent axis, minimumPoint holds the larger value, so the
                // smaller minimum and the larger maximum win. Example: this 100..0 clipped with
                // min 90 and max 10 becomes 90..10.
                this.minimumPoint.X = Compare.LT(min.X, this.minimumPoint.X) ? min.X : this.minimumPoint.X;
                this.maximumPoint.X = Compare.GT(max.X, this.maximumPoint.X) ? max.X : this.maximumPoint.X;
            }

            if (Compare.GT(this.maximumPoint.Y - this.minimumPoint.Y, 0))
            {
                this.minimumPoint.Y = Compare.GT(min.Y, this.minimumPoint.Y) ? min.Y : this.minimumPoint.Y;
                this.maximumPoint.Y = Compare.LT(max.Y, this.maximumPoint.Y) ? max.Y : this.maximumPoint.Y;
            }
            else
            {
                this.minimumPoint.Y = Compare.LT(min.Y, this.minimumPoint.Y) ? min.Y : this.minimumPoint.Y;
                this.maximumPoint.Y = Compare.GT(max.Y, this.maximumPoint.Y) ? max.Y : this.maximumPoint.Y;
            }
        }
    }
}
