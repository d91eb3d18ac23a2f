using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Brick_wall_splitting_Net_m033;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WallTests
{
    /// <summary>A fresh copy of model.xml as the model folder.</summary>
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "036_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the model's pick; returns the committed model.</summary>
    private static XElement Split(Action<StructuresData> set, Action<Model> change = null)
    {
        string folder = NewModel();
        if (change != null) change(new Model());
        // Fields the dialog left empty, as the runner hands them in.
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new CSBrickWallSplittingPlugin(data);
        plugin.SplitWall(plugin.DefineInput());
        new Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Objects(XElement model, string type, string name = null)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == type && (name == null || (string)e.Attribute("Name") == name)).ToArray();
    }

    private static string[] Bricks(XElement model)
    {
        return Objects(model, "Beam", "BRICK").Select(b => b.Attribute("StartPoint").Value + "-" + b.Attribute("EndPoint").Value + " " + b.Attribute("Profile").Value).ToArray();
    }

    [Fact]
    public void WallIsSplitIntoBeamBricksCutByTheCopiedBeamAndJoinedToTheWall()
    {
        XElement model = Split(d =>
        {
            d.OpeningListInt = "7"; d.CuttingListInt = "8"; d.CreateWhichResultingBrickFirst = 2; d.WallLocationZ = 1000;
            d.CompNameFromWall = 0; d.CompString = "BRICK"; d.WallToBrickConnection = 1; d.WallToPartConnection = 2;
            d.UdaName1 = "COMMENT"; d.UdaType1 = 0; d.UdaValue1 = "PIECE"; d.UdaConnectWith1 = 0;
        });

        // Columns either side of the 200 wide column, rows either side of the 100 high ring beam, 1000 up.
        Assert.Equal(new[] { "0 0 -500-1900 0 -500 1450*200", "0 0 1050-1900 0 1050 1450*200", "2100 0 -500-6000 0 -500 1450*200", "2100 0 1050-6000 0 1050 1450*200" }, Bricks(model));
        XElement[] bricks = Objects(model, "Beam", "BRICK");
        Assert.All(bricks, b => Assert.Equal(new[] { "4", "W", "LEFT", "PIECE" }, new[] { (string)b.Attribute("Class"), (string)b.Attribute("PartNumber.Prefix"), (string)b.Attribute("Position.Plane"), (string)b.Element("uda").Attribute("value") }));
        XElement copy = Objects(model, "Beam", "LINTEL").Last();
        Assert.Equal("4000 0 0", copy.Attribute("StartPoint").Value);
        Assert.Equal(bricks.Select(b => b.Attribute("id").Value), Objects(model, "BooleanPart").Select(c => (string)c.Attribute("Father")));
        Assert.Equal(bricks.Select(b => b.Attribute("id").Value), Objects(model, "Assembly").Single(a => (string)a.Attribute("MainPart") == "1").Elements("secondary").Select(s => (string)s.Attribute("id")));
        Assert.Equal("1-" + copy.Attribute("id").Value, Objects(model, "Weld").Select(w => w.Attribute("MainObject").Value + "-" + w.Attribute("SecondaryObject").Value).Single());
    }

    [Fact]
    public void GapsTakeTheValueOrNoneAndAShortBeamOnlySplitsTheColumnItSpans()
    {
        Action<Model> shortRing = model =>
        {
            var ring = (Beam)model.SelectModelObject(new Identifier(3));
            ring.EndPoint = new Point(2000, 0, 0);
            ring.Modify();
        };
        Action<StructuresData> gaps = d =>
        {
            d.OpeningListInt = "7"; d.CreateWhichResultingBrickFirst = 2; d.CompNameFromWall = 0; d.CompString = "BRICK";
            d.ConnectToPlateP = 2; d.PolygonSensitivity = 20; d.ConnectToPlateCF = 1; d.HorizontalSensitivityType = 3;
        };

        Assert.Equal(new[] { "0 0 -1500-1990 0 -1500 1500*200", "0 0 0-1990 0 0 1500*200", "2010 0 -1500-6000 0 -1500 3000*200" }, Bricks(Split(gaps, shortRing)));
        // Through all: the short beam splits the other column too.
        Assert.Equal(4, Bricks(Split(d => { gaps(d); d.HorizontalSensitivityType = 1; }, shortRing)).Length);
    }

    [Fact]
    public void InterruptedPickMakesNothing()
    {
        // The model's one pick is used up first, so the plug-in's pick is interrupted.
        XElement model = Split(d => { d.OpeningListInt = "7"; d.CreateWhichResultingBrickFirst = 2; },
            m => new Tekla.Structures.Model.UI.Picker().PickObject(Tekla.Structures.Model.UI.Picker.PickObjectEnum.PICK_ONE_PART));

        Assert.Equal(4, Objects(model, "Beam").Length);
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSBrickWallSplittingPlugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(4, Objects(XDocument.Load(Path.Combine(folder, "model.xml")).Root, "Beam").Length);
    }

    [Fact]
    public void DialogEnablesTheDivisionValueAndAppliesAndGetsItsValues()
    {
        string folder = NewModel();
        using (var form = new CSBrickWallSplittingForm())
        {
            Func<string, Control> field = name => (Control)typeof(CSBrickWallSplittingForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Action<string> click = name => ((Button)form.Controls.Find(name, true).Single()).PerformClick();
            form.Show();
            Application.DoEvents();

            ((ComboBox)field("cbbWhitchWallNumber")).SelectedIndex = 1;
            Assert.True(field("txtWallNumberValue").Enabled && field("cbWallNumberOption").Enabled);
            ((ComboBox)field("cbbWhitchWallNumber")).SelectedIndex = 2;
            Assert.False(field("txtWallNumberValue").Enabled || field("cbWallNumberOption").Enabled);

            field("txtRow1").Text = "7";
            click("applyButton");
            Assert.Contains("#24573=7", File.ReadAllText(Path.Combine(folder, "attributes", "CS_Brick_wall_splitting_Net_m033.standard")));
            field("txtRow1").Text = "";
            click("getButton");
            Assert.Equal("7", field("txtRow1").Text);

            click("okButton");
            Assert.True(form.IsDisposed);
        }
    }
}
