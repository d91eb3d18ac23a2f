using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Border_cladding_profiles_Net_m023;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CladdingTests
{
    /// <summary>A fresh copy of model.xml (the two picks) as the model; returns its folder.</summary>
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "034_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the two picks, the fields the dialog left
    /// empty as the runner hands them in; returns the committed model.</summary>
    private static XElement Clad(Action<PluginData> set)
    {
        string folder = NewModel();
        var data = new PluginData();
        foreach (FieldInfo field in typeof(PluginData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new CSBorderCladdingProfiles(data);
        plugin.CreateCladding(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement[] Parts(XElement model)
    {
        return model.Elements("object").Where(e => (string)e.Attribute("type") == "PolyBeam").ToArray();
    }

    private static string[] Points(XElement part)
    {
        return part.Elements("point").Select(p => (string)p.Attribute("value")).ToArray();
    }

    private static readonly Action<PluginData> Edge = d =>
    {
        d.CB1BLength = 100; d.CB1ALength = 50; d.CB1CLength = 30; d.CB1LeftHeight = 40; d.CB1oh1Overlap = 20; d.CB1oh2Overlap = 30;
        d.CB1RightHeight = 60; d.CB1LeftInnerHeight = 25;
    };

    [Fact]
    public void FamilyZeroMakesItsThreeProfilesAlongTheEdgeWithTheirProperties()
    {
        XElement model = Clad(d =>
        {
            Edge(d);
            d.plate1Thickness = 2; d.profile1Name = "FLASHING"; d.profile1Material = "AlMg3"; d.profile1Class = "4"; d.profile1Finish = "PAINT";
            d.profile1PartPrefix = "F"; d.profile1PartNum = 5; d.profile1AssPrefix = "FA"; d.profile1AssNum = 7; d.profile1UDA = "edge"; d.profile3Class = "6";
            d.profile3Name = "COPING"; d.profile3Material = "S355"; d.profile3PartPrefix = "K";
        });

        // The throwaway beam is gone; three single pieces over the whole 5000 run, in the edge's plane (local Y and Z point down and away).
        XElement[] parts = Parts(model);
        Assert.Equal(3, model.Elements("object").Count());
        Assert.Equal(new[] { "0 180 2962", "0 200 2962", "0 200 3002", "0 -30 3002" }, Points(parts[0]));
        Assert.Equal(new[] { "FLASHING", "AlMg3", "4", "PAINT", "F", "5", "FA", "7", "LEFT", "BEHIND" },
            new[] { "Name", "Material", "Class", "Finish", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber", "Position.Plane", "Position.Depth" }
                .Select(a => (string)parts[0].Attribute(a)));
        Assert.EndsWith("5000", (string)parts[0].Attribute("Profile"));
        Assert.Equal("edge", (string)parts[0].Element("uda").Attribute("value"));
        Assert.Equal(new[] { "0 0 2940", "0 0 3000", "0 102 3000", "0 102 2975" }, Points(parts[1]));
        // The third row takes its own name, material, class and numbering.
        Assert.Equal(new[] { "COPING", "S355", "6", "K" }, new[] { "Name", "Material", "Class", "PartNumber.Prefix" }.Select(a => (string)parts[2].Attribute(a)));
    }

    [Fact]
    public void FamilyOneWithOnlyTheLengthEnteredCentresTheRunAndOffsetsEachProfile()
    {
        XElement model = Clad(d =>
        {
            Edge(d);
            d.CB1Main = 1; d.CB1TopWidth = 40; d.CB1RightTopHeight = 20; d.CB1BottomRightWidth = 60; d.globalLength = 4000; d.profile2StartOffset = 100;
        });

        // 5000 between the picks less 4000 leaves 500 at each end; profile 2 starts 100 further on and is 100 shorter.
        XElement[] parts = Parts(model);
        Assert.Equal(2, parts.Length);
        Assert.Equal(new[] { "500 100 2966", "500 100 2941", "500 50 2941", "500 50 2941" }, Points(parts[0]));
        Assert.EndsWith("4000", (string)parts[0].Attribute("Profile"));
        Assert.Equal(new[] { "600 38 3000", "600 60 3000", "600 60 3019", "600 98 3019", "600 98 2940" }, Points(parts[1]));
        Assert.EndsWith("3900", (string)parts[1].Attribute("Profile"));
    }

    [Fact]
    public void ProfileTwoIsMadeInItsOwnThickness()
    {
        XElement model = Clad(d => { Edge(d); d.cbProfile_1 = 0; d.cbProfile_3 = 0; d.plate1Thickness = 2; d.plate2Thickness = 3; });

        Assert.StartsWith("#254113#", (string)Parts(model).Single().Attribute("Profile"));
    }

    [Fact]
    public void AnEmptyBLengthMakesNoProfile()
    {
        XElement model = Clad(d => { Edge(d); d.CB1BLength = int.MinValue; });

        Assert.Empty(model.Elements("object"));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSBorderCladdingProfiles).Assembly, false));
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            for (int i = 0; i < 200 && closer.Closed == 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(1, closer.Closed);
        }

        Assert.Empty(XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object"));
    }

    [Fact]
    public void DialogOkWritesTheValuesAndLoadRestoresTheSplittingDropDown()
    {
        string folder = NewModel();
        using (var form = new CSBorderCladdingProfilesForm())
        {
            form.Show();
            T C<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
            Button B(string name) => form.Controls.Find(name, true).OfType<Button>().Single();
            form.Controls.Find("mainTabControl", true).OfType<TabControl>().Single().SelectedIndex = 2;
            C<ComboBox>("CB2Splitting1").SelectedIndex = 2;
            C<TextBox>("profile1LeftLength").Text = "1500";
            // Splitting at both ends shows the left and right lengths and takes the overlap.
            Assert.True(C<TextBox>("profile1RightLength").Visible && C<TextBox>("profile1Overlap").Enabled);
            form.Controls.Find("saveLoad", true).Single().Controls.Find("saveAsBox", true).Single().Text = "mine";
            B("saveAsButton").PerformClick();
            C<ComboBox>("CB2Splitting1").SelectedIndex = 0;
            Assert.False(C<TextBox>("profile1RightLength").Visible || C<TextBox>("profile1Overlap").Enabled);
            B("loadButton").PerformClick();
            Assert.Equal(2, C<ComboBox>("CB2Splitting1").SelectedIndex);
            Assert.True(C<TextBox>("profile1RightLength").Visible);
            form.Controls.Find("saveLoad", true).Single().Controls.Find("setList", true).Single().Text = "standard";
            B("okButton").PerformClick();
        }

        string[] standard = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Border_cladding_profiles_Net_m023.standard"));
        Assert.Contains("CB2Splitting1=2", standard);
        Assert.Contains("profile1LeftLength=1500", standard);
        Assert.Contains("cbProfile_1=1", standard);
    }

    [Fact]
    public void LoadAppliesTheLoadedValues()
    {
        string folder = NewModel();
        using (var form = new CSBorderCladdingProfilesForm())
        {
            form.Show();
            TextBox left = form.Controls.Find("profile1LeftLength", true).OfType<TextBox>().Single();
            left.Text = "1500";
            form.Controls.Find("saveLoad", true).Single().Controls.Find("saveAsBox", true).Single().Text = "mine";
            form.Controls.Find("saveAsButton", true).OfType<Button>().Single().PerformClick();
            left.Text = "7";
            form.Controls.Find("loadButton", true).OfType<Button>().Single().PerformClick();
        }

        Assert.Contains("profile1LeftLength=1500", File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Border_cladding_profiles_Net_m023.standard")));
    }
}
