// Part of the stand-in for the CAD host's API: the preferred placing of a symbol, stored by its name.
namespace Tekla.Structures.Drawing
{
    public class PreferredSymbolPlacingTypes
    {
        protected PreferredSymbolPlacingTypes()
        {
        }

        protected PreferredSymbolPlacingTypes(string name)
        {
            Name = name;
        }

        /// <summary>The placing's name ("PointPlacing").</summary>
        public string Name { get; set; } = string.Empty;

        public static PreferredSymbolPlacingTypes PointPlacingType()
        {
            return new PreferredSymbolPlacingTypes("PointPlacing");
        }
    }
}
