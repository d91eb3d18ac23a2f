/*
 * Wraps a surface treatment and, at construction, copies its finish as the material and its weight
 * and volume from report properties, rounded to ExportController.RoundingDigits. SetMinMax can
 * then be called any number of times to widen a bounding box kept in the inherited minimumPoint
 * and maximumPoint.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using pelnovel;

namespace QuavaRa
{
    public class SurfaceInfo:BasePropertiesEnhanced
    {
        public SurfaceTreatment surface;

        private double _angle;
        public double angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        private string _material;
        public string material
        {
            get { return _material; }
            set { _material = value; }
        }

        /// <summary>
        /// The report properties are read only here, so material, weight and volume reflect the
        /// surface as it was when this object was built.
        /// </summary>
        public SurfaceInfo(SurfaceTreatment surface)
        {
            this.surface = surface;

            ScanProperties();
        }

        private void ScanProperties()
        {
            string finish = "";

            this.surface.GetReportProperty("MATERIAL.FINISH", ref finish);
            material = finish;

            double reportWeight = 0;
            this.surface.GetReportProperty("WEIGHT", ref reportWeight);
            weight = Math.Round(reportWeight, ExportController.RoundingDigits);

            double reportVolume = 0;
            this.surface.GetReportProperty("VOLUME", ref reportVolume);
            // The report volume is divided by 1,000,000,000 before rounding; for example
            // 2,500,000,000 becomes 2.5.
            volume = Math.Round(reportVolume / 1000000000, ExportController.RoundingDigits);
        }

        /// <summary>
        /// The first call copies min and max into new Points, and later calls widen each axis on
        /// its own. Example: maxima (5, 2, 0) and then (3, 7, 1) give (5, 7, 1). Neither argument
        /// is stored, so callers may go on changing their points.
        /// </summary>
        public void SetMinMax(Point min, Point max)
        {
            if (this.maximumPoint != null)
            {
                this.maximumPoint.X = 
                    Compare.GT(max.X, this.maximumPoint.X) ? max.X : this.maximumPoint.X;
                this.maximumPoint.Y =
                    Compare.GT(max.Y, this.maximumPoint.Y) ? max.Y : this.maximumPoint.Y;
                this.maximumPoint.Z =
                    Compare.GT(max.Z, this.maximumPoint.Z) ? max.Z : this.maximumPoint.Z;
            }
            else
            {
                this.maximumPoint = new Point();
                this.maximumPoint.X = max.X;
                this.maximumPoint.Y = max.Y;
                this.maximumPoint.Z = max.Z;
            }

            if (this.minimumPoint != null)
            {
                this.minimumPoint.X = 
                    Compare.LT(min.X, this.minimumPoint.X) ? min.X : this.minimumPoint.X;
                this.minimumPoint.Y = 
                    Compare.LT(min.Y, this.minimumPoint.Y) ? min.Y : this.minimumPoint.Y;
                this.minimumPoint.Z = 
                    Compare.LT(min.Z, this.minimumPoint.Z) ? min.Z : this.minimumPoint.Z;
            }
            else
            {
                this.minimumPoint = new Point();
                this.minimumPoint.X = min.X;
                this.minimumPoint.Y = min.Y;
                this.minimumPoint.Z = min.Z;
            }
            
        }

    }
}
