// Part of the stand-in for the CAD host's API: walks the ProfileItems of the catalog.
using System.Collections.Generic;

namespace Tekla.Structures.Catalogs
{
    public class ProfileItemEnumerator : ListEnumerator<ProfileItem>
    {
        internal ProfileItemEnumerator(List<ProfileItem> items) : base(items)
        {
        }

        public int GetSize()
        {
            return Count;
        }
    }
}
