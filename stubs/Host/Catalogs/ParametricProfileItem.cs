// Part of the stand-in for the CAD host's API: a parametric profile of the catalog (<profile prefix="..">).
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Catalogs
{
    public class ParametricProfileItem : ProfileItem
    {
        public string ProfilePrefix = string.Empty;

        public ParametricProfileItem() { }

        internal ParametricProfileItem(XElement entry)
        {
            ProfilePrefix = (string)entry.Attribute("prefix");
            Read(entry);
        }

        /// <summary>Reads the catalog entry of the prefix; false when there is none.</summary>
        public bool Select()
        {
            XElement entry = CatalogHandler.Entries("profile").FirstOrDefault(e => (string)e.Attribute("prefix") == ProfilePrefix);
            if (entry == null) return false;
            Read(entry);
            return true;
        }
    }
}
