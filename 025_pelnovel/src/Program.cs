using System;
using System.Windows.Forms;
using cs_components;
using pelnovel;
using CS_RelaticsWebUI;

static class WebUiLauncher
{
    /// <summary>
    /// Point d'entrée principal de l'application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Must run before any form is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Now first thing is to authenticate. If this fails, forget about the rest
        Security security = Security.GetInstance();

        security.SecretProgramNameString = "RelaticsWebUI";
        security.SecretVersionNumberString = "TS20.0-v: 1.0";


        // Nothing else runs unless the licence check grants permission.
        if (security.ObtainPermission())
        {

        }
        else
            return;

        RelaticsWebUIForm TheForm = new RelaticsWebUIForm();

        try
        {

            // Modeless form shows itself, and also gets the main Window handle passed to it
            // so it can pull itself in front of the window when running.

            TheForm.Show(Tekla.Structures.TeklaStructures.MainWindow);

            // If showing the form did not leave it holding focus, activate it before the message
            // loop is started.
            if (TheForm.ContainsFocus == false)
            {
                TheForm.Activate();
            }

            Application.Run(TheForm); ;
            return;



        }
        catch (Exception Exc)
        {
            Exc.ToString();
            // Exception : try to unlink Events & Events Handlers 
            try
            {
                // Cleanup after a failed start: unhook the modelling application's events so no
                // handler outlives the form; errors here are swallowed.
                TheForm.TSEvents.UnRegister();
            }
            catch
            {
            }
        }

    }

}
