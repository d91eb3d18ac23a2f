namespace BranoTec
{
    /// <summary>
    /// The edge of a row block that drawBoundaryLines draws its line on.
    /// </summary>
    public enum Stage
    {
        Top,
        Bottom
    }
}
