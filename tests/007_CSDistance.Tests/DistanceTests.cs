using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CS_Distance;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The measure buttons check the licence before the worker starts; these tests enter the worker's
// loop right behind that check, with the picks of the model file, until the picks run out.
public class DistanceTests
{
    private static string NewModel(string picks)
    {
        string folder = Path.Combine(Path.GetTempPath(), "distance-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\"><option name=\"XS_FIRM\" value=\"" + folder + "\"/>" +
            "<profile name=\"HEA200\" height=\"190\" width=\"200\"/><profile name=\"PL20\" height=\"20\" width=\"20\"/>" +
            "<object type=\"Beam\" id=\"1\" Profile=\"HEA200\" StartPoint=\"1000 0 0\" EndPoint=\"1000 6000 0\"/>" +
            "<object type=\"ContourPlate\" id=\"2\" Profile=\"PL20\"><point value=\"0 0 0\"/><point value=\"1000 0 0\"/><point value=\"0 1000 0\"/></object>" +
            picks + "</model>");
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Field<T>(Form1 form, string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Measure(Form1 form, string mode)
    {
        Field<RadioButton>(form, mode).Checked = true;
        typeof(Form1).GetMethod("backgroundWorker1_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { form, new DoWorkEventArgs(null) });
    }

    private static string Text(Form1 form, string name)
    {
        return Field<Control>(form, name).Text;
    }

    [Fact]
    public void TwoPointsGiveLengthDifferencesAndAngles()
    {
        NewModel("<pick type=\"point\" value=\"0 0 0\"/><pick type=\"point\" value=\"3000 -4000 5000\"/>");
        using (var form = new Form1())
        {
            Measure(form, "pointsButton");

            Assert.Equal(7071.068.ToString(), Text(form, "lengthTextBox"));
            Assert.Equal("-4000", Text(form, "diffYTextBox"));
            Assert.Equal(5000.ToString(), Text(form, "diffZTextBox"));
            // Below the X axis in plan the XY angle goes past 180 degrees.
            Assert.Equal(306.87.ToString(), Text(form, "angleXYTextBox"));
            Assert.Equal("45", Text(form, "angleZTextBox"));
            Assert.Equal("3000", Text(form, "endXTextBox"));
        }
    }

    [Fact]
    public void BeamGivesItsEndsAndProfileAndAPlateChangesNothing()
    {
        NewModel("<pick type=\"object\" id=\"1\"/><pick type=\"object\" id=\"2\"/>");
        using (var form = new Form1())
        {
            Measure(form, "beamButton");

            Assert.Equal("HEA200", Text(form, "profileValueLabel"));
            Assert.Equal("6000", Text(form, "lengthTextBox"));
            Assert.Equal("90", Text(form, "angleXYTextBox"));
            Assert.Equal("6000", Text(form, "endYTextBox"));
        }
    }

    [Fact]
    public void CloseWritesTheInterruptMacroUnderTheFirmFolder()
    {
        string folder = NewModel(string.Empty);
        string macro = Path.Combine(folder, "Environments", "Common", "macros", "modeling", "CS_Distance_(ML030)_Interrupt.cs");
        typeof(Form1).GetField("macroName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        using (var form = new Form1())
        {
            typeof(Form1).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        Assert.Equal("Empty", File.ReadAllText(macro).Trim());
    }
}
