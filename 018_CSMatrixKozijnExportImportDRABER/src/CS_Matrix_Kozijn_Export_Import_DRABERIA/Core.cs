/*
 * Exports window and door frame marks from the model to an XML file. The constructor turns the
 * user's name lists from the dialog into per-category type lists. DoExport collects the assemblies
 * to export and builds one MarkData per distinct mark name, adding a MarkLocation for each repeat.
 * CreateXML then writes them all. AddMarkData uses nested construction planes: bounding-box
 * geometry is taken in the main part's plane, and MarkData and MarkLocation are built inside a
 * second plane from GetCoordinateSystem, so every Begin must be matched by an End in reverse
 * order.
 */
namespace CS_Matrix_Kozijn_Export_Import_DRABERIA
{
	using pelnovel;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using Tekla.Structures;
	using Tekla.Structures.Dialog;
	using Tekla.Structures.Geometry3d;
	using Tekla.Structures.Model;
	using TSM = Tekla.Structures.Model;
	using Model = Tekla.Structures.Model.Model;
	using TSMUI = Tekla.Structures.Model.UI;

	/// <summary>
	/// Holds the name lists and the collected marks for a single export run; all state is filled by
	/// the constructor and DoExport and read by CreateXML.
	/// </summary>
	public class Core
	{
		#region Fields

		/// <summary>
		/// Accepted upper-case names per category, each ending with its fixed name; these are
		/// handed unchanged to every MarkObject.
		/// </summary>
		private List<string> frameTypesOuter;
		private List<string> frameTypesInner;
		private List<string> panelTypesWindow;
		private List<string> panelTypesDoor;
		private List<string> panelTypesPanel;
		/// <summary>
		/// Collects localized warning texts for names that SplitType rejected, not the names
		/// themselves.
		/// </summary>
		private List<string> usedNames;
		private List<string> excludeNames;
		/// <summary>
		/// Every name accepted so far, across all categories, in the order SplitType was called; it
		/// is what makes a name usable by one category only.
		/// </summary>
		private List<string> allNames;
		/// <summary>
		/// Keyed by the mark report property of the assembly; the first assembly seen with a name
		/// supplies the geometry, and later ones only add locations.
		/// </summary>
		private Dictionary<string, MarkData> allMarksData;
		private Localization loc;
		private Model model;
		private DialogData data;

		#endregion

		#region constructor & DoExport

#pragma warning disable 1591
		/// <summary>
		/// Only reads the dialog strings here; no model objects are touched until DoExport.
		/// </summary>
		public Core(DialogData dialogData, Localization localization)
		{
			this.model = new Model();
			this.allMarksData = new Dictionary<string, MarkData>();
			this.allNames = new List<string>();
			this.loc = localization;
			this.usedNames = new List<string>();
			// The same fixed names that SplitType appends to each list, so a user cannot enter any
			// fixed category name as an extra name in any category.
			this.excludeNames = new List<string>()
			{
				StringDecoder.LookupString(35945),
				StringDecoder.LookupString(35933),
				StringDecoder.LookupString(35921),
				StringDecoder.LookupString(35918),
				StringDecoder.LookupString(35909)
			};

			//split user defined names in external Frames to List
			this.frameTypesOuter = this.SplitType(StringDecoder.LookupString(35945), dialogData.outerFrameNames.ToUpper());
			// Order matters: each SplitType call sees allNames filled by the earlier calls. For
			// example, outer "A B" and inner "B C" give an outer list [A, B, fixed] and an inner
			// list [C, fixed], plus a warning for B.
			this.frameTypesInner = this.SplitType(StringDecoder.LookupString(35933), dialogData.innerFrameNames.ToUpper());
			this.panelTypesWindow = this.SplitType(StringDecoder.LookupString(35921), dialogData.windowNames.ToUpper());
			this.panelTypesDoor = this.SplitType(StringDecoder.LookupString(35918), dialogData.doorNames.ToUpper());
			this.panelTypesPanel = this.SplitType(StringDecoder.LookupString(35909), dialogData.panelNames.ToUpper());
			this.data = dialogData;
		}

		/// <summary>
		/// do the exporting
		/// </summary>
		public void DoExport()
		{
			// Called before any MarkData is built, so each run starts from MarkData's freshly
			// initialized static state.
			MarkData.Initialize();

			// Assemblies come back in first-seen order, which sets the order of the mark entries
			// in the XML.
			List<Assembly> all = this.GetExportTarget();

			//fill all markdata
			foreach (Assembly a in all)
			{
				this.AddMarkData(a);
			}

			// Writes nothing when no assembly produced a mark.
			this.CreateXML();
		}

		#endregion

		/// <summary>
		/// Fill allMarkData with each assembly
		/// </summary>
		/// <param name="a"></param>
		private void AddMarkData(Assembly a)
		{
			//start a new construction plane at mainpart coordinate system
			pelnovel.SetPlane setPlane = new SetPlane(this.model);
			// First plane: the box corners below are taken in the main part's local axes.
			setPlane.Begin(a.GetMainPart().GetCoordinateSystem());

			//get the bounding points (the 2 points that form diagonals to the bounding box)
			Tekla.Structures.Geometry3d.AABB aabb = this.GetBoundingBox(a);

			//get points of boundingbox of MainPart and add to new construction plane to get the rotated xyz
			Point pmin = new Point(aabb.MinPoint);
			Point pmax = new Point(aabb.MaxPoint);
			// The corners are captured in the first plane before the second Begin, so the
			// rectangle below keeps the coordinates of the main part's plane.
			setPlane.AddPoints(new Point[] { pmin, pmax });

			//start a new construction plane along the main axis of the mark
			setPlane.Begin(this.GetCoordinateSystem(a));

			//check if a mark object exist with the current assembly
			string markName = string.Empty;
			// An assembly with no value for this property is stored under the empty string, so all
			// such assemblies share one entry.
			a.GetReportProperty(StringDecoder.LookupString(35907), ref markName);
			if (!this.allMarksData.ContainsKey(markName))
			{
				// Only the first assembly per mark name is analyzed into frames and panels;
				// duplicates skip this work.
				List<LineSegment> lss = this.GetProjectedRectangle(pmin, pmax);
				MarkObject mo = new MarkObject(a, this.frameTypesOuter, this.frameTypesInner, this.panelTypesWindow, this.panelTypesDoor, this.panelTypesPanel);
				MarkData md = new MarkData(mo, lss, this.model, markName);

				this.allMarksData.Add(markName, md);
			}
			else
			{
				// A MarkLocation is built while the second plane is active, so it reads its
				// position relative to that plane.
				this.allMarksData[markName].locations.Add(new MarkLocation(this.model));
			}

			//end both construction planes
			setPlane.End();
			// Two Ends balance the two Begins above; leaving one out would leave the model in a
			// shifted work plane.
			setPlane.End();
		}

		/// <summary>
		/// Builds the four edges of the bounding box projected on the plane of its minimum z
		/// </summary>
		/// <param name="pmin"></param>
		/// <param name="pmax"></param>
		/// <returns></returns>
		private List<LineSegment> GetProjectedRectangle(Point pmin, Point pmax)
		{
			// Returns a closed loop at the height of pmin.Z. For pmin (0,0,5) and pmax (10,20,30)
			// it goes (0,0,5) to (10,0,5) to (10,20,5) to (0,20,5) and back to (0,0,5).
			List<LineSegment> projectedBoundingBox = new List<LineSegment>();	//projected boundingbox

			projectedBoundingBox.Add(new LineSegment(
				new Point(pmin),
				new Point(pmax.X, pmin.Y, pmin.Z)));

			projectedBoundingBox.Add(new LineSegment(
				new Point(pmax.X, pmin.Y, pmin.Z),
				new Point(pmax.X, pmax.Y, pmin.Z)));

			projectedBoundingBox.Add(new LineSegment(
				new Point(pmax.X, pmax.Y, pmin.Z),
				new Point(pmin.X, pmax.Y, pmin.Z)));

			projectedBoundingBox.Add(new LineSegment(
				new Point(pmin.X, pmax.Y, pmin.Z),
				new Point(pmin)));

			return projectedBoundingBox;
		}

		/// <summary>
		/// searches main axis of Mark object
		/// </summary>
		/// <param name="a">current assembly</param>
		/// <returns></returns>
		private CoordinateSystem GetCoordinateSystem(Assembly a)
		{
			// When the main part is not a Part, this default coordinate system is returned
			// unchanged.
			CoordinateSystem retval = new CoordinateSystem();

			Part mp = a.GetMainPart() as Part;
			if (mp != null)
			{
				double dx = 0;	//dimension of solid box in current workplane x direction
				double dy = 0;
				double dz = 0;

				Point maxP;
				Point minP;

				Point p2 = new Point();	//new insertion point for setplane

				Vector vecMainDir = new Vector();//rotation vector for setplane

				AllConstants.directions localAxisParalleltoGlobalYAxis;

				// Kept so the work plane can be restored and points can be moved between this
				// plane and global coordinates.
				TransformationPlane tpBackup = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

				//global construction plane
				TransformationPlane tp = new TransformationPlane();

				{ //get dimensions in the current workplane
					// The solid's extents are measured in the current plane, so dx, dy and dz are
					// sizes along this plane's axes.
					Solid solid_mp = mp.GetSolid();
					Point maxP_axisAligned = new Point(solid_mp.MaximumPoint);
					Point minP_axisAligned = new Point(solid_mp.MinimumPoint);

					maxP = new Point(maxP_axisAligned);
					minP = new Point(minP_axisAligned);

					dx = Math.Abs(maxP.X - minP.X);
					dy = Math.Abs(maxP.Y - minP.Y);
					dz = Math.Abs(maxP.Z - minP.Z);

					//transform coordinates into global xyz
					maxP = tpBackup.TransformationMatrixToGlobal.Transform(maxP);
					// maxP is not used again after this point; only minP becomes the result's
					// origin.
					minP = tpBackup.TransformationMatrixToGlobal.Transform(minP);

					//switch to global construction plane
					this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tp);
				}

				{ //get rotation vector by detecting alignment towards main coordinate axes
					// Read after the switch to the global plane, so origin and axes are in global
					// coordinates.
					CoordinateSystem cs = mp.GetCoordinateSystem();

					Point p_insert = new Point(cs.Origin);	//get origin of coord.system
					Point p_xDir = new Point(p_insert + cs.AxisX); //get x property
					Point p_yDir = new Point(p_insert + cs.AxisY); //get y property
					GeometricPlane checkPlane = new GeometricPlane(p_insert, cs.AxisX, cs.AxisY);
					Point p_zDir = new Point(p_insert + checkPlane.Normal);

					Point p_setPlaneRotationRefPoint;

					Tekla.Structures.Geometry3d.GeometricPlane compPlaneIdentity = new Tekla.Structures.Geometry3d.GeometricPlane(
						new Point(0, 0, 0),
						new Tekla.Structures.Geometry3d.Vector(100, 0, 0),
						new Tekla.Structures.Geometry3d.Vector(0, 100, 0));
					Tekla.Structures.Geometry3d.Vector identityZVector = compPlaneIdentity.GetNormal();

					// Angle in degrees between the global Z axis (the normal of the XY plane
					// above) and the part's Y axis. The values 0 to 45 and 135 to 180 both mean
					// "within 45 degrees of vertical", so an axis pointing down counts too.
					double testedValue_Y = GeometryExtensions.ToDegrees(identityZVector.GetAngleBetween(cs.AxisY));

					// For example, AxisY (0,0,1) gives 0 and selects Y; a horizontal AxisY gives
					// 90 and moves on to test AxisX.
					if (IsInInterval(0, 45, testedValue_Y, true, true) || IsInInterval(135, 180, testedValue_Y, true, true))
					{
						p_setPlaneRotationRefPoint = p_yDir;
						localAxisParalleltoGlobalYAxis = AllConstants.directions.Y;
					}
					else
					{
						double testedValue_X = GeometryExtensions.ToDegrees(identityZVector.GetAngleBetween(cs.AxisX));
						if (IsInInterval(0, 45, testedValue_X, true, true) || IsInInterval(135, 180, testedValue_X, true, true))
						{
							p_setPlaneRotationRefPoint = p_xDir;
							localAxisParalleltoGlobalYAxis = AllConstants.directions.X;
						}
						else
						{
							// Neither X nor Y is near vertical, so the plane normal (the local Z)
							// is taken as the main direction.
							p_setPlaneRotationRefPoint = p_zDir;
							localAxisParalleltoGlobalYAxis = AllConstants.directions.Z;
						}
					}

					//restore construction plane
					this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tpBackup);

					//transform coordinates of reference point back into geometric plane
					p_setPlaneRotationRefPoint = tpBackup.TransformationMatrixToLocal.Transform(p_setPlaneRotationRefPoint);
					// Moved back into the restored plane, so vecMainDir and the result's origin
					// match the dimensions dx, dy and dz.
					p_insert = tpBackup.TransformationMatrixToLocal.Transform(p_insert);
					minP = tpBackup.TransformationMatrixToLocal.Transform(minP);

					p2 = p_insert;	//set new insertion point

					// The main direction is a unit axis of the part, expressed in the restored
					// plane.
					vecMainDir = new Vector(p_setPlaneRotationRefPoint - p_insert); //y-axis rotation vector
				}

				{ //get normal vector
					Vector normalVec = new Vector();	//z-axis vector
					// Of the two extents not tied to the main axis, the one that is smaller by
					// Compare.LT chooses the second spanning vector; when they are equal, the
					// later axis in the list (Z, or Y in the last branch) is used. For example,
					// main X with dy 200 and dz 50 gives (0,0,1000).
					if (localAxisParalleltoGlobalYAxis == AllConstants.directions.X)
					{
						if (Compare.LT(dy, dz)) //find a normal vector that is not to vecMainDir
						{
							normalVec = new Vector(0, 1000, 0);
						}
						else
						{
							normalVec = new Vector(0, 0, 1000);
						}
					}
					else if (localAxisParalleltoGlobalYAxis == AllConstants.directions.Y)
					{
						if (Compare.LT(dx, dz)) //find a normal vector that is not to vecMainDir
						{
							normalVec = new Vector(1000, 0, 0);
						}
						else
						{
							normalVec = new Vector(0, 0, 1000);
						}
					}
					else
					{
						if (Compare.LT(dx, dy)) //find a normal vector that is not to vecMainDir
						{
							normalVec = new Vector(1000, 0, 0);
						}
						else
						{
							normalVec = new Vector(0, 1000, 0);
						}
					}

					//Plane to determine new z axis based on the origin and new y axis
					GeometricPlane signPlane = new GeometricPlane(p2, vecMainDir, normalVec);

					// The plane normal becomes the new X axis and the main direction the new Y
					// axis, with the origin at the box minimum.
					retval = new CoordinateSystem(minP, signPlane.Normal, vecMainDir);
				}
			}

			return retval;
		}

		/// <summary>
		/// Uppercases every entry. An entry is rejected with a warning when it is a fixed name or
		/// was accepted earlier by this or another category, so repeating a name inside one list
		/// also triggers a warning.
		/// </summary>
		private List<string> SplitType(string fixPart, string otherParts)
		{
			List<string> types = new List<string>();

			// Splits only on single spaces; runs of spaces yield entries that the DEF_STR test
			// below skips.
			string[] names = otherParts.Split(' ');
			foreach (string name in names)
			{
				// do nothing if string is empty (additional blank space)
				if (name != pelnovel.Constants.DEF_STR)
				{
					// check name against predefined values, store if it isn't one.
					if (!excludeNames.Contains(name.ToUpper()) && !allNames.Contains(name.ToUpper()))
					{
						types.Add(name.ToUpper());
					}
					else
					{
						// The warning text is the localized message followed by the name as the
						// user typed it, before uppercasing.
						string warning = this.loc.GetText(StringDecoder.LookupString(36278)) + name;
						this.usedNames.Add(warning);
					}
				}
			}

			//fixpart always included
			types.Add(fixPart);

			// The fixed part is added to allNames as well, although excludeNames already blocks
			// it.
			this.allNames.AddRange(types);

			return types;
		}

		/// <summary>
		/// Maps model objects to their distinct assemblies. Only Part objects count; any other
		/// selected object type is ignored.
		/// </summary>
		private List<Assembly> GetExportTarget()
		{
			List<Assembly> returnAssemblys = new List<Assembly>();

			ModelObjectEnumerator allModelObjects;
			// Any positive value exports the whole model; zero or less uses the current user
			// selection.
			if (this.data.exportSelection > 0)
			{
				allModelObjects = this.model.GetModelObjectSelector().GetAllObjects();
			}
			else
			{
				TSMUI.ModelObjectSelector modelObjectSelector = new TSMUI.ModelObjectSelector();
				allModelObjects = modelObjectSelector.GetSelectedObjects();
			}

			//reduce list to assemblies existing from parts
			List<Identifier> assemblyIds = new List<Identifier>();

			foreach (ModelObject mo in allModelObjects)
			{
				if (mo is Part)
				{
					Part part = (Part)mo;
					Tekla.Structures.Model.Assembly assembly = part.GetAssembly();
					// Deduplicates by Identifier, because several parts of one assembly each
					// return that assembly.
					if (!assemblyIds.Contains(assembly.Identifier))
					{
						returnAssemblys.Add(assembly);
						assemblyIds.Add(assembly.Identifier);
					}
				}
			}

			return returnAssemblys;
		}

#pragma warning restore 1591

		/// <summary>
		/// Tests, if a value is in the allowed Interval. Possibility to include min and/or max value in the test
		/// </summary>
		/// <param name="minValue">interval min value</param>
		/// <param name="maxValue">interval max value</param>
		/// <param name="testedValue">value in test</param>
		/// <param name="includeMin">if true: testedValue == minValue is valid</param>
		/// <param name="includeMax">if true: testedValue == maxValue is valid</param>
		/// <returns></returns>
		public static bool IsInInterval(double minValue, double maxValue, double testedValue, bool includeMin, bool includeMax)
		{
			// Compares with Compare.LE, GE, LT and GT on both bounds. For example, (0, 45, 45,
			// true, true) gives true, while (0, 45, 45, true, false) gives false.
			bool isInInterval = false;

			if ((includeMin && includeMax) && (Compare.LE(testedValue, maxValue) && Compare.GE(testedValue, minValue)))
			{
				isInInterval = true;
			}
			else if (includeMin && !includeMax)
			{
				if ((Compare.LT(testedValue, maxValue) && Compare.GE(testedValue, minValue)))
				{
					isInInterval = true;
				}
			}
			else if (!includeMin && includeMax)
			{
				if ((Compare.LE(testedValue, maxValue) && Compare.GT(testedValue, minValue)))
				{
					isInInterval = true;
				}
			}
			else
			{
				if (Compare.LT(testedValue, maxValue) && Compare.GT(testedValue, minValue))
				{
					isInInterval = true;
				}
			}

			return isInInterval;
		}

		/// <summary>
		/// Get bounding box of Marks
		/// </summary>
		/// <param name="a">a</param>
		/// <returns>aabb</returns>
		private AABB GetBoundingBox(ModelObject a)
		{
			//create a minimal boundingbox with min points at MaxDouble and Max points as MinDouble - thus whatever gets computed will lie between them
			Tekla.Structures.Geometry3d.AABB aabb = new Tekla.Structures.Geometry3d.AABB();
			// Starting inverted means the first compared point sets every coordinate; if nothing
			// is merged, the box stays inverted.
			aabb.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			aabb.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);

			System.Type type = a.GetType();

			Point minPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			Point maxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);

			// Types are matched exactly, so a subclass of these types falls through to the later
			// branches.
			if (type == typeof(Tekla.Structures.Model.ReferenceModel))
			{
				Tekla.Structures.Model.ReferenceModel rM = (Tekla.Structures.Model.ReferenceModel)a;
				rM.GetReportProperty(StringDecoder.LookupString(36251), ref minPoint.X);
				rM.GetReportProperty(StringDecoder.LookupString(36228), ref minPoint.Y);
				rM.GetReportProperty(StringDecoder.LookupString(36337), ref minPoint.Z);
				rM.GetReportProperty(StringDecoder.LookupString(36322), ref maxPoint.X);
				rM.GetReportProperty(StringDecoder.LookupString(36303), ref maxPoint.Y);
				rM.GetReportProperty(StringDecoder.LookupString(36152), ref maxPoint.Z);
			}
			else if (type == typeof(Tekla.Structures.Model.ReferenceModelObject))
			{
				Tekla.Structures.Model.ReferenceModelObject rMo = (Tekla.Structures.Model.ReferenceModelObject)a;
				rMo.GetReportProperty(StringDecoder.LookupString(36251), ref minPoint.X);
				rMo.GetReportProperty(StringDecoder.LookupString(36228), ref minPoint.Y);
				rMo.GetReportProperty(StringDecoder.LookupString(36337), ref minPoint.Z);
				rMo.GetReportProperty(StringDecoder.LookupString(36322), ref maxPoint.X);
				rMo.GetReportProperty(StringDecoder.LookupString(36303), ref maxPoint.Y);
				rMo.GetReportProperty(StringDecoder.LookupString(36152), ref maxPoint.Z);
			}
			else if (type == typeof(Tekla.Structures.Model.PourObject))
			{
				Solid sol = (a as Tekla.Structures.Model.PourObject).GetSolid();
				minPoint = sol.MinimumPoint;
				maxPoint = sol.MaximumPoint;
			}
			else if (type != typeof(Tekla.Structures.Model.Assembly))
			{
				// Every type not handled above and not an Assembly is treated as a Part here.
				Solid sol = (a as Tekla.Structures.Model.Part).GetSolid();
				minPoint = sol.MinimumPoint;
				maxPoint = sol.MaximumPoint;
			}
			else
			{
				Tekla.Structures.Model.Assembly assembly = (Tekla.Structures.Model.Assembly)a;
				List<Tekla.Structures.Model.Part> parts = new List<Tekla.Structures.Model.Part>();

				// The box is the union of every collected part's solid box; an assembly with no
				// collected parts keeps the inverted start values.
				CollectParts(assembly, ref parts);

				Solid sol;
				foreach (Tekla.Structures.Model.Part part in parts)
				{
					sol = part.GetSolid();
					if (Compare.GT(sol.MaximumPoint.X, aabb.MaxPoint.X)) aabb.MaxPoint.X = sol.MaximumPoint.X;
					if (Compare.GT(sol.MaximumPoint.Y, aabb.MaxPoint.Y)) aabb.MaxPoint.Y = sol.MaximumPoint.Y;
					if (Compare.GT(sol.MaximumPoint.Z, aabb.MaxPoint.Z)) aabb.MaxPoint.Z = sol.MaximumPoint.Z;
					if (Compare.LT(sol.MinimumPoint.X, aabb.MinPoint.X)) aabb.MinPoint.X = sol.MinimumPoint.X;
					if (Compare.LT(sol.MinimumPoint.Y, aabb.MinPoint.Y)) aabb.MinPoint.Y = sol.MinimumPoint.Y;
					if (Compare.LT(sol.MinimumPoint.Z, aabb.MinPoint.Z)) aabb.MinPoint.Z = sol.MinimumPoint.Z;
				}
			}

			// For an assembly minPoint and maxPoint keep their inverted start values, so this merge
			// changes nothing; for the other types it fills the box from the two points.
			if (Compare.GT(maxPoint.X, aabb.MaxPoint.X)) aabb.MaxPoint.X = maxPoint.X;
			if (Compare.GT(maxPoint.Y, aabb.MaxPoint.Y)) aabb.MaxPoint.Y = maxPoint.Y;
			if (Compare.GT(maxPoint.Z, aabb.MaxPoint.Z)) aabb.MaxPoint.Z = maxPoint.Z;
			if (Compare.LT(minPoint.X, aabb.MinPoint.X)) aabb.MinPoint.X = minPoint.X;
			if (Compare.LT(minPoint.Y, aabb.MinPoint.Y)) aabb.MinPoint.Y = minPoint.Y;
			if (Compare.LT(minPoint.Z, aabb.MinPoint.Z)) aabb.MinPoint.Z = minPoint.Z;

			return aabb;
		}

		// Get recursively all child objects from an assembly
		internal void CollectParts(Assembly assembly, ref List<Part> parts)
		{
			// we check first the main part
			ModelObject mp = assembly.GetMainPart();
			Type mpType = mp.GetType();
			// Exact type matches again, so part types other than these four are skipped.
			if (mpType == typeof(Beam) || mpType == typeof(ContourPlate) || mpType == typeof(PolyBeam) || mpType == typeof(Part))
			{
				parts.Add((Part)mp);
			}
			else if (mpType == typeof(Assembly))
			{
				CollectParts((Assembly)mp, ref parts);
			}

			// Parts are gathered from four sources: main part, sub-assemblies, children and
			// secondaries. A part reached by more than one route is added again, which does not
			// change the bounding-box union.
			ArrayList subAssemblies = assembly.GetSubAssemblies();
			foreach (object subAssembly in subAssemblies)
			{
				Type type = subAssembly.GetType();
				if (type == typeof(Assembly))
				{
					CollectParts((Assembly)subAssembly, ref parts);
				}
				else if (type == typeof(Beam) || type == typeof(ContourPlate) || type == typeof(PolyBeam) || type == typeof(Part))
				{
					parts.Add((Part)subAssembly);
				}
			}

			//adding all childs
			ModelObjectEnumerator e = assembly.GetChildren();
			while (e.MoveNext())
			{
				// A child that throws is skipped, and enumeration continues with the next child.
				try
				{
					if (e.Current != null)
					{
						Type eType = e.Current.GetType();

						if (eType == typeof(Beam) || eType == typeof(ContourPlate) || eType == typeof(PolyBeam) || eType == typeof(Part))
						{
							parts.Add((Part)e.Current);
						}
						else if (eType == typeof(Assembly))
						{
							CollectParts((Assembly)e.Current, ref parts);
						}
					}
				}
				catch { }
			}

			ArrayList ass = assembly.GetSecondaries();
			foreach (object o in ass)
			{
				Type type = o.GetType();
				if (type == typeof(Assembly))
				{
					CollectParts((Assembly)o, ref parts);
				}
				else if (type == typeof(Beam) || type == typeof(ContourPlate) || type == typeof(PolyBeam) || type == typeof(Part))
				{
					parts.Add((Part)o);
				}
			}
		}

		/// <summary>
		/// write into XML file
		/// </summary>
		private void CreateXML()
		{
			// No file or directory is created when there are no marks.
			if (this.allMarksData != null)
			{
				if (this.allMarksData.Count > 0)
				{
					//get export file location
					string exportFilePath = this.GetPath(this.data.exportPath);
					{
						//create directory if it doesn't exist
						string directoryPath = System.IO.Path.GetDirectoryName(exportFilePath);
						if (!System.IO.Directory.Exists(directoryPath))
						{
							System.IO.Directory.CreateDirectory(directoryPath);
						}
					}
					//change to invariant CultureInfo for the number format
					CultureInfo ci = new CultureInfo(System.Windows.Forms.Application.CurrentCulture.LCID);
					// Numbers are formatted as text while the invariant culture is active, so
					// decimals use a point whatever the user's locale; the previous culture is
					// rebuilt from its LCID and set back after writing.
					System.Windows.Forms.Application.CurrentCulture = CultureInfo.InvariantCulture;

					XmlWriterSettings settings = new XmlWriterSettings();
					settings.Indent = true;
					settings.NewLineOnAttributes = false;
					// Overwrites any existing file at this path.
					using (XmlWriter writer = XmlWriter.Create(exportFilePath, settings))
					{
						writer.WriteStartDocument();
						writer.WriteStartElement(StringDecoder.LookupString(36133));
						{
							writer.WriteStartElement(StringDecoder.LookupString(36120));
							{
								writer.WriteElementString(StringDecoder.LookupString(36113), StringDecoder.LookupString(36104));
								writer.WriteElementString(StringDecoder.LookupString(36219), StringDecoder.LookupString(36211));
								writer.WriteElementString(StringDecoder.LookupString(36738), StringDecoder.LookupString(36199));
								writer.WriteElementString(StringDecoder.LookupString(36194), StringDecoder.LookupString(36175));
								writer.WriteStartElement(StringDecoder.LookupString(36171));
								{
									writer.WriteElementString(StringDecoder.LookupString(33470), MarkData.manufacturerName);
									writer.WriteElementString(StringDecoder.LookupString(33449), MarkData.manufacturerWebsite);
								}
								writer.WriteEndElement();
							}
							writer.WriteEndElement();

							writer.WriteStartElement(StringDecoder.LookupString(33429));
							{
								writer.WriteElementString(StringDecoder.LookupString(33421), MarkData.clientNumber);
								writer.WriteElementString(StringDecoder.LookupString(33408), MarkData.projectNumber);
								writer.WriteElementString(StringDecoder.LookupString(33526), MarkData.projectName);
								writer.WriteStartElement(StringDecoder.LookupString(33514));
								{
									writer.WriteAttributeString(StringDecoder.LookupString(33504), StringDecoder.LookupString(36647));
									writer.WriteAttributeString(StringDecoder.LookupString(33489), StringDecoder.LookupString(33483));
								}
								writer.WriteEndElement();

								// One mark element per distinct mark name, in dictionary order,
								// each holding its frames, panels and every location where that
								// mark occurs.
								foreach (KeyValuePair<string, MarkData> kvp in this.allMarksData)
								{
									MarkData md = kvp.Value;

									writer.WriteStartElement(StringDecoder.LookupString(33476));
									{
										writer.WriteAttributeString(StringDecoder.LookupString(33475), md.name);

										writer.WriteStartElement(StringDecoder.LookupString(33338));
										{
											writer.WriteStartElement(StringDecoder.LookupString(33323));
											{
												writer.WriteAttributeString(StringDecoder.LookupString(33313), StringDecoder.LookupString(33307));
												foreach (Frame frame in md.allFrames)
												{
													WriteFrameXMLAttributes(writer, frame);
												}
											}
											writer.WriteEndElement();

											writer.WriteStartElement(StringDecoder.LookupString(33299));
											{
												writer.WriteAttributeString(StringDecoder.LookupString(33289), StringDecoder.LookupString(33307));

												foreach (Panel panel in md.allPanels)
												{
													// Panels without instances produce no element at
													// all.
													if (panel.panelInstances.Count > 0)
													{
														writer.WriteStartElement(StringDecoder.LookupString(33283));
														writer.WriteAttributeString(StringDecoder.LookupString(33397), GeometryExtensions.ToRoundedString(panel.depthOffset));
														writer.WriteAttributeString(StringDecoder.LookupString(33385), StringDecoder.LookupString(33373));
														writer.WriteAttributeString(StringDecoder.LookupString(33283), panel.type.ToString());
														{
															foreach (PanelInstance pi in panel.panelInstances)
															{
																writer.WriteStartElement(StringDecoder.LookupString(33371));
																{
																	writer.WriteStartElement(StringDecoder.LookupString(33353));
																	writer.WriteString(pi.id.ToString());
																	writer.WriteEndElement();

																	for (int i = 0; i < pi.panelPoints.Count; i++)
																	{
																		// Point element names are built from a format string
																		// with a 1-based index, so the first point gets 1.
																		writer.WriteStartElement(string.Format(StringDecoder.LookupString(33354), i + 1));
																		writer.WriteAttributeString(StringDecoder.LookupString(35956), StringDecoder.LookupString(36647));
																		writer.WriteAttributeString(StringDecoder.LookupString(35962), GeometryExtensions.ToRoundedString(pi.panelPoints[i].Y));
																		writer.WriteAttributeString(StringDecoder.LookupString(36372), GeometryExtensions.ToRoundedString(pi.panelPoints[i].X));
																		writer.WriteEndElement();
																	}

																	writer.WriteStartElement(StringDecoder.LookupString(33723));
																	{
																		writer.WriteStartElement(StringDecoder.LookupString(33707));

																		// The attribute is left out when the swing type is
																		// empty, so readers must treat its absence as "no
																		// value".
																		WriteIfNotEmpty(writer, StringDecoder.LookupString(33692), pi.swingAType);

																		writer.WriteEndElement();
																	}
																	writer.WriteEndElement();
																}
																writer.WriteEndElement();
															}
														}
														writer.WriteEndElement();
													}
												}
											}
											writer.WriteEndElement();
										}
										writer.WriteEndElement();

										writer.WriteStartElement(StringDecoder.LookupString(33683));
										{
											// Each location writes only the three rotation vector
											// components and the three project coordinates; its
											// other attributes are fixed strings.
											foreach (MarkLocation ml in md.locations)
											{
												writer.WriteStartElement(StringDecoder.LookupString(33670));
												writer.WriteAttributeString(StringDecoder.LookupString(33489), StringDecoder.LookupString(33483));
												writer.WriteAttributeString(StringDecoder.LookupString(33781), StringDecoder.LookupString(36647));
												writer.WriteAttributeString(StringDecoder.LookupString(33765), StringDecoder.LookupString(36647));
												writer.WriteAttributeString(StringDecoder.LookupString(33751), GeometryExtensions.ToRoundedString(ml.rotationVector.Z));
												writer.WriteAttributeString(StringDecoder.LookupString(33734), GeometryExtensions.ToRoundedString(ml.rotationVector.Y));
												writer.WriteAttributeString(StringDecoder.LookupString(33585), GeometryExtensions.ToRoundedString(ml.rotationVector.X));
												writer.WriteAttributeString(StringDecoder.LookupString(33568), GeometryExtensions.ToRoundedString(ml.projectZ));
												writer.WriteAttributeString(StringDecoder.LookupString(33562), GeometryExtensions.ToRoundedString(ml.projectY));
												writer.WriteAttributeString(StringDecoder.LookupString(33548), GeometryExtensions.ToRoundedString(ml.projectX));
												writer.WriteEndElement();
											}
										}
										writer.WriteEndElement();
									}
									writer.WriteEndElement();
								}
							}
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
						writer.WriteEndDocument();
						writer.Flush();
						writer.Close();
					}

					//reset CultureInfo
					System.Windows.Forms.Application.CurrentCulture = ci;
				}
			}
		}

		/// <summary>
		/// Returns p when its directory already exists. Otherwise it builds a path under the model
		/// folder plus a fixed subfolder, keeping p's file name, or a fixed default name when p has
		/// none. For example, a path ending in a separator has an empty file name and so gets the
		/// default name.
		/// </summary>
		private string GetPath(string p)
		{
			string returnPath = string.Empty;

			bool useDefaultExportPath = false;

			try
			{
				// Creating the FileInfo throws on an invalid path string, which sends control to
				// the fallback through the catch.
				FileInfo fi = new FileInfo(p);
				useDefaultExportPath = Directory.Exists(Path.GetDirectoryName(p));
			}
			catch (Exception)
			{
				useDefaultExportPath = false;
			}
			finally
			{
				// The path is chosen in finally, so a result is built whether or not the checks
				// threw.
				if (useDefaultExportPath)
				{
					returnPath = p;
				}
				else
				{
					string s = Path.GetFileName(p);
					if (s == string.Empty) s = StringDecoder.LookupString(33542);

					// This directory need not exist; CreateXML creates it.
					returnPath = Path.Combine(this.model.GetInfo().ModelPath, StringDecoder.LookupString(33659), s);
				}
			}

			return returnPath;
		}

		/// <summary>
		/// Only an exactly empty string is skipped; any other value, including a null reference,
		/// reaches WriteAttributeString.
		/// </summary>
		private void WriteIfNotEmpty(XmlWriter writer, string name, string value)
		{
			if (value != string.Empty)
			{
				writer.WriteAttributeString(name, value);
			}
		}

		/// <summary>
		/// Writes one frame element with its size attributes, then one child per instance holding
		/// its id and its start and end point.
		/// </summary>
		private void WriteFrameXMLAttributes(XmlWriter writer, Frame frame)
		{
			writer.WriteStartElement(StringDecoder.LookupString(33624));
			{
				writer.WriteAttributeString(StringDecoder.LookupString(33397), StringDecoder.LookupString(36647));
				writer.WriteAttributeString(StringDecoder.LookupString(33618), GeometryExtensions.ToRoundedString(frame.frameWidth));
				writer.WriteAttributeString(StringDecoder.LookupString(33607), GeometryExtensions.ToRoundedString(frame.frameDepth));
				// Lowercased, so the value reads "true" or "false".
				writer.WriteAttributeString(StringDecoder.LookupString(32952), frame.isEdgeFrame.ToString().ToLower());
				// Math.Round rounds halves to even by default, so a width of 66.5 gives 66 in the
				// label while 67.5 gives 68.
				writer.WriteAttributeString(StringDecoder.LookupString(33624), string.Format(StringDecoder.LookupString(32940), Math.Round(frame.frameWidth), Math.Round(frame.frameDepth)));

				// Start and end points write only Y and X from the frame line; their other two
				// attributes are fixed strings.
				foreach (FrameInstance fi in frame.frameInstances)
				{
					writer.WriteStartElement(StringDecoder.LookupString(32932));
					writer.WriteStartElement(StringDecoder.LookupString(33353));
					writer.WriteString(fi.id.ToString());
					writer.WriteEndElement();

					writer.WriteStartElement(StringDecoder.LookupString(32922));
					writer.WriteAttributeString(StringDecoder.LookupString(32911), StringDecoder.LookupString(36647));
					writer.WriteAttributeString(StringDecoder.LookupString(33020), StringDecoder.LookupString(36647));
					writer.WriteAttributeString(StringDecoder.LookupString(33013), GeometryExtensions.ToRoundedString(fi.frameLine.Point1.Y));
					writer.WriteAttributeString(StringDecoder.LookupString(33010), GeometryExtensions.ToRoundedString(fi.frameLine.Point1.X));
					writer.WriteEndElement();

					writer.WriteStartElement(StringDecoder.LookupString(33003));
					writer.WriteAttributeString(StringDecoder.LookupString(32994), StringDecoder.LookupString(36647));
					writer.WriteAttributeString(StringDecoder.LookupString(32977), StringDecoder.LookupString(36647));
					writer.WriteAttributeString(StringDecoder.LookupString(32972), GeometryExtensions.ToRoundedString(fi.frameLine.Point2.Y));
					writer.WriteAttributeString(StringDecoder.LookupString(32971), GeometryExtensions.ToRoundedString(fi.frameLine.Point2.X));
					writer.WriteEndElement();

					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();
		}
	}
}
