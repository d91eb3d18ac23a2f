// Part of the stand-in for the CAD host's API: an enumerator of the drawing objects (and views)
// read from their stored elements; elements of unknown types are left out.
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Tekla.Structures.Drawing
{
    public class DrawingObjectEnumerator : IEnumerator, IEnumerable
    {
        private readonly List<DrawingObject> objects;
        private int index = -1;

        internal DrawingObjectEnumerator(IEnumerable<XElement> elements)
        {
            objects = DrawingStore.LoadAll<DrawingObject>(elements);
        }

        public DrawingObject Current
        {
            get { return index >= 0 && index < objects.Count ? objects[index] : null; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (index < objects.Count) index++;
            return index < objects.Count;
        }

        public void Reset()
        {
            index = -1;
        }

        /// <summary>Whether instances are listed; the stand-in lists its objects either way.</summary>
        public bool SelectInstances { get; set; } = true;

        public int GetSize()
        {
            return objects.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return this;
        }
    }
}
