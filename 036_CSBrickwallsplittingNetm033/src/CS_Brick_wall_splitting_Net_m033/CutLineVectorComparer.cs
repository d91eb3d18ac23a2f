using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// Orders cut lines by the position of their start point along a direction.
    /// </summary>
    public class CutLineVectorComparer : IComparer<CutLine>
    {
        private Vector direction;

        public CutLineVectorComparer(Vector direction)
        {
            this.direction = direction;
        }

        public int Compare(CutLine x, CutLine y)
        {
            double px = direction.Dot(new Vector(x.StartPoint));
            double py = direction.Dot(new Vector(y.StartPoint));
            return px.CompareTo(py);
        }
    }
}
