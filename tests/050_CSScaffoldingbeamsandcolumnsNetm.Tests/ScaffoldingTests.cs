using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Tekla.Structures.Plugins;
using Xunit;
using Plugin = CS_Scaffolding_beams_and_columns_Net_m039.CS_Scaffolding_beams_and_columns_Net_m039;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScaffoldingTests
{
    /// <summary>A fresh copy of model.xml as the model folder.</summary>
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "050_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the two picked points; returns the committed model and the messages shown.</summary>
    private static XElement Scaffold(Action<Plugin.StructuresData> set, out int messages)
    {
        string folder = NewModel();
        // Fields the dialog left empty, as the runner hands them in.
        var data = new Plugin.StructuresData();
        foreach (FieldInfo field in typeof(Plugin.StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)PluginBase.DefaultString : field.FieldType == typeof(int) ? (object)PluginBase.DefaultInt : PluginBase.DefaultDouble);
        set(data);
        var plugin = new Plugin(data);
        using (var closer = new ModalCloser())
        {
            Assert.True(plugin.Scaffold(plugin.DefineInput()));
            closer.WaitFor(0);
            messages = closer.Closed;
        }
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Objects(XElement model, string type)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    private static string Uda(XElement element, string name)
    {
        return (string)element.Elements("uda").SingleOrDefault(u => (string)u.Attribute("name") == name)?.Attribute("value");
    }

    [Fact]
    public void OneRailIsPlacedTrimmedAndGivenItsAttributes()
    {
        int messages;
        XElement model = Scaffold(d =>
        {
            d.combo1 = 1; d.combo2 = 0; d.beamStartOffset = 100; d.beamLength = 2000;
            d.onPlaneCombo = 1; d.onPlane = 10; d.atDepthCombo = 1; d.atDepth = 5; d.rotationCombo = 1; d.rotation = 15;
            d.name = "RAIL"; d.Class = "4"; d.partPrefix = "R"; d.partStartNo = 5;
            d.combo4_1 = d.combo4_2 = d.combo4_3 = d.combo4_4 = 0; d.createAssembly = 1;
            d.articleFabricator = "ACME";
            d.UDA1_name = "COMMENT"; d.UDA1_value = "scaffold"; d.UDA1_combo = 0; d.UDA1_type = 0;
            d.UDA2_name = "LEVEL"; d.UDA2_value = "3"; d.UDA2_combo = 4; d.UDA2_type = 1;
            d.UDA3_name = "SKIPPED"; d.UDA3_value = ""; d.UDA3_combo = 0; d.UDA3_type = 0;
        }, out messages);

        XElement rail = Objects(model, "Beam").Single();
        Assert.Equal(0, messages);
        // Starts 100 in and is 2000 long: the end pulled back 900 from the picked 3000.
        Assert.Equal(new[] { "0 0 0", "3000 0 0", "100", "-900", "RAIL", "4", "CS_50/150/3", "CS_s235jrg2", "R", "5" },
            new[] { "StartPoint", "EndPoint", "StartPointOffset.Dx", "EndPointOffset.Dx", "Name", "Class", "Profile", "Material", "PartNumber.Prefix", "PartNumber.StartNumber" }.Select(a => (string)rail.Attribute(a)));
        Assert.Equal(new[] { "RIGHT", "10", "FRONT", "5", "TOP", "15" },
            new[] { "Position.Plane", "Position.PlaneOffset", "Position.Depth", "Position.DepthOffset", "Position.Rotation", "Position.RotationOffset" }.Select(a => (string)rail.Attribute(a)));
        // The article attribute names are hidden strings: stored under their placeholders.
        Assert.Equal(new[] { "scaffold", "3", "ACME", null }, new[] { "COMMENT", "LEVEL", "#31058", "SKIPPED" }.Select(n => Uda(rail, n)));
    }

    [Theory]
    [InlineData(0)]                     // two rails: their gap is measured with section values read under hidden names
    [InlineData(PluginBase.DefaultInt)] // the one/two rails choice left empty: no rail is made
    public void AFailedRunDeletesWhatItMadeAndShowsWhy(int rails)
    {
        int messages;
        XElement model = Scaffold(d => { d.combo1 = rails; d.combo2 = 2; d.beamsDistance = 60; d.combo3a = 0; d.combo3b = 0; d.onPlaneCombo = 0; d.atDepthCombo = 0; d.rotationCombo = 1; }, out messages);

        Assert.Empty(Objects(model, "Beam"));
        Assert.Equal(1, messages);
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

        Assert.Empty(Objects(XDocument.Load(Path.Combine(folder, "model.xml")).Root, "Beam"));
    }
}
