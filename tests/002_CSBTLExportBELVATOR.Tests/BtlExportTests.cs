using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CS_BTL_Export__BELVATOR_;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program.Main asks for the licence first; these tests open the form it shows behind that check
// and press its buttons on model.xml (a selected beam and a column).
public class BtlExportTests
{
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "btl-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy("../../../model.xml", Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
    }

    private static void Press(MainForm form, string handler)
    {
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public void ExportWritesTheSelectedPartAndItsLog()
    {
        string folder = NewModel();
        using (var closer = new ModalCloser())
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            string path = Path.Combine(folder, "out.btl");
            Field<TextBox>(form, "tbxExportPath").Text = path;
            Field<ComboBox>(form, "cbxParts").SelectedIndex = 0;
            Press(form, "CloseDialogAndExport");
            Assert.Equal(0, closer.Closed);
            Assert.True(File.Exists(path));
            string btl = File.ReadAllText(path);
            Assert.Contains("P-7", btl);
            Assert.Contains("BEAM", btl);
            Assert.DoesNotContain("COLUMN", btl);
            Assert.True(File.Exists(Path.Combine(folder, "out.xlsx")));
            form.Close();
        }
    }
}
