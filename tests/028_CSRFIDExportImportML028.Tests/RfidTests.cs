using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_RFID_Export_Import_ML028;
using Tekla.Structures;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form it shows behind that check,
// fill its fields and press its buttons on model.xml (a reference model of three walls).
public class RfidTests
{
    // Two untagged walls of one assembly: the first line goes to the lower wall (id 3).
    private const string Csv = ",TAG-A,W1,B1,H1,,WALL,2020-01-02,,,,,,,\n,TAG-B,W1,B1,H1,,WALL,,,,,,,,\n";

    private static string NewModel(bool selected = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "rfid-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string model = File.ReadAllText("../../../model.xml");
        File.WriteAllText(Path.Combine(folder, "model.xml"), selected ? model : model.Replace(" selected=\"true\"", ""));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Shows the form; its Shown handler makes the tool the buttons use.</summary>
    private static MainForm Open()
    {
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Calls a handler of the form and waits for the background run it starts to end.</summary>
    private static void Press(MainForm form, string handler, EventArgs e = null)
    {
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        Wait(form);
    }

    private static void Wait(MainForm form)
    {
        BackgroundWorker worker = Field<BackgroundWorker>(form, "Start_ApplyChangesButton");
        while (worker.IsBusy)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    private static string[] Rows(MainForm form)
    {
        return Field<DataGridView>(form, "dataGridView").Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
    }

    private static string Uda(int id, string name)
    {
        var wall = new ReferenceModelObject { Identifier = new Identifier(id) };
        int number = 0;
        if (wall.GetUserProperty(name, ref number)) return number.ToString();
        string text = null;
        wall.GetUserProperty(name, ref text);
        return text;
    }

    /// <summary>Imports the CSV at the import path (the Import button).</summary>
    private static MainForm Import(string folder, string csv)
    {
        File.WriteAllText(Path.Combine(folder, "in.csv"), csv);
        MainForm form = Open();
        Field<TextBox>(form, "importPathTxtBx").Text = Path.Combine(folder, "in.csv");
        Press(form, "importButton_Click");
        return form;
    }

    [Fact]
    public void ExportWritesEveryReferenceObjectToTheArchiveFolderAndTheGrid()
    {
        string folder = NewModel();
        string[] expected = { "11,,W1,B1,H1,,WALL," + new DateTime(2020, 1, 1).ToShortDateString() + ",,,,,,,", "12,,W1,B1,H1,,WALL,,,,,,,,", "13,TAG-4,W2,,,,,,,,,,,," };
        using (MainForm form = Open())
        {
            // A name without a folder goes to the model's Archive folder, as .csv.
            Field<TextBox>(form, "exportPathTxtBx").Text = "tags.txt";
            Press(form, "exportButton_Click");
            Assert.Equal(expected, Rows(form));
        }
        Assert.Equal(expected, File.ReadAllLines(Path.Combine(folder, "Archive", "tags.csv")));
    }

    [Fact]
    public void ExportResetsTheIntervalCountdownOnTheFormsThread()
    {
        NewModel();
        using (MainForm form = Open())
        {
            TextBox counter = Field<TextBox>(form, "timerCounter");
            Field<TextBox>(form, "frequencyTextBox").Text = "1";
            Field<CheckBox>(form, "checkBox1").Checked = true;
            Press(form, "timer1_Tick");
            var threads = new List<int>();
            counter.TextChanged += delegate { threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); };
            Field<TextBox>(form, "exportPathTxtBx").Text = "tags";
            Press(form, "exportButton_Click");
            // The run puts the countdown back from 59 to the full interval.
            Assert.Equal("60", counter.Text);
            Assert.Equal(new[] { System.Threading.Thread.CurrentThread.ManagedThreadId }, threads.Distinct());
        }
    }

    [Fact]
    public void ExportOfTheSelectionWithNothingSelectedWritesAnEmptyFile()
    {
        string folder = NewModel(false);
        using (MainForm form = Open())
        {
            Field<ComboBox>(form, "selectionComboBox").SelectedIndex = 1;
            Field<TextBox>(form, "exportPathTxtBx").Text = folder + @"\sel.csv";
            Press(form, "exportButton_Click");
            Assert.Empty(Rows(form));
        }
        Assert.Equal("", File.ReadAllText(Path.Combine(folder, "sel.csv")));
    }

    [Fact]
    public void ImportPairsTheLinesOfOneAssemblyWithItsUntaggedWallsFromTheBottomUp()
    {
        string folder = NewModel();
        using (MainForm form = Import(folder, Csv))
        {
            Assert.Equal(new[] { ",TAG-A,W1,B1,H1,,WALL,2020-01-02,,,,,,,", ",TAG-B,W1,B1,H1,,WALL,,,,,,,," }, Rows(form));
            var tool = Field<RFIDTool>(form, "myRFIDTool");
            Assert.Equal(new[] { 3, 2 }, tool.ReferenceObjectsData.Select(d => d.referenceModelObject.Identifier.ID));
            // Both lines are one group (assembly, block, house, name).
            LogForm log = Field<LogForm>(form, "newLogForm");
            Assert.Equal("1", Field<TextBox>(log, "textBox_numberOfProcessedRecords").Text);
        }
        Assert.Null(Uda(3, "PH TYPE"));
    }

    [Fact]
    public void ImportPairsALineOfAnAssemblyWithoutWallsWithNoWall()
    {
        string folder = NewModel();
        using (MainForm form = Import(folder, ",TAG-C,W9,B1,H1,,WALL,,,,,,,,\n" + Csv))
            Assert.Equal(new[] { 3, 2 }, Field<RFIDTool>(form, "myRFIDTool").ReferenceObjectsData.Select(d => d.referenceModelObject.Identifier.ID));
    }

    [Fact]
    public void UpdateAfterImportWritesTheAttributesAndMovesTheFileAside()
    {
        string folder = NewModel();
        using (MainForm form = Import(folder, Csv))
            Press(form, "autoButton_Click");
        Assert.Equal(new[] { "TAG-A", "1577923200", "TAG-B", "W1" }, new[] { Uda(3, "PH TYPE"), Uda(3, "Set Timestamp"), Uda(2, "PH TYPE"), Uda(2, "ASSEMBLY_POS") });
        Assert.False(File.Exists(Path.Combine(folder, "in.csv")));
        // The subfolder's and the new name's parts are hidden strings.
        Assert.Equal(new[] { "in#14960#14966#14958" }, Directory.GetFiles(Path.Combine(folder, "#14730")).Select(Path.GetFileName));
    }

    [Fact]
    public void UpdateWithoutImportLeavesTheFileInPlace()
    {
        string folder = NewModel();
        File.WriteAllText(Path.Combine(folder, "in.csv"), Csv);
        using (MainForm form = Open())
        {
            Field<TextBox>(form, "importPathTxtBx").Text = Path.Combine(folder, "in.csv");
            Press(form, "autoButton_Click");
        }
        Assert.True(File.Exists(Path.Combine(folder, "in.csv")));
    }

    [Fact]
    public void ExportIntoAMissingFolderIsNotLoggedAsDone()
    {
        string folder = NewModel();
        using (MainForm form = Open())
        {
            Field<TextBox>(form, "exportPathTxtBx").Text = folder + @"\missing\out.csv";
            Press(form, "exportButton_Click");
        }
        string log = File.ReadAllText(Path.Combine(folder, "#14224"));
        Assert.DoesNotContain("#14805", log);
        Assert.Contains("#14595", log);
    }

    [Fact]
    public void ALineWithoutFifteenFieldsIsLoggedAsAnError()
    {
        string folder = NewModel();
        using (MainForm form = Import(folder, Csv + ",X,W1,B1,H1,,WALL,,,,,,,,,\n"))
        {
            LogForm log = Field<LogForm>(form, "newLogForm");
            Assert.Equal("1", Field<TextBox>(log, "textBox_numberOfErrors").Text);
            Assert.Contains(", X, W1, B1, H1, , WALL", Field<RichTextBox>(log, "richTextBox_log").Text);
            // The failed read ends the run as cancelled: the grid stays empty.
            Assert.Empty(Rows(form));
        }
        string logFile = File.ReadAllText(Path.Combine(folder, "#14224"));
        Assert.Contains("[ERROR][LBL_TITLE_ERROR]", logFile);
        Assert.Contains(", X, W1, B1, H1, , WALL", logFile);
    }

    [Fact]
    public void IntervalTimerImportsAndUpdatesWhenItsCountdownEnds()
    {
        string folder = NewModel();
        File.WriteAllText(Path.Combine(folder, "in.csv"), Csv);
        using (MainForm form = Open())
        {
            Field<TextBox>(form, "importPathTxtBx").Text = Path.Combine(folder, "in.csv");
            Field<TextBox>(form, "frequencyTextBox").Text = "1";
            Field<CheckBox>(form, "checkBox1").Checked = true;
            Assert.True(Field<Timer>(form, "timer1").Enabled);
            typeof(MainForm).GetField("countDown", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1);
            Press(form, "timer1_Tick");
            Assert.Equal(2, Rows(form).Length);
        }
        Assert.Equal(new[] { "TAG-A", "TAG-B" }, new[] { Uda(3, "PH TYPE"), Uda(2, "PH TYPE") });
        Assert.False(File.Exists(Path.Combine(folder, "in.csv")));
    }

    [Fact]
    public void ScheduledTimeImportsAndUpdatesWhenItComes()
    {
        string folder = NewModel();
        File.WriteAllText(Path.Combine(folder, "in.csv"), Csv);
        using (MainForm form = Open())
        {
            Field<TextBox>(form, "importPathTxtBx").Text = Path.Combine(folder, "in.csv");
            DateTime start = DateTime.Now.AddSeconds(2);
            Field<TextBox>(form, "textBox1").Text = start.Hour.ToString();
            Field<TextBox>(form, "textBox2").Text = start.Minute.ToString();
            Field<TextBox>(form, "textBox3").Text = start.Second.ToString();
            Field<CheckBox>(form, "checkBox3").Checked = true;
            for (DateTime end = DateTime.Now.AddSeconds(10); File.Exists(Path.Combine(folder, "in.csv")) && DateTime.Now < end; )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Wait(form);
        }
        Assert.Equal("TAG-A", Uda(3, "PH TYPE"));
    }

    [Fact]
    public void GridRowSelectsItsObjectInTheModelAndClearEmptiesTheGrid()
    {
        NewModel(false);
        using (MainForm form = Open())
        {
            Field<TextBox>(form, "exportPathTxtBx").Text = "tags";
            Press(form, "exportButton_Click");
            Field<CheckBox>(form, "zoomCheckBox").Checked = true;
            DataGridView grid = Field<DataGridView>(form, "dataGridView");
            grid.ClearSelection();
            grid.Rows[1].Cells[2].Selected = true;
            Press(form, "dataGridView_CellClick", new DataGridViewCellEventArgs(2, 1));
            // Clear empties the grid and the tool's list.
            Press(form, "clearButton_Click");
            Assert.Empty(Rows(form));
            Assert.Empty(Field<RFIDTool>(form, "myRFIDTool").ReferenceObjectsData);
        }
        Assert.Equal(new[] { 3 }, new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects().Cast<ModelObject>().Select(o => o.Identifier.ID));
    }

    [Fact]
    public void SavedSettingsLoadBack()
    {
        NewModel();
        using (MainForm form = Open())
        {
            Control saveLoad = Field<Control>(form, "saveLoad");
            Field<TextBox>(form, "importPathTxtBx").Text = "a.csv";
            Field<TextBox>(form, "frequencyTextBox").Text = "5";
            ((Button)saveLoad.Controls.Find("saveButton", true)[0]).PerformClick();
            Field<TextBox>(form, "importPathTxtBx").Text = "b.csv";
            Field<TextBox>(form, "frequencyTextBox").Text = "7";
            ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
            Assert.Equal("a.csv", Field<TextBox>(form, "importPathTxtBx").Text);
            Assert.Equal("300", Field<TextBox>(form, "timerCounter").Text);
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
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
        }
    }
}
