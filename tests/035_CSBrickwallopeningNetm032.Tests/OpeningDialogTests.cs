using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Brick_wall_opening_Net_m032;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OpeningDialogTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "cs035_" + Guid.NewGuid().ToString("N"));
    private CSBrickwallopeningNetm032Form form;

    public OpeningDialogTests()
    {
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), string.Format(
            "<model><option name=\"XS37_CWS_HELP\" value=\"{0}\"/><option name=\"XS37_CWS_CUSTOM_HELP\" value=\"{0}\"/>" +
            "<material name=\"S235\"/><profile name=\"L100*8\" height=\"100\" width=\"100\"/></model>", folder));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
    }

    public void Dispose()
    {
        form?.Dispose();
        Directory.Delete(folder, true);
    }

    private string Saved => File.ReadAllText(Path.Combine(folder, "attributes", "CSBrickwallopeningNetm032Form.standard"));

    private void Open()
    {
        form = new CSBrickwallopeningNetm032Form();
        form.Show();
        Application.DoEvents();
    }

    private T C<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    private void Click(string button) => C<Button>(button).PerformClick();

    private void Call(string handler) => typeof(CSBrickwallopeningNetm032Form)
        .GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

    [Fact]
    public void ButtonsApplyAndGetTheAttributesAndCatalogsFillTheirFields()
    {
        Open();
        C<TextBox>("textBox1").Text = "2400";
        C<ComboBox>("GroundCastInDrop").SelectedIndex = 2;
        form.Controls.Find("ColumnMaterial", true).OfType<Tekla.Structures.Dialog.UIControls.MaterialCatalog>().Single().SelectedMaterial = "S235";
        Call("ColumnMaterial_SelectedMaterialChange");
        form.Controls.Find("ColumnProfile", true).OfType<Tekla.Structures.Dialog.UIControls.ProfileCatalog>().Single().SelectedProfile = "L100*8";
        Call("ColumnProfile_SelectedProfileChange");
        Click("applyButton");
        Assert.Contains("textBox1=2400", Saved);
        Assert.Contains("GroundCastInDrop=2", Saved);
        Assert.Contains("SetColumnMaterial=S235", Saved);
        Assert.Contains("SetFirstColumnProfile=L100*8", Saved);

        C<TextBox>("textBox1").Text = "1";
        Click("getButton");
        Assert.Equal("2400", C<TextBox>("textBox1").Text);
        Click("onOffButton");
        Assert.False(C<CheckBox>("checkBox1").Checked);

        C<TextBox>("textBox1").Text = "3000";
        Click("modifyButton");
        Assert.Contains("textBox1=3000", Saved);
        Click("okButton");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void OpeningClampsStoredListsAndLoadsHelpAndTexts()
    {
        File.WriteAllText(Path.Combine(folder, "attributes", "CSBrickwallopeningNetm032Form.standard"),
            "CavityThicknessTextBox=-1\nLintelsPosition=-1\nBasementLength=1\nBricklintelsAt=0\nRearCopingBrickAt=2\n");
        File.WriteAllText(Path.Combine(folder, "CWS.Loc.txt"), "Version:=Versio:\n");
        File.WriteAllText(Path.Combine(folder, "CWO.chm"), "");
        Open();
        Assert.Equal(0, C<ComboBox>("CavityThicknessTextBox").SelectedIndex);
        Assert.Equal(1, C<ComboBox>("LintelsPosition").SelectedIndex);
        Assert.True(C<CheckBox>("BasementLength").Checked);
        Assert.Equal(1, C<ComboBox>("BricklintelsAt").SelectedIndex);
        Assert.Equal(2, C<ComboBox>("RearCopingBrickAt").SelectedIndex);
        Assert.Equal(0, C<ComboBox>("GroundCastInDrop").SelectedIndex);
        Assert.False(C<TextBox>("GroundCastInTopLevelTextBox").Enabled);
        Assert.Equal("Versio:", C<Label>("label1").Text);
        Assert.Equal(Path.Combine(folder, "CWO.chm"), form.Controls.Find("saveLoad1", true).OfType<Tekla.Structures.Dialog.UIControls.SaveLoad>().Single().HelpUrl);
    }

    [Fact]
    public void DropDownsEnableTheirFields()
    {
        Open();
        ComboBox lintels = C<ComboBox>("BricklintelsAtDrop"), position = C<ComboBox>("LintelsPositionDrop");
        ComboBox castIn = C<ComboBox>("GroundCastInDrop"), anchor = C<ComboBox>("GroundAnchorThicknessDrop");
        Func<string, bool> on = name => C<Control>(name).Enabled;

        lintels.SelectedIndex = 6;
        Assert.Equal(new[] { false, true, false, false },
            new[] { on("RearCopingBrickTextBox"), on("BrickSlipProfileParametricDrop"), on("BrickRowsTextBox"), on("TiedowntoabutmentbeneathtextBox") });
        lintels.SelectedIndex = 3;
        Assert.Equal(new[] { true, false, true, false },
            new[] { on("RearCopingBrickTextBox"), on("BrickSlipProfileParametricDrop"), on("BrickRowsTextBox"), on("TiedowntoabutmentbeneathtextBox") });
        lintels.SelectedIndex = 4;
        Assert.True(on("TiedowntoabutmentbeneathtextBox"));

        position.SelectedIndex = 4;
        Assert.Equal(new[] { false, true }, new[] { on("CavityWidthTextBox"), on("TruingPlateProfileParametricDrop") });
        position.SelectedIndex = 1;
        Assert.Equal(new[] { true, false }, new[] { on("CavityWidthTextBox"), on("TruingPlateProfileParametricDrop") });

        anchor.SelectedIndex = 0;
        castIn.SelectedIndex = (int)SourceMode.Single;
        Assert.Equal(new[] { false, true, true, false },
            new[] { on("LongLintelWidthTextBox"), on("GroundCastInDepthLintelTextBox"), on("GroundAnchorThicknessDrop"), on("BasementBrickBondTextbox") });
        anchor.SelectedIndex = 1;
        Assert.True(on("BasementBrickBondTextbox"));
        castIn.SelectedIndex = (int)SourceMode.Double;
        Assert.True(on("LongLintelWidthTextBox"));
        castIn.SelectedIndex = (int)SourceMode.None;
        Assert.Equal(new[] { false, false, false },
            new[] { on("GroundCastInDepthLintelTextBox"), on("GroundAnchorThicknessDrop"), on("BasementBrickBondTextbox") });
    }
}
