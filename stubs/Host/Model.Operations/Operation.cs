// Part of the stand-in for the CAD host's API: model operations (macros and the like).
using System.Linq;

namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
        /// <summary>Macros run nothing here: the call reports success.</summary>
        public static bool RunMacro(string fileName)
        {
            return true;
        }

        /// <summary>Macros run nothing here, so none is ever still running.</summary>
        public static bool IsMacroRunning()
        {
            return false;
        }

        /// <summary>
        /// Whether the object's numbering is up to date: its PART_POS report property is given and
        /// holds no '?' (the mark of a part numbered before its last change).
        /// </summary>
        public static bool IsNumberingUpToDate(ModelObject modelObject)
        {
            string position = string.Empty;
            return modelObject.GetReportProperty("PART_POS", ref position) && !position.Contains("?");
        }

        /// <summary>The host's prompt line: the text is written to the console.</summary>
        public static void DisplayPrompt(string message)
        {
            System.Console.WriteLine(message);
        }

        /// <summary>
        /// Whether the object passes the selection filter of that name: the file &lt;name&gt;.SObjGrp
        /// in the folders of the standard property files, one "PROPERTY=value" line per condition,
        /// each a report property the object must have with that value (an empty file passes
        /// everything). No such file: false.
        /// </summary>
        public static bool ObjectMatchesToFilter(ModelObject modelObject, string filterName)
        {
            string file = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetStandardPropertyFileDirectories()
                .Select(d => System.IO.Path.Combine(d, filterName + ".SObjGrp")).FirstOrDefault(System.IO.File.Exists);
            if (modelObject == null || file == null) return false;
            foreach (string line in System.IO.File.ReadAllLines(file).Where(l => l.Contains("=")))
            {
                string name = line.Substring(0, line.IndexOf('=')).Trim(), value = string.Empty;
                if (!modelObject.GetReportProperty(name, ref value) || value != line.Substring(line.IndexOf('=') + 1).Trim()) return false;
            }
            return true;
        }
    }
}
