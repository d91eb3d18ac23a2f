// Part of the stand-in for the CAD host's API: a set of radial curved dimensions; its attributes
// load from a dimension settings file "<name>.dim" (see StraightDimensionSet).
namespace Tekla.Structures.Drawing
{
    public class CurvedDimensionSetRadial : DrawingObject
    {
        private CurvedDimensionSetRadial()
        {
        }

        public class CurvedDimensionSetRadialAttributes : DimensionSetBaseAttributes
        {
            public CurvedDimensionSetRadialAttributes()
            {
            }

            public CurvedDimensionTypes CurvedDimensionType { get; set; }

            /// <summary>Reads the settings file "&lt;name&gt;.dim"; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, "dim");
            }
        }
    }
}
