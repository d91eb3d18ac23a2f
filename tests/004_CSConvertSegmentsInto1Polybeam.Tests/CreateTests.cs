using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Convert_Segments_Into_1_Polybeam;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The dialog's Create button on beams selected in a model made for each test.
public class CreateTests
{
    private static string NewModel(string objects, string options = "")
    {
        string folder = Path.Combine(Path.GetTempPath(), "segments-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/>" + options + objects + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static string Beam(int id, string start, string end)
    {
        return "<object type=\"Beam\" id=\"" + id + "\" Name=\"SEG\" Profile=\"HEA200\" Class=\"3\" StartPoint=\"" + start + "\" EndPoint=\"" + end + "\" selected=\"true\"/>";
    }

    private static T Field<T>(MainDialog dialog, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
    }

    private static void Call(MainDialog dialog, string name)
    {
        typeof(MainDialog).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
    }

    /// <summary>Opens the dialog, sets joint method, mode, name, class, swap, simplify and connection, presses Create.</summary>
    private static XElement[] Create(string folder, int method, int mode, string name, string cls, int swap, int simplify, int connect)
    {
        using (var dialog = new MainDialog())
        {
            Call(dialog, "MainDialog_Load");
            Field<ComboBox>(dialog, "comboBoxProcessObjects").SelectedIndex = method;
            Field<ComboBox>(dialog, "comboBoxProcessingMode").SelectedIndex = mode;
            Field<TextBox>(dialog, "textBoxFindAssembly").Text = name;
            Field<TextBox>(dialog, "textBoxReplaceAssembly").Text = cls;
            Field<ComboBox>(dialog, "imageListComboBox1").SelectedIndex = swap;
            Field<ComboBox>(dialog, "imageListComboBox2").SelectedIndex = simplify;
            Field<ComboBox>(dialog, "comboBoxCreateBeamsForEach").SelectedIndex = connect;
            Call(dialog, "buttonCreate_Click");
        }
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").ToArray();
    }

    private static string[] Points(XElement polybeam)
    {
        return polybeam.Elements("point").Select(p => (string)p.Attribute("value")).ToArray();
    }

    [Fact]
    public void CreateJoinsTheSegmentsIntoOnePolybeamAndKeepsThem()
    {
        string folder = NewModel(Beam(1, "0 0 0", "3000 0 0") + Beam(2, "3000 4000 0", "3000 0 0") + Beam(3, "6000 4000 0", "3000 4000 0"));

        XElement[] objects = Create(folder, 0, 0, "PB", "7", 0, 0, 0);

        XElement polybeam = objects.Single(o => (string)o.Attribute("type") == "PolyBeam");
        Assert.Equal(new[] { "6000 4000 0", "3000 4000 0", "3000 0 0", "0 0 0" }, Points(polybeam));
        Assert.Equal("PB", (string)polybeam.Attribute("Name"));
        Assert.Equal("7", (string)polybeam.Attribute("Class"));
        Assert.Equal("HEA200", (string)polybeam.Attribute("Profile"));
        Assert.Equal(3, objects.Count(o => (string)o.Attribute("type") == "Beam"));
    }

    [Fact]
    public void DeleteModeSimplifiesCollinearSegmentsIntoOneBeam()
    {
        string folder = NewModel(Beam(1, "0 0 0", "2000 0 0") + Beam(2, "2000 0 0", "5000 0 0") + Beam(3, "6000 0 0", "5000 0 0"));

        XElement beam = Create(folder, 0, 1, "", "", 0, 1, 0).Single();

        Assert.Equal("Beam", (string)beam.Attribute("type"));
        Assert.Equal(new[] { "0 0 0", "6000 0 0" }, new[] { (string)beam.Attribute("StartPoint"), (string)beam.Attribute("EndPoint") });
        Assert.Equal("SEG", (string)beam.Attribute("Name"));
        Assert.Equal("3", (string)beam.Attribute("Class"));
    }

    [Fact]
    public void MidpointMethodJoinsTheSegmentMidpointsInSwappedOrder()
    {
        string folder = NewModel(Beam(1, "0 0 0", "2000 0 0") + Beam(2, "2000 0 0", "2000 2000 0") + Beam(3, "2000 2000 0", "4000 2000 0"));

        XElement polybeam = Create(folder, 1, 0, "", "", 1, 0, 0).Single(o => (string)o.Attribute("type") == "PolyBeam");

        Assert.Equal(new[] { "4000 2000 0", "3000 2000 0", "2000 1000 0", "1000 0 0", "0 0 0" }, Points(polybeam));
    }

    [Fact]
    public void AddModeAddsTheOtherBeamsToTheMiddleOne()
    {
        string folder = NewModel(Beam(1, "0 0 0", "2000 0 0") + Beam(2, "2000 0 0", "4000 0 0") + Beam(3, "4000 0 0", "6000 0 0"));

        XElement[] objects = Create(folder, 0, 2, "", "", 0, 0, 0);

        Assert.DoesNotContain(objects, o => (string)o.Attribute("type") == "PolyBeam");
        XElement[] adds = objects.Where(o => (string)o.Attribute("type") == "BooleanPart").ToArray();
        Assert.Equal(2, adds.Length);
        Assert.All(adds, a => Assert.Equal(new[] { "2", "BOOLEAN_ADD" }, new[] { (string)a.Attribute("Father"), (string)a.Attribute("Type") }));
    }

    [Fact]
    public void LongChainIsSplitIntoPartsThatAreWelded()
    {
        string folder = NewModel(string.Concat(Enumerable.Range(0, 100).Select(i => Beam(i + 1, i * 100 + " 0 " + (i % 2) * 50, (i + 1) * 100 + " 0 " + ((i + 1) % 2) * 50))));

        XElement[] made = Create(folder, 0, 1, "", "", 0, 0, 1);

        XElement[] polybeams = made.Where(o => (string)o.Attribute("type") == "PolyBeam").ToArray();
        Assert.Equal(new[] { 99, 3 }, polybeams.Select(p => p.Elements("point").Count()).OrderByDescending(n => n));
        Assert.Single(made.SelectMany(o => o.DescendantsAndSelf("object")), o => (string)o.Attribute("type") == "Weld");
    }

    [Fact]
    public void OneSelectedBeamGivesItsErrorAndCreatesNothing()
    {
        string folder = NewModel(Beam(1, "0 0 0", "2000 0 0"));

        using (var closer = new ModalCloser())
        {
            Assert.Single(Create(folder, 0, 0, "", "", 0, 0, 0));
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void SavedSettingsComeBackWhenTheDialogOpensAgain()
    {
        NewModel("");
        using (var dialog = new MainDialog())
        {
            dialog.Show();
            Field<TextBox>(dialog, "textBoxReplaceAssembly").Text = "5";
            Field<ComboBox>(dialog, "comboBoxCreateBeamsForEach").SelectedIndex = 2;
            Field<ComboBox>(dialog, "imageListComboBox2").SelectedIndex = 1;
            ((Button)dialog.Controls.Find("saveButton", true).Single()).PerformClick();
        }
        using (var dialog = new MainDialog())
        {
            dialog.Show();
            Assert.Equal("5", Field<TextBox>(dialog, "textBoxReplaceAssembly").Text);
            Assert.Equal(2, Field<ComboBox>(dialog, "comboBoxCreateBeamsForEach").SelectedIndex);
            Assert.Equal(1, Field<ComboBox>(dialog, "imageListComboBox2").SelectedIndex);
        }
    }

    [Fact]
    public void HelpFileIsTakenFromTheFirstFolderThatHoldsIt()
    {
        string help = Path.Combine(Path.GetTempPath(), "help-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(help);
        File.WriteAllText(Path.Combine(help, "Convert_Segments_Into_1_Polybeam_help.chm"), "");
        NewModel("", "<option name=\"XS_DOTNETLINK_DIRECTORY\" value=\"" + Path.GetTempPath() + "\"/><option name=\"XS_OPEN_APIJS_CHM_PATH\" value=\"" + help + "\"/>");

        using (var dialog = new MainDialog())
        {
            Call(dialog, "MainDialog_Load");
            Assert.Equal(Path.Combine(help, "Convert_Segments_Into_1_Polybeam_help.chm"), Field<HelpProvider>(dialog, "helpProvider1").HelpNamespace);
        }
    }
}
