// Part of the stand-in for the CAD host's API: the symbol libraries: the symbol files "<name>.sym"
// in the model folder's "symbols" folder.
using System.IO;
using System.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public static class SymbolLibrary
    {
        /// <summary>The names of the symbol files, in name order (none without a model).</summary>
        public static StringList GetSymbolLibraries(bool includeAll)
        {
            var libraries = new StringList();
            string folder = ModelStore.Connected ? Path.Combine(ModelStore.Folder, "symbols") : null;
            if (folder != null && Directory.Exists(folder))
                libraries.AddRange(Directory.GetFiles(folder, "*.sym").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, System.StringComparer.Ordinal));
            return libraries;
        }
    }
}
