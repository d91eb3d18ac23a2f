// Part of the stand-in for the CAD host's API: a loop of vertices bounding a face (counter-clockwise about its normal).
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class Loop
    {
        internal Loop(List<Point> vertices)
        {
            Vertices = vertices;
        }

        internal List<Point> Vertices { get; }

        public VertexEnumerator GetVertexEnumerator()
        {
            return new VertexEnumerator(Vertices);
        }
    }
}
