/*
 * Sets up WinForms rendering and gives the licensing singleton a program name and version from the
 * string table. Form1 is shown only when ObtainPermission grants access. The form is owned by the
 * found main window when that window's handle is nonzero, and is shown unowned otherwise. The
 * message loop then runs, and the process is ended explicitly afterwards.
 */
using System;
using System.Windows.Forms;
using BranoTec;

static class Launcher
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        pelnovel.Security instance = pelnovel.Security.GetInstance();
        instance.SecretProgramNameString = StringTable.aey(44802);
        instance.SecretVersionNumberString = StringTable.aey(35034);
        if (instance.ObtainPermission())
        {
            TeklaMainWindow handle = new TeklaMainWindow();
            Form1 form;
            // Handle repeats the process lookup on each read, so Show below looks the window up
            // again instead of reusing this value.
            if (handle.Handle != IntPtr.Zero)
            {
                form = new Form1(handle);
                form.Show(handle);
            }
            else
            {
                form = new Form1();
                form.Show();
            }
            try
            {
                // The message loop runs unless the form is already disposed. On any error, event
                // unregistration is attempted and its failure ignored, and the process always
                // exits.
                if (!form.IsDisposed)
                {
                    Application.Run(form);
                }
            }
            catch (Exception)
            {
                try
                {
                    form._TSEvents.UnRegister();
                }
                catch (Exception)
                {
                }
            }
            Environment.Exit(0);
        }
    }
}
