// Part of the stand-in for the CAD host's API: the walk over a list that the typed enumerators share.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures
{
    public abstract class ListEnumerator<T> : IEnumerator where T : class
    {
        private readonly List<T> items;
        private int index = -1;

        private protected ListEnumerator(List<T> items)
        {
            this.items = items;
        }

        public T Current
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

        private protected int Count
        {
            get { return items.Count; }
        }
    }
}
