using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CS_Create_Multiple_Sections_In_Drawings_DR004;
using Tekla.Structures.Drawing;
using Xunit;
using View = Tekla.Structures.Drawing.View;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The form behind the licence check, on an assembly drawing of a beam (id 1) with a stiffener
// (id 2, in its assembly) and a loose rod (id 3) in its front view (scale 20); the points are
// picked in that view, the results read back from the drawing through the host stand-in.
public class SectionTests
{
    private static string NewModel(string drawingType)
    {
        string folder = Path.Combine(Path.GetTempPath(), "sections-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllText(Path.Combine(folder, "attributes", "standard.vi"), "Scale=10");
        File.WriteAllText(Path.Combine(folder, "attributes", "big.vi"), "Scale=5");
        string mark = "<object type=\"SectionMark\" id=\"{0}\" LeftPoint=\"500 0 0\" RightPoint=\"500 100 0\">{1}</object>";
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" +
            "<profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
            "<object type=\"Beam\" id=\"1\" Profile=\"HEA200\" StartPoint=\"0 0 0\" EndPoint=\"6000 0 0\"/>" +
            "<object type=\"Beam\" id=\"2\" Profile=\"PL20*180\" StartPoint=\"3000 -90 0\" EndPoint=\"3000 90 0\"/>" +
            "<object type=\"Beam\" id=\"3\" Profile=\"D20\" StartPoint=\"2900 0 0\" EndPoint=\"3100 0 0\"/>" +
            "<object type=\"Assembly\" id=\"5\" MainPart=\"1\"><secondary id=\"2\"/></object>" +
            "<drawing type=\"" + drawingType + "\" id=\"10\" Name=\"A1\" active=\"true\" AssemblyIdentifier.ID=\"5\">" +
            "<view type=\"View\" id=\"11\" Name=\"front\" Origin=\"100 150 0\" Attributes.Scale=\"20\" RestrictionBox.MinPoint=\"-100 -100 -100\" RestrictionBox.MaxPoint=\"6100 100 100\">" +
            "<object type=\"Part\" id=\"12\" ModelIdentifier.ID=\"1\"/><object type=\"Part\" id=\"13\" ModelIdentifier.ID=\"2\"/><object type=\"Part\" id=\"14\" ModelIdentifier.ID=\"3\"/>" +
            string.Format(mark, 15, "<uda name=\"CS_section_auto_mark\" value=\"cs_generated_section_by_drawing_tool\"/>") + string.Format(mark, 16, "") +
            "</view></drawing><pick type=\"point\" value=\"1000 40 0\" view=\"11\"/><pick type=\"point\" value=\"3000 0 0\" view=\"11\"/></model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Shows the form; the missing preview bitmaps' warnings are closed (the combo draws their names).</summary>
    private static MainForm Open()
    {
        var form = new MainForm(null);
        using (new ModalCloser())
        {
            form.Show();
            Application.DoEvents();
        }
        return form;
    }

    /// <summary>Presses "Pick points" and lets the form run until the picking thread ends.</summary>
    private static void PickPoints(MainForm form)
    {
        typeof(MainForm).GetMethod("pointSelectionButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        while (form.pointsPickerThread.IsAlive)
            Application.DoEvents();
        Application.DoEvents();
    }

    private static View[] Views()
    {
        return new DrawingHandler().GetActiveDrawing().GetSheet().GetViews().Cast<View>().ToArray();
    }

    [Fact]
    public void PickedPointsGetSectionViewsAndMarks()
    {
        NewModel("AssemblyDrawing");
        using (MainForm form = Open())
        {
            Field<TextBox>(form, "textBox_plus").Text = "50";
            Field<TextBox>(form, "textBox_minus").Text = "50";
            Field<ComboBox>(form, "comboBox_findMacrosinProgramFolder").SelectedItem = "standard";
            Field<ComboBox>(form, "comboBox_depthStringStyle").SelectedIndex = 1;
            Field<CheckBox>(form, "checkBox_autoDisableSelectedPoints").Checked = true;
            Field<CheckBox>(form, "checkBox_depthDimensionUsesAttribFile").Checked = true;
            Field<TextBox>(form, "textBox_depthDimensionAttributeString").Text = "C";
            PickPoints(form);

            Assert.Equal("E", Field<TextBox>(form, "textBox_depthDimensionAttributeString").Text);
        }
        View[] views = Views();
        Assert.Equal(new[] { "front", "VIEW_C-C", "VIEW_D-D" }, views.Select(v => v.Name));
        Func<View, int[]> parts = v => v.GetAllObjects().OfType<Tekla.Structures.Drawing.Part>().Select(p => p.ModelIdentifier.ID).ToArray();
        Assert.Equal(new[] { 1 }, parts(views[1]));
        Assert.Equal(new[] { 1, 2 }, parts(views[2]));
        Assert.Equal(10, views[1].Attributes.Scale);
        Assert.True(views[1].Attributes.FixedViewPlacing);
        SectionMark[] marks = views[0].GetObjects().OfType<SectionMark>().ToArray();
        Assert.Equal(new[] { "16", "C", "D" }, marks.Select(m => m.Attributes.MarkName == string.Empty ? "16" : m.Attributes.MarkName));
        Assert.Equal(3000, marks[2].LeftPoint.X);
        // Placed right of the main view's width, one section width (190 / 10) and 6 apart, at its height.
        Assert.Equal(new[] { "335 150", "360 150" }, views.Skip(1).Select(v => v.Origin.X + " " + v.Origin.Y));
    }

    [Fact]
    public void AMainViewFrameOriginShiftsTheSectionViewsOnce()
    {
        string model = Path.Combine(NewModel("AssemblyDrawing"), "model.xml");
        File.WriteAllText(model, File.ReadAllText(model).Replace("Name=\"front\"", "Name=\"front\" FrameOrigin=\"10 0 0\""));
        using (MainForm form = Open())
        {
            PickPoints(form);
        }
        // As with no frame origin (325.5 and 341), less the main view's frame origin once.
        Assert.Equal(new[] { "315.5 150", "331 150" }, Views().Skip(1).Select(v => v.Origin.X + " " + v.Origin.Y));
    }

    [Fact]
    public void AViewSettingsFileInTheDrawingAttributesFolderIsFound()
    {
        string folder = NewModel("AssemblyDrawing");
        string firm = Path.Combine(folder, "firm");
        Directory.CreateDirectory(Path.Combine(firm, "attributes"));
        File.WriteAllText(Path.Combine(firm, "attributes", "far.vi"), "Scale=7");
        string model = Path.Combine(folder, "model.xml");
        File.WriteAllText(model, File.ReadAllText(model).Replace("<model name=\"T\">", "<model name=\"T\"><option name=\"XS_FIRM\" value=\"" + Path.Combine(firm, "attributes") +
            "\"/><option name=\"XS_DRAWING_ATTRIBUTES_PATH\" value=\"" + firm + "\"/>"));
        using (MainForm form = Open())
        using (var closer = new ModalCloser())
        {
            Field<ComboBox>(form, "comboBox_findMacrosinProgramFolder").SelectedItem = "far";
            PickPoints(form);
            Assert.Equal(0, closer.Closed);
        }
        Assert.Equal(3, Views().Length);
    }

    [Fact]
    public void InAGeneralArrangementDrawingNothingIsMade()
    {
        NewModel("GADrawing");
        using (MainForm form = Open())
        using (var closer = new ModalCloser())
        {
            PickPoints(form);
            Assert.Equal(1, closer.Closed);
        }
        Assert.Single(Views());
    }

    [Fact]
    public void SettingsSavedUnderANameAreLoadedBack()
    {
        NewModel("AssemblyDrawing");
        using (MainForm form = Open())
        {
            Control saveLoad = Field<Control>(form, "m_TeklaSaveLoadControl5");
            Func<string, Control> find = name => saveLoad.Controls.Find(name, true)[0];
            TextBox plus = Field<TextBox>(form, "textBox_plus");
            plus.Text = "75";
            find("txtSaveAs").Text = "mine";
            ((Button)find("btnSave")).PerformClick();
            plus.Text = "0";
            find("cmdSaveLoad").Text = "mine";
            ((Button)find("btnLoad")).PerformClick();
            Assert.Equal("75", plus.Text);
        }
    }

    [Fact]
    public void AttributeFilesAreListedOnceFromTheModelProjectFirmAndSystemFolders()
    {
        string folder = NewModel("AssemblyDrawing");
        string model = File.ReadAllText(Path.Combine(folder, "model.xml"));
        foreach (string option in new[] { "XS_PROJECT", "XS_FIRM", "XS_SYSTEM" })
        {
            Directory.CreateDirectory(Path.Combine(folder, option));
            File.WriteAllText(Path.Combine(folder, option, option.ToLower() + ".vi"), "Scale=1");
            File.WriteAllText(Path.Combine(folder, option, "big.vi"), "Scale=2");
            model = model.Replace("<model name=\"T\">", "<model name=\"T\"><option name=\"" + option + "\" value=\"" + Path.Combine(folder, option) + "\"/>");
        }
        File.WriteAllText(Path.Combine(folder, "XS_FIRM", "empty.vi"), string.Empty);
        File.WriteAllText(Path.Combine(folder, "model.xml"), model);
        using (MainForm form = Open())
        {
            Assert.Equal(new[] { "", "standard", "big", "xs_firm", "xs_project", "xs_system" },
                Field<ComboBox>(form, "comboBox_findMacrosinProgramFolder").Items.Cast<string>());
        }
    }
}
