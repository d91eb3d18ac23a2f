/// <summary>
/// Holds one static helper that returns its integer argument unchanged.
/// </summary>
internal class Module
{
    /// <summary>
    /// Every int, including zero and negatives, comes back exactly as passed.
    /// </summary>
    public static int Identity(int a)
    {
        return a;
    }
}
