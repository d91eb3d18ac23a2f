/// <summary>
/// Pairs the literal/length tree with the distance tree that ReadBlockData decodes through.
/// </summary>
internal sealed class HuffmanTables
{
	internal HuffmanNode LiteralTree;
	internal HuffmanNode DistanceTree;
}
