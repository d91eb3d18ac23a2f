// Stand-in for the tables of the embedded inflater that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class DeflateTables
{
    internal static HuffmanTrees nd;

    internal static int[] ne = new int[0];

    internal static int[] nh = new int[0];

    internal static int[] ni = new int[0];

    internal static HuffmanTrees nn(CodeEntry[] literalCodes, CodeEntry[] distanceCodes)
    {
        throw new System.NotSupportedException();
    }

    internal static void nq(int symbol, out int length, out int extraBits)
    {
        throw new System.NotSupportedException();
    }

    internal static CodeEntry[] nl(int[] lengths)
    {
        throw new System.NotSupportedException();
    }

    internal static HuffmanNode no(CodeEntry[] codes)
    {
        throw new System.NotSupportedException();
    }

    internal static void nm(CodeEntry[] codes)
    {
        throw new System.NotSupportedException();
    }
}
