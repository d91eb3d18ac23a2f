// Part of the stand-in for the CAD host's API: walks the faces of a solid.
using System.Collections.Generic;

namespace Tekla.Structures.Solid
{
    public class FaceEnumerator : ListEnumerator<Face>
    {
        internal FaceEnumerator(List<Face> items) : base(items)
        {
        }
    }
}
