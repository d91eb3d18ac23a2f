/*
 * Runs the application: it sets up WinForms rendering and asks pelnovel.Security for permission,
 * using a program name and a version string taken from resources. If permission is refused, it
 * exits at once. Otherwise it shows MainDialog owned by the Tekla Structures main window, runs the
 * message loop, and on every exit path tries to restore the view representation and remove the
 * filter.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures.Model.UI;
using CS_Calendar_day_Converter;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        // This must run before any window is created; WinForms throws InvalidOperationException if
        // it is called after a window exists.
        Application.SetCompatibleTextRenderingDefault(false);

        pelnovel.Security security = pelnovel.Security.GetInstance();
        security.SecretProgramNameString = ResourceLoader.LookupString(30601);
        security.SecretVersionNumberString = ResourceLoader.LookupString(21395);
        // When permission is refused, Main returns before MainDialog is created, so the cleanup in
        // finally never runs.
        if (!security.ObtainPermission())
        {
            return;
        }

        MainDialog dialog = new MainDialog();
        try
        {
            try
            {
                dialog.Show(Tekla.Structures.TeklaStructures.MainWindow);
                // The dialog is activated when it did not take focus after Show; Application.Run is
                // entered either way.
                if (!dialog.ContainsFocus)
                {
                    dialog.Activate();
                }
                // Application.Run blocks until the dialog closes; any exception from it or from
                // Show reaches the catch below.
                Application.Run(dialog);
            }
            catch (Exception)
            {
                try
                {
                    // Event unregistration happens only after an exception, and any failure there
                    // is swallowed so that the finally block still runs.
                    dialog.TSEvents.UnRegister();
                }
                catch
                {
                }
            }
        }
        finally
        {
            try
            {
                // The finally block runs after both a normal close and an exception, restoring the
                // view representation and filter every time; errors are ignored so that cleanup
                // never raises.
                ViewHandler.SetRepresentation(dialog.nameOfFilterView);
                dialog.UnSetFilter();
            }
            catch
            {
            }
        }
    }
}
