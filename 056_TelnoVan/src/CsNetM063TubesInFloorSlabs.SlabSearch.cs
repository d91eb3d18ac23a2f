/*
 * Finds the floor slabs that each pipe beam passes through and cuts an opening into one of them.
 * FindSlabsAlongPipes and CollectSlabsAtLevel fill each Pipes entry's slabs list. The first probes
 * vertically at the pipe's two ends and steps the ends inward when nothing is hit; the second
 * probes along the pipe at one height taken from a slab. CreateCutBeam then probes those slabs and
 * cuts the first one hit with a beam of the given profile. Both collectors switch to the global
 * work plane and restore the saved plane when they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using TSM = Tekla.Structures.Model;
using Point = Tekla.Structures.Geometry3d.Point;
using TS = Tekla.Structures.Geometry3d;
namespace TelnoVan
{
	public partial class CsNetM063TubesInFloorSlabs : PluginBase
	{
	/// <summary>
	/// The probe runs from startPoint's X and Y, at a height just outside the slab, to endPoint;
	/// slabs are tried in list order.
	/// </summary>
	private void CreateCutBeam (Pipes pipes, double size, double depth, double radius, string profile, TS.Point startPoint, TS.Point endPoint, ConnectionKind kind, TS.Point fallbackPoint)
	{
        TS.Point probeStart = new TS.Point();
        TS.Point probeEnd = endPoint;
        TSM.Part slabToCut;
        ArrayList intersections = new ArrayList();
        TSM.Solid solid;
        TS.Point hitPoint = new TS.Point();
        int found = 0;
        slabToCut = pipes.slabs[0] as TSM.Part;
        solid = slabToCut.GetSolid();
        for (int slabIndex = 0; slabIndex < pipes.slabs.Count; ++slabIndex)
        {
            slabToCut = pipes.slabs[slabIndex] as TSM.Part;
            solid = slabToCut.GetSolid();
            if (kind == ConnectionKind.up)
                probeStart = new TS.Point(startPoint.X, startPoint.Y, solid.MinimumPoint.Z - 5.0);
            else if (kind == ConnectionKind.down)
                probeStart = new TS.Point(startPoint.X, startPoint.Y, solid.MaximumPoint.Z + 5.0);
            intersections = solid.Intersect(probeStart, probeEnd);
            // The search stops at the first slab that is hit, so slabToCut is the slab that gets cut.
            if (intersections.Count != 0)
            {
                // Only the first intersection point is used as the cut position.
                hitPoint = intersections[0] as TS.Point;
                found = 1;
                break;
            }
        }
        TSM.Beam beam = new TSM.Beam();
        if (found == 0)
        {
            if (kind == ConnectionKind.down)
            {
                hitPoint.X = fallbackPoint.X;
                hitPoint.Y = fallbackPoint.Y;
                hitPoint.Z = solid.MaximumPoint.Z;
            }
            else if (kind == ConnectionKind.up)
            {
                hitPoint.X = fallbackPoint.X;
                hitPoint.Y = fallbackPoint.Y;
                hitPoint.Z = solid.MinimumPoint.Z;
            }
        }
        // When no slab was hit, the method returns without cutting anything.
        if (found != 1)
            return;
        // Negating depth makes the cut run upward for up. With a hit at Z 100 and depth 50, down
        // gives a beam from 101 to 50, and up gives a beam from 101 to 150.
        if (kind == ConnectionKind.up)
            depth = -1.0 * depth;
        beam.StartPoint = new TS.Point(hitPoint.X, hitPoint.Y, hitPoint.Z + 1.0);
        beam.EndPoint = new TS.Point(hitPoint.X, hitPoint.Y, hitPoint.Z - depth);
        beam.Profile.ProfileString = profile;
        beam.Position.Plane = Position.PlaneEnum.MIDDLE;
        beam.Position.Depth = Position.DepthEnum.MIDDLE;
        // slabToCut still holds the slab on which the search loop stopped.
        pelnovel.Model.PartCut(slabToCut, beam);
    }

	private void CollectSlabsAtLevel (ref List < Pipes > pipesList, ArrayList slabs)
	{
		// The current plane is saved and the global plane is set, so solids and probe points share
		// global coordinates. The saved plane is restored at the end.
		TSM.TransformationPlane currentPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		TSM.TransformationPlane globalPlane = new TSM.TransformationPlane();
		bool planeSet = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
		Pipes pipes = pipesList[0];
		TSM.Part firstSlab = pipes.slabs[0] as TSM.Part;
		firstSlab.Select();
		pelnovel.Input.Def(ref pluginData.positionNumber, 0.0);
		double level = pluginData.positionNumber;
		int planePosition = 0;
		TSM.Solid firstSlabSolid = firstSlab.GetSolid();
		TS.Point minPoint = firstSlabSolid.MinimumPoint;
		TS.Point maxPoint = firstSlabSolid.MaximumPoint;
		switch (planePosition)
		{
			// The level is measured from the mid-height of the first pipe's first slab. For
			// example, a slab spanning Z 0 to 200 with positionNumber 30 gives a level of 130.
			case 0:
				{
					double middle = (maxPoint.Z + minPoint.Z) / 2.0;
					level += middle;
					break;
				}
			case 1:
				{
					level = maxPoint.Z - level - 0.26;
					break;
				}
			case 2:
				{
					level = minPoint.Z + level + 0.26;
					break;
				}
		}
		for (int pipeIndex = 0; pipeIndex < pipesList.Count; ++pipeIndex)
		{
			Pipes currentPipes = pipesList[pipeIndex];
			TSM.Beam beam = currentPipes.pipe;
			beam.Select();
			TS.Point beamStart = beam.StartPoint;
			TS.Point beamEnd = beam.EndPoint;
			for (int slabIndex = 0; slabIndex < slabs.Count; ++slabIndex)
			{
				TSM.Part part = slabs[slabIndex] as TSM.Part;
				part.Select();
				TSM.Solid slabSolid = part.GetSolid();
				// The probe is a flat line at the chosen level under the pipe's full XY span. A
				// slab that is hit is added only if it is not already listed.
				ArrayList intersections = slabSolid.Intersect(new TS.Point(beamStart.X, beamStart.Y, level), new TS.Point(beamEnd.X, beamEnd.Y, level));
				if (intersections.Count != 0 && !currentPipes.slabs.Contains(part))
					currentPipes.slabs.Add(part);
			}
		}
		model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
	}

	private void FindSlabsAlongPipes (ref List < Pipes > pipesList, ArrayList slabs)
	{
		TSM.TransformationPlane currentPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		TSM.TransformationPlane globalPlane = new TSM.TransformationPlane();
		bool planeSet = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
		// topLevel and bottomLevel are absolute Z limits for the vertical probes at each pipe end.
		double topLevel = pluginData.topLevelLimit;
		double bottomLevel = pluginData.bottomLevelLimit;
		for (int pipeIndex = 0; pipeIndex < pipesList.Count; ++pipeIndex)
		{
			Pipes pipes = pipesList[pipeIndex];
			TSM.Beam beam = pipes.pipe;
			beam.Select();
			TS.Point beamStart = beam.StartPoint;
			TS.Point beamEnd = beam.EndPoint;
			int startFound = 0;
			int endFound = 0;
			// The step is one fifth of the pipe length, so a 1000-long pipe moves its ends 200 per
			// attempt.
			TS.Vector step = new TS.Vector(beamEnd - beamStart);
			double stepLength = Distance.PointToPoint(beamStart, beamEnd);
			stepLength /= 5.0;
			step.Normalize(stepLength);
			for (int slabIndex = 0; slabIndex < slabs.Count; ++slabIndex)
			{
				TSM.Part part = slabs[slabIndex] as TSM.Part;
				part.Select();
				TSM.Solid solid = part.GetSolid();
				ArrayList startIntersections = solid.Intersect(new TS.Point(beamStart.X, beamStart.Y, 0.0 + topLevel), new TS.Point(beamStart.X, beamStart.Y, 0.0 + bottomLevel));
				// A flag is set only when a new slab is added. If the hit slab is already listed,
				// that end stays unfound and keeps being searched.
				if (startIntersections.Count != 0 && !pipes.slabs.Contains(part))
				{
					pipes.slabs.Add(part);
					startFound = 1;
				}
				ArrayList endIntersections = solid.Intersect(new TS.Point(beamEnd.X, beamEnd.Y, 0.0 + topLevel), new TS.Point(beamEnd.X, beamEnd.Y, 0.0 + bottomLevel));
				if (endIntersections.Count != 0 && !pipes.slabs.Contains(part))
				{
					pipes.slabs.Add(part);
					endFound = 1;
				}
			}
			if (startFound == 1 && endFound == 1)
				continue;
			// Each unfound end moves one step toward the other end and is probed again. The loop
			// stops when both ends have found a slab, when the ends are within 1.0 of each other,
			// or after four attempts.
			int attempt = 0;
			while (true)
			{
				if (startFound != 1)
				{
					// Only the ends that have not yet found a slab are moved. An end that has
					// found one stays where it was hit.
					beamStart.X = beamStart.X + step.X;
					beamStart.Y = beamStart.Y + step.Y;
					beamStart.Z = beamStart.Z + step.Z;
				}
				if (endFound != 1)
				{
					beamEnd.X = beamEnd.X - step.X;
					beamEnd.Y = beamEnd.Y - step.Y;
					beamEnd.Z = beamEnd.Z - step.Z;
				}
				for (int slabIndex = 0; slabIndex < slabs.Count; ++slabIndex)
				{
					TSM.Part part = slabs[slabIndex] as TSM.Part;
					part.Select();
					TSM.Solid solid = part.GetSolid();
					ArrayList startIntersections = solid.Intersect(new TS.Point(beamStart.X, beamStart.Y, 0.0 + topLevel), new TS.Point(beamStart.X, beamStart.Y, 0.0 + bottomLevel));
					if (startIntersections.Count != 0 && !pipes.slabs.Contains(part))
					{
						pipes.slabs.Add(part);
						startFound = 1;
					}
					ArrayList endIntersections = solid.Intersect(new TS.Point(beamEnd.X, beamEnd.Y, 0.0 + topLevel), new TS.Point(beamEnd.X, beamEnd.Y, 0.0 + bottomLevel));
					if (endIntersections.Count != 0 && !pipes.slabs.Contains(part))
					{
						pipes.slabs.Add(part);
						endFound = 1;
					}
				}
				if (startFound == 1 && endFound == 1 || Distance.PointToPoint(beamStart, beamEnd) < 1.0)
					break;
				++attempt;
				if (attempt >= 4)
					break;
			}
		}
		model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
	}

	private void UpdatePipeThickness (ref List < Pipes > pipesList)
	{
		for (int index = 0; index < pipesList.Count; ++index)
		{
			Pipes pipes = pipesList[index];
			TSM.Beam beam = pipes.pipe;
			// Each entry's thickness is overwritten with the height of its own pipe beam.
			pipes.thickness = GetBeamHeight(beam);
		}
	}
	}
}
