using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Slab_Bars_Net_m018;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SlabBarsTests
{
    /// <summary>A fresh copy of model.xml (the slab, the catalog and its pick) as the model, with the
    /// dialog's values as its attribute file; returns its folder.</summary>
    private static string NewModel(params string[] attributes)
    {
        string folder = Path.Combine(Path.GetTempPath(), "052_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        File.WriteAllLines(Path.Combine(folder, "attributes", "CS_Slab_Bars_Net_m018.standard"), attributes);
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>The plug-in run by the host runner on the model; returns the runner's exit code.</summary>
    private static int Run(params string[] attributes)
    {
        NewModel(attributes);
        return HostRunner.PluginRunner.Run(typeof(CSBorderCladdingProfiles).Assembly, false);
    }

    private static T[] Stored<T>() where T : ModelObject
    {
        ModelObjectEnumerator objects = new Model().GetModelObjectSelector().GetAllObjectsWithType(new[] { typeof(T) });
        var list = new System.Collections.Generic.List<T>();
        while (objects.MoveNext()) list.Add((T)objects.Current);
        return list.ToArray();
    }

    private static string Line(RebarGroup group, int bar)
    {
        ArrayList points = ((RebarGeometry)group.GetRebarGeometries(false)[bar]).Shape.Points;
        return string.Join(" / ", points.Cast<Point>().Select(p => Math.Round(p.X, 3) + " " + Math.Round(p.Y, 3) + " " + Math.Round(p.Z, 3)));
    }

    [Fact]
    public void TopAndBottomBarGroupsFillTheSlabInsideTheCoverWithTheHookAsked()
    {
        Assert.Equal(0, Run("TopAsBott=1", "TopGradePri=B500B", "TopDiaPri=12", "BottGradePri=B500B", "BottDiaPri=10",
            "LeftBottHookPri=1", "LeftBottLenPri=100", "SpacBarsBottPri=250"));

        RebarGroup[] groups = Stored<RebarGroup>();
        // Top primary and secondary, then bottom primary and secondary, each with its default class.
        Assert.Equal(new[] { 14, 9, 3, 13 }, groups.Select(g => g.Class));
        Assert.Equal(new[] { "12", "12", "10", "10" }, groups.Select(g => g.Size));
        Assert.All(groups, g => Assert.Equal(4, g.Father.Identifier.ID));
        // 25 cover plus half the bar (14 actual), 200 apart over 2936: 16 bars along X.
        Assert.Equal(16, groups[0].GetNumberOfRebars());
        Assert.Equal("25 32 932 / 3975 32 932", Line(groups[0], 0));
        Assert.Equal("32 25 946 / 32 2975 946", Line(groups[1], 0));
        // The bottom layer's 250 spreads evenly: 13 bars; its left hook: 90 degrees, 100 long.
        Assert.Equal(13, groups[2].GetNumberOfRebars());
        Assert.Equal("31 2969 1069 / 3975 2969 1069", Line(groups[2], 12));
        Assert.Equal(RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK, groups[2].StartHook.Shape);
        Assert.Equal(new[] { 90.0, 100.0, 40.0 }, new[] { groups[2].StartHook.Angle, groups[2].StartHook.Length, groups[2].StartHook.Radius });
        Assert.Equal(RebarHookData.RebarHookShapeEnum.NO_HOOK, groups[2].EndHook.Shape);
    }

    [Fact]
    public void StraightBottomBarsBecomeOneMeshOverTheSlab()
    {
        Assert.Equal(0, Run("BarTypeBott=0", "TopRebars=2", "PrimaryBarDir=1", "BottGradePri=B500B", "BottDiaPri=10"));

        Assert.Empty(Stored<RebarGroup>());
        RebarMesh mesh = Stored<RebarMesh>().Single();
        Assert.Equal(new object[] { 4, "10", "10", "B500B", 3 }, new object[] { mesh.Father.Identifier.ID, mesh.LongitudinalSize, mesh.CrossSize, mesh.Grade, mesh.Class });
        Assert.Equal(new[] { "0 0 1069", "0 3000 1069", "4000 3000 1069", "4000 0 1069" }, mesh.Polygon.Points.Cast<Point>().Select(p => p.X + " " + p.Y + " " + p.Z));
        // 200 apart inside the covers and the bar: 14 along, 19 across.
        Assert.Equal(Enumerable.Repeat(200.0, 14), mesh.LongitudinalDistances.Cast<double>());
        Assert.Equal(Enumerable.Repeat(200.0, 19), mesh.CrossDistances.Cast<double>());
        Assert.Equal(RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_BELOW, mesh.CrossBarLocation);
        Assert.Equal(new[] { 25.0, 25.0, 25.0, 25.0, 25.0 }, mesh.OnPlaneOffsets.Cast<double>());
    }

    [Fact]
    public void ASingleLayerIsCentredInTheSlabWhenNotPlacedAtItsDistance()
    {
        Assert.Equal(0, Run("TopRebars=2", "PlaceCentral=0", "BottGradePri=B500B", "BottDiaPri=10"));

        RebarGroup[] groups = Stored<RebarGroup>();
        // (200 - 2 x 12) / 2 from the face: the two directions meet at mid-height.
        Assert.Equal("25 31 1006 / 3975 31 1006", Line(groups[0], 0));
        Assert.Equal("31 25 994 / 31 2975 994", Line(groups[1], 0));
    }

    [Fact]
    public void StartNumbersThatAreNoNumbersStillGiveTheMesh()
    {
        Assert.Equal(0, Run("BarTypeBott=0", "TopRebars=2", "BottGradePri=B500B", "BottDiaPri=10", "TopPriStart=A", "BottPriStart=B"));
        Assert.Single(Stored<RebarMesh>());
    }

    [Fact]
    public void TurnedBarsKeepTheTopDistance()
    {
        Assert.Equal(0, Run("PrimaryBarDir=2", "DirectionUp=2", "TopDisTop=60"));
        // 60 plus half the bar on the start side of the secondary bars, not 25.
        Assert.Equal("64 25 937 / 64 2975 937", Line(Stored<RebarGroup>()[1], 0));
    }

    [Fact]
    public void ANarrowSlabNotchedFromBelowGetsBarsOnBothSidesOfTheNotch()
    {
        string folder = NewModel("TopRebars=2", "SpacBarsBottPri=1000");
        XDocument model = XDocument.Load(Path.Combine(folder, "model.xml"));
        XElement slab = model.Root.Element("object");
        slab.Elements("point").Remove();
        foreach (string xy in new[] { "0 0", "1500 0", "1500 200", "2500 200", "2500 0", "4000 0", "4000 400", "0 400" })
            slab.Add(new XElement("point", new XAttribute("value", xy + " 1000")));
        model.Save(Path.Combine(folder, "model.xml"));

        Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSBorderCladdingProfiles).Assembly, false));
        RebarGroup[] groups = Stored<RebarGroup>();
        Assert.Equal("25 29 1071 / 1475 29 1071", Line(groups[0], 0));
        Assert.Equal("2525 29 1071 / 3975 29 1071", Line(groups[1], 0));
    }

    [Fact]
    public void NothingPickedMakesNoBars()
    {
        string folder = NewModel();
        XDocument model = XDocument.Load(Path.Combine(folder, "model.xml"));
        model.Root.Elements("pick").Remove();
        model.Save(Path.Combine(folder, "model.xml"));

        // The run reports failure and nothing is made.
        Assert.Equal(2, HostRunner.PluginRunner.Run(typeof(CSBorderCladdingProfiles).Assembly, false));
        Assert.Empty(Stored<Reinforcement>());
    }

    /// <summary>Chooses the row of the next list dialog that opens and presses its OK.</summary>
    private static Timer Choose(int row)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dialog == null) return;
            timer.Stop();
            dialog.Controls.OfType<ListBox>().Single().SelectedIndex = row;
            dialog.DialogResult = DialogResult.OK;
        };
        timer.Start();
        return timer;
    }

    [Fact]
    public void BarsPickedFromTheCatalogAreWrittenWithTheirBendingRadius()
    {
        string folder = NewModel();
        using (var form = new CSSlabBarsNetForm89())
        {
            form.Show();
            T C<T>(string name) where T : Control => form.Controls.Find(name, true).OfType<T>().Single();
            // The secondary bars from the catalog button, the primary ones from the list a double
            // click on their size opens.
            using (Choose(1))
                form.Controls.Find("Catalog1", true).OfType<Button>().Single().PerformClick();
            Assert.Equal(new[] { "12", "B500B", "48" }, new[] { C<TextBox>("BottDiaSec").Text, C<TextBox>("BottGradeSec").Text, C<TextBox>("LeftBottRadSec").Text });
            using (Choose(0))
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C<TextBox>("BottDiaPri"), new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "10", "B500B", "40" }, new[] { C<TextBox>("BottDiaPri").Text, C<TextBox>("BottGradePri").Text, C<TextBox>("LeftBottRadPri").Text });
            ((Button)form.Controls.Find("okButton", true).Single()).PerformClick();
        }

        string[] standard = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Slab_Bars_Net_m018.standard"));
        Assert.Contains("BottDiaSec=12", standard);
        Assert.Contains("LeftBottRadSec=48", standard);
        Assert.Contains("BottDiaPri=10", standard);
    }

    [Fact]
    public void ARadiusThatIsNoNumberStillLetsTheCatalogChoose()
    {
        NewModel();
        using (var form = new CSSlabBarsNetForm89())
        {
            form.Show();
            TextBox radius = form.Controls.Find("LeftBottRadPri", true).OfType<TextBox>().Single();
            radius.Text = "abc";
            using (Choose(0))
                form.Controls.Find("Catalog2", true).OfType<Button>().Single().PerformClick();
            Assert.Equal("40", radius.Text);
        }
    }

    [Fact]
    public void DialogAppliesItsChoicesAndGetBringsThemBack()
    {
        string folder = NewModel();
        using (var form = new CSSlabBarsNetForm89())
        {
            form.Show();
            T C<T>(string name) where T : Control => form.Controls.Find(name, true).OfType<T>().Single();
            void Press(string name) => ((Button)form.Controls.Find(name, true).Single()).PerformClick();
            // Spacing by number takes the number and leaves the spacing; a mesh hides the hooks.
            C<ComboBox>("SpacTypBotPri").SelectedIndex = 1;
            Assert.True(C<TextBox>("NumberBarsBottPri").Enabled && !C<TextBox>("SpacBarsBottPri").Enabled);
            C<ComboBox>("BarTypeBott").SelectedIndex = 0;
            Assert.False(C<TextBox>("LeftBottLenPri").Visible);
            C<TextBox>("NumberBarsBottPri").Text = "12";
            Press("applyButton");
            C<TextBox>("NumberBarsBottPri").Text = "3";
            Press("getButton");
            Assert.Equal("12", C<TextBox>("NumberBarsBottPri").Text);
            Press("onOffButton");
            Assert.False(C<CheckBox>("NumberBarsBottPriCheck").Checked);
            // The about tab: the hidden text's placeholder.
            Assert.Equal("#5811", C<Label>("Label68").Text);
            Press("cancelButton");
            Assert.False(form.Visible);
        }

        string[] standard = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Slab_Bars_Net_m018.standard"));
        Assert.Contains("SpacTypBotPri=1", standard);
        Assert.Contains("BarTypeBott=0", standard);
        Assert.Contains("NumberBarsBottPri=12", standard);
    }

    /// <summary>A stream that hands out at most three bytes a read, as network streams do.</summary>
    private sealed class ShortReads : MemoryStream
    {
        public ShortReads(byte[] data) : base(data) { }
        public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 3));
    }

    [Fact]
    public void AStoredBlockReadInShortPiecesComesOutWhole()
    {
        byte[] text = System.Text.Encoding.ASCII.GetBytes("slab bars");
        // Last block, stored type; its length (XORed with 0x65D4) on the next byte boundary; the bytes as they are.
        int length = text.Length ^ 0x65D4;
        byte[] block = new byte[] { 1 | 5 << 1, (byte)length, (byte)(length >> 8) }.Concat(text).ToArray();
        var output = new MemoryStream();

        Inflater.CopyStream(new ShortReads(block), output);

        Assert.Equal(text, output.ToArray());
    }
}
