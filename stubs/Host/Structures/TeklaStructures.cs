// Part of the stand-in for the CAD host's API: the running host, seen from a program.
namespace Tekla.Structures
{
    public static class TeklaStructures
    {
        /// <summary>The host's main window: a plain owner window.</summary>
        public static MainWindow MainWindow { get; } = new MainWindow();

        /// <summary>True when a model is open (MODEL_FOLDER names a folder with a model.xml).</summary>
        public static bool IsRunning
        {
            get { return Tekla.Structures.Model.ModelStore.Connected; }
        }

        public static bool Connect()
        {
            return IsRunning;
        }

        public static void Disconnect()
        {
        }
    }
}
