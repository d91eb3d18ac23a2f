// Part of the stand-in for the CAD host's API: builds transformation matrices (row-vector convention of Matrix).
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class MatrixFactory
    {
        /// <summary>Transforms global coordinates into the coordinate system's local ones.</summary>
        public static Matrix ToCoordinateSystem(CoordinateSystem coordinateSystem)
        {
            Vector x, y, z;
            Axes(coordinateSystem, out x, out y, out z);
            Vector[] axes = { x, y, z };
            Matrix matrix = new Matrix();
            Vector origin = new Vector(coordinateSystem.Origin);
            for (int column = 0; column < 3; column++)
            {
                matrix[0, column] = axes[column].X;
                matrix[1, column] = axes[column].Y;
                matrix[2, column] = axes[column].Z;
                matrix[3, column] = -Vector.Dot(origin, axes[column]);
            }
            return matrix;
        }

        /// <summary>Transforms the coordinate system's local coordinates into global ones.</summary>
        public static Matrix FromCoordinateSystem(CoordinateSystem coordinateSystem)
        {
            Vector x, y, z;
            Axes(coordinateSystem, out x, out y, out z);
            Vector[] axes = { x, y, z };
            Matrix matrix = new Matrix();
            for (int row = 0; row < 3; row++)
            {
                matrix[row, 0] = axes[row].X;
                matrix[row, 1] = axes[row].Y;
                matrix[row, 2] = axes[row].Z;
            }
            matrix[3, 0] = coordinateSystem.Origin.X;
            matrix[3, 1] = coordinateSystem.Origin.Y;
            matrix[3, 2] = coordinateSystem.Origin.Z;
            return matrix;
        }

        /// <summary>Transforms coordinates local to the first system into coordinates local to the second.</summary>
        public static Matrix ByCoordinateSystems(CoordinateSystem from, CoordinateSystem to)
        {
            return FromCoordinateSystem(from) * ToCoordinateSystem(to);
        }

        /// <summary>Rotation by an angle in radians about an axis through the origin (right-hand rule).</summary>
        public static Matrix Rotate(double angle, Vector axis)
        {
            Vector u = new Vector(axis);
            u.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1.0 - c;
            Matrix matrix = new Matrix();
            // Row i is the image of the i-th unit vector.
            matrix[0, 0] = t * u.X * u.X + c; matrix[0, 1] = t * u.X * u.Y + s * u.Z; matrix[0, 2] = t * u.X * u.Z - s * u.Y;
            matrix[1, 0] = t * u.X * u.Y - s * u.Z; matrix[1, 1] = t * u.Y * u.Y + c; matrix[1, 2] = t * u.Y * u.Z + s * u.X;
            matrix[2, 0] = t * u.X * u.Z + s * u.Y; matrix[2, 1] = t * u.Y * u.Z - s * u.X; matrix[2, 2] = t * u.Z * u.Z + c;
            return matrix;
        }

        internal static void Axes(CoordinateSystem coordinateSystem, out Vector x, out Vector y, out Vector z)
        {
            x = new Vector(coordinateSystem.AxisX);
            x.Normalize();
            z = Vector.Cross(x, coordinateSystem.AxisY);
            z.Normalize();
            y = Vector.Cross(z, x);
        }
    }
}
