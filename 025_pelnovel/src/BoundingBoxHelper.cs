using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

/// <summary>
/// The box the view zooms to for an object found from the page: a part's solid box, an assembly's
/// box round its parts.
/// </summary>
internal static class BoundingBoxHelper
{
    internal static AABB GetBoundingBox(ModelObject modelObject)
    {
        AABB box = null;
        Part part = modelObject as Part;
        Assembly assembly = modelObject as Assembly;
        if (part != null)
        {
            Solid solid = part.GetSolid();
            box = new AABB(solid.MinimumPoint, solid.MaximumPoint);
        }
        else if (assembly != null)
        {
            System.Collections.ArrayList parts = assembly.GetSecondaries();
            parts.Insert(0, assembly.GetMainPart());
            foreach (object member in parts)
            {
                if (member is Part)
                {
                    AABB partBox = GetBoundingBox((Part)member);
                    box = box == null ? partBox : new AABB(
                        new Point(System.Math.Min(box.MinPoint.X, partBox.MinPoint.X), System.Math.Min(box.MinPoint.Y, partBox.MinPoint.Y), System.Math.Min(box.MinPoint.Z, partBox.MinPoint.Z)),
                        new Point(System.Math.Max(box.MaxPoint.X, partBox.MaxPoint.X), System.Math.Max(box.MaxPoint.Y, partBox.MaxPoint.Y), System.Math.Max(box.MaxPoint.Z, partBox.MaxPoint.Z)));
                }
            }
        }
        return box ?? new AABB();
    }
}
