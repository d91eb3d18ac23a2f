/// <summary>
/// Window message and answers of a mouse activation.
/// </summary>
internal sealed class MouseActivateConstants
{
    /// <summary>
    /// These are the Windows values of WM_MOUSEACTIVATE and its MA_ answers.
    /// </summary>
    internal const uint WmMouseActivate = 0x0021;
    internal const uint MaActivate = 1;
    internal const uint MaActivateAndEat = 2;
    internal const uint MaNoActivate = 3;
    internal const uint MaNoActivateAndEat = 4;

    /// <summary>
    /// The private constructor keeps this class from being instantiated.
    /// </summary>
    private MouseActivateConstants()
    {
    }
}
