using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Timber_Roof_Panel_Net_m025;
using Tekla.Structures.Model.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PanelTests
{
    /// <summary>A fresh copy of model.xml (the roof panel and its three picks) as the model folder.</summary>
    private static string NewModel(int picks = 3)
    {
        string folder = Path.Combine(Path.GetTempPath(), "054_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        model.Root.Elements("pick").Skip(picks).Remove();
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the picks; returns the committed model.</summary>
    private static XElement Panels(Action<StructuresData> set, int picks = 3)
    {
        string folder = NewModel(picks);
        // Fields the dialog left empty, as the runner hands them in.
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new CSTimberRoofPanelNetm025Plugin(data);
        plugin.MakePanels(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    /// <summary>Two elements from the start (600, then 400), one from the end (500), 200 apart, 200 in from both ends.</summary>
    private static void Layout(StructuresData d)
    {
        d.ElemStartSize = 600; d.ElemStartCount = 1; d.ElemStartAfSize = 400; d.ElemStartAfCount = 1;
        d.ElemEndSize = 500; d.ElemEndCount = 1; d.ElemOffset = 200; d.StartOffset = 200;
    }

    private static XElement[] Objects(XElement model, string type)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    private static string[] Points(XElement o)
    {
        return o.Elements("point").Select(p => (string)p.Attribute("value")).ToArray();
    }

    private static string Uda(XElement o, string name)
    {
        return o.Elements("uda").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).SingleOrDefault();
    }

    [Fact]
    public void PlatesTakeTheEndGeneralOrRestSettingsAndAreWeldedToThePanel()
    {
        XElement model = Panels(d =>
        {
            Layout(d); d.TypeOfRepre = 1; d.PLJoin = 1; d.PLWidth = 22; d.PLMaterial = "C24";
            d.PLClass = 5; d.PLEndClass = 6; d.PLRestClass = 7; d.PLName = "LATH"; d.PLEndName = "END"; d.PLRestName = "REST";
            d.PLComment = "lath"; d.PLEndComment = "end"; d.PLRestComment = "rest";
        });

        // End elements (the first from each end), the second size, the rest between, on top of the panel.
        XElement[] plates = Objects(model, "ContourPlate").Skip(1).ToArray();
        Assert.Equal(new[] { "6", "5", "7", "6" }, plates.Select(p => (string)p.Attribute("Class")));
        Assert.Equal(new[] { "END", "LATH", "REST", "END" }, plates.Select(p => (string)p.Attribute("Name")));
        Assert.Equal(new[] { "end", "lath", "rest", "end" }, plates.Select(p => Uda(p, "#27399")));
        Assert.Equal(new[] { "200 0 3050", "200 3000 3050", "800 3000 3050", "800 0 3050" }, Points(plates[0]));
        Assert.Equal(new[] { "1000", "1600", "5300" }, plates.Skip(1).Select(p => Points(p)[0].Split(' ')[0]));
        Assert.Equal(new[] { "#2740022", "C24" }, new[] { "Profile", "Material" }.Select(n => (string)plates[0].Attribute(n)));
        Assert.All(Objects(model, "Weld"), w => Assert.Equal("1", (string)w.Attribute("MainObject")));
        Assert.Equal(4, Objects(model, "Weld").Length);
    }

    [Fact]
    public void OverlapJoinPutsThePlatesIntoThePanelsAssembly()
    {
        XElement model = Panels(d => { Layout(d); d.TypeOfRepre = 1; d.PLJoin = 2; });

        Assert.Empty(Objects(model, "Weld"));
        XElement assembly = Objects(model, "Assembly").Single();
        Assert.Equal(Objects(model, "ContourPlate").Skip(1).Select(p => (string)p.Attribute("id")), assembly.Elements("secondary").Select(s => (string)s.Attribute("id")));
    }

    [Fact]
    public void OutlineRepresentationDrawsEachPanelsEdgesAndInsertsNothing()
    {
        GraphicsDrawer.DrawnLineSegments.Clear();
        XElement model = Panels(d => { Layout(d); d.TypeOfRepre = 2; });

        Assert.Single(model.Elements("object"));
        Assert.Equal(16, GraphicsDrawer.DrawnLineSegments.Count);
        // Four edges round each panel, from its start corner on the eave.
        Assert.Equal(new[] { 800.0, 1400, 5100, 5800 }, GraphicsDrawer.DrawnLineSegments.Where((s, i) => i % 4 == 0).Select(s => s.Point1.X));
        Assert.All(GraphicsDrawer.DrawnLineSegments, s => Assert.Equal(3050, s.Point1.Z));
    }

    [Fact]
    public void StandardRepresentationInsertsAPolygonComponentPerPanel()
    {
        XElement model = Panels(d => { Layout(d); d.TypeOfRepre = 0; });

        XElement[] components = Objects(model, "Component");
        Assert.Equal(4, components.Length);
        Assert.All(components, c => Assert.Equal("90000098", (string)c.Attribute("Number")));
        Assert.Equal(new[] { "800 0 3050", "800 3000 3050", "200 3000 3050", "200 0 3050" }, Points(components[0].Element("input")));
        Assert.Equal(new[] { "#27519", "0", "0", "1" }, new[] { (string)components[0].Attribute("attributes") }.Concat(components[0].Elements("attribute").Select(a => (string)a.Attribute("value"))));
    }

    [Fact]
    public void DefaultLayoutAddsTheFourPointComponentFromTheConfigurationFile()
    {
        XElement model = Panels(d => { Layout(d); d.TypeOfRepre = 3; d.UseM059 = 1; });

        XElement[] components = Objects(model, "Component");
        Assert.Equal(4, components.Length);
        Assert.Equal(new[] { "90000063", "Panel_Line.xml" }, new[] { "Number", "attributes" }.Select(n => (string)components[2].Attribute(n)));
        // Halfway along the widest panel on both eaves, a third and two thirds up its side.
        Assert.Equal(new[] { "1750 0 3050", "1750 3000 3050", "0 1000 3050", "0 2000 3050" }, components[2].Elements("input").Take(4).Select(i => (string)i.Attribute("value")));
    }

    [Fact]
    public void DefaultLayoutComponentsGetThePanelOutlineOnly()
    {
        XElement model = Panels(d => { Layout(d); d.TypeOfRepre = 3; d.UseM059 = 1; });

        Assert.Equal(new[] { "800 0 3050", "800 3000 3050", "200 3000 3050", "200 0 3050" }, Points(Objects(model, "Component")[0].Elements("input").Last()));
    }

    [Fact]
    public void AGapPastTheEndSidesFrontLeavesNoRestPlate()
    {
        XElement model = Panels(d => { d.TypeOfRepre = 1; d.ElemStartSize = 1000; d.ElemStartCount = 2; d.ElemEndSize = 1000; d.ElemEndCount = 1; d.ElemOffset = 1200; });

        // The second start gap (3200..4400) passes the end side's gap (3800..5000).
        Assert.Equal(new[] { "0", "2200", "5000" }, Objects(model, "ContourPlate").Skip(1).Select(p => Points(p)[0].Split(' ')[0]));
    }

    [Fact]
    public void NoPlatePickedOrNoRoomBetweenTheOffsetsBuildsNothing()
    {
        Assert.Single(Panels(d => { Layout(d); d.TypeOfRepre = 1; }, 0).Elements("object"));
        Assert.Single(Panels(d => { Layout(d); d.TypeOfRepre = 1; d.StartOffset = 3000; }).Elements("object"));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSTimberRoofPanelNetm025Plugin).Assembly, false));
            // The refusal's serial-number dialog opens on the check's own thread.
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }

        Assert.Single(XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object"));
    }

    [Fact]
    public void MaterialButtonChoosesFromTheCatalogAndApplySavesIt()
    {
        string folder = NewModel();
        string[] listed = null;
        using (var form = new CSTimberRoofPanelNetm025Form())
        using (var timer = new Timer { Interval = 50 })
        {
            form.Show();
            timer.Tick += (sender, e) =>
            {
                foreach (Form chooser in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Controls.OfType<ListBox>().Any()).ToList())
                {
                    ListBox list = chooser.Controls.OfType<ListBox>().Single();
                    listed = list.Items.Cast<string>().ToArray();
                    list.SelectedItem = "C24";
                    chooser.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            Button material = Field<Button>(form, "materialButton");
            Field<TabControl>(form, "tabControl").SelectedTab = (TabPage)material.Parent;
            material.PerformClick();
            timer.Stop();
            Field<Control>(form, "okApplyModifyGetOnOffCancel").Controls.Find("applyButton", true).OfType<Button>().Single().PerformClick();
        }

        Assert.Equal(new[] { "C16", "C24" }, listed);
        // Bound under the placeholder of the hidden attribute name.
        Assert.Contains("#25222=C24", File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Timber_Roof_Net_Panel_m025.standard")));
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }
}
