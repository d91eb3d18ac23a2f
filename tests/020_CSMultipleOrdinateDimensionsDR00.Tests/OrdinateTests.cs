using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Multiple_Ordinate_Dimensions_DR005;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The dialog's buttons on a drawing view (scale 20) of a model made for each test; the picks
// come from the model's <pick> entries, the dimensions are read back from model.xml.
public class OrdinateTests
{
    private static string NewModel(string picks, string active = " active=\"true\"")
    {
        string folder = Path.Combine(Path.GetTempPath(), "ordinates-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><drawing type=\"GADrawing\" id=\"10\" Name=\"G1\"" + active + ">" +
            "<view type=\"View\" id=\"11\" Name=\"front\" Attributes.Scale=\"20\"/></drawing>" + picks + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static string Pick(string point)
    {
        return "<pick type=\"point\" value=\"" + point + "\" view=\"11\"/>";
    }

    private static T Field<T>(MainDialog dialog, string name)
    {
        return (T)typeof(MainDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
    }

    /// <summary>Presses the button's handler and lets the dialog run until the picking thread it started ends.</summary>
    private static void Press(MainDialog dialog, string handler, Func<Thread> thread)
    {
        typeof(MainDialog).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        while (thread() != null && thread().IsAlive)
            Application.DoEvents();
        Application.DoEvents();
    }

    [Fact]
    public void PickedOriginAndDirectionFillOriginAndRotation()
    {
        NewModel(Pick("1000 500 0") + Pick("2000 -500 0"));
        using (var dialog = new MainDialog())
        {
            dialog.Show();
            Press(dialog, "SelectCoordSystemButton_Click", () => dialog.coordSystemPointsPickerThread);

            Assert.Equal("1000", Field<TextBox>(dialog, "xOrigin_txt").Text);
            Assert.Equal("500", Field<TextBox>(dialog, "yOrigin_txt").Text);
            Assert.Equal(-45.0, double.Parse(Field<TextBox>(dialog, "inputRotation_txt").Text, System.Globalization.CultureInfo.InvariantCulture), 6);
        }
    }

    [Fact]
    public void WithNoDrawingOpenThePickIsRefused()
    {
        NewModel(Pick("1000 500 0"), string.Empty);
        using (var closer = new ModalCloser())
        using (var dialog = new MainDialog())
        {
            dialog.Show();
            Press(dialog, "SelectCoordSystemButton_Click", () => dialog.coordSystemPointsPickerThread);

            Assert.Equal(1, closer.Closed);
            Assert.Null(dialog.coordSystemPointsPickerThread);
        }
    }

    /// <summary>Fills the settings, presses the button and picks the points; the view's stored objects afterwards.</summary>
    private static XElement[] CreateDimensions(string folder)
    {
        using (var dialog = new MainDialog())
        {
            dialog.Show();
            Field<TextBox>(dialog, "xOrigin_txt").Text = "1000";
            Field<TextBox>(dialog, "yOrigin_txt").Text = "500";
            Field<TextBox>(dialog, "inputRotation_txt").Text = "0";
            Field<TextBox>(dialog, "DimLineCustomOffset_top_txt").Text = "10";
            Field<TextBox>(dialog, "XpointCustomOffset_left_txt").Text = "5";
            Field<TextBox>(dialog, "YpointCustomOffset_right_txt").Text = "5";
            Field<TextBox>(dialog, "TextCustomOffset_botton_txt").Text = "2";
            Field<ComboBox>(dialog, "pointTypeIL").SelectedIndex = 1;
            Field<ComboBox>(dialog, "textPlacement_cmb").SelectedIndex = 2;
            Field<ComboBox>(dialog, "textStyle_cmb").Text = "big";
            Press(dialog, "sendToDrawing_signal_Click", () => dialog.ordinateDimensionPointsPickerThread);
        }
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root.Element("drawing").Element("view").Elements("object").ToArray();
    }

    [Fact]
    public void PickedPointsGetOrdinateDimensionsAndThePreviewIsRemoved()
    {
        string folder = NewModel(Pick("1500 500 0") + Pick("3000 750 0"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllText(Path.Combine(folder, "attributes", "big.tplTextAttributes"), "Font.Height=5");

        XElement[] objects = CreateDimensions(folder);

        XElement[] texts = objects.Where(o => (string)o.Attribute("type") == "Text").ToArray();
        Assert.Equal(new[] { "500; 0", "2000; 250" }, texts.Select(t => (string)t.Attribute("TextString")));
        // Centred on a shelf 10 x 20 above the point, 2 x 20 higher.
        Assert.Equal("1500 740 0", (string)texts[0].Attribute("InsertionPoint"));
        Assert.Equal("5", (string)texts[0].Attribute("Attributes.Font.Height"));
        string[] lines = objects.Where(o => (string)o.Attribute("type") == "Line")
            .Select(l => (string)l.Attribute("StartPoint") + " > " + (string)l.Attribute("EndPoint")).ToArray();
        Assert.Equal(8, lines.Length);
        Assert.Contains("1500 500 0 > 1500 700 0", lines);
        Assert.Contains("1400 700 0 > 1600 700 0", lines);
        Assert.Contains("1500 500 0 > 1530 500 0", lines);
        Assert.DoesNotContain(objects, o => (string)o.Attribute("Attributes.Line.Color") == "160" || (string)o.Attribute("Attributes.Font.Color") == "160");
    }

    [Fact]
    public void NothingPickedWritesNothing()
    {
        string folder = NewModel(string.Empty);

        Assert.Empty(CreateDimensions(folder));
    }

    [Fact]
    public void SavedSettingsLoadBackAndExitCloses()
    {
        NewModel(string.Empty);
        var dialog = new MainDialog();
        dialog.Show();
        Control saveLoad = Field<Control>(dialog, "saveLoad1");
        TextBox rotation = Field<TextBox>(dialog, "inputRotation_txt");
        rotation.Text = "30";
        ((Button)saveLoad.Controls.Find("saveButton", true)[0]).PerformClick();
        rotation.Text = "0";
        ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
        Assert.Equal("30", rotation.Text);

        typeof(MainDialog).GetMethod("exit_btn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        Assert.True(dialog.IsDisposed);
    }
}
