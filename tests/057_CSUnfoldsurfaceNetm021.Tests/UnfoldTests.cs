using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Unfold_surface_Net_m021;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UnfoldTests
{
    /// <summary>A copy of model.xml (two welded plates, a stiffener, the picks), changed by the caller, as the model folder.</summary>
    private static string NewModel(Action<XElement> change = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "057_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        if (change != null) change(model.Root);
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>The job behind the licence check on the picks, the dialog's fields left empty as the runner hands them in; the committed model.</summary>
    private static XElement Unfold(string folder)
    {
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        var plugin = new CSUnfoldsurfaceNetm021Plugin(data);
        try
        {
            plugin.Unfold(plugin.DefineInput());
        }
        finally
        {
            new Tekla.Structures.Model.Model().CommitChanges();
        }
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static string[] Ids(XElement model)
    {
        return model.Elements("object").Select(o => (string)o.Attribute("type") + (string)o.Attribute("id")).ToArray();
    }

    [Fact]
    public void UnfoldOfAWorkPlanePlateStopsAtTheHiddenPartTypeLeavingTheModelAsItWas()
    {
        string folder = NewModel();

        // The plate tree is only built for parts whose part type (a hidden report name) has the
        // hidden value; the host knows no such name, so the tree's first plate is never made.
        var e = Assert.Throws<NullReferenceException>(() => Unfold(folder));
        Assert.Contains("PlateAssembly..ctor", e.StackTrace);
        // The throwaway beam came and went.
        Assert.Equal(new[] { "ContourPlate1", "ContourPlate2", "Weld3", "ContourPlate4" }, Ids(XDocument.Load(Path.Combine(folder, "model.xml")).Root));
    }

    [Fact]
    public void NothingPickedOrAPartOffTheWorkPlaneEndsWithNoChange()
    {
        string folder = NewModel(m => m.Elements("pick").Remove());
        Assert.Equal(4, Unfold(folder).Elements("object").Count());

        folder = NewModel(m => m.Descendants("report").Remove());
        Assert.Equal(4, Unfold(folder).Elements("object").Count());
    }

    [Fact]
    public void RunnerStartIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();

        using (var closer = new ModalCloser())
        {
            Assert.Equal(0, HostRunner.PluginRunner.Run(typeof(CSUnfoldsurfaceNetm021Plugin).Assembly, false));
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }

        Assert.Equal(4, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Count());
    }

    [Fact]
    public void CatalogButtonsFillTheirFieldsAndApplySavesThem()
    {
        string folder = NewModel();
        using (var form = new CSUnfoldsurfaceNetm021Form())
        {
            form.Show();
            // The sheet profile is cut after its thickness; the material is taken as chosen.
            Choose(form, "materialBrowseButton", "PL12.5*1500");
            Choose(form, "shapeBrowseButton", "S355");
            Assert.Equal("PL12.5", Field<TextBox>(form, "materialTextBox").Text);
            Field<Control>(form, "okCancelBar").Controls.Find("applyButton", true).OfType<Button>().Single().PerformClick();
        }
        // Bound under the placeholders of the hidden attribute names.
        string[] saved = File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Unfold_surface_Net_m021.standard"));
        Assert.Contains("#24887=PL12.5", saved);
        Assert.Contains("#24717=S355", saved);
    }

    [Fact]
    public void ASheetProfileWithTextAfterItsThicknessKeepsOnlyTheThickness()
    {
        NewModel(m => m.AddFirst(new XElement("profile", new XAttribute("name", "PL10*1500"), new XAttribute("type", "PROFILE_PL"))));
        using (var form = new CSUnfoldsurfaceNetm021Form())
        {
            form.Show();
            Choose(form, "materialBrowseButton", "PL10*1500");
            Assert.Equal("PL10", Field<TextBox>(form, "materialTextBox").Text);
        }
    }

    [Fact]
    public void TemplatesOfTheCatalogFoldersAreListedOnceTheChosenOneSavedAndTheHelpFound()
    {
        string catalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "057_" + Guid.NewGuid().ToString("N"))).FullName;
        string forms = Directory.CreateDirectory(Path.Combine(catalog, "forms")).FullName;
        foreach (string name in new[] { "walls.ttmp", "ROOF.TTMP", "old.walls.ttmp", "notes.txt" })
            File.WriteAllText(Path.Combine(catalog, name), "");
        File.WriteAllText(Path.Combine(forms, "walls.ttmp"), "");
        File.WriteAllText(Path.Combine(catalog, "ModelAPI_Interface_Model.html"), "");
        string folder = NewModel(m => m.AddFirst(Option("XS_MATERIAL_CATALOG_DIR", catalog), Option("XS_FORM_CATALOG_DIR", forms), Option("XS_FIRM", catalog)));
        using (var form = new CSUnfoldsurfaceNetm021Form())
        {
            form.Show();
            var templates = Field<ComboBox>(form, "extraComboD");
            // The designer's choices give way to the templates when the form's timer first ticks.
            for (DateTime end = DateTime.Now.AddSeconds(10); !templates.Items.Contains("walls") && DateTime.Now < end; )
                Application.DoEvents();
            Assert.Equal(new[] { "ROOF", "walls" }, templates.Items.Cast<string>());
            Assert.Equal(Path.Combine(catalog, "ModelAPI_Interface_Model.html"), Field<Tekla.Structures.Dialog.UIControls.SaveLoad>(form, "saveLoad").HelpUrl);
            templates.SelectedItem = "walls";
            Field<Control>(form, "okCancelBar").Controls.Find("applyButton", true).OfType<Button>().Single().PerformClick();
        }
        Assert.Contains("#29252=walls", File.ReadAllLines(Path.Combine(folder, "attributes", "CS_Unfold_surface_Net_m021.standard")));
    }

    private static XElement Option(string name, string value)
    {
        return new XElement("option", new XAttribute("name", name), new XAttribute("value", value));
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Clicks the catalog button and, in the list it opens, chooses the entry and OK.</summary>
    private static void Choose(Form form, string button, string entry)
    {
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form chooser in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Controls.OfType<ListBox>().Any()).ToList())
                {
                    chooser.Controls.OfType<ListBox>().Single().SelectedItem = entry;
                    chooser.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // Its tab is shown first: a button on a hidden page takes no click.
            Button catalog = Field<Button>(form, button);
            Field<TabControl>(form, "mainTabs").SelectedTab = (TabPage)catalog.Parent;
            catalog.PerformClick();
        }
    }
}
