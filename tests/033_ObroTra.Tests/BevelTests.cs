using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ObroTra;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BevelTests
{
    /// <summary>A fresh copy of model.xml as the model folder, its text changed by edit.</summary>
    private static string NewModel(Func<string, string> edit = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "033_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), edit == null ? text : edit(text));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        new Model();
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the model's pick; returns the booleans and cut planes made.</summary>
    private static XElement[] Cut(Action<PluginData> set, Func<string, string> edit = null)
    {
        string folder = NewModel(edit);
        // Fields the dialog left empty, as the runner hands them in.
        var data = new PluginData();
        foreach (FieldInfo field in typeof(PluginData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new TeklaModelPlugin(data);
        plugin.CutParts(plugin.DefineInput());
        new Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Where(e => (string)e.Attribute("type") != "ContourPlate" && (string)e.Attribute("type") != "Component").ToArray();
    }

    private static string Shape(XElement cut)
    {
        XElement plate = cut.Element("object");
        return plate.Attribute("Profile").Value + " " + plate.Attribute("Position.Depth").Value + ": " + string.Join(", ", plate.Elements("point").Select(p => p.Attribute("value").Value));
    }

    [Fact]
    public void ListedSideGetsABevelCutOnTheChosenFace()
    {
        // Side 1 (the top edge), bevel 10, on the upper face: a triangle from the top corner to 10 in at the bottom, swept along the edge.
        XElement[] made = Cut(d => { d.sidesTBox1String = "1"; d.bevelCBox1Value = 0; d.openingSizeTBox1Value = 10; d.frontBackCBoxValue = 0; });
        Assert.Equal("BooleanPart 1", string.Join("", made.Select(c => c.Attribute("type").Value + " " + c.Attribute("Father").Value)));
        Assert.Equal("1000 FRONT: 1000 500 10, 1000 505 -10, 1000 490 -10", Shape(made[0]));
        // The lower face: the triangle turned over.
        made = Cut(d => { d.sidesTBox1String = "1"; d.bevelCBox1Value = 0; d.openingSizeTBox1Value = 10; d.frontBackCBoxValue = 1; });
        Assert.Equal("1000 BEHIND: 1000 500 -10, 1000 505 10, 1000 490 10", Shape(made.Single()));
    }

    [Fact]
    public void RangesAndLaterGroupsChooseTheSidesAndAnInwardCornerGetsACutPlane()
    {
        // A slanted notch: side 2 runs down to the inward corner (600, 500), side 3 on from it. Group 1 takes
        // sides 1-3, group 2 takes side 1 back with its bevel off.
        XElement[] made = Cut(d => { d.sidesTBox1String = "1-3"; d.bevelCBox1Value = 0; d.openingSizeTBox1Value = 10; d.sidesTBox2String = "1"; d.bevelCBox2Value = 1; d.frontBackCBoxValue = 0; },
            text => text.Replace("<point value=\"1000 500 0\"/>", "<point value=\"1000 500 0\"/><point value=\"600 500 0\"/><point value=\"400 1000 0\"/>").Replace("\"0 500 0\"", "\"0 1000 0\""));

        Assert.Equal(new[] { "BooleanPart", "CutPlane", "BooleanPart" }, made.Select(c => c.Attribute("type").Value));
        Assert.StartsWith("546.51", Shape(made[0]));
        Assert.Equal("600 500 10", made[1].Attribute("Plane.Origin").Value);
        // Side 3's plate is doubled at the inward corner.
        Assert.StartsWith("1610 FRONT: 1000 500 10,", Shape(made[2]));
    }

    [Fact]
    public void ARangeWithoutStartInALaterGroupStartsAtSideOne()
    {
        // Group 2's "-2" after group 1 stored side 3: sides 1 and 2 get group 2's bevel, side 3 none.
        var run = System.Threading.Tasks.Task.Run(() => Cut(d => { d.sidesTBox1String = "3"; d.bevelCBox1Value = 1; d.sidesTBox2String = "-2"; d.bevelCBox2Value = 0; d.openingSizeTBox2Value = 10; d.frontBackCBoxValue = 0; }));
        Assert.True(run.Wait(20000));
        Assert.Equal(2, run.Result.Count(c => c.Attribute("type").Value == "BooleanPart"));
    }

    [Fact]
    public void NoSideListedCutsNothing()
    {
        Assert.Empty(Cut(d => { d.bevelCBox1Value = 0; d.openingSizeTBox1Value = 10; }));
    }

    [Fact]
    public void DialogNumbersTheSidesOfTheSelectedComponentsPartAndWritesTheMacroOnClose()
    {
        NewModel(text => text.Replace("value=\".\"", "value=\"" + Path.GetTempPath() + Guid.NewGuid().ToString("N") + "/\""));
        GraphicsDrawer.DrawnTexts.Clear();
        GraphicsDrawer.DrawnLineSegments.Clear();
        string system = null;
        Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SYSTEM", ref system);
        using (var form = new MainForm())
        {
            form.Show();
            Application.DoEvents();

            Assert.Equal(new[] { "1", "2", "3", "4" }, GraphicsDrawer.DrawnTexts.Select(t => t.Value));
            Assert.Equal("(0.000, 500.000, 10.000) (1000.000, 500.000, 10.000)", GraphicsDrawer.DrawnLineSegments[0].Point1 + " " + GraphicsDrawer.DrawnLineSegments[0].Point2);

            ((Button)form.Controls.Find("okButton", true).Single()).PerformClick();
        }
        string macro = Directory.GetFiles(system, "*Bevel_Tool.cs", SearchOption.AllDirectories).Single();
        Assert.Contains("class Bevel_Tool_Macro_DontEdit : DotNetTool", File.ReadAllText(macro));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(TeklaModelPlugin).Assembly, false));
            closer.WaitFor(1);
        }
        Assert.DoesNotContain("BooleanPart", File.ReadAllText(Path.Combine(folder, "model.xml")));
    }
}
