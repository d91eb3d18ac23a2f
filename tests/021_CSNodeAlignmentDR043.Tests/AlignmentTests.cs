using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Node_Alignment_DR043;
using Tekla.Structures.Drawing;
using Xunit;
using Point = Tekla.Structures.Geometry3d.Point;
using View = Tekla.Structures.Drawing.View;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The alignments right behind the licence check in TextModule.Run, on the selected objects of a
// view (origin 100 100 on the sheet, scale 20) of a model made for each test. A text "AB" is
// 100 x 50 view units (font 2.5 x 20) around its insertion point; the results are read back
// from model.xml.
public class AlignmentTests
{
    private static string folder;

    private static void NewModel(string objects, string picks = "")
    {
        folder = Path.Combine(Path.GetTempPath(), "alignment-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><drawing type=\"GADrawing\" id=\"10\" Name=\"G1\" active=\"true\">" +
            "<view type=\"View\" id=\"11\" Name=\"front\" Origin=\"100 100 0\" Attributes.Scale=\"20\"" +
            " RestrictionBox.MinPoint=\"0 0 0\" RestrictionBox.MaxPoint=\"2000 1000 0\">" + objects + "</view></drawing>" + picks + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
    }

    private static string Text(int id, string point, bool selected = true)
    {
        return "<object type=\"Text\" id=\"" + id + "\" TextString=\"AB\" InsertionPoint=\"" + point + "\"" + (selected ? " selected=\"true\"" : "") + "/>";
    }

    private static TextModule NewModule(RunExecutionMethodType runType)
    {
        // The message file named by the hidden strings is missing: its warning is closed.
        using (new ModalCloser())
            return new TextModule(runType);
    }

    /// <summary>Runs the alignment as the Align dialog hands it over (point picked in the view), answering its dialogs.</summary>
    private static int Align(TextModule.Alignment alignment, Point picked, Action<Form> answer = null)
    {
        TextModule module = NewModule(RunExecutionMethodType.BY_DIALOG);
        DrawingObjectEnumerator views = new DrawingHandler().GetActiveDrawing().GetSheet().GetViews();
        views.MoveNext();
        int closed = 0;
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (answer != null && (form is EqualSpacing || form is AlignTextView)) answer(form);
                    else { closed++; form.Close(); }
                }
            };
            timer.Start();
            module.RunAlignment(alignment, picked, (View)views.Current, RunExecutionMethodType.BY_DIALOG);
        }
        return closed;
    }

    private static Action<Form> Spacing(string length)
    {
        return form =>
        {
            form.Controls.Find("Length", true)[0].Text = length;
            typeof(EqualSpacing).GetMethod("OnOkClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        };
    }

    private static XElement Stored(int id)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Descendants().Single(e => (string)e.Attribute("id") == id.ToString());
    }

    private static string At(int id, string member = "InsertionPoint")
    {
        return (string)Stored(id).Attribute(member);
    }

    [Fact]
    public void LeftPutsTheLeftEdgesOfSelectedTextsMarksAndSymbolsOnThePickedPoint()
    {
        NewModel(Text(21, "3000 500 0") + "<object type=\"Mark\" id=\"22\" InsertionPoint=\"5000 800 0\" selected=\"true\"/>" +
            "<object type=\"Symbol\" id=\"23\" InsertionPoint=\"4000 200 0\" selected=\"true\"/>" + Text(24, "6000 0 0", false));

        Align(TextModule.Alignment.Left, new Point(1000, 300, 0));

        Assert.Equal("1050 500 0", At(21));
        // Mark and symbol: 50 x 50 around the point.
        Assert.Equal("1025 800 0", At(22));
        Assert.Equal("1025 200 0", At(23));
        Assert.Equal("6000 0 0", At(24));
    }

    [Fact]
    public void LeftKeepsASelectedDimensionSet()
    {
        NewModel(Text(21, "3000 500 0") + "<object type=\"StraightDimensionSet\" id=\"22\" selected=\"true\">" +
            "<object type=\"StraightDimension\" id=\"23\" StartPoint=\"0 0 0\" EndPoint=\"1000 0 0\" UpDirection=\"0 1 0\" Distance=\"100\"/></object>");

        Align(TextModule.Alignment.Left, new Point(1000, 300, 0));

        Assert.Equal("1050 500 0", At(21));
        Assert.Equal("0 0 0", At(23, "StartPoint"));
    }

    [Fact]
    public void HorizontalDistributionSpacesTheTextsByTheEnteredSpacingAndKeepsIt()
    {
        NewModel(Text(21, "5000 500 0") + Text(22, "3000 100 0") + Text(23, "4000 300 0"));

        Align(TextModule.Alignment.Horizontal, new Point(1000, 0, 0), Spacing("10"));

        Assert.Equal(new[] { "1050 100 0", "1160 300 0", "1270 500 0" }, new[] { At(22), At(23), At(21) });
        Assert.Equal(10.0, Program.OffsetX);
    }

    [Fact]
    public void VerticalDistributionMakesTheDimensionSetsAgainAtTheSpacing()
    {
        string dimension = "<object type=\"StraightDimension\" id=\"{0}\" StartPoint=\"0 {1} 0\" EndPoint=\"1000 {1} 0\" UpDirection=\"0 1 0\" Distance=\"100\"/>";
        NewModel("<object type=\"StraightDimensionSet\" id=\"21\" selected=\"true\">" + string.Format(dimension, 22, -500) + "</object>" +
            "<object type=\"StraightDimensionSet\" id=\"23\" selected=\"true\">" + string.Format(dimension, 24, 0) + "</object>");

        Align(TextModule.Alignment.Vertical, new Point(0, 1000, 0), Spacing("10"));

        XElement[] sets = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").Single().Elements("object").ToArray();
        Assert.Equal(2, sets.Length);
        Assert.All(sets, s => Assert.Equal("Free", (string)s.Attribute("Attributes.Placing.Placing")));
        // The upper set goes to the picked point, the lower one a spacing below it.
        Assert.Equal(new[] { "0 0 0 @1000", "0 -500 0 @1490" },
            sets.Select(s => s.Element("object")).Select(d => (string)d.Attribute("StartPoint") + " @" + (string)d.Attribute("Distance")));
    }

    [Fact]
    public void MixedViewsAndTextsAskAndMoveTheViewsWithTheSettingsFileRestored()
    {
        NewModel(Text(21, "3000 500 0") + "<view type=\"View\" id=\"12\" Name=\"section\" Origin=\"300 20 0\" Attributes.Scale=\"10\"" +
            " RestrictionBox.MinPoint=\"0 0 0\" RestrictionBox.MaxPoint=\"500 500 0\" selected=\"true\"/>");
        XElement front = Stored(11);
        front.SetAttributeValue("selected", "true");
        front.Document.Save(Path.Combine(folder, "model.xml"));
        string settings = Path.Combine(folder, "attributes", "standard.sbl");
        File.WriteAllText(settings, "user settings");

        Align(TextModule.Alignment.Top, new Point(0, 2000, 0), form =>
        {
            ((AlignTextView)form).Views.Checked = true;
            form.DialogResult = DialogResult.OK;
        });

        // Both view tops on the picked point: 100 + 2000 / 20 = 200 on the sheet.
        Assert.Equal("100 150 0", At(11, "Origin"));
        Assert.Equal("300 150 0", At(12, "Origin"));
        Assert.Equal("3000 500 0", At(21));
        Assert.Equal("user settings", File.ReadAllText(settings));
        Assert.Single(Directory.GetFiles(Path.Combine(folder, "attributes")));
    }

    [Fact]
    public void CommandLineRunPicksItsPointAndAlignsTheBottoms()
    {
        NewModel(Text(21, "3000 500 0") + Text(22, "5000 900 0"), "<pick type=\"point\" value=\"0 200 0\" view=\"11\"/>");

        TextModule module = NewModule(RunExecutionMethodType.BY_ARGUMENT);
        using (new ModalCloser())
            module.RunAlignment(TextModule.Alignment.Bottom, null, null, RunExecutionMethodType.MANUAL);

        Assert.Equal("3000 225 0", At(21));
        Assert.Equal("5000 225 0", At(22));
    }

    [Fact]
    public void DialogButtonPicksThePointAndIsRefusedByTheLicenceCheck()
    {
        NewModel(Text(21, "3000 500 0"), "<pick type=\"point\" value=\"1000 0 0\" view=\"11\"/>");

        using (var closer = new ModalCloser())
        using (var dialog = new Align(RunExecutionMethodType.BY_DIALOG))
        {
            dialog.Show();
            Button left = (Button)dialog.Controls.Find("left", true)[0];
            typeof(Align).GetMethod("OnAlignClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { left, EventArgs.Empty });
            // The warning of the missing message file, then the serial-number dialog of the refusal.
            for (DateTime end = DateTime.Now.AddSeconds(10); closer.Closed < 2 && DateTime.Now < end; )
                Application.DoEvents();
            Assert.False(dialog.pickerThread.IsAlive);
        }

        Assert.Equal("3000 500 0", At(21));
    }

    [Fact]
    public void NothingSelectedIsToldAndNothingMoves()
    {
        NewModel(Text(21, "3000 500 0", false));

        Assert.Equal(1, Align(TextModule.Alignment.Left, new Point(1000, 0, 0)));
        Assert.Equal("3000 500 0", At(21));
    }
}
