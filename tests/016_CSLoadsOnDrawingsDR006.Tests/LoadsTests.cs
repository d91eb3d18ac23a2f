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
    private static XElement Run(string folder, string size, out int messages)
    {
        using (var closer = new ModalCloser())
        using (var form = new MainDialog())
        {
            form.Show();
            Field<TextBox>(form, "txtSymbolSize").Text = size;
            typeof(MainDialog).GetMethod("buttonOkClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            var worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            DateTime end = DateTime.Now.AddSeconds(30);
            while ((worker.IsBusy || closer.Closed == 0 && size == "0") && DateTime.Now < end)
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
}
