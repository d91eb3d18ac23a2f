// Part of the stand-in for the CAD host's API: an axis-aligned bounding box.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class AABB
    {
        public Point MinPoint;
        public Point MaxPoint;

        public AABB() : this(new Point(), new Point()) { }

        public AABB(Point minPoint, Point maxPoint)
        {
            MinPoint = new Point(minPoint);
            MaxPoint = new Point(maxPoint);
        }

        public AABB(AABB box) : this(box.MinPoint, box.MaxPoint) { }

        public Point GetCenterPoint()
        {
            return new Point((MinPoint.X + MaxPoint.X) / 2.0, (MinPoint.Y + MaxPoint.Y) / 2.0, (MinPoint.Z + MaxPoint.Z) / 2.0);
        }

        public bool IsInside(Point point)
        {
            return point.X >= MinPoint.X && point.X <= MaxPoint.X && point.Y >= MinPoint.Y && point.Y <= MaxPoint.Y
                && point.Z >= MinPoint.Z && point.Z <= MaxPoint.Z;
        }

        public bool IsInside(LineSegment lineSegment)
        {
            return IsInside(lineSegment.Point1) && IsInside(lineSegment.Point2);
        }

        public bool Collide(AABB other)
        {
            return MinPoint.X <= other.MaxPoint.X && MaxPoint.X >= other.MinPoint.X && MinPoint.Y <= other.MaxPoint.Y
                && MaxPoint.Y >= other.MinPoint.Y && MinPoint.Z <= other.MaxPoint.Z && MaxPoint.Z >= other.MinPoint.Z;
        }

        public static AABB operator +(AABB box, Point point)
        {
            return new AABB(
                new Point(Math.Min(box.MinPoint.X, point.X), Math.Min(box.MinPoint.Y, point.Y), Math.Min(box.MinPoint.Z, point.Z)),
                new Point(Math.Max(box.MaxPoint.X, point.X), Math.Max(box.MaxPoint.Y, point.Y), Math.Max(box.MaxPoint.Z, point.Z)));
        }

        public static AABB operator +(AABB box1, AABB box2)
        {
            return box1 + box2.MinPoint + box2.MaxPoint;
        }
    }
}
