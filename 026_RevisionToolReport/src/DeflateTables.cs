// Stand-in for the tables of the embedded inflater (da3d46.cs) that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class ct
{
    internal static DecodeTables axg;

    internal static int[] axh = new int[0];

    internal static int[] axk = new int[0];

    internal static int[] axl = new int[0];

    internal static DecodeTables axq(GridPosition[] literalLengths, GridPosition[] distanceLengths)
    {
        throw new System.NotSupportedException();
    }

    internal static void axt(int symbol, out int baseValue, out int extraBits)
    {
        throw new System.NotSupportedException();
    }

    internal static GridPosition[] axo(int[] lengths)
    {
        throw new System.NotSupportedException();
    }

    internal static HuffmanNode axr(GridPosition[] codes)
    {
        throw new System.NotSupportedException();
    }

    internal static void axp(GridPosition[] codes)
    {
        throw new System.NotSupportedException();
    }
}
