// Part of the stand-in for the CAD host's API: walks the RebarItems of the catalog.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class RebarItemEnumerator : IEnumerator
    {
        private readonly List<RebarItem> items;
        private int index = -1;

        internal RebarItemEnumerator(List<RebarItem> items)
        {
            this.items = items;
        }

        public RebarItem Current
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

        public int GetSize()
        {
            return items.Count;
        }
    }
}
