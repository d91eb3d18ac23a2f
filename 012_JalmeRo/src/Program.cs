/*
 * Starts the application: once the permission check succeeds it shows the main dialog, owned by
 * the Tekla Structures window when one is found and standalone otherwise, and runs the message
 * loop until that dialog closes.
 */
using System;
using System.Windows.Forms;
using pelnovel;
using JalmeRo;

static class Program 
{
    [STAThread]
    static void Main() 
    {
        Security securityChecker = Security.GetInstance();

        securityChecker.SecretProgramNameString       = ResourceLoader.GetCachedString(40155);
        securityChecker.SecretVersionNumberString     = ResourceLoader.GetCachedString(37057);

        // Returns before any window is created when permission is refused.
        if (!securityChecker.ObtainPermission()) 
            return;

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        TeklaMainWindow teklaMainWindow = new TeklaMainWindow();

        MainDialog runWindow;
        
        if (teklaMainWindow.Handle != IntPtr.Zero) 
        {
            runWindow = new MainDialog(teklaMainWindow);
            runWindow.Show(teklaMainWindow);
        }
        else 
        {
            runWindow = new MainDialog();
            runWindow.Show();
        }

        Application.Run(runWindow);
    }
}
