using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Tekla.Structures;

internal static class GeometryHelpers
{
    public static readonly string PrimaryLookupKey = ResourceLoader.LookupString(14976);

    public static readonly string SecondaryLookupKey = ResourceLoader.LookupString(1894);

    /// <summary>
    /// Mengubah bentuk data double radian menjadi derajat
    /// </summary>
    /// <param name="a">data dalam bentuk radian</param>
    /// <returns>double bentuk derajat</returns>
    public static double ToDegrees(this double a)
    {
        return ((a * 360) / (2 * Math.PI));
    }

    /// <summary>
    /// Mengubah bentuk data double derajat menjadi radian
    /// </summary>
    /// <param name="a">data dalam bentuk derajat</param>
    /// <returns>double bentuk radian</returns>
    public static double ToRadians(this double a)
    {
        return ((2 * Math.PI * a) / 360);
    }

    /// <summary>
    /// Mengubah bentuk data derajat menjadi rentang 0 s/d 180
    /// </summary>
    /// <param name="a">data dalam bentuk derajat</param>
    /// <returns>data dalam bentuk derajat</returns>
    public static double NormalizeAngle(this double a)
    {
        double angle = a;
        while (pelnovel.Compare.LT(angle, 0))
        {
            angle += 360;
        }
        // Results fall within 0 to 180 (for example 270 becomes 90 and -90 becomes 90), so
        // opposite directions give the same angle.
        if (pelnovel.Compare.GT(angle, 180))
        {
            // 360 itself is not reduced, so it ends as 180 rather than 0.
            while (pelnovel.Compare.GT(angle, 360))
            {
                angle -= 360;
            }
            if (pelnovel.Compare.GT(angle, 180))
            {
                angle -= 180;
            }
        }
        return angle;
    }

    /// <summary>
    /// mengubah data radian menjadi radian dalam rentang 0 s/d 180 derajat
    /// </summary>
    /// <param name="a">data dalam bentuk radian</param>
    /// <returns>data dalam bentuk radian</returns>
    public static double NormalizeRadians(this double a)
    {
        return a.ToDegrees().NormalizeAngle().ToRadians();
    }


    /// <summary>
    /// menginversikan dari satuan cm ke satuan Inchi
    /// </summary>
    /// <param name="a">data dalam cm</param>
    /// <returns>data dalam inchi</returns>
    public static double CentimetersToInches(this double a)
    {
        return a / 2.54;
    }

    /// <summary>
    /// Melakukan pembulatan pada data point
    /// </summary>
    /// <param name="a">point yang akan digunakan</param>
    /// <param name="b">pembulatan</param>
    public static Point RoundPoint(this Point a, int b)
    {
        // A negative digit count is treated as its absolute value rather than rejected.
        if (b < 0)
        {
            b = Math.Abs(b);
        }
        Point p = new Point
        {
            X = Math.Round(a.X, b),
            Y = Math.Round(a.Y, b),
            Z = Math.Round(a.Z, b)
        };
        return p;
    }

    /// <summary>
    /// Menghitung luas bidang
    /// </summary>
    /// <param name="a">data point</param>
    /// <returns>luas bidang</returns>
    public static double GetAreaXY(List<Point> a)
    {
        List<Point> p = new List<Point>(a);
        // The first point is added again at the end so the shoelace sum includes the closing edge
        // back to the start.
        p.Add(new Point(a[0]));
        // A unit square (0,0),(1,0),(1,1),(0,1) gives a cross sum of 2, so the area is 1; Abs
        // makes the result independent of winding.
        return Math.Abs(SumCrossXY(p) / 2);
    }

    /// <summary>
    /// menghitung luas proyeksi bidang XZ
    /// </summary>
    /// <param name="a">data point</param>
    /// <returns>luas</returns>
    public static double GetAreaXZ(List<Point> a)
    {
        List<Point> p = new List<Point>(a);
        p.Add(new Point(a[0]));
        return Math.Abs(SumCrossXZ(p) / 2);
    }

    /// <summary>
    /// menghitung luas per bagian akumulasi untuk di proyeksi pada bidang XY
    /// </summary>
    /// <param name="a">data list point</param>
    /// <returns>nilai akumulasi luas proyeksi</returns>
    private static double SumCrossXY(List<Point> a)
    {
        int count = a.Count;
        if (count < 2)
            return 0;
        double cross = a[0].X * a[1].Y - a[1].X * a[0].Y;
        List<Point> p = new List<Point>(a);
        p.RemoveAt(0);
        // Recurses once per point and copies the list each time, so cost grows with the square of
        // the point count.
        return cross + SumCrossXY(p);
    }


    /// <summary>
    /// menghitung luas per bagian akumulasi untuk di proyeksi pada bidang XZ
    /// </summary>
    /// <param name="a">data list point</param>
    /// <returns>nilai akumulasi luas proyeksi</returns>
    private static double SumCrossXZ(List<Point> a)
    {
        int count = a.Count;
        if (count < 2)
            return 0;
        double cross = a[0].X * a[1].Z - a[1].X * a[0].Z;
        List<Point> p = new List<Point>(a);
        p.RemoveAt(0);
        return cross + SumCrossXZ(p);
    }


    /// <summary>
    /// menghitung panjang sebuah vektor
    /// </summary>
    /// <param name="a">data vektor</param>
    /// <returns>panjang vektor</returns>
    public static double GetLength(this Vector a)
    {
        return Math.Sqrt(a.X * a.X + a.Y * a.Y + a.Z * a.Z);
    }


    /// <summary>
    /// menampilkan titik koordinat dalam tekla
    /// </summary>
    /// <param name="a">data point</param>
    /// <param name="b">nama label</param>
    public static void ShowPoint(this Point a, string b)
    {
        pelnovel.UI.DrawPoint(a, b);
    }


    /// <summary>
    /// menampilkan garis dalam tekla
    /// </summary>
    /// <param name="a">data line</param>
    public static void ShowLine(this Line a)
    {
        a.ShowInfiniteLine(pelnovel.UI.red);
    }

    /// <summary>
    /// menampilkan garis dalam tekla
    /// </summary>
    /// <param name="a">data line</param>
    /// <param name="b">warna garis</param>
    public static void ShowInfiniteLine(this Line a, Color b)
    {
        Point p1 = new Point(a.Origin);
        Point p2 = new Point(a.Origin);
        Vector normal = a.Direction.GetNormal();
        // Lines are drawn 10000 units each way from the origin to stand in for an infinite line.
        p1.X += normal.X * 10000;
        p1.Y += normal.Y * 10000;
        p1.Z += normal.Z * 10000;
        p2.X -= normal.X * 10000;
        p2.Y -= normal.Y * 10000;
        p2.Z -= normal.Z * 10000;
        pelnovel.UI.DrawLine(p1, p2, b);
    }

    /// <summary>
    /// menampilkan garis dalam tekla
    /// </summary>
    /// <param name="a">data linesegment</param>
    /// <param name="b">warna garis</param>
    public static void ShowSegmentWithLabel(this LineSegment a, string b)
    {
        pelnovel.UI.DrawLine(a.Point1, a.Point2, b, b);
    }

    /// <summary>
    /// menampilkan garis dalam tekla
    /// </summary>
    /// <param name="a">data linesegment</param>
    public static void ShowSegment(this LineSegment a)
    {
        pelnovel.UI.DrawLine(a.Point1, a.Point2);
    }


    /// <summary>
    /// menampilkan data point dalam bentuk list
    /// </summary>
    /// <param name="a">data List point</param>
    public static void ShowPointNumbers(this List<Point> a)
    {
        int number = 0;
        foreach (Point p in a)
        {
            pelnovel.UI.DrawPoint(p, number.ToString());
            number++;
        }
    }

    /// <summary>
    /// menampilkan vektor dalam tekla
    /// </summary>
    /// <param name="a">titik dasar vektor</param>
    /// <param name="b">data vektor yang akan digambar</param>
    public static void ShowNormalVector(Point a, Vector b)
    {
        Vector normal = b.GetNormal();
        Point p = new Point(a.X + 1000 * normal.X, a.Y + 1000 * normal.Y, a.Z + 1000 * normal.Z);
        pelnovel.UI.DrawLine(a, p, ResourceLoader.LookupString(15075), ResourceLoader.LookupString(15086));
    }

    /// <summary>
    /// menampilkan garis dan mesh dalam tekla
    /// </summary>
    /// <param name="a">titik awal</param>
    /// <param name="b">titik akhir</param>
    /// <param name="c">warna garis yang akan digambar</param>
    public static void ShowLineAndComponent(Point a, Point b, Color c)
    {
        InsertLineComponent(a, b);
        pelnovel.UI.DrawLine(a, b, c);
    }

    /// <summary>
    /// menampilkan mesh dalam tekla
    /// </summary>
    /// <param name="a">titik awal</param>
    /// <param name="b">titik akhir</param>
    public static void InsertLineComponent(Point a, Point b)
    {
        Polygon p = new Polygon();
        p.Points.Add(a);
        p.Points.Add(b);
        ComponentInput componentInput = new ComponentInput();
        componentInput.AddInputPolygon(p);
        Component p2 = new Component(componentInput);
        // The component number and attributes loaded below decide what is inserted; Insert changes
        // the model, not just the view.
        p2.Number = 90000098;
        p2.LoadAttributesFromFile(ResourceLoader.LookupString(15085));
        p2.SetAttribute(ResourceLoader.LookupString(14994), 0);
        p2.SetAttribute(ResourceLoader.LookupString(15005), 0);
        p2.SetAttribute(ResourceLoader.LookupString(14982), 1);
        p2.Insert();
    }


    /// <summary>
    /// Menentukan apakah list point tersedia dalam bentuk clockwise atau counterclockwise
    /// </summary>
    /// <param name="a">List point</param>
    /// <returns>true jika counterclockwise</returns>
    public static bool IsCounterClockwise(List<Point> a)
    {
        int index1 = 0;
        int index2 = 1;
        int index3 = 2;
        double d = 0.0;
        // Collinear triples give zero, so the test moves on to the next triple, wrapping around,
        // until one is not collinear or every start has been tried.
        while (pelnovel.Compare.EQ(d, 0.0) && index1 < a.Count)
        {
            // Twice the signed area of the triangle at index1, index2, index3; positive means the
            // turn is counterclockwise in XY.
            d = a[index2].X * a[index3].Y + a[index1].X * a[index2].Y + a[index1].Y * a[index3].X;
            d -= a[index1].Y * a[index2].X + a[index2].Y * a[index3].X + a[index1].X * a[index3].Y;
            index1++;
            index2++;
            index3++;
            if (index2 >= a.Count)
            {
                index2 -= a.Count;
            }
            if (index3 >= a.Count)
            {
                index3 -= a.Count;
            }
        }
        // All points collinear, or fewer than three points, returns false; fewer than three throws
        // on indexing.
        return pelnovel.Compare.GT(d, 0.0);
    }

    /// <summary>
    /// Menentukan apakah data point merupakan NaN (Not a Number) ataupun infinity (tak terdefinisi)
    /// </summary>
    /// <param name="a">data point</param>
    /// <returns>true=bukan NaN ataupun tak terdefinisi, false=sebaliknya</returns>
    public static bool IsValidPoint(this Point a)
    {
        bool valid = !double.IsNaN(a.X) && !double.IsNaN(a.Y) && !double.IsNaN(a.Z);
        valid &= !double.IsInfinity(a.X) && !double.IsInfinity(a.Y) && !double.IsInfinity(a.Z);
        return valid;
    }

    /// <summary>
    /// Mengubah titik mulai koordinat pada list point
    /// misalnya: dari 1 2 3 4 5 6
    /// menjadi 3 4 5 6 1 2
    /// </summary>
    /// <param name="a">list point</param>
    /// <param name="b">jumlah indeks point yang akan dimulai</param>
    public static void RotateList(List<Point> a, int b)
    {
        // An out-of-range start index leaves the list unchanged instead of throwing.
        if (a.Count <= b || b < 0)
        {
            return;
        }
        List<Point> p = new List<Point>(a.Count);
        for (int offset = 0; offset < a.Count; offset++)
        {
            // For six points with start 2 the new order is 2,3,4,5,0,1.
            int index = b + offset;
            if (index >= a.Count)
            {
                index -= a.Count;
            }
            p.Add(a[index]);
        }
        a.Clear();
        a.AddRange(p);
    }

    /// <summary>
    /// memajukan bagian bidang dengan ketebalan yang telah ditentukan
    /// </summary>
    /// <param name="a">list point dari bagian bidang yang akan dimajukan</param>
    /// <param name="b">model tekla</param>
    /// <param name="c">list double berisi besar ketebalan dari masing-masing bagian ketebalan</param>
    public static void ApplyOffsets(List<Point> a, Model b, params double[] c)
    {
        // Missing offsets are padded with zero, so edges without a given value keep their
        // position.
        List<double> offsets = new List<double>(a.Count);
        foreach (double offset in c)
        {
            offsets.Add(offset);
        }
        while (offsets.Count < a.Count)
        {
            offsets.Add(0.0);
        }
        GeometryHelpers.ApplyOffsetsToPolygon(a, b, offsets);
    }

    /// <summary>
    /// memajukan bagian bidang dengan ketebalan yang telah ditentukan
    /// </summary>
    /// <param name="a">list point dari bagian bidang yang akan dimajukan</param>
    /// <param name="b">model tekla</param>
    /// <param name="c">list double berisi besar ketebalan dari masing-masing bagian ketebalan</param>
    public static void ApplyOffsetsToPolygon(List<Point> a, Model b, List<double> c)
    {
        List<double> offsets = new List<double>(a.Count);
        foreach (double offset in c)
        {
            offsets.Add(offset);
        }
        while (offsets.Count < a.Count)
        {
            offsets.Add(0.0);
        }
        // Winding is found once before any points move, and it decides which side the edges are
        // shifted toward.
        bool aup = IsCounterClockwise(a);
        if (a.Count > 1)
        {
            for (int index = 0; index < a.Count; index++)
            {
                int index1 = index + 1;
                int index2 = index1 + 1;
                int index3 = index - 1;
                if (index1 >= a.Count)
                {
                    index1 -= a.Count;
                }
                if (index2 >= a.Count)
                {
                    index2 -= a.Count;
                }
                if (index3 < 0)
                {
                    index3 = a.Count - 1;
                }
                // Each edge gets a local plane whose origin is the edge midpoint and whose Y axis
                // is the edge normal, so shifting Y moves the edge along its normal.
                Point centerPoint3D = pelnovel.Geo.GetCenterPoint3D(a[index], a[index1]);
                Vector v1 = new Vector(a[index].X - a[index1].X, a[index].Y - a[index1].Y, 0.0).GetNormal();
                Vector v2 = new Vector(a[index1].Y - a[index].Y, a[index].X - a[index1].X, 0.0).GetNormal();
                // Points are shifted between Begin and End, so they are changed in the local
                // plane; the call pair must stay around the Y shift.
                pelnovel.SetPlane setPlane = new pelnovel.SetPlane(b);
                setPlane.AddPoints(a[index], a[index1]);
                // Copies of the unshifted endpoints keep the direction of the neighbouring edges
                // for the intersections below.
                Point p1 = new Point(a[index]);
                Point p2 = new Point(a[index1]);
                setPlane.Begin(centerPoint3D, v1, v2);
                if (aup)
                {
                    a[index].Y += offsets[index];
                    a[index1].Y += offsets[index];
                }
                else
                {
                    a[index].Y -= offsets[index];
                    a[index1].Y -= offsets[index];
                }
                setPlane.End();
                Line l1 = new Line(a[index], a[index1]);
                Line l2 = new Line(p1, a[index3]);
                Line l3 = new Line(p2, a[index2]);
                LineSegment interpre1 = Intersection.LineToLine(l1, l2);
                LineSegment interpre2 = Intersection.LineToLine(l1, l3);
                // The shifted edge is cut against the neighbouring edge lines so corners stay
                // joined; parallel neighbours can give no intersection.
                if (interpre1 != null)
                {
                    a[index].X = interpre1.Point1.X;
                    a[index].Y = interpre1.Point1.Y;
                    a[index].Z = interpre1.Point1.Z;
                }
                if (interpre2 != null)
                {
                    a[index1].X = interpre2.Point1.X;
                    a[index1].Y = interpre2.Point1.Y;
                    // Points are updated in place, so each later edge is built from corners already
                    // moved by the edge before it.
                    a[index1].Z = interpre2.Point1.Z;
                }
            }
        }
    }

    /// <summary>
    /// menentukan sebuah LineSegment yang merupakan bagian dari line
    /// </summary>
    /// <param name="a">line</param>
    /// <returns>LineSegment</returns>
    public static LineSegment ToLineSegment(this Line a)
    {
        Point p1 = new Point(a.Origin);
        Point p2 = new Point(a.Origin);
        Vector normal = a.Direction.GetNormal();
        p1.X += normal.X * 10000;
        p1.Y += normal.Y * 10000;
        p1.Z += normal.Z * 10000;
        p2.X -= normal.X * 10000;
        p2.Y -= normal.Y * 10000;
        p2.Z -= normal.Z * 10000;
        return new LineSegment(p1, p2);
    }

    /// <summary>
    /// menentukan apakah bidang berbentuk cembung (convex)
    /// </summary>
    /// <param name="a">bidang</param>
    /// <returns>true jika cembung</returns>
    public static bool IsConvex(List<Point> a)
    {
        bool convex = true;
        List<LineSegment> p = new List<LineSegment>();
        for (int index1 = 0; index1 < a.Count; index1++)
        {
            int index2 = index1 + 1;
            if (index2 >= a.Count)
            {
                index2 = 0;
            }
            p.Add(new LineSegment(a[index1], a[index2]));
        }
        bool ccw = a.Count > 2 && IsCounterClockwise(a);
        for (int index1 = 0; index1 < p.Count; index1++)
        {
            int index2 = index1 + 1;
            if (index2 >= p.Count)
            {
                index2 = 0;
            }
            Vector v1 = pelnovel.Geo.GetVectorLineSegment(p[index1]);
            Vector v2 = pelnovel.Geo.GetVectorLineSegment(p[index2]);
            double turn = GeometryHelpers.GetSignedAngle(v1, v2);
            if (ccw)
            {
                turn = 2 * Math.PI - turn;
            }
            // A turn past pi counts as reflex; angles at 0 or 2pi, from collinear edges, do not
            // make the outline concave.
            if (pelnovel.Compare.GT(turn, Math.PI) && pelnovel.Compare.NE(turn, 0.0) && pelnovel.Compare.NE(turn, 2 * Math.PI))
            {
                convex = false;
                break;
            }
        }
        return convex;
    }

    /// <summary>
    /// menghitung sudut antara kedua vektor
    /// </summary>
    /// <param name="a">vektor pertama</param>
    /// <param name="b">vektor kedua</param>
    /// <returns>besar sudut antara kedua vektor</returns>
    private static double GetSignedAngle(Vector a, Vector b)
    {
        double angle = a.GetAngleBetween(b);
        // A positive cross Z flips the angle to 2pi minus it, so the result runs over the full 0
        // to 2pi range with orientation.
        if (pelnovel.Compare.GT(a.Cross(b).Z, 0.0))
        {
            angle = 2 * Math.PI - angle;
        }
        return angle;
    }

    /// <summary>
    /// meng-convert ArrayList menjadi List
    /// WARNING: ArrayList must contain Point
    /// </summary>
    /// <param name="a">antara array point</param>
    /// <returns>list point </returns>
    public static List<Point> ArrayListToPoints(this ArrayList a)
    {
        // Throws InvalidCastException if any element is not a Point.
        return a.Cast<Point>().ToList();
    }

    /// <summary>
    /// mengambil data list point dari polygon
    /// </summary>
    /// <param name="a">data polygon</param>
    /// <returns>list point</returns>
    public static List<Point> PolygonToPoints(this Polygon a)
    {
        return pelnovel.Geo.ConvertListPointsFromPolygon(a);
    }

    /// <summary>
    /// menentukan sudut alpha
    /// </summary>
    /// <param name="a">titik pertama</param>
    /// <param name="b">titik kedua</param>
    /// <param name="c">titik ketiga</param>
    /// <returns>nilai sudut</returns>
    public static double GetAngleAtPoint(Point a, Point b, Point c)
    {
        Vector lineSegment1 = pelnovel.Geo.GetVectorLineSegment(b, a);
        Vector lineSegment2 = pelnovel.Geo.GetVectorLineSegment(c, a);
        // The angle at a between rays to b and c, from 0 to pi; a zero-length ray divides by zero
        // and gives NaN.
        double alpha = Math.Acos((lineSegment1.X * lineSegment2.X + lineSegment1.Y * lineSegment2.Y + lineSegment1.Z * lineSegment2.Z) / (Math.Sqrt(lineSegment1.X * lineSegment1.X + lineSegment1.Y * lineSegment1.Y + lineSegment1.Z * lineSegment1.Z) * Math.Sqrt(lineSegment2.X * lineSegment2.X + lineSegment2.Y * lineSegment2.Y + lineSegment2.Z * lineSegment2.Z)));
        return alpha;
    }

    /// <summary>
    /// menentukan apakah kedua drawing sama
    /// </summary>
    /// <param name="a">drawing pertama</param>
    /// <param name="b">drawing kedua</param>
    /// <returns>nilai kesamaan drawing</returns>
    public static bool AreSameDrawing(Tekla.Structures.Drawing.Drawing a, Tekla.Structures.Drawing.Drawing b)
    {
        return a.Equals(b);
    }

    /// <summary>
    /// mengambil mainpart dari assembly
    /// </summary>
    /// <param name="a">assembly</param>
    /// <returns>mainpart dari assembly</returns>
    public static ModelObject GetLeafPart(Assembly a)
    {
        ModelObject mo = a.GetMainPart();
        // An assembly whose main part is itself an assembly is descended until a non-assembly
        // object is reached.
        if (mo.GetType() == typeof(Assembly))
        {
            return GetLeafPart(mo as Assembly);
        }
        return mo;
    }
}
