using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BranoTec;
using ClosedXML.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The start checks the licence first (and shows its refusal); these tests open the report form
// right behind that check, as Launcher does once permission is given.
public class SawReportTests
{
    private static string NewModel(string objects)
    {
        string folder = Path.Combine(Path.GetTempPath(), "saw-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        // Selection filters under the placeholder names (filter extension #33579, no-filter entry #34531).
        foreach (string filter in new[] { "#34531", "beams" })
            File.WriteAllText(Path.Combine(folder, "attributes", filter + ".#33579"), "");
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"saw.db1\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
            "<material name=\"S235\"/>" + objects + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        // Selection filters under the placeholder names (filter extension #33579, no-filter entry #34531).
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        foreach (string filter in new[] { "#34531", "beams" })
            File.WriteAllText(Path.Combine(folder, "attributes", filter + ".#33579"), "");
        return folder;
    }

    private static object Field(Form1 form, string name)
    {
        return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
    }

    private static void Call(Form1 form, string name, params object[] args)
    {
        typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    /// <summary>Opens the form as the user sees it after load (defaults, column lists), filters set to the no-filter entry.</summary>
    private static Form1 OpenForm()
    {
        var form = new Form1();
        Call(form, "LoadDialogSettings", form, EventArgs.Empty);
        // The column set-up as saved settings give it (the defaults are hidden texts): profile and
        // part position chosen, the rest available.
        string[] boxes = { "sideBackBox", "topFaceBox", "bottomFaceBox", "frontBackBox", "frontFaceBox", "frontMiddleBox", "sideMiddleBox",
            "footerSecondBox", "endFaceBox", "marginBox", "topMiddleBox", "footnoteBox", "bottomMiddleBox", "bottomBackBox", "pageNumberBox",
            "titleBox", "pageNumberSecondBox", "marginSecondBox", "sideFaceBox", "footerBox", "titleSecondBox", "headerSecondBox",
            "topBottomBox", "headerBox", "noteBox", "remarkBox" };
        for (int i = 0; i < boxes.Length; i++)
            ((TextBox)Field(form, boxes[i])).Text = boxes[i] == "bottomBackBox" ? "T,F,00,00," : boxes[i] == "bottomMiddleBox" ? "T,F,01,01," : "F,F," + i.ToString("D2") + ",00,";
        // OnLoaded's restore of the sort keys reads them through hidden bind names (unset values
        // that no combo holds), so the lists are built as it builds them, without that step.
        Call(form, "LoadItemList");
        Call(form, "RebuildSortKeys");
        return form;
    }

    private static void Generate(Form1 form)
    {
        Call(form, "OnGenerateClicked", form, EventArgs.Empty);
        var thread = (Thread)Field(form, "exportThread");
        while (thread.IsAlive)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    private const string SelectedBeam = "<object type=\"Beam\" id=\"5\" Name=\"BEAM\" Profile=\"HEA200\" Material=\"S235\" StartPoint=\"0 0 0\" " +
        "EndPoint=\"4000 0 0\" selected=\"true\"><report name=\"PART_POS\" value=\"B1\"/><report name=\"ASSEMBLY_POS\" value=\"A1\"/></object>";

    /// <summary>The defaults are set through hidden bind names, so the user picks the selection
    /// mode and the hole and cut modes; the part type is read by a hidden report property name.</summary>
    [Fact]
    public void SelectedBeamIsRefusedByItsHiddenPartType()
    {
        string folder = NewModel(SelectedBeam);
        string output = Path.Combine(folder, "saw.xlsx");
        using (var closer = new ModalCloser())
        using (Form1 form = OpenForm())
        {
            Assert.Equal(new[] { "#34531", "beams" }, ((ComboBox)Field(form, "firstFilterCombo")).Items.Cast<string>());
            Assert.Equal("#34531", ((ComboBox)Field(form, "faceAreaCombo")).Text);
            ((TextBox)Field(form, "outputFileBox")).Text = output;
            foreach (string combo in new[] { "unitComboBox", "partFilterCombo", "gradeCombo", "materialCombo" })
                ((ComboBox)Field(form, combo)).SelectedIndex = 0;
            ((TextBox)Field(form, "distanceTextBox")).Text = "500";
            Generate(form);
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Assert.Equal("Aborted ...#34879", ((Label)Field(form, "statusLabel")).Text);
        }
        Assert.False(File.Exists(output));
    }

    /// <summary>Selection mode with the beam filter chosen and the plate filter off, left at the no-filter
    /// entry: a selected beam outside the beam filter is not taken, so its stale numbering is not met.</summary>
    [Fact]
    public void SelectedBeamOutsideTheChosenFilterIsLeftOut()
    {
        string folder = NewModel(SelectedBeam.Replace("\"B1\"", "\"B1?\""));
        File.WriteAllText(Path.Combine(folder, "attributes", "beams.SObjGrp"), "PART_POS=B2");
        using (var closer = new ModalCloser())
        using (Form1 form = OpenForm())
        {
            ((TextBox)Field(form, "outputFileBox")).Text = Path.Combine(folder, "saw.xlsx");
            foreach (string combo in new[] { "unitComboBox", "partFilterCombo", "gradeCombo", "materialCombo" })
                ((ComboBox)Field(form, combo)).SelectedIndex = 0;
            ((TextBox)Field(form, "distanceTextBox")).Text = "500";
            ((CheckBox)Field(form, "autoNumberCheck")).Checked = true;
            ((ComboBox)Field(form, "firstFilterCombo")).SelectedItem = "beams";
            Generate(form);
            closer.WaitFor(1);
            Assert.True((bool)Field(form, "numberingValid"));
        }
    }

    /// <summary>Harmless mistake: no selection mode chosen. Nothing is collected and the workbook
    /// holds the header only (the model name cut at its '.').</summary>
    [Fact]
    public void NoSelectionModeWritesTheHeaderOnly()
    {
        string output = Path.Combine(NewModel(SelectedBeam), "saw.xlsx");
        using (Form1 form = OpenForm())
        {
            ((TextBox)Field(form, "outputFileBox")).Text = output;
            ((ComboBox)Field(form, "unitComboBox")).SelectedIndex = 0;
            ((TextBox)Field(form, "distanceTextBox")).Text = "500";
            Generate(form);
            Assert.Equal("Results found ...#34879", ((Label)Field(form, "statusLabel")).Text);
        }
        using (var book = new XLWorkbook(output))
        {
            var cells = book.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
            Assert.Contains("saw", cells);
            Assert.DoesNotContain("B1", cells);
        }
    }

    /// <summary>An interval of a lone decimal point (the key filter lets it in), or an empty
    /// interval in the second unit mode, starts no export instead of throwing.</summary>
    [Fact]
    public void IntervalThatIsNoNumberStartsNoExport()
    {
        string output = Path.Combine(NewModel(SelectedBeam), "saw.xlsx");
        using (Form1 form = OpenForm())
        {
            ((TextBox)Field(form, "outputFileBox")).Text = output;
            ((ComboBox)Field(form, "unitComboBox")).SelectedIndex = 0;
            ((TextBox)Field(form, "distanceTextBox")).Text = ".";
            Generate(form);
            ((ComboBox)Field(form, "unitComboBox")).SelectedIndex = 1;
            ((TextBox)Field(form, "exportPathBox")).Text = "";
            Generate(form);
        }
        Assert.False(File.Exists(output));
    }

    [Fact]
    public void ScanningPlanesFileIsRead()
    {
        string file = Path.Combine(NewModel(""), "planes.txt");
        File.WriteAllText(file, "// profile, front, top\nIPE200\t10 50 90  5 100 195");
        using (Form1 form = OpenForm())
        {
            ((TextBox)Field(form, "inputFileBox")).Text = file;
            ReportBuilder.ScanPlanes = new System.Collections.Generic.List<ScanningPlanes>();
            Call(form, "LoadScanningPlanesFile", file);
        }
        ScanningPlanes planes = Assert.Single(ReportBuilder.ScanPlanes);
        Assert.Equal(new object[] { "IPE200", 10, 50, 90, 5, 100, 195 }, new object[] { planes.profileType, planes.Front.front,
            planes.Front.middle, planes.Front.back, planes.Top.top, planes.Top.middle, planes.Top.bottom });
    }

    /// <summary>A column added with the button between the lists is kept by Save as and comes back on Load.</summary>
    [Fact]
    public void AddedColumnIsSavedAndLoaded()
    {
        NewModel("");
        string added;
        using (Form1 form = OpenForm())
        {
            form.Show();
            var available = (ListBox)Field(form, "availableListBox");
            available.SelectedIndex = 0;
            added = available.SelectedItem.ToString();
            ((Button)Field(form, "moveDownButton")).PerformClick();
            var bar = ((Control)Field(form, "saveLoad")).Controls[0].Controls;
            bar[4].Text = "cols";
            ((Button)bar[3]).PerformClick();
        }
        using (Form1 form = OpenForm())
        {
            form.Show();
            var chosen = (ListBox)Field(form, "profileListBox");
            Assert.Equal(2, chosen.Items.Count);
            var bar = ((Control)Field(form, "saveLoad")).Controls[0].Controls;
            bar[0].Text = "cols";
            ((Button)bar[1]).PerformClick();
            Assert.Equal(new[] { "3", added }, new[] { chosen.Items.Count.ToString(), chosen.Items[2].ToString() });
        }
    }
}
