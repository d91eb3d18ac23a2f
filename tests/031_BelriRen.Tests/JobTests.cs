using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRen;
using Xunit;

public class JobTests
{
    private sealed class FormContext : System.Threading.SynchronizationContext
    {
        private readonly Control form;
        public FormContext(Control form) { this.form = form; }
        public override void Post(System.Threading.SendOrPostCallback d, object state) { form.BeginInvoke(d, state); }
        public override void Send(System.Threading.SendOrPostCallback d, object state) { form.Invoke(d, state); }
    }

    private const string Beams =
        "<profile name=\"HEA200\" height=\"190\" width=\"200\"/><material name=\"S235\"/>" +
        "<object type=\"Beam\" id=\"1\" Name=\"B\" Profile=\"HEA200\" Material=\"S235\" Class=\"3\" StartPoint=\"4000 0 0\" EndPoint=\"4000 1000 0\" selected=\"true\"/>" +
        "<object type=\"Beam\" id=\"2\" Name=\"B\" Profile=\"HEA200\" Material=\"S235\" Class=\"3\" StartPoint=\"0 0 0\" EndPoint=\"0 1000 0\" selected=\"true\"/>" +
        "<object type=\"Beam\" id=\"3\" Name=\"B\" Profile=\"HEA200\" Material=\"S235\" Class=\"3\" StartPoint=\"2000 0 0\" EndPoint=\"2000 1000 0\" selected=\"true\"/>";

    internal static string NewModel(string body)
    {
        string folder = Path.Combine(Path.GetTempPath(), "belriren_" + Guid.NewGuid().ToString("N"));
        // The model's folder for the filter files (its name is hidden: "#8281").
        Directory.CreateDirectory(Path.Combine(folder, "#8281"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + body + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    // The dialog as Program.Main shows it after its licence checks.
    internal static MainDialog Open()
    {
        MainDialog.CurrentTool = MainDialog.TypeOfTool.TruckLoadTool;
        var dialog = new MainDialog();
        dialog.Show();
        Application.DoEvents();
        // The workers report back on this form's thread, as under Application.Run (Mono's own
        // context posts to the thread of the first form made, another test's).
        System.Threading.SynchronizationContext.SetSynchronizationContext(new FormContext(dialog));
        return dialog;
    }

    internal static void Click(MainDialog dialog, string handler)
    {
        typeof(MainDialog).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Invoke(dialog, new object[] { dialog, EventArgs.Empty });
    }

    internal static T Field<T>(MainDialog dialog, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(dialog);
    }

    internal static void PumpUntil(Func<bool> done)
    {
        for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; )
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    internal static string[] Column(MainDialog dialog, int column)
    {
        return Field<DataGridView>(dialog, "partsGrid").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
    }

    [Fact]
    public void PickPartsFillsTheGrid()
    {
        NewModel(Beams + "<pick type=\"object\" id=\"2\"/><pick type=\"object\" id=\"3\"/>");
        using (var dialog = Open())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnPickPartsClicked");
            PumpUntil(() => grid.RowCount == 2);
            Assert.Equal(new[] { "2", "3" }, Column(dialog, 1));
            // Picking again with nothing left to pick (the user interrupts) adds nothing.
            Click(dialog, "OnPickPartsClicked");
            dialog.partsPickerThreads.ForEach(t => t.Join());
            Application.DoEvents();
            Assert.Equal(2, grid.RowCount);
        }
    }

    [Fact]
    public void FilterRunNumbersTheSelectedParts()
    {
        NewModel(Beams);
        using (var dialog = Open())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => grid.RowCount == 3);
            // Ordered along X, the first direction.
            Assert.Equal(new[] { "2", "3", "1" }, Column(dialog, 1));
            // With nothing selected the run adds nothing.
            new Tekla.Structures.Model.UI.ModelObjectSelector().Select(new System.Collections.ArrayList());
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => !Field<System.ComponentModel.BackgroundWorker>(dialog, "PartWorker").IsBusy);
            Application.DoEvents();
            Assert.Equal(3, grid.RowCount);
        }
    }

    [Fact]
    public void SnakeRunOrdersPartsAlongThePickedPolybeam()
    {
        // A U-shaped snake: out along y=2400 past parts 2 and 4, back along y=400 past 1 and 3.
        string part = "<object type=\"Beam\" id=\"{0}\" Name=\"B\" Profile=\"HEA200\" Material=\"S235\" Class=\"3\" StartPoint=\"{1} {2} 0\" EndPoint=\"{1} {3} 0\" selected=\"true\"/>";
        NewModel("<profile name=\"HEA200\" height=\"190\" width=\"200\"/><material name=\"S235\"/>" +
            string.Format(part, 1, 4500, 0, 800) + string.Format(part, 2, 1500, 2000, 2800) +
            string.Format(part, 3, 1500, 0, 800) + string.Format(part, 4, 4500, 2000, 2800) +
            "<object type=\"PolyBeam\" id=\"10\" Name=\"S\" Profile=\"HEA200\" Material=\"S235\" Class=\"1\">" +
            "<point value=\"0 2400 0\"/><point value=\"6000 2400 0\"/><point value=\"6000 400 0\"/><point value=\"0 400 0\"/></object><pick type=\"object\" id=\"10\"/>");
        using (var dialog = Open())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunClicked");
            PumpUntil(() => grid.RowCount == 4);
            Assert.Equal(new[] { "2", "4", "1", "3" }, Column(dialog, 1));
            // Resequence moves the selected row one place on.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Click(dialog, "OnResequenceClicked");
            Assert.Equal(new[] { "4", "2", "1", "3" }, Column(dialog, 1));
            // With no snake picked the run numbers nothing.
            grid.ClearSelection();
            Click(dialog, "OnRunClicked");
            PumpUntil(() => !Field<System.ComponentModel.BackgroundWorker>(dialog, "SnakeWorker").IsBusy);
            Application.DoEvents();
            Assert.Equal(new[] { "4", "2", "1", "3" }, Column(dialog, 1));
        }
    }

    [Fact]
    public void RenumberAndApplyWriteTheSequenceIntoTheModel()
    {
        string folder = NewModel(Beams);
        using (var dialog = Open())
        using (var closer = new ModalCloser())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => grid.RowCount == 3);
            Field<TextBox>(dialog, "PartPrefixBox").Text = "SEQ";
            Field<TextBox>(dialog, "SnakeCountBox").Text = "1";
            // An empty start falls back to 1.
            Field<TextBox>(dialog, "StepBox").Text = "";
            Click(dialog, "OnPickSnakeClicked");
            Assert.Equal(new[] { "1", "2", "3" }, Column(dialog, 0));
            Field<TextBox>(dialog, "StepBox").Text = "10";
            Click(dialog, "OnPickSnakeClicked");
            Click(dialog, "OnDateButtonClicked");
            closer.WaitFor(1);
            var model = System.Xml.Linq.XDocument.Load(Path.Combine(folder, "model.xml"));
            Assert.Equal(new[] { "12", "10", "11" }, model.Root.Elements("object").Select(o => (string)o.Elements("uda").First(u => (string)u.Attribute("name") == "SEQ").Attribute("value")).ToArray());
        }
    }

    [Fact]
    public void AnimationPlaysEachSequenceStep()
    {
        // Each part in its own group (the attribute "Elem.").
        int group = 4;
        string folder = NewModel(System.Text.RegularExpressions.Regex.Replace(Beams, "selected=\"true\"/>", m => "selected=\"true\"><uda name=\"Elem.\" value=\"" + (--group % 3 + 1) + "\" type=\"int\"/></object>"));
        using (var dialog = Open())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => grid.RowCount == 3);
            Field<ComboBox>(dialog, "menuCombo").SelectedIndex = 1;
            Field<NumericUpDown>(dialog, "intervalNumeric").Value = 0.1m;
            Field<NumericUpDown>(dialog, "countNumeric").Value = 3;
            var timer = Field<Timer>(dialog, "animationTimer");
            var steps = new System.Collections.Generic.List<string>();
            timer.Tick += (s, e) => steps.Add(Tekla.Structures.Model.UI.ViewHandler.CurrentRepresentation + ":" + string.Join(",", grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)));
            Click(dialog, "OnListButton2Click");
            PumpUntil(() => !timer.Enabled);
            // Group 1 (the last row) first, in the colour representation, then back to the user's.
            Assert.Equal(new[] { "xs_color_representation:2", "xs_color_representation:1", "xs_color_representation:0", "Restored_User:0" }, steps);
            Assert.True(File.Exists(Path.Combine(folder, "#8281", "xs_color_representation.xml")));
            // A second press while it plays stops it.
            Click(dialog, "OnListButton2Click");
            Click(dialog, "OnListButton2Click");
            Assert.False(timer.Enabled);
            Assert.Equal("Restored_User", Tekla.Structures.Model.UI.ViewHandler.CurrentRepresentation);
        }
    }

    [Fact]
    public void ExportWritesTheSequenceAndTheLoads()
    {
        string folder = NewModel(Beams);
        string file = Path.Combine(folder, "sequence.xml"), loads = Path.Combine(folder, "loads.xml");
        using (var dialog = Open())
        using (var closer = new ModalCloser())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => grid.RowCount == 3);
            Field<TextBox>(dialog, "pathTextBox").Text = file;
            Field<TextBox>(dialog, "nameTextBox").Text = loads;
            Field<CheckBox>(dialog, "confirmOverwriteCheckBox").Checked = true;
            Field<CheckBox>(dialog, "endCheck2").Checked = true;
            Click(dialog, "OnExportSequenceClick");
            var rows = System.Xml.Linq.XDocument.Load(file).Root.Elements("row");
            Assert.Equal(new[] { "2", "3", "1" }, rows.Select(r => (string)r.Attribute("idDays")).ToArray());
            Assert.True(File.Exists(loads));
            // Exporting over the file asks first; cancelled, the file is left as it was.
            File.WriteAllText(file, "kept");
            Click(dialog, "OnExportSequenceClick");
            closer.WaitFor(2);
            Assert.Equal("kept", File.ReadAllText(file));
        }
    }

    [Fact]
    public void OpeningWritesTheFilterFilesWholeOverLongerOnes()
    {
        string folder = NewModel(Beams);
        // A filter file left longer than the new one, as by an earlier write.
        string file = Path.Combine(folder, "#8281", "xs_filter_view.xml");
        File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<filter><rule/><rule/><rule/></filter>\n");
        using (Open())
        {
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<filter/>\n", File.ReadAllText(file));
        }
    }

    [Fact]
    public void ImportOfABrokenSequenceFileKeepsTheRowsAndSaysSo()
    {
        string folder = NewModel(Beams);
        string file = Path.Combine(folder, "sequence.xml");
        File.WriteAllText(file, "<rows><row");
        using (var dialog = Open())
        using (var closer = new ModalCloser())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => grid.RowCount == 3);
            Field<TextBox>(dialog, "pathTextBox").Text = file;
            Field<CheckBox>(dialog, "confirmOverwriteCheckBox").Checked = true;
            Click(dialog, "OnExportReportClick");
            Assert.Equal(new[] { "2", "3", "1" }, Column(dialog, 1));
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void RefreshOfTheFilterListWithNoneChosen()
    {
        NewModel(Beams);
        using (var dialog = Open())
        {
            var filters = Field<ComboBox>(dialog, "nameFilterBox");
            filters.SelectedIndex = -1;
            Click(dialog, "OnRefreshClick");
            Assert.Null(filters.SelectedItem);
        }
    }

    [Fact]
    public void LeavingTheExtraOrderOfTheThirdDirectionGivesBackItsKeptChoice()
    {
        NewModel(Beams);
        using (var dialog = Open())
        {
            var combos = new[] { "FirstSnakeCombo", "SecondSnakeCombo", "ThirdSnakeCombo" }.Select(name => Field<ComboBox>(dialog, name)).ToArray();
            // From 0, 2, 4: the third takes option 7, then the first direction's pair.
            combos[2].SelectedIndex = 7;
            combos[2].SelectedIndex = 0;
            Assert.Equal(new[] { 4, 2, 0 }, combos.Select(c => c.SelectedIndex).ToArray());
        }
    }

    [Fact]
    public void ApplyWithTheLoadNameBoxesEmptyKeepsTheLoadDateAndTimeApart()
    {
        string folder = NewModel(Beams);
        using (var dialog = Open())
        using (var closer = new ModalCloser())
        {
            var grid = Field<DataGridView>(dialog, "partsGrid");
            Click(dialog, "OnRunFilterClicked");
            PumpUntil(() => grid.RowCount == 3);
            Click(dialog, "OnSaveClick");
            // The names of the load's date (a number) and time (a text) left empty.
            Field<TextBox>(dialog, "infoTextBox4").Text = "";
            Field<TextBox>(dialog, "infoTextBox3").Text = "";
            Click(dialog, "OnDateButtonClicked");
            closer.WaitFor(1);
            var udas = System.Xml.Linq.XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").First().Elements("uda");
            Assert.Equal("int", (string)udas.Single(u => (string)u.Attribute("name") == ModelPropertyForm.DefaultFifthName).Attribute("type"));
            Assert.Equal(VolumeTotals.DefaultTime, (string)udas.Single(u => (string)u.Attribute("name") == ModelPropertyForm.DefaultPlaceholder).Attribute("value"));
        }
    }
}
