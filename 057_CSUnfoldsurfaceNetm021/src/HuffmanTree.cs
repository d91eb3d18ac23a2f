/// <summary>
/// Pairs the literal/length and distance decoding trees that one Huffman block uses.
/// </summary>
internal sealed class HuffmanTree
{
    internal HuffmanNode LiteralRoot;
    internal HuffmanNode DistanceRoot;

    public HuffmanTree()
    {
    }
}
