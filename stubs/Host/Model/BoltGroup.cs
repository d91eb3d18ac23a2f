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
        /// <summary>Further parts the bolts go through (kept with the object only, not written to model.xml).</summary>
        public ArrayList OtherPartsToBolt = new ArrayList();

        /// <summary>Whether the bolt's thread may lie in the bolted material.</summary>
        public enum BoltThreadInMaterialEnum { THREAD_IN_MATERIAL_YES, THREAD_IN_MATERIAL_NO }

        /// <summary>The shape of the holes: round, or slotted by SlottedHoleX/SlottedHoleY.</summary>
        public enum BoltHoleTypeEnum { HOLE_TYPE_ROUND, HOLE_TYPE_SLOTTED }

        /// <summary>The group's first and second point: the group starts at the first and runs toward the second.</summary>
        public Point FirstPosition;
        public Point SecondPosition;
        public Offset StartPointOffset = new Offset();
        public Offset EndPointOffset = new Offset();
        public double BoltSize;
        public string BoltStandard;
        public double Tolerance;
        public double Length;
        public double CutLength;
        public BoltThreadInMaterialEnum ThreadInMaterial;
        public BoltHoleTypeEnum HoleType;
        public double SlottedHoleX;
        public double SlottedHoleY;
        /// <summary>Which of the bolt assembly's holes (through the parts, from the head) and nuts are made.</summary>
        public bool Hole1;
        public bool Hole2;
        public bool Hole3;
        public enum BoltTypeEnum { BOLT_TYPE_SITE, BOLT_TYPE_WORKSHOP }
        public enum BoltRotateSlotsEnum { ROTATE_SLOTS_ODD, ROTATE_SLOTS_EVEN, ROTATE_SLOTS_SAME }
        public BoltTypeEnum BoltType;
        public BoltRotateSlotsEnum RotateSlots;
        public bool Washer1;
        public bool Washer2;
        public bool Washer3;

        public ArrayList GetOtherPartsToBolt()
        {
            return OtherPartsToBolt;
        }
        public bool Hole4;
        public bool Hole5;
        public bool Nut1;
        public bool Nut2;

        /// <summary>Origin at the first bolt, X toward the second (laid as a beam between them, Y up from global Z whatever the work plane); the bolts run along Z.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            Point first = BoltPositions.Count > 0 ? (Point)BoltPositions[0] : new Point();
            Point second = BoltPositions.Count > 1 ? (Point)BoltPositions[1] : first;
            return Beam.AxisSystemInPlane(first, second);
        }
    }
}
