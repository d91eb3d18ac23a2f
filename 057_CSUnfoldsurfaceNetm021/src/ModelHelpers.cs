/*
 * Gathers stateless helpers around the Tekla model: some build and insert model objects such as
 * welds, boolean cuts and assembly changes, others do geometry on points, planes and plate
 * contours, or convert between Tekla points and Clipper integer points scaled by
 * PlateAssembly.ClipperScale. No state is shared between them, and the methods that change the
 * model call Insert or Modify themselves.
 */
using System;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using pelnovel;

internal static class ModelHelpers
{
	/// <summary>
	/// Adds pp to the assembly that part belongs to; the Modify call writes the changed assembly
	/// back to the model.
	/// </summary>
	public static void AddToAssembly(Part part, Part pp){
		Assembly assembly = part.GetAssembly();
		assembly.Add(pp);
		assembly.Modify();
	}
	
	/// <summary>
	/// Copies the weld settings from cweld onto a new weld between main and second, inserts it and
	/// returns it; angle is in radians and is only read when shop_call is true, to build the
	/// reference text.
	/// </summary>
	public static Weld CreateWeld(Part main, Part second, bool shop_call, UnfoldSettings cweld, double angle){
		Weld weld = new Weld() { MainObject = main };
		weld.SecondaryObject = second;
		weld.SizeAbove = cweld.WeldSizeAbove;
		weld.SizeBelow = cweld.WeldSizeBelow;
		weld.TypeAbove = cweld.WeldTypeAbove;
		weld.TypeBelow = cweld.WeldTypeBelow;
		weld.AngleAbove = cweld.WeldAngleAbove;
		weld.AngleBelow = cweld.WeldAngleBelow;
		weld.ContourAbove = (BaseWeld.WeldContourEnum)cweld.WeldContourAbove;
		weld.ContourBelow = (BaseWeld.WeldContourEnum)cweld.WeldContourBelow;
		weld.FinishAbove = (BaseWeld.WeldFinishEnum)cweld.WeldFinishAbove;
		weld.FinishBelow = (BaseWeld.WeldFinishEnum)cweld.WeldFinishBelow;
		weld.LengthAbove = cweld.WeldLengthAbove;
		weld.LengthBelow = cweld.WeldLengthBelow;
		weld.PitchAbove = cweld.WeldPitchAbove;
		weld.PitchBelow = cweld.WeldPitchBelow;
		// A WeldEdge of 0 turns on the around-weld flag, and a WeldShop of 1 marks a shop weld.
		weld.AroundWeld = cweld.WeldEdge == 0 ? true : false;
		weld.ShopWeld = cweld.WeldShop == 1 ? true : false;
		weld.RootFaceAbove = cweld.WeldRft;
		weld.RootFaceBelow = cweld.WeldRft;
		// With stitching on, two nonzero pitches give staggered, one gives chain and none gives
		// continuous; with stitching off any nonzero pitch gives chain, so a pitch of 100 above
		// and 0 below is chain in both branches.
		if(cweld.WeldStitch == 1){
			if(Compare.NE(weld.PitchAbove, 0.0) && Compare.NE(weld.PitchBelow, 0.0)){
				weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT;
			}else if(Compare.NE(weld.PitchAbove, 0.0) || Compare.NE(weld.PitchBelow, 0.0)){
				weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
			}else{
				weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
			}
		}else{
			if(Compare.NE(weld.PitchAbove, 0.0) || Compare.NE(weld.PitchBelow, 0.0)){
				weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
			}else{
				weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
			}
		}
		weld.EffectiveThroatAbove = cweld.WeldEfThroat;
		weld.EffectiveThroatBelow = cweld.WeldEfThroat;
		weld.RootOpeningAbove = cweld.WeldRootOpening;
		weld.RootOpeningBelow = cweld.WeldRootOpening;
		weld.ConnectAssemblies = true;
		weld.Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X;
		if(shop_call){
			// For type 0 the angle is written as whole degrees and minutes: 0.5 rad is 28.6479°,
			// which gives 28 degrees and floor(0.6479*60) = 38 minutes, so "28°38´" between prefix
			// and suffix.
			double angle_grad = angle*Constants.RAD_TO_DEG;
			if(cweld.TextAngleType == 0){
				double deg_angle = Math.Floor(angle_grad);
				double min_angle = Math.Floor((angle_grad-Math.Floor(angle_grad))*60);
				weld.ReferenceText = cweld.TextAnglePref + deg_angle.ToString() + "°" + min_angle.ToString() + "´" + cweld.TextAnglePost;
			}else{
				// Other types write the unrounded degree value as the double prints.
				weld.ReferenceText = cweld.TextAnglePref + angle_grad.ToString() + cweld.TextAnglePost;
			}
		}
		weld.Insert();
		return weld;
	}
	
	/// <summary>
	/// Draws the line as a segment reaching 10000 units each way from its origin along the
	/// normalised direction.
	/// </summary>
	public static void DrawInfiniteLine(Line line, Color color){
		Point beg = new Point(line.Origin);
		Point end = new Point(line.Origin);
		Vector vector = line.Direction.GetNormal();
		beg.X += vector.X*10000;
		beg.Y += vector.Y*10000;
		beg.Z += vector.Z*10000;
		end.X -= vector.X*10000;
		end.Y -= vector.Y*10000;
		end.Z -= vector.Z*10000;
		UI.DrawLine(beg, end, color);
	}
	
	/// <summary>
	/// Draws a 1000-unit segment from pt along v, labelled "vector".
	/// </summary>
	public static void DrawRay(Point pt, Vector v){
		Vector v_norm = v.GetNormal();
		Point v_pt = new Point(pt.X + 1000*v_norm.X, pt.Y + 1000*v_norm.Y, pt.Z + 1000*v_norm.Z);
		UI.DrawLine(pt, v_pt, "vector", "vector");
	}
	
	/// <summary>
	/// Builds the frame from the first three contour points, so the contour needs at least three
	/// points that are not collinear, or the cross product is zero.
	/// </summary>
	public static CoordinateSystem CreatePlateCoordinateSystem(ContourPlate plate){
		Point beg = new Point(plate.Contour.ContourPoints[0] as Point);
		Point left = new Point(plate.Contour.ContourPoints[1] as Point);
		Point right = new Point(plate.Contour.ContourPoints[2] as Point);
		
		Vector v_x = Geo.GetVectorLineSegment(left, beg);
		Vector v_norm_u = Geo.GetVectorLineSegment(right, beg);
		// Normal to plate main direction
		Vector v_norm = v_x.Cross(v_norm_u);
		// Crossing the plate normal with x gives a y axis in the plate plane, perpendicular to x.
		Vector v_y = v_norm.Cross(v_x);
		return new CoordinateSystem(beg, v_x, v_y);
	}
	
	/// <summary>
	/// Returns the minimum and maximum corners of the axis-aligned box around the contour points;
	/// an empty contour leaves the corners at double.MaxValue and double.MinValue.
	/// </summary>
	public static Point[] GetContourBounds(ContourPlate plate){
		Point[] coords = new Point[]{new Point(), new Point()};
		double xmin = double.MaxValue,
		ymin = double.MaxValue,
		zmin = double.MaxValue,
		xmax = double.MinValue,
		ymax = double.MinValue,
		zmax = double.MinValue;
		foreach(Point p in plate.Contour.ContourPoints){
			if(Compare.LT(p.X, xmin)){
				xmin = p.X;
			}
			if(Compare.LT(p.Y, ymin)){
				ymin = p.Y;
			}
			if(Compare.LT(p.Z, zmin)){
				zmin = p.Z;
			}
			if(Compare.GT(p.X, xmax)){
				xmax = p.X;
			}
			if(Compare.GT(p.Y, ymax)){
				ymax = p.Y;
			}
			if(Compare.GT(p.Z, zmax)){
				zmax = p.Z;
			}
		}
		coords[0] = new Point(xmin, ymin, zmin);
		coords[1] = new Point(xmax, ymax, zmax);
		
		return coords;
	}
	
	/// <summary>
	/// Each plane is written as n·p + D = 0 with D taken from its origin, the line direction is n1
	/// × n2, and one point on the line is found by fixing one coordinate to 0 and solving for the
	/// other two. For z = 0 and x = 5, v is (0, 1, 0), x is the smallest component, y is not, so
	/// the y = 0 branch runs.
	/// </summary>
	public static Line IntersectPlanes(GeometricPlane one, GeometricPlane two){
		double D1 = -(one.Normal.X*one.Origin.X+one.Normal.Y*one.Origin.Y+one.Normal.Z*one.Origin.Z);
		double D2 = -(two.Normal.X*two.Origin.X+two.Normal.Y*two.Origin.Y+two.Normal.Z*two.Origin.Z);
		Vector v = new Vector(
			one.Normal.Y*two.Normal.Z-one.Normal.Z*two.Normal.Y,
			one.Normal.Z*two.Normal.X-one.Normal.X*two.Normal.Z,
			one.Normal.X*two.Normal.Y-one.Normal.Y*two.Normal.X);
		
		Intersect.LinearEquationsWithUnknowns x0_y0_z0 = new Intersect.LinearEquationsWithUnknowns(2);
		
		bool y_smallest = Compare.GE(Math.Abs(v.X), Math.Abs(v.Y)) && Compare.GE(Math.Abs(v.Z), Math.Abs(v.Y));
		bool x_smallest = Compare.GE(Math.Abs(v.Y), Math.Abs(v.X)) && Compare.GE(Math.Abs(v.Z), Math.Abs(v.X));
		
		// Setting x to 0 is used when the x component of the direction is not the smallest.
		if(!x_smallest){
			x0_y0_z0.data[0, 0] = one.Normal.Z;
			x0_y0_z0.data[1, 0] = two.Normal.Z;
			x0_y0_z0.data[0, 1] = one.Normal.Y;
			x0_y0_z0.data[1, 1] = two.Normal.Y;
			x0_y0_z0.data[0, 2] = -D1;
			x0_y0_z0.data[1, 2] = -D2;
			x0_y0_z0.Sum();
			Point pt = new Point(0, x0_y0_z0.result[1], x0_y0_z0.result[0]);
			return new Line(pt, v);
		}
		// Otherwise y is set to 0 when its component is not the smallest.
		if(!y_smallest){
			x0_y0_z0.data[0, 0] = one.Normal.Z;
			x0_y0_z0.data[1, 0] = two.Normal.Z;
			x0_y0_z0.data[0, 1] = one.Normal.X;
			x0_y0_z0.data[1, 1] = two.Normal.X;
			x0_y0_z0.data[0, 2] = -D1;
			x0_y0_z0.data[1, 2] = -D2;
			x0_y0_z0.Sum();
			Point pt = new Point(x0_y0_z0.result[1], 0, x0_y0_z0.result[0]);
			return new Line(pt, v);
		}
		// Reached when z has the largest component, so a zero z means a zero direction from
		// parallel planes, and no line is returned.
		if(Compare.ZR(v.Z)){
			return null;
		}
		x0_y0_z0.data[0, 0] = one.Normal.X;
		x0_y0_z0.data[1, 0] = two.Normal.X;
		x0_y0_z0.data[0, 1] = one.Normal.Y;
		x0_y0_z0.data[1, 1] = two.Normal.Y;
		x0_y0_z0.data[0, 2] = -D1;
		x0_y0_z0.data[1, 2] = -D2;
		x0_y0_z0.Sum();
		Point point = new Point(x0_y0_z0.result[0], x0_y0_z0.result[1], 0);
		return new Line(point, v);
	}
	
	/// <summary>
	/// Returns null when either part is null. Otherwise the subpart's class is set to
	/// TEMP_SUBPART_CLASS and saved before the boolean is inserted, then its class is restored and
	/// saved again by the Modify after the branch.
	/// </summary>
	public static BooleanPart CreateBooleanPart(Part part, Part subpart, BooleanPart.BooleanTypeEnum type){
		BooleanPart boolpart = null;
		if(part != null && subpart != null){
			string part_1_profileclass = subpart.Class;
			subpart.Class = BusinessObjctModel.TEMP_SUBPART_CLASS;
			subpart.Modify();
			boolpart = new BooleanPart();
			boolpart.Father = part;
			boolpart.SetOperativePart(subpart);
			boolpart.Type = type;
			boolpart.Insert();
			subpart.Class = part_1_profileclass;
		}else{
			return boolpart;
		}
		subpart.Modify();
		return boolpart;
	}
	
	/// <summary>
	/// Scales X and Y by ClipperScale and rounds to a long, dropping Z; with a scale of 1000, X
	/// 1.2346 becomes 1235.
	/// </summary>
	public static ClipperLib.IntPoint ToIntPoint(this Point p){
		return new ClipperLib.IntPoint(
			(long)Math.Round(p.X*PlateAssembly.ClipperScale, 0),
			(long)Math.Round(p.Y*PlateAssembly.ClipperScale, 0)
			);
	}
	
	/// <summary>
	/// Divides by ClipperScale to undo ToIntPoint and sets Z to 0; precision lost in the rounding
	/// is not recovered.
	/// </summary>
	public static Point ToPoint(this ClipperLib.IntPoint p){
		return new Point(
			p.X/PlateAssembly.ClipperScale,
			p.Y/PlateAssembly.ClipperScale,
			0
			);
	}
	
	/// <summary>
	/// Works on a copy, so the input point and the coordinate on the rotation axis stay unchanged;
	/// the angle is in radians.
	/// </summary>
	public static Point RotateAroundX(Point p, double angle){
		Point pt = new Point(p);
		pt.Y = Math.Cos(angle)*p.Y-Math.Sin(angle)*p.Z;
		pt.Z = Math.Sin(angle)*p.Y+Math.Cos(angle)*p.Z;
		return pt;
	}
	
	public static Point RotateAroundY(Point p, double angle){
		Point pt = new Point(p);
		pt.X = Math.Cos(angle)*p.X-Math.Sin(angle)*p.Z;
		pt.Z = Math.Sin(angle)*p.X+Math.Cos(angle)*p.Z;
		return pt;
	}
	
	/// <summary>
	/// Rotating (1, 0, 0) by π/2 gives (0, 1, 0).
	/// </summary>
	public static Point RotateAroundZ(Point p, double angle){
		Point pt = new Point(p);
		pt.X = Math.Cos(angle)*p.X-Math.Sin(angle)*p.Y;
		pt.Y = Math.Sin(angle)*p.X+Math.Cos(angle)*p.Y;
		return pt;
	}
	
	/// <summary>
	/// The factors are 180/π and π/180.
	/// </summary>
	public static double ToDegrees(this double a){
		return a*57.29577951308232;
	}
	public static double ToRadians(this double a){
		return a*0.017453292519943295;
	}
}
