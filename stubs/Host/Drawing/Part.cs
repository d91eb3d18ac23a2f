// Part of the stand-in for the CAD host's API: a model part as shown in a drawing view, stored as
// <object type="Part" id=".." ModelIdentifier.ID="(model part id)"/> in its <view>.
namespace Tekla.Structures.Drawing
{
    public class Part : ModelObject
    {
        private Part()
        {
        }
    }
}
