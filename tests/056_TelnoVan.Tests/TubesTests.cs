using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using TelnoVan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TubesTests
{
    /// <summary>A fresh copy of model.xml (two slabs side by side, a floor above, the tube run picked) as the model folder.</summary>
    private static string NewModel(Action<XElement> change = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "056_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        if (change != null) change(model.Root);
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>
    /// Runs the job behind the licence check on the picked tube: fields left unset as the runner hands
    /// them in, levels limited to -1000..1000, scan plane and tubes at mid-depth, no exits, nothing
    /// joined to the slabs; then the settings given. Returns the committed model.
    /// </summary>
    private static XElement Route(Action<StructuresData> set, Action<XElement> change = null)
    {
        string folder = NewModel(change);
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        data.topLevelLimit = 1000; data.bottomLevelLimit = -1000;
        data.positionPlaneCB = 0; data.positionNumber = 0; data.startCBup = 0; data.endCBup = 0;
        data.j_slopesCB1 = 1; data.j_slopesCB2 = 1; data.resultTubesToSlabs = 3;
        set(data);
        var plugin = new CsNetM063TubesInFloorSlabs(data);
        Assert.True(plugin.RouteTubes(plugin.DefineInput()));
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    /// <summary>The objects of the type the run made (at any depth), each as its points joined by "|".</summary>
    private static string[] Made(XElement model, string type)
    {
        return model.Descendants("object").Where(o => (string)o.Attribute("type") == type && (int)o.Attribute("id") > 20)
            .Select(o => string.Join("|", o.Attribute("StartPoint") != null
                ? new[] { (string)o.Attribute("StartPoint"), (string)o.Attribute("EndPoint") }
                : o.Elements("point").Select(p => (string)p.Attribute("value")).ToArray())).ToArray();
    }

    private static string[] Pairs(XElement model, string type, string first, string second)
    {
        return model.Elements("object").Where(o => (string)o.Attribute("type") == type)
            .Select(o => (string)o.Attribute(first) + "-" + (string)o.Attribute(second)).ToArray();
    }

    [Fact]
    public void RunCutsTheTubesIntoSlabPiecesOpensTheJointAndWeldsThePieces()
    {
        XElement model = Route(d => { d.resultTubesToSlabs = 2; d.splicesPicCB = 3; d.splicesValue = 0; d.curvesPicCB = 5; d.curvesValue = 20; });

        // One piece per tube and slab at the slab's mid-depth; the bend shortened by 20 on both sides.
        Assert.Equal(new[] { "500 1500 100|2000 1500 100", "2000 1500 100|3000 1500 100", "3000 1500 100|4480 1500 100", "4500 1520 100|4500 2500 100" },
            Made(model, "Beam").Take(4));
        // An opening on each side of the joint, from the slab top to 50 below the tube.
        Assert.Equal(new[] { "1-27", "2-30" }, Pairs(model, "BooleanPart", "Father", "OperativePart"));
        Assert.Equal(new[] { "2950 1500 200|2950 1500 35", "3050 1500 200|3050 1500 35" }, Made(model, "Beam").Skip(4));
        Assert.Equal(new[] { "1-21", "1-22", "2-23", "2-24" }, Pairs(model, "Weld", "MainObject", "SecondaryObject"));
    }

    [Fact]
    public void ExitsBendTheEndPiecesThroughTheSlabFacesAndOpenThem()
    {
        XElement model = Route(d => { d.startCBup = 1; d.e_start = 50; d.startCBdown = 1; d.endCBup = 4; d.e_end = -60; d.rValueEnd = 40; d.endCBdown = 2; });

        // Up 50 over the top face at the start with a sharp corner, down 60 under the bottom at the end, rounded.
        Assert.Equal(new[] { "500 1500 250|500 1500 100|2000 1500 100", "4500 1500 100|4500 2500 100|4500 2500 -60" }, Made(model, "PolyBeam"));
        Assert.Equal("40", (string)model.Descendants("point").Single(p => p.Attribute("Chamfer.X") != null).Attribute("Chamfer.X"));
        // The openings run from the face the exit leaves through to the tube.
        Assert.Equal(new[] { "500 1500 201|500 1500 100", "4500 2500 1|4500 2500 100" }, Made(model, "Beam").Where(b => b.StartsWith("4500 2500") || b.StartsWith("500 1500 2")));
    }

    [Fact]
    public void LevelsFollowTheReferencePlanesTheEndOffsetsAndTheDimensionList()
    {
        // Tube tops 50 under the slab top; +10 at the start, -20 at the joint, -30 at the end.
        XElement model = Route(d => { d.j_slopesCB1 = 0; d.levelCB1 = 50; d.j_slopesCB2 = 0; d.off_st = 10; d.off_end = -30; d.LeftDimensionLine = "-20"; });

        Assert.Equal(new[] { "500 1500 145|2000 1500 127", "2000 1500 127|3000 1500 115", "3000 1500 115|4500 1500 109", "4500 1500 109|4500 2500 105" },
            Made(model, "Beam").Take(4));
    }

    [Fact]
    public void AfterAGapBetweenTheSlabsTheTubeKeepsItsSlopeFromTheGapsMiddle()
    {
        // The second slab starts 200 on: its group's level starts mid-gap, 100 before its first piece.
        XElement model = Route(d => { d.j_slopesCB1 = 0; d.levelCB1 = 50; d.j_slopesCB2 = 0; d.off_st = 10; d.off_end = -30; },
            m => { foreach (XElement p in m.Elements("object").Single(o => (string)o.Attribute("id") == "2").Elements("point").Where(p => ((string)p.Attribute("value")).StartsWith("3000")))
                p.SetAttributeValue("value", "3200" + ((string)p.Attribute("value")).Substring(4)); });

        Assert.Equal(new[] { "3200 1500 123.4|4500 1500 113", "4500 1500 113|4500 2500 105" }, Made(model, "Beam").Skip(2).Take(2));
    }

    [Fact]
    public void SplicesTakeTheNamedConnectionAndBendsTheConfigurationFileRow()
    {
        XElement model = Route(d =>
        {
            d.splicesPicCB = 2; d.splicesNameCpp = "TubeSplice"; d.splicesConf = "standard"; d.splicesCB = 3;
            d.curvesPicCB = 1; d.curvesBrowse = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bends.conf");
        });

        XElement splice = model.Elements("object").Single(o => (string)o.Attribute("type") == "Connection");
        Assert.Equal(new[] { "TubeSplice", "-1", "standard", "0 0 1000" }, new[] { "Name", "Number", "attributes", "UpVector" }.Select(n => (string)splice.Attribute(n)));
        Assert.Equal(new[] { "21", "22" }, splice.Elements("input").Select(i => (string)i.Attribute("object")));
        // The 90 degree row of the file mitres the bend with a fitting on each piece.
        Assert.Equal(new[] { "4500 1500 100-23", "4500 1500 100-24" }, Pairs(model, "Fitting", "Plane.Origin", "Father"));
    }

    [Fact]
    public void SpliceListRowAfterABadRowJoinsThePieceBentOutAtTheStart()
    {
        string conf = Path.GetTempFileName();
        File.WriteAllLines(conf, new[] { "D30 x", "D30 3 TubeSplice standard" });
        XElement model = Route(d => { d.startCBup = 1; d.e_start = 50; d.splicesPicCB = 1; d.splicesBrowse = conf; });

        Assert.Equal("TubeSplice", (string)model.Elements("object").Single(o => (string)o.Attribute("type") == "Connection").Attribute("Name"));
    }

    [Fact]
    public void BendsFileRowAfterABadRowStillApplies()
    {
        string conf = Path.GetTempFileName();
        File.WriteAllLines(conf, new[] { "D30 x 190 2 3", "D30 80 100 2 4" });
        XElement model = Route(d => { d.curvesPicCB = 1; d.curvesBrowse = conf; });

        Assert.Equal(new[] { "4500 1500 100-23", "4500 1500 100-24" }, Pairs(model, "Fitting", "Plane.Origin", "Father"));
    }

    [Fact]
    public void LevelLimitsChooseTheFloorAndAMissingLimitStopsWithItsMessage()
    {
        XElement upper = Route(d => { d.topLevelLimit = 3300; d.bottomLevelLimit = 2900; });
        Assert.Equal(new[] { "500 1500 3100|2000 1500 3100", "2000 1500 3100|4500 1500 3100", "4500 1500 3100|4500 2500 3100" }, Made(upper, "Beam"));

        using (var closer = new ModalCloser())
        {
            Assert.Empty(Made(Route(d => d.bottomLevelLimit = int.MinValue), "Beam"));
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(2, HostRunner.PluginRunner.Run(typeof(CsNetM063TubesInFloorSlabs).Assembly, false));
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }

        Assert.Empty(Made(XDocument.Load(Path.Combine(folder, "model.xml")).Root, "Beam"));
    }
}
