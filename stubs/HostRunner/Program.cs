// Stand-in for the CAD host's plug-in runner: HostRunner.exe <plug-in assembly> [--dialog], with
// MODEL_FOLDER naming the model folder.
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
                Console.Error.WriteLine("usage: HostRunner.exe <plug-in assembly> [--dialog]");
                return 2;
            }
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            bool dialog = Array.IndexOf(args, "--dialog") > 0;
            return PluginRunner.Run(assembly, dialog);
        }
    }
}
