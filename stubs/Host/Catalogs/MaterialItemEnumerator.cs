// Part of the stand-in for the CAD host's API: walks the MaterialItems of the catalog.
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class MaterialItemEnumerator : ListEnumerator<MaterialItem>
    {
        internal MaterialItemEnumerator(List<MaterialItem> items) : base(items)
        {
        }

        public int GetSize()
        {
            return Count;
        }
    }
}
