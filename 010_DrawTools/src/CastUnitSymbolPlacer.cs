/*
 * Places a cast-side and a mold-side symbol in the top view of an open cast unit drawing. DoIt
 * switches the model work plane to each matching view, calls RemoveExistingDrawingObjects with
 * this tool's program name value, then hands the assembly's main beam to DisplaySymbolOnCastUnit.
 * That method scans the beam's solid contour, probes outward from mid-length in two opposite
 * directions chosen by the PARTTYPE user property, offsets the outermost hits and inserts both
 * symbols with a shared angle. The caller's work plane is put back before the drawing is saved.
 */
using System;
using System.Collections.Generic;
using pelnovel;
using Model = Tekla.Structures.Model.Model;
using DrawTools;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Core = DrawTools.Core;

/// <summary>This is the C# Drawing Definer that has been generated</summary>
/// 
sealed class CastUnitSymbolPlacer : DrawingDefinerBase
{ 
	#region constructor

	private DrawingHandler drawingHandler;

	/// <summary>Default constructor</summary>
	public CastUnitSymbolPlacer(DrawingHandler drawingHandlerArg)
	{
		this.drawingHandler = drawingHandlerArg;
		// This value is passed to RemoveExistingDrawingObjects and also written as a user property
		// on each symbol that inserts successfully, so both use the same tag.
		udaProgramNameValue = _myDefs_.ProgramName;

		// settings
		_myDefs_.ReadFromFile();
		// Saving straight after reading writes the loaded values back to the settings file before
		// any drawing is processed.
		_myDefs_.SaveToFile();
	} // constructor

	#endregion constructor

	// private handler
	// ---------------------------------------------
	private SymCastMoldSideDefs _myDefs_
	{
		get
		{
			return SymCastMoldSideDefs.GetInstance();
		}
	} // property _myDefs_

	// ---------------------------------------------
	protected override void FillDrawingObjectsRemoveList()
	{
		// add all object types which we are NOT interested in our drawing handles
		drawingObjectsModuleRemoveList.Add(Core.Constants.DrawingObjectTypes.SYMBOL);
	} // FillDrawingObjectsRemoveList

	// ---------------------------------------------
	public override void DoIt(Drawing drw, bool saveWorkInTool)
	{
		CastUnitDrawing cd;
		cd = drw as CastUnitDrawing;
		// Only cast unit drawings carry the assembly identifier used below; any other drawing is
		// logged and left untouched.
		if (cd == null)
		{
			InformationLog.AddError("You have to open the drawing in which the material standard is to be defined.", Core.LogItemInformationType.NOTHING);
			return;
		}

		bool itemChanged = false;
		Model model = new Model();
		// The caller's work plane is captured first, so both the normal path and the catch block
		// can restore it.
		TransformationPlane currentTransformationplane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		try
		{
			bool b = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
			TransformationPlane tPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			ContainerView c = drw.GetSheet();
			DrawingObjectEnumerator doe = c.GetViews();
			while (doe.MoveNext())
			{ // loop views
				View v = doe.Current as View;

				// only for certain views
				if (v != null && HandleThisView(v, _myDefs_.NameOfTopView))
				{
					// set the identifiers for current view
					model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(v.DisplayCoordinateSystem));

					// The assembly is selected while the work plane is the view's display
					// coordinate system, so the geometry read from it comes back in view
					// coordinates.
					Identifier id = ((CastUnitDrawing)drw).AssemblyIdentifier;
					Assembly assembly = (Assembly)model.SelectModelObject(id);
					// Only a Beam main part gets symbols; any other main part skips straight to
					// the change check.
					Beam mainPart = assembly.GetMainPart() as Beam;
					if (mainPart != null)
					{
						DrawingObjectEnumerator doe_ = v.GetAllObjects();
						// The returned flag replaces itemChanged, and the symbol placement below
						// may then set it to true.
						itemChanged = RemoveExistingDrawingObjects(doe_, udaProgramNameValue);

						DisplaySymbolOnCastUnit(model, v, mainPart, ref itemChanged);
					} // mainPart==null

					if (itemChanged)
					{
						if (saveWorkInTool)
						{
							drw.PlaceViews();
						}
					}

					// set back transformation
					model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tPlane);
				} // v==null
			} // while
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationplane);
		}
		catch (Exception exc)
		{
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationplane);
			InformationLog.AddException(exc.ToString(), Core.LogItemInformationType.NOTHING);
		}

		if (itemChanged && saveWorkInTool)
		{
			drw.PlaceViews();
		} // saveWorkInTool==true

		// Saving needs both a change and a caller request; a successful save ends DoIt, and a
		// failed one is logged.
		if (itemChanged && saveWorkInTool)
		{
			if (this.drawingHandler.SaveActiveDrawing() == true)
			{
				return;
			}
			else
			{
				InformationLog.AddError("An error occurred when saving the drawing.", Core.LogItemInformationType.NOTHING);
			}
		} // itemChanged
	} // DoIt
	 
	#region private methods

	// ----------------------------------------------
	private void DisplaySymbolOnCastUnit(Model m, View view, Beam b, ref bool itemChanged)
	{
		// A missing model, view or beam leaves the drawing and itemChanged unchanged.
		if (b == null || view == null || m == null)
		{ 
			return;
		} 

		Point castSidePoint		= new Point();
		Point moldSidePoint		= new Point();
		CoordinateSystem coordinateSystem = b.GetCoordinateSystem();

		double beamLength   = Distance.PointToPoint(b.StartPoint, b.EndPoint);
		SetPlane setPlane	= new SetPlane(m);
		// Begin receives the beam's own coordinate system, where the beam runs along X from its
		// start point; the probe at (beamLength / 2, 0, 0) assumes this frame.
		setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);

		// partType starts at -1, so unless the read sets it, both switches below take their
		// default branches.
		int partType = -1;
		b.GetUserProperty("PARTTYPE", ref partType);

		string axisToObserveAtSolid = string.Empty;
		// Types 1 and 5 scan the solid along -Z; every other value, including unknown ones, scans
		// along X.
		switch (partType)
		{
			case 0:
				axisToObserveAtSolid = "X";
				break;
			case 1:
				axisToObserveAtSolid = "-Z";
				break;
			case 2:
				axisToObserveAtSolid = "X";
				break;
			case 3:
				axisToObserveAtSolid = "X";
				break;
			case 4:
				axisToObserveAtSolid = "X";
				break;
			case 5:
				axisToObserveAtSolid = "-Z";
				break;
			default:
				axisToObserveAtSolid = "X";
				break;
		}
		
		List<Point> contour = new List<Point>();
		GetSolidContourScan(m, b, ref contour, axisToObserveAtSolid);
		List<LineSegment> lines = new List<LineSegment>();
		lines = GetLinesFromContourPoints(contour);

		LineSegment castSideProbe = new LineSegment();
		LineSegment moldSideProbe = new LineSegment();

		// Both probes start at mid-length on the beam axis and reach 10000 units, so contour
		// points farther out along a probe give no hit.
		Point probeStart = new Point(beamLength / 2, 0, 0);

		// Each type pairs opposite directions: type 0 puts the cast side toward +Y and type 2
		// toward -Y; types 3 and 4 use -X and +X; types 1 and 5 use -Z and +Z. Unknown types use
		// the type 0 pair and log a warning.
		switch (partType)
		{
			case 0:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 10000.0, 0.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, -10000.0, 0.0)));
				break;
			case 1:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 0.0, -10000.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 0.0, 10000.0)));
				break;
			case 2:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, -10000.0, 0.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 10000.0, 0.0)));
				break;
			case 3:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(-10000.0, 0.0, 0.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(10000.0, 0.0, 0.0)));
				break;
			case 4:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(10000.0, 0.0, 0.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(-10000.0, 0.0, 0.0)));
				break;
			case 5:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 0.0, 10000.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 0.0, -10000.0)));
				break;
			default:
				castSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, 10000.0, 0.0)));
				moldSideProbe = new LineSegment(probeStart, new Point(probeStart + new Vector(0.0, -10000.0, 0.0)));
				InformationLog.AddWarning("Unknown part type.", Core.LogItemInformationType.NOTHING);
				break;
		}

		List<Point> castSideHits = new List<Point>();
		List<Point> moldSideHits = new List<Point>();

		foreach (LineSegment lineSegment1 in lines)
		{
			// Each plane passes through a contour point with the probe direction as its normal, so
			// the probe meets it at that point's depth: with probeStart (2000, 0, 0), a +Y probe
			// and point (1500, 300, 40), the hit is (2000, 300, 0).
			GeometricPlane castSidePlane  = new GeometricPlane(lineSegment1.Point1, new Vector(new Point(castSideProbe.Point2 - castSideProbe.Point1)));
			GeometricPlane moldSidePlane = new GeometricPlane(lineSegment1.Point1, new Vector(new Point(moldSideProbe.Point2 - moldSideProbe.Point1)));

			Point point1 = null;
			Point point2 = null;

			point1 = Intersection.LineSegmentToPlane(castSideProbe, castSidePlane);
			point2 = Intersection.LineSegmentToPlane(moldSideProbe, moldSidePlane);

			if (point1 != null)
			{
				castSideHits.Add(point1);
			}
			if (point2 != null)
			{
				moldSideHits.Add(point2);
			}

		}

		// Starting at double.MinValue lets the first hit always win, so the farthest hit marks the
		// outermost contour extent; with no hits the point keeps its initial new Point() value.
		double dist1 = double.MinValue;
		double dist2 = double.MinValue;

		foreach (Point point1 in castSideHits)
		{
			double distance = Distance.PointToPoint(probeStart, point1);
			if (distance > dist1)
			{
				castSidePoint = point1;
				dist1 = distance;
			}
		}

		foreach (Point point2 in moldSideHits)
		{
			double distance = Distance.PointToPoint(probeStart, point2);
			if (distance > dist2)
			{
				moldSidePoint = point2;
				dist2 = distance;
			}
		}
		
		// apply offset
		if (castSidePoint != null)
		{
			// Moving outward by gap plus symbol height keeps the symbol off the outline; with a
			// gap of 50 and a height of 100, castSidePoint moves 150 further out.
			Vector v = new Vector(new Point(castSidePoint - probeStart));
			v.Normalize();
			Point offsetPoint = new Point(castSidePoint + (v * (double)(_myDefs_.BorderDistanceOnCastSide + _myDefs_.SymbolOfCastsideHeight)));
			castSidePoint = offsetPoint;
		}

		if (moldSidePoint != null)
		{
			Vector v = new Vector(new Point(moldSidePoint - probeStart));
			v.Normalize();
			// The mold-side point moves outward in the same way, by the mold-side gap plus the
			// mold symbol height.
			Point offsetPoint = new Point(moldSidePoint + (v * (double)(_myDefs_.BorderDistanceOnMoldSide + _myDefs_.SymbolOfMoldsideHeight)));
			moldSidePoint = offsetPoint;
		}

		// place symbol
		setPlane.AddPoints(castSidePoint);
		setPlane.AddPoints(moldSidePoint);
		setPlane.End();

		// The checks are chained, so at most one warning is logged per call, and the cast side is
		// checked first.
		if (castSidePoint == null)
		{
			InformationLog.AddWarning("Symbol for cast side could not be placed. Maybe the cast unit is not well formed.", Core.LogItemInformationType.NOTHING);
		}
		else if (moldSidePoint == null)
		{
			InformationLog.AddWarning("Symbol for mold side could not be placed. Maybe the cast unit is not well formed.", Core.LogItemInformationType.NOTHING);
		}

		double angle = 0.0;

		Trim(ref castSidePoint);
		Trim(ref moldSidePoint);

		// The placement direction runs from the mold-side point to the cast-side point.
		Vector placementDirection = new Vector(new Point(castSidePoint - moldSidePoint));
		Vector yAxis = new Vector(0.0, 1.0, 0.0);
		double angleToY = yAxis.GetAngleBetween(placementDirection);
		angleToY = angleToY * pelnovel.Constants.RAD_TO_DEG;

		Vector xAxis = new Vector(1.0, 0.0, 0.0);
		double angleToX = xAxis.GetAngleBetween(placementDirection);
		angleToX = angleToX * pelnovel.Constants.RAD_TO_DEG;

		// Only exact alignments set the angle: ±Y gives 0 or 180, +X gives 270 and -X gives 90,
		// while a zero or tilted direction leaves 0; cast (2000, 450, 0) and mold (2000, -400, 0)
		// give +Y and 0.
		if (placementDirection.Equals(new Vector(0.0, 0.0, 0.0)))
		{
			angle = 0.0;
		}
		else if (angleToY == 0.0 || angleToY == 180.0)
		{ // this should be commonly used
			angle = angleToY;
		}
		else if (angleToX == 0.0)
		{
			angle = 270.0;
		}
		else if (angleToX == 180.0)
		{
			angle = 90.0;
		}

		if (_myDefs_.DrawSymbolOnCastside && castSidePoint != null)
		{
			// The setting holds a symbol file and an index joined by '@', so "abc@3" gives file
			// "abc" and index 3; a missing or non-numeric index throws, and the catch in DoIt logs
			// it.
			string[] symbolCastAr = _myDefs_.SymbolOfCastside.Split(new char[] { '@' });
			int symbolCastIndex = System.Convert.ToInt32(symbolCastAr[1]);
			Symbol symbolC = new Symbol(view, castSidePoint, new SymbolInfo(symbolCastAr[0], symbolCastIndex));
			symbolC.Attributes.Height = (double)_myDefs_.SymbolOfCastsideHeight;
			symbolC.Attributes.Angle  = angle;
			symbolC.Attributes.PreferredPlacing = Tekla.Structures.Drawing.PreferredSymbolPlacingTypes.PointPlacingType();
			// Only an inserted symbol gets the program name tag, which is the value DoIt passes to
			// RemoveExistingDrawingObjects.
			bool inserted = symbolC.Insert();
			if (inserted)
			{
				symbolC.SetUserProperty(udaProgramName, udaProgramNameValue);
			}
			 
			// The drawing is marked as changed once this branch runs, whatever Insert returned, so
			// DoIt will save.
			itemChanged = true;
		} // castSidePoint
		 
		if (_myDefs_.DrawSymbolOnMoldside && moldSidePoint != null)
		{
			// The mold setting is parsed the same way; both symbols share the angle computed
			// above, but each uses its own height.
			string[] symbolMoldAr = _myDefs_.SymbolOfMoldside.Split(new char[] { '@' });
			int symbolMoldIndex = System.Convert.ToInt32(symbolMoldAr[1]);
			Symbol symbolM = new Symbol(view, moldSidePoint, new SymbolInfo(symbolMoldAr[0], symbolMoldIndex));
			symbolM.Attributes.Height = (double)_myDefs_.SymbolOfMoldsideHeight;
			symbolM.Attributes.Angle  = angle;
			symbolM.Attributes.PreferredPlacing = Tekla.Structures.Drawing.PreferredSymbolPlacingTypes.PointPlacingType();
			 
			bool inserted = symbolM.Insert();
			if (inserted)
			{
				symbolM.SetUserProperty(udaProgramName, udaProgramNameValue);
			}

			itemChanged = true;
		} // moldSidePoint
	} // DisplaySymbolOnCastUnit

	#endregion private methods

} // class CastUnitSymbolPlacer : DrawingDefinerBase
