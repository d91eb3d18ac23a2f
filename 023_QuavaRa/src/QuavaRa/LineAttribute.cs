namespace QuavaRa
{
    /// <summary>
    /// Edge attributes of a contour line, named in the XML as the keys of
    /// Dictionaries.LineAttributeStrings.
    /// </summary>
    public enum LineAttribute
    {
        CLEAN_EDGE,
        CURVE_BOTTOM,
        CURVE_TOP,
        FEMALE,
        GROUTING_JOINT,
        MALE,
        NO_CHAMFER_BOTTOM,
        NO_CHAMFER_TOP,
        SPECIAL_FORMWORK
    }
}
