// Part of the stand-in for the CAD host's API: the base of the reinforcing bars. A reinforcement
// names the part it belongs to by id (Father="12"); its bars' points are its <point> children.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Reinforcement : ModelObject
    {
        public ModelObject Father;

        public int Class;

        public string Name = string.Empty;

        public string Grade = string.Empty;

        public NumberingSeries NumberingSeries = new NumberingSeries();

        /// <summary>The points of each bar, in the current plane.</summary>
        internal abstract List<List<Point>> Bars();

        /// <summary>The stored reinforcement read into the current plane (this object when not stored).</summary>
        internal Reinforcement InCurrentPlane()
        {
            return StoredElement == null ? this : ObjectXml.Load(StoredElement) as Reinforcement ?? this;
        }

        public int GetNumberOfRebars()
        {
            return InCurrentPlane().Bars().Count;
        }

        /// <summary>One geometry per bar, in the current plane; the bars' lines are their points as given (hooks included).</summary>
        public ArrayList GetRebarGeometries(bool withHooks)
        {
            return new ArrayList(InCurrentPlane().Bars().Select(bar => new RebarGeometry(new PolyLine(bar.Select(p => new Point(p))), SizeDiameter())).ToList());
        }

        /// <summary>The bars' size (a mesh's longitudinal size) read as a number; 0 when it is not one.</summary>
        internal double SizeDiameter()
        {
            string size = (this as SingleRebar)?.Size ?? (this as RebarGroup)?.Size ?? (this as RebarMesh)?.LongitudinalSize;
            double diameter;
            double.TryParse(size, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out diameter);
            return diameter;
        }
    }
}
