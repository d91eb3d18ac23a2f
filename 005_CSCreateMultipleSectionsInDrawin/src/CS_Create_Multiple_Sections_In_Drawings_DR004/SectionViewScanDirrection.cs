namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    /// <summary>
    /// The way a section view looks along the part: along the main view's depth axis or against it.
    /// </summary>
    public enum SectionViewScanDirrection
    {
        POSITIVE,
        NEGATIVE
    }
}
