using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using JalmeRo;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the dialog it shows behind that check,
// on a model made for each test. The sheet is read through OLE DB, which Mono lacks, so the write
// tests build the rows with ReadFile's own row reader and run the matching and writing that follow.
public class JalmeRoTests
{
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "jalmero-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
            "<object type=\"Beam\" id=\"1\" Name=\"BEAM\" Profile=\"HEA200\" Material=\"S235\" StartPoint=\"0 0 0\" EndPoint=\"6000 0 0\"/>" +
            "<object type=\"Beam\" id=\"2\" Name=\"COLUMN\" Profile=\"HEA200\" Material=\"S355\" StartPoint=\"0 0 0\" EndPoint=\"0 0 3000\" selected=\"true\"/>" +
            "<object type=\"Beam\" id=\"3\" Name=\"BEAM\" Profile=\"HEA200\" Material=\"S235\" StartPoint=\"0 0 0\" EndPoint=\"2000 0 0\"/>" +
            "<object type=\"ReferenceModelObject\" id=\"4\"><report name=\"IFC_TYPE\" value=\"IfcWall\"/><report name=\"LOAD\" value=\"12.5\" type=\"double\"/></object>" +
            "<object type=\"ReferenceModelObject\" id=\"5\" selected=\"true\"><report name=\"IFC_TYPE\" value=\"IfcWall\"/><report name=\"LOAD\" value=\"2\" type=\"double\"/></object></model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static MainDialog Open()
    {
        var form = new MainDialog();
        form.Show();
        return form;
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Click(object form, string handler)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    /// <summary>The sheet's rows as ReadExcelSheet reads them: '|'-separated cells, the first data row being sheet row 2.</summary>
    private static ArrayList Rows(int noOfUDAs, int noOfParams, params string[] rows)
    {
        var list = new ArrayList();
        int rowNo = 2;
        foreach (string row in rows)
        {
            int columnNo = 0;
            ReadFile.ReadUDARow(list, row.Split('|'), ref rowNo, 2, rows.Length + 1, ref columnNo, noOfUDAs, noOfParams);
            rowNo++;
        }
        return list;
    }

    private static string Uda(string folder, int id, string name)
    {
        XElement uda = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object")
            .Single(o => (string)o.Attribute("id") == id.ToString()).Elements("uda").SingleOrDefault(u => (string)u.Attribute("name") == name);
        return uda == null ? null : (string)uda.Attribute("value") + ":" + (string)uda.Attribute("type");
    }

    [Fact]
    public void RowsWriteTheirTypedValuesIntoThePartsMatchingTheirCriteria()
    {
        string folder = NewModel();
        using (var form = Open())
        {
            Field<UDADialogData>(form, "_udaData")._listOfUDAData = new List<UDAData> {
                new UDAData("COMMENT", Constants.dataType.STRING), new UDAData("ART_NO", Constants.dataType.INTEGER), new UDAData("FACTOR", Constants.dataType.FLOAT) };
            // Values, then the ten default part criteria: profile, thickness > <, height > <, length > <, material, name, class.
            ArrayList rows = Rows(3, 10, "long|12|1,5|HEA200|||||5000||S235|||", "column|7|2||||||||S355|COLUMN|");
            int checkedParts = 0;
            Assert.Equal(2, form.WriteArtNoToUda(rows, form.GetObjects(0), ref checkedParts, 0));
            Assert.Equal(3, checkedParts);
            new Model().CommitChanges();
        }

        Assert.Equal(new[] { "long:", "12:int", "1.5:double" }, new[] { "COMMENT", "ART_NO", "FACTOR" }.Select(n => Uda(folder, 1, n)));
        Assert.Equal(new[] { "column:", "7:int", "2:double" }, new[] { "COMMENT", "ART_NO", "FACTOR" }.Select(n => Uda(folder, 2, n)));
        Assert.Null(Uda(folder, 3, "COMMENT"));
    }

    [Fact]
    public void SelectedReferenceObjectsAreMatchedByTheirIfcCriteriaAndAReadCanBeCancelled()
    {
        string folder = NewModel();
        using (var form = Open())
        {
            Field<ComboBox>(form, "selectObjectCB").SelectedIndex = 2;
            Field<IFCDialogData>(form, "_ifcDialogData")._listOfIFCData = new List<IFCData> {
                new IFCData("IFC_TYPE", Constants.dataType.STRING, Constants.signType.EQ), new IFCData("LOAD", Constants.dataType.FLOAT, Constants.signType.GT) };
            ArrayList rows = Rows(1, 2, "heavy|IfcWall|10", "light|IfcWall|");
            int checkedObjects = 0;
            Assert.Equal(2, form.WriteArtNoToUda(rows, form.GetObjects(2), ref checkedObjects, 2));

            Field<ComboBox>(form, "scopeCB").SelectedIndex = 0;
            List<ModelObject> selected = form.GetObjects(3);
            Assert.Equal(new[] { 2, 5 }, selected.Select(o => o.Identifier.ID));

            // Cancel, clicked while the first object is written, stops the read after that object.
            Button cancel = Field<Button>(form, "CancelReadButton");
            form.BeginInvoke(new Action(cancel.PerformClick));
            checkedObjects = 0;
            Assert.Equal(1, form.WriteArtNoToUda(Rows(1, 12, "any" + new string('|', 12)), selected, ref checkedObjects, 3));
            Assert.Equal(1, checkedObjects);
            new Model().CommitChanges();
        }

        Assert.Equal("heavy:", Uda(folder, 4, "tekst"));
        Assert.Equal("any:", Uda(folder, 2, "tekst"));
        Assert.Equal("light:", Uda(folder, 5, "tekst"));
    }

    [Fact]
    public void ReadWithoutAPathOrAWorkbookWarnsAndWritesNothing()
    {
        string folder = NewModel();
        File.WriteAllText(Path.Combine(folder, "rows.xlsx"), "x");
        using (var closer = new ModalCloser())
        using (var form = Open())
        {
            Click(form, "readButton_Click");
            Assert.Equal(1, closer.Closed);
            // The sheets are listed through OLE DB, which Mono lacks: its error is shown and none is listed.
            Field<TextBox>(form, "pathTextbox").Text = "rows.xlsx";
            Assert.Equal(2, closer.Closed);
            Assert.Empty(Field<ComboBox>(form, "excelSheetCB").Items);
            Click(form, "readButton_Click");
            new Model().CommitChanges();
        }
        Assert.DoesNotContain("<uda", File.ReadAllText(Path.Combine(folder, "model.xml")));
    }

    [Fact]
    public void TheThreeSubDialogsDefineAttributesPartCriteriaAndIfcCriteria()
    {
        NewModel();
        using (var closer = new ModalCloser())
        using (var form = Open())
        {
            Click(form, "UDADataOpenButton_Click");
            UDADialog udaDialog = Field<UDADialog>(form, "_udaDialog");
            DataGridView grid = Field<DataGridView>(udaDialog, "dataGridView_UDAdata");
            grid.Rows[0].Cells[1].Value = "COMMENT";
            grid.Rows.Add("B", "ART_NO", "int");
            // Another sub-dialog is refused while one is open.
            Click(form, "setParamButton_Click");
            Assert.Equal(1, closer.Closed);
            Click(udaDialog, "button_OK_Click");
            Assert.Equal(new[] { "COMMENT:STRING", "ART_NO:INTEGER" }, Field<UDADialogData>(form, "_udaData")._listOfUDAData.Select(u => u.UDAName + ":" + u.dataType));

            Click(form, "setParamButton_Click");
            ParaDialog paraDialog = Application.OpenForms.OfType<ParaDialog>().Single();
            grid = Field<DataGridView>(paraDialog, "parameter_dataGridView");
            Assert.Equal("C", grid.Rows[0].Cells[0].Value);
            grid.Rows[0].Cells[1].Value = "MATERIAL";
            grid.Rows.RemoveAt(1);
            Click(paraDialog, "OnGoButtonClicked");
            List<ParameterData> criteria = Field<ParaDialogData>(form, "_paraDialogData")._listOfParameterData;
            Assert.Equal(9, criteria.Count);
            Assert.Equal(Constants.paramType.MATERIAL, criteria[0].paramType);
            Assert.Equal(Constants.signType.LT, criteria[1].singType);

            Click(form, "IFCDataOpenButton_Click");
            IFCDialog ifcDialog = Application.OpenForms.OfType<IFCDialog>().Single();
            Field<DataGridView>(ifcDialog, "dataGridView1").Rows.Add("L", "LOAD", "double", "ge");
            Click(ifcDialog, "ButtonOk_Click");
            IFCData ifc = Field<IFCDialogData>(form, "_ifcDialogData")._listOfIFCData.Single();
            Assert.Equal("LOAD:FLOAT:GE", ifc.IFCName + ":" + ifc.dataType + ":" + ifc.singType);
            Assert.Equal(1, closer.Closed);
        }
    }

    [Fact]
    public void ACriterionLeftWithoutASignIsKeptWithEqualAndTheDialogOpensAgain()
    {
        NewModel();
        using (new ModalCloser())
        using (var form = Open())
        {
            Click(form, "setParamButton_Click");
            ParaDialog paraDialog = Application.OpenForms.OfType<ParaDialog>().Single();
            Field<DataGridView>(paraDialog, "parameter_dataGridView").Rows[1].Cells[2].Value = null;
            Click(paraDialog, "OnGoButtonClicked");
            Assert.Equal(Constants.signType.EQ, Field<ParaDialogData>(form, "_paraDialogData")._listOfParameterData[1].singType);

            Click(form, "setParamButton_Click");
            paraDialog = Application.OpenForms.OfType<ParaDialog>().Single();
            Assert.Equal(Constants.signStrings[0], Field<DataGridView>(paraDialog, "parameter_dataGridView").Rows[1].Cells[2].Value);
            Click(paraDialog, "OnGoButtonClicked");
        }
    }

    [Fact]
    public void SettingsAreSavedToTheAttributesFolderAndLoadedBackAndAStartupFileIsListed()
    {
        string folder = NewModel();
        using (var form = Open())
        {
            ComboBox name = Field<ComboBox>(form, "runOnStartCheckbox"), objects = Field<ComboBox>(form, "selectObjectCB");
            UDADialogData udas = Field<UDADialogData>(form, "_udaData");
            name.Text = "mine";
            objects.SelectedIndex = 1;
            udas._listOfUDAData[0].UDAName = "COMMENT";
            Click(form, "saveButton_Click");
            Assert.Equal(new[] { "#39095", "1", "-1", "1", "1", "10", "COMMENT;0", "1;0" }, File.ReadAllLines(Path.Combine(folder, "attributes", "mine.")).Take(8));

            objects.SelectedIndex = 0;
            udas._listOfUDAData.Add(new UDAData("ART_NO", Constants.dataType.INTEGER));
            name.Text = "mine";
            Click(form, "loadButton_Click");
            Assert.Equal(1, objects.SelectedIndex);
            Assert.Equal("COMMENT", udas._listOfUDAData.Single().UDAName);

            Field<TextBox>(form, "startupNameTextbox").Text = "start";
            Click(form, "CreatNewStartupFileButton_Click");
            Assert.True(File.Exists(Path.Combine(folder, "attributes", "start.")));
            Assert.Equal(new[] { "mine", "start" }, name.Items.Cast<string>().OrderBy(n => n));
        }
    }

    [Fact]
    public void PinKeepsTheDialogOnTopUntilClickedAgainAndHelpWithoutItsFileOpensNothing()
    {
        NewModel();
        using (var closer = new ModalCloser())
        using (var form = Open())
        {
            Button pin = Field<Button>(form, "StartupButton");
            Click(form, "StartupButton_Click");
            Assert.True(form.TopMost);
            Assert.Equal(1, pin.ImageIndex);
            Click(form, "StartupButton_Click");
            Assert.False(form.TopMost);
            Assert.Equal(0, pin.ImageIndex);
            Click(form, "HelpButton_Click");
            Assert.Equal(0, closer.Closed);
        }
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel();
        using (var closer = new ModalCloser())
        {
            typeof(MainDialog).Assembly.EntryPoint.Invoke(null, new object[0]);
            // The refusal's serial-number dialog may open on the check's own thread; it is closed before going on.
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainDialog>());
        }
    }
}
