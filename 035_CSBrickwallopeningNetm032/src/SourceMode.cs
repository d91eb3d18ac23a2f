namespace CS_Brick_wall_opening_Net_m032 {
    /// <summary>
    /// The cast-in type, in the order of GroundCastInDrop's entries: none, a single cast-in, or
    /// a double one (which also enables the long lintel width).
    /// </summary>
    public enum SourceMode {
        None,
        Single,
        Double
    }
}
