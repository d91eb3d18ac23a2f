// Stand-in for the tables of the embedded inflater that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class DeflateTables
{
    internal static HuffmanTables ju;

    internal static int[] jv = new int[0];

    internal static int[] jy = new int[0];

    internal static int[] jz = new int[0];

    internal static HuffmanTables ke(CodeSlot[] literalLengths, CodeSlot[] distanceLengths)
    {
        throw new System.NotSupportedException();
    }

    internal static void kh(int symbol, out int baseLength, out int extraBits)
    {
        throw new System.NotSupportedException();
    }

    internal static CodeSlot[] kc(int[] lengths)
    {
        throw new System.NotSupportedException();
    }

    internal static HuffmanNode kf(CodeSlot[] slots)
    {
        throw new System.NotSupportedException();
    }

    internal static void kd(CodeSlot[] slots)
    {
        throw new System.NotSupportedException();
    }
}
