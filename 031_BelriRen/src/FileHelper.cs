using System.Globalization;
using System.IO;

/// <summary>
/// Keeps the filter folder below the model path: writes the panel's current colour choices into
/// it and removes it when nothing is left in it.
/// </summary>
static class FileHelper
{
    public const string ChoicesFile = "xs_color_choices.txt";

    /// <summary>Writes the colour index and attribute of both selections and the range flag.</summary>
    public static void Refresh(string path)
    {
        AttributeNames names = AttributeNames.Current;
        if (names == null)
        {
            return;
        }
        Directory.CreateDirectory(path);
        File.WriteAllLines(Path.Combine(path, ChoicesFile), new string[]
        {
            Line(names.First),
            Line(names.Second),
            names.RangeCheck != null && names.RangeCheck.Checked ? "1" : "0"
        });
    }

    private static string Line(AttributeNames.ComboSelection selection)
    {
        if (selection == null)
        {
            return "";
        }
        int color = selection.ColorCombo != null ? selection.ColorCombo.SelectedIndex : -1;
        string attribute = selection.AttributeCombo != null ? selection.AttributeCombo.Text : "";
        return color.ToString(CultureInfo.InvariantCulture) + ";" + attribute;
    }

    /// <summary>Removes the choices file and the folder when it is then empty.</summary>
    public static void Cleanup(string path)
    {
        if (!Directory.Exists(path))
        {
            return;
        }
        string file = Path.Combine(path, ChoicesFile);
        if (File.Exists(file))
        {
            File.Delete(file);
        }
        if (Directory.GetFileSystemEntries(path).Length == 0)
        {
            Directory.Delete(path);
        }
    }
}
