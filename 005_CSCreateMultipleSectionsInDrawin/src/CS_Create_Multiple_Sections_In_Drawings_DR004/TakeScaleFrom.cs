namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    /// <summary>
    /// Where a section view's scale comes from: the main view, the view attribute file or the user's value.
    /// </summary>
    public enum TakeScaleFrom
    {
        MAIN_VIEW,
        ATTRIBUTE_FILE,
        USER_VALUE,
        // The section views call the main view their base view.
        BASE_VIEW = MAIN_VIEW
    }
}
