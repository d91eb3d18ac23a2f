// Part of the stand-in for the CAD host's API: a 4x3 transformation matrix (rotation rows 0-2, translation row 3).
namespace Tekla.Structures.Geometry3d
{
    public class Matrix
    {
        private readonly double[,] values = new double[4, 3];

        public Matrix()
        {
            values[0, 0] = values[1, 1] = values[2, 2] = 1.0;
        }

        public double this[int row, int column]
        {
            get { return values[row, column]; }
            set { values[row, column] = value; }
        }

        public Point Transform(Point point)
        {
            return new Point(
                point.X * values[0, 0] + point.Y * values[1, 0] + point.Z * values[2, 0] + values[3, 0],
                point.X * values[0, 1] + point.Y * values[1, 1] + point.Z * values[2, 1] + values[3, 1],
                point.X * values[0, 2] + point.Y * values[1, 2] + point.Z * values[2, 2] + values[3, 2]);
        }

        public Matrix GetTranspose()
        {
            // The transposed rotation part; for a pure rotation that is its inverse. No translation.
            Matrix result = new Matrix();
            for (int row = 0; row < 3; row++)
                for (int column = 0; column < 3; column++)
                    result[row, column] = values[column, row];
            return result;
        }

        /// <summary>The matrix that transforms first by <paramref name="first"/> and then by <paramref name="second"/>.</summary>
        public static Matrix operator *(Matrix first, Matrix second)
        {
            Matrix result = new Matrix();
            for (int row = 0; row < 4; row++)
                for (int column = 0; column < 3; column++)
                {
                    double sum = row == 3 ? second[3, column] : 0.0;
                    for (int k = 0; k < 3; k++) sum += first[row, k] * second[k, column];
                    result[row, column] = sum;
                }
            return result;
        }

        public static Point operator *(Matrix matrix, Point point)
        {
            return matrix.Transform(point);
        }
    }
}
