namespace ElmeVo
{
    partial class ElmeVoForm
    {
        internal static double DefaultSpacing = 96;
        internal static int DefaultCount = 5;
    }
}
