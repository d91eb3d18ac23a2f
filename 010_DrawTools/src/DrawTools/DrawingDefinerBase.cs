/*
 * Base class for drawing definers, giving derived classes shared helpers for matching view names,
 * doing point and contour geometry, deleting drawing objects left by an earlier run, loading
 * drawing parts with a concrete flag, slicing a beam solid into a cross-section contour, and
 * matching parts by name or selection filter. The constructor creates two type lists and calls the
 * overridable FillDrawingObjectsRemoveList, and RemoveExistingDrawingObjects later reads both
 * lists to decide which objects to delete. Contour work runs as a chain: GetSolidScanBeam
 * intersects the solid, GetSolidContourScan takes its first point list, GetLinesFromContourPoints
 * turns points into segments, and GetPolygonArea and GetCutOutsPointsInContour measure them.
 * Settings, file handling and logging come from singletons fetched anew on each property access.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Part = Tekla.Structures.Model.Part;
using ModelObject = Tekla.Structures.Model.ModelObject;

namespace DrawTools
{
	//
	//	DrawingDefiner base class. Actual drawing definer classes are based on thic class
	//
	public class DrawingDefinerBase
	{
		/// <summary>
		/// Only declared here; RemoveExistingDrawingObjects takes its own parameter of the same
		/// name, which hides this field inside that method.
		/// </summary>
		protected string udaProgramNameValue;
        /// <summary>
        /// Name of the user property read from Text, Symbol and dimension objects to tell which run
        /// created them; it is read from the settings singleton when the object is created.
        /// </summary>
        protected string udaProgramName = DefaultSetting.GetInstance().InternalProgramCodeName;

		/// <summary>
		/// Types of drawing objects to delete when they carry the user property with the matching
		/// value.
		/// </summary>
		protected List<DrawTools.Core.Constants.DrawingObjectTypes> drawingObjectsModuleRemoveList;
		/// <summary>
		/// Types of drawing objects to delete when they carry no value in the user property at all.
		/// </summary>
		protected List<DrawTools.Core.Constants.DrawingObjectTypes> drawingObjectsTeklaRemoveList;
        protected Core.MaterialRegister materialRegister;

		#region Constructors and destructors
		//
		//	Default constructor
		//
		public DrawingDefinerBase()
		{
			// Both lists must exist before FillDrawingObjectsRemoveList runs, because an override
			// fills them. That virtual call runs before any derived constructor body, and before
			// materialRegister is set, so an override cannot rely on either.
			this.drawingObjectsModuleRemoveList = new List<DrawTools.Core.Constants.DrawingObjectTypes>();
			this.drawingObjectsTeklaRemoveList = new List<DrawTools.Core.Constants.DrawingObjectTypes>();
			this.FillDrawingObjectsRemoveList();
            this.materialRegister = new DrawTools.Core.MaterialRegister();
		}
		#endregion

		//
		//	Method for creating drawing
		//
		public virtual void DoIt(Tekla.Structures.Drawing.Drawing drw, bool saveWork)
		{	
		}

		//
		//	Method that fills list of existing drawing objects that must be removed
		//
		protected virtual void FillDrawingObjectsRemoveList()
		{
		}

		/// <summary>
		/// Each access calls GetInstance again rather than caching the instance in a field.
		/// </summary>
		protected DefaultSetting DefaultSetting
		{
			get { return DefaultSetting.GetInstance(); }
		}

		public Core.FileHandler FileHandler
		{
			get { return Core.FileHandler.GetInstance(); }
		}

		public Core.Logger InformationLog
		{
			get { return Core.Logger.GetInstance(); }
		}

        #region Help functions for views and geometry
        //
        //	Checks if the view name matches one of the names in the semicolon separated list.
        //	A name may end with an asterisk to match every view name starting with it.
        //
        protected bool HandleThisView(Tekla.Structures.Drawing.View view, string nameList)
        {
            // Entries are split on semicolons with empty entries dropped, and each entry is
            // trimmed, so "Front; Side;" yields two names.
            string[] names = nameList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string viewName = view.Name.Trim();

            foreach (string s in names)
            {
                string name = s.Trim();
                int asteriskIndex = name.IndexOf('*');
                if (asteriskIndex > -1)
                {
                    // An asterisk in first position matches any view, even one with an empty name.
                    if (asteriskIndex == 0)
                        return true;

                    // Only the text before the asterisk is used as a case-insensitive prefix, and
                    // anything after it is ignored, so "Sec*X" matches "SECTION A" because only
                    // "Sec" is compared.
                    if (viewName.StartsWith(name.Substring(0, asteriskIndex), StringComparison.OrdinalIgnoreCase))
                        return true;

                    continue;
                }

                // Without an asterisk the match is a whole-name comparison that ignores case.
                if (string.Compare(name, viewName, true) == 0)
                    return true;

                // A name equal to this table string matches only views whose trimmed name is
                // empty.
                if (string.Compare(name, EmbeddedStringTable.LookupString(34957), true) == 0 && viewName.Length == 0)
                    return true;
            }
            // A false result comes from an empty list or a list of entries that all fail to match.
            return false;
        }

        protected void Trim(ref Point point)
        {
            // Uses the default axis from the string table.
            Trim(ref point, EmbeddedStringTable.LookupString(35002));
        }

        //
        //	Sets the coordinate of the given axis to zero
        //
        protected void Trim(ref Point point, string axis)
        {
            // A null point or axis leaves the reference as it is.
            if (point == null)
                return;

            if (axis == null)
                return;

            // The axis is lowercased before comparing, so any case of the three table strings
            // works. Any other value leaves the point unchanged.
            string lowerAxis = axis.ToLower();
            // A new Point is assigned rather than editing the old one, so other references to the
            // original object keep their coordinates.
            if (lowerAxis.Equals(EmbeddedStringTable.LookupString(35000)))
                point = new Point(0.0, point.Y, point.Z);
            else if (lowerAxis.Equals(EmbeddedStringTable.LookupString(35006)))
                point = new Point(point.X, 0.0, point.Z);
            else if (lowerAxis.Equals(EmbeddedStringTable.LookupString(35002)))
                point = new Point(point.X, point.Y, 0.0);
        }

        protected Point Trim(Point point)
        {
            if (point == null)
                return null;

            // The point parameter is a copy of the caller's reference, so the trimmed result comes
            // back only through the return value.
            Trim(ref point);
            return point;
        }

        //
        //	Area of the polygon formed by the start points of the segments
        //
        public double GetPolygonArea(List<LineSegment> inputListOfSegments)
        {
            // Only Point1 of each segment is used, which assumes the segments join end to end as
            // GetLinesFromContourPoints builds them.
            List<Point> pointList = new List<Point>();
            foreach (LineSegment segment in inputListOfSegments)
                pointList.Add(segment.Point1);

            // Shoelace formula in the XY plane, ignoring Z. For the square
            // (0,0),(10,0),(10,10),(0,10) the terms are 0, 100, 100 and 0, so the sum is 200 and
            // the area is 100.
            double area = 0.0;
            for (int i = 0; i < pointList.Count; i++)
            {
                Point p1 = pointList[i];
                // The modulo joins the last point back to the first to close the polygon. An empty
                // list skips the loop and gives 0.
                Point p2 = pointList[(i + 1) % pointList.Count];
                area += p1.X * p2.Y;
                area -= p1.Y * p2.X;
            }
            area /= 2.0;
            // The absolute value makes the result the same for clockwise and counter-clockwise
            // point order.
            return Math.Abs(area);
        }

        public DrawTools.Core.DL_PlacingVectorType GetVectorPlacingType(Vector vector)
        {
            // Only X and Y are read, so a vector such as (0,0,5) counts as having no placing
            // direction.
            if (vector == null)
                return DrawTools.Core.DL_PlacingVectorType.NONE;

            // The comparisons are exact, so a component of 1e-12 counts as nonzero, and a vector
            // with both X and Y nonzero gives SKEWED.
            if (vector.X == 0.0 && vector.Y == 0.0)
                return DrawTools.Core.DL_PlacingVectorType.NONE;

            if (vector.X != 0.0 && vector.Y == 0.0)
                return DrawTools.Core.DL_PlacingVectorType.VERTICAL;

            if (vector.X == 0.0 && vector.Y != 0.0)
                return DrawTools.Core.DL_PlacingVectorType.HORIZONTAL;

            return DrawTools.Core.DL_PlacingVectorType.SKEWED;
        }
        #endregion

        #region Help functions for Drawing
		//
		//	Loop through every drawingObject and remove it depending what values
		//	are in removeDrawingObjectsModuleRemoveList and removeDrawingObjectsTeklaRemoveList
		//
		public bool RemoveExistingDrawingObjects(Tekla.Structures.Drawing.DrawingObjectEnumerator viewObjectEnum, string udaProgramNameValue)
		{
			// Returns true if at least one object was deleted. If the value is empty, nothing is
			// deleted at all.
			bool deletedOneObject = false;

			// Reset rewinds the enumerator, so the same enumerator can be handed to other passes
			// before or after this one.
			viewObjectEnum.Reset();			
			while (viewObjectEnum.MoveNext())
			{
				// Reset on each object. The type checks below are independent ifs, and an object
				// that is not deleted falls through to the later checks.
				bool isModuleObject = false;
				if (viewObjectEnum.Current is Text)
				{
					Text text = viewObjectEnum.Current as Text;
					// The user property is read only when a value to compare against is given.
					if (udaProgramNameValue.Length > 0)
					{											
						string recognition = String.Empty;
                        // The property is read into a variable that starts empty, so an object
                        // without the property reads as an empty string.
                        text.GetUserProperty(this.udaProgramName, ref recognition);
						if (recognition.Length > 0)
						{
							// A tagged object is deleted only if its value equals this run's value
							// exactly (case matters) and its type is in the module list. Objects
							// tagged with any other value are kept.
							if (recognition.Equals(udaProgramNameValue) && this.drawingObjectsModuleRemoveList.Contains(Core.Constants.DrawingObjectTypes.TEXT))
								isModuleObject = true;
						}
						else
						{
							// An untagged object is deleted only if its type is in the other list.
							if (drawingObjectsTeklaRemoveList.Contains(Core.Constants.DrawingObjectTypes.TEXT))
								isModuleObject = true;
						}
					}

					// After a deletion, continue skips the remaining type checks for this object.
					if (isModuleObject)
					{
						text.Delete();
						deletedOneObject = true;
						continue;
					}
				}
				
				// Symbols, curved radial dimensions, straight dimensions and dimension sets follow
				// the same tagged and untagged rules as Text, each checked against its own enum
				// value.
				if (viewObjectEnum.Current is Symbol)
				{
					Symbol symbol = viewObjectEnum.Current as Symbol;
					if (udaProgramNameValue.Length > 0)
					{											
						string recognition = String.Empty;
                        symbol.GetUserProperty(this.udaProgramName, ref recognition);
						if (recognition.Length > 0)
						{
							if (recognition.Equals(udaProgramNameValue) && this.drawingObjectsModuleRemoveList.Contains(Core.Constants.DrawingObjectTypes.SYMBOL))
								isModuleObject = true;
						}
						else
						{
							if (drawingObjectsTeklaRemoveList.Contains(Core.Constants.DrawingObjectTypes.SYMBOL))
								isModuleObject = true;
						}
					}

					if (isModuleObject)
					{
						symbol.Delete();
						deletedOneObject = true;
						continue;
					}
				}

                if (viewObjectEnum.Current is CurvedDimensionRadial)
                {
                    CurvedDimensionRadial cdr = viewObjectEnum.Current as CurvedDimensionRadial;
                    if (udaProgramNameValue.Length > 0)
                    {
                        string recognition = String.Empty;
                        cdr.GetUserProperty(this.udaProgramName, ref recognition);
                        if (recognition.Length > 0)
                        {
                            if (recognition.Equals(udaProgramNameValue) && this.drawingObjectsModuleRemoveList.Contains(Core.Constants.DrawingObjectTypes.CURVEDDIMENSIONRADIAL))
                                isModuleObject = true;
                        }
                        else
                        {
                            if (drawingObjectsTeklaRemoveList.Contains(Core.Constants.DrawingObjectTypes.CURVEDDIMENSIONRADIAL))
                                isModuleObject = true;
                        }
                    }

                    if (isModuleObject)
                    {
                        cdr.Delete();
                        deletedOneObject = true;
                        continue;
                    }
                }

                if (viewObjectEnum.Current is StraightDimension)
                {
                    StraightDimension strDimension = viewObjectEnum.Current as StraightDimension;
                    if (udaProgramNameValue.Length > 0)
                    {
                        string recognition = String.Empty;
                        strDimension.GetUserProperty(this.udaProgramName, ref recognition);
                        if (recognition.Length > 0)
                        {
                            if (recognition.Equals(udaProgramNameValue) && this.drawingObjectsModuleRemoveList.Contains(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSION))
                                isModuleObject = true;
                        }
                        else
                        {
                            if (drawingObjectsTeklaRemoveList.Contains(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSION))
                                isModuleObject = true;
                        }
                    }

                    if (isModuleObject)
                    {
                        strDimension.Delete();
                        deletedOneObject = true;
                        continue;
                    }
                }

                if (viewObjectEnum.Current is StraightDimensionSet)
                {
                    StraightDimensionSet strDimensionSet = viewObjectEnum.Current as StraightDimensionSet;
                    if (udaProgramNameValue.Length > 0)
                    {
                        string recognition = String.Empty;
                        int i = strDimensionSet.Attributes.RightUpperTag.Count;
                        strDimensionSet.GetUserProperty(this.udaProgramName, ref recognition);
                        if (recognition.Length > 0)
                        {
                            if (recognition.Equals(udaProgramNameValue) && this.drawingObjectsModuleRemoveList.Contains(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSIONSET))
                                isModuleObject = true;
                        }
                        else
                        {
                            if (drawingObjectsTeklaRemoveList.Contains(Core.Constants.DrawingObjectTypes.STRAIGHTDIMENSIONSET))
                                isModuleObject = true;
                        }
                    }

                    if (isModuleObject)
                    {
                        strDimensionSet.Delete();
                        deletedOneObject = true;
                        continue;
                    }
                }
			}
			return deletedOneObject;
		}
        #endregion

        #region Get Information from Drawing
        /// <summary>
        /// Adds one entry to the caller's list for every drawing Part in the view, without clearing
        /// the list first, so repeated calls append duplicates.
        /// </summary>
        protected void LoadDrawingPartsFromModel(ref List<DrawTools.Core.DrawingPart> listDrawingParts, Model myModel, Tekla.Structures.Drawing.DrawingObjectEnumerator viewObjectEnum)
        {
            viewObjectEnum.Reset();
            while (viewObjectEnum.MoveNext())
            {
                if (!(viewObjectEnum.Current is Tekla.Structures.Drawing.Part))
                    continue;

                Tekla.Structures.Drawing.Part drawingPart = viewObjectEnum.Current as Tekla.Structures.Drawing.Part;
                // The drawing part's ModelIdentifier is used to look up the model object.
                DrawTools.Core.DrawingPart dp = new DrawTools.Core.DrawingPart() { drwId = drawingPart.ModelIdentifier };
                dp.isConcrete = false;

                // Check if this is concrete part or a steel part
                ModelObject modelPart = myModel.SelectModelObject(dp.drwId);
                // Only Beam objects whose PROFILE_TYPE report property is exactly "CONCRETE" count
                // as concrete. Other part types, and beams with any other value, keep isConcrete
                // false and modelPart unset.
                if (modelPart is Beam)
                {
                    Beam beam = (Beam)modelPart;
                    string profileType = "";
                    beam.GetReportProperty("PROFILE_TYPE", ref profileType);
                    if (profileType == "CONCRETE")
                    {
                        dp.isConcrete = true;
                        dp.modelPart = modelPart;
                    }
                }

                // modelP is set for every entry, and is null when the selected object is not a
                // Part.
                dp.modelP = modelPart as Part;
                listDrawingParts.Add(dp);
            }
        }

        /// <summary>
        /// With a null model or beam it returns before touching the list, so the caller's list
        /// stays as it was.
        /// </summary>
        protected void GetSolidContourScan(Model model, Beam mainBeam, ref List<Tekla.Structures.Geometry3d.Point> solidContourPointList, string axe)
        {
            if (model == null)
                return;

            if (mainBeam == null)
                return;

            System.Collections.ArrayList solidIntersectPointList = new System.Collections.ArrayList();
            // The out list is replaced with a new empty list, so earlier contents are dropped
            // rather than appended to.
            solidContourPointList = new List<Point>();
            GetSolidScanBeam(model, mainBeam, ref solidIntersectPointList, axe);

            if (solidIntersectPointList != null && solidIntersectPointList.Count > 0)
            {
                // Only the first point list returned by the intersection is used, and any further
                // lists in the result are ignored. Entries that are not Points are skipped.
                System.Collections.ArrayList arrayList = solidIntersectPointList[0] as System.Collections.ArrayList;
                for (int j = 0; j < arrayList.Count; j++)
                {
                    Point point = arrayList[j] as Point;
                    if (point != null)
                        solidContourPointList.Add(point);
                }
            }
        }

        protected void GetSolidContourScan(Model model, Beam mainBeam, ref List<Tekla.Structures.Geometry3d.Point> solidContourPointList)
        {
            // Scans on the X axis.
            GetSolidContourScan(model, mainBeam, ref solidContourPointList, "X");
        }

        /// <summary>
        /// A Beam is scanned on the given axis to find the beam's cross-beam profile.
        /// </summary>
        protected void GetSolidScanBeam(Model model, Beam mainBeam, ref System.Collections.ArrayList solidIntersectPointList, string axe)
        {
            if (model == null)
                return;

            if (mainBeam == null)
                return;

            // Input.Def is called on axe with "X" before the axis is parsed.
            pelnovel.Input.Def(ref axe, "X");
            int direction = 1;

            // The axis is matched ignoring case, and any value other than X, Y or Z falls back to
            // the X scan.
            if (string.Compare(axe, "X", true) == 0) { direction = 1; }
            else if (string.Compare(axe, "Y", true) == 0) { direction = 2; }
            else if (string.Compare(axe, "Z", true) == 0) { direction = 3; }
            else { direction = 1; }


            // Solid and coordinate system are both taken from the beam, and the plane points below
            // are built from that coordinate system's origin.
            Solid solid = mainBeam.GetSolid();
            CoordinateSystem coordinateSystem = mainBeam.GetCoordinateSystem();
            pelnovel.SetPlane setPlane = new pelnovel.SetPlane(model);

            // The beam is added before Begin and removed before End, so the calls on setPlane form
            // a bracket around the intersection.
            setPlane.AddModelObjects(new ModelObject[] { mainBeam });
            setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);

            //get XYZ screen for a start
            Point PointA;
            Point PointB;
            Point PointC;
            // The three points define the cutting plane. The offset of 100 only sets direction, so
            // any nonzero offset gives the same plane: X uses the global X and Y offsets, and Y
            // uses the X and Z offsets.
            if (direction == 1) //x
            {
                PointA = coordinateSystem.Origin;
                PointB = new Point(coordinateSystem.Origin.X + 100, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
                PointC = new Point(coordinateSystem.Origin.X, coordinateSystem.Origin.Y + 100, coordinateSystem.Origin.Z);
            }
            else if (direction == 2) //y
            {
                PointA = coordinateSystem.Origin;
                PointB = new Point(coordinateSystem.Origin.X + 100, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
                PointC = new Point(coordinateSystem.Origin.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z + 100);
            }
            else
            {
                // The Z scan starts from a point half the beam's start-to-end length along AxisX.
                // For a 6000 long beam that is 3000 from the origin, and the plane there is
                // spanned by Z and Y offsets.
                Point point = coordinateSystem.Origin + coordinateSystem.AxisX.GetNormal() * 0.5 * Distance.PointToPoint(mainBeam.StartPoint, mainBeam.EndPoint);
                PointA = point;
                PointB = new Point(point.X, point.Y, point.Z + 100);
                PointC = new Point(point.X, point.Y + 100, point.Z);
            }

            // The intersection result replaces whatever list the caller passed in.
            solidIntersectPointList = solid.Intersect(PointA, PointB, PointC);
            setPlane.AddArrayList(solidIntersectPointList);
            setPlane.RemoveModelObjects(new ModelObject[] { mainBeam });
            setPlane.End();
        }
        /// <summary>
        /// Scans on the X axis. The view argument is not passed on.
        /// </summary>
        protected void GetSolidScanBeam(Model model, Tekla.Structures.Drawing.View view, Beam mainBeam, ref System.Collections.ArrayList solidIntersectPointList)
        {
            GetSolidScanBeam(model, mainBeam, ref solidIntersectPointList, "X");
        }
        /// <summary>
        /// Builds a closed contour, one segment per point.
        /// </summary>
        protected List<LineSegment> GetLinesFromContourPoints(List<Point> pointList)
        {
            return GetLinesFromContourPoints(pointList, true);
        }

        protected List<LineSegment> GetLinesFromContourPoints(List<Point> pointList, bool closed)
        {
            List<LineSegment> lineList = new List<LineSegment>();
            // Closed gives one segment per point, with the last joined to the first. Open gives
            // one fewer, so 4 points give 4 or 3 segments. An empty list gives no segments either
            // way.
            int limit = pointList.Count;
            if (!closed)
                limit--;

            for (int i = 0; i < limit; i++)
            {
                Point p1 = pointList[i];
                // The modulo only wraps on the last step of a closed contour.
                Point p2 = pointList[(i + 1) % pointList.Count];
                LineSegment line = new LineSegment(p1, p2);
                lineList.Add(line);
            }
            return lineList;
        }

        /// <summary>
        /// Builds a closed contour.
        /// </summary>
        protected List<LineSegment> GetLinesFromContourPoints(System.Collections.ArrayList aList)
        {
            return GetLinesFromContourPoints(aList, true);
        }

        protected List<LineSegment> GetLinesFromContourPoints(System.Collections.ArrayList aList, bool closed)
        {
            List<Point> pointList = new List<Point>();

            Point point = null;
            foreach (object obj in aList)
            {
                // Non-Point entries are dropped before segments are built, so they do not break
                // the chain.
                point = obj as Point;
                if (point != null)
                    pointList.Add(point);
            }
            return GetLinesFromContourPoints(pointList, closed);
        }

        /// <summary>
        /// Finds inward corners: a point is reported if removing it makes the area larger. In
        /// (0,0),(10,0),(10,10),(5,5),(0,10) the area is 75, and dropping (5,5) gives 100, so (5,5)
        /// is returned.
        /// </summary>
        protected List<Point> GetCutOutsPointsInContour(List<Point> contourList)
        {
            List<Point> cutOutList = new List<Point>();
            List<LineSegment> lineList = GetLinesFromContourPoints(contourList);
            double contourArea = GetPolygonArea(lineList);
            int count = contourList.Count;
            for (int i = 0; i < count; i++)
            {
                // Each trial works on a fresh copy, so the contour itself is never changed, and
                // each returned point is a new Point copy.
                List<Point> tmpPointList = new List<Point>();
                tmpPointList.AddRange(contourList);
                tmpPointList.RemoveAt(i);

                List<LineSegment> tmpLineList = GetLinesFromContourPoints(tmpPointList);
                double tmpArea = GetPolygonArea(tmpLineList);
                // A strictly greater area is required, so points on a straight edge, which leave
                // the area unchanged, are not reported.
                if (tmpArea > contourArea)
                    cutOutList.Add(new Point(contourList[i]));
            }
            return cutOutList;
        }
        #endregion

        #region Help functions
        protected bool IsPartInSelectionFilter(Model model, Part part, string selectionFilterName)
        {
            bool inSelectionFilter = false;
            if (model == null)
                return false;   
            
            // An empty filter name returns false without reading the cache.
            if (selectionFilterName.Length == 0)
                return false;

            // The object ids for the filter come from a per-model cached list, not from a new
            // model query.
            System.Collections.ArrayList list = Core.ModelObjectSelectionFilterCache.GetInstance(model).GetData(selectionFilterName);
            // The whole list is scanned even after a match is found, and the result stays true
            // once set.
            foreach (int obj_id in list)
            {
                if (part.Identifier.ID.Equals(obj_id))
                    inSelectionFilter = true;
            }

            return inSelectionFilter;
        }

        /// <summary>
        /// Returns false for a null part. Otherwise the name is either a selection filter name or a
        /// part name, depending on the flag.
        /// </summary>
        protected bool IsPartSameByCriteria(Model model, Part part, string name, bool useSelectionFilter)
        {
            bool isPartComparedAsFilter = false;
            if (part != null)
            {
                if (useSelectionFilter)
                    isPartComparedAsFilter = IsPartInSelectionFilter(model, part, name);
                else
                {
                    // Part names are compared ignoring case.
                    if (string.Compare(part.Name, name, true) == 0)
                        isPartComparedAsFilter = true;
                }
            }

            return isPartComparedAsFilter;
        }

        /// <summary>
        /// Entries are trimmed and compared ignoring case, so " beam ;COLUMN" contains "Beam".
        /// </summary>
        protected bool IsValueInStringList(string stringList, string value)
        {
            bool foundIt = false;
            string[] mySplit = stringList.Split( new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
            foreach( string s in mySplit )
            {
                string tmpStr = s.Trim();
                if( string.Compare( tmpStr, value, true ) == 0 )
                    foundIt = true;
            }
            return foundIt;
        }
        #endregion

        /// <summary>
        /// Returns false if the model, part or collection is null.
        /// </summary>
        public bool IsPartnameInCollection(Model model, Part part, List<string> collection, bool useSelectionFilter, bool includeAsterisk)
        {
            bool inCollection = false;
            if (model == null || part == null || collection == null)
                return false;

            foreach (string nameList in collection)
            {
                // Each collection entry can itself be a semicolon list. Names are not trimmed
                // here, so " Beam" does not match "Beam".
                string[] partNames = nameList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string name in partNames)
                {
                    // When includeAsterisk is set, an entry of exactly "*" matches every part.
                    if (includeAsterisk && name == "*")
                    {
                        inCollection = true;
                        continue;
                    }

                    // Every name is checked with no early exit, and a single match makes the
                    // result true.
                    bool partMatching = IsPartSameByCriteria(model, part, name, useSelectionFilter);
                    if (partMatching)
                        inCollection = true;
                }
            }
            return inCollection;
        }

        /// <summary>
        /// Unlike the Part overload, this one does not check its arguments for null.
        /// </summary>
        public bool IsPartnameInCollection(Model model, string partName, List<string> collection, bool useSelectionFilter, bool includeAsterisk)
        {
            bool inCollection = false;

            // The breaks below leave only the loop over the current entry's names, so later
            // entries are still visited, but the result cannot go back to false.
            foreach (string nameList in collection)
            {
                string[] partNames = nameList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string name in partNames)
                {
                    // Without selection filters, "*" (when allowed) or a name equal to partName
                    // ignoring case counts as a match.
                    if (!useSelectionFilter)
                    {
                        if (includeAsterisk && name == "*")
                        {
                            inCollection = true;
                            break;
                        }

                        if (string.Compare(partName, name, true) == 0)
                        {
                            inCollection = true;
                            break;
                        }
                    }

                    // With selection filters, each name is a filter name, and the model is queried
                    // for it on every call.
                    if (useSelectionFilter)
                    {
                        Tekla.Structures.Model.ModelObjectSelector selector = model.GetModelObjectSelector();
                        Tekla.Structures.Model.ModelObjectEnumerator enumerator = selector.GetObjectsByFilterName(name);
                        // With SelectInstances false, the objects come back without their
                        // properties loaded, which is why Select is called before Name is read.
                        enumerator.SelectInstances = false;

                        while (enumerator.MoveNext())
                        {
                            Part p = enumerator.Current as Part;
                            if (p != null)
                            {
                                p.Select();
                                // This comparison is case-sensitive, unlike the name comparison
                                // without filters.
                                if (string.Compare(p.Name, partName) == 0)
                                {
                                    inCollection = true;
                                    // This break leaves the enumeration of the current filter
                                    // only.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return inCollection;
        }

    }
}
