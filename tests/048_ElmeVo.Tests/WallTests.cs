using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ElmeVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WallTests
{
    /// <summary>A fresh copy of model.xml as the model folder (its picks: the wall, then three points).</summary>
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "048_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Runs the job behind the licence check on the picks of the model; returns the committed model's bar groups.</summary>
    private static XElement[] Reinforce(Action<PluginData> set, bool picked = true)
    {
        string folder = NewModel();
        if (!picked)
        {
            XDocument file = XDocument.Load(Path.Combine(folder, "model.xml"));
            file.Root.Elements("pick").Remove();
            file.Save(Path.Combine(folder, "model.xml"));
        }
        // Fields the dialog left empty, as the runner hands them in.
        var data = new PluginData();
        foreach (FieldInfo field in typeof(PluginData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new ElmeVoPlugin(data);
        plugin.ReinforceWall(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Where(e => (string)e.Attribute("type") == "RebarGroup").ToArray();
    }

    /// <summary>The points of a group's first bar.</summary>
    private static string[] Bar(XElement group)
    {
        return group.Elements("item").First(i => (string)i.Attribute("of") == "Polygons").Elements("point").Select(p => (string)p.Attribute("value")).ToArray();
    }

    [Fact]
    public void WallIsReinforcedOnBothFacesInGroupsThatStopAtTheWindow()
    {
        XElement[] groups = Reinforce(d =>
        {
            d.CreateHorizontal = 1; d.CreateAboveHoriz = d.CreateMainHoriz = d.CreateBelowHoriz = d.CreateVertical = 1;
            d.CreateGroups = 1; d.WindowHorizontal = d.WindowVertical = 0; d.name4 = "STIRRUP"; d.comment4 = "front";
        });

        Assert.Equal(16, groups.Length);
        Assert.All(groups, g => Assert.Equal(new[] { "10", "8" }, new[] { (string)g.Attribute("Father"), (string)g.Attribute("Size") }));
        // Straight bars in front (25 cover, 8 bars), hooked stirrups behind; the middle zone's bars are spaced 150 but for the window.
        Assert.Equal(new[] { "1175 71 25", "1175 71 2975" }, Bar(groups[2]));
        Assert.Equal(new[] { "1175 55 345", "1175 55 29", "1175 -71 29", "1175 -71 2971", "1175 55 2971", "1175 55 2655" }, Bar(groups[3]));
        Assert.Equal("STIRRUP", (string)groups[3].Attribute("Name"));
        Assert.Equal("front", groups[3].Elements("uda").Single(u => (string)u.Attribute("name") == "#47018").Attribute("value").Value);
        Assert.Contains("1200", groups[2].Elements("item").Where(i => (string)i.Attribute("of") == "Spacings").Select(i => (string)i.Attribute("value")));
        // Under and over the window (2500..3500 by 1000..1800) the bars stop short of it.
        Assert.Equal(new[] { "2525 71 25", "2525 71 975" }, Bar(groups[4]));
        Assert.Equal(new[] { "2525 71 1825", "2525 71 2975" }, Bar(groups[6]));
        // Beside it the horizontal bars run to its sides, the stirrups closed at the zone's start and round the window's edge.
        Assert.Equal(new[] { "1025 63 1079", "2475 63 1079" }, Bar(groups[12]));
        Assert.Equal(new[] { "1345 47 1079", "1029 47 1079", "1029 -63 1079", "2471 -63 1079", "2471 47 1079", "2155 47 1079" }, Bar(groups[13]));
    }

    [Fact]
    public void HooksOfStraightBarsComeFromTheChosenTableOrAreFiveDiameters()
    {
        Action<PluginData> straight = d =>
        {
            d.CreateHorizontal = 1; d.CreateMainHoriz = 1; d.TopMainType = d.RestMainType = d.BotMainType = "8"; d.CreateGroups = 1; d.hookLengthT8 = 2;
        };
        // Cover 25, bar 8: the table's row for cover 20 gives a hook of 100 up from the bar's end at 29.
        XElement[] fromTable = Reinforce(d => { straight(d); d.userConfigFile1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hooks.csv"); });
        Assert.Equal(new[] { "1175 63 129", "1175 63 29", "1175 -71 29" }, Bar(fromTable.Single()).Take(3));
        // The second hook length of the row, with type 1.
        XElement[] second = Reinforce(d => { straight(d); d.hookLengthT8 = 1; d.userConfigFile1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hooks.csv"); });
        Assert.Equal("1175 63 149", Bar(second.Single())[0]);
        XElement[] noTable = Reinforce(straight);
        Assert.Equal("1175 63 69", Bar(noTable.Single())[0]);
    }

    [Fact]
    public void AZeroDivisorInTheAnchorageFormulaGivesStirrupLegsOfFortyDiameters()
    {
        XElement[] groups = Reinforce(d => { d.CreateHorizontal = d.CreateMainHoriz = d.CreateGroups = 1; d.X2 = 0; });

        // 40 * 8 up from the leg's end at 29, less half the bar.
        Assert.Equal("1175 63 345", Bar(groups[1])[0]);
    }

    [Fact]
    public void CrossFaceBarsStartAtTheFroOffsetNotTheOrdinaryOne()
    {
        XElement[] groups = Reinforce(d => { d.CreateVertical = d.CreateGroups = 1; d.DefOffsetFroValue = 60; });

        // 60 plus half the 8 bar from the foot, then one spacing of 150; the ends keep the ordinary 25.
        Assert.Equal(new[] { "1025 71 214", "4975 71 214" }, Bar(groups[0]));
    }

    [Fact]
    public void NothingPickedMakesNoBars()
    {
        Assert.Empty(Reinforce(d => { d.CreateHorizontal = 1; d.CreateMainHoriz = 1; }, false));
    }

    private static T Field<T>(ElmeVoForm form, string name)
    {
        return (T)typeof(ElmeVoForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void DialogShowsTheHookTableNameSwitchesTheSpacingFieldAndApplyWritesTheFields()
    {
        string folder = NewModel();
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllLines(Path.Combine(folder, "attributes", "ElmeVo.standard"), new[] { "userConfigFile1=/data/ho", "userConfigFile2=oks.csv", "CoverThicknesA=30" });
        using (new ModalCloser())
        using (var form = new ElmeVoForm())
        {
            form.Show();
            Application.DoEvents();
            // The file name kept in 75-character pieces is shown whole.
            Assert.Equal("/data/hooks.csv", Field<TextBox>(form, "ach").Text);
            Assert.Equal("30", Field<TextBox>(form, "nt").Text);
            // The above spacing's choice: 0 the bar count, 1 to 5 the spacing, any other the list.
            Field<TabControl>(form, "hk").SelectedIndex = 4;
            Field<ComboBox>(form, "wn").SelectedIndex = 0;
            Assert.True(Field<TextBox>(form, "wq").Visible && !Field<TextBox>(form, "wu").Visible);
            Field<ComboBox>(form, "wn").SelectedIndex = 6;
            Assert.True(Field<TextBox>(form, "wu").Visible && !Field<TextBox>(form, "ws").Visible);
            Field<TextBox>(form, "nt").Text = "40";
            Field<Control>(form, "hj").Controls.Find("okButton", true).OfType<Button>().Single().PerformClick();
            Assert.False(form.Visible);
        }
        string[] saved = File.ReadAllLines(Path.Combine(folder, "attributes", "ElmeVo.standard"));
        Assert.Contains("CoverThicknesA=40", saved);
        Assert.Contains("MetAbovSpa=6", saved);
        Assert.Contains("userConfigFile2=oks.csv", saved);
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(ElmeVoPlugin).Assembly, false));
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            closer.WaitFor(1);
        }
        Assert.DoesNotContain("RebarGroup", File.ReadAllText(Path.Combine(folder, "model.xml")));
    }
}
