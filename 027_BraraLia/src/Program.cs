using System;
using System.Windows.Forms;

namespace BraraLia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RFEM_Link());
        }
    }
}
