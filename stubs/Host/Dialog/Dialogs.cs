// Part of the stand-in for the CAD host's API: dialog settings. The stand-in has none to set.
namespace Tekla.Structures.Dialog
{
    public static class Dialogs
    {
        public static void SetSettings(string settings) { }
    }
}
