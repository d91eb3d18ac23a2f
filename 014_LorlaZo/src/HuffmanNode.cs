/// <summary>
/// Tree node for bit-by-bit decoding; a leaf holds a Symbol, and an inner node branches Left on a 0
/// bit and Right on a 1 bit.
/// </summary>
internal sealed class HuffmanNode
{
    internal bool IsLeaf;

    internal ushort Symbol;

    internal HuffmanNode Left;

    internal HuffmanNode Right;
}
