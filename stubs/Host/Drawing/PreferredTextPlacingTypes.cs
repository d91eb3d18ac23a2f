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

        /// <summary>A symbol's placing given to a text: the placing of the same name.</summary>
        public static implicit operator PreferredTextPlacingTypes(PreferredSymbolPlacingTypes placing)
        {
            return placing == null ? null : new PreferredTextPlacingTypes(placing.Name);
        }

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
