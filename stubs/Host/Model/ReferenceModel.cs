// Part of the stand-in for the CAD host's API: a reference model in the model; its values are its
// report properties.
namespace Tekla.Structures.Model
{
    public class ReferenceModel : ModelObject
    {
        public string Filename = string.Empty;

        public Geometry3d.Point Position = new Geometry3d.Point();
    }
}
