/*
 * Trims a primary and a secondary Tekla beam against each other with Fitting and CutPlane objects,
 * then changes assembly membership or adds a weld. Run asks pelnovel.Security for permission and
 * calls FitParts, which reads both parts and, if model.yesPressed is set, calls CreateNetFitting.
 * CreateNetFitting stores each part's centerline ends in Line1Down/Up and Line2Down/Up, opens the
 * sRef plane, picks a strategy by model.connectionMode and then calls SelectParts. The strategies
 * get outline edges from returnPartLineSegments and GetBasePoints2, share the field up set by
 * InsertFitting, and finish in InsertFitting, InsertFitting2 or InsertCutOrFitting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Point = Tekla.Structures.Geometry3d.Point;
using TSM = Tekla.Structures.Model;
using Compare = pelnovel.Compare;

namespace CS_Part_to_part_fitting
{
    /// <summary>
    /// The single-secondary type matches FitParts, which reads only Secondaries[0]; the plugin and
    /// its user interface are registered under the same name string.
    /// </summary>
    [Plugin("CS_Part_to_part_fitting_Net_j003")]
    [PluginUserInterface("CS_Part_to_part_fitting_Net_j003")]
    [SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_ONE)]
    [AutoDirectionType(Tekla.Structures.AutoDirectionTypeEnum.AUTODIR_BASIC)]
    [PositionType(Tekla.Structures.PositionTypeEnum.COLLISION_PLANE)]
    public class CS_Part_to_part_fitting_Net_j003Plugin : ConnectionBase
    {
        /// <summary>
        /// Orders points by descending Z. Points whose Z values match within the pelnovel tolerance
        /// are ordered by Y: descending when x.Z is zero or above, ascending below zero. Nulls sort
        /// before any point, and two nulls are equal. Example: (0,5,10) against (0,3,10) gives -1,
        /// so the Y=5 point comes first; with both Z at -10 it gives 1, so the Y=3 point comes
        /// first.
        /// </summary>
        public class PointComparer : IComparer<Point>
        {
            public int Compare(Point x, Point y)
            {
                // Nulls are settled first, so the coordinate reads further down never touch a null
                // point.
                if (x == null)
                {    if (y == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (y == null)
                    {
                        return 1;
                    }
                    else
                    {
                        // EQ and GE come from pelnovel, so their tolerance applies. Equal Z and
                        // Y give 0, even when X differs.
                        if (pelnovel.Compare.EQ(x.Z, y.Z))
                        {
                            if (pelnovel.Compare.EQ(x.Y, y.Y))
                                return 0;
                            if (pelnovel.Compare.GE (x.Z, 0))
                            {
                                if (pelnovel.Compare.GE(x.Y, y.Y))
                                    return -1;
                                else
                                    return 1;
                            }
                            else
                            {
                                if (pelnovel.Compare.GE(x.Y, y.Y))
                                    return 1;
                                else
                                    return -1;
                            }
                        }
                        else
                        {
                            // When Z differs the larger Z sorts first; for example Z 500 against Z
                            // 200 gives -1.
                            if (pelnovel.Compare.GE(x.Z, y.Z))
                                return -1;
                            else
                                return 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Declaration order makes DirectFit 0 and ReverseFit 4. These are the integers that
        /// model.connectionMode holds and that GetBasePoints2 and CreateNetXFitting test directly
        /// as 2, 3 and 4, so reordering the members would change those branches.
        /// </summary>
        private enum ConnectionMode
        {
            DirectFit, SequenceFit, ReversedSequenceFit, ForwardFit, ReverseFit
        }
        /// <summary>
        /// SelectParts casts model.elementsAssembly to this type, so by declaration order
        /// ModifySecondaries is 0, AddBeam 1, AddAssembly 2 and AddWeld 3.
        /// </summary>
        private enum AssemblyAction
        {
            ModifySecondaries, AddBeam, AddAssembly, AddWeld
        }
        private enum ConnectionSide
        {
            Default, First, Second, Third
        }
        /// <summary>
        /// Holds the selected primary and secondary parts, the model handle and the settings read
        /// below (gap, modes, selection type, weld values); it is built once in the constructor.
        /// </summary>
        private ConnectionState model;

        /// <summary>
        /// Reference plane that CreateNetFitting creates and keeps open while a strategy runs.
        /// GetBasePoints2 registers its beam and position with it, so GetBasePoints2 can only
        /// succeed after CreateNetFitting has assigned it.
        /// </summary>
        private pelnovel.SetPlane sRef;
        /// <summary>
        /// Horizontal unit vector perpendicular to a part's centerline, set by InsertFitting only
        /// when it is called with positive true. GetBasePoints2 and CreateNetXFitting shift by the
        /// gap along it in connection modes 2 and 4, and it keeps its value from one call to the
        /// next.
        /// </summary>
        private Vector up;
        /// <summary>
        /// End points of the primary's centerline as ordered by CreateNetFitting: Down is the end
        /// nearer the origin and Up is the other. InsertFitting and InsertCutOrFitting measure a
        /// cut point against them when the father part is the primary.
        /// </summary>
        private Point Line1Up;
        private Point Line1Down;
        /// <summary>
        /// The same pair for the secondary's centerline; any father part other than the primary is
        /// measured against these.
        /// </summary>
        private Point Line2Up;
        private Point Line2Down;
        /// <summary>
        /// Plugin constructor
        /// </summary>
        public CS_Part_to_part_fitting_Net_j003Plugin(StructuresData data)
        {
            model = new ConnectionState(this, data);
        }

        /// <summary>
        /// The main function of the plugin
        /// </summary>
        public override bool Run()
        {
            try
            {
                // The loop body runs at most once; a refused permission breaks out before FitParts
                // is called.
                while (true)
                {
                    pelnovel.Security sec = pelnovel.Security.GetInstance();
                    {
                        sec.SecretProgramNameString = "<program-name>";
                        sec.SecretVersionNumberString = "<version-id>";
                        // Without permission nothing is built, and Run still returns true.
                        if (sec.ObtainPermission() == false)
                            break;
                    }

                    FitParts();
                    break;
                }
            }
            catch (Exception Exc)
            {
                Exc.ToString();
            }
            // Run returns true on every path, including a refused permission or an exception
            // caught above.
            return true;
        }

        /// <summary>
        /// The job that the licence check in Run guards: selects the two parts and fits them.
        /// </summary>
        internal void FitParts()
        {
            //get the data
            model.primaryPart = model.teklaModel.SelectModelObject(Primary) as Tekla.Structures.Model.Beam;
            // A selected object that is not a Beam gives a null, which throws here and
            // ends up in Run's catch.
            model.primaryPart.Name = "Primary";
            // Secondaries[0] is the only secondary read, which matches the single-secondary
            // attribute; an empty Secondaries list also throws into Run's catch.
            model.secondaryPart = model.teklaModel.SelectModelObject(Secondaries[0]) as Tekla.Structures.Model.Beam;
            model.secondaryPart.Name = "Secondary";

            // With yesPressed false the parts are read and named, but no geometry is created.
            if (model.yesPressed == false)
                return;
            CreateNetFitting();
        }
        /// <summary>
        /// Returns the centerline of the second argument, plane, as a segment whose Point1 is the
        /// end farther from the infinite line through part's centerline. Callers read Point1 as the
        /// far end and Point2 as the near end. Example: part runs along the X axis and plane's ends
        /// are (0,500,0) and (0,50,0); dist1 500 exceeds dist2 50, so Point1 is (0,500,0). Equal
        /// distances put the second centerline point first.
        /// </summary>
        private Tekla.Structures.Geometry3d.LineSegment GetPartBasePoints(TSM.Beam part, TSM.Beam plane)
        {
            Tekla.Structures.Geometry3d.LineSegment pointList = null;
            try
            {
                // Only the first two entries of each GetCenterLine(false) list are used, as the
                // line's two points.
                Tekla.Structures.Geometry3d.Line line = new Tekla.Structures.Geometry3d.Line((Tekla.Structures.Geometry3d.Point)part.GetCenterLine(false)[0], (Tekla.Structures.Geometry3d.Point)part.GetCenterLine(false)[1]);
                Tekla.Structures.Geometry3d.Point[] points = { new Tekla.Structures.Geometry3d.Point((Tekla.Structures.Geometry3d.Point)plane.GetCenterLine(false)[0]),
                                    new Tekla.Structures.Geometry3d.Point((Tekla.Structures.Geometry3d.Point)plane.GetCenterLine(false)[1])
                                  };
                double dist1 = Tekla.Structures.Geometry3d.Distance.PointToLine(points[0], line);
                double dist2 = Tekla.Structures.Geometry3d.Distance.PointToLine(points[1], line);
                if (dist1 > dist2)
                {
                    pointList = new Tekla.Structures.Geometry3d.LineSegment(points[0], points[1]);
                }
                else
                {
                    pointList = new Tekla.Structures.Geometry3d.LineSegment(points[1], points[0]);
                }
            }
            catch (Exception Exc)
            {
                // On any failure, such as a centerline with fewer than two points, pointList stays
                // null and null is returned.
                Exc.ToString();
            }
            return pointList;
        }

        /// <summary>
        /// Picks the outline edge of beam that lies nearest to position (positive true) or farthest
        /// from it (positive false), measured to each edge's infinite line. It returns that edge
        /// with a helper point 100 above the edge's Point1 in Z. A non-zero distance then moves the
        /// edge and the helper point together, along up, X or Y depending on positive and
        /// model.connectionMode. If anything throws, both tuple items come back null, for example
        /// when the outline is empty.
        /// </summary>
        private Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> GetBasePoints2(Tekla.Structures.Geometry3d.Point position, TSM.Beam beam, bool positive = true, double distance = 0)
        {
            pelnovel.SetPlane csp = new pelnovel.SetPlane(this.model.teklaModel);
            Tekla.Structures.Geometry3d.LineSegment pointList = null;
            Tekla.Structures.Geometry3d.Point extraTransCoordinate = null;
            List<LineSegment> partLineSegments = new List<LineSegment>();
            List<Point> partPoints = new List<Point>();
            try
            {

                // sRef must already exist, so this works only under the setup done by
                // CreateNetFitting; a null sRef throws into the general catch below and both
                // results stay null.
                this.sRef.AddModelObjects(new TSM.ModelObject[] { beam });
                this.sRef.AddPoints(new Point[] { position });

                partLineSegments = this.returnPartLineSegments(beam);
                Solid partOuterVolume = beam.GetSolid();

                // The distances are indexed like partLineSegments, so min and max below are edge
                // indexes.
                double[] partVectorDistances = new double[partLineSegments.Count];
                foreach (var segment in partLineSegments)
                {
                    partVectorDistances[partLineSegments.IndexOf(segment)] = Tekla.Structures.Geometry3d.Distance.PointToLine(position, new Tekla.Structures.Geometry3d.Line(segment.Point1, segment.Point2));
                }

                // Both scans start at edge 0, and strict LT and GT keep the lowest index on ties.
                // Example: distances {40, 10, 10, 90} give min 1 and max 3.
                int min = 0;
                int max = 0;
                for (int i = 1; i < partLineSegments.Count; i++)
                {
                    if (Compare.LT(partVectorDistances[i], partVectorDistances[min]))
                    {
                        min = i;
                    }
                    if (Compare.GT(partVectorDistances[i], partVectorDistances[max]))
                    {
                        max = i;
                    }
                }

                if (positive)
                {
                    pointList = partLineSegments[min];
                }
                else
                {
                    pointList = partLineSegments[max];
                }

                // The helper point is placed 100 above Point1 in Z before any shift, and it then
                // receives the same shift as the edge.
                extraTransCoordinate = new Tekla.Structures.Geometry3d.Point(pointList.Point1.X, pointList.Point1.Y, pointList.Point1.Z + 100);
                // A distance of zero within the pelnovel tolerance leaves the edge and helper
                // point where they are.
                if (!Compare.EQ(distance, 0))
                {
                    if (positive)
                    {
                        // Modes 2 and 4 are ReversedSequenceFit and ReverseFit. With positive true
                        // they shift along up, or along X while up is still null; every other mode
                        // shifts along Y. Example: distance 10 with up (0,1,0) moves Point1 from
                        // (0,0,0) to (0,10,0).
                        if (model.connectionMode == 2 || model.connectionMode == 4)
                        {
                            if (this.up != null)
                            {
                                pointList.Point1 += (Point) (this.up * distance);
                                pointList.Point2 += (Point) (this.up * distance);
                                extraTransCoordinate += (Point) (this.up * distance);
                            }
                            else
                            {
                                pointList.Point1.X += distance;
                                pointList.Point2.X += distance;
                                extraTransCoordinate.X += distance;
                            }
                        }
                        else
                        {
                            pointList.Point1.Y += distance;
                            pointList.Point2.Y += distance;
                            extraTransCoordinate.Y += distance;
                        }
                    }
                    else
                    {
                        // With positive false only mode 2 uses up, falling back to Y when up is
                        // null. All other modes shift along X, which is the other axis from the
                        // one used for positive true.
                        if (model.connectionMode == 2)
                        {
                            if (this.up != null)
                            {
                                pointList.Point1 += (Point) (this.up * distance);
                                pointList.Point2 += (Point) (this.up * distance);
                                extraTransCoordinate += (Point) (this.up * distance);
                            }
                            else
                            {
                                pointList.Point1.Y += distance;
                                pointList.Point2.Y += distance;
                                extraTransCoordinate.Y += distance;
                            }
                        }
                        else
                        {
                            pointList.Point1.X += distance;
                            pointList.Point2.X += distance;
                            extraTransCoordinate.X += distance;

                        }
                    }
                }

            }
            catch (System.IndexOutOfRangeException exOutOfRange)
            {
                exOutOfRange.ToString();
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
            return new Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point>(pointList, extraTransCoordinate);

        }
        /// <summary>
        /// Trims beam1 at a vertical plane laid through one outline edge of beam2: the edge nearest
        /// beam1's far end when positive is true, the farthest otherwise, shifted by distance
        /// inside GetBasePoints2. The plane is moved so that it passes through beam1's centerline.
        /// The result is a CutPlane when that crossing lies nearer the Up end of beam1's stored
        /// centerline, otherwise a Fitting. With positive true it first sets the field up, which
        /// this call and later calls read.
        /// </summary>
        private void InsertFitting(TSM.Beam beam1, TSM.Beam beam2, bool positive = true, double distance = 0)
        {
            try
            {
                // b1PointList is beam2's centerline and b2PointList is beam1's, because
                // GetPartBasePoints returns its second argument's centerline. In each, Point1 is
                // the end farther from the other part's line.
                Tekla.Structures.Geometry3d.LineSegment b1PointList = GetPartBasePoints(beam1, beam2);
                Tekla.Structures.Geometry3d.LineSegment b2PointList = GetPartBasePoints(beam2, beam1);
                if (positive)
                {
                    // Takes the direction from beam2's far end to its near end and flattens it
                    // onto XY; up is that direction turned 90 degrees about Z. Example: direction
                    // (0,1,0) gives up (-1,0,0).
                    Vector direction = new Vector(b1PointList.Point2 - b1PointList.Point1);
                    direction.Z = 0.0;
                    direction.Normalize();
                    this.up = new Vector(-direction.Y, direction.X, 0.0);
                }
                Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points = null;
                // beam1's far end is the reference point, so positive true picks beam2's edge
                // nearest that end.
                points = GetBasePoints2(b2PointList.Point1, beam2, positive, distance);
                Vector axisX = new Vector(points.Item1.Point2 - points.Item1.Point1);
                // axisY lies along Z only, so together with axisX it spans a vertical plane
                // through the edge. Its length and sign follow Point1.Z minus 1000.
                Vector axisY = new Vector(0.0, 0.0, points.Item1.Point1.Z - 1000.0);
                // This is where beam1's centerline line meets that vertical plane. A null result
                // leaves the edge where GetBasePoints2 put it.
                Point crossing = Intersection.LineToPlane(new Line(b2PointList), new GeometricPlane(points.Item1.Point1, axisX, axisY));
                if (crossing != null)
                {
                    // Move the base line onto the other part's axis
                    Vector offset = new Vector(points.Item1.Point1 - crossing);
                    // Example: Point1 (100,200,0) and crossing (100,150,0) give offset (0,50,0),
                    // so Point1 becomes (100,150,0). Point2 and the helper point move by the same
                    // amount, so the edge keeps its direction.
                    points.Item1.Point1 -= offset;
                    points.Item1.Point2 -= offset;
                    points.Item2.X -= offset.X;
                    points.Item2.Y -= offset.Y;
                    points.Item2.Z -= offset.Z;
                }
                // The Tekla plane reuses axisX and axisY, with its origin on beam1's centerline
                // when a crossing was found.
                Tekla.Structures.Model.Plane helpPlane = new Tekla.Structures.Model.Plane();
                helpPlane.Origin = points.Item1.Point1;
                helpPlane.AxisX = axisX;
                helpPlane.AxisX.Normalize(1000.0);
                helpPlane.AxisY = axisY;
                // This is the plane on which crossing was found, moved through crossing, so it
                // yields the same point. When crossing was null the plane is unchanged and gives
                // null again, so the Fitting below is used.
                Point cutPoint = Intersection.LineToPlane(new Line(b2PointList.Point1, b2PointList.Point2), new GeometricPlane(helpPlane.Origin, helpPlane.AxisX, helpPlane.AxisY));
                if (cutPoint != null)
                {
                    double distStart, distEnd;
                    // beam1 is measured against its own stored ends: Line1 when it is the primary,
                    // Line2 otherwise.
                    if (beam1.Equals(model.primaryPart))
                    {
                        distStart = Distance.PointToPoint(cutPoint, this.Line1Down);
                        distEnd = Distance.PointToPoint(cutPoint, this.Line1Up);
                    }
                    else
                    {
                        distStart = Distance.PointToPoint(cutPoint, this.Line2Down);
                        distEnd = Distance.PointToPoint(cutPoint, this.Line2Up);
                    }
                    // Example: Down (0,0,0), Up (5000,0,0) and cutPoint (4000,0,0) give distStart
                    // 4000 and distEnd 1000, so a CutPlane is inserted. A cutPoint of (1000,0,0)
                    // gives a Fitting, and ties also give a Fitting.
                    if (Compare.LT(distEnd, distStart))
                    {
                        CutPlane cp = new CutPlane();
                        cp.Father = beam1;
                        cp.Plane = helpPlane;
                        cp.Insert();
                        return;
                    }
                }
                // Reached for a cut point nearer the Down end, for a tie, or for a null cut point.
                Fitting fitting = new Fitting();
                fitting.Father = beam1;
                fitting.Plane = helpPlane;
                fitting.Insert();
            }
            catch (Exception Exc)
            {
                Exc.ToString();
            }
        }
        /// <summary>
        /// Returns the four long edges of part's bounding box. Each runs from the solid's minimum
        /// to its maximum X at one corner of the Y–Z section, in this order: [0] max Y min Z, [1]
        /// max Y max Z, [2] min Y max Z, [3] min Y min Z. Consecutive entries share a face, while 0
        /// with 2 and 1 with 3 are diagonal pairs. InsertFitting2 builds face planes from these
        /// indexes, so the order must stay. If an exception occurs, the list holds only the edges
        /// built so far.
        /// </summary>
        private List<Tekla.Structures.Geometry3d.LineSegment> returnPartLineSegments(Beam part)
        {
            pelnovel.SetPlane csp = new pelnovel.SetPlane(this.model.teklaModel);
            List<Tekla.Structures.Geometry3d.LineSegment> PartLineSegments = new List<Tekla.Structures.Geometry3d.LineSegment>();
            try
            {
                csp.AddModelObjects(new ModelObject[] { part });

                {
                    // The solid is read after csp has begun with the part's own coordinate system,
                    // and the box corners are taken from it there.
                    csp.Begin(part.GetCoordinateSystem());
                    var solid = part.GetSolid();
                    PartLineSegments.Add(new Tekla.Structures.Geometry3d.LineSegment(new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y, solid.MinimumPoint.Z),
                                       new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, solid.MinimumPoint.Z)));
                    // Each edge's end points are registered with csp right after the edge is
                    // added, and csp is ended after all four edges are built.
                    csp.AddPoints(new[] { PartLineSegments[PartLineSegments.Count - 1].Point1, PartLineSegments[PartLineSegments.Count - 1].Point2 });
                    PartLineSegments.Add(new Tekla.Structures.Geometry3d.LineSegment(new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y, solid.MaximumPoint.Z),
                                       new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, solid.MaximumPoint.Z)));
                    csp.AddPoints(new[] { PartLineSegments[PartLineSegments.Count - 1].Point1, PartLineSegments[PartLineSegments.Count - 1].Point2 });
                    PartLineSegments.Add(new Tekla.Structures.Geometry3d.LineSegment(new Point(solid.MinimumPoint.X, solid.MinimumPoint.Y, solid.MaximumPoint.Z),
                                       new Point(solid.MaximumPoint.X, solid.MinimumPoint.Y, solid.MaximumPoint.Z)));
                    csp.AddPoints(new[] { PartLineSegments[PartLineSegments.Count - 1].Point1, PartLineSegments[PartLineSegments.Count - 1].Point2 });
                    PartLineSegments.Add(new Tekla.Structures.Geometry3d.LineSegment(new Point(solid.MinimumPoint.X, solid.MinimumPoint.Y, solid.MinimumPoint.Z),
                                       new Point(solid.MaximumPoint.X, solid.MinimumPoint.Y, solid.MinimumPoint.Z)));
                    csp.AddPoints(new[] { PartLineSegments[PartLineSegments.Count - 1].Point1, PartLineSegments[PartLineSegments.Count - 1].Point2 });
                }
                csp.End();
            }
            catch (IndexOutOfRangeException indOutOfRangeExp)
            {
                indOutOfRangeExp.ToString();
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
            return PartLineSegments;
        }

        /// <summary>
        /// DirectFit: finds where two diagonal edges of beam1's box (entries 0 and 2) meet the long
        /// faces of beam2's box. It picks two of those points as the ends of a horizontal line and
        /// inserts a Fitting on each part through a vertical plane along that line. With a positive
        /// model.gap the two planes are moved apart by half the gap each, along the line's
        /// horizontal normal. Nothing is inserted unless all four points are found.
        /// </summary>
        private void InsertFitting2(TSM.Beam beam1, TSM.Beam beam2)
        {
            try
            {
                Tekla.Structures.Geometry3d.LineSegment b1PointList = GetPartBasePoints(beam1, beam2);
                Tekla.Structures.Geometry3d.LineSegment b2PointList = GetPartBasePoints(beam2, beam1);
                List<Tekla.Structures.Geometry3d.LineSegment> knownOutline = this.returnPartLineSegments(beam1);
                List<Tekla.Structures.Geometry3d.LineSegment> unknownOutline = this.returnPartLineSegments(beam2);
                Tekla.Structures.Geometry3d.Point origin = new Point(0.0, 0.0, 0.0);

                // In the corner terms of returnPartLineSegments, the plane through
                // unknownOutline[0] spanned by its X direction and by the vector to
                // unknownOutline[1].Point2 is beam2's max-Y face. The plane that uses
                // unknownOutline[3].Point2 is its min-Z face.
                Tekla.Structures.Geometry3d.Point distPoint = Intersection.LineToPlane(new Line(knownOutline[0].Point1, knownOutline[0].Point2), new GeometricPlane(unknownOutline[0].Point1,
                                        new Vector(unknownOutline[0].Point1 - unknownOutline[0].Point2), new Vector(unknownOutline[1].Point2 - unknownOutline[0].Point2)));
                Tekla.Structures.Geometry3d.Point otherPoint = Intersection.LineToPlane(new Line(knownOutline[0].Point1, knownOutline[0].Point2), new GeometricPlane(unknownOutline[0].Point1,
                                        new Vector(unknownOutline[0].Point1 - unknownOutline[0].Point2), new Vector(unknownOutline[3].Point2 - unknownOutline[0].Point2)));

                // Of the two face hits, the one nearer the origin (0,0,0) is kept; if only one
                // exists it is kept, and if both are null the result stays null. Example: hits at
                // 800 and 300 from the origin keep the one at 300.
                if (distPoint != null && otherPoint != null)
                {
                    if (Compare.LT(Distance.PointToPoint(otherPoint, origin), Distance.PointToPoint(distPoint, origin))) { distPoint = otherPoint; }
                }
                else
                {
                    if (distPoint == null)
                        distPoint = otherPoint;
                }

                // distPoint1 makes the same max-Y or min-Z choice for beam1's edge 2.
                Tekla.Structures.Geometry3d.Point distPoint1 = Intersection.LineToPlane(new Line(knownOutline[2].Point1, knownOutline[2].Point2), new GeometricPlane(unknownOutline[0].Point1,
                                        new Vector(unknownOutline[0].Point1 - unknownOutline[0].Point2), new Vector(unknownOutline[1].Point2 - unknownOutline[0].Point2)));
                Tekla.Structures.Geometry3d.Point otherPoint1 = Intersection.LineToPlane(new Line(knownOutline[2].Point1, knownOutline[2].Point2), new GeometricPlane(unknownOutline[0].Point1,
                                        new Vector(unknownOutline[0].Point1 - unknownOutline[0].Point2), new Vector(unknownOutline[3].Point2 - unknownOutline[0].Point2)));

                if (distPoint1 != null && otherPoint1 != null)
                {
                    if (Compare.LT(Distance.PointToPoint(otherPoint1, origin), Distance.PointToPoint(distPoint1, origin))) { distPoint1 = otherPoint1; }
                }
                else
                {
                    if (distPoint1 == null)
                        distPoint1 = otherPoint1;
                }

                // distPoint2 uses beam2's max-Z and min-Y faces, both built on unknownOutline[2],
                // and beam1's edge 2.
                Tekla.Structures.Geometry3d.Point distPoint2 =
                            Intersection.LineToPlane(new Line(knownOutline[2].Point1, knownOutline[2].Point2),
                                    new GeometricPlane(unknownOutline[2].Point1, new Vector(unknownOutline[2].Point1 - unknownOutline[2].Point2), new Vector(unknownOutline[1].Point2 - unknownOutline[2].Point2)));
                Tekla.Structures.Geometry3d.Point otherPoint2 =
                            Intersection.LineToPlane(new Line(knownOutline[2].Point1, knownOutline[2].Point2),
                                    new GeometricPlane(unknownOutline[2].Point1, new Vector(unknownOutline[2].Point1 - unknownOutline[2].Point2), new Vector(unknownOutline[3].Point2 - unknownOutline[2].Point2)));

                if (distPoint2 != null && otherPoint2 != null)
                {
                    if (Compare.LT(Distance.PointToPoint(otherPoint2, origin), Distance.PointToPoint(distPoint2, origin))) { distPoint2 = otherPoint2; }
                }
                else
                {
                    if (distPoint2 == null)
                        distPoint2 = otherPoint2;
                }

                // distPoint6 uses the same max-Z and min-Y faces with beam1's edge 0.
                Tekla.Structures.Geometry3d.Point distPoint6 = Intersection.LineToPlane(new Line(knownOutline[0].Point1, knownOutline[0].Point2), new GeometricPlane(unknownOutline[2].Point1,
                                        new Vector(unknownOutline[2].Point1 - unknownOutline[2].Point2), new Vector(unknownOutline[1].Point2 - unknownOutline[2].Point2)));
                Tekla.Structures.Geometry3d.Point otherPoint6 = Intersection.LineToPlane(new Line(knownOutline[0].Point1, knownOutline[0].Point2), new GeometricPlane(unknownOutline[2].Point1,
                                        new Vector(unknownOutline[2].Point1 - unknownOutline[2].Point2), new Vector(unknownOutline[3].Point2 - unknownOutline[2].Point2)));

                if (distPoint6 != null && otherPoint6 != null)
                {
                    if (Compare.LT(Distance.PointToPoint(otherPoint6, origin), Distance.PointToPoint(distPoint6, origin))) { distPoint6 = otherPoint6; }
                }
                else
                {
                    if (distPoint6 == null)
                        distPoint6 = otherPoint6;
                }

                // distPoint and distPoint2 start as the ends of the line. The branches below may
                // swap in distPoint1 for distPoint and distPoint6 for distPoint2, based on the
                // sign of Y at beam2's far end (b1PointList.Point1), the signs of the candidates'
                // Y, and their X order.
                if (distPoint != null && distPoint2 != null && distPoint1 != null && distPoint6 != null)
                {
                    // The copy keeps the first distPoint, so the second decision compares against
                    // it even after distPoint has been replaced.
                    Tekla.Structures.Geometry3d.Point distPointClone = new Tekla.Structures.Geometry3d.Point(distPoint);
                    if (b1PointList.Point1.Y > 0)
                    {
                        if (distPoint1.Y > 0)
                        {
                            // Example: distPoint6.X 10, distPoint2.X 20 and distPoint1.X 30, all
                            // with positive Y, make distPoint1 the start of the line.
                            if (Compare.LT(distPoint6.X, distPoint1.X) && Compare.LT(distPoint2.X, distPoint1.X))
                                distPoint = distPoint1;
                        }
                        else if (distPoint1.Y < 0)
                        {
                            if (Compare.GT(distPoint6.X, distPoint1.X) && Compare.GT(distPoint2.X, distPoint1.X))

                                distPoint = distPoint1;
                        }
                        if (distPoint6.Y < 0)
                        {
                            if (Compare.GT(distPoint1.X, distPoint6.X) && Compare.GT(distPointClone.X, distPoint2.X))
                                distPoint2 = distPoint6;
                        }
                        else if (distPoint6.Y > 0)
                        {
                            if (Compare.LT(distPoint1.X, Math.Abs(distPoint6.X)) && Compare.LT(distPointClone.X, distPoint2.X))
                                distPoint2 = distPoint6;
                        }
                    }
                    else
                    {
                        // For a far end at or below zero the Y tests are mirrored. A candidate Y
                        // of exactly zero leaves that end unchanged in either branch.
                        if (distPoint1.Y < 0)
                        {
                            if (Compare.LT(distPoint6.X, distPoint1.X) && Compare.LT(distPoint2.X, distPoint1.X))
                                distPoint = distPoint1;
                        }
                        else if (distPoint1.Y > 0)
                        {
                            if (Compare.GT(distPoint6.X, distPoint1.X) && Compare.GT(distPoint2.X, distPoint1.X))

                                distPoint = distPoint1;
                        }
                        if (distPoint6.Y > 0)
                        {
                            if (Compare.GT(distPoint1.X, distPoint6.X) && Compare.GT(distPointClone.X, distPoint2.X))
                                distPoint2 = distPoint6;
                        }
                        else if (distPoint6.Y < 0)
                        {
                            if (Compare.LT(distPoint1.X, distPoint6.X) && Compare.LT(distPointClone.X, distPoint2.X))
                                distPoint2 = distPoint6;
                        }
                    }

                    // Horizontal unit direction of the line; its Z part is dropped before
                    // normalizing.
                    Vector v = new Vector(distPoint2 - distPoint);
                    v.Z = 0.0;
                    v.Normalize();
                    Vector up = new Vector(0, 0, 0);
                    // up becomes the line's horizontal normal, turned to non-negative X and scaled
                    // to half the gap. Example: v (0,1,0) gives (-1,0,0), which is flipped to
                    // (1,0,0); gap 10 makes it (5,0,0). This local up hides the field of the same
                    // name.
                    if (model.gap > 0)
                    {
                        int sign = 1;
                        up = new Vector(-v.Y, v.X, 0);
                        if (up.X < 0) { sign = -1; }
                        up *= model.gap / 2 * sign;
                    }

                    // Vertical plane along the line; its AxisY depends only on distPoint.Z.
                    Tekla.Structures.Model.Plane helpPlane = new Tekla.Structures.Model.Plane();
                    helpPlane.Origin = new Tekla.Structures.Geometry3d.Point(distPoint + up);
                    helpPlane.AxisX = new Vector(distPoint2 - distPoint);
                    helpPlane.AxisY = new Vector(0.0, 0.0, distPoint.Z - 1000);

                    Fitting fitting = new Fitting();
                    fitting.Plane = helpPlane;
                    fitting.Father = beam1;
                    fitting.Insert();

                    // The same Fitting object is pointed at beam2 with the origin moved by -up, so
                    // the two planes lie a full gap apart, for example 10 for gap 10. With no gap
                    // both planes share distPoint.
                    helpPlane.Origin = new Tekla.Structures.Geometry3d.Point(distPoint - up);
                    fitting.Father = beam2;
                    fitting.Insert();
                }
            }
            catch (Exception Exc)
            {
                Exc.ToString();
            }
        }
        /// <summary>
        /// Maps the integer weld setting to a weld type by position, from 0 to 26. The value 0,
        /// negatives and values above 26 all give WELD_TYPE_NONE.
        /// </summary>
        private Tekla.Structures.Model.BaseWeld.WeldTypeEnum WeldType(int type)
        {
            while (true)
            {
                switch (type)
                {
                    case 0:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;

                    case 1:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;

                    case 2:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;

                    case 3:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;

                    case 4:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;

                    case 5:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;

                    case 6:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;

                    case 7:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;

                    case 8:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;

                    case 9:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;

                    case 10:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                    case 11:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;

                    case 12:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;

                    case 13:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;

                    case 14:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;

                    case 15:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;

                    case 16:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;

                    case 17:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;

                    case 18:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;

                    case 19:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;

                    case 20:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;

                    case 21:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;

                    case 22:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;

                    case 23:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE;
                    case 24:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_ISO_SURFACING;
                    case 25:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FOLD;
                    case 26:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_INCLINED;
                    default:
                        return Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                }
            }
        }
        /// <summary>
        /// Welds the stored secondary part to the stored primary part, with every weld property
        /// taken from model.
        /// </summary>
        private void CreateWeld()
        {
            Tekla.Structures.Model.Weld weld = new Tekla.Structures.Model.Weld();
            try
            {
                weld.MainObject = model.primaryPart;
                weld.SecondaryObject = model.secondaryPart;
                weld.SizeAbove = model.weldAboveSize;
                weld.SizeBelow = model.weldBelowSize;
                weld.TypeAbove = WeldType(model.weldAboveType);
                weld.TypeBelow = WeldType(model.weldBelowType);
                weld.AngleAbove = model.weldAboveAngle;
                weld.AngleBelow = model.weldBelowAngle;
                weld.ContourAbove = (BaseWeld.WeldContourEnum)model.weldAboveContour;
                weld.ContourBelow = (BaseWeld.WeldContourEnum)model.weldBelowContour;
                weld.FinishAbove = (BaseWeld.WeldFinishEnum)model.weldAboveFinish;
                weld.FinishBelow = (BaseWeld.WeldFinishEnum)model.weldBelowFinish;
                weld.LengthAbove = model.weldAboveLength;
                weld.LengthBelow = model.weldBelowLength;
                weld.PitchAbove = model.weldAbovePitch;
                weld.PitchBelow = model.weldBelowPitch;
                // The two flags use opposite encodings: the around weld is on for 0, while the
                // shop weld is on for 1.
                weld.AroundWeld = model.weldAround == 0 ? true : false;
                weld.ShopWeld = model.weldShop == 1 ? true : false;
                weld.RootFaceAbove = model.weldRoot;
                weld.RootFaceBelow = model.weldRoot;
                // With intermittent set to 1, two non-zero pitches give staggered, one gives chain
                // and none gives continuous. Otherwise any non-zero pitch gives chain. Example:
                // pitches 150 and 0 give chain either way, while 150 and 150 give staggered only
                // when intermittent is 1.
                if (model.weldIntermittent == 1)
                {
                    if (Compare.NE(weld.PitchAbove, 0.0) && Compare.NE(weld.PitchBelow, 0.0))
                        weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT;
                    else
                    if (Compare.NE(weld.PitchAbove, 0.0) || Compare.NE(weld.PitchBelow, 0.0))
                        weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                    else
                        weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
                else
                {
                    if (Compare.NE(weld.PitchAbove, 0.0) || Compare.NE(weld.PitchBelow, 0.0))
                        weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                    else
                        weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
                weld.ReferenceText = model.weldReference;
                weld.EffectiveThroatAbove = model.weldEffectiveThroat;
                weld.EffectiveThroatBelow = model.weldEffectiveThroat;
                weld.RootOpeningAbove = model.weldRootOpening;
                weld.RootOpeningBelow = model.weldRootOpening;
                weld.ConnectAssemblies = model.weldPartsAssembly == 1 ? true : false;
                // The weld position is fixed to minus X whatever the settings hold.
                weld.Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X;
                weld.Insert();
            }
            catch (Exception Exc)
            {
                Exc.ToString();
                // A failure in any step, Insert included, is followed by a Delete call on the
                // weld.
                if (weld != null)
                {
                    weld.Delete();
                    weld = null;
                }
            }
        }
        /// <summary>
        /// Applies the assembly action selected by model.elementsAssembly to beam1's assembly and
        /// then calls Modify on it. Modify runs for every value, including values outside the enum,
        /// which change nothing else.
        /// </summary>
        private void SelectParts(Tekla.Structures.Model.Beam beam1, Tekla.Structures.Model.Beam beam2)
        {
            try
            {
                Assembly baseAssembly = beam1.GetAssembly();
                {
                    while (true)
                    {
                        switch ((AssemblyAction)model.elementsAssembly)
                        {
                            case AssemblyAction.AddBeam:
                                baseAssembly.Add(beam2);
                                break;

                            case AssemblyAction.AddAssembly:
                                baseAssembly.Add(beam2.GetAssembly());
                                break;

                            // Removes beam2 from the secondaries when it is one, matched by
                            // Identifier. When the assembly has no secondaries, beam2's own
                            // assembly is removed instead.
                            case AssemblyAction.ModifySecondaries:
                                ArrayList secondaryList = beam1.GetAssembly().GetSecondaries();
                                if (secondaryList.Count != 0)
                                {
                                    {
                                        foreach (ModelObject mo in secondaryList)
                                        {
                                            if (mo.Identifier.Equals(beam2.Identifier))
                                                baseAssembly.Remove(mo);
                                        }
                                    }
                                }
                                else
                                    baseAssembly.Remove(beam2.GetAssembly());
                                break;

                            // AddWeld welds model.primaryPart and model.secondaryPart rather than
                            // the arguments, and the Modify below still runs.
                            case AssemblyAction.AddWeld:
                                CreateWeld();
                                break;
                        }
                        baseAssembly.Modify();
                        break;
                    }
                }
            }
            catch (Exception Exc)
            {
                Exc.ToString();
            }
        }
        /// <summary>
        /// DirectFit entry: the fittings on both parts come from one InsertFitting2 call with the
        /// primary as beam1.
        /// </summary>
        private void CreateFittingConnection()
        {
            InsertFitting2(model.primaryPart, model.secondaryPart);
        }
        /// <summary>
        /// Inserts one cut or fitting on p2, where p1's outline edge nearest p2's far end meets a
        /// chosen edge of p2. p1's edge can first be moved along Y by corrector. p2's edge is
        /// either the nearest or the farthest one from p1's far end, chosen by comparing X offsets
        /// while csp is begun with p1's coordinate system.
        /// </summary>
        private void CreateNetYFitting(Tekla.Structures.Model.Beam p1, Tekla.Structures.Model.Beam p2, double corrector = 0)
        {
            // p2Base holds p1's centerline and p1Base holds p2's, because GetPartBasePoints
            // returns its second argument's centerline. Point1 of each is the end away from the
            // other part.
            var p2Base = GetPartBasePoints(p2, p1);
            var p1Base = GetPartBasePoints(p1, p2);
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points = null;
            points = GetBasePoints2(p1Base.Point1, p1, true, 0);
            Tekla.Structures.Geometry3d.Point extraPoint = points.Item2;
            // distLine is the Intersection.LineToLine result for the two lines built here; when it
            // is null, first stays true.
            LineSegment distLine = Intersection.LineToLine(new Line(p2Base.Point1, p2Base.Point2 - p2Base.Point1), new Line(p1Base.Point1, p1Base.Point2 - p1Base.Point1));
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points1 = null;
            bool first = true;
            if (distLine != null)
            {
                pelnovel.SetPlane csp = new pelnovel.SetPlane(this.model.teklaModel);
                csp.AddPoints(new Point[] { p1Base.Point1, p2Base.Point1, distLine.Point1 });
                csp.Begin(p1.GetCoordinateSystem());
                // first is true when p2Base.Point1 is at least as close in X to p1Base.Point1 as
                // it is to distLine.Point1. Example: X values 0, 300 and 100 give 300 against 100,
                // so first is false and p2's farthest edge is used.
                if (Compare.LE(Math.Abs(p2Base.Point1.X - p1Base.Point1.X), Math.Abs(p2Base.Point1.X - distLine.Point1.X)))
                {
                    first = true;
                }
                else { first = false; }
                csp.End();
            }
            points1 = GetBasePoints2(p2Base.Point1, p2, first, 0);
            // A zero corrector skips the shift. Example: corrector 10 moves both ends of p1's edge
            // by (0,10,0).
            if (corrector != 0)
            {
                pelnovel.SetPlane csp = new pelnovel.SetPlane(this.model.teklaModel);
                csp.AddPoints(new Tekla.Structures.Geometry3d.Point[] { points.Item1.Point1, points.Item1.Point2, extraPoint, p1Base.Point1 });
                Tekla.Structures.Geometry3d.Point shift = null;
                //Do Shift
                shift = new Point(0, corrector, 0);
                csp.AddPoints(new Tekla.Structures.Geometry3d.Point[] { shift });

                Vector v = new Vector(shift);
                points.Item1.Point1 += v;
                points.Item1.Point2 += v;
                extraPoint += v;
                csp.AddPoints(new Tekla.Structures.Geometry3d.Point[] { points.Item1.Point1, points.Item1.Point2, extraPoint });
            }
            // InsertCutOrFitting reads only Item1 of each tuple, so the shifted edge is what
            // counts here. useFirst false takes the cut line along p2's edge, with p2 as father.
            InsertCutOrFitting(points, points1, p2, false);
        }
        /// <summary>
        /// Cuts or fits p1 where its outline edge nearest p2's far end meets the vertical plane of
        /// p2's edge farthest from p1's far end. useFirst true measures along p1's own edge.
        /// </summary>
        private void CreateEndFitting(Tekla.Structures.Model.Beam p1, Tekla.Structures.Model.Beam p2)
        {
            var p2Base = GetPartBasePoints(p2, p1);
            var p1Base = GetPartBasePoints(p1, p2);
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points = null;
            points = GetBasePoints2(p1Base.Point1, p1, true, 0);
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points1 = null;
            points1 = GetBasePoints2(p2Base.Point1, p2, false, 0);
            InsertCutOrFitting(points, points1, p1, true);
        }
        /// <summary>
        /// Like CreateEndFitting, except that both edges are the farthest ones: p2's edge from p1's
        /// far end and p1's edge from p2's far end. The cut line runs along p1's edge, which is
        /// passed second, and p1 is the father.
        /// </summary>
        private void CreateReverseEndFitting(Tekla.Structures.Model.Beam p1, Tekla.Structures.Model.Beam p2)
        {
            var p2Base = GetPartBasePoints(p2, p1);
            var p1Base = GetPartBasePoints(p1, p2);
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points = null;
            points = GetBasePoints2(p2Base.Point1, p2, false, 0);
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points1 = null;
            points1 = GetBasePoints2(p1Base.Point1, p1, false, 0);
            InsertCutOrFitting(points, points1, p1, false);
        }
        /// <summary>
        /// SequenceFit: selectionType 0 to 5 selects one of six call lists, and any other value
        /// inserts nothing. The odd cases pass model.gap to the first InsertFitting; the even cases
        /// pass 0 there and apply the gap through CreateNetYFitting instead. The first call in
        /// every case has positive true, so the field up is set before any later call.
        /// </summary>
        private void CreateSequenceFitting()
        {
            switch (model.selectionType + 1)
            {
                case 1:
                    InsertFitting(model.secondaryPart, model.primaryPart, true, model.gap);
                    InsertFitting(model.primaryPart, model.secondaryPart, false, 0);
                    break;

                case 2:
                    InsertFitting(model.secondaryPart, model.primaryPart, true, 0);
                    InsertFitting(model.primaryPart, model.secondaryPart, false, 0);
                    CreateNetYFitting(model.primaryPart, model.secondaryPart, model.gap);
                    break;

                case 3:
                    InsertFitting(model.secondaryPart, model.primaryPart, true, model.gap);
                    InsertFitting(model.primaryPart, model.secondaryPart, false, 0);
                    CreateEndFitting(model.primaryPart, model.secondaryPart);
                    break;

                case 4:
                    InsertFitting(model.secondaryPart, model.primaryPart, true, 0);
                    InsertFitting(model.primaryPart, model.secondaryPart, false, 0);
                    CreateNetYFitting(model.primaryPart, model.secondaryPart, model.gap);
                    CreateEndFitting(model.primaryPart, model.secondaryPart);
                    break;

                // Case 5 trims only the secondary with InsertFitting and leaves the primary to
                // CreateReverseEndFitting.
                case 5:
                    InsertFitting(model.secondaryPart, model.primaryPart, true, model.gap);
                    CreateReverseEndFitting(model.primaryPart, model.secondaryPart);
                    break;

                case 6:
                    InsertFitting(model.secondaryPart, model.primaryPart, true, 0);
                    InsertFitting(model.primaryPart, model.secondaryPart, false, 0);
                    CreateReverseEndFitting(model.primaryPart, model.secondaryPart);
                    CreateNetYFitting(model.primaryPart, model.secondaryPart, model.gap);
                    break;
            }
        }
        /// <summary>
        /// Mirror of CreateSequenceFitting, with the parts swapped in every call and
        /// CreateNetXFitting used in place of CreateNetYFitting. Because this is connection mode 2,
        /// the gap shifts in GetBasePoints2 and CreateNetXFitting run along the field up.
        /// </summary>
        private void CreateReversedSequenceFitting()
        {
            switch (model.selectionType + 1)
            {
                case 1:
                    InsertFitting(model.primaryPart, model.secondaryPart, true, model.gap);
                    InsertFitting(model.secondaryPart, model.primaryPart, false, 0);
                    break;

                case 2:
                    InsertFitting(model.primaryPart, model.secondaryPart, true, 0);
                    InsertFitting(model.secondaryPart, model.primaryPart, false, 0);
                    CreateNetXFitting(model.secondaryPart, model.primaryPart, model.gap);
                    break;

                case 3:
                    InsertFitting(model.primaryPart, model.secondaryPart, true, model.gap);
                    InsertFitting(model.secondaryPart, model.primaryPart, false, 0);
                    CreateEndFitting(model.secondaryPart, model.primaryPart);
                    break;

                case 4:
                    InsertFitting(model.primaryPart, model.secondaryPart, true, 0);
                    InsertFitting(model.secondaryPart, model.primaryPart, false, 0);
                    CreateNetXFitting(model.secondaryPart, model.primaryPart, model.gap);
                    CreateEndFitting(model.secondaryPart, model.primaryPart);
                    break;

                case 5:
                    InsertFitting(model.primaryPart, model.secondaryPart, true, model.gap);
                    CreateReverseEndFitting(model.secondaryPart, model.primaryPart);
                    break;

                case 6:
                    InsertFitting(model.primaryPart, model.secondaryPart, true, 0);
                    InsertFitting(model.secondaryPart, model.primaryPart, false, 0);
                    CreateReverseEndFitting(model.secondaryPart, model.primaryPart);
                    CreateNetXFitting(model.secondaryPart, model.primaryPart, model.gap);
                    break;
            }
        }
        /// <summary>
        /// Inserts one cut or fitting on p2, where p2's chosen edge meets p1's edge nearest p2's
        /// far end, measured along p2's edge. The corrector first moves p1's edge: along up in
        /// modes 2 and 4, along +Y in mode 3 and along -Y otherwise. Example: mode 3 with corrector
        /// 10 shifts by (0,10,0), and mode 2 with up (0,1,0) shifts the same way.
        /// </summary>
        private void CreateNetXFitting(Tekla.Structures.Model.Beam p1, Tekla.Structures.Model.Beam p2, double corrector = 0)
        {
            var p2Base = GetPartBasePoints(p2, p1);
            var p1Base = GetPartBasePoints(p1, p2);
            LineSegment distLine = Intersection.LineToLine(new Line(p2Base.Point1, p2Base.Point2 - p2Base.Point1), new Line(p1Base.Point1, p1Base.Point2 - p1Base.Point1));
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points = null;
            // true1 follows the same X test as first in CreateNetYFitting; true selects p2's edge
            // nearest p1's far end.
            bool true1 = true;
            if (distLine != null)
            {
                pelnovel.SetPlane csp = new pelnovel.SetPlane(this.model.teklaModel);
                csp.AddPoints(new Point[] { p1Base.Point1, p2Base.Point1, distLine.Point1 });
                csp.Begin(p1.GetCoordinateSystem());
                if (Compare.LE(Math.Abs(p2Base.Point1.X - p1Base.Point1.X), Math.Abs(p2Base.Point1.X - distLine.Point1.X)))
                {
                    true1 = true;
                }
                else { true1 = false; }
                csp.End();
            }

            points = GetBasePoints2(p2Base.Point1, p2, true1, 0);
            Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> points1 = null;
            points1 = GetBasePoints2(p1Base.Point1, p1, true, 0);
            Tekla.Structures.Geometry3d.Point extraPoint = points1.Item2;

            if (corrector != 0)
            {
                pelnovel.SetPlane csp = new pelnovel.SetPlane(this.model.teklaModel);
                csp.AddPoints(new Point[] { points1.Item1.Point1, points1.Item1.Point2, extraPoint, p1Base.Point1 });
                // In modes 2 and 4 the shift reads the field up, which was set by the
                // InsertFitting call with positive true that the shown callers make first.
                Tekla.Structures.Geometry3d.Point shift = null;
                //Do Shift
                if (model.connectionMode == 2)
                    shift = new Point((this.up * corrector));
                else if (model.connectionMode == 3)
                    shift = new Point(0, corrector, 0);
                else if (model.connectionMode == 4)
                    shift = new Point((this.up * corrector));
                else
                    shift = new Point(0, -corrector, 0);//Y

                csp.AddPoints(new Point[] { shift });

                Vector v = new Vector(shift);
                points1.Item1.Point1 += v;
                points1.Item1.Point2 += v;
                extraPoint += v;
                csp.AddPoints(new Point[] { points1.Item1.Point1, points1.Item1.Point2, extraPoint });
            }
            // useFirst true measures along p2's edge, with p2 as father.
            InsertCutOrFitting(points, points1, p2, true);
        }
        /// <summary>
        /// ForwardFit: selectionType 1 trims the secondary with no gap and then applies model.gap
        /// through CreateNetXFitting on the secondary. Every other selectionType trims the
        /// secondary with the gap inside InsertFitting, where mode 3 shifts it along Y.
        /// </summary>
        private void CreateForwardFitting()
        {
            if (model.selectionType + 1 == 2)
            {
                InsertFitting(model.secondaryPart, model.primaryPart, true, 0);
                CreateNetXFitting(model.primaryPart, model.secondaryPart, model.gap);
            }
            else
            {
                InsertFitting(model.secondaryPart, model.primaryPart, true, model.gap);
            }
        }
        /// <summary>
        /// ReverseFit: the same pattern with the parts swapped, so the primary is trimmed; mode 4
        /// makes the gap shifts run along the field up.
        /// </summary>
        private void CreateReverseFitting()
        {
            if (model.selectionType + 1 == 2)
            {
                InsertFitting(model.primaryPart, model.secondaryPart, true, 0);
                CreateNetXFitting(model.secondaryPart, model.primaryPart, model.gap);
            }
            else
            {
                InsertFitting(model.primaryPart, model.secondaryPart, true, model.gap);
            }
        }
        /// <summary>
        /// Sets up the shared geometry state and runs the chosen strategy. It stores and orders
        /// both centerlines, opens an optional plane cs and then the reference plane sRef, oriented
        /// by the primary's direction and a second axis v. It then dispatches on
        /// model.connectionMode, calls SelectParts, and ends sRef before cs. The loop body runs
        /// once.
        /// </summary>
        private void CreateNetFitting()
        {
            while (true)
            {
                // position is the origin, and the Down ends are chosen as the ends nearer to it.
                Tekla.Structures.Geometry3d.Point position = new Point(0.0, 0.0, 0.0);
                // newPointList is the secondary's centerline and oldPointList is the primary's,
                // because GetPartBasePoints returns its second argument's centerline.
                Tekla.Structures.Geometry3d.LineSegment newPointList = GetPartBasePoints(model.primaryPart, model.secondaryPart);
                Tekla.Structures.Geometry3d.LineSegment oldPointList = GetPartBasePoints(model.secondaryPart, model.primaryPart);
                if (newPointList != null)
                {
                    Line1Down = oldPointList.Point1;
                    Line1Up = oldPointList.Point2;
                    Line2Down = newPointList.Point1;
                    Line2Up = newPointList.Point2;
                    pelnovel.SetPlane cs = new pelnovel.SetPlane(this.model.teklaModel);

                    Vector downDir = new Vector(Line1Up - Line1Down);
                    bool gizmoIsHere = false;

                    // cs is begun only when the primary's direction has an X or Z part that
                    // survives rounding to two decimals, so a primary running purely along Y
                    // leaves it unset. gizmoIsHere records whether cs.End is needed later.
                    // Example: downDir (0.004, 3000, 0) rounds to X 0 and Z 0, so no plane is
                    // begun.
                    if (Math.Round(downDir.X, 2) != 0.0 || (Math.Round(downDir.Z, 2) != 0.0))
                    {
                        cs.AddPoints(new[] { downDir, Line1Down, Line1Up, Line2Down, Line2Up });
                        cs.Begin(position, new Vector(1000.0, 0.0, 0.0), downDir);
                        gizmoIsHere = true;
                    }
                    // The ends are swapped so that Down is the end nearer the origin. Example:
                    // Line1Down (6000,0,0) and Line1Up (0,0,0) give 6000 against 0, so they are
                    // exchanged.
                    double dist1 = Distance.PointToPoint(position, Line1Down);
                    double dist2 = Distance.PointToPoint(position, Line1Up);
                    if (Compare.LT(dist2, dist1))
                    {
                        Line1Down = oldPointList.Point2;
                        Line1Up = oldPointList.Point1;
                    }
                    dist1 = Distance.PointToPoint(position, Line2Down);
                    dist2 = Distance.PointToPoint(position, Line2Up);
                    if (Compare.LT(dist2, dist1))
                    {
                        Line2Down = newPointList.Point2;
                        Line2Up = newPointList.Point1;
                    }
                    // A new sRef is created here, and the four ordered ends are registered with it
                    // before it begins.
                    this.sRef = new pelnovel.SetPlane(this.model.teklaModel);
                    {
                        pelnovel.SetPlane setRef = this.sRef;
                        setRef.AddPoints(new[] { Line1Down, Line1Up, Line2Down, Line2Up });
                        // downDir is recomputed because the swap above may have reversed the
                        // primary's ends.
                        downDir = new Vector(Line1Up - Line1Down);

                        // distY, distZ and distX are the absolute differences between the
                        // secondary's ends along each axis. For example, ends (0,100,0) and
                        // (0,400,50) give distY 300, distZ 50 and distX 0.
                        var axis1 = new Point(0, Line2Up.Y, 0);
                        var axisy1 = new Point(0, Line2Down.Y, 0);
                        var distY = Distance.PointToPoint(axis1, axisy1); //y1
                        axis1 = new Point(0, 0, Line2Up.Z);
                        axisy1 = new Point(0, 0, Line2Down.Z);
                        var distZ = Distance.PointToPoint(axis1, axisy1); //z1
                        axis1 = new Point(Line2Up.X, 0, 0);
                        axisy1 = new Point(Line2Down.X, 0, 0);
                        var distX = Distance.PointToPoint(axis1, axisy1); //x1
                        // dist21, dist22 and dist23 are the primary's extents along X, Y and Z,
                        // used to find its dominant axis.
                        var dist21 = Math.Abs(downDir.X);
                        var dist22 = Math.Abs(downDir.Y);
                        var dist23 = Math.Abs(downDir.Z);
                        Vector v;
                        // v becomes the second axis of the sRef plane, a permutation of downDir
                        // chosen by the primary's dominant axis and the axis on which the
                        // secondary spreads more. Example: primary (4000,0,0) with distY 300 over
                        // distZ 50 gives v (0,4000,0).
                        if (Compare.GT(dist21, dist22) && Compare.GT(dist21, dist23)) // x axis is longest
                        {
                            if (Compare.GT(distY, distZ))
                                v = new Vector(-downDir.Y, downDir.X, downDir.Z); //xy
                            else
                                v = new Vector(downDir.Z, downDir.Y, downDir.X); //zx
                        }
                        else if (Compare.GT(dist23, dist22) && Compare.GT(dist23, dist21))
                        {
                            if (Compare.GT(distY, distX))
                                v = new Vector(downDir.X, downDir.Z, downDir.Y); //xz
                            else
                                v = new Vector(downDir.Z, downDir.Y, downDir.X);//zx
                        }
                        else
                        {
                            // A Y-dominant primary lands here, and so do ties between the
                            // primary's extents, because both tests above are strict.
                            if (Compare.GT(distZ, distX))
                                v = new Vector(downDir.X, downDir.Z, downDir.Y);//xz
                            else
                            {
                                // Example: downDir (0,4000,0), a secondary spread only in X and
                                // Line2Up.X of -500 give v (-4000,0,0); with Line2Up.X of 500, v
                                // is (4000,0,0).
                                if (Compare.LT(Line2Up.X, position.X))
                                {
                                    int sign = 1;
                                    if (downDir.Y > 0) { sign = -1; }
                                    v = new Vector(downDir.Y * sign, downDir.X, downDir.Z); //xy
                                }
                                else
                                    v = new Vector(Math.Abs(downDir.Y), downDir.X, downDir.Z); //xy

                            }

                        }

                        // The sRef plane starts at the primary's Down end with its X along the
                        // primary, and every strategy below runs while it is active.
                        this.sRef.Begin(Line1Down, downDir, v);

                        // Values outside 0 to 4 reach default, so no fitting is made, but
                        // SelectParts still runs.
                        switch ((ConnectionMode)model.connectionMode)
                        {
                            case ConnectionMode.DirectFit:
                                {
                                    CreateFittingConnection();
                                    break;
                                }
                            case ConnectionMode.SequenceFit:
                                {
                                    CreateSequenceFitting();
                                    break;
                                }
                            case ConnectionMode.ReversedSequenceFit:
                                {
                                    CreateReversedSequenceFitting();
                                    break;
                                }
                            case ConnectionMode.ForwardFit:
                                {
                                    CreateForwardFitting();
                                    break;
                                }
                            case ConnectionMode.ReverseFit:
                                {
                                    CreateReverseFitting();
                                    break;
                                }
                            default:
                                break;
                        }
                        // SelectParts runs after the fittings and still inside the sRef plane.
                        SelectParts(model.primaryPart, model.secondaryPart);
                    }
                    // The planes end in the reverse order of their Begin calls: sRef first, then
                    // cs if it was begun.
                    this.sRef.End();
                    if (gizmoIsHere == true)
                    {
                        cs.End();
                    }
                }
                break;
            }
        }
        /// <summary>
        /// Builds a vertical plane through each tuple's edge, spanned by the edge direction and Z,
        /// and takes the line where the two planes meet. A help plane through that line then
        /// crosses the edge selected by useFirst. It becomes a CutPlane on father when that edge
        /// meets it nearer father's Up end, with AxisY negated for a father other than the primary,
        /// and a Fitting otherwise. If the two vertical planes give no intersection line, nothing
        /// is inserted.
        /// </summary>
        private void InsertCutOrFitting(Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> first, Tuple<Tekla.Structures.Geometry3d.LineSegment, Tekla.Structures.Geometry3d.Point> second, Tekla.Structures.Model.Beam father, bool useFirst)
        {
            Vector axisX1 = new Vector(first.Item1.Point2 - first.Item1.Point1);
            Vector axisY1 = new Vector(0.0, 0.0, first.Item1.Point1.Z - 1000.0);
            Vector axisX2 = new Vector(second.Item1.Point2 - second.Item1.Point1);
            Vector axisY2 = new Vector(0.0, 0.0, second.Item1.Point1.Z - 1000.0);
            Line planeLine = Intersection.PlaneToPlane(new GeometricPlane(first.Item1.Point1, axisX1, axisY1), new GeometricPlane(second.Item1.Point1, axisX2, axisY2));
            if (planeLine == null)
                return;

            Tekla.Structures.Model.Plane helpPlane = new Tekla.Structures.Model.Plane();
            helpPlane.Origin = planeLine.Origin;
            Point cutPoint;
            if (useFirst)
            {
                helpPlane.AxisX = axisY1;
                // AxisY is axisX1 × axisY1, which is horizontal and along the first plane's
                // normal, so the help plane contains the vertical intersection line and crosses
                // the first edge. cutPoint is where that edge's line meets the help plane.
                helpPlane.AxisY = new Vector(Vector.Cross(axisX1, axisY1));
                cutPoint = Intersection.LineToPlane(new Line(first.Item1.Point1, first.Item1.Point2), new GeometricPlane(helpPlane.Origin, helpPlane.AxisX, helpPlane.AxisY));
            }
            else
            {
                helpPlane.AxisX = axisY2;
                helpPlane.AxisY = new Vector(Vector.Cross(axisX2, axisY2));
                cutPoint = Intersection.LineToPlane(new Line(second.Item1.Point1, second.Item1.Point2), new GeometricPlane(helpPlane.Origin, helpPlane.AxisX, helpPlane.AxisY));
            }
            if (cutPoint != null)
            {
                double distStart, distEnd;
                // sign is -1 for a father other than the primary, and it is used only on the
                // CutPlane path.
                int sign = 1;
                if (father.Equals(model.primaryPart))
                {
                    distStart = Distance.PointToPoint(cutPoint, this.Line1Down);
                    distEnd = Distance.PointToPoint(cutPoint, this.Line1Up);
                }
                else
                {
                    distStart = Distance.PointToPoint(cutPoint, this.Line2Down);
                    distEnd = Distance.PointToPoint(cutPoint, this.Line2Up);
                    sign = -1;
                }
                // Example: with the secondary as father, Line2Down (0,0,0), Line2Up (3000,0,0) and
                // cutPoint (2500,0,0), distEnd 500 is below distStart 2500, so a CutPlane with
                // negated AxisY is inserted. A null cutPoint or a tie falls through to the
                // Fitting.
                if (Compare.LT(distEnd, distStart))
                {
                    CutPlane cp = new CutPlane();
                    cp.Father = father;
                    // Negating AxisY reverses the direction of AxisX × AxisY, the plane's normal,
                    // before the plane is assigned to the cut.
                    helpPlane.AxisY *= sign;
                    cp.Plane = helpPlane;
                    cp.Insert();
                    return;
                }
            }
            Fitting fitting = new Fitting();
            fitting.Plane = helpPlane;
            fitting.Father = father;
            fitting.Insert();
        }
    }
}
