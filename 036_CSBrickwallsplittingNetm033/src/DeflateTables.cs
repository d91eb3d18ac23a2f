// Stand-in for the tables of the embedded inflater that hid the part's text: it only lets the
// inflater compile. No tables are given and nothing decodes; the hidden strings stay hidden.
internal static class DeflateTables
{
	internal static CodeTrees yb;

	internal static int[] yc = new int[0];

	internal static int[] yf = new int[0];

	internal static int[] yg = new int[0];

	internal static CodeTrees yl(HuffmanEntry[] literals, HuffmanEntry[] distances)
	{
		throw new System.NotSupportedException();
	}

	internal static void yo(int symbol, out int baseLength, out int extraBits)
	{
		throw new System.NotSupportedException();
	}

	internal static HuffmanEntry[] yj(int[] lengths)
	{
		throw new System.NotSupportedException();
	}

	internal static HuffmanNode ym(HuffmanEntry[] entries)
	{
		throw new System.NotSupportedException();
	}

	internal static void yk(HuffmanEntry[] entries)
	{
		throw new System.NotSupportedException();
	}
}
