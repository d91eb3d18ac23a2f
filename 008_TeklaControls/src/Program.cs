using System;
using System.Windows.Forms;
using cs_bw_calculation_class;
using cs_mtec30;
using CS_DR003_Draw_Rebar_Pullouts;
using Tekla.Structures;
using System.Resources;
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        pelnovel.Security security = pelnovel.Security.GetInstance();
        security.SecretProgramNameString = "ZALVETIA Plugin: Draw Rebar Pullouts";
        security.SecretVersionNumberString = "7.1";
        // Without permission the method returns before any window or event link is created.
        if (!security.ObtainPermission())
        {
            return;
        }
        CS_DR003_Draw_Rebar_Pullouts.MainForm form1 = new CS_DR003_Draw_Rebar_Pullouts.MainForm();
        try
        {
            // Attaching the form to the host window keeps it owned by the application; a form that
            // did not take focus is activated, and the message loop runs either way.
            form1.Show(Tekla.Structures.TeklaStructures.MainWindow);
            if (form1.ContainsFocus == false)
                form1.Activate();
            Application.Run(form1);
        }

        catch (Exception)
        {
            try
            {
                // Unregistering is attempted so a failed startup does not leave host event
                // handlers attached; its own failure is ignored.
                form1._TSEvents.UnRegister();
            }

            catch (Exception)
            {
            }
        }
    }
}
