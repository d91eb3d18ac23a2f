// Part of the stand-in for the CAD host's API: a model part as shown in a drawing view, stored as
// <object type="Part" id=".." ModelIdentifier.ID="(model part id)"/> in its <view>.
namespace Tekla.Structures.Drawing
{
    public class Part : ModelObject
    {
        /// <summary>How the part is drawn in its view.</summary>
        public class PartAttributes
        {
            public bool DrawHiddenLines { get; set; } = true;

            public bool DrawOwnHiddenLines { get; set; } = true;
        }

        private Part()
        {
        }

        public PartAttributes Attributes { get; set; } = new PartAttributes();
    }
}
