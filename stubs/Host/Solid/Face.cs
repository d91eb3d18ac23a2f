// Part of the stand-in for the CAD host's API: a plane face of a solid (outward normal, one loop, and
// one more loop per hole in it).
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>The loops of the holes in the face (its loops after the first).</summary>
        internal IEnumerable<List<Point>> Holes
        {
            get { return loops.Skip(1).Select(l => l.Vertices); }
        }

        internal void AddHole(List<Point> vertices)
        {
            loops.Add(new Loop(vertices));
        }

        public LoopEnumerator GetLoopEnumerator()
        {
            return new LoopEnumerator(loops);
        }
    }
}
