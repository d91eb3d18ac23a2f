// Part of the stand-in for the CAD host's API: the attribute files of dialogs, kept in the model
// folder's "attributes" folder as <dialog name>.<set name> with one "name=value" line per attribute.
// "standard" is the set that Apply/OK write and that the plug-in runner reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tekla.Structures.Dialog
{
    internal static class AttributeFile
    {
        public const string StandardSet = "standard";

        /// <summary>The attributes folder of the model (of the working folder when no model is open).</summary>
        public static string Folder
        {
            get
            {
                string modelPath = new Model.Model().GetInfo().ModelPath;
                return Path.Combine(string.IsNullOrEmpty(modelPath) ? Environment.CurrentDirectory : modelPath, "attributes");
            }
        }

        public static string PathOf(string dialogName, string setName)
        {
            return Path.Combine(Folder, dialogName + "." + (string.IsNullOrEmpty(setName) ? StandardSet : setName));
        }

        /// <summary>The sets saved for the dialog (file extensions), "standard" first when present.</summary>
        public static List<string> Sets(string dialogName)
        {
            if (!Directory.Exists(Folder)) return new List<string>();
            return Directory.GetFiles(Folder, dialogName + ".*").Select(f => Path.GetFileName(f).Substring(dialogName.Length + 1))
                .OrderBy(s => s == StandardSet ? 0 : 1).ThenBy(s => s, StringComparer.Ordinal).ToList();
        }

        public static Dictionary<string, string> Read(string dialogName, string setName)
        {
            var values = new Dictionary<string, string>();
            string path = PathOf(dialogName, setName);
            if (!File.Exists(path)) return values;
            foreach (string line in File.ReadAllLines(path))
            {
                int equals = line.IndexOf('=');
                if (equals > 0) values[line.Substring(0, equals)] = line.Substring(equals + 1);
            }
            return values;
        }

        public static void Write(string dialogName, string setName, IEnumerable<KeyValuePair<string, string>> values)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(PathOf(dialogName, setName), values.Select(v => v.Key + "=" + (v.Value ?? string.Empty).Replace("\r", " ").Replace("\n", " ")).ToArray());
        }
    }
}
