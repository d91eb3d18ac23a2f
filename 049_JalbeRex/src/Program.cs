using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

//Edge of a roof plate contour
internal class ContourEdge
{
    //static global edge number at creation
    public static int InstanceCount;

    //Edge number
    private int id;

    //roof plate edge points with beam(points that contacts the beam) in plan
    private Point startPoint;
    private Point endPoint;

    //Roof plate angle in degree
    private double angle;

    //Start point projected along the roof plate angle
    private Point startProjection;
    //End point projected along the roof plate angle
    private Point endProjection;

    //Points of implemented roof plate - polygon with cut holders
    private List<Point> outline;

    //State of the edge
    private bool isEmpty;
    private bool isClosed;
    private bool isOpen;
    private bool isSplit;

    //tekla object roof plate
    private ContourPlate plate;

    //center Point of roof plate edge
    private Point centerPoint;

    //vectors to set plane in different angles between points and sutble cut holders
    private Vector direction;
    private Vector perpendicularDirection;

    //vertical distance in beam axis to roof plate
    private double offset;

    //nested edges relative to this one
    private ContourEdge leftNeighbor;
    private ContourEdge rightNeighbor;
    private ContourEdge upperNeighbor;
    private ContourEdge lowerNeighbor;

    //Points on the upper and lower side
    private List<Point> upperPoints;
    private List<Point> lowerPoints;

    //CutHolders list
    private List<CutInfo> cuts;

    private bool isInverted;

    //Points on the start and end side
    private List<Point> startSidePoints;
    private List<Point> endSidePoints;

    public int Id
    {
        get { return id; }
        protected set { id = value; }
    }

    public Point StartPoint
    {
        get { return startPoint; }
        set { startPoint = value; }
    }

    public Point EndPoint
    {
        get { return endPoint; }
        set { endPoint = value; }
    }

    public double Angle
    {
        get { return angle; }
        protected set { angle = value; }
    }

    public Point StartProjection
    {
        get { return startProjection; }
        set { startProjection = value; }
    }

    public Point EndProjection
    {
        get { return endProjection; }
        set { endProjection = value; }
    }

    public List<Point> Outline
    {
        get { return outline; }
        set { outline = value; }
    }

    public bool IsEmpty
    {
        get { return isEmpty; }
        set { isEmpty = value; }
    }

    public bool IsClosed
    {
        get { return isClosed; }
        set { isClosed = value; }
    }

    public bool IsOpen
    {
        get { return isOpen; }
        set { isOpen = value; }
    }

    public bool IsSplit
    {
        get { return isSplit; }
        set { isSplit = value; }
    }

    public ContourPlate Plate
    {
        get { return plate; }
        set { plate = value; }
    }

    public Point CenterPoint
    {
        get { return centerPoint; }
        set { centerPoint = value; }
    }

    public Vector Direction
    {
        get { return direction; }
        set { direction = value; }
    }

    public Vector PerpendicularDirection
    {
        get { return perpendicularDirection; }
        set { perpendicularDirection = value; }
    }

    public double Offset
    {
        get { return offset; }
        set { offset = value; }
    }

    public ContourEdge LeftNeighbor
    {
        get { return leftNeighbor; }
        set { leftNeighbor = value; }
    }

    public ContourEdge RightNeighbor
    {
        get { return rightNeighbor; }
        set { rightNeighbor = value; }
    }

    public ContourEdge UpperNeighbor
    {
        get { return upperNeighbor; }
        set { upperNeighbor = value; }
    }

    public ContourEdge LowerNeighbor
    {
        get { return lowerNeighbor; }
        set { lowerNeighbor = value; }
    }

    public List<Point> UpperPoints
    {
        get { return upperPoints; }
        set { upperPoints = value; }
    }

    public List<Point> LowerPoints
    {
        get { return lowerPoints; }
        set { lowerPoints = value; }
    }

    public List<CutInfo> Cuts
    {
        get { return cuts; }
        set { cuts = value; }
    }

    public bool IsInverted
    {
        get { return isInverted; }
        set { isInverted = value; }
    }

    public List<Point> StartSidePoints
    {
        get { return startSidePoints; }
        set { startSidePoints = value; }
    }

    public List<Point> EndSidePoints
    {
        get { return endSidePoints; }
        set { endSidePoints = value; }
    }

    /// <summary>
    /// Builds an edge from two plan points and a slope in degrees; a null point leaves the edge
    /// marked empty with no geometry or projections.
    /// </summary>
    public ContourEdge(Point point_edge_start, Point point_edge_end, double angle, Model me)
    {
        //set edge number
        this.Id = InstanceCount++;

        this.Offset = 0;

        this.IsClosed = false;
        this.IsOpen = false;
        this.IsSplit = false;

        //Initilize globaly angle implemeted
        this.Angle = angle;

        //List of plate points
        this.Outline = new List<Point>();

        this.IsInverted = false;

        //List of cut for roof plates
        this.Cuts = new List<CutInfo>();

        this.UpperPoints = new List<Point>();
        this.LowerPoints = new List<Point>();

        //Nested edges
        this.UpperNeighbor = null;
        this.LowerNeighbor = null;
        this.LeftNeighbor = null;
        this.RightNeighbor = null;

        this.StartSidePoints = new List<Point>();
        this.EndSidePoints = new List<Point>();

        //Check edge roof plate points
        if (point_edge_start == null || point_edge_end == null)
        {
            this.IsEmpty = true;
            return;
        }

        //Roof plate points
        this.StartPoint = new Point(point_edge_start);
        this.EndPoint = new Point(point_edge_end);
        this.IsEmpty = false;

        //Roof plate center aveidging two edge points
        this.CenterPoint = Geo.GetCenterPoint3D(this.StartPoint, this.EndPoint);

        //Supported roof plate vectors for X and Y axis
        this.Direction = (new Vector(StartPoint.X - EndPoint.X, StartPoint.Y - EndPoint.Y, 0)).GetNormal();

        // The plan direction rotated a quarter turn, used as the second axis of the work plane.
        this.PerpendicularDirection = (new Vector(EndPoint.Y - StartPoint.Y, StartPoint.X - EndPoint.X, 0)).GetNormal();

        //Plane to handle roof plate setGraphical plane
        SetPlane setPlaneObj = new SetPlane(me);

        //3 points: edge plate points and roof plate center
        setPlaneObj.AddPoints(new Point[] { StartPoint, EndPoint, this.CenterPoint });

        //Start setGraphical Plane to point the axxies in x and y roof plate points
        setPlaneObj.Begin(this.CenterPoint, this.Direction, this.PerpendicularDirection);

        try
        {
            //Check Angle
            if (Compare.GT(this.Angle, 180) || Compare.LT(this.Angle, 0))
            {
                // Angles outside 0 to 180 are brought back into range before the tangent is taken.
                this.Angle = GeometryHelper.NormalizeAngle(this.Angle);
            }

            double angleRad = GeometryHelper.DegreesToRadians(this.Angle);
            double tanValue = Math.Tan(angleRad);

            //slop 90 degree - vertical inclination
            double _y = 90;
            //slop 0 degree - horizontal inclination
            double _z = 90;

            if (Compare.EQ(this.Angle, 90))
            {
                _z = 0;
            }
            else if (Compare.EQ(this.Angle, 0))
            {
                _y = 0;
            }
            else
            {
                // For example, at 45 degrees _z = 90 / 1 = 90, and at 60 degrees _z is about 52.
                _z = _y / tanValue;
            }


            //Define a positive vector to rotate equal to roof plate
            Point dirAngleAux = new Point(this.CenterPoint.X, 100*_z, 100*_y);
            Tekla.Structures.Geometry3d.CoordinateSystem coordinateAngleSystem = new Tekla.Structures.Geometry3d.CoordinateSystem(this.CenterPoint, new Vector(0, _z, 0), new Vector(0, 0, _y));

            //Point projected from the start
            this.StartProjection = new Point(dirAngleAux);
            // Both projections share the Y and Z of the slope point and differ only in X, which
            // comes from the edge end points.
            this.StartProjection.X = StartPoint.X;

            //Point projected from the end
            this.EndProjection = new Point(dirAngleAux);
            this.EndProjection.X = EndPoint.X;

            //Relative plane
            setPlaneObj.AddPoints(new Point[] { EndProjection, StartProjection, dirAngleAux });
        }
        catch
        {
            //Dont calc nothing
        }
        finally
        {
            //Stop setGraphicPlane
            setPlaneObj.End();
        }

        //No roof plate yet
        this.Plate = null;
    }

    //Setup GeometricPlane
    public GeometricPlane GetPlane()
    {
        GeometricPlane plane = new GeometricPlane();
        plane.Origin = new Point(this.StartPoint);
        double[] aux_v1 = new double[3] { this.EndPoint.X - this.StartPoint.X, this.EndPoint.Y - this.StartPoint.Y, this.EndPoint.Z - this.StartPoint.Z };
        double[] aux_v2 = aux_v1;
        double[] aux_v3 = new double[3] { this.StartProjection.X - this.StartPoint.X, this.StartProjection.Y - this.StartPoint.Y, this.StartProjection.Z - this.StartPoint.Z };
        double[] aux_v4 = aux_v3;
        plane.Normal = new Vector(aux_v2[1] * aux_v4[2] - aux_v2[2] * aux_v4[1], aux_v2[2] * aux_v4[0] - aux_v2[0] * aux_v4[2], aux_v2[0] * aux_v4[1] - aux_v2[1] * aux_v4[0]);
        return plane;
    }

    //Setup Coordinates system
    public Tekla.Structures.Geometry3d.CoordinateSystem GetCoordinateSystem()
    {
        Tekla.Structures.Geometry3d.CoordinateSystem cs = new Tekla.Structures.Geometry3d.CoordinateSystem();
        cs.Origin = new Point(this.StartPoint);
        cs.AxisX = Geo.GetVectorLineSegment(EndPoint, StartPoint).GetNormal();
        cs.AxisY = Geo.GetVectorLineSegment(StartPoint, StartProjection).GetNormal();

        return cs;
    }

    //Edit polygon list of points
    public void BuildOutline()
    {
        this.Outline = new List<Point>();
        this.Outline.Add(new Point(this.StartPoint));
        this.Outline.Add(new Point(this.StartProjection));
        this.Outline.Add(new Point(this.EndProjection));
        this.Outline.Add(new Point(this.EndPoint));
    }

    //Re-write polygon points
    public void InsertPointsByDistance(Point point_edge_S_1, Point point_edge_S_2)
    {
        Tekla.Structures.Geometry3d.Line vectorLine = new Line(this.Outline[0], this.Outline[1]);

        double distanceToPoint_edge_S_1 = Geo.GetDistancePointFromLine(point_edge_S_1, vectorLine);
        double distanceToPoint_edge_S_2 = Geo.GetDistancePointFromLine(point_edge_S_2, vectorLine);

        //ja tem 4 pontos, remover 2 e meter na ordem correcta
        this.Outline.RemoveAt(2);
        this.Outline.RemoveAt(1);
        // Inserting at 1 twice reverses the order, so the point nearer the line ends up at index
        // 1, right after the start point.
        if (Compare.LT(distanceToPoint_edge_S_1, distanceToPoint_edge_S_2))
        {
            this.Outline.Insert(1, point_edge_S_2);
            this.Outline.Insert(1, point_edge_S_1);
        }
        else
        {
            this.Outline.Insert(1, point_edge_S_1);
            this.Outline.Insert(1, point_edge_S_2);
        }
    }

    #region "  HOLDERS  "
    /// <summary>
    /// A cut plane tied to an edge, with its side, active flag and the two points it was made from.
    /// </summary>
    public class CutInfo
    {
        public enum CutPosition
        {
            [StringValue("Start")]
            Start = 0,
            [StringValue("End")]
            End = 1,
            [StringValue("Bottom")]
            Bottom = 2,
            [StringValue("Top")]
            Top = 3,
            [StringValue("TopEnding")]
            TopEnding = 4,
            // The ridge cut (PlateBuilder.CutOpposite) is the cut at the plate's top end.
            Ridge = TopEnding,
            [StringValue("Unknown")]
            Unknown = 5,
        }

        public CutPosition Position;
        public CutPlane Plane;
        public bool IsActive;
        public Point CutStartPoint;
        public Point CutEndPoint;
        public CutInfo(CutPlane plate, CutPosition type, bool region, Point originStart, Point originEnd)
        {
            this.Plane = plate;
            this.Position = type;
            this.IsActive = region;
            this.CutStartPoint = originStart;
            this.CutEndPoint = originEnd;
        }

        /// <summary>
        /// Marks the cut Unknown first, so the position changes even when deleting the plane fails
        /// and the error is ignored.
        /// </summary>
        public void DeleteCut()
        {
            this.Position = CutPosition.Unknown;
            try
            {
                this.Plane.Delete();
            }
            catch { }
        }

        /// <summary>
        /// Errors from inserting the plane are not caught here, unlike in DeleteCut.
        /// </summary>
        public void Reinsert()
        {
            this.Plane.Insert();
        }
    }
    #endregion
}
