/*
 * Geometry helpers for the export: growing bounding boxes and building the coordinate system each
 * part is exported in. CreateCoordinateSystem takes a part's or the assembly's bounds and reorders
 * their coordinates with SwitchPoints for the rotation step in RotationIndex. It then places an
 * origin corner and two 1000-unit axes chosen by the assembly's top-in-form face, turns the axes
 * with SwitchAxis and, for a first leaf, swaps them. The view label from StringResources only
 * tells SwitchAxis which axis components lie in the face plane.
 */
using Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Geometry3d;
using Compare = pelnovel.Compare;

using QuavaRa;


partial class ExportController
{
    #region Help Methods
    /// <summary>
    /// Averages each component and returns a new point, leaving both inputs unchanged.
    /// </summary>
    public static Point MidPoint(Point point1, Point point2)
    {
        return new T3D.Point((point1.X + point2.X) / 2.0,
                             (point1.Y + point2.Y) / 2.0,
                             (point1.Z + point2.Z) / 2.0);
    }
    /// <summary>
    /// Grows the assembly's stored box in place to cover minPoint and maxPoint. Each axis is tested
    /// on its own, so the result can mix coordinates from different inputs. Both stored corners
    /// must already be set.
    /// </summary>
    public void ExpandAssemblyBounds(AssemblyInfo assemblyInfo, T3D.Point minPoint, T3D.Point maxPoint)
    {
        if (Compare.LT(minPoint.X, assemblyInfo.minimumPoint.X))
            assemblyInfo.minimumPoint.X = minPoint.X;

        if (Compare.LT(minPoint.Y, assemblyInfo.minimumPoint.Y))
            assemblyInfo.minimumPoint.Y = minPoint.Y;

        if (Compare.LT(minPoint.Z, assemblyInfo.minimumPoint.Z))
            assemblyInfo.minimumPoint.Z = minPoint.Z;

        if (Compare.GT(maxPoint.X, assemblyInfo.maximumPoint.X))
            assemblyInfo.maximumPoint.X = maxPoint.X;

        if (Compare.GT(maxPoint.Y, assemblyInfo.maximumPoint.Y))
            assemblyInfo.maximumPoint.Y = maxPoint.Y;

        if (Compare.GT(maxPoint.Z, assemblyInfo.maximumPoint.Z))
            assemblyInfo.maximumPoint.Z = maxPoint.Z;
    }
    /// <summary>
    /// Widens the caller's running extremes to include point. The bounds only move outward, so they
    /// must be seeded before the first call. A point already inside leaves all six unchanged.
    /// </summary>
    public void ExpandMinMax(T3D.Point point, ref double minX, ref double maxX, ref double minY, ref double maxY, ref double minZ, ref double maxZ)
    {
        if (Compare.GT(point.X, maxX)) maxX = point.X;
        if (Compare.LT(point.X, minX)) minX = point.X;
        if (Compare.GT(point.Y, maxY)) maxY = point.Y;
        if (Compare.LT(point.Y, minY)) minY = point.Y;
        if (Compare.GT(point.Z, maxZ)) maxZ = point.Z;
        if (Compare.LT(point.Z, minZ)) minZ = point.Z;
    }
    /// <summary>
    /// Same as ExpandMinMax, but Z is ignored.
    /// </summary>
    public void ExpandMinMaxXY(T3D.Point point, ref double minX, ref double maxX, ref double minY, ref double maxY)
    {
        if (Compare.GT(point.X, maxX)) maxX = point.X;
        if (Compare.LT(point.X, minX)) minX = point.X;
        if (Compare.GT(point.Y, maxY)) maxY = point.Y;
        if (Compare.LT(point.Y, minY)) minY = point.Y;
    }
    public CoordinateSystem CreateCoordinateSystem(AssemblyInfo assemblyInfo, PartInfo partInfo, ProductTypeEnum type)
    {
        // A second leaf is placed one rotation step back: (RotationIndex + 3) % 4 maps 0, 1, 2, 3
        // to 3, 0, 1, 2. Other types use RotationIndex as it is, so values outside 1 to 3 get no
        // point or axis switching.
        int locationInModel = RotationIndex;
        string view = "";
        if (type == ProductTypeEnum.DOUBLE_WALL_2ND)
        {
            locationInModel += 3;
            locationInModel %= 4;
        }

        TopInFormFace topInFormFace = assemblyInfo.topInFormFace;
        Point minPoint;
        Point maxPoint;

        // The bounds are copied because SwitchPoints edits its arguments. The stored part and
        // assembly boxes stay untouched.
        if (partInfo != null)
        {
            minPoint = new Point(partInfo.minimumPoint);
            maxPoint = new Point(partInfo.maximumPoint);
        }
        else
        {
            minPoint = new Point(assemblyInfo.minimumPoint);
            maxPoint = new Point(assemblyInfo.maximumPoint);
        }

        SwitchPoints(minPoint, maxPoint, locationInModel, topInFormFace);

        // Both axes start as zero vectors, and each case sets one component of each to ±1000.
        CoordinateSystem newCS = new CoordinateSystem(
        new T3D.Point(0, 0, 0), new Vector(0, 0, 0), new Vector(0, 0, 0));

        switch (topInFormFace)
        {
            case TopInFormFace.TOP:

                // For TOP, the origin is the corner at minimum X and Y and maximum Z. X runs along
                // +X and Y points down along -Z.
                newCS.Origin = new T3D.Point(minPoint.X, minPoint.Y, maxPoint.Z);
                newCS.AxisX.X = 1000;
                newCS.AxisY.Z = -1000;
                view = StringResources.LookupString(17815);

                break;

            case TopInFormFace.RIGHT:

                newCS.Origin = new T3D.Point(minPoint.X, minPoint.Y, maxPoint.Z);
                newCS.AxisX.Z = -1000;
                newCS.AxisY.Y = 1000;
                view = StringResources.LookupString(17896);
                break;

            case TopInFormFace.BOTTOM:

                // For BOTTOM, the origin is the maximum corner after any swaps, with both axes
                // pointing toward lower X and Z.
                newCS.Origin = maxPoint;
                newCS.AxisX.X = -1000;
                newCS.AxisY.Z = -1000;
                view = StringResources.LookupString(17815);
                break;

            case TopInFormFace.FRONT:

                newCS.Origin = minPoint;
                newCS.AxisX.X = 1000;
                newCS.AxisY.Y = 1000;
                view = StringResources.LookupString(17901);
                break;

            case TopInFormFace.BACK:

                newCS.Origin = new T3D.Point(maxPoint.X, minPoint.Y, maxPoint.Z);
                newCS.AxisX.X = -1000;
                newCS.AxisY.Y = 1000;
                view = StringResources.LookupString(17901);
                break;

            case TopInFormFace.LEFT:

                newCS.Origin = new T3D.Point(maxPoint.X, minPoint.Y, minPoint.Z);
                newCS.AxisX.Z = 1000;
                newCS.AxisY.Y = 1000;
                view = StringResources.LookupString(17896);
                break;

            // An unhandled face returns null before any axis switching.
            default:
                return null;

        }

        // SwitchAxis receives the live axis vectors of newCS and changes them in place.
        SwitchAxis(newCS.AxisX, newCS.AxisY, view, locationInModel);

        // The swap comes after all rotation, so a first leaf differs from an ELEMENT_ROOF_SLAB
        // part with the same bounds only by exchanged axes.
        if (type == ProductTypeEnum.DOUBLE_WALL_1ST)
        {
            Vector tempAxisX = newCS.AxisX;
            newCS.AxisX = newCS.AxisY;
            newCS.AxisY = tempAxisX;
        }
        return newCS;
    }
    //	Swaps points according to locationInModel and view
    private void SwitchPoints(Point minimumPoint, Point maximumPoint, int locationInModel, TopInFormFace topInFormFace)
    {
        // Swaps single coordinates between the two corners in place, so that the origin chosen
        // later lands on another corner. tempPoint keeps the original minimum, which lets step 2
        // swap two different axes. Step 1 on TOP with X from 0 to 3000 puts the origin at X 3000.
        // Any step other than 1, 2 or 3 changes nothing.
        Point tempPoint = new Point(minimumPoint);
        int locationChange = locationInModel;

        if (locationInModel == 1)
        {
            switch (topInFormFace)
            {
                case TopInFormFace.RIGHT:
                case TopInFormFace.LEFT:
                    minimumPoint.Z = maximumPoint.Z;
                    maximumPoint.Z = tempPoint.Z;
                    break;
                default:
                    minimumPoint.X = maximumPoint.X;
                    maximumPoint.X = tempPoint.X;
                    break;
            }
        }
        else if (locationInModel == 2)
        {
            switch (topInFormFace)
            {
                case TopInFormFace.RIGHT:
                case TopInFormFace.LEFT:
                    minimumPoint.Z = maximumPoint.Z;
                    maximumPoint.Z = tempPoint.Z;
                    break;
                default:
                    minimumPoint.X = maximumPoint.X;
                    maximumPoint.X = tempPoint.X;
                    break;
            }

            if (topInFormFace == TopInFormFace.TOP || topInFormFace == TopInFormFace.BOTTOM)
            {
                minimumPoint.Z = maximumPoint.Z;
                maximumPoint.Z = tempPoint.Z;
            }
            else
            {
                minimumPoint.Y = maximumPoint.Y;
                maximumPoint.Y = tempPoint.Y;
            }
        }
        else if (locationChange == 3)
        {
            switch (topInFormFace)
            {
                case TopInFormFace.TOP:
                case TopInFormFace.BOTTOM:
                    minimumPoint.Z = maximumPoint.Z;
                    maximumPoint.Z = tempPoint.Z;
                    break;
                default:
                    minimumPoint.Y = maximumPoint.Y;
                    maximumPoint.Y = tempPoint.Y;
                    break;
            }
        }
    }
    /// <summary>
    /// SwitchAxis: Switching axis depending on view and quadrant
    /// </summary>
    /// <param name="axisX"></param>
    /// <param name="axisY"></param>
    /// <param name="view">What view the object has</param>
    /// <param name="locationChange">Where the object is located in Tekla model</param>
    private void SwitchAxis(Vector axisX, Vector axisY, string view, int locationChange)
    {
        // Steps 2 and 3 negate both axes within the face plane, a half turn.
        if (locationChange == 2 || locationChange == 3)
        {
            // The label is compared with the one the face case stored: FRONT and BACK share one,
            // TOP and BOTTOM another, and RIGHT and LEFT a third.
            if (view == StringResources.LookupString(17901))
            {
                axisX.X *= -1;
                axisY.Y *= -1;
            }
            else if (view == StringResources.LookupString(17815))
            {
                axisX.X *= -1;
                axisY.Z *= -1;
            }
            else if (view == StringResources.LookupString(17896))
            {
                axisX.Z *= -1;
                axisY.Y *= -1;
            }
        }

        // Steps 1 and 3 turn the axes a quarter. With FRONT's X=(1000,0,0) and Y=(0,1000,0), step
        // 1 gives X=(0,1000,0), Y=(-1000,0,0). Step 3 first negates and then gives X=(0,-1000,0),
        // Y=(1000,0,0).
        if (locationChange == 1 || locationChange == 3)
        {
            if (view == StringResources.LookupString(17901))
            {
                // axisY reads axisX's old component before it is zeroed, so this order has to
                // stay.
                axisX.Y = axisY.Y;
                axisY.X = axisX.X * -1;

                axisX.X = 0;
                axisY.Y = 0;
            }
            else if (view == StringResources.LookupString(17815))
            {
                axisX.Z = axisY.Z;
                axisY.X = axisX.X * -1;

                axisX.X = 0;
                axisY.Z = 0;
            }
            else if (view == StringResources.LookupString(17896))
            {
                axisX.Y = axisY.Y;
                axisY.Z = axisX.Z * -1;

                axisX.Z = 0;
                axisY.Y = 0;
            }
        }
    }
    #endregion
}
