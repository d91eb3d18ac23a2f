using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CS_Spiral_concrete_stairs_Net_m006;
using Xunit;
using Plugin = CS_Spiral_concrete_stairs_Net_m006.CS_Spiral_concrete_stairs_Net_m006;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StairTests
{
    /// <summary>A fresh copy of model.xml as the model folder.</summary>
    private static string NewModel(Action<XElement> edit = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "053_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        edit?.Invoke(model.Root);
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the picks of the model; returns the committed model.</summary>
    private static XElement Stair(Action<PluginData> set, Action<XElement> edit = null)
    {
        string folder = NewModel(edit);
        // Fields the dialog left empty, as the runner hands them in.
        var data = new PluginData();
        foreach (FieldInfo field in typeof(PluginData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new Plugin(data);
        plugin.BuildStair(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Objects(XElement model, string type, string name = null)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == type && (name == null || (string)e.Attribute("Name") == name)).ToArray();
    }

    private static string[] Points(XElement plate)
    {
        return plate.Elements("point").Select(p => (string)p.Attribute("value")).ToArray();
    }

    [Fact]
    public void TurningStairIsSlicedIntoRisingChamferedStepsOfOneCastUnit()
    {
        XElement model = Stair(d =>
        {
            d.depthBoxValue = 150; d.materialBoxString = "C25/30"; d.classBoxString = "3"; d.nameBoxString = "STEP";
            d.prefixBoxValue = "ST"; d.startNumberBoxValue = 5; d.crtAsmblyBoxValue = 1;
        });

        XElement[] steps = Objects(model, "ContourPlate", "STEP");
        // Nine lines, eight steps: 1600 over seven rises.
        Assert.Equal(8, steps.Length);
        Assert.Equal(new[] { "0 1000 0", "0 0 0", "400 0 0", "400 1000 0" }, Points(steps[0]));
        // The winder about the inner corner takes the slab's outer corner into its outline.
        Assert.Equal(new[] { "1000 1000 685.714286", "1400 0 685.714286", "2000 0 685.714286" }, Points(steps[3]));
        Assert.Contains("1000 2400 1600", Points(steps[7]));
        // The soffit 150 below the line through the back corners, starting 150 under the foot.
        Assert.Equal(new[] { "-310.20007", "-310.20007", "-160.20007", "-160.20007" }, steps[0].Elements("point").Select(p => (string)p.Attribute("Chamfer.DZ2")));
        Assert.Equal(new[] { "C25/30", "3", "ST", "5" }, new[] { "Material", "Class", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber" }.Select(a => (string)steps[5].Attribute(a)));
        XElement castUnit = Objects(model, "Assembly").Single();
        Assert.Equal(steps[0].Attribute("id").Value, (string)castUnit.Attribute("MainPart"));
        Assert.Equal(steps.Skip(1).Select(s => s.Attribute("id").Value), castUnit.Elements("secondary").Select(s => (string)s.Attribute("id")));
    }

    [Fact]
    public void SteelStepsAreWeldedInTurnAndGetNosingsCutIntoThem()
    {
        XElement model = Stair(d =>
        {
            d.depthBoxValue = 150; d.materialBoxString = "S235"; d.nameBoxString = "STEP"; d.crtAsmblyBoxValue = 1;
            d.antiScrtCboxValue = 1; d.footAntiBoxValue = 0; d.cutOutBoxValue = 1; d.incInCastUBoxValue = 1;
            d.profileBoxValue = "L30*30*3"; d.antiSMatBoxValue = "S235"; d.antiSNameBoxValue = "NOSE"; d.antiSPrefixBoxValue = "N"; d.antiSStartNBoxValue = 7;
        });

        string[] steps = Objects(model, "ContourPlate", "STEP").Select(s => s.Attribute("id").Value).ToArray();
        XElement[] noses = Objects(model, "Beam", "NOSE");
        // No nosing on the foot step; the last one 50 in from both sides and 10 into the tread.
        Assert.Equal(7, noses.Length);
        Assert.Equal("1050 1810 1600-1950 1810 1600", noses.Last().Attribute("StartPoint").Value + "-" + noses.Last().Attribute("EndPoint").Value);
        Assert.Equal(new[] { "N", "7" }, new[] { "PartNumber.Prefix", "PartNumber.StartNumber" }.Select(a => (string)noses[0].Attribute(a)));
        Assert.Equal(steps.Skip(1), Objects(model, "BooleanPart").Select(c => (string)c.Attribute("Father")));
        Assert.Equal(steps.Take(7).Zip(steps.Skip(1), (a, b) => a + "-" + b),
            Objects(model, "Weld").Select(w => w.Attribute("MainObject").Value + "-" + w.Attribute("SecondaryObject").Value));
        // Each nosing's assembly joins its step's.
        XElement lastStep = Objects(model, "Assembly").Single(a => (string)a.Attribute("MainPart") == steps.Last());
        Assert.Equal(noses.Last().Attribute("id").Value, (string)Objects(model, "Assembly").Single(a => a.Attribute("id").Value == (string)lastStep.Element("subassembly").Attribute("id")).Attribute("MainPart"));
    }

    [Fact]
    public void FixedFirstAndLastRisesComeOffTheHeightBeforeTheRestIsShared()
    {
        XElement model = Stair(d => { d.depthBoxValue = 150; d.firstStepBoxValue = 100; d.lastStepBoxValue = 100; });

        // 1600 - 100 - 100 over the five other rises: 280 each.
        Assert.Equal(new[] { "0", "100", "380", "660", "940", "1220", "1500", "1600" },
            Objects(model, "ContourPlate").Skip(1).Select(s => Points(s)[0].Split(' ')[2]));
    }

    [Fact]
    public void EmptyFieldsGiveLooseStepsOfTheDefaults()
    {
        XElement model = Stair(d => { });

        XElement[] steps = Objects(model, "ContourPlate").Skip(1).ToArray();
        Assert.Equal(8, steps.Length);
        Assert.Equal(new[] { "#6863", "#6854", "#6712", "#7562" }, new[] { "Name", "Material", "Class", "AssemblyNumber.Prefix" }.Select(a => (string)steps[0].Attribute(a)));
        Assert.Empty(Objects(model, "Assembly"));
        Assert.Empty(Objects(model, "Beam"));
    }

    [Fact]
    public void EachStepOfASlabDrawnFromItsInnerFootCornerStartsOnItsOwnLine()
    {
        // A quarter-turn slab listed from its inner foot corner: the outer edge trace finds no corner left to turn at.
        XElement model = Stair(d => d.depthBoxValue = 150, m =>
        {
            XElement slab = m.Element("object");
            slab.Elements("point").Remove();
            slab.Add(new[] { "0 0 0", "1000 0 0", "600 1400 0", "-1200 2000 0", "-1200 1000 0", "-400 800 0" }.Select(p => new XElement("point", new XAttribute("value", p))));
            m.Elements("pick").Skip(3).Remove();
            m.Add(new[] { "1000 0 0", "0 0 0", "800 700 0", "-200 400 0", "600 1400 0", "-400 800 0", "-1200 2000 0", "-1200 1000 0" }.Select(p => new XElement("pick", new XAttribute("type", "point"), new XAttribute("value", p))));
        });

        Assert.Equal(new[] { "0 0 0 1000 0 0", "-200 400 800 800 700 800", "-400 800 1600 600 1400 1600" },
            Objects(model, "ContourPlate").Skip(1).Select(s => string.Join(" ", Points(s).Take(2))));
    }

    [Fact]
    public void APickThatIsNoSlabIsAskedAgain()
    {
        XElement model = Stair(d => d.depthBoxValue = 150, m => m.Element("pick").AddBeforeSelf(
            XElement.Parse("<object type='Beam' id='9' Profile='PL200' StartPoint='0 -500 0' EndPoint='2000 -500 0'/>"), XElement.Parse("<pick type='object' id='9'/>")));

        Assert.Equal(8, Objects(model, "ContourPlate").Length - 1);
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(Plugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Single(Objects(XDocument.Load(Path.Combine(folder, "model.xml")).Root, "ContourPlate"));
    }
}
