using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CS_Mark_Overlapped_Rebars_ML040;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the dialog it shows behind that check
// and press its buttons on a copy of model.xml: beam 1 with bars 11 and 12 lapping 500 mm (seen
// from the front), beam 2 of the same assembly with bar 13 lapping bar 12 by 300 mm (seen from the top).
public class MarkTests
{
    private static string NewModel(params int[] selected)
    {
        string folder = Path.Combine(Path.GetTempPath(), "rebars-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        XDocument model = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
        foreach (XElement o in model.Root.Elements("object").Where(o => selected.Contains((int)o.Attribute("id"))))
            o.SetAttributeValue("selected", "true");
        model.Save(Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    /// <summary>Fills the dialog's hook settings (length, height, angle, orientation), presses the button; answers the message boxes closed.</summary>
    private static int Press(string button, params object[] settings)
    {
        using (var closer = new ModalCloser())
        using (var dialog = new MainDialog())
        {
            dialog.Show();
            string[] fields = { "textBoxHookLength", "textBoxHookHeight", "textBoxHookAngle", "comboBoxHookOrientation" };
            for (int i = 0; i < settings.Length; i++)
            {
                Control field = (Control)typeof(MainDialog).GetField(fields[i], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                if (field is ComboBox) ((ComboBox)field).SelectedItem = settings[i];
                else field.Text = (string)settings[i];
            }
            typeof(MainDialog).GetMethod(button, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            return closer.Closed;
        }
    }

    /// <summary>The bar's user attribute from the committed file (null when not written).</summary>
    private static string Uda(string folder, int bar, string name)
    {
        XElement o = XDocument.Load(Path.Combine(folder, "model.xml")).Root.Elements("object").Single(e => (int)e.Attribute("id") == bar);
        return o.Elements("uda").Where(u => (string)u.Attribute("name") == name).Select(u => (string)u.Attribute("value")).SingleOrDefault();
    }

    [Fact]
    public void MarkWritesTheLapHookOnTheSelectedPartsBar()
    {
        string folder = NewModel(1);

        // A run that marked bars shows no message.
        Assert.Equal(0, Press("buttonMark_Click", "50", "30", "60", HookOrientationTypes.LAST_INVERSE));

        // Only the first bar of a lapping pair takes the hook; its lap plus the hook length.
        Assert.Equal("1", Uda(folder, 11, "NET_RBSP_IsMarked"));
        Assert.Equal("30", Uda(folder, 11, "NET_RBSP_HookHeight"));
        Assert.Equal("60", Uda(folder, 11, "NET_RBSP_HookAngle"));
        Assert.Equal("550|", Uda(folder, 11, "NET_RBSP_HookLengthE_FRONT"));
        Assert.Equal("-\\", Uda(folder, 11, "NET_RBSP_HookOrientE_FRONT"));
        Assert.Equal("", Uda(folder, 11, "NET_RBSP_HookLengthS_FRONT"));
        Assert.Equal("", Uda(folder, 11, "NET_RBSP_HookLengthE_TOP"));
        Assert.Equal("0", Uda(folder, 12, "NET_RBSP_IsMarked"));
        Assert.Null(Uda(folder, 13, "NET_RBSP_IsMarked"));
    }

    [Fact]
    public void MarkInAssembliesComparesTheBarsOfAllTheAssemblysParts()
    {
        string folder = NewModel(2);

        // An empty hook length falls back to 100; a run that marked bars shows no message.
        Assert.Equal(0, Press("buttonMarkInAssemblies_Click", ""));

        Assert.Equal("1", Uda(folder, 12, "NET_RBSP_IsMarked"));
        Assert.Equal("400|", Uda(folder, 12, "NET_RBSP_HookLengthE_TOP"));
        Assert.Equal("+\\", Uda(folder, 12, "NET_RBSP_HookOrientE_TOP"));
        Assert.Equal("600|", Uda(folder, 11, "NET_RBSP_HookLengthE_FRONT"));
        Assert.Equal("0", Uda(folder, 13, "NET_RBSP_IsMarked"));
    }

    [Fact]
    public void UnmarkClearsTheMarksOfTheSelectedPartsBars()
    {
        string folder = NewModel(1);
        Press("buttonMark_Click");

        Assert.Equal(0, Press("buttonUnmark_Click"));

        Assert.Equal("0", Uda(folder, 11, "NET_RBSP_IsMarked"));
        Assert.Equal("0", Uda(folder, 11, "NET_RBSP_HookHeight"));
        Assert.Equal("", Uda(folder, 11, "NET_RBSP_HookLengthE_FRONT"));
        Assert.Equal("", Uda(folder, 11, "NET_RBSP_HookOrientE_FRONT"));
    }

    [Fact]
    public void NothingSelectedShowsTheMessageAndMarksNothing()
    {
        string folder = NewModel();

        Assert.Equal(1, Press("buttonMark_Click"));
        Assert.Equal(1, Press("buttonMarkInAssemblies_Click"));
        Assert.Equal(1, Press("buttonUnmark_Click"));

        Assert.Null(Uda(folder, 11, "NET_RBSP_IsMarked"));
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        NewModel(1);
        using (var closer = new ModalCloser())
        {
            typeof(MainDialog).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The refusal's serial-number dialog opens on the check's own thread; it is closed before going on.
            for (int i = 0; i < 200 && closer.Closed == 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(1, closer.Closed);
            Assert.Empty(Application.OpenForms.OfType<MainDialog>());
        }
    }
}
