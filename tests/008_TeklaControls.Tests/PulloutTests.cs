using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_DR003_Draw_Rebar_Pullouts;
using TeklaControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program's start checks the licence; these tests open its form right behind that check on a
// copy of model.xml (beam 1 with bar 11 and stirrup group 12 in the front view 101 of the open
// drawing) and press its buttons. Results are read back from model.xml.
public class PulloutTests
{
    private static string folder;

    private static MainForm Open(params int[] selected)
    {
        return Open("model.xml", selected);
    }

    private static MainForm Open(string file, params int[] selected)
    {
        folder = Path.Combine(Path.GetTempPath(), "pullouts-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
        foreach (int id in selected.Where(i => i > 0))
            model.Descendants().Single(e => (string)e.Attribute("id") == id.ToString()).SetAttributeValue("selected", "true");
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        var form = new MainForm();
        // Show raises Shown, which connects and adds the save/load control.
        form.Show();
        return form;
    }

    private static void Call(MainForm form, string name, params object[] args)
    {
        typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Presses the button (its handler), closing the messages it shows; gives their number.</summary>
    private static int Press(MainForm form, string button)
    {
        using (var closer = new ModalCloser())
        {
            Call(form, "process" + button + "Button_Click", form, EventArgs.Empty);
            return closer.Closed;
        }
    }

    private static string[] Notes()
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("object").Where(e => (string)e.Attribute("type") == "Mark")
            .Select(e => (string)e.Attribute("InsertionPoint")).ToArray();
    }

    /// <summary>Each button notes the bars it collects, 120 below the part (its lowest edge at -250 in the view), side by side.</summary>
    [Theory]
    [InlineData("Drawings", 0, 2)]
    [InlineData("Views", 101, 2)]
    [InlineData("Parts", 102, 2)]
    [InlineData("Rebars", 103, 1)]
    public void EachButtonNotesItsBarsBelowThePartAndSavesTheDrawing(string button, int selected, int expected)
    {
        MainForm form = Open(selected);

        Assert.Equal(0, Press(form, button));

        Assert.Equal(new[] { "25 -395 0", "95 -395 0" }.Take(expected), Notes());
        form.Dispose();
    }

    [Fact]
    public void ASecondRunDropsTheRepeatsOfTheNotesAlreadyThere()
    {
        MainForm form = Open();
        Press(form, "Drawings");

        Assert.Equal(0, Press(form, "Drawings"));

        Assert.Equal(new[] { "25 -395 0", "95 -395 0" }, Notes());
        form.Dispose();
    }

    /// <summary>A second view (106) of the same drawing shows bar 11 too; view 101 already holds its note from an earlier run.</summary>
    [Fact]
    public void ANoteInAnotherViewDoesNotKeepThisViewFromItsNote()
    {
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        XElement front = model.Descendants("view").Single();
        XElement second = new XElement(front);
        second.SetAttributeValue("id", "106");
        second.Elements("object").Where(o => (string)o.Attribute("id") != "103").Remove();
        second.Element("object").SetAttributeValue("id", "107");
        front.Add(new XElement("object", new XAttribute("type", "Mark"), new XAttribute("id", "150"), new XAttribute("InsertionPoint", "25 -395 0")));
        front.AddAfterSelf(second);
        string file = Path.Combine(Path.GetTempPath(), "pullouts-" + Guid.NewGuid().ToString("N") + ".xml");
        model.Save(file);
        MainForm form = Open(file, 106);

        Assert.Equal(0, Press(form, "Views"));

        Assert.Single(XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").Single(v => (string)v.Attribute("id") == "106").Elements("object").Where(e => (string)e.Attribute("type") == "Mark"));
        form.Dispose();
    }

    /// <summary>Drawing 100 open, 200 also selected (two-drawings.xml): each gets the notes of its own two bars, once, on either press.</summary>
    [Fact]
    public void SeveralDrawingsEachGetTheNotesOfTheirOwnBars()
    {
        MainForm form = Open("two-drawings.xml");

        for (int press = 1; press <= 2; press++)
        {
            Assert.Equal(0, Press(form, "Drawings"));

            XElement[] drawings = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("drawing").ToArray();
            Assert.Equal(new[] { "25 -395 0", "95 -395 0" }, drawings[0].Descendants("object").Where(e => (string)e.Attribute("type") == "Mark").Select(e => (string)e.Attribute("InsertionPoint")));
            Assert.Equal(new[] { "1025 -395 0", "1095 -395 0" }, drawings[1].Descendants("object").Where(e => (string)e.Attribute("type") == "Mark").Select(e => (string)e.Attribute("InsertionPoint")));
        }
        form.Dispose();
    }

    /// <summary>Right of the part (stacked upwards, the view widened to hold them) and above it.</summary>
    [Theory]
    [InlineData(2, "6145 -225 0|6145 -155 0", "6290 500 500")]
    [InlineData(5, "25 675 0|95 675 0", "6100 500 500")]
    public void ThePositionChoicePlacesTheNotes(int position, string expected, string viewMax)
    {
        MainForm form = Open();
        Field<ComboBox>(form, "notePositionCombobox").SelectedIndex = position;

        Press(form, "Drawings");

        Assert.Equal(expected.Split('|'), Notes());
        Assert.Equal(viewMax, (string)XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").Single().Attribute("RestrictionBox.MaxPoint"));
        form.Dispose();
    }

    /// <summary>Bar 11 is class 1 of shape 1, group 12 class 2 of shape 4; the second box of each chooses include (0) or exclude (1).</summary>
    [Theory]
    [InlineData("1", 0, "", 0, 1)]
    [InlineData("1 2", 1, "", 0, 0)]
    [InlineData("3", 1, "", 0, 2)]
    [InlineData("", 0, "4", 0, 1)]
    [InlineData("2", 0, "4", 1, 0)]
    public void ClassAndTypeListsFilterTheBars(string classes, int classesOption, string types, int typesOption, int expected)
    {
        MainForm form = Open();
        Field<TextBox>(form, "rebarClassesTextBox").Text = classes;
        Field<ComboBox>(form, "rebarClassesCombobox").SelectedIndex = classesOption;
        Field<TextBox>(form, "rebarTypesTextBox").Text = types;
        Field<ComboBox>(form, "rebarTypesComboBox").SelectedIndex = typesOption;

        Press(form, "Drawings");

        Assert.Equal(expected, Notes().Length);
        form.Dispose();
    }

    /// <summary>No rebar selected, or a letter among the classes: the run's message, and no note.</summary>
    [Theory]
    [InlineData("Rebars", "")]
    [InlineData("Drawings", "1 a")]
    public void AMistakeGivesItsMessageAndNoNote(string button, string classes)
    {
        MainForm form = Open();
        Field<TextBox>(form, "rebarClassesTextBox").Text = classes;

        Assert.Equal(1, Press(form, button));

        Assert.Empty(Notes());
        form.Dispose();
    }

    [Fact]
    public void SettingsSavedUnderANameAreLoadedBack()
    {
        MainForm form = Open();
        TeklaSaveLoadControl saveLoad = Field<TeklaSaveLoadControl>(form, "saveLoadPulloutSettingsControl");
        Field<TextBox>(form, "rebarClassesTextBox").Text = "1 2";
        Field<ComboBox>(form, "notePositionCombobox").SelectedIndex = 5;
        saveLoad.saveAsTextBox.Text = "mine";
        saveLoad.saveAsButton.PerformClick();
        Field<TextBox>(form, "rebarClassesTextBox").Text = "7";
        Field<ComboBox>(form, "notePositionCombobox").SelectedIndex = 2;

        saveLoad.fileComboBox.Text = "mine";
        using (var closer = new ModalCloser())
        {
            saveLoad.loadButton.PerformClick();
            Assert.Equal(0, closer.Closed);
        }

        Assert.True(File.Exists(Path.Combine(folder, "attributes", "mine.#32417")));
        Assert.Equal("1 2", Field<TextBox>(form, "rebarClassesTextBox").Text);
        Assert.Equal(5, Field<ComboBox>(form, "notePositionCombobox").SelectedIndex);
        form.Dispose();
    }

    /// <summary>The library other parts call: file lists over several folders, variables, language, connection, parsing.</summary>
    [Fact]
    public void TheLibraryListsFilesReadsSettingsAndParses()
    {
        Open().Dispose();
        string a = Path.Combine(folder, "a") + "/", b = Path.Combine(folder, "b") + "/";
        foreach (string file in new[] { a + "beam.xsp", a + "Beam.xsp", b + "Beam.xsp", b + "col.xsp", b + "col.xspx" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "");
        }
        var folders = new List<string> { a, b };

        Assert.Equal(new[] { "Beam", "beam", "col" }, EnvironmentFiles.GetMultiDirectoryFileList(folders, "xsp"));
        Assert.Equal(a + "Beam.xsp", EnvironmentFiles.GetAttributeFile(folders, "Beam.xsp").FullName);
        Assert.Equal(b + "col.xsp", EnvironmentFiles.GetAttributeFile(new List<string> { b.TrimEnd('/') }, "col.xsp").FullName);
        Assert.Equal("GERMAN", Language.GetTeklaStructuresLanguage());
        Assert.Equal("", EnvironmentVariables.GetEnvironmentVariable("XS_NOT_SET"));
        File.WriteAllText("tekla_environment_variables.dat", "XS_PART_DIR=elsewhere\nXS_PART=here\n");
        try { Assert.Equal("here", EnvironmentVariables.GetEnvironmentVariable("XS_PART")); }
        finally { File.Delete("tekla_environment_variables.dat"); }
        Tekla.Structures.Model.Model model;
        Assert.True(ModelAccess.ConnectToModel(out model));
        Assert.Equal("Pullouts", model.GetInfo().ModelName);
        Assert.Equal(model.GetInfo().ModelPath + @"\attributes\", EnvironmentFiles.GetStandardPropertyFileDirectories()[0]);
        Assert.Equal(new[] { 150.0, 100, 100, 900 }, Parsers.DistanceListToArray(" 150 2*100 x  900"));
        Assert.Equal(7, Parsers.ParseInt("x", 7));
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        Open().Dispose();
        using (var closer = new ModalCloser())
        {
            typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
        }
    }
}
