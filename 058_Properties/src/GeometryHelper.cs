/*
 * Two vector helpers: copying coordinates into an existing point, and a double cross product.
 */
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;

public static class GeometryHelper
{
    public static void CopyPoint(Point pointOutCopy, Point pointInSource)
    {
        pointOutCopy.X = pointInSource.X;
        pointOutCopy.Y = pointInSource.Y;
        pointOutCopy.Z = pointInSource.Z;
    }

    public static Vector CrossProductTwice(Vector aVector1In, Vector aVector2In)
    {
        Vector vResult = aVector1In.Cross(aVector2In);
        // (a×b)×a is perpendicular to a and lies in the plane of a and b; it is zero when the two
        // vectors are parallel.
        vResult = vResult.Cross(aVector1In);
        return vResult;
    }
}
