/*
 * Reads and moves the reference points of a Tekla drawing mark according to its placing type:
 * leader line, along line, base line or point placing. The static helpers work on a mark passed
 * in, while the MarkStartPoint and MarkEndPoint properties work on the public mark field. Each
 * method wraps its work in a while loop that breaks on its first pass, so the loop only serves as
 * a null check on the mark. For placings outside the handled types, the property getters and
 * GetMarkStartPoint return null and the setters change nothing.
 */
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace DrawTools.Core
{
    /// <summary>
    /// Extends DrawingPart with a mark, a model object and a point list; only mark is read or
    /// written by the members below.
    /// </summary>
    public class MarkDrawingPart : DrawingPart
    {
        /// <summary>
        /// Returns the points defined by the mark's placing, followed by its insertion point. A
        /// leader line gives [start, insertion], an along-line or base-line placing gives [start,
        /// end, insertion], and any other placing gives [insertion]. A null mark gives an empty
        /// list.
        /// </summary>
        public static List<Point> GetMarkReferencePoints(Tekla.Structures.Drawing.Mark mark)
        {
            List<Point> points = new List<Point>();

            // The break at the end means this body runs once at most, so the loop acts as a null
            // guard and does not iterate.
            while (mark != null)
            {
                if (mark.Placing is Tekla.Structures.Drawing.LeaderLinePlacing)
                {
                    Tekla.Structures.Drawing.LeaderLinePlacing p = mark.Placing as Tekla.Structures.Drawing.LeaderLinePlacing;
                    if (p != null)
                    {
                        points.Add(p.StartPoint);
                    }
                }
                else if (mark.Placing is Tekla.Structures.Drawing.AlongLinePlacing)
                {
                    Tekla.Structures.Drawing.AlongLinePlacing p = mark.Placing as Tekla.Structures.Drawing.AlongLinePlacing;
                    if (p != null)
                    {
                        points.Add(p.StartPoint);
                        points.Add(p.EndPoint);
                    }
                }
                else if (mark.Placing is Tekla.Structures.Drawing.BaseLinePlacing)
                {
                    Tekla.Structures.Drawing.BaseLinePlacing p = mark.Placing as Tekla.Structures.Drawing.BaseLinePlacing;
                    if (p != null)
                    {
                        points.Add(p.StartPoint);
                        points.Add(p.EndPoint);
                    }
                }

                // The insertion point is added for every placing type, always as the last item.
                points.Add(mark.InsertionPoint);
                break;
            }
            return points;
        }

        /// <summary>
        /// The start point of mark is the placing's StartPoint for leader-line, along-line and
        /// base-line placing, and the insertion point for point placing. It is null for any other
        /// placing or when mark is null.
        /// </summary>
        public Point MarkStartPoint
        {
            get
            {
                Point startPoint = null;

                while (mark != null)
                {
                    if (mark.Placing is Tekla.Structures.Drawing.LeaderLinePlacing)
                    {
                        Tekla.Structures.Drawing.LeaderLinePlacing p = mark.Placing as Tekla.Structures.Drawing.LeaderLinePlacing;
                        if (p != null)
                        {
                            startPoint = p.StartPoint;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.AlongLinePlacing)
                    {
                        Tekla.Structures.Drawing.AlongLinePlacing p = mark.Placing as Tekla.Structures.Drawing.AlongLinePlacing;
                        if (p != null)
                        {
                            startPoint = p.StartPoint;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.BaseLinePlacing)
                    {
                        Tekla.Structures.Drawing.BaseLinePlacing p = mark.Placing as Tekla.Structures.Drawing.BaseLinePlacing;
                        if (p != null)
                        {
                            startPoint = p.StartPoint;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.PointPlacing)
                    {
                        Tekla.Structures.Drawing.PointPlacing p = mark.Placing as Tekla.Structures.Drawing.PointPlacing;
                        if (p != null)
                        {
                            startPoint = mark.InsertionPoint;
                        }
                    }
                    break;
                }
                return startPoint;
            }
            // Moves the start of an along-line or base-line placing, or the insertion point for
            // point placing; leader-line and other placings are left unchanged. Only the placing
            // object or mark.InsertionPoint is assigned; this setter neither reassigns
            // mark.Placing nor calls Modify.
            set
            {
                while (mark != null)
                {
                    if (mark.Placing is Tekla.Structures.Drawing.LeaderLinePlacing)
                    {
                        // The leader-line start is not moved; the setter only leaves the loop.
                        break;
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.AlongLinePlacing)
                    {
                        Tekla.Structures.Drawing.AlongLinePlacing p = mark.Placing as Tekla.Structures.Drawing.AlongLinePlacing;
                        if (p != null)
                        {
                            p.StartPoint = value;
                            break;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.BaseLinePlacing)
                    {
                        Tekla.Structures.Drawing.BaseLinePlacing p = mark.Placing as Tekla.Structures.Drawing.BaseLinePlacing;
                        if (p != null)
                        {
                            p.StartPoint = value;
                            break;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.PointPlacing)
                    {
                        Tekla.Structures.Drawing.PointPlacing p = mark.Placing as Tekla.Structures.Drawing.PointPlacing;
                        if (p != null)
                        {
                            mark.InsertionPoint = value;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The end point of mark is the placing's EndPoint for along-line and base-line placing,
        /// and the insertion point for point placing. A leader-line placing gives null here, as do
        /// other placings and a null mark.
        /// </summary>
        public Point MarkEndPoint
        {
            get
            {
                Point startPoint = null;

                while (mark != null)
                {
                    if (mark.Placing is Tekla.Structures.Drawing.LeaderLinePlacing)
                    {
                        break;
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.AlongLinePlacing)
                    {
                        Tekla.Structures.Drawing.AlongLinePlacing p = mark.Placing as Tekla.Structures.Drawing.AlongLinePlacing;
                        if (p != null)
                        {
                            startPoint = p.EndPoint;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.BaseLinePlacing)
                    {
                        Tekla.Structures.Drawing.BaseLinePlacing p = mark.Placing as Tekla.Structures.Drawing.BaseLinePlacing;
                        if (p != null)
                        {
                            startPoint = p.EndPoint;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.PointPlacing)
                    {
                        Tekla.Structures.Drawing.PointPlacing p = mark.Placing as Tekla.Structures.Drawing.PointPlacing;
                        if (p != null)
                        {
                            startPoint = mark.InsertionPoint;
                        }
                    }
                    break;
                }
                return startPoint;
            }
            // Moves the end of an along-line or base-line placing. For point placing it moves the
            // insertion point, the same value the MarkStartPoint setter moves, so setting both
            // keeps whichever was set last. Leader-line and other placings are not touched.
            set
            {
                while (mark != null)
                {
                    if (mark.Placing is Tekla.Structures.Drawing.LeaderLinePlacing)
                    {
                        break;
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.AlongLinePlacing)
                    {
                        Tekla.Structures.Drawing.AlongLinePlacing p = mark.Placing as Tekla.Structures.Drawing.AlongLinePlacing;
                        if (p != null)
                        {
                            p.EndPoint = value;
                            break;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.BaseLinePlacing)
                    {
                        Tekla.Structures.Drawing.BaseLinePlacing p = mark.Placing as Tekla.Structures.Drawing.BaseLinePlacing;
                        if (p != null)
                        {
                            p.EndPoint = value;
                            break;
                        }
                    }
                    else if (mark.Placing is Tekla.Structures.Drawing.PointPlacing)
                    {
                        Tekla.Structures.Drawing.PointPlacing p = mark.Placing as Tekla.Structures.Drawing.PointPlacing;
                        if (p != null)
                        {
                            mark.InsertionPoint = value;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Static form of the MarkStartPoint getter for any mark, with the same placing rules and a
        /// null result for a null mark or an unhandled placing.
        /// </summary>
        public static Point GetMarkStartPoint(Tekla.Structures.Drawing.Mark mark)
        {
            Point startPoint = null;

            while (mark != null)
            {
                if (mark.Placing is Tekla.Structures.Drawing.LeaderLinePlacing)
                {
                    Tekla.Structures.Drawing.LeaderLinePlacing p = mark.Placing as Tekla.Structures.Drawing.LeaderLinePlacing;
                    if (p != null)
                    {
                        startPoint = p.StartPoint;
                    }
                }
                else if (mark.Placing is Tekla.Structures.Drawing.AlongLinePlacing)
                {
                    Tekla.Structures.Drawing.AlongLinePlacing p = mark.Placing as Tekla.Structures.Drawing.AlongLinePlacing;
                    if (p != null)
                    {
                        startPoint = p.StartPoint;
                    }
                }
                else if (mark.Placing is Tekla.Structures.Drawing.BaseLinePlacing)
                {
                    Tekla.Structures.Drawing.BaseLinePlacing p = mark.Placing as Tekla.Structures.Drawing.BaseLinePlacing;
                    if (p != null)
                    {
                        startPoint = p.StartPoint;
                    }
                }
                else if (mark.Placing is Tekla.Structures.Drawing.PointPlacing)
                {
                    Tekla.Structures.Drawing.PointPlacing p = mark.Placing as Tekla.Structures.Drawing.PointPlacing;
                    if (p != null)
                    {
                        startPoint = mark.InsertionPoint;
                    }
                }
                break;
            }

            return startPoint;
        }

        /// <summary>
        /// The mark read and written by MarkStartPoint and MarkEndPoint; while it is null, those
        /// getters return null and their setters do nothing.
        /// </summary>
        public Mark mark;
        public ModelObject drawingObject;

        public List<Point> pointList = new List<Point>();
    }
}
