/*
 * Builds the composite-part description of one assembly for the BTL export: its box dimensions, a
 * reference plane, one COMPOSITE_PART processing per part and per subassembly, layer numbers and,
 * at level 0, report lines. The constructor asks createCserverBox for a box and coordinate system
 * derived from the assembly's main part. The first such call stores the static
 * RootCoordinateSystem, whose axes every later item reuses with its own origin. Part frames,
 * subassembly frames and the beams' processing builders are all moved into that local frame with
 * one matrix. The static LayerByAssemblyId is rebuilt while a level 0 item is built and read
 * afterwards by level 2 items and by beam transforms; without it those lookups fall into catch
 * blocks and leave the layer unset or 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Datatype;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;
using TSMUI = Tekla.Structures.Model.UI;
using TSMDRAW = Tekla.Structures.Model.UI.GraphicsDrawer;
using TSMVIEW = Tekla.Structures.Model.UI.View;
using TSGVEC = Tekla.Structures.Geometry3d.Vector;
using pelnovel;
using Model = Tekla.Structures.Model.Model;
using CS_BTL_Export__BELVATOR_;

class CompositeAssemblyItem
{
	/// <summary>
	/// Report text lines; filled only for level 0 items, otherwise left empty.
	/// </summary>
	public List<string> ReportLines;
	/// <summary>
	/// Shared by all instances: set once by the first item built and kept until set to null from
	/// outside, so its axes fix the orientation of every later item.
	/// </summary>
	public static CoordinateSystem RootCoordinateSystem;
	/// <summary>
	/// Maps an assembly id to its signed layer number relative to the layer holding the main part;
	/// replaced by each level 0 item.
	/// </summary>
	public static Dictionary<string, int?> LayerByAssemblyId;

	public ExportConstants.compositeType CompositeType { get; protected set; }
	public double DimensionX { get; protected set; }
	public double DimensionY { get; protected set; }
	public double DimensionZ { get; protected set; }
	public string AssemblyId { get; protected set; }
	public List<Processing> Processings { get; protected set; }
	public ReferencePlane ReferencePlane { get; protected set; }
	public Point BoundaryStart { get; protected set; }
	public Point BoundaryEnd { get; protected set; }

	/// <summary>
	/// The counter is passed by ref to each beam's ApplyTransform, so numbering continues across
	/// items.
	/// </summary>
	public CompositeAssemblyItem(AssemblyDetail ad, Point A1, Point B1, Point C1, Dictionary<string, AssemblyDetail> dSubAssDetails, Model model, Dictionary<string, List<PartProcessingBuilder>> dBeamId, ref int counter, ArrayList alSecParNumber, DialogData dd, List<TSM.Part> alSecParEntHand, List<string> louloutakias)
	{
		AssemblyId = ad.assemblyId.ToString();
		CompositeType = (ExportConstants.compositeType)ad.level;
		Processings = new List<Processing>();
		ReportLines = new List<string>();
		if (ad.level == 0)
		{
			Hashtable ht = new Hashtable();
			ad.assembly.GetStringReportProperties(alSecParNumber, ref ht);

			string projectName = getProjectName(dd);
			ReportLines.Add(String.Format("Project name: {0}", projectName));
			ReportLines.Add(String.Format("Project assembly sequence number: {0}", ad.assembly.AssemblyNumber.Prefix));
			string sFinReportProperty = GeometryExtensions.LookupOrEmpty("cyvenexEOMM_FIN_REPORT(S3)", ht);
			ReportLines.Add(String.Format("Project assembly finish type: {0}", sFinReportProperty));
		}

		Point minB = new Point();
		Point maxB = new Point();
		CoordinateSystem cosy2;
		// The first item defines the root axes; later items keep the root axes and take only the
		// origin of their own box.
		if (RootCoordinateSystem == null)
		{
			cosy2 = createCserverBox(ad.assembly, model, ref minB, ref maxB, ad.level, alSecParEntHand, louloutakias);
			RootCoordinateSystem = new CoordinateSystem(new Point(cosy2.Origin), new TSGVEC(cosy2.AxisX), new TSGVEC(cosy2.AxisY));
		}
		else
		{
			CoordinateSystem tempCS = createCserverBox(ad.assembly, model, ref minB, ref maxB, ad.level, alSecParEntHand, louloutakias);
			cosy2 = new CoordinateSystem(new Point(tempCS.Origin), new TSGVEC(RootCoordinateSystem.AxisX), new TSGVEC(RootCoordinateSystem.AxisY));
		}

		#region Subassemblies positioning system
		// For each subassembly, builds a frame with the root axes whose origin is the max corner
		// of its box, with Y lowered to the min Y when that is smaller.
		Dictionary<int, CoordinateFrame> dicSubAssData = new Dictionary<int, CoordinateFrame>();
		foreach (int iSubAssNumber in ad.subassemblies)
		{
			Point subMaxPnt = new Point();
			Point subMinPnt = new Point();
			createCserverBox(dSubAssDetails[iSubAssNumber.ToString()].assembly, model, ref subMinPnt, ref subMaxPnt, -999, alSecParEntHand, louloutakias);
			SetPlane cospt = new SetPlane(model);
			cospt.AddPoints(subMaxPnt, subMinPnt);
			cospt.Begin(new CoordinateSystem(new Point(subMaxPnt), RootCoordinateSystem.AxisX, RootCoordinateSystem.AxisY));
			// This test runs between Begin and End of a plane that has the root axes and both
			// corners registered.
			if (Compare.LT(subMinPnt.Y, subMaxPnt.Y))
			{
				subMaxPnt.Y = subMinPnt.Y;
			}
			cospt.End();
			CoordinateSystem allan = new CoordinateSystem(new Point(subMaxPnt), new TSGVEC(RootCoordinateSystem.AxisX), new TSGVEC(RootCoordinateSystem.AxisY));
			dicSubAssData.Add(iSubAssNumber, new CoordinateFrame(allan));
		}
		#endregion

		BoundaryStart = minB;
		BoundaryEnd = maxB;
		// matr1 maps global points into cosy2 and matr2 maps cosy2 points back to global.
		Matrix matr1 = MatrixFactory.ToCoordinateSystem(cosy2);
		Matrix matr2 = MatrixFactory.FromCoordinateSystem(cosy2);
		SetPlane cospt1 = new SetPlane(model);
		cospt1.AddPoints(BoundaryEnd, BoundaryStart);
		cospt1.Begin(cosy2);

		DimensionX = Math.Abs(BoundaryStart.X - BoundaryEnd.X);
		DimensionY = Math.Abs(BoundaryStart.Y - BoundaryEnd.Y);
		DimensionZ = Math.Abs(BoundaryStart.Z - BoundaryEnd.Z);

		// The item's reference plane is the cosy2 origin plus 100-long X and Y axis vectors, all
		// in global coordinates.
		Point A11 = matr2.Transform(new Point());
		Point A12 = (matr2.Transform(new Point(100, 0, 0)) - A11);
		Point A13 = (matr2.Transform(new Point(0, 100, 0)) - A11);
		ReferencePlane = new ReferencePlane(A11.X, A11.Y, A11.Z, A12.X, A12.Y, A12.Z, A13.X, A13.Y, A13.Z);

		// Each part's stored reference plane (origin plus axis vectors) is re-expressed in the
		// item's local frame and recorded as a composite part.
		foreach (PartItem pi1 in ad.partList)
		{
			Point paMax = matr1.Transform(new Point(pi1.refPlane.OX, pi1.refPlane.OY, pi1.refPlane.OZ));
			Point paMax1 = matr1.Transform(new Point(pi1.refPlane.OX + pi1.refPlane.XX, pi1.refPlane.OY + pi1.refPlane.XY, pi1.refPlane.OZ + pi1.refPlane.XZ));
			Point paMax2 = matr1.Transform(new Point(pi1.refPlane.OX + pi1.refPlane.YX, pi1.refPlane.OY + pi1.refPlane.YY, pi1.refPlane.OZ + pi1.refPlane.YZ));
			ReferencePlane ppartitems = new ReferencePlane(new Point(paMax.X, paMax.Y, paMax.Z), paMax1 - paMax, paMax2 - paMax);
			addProcessingCompositePart(ppartitems, pi1.partUID);
		}

		List<Layer> Layers = new List<Layer>();
		// Subassemblies become layers placed at their local origin; only those with at least one
		// part also get a processing.
		foreach (int asdfa in ad.subassemblies)
		{
			AssemblyDetail subAssDetail = dSubAssDetails[asdfa.ToString()];
			Point subPt1 = matr1.Transform(dicSubAssData[asdfa].Origin);
			Point subPt2 = matr1.Transform(dicSubAssData[asdfa].XAxisPoint);
			Point subPt3 = matr1.Transform(dicSubAssData[asdfa].YAxisPoint);

			Layers.Add(new Layer(asdfa, subPt1));

			ReferencePlane reference = new ReferencePlane(new Point(subPt1.X, subPt1.Y, subPt1.Z), subPt2 - subPt1, subPt3 - subPt1);
			if (subAssDetail.partList.Count > 0)
			{
				addProcessingCompositePart(reference, asdfa);
			}
		}

		// sort assembly parts to determine the correct order of layers
		if (ad.level == 0)
		{
			// Layer numbers are zero at the layer holding the main part. Example: four sorted
			// layers with the main part in index 2 get -2, -1, 0, 1. If no layer contains it the
			// position stays 0 and layers get 0 to n-1; with no main part the dictionary stays
			// empty.
			LayerByAssemblyId = new Dictionary<string, int?>();
			Layers.Sort(new LayerSorter());
			TSM.Part mainPart = ad.assembly.GetMainPart() as TSM.Part;
			if (mainPart != null)
			{
				// determine the "level 0" part of the assembly
				int level0PartPosition = 0;
				for (int index = 0; index < Layers.Count; index++)
				{
					Layer l = Layers[index];
					List<PartItem> pi1 = dSubAssDetails[l.id].partList;
					if (pi1.Any(item => item.exportedPart.Identifier.ID.Equals(mainPart.Identifier.ID)))
					{
						// found it
						level0PartPosition = index;
						break;
					}
				}

				// allocate layer positions
				for (int f = 0; f < Layers.Count; f++)
				{
					int? curLayer = f - level0PartPosition;
					LayerByAssemblyId.Add(Layers[f].id, curLayer);
					for (int p = 0; p < dSubAssDetails[Layers[f].id].partList.Count; p++)
					{
						// Every part of that subassembly gets the same layer as its subassembly.
						dSubAssDetails[Layers[f].id].partList[p].layer = curLayer;
					}
				}
			}
		}
		else if (ad.level == 2)
		{
			// A level 2 item inherits the layer of its parent assembly. The part's layer is set
			// before the Add, so when later iterations find AssemblyId already present the thrown
			// exception is ignored and assignment still holds; a missing parent key also just
			// leaves the layer unchanged.
			for (int i = 0; i < dSubAssDetails[AssemblyId].partList.Count; i++)
			{
				try
				{
					int? level = LayerByAssemblyId[(ad.assembly.GetAssembly().Identifier.ID).ToString()].Value;
					dSubAssDetails[AssemblyId].partList[i].layer = level;
					LayerByAssemblyId.Add(AssemblyId, level);
				}
				catch (Exception)
				{
				}
			}
		}

		if (dBeamId.ContainsKey(AssemblyId))
		{
			foreach (PartProcessingBuilder beam in dBeamId[AssemblyId])
			{
				// Defaults to 0 when the id is not in the dictionary, when the stored value is
				// null, or when the dictionary itself is null (the exception is swallowed).
				int layer = 0;
				try
				{
					if (LayerByAssemblyId.ContainsKey(AssemblyId))
					{
						int? lNumber = LayerByAssemblyId[AssemblyId];
						layer = lNumber.Value;
					}
				}
				catch (Exception) { }

				// Beams are moved with the same global-to-local matrix as the parts and also get
				// the box depth.
				beam.ApplyTransform(matr1, ref counter, layer, DimensionZ);
			}
		}

		// The boundary points are registered again before closing the plane begun with cosy2.
		cospt1.AddPoints(BoundaryEnd, BoundaryStart);
		cospt1.End();
	}

	private string getProjectName(DialogData dd)
	{
		string projectName = string.Empty;

		// The project name is taken from the dialog only when that combo holds 6; otherwise it is
		// empty.
		if (dd.extraPar2TypeCombo == 6)
		{
			projectName = dd.extraPar2Value;
		}

		return projectName;
	}

	/// <summary>
	/// Every processing added here uses the same name, type and zero value, differing only in plane
	/// and id.
	/// </summary>
	private void addProcessingCompositePart(ReferencePlane refPlane, int id)
	{
		this.Processings.Add(
			new Processing("COMPOSITE_PART", ExportConstants.BTLProcessingsTypes.CompositeItem, 0, refPlane, id)
			);
	}

	/// <summary>
	/// Returns the box coordinate system and writes the max corner to A and the min corner to B.
	/// Without a main part it returns a default coordinate system and leaves A and B as passed in.
	/// </summary>
	private CoordinateSystem createCserverBox(Assembly ass, Model model, ref Point A, ref Point B, int levelOfCompositeBox,
		List<TSM.Part> alSecParEntHand, List<string> louloutakias)
	{
		CoordinateSystem cosyParcelBox = new CoordinateSystem();
		Part mainPart = ass.GetMainPart() as Part;
		if (mainPart != null)
		{
			CoordinateSystem mainPartCS = mainPart.GetCoordinateSystem();

			AssemblyBounds z1 = new AssemblyBounds(ass, model, levelOfCompositeBox, louloutakias);
			A = new Point(z1.MaxPoint);
			B = new Point(z1.MinPoint);
			Point pointArithmitiki1 = new Point();
			Point pointArithmitiki2 = new Point(100, 0, 0);
			Point pointArithmitiki3 = new Point(0, 100, 0);
			Point pIME = new Point();
			Point pPLATOS = new Point();
			// On the first call the two root-axis points stay at the origin; later they are the
			// root X and Y axes placed at the origin.
			if (RootCoordinateSystem == null)
			{
				pIME = new Point();
				pPLATOS = new Point();
			}
			else
			{
				pIME = new Point(pointArithmitiki1 + RootCoordinateSystem.AxisX);
				pPLATOS = new Point(pointArithmitiki1 + RootCoordinateSystem.AxisY);
			}
			SetPlane cospt = new SetPlane(model);
			// The origin, the two 100-long axis points and the root-axis points are registered
			// before the plane switches to the main part's coordinate system.
			cospt.AddPoints(B, A, pointArithmitiki1, pointArithmitiki2, pointArithmitiki3, pIME, pPLATOS);
			cospt.Begin(mainPartCS);

			double x = Math.Abs(A.X - B.X);
			double y = Math.Abs(A.Y - B.Y);
			double z = Math.Abs(A.Z - B.Z);

			Vector vector1;
			Vector vector2;
			// Picks the two axes spanning the two larger extents (with Compare's tolerance):
			// smallest Z gives X,Y; smallest Y gives X,Z; anything else, ties included, gives Y,Z.
			if (Compare.LT(z, x) && Compare.LT(z, y))
			{
				vector1 = new TSGVEC(100, 0, 0);
				vector2 = new TSGVEC(0, 100, 0);
			}
			else if (Compare.LT(y, x) && Compare.LT(y, z))
			{
				vector1 = new TSGVEC(100, 0, 0);
				vector2 = new TSGVEC(0, 0, 100);
			}
			else
			{
				vector1 = new TSGVEC(0, 100, 0);
				vector2 = new TSGVEC(0, 0, 100);
			}

			GeometricPlane geoplane = new GeometricPlane(pointArithmitiki1, new TSGVEC(pointArithmitiki2 - pointArithmitiki1), new TSGVEC(pointArithmitiki3 - pointArithmitiki1));

			double angle1 = processParcelAngle(vector1, geoplane);
			TSGVEC inputVector1;
			TSGVEC vector3;
			// processParcelAngle gives 0 to 90 degrees between the vector and the plane. Example:
			// vector1 lying in the plane gives 0 and stays first; vector1 along the normal gives
			// 90 and the pair is swapped.
			if ((GeometryExtensions.IsWithinRange(0, 45, angle1, true, true) || GeometryExtensions.IsWithinRange(135, 180, angle1, true, true)))
			{
				inputVector1 = vector1;
				vector3 = vector2;
			}
			else
			{
				inputVector1 = vector2;
				vector3 = vector1;
			}

			cospt.Begin(B, inputVector1, vector3);
			// Each helper point lies 100 from B, with its sign taken from how B and A compare.
			Point zx1 = B + OferDirection(B.X, A.X, new TSGVEC(100, 0, 0));
			Point zy2 = B + OferDirection(B.Y, A.Y, new TSGVEC(0, 0, 100));
			if (RootCoordinateSystem == null)
			{
				cospt.Begin(new CoordinateSystem(B, new TSGVEC(zx1 - B), new TSGVEC(zy2 - B)));
			}
			else
			{
				cospt.Begin(new CoordinateSystem(B, new TSGVEC(pIME - pointArithmitiki1), new TSGVEC(pPLATOS - pointArithmitiki1)));
			}

			// The corners are reordered so that A.Y is at least B.Y, and X is swapped when A is
			// below B in Z or in X.
			if (Compare.LT(A.Y, B.Y))
			{
				double temp = B.Y;
				B.Y = A.Y;
				A.Y = temp;
			}

			if (Compare.LT(A.Z, B.Z) || Compare.LT(A.X, B.X))
			{
				double temp = B.X;
				B.X = A.X;
				A.X = temp;
			}

			Point temppoi = new Point(B);
			cospt.AddPoints(temppoi);
			cospt.End();

			// The axis points are rebuilt from the reordered corner so their signs follow the new
			// order.
			zx1 = new Point(temppoi + OferDirection(B.X, A.X, new TSGVEC(100, 0, 0)));
			zy2 = new Point(temppoi + OferDirection(B.Y, A.Y, new TSGVEC(0, 0, 100)));
			cospt.AddPoints(zx1, zy2);
			cospt.End();
			cospt.End();
			// On the first call only, the origin is moved to the min corner of the first direct
			// subassembly whose nested contents include the main part.
			if (RootCoordinateSystem == null)
			{
				cospt.Begin(new CoordinateSystem(new Point(temppoi), new TSGVEC(zx1 - temppoi), new TSGVEC(zy2 - temppoi)));

				ArrayList alSub = ass.GetSubAssemblies();
				foreach (Assembly ass1 in alSub)
				{
					ArrayList alItems = extractItemsFromAssembly(ass1);

					bool boliTweoT = false;
					foreach (ModelObject mo in alItems)
					{
						if (mo.Identifier.ID == mainPart.Identifier.ID)
						{
							boliTweoT = true;
							break;
						}
					}

					if (boliTweoT)
					{
						AssemblyBounds htg = new AssemblyBounds(ass1, model);
						temppoi.X = htg.MinPoint.X;
						temppoi.Y = htg.MinPoint.Y;
						temppoi.Z = htg.MinPoint.Z;
						break;
					}
				}
				cospt.End();
			}

			// The axes point from the min corner B to the last helper points.
			cosyParcelBox = new CoordinateSystem(new Point(temppoi), new TSGVEC(zx1 - B), new TSGVEC(zy2 - B));
		}

		return cosyParcelBox;
	}

	/// <summary>
	/// Collects secondaries and main parts of the assembly and all nested subassemblies depth
	/// first, each level adding secondaries before its main part.
	/// </summary>
	ArrayList extractItemsFromAssembly(Assembly ass)
	{
		ArrayList items = new ArrayList();
		extractItemsFromAssemblyRecursive(ass, items);
		return items;
	}

	void extractItemsFromAssemblyRecursive(Assembly ass, ArrayList items)
	{
		items.AddRange(ass.GetSecondaries());
		items.Add(ass.GetMainPart());
		ArrayList alSubAss = ass.GetSubAssemblies();
		foreach (Assembly ass1 in alSubAss)
		{
			extractItemsFromAssemblyRecursive(ass1, items);
		}
	}

	/// <summary>
	/// Returns g, negated when a exceeds b. Example: a = 500, b = 200 gives -g; a = 200, b = 500
	/// gives g.
	/// </summary>
	private Vector OferDirection(double a, double b, Vector g)
	{
		Vector vector = g;
		if (Compare.GT(a, b))
		{
			vector *= -1;
		}

		return vector;
	}

	/// <summary>
	/// GetAngleBetween works in radians, converted here to degrees. Taking |90 - angle to the
	/// normal| gives the angle between the direction and the plane itself, from 0 to 90.
	/// </summary>
	private double processParcelAngle(Vector direction, GeometricPlane geoplane)
	{
		return Math.Abs(90 - Math.Abs(GeometryExtensions.ToDegrees(geoplane.Normal.GetAngleBetween(direction))));
	}
}
