using System;
using System.Windows.Forms;
using CS_Scia_Steel_Export_ML026;

/// <summary>
/// Entry point: checks the licence, then shows the export dialog over the modelling application's
/// main window.
/// </summary>
static class Launcher
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        pelnovel.Security s = pelnovel.Security.GetInstance();
        s.SecretProgramNameString = ResourceLoader.LookupString(13476);
        s.SecretVersionNumberString = ResourceLoader.LookupString(9862);
        // Permission is checked before any dialog exists; when it is refused, Main returns without
        // showing anything.
        if (!s.ObtainPermission())
            return;

        MainDialog dialog = new MainDialog(Application.StartupPath);
        try
        {
            dialog.Show(Tekla.Structures.TeklaStructures.MainWindow);
            // The message loop runs until the shown dialog is closed.
            Application.Run(dialog);
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
    }
}
