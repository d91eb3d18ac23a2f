/*
 * Starts the revision report window. It enables visual styles, asks the Security singleton for
 * permission, and swaps in the bitness-specific copies of a DLL and a dashboard executable beside
 * the running assembly. Only then, if permission was granted, it shows RevisionReportForm2 owned
 * by the Tekla Structures main window. The file swap runs whatever the permission result, and any
 * error from it is only shown in a message box before startup goes on.
 */
using pelnovel;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures;

internal static class Launcher
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

		bool continueFlag = true;
		Security security = Security.GetInstance();
		security.SecretProgramNameString = "CS Revision Tool";
		security.SecretVersionNumberString = "1.0.0.0";
		// The result is checked only after the file swap below, so the swap happens even when
		// permission is refused.
		continueFlag = security.ObtainPermission();

		try
		{
			string executablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// Both the OS and this process must be 64-bit; a 32-bit process on a 64-bit OS takes
			// the else branch.
			if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
			{
				CopyAssembliesAndRename(executablePath, "TeklaRevisionDLL64.dll", "TeklaRevisionDLL.dll", "TeklaRevisionDLL32.dll");
				CopyAssembliesAndRename(executablePath, "CS_RevisionReportDashboard-64.exe", "CS_RevisionReportDashboard.exe", "CS_RevisionReportDashboard-32.exe");
			}
			else
			{
				CopyAssembliesAndRename(executablePath, "TeklaRevisionDLL64.dll", "TeklaRevisionDLL32.dll", "TeklaRevisionDLL.dll");
				CopyAssembliesAndRename(executablePath, "CS_RevisionReportDashboard-64.exe", "CS_RevisionReportDashboard-32.exe", "CS_RevisionReportDashboard.exe");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}

		if (continueFlag)
		{
			RevisionReportForm2 _form = new RevisionReportForm2();

			try
			{
				_form.Show(TeklaStructures.MainWindow);

				// A shown form that did not take focus is activated; the message loop starts
				// either way.
				if (!_form.ContainsFocus)
				{
					_form.Activate();
				}
				// Application.Run blocks here until the form closes.
				Application.Run(_form);
			}
			catch
			{
				try
				{
					// If showing or running the form throws, the model event subscription is
					// released; a failure there is swallowed so Main still returns.
					_form.ModelEvents.UnRegister();
				}
				catch
				{
				}
			}
		}
	}

	/// <summary>
	/// Acts only when temporaryFileName exists: it replaces file64Bit with it and removes
	/// fileThatShouldBeDeleted. Traced for a 64-bit process, TeklaRevisionDLL.dll is renamed to
	/// TeklaRevisionDLL64.dll and TeklaRevisionDLL32.dll is deleted; in the else branch
	/// TeklaRevisionDLL32.dll takes that name and TeklaRevisionDLL.dll is deleted.
	/// </summary>
	private static void CopyAssembliesAndRename(string executablePath, string file64Bit, string temporaryFileName, string fileThatShouldBeDeleted)
	{
		string temporaryPath = Path.Combine(executablePath, temporaryFileName);
		string pathIfProcess64Bit = Path.Combine(executablePath, file64Bit);

		if (File.Exists(temporaryPath))
		{
			if (File.Exists(pathIfProcess64Bit))
			{
				File.Delete(pathIfProcess64Bit);
			}

			// File.Move throws if the target exists, which is why the old file was deleted first.
			File.Move(temporaryPath, pathIfProcess64Bit);

			string pathToDelete = Path.Combine(executablePath, fileThatShouldBeDeleted);
			if (File.Exists(pathToDelete))
			{
				File.Delete(pathToDelete);
			}
		}
	}
}
