/// <summary>
/// Huffman code for one symbol; a Length of zero means the symbol has no code.
/// </summary>
internal struct CodeEntry
{
    public int Code;
    public int Length;
}
