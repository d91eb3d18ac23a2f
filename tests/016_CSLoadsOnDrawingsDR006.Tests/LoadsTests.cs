using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Loads_On_Drawings_DR006;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The loads are drawn as a user draws them: the dialog's OK starts the background run on the open
// drawing of a copy of model.xml (four loads inside the view's box, one outside, one marker of an
// earlier run and one line of the user's own).
public class LoadsTests
{
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "loads-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Field<T>(MainDialog form, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Opens the dialog, types the symbol size, presses OK and waits for the run; answers the view and the message boxes closed.</summary>
    private static XElement Run(string folder, string size, out int messages, Action<MainDialog> setup = null)
    {
        using (var closer = new ModalCloser())
        using (var form = new MainDialog())
        {
            form.Show();
            if (setup != null) setup(form);
            if (size != null) Field<TextBox>(form, "txtSymbolSize").Text = size;
            typeof(MainDialog).GetMethod("buttonOkClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            var worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            DateTime end = DateTime.Now.AddSeconds(30);
            while (worker.IsBusy && DateTime.Now < end)
                Application.DoEvents();
            messages = closer.Closed;
            form.Close();
        }
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Element("view");
    }

    [Fact]
    public void OkDrawsTheLoadsOfTheViewAndClearsEarlierMarkers()
    {
        string folder = NewModel();
        int messages;
        XElement view = Run(folder, "5", out messages);

        Assert.Equal(new[] { "13" }, view.Elements("object").Where(o => (string)o.Attribute("type") == "Line" && (int)o.Attribute("id") < 14).Select(o => (string)o.Attribute("id")));
        XElement symbol = view.Elements("object").Single(o => (string)o.Attribute("type") == "Symbol");
        Assert.Equal("1000 500 0", (string)symbol.Attribute("InsertionPoint"));
        Assert.Equal("5", (string)symbol.Attribute("Attributes.Height"));
        Assert.Equal(new[] { "5kPa", "2kPa->4kPa", "3kPa", "1.5kPa" }, view.Elements("object").Select(o => (string)o.Attribute("TextString")).Where(t => t != null));
        Assert.Equal(new[] { "0 1000 0", "2000 1000 0", "2000 2000 0", "0 2000 0" },
            view.Elements("object").First(o => (string)o.Attribute("type") == "Polygon").Elements("point").Select(p => (string)p.Attribute("value")));
        Assert.All(view.Elements("object").Where(o => (int)o.Attribute("id") > 13), o => Assert.Equal("true", (string)o.Element("uda").Attribute("value")));
        Assert.False(File.Exists(Path.Combine(folder, "standard.sbl")));
        Assert.Equal(0, messages);
    }

    [Fact]
    public void OptionsSavedAsStandardComeBackAtTheNextStartAndShapeTheDrawing()
    {
        string folder = NewModel();
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        Directory.CreateDirectory(Path.Combine(folder, "symbols"));
        File.WriteAllText(Path.Combine(folder, "attributes", "red.tplLineAttributes"), "Line.Color=Red");
        File.WriteAllText(Path.Combine(folder, "attributes", "big.tplTextAttributes"), "Font.Height=5");
        File.WriteAllText(Path.Combine(folder, "symbols", "loads.sym"), "");
        using (var form = new MainDialog())
        {
            form.Show();
            Field<ComboBox>(form, "cmbNumberSymbolAttributes").SelectedIndex = 7;
            Field<ComboBox>(form, "cmbGroupName").SelectedIndex = 1;
            Field<TextBox>(form, "txtSymbolSize").Text = "4";
            Field<Control>(form, "saveLoad1").Controls[0].Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        int messages;
        XElement view = Run(folder, null, out messages);

        XElement symbol = view.Elements("object").Single(o => (string)o.Attribute("type") == "Symbol");
        Assert.Equal(new[] { "loads", "7", "4" }, new[] { "SymbolInfo.SymbolFile", "SymbolInfo.SymbolIndex", "Attributes.Height" }.Select(a => (string)symbol.Attribute(a)));
        XElement text = view.Elements("object").First(o => (string)o.Attribute("type") == "Text");
        Assert.Equal("5kPa / LG1 / ", (string)text.Attribute("TextString"));
        Assert.Equal("5", (string)text.Attribute("Attributes.Font.Height"));
        Assert.Equal("Red", (string)view.Elements("object").Last(o => (string)o.Attribute("type") == "Line").Attribute("Attributes.Line.Color"));
    }

    [Fact]
    public void TheSymbolGetsTheColourPickedInTheList()
    {
        string folder = NewModel();
        int messages;
        XElement view = Run(folder, "5", out messages, form => Field<ComboBox>(form, "cmbSymbolColor").SelectedIndex = 2);

        Assert.Equal("Red", (string)view.Elements("object").Single(o => (string)o.Attribute("type") == "Symbol").Attribute("Attributes.Color"));
    }

    /// <summary>A zero size and "selected views only" with none selected each give their message and draw nothing.</summary>
    [Theory]
    [InlineData("0", 0, false, 1, 0)]
    [InlineData("5", 1, false, 1, 0)]
    [InlineData("5", 1, true, 0, 8)]
    public void SizeAndViewChoiceDecideWhetherAnythingIsDrawn(string size, int selectedViewsOnly, bool viewSelected, int expectedMessages, int expectedDrawn)
    {
        string folder = NewModel();
        if (viewSelected)
            File.WriteAllText(Path.Combine(folder, "model.xml"), File.ReadAllText(Path.Combine(folder, "model.xml")).Replace("Name=\"plan\"", "Name=\"plan\" selected=\"true\""));
        int messages;
        XElement view = Run(folder, size, out messages, form => Field<ComboBox>(form, "cmbSelectView").SelectedIndex = selectedViewsOnly);

        Assert.Equal(expectedMessages, messages);
        Assert.Equal(expectedDrawn, view.Elements("object").Count(o => (int)o.Attribute("id") > 13));
    }
}
