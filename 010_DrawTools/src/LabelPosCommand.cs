/*
 * Walks the views on a drawing sheet that HandleThisView accepts for the front view name in
 * LabelPosDefs. In each accepted view it looks for the first part whose model object is a beam
 * with a top-level assembly whose main part is also a beam. The constructor loads the LabelPosDefs
 * settings and writes them back. While a view is searched, the model work plane is switched to
 * that view's display coordinate system, and it is restored afterwards and also on an exception.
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

internal sealed class LabelPosCommand : DrawingDefinerBase
{
  public LabelPosCommand( Tekla.Structures.Drawing.DrawingHandler drawingHandler )
  {
    this.drawingHandler = drawingHandler;

    // Uses the shared LabelPosDefs instance; the file is read and then saved straight back with
    // the values just read.
    this.udaProgramNameValue = LabelPosDefs.GetInstance().ProgramName;
    LabelPosDefs.GetInstance().ReadFromFile();
    LabelPosDefs.GetInstance().SaveToFile();
  }

  Tekla.Structures.Drawing.DrawingHandler drawingHandler;
  public override void DoIt( Tekla.Structures.Drawing.Drawing drw, bool saveWorkInTool )
  {
    bool isChangedDrawing = false;
    // The plane active on entry is stored so both the normal path and the catch block can put it
    // back.
    Model model = new Model();
    TransformationPlane curretTransformationPlaneBefore =
        model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

    try
    {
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

        if( !HandleThisView( rootView, LabelPosDefs.GetInstance().NameOfFrontView ) )
          continue;

        // Each view is searched in its own display coordinate system.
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
              // Climbs to the outermost assembly: assembly keeps the last non-null result, and it
              // is left unchanged when the beam has none.
              Assembly subAssembly = ( ( Beam )mdlObj ).GetAssembly();
              for( ; subAssembly != null; subAssembly = subAssembly.GetAssembly() )
                assembly = subAssembly;

              // The part loop ends at the first beam that passes this test. PlaceViews is called
              // only when isChangedDrawing and saveWorkInTool are both true.
              if( assembly != null && assembly.GetMainPart() as Beam != null )
              {
                if( !isChangedDrawing || saveWorkInTool == false )
                  break;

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
      // Puts back the plane from entry and logs the exception instead of rethrowing it.
      model.GetWorkPlaneHandler().SetCurrentTransformationPlane(
        curretTransformationPlaneBefore );
      InformationLog.AddException( ex.ToString(), LogItemInformationType.NOTHING );
    }

    // The drawing is saved only when both flags are true, checked after the try block.
    if( isChangedDrawing && saveWorkInTool )
    {
      if( this.drawingHandler.SaveActiveDrawing() == false )
      {
        InformationLog.AddError( "Could not save drawing", LogItemInformationType.NOTHING );
      }
    }

  }
} // -- end class -- LabelPosCommand --
