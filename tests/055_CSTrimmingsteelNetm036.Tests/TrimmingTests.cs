using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Trimming_steel_Net_m036;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TrimmingTests
{
    /// <summary>A fresh copy of model.xml (four joists, four object picks, then the point) as the model folder.</summary>
    private static string NewModel(string pick = "1000 900 0", int parts = 4)
    {
        string folder = Path.Combine(Path.GetTempPath(), "055_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        model.Root.Elements("pick").Where(p => (string)p.Attribute("type") == "object").Skip(parts).Remove();
        model.Root.Elements("pick").Last().SetAttributeValue("value", pick);
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the picks of the model; returns the committed model.</summary>
    private static XElement Trim(Action<StructuresData> set, string pick = "1000 900 0", int parts = 4)
    {
        string folder = NewModel(pick, parts);
        // Fields the dialog left empty, as the runner hands them in.
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new CSTrimmingsteelNetm036Plugin(data);
        plugin.TrimParts(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Objects(XElement model, string type)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    private static string[] Values(XElement o, params string[] names)
    {
        return names.Select(n => (string)o.Attribute(n)).ToArray();
    }

    [Fact]
    public void MiddleJoistsAreCutAndBridgedByAPlateHungOnTwoWeldedArmsWithLoads()
    {
        // Empty fields: cut 15 past the pick plus the 10 plate, arms PL20 120 long, loads of -999.
        XElement model = Trim(d => { });

        // Picked 2, 1, 4, 3: sorted across, the middle joists 2 and 3 are cut at X 1025.
        Assert.Equal(new[] { "2", "3" }, Objects(model, "CutPlane").Select(c => (string)c.Attribute("Father")));
        Assert.Equal(new[] { "1025 900 0", "0 0 -100", "0 -100 0" }, Values(Objects(model, "CutPlane")[0], "Plane.Origin", "Plane.AxisX", "Plane.AxisY"));
        XElement[] beams = Objects(model, "Beam").Skip(4).ToArray();
        // The plate under the middle joists (10 below their bottom), between the outer joists; its
        // width up to their tops, less half the arm's H, rounded up to the thickness.
        Assert.Equal(new[] { "Beam", "PL150*10", "S355", "1000 99 -105", "1000 1701 -105" }, Values(beams[0], "Name", "Profile", "Material", "StartPoint", "EndPoint"));
        // The arms lie on the outer joists, centred half a thickness past the plate.
        Assert.Equal(new[] { "Plate", "PL20", "1065 99 94", "945 99 94" }, Values(beams[1], "Name", "Profile", "StartPoint", "EndPoint"));
        Assert.Equal(new[] { "945 1701 94", "1065 1701 94" }, Values(beams[2], "StartPoint", "EndPoint"));
        Assert.Equal(new[] { "1005 89 95", "0 0 -999000" }, Values(Objects(model, "LoadPoint")[0], "Position", "P"));
        Assert.Equal(beams.Skip(1).Select(b => (string)b.Attribute("id")), Objects(model, "LoadPoint").Select(l => (string)l.Attribute("FatherId.ID")));
        Assert.Equal(beams.Skip(1).Select(b => beams[0].Attribute("id").Value + "-" + b.Attribute("id").Value),
            Objects(model, "Weld").Select(w => w.Attribute("MainObject").Value + "-" + w.Attribute("SecondaryObject").Value));
    }

    [Fact]
    public void PickInTheFarHalfTurnsTheCutAndThePlateAround()
    {
        XElement model = Trim(d => { }, "5000 900 0");

        Assert.Equal(new[] { "4975 900 0", "0 -100 0", "0 0 -100" }, Values(Objects(model, "CutPlane")[1], "Plane.Origin", "Plane.AxisX", "Plane.AxisY"));
        XElement[] beams = Objects(model, "Beam").Skip(4).ToArray();
        Assert.Equal(new[] { "5000 1701 -105", "5000 99 -105" }, Values(beams[0], "StartPoint", "EndPoint"));
        Assert.Equal(new[] { "4935 1701 94", "5055 1701 94" }, Values(beams[1], "StartPoint", "EndPoint"));
    }

    [Fact]
    public void DialogValuesNameThePartsAndWeldsAndLoadsCanBeLeftOut()
    {
        XElement model = Trim(d =>
        {
            d.nameMBeam = "TRIMMER"; d.mainBeamMaterial = "S235"; d.classMBeam = "5"; d.prefixMainBeam = "TP"; d.startNumMBeam = 10; d.prefix2MainBeam = "TA"; d.commentMBeam = "x";
            d.nameSupHand = "ARM"; d.supHandMaterial = "S235"; d.prefixSupHand = "AP"; d.startNum2SHand = 20;
            d.createPointLoad = 1; d.weldingTypeAbove = 1; d.weldingSizeAbove = 6; d.weldingStitch = 1; d.weldingPitchAbove = 100; d.weldingPitchBelow = 100; 
        });

        XElement[] beams = Objects(model, "Beam").Skip(4).ToArray();
        Assert.Equal(new[] { "TRIMMER", "S235", "5", "TP", "10", "TA" }, Values(beams[0], "Name", "Material", "Class", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix"));
        Assert.Equal("x", (string)beams[0].Element("uda").Attribute("value"));
        Assert.Equal(new[] { "ARM", "S235", "AP", "20" }, Values(beams[2], "Name", "Material", "PartNumber.Prefix", "AssemblyNumber.StartNumber"));
        Assert.Empty(Objects(model, "LoadPoint"));
        Assert.Equal(new[] { "WELD_TYPE_FILLET", "6", "STAGGERED_INTERMITTENT" }, Values(Objects(model, "Weld")[0], "TypeAbove", "SizeAbove", "IntermittentType"));
    }

    [Fact]
    public void TwoPickedPartsGiveNoPointAndNoChange()
    {
        XElement model = Trim(d => { }, parts: 2);

        Assert.Equal(4, model.Elements("object").Count());
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSTrimmingsteelNetm036Plugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(4, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Count());
    }

    [Fact]
    public void CatalogsFillTheirFieldsTheLoadChoiceSwitchesItsFieldAndApplySavesThem()
    {
        string folder = NewModel();
        using (var form = new CSTrimmingsteelNetm036Form())
        {
            form.Show();
            Choose(form, "pro1", "PL20");
            Choose(form, "mat1", "S235");
            Field<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            Assert.False(Field<TextBox>(form, "txt4").Enabled);
            Assert.Equal("PL20", Field<TextBox>(form, "txt1").Text);
            Field<Control>(form, "okApplyModifyGetOnOffCancel1").Controls.Find("applyButton", true).OfType<Button>().Single().PerformClick();
        }
        // Bound under the placeholders of the hidden attribute names.
        string[] saved = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Trimming_steel_Net_m036.standard"));
        Assert.Contains("#5049=PL20", saved);
        Assert.Contains("#4980=S235", saved);
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Clicks the catalog button and, in the list it opens, chooses the entry and OK.</summary>
    private static void Choose(Form form, string button, string entry)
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
            // Its tab is shown first: a button on a hidden page takes no click.
            Button catalog = Field<Button>(form, button);
            Field<TabControl>(form, "tabControl1").SelectedTab = (TabPage)catalog.Parent;
            catalog.PerformClick();
        }
    }
}
