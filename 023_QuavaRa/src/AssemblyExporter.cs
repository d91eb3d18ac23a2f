/*
 * Turns the Tekla Structures model selection into export data. GetSelectedAssemblies maps the
 * selection to unique assemblies, the Collect methods gather their parts, and the Build methods
 * fill PartInfo, AssemblyInfo and MountGroup objects with surfaces, horizontal layers,
 * reinforcement analyzers, girders and outlines. Layer geometry comes from cutting each part with
 * planes through IntersectPartWithPlane, and 2D outlines are combined with the Clipper library on
 * coordinates scaled by ClipperScale. Most geometry is read between SetPlane Begin and End calls,
 * in the coordinate system the caller passes in, and BuildLayers ends the caller's plane and
 * begins its own. Static ExportController settings such as SkipUnselected, MountGroupMode, the
 * class filters and the double-wall flags choose the branches, and the rebar catalog loaded by the
 * constructor is shared with every RebarAnalyzer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ClipperLib;
using QuavaRa;
using pelnovel;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Coordinate = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Polygon = Tekla.Structures.Model.Polygon;
using Vector = Tekla.Structures.Geometry3d.Vector;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;

internal class AssemblyExporter
{
	private const int EdgeDepth = 25;
	private const int ProfileHalfWidth = 60;
	private const int RefineIterations = 7;
	private const int RetryCount = 5;
	private const double DotTolerance = 2.0;
	private const double NudgeStep = 0.25;
	/// <summary>
	/// Factor applied before rounding to Clipper's integer coordinates, so five decimal places
	/// survive a round trip: 12.345678 becomes 1234568 and comes back as 12.34568.
	/// </summary>
	public static readonly double ClipperScale = 100000d;
	private ExportController controller;
	public Form1 ParentForm;
	/// <summary>
	/// Catalog rebar items are read once by LoadRebarCatalog. They are handed to every
	/// RebarAnalyzer created in BuildReinforcement and searched by GetNominalDiameter.
	/// </summary>
	private List<RebarItem> rebarItems;
	private RebarItemEnumerator rebarItemEnumerator;

	/// <summary>
	/// The catalog is read here, once per exporter, before any Build method can need it.
	/// </summary>
	public AssemblyExporter(ExportController exportController, Form1 parentForm)
	{
		controller = exportController;
		ParentForm = parentForm;
		LoadRebarCatalog();
	}

	/// <summary>
	/// Maps every selected object to its assembly. Assemblies map to themselves, Beam, ContourPlate
	/// and PolyBeam parts go through GetAssembly, and RebarGroup, SingleRebar and RebarMesh go
	/// through their Father part; other object types are ignored. Returns null after a warning when
	/// nothing maps, so callers must check for null rather than for an empty list.
	/// </summary>
	public ArrayList GetSelectedAssemblies()
	{
		ArrayList assemblies = new ArrayList();
		List<string> identifiers = new List<string>();
		var modelObjectSelector = new ModelObjectSelector();
		ModelObjectEnumerator selectedObjects = modelObjectSelector.GetSelectedObjects();
		while (selectedObjects.MoveNext())
		{
			// The type test is exact, so an object whose runtime type only derives from one of
			// these types matches none of the branches.
			Type type = selectedObjects.Current.GetType();
			Assembly assembly = null;
			if (type == typeof (Assembly))
			{
				assembly = selectedObjects.Current as Assembly;
			}
			else if (type == typeof(Beam) || type == typeof(ContourPlate) || type == typeof (PolyBeam))
			{
				assembly = (selectedObjects.Current as Part).GetAssembly();
			}
			else if (type == typeof(RebarGroup) || type == typeof(SingleRebar) || type == typeof (RebarMesh))
			{
				var reinforcement = selectedObjects.Current as Reinforcement;
				ModelObject modelObject = reinforcement.Father;
				assembly = (modelObject as Part).GetAssembly();
			}
			if (assembly != null)
			{
				// Several selected parts or bars of one assembly all yield the same assembly, and
				// the identifier strings keep it in the result only once.
				if (!identifiers.Contains(assembly.Identifier.ToString()))
				{
					assemblies.Add(assembly);
					identifiers.Add(assembly.Identifier.ToString());
				}
			}
		}
		if (assemblies.Count == 0)
		{
			ShowWarning(StringResources.LookupString(20849));
			return null;
		}
		return assemblies;
	}

	/// <summary>
	/// Recursively follows welds outward from part, adding each welded partner that TryAddPart
	/// accepts. TryAddPart returns true only for a part not already in the list, so recursion stops
	/// at known parts and a ring of welds cannot loop forever. A partner that the filter rejects is
	/// neither added nor explored, so parts welded only through it are not reached.
	/// </summary>
	public void CollectWeldedParts(Part part, ArrayList parts)
	{
		ModelObjectEnumerator welds = part.GetWelds();
		welds.GetSize();
		while (welds.MoveNext())
		{
			var weld = welds.Current as Weld;
			// A weld lists part as either its main or its secondary object, and only the other end
			// is followed.
			if (weld.MainObject.Identifier.ID != part.Identifier.ID)
			{
				if (TryAddPart(weld.MainObject as Part, parts))
				{
					CollectWeldedParts(weld.MainObject as Part, parts);
				}
			}
			if (weld.SecondaryObject.Identifier.ID != part.Identifier.ID)
			{
				if (TryAddPart(weld.SecondaryObject as Part, parts))
				{
					CollectWeldedParts(weld.SecondaryObject as Part, parts);
				}
			}
		}
	}

	/// <summary>
	/// Depth-first walk of the assembly tree: the main part, then the secondaries, then each
	/// sub-assembly in turn. TryAddPart filters by class and drops duplicates.
	/// </summary>
	public void CollectAssemblyParts(Assembly assembly, ArrayList parts)
	{
		ArrayList secondaries = assembly.GetSecondaries();
		TryAddPart(assembly.GetMainPart() as Part, parts);
		foreach (Part secondary in secondaries)
		{
			TryAddPart(secondary, parts);
		}
		ArrayList subAssemblies = assembly.GetSubAssemblies();
		foreach (Assembly subAssembly in subAssemblies)
		{
			CollectAssemblyParts(subAssembly, parts);
		}
	}

	/// <summary>
	/// Works like CollectAssemblyParts but without the class filter or duplicate check. It appends
	/// only Beam, ContourPlate and PolyBeam parts for which controller.ShouldIncludePart returns
	/// false, recursing into sub-assemblies.
	/// </summary>
	public void CollectPlainParts(Assembly assembly, ArrayList parts)
	{
		ArrayList secondaries = assembly.GetSecondaries();
		// The main part is appended to the list GetSecondaries returned, so it is visited last at
		// each level.
		secondaries.Add(assembly.GetMainPart());
		foreach (Part part in secondaries)
		{
			if (part.GetType() == typeof(Beam) || part.GetType() == typeof(ContourPlate) || part.GetType() == typeof (PolyBeam))
			{
				if (!controller.ShouldIncludePart(part))
				{
					parts.Add(part);
				}
			}
		}
		ArrayList subAssemblies = assembly.GetSubAssemblies();
		foreach (Assembly subAssembly in subAssemblies)
		{
			CollectPlainParts(subAssembly, parts);
		}
	}

	/// <summary>
	/// Searches the part's own assembly first, then each parent assembly, for a part that
	/// IsDoubleWallFirstPart accepts and that has a PartInfo in partInfos; the first such PartInfo
	/// wins. An accepted part without a PartInfo does not stop the search, and null comes back once
	/// the top of the hierarchy is passed.
	/// </summary>
	public PartInfo FindPartInfo(Part part, ArrayList partInfos)
	{
		for (Assembly assembly = part.GetAssembly(); assembly != null; assembly = assembly.GetAssembly())
		{
			var assemblyParts = new ArrayList();
			assemblyParts.Add(assembly.GetMainPart());
			assemblyParts.AddRange(assembly.GetSecondaries());
			foreach (Part assemblyPart in assemblyParts)
			{
				if (controller.IsDoubleWallFirstPart(assemblyPart))
				{
					foreach (PartInfo partInfo in partInfos)
					{
						if (partInfo.part.Identifier.ID == assemblyPart.Identifier.ID)
						{
							return partInfo;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Builds one SurfaceInfo per surface treatment of the part, with a single layer whose contour
	/// is the treatment polygon read in coordinateSystem. The polygon needs at least three contour
	/// points, because the normal is taken from its first two edges.
	/// </summary>
	public void BuildSurfaces(AssemblyInfo assemblyInfo, PartInfo partInfo, CoordinateSystem coordinateSystem)
	{
		// The plane stays begun for the whole loop, so every treatment's points are read in
		// coordinateSystem.
		var setPlane = new SetPlane(Form1.model);
		setPlane.Begin(coordinateSystem);
		foreach (SurfaceTreatment surfaceTreatment in partInfo.part.GetSurfaceTreatments())
		{
			var surfaceInfo = new SurfaceInfo(surfaceTreatment);
			var firstEdge = new Vector((surfaceTreatment.Polygon.ContourPoints[1] as Coordinate) - (surfaceTreatment.Polygon.ContourPoints[0] as Coordinate));
			var secondEdge = new Vector((surfaceTreatment.Polygon.ContourPoints[2] as Coordinate) - (surfaceTreatment.Polygon.ContourPoints[1] as Coordinate));
			// The cross product of the first two edges is the polygon's normal, and scaling it to
			// Thickness makes contour point + normal the far face. For example, a flat polygon at
			// Z 0 with thickness 10 and normal (0,0,10) gives a box from Z 0 to Z 10. Which side
			// the normal points to depends on the polygon's winding.
			Vector normal = firstEdge.Cross(secondEdge);
			normal.Normalize(surfaceTreatment.Thickness);
			var minValue = double.MinValue;
			var maxZ = minValue;
			var maxY = minValue;
			var maxX = minValue;
			var maxValue = double.MaxValue;
			var minZ = maxValue;
			var minY = maxValue;
			var minX = maxValue;
			foreach (Coordinate contourPoint in surfaceTreatment.Polygon.ContourPoints)
			{
				controller.ExpandMinMax(contourPoint, ref minX, ref maxX, ref minY, ref maxY, ref minZ, ref maxZ);
				controller.ExpandMinMax(new Coordinate(contourPoint + normal), ref minX, ref maxX, ref minY, ref maxY, ref minZ, ref maxZ);
			}
			surfaceInfo.SetMinMax(new Coordinate(minX, minY, minZ), new Coordinate(maxX, maxY, maxZ));
			var outline = new Polygon();
			foreach (Coordinate contourPoint in surfaceTreatment.Polygon.ContourPoints)
			{
				outline.Points.Add(new Coordinate(contourPoint));
			}
			// Outlines are stored in the orientation for which IsCounterClockwise is false, then
			// restarted at the vertex nearest the local origin.
			if (IsCounterClockwise(outline))
			{
				outline.Points.Reverse();
			}
			ArrayList orderedPoints = RotateToStart(outline.Points, new Coordinate());
			surfaceInfo.origin = (orderedPoints[0] as Coordinate);
			var layer = new Layer();
			surfaceInfo.layers = new List<Layer>();
			int count = orderedPoints.Count;
			var contour = new List<LineProperties>();
			for (int i = 0; i < count; i++)
			{
				var start = orderedPoints[i] as Coordinate;
				var end = orderedPoints[(i + 1)%count] as Coordinate;
				var lineProperties = new LineProperties(start, end);
				// Surface treatment edges get no profile analysis, so every edge is marked
				// CLEAN_EDGE.
				lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
				contour.Add(lineProperties);
			}
			layer.Contours.Add(contour);
			// The layer uses the surface's own density: area = width*length/1000000, volume =
			// area*height/1000 and weight = density*volume. Width 2000 and length 3000 give area
			// 6, and with height 50 the volume is 0.3.
			double density = surfaceInfo.weight/surfaceInfo.volume;
			layer.area = surfaceInfo.width*surfaceInfo.length/1000000.0;
			layer.height = surfaceInfo.height;
			layer.volume = layer.area*layer.height/1000.0;
			layer.weight = density*layer.volume;
			layer.material = surfaceInfo.material;
			surfaceInfo.layers.Add(layer);
			surfaceInfo.SetLengthHeightWidth(assemblyInfo);
			partInfo.surfaces.Add(surfaceInfo);
		}
		setPlane.End();
	}

	/// <summary>
	/// Runs in five passes. It widens the assembly bounds with every rebar point, wraps each part's
	/// bars into RebarAnalyzer entries or sets girder bars aside, pairs girder bars into triple and
	/// double girders, hands each girder to a part, and finally classifies and sorts each part's
	/// analyzers. The first two passes both cover the part's own reinforcements and those of its
	/// ignoredParts, skipping bars whose class is in IgnoredClasses. The two warning flags are
	/// local, so each warning appears at most once per call.
	/// </summary>
	public void BuildReinforcement(AssemblyInfo assemblyInfo, ArrayList girderReinforcements)
	{
		bool girderPartWarningShown = false;
		bool unmatchedBarsWarningShown = false;
		foreach (PartInfo partInfo in assemblyInfo.concreteParts)
		{
			ModelObjectEnumerator reinforcements = partInfo.part.GetReinforcements();
			while (reinforcements.MoveNext())
			{
				if (!ExportController.IgnoredClasses.Contains((reinforcements.Current as Reinforcement).Class.ToString()))
				{
					ArrayList rebarGeometries = (reinforcements.Current as Reinforcement).GetRebarGeometries(true);
					AddRebarPoints(assemblyInfo, rebarGeometries);
					// counter accumulates the number of rebar geometries and is later passed to
					// ParentForm.MakeSubStep in BuildMountGroups.
					assemblyInfo.counter += rebarGeometries.Count;
				}
			}
			foreach (Part ignoredPart in partInfo.ignoredParts)
			{
				foreach (Reinforcement reinforcement in ignoredPart.GetReinforcements())
				{
					if (!ExportController.IgnoredClasses.Contains(reinforcement.Class.ToString()))
					{
						ArrayList rebarGeometries = reinforcement.GetRebarGeometries(true);
						AddRebarPoints(assemblyInfo, rebarGeometries);
						assemblyInfo.counter += rebarGeometries.Count;
					}
				}
			}
		}
		// One SetPlane object is begun and ended once per part, then begun again for girder
		// matching.
		var setPlane = new SetPlane(Form1.model);
		foreach (PartInfo partInfo in assemblyInfo.concreteParts)
		{
			CoordinateSystem partPlane;
			// Double-wall first parts get their own coordinate system when double walls are
			// enabled; every other part is read in the ELEMENT_ROOF_SLAB system.
			if (partInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && ExportController.DoubleWallEnabled)
			{
				partPlane = controller.CreateCoordinateSystem(assemblyInfo, null, partInfo.productType);
			}
			else
			{
				partPlane = controller.CreateCoordinateSystem(assemblyInfo, null, ProductTypeEnum.ELEMENT_ROOF_SLAB);
			}
			setPlane.Begin(partPlane);
			ModelObjectEnumerator reinforcements = partInfo.part.GetReinforcements();
			var partReinforcements = new List<Reinforcement>();
			while (reinforcements.MoveNext())
			{
				if (!ExportController.IgnoredClasses.Contains((reinforcements.Current as Reinforcement).Class.ToString()))
				{
					partReinforcements.Add(reinforcements.Current as Reinforcement);
				}
			}
			foreach (Part ignoredPart in partInfo.ignoredParts)
			{
				foreach (Reinforcement reinforcement in ignoredPart.GetReinforcements())
				{
					if (!ExportController.IgnoredClasses.Contains(reinforcement.Class.ToString()))
					{
						partReinforcements.Add(reinforcement);
					}
				}
			}
			foreach (Reinforcement reinforcement in partReinforcements)
			{
				string partName = "";
				reinforcement.GetReportProperty(StringResources.LookupString(20824), ref partName);
				// Bars whose report property value is among SelectedPartNames are collected for
				// girder matching below instead of getting an analyzer.
				if (ExportController.SelectedPartNames.Contains(partName))
				{
					girderReinforcements.Add(reinforcement);
				}
				else if (ExportController.IsFirstRun)
				{
					string groupKey = "";
					if (ExportController.CurrentGroupType == GroupType.NAME)
					{
						groupKey = reinforcement.Name;
					}
					else if (ExportController.CurrentGroupType == GroupType.CLASS)
					{
						groupKey = reinforcement.Class.ToString();
					}
					// The key string is looked up directly in the analyzer list, so a hit depends
					// on how a stored entry compares equal to the string.
					int index = partInfo.reinforcement.IndexOf(groupKey);
					if (index >= 0)
					{
						(partInfo.reinforcement[index] as RebarAnalyzer).AddReinforcement(reinforcement);
					}
					else
					{
						partInfo.reinforcement.Add(new RebarAnalyzer(reinforcement, assemblyInfo, ParentForm, rebarItems));
					}
				}
				else
				{
					partInfo.reinforcement.Add(new RebarAnalyzer(reinforcement, assemblyInfo, ParentForm, rebarItems));
				}
			}
			setPlane.End();
		}
		CoordinateSystem coordinateSystem = controller.CreateCoordinateSystem(assemblyInfo, null, ProductTypeEnum.ELEMENT_ROOF_SLAB);
		setPlane.Begin(coordinateSystem);
		var straightBars = new ArrayList();
		var bentBars = new ArrayList();
		var girders = new ArrayList();
		// CollectRebarInfo sorts the girder reinforcement into straight and bent bar lists. Both finders remove
		// matched bars from those lists.
		controller.Exporter.CollectRebarInfo(girderReinforcements, straightBars, bentBars);
		// Triple girders are matched first and take their bars out of the lists, so a bent bar
		// used in a triple girder is never offered to FindDoubleGirders.
		girders.AddRange(FindTripleGirders(straightBars, bentBars));
		girders.AddRange(FindDoubleGirders(straightBars, bentBars));
		// Any bar left in either list after both finders belongs to no girder, and the warning
		// appears only once.
		if (straightBars.Count > 0 || bentBars.Count > 0)
		{
			ShowWarningOnce(StringResources.LookupString(20830), ref unmatchedBarsWarningShown);
		}
		foreach (GirderInfo girderInfo in girders)
		{
			// A triple girder is located by its front bar and a double girder by its first
			// straight bar; both then use straightRebar2 as the second bar.
			ModelObject firstBar;
			if (girderInfo.type == GirderType.TRIPPLE)
			{
				firstBar = girderInfo.frontRebar.part;
			}
			else
			{
				firstBar = girderInfo.straightRebar1.part;
			}
			ModelObject secondBar = girderInfo.straightRebar2.part;
			Part firstPart = FindDoubleWallPart(firstBar);
			Part secondPart = FindDoubleWallPart(secondBar);
			// Girders whose bars cannot be traced to a double-wall first part are skipped with a
			// one-time warning.
			if (firstPart == null || secondPart == null)
			{
				ShowWarningOnce(StringResources.LookupString(24203), ref girderPartWarningShown);
			}
			else
			{
				// concreteParts holds PartInfo entries but is searched with a Part, so the lookup
				// relies on how PartInfo compares equal to a Part.
				var firstPartInfo = assemblyInfo.concreteParts[assemblyInfo.concreteParts.IndexOf(firstPart)] as PartInfo;
				var secondPartInfo = assemblyInfo.concreteParts[assemblyInfo.concreteParts.IndexOf(secondPart)] as PartInfo;
				// The girder goes to the first PartInfo if it equals the second part or is
				// DOUBLE_WALL_1ST. If the first is DOUBLE_WALL_2ND, the girder goes to the second
				// only when that one is DOUBLE_WALL_1ST. In every other case it goes to the
				// second.
				if (firstPartInfo.Equals(secondPart))
				{
					firstPartInfo.girders.Add(girderInfo);
				}
				else if (firstPartInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST)
				{
					firstPartInfo.girders.Add(girderInfo);
				}
				else if (firstPartInfo.productType == ProductTypeEnum.DOUBLE_WALL_2ND)
				{
					if (secondPartInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST)
					{
						secondPartInfo.girders.Add(girderInfo);
					}
					else
					{
						firstPartInfo.girders.Add(girderInfo);
					}
				}
				else
				{
					secondPartInfo.girders.Add(girderInfo);
				}
			}
		}
		// Analyzers are classified only after all bars are in, then ordered with MinZComparer
		// while the ELEMENT_ROOF_SLAB plane is still active.
		foreach (PartInfo partInfo in assemblyInfo.concreteParts)
		{
			foreach (RebarAnalyzer rebarAnalyzer in partInfo.reinforcement)
			{
				rebarAnalyzer.DetermineGeometryType();
			}
			partInfo.reinforcement.Sort(new RebarAnalyzer.MinZComparer());
		}
		setPlane.End();
	}

	/// <summary>
	/// Returns the double-wall first part that a girder bar belongs to. A Beam is traced up through
	/// its assemblies to the first part that IsDoubleWallFirstPart accepts, while a SingleRebar
	/// counts only if its own Father part is accepted. Any other object type, or no accepted part,
	/// gives null.
	/// </summary>
	private Part FindDoubleWallPart(ModelObject modelObject)
	{
		Part result = null;
		if (modelObject.GetType() == typeof(Beam))
		{
			for (Assembly assembly = (modelObject as Beam).GetAssembly(); assembly != null; assembly = assembly.GetAssembly())
			{
				var assemblyParts = new ArrayList();
				assemblyParts.Add(assembly.GetMainPart());
				assemblyParts.AddRange(assembly.GetSecondaries());
				foreach (Part part in assemblyParts)
				{
					if (controller.IsDoubleWallFirstPart(part))
					{
						return part;
					}
				}
			}
		}
		else if (modelObject.GetType() == typeof(SingleRebar) && controller.IsDoubleWallFirstPart((modelObject as SingleRebar).Father as Part))
		{
			return (modelObject as SingleRebar).Father as Part;
		}
		return result;
	}

	/// <summary>
	/// Matches each three-point bent bar with two straight bars into a DOUBLE girder. Both straight
	/// bars must pass the midpoint of the bent bar's second and third points within their own
	/// length and at equal distance from it. Each must also lie closer to the bent bar's plane than
	/// the sum of the two diameters. Matched bars are removed from both input lists.
	/// </summary>
	private List<GirderInfo> FindDoubleGirders(ArrayList straightBars, ArrayList bentBars)
	{
		var girders = new List<GirderInfo>();
		bool found = false;
		for (int i = 0; i < bentBars.Count; i++)
		{
			var bentBar = bentBars[i] as GirderRebarInfo;
			var girderInfo = new GirderInfo();
			Coordinate firstPoint = bentBar.points[0] as Coordinate;
			Coordinate middlePoint = bentBar.points[1] as Coordinate;
			Coordinate lastPoint = bentBar.points[2] as Coordinate;
			// The bent bar's plane is spanned from its middle point towards its first and last
			// points.
			var bentPlane = new GeometricPlane(middlePoint, new Vector(firstPoint - middlePoint), new Vector(lastPoint - middlePoint));
			Coordinate center = ExportController.MidPoint(bentBar.points[1] as Coordinate, bentBar.points[2] as Coordinate);
			for (int j = 0; j < straightBars.Count; j++)
			{
				var firstStraight = straightBars[j] as GirderRebarInfo;
				var firstLine = new Line(firstStraight.points[0] as Coordinate, firstStraight.points[1] as Coordinate);
				Coordinate firstProjection = Projection.PointToLine(center, firstLine);
				if (IsPointOnGirder(firstProjection, firstStraight))
				{
					for (int k = j + 1; k < straightBars.Count; k++)
					{
						var secondStraight = straightBars[k] as GirderRebarInfo;
						var secondLine = new Line(secondStraight.points[0] as Coordinate, secondStraight.points[1] as Coordinate);
						Coordinate secondProjection = Projection.PointToLine(center, secondLine);
						if (IsPointOnGirder(secondProjection, secondStraight))
						{
							double firstDistance = Distance.PointToPoint(firstProjection, center);
							double secondDistance = Distance.PointToPoint(secondProjection, center);
							// Compare.EQ applies Tekla's comparison tolerance, so nearly equal
							// distances also count as equal.
							if (Compare.EQ(firstDistance, secondDistance))
							{
								firstDistance = Distance.PointToPlane(firstProjection, bentPlane);
								secondDistance = Distance.PointToPlane(secondProjection, bentPlane);
								if (Compare.LT(firstDistance, bentBar.diameter + firstStraight.diameter) && Compare.LT(secondDistance, bentBar.diameter + secondStraight.diameter))
								{
									girderInfo.bendedRebar1 = bentBar;
									girderInfo.straightRebar1 = firstStraight;
									girderInfo.straightRebar2 = secondStraight;
									// Since j < k, removing j shifts bar k down one place, so k -
									// 1 is removed: with j = 2 and k = 5 the second bar sits at
									// index 4. i-- makes the outer loop look again at the bent bar
									// that slid into index i.
									bentBars.RemoveAt(i);
									straightBars.RemoveAt(j);
									straightBars.RemoveAt(k - 1);
									found = true;
									i--;
									break;
								}
							}
						}
					}
					if (found)
					{
						girderInfo.type = GirderType.DOUBLE;
						girderInfo.SetProperties();
						girders.Add(girderInfo);
						found = false;
						break;
					}
				}
			}
		}
		return girders;
	}

	/// <summary>
	/// Matches two bent bars, one front straight bar and two side straight bars into a TRIPPLE
	/// girder. The front bar must run parallel to the line where the two bent planes meet, be
	/// equally far from both planes at its first point, and be closer than the front and first bent
	/// diameters combined. A side bar must be parallel to the front bar, and for one of the two
	/// bent-bar centers both projections must fall inside their bars at equal distance. The first
	/// such side bar becomes straightRebar1 and the second becomes straightRebar2. The index j also
	/// takes the value of i itself.
	/// </summary>
	private List<GirderInfo> FindTripleGirders(ArrayList straightBars, ArrayList bentBars)
	{
		var girders = new List<GirderInfo>();
		bool found = false;
		for (int i = 0; i < bentBars.Count; i++)
		{
			var firstBent = bentBars[i] as GirderRebarInfo;
			Coordinate firstStart = firstBent.points[0] as Coordinate;
			Coordinate firstMiddle = firstBent.points[1] as Coordinate;
			Coordinate firstEnd = firstBent.points[2] as Coordinate;
			var girderInfo = new GirderInfo();
			for (int j = 0; j < bentBars.Count; j++)
			{
				var secondBent = bentBars[j] as GirderRebarInfo;
				Coordinate secondStart = secondBent.points[0] as Coordinate;
				Coordinate secondMiddle = secondBent.points[1] as Coordinate;
				Coordinate secondEnd = secondBent.points[2] as Coordinate;
				var firstPlane = new GeometricPlane(firstMiddle, new Vector(firstStart - firstMiddle), new Vector(firstEnd - firstMiddle));
				var secondPlane = new GeometricPlane(secondMiddle, new Vector(secondStart - secondMiddle), new Vector(secondEnd - secondMiddle));
				Line planeIntersection = Intersection.PlaneToPlane(firstPlane, secondPlane);
				// A null line means there is no usable intersection, and the pair is skipped.
				if (planeIntersection != null)
				{
					for (int k = 0; k < straightBars.Count; k++)
					{
						if (found)
						{
							break;
						}
						var frontBar = straightBars[k] as GirderRebarInfo;
						var frontLine = new Line(frontBar.points[0] as Coordinate, frontBar.points[1] as Coordinate);
						bool isParallel = Parallel.LineToLine(planeIntersection, frontLine);
						if (isParallel)
						{
							double firstDistance = Distance.PointToPlane(frontBar.points[0] as Coordinate, firstPlane);
							double secondDistance = Distance.PointToPlane(frontBar.points[0] as Coordinate, secondPlane);
							if (Compare.EQ(firstDistance, secondDistance))
							{
								if (Compare.LT(firstDistance, frontBar.diameter + firstBent.diameter))
								{
									girderInfo.frontRebar = frontBar;
									// The front bar is taken out on trial; if the side bars do not
									// complete the girder, it is put back at index k below.
									straightBars.Remove(frontBar);
									// matchCount counts the front bar, so a value of 2 means one
									// side bar is already held.
									int matchCount = 1;
									int sideIndex = -1;
									var centers = new List<Coordinate>();
									centers.Add(ExportController.MidPoint(firstBent.points[1] as Coordinate, firstBent.points[2] as Coordinate));
									centers.Add(ExportController.MidPoint(secondBent.points[1] as Coordinate, secondBent.points[2] as Coordinate));
									for (int l = 0; l < straightBars.Count; l++)
									{
										if (found)
										{
											break;
										}
										var sideBar = straightBars[l] as GirderRebarInfo;
										var sideLine = new Line(sideBar.points[0] as Coordinate, sideBar.points[1] as Coordinate);
										isParallel = Parallel.LineToLine(frontLine, sideLine);
										if (isParallel)
										{
											for (int m = 0; m < 2; m++)
											{
												Coordinate frontProjection = Projection.PointToLine(centers[m], frontLine);
												Coordinate sideProjection = Projection.PointToLine(centers[m], sideLine);
												if (IsPointOnGirder(frontProjection, frontBar) && IsPointOnGirder(sideProjection, sideBar))
												{
													double frontDistance = Distance.PointToPoint(centers[m], frontProjection);
													double sideDistance = Distance.PointToPoint(centers[m], sideProjection);
													if (Compare.EQ(frontDistance, sideDistance))
													{
														if (matchCount == 2)
														{
															found = true;
															girderInfo.straightRebar2 = sideBar;
															straightBars.RemoveAt(l);
															girderInfo.bendedRebar1 = firstBent;
															girderInfo.bendedRebar2 = secondBent;
															// The higher index is removed first, so the lower one
															// does not shift. i = -1 and j = 0 restart both scans
															// once the outer loops advance.
															bentBars.RemoveAt(Math.Max(i, j));
															bentBars.RemoveAt(Math.Min(i, j));
															i = -1;
															j = 0;
															break;
														}
														matchCount++;
														girderInfo.straightRebar1 = sideBar;
														sideIndex = l;
														straightBars.RemoveAt(l);
														// The side bar was removed, so l-- keeps the scan on
														// the bar that moved into index l.
														l--;
														break;
													}
												}
											}
										}
									}
									// Bars of an incomplete match go back to their places.
									if (!found)
									{
										// The side bar goes back first, at its old index, so that
										// index k is still correct for the front bar afterwards.
										if (matchCount == 2)
										{
											straightBars.Insert(sideIndex, girderInfo.straightRebar1);
										}
										straightBars.Insert(k, frontBar);
									}
								}
							}
						}
					}
				}
				// On success the j loop ends, and with i reset to -1 the outer loop resumes at
				// index 0 on the shortened bent list.
				if (found)
				{
					girderInfo.type = GirderType.TRIPPLE;
					girderInfo.SetProperties();
					girders.Add(girderInfo);
					found = false;
					break;
				}
			}
		}
		return girders;
	}

	/// <summary>
	/// Slices the part into horizontal layers between the distinct Z levels of its faces, read in
	/// coordinateSystem. The setPlane passed in must already be begun; it is ended here, begun
	/// again in coordinateSystem and left begun on return. Each slice plane lies halfway between
	/// two neighboring levels, and its sections become contours or cutouts by winding. Unless the
	/// part's class is excluded under the class filter, the first slice gets edge profiles from
	/// BuildCutLayer and later slices inherit them through TransferEdgeAttributes.
	/// </summary>
	public void BuildLayers(PartInfo partInfo, SetPlane setPlane, CoordinateSystem coordinateSystem)
	{
		bool sliceWarningShown = false;
		setPlane.End();
		setPlane.Begin(coordinateSystem);
		Coordinate origin = partInfo.origin;
		partInfo.layers = new List<Layer>();
		var firstLayer = new Layer();
		var layer = new Layer();
		var edgeFlag = new EdgeFlag();
		var offset = new Vector(0.0, 0.0, 0.0);
		List<List<Coordinate>> partFaces = Intersect.GetPartFacesPointsWithCuts(partInfo.part);
		var levels = new List<double>();
		foreach (List<Coordinate> face in partFaces)
		{
			foreach (Coordinate facePoint in face)
			{
				// Distinct face Z values, rounded to RoundingDigits decimals, form the layer
				// boundaries. Values that differ only past that rounding collapse into one level.
				if (!levels.Contains(Math.Round(facePoint.Z, ExportController.RoundingDigits)))
				{
					levels.Add(Math.Round(facePoint.Z, ExportController.RoundingDigits));
				}
			}
		}
		levels.Sort();
		// With levels [0, 200, 250] and origin.Z 0, the slice planes sit at Z 100 and 225 with
		// layer heights 200 and 50. Fewer than two levels produce no layers.
		for (int i = 0; i < levels.Count - 1; i++)
		{
			double area = -1.0;
			layer = new Layer();
			double sliceHeight = levels[i] - origin.Z + (levels[i + 1] - levels[i])/2.0;
			Coordinate planeOrigin = new Coordinate(origin.X, origin.Y, origin.Z + sliceHeight);
			Coordinate planeXPoint = new Coordinate(origin.X + 1000.0, origin.Y, origin.Z + sliceHeight);
			Coordinate planeYPoint = new Coordinate(origin.X, origin.Y + 1000.0, origin.Z + sliceHeight);
			ArrayList sections = IntersectPartWithPlane(partInfo.part, planeOrigin, planeXPoint, planeYPoint);
			// A slice that yields no section is skipped with a one-time warning and leaves no
			// layer for that level pair. If it is the first slice, firstLayer stays empty and the
			// edges of later slices all become CLEAN_EDGE.
			if (sections.Count == 0)
			{
				ShowWarningOnce(StringResources.LookupString(24289), ref sliceWarningShown);
			}
			else
			{
				Polygon polygon = new Polygon();
				foreach (Coordinate sectionPoint in (ArrayList) sections[0])
				{
					polygon.Points.Add(sectionPoint);
				}
				// The first section's winding is the reference: every section is reversed when
				// that one tests counterclockwise. Each section becomes a contour when its own
				// test agrees with the reference, and a cutout otherwise.
				bool outerIsCounterClockwise = IsCounterClockwise(polygon);
				foreach (ArrayList section in sections)
				{
					polygon = new Polygon();
					foreach (Coordinate sectionPoint in section)
					{
						polygon.Points.Add(sectionPoint);
					}
					// Tested on the polygon built before section is reversed, so the comparison
					// below uses the original winding.
					bool isCounterClockwise = IsCounterClockwise(polygon);
					if (outerIsCounterClockwise)
					{
						section.Reverse();
					}
					ArrayList orderedPoints = RotateToStart(section, origin);
					if (outerIsCounterClockwise == isCounterClockwise)
					{
						int count = orderedPoints.Count;
						var contour = new List<LineProperties>();
						for (int j = 0; j < count; j++)
						{
							var start = orderedPoints[j] as Coordinate;
							var end = orderedPoints[(j + 1)%count] as Coordinate;
							contour.Add(new LineProperties(start, end));
						}
						layer.Contours.Add(contour);
					}
					else
					{
						layer.Cutout.Add(orderedPoints);
					}
					area += PolygonOperation.SummaryPolygonArea2D(polygon);
				}
				// Uses the same factors as BuildSurfaces: area/1000000, volume = area*height/1000,
				// and weight from the part's weight/volume density.
				double density = partInfo.weight/partInfo.volume;
				layer.area = area/1000000.0;
				layer.height = levels[i + 1] - levels[i];
				layer.volume = layer.area*layer.height/1000.0;
				layer.weight = density*layer.volume;
				layer.material = partInfo.material;
				// Parts whose class is excluded while the class filter is on get plain CLEAN_EDGE
				// contours, with no profile analysis and no merging.
				if (ExportController.UseClassFilter && ExportController.ExcludedClasses.Contains(partInfo.part.Class))
				{
					foreach (List<LineProperties> contour in layer.Contours)
					{
						foreach (LineProperties lineProperties in contour)
						{
							lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
						}
					}
					partInfo.layers.Add(layer);
				}
				else
				{
					if (i == 0)
					{
						if (partInfo.productType == ProductTypeEnum.DOUBLE_WALL_1ST && ExportController.DoubleWallEnabled)
						{
							// For an enabled double-wall first part, the profile search depth adds
							// the part height to sliceHeight.
							BuildCutLayer(partInfo.height, partInfo, layer, partInfo.height + sliceHeight, offset.Z);
						}
						else
						{
							BuildCutLayer(partInfo.height, partInfo, layer, sliceHeight, offset.Z);
						}
						// firstLayer holds copies of the analyzed contours as the reference for
						// every later slice. edgeFlag records whether any first-slice edge has no
						// attribute, or one other than CLEAN_EDGE.
						firstLayer = new Layer();
						foreach (List<LineProperties> contour in layer.Contours)
						{
							var copiedContour = new List<LineProperties>();
							foreach (LineProperties lineProperties in contour)
							{
								copiedContour.Add(new LineProperties(lineProperties.line.Point1, lineProperties.line.Point2, lineProperties.lineAttributes, lineProperties.topDifference, lineProperties.bottomDifference));
								if (lineProperties.lineAttributes.Count == 0)
								{
									edgeFlag.HasNonCleanEdge = true;
								}
								else
								{
									lineProperties.lineAttributes.ForEach(edgeFlag.RecordEdgeAttribute);
								}
							}
							firstLayer.Contours.Add(copiedContour);
						}
					}
					else
					{
						TransferEdgeAttributes(layer, firstLayer);
					}
					// Offsets are applied only when some first-slice edge is not clean, and the
					// layer is then folded into the previous one where their contours match.
					// Otherwise each slice stays its own layer.
					if (edgeFlag.HasNonCleanEdge)
					{
						ApplyEdgeOffsets(layer);
						if (partInfo.layers.Count != 0)
						{
							if (!TryMergeLayers(partInfo.layers[partInfo.layers.Count - 1], layer))
							{
								partInfo.layers.Add(layer);
							}
						}
						else
						{
							partInfo.layers.Add(layer);
						}
					}
					else
					{
						partInfo.layers.Add(layer);
					}
				}
			}
		}
	}

	/// <summary>
	/// Gives each edge of layer the attributes and top/bottom differences of a reference-layer edge
	/// with the same unit direction. An edge on the reference line, flattened to this edge's Z,
	/// takes the values unchanged. An edge off that line matches only if its distance fits inside
	/// the reference edge's difference on the side it lies on, and its differences are then shifted
	/// by that distance. Unmatched edges get CLEAN_EDGE.
	/// </summary>
	private void TransferEdgeAttributes(Layer layer, Layer referenceLayer)
	{
		var setPlane = new SetPlane(Form1.model);
		double offset = 0.0;
		foreach (List<LineProperties> contour in layer.Contours)
		{
			foreach (LineProperties lineProperties in contour)
			{
				Coordinate start = lineProperties.line.Point1;
				Coordinate end = lineProperties.line.Point2;
				var direction = new Vector((end - start));
				direction.Normalize(1.0);
				LineProperties match = null;
				double distance = 0.0;
				foreach (List<LineProperties> referenceContour in referenceLayer.Contours)
				{
					foreach (LineProperties referenceLine in referenceContour)
					{
						Coordinate referenceStart = referenceLine.line.Point1;
						Coordinate referenceEnd = referenceLine.line.Point2;
						var referenceDirection = new Vector(referenceEnd - referenceStart);
						referenceDirection.Normalize(1.0);
						if (direction.Equals(referenceDirection))
						{
							// The reference edge is moved to this edge's height, so the distance
							// measures only the horizontal offset.
							var flattenedLine = new Line(new Coordinate(referenceStart.X, referenceStart.Y, start.Z), new Coordinate(referenceEnd.X, referenceEnd.Y, end.Z));
							distance = Distance.PointToLine(start, flattenedLine);
							if (Compare.NE(distance, 0.0))
							{
								var referenceCenter = new Coordinate((referenceStart.X + referenceEnd.X)/2.0, (referenceStart.Y + referenceEnd.Y)/2.0, (referenceStart.Z + referenceEnd.Z)/2.0);
								var up = new Vector(0.0, 0.0, 1.0);
								Vector xAxis = up.Cross(referenceDirection);
								Vector yAxis = referenceDirection.Cross(xAxis);
								xAxis.Normalize(1000.0);
								yAxis.Normalize(1000.0);
								referenceDirection.Normalize(1000.0);
								// start is registered with setPlane before Begin, so its X is read
								// in a plane through the reference midpoint whose X axis is
								// horizontal and square to the reference edge. The sign of that X
								// tells which side of the edge the point lies on.
								setPlane.AddPoints(new[]
								{
									start
								});
								setPlane.Begin(referenceCenter, xAxis, yAxis);
								double side = start.X;
								setPlane.End();
								// On the positive side a match needs distance within
								// -bottomDifference and shifts both differences by +distance. On
								// the negative side it needs distance within topDifference and
								// shifts by -distance. For example, with topDifference 30 and
								// bottomDifference -30, an edge 10 away on the negative side ends
								// with 20 and -40.
								if (Compare.GT(side, 0.0) && Compare.LE(distance, -referenceLine.bottomDifference))
								{
									match = referenceLine;
									offset = distance;
									// break leaves only the current reference contour, so later
									// contours can still replace the match.
									break;
								}
								if (Compare.LT(side, 0.0) && Compare.LE(distance, referenceLine.topDifference))
								{
									match = referenceLine;
									offset = -distance;
									break;
								}
								continue;
							}
							// An edge on the line matches with zero offset, but the scan goes on,
							// so a later edge with the same direction can replace it.
							match = referenceLine;
							offset = 0.0;
						}
					}
				}
				if (match != null)
				{
					// The attribute list is assigned, not copied, so both edges share one list
					// object afterwards.
					lineProperties.lineAttributes = match.lineAttributes;
					lineProperties.bottomDifference = match.bottomDifference + offset;
					lineProperties.topDifference = match.topDifference + offset;
				}
				else
				{
					lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
				}
			}
		}
	}

	/// <summary>
	/// Fills the layers and extents of every mount group of the part, in coordinateSystem.
	/// MountGroupMode chooses the behavior: modes 2 and 3 reduce a group owned by another part to
	/// that main part alone, and modes 1 and 3 give the group its own extents, origin and rectangle
	/// layer. Modes 0 and 1 replace a reinforced part's outline with a box around its bars. With
	/// SkipUnselected, Z extents are clamped to this part's range and outlines are clipped to the
	/// union of this part's layer contours, and groups or parts left with nothing are removed from
	/// their lists.
	/// </summary>
	public void BuildMountGroups(PartInfo partInfo, AssemblyInfo assemblyInfo, CoordinateSystem coordinateSystem)
	{
		for (int i = 0; i < partInfo.mountGroups.Count; i++)
		{
			List<Polygon> outlines = null;
			Polygon partOutline = null;
			var zero = new Coordinate();
			MountGroup mountGroup = partInfo.mountGroups[i];
			if ((ExportController.MountGroupMode == 3 || ExportController.MountGroupMode == 2) && mountGroup.mainPart != partInfo)
			{
				mountGroup.parts = new List<PartInfo>();
				mountGroup.parts.Add(mountGroup.mainPart);
				if (ExportController.MountGroupMode == 3)
				{
					PartInfo mainPart = mountGroup.mainPart;
					mountGroup.maximumPoint = mainPart.maximumPoint;
					mountGroup.minimumPoint = mainPart.minimumPoint;
				}
			}
			if (ExportController.MountGroupMode == 1 || ExportController.MountGroupMode == 3)
			{
				mountGroup.SetLengthHeightWidth(assemblyInfo);
				var groupMin = new Coordinate(mountGroup.minimumPoint);
				var groupMax = new Coordinate(mountGroup.maximumPoint);
				var setPlane = new SetPlane(Form1.model);
				setPlane.AddPoints(new[]
				{
					groupMin,
					groupMax
				});
				setPlane.Begin(coordinateSystem);
				// Clamping keeps the group within the part's Z range. When the part's maximum Z is
				// not above its minimum, the comparisons flip to treat the range as reversed.
				if (ExportController.SkipUnselected)
				{
					var boundsMax = new Coordinate(partInfo.maximumPoint);
					var boundsMin = new Coordinate(partInfo.minimumPoint);
					if (Compare.GT(boundsMax.Z - boundsMin.Z, 0.0))
					{
						groupMin = new Coordinate(groupMin.X, groupMin.Y, (groupMin.Z < boundsMin.Z) ? boundsMin.Z : groupMin.Z);
						groupMax = new Coordinate(groupMax.X, groupMax.Y, (groupMax.Z > boundsMax.Z) ? boundsMax.Z : groupMax.Z);
					}
					else
					{
						groupMin = new Coordinate(groupMin.X, groupMin.Y, (groupMin.Z > boundsMin.Z) ? boundsMin.Z : groupMin.Z);
						groupMax = new Coordinate(groupMax.X, groupMax.Y, (groupMax.Z < boundsMax.Z) ? boundsMax.Z : groupMax.Z);
					}
				}
				mountGroup.minimumPoint = new Coordinate(groupMin);
				mountGroup.maximumPoint = new Coordinate(groupMax);
				// Both corners drop to the lower Z, so the origin is the center of the footprint
				// at the bottom: min (0,0,0) and max (1000,400,200) give origin (500,200,0). The
				// stored minimum and maximum were copied before this step.
				if (Compare.LT(groupMin.Z, groupMax.Z))
				{
					groupMax.Z = groupMin.Z;
				}
				else
				{
					groupMin.Z = groupMax.Z;
				}
				Coordinate origin = ExportController.MidPoint(groupMin, groupMax);
				mountGroup.origin = origin;
				setPlane.End();
				setPlane.RemoveAllPoints();
			}
			// The part outline is the running Clipper union of all contours of all layers,
			// flattened to Z 0. Only the first polygon of each union is carried on.
			if (ExportController.SkipUnselected)
			{
				var outlinePlane = new SetPlane(Form1.model);
				outlinePlane.Begin(coordinateSystem);
				var union = new Polygon();
				foreach (Layer layer in partInfo.layers)
				{
					foreach (Polygon contourPolygon in ToPolygonsPerContour(layer))
					{
						if (union.Points.Count == 0)
						{
							foreach (Coordinate contourPoint in contourPolygon.Points)
							{
								union.Points.Add(new Coordinate(contourPoint.X, contourPoint.Y, 0.0));
							}
						}
						else
						{
							List<Polygon> unionResult = UnionPolygons(union, contourPolygon);
							union = unionResult[0];
						}
					}
				}
				partOutline = union;
				outlinePlane.End();
			}
			bool reinforcementWarningShown = false;
			bool sliceWarningShown = false;
			for (int j = 0; j < mountGroup.parts.Count; j++)
			{
				PartInfo groupPart = mountGroup.parts[j];
				groupPart.SetLengthHeightWidth(assemblyInfo);
				var partLayer = new Layer();
				Coordinate partMin = new Coordinate(groupPart.minimumPoint);
				Coordinate partMax = new Coordinate(groupPart.maximumPoint);
				var partPlane = new SetPlane(Form1.model);
				partPlane.AddPoints(new[]
				{
					partMin,
					partMax
				});
				partPlane.Begin(coordinateSystem);
				zero = new Coordinate();
				if (ExportController.SkipUnselected)
				{
					var boundsMax = new Coordinate(partInfo.maximumPoint);
					var boundsMin = new Coordinate(partInfo.minimumPoint);
					if (Compare.GT(boundsMax.Z - boundsMin.Z, 0.0))
					{
						partMin = new Coordinate(partMin.X, partMin.Y, (partMin.Z < boundsMin.Z) ? boundsMin.Z : partMin.Z);
						partMax = new Coordinate(partMax.X, partMax.Y, (partMax.Z > boundsMax.Z) ? boundsMax.Z : partMax.Z);
					}
					else
					{
						partMin = new Coordinate(partMin.X, partMin.Y, (partMin.Z > boundsMin.Z) ? boundsMin.Z : partMin.Z);
						partMax = new Coordinate(partMax.X, partMax.Y, (partMax.Z < boundsMax.Z) ? boundsMax.Z : partMax.Z);
					}
				}
				groupPart.minimumPoint = new Coordinate(partMin);
				groupPart.maximumPoint = new Coordinate(partMax);
				if (Compare.LT(partMin.Z, partMax.Z))
				{
					partMax.Z = partMin.Z;
				}
				else
				{
					partMin.Z = partMax.Z;
				}
				Coordinate partOrigin = ExportController.MidPoint(partMin, partMax);
				groupPart.origin = partOrigin;
				List<List<Coordinate>> partFaces = Intersect.GetPartFacesPointsWithCuts(groupPart.part);
				var flatPoints = new List<Coordinate>();
				var levels = new List<double>();
				foreach (List<Coordinate> face in partFaces)
				{
					foreach (Coordinate facePoint in face)
					{
						if (!levels.Contains(Math.Round(facePoint.Z, ExportController.RoundingDigits)))
						{
							levels.Add(Math.Round(facePoint.Z, ExportController.RoundingDigits));
						}
						flatPoints.Add(new Coordinate(facePoint.X, facePoint.Y, 0.0));
					}
				}
				levels.Sort();
				outlines = new List<Polygon>();
				// More than 15 distinct levels switch to the convex hull of all face points,
				// flattened, instead of slicing.
				if (levels.Count > 15)
				{
					var hull = new Polygon();
					Geo.ConvexHull(ref flatPoints);
					hull.Points.AddRange(flatPoints);
					outlines.Add(hull);
				}
				else
				{
					outlines = SliceOutlines(levels, groupPart, ref sliceWarningShown);
					if (outlines.Count > 1)
					{
						// Up to 7 refinements halve the level spacing until the slices merge into
						// one outline. RefineLevels keeps the top level, so [0,100,200] becomes
						// [0,50,100,150,200].
						for (int k = 0; k < 7; k++)
						{
							// Each refinement turns n levels into 2n - 1, so starting from 15
							// levels seven rounds reach 1793.
							levels = RefineLevels(levels);
							outlines = SliceOutlines(levels, groupPart, ref sliceWarningShown);
							if (outlines.Count == 1)
							{
								break;
							}
						}
					}
				}
				// Modes 0 and 1 replace the outlines with the XY box around all bar points and
				// outline points, while the Z range comes from the bar points alone. A part whose
				// bars yield no points keeps its outlines and raises a one-time warning.
				if (ExportController.MountGroupMode == 0 || ExportController.MountGroupMode == 1)
				{
					ModelObjectEnumerator reinforcements = groupPart.part.GetReinforcements();
					if (reinforcements.GetSize() > 0)
					{
						double maxZ = double.MinValue;
						double maxY = double.MinValue;
						double maxX = double.MinValue;
						double minZ = double.MaxValue;
						double minY = double.MaxValue;
						double minX = double.MaxValue;
						while (reinforcements.MoveNext())
						{
							ArrayList rebarGeometries = (reinforcements.Current as Reinforcement).GetRebarGeometries(true);
							foreach (RebarGeometry rebarGeometry in rebarGeometries)
							{
								foreach (Coordinate shapePoint in rebarGeometry.Shape.Points)
								{
									controller.ExpandMinMax(shapePoint, ref minX, ref maxX, ref minY, ref maxY, ref minZ, ref maxZ);
								}
							}
						}
						foreach (Polygon outline in outlines)
						{
							foreach (Coordinate outlinePoint in outline.Points)
							{
								controller.ExpandMinMaxXY(outlinePoint, ref minX, ref maxX, ref minY, ref maxY);
							}
						}
						if (minX != double.MaxValue && minY != double.MaxValue && maxX != double.MinValue && maxY != double.MinValue && maxZ != double.MinValue)
						{
							outlines.Clear();
							var bounds = new Polygon();
							bounds.Points.Add(new Coordinate(minX, minY));
							bounds.Points.Add(new Coordinate(minX, maxY));
							bounds.Points.Add(new Coordinate(maxX, maxY));
							bounds.Points.Add(new Coordinate(maxX, minY));
							outlines.Add(bounds);
							var minimum = new Coordinate(minX, minY, minZ);
							var maximum = new Coordinate(maxX, maxY, maxZ);
							Coordinate groupOrigin = ExportController.MidPoint(minimum, maximum);
							mountGroup.origin = groupOrigin;
							// The part origin is lowered to the bottom of the bars when they reach
							// below it. Mode 1 stores the box as the group extents, and mode 0
							// stores it as the part's.
							if (ExportController.MountGroupMode == 1)
							{
								groupPart.origin.Z = ((groupPart.origin.Z > minimum.Z) ? minimum.Z : groupPart.origin.Z);
								mountGroup.SetMinMax(minimum, maximum);
							}
							if (ExportController.MountGroupMode == 0)
							{
								groupPart.origin.Z = ((groupPart.origin.Z > minimum.Z) ? minimum.Z : groupPart.origin.Z);
								groupPart.SetMinMax(minimum, maximum);
							}
						}
						else
						{
							ShowWarningOnce(StringResources.LookupString(24256), ref reinforcementWarningShown);
						}
					}
				}
				// Each outline is cut to the part outline. Only the first resulting piece is kept,
				// and an outline with no overlap is dropped.
				if (ExportController.SkipUnselected && outlines.Count > 0)
				{
					for (int l = 0; l < outlines.Count; l++)
					{
						Polygon outline = outlines[l];
						List<Polygon> clipped = IntersectPolygons(outline, partOutline);
						if (clipped.Count > 0)
						{
							outlines[l] = clipped[0];
						}
						else
						{
							outlines.RemoveAt(l);
							l--;
						}
					}
				}
				if (ExportController.SkipUnselected)
				{
					if (outlines.Count == 0)
					{
						mountGroup.parts.RemoveAt(j);
						j--;
					}
					// The reduced extents are the XY box of what is left after clipping.
					double reducedMaxX;
					double reducedMaxY = reducedMaxX = double.MinValue;
					double reducedMinX;
					double reducedMinY = reducedMinX = double.MaxValue;
					foreach (Polygon outline in outlines)
					{
						foreach (Coordinate outlinePoint in outline.Points)
						{
							controller.ExpandMinMaxXY(outlinePoint, ref reducedMinX, ref reducedMaxX, ref reducedMinY, ref reducedMaxY);
						}
					}
					groupPart.SetReducedMinMaxXY(new Coordinate(reducedMinX, reducedMinY), new Coordinate(reducedMaxX, reducedMaxY));
				}
				if (outlines.Count > 0)
				{
					foreach (Polygon outline in outlines)
					{
						// Contours start at the vertex nearest the local origin, zero.
						ArrayList orderedPoints = RotateToStart(outline.Points, zero);
						var contour = new List<LineProperties>();
						int count = orderedPoints.Count;
						for (int m = 0; m < count; m++)
						{
							var start = orderedPoints[m] as Coordinate;
							var end = orderedPoints[(m + 1)%count] as Coordinate;
							var lineProperties = new LineProperties(start, end);
							contour.Add(lineProperties);
						}
						partLayer.Contours.Add(contour);
					}
				}
				if (groupPart.layers == null)
				{
					groupPart.layers = new List<Layer>();
				}
				groupPart.layers.Add(partLayer);
				partPlane.AddPoints(new[]
				{
					groupPart.maximumPoint,
					groupPart.minimumPoint
				});
				partPlane.End();
				groupPart.SetLengthHeightWidth(assemblyInfo);
				groupPart.SetVolumeAndWeight();
				ParentForm.MakeSubStep(assemblyInfo.counter);
			}
			// The group layer is the rectangle of the group's XY extents, clipped to the part
			// outline when SkipUnselected is set. An empty clip removes the group from
			// partInfo.mountGroups.
			if (ExportController.MountGroupMode == 1 || ExportController.MountGroupMode == 3)
			{
				var groupLayer = new Layer();
				var rectangle = new Polygon();
				rectangle.Points.Add(new Coordinate(mountGroup.minimumPoint.X, mountGroup.minimumPoint.Y));
				rectangle.Points.Add(new Coordinate(mountGroup.minimumPoint.X, mountGroup.maximumPoint.Y));
				rectangle.Points.Add(new Coordinate(mountGroup.maximumPoint.X, mountGroup.maximumPoint.Y));
				rectangle.Points.Add(new Coordinate(mountGroup.maximumPoint.X, mountGroup.minimumPoint.Y));
				rectangle.Points = RotateToStart(rectangle.Points, zero);
				var groupOutline = new Polygon();
				groupOutline.Points = rectangle.Points;
				if (ExportController.SkipUnselected)
				{
					List<Polygon> clipped = IntersectPolygons(groupOutline, partOutline);
					if (clipped.Count > 0)
					{
						groupOutline = clipped[0];
					}
					else
					{
						partInfo.mountGroups.RemoveAt(i);
						i--;
					}
					double reducedMaxX;
					double reducedMaxY = reducedMaxX = double.MinValue;
					double reducedMinX;
					double reducedMinY = reducedMinX = double.MaxValue;
					foreach (Coordinate outlinePoint in groupOutline.Points)
					{
						controller.ExpandMinMaxXY(outlinePoint, ref reducedMinX, ref reducedMaxX, ref reducedMinY, ref reducedMaxY);
					}
					mountGroup.SetReducedMinMaxXY(new Coordinate(reducedMinX, reducedMinY), new Coordinate(reducedMaxX, reducedMaxY));
				}
				var groupContour = new List<LineProperties>();
				for (int n = 0; n < groupOutline.Points.Count; n++)
				{
					var start = groupOutline.Points[n] as Coordinate;
					var end = groupOutline.Points[(n + 1)%groupOutline.Points.Count] as Coordinate;
					groupContour.Add(new LineProperties(start, end));
				}
				groupLayer.Contours.Add(groupContour);
				if (mountGroup.layers == null)
				{
					mountGroup.layers = new List<Layer>();
				}
				mountGroup.layers.Add(groupLayer);
				var groupPlane = new SetPlane(Form1.model);
				groupPlane.Begin(coordinateSystem);
				groupPlane.AddPoints(new[]
				{
					mountGroup.maximumPoint,
					mountGroup.minimumPoint
				});
				groupPlane.End();
				mountGroup.SetLengthHeightWidth(assemblyInfo);
				mountGroup.setVolumeAndWeight();
			}
		}
	}

	private List<double> RefineLevels(List<double> levels)
	{
		var refined = new List<double>();
		// Each pair of levels contributes its lower value and their midpoint, and the last level
		// is appended.
		for (int i = 0; i < levels.Count - 1; i++)
		{
			refined.Add(levels[i]);
			refined.Add((levels[i] + levels[i + 1])/2.0);
		}
		// One level stays one level, and an empty list comes back empty.
		if (levels.Count > 0)
		{
			refined.Add(levels[levels.Count - 1]);
		}
		return refined;
	}

	/// <summary>
	/// Builds the merged 2D outline of the part by slicing near each level. Each level is cut 0.5
	/// above it, or 0.5 below it for the top level, and, except at the last level, also halfway to
	/// the next level. For levels [0, 200] the cuts are at 0.5, 100 and 199.5. Every section is
	/// flattened to Z 0 and merged into the running list, and a level with no section is skipped
	/// with a one-time warning.
	/// </summary>
	private List<Polygon> SliceOutlines(List<double> levels, PartInfo partInfo, ref bool warningShown)
	{
		int step = 1;
		var outlines = new List<Polygon>();
		for (int i = 0; i < levels.Count; i += step)
		{
			var planeOrigin = new Coordinate();
			var slicePolygons = new List<Polygon>();
			var sections = new ArrayList();
			double sliceZ = (i + step != levels.Count) ? levels[i] + 0.5 : levels[levels.Count - 1] - 0.5;
			ArrayList lowerSections = IntersectPartWithPlane(partInfo.part, new Coordinate(planeOrigin.X, planeOrigin.Y, sliceZ), new Coordinate(planeOrigin.X, planeOrigin.Y + 1000.0, sliceZ), new Coordinate(planeOrigin.X + 1000.0, planeOrigin.Y, sliceZ));
			sections.AddRange(lowerSections);
			if (i < levels.Count - 1)
			{
				double middleZ = (levels[i] + levels[i + 1])/2.0;
				ArrayList middleSections = IntersectPartWithPlane(partInfo.part, new Coordinate(planeOrigin.X, planeOrigin.Y, middleZ), new Coordinate(planeOrigin.X, planeOrigin.Y + 1000.0, middleZ), new Coordinate(planeOrigin.X + 1000.0, planeOrigin.Y, middleZ));
				sections.AddRange(middleSections);
			}
			if (sections.Count == 0)
			{
				ShowWarningOnce(StringResources.LookupString(24122), ref warningShown);
				continue;
			}
			foreach (ArrayList section in sections)
			{
				var polygon = new Polygon();
				foreach (Coordinate sectionPoint in section)
				{
					polygon.Points.Add(new Coordinate(sectionPoint.X, sectionPoint.Y, 0.0));
				}
				slicePolygons.Add(polygon);
			}
			outlines = MergePolygonLists(outlines, slicePolygons);
		}
		return outlines;
	}

	/// <summary>
	/// Combines both lists and merges any overlapping polygons across them.
	/// </summary>
	private List<Polygon> MergePolygonLists(List<Polygon> first, List<Polygon> second)
	{
		var merged = new List<Polygon>();
		merged.AddRange(first);
		merged.AddRange(second);
		return MergeOverlappingPolygons(merged);
	}

	/// <summary>
	/// Only X and Y are kept. Math.Round with its default mode sends exact halves to the even
	/// neighbor.
	/// </summary>
	public static IntPoint ToClipperPoint(Coordinate point)
	{
		long x = (long) Math.Round(point.X*ClipperScale, 0);
		long y = (long) Math.Round(point.Y*ClipperScale, 0);
		return new IntPoint(x, y);
	}

	/// <summary>
	/// The result always has Z 0, so any height is lost in a Clipper round trip.
	/// </summary>
	public static Coordinate ToPoint3D(IntPoint point)
	{
		return new Coordinate(point.X/ClipperScale, point.Y/ClipperScale, 0.0);
	}

	public static List<IntPoint> ToClipperPath(Polygon polygon)
	{
		var path = new List<IntPoint>();
		foreach (Coordinate point in polygon.Points)
		{
			path.Add(ToClipperPoint(point));
		}
		return path;
	}

	public static Polygon ToPolygon(List<IntPoint> path)
	{
		var polygon = new Polygon();
		foreach (IntPoint point in path)
		{
			polygon.Points.Add(ToPoint3D(point));
		}
		return polygon;
	}

	public static List<Polygon> ToPolygons(List<List<IntPoint>> paths)
	{
		var polygons = new List<Polygon>();
		foreach (List<IntPoint> path in paths)
		{
			polygons.Add(ToPolygon(path));
		}
		return polygons;
	}

	/// <summary>
	/// Computes the union of two closed polygons. The result may hold several polygons, such as
	/// disjoint pieces or holes, and callers here either keep the first or require exactly one.
	/// </summary>
	public static List<Polygon> UnionPolygons(Polygon clip, Polygon subject)
	{
		var clipper = new Clipper();
		var polygons = new List<Polygon>();
		var solution = new List<List<IntPoint>>();
		clipper.AddPath(ToClipperPath(clip), PolyType.ptClip, true);
		clipper.AddPath(ToClipperPath(subject), PolyType.ptSubject, true);
		clipper.Execute(ClipType.ctUnion, solution);
		foreach (List<IntPoint> path in solution)
		{
			polygons.Add(ToPolygon(path));
		}
		return polygons;
	}

	/// <summary>
	/// Computes the intersection of two closed polygons; an empty list means there is no overlap.
	/// </summary>
	public static List<Polygon> IntersectPolygons(Polygon clip, Polygon subject)
	{
		var clipper = new Clipper();
		var polygons = new List<Polygon>();
		var solution = new List<List<IntPoint>>();
		clipper.AddPath(ToClipperPath(clip), PolyType.ptClip, true);
		clipper.AddPath(ToClipperPath(subject), PolyType.ptSubject, true);
		clipper.Execute(ClipType.ctIntersection, solution);
		foreach (List<IntPoint> path in solution)
		{
			polygons.Add(ToPolygon(path));
		}
		return polygons;
	}

	/// <summary>
	/// Repeatedly unions pairs of paths and merges a pair only when the union is a single path.
	/// Disjoint pairs, or pairs whose union leaves a hole, stay separate. After a merge, i--
	/// re-scans the merged path against the rest, and a pass that merged anything is followed by
	/// another full pass through recursion. For example, if A overlaps B and B overlaps C, A∪B
	/// replaces A, and then AB∪C gives one path.
	/// </summary>
	private List<Polygon> MergeOverlappingPolygons(List<Polygon> polygons)
	{
		var paths = new List<List<IntPoint>>();
		foreach (Polygon polygon in polygons)
		{
			paths.Add(ToClipperPath(polygon));
		}
		bool merged = false;
		for (int i = 0; i < paths.Count; i++)
		{
			for (int j = i + 1; j < paths.Count; j++)
			{
				var clipper = new Clipper();
				var solution = new List<List<IntPoint>>();
				clipper.AddPath(paths[i], PolyType.ptClip, true);
				clipper.AddPath(paths[j], PolyType.ptSubject, true);
				clipper.Execute(ClipType.ctUnion, solution);
				if (solution.Count == 1)
				{
					paths[i] = solution[0];
					paths.RemoveAt(j);
					merged = true;
					i--;
					break;
				}
			}
		}
		if (merged)
		{
			return MergeOverlappingPolygons(ToPolygons(paths));
		}
		return ToPolygons(paths);
	}

	/// <summary>
	/// Folds nextLayer into layer when every contour of one has an XY-identical partner in the
	/// other. Merged edges take the lower layer's attributes and differences and sit halfway
	/// between the lower layer's bottom and the upper layer's top. A lower edge at Z 100 with
	/// height 200 and an upper edge at Z 225 with height 50 give Z (0 + 250)/2 = 125. Height,
	/// volume and weight add up, while area is unchanged. When contours do not match, the method
	/// returns false and leaves layer untouched.
	/// </summary>
	private bool TryMergeLayers(Layer layer, Layer nextLayer)
	{
		List<Tuple<List<LineProperties>, List<LineProperties>>> matches = MatchContours(layer, nextLayer);
		if (matches.Count == 0)
		{
			return false;
		}
		layer.Contours.Clear();
		foreach (Tuple<List<LineProperties>, List<LineProperties>> match in matches)
		{
			var mergedContour = new List<LineProperties>();
			for (int i = 0; i < match.Item1.Count; i++)
			{
				LineProperties lowerLine = match.Item1[i];
				LineProperties upperLine = match.Item2[i];
				Coordinate start = lowerLine.line.Point1;
				Coordinate end = lowerLine.line.Point2;
				Coordinate upperEnd = upperLine.line.Point2;
				var lineProperties = new LineProperties(new Coordinate(start.X, start.Y, (start.Z - layer.height/2.0 + (upperEnd.Z + nextLayer.height/2.0))/2.0), new Coordinate(end.X, end.Y, (start.Z - layer.height/2.0 + (upperEnd.Z + nextLayer.height/2.0))/2.0), lowerLine.lineAttributes, lowerLine.topDifference, lowerLine.bottomDifference);
				mergedContour.Add(lineProperties);
			}
			layer.Contours.Add(mergedContour);
		}
		layer.height = layer.height + nextLayer.height;
		layer.volume = layer.volume + nextLayer.volume;
		layer.weight = layer.weight + nextLayer.weight;
		return true;
	}

	/// <summary>
	/// Pairs each contour of layer with a contour of otherLayer that has the same edge count and
	/// the same XY endpoints edge by edge, in the same order; a rotated start point counts as
	/// different. Any unmatched contour, or a different contour count, gives an empty list, so two
	/// layers without contours never merge.
	/// </summary>
	private List<Tuple<List<LineProperties>, List<LineProperties>>> MatchContours(Layer layer, Layer otherLayer)
	{
		var matches = new List<Tuple<List<LineProperties>, List<LineProperties>>>();
		if (layer.Contours.Count != otherLayer.Contours.Count)
		{
			return matches;
		}
		foreach (List<LineProperties> contour in layer.Contours)
		{
			bool found = false;
			foreach (List<LineProperties> otherContour in otherLayer.Contours)
			{
				if (contour.Count == otherContour.Count)
				{
					for (int i = 0; i < contour.Count; i++)
					{
						LineSegment line = contour[i].line;
						LineSegment otherLine = otherContour[i].line;
						if (!Compare.EQ(line.Point1.X, otherLine.Point1.X) || !Compare.EQ(line.Point1.Y, otherLine.Point1.Y) || !Compare.EQ(line.Point2.X, otherLine.Point2.X) || !Compare.EQ(line.Point2.Y, otherLine.Point2.Y))
						{
							break;
						}
						if (i == contour.Count - 1)
						{
							matches.Add(new Tuple<List<LineProperties>, List<LineProperties>>(contour, otherContour));
							found = true;
						}
					}
				}
			}
			if (!found)
			{
				return new List<Tuple<List<LineProperties>, List<LineProperties>>>();
			}
		}
		return matches;
	}

	/// <summary>
	/// For each edge with a non-zero topDifference, grows the contour by a strip of that width and
	/// rebuilds the contour from the union. The strip side comes from up × (Point1 - Point2): an
	/// edge from (0,0) to (1000,0) gives the normal (0,-1000,0), so topDifference 20 adds the band
	/// from Y 0 to Y -20. A union that is not a single polygon leaves the contour as it was for
	/// that strip.
	/// </summary>
	private void ApplyEdgeOffsets(Layer layer)
	{
		for (int i = 0; i < layer.Contours.Count; i++)
		{
			List<LineProperties> contour = layer.Contours[i];
			var offsetStrips = new List<Polygon>();
			foreach (LineProperties lineProperties in contour)
			{
				var direction = new Vector(lineProperties.line.Point1 - lineProperties.line.Point2);
				var up = new Vector(0.0, 0.0, 1.0);
				Vector normal = up.Cross(direction);
				double difference = lineProperties.topDifference;
				if (!Compare.NE(difference, 0.0))
				{
					continue;
				}
				normal.Normalize(1.0);
				normal *= difference;
				var strip = new Polygon();
				strip.Points.Add(lineProperties.line.Point1);
				strip.Points.Add(lineProperties.line.Point2);
				strip.Points.Add(lineProperties.line.Point2 + normal);
				strip.Points.Add(lineProperties.line.Point1 + normal);
				offsetStrips.Add(strip);
			}
			Polygon outline = ToPolygonFromLines(contour);
			Coordinate start = contour[0].line.Point1;
			foreach (Polygon strip in offsetStrips)
			{
				List<Polygon> union = UnionPolygons(outline, strip);
				if (union.Count < 2 && union.Count > 0)
				{
					outline = union[0];
					// The edge's own endpoints are removed from the union result. The rebuilt
					// contour is put in the orientation for which IsCounterClockwise is false and
					// restarted near the old first point. Its edges come from Clipper, so their Z
					// is 0.
					outline.Points.Remove(strip.Points[0]);
					outline.Points.Remove(strip.Points[1]);
					if (IsCounterClockwise(outline))
					{
						outline.Points.Reverse();
					}
					ArrayList orderedPoints = RotateToStart(outline.Points, start);
					contour.Clear();
					for (int j = 0; j < orderedPoints.Count; j++)
					{
						var lineStart = orderedPoints[j] as Coordinate;
						var lineEnd = orderedPoints[(j + 1)%orderedPoints.Count] as Coordinate;
						var lineProperties = new LineProperties(lineStart, lineEnd);
						contour.Add(lineProperties);
					}
				}
			}
		}
	}

	/// <summary>
	/// Classifies the profile of each outer edge of the layer's contours. For an edge that passes
	/// IsHullEdge, the part is cut with a vertical plane through the edge midpoint, with the X axis
	/// horizontal and square to the edge and the Y axis up. The section nearest the midpoint is
	/// kept, its leftmost point at Y = -depth - offset is found, and the profile around the
	/// adjacent corner is clipped to a window 2*halfWidth wide and passed to ClassifyEdgeProfile.
	/// Edges that are not hull edges, or whose section or bottom point cannot be found, become
	/// CLEAN_EDGE.
	/// </summary>
	public void BuildCutLayer(double height, PartInfo partInfo, Layer layer, double depth, double offset)
	{
		bool profileWarningShown = false;
		double halfWidth = 60.0;
		int contourIndex = 0;
		var setPlane = new SetPlane(Form1.model);
		List<Polygon> polygons = ToPolygonsPerContour(layer);
		foreach (List<LineProperties> contour in layer.Contours)
		{
			Polygon polygon = polygons[contourIndex];
			contourIndex++;
			setPlane.AddPolygons(new[]
			{
				polygon
			});
			for (int i = 0; i < contour.Count; i++)
			{
				LineProperties lineProperties = contour[i];
				Coordinate start = contour[i].line.Point1;
				Coordinate end = contour[i].line.Point2;
				var section = new Polygon();
				var clippedSection = new Polygon();
				// Only edges on the convex boundary of the contour are analyzed; every other edge
				// is marked CLEAN_EDGE at the end.
				if (IsHullEdge(i, polygon))
				{
					var center = new Coordinate((start.X + end.X)/2.0, (start.Y + end.Y)/2.0, (start.Z + end.Z)/2.0);
					var direction = new Vector(end - start);
					var up = new Vector(0.0, 0.0, 1.0);
					Vector xAxis = up.Cross(direction);
					Vector yAxis = direction.Cross(xAxis);
					xAxis.Normalize(1000.0);
					yAxis.Normalize(1000.0);
					direction.Normalize(1000.0);
					setPlane.AddPoints(new[]
					{
						center
					});
					setPlane.Begin(center, xAxis, yAxis);
					ArrayList sections = IntersectPartWithPlane(partInfo.part, center, new Coordinate(center.X + 1000.0, center.Y, center.Z), new Coordinate(center.X, center.Y + 1000.0, center.Z));
					// Both failure paths clear the registered points and end the plane before
					// moving on, just as the success path does.
					if (sections.Count == 0)
					{
						ShowWarningOnce(StringResources.LookupString(24087), ref profileWarningShown);
						lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
						setPlane.RemoveAllPoints();
						setPlane.End();
					}
					else
					{
						ArrayList firstSection = sections[0] as ArrayList;
						section.Points = firstSection;
						// With several sections, the one holding the point nearest the edge
						// midpoint is used.
						if (sections.Count > 1)
						{
							double distance;
							double nearest = distance = 2147483647.0;
							foreach (Coordinate sectionPoint in section.Points)
							{
								distance = Distance.PointToPoint(center, sectionPoint);
								if (distance < nearest)
								{
									nearest = distance;
								}
							}
							for (int j = 1; j < sections.Count; j++)
							{
								double candidateNearest = nearest;
								var candidate = new Polygon();
								candidate.Points = (sections[j] as ArrayList);
								foreach (Coordinate sectionPoint in candidate.Points)
								{
									distance = Distance.PointToPoint(center, sectionPoint);
									if (distance < candidateNearest)
									{
										candidateNearest = distance;
									}
								}
								if (candidateNearest < nearest)
								{
									nearest = candidateNearest;
									section.Points = candidate.Points;
								}
							}
						}
						Coordinate bottomPoint = null;
						int bottomIndex = 0;
						for (int k = 0; k < section.Points.Count; k++)
						{
							Coordinate sectionPoint = section.Points[k] as Coordinate;
							// Among points at Y = -depth - offset the smallest X wins, and
							// Compare.LE lets a later point with an equal X replace an earlier
							// one.
							if (Compare.EQ(sectionPoint.Y, 0.0 - depth - offset))
							{
								if (bottomPoint == null)
								{
									bottomPoint = sectionPoint;
									bottomIndex = k;
								}
								else
								{
									if (Compare.LE(sectionPoint.X, bottomPoint.X))
									{
										bottomPoint = sectionPoint;
										bottomIndex = k;
									}
								}
							}
						}
						if (bottomPoint == null)
						{
							ShowWarningOnce(StringResources.LookupString(24087), ref profileWarningShown);
							lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
							setPlane.RemoveAllPoints();
							setPlane.End();
						}
						else
						{
							// The neighbors wrap around the section ring.
							int previousIndex = (bottomIndex == 0) ? (section.Points.Count - 1) : (bottomIndex - 1);
							Coordinate previousPoint = section.Points[previousIndex] as Coordinate;
							Coordinate nextPoint = section.Points[(bottomIndex + 1)%section.Points.Count] as Coordinate;
							var toPrevious = new Vector(bottomPoint - previousPoint);
							var toNext = new Vector(bottomPoint - nextPoint);
							var reference = new Vector(-100.0, 0.0, 0.0);
							// The corner is the neighbor whose bottom-minus-neighbor vector makes
							// the larger angle with the -X reference; on a tie the previous point
							// is used.
							Coordinate cornerPoint = Compare.LT(reference.GetAngleBetween(toPrevious), reference.GetAngleBetween(toNext)) ? nextPoint : previousPoint;
							setPlane.AddPolygons(new[]
							{
								section
							});
							setPlane.End();
							// cornerDrop is the Z gap between the corner and the bottom point, and
							// the clip window is shifted down by it. With height 200 and a drop of
							// 20, the window spans Y -30 to 190 and X -60 to 60 around the corner.
							double cornerDrop = Math.Abs(cornerPoint.Z - bottomPoint.Z);
							setPlane.Begin(cornerPoint, xAxis, yAxis);
							var clipRectangle = new Polygon();
							var clipped = new List<Polygon>();
							clipRectangle.Points.Add(new Coordinate(-halfWidth, -10.0 - cornerDrop));
							clipRectangle.Points.Add(new Coordinate(halfWidth, -10.0 - cornerDrop));
							clipRectangle.Points.Add(new Coordinate(halfWidth, height + 10.0 - cornerDrop));
							clipRectangle.Points.Add(new Coordinate(-halfWidth, height + 10.0 - cornerDrop));
							// Only the first clipped piece is used, and it is flattened to Z 0.
							clipped = IntersectPolygons(section, clipRectangle);
							foreach (Coordinate clippedPoint in clipped[0].Points)
							{
								clippedSection.Points.Add(new Coordinate(clippedPoint.X, clippedPoint.Y, 0.0));
							}
							var profilePoints = new List<Coordinate>();
							ClassifyEdgeProfile(FilterProfileSegments(clippedSection, halfWidth), contour[i], partInfo.height, cornerDrop, profilePoints);
							double maxX;
							// minX keeps the farthest point on the negative X side and maxX the
							// farthest on the positive side, and each stays 0 if no point lies
							// there. With center.X at 0, a minX of -30 and a maxX of 15 give
							// topDifference 30 and bottomDifference -15.
							double minX = maxX = 0.0;
							if (profilePoints.Count > 0)
							{
								foreach (Coordinate profilePoint in profilePoints)
								{
									if (profilePoint.X < 0.0)
									{
										minX = ((profilePoint.X < minX) ? profilePoint.X : minX);
									}
									if (profilePoint.X > 0.0)
									{
										maxX = ((profilePoint.X > maxX) ? profilePoint.X : maxX);
									}
									setPlane.AddPoints(new[]
									{
										profilePoint
									});
								}
								lineProperties.topDifference = -(minX - center.X);
								lineProperties.bottomDifference = -(maxX - center.X);
							}
							setPlane.End();
							setPlane.RemoveAllPoints();
						}
					}
				}
				else
				{
					lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
				}
			}
		}
	}

	/// <summary>
	/// Returns true when no vertex lies more than 2.0 outside the line of edge edgeIndex, so the
	/// edge is on the convex boundary within that tolerance. The normal points away from the
	/// interior for either winding. For the square (0,0),(1000,0),(1000,1000),(0,1000),
	/// IsCounterClockwise is false, up is -Z and the first edge's normal is (0,-1), so every vertex
	/// gives a dot product of 0 or less. Fewer than three points, or an index out of range, give
	/// false.
	/// </summary>
	private bool IsHullEdge(int edgeIndex, Polygon polygon)
	{
		bool isHullEdge = false;
		if (polygon.Points.Count <= 2 || edgeIndex < 0 || edgeIndex >= polygon.Points.Count)
		{
			return isHullEdge;
		}
		var start = polygon.Points[edgeIndex] as Coordinate;
		var end = polygon.Points[(edgeIndex + 1)%polygon.Points.Count] as Coordinate;
		var edge = new Vector(end - start);
		Vector up;
		if (!IsCounterClockwise(polygon))
		{
			up = new Vector(0.0, 0.0, -1.0);
		}
		else
		{
			up = new Vector(0.0, 0.0, 1.0);
		}
		Vector normal = up.Cross(edge);
		normal.Normalize(1.0);
		isHullEdge = true;
		for (int j = 0; j < polygon.Points.Count && isHullEdge; j++)
		{
			edge = new Vector((polygon.Points[j] as Coordinate) - start);
			if (DotXY(normal, edge) > 2.0)
			{
				isHullEdge = false;
			}
		}
		return isHullEdge;
	}

	/// <summary>
	/// Sorts the profile segments into four kinds and turns the counts into attributes on
	/// lineProperties. With height 200 and drop 0, a segment whose lower end is at Y 175 or above
	/// counts as bottom chamfer, and one whose upper end is at Y 25 or below counts as top chamfer.
	/// Either kind counts only if its Y falls along the segment when IsCounterClockwise is false,
	/// or rises when it is true, and only if it spans more than 0.5 in Y. Other segments count as
	/// MALE when their highest X is between -60 and -0.5, and as FEMALE when all their X lies
	/// between 0.5 and 60.
	/// </summary>
	private void ClassifyEdgeProfile(List<LineSegment> segments, LineProperties lineProperties, double height, double drop,
		List<Coordinate> profilePoints)
	{
		int femaleCount = 0;
		int maleCount = 0;
		int topChamferCount = 0;
		int bottomChamferCount = 0;
		var previousPoint = new Coordinate();
		var startPoint = new Coordinate();
		var endPoint = new Coordinate();
		var nextPoint = new Coordinate();
		bool isCounterClockwise = IsCounterClockwise(ToPolygonFromSegments(segments));
		for (int j = 0; j < segments.Count; j++)
		{
			// At the ends of the list, the neighbor point is a fresh origin point.
			previousPoint = (j == 0) ? new Coordinate() : segments[j - 1].Point1;
			startPoint = segments[j].Point1;
			endPoint = segments[j].Point2;
			nextPoint = ((j == segments.Count - 1) ? new Coordinate() : segments[j + 1].Point2);
			if (Compare.GE(Math.Min(startPoint.Y, endPoint.Y), height - 25.0 - drop) && (Compare.LT(endPoint.Y, startPoint.Y) && !isCounterClockwise || Compare.LT(startPoint.Y, endPoint.Y) && isCounterClockwise))
			{
				if (Compare.GT(Math.Abs(endPoint.Y - startPoint.Y), 0.5))
				{
					bottomChamferCount++;
					AddUniquePoint(profilePoints, endPoint);
					AddUniquePoint(profilePoints, startPoint);
				}
				continue;
			}
			if (Compare.LE(Math.Max(startPoint.Y, endPoint.Y), 25.0 - drop) && (Compare.LT(endPoint.Y, startPoint.Y) && !isCounterClockwise || Compare.LT(startPoint.Y, endPoint.Y) && isCounterClockwise))
			{
				if (Compare.GT(Math.Abs(endPoint.Y - startPoint.Y), 0.5))
				{
					topChamferCount++;
					AddUniquePoint(profilePoints, endPoint);
					AddUniquePoint(profilePoints, startPoint);
				}
				continue;
			}
			if (Compare.LT(Math.Max(startPoint.X, endPoint.X), -0.5) && Compare.GT(Math.Max(startPoint.X, endPoint.X), -60.0))
			{
				maleCount++;
				AddUniquePoint(profilePoints, previousPoint);
				AddUniquePoint(profilePoints, startPoint);
				AddUniquePoint(profilePoints, endPoint);
				AddUniquePoint(profilePoints, nextPoint);
			}
			else if (Compare.GT(Math.Min(startPoint.X, endPoint.X), 0.5) && Compare.LT(Math.Max(startPoint.X, endPoint.X), 60.0))
			{
				femaleCount++;
				AddUniquePoint(profilePoints, previousPoint);
				AddUniquePoint(profilePoints, startPoint);
				AddUniquePoint(profilePoints, endPoint);
				AddUniquePoint(profilePoints, nextPoint);
			}
		}
		// No hit at all yields CLEAN_EDGE alone. Otherwise the missing chamfers and the found MALE
		// and FEMALE kinds are added, so one edge can carry several attributes.
		if (topChamferCount == 0 && bottomChamferCount == 0 && femaleCount == 0 && maleCount == 0)
		{
			lineProperties.lineAttributes.Add(LineAttribute.CLEAN_EDGE);
			return;
		}
		if (topChamferCount == 0)
		{
			lineProperties.lineAttributes.Add(LineAttribute.NO_CHAMFER_TOP);
		}
		if (femaleCount > 0)
		{
			lineProperties.lineAttributes.Add(LineAttribute.FEMALE);
		}
		if (bottomChamferCount == 0)
		{
			lineProperties.lineAttributes.Add(LineAttribute.NO_CHAMFER_BOTTOM);
		}
		if (maleCount > 0)
		{
			lineProperties.lineAttributes.Add(LineAttribute.MALE);
		}
	}

	/// <summary>
	/// Cuts the part with the plane through three points, falling back step by step when nothing
	/// comes back. It tries the face-based intersection, then up to five retries with all three
	/// points shifted by 0.25, 0.50 and so on up to 1.25 on every axis. After that it tries the
	/// solid's IntersectAllFaces, then the same five shifts again. Shifting the points together
	/// moves the plane without turning it, and an empty list is returned when every attempt fails.
	/// </summary>
	private ArrayList IntersectPartWithPlane(Part part, Coordinate origin, Coordinate firstAxisPoint, Coordinate secondAxisPoint)
	{
		var planeSolidIntersect = new Intersect.PlaneSolidIntersect(Form1.model);
		List<List<Coordinate>> partFaces = Intersect.GetPartFacesPointsWithCuts(part);
		ArrayList sections = planeSolidIntersect.PlaneIntersect(partFaces, origin, firstAxisPoint, secondAxisPoint);
		if (sections.Count != 0)
		{
			return sections;
		}
		var nudge = new Vector(0.25, 0.25, 0.25);
		for(int i = 0; i < 5; i++)
		{
			sections = planeSolidIntersect.PlaneIntersect(partFaces, origin + nudge, firstAxisPoint + nudge, secondAxisPoint + nudge);
			if (sections.Count != 0)
			{
				break;
			}
			nudge = new Vector(nudge.X + 0.25, nudge.Y + 0.25, nudge.Z + 0.25);
		}
		if (sections.Count != 0)
		{
			return sections;
		}
		Solid solid = part.GetSolid();
		IEnumerator faceIntersections = solid.IntersectAllFaces(origin, firstAxisPoint, secondAxisPoint);
		while (faceIntersections.MoveNext())
		{
			ArrayList faceSection = faceIntersections.Current as ArrayList;
			sections.AddRange(faceSection);
		}
		if (sections.Count != 0)
		{
			return sections;
		}
		nudge = new Vector(0.25, 0.25, 0.25);
		for (int j = 0; j < 5; j++)
		{
			faceIntersections = solid.IntersectAllFaces(origin + nudge, firstAxisPoint + nudge, secondAxisPoint + nudge);
			while (faceIntersections.MoveNext())
			{
				ArrayList faceSection = faceIntersections.Current as ArrayList;
				sections.AddRange(faceSection);
			}
			if (sections.Count != 0)
			{
				break;
			}
			nudge = new Vector(nudge.X + 0.25, nudge.Y + 0.25, nudge.Z + 0.25);
		}
		return sections;
	}

	/// <summary>
	/// A linear scan with Geo.CompareTwoPoints3D keeps profilePoints free of duplicates, at
	/// quadratic cost.
	/// </summary>
	private void AddUniquePoint(List<Coordinate> points, Coordinate point)
	{
		bool found = false;
		for (int i = 0; i < points.Count; i++)
		{
			if (Geo.CompareTwoPoints3D(points[i], point))
			{
				found = true;
				break;
			}
		}
		if (!found)
		{
			points.Add(point);
		}
	}

	/// <summary>
	/// Drops segments that run from X -halfWidth to X +halfWidth and segments lying on X
	/// +halfWidth, which are the positions of the clip window's sides in BuildCutLayer.
	/// </summary>
	private List<LineSegment> FilterProfileSegments(Polygon polygon, double halfWidth)
	{
		List<LineSegment> segments = ToLineSegments(polygon);
		var filtered = new List<LineSegment>();
		foreach (LineSegment lineSegment in segments)
		{
			if (Compare.EQ(lineSegment.Point1.X, 0.0 - halfWidth) && Compare.EQ(lineSegment.Point2.X, 0.0 + halfWidth))
			{
				continue;
			}
			if (Compare.EQ(lineSegment.Point1.X, 0.0 + halfWidth) && Compare.EQ(lineSegment.Point2.X, 0.0 + halfWidth))
			{
				continue;
			}
			filtered.Add(lineSegment);
		}
		return filtered;
	}

	/// <summary>
	/// Passes shape points to ExpandAssemblyBounds two at a time, as (0,1), (2,3) and so on. An odd
	/// last point is passed as both ends, so 5 points give (0,1), (2,3), (4,4). With
	/// SkipUnselected, nothing is passed.
	/// </summary>
	public void AddRebarPoints(AssemblyInfo assemblyInfo, ArrayList rebarGeometries)
	{
		foreach (RebarGeometry rebarGeometry in rebarGeometries)
		{
			for (int i = 0; i + 1 < rebarGeometry.Shape.Points.Count; i += 2)
			{
				if (!ExportController.SkipUnselected)
				{
					controller.ExpandAssemblyBounds(assemblyInfo, rebarGeometry.Shape.Points[i] as Coordinate, rebarGeometry.Shape.Points[i + 1] as Coordinate);
				}
			}
			if (rebarGeometry.Shape.Points.Count%2 > 0)
			{
				Coordinate lastPoint = rebarGeometry.Shape.Points[rebarGeometry.Shape.Points.Count - 1] as Coordinate;
				if (!ExportController.SkipUnselected)
				{
					controller.ExpandAssemblyBounds(assemblyInfo, lastPoint, lastPoint);
				}
			}
		}
	}

	/// <summary>
	/// Double-wall second parts skip the class test. Other parts pass when their class is in
	/// ClassNames, or when the class filter is off and the class is in ExcludedClasses. Returns
	/// true only when the part was newly added, which is what stops CollectWeldedParts from
	/// recursing into known parts.
	/// </summary>
	private bool TryAddPart(Part part, ArrayList parts)
	{
		if (!controller.IsDoubleWallSecondPart(part))
		{
			if (!ExportController.ClassNames.Contains(part.Class) && (ExportController.UseClassFilter || !ExportController.ExcludedClasses.Contains(part.Class)))
			{
				return false;
			}
		}
		bool found = false;
		foreach (Part existingPart in parts)
		{
			if (existingPart.Identifier.ID == part.Identifier.ID)
			{
				found = true;
				break;
			}
		}
		if (!found)
		{
			parts.Add(part);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The point lies on the bar's segment when its distances to both ends add up to the bar length
	/// within Compare's tolerance. On a bar of length 1000, 400 + 600 passes, while a point 100
	/// beyond an end gives 1100 + 100 and fails.
	/// </summary>
	public bool IsPointOnGirder(Coordinate point, GirderRebarInfo girderRebar)
	{
		double toStart = Distance.PointToPoint(point, girderRebar.points[0] as Coordinate);
		double toEnd = Distance.PointToPoint(point, girderRebar.points[1] as Coordinate);
		double length = Distance.PointToPoint(girderRebar.points[0] as Coordinate, girderRebar.points[1] as Coordinate);
		return Compare.EQ(toStart + toEnd, length);
	}

	private Vector CrossXY(Vector first, Vector second)
	{
		return new Vector(first.X*second.Y, first.Y*second.X, 0.0);
	}

	/// <summary>
	/// Dot product of the X and Y parts only; with a unit normal it is the signed distance from the
	/// edge line that IsHullEdge tests.
	/// </summary>
	private double DotXY(Vector first, Vector second)
	{
		return first.X*second.X + first.Y*second.Y;
	}

	/// <summary>
	/// The ring is closed: the last segment runs from the last point back to the first.
	/// </summary>
	private List<LineSegment> ToLineSegments(Polygon polygon)
	{
		var segments = new List<LineSegment>();
		for (int i = 0; i < polygon.Points.Count; i++)
		{
			var lineSegment = new LineSegment();
			lineSegment.Point1 = polygon.Points[i] as Coordinate;
			lineSegment.Point2 = polygon.Points[(i + 1)%polygon.Points.Count] as Coordinate;
			segments.Add(lineSegment);
		}
		return segments;
	}

	/// <summary>
	/// Each contour becomes a polygon of its edges' start points, which assumes each edge starts
	/// where the previous one ended.
	/// </summary>
	public List<Polygon> ToPolygonsPerContour(Layer layer)
	{
		List<List<LineProperties>> contours = layer.Contours;
		var polygons = new List<Polygon>();
		foreach (List<LineProperties> contour in contours)
		{
			var polygon = new Polygon();
			foreach (LineProperties lineProperties in contour)
			{
				polygon.Points.Add(lineProperties.line.Point1);
			}
			polygons.Add(polygon);
		}
		return polygons;
	}

	public Polygon ToPolygonFromLines(List<LineProperties> lines)
	{
		var polygon = new Polygon();
		foreach (LineProperties lineProperties in lines)
		{
			polygon.Points.Add(lineProperties.line.Point1);
		}
		return polygon;
	}

	public Polygon ToPolygonFromSegments(List<LineSegment> segments)
	{
		var polygon = new Polygon();
		foreach (LineSegment lineSegment in segments)
		{
			polygon.Points.Add(lineSegment.Point1);
		}
		return polygon;
	}

	/// <summary>
	/// Moves every point object in place, so any other holder of the same point objects sees the
	/// move.
	/// </summary>
	public void OffsetPolygon(Vector offset, ref Polygon polygon)
	{
		foreach (Coordinate point in polygon.Points)
		{
			point.X += offset.X;
			point.Y += offset.Y;
			point.Z += offset.Z;
		}
	}

	/// <summary>
	/// Returns a rotated shallow copy that starts at the point nearest start, with the first of
	/// equally near points winning. [A,B,C,D] with C nearest gives [C,D,A,B]. The list must not be
	/// empty.
	/// </summary>
	public ArrayList RotateToStart(ArrayList points, Coordinate start)
	{
		int startIndex = 0;
		ArrayList rotated = points.Clone() as ArrayList;
		double nearest = Distance.PointToPoint(rotated[0] as Coordinate, start);
		for (int i = 1; i < rotated.Count; i++)
		{
			var candidate = rotated[i] as Coordinate;
			if (Compare.LT(Distance.PointToPoint(candidate, start), nearest))
			{
				nearest = Distance.PointToPoint(candidate, start);
				startIndex = i;
			}
		}
		rotated.RemoveRange(0, startIndex);
		for (int j = 0; j < startIndex; j++)
		{
			rotated.Add(points[j]);
		}
		return rotated;
	}

	/// <summary>
	/// Sums (x2 - x1)(y2 + y1) over all edges and returns true for a positive sum. For
	/// (0,0),(1,0),(1,1),(0,1) the sum is -2 and the result false; the reverse order gives 2 and
	/// true. At least two points are needed.
	/// </summary>
	public bool IsCounterClockwise(Polygon polygon)
	{
		double sum = 0.0;
		int next = 1;
		for (int i = 0; i < polygon.Points.Count; i++)
		{
			Coordinate current = polygon.Points[i] as Coordinate;
			Coordinate following = polygon.Points[next] as Coordinate;
			sum += (following.X - current.X)*(following.Y + current.Y);
			next++;
			if (next >= polygon.Points.Count)
			{
				next -= polygon.Points.Count;
			}
		}
		return Compare.GT(sum, 0.0);
	}

	/// <summary>
	/// Each caller keeps its own flag, so a warning appears at most once within that flag's scope.
	/// </summary>
	private void ShowWarningOnce(string messageKey, ref bool alreadyShown)
	{
		if (!alreadyShown)
		{
			ShowWarning(messageKey);
			alreadyShown = true;
		}
	}

	/// <summary>
	/// Control.Invoke runs the dialog on the form's thread and waits for it to return, so the
	/// export pauses until the message box is closed.
	/// </summary>
	private void ShowWarning(string messageKey)
	{
		var presenter = new MessagePresenter();
		presenter.Text = messageKey;
		presenter.Owner = this;
		ParentForm.Invoke(new Action(presenter.ShowDialog));
	}

	/// <summary>
	/// Returns the catalog entry's diameter when size and grade both match. Otherwise the size text
	/// is parsed with the invariant culture, so "12" gives 12.0 and a non-numeric size throws
	/// FormatException.
	/// </summary>
	private double GetNominalDiameter(string size, string grade)
	{
		foreach (RebarItem rebarItem in rebarItems)
		{
			if (size == rebarItem.Size && grade == rebarItem.Grade)
			{
				return rebarItem.NominalDiameter;
			}
		}
		return double.Parse(size, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Reads every catalog rebar item into rebarItems and skips null entries. An exception on one
	/// item is swallowed, so the remaining items still load.
	/// </summary>
	private void LoadRebarCatalog()
	{
		var catalogHandler = new CatalogHandler();
		rebarItemEnumerator = catalogHandler.GetRebarItems();
		catalogHandler.GetMaterialItems();
		rebarItems = new List<RebarItem>(rebarItemEnumerator.GetSize());
		while (rebarItemEnumerator.MoveNext())
		{
			try
			{
				if (rebarItemEnumerator.Current != null)
				{
					rebarItems.Add(rebarItemEnumerator.Current);
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// A sticky flag: once any attribute other than CLEAN_EDGE is recorded, HasNonCleanEdge stays
	/// true.
	/// </summary>
	private sealed class EdgeFlag
	{
		public bool HasNonCleanEdge;

		public void RecordEdgeAttribute(LineAttribute attribute)
		{
			HasNonCleanEdge = ((attribute != LineAttribute.CLEAN_EDGE) || HasNonCleanEdge);
		}
	}

	/// <summary>
	/// Carries the message key and owner so that ShowDialog can run through Invoke on the form's
	/// thread. The key and a fixed caption key are localized through the parent form.
	/// </summary>
	private sealed class MessagePresenter
	{
		public AssemblyExporter Owner;
		public string Text;

		public void ShowDialog()
		{
			string text = Owner.ParentForm.Localization.GetText(Text);
			string caption = Owner.ParentForm.Localization.GetText(StringResources.LookupString(17870));
			MessageBox.Show(Owner.ParentForm, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
