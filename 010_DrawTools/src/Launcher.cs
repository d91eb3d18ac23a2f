using System;
using System.Windows.Forms;
using pelnovel;
using DrawTools;

internal static class Launcher
{
	[STAThread]
	private static void Main()
	{
		bool permissionObtained = false;
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

		// licence check
		Security security = Security.GetInstance();
		// The public name and version come from the default settings, so the licence check follows
		// what those settings hold.
		security.PublicProgramName = DefaultSetting.GetInstance().ProgramName;
		security.PublicVersionNumber = DefaultSetting.GetInstance().VersionNumber;
		security.SecretProgramNameString = EmbeddedStringTable.LookupString(43923);
		security.SecretVersionNumberString = DefaultSetting.GetInstance().VersionNumber;
		permissionObtained = security.ObtainPermission();

		if (permissionObtained)
		{
			MainForm mainForm = new MainForm();
			// The form is owned by the host application's main window so it stays above it.
			mainForm.Show((IWin32Window)Tekla.Structures.TeklaStructures.MainWindow);
			// A form that does not hold focus once shown is activated; the message loop runs
			// either way.
			if (!mainForm.ContainsFocus)
			{
				mainForm.Activate();
			}
			Application.Run(mainForm);
		}
	} // Main
} // class Launcher
