namespace ObroTra
{
    /// <summary>Class of a contour vertex (not in the first commit): IN reflex, OUT convex.</summary>
    public enum pointPosition
    {
        IN,
        OUT
    }
}
