using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuavaRa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form it shows behind that check,
// fill its fields and press its buttons on model.xml (one precast slab with a bar).
public class ExportTests
{
    private static string NewModel(bool selected = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "quavara-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string model = File.ReadAllText("../../../model.xml");
        File.WriteAllText(Path.Combine(folder, "model.xml"), selected ? model : model.Replace(" selected=\"true\"", ""));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Field<T>(Form1 form, string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
    }

    private static object Call(Form1 form, string name, params object[] args)
    {
        return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, args);
    }

    private static Form1 Open(string path)
    {
        var form = new Form1();
        form.Show();
        Field<TextBox>(form, "textBoxFilePath").Text = path;
        return form;
    }

    /// <summary>Presses OK and pumps messages until the export's thread ended.</summary>
    private static void PressOk(Form1 form)
    {
        Call(form, "btnOk_Click", form, EventArgs.Empty);
        for (DateTime end = DateTime.Now.AddSeconds(20); Field<bool>(form, "inProgress") && DateTime.Now < end; )
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    private static ExportController Controller(Form1 form)
    {
        return Field<ExportController>(form, "prod");
    }

    /// <summary>The controller after the assembly step RunExport takes next, on what OK collected.</summary>
    private static ExportController Processed(Form1 form)
    {
        ExportController prod = Controller(form);
        form.SetProgressBar(prod.CollectedParts.Count);
        prod.Exporter.ProcessAssemblies();
        return prod;
    }

    [Fact]
    public void OkCollectsTheSelectedSlabThenStopsAtTheHiddenDoubleWallCheck()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            PressOk(form);
            closer.WaitFor(1);
            // The first leaf of a double wall is told by a hidden report property, so none is found:
            // the export warns and stops after collecting, and no file is written.
            Assert.Equal(1, closer.Closed);
            AssemblyInfo assembly = (AssemblyInfo)Controller(form).CollectedParts.Cast<AssemblyInfo>().Single();
            PartInfo slab = (PartInfo)assembly.concreteParts[0];
            Assert.Equal(1, slab.part.Identifier.ID);
            // No product type property (-1): the assembly is named an element slab.
            Assert.Equal("#18115", assembly.typeString);
            Assert.Equal(TopInFormFace.FRONT, assembly.topInFormFace);
            Assert.Equal(new[] { "model.xml" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            Assert.Equal("Form1_OK_button", Field<Button>(form, "btnOk").Text);
        }
    }

    [Fact]
    public void OkCollectsEachOfTwoSelectedAssemblies()
    {
        string folder = NewModel();
        File.WriteAllText(Path.Combine(folder, "model.xml"), File.ReadAllText(Path.Combine(folder, "model.xml")).Replace("MainPart=\"2\"", "MainPart=\"2\" selected=\"true\""));
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            PressOk(form);
            closer.WaitFor(1);
            Assert.Equal(new[] { 1, 2 }, Controller(form).CollectedParts.Cast<AssemblyInfo>().Select(a => ((PartInfo)a.concreteParts[0]).part.Identifier.ID));
        }
    }

    [Fact]
    public void BehindTheCheckTheSlabGivesItsLayerContourAndBarButTheHiddenXmlNamesStopTheWriter()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            PressOk(form);
            closer.WaitFor(1);
            // The steps RunExport takes next, on what it collected.
            ExportController prod = Processed(form);
            typeof(ExportController).GetMethod("WriteInfoFromPartsInListToPxml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(prod, null);
            PartInfo slab = (PartInfo)((AssemblyInfo)prod.CollectedParts[0]).concreteParts[0];
            Assert.Equal(new[] { 3000.0, 2000.0, 60.0 }, new[] { slab.length, slab.width, slab.height });
            Layer layer = slab.layers.Single();
            Assert.Equal(60.0, layer.height);
            Assert.Equal("0 0 0|3000 0 0|3000 2000 0|0 2000 0", string.Join("|", layer.Contours.Single().Select(l => Math.Round(l.line.Point1.X) + " " + Math.Round(l.line.Point1.Y) + " " + l.GetHexCode())));
            RebarInfo bar = (RebarInfo)((RebarAnalyzer)slab.reinforcement[0]).RebarInfos[0];
            Assert.Equal("10 2800 0", bar.nominalDiameter + " " + bar.segments.Single() + " " + bar.angle);
            XmlExporter.outputPath = Path.Combine(folder, "out.xml");
            Assert.Throws<ArgumentException>(() => new XmlExporter(prod.CollectedParts, form));
            Assert.False(File.Exists(XmlExporter.outputPath));
        }
    }

    [Fact]
    public void DoubleWallGapTakesTheUpperLeafsThickness()
    {
        // A second leaf, 80 thick, lies 130 above the 60 thick slab (its faces at 160 and 240, the slab's at -30 and 30).
        string folder = NewModel();
        string model = Path.Combine(folder, "model.xml");
        File.WriteAllText(model, File.ReadAllText(model)
            .Replace("<object type=\"Assembly\" id=\"10\" MainPart=\"1\" selected=\"true\"/>", "<object type=\"Assembly\" id=\"10\" MainPart=\"1\" selected=\"true\"><secondary id=\"3\"/></object>"
                + "<object type=\"ContourPlate\" id=\"3\" Name=\"SLAB\" Profile=\"PL80\" Class=\"1\" Material=\"C30/37\"><point value=\"0 0 200\"/><point value=\"3000 0 200\"/><point value=\"3000 2000 200\"/><point value=\"0 2000 200\"/></object>")
            .Replace("<profile name=\"PL60\" height=\"60\" width=\"60\"/>", "<profile name=\"PL60\" height=\"60\" width=\"60\"/><profile name=\"PL80\" height=\"80\" width=\"80\"/>"));
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            PressOk(form);
            closer.WaitFor(1);
            // The leaves' product types are hidden user properties, so they are set as the host would give them.
            AssemblyInfo assembly = (AssemblyInfo)Controller(form).CollectedParts[0];
            PartInfo[] leaves = assembly.concreteParts.Cast<PartInfo>().OrderBy(p => p.part.Identifier.ID).ToArray();
            leaves[0].productType = ProductTypeEnum.DOUBLE_WALL_1ST;
            leaves[1].productType = ProductTypeEnum.DOUBLE_WALL_2ND;
            ExportController prod = Processed(form);
            typeof(ExportController).GetMethod("WriteInfoFromPartsInListToPxml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(prod, null);
            Assert.Equal(130.0, Math.Round(assembly.doubleWallGap, 6));
        }
    }

    /// <summary>The slab's bar, laid through the given points, as the export's steps analyse it.</summary>
    private static RebarInfo AnalysedBar(params string[] points)
    {
        string folder = NewModel();
        string model = Path.Combine(folder, "model.xml");
        File.WriteAllText(model, File.ReadAllText(model).Replace("<point value=\"100 500 30\"/><point value=\"2900 500 30\"/>", string.Concat(points.Select(p => "<point value=\"" + p + "\"/>"))));
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            PressOk(form);
            closer.WaitFor(1);
            ExportController prod = Processed(form);
            PartInfo slab = (PartInfo)((AssemblyInfo)prod.CollectedParts[0]).concreteParts[0];
            return (RebarInfo)((RebarAnalyzer)slab.reinforcement[0]).RebarInfos[0];
        }
    }

    [Fact]
    public void AnLBarAndItsTurnedCopyGetTheSameBendAngles()
    {
        // The first leg runs along +Y, in the copy along -Y; both then bend to the right. The bar's
        // frame lies along its first leg, so that leg has no bend and the second one turns by 90.
        foreach (RebarInfo bar in new[] { AnalysedBar("100 500 30", "100 1500 30", "900 1500 30"), AnalysedBar("900 1500 30", "900 500 30", "100 500 30") })
        {
            Assert.Equal(new[] { 0.0, 90.0 }, bar.bentYAngles.Select(a => Math.Round(a, 6)));
            Assert.Equal(new[] { 0.0, 90.0 }, bar.rotXAngles.Select(a => Math.Round(a, 6)));
        }
    }

    [Fact]
    public void SlabDataGivesTheMaterialAndAPositionShorterThanItsPrefix()
    {
        string folder = NewModel();
        string model = Path.Combine(folder, "model.xml");
        File.WriteAllText(model, File.ReadAllText(model).Replace("<report name=\"PART_POS\" value=\"E1\"/>", "<report name=\"PARTPOS\" value=\"7\"/><report name=\"WALL_PART_POS\" value=\"K765\"/>"));
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            // Slab number: the position from 1000 on; item designation: the material.
            Field<ComboBox>(form, "cmbSecondaryAssemblyLevel").SelectedIndex = 2;
            Field<ComboBox>(form, "cmbPartLevel").SelectedIndex = 5;
            PressOk(form);
            closer.WaitFor(1);
            // The step the writer takes for each slab before its hidden element names stop it.
            SlabInfo slab = ((AssemblyInfo)Controller(form).CollectedParts[0]).slabs[0];
            slab.GetSlabData();
            Assert.Equal("7", slab.SlabNumber);
            Assert.Equal("C30/37", slab.ItemDesignation);
        }
    }

    [Fact]
    public void OkWithoutAFileOrWithNothingSelectedWritesNothing()
    {
        string folder = NewModel(false);
        using (var closer = new ModalCloser())
        using (Form1 form = Open(""))
        {
            Call(form, "btnOk_Click", form, EventArgs.Empty);
            closer.WaitFor(1);
            Assert.Null(Controller(form));
            Field<TextBox>(form, "textBoxFilePath").Text = Path.Combine(folder, "out.xml");
            PressOk(form);
            closer.WaitFor(2);
            Assert.Null(Controller(form).CollectedParts);
            Assert.Equal(new[] { "model.xml" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }
    }

    [Fact]
    public void SymbolsButtonListsTheEdgeCodes()
    {
        NewModel();
        using (Form1 form = Open("a.xml"))
        {
            Call(form, "SymbolsForm_Click", form, EventArgs.Empty);
            using (var symbols = Application.OpenForms.OfType<SAForm>().Single())
            {
                ListView list = symbols.Controls.OfType<ListView>().Single();
                Assert.Equal(9, list.Items.Count);
                Assert.Equal("Male 40", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).Single(t => t.StartsWith("Male")));
            }
        }
    }

    [Fact]
    public void OkPressedAgainWhileTheExportRunsAbortsIt()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (Form1 form = Open(Path.Combine(folder, "out.xml")))
        {
            Call(form, "btnOk_Click", form, EventArgs.Empty);
            Assert.Equal("Form1_Abort_button", Field<Button>(form, "btnOk").Text);
            Call(form, "btnOk_Click", form, EventArgs.Empty);
            Assert.False(Field<bool>(form, "inProgress"));
            Assert.Equal("Form1_OK_button", Field<Button>(form, "btnOk").Text);
            Assert.True(Field<System.Threading.Thread>(form, "thread").Join(10000));
            Assert.False(File.Exists(Path.Combine(folder, "out.xml")));
        }
    }

    [Fact]
    public void BrowseStopsAtTheHiddenFileFilter()
    {
        NewModel();
        using (Form1 form = Open("a.xml"))
        {
            // The filter is a hidden string, so its placeholder is no "name|pattern" pair and the dialog refuses it.
            var error = Assert.Throws<TargetInvocationException>(() => Call(form, "Save_As", form, EventArgs.Empty));
            Assert.IsType<ArgumentException>(error.InnerException);
            Assert.Equal("a.xml", Field<TextBox>(form, "textBoxFilePath").Text);
        }
    }

    [Fact]
    public void SaveLoadBarSavesAndLoadsTheSettings()
    {
        string folder = NewModel();
        using (Form1 form = Open("first.xml"))
        {
            Control bar = Field<Control>(form, "saveLoad1");
            Func<string, Control> part = name => bar.Controls[0].Controls[name];
            part("saveAsBox").Text = "mine";
            ((Button)part("saveAsButton")).PerformClick();
            Assert.True(File.Exists(Path.Combine(folder, "attributes", "Form1.mine")));
            Field<TextBox>(form, "textBoxFilePath").Text = "second.xml";
            part("setList").Text = "mine";
            ((Button)part("loadButton")).PerformClick();
            Assert.Equal("first.xml", Field<TextBox>(form, "textBoxFilePath").Text);
        }
    }
}
