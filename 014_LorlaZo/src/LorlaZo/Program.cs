/*
 * Starts the Windows Forms application by setting visual styles, giving the Security singleton a
 * program name and version string, and showing MainForm, owned by the Tekla Structures main
 * window, only when ObtainPermission returns true and Tekla Structures is running. An exception
 * from showing or running the form leads to an attempt to unregister the form's TSEvents.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures;
using pelnovel;

namespace LorlaZo
{
    static class Launcher
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Security securityObj = Security.GetInstance();
            securityObj.SecretProgramNameString = "SOLSAREN";
            securityObj.SecretVersionNumberString = "TS20.0";

            // When either check fails, Main returns without showing any window.
            if (securityObj.ObtainPermission())
            {
                if (TeklaStructures.IsRunning)
                {
                LorlaZo.MainForm T = new LorlaZo.MainForm();
                try
                {
                    T.Show(TeklaStructures.MainWindow);
                    // A shown form that did not take focus is activated; the message loop runs
                    // either way.
                    if (!T.ContainsFocus)
                        T.Activate();
                    Application.Run(T);

                }
                catch (Exception)
                {
                    try
                    {
                        // A failure inside UnRegister is swallowed too, so Main always ends
                        // quietly.
                        T.TSEvents.UnRegister();
                    }
                    catch { }
                }
                }
            }
        }
    }
}
