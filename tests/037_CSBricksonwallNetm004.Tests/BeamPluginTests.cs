using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BeamPluginTests
{
    private static readonly Assembly Plugin = typeof(BeamPlugin.BeamPlugin).Assembly;

    /// <summary>A model folder with one plate and the given pick entries; MODEL_FOLDER points at it.</summary>
    private static string NewModel(string picks)
    {
        string folder = Path.Combine(Path.GetTempPath(), "beamplugin-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"),
            "<model name=\"T\"><profile name=\"P300*50\" height=\"300\" width=\"50\"/>" +
            "<object type=\"ContourPlate\" id=\"7\" Profile=\"PL20\"><point value=\"0 0 0\"/><point value=\"10 0 0\"/><point value=\"10 10 0\"/></object>" +
            picks + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static XElement[] Beams(string folder)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Where(e => (string)e.Attribute("type") == "Beam").ToArray();
    }

    [Fact]
    public void AppliedFactorScalesTheBeamBetweenThePickedPoints()
    {
        string folder = NewModel("<pick type=\"point\" value=\"100 200 0\"/><pick type=\"point\" value=\"1100 200 500\"/>");
        using (var form = new BeamPlugin.Form1())
        {
            form.Controls["textBox1"].Text = "2";
            typeof(BeamPlugin.Form1).GetMethod("okApplyModifyGetOnOffCancel1_ApplyClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        Assert.Equal(0, HostRunner.PluginRunner.Run(Plugin, false, "BeamPlugin"));

        XElement beam = Assert.Single(Beams(folder));
        Assert.Equal("100 200 0", (string)beam.Attribute("StartPoint"));
        Assert.Equal("2100 200 1000", (string)beam.Attribute("EndPoint"));
        Assert.Equal("P300*50", (string)beam.Attribute("Profile"));
        Assert.Equal("WOOD", (string)beam.Attribute("Finish"));
    }

    [Fact]
    public void WithoutAppliedValuesThePickedEndStays()
    {
        string folder = NewModel("<pick type=\"point\" value=\"0 0 0\"/><pick type=\"point\" value=\"0 3000 0\"/>");

        Assert.Equal(0, HostRunner.PluginRunner.Run(Plugin, false, "BeamPlugin"));

        Assert.Equal("0 3000 0", (string)Assert.Single(Beams(folder)).Attribute("EndPoint"));
    }

    [Fact]
    public void RunWithOnePickLeftIsInterruptedAndInsertsNothing()
    {
        string folder = NewModel("<pick type=\"point\" value=\"0 0 0\"/>");

        Assert.Equal(1, HostRunner.PluginRunner.Run(Plugin, false, "BeamPlugin"));

        Assert.Empty(Beams(folder));
    }
}
