/*
 * Builds one rectangular Tekla rebar mesh for either the top or the bottom layer of a slab and
 * inserts it, with all of the work done inside the constructor. The constructor reads the layer's
 * settings from the plugin data and places the mesh plane at the minimum or maximum Z of the
 * part's solid. It then calls the helpers in a fixed order: direction and polygon, overhangs,
 * spacing (which can stop the build), and on-plane offsets before the insert. The helpers share
 * the pluginData field and the static outline and point groups in SupportMethods. Nearly every
 * branch is chosen by primaryBarDir (1 or 2) and directionUp (1 to 6).
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;

/// <summary>
/// Has no public members besides the constructor, so creating an instance is what builds and
/// inserts the mesh.
/// </summary>
class RebarMeshBuilder
{
	/// <summary>
	/// Assigned first in the constructor and read by every helper; its Part solid bounds give the Z
	/// level and the lengths used for spacing.
	/// </summary>
	private CS_Slab_Bars_Net_m018.StructuresPluginData pluginData;

	/// <summary>
	/// isTop chooses the top or bottom settings, and the four coordinates give the rectangle
	/// corners. The constructor returns without inserting anything when CalculateSpacing rejects
	/// the bar counts.
	/// </summary>
	public RebarMeshBuilder(bool isTop, RebarDiameterResolver resolver, double startX, double startY, double endX, double endY, CS_Slab_Bars_Net_m018.StructuresPluginData data)
	{
		pluginData = data;
		// directionUp 1, 3 and 5 put the mesh at the solid's minimum Z; every other value puts it
		// at the maximum Z.
		bool useMinimumZ = StartsAtBottom();
		double level = pluginData.Part.GetSolid().MaximumPoint.Z;
		if (useMinimumZ)
		{
			level = pluginData.Part.GetSolid().MinimumPoint.Z;
		}
		else
		{
			level = pluginData.Part.GetSolid().MaximumPoint.Z;
		}
		// All four corners share one Z. firstCorner and secondCorner lie on the startY edge, and
		// SetMeshDirection chooses between them.
		Tekla.Structures.Geometry3d.Point firstCorner = new Tekla.Structures.Geometry3d.Point(startX, startY, level);
		Tekla.Structures.Geometry3d.Point secondCorner = new Tekla.Structures.Geometry3d.Point(endX, startY, level);
		Tekla.Structures.Geometry3d.Point thirdCorner = new Tekla.Structures.Geometry3d.Point(endX, endY, level);
		Tekla.Structures.Geometry3d.Point fourthCorner = new Tekla.Structures.Geometry3d.Point(startX, endY, level);
		// Top settings are read first, and the isTop == false branch overwrites them, except
		// holeCover, which both layers share.
		string name = pluginData.topPriName;
		string prefix = pluginData.topPriPrefix;
		// A start number that is empty or not numeric falls back to 0. The class field uses
		// TryParse and falls back to 0.
		int startNumber;
		int.TryParse(pluginData.topPriStart, out startNumber);
		string grade = pluginData.topGradePri;
		int rebarClass;
		// The class is parsed with the invariant culture; text that is not an integer leaves
		// rebarClass at 0.
		int.TryParse(pluginData.topPriClass, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out rebarClass);
		double primarySpacing = pluginData.spacBarsTopPri;
		double secondarySpacing = pluginData.spacBarsTopSec;
		double holeCover = pluginData.coverHole;
		double topDistance = pluginData.topDisTop;
		double rightDistance = pluginData.rightDisTop;
		double bottomDistance = pluginData.bottomDisTop;
		double leftDistance = pluginData.leftDisTop;
		int primarySpacingType = pluginData.spacTypTopPri;
		int secondarySpacingType = pluginData.spacTypTopSec;
		int primaryCount = pluginData.numberBarsTopPri;
		int secondaryCount = pluginData.numberBarsTopSec;
		// These resolved diameters are used only for the length deductions and the half-diameter
		// overhang terms. The mesh sizes set further down take the raw diameter settings instead.
		double primaryDiameter = resolver.GetMaxDiameter(pluginData.topDiaPri, pluginData.topGradePri);
		double secondaryDiameter = resolver.GetMaxDiameter(pluginData.topDiaSec, pluginData.topGradeSec);
		double crossOverhang = 0;
		double longitudinalOverhang = 0;
		double secondaryOverhangSum = 0;
		double primaryOverhangSum = 0;
		// Computed before the bottom branch because it reads only topRebars or bottRebars and the
		// direction fields, which that branch does not change.
		Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum crossBarLocation = GetCrossBarLocation(isTop);
		if (isTop == false)
		{
			primarySpacingType = pluginData.spacTypBotPri;
			secondarySpacingType = pluginData.spacTypBotSec;
			int.TryParse(pluginData.bottPriClass, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out rebarClass);
			primarySpacing = pluginData.spacBarsBottPri;
			secondarySpacing = pluginData.spacBarsBottSec;
			primaryCount = pluginData.numberBarsBottPri;
			secondaryCount = pluginData.numberBarsBottSec;
			topDistance = pluginData.topDisBott;
			rightDistance = pluginData.rightDisBott;
			bottomDistance = pluginData.bottomDisBott;
			leftDistance = pluginData.leftDisBott;
			name = pluginData.bottPriName;
			prefix = pluginData.bottPriPrefix;
			int.TryParse(pluginData.bottPriStart, out startNumber);
			grade = pluginData.bottGradePri;
			primaryDiameter = resolver.GetMaxDiameter(pluginData.bottDiaPri, pluginData.bottGradePri);
			secondaryDiameter = resolver.GetMaxDiameter(pluginData.bottDiaSec, pluginData.bottGradeSec);
		}

		Tekla.Structures.Model.RebarMesh mesh = new Tekla.Structures.Model.RebarMesh();
		mesh.MeshType = Tekla.Structures.Model.RebarMesh.RebarMeshTypeEnum.RECTANGULAR_MESH;
		// Any nonzero polygonDefinition makes PartPoly the father; 0 makes Part the father.
		if (pluginData.polygonDefinition != 0)
		{
			mesh.Father = pluginData.PartPoly;
		}
		else
		{
			mesh.Father = pluginData.Part;
		}

		// SetMeshDirection also fills the mesh polygon. CalculateOverhangs must run before
		// CalculateSpacing because it produces the overhang sums that spacing subtracts.
		SetMeshDirection(firstCorner, secondCorner, thirdCorner, fourthCorner, isTop, mesh);
		CalculateOverhangs(ref crossOverhang, ref longitudinalOverhang, ref primaryOverhangSum, ref secondaryOverhangSum, bottomDistance, topDistance, leftDistance, rightDistance);
		// Returning here skips Insert, so no mesh is created when an exact-count type has a count
		// below 1.
		if (!CalculateSpacing(ref primarySpacing, ref secondarySpacing, secondaryOverhangSum, primaryOverhangSum, primarySpacingType, secondarySpacingType, ref primaryCount, ref secondaryCount, mesh, primaryDiameter, secondaryDiameter))
		{
			return;
		}

		mesh.CatalogName = TextResources.afw(5914);
		mesh.LongitudinalSize = isTop ? pluginData.topDiaPri : pluginData.bottDiaPri;
		mesh.CrossSize = isTop ? pluginData.topDiaSec : pluginData.bottDiaSec;
		// Left overhangs add half a bar diameter. For example, overhangSecStart 50 and
		// rightDistance 30 give crossOverhang 20, and with a 12 mm primary bar that becomes 26.
		mesh.LeftOverhangCross = crossOverhang + primaryDiameter / 2;
		mesh.LeftOverhangLongitudinal = longitudinalOverhang + secondaryDiameter / 2;
		// The right overhangs are the full width and height of the rectangle, |endX - startX| and
		// |endY - startY|.
		mesh.RightOverhangCross = System.Math.Abs(endX - startX);
		mesh.RightOverhangLongitudinal = System.Math.Abs(endY - startY);
		mesh.LongitudinalSpacingMethod = Tekla.Structures.Model.RebarMesh.RebarMeshSpacingMethodEnum.SPACING_TYPE_EXACT_SPACINGS;
		// Spacing type 1 treats the count as a number of bars, so one fewer distance is added. For
		// example, 5 bars at 1222 give 4 distances, while type 0 with a computed count of 24 adds
		// 24 distances.
		int primaryReduction = 0;
		int secondaryReduction = 0;
		if (primarySpacingType == 1)
		{
			primaryReduction = 1;
		}
		if (secondarySpacingType == 1)
		{
			secondaryReduction = 1;
		}
		for (int index = 0; index < primaryCount - primaryReduction; index++)
		{
			mesh.LongitudinalDistances.Add(primarySpacing);
		}

		for (int index = 0; index < secondaryCount - secondaryReduction; index++)
		{
			mesh.CrossDistances.Add(secondarySpacing);
		}

		mesh.Name = name;
		mesh.Class = rebarClass;
		mesh.NumberingSeries.StartNumber = startNumber;
		mesh.NumberingSeries.Prefix = prefix;
		mesh.Grade = grade;
		mesh.CrossBarLocation = crossBarLocation;
		// Runs after every other property is set and before Insert; it appends to OnPlaneOffsets
		// in the side order that the direction settings choose.
		SetOnPlaneOffsets(topDistance, rightDistance, bottomDistance, leftDistance, holeCover, mesh);
		// cuttingBars 0 makes the father part's cuts trim the mesh; any other value turns that
		// off.
		mesh.CutByFatherPartCuts = pluginData.cuttingBars == 0;
		mesh.Insert();
	}

	/// <summary>
	/// Both sums are start plus end, whatever the direction. The left overhangs subtract one side
	/// distance from one overhang setting, as chosen by primaryBarDir and directionUp. Combinations
	/// not listed leave the ref values as passed, which is 0 from the constructor.
	/// </summary>
	private void CalculateOverhangs(ref double crossOverhang, ref double longitudinalOverhang, ref double primaryOverhangSum, ref double secondaryOverhangSum, double bottomDistance, double topDistance, double leftDistance, double rightDistance)
	{
		double primarySum = pluginData.overhangPrimStart + pluginData.overhangPrimEnd;
		primaryOverhangSum = primarySum;
		double secondarySum = pluginData.overhangSecEnd + pluginData.overhangSecStart;
		secondaryOverhangSum = secondarySum;
		int barDirection = pluginData.primaryBarDir;
		int xDirection = 1;
		if (barDirection == xDirection)
		{
			if (pluginData.directionUp == 1)
			{
				longitudinalOverhang = pluginData.overhangPrimStart - bottomDistance;
				crossOverhang = pluginData.overhangSecStart - rightDistance;
			}
			else if (pluginData.directionUp == 2)
			{
				longitudinalOverhang = pluginData.overhangPrimStart - bottomDistance;
				crossOverhang = pluginData.overhangSecEnd - leftDistance;
			}
			else if (pluginData.directionUp == 3 || pluginData.directionUp == 4)
			{
				longitudinalOverhang = pluginData.overhangPrimEnd - bottomDistance;
				crossOverhang = pluginData.overhangSecStart - rightDistance;
			}
			else if (pluginData.directionUp == 5)
			{
				longitudinalOverhang = pluginData.overhangPrimStart - topDistance;
				crossOverhang = pluginData.overhangSecEnd - rightDistance;
			}
			else if (pluginData.directionUp == 6)
			{
				longitudinalOverhang = pluginData.overhangPrimStart - topDistance;
				crossOverhang = pluginData.overhangSecEnd - leftDistance;
			}
		}
		else
		{
			// Only primaryBarDir 2 is handled here; any value other than 1 or 2 leaves both left
			// overhangs at 0.
			if (pluginData.primaryBarDir == 2)
			{
				if (pluginData.directionUp == 1 || pluginData.directionUp == 4)
				{
					longitudinalOverhang = pluginData.overhangPrimStart - bottomDistance;
					crossOverhang = pluginData.overhangSecStart - rightDistance;
				}
				else if (pluginData.directionUp == 2 || pluginData.directionUp == 3)
				{
					longitudinalOverhang = pluginData.overhangPrimStart - topDistance;
					crossOverhang = pluginData.overhangSecStart - rightDistance;
				}
				else if (pluginData.directionUp == 5)
				{
					longitudinalOverhang = pluginData.overhangPrimEnd - topDistance;
					crossOverhang = pluginData.overhangSecEnd - rightDistance;
				}
				else if (pluginData.directionUp == 6)
				{
					longitudinalOverhang = pluginData.overhangPrimEnd - topDistance;
					crossOverhang = pluginData.overhangSecEnd - leftDistance;
				}
			}
		}
	}

	/// <summary>
	/// Returns true for directionUp 1, 3 and 5, and false for every other value, including ones
	/// outside 1 to 6.
	/// </summary>
	private bool StartsAtBottom()
	{
		bool result = false;
		int direction = pluginData.directionUp;
		int firstDirection = 1;
		if (direction == firstDirection)
		{
			result = true;
		}
		else if (pluginData.directionUp == 3)
		{
			result = true;
		}
		else if (pluginData.directionUp == 5)
		{
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Fills the mesh polygon first, then sets StartPoint and EndPoint to the startY edge in one
	/// orientation or the other. A primaryBarDir other than 1 or 2 leaves both points unset.
	/// </summary>
	private void SetMeshDirection(Tekla.Structures.Geometry3d.Point firstCorner, Tekla.Structures.Geometry3d.Point secondCorner, Tekla.Structures.Geometry3d.Point thirdCorner, Tekla.Structures.Geometry3d.Point fourthCorner, bool isTop, Tekla.Structures.Model.RebarMesh mesh)
	{
		Tekla.Structures.Model.TransformationPlane currentPlane = pluginData.Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		Tekla.Structures.Model.RebarMesh polygonMesh = mesh;
		bool top = isTop;
		SetMeshPolygon(polygonMesh, top);
		int barDirection = pluginData.primaryBarDir;
		int xDirection = 1;
		if (barDirection == xDirection)
		{
			mesh.StartPoint = firstCorner;
			mesh.EndPoint = secondCorner;
			if (pluginData.directionUp == 3 || pluginData.directionUp == 4)
			{
				mesh.StartPoint = firstCorner;
				mesh.EndPoint = secondCorner;
			}
			else if (pluginData.directionUp == 5 || pluginData.directionUp == 6)
			{
				mesh.StartPoint = firstCorner;
				mesh.EndPoint = secondCorner;
				// GetType() == typeof is an exact type match, so a type derived from ContourPlate
				// does not take this reversed path.
				if (pluginData.Part.GetType() == typeof(Tekla.Structures.Model.ContourPlate))
				{
					mesh.StartPoint = secondCorner;
					mesh.EndPoint = firstCorner;
				}
			}
		}
		else
		{
			if (pluginData.primaryBarDir == 2)
			{
				// This reversed order is kept only for directionUp 2 and for values outside 1 to
				// 6; every other value reassigns it below.
				mesh.StartPoint = secondCorner;
				mesh.EndPoint = firstCorner;
				if (pluginData.directionUp == 1 || pluginData.directionUp == 3 || pluginData.directionUp == 4)
				{
					mesh.StartPoint = firstCorner;
					mesh.EndPoint = secondCorner;
				}
				else if (pluginData.directionUp == 5)
				{
					mesh.StartPoint = firstCorner;
					mesh.EndPoint = secondCorner;
					if (pluginData.Part.GetType() == typeof(Tekla.Structures.Model.ContourPlate))
					{
						mesh.StartPoint = secondCorner;
						mesh.EndPoint = firstCorner;
					}
				}
				else if (pluginData.directionUp == 6)
				{
					mesh.StartPoint = secondCorner;
					mesh.EndPoint = firstCorner;
					if (pluginData.Part.GetType() == typeof(Tekla.Structures.Model.ContourPlate))
					{
						mesh.StartPoint = firstCorner;
						mesh.EndPoint = secondCorner;
					}
				}
			}
		}
	}

	/// <summary>
	/// With exactly four outline points, it adds four side distances in an order chosen by
	/// direction and part type. Otherwise it adds one distance per outline edge. holeCover is
	/// always added last.
	/// </summary>
	private void SetOnPlaneOffsets(double topDistance, double rightDistance, double bottomDistance, double leftDistance, double holeCover, Tekla.Structures.Model.RebarMesh mesh)
	{
		// The point count chooses the path: 4 points is treated as a rectangle, and any other
		// count goes through the edge walk.
		System.Collections.ArrayList points = CS_Slab_Bars_Net_m018.SupportMethods.UnwrapList(CS_Slab_Bars_Net_m018.SupportMethods.PointGroups);
		if (points.Count == 4)
		{
			int barDirection = pluginData.primaryBarDir;
			int xDirection = 1;
			if (barDirection == xDirection)
			{
				if (pluginData.directionUp == 1 || pluginData.directionUp == 2)
				{
					mesh.OnPlaneOffsets.Add(bottomDistance);
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
					mesh.OnPlaneOffsets.Add(rightDistance);
				}
				else if (pluginData.directionUp == 3)
				{
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
				}
				else if (pluginData.Part.GetType() != typeof(Tekla.Structures.Model.ContourPlate))
				{
					if (pluginData.directionUp == 5 || pluginData.directionUp == 6)
					{
						mesh.OnPlaneOffsets.Add(rightDistance);
						mesh.OnPlaneOffsets.Add(bottomDistance);
						mesh.OnPlaneOffsets.Add(leftDistance);
						mesh.OnPlaneOffsets.Add(topDistance);
					}
					else if (pluginData.directionUp == 4)
					{
						mesh.OnPlaneOffsets.Add(rightDistance);
						mesh.OnPlaneOffsets.Add(topDistance);
						mesh.OnPlaneOffsets.Add(leftDistance);
						mesh.OnPlaneOffsets.Add(bottomDistance);
					}
				}
				else if (pluginData.Part.GetType() == typeof(Tekla.Structures.Model.ContourPlate))
				{
					if (pluginData.directionUp == 5 || pluginData.directionUp == 6)
					{
						mesh.OnPlaneOffsets.Add(rightDistance);
						mesh.OnPlaneOffsets.Add(topDistance);
						mesh.OnPlaneOffsets.Add(leftDistance);
						mesh.OnPlaneOffsets.Add(bottomDistance);
					}
					else if (pluginData.directionUp == 4)
					{
						mesh.OnPlaneOffsets.Add(rightDistance);
						mesh.OnPlaneOffsets.Add(topDistance);
						mesh.OnPlaneOffsets.Add(leftDistance);
						mesh.OnPlaneOffsets.Add(bottomDistance);
					}
				}
			}
			else
			{
				// Covers primaryBarDir 2 and any other value, since only 1 is tested above.
				if (pluginData.directionUp == 3)
				{
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
				}
				else if (pluginData.directionUp == 4)
				{
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
				}
				else if (pluginData.Part.GetType() != typeof(Tekla.Structures.Model.ContourPlate) && pluginData.directionUp == 5)
				{
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
				}
				else if (pluginData.Part.GetType() == typeof(Tekla.Structures.Model.ContourPlate) && pluginData.directionUp == 5)
				{
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
				}
				else if (pluginData.Part.GetType() == typeof(Tekla.Structures.Model.ContourPlate) && pluginData.directionUp == 6)
				{
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
				}
				else
				{
					mesh.OnPlaneOffsets.Add(leftDistance);
					mesh.OnPlaneOffsets.Add(topDistance);
					mesh.OnPlaneOffsets.Add(rightDistance);
					mesh.OnPlaneOffsets.Add(bottomDistance);
				}
			}
		}
		else
		{
			// The first offset is chosen directly, the loop adds offsets for the edges between
			// points[1] and points[Count-1], and a closing offset follows the loop.
			SideState state = SideState.Unassigned;
			int barDirection = pluginData.primaryBarDir;
			int xDirection = 1;
			if (barDirection == xDirection)
			{
				if (pluginData.directionUp == 1 || pluginData.directionUp == 2)
					mesh.OnPlaneOffsets.Add(bottomDistance);
				else if (pluginData.directionUp == 3)
					mesh.OnPlaneOffsets.Add(leftDistance);
				else if (pluginData.directionUp == 5 || pluginData.directionUp == 6 || pluginData.directionUp == 4)
					mesh.OnPlaneOffsets.Add(rightDistance);
			}
			else if (pluginData.directionUp == 4 || pluginData.directionUp == 5)
			{
				mesh.OnPlaneOffsets.Add(rightDistance);
			}
			else
			{
				mesh.OnPlaneOffsets.Add(leftDistance);
			}
			// Example with edges that alternate steep and shallow, starting Unassigned: steep adds
			// bottom, shallow adds left (Upper), steep adds top (Lower), shallow adds right
			// (Equal), and steep adds bottom again. An edge where neither pelnovel.Compare.GT nor
			// LT holds adds nothing.
			for (int index = 1; index < points.Count - 1; index++)
			{
				// Absolute differences make the edge's direction of travel irrelevant; only its
				// steepness is compared.
				double deltaY = System.Math.Abs((points[index] as Tekla.Structures.Geometry3d.Point).Y - (points[index + 1] as Tekla.Structures.Geometry3d.Point).Y);
				double deltaX = System.Math.Abs((points[index] as Tekla.Structures.Geometry3d.Point).X - (points[index + 1] as Tekla.Structures.Geometry3d.Point).X);
				if (pelnovel.Compare.GT(deltaY, deltaX))
				{
					// Unassigned and Equal move to Unassigned after adding bottom, so each steep
					// edge of a run adds its own bottom offset: one offset per side.
					if (state == SideState.Unassigned || state == SideState.Equal)
					{
						mesh.OnPlaneOffsets.Add(bottomDistance);
						state = SideState.Unassigned;
					}
				}
				// After the check above sets Unassigned, this check needs Lower or Upper, so it
				// cannot fire again for the same edge.
				if (pelnovel.Compare.GT(deltaY, deltaX))
				{
					if (state == SideState.Lower || state == SideState.Upper)
					{
						mesh.OnPlaneOffsets.Add(topDistance);
						state = SideState.Lower;
					}
				}
				// From Unassigned or Upper a shallow edge adds left and moves to Upper, so a run
				// of shallow edges adds left each time.
				if (pelnovel.Compare.LT(deltaY, deltaX))
				{
					if (state == SideState.Unassigned || state == SideState.Upper)
					{
						mesh.OnPlaneOffsets.Add(leftDistance);
						state = SideState.Upper;
					}
				}
				// From Lower or Equal a shallow edge adds right and moves to Equal; the next steep
				// edge then adds bottom again.
				if (pelnovel.Compare.LT(deltaY, deltaX))
				{
					if (state == SideState.Lower || state == SideState.Equal)
					{
						mesh.OnPlaneOffsets.Add(rightDistance);
						state = SideState.Equal;
					}
				}
			}
			// The closing offset follows the same primaryBarDir and directionUp choice as the
			// first offset but names a different side.
			if (pluginData.primaryBarDir == 1)
			{
				if (pluginData.directionUp == 1 || pluginData.directionUp == 2)
				{
					mesh.OnPlaneOffsets.Add(rightDistance);
				}
				else if (pluginData.directionUp == 5 || pluginData.directionUp == 6)
				{
					mesh.OnPlaneOffsets.Add(topDistance);
				}
				else
				{
					mesh.OnPlaneOffsets.Add(bottomDistance);
				}
			}
			else if (pluginData.directionUp == 3 || pluginData.directionUp == 5)
			{
				mesh.OnPlaneOffsets.Add(topDistance);
			}
			else
			{
				mesh.OnPlaneOffsets.Add(bottomDistance);
			}
		}
		// holeCover is appended after the side offsets in both paths, so it is always the last
		// entry.
		mesh.OnPlaneOffsets.Add(holeCover);
	}

	/// <summary>
	/// Copies the points returned by SupportMethods.BuildBarPoints into mesh.Polygon.Points;
	/// SetMeshDirection calls this before setting the start and end points.
	/// </summary>
	private void SetMeshPolygon(Tekla.Structures.Model.RebarMesh mesh, bool isTop)
	{
		Tekla.Structures.Geometry3d.Point origin = new Tekla.Structures.Geometry3d.Point();
		CS_Slab_Bars_Net_m018.Geometry.CopyCoordinates(CS_Slab_Bars_Net_m018.SupportMethods.Outline[0] as Tekla.Structures.Geometry3d.Point, origin);
		CS_Slab_Bars_Net_m018.SupportMethods.CopyPoints(CS_Slab_Bars_Net_m018.SupportMethods.BuildBarPoints(), mesh.Polygon.Points);
	}

	/// <summary>
	/// Primary bars are measured across the solid's Y extent and secondary bars across its X
	/// extent, using the part's solid bounds rather than the rectangle corners. Type 1 derives the
	/// spacing from the count, and any other type derives the count from the spacing.
	/// </summary>
	private bool CalculateSpacing(ref double primarySpacing, ref double secondarySpacing, double secondaryOverhangSum, double primaryOverhangSum, int primarySpacingType, int secondarySpacingType, ref int primaryCount, ref int secondaryCount, Tekla.Structures.Model.RebarMesh mesh, double primaryDiameter, double secondaryDiameter)
	{
		double minX = pluginData.Part.GetSolid().MinimumPoint.X;
		double minY = pluginData.Part.GetSolid().MinimumPoint.Y;
		double maxX = pluginData.Part.GetSolid().MaximumPoint.X;
		double maxY = pluginData.Part.GetSolid().MaximumPoint.Y;
		double length = 1;
		if (primarySpacingType == 1)
		{
			// A count below 1 makes the method return false, and the constructor then skips the
			// insert.
			if (primaryCount < 1)
			{
				return false;
			}

			// Example: a Y extent of 5000, overhang sum 100 and diameter 12 give a length of 4888;
			// 5 bars then give a spacing of 4888 / 4 = 1222.
			length = System.Math.Abs(maxY - minY) - secondaryOverhangSum - primaryDiameter;
			primarySpacing = length / (primaryCount - 1);
		}
		else
		{
			length = System.Math.Abs(maxY - minY) - secondaryOverhangSum - primaryDiameter;
			// The cast truncates: 4888 / 200 = 24.44 gives 24.
			primaryCount = (int)(length / primarySpacing);
		}
		if (secondarySpacingType == 1)
		{
			if (secondaryCount < 1)
			{
				return false;
			}

			length = System.Math.Abs(maxX - minX) - primaryOverhangSum - secondaryDiameter;
			secondarySpacing = length / (secondaryCount - 1);
		}
		else
		{
			length = System.Math.Abs(maxX - minX) - primaryOverhangSum - secondaryDiameter;
			secondaryCount = (int)(length / secondarySpacing);
		}
		return true;
	}

	/// <summary>
	/// The starting location comes from primaryBarDir and the layer's rebars option. directionUp
	/// values in a listed set invert it, and the bottom layer inverts it again. Example:
	/// primaryBarDir 1, directionUp 2 and topRebars 0 give ABOVE for the top layer; the same inputs
	/// give BELOW for the bottom layer.
	/// </summary>
	private Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum GetCrossBarLocation(bool isTop)
	{
		// The -1 value is returned unchanged when primaryBarDir is neither 1 nor 2.
		Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum location = (Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum)(-1);
		// Starts from bottRebars; the top layer replaces it with topRebars.
		int rebarsOption = pluginData.bottRebars;
		if (isTop)
		{
			rebarsOption = pluginData.topRebars;
		}
		if (pluginData.primaryBarDir == 1)
		{
			location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW;
			if (rebarsOption == 1)
			{
				location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
			}
			if (pluginData.directionUp == 2 || pluginData.directionUp == 6 || pluginData.directionUp == 4)
			{
				location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
				if (rebarsOption == 1)
				{
					location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW;
				}
			}
			// The bottom layer gets the opposite of the location chosen above.
			if (isTop == false)
			{
				if (location == Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW)
				{
					location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
				}
				else
				{
					location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW;
				}
			}
		}
		else
		{
			if (pluginData.primaryBarDir == 2)
			{
				location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
				if (rebarsOption == 1)
				{
					location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW;
				}
				if (pluginData.directionUp == 5 || pluginData.directionUp == 3 || pluginData.directionUp == 1)
				{
					location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW;
					if (rebarsOption == 1)
					{
						location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
					}
				}
				if (isTop == false)
				{
					if (location == Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW)
					{
						location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
					}
					else
					{
						location = Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW;
					}
				}
			}
		}
		return location;
	}

	/// <summary>
	/// States of the edge walk in SetOnPlaneOffsets. The current state decides which side distance
	/// the next steep or shallow edge adds.
	/// </summary>
	private enum SideState
	{
		Unassigned = 0,
		Upper = 1,
		Lower = 2,
		Equal = 3,
	}
}
