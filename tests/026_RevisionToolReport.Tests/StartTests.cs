using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        string folder = Path.Combine(Path.GetTempPath(), "revtool-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"/>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);

        using (var closer = new ModalCloser())
        {
            typeof(RevisionReportForm2).Assembly.GetType("Launcher").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The refusal's dialog opens on the check's own thread; it is closed before going on.
            closer.WaitFor(1);
        }
        Assert.Empty(Application.OpenForms.OfType<RevisionReportForm2>());
    }
}
