using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenraRio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form that it shows behind that
// check, set its fields and press its buttons on model.xml.
public class ExportTests
{
    private static string NewModel(bool selected = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "sc1-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string model = File.ReadAllText("../../../model.xml");
        File.WriteAllText(Path.Combine(folder, "model.xml"), selected ? model : model.Replace(" selected=\"true\"", ""));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Press(MainForm form, string handler)
    {
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    /// <summary>Opens the form, sets the export path and the part filter (1: selected parts), presses
    /// Apply and gives the messages closed and the parts counted on the progress bar.</summary>
    private static (int Closed, int Parts) Apply(string path)
    {
        using (var closer = new ModalCloser())
        using (var form = new MainForm())
        {
            form.Show();
            Field<TextBox>(form, "txtExportPath").Text = path;
            Field<ComboBox>(form, "cmbPartFilter").SelectedIndex = 1;
            Field<Button>(form, "btnApply").PerformClick();
            return (closer.Closed, Field<ProgressBar>(form, "progressBarGeneral").Maximum);
        }
    }

    [Fact]
    public void ApplyExportsTheSelectedPartUpToTheHiddenAttributeName()
    {
        string folder = NewModel();
        // The joist's board is gathered and written with the project header; the member's third
        // attribute name is a hidden string, which the XML writer refuses (one error message).
        Assert.Equal((1, 1), Apply(Path.Combine(folder, "roof.sc1")));
        string xml = File.ReadAllText(Path.Combine(folder, "roof.sc1"));
        Assert.Contains("architect=\"Arch\"", xml);
        Assert.Contains("<Member", xml);
        Assert.Contains("filename=\"1\"", xml);
    }

    [Fact]
    public void NothingSelectedWritesAnEmptyExportAndItsReport()
    {
        string folder = NewModel(false);
        Assert.Equal((0, 0), Apply(Path.Combine(folder, "roof.sc1")));
        Assert.Contains("<Members></Members>", File.ReadAllText(Path.Combine(folder, "roof.sc1")));
        // The report beside the export: title block, the run's log lines and the closing line
        // (their texts are hidden strings).
        string[] report = File.ReadAllLines(Path.Combine(folder, "roof_SC1.log"));
        Assert.Equal("Log_ProcessOfSC1", report[1]);
        Assert.Equal("#27025", report.Last());
    }

    [Fact]
    public void DrillDiameterWithADecimalPointIsHandedToTheExportAsTyped()
    {
        NewModel();
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        try
        {
            using (var form = new MainForm())
            {
                form.Show();
                Field<TextBox>(form, "txtDrillMaxDiameter").Text = "12.5";
                // The dialog values as Apply hands them to the export.
                var data = (DialogData)typeof(MainForm).GetMethod("getControlInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Equal(12.5, data.drillMaxDiameter);
            }
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ChosenExportPathIsSavedAndLoadedBack()
    {
        string folder = NewModel();
        using (var form = new MainForm())
        {
            form.Show();
            Field<SaveFileDialog>(form, "saveFileDialog").FileName = "a.sc1";
            typeof(MainForm).GetMethod("saveFileDialog_FileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new System.ComponentModel.CancelEventArgs() });
            Control saveLoad = Field<Control>(form, "saveLoad");
            ((Button)saveLoad.Controls.Find("saveButton", true)[0]).PerformClick();
            Field<TextBox>(form, "txtExportPath").Text = "b.sc1";
            ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
            Assert.Equal("a.sc1", Field<TextBox>(form, "txtExportPath").Text);
        }
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel();
        using (var closer = new ModalCloser())
        {
            typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
        }
    }
}
