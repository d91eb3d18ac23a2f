namespace QuavaRa
{
    /// <summary>
    /// Lattice girder kinds: type A (the triple or frame girder, with a front bar and two
    /// diagonals) and the double girder of two bottom bars and one diagonal.
    /// </summary>
    public enum GirderType
    {
        TYPE_A,
        DOUBLE,
        TRIPPLE = TYPE_A,
        FRAME = TYPE_A
    }
}
