namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    /// <summary>
    /// The side of the main view the section views are placed on.
    /// </summary>
    public enum ViewPlacingDirrection
    {
        LEFT,
        RIGHT
    }
}
