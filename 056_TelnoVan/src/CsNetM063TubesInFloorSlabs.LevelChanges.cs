/*
 * Works out level changes for pipes that run through floor slabs. ProcessPipesInSlab reads the
 * level distance and the start and end offsets from the plugin data, and parses the left and right
 * dimension lists. It then sets up a local plane at the first pipe piece, aligned with the first
 * slab's X and Y axes. Inside that plane, BuildLevelChanges walks every slab intersection in order
 * and groups consecutive pieces lying in the same slab into runs, which it appends to the caller's
 * slopesArray. BuildCollisionPoints then fills a helper list from those runs, and AdjustPipeLevels
 * uses that list with the level distance and helpValue.
 */
using System.Collections;
using System.Collections.Generic;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : Tekla.Structures.Plugins.PluginBase
    {
        /// <summary>
        /// Needs intersection to hold at least one entry, and that entry's first slab must be a
        /// Part. Through ref, distance returns the level that was used and slopesArray receives the
        /// runs.
        /// </summary>
        private void ProcessPipesInSlab( ref List<Pipes> intersection, ref double distance, double numberOfSlices, Tekla.Structures.Geometry3d.Point outPut, Tekla.Structures.Geometry3d.Point drawPoint, ref ArrayList slopesArray, double helpValue )
        {
            // With the slopes option on, an unset level is given 0 before it becomes the distance.
            // With the option off, the distance is always 0 whatever level is stored.
            if ( pluginData.j_slopesCB1 == 1 )
            { pelnovel.Input.Def( ref pluginData.levelCB1, 0 ); }
            if ( pluginData.j_slopesCB1 == 1 )
            { distance = pluginData.levelCB1; } else { distance = 0; }
            //start offset and end offset
            pelnovel.Input.Def( ref pluginData.off_st, pelnovel.Constants.DEF );
            pelnovel.Input.Def( ref pluginData.off_end, pelnovel.Constants.DEF );

            double startOffset = pluginData.off_st;
            double endOffset = pluginData.off_end;
            // A missing offset takes the value of the one that is given, and both become 0 when
            // neither is set. For example, off_st = 50 with off_end left at DEF gives 50 for both.
            if ( startOffset == pelnovel.Constants.DEF && endOffset == pelnovel.Constants.DEF )
            {
                startOffset = 0;
                endOffset = 0;
            }
            else if ( startOffset != pelnovel.Constants.DEF && endOffset == pelnovel.Constants.DEF )
            {
                endOffset = startOffset;
            }
            else if ( startOffset == pelnovel.Constants.DEF && endOffset != pelnovel.Constants.DEF )
            {
                startOffset = endOffset;
            }

            string rightS = pluginData.RightDimensionLine;
            string leftS = pluginData.LeftDimensionLine;

            List<double> rightSide = new List<double>();
            List<double> leftSide = new List<double>();

            // Each dimension-line string is parsed into its own list of numbers, one list for the
            // right side and one for the left.
            pelnovel.Input.ParseFloatList( rightS, ref rightSide );
            pelnovel.Input.ParseFloatList( leftS, ref leftSide );

            Pipes firstPipes = intersection[0];
            Tekla.Structures.Model.Part coordinateSystemP = firstPipes.slabs[0] as Tekla.Structures.Model.Part;
            Tekla.Structures.Model.Beam localPi = new Tekla.Structures.Model.Beam();
            // The first cut piece is used when the pipe has been cut; otherwise the whole pipe is
            // used. The chosen beam supplies the plane's origin below.
            if ( firstPipes.cuttedPipes.Count != 0 )
            {
                localPi = firstPipes.cuttedPipes[0] as Tekla.Structures.Model.Beam;
            }
            else
            {
                localPi = firstPipes.pipe;
            }


            // The slab, the reference pipe and the points below are registered before Begin. This
            // lets the local system set up there apply to them while BuildLevelChanges runs.
            _setPlane.AddModelObjects( new Tekla.Structures.Model.ModelObject[] { coordinateSystemP } );
            _setPlane.AddModelObjects( new Tekla.Structures.Model.ModelObject[] { localPi } );

            // Every collision point of every cut-out intersection, across all pipes, is registered
            // with the plane.
            for ( int j = 0; j < intersection.Count; j++ )
            {
                Pipes localPipe = intersection[j];
                for ( int h = 0; h < localPipe.cutOutBox.Count; h++ )
                {
                    Pipes.Intersection localIntersection = localPipe.cutOutBox[h] as Pipes.Intersection;
                    Tekla.Structures.Geometry3d.Point lastP = new Tekla.Structures.Geometry3d.Point();
                    for ( int i = 0; i < localIntersection.collision.Count; i++ )
                    {
                        lastP = localIntersection.collision[i] as Tekla.Structures.Geometry3d.Point;
                        _setPlane.AddPoints( new Tekla.Structures.Geometry3d.Point[] { lastP } );
                    }
                }
            }
            _setPlane.AddPoints( new Tekla.Structures.Geometry3d.Point[] { outPut } );
            _setPlane.AddPoints( new Tekla.Structures.Geometry3d.Point[] { drawPoint } );

            Tekla.Structures.Geometry3d.Point translationPoint = new Tekla.Structures.Geometry3d.Point();
            // A reversed pipe runs the other way, so its end point serves as the origin instead of
            // its start point.
            if ( firstPipes.reverse )
            {
                translationPoint = localPi.EndPoint;
            }
            else
            {
                translationPoint = localPi.StartPoint;
            }

            // Begin must come before BuildLevelChanges and End after it, so that all grouping and
            // level work happens in the slab-aligned system.
            _setPlane.Begin( translationPoint, coordinateSystemP.GetCoordinateSystem().AxisX, coordinateSystemP.GetCoordinateSystem().AxisY );
            BuildLevelChanges( distance, intersection, ref leftSide, ref rightSide, startOffset, endOffset, numberOfSlices, outPut, drawPoint, ref slopesArray, helpValue );
            _setPlane.End();
            _setPlane.RemoveModelObjects( new Tekla.Structures.Model.ModelObject[] { coordinateSystemP } );
            _setPlane.RemoveModelObjects( new Tekla.Structures.Model.ModelObject[] { localPi } );
            _setPlane.RemovePoints( new Tekla.Structures.Geometry3d.Point[] { outPut } );
            _setPlane.RemovePoints( new Tekla.Structures.Geometry3d.Point[] { drawPoint } );
        }

        /// <summary>
        /// Splits the pipe pieces into runs, where each run is a list of LevelChange entries in one
        /// slab, and adds the runs to slopesArray. It then hands the runs to BuildCollisionPoints
        /// and AdjustPipeLevels in that order.
        /// </summary>
        private void BuildLevelChanges( double distance, List<Pipes> intersection, ref List<double> leftSide, ref List<double> rightSide, double startOffset, double endOffset, double numberOfSlices, Tekla.Structures.Geometry3d.Point outPut, Tekla.Structures.Geometry3d.Point drawPoint, ref ArrayList slopesArray, double helpValue )
        {
            AllValuesEqual( leftSide, startOffset );

            AllValuesEqual( rightSide, startOffset );

            List<double> helpArray = new List<double>();
            double wholeLenth = 0;
            ArrayList localSlopeData = new ArrayList();
            for ( int j = 0; j < intersection.Count; j++ )
            {
                Pipes localPipe = intersection[j];
                // A pipe with no cut-out boxes adds a single entry built from its first cut piece,
                // so cuttedPipes must not be empty here. Its length counts the cut piece only.
                if ( localPipe.cutOutBox.Count == 0 )
                {
                    LevelChange levC = new LevelChange()
                    {
                        cuttedPipe = localPipe.cuttedPipes[0] as Tekla.Structures.Model.Beam,
                        reverse = localPipe.reverse,
                        slab = localPipe.slabs[0] as Tekla.Structures.Model.Part,
                        thickness = localPipe.thickness
                    };
                    Tekla.Structures.Model.Beam localB = levC.cuttedPipe as Tekla.Structures.Model.Beam;
                    wholeLenth += Tekla.Structures.Geometry3d.Distance.PointToPoint( localB.StartPoint, localB.EndPoint );
                    localSlopeData.Add( levC );

                }
                else
                {
                    for ( int i = 0; i < localPipe.cutOutBox.Count; i++ )
                    {
                        Pipes.Intersection localintersection = localPipe.cutOutBox[i] as Pipes.Intersection;
                        // A piece joins the open run when its slab Identifier matches the run's
                        // last entry; a different slab closes the run. For example, slabs A, A, B
                        // (two collision points) and C (three points) give the runs [A, A], [B],
                        // [C].
                        if ( localSlopeData.Count != 0 )
                        {
                            LevelChange lastPoint = localSlopeData[localSlopeData.Count - 1] as LevelChange;
                            if ( localintersection.slab.Identifier == lastPoint.slab.Identifier )
                            {
                                LevelChange newOne = new LevelChange()
                                {
                                    cuttedPipe = localintersection.cuttedPipe,
                                    reverse = localPipe.reverse,
                                    slab = localintersection.slab,
                                    thickness = localPipe.thickness
                                };
                                // Select loads the cut piece's current data from the model before
                                // it is stored in the entry.
                                newOne.cuttedPipe.Select();
                                newOne.collision.AddRange( localintersection.collision );

                                wholeLenth += Tekla.Structures.Geometry3d.Distance.PointToPoint( localPipe.pipe.StartPoint, localPipe.pipe.EndPoint );
                                localSlopeData.Add( newOne );
                            }
                            else
                            {
                                ArrayList equalTubes = new ArrayList();
                                LevelChange newOne = new LevelChange()
                                {
                                    cuttedPipe = localintersection.cuttedPipe,
                                    reverse = localPipe.reverse,
                                    slab = localintersection.slab,
                                    thickness = localPipe.thickness
                                };
                                newOne.cuttedPipe.Select();
                                newOne.collision.AddRange( localintersection.collision );
                                equalTubes.Add( newOne );

                                // The open run is closed and added as it stands, even when it is
                                // empty.
                                slopesArray.Add( localSlopeData );

                                // A piece with exactly two collision points becomes a run of its
                                // own. Any other count starts the next open run.
                                if ( newOne.collision.Count == 2 )
                                    slopesArray.Add( equalTubes );

                                localSlopeData = new ArrayList();
                                if ( newOne.collision.Count != 2 )
                                    localSlopeData.Add( newOne );

                            }

                        }
                        else
                        {
                            LevelChange newOne = new LevelChange()
                            {
                                cuttedPipe = localintersection.cuttedPipe,
                                reverse = localPipe.reverse,
                                slab = localintersection.slab,
                                thickness = localPipe.thickness
                            };
                            newOne.cuttedPipe.Select();
                            newOne.collision.AddRange( localintersection.collision );
                            wholeLenth += Tekla.Structures.Geometry3d.Distance.PointToPoint( localPipe.pipe.StartPoint, localPipe.pipe.EndPoint );
                            localSlopeData.Add( newOne );
                        }
                    }
                }

            }
            // The last open run is always added. It is empty when the final piece was a two-point
            // piece placed in its own run.
            slopesArray.Add( localSlopeData );

            ArrayList copyOfSlopesArray = new ArrayList();
            // Empty runs are dropped while the order of the rest is kept, so [[A, A], [B], []]
            // becomes [[A, A], [B]].
            for ( int m = 0; m < slopesArray.Count; m++ )
            {
                ArrayList helpPointArray = slopesArray[m] as ArrayList;
                if ( helpPointArray.Count != 0 )
                {
                    copyOfSlopesArray.Add( helpPointArray );
                }
            }

            slopesArray.Clear();

            slopesArray.AddRange( copyOfSlopesArray );

            // BuildCollisionPoints fills helpArray, which AdjustPipeLevels needs, so the two calls
            // must stay in this order.
            BuildCollisionPoints( ref slopesArray, startOffset, leftSide, endOffset, rightSide, ref intersection, outPut, drawPoint, numberOfSlices, ref helpArray );

            AdjustPipeLevels( ref slopesArray, helpArray, distance, helpValue );
        }
    }
}
