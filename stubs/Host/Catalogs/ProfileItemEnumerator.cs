// Part of the stand-in for the CAD host's API: walks the ProfileItems of the catalog.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class ProfileItemEnumerator : IEnumerator
    {
        private readonly List<ProfileItem> items;
        private int index = -1;

        internal ProfileItemEnumerator(List<ProfileItem> items)
        {
            this.items = items;
        }

        public ProfileItem Current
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
