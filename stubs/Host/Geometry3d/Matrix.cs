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

        public static Point operator *(Matrix matrix, Point point)
        {
            return matrix.Transform(point);
        }
    }
}
