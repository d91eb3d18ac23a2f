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

        /// <summary>The drawing editor of the host.</summary>
        public static class Drawing
        {
            /// <summary>True when a drawing is open (one is marked active in model.xml).</summary>
            public static bool IsEditorOpen
            {
                get { return Tekla.Structures.Drawing.DrawingStore.ActiveDrawing != null; }
            }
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
