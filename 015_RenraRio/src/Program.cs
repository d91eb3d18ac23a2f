/*
 * Program entry point: sets up Windows Forms rendering, sets the program name and version strings
 * on the pelnovel Security singleton and asks it for permission. Only when permission is granted
 * does it create MainForm, show it owned by the Tekla main window, and run the message loop on it.
 */
using System;
using System.Windows.Forms;
using pelnovel;
using RenraRio;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Security securityObj = pelnovel.Security.GetInstance();

        securityObj.SecretProgramNameString = ResourceBootstrap.LookupString(30900);
        securityObj.SecretVersionNumberString = ResourceBootstrap.LookupString(25731);

        // When permission is refused, Main returns before any form is created.
        if (!securityObj.ObtainPermission()) return;

        MainForm f = new MainForm();
        try
        {

            // Shown with Tekla's main window as owner before the message loop starts.
            f.Show(Tekla.Structures.TeklaStructures.MainWindow);

            // A dialog that did not take focus is activated before the message loop runs.
            if (!f.ContainsFocus) f.Activate();

            Application.Run(f);
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
    }
}
