// Part of the stand-in for the CAD host's API: a fitting of its father part to a plane; stored, not applied to the plain solid.
namespace Tekla.Structures.Model
{
    public class Fitting : ModelObject
    {
        public Plane Plane = new Plane();
        public ModelObject Father;
    }
}
