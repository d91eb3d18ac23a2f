// Part of the stand-in for the CAD host's API: the base of reinforcement as shown in a drawing
// view, stored as <object type="ReinforcementGroup" id=".." ModelIdentifier.ID="(model rebar id)"
// Attributes.ReinforcementVisibility="First" .../> in its <view>.
namespace Tekla.Structures.Drawing
{
    public abstract class ReinforcementBase : ModelObject
    {
        /// <summary>Which bars of a group (or wires of a mesh) the view shows.</summary>
        public enum ReinforcementVisibilityTypes
        {
            All,
            First,
            Last,
            FirstAndLast,
            OneInTheMiddle,
            TwoInTheMiddle,
            Customized,
        }

        /// <summary>How the bars are drawn.</summary>
        public enum ReinforcementRepresentationTypes
        {
            Centerline,
            NumberOfBarsTimesReinforcementSize,
            BarsRepresentations,
            StrandsRepresentations,
            SurfaceMesh,
            RepresentationOff,
        }

        /// <summary>The drawing attributes of reinforcement; settings files "&lt;name&gt;.drbr".</summary>
        public class ReinforcementSingleAttributes
        {
            public ReinforcementRepresentationTypes ReinforcementRepresentation { get; set; }

            public LineTypeAttributes VisibleLines { get; set; } = new LineTypeAttributes();

            public ReinforcementVisibilityTypes ReinforcementVisibility { get; set; }

            public ReinforcementVisibilityTypes MeshReinforcementVisibilityLongitudinal { get; set; }

            public ReinforcementVisibilityTypes MeshReinforcementVisibilityCrossing { get; set; }

            /// <summary>Reads the settings file "&lt;name&gt;.drbr"; false (attributes unchanged) when there is none.</summary>
            public bool LoadAttributes(string attributesFile)
            {
                return DrawingAttributesFile.Load(this, attributesFile, "drbr");
            }
        }

        protected ReinforcementBase()
        {
        }

        public ReinforcementSingleAttributes Attributes { get; set; } = new ReinforcementSingleAttributes();
    }
}
