/*
 * Starts the plug-in form as a window owned by the Tekla Structures main window and runs its
 * message loop, showing any escaping exception in a localized error message box.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures.Model.UI;

internal static class AppLauncher
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        // This must run before the first window is created, so it comes before the form is
        // constructed.
        Application.SetCompatibleTextRenderingDefault(false);

        CS_Draw_Rebar_Symbols_DR002.MainForm form = new CS_Draw_Rebar_Symbols_DR002.MainForm();

        try
        {
            form.Show(Tekla.Structures.TeklaStructures.MainWindow);
            Application.Run(form);
        }
        catch (System.Exception excep)
        {
            MessageBox.Show(CS_Draw_Rebar_Symbols_DR002.Language.GET_LANGUAGE_STRING(CS_Draw_Rebar_Symbols_DR002.Language.APPLICATION_CRASHED) + excep.Message, CS_Draw_Rebar_Symbols_DR002.Language.GET_LANGUAGE_STRING(CS_Draw_Rebar_Symbols_DR002.Language.MESSAGE_BOX_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
