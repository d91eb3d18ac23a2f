/// <summary>
/// Holds one static method that returns its integer argument unchanged.
/// </summary>
internal class Module
{
    public static int Identity(int value) {
        return value;
    }
}
