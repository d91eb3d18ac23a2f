using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Matrix_Kozijn_Export_Import_DRABERIA;
using Xunit;
using Model = Tekla.Structures.Model.Model;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form that it shows behind that
// check, fill its fields and press its buttons on model.xml (one window frame assembly and a
// second frame's member). The XML element names are hidden strings; their placeholders are not
// valid XML names, so the writer stops after the declaration.
public class ExportTests
{
    private static string NewModel(bool selected = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "kozijn-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string model = File.ReadAllText("../../../model.xml");
        File.WriteAllText(Path.Combine(folder, "model.xml"), selected ? model : model.Replace(" selected=\"true\"", ""));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static MainForm Open(string path, int option, string inner = "stijl")
    {
        var form = new MainForm();
        form.Show();
        Field<ComboBox>(form, "exportOptions_MenuList").SelectedIndex = option;
        Field<TextBox>(form, "txtBoxExportPath").Text = path;
        Field<TextBox>(form, "txtBoxOframeNames").Text = "kozijn";
        Field<TextBox>(form, "txtBoxIframeNames").Text = inner;
        Field<TextBox>(form, "txtBoxWindowNames").Text = "raam";
        Field<TextBox>(form, "txtBoxPanelNames").Text = "paneel  glas";
        return form;
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static object Call(MainForm form, string name, params object[] args)
    {
        return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    /// <summary>Presses Export, waits for its background run to end and returns how many messages it showed (closed at once).</summary>
    private static int Export(MainForm form)
    {
        using (var closer = new ModalCloser())
        {
            Call(form, "whatIsDoingButton_Click", form, EventArgs.Empty);
            BackgroundWorker worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            while (worker.IsBusy)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            closer.WaitFor(0);
            return closer.Closed;
        }
    }

    [Fact]
    public void ExportSortsTheFramesAndPanelsOfEachMark()
    {
        NewModel();
        using (MainForm form = Open("", 1, "stijl KOZIJN"))
        {
            // The dialog values as Export hands them to its background run.
            var core = new Core((DialogData)Call(form, "GetDialogData"), form.Localization);
            Assert.Throws<ArgumentException>(() => core.DoExport());
            var marks = (Dictionary<string, MarkData>)typeof(Core).GetField("allMarksData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(core);

            // The mark name is a hidden report property, so both assemblies share the one unnamed mark.
            MarkData mark = marks[""];
            Assert.Equal(new[] { "0 35 0 0 -1 0", "0 3035 0 0 -1 0" }, mark.locations.Select(l => string.Join(" ", l.projectX, l.projectY, l.projectZ, l.rotationVector.X, l.rotationVector.Y, l.rotationVector.Z)));
            Frame outer = mark.allFrames[0], inner = mark.allFrames[1];
            Assert.Equal(new[] { 80.0, 70.0 }, new[] { outer.frameWidth, outer.frameDepth });
            // Anticlockwise from the bottom member, each on its outline side; KOZIJN stays out of the inner frame.
            Assert.Equal(new[] { "1 0 0 1200 0", "4 1200 80 1200 1420", "2 1200 1500 0 1500", "3 0 1420 0 80" }, outer.frameInstances.Select(Line));
            Assert.Equal(new[] { "5 600 80 600 1420" }, inner.frameInstances.Select(Line));
            Assert.Equal(new[] { "Window 6 FI 80 80|560 80|560 1420|80 1420", "Door ", "Panel 7 LM 640 80|1120 80|1120 1420|640 1420" },
                mark.allPanels.Select(p => p.type + " " + string.Join("", p.panelInstances.Select(i => i.id + " " + i.swingAType + " " + string.Join("|", i.panelPoints.Select(q => q.X + " " + q.Y))))));
            Assert.Equal(25.0, mark.allPanels[0].depthOffset);
            Assert.Equal(new[] { "K42", "School", "P-17", "Draber", "" },
                new[] { MarkData.clientNumber, MarkData.projectName, MarkData.projectNumber, MarkData.manufacturerName, MarkData.manufacturerWebsite });
        }
    }

    private static string Line(FrameInstance frame)
    {
        return string.Join(" ", frame.id, frame.frameLine.Point1.X, frame.frameLine.Point1.Y, frame.frameLine.Point2.X, frame.frameLine.Point2.Y);
    }

    [Fact]
    public void ExportButtonWritesTheChosenFileOrOneInTheModelsExportFolder()
    {
        string folder = NewModel();
        string chosen = Path.Combine(folder, "out.xml");
        using (MainForm form = Open(chosen, 0))
        {
            // The writer's stop at the hidden element names is shown to the user each time.
            Assert.Equal(1, Export(form));
            Field<TextBox>(form, "txtBoxExportPath").Text = Path.Combine(folder, "missing", "frames.xml");
            Assert.Equal(1, Export(form));
        }
        Assert.StartsWith("<?xml", File.ReadAllText(chosen));
        Assert.True(File.Exists(Path.Combine(folder, "#33659", "frames.xml")));
        Assert.False(Directory.Exists(Path.Combine(folder, "missing")));
    }

    [Fact]
    public void ExportOfNothingSelectedWritesNoFile()
    {
        string folder = NewModel(false);
        using (MainForm form = Open(Path.Combine(folder, "out.xml"), 0))
            Export(form);
        Assert.Equal(new[] { "model.xml" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName));
    }

    [Fact]
    public void BrowseStartsInTheModelFolderAndTakesTheChosenFile()
    {
        string folder = NewModel();
        using (MainForm form = Open("a.xml", 0))
        {
            // The file filter is a hidden string; its placeholder is no filter, so the dialog does not open.
            var error = Assert.Throws<TargetInvocationException>(() => Call(form, "OpenFileDialog_Click", form, EventArgs.Empty));
            Assert.IsType<ArgumentException>(error.InnerException);
            SaveFileDialog dialog = Field<SaveFileDialog>(form, "saveFileDialog");
            Assert.Equal(new Model().GetInfo().ModelPath, dialog.InitialDirectory);
            Assert.Equal("a.xml", Field<TextBox>(form, "txtBoxExportPath").Text);
            dialog.FileName = Path.Combine(folder, "b.xml");
            Call(form, "saveFileDialog1_FileOk", dialog, new CancelEventArgs());
            Assert.Equal(Path.Combine(folder, "b.xml"), Field<TextBox>(form, "txtBoxExportPath").Text);
        }
    }

    [Fact]
    public void SavedSettingsLoadBack()
    {
        NewModel();
        using (MainForm form = Open("a.xml", 1))
        {
            Control saveLoad = Field<Control>(form, "saveLoad");
            ((Button)saveLoad.Controls.Find("saveButton", true)[0]).PerformClick();
            Field<TextBox>(form, "txtBoxOframeNames").Text = "x";
            Field<TextBox>(form, "txtBoxExportPath").Text = "b.xml";
            Field<ComboBox>(form, "exportOptions_MenuList").SelectedIndex = 0;
            ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
            Assert.Equal("kozijn", Field<TextBox>(form, "txtBoxOframeNames").Text);
            Assert.Equal("a.xml", Field<TextBox>(form, "txtBoxExportPath").Text);
            Assert.Equal(1, ((DialogData)Call(form, "GetDialogData")).exportSelection);
        }
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel();
        using (var closer = new ModalCloser())
        {
            typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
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
