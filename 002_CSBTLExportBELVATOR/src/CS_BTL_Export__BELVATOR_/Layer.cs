/*
 * Holds a layer's ID, stored as the decimal string of the given integer, and its origin point;
 * both are set in the constructor and only derived classes can change them.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model;

namespace CS_BTL_Export__BELVATOR_
{
    public class Layer
    {
        // properties
        private string idValue { get; set; }
        public string id
        {
            get { return this.idValue; }
            protected set { idValue = value; }
        }
        private Point originValue { get; set; }
        public Point origin
        {
            get { return this.originValue; }
            protected set { originValue = value; }
        }

        // constructors
        public Layer( int id, Point origin )
        {
            this.id = id.ToString();
            // The same Point object passed in is kept, so later changes to it show here.
            this.origin = origin;
        }
    }
}
