/*
 * Cuts a Tekla beam's solid with a set of thin scanning planes and turns the resulting face
 * intersections into polygons, grouped into start side, end side and a mid-length cross-section.
 * The constructor reads the beam's properties and a report length, switches the work plane to the
 * beam's local coordinate system, and then runs DefaultEndCoo, BoolPlaneSolid and
 * CreatePlanesPoints in that order. Each step depends on what the step before it set: startX and
 * endX, the ScanningPlanes that matches the profile, and the three seed points stored in each
 * Planes entry. In every plane pair, Key holds the points that define the plane and Value collects
 * the intersection results.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using System.Collections.Generic;

namespace BranoTec
{
	public class VirtualBeam
	{
		Tekla.Structures.Model.Model model;
		/// <summary>
		/// The lowest and highest X of the beam's solid, read while the beam's coordinate system is
		/// active. Every seed point along the beam axis is offset from these two values.
		/// </summary>
		double startX, endX;
		public CoordinateSystem EndCooFront;
		public CoordinateSystem EndCooTop;
		public CoordinateSystem StartCoo;
		/// <summary>
		/// netLength comes from CalculateLength and sets how far each scanning plane reaches along
		/// X. grossLength is read from a report property and is only stored here.
		/// </summary>
		double netLength, grossLength;
		public double lengthNetto { get { return netLength; } set { netLength = value; } }
		public double lengthBruto { get { return grossLength; } set { grossLength = value; } }
		PlaneClass planes;
		public PlaneClass Planes { get { return planes; } set { planes = value; } }
		Tekla.Structures.Model.Beam currentBeam;
		public Tekla.Structures.Model.Beam beam { get { return currentBeam; } set { currentBeam = value; } }
		Property beamProperties;
		public Property properties { get { return beamProperties; } set { beamProperties = value; } }
		SetPlane setPlane;
		public SetPlane Plane { get { return setPlane; } set { setPlane = value; } }
		PolygonsClass polygons;
		public PolygonsClass Polygons { get { return polygons; } set { polygons = value; } }
		ScanningPlanes scanningPlanes;
		public ScanningPlanes beamScanningPlanes { get { return scanningPlanes; } set { scanningPlanes = value; } }

		public VirtualBeam(Tekla.Structures.Model.Beam inputBeam, Tekla.Structures.Model.Model inputModel, int length)
		{
			model = inputModel;
			Planes = new PlaneClass();
			Polygons = new PolygonsClass();
			beam = inputBeam;
			properties = new Property(beam);
			DefaultProperty();
			// This call must follow the creation of properties, because CalculateLength reads its
			// Width and Height.
			lengthNetto = CalculateLength();
			double lengthB = 0;
			beam.GetReportProperty(StringTable.aey(35436), ref lengthB);
			lengthBruto = lengthB;
			Plane = new SetPlane(model);
			// Solid extents and seed points are expressed in the beam's local system. The finally
			// block ends this plane even when a step throws.
			Plane.Begin(inputBeam.GetCoordinateSystem());
			try
			{
				startX = inputBeam.GetSolid().MinimumPoint.X;
				endX = inputBeam.GetSolid().MaximumPoint.X;
				StartCoo = new CoordinateSystem(new Point(startX, 0, 0), new Vector(1, 0, 0), new Vector(0, 1, 0));
				// This default is kept when DefaultEndCoo finds no profile match.
				beamScanningPlanes = new ScanningPlanes();
				DefaultEndCoo();
				BoolPlaneSolid();
				CreatePlanesPoints();
			}
			catch { }
			finally
			{
				Plane.End();
			}
		}
		/// <summary>
		/// Writes each Property flag to a user attribute only when the matching ReportBuilder
		/// setting is zero.
		/// </summary>
		void DefaultProperty()
		{
			if (ReportBuilder.LineSpacing == 0)
				beam.SetUserProperty(ReportBuilder.ReportTemplate, properties.hasHoles);
			if (ReportBuilder.ColumnWidth == 0)
				beam.SetUserProperty(ReportBuilder.OutputFolder, properties.hasCuts);
		}
		/// <summary>
		/// Reads the profile type through a report property. It takes the first ScanningPlanes
		/// entry whose profileType is exactly equal, so a later duplicate entry is never used.
		/// </summary>
		void DefaultEndCoo()
		{
			string prof = "";
			beam.GetReportProperty(StringTable.aey(35737), ref prof);
			foreach (ScanningPlanes scn in ReportBuilder.ScanPlanes)
			{
				if (prof == scn.profileType)
				{ beamScanningPlanes = scn; break; }
			}
		}
		/// <summary>
		/// Start-side seed points and the profile seed points are set while a nested beam plane is
		/// active. The end-side fills run after it ends, which is harmless because they only
		/// combine stored numbers.
		/// </summary>
		void BoolPlaneSolid()
		{
			try
			{
				SetPlane Plane = new SetPlane(model);
				Plane.Begin(beam.GetCoordinateSystem());
				try
				{
					EndCooFront = new CoordinateSystem(new Point(endX, 0, 0), new Vector(-1, 0, 0), new Vector(0, 1, 0));
					EndCooTop = new CoordinateSystem(new Point(endX, 0, 0), new Vector(-1, 0, 0), new Vector(0, -1, 0));
					FillLinePointsTop(Position.Start);
					FillLinePointsForward(Position.Start);
					// All three points share X = Length / 2, so the plane is the cross-section at
					// mid-length, and a length of 6000 gives X = 3000. Key[0] to Key[1] runs along
					// Z and Key[0] to Key[2] runs along Y, which is the layout CreateFrontTopPlane
					// relies on.
					Planes.ProfilePlane.Key.Add(new Point(properties.Length / 2, -(properties.Height / 2) + 1, -(properties.Width / 2) - 1));
					Planes.ProfilePlane.Key.Add(new Point(properties.Length / 2, -(properties.Height / 2) + 1, (properties.Width / 2) + 1));
					Planes.ProfilePlane.Key.Add(new Point(properties.Length / 2, (properties.Height / 2) - 1, -(properties.Width / 2) - 1));
				}
				catch (Exception ex)
				{
					throw ex;
				}
				Plane.End();
				FillLinePointsTop(Position.End);
				FillLinePointsForward(Position.End);
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		/// <summary>
		/// Each plane has constant Y, at Height/2 − 0.5, at 0, or at −Height/2 + 0.5. Two points
		/// span Z just past the width, and a third lies netLength further along X. For Height 300,
		/// Width 150, startX 0 and netLength 30, plane 1 gets (1,149.5,−75.5), (1,149.5,75.5) and
		/// (31,149.5,−75.5).
		/// </summary>
		void FillLinePointsTop(Position pos)
		{
			double netLength = lengthNetto;
			switch (pos)
			{
				case Position.Start:
					Planes.StartTopPlane1.Key.Add(new Point(startX + 1, properties.Height / 2 - 0.5, -(properties.Width / 2) - 0.5));
					Planes.StartTopPlane1.Key.Add(new Point(startX + 1, properties.Height / 2 - 0.5, (properties.Width / 2) + 0.5));
					Planes.StartTopPlane1.Key.Add(new Point(netLength + startX + 1, properties.Height / 2 - 0.5, -(properties.Width / 2) - 0.5));

					Planes.StartTopPlane2.Key.Add(new Point(startX + 1, 0, -(properties.Width / 2) - 0.5));
					Planes.StartTopPlane2.Key.Add(new Point(startX + 1, 0, (properties.Width / 2) + 0.5));
					Planes.StartTopPlane2.Key.Add(new Point(netLength + startX + 1, 0, -(properties.Width / 2) - 0.5));

					Planes.StartTopPlane3.Key.Add(new Point(startX + 1, -(properties.Height / 2) + 0.5, -(properties.Width / 2) - 0.5));
					Planes.StartTopPlane3.Key.Add(new Point(startX + 1, -(properties.Height / 2) + 0.5, (properties.Width / 2) + 0.5));
					Planes.StartTopPlane3.Key.Add(new Point(netLength + startX + 1, -(properties.Height / 2) + 0.5, -(properties.Width / 2) - 0.5));
					break;
				case Position.End:
					// The end side mirrors the start side: X steps back from endX − 1 and the
					// order of the Z points is swapped.
					Planes.EndTopPlane1.Key.Add(new Point(endX - 1, properties.Height / 2 - 0.5, (properties.Width / 2) + 0.5));
					Planes.EndTopPlane1.Key.Add(new Point(endX - 1, properties.Height / 2 - 0.5, -(properties.Width / 2) - 0.5));
					Planes.EndTopPlane1.Key.Add(new Point(endX - 1 - netLength, properties.Height / 2 - 0.5, (properties.Width / 2) + 0.5));

					Planes.EndTopPlane2.Key.Add(new Point(endX - 1, 0, (properties.Width / 2) + 0.5));
					Planes.EndTopPlane2.Key.Add(new Point(endX - 1, 0, -(properties.Width / 2) - 0.5));
					Planes.EndTopPlane2.Key.Add(new Point(endX - 1 - netLength, 0, (properties.Width / 2) + 0.5));

					Planes.EndTopPlane3.Key.Add(new Point(endX - 1, -(properties.Height / 2) + 0.5, (properties.Width / 2) + 0.5));
					Planes.EndTopPlane3.Key.Add(new Point(endX - 1, -(properties.Height / 2) + 0.5, -(properties.Width / 2) - 0.5));
					Planes.EndTopPlane3.Key.Add(new Point(endX - 1 - netLength, -(properties.Height / 2) + 0.5, (properties.Width / 2) + 0.5));
					break;
			}
		}
		/// <summary>
		/// Each plane has constant Z, at −Width/2 + 0.5, at 0, or at Width/2 − 0.5. The points span
		/// Y 0.5 past the height and reach netLength along X from the beam end.
		/// </summary>
		void FillLinePointsForward(Position pos)
		{
			double netLength = lengthNetto;
			switch (pos)
			{
				case Position.Start:
					Planes.StartFrontPlane1.Key.Add(new Point(startX + 1, properties.Height / 2 + 0.5, -(properties.Width / 2) + 0.5));
					Planes.StartFrontPlane1.Key.Add(new Point(netLength + startX + 1, properties.Height / 2 + 0.5, -(properties.Width / 2) + 0.5));
					Planes.StartFrontPlane1.Key.Add(new Point(startX + 1, -(properties.Height / 2) - 0.5, -(properties.Width / 2) + 0.5));

					Planes.StartFrontPlane2.Key.Add(new Point(startX + 1, properties.Height / 2 + 0.5, 0));
					Planes.StartFrontPlane2.Key.Add(new Point(netLength + startX + 1, properties.Height / 2 + 0.5, 0));
					Planes.StartFrontPlane2.Key.Add(new Point(startX + 1, -(properties.Height / 2) - 0.5, 0));

					Planes.StartFrontPlane3.Key.Add(new Point(startX + 1, properties.Height / 2 + 0.5, (properties.Width / 2) - 0.5));
					Planes.StartFrontPlane3.Key.Add(new Point(netLength + startX + 1, properties.Height / 2 + 0.5, (properties.Width / 2) - 0.5));
					Planes.StartFrontPlane3.Key.Add(new Point(startX + 1, -(properties.Height / 2) - 0.5, (properties.Width / 2) - 0.5));
					break;
				case Position.End:
					Planes.EndFrontPlane1.Key.Add(new Point(endX - 1, properties.Height / 2 + 0.5, -(properties.Width / 2) + 0.5));
					Planes.EndFrontPlane1.Key.Add(new Point(endX - 1 - netLength, properties.Height / 2 + 0.5, -(properties.Width / 2) + 0.5));
					Planes.EndFrontPlane1.Key.Add(new Point(endX - 1, -(properties.Height / 2) - 0.5, -(properties.Width / 2) + 0.5));

					Planes.EndFrontPlane2.Key.Add(new Point(endX - 1, properties.Height / 2 + 0.5, 0));
					Planes.EndFrontPlane2.Key.Add(new Point(endX - 1 - netLength, properties.Height / 2 + 0.5, 0));
					Planes.EndFrontPlane2.Key.Add(new Point(endX - 1, -(properties.Height / 2) - 0.5, 0));

					Planes.EndFrontPlane3.Key.Add(new Point(endX - 1, properties.Height / 2 + 0.5, (properties.Width / 2) - 0.5));
					Planes.EndFrontPlane3.Key.Add(new Point(endX - 1 - netLength, properties.Height / 2 + 0.5, (properties.Width / 2) - 0.5));
					Planes.EndFrontPlane3.Key.Add(new Point(endX - 1, -(properties.Height / 2) - 0.5, (properties.Width / 2) - 0.5));
					break;
			}
		}
		void CreatePlanesPoints()
		{
			CreatePlaneFill();
			FindPointsData();
		}
		/// <summary>
		/// Intersects every face of the beam's current solid with the plane through Key[0], Key[1]
		/// and Key[2], and appends each inner list to Value. Key must already hold three points,
		/// and calling this twice on the same plane adds the results twice.
		/// </summary>
		void DivideIntoIndividualPlanes(KeyValuePair<List<Point>, System.Collections.ArrayList> plane)
		{
			Tekla.Structures.Model.Solid sol = beam.GetSolid();
			System.Collections.IEnumerator _EtkIter = sol.IntersectAllFaces(plane.Key[0], plane.Key[1], plane.Key[2]);
			while (_EtkIter.MoveNext()) {
				foreach (System.Collections.ArrayList itemP in _EtkIter.Current as System.Collections.ArrayList)
					plane.Value.Add(itemP);
			}
		}
		/// <summary>
		/// Runs the intersections under the beam's coordinate system so that the local seed points
		/// line up with the solid.
		/// </summary>
		void CreatePlaneFill()
		{
			SetPlane plane = new SetPlane(model);
			Tekla.Structures.Model.Solid sol = beam.GetSolid();
			plane.Begin(beam.GetCoordinateSystem());
			try
			{
				CreateFrontTopPlane();
			}
			catch (Exception e)
			{
				throw e;
			}
			plane.End();
		}
		void CreateFrontTopPlane()
		{
			// A flag equal to 1 selects both the start and end plane of that row; any other value
			// skips the pair.
			if (beamScanningPlanes.Front.front == 1)
			{
				DivideIntoIndividualPlanes(Planes.StartFrontPlane1);
				DivideIntoIndividualPlanes(Planes.EndFrontPlane1);
			}
			if (beamScanningPlanes.Front.middle == 1)
			{
				DivideIntoIndividualPlanes(Planes.StartFrontPlane2);
				DivideIntoIndividualPlanes(Planes.EndFrontPlane2);
			}
			if (beamScanningPlanes.Front.back == 1)
			{
				DivideIntoIndividualPlanes(Planes.StartFrontPlane3);
				DivideIntoIndividualPlanes(Planes.EndFrontPlane3);
			}
			if (beamScanningPlanes.Top.top == 1)
			{
				DivideIntoIndividualPlanes(Planes.StartTopPlane1);
				DivideIntoIndividualPlanes(Planes.EndTopPlane1);
			}
			if (beamScanningPlanes.Top.middle == 1)
			{
				DivideIntoIndividualPlanes(Planes.StartTopPlane2);
				DivideIntoIndividualPlanes(Planes.EndTopPlane2);
			}
			if (beamScanningPlanes.Top.bottom == 1)
			{
				DivideIntoIndividualPlanes(Planes.StartTopPlane3);
				DivideIntoIndividualPlanes(Planes.EndTopPlane3);
			}
			// When ReportBuilder.PageLimit is 1, a copy of the beam with the same offsets is
			// inserted and its solid is used for the cross-section. The copy is deleted only if
			// Insert returned true.
			bool flagDelPart = false;
			beam.Select();
			Tekla.Structures.Model.Solid sol;
			Tekla.Structures.Model.Beam droppedBeam = new Tekla.Structures.Model.Beam(beam.StartPoint, beam.EndPoint);
			if (ReportBuilder.PageLimit == 1)
			{
				pelnovel.Model.CopyPartData(droppedBeam, beam);
				droppedBeam.EndPointOffset = beam.EndPointOffset;
				droppedBeam.StartPointOffset = beam.StartPointOffset;
				flagDelPart = droppedBeam.Insert();
				sol = droppedBeam.GetSolid();
			}
			else
				sol = beam.GetSolid();
			SetPlane plane = new SetPlane(model);
			// Origin is Key[0], with axes toward Key[1] and Key[2], so the three profile points
			// from BoolPlaneSolid must already be in place.
			CoordinateSystem cs =
			   new CoordinateSystem(Planes.ProfilePlane.Key[0], new Vector(Planes.ProfilePlane.Key[1] - Planes.ProfilePlane.Key[0]),
																new Vector(Planes.ProfilePlane.Key[2] - Planes.ProfilePlane.Key[0]));
			foreach (Point p in Planes.ProfilePlane.Key)
				plane.AddPoints(p);
			plane.Begin(cs);
			try
			{
				Planes.ProfilePlane.Value.AddRange(sol.Intersect(Planes.ProfilePlane.Key[0],
					Planes.ProfilePlane.Key[1], Planes.ProfilePlane.Key[2]));
			}
			catch (Exception e)
			{
				throw e;
			}
			plane.End();
			if (flagDelPart)
				droppedBeam.Delete();
		}
		/// <summary>
		/// Tests the same flags as CreateFrontTopPlane, so only planes that were intersected are
		/// converted. Front planes are compared on X through DetermParallelLinesNeighbor into
		/// Start.Front and End.Front, and top planes into Start.Top and End.Top.
		/// </summary>
		void FindPointsData()
		{
			System.Collections.ArrayList points;
			Polygon _polygon;
			if (beamScanningPlanes.Front.front == 1)
			{
				List<Polygon> frontNew = Polygons.Start.Front;
				frontNew.AddRange(DetermParallelLinesNeighbor(Planes.StartFrontPlane1.Value, Position.Start, Mode.Z));
				List<Polygon> frontNew1 = Polygons.End.Front;
				frontNew1.AddRange(DetermParallelLinesNeighbor(Planes.EndFrontPlane1.Value, Position.End, Mode.Z));
			}
			if (beamScanningPlanes.Front.middle == 1)
			{
				List<Polygon> frontNew2 = Polygons.Start.Front;
				frontNew2.AddRange(DetermParallelLinesNeighbor(Planes.StartFrontPlane2.Value, Position.Start, Mode.Z));
				List<Polygon> frontNew3 = Polygons.End.Front;
				frontNew3.AddRange(DetermParallelLinesNeighbor(Planes.EndFrontPlane2.Value, Position.End, Mode.Z));
			}
			if (beamScanningPlanes.Front.back == 1)
			{
				List<Polygon> frontNew4 = Polygons.Start.Front;
				frontNew4.AddRange(DetermParallelLinesNeighbor(Planes.StartFrontPlane3.Value, Position.Start, Mode.Z));
				List<Polygon> frontNew5 = Polygons.End.Front;
				frontNew5.AddRange(DetermParallelLinesNeighbor(Planes.EndFrontPlane3.Value, Position.End, Mode.Z));
			}
			if (beamScanningPlanes.Top.top == 1)
			{
				List<Polygon> frontNew6 = Polygons.Start.Top;
				frontNew6.AddRange(DetermParallelLinesNeighbor(Planes.StartTopPlane1.Value, Position.Start, Mode.X));
				List<Polygon> frontNew7 = Polygons.End.Top;
				frontNew7.AddRange(DetermParallelLinesNeighbor(Planes.EndTopPlane1.Value, Position.End, Mode.X));
			}
			if (beamScanningPlanes.Top.middle == 1)
			{
				List<Polygon> frontNew8 = Polygons.Start.Top;
				frontNew8.AddRange(DetermParallelLinesNeighbor(Planes.StartTopPlane2.Value, Position.Start, Mode.X));
				List<Polygon> frontNew9 = Polygons.End.Top;
				frontNew9.AddRange(DetermParallelLinesNeighbor(Planes.EndTopPlane2.Value, Position.End, Mode.X));
			}
			if (beamScanningPlanes.Top.bottom == 1)
			{
				List<Polygon> frontNew10 = Polygons.Start.Top;
				frontNew10.AddRange(DetermParallelLinesNeighbor(Planes.StartTopPlane3.Value, Position.Start, Mode.X));
				List<Polygon> frontNew11 = Polygons.End.Top;
				frontNew11.AddRange(DetermParallelLinesNeighbor(Planes.EndTopPlane3.Value, Position.End, Mode.X));
			}
			// Each cross-section result becomes one polygon that keeps the point order of the
			// intersection.
			foreach (System.Collections.ArrayList obj in Planes.ProfilePlane.Value)
			{
				points = obj;
				_polygon = new Polygon();
				foreach (Point pp in points)
					_polygon.Points.Add(pp);
				Polygons.ProfilePolygon.Add(_polygon);
			}
		}
		/// <summary>
		/// Turns each section into one polygon. A null section still adds an empty polygon, so the
		/// result count equals the section count. A point is left out when XPoint finds a point
		/// already kept in that polygon about 0.26 away on X.
		/// </summary>
		List<Tekla.Structures.Model.Polygon> DetermParallelLinesNeighbor(System.Collections.ArrayList sections, Position pos, Mode axe)
		{
			List<Polygon> result = new List<Polygon>();
			foreach (System.Collections.ArrayList section in sections)
			{
				Polygon polygon = new Polygon();
				if (section != null)
				{
					foreach (Point point in section)
					{
						if (XPoint(point, polygon))
							continue;
						polygon.Points.Add(point);
					}
				}
				result.Add(polygon);
			}
			return result;
		}

		/// <summary>
		/// Returns ScanInterval unchanged unless PageCount is 1. In that case it takes Width when
		/// Compare.GT(Width, Height) holds, otherwise Height, and scales it by ScanInterval / 100.
		/// For example, Height 300 with ScanInterval 10 gives 300 × 10 / 100 = 30.
		/// </summary>
		public double CalculateLength()
		{
			double length = ReportBuilder.ScanInterval;
			if (ReportBuilder.PageCount == 1)
			{
				length = pelnovel.Compare.GT(properties.Width, properties.Height) ? properties.Width : properties.Height;
				length *= ReportBuilder.ScanInterval / 100d;
			}
			return length;
		}

		/// <summary>
		/// Returns true when poly already holds a point whose X equals point.X ± 0.26 under
		/// Compare.EQ and whose text form differs. For example, an existing X of 100.26 rejects a
		/// new point with X 100.
		/// </summary>
		public bool XPoint(Point point, Polygon poly)
		{
			foreach (Point item in poly.Points)
			{
				Point pt = item;
				if ((pelnovel.Compare.EQ(pt.X, point.X + 0.26) || pelnovel.Compare.EQ(pt.X, point.X - 0.26)) && pt.ToString() != point.ToString())
					return true;
			}
			return false;
		}
		/// <summary>
		/// Same test as XPoint, applied to the Y coordinate.
		/// </summary>
		public bool YPoint(Point point, Polygon poly)
		{
			foreach (Point item in poly.Points)
			{
				Point pt = item;
				if ((pelnovel.Compare.EQ(pt.Y, point.Y + 0.26) || pelnovel.Compare.EQ(pt.Y, point.Y - 0.26)) && pt.ToString() != point.ToString())
					return true;
			}
			return false;
		}
		/// <summary>
		/// Same test as XPoint, applied to the Z coordinate.
		/// </summary>
		public bool ZPoint(Point point, Polygon poly)
		{
			foreach (Point item in poly.Points)
			{
				Point pt = item;
				if ((pelnovel.Compare.EQ(pt.Z, point.Z + 0.26) || pelnovel.Compare.EQ(pt.Z, point.Z - 0.26)) && pt.ToString() != point.ToString())
					return true;
			}
			return false;
		}
	}
}
