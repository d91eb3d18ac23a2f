/*
 * Entry point: it sets the default tool, runs a required permission check and exits if that fails.
 * A second, optional check downgrades the tool to SequencerTool when it fails. It then shows the
 * dialog owned by the Tekla Structures main window and runs its message loop. If an exception
 * escapes, it unregisters the dialog's events and aborts its picker threads. On every exit after
 * the dialog is created, it restores the filter view representation and unsets the filter.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model.UI;
using BelriRen;


#region main class(there start program)

static class Program
    {
    /// <summary>
    /// checked on Apr 20th 2013
    /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Set before the checks so TruckLoadTool stays in effect unless the second check
            // fails.
            MainDialog.CurrentTool = MainDialog.TypeOfTool.TruckLoadTool;

            pelnovel.Security Sec = pelnovel.Security.GetInstance();
            Sec.SecretProgramNameString = StringResourceCache.GetCachedString(8276);
            Sec.SecretVersionNumberString = StringResourceCache.GetCachedString(5756);
            // Failing this first check ends the program before any dialog is created, so the
            // finally block below never runs.
            if (!Sec.ObtainPermission()) return;

            Sec.Reset();
            Sec.SecretProgramNameString = StringResourceCache.GetCachedString(8237);
            Sec.SecretVersionNumberString = StringResourceCache.GetCachedString(5756);
            // This check only chooses the tool; failing it still opens the dialog, but with
            // SequencerTool.
            if (Sec.ObtainPermission(false) == false)
            {
                MainDialog.CurrentTool = MainDialog.TypeOfTool.SequencerTool;
            }
            MainDialog mainDialog = new MainDialog();
            try
            {
                mainDialog.Show(Tekla.Structures.TeklaStructures.MainWindow);
                // The dialog is activated when it did not take focus after Show; the message loop
                // is started either way.
                if (!mainDialog.ContainsFocus)
                {
                    mainDialog.Activate();
                }
                Application.Run(mainDialog);
            }
            catch (Exception e)
            {
                string messTemp = e.ToString();
                try
                {
                    // Each cleanup step has its own try, so a failure in unregistering does not
                    // stop the thread aborts, and one failed abort does not stop the rest.
                    mainDialog.TSEvents.UnRegister();
                }
                catch { }

                foreach (Thread th in mainDialog.partsPickerThreads)
                {
                    try
                    {
                        th.Abort();
                    }
                    catch { }
                }
            }
            finally
            {
                try
                {
                    // Runs after a normal close as well as after an exception; errors here are
                    // ignored so shutdown still finishes.
                    ViewHandler.SetRepresentation(mainDialog.nameOfFilterView);
                    mainDialog.UnSetFilter();
                }
                catch
                { }
            }

        }
    }
#endregion
