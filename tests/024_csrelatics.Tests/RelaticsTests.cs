using System;
using System.IO;
using System.Windows.Forms;
using CS_Relatics_Export_Import_ML045;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program's form on a copy of model.xml (one beam), its service the stand-in in stubs/ProjectService on loopback.
public class RelaticsTests
{
    private static string folder;

    private static CSRelaticsExportImportML045Form Open(string address)
    {
        folder = Path.Combine(Path.GetTempPath(), "relatics-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        var form = new CSRelaticsExportImportML045Form();
        form.Show();
        form.AddressBox.Text = address;
        form.UserBox.Text = "user";
        form.PasswordBox.Text = "secret";
        return form;
    }

    [Fact]
    public void LoginTakesTheServiceTemplates()
    {
        string data = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(data, "queries"));
        File.WriteAllText(Path.Combine(data, "users.txt"), "WS user secret");
        File.WriteAllText(Path.Combine(data, "queries", "ModelListQuery.xml"), "<models/>");
        File.WriteAllText(Path.Combine(data, "queries", "SettingsQuery.xml"), "<r><a><b><c><d><e><section><table name='BEAM' title='Beam'/>"
            + "<template kind='ModelQuery' source='src' name='served'/></section></e></d></c></b></a></r>");
        string address = "http://127.0.0.1:" + FreePort() + "/";
        using (new ProjectService.Service(address, data))
        {
            var form = Open(address);
            form.WorkspaceBox.Text = "WS";
            form.OnLogin(null, EventArgs.Empty);
            Assert.Equal("Connected", form.StateLabel.Text);
            Assert.Equal("served", ExportConstants.Templates[ExportConstants.TemplateKind.ModelQuery].Name);
            Assert.True(form.Relatics.RefreshConnection());
            form.Close();
        }
    }

    private static int FreePort()
    {
        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void LoginWithoutUserOrRefusedIsReported()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("http://127.0.0.1:1/");
            form.UserBox.Text = string.Empty;
            form.OnLogin(null, EventArgs.Empty);
            form.UserBox.Text = "user";
            form.OnLogin(null, EventArgs.Empty);
            Assert.Equal(2, closer.Closed);
            Assert.False(form.Relatics.IsConnected);
            form.Close();
        }
    }

    // Unconnected, the parts are exported as new: the run stops where the spreadsheet program is
    // created from its hidden class id, and the run is logged in the model folder.
    [Fact]
    public void ExportScansTheModelAndLogsTheRun()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("http://127.0.0.1:1/");
            form.OnScan(null, EventArgs.Empty);
            form.OnExport(null, EventArgs.Empty);
            Assert.IsType<FormatException>(form.LastError);
            Assert.Equal(3, form.Log.NumberOfExportedParts); // the beam, its assembly, plus one
            Assert.True(File.Exists(Path.Combine(folder, "CS_Relatics_Export_Import_ML045_log.txt")));
            form.Close();
        }
    }

    // Unconnected there is no service model: the import changes nothing and is logged so.
    [Fact]
    public void ImportWithoutTheServiceModelChangesNothing()
    {
        var form = Open("http://127.0.0.1:1/");
        form.OnScan(null, EventArgs.Empty);
        form.OnImport(null, EventArgs.Empty);
        string log = File.ReadAllText(Path.Combine(folder, "CS_Relatics_Export_Import_ML045_log.txt"));
        Assert.Null(form.LastError);
        Assert.Contains("Import started", log);
        Assert.Contains("Exported parts: 0", log);
        form.Close();
    }

    // Sending drawings the scan has not listed is refused with a message and not logged.
    [Fact]
    public void SendingUnlistedDrawingsIsRefused()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("http://127.0.0.1:1/");
            form.OnScan(null, EventArgs.Empty);
            form.OnExportDrawings(null, EventArgs.Empty);
            Assert.Equal(1, closer.Closed);
            Assert.Null(form.LastError);
            Assert.False(File.Exists(Path.Combine(folder, "CS_Relatics_Export_Import_ML045_log.txt")));
            form.Close();
        }
    }

    // The export keeps a copy of each drawing file (a step behind the spreadsheet program's hidden
    // class id): a kept file of the same name that no drawing item names gets a numbered copy beside it.
    [Fact]
    public void KeepingADrawingFileWhoseNameIsTakenNumbersTheCopy()
    {
        string root = Path.Combine(Path.GetTempPath(), "keep-" + Guid.NewGuid().ToString("N"));
        string source = Path.Combine(root, "source"), keep = Path.Combine(root, "keep");
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(keep);
        File.WriteAllText(Path.Combine(source, "A.pdf"), "new");
        File.WriteAllText(Path.Combine(keep, "A.pdf"), "old");
        var settings = new cs_relatics.ExportImportSettings { DrawingKeepCopyPath = keep };
        ExportItem.CopyFilesToKeepPath(settings, new DirectoryInfo(source).GetFiles(), new System.Collections.Generic.List<ExportItem>(), null);
        Assert.Equal("old", File.ReadAllText(Path.Combine(keep, "A.pdf")));
        Assert.Equal("new", File.ReadAllText(Path.Combine(keep, "A1.pdf")));
    }
}
