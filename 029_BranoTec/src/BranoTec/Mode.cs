namespace BranoTec
{
    /// <summary>
    /// The view a cut outline is scanned or drawn in: X and Z name the axis a scanning plane is
    /// normal to (top and front planes), YAxis the front picture and Top the top picture.
    /// </summary>
    public enum Mode
    {
        X,
        YAxis,
        Z,
        Top
    }
}
