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
            Assert.Equal(string.Join("\r\n",
                "[Beginning of preprocessor data, this part is read by preprocessor only]", "Tablo dosyalar SCIA a gonderilmistir",
                "[Unit]", "Hall,,,,,,Hall,,,,,,#11161,,",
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
}
