// Part of the stand-in for the CAD host's API: walks the vertexs of a solid.
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class VertexEnumerator : IEnumerator
    {
        private readonly List<Point> items;
        private int index = -1;

        internal VertexEnumerator(List<Point> items)
        {
            this.items = items;
        }

        public Point Current
        {
            get { return index >= 0 && index < items.Count ? new Point(items[index]) : null; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (index < items.Count) index++;
            return index < items.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }
}
