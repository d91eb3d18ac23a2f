/*
 * Holds one layer's totals (area, volume, weight, height), its material, its contour line lists
 * and its cutouts.
 */
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using Tekla.Structures;


namespace QuavaRa
{
    public class Layer
    {
        public double area;
        public double volume;
        public double weight;
        public double height;

        public string material;

        public List<List<LineProperties>> Contours;
        public ArrayList Cutout;

        public Layer()
        {
            // Both collections start empty rather than null, so code filling a layer can add to
            // them at once.
            this.Contours = new List<List<LineProperties>>();
            this.Cutout = new ArrayList();
        }
    }
}
