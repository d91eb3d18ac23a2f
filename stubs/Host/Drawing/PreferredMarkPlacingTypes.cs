// Part of the stand-in for the CAD host's API: the preferred placings of marks, stored by name as
// the text placings are.
namespace Tekla.Structures.Drawing
{
    public class PreferredMarkPlacingTypes : PreferredTextPlacingTypes
    {
        private PreferredMarkPlacingTypes()
        {
        }

        private PreferredMarkPlacingTypes(string name) : base(name)
        {
        }

        public static PreferredMarkPlacingTypes AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType()
        {
            return new PreferredMarkPlacingTypes("AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacing");
        }
    }
}
