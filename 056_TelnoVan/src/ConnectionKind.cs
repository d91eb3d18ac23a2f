namespace TelnoVan
{
    /// <summary>
    /// Kinds the tube routing hands between its steps: which end of the run (j_START, j_END),
    /// which way an exit bends (j_UP, j_DOWN) and how (j_POINT sharp, j_ARC rounded), which chain
    /// a walk records (TopSlab, DownSlab) and how a pipe end meets the next (Extended, Shortened).
    /// The exits are set under the j_ names and read under the plain ones, so those share values:
    /// an exit up leaves through the slab's top face (Top), where its opening is cut downwards from
    /// that face (down); an exit down leaves through the bottom face, its opening cut upwards (up).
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
        up = j_DOWN,
        down = j_UP,
        Rounded = j_ARC,
        TopSlab,
        DownSlab,
        Extended,
        Shortened
    }
}
