using TWF = Tekla.Structures.Dialog;

//comments are available in english only


//namespace for this plug-in
namespace CS_Draw_Rebar_Symbols_DR002
{
    /// <summary>
    /// this class contains all relevant code for the plug-in form
    /// </summary>
    public partial class MainForm : TWF.ApplicationFormBase
    {
        /// <summary>
        /// Modes the dialog can run in, one per selection type the user can pick. Values are fixed
        /// from zero so they can be stored or compared as ints.
        /// </summary>
        public enum ButtonClickedOptions : int
        {
            SELECTED_PARTS = 0,
            SELECTED_VIEWS = 1,
            SELECTED_DRAWINGS = 2,
            SELECTED_REBARS = 3,
        }
    }
}
