// Part of the stand-in for the CAD host's API: the dialogs' shared localization (each key answers
// itself, or the text of a loaded localization file).
namespace Tekla.Structures.Dialog.UIControls
{
    public static class LocalizeForm
    {
        public static Localization Localization { get; } = new Localization();
    }
}
