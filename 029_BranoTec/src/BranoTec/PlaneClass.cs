/*
 * Groups fourteen pairs, each made of a point list and an ArrayList. Twelve pairs are named by end
 * (start or end), by view (top or front) and by an index from 1 to 3, and the last is
 * ProfilePlane. The constructor fills every pair with new empty collections, so callers can add to
 * any of them at once.
 */
namespace BranoTec
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;

    public class PlaneClass
    {
        /// <summary>
        /// KeyValuePair is a struct with read-only Key and Value, so the getter returns a copy.
        /// Adding to .Key or .Value still changes the stored lists, but swapping in another list
        /// needs a new pair passed to the setter.
        /// </summary>
        public KeyValuePair<List<Point>, ArrayList> StartTopPlane1
        {
            get;
            set;
        }

        /// <summary>
        /// Same layout as StartTopPlane1, with its own separate lists.
        /// </summary>
        public KeyValuePair<List<Point>, ArrayList> StartTopPlane2
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> StartTopPlane3
        {
            get;
            set;
        }

        /// <summary>
        /// The three front pairs for the start end match the three top pairs above.
        /// </summary>
        public KeyValuePair<List<Point>, ArrayList> StartFrontPlane1
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> StartFrontPlane2
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> StartFrontPlane3
        {
            get;
            set;
        }

        /// <summary>
        /// The end-side pairs repeat the start-side layout.
        /// </summary>
        public KeyValuePair<List<Point>, ArrayList> EndTopPlane1
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> EndTopPlane2
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> EndTopPlane3
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> EndFrontPlane1
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> EndFrontPlane2
        {
            get;
            set;
        }

        public KeyValuePair<List<Point>, ArrayList> EndFrontPlane3
        {
            get;
            set;
        }

        /// <summary>
        /// A single pair that is not part of the numbered start and end groups.
        /// </summary>
        public KeyValuePair<List<Point>, ArrayList> ProfilePlane
        {
            get;
            set;
        }

        /// <summary>
        /// Each pair gets its own new list and ArrayList, so no two properties share a collection.
        /// A default KeyValuePair would hold null for both.
        /// </summary>
        public PlaneClass()
        {
            this.StartTopPlane1 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.StartTopPlane2 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.StartTopPlane3 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.StartFrontPlane1 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.StartFrontPlane2 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.StartFrontPlane3 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.EndTopPlane1 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.EndTopPlane2 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.EndTopPlane3 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.EndFrontPlane1 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.EndFrontPlane2 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.EndFrontPlane3 = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
            this.ProfilePlane = new KeyValuePair<List<Point>, ArrayList>(new List<Point>(), new ArrayList());
        }
    }
}
