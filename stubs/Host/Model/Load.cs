// Part of the stand-in for the CAD host's API: the base of loads; the group is stored by its name
// (attribute "Group").
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Load : ModelObject
    {
        public LoadGroup Group = new LoadGroup();

        /// <summary>The points that place the load (current work plane); the selector finds loads by them.</summary>
        internal abstract IEnumerable<Point> PlacingPoints { get; }
    }
}
