/*
 * Holds lists of model Polygon objects, with Top and Front lists for the start and for the end,
 * plus a ProfilePolygon list. Every constructor creates empty lists, so callers can add polygons
 * without checking for null.
 */
namespace BranoTec
{
    using System.Collections.Generic;
    using Tekla.Structures.Model;

    public class PolygonsClass
    {

        public _Start Start
        {
            get;
            set;
        }

        public _End End
        {
            get;
            set;
        }

        public List<Polygon> ProfilePolygon
        {
            get;
            set;
        }

        /// <summary>
        /// Creates both end groups and the profile list at once, so Start.Top and the other lists
        /// can be used right after construction.
        /// </summary>
        public PolygonsClass()
        {
            this.Start = new _Start();
            this.End = new _End();
            this.ProfilePolygon = new List<Polygon>();
        }

        /// <summary>
        /// _Start and _End have the same members, but they are separate types and cannot be
        /// assigned to each other.
        /// </summary>
        public class _Start
        {
            public List<Polygon> Top
            {
                get;
                set;
            }

            public List<Polygon> Front
            {
                get;
                set;
            }

            public _Start()
            {
                this.Top = new List<Polygon>();
                this.Front = new List<Polygon>();
            }
        }

        public class _End
        {
            public List<Polygon> Top
            {
                get;
                set;
            }

            public List<Polygon> Front
            {
                get;
                set;
            }

            public _End()
            {
                this.Top = new List<Polygon>();
                this.Front = new List<Polygon>();
            }
        }
    }
}
