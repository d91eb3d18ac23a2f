using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Scia_Steel_Export_ML026;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Launcher.Main checks the licence first; these tests open the dialog it shows behind that check and
// press its buttons on tests/.../model.xml. The dialog's INI ("#10659") and label-rule XML ("#11799")
// are written beside the program from hidden embedded forms, so the tests put their own there; the
// lists' bound property is a hidden name too, so the tests choose in the lists as a user does.
public class ExportTests
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "scia-" + Guid.NewGuid().ToString("N"));

    public ExportTests()
    {
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
    }

    private void Beside(string ini, string rules)
    {
        File.WriteAllText(Path.Combine(folder, "#10659"), ini);
        File.WriteAllText(Path.Combine(folder, "#11799"), rules);
    }

    private static T Get<T>(MainDialog dialog, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
    }

    /// <summary>Opens the dialog, chooses in its lists ("list=index") and presses Export; gives the file written.</summary>
    private string Export(MainDialog dialog, params string[] choices)
    {
        dialog.Show();
        foreach (string choice in choices)
            Get<ComboBox>(dialog, choice.Split('=')[0]).SelectedIndex = int.Parse(choice.Split('=')[1]);
        Get<Button>(dialog, "btnLoad").PerformClick();
        var worker = Get<System.ComponentModel.BackgroundWorker>(dialog, "backgroundWorker1");
        for (DateTime end = DateTime.Now.AddSeconds(30); worker.IsBusy && DateTime.Now < end; System.Threading.Thread.Sleep(20))
            Application.DoEvents();
        return File.ReadAllText(Path.Combine(folder, "#10472"));
    }

    [Fact]
    public void ExportWritesEverySectionOfTheWholeModel()
    {
        // A width from the INI cuts the part profiles; a weld rule names fillet welds by size and doubles their length.
        Beside("[#13321]\n#11092=3\n", "<rules><rule CommentAbove=\"WELD_TYPE_FILLET\" EVariant=\"Above\" Comment=\"a\" CommentReference=\"/\" MultiplicationCoeff=\"2\"/></rules>");
        using (var dialog = new MainDialog(folder))
        {
            string text = Export(dialog, "cbxExportOption=0", "cbxOpenExcel=1", "cbxMark1=2", "cbxMark2=2", "cbxMark3=2", "cbxName1=1", "cbxName2=1",
                "cbxName3=1", "cbxExtra=0", "cbxDisplay1=1", "cbxDisplay2=1", "cbxDisplay3=1", "cbxDate=1", "cbxSciaSource1=3", "cbxSciaSource2=1");
            // The header's number and description settings are off: the project name, then the project number.
            Assert.Equal(string.Join("\r\n",
                "[Beginning of preprocessor data, this part is read by preprocessor only]", "Tablo dosyalar SCIA a gonderilmistir",
                "[Unit]", "Hall,,,,,,P-17,,,,,,#11161,,",
                "[Assembly]", ",,,,,,,,,,,,,,,,,",
                "[Member]", "PLAN,G1,,#11161,,G", "COLUMN,[C.1],,#11161,,A", "BEAM,[B.1],,#11161,,W",
                "[Member section]", ",#9862,C,[C.1],0,0,0,,,,,,,", ",#9862,,PLAN,0,0,0,,,,,,,", "SITE,#9862,,SITE,,,,,,,,,,",
                "[Piece mark]", ",HEA,0,0,0,S235,,,0,0,COLUMN,,PAINT,,,", ",PL1,0,0,0,S235,,,0,0,PLATE,,,,,", ",HEA,0,0,0,S235,,,0,0,BEAM,,,,,",
                "[Piece part]", "7,a5/,400,,,#4700,,,", "8,,0,,,,,,",
                "[Weld]", ",,1,", ",7,1,", "SITE,8,1,",
                "[Connection]", ",COLUMN,#13710,", ",BEAM,#13710,", ",PLAN,#13710,",
                "[Hole]", "40,0,0,,,,,,",
                "[Fastener]", ",40,0,0,0,,,,,", ",40,0,0,0,,,,,", ""), text);
        }
    }

    [Fact]
    public void SelectionExportsTheSelectedPartWithTheDrawingsOfItsAssemblyAndNothingWhenNothingIsSelected()
    {
        Beside("", "<rules/>");
        using (var dialog = new MainDialog(folder))
        {
            // Part and assembly drawings of the exported assemblies only; general drawings only when selected in the list.
            string[] choices = { "cbxExportOption=1", "cbxOpenExcel=1", "cbxMark2=2", "cbxDisplay1=1", "cbxDisplay2=1", "cbxDisplay3=0" };
            string text = Export(dialog, choices);
            Assert.Contains("[Member]\r\nCOLUMN,A,,", text);
            Assert.Contains("[Member section]\r\n,#9862,C,A,0,0,0,,,,,,,\r\n[Piece mark]\r\n,HEA200,0,0,0,S235,,,0,0,COLUMN,,PAINT,,,\r\n[Connection]\r\n,COLUMN,", text);
            Assert.DoesNotContain("[Weld]", text);

            new Tekla.Structures.Model.UI.ModelObjectSelector().Select(new System.Collections.ArrayList());
            Assert.EndsWith("[Assembly]\r\n,,,,,,,,,,,,,,,,,\r\n", Export(dialog, choices));
        }
    }

    [Fact]
    public void ExportOpensTheFileWrittenInTheProgramOfTheSettings()
    {
        Beside("", "<rules/>");
        using (var dialog = new MainDialog(folder))
        {
            Export(dialog, "cbxOpenExcel=0");
            // The program's name is hidden, so it does not start here; it was asked to open the file written.
            ProcessStartInfo start = Get<Process>(dialog, "_excelAppProcess").StartInfo;
            Assert.Equal("#11906", start.FileName);
            Assert.Equal("#11958" + Path.Combine(folder, "#10472") + "#11958", start.Arguments);
        }
    }

    [Fact]
    public void FirstUseAndFileChoiceStopAtTheirHiddenForms()
    {
        using (var dialog = new MainDialog(folder))
        {
            dialog.Show();
            // The INI's embedded form is hidden: it is no base-64 text, so nothing is written beside the program.
            Assert.Throws<FormatException>(() => Get<Button>(dialog, "btnLoad").PerformClick());
            Assert.False(File.Exists(Path.Combine(folder, "#10659")));
            // The file dialog's filter is hidden too; the output stays in the model folder.
            Assert.Throws<ArgumentException>(() => Get<Button>(dialog, "buttonSelectFile1").PerformClick());
            Assert.Equal(Path.Combine(folder, "#10472"), Get<TextBox>(dialog, "textBox5").Text);
        }
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        using (var closer = new ModalCloser())
        {
            typeof(MainDialog).Assembly.GetType("Launcher").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainDialog>());
        }
    }

    [Fact]
    public void ExportThatCannotWriteItsFileSaysSo()
    {
        Beside("", "<rules/>");
        // A folder stands where the file is to be written.
        Directory.CreateDirectory(Path.Combine(folder, "#10472"));
        using (var closer = new ModalCloser())
        using (var dialog = new MainDialog(folder))
        {
            dialog.Show();
            Get<ComboBox>(dialog, "cbxOpenExcel").SelectedIndex = 1;
            Get<Button>(dialog, "btnLoad").PerformClick();
            var worker = Get<System.ComponentModel.BackgroundWorker>(dialog, "backgroundWorker1");
            for (DateTime end = DateTime.Now.AddSeconds(30); worker.IsBusy && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            ProgressBar progress = Get<ProgressBar>(dialog, "progressBar1");
            Assert.NotEqual(progress.Maximum, progress.Value);
        }
    }
}
