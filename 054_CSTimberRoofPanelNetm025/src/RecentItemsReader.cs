using System.Collections.Generic;
using System.IO;
using Tekla.Structures.Model;

/// <summary>
/// Reads the names of the attribute files saved in the model's attributes folder, for the dialog's
/// list. Written from its caller: the file names without their extensions, each once.
/// </summary>
internal class RecentItemsReader
{
    /// <summary>
    /// Adds the names to the list. False when the folder can't be read.
    /// </summary>
    public bool AddAttributeFileNames(List<string> items)
    {
        try
        {
            string folder = Path.Combine(new Model().GetInfo().ModelPath, "attributes");
            foreach (string file in Directory.GetFiles(folder))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (name.Length > 0 && !items.Contains(name))
                {
                    items.Add(name);
                }
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
}
