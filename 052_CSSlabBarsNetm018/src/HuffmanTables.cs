// Stand-in for the tables of the embedded inflater that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class HuffmanTables
{
    internal static HuffmanTrees agl;

    internal static int[] agm = new int[0];

    internal static int[] agp = new int[0];

    internal static int[] agq = new int[0];

    internal static HuffmanTrees agv(DecodeEntry[] literals, DecodeEntry[] distances)
    {
        throw new System.NotSupportedException();
    }

    internal static void agy(int symbol, out int baseLength, out int extraBits)
    {
        throw new System.NotSupportedException();
    }

    internal static DecodeEntry[] agt(int[] lengths)
    {
        throw new System.NotSupportedException();
    }

    internal static HuffmanNode agw(DecodeEntry[] entries)
    {
        throw new System.NotSupportedException();
    }

    internal static void agu(DecodeEntry[] entries)
    {
        throw new System.NotSupportedException();
    }
}
