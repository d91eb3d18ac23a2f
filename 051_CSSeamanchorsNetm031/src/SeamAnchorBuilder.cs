/*
 * Builds anchor details along the seam between a main beam and a secondary beam, from settings
 * held in a StructuresData object. Callers first construct the builder with data and model, then
 * call InitializeInput, which loads the per-slot settings and the gap lists, and then
 * ProcessBeamPair. ProcessBeamPair turns those settings into a list of gaps along the seam. It
 * then uses that list for three passes: components placed at intersection hits, named components
 * that are welded on through pelnovel.Connection, and Detail objects. Fields carry the shared
 * state between these steps: slot arrays, position arrays, the work plane to restore, the
 * connection entries and the message list that is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Datatype;
using pelnovel;
using static CS_Seam_anchors_Net_m031.CS_Seam_anchors_Net_m031;
using Model = Tekla.Structures.Model.Model;

/// <summary>
/// Slot-indexed arrays have Constants.SlotCount entries. ProcessBeamPair binds slots 0 and 1 to the
/// secondary beam and slots 2 and 3 to the main beam, and every per-slot branch below tests the
/// index against those two pairs.
/// </summary>
class SeamAnchorBuilder
{
	//***** Private data
	//--- ---------------
	double mainLength, secondaryLength;
	/// <summary>
	/// Geometry computed by ProcessBeamPair in the main beam's direction plane: Z heights and
	/// centres of both solids, the usable seam length and the base level that eccentricity is
	/// measured from.
	/// </summary>
	double totalLength, freeLength, mainHeight, secondaryHeight, mainCenterZ, secondaryCenterZ, excentricityBase;
	/// <summary>
	/// LoadDetails writes indexes 0 to 3 of every slot array, so these arrays need at least four
	/// entries.
	/// </summary>
	int[] detailTypes = new int[Constants.SlotCount];
	string[] detailFiles = new string[Constants.SlotCount];
	int[] detailApplications = new int[Constants.SlotCount];
	int[] detailDirections = new int[Constants.SlotCount];
	int[] detailKinds = new int[Constants.SlotCount];
	/// <summary>
	/// Settings for the optional named components that get welded to a slot's beam; a slot takes
	/// part only with a non-empty name and a connection value above zero.
	/// </summary>
	string[] ccpNames = new string[Constants.SlotCount];
	string[] ccpFiles = new string[Constants.SlotCount];
	int[] ccpOrientations = new int[Constants.SlotCount];
	int[] ccpRotations = new int[Constants.SlotCount];
	int[] ccpSides = new int[Constants.SlotCount];
	int[] ccpConnections = new int[Constants.SlotCount];
	/// <summary>
	/// startCount and endCount include the leading 0.0 that InitializeInput inserts into each list,
	/// and they are set to 0 when the list sums to less than 0.1.
	/// </summary>
	int startCount, endCount, positionCount;
	double startTotal, endTotal;
	/// <summary>
	/// Filled by ProcessBeamPair as secondary, secondary, main, main.
	/// </summary>
	Beam[] beams = new Beam[Constants.SlotCount];
	StructuresData data;
	Model model;
	/// <summary>
	/// Created by the data constructor and never replaced, so repeated ProcessBeamPair calls return
	/// the same growing list.
	/// </summary>
	System.Collections.ArrayList messages;
	/// <summary>
	/// Set to -1 for detail kind 2 and to 1 otherwise before each detail eccentricity is computed.
	/// </summary>
	double sign = 1.0;
	/// <summary>
	/// Holds application * 10000000 + detail number per slot, as computed in InitializeInput.
	/// </summary>
	int[] detailCodes = new int[Constants.SlotCount + 1];
	Identifier componentId;
	/// <summary>
	/// mainStartDistance and secondaryStartDistance keep the entered start distance, because
	/// ProcessBeamPair later overwrites data.dist_start with an absolute X coordinate.
	/// </summary>
	double mainStartDistance, secondaryStartDistance, spacing;
	List<double> startDistances = new List<double>();
	List<double> endDistances = new List<double>();
	int[] detailNumbers = new int[Constants.SlotCount];
	/// <summary>
	/// Gap list along the seam: index 0 is the absolute X of the first point and each later entry
	/// is added to the running X. Its size is three times Constants.MaxListCount because the start
	/// list, the extra details and the end list are each capped at that count.
	/// </summary>
	double[] positions = new double[3 * Constants.MaxListCount];
	/// <summary>
	/// Per-beam gap lists measured across the beams; directions 1 and 2 of the component pass add
	/// them up as a Y offset.
	/// </summary>
	double[] mainPositions = new double[3 * Constants.MaxListCount];
	double[] secondaryPositions = new double[3 * Constants.MaxListCount];
	/// <summary>
	/// Running point of the current pass; each pass resets it before it walks the gap list.
	/// </summary>
	Point currentPoint;
	LineSegment intersectLine;
	Point[] inputPoints = new Point[Constants.InputPointCount];
	/// <summary>
	/// Lives for the whole builder, so the missing-weld message is added at most once even across
	/// several ProcessBeamPair calls.
	/// </summary>
	bool weldWarningShown = false;
	/// <summary>
	/// Entries for welded components; ProcessBeamPair only adds to it and then hands the whole list
	/// to SeparateAssemblies and ConnectParts.
	/// </summary>
	List<Constants.ConnectionEntry> connections = new List<Constants.ConnectionEntry>();

	//***** Constructors
	//--- ---------------
	public SeamAnchorBuilder()
	{
	}

	/// <summary>
	/// The parameterless constructor leaves data, model and messages unset, so InitializeInput and
	/// ProcessBeamPair need this one.
	/// </summary>
	public SeamAnchorBuilder(
		ref StructuresData structuresData,
		ref Tekla.Structures.Model.Model currentModel)
	{
		data = structuresData;
		model = currentModel;
		messages = new System.Collections.ArrayList();
	}

	//******************************
	int AddMessage(string message)
	{
		// Returns 1 when the message is new and 0 for a duplicate; ProcessBeamPair calls
		// messages.Add directly, so its own messages are not de-duplicated.
		if (!messages.Contains(message))
			messages.Add(message);
		else
			return 0;

		return 1;
	}

	//******************************
	public void LoadDetails()
	{
		// Copies the four numbered data fields of each setting into slots 0 to 3; later defaults
		// and changes act on these copies, not on the data fields.
		detailTypes[0] = data.det1;
		detailTypes[1] = data.det2;
		detailTypes[2] = data.det3;
		detailTypes[3] = data.det4;
		detailFiles[0] = data.det_file1;
		detailFiles[1] = data.det_file2;
		detailFiles[2] = data.det_file3;
		detailFiles[3] = data.det_file4;
		detailApplications[0] = data.det_appl1;
		detailApplications[1] = data.det_appl2;
		detailApplications[2] = data.det_appl3;
		detailApplications[3] = data.det_appl4;
		detailDirections[0] = data.det_dir1;
		detailDirections[1] = data.det_dir2;
		detailDirections[2] = data.det_dir3;
		detailDirections[3] = data.det_dir4;
		detailKinds[0] = data.det_type1;
		detailKinds[1] = data.det_type2;
		detailKinds[2] = data.det_type3;
		detailKinds[3] = data.det_type4;
		// Name, file, orientation, rotation, side and connection of each slot's named component.
		ccpNames[0] = data.ccp_name1;
		ccpNames[1] = data.ccp_name2;
		ccpNames[2] = data.ccp_name3;
		ccpNames[3] = data.ccp_name4;
		ccpFiles[0] = data.ccp_file1;
		ccpFiles[1] = data.ccp_file2;
		ccpFiles[2] = data.ccp_file3;
		ccpFiles[3] = data.ccp_file4;
		ccpOrientations[0] = data.ccp_orientation1;
		ccpOrientations[1] = data.ccp_orientation2;
		ccpOrientations[2] = data.ccp_orientation3;
		ccpOrientations[3] = data.ccp_orientation4;
		ccpRotations[0] = data.ccp_rotation1;
		ccpRotations[1] = data.ccp_rotation2;
		ccpRotations[2] = data.ccp_rotation3;
		ccpRotations[3] = data.ccp_rotation4;
		ccpSides[0] = data.ccp_side1;
		ccpSides[1] = data.ccp_side2;
		ccpSides[2] = data.ccp_side3;
		ccpSides[3] = data.ccp_side4;
		ccpConnections[0] = data.ccp_connection1;
		ccpConnections[1] = data.ccp_connection2;
		ccpConnections[2] = data.ccp_connection3;
		ccpConnections[3] = data.ccp_connection4;
	}

	//******************************
	public void InitializeInput()
	{
		// tolerate errors in input data. fix the erroneous values
		data.Validate();
		// LoadDetails runs after Validate so the arrays get the validated values, and before the
		// Input.Def calls below, which act on the array copies.
		LoadDetails();
		// Both per-beam start distances begin as the entered value; location modes 5 and 6 later
		// turn them into distances from each beam's midpoint.
		mainStartDistance = data.dist_start;
		secondaryStartDistance = data.dist_start;

		// l o c a t i o n
		Input.Def(ref data.extra_dist_start, "");
		startCount = Input.ParseFloatList(data.extra_dist_start, ref startDistances);
		// The leading 0.0 puts the first user gap at index 1, matching the position loops that
		// start at j = 1. For example, gaps 100 and 200 give [0, 100, 200], a count of 3 and a
		// total of 300.
		startDistances.Insert(0, 0.0);
		startCount++;
		startTotal = 0.0; // total
		for (int j = 0; j < startDistances.Count; j++)
		{
			startTotal += startDistances[j];
		}
		// The count is capped at Constants.MaxListCount, while the total still sums every parsed value, so
		// with a long list the total can include gaps that are not placed.
		if (startCount > Constants.MaxListCount)
		{
			startCount = Constants.MaxListCount;
		}
		// A total below 0.1 counts as no start list at all, which makes ProcessBeamPair skip it
		// because it tests startTotal > 0.
		if (startTotal < 0.1)
		{
			startTotal = 0.0;
			startCount = 0;
		}

		// data.nr_extra_det is the number of equally spaced points between the start and end gaps.
		Input.Def(ref data.nr_extra_det, 0);
		// The number of extra details is clamped to the range 0 to Constants.MaxListCount because it sizes
		// the writes into the position arrays.
		if (data.nr_extra_det < 0)
		{
			data.nr_extra_det = 0;
		}
		else if (data.nr_extra_det > Constants.MaxListCount)
		{
			data.nr_extra_det = Constants.MaxListCount;
		}

		Input.Def(ref data.extra_dist_end, "");
		// The end list gets the same treatment as the start list: a leading 0.0, a cap on the
		// count and a reset to 0 when the total is below 0.1.
		endCount = Input.ParseFloatList(data.extra_dist_end, ref endDistances);
		endDistances.Insert(0, 0.0);
		endCount++;
		endTotal = 0.0; // total
		for (int j = 0; j < endDistances.Count; j++)
		{
			endTotal += endDistances[j];
		}
		if (endCount > Constants.MaxListCount)
		{
			endCount = Constants.MaxListCount;
		}
		if (endTotal < 0.1)
		{
			endTotal = 0.0;
			endCount = 0;
		}

		// d e t a i l s

		Input.Def(ref data.global_dir, 0);
		// These defaults are applied to the array copies made by LoadDetails.
		Input.Def(ref detailFiles[0], ResourceStrings.LookupString(19459));
		Input.Def(ref detailApplications[0], 0);
		Input.Def(ref detailDirections[0], 0);
		Input.Def(ref detailKinds[0], 1);
		Input.Def(ref detailFiles[1], ResourceStrings.LookupString(19459));
		Input.Def(ref detailApplications[1], 0);
		Input.Def(ref detailDirections[1], 0);
		Input.Def(ref detailKinds[1], 1);
		Input.Def(ref detailFiles[2], ResourceStrings.LookupString(19459));
		Input.Def(ref detailApplications[2], 0);
		Input.Def(ref detailDirections[2], 0);
		Input.Def(ref detailKinds[2], 1);
		Input.Def(ref detailFiles[3], ResourceStrings.LookupString(19459));
		Input.Def(ref detailApplications[3], 0);
		Input.Def(ref detailDirections[3], 0);
		Input.Def(ref detailKinds[3], 1);
		// A direction left at 0 becomes 4 for the secondary-beam slots and 3 for the main-beam
		// slots, so the component pass never sees direction 0.
		for (int i = 0; i < Constants.SlotCount; i++)
		{
			if ((detailDirections[i] == 0) && ((i == 0) || (i == 1)))
				detailDirections[i] = 4;
			if ((detailDirections[i] == 0) && ((i == 2) || (i == 3)))
				detailDirections[i] = 3;
		}
		// c c - p r o f i l e s
		Input.Def(ref ccpNames[0], "");
		Input.Def(ref ccpFiles[0], ResourceStrings.LookupString(19459));
		Input.Def(ref ccpOrientations[0], 0);
		Input.Def(ref ccpRotations[0], 0);
		Input.Def(ref ccpSides[0], 1);
		Input.Def(ref ccpConnections[0], 0);
		Input.Def(ref ccpNames[1], "");
		Input.Def(ref ccpFiles[1], ResourceStrings.LookupString(19459));
		Input.Def(ref ccpOrientations[1], 0);
		Input.Def(ref ccpRotations[1], 0);
		Input.Def(ref ccpSides[1], 1);
		Input.Def(ref ccpConnections[1], 0);
		Input.Def(ref ccpNames[2], "");
		Input.Def(ref ccpFiles[2], ResourceStrings.LookupString(19459));
		Input.Def(ref ccpOrientations[2], 0);
		Input.Def(ref ccpRotations[2], 0);
		Input.Def(ref ccpSides[2], 0);
		Input.Def(ref ccpConnections[2], 0);
		Input.Def(ref ccpNames[3], "");
		Input.Def(ref ccpFiles[3], ResourceStrings.LookupString(19459));
		Input.Def(ref ccpOrientations[3], 0);
		Input.Def(ref ccpRotations[3], 0);
		Input.Def(ref ccpSides[3], 0);
		Input.Def(ref ccpConnections[3], 0);

		Input.Def(ref data.print_info, 0);

		// Maps each detail type to a number and builds detailCodes. Trace for type 1 with
		// application 9: number 1008, code 9 * 10000000 + 1008 = 90001008, stored number 90001008
		// - 1000 = 90000008. The detail pass later adds 1000 back.
		for (int i = 0; i < Constants.SlotCount; i++)
		{
			if (detailTypes[i] == 0)
				detailNumbers[i] = 0;
			else if (detailTypes[i] == 1)
				detailNumbers[i] = 1008;
			else if (detailTypes[i] == 2)
				detailNumbers[i] = 8;
			else if (detailTypes[i] == 3)
				detailNumbers[i] = 1011;
			else if (detailTypes[i] == 4)
				detailNumbers[i] = 1007;
			// Type 2 maps to 8 and is raised to 1008 below, so it ends with the same code as type
			// 1.
			if (detailTypes[i] > 0)
			{
				// With the name cleared, the weld-connection pass in ProcessBeamPair skips this
				// slot, because that pass needs a non-empty name.
				ccpNames[i] = string.Empty; // to generate quiet numbering
				if (detailNumbers[i] < 1000)
					detailNumbers[i] = detailNumbers[i] + 1000;
				// With application 0 the code equals the number itself, for example 1011 for type
				// 3.
				detailCodes[i] = detailApplications[i] * 10000000 + detailNumbers[i];
				if (detailNumbers[i] > 1000)
				{
					detailNumbers[i] = detailCodes[i] - 1000;
				}
			}
		}
	}

	//******************************
	public System.Collections.ArrayList ProcessBeamPair(Beam mainBeam, Beam secondaryBeam)
	{
		// If either beam is null, nothing is placed and the current message list is returned
		// unchanged.
		if ((mainBeam != null) && (secondaryBeam != null))
		{
			beams[0] = beams[1] = secondaryBeam;
			beams[2] = beams[3] = mainBeam;

			// w o r k   p l a n e 

			WorkPlaneHandler workPlane = model.GetWorkPlaneHandler();
			// All geometry below is read in the main beam's coordinate system, which becomes the
			// current work plane.
			CoordinateSystem mainBeamSystem = mainBeam.GetCoordinateSystem();
			TransformationPlane mainBeamPlane = new TransformationPlane(mainBeamSystem);
			workPlane.SetCurrentTransformationPlane(mainBeamPlane);

			CoordinateSystem directionSystem = new CoordinateSystem();
			// global_dir chooses the Y axis of the direction plane as +Y, -Y, +Z or -Z of the main
			// beam system, while X stays on the main beam's local X.
			if (data.global_dir == 0)
			{
				directionSystem.Origin = new Point(0, 0, 0);
				directionSystem.AxisX = new Vector(1000, 0, 0);
				directionSystem.AxisY = new Vector(0, 1000, 0);
			}
			if (data.global_dir == 1)
			{
				directionSystem.Origin = new Point(0, 0, 0);
				directionSystem.AxisX = new Vector(1000, 0, 0);
				directionSystem.AxisY = new Vector(0, -1000, 0);
			}
			else if (data.global_dir == 2)
			{
				directionSystem.Origin = new Point(0, 0, 0);
				directionSystem.AxisX = new Vector(1000, 0, 0);
				directionSystem.AxisY = new Vector(0, 0, 1000);
			}
			else if (data.global_dir == 3)
			{
				directionSystem.Origin = new Point(0, 0, 0);
				directionSystem.AxisX = new Vector(1000, 0, 0);
				directionSystem.AxisY = new Vector(0, 0, -1000);
			}
			// directionSystem is given in the main beam's plane, so SetPlane sets it from there.
			new SetPlane(model).Begin(directionSystem);

			// h e i g h t

			Solid mainSolid = mainBeam.GetSolid();
			Solid secondarySolid = secondaryBeam.GetSolid();
			// Heights and centres are Z extents of the solids' bounding points in the direction
			// plane.
			mainHeight = mainSolid.MaximumPoint.Z - mainSolid.MinimumPoint.Z;
			secondaryHeight = secondarySolid.MaximumPoint.Z - secondarySolid.MinimumPoint.Z;
			mainCenterZ = (mainSolid.MaximumPoint.Z + mainSolid.MinimumPoint.Z) * 0.5;
			secondaryCenterZ = (secondarySolid.MaximumPoint.Z + secondarySolid.MinimumPoint.Z) * 0.5;

			// l o c a t i o n

			mainLength = Math.Abs(mainSolid.MaximumPoint.X - mainSolid.MinimumPoint.X);
			secondaryLength = Math.Abs(secondarySolid.MaximumPoint.X - secondarySolid.MinimumPoint.X);
			// location_system picks the seam range. For mode 0 with main X from 0 to 6000,
			// secondary X from 1000 to 5000, start 200 and end 300: overlap 4000 - 500 = 3500, and
			// data.dist_start becomes 200 + 1000 = 1200.
			if (data.location_system == 0) // zero point
			{
				totalLength = Math.Min(mainSolid.MaximumPoint.X, secondarySolid.MaximumPoint.X) -
					Math.Max(mainSolid.MinimumPoint.X, secondarySolid.MinimumPoint.X) -
					data.dist_start - data.dist_end;
				// From here on data.dist_start is an absolute X in the direction plane and no
				// longer the entered distance.
				data.dist_start = data.dist_start + Math.Max(mainSolid.MinimumPoint.X, secondarySolid.MinimumPoint.X);
			}
			else if (data.location_system == 1) // main part
			{
				totalLength = mainLength - data.dist_start - data.dist_end;
				data.dist_start = data.dist_start + mainSolid.MinimumPoint.X;
			}
			else if (data.location_system == 2) // secondary part
			{
				totalLength = secondaryLength - data.dist_start - data.dist_end;
				data.dist_start = data.dist_start + secondarySolid.MinimumPoint.X;
			}
			else if (data.location_system == 3) // outside
			{
				totalLength = secondarySolid.MaximumPoint.X - mainSolid.MinimumPoint.X - data.dist_start - data.dist_end;
				data.dist_start = data.dist_start + mainSolid.MinimumPoint.X;
			}
			else if (data.location_system == 4) // inside
			{
				totalLength = mainSolid.MaximumPoint.X - secondarySolid.MinimumPoint.X - data.dist_start - data.dist_end;
				data.dist_start = data.dist_start + secondarySolid.MinimumPoint.X;
			}
			else if (data.location_system == 5) // midpoint from main part
			{
				// Midpoint modes measure both distances from the beam centre. With main X from 0
				// to 6000, start 500 and end 700, the range runs from 2500 for 1200, ending at
				// 3700.
				totalLength = data.dist_start + data.dist_end;
				data.dist_start = (mainSolid.MinimumPoint.X + mainSolid.MaximumPoint.X) * 0.5 - data.dist_start;
			}
			else if (data.location_system == 6) // midpoint from secondary part
			{
				totalLength = data.dist_start + data.dist_end;
				data.dist_start = (secondarySolid.MinimumPoint.X + secondarySolid.MaximumPoint.X) * 0.5 - data.dist_start;
			}

			// Fixed start and end gaps are taken from the range, and the rest is split into
			// nr_extra_det + 1 equal gaps. The clamp in InitializeInput keeps the divisor at 1 or
			// more.
			freeLength = totalLength - startTotal - endTotal;
			spacing = freeLength / (data.nr_extra_det + 1);


			// Trace with start gaps 100 and 200, two extra details, no end gaps and a range of
			// 3000: spacing = 2700 / 3 = 900. The result is positions [dist_start, 100, 200, 900,
			// 900, 900] with a count of 6, and the last point lands at dist_start + 3000.
			positionCount = 2;
			positions[0] = data.dist_start;
			// This value is always replaced below, either by the first start gap or by the
			// spacing.
			positions[1] = totalLength;
			if (startTotal > 0.0)
			{
				for (int j = 1; j < startCount; j++)
				{
					positions[j] = startDistances[j];
				}
				positionCount += (startCount - 1);
			}
			if (data.nr_extra_det > 0)
			{
				for (int j = 0; j < data.nr_extra_det + 1; j++)
				{
					positions[positionCount - 1 + j] = spacing;
				}
				positionCount += data.nr_extra_det;
			}
			else
				positions[positionCount - 1] = spacing;
			if (endTotal > 0.0)
			{
				for (int j = 1; j < endCount; j++)
				{
					positions[positionCount - 1 + j] = endDistances[j];
				}
				positionCount = positionCount + (endCount - 1);
			}
			// w i n d o w  o p e n i n g  f r o m   b o t h  e n d s
			if (data.left_right == 1) // only left
				positionCount--;
			// Only-right folds the first gap into the start and shifts the rest down, which drops
			// the first point; only-left simply drops the last point.
			if (data.left_right == 2) // only right
			{
				positions[0] = positions[0] + positions[1];
				for (int j = 1; j < positionCount - 1; j++)
				{
					positions[j] = positions[j + 1];
				}
				positionCount--;
			}

			// f i r s t  p o i n t 

			Vector xaxis = new Vector(0, 1000, 0);
			// The new plane's X runs along the old Y and its Y along the old -X, with its origin
			// at the main solid's maximum X and minimum Y. The old X extent of the solids is then
			// their Y extent.
			Vector yaxis = new Vector(-1000, 0, 0);
			// SetWorkPlane returns the plane that was current before it changes, so directionPlane
			// is the plane to restore at the start of the detail passes.
			Point origin = new Point(mainSolid.MaximumPoint.X, mainSolid.MinimumPoint.Y, 0);
			Tekla.Structures.Model.TransformationPlane directionPlane =
				SetWorkPlane(origin, xaxis, yaxis);

			// The solids are read again in the rotated plane, so mainLength2 and secondaryLength2
			// are the beam extents across the seam direction.
			Solid mainSolid2 = mainBeam.GetSolid();
			Solid secondarySolid2 = secondaryBeam.GetSolid();
			double mainLength2 = Math.Abs(mainSolid2.MaximumPoint.X - mainSolid2.MinimumPoint.X);
			double secondaryLength2 = Math.Abs(secondarySolid2.MaximumPoint.X - secondarySolid2.MinimumPoint.X);
			double mainTotal = 0, secondaryTotal = 0;
			// Modes 0 to 4 all use each beam's own full extent here, whatever range totalLength
			// used.
			if ((data.location_system == 0) ||
				(data.location_system == 1) ||
				(data.location_system == 2) ||
				(data.location_system == 3) ||
				(data.location_system == 4))
			{
				mainTotal = mainLength2 - mainStartDistance - data.dist_end;
				secondaryTotal = secondaryLength2 - secondaryStartDistance - data.dist_end;
			}
			else if (
				(data.location_system == 5) ||
				(data.location_system == 6))
			{
				mainTotal = mainStartDistance + data.dist_end;
				// Same midpoint rule as above, applied to each beam's cross extent.
				mainStartDistance = mainLength2 / 2 - mainStartDistance;
				secondaryTotal = secondaryStartDistance + data.dist_end;
				secondaryStartDistance = secondaryLength2 / 2 - secondaryStartDistance;
			}

			// The per-beam gap lists repeat the seam list layout with their own spacing.
			double mainFree = mainTotal - startTotal - endTotal;
			double secondaryFree = secondaryTotal - startTotal - endTotal;
			double mainSpacing = mainFree / (data.nr_extra_det + 1);
			double secondarySpacing = secondaryFree / (data.nr_extra_det + 1);

			int sideCount = 2;
			mainPositions[0] = mainStartDistance;
			mainPositions[1] = mainTotal;
			secondaryPositions[0] = secondaryStartDistance;
			secondaryPositions[1] = secondaryTotal;
			if (startTotal > 0.0)
			{
				for (int j = 1; j < startCount; j++)
				{
					mainPositions[j] = startDistances[j];
					secondaryPositions[j] = startDistances[j];
				}
				sideCount += (startCount - 1);
			}
			if (data.nr_extra_det > 0)
			{
				for (int j = 0; j < data.nr_extra_det + 1; j++)
				{
					mainPositions[sideCount - 1 + j] = mainSpacing;
					secondaryPositions[sideCount - 1 + j] = secondarySpacing;
				}
				sideCount += data.nr_extra_det;
			}
			else
			{
				mainPositions[sideCount - 1] = mainSpacing;
				secondaryPositions[sideCount - 1] = secondarySpacing;
			}
			if (endTotal > 0.0)
			{
				for (int j = 1; j < endCount; j++)
				{
					mainPositions[sideCount - 1 + j] = endDistances[j];
					secondaryPositions[sideCount - 1 + j] = endDistances[j];
				}
				sideCount = sideCount + (endCount - 1);
			}

			// w i n d o w  o p e n i n g  f r o m   b o t h  e n d s
			if (data.left_right == 2) // only right
			{
				// Only-right shifts these lists in the same way, but sideCount is not read after
				// this point.
				mainPositions[0] = mainPositions[0] + mainPositions[1];
				secondaryPositions[0] = secondaryPositions[0] + secondaryPositions[1];
				for (int j = 1; j < sideCount - 1; j++)
				{
					mainPositions[j] = mainPositions[j + 1];
					secondaryPositions[j] = secondaryPositions[j + 1];
				}
			}

			// a d d    d e t a i l s 

			workPlane.SetCurrentTransformationPlane(directionPlane);
			mainSolid = mainBeam.GetSolid();
			secondarySolid = secondaryBeam.GetSolid();

			// For references 1 and 4 the stored eccentricity changes sign in data itself before
			// the base is picked.
			if ((data.excentr_ref == 1) || (data.excentr_ref == 4))
				data.excentr = -1 * data.excentr;
			// 'relativni uroven centroidu'
			excentricityBase = 0;
			// The offset later used is excentr - beam centre Z - base, so the base moves the
			// reference level from the beam centre to the chosen face.
			if (data.excentr_ref == 0) // centroid from main part
				excentricityBase = 0;
			else if (data.excentr_ref == 1) // bottom of main part
				excentricityBase = mainSolid.MinimumPoint.Z;
			else if (data.excentr_ref == 2) // top of main part
				excentricityBase = mainSolid.MaximumPoint.Z;
			else if (data.excentr_ref == 3) // centroid from secondary part
				excentricityBase = -secondaryCenterZ;
			else if (data.excentr_ref == 4) // top of secondary part
				excentricityBase = -secondarySolid.MaximumPoint.Z;
			else if (data.excentr_ref == 5) // bottom of secondary part
				excentricityBase = -secondarySolid.MinimumPoint.Z;

			Polygon localIntersection = new Polygon();
			bool inserted = false;
			int jointType = 0;
			Tekla.Structures.Model.Component com = new Tekla.Structures.Model.Component();
			ComponentInput comInput = new ComponentInput();
			Tekla.Structures.Model.Polygon inputPolygon = new Tekla.Structures.Model.Polygon();
			Tekla.Structures.Model.Polygon intersectionPolygon = new Tekla.Structures.Model.Polygon();

			for (int j = 0; j < Constants.SlotCount; j++)
			{
				// Only slots whose type equals Constants.ComponentDetailType take the component-based path; other
				// positive types use the Detail path further down.
				if (detailTypes[j] == Constants.ComponentDetailType)
				{
					// detail for end connection as a member
					localIntersection = new Polygon();
					jointType = 0;
					inputPolygon = new Polygon();
					intersectionPolygon = new Polygon();
					com = new Tekla.Structures.Model.Component();
					comInput = new ComponentInput();
					// The trial component gets a two-point polygon at the origin and is inserted
					// only so the joint type attribute can be read back; it is then deleted.
					inputPolygon.Points.Add(new Point(0, 0, 0));
					inputPolygon.Points.Add(new Point(0, 0, 0));
					comInput.AddInputObject(beams[j]);
					comInput.AddInputPolygon(inputPolygon);
					com.SetComponentInput(comInput);
					com.LoadAttributesFromFile(detailFiles[j]);
					com.Number = detailNumbers[j];
					// If this insert fails, jointType stays 0 and every position of the slot gets
					// an empty input polygon.
					inserted = com.Insert();
					if (inserted)
					{
						com.GetAttribute(ResourceStrings.LookupString(19964), ref jointType);
						com.Delete();
						// com is set to null on both branches and replaced inside the position
						// loop, or by a new one at the next slot.
						com = null;
					}
					else
					{
						messages.Add(ResourceStrings.LookupString(19958) + com.Number + ResourceStrings.LookupString(19949));
						com = null;
					}

					// Each slot restarts X at 0, so positions[0] puts its first point at the
					// absolute seam start.
					currentPoint = new Point(0, 0, 0);
					double eccentricityOffset = 0;
					// Secondary-beam slots measure from the secondary centre and main-beam slots
					// from the main centre.
					if ((j == 0) || (j == 1))
					{
						eccentricityOffset = data.excentr - secondaryCenterZ - excentricityBase;
					}
					else if ((j == 2) || (j == 3))
					{
						eccentricityOffset = data.excentr - mainCenterZ - excentricityBase;
					}

					double offsetY = 0;

					// X accumulates the seam gaps; directions 1 and 2 also accumulate offsetY from
					// the per-beam lists.
					for (int positionIndex = 0; positionIndex < positionCount; positionIndex++)
					{
						currentPoint.X = currentPoint.X + positions[positionIndex];
						Tekla.Structures.Model.Polygon polyray = new Tekla.Structures.Model.Polygon();
						// Each direction builds a long segment through the current point that
						// crosses the beam, plus three corner points of one face of the beam's
						// bounding box. The ±5000000 ends reach past any solid.
						if (detailDirections[j] == 1) // upper flange
						{
							// Directions 1 and 2 run the segment along X at a Y offset, while
							// directions 3 to 6 run it along Y or Z at the current X.
							if ((j == 0) || (j == 1))
							{
								offsetY += secondaryPositions[positionIndex];
								Point minpoint = new Point(-5000000, secondarySolid.MinimumPoint.Y + offsetY, secondaryCenterZ + eccentricityOffset);
								Point maxpoint = new Point(5000000, secondarySolid.MinimumPoint.Y + offsetY, secondaryCenterZ + eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
							else if ((j == 2) || (j == 3))
							{
								offsetY += mainPositions[positionIndex];
								Point minpoint = new Point(-5000000, mainSolid.MinimumPoint.Y + offsetY, mainCenterZ + eccentricityOffset);
								Point maxpoint = new Point(5000000, mainSolid.MinimumPoint.Y + offsetY, mainCenterZ + eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
						}
						else if (detailDirections[j] == 2) // lower flange
						{
							if ((j == 0) || (j == 1))
							{
								offsetY += secondaryPositions[positionIndex];
								Point minpoint = new Point(5000000, secondarySolid.MinimumPoint.Y + offsetY, secondaryCenterZ + eccentricityOffset);
								Point maxpoint = new Point(-5000000, secondarySolid.MinimumPoint.Y + offsetY, secondaryCenterZ + eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
							else if ((j == 2) || (j == 3))
							{
								offsetY += mainPositions[positionIndex];
								Point minpoint = new Point(5000000, mainSolid.MinimumPoint.Y + offsetY, mainCenterZ + eccentricityOffset);
								Point maxpoint = new Point(-5000000, mainSolid.MinimumPoint.Y + offsetY, mainCenterZ + eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
						}
						else if (detailDirections[j] == 3) // left flange
						{
							// The eccentricity sign differs between the two beam groups and
							// between opposite sides, so the same value moves the line toward or
							// away from the matching flange.
							if ((j == 0) || (j == 1))
							{
								Point minpoint = new Point(currentPoint.X, -5000000, secondaryCenterZ - eccentricityOffset);
								Point maxpoint = new Point(currentPoint.X, 5000000, secondaryCenterZ - eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
							else if ((j == 2) || (j == 3))
							{
								Point minpoint = new Point(currentPoint.X, -5000000, mainCenterZ + eccentricityOffset);
								Point maxpoint = new Point(currentPoint.X, 5000000, mainCenterZ + eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
						}
						else if (detailDirections[j] == 4) // right flange
						{
							if ((j == 0) || (j == 1))
							{
								Point minpoint = new Point(currentPoint.X, 5000000, secondaryCenterZ + eccentricityOffset);
								Point maxpoint = new Point(currentPoint.X, -5000000, secondaryCenterZ + eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
							else if ((j == 2) || (j == 3))
							{
								Point minpoint = new Point(currentPoint.X, 5000000, mainCenterZ - eccentricityOffset);
								Point maxpoint = new Point(currentPoint.X, -5000000, mainCenterZ - eccentricityOffset);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
						}
						else if (detailDirections[j] == 5) // side
						{
							// The line is placed at the solid's mid width in Y, shifted by the
							// eccentricity.
							if ((j == 0) || (j == 1))
							{
								double hay4 = Math.Abs(secondarySolid.MaximumPoint.Y - secondarySolid.MinimumPoint.Y) / 2;
								Point minpoint = new Point(currentPoint.X, secondarySolid.MinimumPoint.Y + hay4 + eccentricityOffset, -5000000);
								Point maxpoint = new Point(currentPoint.X, secondarySolid.MinimumPoint.Y + hay4 + eccentricityOffset, 5000000);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
							else if ((j == 2) || (j == 3))
							{
								double hay3 = Math.Abs(mainSolid.MaximumPoint.Y - mainSolid.MinimumPoint.Y) / 2;
								Point minpoint = new Point(currentPoint.X, mainSolid.MinimumPoint.Y + hay3 - eccentricityOffset, -5000000);
								Point maxpoint = new Point(currentPoint.X, mainSolid.MinimumPoint.Y + hay3 - eccentricityOffset, 5000000);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MaximumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
						}
						else if (detailDirections[j] == 6) // back
						{
							if ((j == 0) || (j == 1))
							{
								double hay4 = Math.Abs(secondarySolid.MaximumPoint.Y - secondarySolid.MinimumPoint.Y) / 2;
								Point minpoint = new Point(currentPoint.X, secondarySolid.MinimumPoint.Y + hay4 - eccentricityOffset, 5000000);
								Point maxpoint = new Point(currentPoint.X, secondarySolid.MinimumPoint.Y + hay4 - eccentricityOffset, -5000000);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MinimumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MinimumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									secondarySolid.MaximumPoint.X,
									secondarySolid.MaximumPoint.Y,
									secondarySolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
							else if ((j == 2) || (j == 3))
							{
								double hay3 = Math.Abs(mainSolid.MaximumPoint.Y - mainSolid.MinimumPoint.Y) / 2;
								Point minpoint = new Point(currentPoint.X, mainSolid.MinimumPoint.Y + hay3 + eccentricityOffset, 5000000);
								Point maxpoint = new Point(currentPoint.X, mainSolid.MinimumPoint.Y + hay3 + eccentricityOffset, -5000000);
								intersectLine = new LineSegment(minpoint, maxpoint);
								Point rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MinimumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MinimumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
								rayPoint = new Point(
									mainSolid.MaximumPoint.X,
									mainSolid.MaximumPoint.Y,
									mainSolid.MinimumPoint.Z);
								polyray.Points.Add(rayPoint);
							}
						}

						// Intersects the slot's beam solid, read in the current plane, with the
						// line; no point means the line missed the beam.
						Solid slotSolid = beams[j].GetSolid();
						ArrayList points = new System.Collections.ArrayList();
						points = slotSolid.Intersect(intersectLine);
						intersectionPolygon.Points.Clear();
						intersectionPolygon.Points.AddRange(points.ToArray());
						bool intersect = false;
						if (intersectionPolygon.Points.Count > 0)
						{
							intersect = true;
						}
						Tekla.Structures.Model.TransformationPlane planeBeforeHit = null;
						Polygon localRay = null;
						if (intersect)
						{
							// The last returned point becomes the local origin for this position's
							// component.
							Point lastHit = new Point(intersectionPolygon.Points[intersectionPolygon.Points.Count - 1] as Point);
							// Both systems share axes, so the matrix only moves points by the hit.
							// A hit at (1200, 50, 300) maps point (1200, 150, 300) to (0, 100, 0).
							Matrix toLocal = GetTransformationMatrix(
								new Point(0, 0, 0), new Vector(1000, 0, 0),
								new Vector(0, 1000, 0), lastHit,
								new Vector(1000, 0, 0), new Vector(0, 1000, 0));
							planeBeforeHit = SetWorkPlane(
								lastHit, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
							localIntersection = new Polygon();
							for (int i = 0; i < intersectionPolygon.Points.Count; i++)
								localIntersection.Points.Add(toLocal.Transform(intersectionPolygon.Points[i] as Point));
							localRay = new Tekla.Structures.Model.Polygon();
							for (int i = 0; i < polyray.Points.Count; i++)
								localRay.Points.Add(toLocal.Transform(polyray.Points[i] as Point));
						}
						else
						{
							// On a miss the work plane was not changed, so skipping the restore
							// below is correct.
							messages.Add(ResourceStrings.LookupString(19922));
							continue;
						}

						inputPolygon.Points.Clear();
						// Joint types HitPointJointA and HitPointJointB take the hit point twice;
						// types FacePointsJointA and FacePointsJointB also need the three face
						// points first. Any other joint type leaves inputPolygon empty.
						if ((jointType == Constants.HitPointJointA) || (jointType == Constants.HitPointJointB))
						{
							inputPolygon.Points.Add(localIntersection.Points[localIntersection.Points.Count - 1] as Point);
							inputPolygon.Points.Add(localIntersection.Points[localIntersection.Points.Count - 1] as Point);
							// The changed jointType is what SetAttribute writes below and what the
							// next position of this slot tests.
							jointType = 0;
						}
						else if ((jointType == Constants.FacePointsJointA) || (jointType == Constants.FacePointsJointB))
						{
							inputPolygon.Points.Add(localRay.Points[0]);
							inputPolygon.Points.Add(localRay.Points[1]);
							inputPolygon.Points.Add(localRay.Points[2]);
							inputPolygon.Points.Add(localIntersection.Points[localIntersection.Points.Count - 1] as Point);
							inputPolygon.Points.Add(localIntersection.Points[localIntersection.Points.Count - 1] as Point);
							jointType = 2;
						}
						// A new component is inserted for each position with the slot's attributes
						// file and number, and the joint type is written back as an attribute.
						com = new Tekla.Structures.Model.Component();
						comInput = new ComponentInput();
						comInput.AddInputObject(beams[j]);
						comInput.AddInputPolygon(inputPolygon);
						com.SetComponentInput(comInput);
						com.LoadAttributesFromFile(detailFiles[j]);
						com.Number = detailNumbers[j];
						com.SetAttribute(ResourceStrings.LookupString(19964), jointType);
						inserted = com.Insert();
						if (!inserted)
						{
							messages.Add(ResourceStrings.LookupString(19958) + com.Number + ResourceStrings.LookupString(19949));
						}
						// Restores the plane that was current before the hit, so the next
						// SetWorkPlane starts from the same base and not from the last hit.
						if (intersect)
							workPlane.SetCurrentTransformationPlane(planeBeforeHit);
					}
				}
			}

			// w e l d    c o n n e c t i o n    t o    c o m p o n e n t   

			int index;
			double offset;
			for (index = 0; index < Constants.SlotCount; index++)
			{
				// componentId is reset for each slot and set again only after a successful insert.
				componentId = null;
				// Slots whose detail type was positive had their name cleared in InitializeInput,
				// so only pure named-component slots reach this pass.
				if ((ccpNames[index].Length > 0) && (ccpConnections[index] > 0))
				{
					currentPoint = new Point(0, 0, 0);
					offset = 0;
					if ((index == 0) || (index == 1))
					{
						// Same eccentricity rule as in the component pass.
						offset = data.excentr - secondaryCenterZ - excentricityBase;
					}
					else if ((index == 2) || (index == 3))
					{
						offset = data.excentr - mainCenterZ - excentricityBase;
					}
					// Walks the same seam positions as the component and detail passes.
					for (int wds1 = 0; wds1 < positionCount; wds1++)
					{
						currentPoint.X = currentPoint.X + positions[wds1];

						if ((index == 0) || (index == 1))
						{
							// Side 0 and side 1 run the line in opposite Y directions, and the Z
							// shift sign is flipped between the two beam groups.
							if (ccpSides[index] == 0)  // on the left flange
							{
								Point p1 = new Point(currentPoint.X, -5000000, secondaryCenterZ - offset);
								Point p2 = new Point(currentPoint.X, 5000000, secondaryCenterZ - offset);
								intersectLine = new LineSegment(p1, p2);
							}
							else if (ccpSides[index] == 1)  // on the right flange
							{
								Point p1 = new Point(currentPoint.X, 5000000, secondaryCenterZ + offset);
								Point p2 = new Point(currentPoint.X, -5000000, secondaryCenterZ + offset);
								intersectLine = new LineSegment(p1, p2);
							}
						}
						else if ((index == 2) || (index == 3))
						{
							if (ccpSides[index] == 0)  // on the left flange
							{
								Point p1 = new Point(currentPoint.X, -5000000, mainCenterZ + offset);
								Point p2 = new Point(currentPoint.X, 5000000, mainCenterZ + offset);
								intersectLine = new LineSegment(p1, p2);
							}
							else if (ccpSides[index] == 1)  // on the right flange
							{
								Point p1 = new Point(currentPoint.X, 5000000, mainCenterZ - offset);
								Point p2 = new Point(currentPoint.X, -5000000, mainCenterZ - offset);
								intersectLine = new LineSegment(p1, p2);
							}
						}

						Solid slotSolid = beams[index].GetSolid();
						ArrayList points = new System.Collections.ArrayList();
						points = slotSolid.Intersect(intersectLine);
						intersectionPolygon.Points.Clear();
						intersectionPolygon.Points.AddRange(points.ToArray());
						bool intersect = false;
						if (intersectionPolygon.Points.Count > 0)
						{
							intersect = true;
						}
						Tekla.Structures.Model.TransformationPlane orig = null;
						if (intersect)
						{
							// Unlike the component pass, this pass uses the first hit. The local
							// origin keeps the hit's Y but takes X and Z from the current point.
							Point lastHit = new Point(intersectionPolygon.Points[0] as Point);
							Point p13 = new Point(currentPoint.X, lastHit.Y, currentPoint.Z);
							Matrix toLocal = GetTransformationMatrix(
								new Point(0, 0, 0), new Vector(1000, 0, 0),
								new Vector(0, 1000, 0), p13,
								new Vector(1000, 0, 0), new Vector(0, 1000, 0));
							orig = SetWorkPlane(p13,
								new Vector(1000, 0, 0), new Vector(0, 1000, 0));
							localIntersection = new Polygon();
							for (int x = 0; x < intersectionPolygon.Points.Count; x++)
								localIntersection.Points.Add(toLocal.Transform(intersectionPolygon.Points[x] as Point));
						}
						else
						{
							messages.Add(ResourceStrings.LookupString(19922));
							continue;
						}

						com = new Tekla.Structures.Model.Component();
						comInput = new ComponentInput();
						// The attribute is set before the input and then the rotation is chosen:
						// values 0 to 3 map to 0, 90, 180 and 270.
						com.SetAttribute(ResourceStrings.LookupString(19884), 2);
						if (ccpRotations[index] == 0)
						{
							com.SetAttribute(ResourceStrings.LookupString(19877), 0.0);
						}
						else if (ccpRotations[index] == 1)
						{
							com.SetAttribute(ResourceStrings.LookupString(19877), 90.0);
						}
						else if (ccpRotations[index] == 2)
						{
							com.SetAttribute(ResourceStrings.LookupString(19877), 180.0);
						}
						else if (ccpRotations[index] == 3)
						{
							com.SetAttribute(ResourceStrings.LookupString(19877), 270.0);
						}
						// Side 0 uses the first transformed hit and side 1 the last.
						if (ccpSides[index] == 0)
						{
							inputPoints[0] = new Point(localIntersection.Points[0] as Point);
						}
						else if (ccpSides[index] == 1)
						{
							inputPoints[0] = new Point(localIntersection.Points[localIntersection.Points.Count - 1] as Point);
						}
						// Orientation 0 gives one input position. Positive orientations add a
						// second point 100 away along a local axis to suggest direction. Negative
						// ones leave the input empty.
						int inputCount = 0;

						if (ccpOrientations[index] == 0) // component no direction, default
						{
							if (localIntersection.Points[0] != null)
								inputCount = 1;
						}
						else if (ccpOrientations[index] > 0) // component with suggested direction
						{
							Point pp;
							if (ccpSides[index] == 0)
								pp = new Point(localIntersection.Points[0] as Point);
							else
								pp = new Point(localIntersection.Points[localIntersection.Points.Count - 1] as Point);
							if (pp != null)
							{
								if (ccpOrientations[index] == 1) // component to remote side of flange
								{
									pp.Z += 100;
								}
								else if (ccpOrientations[index] == 2) // component to close side of flange
								{
									pp.Z -= 100;
								}
								else if (ccpOrientations[index] == 3) // component to front side of web
								{
									pp.X += 100;
								}
								else if (ccpOrientations[index] == 4) // component to rear side of web
								{
									pp.X -= 100;
								}
								else if (ccpOrientations[index] == 5) // component to upper side of main
								{
									pp.Y += 100;
								}
								else if (ccpOrientations[index] == 6) // component to lower side of main
								{
									pp.Y -= 100;
								}
								inputPoints[1] = pp;
								inputCount = 2;
							}
						}
						if (inputCount == 1)
						{
							comInput.AddOneInputPosition(inputPoints[0]);
						}
						else if (inputCount == 2)
						{
							comInput.AddOneInputPosition(inputPoints[0]);
							comInput.AddOneInputPosition(inputPoints[1]);
						}
						com.SetComponentInput(comInput);
						com.Name = ccpNames[index];
						// With Number -1 the component is taken by its Name.
						com.Number = -1;
						inserted = com.Insert();
						componentId = null;
						if (!inserted)
						{
							// error in inserting component for common beams
							messages.Add(ResourceStrings.LookupString(19958) + com.Number + ResourceStrings.LookupString(19949));
						}
						else
						{
							// get identifier from the created component
							componentId = com.Identifier;
						}
						if (componentId != null)
						{
							// The first weld built from data's weld settings is used. Without one,
							// a default Weld is used and the warning is added only once per
							// builder.
							List<pelnovel.Connection.weldStructureData> weldStruct = data.GetWeldStructureList();
							List<Weld> weld_list = pelnovel.Connection.GetWeldList(ref weldStruct);
							Weld comWeld = null;
							if (weld_list.Count > 0)
							{
								comWeld = weld_list[0];
							}
							if (comWeld == null)
							{
								if (!weldWarningShown)
								{
									messages.Add(ResourceStrings.LookupString(19859));
									weldWarningShown = true;
								}
								comWeld = new Weld();
							}
							Constants.ConnectionEntry temp = default(Constants.ConnectionEntry);
							temp.Beam = beams[index];
							temp.Component = com;
							temp.Weld = comWeld;
							// Connection values start at 1, so value 1 maps to enum value 0.
							temp.ConnectionType = (pelnovel.Constants.ConnectionType)(ccpConnections[index] - 1);
							connections.Add(temp);
						}
						else
						{
							// error in fetching identifier
							messages.Add(ResourceStrings.LookupString(19792) + ccpNames[index] + ResourceStrings.LookupString(19752));
						}
						if (intersect)
							workPlane.SetCurrentTransformationPlane(orig);
					}
				}
			}
			// The entries of all slots are separated and connected once, after the slot loop.
			SeparateAssemblies(connections);
			// Each entry is connected through pelnovel.Connection with its stored weld.
			ConnectParts();

			// d e t a i l    f o r   e n d     c o n n e c t i o n   

			for (int i = 0; i < Constants.SlotCount; i++)
			{
				// Positive types other than Constants.ComponentDetailType are placed as Detail objects at each
				// position along the X axis.
				if ((detailTypes[i] > 0) && (detailTypes[i] != Constants.ComponentDetailType))
				{
					// Same axes at the origin leave the plane unchanged; the call is made only to
					// keep the current plane for restoring after the slot.
					Tekla.Structures.Model.TransformationPlane curOri = SetWorkPlane(
						new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
					currentPoint = new Point();
					currentPoint.X = 0;
					int nkie = 7;

					// Undoes the subtraction from InitializeInput, so the number equals
					// detailCodes[i]. For example, 8 becomes 1008 and 90000008 becomes 90001008.
					detailNumbers[i] = detailNumbers[i] + 1000;
					for (int detu = 0; detu < positionCount; detu++) // all windows
					{
						double dexc = 0, dexc2 = 0;
						// The direction setting is mapped to the attribute value written after
						// insert: 0→7, 1→0, 2→1, 3→6, 4→5, 5→3, 6→4.
						if (detailDirections[i] == 0)  // positioned in the weld plane 
						{
							nkie = 7;
						}
						if (detailDirections[i] == 1)  // positioned along main beam axis, front side
						{
							nkie = 0;
						}
						else if (detailDirections[i] == 2)  // positioned along main beam axis, back side
						{
							nkie = 1;
						}
						else if (detailDirections[i] == 3) // positioned along main beam y axis, front side
						{
							nkie = 6;
						}
						else if (detailDirections[i] == 4) // positioned along main beam y axis, rear side
						{
							nkie = 5;
						}
						else if (detailDirections[i] == 5) // positioned along main beam z axis, upper side
						{
							nkie = 3;
						}
						else if (detailDirections[i] == 6) // positioned along main beam z axis, lower side
						{
							nkie = 4;
						}
						// The reference point moves along X by each gap at Y = 0 and Z = 0 of the
						// current plane.
						currentPoint.X += positions[detu];
						currentPoint.Y = 0;
						currentPoint.Z = 0;

						// Detail kind 2 reverses the eccentricity. Main-beam slots also take the
						// opposite sign from secondary-beam slots.
						sign = 1;
						if (detailKinds[i] == 2)
						{
							sign = -1;
						}
						// Only codes 90001008, 90001011 and 1011 get an eccentricity, each written
						// to a different attribute; other codes keep both values at 0.
						if (detailCodes[i] == 90001008)
						{
							if ((i == 0) || (i == 1))
							{
								dexc = sign * (data.excentr - secondaryCenterZ - excentricityBase);
							}
							if ((i == 2) || (i == 3))
							{
								dexc = -sign * (data.excentr - mainCenterZ - excentricityBase);
							}
						}
						else if ((detailCodes[i] == 90001011) || (detailCodes[i] == 1011))
						{
							if ((i == 0) || (i == 1))
							{
								dexc2 = sign * (data.excentr - secondaryCenterZ - excentricityBase);
							}
							if ((i == 2) || (i == 3))
							{
								dexc2 = -sign * (data.excentr - mainCenterZ - excentricityBase);
							}
						}

						// Attributes are loaded from the slot's file before the position settings.
						// The extra attributes are set only after a successful Insert, and Modify
						// stores them.
						Detail detail = new Detail();
						detail.Name = ResourceStrings.LookupString(19745);
						detail.Number = detailNumbers[i];
						detail.LoadAttributesFromFile(detailFiles[i]);
						detail.PositionType = (PositionTypeEnum)2;
						detail.UpVector = new Vector(0, 0, 1000);
						detail.AutoDirectionType = (AutoDirectionTypeEnum)4;
						detail.SetPrimaryObject(beams[i]);
						detail.SetReferencePoint(currentPoint);
						if (!detail.Insert())
						{
							messages.Add(ResourceStrings.LookupString(19737));
						}
						else
						{
							detail.SetAttribute(ResourceStrings.LookupString(17146), nkie);
							detail.SetAttribute(ResourceStrings.LookupString(17138), 99);
							detail.SetAttribute(ResourceStrings.LookupString(17128), detailKinds[i] - 1);
							if (detailCodes[i] == 90001008)
							{
								detail.SetAttribute(ResourceStrings.LookupString(17124), dexc);
							}
							if ((detailCodes[i] == 90001011) || (detailCodes[i] == 1011))
							{
								detail.SetAttribute(ResourceStrings.LookupString(17112), dexc2);
							}
							detail.Modify();
						}
					}
					// Restores the plane saved at the start of this slot.
					model.GetWorkPlaneHandler().SetCurrentTransformationPlane(curOri);
				}
			}
		}
		return messages;
	}

	//******************************
	public Tekla.Structures.Model.TransformationPlane SetWorkPlane(
		Point orig, Vector xaxis, Vector yaxis)
	{
		// Returns the plane that was current before the change; callers pass it back to
		// SetCurrentTransformationPlane to undo the move.
		Tekla.Structures.Model.TransformationPlane previous =
			model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		// The plane is given in the current plane's coordinates, so SetPlane sets it from there.
		new SetPlane(model).Begin(orig, xaxis, yaxis);

		return previous;
	}

	/// <summary>
	/// Builds a matrix between two coordinate systems, each given as an origin and two axis
	/// vectors.
	/// </summary>
	Matrix GetTransformationMatrix(Point p1, Vector av1, Vector av2, Point p2, Vector bv1, Vector bv2)
	{
		CoordinateSystem sourceSystem = new CoordinateSystem(p1, av1, av2);
		CoordinateSystem targetSystem = new CoordinateSystem(p2, bv1, bv2);
		return MatrixFactory.ByCoordinateSystems(sourceSystem, targetSystem);
	}

	/// <summary>
	/// For each child of the component, checks whether it is the main part or a secondary of any
	/// sub-assembly in the beam's assembly, and removes it from that assembly if so.
	/// </summary>
	void RemoveChildrenFromAssembly(ref Beam beam, ref Component component) // delete component from assembly
	{
		if ((component != null) && (beam != null))
		{
			bool found = false;
			Assembly assembly = beam.GetAssembly();
			ModelObjectEnumerator children = component.GetChildren();
			while (children.MoveNext())
			{
				found = false;
				ArrayList subAssemblies = assembly.GetSubAssemblies();
				for (int i = 0; i < subAssemblies.Count; i++) // for every  assembly
				{
					Assembly subAssembly = subAssemblies[i] as Assembly;
					ArrayList secondaries = subAssembly.GetSecondaries();
					// found is reset per child, so one match anywhere among the sub-assemblies is
					// enough.
					if (subAssembly.GetMainPart().Identifier ==
						children.Current.Identifier)
						found = true;
					for (int j = 0; j < secondaries.Count; j++)
					{
						ModelObject secondary = secondaries[j] as ModelObject;
						if (secondary.Identifier ==
							children.Current.Identifier)
							found = true;
					}
				}
				if (found)
				{
					assembly.Remove(children.Current);
				}
			}
		}
	}

	/// <summary>
	/// Removes the component from the beam's assembly and from any sub-assembly led by the beam,
	/// then saves the assembly.
	/// </summary>
	void RemoveComponentFromAssembly(ref Beam beam, ref Component component) // delete component from assembly
	{
		if ((component != null) && (beam != null))
		{
			Assembly assembly = beam.GetAssembly();
			bool removed = assembly.Remove(component);
			ArrayList subAssemblies = assembly.GetSubAssemblies();
			for (int i = 0; i < subAssemblies.Count; i++) // for every sub assembly
			{
				Assembly subAssembly = subAssemblies[i] as Assembly;
				if (subAssembly.GetMainPart().Identifier == beam.Identifier)
				{
					subAssembly.Remove(component);
				}
				// Every sub-assembly is removed from the assembly, not only the one led by the
				// beam.
				assembly.Remove(subAssembly);
			}
			assembly.Modify();
		}
	}

	/// <summary>
	/// Deletes the beam's welds in which the beam is the main object and the component is the
	/// secondary.
	/// </summary>
	void DeleteComponentWelds(ref Beam beam, ref Component component) // delete weld connection with component
	{
		if ((component != null) && (beam != null))
		{
			ModelObjectEnumerator welds = beam.GetWelds();
			while (welds.MoveNext())
			{
				Weld weld = (Weld)welds.Current;
				if (weld != null)
				{
					// A weld stored the other way round, with the component as main object, is not
					// matched.
					if (weld.MainObject.Identifier == beam.Identifier)
					{
						if (weld.SecondaryObject.Identifier == component.Identifier)
						{
							weld.Delete();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same rule as DeleteComponentWelds, between two beams: only welds with mainBeam as main and
	/// secondaryBeam as secondary are deleted.
	/// </summary>
	void DeleteBeamWelds(ref Beam mainBeam, ref Beam secondaryBeam) // delete weld connection with component
	{
		if ((secondaryBeam != null) && (mainBeam != null))
		{
			ModelObjectEnumerator welds = mainBeam.GetWelds();
			while (welds.MoveNext())
			{
				Weld weld = (Weld)welds.Current;
				if (weld != null)
				{
					if (weld.MainObject.Identifier == mainBeam.Identifier)
					{
						if (weld.SecondaryObject.Identifier == secondaryBeam.Identifier)
						{
							weld.Delete();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Walks every stored entry once and joins the beam to the component with the entry's
	/// connection type and weld.
	/// </summary>
	void ConnectParts()
	{
		for (int i = 0; i < connections.Count; i++)
		{
			bool connected = pelnovel.Connection.ConnectPartToPart(
				connections[i].Beam,
				connections[i].Component,
				connections[i].ConnectionType,
				connections[i].Weld);
		}
	}

	/// <summary>
	/// For every ordered pair of different entries, detaches each part of one component from
	/// sub-assemblies led by a part of the other, in both directions. Each unordered pair is
	/// handled four times.
	/// </summary>
	void SeparateAssemblies(List<Constants.ConnectionEntry> entries)
	{
		for (int j = 0; j < entries.Count; j++)
		{
			for (int k = 0; k < entries.Count; k++)
			{
				if (j == k) continue;
				// Only children that are Part objects are compared.
				ModelObjectEnumerator firstChildren = entries[j].Component.GetChildren();
				firstChildren.Reset();
				ArrayList firstParts = new ArrayList();
				Part firstPart;
				while (firstChildren.MoveNext())
				{
					firstPart = firstChildren.Current as Part;
					if (firstPart != null)
					{
						firstParts.Add(firstPart);
					}
				}
				ModelObjectEnumerator secondChildren = entries[k].Component.GetChildren();
				secondChildren.Reset();
				ArrayList secondParts = new ArrayList();
				while (secondChildren.MoveNext())
				{
					Part secondPart = secondChildren.Current as Part;
					if (secondPart != null)
					{
						secondParts.Add(secondPart);
					}
				}
				for (int d = 0; d < firstParts.Count; d++)
				{
					for (int f = 0; f < secondParts.Count; f++)
					{
						RemoveSubAssembly(firstParts[d] as Part, secondParts[f] as Part);
						RemoveSubAssembly(secondParts[f] as Part, firstParts[d] as Part);
					}
				}
			}
		}
	}

	/// <summary>
	/// Removes from the part's assembly every sub-assembly whose main part has the same ID as
	/// leadingPart, then saves the assembly.
	/// </summary>
	void RemoveSubAssembly(Part part, Part leadingPart)
	{
		Assembly assembly = part.GetAssembly();
		ArrayList subAssemblies = assembly.GetSubAssemblies();

		for (int i = 0; i < subAssemblies.Count; i++)
		{
			Assembly subAssembly = subAssemblies[i] as Assembly;

			// Get the main object
			ModelObject mainPart = subAssembly.GetMainPart();

			if (mainPart.Identifier.ID == leadingPart.Identifier.ID)
			{
				// Remove this assembly from the original one
				assembly.Remove(subAssembly);
			}
		}
		// Modify runs even when no sub-assembly matched.
		assembly.Modify();
	}
}
