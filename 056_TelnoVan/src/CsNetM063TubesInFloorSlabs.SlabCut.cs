/*
 * Turns the first pipe's straight cut through a floor slab into a bent polybeam that leaves the
 * slab vertically through its top or bottom face, and can add a profiled cut at each exit point.
 * SetDefaultInputs gives the pluginData inputs fallback values scaled from pipe thicknesses, and
 * CreateSlabCut reads those same fields. CreateSlabCut works in the global work plane and finds
 * each exit by intersecting a vertical segment with the slab solid. It then builds and inserts the
 * polybeam and calls CreateTubeBeam once per end. Both methods read pipes[0], so the list must not
 * be empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using TSG = Tekla.Structures.Geometry3d;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        #region All methods
        /// <summary>
        /// Start-side defaults are scaled from the first pipe, end-side defaults from the last
        /// pipe, and the width defaults from the thickest pipe. Example: thicknesses 20, 32 and 25
        /// give sCBdownTop 40 and rValue 20, eCBdownTop 50 and rValueEnd 25, and WidthLeftIn 64.
        /// </summary>
        private void SetDefaultInputs(List<Pipes> pipes)
        {
            pelnovel.Input.Def(ref pluginData.e_start, 0.0d);
            pelnovel.Input.Def(ref pluginData.e_end, 0.0d);

            double thickness = pipes[0].thickness;
        
            pelnovel.Input.Def(ref pluginData.sCBdownTop, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.sCBdownMid, 100.0d);
            pelnovel.Input.Def(ref pluginData.sCBdownDown, System.Math.Round( 2.0d * thickness, 2 ));
            // Math.Round to zero places rounds midpoints to even, so a thickness of 12.5 gives 12
            // and 13.5 gives 14.
            pelnovel.Input.Def(ref pluginData.rValue, System.Math.Round( thickness, 0 ));
            
            // From here the variable holds the last pipe's thickness, which sets the end-side
            // defaults.
            thickness = pipes[pipes.Count - 1].thickness;
            
            pelnovel.Input.Def(ref pluginData.eCBdownTop, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.eCBdownMid, 100.0d);
            pelnovel.Input.Def(ref pluginData.eCBdownDown, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.rValueEnd, System.Math.Round( thickness, 0 ));
            pelnovel.Input.Def(ref pluginData.d_minEnd, 50.0d);
            pelnovel.Input.Def(ref pluginData.h1End, 100.0d);
            pelnovel.Input.Def(ref pluginData.d_extEnd, 100.0d);
            pelnovel.Input.Def(ref pluginData.wlEnd, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.wrEnd, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.d_min, 50.0d);
            pelnovel.Input.Def(ref pluginData.Height1, 100.0d);
            pelnovel.Input.Def(ref pluginData.ExtensionDistance, 100.0d);
            
            // Raises thickness to the largest over all pipes. Only the width defaults after this
            // loop use that maximum.
            for (int i = 0; i < pipes.Count; i++)
            {
                if( thickness < pipes[i].thickness)
                {
                    thickness = pipes[i].thickness;
                }
            }
            
            // A width that is given is mirrored to the other side. If only WidthLeft differs from
            // DEF, WidthRight gets its value, and the reverse also holds. Only when both are DEF
            // does each get twice the thickest pipe.
            if (pelnovel.Compare.NE( pluginData.WidthLeft, pelnovel.Constants.DEF ))
            {
                if(pelnovel.Compare.EQ( pluginData.WidthRight, pelnovel.Constants.DEF ))
                {
                    pelnovel.Input.Def(ref pluginData.WidthRight, pluginData.WidthLeft);
                }
            }
            else if (pelnovel.Compare.NE( pluginData.WidthRight, pelnovel.Constants.DEF ))
            {
                if(pelnovel.Compare.EQ( pluginData.WidthLeft, pelnovel.Constants.DEF ))
                {
                    pelnovel.Input.Def(ref pluginData.WidthLeft, pluginData.WidthRight);
                }
            }
            else
            {
                pelnovel.Input.Def(ref pluginData.WidthLeft, System.Math.Round( 2.0d * thickness, 2 ));
                pelnovel.Input.Def(ref pluginData.WidthRight, System.Math.Round( 2.0d * thickness, 2 ));
            }
            
            pelnovel.Input.Def(ref pluginData.d_minIn, 50.0d);
            pelnovel.Input.Def(ref pluginData.Height1In, 100.0d);
            pelnovel.Input.Def(ref pluginData.ExtensionDistanceIn, 100.0d);
            pelnovel.Input.Def(ref pluginData.WidthLeftIn, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.WidthRightIn, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.d_minOut, 50.0d);
            pelnovel.Input.Def(ref pluginData.h1Out, 100.0d);
            pelnovel.Input.Def(ref pluginData.d_extOut, 100.0d);
            pelnovel.Input.Def(ref pluginData.wlOut, System.Math.Round( 2.0d * thickness, 2 ));
            pelnovel.Input.Def(ref pluginData.wrOut, System.Math.Round( 2.0d * thickness, 2 ));
        }
        
        /// <summary>
        /// Replaces the first straight cut of the first pipe with a four-point polybeam, then adds
        /// the end cuts. Types 1 and 3 exit through the top face and 2 and 4 through the bottom
        /// face. Types 3 and 4 also round the bend. For any other type, that end stays at the cut's
        /// own end point. The first pipe's cuttedPipes and slabs lists must not be empty.
        /// </summary>
        private void CreateSlabCut(ref List<Pipes> pipes)
        {
            // ADD CUTS
            int startType = pluginData.startCBup;
            double startExit = pluginData.e_start;
            double startRadius = pluginData.rValue;
            
            int endType = pluginData.endCBup;
            double endExit = pluginData.e_end;
            double endRadius = pluginData.rValueEnd;

            Pipes firstPipe = pipes[0];
            Beam cut = firstPipe.cuttedPipes[0] as Beam;
            Part slab = firstPipe.slabs[0] as Part;
                
            // The current plane is saved and a default TransformationPlane is set, so the points
            // and the slab solid below are in global coordinates. The saved plane is restored at
            // the end.
            TransformationPlane current = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            TransformationPlane wp = new TransformationPlane();
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(wp);
                
            cut.Select();
            slab.Select();
            cut.Delete();
            Tekla.Structures.Model.Solid slabSolid = slab.GetSolid();
            // These copies keep the end points of the deleted beam.
            Tekla.Structures.Geometry3d.Point cutStart = new Tekla.Structures.Geometry3d.Point(cut.StartPoint);
            Tekla.Structures.Geometry3d.Point cutEnd = new Tekla.Structures.Geometry3d.Point(cut.EndPoint);
                
            TSG.Point polyStart = new TSG.Point(cut.StartPoint);
            TSG.Point polyEnd = new TSG.Point(cut.EndPoint);
            TSG.Point startExitPoint = new TSG.Point();
            TSG.Point endExitPoint = new TSG.Point();
            ArrayList intersection;
            if (startType == 1 || startType == 3)
            {
                intersection = new ArrayList();
                // The segment runs straight up from the cut start to 10 units above the slab's
                // highest point, and the first returned point is taken as the exit. An empty
                // result throws at the index. Example: cut start Z 150 and slab top Z 250 give a
                // segment end at Z 260 and a hit at Z 250. With e_start 20, the polybeam then
                // starts at Z 270.
                intersection = slabSolid.Intersect(cutStart, new TSG.Point(cutStart.X, cutStart.Y, slabSolid.MaximumPoint.Z + 10));
                TSG.Point startHit = intersection[0] as TSG.Point;
                    
                polyStart = new TSG.Point(startHit);
                polyStart.Z = polyStart.Z + startExit;
                // The point kept for CreateTubeBeam is the face hit itself, without the e_start
                // offset.
                startExitPoint = new TSG.Point(startHit);
            }
            if (startType == 2 || startType == 4)
            {
                intersection = new ArrayList();
                // Same search, run downward to 10 units below the slab's lowest point for bottom
                // exits.
                intersection = slabSolid.Intersect(cutStart, new TSG.Point(cutStart.X, cutStart.Y, slabSolid.MinimumPoint.Z - 10));
                TSG.Point startHit = intersection[0] as TSG.Point;
                    
                polyStart = new TSG.Point(startHit);
                polyStart.Z = polyStart.Z + startExit;
                startExitPoint = new TSG.Point(startHit);
            }
                
            // The end side repeats the start logic with endType and e_end.
            if (endType == 1 || endType == 3)
            {
                intersection = new ArrayList();
                intersection = slabSolid.Intersect(cutEnd, new TSG.Point(cutEnd.X, cutEnd.Y, slabSolid.MaximumPoint.Z + 10));
                TSG.Point endHit = intersection[0] as TSG.Point;
                    
                polyEnd = new TSG.Point(endHit);
                polyEnd.Z = polyEnd.Z + endExit;
                endExitPoint = new TSG.Point(endHit);
            }
            if (endType == 2 || endType == 4)
            {
                intersection = new ArrayList();
                intersection = slabSolid.Intersect(cutEnd, new TSG.Point(cutEnd.X, cutEnd.Y, slabSolid.MinimumPoint.Z - 10));
                TSG.Point endHit = intersection[0] as TSG.Point;
                    
                polyEnd = new TSG.Point(endHit);
                polyEnd.Z = polyEnd.Z + endExit;
                endExitPoint = new TSG.Point(endHit);
            }
                
            // Contour order is start exit, start bend, end bend, end exit. A rounding chamfer on a
            // bend point rounds that corner with the given radius.
            ContourPoint cp1 = new ContourPoint( polyStart, null );
            ContourPoint cp2;
            if (startType == 3 || startType == 4)
            {
                cp2 = new ContourPoint(cutStart, new Chamfer(startRadius, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
            }
            else
            {
                cp2 = new ContourPoint( cutStart, null );
            }
            ContourPoint cp3;
            if (endType == 3 || endType == 4)
            {
                cp3 = new ContourPoint( cutEnd, new Chamfer(endRadius, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
            }
            else
            {
                cp3 = new ContourPoint( cutEnd, null );
            }
            ContourPoint cp4 = new ContourPoint(polyEnd, null );
            PolyBeam polyCut = new PolyBeam();
            polyCut.AddContourPoint(cp1);
            polyCut.AddContourPoint(cp2);
            polyCut.AddContourPoint(cp3);
            polyCut.AddContourPoint(cp4);
                
            // CopyPartData gets the polybeam and the original cut before Insert, so whatever it
            // transfers is already set when the polybeam enters the model.
            pelnovel.Model.CopyPartData(polyCut, cut);
            polyCut.Insert();
                
            cut.Delete();
                
            // The polybeam goes to the head of the slabs list, so any later read of slabs[0]
            // returns the polybeam, not the slab.
            firstPipe.slabs.Insert(0, polyCut);
    
            double startTop = pluginData.sCBdownTop;
            double startMid = pluginData.sCBdownMid;
            double startDown = pluginData.sCBdownDown;
            int startProfileType = pluginData.startCBdown;
            double endTop = pluginData.eCBdownTop;
            double endMid = pluginData.eCBdownMid;
            double endDown = pluginData.eCBdownDown;
            int endProfileType = pluginData.endCBdown;
            
            // One cut per end. Each uses the face hit found above and that end's type to choose
            // its direction.
            CreateTubeBeam(startTop, startMid, startDown, startProfileType, startExitPoint, startType, slab);
            CreateTubeBeam(endTop, endMid, endDown, endProfileType, endExitPoint, endType, slab);
                
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(current);
        }
        
        
        /// <summary>
        /// Cuts a short profiled beam into the slab at one exit point, and profileType 0 skips the
        /// cut. The beam runs midValue into the slab: downward for top exits (1, 3) and upward for
        /// bottom exits (2, 4). Example: an exit at Z 250 with midValue 100 on a top exit gives a
        /// beam from Z 250 to Z 150.
        /// </summary>
        private void CreateTubeBeam(double topValue, double midValue, double bottomValue, int profileType, TSG.Point exitPoint, int exitType, Part slab)
        {
            if (profileType == 0)
            {
                return;
            }

            string profile = "";
            if (profileType == 1)
            {
                // The sizes are cast to int, which truncates, so 39.6 becomes 39. The two branches
                // differ only in the first looked-up string.
                profile = StringResolver.LookupString(4681) + ((int)topValue).ToString() + StringResolver.LookupString(4676) + ((int)topValue).ToString() + StringResolver.LookupString(4573) + ((int)bottomValue).ToString() + StringResolver.LookupString(4676) + ((int)bottomValue).ToString();
            }
            else if (profileType == 2)
            {
                profile = StringResolver.LookupString(4674) + ((int)topValue).ToString() + StringResolver.LookupString(4676) + ((int)topValue).ToString() + StringResolver.LookupString(4573) + ((int)bottomValue).ToString() + StringResolver.LookupString(4676) + ((int)bottomValue).ToString();
            }
                
            TSG.Point down = new TSG.Point();
            if (exitType == 1 || exitType == 3)
            {
                down = new TSG.Point(exitPoint);
                down.Z = down.Z - midValue;
            }
            if (exitType == 2 || exitType == 4)
            {
                down = new TSG.Point(exitPoint);
                down.Z = down.Z + midValue;
            }
        
            Beam cut = new Beam(exitPoint, down);
            cut.Profile.ProfileString = profile;
            
            // Middle plane and depth center the profile on the line between the two points.
            cut.Position.Plane = Position.PlaneEnum.MIDDLE;
            cut.Position.Depth = Position.DepthEnum.MIDDLE;
            
            // pelnovel.Model.PartCut receives the slab and the new beam.
            pelnovel.Model.PartCut(slab, cut);
        }
        #endregion
    }
}
