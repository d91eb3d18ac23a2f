// Stand-in for the CAD host's plug-in runner: HostRunner.exe <plug-in assembly> [plug-in name] [--dialog [form]],
// with MODEL_FOLDER naming the model folder. The plug-in name picks one of several [Plugin] classes of
// the assembly. A form name after --dialog opens that form of the assembly (a dialog whose plug-in is
// not in the repo).
using System;
using System.IO;
using System.Reflection;

namespace HostRunner
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: HostRunner.exe <plug-in assembly> [plug-in name] [--dialog [form]]");
                return 2;
            }
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            // An assembly asked for by name (a form's resource reader, say) that is not beside the runner
            // loads from the plug-in's own folder, whatever version was asked for.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string path = Path.Combine(Path.GetDirectoryName(assembly.Location), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };
            bool dialog = Array.IndexOf(args, "--dialog") > 0;
            int form = Array.IndexOf(args, "--dialog") + 1;
            if (dialog && form < args.Length) return PluginRunner.ShowForm(assembly, args[form]);
            return PluginRunner.Run(assembly, dialog, args.Length > 1 && !args[1].StartsWith("--") ? args[1] : null);
        }
    }
}
