using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CS_Seam_anchors_Net_m031;
using Xunit;
using Plugin = CS_Seam_anchors_Net_m031.CS_Seam_anchors_Net_m031;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SeamAnchorTests
{
    /// <summary>A fresh copy of model.xml as the model folder.</summary>
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "051_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Message boxes the last run showed.</summary>
    private static int shown;

    /// <summary>Runs the job behind the licence check on the two picked panels; returns the committed model.</summary>
    private static XElement Anchors(Action<Plugin.StructuresData> set)
    {
        string folder = NewModel();
        // Fields the dialog left empty, as the runner hands them in.
        var data = new Plugin.StructuresData();
        foreach (FieldInfo field in typeof(Plugin.StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new Plugin(data);
        using (var closer = new ModalCloser())
        {
            plugin.PlaceSeamAnchors(plugin.DefineInput());
            shown = closer.Closed;
        }
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Objects(XElement model, string type)
    {
        return model.Elements("object").DescendantsAndSelf("object").Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    /// <summary>The point inputs of each object (a polygon input as its points).</summary>
    private static string[] Inputs(XElement[] objects)
    {
        return objects.SelectMany(o => o.Elements("input")).SelectMany(i => i.Elements("point").Select(p => (string)p.Attribute("value")).DefaultIfEmpty((string)i.Attribute("value")))
            .Where(v => v != null).ToArray();
    }

    private static string Attribute(XElement o, string name)
    {
        return (string)o.Elements("attribute").Single(a => (string)a.Attribute("name") == name).Attribute("value");
    }

    [Fact]
    public void AnchorsAtBothEndsAsDetailMacroAndWeldedComponentOffTheCentreByTheEccentricity()
    {
        XElement model = Anchors(d =>
        {
            d.dist_start = 500; d.dist_end = 500; d.excentr = 30;
            d.det3 = 1; d.det_appl3 = 9;
            d.det1 = 2;
            d.ccp_name2 = "ANCHOR"; d.ccp_connection2 = 2;
            d.w1_size = 6; d.w1_root_face_thick = 2; d.w1_stitch = 1;
        });

        // Details on the main (bottom) panel's axis, 500 in from both ends, eccentricity to the other side.
        XElement[] details = Objects(model, "Detail");
        Assert.Equal(new[] { "500 0 0", "5500 0 0" }, Inputs(details));
        Assert.All(details, x => Assert.Equal(new[] { "90001008", "1", "6", "-30" },
            new[] { (string)x.Attribute("Number"), (string)x.Element("input").Attribute("object"), Attribute(x, "#17146"), Attribute(x, "#17124") }));
        // The macro on the secondary (top) panel's joint face, 30 off its centre.
        XElement[] macros = Objects(model, "Component").Where(c => (string)c.Attribute("Number") == "8").ToArray();
        Assert.Equal(new[] { "500 -30 200", "500 -30 200", "5500 -30 200", "5500 -30 200" }, Inputs(macros));
        // The custom component's bar welded to the top panel.
        XElement[] bars = Objects(model, "Beam").Where(b => (string)b.Attribute("Name") == "ANCHOR_BAR").ToArray();
        Assert.Equal(new[] { "500 -30 200", "5500 -30 200" }, bars.Select(b => (string)b.Attribute("StartPoint")));
        XElement[] welds = Objects(model, "Weld");
        Assert.Equal(bars.Select(b => (string)b.Attribute("id")), welds.Select(w => (string)w.Attribute("SecondaryObject")));
        Assert.All(welds, w => Assert.Equal(new[] { "2", "6", "2" },
            new[] { "MainObject", "SizeAbove", "RootFaceAbove" }.Select(a => (string)w.Attribute(a))));
        Assert.Equal(0, shown);
    }

    [Fact]
    public void EmptyDistancesTake150AtBothEndsAndOnlyRightKeepsTheLastAnchor()
    {
        XElement model = Anchors(d => { d.det3 = 1; d.left_right = 2; });

        Assert.Equal(new[] { "5850 0 0" }, Inputs(Objects(model, "Detail")));
    }

    [Fact]
    public void ExtraDistancesAndDetailsFillTheSeamAndTheComponentJoinsTheCastUnit()
    {
        XElement model = Anchors(d =>
        {
            d.dist_start = 500; d.dist_end = 500; d.det3 = 1;
            d.extra_dist_start = "200"; d.nr_extra_det = 1; d.extra_dist_end = "300";
            d.ccp_name4 = "ANCHOR"; d.ccp_connection4 = 3;
        });

        // 500 and 200 from the start, the free 4500 in two steps, 300 and 500 from the end.
        Assert.Equal(new[] { "500 0 0", "700 0 0", "2950 0 0", "5200 0 0", "5500 0 0" }, Inputs(Objects(model, "Detail")));
        XElement assembly = Objects(model, "Assembly").Single(a => (string)a.Attribute("MainPart") == "1");
        Assert.Equal(Objects(model, "Beam").Where(b => (string)b.Attribute("Name") == "ANCHOR_BAR").Select(b => (string)b.Attribute("id")),
            assembly.Elements("secondary").Select(e => (string)e.Attribute("id")));
        Assert.Empty(Objects(model, "Weld"));
    }

    [Fact]
    public void EccentricityOutsideThePanelsPlacesNoMacroAndWarnsForEachPosition()
    {
        XElement model = Anchors(d => { d.dist_start = 500; d.dist_end = 500; d.det1 = 2; d.excentr = 500; });

        Assert.Empty(Objects(model, "Component"));
        Assert.Equal(2, shown);
    }

    [Fact]
    public void ASecondMacroSlotAfterOneWithoutHitsWarnsTooAndThePlaneIsPutBack()
    {
        XElement model = Anchors(d => { d.dist_start = 500; d.dist_end = 500; d.det1 = 2; d.det2 = 2; d.excentr = 500; d.global_dir = 1; });

        Assert.Empty(Objects(model, "Component"));
        Assert.Equal(4, shown);

        var p = new Tekla.Structures.Model.Model().GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal.Transform(new Tekla.Structures.Geometry3d.Point(1000, 1000, 1000));
        Assert.Equal(new[] { 1000.0, 1000, 1000 }, new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3)));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(2, HostRunner.PluginRunner.Run(typeof(Plugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(2, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Count());
    }
}
