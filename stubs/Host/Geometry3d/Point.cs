// Part of the stand-in for the CAD host's API: a 3D point.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public const double EPSILON_SQUARED = 1e-6;

        public double X;
        public double Y;
        public double Z;

        public Point() { }

        public Point(double x, double y) : this(x, y, 0.0) { }

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point point) : this(point.X, point.Y, point.Z) { }

        public static Point operator +(Point p1, Point p2)
        {
            return new Point(p1.X + p2.X, p1.Y + p2.Y, p1.Z + p2.Z);
        }

        public static Point operator -(Point p1, Point p2)
        {
            return new Point(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
        }

        public static bool AreEqual(Point p1, Point p2)
        {
            if (ReferenceEquals(p1, p2)) return true;
            if (p1 is null || p2 is null) return false;
            double dx = p1.X - p2.X, dy = p1.Y - p2.Y, dz = p1.Z - p2.Z;
            return dx * dx + dy * dy + dz * dz < EPSILON_SQUARED;
        }

        public static bool operator ==(Point p1, Point p2)
        {
            return AreEqual(p1, p2);
        }

        public static bool operator !=(Point p1, Point p2)
        {
            return !AreEqual(p1, p2);
        }

        public override bool Equals(object obj)
        {
            return AreEqual(this, obj as Point);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>Sets every coordinate to 0.</summary>
        public void Zero()
        {
            X = 0.0;
            Y = 0.0;
            Z = 0.0;
        }

        public void Translate(double x, double y, double z)
        {
            X += x;
            Y += y;
            Z += z;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.000}, {1:0.000}, {2:0.000})", X, Y, Z);
        }
    }
}
