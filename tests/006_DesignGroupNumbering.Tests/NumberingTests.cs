using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Tekla.Structures.Model;
using Xunit;
using Dgn = DesignGroupNumbering.DesignGroupNumbering;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The start checks the licence before it opens the form; these tests open the form itself (right
// behind that check) on a model with four beams in the BEAMS selection filter and one outside it.
public class NumberingTests
{
    private static string NewModel(bool renumberAll = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "dgn-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        string beam = "<object type=\"Beam\" id=\"{0}\" Profile=\"{1}\" Material=\"S235\" Class=\"{2}\" StartPoint=\"0 {0}000 0\" EndPoint=\"{3} {0}000 0\"/>";
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
            "<profile name=\"HEA300\" height=\"290\" width=\"300\"/><material name=\"S235\"/>" + string.Format(beam, 1, "HEA200", 3, 6000) +
            string.Format(beam, 2, "HEA200", 3, 6000) + string.Format(beam, 3, "HEA200", 3, 4000) + string.Format(beam, 4, "HEA300", 3, 6000) +
            string.Format(beam, 5, "HEA200", 9, 6000) + "</model>");
        File.WriteAllText(Path.Combine(folder, "attributes", "BEAMS.SObjGrp"), "CLASS=3\n");
        File.WriteAllText(Path.Combine(folder, "Filterlist.txt"), "BEAMS\n");
        File.WriteAllText(Path.Combine(folder, "attributes", "standard.tsdgn"), "DGN_SETTINGS\tstandard\nDGN_SEPARATOR\t-\nDGN_LENGTH\t1\n" +
            "DGN_NUM_WITH_LETTERS\tFALSE\nDGN_COMPARE_UDA\tFALSE\nDGN_RENUMBER_ALL\t" + (renumberAll ? "TRUE" : "FALSE") +
            "\nDGN_FILTER\tBEAMS\nDGN_PREFIX\tB\nDGN_STARTNUMBER\t1\nDGN_IGNOREMATL\tTRUE\n\n");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static object Call(Dgn form, string name, params object[] args)
    {
        return typeof(Dgn).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    private static T Field<T>(Dgn form, string name)
    {
        return (T)typeof(Dgn).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static string Mark(int id)
    {
        string mark = null;
        new Model().SelectModelObject(new Tekla.Structures.Identifier(id)).GetUserProperty("DGN_PART_SERIES", ref mark);
        return mark;
    }

    private static void SetEnd(int id, string end)
    {
        var beam = (Beam)new Model().SelectModelObject(new Tekla.Structures.Identifier(id));
        beam.EndPoint = new Tekla.Structures.Geometry3d.Point(double.Parse(end), id * 1000, 0);
        beam.Modify();
    }

    [Fact]
    public void SelectPartsGivesEqualPartsOneMarkAndClearsPartsOutsideTheFilters()
    {
        NewModel();
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            Call(form, "performNumbering", form, EventArgs.Empty);
        }

        // Sorted by profile (descending): HEA300 first, then the two equal 6 m beams, then the 4 m one.
        Assert.Equal(new[] { "B-2", "B-2", "B-3", "B-1", "" }, Enumerable.Range(1, 5).Select(Mark));
        double length = 0;
        new Model().SelectModelObject(new Tekla.Structures.Identifier(3)).GetUserProperty("DGN_LENGTH", ref length);
        Assert.Equal(4000, length);
    }

    [Fact]
    public void NumberingWithLettersAndNoStartNumberBeginsAtTheFirstLetter()
    {
        NewModel();
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            Field<DataTable>(form, "dataTableSettings").Rows[0]["StartNumber"] = "";
            Field<RadioButton>(form, "radioYesUseValidChars").Checked = true;
            Call(form, "performNumbering", form, EventArgs.Empty);
        }

        Assert.Equal(new[] { "B-B", "B-B", "B-C", "B-A", "" }, Enumerable.Range(1, 5).Select(Mark));
    }

    [Fact]
    public void IncrementalNumberingTakesOnlyPartsModifiedSinceTheStoredStamp()
    {
        string folder = NewModel(renumberAll: false);
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            Call(form, "performNumbering", form, EventArgs.Empty);
            Assert.Null(Mark(3));
            Assert.True(File.Exists(Path.Combine(folder, "Lasttimestamp.txt")));

            SetEnd(3, "6000");
            Call(form, "performNumbering", form, EventArgs.Empty);
        }

        Assert.Equal("B-1", Mark(3));
        Assert.Null(Mark(1));
    }

    [Fact]
    public void IncrementalNumberingAfterRenumberingAllLeavesNoPlaceholderOnAMovedPart()
    {
        NewModel();
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            Call(form, "performNumbering", form, EventArgs.Empty);
            Field<RadioButton>(form, "radioNo").Checked = true;
            SetEnd(1, "6000");
            Call(form, "performNumbering", form, EventArgs.Empty);
        }

        Assert.Equal("B-2", Mark(1));
    }

    [Fact]
    public void CreateDgnGroupsThePartsAndClearsTheMarksOfModifiedOnes()
    {
        string folder = NewModel(renumberAll: false);
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            Call(form, "createReports", form, EventArgs.Empty);
            SetEnd(2, "5000");
            Call(form, "createReports", form, EventArgs.Empty);
        }

        Assert.Equal("XXX", Mark(2));
        Assert.Null(Mark(1));
        Assert.Equal(Tekla.Structures.Model.History.ModelHistory.GetCurrentModificationStamp().LocalStamp.ToString(), File.ReadAllText(Path.Combine(folder, "Lasttimestamp.txt")).Trim());
    }

    [Fact]
    public void GridRowsAreAddedMovedAndRemoved()
    {
        NewModel();
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            var table = Field<DataTable>(form, "dataTableSettings");
            var grid = Field<DataGrid>(form, "dataGrid");
            Call(form, "btnAdd_Click", form, EventArgs.Empty);
            table.Rows[1]["Prefix"] = "C";
            // Mono's grid takes a current row only among the rows it had when its window was made.
            _ = grid.Handle;
            grid.CurrentRowIndex = 1;
            Call(form, "btnLoadPrevious_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "C", "B" }, table.Rows.Cast<DataRow>().Select(r => (string)r["Prefix"]));
            grid.CurrentRowIndex = 0;
            Call(form, "btnLoadNext_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "B", "C" }, table.Rows.Cast<DataRow>().Select(r => (string)r["Prefix"]));
            grid.CurrentRowIndex = 0;
            Call(form, "btnRemove_Click", form, EventArgs.Empty);
            Assert.Equal("C", table.Rows.Cast<DataRow>().Single()["Prefix"]);
        }
    }

    [Fact]
    public void SettingsAreSavedUnderANameAndLoadedBack()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            var name = Field<TextBox>(form, "tbSettingsCopyName");
            var tolerance = Field<TextBox>(form, "tbStartingValue");
            name.Text = " ";
            Call(form, "saveAsSetting", form, EventArgs.Empty);
            Assert.Equal(1, closer.Closed);

            name.Text = "mine";
            tolerance.Text = "2,5";
            Call(form, "saveAsSetting", form, EventArgs.Empty);
            Assert.Contains("DGN_LENGTH\t2.5", File.ReadAllLines(Path.Combine(folder, "attributes", "mine.tsdgn")));

            tolerance.Text = "9";
            Field<DataTable>(form, "dataTableSettings").Rows.Clear();
            Call(form, "loadSetting", form, EventArgs.Empty);
            Assert.Equal("2.5", tolerance.Text);
            Assert.Equal("BEAMS", Field<DataTable>(form, "dataTableSettings").Rows[0]["Filter"]);
            Assert.Equal(new object[] { "mine", "standard" }, Field<ComboBox>(form, "cmbPermSettings").Items.Cast<object>());
        }
    }

    [Fact]
    public void HelpFileIsFoundThroughTheAdvancedOptions()
    {
        string folder = NewModel();
        string model = Path.Combine(folder, "model.xml");
        File.WriteAllText(model, File.ReadAllText(model).Replace("<profile", "<option name=\"XS_HELP_PATH\" value=\"" + folder + "\"/><profile"));
        File.WriteAllText(Path.Combine(folder, "ALDETRO.chm"), "help");
        using (var form = new Dgn())
        {
            Call(form, "Common_Load", form, EventArgs.Empty);
            Assert.Equal(Path.Combine(folder, "ALDETRO.chm"), Field<HelpProvider>(form, "helpProvider1").HelpNamespace);
            Call(form, "btnOpenHelp_Click", form, EventArgs.Empty);
        }
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel();
        using (var closer = new ModalCloser())
        {
            new DesignGroupNumbering.MainApp(new string[0]);
            // The refusal's serial-number dialog opens on the check's own thread.
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Environment.SetEnvironmentVariable("MODEL_FOLDER", Path.GetTempPath());
            new DesignGroupNumbering.MainApp(new string[0]);
            Assert.Equal(2, closer.Closed);
        }
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Dgn);
    }
}
