/*
 * Adds the exits at the two ends of a pipe run inside floor slabs. AddStartExits and AddEndExits
 * read the plugin settings for their end. Type 0 builds a profile string and hands it to
 * CutSlabsAtExit, which cuts the first slab found under the exit point. Types 1 to 4 pass an up or
 * down direction and a point or arc bend to ProcessPipeCut. GetPipeEndPoint and CutSlabsAtExit
 * wrap their geometry work in _setPlane.Begin/End pairs, so each Begin needs a matching End.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Array = System.Array;
using Math = System.Math;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        /// <summary>
        /// Returns the far end of the run in endPoint, taken from the last pipe's coordinate
        /// system. The beam is read again after _setPlane.Begin, so origin and axisPoint come from
        /// that second read. Needs a non-empty pipes list.
        /// </summary>
        void GetPipeEndPoint(ref Point endPoint, List<Pipes> pipes)
        {
            var lastPipe = pipes[pipes.Count - 1];
            var pipeBeam = lastPipe.pipe;
            pipeBeam.Select();
            var coordinateSystem = pipeBeam.GetCoordinateSystem();
            Point origin = new Point(), axisPoint = new Point();
            _setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
            pipeBeam.Select();
            coordinateSystem = pipeBeam.GetCoordinateSystem();
            origin = coordinateSystem.Origin;
            // Only the X component of AxisX is added to the origin, so the point stays at the
            // origin's Y and Z. For example, origin (0,0,0) and AxisX (4000,300,0) give
            // (4000,0,0).
            axisPoint = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
            _setPlane.AddPoints(new Point[] { origin });
            _setPlane.AddPoints(new Point[] { axisPoint });
            _setPlane.End();
            pipeBeam.Select();
            // A reversed last pipe runs backwards, so its origin is the far end. Otherwise the
            // offset point is.
            if (!lastPipe.reverse)
            {
                endPoint = new Point(axisPoint);
                return;
            }
            endPoint = new Point(origin);
        }
        void AddEndExits(ref List<Pipes> pipes, Point basePoint, double distance, ref ArrayList objects)
        {
            // Only values 0 to 4 do anything here; any other value falls through the switch with
            // no exit.
            int exitType = pluginData.endCBup;
            double exitLength = pluginData.e_end;
            var lastPipe = pipes[pipes.Count - 1];

            // The end exit uses rValueEnd, while the start exit uses rValue.
            double radius = pluginData.rValueEnd;
            var bend = ConnectionKind.j_POINT;
            ConnectionKind direction;
            var lastCuttedPipe = lastPipe.cuttedPipes[lastPipe.cuttedPipes.Count - 1];

            switch (exitType)
            {
                // Type 0 makes no pipe bend; it only cuts an opening in a slab.
                case 0:
                    double cutTop = pluginData.eCBdownTop;
                    double cutMiddle = pluginData.eCBdownMid;
                    double cutBottom = pluginData.eCBdownDown;
                    double cutShape = pluginData.endCBdown;
                    string profile = "";
                    // Shape 1 and shape 2 pick different profile prefixes; any other shape leaves
                    // the prefix empty.
                    if (cutShape == 1) { profile = StringResolver.LookupString(4681); }
                    else if (cutShape == 2) { profile = StringResolver.LookupString(7623); }
                    // The (int) casts truncate, so a top value of 150.7 is written as 150. The
                    // profile text is the prefix, then the top value twice, then the bottom value
                    // twice, with looked-up separators between them.
                    profile = profile + ((int)cutTop).ToString() + StringResolver.LookupString(4676) + ((int)cutTop).ToString()
                        + StringResolver.LookupString(4573) + ((int)cutBottom).ToString() + StringResolver.LookupString(4676) + ((int)cutBottom).ToString();
                    // A profile is built for every shape, but the cut is made only for shapes 1
                    // and 2.
                    if (cutShape == 1 || cutShape == 2) { CutSlabsAtExit(profile, cutMiddle, basePoint, lastPipe, ConnectionKind.j_END, distance); }
                    return;

                // Types 1 and 2 go up or down with a point bend (j_POINT); types 3 and 4 use an
                // arc bend (j_ARC). All four pass j_END so ProcessPipeCut works on the last pipe.
                case 1:
                    direction = ConnectionKind.j_UP;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, lastPipe, direction, radius, bend, ConnectionKind.j_END, distance, ref objects);
                    return;

                case 2:
                    direction = ConnectionKind.j_DOWN;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, lastPipe, direction, radius, bend, ConnectionKind.j_END, distance, ref objects);
                    return;

                case 3:
                    direction = ConnectionKind.j_UP;
                    bend = ConnectionKind.j_ARC;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, lastPipe, direction, radius, bend, ConnectionKind.j_END, distance, ref objects);
                    return;

                case 4:
                    direction = ConnectionKind.j_DOWN;
                    bend = ConnectionKind.j_ARC;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, lastPipe, direction, radius, bend, ConnectionKind.j_END, distance, ref objects);
                    break;
            }
        }
        /// <summary>
        /// Mirrors AddEndExits for the first pipe. It reads the start settings (startCBup, e_start,
        /// rValue, the sCBdown values) and passes j_START.
        /// </summary>
        void AddStartExits(ref List<Pipes> pipes, Point basePoint, double distance, ref ArrayList objects)
        {
            int exitType = pluginData.startCBup;
            double exitLength = pluginData.e_start;
            var firstPipe = pipes[0];

            double radius = pluginData.rValue;
            var bend = ConnectionKind.j_POINT;
            ConnectionKind direction;
            var firstCuttedPipe = firstPipe.cuttedPipes[0];

            switch (exitType)
            {
                case 0:
                    double cutTop = pluginData.sCBdownTop;
                    double cutMiddle = pluginData.sCBdownMid;
                    double cutBottom = pluginData.sCBdownDown;
                    double cutShape = pluginData.startCBdown;
                    string profile = "";
                    if (cutShape == 1) { profile = StringResolver.LookupString(4681); }
                    else if (cutShape == 2) { profile = StringResolver.LookupString(4674); }
                    profile = profile + ((int)cutTop).ToString() + StringResolver.LookupString(4676) + ((int)cutTop).ToString()
                        + StringResolver.LookupString(4573) + ((int)cutBottom).ToString() + StringResolver.LookupString(4676) + ((int)cutBottom).ToString();
                    if (cutShape == 1 || cutShape == 2) { CutSlabsAtExit(profile, cutMiddle, basePoint, firstPipe, ConnectionKind.j_START, distance); }
                    return;

                case 1:
                    direction = ConnectionKind.j_UP;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, firstPipe, direction, radius, bend, ConnectionKind.j_START, distance, ref objects);
                    return;

                case 2:
                    direction = ConnectionKind.j_DOWN;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, firstPipe, direction, radius, bend, ConnectionKind.j_START, distance, ref objects);
                    return;

                case 3:
                    direction = ConnectionKind.j_UP;
                    bend = ConnectionKind.j_ARC;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, firstPipe, direction, radius, bend, ConnectionKind.j_START, distance, ref objects);
                    return;

                case 4:
                    direction = ConnectionKind.j_DOWN;
                    bend = ConnectionKind.j_ARC;
                    ProcessPipeCut(ref pipes, basePoint, exitLength, firstPipe, direction, radius, bend, ConnectionKind.j_START, distance, ref objects);
                    break;
            }
        }
        /// <summary>
        /// Cuts the profile into the first slab in pipe.slabs whose solid the vertical line through
        /// the exit point crosses twice. basePoint is always recomputed here, so the value passed
        /// in is not used. pipe.slabs must hold at least one slab.
        /// </summary>
        void CutSlabsAtExit(string profile, double cutLength, Point basePoint, Pipes pipe, ConnectionKind side, double distance)
        {
            var lowerPoint = new Point();
            var upperPoint = new Point();
            var pipeBeam = new Beam();
            // At the start the exit is the first cut piece's StartPoint, or its EndPoint when the
            // pipe is reversed. At the end it is the last piece's EndPoint, or its StartPoint when
            // reversed.
            if (side == ConnectionKind.j_START)
            {
                pipeBeam = pipe.cuttedPipes[0] as Beam;
                pipeBeam.Select();
                if (pipe.reverse)
                {
                    basePoint = pipeBeam.EndPoint;
                }
                else
                {
                    basePoint = pipeBeam.StartPoint;
                }
            }
            else if (side == ConnectionKind.j_END)
            {
                pipeBeam = pipe.cuttedPipes[pipe.cuttedPipes.Count - 1] as Beam;
                pipeBeam.Select();
                if (pipe.reverse)
                {
                    basePoint = pipeBeam.StartPoint;
                }
                else
                {
                    basePoint = pipeBeam.EndPoint;
                }
            }

            // The plane begins at the exit point with the pipe direction as its first axis. The
            // second vector swaps and negates X and Y, so a direction of (1000,0,0) gives
            // (0,1000,0).
            Vector pipeDirection = new Vector(pipeBeam.EndPoint - pipeBeam.StartPoint);
            _setPlane.Begin(basePoint, pipeDirection, new Vector(-pipeDirection.Y, pipeDirection.X, pipeDirection.Z));
            // From here the cut beam is built from (0,0,0) along X.
            basePoint = new Point();
            pipeBeam.Select();
            if (side == ConnectionKind.j_START)
            {
                if (pipe.reverse)
                {
                    // The probe line runs from 3000 below to 3000 above the exit point, so it can
                    // cross a slab lying within that height.
                    lowerPoint = new Point(pipeBeam.EndPoint.X, pipeBeam.EndPoint.Y, pipeBeam.EndPoint.Z - 3000);
                    upperPoint = new Point(pipeBeam.EndPoint.X, pipeBeam.EndPoint.Y, pipeBeam.EndPoint.Z + 3000);
                }
                else
                {
                    lowerPoint = new Point(pipeBeam.StartPoint.X, pipeBeam.StartPoint.Y, pipeBeam.EndPoint.Z - 3000);
                    upperPoint = new Point(pipeBeam.StartPoint.X, pipeBeam.StartPoint.Y, pipeBeam.EndPoint.Z + 3000);
                }
            }
            else if (side == ConnectionKind.j_END)
            {
                if (pipe.reverse)
                {
                    lowerPoint = new Point(pipeBeam.StartPoint.X, pipeBeam.StartPoint.Y, pipeBeam.EndPoint.Z - 3000);
                    upperPoint = new Point(pipeBeam.StartPoint.X, pipeBeam.StartPoint.Y, pipeBeam.EndPoint.Z + 3000);
                    // Both end cases negate the length. Traced with cutMiddle 200: start gives X =
                    // +200, reversed start gives -200, end gives -200, and reversed end gives 0 -
                    // (-200) = +200.
                    cutLength = -1 * cutLength;
                }
                else
                {
                    lowerPoint = new Point(pipeBeam.EndPoint.X, pipeBeam.EndPoint.Y, pipeBeam.EndPoint.Z - 3000);
                    upperPoint = new Point(pipeBeam.EndPoint.X, pipeBeam.EndPoint.Y, pipeBeam.EndPoint.Z + 3000);
                    cutLength = -1 * cutLength;
                }
            }

            Part slab;
            ArrayList intersections = new ArrayList();
            slab = pipe.slabs[0] as Part;
            slab.Select();
            Solid slabSolid;
            for (int slabIndex = 0; slabIndex < pipe.slabs.Count; slabIndex++)
            {
                slab = pipe.slabs[slabIndex] as Part;
                slab.Select();
                slabSolid = slab.GetSolid();
                intersections = slabSolid.Intersect(lowerPoint, upperPoint);
                // Exactly two intersections mean the line passes through the slab's solid. Other
                // counts skip that slab.
                if (intersections.Count == 2)
                {
                    Beam cutBeam = new Beam();
                    if (pipe.reverse)
                    {
                        cutBeam.StartPoint = basePoint;
                        cutBeam.EndPoint = new Point(basePoint.X - cutLength, basePoint.Y, basePoint.Z);
                    }
                    else
                    {
                        cutBeam.StartPoint = basePoint;
                        cutBeam.EndPoint = new Point(basePoint.X + cutLength, basePoint.Y, basePoint.Z);
                    }

                    cutBeam.Profile.ProfileString = profile;
                    cutBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
                    cutBeam.Position.Depth = Position.DepthEnum.MIDDLE;
                    // The break stops the loop, so at most one slab is cut per exit.
                    pelnovel.Model.PartCut(slab, cutBeam);
                    break;
                }
            }

            // Ends the plane begun before the slab loop. This must run even when no slab matched.
            _setPlane.End();

            _setPlane.RemoveModelObjects(new ModelObject[] { pipeBeam });
        }
    }
}
