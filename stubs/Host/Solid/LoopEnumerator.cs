// Part of the stand-in for the CAD host's API: walks the loops of a solid.
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class LoopEnumerator : IEnumerator
    {
        private readonly List<Loop> items;
        private int index = -1;

        internal LoopEnumerator(List<Loop> items)
        {
            this.items = items;
        }

        public Loop Current
        {
            get { return index >= 0 && index < items.Count ? items[index] : null; }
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
