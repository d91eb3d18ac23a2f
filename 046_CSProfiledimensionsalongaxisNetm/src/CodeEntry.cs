/// <summary>
/// Holds a Length and a Code; ReadDynamicCodes stores per-symbol lengths in Code.
/// </summary>
internal struct CodeEntry
{
	public int Length;
	public int Code;
}
