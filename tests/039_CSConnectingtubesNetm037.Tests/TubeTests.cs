using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CS_Connecting_tubes_Net_m037;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TubeTests
{
    // Two wall shells, 70 thick along X with a 160 gap, picked, then two tube points on the outer face.
    private const string Shells =
        "<profile name=\"WALL\" height=\"2500\" width=\"3000\"/>" +
        "<object type=\"Beam\" id=\"1\" Profile=\"WALL\" StartPoint=\"0 0 0\" EndPoint=\"70 0 0\"/>" +
        "<object type=\"Beam\" id=\"2\" Profile=\"WALL\" StartPoint=\"230 0 0\" EndPoint=\"300 0 0\"/>" +
        "<pick type=\"object\" id=\"1\"/><pick type=\"object\" id=\"2\"/>";

    private const string TwoPoints = "<pick type=\"point\" value=\"0 500 0\"/><pick type=\"point\" value=\"0 -500 0\"/>";

    private static readonly string[] SleevesOfTwoPoints = { "0 500 0-70 500 0", "230 500 0-300 500 0", "0 -500 0-70 -500 0", "230 -500 0-300 -500 0" };

    private static string[] Sleeves(string folder)
    {
        return Objects(folder, "Beam").Where(b => (string)b.Attribute("Profile") == "PD100*2")
            .Select(b => b.Attribute("StartPoint").Value + "-" + b.Attribute("EndPoint").Value).ToArray();
    }

    private static string NewModel(string content)
    {
        string folder = Path.Combine(Path.GetTempPath(), "tubes-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + content + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static XElement[] Objects(string folder, string type)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Descendants("object")
            .Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    private static CSConnectingtubesNetm037Plugin Plugin(string offsetX = null)
    {
        return new CSConnectingtubesNetm037Plugin(new StructuresData
        {
            embedsProfile = "PD100*2", embedsMaterial = "PVC", nameEmbeds = "TUBE", classEmbeds = "5",
            prefixEmbeds = "T", startNumEmbeds = 3, prefix2Embeds = "TA", startNum2Embeds = 5,
            commentEmbeds = "conduit", cutoutsProfile = "D110", offsetX = offsetX ?? "", offsetY = "",
        });
    }

    private static string Run(string content, string offsetX = null)
    {
        string folder = NewModel(content);
        CSConnectingtubesNetm037Plugin plugin = Plugin(offsetX);
        plugin.CreateTubes(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return folder;
    }

    [Fact]
    public void EachPointCutsBothShellsAndSleevesEachShell()
    {
        string folder = Run(Shells + TwoPoints);

        Assert.Equal(SleevesOfTwoPoints, Sleeves(folder));
        XElement sleeve = Objects(folder, "Beam").First(b => (string)b.Attribute("Name") == "TUBE");
        Assert.Equal(new[] { "PVC", "TUBE", "5", "T", "3", "TA", "5" },
            new[] { "Material", "Name", "Class", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber" }
                .Select(a => (string)sleeve.Attribute(a)));
        Assert.Equal("conduit", (string)sleeve.Elements("uda").Single().Attribute("value"));

        XElement[] cuts = Objects(folder, "BooleanPart");
        Assert.Equal(new[] { "1", "2", "1", "2" }, cuts.Select(c => (string)c.Attribute("Father")));
        XElement cutter = cuts[0].Element("object");
        Assert.Equal("D110", (string)cutter.Attribute("Profile"));
        Assert.Equal("-1 500 0-301 500 0", cutter.Attribute("StartPoint").Value + "-" + cutter.Attribute("EndPoint").Value);
        // The cutting beams themselves are gone; only the copies in the cuts stay.
        Assert.DoesNotContain(Objects(folder, "Beam"), b => b.Parent.Name == "model" && (string)b.Attribute("Profile") == "D110");
    }

    [Fact]
    public void PickedAssemblyTubesItsMainAndSecondaryPart()
    {
        string shells = Shells.Replace("<pick type=\"object\" id=\"1\"/><pick type=\"object\" id=\"2\"/>",
            "<object type=\"Assembly\" id=\"3\" MainPart=\"1\"><secondary id=\"2\"/></object><pick type=\"object\" id=\"3\"/>");

        Assert.Equal(SleevesOfTwoPoints, Sleeves(Run(shells + TwoPoints)));
    }

    [Fact]
    public void OneShellPickedOnItsFarFaceIsSleevedFromThereWithTheOffsets()
    {
        string shell = Shells.Substring(0, Shells.IndexOf("<object type=\"Beam\" id=\"2\"")) + "<pick type=\"object\" id=\"1\"/>";

        string folder = Run(shell + TwoPoints.Replace("\"0 ", "\"70 "), "2*100");

        Assert.Equal(new[] { "70 600 0-0 600 0", "70 -400 0-0 -400 0" }, Sleeves(folder));
    }

    [Fact]
    public void NoPointPickedCreatesNothing()
    {
        string folder = Run(Shells);

        Assert.Equal(2, Objects(folder, "Beam").Length);
        Assert.Empty(Objects(folder, "BooleanPart"));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel(Shells + TwoPoints);

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSConnectingtubesNetm037Plugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(2, Objects(folder, "Beam").Length);
    }
}
