using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BraraLia;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The dialog on a model made for each test. Its sheets are read through OLE DB, which Mono lacks,
// so the import test builds the rows with ReadFile's own row readers and runs the import's steps
// after the read, as applyDialogBtn_Click does.
public class ImportTests
{
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "rfem-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"/>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static object Call(RFEM_Link form, string name, params object[] args)
    {
        return typeof(RFEM_Link).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    private static T Field<T>(RFEM_Link form, string name)
    {
        return (T)typeof(RFEM_Link).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>One sheet read as ReadExcelSheet reads it: a first row that is skipped, then rows of '|'-separated cells.</summary>
    private static ArrayList Sheet(int type, ArrayList profiles, params string[] rows)
    {
        var list = new ArrayList();
        int rowNo = 2, set = -1, lastRow = rows.Length + 2;
        foreach (string row in new[] { "No." }.Concat(rows))
        {
            object[] cells = row.Split('|');
            int col = 0;
            bool read = type == 0 ? ReadFile.ReadNodeRow(list, cells, ref rowNo, 3, lastRow, ref col)
                : type == 1 ? ReadFile.ReadLinesRow(list, cells, ref rowNo, 3, lastRow, ref col)
                : type == 3 ? ReadFile.ReadMembersRow(list, cells, ref rowNo, 3, lastRow, ref col)
                : type == 4 ? ReadFile.ReadSetOfMembersRow(list, cells, ref rowNo, 3, lastRow, ref col)
                : type == 5 ? ReadFile.ReadLongitudalRebarRow(list, cells, ref rowNo, 3, lastRow, ref col, ref set, ref profiles)
                : ReadFile.ReadShearRebarRow(list, cells, ref rowNo, 3, lastRow, ref col, ref set, ref profiles);
            rowNo++;
            if (!read) break;
        }
        return list;
    }

    /// <summary>
    /// The import's steps up to the reinforcement, as RFEM_Link runs them, on two lines over
    /// three nodes at 0, 5 and 10 m and the given sheets.
    /// </summary>
    private static void Import(RFEM_Link form, ArrayList members, ArrayList sets, ArrayList profiles, ArrayList longitudal, ArrayList shear)
    {
        ArrayList nodes = Sheet(0, null, "1||||0|0", "2||||5|0", "3||||10,0|0");
        ArrayList lines = Sheet(1, null, "1||1,2", "2||2,3");
        typeof(RFEM_Link).GetField("setsOfMembers", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, sets);
        var beams = (List<Beam>)Call(form, "CreateBeams", nodes, lines, (string)Call(form, "GetMaterial", new ArrayList()), members);
        Call(form, "SetUpProfiles", beams, profiles);
        Call(form, "SetBeamStructure", beams);
        Call(form, "CreateReinforcement", Call(form, "TranslateAssembley", beams, sets), longitudal, shear);
    }

    [Fact]
    public void ImportMakesBeamsAssemblyAndRebarGroupsAndListsErrors()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (var form = new RFEM_Link())
        {
            ArrayList profiles = new ArrayList();
            ArrayList longitudal = Sheet(5, profiles, "R1 .dp300x500", "1|-z (top)|3|16||0|10", "2|+z (bottom)|2|20||0|4");
            ArrayList shear = Sheet(6, new ArrayList(), "R1 .dp300x500", "1|26|8||0,5|4,5|0,2||2");
            Import(form, Sheet(3, null, "1|1", "2|2", "3|9"), Sheet(4, null, "1|Beam|Continuous|1,2"), profiles, longitudal, shear);
            Call(form, "PrintErrors");
            new Model().CommitChanges();
            Assert.Equal(1, closer.Closed);
        }

        XElement[] objects = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").ToArray();
        XElement[] beamElements = objects.Where(o => (string)o.Attribute("type") == "Beam").ToArray();
        Assert.Equal(new[] { "0 0 0", "5000 0 0" }, beamElements.Select(b => (string)b.Attribute("StartPoint")));
        Assert.All(beamElements, b => Assert.Equal("500x300", (string)b.Attribute("Profile")));
        XElement assembly = objects.Single(o => (string)o.Attribute("MainPart") == (string)beamElements[0].Attribute("id"));
        Assert.Single(assembly.Elements("subassembly"));

        XElement[] components = objects.Where(o => (string)o.Attribute("type") == "Component").ToArray();
        Assert.Equal(3, components.Length);
        Func<XElement, string, string> attribute = (c, name) => (string)c.Elements("attribute").Single(a => (string)a.Attribute("name") == name).Attribute("value");
        XElement top = components.Single(c => c.Elements("attribute").Any(a => (string)a.Attribute("name") == "dNoOfBarsInX2"));
        Assert.Equal("3", attribute(top, "dNoOfBarsInX2"));
        Assert.Equal("45", attribute(top, "dStartingCover_Z"));
        Assert.Equal((string)beamElements[1].Attribute("id"), (string)top.Elements("input").Last().Attribute("object"));
        XElement stirrups = components.Single(c => c.Elements("attribute").Any(a => (string)a.Attribute("name") == "iNumberSpaces"));
        Assert.Equal(new[] { "25", "4000", "200" }, new[] { "iNumberSpaces", "dLength", "dBarSpacing" }.Select(n => attribute(stirrups, n)));
        Assert.Equal(new[] { "500 0 0", "4500 0 0" }, stirrups.Elements("input").Take(2).Select(i => (string)i.Attribute("value")));
        Assert.Equal((string)beamElements[0].Attribute("id"), (string)stirrups.Elements("input").Last().Attribute("object"));
    }

    [Fact]
    public void BarsOfASetAfterOneWithoutMembersGetItsBeamsAndSideBySideBarsOneCover()
    {
        // Set 1 names no member of the sheet; set 2's two top bars lie side by side, the first at 2-4 m.
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (var form = new RFEM_Link())
        {
            ArrayList profiles = new ArrayList();
            ArrayList longitudal = Sheet(5, profiles, "R2 .dp300x500", "1|-z (top)|3|16||2|4", "2|-z (top)|2|16||0|1");
            Import(form, Sheet(3, null, "1|1", "2|2"), Sheet(4, null, "1|Beam|Continuous|7", "2|Beam|Continuous|1,2"), profiles, longitudal, new ArrayList());
            new Model().CommitChanges();
        }

        XElement[] objects = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").ToArray();
        string firstBeam = (string)objects.First(o => (string)o.Attribute("type") == "Beam").Attribute("id");
        XElement[] components = objects.Where(o => (string)o.Attribute("type") == "Component").ToArray();
        Assert.Equal(2, components.Length);
        Assert.All(components, c => Assert.Equal(firstBeam, (string)c.Elements("input").Last().Attribute("object")));
        Assert.All(components, c => Assert.Equal("45", (string)c.Elements("attribute").Single(a => (string)a.Attribute("name") == "dStartingCover_Z").Attribute("value")));
    }

    [Fact]
    public void ACellThatFailsToParseLeavesTheNextCellsInTheirOwnFields()
    {
        using (var closer = new ModalCloser())
        {
            // The first bar's count reads "x": its diameter and range still go to their own fields.
            ArrayList bars = Sheet(5, new ArrayList(), "R1 .dp300x500", "1|-z (top)|x|16||0|10", "2|+z (bottom)|2|20||0|4");
            LongitudalRebar bar = (LongitudalRebar)bars[0];
            Assert.Equal(new[] { 0, 16, 0, 10000.0 }, new[] { bar.noOfBars, bar.diameter, bar.xMin, bar.xMax });
            Assert.Equal(2, bars.Count);
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void SheetListOfAWorkbookWithoutOleDbIsEmptyWithAWarning()
    {
        NewModel();
        using (var closer = new ModalCloser())
        using (var form = new RFEM_Link())
        {
            TextBox path = Field<TextBox>(form, "exelPathText");
            path.Text = Path.Combine(Path.GetTempPath(), "rfem.xlsx");
            Call(form, "getSheetsComboBox", path);
            Assert.Empty(Field<ArrayList>(form, "sheetNames"));
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void SavedSettingsLoadBackAndExitCloses()
    {
        NewModel();
        var form = new RFEM_Link();
        form.Show();
        Control saveLoad = Field<Control>(form, "saveLoad");
        form.nodesText.Text = "Knoten";
        ((Button)saveLoad.Controls.Find("saveButton", true)[0]).PerformClick();
        form.nodesText.Text = "Nodes";
        ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
        Assert.Equal("Knoten", form.nodesText.Text);

        Call(form, "btnCancel_Click", form, EventArgs.Empty);
        Assert.True(form.IsDisposed);
    }
}
