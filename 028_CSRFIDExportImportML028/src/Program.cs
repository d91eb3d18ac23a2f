using System;
using System.Windows.Forms;

using Tekla.Structures;
using CS_RFID_Export_Import_ML028;

static class Program
{
    /// <summary>
    /// Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]


    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Make a Security Object
        pelnovel.Security Secure = pelnovel.Security.GetInstance();
        Secure.SecretProgramNameString = "CS_RFID_Export_Import_ML028";
        Secure.SecretVersionNumberString = "3.7.0";
        // The window is never shown when the licence check fails; Main simply returns.
        if (!Secure.ObtainPermission())
            return;


        MainForm form;

        form = new MainForm();
        try
        {
            // The form is shown owned by the main window of the modelling application.
            form.Show(TeklaStructures.MainWindow);
            bool focus = form.ContainsFocus;
            // When the form did not get focus after showing it is activated; the message loop
            // runs in either case.
            if (!focus)
            {
                form.Activate();
            }
            Application.Run(form);

        }

        catch (Exception Exc)
        {
            Exc.ToString();
        }

    }
}
