using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SoldaLix;
using Tekla.Structures.Drawing.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The plug-in on the top view (scale 20) of tests/047_SoldaLix.Tests/model.xml: a group of five bars
// and a single bar selected, the marking line picked across them; results read back from model.xml.
public class MarkingTests
{
    private const string Separator = "#14322";

    private static string NewModel(Func<string, string> change = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "soldalix-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string model = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), change == null ? model : change(model));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>DefineInput, then the job behind the licence check; the view's new objects.</summary>
    private static XElement[] Mark(string folder, StructuresData data)
    {
        var plugin = new SoldaLixPlugin(data);
        plugin.MarkReinforcement(plugin.DefineInput());
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Element("view").Elements("object").Skip(2).ToArray();
    }

    private static string[] Of(XElement[] objects, string type, params string[] members)
    {
        return objects.Where(o => (string)o.Attribute("type") == type)
            .Select(o => string.Join(" | ", members.Select(m => (string)o.Attribute(m)))).ToArray();
    }

    [Fact]
    public void BarsGetASymbolAndTickWhereTheLineCrossesThemAndTheirMarksAboveAndBelowTheBottomLine()
    {
        string folder = NewModel();

        XElement[] objects = Mark(folder, new StructuresData { mark1Items = "2", mark2Items = "0", lineColor = 1,
            imageListBox61 = 2, lineLengthBig = 5, lineLengthSmall = 2, symbolFile = "rebar", pointSymbol = 3, symbolHeight = 2 });

        // Where the picked line crosses each bar, from the far end: a symbol and a tick 5 x 20 along the bar, 2 x 20 back.
        Assert.Equal(new[] { "1500 250 0", "1500 200 0", "1500 100 0", "1500 0 0", "1500 -100 0", "1500 -200 0" },
            Of(objects, "Symbol", "InsertionPoint"));
        Assert.Contains("1600 -200 0 | 1460 -200 0", Of(objects, "Line", "StartPoint", "EndPoint"));
        // The red line through the crossings, the bottom line from the end point as long as the widest text ("BOTTOM": 6 x 2.5 x 20).
        Assert.Contains("1500 -200 0 | 1500 250 0 | Red", Of(objects, "Line", "StartPoint", "EndPoint", "Attributes.Line.Color"));
        Assert.Contains("1500 700 0 | 1200 700 0", Of(objects, "Line", "StartPoint", "EndPoint"));
        // Mark 1 (size) above the line, mark 2 (name) below it; the group's row outermost.
        Assert.Equal(new[] { "12 | 1252.5 850 0", "BOTTOM | 1352.5 650 0", "16 | 1252.5 750 0", "EDGE | 1302.5 550 0" },
            Of(objects, "Text", "TextString", "InsertionPoint"));
    }

    [Fact]
    public void EqualBarsShareOneMarkWithTheirCountAndMarkThreeShowsThePulloutPicture()
    {
        // A second bar like the single one, 50 further out, also selected.
        string folder = NewModel(m => m.Replace("<drawing", "<object type=\"SingleRebar\" id=\"13\" Father=\"1\" Name=\"EDGE\" Grade=\"B500\" Class=\"4\" Size=\"16\">"
            + "<point value=\"100 300 0\"/><point value=\"2900 300 0\"/></object><drawing")
            .Replace("</view>", "<object type=\"ReinforcementSingle\" id=\"104\" ModelIdentifier.ID=\"13\" selected=\"true\"/></view>"));

        XElement[] objects = Mark(folder, new StructuresData { mark1Items = "2", mark3Items = "20.;0;0,0;0,0;1;0;1;1;0;0", mark3Dist = 2 });

        // Mark 1 of the two rows: the count ahead of the equal bars' size, "x" being the hidden string #11818.
        Assert.Equal(new[] { "12", "2#1181816" }, Of(objects, "Text", "TextString").Take(2));
        // One pull-out picture, fixed at its point, beyond the line end.
        Assert.Equal(new[] { "true | PointPlacing" }, Of(objects, "Mark", "Attributes.PlacingAttributes.IsFixed", "Attributes.PreferredPlacing"));
    }

    [Fact]
    public void NothingSelectedInterruptsThePickAfterItsMessage()
    {
        NewModel(m => m.Replace(" selected=\"true\"", ""));

        using (var closer = new ModalCloser())
        {
            Assert.Throws<PickerInterruptedException>(() => new SoldaLixPlugin(new StructuresData()).DefineInput());
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(SoldaLixPlugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(2, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Element("view").Elements().Count());
    }

    private static T Field<T>(SoldaLixForm form, string name)
    {
        return (T)typeof(SoldaLixForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Handler(SoldaLixForm form, string name)
    {
        typeof(SoldaLixForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    /// <summary>Fills the text box of the next modal dialog and presses its OK.</summary>
    private static void Answer(string text)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dialog == null) return;
            timer.Dispose();
            dialog.Controls.OfType<TextBox>().Single().Text = text;
            dialog.Controls.OfType<Button>().Single(b => b.Name == "okButton").PerformClick();
        };
        timer.Start();
    }

    [Fact]
    public void MarkListEditsBuildTheStoredItemSequenceThatApplyWrites()
    {
        string folder = NewModel();
        using (var form = new SoldaLixForm())
        {
            form.Show();
            for (Timer load = Field<Timer>(form, "refreshTimer"); load.Enabled; ) Application.DoEvents();
            ListBox items = Field<ListBox>(form, "mark1ItemsList"), list = Field<ListBox>(form, "mark1List");

            items.SelectedIndex = 2;
            Handler(form, "AddMark1Item");
            items.SelectedIndex = 0;
            Handler(form, "AddMark1Item");
            list.SelectedIndex = 1;
            Handler(form, "MoveMark1Up");
            items.SelectedIndex = 15;
            Answer("D");
            Handler(form, "AddMark1Item");
            Assert.Equal(new[] { "Name", "Size", "D" }, list.Items.Cast<string>());
            list.SelectedIndex = 1;
            Handler(form, "RemoveMark1Item");
            Handler(form, "ApplyClick");

            // Codes by the separator (#14322); the text item after its code and #14077.
            string stored = "0" + Separator + "15#14077D";
            Assert.Equal(new[] { "Name", "D" }, list.Items.Cast<string>());
            Assert.Equal(stored, SoldaLixForm.mark1Items);
            Assert.Contains("#14729=" + stored, File.ReadAllLines(Path.Combine(folder, "attributes", "SoldaLix.standard")));
        }
    }

    [Fact]
    public void ALineLengthWithADecimalPointIsReadAsTyped()
    {
        NewModel();
        using (var form = new SoldaLixForm())
        {
            Field<TextBox>(form, "lineLengthBigTextBox").Text = "2.5";
            Handler(form, "OnLineLengthBigChanged");
            Assert.Equal(2.5, Field<RGMarking>(form, "marking").lineLengthBig);
        }
    }

    [Fact]
    public void TheIrregularTypeIsShownInItsMark()
    {
        string folder = NewModel(m => m.Replace("Spacing=\"100\">", "Spacing=\"100\"><report name=\"IRREGULAR_TYPE\" value=\"S3\"/>"));

        Assert.Equal("S3", Of(Mark(folder, new StructuresData { mark1Items = "13" }), "Text", "TextString")[0]);
    }

    [Fact]
    public void EachPartOfASummedJointLengthIsKept()
    {
        string folder = NewModel(m => m.Replace("Spacing=\"100\">", "Spacing=\"100\"><report name=\"JOINT_LENGTH\" value=\"10 + 20\"/>"));

        // The text starts with the (hidden) separator #14055; the parts are joined by "_".
        Assert.Equal("#1405510_20", Of(Mark(folder, new StructuresData { mark1Items = "12" }), "Text", "TextString")[0]);
    }

    [Fact]
    public void APulloutInMarkOneKeepsThePulloutButtonOffAfterLoading()
    {
        string folder = NewModel();
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllText(Path.Combine(folder, "attributes", "SoldaLix.standard"), "#14729=20.;0;0,0;0,0;1;0;1;1;0;0\n");
        using (var form = new SoldaLixForm())
        {
            form.Show();
            for (Timer load = Field<Timer>(form, "refreshTimer"); load.Enabled; ) Application.DoEvents();
            Assert.False(Field<Button>(form, "pulloutButton").Enabled);
        }
    }

    [Fact]
    public void EditingWithNoRowSelectedDoesNothing()
    {
        NewModel();
        using (var form = new SoldaLixForm())
        {
            Field<TextBox>(form, "mark1Text").Text = "0";
            Handler(form, "EditMark1Item");
            Assert.Equal("0", Field<TextBox>(form, "mark1Text").Text);
        }
    }
}
