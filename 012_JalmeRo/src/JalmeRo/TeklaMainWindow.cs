/*
 * Supplies the main window of a running process named TeklaStructures as an IWin32Window, so forms
 * can be shown owned by it. The handle is looked up again on every read of Handle and is
 * IntPtr.Zero when no such process is running.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace JalmeRo 
{
    public class TeklaMainWindow : IWin32Window 
    {
        private IntPtr wHandle = IntPtr.Zero;

        public IntPtr Handle 
        {
            get 
            {                
                if (setTeklaMainWindowHandle())
                    return wHandle;
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Takes the first process returned and stores its MainWindowHandle, which can itself be
        /// zero when that process has no main window.
        /// </summary>
        private bool setTeklaMainWindowHandle() 
        {
            bool retVal = false;
            {
                Process[] allTeklaProcesses = Process.GetProcessesByName("TeklaStructures");

                int pSize = allTeklaProcesses.Length;

                int i = 0;

                if(i <= pSize - 1) 
                {
                    if(allTeklaProcesses[0] != null) 
                    {
                        wHandle = allTeklaProcesses[0].MainWindowHandle;
                        retVal = true;
                    }
                }
                if(retVal) 
                {
                    return retVal;
                }
                else 
                { 
                    wHandle = IntPtr.Zero;
                    return retVal;
                }
            }
        }
    }
}
