/*
 * A line segment that keeps its own copies of its two end points and carries extra data about
 * them: reversed and mirrored flags, start and end indices, a level, an order and a spacing. Both
 * constructors reset this data, so building one from another segment brings across only its
 * geometry.
 */
using Tekla.Structures.Geometry3d;

class AnnotatedLineSegment : LineSegment
{
    private RebarSpacing2 spacing;
    private bool isReversed;
    private int startIndex;
    private int endIndex;
    private bool isMirrored;
    private int level;
    private int order;
    public bool IsReversed
    {
        get
        {
            return isReversed;
        }
        set
        {
            isReversed = value;
        }
    }
    public int StartIndex
    {
        get
        {
            return startIndex;
        }
        set
        {
            startIndex = value;
        }
    }
    public int EndIndex
    {
        get
        {
            return endIndex;
        }
        set
        {
            endIndex = value;
        }
    }
    public bool IsMirrored
    {
        get
        {
            return isMirrored;
        }
        set
        {
            isMirrored = value;
        }
    }
    public int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }
    public int Order
    {
        get
        {
            return order;
        }
        set
        {
            order = value;
        }
    }
    public RebarSpacing2 Spacing
    {
        get
        {
            return spacing;
        }
        set
        {
            // Stores a copy made by the RebarSpacing2 copy constructor, so later changes to the
            // passed object do not reach this segment. The value must not be null, because that
            // constructor reads the source's members.
            spacing = new RebarSpacing2(value);
        }
    }
    public AnnotatedLineSegment(Point start, Point end) : base(new Point(start), new Point(end))
    {
        isReversed = false;
        // Indices, level and order start at -1 and keep that value until a caller assigns them.
        startIndex = -1;
        endIndex = -1;
        isMirrored = false;
        level = -1;
        order = -1;
    }
    /// <summary>
    /// Only Point1 and Point2 are taken, and they are copied again through the other constructor,
    /// so flags, indices and spacing of an annotated source are not carried over.
    /// </summary>
    public AnnotatedLineSegment(LineSegment segment) : this(segment.Point1, segment.Point2)
    {
    }
}
