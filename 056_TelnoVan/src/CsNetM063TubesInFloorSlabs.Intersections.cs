using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        /// <summary>
        /// Every part of the model is a slab candidate; the filters and RemoveMatchingParts narrow
        /// the list afterwards.
        /// </summary>
        private void CollectSlabCandidates(ref ArrayList slabCandidates)
        {
            ModelObjectEnumerator parts = model.GetModelObjectSelector().GetAllObjectsWithType(new System.Type[] { typeof(Part) });
            while (parts.MoveNext())
            {
                slabCandidates.Add(parts.Current);
            }
        }

        /// <summary>
        /// Drops from slabs every part that is one of the given parts (same identifier), so the
        /// tubes never count as slabs.
        /// </summary>
        private void RemoveMatchingParts(ArrayList parts, ref ArrayList slabs)
        {
            ArrayList keptSlabs = new ArrayList();
            foreach (Part slab in slabs)
            {
                bool matching = false;
                foreach (Part part in parts)
                {
                    if (part.Identifier.ID == slab.Identifier.ID)
                    {
                        matching = true;
                        break;
                    }
                }
                if (!matching)
                {
                    keptSlabs.Add(slab);
                }
            }
            slabs = keptSlabs;
        }

        /// <summary>
        /// Lengthens the segment by the given length at both ends, along its own direction.
        /// </summary>
        private void ExtendSegment(ref Point startPoint, ref Point endPoint, double length)
        {
            Vector direction = new Vector(endPoint - startPoint);
            direction.Normalize(length);
            startPoint = new Point(startPoint.X - direction.X, startPoint.Y - direction.Y, startPoint.Z - direction.Z);
            endPoint = new Point(endPoint.X + direction.X, endPoint.Y + direction.Y, endPoint.Z + direction.Z);
        }

        /// <summary>
        /// Records, for each cut piece of each pipe in run order, the slab it lies in and the
        /// points where it meets that slab's faces (in run order), as one cut-out box. A piece
        /// that meets no face of its slab gets no box.
        /// </summary>
        private void CollectIntersections(ref List<Pipes> pipes)
        {
            foreach (Pipes pipe in pipes)
            {
                foreach (Beam cuttedPipe in pipe.cuttedPipes)
                {
                    cuttedPipe.Select();
                    Point first = pipe.reverse ? cuttedPipe.EndPoint : cuttedPipe.StartPoint;
                    Point last = pipe.reverse ? cuttedPipe.StartPoint : cuttedPipe.EndPoint;
                    Point middle = new Point((first.X + last.X) / 2.0, (first.Y + last.Y) / 2.0, (first.Z + last.Z) / 2.0);
                    foreach (Part slab in pipe.slabs)
                    {
                        Solid solid = slab.GetSolid();
                        // The piece lies in the slab when a ray down from its middle crosses the
                        // slab's faces an odd number of times.
                        ArrayList below = solid.Intersect(new LineSegment(middle, new Point(middle.X, middle.Y, solid.MinimumPoint.Z - 10.0)));
                        if (below.Count % 2 == 0)
                        {
                            continue;
                        }
                        ArrayList collisions = solid.Intersect(new LineSegment(first, last));
                        RemoveDuplicatePoints(ref collisions);
                        if (collisions.Count != 0)
                        {
                            Pipes.Intersection intersection = new Pipes.Intersection();
                            intersection.cuttedPipe = cuttedPipe;
                            intersection.slab = slab;
                            intersection.collision.AddRange(collisions);
                            pipe.cutOutBox.Add(intersection);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Joins two pipes at a bend: the end of the first and the start of the second are set on
        /// the point where their axes meet, moved by the distance past it (Extended) or short of
        /// it (Shortened) along each pipe. An unset distance puts both ends on the point.
        /// </summary>
        private void ConnectCuttedPipes(LevelChange masterLevelChange, LevelChange slaveLevelChange, ConnectionKind kind, double distance, ref Connections allConnections)
        {
            Part masterPart = masterLevelChange.cuttedPipe;
            Part slavePart = slaveLevelChange.cuttedPipe;
            masterPart.Select();
            slavePart.Select();

            Point masterStart = new Point();
            Point masterEnd = new Point();
            Point slaveStart = new Point();
            Point slaveEnd = new Point();
            GetBeamEndPoints(masterPart, ref masterStart, ref masterEnd, masterLevelChange.reverse);
            GetBeamEndPoints(slavePart, ref slaveStart, ref slaveEnd, slaveLevelChange.reverse);

            LineSegment closest = Intersection.LineToLine(new Line(masterStart, masterEnd), new Line(slaveStart, slaveEnd));
            if (closest == null)
            {
                return;
            }
            pelnovel.Input.Def(ref distance, 0.0);
            if (kind == ConnectionKind.Shortened)
            {
                distance = -distance;
            }
            Point masterTarget = new Point(closest.Point1);
            Point slaveTarget = new Point(closest.Point2);
            OffsetPartEndpoints(ref masterPart, ref masterStart, ref masterEnd, ref masterTarget, distance);
            OffsetPartEndpoints(ref slavePart, ref slaveEnd, ref slaveStart, ref slaveTarget, distance);

            allConnections.partsForConnection.Add(masterPart);
            allConnections.partsForConnection.Add(slavePart);
        }
    }
}
