// Part of the stand-in for the CAD host's API: the catalogs. Their entries are the <profile>,
// <material> and <rebar> elements of model.xml.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Catalogs
{
    public class CatalogHandler
    {
        public bool GetConnectionStatus()
        {
            return ModelStore.Connected;
        }

        internal static IEnumerable<XElement> Entries(string kind)
        {
            XElement root = ModelStore.Root;
            return root == null ? Enumerable.Empty<XElement>() : root.Elements(kind).ToList();
        }

        /// <summary>Library profiles; a parametric one for an entry with prefix="..".</summary>
        public ProfileItemEnumerator GetProfileItems()
        {
            return new ProfileItemEnumerator(Entries("profile").Select(e => (ProfileItem)(e.Attribute("prefix") != null
                ? (ProfileItem)new ParametricProfileItem(e) : new LibraryProfileItem(e))).ToList());
        }

        public MaterialItemEnumerator GetMaterialItems()
        {
            return new MaterialItemEnumerator(Entries("material").Select(e => new MaterialItem(e)).ToList());
        }

        public RebarItemEnumerator GetRebarItems()
        {
            return new RebarItemEnumerator(Entries("rebar").Select(e => new RebarItem(e)).ToList());
        }
    }
}
