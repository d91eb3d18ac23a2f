/*
 * Entry point of the application. After a permission check, it shows the main form as a child of
 * the Tekla Structures main window and runs the form's message loop. If showing the form or
 * running the loop throws, it tries to unregister the form's event subscriptions. If unregistering
 * fails as well, it aborts the form's point-picking thread when that thread is still alive.
 */
using System;
using System.Security;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Application.Library;
using pelnovel;

namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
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
            Security sec = Security.GetInstance();
            sec.SecretProgramNameString = "C# Create Multiple Sections In Drawings DR001 TS20.0";
            sec.SecretVersionNumberString = "1.0.0.0";
            // Without permission, Main returns before any form is created.
            if (!sec.ObtainPermission())
                    return;

            MainForm mf = new MainForm(null);

            try
            {
                mf.Show(Tekla.Structures.TeklaStructures.MainWindow);
                // The message loop starts once the form has been shown, whether or not it took focus.
                if (!mf.IsDisposed)
                {
                    Application.Run(mf);
                }
            }
            catch (Exception e)
            {
                try
                {
                    if (mf != null)
                        mf.TSEvents.UnRegister();
                }
                catch (Exception ex)
                {
                    // This block is reached only when unregistering the events throws. Any error
                    // from the abort is also swallowed.
                    if (mf.pointsPickerThread != null && mf.pointsPickerThread.IsAlive)
                    {
                        try
                        {
                            mf.pointsPickerThread.Abort();
                        }
                        catch
                        {
                        }
                    }

                }
            }
        }
    }
}
