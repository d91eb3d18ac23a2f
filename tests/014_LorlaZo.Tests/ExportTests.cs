using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorlaZo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Launcher.Main asks for the licence first; these tests open the form that it shows behind that
// check, set its fields and press its buttons on model.xml.
public class ExportTests
{
    private static string NewModel(bool selected = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "sawlist-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string model = File.ReadAllText("../../../model.xml");
        File.WriteAllText(Path.Combine(folder, "model.xml"), selected ? model : model.Replace(" selected=\"true\"", ""));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static MainForm Open(string path, int selection, int sawList)
    {
        var form = new MainForm();
        form.Show();
        return Fill(form, path, selection, sawList);
    }

    private static MainForm Fill(MainForm form, string path, int selection, int sawList)
    {
        Field<ComboBox>(form, "expotFormatDropdown").SelectedIndex = selection;
        Field<ComboBox>(form, "sawListTypeDropdown").SelectedIndex = sawList;
        Field<TextBox>(form, "exprotPathText").Text = path;
        return form;
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Presses Export and waits for its background run to end.</summary>
    private static void Export(MainForm form)
    {
        typeof(MainForm).GetMethod("ExportB_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        BackgroundWorker worker = Field<BackgroundWorker>(form, "backgroundWorker1");
        while (worker.IsBusy)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Application.DoEvents();
    }

    [Fact]
    public void ExportWritesTheSawListOfTheSelectedTimberParts()
    {
        string folder = NewModel();
        using (MainForm form = Open(Path.Combine(folder, "roof.bvbs"), 0, 0))
        {
            Export(form);
            Assert.Equal(100, Field<ProgressBar>(form, "progressBar1").Value);
        }
        // The two joists share position B1; the rafter's sloped start gives 116.565 and 63.435
        // degrees at its start corners and its notch one N row; the steel beam stays out.
        Assert.Equal(new[]
        {
            "M311;HMD;P-2024;2",
            "P;B1;A1;2;0;4000;80;200;C24;KVH80*200;90;0;90;0;90;0;90;0;90;90;90;90;0",
            "P;R1;A2;1;0;3000;80;200;C24;PL80;116.565;100;90;0;90;0;63.435;0;90;90;90;90;1",
            "N;1000;50;200;90;90;90;1",
        }, File.ReadAllLines(Path.Combine(folder, "roof.lst")));
    }

    [Fact]
    public void AllPartsWithoutAPathGoIntoAFileInTheModelFolder()
    {
        string folder = NewModel();
        using (MainForm form = Open("", 1, 1))
            Export(form);
        string[] lines = File.ReadAllLines(Path.Combine(folder, "Saw.lst"));
        Assert.Equal("HMZ;HMZ;P-2024;3", lines[0]);
        Assert.StartsWith("P;B2;;1;0;2500;80;200;", lines[4]);
    }

    [Fact]
    public void ExportThatCannotWriteItsFileSaysSo()
    {
        string folder = NewModel();
        // A folder in the file's place makes the writer throw.
        Directory.CreateDirectory(Path.Combine(folder, "roof.lst"));
        using (var closer = new ModalCloser())
        using (MainForm form = Open(Path.Combine(folder, "roof.lst"), 0, 0))
        {
            Export(form);
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void ExportOfNothingSelectedWritesNoFile()
    {
        string folder = NewModel(false);
        using (MainForm form = Open(Path.Combine(folder, "roof.lst"), 0, 0))
            Export(form);
        Assert.Equal(new[] { "model.xml" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName));
    }

    [Fact]
    public void SavedSettingsLoadBack()
    {
        NewModel();
        using (MainForm form = Open("a.lst", 1, 1))
        {
            Control saveLoad = Field<Control>(form, "saveLoad1");
            ((Button)saveLoad.Controls.Find("saveButton", true)[0]).PerformClick();
            Fill(form, "b.lst", 0, 0);
            ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
            Assert.Equal("a.lst", Field<TextBox>(form, "exprotPathText").Text);
            Assert.Equal(1, Field<ComboBox>(form, "expotFormatDropdown").SelectedIndex);
            Assert.Equal(1, Field<ComboBox>(form, "sawListTypeDropdown").SelectedIndex);
        }
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel();
        using (var closer = new ModalCloser())
        {
            typeof(MainForm).Assembly.GetType("LorlaZo.Launcher").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            for (int i = 0; i < 200 && closer.Closed == 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
        }
    }
}
