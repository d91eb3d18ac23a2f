using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;
using Xunit;
using ZenleNor;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConvertTests
{
    // A welded H/I beam (HI height-web-flange*width) along X at 3000 up, with a comment, a cut and
    // a bolt group, and a rolled beam that the H/I option leaves alone.
    private const string Beams =
        "<profile prefix=\"HI\" type=\"PROFILE_I\"/><profile name=\"HEA200\" type=\"PROFILE_I\" height=\"190\" width=\"200\"/>" +
        "<object type=\"Beam\" id=\"3\" Name=\"GIRDER\" Profile=\"HI300-10-15*200\" Material=\"S355\" Class=\"4\" StartPoint=\"0 0 3000\" EndPoint=\"6000 0 3000\" selected=\"true\">" +
        "<uda name=\"COMMENT\" value=\"roof\"/></object>" +
        "<object type=\"Beam\" id=\"4\" Profile=\"HEA200\" StartPoint=\"0 5000 0\" EndPoint=\"6000 5000 0\"/>" +
        "<object type=\"CutPlane\" id=\"5\" Father=\"3\" Plane.Origin=\"5900 0 3000\" Plane.AxisX=\"0 1 0\" Plane.AxisY=\"0 0 1\"/>" +
        "<object type=\"BoltArray\" id=\"6\" PartToBoltTo=\"3\" PartToBeBolted=\"3\"><point value=\"1000 0 3000\"/><point value=\"2000 0 3000\"/></object>";

    private static string NewModel(string content)
    {
        string folder = Path.Combine(Path.GetTempPath(), "zenlenor-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + content + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static XElement[] Objects(string folder, string type)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    /// <summary>The plug-in's data as the runner fills it with no saved values (every field unset), then the given ones.</summary>
    private static PluginData Data(Action<PluginData> set)
    {
        var data = new PluginData();
        foreach (FieldInfo field in typeof(PluginData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        return data;
    }

    /// <summary>The conversion behind the licence check, with the picked point, as Run starts it.</summary>
    private static void Convert(PluginData data, Point picked)
    {
        new HiBeamConverter(data, picked).ProcessBeams();
        new Tekla.Structures.Model.Model().CommitChanges();
    }

    [Fact]
    public void HiBeamBecomesWeldedPlatesWithItsCutBoltsAndAttributes()
    {
        string folder = NewModel(Beams);

        Convert(Data(d => { d.HIProfiles = 1; d.createAsm = 0; d.platePrefix = "PL"; d.profileUDA = "ORIG_PROFILE"; d.par1UDA = "COMMENT"; }), new Point(0, 0, 3000));

        XElement[] plates = Objects(folder, "Beam").Skip(2).ToArray();
        Assert.Equal(new[] { "0 0 2857.5|6000 0 2857.5", "0 0 3000|6000 0 3000", "0 0 3142.5|6000 0 3142.5" },
            plates.Select(p => p.Attribute("StartPoint").Value + "|" + p.Attribute("EndPoint").Value));
        // The separator between the plate's dimensions is hidden text (placeholder #28542).
        Assert.Equal(new[] { "PL200#2854215", "PL10#28542270", "PL200#2854215" }, plates.Select(p => (string)p.Attribute("Profile")));
        Assert.All(plates, p => Assert.Equal("GIRDER S355 4 HI300-10-15*200 roof",
            string.Join(" ", p.Attribute("Name").Value, p.Attribute("Material").Value, p.Attribute("Class").Value,
                p.Elements("uda").Single(u => (string)u.Attribute("name") == "ORIG_PROFILE").Attribute("value").Value,
                p.Elements("uda").Single(u => (string)u.Attribute("name") == "COMMENT").Attribute("value").Value)));
        string[] ids = plates.Select(p => (string)p.Attribute("id")).ToArray();

        Assert.Equal(new[] { ids[0] + "-" + ids[1], ids[1] + "-" + ids[2] },
            Objects(folder, "Weld").Select(w => (string)w.Attribute("MainObject") + "-" + (string)w.Attribute("SecondaryObject")));
        Assert.Equal(new[] { "3" }.Concat(ids), Objects(folder, "CutPlane").Select(c => (string)c.Attribute("Father")));
        XElement moved = Objects(folder, "BoltArray").Last();
        // The bolts lie across the web; the plates' sizes are read from profiles whose separator is
        // hidden, so the bolt line meets no plate's face and the group stays on the beam.
        Assert.Equal("3", (string)moved.Attribute("PartToBoltTo"));
        Assert.Equal("false", (string)moved.Attribute("Bolt"));
    }

    [Fact]
    public void AngleOptionBendsAParametricAngleIntoOnePolybeam()
    {
        string folder = NewModel("<profile prefix=\"L\" type=\"PROFILE_L\"/>" +
            "<object type=\"Beam\" id=\"3\" Profile=\"L200*100*10\" StartPoint=\"0 0 3000\" EndPoint=\"6000 0 3000\"/>");

        Convert(Data(d => { d.HIProfiles = 0; d.TLUMCProfiles = 1; d.platePrefix = "PL"; }), new Point(0, 0, 3000));

        XElement bent = Assert.Single(Objects(folder, "PolyBeam"));
        Assert.Equal("PL6000#2854210", (string)bent.Attribute("Profile"));
        Assert.Equal("BACK", (string)bent.Attribute("Position.Rotation"));
        Assert.Equal(new[] { "3000 45 3100", "3000 45 2905", "3000 -50 2905" }, bent.Elements("point").Select(p => (string)p.Attribute("value")));
        Assert.Empty(Objects(folder, "Weld"));
    }

    [Fact]
    public void AnglePickedAlongTheBeamIsBentHalfItsLengthFromThePick()
    {
        string folder = NewModel("<profile prefix=\"L\" type=\"PROFILE_L\"/>" +
            "<object type=\"Beam\" id=\"3\" Profile=\"L200*100*10\" StartPoint=\"0 0 3000\" EndPoint=\"6000 0 3000\"/>");

        Convert(Data(d => { d.HIProfiles = 0; d.TLUMCProfiles = 1; d.platePrefix = "PL"; }), new Point(1000, 0, 3000));

        Assert.All(Assert.Single(Objects(folder, "PolyBeam")).Elements("point"), p => Assert.StartsWith("4000 ", (string)p.Attribute("value")));
    }

    [Fact]
    public void CatalogChannelIsBentIntoOnePolybeam()
    {
        // A catalog C 150 high, 50 wide, 3 thick; the catalog's dimension symbols are hidden text
        // (placeholders #28540 height, #28536 web, #28485 flange, #28538 width).
        string folder = NewModel("<profile name=\"C150\" type=\"PROFILE_C\"><parameter symbol=\"#28540\" value=\"150\"/>" +
            "<parameter symbol=\"#28536\" value=\"3\"/><parameter symbol=\"#28485\" value=\"3\"/><parameter symbol=\"#28538\" value=\"50\"/></profile>" +
            "<object type=\"Beam\" id=\"3\" Profile=\"C150\" StartPoint=\"0 0 3000\" EndPoint=\"6000 0 3000\"/>");

        Convert(Data(d => { d.HIProfiles = 0; d.TLUMCProfiles = 1; d.platePrefix = "PL"; }), new Point(0, 0, 3000));

        XElement bent = Assert.Single(Objects(folder, "PolyBeam"));
        Assert.Equal("PL6000#285423", (string)bent.Attribute("Profile"));
        Assert.Equal(new[] { "3000 -25 2926.5", "3000 23.5 2926.5", "3000 23.5 3073.5", "3000 -25 3073.5" }, bent.Elements("point").Select(p => (string)p.Attribute("value")));
    }

    [Fact]
    public void NothingSelectedLeavesTheModelAsItWas()
    {
        string folder = NewModel(Beams.Replace(" selected=\"true\"", ""));

        Convert(Data(d => { d.partFilter = 1; d.HIProfiles = 1; d.HProfiles = 1; }), new Point());

        Assert.Equal(4, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Count());
        Assert.Equal(2, Objects(folder, "Beam").Length);
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel(Beams + "<pick type=\"point\" value=\"0 0 3000\"/>");

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(TeklaModelPlugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(2, Objects(folder, "Beam").Length);
    }
}
