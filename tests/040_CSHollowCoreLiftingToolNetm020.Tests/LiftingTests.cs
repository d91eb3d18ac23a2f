using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Hollow_Core_Lifting_Tool_Net_m020;
using Tekla.Structures.Dialog.UIControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LiftingTests
{
    /// <summary>A fresh copy of model.xml (the slab, then the picked point) as the model; returns its folder.</summary>
    private static string NewModel(string pick = "1500 100 100")
    {
        string folder = Path.Combine(Path.GetTempPath(), "040_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), text.Replace("1500 100 100", pick));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Picks the slab and the point, runs the job behind the licence check and returns the committed model.</summary>
    private static XElement Lift(PluginData data, string pick = "1500 100 100")
    {
        string folder = NewModel(pick);
        var plugin = new HollowCoreLiftingTool(data);
        plugin.CreateLifting(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Objects(XElement model, string type)
    {
        return model.Descendants("object").Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    private static string[] Values(XElement o, params string[] names)
    {
        return names.Select(n => (string)o.Attribute(n)).ToArray();
    }

    [Fact]
    public void LifterOnTheWebNearestThePickAndAnOpeningOverItAndItsNearerCores()
    {
        // Empty fields as the runner hands them in: the length left empty takes 100, plan location, plain cut.
        XElement model = Lift(new PluginData
        {
            lifterComponent = "Lifter", lifterProperties = "standard", lifterUpDirection = 0, lifterRotation = 1, lifterAngle = 15,
            lifterOffsetDx = 10, lifterOffsetDy = 20, lifterOffsetDz = 30, fillingMaterial = "C25/30",
            length = int.MinValue, location = int.MinValue, cutType = int.MinValue,
        });

        // The pick (global Y 100) snaps to the web between the first two cores (Y 110); inputs moved by the offsets, up 1000.
        XElement lifter = Objects(model, "Component").Single();
        Assert.Equal(new[] { "Lifter", "standard" }, Values(lifter, "Name", "attributes"));
        Assert.Equal(new[] { "1510 90 130", "1510 -910 130" }, lifter.Elements("input").Select(i => (string)i.Attribute("value")));
        Assert.Equal(new[] { "1", "15", "0" }, new[] { "INSERT_TYPE", "ROTATION_VALUE", "AT_PLANE" }
            .Select(n => (string)lifter.Elements("attribute").Single(a => (string)a.Attribute("name") == n).Attribute("value")));

        // The opening spans both cores beside the web (Y -75 to 295), 100 long, cut 5 above the top and 10 deeper.
        XElement cut = Objects(model, "BooleanPart").Single();
        Assert.Equal("1", (string)cut.Attribute("Father"));
        Assert.Equal(new[] { "370*210", "-3", "1450 -75 105", "1550 -75 105", "RIGHT", "BEHIND" },
            Values(cut.Element("object"), "Profile", "Class", "StartPoint", "EndPoint", "Position.Plane", "Position.Depth"));
        XElement filler = Objects(model, "Beam").Single(b => (string)b.Attribute("Class") == "-10");
        Assert.Equal(new[] { "370*200", "C25/30", "1450 -75 100", "1550 -75 100" }, Values(filler, "Profile", "Material", "StartPoint", "EndPoint"));
        Assert.Equal((string)filler.Attribute("id"), (string)Objects(model, "Assembly").Single(a => (string)a.Attribute("MainPart") == "1").Element("secondary").Attribute("id"));
        // The cutting beam itself is gone again.
        Assert.Equal(2, model.Elements("object").Count(e => (string)e.Attribute("type") == "Beam"));
    }

    [Fact]
    public void SectionLocationAtTheEdgeCutsOutToTheSideFaceWithoutALifter()
    {
        XElement model = Lift(new PluginData { lifterComponent = "", fillingMaterial = "", length = 300, location = 1, cutType = 1 }, "2000 500 100");

        Assert.Empty(Objects(model, "Component"));
        // The pick (Y 500) snaps to the first core's middle (443.75); the opening runs from that core out to the slab's side.
        Assert.Equal(new[] { "235*210", "1850 365 105" }, Values(Objects(model, "BooleanPart").Single().Element("object"), "Profile", "StartPoint"));
        XElement filler = Objects(model, "Beam").Single(b => (string)b.Attribute("Class") == "-10");
        Assert.Equal(new[] { "C45/55", "2150 365 100" }, Values(filler, "Material", "EndPoint"));
    }

    [Fact]
    public void NoPointPickedGivesNoInput()
    {
        NewModel();
        File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("MODEL_FOLDER"), "model.xml"),
            File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("MODEL_FOLDER"), "model.xml")).Replace("<pick type=\"point\" value=\"1500 100 100\" />", "").Replace("<pick type=\"point\" value=\"1500 100 100\"/>", ""));

        Assert.Empty(new HollowCoreLiftingTool(new PluginData()).DefineInput());
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(HollowCoreLiftingTool).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Single(Objects(XDocument.Load(Path.Combine(folder, "model.xml")).Root, "Beam"));
    }

    [Fact]
    public void CatalogButtonsFillTheComponentAndFillingMaterialFields()
    {
        NewModel();
        using (var form = new MainForm())
        {
            form.Show();
            Choose(form, "componentCatalog1", "Lifter");
            Choose(form, "MaterialCatalog", "C25/30");

            Assert.Equal("Lifter", Field<TextBox>(form, "ComponentName").Text);
            Assert.Equal("C25/30", Field<TextBox>(form, "HasPhantomePointsTextBoxChange").Text);
        }
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Clicks the catalog button and, in the list it opens, chooses the entry and OK.</summary>
    private static void Choose(MainForm form, string button, string entry)
    {
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form chooser in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Controls.OfType<ListBox>().Any()).ToList())
                {
                    chooser.Controls.OfType<ListBox>().Single().SelectedItem = entry;
                    chooser.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            Field<Button>(form, button).PerformClick();
        }
    }
}
