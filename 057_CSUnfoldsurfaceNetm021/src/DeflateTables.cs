// Stand-in for the tables of the embedded inflater that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class DeflateTables
{
    internal static HuffmanTree bbc;

    internal static int[] bbd = new int[0];

    internal static int[] bbg = new int[0];

    internal static int[] bbh = new int[0];

    internal static HuffmanTree bbm(CodeEntry[] literalCodes, CodeEntry[] distanceCodes)
    {
        throw new System.NotSupportedException();
    }

    internal static void bbp(int symbol, out int baseLength, out int extraBits)
    {
        throw new System.NotSupportedException();
    }

    internal static CodeEntry[] bbk(int[] lengths)
    {
        throw new System.NotSupportedException();
    }

    internal static HuffmanNode bbn(CodeEntry[] codes)
    {
        throw new System.NotSupportedException();
    }

    internal static void bbl(CodeEntry[] codes)
    {
        throw new System.NotSupportedException();
    }
}
