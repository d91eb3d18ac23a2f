// Part of the stand-in for the CAD host's API: the preferred placing of a text, stored by its name.
namespace Tekla.Structures.Drawing
{
    public class PreferredTextPlacingTypes
    {
        protected PreferredTextPlacingTypes()
        {
        }

        protected PreferredTextPlacingTypes(string name)
        {
            Name = name;
        }

        /// <summary>The placing's name ("PointPlacing", ...).</summary>
        public string Name { get; set; } = string.Empty;

        public static PreferredTextPlacingTypes PointPlacingType()
        {
            return new PreferredTextPlacingTypes("PointPlacing");
        }

        public static PreferredTextPlacingTypes AlongLinePlacingType()
        {
            return new PreferredTextPlacingTypes("AlongLinePlacing");
        }
    }
}
