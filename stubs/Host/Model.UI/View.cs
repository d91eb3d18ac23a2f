// Part of the stand-in for the CAD host's API: a model view; the stand-in shows none, so a view
// only carries its projection.
namespace Tekla.Structures.Model.UI
{
    public class View
    {
        public enum ViewProjectionType
        {
            ORTHOGONAL_PROJECTION,
            PERSPECTIVE_PROJECTION
        }

        public ViewProjectionType ViewProjection { get; set; }
    }
}
