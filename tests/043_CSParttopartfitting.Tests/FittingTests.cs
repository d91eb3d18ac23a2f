using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Part_to_part_fitting;
using Tekla.Structures;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FittingTests
{
    // An L corner: the primary runs up Y to the corner, the secondary comes along X to it; both HEA200.
    private const string Corner =
        "<profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
        "<object type=\"Beam\" id=\"1\" Profile=\"HEA200\" StartPoint=\"0 0 0\" EndPoint=\"0 4000 0\"/>" +
        "<object type=\"Beam\" id=\"2\" Profile=\"HEA200\" StartPoint=\"3000 4000 0\" EndPoint=\"0 4000 0\"/>";

    private static string NewModel(string content)
    {
        string folder = Path.Combine(Path.GetTempPath(), "fitting-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + content + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static XElement[] Objects(string folder, params string[] types)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Where(e => types.Contains((string)e.Attribute("type"))).ToArray();
    }

    /// <summary>The connection between beams 1 and 2 run behind the licence check, and the model written.</summary>
    private static void Fit(StructuresData data, int primary = 1)
    {
        var plugin = new CS_Part_to_part_fitting_Net_j003Plugin(data);
        plugin.Primary = new Identifier(primary);
        plugin.Secondaries = new List<Identifier> { new Identifier(2) };
        try { plugin.FitParts(); }
        finally { new Tekla.Structures.Model.Model().CommitChanges(); }
    }

    [Theory]
    [InlineData(0, 0, "Fitting 1 -103.535534 3903.535534 95|Fitting 2 -96.464466 3896.464466 95")]
    [InlineData(1, 0, "Fitting 2 110 4000 0|CutPlane 1 0 4100 0")]
    [InlineData(1, 3, "Fitting 2 100 4000 0|CutPlane 1 0 4100 0|Fitting 2 110 4100 0|CutPlane 1 100 4100 0")]
    [InlineData(3, 0, "Fitting 2 110 4000 0")]
    [InlineData(4, 0, "CutPlane 1 0 3910 0")]
    public void ModeAndSelectionPlaceTheFittingsAndCutsWithTheGap(int mode, int selection, string expected)
    {
        string folder = NewModel(Corner);

        Fit(new StructuresData { connectionMode = mode, selectionType = selection, gap = 10 });

        Assert.Equal(expected, string.Join("|", Objects(folder, "Fitting", "CutPlane")
            .Select(e => e.Attribute("type").Value + " " + e.Attribute("Father").Value + " " + e.Attribute("Plane.Origin").Value)));
    }

    [Fact]
    public void WeldActionWeldsTheSecondaryToThePrimary()
    {
        string folder = NewModel(Corner);

        Fit(new StructuresData { connectionMode = 3, elementsAssembly = 3, weldAboveType = 1, weldAboveSize = 6, weldAbovePitch = 100,
            weldAround = 1, weldShop = 1, weldPartsAssembly = 1, weldReference = "W1" });

        XElement weld = Assert.Single(Objects(folder, "Weld"));
        Assert.Equal(new[] { "1", "2", "WELD_TYPE_FILLET", "6", "CHAIN_INTERMITTENT", null, null, "true", "W1" },
            new[] { "MainObject", "SecondaryObject", "TypeAbove", "SizeAbove", "IntermittentType", "AroundWeld", "ShopWeld", "ConnectAssemblies", "ReferenceText" }
                .Select(a => (string)weld.Attribute(a)));
    }

    [Fact]
    public void AddBeamJoinsTheSecondaryAndModifySecondariesTakesItOut()
    {
        string folder = NewModel(Corner);

        Fit(new StructuresData { connectionMode = 3, elementsAssembly = 1 });
        Assert.Equal("2", (string)Objects(folder, "Assembly").Single(a => (string)a.Attribute("MainPart") == "1").Element("secondary").Attribute("id"));

        Fit(new StructuresData { connectionMode = 3, elementsAssembly = 0 });
        Assert.Empty(Objects(folder, "Assembly").Single(a => (string)a.Attribute("MainPart") == "1").Elements("secondary"));
    }

    [Fact]
    public void APrimaryThatIsNoBeamStopsBeforeAnyFitting()
    {
        string folder = NewModel(Corner + "<object type=\"ContourPlate\" id=\"3\" Profile=\"PL20\"><point value=\"0 0 0\"/><point value=\"10 0 0\"/><point value=\"10 10 0\"/></object>");

        Assert.Throws<NullReferenceException>(() => Fit(new StructuresData { connectionMode = 3 }, primary: 3));

        Assert.Empty(Objects(folder, "Fitting", "CutPlane"));
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel(Corner + "<pick type=\"object\" id=\"1\"/><pick type=\"object\" id=\"2\"/>");

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CS_Part_to_part_fitting_Net_j003Plugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Empty(Objects(folder, "Fitting", "CutPlane"));
    }

    [Fact]
    public void DialogButtonsApplyAndGetAndTheSurfaceChoosesTheSecondList()
    {
        string folder = NewModel(Corner);
        string file = Path.Combine(folder, "attributes", "CS_Part_to_part_fitting_Net_j003.standard");
        using (var form = new CS_Part_to_part_fitting_Net_j003())
        {
            Func<string, Control> field = name => (Control)typeof(CS_Part_to_part_fitting_Net_j003)
                .GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Action<string> click = name => ((Button)form.Controls.Find(name, true).Single()).PerformClick();
            form.Show();
            Application.DoEvents();

            ((ComboBox)field("imageListComboBoxSurface")).SelectedIndex = 1;
            Assert.True(field("imageListComboBoxSurface2").Enabled);
            Assert.Equal(6, ((ComboBox)field("imageListComboBoxSurface2")).Items.Count);
            ((ComboBox)field("imageListComboBoxSurface")).SelectedIndex = 0;
            Assert.False(field("imageListComboBoxSurface2").Enabled);

            field("textBoxCopyB").Text = "25";
            click("applyButton");
            Assert.Contains("#15667=25", File.ReadAllText(file));
            field("textBoxCopyB").Text = "1";
            click("getButton");
            Assert.Equal("25", field("textBoxCopyB").Text);

            click("okButton");
            Assert.True(form.IsDisposed);
        }
    }
}
