using System;
using DrawTools;
using DrawTools.Core;
using static DrawTools.Core.Constants;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using View = Tekla.Structures.Drawing.View;
using DrawingsView = DrawTools.Core.TeklaComponentHandler.Drawings.View;

/// <summary>
/// Dimensions the centre of gravity of the main part in the top view.
/// </summary>
internal sealed class CogDimensionDrawer:DrawingDefinerBase
{
    private DrawingHandler drawingHandler;

    private DrawTools.DimCogDefs defs
    {
        get
        {
            return DimCogDefs.GetInstance();
        }
    }



	public CogDimensionDrawer(DrawingHandler tekla)
	{
	    this.drawingHandler = tekla;


		// The user property value that RemoveExistingDrawingObjects uses to find this tool's
		// earlier objects.
		this.udaProgramNameValue=defs.ProgramName;

     	// Writing straight after reading puts every default into the file, so a missing file ends
     	// up holding the full key set.
     	defs.ReadFromFile();
		defs.SaveToFile();
    
    }


    /// <summary>
    /// Add drawing objects to be removed before reconciling
    /// </summary>
    protected override void FillDrawingObjectsRemoveList()
	{
        this.drawingObjectsModuleRemoveList.Add(DrawingObjectTypes.TEXT);
		drawingObjectsModuleRemoveList.Add(DrawingObjectTypes.SYMBOL);
		drawingObjectsModuleRemoveList.Add(DrawingObjectTypes.STRAIGHTDIMENSION);
	} 

	/// <summary>
	/// Places the centre of gravity marks on the top view of the drawing.
	/// </summary>
	/// <param name="drw">The drawing of interest</param>
	/// <param name="saveWorkInTool">if careing to save the drawing or not. </param>
	public override void DoIt(Tekla.Structures.Drawing.Drawing drw, bool saveWorkInTool)
    {

        Tekla.Structures.Drawing.CastUnitDrawing myview = drw as Tekla.Structures.Drawing.CastUnitDrawing;
        Tekla.Structures.Drawing.AssemblyDrawing myAssmbl = drw as Tekla.Structures.Drawing.AssemblyDrawing;
        if (myview == null && myAssmbl == null)
        {
            InformationLog.AddError("DoIt:Not a casting drawing", LogItemInformationType.NOTHING);
            return;
        }

        bool drawDimCog = false;
        // Use working point instead of absolute point
        Tekla.Structures.Model.Model mModel = new Tekla.Structures.Model.Model();
        Tekla.Structures.Model.TransformationPlane oldTP = mModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

        try
        {
            // Switches to the global plane first so absoluteTP can restore it after each view.
            mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new Tekla.Structures.Model.TransformationPlane());
            Tekla.Structures.Model.TransformationPlane absoluteTP = mModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            DrawingObjectEnumerator Views1 = drw.GetSheet().GetViews();
            while (Views1.MoveNext())
            {
                Tekla.Structures.Drawing.View tmpView = Views1.Current as Tekla.Structures.Drawing.View;

                // Only views that HandleThisView accepts for the configured top view name are
                // processed.
                if (tmpView == null || !HandleThisView(tmpView, defs.NameOfTopView))
                    continue; // skip this view    

                // This little beauty can be here for making the work points snap.
                mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new Tekla.Structures.Model.TransformationPlane(tmpView.DisplayCoordinateSystem));

                /* Adapt to CastUnitDrawing and AssemblyDrawing */
                Tekla.Structures.Identifier id;
                if (drw is Tekla.Structures.Drawing.CastUnitDrawing)
                {
                    id = (drw as Tekla.Structures.Drawing.CastUnitDrawing).AssemblyIdentifier;
                }
                else
                {
                    id = (drw as Tekla.Structures.Drawing.AssemblyDrawing).AssemblyIdentifier;
                }

                // The drawing is either a cast unit or an assembly drawing, as checked at the top,
                // so one of the casts above applies.
                Tekla.Structures.Model.Assembly asmbl = (Assembly)mModel.SelectModelObject(id);


                // Only a beam main part is handled; other main parts leave the view unchanged.
                Tekla.Structures.Model.Beam beam1 = asmbl.GetMainPart() as Tekla.Structures.Model.Beam;
                if (beam1 != null)
                {

                    // Clean the previous ones
                    DrawingObjectEnumerator existObj = tmpView.GetAllObjects();
                    // The result of the removal becomes the flag that later leads to placing views
                    // and saving.
                    drawDimCog = RemoveExistingDrawingObjects(existObj, udaProgramNameValue);

                    // Perform the actual drawings.
                    handleDrawing((View)tmpView, asmbl, beam1, ref drawDimCog);

                }

                if (drawDimCog)
                {
                    if (saveWorkInTool)
                    {
                        drw.PlaceViews();
                    }
                }
                // Back to the global plane before the next view, so each view sets its own display
                // plane from the same start.
                mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(absoluteTP);

            }

            mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oldTP);
            // The plane may need to restore also the normal in some cases; In this program there is no such needs
        }
        catch (Exception e)
        {
            // The old plane is restored on failure too, so an exception does not leave the model
            // in the view plane.
            mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oldTP);
            InformationLog.AddException(e.ToString(), LogItemInformationType.NOTHING);
        }

        // The drawing is saved only if work was done and the caller asked to save.
        if (drawDimCog)
        {
            if (saveWorkInTool)
            {
                if (drawingHandler.SaveActiveDrawing() == false)
                {
                    InformationLog.AddError("Problem, The drawing could not be saved", LogItemInformationType.NOTHING);
                }
            }
        }
       
	} // End of DoIt

    private void handleDrawing(View myView, Assembly actAsmbl, Beam myPart, ref bool createDrawing)
    {



        // first we get the highest loop from the part
        Tekla.Structures.Model.Solid actSolid = myPart.GetSolid();
        Tekla.Structures.Solid.FaceEnumerator FaceEnumerator = actSolid.GetFaceEnumerator();

        Boolean found = false;
        // Loops are capped at 20 vertices; the inner loop stops after 20, so extra vertices are
        // ignored.
        Point[] foundPoints = new Point[20];
        int foundCount = 0;
        Point[] points = new Point[20];
        int count = 0;
        double maxVZ = -100000;

        while (FaceEnumerator.MoveNext())
        {
            Tekla.Structures.Solid.Face face = FaceEnumerator.Current as Tekla.Structures.Solid.Face;

            Tekla.Structures.Solid.LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
            while (loopEnumerator.MoveNext())
            {
                count = 0;
                Tekla.Structures.Solid.Loop loop = loopEnumerator.Current as Tekla.Structures.Solid.Loop;

                Tekla.Structures.Solid.VertexEnumerator vertEnumerator = loop.GetVertexEnumerator();
                double sumVZ = 0;

                while (vertEnumerator.MoveNext())
                {
                    points[count] = vertEnumerator.Current as Point;
                    sumVZ += points[count].Z;
                    count++;
                    if (count > 19) break;
                }
                // With a loop that has no vertices, count is zero and the average is NaN, which
                // then fails the comparison below.
                double averVZ = sumVZ / count;
                // Leaves the loops of this face at the first loop whose average Z is not above the
                // best so far; later faces are still checked.
                if (!(averVZ > maxVZ))
                {
                    break;
                }
                maxVZ = averVZ;
                found = true;
                for (int i = 0; i < count; i++)
                {
                    foundPoints[i] = points[i];
                }
                foundCount = count;
            }
        }

        if (found)
        {
            Point topPoint = new Point(100000, 0, 0);
            double topPointMinY = 100000;
            // topPoint is the vertex with the smallest X in the chosen loop, and topPointMinY is
            // the smallest Y there, which may come from another vertex.
            for (int i = 0; i < foundCount; i++)
            {
                if (foundPoints[i].X < topPoint.X)
                {
                    topPoint = foundPoints[i];
                }
                if (foundPoints[i].Y < topPointMinY)
                {
                    topPointMinY = foundPoints[i].Y;
                }
            }

            // The centre of gravity comes from the assembly report properties in model coordinates
            // and is moved into the view's display coordinates.
            Point posBottom = transformPoint(myView, actAsmbl);


            // Step 3: Create or remove the top dim in the view
            // The dims seems not being in GLOBAL coordinates. So we need to transform them
            /* Dims code begins */

            if (defs.DrawDimLineToCOG)
            {
                // Paper distance times view scale gives the dimension line offset in view units.
                double dimLineLength = defs.DistanceDimLineSymbol * DrawingsView.GetView(ref myView).Scale;
                Tekla.Structures.Drawing.ModelObject mo = null;
                StraightDimensionSet.StraightDimensionSetAttributes attr =
                    new StraightDimensionSet.StraightDimensionSetAttributes(mo);
                attr.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Relative;
                attr.Placing.Placing = DimensionSetBaseAttributes.Placings.Fixed;
                StraightDimension dim = new StraightDimension(myView, topPoint, posBottom,
                    new Vector(0, -1, 0), dimLineLength, attr);
                bool createTopDim = dim.Insert();
                if (createTopDim)
                {
                    dim.SetUserProperty(udaProgramName, udaProgramNameValue);
                }
            }


            // Step 4: Create or remove the symbol in the view
            Point symbolPos = new Point(posBottom.X, topPointMinY);
            string[] splittedLoaded = defs.SymbolOfCOG.Split('@');
            int symbolHeight = Convert.ToInt32(splittedLoaded[1]);
            Symbol symbol = new Symbol(myView, symbolPos, new SymbolInfo(splittedLoaded[0], symbolHeight));
            symbol.Attributes.Height = defs.SymbolHeight;
            bool createSymbol = symbol.Insert();
            if (createSymbol)
            {
                symbol.SetUserProperty(udaProgramName, udaProgramNameValue);
            }



            // Step 5: Create the text indicating the length
            Point posText = new Point(symbolPos.X + defs.LabelInsertionDeltaX * DrawingsView.GetView(ref myView).Scale,
                                          symbolPos.Y - defs.LabelInsertionDeltaY * DrawingsView.GetView(ref myView).Scale);
            // The label shows the X distance from the leftmost top vertex to the centre of
            // gravity, rounded; for example 1234.6 minus 10.0 gives 1225.
            int dist = (int)System.Math.Round((posBottom.X) - (topPoint.X));


            Tekla.Structures.Drawing.Text.TextAttributes txtAttr = new Tekla.Structures.Drawing.Text.TextAttributes();
            txtAttr.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();
            Tekla.Structures.Drawing.Text txt = new Tekla.Structures.Drawing.Text(myView, posText, dist.ToString(), txtAttr);
            txt.Attributes.Frame.Type = FrameTypes.Sharpened;
            bool createText = txt.Insert();
            if (createText)
            {
                txt.SetUserProperty(udaProgramName, udaProgramNameValue);
            }

            // Handling the COG Dim stuffs
            createDrawing = true;
        }
    }

    /// <summary>
    /// Gets the centre of gravity of the assembly in the view coordinates
    /// </summary>
    /// <param name="mView">The view we are in</param>
    /// <param name="myAsmbl">The assembly we are in</param>
    /// <returns>The centre of gravity point</returns>
    private Point transformPoint(View mView, Assembly myAsmbl)
    {
        double localPosCOGX = 0;
        double localPosCOGY = 0;
        double localPosCOGZ = 0;

        // Properties that are not found leave the coordinate at 0.
        myAsmbl.GetReportProperty("IXVARO_COG.X", ref localPosCOGX);
        myAsmbl.GetReportProperty("IXVARO_COG.Y", ref localPosCOGY);
        myAsmbl.GetReportProperty("IXVARO_COG.Z", ref localPosCOGZ);

        return Tekla.Structures.Geometry3d.MatrixFactory.ToCoordinateSystem(mView.DisplayCoordinateSystem).Transform(
            new Point(localPosCOGX, localPosCOGY, localPosCOGZ));
    }

} // End of the class
