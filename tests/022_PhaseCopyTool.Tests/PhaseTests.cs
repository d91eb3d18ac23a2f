using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PhaseCopyTool;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form that it shows behind that
// check and click its buttons on a model of phases.
public class PhaseTests
{
    private const string Phases = "<object type=\"Phase\" id=\"3\" PhaseNumber=\"1\" PhaseName=\"One\" PhaseComment=\"c1\">" +
        "<uda name=\"UI_Prop\" value=\"a\"/><uda name=\"UI_Prop1\" value=\"b\"/><uda name=\"UI_Prop2\" value=\"c\"/></object>" +
        "<object type=\"Phase\" id=\"4\" PhaseNumber=\"2\" PhaseName=\"Two\"/>";

    private static string NewModel(string content, string list = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "phase-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "ops.txt"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + content + "</model>");
        if (list != null) File.WriteAllText(Path.Combine(folder, "ops.txt", "settings.txt"), list);
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static Form1 Open()
    {
        var form = new Form1();
        Click(form, "Form1_Load");
        return form;
    }

    private static void Click(Form1 form, string handler)
    {
        typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    private static T Field<T>(Form1 form, string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static string[] Rows(Form1 form)
    {
        return Field<ListView>(form, "lvPhases").Items.Cast<ListViewItem>()
            .Select(i => string.Join(";", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    [Fact]
    public void GetPhasesListsNumberNameCommentAndUserFields()
    {
        NewModel(Phases);
        using (Form1 form = Open())
        {
            Click(form, "btnGetPhases_Click");
            Assert.Equal(new[] { "1;One;c1;a;b;c", "2;Two;;;;" }, Rows(form));
        }
    }

    [Fact]
    public void ApplyUpdatesExistingPhasesAndInsertsMissingOnes()
    {
        NewModel(Phases, "1;Uno;;x;y;z\n7;Seven;late;p;q;r\n");
        using (Form1 form = Open())
        {
            Click(form, "btnApply_Click");
        }
        Phase[] phases = new Model().GetPhases().Cast<Phase>().OrderBy(p => p.PhaseNumber).ToArray();
        Assert.Equal(new[] { "1 Uno ", "2 Two ", "7 Seven late" }, phases.Select(p => p.PhaseNumber + " " + p.PhaseName + " " + p.PhaseComment));
        string prop = null, prop2 = null;
        phases[0].GetUserProperty("UI_Prop", ref prop);
        phases[2].GetUserProperty("UI_Prop2", ref prop2);
        Assert.Equal("x", prop);
        Assert.Equal("r", prop2);
    }

    [Fact]
    public void ExportWritesTheRowsToANamedListInTheModelFolder()
    {
        string folder = NewModel(Phases);
        using (Form1 form = Open())
        {
            Click(form, "btnGetPhases_Click");
            Field<TextBox>(form, "txtExportSettings").Text = "mylist";
            Click(form, "btnExport_Click");
            Assert.Equal(new[] { "1;One;c1;a;b;c", "2;Two;;;;" }, File.ReadAllLines(Path.Combine(folder, "ops.txt", "mylist.txt")));
            Assert.Contains("mylist", Field<ComboBox>(form, "cmbExportSettings").Items.Cast<string>());
        }
    }

    [Fact]
    public void SettingsListLoadsByItselfIsSavedOverAndImportedAgain()
    {
        string folder = NewModel(Phases, "9;Nine;;;;\n");
        using (Form1 form = Open())
        {
            Assert.Equal(new[] { "9;Nine;;;;" }, Rows(form));
            Click(form, "btnGetPhases_Click");
            Click(form, "btnImportSettings_Click");
            Assert.Equal(new[] { "1;One;c1;a;b;c", "2;Two;;;;" }, File.ReadAllLines(Path.Combine(folder, "ops.txt", "settings.txt")));
            Field<ListView>(form, "lvPhases").Items.Clear();
            Click(form, "btnImport_Click");
            Assert.Equal(new[] { "1;One;c1;a;b;c", "2;Two;;;;" }, Rows(form));
        }
    }

    [Fact]
    public void ListInTheFirmFolderIsImportedAndSavedOver()
    {
        string firm = Path.Combine(Path.GetTempPath(), "phase-firm-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(firm);
        File.WriteAllText(firm + "firm.txt", "9;Nine;;;;\n");
        string folder = NewModel(Phases + "<option name=\"XS_FIRM\" value=\"" + firm + "\"/>");
        using (Form1 form = Open())
        {
            Field<ComboBox>(form, "cmbExportSettings").SelectedItem = "firm";
            Click(form, "btnImport_Click");
            Assert.Equal(new[] { "9;Nine;;;;" }, Rows(form));
            Click(form, "btnGetPhases_Click");
            Click(form, "btnImportSettings_Click");
            Assert.Equal(new[] { "1;One;c1;a;b;c", "2;Two;;;;" }, File.ReadAllLines(firm + "firm.txt"));
            Field<ListView>(form, "lvPhases").Items.RemoveAt(1);
            Field<TextBox>(form, "txtExportSettings").Text = "firm";
            Click(form, "btnExport_Click");
            Assert.Equal(new[] { "1;One;c1;a;b;c" }, File.ReadAllLines(firm + "firm.txt"));
            Assert.False(File.Exists(Path.Combine(folder, "ops.txt", "firm.txt")));
        }
    }

    [Fact]
    public void ImportWithNoListOnAFreshModelLeavesTheGridEmpty()
    {
        string folder = NewModel(Phases);
        Directory.Delete(Path.Combine(folder, "ops.txt"));
        using (var form = new Form1())
        {
            Click(form, "btnImport_Click");
            Assert.Empty(Rows(form));
            Assert.True(Directory.Exists(Path.Combine(folder, "ops.txt")));
        }
    }

    [Fact]
    public void HelpFileIsFoundInTheSystemFolder()
    {
        string system = Path.Combine(Path.GetTempPath(), "phase-system-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(system);
        File.WriteAllText(Path.Combine(system, "PhaseCopy.chm"), "");
        NewModel("<option name=\"XS_SYSTEM\" value=\"" + system + "\"/>");
        using (Form1 form = Open())
        {
            Assert.Equal(Path.Combine(system, "PhaseCopy.chm"), Field<HelpProvider>(form, "myhelpProvider").HelpNamespace);
            using (var closer = new ModalCloser())
                Click(form, "btnHelp_Click");
        }
    }
}
