// Part of the stand-in for the CAD host's API: a plane face of a solid (outward normal, one loop).
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class Face
    {
        private readonly List<Loop> loops;

        internal Face(Vector normal, List<Point> vertices, Identifier originPartId)
        {
            Normal = normal;
            OriginPartId = originPartId;
            loops = new List<Loop> { new Loop(vertices) };
        }

        public Vector Normal { get; }

        public Identifier OriginPartId { get; }

        internal List<Point> Vertices
        {
            get { return loops[0].Vertices; }
        }

        public LoopEnumerator GetLoopEnumerator()
        {
            return new LoopEnumerator(loops);
        }
    }
}
