using System;
using System.Windows.Forms;
using CS_Matrix_Kozijn_Export_Import_DRABERIA;
using pelnovel;
using Tekla.Structures;

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // The form opens only if this check grants permission; otherwise Main returns and nothing
        // is shown.
        Security mySecurity = Security.GetInstance();
        mySecurity.SecretProgramNameString = "CS Matrix Kozijn Export Import DRABERIA";
        mySecurity.SecretVersionNumberString = "20.0";
        if (mySecurity.ObtainPermission())
        {
            MainForm myMainForm = new MainForm();
            try
            {
                // The form is shown owned by the Tekla Structures main window and activated when it
                // does not hold focus; the message loop runs either way.
                myMainForm.Show(TeklaStructures.MainWindow);
                if (!myMainForm.ContainsFocus)
                    myMainForm.Activate();
                Application.Run(myMainForm);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
