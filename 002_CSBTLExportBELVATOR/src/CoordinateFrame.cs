/*
 * Turns a coordinate system into three points: its origin, and the points one axis vector away
 * along X and along Y. The axis vectors are used as given, not normalized; e.g. origin (100, 0, 0)
 * with AxisX (2, 0, 0) gives XAxisPoint (102, 0, 0).
 */
using Tekla.Structures.Geometry3d;

class CoordinateFrame
{
    // properties
    private Point origin { get; set; }
    public Point Origin // origin
    {
        get { return this.origin; }
        protected set { origin = value; }
    }
    private Point xAxisPoint { get; set; }
    public Point XAxisPoint // x 
    {
        get { return this.xAxisPoint; }
        protected set { xAxisPoint = value; }
    }
    private Point yAxisPoint { get; set; }
    public Point YAxisPoint // y
    {
        get { return this.yAxisPoint; }
        protected set { yAxisPoint = value; }
    }

    // constructors
    public CoordinateFrame( CoordinateSystem inputCoordinateSystem )
    {
        this.Origin = inputCoordinateSystem.Origin;
        this.XAxisPoint = this.Origin + inputCoordinateSystem.AxisX;
        this.YAxisPoint = this.Origin + inputCoordinateSystem.AxisY;
    }
}
