/*
 * Groups reinforcement that shares a key and turns each rebar geometry in the group into a
 * RebarInfo record holding segment lengths, bending angles measured in nested work planes, and a
 * diameter looked up in the rebar catalog. A group is created from one reinforcement and grown
 * with AddReinforcement or AppendReinforcement, which keep the Geometries and sizes lists
 * index-aligned. DetermineGeometryType must then be called once: it sets GeometryType and runs the
 * parsing that fills RebarInfos and lowers MinX, MinY and MinZ. Parsing reports one progress
 * sub-step per geometry to the form and ends by sorting RebarInfos by lowest Z. Equals matches a
 * group against a string key chosen by the current grouping mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using Tekla.Structures;
using pelnovel;
using QuavaRa;


class RebarAnalyzer
{
    private Type m_Type;

    private QuavaRa.AssemblyInfo m_Info;
    private QuavaRa.Form1 m_p_form;

    /// <summary>
    /// Catalog entries searched by calculateSize; the list comes from the caller and is only read
    /// here.
    /// </summary>
    private List<RebarItem> rebarItems;

    public Type GeometryType
    {
        get { return m_Type; }
        set { m_Type = value; }
    }

    /// <summary>
    /// Bar size per entry of Geometries; parseGeometries reads sizes[i] for Geometries[i], so the
    /// two lists must stay the same length.
    /// </summary>
    private List<string> sizes;

    private string _posnum;

    public string Mark
    {
        get { return _posnum; }
        set { _posnum = value; }
    }
    private int _quantity;

    /// <summary>
    /// Holds the reinforcement's Class number, set in the constructor; Equals compares its string
    /// form in Position grouping mode.
    /// </summary>
    public int Position
    {
        get { return _quantity; }
        set { _quantity = value; }
    }

    private string _grade;
    public string Grade
    {
        get { return _grade; }
        set { _grade = value; }
    }

    private List<Tekla.Structures.Model.Reinforcement> _reinforcements;
    public List<Tekla.Structures.Model.Reinforcement> Reinforcements
    {
        get { return _reinforcements; }
        set { _reinforcements = value; }
    }

    private ArrayList _geometries;
    public ArrayList Geometries
    {
        get { return _geometries; }
        set { _geometries = value; }
    }

    private ArrayList _rebars;
    public ArrayList RebarInfos
    {
        get { return _rebars; }
        set { _rebars = value; }
    }

/// <summary>
/// MinX, MinY and MinZ start at the double default of 0 and are only ever lowered by getExtreme, so
/// a group whose first points all lie above 0 keeps 0.
/// </summary>
private double _minX;
    public double MinX
    {
        get { return _minX; }
        set { _minX = value; }
    }
    private double _minY;
    public double MinY
    {
        get { return _minY; }
        set { _minY = value; }
    }
    private double _minZ;
    public double MinZ
    {
        get { return _minZ; }
        set { _minZ = value; }
    }

    /// <summary>
    /// A group of reinforcement exported together: it starts with one reinforcement, whose name
    /// is the group's mark and whose class its position number (the keys the grouping compares).
    /// </summary>
    public RebarAnalyzer(Tekla.Structures.Model.Reinforcement rebar, QuavaRa.AssemblyInfo info, QuavaRa.Form1 form, List<RebarItem> rebarItems)
    {
        // The collections must exist before AddReinforcement runs below, as it appends to them.
        // Mark, Position and Grade come from this first reinforcement only, and Grade is later
        // applied to every geometry in the group.
        this.m_Info = info;
        this.m_p_form = form;
        this.rebarItems = rebarItems;
        this.Reinforcements = new List<Tekla.Structures.Model.Reinforcement>();
        this.Geometries = new ArrayList();
        this.RebarInfos = new ArrayList();
        this.sizes = new List<string>();
        this.Mark = rebar.Name;
        this.Position = rebar.Class;
        this.Grade = rebar.Grade;
        AddReinforcement(rebar);
    }

    public void AddReinforcement(Tekla.Structures.Model.Reinforcement rebar)
    {
        this.Reinforcements.Add(rebar);
        // One reinforcement can yield several geometries, so Geometries and Reinforcements need
        // not have equal counts; addSizes must follow this call so it sees the new entries.
        this.Geometries.AddRange(rebar.GetRebarGeometries(true));
        addSizes(rebar);
    }

    public void AppendReinforcement(Tekla.Structures.Model.Reinforcement rebar)
    {
        this.Reinforcements.Add(rebar);
        this.Geometries.AddRange(rebar.GetRebarGeometries(true));
        addSizes(rebar);
    }

    /// <summary>
    /// One size per geometry of the reinforcement, so sizes keeps the index of Geometries; a
    /// mesh gives its longitudinal size.
    /// </summary>
    private void addSizes(Tekla.Structures.Model.Reinforcement rebar)
    {
        string size = rebar is SingleRebar ? ((SingleRebar)rebar).Size
            : rebar is RebarGroup ? ((RebarGroup)rebar).Size
            : rebar is RebarMesh ? ((RebarMesh)rebar).LongitudinalSize : "";
        // Example: with 3 sizes stored and Geometries grown to 5, entries 3 and 4 get this
        // reinforcement's size.
        for (int i = this.sizes.Count; i < this.Geometries.Count; i++) this.sizes.Add(size);
    }


    /// <summary>
    /// Must run after the last reinforcement is added. A group built from one RebarGroup gets
    /// typeof(RebarGroup); a group of two single rebars gets typeof(RebarMesh). Nothing is cleared
    /// first, so a second call would parse every geometry again and append a second set of
    /// RebarInfos.
    /// </summary>
    public void DetermineGeometryType()
    {
        switch (this.Reinforcements.Count)
        {
            case 1:
                this.GeometryType = ((object)this.Reinforcements[0]).GetType();
                break;
            default:
                this.GeometryType = typeof(Tekla.Structures.Model.RebarMesh);
                break;
        }
        parseGeometries();
    }


    /// <summary>
    /// Returns the signed angle in degrees between the chosen global axis and the direction to
    /// endP, measured in a plane whose origin is startP and whose X and Y axes are global.
    /// </summary>
    public static double GetRebarAngle(Point startP, Point endP, QuavaRa.Axis axis)
    {
        SetPlane plane = new SetPlane(QuavaRa.Form1.model);

        Vector axisVector; //model's axis
        Vector segmentVector; //segment's axis

        double angle = 0;

        // endP is given to the plane before Begin and is read afterwards as a vector from the
        // origin, so the result rests on endP being expressed relative to startP while the plane
        // is active.
        plane.AddPoints(new Point[] { endP });

        plane.Begin(new CoordinateSystem(startP, new Vector(1, 0, 0), new Vector(0, 1, 0)));

        switch (axis)
        {
            case QuavaRa.Axis.X:
                axisVector = new Vector(1, 0, 0);
                break;
            case QuavaRa.Axis.Y:
                axisVector = new Vector(0, 1, 0);
                break;
            default:
                axisVector = new Vector(0, 0, 1);
                break;
        }

        segmentVector = new Vector(endP);

        // GetAngleBetween gives 0 to π radians, so angle is between 0 and 180 degrees before the
        // sign step below.
        angle = axisVector.GetAngleBetween(segmentVector) * Constants.RAD_TO_DEG;

        plane.End();

        //angle will be between 0 and 180 so need to calculate sign
        if (axis == QuavaRa.Axis.X)
        {
            // Example: axis X with segmentVector (1, -1, 0) gives 45, negated to -45 because Y is
            // below zero; for the Y and Z axes the X component decides the sign instead.
            if (Compare.LT(segmentVector.Y, 0))
            {
                angle = -angle;
            }
        }
        else if (Compare.LT(segmentVector.X, 0))
        {
            angle = -angle;
        }

        return angle;
    }


    /// <summary>
    /// Matches only string keys: the Position number's text in Position mode, or Mark in
    /// Reinforcement_Group mode; any other grouping mode gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
        bool result = false;

        switch (ExportController.CurrentGroupType)
        {
            case QuavaRa.GroupType.Position:
                // obj as string is null for a non-string argument, and Position.ToString() is
                // never null, so such arguments never match here.
                if (this.Position.ToString() == obj as string)
                {
                    return true;
                }
                break;
            case QuavaRa.GroupType.Reinforcement_Group:
                if (this.Mark == obj as string)
                {
                    return true;
                }
                break;
        }

        return result;
    }


    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Orders two points by distance from the origin, returning 1 when p1 is nearer and 0 when it
    /// is farther; ties are broken by the lengths of their projections onto the X, then Y, then Z
    /// axis.
    /// </summary>
    private int compare(Point p1, Point p2)
    {
        //create two points: (0,0,0) and (1000,0,0)
        Point p0 = new Point(0, 0, 0);
        Point xAxisPoint = new Point(1000, 0, 0);

        //make a line from p0 point (0,0,0) and pxline point (1000,0,0)
        Line axisLine = new Line(p0, xAxisPoint);

        //calculate distance from p1 to p0
        double distance_p1 = Distance.PointToPoint(p0, p1);
        double distance_p2 = Distance.PointToPoint(p0, p2);

        // Example: p1 (3, 4, 0) and p2 (4, 3, 0) are both 5 from the origin, so the X projections
        // 3 and 4 decide, and 1 is returned.
        if (Compare.LT(distance_p1, distance_p2))
        {
            return 1;
        }
        if (Compare.GT(distance_p1, distance_p2))
        {
            return 0;
        }

        //this loop is executed 3 times
        for (int i = 0; i < 3; i++)
        {
            //project both points onto a line p0 to pxline (project x axis)
            Point p1_onto = Projection.PointToLine(p1, axisLine);
            Point p2_onto = Projection.PointToLine(p2, axisLine);

            //calculate distance from both projected points to p0    
            double distance_p1_onto = Distance.PointToPoint(p1_onto, p0);
            double distance_p2_onto = Distance.PointToPoint(p2_onto, p0);

            //check of the distance p1 is closer
            if (Compare.LT(distance_p1_onto, distance_p2_onto))
            {
                return 1;
            }
            if (Compare.GT(distance_p1_onto, distance_p2_onto))
            {
                return 0;
            }
            // Pass 0 tests the X axis, pass 1 the Y axis and pass 2 the Z axis.
            switch (i)
            {
                case 0:
                    axisLine = new Line(p0, new Point(0, 1000, 0));
                    break;
                default:
                    axisLine = new Line(p0, new Point(0, 0, 1000));
                    break;
            }
        }
        //in case all conditions fail
        return -1;
    }

    /// <summary>
    /// For each geometry in order: lower the group minimums, resolve the bar diameter, measure
    /// segments and angles, and add a RebarInfo; each geometry's shape must have at least two
    /// points.
    /// </summary>
    private void parseGeometries()
    {
        for (int i = 0; i < this.Geometries.Count; i++)
        {
            RebarGeometry item = this.Geometries[i] as RebarGeometry;

            this.getExtreme(item);

            //angle
            Point startPoint = (this.Geometries[i] as RebarGeometry).Shape.Points[0] as Point;
            Point endPoint = (this.Geometries[i] as RebarGeometry).Shape.Points[1] as Point;

            List<double> segments = new List<double>();
            List<double> segments_angle = new List<double>();
            List<double> segments_angle_90 = new List<double>();

            //get shape angle first
            double shapeangle = 0;
            // The group's single Grade is used with each geometry's own size.
            double size = this.calculateSize(this.sizes[i], this.Grade);

            //get segment angle etc
            this.parseVertices(
                    this.Geometries[i] as RebarGeometry, ref shapeangle,
                    segments, segments_angle, segments_angle_90);
            //create output for all segments angle

            QuavaRa.RebarInfo info = new QuavaRa.RebarInfo(segments, shapeangle, segments_angle, segments_angle_90, this.Geometries[i] as RebarGeometry, size.ToString(new System.Globalization.CultureInfo("en-US")));

            this.RebarInfos.Add(info);

            this.m_p_form.MakeSubStep(this.m_Info.counter);
        }

            // Sorting runs once, after all geometries are added, ordering records by the lower Z
            // of their end points.
            this.RebarInfos.Sort(new ZRangeComparer());
   }
    

    /// <summary>
    /// Returns the catalog NominalDiameter of the first entry whose size and grade match and whose
    /// usage equals resource string 17572. Otherwise the size text is parsed as a number, so "16"
    /// with no match gives 16, and a size that is neither listed nor numeric makes double.Parse
    /// throw FormatException.
    /// </summary>
    private double calculateSize(string size, string grade)
    {
        foreach (Tekla.Structures.Catalogs.RebarItem rebarItem in this.rebarItems)
        {
            if (size == rebarItem.Size && grade == rebarItem.Grade && rebarItem.Usage == StringResources.LookupString(17572))
            {
                return rebarItem.NominalDiameter;
            }
        }

        return double.Parse(size, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Fills segments with the rounded length of each segment and the two angle lists with one
    /// angle pair per segment, measured in a chain of nested work planes; x receives the unsigned
    /// plan angle of the first segment.
    /// </summary>
    private void parseVertices(Tekla.Structures.Model.RebarGeometry geometry,
        ref double x,
        List<double> segments,
        List<double> segments_angle,
        List<double> segments_angle_90)
    {
        ArrayList points = new ArrayList(geometry.Shape.Points);

        //draw plane for the first rebar segment
        SetPlane plane = new SetPlane(QuavaRa.Form1.model);
        CoordinateSystem cs = new CoordinateSystem(new Point(),
                    new Vector(1, 0, 0), new Vector(0, 1, 0));

        //also loop to add list of vertices
        foreach (Point point in points)
        {
            plane.AddPoints(new Point[] { point });
        }

        // Z is zeroed so the angle is taken in plan view; it comes out between 0 and 180, and
        // planAngle takes its sign from Y. Example: a first segment from (0,0,0) to (0,-100,50)
        // flattens to (0,-100,0), giving x = 90 and planAngle = -90.
        Vector firstSegment = new Vector((Point)points[1] - (Point)points[0]);
        Vector xAxis = new Vector(1, 0, 0);
        firstSegment.Z = 0;

        double angle, angle90;

        x = firstSegment.GetAngleBetween(xAxis) * Constants.RAD_TO_DEG;
        double planAngle = Compare.LT(firstSegment.Y, 0) ? -x : x;

            //rotate xy plane to parallal with the 1st segment
            Matrix rotation = MatrixFactory.Rotate(planAngle * Constants.DEG_TO_RAD, new Vector(0, 0, 1000));
            // Rotating the X and Y directions about Z by planAngle gives plane axes whose X
            // follows the first segment in plan; with planAngle -90, local X points along global
            // -Y.
            Point p_out_1 = rotation.Transform(new Point(0, 0, 0) + (Point)new Vector(0, 1000, 0));
            Point p_out_2 = rotation.Transform(new Point(0, 0, 0) + (Point)new Vector(1000, 0, 0));

            Vector v_y = new Vector(p_out_1 - new Point(0, 0, 0));
            Vector v_x = new Vector(p_out_2 - new Point(0, 0, 0));

            cs = new CoordinateSystem(points[0] as Point, v_x, v_y);
            plane.Begin(cs);

        // The first segment's angles are measured in this frame aligned to it; angle90 goes to
        // segments_angle_90 and angle to segments_angle.
        angle90 = 0;
        angle = 0;
        getAngle(new LineSegment(points[0] as Point, points[1] as Point), ref angle90, ref angle);
        segments_angle_90.Add(angle90);
        segments_angle.Add(angle);

            for (int j = 1; j < points.Count; j++)
            {
                // A shape with n points gives n - 1 lengths and, counting the first segment above,
                // n - 1 angle pairs, so index k in all three lists refers to the same segment.
                segments.Add(
                    Math.Round(
                        Distance.PointToPoint(points[j] as Point, points[j - 1] as Point), ExportController.RoundingDigits)
                    );

                // The last point starts no segment, so only inner vertices measure a following
                // one.
                if (j < points.Count - 1)
                {

                    Point segmentStart = points[j] as Point;
                    Point segmentEnd = points[j + 1] as Point;

                    // Two more planes are begun at this vertex, turned about X by minus the
                    // previous segment's angle90 and then about Y by its angle, so getAngle
                    // measures the next segment in a frame turned by the angles of the segment
                    // before it.
                    rotation = MatrixFactory.Rotate(-(segments_angle_90[j - 1] * Constants.DEG_TO_RAD), new Vector(1000, 0, 0)); ;
                    p_out_1 = rotation.Transform(new Point(0, 0, 0) + (Point)new Vector(0, 1000, 0));
                    v_y = new Vector(p_out_1 - new Point(0, 0, 0));

                    cs = new CoordinateSystem(segmentStart, new Vector(1000, 0, 0), v_y);
                    plane.Begin(cs);

                    rotation = MatrixFactory.Rotate((segments_angle[j - 1]) * Constants.DEG_TO_RAD, new Vector(0, 1000, 0));
                    p_out_2 = rotation.Transform(new Point(0, 0, 0) + (Point)new Vector(1000, 0, 0));
                    v_x = new Vector(p_out_2 - new Point(0, 0, 0));

                    cs = new CoordinateSystem(segmentStart, v_x, new Vector(0, 1000, 0));
                    plane.Begin(cs);

                    getAngle(new LineSegment(segmentStart, segmentEnd), ref angle90, ref angle);
                    segments_angle_90.Add(angle90);
                    segments_angle.Add(angle);
                }
            }

        //end plane drawing (back to ground coordinates)
        for (int j = 0; j < points.Count * 2 - 2; j++)
        {
            plane.End();
        }
    }

    /// <summary>
    /// Sets x to the segment's tilt from the vertical Z axis and y to its turn from the X axis,
    /// both in degrees and both signed.
    /// </summary>
    private void getAngle(LineSegment seg,
        ref double x,
        ref double y)
    {
        Point start = seg.Point1;
        Point end = seg.Point2;

        Vector v1 = new Vector(end - start);
        Vector v2 = new Vector(0, 0, 1);
        // Vector is a reference type, so zeroing v_axis.X also zeroes v1.X; the tilt is therefore
        // measured on the segment's Y and Z components, and v1 is rebuilt below before y is
        // computed.
        Vector v_axis = v1;
        v_axis.X = 0;

        //check parallel
        if (Compare.EQ(v1.Z, 0) && Compare.EQ(v1.Y, 0))
        {
            x = 0;
        }
        else
        {
            //get angle between segment to vertical axix
            x = v2.GetAngleBetween(v1) * Constants.RAD_TO_DEG;

            //check if axis z is negative
            if (Compare.LT(v1.Z, 0))
            {
                x = 180 - x;
            }

            // Z cross v1 is (-v1.Y, v1.X, 0), and v1.X is 0 here, so x turns negative whenever
            // v1.Y is above zero.
            Vector normal = v2.Cross(v1);
            if (Compare.LT(normal.Z, 0) ||
                Compare.LT(normal.Y, 0) ||
                Compare.LT(normal.X, 0))
            {
                x = -x;
            }
        }

        v1 = new Vector(end - start);
        v2 = new Vector(1, 0, 0);

        // y is folded into 0 to 90, moved into 90 to 180 when the segment points along -X, and
        // negated when it points down. Example: (3, 1, 1) gives x = -45, the tilt of (0, 1, 1)
        // negated because Y is positive, and y of about 25.2.
        y = v1.GetAngleBetween(v2) * Constants.RAD_TO_DEG;

        if (Compare.GT(y, 90))
        {
            y = 180 - y;
        }

        if (Compare.LT(v1.X, 0))
        {
            y = 180 - y;
        }

        if (Compare.LT(v1.Z, 0))
        {
            y = -y;
        }

        // y is below zero only for a downward segment, and then the sign of x is flipped as well.
        switch (Compare.LT(y, 0))
        {
            case true:
                x = -x;
                break;
        }
    }

    /// <summary>
    /// Returns the angle between pt1 - pt2 and pt3 - pt1 in degrees, rounded to RoundingDigits and
    /// negated when pt2 has Z below 0 while a plane is active at pt1 with X along pt1 - pt3 and Y
    /// along perpenV; cs hands that coordinate system back to the caller.
    /// </summary>
    private double getAngle(Point pt1, Point pt2, Point pt3, Vector perpenV, ref CoordinateSystem cs)
    {
        double angle = 0;

        Vector v1 = new Vector(pt2 - pt1);
        Vector v2 = new Vector(pt1 - pt2);
        Vector v3 = new Vector(pt3 - pt1);

        double angle2 = Math.Round(v2.GetAngleBetween(v3) * Constants.RAD_TO_DEG, ExportController.RoundingDigits);

        SetPlane p = new SetPlane(QuavaRa.Form1.model);

        p.AddPoints(new Point[] { pt2, pt3, pt1 });

        cs = new CoordinateSystem(pt1, new Vector(pt1 - pt3), perpenV);
        p.Begin(cs);

            if (Compare.LT(pt2.Z, 0))
            {
                angle2 *= -1;
            }

        p.End();


        return angle2;
    }

    /// <summary>
    /// Checks only the shape's first point, each axis on its own; the test uses the raw coordinate
    /// while the stored minimum is rounded.
    /// </summary>
    private void getExtreme(Tekla.Structures.Model.RebarGeometry geometry)
    {
        if (Compare.LT((geometry.Shape.Points[0] as Point).X, this.MinX))
        {
            this.MinX = Math.Round((geometry.Shape.Points[0] as Point).X, ExportController.RoundingDigits);
        }

        if (Compare.LT((geometry.Shape.Points[0] as Point).Y, this.MinY))
        {
            this.MinY = Math.Round((geometry.Shape.Points[0] as Point).Y, ExportController.RoundingDigits);
        }

        if (Compare.LT((geometry.Shape.Points[0] as Point).Z, this.MinZ))
        {
            this.MinZ = Math.Round((geometry.Shape.Points[0] as Point).Z, ExportController.RoundingDigits);
        }
    }

    /// <summary>
    /// Orders RebarAnalyzer groups by ascending MinZ, counting values equal under
    /// pelnovel.Compare.EQ as ties. The class name is written out as pelnovel.Compare because,
    /// inside this class, Compare names the method.
    /// </summary>
    public class MinZComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            if (pelnovel.Compare.EQ((x as RebarAnalyzer).MinZ, (y as RebarAnalyzer).MinZ))
            {
                return 0;
            }

            if (pelnovel.Compare.GT((y as RebarAnalyzer).MinZ, (x as RebarAnalyzer).MinZ))
            {
                return -1;
            }

            return 1;
        }
    }

    /// <summary>
    /// Orders RebarInfo records by the lower Z of the first and last shape points. Example: ends at
    /// Z 100 and 20 against ends at Z 50 and 60 compare 20 with 50, so -1 is returned and the first
    /// record sorts earlier.
    /// </summary>
    class ZRangeComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            Point firstStart
                = (x as QuavaRa.RebarInfo).geometry.Shape.Points[0] as Point;
            Point firstEnd
                = (x as QuavaRa.RebarInfo).geometry.Shape.Points[(x as QuavaRa.RebarInfo).geometry.Shape.Points.Count - 1] as Point;

            Point secondStart =
                (y as QuavaRa.RebarInfo).geometry.Shape.Points[0] as Point;
            Point secondEnd =
                    (y as QuavaRa.RebarInfo).geometry.Shape.Points[(y as QuavaRa.RebarInfo).geometry.Shape.Points.Count - 1] as Point;

            double firstLowZ = 0, secondLowZ = 0;

            //get smaller Z value of segment 1
            if (pelnovel.Compare.LT(firstStart.Z, firstEnd.Z))
            {
                firstLowZ = firstStart.Z;
            }
            else
            {
                firstLowZ = firstEnd.Z;
            }

            //get smaller Z value of segment 2
            if (pelnovel.Compare.LT(secondStart.Z, secondEnd.Z))
            {
                secondLowZ = secondStart.Z;
            }
            else
            {
                secondLowZ = secondEnd.Z;
            }

            //compare two values
            if (pelnovel.Compare.GT(firstLowZ, secondLowZ))
            {
                return 1;
            }

            if (pelnovel.Compare.GT(secondLowZ, firstLowZ))
            {
                return -1;
            }

            return 0;
        }
    }
}
