// Part of the stand-in for the CAD host's API: the folders that hold property (setting) files and
// the files of one kind found in them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tekla.Structures.Dialog.UIControls
{
    public static class EnvironmentFiles
    {
        /// <summary>The model's attributes folder and the model folder, those that exist.</summary>
        public static List<string> GetStandardPropertyFileDirectories()
        {
            var directories = new List<string>();
            string modelPath = new Model.Model().GetInfo().ModelPath;
            if (string.IsNullOrEmpty(modelPath)) return directories;
            foreach (string directory in new[] { Path.Combine(modelPath, "attributes"), modelPath })
                if (Directory.Exists(directory)) directories.Add(directory);
            return directories;
        }

        /// <summary>
        /// The names (without extension) of the files matching the pattern ("*.ext" or "ext") in the
        /// folders, each name once, in folder order.
        /// </summary>
        public static List<string> GetMultiDirectoryFileList(List<string> directories, string extension)
        {
            var names = new List<string>();
            string pattern = (extension ?? string.Empty).StartsWith("*", StringComparison.Ordinal) ? extension : "*." + (extension ?? string.Empty).TrimStart('.');
            foreach (string directory in directories ?? new List<string>())
            {
                if (!Directory.Exists(directory)) continue;
                foreach (string file in Directory.GetFiles(directory, pattern).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (!names.Contains(name)) names.Add(name);
                }
            }
            return names;
        }
    }
}
