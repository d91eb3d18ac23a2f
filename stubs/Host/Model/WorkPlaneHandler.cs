// Part of the stand-in for the CAD host's API: sets the current work plane. Objects are handed in and
// out in its coordinates; the store keeps them in global ones.
namespace Tekla.Structures.Model
{
    public class WorkPlaneHandler
    {
        internal WorkPlaneHandler() { }

        public TransformationPlane GetCurrentTransformationPlane()
        {
            return ModelStore.CurrentPlane;
        }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            if (plane == null) return false;
            ModelStore.CurrentPlane = plane;
            return true;
        }
    }
}
