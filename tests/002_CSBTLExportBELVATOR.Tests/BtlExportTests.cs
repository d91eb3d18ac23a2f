using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_BTL_Export__BELVATOR_;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form it shows behind that check
// and press its buttons on model.xml (a selected beam and a column) or geometry.xml (a rafter with
// a cut, a fitting, a boolean end cut and bolts).
public class BtlExportTests
{
    private string folder;

    // edits, when given, are pairs of texts: the first of each pair is replaced by the second in
    // the copied model before it is read.
    private MainForm Open(string model, params string[] edits)
    {
        folder = Path.Combine(Path.GetTempPath(), "btl-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string text = File.ReadAllText("../../../" + model);
        for (int i = 0; i + 1 < edits.Length; i += 2)
            text = text.Replace(edits[i], edits[i + 1]);
        File.WriteAllText(Path.Combine(folder, "model.xml"), text);
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        Field<TextBox>(form, "tbxExportPath").Text = Path.Combine(folder, "out.btl");
        Field<ComboBox>(form, "cbxParts").SelectedIndex = 0;
        return form;
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
    }

    private static void Press(MainForm form, string handler)
    {
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void ExportWritesTheSelectedPartAndItsLog()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("model.xml");
            Press(form, "CloseDialogAndExport");
            Assert.Equal(0, closer.Closed);
            string btl = File.ReadAllText(Path.Combine(folder, "out.btl"));
            Assert.Contains("P-7", btl);
            Assert.Contains("BEAM", btl);
            Assert.DoesNotContain("COLUMN", btl);
            Assert.True(File.Exists(Path.Combine(folder, "out.xlsx")));
            form.Close();
        }
    }

    [Fact]
    public void TwoSelectedPartsAreExportedAsTwoAssemblies()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("model.xml");
            var model = new Tekla.Structures.Model.Model();
            new Tekla.Structures.Model.UI.ModelObjectSelector().Select(new System.Collections.ArrayList
                { model.SelectModelObject(new Tekla.Structures.Identifier(12)), model.SelectModelObject(new Tekla.Structures.Identifier(13)) });
            Press(form, "CloseDialogAndExport");
            // Each assembly writes its own report block, opened by its sequence number line.
            string btl = File.ReadAllText(Path.Combine(folder, "out.btl"));
            Assert.Equal(2, btl.Split(new[] { "Project assembly sequence number" }, StringSplitOptions.None).Length - 1);
            form.Close();
        }
    }

    [Fact]
    public void AnEmptyExportPathExportsIntoTheWorkingFolder()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("model.xml");
            string working = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            Field<TextBox>(form, "tbxExportPath").Text = "";
            Press(form, "CloseDialogAndExport");
            Environment.CurrentDirectory = working;
            Assert.Equal(0, closer.Closed);
            Assert.Contains("BEAM", File.ReadAllText(Path.Combine(folder, "BTLExportFile.btl")));
            Assert.True(File.Exists(Path.Combine(folder, "BTLExportFile.xlsx")));
            form.Close();
        }
    }

    [Fact]
    public void CutsFittingsAndBoltsAreLoggedAndALogRowSelectsItsObject()
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("geometry.xml");
            Press(form, "CloseDialogAndExport");
            DataGridView grid = Field<DataGridView>(Field<LogForm>(form, "logForm"), "LogDataGridView");
            var ids = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList();
            Assert.Equal(new[] { "", "14", "11", "12", "20", "20", "" }, ids);
            // The first bolt's drilling (in hundredths): 1000 along the rafter, 100 below its top,
            // through its 100 width, a 12 hole.
            Assert.Contains("LocationY#2596500100000#27801LocationZ#2596500010000#27801Length#2596500000000#27801Angle#2596500000000#27801Angle2#2596500000000#27801D1#2596500010000#27801D2#2596500001200",
                File.ReadAllText(Path.Combine(folder, "out.btl")));
            grid.ClearSelection();
            grid.Rows[2].Selected = true;
            var selected = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            Assert.True(selected.MoveNext());
            Assert.Equal(11, selected.Current.Identifier.ID);
            Assert.False(selected.MoveNext());
            // The view zooms to the cut's rafter (4000 long, 200 high).
            var box = Tekla.Structures.Model.UI.ViewHandler.ZoomedBox;
            Assert.Equal(new[] { 0.0, -100, 4000, 100 }, new[] { box.MinPoint.X, box.MinPoint.Z, box.MaxPoint.X, box.MaxPoint.Z });
            form.Close();
        }
    }

    [Fact]
    public void ATenonCutWhoseShiftedPlaneMissesThePartLeavesTheExportRunning()
    {
        using (var closer = new ModalCloser())
        {
            // The box beyond the rafter's end, named as a tenon: the plane 5 off its face meets no
            // solid, so no tenon is written, but the rest of the part still is.
            var form = Open("geometry.xml", "Name=\"CUT\"", "Name=\"TENON\"");
            Field<TextBox>(form, "txtTenon").Text = "TENON";
            Field<CheckBox>(form, "cbxExportTenon").Checked = true;
            Press(form, "CloseDialogAndExport");
            Assert.Equal(0, closer.Closed);
            Assert.Contains("D2#2596500001200", File.ReadAllText(Path.Combine(folder, "out.btl")));
            form.Close();
        }
    }
    [Fact]
    public void ADrillSectionWiderThanAFractionalMaximumIsNoDrilling()
    {
        using (var closer = new ModalCloser())
        {
            // The end cut's box becomes drill section D150: wider than the maximum 15.5, it is no
            // drilling, so only the two bolts give drillings.
            var form = Open("geometry.xml", "Name=\"CUT\" Profile=\"R300*200\"", "Name=\"HOLE\" Profile=\"D150\"");
            Field<TextBox>(form, "txtDrillSectionPrefix").Text = "D";
            Field<TextBox>(form, "txtMaxDrillingDiameter").Text = "15.5";
            Press(form, "CloseDialogAndExport");
            string btl = File.ReadAllText(Path.Combine(folder, "out.btl"));
            Assert.Equal(2, btl.Split(new[] { "LocationY" }, StringSplitOptions.None).Length - 1);
            form.Close();
        }
    }

    [Fact]
    public void AFractionalBoltSizeKeepsItsLastDigit()
    {
        using (var closer = new ModalCloser())
        {
            // 16.4 times 100 is just below 1640 in floating point; the hole is still 1640 hundredths.
            var form = Open("geometry.xml", "BoltSize=\"12\"", "BoltSize=\"16.4\"");
            Press(form, "CloseDialogAndExport");
            Assert.Contains("D2#2596500001640", File.ReadAllText(Path.Combine(folder, "out.btl")));
            form.Close();
        }
    }

    // The rafter's slanted end cut becomes a lengthwise vertical cut (its points share one Y) or a
    // horizontal one (parallel to the top face): either way the bolts drilled after it keep their
    // own position, depth and width.
    [Theory]
    [InlineData("0 -20 0", "0 0 1")]
    [InlineData("0 0 50", "0 1 0")]
    public void ALengthwiseOrHorizontalCutLeavesTheBoltDrillingsInPlace(string origin, string axisY)
    {
        using (var closer = new ModalCloser())
        {
            var form = Open("geometry.xml", "Plane.Origin=\"4000 0 0\" Plane.AxisX=\"1 0 1\" Plane.AxisY=\"0 1 0\"",
                "Plane.Origin=\"" + origin + "\" Plane.AxisX=\"1 0 0\" Plane.AxisY=\"" + axisY + "\"");
            Press(form, "CloseDialogAndExport");
            Assert.Contains("LocationY#2596500100000#27801LocationZ#2596500010000#27801Length#2596500000000#27801Angle#2596500000000#27801Angle2#2596500000000#27801D1#2596500010000#27801D2#2596500001200",
                File.ReadAllText(Path.Combine(folder, "out.btl")));
            form.Close();
        }
    }

    [Fact]
    public void AnAddedTenonWhoseShiftedPlaneMissesThePartLeavesTheExportRunning()
    {
        using (var closer = new ModalCloser())
        {
            // The box beyond the rafter's end, added as a tenon: the plane 5 off its face meets no
            // solid, so no tenon is written, but the rest of the part still is.
            var form = Open("geometry.xml", "BOOLEAN_CUT", "BOOLEAN_ADD", "Name=\"CUT\"", "Name=\"TENON\"");
            Field<TextBox>(form, "txtTenon").Text = "TENON";
            Field<CheckBox>(form, "cbxExportTenon").Checked = true;
            Press(form, "CloseDialogAndExport");
            Assert.Equal(0, closer.Closed);
            Assert.Contains("D2#2596500001200", File.ReadAllText(Path.Combine(folder, "out.btl")));
            form.Close();
        }
    }

    [Fact]
    public void ACutNamedAsAMortiseFrontIsExported()
    {
        using (var closer = new ModalCloser())
        {
            // The end cut's box becomes a box on the rafter named as a mortise front: its two sides
            // lie on the rafter's, so it is written (with its end contour) and logged as exported.
            var form = Open("geometry.xml", "Name=\"CUT\" Profile=\"R300*200\" Class=\"BlOpCl\" StartPoint=\"4000 0 0\" EndPoint=\"4200 0 0\"",
                "Name=\"FRONT\" Profile=\"R200*100\" Class=\"BlOpCl\" StartPoint=\"0 0 0\" EndPoint=\"4000 0 0\"");
            Field<TextBox>(form, "txtMortiseFront").Text = "FRONT";
            Press(form, "CloseDialogAndExport");
            DataGridView grid = Field<DataGridView>(Field<LogForm>(form, "logForm"), "LogDataGridView");
            Assert.Equal(new[] { "", "14", "11", "12", "20", "20", "" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            Assert.Contains("endcontour", File.ReadAllText(Path.Combine(folder, "out.btl")));
            form.Close();
        }
    }
}

public class BtlDialogTests
{
    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
    }

    private static MainForm Open(out string folder)
    {
        folder = Path.Combine(Path.GetTempPath(), "btl-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy("../../../model.xml", Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static void Press(MainForm form, string handler)
    {
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    private static void Click(Control root, string name)
    {
        ((Button)root.Controls.Find(name, true).Single()).PerformClick();
    }

    [Fact]
    public void NothingSelectedExportsNoPartAndOpeningTheLogLooksForItsHiddenName()
    {
        string folder;
        using (var closer = new ModalCloser())
        {
            var form = Open(out folder);
            Field<TextBox>(form, "tbxExportPath").Text = Path.Combine(folder, "x.btl");
            Field<ComboBox>(form, "cbxParts").SelectedIndex = 0;
            new Tekla.Structures.Model.UI.ModelObjectSelector().Select(new System.Collections.ArrayList());
            Press(form, "CloseDialogAndExport");
            Assert.DoesNotContain("BEAM", File.ReadAllText(Path.Combine(folder, "x.btl")));
            Assert.True(File.Exists(Path.Combine(folder, "x.xlsx")));
            // The log is opened under the export's name plus a hidden suffix ("#30846"), which no
            // file has, so the button opens nothing.
            Press(form, "btOpenLogFileInExcel_Click");
            Assert.Equal(0, closer.Closed);
            form.Close();
        }
    }

    [Fact]
    public void SettingsAreSavedAndLoadedBack()
    {
        string folder;
        var form = Open(out folder);
        var saveLoad = Field<Tekla.Structures.Dialog.UIControls.SaveLoad>(form, "saveLoad");
        TextBox path = Field<TextBox>(form, "tbxExportPath");
        path.Text = Path.Combine(folder, "kept.btl");
        saveLoad.SaveAsText = "mine";
        Click(saveLoad, "saveAsButton");
        path.Text = "other";
        Click(saveLoad, "loadButton");
        Assert.True(File.Exists(Path.Combine(folder, "attributes", "MainForm.mine")));
        Assert.Equal(Path.Combine(folder, "kept.btl"), path.Text);
        form.Close();
    }
}

public class SortedPointListTests
{
    [Fact]
    public void AThirdPointBetweenTheTwoKeepsTheGreaterFirst()
    {
        var list = new SortedPointList();
        foreach (double y in new[] { 1.0, 4.0, 3.0 })
            list.AddPointByOtherAxis(new Tekla.Structures.Geometry3d.Point(0, y, 0));

        Assert.Equal(new[] { 4.0, 3.0 }, new[] { list.firstPoint.Y, list.secondPoint.Y });
    }
}
