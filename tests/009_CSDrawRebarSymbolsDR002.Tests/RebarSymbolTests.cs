using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

    /// <summary>Opens the dialog on a fresh copy of the model, its saved settings changed by the "name=value" lines.</summary>
    private static MainForm Open(params string[] settings)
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
}
