// Stand-in for the tables of the embedded inflater that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class DeflateTables
{
    internal static HuffmanTree qq;

    internal static int[] qr = new int[0];

    internal static int[] qu = new int[0];

    internal static int[] qv = new int[0];

    internal static HuffmanTree ra(CodeEntry[] literalCodes, CodeEntry[] distanceCodes)
    {
        throw new System.NotSupportedException();
    }

    internal static void rd(int symbol, out int length, out int extraBits)
    {
        throw new System.NotSupportedException();
    }

    internal static CodeEntry[] qy(int[] lengths)
    {
        throw new System.NotSupportedException();
    }

    internal static HuffmanNode rb(CodeEntry[] codes)
    {
        throw new System.NotSupportedException();
    }

    internal static void qz(CodeEntry[] codes)
    {
        throw new System.NotSupportedException();
    }
}
