namespace ObroTra
{
    /// <summary>Class of a contour vertex: IN reflex, OUT convex.</summary>
    public enum pointPosition
    {
        IN,
        OUT
    }
}
