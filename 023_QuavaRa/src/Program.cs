using System;
using System.Windows.Forms;
using Tekla.Structures;
using pelnovel;
using QuavaRa;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        pelnovel.Security sec = pelnovel.Security.GetInstance();
        sec.SecretProgramNameString = "s" + "p et tek" + "i";

        sec.SecretVersionNumberString = "3" + "17.0";
        // The form is created only when permission is granted.
        if (!sec.ObtainPermission()) return;

        Form1 f = new Form1();
        try
        {
            f.Show(Tekla.Structures.TeklaStructures.MainWindow);
            // The form is activated if the host window kept focus after it was shown, and the
            // message loop then runs.
            if (!f.ContainsFocus)
            {
                f.Activate();
            }
            Application.Run(f);
        }
        catch (Exception e)
        {
            // Exceptions from showing or running the form end the program silently.
            e.ToString();
        }
    }
}
