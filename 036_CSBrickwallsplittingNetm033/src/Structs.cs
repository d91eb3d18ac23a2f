/// <summary>
/// Binary Huffman tree nodes with symbols at the leaves, plus a coded block's literal and distance
/// roots.
/// </summary>
internal sealed class HuffmanNode
{
	internal bool IsLeaf;
	internal ushort Symbol;
	internal HuffmanNode Left;
	internal HuffmanNode Right;
}

internal sealed class CodeTrees
{
	internal HuffmanNode LiteralRoot;
	internal HuffmanNode DistanceRoot;
}
