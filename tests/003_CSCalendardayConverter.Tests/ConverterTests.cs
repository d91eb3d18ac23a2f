using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Calendar_day_Converter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program starts behind the licence check; these tests open its dialog as Program.Main does after it.
public class ConverterTests
{
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "cal-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
            "<object type=\"Beam\" id=\"5\" Name=\"B1\" Profile=\"HEA200\" StartPoint=\"0 0 0\" EndPoint=\"6000 0 0\"><uda name=\"ORDER\" value=\"1\"/><uda name=\"TIME\" value=\"2.5\"/><uda name=\"DAYNR\" value=\"3\"/></object>" +
            "<object type=\"Beam\" id=\"6\" Name=\"B2\" Profile=\"HEA200\" StartPoint=\"0 0 0\" EndPoint=\"0 6000 0\"><uda name=\"ORDER\" value=\"2\"/><uda name=\"TIME\" value=\"1.5\"/><uda name=\"DAYNR\" value=\"4\"/></object></model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Get<T>(MainDialog dialog, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(dialog);
    }

    private static void Call(MainDialog dialog, string name, params object[] args)
    {
        typeof(MainDialog).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, args);
    }

    /// <summary>Opens the dialog, names the attributes on its options page and loads all parts as the Load button's worker does.</summary>
    private static MainDialog Load(int objects = 0, int mode = 3)
    {
        MainDialog dialog = new MainDialog();
        IntPtr handle = dialog.Handle;
        Call(dialog, "OnFormLoad", dialog, EventArgs.Empty);
        Get<ComboBox>(dialog, "firstRuleCombo").SelectedIndex = 0;
        Get<ComboBox>(dialog, "secondRuleCombo").SelectedIndex = 0;
        Get<ComboBox>(dialog, "sourceMonthComboBox").SelectedIndex = 0;
        Get<TextBox>(dialog, "dayNameTextBox1").Text = "ORDER";
        Get<ComboBox>(dialog, "calendarDayTypeBox").SelectedIndex = 1;
        Get<TextBox>(dialog, "assemblyTimeNameBox").Text = "TIME";
        Get<ComboBox>(dialog, "assemblyTimeTypeBox").SelectedIndex = 2;
        Get<TextBox>(dialog, "dayNameTextBox3").Text = "DAYNR";
        Get<ComboBox>(dialog, "dayNrTypeBox").SelectedIndex = 1;
        Get<TextBox>(dialog, "calendarDayNameBox").Text = "CALDAY";
        Get<ComboBox>(dialog, "fromCalendarComboBox").SelectedIndex = mode;
        Get<ComboBox>(dialog, "primaryOptionBox").SelectedIndex = objects;
        BackgroundWorker worker = Get<BackgroundWorker>(dialog, "loadWorker");
        bool done = false;
        worker.RunWorkerCompleted += (s, e) => done = true;
        Call(dialog, "OnLoadPartsClick", dialog, EventArgs.Empty);
        for (int i = 0; i < 200 && !done; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        Application.DoEvents();
        return dialog;
    }

    [Fact]
    public void LoadReadsTheSelectedAttributesIntoTheGrid()
    {
        NewModel();
        using (MainDialog dialog = Load())
        {
            DataGridView grid = Get<DataGridView>(dialog, "dayGrid");
            Assert.Equal(2, grid.RowCount);
            Core core = Get<Core>(dialog, "calendarCore");
            Assert.Equal(new[] { 3, 4 }, core.dataCore.Select(d => d.dayNr).OrderBy(n => n));
            Assert.Equal(new[] { 1.5, 2.5 }, core.dataCore.Select(d => d.activityTime).OrderBy(n => n));
        }
    }

    [Fact]
    public void WriteStoresDayNumbersAndCalendarDaysAsUserAttributes()
    {
        string folder = NewModel();
        using (MainDialog dialog = Load())
        {
            Core core = Get<Core>(dialog, "calendarCore");
            foreach (DataCore data in core.dataCore) data.calendarDay = new DateTime(2000, 1, 1);
            Get<TextBox>(dialog, "dayNameTextBox3").Text = "DAY2";
            Call(dialog, "OnWriteClick", dialog, EventArgs.Empty);
        }
        XElement beam = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").First(o => (string)o.Attribute("id") == "5");
        Assert.Equal("3", (string)beam.Elements("uda").First(u => (string)u.Attribute("name") == "DAY2").Attribute("value"));
        Assert.Equal("946684800", (string)beam.Elements("uda").First(u => (string)u.Attribute("name") == "CALDAY").Attribute("value"));
    }

    [Fact]
    public void IntegerAssemblyTimeIsWrittenAsAWholeNumber()
    {
        string folder = NewModel();
        using (MainDialog dialog = Load())
        {
            Get<ComboBox>(dialog, "assemblyTimeTypeBox").SelectedIndex = 1;
            Call(dialog, "OnWriteClick", dialog, EventArgs.Empty);
        }
        XElement time = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").First(o => (string)o.Attribute("id") == "6").Elements("uda").First(u => (string)u.Attribute("name") == "TIME");
        Assert.Equal(new[] { "2", "int" }, new[] { (string)time.Attribute("value"), (string)time.Attribute("type") });
    }

    [Fact]
    public void AReferenceModelObjectIsLoadedWithTheMainPartTestOn()
    {
        string folder = NewModel();
        string file = Path.Combine(folder, "model.xml");
        File.WriteAllText(file, File.ReadAllText(file).Replace("</model>", "<object type=\"ReferenceModelObject\" id=\"7\"><uda name=\"ORDER\" value=\"3\"/><uda name=\"TIME\" value=\"1\"/></object></model>"));
        using (MainDialog dialog = Load(0, 1))
        {
            Assert.Contains(7, Get<Core>(dialog, "calendarCore").dataCore.Select(d => d.id));
        }
    }

    /// <summary>Converts with 1.5 h a day from Friday 2024-01-05, Monday to Friday working: B1 (2.5 h) ends on day 2, B2 (1.5 h) on day 3.</summary>
    private static void Convert(MainDialog dialog)
    {
        Get<NumericUpDown>(dialog, "defaultValueInput").Value = 1.5m;
        Get<DateTimePicker>(dialog, "startDatePicker").Value = new DateTime(2024, 1, 5);
        Call(dialog, "OnConvertClick", dialog, EventArgs.Empty);
    }

    private static string Mark(string folder, string id)
    {
        XElement part = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").First(o => (string)o.Attribute("id") == id);
        return (string)part.Elements("uda").Where(u => (string)u.Attribute("name") == ComboBoxSettings.BackupSuffix).Select(u => u.Attribute("value")).FirstOrDefault();
    }

    [Fact]
    public void ConvertFillsTheWorkingDaysSkippingWeekendsAndHolidays()
    {
        NewModel();
        using (MainDialog dialog = Load())
        {
            Get<DataGridView>(dialog, "datesGrid").Rows.Add(new DateTime(2024, 1, 8));
            Convert(dialog);
            Core core = Get<Core>(dialog, "calendarCore");
            DataCore b1 = core.dataCore.First(d => d.id == 5), b2 = core.dataCore.First(d => d.id == 6);
            Assert.Equal(new object[] { 2, new DateTime(2024, 1, 9), 0.5 }, new object[] { b1.dayNr, b1.calendarDay, b1.restTime });
            Assert.Equal(new object[] { 3, new DateTime(2024, 1, 10), 0.5 }, new object[] { b2.dayNr, b2.calendarDay, b2.restTime });
            Assert.Equal(3m, Get<NumericUpDown>(dialog, "maxDayNrSpin").Value);
        }
    }

    [Fact]
    public void ConvertEndsWhenNoWeekdayIsAWorkingDay()
    {
        NewModel();
        using (MainDialog dialog = Load())
        {
            foreach (string day in new[] { "monday", "tuesday", "wednesday", "thursday", "friday", "saturday", "sunday" })
                Get<CheckBox>(dialog, day + "Check").Checked = false;
            Convert(dialog);
            Assert.Equal(new[] { 2, 3 }, Get<Core>(dialog, "calendarCore").dataCore.Select(d => d.dayNr).OrderBy(n => n));
        }
    }

    [Fact]
    public void AutoplayMarksPastAndTodayDayByDayThenSetsTheRepresentation()
    {
        string folder = NewModel();
        using (MainDialog dialog = Load())
        {
            Assert.True(File.Exists(Path.Combine(folder, "#23336#23492")) && File.Exists(Path.Combine(folder, "#23336#23327")));
            Convert(dialog);
            Get<NumericUpDown>(dialog, "heightUpDown").Value = 0.5m;
            Get<NumericUpDown>(dialog, "minDayNrSpin").Value = 2;
            Timer timer = Get<Timer>(dialog, "refreshTimer");
            Call(dialog, "OnAutoplayClick", dialog, EventArgs.Empty);
            for (int i = 0; i < 200 && (int)typeof(MainDialog).GetField("currentPageIndex", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog) < 2; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Assert.Equal(new[] { "#20607", "#21395" }, new[] { Mark(folder, "5"), Mark(folder, "6") });
            for (int i = 0; i < 200 && timer.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Assert.Equal("Filter View", Tekla.Structures.Model.UI.ViewHandler.CurrentRepresentation);
            Assert.Equal(new[] { "", "" }, new[] { Mark(folder, "5"), Mark(folder, "6") });
        }
    }

    [Fact]
    public void ClickingARowSelectsItsPartInTheModel()
    {
        string folder = NewModel();
        using (MainDialog dialog = Load())
        {
            DataGridView grid = Get<DataGridView>(dialog, "dayGrid");
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            Call(dialog, "OnGridCellClick", grid, new DataGridViewCellEventArgs(0, 1));
        }
        Assert.Equal(new[] { "6" }, XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Where(o => (string)o.Attribute("selected") == "true").Select(o => (string)o.Attribute("id")));
    }

    [Fact]
    public void WindowAndColumnSizesAreSavedToSettingsAndReadBack()
    {
        NewModel();
        using (MainDialog dialog = Load())
        {
            dialog.Size = new System.Drawing.Size(600, 400);
            Get<DataGridViewTextBoxColumn>(dialog, "sourceDateColumn").Width = 77;
            Get<DataGridViewTextBoxColumn>(dialog, "sourceMonthColumn").Width = 66;
            Call(dialog, "HandleFormClosing", dialog, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }
        Assert.Contains("code=\"WindowWidth\" value=\"600\"", File.ReadAllText(Path.Combine(Application.LocalUserAppDataPath, "settings_v2.xml")));
        using (MainDialog dialog = Load())
        {
            Assert.Equal(new[] { 600, 400, 77, 66 }, new[] { dialog.Width, dialog.Height, Get<DataGridViewTextBoxColumn>(dialog, "sourceDateColumn").Width, Get<DataGridViewTextBoxColumn>(dialog, "sourceMonthColumn").Width });
        }
    }

    [Fact]
    public void NothingSelectedLoadsAnEmptyListAndConvertsNothing()
    {
        NewModel();
        using (MainDialog dialog = Load(1))
        {
            Convert(dialog);
            Assert.Equal(0, Get<DataGridView>(dialog, "dayGrid").RowCount);
            Assert.Equal(0m, Get<NumericUpDown>(dialog, "maxDayNrSpin").Maximum);
        }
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
}
