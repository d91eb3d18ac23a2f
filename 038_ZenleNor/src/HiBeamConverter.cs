/*
 * Builds, for each selected or filtered steel member in a Tekla model, a welded assembly of plates
 * cut to the member's section dimensions. The constructor fills unset dialog values with defaults
 * and gathers the beams to convert. ProcessBeams then handles them one by one: it picks a
 * placement point, works in the beam's coordinate system, reads dimensions from the profile string
 * or the catalog, and has Addpart_back insert flange, web or bent plates. addChildrenToAssembly
 * then moves the original beam's cuts, fittings, boolean cuts and bolt groups onto the new parts.
 * distance_offset carries over from beam to beam, so copies placed at the picked point are
 * staggered one step further for each beam.
 */
using pelnovel;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using ZenleNor;
using System.Collections;
using System.Collections.Generic;
using System;


class HiBeamConverter{
	#region CONSTSTS
	private const string pl_str = "PL"; // plate string
	private const string t_str = "T"; // tee string
	private const string l_str = "L"; // angle string
	private const string bll_str = "BLL"; // both leg longer angle string
	private const string wi_str = "WI";

	private const double oneth  = 0.0;
	/// <summary>
	/// Used when probing bolt positions: the probe segment starts this far below the first bolt
	/// position.
	/// </summary>
	private const double one = 1.0;

	/// <summary>
	/// Upper end of the bolt probe segment lies this far above the first bolt position.
	/// </summary>
	private const double foot = 50000.0;

	// LP_fieldOfView details
	private const int Front = 1;
	private const int Back = 2;
	private const int Top = 3;
	private const int Bottom = 4;
	private const int Left = 5;

	// LP_fieldOwPPrientation
	private const int Vertical = 4;
	private const int Horizontal = 6;
	private const int Default_ori = 5;

	// LP_measureType
	private const int CToC = 7;
	private const int Rectangular = 6; // Rectangular 

	// LP_partType
	private const int iLS = 3;
	private const int iHS = 3;

	// LP_whichDropQuantity
	private const int Both = 6; // Min Max
	private const int Max = 3; // Max end 

	#endregion

	#region VARIABLES

	/// <summary>
	/// Shared handle used for SetPlane, the work plane handler and the object selector.
	/// </summary>
	private Tekla.Structures.Model.Model model; // model of tekla
	/// <summary>
	/// Filled once in the constructor by GetData; each item carries the beam plus the profile type,
	/// H_I_beam flag and prefix that ProcessBeams branches on.
	/// </summary>
	private List<BeamItem> listOrgBeams; // List of orginal beams selected
	private PluginData pluginData; // plugin data coming from the dialog
	/// <summary>
	/// Placement point used for every beam when pluginData.position is 0; it is copied for each
	/// beam, so it is never changed itself.
	/// </summary>
	private Point persPoint; // Personal point
	private CoordinateSystem new_csys = new CoordinateSystem(); // New coordinate system
	/// <summary>
	/// Accumulated stagger for position 0: transformation_point applies the current value to the
	/// beam's point and then adds pluginData.distanceOffset, so beam n (counting from 0) is shifted
	/// by n times that step.
	/// </summary>
	private double distance_offset; // distance offset
	/// <summary>
	/// Index-to-bool table for the weld dialog values: index 0 gives true and index 1 gives false;
	/// any other index throws ArgumentOutOfRangeException in CreatePartWeld.
	/// </summary>
	private List<bool> bln_array; // array of boolean
	/// <summary>
	/// Starts at -1, so the first processed beam brings it to 0.
	/// </summary>
	private int Bolt_count = -1; //BOlt count
	#endregion
	//CONSTRUCTOR
	//Construct the object from the input/windows
	public HiBeamConverter(PluginData dataPlugIn,Point PersPoint){
		model =new Tekla.Structures.Model.Model();
		bln_array=new List<bool> {true,false};

        // Defaults must be filled in before the data is stored and before GetData runs, because
        // GetData reads partFilter and the profile switches from pluginData.
        CorrectMinus(ref dataPlugIn);

		pluginData=dataPlugIn;
		persPoint = PersPoint;
		
		// GetData reads pluginData, so this call has to follow the assignment above.
		listOrgBeams = GetData();
		distance_offset = 0.0;

	}

	/// <summary>
	/// Converts the collected beams in list order; all work for one beam happens inside the
	/// SetPlane block opened from the beam's coordinate system and closed at the end of the loop
	/// body.
	/// </summary>
	public void ProcessBeams() {
		if (listOrgBeams != null && listOrgBeams.Count > 0) {
			//// select all the orginal beams
			foreach (BeamItem itemStick in listOrgBeams) {
				Beam mybeam = itemStick.Beam;

				// Refreshes the beam's properties from the model before its points and profile are
				// read.
				mybeam.Select();

				List<Part> parts = new List<Part>();
				Point Pp;
				
				// Position 0 places every copy at the picked point; any other value places it at
				// the beam's start point moved by offsetX, offsetY and offsetZ, so with the
				// defaults 1000, 0, 0 a copy lands 1000 along X from the start.
				if (pluginData.position == 0) {
					Pp = new Point(persPoint);
				}
				else {
					Pp = new Point(mybeam.StartPoint.X + pluginData.offsetX, mybeam.StartPoint.Y + pluginData.offsetY, mybeam.StartPoint.Z + pluginData.offsetZ);
				}

				SetPlane sp = new SetPlane(model);
				Point sp1= new Point();
				Point sp2= new Point();
				// sp1 and sp2 refer to the beam's own StartPoint and EndPoint objects, not copies;
				// they are handed to the SetPlane together with Pp before Begin.
				sp1 = mybeam.StartPoint;
				sp2 = mybeam.EndPoint;
				sp.AddPoints(Pp,sp1,sp2);
				sp.Begin(mybeam.GetCoordinateSystem());

				Bolt_count+=1;
				
				// Moves Pp by the accumulated stagger and reports whether the beam runs straight
				// along Z; both the point and the flag feed the plate layout.
				bool hor_vert = transformation_point(mybeam, ref Pp);
				// For beams flagged H_I_beam the dimensions come from the profile string: pp_name
				// classifies the string by its dash and star counts, and the numbers after the
				// prefix become the values. Other beams use the catalog's six parameters with
				// layout case 5.
				if(itemStick.H_I_beam){
					int myint = pp_name(mybeam.Profile.ProfileString);
					List<double> myvals = sp_string_values(mybeam.Profile.ProfileString.Remove(0,itemStick.Prefix.Length));
					parts = Addpart_back(mybeam, myvals, Pp, myint, 
						sp1, sp2,
						hor_vert, itemStick.profile);
				}
				else{
					List<double> myvals = gl_string_values(mybeam.Profile.ProfileString);
					parts = Addpart_back(mybeam, myvals, Pp, 5, 
						sp1, sp2,
						hor_vert, itemStick.profile);
				}

				// Cuts, fittings and holes are carried over only when at least one plate was
				// inserted.
				if (parts!=null&&parts.Count>0) {
					addChildrenToAssembly(parts, mybeam, Pp);
				}

				sp.End();
			}
		}
		else {
			// With nothing to convert, a temporary beam from the origin to (10,10,10) is inserted
			// and, if that succeeds, deleted again, so no object is left behind.
			Beam dummy = new Beam();
			dummy.Profile.ProfileString=StringResources.so(28560);
			dummy.StartPoint = new Point(0,0,0);
			dummy.EndPoint = new Point(10,10,10);
			if(dummy.Insert())
				dummy.Delete();
		}
	}

	/// <summary>
	/// Puts the original beam's cut planes, fittings and boolean cuts on every replacement part
	/// and, unless copyHoles is 1, moves its bolt groups to whichever replacement part the bolt
	/// probe crosses. The copying runs in a work plane at Pp whose axes lie along X and Y of the
	/// current plane.
	/// </summary>
	private void addChildrenToAssembly(List<Part> replacementParts, Beam beam, Point Pp)
    {
        int replacementPartsCount = replacementParts.Count;
        if (replacementPartsCount <= 0)
            return;

        CoordinateSystem cs = new CoordinateSystem(Pp, new Vector(1000, 0, 0), new Vector(0, 1000, 0));

        // Children are sorted by type and other child kinds are ignored; bolts come from a
        // separate enumerator.
        ModelObjectEnumerator xEnum = beam.GetChildren();
        ModelObjectEnumerator boltEnum = beam.GetBolts();
        List<CutPlane> cutPlaneList = new List<CutPlane>();
        List<BooleanPart> booleanPartList = new List<BooleanPart>();
        List<BoltGroup> boltGroups = new List<BoltGroup>();
        List<Fitting> fitToAssembly = new List<Fitting>();
        while (xEnum.MoveNext())
        {
            CutPlane cP = xEnum.Current as CutPlane;
            if (cP != null)
                cutPlaneList.Add(xEnum.Current as CutPlane);
            else if (xEnum.Current is BooleanPart)
                booleanPartList.Add(xEnum.Current as BooleanPart);
            else if (xEnum.Current is Fitting)
                fitToAssembly.Add(xEnum.Current as Fitting);
        }

        while (boltEnum.MoveNext())
        {
            if (boltEnum.Current is BoltGroup)
                boltGroups.Add(boltEnum.Current as BoltGroup);
        }

        SetPlane setPlane = new SetPlane(model);
        setPlane.Begin(cs);

        // Each original object is re-parented to each replacement part in turn and inserted, so
        // every plate is given every cut and fitting.
        foreach (Part myPart in replacementParts)
        {
            foreach (CutPlane cutPlane in cutPlaneList)
            {
                cutPlane.Father = myPart;
                cutPlane.Insert();
            }
            foreach (Fitting fitting in fitToAssembly)
            {
                fitting.Father = myPart;
                fitting.Insert();
            }
            foreach (BooleanPart boolPart in booleanPartList)
            {
                // The operative part is inserted, with a class from resources, before the boolean
                // cut that references it, and deleted once the cut is in place, leaving only the
                // cut on the plate.
                Part operativePart = boolPart.OperativePart;
                operativePart.Class = StringResources.so(26691);
                operativePart.Insert();
                boolPart.OperativePart = operativePart;
                boolPart.Father = myPart;
                boolPart.Insert();
                operativePart.Delete();
            }
        }
        // copyHoles 1 skips the whole bolt step; otherwise each bolt group attached to the
        // original beam is handed to a replacement part.
        if (pluginData.copyHoles != 1)
        {
        	foreach (BoltGroup boltGroup1 in boltGroups)
        	{
        	    ArrayList boltPos = boltGroup1.BoltPositions;
        	    // Only groups whose PartToBoltTo is the original beam and that have at least one
        	    // position are re-targeted; the others keep their parts but still get Bolt set to
        	    // false and Insert below.
        	    if (boltPos.Count > 0 && boltGroup1.PartToBoltTo.Identifier.ID == beam.Identifier.ID)
        	    {
        	        Point bp_P1 = new Point(boltPos[0] as Point);
        	        Point bp_P2 = new Point(bp_P1);

        	        // Works in the bolt group's own coordinate system: after Begin the first bolt
        	        // position is lowered by one and a copy of it raised by 50000 along Z, so a
        	        // bolt at Z 0 gives a segment from Z -1 to Z 50000.
        	        setPlane.AddPoints(bp_P2, bp_P1);
        	        setPlane.Begin(boltGroup1.GetCoordinateSystem());
        	        bp_P2.Z += foot;
        	        bp_P1.Z -= one;
        	        // The first replacement part, in list order, whose solid the segment crosses
        	        // takes over the group; PartToBeBolted moves too only when it was also the
        	        // original beam.
        	        foreach (Part rPart in replacementParts)
        	        {
        	            rPart.GetSolid();
        	            LineSegment lS = new LineSegment(bp_P1, bp_P2);
        	            if (rPart.GetSolid().Intersect(lS).Count > 0)
        	            {
        	                boltGroup1.PartToBoltTo = rPart;
        	                if (boltGroup1.PartToBeBolted.Identifier.ID == beam.Identifier.ID)
        	                {
        	                    boltGroup1.PartToBeBolted = rPart;
        	                }
        	                break;
        	            }
        	        }

        	        setPlane.End();
        	    }
        	    // Bolt set to false keeps the holes but creates no bolts; this applies to every
        	    // collected group, matched or not.
        	    boltGroup1.Bolt = false;
        	    boltGroup1.Insert();
        	}
        }
        setPlane.End();
    }

	//Add part back to the model from input
	//'list of values' - list length and thicknesses that are made of the profile string
    //'profile_type' - a number denoting the primary profile type
    //'coordinate_point' - the coordinate point of the segment
    private List<Part> Addpart_back(Beam myBeam, List<double> list_vals, Point coordinate_point, int profile_type,
    Point start_point, Point end_point, bool hor_vert,
    ProfileItem.ProfileItemTypeEnum profile_type_2)
    {
        // Each branch only fills in start and end points and profile strings, or contour lists;
        // the shared block after the branches inserts them, so a profile type or value count that
        // no branch accepts yields an empty list.
        List<Part> final_parts = new List<Part>();
        Beam part2 = null;
        Beam part3 = null;
        Beam part4 = null;

        Point start2 = new Point();
        Point end2 = new Point();
        Point start3 = new Point();
        Point end3 = new Point();
        Point start4 = new Point();
        Point end4 = new Point();

        Point corner1 = null;
        Point corner2 = null;
        Point corner3 = null;
        Point corner4 = null;

        String profileString2 = String.Empty;
        String prof_perp = String.Empty;
        String prof_alt = String.Empty;
        String prof_plate = String.Empty;

        // parts_true turns on the straight plates built from start2 to end4; part4_true drops the
        // third plate for T and for the two-plate L case.
        bool parts_true = false;
        CutPlane cutPlane1 = null;
        Fitting fit1 = null;
        Fitting fit2 = null;
        bool part4_true = true;
        // Set only by the C branch, where an unrecognised value count must build nothing.
        bool valid_vals = false;

        // thick1 and thick2 are later passed to Create_Plates as the Y and Z extents used to shift
        // polybeam plates for the beam's Depth and Plane settings.
        double thick1 = 0.0;
        double t = 0.0;
        double h = 0.0;
        double thick2 = 0.0;

        // The placement point X plus half of the X span of the original beam in its current plane;
        // every polybeam contour point of the L, U, P and C cases takes this as its X, so the plate
        // polygon sits at mid-length of the member.
        double part_length = coordinate_point.X + Math.Abs(myBeam.EndPoint.X - myBeam.StartPoint.X) / 2.0;

        List<List<Point>> ppp = new List<List<Point>>();
        List<String> prof_params = new List<String>();

        if (profile_type_2 == ProfileItem.ProfileItemTypeEnum.PROFILE_T)
        {
            // Shifts the point by half of list_vals[0] and list_vals[3], then lays a list_vals[3]
            // by list_vals[2] plate centred at list_vals[0]/2 - list_vals[2]/2 and a plate
            // list_vals[0] - list_vals[2] deep centred at -list_vals[2]/2. For example, 200, 10,
            // 15, 150 put the first at Y+92.5, spanning 85..100, and the second spanning -100..85.
            transformationBeam(ref coordinate_point, myBeam, list_vals[0], list_vals[3], hor_vert);
            part4_true = false;
            start2 = new Point(coordinate_point.X, coordinate_point.Y + (list_vals[0] / 2.0 - list_vals[2] / 2.0), coordinate_point.Z);
            end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y + (list_vals[0] / 2.0 - list_vals[2] / 2.0), coordinate_point.Z);
            profileString2 = PlateProfile(list_vals[3], list_vals[2]);
            start3 = new Point(coordinate_point.X, coordinate_point.Y - list_vals[2] / 2.0, coordinate_point.Z);
            end3 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y - list_vals[2] / 2.0, coordinate_point.Z);
            prof_perp = PlateProfile(list_vals[0] - list_vals[2], list_vals[1]);
            parts_true = true;
        }
        else if (profile_type_2 == ProfileItem.ProfileItemTypeEnum.PROFILE_L)
        { 
            // Three values mean thick1, thick2 and one thickness used for both h and t; a longer
            // list is read as thick1, h, t, thick2 from positions 0 to 3.
            thick1 = list_vals[0];

            if (list_vals.Count == 3)
            {
                thick2 = list_vals[1];

                t = list_vals[2];
                h = t;
            }
                
            else
            {
                h = list_vals[1];
                t = list_vals[2];
                thick2 = list_vals[3];
            }

            // Equal h and t builds one bent polybeam from three contour points, with a profile
            // made from the member length and h; otherwise two straight plates are built.
            if (h == t)
            {
                Point partlength_pl_3 = new Point(part_length, coordinate_point.Y + thick1 / 2.0, coordinate_point.Z - thick2 / 2.0 + h / 2.0);
                Point partlength_pl_2 = new Point(part_length, coordinate_point.Y - thick1 / 2.0 + h / 2.0, coordinate_point.Z - thick2 / 2.0 + h / 2.0);
                Point partlength_pl_1 = new Point(part_length, coordinate_point.Y - thick1 / 2.0 + h / 2.0, coordinate_point.Z + thick2 / 2.0);

                prof_plate = SubLengthProfile(Math.Abs(end_point.X - start_point.X), h);

                ppp.Add(new List<Point> { partlength_pl_3, partlength_pl_2, partlength_pl_1 });
                prof_params.Add(prof_plate);
            }
            else
            {
                // The plate centres sit at Y - thick1/2 + t/2 and Y + t/2, and the second plate is
                // thick1 - t deep, so they meet: thick1 100 and t 10 give centres -45 and +5, the
                // second spanning -40..50.
                start2 = new Point(coordinate_point.X, coordinate_point.Y - thick1 / 2.0 + t / 2.0, coordinate_point.Z);
                end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start2.Y, start2.Z);
                profileString2 = PlateProfile(thick2, t);
                start3 = new Point(coordinate_point.X, coordinate_point.Y + t / 2.0, coordinate_point.Z - thick2 / 2.0 + h / 2.0);
                end3 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start3.Y, start3.Z);
                prof_perp = PlateProfile(thick1 - t, h);
                parts_true = true;
                part4_true = false;
            }       
        }
        else if (profile_type_2 == ProfileItem.ProfileItemTypeEnum.PROFILE_U && (list_vals.Count == 3 || list_vals.Count == 6))
        {
            // U is accepted only with 3 or 6 values: three give thick1, thick2 and one thickness
            // for both t and h, while six are read as thick1, t, h, thick2.
            thick1 = list_vals[0];
            if (list_vals.Count == 3)
            {
                thick2 = list_vals[1];
                h = list_vals[2];
                t = h;
            }
            else
            {
                t = list_vals[1];
                h = list_vals[2];
                thick2 = list_vals[3];
            }

            // Equal thicknesses give one four-point polybeam: its sides run on the wall centre
            // lines at Y ±(thick1/2 - h/2), its closed side is at Z - thick2/2 + t/2 and its open
            // ends are at Z + thick2/2.
            if (t == h)
            {
                corner4 = new Point(part_length, coordinate_point.Y + thick1 / 2.0 - h / 2.0, coordinate_point.Z + thick2 / 2.0);
                corner3 = new Point(part_length, corner4.Y, coordinate_point.Z - thick2 / 2.0 + t / 2.0);
                corner2 = new Point(part_length, coordinate_point.Y - thick1 / 2.0 + h / 2.0, corner3.Z);
                corner1 = new Point(part_length, corner2.Y, corner4.Z);

                prof_plate = SubLengthProfile(Math.Abs(end_point.X - start_point.X), h);

                ppp.Add(new List<Point> { corner1, corner2, corner3, corner4 });
                prof_params.Add(prof_plate);
            }
            else
            {
                // Otherwise two side plates (thick2 by h) sit at Y ±(thick1/2 - h/2), with a
                // middle plate thick1 - 2h deep between them at Z - thick2/2 + t/2; thick1 200 and
                // h 10 put the sides at ±95 and make the middle 180 deep.
                start2 = new Point(coordinate_point.X, coordinate_point.Y - thick1 / 2.0 + h / 2.0, coordinate_point.Z);
                end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start2.Y, start2.Z);
                profileString2 = PlateProfile(thick2, h);
                start3 = new Point(coordinate_point.X, coordinate_point.Y, coordinate_point.Z - thick2 / 2.0 + t / 2.0);
                end3 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start3.Y, start3.Z);
                prof_perp = PlateProfile(thick1 - h * 2.0, t);
                start4 = new Point(coordinate_point.X, coordinate_point.Y + thick1 / 2.0 - h / 2.0, coordinate_point.Z);
                end4 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start4.Y, start4.Z);
                prof_alt = PlateProfile(thick2, h);

                parts_true = true;
            }
        }
        else if (profile_type_2 == ProfileItem.ProfileItemTypeEnum.PROFILE_P)
        {
            // Two values describe equal sides (thick2 = thick1), three give thick1, thick2 and h,
            // and any other count uses positions 0, 2 and 3, skipping position 1.
            if (list_vals.Count == 2)
            {
                thick1 = list_vals[0];
                h = list_vals[1];
                thick2 = thick1;
            }
            else if (list_vals.Count == 3)
            {
                thick1 = list_vals[0];
                thick2 = list_vals[1];
                h = list_vals[2];
            }
            else
            {
                thick1 = list_vals[0];
                h = list_vals[2];
                thick2 = list_vals[3];
            }

            // The hollow section is split at Z = coordinate_point.Z into two U-shaped contours.
            // The corner contour runs down to Z - thick2/2 + h/2, the inner one up to Z + thick2/2
            // - h/2, and both have sides at Y ±(thick1/2 - h/2). For example, 200, 100, 8 give
            // sides at ±96 and bottom and top at Z -46 and +46.
            corner4 = new Point(part_length, coordinate_point.Y + thick1 / 2.0 - h / 2.0, coordinate_point.Z);
            corner3 = new Point(part_length, corner4.Y, coordinate_point.Z - thick2 / 2.0 + h / 2.0);
            corner2 = new Point(part_length, coordinate_point.Y - thick1 / 2.0 + h / 2.0, corner3.Z);
            corner1 = new Point(part_length, corner2.Y, corner4.Z);

            prof_plate = SubLengthProfile(Math.Abs(end_point.X - start_point.X), h);

            Point inner1 = new Point(part_length, coordinate_point.Y + thick1 / 2.0 - h / 2.0, coordinate_point.Z);
            Point inner2 = new Point(part_length, corner4.Y, coordinate_point.Z + thick2 / 2.0 - h / 2.0);
            Point inner3 = new Point(part_length, coordinate_point.Y - thick1 / 2.0 + h / 2.0, inner2.Z);
            Point inner4 = new Point(part_length, corner2.Y, inner1.Z);

            if (Compare.GE(thick1, thick2))
            {
                ppp.Add(new List<Point> { inner4, inner3, inner2, inner1 });
                ppp.Add(new List<Point> { corner1, corner2, corner3, corner4 });
            }
            else
            {
                ppp.Add(new List<Point> { inner4, inner3, inner2, inner1 });
                ppp.Add(new List<Point> { corner1, corner2, corner3, corner4 });
                pelnovel.UI.DrawPoint(corner1, StringResources.so(28570));
                pelnovel.UI.DrawPoint(corner4, StringResources.so(28569));
            }
            // One profile entry per contour, so both halves get the same plate section.
            prof_params.Add(prof_plate);
            prof_params.Add(prof_plate);
        }
        else if (profile_type_2 == ProfileItem.ProfileItemTypeEnum.PROFILE_C)
        {
            // Three or four values of a parametric C, or the six of a catalog C (read in the
            // catalog order, as for U), give a valid cold-formed C section; otherwise valid_vals
            // stays false and nothing is built for this beam.
            if (list_vals.Count == 3)
            {
                thick1 = list_vals[0];
                thick2 = list_vals[1];
                h = list_vals[2];
                t = h;
                valid_vals = true;
            }
            else if (list_vals.Count == 4)
            {
                thick1 = list_vals[0];
                thick2 = list_vals[1];
                h = list_vals[2];
                t = list_vals[3];
                valid_vals = true;
            }
            else if (list_vals.Count == 6)
            {
                thick1 = list_vals[0];
                t = list_vals[1];
                h = list_vals[2];
                thick2 = list_vals[3];
                valid_vals = true;
            }

            if (valid_vals)
            {
                // Equal thicknesses build one channel-shaped polybeam; otherwise two side plates
                // and a middle plate are laid out with the same formulas as the U branch.
                if (t == h)
                {
                    pelnovel.UI.DrawPlane();

                    corner4 = new Point(part_length, coordinate_point.Y + thick1 / 2.0 - h / 2.0, coordinate_point.Z + thick2 / 2.0);
                    corner3 = new Point(part_length, corner4.Y, coordinate_point.Z - thick2 / 2.0 + t / 2.0);
                    corner2 = new Point(part_length, coordinate_point.Y - thick1 / 2.0 + h / 2.0, corner3.Z);
                    corner1 = new Point(part_length, corner2.Y, corner4.Z);

                    prof_plate = SubLengthProfile(Math.Abs(end_point.X - start_point.X), h);

                    ppp.Add(new List<Point> { corner1, corner2, corner3, corner4 });
                    prof_params.Add(prof_plate);
                }
                else
                {
                    start2 = new Point(coordinate_point.X, coordinate_point.Y - thick1 / 2.0 + h / 2.0, coordinate_point.Z);
                    end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start2.Y, start2.Z);
                    profileString2 = PlateProfile(thick2, h);
                    start3 = new Point(coordinate_point.X, coordinate_point.Y, coordinate_point.Z - thick2 / 2.0 + t / 2.0);
                    end3 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start3.Y, start3.Z);
                    prof_perp = PlateProfile(thick1 - h * 2.0, t);
                    start4 = new Point(coordinate_point.X, coordinate_point.Y + thick1 / 2.0 - h / 2.0, coordinate_point.Z);
                    end4 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), start4.Y, start4.Z);
                    prof_alt = PlateProfile(thick2, h);
                    parts_true = true;
                }
            }
        }
        else if (profile_type_2 == ProfileItem.ProfileItemTypeEnum.PROFILE_I)
        {
            transformationBeam(ref coordinate_point, myBeam, list_vals[0], list_vals[3], hor_vert);

            switch (profile_type)
            {
                case 1:
                case 5:
                    // Symmetric layout for 4 or 6 values: flanges list_vals[3] by list_vals[2] at
                    // Y ±(list_vals[0]/2 - list_vals[2]/2) and a middle plate list_vals[1] by
                    // list_vals[0] - 2*list_vals[2] at the centre. For example, 300, 8, 12, 150
                    // put the flanges at ±144 and make the middle 276.
                    if (list_vals.Count == 4 || list_vals.Count == 6)
                    {
                        start2 = new Point(coordinate_point.X, coordinate_point.Y - (list_vals[0] / 2.0 - list_vals[2] / 2.0), coordinate_point.Z);
                        end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y - (list_vals[0] / 2.0 - list_vals[2] / 2.0), coordinate_point.Z);
                        profileString2 = PlateProfile(list_vals[3], list_vals[2]);

                        start3 = new Point(coordinate_point);
                        end3 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y, coordinate_point.Z);
                        prof_perp = PlateProfile(list_vals[1], list_vals[0] - list_vals[2] * 2);

                        start4 = new Point(coordinate_point.X, coordinate_point.Y + (list_vals[0] / 2.0 - list_vals[2] / 2.0), coordinate_point.Z);
                        end4 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y + (list_vals[0] / 2.0 - list_vals[2] / 2.0), coordinate_point.Z);
                        prof_alt = profileString2;

                        parts_true = true;
                    }
                    break;
                case 2:
                    // Six values with different flanges: lower list_vals[5] by list_vals[4], upper
                    // list_vals[3] by list_vals[2], and a middle plate list_vals[0] -
                    // (list_vals[2] + list_vals[4]) deep stacked between them. list_vals[0] 400,
                    // [2] 20 and [4] 15 give centres -192.5, -2.5 and 190.
                    if (list_vals.Count == 6)
                    {
                        start2 = new Point(coordinate_point.X, coordinate_point.Y - (list_vals[0] / 2.0 - list_vals[4] / 2.0), coordinate_point.Z);
                        end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y - (list_vals[0] / 2.0 - list_vals[4] / 2.0), coordinate_point.Z);
                        profileString2 = PlateProfile(list_vals[5], list_vals[4]);

                        start3 = new Point(start2);
                        start3.Y += (list_vals[4] + (list_vals[0] - (list_vals[2] + list_vals[4]))) / 2.0;
                        end3 = new Point(end2);
                        end3.Y = start3.Y;
                        prof_perp = PlateProfile(list_vals[1], list_vals[0] - (list_vals[2] + list_vals[4]));

                        start4 = new Point(start3);
                        start4.Y += (list_vals[0] - (list_vals[2] + list_vals[4]) + list_vals[2]) / 2.0;
                        end4 = new Point(end3);
                        end4.Y = start4.Y;
                        prof_alt = PlateProfile(list_vals[3], list_vals[2]);

                        parts_true = true;
                    }
                    break;
                case 3:
                    // Five values describe a member whose depth, measured from the lower flange,
                    // is list_vals[0] at the start and list_vals[1] at the end, with both flanges
                    // list_vals[4] by list_vals[3].
                    if (list_vals.Count == 5)
                    {
                        start2 = new Point(coordinate_point.X, coordinate_point.Y - (list_vals[1] / 2.0 - list_vals[3] / 2.0), coordinate_point.Z);
                        end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y - (list_vals[1] / 2.0 - list_vals[3] / 2.0), coordinate_point.Z);
                        profileString2 = PlateProfile(list_vals[4], list_vals[3]);

                        double dim = list_vals[1] - list_vals[3] * 2.0;
                        double dim2 = list_vals[0] - list_vals[3] * 2.0;

                        // The middle plate is made as deep as the larger clear depth and then
                        // trimmed by cutPlane1 along the line joining the inner face of the upper
                        // flange at both ends.
                        if (Compare.GT(dim, dim2))
                        {
                            thick1 = dim;
                        }
                        else
                        {
                            thick1 = dim2;
                        }

                        start3 = new Point(start2);
                        start3.Y += (list_vals[3] + thick1) / 2.0;
                        end3 = new Point(end2);
                        end3.Y = start3.Y;
                        prof_perp = PlateProfile(list_vals[2], thick1);

                        // For example, list_vals[0] 300, [1] 500 and [3] 20 give the lower flange
                        // centre at -240 and a middle plate 460 deep centred at 0. The cut then
                        // runs from Y 30 to Y 230 and the upper flange from Y 40 to Y 240, giving
                        // 300 and 500 overall.
                        Point cut_start = new Point(start3);
                        Point cut_end = new Point(end3);
                        cut_start.Y += list_vals[0] - 2.0 * list_vals[3] - thick1 / 2.0;
                        cut_end.Y += list_vals[1] - 2.0 * list_vals[3] - thick1 / 2.0;
                        cutPlane1 = CutPy(cut_start, cut_end);

                        start4 = new Point(cut_start);
                        start4.Y += list_vals[3] / 2.0;
                        end4 = new Point(cut_end);
                        end4.Y += list_vals[3] / 2.0;
                        prof_alt = PlateProfile(list_vals[4], list_vals[3]);

                        // The upper flange runs on a slope, so a fitting across the member at each
                        // of its end points trims it there; they are attached later, only if that
                        // plate is inserted.
                        fit1 = CreateFitting(start4);
                        fit2 = CreateFitting(end4);

                        parts_true = true;
                    }
                    break;
                case 4:
                    // Seven values: like the five-value case, but the upper flange is list_vals[4]
                    // by list_vals[3], the lower one list_vals[6] by list_vals[5], and the middle
                    // plate is list_vals[2] thick.
                    if (list_vals.Count == 7)
                    {
                        start2 = new Point(coordinate_point.X, coordinate_point.Y - (list_vals[1] / 2.0 - list_vals[5] / 2.0), coordinate_point.Z);
                        end2 = new Point(coordinate_point.X + Math.Abs(end_point.X - start_point.X), coordinate_point.Y - (list_vals[1] / 2.0 - list_vals[5] / 2.0), coordinate_point.Z);
                        profileString2 = PlateProfile(list_vals[6], list_vals[5]);

                        double dim = list_vals[1] - (list_vals[3] + list_vals[5]);
                        double dim2 = list_vals[0] - (list_vals[3] + list_vals[5]);

                        if (Compare.GT(dim, dim2))
                        {
                            thick1 = dim;
                        }
                        else
                        {
                            thick1 = dim2;
                        }

                        start3 = new Point(start2);
                        start3.Y += (list_vals[5] + thick1) / 2.0;
                        end3 = new Point(end2);
                        end3.Y = start3.Y;
                        prof_perp = PlateProfile(list_vals[2], thick1);
                        Point cut_start = new Point(start3);
                        Point cut_end = new Point(end3);
                        cut_start.Y += list_vals[0] - list_vals[5] - list_vals[3] - thick1 / 2.0;
                        cut_end.Y += list_vals[1] - list_vals[5] - list_vals[3] - thick1 / 2.0;
                        cutPlane1 = CutPy(cut_start, cut_end);

                        start4 = new Point(cut_start);
                        start4.Y += list_vals[3] / 2.0;
                        end4 = new Point(cut_end);
                        end4.Y += list_vals[3] / 2.0;
                        prof_alt = PlateProfile(list_vals[4], list_vals[3]);

                        fit1 = CreateFitting(start4);
                        fit2 = CreateFitting(end4);

                        parts_true = true;
                    }
                    break;
                default:
                    break;
            }
        }

        // Straight plates are inserted in a fixed order (first plate, middle plate, third plate),
        // and Create_weld relies on that order; a plate whose Insert fails is left out and the
        // later ones move up.
        if (parts_true)
        {
            part2 = beam_new(start2, end2, profileString2, myBeam, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
            if (part2.Insert())
                final_parts.Add(part2);

            part3 = beam_new(start3, end3, prof_perp, myBeam, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
            // Only the middle plate gets Rotation FRONT; the others keep the rotation a new Beam
            // starts with.
            part3.Position.Rotation = Position.RotationEnum.FRONT;
            if (part3.Insert())
            {
                // The cut plane and the fittings are attached only to a plate that was actually
                // inserted.
                if (cutPlane1 != null)
                {
                    cutPlane1.Father = part3;
                    cutPlane1.Insert();
                }
                final_parts.Add(part3);
            }

            if (part4_true)
            {
                part4 = beam_new(start4, end4, prof_alt, myBeam, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
                if (part4.Insert())
                {
                    if (fit2 != null && fit1 != null)
                    {
                        fit2.Father = part4;
                        fit1.Father = part4;
                        fit2.Insert();
                        fit1.Insert();
                    }
                    final_parts.Add(part4);
                }
            }
        }
        // Polybeam plates come last in the list, after the straight plates.
        Create_Plates(ppp, prof_params, ref final_parts, myBeam, thick1, thick2);

        if (final_parts.Count > 1)
        {
            Create_weld(final_parts);
        }
        // Attributes are written on every part that made it into the list, polybeam plates
        // included.
        writeUDAs(final_parts, myBeam);
        copyUDAs(final_parts, myBeam,
            pluginData.par1UDA, pluginData.par2UDA, pluginData.par3UDA, pluginData.par4UDA, pluginData.par5UDA,
            pluginData.par6UDA, pluginData.par7UDA, pluginData.par8UDA, pluginData.par9UDA, pluginData.par10UDA);
        return final_parts;
    }

    /// <summary>
    /// Inserts one polybeam per contour, pairing contours with profile entries by index and
    /// stopping at the shorter list. Contour points are shifted in place: Depth FRONT or BEHIND
    /// moves them ±height/2 on Y, and Plane RIGHT or LEFT moves them ±width/2 on Z. For example,
    /// height 200 with FRONT adds 100 to every Y, while MIDDLE leaves the points as they are.
    /// </summary>
    private void Create_Plates(List<List<Point>> polygons, List<string> profileParameters, ref List<Part> final_part, Beam myBeam, double height, double width)
    {
        int i = 0;
        while (i < polygons.Count && i < profileParameters.Count)
        {
            PolyBeam poly = new PolyBeam();
            double addPoint = 0.0;
            if (myBeam.Position.Depth == Position.DepthEnum.FRONT)
            {
                addPoint = height / 2.0;
            }
            else if (myBeam.Position.Depth == Position.DepthEnum.BEHIND)
            {
                addPoint = -height / 2.0;
            }
            double addPP = 0.0;
            if (myBeam.Position.Plane == Position.PlaneEnum.RIGHT)
            {
                addPP = width / 2.0;
            }
            else if (myBeam.Position.Plane == Position.PlaneEnum.LEFT)
            {
                addPP = -width / 2.0;
            }

            foreach (Point pp in polygons[i])
            {
                pp.Y += addPoint; // adding a Y value
                pp.Z += addPP; // adding a Z value
                poly.AddContourPoint(new ContourPoint(pp, null));
            }
            // SubLengthProfile leaves the prefix off, so it is added here.
            poly.Profile.ProfileString = pluginData.platePrefix + profileParameters[i];
            poly.Position.Plane = Position.PlaneEnum.MIDDLE;
            poly.Position.Depth = Position.DepthEnum.MIDDLE;
            poly.Name = ChooseValue(pluginData.name, myBeam.Name);
            poly.Material.MaterialString = ChooseValue(pluginData.material, myBeam.Material.MaterialString);
            poly.Class = ChooseValue(pluginData.classString, myBeam.Class);
            poly.PartNumber.Prefix = ChooseValue(pluginData.partPref, myBeam.PartNumber.Prefix);
            poly.PartNumber.StartNumber = ChooseValue(pluginData.partStNum, myBeam.PartNumber.StartNumber);
            poly.AssemblyNumber.Prefix = ChooseValue(pluginData.assemblyPref, myBeam.AssemblyNumber.Prefix);
            poly.AssemblyNumber.StartNumber = ChooseValue(pluginData.assemblyStNum, myBeam.AssemblyNumber.StartNumber);
            // Three contour points mean the bent L plate, which gets Rotation BACK; four-point
            // contours keep the default.
            if (poly.Contour.ContourPoints.Count == 3)
            {
                poly.Position.Rotation = Position.RotationEnum.BACK;
            }
            if (poly.Insert())
            {
                final_part.Add(poly);
            }
            i++;
        }
    }

    private void writeUDAs(List<Part> midParts, Beam mybeam)
    {
        // Each new part is stamped with the original profile string and two report values of the
        // original beam, under the UDA names chosen in the dialog; writeIndUdaOnPart skips a name
        // left at DEF_STR.
        string partPos = "";
        string asmPos = "";
        mybeam.GetReportProperty(StringResources.so(28516), ref partPos);
        mybeam.GetReportProperty(StringResources.so(28525), ref asmPos);
        foreach (Part part in midParts)
        {
            this.writeIndUdaOnPart(part, this.pluginData.profileUDA, mybeam.Profile.ProfileString);
            this.writeIndUdaOnPart(part, this.pluginData.partPosUDA, partPos);
            this.writeIndUdaOnPart(part, this.pluginData.asmPosUDA, asmPos);
        }
    }

    private void writeIndUdaOnPart(Part mypart, string uda, string udaData)
    {
        if (uda != pelnovel.Constants.DEF_STR)
        {
            mypart.SetUserProperty(uda, udaData);
        }
    }

    //Copy the chosen user attributes of the original beam to the new parts
    private void copyUDAs(List<Part> parts, Beam mybeam, params string[] udas)
    {
        // The three attribute tables are read once from the reselected beam. For each chosen name,
        // the string table wins over double and double over int, and a name the beam lacks sets
        // nothing.
        Hashtable stringProps = new Hashtable();
        Hashtable doubleProps = new Hashtable();
        Hashtable intProps = new Hashtable();
        mybeam.Select();
        mybeam.GetIntegerUserProperties(ref intProps);
        mybeam.GetDoubleUserProperties(ref doubleProps);
        mybeam.GetStringUserProperties(ref stringProps);
        foreach (string uda in udas)
        {
            if (uda == pelnovel.Constants.DEF_STR)
                continue;

            foreach (Part part in parts)
            {
                if (stringProps.ContainsKey(uda))
                {
                    part.SetUserProperty(uda, (string)stringProps[uda]);
                }
                else if (doubleProps.ContainsKey(uda))
                {
                    part.SetUserProperty(uda, (double)doubleProps[uda]);
                }
                else if (intProps.ContainsKey(uda))
                {
                    part.SetUserProperty(uda, (int)intProps[uda]);
                }
            }
        }
    }

    private void Create_weld(List<Part> parts)
    {
        // Welds only when createAsm is 0: parts[0] to parts[1], and parts[1] to parts[2] when
        // there are exactly three, so in the three-plate layouts the middle plate is welded to
        // both outer plates.
        if (pluginData.createAsm == 0)
        {
            int partCount = parts.Count;
            int i = 1;
            if (partCount > i)
            {
                CreatePartWeld(parts[0], parts[1]);
                if (parts.Count == 3)
                {
                    CreatePartWeld(parts[1], parts[2]);
                }
            }
        }
    }

    private void CreatePartWeld(Part mWeld, Part oWeld)
    {
        // Every weld property comes from the dialog data; the same root face, effective throat and
        // root opening are used above and below.
        Weld weldPart = new Weld();
        BaseWeld baseWeld = weldPart;
        baseWeld.MainObject = mWeld;
        baseWeld = weldPart;
        baseWeld.SecondaryObject = oWeld;
        weldPart.SizeAbove = this.pluginData.sizeAbove;
        weldPart.SizeBelow = this.pluginData.sizeBelow;
        weldPart.TypeAbove = (BaseWeld.WeldTypeEnum)pluginData.typeAb;
        weldPart.TypeBelow = (BaseWeld.WeldTypeEnum)pluginData.typeBel;
        weldPart.AngleAbove = this.pluginData.angleAb;
        weldPart.AngleBelow = pluginData.angleBel;
        weldPart.ContourAbove = (BaseWeld.WeldContourEnum)pluginData.contourAb;
        weldPart.ContourBelow = (BaseWeld.WeldContourEnum)pluginData.contourBel;
        weldPart.FinishAbove = (BaseWeld.WeldFinishEnum)pluginData.finishAb;
        weldPart.FinishBelow = (BaseWeld.WeldFinishEnum)pluginData.finishBel;
        weldPart.LengthAbove = this.pluginData.lengthAb;
        weldPart.LengthBelow = this.pluginData.lengthBel;
        weldPart.PitchAbove = this.pluginData.pitchAb;
        weldPart.PitchBelow = this.pluginData.pitchBel;
        weldPart.PrefixAboveLine = this.pluginData.prefixAb;
        weldPart.PrefixBelowLine = this.pluginData.prefixBel;
        // With the table {true, false}, around 0 gives an all-around weld and around 1 does not;
        // shop is inverted, so the default shop 1 gives ShopWeld true.
        weldPart.AroundWeld = this.bln_array[this.pluginData.around];
        weldPart.ShopWeld = !this.bln_array[this.pluginData.shop];
        weldPart.RootFaceAbove = this.pluginData.rootFace;
        weldPart.RootFaceBelow = this.pluginData.rootFace;
        weldPart.IntermittentType = (BaseWeld.WeldIntermittentTypeEnum)pluginData.stitch;
        weldPart.ReferenceText = this.pluginData.refText;
        weldPart.EffectiveThroatAbove = this.pluginData.effThroat;
        weldPart.EffectiveThroatBelow = this.pluginData.effThroat;
        weldPart.RootOpeningAbove = this.pluginData.rootOpen;
        weldPart.RootOpeningBelow = this.pluginData.rootOpen;
        weldPart.Insert();
    }

    private CutPlane CutPy(Point start, Point end)
    {
        // The plane contains the line from start to end and the -Z direction, so it passes through
        // both cut points across the member's Z extent.
        CutPlane py = new CutPlane();
        py.Plane.Origin = start;
        py.Plane.AxisX = new Vector(end - start);
        py.Plane.AxisY = new Vector(0.0, 0.0, -1.0);
        return py;
    }

    //Make a fitting at the point, across the beam
    private Fitting CreateFitting(Point origin)
    {
        // Axes along Y and Z make the fitting plane perpendicular to X, the length direction in
        // this layout, through the given point.
        Fitting fit = new Fitting();
        fit.Plane.Origin = new Point(origin);
        fit.Plane.AxisX = new Vector(0.0, 1.0, 0.0);
        fit.Plane.AxisY = new Vector(0.0, 0.0, 1.0);
        return fit;
    }

    //Looks at the distance offset
    private bool transformation_point(Beam mybeam, ref Point pp)
    {
        // Returns true when start and end share X and Y (by Compare.EQ), which selects the along-Z
        // rules in transformationBeam.
        bool hor_vert = false;
        // The current plane is saved, the global plane is set for the matrix work, and the saved
        // plane is restored before returning.
        TransformationPlane currentPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
        if (Compare.EQ(mybeam.StartPoint.X, mybeam.EndPoint.X))
        {
            if (Compare.EQ(mybeam.StartPoint.Y, mybeam.EndPoint.Y))
            {
                hor_vert = true;
            }
        }
        // Pp is taken from the beam's coordinate system into the global one, shifted along global
        // axes, and taken back with the inverse matrix.
        Matrix myMatrix = MatrixFactory.FromCoordinateSystem(mybeam.GetCoordinateSystem());
        pp = myMatrix.Transform(pp);
        if (pluginData.position == 0)
        {
            // direction 0 to 5 moves the point along +X, +Y, +Z, -X, -Y, -Z; any other value
            // leaves it where it is, but the stagger still grows.
            switch (pluginData.direction)
            {
                case 0:
                    {
                        pp.X += this.distance_offset;
                        break;
                    }
                case 1:
                    {
                        pp.Y += this.distance_offset;
                        break;
                    }
                case 2:
                    {
                        pp.Z += this.distance_offset;
                        break;
                    }
                case 3:
                    {
                        pp.X -= this.distance_offset;
                        break;
                    }
                case 4:
                    {
                        pp.Y -= this.distance_offset;
                        break;
                    }
                case 5:
                    {
                        pp.Z -= this.distance_offset;
                        break;
                    }
            }
            // The step is added after use, so the first beam is not shifted; with the default 2000
            // the following beams move 2000, 4000 and so on.
            this.distance_offset += pluginData.distanceOffset;
        }
        myMatrix = MatrixFactory.ToCoordinateSystem(mybeam.GetCoordinateSystem());
        pp = myMatrix.Transform(pp);
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
        return hor_vert;
    }

    #region "Beams"

	//Assigning the first step.
	private List<double> sp_string_values(string H_samp) // I - BEAM
	{
		//PL200-300-400-16
		List<double> list_sp = new List<double>();
		// Keeps only the pieces that parse as doubles, so '300-12-8*150' gives [300, 12, 8, 150];
		// a piece that does not parse is dropped and shortens the list, which the count checks in
		// Addpart_back then catch.
		foreach(string item in H_samp.Split(new char[] { '-', '*' }))
		{
			double number;
			if (double.TryParse(item, out number)){
				list_sp.Add(number);
			}
		}
		return list_sp;
	}

	private List<double> gl_string_values(string H_samp)
	{
		List<double> list_ss = new List<double>();

		double value0 = 0.0;
		double value1 = 0.0;
		double value2 = 0.0;
		double value3 = 0.0;
		double value4 = 0.0;
		double value5 = 0.0;
		
		// Find Profile Filter object in catalog
		LibraryProfileItem libProItem = new LibraryProfileItem();
		// When the catalog has the profile, the result always holds six values in fixed slots, and
		// a slot whose symbol is absent stays 0.0; when it does not, the list is empty.
		if (libProItem.Select(H_samp))
		{
			// For each Profile Parameter in the profile object
			foreach (ProfileItemParameter proPar in libProItem.aProfileItemParameters)
			{
				string symbol = proPar.Symbol;
				if (symbol == null)
					continue;

				// Two of the slots accept either of two symbols, so different catalog profile
				// kinds fill the same position.
				if (symbol == StringResources.so(28540))
					value0 = proPar.Value;
				else if (symbol == StringResources.so(28538))
					value3 = proPar.Value;
				else if (symbol == StringResources.so(28536) || symbol == StringResources.so(28486))
					value1 = proPar.Value;
				else if (symbol == StringResources.so(28485) || symbol == StringResources.so(28483))
					value2 = proPar.Value;
				else if (symbol == StringResources.so(28494))
					value4 = proPar.Value;
				else if (symbol == StringResources.so(28493))
					value5 = proPar.Value;
			}

			list_ss.Add(value0);
			list_ss.Add(value1);
			list_ss.Add(value2);
			list_ss.Add(value3);
			list_ss.Add(value4);
			list_ss.Add(value5);
		}

		return list_ss;
	}

	//Find the name of the profiletype.
	private int pp_name(string H_name) // I - BEAM
	{
		// Classifies the whole string by its separator counts: 2 dashes and 1 star give 1, 3
		// dashes and 2 stars give 2, 3 dashes and 1 star give 3, and anything else gives 4. For
		// example, '500-300-10-20*250' gives 3.
		int dash = No_signs(H_name, '-');
		int star = No_signs(H_name, '*');

		if (dash == 2 && star == 1)
			return 1;

		if (dash == 3 && star == 2)
			return 2;

		if (dash == 3)
		{
			if (star == 1)
				return 3;
		}

		return 4;
	}

	//Find the number of sighn in the profile name.
	private int No_signs(string str, char SS)
	{
		int counter = 0;
		
		foreach (char letter in str)
		{
			if (letter == SS) counter += 1;
		}
		
		return counter;
	}

	//Make the profilestring.
	private string PlateProfile(double x1, double x2)
	{
		// Numbers are formatted in the current culture, so a decimal comma is turned into a dot;
		// 12.5 written as '12,5' becomes '12.5'.
		string st = pluginData.platePrefix + x1.ToString() + StringResources.so(28542) + x2.ToString();
		return st.Replace(',', '.');
	}

	//Make the profilestring without the plate prefix.
	private string SubLengthProfile(double x1, double x2)
	{
		// Used for polybeam plates, where Create_Plates adds the prefix.
		string st = x1.ToString() + StringResources.so(28542) + x2.ToString();
		return st.Replace(',', '.');
	}

	//Make a part together
	private Beam beam_new(Point S, Point E, string profstring, Part myPart, Position.PlaneEnum plane, Position.DepthEnum depth) // makes a new beam: O - BEAM
	{
		// Geometry, profile and position come from the arguments; name, material, class and
		// numbering take the dialog value unless it holds the DEF or DEF_STR marker, in which case
		// the source part's value is kept.
		Beam newBeam = new Beam
		{
			StartPoint = S,
			EndPoint = E,
			Profile = { ProfileString = profstring },
			Name = ChooseValue(pluginData.name, myPart.Name),
			Material = { MaterialString = ChooseValue(pluginData.material, myPart.Material.MaterialString) },
			Class = ChooseValue(pluginData.classString, myPart.Class),
			Position = { Plane=plane, Depth=depth },
			PartNumber = { Prefix = ChooseValue(pluginData.partPref, myPart.PartNumber.Prefix),
						   StartNumber = ChooseValue(pluginData.partStNum, myPart.PartNumber.StartNumber ) },
			AssemblyNumber = { Prefix = ChooseValue(pluginData.assemblyPref, myPart.AssemblyNumber.Prefix ),
							   StartNumber = ChooseValue(pluginData.assemblyStNum, myPart.AssemblyNumber.StartNumber) }

		};
		return newBeam;
	}

    #endregion
    //Pluginstuff
    #region Plugin stuff

	//Shifts the point by half of the profile size according to the beam position
    private void transformationBeam(ref Point point, Beam myBeam, double width, double depth, bool hor_vert)
	{
		// For a member along Z, Plane shifts Y by width/2 (RIGHT down, LEFT up) plus PlaneOffset,
		// and Depth shifts Z by ±depth/2 plus DepthOffset; width 300 with RIGHT moves Y by -150.
		if (hor_vert)
		{
			if (myBeam.Position.Plane == Position.PlaneEnum.RIGHT)
			{
				point.Y -= width / 2.0;
			}
			else if (myBeam.Position.Plane == Position.PlaneEnum.LEFT)
			{
				point.Y += width / 2.0;
			}
			point.Y += myBeam.Position.PlaneOffset;
			if (myBeam.Position.Depth == Position.DepthEnum.FRONT)
			{
				point.Z += depth / 2.0;
			}
			else if (myBeam.Position.Depth == Position.DepthEnum.BEHIND)
			{
				point.Z -= depth / 2.0;
			}
			point.Z += myBeam.Position.DepthOffset;
			return;
		}
		// Otherwise the roles swap: Plane moves Z by ±depth/2, Depth moves Y by ±width/2, and both
		// offsets are subtracted.
		if (myBeam.Position.Plane == Position.PlaneEnum.RIGHT)
		{
			point.Z += depth / 2.0;
		}
		else if (myBeam.Position.Plane == Position.PlaneEnum.LEFT)
		{
			point.Z -= depth / 2.0;
		}
		point.Z -= myBeam.Position.PlaneOffset;
		if (myBeam.Position.Depth == Position.DepthEnum.FRONT)
		{
			point.Y += width / 2.0;
		}
		else if (myBeam.Position.Depth == Position.DepthEnum.BEHIND)
		{
			point.Y -= width / 2.0;
		}
		point.Y -= myBeam.Position.DepthOffset;
	}

	//A method where chose valus from an variable
	private string ChooseValue(string Chose, string value)
	{
		// DEF_STR marks a dialog field left empty, so the fallback value is used.
		if (Chose == pelnovel.Constants.DEF_STR)
		{
			return value;
		}
		return Chose;
	}

	//A method where chose valus from an variable
	private int ChooseValue(int Chose, int val)
	{
		if (Chose == pelnovel.Constants.DEF)
		{
			return val;
		}
		return Chose;
	}

	//Get all the beams to convert.
	private List<BeamItem> GetData()
	{
		List<BeamItem> s_list= new List<BeamItem>();
		Tekla.Structures.Model.UI.ModelObjectSelector objs = new Tekla.Structures.Model.UI.ModelObjectSelector();
		int num = pluginData.partFilter;
		ModelObjectEnumerator enumerator;
		// A nonzero partFilter uses the objects currently selected in the UI; 0 takes every beam
		// in the model.
		if (num != 0)
		{
            enumerator = objs.GetSelectedObjects();
		}
		else
		{
			enumerator = model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
		}

		while (enumerator.MoveNext())
		{
			// Objects in the selection that are not beams are skipped.
			Beam beam = enumerator.Current as Beam;
			if(beam == null)
				continue;

            BeamItem item = new BeamItem(beam);
            int hiProfiles = pluginData.HIProfiles;
            int n = 1;
            if ((hiProfiles == n && item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_I) && item.H_I_beam)
            {
                s_list.Add(item);
            }
            else if (pluginData.HProfiles == 1 && item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_I)
            {
                s_list.Add(item);
            }
            else if (pluginData.TLUMCProfiles == 1)
            {
                if (item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_T ||
                    item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_L ||
                    item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_U ||
                    item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_P)
                {
                    s_list.Add(item);
                }
                else if (item.profile == ProfileItem.ProfileItemTypeEnum.PROFILE_C)
                {
                    s_list.Add(item);
                }
            }
		}
		return s_list;
	}

	//Correct the valus - In case the input controll box has nothing the default are set from here.
	private void CorrectMinus(ref PluginData data){
			// Each field still holding the DEF marker gets the listed default, such as
			// distanceOffset 2000 or shop 1; fields not listed, such as the profile switches,
			// copyHoles, createAsm and the UDA names, are left as they are.
			correIntMinus(ref data.partFilter, 0);
			correIntMinus(ref data.position, 0);
			correStrMinus(ref data.platePrefix, StringResources.so(28488));

			correDouMinus(ref data.offsetX, 1000.0);
			correDouMinus(ref data.offsetY, 0.0);
			correDouMinus(ref data.offsetZ, 0.0);
			correDouMinus(ref data.distanceOffset, 2000.0);
			correIntMinus(ref data.direction, 0);
			correDouMinus(ref data.sizeAbove, 100.0);
			correDouMinus(ref data.sizeBelow, 100.0);
			correIntMinus(ref data.typeAb, 0);
			correIntMinus(ref data.typeBel, 0);
			correDouMinus(ref data.angleAb, 0.0);
			correDouMinus(ref data.angleBel, 0.0);
			correIntMinus(ref data.contourAb, 0);
			correIntMinus(ref data.contourBel, 0);
			correIntMinus(ref data.finishAb, 0);
			correIntMinus(ref data.finishBel, 0);
			correDouMinus(ref data.lengthAb, 100.0);
			correDouMinus(ref data.lengthBel, 100.0);
			correDouMinus(ref data.pitchAb, 100.0);
			correDouMinus(ref data.pitchBel, 100.0);
			correIntMinus(ref data.around, 0);
			correIntMinus(ref data.shop, 1);
			correDouMinus(ref data.rootFace, 0.0);
			correIntMinus(ref data.stitch, 0);
			correDouMinus(ref data.effThroat, 0.0);
			correDouMinus(ref data.rootOpen, 0.0);
	}

	//In case it is the default, it replaces the value if it is the default
	private void correIntMinus(ref int value, int defaultValue)
	{
		// Works through ref, so the caller's PluginData field is changed directly.
		if (Compare.EQ(value, pelnovel.Constants.DEF))
		{
			value = defaultValue;
		}
	}

	//In case it is the default, it replaces the value if it is the default
	private void correDouMinus(ref double value, double defaultValue)
	{
		if (Compare.EQ(value, pelnovel.Constants.DEF))
		{
			value = defaultValue;
		}
	}

	//In case it is the default, it replaces the value if it is the default
	private void correStrMinus(ref string value, string defaultValue)
	{
		if (value == pelnovel.Constants.DEF_STR)
		{
			value = defaultValue;
		}
	}

    #endregion
}
