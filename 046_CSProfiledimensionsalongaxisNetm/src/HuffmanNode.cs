/// <summary>
/// Tree node: leaves carry Value, and inner nodes branch Left on bit 0 and Right on bit 1.
/// </summary>
internal sealed class HuffmanNode
{
	internal bool IsLeaf;
	internal ushort Value;
	internal HuffmanNode Left;
	internal HuffmanNode Right;
}
