using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Draw_Rebar_Symbols_DR002;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The dialog's buttons on a copy of this folder (model.xml: beam 1 with U-bar 11 of class 1 and
// the six stirrups of group 12 of class 2, in the top view 101 of the open drawing; its saved
// settings attributes/MainForm.standard: class mode, group 1 = class 1, group 2 = class 2, symbol
// file xsteel, heights 5, centre-top positions). Results are read back from model.xml.
public class RebarSymbolTests
{
    private static string folder;

    private static MainForm Open(params string[] settings)
    {
        return Open(null, settings);
    }

    /// <summary>Opens the dialog on a fresh copy of the model (changed by edit), its saved settings changed by the "name=value" lines.</summary>
    private static MainForm Open(Action<XDocument> edit, params string[] settings)
    {
        string source = AppDomain.CurrentDomain.BaseDirectory;
        folder = Path.Combine(Path.GetTempPath(), "rebarsymbols-" + Guid.NewGuid().ToString("N"));
        foreach (string file in new[] { "model.xml", "attributes/MainForm.standard", "symbols/xsteel.sym" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
            File.Copy(Path.Combine(source, file), Path.Combine(folder, file));
        }
        Directory.CreateDirectory(Path.Combine(folder, "macros"));
        string standard = Path.Combine(folder, "attributes", "MainForm.standard");
        var lines = File.ReadAllLines(standard).ToDictionary(l => l.Substring(0, l.IndexOf('=')));
        foreach (string line in settings) lines[line.Substring(0, line.IndexOf('='))] = line;
        File.WriteAllLines(standard, lines.Values);
        XDocument model = XDocument.Load(Path.Combine(folder, "model.xml"));
        model.Root.Element("option").SetAttributeValue("value", Path.Combine(folder, "macros"));
        if (edit != null) edit(model);
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return new MainForm();
    }

    /// <summary>Presses the button (its handler), closing the messages it shows; gives their number.</summary>
    private static int Press(MainForm form, string handler)
    {
        using (var closer = new ModalCloser())
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            return closer.Closed;
        }
    }

    private static XElement[] Stored(string type)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("object").Where(e => (string)e.Attribute("type") == type).ToArray();
    }

    private static void Select(XDocument model, int id, bool selected = true)
    {
        model.Descendants().Single(e => (string)e.Attribute("id") == id.ToString()).SetAttributeValue("selected", selected ? "true" : null);
    }

    private static string Uda(XElement element, string name)
    {
        return element.Elements("uda").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).SingleOrDefault();
    }

    [Fact]
    public void SelectedPartsGetASymbolPerShownBarByClassAndTheSymbolSettingsFileIsRestored()
    {
        MainForm form = Open();
        File.WriteAllText(Path.Combine(folder, "attributes", "standard.sbl"), "user settings");

        Assert.Equal(0, Press(form, "OnSelectedPartsClick"));

        XElement[] symbols = Stored("Symbol");
        // U-bar: the middle of its longest leg, 5 / 2 * 20 + 16 / 2 above it; first stirrup: turned 270, 5 / 2 * 20 + 10 / 2 to its right.
        Assert.Equal(new[] { "3000 58 0 xsteel 1 0", "555 0 0 xsteel 2 270" }, symbols.Select(s => (string)s.Attribute("InsertionPoint") + " " +
            (string)s.Attribute("SymbolInfo.SymbolFile") + " " + (string)s.Attribute("SymbolInfo.SymbolIndex") + " " + ((string)s.Attribute("Attributes.Angle") ?? "0")));
        Assert.All(symbols, s => Assert.Equal("5", (string)s.Attribute("Attributes.Height")));
        Assert.Equal(new[] { "11", "12" }, symbols.Select(s => Uda(s, "CS_DR002_REBAR_ID")));
        Assert.Equal("user settings", File.ReadAllText(Path.Combine(folder, "attributes", "standard.sbl")));
        Assert.False(File.Exists(Path.Combine(folder, "attributes", "standard.sbl_csdr002backup")));
        form.Dispose();
    }

    [Fact]
    public void LayerModeDrawsTheBottomLayersSymbolsAndTheUBarsLegsTurnedIntoTheView()
    {
        // Bottom layer 1 (the beam's lowest 100 mm) holds both bars; symbols and real shape.
        MainForm form = Open("textCombo17=1", "settingsCombo2=3", "textBox8=100", "textCombo41=7");

        Assert.Equal(0, Press(form, "OnSelectedPartsClick"));

        Assert.Equal(new[] { "3000 58 0 7", "555 0 0 7" }, Stored("Symbol").Select(s => (string)s.Attribute("InsertionPoint") + " " + (string)s.Attribute("SymbolInfo.SymbolIndex")));
        // The U-bar's two 350 mm legs, folded about its longest leg into the view.
        Assert.Equal(new[] { "100 0 0 - 100 -350 0", "5900 0 0 - 5900 -350 0" }, Stored("Line").Select(l => (string)l.Attribute("StartPoint") + " - " + (string)l.Attribute("EndPoint")));
        Assert.All(Stored("Line"), l => Assert.Equal("11", Uda(l, "CS_DR002_REBAR_ID")));
    }

    [Fact]
    public void TheRealShapeFollowsAViewWhoseOriginIsNotTheModelOrigin()
    {
        // The same bars in a view whose display coordinate system starts at y = 1000.
        MainForm form = Open(m => m.Descendants("view").Single().SetAttributeValue("DisplayCoordinateSystem.Origin", "0 1000 0"), "textCombo17=1", "settingsCombo2=3", "textBox8=100", "textCombo41=7");

        Assert.Equal(0, Press(form, "OnSelectedPartsClick"));

        Assert.Equal(new[] { "100 -1000 0 - 100 -1350 0", "5900 -1000 0 - 5900 -1350 0" }, Stored("Line").Select(l => (string)l.Attribute("StartPoint") + " - " + (string)l.Attribute("EndPoint")));
    }

    [Fact]
    public void SelectedRebarsGetTheirNotesAtTheChosenPositions()
    {
        // Notes for class group 2 (the stirrups) at the start, top inside; no symbols.
        MainForm form = Open(m => Select(m, 104), "settingsCombo2=0", "bulkOptionsComboBox=3", "dimensionTextBox4=2", "dimensionCombo7=1");

        Assert.Equal(0, Press(form, "OnSelectedRebarsClick"));

        // The first stirrup runs from 500 -100 up: the 50 x 50 note beside its start, 10 / 2 off the bar.
        XElement note = Stored("Mark").Single();
        Assert.Equal("530 -75 0", (string)note.Attribute("InsertionPoint"));
        Assert.Equal(new[] { "CS_DR002_DRAW_REBAR_SYMBOLS_MACRO", "1", "12" }, new[] { "CS_DR002_CREA_BY", "CS_DR002_PART_ID", "CS_DR002_REBAR_ID" }.Select(n => Uda(note, n)));
        Assert.Empty(Stored("Symbol"));
    }

    [Fact]
    public void WiresThatCoverEachOtherInTheViewGetOneNote()
    {
        // The mesh seen from its end: its three longitudinal wires show as points, its six cross wires all as the same
        // line from the first of those points to the last.
        MainForm form = Open(m =>
        {
            Select(m, 105);
            XElement view = m.Descendants("view").Single();
            view.SetAttributeValue("DisplayCoordinateSystem.AxisX", "0 1 0");
            view.SetAttributeValue("DisplayCoordinateSystem.AxisY", "0 0 1");
            XElement mesh = view.Elements("object").Single(o => (string)o.Attribute("id") == "105");
            mesh.SetAttributeValue("Attributes.MeshReinforcementVisibilityLongitudinal", "All");
            mesh.SetAttributeValue("Attributes.MeshReinforcementVisibilityCrossing", "All");
        }, "settingsCombo2=0", "bulkOptionsComboBox=3", "dimensionTextBox3=3", "dimensionCombo6=1");

        Assert.Equal(0, Press(form, "OnSelectedRebarsClick"));

        // A note for each point and one for the line.
        Assert.Equal(4, Stored("Mark").Length);
    }

    [Fact]
    public void SelectedDrawingsWriteTheMeshAndDistributionLineMacros()
    {
        // Class group 3 is the mesh, with its drawing attributes; distribution lines for the groups.
        MainForm form = Open("settingsCombo2=0", "offsetTextBox2=3", "textCombo47=mesh1", "textCombo69=1");

        Assert.Equal(0, Press(form, "OnSelectedDrawingsClick"));

        string macros = Path.Combine(folder, "macros");
        Assert.Contains("string attributeFileName = \"mesh1\";", File.ReadAllText(Path.Combine(macros, "temp_csdr002_modify_mesh.cs")));
        Assert.Contains("callBack();", File.ReadAllText(Path.Combine(macros, "temp_csdr002_create_dis_line.cs")));
        // The macros run nothing here, so no distribution line appears; the drawing stays open.
        Assert.Empty(Stored("StraightDimension"));
        Assert.Equal("true", (string)XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Attribute("active"));
    }

    [Fact]
    public void TheDistributionLineMacroAppliesTheGivenAttributeFile()
    {
        MainForm form = Open();
        var tsManager = (TSManager)typeof(MainForm).GetField("tsManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        new MacroBuilder(form, tsManager).RunMacroModifyDimensionLineProperties("dim1");

        Assert.Contains("string attributeFileName = \"dim1\";", File.ReadAllText(Path.Combine(folder, "macros", "temp_csdr002_modify_dim_line.cs")));
    }

    [Fact]
    public void ARunOnTheSelectedViewsReplacesTheToolsEarlierSymbolsAndKeepsOthers()
    {
        MainForm form = Open(m =>
        {
            Select(m, 101);
            m.Descendants("view").Single().Add(new XElement("object", new XAttribute("type", "Symbol"), new XAttribute("id", "106")));
        });

        Press(form, "OnSelectedViewsClick");
        Assert.Equal(0, Press(form, "OnSelectedViewsClick"));

        Assert.Equal(new[] { "106", "3000 58 0", "555 0 0" }, Stored("Symbol").Select(s => (string)s.Attribute("InsertionPoint") ?? (string)s.Attribute("id")));
    }

    [Fact]
    public void SavedSettingsLoadBackIntoTheDialog()
    {
        using (MainForm form = Open())
        {
            Func<string, Control> find = name => form.Controls.Find(name, true).Single();
            form.Show();
            find("saveAsBox").Text = "mine";
            ((Button)find("saveAsButton")).PerformClick();
            find("offsetTextBox4").Text = "9";
            ((Button)find("loadButton")).PerformClick();

            Assert.Contains("offsetTextBox4=1", File.ReadAllLines(Path.Combine(folder, "attributes", "MainForm.mine")));
            Assert.Equal("1", find("offsetTextBox4").Text);
        }
    }

    [Fact]
    public void NothingSelectedOrALetterInTheClassesOnlyShowsAMessage()
    {
        Assert.Equal(1, Press(Open(m => Select(m, 102, false)), "OnSelectedPartsClick"));
        Assert.Equal(1, Press(Open("offsetTextBox4=1 a"), "OnSelectedPartsClick"));

        Assert.Empty(Stored("Symbol"));
    }
}
