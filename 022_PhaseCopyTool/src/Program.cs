using System;
using System.Windows.Forms;
using pelnovel;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Name and version must be set before ObtainPermission.
        Security security = Security.GetInstance();
        security.SecretProgramNameString = PayloadLoader.GetStoredString(32460);
        security.SecretVersionNumberString = PayloadLoader.GetStoredString(28709);
        if (security.ObtainPermission())
        {
            PhaseCopyTool.Form1 form = new PhaseCopyTool.Form1();
            form.Show(Tekla.Structures.TeklaStructures.MainWindow);
            // The main window is owned by the Tekla Structures window; the message loop runs
            // until the window is closed.
            Application.Run(form);
        }
    }
}
