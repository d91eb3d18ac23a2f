using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Investigating_cuts_and_niches_m034;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CutsAndNichesTests
{
    private const string Settings = "CS_Investigating_cuts_and_niches_m034.standard";

    /// <summary>A copy of the test model and of the dialog's saved values (plus the given lines) as the model folder.</summary>
    private static string NewModel(Func<string, string> model = null, string settings = "")
    {
        string folder = Path.Combine(Path.GetTempPath(), "m034-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        string here = AppDomain.CurrentDomain.BaseDirectory;
        File.WriteAllText(Path.Combine(folder, "model.xml"), (model ?? (m => m))(File.ReadAllText(Path.Combine(here, "model.xml"))));
        File.WriteAllText(Path.Combine(folder, "attributes", Settings), File.ReadAllText(Path.Combine(here, "attributes", Settings)) + settings);
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static XElement[] Made(string folder)
    {
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Where(e => e.Elements("uda").Any(u => (string)u.Attribute("name") == "CS_M034_PART")).ToArray();
    }

    private static string Uda(XElement part, string name)
    {
        return part.Elements("uda").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).SingleOrDefault();
    }

    private static T Control<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>The scan behind the licence check, on the dialog as it opened, until its worker is done.</summary>
    private static void Scan(CSInvestigatingcutsandnichesm034Form form)
    {
        var worker = (BackgroundWorker)typeof(CSInvestigatingcutsandnichesm034Form).GetField("backgroundWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        form.StartScan();
        while (worker.IsBusy)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Application.DoEvents();
    }

    [Fact]
    public void CutsAndRebateBecomeChamferNarrowingAndNotchPartsOncePerRun()
    {
        string folder = NewModel();
        using (var form = new CSInvestigatingcutsandnichesm034Form())
        {
            form.Show();
            Scan(form);
            // A second run deletes the parts the first one made before it makes them again.
            Scan(form);
            ProgressBar bar = Control<ProgressBar>(form, "progressBar");
            Assert.Equal(bar.Maximum, bar.Value);
        }

        XElement[] made = Made(folder);
        Assert.Equal(new[] { "CHAMFER 2000 0 200|2000 0 300", "NARROWING 2000 100 0|2000 350 0", "NOTCH 0 -100 200|4000 -100 200" },
            made.Select(p => p.Attribute("Name").Value + " " + p.Attribute("StartPoint").Value + "|" + p.Attribute("EndPoint").Value));
        Assert.Equal(new[] { "chamfered 10 2970x2970x4000", "narrowed 10 400x4000x0", "rebate 10 200x400x4000" },
            made.Select(p => Uda(p, "comment") + " " + Uda(p, "CS_M034_ID") + " " + Uda(p, "CS_M034_HEIGHT") + "x" + Uda(p, "CS_M034_WIDTH") + "x" + Uda(p, "CS_M034_LENGTH")));
        // The ZONE attribute goes to notches only.
        Assert.Equal(new string[] { null, null, "3" }, made.Select(p => Uda(p, "ZONE")));
        // Each made part's assembly is a sub-assembly of the beam's.
        XElement[] objects = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").ToArray();
        Func<string, string> assemblyOf = id => (string)objects.Single(e => (string)e.Attribute("MainPart") == id).Attribute("id");
        string[] subassemblies = objects.Single(e => (string)e.Attribute("id") == assemblyOf("10")).Elements("subassembly").Select(s => (string)s.Attribute("id")).ToArray();
        Assert.All(made, p => Assert.Contains(assemblyOf((string)p.Attribute("id")), subassemblies));
    }

    [Fact]
    public void WeldOptionWeldsEachMadePartToItsBeam()
    {
        string folder = NewModel(settings: "PartAdd=2\n");
        using (var form = new CSInvestigatingcutsandnichesm034Form())
        {
            form.Show();
            Scan(form);
        }

        XElement[] welds = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Where(e => (string)e.Attribute("type") == "Weld").ToArray();
        Assert.Equal(Made(folder).Select(p => "10-" + (string)p.Attribute("id")), welds.Select(w => (string)w.Attribute("MainObject") + "-" + (string)w.Attribute("SecondaryObject")));
    }

    [Fact]
    public void SelectionScopeWithNothingSelectedAsksAndStopsOnCancel()
    {
        string folder = NewModel(m => m.Replace(" selected=\"true\"", ""), "exportFrom=5\n");
        using (var closer = new ModalCloser())
        using (var form = new CSInvestigatingcutsandnichesm034Form())
        {
            form.Show();
            Scan(form);
            Assert.NotEqual(0, closer.Closed);
        }

        Assert.Empty(Made(folder));
    }

    [Fact]
    public void StartInsertsAComponentPerSelectedPartAndIsRefusedByTheLicenceCheck()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        using (var form = new CSInvestigatingcutsandnichesm034Form())
        {
            form.Show();
            Control<Button>(form, "button1").PerformClick();
            closer.WaitFor(1);
        }
        new Tekla.Structures.Model.Model().CommitChanges();

        XElement component = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Single(e => (string)e.Attribute("type") == "Component");
        Assert.Equal("Create_cuts_and_ncustom -100000 generic 10", string.Join(" ", (string)component.Attribute("Name"), (string)component.Attribute("Number"),
            (string)component.Attribute("attributes"), (string)component.Element("input").Attribute("object")));
        Assert.Empty(Made(folder));
    }

    [Fact]
    public void ProfilePickerFillsTheBoxAndApplySavesIt()
    {
        string folder = NewModel();
        using (var picker = new System.Windows.Forms.Timer { Interval = 50 })
        using (var form = new CSInvestigatingcutsandnichesm034Form())
        {
            // The user picks the first catalog profile and presses OK.
            picker.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.OfType<Tekla.Structures.Dialog.UIControls.ProfileSelectionForm>().ToList())
                {
                    ((ListBox)dialog.Controls.Find("profileList", true).Single()).SelectedIndex = 0;
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            picker.Start();
            form.Show();
            Control<Button>(form, "button2").PerformClick();
            Assert.Equal("R400*200", Control<TextBox>(form, "cProfile").Text);
            Control<Button>(form, "applyButton").PerformClick();
        }

        Assert.Contains("cProfile=R400*200", File.ReadAllLines(Path.Combine(folder, "attributes", Settings)));
    }

    [Fact]
    public void ProfilePickerOffersTheCatalogsParametricProfiles()
    {
        NewModel(m => m.Replace("<material name=\"C30/37\"", "<profile prefix=\"PL\"/><material name=\"C30/37\""));
        // The catalogue is read once per process: drop what an earlier test read.
        typeof(CSInvestigatingcutsandnichesm034Form).GetNestedType("ProfileDialog", BindingFlags.NonPublic).GetField("libraryProfiles", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        using (var picker = new System.Windows.Forms.Timer { Interval = 50 })
        using (var form = new CSInvestigatingcutsandnichesm034Form())
        {
            picker.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.OfType<Tekla.Structures.Dialog.UIControls.ProfileSelectionForm>().ToList())
                {
                    ((ListBox)dialog.Controls.Find("profileList", true).Single()).SelectedItem = "PL";
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            picker.Start();
            form.Show();
            Control<Button>(form, "button2").PerformClick();
            Assert.Equal("PL", Control<TextBox>(form, "cProfile").Text);
        }
    }
}
