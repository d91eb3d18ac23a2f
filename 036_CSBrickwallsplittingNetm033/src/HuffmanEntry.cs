/*
 * A pair of ints; ReadDynamicTrees fills Value with each symbol's code length.
 */
#pragma warning disable 1591

internal struct HuffmanEntry
{
	public int Length;
	public int Value;
}
#pragma warning restore 1591
