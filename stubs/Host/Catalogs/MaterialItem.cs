// Part of the stand-in for the CAD host's API: a material catalog entry (<material name=".." type="MATERIAL_STEEL"/>).
using System;
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures.Catalogs
{
    public class MaterialItem
    {
        public enum MaterialItemTypeEnum { MATERIAL_UNKNOWN, MATERIAL_STEEL, MATERIAL_CONCRETE, MATERIAL_TIMBER, MATERIAL_MISC }

        public string MaterialName = string.Empty;

        public MaterialItemTypeEnum Type = MaterialItemTypeEnum.MATERIAL_UNKNOWN;

        public MaterialItem() { }

        internal MaterialItem(XElement entry)
        {
            Read(entry);
        }

        private void Read(XElement entry)
        {
            MaterialItemTypeEnum type;
            MaterialName = (string)entry.Attribute("name");
            Type = Enum.TryParse((string)entry.Attribute("type") ?? string.Empty, out type) ? type : MaterialItemTypeEnum.MATERIAL_UNKNOWN;
        }

        /// <summary>Reads the catalog entry of the name; false when there is none.</summary>
        public bool Select(string name)
        {
            XElement entry = CatalogHandler.Entries("material").FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (entry == null) return false;
            Read(entry);
            return true;
        }
    }
}
