using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Exchange_Coordinate_Points_m003;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main checks the licence first; these tests open the form it shows behind that check and
// press its buttons on tests/.../model.xml (a marker beam to pick, UCS "A" and two named points).
public class ExchangeTests
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "points-" + Guid.NewGuid().ToString("N"));

    public ExchangeTests()
    {
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
    }

    private static Form1 Open()
    {
        var form = new Form1();
        Click(form, "Form1_Load");
        return form;
    }

    private static void Click(Form1 form, string handler)
    {
        typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    private static T Get<T>(Form1 form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    private static void Check(Form1 form, string list, string item)
    {
        CheckedListBox box = Get<CheckedListBox>(form, list);
        box.SetItemChecked(box.Items.IndexOf(item), true);
    }

    /// <summary>The beams that carry the point name, as "name: start point".</summary>
    private string[] Copies()
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Where(o => o.Elements("uda").Any(u => (string)u.Attribute("name") == "CP_NAME") && (string)o.Attribute("Name") == "MARKER")
            .Select(o => Uda(o, "CP_NAME") + ": " + (string)o.Attribute("StartPoint")).ToArray();
    }

    private static string Uda(XElement o, string name)
    {
        return o.Elements("uda").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).FirstOrDefault();
    }

    private void Import(Form1 form, string file, string endRow = "")
    {
        Get<TextBox>(form, "textBoxImportFile").Text = file;
        Get<TextBox>(form, "textBoxEndRow").Text = endRow;
        Click(form, "buttonImport_Click");
    }

    [Fact]
    public void TextImportCopiesTheMarkerToThePointsOfTheCheckedUcsWithTheirPositions()
    {
        string file = Path.Combine(folder, "points.txt");
        File.WriteAllText(file, "CP_NAME\tX\tY\tZ\nP1\t100\t200\t0\t\t\t\tu1\nP2 300 0 50\n");
        using (Form1 form = Open())
        {
            Assert.Equal(new[] { "Global", "A (10)" }, Get<CheckedListBox>(form, "checkedListBoxImport").Items.Cast<string>());
            Check(form, "checkedListBoxImport", "A (10)");
            Get<CheckBox>(form, "checkBoxWriteToUDA").Checked = true;
            Import(form, file);
        }
        Assert.Equal(new[] { "P1: 9800 100 0", "P2: 10000 300 50" }, Copies());
        XElement p1 = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").First(o => Uda(o, "CP_NAME") == "P1" && (string)o.Attribute("Name") == "MARKER");
        Assert.Equal(new[] { "u1", "100", "200", "0", "A" }, new[] { "CP_UDA_1", "uda_1_X", "uda_1_Y", "uda_1_Z", "uda_1_COMMENT" }.Select(n => Uda(p1, n)));
    }

    [Fact]
    public void CheckedGlobalEntryCreatesTheGlobalUcsPartBeforeTheCopies()
    {
        string file = Path.Combine(folder, "points.file");
        File.WriteAllText(file, "header\nP1; 1,5;2;3\n");
        using (Form1 form = Open())
        {
            Check(form, "checkedListBoxImport", "Global");
            Import(form, file);
            XElement ucs = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Last(o => (string)o.Attribute("type") == "CustomPart");
            Assert.Equal("Global", ucs.Elements("attribute").First(a => (string)a.Attribute("name") == "UCS_NAME").Attribute("value").Value);
            Assert.Equal(new[] { "A (10)", "G (" + ucs.Attribute("id").Value + ")" }, Get<CheckedListBox>(form, "checkedListBoxExport").Items.Cast<string>());
        }
        Assert.Equal(new[] { "P1: 1.5 2 3" }, Copies());
    }

    [Fact]
    public void ExportWritesTheSelectedPointsInEachCheckedUcsWithUnitsAndDecimals()
    {
        using (Form1 form = Open())
        {
            Check(form, "checkedListBoxExport", "Global");
            Check(form, "checkedListBoxExport", "A (10)");
            Get<TextBox>(form, "textBoxExportFile").Text = "out.txt";
            Get<CheckBox>(form, "checkBoxUnits").Checked = true;
            Get<ComboBox>(form, "comboBoxUnits").SelectedIndex = 1;
            Get<CheckBox>(form, "checkBoxDecimalNumber").Checked = true;
            Click(form, "buttonExport_Click");
        }
        string[] lines = File.ReadAllLines(Path.Combine(folder, "out.txt"));
        Assert.StartsWith("CP_NAME;CP_POINT_COORDINATE_X;", lines[0]);
        Assert.Equal(new[] { "P1;1;2;0;31;0;Global;", "P2;9.8;0.1;0;30;0;Global;u", "P1;2;9;0;31;11;A;", "P2;0.1;0.2;0;30;11;A;u" },
            lines.Skip(1).Select(l => string.Join(";", l.Split(';').Take(8))));
        Assert.Contains("successfully exported", File.ReadAllText(Path.Combine(folder, "ExchangeCoordinatePoints.log")));
    }

    [Fact]
    public void SpreadsheetExportListsItsSheetAndImportsBack()
    {
        using (new ModalCloser())
        using (Form1 form = Open())
        {
            Check(form, "checkedListBoxExport", "A (10)");
            Check(form, "checkedListBoxImport", "Global");
            Get<TextBox>(form, "textBoxExportFile").Text = "out.xlsx";
            Click(form, "buttonExport_Click");
            Get<TextBox>(form, "textBoxImportFile").Text = Path.Combine(folder, "out.xlsx");
            Click(form, "comboBoxSheet_DropDown");
            Assert.Equal("Coordinate Points", Get<ComboBox>(form, "comboBoxSheet").Text);
            Import(form, Path.Combine(folder, "out.xlsx"), "10");
        }
        Assert.Equal(new[] { "P1: 2000 9000 0", "P2: 100 200 0" }, Copies());
    }

    [Fact]
    public void SpreadsheetImportReadsTheUdasFromTheColumnsTheExportWrites()
    {
        using (new ModalCloser())
        using (Form1 form = Open())
        {
            Check(form, "checkedListBoxExport", "A (10)");
            Check(form, "checkedListBoxImport", "Global");
            Get<CheckBox>(form, "checkBoxWriteToUDA").Checked = true;
            Get<TextBox>(form, "textBoxExportFile").Text = "out.xlsx";
            Click(form, "buttonExport_Click");
            Get<TextBox>(form, "textBoxImportFile").Text = Path.Combine(folder, "out.xlsx");
            Click(form, "comboBoxSheet_DropDown");
            Import(form, Path.Combine(folder, "out.xlsx"), "10");
        }
        XElement p2 = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").First(o => Uda(o, "CP_NAME") == "P2" && (string)o.Attribute("Name") == "MARKER");
        Assert.Equal("u", Uda(p2, "CP_UDA_1"));
    }

    [Fact]
    public void AMissingSpreadsheetIsLoggedAsUnreadable()
    {
        using (var closer = new ModalCloser())
        using (Form1 form = Open())
        {
            Check(form, "checkedListBoxImport", "Global");
            Get<ComboBox>(form, "comboBoxSheet").Text = "Coordinate Points";
            Import(form, Path.Combine(folder, "missing.xlsx"));
            Assert.Equal(1, closer.Closed);
        }
        Assert.Contains("missing.xlsx'" + constants.COULDNTREAD, File.ReadAllText(Path.Combine(folder, "ExchangeCoordinatePoints.log")));
    }

    [Fact]
    public void IdenticalCopyIsAskedAboutAndASameNameElsewhereIsMarked()
    {
        string file = Path.Combine(folder, "points.txt");
        File.WriteAllText(file, "h\nP1 0 0 500\nP1 0 0 500\nP1 500 0 500\n");
        using (var closer = new ModalCloser())
        using (Form1 form = Open())
        {
            Check(form, "checkedListBoxImport", "A (10)");
            Import(form, file);
            Assert.Equal(1, closer.Closed);
        }
        // The question closed unanswered counts as Cancel: the second copy is removed again.
        Assert.Equal(new[] { "P1: 10000 0 500", "P1: 10000 500 500" }, Copies());
        // Both kept copies share their name with another point (beam 31 "P1"): each gets a 1000 high mark.
        Assert.Equal(new[] { "10000 0 500-10000 0 1500", "10000 500 500-10000 500 1500" }, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Where(o => (string)o.Attribute("Class") == "2").Select(o => (string)o.Attribute("StartPoint") + "-" + (string)o.Attribute("EndPoint")));
        Assert.Contains("similar object exists", File.ReadAllText(Path.Combine(folder, "TeklaReadWriteFile.log")));
    }

    [Fact]
    public void ExportWithoutAFileNameIsRefusedAndLogged()
    {
        using (var closer = new ModalCloser())
        using (Form1 form = Open())
        {
            Click(form, "buttonExport_Click");
            Assert.Equal(1, closer.Closed);
        }
        Assert.Equal(constants.NOFILE, File.ReadAllText(Path.Combine(folder, "TeklaReadWriteFile.log")).Trim());
    }
}
