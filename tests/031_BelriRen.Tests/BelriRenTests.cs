using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BelriRenTests
{
    private static void NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "belriren_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"/>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel();
        MethodInfo main = typeof(MainDialog).Assembly.GetType("Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        using (var closer = new ModalCloser())
        {
            main.Invoke(null, null);
            // The refusal's dialog opens on the check's own thread.
            closer.WaitFor(1);
            Assert.True(closer.Closed >= 1);
        }
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is MainDialog);
    }

    [Fact]
    public void TruckLoadsGroupRowsWithinTheCapacity()
    {
        NewModel();
        MainDialog.CurrentTool = MainDialog.TypeOfTool.TruckLoadTool;
        VolumeTotals.DefaultCapacity = 10000;
        var builder = new PartListBuilder(new Tekla.Structures.Model.Model());
        foreach (double weight in new[] { 6000.0, 3000.0, 5000.0 })
        {
            builder.Rows.Add(new ReportItem { Weight = weight, Volume = 1, ComputedVolume = 1, Length = 1000, Height = 100, Width = 100 });
        }
        builder.ArrangeRows(PartListBuilder.ArrangeMode.TSObject);
        // As the dialog's refresh of the load grid does.
        builder.UpdateGroupTotals();
        Assert.Equal(2, builder.Groups.Count);
        Assert.Equal(new[] { 9000.0, 5000.0 }, builder.Groups.Select(g => g.Used).ToArray());
    }

    [Fact]
    public void TruckLoadsMeasureARowTurnedBy200DegreesAsAt20()
    {
        NewModel();
        MainDialog.CurrentTool = MainDialog.TypeOfTool.TruckLoadTool;
        VolumeTotals.DefaultCapacity = 10000;
        double heightLimit = VolumeTotals.DefaultHeightLimit;
        VolumeTotals.DefaultHeightLimit = 1;
        try
        {
            var builder = new PartListBuilder(new Tekla.Structures.Model.Model());
            // 2000 long and 100 high, turned 200 degrees: about 1.91 m wide and 0.78 m high.
            builder.Rows.Add(new ReportItem { Weight = 100, Volume = 1, ComputedVolume = 1, Length = 2000, Height = 100, Width = 100, Code = "200" });
            // The mode that gives a row too big for an empty load a load with raised limits.
            builder.ArrangeRows(PartListBuilder.ArrangeMode.TSObject_User);
            builder.UpdateGroupTotals();
            VolumeTotals load = builder.Groups.Single();
            Assert.Equal(1, load.HeightLimit);
            Assert.True(load.HeightFits);
        }
        finally
        {
            VolumeTotals.DefaultHeightLimit = heightLimit;
        }
    }

    [Fact]
    public void TruckLoadsTakeARowTurnedByAHugeAngle()
    {
        NewModel();
        MainDialog.CurrentTool = MainDialog.TypeOfTool.TruckLoadTool;
        VolumeTotals.DefaultCapacity = 10000;
        var builder = new PartListBuilder(new Tekla.Structures.Model.Model());
        builder.Rows.Add(new ReportItem { Weight = 100, Volume = 1, ComputedVolume = 1, Length = 1000, Height = 100, Width = 100, Code = "1e300" });
        var arrange = System.Threading.Tasks.Task.Run(() =>
        {
            builder.ArrangeRows(PartListBuilder.ArrangeMode.TSObject_User);
            builder.UpdateGroupTotals();
        });
        Assert.True(arrange.Wait(TimeSpan.FromSeconds(10)));
        Assert.Single(builder.Groups);
    }

    [Fact]
    public void PickerColoursAreSavedAndReadBack()
    {
        string file = Path.Combine(Path.GetTempPath(), "belriren_colours_" + Guid.NewGuid().ToString("N") + ".xml");
        var colours = new ColorTable();
        colours.SetColor(3, System.Drawing.Color.FromArgb(255, 10, 20, 30));
        colours.Save(file);
        var read = new ColorTable();
        read.Load(file);
        Assert.Equal(System.Drawing.Color.FromArgb(255, 10, 20, 30), read.Find(3).Color);
    }

    [Fact]
    public void TruckLoadsOpenedAfterTheFirstWasRemovedGetANewNumber()
    {
        NewModel();
        MainDialog.CurrentTool = MainDialog.TypeOfTool.TruckLoadTool;
        VolumeTotals.DefaultCapacity = 10000;
        var builder = new PartListBuilder(new Tekla.Structures.Model.Model());
        // Loads 2 and 3 are left; three rows need a load each.
        builder.AddGroup(new VolumeTotals(2), -1);
        builder.AddGroup(new VolumeTotals(3), -1);
        foreach (double weight in new[] { 6000.0, 6000.0, 6000.0 })
        {
            builder.Rows.Add(new ReportItem { Weight = weight, Volume = 1, ComputedVolume = 1, Length = 1000, Height = 100, Width = 100 });
        }
        builder.ArrangeRows(PartListBuilder.ArrangeMode.TSObject_User);
        Assert.Equal(new[] { 2, 3, 4 }, builder.Groups.Select(g => g.Number).OrderBy(n => n).ToArray());
    }

    [Fact]
    public void SavingTheOptionsLeavesTheFrameworksUserConfigAsItWas()
    {
        string user = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
        bool existed = File.Exists(user);
        Directory.CreateDirectory(Path.GetDirectoryName(user));
        string config = existed ? File.ReadAllText(user) : "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration/>\n";
        File.WriteAllText(user, config);
        try
        {
            // As the dialog's close does; the write stops at the first hidden attribute name.
            Assert.Throws<ArgumentException>(() => AppSettings.Save());
            Assert.Equal(config, File.ReadAllText(user));
        }
        finally
        {
            if (!existed)
                File.Delete(user);
        }
    }
}
