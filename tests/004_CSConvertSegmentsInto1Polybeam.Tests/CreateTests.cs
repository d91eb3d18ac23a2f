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
}
