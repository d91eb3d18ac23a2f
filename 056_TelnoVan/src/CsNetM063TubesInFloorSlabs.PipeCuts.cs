/*
 * Replaces the outer straight piece at the start or end of a pipe split along a slab with a
 * three-point polybeam. The new piece keeps the old piece's line and adds a vertical leg at its
 * outer end, reaching the slab's top or bottom face plus an offset. The polybeam is swapped into
 * the pipe's list of cut pieces and into the matching LevelChange entry. BuildCutKey then builds a
 * string key from the start or end dimensions and passes it, with the vertical leg's two points,
 * to CreateCutBeam. All of this runs between the _setPlane Begin and End calls.
 */
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using TeklaPoint = Tekla.Structures.Geometry3d.Point;
using TeklaPolyBeam = Tekla.Structures.Model.PolyBeam;

namespace TelnoVan
{
	public partial class CsNetM063TubesInFloorSlabs : PluginBase
	{
	    /// <summary>
	    /// The pipeEnd value picks which piece is replaced, and pipeData.reverse says whether that
	    /// piece's StartPoint or EndPoint is the pipe's outer end. The level argument is replaced
	    /// by the Z of that outer point whenever pipeEnd is Start or End.
	    /// </summary>
	    private void ProcessPipeCut(ref List<Pipes> pipesList, TeklaPoint cutPoint, double levelOffset, Pipes pipeData, ConnectionKind levelSide, double chamferValue, ConnectionKind chamferKind, ConnectionKind pipeEnd, double level, ref ArrayList levelChanges)
	    {
	        pelnovel.Input.Def(ref pluginData.resultClass, EmptyPlaceholder);
	        string resultClass = pluginData.resultClass;

	        Beam pipe;
	        Part slab;
	        // Only the first slab in pipeData.slabs sets the face level.
	        pipe = pipeData.pipe; slab = pipeData.slabs[0] as Part; pipe.Select(); slab.Select();
	        _setPlane.AddModelObjects(new ModelObject[] { pipe });
	        _setPlane.AddModelObjects(new ModelObject[] { slab });
	        var direction = new Vector(pipe.EndPoint - pipe.StartPoint);
	        _setPlane.AddPoints(new TeklaPoint[] { cutPoint });
	        // The two vectors are the pipe direction flattened to plan and that direction turned
	        // 90 degrees. For example, a direction of (3,4,5) gives (3,4,0) and (-4,3,0).
	        _setPlane.Begin(pipe.GetCoordinateSystem().Origin, new Vector(direction.X, direction.Y, 0), new Vector(-direction.Y, direction.X, 0));
	        // When reverse is set, a piece runs backwards, so the outer end of the first piece is
	        // its EndPoint, and for the last piece it is its StartPoint.
	        if (pipeEnd == ConnectionKind.Start) { Beam firstPipe = pipeData.cuttedPipes[0] as Beam; firstPipe.Select(); if (pipeData.reverse) { level = firstPipe.EndPoint.Z; } else { level = firstPipe.StartPoint.Z; } }
	        else if (pipeEnd == ConnectionKind.End) { Beam lastPipe = pipeData.cuttedPipes[pipeData.cuttedPipes.Count - 1] as Beam; lastPipe.Select(); if (pipeData.reverse) { level = lastPipe.StartPoint.Z; } else { level = lastPipe.EndPoint.Z; } }
	        // The cut point is moved to the pipe's outer level before BuildCutKey receives it.
	        cutPoint.Z = level;
	        pipe.Select(); slab.Select();
	        // All cut pieces are read again from the model after the earlier work on pipe and
	        // slab.
	        for (int index = 0; index < pipeData.cuttedPipes.Count; ++index) { Part cutPipe = pipeData.cuttedPipes[index] as Part; cutPipe.Select(); }
	        Beam segment; segment = new Beam();
	        if (pipeEnd == ConnectionKind.Start) { segment = pipeData.cuttedPipes[0] as Beam; }
	        if (pipeEnd == ConnectionKind.End) { segment = pipeData.cuttedPipes[pipeData.cuttedPipes.Count - 1] as Beam; }
	        var startPoint = new TeklaPoint(segment.StartPoint);
	        var endPoint = new TeklaPoint(segment.EndPoint);
	        // The old piece is removed from the model. Its copied end points define the polybeam
	        // that takes its place.
	        segment.Delete();
	        Solid slabSolid = slab.GetSolid();
	        var slabLevelPoint = new TeklaPoint();
	        // Any other levelSide leaves a point at the origin, so the face level would be Z 0.
	        if (levelSide == ConnectionKind.Top) { slabLevelPoint = slabSolid.MaximumPoint; } else if (levelSide == ConnectionKind.Bottom) { slabLevelPoint = slabSolid.MinimumPoint; }
	        var levelPoint = new TeklaPoint();
	        // The leg point sits above or below the outer end. For example, with a slab maximum Z
	        // of 300 and levelOffset -50, a non-reversed Start piece gets a level point at
	        // (startPoint.X, startPoint.Y, 250).
	        if (pipeData.reverse)
	        {
	            if (pipeEnd == ConnectionKind.Start) { levelPoint = new TeklaPoint(endPoint.X, endPoint.Y, slabLevelPoint.Z + levelOffset); }
	            else if (pipeEnd == ConnectionKind.End) { levelPoint = new TeklaPoint(startPoint.X, startPoint.Y, slabLevelPoint.Z + levelOffset); }
	        }
	        else
	        {
	            if (pipeEnd == ConnectionKind.Start) { levelPoint = new TeklaPoint(startPoint.X, startPoint.Y, slabLevelPoint.Z + levelOffset); }
	            else if (pipeEnd == ConnectionKind.End) { levelPoint = new TeklaPoint(endPoint.X, endPoint.Y, slabLevelPoint.Z + levelOffset); }
	        }
	        var endContour = new ContourPoint(endPoint, null);
	        var startContour = new ContourPoint(startPoint, null);
	        var levelContour = new ContourPoint(levelPoint, null);
	        // In every branch the rounding is placed on the bend point, which is the middle point
	        // of the three added below. Any other chamferKind leaves all three points sharp.
	        if (chamferKind == ConnectionKind.Rounded)
	        {
	            if (pipeEnd == ConnectionKind.Start)
	            {
	                if (pipeData.reverse)
	                {
	                    endContour = new ContourPoint(endPoint, new Chamfer(chamferValue, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
	                    startContour = new ContourPoint(startPoint, null);
	                }
	                else
	                {
	                    endContour = new ContourPoint(endPoint, null);
	                    startContour = new ContourPoint(startPoint, new Chamfer(chamferValue, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
	                }
	            }
	            else if (pipeEnd == ConnectionKind.End)
	            {
	                if (pipeData.reverse)
	                {
	                    endContour = new ContourPoint(endPoint, null);
	                    startContour = new ContourPoint(startPoint, new Chamfer(chamferValue, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
	                }
	                else
	                {
	                    endContour = new ContourPoint(endPoint, new Chamfer(chamferValue, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
	                    startContour = new ContourPoint(startPoint, null);
	                }
	            }
	        }
	        var polyBeam = new TeklaPolyBeam();
	        var keyFirstPoint = new TeklaPoint();
	        var keySecondPoint = new TeklaPoint();
	        // The level point is placed first or last so the polybeam keeps the piece's direction,
	        // with the vertical leg at the outer end. The key points are always the level point
	        // and then the bend point.
	        if (pipeEnd == ConnectionKind.Start)
	        {
	            if (pipeData.reverse)
	            {
	                polyBeam.AddContourPoint(startContour); polyBeam.AddContourPoint(endContour); polyBeam.AddContourPoint(levelContour);
	                keyFirstPoint = levelContour; keySecondPoint = endContour;
	            }
	            else
	            {
	                polyBeam.AddContourPoint(levelContour); polyBeam.AddContourPoint(startContour); polyBeam.AddContourPoint(endContour);
	                keyFirstPoint = levelContour; keySecondPoint = startContour;
	            }
	        }
	        else if (pipeEnd == ConnectionKind.End)
	        {
	            if (pipeData.reverse)
	            {
	                polyBeam.AddContourPoint(levelContour); polyBeam.AddContourPoint(startContour); polyBeam.AddContourPoint(endContour);
	                keyFirstPoint = levelContour; keySecondPoint = startContour;
	            }
	            else
	            {
	                polyBeam.AddContourPoint(startContour); polyBeam.AddContourPoint(endContour); polyBeam.AddContourPoint(levelContour);
	                keyFirstPoint = levelContour; keySecondPoint = endContour;
	            }
	        }
	        pelnovel.Model.CopyPartData(polyBeam, pipe);
	        // The class is set after CopyPartData, so a non-empty resultClass overrides whatever
	        // class that call leaves.
	        if (resultClass != "") { ((Part)polyBeam).Class = resultClass; }
	        ((Part)polyBeam).Position.Plane = Position.PlaneEnum.MIDDLE;
	        ((Part)polyBeam).Position.Depth = Position.DepthEnum.MIDDLE;
	        int propertyValue = 1;
	        // levelChanges holds groups of LevelChange. A Start cut updates the first entry of the
	        // first group, and an End cut updates the last entry of the last group. The first or
	        // last slot of cuttedPipes is replaced to match.
	        if (pipeEnd == ConnectionKind.Start)
	        {
	            ArrayList firstChanges; firstChanges = levelChanges[0] as ArrayList; var firstChange = firstChanges[0] as LevelChange;
	            firstChange.cuttedPipe = polyBeam; pipeData.cuttedPipes.RemoveAt(0); pipeData.cuttedPipes.Insert(0, (polyBeam));
	        }
	        if (pipeEnd == ConnectionKind.End)
	        {
	            ArrayList lastChanges; lastChanges = levelChanges[levelChanges.Count - 1] as ArrayList; var lastChange = lastChanges[lastChanges.Count - 1] as LevelChange;
	            lastChange.cuttedPipe = polyBeam; pipeData.cuttedPipes.RemoveAt(pipeData.cuttedPipes.Count - 1); pipeData.cuttedPipes.Add((polyBeam));
	        }
	        // The lists hold the same polybeam object, so the insert below applies to the entries
	        // just stored.
	        polyBeam.Insert();
	        // The user property is written after Insert, once the part exists in the model.
	        polyBeam.SetUserProperty(StringResolver.LookupString(7634), propertyValue);
	        // The start-side or end-side dimensions and exit type from pluginData go to
	        // BuildCutKey.
	        if (pipeEnd == ConnectionKind.Start) { double topValue, midValue, downValue; int exitType; topValue = pluginData.sCBdownTop; midValue = pluginData.sCBdownMid; downValue = pluginData.sCBdownDown; exitType = pluginData.startCBdown; BuildCutKey(pipeData, topValue, midValue, downValue, exitType, keyFirstPoint, keySecondPoint, levelSide, cutPoint); }
	        else if (pipeEnd == ConnectionKind.End) { double topValue, midValue, downValue; int exitType; topValue = pluginData.eCBdownTop; midValue = pluginData.eCBdownMid; downValue = pluginData.eCBdownDown; exitType = pluginData.endCBdown; BuildCutKey(pipeData, topValue, midValue, downValue, exitType, keyFirstPoint, keySecondPoint, levelSide, cutPoint); }
	        // The plane is ended only after the cut key work, and the objects and point added at
	        // the start are then removed.
	        _setPlane.End();

	        _setPlane.RemoveModelObjects(new ModelObject[] { pipe });
	        _setPlane.RemoveModelObjects(new ModelObject[] { slab });
	        _setPlane.RemovePoints(new TeklaPoint[] { cutPoint });
	    }

	    /// <summary>
	    /// The switch chooses a prefix string from exitType and builds the key from topValue and
	    /// downValue only. midValue is passed on unchanged to CreateCutBeam.
	    /// </summary>
	    private void BuildCutKey(Pipes pipeData, double topValue, double midValue, double downValue, int exitType, TeklaPoint firstPoint, TeklaPoint secondPoint, ConnectionKind levelSide, TeklaPoint cutPoint)
	    {
	        string key;
	        switch (exitType)
	        {
	        case 1:
	            // The values are cut to whole numbers, truncating toward zero. For example,
	            // topValue 120.7 and downValue 80 give the prefix, 120, a separator, 120, a second
	            // separator, 80, a separator and 80.
	            key = StringResolver.LookupString(4681) + ((int)topValue).ToString() + StringResolver.LookupString(4676) + ((int)topValue).ToString() + StringResolver.LookupString(4573) + ((int)downValue).ToString() + StringResolver.LookupString(4676) + ((int)downValue).ToString(); break;
	        case 2:
	            key = StringResolver.LookupString(4674) + ((int)topValue).ToString() + StringResolver.LookupString(4676) + ((int)topValue).ToString() + StringResolver.LookupString(4573) + ((int)downValue).ToString() + StringResolver.LookupString(4676) + ((int)downValue).ToString(); break;
	        // Any exitType other than 1 or 2 returns early, so no cut beam is created.
	        default:
	            return;
	        }

	        // The key points are the level point and the bend point chosen in ProcessPipeCut.
	        CreateCutBeam(pipeData, topValue, midValue, downValue, key, firstPoint, secondPoint, levelSide, cutPoint);
	    }
	}
}
