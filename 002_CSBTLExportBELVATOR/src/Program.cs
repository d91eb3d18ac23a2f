using System;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using TS = Tekla.Structures.Geometry3d;
using pelnovel;
using CS_BTL_Export__BELVATOR_;

internal static class Program
{        
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles(); 
        Application.SetCompatibleTextRenderingDefault(false);

        // Startup stops silently when permission is not granted, before any form is created.
        Security moduleSecurity = Security.GetInstance();

        moduleSecurity.SecretProgramNameString = "CS_BTL_Export";
        moduleSecurity.SecretVersionNumberString = "TS20.0";

        if (moduleSecurity.ObtainPermission() == false)
        {
            return;
        }

        MainForm mainForm = new MainForm();

        try
        {
            mainForm.Show(TeklaStructures.MainWindow);

            // The form is activated if it did not take focus after being shown over the Tekla
            // Structures main window; the message loop runs either way.
            if (!mainForm.ContainsFocus)
            {
                mainForm.Activate();
            }
            Application.Run(mainForm);
        }

        catch (Exception x)
        {
            x.ToString();
            // UnRegister and Register could throw error here if TS is already closing down
            // or DLL closed.

            try
            {
                // Failures while unregistering are ignored so that shutdown after an error cannot
                // throw a second time.
                mainForm.TSEvents.UnRegister();
            }
            catch
            {
            }
        }
    }
}
