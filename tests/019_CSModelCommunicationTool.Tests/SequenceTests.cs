using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Model_Communication_Tool;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The dialog as its user meets it on a copy of model.xml (two beams with their order numbers and
// their assembly): a parts list is loaded through the file dialog, compared with the model and
// written back, saved, sorted and selected.
public class SequenceTests
{
    private const string List = "<PartsSequencer>" +
        "<Part Order=\"5\" ID=\"11\" Assembly=\"B9\" PartAssembly=\"Part\" Name=\"BEAM\" Class=\"x\" Bottom=\"2905\" Top=\"3095\" COG_X=\"3000\" COG_Y=\"0\" COG_Z=\"3000\" MATERIAL=\"S235\" Weight=\"260.4\" Note=\"n1\"/>" +
        "<Part Order=\"1\" ID=\"12\" Assembly=\"C9\" PartAssembly=\"Part\" Bottom=\"0\" Top=\"3000\" COG_X=\"0\" COG_Y=\"0\" COG_Z=\"1500\" MATERIAL=\"S235\"/>" +
        "<Part Order=\"7\" ID=\"20\" Assembly=\"A9\" PartAssembly=\"Assembly\" Bottom=\"2905\" Top=\"3095\" COG_X=\"0\" COG_Y=\"0\" COG_Z=\"0\" MATERIAL=\"S235\"/>" +
        "<Part Order=\"8\" ID=\"98\"/><Part Order=\"9\" ID=\"99\"/></PartsSequencer>";

    private string folder;

    private MainDialog Open()
    {
        folder = Path.Combine(Path.GetTempPath(), "sequence-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        var form = new MainDialog();
        form.Show();
        Field<TextBox>(form, "tbOrderUDA").Text = "ORDER";
        Field<TextBox>(form, "tbWeight").Text = "WEIGHT";
        return form;
    }

    private static T Field<T>(MainDialog form, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
    }

    private static void Click(MainDialog form, string handler, object e = null)
    {
        typeof(MainDialog).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { form, e ?? EventArgs.Empty });
    }

    private void LoadList(MainDialog form, string content)
    {
        string path = Path.Combine(folder, "list.xml");
        File.WriteAllText(path, content);
        using (new FileDialogAnswer(path))
            Click(form, "Load_Click");
    }

    private static void Compare(MainDialog form, bool cancel = false)
    {
        Click(form, "btnCompareData_Click");
        if (cancel) Click(form, "btnCancelCorresponding_Click");
        var worker = Field<BackgroundWorker>(form, "bw");
        DateTime end = DateTime.Now.AddSeconds(30);
        while (worker.IsBusy && DateTime.Now < end)
            Application.DoEvents();
        Application.DoEvents();
    }

    private static string[] Rows(MainDialog form, string grid)
    {
        return Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
    }

    private XElement Stored(int id)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Single(o => (int)o.Attribute("id") == id);
    }

    private static string Uda(XElement element, string name)
    {
        return element.Elements("uda").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).SingleOrDefault();
    }

    [Fact]
    public void LoadFillsTheDataFileGridAndKeepsUnknownAttributes()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            string[] rows = Rows(form, "dataGRWDataFile");
            Assert.Equal(5, rows.Length);
            Assert.Equal("5;11;B9;Part;BEAM;;;2905;3095;3000;0;3000;S235;260", rows[0]);
            Assert.Equal("8;98;;;;;;;;;;;;", rows[3]);
        }
    }

    [Theory]
    [InlineData("PartsSequencerTF", 1)]
    [InlineData("Parts", 0)]
    public void OnlyAPartsSequencerRootLoadsParts(string root, int expected)
    {
        using (MainDialog form = Open())
        {
            LoadList(form, "<" + root + "><Part ID=\"11\"/></" + root + ">");
            Assert.Equal(expected, Rows(form, "dataGRWDataFile").Length);
        }
    }

    [Fact]
    public void CompareMatchesRowsWithModelObjectsAndPaintsOtherOrderNumbers()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            Assert.Equal(new[]
            {
                "2;11;B1;Part;BEAM;HEA200;3;2905;3095;3000;0;3000;S235;254",
                "1;12;C1;Part;COLUMN;HEA200;2;0;3000;0;0;1500;S235;120",
                "0;20;A1;Assembly;FRAME;HEA200;3;2905;3095;0;0;0;S235;0",
                ";;;;;;;;;;;;;", ";;;;;;;;;;;;;",
            }, Rows(form, "dataGRWModel"));
            Assert.Equal(new[] { true, false, true, true, true },
                Field<DataGridView>(form, "dataGRWModel").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Style.BackColor == Color.Yellow));
        }
    }

    [Fact]
    public void WithSelectedObjectsOnlyAndNothingSelectedNoRowMatches()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Field<ComboBox>(form, "cbModelType").SelectedIndex = 1;
            Compare(form);
            Assert.All(Rows(form, "dataGRWModel"), r => Assert.Equal(";;;;;;;;;;;;;", r));
        }
    }

    [Fact]
    public void SaveButtonsWriteOrderAssemblyAndWeightOnTheMatchedObjects()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            Field<TextBox>(form, "tbAssemblyUDA").Text = "ASM";
            Click(form, "btnSaveOrder_Click");
            Click(form, "btnSaveAssembly_Click");
            Click(form, "btnSaveWeight_Click");
            Assert.Equal(new[] { "5", "1", "7" }, new[] { 11, 12, 20 }.Select(id => Uda(Stored(id), "ORDER")));
            Assert.Equal(new[] { "B9", "C9", "A9" }, new[] { 11, 12, 20 }.Select(id => Uda(Stored(id), "ASM")));
            Assert.Equal("260", Uda(Stored(11), "WEIGHT"));
            Assert.Equal("5;11", string.Join(";", Rows(form, "dataGRWModel")[0].Split(';').Take(2)));
            Assert.NotEqual(Color.Yellow, Field<DataGridView>(form, "dataGRWModel").Rows[0].Cells[0].Style.BackColor);
        }
    }

    [Fact]
    public void SaveOrderWithNoAttributeNameShowsItsMessageAndWritesNothing()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            Field<TextBox>(form, "tbOrderUDA").Text = "";
            using (var closer = new ModalCloser())
            {
                Click(form, "btnSaveOrder_Click");
                Assert.Equal(1, closer.Closed);
            }
            Assert.Equal("2", Uda(Stored(11), "ORDER"));
        }
    }

    /// <summary>The line break written between the elements is a hidden string: its placeholder is no white space, so the save stops after the declaration.</summary>
    [Fact]
    public void SaveStopsAtTheHiddenLineBreak()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            string path = Path.Combine(folder, "out.xml");
            using (new FileDialogAnswer(path))
                Assert.IsType<ArgumentException>(Assert.Throws<TargetInvocationException>(() => Click(form, "other_Click")).InnerException);
            Assert.StartsWith("<?xml", File.ReadAllText(path));
            Assert.DoesNotContain("<Part", File.ReadAllText(path));
        }
    }

    [Fact]
    public void SortingKeepsEachFileRowBesideItsModelRow()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            Click(form, "dataGRWDataFile_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Click(form, "dataGRWDataFile_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "99", "98", "20", "12", "11" }, Rows(form, "dataGRWDataFile").Select(r => r.Split(';')[1]));
            Assert.Equal(new[] { "", "", "20", "12", "11" }, Rows(form, "dataGRWModel").Select(r => r.Split(';')[1]));
        }
    }

    [Fact]
    public void RowsAndModelSelectionFollowEachOther()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            var dataFile = Field<DataGridView>(form, "dataGRWDataFile");
            dataFile.ClearSelection();
            dataFile.Rows[0].Selected = true;
            Click(form, "dataGRWDataFile_CellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.True(Field<DataGridView>(form, "dataGRWModel").Rows[0].Selected);
            Assert.Equal("true", (string)Stored(11).Attribute("selected"));

            var column = new Model().SelectModelObject(new Tekla.Structures.Identifier(12));
            new Tekla.Structures.Model.UI.ModelObjectSelector().Select(new ArrayList { column });
            var events = Field<Events>(form, "_MyTeklaEvents");
            ((Delegate)typeof(Events).GetField("SelectionChange", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(events)).DynamicInvoke();
            Assert.Equal(new[] { 1 }, dataFile.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
        }
    }

    [Fact]
    public void ACancelledCompareShowsNoMatchesAndRowClicksSelectNothing()
    {
        using (MainDialog form = Open())
        {
            LoadList(form, List);
            Compare(form);
            Compare(form, cancel: true);
            Assert.Empty(Rows(form, "dataGRWModel"));
            Field<DataGridView>(form, "dataGRWDataFile").Rows[0].Selected = true;
            Click(form, "dataGRWDataFile_CellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Null(Stored(11).Attribute("selected"));
        }
    }
}
