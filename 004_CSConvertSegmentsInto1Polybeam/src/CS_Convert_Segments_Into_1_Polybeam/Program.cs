using System;
using System.Windows.Forms;

namespace CS_Convert_Segments_Into_1_Polybeam
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainDialog());
        }
    }
}
