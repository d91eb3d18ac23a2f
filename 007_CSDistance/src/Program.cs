using System;
using System.Windows.Forms;

namespace CS_Distance
{
    static class Program
    {
        /// <summary>
        /// Starts the measuring window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
