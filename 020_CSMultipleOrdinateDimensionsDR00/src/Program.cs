/*
 * Starts the Windows Forms application with visual styles on an STA thread and runs MainDialog as
 * its window; Module.Identity returns its argument unchanged.
 */
using CS_Multiple_Ordinate_Dimensions_DR005;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Line = Tekla.Structures.Geometry3d.Line;

internal class Module
{
	public static int Identity(int a) => a;
}

internal static class Program
{
	[System.STAThread]
	static void Main()
	{
		System.Windows.Forms.Application.EnableVisualStyles();
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		System.Windows.Forms.Application.Run(new MainDialog());
	}
}
