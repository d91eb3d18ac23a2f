using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BrivaRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private const string Beams =
        "<profile name=\"HEA200\" height=\"190\" width=\"200\"/><material name=\"S235\"/>" +
        "<object type=\"Beam\" id=\"1\" Name=\"B\" Profile=\"HEA200\" Material=\"S235\" Class=\"3\" StartPoint=\"0 0 0\" EndPoint=\"0 1000 0\" PartNumber.Prefix=\"p\"/>" +
        "<object type=\"Beam\" id=\"2\" Name=\"B\" Profile=\"HEA200\" Material=\"S235\" Class=\"3\" StartPoint=\"2000 0 0\" EndPoint=\"2000 1000 0\" PartNumber.Prefix=\"p\"/>";

    private static string NewModel(string body)
    {
        string folder = Path.Combine(Path.GetTempPath(), "brivaren_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + body + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    // The form as Program.Main shows it after its licence check.
    private static MainForm Open()
    {
        System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    private static void Run(MainForm form)
    {
        typeof(MainForm).GetMethod("OnRunClicked", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(form, new object[] { form, EventArgs.Empty });
    }

    [Fact]
    public void RunSetsPrefixAndWritesItIntoTheUda()
    {
        string folder = NewModel(Beams);
        using (var form = Open())
        {
            Field<ComboBox>(form, "partNumberCombo").SelectedIndex = 1;   // all parts
            Field<ComboBox>(form, "firstCombo").SelectedIndex = 4;        // part prefix: make equal to text
            Field<TextBox>(form, "firstCustomText").Text = "Q";
            Field<ComboBox>(form, "startTypeCombo").SelectedIndex = 0;    // write the part prefix ...
            Field<TextBox>(form, "suffixTextBox").Text = "PFX";           // ... into the UDA PFX
            Run(form);
        }
        var beams = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("object").ToList();
        Assert.All(beams, b => Assert.Equal("Q", (string)b.Attribute("PartNumber.Prefix")));
        Assert.All(beams, b => Assert.Equal("Q", (string)b.Elements("uda").Single(u => (string)u.Attribute("name") == "PFX").Attribute("value")));
    }

    [Fact]
    public void RunGivesABarWithoutTheUdaNoValueOfTheBarBefore()
    {
        string bar = "<object type=\"SingleRebar\" id=\"{0}\" Father=\"1\"><point value=\"0 0 0\"/><point value=\"0 1000 0\"/>{1}</object>";
        string folder = NewModel(Beams + string.Format(bar, 3, "<report name=\"GRP\" value=\"X\"/>") + string.Format(bar, 4, ""));
        using (var form = Open())
        {
            Field<ComboBox>(form, "partNumberCombo").SelectedIndex = 1;   // all parts
            Field<ComboBox>(form, "eleventhCombo").SelectedIndex = 8;     // bar prefix: add the bar's UDA ...
            Field<TextBox>(form, "fifteenthText").Text = "GRP";           // ... GRP
            Field<ComboBox>(form, "summaryComboB").SelectedIndex = 1;     // in place of the old prefix
            Run(form);
        }
        var bars = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("object").Where(o => (string)o.Attribute("type") == "SingleRebar");
        Assert.Equal(new[] { "X", "" }, bars.Select(b => (string)b.Attribute("NumberingSeries.Prefix") ?? ""));
    }

    [Fact]
    public void RunSetsTheBarPrefixThroughASubAssemblyWithoutAMainPart()
    {
        string folder = NewModel(Beams + "<object type=\"Assembly\" id=\"20\" MainPart=\"1\"><subassembly id=\"21\"/></object><object type=\"Assembly\" id=\"21\"/>" +
            "<object type=\"SingleRebar\" id=\"3\" Father=\"1\"><point value=\"0 0 0\"/><point value=\"0 1000 0\"/></object>");
        using (var form = Open())
        {
            Field<ComboBox>(form, "partNumberCombo").SelectedIndex = 1;   // all parts
            Field<ComboBox>(form, "eleventhCombo").SelectedIndex = 2;     // bar prefix: make equal to text ...
            Field<TextBox>(form, "fifteenthText").Text = "R";             // ... R
            Field<ComboBox>(form, "summaryComboB").SelectedIndex = 1;     // in place of the old prefix
            Run(form);
        }
        var bar = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("object").Single(o => (string)o.Attribute("type") == "SingleRebar");
        Assert.Equal("R", (string)bar.Attribute("NumberingSeries.Prefix"));
    }

    [Fact]
    public void RunNumbersTheWeldsOfTheParts()
    {
        string folder = NewModel(Beams +
            "<object type=\"Weld\" id=\"5\" MainObject=\"1\" SecondaryObject=\"2\"/>" +
            "<object type=\"Weld\" id=\"6\" MainObject=\"1\" SecondaryObject=\"2\"/>");
        using (var form = Open())
        {
            Field<ComboBox>(form, "partNumberCombo").SelectedIndex = 1;   // all parts
            Field<ComboBox>(form, "partComboA").SelectedIndex = 1;        // number welds
            Run(form);
        }
        var welds = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("object").Where(o => (string)o.Attribute("type") == "Weld");
        Assert.Equal(new[] { "1", "2" }, welds.Select(w => (string)w.Attribute("ReferenceText")).OrderBy(t => t));
    }

    [Fact]
    public void RunWithNothingSelectedSaysSoAndChangesNothing()
    {
        string folder = NewModel(Beams);
        string before = File.ReadAllText(Path.Combine(folder, "model.xml"));
        using (var closer = new ModalCloser())
        using (var form = Open())
        {
            Field<ComboBox>(form, "partStepCombo").SelectedIndex = 1;     // numbering on the selected parts
            Run(form);
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerUDANumbering");
            for (DateTime end = DateTime.Now.AddSeconds(10); worker.IsBusy && DateTime.Now < end; ) Application.DoEvents();
            Assert.Equal(2, closer.Closed);                                // the progress box and the "nothing selected" message
        }
        Assert.Equal(before, File.ReadAllText(Path.Combine(folder, "model.xml")));
    }

    [Fact]
    public void SettingsAreSavedByName()
    {
        string folder = NewModel(Beams);
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        using (var closer = new ModalCloser())
        using (var form = Open())
        {
            var control = Field<TeklaControls.TeklaSaveLoadControl>(form, "saveLoadControl");
            var uda = Field<TextBox>(form, "suffixTextBox");
            uda.Text = "PFX";
            ((TextBox)control.GetType().GetField("saveAsTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control)).Text = "mine";
            Invoke(control, "SaveAttributes");
            Assert.Equal(0, closer.Closed);
            Assert.Contains("suffixTextBox~PFX", File.ReadAllLines(Path.Combine(folder, "attributes", "mine.CS_Write_Numbering_Results_Into_UDA_(RENTEREN).xml")));
            uda.Text = "";
            Invoke(control, "LoadAttributes");
            Assert.Equal(0, closer.Closed);
            Assert.Equal("PFX", uda.Text);
        }
    }

    private static void Invoke(Control control, string handler)
    {
        control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null)
            .Invoke(control, new object[] { control, EventArgs.Empty });
    }
}
