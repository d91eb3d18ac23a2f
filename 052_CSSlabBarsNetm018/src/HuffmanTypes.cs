/// <summary>
/// Types for Huffman decoding: a code/value pair, a binary tree node with symbol-bearing leaves,
/// and a literal/distance tree pair.
/// </summary>
internal struct DecodeEntry
{
    public int Code;
    public int Value;
}

internal sealed class HuffmanNode
{
    internal bool IsLeaf;
    internal ushort Symbol;
    internal HuffmanNode Left;
    internal HuffmanNode Right;
}

internal sealed class HuffmanTrees
{
    internal HuffmanNode LiteralTree;
    internal HuffmanNode DistanceTree;
}
