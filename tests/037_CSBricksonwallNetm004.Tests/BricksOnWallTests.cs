using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Bricks_on_wall_Net_m004;
using Xunit;

public class BricksOnWallTests
{
    /// <summary>A fresh copy of model.xml (the wall with a door, picked) as the model folder.</summary>
    private static string NewModel(bool pick = true, string wall = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "037_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        if (!pick) model.Root.Elements("pick").Remove();
        // Another outline for the wall, points split by '|'.
        if (wall != null) model.Root.Element("object").ReplaceNodes(wall.Split('|').Select(v => new XElement("point", new XAttribute("value", v))));
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Lays the bricks behind the licence check with 250*120*65 bricks and 10 joints; returns the committed model.</summary>
    private static XElement Lay(Action<StructuresData> set = null, bool pick = true, bool laid = true, string wall = null)
    {
        string folder = NewModel(pick, wall);
        Actions plugin = Plugin(set);
        // A failed run shows its exception in a message box, which is closed.
        using (new ModalCloser())
            Assert.Equal(laid, plugin.LayMasonry(plugin.DefineInput()));
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    /// <summary>The plug-in with 250*120*65 bricks and 10 joints, its other fields as the dialog leaves them empty.</summary>
    private static Actions Plugin(Action<StructuresData> set)
    {
        // Fields the dialog left empty, as the runner hands them in.
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        data.UpperLength = 250; data.UpperWidth = 120; data.UpperHeight = 65; data.MortarWidth1 = 10; data.MortarHeight1 = 10;
        data.UpperMaterial = "BRICK"; data.UpperClass = "3";
        if (set != null) set(data);
        return new Actions(data);
    }

    private static XElement[] Objects(XElement model, string type, string material = null)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == type && (material == null || (string)e.Attribute("Material") == material)).ToArray();
    }

    private static string Brick(XElement brick)
    {
        return brick.Attribute("StartPoint").Value + "-" + brick.Attribute("EndPoint").Value + " " + brick.Attribute("Profile").Value;
    }

    private static string Uda(XElement element, string name)
    {
        return (string)element.Elements("uda").Single(u => (string)u.Attribute("name") == name).Attribute("value");
    }

    [Fact]
    public void DoorWallGetsATileSurfaceAndEdgeBricksCutAtTheDoor()
    {
        XElement model = Lay();

        XElement surface = Objects(model, "SurfaceTreatment").Single();
        Assert.Equal(new[] { "5", "TILE_SURFACE", "3", "BRICK", "120" }, new[] { "Father", "Type", "Class", "Material", "Thickness" }.Select(a => (string)surface.Attribute(a)));
        Assert.Equal("FLAT_BROKEN", Uda(surface, "WOP_SURFACE_TR_NAME"));
        string[] bricks = Objects(model, "Beam", "BRICK").Select(Brick).ToArray();
        Assert.Equal(24, bricks.Length);
        // Courses of 65 and 10 from the foot; the top course is cut to the 50 left; the bricks over
        // the door start above its head.
        Assert.Contains("250 -125 0-0 -125 0 65*120", bricks);
        Assert.Contains("0 -125 500-250 -125 500 50*120", bricks);
        Assert.Contains("520 -125 365-770 -125 365 65*120", bricks);
        // The bricks are cut out of the surface; those reaching into the door are cut by the door's helper plate.
        XElement[] cuts = Objects(model, "BooleanPart");
        Assert.Equal(24, cuts.Count(c => (string)c.Attribute("Father") == surface.Attribute("id").Value));
        XElement doorBrick = Objects(model, "Beam", "BRICK").Single(b => Brick(b) == "260 -125 0-510 -125 0 65*120");
        XElement plate = cuts.First(c => (string)c.Attribute("Father") == doorBrick.Attribute("id").Value).Element("object");
        Assert.Equal(new[] { "400 -124 0", "400 -124 300", "650 -124 300", "650 -124 0" }, plate.Elements("point").Select(p => (string)p.Attribute("value")));
        // The helper plates are gone.
        Assert.Equal("5", Objects(model, "ContourPlate").Single().Attribute("id").Value);
    }

    [Fact]
    public void CounterWritesTheCountsOnTheWallUnderTheirHiddenNames()
    {
        XElement wall = Objects(Lay(d => d.CalcSurfCombo1 = 1), "ContourPlate").Single();
        Assert.Equal(new[] { "4", "0", "14", "0" }, new[] { 23342, 23335, 23352, 23345 }.Select(id => Uda(wall, "#" + id)));

        // Without counting, every count is written as 0.
        wall = Objects(Lay(d => d.CalcSurfCombo1 = 0), "ContourPlate").Single();
        Assert.All(wall.Elements("uda"), u => Assert.Equal("0", (string)u.Attribute("value")));
    }

    [Fact]
    public void LowerLeafGetsItsOwnBricksAndSurfaceAndTheBricksJoinTheWallAssembly()
    {
        XElement model = Lay(d =>
        {
            d.TypeDistance = 140; d.BrickType2 = 1; d.BottomLength = 200; d.BottomWidth = 100; d.BottomHeight = 60;
            d.MortarWidth2 = 10; d.MortarHeight2 = 10; d.BottomMaterial = "BRICK2"; d.BottomClass = "4"; d.AddBrickCombo = 1;
        });

        Assert.Equal(new[] { "3", "4", "4" }, Objects(model, "SurfaceTreatment").Select(s => (string)s.Attribute("Class")));
        string[] lower = Objects(model, "Beam", "BRICK2").Select(Brick).ToArray();
        Assert.Contains("200 -125 0-0 -125 0 60*100", lower);
        Assert.Contains("200 -125 130-0 -125 130 60*100", lower);
        XElement wallAssembly = Objects(model, "Assembly").Single(a => (string)a.Attribute("MainPart") == "5");
        // Each brick's own assembly (the bricks are not concrete) is a sub-assembly of the wall's.
        Assert.Equal(Objects(model, "Beam").Length, wallAssembly.Elements("subassembly").Select(e => (string)e.Attribute("id")).Distinct().Count());
    }

    [Fact]
    public void LowerLeafBricksRemovedForOverlapsAreTakenOffTheLowerCounts()
    {
        NewModel();
        Actions plugin = Plugin(data =>
        {
            data.TypeDistance = 140; data.BrickType2 = 1; data.BottomLength = 200; data.BottomWidth = 100; data.BottomHeight = 60;
            data.MortarWidth2 = 10; data.MortarHeight2 = 10; data.BottomMaterial = "BRICK2"; data.AddBrickCombo = 1;
        });
        using (new ModalCloser())
            Assert.True(plugin.LayMasonry(plugin.DefineInput()));

        // Each leaf's outside and inside counts add up to the bricks it still holds.
        Assert.Equal(plugin.BrickListType1.Count, plugin.upperOutsideBricksCount + plugin.upperInsideBricksCount);
        Assert.Equal(plugin.BrickListType2.Count, plugin.bottomOutsideBricksCount + plugin.bottomInsideBricksCount);
    }

    [Fact]
    public void EveryCornerOfAnOpeningContourGetsTheOpeningOffsets()
    {
        NewModel();
        Actions plugin = Plugin(data =>
        {
            data.VerOpAtLeftString = "13"; data.VerOpAtRightString = "17"; data.HorOpAtBottomString = "7"; data.HorOpAtTopString = "11";
        });
        using (new ModalCloser())
            Assert.True(plugin.LayMasonry(plugin.DefineInput()));

        // An opening's contour (the section's contours after the outline), run down its right side,
        // left along its foot, up its left side and right along its head.
        var opening = new System.Collections.ArrayList { new Tekla.Structures.Geometry3d.Point(650, 0, 300), new Tekla.Structures.Geometry3d.Point(650, 0, 100),
            new Tekla.Structures.Geometry3d.Point(400, 0, 100), new Tekla.Structures.Geometry3d.Point(400, 0, 300) };
        var wall = new Tekla.Structures.Model.Model().SelectModelObject(new Tekla.Structures.Identifier(5));
        var moved = (System.Collections.ArrayList)typeof(Actions).GetMethod("ComputeOffsetContour", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, new object[] { opening, wall, true, 1 });

        // The corner at the foot of the right side is moved like its neighbours, not left where it was.
        Assert.Equal(new[] { "637 289", "637 107", "417 107", "417 289" }, moved.Cast<Tekla.Structures.Geometry3d.Point>().Select(p => p.X + " " + p.Z));
    }

    [Fact]
    public void DoorCornerSlotsTakeTheDoorsOwnLeftOffsetAsItsSideSlotDoes()
    {
        NewModel();
        Actions plugin = Plugin(data => data.DoorBottLeftString = "10 20");
        using (new ModalCloser())
            Assert.True(plugin.LayMasonry(plugin.DefineInput()));

        // The one door is the first group, so its slots reach the list's first value past their start.
        DoorOpeningLayout layout = plugin.layout;
        Assert.Equal(new[] { 10.0, 10.0, 10.0 }, new[] { layout.BottomLeftSlot, layout.BottomRightSlot, (DoorOpeningLayout.OpeningBound)layout.LeftLowerSlots[0] }.Select(s => s.EndPoint.X - s.StartPoint.X));
    }

    [Fact]
    public void ColoursAreSplitAtTheirSeparators()
    {
        XElement surface = Objects(Lay(d => { d.TopTileColor = "10-20-30"; d.TopMortarColor = "5"; }), "SurfaceTreatment").Single();

        Assert.Equal("660510", Uda(surface, "WOP_TILE_COLOR"));
        Assert.Equal("327680", Uda(surface, "WOP_WALL_MORTAR_COLOR"));
    }

    [Fact]
    public void SurfaceGetsTheBrickSizesUnderTheirOwnNames()
    {
        XElement surface = Objects(Lay(), "SurfaceTreatment").Single();

        Assert.Equal(new[] { "65", "250", "120" }, new[] { "WOP_BRICS_HEIGHT", "WOP_BRICS_LENGTH", "WOP_BRICS_WIDTH" }.Select(n => Uda(surface, n)));
    }

    [Fact]
    public void NothingPickedOrNoBrickTypeLaysNothing()
    {
        Assert.Single(Lay(pick: false, laid: false).Elements("object"));
        Assert.Single(Lay(d => { d.BrickType1 = 0; d.BrickType2 = 0; }).Elements("object"));
    }

    [Fact]
    public void WallWithSlopedSidesGetsItsBricksAndOnlyThoseAtTheSlopeAreCut()
    {
        XElement model = Lay(wall: "0 0 0|1000 0 0|800 0 500|200 0 500");

        Func<string, bool> cut = brick => Objects(model, "BooleanPart").Any(c => (string)c.Attribute("Father") == Objects(model, "Beam").Single(b => Brick(b) == brick).Attribute("id").Value);
        Assert.True(cut("1000 -125 0-780 -125 0 65*120"));
        Assert.False(cut("260 -125 0-510 -125 0 65*120"));
    }

    [Fact]
    public void SideMarginsMoveEveryCornerOfTheSurface()
    {
        XElement surface = Objects(Lay(d => { d.OutVerMALeft = 30; d.OutVerMARight = 30; d.OutInclinedLine = 15; }, wall: "200 0 0|1000 0 0|1000 0 500|0 0 500|0 0 300"), "SurfaceTreatment").Single();

        Assert.Equal(new[] { "30 -125 500", "970 -125 0", "970 -125 500" }, surface.Elements("point").Select(p => (string)p.Attribute("value")).Where(v => !v.Contains('.')));
    }

    [Fact]
    public void CornerBricksAreLaidOnce()
    {
        string[] bricks = Objects(Lay(d => { d.LeftTopCoComBox = 1; d.CoTopLTotLen = 370; d.CoTopLWidth = 120; }), "Beam").Select(Brick).ToArray();

        Assert.Equal(bricks.Distinct().Count(), bricks.Length);
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(2, HostRunner.PluginRunner.Run(typeof(Actions).Assembly, false, "CS_Bricks_on_wall_m004"));
            closer.WaitFor(1);
        }

        Assert.Single(XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object"));
    }

    [Fact]
    public void DialogShowsACornersLengthsWhenItIsOnPairsTheMaterialAndAppliesTheValues()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (var form = new CS_Bricks_on_wall_m004())
        {
            Func<string, object> field = name => typeof(CS_Bricks_on_wall_m004).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Action<string> handler = name => typeof(CS_Bricks_on_wall_m004).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            var catalog = (Tekla.Structures.Dialog.UIControls.MaterialCatalog)field("materialCatalog");
            form.Show();
            ((TabControl)field("tabControl")).SelectedIndex = 1;
            Assert.False(((Control)field("secondBoxC")).Visible);
            ((ComboBox)field("layerComboD")).SelectedIndex = 1;
            Assert.True(((Control)field("secondBoxC")).Visible);
            // The typed material goes to the catalog when it opens (closed here), the chosen one to the field.
            ((TabControl)field("tabControl")).SelectedIndex = 0;
            ((Control)field("materialBox")).Text = "BRICK";
            catalog.PerformClick();
            Assert.Equal("BRICK", catalog.SelectedMaterial);
            catalog.SelectedMaterial = "C30";
            handler("SaveMaterialAttribute");
            ((Control)field("brickLengthBox")).Text = "240";
            handler("ApplyClicked");
        }

        string[] lines = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Bricks_on_wall_m004.standard"));
        Assert.Contains("UpperLength=240", lines);
        Assert.Contains("LeftTopCoComBox=1", lines);
        Assert.Contains("UpperMaterial=C30", lines);
    }
}
