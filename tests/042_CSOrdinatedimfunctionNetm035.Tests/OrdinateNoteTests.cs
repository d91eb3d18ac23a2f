using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Ordinate_dim_function_Net_m035;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The plug-in on a drawing view at scale 20 of a model made for each test; the picks come from
// the model's <pick> entries, the note's objects are read back from model.xml.
public class OrdinateNoteTests
{
    private static string NewModel(string picks)
    {
        string folder = Path.Combine(Path.GetTempPath(), "ordinatenote-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><drawing type=\"GADrawing\" id=\"10\" Name=\"G1\" active=\"true\">" +
            "<view type=\"View\" id=\"11\" Name=\"front\" Attributes.Scale=\"20\"/></drawing>" + picks + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static string Pick(string point)
    {
        return "<pick type=\"point\" value=\"" + point + "\" view=\"11\"/>";
    }

    /// <summary>DefineInput, then the job behind the licence check; the view's objects written back.</summary>
    private static XElement[] DrawNote(string folder, StructuresData data)
    {
        var plugin = new CSOrdinatedimfunctionNetm035Plugin(data);
        plugin.DrawOrdinateNote(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Element("view").Elements("object").ToArray();
    }

    private static string[] Lines(XElement[] objects)
    {
        return objects.Where(o => (string)o.Attribute("type") == "Line")
            .Select(l => (string)l.Attribute("StartPoint") + " > " + (string)l.Attribute("EndPoint")).ToArray();
    }

    [Fact]
    public void SlopedDistanceNoteShowsTheOriginsXAboveTheCrankedLine()
    {
        string folder = NewModel(Pick("1000 500 0") + Pick("2000 1500 0"));

        XElement[] objects = DrawNote(folder, new StructuresData { lineCrankType = 1, sloppedDistanceB = 5, dimensionDistance = 2, noteDistance = 10 });

        // Up from the point 2 x 20 off it, cranked over 5 x 20, 10 x 20 straight under the label.
        Assert.Equal(new[] { "1000 540 0 > 1000 1200 0", "1000 1200 0 > 2000 1300 0", "2000 1300 0 > 2000 1700 0" }, Lines(objects));
        XElement text = Assert.Single(objects, o => (string)o.Attribute("type") == "Text");
        Assert.Equal("1000", (string)text.Attribute("TextString"));
        Assert.Equal("1975 1600 0", (string)text.Attribute("InsertionPoint"));
        Assert.Equal("90", (string)text.Attribute("Attributes.Angle"));
    }

    [Fact]
    public void AngleCrankWithTheLabelBelowShowsTheOriginsYBesideTheLine()
    {
        string folder = NewModel(Pick("1000 500 0") + Pick("2000 600 0"));

        XElement[] objects = DrawNote(folder, new StructuresData { lineCrankType = 0, noteAngleA = 45, labelPosition = 1, CSOriginY = 100 });

        // Along X from the point; the 45 degree crank runs the 100 rise over 100.
        Assert.Equal(new[] { "1000 500 0 > 1900 500 0", "1900 500 0 > 2000 600 0", "2000 600 0 > 2150 600 0" }, Lines(objects));
        XElement text = Assert.Single(objects, o => (string)o.Attribute("type") == "Text");
        Assert.Equal("400", (string)text.Attribute("TextString"));
        Assert.Equal("2075 575 0", (string)text.Attribute("InsertionPoint"));
    }

    [Fact]
    public void NothingPickedDrawsNothing()
    {
        string folder = NewModel(string.Empty);

        Assert.Empty(DrawNote(folder, new StructuresData()));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel(Pick("1000 500 0") + Pick("2000 1500 0"));

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSOrdinatedimfunctionNetm035Plugin).Assembly, false));
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            for (int i = 0; i < 200 && closer.Closed == 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(1, closer.Closed);
        }

        Assert.Empty(XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Element("view").Elements());
    }

    [Fact]
    public void PickedPointsSetTheCoordinateSystemOfTheDialog()
    {
        NewModel(Pick("100 200 0") + Pick("200 300 0"));
        using (var form = new CSOrdinatedimfunctionNetm035Form())
        {
            form.Show();
            typeof(CSOrdinatedimfunctionNetm035Form).GetMethod("pickCoordSystemButton_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
            while (form.CoordSystemPickerThread.IsAlive)
                Application.DoEvents();
            Application.DoEvents();

            Assert.Equal(new[] { "100", "200", "45" }, new[] { "csoriginx", "csoriginy", "csangle" }.Select(n => form.Controls.Find(n, true)[0].Text));
            Assert.Equal("45", CSOrdinatedimfunctionNetm035Form.GetAngleValue());
        }
    }
}
