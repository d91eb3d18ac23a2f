// Part of the stand-in for the CAD host's API: a fixed profile of the catalog.
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Catalogs
{
    public class LibraryProfileItem : ProfileItem
    {
        public string ProfileName = string.Empty;

        public LibraryProfileItem() { }

        internal LibraryProfileItem(XElement entry)
        {
            ProfileName = (string)entry.Attribute("name");
            Read(entry);
        }

        /// <summary>Reads the catalog entry of the name; false when there is none.</summary>
        public bool Select(string name)
        {
            XElement entry = CatalogHandler.Entries("profile").FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (entry == null) return false;
            ProfileName = name;
            Read(entry);
            return true;
        }
    }
}
