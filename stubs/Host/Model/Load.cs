// Part of the stand-in for the CAD host's API: the base of loads; the group is stored by its name
// (attribute "Group").
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Load : ModelObject
    {
        public LoadGroup Group = new LoadGroup();

        /// <summary>Whether the part names list includes or excludes the parts that carry the load.</summary>
        public enum LoadPartNamesEnum
        {
            LOAD_PART_NAMES_INCLUDE,
            LOAD_PART_NAMES_EXCLUDE,
        }

        /// <summary>Whether the load is carried one way or both ways.</summary>
        public enum LoadSpanningEnum
        {
            LOAD_SPANNING_SINGLE,
            LOAD_SPANNING_DOUBLE,
        }

        // Load distribution settings: stored with the load, not acted on.
        public bool AutomaticPrimaryAxisWeight;
        public double BoundingBoxDx;
        public double BoundingBoxDy;
        public double BoundingBoxDz;
        public double LoadDispersionAngle;
        public LoadPartNamesEnum PartNames = LoadPartNamesEnum.LOAD_PART_NAMES_EXCLUDE;
        public Vector PrimaryAxisDirection = new Vector();
        public LoadSpanningEnum Spanning = LoadSpanningEnum.LOAD_SPANNING_SINGLE;
        public double Weight;
        public bool CreateFixedSupportConditionsAutomatically;

        /// <summary>The object the load is attached to (stored as FatherId.ID); none when not set.</summary>
        public Identifier FatherId = new Identifier();

        /// <summary>The points that place the load (current work plane); the selector finds loads by them.</summary>
        internal abstract IEnumerable<Point> PlacingPoints { get; }
    }
}
