using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DrawTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DrawToolsTests
{
    private static string folder;
    private static string[] files = new string[0];

    private static void NewModel()
    {
        folder = Path.Combine(Path.GetTempPath(), "010_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        Directory.SetCurrentDirectory(folder);
    }

    private static object Call(MainForm form, string name, params object[] args)
    {
        return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null,
            args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
    }

    /// <summary>Turns on the tools given as a 14-character options string, chooses the drawings
    /// (0 all, 1 selected, 2 active) and presses Apply; returns the objects of the first view and the modal dialogs closed.</summary>
    private static XElement[] Apply(string options, int whichDrawings, out int dialogs, string settingsFile = null, string settings = "", params string[] edits)
    {
        NewModel();
        for (int i = 0; i < edits.Length; i += 2)
            File.WriteAllText(Path.Combine(folder, "model.xml"), File.ReadAllText(Path.Combine(folder, "model.xml")).Replace(edits[i], edits[i + 1]));
        if (settingsFile != null)
            File.WriteAllText(Path.Combine(folder, settingsFile), "<configuration><appSettings>" + string.Concat(settings.Split(';').Select(
                kv => "<add key=\"" + kv.Split('=')[0] + "\" value=\"" + kv.Split('=')[1] + "\"/>")) + "</appSettings></configuration>");
        for (int i = 0; i < files.Length; i += 2)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, files[i])));
            File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1]);
        }
        files = new string[0];
        using (ModalCloser closer = new ModalCloser())
        using (MainForm form = new MainForm())
        {
            Call(form, "SetOptions", options, true);
            ((ToolStripComboBox)typeof(MainForm).GetField("cbDrawings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SelectedIndex = whichDrawings;
            Call(form, "btnApply_Click", form, EventArgs.Empty);
            dialogs = closer.Closed;
        }
        return XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").First().Elements("object").ToArray();
    }

    [Fact]
    public void GridDimensionsAreDrawnInTheActiveDrawing()
    {
        int dialogs;
        XElement[] objects = Apply("10000000000000", 2, out dialogs);
        Assert.Contains(objects, o => (string)o.Attribute("type") == "StraightDimensionSet");
        Assert.Contains("<Grid dimensions>", File.ReadAllText(Path.Combine(folder, "#40957")));
    }

    [Fact]
    public void FoundationPilesGetTheirSymbol()
    {
        int dialogs;
        XElement[] objects = Apply("00000000010000", 2, out dialogs, "#35450#35448DrawToolsSymFoundationPiles.ini",
            "NameOfTopView=front_view;NameOfFoundationpiles=PILE;SymbolForUndefinedPiles=xsteel@3");
        XElement symbol = objects.Single(o => (string)o.Attribute("type") == "Symbol");
        Assert.Equal("xsteel", (string)symbol.Attribute("SymbolInfo.SymbolFile"));
        Assert.Equal("9.5", (string)symbol.Attribute("Attributes.Height")); // the pile's height 190 at scale 1:20
        Assert.DoesNotContain("ERROR", File.ReadAllText(Path.Combine(folder, "#40957")));
    }

    [Fact]
    public void TopViewDepthIsSetFromTheMainPart()
    {
        int dialogs;
        Apply("00100000000000", 2, out dialogs, "#35450#35448#44608", "NameOfTopView=front_view;TopViewDepthValue=400");
        XElement view = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").First();
        Assert.Equal("-100 -500 -305", (string)view.Attribute("RestrictionBox.MinPoint"));
    }

    [Fact]
    public void TopViewPartsAreDrawnWithoutHiddenLines()
    {
        // A run keeps the joined path in the tool's settings name; it is set back for the other test of the tool.
        int dialogs;
        TopViewDepthDefs.GetInstance().SettingName = "#44608";
        XElement part = Apply("00100000000000", 2, out dialogs, "#35450#35448#44608", "NameOfTopView=front_view").First(o => (string)o.Attribute("id") == "102");
        TopViewDepthDefs.GetInstance().SettingName = "#44608";
        Assert.Equal("false false", (string)part.Attribute("Attributes.DrawHiddenLines") + " " + (string)part.Attribute("Attributes.DrawOwnHiddenLines"));
    }

    [Fact]
    public void SelectToolsOnTheActiveDrawingIsRefused()
    {
        int dialogs;
        XElement[] objects = Apply("00000000000001", 2, out dialogs);
        Assert.Equal(1, dialogs);
        Assert.Equal(3, objects.Length);
    }

    [Fact]
    public void TopViewDimensionsAreDrawn()
    {
        int dialogs;
        XElement[] objects = Apply("01000000000000", 2, out dialogs, "#35450#35448TS20_DR001_Drawing_definer.def", "#33336=front_view;VALUE_MEASURE_MAT_CONCRETE=False");
        Assert.Contains(objects, o => (string)o.Attribute("type") == "StraightDimensionSet");
    }

    [Fact]
    public void AbsoluteDimensionsAreMeasuredFromTheMainPart()
    {
        int dialogs;
        XElement[] objects = Apply("00010000000000", 2, out dialogs, "#35450#35448Delta_StructuresDefinerSetAbsDimDefs.xml", "NameOfFrontView=front_view", "</view>",
            "<object type=\"StraightDimensionSet\" id=\"200\" Attributes.DimensionType=\"Absolute\"><object type=\"StraightDimension\" id=\"201\" " +
            "StartPoint=\"1000 -100 0\" EndPoint=\"3000 -100 0\" UpDirection=\"0 -1 0\" Distance=\"300\"/></object></view>");
        XElement set = objects.Single(o => (string)o.Attribute("type") == "StraightDimensionSet");
        Assert.Equal("0 -100 -95", (string)set.Element("object").Attribute("StartPoint"));
    }

    [Fact]
    public void CentreOfGravityIsMarked()
    {
        int dialogs;
        XElement[] objects = Apply("00000100000000", 2, out dialogs, "#35450#35448DimCOG.ini", "NameOfTopView=front_view");
        Assert.Equal("3000 -100 0", (string)objects.Single(o => (string)o.Attribute("type") == "Symbol").Attribute("InsertionPoint"));
    }

    [Fact]
    public void CastSideSymbolIsPlaced()
    {
        int dialogs;
        XElement[] objects = Apply("00000000100000", 2, out dialogs, "#35450#35448#43769", "NameOfTopView=front_view;SymbolOfCastside=xsteel@5", "AssemblyDrawing", "CastUnitDrawing");
        Assert.Equal("xsteel", (string)objects.Single(o => (string)o.Attribute("type") == "Symbol").Attribute("SymbolInfo.SymbolFile"));
    }

    [Fact]
    public void SelectToolsRunsTheToolsConfiguredForTheDrawing()
    {
        // The pre-scan stores the placeholder-joined model path in the name; the tool run adds it again.
        int dialogs;
        XElement[] objects = Apply("00000000000001", 0, out dialogs, "#35450#35448#35450#35448#36631", "NameOfDrawing36642=A1;Configuration36642=plan.griddim");
        Assert.Contains(objects, o => (string)o.Attribute("type") == "StraightDimensionSet");
    }

    [Fact]
    public void ContextMenuWritesTheDefaultSettingsOfAToolFile()
    {
        NewModel();
        using (MainForm form = new MainForm())
            Call(form, "SelectDefSetting_cs_Menu", new ToolStripMenuItem { Name = "plan.#36802" }, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        Assert.Contains("key=\"#36596\"", File.ReadAllText(Path.Combine(folder, "plan.#36802")));
    }

    [Fact]
    public void ViewSettingsAreLoadedFromTheViewAttributesFile()
    {
        int dialogs;
        files = new[] { "attributes/big.vi", "Scale=5", "attributes/big.dr1", "FixViewPlacingSetting::value, 1" };
        Apply("00000000001000", 2, out dialogs, "#35450#35448PRJ_DEFS", "ReferenceNameOfView36642=front_view;ReferenceFileView36642=big;KeepScaleValue36642=True");
        Assert.Equal("5", (string)XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").First().Attribute("Attributes.Scale"));
    }

    [Fact]
    public void ViewScaleIsKeptWhenTheSideFileHasNoScale()
    {
        int dialogs;
        // A run keeps the joined path in the tool's settings name; it is set back for the other test of the tool.
        files = new[] { "attributes/big.vi", "Scale=5", "attributes/big.dr1", "FixViewPlacingSetting::value, 1" };
        LoadViewSettingDefs.GetInstance().SettingName = "PRJ_DEFS";
        Apply("00000000001000", 2, out dialogs, "#35450#35448PRJ_DEFS", "ReferenceNameOfView36642=front_view;ReferenceFileView36642=big;KeepScaleValue36642=False");
        LoadViewSettingDefs.GetInstance().SettingName = "PRJ_DEFS";
        Assert.Equal("5", (string)XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").First().Attribute("Attributes.Scale"));
    }

    [Fact]
    public void EmbeddedPartsGetCastSideSymbols()
    {
        // Sub-assembly 8 of the drawing's assembly: an embedded part EMB at the top of the main part.
        int dialogs;
        XElement[] objects = Apply("00001000000000", 2, out dialogs, "#35450#35448#36641", "#36596=front_view;#3646836642=EMB;#3645136642=xsteel@3;#3636836642=xsteel@4",
            "<object type=\"Assembly\" id=\"3\" MainPart=\"1\">", "<object type=\"Beam\" id=\"9\" Name=\"EMB\" Profile=\"HEA200\" StartPoint=\"3000 0 0\" EndPoint=\"3000 0 95\"/>" +
            "<object type=\"Assembly\" id=\"8\" MainPart=\"9\"/><object type=\"Assembly\" id=\"3\" MainPart=\"1\"><subassembly id=\"8\"/>");
        XElement symbol = objects.Single(o => (string)o.Attribute("type") == "Symbol");
        Assert.Equal("3000 0 0 | 3", (string)symbol.Attribute("InsertionPoint") + " | " + (string)symbol.Attribute("SymbolInfo.SymbolIndex"));
    }

    [Fact]
    public void CurvedDimensionsAreDrawnAlongTheArc()
    {
        // The main part is a polybeam on an arc of radius 5000 about (3000, -4000): two outer and two inner dimensions by default.
        int dialogs;
        XElement[] objects = Apply("00000000000100", 2, out dialogs, "#35450#35448Programdata", "NameOfFrontView=front_view",
            "<object type=\"Beam\" id=\"1\" Profile=\"HEA200\" StartPoint=\"0 0 0\" EndPoint=\"6000 0 0\"/>", "<object type=\"PolyBeam\" id=\"1\" Profile=\"HEA200\">" +
            "<point value=\"0 0 0\"/><point value=\"1454.92 755.28 0\"/><point value=\"3000 1000 0\"/><point value=\"4545.08 755.28 0\"/><point value=\"6000 0 0\"/></object>");
        Assert.Equal("16 3000 1050.617989 0|26 3000 1050.617989 0|-16 3000 949.371442 0|-26 3000 949.371442 0", string.Join("|", objects.Where(o => (string)o.Attribute("type") ==
            "CurvedDimensionRadial").Select(o => (string)o.Attribute("Distance") + " " + (string)o.Elements("point").ElementAt(1).Attribute("value"))));
    }

    [Fact]
    public void TwoSecondaryProfilesOfOneConfiguredNameAreBothHandled()
    {
        // The pile and a second beam are both named SEC; the one configured name has one entry in each settings list.
        // A run keeps the joined path in the tool's settings name; it is set back for the other test of the tool.
        int dialogs;
        CurvedDimlinesDefs.GetInstance().SettingName = "Programdata";
        Apply("00000000000100", 2, out dialogs, "#35450#35448Programdata", "NameOfFrontView=front_view;NumberReferenceLineOuter=0;NumberReferenceLineInner=0;" +
            "NameSecondaryProfile_36642=SEC;numberReferenceLineOuter_36642=0;numberReferenceLineCenter_36642=0;numberReferenceLineInner_36642=0;" +
            "EinstellungBemassungLinie_36642=standard;listStartDistanceVerticalDimensionLineLeft_36642=16;lstStepDistanceHorizontalDimensionLine_36642=10",
            "Name=\"PILE\"", "Name=\"SEC\"", "<object type=\"Assembly\"", "<object type=\"Beam\" id=\"9\" Name=\"SEC\" Profile=\"HEA200\" StartPoint=\"5000 0 -3000\" EndPoint=\"5000 0 0\"/><object type=\"Assembly\"",
            "<object type=\"Grid\"", "<object type=\"Part\" id=\"107\" ModelIdentifier.ID=\"9\"/><object type=\"Grid\"");
        CurvedDimlinesDefs.GetInstance().SettingName = "Programdata";
        Assert.DoesNotContain("Exception", File.ReadAllText(Path.Combine(folder, "#40957")));
    }

    [Fact]
    public void ACurvedSecondaryBeamAlongYGetsItsArcDimension()
    {
        // Beam SEC runs along global Y, 6000 long, on an arc of radius 5000 (report values); the arc's apex lies 900 off its chord.
        // A run keeps the joined path in the tool's settings name; it is set back for the other test of the tool.
        int dialogs;
        CurvedDimlinesDefs.GetInstance().SettingName = "Programdata";
        XElement[] objects = Apply("00000000000100", 2, out dialogs, "#35450#35448Programdata", "NameOfFrontView=front_view;NumberReferenceLineOuter=0;NumberReferenceLineInner=0;" +
            "NameSecondaryProfile_36642=SEC;numberReferenceLineOuter_36642=1;numberReferenceLineCenter_36642=0;numberReferenceLineInner_36642=1;" +
            "EinstellungBemassungLinie_36642=standard;listStartDistanceVerticalDimensionLineLeft_36642=16;lstStepDistanceHorizontalDimensionLine_36642=10",
            "<object type=\"Assembly\"", "<object type=\"Beam\" id=\"9\" Name=\"SEC\" Profile=\"HEA200\" StartPoint=\"0 0 0\" EndPoint=\"0 6000 0\"><report name=\"#35580\" " +
            "type=\"double\" value=\"5000\"/><report name=\"#35619\" type=\"double\" value=\"190\"/><report name=\"#35549\" type=\"double\" value=\"200\"/>" +
            "<report name=\"#35532\" type=\"int\" value=\"20\"/></object><object type=\"Assembly\"",
            "<object type=\"Grid\"", "<object type=\"Part\" id=\"107\" ModelIdentifier.ID=\"9\"/><object type=\"Grid\"");
        CurvedDimlinesDefs.GetInstance().SettingName = "Programdata";
        Assert.Equal("900 3000 0", (string)objects.Single(o => (string)o.Attribute("type") == "CurvedDimensionRadial").Elements("point").ElementAt(1).Attribute("value"));
    }

    [Fact]
    public void DepositMarkIsPlacedAtTheContour()
    {
        // The view looks at the beam from the side (height up); the pile's old mark lies on the pile below it. The new mark
        // runs from the main part's contour (the beam's top at 95, plus the 100 offset) outward, two mark sizes (2 x 2.5 x 20) long.
        int dialogs;
        XElement[] objects = Apply("00000000000010", 2, out dialogs, "#35450#35448DepositMarks.ini", "NameOfView=front_view", "Origin=\"0 0 0\"",
            "Origin=\"0 0 0\" DisplayCoordinateSystem.AxisY=\"0 0 1\"", "</view>", "<object type=\"Mark\" id=\"107\" InsertionPoint=\"1000 -1500 0\" " +
            "Placing=\"LeaderLinePlacing\" Placing.StartPoint=\"1000 -1500 0\"/></view>");
        XElement mark = objects.Last(o => (string)o.Attribute("type") == "Mark");
        double[] start = ((string)mark.Attribute("Placing.StartPoint")).Split(' ').Select(double.Parse).ToArray();
        double[] end = ((string)mark.Attribute("Placing.EndPoint")).Split(' ').Select(double.Parse).ToArray();
        Assert.Equal("108 AlongLinePlacing 1000 195 1000 295", (string)mark.Attribute("id") + " " + (string)mark.Attribute("Placing") + " " + string.Join(" ", start.Take(2).Concat(end.Take(2))));
    }
}
