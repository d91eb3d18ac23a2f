/*
 * Rebuilds absolute straight dimension sets in the configured front view so that they measure from
 * the minimum point of the assembly's main part. DoIt switches the model work plane to each
 * matching view and takes that origin from the first suitable beam in the view. It then replaces
 * each absolute StraightDimensionSet with a new, freely placed set built from the origin, the
 * first start point and all end points, at a computed distance. The original work plane is
 * restored, also on error, and the drawing is saved when something changed and saving was
 * requested.
 */
using System;
using pelnovel;
using Model = Tekla.Structures.Model.Model;
using DrawTools;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Core = DrawTools.Core;

/// <summary>This is the C# Drawing Definer that has been generated</summary>
/// 
sealed class StraightDimensionSetAligner : DrawingDefinerBase
{
	#region constructor

	/// <summary>
	/// Used only to save the active drawing at the end of DoIt.
	/// </summary>
	private DrawingHandler drawingHandler;

	/// <summary>Default constructor</summary>
	public StraightDimensionSetAligner(DrawingHandler drawingHandlerArg) : base()
	{
		this.drawingHandler = drawingHandlerArg;
		// SetAbsDimDefs ignores writes to ProgramName, so this is always its fixed program name.
		udaProgramNameValue = _myDefs_.ProgramName;
		// settings
		_myDefs_.ReadFromFile();
		// Saving right after reading writes the front view name, whether loaded or the fallback,
		// back to the file.
		_myDefs_.SaveToFile();
	} // constructor

	#endregion constructor

	// private handler
	// ---------------------------------------------
	private SetAbsDimDefs _myDefs_
	{ 
		get
		{ 
			return SetAbsDimDefs.GetInstance(); 
		} 
	} // property _myDefs_

	// ---------------------------------------------
	protected override void FillDrawingObjectsRemoveList()
	{ 
		// add all object types which we are NOT interested in our drawing handles
		drawingObjectsModuleRemoveList.Add(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSIONSET);
	} // FillDrawingObjectsRemoveList

	// ---------------------------------------------
	public override void DoIt(Drawing drw, bool saveWorkInTool)
	{
		bool itemChanged = false;
		Model model = new Model();
		// Captured before anything changes, so both the normal path and the catch block can
		// restore it.
		TransformationPlane currentTransformationplane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		try
		{ 
			bool b = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());  // set to global
			TransformationPlane tPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			ContainerView c = drw.GetSheet();
			DrawingObjectEnumerator doe = c.GetViews();
			// Declared outside the view loop, so a view without a suitable beam keeps the origin
			// found in an earlier view, or (0, 0, 0) if none has been found yet.
			Point origin = new Point();
			while (doe.MoveNext())
			{  // loop views
				View v = doe.Current as View;
				// only for certain views
				if (v != null && HandleThisView(v, _myDefs_.NameOfFrontView)) 
				{	
					// set the identifiers for current view
					model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(v.DisplayCoordinateSystem));
					// The same enumerator is walked twice: first to find the origin, then, after
					// Reset, to rebuild the dimension sets.
					DrawingObjectEnumerator doe_ =v.GetObjects();
                    // 2010-03-23 We need the right coordinates for the dimension line, so it seams best 
                    // to retreive the origin from the matching part
                    Assembly assembly = null;
                    while (doe_.MoveNext())
                    { // loop objects in view
                        if (doe_.Current is Tekla.Structures.Drawing.Part)
                        { // part
                            Tekla.Structures.Model.ModelObject part = model.SelectModelObject((doe_.Current as Tekla.Structures.Drawing.Part).ModelIdentifier);
                            if (part is Beam)
                            {
                                // Climbs to the outermost assembly; each step replaces assembly
                                // until GetAssembly returns null.
                                for (Assembly tmpAss = ((Beam)part).GetAssembly(); tmpAss != null; tmpAss = tmpAss.GetAssembly())
                                {
                                    assembly = tmpAss;
                                }
                                if (assembly != null)
                                {
                                    Beam tmpMainPart = assembly.GetMainPart() as Beam;
                                    if (tmpMainPart != null)
                                    {
                                        Solid solid = tmpMainPart.GetSolid();
                                        // The solid is read in the view's display coordinate
                                        // system, so MinimumPoint is in view coordinates; the
                                        // first beam that gets this far ends the search.
                                        origin = solid.MinimumPoint;
                                        break;
                                    }
                                }
                            }
                        } // v.Current is Part
                    }
                    doe_.Reset();
                    while (doe_.MoveNext())
                    { // transform straight dimensions
                        StraightDimensionSet dim = doe_.Current as StraightDimensionSet;
                        if (dim != null)
                        {
                            bool firstDimension = true;
                            // Only absolute sets are rebuilt; other dimension types stay as they
                            // are.
                            if (dim.Attributes.DimensionType == DimensionSetBaseAttributes.DimensionTypes.Absolute)
                            {
                                StraightDimensionSetHandler sdsh = new StraightDimensionSetHandler();
                                PointList pointList = new PointList();
                                Vector upDirection = new Vector();
                                // distance stays 10000 unless the up direction is close to -X or
                                // -Y; minCoordinate starts high so that the first qualifying start
                                // point replaces it.
                                double distance = 10000.0;
                                double minCoordinate = 100000.0;
                                DrawingObjectEnumerator dimensions = dim.GetObjects();
                                while (dimensions.MoveNext())
                                { // loop dimensions of set
                                    StraightDimension straightDimension = dimensions.Current as StraightDimension;
                                    if (straightDimension != null)
                                    {
                                        if (firstDimension)
                                        {
                                            // The list starts with the origin and the first start
                                            // point and then gets every end point, skipping points
                                            // already in it: with origin (-50,0,0), the dimensions
                                            // (0,0,0)-(100,0,0) and (100,0,0)-(250,0,0) give -50,
                                            // 0, 100, 250 along X.
                                            if (!pointList.Contains(origin))
                                            {
                                                pointList.Add(origin);
                                            }
                                            if (!pointList.Contains(straightDimension.StartPoint))
                                            {
                                                pointList.Add(straightDimension.StartPoint);
                                            }
                                            upDirection = straightDimension.UpDirection;
                                            firstDimension = false;
                                        }

                                        // With the up direction near -X, the start point with the
                                        // smallest Y sets distance to its Distance plus its Y gap
                                        // from the origin: Distance 200, start Y 20 and origin Y 0
                                        // give 220. Near -Y, the same rule uses X.
                                        if (upDirection.X < -0.9 && upDirection.Y > -0.1)
                                        {
                                            if (straightDimension.StartPoint.Y < minCoordinate)
                                            {
                                                minCoordinate = straightDimension.StartPoint.Y;
                                                distance = straightDimension.Distance + Math.Abs(straightDimension.StartPoint.Y - origin.Y);
                                            }
                                        }
                                        else if (upDirection.X > -0.1 && upDirection.Y < -0.9 && straightDimension.StartPoint.X < minCoordinate)
                                        {
                                            minCoordinate = straightDimension.StartPoint.X;
                                            distance = straightDimension.Distance + Math.Abs(straightDimension.StartPoint.X - origin.X);
                                        }

                                        if (!pointList.Contains(straightDimension.EndPoint))
                                        {
                                            pointList.Add(straightDimension.EndPoint);
                                        }
                                    }
                                }

                                // If firstDimension is still true, the set held no
                                // StraightDimension and is left in place.
                                if (!firstDimension)
                                {
                                    StraightDimensionSet.StraightDimensionSetAttributes attributes = dim.Attributes;
                                    attributes.DimensionType = DimensionSetBaseAttributes.DimensionTypes.Absolute;
                                    attributes.Placing.Placing = DimensionSetBaseAttributes.Placings.Free;
                                    attributes.Placing.Distance.MinimalDistance = distance;
                                    // The old set is deleted, and a new one is created from the
                                    // collected points with the copied attributes, free placing
                                    // and the computed distance.
                                    dim.Delete();
                                    sdsh.CreateDimensionSet(v, pointList, upDirection, distance, attributes);
                                    itemChanged = true;
                                }
                            }
                        }
					} // loop objects in view
					 
					// When saving is requested, the view is modified and the views are re-placed
					// after any change, before the work plane is set back.
					if (itemChanged)
					{ 
						if (saveWorkInTool)
						{ 
							((DatabaseObject)v).Modify();
							drw.PlaceViews();
						} // saveWorkInTool==true
					} // itemChanged
					 
					// set back transformation
					model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tPlane);

				} // HandleThisView(v)==false
			} // while
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationplane);
		}
		catch (Exception exc)
		{ 
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationplane);
			InformationLog.AddException(exc.ToString(), Core.LogItemInformationType.NOTHING);
		}

		// A successful save ends DoIt; a failed one is logged as an error.
		if (itemChanged && saveWorkInTool)
		{ 
			if (this.drawingHandler.SaveActiveDrawing() == true)
			{ 
				return;
			} // SaveActiveDrawing
			else
			{ 
				InformationLog.AddError("An error occurred when saving the drawing.", Core.LogItemInformationType.NOTHING);
			} // SaveActiveDrawing
		} // itemChanged 
	} // DoIt
} // class StraightDimensionSetAligner : DrawingDefinerBase
