// Part of the stand-in for the CAD host's API: dialog settings. The stand-in has none to set.
namespace Tekla.Structures.Dialog
{
    public static class Dialogs
    {
        /// <summary>Answers 0: there are no settings to set.</summary>
        public static int SetSettings(string settings) { return 0; }
    }
}
