// Part of the stand-in for the CAD host's API: walks the faces of a solid.
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class FaceEnumerator : IEnumerator
    {
        private readonly List<Face> items;
        private int index = -1;

        internal FaceEnumerator(List<Face> items)
        {
            this.items = items;
        }

        public Face Current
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
