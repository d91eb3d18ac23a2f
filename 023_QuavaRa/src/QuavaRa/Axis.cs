namespace QuavaRa
{
    /// <summary>
    /// Model axis an angle is measured against; callers name the X axis X_AXIS.
    /// </summary>
    public enum Axis
    {
        X,
        Y,
        X_AXIS = X
    }
}
