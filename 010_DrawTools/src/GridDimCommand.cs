/*
 * Adds grid dimensions to the matching views of a drawing and widens each such view so the grid
 * has room around the assembly. The constructor loads the GridDimDefs settings and writes them
 * back. DoIt walks the views on the sheet and keeps those that HandleThisView accepts for the
 * configured name. For each kept view it finds the top assembly of the first beam part, moves the
 * grid marks, enlarges the restriction box, and places one set of dimensions below and one to the
 * left through the grid lines and the assembly ends. The model work plane is switched for each
 * view and then restored, and the drawing is saved only after a change when saveWorkInTool is
 * true.
 */
using System;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;
using DrawTools;
using DrawTools.Core;

internal sealed class GridDimCommand : DrawingDefinerBase
{
  /// <summary>
  /// Reading and then saving at once rewrites the file with the values just read, including any
  /// defaults.
  /// </summary>
  public GridDimCommand( Tekla.Structures.Drawing.DrawingHandler drawingHandler )
  {
    this.drawingHandler = drawingHandler;

    this.udaProgramNameValue = this.DefSettings.ProgramName;
    this.DefSettings.ReadFromFile();
    this.DefSettings.SaveToFile();
  }

  /// <summary>
  /// Always returns the shared GridDimDefs, so DoIt sees the values loaded in the constructor.
  /// </summary>
  private GridDimDefs DefSettings
  {
    get
    {
      return GridDimDefs.GetInstance();
    }
  }

  Tekla.Structures.Drawing.DrawingHandler drawingHandler;
  public override void DoIt( Tekla.Structures.Drawing.Drawing drw, bool saveWorkInTool )
  {
    // Set during the run and never reset between views, so after one view changes, later views
    // also go through Modify and PlaceViews.
    bool isChangedDrawing = false;
    Model model = new Model();
    // The plane active on entry is kept so it can be put back both after the view loop and in the
    // catch block.
    TransformationPlane curretTransformationPlaneBefore =
        model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

    try
    {
      // Switching to the global plane first makes curretTransformationPlaneAfter the global plane,
      // which each view pass restores after working in view coordinates.
      model.GetWorkPlaneHandler().SetCurrentTransformationPlane( new TransformationPlane() );
      TransformationPlane curretTransformationPlaneAfter =
          model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

      //Get current sheet view
      ContainerView currentSheet = drw.GetSheet();

      // Get views in sheet
      DrawingObjectEnumerator views = currentSheet.GetViews();

      // Search view from views in sheet
      while( views.MoveNext() )
      {
        DrawingObjectEnumerator drwObjEnum;
        TSD.View rootView;

        // Check if End of views
        if( ( rootView = views.Current as TSD.View ) == null )
          continue;

        if( !HandleThisView( rootView, DefSettings.NameOfFrontView ) )
          continue;

        // Working in the view's display coordinate system lets the solid's extents below be
        // compared with the view's restriction box and grid points.
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(
          new TransformationPlane( rootView.DisplayCoordinateSystem ) );
        drwObjEnum = rootView.GetObjects();

        Assembly assembly = null;

        //One part for testing, the others should be the same
        while( drwObjEnum.MoveNext() )
        {
          if( drwObjEnum.Current is TSD.Part )
          {
            TSM.ModelObject mdlObj = model.SelectModelObject( ( drwObjEnum.Current as TSD.Part ).ModelIdentifier );

            if( mdlObj is Beam )
            {
              // Climbs from the beam's assembly to the outermost one: assembly ends as the last
              // non-null result, and it is left unchanged if the beam has no assembly.
              Assembly subAssembly = ( ( Beam )mdlObj ).GetAssembly();
              for( ; subAssembly != null; subAssembly = subAssembly.GetAssembly() )
                assembly = subAssembly;

              if( assembly != null && assembly.GetMainPart() as Beam != null )
              {
                Beam mainPart = (Beam)( assembly.GetMainPart() );
                // The main part's solid supplies the minimum and maximum points, which are used
                // both to widen the view and as end points of the dimension sets.
                Solid assemblyTotalDimensions = mainPart.GetSolid();

                //New dimensionSet
                StraightDimensionSetHandler straightDimensionSetHandler = new StraightDimensionSetHandler();
                TSD.ModelObject noModelObject = null;
                StraightDimensionSet.StraightDimensionSetAttributes sda =
                    new StraightDimensionSet.StraightDimensionSetAttributes( noModelObject );
                sda.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Relative;
                sda.Placing.Placing = DimensionSetBaseAttributes.Placings.Free;

                DrawingObjectEnumerator drw1 = rootView.GetObjects();

                while( drw1.MoveNext() )
                {
                  if( drw1.Current is TSD.Grid )
                  {
                    TSD.Grid grid = drw1.Current as TSD.Grid;

                    double value;
                    // With the defaults 12.5 and 12.5 plus an offset of 5, the start-of-line
                    // offset becomes 17.5.
                    value = Math.Max( this.DefSettings.HorDistanceVertDimLineGrid, this.DefSettings.DistanceDimLineGrid );

                    //Move grid mark outside the dimension
                    value += this.DefSettings.OffsetGridMark;
                    grid.Attributes.OffsetAtStartOfLine = value;
                    grid.Modify();

                    // If an assembly edge lies within MinFreeSpaceToGrid of the box edge on either
                    // side, that box edge is moved to the assembly edge minus the distance (or
                    // plus it, at the maximum). Example with the default 500: an assembly minimum
                    // X of 0 and a box minimum X of -200 give a gap of 200, so the box minimum
                    // becomes -500.
                    if( Math.Abs( assemblyTotalDimensions.MinimumPoint.X - rootView.RestrictionBox.MinPoint.X ) <
                      this.DefSettings.MinFreeSpaceToGrid )
                    {
                      rootView.RestrictionBox.MinPoint.X = assemblyTotalDimensions.MinimumPoint.X -
                        this.DefSettings.MinFreeSpaceToGrid;
                      isChangedDrawing = true;
                    }

                    if( Math.Abs( assemblyTotalDimensions.MaximumPoint.X - rootView.RestrictionBox.MaxPoint.X ) <
                      this.DefSettings.MinFreeSpaceToGrid )
                    {
                      rootView.RestrictionBox.MaxPoint.X = assemblyTotalDimensions.MaximumPoint.X +
                        this.DefSettings.MinFreeSpaceToGrid;
                      isChangedDrawing = true;
                    }

                    // The Y edges are checked the same way but use MinFreeSpaceToGridHor.
                    if( Math.Abs( assemblyTotalDimensions.MinimumPoint.Y - rootView.RestrictionBox.MinPoint.Y ) <
                      this.DefSettings.MinFreeSpaceToGridHor )
                    {
                      rootView.RestrictionBox.MinPoint.Y = assemblyTotalDimensions.MinimumPoint.Y -
                        this.DefSettings.MinFreeSpaceToGridHor;
                      isChangedDrawing = true;
                    }

                    if( Math.Abs( assemblyTotalDimensions.MaximumPoint.Y - rootView.RestrictionBox.MaxPoint.Y ) <
                      this.DefSettings.MinFreeSpaceToGridHor )
                    {
                      rootView.RestrictionBox.MaxPoint.Y = assemblyTotalDimensions.MaximumPoint.Y +
                        this.DefSettings.MinFreeSpaceToGridHor;
                      isChangedDrawing = true;
                    }

                    // Modify writes the widened box to the view even when saveWorkInTool is false.
                    if( isChangedDrawing )
                    {
                      rootView.Modify();
                    }

                    //Get adding point certain assembly
                    PointList pntlist = new PointList();
                    PointList pntlistY = new PointList();

                    DrawingObjectEnumerator drwGrd = grid.GetObjects();
                    while( drwGrd.MoveNext() )
                    {
                      if( drwGrd.Current is TSD.GridLine )
                      {
                        TSD.GridLine gridLine = drwGrd.Current as TSD.GridLine;

                        // A grid line whose ends share X within 0.001 runs along Y, and its lower
                        // end goes into pntlist for the dimension along X. A line whose ends share
                        // Y runs along X, and its left end goes into pntlistY. Lines that fit
                        // neither test are skipped.
                        if( Math.Abs( gridLine.StartLabel.GridPoint.X - gridLine.EndLabel.GridPoint.X ) < 0.001 )
                        {
                          Point newPoint = new Tekla.Structures.Geometry3d.Point( gridLine.StartLabel.GridPoint );
                          if( gridLine.EndLabel.GridPoint.Y < newPoint.Y )
                            newPoint.Y = gridLine.EndLabel.GridPoint.Y;
                          pntlist.Add( newPoint );
                        }
                        else if( Math.Abs( gridLine.StartLabel.GridPoint.Y - gridLine.EndLabel.GridPoint.Y ) < 0.001 )
                        {
                          Point newPoint = new Tekla.Structures.Geometry3d.Point( gridLine.StartLabel.GridPoint );
                          if( gridLine.EndLabel.GridPoint.X < newPoint.X )
                            newPoint.X = gridLine.EndLabel.GridPoint.X;
                          pntlistY.Add( newPoint );
                        }
                      }
                    }

                    bool isMinFound = false;
                    bool isMaxFound = false;
                    foreach( Point p in pntlist )
                    {
                      // If no grid point lies within 0.1 of an assembly extreme, that extreme
                      // point is added, so the chain reaches both assembly ends.
                      if( Math.Abs( p.X - assemblyTotalDimensions.MinimumPoint.X ) < 0.1 )
                        isMinFound = true;
                      if( Math.Abs( p.X - assemblyTotalDimensions.MaximumPoint.X ) < 0.1 )
                        isMaxFound = true;
                    }

                    if( !isMinFound )
                      pntlist.Add( assemblyTotalDimensions.MinimumPoint );
                    if( !isMaxFound )
                      pntlist.Add( assemblyTotalDimensions.MaximumPoint );

                    // A set is made only when there are more than two points. For example, two
                    // vertical grid lines plus both assembly ends give four points. The line is
                    // placed along (0,-1,0) at DistanceDimLineGrid times the view scale, e.g. 12.5
                    // × 20 = 250 at scale 20.
                    if( pntlist.Count > 2 )
                    {
                      straightDimensionSetHandler.CreateDimensionSet(
                          rootView,
                          pntlist,
                          new Tekla.Structures.Geometry3d.Vector( 0, -1, 0 ),
                          this.DefSettings.DistanceDimLineGrid * DrawTools.Core.TeklaComponentHandler.Drawings.View.GetView( ref rootView ).Scale,
                          sda );

                      isChangedDrawing = true;
                    }

                    isMinFound = false;
                    isMaxFound = false;
                    foreach( Point p in pntlistY )
                    {
                      if( Math.Abs( p.Y - assemblyTotalDimensions.MinimumPoint.Y ) < 0.1 )
                        isMinFound = true;
                      if( Math.Abs( p.Y - assemblyTotalDimensions.MaximumPoint.Y ) < 0.1 )
                        isMaxFound = true;
                    }

                    if( !isMinFound )
                      pntlistY.Add( assemblyTotalDimensions.MinimumPoint );
                    if( !isMaxFound )
                      pntlistY.Add( assemblyTotalDimensions.MaximumPoint );

                    // With two or fewer points, the break leaves the grid loop without making the
                    // set to the left; a set already made below remains.
                    if( pntlistY.Count <= 2 )
                      break;

                    // Placed along (-1,0,0), at HorDistanceVertDimLineGrid times the view scale.
                    straightDimensionSetHandler.CreateDimensionSet(
                        rootView,
                        pntlistY,
                        new Tekla.Structures.Geometry3d.Vector( -1, 0, 0 ),
                        this.DefSettings.HorDistanceVertDimLineGrid * DrawTools.Core.TeklaComponentHandler.Drawings.View.GetView( ref rootView ).Scale,
                        sda );

                    isChangedDrawing = true;
                    // Only the first grid object in the view is handled.
                    break;
                  }
                }

                // Either way, the part loop ends after the first qualifying beam. Modify and
                // PlaceViews run only when the drawing has changed and saving is requested.
                if( !isChangedDrawing || saveWorkInTool == false )
                  break;

                rootView.Modify();

                drw.PlaceViews();
                break;
              }
            }
          }
        }

        // Returns to the global plane before the next view.
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(
          curretTransformationPlaneAfter );
      }

      model.GetWorkPlaneHandler().SetCurrentTransformationPlane(
        curretTransformationPlaneBefore );
    }
    catch( Exception ex )
    {
      // Puts back the plane from entry so a failure does not leave the model in a view's
      // coordinates; the exception is logged and not rethrown.
      model.GetWorkPlaneHandler().SetCurrentTransformationPlane(
        curretTransformationPlaneBefore );
      InformationLog.AddException( ex.ToString(), LogItemInformationType.NOTHING );
    }

    // Saving happens after the try block, so it also runs when an exception came after a change
    // was made.
    if( isChangedDrawing && saveWorkInTool )
    {
      if( this.drawingHandler.SaveActiveDrawing() == false )
      {
        InformationLog.AddError( "Could not save drawing", LogItemInformationType.NOTHING );
      }
    }

  }
} // -- end class -- GridDimCommand --
