// Part of the stand-in for the CAD host's API: a 3D vector.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class Vector : Point
    {
        public Vector() { }

        public Vector(double x, double y, double z) : base(x, y, z) { }

        public Vector(Point point) : base(point) { }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public double Normalize()
        {
            return Normalize(1.0);
        }

        public double Normalize(double newLength)
        {
            double length = GetLength();
            if (length > 0.0)
            {
                X *= newLength / length;
                Y *= newLength / length;
                Z *= newLength / length;
                return newLength;
            }
            return 0.0;
        }

        /// <summary>A new vector of length 1 in this direction (the zero vector stays zero).</summary>
        public Vector GetNormal()
        {
            Vector normal = new Vector(this);
            normal.Normalize(1.0);
            return normal;
        }

        public double Dot(Vector vector)
        {
            return Dot(this, vector);
        }

        public static double Dot(Vector v1, Vector v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }

        public Vector Cross(Vector vector)
        {
            return Cross(this, vector);
        }

        public static Vector Cross(Vector v1, Vector v2)
        {
            return new Vector(v1.Y * v2.Z - v1.Z * v2.Y, v1.Z * v2.X - v1.X * v2.Z, v1.X * v2.Y - v1.Y * v2.X);
        }

        public double GetAngleBetween(Vector vector)
        {
            double lengths = GetLength() * vector.GetLength();
            if (lengths == 0.0) return 0.0;
            double cos = Dot(vector) / lengths;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
        }

        public static Vector operator *(Vector vector, double multiplier)
        {
            return new Vector(vector.X * multiplier, vector.Y * multiplier, vector.Z * multiplier);
        }

        public static Vector operator *(double multiplier, Vector vector)
        {
            return vector * multiplier;
        }

        public static Vector operator +(Vector v1, Vector v2)
        {
            return new Vector(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
        }

        public static Vector operator -(Vector v1, Vector v2)
        {
            return new Vector(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z);
        }
    }
}
