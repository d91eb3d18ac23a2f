using Tekla.Structures.Catalogs;
using Tekla.Structures.Model;

namespace ZenleNor
{
    /// <summary>
    /// A beam to convert and what its profile is: the catalog's profile type, and for a parametric
    /// profile (a built-up H/I, T, L... named by its prefix and dimensions, e.g. HI300-10-15*200)
    /// H_I_beam set and the prefix, so the dimensions are read from the profile string itself.
    /// </summary>
    internal class BeamItem
    {
        public Beam Beam;
        public bool H_I_beam;
        public string Prefix = string.Empty;
        public ProfileItem.ProfileItemTypeEnum profile = ProfileItem.ProfileItemTypeEnum.PROFILE_UNKNOWN;

        public BeamItem(Beam beam)
        {
            Beam = beam;
            string name = beam.Profile.ProfileString ?? string.Empty;
            LibraryProfileItem library = new LibraryProfileItem();
            if (library.Select(name))
            {
                profile = library.ProfileItemType;
                return;
            }
            // The longest catalog prefix that the name starts with, followed by a dimension.
            ProfileItemEnumerator items = new CatalogHandler().GetProfileItems();
            while (items.MoveNext())
            {
                ParametricProfileItem item = items.Current as ParametricProfileItem;
                if (item == null || string.IsNullOrEmpty(item.ProfilePrefix) || item.ProfilePrefix.Length <= Prefix.Length)
                    continue;
                if (name.Length > item.ProfilePrefix.Length && name.StartsWith(item.ProfilePrefix) && char.IsDigit(name[item.ProfilePrefix.Length]))
                {
                    Prefix = item.ProfilePrefix;
                    profile = item.ProfileItemType;
                    H_I_beam = true;
                }
            }
        }
    }
}
