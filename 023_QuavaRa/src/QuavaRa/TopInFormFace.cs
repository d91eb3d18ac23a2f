namespace QuavaRa
{
    /// <summary>
    /// The face of the main part that lies on top in the form, read as an integer user property.
    /// </summary>
    public enum TopInFormFace
    {
        TOP,
        RIGHT,
        BOTTOM,
        FRONT,
        BACK,
        LEFT
    }
}
