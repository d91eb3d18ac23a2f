namespace TelnoVan
{
    /// <summary>
    /// Kinds the tube routing hands between its steps: which end of the run (j_START, j_END),
    /// which way an exit bends (j_UP, j_DOWN) and how (j_POINT sharp, j_ARC rounded), which chain
    /// a walk records (TopSlab, DownSlab) and how a pipe end meets the next (Extended, Shortened).
    /// The exits are set under the j_ names and read under the plain ones, so those share values.
    /// </summary>
    internal enum ConnectionKind
    {
        j_POINT,
        j_START,
        j_END,
        j_UP,
        j_DOWN,
        j_ARC,
        Start = j_START,
        End = j_END,
        Top = j_UP,
        Bottom = j_DOWN,
        up = j_UP,
        down = j_DOWN,
        Rounded = j_ARC,
        TopSlab,
        DownSlab,
        Extended,
        Shortened
    }
}
