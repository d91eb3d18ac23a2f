// Part of the stand-in for the CAD host's API: walks the RebarItems of the catalog.
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class RebarItemEnumerator : ListEnumerator<RebarItem>
    {
        internal RebarItemEnumerator(List<RebarItem> items) : base(items)
        {
        }

        public int GetSize()
        {
            return Count;
        }
    }
}
