// Part of the stand-in for the CAD host's API: walks the MaterialItems of the catalog.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class MaterialItemEnumerator : IEnumerator
    {
        private readonly List<MaterialItem> items;
        private int index = -1;

        internal MaterialItemEnumerator(List<MaterialItem> items)
        {
            this.items = items;
        }

        public MaterialItem Current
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
