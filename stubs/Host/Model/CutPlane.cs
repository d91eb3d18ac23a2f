// Part of the stand-in for the CAD host's API: a cut of its father part by a plane; stored, not applied to the plain solid.
namespace Tekla.Structures.Model
{
    public class CutPlane : ModelObject
    {
        public Plane Plane = new Plane();
        public ModelObject Father;
    }
}
