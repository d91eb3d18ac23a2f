// Part of the stand-in for the CAD host's API: a reinforcing bar catalog entry
// (<rebar grade=".." size=".." usage=".." nominalDiameter=".." actualDiameter=".." bendRadius=".."
// hookLength90=".." hookLength135=".."/>).
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Catalogs
{
    public class RebarItem
    {
        public string Grade = string.Empty;
        public string Size = string.Empty;
        public string Usage = string.Empty;
        public double NominalDiameter;
        public double ActualDiameter;
        public double BendRadius;
        public double HookLength90Degrees;
        public double HookLength135Degrees;

        public RebarItem() { }

        internal RebarItem(XElement entry)
        {
            Grade = (string)entry.Attribute("grade") ?? string.Empty;
            Size = (string)entry.Attribute("size") ?? string.Empty;
            Usage = (string)entry.Attribute("usage") ?? string.Empty;
            NominalDiameter = ModelStore.ParseDouble((string)entry.Attribute("nominalDiameter"));
            ActualDiameter = ModelStore.ParseDouble((string)entry.Attribute("actualDiameter"));
            BendRadius = ModelStore.ParseDouble((string)entry.Attribute("bendRadius"));
            HookLength90Degrees = ModelStore.ParseDouble((string)entry.Attribute("hookLength90"));
            HookLength135Degrees = ModelStore.ParseDouble((string)entry.Attribute("hookLength135"));
        }
    }
}
