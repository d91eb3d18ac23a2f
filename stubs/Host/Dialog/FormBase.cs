// Part of the stand-in for the CAD host's API: the base of the host's dialogs (their texts'
// localization) and the dialogs' unit settings.
namespace Tekla.Structures.Dialog
{
    public class FormBase : System.Windows.Forms.Form
    {
        public Localization Localization { get; set; }

        /// <summary>The decimals the user's unit settings give for the kind of value: 2 (no unit settings here).</summary>
        public static int GetUnitDecimals(dotdiaUnitTypes_e unitType)
        {
            return 2;
        }
    }
}
