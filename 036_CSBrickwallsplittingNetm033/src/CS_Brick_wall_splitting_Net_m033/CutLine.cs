using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// A line along which the wall is cut: the points of a cutting part's line in the wall plane
    /// and the bounding box of that part (Shape). Its Density is the part's width across the line.
    /// </summary>
    public class CutLine
    {
        private List<Point> cutLinePoints;
        private AABB shape;

        public List<Point> CutLinePoints { get { return cutLinePoints; } }
        public AABB Shape { get { return shape; } }

        public Point StartPoint { get { return cutLinePoints.Count > 0 ? cutLinePoints[0] : null; } }
        public Point EndPoint { get { return cutLinePoints.Count > 0 ? cutLinePoints[cutLinePoints.Count - 1] : null; } }

        /// <summary>
        /// The width of Shape across the line from StartPoint to EndPoint, in the XY plane: for a
        /// vertical line the box's width in X, for a horizontal line its height in Y. 0 for a line
        /// without length.
        /// </summary>
        public double Density
        {
            get
            {
                Vector direction = GetDirection();
                if (shape == null || direction == null)
                {
                    return 0.0;
                }
                return Math.Abs(direction.Y) * (shape.MaxPoint.X - shape.MinPoint.X) + Math.Abs(direction.X) * (shape.MaxPoint.Y - shape.MinPoint.Y);
            }
        }

        public CutLine(AABB shape)
        {
            this.shape = shape;
            cutLinePoints = new List<Point>();
        }

        /// <summary>
        /// A straight cut from start to end (left out when not given); centerPoint is the first
        /// point of the cutting part's centre line.
        /// </summary>
        public CutLine(AABB shape, Point start, Point end, Point centerPoint) : this(shape)
        {
            AddCutPoint(start);
            AddCutPoint(end);
        }

        public void AddCutPoint(Point point)
        {
            if (point != null)
            {
                cutLinePoints.Add(new Point(point));
            }
        }

        /// <summary>
        /// True with two or more points and a start apart from the end.
        /// </summary>
        public bool IsValid()
        {
            return cutLinePoints.Count >= 2 && GetDirection() != null;
        }

        public bool IsVertical()
        {
            Vector direction = GetDirection();
            return direction != null && Tools.IsVectorVertical(direction);
        }

        public bool IsHorizontal()
        {
            Vector direction = GetDirection();
            return direction != null && Tools.IsVectorHorizontal(direction);
        }

        /// <summary>
        /// Sets Z of every point to 0.
        /// </summary>
        public void Trim()
        {
            for (int i = 0; i < cutLinePoints.Count; i++)
            {
                cutLinePoints[i] = Tools.Trim(cutLinePoints[i]);
            }
        }

        /// <summary>
        /// The segments between consecutive points.
        /// </summary>
        public List<LineSegment> GetLineSegments()
        {
            List<LineSegment> segments = new List<LineSegment>();
            for (int i = 0; i < cutLinePoints.Count - 1; i++)
            {
                segments.Add(new LineSegment(cutLinePoints[i], cutLinePoints[i + 1]));
            }
            return segments;
        }

        /// <summary>
        /// A copy whose first and last points are moved out by margin along the line.
        /// </summary>
        public CutLine GetExtendedMarginsCutLine(double margin)
        {
            CutLine extended = new CutLine(shape);
            foreach (Point p in cutLinePoints)
            {
                extended.AddCutPoint(p);
            }

            Vector direction = GetDirection();
            if (direction != null)
            {
                Vector move = direction * margin;
                extended.cutLinePoints[0] = extended.cutLinePoints[0] - move;
                extended.cutLinePoints[extended.cutLinePoints.Count - 1] = extended.cutLinePoints[extended.cutLinePoints.Count - 1] + move;
            }
            return extended;
        }

        /// <summary>
        /// The strip of the given width about the line from StartPoint to EndPoint, as a polygon in
        /// the XY plane; null for a line without length.
        /// </summary>
        public Tekla.Structures.Model.Polygon GetCutDensityPolygonByValue(double width)
        {
            Vector direction = GetDirection();
            if (direction == null)
            {
                return null;
            }

            Vector side = new Vector(-direction.Y, direction.X, 0) * (width / 2.0);
            Tekla.Structures.Model.Polygon polygon = new Tekla.Structures.Model.Polygon();
            polygon.Points.Add(new Point(StartPoint.X - side.X, StartPoint.Y - side.Y, 0));
            polygon.Points.Add(new Point(EndPoint.X - side.X, EndPoint.Y - side.Y, 0));
            polygon.Points.Add(new Point(EndPoint.X + side.X, EndPoint.Y + side.Y, 0));
            polygon.Points.Add(new Point(StartPoint.X + side.X, StartPoint.Y + side.Y, 0));
            return polygon;
        }

        /// <summary>
        /// Draws the cut in the model (debug drawing, as the Tools drawing helpers: nothing).
        /// </summary>
        public void DrawCut(string name)
        {
        }

        /// <summary>
        /// The unit direction from StartPoint to EndPoint in the XY plane, or null without length.
        /// </summary>
        private Vector GetDirection()
        {
            if (cutLinePoints.Count < 2)
            {
                return null;
            }
            Vector direction = new Vector(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, 0);
            if (pelnovel.Compare.EQ(direction.GetLength(), 0.0))
            {
                return null;
            }
            return direction.GetNormal();
        }
    }
}
