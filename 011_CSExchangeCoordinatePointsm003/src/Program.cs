/*
 * Starts a Windows Forms app by setting a program name and version on the Security singleton and
 * then asking it for permission. Form1 is shown with the Tekla Structures main window as its
 * owner, and its message loop runs, only when permission is granted.
 */
using System;
using System.Windows.Forms;

using pelnovel;
using CS_Exchange_Coordinate_Points_m003;

static class Program
{
    /// <summary>
    /// Main
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        Security Sx = pelnovel.Security.GetInstance();
        Sx.SecretProgramNameString = "CS_Exchange_Coordinate_Points";  

        // The name and version are set before ObtainPermission is called.
        Sx.SecretVersionNumberString = "11.1.2";

        AllOk AquaMarina = new AllOk();
        // The default true is always overwritten here, so only a true result from ObtainPermission
        // opens the form.
        AquaMarina.allDone = Sx.ObtainPermission();

        if (AquaMarina.allDone)
        {

            Form1 Caarina = new Form1(); // CS_Exchange_Coordinate_Points_m003

            try
            {

                // Passing the Tekla main window as owner ties this form to that window before
                // Application.Run starts the loop.
                Caarina.Show(Tekla.Structures.TeklaStructures.MainWindow);

                // A shown form without focus is activated; the message loop runs either way.
                if (!Caarina.ContainsFocus)
                {
                    Caarina.Activate();
                }
                Application.Run(Caarina);

            }

            catch (Exception Exp2)
            {
                Exp2.ToString();
            }
        }
    }
}
