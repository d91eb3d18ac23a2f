/*
 * Builds a reference plane for a part by measuring four marker points handed to setPlane, picking
 * one of the three principal planes, and placing it through the midpoint of the first pair of side
 * points. The constructor works in a fixed order: the markers go to setPlane, Begin gets the
 * part's coordinate system, the angle tests choose a plane, then the origin and two axis points go
 * to setPlane before End. The second pair of side points only matters when a marker is exactly
 * aligned with a global axis, where it decides between two candidate planes.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using pelnovel;

/// <summary>
/// Decides the frame points of a part's profile plane in the part's coordinate system.
/// </summary>
class PlaneFrame
{
    #region Getters and Setters

    /// <summary>
    ///  Origin of the frame.
    /// </summary>
    public Point OriginPoint { get; protected set; }

    /// <summary>
    /// Point on the first axis of the frame
    /// </summary>
    public Point XAxisPoint { get; protected set; }

    /// <summary>
    /// Point on the second axis of the frame
    /// </summary>
    public Point YAxisPoint { get; protected set; }

    /// <summary>
    /// Point on the third axis of the frame
    /// </summary>
    public Point ZAxisPoint { get; protected set; }
    #endregion // end of Getters and Setters

    #region Constructors and Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="part">Part whose coordinate system is used</param>
    /// <param name="partSide1Point1">First point giving the range and the center</param>
    /// <param name="partSide1Point2">Second point giving the range and the center</param>
    /// <param name="partSide2Point1">First point tested against the range</param>
    /// <param name="partSide2Point2">Second point tested against the range</param>
    /// <param name="setPlane">Class that transforms the points.</param>
    public PlaneFrame(Part part, Point partSide1Point1, Point partSide1Point2, Point partSide2Point1, Point partSide2Point2, ref SetPlane setPlane)
    {
        // Marker points 100 units along each axis from the origin; the angle tests below measure
        // vectors between these same objects, so they are registered with setPlane before Begin is
        // called.
        Point xAxis = new Point(100, 0, 0);
        Point yAxis = new Point(0, 100, 0);
        Point zAxis = new Point(0, 0, 100);
        Point origin = new Point();
        SetPlane setPlane1 = setPlane;
        setPlane1.AddPoints(new Point[] { origin, xAxis, yAxis, zAxis });
        // Begin receives the part's coordinate system after the markers are added, and the angle
        // tests that follow read those markers.
        setPlane.Begin(part.GetCoordinateSystem());

        // Defaults only: every branch below assigns all four properties.
        OriginPoint = new Point();
        XAxisPoint = new Point();
        YAxisPoint = new Point();
        ZAxisPoint = new Point();
        // Angle between the X marker direction and global X, checked below against bands around 0,
        // 180 and 360.
        double angle = CutGeometryHelper.GetSignedAngle(new Vector(xAxis - origin), new Vector(100, 0, 0));

        double min;
        double max;

        // min takes the larger Y and max the smaller, and IsInRange is later called as (max, min,
        // ...), so the smaller bound comes first; side-1 Y values 50 and 10 give min 50 and max
        // 10.
        if (Compare.GT(partSide1Point1.Y, partSide1Point2.Y))
        {
            min = partSide1Point1.Y;
            max = partSide1Point2.Y;
        }
        else
        {
             min = partSide1Point2.Y;
             max = partSide1Point1.Y;
        }

        // X marker in the bands around global X: the Z and Y markers are then measured against
        // global Y.
        if (CutGeometryHelper.IsInRange(0, 45, angle, true, true)
            || CutGeometryHelper.IsInRange(135, 225, angle, true, true)
            || CutGeometryHelper.IsInRange(315, 360, angle, true, true)
            )
        {
                angle = CutGeometryHelper.GetSignedAngle(new Vector(zAxis - origin), new Vector(0, 100, 0));
                double angle2 = CutGeometryHelper.GetSignedAngle(new Vector(yAxis - origin), new Vector(0, 100, 0));

                // Only an exact alignment (0, 180 or 360) of either marker with global Y brings in
                // the side-2 test; any other angle goes straight to the XZ plane at the side-1 mid
                // Y.
                if (Compare.ZR(angle)
                    || Compare.EQ(angle, 180)
                    || Compare.EQ(angle, 360)
                    || Compare.ZR(angle2)
                    || Compare.EQ(angle2, 180)
                    || Compare.EQ(angle2, 360)
                    )
                {
                    // Any side-2 Y outside the side-1 span switches to the horizontal plane at the
                    // side-1 mid Z; with a span of 10 to 50, side-2 Y values 20 and 60 fail on 60.
                    if (!CutGeometryHelper.IsInRange(max, min, partSide2Point1.Y, true, true) || !CutGeometryHelper.IsInRange(max, min, partSide2Point2.Y, true, true))
                    {
                        // Plane normal to global Z: origin at the mid Z, axis points along global
                        // X and Y, third point 100 above.
                        double z = ((partSide1Point1.Z + partSide1Point2.Z) / 2);
                        OriginPoint = new Point(0, 0, z);
                        XAxisPoint = new Point(100, 0, z);
                        YAxisPoint = new Point(0, 100, z);
                        ZAxisPoint = new Point(0, 0, z + 100);
                    }
                    else
                    {
                        // Both side-2 Y values inside the span give the XZ plane through the mid
                        // Y; side-1 Y values 50 and 10 give y 30, origin (0,30,0) and ZAxisPoint
                        // (0,130,0).
                        double y = ((partSide1Point1.Y + partSide1Point2.Y) / 2);
                        OriginPoint = new Point(0, y, 0);
                        XAxisPoint = new Point(100, y, 0);
                        YAxisPoint = new Point(0, y, 100);
                        ZAxisPoint = new Point(0, y + 100, 0);
                    }
                }
                else
                {
                    // Same XZ plane as the inner else branch, chosen without the side-2 test.
                    double y = ((partSide1Point1.Y + partSide1Point2.Y) / 2);
                    OriginPoint = new Point(0, y, 0);
                    XAxisPoint = new Point(100, y, 0);
                    YAxisPoint = new Point(0, y, 100);
                    ZAxisPoint = new Point(0, y + 100, 0);
                }              
        }
        else
        {
            // X marker outside the bands around global X: it is measured again against global Y to
            // separate the two remaining cases.
            angle = CutGeometryHelper.GetSignedAngle(new Vector(xAxis - origin), new Vector(0, 100, 0));

            if (CutGeometryHelper.IsInRange(0, 45, angle, true, true)
                || CutGeometryHelper.IsInRange(135, 225, angle, true, true)
                || CutGeometryHelper.IsInRange(315, 360, angle, true, true)
                )
            {
                    // X marker near global Y: the Z and Y markers are measured against global Z,
                    // and the span comes from side-1 Z instead of Y.
                    angle = CutGeometryHelper.GetSignedAngle(new Vector(zAxis - origin), new Vector(0, 0, 100));
                    double angle2 = CutGeometryHelper.GetSignedAngle(new Vector(yAxis - origin), new Vector(0, 0, 100));

                    // Same ordering as for Y: the larger Z goes into min.
                    if (Compare.GT(partSide1Point1.Z, partSide1Point2.Z))
                    {
                        min = partSide1Point1.Z;
                        max = partSide1Point2.Z;
                    }
                    else
                    {
                        min = partSide1Point2.Z;
                        max = partSide1Point1.Z;
                    }


                    if (Compare.ZR(angle)
                        || Compare.EQ(angle, 180)
                        || Compare.EQ(angle, 360)
                        || Compare.ZR(angle2)
                        || Compare.EQ(angle2, 180)
                        || Compare.EQ(angle2, 360)
                        )
                    {

                        // Any side-2 Z outside the side-1 Z span gives the YZ plane through the
                        // mid X, with XAxisPoint along global Y, YAxisPoint along global Z and the
                        // third point along global X.
                        if (!CutGeometryHelper.IsInRange(max, min, partSide2Point1.Z, true, true) || !CutGeometryHelper.IsInRange(max, min, partSide2Point2.Z, true, true))
                        {
                                double x = ((partSide1Point1.X + partSide1Point2.X) / 2);
                                OriginPoint = new Point(x, 0, 0);
                                XAxisPoint = new Point(x, 100, 0);
                                YAxisPoint = new Point(x, 0, 100);
                                ZAxisPoint = new Point(x + 100, 0, 0);
                           
                        }
                        else
                        {
                            // Otherwise a horizontal plane at the mid Z; unlike the first branch,
                            // XAxisPoint lies along global Y and YAxisPoint along global X.
                            double z = ((partSide1Point1.Z + partSide1Point2.Z) / 2);
                            OriginPoint = new Point(0, 0, z);
                            XAxisPoint = new Point(0, 100, z);
                            YAxisPoint = new Point(100, 0, z);
                            ZAxisPoint = new Point(0, 0, z + 100);
                        }
                    }
                    else
                    {
                        double z = ((partSide1Point1.Z + partSide1Point2.Z) / 2);
                        OriginPoint = new Point(0, 0, z);
                        XAxisPoint = new Point(0, 100, z);
                        YAxisPoint = new Point(100, 0, z);
                        ZAxisPoint = new Point(0, 0, z + 100);
                    }
            }
            else
            {
                    // X marker near neither global X nor global Y: the Z and Y markers are
                    // measured against global X, and the span comes from side-1 X.
                    angle = CutGeometryHelper.GetSignedAngle(new Vector(zAxis - origin), new Vector(100, 0, 0));
                    double angle2 = CutGeometryHelper.GetSignedAngle(new Vector(yAxis - origin), new Vector(100, 0, 0));

                    if (Compare.GT(partSide1Point1.X, partSide1Point2.X))
                    {
                        min = partSide1Point1.X;
                        max = partSide1Point2.X;
                    }
                    else
                    {
                        min = partSide1Point2.X;
                        max = partSide1Point1.X;
                    }

                    if (Compare.ZR(angle)
                        || Compare.EQ(angle, 180)
                        || Compare.EQ(angle, 360)
                        || Compare.ZR(angle2)
                        || Compare.EQ(angle2, 180)
                        || Compare.EQ(angle2, 360)
                        )
                    {

                        // Any side-2 X outside the side-1 X span gives the XZ plane through the
                        // mid Y, with XAxisPoint along global Z and YAxisPoint along global X.
                        if (!CutGeometryHelper.IsInRange(max, min, partSide2Point1.X, true, true) || !CutGeometryHelper.IsInRange(max, min, partSide2Point2.X, true, true))
                        {
                                double y = ((partSide1Point1.Y + partSide1Point2.Y) / 2);
                                OriginPoint = new Point(0, y, 0);
                                XAxisPoint = new Point(0, y, 100);
                                YAxisPoint = new Point(100, y, 0);
                                ZAxisPoint = new Point(0, y + 100, 0);
                        }
                        else
                        {
                            // Otherwise the YZ plane through the mid X; XAxisPoint lies along
                            // global Z, YAxisPoint along global Y, and the third point along
                            // global X.
                            double x = ((partSide1Point1.X + partSide1Point2.X) / 2);
                            OriginPoint = new Point(x, 0, 0);
                            XAxisPoint = new Point(x, 0, 100);
                            YAxisPoint = new Point(x, 100, 0);
                            ZAxisPoint = new Point(x + 100, 0, 0);
                        }

                    }
                    else
                    {
                        // Same YZ plane as the inner else branch, chosen without the side-2 test.
                        double x = ((partSide1Point1.X + partSide1Point2.X) / 2);
                        OriginPoint = new Point(x, 0, 0);
                        XAxisPoint = new Point(x, 0, 100);
                        YAxisPoint = new Point(x, 100, 0);
                        ZAxisPoint = new Point(x + 100, 0, 0);
                    }
            }
        }
     


        // The chosen origin, X and Y axis points are registered between Begin and End; ZAxisPoint
        // is not passed to setPlane.
        SetPlane setPlane2 = setPlane;
        setPlane2.AddPoints(new Point[] { OriginPoint, XAxisPoint, YAxisPoint });
        setPlane.End();
    }
    #endregion // end of Constructors and Destructors
}
