/*
 * Starts the alignment tool in one of two ways, chosen by whether any command-line arguments
 * exist. With none, it opens the Align form under the Tekla Structures main window and runs a
 * message loop until the form closes. With arguments, it takes the first ALPROP=value it
 * recognizes and runs TextModule once in manual mode. Both paths need the form's drawing
 * connection flag, a running Tekla Structures and a successful Connect, and they disconnect
 * afterwards; if any check fails, nothing is shown.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog;

using CS_Node_Alignment_DR043;

static class Program {

	public static double OffsetX;
	public static double OffsetY;
	public static RunExecutionMethodType ExecutionMethod;

	[STAThread]
	static void Main(string[] Args) {
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

		// Any argument selects argument mode, even one that is not ALPROP, so unmatched arguments
		// end the program silently.
		if (Args.Length > 0) ExecutionMethod = RunExecutionMethodType.BY_ARGUMENT;
		else ExecutionMethod = RunExecutionMethodType.BY_DIALOG;

		if (ExecutionMethod == RunExecutionMethodType.BY_DIALOG) RunByDialog();
		else RunByArguments(Args);
	}

	static void RunByDialog() {
		Align alignForm = new Align(ExecutionMethod);

		if (alignForm.AlignmentService.TeklaDrawingConnection) {
			if (TeklaStructures.IsRunning) {
				if (TeklaStructures.Connect()) {
					alignForm.TopMost = false;
					alignForm.AlignmentService.TeklaStructuresMainWindow = TeklaStructures.MainWindow;

					// Application.Run blocks until the form closes, so Disconnect only happens
					// after the user is done.
					alignForm.Show(TeklaStructures.MainWindow);

					Application.Run(alignForm);

					TeklaStructures.Disconnect();
				}
			}
		}
	}

	static void RunByArguments(string[] args) {
		TextModule.Alignment alignment = TextModule.Alignment.Bottom;
		string[] parts = null;
		char[] separator = "=".ToCharArray();

		bool found = false;
		for (int index = 0; index < args.Length; index++) {
			// Only the first recognized value counts: "alprop=c alprop=t" gives Center.
			if (found) break;
			string argument = args[index];
			// Upper-casing makes key and value case-insensitive; "ALPROP=L=X" splits into three
			// parts and is skipped.
			argument = argument.ToUpper();
			parts = argument.Split(separator);
			if (parts.Length == 2 && parts[0].ToUpper() == "ALPROP") switch (parts[1].ToUpper()) {
					case "B":
					case "BOTTOM":
						alignment = TextModule.Alignment.Bottom;
						found = true;
						break;
					case "C":
					case "CENTER":
						alignment = TextModule.Alignment.Center;
						found = true;
						break;
					case "H":
					case "HORIZONTAL":
						alignment = TextModule.Alignment.Horizontal;
						found = true;
						break;
					case "L":
					case "LEFT":
						alignment = TextModule.Alignment.Left;
						found = true;
						break;
					case "M":
					case "MIDDLE":
						alignment = TextModule.Alignment.Middle;
						found = true;
						break;
					case "R":
					case "RIGHT":
						alignment = TextModule.Alignment.Right;
						found = true;
						break;
					case "T":
					case "TOP":
						alignment = TextModule.Alignment.Top;
						found = true;
						break;
					case "V":
					case "VERTICAL":
						alignment = TextModule.Alignment.Vertical;
						found = true;
						break;
				}
		}

		if (found) {
			TextModule textModule = new TextModule(ExecutionMethod);
			if (textModule.TeklaDrawingConnection) {
				if (TeklaStructures.IsRunning) {
					if (TeklaStructures.Connect()) {
						textModule.TopMost = false;
						textModule.TeklaStructuresMainWindow = TeklaStructures.MainWindow;
						// No point is given here: the user picks it (manual run).
						textModule.Run(alignment, null, null, RunExecutionMethodType.MANUAL);
						TeklaStructures.Disconnect();
					}
				}
			}
		}
	}
}
