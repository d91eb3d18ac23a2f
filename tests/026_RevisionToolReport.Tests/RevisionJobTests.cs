using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Xunit;

// The jobs behind the licence check, from the buttons of the window the start opens, on tests/model.xml.
public class RevisionJobTests
{
    private static RevisionReportForm2 NewForm()
    {
        string folder = Path.Combine(Path.GetTempPath(), "revtool-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy("model.xml", Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        RevisionReportForm2 form = new RevisionReportForm2();
        // Opening lists the revisions; that too stops at the hidden connection string (no dialog for it here).
        ThreadExceptionEventHandler load = (s, e) => Assert.Contains("Invalid ConnectionString format", e.Exception.Message);
        Application.ThreadException += load;
        form.Show();
        Application.ThreadException -= load;
        return form;
    }

    private static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private static Action Click(object owner, string handler, object sender = null, EventArgs args = null)
    {
        return () => owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new[] { sender ?? owner, args ?? EventArgs.Empty });
    }

    // Runs the clicks and returns the texts of the message boxes they open, closing each.
    private static List<string> Answers(params Action[] clicks)
    {
        List<string> texts = new List<string>();
        using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    texts.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string);
                    box.Close();
                }
            };
            timer.Start();
            foreach (Action click in clicks) click();
        }
        return texts;
    }

    private static void WaitWhile(Func<bool> busy)
    {
        for (int i = 0; i < 500 && busy(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void CreateRevisionAndUserAttributeExportStopAtTheHiddenConnectionString()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            List<string> texts = Answers(Click(form, "RunButton_Click"), Click(form, "ExportButton_Click"));
            // System.Data.SQLite itself (its native library loaded) refuses the database's hidden connection string.
            Assert.Equal(2, texts.Count(t => t.Contains("Invalid ConnectionString format")));
            Assert.Empty(form.beams);
        }
    }

    [Fact]
    public void RunAfterAFailedRunStartsAnew()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // The second click starts a new run (and stops at the same refusal) instead of asking to stop the failed one.
            List<string> texts = Answers(Click(form, "RunButton_Click"), Click(form, "RunButton_Click"));
            Assert.Equal(2, texts.Count);
            Assert.All(texts, t => Assert.Contains("Invalid ConnectionString format", t));
        }
    }

    [Fact]
    public void CompareTabsAskForTwoRevisionsWhenNoneIsListed()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            List<string> texts = Answers(Click(form, "StartSelectedCompare"), Click(form, "RunSelectedExport"), Click(form, "StartComparison"), Click(form, "CompareSelectedItems"));
            Assert.Equal(new[] { "#10193", "#10193", "Select_Revision_Diffrent", "Please select something in both lists." }, texts);
        }
    }

    [Fact]
    public void WeldCompareWritesNoReportWhenTheQueryFails()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // Two revisions listed; the weld query fails, as the hidden connection string made no connection.
            form.ListItemTexts = new List<string> { "2020-01-01 10:00:00", "2020-01-02 11:00:00" };
            Get<ListBox>(form, "FirstTargetList").Items.AddRange(form.ListItemTexts.ToArray());
            Get<ListBox>(form, "LeftListBox").Items.AddRange(form.ListItemTexts.ToArray());
            Get<ListBox>(form, "FirstTargetList").SelectedIndex = 0;
            Get<ListBox>(form, "LeftListBox").SelectedIndex = 1;
            Get<TextBox>(form, "FileNameBox2").Text = "welds.xml";
            // The settings file is missing here: its notice is closed.
            Answers(Click(form, "StartComparison"), () => WaitWhile(() => form.comparisonWorker.IsBusy));
            Assert.Empty(Directory.GetFiles(Environment.GetEnvironmentVariable("MODEL_FOLDER"), "*welds*"));
        }
    }

    [Fact]
    public void ComparedRevisionsWorkbookWithTheLabelColumnLast()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // Two changed pairs (the compare's rows, each with its trailing entry); columns: a value (code 3), then the pairs' label (code 2, no value).
            Get<ListBox>(form, "FirstTargetList").Items.Add("2020-01-01 10:00:00");
            Get<ListBox>(form, "LeftListBox").Items.Add("2020-01-02 11:00:00");
            Get<ListBox>(form, "FirstTargetList").SelectedIndex = Get<ListBox>(form, "LeftListBox").SelectedIndex = 0;
            Get<CheckBox>(form, "OpenOnSaveCheckBox").Checked = false;
            form.SelectedColumnNames = new List<string> { ResourceLoader.GetSharedValue(26741), ResourceLoader.GetSharedValue(8219) };
            form.ExtraRows = new ArrayList { new ArrayList { "A1", "" }, new ArrayList { "B1", "" }, new ArrayList { "A2", "" }, new ArrayList { "B2", "" } };
            string file = Path.Combine(Environment.GetEnvironmentVariable("MODEL_FOLDER"), "report.xml");
            typeof(RevisionReportForm2).GetMethod("SaveReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
            Assert.Contains("B2", File.ReadAllText(file));
            // One summary per pair, of that pair's values only.
            Assert.Equal(new[] { "B1 ", "B2 " }, (List<string>)form.PendingRows[0]);
        }
    }

    [Fact]
    public void BoltTextReportQueuesOneSummaryPerChangedBolt()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // One changed bolt: its base and target rows differ in size; every column is on (no settings file).
            Get<ListBox>(form, "FirstFilterList").Items.Add("2020-01-01 10:00:00");
            Get<ListBox>(form, "SecondFilterList").Items.Add("2020-01-02 11:00:00");
            Get<ListBox>(form, "FirstFilterList").SelectedIndex = Get<ListBox>(form, "SecondFilterList").SelectedIndex = 0;
            form.OriginRows = new ArrayList { Bolt("7", "M20"), Bolt("7", "M24") };
            Get<CheckBox>(form, "ReplaceCheck").Checked = false;
            string file = Path.Combine(Environment.GetEnvironmentVariable("MODEL_FOLDER"), "bolts.txt");
            Answers(() => typeof(RevisionReportForm2).GetMethod("ExportRevisionReport2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file, "bolts.txt" }));
            Assert.Contains("(A)M24", File.ReadAllText(file));
            string summary = Assert.Single((List<string>)form.PendingRows[0]);
            Assert.StartsWith("Bolt ID:7,M24,", summary);
            Assert.EndsWith(",N,N,", summary);
        }
    }

    /// <summary>A bolt row as the compare lists hold it: id, size, then the fixed columns, every one switched on.</summary>
    private static ArrayList Bolt(string id, string size)
    {
        return new ArrayList(new object[] { id, size, "8.8", "SITE", "60", "2", "ARRAY", "70", "0", "2", "0", "0", "0", "0",
            "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "TRUE", "0", "0", "0", "12", "13", "0", "0", "0" });
    }

    [Fact]
    public void BoltSummaryLabelsTheRowsAfterASkippedPair()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // Changed pairs: bolt 7 against bolt 8 (ids differ, skipped), then bolt 9 against itself; one inactive bolt 10.
            form.reportForm.Show();
            Answers(() => form.reportForm.FillBoltReport(new ArrayList { Bolt("7", "M20"), Bolt("8", "M20"), Bolt("9", "M20"), Bolt("9", "M20") }, new ArrayList { Bolt("10", "M20") }, new ArrayList(), form.Model));
            Assert.Equal(2, form.reportForm.ReportGrid.Rows.Count);
            Assert.Equal(form.Localization.GetText(ResourceLoader.GetSharedValue(35642)), form.reportForm.ReportGrid.Rows[0].HeaderCell.Value);
            Assert.Equal(form.Localization.GetText(ResourceLoader.GetSharedValue(26925)), form.reportForm.ReportGrid.Rows[1].HeaderCell.Value);
        }
    }

    [Fact]
    public void BoltSettingsSetEachPartColumnOnItsOwn()
    {
        // A bolt settings file listing the first part column on, then the second part column off (rows: name, unit, decimals, enabled).
        List<string> columns = new List<string>();
        RevisionToolReport.BoltHeader header = new RevisionToolReport.BoltHeader(ref columns);
        ArrayList rows = new ArrayList { new List<string> { ResourceLoader.GetSharedValue(26424), "", "", ResourceLoader.GetSharedValue(37251) }, new List<string> { ResourceLoader.GetSharedValue(26311), "", "", "false" } };
        object[] args = { header, rows, columns };
        typeof(ReportLoader).GetMethod("ApplyBoltHeader", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new ReportLoader(null), args);
        header = (RevisionToolReport.BoltHeader)args[0];
        Assert.True(header.part1);
        Assert.Equal(0, header.part1Position);
        Assert.False(header.part2);
        Assert.Equal(1, header.part2Position);
    }

    [Fact]
    public void ResultGridRowSelectsItsObjectInTheModel()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // A weld report with only the id column on, one weld row.
            form.reportForm.Show();
            form.reportForm.FillWeldReport(new ArrayList(), new ArrayList { new ArrayList { "30" } }, new ArrayList(), form.Model, new List<string> { ResourceLoader.GetSharedValue(26733) }, null);
            form.reportForm.ReportGrid.Rows[0].Selected = true;
            Assert.Empty(Answers(Click(form.reportForm, "OnReportGridCellClick", null, new DataGridViewCellEventArgs(0, 0))));
            ModelObjectEnumerator selected = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            Assert.True(selected.MoveNext());
            Assert.Equal(30, selected.Current.Identifier.ID);
            Assert.False(selected.MoveNext());
        }
    }

    [Fact]
    public void ResultGridSelectsSeveralRowsWithZoomOn()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // Two weld-report rows, both selected, zoom on (the default): no row adds bounds here.
            form.reportForm.Show();
            form.reportForm.FillWeldReport(new ArrayList(), new ArrayList { new ArrayList { "30" }, new ArrayList { "12" } }, new ArrayList(), form.Model, new List<string> { ResourceLoader.GetSharedValue(26733) }, null);
            form.reportForm.ReportGrid.SelectAll();
            Assert.Empty(Answers(Click(form.reportForm, "OnReportGridCellClick", null, new DataGridViewCellEventArgs(0, 1))));
            ModelObjectEnumerator selected = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            List<int> ids = new List<int>();
            while (selected.MoveNext()) ids.Add(selected.Current.Identifier.ID);
            Assert.Equal(new[] { 12, 30 }, ids.OrderBy(id => id));
        }
    }

    [Fact]
    public void UserAttributesMarkThePartsACompareFound()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // The id lists a part compare leaves: beam 12 changed its part mark.
            RevisionReportForm2.ExportData2.ObjectIds08 = new List<int>();
            RevisionReportForm2.ExportData2.ObjectIds02 = new List<int> { 12 };
            RevisionReportForm2.ExportData2.ObjectIds05 = new List<int>();
            RevisionReportForm2.ExportData2.ObjectIds11 = new List<int>();
            Get<TextBox>(form, "NumberFilterBox").Text = "REV_STATE";
            Click(form, "StepButton_Click", Get<Button>(form, "cancelButton"))();
            WaitWhile(() => !Get<TabControl>(form, "MainTabs").Enabled);
            string value = "";
            Assert.True(form.Model.SelectModelObject(new Tekla.Structures.Identifier(12)).GetUserProperty("REV_STATE", ref value));
            Assert.Equal(ResourceLoader.GetSharedValue(36397), value);
            Assert.False(form.Model.SelectModelObject(new Tekla.Structures.Identifier(13)).GetUserProperty("REV_STATE", ref value));
        }
    }

    [Fact]
    public void UserAttributesMarkTheAssembliesACompareFound()
    {
        using (RevisionReportForm2 form = NewForm())
        {
            // The id lists an assembly compare leaves: beam 12's assembly changed its phase, beam 13's is selected.
            int phaseAssembly = ((Part)form.Model.SelectModelObject(new Tekla.Structures.Identifier(12))).GetAssembly().Identifier.ID;
            int selectedAssembly = ((Part)form.Model.SelectModelObject(new Tekla.Structures.Identifier(13))).GetAssembly().Identifier.ID;
            RevisionReportForm2.ExportData2.ObjectIds07 = new List<int>();
            RevisionReportForm2.ExportData2.ObjectIds01 = new List<int>();
            RevisionReportForm2.ExportData2.ObjectIds04 = new List<int> { phaseAssembly };
            RevisionReportForm2.ExportData2.ObjectIds10 = new List<int> { selectedAssembly };
            Get<TextBox>(form, "NameFilterBox").Text = "REV_STATE";
            Click(form, "StepButton_Click", Get<Button>(form, "settingsSaveButton"))();
            WaitWhile(() => !Get<TabControl>(form, "MainTabs").Enabled);
            string value = "";
            Assert.True(form.Model.SelectModelObject(new Tekla.Structures.Identifier(phaseAssembly)).GetUserProperty("REV_STATE", ref value));
            Assert.Equal(ResourceLoader.GetSharedValue(36393), value);
            Assert.True(form.Model.SelectModelObject(new Tekla.Structures.Identifier(selectedAssembly)).GetUserProperty("REV_STATE", ref value));
            Assert.Equal(ResourceLoader.GetSharedValue(36401), value);
        }
    }
}
