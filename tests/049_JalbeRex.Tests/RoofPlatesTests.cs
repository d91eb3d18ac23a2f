using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using JalbeRex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RoofPlatesTests
{
    /// <summary>A fresh copy of model.xml (the four picked corners of a 6000 x 4000 outline at 3000) as the model folder.</summary>
    private static string NewModel(int picks = 4)
    {
        string folder = Path.Combine(Path.GetTempPath(), "049_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        model.Root.Elements("pick").Skip(picks).Remove();
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the picks; returns the committed model.</summary>
    private static XElement Roof(Action<StructuresData> set, bool done = true, int picks = 4, string secondCorner = null)
    {
        string folder = NewModel(picks);
        if (secondCorner != null)
        {
            XDocument file = XDocument.Load(Path.Combine(folder, "model.xml"));
            file.Root.Elements("pick").ElementAt(1).SetAttributeValue("value", secondCorner);
            file.Save(Path.Combine(folder, "model.xml"));
        }
        // Fields the dialog left empty, as the runner hands them in.
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        data.plProfile = "PL20";
        set(data);
        var plugin = new CSRoofPlatesm024Plugin(data);
        Assert.Equal(done, plugin.CreateRoofPlates(plugin.DefineInput()));
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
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
    public void HipRoofPlatesAt40DegreesCarryTheFiveAttributesAndTheirArea()
    {
        XElement model = Roof(d =>
        {
            d.plMaterial = "S235"; d.plName = "ROOF"; d.PLClass = "4"; d.plPrefix1 = "R"; d.plComment = "hip"; d.udaArea = "AREA";
            d.udaName1 = "TEXT"; d.udaType1 = 0; d.udaValue1 = "a";
            d.udaName2 = "COUNT"; d.udaType2 = 1; d.udaValue2 = "5";
            d.udaName3 = "RATIO"; d.udaType3 = 2; d.udaValue3 = "2.5";
            d.udaName4 = "BAD"; d.udaType4 = 1; d.udaValue4 = "x";
            d.udaName5 = "EMPTY"; d.udaType5 = 0;
        });

        // Two trapezoids up to the ridge 2000 * tan 40 above the eaves, two triangles at its ends;
        // the helper beam the job inserts is deleted again.
        XElement[] plates = Objects(model, "ContourPlate");
        Assert.Equal(4, model.Elements("object").Count());
        Assert.Equal(new[] { "6000 0 3000", "4000 2000 4678.328982", "2000 2000 4678.328982", "0 0 3000" }, Points(plates[0]));
        Assert.Equal(new[] { "0 0 3000", "2000 2000 4678.328982", "0 4000 3000" }, Points(plates[1]));
        Assert.Equal(new[] { "ROOF", "PL20", "S235", "4", "R" }, new[] { "Name", "Profile", "Material", "Class", "PartNumber.Prefix" }.Select(n => (string)plates[0].Attribute(n)));
        // Sloped areas in m2: (6000 + 2000) / 2 and 4000 / 2 times 2000 / cos 40.
        Assert.Equal(new[] { "10.443592", "5.221796", "10.443592", "5.221796" }, plates.Select(p => Uda(p, "AREA")));
        Assert.Equal(new[] { "hip", "a", "5", "2.5", null, null }, new[] { "#2427", "TEXT", "COUNT", "RATIO", "BAD", "EMPTY" }.Select(n => Uda(plates[3], n)));
    }

    [Fact]
    public void SecondLevelAboveTheClipHeightTakesItsOwnSlope()
    {
        XElement model = Roof(d => { d.level1MaxH = 1000; d.angleEdge21 = 20; d.angleEdge22 = 20; });

        XElement[] plates = Objects(model, "ContourPlate");
        Assert.Equal(8, plates.Length);
        // The lower plates stop at 4000; the upper ones rise at 20 degrees from there.
        Assert.Equal(new[] { "6000 0 3000", "4808.338519 1191.661481 4000", "1191.661481 1191.661481 4000", "0 0 3000" }, Points(plates[0]));
        Assert.Equal(new[] { "4808.338519 1191.661481 4000", "4000 2000 4294.191522", "2000 2000 4294.191522", "1191.661481 1191.661481 4000" }, Points(plates[4]));
    }

    [Fact]
    public void ASecondLevelIsBuiltWhenTheCornersLieAtDifferentHeights()
    {
        XElement model = Roof(d => { d.level1MaxH = 1000; d.angleEdge21 = 20; d.angleEdge22 = 20; }, secondCorner: "6000 0 3200");

        // All four sides clip at 4200, 1000 above the first edge's start, and each gets its upper plate.
        XElement[] plates = Objects(model, "ContourPlate");
        Assert.Equal(8, plates.Length);
        Assert.Equal("1429.993777 2570.006223 4200", Points(plates[6])[0]);
    }

    [Fact]
    public void JoinedLevelsOfOneSlopeAreUnitedIntoOnePlateWithBothAreas()
    {
        XElement model = Roof(d => { d.level1MaxH = 1000; d.angleEdge21 = 40; d.angleEdge22 = 40; d.joinPlates = 0; });

        XElement[] plates = Objects(model, "ContourPlate");
        Assert.Equal(new[] { 4, 3, 4, 3 }, plates.Select(p => Points(p).Length));
        Assert.Equal(new[] { "10.443592", "5.221796", "10.443592", "5.221796" }, plates.Select(p => Uda(p, "#2184")));
    }

    [Fact]
    public void FittedPlatesAreWidenedByTheirThicknessAndCutAtCornersAndRidge()
    {
        XElement model = Roof(d => d.fitPlates = 0);

        // The hips move out by the 20 thickness, so the eave grows by 20 / sin 52.55 at each end.
        Assert.Equal("6025.193544 0 3000", Points(Objects(model, "ContourPlate")[0])[0]);
        XElement[] cuts = Objects(model, "CutPlane");
        Assert.Equal(new[] { "2", "2", "2", "3", "3", "4", "4", "4", "5", "5" }, cuts.Select(c => (string)c.Attribute("Father")));
        Assert.Equal(new[] { "2000 2000 4678.328982", "-1 0 0", "0 0 1" }, new[] { "Plane.Origin", "Plane.AxisX", "Plane.AxisY" }.Select(n => (string)cuts[2].Attribute(n)));
    }

    [Fact]
    public void HangOversLengthenEachEaveDownTheSlope()
    {
        XElement model = Roof(d => { d.hangOverType = 1; d.hangOverA = 300; d.hangOverB = 200; d.hangOverC = 100; d.hangOverD = 50; });

        XElement[] plates = Objects(model, "ContourPlate");
        // 300 down the 40 degree slope of edge A, kept square to the eave.
        Assert.Equal(new[] { "6000 -229.805993 2807.154971", "6000 0 3000" }, Points(plates[0]).Take(2));
        Assert.Equal(new[] { "-38.300999 0 2967.859162", "6153.203996 4000 2871.436647" }, new[] { Points(plates[1])[0], Points(plates[3])[0] });
    }

    [Fact]
    public void SlopesOutsideTheLimitsLeaveNoPlate()
    {
        XElement model = Roof(d => { d.angleEdge11 = 30; d.angleEdge12 = 50; d.maximalAngle = 45; });

        Assert.Equal(new[] { 4, 4 }, Objects(model, "ContourPlate").Select(p => Points(p).Length));
    }

    [Fact]
    public void CreateTypeChoosesModelLinesOrPreviewInsteadOfPlates()
    {
        XElement lines = Roof(d => d.typeOfCreate = 2);
        XElement preview = Roof(d => d.typeOfCreate = 3);

        Assert.Empty(Objects(lines, "ContourPlate"));
        // A line component per side of the four outlines (a triangle's outline names its apex twice).
        Assert.Equal(16, Objects(lines, "Component").Length);
        Assert.Empty(preview.Elements("object"));
    }

    [Fact]
    public void TooFewOrCollinearPicksCreateNothing()
    {
        Assert.Empty(Roof(d => { }, false, 3).Elements("object"));

        string folder = NewModel();
        // The third corner on the line through the first two.
        XDocument model = XDocument.Load(Path.Combine(folder, "model.xml"));
        model.Root.Elements("pick").ElementAt(2).SetAttributeValue("value", "9000 0 3000");
        model.Save(Path.Combine(folder, "model.xml"));
        var data = new StructuresData { plProfile = "PL20" };
        var plugin = new CSRoofPlatesm024Plugin(data);
        Assert.False(plugin.CreateRoofPlates(plugin.DefineInput()));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSRoofPlatesm024Plugin).Assembly, false));
            // The refusal's serial-number dialog opens on the check's own thread.
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }

        Assert.Empty(XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object"));
    }

    [Fact]
    public void CatalogsOfferPlateProfilesAndMaterialsAndApplySavesThem()
    {
        string folder = NewModel();
        string[] listed = null;
        using (var form = new JalbeRexForm())
        {
            form.Show();
            listed = Choose(form, "btnSelProfileNpl", "PL20");
            Choose(form, "btnSelMatNpl", "S355");
            Field<Control>(form, "okApplyModifyGetOnOffCancel").Controls.Find("applyButton", true).OfType<Button>().Single().PerformClick();
        }

        Assert.Equal(new[] { "PL20" }, listed);
        // Bound under the placeholders of the hidden attribute names.
        string[] saved = File.ReadAllLines(Path.Combine(folder, "attributes", "JalbeRex.standard"));
        Assert.Contains("#5352=PL20", saved);
        Assert.Contains("#5068=S355", saved);
    }

    [Fact]
    public void ChoosingTheSecondCc1EntryDisablesItsCheckBoxAndValue()
    {
        NewModel();
        using (var form = new JalbeRexForm())
        {
            form.Show();
            Field<ComboBox>(form, "cbCC1Npl").SelectedIndex = 1;
            Assert.False(Field<CheckBox>(form, "chkCc1Npl").Enabled || Field<TextBox>(form, "txtCc1Npl").Enabled);
        }
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Clicks the catalog button and, in the list it opens, chooses the entry and OK; returns the entries listed.</summary>
    private static string[] Choose(Form form, string button, string entry)
    {
        string[] listed = null;
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form chooser in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Controls.OfType<ListBox>().Any()).ToList())
                {
                    ListBox list = chooser.Controls.OfType<ListBox>().Single();
                    listed = list.Items.Cast<string>().ToArray();
                    list.SelectedItem = entry;
                    chooser.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // Its tab is shown first: a button on a hidden page takes no click.
            Button catalog = Field<Button>(form, button);
            Field<TabControl>(form, "tab_general").SelectedTab = (TabPage)catalog.Parent;
            catalog.PerformClick();
        }
        return listed;
    }
}
