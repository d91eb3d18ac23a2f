using System;

/// <summary>
/// Stand-in for the missing table half of the embedded inflater (DeflateDecoder), which hid the
/// part's own text. By the house rule on hidden strings nothing is decoded: every member refuses,
/// so the inflater compiles but reads no block. Nothing in the part calls the inflater.
/// </summary>
internal static class HuffmanTables2
{
	internal static HuffmanTables nf
	{
		get { throw Refused(); }
	}

	internal static int[] ng
	{
		get { throw Refused(); }
	}

	internal static int[] nj
	{
		get { throw Refused(); }
	}

	internal static int[] nk
	{
		get { throw Refused(); }
	}

	internal static HuffmanTables np(CodeEntry[] literalCodes, CodeEntry[] distanceCodes)
	{
		throw Refused();
	}

	internal static void ns(int symbol, out int baseLength, out int extraBits)
	{
		throw Refused();
	}

	internal static CodeEntry[] nn(int[] codeLengths)
	{
		throw Refused();
	}

	internal static HuffmanNode nq(CodeEntry[] codes)
	{
		throw Refused();
	}

	internal static void no(CodeEntry[] codes)
	{
		throw Refused();
	}

	private static NotSupportedException Refused()
	{
		return new NotSupportedException("The hidden text is not decoded.");
	}
}
