using System;
using System.Windows.Forms;

namespace CS_Relatics_Export_Import_ML045
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new CSRelaticsExportImportML045Form());
        }
    }
}
