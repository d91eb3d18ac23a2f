// Part of the stand-in for the CAD host's API: a profile catalog entry (<profile name=".." type="PROFILE_I" ..>
// with <parameter symbol=".." value=".."/> children).
using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Catalogs
{
    public abstract class ProfileItem
    {
        public enum ProfileItemTypeEnum
        {
            PROFILE_UNKNOWN, PROFILE_I, PROFILE_L, PROFILE_Z, PROFILE_U, PROFILE_PL, PROFILE_D, PROFILE_PD, PROFILE_P,
            PROFILE_C, PROFILE_T, PROFILE_HK, PROFILE_HQ, PROFILE_ZZ, PROFILE_CW, PROFILE_EC, PROFILE_CC, PROFILE_USER_DEFINED,
        }

        public ProfileItemTypeEnum ProfileItemType = ProfileItemTypeEnum.PROFILE_UNKNOWN;

        public ArrayList aProfileItemParameters = new ArrayList();

        protected void Read(XElement entry)
        {
            ProfileItemTypeEnum type;
            ProfileItemType = Enum.TryParse((string)entry.Attribute("type") ?? string.Empty, out type) ? type : ProfileItemTypeEnum.PROFILE_UNKNOWN;
            aProfileItemParameters = new ArrayList(entry.Elements("parameter").Select(p => (object)new ProfileItemParameter
            {
                Symbol = (string)p.Attribute("symbol"),
                Value = ModelStore.ParseDouble((string)p.Attribute("value")),
            }).ToList());
        }
    }
}
