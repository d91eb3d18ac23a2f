// Part of the stand-in for the CAD host's API: walks the loops of a solid.
using System.Collections.Generic;

namespace Tekla.Structures.Solid
{
    public class LoopEnumerator : ListEnumerator<Loop>
    {
        internal LoopEnumerator(List<Loop> items) : base(items)
        {
        }
    }
}
