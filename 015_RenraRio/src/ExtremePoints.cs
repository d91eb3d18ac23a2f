using Tekla.Structures.Geometry3d;
using pelnovel;

/// <summary>
/// Keeps the two most extreme points along an axis.
/// </summary>
class ExtremePoints
{
    #region Fields

    /// <summary>
    /// Most extreme point
    /// </summary>
    public Point primary;

    /// <summary>
    /// Second most extreme point
    /// </summary>
    public Point secondary;
    #endregion // end of Fields

    #region Constructors and Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    public ExtremePoints()
    {
        // Null marks that no point has been recorded yet. The first point always becomes primary.
        primary = null;
        secondary = null;
    }
    #endregion // end of Constructors and Destructors

    #region Methods

    /// <summary>
    /// Records a point when it has one of the two greatest Y values
    /// </summary>
    /// <param name="point">Point to record</param>
    public void RecordMaxY(Point point)
    {
        if (primary == null)
        {
            // Points are copied so that later changes to the caller's point do not move the stored
            // extremes.
            primary = new Point(point);
            return;
        }

        // Points within the comparison tolerance of the primary do not replace it, so among
        // near-equal points the first one seen stays primary.
        if (Compare.GT(point.Y, primary.Y))
        {
            // The old primary moves down to second place, so both slots stay ordered from the most
            // extreme.
            secondary = primary;
            primary = new Point(point);
            return;
        }

        // A point equal to the primary within the tolerance can still fill the empty second slot.
        if (secondary == null || Compare.GT(point.Y, secondary.Y))
        {
            secondary = new Point(point);
        }
    }

    /// <summary>
    /// Records a point when it has one of the two smallest Y values
    /// </summary>
    /// <param name="point">Point to record</param>
    public void RecordMinY(Point point)
    {
        if (primary == null)
        {
            primary = new Point(point);
            return;
        }

        if (Compare.LT(point.Y, primary.Y))
        {
            secondary = primary;
            primary = new Point(point);
            return;
        }

        if (secondary == null || Compare.LT(point.Y, secondary.Y))
        {
            secondary = new Point(point);
        }
    }

    /// <summary>
    /// Records a point when it has one of the two smallest X values
    /// </summary>
    /// <param name="point">Point to record</param>
    public void RecordMinX(Point point)
    {
        if (primary == null)
        {
            primary = new Point(point);
            return;
        }

        if (Compare.LT(point.X, primary.X))
        {
            secondary = primary;
            primary = new Point(point);
            return;
        }

        if (secondary == null || Compare.LT(point.X, secondary.X))
        {
            secondary = new Point(point);
        }
    }

    /// <summary>
    /// Records a point when it has one of the two greatest X values
    /// </summary>
    /// <param name="point">Point to record</param>
    public void RecordMaxX(Point point)
    {
        if (primary == null)
        {
            primary = new Point(point);
            return;
        }

        if (Compare.GT(point.X, primary.X))
        {
            secondary = primary;
            primary = new Point(point);
            return;
        }

        if (secondary == null || Compare.GT(point.X, secondary.X))
        {
            secondary = new Point(point);
        }
    }

    /// <summary>
    /// Records a point when it has one of the two smallest Z values
    /// </summary>
    /// <param name="point">Point to record</param>
    public void RecordMinZ(Point point)
    {
        if (primary == null)
        {
            primary = new Point(point);
            return;
        }

        if (Compare.LT(point.Z, primary.Z))
        {
            secondary = primary;
            primary = new Point(point);
            return;
        }

        if (secondary == null || Compare.LT(point.Z, secondary.Z))
        {
            secondary = new Point(point);
        }
    }

    /// <summary>
    /// Records a point by its Y value, equal values included
    /// </summary>
    /// <param name="point">Point to record</param>
    public void RecordMaxYWithTies(Point point)
    {
        // Unlike the other Record methods, this one stores every new point in one of the two
        // slots. A point at least as high as the comparison value becomes primary, and otherwise
        // it replaces the secondary.
        if (primary == null)
        {
            primary = new Point(point);
            return;
        }

        if (secondary == null)
        {
            if (Compare.GE(point.Y, primary.Y))
            {
                secondary = primary;
                primary = new Point(point);
                return;
            }

            secondary = new Point(point);
            return;
        }

        // After two points have been recorded, new points are tested against the secondary and not
        // against the primary.
        if (Compare.GE(point.Y, secondary.Y))
        {
            secondary = primary;
            primary = new Point(point);
            return;
        }

        secondary = new Point(point);
    }
    #endregion // end of Methods
}
