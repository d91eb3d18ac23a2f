// Part of the stand-in for the CAD host's API: a concrete pour object. The store keeps no pour
// geometry, so its solid is empty.
using System.Collections.Generic;
using Tekla.Structures.Solid;

namespace Tekla.Structures.Model
{
    public class PourObject : ModelObject
    {
        public int Class;

        public Solid GetSolid()
        {
            return new Solid(new List<Face>());
        }
    }
}
