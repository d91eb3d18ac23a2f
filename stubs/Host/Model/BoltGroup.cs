// Part of the stand-in for the CAD host's API: the base of bolt groups: the two parts bolted, the bolt
// positions (the group's <point> entries in model.xml) and whether bolts or only holes are made.
using System.Collections;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class BoltGroup : ModelObject
    {
        public Part PartToBoltTo;
        public Part PartToBeBolted;
        public bool Bolt = true;
        public ArrayList BoltPositions = new ArrayList();

        /// <summary>Origin at the first bolt, X toward the second (laid as a beam between them); the bolts run along Z.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            Point first = BoltPositions.Count > 0 ? (Point)BoltPositions[0] : new Point();
            Point second = BoltPositions.Count > 1 ? (Point)BoltPositions[1] : first;
            return Beam.AxisSystem(first, second);
        }
    }
}
