using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Prestressed_cables_in_concrete_beam_Net_m005;
using Tekla.Structures.Model;
using Xunit;
using Form = CS_Prestressed_cables_in_concrete_beam_Net_m005.CSPrestressedcablesinconcretebeamNetm005Form;
using Model = Tekla.Structures.Model.Model;
using Plugin = CS_Prestressed_cables_in_concrete_beam_Net_m005.CSPrestressedcablesinconcretebeamNetm005Plugin;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StrandTests
{
    /// <summary>A fresh copy of model.xml as the model folder.</summary>
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "045_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Run's job behind the licence check on the picked beam, with the data as the runner hands it in
    /// (nothing applied), then set; the strands it lists.</summary>
    private static ArrayList Strands(Action<StructuresData> set)
    {
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        data.whichStrandsCreate = 0;
        data.gridSpacingX = "50 100";
        data.gridSpacingY = "60 100";
        set(data);
        var model = new Model();
        Beam beam = model.SelectModelObject(new Plugin(data).DefineInput()[0].GetInput() as Tekla.Structures.Identifier) as Beam;
        return new StrandBuilder(ref data, ref model).GenerateStrands(beam);
    }

    private static string[] Types(string folder)
    {
        new Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Select(o => (string)o.Attribute("type")).ToArray();
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)typeof(Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void StrandRowsStopAtTheHiddenCultureOfTheirNumberLists()
    {
        string folder = NewModel();

        // The row and column lists are read in a culture whose name is a hidden string: the job ends
        // there (Run shows the message), before any strand or tube is made.
        var e = Assert.Throws<CultureNotFoundException>(() => Strands(d => { d.rowNumberList_11 = "1"; d.column_11 = "1 2"; d.tubeAroundDebonding = 1; }));
        Assert.Contains("#60844", e.Message);
        Assert.Throws<CultureNotFoundException>(() => Strands(d => { d.rebarDataSource = 1; d.rowNr_G01 = "A"; d.Pras01 = "A" + new string(' ', 20); }));
        Assert.Equal(new[] { "Beam" }, Types(folder));
    }

    [Fact]
    public void RowsWithoutColumnsAndCellsOfNoGroupGiveNoStrands()
    {
        string folder = NewModel();

        Assert.Empty(Strands(d => { d.rowNumberList_11 = "1 2"; }));
        Assert.Empty(Strands(d => { d.rebarDataSource = 1; d.rowNr_G01 = "A"; d.Pras01 = "B" + new string(' ', 20); }));
        Assert.Equal(new[] { "Beam" }, Types(folder));
    }

    [Fact]
    public void ResultsBoxShowsEachListedStrand()
    {
        NewModel();
        var strands = new ArrayList { new RebarStrand(), new RebarStrand() };

        using (var closer = new ModalCloser())
        {
            MethodInfo show = typeof(Plugin).GetMethod("ShowResults", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(1, show.Invoke(new Plugin(new StructuresData()), new object[] { strands }));
            Assert.Equal(2, closer.Closed);
        }
    }

    [Fact]
    public void ModifyJoinsTheMatrixRowsAndTheShownDialogSplitsThemBack()
    {
        string folder = NewModel();

        using (new ModalCloser())
        {
            using (var form = new Form())
            {
                form.Show();
                // The top row's left, centre and right cells: Pras20.
                Field<TextBox>(form, "cableSet20_field01").Text = "A";
                Field<TextBox>(form, "cableSet20_secondField").Text = "B";
                Field<TextBox>(form, "aam").Text = "C";
                ((Button)Field<Control>(form, "okGetModifyApplyOnOffCancel").Controls[0].Controls["modifyButton"]).PerformClick();
                form.Close();
            }
            string file = Path.Combine(folder, "attributes", "CS_Prestressed_cables_in_concrete_beam_Net_m005.standard");
            Assert.Contains("Pras20=A" + new string(' ', 10) + "B" + new string(' ', 10) + "C", File.ReadAllLines(file));
            Assert.Contains("columnLocation=0", File.ReadAllLines(file));

            using (var form = new Form())
            {
                form.Show();
                for (DateTime end = DateTime.Now.AddSeconds(5); Field<TextBox>(form, "textBox1").Text == "" && DateTime.Now < end; )
                    Application.DoEvents();
                Assert.Equal(new[] { "A", "B", "C" }, new[] { "textBox1", "textBox91", "textBox101" }.Select(n => Field<TextBox>(form, n).Text));
                form.Close();
            }
        }
    }

    [Fact]
    public void CatalogChoicesGoToTheirRowAndTubeOnApply()
    {
        string folder = NewModel();

        using (var form = new Form())
        {
            form.Show();
            var rebars = Field<Tekla.Structures.Dialog.UIControls.ReinforcementCatalog>(form, "rebarCatalog_02");
            rebars.SelectedRebarSize = "15.7";
            rebars.SelectedRebarGrade = "Y1860";
            Field<Tekla.Structures.Dialog.UIControls.ProfileCatalog>(form, "bcb").SelectedProfile = "D40";
            foreach (string handler in new[] { "ApplyRebarCatalogSet02", "OnSecondProfileSelectionChanged", "ApplyClicked" })
                typeof(Form).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            form.Close();
        }

        string[] lines = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Prestressed_cables_in_concrete_beam_Net_m005.standard"));
        Assert.Subset(lines.ToHashSet(), new[] { "size_11=15.7", "grade_11=Y1860", "debTubeProfile_10=D40" }.ToHashSet());
    }

    [Fact]
    public void LayoutAndDebondingChoicesSwitchTheirFields()
    {
        NewModel();

        using (var form = new Form())
        {
            ComboBox location = Field<ComboBox>(form, "cb1");
            location.SelectedIndex = 3;
            // A mirrored layout without a centre column reads neither the left half nor the centre.
            Assert.Equal(new[] { false, false, false, true }, new[] { "cableSet05_field10", "cableSet05_secondField", "tb_ref_girder", "dmp_offset" }.Select(n => Field<Control>(form, n).Enabled));
            // The settings file takes the grid; the matrix halves stay as they were.
            location.SelectedIndex = 6;
            Assert.Equal(new[] { false, false, true, false }, new[] { "cableSet05_field10", "cableSet05_secondField", "tb_ref_girder", "dmp_offset" }.Select(n => Field<Control>(form, n).Enabled));
            location.SelectedIndex = 0;
            Assert.Equal(new[] { true, true, false, true }, new[] { "cableSet05_field10", "cableSet05_secondField", "tb_ref_girder", "dmp_offset" }.Select(n => Field<Control>(form, n).Enabled));
            Field<ComboBox>(form, "cb_rebarFieldsMode_04").SelectedIndex = 1;
            Assert.True(Field<Control>(form, "tb_rebarFields_04_c").Enabled && Field<Control>(form, "chk_rebarFields_04_c").Enabled);
        }
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(2, HostRunner.PluginRunner.Run(typeof(Plugin).Assembly, false));
            closer.WaitFor(1);
        }

        Assert.Equal(new[] { "Beam" }, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Select(o => (string)o.Attribute("type")));
    }
}
