using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Flip_ML029;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The flip buttons check the licence first; these tests enter the jobs right behind that check,
// with the parts picked as the job picks them.
public class FlipTests
{
    private static string NewModel(string beam)
    {
        string folder = Path.Combine(Path.GetTempPath(), "flip-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
            "<object type=\"Beam\" id=\"5\" Profile=\"HEA200\" " + beam + "/><pick type=\"object\" id=\"5\"/></model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Opens the form, sets its options, runs the job on the picked parts and commits as executeAction does.</summary>
    private static XElement Run(string folder, string job, params string[] options)
    {
        using (var form = new Form1())
        {
            Call(form, "Form1_Load", form, EventArgs.Empty);
            foreach (string option in options)
                ((RadioButton)form.GetType().GetField(option, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
            List<Beam> picked = new Picker().PickObjects(Picker.PickObjectsEnum.PICK_N_PARTS).Cast<Beam>().ToList();
            Call(form, job, picked);
            new Model().CommitChanges();
        }
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("object");
    }

    private static void Call(Form1 form, string name, params object[] args)
    {
        typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    [Fact]
    public void CornerFlipSwapsEndsSidesAndOffsets()
    {
        string folder = NewModel("StartPoint=\"0 0 3000\" EndPoint=\"6000 0 3000\" Position.Rotation=\"TOP\" Position.RotationOffset=\"10\" " +
            "Position.Plane=\"LEFT\" StartPointOffset.Dx=\"50\" StartPointOffset.Dz=\"5\" EndPointOffset.Dx=\"-20\"");

        XElement beam = Run(folder, "Flip");

        Assert.Equal("6000 0 3000", (string)beam.Attribute("StartPoint"));
        Assert.Equal("0 0 3000", (string)beam.Attribute("EndPoint"));
        Assert.Equal("BELOW", (string)beam.Attribute("Position.Rotation"));
        Assert.Equal("-10", (string)beam.Attribute("Position.RotationOffset"));
        Assert.Equal("RIGHT", (string)beam.Attribute("Position.Plane"));
        Assert.Equal("20", (string)beam.Attribute("StartPointOffset.Dx"));
        Assert.Equal("-50", (string)beam.Attribute("EndPointOffset.Dx"));
        Assert.Equal("5", (string)beam.Attribute("EndPointOffset.Dz"));
    }

    [Fact]
    public void VerticalBeamIsFlippedByTheColumnRules()
    {
        string folder = NewModel("StartPoint=\"0 0 0\" EndPoint=\"0 0 3000\" Position.Rotation=\"FRONT\" Position.Depth=\"BEHIND\"");

        XElement beam = Run(folder, "Flip", "radioButtonEdge");

        Assert.Equal("0 0 3000", (string)beam.Attribute("StartPoint"));
        Assert.Equal("BACK", (string)beam.Attribute("Position.Rotation"));
        Assert.Equal("FRONT", (string)beam.Attribute("Position.Depth"));
    }

    [Fact]
    public void PerspectiveFlipSkipsPartsWhoseReportPropertiesAreNotFound()
    {
        // The report property names are hidden strings; their placeholders are unknown to the host.
        string folder = NewModel("StartPoint=\"0 0 0\" EndPoint=\"6000 0 0\" Position.PlaneOffset=\"30\"");

        XElement beam = Run(folder, "FlipDirection", "radioButtonPartPerspectiveFrom");

        Assert.Equal("0 0 0", (string)beam.Attribute("StartPoint"));
        Assert.Equal("30", (string)beam.Attribute("Position.PlaneOffset"));
    }
}
