/*
 * Creates and inserts one Tekla beam between two points and keeps the two plate assemblies it is
 * given; the points are copied and passed to a SetPlane set at height DistanceOne before the beam
 * uses them.
 */
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using pelnovel;

internal class BeamBuilder
{
	public Point StartPoint;
	public Point EndPoint;

	public PlateAssembly FirstScale { get; protected set; }

	public PlateAssembly SecondScale { get; protected set; }

	public Beam CreatedBeam { get; protected set; }

	public BeamBuilder(Point pt_1, Point pt_2, PlateAssembly first, PlateAssembly second, UnfoldSettings config)
	{
		FirstScale = first;
		SecondScale = second;
		SetPlane pln = new SetPlane(config.Model);
		pln.Begin(
			new Point(0, 0, config.DistanceOne),
			new Vector(1, 0, 0),
			new Vector(0, 1, 0));
		// Преобразование в локальную систему координат
		StartPoint = new Point(pt_1);
		EndPoint = new Point(pt_2);
		
		pln.AddPoints(new Point[]{StartPoint, EndPoint});
		pln.End();

		// All profile, class and numbering values must be set before Insert, which writes the beam
		// to the model with the point copies registered with pln.
		CreatedBeam = new Beam();
		CreatedBeam.Class = config.UnliClass.ToString();
		CreatedBeam.Profile.ProfileString = config.UnliProfile;
		
		CreatedBeam.PartNumber.Prefix = config.UnliPrefix;
		CreatedBeam.PartNumber.StartNumber = config.UnliStartNumber;

		CreatedBeam.StartPoint = StartPoint;
		CreatedBeam.EndPoint = EndPoint;
		
		CreatedBeam.Insert();
	}
}
