/*
 * Models one pile, and a matching cut body, under a primary part picked in a Tekla Structures
 * model. The part may be a beam, a contour plate or a polybeam column. Run first asks the security
 * helper for permission. CreatePile then fills unset dialog values from defaults; some of these
 * come from report properties that getProfilesDefaults reads off a temporary part. CreatePile next
 * dispatches on the part type to DefBeam, DefFoundationplate or DefPolyColumn. Each of those
 * re-expresses the picked point globally through a temporary beam, moves the work plane there, and
 * finds the part's top and bottom with a vertical line through the point. DefBeamAndCast then
 * inserts the pile. The fields pileMinPoint, pileMaxPoint, takenTopLevel and cDef, and the model's
 * current work plane, are shared across these calls; CreatePile saves the work plane and restores
 * it at the end.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;

namespace CS_Pile_foundation_Net_d001
{
/// <summary>
/// Main class of PilingPoint component.
/// </summary>
	/// <remarks>
	/// This component creates a pile under a column, foundation plate or beam.
	/// </remarks>
	[Plugin("CS_Pile_foundation_Net_d001"),
	PluginUserInterface("page(\"TeklaStructures\",\"\")\n{\n    joint(1, pileFoundation)\n    {\n        helpurl(\"CS_Plugins.chm::/D001%20Foundpile/d001_foundpile.htm\")\n        tab_page(\"pile_foundation\", \"Parameters\", 1)\n        {\n        attribute(\"layoutPoint\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 687, 323, 80)\n          {\n          value(\"j_No\", 1)\n          value(\"j_Yes\", 0)\n          }\n        parameter(\"\", \"layoutPointSet\", string, text, 687, 353, 150)\n        attribute(\"levelCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 205, 476, 100)\n          {\n          value(\"j_Model\", 1)\n          value(\"j_UDA\", 0)\n          }\n        parameter(\"\", \"dowelHeight\", integer, number, 414, 173, 80)\n        parameter(\"\", \"overlength\", integer, number, 380, 106, 80)\n        attribute(\"inColumnHeight\", \"\", integer, \"%d\", none, none, \"0.0\", \"0.0\", 414, 229, 80) {value(\"20\", 1)}\n        parameter(\"\", \"height\", integer, number, 32, 253, 80)\n        attribute(\"\", \"j_excenticity\", label, \"%s\", none, none, \"0\", \"0\", 355, 263)\n        attribute(\"\", \"j_columnRounding\", label, \"%s\", none, none, \"0\", \"0\", 355, 293)\n        attribute(\"\", \"j_offset\", label3, \"%s\", none, none, \"0\", \"0\", 785, 293)\n        attribute(\"\", \"j_layoutPoint\", label2, \"%s\", none, none, \"0\", \"0\", 355, 323)\n        attribute(\"\", \"j_layoutPointAttributeFile\", label2, \"%s\", none, none, \"0\", \"0\", 355, 353)\n        attribute(\"\", \"j_cutOut\", label, \"%s\", none, none, \"0\", \"0\", 355, 383)\n        attribute(\"\", \"j_fsmax\", label, \"%s\", none, none, \"0\", \"0\", 355, 413)\n        attribute(\"\", \"j_fdmax\", label, \"%s\", none, none, \"0\", \"0\", 355, 443)\n        parameter(\"\", \"xoffset\", integer, number, 687, 263, 80)\n        parameter(\"\", \"columnRound\", integer, number, 687, 293, 80)\n        parameter(\"\", \"roundOffset\", integer, number, 875, 293, 80)\n        parameter(\"\", \"fsMax\", integer, number, 687, 413, 80)\n        parameter(\"\", \"fdMax\", integer, number, 687, 443, 80)\n        attribute(\"\", \"j_levelTaken\", label3, \"%s\", none, none, \"0\", \"0\", 27, 476)\n        attribute(\"cutOutCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 687, 383, 80)\n        {\n            value(\"j_Yes\", 1)\n            value(\"j_No\", 0)\n        }\n        picture(\"cs_net_d001_column\", 201, 348, 116, 58)\n        parameter(\"\", \"yoffset\", integer, number, 805, 263, 80)\n        attribute(\"\", \"j_X\", label, \"%s\", none, none, \"0\", \"0\", 717, 240)\n        attribute(\"\", \"j_Y\", label, \"%s\", none, none, \"0\", \"0\", 842, 240)\n        profile (\"j_pile\", pile.profile, pile.pos, pile.material, pile.pos2,1) \n        parameter (\"\", \"pileName\", string, text, 680, 26, 230)\n        attribute(\"pileCUType\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 687, 473, 200)\n        {\n            value(\"j_cast_in_place\", 1)\n            value(\"j_precast\", 0)\n        }\n        attribute(\"\", \"j_pileCastUnitType\", label, \"%s\", none, none, \"0\", \"0\", 355, 473)\n        parameter(\"\", \"comment1\", string, text, 687, 503, 200)\n        attribute(\"\", \"j_comment\", label, \"%s\", none, none, \"0\", \"0\", 355, 503)\n        parameter(\"\", \"comment2\", string, text, 687, 533, 200)\n        attribute(\"\", \"j_comment2\", label2, \"%s\", none, none, \"0\", \"0\", 355, 533)\n        parameter(\"\", \"udaProperty\", string, text, 687, 563, 100)\n        parameter(\"\", \"udaText\", string, text, 830, 563, 130)\n        attribute(\"\", \"j_UDA\", label, \"%s\", none, none, \"0\", \"0\", 355, 563)\n        }\n        tab_page(\"\",\"j_about\",11)\n         {\n              attribute (_, \"07.03.2014\", label, , , none, , , 258, 20)     \n              attribute (_, j_date,     label, , , none, , , 208, 20)     \n              attribute (_, TS 20.0, label, , , none, , , 138, 20)        \n              attribute (_, j_version,  label, , , none, , ,  63, 20)     \n            attribute (_, j_protected, label2, , , none, , , 400, 20)    \n              \n              picture(\"cs_net_rentalin_logo_INP\", 150, 150, 63, 50)  \n         }\n    }\n}\n"), 
	SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_ZERO), 
	AutoDirectionType(Tekla.Structures.AutoDirectionTypeEnum.AUTODIR_DIAGONAL), 
	PositionType(Tekla.Structures.PositionTypeEnum.BOX_PLANE)] 
	public class CsNetD001PileFoundation : ConnectionBase
		{
			// Defaults
			private static readonly string pileProfile = "D400";
			// Written to the pile's Class as text, so the default 2 becomes the class "2".
			private static readonly int pileGroup = 2;
			private static readonly double xoffset = 0;
			private static readonly double yoffset = 0;
			// Height the pile reaches into the part above its bottom face; DefBeamAndCast adds it
			// to the bottom intersection Z to place the pile head and the cut plane.
			private static readonly double inColumnHeight = 20;
			// Dowel length added above the pile head for the pile's start point; a larger
			// overlength replaces it (see the Def* methods).
			private static readonly double dowelHeight = 200;
			// Pile length below the part. DefBeamAndCast subtracts it, with takenTopLevel, to get
			// the pile end Z.
			private static readonly double height = 2700;
			private static readonly double columnRound = 0;
			private static readonly double roundOffset = 0;
			// Second material default; it is applied after the one taken from the concrete quality
			// report property, so it only matters if that one left the value unset.
			private static readonly string pileMaterial = "C30/37";
			private static readonly string comment1 = "";
			private static readonly string comment2 = "";
			// User defined

			private readonly Tekla.Structures.Model.Model model;
			// Dialog values. CreatePile defaults them in place, and every Def* method and
			// DefBeamAndCast reads them.
			private readonly StructuresData userInput;
			// Global Z of the picked point. transformPartHeight stores it while the work plane is
			// moved, and it is passed to DefBeamAndCast as tlCount.
			private double takenTopLevel = 0;
			// Bounding box corners of the primary part's solid. They are taken in the first local
			// plane and transformed again in transformContourPoints. DefBeamAndCast reads
			// pileMinPoint to extend the cut body to the part's lowest point.
			private Point pileMinPoint = null;
			private Point pileMaxPoint = null;
			// Defaults read from report properties of a temporary part in getProfilesDefaults,
			// before CreatePile uses them for numbering, material and level.
			private ConcreteDefaultsCS cDef;
		/// <summary>
		/// Constructor for creating PilingPoint component.
		/// </summary>
		public CsNetD001PileFoundation(StructuresData data)
		{// do not remove or alter the constructor
			// Connection to the open model; every insert, select and work-plane change below goes
			// through it.
			model = new Tekla.Structures.Model.Model();
			userInput = data;
			// Starts empty. getProfilesDefaults must fill it before CreatePile reads
			// castUnitToPrim, castUnitLoosePart and concreteQuality.
			cDef = new ConcreteDefaultsCS();
		}

		// Holds the dialog definition as a constant string; the Plugin attribute on the class
		// carries the same text.
		public class UserInterfaceDefinitions
		{
			public const string pileFoundationInputString = "page(\"TeklaStructures\",\"\")\n{\n    joint(1, pileFoundation)\n    {\n        helpurl(\"CS_Plugins.chm::/D001%20Foundpile/d001_foundpile.htm\")\n        tab_page(\"pile_foundation\", \"Parameters\", 1)\n        {\n        attribute(\"layoutPoint\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 687, 323, 80)\n          {\n          value(\"j_No\", 1)\n          value(\"j_Yes\", 0)\n          }\n        parameter(\"\", \"layoutPointSet\", string, text, 687, 353, 150)\n        attribute(\"levelCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 205, 476, 100)\n          {\n          value(\"j_Model\", 1)\n          value(\"j_UDA\", 0)\n          }\n        parameter(\"\", \"dowelHeight\", integer, number, 414, 173, 80)\n        parameter(\"\", \"overlength\", integer, number, 380, 106, 80)\n        attribute(\"inColumnHeight\", \"\", integer, \"%d\", none, none, \"0.0\", \"0.0\", 414, 229, 80) {value(\"20\", 1)}\n        parameter(\"\", \"height\", integer, number, 32, 253, 80)\n        attribute(\"\", \"j_excenticity\", label, \"%s\", none, none, \"0\", \"0\", 355, 263)\n        attribute(\"\", \"j_columnRounding\", label, \"%s\", none, none, \"0\", \"0\", 355, 293)\n        attribute(\"\", \"j_offset\", label3, \"%s\", none, none, \"0\", \"0\", 785, 293)\n        attribute(\"\", \"j_layoutPoint\", label2, \"%s\", none, none, \"0\", \"0\", 355, 323)\n        attribute(\"\", \"j_layoutPointAttributeFile\", label2, \"%s\", none, none, \"0\", \"0\", 355, 353)\n        attribute(\"\", \"j_cutOut\", label, \"%s\", none, none, \"0\", \"0\", 355, 383)\n        attribute(\"\", \"j_fsmax\", label, \"%s\", none, none, \"0\", \"0\", 355, 413)\n        attribute(\"\", \"j_fdmax\", label, \"%s\", none, none, \"0\", \"0\", 355, 443)\n        parameter(\"\", \"xoffset\", integer, number, 687, 263, 80)\n        parameter(\"\", \"columnRound\", integer, number, 687, 293, 80)\n        parameter(\"\", \"roundOffset\", integer, number, 875, 293, 80)\n        parameter(\"\", \"fsMax\", integer, number, 687, 413, 80)\n        parameter(\"\", \"fdMax\", integer, number, 687, 443, 80)\n        attribute(\"\", \"j_levelTaken\", label3, \"%s\", none, none, \"0\", \"0\", 27, 476)\n        attribute(\"cutOutCB\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 687, 383, 80)\n        {\n            value(\"j_Yes\", 1)\n            value(\"j_No\", 0)\n        }\n        picture(\"cs_net_d001_column\", 201, 348, 116, 58)\n        parameter(\"\", \"yoffset\", integer, number, 805, 263, 80)\n        attribute(\"\", \"j_X\", label, \"%s\", none, none, \"0\", \"0\", 717, 240)\n        attribute(\"\", \"j_Y\", label, \"%s\", none, none, \"0\", \"0\", 842, 240)\n        profile (\"j_pile\", pile.profile, pile.pos, pile.material, pile.pos2,1) \n        parameter (\"\", \"pileName\", string, text, 680, 26, 230)\n        attribute(\"pileCUType\", \"\", option, \"%s\", none, none, \"0.0\", \"0.0\", 687, 473, 200)\n        {\n            value(\"j_cast_in_place\", 1)\n            value(\"j_precast\", 0)\n        }\n        attribute(\"\", \"j_pileCastUnitType\", label, \"%s\", none, none, \"0\", \"0\", 355, 473)\n        parameter(\"\", \"comment1\", string, text, 687, 503, 200)\n        attribute(\"\", \"j_comment\", label, \"%s\", none, none, \"0\", \"0\", 355, 503)\n        parameter(\"\", \"comment2\", string, text, 687, 533, 200)\n        attribute(\"\", \"j_comment2\", label2, \"%s\", none, none, \"0\", \"0\", 355, 533)\n        parameter(\"\", \"udaProperty\", string, text, 687, 563, 100)\n        parameter(\"\", \"udaText\", string, text, 830, 563, 130)\n        attribute(\"\", \"j_UDA\", label, \"%s\", none, none, \"0\", \"0\", 355, 563)\n        }\n        tab_page(\"\",\"j_about\",11)\n         {\n              attribute (_, \"07.03.2014\", label, , , none, , , 258, 20)     \n              attribute (_, j_date,     label, , , none, , , 208, 20)     \n              attribute (_, TS 20.0, label, , , none, , , 138, 20)        \n              attribute (_, j_version,  label, , , none, , ,  63, 20)     \n            attribute (_, j_protected, label2, , , none, , , 400, 20)    \n              \n              picture(\"cs_net_rentalin_logo_INP\", 150, 150, 63, 50)  \n         }\n    }\n}\n";
		}

		/// <summary>
		/// Runs after input from Dialog. Creates or modifies component based on the input.
		/// </summary>
		/// <returns>true if component modeling was succesfull, false if was not.</returns>
		public override bool Run()
		{// assing input data, create\modifie component here
			try
			{
				// The program name and version strings are set on the singleton before
				// ObtainPermission, which uses them; they are opaque values and must stay exactly
				// as given.
				Security s = Security.GetInstance();
				s.SecretProgramNameString = "UyBoS1P7yvNeBFrvZXJ6GCMzHV1bhZIsd94azAgmaNW4ZnHiuJ15GX0gbmA1lVciFYd=";
				s.SecretVersionNumberString = "Vz6njoKvOIFjDWssfEU8EE0thQ1xXY5sLyn=";

				// A refused permission is the only path that returns false; no modelling is done
				// then.
				if (!s.ObtainPermission())
				{
					return false;
				}

				// All geometry work happens here; any exception thrown inside it is caught below.
				CreatePile();
			}
			catch (Exception Exc)
			{
				// The exception text is shown to the user and Run still returns true, so a failed
				// modelling step does not report failure to the caller.
				MessageBox.Show(Exc.ToString());
			}
			return true;
		}

		/// <summary>
		/// The modelling that the licence check in Run guards: the pile under the primary part at the
		/// first position.
		/// </summary>
		internal void CreatePile()
		{
			{
				// Save currently used TransformationPlane
				TransformationPlane currentTransformation = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

				// Must come before the defaults below, because the first three of them read cDef
				// fields that this call fills from report properties.
				getProfilesDefaults();

				// Test and set the value, if the input object doesn't have the value
				Input.Def(ref userInput.pileStartAsmb, cDef.castUnitToPrim);
				Input.Def(ref userInput.pileStartPart, cDef.castUnitLoosePart);
				Input.Def(ref userInput.pileMaterial, cDef.concreteQuality);
				Input.Def(ref userInput.pilePrefAsmb, "");
				Input.Def(ref userInput.pilePrefPart, "");
				Input.Def(ref userInput.pileProfile, pileProfile);
				Input.Def(ref userInput.pileGroup, pileGroup);
				Input.Def(ref userInput.xoffset, xoffset);
				Input.Def(ref userInput.yoffset, yoffset);
				Input.Def(ref userInput.inColumnHeight, inColumnHeight);
				Input.Def(ref userInput.dowelHeight, dowelHeight);
				Input.Def(ref userInput.height, height);
				Input.Def(ref userInput.columnRound, columnRound);
				Input.Def(ref userInput.roundOffset, roundOffset);
				// pileMaterial was already defaulted from cDef.concreteQuality above; this call
				// supplies the fixed material only when that one still left the field without a
				// value.
				Input.Def(ref userInput.pileMaterial, pileMaterial);
				Input.Def(ref userInput.comment1, comment1);
				Input.Def(ref userInput.comment2, comment2);
				Input.Def(ref userInput.udaProperty, "");
				Input.Def(ref userInput.udaText, "");
				// Constants.DEF marks overlength as not given; each Def* method tests for it and
				// then uses dowelHeight instead.
				Input.Def(ref userInput.overlength, Constants.DEF);

				// Primary and Positions come from ConnectionBase. Positions[0] is the picked point
				// in the work plane current at this moment, which is why each Def* method converts
				// it to global coordinates first.
				Part primaryPart = model.SelectModelObject(Primary) as Part;
				Point pilingPoint = Positions[0];
				Point rotationPlanePoint = new Point();

				// ToString returns the runtime type name, so this string compare selects the
				// handler. Any other part type only shows a message, and the saved work plane is
				// still restored below.
				if (primaryPart.ToString() == "Tekla.Structures.Model.Beam")  // Beam
				{
					DefBeam(primaryPart, pilingPoint, ref rotationPlanePoint);
				}
				else if (primaryPart.ToString() == "Tekla.Structures.Model.ContourPlate")  // Foundationplate
				{
					DefFoundationplate(primaryPart, pilingPoint, ref rotationPlanePoint);
				}
				else if (primaryPart.ToString() == "Tekla.Structures.Model.PolyBeam")  // Column
				{
					DefPolyColumn(primaryPart, pilingPoint, ref rotationPlanePoint);
				}
				else
				{
					MessageBox.Show("Invalid primary object");
				}

				// Set saved TransformationPlane
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformation);
			}
		}

		// Pile under a polybeam column. The work plane is moved to the picked point, and the
		// contour segment nearest that point is found. The column's top and bottom are taken on
		// the vertical through the point. A plane aligned with the nearest segment is then opened
		// around the pile insertion and closed after the optional cut.
		private void DefPolyColumn(Part primaryPart, Point pilingPoint, ref Point rotationPlane)
		{
			double convInColumnHeight = userInput.inColumnHeight;

			double convDowelHeight;

			// Overlength replaces the dowel height only when it is set and not shorter. For
			// example, with dowelHeight 200, an overlength of 150 gives 200 and an overlength of
			// 300 gives 300.
			if (userInput.overlength == Constants.DEF ||
				userInput.overlength < userInput.dowelHeight) { convDowelHeight = userInput.dowelHeight; }
			else { convDowelHeight = userInput.overlength; }

			double convHeight = userInput.height;

			// levelCB 1 lengthens the pile by the level read from the CONCRETE_FACTORY_TAKE report
			// property.
			if (userInput.levelCB == 1) { convHeight += cDef.takenLevel; }

			double convXoffset = userInput.xoffset;
			double convYoffset = userInput.yoffset;
			double convColumnRound = userInput.columnRound;

			PolyBeam primaryColumn = primaryPart as PolyBeam;

			// Contourpoints transformation, function checks if the particular part already has Contourpoint def. and base offset
			transformPart(ref pilingPoint, ref primaryColumn);

			// Get contour points, move 'i' from zero and find distance to pile (lowest and thats contourpoint we should intersect)
			ArrayList cpoints = primaryColumn.Contour.ContourPoints;
			// Both values are overwritten at the first segment. If the contour has fewer than two
			// points the loop never runs and i stays 0.
			double dist = 5000; int i = 0; // out of [small] index

			// Walks the contour as consecutive point pairs, keeping in i the index of the segment
			// start nearest the picked point (now the local origin).
			for (int cp = 0; cp < cpoints.Count - 1; cp++)
			{
				ContourPoint cpf = cpoints[cp] as ContourPoint;
				ContourPoint cps = cpoints[cp + 1] as ContourPoint;

				Point p1 = new Point(cpf.X, cpf.Y, cpf.Z); Point p2 = new Point(cps.X, cps.Y, cps.Z);

				LineSegment line = new LineSegment(p1, p2);

				if (cp == 0)
				{
					// The first segment seeds the search, whatever its distance.
					dist = Distance.PointToLineSegment(pilingPoint, line);
					i = cp;
				}
				else if (dist.GT(Distance.PointToLineSegment(pilingPoint, line)))
				{
					dist = Distance.PointToLineSegment(pilingPoint, line);
					i = cp;
				}
				else if (dist.EQ(Distance.PointToLineSegment(pilingPoint, line)))
				{
					ContourPoint b1 = cpoints[cp - 1] as ContourPoint;
					ContourPoint b2 = cpoints[cp] as ContourPoint;
					ContourPoint b3 = cpoints[cp] as ContourPoint;
					ContourPoint b4 = cpoints[cp + 1] as ContourPoint;

					Point a = new Point(b1.X, b1.Y, b1.Z);
					// a1 starts at the shared corner point; below it is pulled one unit back
					// toward a.
					Point a1 = new Point(b2.X, b2.Y, b4.Z); // a1 as a new point for shortened line in opposite direction to line a-b
					Point b = new Point(b3.X, b3.Y, b3.Z);
					Point b1e = new Point(b4.X, b4.Y, b4.Z); // b1 as a new point for shortened line in opposite direction to line b-c

					Vector vec = new Vector(a1 - a);
					// The vector gets length |a1 - a| - 1, so a + vec stops one unit short of the
					// corner. For a 1000 long segment, the new a1 lies 999 from a.
					vec.Normalize(Distance.PointToPoint(a, a1) - 1); // e = 1 is const reduced line length -> same for next vector
					a1.X = a.X + vec.X;
					a1.Y = a.Y + vec.Y;
					a1.Z = a.Z + vec.Z;

					Vector vec1 = new Vector(b - b1e);
					// Same shortening for the next segment: b is moved one unit from the corner
					// toward b1e.
					vec1.Normalize(Distance.PointToPoint(b, b1e) - 1);
					b.X = b1e.X + vec1.X;
					b.Y = b1e.Y + vec1.Y;
					b.Z = b1e.Z + vec1.Z;

					LineSegment ls1 = new LineSegment(a, a1);
					LineSegment ls2 = new LineSegment(b, b1e);

					double distLine1 = Distance.PointToLineSegment(pilingPoint, ls1);
					double distLine2 = Distance.PointToLineSegment(pilingPoint, ls2);

					// The nearer shortened segment wins. When the two are still equal, the earlier
					// segment (cp - 1) is kept.
					if (distLine1.GT(distLine2))
					{
						dist = distLine2;
						i = cp;
					}
					else
					{
						dist = distLine1;
						i = cp - 1;
					}

				}
			}

			// Endpoints of the chosen segment; they fix the direction of the plane opened before
			// the pile is inserted.
			ContourPoint cpf3 = cpoints[i] as ContourPoint;
			ContourPoint cps4 = cpoints[i + 1] as ContourPoint;

			Point cpp1 = new Point(cpf3.X, cpf3.Y, cpf3.Z);
			Point cpp2 = new Point(cps4.X, cps4.Y, cps4.Z);

			Solid beamandersolid = primaryColumn.GetSolid();

			// Get column bottom and top points from its solid
			pileMinPoint = beamandersolid.MinimumPoint;
			pileMaxPoint = beamandersolid.MaximumPoint;

			ArrayList ints = new ArrayList();
			// Vertical line through the local origin, 100 beyond the solid's box at each end, so
			// it crosses the whole part under the picked point. At least one intersection is
			// needed for the lookups below.
			ints = beamandersolid.Intersect(new Tekla.Structures.Geometry3d.Point(0, 0, pileMaxPoint.Z + 100), new Tekla.Structures.Geometry3d.Point(0, 0, pileMinPoint.Z - 100));

			// Define highest and lowest point - average between of these points = height, to count total column height
			Point pmax = ints[0] as Point;
			int size = ints.Count;
			Point pmin = ints[size - 1] as Point;

			// The order of the returned points is not relied on; after this swap pmax is the upper
			// and pmin the lower intersection.
			if (pmin.Z > pmax.Z) { pmax = ints[size - 1] as Point; pmin = ints[0] as Point; }

			// The rotation point starts at the picked point and may be raised to the part's top
			// below.
			rotationPlane = pilingPoint;

			// When the picked Z differs from the top intersection, the rotation point Z is moved
			// to that top.
			bool offs = offsetTest(ref pilingPoint, ref pileMaxPoint, pmax);
			if (offs) { pileOffsetByCoord(ref rotationPlane, ref pileMaxPoint, ref pileMinPoint, "top", pmax); }

			// Moves the work plane to the rotation point, so that point becomes (0,0,0). pmin,
			// pmax and the bounding box corners are re-expressed in the new plane.
			transformContourPoints(ref rotationPlane, ref primaryColumn, ref pilingPoint, ref pmin, ref pmax);

			//create reference plane
			SetPlane setPlane = new SetPlane(model);

			Beam pileBeam = new Beam();

			// Placeholder only; DefBeamAndCast replaces the profile with the dialog's pile
			// profile.
			pileBeam.Profile.ProfileString = "BOX50X50X20";

			double offs2 = 0;

			// A point below local zero adds its distance to the top into yLength. Otherwise its
			// height is added to the pile length and the point is put at zero. For example, Z 150
			// turns a height of 2700 into 2850.
			if (pilingPoint.Z.LT(0)) { offs2 = Math.Abs(pilingPoint.Z - pmax.Z); }
			else { convHeight += Math.Abs(pilingPoint.Z); pilingPoint.Z = 0; }

			double yLength;

			// Depth of the part along the vertical line; together with offs2 it is used only by
			// the rounding in offsetRounding.
			double abc = Math.Abs(pmax.Z - pmin.Z);

			yLength = abc + offs2;

			Beam pileBeam2 = new Beam();

			// Horizontal direction of the nearest contour segment. vec5 is its horizontal normal:
			// for vec3 (1,0,0), the cross product with (0,0,-1000) gives (0,1000,0).
			Vector vec3 = new Vector(cpp2 - cpp1);
			vec3.Z = 0;
			Vector vec4 = new Vector(0, 0, -1000);
			Vector vec5 = vec3.Cross(vec4);
			// Vertical plane through the chosen segment. Projecting the local origin onto it gives
			// p3, the foot of the picked point on that column face.
			GeometricPlane gp111 = new GeometricPlane(cpp1, new Vector(cpp1 - cpp2), new Vector(0, 0, 1000));
			Point p3 = Projection.PointToPlane(new Point(0, 0, 0), gp111);

			// Opens a plane at p3 with the segment direction and its horizontal normal; it stays
			// open through the pile insertion and is closed after the cut.
			setPlane.Begin(p3, vec3, vec5);

			// Define profile and places (x, y, positions) and insert
			DefBeamAndCast(ref pileBeam, ref pileBeam2, ref rotationPlane, pmin, pilingPoint, convHeight, convInColumnHeight,
				convXoffset, convYoffset, convDowelHeight, convColumnRound, yLength, takenTopLevel);

			// User property test
			double k = 0;
			// RAWBP stores the pile's top elevation in global coordinates, rounded to two
			// decimals. ToString uses the current culture for the decimal sign.
			GetTopElevation(pileBeam, ref k);
			k = Math.Round(k, 2);
			pileBeam.SetUserProperty("RAWBP", k.ToString());

			// cutOutCB 0 cuts the primary part with the cast body, which runs from the pile head
			// down past the part's bottom.
			if (userInput.cutOutCB == 0) { pelnovel.Model.PartCut(primaryColumn, pileBeam2); }
			// Closes the plane opened with Begin above; this must stay after the cut.
			setPlane.End();
		}

		// Same steps as DefPolyColumn for a contour plate, without the nearest-edge search and
		// without opening an extra plane around the insertion.
		private void DefFoundationplate(Part primaryPart, Point pilingPoint, ref Point rotationPlane)
		{
			double convInColumnHeight = userInput.inColumnHeight;

			double convDowelHeight;

			if (userInput.overlength == Constants.DEF ||
				userInput.overlength < userInput.dowelHeight) { convDowelHeight = userInput.dowelHeight; }
			else { convDowelHeight = userInput.overlength; }

			double convHeight = userInput.height;

			if (userInput.levelCB == 1) { convHeight += cDef.takenLevel; }

			double convXoffset = userInput.xoffset;
			double convYoffset = userInput.yoffset;
			double convColumnRound = userInput.columnRound;

			ContourPlate primaryPlate = primaryPart as ContourPlate;

			// Contourpoints transformation, function checks if the particular part already has Contourpoint def. and base offset
			transformContourPlate(ref pilingPoint, ref primaryPlate);

			Solid beamandersolid = primaryPlate.GetSolid();
			pileMinPoint = beamandersolid.MinimumPoint;
			pileMaxPoint = beamandersolid.MaximumPoint;

			ArrayList ints = new ArrayList();
			ints = beamandersolid.Intersect(new Tekla.Structures.Geometry3d.Point(0, 0, pileMaxPoint.Z + 100), new Tekla.Structures.Geometry3d.Point(0, 0, pileMinPoint.Z - 100));

			// Define highest and lowest point - average between of these points = height, to count total column height
			Point pmax = ints[0] as Point;
			int size = ints.Count;
			Point pmin = ints[size - 1] as Point;

			// Orders the two ends so pmax is the upper intersection, whatever order Intersect
			// returned.
			if (pmin.Z > pmax.Z) { pmax = ints[size - 1] as Point; pmin = ints[0] as Point; }

			rotationPlane = pilingPoint;
			bool offs = offsetTest(ref pilingPoint, ref pileMaxPoint, pmax);

			if (offs) { pileOffsetByCoord(ref rotationPlane, ref pileMaxPoint, ref pileMinPoint, "top", pmax); }

			transformContourPoints(ref rotationPlane, ref primaryPlate, ref pilingPoint, ref pmin, ref pmax);

			Beam pileBeam = new Beam();
			double offs2 = 0;
			// Same rule as in DefPolyColumn: points below zero lengthen yLength, and points above
			// zero lengthen the pile and are put at zero.
			if (pilingPoint.Z.LT(0)) { offs2 = Math.Abs(pilingPoint.Z - pmax.Z); }
			else { convHeight += Math.Abs(pilingPoint.Z); pilingPoint.Z = 0; }
			double abc = Math.Abs(pmax.Z - pmin.Z);
			double yLength = abc + offs2;

			Beam pileBeam2 = new Beam();

			// Define profile and places (x, y, positions) and insert
			DefBeamAndCast(ref pileBeam, ref pileBeam2, ref rotationPlane, pmin, pilingPoint, convHeight, convInColumnHeight,
				convXoffset, convYoffset, convDowelHeight, convColumnRound, yLength, takenTopLevel);

			double k = 0;
			GetTopElevation(pileBeam, ref k);
			k = Math.Round(k, 2);
			pileBeam.SetUserProperty("RAWBP", k.ToString());

			// Only cutOutCB 0 cuts the plate with the cast body.
			if (userInput.cutOutCB == 0) { pelnovel.Model.PartCut(primaryPlate, pileBeam2); }
		}

		// Pile under a beam. The work plane is aligned with the beam's horizontal direction. For a
		// non-vertical beam, the pile is also centred across the beam's narrower horizontal
		// extent.
		private void DefBeam(Part primaryPart, Point pilingPoint, ref Point rotationPlane)
		{
			Beam primaryBeam = primaryPart as Beam;

			// Transformations
			bool ifNotMove = offsetTestForBeam(ref pilingPoint, ref primaryBeam);

			// The solid is read after the plane change, so the bounding box is in beam-aligned
			// axes and its X and Y extents follow the beam's length and width.
			Solid beamandersolid = primaryBeam.GetSolid();
			pileMinPoint = beamandersolid.MinimumPoint;
			pileMaxPoint = beamandersolid.MaximumPoint;

			double convInColumnHeight = userInput.inColumnHeight;

			double convDowelHeight;

			if (userInput.overlength == Constants.DEF ||
				userInput.overlength < userInput.dowelHeight) { convDowelHeight = userInput.dowelHeight; }
			else { convDowelHeight = userInput.overlength; }

			double convHeight = userInput.height;

			if (userInput.levelCB == 1) { convHeight += cDef.takenLevel; }

			double convXoffset = userInput.xoffset;
			double convYoffset = userInput.yoffset;
			double convColumnRound = userInput.columnRound;

			ArrayList ints = new ArrayList();
			ints = beamandersolid.Intersect(new Tekla.Structures.Geometry3d.Point(0, 0, pileMaxPoint.Z + 100), new Tekla.Structures.Geometry3d.Point(0, 0, pileMinPoint.Z - 100));

			// Define highest and lowest point - average between of these points = height, to count total column height
			Point pmax = ints[0] as Point;
			int size = ints.Count;
			Point pmin = ints[size - 1] as Point;

			if (pmin.Z > pmax.Z) { pmax = ints[size - 1] as Point; pmin = ints[0] as Point; }

			rotationPlane = pilingPoint;

			bool offs = offsetTest(ref pilingPoint, ref pileMaxPoint, pmax);
			if (offs) { pileOffsetByCoord(ref rotationPlane, ref pileMaxPoint, ref pileMinPoint, "top", pmax); }

			// For a beam running along local X with box extents 6000 by 300, this returns "y", so
			// the pile is centred in the 300 width and keeps the picked position along the length.
			string smallerCoord = findSmallerCoord(ref pileMinPoint, ref pileMaxPoint);
			// Equal extents give "z", which pileOffsetByCoord ignores, so the point is not moved
			// then.
			if (!ifNotMove) { pileOffsetByCoord(ref rotationPlane, ref pileMaxPoint, ref pileMinPoint, smallerCoord, pmax); }

			transformContourPoints(ref rotationPlane, ref primaryBeam, ref pilingPoint, ref pmin, ref pmax);

			Beam pileBeam = new Beam();
			double offs2 = 0;
			if (pilingPoint.Z.LT(0)) { offs2 = Math.Abs(pilingPoint.Z - pmax.Z); }
			else { convHeight += Math.Abs(pilingPoint.Z); pilingPoint.Z = 0; }
			double abc = Math.Abs(pmax.Z - pmin.Z);
			double yLength = abc + offs2;

			Beam pileBeam2 = new Beam();

			// Define profile and places (x, y, positions) and insert
			DefBeamAndCast(ref pileBeam, ref pileBeam2, ref rotationPlane, pmin, pilingPoint, convHeight, convInColumnHeight,
				convXoffset, convYoffset, convDowelHeight, convColumnRound, yLength, takenTopLevel);

			double k = 0;
			GetTopElevation(pileBeam, ref k);
			k = Math.Round(k, 2);
			pileBeam.SetUserProperty("RAWBP", k.ToString());

			if (userInput.cutOutCB == 0) { pelnovel.Model.PartCut(primaryBeam, pileBeam2); }
		}

		// Method redefines insert coordinates for pile[s] cased in plate[s], by side plane[s]s position
		private void DefBeamAndCast(ref Beam pile, ref Beam cast, ref Point rotationPlane, Point pilingpointDown, Point pilingpoint, double height, double inColHeight,
			double offs1, double offs2, double dowelheight, double colRounding, double yLength, double tlCount)
		{
			// Stays 0 unless column rounding is set; otherwise it is the amount that brings the
			// pile top to a multiple of the rounding step.
			double testOffset = 0;

			// Column rounding (for example base/ height is a multiple of 50, round to 50)
			if (colRounding != 0)
			{
				offsetRounding(ref testOffset, height, yLength, tlCount, inColHeight, dowelheight, colRounding);
			}

			// Beam1 (pile)
			pile.StartPoint.X = rotationPlane.X + offs1;
			pile.StartPoint.Y = rotationPlane.Y + offs2;
			// Top end: bottom of the part plus embed height plus dowel height plus rounding. For a
			// bottom at -500 with 20 and 200, it lies at -280.
			pile.StartPoint.Z = pilingpointDown.Z + inColHeight + dowelheight + testOffset;

			pile.EndPoint.X = rotationPlane.X + offs1;
			pile.EndPoint.Y = rotationPlane.Y + offs2;
			// Bottom end: below the clamped piling point by the pile length and the recorded
			// global level. For Z 0, height 2700 and level 1000, it lies at -3700.
			pile.EndPoint.Z = Math.Abs(pilingpoint.Z) - height - tlCount;

			pile.Name = userInput.pileName;
			pile.Profile.ProfileString = userInput.pileProfile;
			pile.Class = userInput.pileGroup.ToString();
			pile.Material.MaterialString = userInput.pileMaterial;
			pile.AssemblyNumber.Prefix = userInput.pilePrefAsmb;
			pile.AssemblyNumber.StartNumber = userInput.pileStartAsmb;
			pile.PartNumber.Prefix = userInput.pilePrefPart;
			pile.PartNumber.StartNumber = userInput.pileStartPart;
			pile.Position.Depth = Position.DepthEnum.MIDDLE;

			// pileCUType 0 gives a cast-in-place pile; any other value gives precast.
			if (userInput.pileCUType == 0) { pile.CastUnitType = Part.CastUnitTypeEnum.CAST_IN_PLACE; }
			else { pile.CastUnitType = Part.CastUnitTypeEnum.PRECAST; }

			// Beam2 + modify, for inception in beam1
			cast = pelnovel.Model.CopyBeam(pile);
			cast.StartPoint.Z = pilingpointDown.Z + inColHeight;

			// The cut body ends at the lower of two points: 0.26 below the bottom intersection, or
			// the lowest point of the part's box.
			if (pilingpointDown.Z - 0.26 < pileMinPoint.Z) { cast.EndPoint.Z = pilingpointDown.Z - 0.26; }
			else { cast.EndPoint.Z = pileMinPoint.Z; }

			if (userInput.layoutPoint == 1) { CreateLayoutPoint(rotationPlane, pilingpointDown, inColHeight, offs1, offs2); }

			// The pile is inserted before the cut plane, since the cut plane uses it as its father
			// part.
			pile.Insert();

			// Cut plane for the pile head
			CutPlane headCut = new CutPlane();
			headCut.Plane = new Plane();
			headCut.Plane.Origin = new Point(rotationPlane.X + offs1, rotationPlane.Y + offs2, pilingpointDown.Z + inColHeight);
			headCut.Plane.AxisX = new Vector(1000, 0, 0);
			headCut.Plane.AxisY = new Vector(0, 1000, 0);
			headCut.Father = pile;
			headCut.Insert();

			// Additional info, cipher for pile edit
			pile.SetUserProperty("CN_REAL_OBRAZ", userInput.comment1);
			pile.SetUserProperty("CN_OBRAZ_FAM", userInput.comment2);
			// Dowel and embed heights are stored on the pile as the dialog gave them, not the
			// overlength that may have replaced the dowel.
			pile.SetUserProperty("CN_DOWEL_H", userInput.dowelHeight);
			pile.SetUserProperty("CN_INCOL_H", userInput.inColumnHeight);

			// Fs and Fd values, and the free property, are written only when they differ from the
			// not-set markers.
			if (userInput.fsMax != Constants.DEF) { pile.SetUserProperty("CN_F_S_MAX", userInput.fsMax); }
			if (userInput.fdMax != Constants.DEF) { pile.SetUserProperty("CN_F_D_MAX", userInput.fdMax); }
			if (userInput.udaProperty != Constants.DEF_STR) { pile.SetUserProperty(userInput.udaProperty, userInput.udaText); }

			// Called after the user properties, as the last step on the pile.
			pile.Modify();
		}

		// Layout function for placing layout point
		public void CreateLayoutPoint(Point pointOnObject, Point beamPointSolidUnder, double inColumnHeight, double offsetX, double offsetY)
		{
			Tekla.Structures.Model.Component component = new Tekla.Structures.Model.Component();
			component.Name = "cs_net_rentalin_layout_point";

			// The component number is set to the fixed value given here.
			component.Number = -100000;

			// set input setPointObject
			Point p = new Point(pointOnObject.X + offsetX, pointOnObject.Y + offsetY, beamPointSolidUnder.Z + inColumnHeight);

			ComponentInput pointInput = new ComponentInput();
			pointInput.AddOneInputPosition(p);

			// loads settings from an attrinut file
			component.LoadAttributesFromFile(userInput.layoutPointSettings);

			component.SetComponentInput(pointInput);
			component.Insert();
		}

		// Top elevation of the pile in global coordinates
		private void GetTopElevation(Beam pile, ref double result)
		{
			TransformationPlane currWP = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			bool globalSet = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());

			// Select re-reads the pile so its solid is built in the global plane now current.
			pile.Select();
			Tekla.Structures.Model.Solid solid = pile.GetSolid();
			result = solid.MaximumPoint.Z;

			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currWP);
		}

		// Special rounding method - depends on offset type; round it for things like 550 to 600
		private void offsetRounding(ref double offset, double height, double yLength, double topLevel, double inColHeight, double dowelHeight, double round)
		{
			double totalHeight;

			// For height 2700, yLength 500, level 0 and roundOffset 0, this is 2200, and the total
			// below is 2200 + 20 + 200 = 2420.
			offset = height - yLength + topLevel - userInput.roundOffset;
			totalHeight = offset + inColHeight + dowelHeight;

			offset = totalHeight / round;
			offset = Math.Ceiling(offset);
			// Example: total 530, round 50 and roundOffset 0 give 550, so offset is 20; with
			// roundOffset 30 the total is rounded first and the offset taken off afterwards.
			offset *= round;

			// Continuing the example: 2420 / 50 = 48.4, ceiling 49, times 50 gives 2450, so the
			// offset is 30. An exact multiple such as 2400 gives 0.
			offset = (offset - userInput.roundOffset) - totalHeight;
		}

		// Moves the rotation point to the middle of the part in the given direction, or to the top level
		private void pileOffsetByCoord(ref Point rotationPlane, ref Point pileMaxPoint, ref Point pileMinPoint, string whichCoord, Point pmax)
		{
			string patt = whichCoord;

			switch (patt)
			{
				case "y": rotationPlane.Y = (pileMinPoint.Y + pileMaxPoint.Y) / 2; break;
				case "x": rotationPlane.X = (pileMinPoint.X + pileMaxPoint.X) / 2; break;
				case "top": rotationPlane.Z = pmax.Z; break;
			}
		}

		// Decide if min or max point offset (coords x/y); for ex. if we have wall we want offset fixed for x and variable for y, pile placed randomly
		private string findSmallerCoord(ref Point pileMinPoint, ref Point pileMaxPoint)
		{
			double xAbs = pileMaxPoint.X - pileMinPoint.X;
			double yAbs = pileMaxPoint.Y - pileMinPoint.Y;

			if (xAbs < yAbs) { return "x"; }
			else if (pileMaxPoint.X - pileMinPoint.X == pileMaxPoint.Y - pileMinPoint.Y) { return "z"; }
			else { return "y"; }
		}

		// Test if transformation required (for contour points)
		private bool offsetTest(ref Point pilingPoint, ref Point pileMaxPoint, Point pmax)
		{
			if (pmax.Z.EQ(pilingPoint.Z)) { return false; }
			return true;
		}

		// Moves the work plane to the given origin and transforms the reference points into it
		private int transformContourPoints(ref Point transformPlaneOrigin, ref ContourPlate primaryPlate, ref Point pilingPoint, ref Point pmin, ref Point pmax)
		{
			CoordinateSystem pointZeroSystem = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			CoordinateSystem transformPlaneSystem = new CoordinateSystem(transformPlaneOrigin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			Matrix ms = MatrixFactory.ByCoordinateSystems(pointZeroSystem, transformPlaneSystem);
			Point temp = ms.Transform(transformPlaneOrigin);

			// The system is given in the current plane's coordinates, so SetPlane sets it from there.
			new SetPlane(model).Begin(transformPlaneSystem);

			// Re-reads the part in the plane just set.
			primaryPlate.Select();

			pmax = ms.Transform(pmax);

			pmin = ms.Transform(pmin);

			pileMaxPoint = ms.Transform(pileMaxPoint);
			pileMinPoint = ms.Transform(pileMinPoint);
			// The rotation point is returned as the new origin (0,0,0). The return value 1 is not
			// read by any caller here.
			transformPlaneOrigin = temp;
			return 1;
		}

		// Moves the work plane to the given origin and transforms the reference points into it
		private int transformContourPoints(ref Point transformPlaneOrigin, ref PolyBeam primaryPlate, ref Point pilingPoint, ref Point pmin, ref Point pmax)
		{
			CoordinateSystem pointZeroSystem = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			CoordinateSystem transformPlaneSystem = new CoordinateSystem(transformPlaneOrigin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			Matrix ms = MatrixFactory.ByCoordinateSystems(pointZeroSystem, transformPlaneSystem);
			Point temp = ms.Transform(transformPlaneOrigin);

			// The system is given in the current plane's coordinates, so SetPlane sets it from there.
			new SetPlane(model).Begin(transformPlaneSystem);

			primaryPlate.Select();

			pmax = ms.Transform(pmax);

			pmin = ms.Transform(pmin);

			pileMaxPoint = ms.Transform(pileMaxPoint);
			pileMinPoint = ms.Transform(pileMinPoint);
			transformPlaneOrigin = temp;
			return 1;
		}

		// Finds the global piling point and sets the work plane at it
		private void transformPart(ref Point transformPlaneOrigin, ref PolyBeam primaryPlate)
		{
			Beam checkingPlaneMaker = new Beam(transformPlaneOrigin, new Point(transformPlaneOrigin.X + 3000, transformPlaneOrigin.Y, transformPlaneOrigin.Z));

			checkingPlaneMaker.Class = BooleanPart.BooleanOperativeClassName;
			var prof1 = checkingPlaneMaker.Profile;
			string profile1 = "BOX50X50X20";
			prof1.ProfileString = profile1;

			bool checkingPlaneMakerInserted = checkingPlaneMaker.Insert();
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
			checkingPlaneMaker.Select();

			transformPlaneOrigin = new Point(checkingPlaneMaker.StartPoint);
			primaryPlate.Select();
			checkingPlaneMaker.Delete();

			CoordinateSystem system1 = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			// The new plane's X axis is global +Y and its Y axis is global -X. A point 1000
			// further along global Y from the origin is therefore local (1000, 0, 0).
			CoordinateSystem system2 = new CoordinateSystem(transformPlaneOrigin, new Vector(0, 1000, 0), new Vector(-1000, 0, 0));
			TransformationPlane newLocal2 = new TransformationPlane(system2);
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newLocal2);

			// Keeps the global Z of the picked point; DefBeamAndCast uses it in the pile end and
			// rounding.
			transformPartHeight(transformPlaneOrigin.Z);

			// From here on the picked point is the local origin, matching the plane just set.
			transformPlaneOrigin = new Point(0, 0, 0);
			primaryPlate.Select();
		}

		// Finds the global piling point and sets the work plane at it
		private void transformContourPlate(ref Point transformPlaneOrigin, ref ContourPlate primaryPlate)
		{
			Beam checkingPlaneMaker = new Beam(transformPlaneOrigin, new Point(transformPlaneOrigin.X + 3000, transformPlaneOrigin.Y, transformPlaneOrigin.Z));

			checkingPlaneMaker.Class = BooleanPart.BooleanOperativeClassName;
			var prof1 = checkingPlaneMaker.Profile;
			string profile1 = "BOX50X50X20";
			prof1.ProfileString = profile1;

			bool checkingPlaneMakerInserted = checkingPlaneMaker.Insert();
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
			checkingPlaneMaker.Select();

			transformPlaneOrigin = new Point(checkingPlaneMaker.StartPoint);
			primaryPlate.Select();
			checkingPlaneMaker.Delete();

			CoordinateSystem system1 = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			CoordinateSystem system2 = new CoordinateSystem(transformPlaneOrigin, new Vector(0, 1000, 0), new Vector(-1000, 0, 0));
			TransformationPlane newLocal2 = new TransformationPlane(system2);
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newLocal2);

			transformPartHeight(transformPlaneOrigin.Z);

			transformPlaneOrigin = new Point(0, 0, 0);
			primaryPlate.Select();
		}

		// Moves the work plane to the given origin and transforms the reference points into it
		private int transformContourPoints(ref Point transformPlaneOrigin, ref Beam primaryBeam, ref Point pilingPoint, ref Point pmin, ref Point pmax)
		{
			CoordinateSystem pointZeroSystem = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			CoordinateSystem transformPlaneSystem = new CoordinateSystem(transformPlaneOrigin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
			Matrix ms = MatrixFactory.ByCoordinateSystems(pointZeroSystem, transformPlaneSystem);
			Point temp = ms.Transform(transformPlaneOrigin);

			// The system is given in the current plane's coordinates, so SetPlane sets it from there.
			new SetPlane(model).Begin(transformPlaneSystem);

			primaryBeam.Select();

			pmax = ms.Transform(pmax);

			pmin = ms.Transform(pmin);

			pileMaxPoint = ms.Transform(pileMaxPoint);
			pileMinPoint = ms.Transform(pileMinPoint);
			transformPlaneOrigin = temp;
			return 1;
		}

		// The only writer of takenTopLevel.
		private void transformPartHeight(double z)
		{
			takenTopLevel = z;
		}

		// Beam transformations
		private bool offsetTestForBeam(ref Point pilingPoint, ref Beam primaryBeam)
		{
			Beam checkingPlaneMaker = new Beam(pilingPoint, new Point(pilingPoint.X + 100, pilingPoint.Y, pilingPoint.Z));

			checkingPlaneMaker.Class = BooleanPart.BooleanOperativeClassName;
			var prof1 = checkingPlaneMaker.Profile;
			string profile1 = "BOX50X50X20";
			prof1.ProfileString = profile1;

			bool checkingPlaneMakerInserted = checkingPlaneMaker.Insert();
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
			checkingPlaneMaker.Select();

			pilingPoint = new Point(checkingPlaneMaker.StartPoint);
			primaryBeam.Select();
			checkingPlaneMaker.Delete();

			bool ifNotMove = false;

			// For a vertical beam, start minus end has no horizontal part, so the direction comes
			// from the beam's own coordinate system instead: axis X, or axis Y when axis X itself
			// is vertical.
			if (primaryBeam.StartPoint.X.EQ(primaryBeam.EndPoint.X) && primaryBeam.StartPoint.Y.EQ(primaryBeam.EndPoint.Y))
			{

				CoordinateSystem usercoord = primaryBeam.GetCoordinateSystem();
				Vector bd;

				if (usercoord.AxisX.X.EQ(0) && usercoord.AxisX.Y.EQ(0)) { bd = new Vector(usercoord.AxisY.X, usercoord.AxisY.Y, 0); }
				else { bd = new Vector(usercoord.AxisX.X, usercoord.AxisX.Y, 0); }

				CoordinateSystem system1 = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
				CoordinateSystem system2 = new CoordinateSystem(pilingPoint, bd, new Vector(-bd.Y, bd.X, 0));
				TransformationPlane newLocal2 = new TransformationPlane(system2);
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newLocal2);

				ifNotMove = true;
			}
			else
			{
				// For a sloped or horizontal beam, the direction is start to end flattened to the
				// horizontal. For a beam from (0,0,0) to (3000,4000,0), local Y is (-4000,3000,0).
				Vector beamD = new Vector(primaryBeam.EndPoint.X - primaryBeam.StartPoint.X, primaryBeam.EndPoint.Y - primaryBeam.StartPoint.Y, 0);

				CoordinateSystem system1 = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
				CoordinateSystem system2 = new CoordinateSystem(pilingPoint, beamD, new Vector(-beamD.Y, beamD.X, 0));
				TransformationPlane newLocal2 = new TransformationPlane(system2);
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newLocal2);

				ifNotMove = false;
			}

			transformPartHeight(pilingPoint.Z);

			// The picked point becomes the origin of the new plane, like the other transform
			// helpers.
			pilingPoint = new Point(0, 0, 0);
			primaryBeam.Select();

			return ifNotMove;
		}

		// Inserts a temporary part at the origin so its report properties can be read, copies them
		// into cDef, then deletes the part.
		private void getProfilesDefaults()
		{
			// temporary part to get input defaults
			Beam hBeam = new Beam(new Point(0, 0, 0), new Point(0, 0, 100));
			hBeam.Class = BooleanPart.BooleanOperativeClassName;
			var prof1 = hBeam.Profile;
			string profile1 = "BOX50X50X20";
			prof1.ProfileString = profile1;

			bool hBeamInserted = hBeam.Insert();
			hBeam.Select();
			hBeam.GetReportProperty("MAIN_REBAR_DIAMETER", ref cDef.mainRebarDiameter);
			hBeam.GetReportProperty("MAIN_REBAR_QUALITY", ref cDef.mainRebarQual);
			hBeam.GetReportProperty("SECONDARY_REBAR_DIAMETER", ref cDef.secRebarDiameter);
			hBeam.GetReportProperty("SECONDARY_REBAR_QUALITY", ref cDef.secRebarQual);
			hBeam.GetReportProperty("REBAR_DIAMETER", ref cDef.rebarDiameter);
			hBeam.GetReportProperty("REBAR_QUALITY", ref cDef.rebarQual);
			hBeam.GetReportProperty("COVER_THICKNESS", ref cDef.coverThicnkness);
			hBeam.GetReportProperty("CONCRETE_QUALITY", ref cDef.concreteQuality);

			try
			{
				// An empty or non-numeric string makes Convert throw; the catch then leaves
				// cDef.takenLevel as it was.
				string inTake = "";
				hBeam.GetReportProperty("CONCRETE_FACTORY_TAKE", ref inTake);
				cDef.takenLevel = Convert.ToDouble(inTake);
			}
			catch { }

			try
			{
				string inTake = "";
				// The cast unit numbers are parsed in the same way, and a failed parse keeps the
				// previous cDef values.
				hBeam.GetReportProperty("CAST_UNIT_TO_PRIM", ref inTake);
				cDef.castUnitToPrim = Convert.ToInt32(inTake);
			}
			catch { }

			try
			{
				string inTake = "";
				hBeam.GetReportProperty("CAST_UNIT_LOOSE_PART", ref inTake);
				cDef.castUnitLoosePart = Convert.ToInt32(inTake);
			}
			catch { }

			// The temporary part is removed only after all the properties have been read.
			hBeam.Delete();
		}

	}
}
