/// <summary>
/// Pairs the literal/length tree with the distance tree used by one compressed block.
/// </summary>
internal sealed class HuffmanTree
{
    internal HuffmanNode LiteralRoot;

    internal HuffmanNode DistanceRoot;
}
