// Part of the stand-in for the CAD host's API: the running host, seen from a program.
namespace Tekla.Structures
{
    public static class TeklaStructures
    {
        /// <summary>The host's main window: a plain owner window.</summary>
        public static MainWindow MainWindow { get; } = new MainWindow();
    }
}
